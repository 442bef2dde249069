/*
 * Defines a file-chooser control that can be read and set field by field through numbered slots,
 * the inert placeholder objects that stand in for it, and the method table of a three-button
 * text-changed dialog. Each numbered slot from 0 to 28 has a name, a set of info codes, a string
 * getter and typed setters, and all of them must agree on the same numbering. M_New_dialog_open
 * and M_New_dialog_save build a dialog through New, fill in the form, alias and mode, and then run
 * CONSTRUCT. init_class_C_Dialog_file must run first, because every factory starts from the NONE
 * object's hard link. The text-changed CONSTRUCT and M_click calls share the global recursion
 * counter in AL4_system.
 */
using AL4;
using AL4_project;
namespace AL4_project
{
	public class C_Dialog_file : C_Control
	{
		// Type codes answered by RTTI_object_info_field (What 0), and this class's own type.
		enum RTTI { RTTI_bool = 1, RTTI_int = 3, RTTI_real = 4, RTTI_string = 5, RTTI_form = 11, RTTI_object = 134, RTTI_dialog_file = 79 }
		//PUSLIC///////////////////////////////////////////////
		public static AL4.FixAStr DATA;
		public static int First_localize_item = 0;
		/// <summary>
		/// Shared placeholder object, created in init_class_C_Dialog_file. Its write target is
		/// DummyObj_C_Dialog_file, so writes made through it never change the placeholder itself.
		/// </summary>
		public static C_Dialog_file NoneObj_C_Dialog_file;
		public static C_Dialog_file DummyObj_C_Dialog_file;
		public override int RTTI_object_type() { return ((int) RTTI.RTTI_dialog_file); }
		/// <summary>
		/// Must equal the number of cases (0 to 28) in every RTTI switch below. A slot added
		/// without raising this count stays unreachable to callers that loop up to the count.
		/// </summary>
		public override int RTTI_object_field_count() { return 29; }

