namespace AL4_project {
	using System.Windows.Forms;
	using AL4;
	/// <summary>
	/// Timer element data with indexed field access. Indexes 0 to 21 are the inherited fields, 22
	/// to 25 are the timer fields, and 26 is DATA.
	/// </summary>
	public class C_Timer: C_Control {
		public static int First_localize_item = 0;
		public static C_Timer NoneObj_C_Timer = null;
		public static C_Timer DummyObj_C_Timer = null;
		public int F_Interval;
		public bool F_active;
		public bool F_Set_false;
		public int F_Precision;

		//-------- static fields -------------
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});

		/// <summary>
		/// This is the type code of the class. It happens to equal the field count.
		/// </summary>
		public override int RTTI_object_type() {
			return 27;
		}

		/// <summary>
		/// This must equal the number of cases handled below, 0 through 26. Any field that is added
		/// needs a new index in every RTTI method.
		/// </summary>
		public override int RTTI_object_field_count(){
			return 27;
		}

		/// <summary>
		/// Field names by index. An unknown index gives an empty string.
		/// </summary>
		public override string RTTI_object_field_name(int index) { 
			switch (index) {
				case 0:
					//F_Form_
					return "Form_";
				case 1:
					//F_Alias
					return "Alias";
				case 2:
					//F_Handle
					return "Handle";
				case 3:
					//F_Parent_column
					return "Parent_column";
				case 4:
					//F_local_caption
					return "local_caption";
				case 5:
					//F_local_hidden
					return "local_hidden";
				case 6:
					//F_local_disabled
					return "local_disabled";
				case 7:
					//F_local_bounds
					return "local_bounds";
				case 8:
					//F_local_foreground
					return "local_foreground";
				case 9:
					//F_local_background
					return "local_background";
				case 10:
					//F_local_font_face
					return "local_font_face";
				case 11:
					//F_local_font_size
					return "local_font_size";
				case 12:
					//F_local_font_styles
					return "local_font_styles";
				case 13:
					//F_last_set_w
					return "last_set_w";
				case 14:
					//F_last_set_h
					return "last_set_h";
				case 15:
					//F_Can_anchor_bottom
					return "Can_anchor_bottom";
				case 16:
					//F_Anchor_bottom
					return "Anchor_bottom";
				case 17:
					//F_Wrap
					return "Wrap";
				case 18:
					//F_Foreground
					return "Foreground";
				case 19:
					//F_Background
					return "Background";
				case 20:
					//F_stop_handling
					return "stop_handling";
				// Both 21 and 26 are named DATA. Lookups by name therefore see two entries with
				// the same name.
				case 21:
					//DATA
					return "DATA";
				case 22:
					//F_Interval
					return "Interval";
				case 23:
					//F_active
					return "active";
				case 24:
					//F_Set_false
					return "Set_false";
				case 25:
					//F_Precision
					return "Precision";
				case 26:
					//DATA
					return "DATA";
			}
			return "";
		}

		/// <summary>
		/// This describes field index for query What. What 0 is the address code, 1 is read only, 2
		/// is write only, 3 is object link, and 4 is array count. Any unknown index or query gives
		/// 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			switch (index) {
				case 0:
					switch (What) {
						case 0:
							//address
							return 11;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 1:
					switch (What) {
						case 0:
							//address
							return 5;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 2:
					switch (What) {
						case 0:
							//address
							return 3;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 3:
					switch (What) {
						case 0:
							//address
							return 5;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 4:
					switch (What) {
						case 0:
							//address
							return 5;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 5:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 6:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 7:
					switch (What) {
						case 0:
							//address
							return 134;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 8:
					switch (What) {
						case 0:
							//address
							return 3;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 9:
					switch (What) {
						case 0:
							//address
							return 3;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 10:
					switch (What) {
						case 0:
							//address
							return 5;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 11:
					switch (What) {
						case 0:
							//address
							return 4;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 12:
					switch (What) {
						case 0:
							//address
							return 5;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 13:
					switch (What) {
						case 0:
							//address
							return 4;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 14:
					switch (What) {
						case 0:
							//address
							return 4;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 15:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 16:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 17:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 18:
					switch (What) {
						case 0:
							//address
							return 3;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 19:
					switch (What) {
						case 0:
							//address
							return 3;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 20:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 21:
					switch (What) {
						case 0:
							//address
							return 5;
						case 1:
							//read only
							return 1;
						case 2:
							//write only
							return 1;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return DATA.Count;
					}
					break;
				case 22:
					switch (What) {
						case 0:
							//address
							return 3;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 23:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 0;
						case 4:
							//array count
							return 0;
					}
					break;
				case 24:
					switch (What) {
						case 0:
							//address
							return 1;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 25:
					switch (What) {
						case 0:
							//address
							return 3;
						case 1:
							//read only
							return 0;
						case 2:
							//write only
							return 0;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return 0;
					}
					break;
				case 26:
					switch (What) {
						case 0:
							//address
							return 5;
						case 1:
							//read only
							return 1;
						case 2:
							//write only
							return 1;
						case 3:
							//object link
							return 1;
						case 4:
							//array count
							return DATA.Count;
					}
					break;
			}
			return 0;
		}

		/// <summary>
		/// Only string fields return their value. Every other index falls through to an empty
		/// string, so an empty result can also mean that the field was not a string.
		/// </summary>
		public override string RTTI_object_get_string( int index, int Index_in_array) {
			switch (index) {
				case 0:
					//F_Form_
					break;
				case 1:
					//F_Alias
					return F_Alias;
				case 2:
					//F_Handle
					break;
				case 3:
					//F_Parent_column
					return F_Parent_column;
				case 4:
					//F_local_caption
					return F_local_caption;
				case 5:
					//F_local_hidden
					break;
				case 6:
					//F_local_disabled
					break;
				case 7:
					//F_local_bounds
					break;
				case 8:
					//F_local_foreground
					break;
				case 9:
					//F_local_background
					break;
				case 10:
					//F_local_font_face
					return F_local_font_face;
				case 11:
					//F_local_font_size
					break;
				case 12:
					//F_local_font_styles
					return F_local_font_styles;
				case 13:
					//F_last_set_w
					break;
				case 14:
					//F_last_set_h
					break;
				case 15:
					//F_Can_anchor_bottom
					break;
				case 16:
					//F_Anchor_bottom
					break;
				case 17:
					//F_Wrap
					break;
				case 18:
					//F_Foreground
					break;
				case 19:
					//F_Background
					break;
				case 20:
					//F_stop_handling
					break;
				case 21:
					//DATA
					break;
				case 22:
					//F_Interval
					break;
				case 23:
					//F_active
					break;
				case 24:
					//F_Set_false
					break;
				case 25:
					//F_Precision
					break;
				case 26:
					//DATA
					break;
			}
			return "";
		}

		/// <summary>
		/// Returns true only when the index names a bool field that was stored. Every other index
		/// is refused with false and nothing is changed.
		/// </summary>
		public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array){
			switch (index) {
				case 0:
					//F_Form_
					return false;
				case 1:
					//F_Alias
					return false;
				case 2:
					//F_Handle
					return false;
				case 3:
					//F_Parent_column
					return false;
				case 4:
					//F_local_caption
					return false;
				case 5:
					//F_local_hidden
					F_local_hidden = Value;
					return true;
				case 6:
					//F_local_disabled
					F_local_disabled = Value;
					return true;
				case 7:
					//F_local_bounds
					return false;
				case 8:
					//F_local_foreground
					return false;
				case 9:
					//F_local_background
					return false;
				case 10:
					//F_local_font_face
					return false;
				case 11:
					//F_local_font_size
					return false;
				case 12:
					//F_local_font_styles
					return false;
				case 13:
					//F_last_set_w
					return false;
				case 14:
					//F_last_set_h
					return false;
				case 15:
					//F_Can_anchor_bottom
					F_Can_anchor_bottom = Value;
					return true;
				case 16:
					//F_Anchor_bottom
					F_Anchor_bottom = Value;
					return true;
				case 17:
					//F_Wrap
					F_Wrap = Value;
					return true;
				case 18:
					//F_Foreground
					return false;
				case 19:
					//F_Background
					return false;
				case 20:
					//F_stop_handling
					F_stop_handling = Value;
					return true;
				case 21:
					//DATA
					return false;
				case 22:
					//F_Interval
					return false;
				case 23:
					//F_active
					F_active = Value;
					return true;
				case 24:
					//F_Set_false
					F_Set_false = Value;
					return true;
				case 25:
					//F_Precision
					return false;
				case 26:
					//DATA
					return false;
			}
			return false;
		}
		public override bool RTTI_object_set_int( int index, int Value, int Index_in_array){
			switch (index) {
				case 0:
					//F_Form_
					return false;
				case 1:
					//F_Alias
					return false;
				case 2:
					//F_Handle
					F_Handle = Value;
					return true;
				case 3:
					//F_Parent_column
					return false;
				case 4:
					//F_local_caption
					return false;
				case 5:
					//F_local_hidden
					return false;
				case 6:
					//F_local_disabled
					return false;
				case 7:
					//F_local_bounds
					return false;
				case 8:
					//F_local_foreground
					F_local_foreground = Value;
					return true;
				case 9:
					//F_local_background
					F_local_background = Value;
					return true;
				case 10:
					//F_local_font_face
					return false;
				case 11:
					//F_local_font_size
					return false;
				case 12:
					//F_local_font_styles
					return false;
				case 13:
					//F_last_set_w
					return false;
				case 14:
					//F_last_set_h
					return false;
				case 15:
					//F_Can_anchor_bottom
					return false;
				case 16:
					//F_Anchor_bottom
					return false;
				case 17:
					//F_Wrap
					return false;
				case 18:
					//F_Foreground
					F_Foreground = Value;
					return true;
				case 19:
					//F_Background
					F_Background = Value;
					return true;
				case 20:
					//F_stop_handling
					return false;
				case 21:
					//DATA
					return false;
				case 22:
					//F_Interval
					F_Interval = Value;
					return true;
				case 23:
					//F_active
					return false;
				case 24:
					//F_Set_false
					return false;
				case 25:
					//F_Precision
					F_Precision = Value;
					return true;
				case 26:
					//DATA
					return false;
			}
			return false;
		}
		public override bool RTTI_object_set_real( int index, double Value, int Index_in_array){
			switch (index) {
				case 0:
					//F_Form_
					return false;
				case 1:
					//F_Alias
					return false;
				case 2:
					//F_Handle
					return false;
				case 3:
					//F_Parent_column
					return false;
				case 4:
					//F_local_caption
					return false;
				case 5:
					//F_local_hidden
					return false;
				case 6:
					//F_local_disabled
					return false;
				case 7:
					//F_local_bounds
					return false;
				case 8:
					//F_local_foreground
					return false;
				case 9:
					//F_local_background
					return false;
				case 10:
					//F_local_font_face
					return false;
				case 11:
					//F_local_font_size
					F_local_font_size = Value;
					return true;
				case 12:
					//F_local_font_styles
					return false;
				case 13:
					//F_last_set_w
					F_last_set_w = Value;
					return true;
				case 14:
					//F_last_set_h
					F_last_set_h = Value;
					return true;
				case 15:
					//F_Can_anchor_bottom
					return false;
				case 16:
					//F_Anchor_bottom
					return false;
				case 17:
					//F_Wrap
					return false;
				case 18:
					//F_Foreground
					return false;
				case 19:
					//F_Background
					return false;
				case 20:
					//F_stop_handling
					return false;
				case 21:
					//DATA
					return false;
				case 22:
					//F_Interval
					return false;
				case 23:
					//F_active
					return false;
				case 24:
					//F_Set_false
					return false;
				case 25:
					//F_Precision
					return false;
				case 26:
					//DATA
					return false;
			}
			return false;
		}
		/// <summary>
		/// Accepted writes leave the switch with break and end with true; every other index
		/// returns false.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array){
			switch (index) {
				case 0:
					//F_Form_
					return false;
				case 1:
					//F_Alias
					F_Alias = Value;
					break;
				case 2:
					//F_Handle
					return false;
				case 3:
					//F_Parent_column
					F_Parent_column = Value;
					break;
				case 4:
					//F_local_caption
					F_local_caption = Value;
					break;
				case 5:
					//F_local_hidden
					return false;
				case 6:
					//F_local_disabled
					return false;
				case 7:
					//F_local_bounds
					return false;
				case 8:
					//F_local_foreground
					return false;
				case 9:
					//F_local_background
					return false;
				case 10:
					//F_local_font_face
					F_local_font_face = Value;
					break;
				case 11:
					//F_local_font_size
					return false;
				case 12:
					//F_local_font_styles
					F_local_font_styles = Value;
					break;
				case 13:
					//F_last_set_w
					return false;
				case 14:
					//F_last_set_h
					return false;
				case 15:
					//F_Can_anchor_bottom
					return false;
				case 16:
					//F_Anchor_bottom
					return false;
				case 17:
					//F_Wrap
					return false;
				case 18:
					//F_Foreground
					return false;
				case 19:
					//F_Background
					return false;
				case 20:
					//F_stop_handling
					return false;
				case 21:
					//DATA
					return false;
				case 22:
					//F_Interval
					return false;
				case 23:
					//F_active
					return false;
				case 24:
					//F_Set_false
					return false;
				case 25:
					//F_Precision
					return false;
				case 26:
					//DATA
					return false;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// This is a typed view of write. For a normal timer, write is the object itself.
		/// </summary>
		public new C_Timer Write {
			get { return (C_Timer) write; }
			set {write = value;}
		}
		
		//-----------------------------------------
		// C_Timer constructor
		public static Ref_obj New() {
			C_Timer Result = new C_Timer();
			// A plain New uses link kind 0. New_nofields uses 2 for its hard link. The weak link
			// is 1 in both.
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			// Fields are set only after the links and write exist, because the initial values
			// include objects of their own, such as the rect.
			Do_init_fields(Result);
			return Result.hard_link;
		}
		
		public static void Do_init_fields( C_Timer Result) {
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
			// The foreground and background start at -1 and -2, which differ from 0. The local
			// colours start at 0.
			Result.F_Foreground = -1;
			Result.F_Background = -2;
			Result.F_stop_handling = false;
			Result.F_Interval = 0;
			Result.F_active = false;
			Result.F_Set_false = false;
			Result.F_Precision = 0;
		}
		
		// Alloc without call constructor 
		public static Ref_obj New_nofields() { 
			// No fields are set here. This is used for the NONE and dummy objects, which never
			// hold real timer state.
			C_Timer result = new C_Timer();
			result.hard_link = new Ref_obj(result, 2);
			result.weak_link = new Ref_obj(result, 1);
			result.Write = result;
			return result.hard_link;
		}
		
		// New object with constructor and refs as owned
		public static Ref_obj New_owned(Ref_obj owner) { 
			Ref_obj result = New();
			// The object is fully initialised before ownership is given to the owner.
			result.Obj.Owned_by(owner);
			return result;
		}
		
		/// <summary>
		/// This must run before any M_New_* call, because those start from
		/// NoneObj_C_Timer.hard_link.
		/// </summary>
		public static void init_class_C_Timer() { 
			NoneObj_C_Timer = (C_Timer) New_nofields().Obj;
			// A count of -1 marks the NONE link, so it is not treated as counted.
			NoneObj_C_Timer.hard_link.Count = -1;
			NoneObj_C_Timer.Is_NONE_object = true;
			DummyObj_C_Timer = (C_Timer) New_nofields().Obj;
			// Writes made through NONE land in the dummy, so the shared NONE object itself stays
			// unchanged.
			NoneObj_C_Timer.write = DummyObj_C_Timer;
			// Both objects get the no-op method set, so calls made on them do nothing.
			NoneObj_C_Timer.DO = new Noneclass_C_Timer(NoneObj_C_Timer);
			DummyObj_C_Timer.DO = new Noneclass_C_Timer(DummyObj_C_Timer);
		}
		
		public override AL4_object NONE_base_obj() {
			return C_Control.NoneObj_C_Control;
		}

		public override Ref_obj NONE_obj_instance() {
			return NoneObj_C_Timer.hard_link;
		}
		
		public new Methods_C_Timer Do {
			get { return (Methods_C_Timer) DO; }
		}

		// C_Timer instance constructor
		public C_Timer() : base(){
			// Every instance gets its own method object. The NONE instances replace theirs in
			// init_class_C_Timer.
			DO = new Methods_C_Timer( this );
		}

		public static Ref_obj M_New_timer( Ref_obj X_Form, string X_Alias, int X_Interval) {
			Ref_obj result = NoneObj_C_Timer.hard_link;
			// result starts as the NONE link. The hard assignment then replaces it with the new
			// timer.
			AL4_object.Object_assign_hard(ref result, New().Obj);
			// The form is held through a weak link, so the timer does not keep its form alive.
			AL4_object.Object_assign_weak(ref ((C_Timer) result.Obj.write).F_Form_, X_Form.Obj);
			((C_Timer) result.Obj.write).F_Alias = X_Alias ;
			((C_Timer) result.Obj.write).F_Interval = X_Interval ;
			((C_Timer) result.Obj.write).F_active = true;
			((C_Control) (result.Obj)).Do.CONSTRUCT();
			// CONSTRUCT runs only after the alias, interval and active flag are set.
			// M_create_control reads the interval and active flag from here.
			return result;
		}

		public static Ref_obj M_New_inactive_timer( Ref_obj X_Form, string X_Alias, int X_Interval) {
			Ref_obj result = NoneObj_C_Timer.hard_link;
			AL4_object.Object_assign_hard(ref result, New().Obj);
			AL4_object.Object_assign_weak(ref ((C_Timer) result.Obj.write).F_Form_, X_Form.Obj);
			((C_Timer) result.Obj.write).F_Alias = X_Alias ;
			((C_Timer) result.Obj.write).F_Interval = X_Interval ;
			((C_Timer) result.Obj.write).F_active = false ;
			((C_Control) (result.Obj)).Do.CONSTRUCT();
			// This is the same as M_New_timer except that the timer starts inactive.
			return result;
		}

	}
}
