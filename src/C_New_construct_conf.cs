/*
 * Defines a dialog type with a label, two buttons and an edit box, plus the reflection-style
 * plumbing its runtime uses to create, default and inspect such objects. New builds an instance,
 * links it to itself through hard_link, weak_link and Write, then runs Do_init_fields.
 * init_class_C_New_construct_conf builds the NONE and Dummy singletons with New_nofields and gives
 * both a Noneclass method table whose overrides do nothing. The RTTI overrides expose 54 fields by
 * index so generic code can read names, metadata and strings and set bool, int and string fields.
 * M_is_ident_name is a standalone string check.
 */
namespace AL4_project {
	using AL4;

	
	/// <summary>
	/// Instances reach their behaviour through DO, which is a Methods_C_New_construct_conf for
	/// normal objects and a Noneclass_C_New_construct_conf for the NONE and Dummy singletons.
	/// Fields 0 to 46 of the RTTI index space belong to the inherited dialog and form state, and 47
	/// to 53 belong to this class.
	/// </summary>
	public class C_New_construct_conf : C_Dialog {
		/// <summary>
		/// Set only by the static constructor. No code shown here reads it.
		/// </summary>
		public static int First_localize_item;
		/// <summary>
		/// Each of the four control fields starts as its control class's NONE hard_link rather than
		/// null, once Do_init_fields has run. They are RTTI fields 49 to 52.
		/// </summary>
		public AL4.Ref_obj F_Label_1;
		public AL4.Ref_obj F_Button_ok;
		public AL4.Ref_obj F_Button_cancel;
		public AL4.Ref_obj F_Edit_name;
		/// <summary>
		/// Static, so every instance shares it. The static constructor fills it with a one-element
		/// array holding an empty string. RTTI indexes 47, 48 and 53 all report DATA.Count.
		/// </summary>
		public static AL4.FixAStr DATA;
		/// <summary>
		/// Casts the inherited write field back to this class. New points write at the object
		/// itself. On the NONE singleton it points at the Dummy object, so NoneObj.Write returns
		/// Dummy and not NoneObj.
		/// </summary>
		public C_New_construct_conf Write {
			get { return (C_New_construct_conf) write;  }
			set { write = value; } 
		}
		
		/// <summary>
		/// Only installs the method table. Field defaults are not set here: New adds them through
		/// Do_init_fields, and New_nofields leaves the C# defaults (null references, zero, false).
		/// </summary>
		public C_New_construct_conf() {
			DO = new Methods_C_New_construct_conf(this);
		}
		
		/// <summary>
		/// The hard link is built with second argument 0, while New_nofields uses 2. The weak link
		/// uses 1 in both. Write must be set before Do_init_fields runs so the object is fully
		/// self-linked before any field is filled.
		/// </summary>
		public static AL4.Ref_obj New() {
			C_New_construct_conf A=new C_New_construct_conf(); A.hard_link=new AL4.Ref_obj(A,0); A.weak_link = new AL4.Ref_obj(A,1);A.Write=A;
			// This dereferences the NONE singletons of C_Control, C_Screen, C_Geometry.St_rect,
			// C_Form, C_Button, C_Long_operation, C_Label and C_Edit. Those classes must therefore
			// be initialised before the first call to New, or a NullReferenceException follows.
			Do_init_fields(A);
			return A.hard_link;
		}
	
