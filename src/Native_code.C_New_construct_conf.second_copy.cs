// Second copy of class C_New_construct_conf, moved here unchanged from Native_code.cs.
// It stays out of the build: C_New_construct_conf.cs holds the class that is built (base C_Dialog,
// matching Methods_C_New_construct_conf : Methods_C_Dialog; this copy has base C_Form and no constructor).
namespace AL4_project
	{
	using AL4;

	/// <summary>
	/// Runtime object for a form with one label, two buttons and one edit field. Each is held as a
	/// hard Ref_obj link that starts as the NONE link of its control class. The runtime type
	/// methods below report these four fields under indices 3 to 6.
	/// </summary>
	public class C_New_construct_conf : C_Form
		{
		/// <summary>
		/// The new modifier hides the inherited static of the same name, so reads through this
		/// class see this 0 whatever the base holds.
		/// </summary>
		public static new int  First_localize_item = 0;
		/// <summary>
		/// Set by init_class_C_New_construct_conf, which has to run before NONE_obj_instance is
		/// called, since that method dereferences NoneObj.
		/// </summary>
		public static C_New_construct_conf NoneObj_C_New_construct_conf;
		public static C_New_construct_conf DummyObj_C_New_construct_conf;
		/// <summary>
		/// These initializers read the NONE objects of C_Label, C_Button and C_Edit. Those objects
		/// must therefore be set up before any instance of this class is constructed, including
		/// this class's own NONE object.
		/// </summary>
		public AL4.Ref_obj  F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
		public AL4.Ref_obj  F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
		public AL4.Ref_obj  F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
		public AL4.Ref_obj  F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;

		/// <summary>
		/// The cast throws if DO holds a method table that does not derive from
		/// Methods_C_New_construct_conf.
		/// </summary>
		public new Methods_C_New_construct_conf  Do { get {return (Methods_C_New_construct_conf) DO; }}
		public override int RTTI_object_type ()
			{
			return 5;
			}
		public override int RTTI_object_field_count ()
			{
			return 19;
			}
		/// <summary>
		/// Indices 3 to 6 name this class's own fields; every other index is answered by the
		/// AL4_object NONE instance.
		/// </summary>
		public override string RTTI_object_field_name ( int index )
			{
			switch ( index ) {
			case 3:
				return "F_Label_1";
			case 4:
				return "F_Button_ok";
			case 5:
				return "F_Button_cancel";
			case 6:
				return "F_Edit_name";
				}
			return AL4.AL4_object.NoneObj_AL4_object.RTTI_object_field_name( index );
			}
		/// <summary>
		/// What selects the property. Values 0 to 3 are constant for these four fields, and 4
		/// returns the Count of the Ref_obj now held, so it follows reassignment. An unknown What
		/// breaks out of the inner switch and falls to the base lookup at the end.
		/// </summary>
		public override int RTTI_object_info_field ( int index, int What )
			{
			switch ( index ) {
			case 3:
				switch ( What ) {
				case 0:
					return 0x81;						// T_class
				case 1:
					return 0;							// Array flag
				case 2:
					return 0;							// BitField size
				case 3:
					return 0;							// Dimension of Array
				case 4:
					return F_Label_1.Count;
				}
				break;
			case 4:
				switch ( What ) {
				case 0:
					return 0x81;						// T_class
				case 1:
					return 0;							// Array flag
				case 2:
					return 0;							// BitField size
				case 3:
					return 0;							// Dimension of Array
				case 4:
					return F_Button_ok.Count;
				}
				break;
			case 5:
				switch ( What ) {
				case 0:
					return 0x81;						// T_class
				case 1:
					return 0;							// Array flag
				case 2:
					return 0;							// BitField size
				case 3:
					return 0;							// Dimension of Array
				case 4:
					return F_Button_cancel.Count;
				}
				break;
			case 6:
				switch ( What ) {
				case 0:
					return 0x81;						// T_class
				case 1:
					return 0;							// Array flag
				case 2:
					return 0;							// BitField size
				case 3:
					return 0;							// Dimension of Array
				case 4:
					return F_Edit_name.Count;
				}
				break;
				}
			return AL4.AL4_object.NoneObj_AL4_object.RTTI_object_info_field( index, What );
			}
		/// <summary>
		/// This class adds no handling of its own for reading strings or setting values: every
		/// index, 3 to 6 included, goes to the AL4_object NONE instance.
		/// </summary>
		public override string RTTI_object_get_string ( int index, int Index_in_array )
			{
			return AL4.AL4_object.NoneObj_AL4_object.RTTI_object_get_string( index, Index_in_array );
			}
		public override bool RTTI_object_set_bool ( int index, bool Value, int Index_in_array )
			{
			return AL4.AL4_object.NoneObj_AL4_object.RTTI_object_set_bool( index, Value, Index_in_array );
			}
		public override bool RTTI_object_set_int ( int index, int Value, int Index_in_array )
			{
			return AL4.AL4_object.NoneObj_AL4_object.RTTI_object_set_int( index, Value, Index_in_array );
			}
		public override bool RTTI_object_set_real ( int index, double Value, int Index_in_array )
			{
			return AL4.AL4_object.NoneObj_AL4_object.RTTI_object_set_real( index, Value, Index_in_array );
			}
		public override bool RTTI_object_set_string ( int index, string Value, int Index_in_array )
			{
			return AL4.AL4_object.NoneObj_AL4_object.RTTI_object_set_string( index, Value, Index_in_array );
			}
		/// <summary>
		/// Writes go through the object stored in write. New points it back at the instance itself,
		/// while the NONE object points it at the dummy.
		/// </summary>
		public C_New_construct_conf  Write { get {return (C_New_construct_conf) write; } set {write=value; }}
		/// <summary>
		/// Builds a normal hard link and a weak link that both refer to the new object, makes write
		/// point back at it, then resets the four control fields to NONE links; the caller receives
		/// the hard link.
		/// </summary>
		public static AL4.Ref_obj  New ()
			{
			C_New_construct_conf Result = new C_New_construct_conf();
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_normal );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			Do_init_fields( Result );
			return Result.hard_link;
			}
		/// <summary>
		/// Assigns the same NONE links the field initializers already gave, so it can also reset an
		/// existing instance.
		/// </summary>
		public static void  Do_init_fields ( C_New_construct_conf  Result )
			{
			Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Button_ok = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Button_cancel = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
			}
		// Instance with one reference count and no child objects
		public static AL4.Ref_obj  New_nofields ()
			{
			C_New_construct_conf Result = new C_New_construct_conf();
			// Unlike New, the hard link here has kind Hl_write and Do_init_fields is skipped;
			// init_class uses this path for the NONE and dummy objects.
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_write );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			return Result.hard_link;
			}
		public static AL4.Ref_obj  New_owned ( AL4.Ref_obj  owner )
			{
			// Owned_by runs on the object behind the new hard link, after its fields are
			// initialized.
			AL4.Ref_obj  Result = New();
			Result.Obj.Owned_by( owner );
			return Result;
			}
		public static void  init_class_C_New_construct_conf ()
			{
			// Order matters: the dummy must exist before the NONE object's write is redirected to
			// it, and both need their links from New_nofields before the count is pinned and DO is
			// assigned.
			NoneObj_C_New_construct_conf = (C_New_construct_conf) New_nofields().Obj;
			NoneObj_C_New_construct_conf.hard_link.Count = -1;						// never deallocable
			NoneObj_C_New_construct_conf.Is_NONE_object = true;
			DummyObj_C_New_construct_conf = (C_New_construct_conf) New_nofields().Obj;    // reference for redirecting _write_ access
			NoneObj_C_New_construct_conf.write = DummyObj_C_New_construct_conf;		// using DoneObj.write[targets]=something will make no changes
			// Each of the two objects gets a Noneclass_C_New_construct_conf method table built
			// around itself.
			NoneObj_C_New_construct_conf.DO = new Noneclass_C_New_construct_conf( NoneObj_C_New_construct_conf );
			DummyObj_C_New_construct_conf.DO = new Noneclass_C_New_construct_conf( DummyObj_C_New_construct_conf );
			}
		/// <summary>
		/// NONE_base_obj gives the NONE object of the base class C_Form, while NONE_obj_instance
		/// gives this class's own NONE link.
		/// </summary>
		public override AL4.AL4_object  NONE_base_obj ()
			{
			return C_Form.NoneObj_C_Form;
			}
		public override AL4.Ref_obj  NONE_obj_instance ()
			{
			return NoneObj_C_New_construct_conf.hard_link;
			}
		/// <summary>
		/// Returns true when every character is an ASCII letter, digit or underscore and the first
		/// is not a digit. An empty string returns true, and a null one throws on Length. For
		/// example "a1_B" is true, "1a" fails at i = 0 and "a-b" fails at the hyphen; letters
		/// outside ASCII also return false.
		/// </summary>
		public static bool  M_is_ident_name ( string  X_Name )
			{
			for (int i = 0; i < X_Name.Length; i++) {
				char  Ch = X_Name[i];
				switch ( Ch ) {
				case (char) 0x30:
				case (char) 0x31:
				case (char) 0x32:
				case (char) 0x33:
				case (char) 0x34:
				case (char) 0x35:
				case (char) 0x36:
				case (char) 0x37:
				case (char) 0x38:
				case (char) 0x39:
					// This break leaves only the switch, so a digit after the first position lets
					// the loop go on to the next character.
					if ( i > 0 ) {
						break;
					}
					return false;
				case (char) 0x41:
				case (char) 0x42:
				case (char) 0x43:
				case (char) 0x44:
				case (char) 0x45:
				case (char) 0x46:
				case (char) 0x47:
				case (char) 0x48:
				case (char) 0x49:
				case (char) 0x4a:
				case (char) 0x4b:
				case (char) 0x4c:
				case (char) 0x4d:
				case (char) 0x4e:
				case (char) 0x4f:
				case (char) 0x50:
				case (char) 0x51:
				case (char) 0x52:
				case (char) 0x53:
				case (char) 0x54:
				case (char) 0x55:
				case (char) 0x56:
				case (char) 0x57:
				case (char) 0x58:
				case (char) 0x59:
				case (char) 0x5a:
				// 0x5f is the underscore, the only accepted character that is neither a letter nor
				// a digit.
				case (char) 0x5f:
				case (char) 0x61:
				case (char) 0x62:
				case (char) 0x63:
				case (char) 0x64:
				case (char) 0x65:
				case (char) 0x66:
				case (char) 0x67:
				case (char) 0x68:
				case (char) 0x69:
				case (char) 0x6a:
				case (char) 0x6b:
				case (char) 0x6c:
				case (char) 0x6d:
				case (char) 0x6e:
				case (char) 0x6f:
				case (char) 0x70:
				case (char) 0x71:
				case (char) 0x72:
				case (char) 0x73:
				case (char) 0x74:
				case (char) 0x75:
				case (char) 0x76:
				case (char) 0x77:
				case (char) 0x78:
				case (char) 0x79:
				case (char) 0x7a:
					break;
				// Any other character ends the check at once.
				default:
					return false;
				}
				/* switch */
			}
			/* for */
			return true;
			}
		}
	}