		/// <summary>
		/// Maps a slot number to its field name. Any number outside 0 to 28 returns an empty
		/// string.
		/// </summary>
		public override string RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0: return "Form_";
				case 1: return "Alias";
				case 2: return "Handle";
				case 3: return "Parent_column";
				case 4: return "local_caption";
				case 5: return "local_hidden";
				case 6: return "local_disabled";
				case 7: return "local_bounds";
				case 8: return "local_foreground";
				case 9: return "local_background";
				case 10: return "local_font_face";
				case 11: return "local_font_size";
				case 12: return "local_font_styles";
				case 13: return "last_set_w";
				case 14: return "last_set_h";
				case 15: return "Can_anchor_bottom";
				case 16: return "Anchor_bottom";
				case 17: return "Wrap";
				case 18: return "Foreground";
				case 19: return "Background";
				case 20: return "stop_handling";
				case 21: return "DATA";
				case 22: return "Save_dialog";
				case 23: return "Title";
				case 24: return "Initial_path";
				case 25: return "Default_ext";
				case 26: return "Filter";
				case 27: return "Filename";
				case 28: return "DATA";
			}
			return "";
		}

		/// <summary>
		/// What 0 returns the slot's type code. What 1 and What 2 return 1 only for slots 21 and
		/// 28. For those two slots, What 4 returns DATA.Count. What 3 is 1 for slots 0 to 3, 15 to
		/// 19 and 21 to 28, and 0 for the rest.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index)
			{
				case 0:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_form); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					// A What value outside 0 to 4 breaks out of the inner switch and falls through
					// to the final return 0, the same answer an unknown slot gets.
					break;
				case 1:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 2:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_int); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 3:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 4:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 5:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_bool); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 6:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_bool); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 7:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_object); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 8:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_int); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 9:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_int); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 10:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 11:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_real); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 12:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 13:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_real); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 14:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_real); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 15:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_bool); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 16:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_bool); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 17:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_bool); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 18:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_int); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 19:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_int); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 20:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_bool); case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0;
					}
					break;
				case 21:
					switch (What)
					{
						// Only the DATA slots report a count here. It is read from the static DATA
						// array, so every instance gives the same number.
						case 0: return ((int) RTTI.RTTI_string); case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count;
					}
					break;
				case 22:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_bool); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 23:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 24:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 25:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 26:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 27:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;
					}
					break;
				case 28:
					switch (What)
					{
						case 0: return ((int) RTTI.RTTI_string); case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count;
					}
					break;
			}
			// Reached for a slot outside 0 to 28, or for an unhandled What value.
			return 0;
		}

		/// <summary>
		/// Only string-typed slots return their field value. Every other slot, and any out-of-range
		/// slot, yields an empty string. Index_in_array is not consulted.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{
				case 0: return "";
				// For example, after RTTI_object_set_string(1, "OPEN") this returns "OPEN" for
				// slot 1.
				case 1: return F_Alias;
				case 2: return "";
				case 3: return F_Parent_column;
				case 4: return F_local_caption;
				case 5: return "";
				case 6: return "";
				case 7: return "";
				case 8: return "";
				case 9: return "";
				case 10: return F_local_font_face;
				case 11: return "";
				case 12: return F_local_font_styles;
				case 13: return "";
				case 14: return "";
				case 15: return "";
				case 16: return "";
				case 17: return "";
				case 18: return "";
				case 19: return "";
				case 20: return "";
				case 21: return "";
				case 22: return "";
				case 23: return F_Title;
				case 24: return F_Initial_path;
				case 25: return F_Default_ext;
				case 26: return F_Filter;
				case 27: return F_Filename;
				case 28: return "";
			}
			return "";
		}

		/// <summary>
		/// Returns true only for slots whose bool field it actually assigned (5, 6, 15, 16, 17, 20
		/// and 22). Returns false for slots of any other type, leaving them unchanged.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: return false;
				case 5: F_local_hidden = Value;
					return true;
				case 6: F_local_disabled = Value;
					return true;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: return false;
				case 11: return false;
				case 12: return false;
				case 13: return false;
				case 14: return false;
				case 15: F_Can_anchor_bottom = Value;
					return true;
				case 16: F_Anchor_bottom = Value;
					return true;
				case 17: F_Wrap = Value;
					return true;
				case 18: return false;
				case 19: return false;
				case 20: F_stop_handling = Value;
					return true;
				case 21: return false;
				case 22: F_Save_dialog = Value;
					return true;
				case 23: return false;
				case 24: return false;
				case 25: return false;
				case 26: return false;
				case 27: return false;
				case 28: return false;
			}
			// Slots outside 0 to 28 end here, unchanged.
			return false;
		}

		/// <summary>
		/// Assigns only the int slots 2, 8, 9, 18 and 19. A false return tells the caller nothing
		/// was written.
		/// </summary>
		public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
				case 1: return false;
				case 2: F_Handle = Value;
					return true;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: F_local_foreground = Value;
					return true;
				case 9: F_local_background = Value;
					return true;
				case 10: return false;
				case 11: return false;
				case 12: return false;
				case 13: return false;
				case 14: return false;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: F_Foreground = Value;
					return true;
				case 19: F_Background = Value;
					return true;
				case 20: return false;
				case 21: return false;
				case 22: return false;
				case 23: return false;
				case 24: return false;
				case 25: return false;
				case 26: return false;
				case 27: return false;
				case 28: return false;
			}
			return false;
		}

		/// <summary>
		/// Assigns only the real slots 11, 13 and 14, storing the double value as given with no
		/// range check.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: return false;
				case 11: F_local_font_size = Value;
					return true;
				case 12: return false;
				case 13: F_last_set_w = Value;
					return true;
				case 14: F_last_set_h = Value;
					return true;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: return false;
				case 19: return false;
				case 20: return false;
				case 21: return false;
				case 22: return false;
				case 23: return false;
				case 24: return false;
				case 25: return false;
				case 26: return false;
				case 27: return false;
				case 28: return false;
			}
			return false;
		}

		/// <summary>
		/// Unlike the other setters, a successful case uses break and shares the final return true,
		/// while a refused slot returns false directly.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
				case 1: F_Alias = Value;
					break;
				case 2: return false;
				case 3: F_Parent_column = Value;
					break;
				case 4: F_local_caption = Value;
					break;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: F_local_font_face = Value;
					break;
				case 11: return false;
				case 12: F_local_font_styles = Value;
					break;
				case 13: return false;
				case 14: return false;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: return false;
				case 19: return false;
				case 20: return false;
				case 21: return false;
				case 22: return false;
				case 23: F_Title = Value;
					break;
				case 24: F_Initial_path = Value;
					break;
				case 25: F_Default_ext = Value;
					break;
				case 26: F_Filter = Value;
					break;
				case 27: F_Filename = Value;
					break;
				case 28: return false;
				// Catches any slot outside 0 to 28, so the shared return true below is reached
				// only after an assignment.
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a fully initialised instance and returns its hard link, which is the reference
		/// callers keep.
		/// </summary>
		public static Ref_obj New()
		{
			var Result = new C_Dialog_file();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			// Points the write target at the object itself, so casts through Obj.write in the
			// factories change this instance. By contrast, the NONE object redirects its write
			// target to the dummy.
			Result.Write = Result;
			// Must run before the link is handed out, so every field holds a defined value.
			Do_init_fields(Result);
			return Result.hard_link;
		}

		/// <summary>
		/// Reference fields start at NONE objects or a fresh rectangle rather than null, so later
		/// casts such as F_Form_.Obj do not dereference null.
		/// </summary>
		public static void Do_init_fields(C_Dialog_file Result)
		{
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_Alias = "";
			Result.F_Handle = 0;
			Result.F_Parent_column = "";
			Result.F_local_caption = "";
			Result.F_local_hidden = false;
			Result.F_local_disabled = false;
			Result.F_local_bounds = C_Geometry.St_rect.New();
			Result.F_local_foreground = 0;
			Result.F_local_background = 0;
			Result.F_local_font_face = "";
			Result.F_local_font_size = 0;
			Result.F_local_font_styles = "";
			Result.F_last_set_w = 0;
			Result.F_last_set_h = 0;
			Result.F_Can_anchor_bottom = false;
			Result.F_Anchor_bottom = false;
			Result.F_Wrap = false;
			// Foreground starts at -1 and Background at -2, while the local_ colour fields start
			// at 0.
			Result.F_Foreground = -1;
			Result.F_Background = -2;
			Result.F_stop_handling = false;
			Result.F_Save_dialog = false;
			Result.F_Title = "";
			Result.F_Initial_path = "";
			Result.F_Default_ext = "";
			Result.F_Filter = "";
			Result.F_Filename = "";
		}

		/// <summary>
		/// Unlike New, this passes 2 instead of 0 to the hard link and skips Do_init_fields. It is
		/// used only for the NONE and dummy objects.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			var Result = new C_Dialog_file();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}

		/// <summary>
		/// Creates the object through New first, then registers the owner on it.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			var Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/////////////////////////////////////////////////
		//PRIVATE CODE
		//Non_static variables
		public string F_Title = "";
		public string F_Initial_path = "";
		public string F_Default_ext = "";
		public string F_Filter = "";
		public string F_Filename = "";
		public bool F_Save_dialog;

		//Non_static methods
		public C_Dialog_file()
		{
			// Each instance gets its own method table. init_class_C_Dialog_file later replaces
			// this table on the NONE and dummy objects.
			DO = new Methods_C_Dialog_file(this);
		}

		/// <summary>
		/// Must run before any M_New_dialog_* call, since those read
		/// NoneObj_C_Dialog_file.hard_link. If it has not run, that reference is still null.
		/// </summary>
		public static void init_class_C_Dialog_file()
		{
			NoneObj_C_Dialog_file = (C_Dialog_file) (New_nofields().Obj);
			NoneObj_C_Dialog_file.hard_link.Count = -1;
			NoneObj_C_Dialog_file.Is_NONE_object = true;
			DummyObj_C_Dialog_file = (C_Dialog_file) (New_nofields().Obj);
			// Writes addressed to the NONE object are redirected to the dummy, so the shared
			// placeholder keeps its state.
			NoneObj_C_Dialog_file.write = DummyObj_C_Dialog_file;
			// Both placeholders use Noneclass method tables, whose overrides do nothing or return
			// false or NONE values.
			NoneObj_C_Dialog_file.DO = new Noneclass_C_Dialog_file(NoneObj_C_Dialog_file);
			DummyObj_C_Dialog_file.DO = new Noneclass_C_Dialog_file(DummyObj_C_Dialog_file);
		}

		public override AL4.AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }
		/// <summary>
		/// Returns this class's own placeholder, while NONE_base_obj returns the base control's
		/// placeholder.
		/// </summary>
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Dialog_file.hard_link; }

		/// <summary>
		/// Builds an open-file dialog on form X_F with alias X_A. M_New_dialog_save differs only in
		/// setting F_Save_dialog to true.
		/// </summary>
		public static Ref_obj M_New_dialog_open(Ref_obj X_F, string X_A)
		{
			// Starts from the NONE link, so Object_assign_hard replaces a placeholder rather than
			// an unset reference.
			var Result = NoneObj_C_Dialog_file.hard_link;
			AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
			// The form is stored with Object_assign_weak, unlike the hard assignment used for the
			// dialog itself just above.
			AL4.AL4_object.Object_assign_weak(ref ((C_Dialog_file) Result.Obj.write).F_Form_, X_F.Obj);
			((C_Dialog_file) Result.Obj.write).F_Alias = X_A;
			((C_Dialog_file) Result.Obj.write).F_Save_dialog = false;
			((C_Control) Result.Obj).Do.CONSTRUCT();
			// CONSTRUCT has already run on the object in this returned link, after the form, alias
			// and mode were set.
			return Result;
		}

		/// <summary>
		/// The same steps as M_New_dialog_open, except that F_Save_dialog is set to true before
		/// CONSTRUCT.
		/// </summary>
		public static Ref_obj M_New_dialog_save(Ref_obj X_F, string X_A)
		{
			var Result = NoneObj_C_Dialog_file.hard_link;
			AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
			AL4.AL4_object.Object_assign_weak(ref ((C_Dialog_file) Result.Obj.write).F_Form_, X_F.Obj);
			((C_Dialog_file) Result.Obj.write).F_Alias = X_A;
			((C_Dialog_file) Result.Obj.write).F_Save_dialog = true;
			((C_Control) Result.Obj).Do.CONSTRUCT();
			return Result;
		}
		/// <summary>
		/// Typed view of DO. The cast succeeds for both the normal and the Noneclass tables,
		/// because Noneclass derives from Methods_C_Dialog_file.
		/// </summary>
		public Methods_C_Dialog_file Do { get { return (Methods_C_Dialog_file) (DO); } }
		public C_Dialog_file Write { get { return (C_Dialog_file) (write); } set { write = (AL4.AL4_object) (value); } }

		/// <summary>
		/// Runs once per type, so all instances share the same DATA contents that slots 21 and 28
		/// describe.
		/// </summary>
		static C_Dialog_file()
		{
			string[] array2 =
			{
				""
			};
			DATA = new AL4.FixAStr(array2);
		}		
	}

	/// <summary>
	/// Method table for the placeholder objects. Each override here makes a call on a placeholder
	/// harmless instead of acting on a real control.
	/// </summary>
	public class Noneclass_C_Dialog_file : Methods_C_Dialog_file
	{
		public Noneclass_C_Dialog_file(C_Dialog_file obj_this) : base(obj_this) { }
		public override void Erase() { }
		public override bool M_visual() { return false; }
		public override void M_create_control() { }
		/// <summary>
		/// Reports that no file was selected, without showing any dialog.
		/// </summary>
		public override bool M_Select_file() { return false; }
		/// <summary>
		/// Returns the rectangle type's NONE object, not a fresh rectangle.
		/// </summary>
		public override Ref_obj M_Bounds() { return C_Geometry.St_rect.NoneObj_St_rect.hard_link; }
	
	}

	public class Methods_C_Dialog_text_changed : Methods_C_Dialog
	{
		////////////////////////
		//CONSTRUCTOR
		public C_Dialog_text_changed THIS { get { return (C_Dialog_text_changed) (This_obj); } }

		public Methods_C_Dialog_text_changed(C_Dialog_text_changed obj_this) { This_obj = obj_this; }
		public Methods_C_Dialog_text_changed()
		{
		}
		/// <summary>
		/// The base CONSTRUCT runs first, then this builds the message memo and the SAVE, NOT_SAVE
		/// and CANCEL buttons inside a recursion guard.
		/// </summary>
		public override void CONSTRUCT()
		{
			//Call base object CONSTRUCTOR
			base.CONSTRUCT();
			// This check sits outside the try block, so a throw here does not run the finally
			// block that decrements the counter, which was never incremented.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			try
			{
				///////////////////////////////////////////////////
				AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Dialog_text_changed) THIS.hard_link.Obj.write).F_Message, C_Memo.M_New_memo(THIS.hard_link, "MESSAGE", 7).Obj);
				((C_Memo) ((C_Dialog_text_changed) THIS.hard_link.Obj).F_Message.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Dialog_text_changed.First_localize_item]);
				((C_Memo) ((C_Dialog_text_changed) THIS.hard_link.Obj).F_Message.Obj).Do.M_Set_font_size(14);
				((C_Memo) ((C_Dialog_text_changed) THIS.hard_link.Obj).F_Message.Obj).Do.M_Set_height(64);
				// The captions come from consecutive Localize_str entries. For example, with
				// First_localize_item = 10 the message reads entry 10, and SAVE, NOT_SAVE and
				// CANCEL read entries 11, 12 and 13.
				AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Dialog_text_changed) THIS.hard_link.Obj.write).F_Save_file, C_Button.M_New_button(THIS.hard_link, "SAVE", AL4.AL4_system.Localize_str[1 + C_Dialog_text_changed.First_localize_item]).Obj);
				// Makes the SAVE button the dialog's default.
				THIS.Do.M_Set_default(((C_Dialog_text_changed) THIS.hard_link.Obj).F_Save_file);
				AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Dialog_text_changed) THIS.hard_link.Obj.write).F_Do_not_save, C_Button.M_New_button(THIS.hard_link, "NOT_SAVE", AL4.AL4_system.Localize_str[2 + C_Dialog_text_changed.First_localize_item]).Obj);
				AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Dialog_text_changed) THIS.hard_link.Obj.write).F_Cancel_operation, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str[3 + C_Dialog_text_changed.First_localize_item]).Obj);
				// Size is set last, after all four child controls exist.
				THIS.Do.M_Set_size(150, 150, 0);
			}
			catch (TooDeepRecursionException e)
			{
				// The exception is reported first. It is then rethrown while the counter is still
				// above 1, so outer guarded calls unwind too, and it is swallowed only at the
				// outermost level.
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				return;
			}
			finally
			{
				// Balances the increment on every path out of the try block, including a rethrow.
				AL4.AL4_system.Recursion_counter--;
			}
		}

		/// <summary>
		/// Reacts only when the sender alias is one of the three button aliases. For example,
		/// clicking NOT_SAVE calls M_ready("NOT_SAVE"), while clicks from any other control are
		/// ignored.
		/// </summary>
		public override void M_click()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			try
			{
				// M_sender_alias is called once for this check and again for the M_ready argument.
				if (AL4.AL4_system.ArrayContains(new string[]
				{
					"SAVE",
					"NOT_SAVE",
					"CANCEL"
				}, THIS.Do.M_sender_alias()))
				{
					THIS.Do.M_ready(THIS.Do.M_sender_alias());
				}
			}
			catch (TooDeepRecursionException e)
			{
				// The same unwinding rule as in CONSTRUCT: rethrow while nested, swallow at the
				// outermost level.
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4.AL4_system.Recursion_counter--;
			}
		}
		/// <summary>
		/// The finally block runs even though the try block is empty. It resets the four child
		/// references to NONE objects before the base DESTRUCT tears down the rest.
		/// </summary>
		public override void DESTRUCT()
		{
			try
			{
			}
			finally
			{
				AL4.AL4_object.Object_assign_hard(ref THIS.F_Message, C_Memo.NoneObj_C_Memo);
				AL4.AL4_object.Object_assign_hard(ref THIS.F_Save_file, C_Button.NoneObj_C_Button);
				AL4.AL4_object.Object_assign_hard(ref THIS.F_Do_not_save, C_Button.NoneObj_C_Button);
				AL4.AL4_object.Object_assign_hard(ref THIS.F_Cancel_operation, C_Button.NoneObj_C_Button);
				// Called last, after this class's own references are released.
				base.DESTRUCT();
			}
		}
	}
}