		/// <summary>
		/// Sets every inherited field and the four control fields to a default. Strings become ""
		/// and numbers become 0. Booleans become false except Can_stop_long_operation. Object
		/// references become the matching class's NONE hard_link, and each dynamic array is freshly
		/// constructed. No reference field is left null, so later code can follow these links
		/// without null checks. The order of assignments follows the RTTI field order.
		/// </summary>
		public static void Do_init_fields(C_New_construct_conf Result) {
			Result.F_Alias= "" ;
			// Each instance gets its own DynAObjHard, built with the NONE control link. The array
			// object is not shared across dialogs.
			Result.F_Child=new AL4.DynAObjHard( C_Control.NoneObj_C_Control.hard_link );
			Result.F_Handle=0 ;
			Result.F_Screen_= C_Screen.NoneObj_C_Screen.hard_link ;
			Result.F_in_construct=false ;
			Result.F_local_window_handle=0 ;
			Result.F_local_caption= "" ;
			Result.F_No_frame=false ;
			Result.F_No_borders=false ;
			Result.F_Custom_colors=false ;
			Result.F_Custom_foreground=0 ;
			Result.F_Custom_background=0 ;
			// St_rect.New() creates a separate rectangle per dialog, unlike the reference fields
			// that all share a NONE link. Changing one dialog's bounds therefore never touches
			// another's.
			Result.F_local_form_bounds= C_Geometry.St_rect.New() ;
			Result.F_local_monitors=new AL4.DynAObjHard( C_Geometry.St_rect.NoneObj_St_rect.hard_link );
			Result.F_local_screen_rectangle= C_Geometry.St_rect.New() ;
			Result.F_sender_= C_Control.NoneObj_C_Control.hard_link ;
			Result.F_local_form_visible=false ;
			Result.F_reason_closing=0 ;
			Result.F_Closed=false ;
			Result.F_current_modal_dialog_= C_Form.NoneObj_C_Form.hard_link ;
			Result.F_menu_alias= "" ;
			Result.F_tracking_menu_sel=false ;
			// Plain int and string arrays need no NONE element, unlike the object arrays above.
			Result.F_columns=new AL4.DynAInt();
			Result.F_aliases=new AL4.DynAStr();
			Result.F_Current_column= "" ;
			Result.F_Default_button= C_Button.NoneObj_C_Button.hard_link ;
			Result.F_Cancel_button= C_Button.NoneObj_C_Button.hard_link ;
			Result.F_Key= C_Form.St_key_info.New() ;
			Result.F_count_sel_change=0 ;
			Result.F_any_change_handling=false ;
			Result.F_level_event=0 ;
			Result.F_level_inc_on_event_kind=0 ;
			Result.F_need_any_change=false ;
			Result.F_suspended_count=0 ;
			Result.F_any_change_while_suspended=false ;
			Result.F_grayable=new AL4.DynAObjHard( C_Control.NoneObj_C_Control.hard_link );
			Result.F_can_hide=new AL4.DynAObjHard( C_Control.NoneObj_C_Control.hard_link );
			// This is the only boolean that Do_init_fields sets to true.
			Result.F_Can_stop_long_operation=true ;
			Result.F_In_long_operation=0 ;
			Result.F_Current_event=0 ;
			Result.F_Alias_current_event= "" ;
			Result.F_long_operation_= C_Long_operation.NoneObj_C_Long_operation.hard_link ;
			Result.F_loaded_bounds=false ;
			Result.F_local_form_state=0 ;
			Result.F_parent_form_= C_Form.NoneObj_C_Form.hard_link ;
			Result.F_Ready=false ;
			Result.F_Answer= "" ;
			// The dialog's own controls start as NONE links. Code elsewhere must assign real
			// controls before they are used.
			Result.F_Label_1= C_Label.NoneObj_C_Label.hard_link ;
			Result.F_Button_ok= C_Button.NoneObj_C_Button.hard_link ;
			Result.F_Button_cancel= C_Button.NoneObj_C_Button.hard_link ;
			Result.F_Edit_name= C_Edit.NoneObj_C_Edit.hard_link ;
		}
	
		/// <summary>
		/// Skips Do_init_fields, so strings stay null and references stay null. Only the init
		/// routine below uses it, for the NONE and Dummy objects, which never need real field
		/// values.
		/// </summary>
		public static AL4.Ref_obj New_nofields() {
			C_New_construct_conf A=new C_New_construct_conf(); A.hard_link=new AL4.Ref_obj(A,2); A.weak_link = new AL4.Ref_obj(A,1);A.Write=A;
			
			return A.hard_link;
		}
	
		/// <summary>
		/// Same as New, then registers owner through Owned_by on the new object. The returned link
		/// is the one from New.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
			AL4.Ref_obj R=New();
			R.Obj.Owned_by(owner);
			return R;
		}
	
