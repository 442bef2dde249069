/*
 * Builds and runs a modal dialog for inserting HTML into text: a memo for free-form markup, entity
 * buttons, tag-template buttons and OK/Cancel. CONSTRUCT creates every control in a fixed order,
 * in three layout columns, and stores each one in a field of the C_Insert_tag object reached
 * through THIS.hard_link. M_click, M_key_down and M_disabled then turn button presses, Ctrl
 * shortcuts and the memo's contents into the string passed to M_ready. Every guarded method shares
 * AL4_system.Recursion_counter and must decrement it in its finally block. DESTRUCT releases each
 * control field before the base teardown runs.
 */
using AL4;
using System;

namespace AL4_project
{
	//=================================================
	public class Methods_C_Insert_tag : Methods_C_Dialog_common
	{
		//It is recommended to use only THIS instead of This_obj
		public new C_Insert_tag THIS
		{
			// Typed view of This_obj; prefer it to casting This_obj directly.
			get
			{
				// An instance built with the parameterless constructor has no This_obj, so callers
				// get the shared none object rather than null and need no null checks.
				if (This_obj == null)
					return C_Insert_tag.NoneObj_C_Insert_tag;
				// The cast throws InvalidCastException if This_obj was set to something other than
				// a C_Insert_tag.
				return (C_Insert_tag)This_obj;
			}
		}

		/// <summary>
		/// Binds this methods object to the dialog data it works on; every THIS access below
		/// depends on it.
		/// </summary>
		public Methods_C_Insert_tag(C_Insert_tag obj_this)
		{
			// The first five methods read THIS, so this assignment must happen before any of them
			// is called.
			This_obj = obj_this;
		}
		/// <summary>
		/// Leaves This_obj unset, so THIS returns C_Insert_tag.NoneObj_C_Insert_tag until This_obj
		/// is assigned elsewhere.
		/// </summary>
		public Methods_C_Insert_tag() { }

		/// <summary>
		/// Empty hook that subclasses can override; CONSTRUCT calls it after base.CONSTRUCT and the
		/// recursion guard, before F_in_construct is forced to true.
		/// </summary>
		public virtual void M_before_CONSTRUCT(){ }

