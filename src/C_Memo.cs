using System;
namespace AL4_project {
	/// <summary>
	/// Data object of a memo: its options, scroll and read-only flags, and length limit, plus the
	/// reflection table over all 28 fields, including those inherited from the control.
	/// </summary>
	public class C_Memo : C_Control {
		public override int RTTI_object_type() { return 77; }
		#pragma warning disable 0162,0219,0139
		/// <summary>
		/// This number must match the number of cases in every RTTI switch below. Indexes 21 and 27
		/// are the DATA arrays.
		/// </summary>
		public override int RTTI_object_field_count() { return 28; }
		/// <summary> name of field </summary>
		public override string RTTI_object_field_name(int index) { switch(index) {
			case 0 : return "Form_"; // [form]  /* += */
			case 1 : return "Alias"; // [form, read_write] /* += */
			case 2 : return "Handle"; // [form, read_write] /* += */
			case 3 : return "Parent_column"; // [form, read_write] /* += */
			case 4 : return "local_caption"; // [form, read_write] /* += */
			case 5 : return "local_hidden"; // [form, read_write] /* += */
			case 6 : return "local_disabled"; // [form, read_write] /* += */
			case 7 : return "local_bounds"; // [form, read_write] /* += */
			case 8 : return "local_foreground"; // [form, read_write] /* += */
			case 9 : return "local_background"; // [form, read_write] /* += */
			case 10 : return "local_font_face"; // [form, read_write] /* += */
			case 11 : return "local_font_size"; // [form, read_write] /* += */
			case 12 : return "local_font_styles"; // [form, read_write] /* += */
			case 13 : return "last_set_w"; // [form] /* += */
			case 14 : return "last_set_h"; // [form]  /* += */
			case 15 : return "Can_anchor_bottom"; // [form] /* += */
			case 16 : return "Anchor_bottom"; // [form, read_write] /* += */
			case 17 : return "Wrap"; // [form] /* += */
			case 18 : return "Foreground"; // [form, read_write] /* += */
			case 19 : return "Background"; // [form, read_write] /* += */
			case 20 : return "stop_handling"; // [form] /* += */
			case 21 : return "DATA"; //  DATA TEXT
			case 22 : return "read_only"; // [form, read_write] /* += */
			case 23 : return "no_horizontal_scroll"; // [form, read_write] /* += */
			case 24 : return "no_vertical_scroll"; // [form, read_write] /* += */
			case 25 : return "options"; // [form, read_write] /* += */
			case 26 : return "Max_len"; // [form, read_write]  /* += */
			case 27 : return "DATA"; //  DATA BYTE
			default: return "" ;
		}}
		/// <summary>
		/// Returns one attribute of a field, selected by What from 0 to 4. For the DATA arrays,
		/// What 4 returns the current element count of DATA.
		/// </summary>
		public override int RTTI_object_info_field(int index,int What) { switch(index) {
			case 0 : switch(What) { case 0:  return 11; case 1:  return 0; case 2:  return 0; case 3:  return 1; case 4:  return 0; } break; // Form_ [form]  /* += */
			case 1 : switch(What) { case 0:  return 5; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Alias [form, read_write] /* += */
			case 2 : switch(What) { case 0:  return 3; case 1:  return 0; case 2:  return 0; case 3:  return 1; case 4:  return 0; } break; // Handle [form, read_write] /* += */
			case 3 : switch(What) { case 0:  return 5; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Parent_column [form, read_write] /* += */
			case 4 : switch(What) { case 0:  return 5; case 1:  return 0; case 2:  return 0;  case 3: return 0; case 4: return 0; } break; // local_caption [form, read_write] /* += */
			case 5 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_hidden [form, read_write] /* += */
			case 6 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_disabled [form, read_write] /* += */
			case 7 : switch(What) { case 0:  return 134; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_bounds [form, read_write] /* += */
			case 8 : switch(What) { case 0:  return 3; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_foreground [form, read_write] /* += */
			case 9 : switch(What) { case 0:  return 3; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_background [form, read_write] /* += */
			case 10 : switch(What) { case 0:  return 5; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_font_face [form, read_write] /* += */
			case 11 : switch(What) { case 0:  return 4; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_font_size [form, read_write] /* += */
			case 12 : switch(What) { case 0:  return 5; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // local_font_styles [form, read_write] /* += */
			case 13 : switch(What) { case 0:  return 4; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // last_set_w [form] /* += */
			case 14 : switch(What) { case 0:  return 4; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // last_set_h [form]  /* += */
			case 15 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Can_anchor_bottom [form] /* += */
			case 16 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Anchor_bottom [form, read_write] /* += */
			case 17 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Wrap [form] /* += */
			case 18 : switch(What) { case 0:  return 3; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Foreground [form, read_write] /* += */
			case 19 : switch(What) { case 0:  return 3; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Background [form, read_write] /* += */
			case 20 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // stop_handling [form] /* += */
			case 21 : switch(What) { case 0:  return 5; case 1:  return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; //  DATA TEXT
			case 22 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // read_only [form, read_write] /* += */
			case 23 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // no_horizontal_scroll [form, read_write] /* += */
			case 24 : switch(What) { case 0:  return 1; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // no_vertical_scroll [form, read_write] /* += */
			case 25 : switch(What) { case 0:  return 3; case 1:  return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break; // options [form, read_write] /* += */
			case 26 : switch(What) { case 0:  return 3; case 1:  return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break; // Max_len [form, read_write]  /* += */
			case 27 : switch(What) { case 0:  return 5; case 1:  return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; //  DATA BYTE
			default: break ;
		} return 0 ;}
		public override string RTTI_object_get_string(int index,int Index_in_array) { switch(index) {
			case 0 : return "" ; //Form_ [form]  /* += */
			case 1 : return F_Alias; //Alias [form, read_write] /* += */
			case 2 : return "" ; //Handle [form, read_write] /* += */
			case 3 : return F_Parent_column; //Parent_column [form, read_write] /* += */
			case 4 : return F_local_caption; // [form, read_write] /* += */
			case 5 : return "" ; // [form, read_write] /* += */
			case 6 : return "" ; //local_disabled [form, read_write] /* += */
			case 7 : return "" ; //local_bounds [form, read_write] /* += */
			case 8 : return "" ; //local_foreground [form, read_write] /* += */
			case 9 : return "" ; //local_background [form, read_write] /* += */
			case 10 : return F_local_font_face; // [form, read_write] /* += */
			case 11 : return "" ; // [form, read_write] /* += */
			case 12 : return F_local_font_styles; //local_font_styles [form, read_write] /* += */
			case 13 : return "" ; // [form] /* += */
			case 14 : return "" ; // [form]  /* += */
			case 15 : return "" ; // [form] /* += */
			case 16 : return "" ; //Anchor_bottom [form, read_write] /* += */
			case 17 : return "" ; // [form] /* += */
			case 18 : return "" ; // [form, read_write] /* += */
			case 19 : return "" ; //Background [form, read_write] /* += */
			case 20 : return "" ; // [form] /* += */
			case 21 : return "" ; //  DATA TEXT
			case 22 : return "" ; // [form, read_write] /* += */
			case 23 : return "" ; // [form, read_write] /* += */
			case 24 : return "" ; // [form, read_write] /* += */
			case 25 : return "" ; //options [form, read_write] /* += */
			case 26 : return "" ; //Max_len [form, read_write]  /* += */
			case 27 : return "" ; //  DATA BYTE
			default: return "" ;
		}}
		// set/init
		public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array) { switch(index) {
			case 0 : return false;  //Form_ [form]  /* += */
			case 1 : return false;  //Alias [form, read_write] /* += */
			case 2 : return false;  //Handle [form, read_write] /* += */
			case 3 : return false;  //Parent_column [form, read_write] /* += */
			case 4 : return false;  //local_caption [form, read_write] /* += */
			case 5 : F_local_hidden = Value; return true;  // [form, read_write] /* += */
			case 6 : F_local_disabled = Value; return true;  //local_disabled [form, read_write] /* += */
			case 7 : return false;  //local_bounds [form, read_write] /* += */
			case 8 : return false;  //local_foreground [form, read_write] /* += */
			case 9 : return false;  //local_background [form, read_write] /* += */
			case 10 : return false;  //local_font_face [form, read_write] /* += */
			case 11 : return false;  //local_font_size [form, read_write] /* += */
			case 12 : return false;  //local_font_styles [form, read_write] /* += */
			case 13 : return false;  //last_set_w [form] /* += */
			case 14 : return false;  //last_set_h [form]  /* += */
			case 15 : F_Can_anchor_bottom = Value; return true;  //Can_anchor_bottom [form] /* += */
			case 16 : F_Anchor_bottom = Value; return true;  //Anchor_bottom [form, read_write] /* += */
			case 17 : F_Wrap = Value; return true;  // [form] /* += */
			case 18 : return false;  // [form, read_write] /* += */
			case 19 : return false;  //Background [form, read_write] /* += */
			case 20 : F_stop_handling = Value; return true;  //stop_handling [form] /* += */
			case 21 : return false;  //  DATA TEXT
			case 22 : F_read_only = Value; return true;  //read_only [form, read_write] /* += */
			case 23 : F_no_horizontal_scroll = Value; return true;  //no_horizontal_scroll [form, read_write] /* += */
			case 24 : F_no_vertical_scroll = Value; return true;  //no_vertical_scroll [form, read_write] /* += */
			case 25 : return false;  //options [form, read_write] /* += */
			case 26 : return false;  //Max_len [form, read_write]  /* += */
			case 27 : return false;  //  DATA BYTE
			default: return false;
		}}
		public override bool RTTI_object_set_int(int index,int Value, int Index_in_array) { switch(index) {
			case 0 : return false;  //Form_ [form]  /* += */
			case 1 : return false;  //Alias [form, read_write] /* += */
			case 2 : F_Handle = Value; return true;  //Handle [form, read_write] /* += */
			case 3 : return false;  //Parent_column [form, read_write] /* += */
			case 4 : return false;  //local_caption [form, read_write] /* += */
			case 5 : return false;  // [form, read_write] /* += */
			case 6 : return false;  //local_disabled [form, read_write] /* += */
			case 7 : return false;  //local_bounds [form, read_write] /* += */
			case 8 : F_local_foreground = Value; return true;  //local_foreground [form, read_write] /* += */
			case 9 : F_local_background = Value; return true;  //local_background [form, read_write] /* += */
			case 10 : return false;  //local_font_face [form, read_write] /* += */
			case 11 : return false;  //local_font_size [form, read_write] /* += */
			case 12 : return false;  //local_font_styles [form, read_write] /* += */
			case 13 : return false;  //last_set_w [form] /* += */
			case 14 : return false;  //last_set_h [form]  /* += */
			case 15 : return false;  //Can_anchor_bottom [form] /* += */
			case 16 : return false;  //Anchor_bottom [form, read_write] /* += */
			case 17 : return false;  // [form] /* += */
			case 18 : F_Foreground = Value; return true;  // [form, read_write] /* += */
			case 19 : F_Background = Value; return true;  //Background [form, read_write] /* += */
			case 20 : return false;  //stop_handling [form] /* += */
			case 21 : return false;  //  DATA TEXT
			case 22 : return false;  //read_only [form, read_write] /* += */
			case 23 : return false;  //no_horizontal_scroll [form, read_write] /* += */
			case 24 : return false;  //no_vertical_scroll [form, read_write] /* += */
			case 25 : F_options = Value; return true;  //options [form, read_write] /* += */
			case 26 : F_Max_len = Value; return true;  //Max_len [form, read_write]  /* += */
			case 27 : return false;  //  DATA BYTE
			default: return false;
		}}
		public override bool RTTI_object_set_real(int index,double Value, int Index_in_array) { switch(index) {
			case 0 : return false;  //Form_ [form]  /* += */
			case 1 : return false;  //Alias [form, read_write] /* += */
			case 2 : return false;  //Handle [form, read_write] /* += */
			case 3 : return false;  //Parent_column [form, read_write] /* += */
			case 4 : return false;  //local_caption [form, read_write] /* += */
			case 5 : return false;  // [form, read_write] /* += */
			case 6 : return false;  //local_disabled [form, read_write] /* += */
			case 7 : return false;  //local_bounds [form, read_write] /* += */
			case 8 : return false;  //local_foreground [form, read_write] /* += */
			case 9 : return false;  //local_background [form, read_write] /* += */
			case 10 : return false;  //local_font_face [form, read_write] /* += */
			case 11 : F_local_font_size = Value; return true;  //local_font_size [form, read_write] /* += */
			case 12 : return false;  //local_font_styles [form, read_write] /* += */
			case 13 : F_last_set_w = Value; return true;  //last_set_w [form] /* += */
			case 14 : F_last_set_h = Value; return true;  //last_set_h [form]  /* += */
			case 15 : return false;  //Can_anchor_bottom [form] /* += */
			case 16 : return false;  //Anchor_bottom [form, read_write] /* += */
			case 17 : return false;  // [form] /* += */
			case 18 : return false;  // [form, read_write] /* += */
			case 19 : return false;  //Background [form, read_write] /* += */
			case 20 : return false;  //stop_handling [form] /* += */
			case 21 : return false;  //  DATA TEXT
			case 22 : return false;  //read_only [form, read_write] /* += */
			case 23 : return false;  //no_horizontal_scroll [form, read_write] /* += */
			case 24 : return false;  //no_vertical_scroll [form, read_write] /* += */
			case 25 : return false;  //options [form, read_write] /* += */
			case 26 : return false;  //Max_len [form, read_write]  /* += */
			case 27 : return false;  //  DATA BYTE
			default: return false;
		}}
		/// <summary>
		/// The string cases leave the switch with break, and this method then returns true after it
		/// assigns a field; every other index returns false.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch(index) {
			case 0 : return false;  //Form_ [form]  /* += */
			case 1 : F_Alias = Value;  break;  //Alias [form, read_write] /* += */
			case 2 : return false;  //Handle [form, read_write] /* += */
			case 3 : F_Parent_column = Value;  break;  //Parent_column [form, read_write] /* += */
			case 4 : F_local_caption = Value;  break;  // [form, read_write] /* += */
			case 5 : return false;  // [form, read_write] /* += */
			case 6 : return false;  //local_disabled [form, read_write] /* += */
			case 7 : return false;  //local_bounds [form, read_write] /* += */
			case 8 : return false;  //local_foreground [form, read_write] /* += */
			case 9 : return false;  //local_background [form, read_write] /* += */
			case 10 : F_local_font_face = Value;  break;  //local_font_face [form, read_write] /* += */
			case 11 : return false;  //local_font_size [form, read_write] /* += */
			case 12 : F_local_font_styles = Value;  break;  // [form, read_write] /* += */
			case 13 : return false;  //last_set_w [form] /* += */
			case 14 : return false;  //last_set_h [form]  /* += */
			case 15 : return false;  //Can_anchor_bottom [form] /* += */
			case 16 : return false;  //Anchor_bottom [form, read_write] /* += */
			case 17 : return false;  // [form] /* += */
			case 18 : return false;  //Foreground [form, read_write] /* += */
			case 19 : return false;  //Background [form, read_write] /* += */
			case 20 : return false;  //stop_handling [form] /* += */
			case 21 : return false;  //  DATA TEXT
			case 22 : return false;  //read_only [form, read_write] /* += */
			case 23 : return false;  //no_horizontal_scroll [form, read_write] /* += */
			case 24 : return false;  //no_vertical_scroll [form, read_write] /* += */
			case 25 : return false;  //options [form, read_write] /* += */
			case 26 : return false;  //Max_len [form, read_write]  /* += */
			case 27 : return false;  //  DATA BYTE
			default: return false;
		}
		return true;}
		new public C_Memo Write { get { return (C_Memo)write; } set { write = value; } }
		/// <summary>
		/// Creates a memo with every field initialised. The hard link is made with kind 0 and the
		/// weak link with kind 1, and writes go to the object itself.
		/// </summary>
		public static AL4.Ref_obj New()  {
			C_Memo Result = new C_Memo();
			Result.hard_link = new AL4.Ref_obj(Result,0);
			Result.weak_link = new AL4.Ref_obj(Result,1);
			Result.Write = Result;
			Do_init_fields(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields(C_Memo Result) {
			 Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link; //C_Form;  Form_ [form]  /* += */
			 Result.F_Alias = "" ; //String;  Alias [form, read_write] /* += */
			 Result.F_Handle = 0 ; //Integer;  Handle [form, read_write] /* += */
			 Result.F_Parent_column = "" ; //String;  Parent_column [form, read_write] /* += */
			 Result.F_local_caption = "" ; //String;  [form, read_write] /* += */
			 Result.F_local_hidden = false ; //Boolean;  [form, read_write] /* += */
			 Result.F_local_disabled = false ; //Boolean;  local_disabled [form, read_write] /* += */
			 Result.F_local_bounds = C_Geometry.St_rect.New() ; //Rectangle;  local_bounds [form, read_write] /* += */
			 Result.F_local_foreground = 0 ; //Integer;  local_foreground [form, read_write] /* += */
			 Result.F_local_background = 0 ; //Integer;  local_background [form, read_write] /* += */
			 Result.F_local_font_face = "" ; //String;  local_font_face [form, read_write] /* += */
			 Result.F_local_font_size = 0.0 ; //Real;  local_font_size [form, read_write] /* += */
			 Result.F_local_font_styles = "" ; //String;  local_font_styles [form, read_write] /* += */
			 Result.F_last_set_w = 0.0 ; //Real;  last_set_w [form] /* += */
			 Result.F_last_set_h = 0.0 ; //Real;  last_set_h [form]  /* += */
			 Result.F_Can_anchor_bottom = false ; //Boolean;  Can_anchor_bottom [form] /* += */
			 Result.F_Anchor_bottom = false ; //Boolean;  Anchor_bottom [form, read_write] /* += */
			 Result.F_Wrap = false ; //Boolean;  [form] /* += */
			 Result.F_Foreground = -1 ; //Integer;  Foreground [form, read_write] /* += */
			 // Foreground and Background start at different negative values, unlike the local
			 // colours, which start at 0.
			 Result.F_Background = -2 ; //Integer;  Background [form, read_write] /* += */
			 Result.F_stop_handling = false ; //Boolean;  stop_handling [form] /* += */
			 Result.F_read_only = false ; //Boolean;  read_only [form, read_write] /* += */
			 Result.F_no_horizontal_scroll = false ; //Boolean;  no_horizontal_scroll [form, read_write] /* += */
			 Result.F_no_vertical_scroll = false ; //Boolean;  no_vertical_scroll [form, read_write] /* += */
			 Result.F_options = 0 ; //Integer;  options [form, read_write] /* += */
			 Result.F_Max_len = 0 ; //Integer;  Max_len [form, read_write]  /* += */
		}
		/// <summary>
		/// Same as New, except the hard link uses kind 2 and the fields are left uninitialised. It
		/// is used only to build the NONE and dummy objects.
		/// </summary>
		public static AL4.Ref_obj New_nofields()  {
			C_Memo Result = new C_Memo();
			Result.hard_link = new AL4.Ref_obj(Result,2);
			Result.weak_link = new AL4.Ref_obj(Result,1);
			Result.Write = Result;
			return Result.hard_link;
		}
		/// <summary>
		/// Creates a fully initialised memo and records owner as the object that owns it.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)  {
			AL4.Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		new public static void init_class_C_Memo() {
			// The NONE memo's hard link count is set to -1, and its writes are redirected to a
			// separate dummy object, so assignments through NONE never change NONE itself. Both
			// objects use the no-op method class.
			NoneObj_C_Memo = (C_Memo)New_nofields().Obj; NoneObj_C_Memo.hard_link.Count = -1; NoneObj_C_Memo.Is_NONE_object = true;
			DummyObj_C_Memo = (C_Memo)New_nofields().Obj; NoneObj_C_Memo.write = DummyObj_C_Memo;
			NoneObj_C_Memo.DO = new Noneclass_C_Memo(NoneObj_C_Memo);
			DummyObj_C_Memo.DO = new Noneclass_C_Memo(DummyObj_C_Memo);
		}
		public override  AL4.AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control;}
		public override  AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Memo.hard_link;}
		new public Methods_C_Memo Do { get { return (Methods_C_Memo)DO; } }
		public C_Memo () { DO=new Methods_C_Memo(this); }
		/// <summary>
		/// Only bits 1, 2 and 4 of X_Flags become the read-only and no-scroll fields. All of
		/// X_Flags is still kept in options, so M_create_control can read bits 8 and 16. For
		/// example, flags 9 makes a read-only memo whose option string ends in "s".
		/// </summary>
		public static AL4.Ref_obj M_New_memo(AL4.Ref_obj X_Parent, string X_Alias, int X_Flags) {
			AL4.Ref_obj __Result = C_Memo.NoneObj_C_Memo.hard_link;
			AL4.AL4_object.Object_assign_hard(ref __Result, New().Obj);
			// The form is held by a weak reference, so the memo does not keep its parent alive.
			AL4.AL4_object.Object_assign_weak(ref ((C_Memo)__Result.Obj.write).F_Form_, X_Parent.Obj);
			((C_Memo)__Result.Obj.write).F_Alias = X_Alias;
			((C_Memo)__Result.Obj.write).F_read_only = (X_Flags & 1) != 0;
			((C_Memo)__Result.Obj.write).F_no_horizontal_scroll = (X_Flags & 2) != 0;
			((C_Memo)__Result.Obj.write).F_no_vertical_scroll = (X_Flags & 4) != 0;
			((C_Memo)__Result.Obj.write).F_options = X_Flags;
			((C_Memo)__Result.Obj).Do.CONSTRUCT();
			return __Result;
		}
		public static bool M_lines_supported() {
			bool __Result = false;
			__Result = C_AL4_form.M_Memo_supports_lines();
			return __Result;
		}
		/// <summary>
		/// Finds the inclusive character range of line X_R in X_Text. By default the range starts
		/// at 0 and ends at the last character.
		/// </summary>
		public static AL4.Ref_obj M_find_line_from_to(string X_Text, int X_R) {
			int __Lv_1 = 0;
			int __Lv_2 = 0;
			int __Lv_5 = 0;
			int __Lv_6 = 0;
			AL4.Ref_obj __Lv_7 = C_Control.St_from_to.New();
			__Lv_1 = X_Text.Length - 1;
			__Lv_2 = 0;
			int __Lv_8 = 0;
			int __Lv_9 = X_Text.Length - 1;
			__Lv_9++;
			int __Lv_3;
			__Lv_3 = __Lv_8;
			for(; __Lv_3 < __Lv_9; __Lv_3++) {
				if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
				// When the X_R-th newline is seen, the line starts right after it. The (X_R+1)-th
				// newline ends the line just before that newline, and the scan stops there.
				if (('\n').ToString().Equals(AL4.AL4_system.Single_symbol(X_Text,__Lv_3))) {
					__Lv_6++;
					if (__Lv_6 == X_R)
						__Lv_2 = __Lv_3 + 1;
					if (__Lv_6 == X_R + 1) {
						__Lv_1 = __Lv_3 - 1;
						break;
					}
				}
			}
			if (__Lv_6 == 0 && X_R > 0)
				__Lv_2 = __Lv_1;
			// Trailing and leading '\r' characters are trimmed from the range so that CRLF text is
			// handled. For example, "ab\r\ncd" gives 0..1 for line 0 and 4..5 for line 1.
			if (('\r').ToString().Equals(AL4.AL4_system.Single_symbol(X_Text,__Lv_2)))
				__Lv_2 = __Lv_2 + 1;
			if (('\r').ToString().Equals(AL4.AL4_system.Single_symbol(X_Text,__Lv_1)))
				__Lv_1 = __Lv_1 - 1;
			AL4.AL4_object.Object_assign_hard(ref __Lv_7, C_Control.St_from_to.New().Obj);
			((C_Control.St_from_to)__Lv_7.Obj.write).f_From = __Lv_2;
			((C_Control.St_from_to)__Lv_7.Obj.write).f_To = __Lv_1;
			return __Lv_7;
		}
		public static bool M_text_limit_supported() {
			bool __Result = false;
			__Result = C_AL4_form.M_Memo_supports_text_limit();
			return __Result;
		}
		/// <summary>  name = read_only, type = Boolean</summary>
		public bool F_read_only;  // [form, read_write]
		/// <summary>  name = no_horizontal_scroll, type = Boolean</summary>
		public bool F_no_horizontal_scroll;  // [form, read_write]
		/// <summary>  name = no_vertical_scroll, type = Boolean</summary>
		public bool F_no_vertical_scroll;  // [form, read_write]
		/// <summary>  name = options, type = Integer</summary>
		public int F_options;  // [form, read_write]
		/// <summary>  name = Max_len, type = Integer</summary>
		public int F_Max_len;  // [form, read_write]
		/// <summary>  name = DATA TEXT</summary>
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});
		new public static  int First_localize_item = 0;
		new public static C_Memo NoneObj_C_Memo;
		new public static C_Memo DummyObj_C_Memo;
	}
	/// <summary>
	/// Method class for the NONE and dummy memos. Every call is a no-op, and every query returns an
	/// empty value, 0, or the NONE range.
	/// </summary>
	public class Noneclass_C_Memo : Methods_C_Memo {
		public Noneclass_C_Memo(C_Memo obj_this) : base(obj_this) {}
		public override void Erase() {}
		public override void M_create_control() {}
		public override int M_Count() {
			return 0;
		}
		public override string M_Get_item(int X_R, int X_C) {
			return "";
		}
		public override void M_Set_item(int X_R, int X_C, string X_V) {}
		public override void M_Clear() {}
		public override void M_Add_line(string X_V) {}
		public override void M_Insert_line(int X_Index, string X_V) {}
		public override string M_Get_selection() {
			return "";
		}
		public override void M_Set_selection(string X_T) {}
		public override AL4.Ref_obj M_Get_range_sel() { return C_Control.St_from_to.NoneObj_St_from_to.hard_link; }
		public override void M_Set_range_sel(AL4.Ref_obj X_R) {}
		public override void M_Set_max_len(int X_Value) {}
	}
}