		/// <summary>
		/// Must run before NONE_obj_instance or NoneObj_C_New_construct_conf is read, since both
		/// are null until then. It also sets up the shared objects that calls on NONE fall through
		/// to.
		/// </summary>
		public static void init_class_C_New_construct_conf(){
			NoneObj_C_New_construct_conf = (C_New_construct_conf) New_nofields().Obj;
			// Marks the NONE singleton's link with -1. Links made by New or New_nofields are not
			// changed this way.
			NoneObj_C_New_construct_conf.hard_link.Count = -1;
			NoneObj_C_New_construct_conf.Is_NONE_object = true;
			
			// A second NONE-like object is built here. It is not flagged Is_NONE_object, so NONE's
			// write redirection has a separate, ordinary object to target.
			DummyObj_C_New_construct_conf = (C_New_construct_conf) New_nofields().Obj;
			// Redirects NONE's write slot to Dummy. Anything written through NoneObj.Write
			// therefore lands on Dummy and leaves the shared NONE object as it was.
			NoneObj_C_New_construct_conf.write = DummyObj_C_New_construct_conf;
			// Replaces the Methods_ table the constructor installed. Method calls through Do on
			// NONE or Dummy then reach the empty Noneclass overrides.
			NoneObj_C_New_construct_conf.DO=new Noneclass_C_New_construct_conf(NoneObj_C_New_construct_conf);
			DummyObj_C_New_construct_conf.DO=new Noneclass_C_New_construct_conf( DummyObj_C_New_construct_conf);
		}
	