		/// <summary>
		/// Creates all child controls in display order, fills in captions and sizes, then calls
		/// M_after_CONSTRUCT. The order of creation calls is the layout order, and the localized
		/// strings are taken at fixed offsets 0 to 7 from First_localize_item_C_Insert_tag.
		/// </summary>
		public override void CONSTRUCT()
		{
			// The base dialog setup runs before the recursion guard, so an exception thrown there
			// is not counted or caught by this method.
			base.CONSTRUCT();
			//Guard against too deep recursion
			if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			// The guard test above throws before this increment and outside the try, so a too-deep
			// call neither touches the counter nor reaches this method's catch blocks; the
			// exception goes straight to the caller.
			AL4_system.Recursion_counter++;

			//local variables
			Ref_obj __v_columns=C_Form.St_sizes_col.New();
			// Each sizes local, including __v_columns above, starts as a fresh struct so the outer
			// finally can call Discard_struct on all three even if construction fails before they
			// are reassigned.
			Ref_obj __v_ds2=C_Form.St_sizes_col.New();
			// Reassigned from a fresh St_sizes_col before the third column is created, which is
			// the only place the width 200.0 and label -120 are set.
			Ref_obj __v_ds3=C_Form.St_sizes_col.New();
			// This outer try pairs with the catch blocks for OutOfMemoryException and
			// TooDeepRecursionException and with the finally that undoes the counter increment and
			// discards the three sizes structs.
			try{
			// Called through THIS.Do, so an override in a derived methods class runs here.
			THIS.Do.M_before_CONSTRUCT();
			//Maybe it is assigned in removing from parent
			//Of course, it is not true, but we temporarily fix it to hold references correctly.
			bool __b_in_construct_saved=((C_Insert_tag)THIS.hard_link.Obj).F_in_construct;
			// This inner try restores F_in_construct to the value saved just above, even when
			// building a control throws, so a nested construction does not leave the flag stuck at
			// true.
			try{
			((C_Insert_tag)THIS.hard_link.Obj.write).F_in_construct=true;
			//__v_columns := C_form.St_sizes_col.new
			AL4_object.Object_assign_hard(ref __v_columns,C_Form.St_sizes_col.New().Obj);
			((C_Form.St_sizes_col)__v_columns.Obj.write).f_Label=(-80);
			// The first column gets label size -80. The entity rows created below, up to the COL_2
			// call, follow it; moving a creation call past a M_new_column call changes which
			// column call precedes it. Every control made by an M_New_ factory is followed by
			// Ref_dec_hard on its field, while controls made by plain New() are not; keep that
			// pairing when adding controls.
			THIS.Do.M_new_column("COL_1",0,__v_columns);
			//THIS.f_Label_1:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_1,C_Label.New().Obj);
			//THIS.f_Label_1.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_1.f_Alias:="LABEL_1"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias="LABEL_1";
			//THIS.f_Label_1.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
			//THIS.f_Label_1.M_Set_text(AL4_system.localize_str[first_localize_item_C_Insert_tag+0])
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+0]);
			//THIS.f_Memo:=C_memo.M_New_memo(THIS.hard_link,"MEMO",0)
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Memo,C_Memo.M_New_memo(THIS.hard_link,"MEMO",0).Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Memo.Ref_dec_hard();
			//THIS.f_Memo.M_Set_anchor_bottom(true)
			((C_Memo)((C_Insert_tag)THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_anchor_bottom(true);
			//THIS.f_Memo.M_Set_text("<>")
			((C_Memo)((C_Insert_tag)THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_text("<>");
			//THIS.f_Closing_tag:=C_checkbox.M_New_checkbox(THIS.hard_link,"CLOSING_TAG",AL4_system.localize_str[first_localize_item_C_Insert_tag+1])
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Closing_tag,C_Checkbox.M_New_checkbox(THIS.hard_link,"CLOSING_TAG",AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+1]).Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Closing_tag.Ref_dec_hard();
			//THIS.f_Closing_tag.M_Set_check(true)
			((C_Checkbox)((C_Insert_tag)THIS.hard_link.Obj).F_Closing_tag.Obj).Do.M_Set_check(true);
			//THIS.f_Label_11:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_11,C_Label.New().Obj);
			//THIS.f_Label_11.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_11.f_Alias:="LABEL_11"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Alias="LABEL_11";
			//THIS.f_Label_11.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_11.Obj).Do.CONSTRUCT();
			//THIS.f_Label_11.M_Set_text(AL4_system.localize_str[first_localize_item_C_Insert_tag+2])
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_11.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+2]);
			//THIS.f_Button_amp:=C_button.M_New_button(THIS.hard_link,"&amp;","[&&amp;]")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_amp,C_Button.M_New_button(THIS.hard_link,"&amp;","[&&amp;]").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_amp.Ref_dec_hard();
			//THIS.f_Label_12:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_12,C_Label.New().Obj);
			//THIS.f_Label_12.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_12.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_12.f_Alias:="LABEL_12"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_12.Obj.write).F_Alias="LABEL_12";
			//THIS.f_Label_12.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_12.Obj).Do.CONSTRUCT();
			//THIS.f_Label_12.M_Set_text(AL4_system.localize_str[first_localize_item_C_Insert_tag+3])
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_12.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+3]);
			//THIS.f_Button_apost:=C_button.M_New_button(THIS.hard_link,"&apos;","[&&apos;]")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_apost,C_Button.M_New_button(THIS.hard_link,"&apos;","[&&apos;]").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_apost.Ref_dec_hard();
			//THIS.f_Label_13:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_13,C_Label.New().Obj);
			//THIS.f_Label_13.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_13.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_13.f_Alias:="LABEL_13"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_13.Obj.write).F_Alias="LABEL_13";
			//THIS.f_Label_13.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_13.Obj).Do.CONSTRUCT();
			//THIS.f_Label_13.M_Set_text(AL4_system.localize_str[first_localize_item_C_Insert_tag+4])
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_13.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+4]);
			//THIS.f_Button_quot:=C_button.M_New_button(THIS.hard_link,"&quot;","[&&quot;]")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_quot,C_Button.M_New_button(THIS.hard_link,"&quot;","[&&quot;]").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_quot.Ref_dec_hard();
			//THIS.f_Label_14:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_14,C_Label.New().Obj);
			//THIS.f_Label_14.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_14.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_14.f_Alias:="LABEL_14"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_14.Obj.write).F_Alias="LABEL_14";
			//THIS.f_Label_14.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_14.Obj).Do.CONSTRUCT();
			//THIS.f_Label_14.M_Set_text("Ctrl-<, Ctrl-,")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_14.Obj).Do.M_Set_text("Ctrl-<, Ctrl-,");
			//THIS.f_Button_lt:=C_button.M_New_button(THIS.hard_link,"&lt;","[&&lt;]")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_lt,C_Button.M_New_button(THIS.hard_link,"&lt;","[&&lt;]").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_lt.Ref_dec_hard();
			//THIS.f_Label_15:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_15,C_Label.New().Obj);
			//THIS.f_Label_15.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_15.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_15.f_Alias:="LABEL_15"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_15.Obj.write).F_Alias="LABEL_15";
			//THIS.f_Label_15.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_15.Obj).Do.CONSTRUCT();
			//THIS.f_Label_15.M_Set_text("Ctrl->, Ctrl-.")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_15.Obj).Do.M_Set_text("Ctrl->, Ctrl-.");
			//THIS.f_Button_gt:=C_button.M_New_button(THIS.hard_link,"&gt;","[&&gt;]")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_gt,C_Button.M_New_button(THIS.hard_link,"&gt;","[&&gt;]").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_gt.Ref_dec_hard();
			//THIS.f_Label_16:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_16,C_Label.New().Obj);
			//THIS.f_Label_16.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_16.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_16.f_Alias:="LABEL_16"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_16.Obj.write).F_Alias="LABEL_16";
			//THIS.f_Label_16.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_16.Obj).Do.CONSTRUCT();
			//THIS.f_Label_16.M_Set_text(AL4_system.localize_str[first_localize_item_C_Insert_tag+5])
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_16.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+5]);
			//THIS.f_Button_nbsp:=C_button.M_New_button(THIS.hard_link,"BUTTON_NBSP","[&&nbsp;]")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_nbsp,C_Button.M_New_button(THIS.hard_link,"BUTTON_NBSP","[&&nbsp;]").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_nbsp.Ref_dec_hard();
			//__v_ds2:=C_form.M_DEFAULT_SIZES
			AL4_object.Object_assign_hard(ref __v_ds2,C_Form.M_DEFAULT_SIZES().Obj);
			//__v_ds2.discard
			__v_ds2.Ref_dec_hard();
			//THIS.M_new_column("COL_2",4,__v_ds2)
			THIS.Do.M_new_column("COL_2",4,__v_ds2);
			// Called after COL_2 is opened and before the OK and Cancel buttons are created.
			THIS.Do.M_Set_column_controls_layout(2);
			//THIS.f_Button_OK:=C_button.M_New_button(THIS.hard_link,"OK",AL4_system.localize_str[first_localize_item_C_Insert_tag+6])
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_OK,C_Button.M_New_button(THIS.hard_link,"OK",AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+6]).Obj);
			//THIS.f_grayable.M_add(THIS.f_Button_OK)
			((C_Insert_tag)THIS.hard_link.Obj).F_grayable.Add(((C_Insert_tag)THIS.hard_link.Obj).F_Button_OK);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_OK.Ref_dec_hard();
			//THIS.f_Button_11:=C_button.M_New_button(THIS.hard_link,"CANCEL","Cancel [ESC]")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_11,C_Button.M_New_button(THIS.hard_link,"CANCEL","Cancel [ESC]").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_11.Ref_dec_hard();
			//THIS.f_Button_11.M_Make_cancel
			((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_11.Obj).Do.M_Make_cancel();
			//__v_ds3:=C_form.St_sizes_col.new
			AL4_object.Object_assign_hard(ref __v_ds3,C_Form.St_sizes_col.New().Obj);
			((C_Form.St_sizes_col)__v_ds3.Obj.write).f_Width=200.0;
			((C_Form.St_sizes_col)__v_ds3.Obj.write).f_Label=(-120);
			// The third column has an empty name and the argument 2; the tag-template buttons and
			// their shortcut labels created below come after it.
			THIS.Do.M_new_column("",2,__v_ds3);
			//THIS.f_Label_2:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_2,C_Label.New().Obj);
			//THIS.f_Label_2.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_2.f_Alias:="LABEL_2"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Alias="LABEL_2";
			//THIS.f_Label_2.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_2.Obj).Do.CONSTRUCT();
			//THIS.f_Label_2.M_Set_text("Ctrl-P")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_2.Obj).Do.M_Set_text("Ctrl-P");
			//THIS.f_Button_P:=C_button.M_New_button(THIS.hard_link,"BUTTON_P","<p>&.</p>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_P,C_Button.M_New_button(THIS.hard_link,"BUTTON_P","<p>&.</p>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_P.Ref_dec_hard();
			//THIS.f_Label_3:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_3,C_Label.New().Obj);
			//THIS.f_Label_3.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_3.f_Alias:="LABEL_3"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias="LABEL_3";
			//THIS.f_Label_3.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT();
			//THIS.f_Label_3.M_Set_text("Ctrl-H")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text("Ctrl-H");
			//THIS.f_Button_Href:=C_button.M_New_button(THIS.hard_link,"BUTTON_HREF","<a href='&.'></a>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_Href,C_Button.M_New_button(THIS.hard_link,"BUTTON_HREF","<a href='&.'></a>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_Href.Ref_dec_hard();
			//THIS.f_Label_4:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_4,C_Label.New().Obj);
			//THIS.f_Label_4.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_4.f_Alias:="LABEL_4"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Alias="LABEL_4";
			//THIS.f_Label_4.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_4.Obj).Do.CONSTRUCT();
			//THIS.f_Label_4.M_Set_text("Ctrl-Shift-I")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_4.Obj).Do.M_Set_text("Ctrl-Shift-I");
			//THIS.f_Button_Img:=C_button.M_New_button(THIS.hard_link,"BUTTON_IMG","<img src='&.|'>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_Img,C_Button.M_New_button(THIS.hard_link,"BUTTON_IMG","<img src='&.|'>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_Img.Ref_dec_hard();
			//THIS.f_Label_5:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_5,C_Label.New().Obj);
			//THIS.f_Label_5.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_5.f_Alias:="LABEL_5"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Alias="LABEL_5";
			//THIS.f_Label_5.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_5.Obj).Do.CONSTRUCT();
			//THIS.f_Label_5.M_Set_text("Ctrl-U")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_5.Obj).Do.M_Set_text("Ctrl-U");
			//THIS.f_Button_Ul:=C_button.M_New_button(THIS.hard_link,"BUTTON_UL","<ul><li>&.</li></ul>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_Ul,C_Button.M_New_button(THIS.hard_link,"BUTTON_UL","<ul><li>&.</li></ul>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_Ul.Ref_dec_hard();
			//THIS.f_Label_6:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_6,C_Label.New().Obj);
			//THIS.f_Label_6.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_6.f_Alias:="LABEL_6"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Alias="LABEL_6";
			//THIS.f_Label_6.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_6.Obj).Do.CONSTRUCT();
			//THIS.f_Label_6.M_Set_text("Ctrl-L")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_6.Obj).Do.M_Set_text("Ctrl-L");
			//THIS.f_Button_Li:=C_button.M_New_button(THIS.hard_link,"BUTTON_LI"," <li>&.</li>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_Li,C_Button.M_New_button(THIS.hard_link,"BUTTON_LI"," <li>&.</li>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_Li.Ref_dec_hard();
			//THIS.f_Label_7:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_7,C_Label.New().Obj);
			//THIS.f_Label_7.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_7.f_Alias:="LABEL_7"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Alias="LABEL_7";
			//THIS.f_Label_7.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_7.Obj).Do.CONSTRUCT();
			//THIS.f_Label_7.M_Set_text("Ctrl-Shift-T")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_7.Obj).Do.M_Set_text("Ctrl-Shift-T");
			//THIS.f_Button_Table:=C_button.M_New_button(THIS.hard_link,"BUTTON_TABLE","<table>"+character_8(13)+character_8(10)+"<tr>"+character_8(13)+character_8(10)+"<td>&.<td>"+character_8(13)+character_8(10)+"</tr>"+character_8(13)+character_8(10)+"</table>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_Table,C_Button.M_New_button(THIS.hard_link,"BUTTON_TABLE",("<table>"+String.Concat(AL4_system.Character_8(13))+String.Concat(AL4_system.Character_8(10))+"<tr>"+String.Concat(AL4_system.Character_8(13))+String.Concat(AL4_system.Character_8(10))+"<td>&."+"<td>"+String.Concat(AL4_system.Character_8(13))+String.Concat(AL4_system.Character_8(10))+"</tr>"+String.Concat(AL4_system.Character_8(13))+String.Concat(AL4_system.Character_8(10))+"</table>")).Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_Table.Ref_dec_hard();
			//THIS.f_Button_Table.M_Set_height(60.0)
			((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_Table.Obj).Do.M_Set_height(60.0);
			//THIS.f_Label_8:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_8,C_Label.New().Obj);
			//THIS.f_Label_8.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_8.f_Alias:="LABEL_8"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Alias="LABEL_8";
			//THIS.f_Label_8.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_8.Obj).Do.CONSTRUCT();
			//THIS.f_Label_8.M_Set_text("Ctrl-T")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_8.Obj).Do.M_Set_text("Ctrl-T");
			//THIS.f_Button_Td:=C_button.M_New_button(THIS.hard_link,"BUTTON_TD","<td>&.</td>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_Td,C_Button.M_New_button(THIS.hard_link,"BUTTON_TD","<td>&.</td>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_Td.Ref_dec_hard();
			//THIS.f_Label_9:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_9,C_Label.New().Obj);
			//THIS.f_Label_9.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_9.f_Alias:="LABEL_9"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Alias="LABEL_9";
			//THIS.f_Label_9.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_9.Obj).Do.CONSTRUCT();
			//THIS.f_Label_9.M_Set_text("Ctrl-Shift-B")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_9.Obj).Do.M_Set_text("Ctrl-Shift-B");
			//THIS.f_Button_BR:=C_button.M_New_button(THIS.hard_link,"BUTTON_BR","<br>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_BR,C_Button.M_New_button(THIS.hard_link,"BUTTON_BR","<br>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_BR.Ref_dec_hard();
			//THIS.f_Label_10:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_10,C_Label.New().Obj);
			//THIS.f_Label_10.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_10.f_Alias:="LABEL_10"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Alias="LABEL_10";
			//THIS.f_Label_10.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_10.Obj).Do.CONSTRUCT();
			//THIS.f_Label_10.M_Set_text("Ctrl-B")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_10.Obj).Do.M_Set_text("Ctrl-B");
			//THIS.f_Button_B:=C_button.M_New_button(THIS.hard_link,"BUTTON_B","<b>&.</b>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_B,C_Button.M_New_button(THIS.hard_link,"BUTTON_B","<b>&.</b>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_B.Ref_dec_hard();
			//THIS.f_Label_17:=C_label.new
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Label_17,C_Label.New().Obj);
			//THIS.f_Label_17.f_form_:=THIS
			AL4_object.Object_assign_weak(ref ((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_17.Obj.write).F_Form_,THIS.hard_link.Obj);
			//THIS.f_Label_17.f_Alias:="LABEL_17"
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_17.Obj.write).F_Alias="LABEL_17";
			//THIS.f_Label_17.construct
			((C_Control)((C_Insert_tag)THIS.hard_link.Obj).F_Label_17.Obj).Do.CONSTRUCT();
			//THIS.f_Label_17.M_Set_text("Ctrl-I")
			((C_Label)((C_Insert_tag)THIS.hard_link.Obj).F_Label_17.Obj).Do.M_Set_text("Ctrl-I");
			//THIS.f_Button_I:=C_button.M_New_button(THIS.hard_link,"BUTTON_I","<i>&.</i>")
			AL4_object.Object_assign_hard(ref ((C_Insert_tag)THIS.hard_link.Obj.write).F_Button_I,C_Button.M_New_button(THIS.hard_link,"BUTTON_I","<i>&.</i>").Obj);
			((C_Insert_tag)THIS.hard_link.Obj).F_Button_I.Ref_dec_hard();
			//THIS.M_Set_size(400,0,0)
			THIS.Do.M_Set_size(400.0,0.0,0);
			//THIS.M_Set_caption(AL4_system.localize_str[first_localize_item_C_Insert_tag+7])
			THIS.Do.M_Set_caption(AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+7]);
			// Runs inside the inner try, so F_in_construct is still true while the hook executes;
			// the restore happens only after it returns.
			THIS.Do.M_after_CONSTRUCT();
		}
			finally
			{
				((C_Insert_tag)THIS.hard_link.Obj.write).F_in_construct=__b_in_construct_saved;
			}}catch(System.OutOfMemoryException __v_e){
			// Reports the exception through the shared handler before deciding whether to rethrow.
			AL4_system.Any_exception(__v_e);
			// The counter still includes this call's increment here, because the finally runs
			// after the catch. For a top-level call the counter is 1, so the error is swallowed
			// and the method returns; when nested inside another guarded call it is 2 or more, and
			// the exception is rethrown to the outer caller.
			if(AL4_system.Recursion_counter>1) throw;
			// TooDeepRecursionException thrown by a nested call is handled the same way: report
			// it, then rethrow unless this is the outermost guarded call.
			return;}catch(TooDeepRecursionException __v_e){AL4_system.Any_exception(__v_e);if(AL4_system.Recursion_counter>1) throw;return;}finally
			{
		//Guard against too deep recursion
		AL4_system.Recursion_counter--;
		// Runs on every exit path after the counter is decremented; the three sizes structs are
		// discarded here, not where they were last used.
		__v_columns.Discard_struct();
		// __v_ds2 already had Ref_dec_hard applied right after M_DEFAULT_SIZES returned; this call
		// discards the struct itself.
		__v_ds2.Discard_struct();
		// __v_ds3 is discarded here whether or not construction reached its assignment, which is
		// why it was initialized when declared.
		__v_ds3.Discard_struct();
			}}

		/// <summary>
		/// Runs at the end of CONSTRUCT. Replacing the quote button's caption here does not change
		/// what it returns, because its alias "&amp;quot;" lacks the BUTTON_ prefix and M_click
		/// returns the alias for such buttons.
		/// </summary>
		public virtual void M_after_CONSTRUCT()
		{
			//THIS.f_Button_quot.M_Set_text(AL4_system.localize_str[first_localize_item_C_Insert_tag+8])
			((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_quot.Obj).Do.M_Set_text(AL4_system.Localize_str[C_Insert_tag.First_localize_item_C_Insert_tag+8]);
		}

		/// <summary>
		/// Turns a button click into the dialog's result string through M_ready. A sender that is
		/// not a C_Button, such as the closing-tag checkbox, gets no result here.
		/// </summary>
		public override void M_click()
		{
			//Guard against too deep recursion
			if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			// Same guard pattern as CONSTRUCT; a click with the counter past Max_recursion_deep
			// throws before this increment.
			AL4_system.Recursion_counter++;

			// Only TooDeepRecursionException is caught here; any other exception passes through
			// after the finally decrements the counter.
			try{
			// As_obj yields the none button when the sender is not a C_Button, and Is_none then
			// skips the whole branch.
			if(!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Button.NoneObj_C_Button.hard_link)))
			{
				// Tag buttons use their caption as a template. "&&" is the Windows Forms escape
				// for a literal ampersand and is turned back into "&". Then "&." becomes "|".
				// Example: "<p>&.</p>" gives "<p>|</p>", and "[&&amp;]" gives "[&amp;]".
				if(C_String_functions.M_Starting(THIS.Do.M_sender_alias(),"BUTTON_"))
				{
					// For BUTTON_NBSP with caption "[&&nbsp;]" this gives "[&nbsp;]", brackets
					// included. For BUTTON_IMG with caption "<img src='&.|'>" the "&." becomes
					// "|", giving "<img src='||'>".
					THIS.Do.M_ready(C_String_functions.M_Replace(C_String_functions.M_Replace(((C_Control)THIS.Do.M_sender().Obj).Do.M_Text(),"&&","&"),"&.","|"));
				}
				else
					if(AL4_system.ArrayContains(new string[] {"OK", "CANCEL"},THIS.Do.M_sender_alias()))
				{
					// OK and CANCEL pass their alias as the result, so the caller gets the literal
					// string "OK" or "CANCEL" rather than the memo text.
					THIS.Do.M_ready(THIS.Do.M_sender_alias());
				}
				else
				{
					// Entity buttons with aliases such as "&amp;" return that alias unchanged.
					THIS.Do.M_ready(THIS.Do.M_sender_alias());
				}}
			}catch(TooDeepRecursionException __v_e){AL4_system.Any_exception(__v_e);if(AL4_system.Recursion_counter>1) throw;return;}finally{
			//Guard against too deep recursion
			AL4_system.Recursion_counter--;}}

		/// <summary>
		/// Answers whether the current sender should be shown disabled; the OK button was added to
		/// F_grayable during CONSTRUCT. Every alias other than "OK" gets false.
		/// </summary>
		public override bool M_disabled()
		{
			//Guard against too deep recursion
			if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			// Same recursion guard as the other handlers; the throw happens before the increment.
			AL4_system.Recursion_counter++;

			// Set on both the normal and the catch path, so the method always has a value to
			// return when it does not rethrow.
			bool result__;
			//local variables
			bool __v_result=false;

			// On a TooDeepRecursionException in the outermost call the method returns false, which
			// leaves the sender enabled.
			try{
			// Reset before the switch so an alias with no matching case yields false.
			__v_result=false;
			// The switch compares the alias exactly, so case matters.
			switch(THIS.Do.M_sender_alias())
			{
				// OK is disabled while the memo holds nothing beyond whitespace or the initial
				// "<>" placeholder.
				case "OK":
				{
					// Trimming first means "  <>  " or a memo of spaces and newlines also disables
					// OK, while "<a>" does not.
					__v_result=AL4_system.ArrayContains(new string[] {"", "<>"},C_String_functions.M_Trim(((C_Memo)((C_Insert_tag)THIS.hard_link.Obj).F_Memo.Obj).Do.M_Text()));
				}
				// The only case; all other senders keep the false set above.
				break;
			}
			
			// Copied into result__ so the catch path and the normal path return through the same
			// variable.
			result__=__v_result;
			// The finally block still decrements the counter after this return.
			return result__;
			}catch(TooDeepRecursionException __v_e){AL4_system.Any_exception(__v_e);if(AL4_system.Recursion_counter>1) throw;result__=false;return result__;}finally{
			//Guard against too deep recursion
			AL4_system.Recursion_counter--;}}

		/// <summary>
		/// When the dialog first appears with the untouched "&lt;&gt;" placeholder, places the
		/// memo's selection at position 1, which, if positions count from zero, is between "&lt;"
		/// and "&gt;", ready for typing a tag name.
		/// </summary>
		public override void M_shown()
		{
			//Guard against too deep recursion
			if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			// Guarded like the other handlers; __v_from_to is created after this point, so the
			// finally can always discard it.
			AL4_system.Recursion_counter++;

			//local variables
			Ref_obj __v_from_to=C_Control.St_from_to.New();

			// Only TooDeepRecursionException is caught; other exceptions propagate after the
			// finally runs.
			try{
			// The base showing logic runs first, so the selection set below is applied after it.
			base.M_shown();
			// The comparison is exact, with no trimming, so any edit or added whitespace skips the
			// selection change.
			if(("<>").Equals(((C_Memo)((C_Insert_tag)THIS.hard_link.Obj).F_Memo.Obj).Do.M_Text()))
			{
				//__v_from_to:=C_control.St_from_to.new
				AL4_object.Object_assign_hard(ref __v_from_to,C_Control.St_from_to.New().Obj);
				((C_Control.St_from_to)__v_from_to.Obj.write).f_From=1;
				((C_Control.St_from_to)__v_from_to.Obj.write).f_To=1;
				((C_Memo)((C_Insert_tag)THIS.hard_link.Obj).F_Memo.Obj).Do.M_Set_range_sel(__v_from_to);
			}
			}catch(TooDeepRecursionException __v_e){AL4_system.Any_exception(__v_e);if(AL4_system.Recursion_counter>1) throw;return;}finally
			{
		//Guard against too deep recursion
		AL4_system.Recursion_counter--;
		// Discards the from/to struct on every exit path, including when the memo text did not
		// match and the struct was never reassigned.
		__v_from_to.Discard_struct();
			}}

		/// <summary>
		/// Handles Ctrl shortcuts. The result 1 means the key was handled here. Ctrl plus Enter and
		/// Ctrl plus an unmapped character return 0 without calling the base method. Keys without
		/// Ctrl go to base.M_key_down.
		/// </summary>
		public override byte M_key_down()
		{
			//Guard against too deep recursion
			if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			// Guard as elsewhere; __v_v is declared after this increment so the finally can
			// release it.
			AL4_system.Recursion_counter++;

			//local variables
			Ref_obj __v_v=C_Control.NoneObj_C_Control.hard_link;
			// Initialized so the catch path and early returns have a defined value.
			byte result__=0;

			// On a TooDeepRecursionException in the outermost call the method returns 0, meaning
			// not handled.
			try{
			// Every early return below that does not set 1 reports the key as not handled.
			result__=0;
			// Ctrl with a character from "1" to "9" under String.CompareTo, which is
			// culture-sensitive rather than ordinal. For Ctrl+3 the loop looks for a child whose
			// alias is "BUTTON_3"; if none exists the loop ends and control reaches
			// base.M_key_down, because the else branch is skipped.
			if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl&&("1").CompareTo(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Char)<=0&&((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Char.CompareTo("9")<=0)
			{
				// The child count is read once before the loop, so children added during the loop
				// are not visited.
				for(int __v_i=0,stop__v_i=((C_Insert_tag)THIS.hard_link.Obj).F_Child.Count;__v_i<stop__v_i;__v_i++)
				{
					//__v_v=THIS.f_Child[__v_i]
					AL4_object.Object_assign_hard(ref __v_v,((C_Insert_tag)THIS.hard_link.Obj).F_Child.get_obj(__v_i).Obj);
					// Each iteration spends one unit of the shared activity budget; once it drops
					// below zero, check_long_operation runs.
					if((AL4_system.global_activity_counter=AL4_system.global_activity_counter-1)<0) AL4_system.check_long_operation();
					// Compared with Equals, so the match is case-sensitive and exact.
					if(("BUTTON_"+((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Char).Equals(((C_Control)__v_v.Obj).F_Alias))
					{
						// The first matching child wins; later children with the same alias are
						// not checked.
						result__=1;
						// Passes the child's text as it stands, without the "&&" and "&."
						// replacements that M_click applies to BUTTON_ captions.
						THIS.Do.M_ready(((C_Control)__v_v.Obj).Do.M_Text());
						// The finally block still releases __v_v and decrements the counter after
						// this return.
						return result__;
					}
				}
			}
			else
				if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl)
			{
				// Special key code 13 clicks OK, which reaches M_click with OK as the sender.
				if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Special==13)
				{
					((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_OK.Obj).Do.M_Click();
					// result__ is still 0 here, so Ctrl plus Enter is reported as not handled even
					// though OK was clicked.
					return result__;
				}
				// The character is upper-cased first, so Ctrl+b and Ctrl+B both reach case "B";
				// Shift is tested separately inside the cases that need it.
				switch(C_String_functions.M_Upper(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Char))
				{
					// Each case clicks a button whose M_click produces the result; for entity
					// buttons that is the alias, such as "&amp;".
					case "&":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_amp.Obj).Do.M_Click();
					}
					// Falls to the shared handled result at the end of the switch.
					break;
					// The character 7 maps to the same ampersand button.
					case "7":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_amp.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// For both the apostrophe and the double quote character, Shift chooses the
					// quote button and no Shift chooses the apostrophe button.
					case "'":
					{
						// Shift is read from the key info, not inferred from the character.
						if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_quot.Obj).Do.M_Click();
						}
						else
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_apost.Obj).Do.M_Click();
						}}
					// Handled; returns 1 after the switch.
					break;
					// Same Shift rule as the apostrophe case above.
					case "\"":
					{
						// With Shift the quote entity is inserted; without it, the apostrophe
						// entity.
						if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_quot.Obj).Do.M_Click();
						}
						else
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_apost.Obj).Do.M_Click();
						}}
					// Handled; returns 1 after the switch.
					break;
					// Ctrl plus Space clicks the BUTTON_NBSP button, so M_click returns its
					// processed caption, not an alias.
					case " ":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_nbsp.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// "<" and "," both map to the less-than button, as its label says.
					case "<":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_lt.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// Same button as "<".
					case ",":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_lt.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// ">" and "." both map to the greater-than button.
					case ">":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_gt.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// Same button as ">".
					case ".":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_gt.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// Shift picks the line break; without Shift it is bold.
					case "B":
					{
						// Ctrl+Shift+B clicks BUTTON_BR, whose caption "<br>" has no "&." and so
						// comes back unchanged.
						if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_BR.Obj).Do.M_Click();
						}
						else
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_B.Obj).Do.M_Click();
						}}
					// Handled; returns 1 after the switch.
					break;
					// Paragraph template "<p>&.</p>", returned as "<p>|</p>".
					case "P":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_P.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// Link template; M_click returns "<a href='|'></a>".
					case "H":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_Href.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// List template; M_click returns "<ul><li>|</li></ul>".
					case "U":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_Ul.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// Single list item; the caption starts with a space, and that space is kept in
					// the result.
					case "L":
					{
						((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_Li.Obj).Do.M_Click();
					}
					// Handled; returns 1 after the switch.
					break;
					// Shift picks the five-line table template; without Shift it is a single cell.
					case "T":
					{
						// The table caption contains CR LF pairs built from Character_8(13) and
						// Character_8(10), and they pass through M_click unchanged.
						if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_Table.Obj).Do.M_Click();
						}
						else
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_Td.Obj).Do.M_Click();
						}}
					// Handled; returns 1 after the switch.
					break;
					// Shift picks the image template; without Shift it is italic.
					case "I":
					{
						if(((C_Form.St_key_info)((C_Insert_tag)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_Img.Obj).Do.M_Click();
						}
						else
						{
							((C_Button)((C_Insert_tag)THIS.hard_link.Obj).F_Button_I.Obj).Do.M_Click();
						}}
					// Handled; returns 1 after the switch.
					break;
					// Any other Ctrl character is neither handled here nor passed to
					// base.M_key_down.
					default:
					{
						// Returns 0 because result__ was never set to 1.
						return result__;
					}
				}
				// Reached only through a case that clicked a button.
				result__=1;
				// Marks the key as handled.
				return result__;
			}
			// Keys without Ctrl, and Ctrl plus a digit that matched no BUTTON_ alias, get the base
			// form's handling and its result.
			result__=base.M_key_down();
			return result__;
			}catch(TooDeepRecursionException __v_e){AL4_system.Any_exception(__v_e);if(AL4_system.Recursion_counter>1) throw;return 0;}finally
			{
		//Guard against too deep recursion
		AL4_system.Recursion_counter--;
		// Releases the last child held in __v_v; if the loop never ran it still holds the none
		// control it was initialized with.
		__v_v.Ref_dec_hard();
			}}

		/// <summary>
		/// The empty try exists so that every field reset and the base teardown run in the finally
		/// block.
		/// </summary>
		public override void DESTRUCT()
		{
			// Nothing can throw here.
			try{
			}finally
			{
				// Each field defined by this dialog is set back to its type's none object,
				// releasing the hard references taken in CONSTRUCT. A field added to CONSTRUCT
				// needs a matching line here.
				AL4_object.Object_assign_hard(ref THIS.F_Button_P,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_Href,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_Img,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_Ul,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_Li,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_Table,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_Td,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_amp,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_B,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Label_1,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Memo,C_Memo.NoneObj_C_Memo);
				AL4_object.Object_assign_hard(ref THIS.F_Button_OK,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_11,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_apost,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_quot,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_lt,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_gt,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_BR,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Button_nbsp,C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Closing_tag,C_Checkbox.NoneObj_C_Checkbox);
				AL4_object.Object_assign_hard(ref THIS.F_Label_2,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_3,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_4,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_5,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_6,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_7,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_8,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_9,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_10,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_11,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_12,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_13,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_14,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_15,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_16,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Label_17,C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Button_I,C_Button.NoneObj_C_Button);
			// Runs last, after every field defined by this dialog has been released.
			base.DESTRUCT();
		}}
	}
}