		/// <summary>
		/// Returns the parent dialog class's NONE object, not this class's, so callers can walk up
		/// to the base NONE.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj() {
			return C_Dialog.NoneObj_C_Dialog;
		}
		
		/// <summary>
		/// Returns null's hard_link and throws if init_class_C_New_construct_conf has not run yet.
		/// </summary>
		public override AL4.Ref_obj NONE_obj_instance() {
			return NoneObj_C_New_construct_conf.hard_link;
		}
		
		public static C_New_construct_conf NoneObj_C_New_construct_conf;
		public static C_New_construct_conf DummyObj_C_New_construct_conf;
		/// <summary>
		/// The cast is safe for NONE and Dummy too, because Noneclass_C_New_construct_conf derives
		/// from Methods_C_New_construct_conf.
		/// </summary>
		public Methods_C_New_construct_conf Do {
			get { return (Methods_C_New_construct_conf) DO; }
		} 
		
		public override int RTTI_object_type() { return 86; }
		/// <summary>
		/// Matches the index range 0 to 53 that every RTTI switch below handles. Any other index
		/// falls to a default that returns "", 0 or false.
		/// </summary>
		public override int RTTI_object_field_count() { return 54; }
		/// <summary>
		/// Maps an RTTI index to a field name without the F_ prefix. Indexes 0 to 46 name inherited
		/// fields in the same order Do_init_fields assigns them, and 47 to 53 name this class's
		/// fields.
		/// </summary>
		public override string RTTI_object_field_name(int index) {
			switch(index) {
				case 0: {
					return "Alias"; 
					}
				case 1: {
					return "Child"; 
					}
				case 2: {
					return "Handle"; 
					}
				case 3: {
					return "Screen_"; 
					}
				case 4: {
					return "in_construct"; 
					}
				case 5: {
					return "local_window_handle"; 
					}
				case 6: {
					return "local_caption"; 
					}
				case 7: {
					return "No_frame"; 
					}
				case 8: {
					return "No_borders"; 
					}
				case 9: {
					return "Custom_colors"; 
					}
				case 10: {
					return "Custom_foreground"; 
					}
				case 11: {
					return "Custom_background"; 
					}
				case 12: {
					return "local_form_bounds"; 
					}
				case 13: {
					return "local_monitors"; 
					}
				case 14: {
					return "local_screen_rectangle"; 
					}
				case 15: {
					return "sender_"; 
					}
				case 16: {
					return "local_form_visible"; 
					}
				case 17: {
					return "reason_closing"; 
					}
				case 18: {
					return "Closed"; 
					}
				case 19: {
					return "current_modal_dialog_"; 
					}
				case 20: {
					return "menu_alias"; 
					}
				case 21: {
					return "tracking_menu_sel"; 
					}
				case 22: {
					return "columns"; 
					}
				case 23: {
					return "aliases"; 
					}
				case 24: {
					return "Current_column"; 
					}
				case 25: {
					return "Default_button"; 
					}
				case 26: {
					return "Cancel_button"; 
					}
				case 27: {
					return "Key"; 
					}
				case 28: {
					return "count_sel_change"; 
					}
				case 29: {
					return "any_change_handling"; 
					}
				case 30: {
					return "level_event"; 
					}
				case 31: {
					return "level_inc_on_event_kind"; 
					}
				case 32: {
					return "need_any_change"; 
					}
				case 33: {
					return "suspended_count"; 
					}
				case 34: {
					return "any_change_while_suspended"; 
					}
				case 35: {
					return "grayable"; 
					}
				case 36: {
					return "can_hide"; 
					}
				case 37: {
					return "Can_stop_long_operation"; 
					}
				case 38: {
					return "In_long_operation"; 
					}
				case 39: {
					return "Current_event"; 
					}
				case 40: {
					return "Alias_current_event"; 
					}
				case 41: {
					return "long_operation_"; 
					}
				case 42: {
					return "loaded_bounds"; 
					}
				case 43: {
					return "local_form_state"; 
					}
				case 44: {
					return "parent_form_"; 
					}
				case 45: {
					return "Ready"; 
					}
				case 46: {
					return "Answer"; 
					}
				// Indexes 47, 48 and 53 all return "DATA", so a name alone does not pick out one
				// index here.
				case 47: {
					return "DATA";
				}
				case 48: {
					return "DATA";
				}
				case 49: {
					return "Label_1";
				}
				case 50: {
					return "Button_ok";
				}
				case 51: {
					return "Button_cancel";
				}
				case 52: {
					return "Edit_name";
				}
				case 53: {
					return "DATA";
				}
				default: return "";
			}
		}
		
		/// <summary>
		/// Returns one number per (index, What) pair, for What 0 to 4. What 1 returns 1 only for
		/// the array fields 1, 13, 22, 23, 35, 36, 47, 48 and 53. For those same fields What 4
		/// returns the live element count. What 2 returns 1 only for 47, 48 and 53, which all read
		/// the static DATA. For example, index 22 with What 4 returns F_columns.Count, and index 2
		/// with What 4 returns 0.
		/// </summary>
		public override int RTTI_object_info_field(int index,int What) {
			switch(index) {
				case 0:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				// A What outside 0 to 4 leaves the inner switch here and ends at the final return
				// 0. An unknown What therefore never throws.
				break ;
				case 1:
				switch(What) {
					case 0 : {
						return 12;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						// This count is live, so it changes as children are added. Callers should
						// not cache it across changes.
						return F_Child.Count;
					}
				}
				break ;
				case 2:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 3:
				switch(What) {
					case 0 : {
						return 9;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 4:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 5:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 6:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 7:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 8:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 9:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 10:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 11:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 12:
				switch(What) {
					case 0 : {
						return 134;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 13:
				switch(What) {
					case 0 : {
						return 134;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return F_local_monitors.Count;
					}
				}
				break ;
				case 14:
				switch(What) {
					case 0 : {
						return 134;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 15:
				switch(What) {
					case 0 : {
						return 12;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 16:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 17:
				switch(What) {
					case 0 : {
						return 113;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 18:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 19:
				switch(What) {
					case 0 : {
						return 11;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 20:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 21:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 22:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return F_columns.Count;
					}
				}
				break ;
				case 23:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return F_aliases.Count;
					}
				}
				break ;
				case 24:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 25:
				switch(What) {
					case 0 : {
						return 21;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 26:
				switch(What) {
					case 0 : {
						return 21;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 27:
				switch(What) {
					case 0 : {
						return 122;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 28:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 29:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 30:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 31:
				switch(What) {
					case 0 : {
						return 119;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 32:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 33:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 34:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 35:
				switch(What) {
					case 0 : {
						return 12;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return F_grayable.Count;
					}
				}
				break ;
				case 36:
				switch(What) {
					case 0 : {
						return 12;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return F_can_hide.Count;
					}
				}
				break ;
				case 37:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 38:
				switch(What) {
					case 0 : {
						return 3;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 39:
				switch(What) {
					case 0 : {
						return 119;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 40:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 41:
				switch(What) {
					case 0 : {
						return 58;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 42:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 43:
				switch(What) {
					case 0 : {
						return 120;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 44:
				switch(What) {
					case 0 : {
						return 11;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 0;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 45:
				switch(What) {
					case 0 : {
						return 1;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 46:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				// Indexes 47, 48 and 53 carry identical metadata. All three read the static DATA,
				// which is why What 2 returns 1 here.
				case 47:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 1;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return DATA.Count;
					}
				}
				break ;
				case 48:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 1;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return DATA.Count;
					}
				}
				break ;
				case 49:
				switch(What) {
					case 0 : {
						return 23;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 50:
				switch(What) {
					case 0 : {
						return 21;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 51:
				switch(What) {
					case 0 : {
						return 21;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 52:
				switch(What) {
					case 0 : {
						return 59;
					}
					
					case 1 : {
						return 0;
				 	}
					
					case 2 : {
						return 0;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return 0;
					}
				}
				break ;
				case 53:
				switch(What) {
					case 0 : {
						return 5;
					}
					
					case 1 : {
						return 1;
				 	}
					
					case 2 : {
						return 1;
				 	}
					
					case 3 : {
						return 1;
				 	}
					
					case 4 : {
						return DATA.Count;
					}
				}
				break ;
				default: return 0;
			}
			// Reached only when What was outside 0 to 4 for a known index.
			return 0;
		}
		/// <summary>
		/// Returns the value only for the string fields 0, 6, 20, 24, 40 and 46. Every other index,
		/// including the DATA indexes 47, 48 and 53, returns "". Index_in_array is not consulted,
		/// so no array element is read through this method.
		/// </summary>
		public override string RTTI_object_get_string(int index,int Index_in_array) {
			switch(index) {
				case 0: {
					return F_Alias;
				}
				case 1: {
					return ""; 
					}
				case 2: {
					return ""; 
					}
				case 3: {
					return ""; 
					}
				case 4: {
					return ""; 
					}
				case 5: {
					return ""; 
					}
				case 6: {
					return F_local_caption;
				}
				case 7: {
					return ""; 
					}
				case 8: {
					return ""; 
					}
				case 9: {
					return ""; 
					}
				case 10: {
					return ""; 
					}
				case 11: {
					return ""; 
					}
				case 12: {
					return ""; 
					}
				case 13: {
					return ""; 
					}
				case 14: {
					return ""; 
					}
				case 15: {
					return ""; 
					}
				case 16: {
					return ""; 
					}
				case 17: {
					return ""; 
					}
				case 18: {
					return ""; 
					}
				case 19: {
					return ""; 
					}
				case 20: {
					return F_menu_alias;
				}
				case 21: {
					return ""; 
					}
				case 22: {
					return ""; 
					}
				case 23: {
					return ""; 
					}
				case 24: {
					return F_Current_column;
				}
				case 25: {
					return ""; 
					}
				case 26: {
					return ""; 
					}
				case 27: {
					return ""; 
					}
				case 28: {
					return ""; 
					}
				case 29: {
					return ""; 
					}
				case 30: {
					return ""; 
					}
				case 31: {
					return ""; 
					}
				case 32: {
					return ""; 
					}
				case 33: {
					return ""; 
					}
				case 34: {
					return ""; 
					}
				case 35: {
					return ""; 
					}
				case 36: {
					return ""; 
					}
				case 37: {
					return ""; 
					}
				case 38: {
					return ""; 
					}
				case 39: {
					return ""; 
					}
				case 40: {
					return F_Alias_current_event;
				}
				case 41: {
					return ""; 
					}
				case 42: {
					return ""; 
					}
				case 43: {
					return ""; 
					}
				case 44: {
					return ""; 
					}
				case 45: {
					return ""; 
					}
				case 46: {
					return F_Answer;
				}
				case 47: {
					return "";
				}
				case 48: {
					return "";
				}
				case 49: {
					return "";
				}
				case 50: {
					return "";
				}
				case 51: {
					return "";
				}
				case 52: {
					return "";
				}
				case 53: {
					return "";
				}
				default: return "";
			}
		}
		/// <summary>
		/// Writes Value and returns true for the boolean fields 4, 7, 8, 9, 16, 18, 21, 29, 32, 34,
		/// 37, 42 and 45. Any other index returns false and changes nothing. Index_in_array is not
		/// used.
		/// </summary>
		public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
			switch(index) {
				case 0: {
					return false;
				}
				case 1: {
					return false;
				}
				case 2: {
					return false;
				}
				case 3: {
					return false;
				}
				case 4: {
					F_in_construct = Value;
					return true;
				}
				case 5: {
					return false;
				}
				case 6: {
					return false;
				}
				case 7: {
					F_No_frame = Value;
					return true;
				}
				case 8: {
					F_No_borders = Value;
					return true;
				}
				case 9: {
					F_Custom_colors = Value;
					return true;
				}
				case 10: {
					return false;
				}
				case 11: {
					return false;
				}
				case 12: {
					return false;
				}
				case 13: {
					return false;
				}
				case 14: {
					return false;
				}
				case 15: {
					return false;
				}
				case 16: {
					F_local_form_visible = Value;
					return true;
				}
				case 17: {
					return false;
				}
				case 18: {
					F_Closed = Value;
					return true;
				}
				case 19: {
					return false;
				}
				case 20: {
					return false;
				}
				case 21: {
					F_tracking_menu_sel = Value;
					return true;
				}
				case 22: {
					return false;
				}
				case 23: {
					return false;
				}
				case 24: {
					return false;
				}
				case 25: {
					return false;
				}
				case 26: {
					return false;
				}
				case 27: {
					return false;
				}
				case 28: {
					return false;
				}
				case 29: {
					F_any_change_handling = Value;
					return true;
				}
				case 30: {
					return false;
				}
				case 31: {
					return false;
				}
				case 32: {
					F_need_any_change = Value;
					return true;
				}
				case 33: {
					return false;
				}
				case 34: {
					F_any_change_while_suspended = Value;
					return true;
				}
				case 35: {
					return false;
				}
				case 36: {
					return false;
				}
				case 37: {
					F_Can_stop_long_operation = Value;
					return true;
				}
				case 38: {
					return false;
				}
				case 39: {
					return false;
				}
				case 40: {
					return false;
				}
				case 41: {
					return false;
				}
				case 42: {
					F_loaded_bounds = Value;
					return true;
				}
				case 43: {
					return false;
				}
				case 44: {
					return false;
				}
				case 45: {
					F_Ready = Value;
					return true;
				}
				case 46: {
					return false;
				}
				case 47: {
					return false;
				}
				case 48: {
					return false;
				}
				case 49: {
					return false;
				}
				case 50: {
					return false;
				}
				case 51: {
					return false;
				}
				case 52: {
					return false;
				}
				case 53: {
					return false;
				}
				default: return false;
			}
		}
		/// <summary>
		/// Writes Value and returns true for indexes 2, 5, 10, 11, 17, 28, 30, 31, 33, 38, 39 and
		/// 43, and returns false for all others. Index_in_array is not used.
		/// </summary>
		public override bool RTTI_object_set_int(int index,int Value,int Index_in_array) {
			switch(index) {
				case 0: {
					return false;
				}
				case 1: {
					return false;
				}
				case 2: {
					F_Handle = Value;
					return true;
				}
				case 3: {
					return false;
				}
				case 4: {
					return false;
				}
				case 5: {
					F_local_window_handle = Value;
					return true;
				}
				case 6: {
					return false;
				}
				case 7: {
					return false;
				}
				case 8: {
					return false;
				}
				case 9: {
					return false;
				}
				case 10: {
					F_Custom_foreground = Value;
					return true;
				}
				case 11: {
					F_Custom_background = Value;
					return true;
				}
				case 12: {
					return false;
				}
				case 13: {
					return false;
				}
				case 14: {
					return false;
				}
				case 15: {
					return false;
				}
				case 16: {
					return false;
				}
				case 17: {
					// The byte cast keeps only the low 8 bits in C#'s default unchecked context.
					// Value 300 stores 44, and -1 stores 255, yet the method still returns true.
					// The same applies to indexes 31, 39 and 43.
					F_reason_closing = (byte) Value;
					return true;
				}
				case 18: {
					return false;
				}
				case 19: {
					return false;
				}
				case 20: {
					return false;
				}
				case 21: {
					return false;
				}
				case 22: {
					return false;
				}
				case 23: {
					return false;
				}
				case 24: {
					return false;
				}
				case 25: {
					return false;
				}
				case 26: {
					return false;
				}
				case 27: {
					return false;
				}
				case 28: {
					F_count_sel_change = Value;
					return true;
				}
				case 29: {
					return false;
				}
				case 30: {
					F_level_event = Value;
					return true;
				}
				case 31: {
					F_level_inc_on_event_kind = (byte) Value;
					return true;
				}
				case 32: {
					return false;
				}
				case 33: {
					F_suspended_count = Value;
					return true;
				}
				case 34: {
					return false;
				}
				case 35: {
					return false;
				}
				case 36: {
					return false;
				}
				case 37: {
					return false;
				}
				case 38: {
					F_In_long_operation = Value;
					return true;
				}
				case 39: {
					F_Current_event = (byte) Value;
					return true;
				}
				case 40: {
					return false;
				}
				case 41: {
					return false;
				}
				case 42: {
					return false;
				}
				case 43: {
					F_local_form_state = (byte) Value;
					return true;
				}
				case 44: {
					return false;
				}
				case 45: {
					return false;
				}
				case 46: {
					return false;
				}
				case 47: {
					return false;
				}
				case 48: {
					return false;
				}
				case 49: {
					return false;
				}
				case 50: {
					return false;
				}
				case 51: {
					return false;
				}
				case 52: {
					return false;
				}
				case 53: {
					return false;
				}
				default: return false;
			}
		}
		/// <summary>
		/// No field here is settable as a real number. Every index, known or not, returns false and
		/// leaves the object unchanged.
		/// </summary>
		public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
			switch(index) {
				case 0: {
					return false;
				}
				case 1: {
					return false;
				}
				case 2: {
					return false;
				}
				case 3: {
					return false;
				}
				case 4: {
					return false;
				}
				case 5: {
					return false;
				}
				case 6: {
					return false;
				}
				case 7: {
					return false;
				}
				case 8: {
					return false;
				}
				case 9: {
					return false;
				}
				case 10: {
					return false;
				}
				case 11: {
					return false;
				}
				case 12: {
					return false;
				}
				case 13: {
					return false;
				}
				case 14: {
					return false;
				}
				case 15: {
					return false;
				}
				case 16: {
					return false;
				}
				case 17: {
					return false;
				}
				case 18: {
					return false;
				}
				case 19: {
					return false;
				}
				case 20: {
					return false;
				}
				case 21: {
					return false;
				}
				case 22: {
					return false;
				}
				case 23: {
					return false;
				}
				case 24: {
					return false;
				}
				case 25: {
					return false;
				}
				case 26: {
					return false;
				}
				case 27: {
					return false;
				}
				case 28: {
					return false;
				}
				case 29: {
					return false;
				}
				case 30: {
					return false;
				}
				case 31: {
					return false;
				}
				case 32: {
					return false;
				}
				case 33: {
					return false;
				}
				case 34: {
					return false;
				}
				case 35: {
					return false;
				}
				case 36: {
					return false;
				}
				case 37: {
					return false;
				}
				case 38: {
					return false;
				}
				case 39: {
					return false;
				}
				case 40: {
					return false;
				}
				case 41: {
					return false;
				}
				case 42: {
					return false;
				}
				case 43: {
					return false;
				}
				case 44: {
					return false;
				}
				case 45: {
					return false;
				}
				case 46: {
					return false;
				}
				case 47: {
					return false;
				}
				case 48: {
					return false;
				}
				case 49: {
					return false;
				}
				case 50: {
					return false;
				}
				case 51: {
					return false;
				}
				case 52: {
					return false;
				}
				case 53: {
					return false;
				}
				default: return false;
			}
		}
		/// <summary>
		/// Like the bool and int setters, the six string fields that store Value return true and
		/// every other index returns false.
		/// </summary>
		public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
			// The six settable string cases use break rather than return, so their true comes from
			// the return after the switch. A new case added with break would also report success.
			switch(index) {
				case 0: {
					F_Alias = Value;
					break ;}
				case 1: {
					return false;
				}
				case 2: {
					return false;
				}
				case 3: {
					return false;
				}
				case 4: {
					return false;
				}
				case 5: {
					return false;
				}
				case 6: {
					F_local_caption = Value;
					break ;}
				case 7: {
					return false;
				}
				case 8: {
					return false;
				}
				case 9: {
					return false;
				}
				case 10: {
					return false;
				}
				case 11: {
					return false;
				}
				case 12: {
					return false;
				}
				case 13: {
					return false;
				}
				case 14: {
					return false;
				}
				case 15: {
					return false;
				}
				case 16: {
					return false;
				}
				case 17: {
					return false;
				}
				case 18: {
					return false;
				}
				case 19: {
					return false;
				}
				case 20: {
					F_menu_alias = Value;
					break ;}
				case 21: {
					return false;
				}
				case 22: {
					return false;
				}
				case 23: {
					return false;
				}
				case 24: {
					F_Current_column = Value;
					break ;}
				case 25: {
					return false;
				}
				case 26: {
					return false;
				}
				case 27: {
					return false;
				}
				case 28: {
					return false;
				}
				case 29: {
					return false;
				}
				case 30: {
					return false;
				}
				case 31: {
					return false;
				}
				case 32: {
					return false;
				}
				case 33: {
					return false;
				}
				case 34: {
					return false;
				}
				case 35: {
					return false;
				}
				case 36: {
					return false;
				}
				case 37: {
					return false;
				}
				case 38: {
					return false;
				}
				case 39: {
					return false;
				}
				case 40: {
					F_Alias_current_event = Value;
					break ;}
				case 41: {
					return false;
				}
				case 42: {
					return false;
				}
				case 43: {
					return false;
				}
				case 44: {
					return false;
				}
				case 45: {
					return false;
				}
				case 46: {
					F_Answer = Value;
					break ;}
				case 47: {
					return false;
				}
				case 48: {
					return false;
				}
				case 49: {
					return false;
				}
				case 50: {
					return false;
				}
				case 51: {
					return false;
				}
				case 52: {
					return false;
				}
				case 53: {
					return false;
				}
				default: {
					return false;
				}
			}
			// Reached only through a break from cases 0, 6, 20, 24, 40 or 46, after Value has been
			// stored.
			return true;
		}

		/// <summary>
		/// Checks that the first symbol changes between M_Lower and M_Upper, meaning it is a cased
		/// letter. Each later symbol must be cased or one of 0 to 9 and _. The last symbol must not
		/// be _. For example, "ab_1" passes. "_a" fails at the first symbol, "a-b" fails inside the
		/// loop, and "a_" fails the final check. A one-character "a" skips the loop and passes.
		/// Letters with no upper/lower distinction are rejected like punctuation.
		/// </summary>
		public static bool M_is_ident_name (string X_S){
			// A symbol whose lower and upper forms are equal, such as a digit or _, makes the name
			// invalid right away.
			bool Z_is_ident_name = !C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(X_S,0)).Equals(C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(X_S,0)));
			if (!Z_is_ident_name) {
				return Z_is_ident_name;
			}
			for (int W = 1; W < X_S.Length; W++) {
				// Every loop pass lowers the shared global counter. Once it goes below zero,
				// check_long_operation is called, so a very long string still lets that check run
				// partway through.
				if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1 )<0) { 
					AL4.AL4_system.check_long_operation() ;
				}
				if (C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(X_S,W)).Equals(C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(X_S,W)))) {
					// Cased letters skip this test. Only symbols without case must come from this
					// digit-and-underscore set.
					if (!"0123456789_".Contains(AL4.AL4_system.Single_symbol(X_S,W))) {
						return false;
					}
				}
			}
			// Replaces the earlier result. Reaching this line means every symbol passed, so only
			// the trailing underscore can still fail the name.
			Z_is_ident_name = !"_".Equals(AL4.AL4_system.Single_symbol(X_S, X_S.Length-1));
			return Z_is_ident_name;
		}
	
		/// <summary>
		/// C# runs this once before the class's static members are first used. It sets
		/// First_localize_item and builds DATA as a one-element array holding "".
		/// </summary>
		static C_New_construct_conf() {
			First_localize_item=682;string[] R1 = new string[1]; R1[0] = "";DATA = new AL4.FixAStr(R1);
			return ;}
	
	}
	
	/// <summary>
	/// Method table for the NONE and Dummy objects only. Each override returns at once or gives a
	/// fixed answer, so calls through Do on those objects have no effect.
	/// </summary>
	public class Noneclass_C_New_construct_conf:Methods_C_New_construct_conf {
		public Noneclass_C_New_construct_conf(C_New_construct_conf obj_this):base(obj_this){}
		public override void M_before_CONSTRUCT() {
			return ;}
	
		public override void M_after_CONSTRUCT() {
			return ;}
	
		/// <summary>
		/// The NONE and Dummy objects report that they are not disabled.
		/// </summary>
		public override bool M_disabled() {
			
				return false;
				
}
	
		public override void M_click() {
			return ;}
	
		/// <summary>
		/// Erasing NONE or Dummy does nothing, so the shared singletons survive any call made on
		/// them.
		/// </summary>
		public override void Erase() {return ;}
	}
}
