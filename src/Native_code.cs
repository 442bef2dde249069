/*
 * Fits three classes, C_NATIVE_RTTI, C_NATIVE_Stream_on_C_Stream and C_NATIVE_String_functions,
 * into the AL4 object model, and builds a small name-entry dialog in Methods_C_New_construct_conf.
 * The three classes share one scaffold: static factories that wrap a new instance in a hard and a
 * weak Ref_obj, a per-class NONE object and dummy object created by init_class_*, and a Methods_*
 * companion reached through DO/Do. C_NATIVE_RTTI's static M_RTTI_* functions pass reflection
 * queries either to the target object's virtual RTTI_* overrides or to AL4_object statics.
 * C_NATIVE_String_functions adds ASCII byte conversion, whitespace trimming and splitting. Each
 * dialog method raises AL4_system.Recursion_counter on entry and lowers it in a finally block, so
 * the counter stays balanced when an exception passes through.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace AL4_project
	{
	/// <summary>
	/// Runtime-type-information wrapper: its instance overrides describe a single static
	/// string-array field, and its static M_RTTI_* methods let callers query any AL4 object through
	/// a Ref_obj.
	/// </summary>
	public class C_NATIVE_RTTI : AL4.AL4_object
		{
		/// <summary>
		/// Hides the base class field of the same name with this class's own offset into
		/// AL4_system.Localize_str; it stays 0.
		/// </summary>
		public static new int  First_localize_item = 0;
		/// <summary>
		/// Set only by init_class_C_NATIVE_RTTI and null until then, so NONE_obj_instance throws
		/// NullReferenceException if it is called before that initializer.
		/// </summary>
		public static C_NATIVE_RTTI NoneObj_C_NATIVE_RTTI;
		/// <summary>
		/// The object that receives writes aimed at the NONE object, so those writes never reach
		/// the NONE object itself.
		/// </summary>
		public static C_NATIVE_RTTI DummyObj_C_NATIVE_RTTI;

		/// <summary>
		/// Casts the untyped DO companion to this class's methods type; Noneclass_C_NATIVE_RTTI
		/// passes the cast because it derives from Methods_C_NATIVE_RTTI.
		/// </summary>
		public new Methods_C_NATIVE_RTTI  Do { get {return (Methods_C_NATIVE_RTTI) DO; }}
		public C_NATIVE_RTTI ()
			{
			// Every instance starts with an ordinary methods companion; init_class_C_NATIVE_RTTI
			// later swaps it on the NONE and dummy objects.
			DO = new Methods_C_NATIVE_RTTI( this );
			}
		/// <summary>
		/// Type id reported through M_RTTI_object_type for any instance of this class.
		/// </summary>
		public override int RTTI_object_type ()
			{
			return 107;
			}
		public override int RTTI_object_field_count ()
			{
			// Field index 0 (DATA) is the only one; the name and info methods give "" or 0 for
			// every other index.
			return 1;
			}
		public override string RTTI_object_field_name ( int index )
			{
			switch ( index ) {
			case 0:
				return "DATA";
				}
			return "";
			}
		/// <summary>
		/// Index 0 answers What 0 to 4 (kind, array flag, bit-field size, dimension, element
		/// count); any other What, or any other index, returns 0. For example, (0, 4) gives
		/// DATA.Count and (1, 0) gives 0.
		/// </summary>
		public override int RTTI_object_info_field ( int index, int What )
			{
			switch ( index ) {
			case 0:
				switch ( What ) {
				case 0:
					return 5;					// Kind: str
				case 1:
					return 1;					// Array flag
				case 2:
					return 1;					// BitField size
				case 3:
					return 1;					// Dimension of Array
				case 4:
					// Reads the static DATA, so every instance reports the same count.
					return DATA.Count;
				}
				break;
				}
			return 0;
			}
		/// <summary>
		/// Gives "" for every index, including DATA's, so RTTI readers never see the stored
		/// strings.
		/// </summary>
		public override string RTTI_object_get_string ( int index, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return "";
				}
			return "";
			}
		/// <summary>
		/// This and the three setters below return false for every index, so no field of this class
		/// can be changed through RTTI.
		/// </summary>
		public override bool RTTI_object_set_bool ( int index, bool Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_int ( int index, int Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_real ( int index, double Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_string ( int index, string Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		/// <summary>
		/// The typed view of the base write target; the factories point it at the instance itself,
		/// and the NONE object points it at the dummy.
		/// </summary>
		public C_NATIVE_RTTI  Write { get {return (C_NATIVE_RTTI) write; } set {write=value; }}
		/// <summary>
		/// Creates an instance with a normal hard link and a weak link, points Write at itself so
		/// field writes land on the instance, runs the empty field initializer, and returns the
		/// hard link for the caller to hold.
		/// </summary>
		public static AL4.Ref_obj  New ()
			{
			C_NATIVE_RTTI Result = new C_NATIVE_RTTI();
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_normal );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			Do_init_fields( Result );
			return Result.hard_link;
			}
		public static void  Do_init_fields ( C_NATIVE_RTTI  Result )
			{
			}
		// Instance with one reference count and no child objects
		public static AL4.Ref_obj  New_nofields ()
			{
			C_NATIVE_RTTI Result = new C_NATIVE_RTTI();
			// Uses the Hl_write link kind and skips Do_init_fields, unlike New;
			// init_class_C_NATIVE_RTTI builds the NONE and dummy objects with this.
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_write );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			return Result.hard_link;
			}
		/// <summary>
		/// Same as New, then records owner on the new object through Owned_by before handing back
		/// the hard link.
		/// </summary>
		public static AL4.Ref_obj  New_owned ( AL4.Ref_obj  owner )
			{
			AL4.Ref_obj  Result = New();
			Result.Obj.Owned_by( owner );
			return Result;
			}
		/// <summary>
		/// Must run before any code asks for the NONE instance. The dummy is created after the NONE
		/// object so that it can be stored as the NONE object's write target.
		/// </summary>
		public static void  init_class_C_NATIVE_RTTI ()
			{
			NoneObj_C_NATIVE_RTTI = (C_NATIVE_RTTI) New_nofields().Obj;
			NoneObj_C_NATIVE_RTTI.hard_link.Count = -1;						// never deallocable
			// Marks this instance as the class's NONE value so that code inspecting Is_NONE_object
			// can tell it apart from real instances.
			NoneObj_C_NATIVE_RTTI.Is_NONE_object = true;
			DummyObj_C_NATIVE_RTTI = (C_NATIVE_RTTI) New_nofields().Obj;    // reference for redirecting _write_ access
			NoneObj_C_NATIVE_RTTI.write = DummyObj_C_NATIVE_RTTI;		// using DoneObj.write[targets]=something will make no changes
			// Both special objects get the Noneclass companion, whose Erase does nothing, so
			// erasing either of them leaves it in place.
			NoneObj_C_NATIVE_RTTI.DO = new Noneclass_C_NATIVE_RTTI( NoneObj_C_NATIVE_RTTI );
			DummyObj_C_NATIVE_RTTI.DO = new Noneclass_C_NATIVE_RTTI( DummyObj_C_NATIVE_RTTI );
			}
		public override AL4.AL4_object  NONE_base_obj ()
			{
			// This class reports no base-class NONE object.
			return null;
			}
		public override AL4.Ref_obj  NONE_obj_instance ()
			{
			// Gives the shared NONE hard link. Its count was set to -1, which marks it as never
			// deallocable.
			return NoneObj_C_NATIVE_RTTI.hard_link;
			}
		/// <summary>
		/// Static storage shared by all instances, holding one empty string; RTTI_object_info_field
		/// reports its Count.
		/// </summary>
		public static AL4.FixAStr  DATA = new AL4.FixAStr(
		new string[] { "" }
		);

		/// <summary>
		/// Virtual dispatch on X_Obj.Obj, so the answer depends on the referenced object's class: a
		/// C_NATIVE_RTTI instance gives 107. A null X_Obj throws NullReferenceException.
		/// </summary>
		public static int  M_RTTI_object_type ( AL4.Ref_obj  X_Obj )
			{
			// Integer* M_RTTI_object_type ( RTTI  X_Obj )
			int  n = 0;
			n = X_Obj.Obj.RTTI_object_type();
			return n;
			}
		public static string  M_RTTI_type_name ( int  X_Type, 
		                                         byte  X_Flags )
			{
			// String* M_RTTI_type_name ( Integer X_Type, Byte X_Flags )
			string  s = "";
			// Passes both arguments unchanged to the AL4_object static lookup and returns its
			// string.
			s = AL4.AL4_object.RTTI_type_name( X_Type, X_Flags );
			return s;
			}
		public static byte  M_RTTI_type_kind ( int  X_Type )
			{
			// Byte* M_RTTI_type_kind ( Integer X_Type )
			byte  b = 0;
			// The explicit cast keeps only the low eight bits in the default unchecked context;
			// for example, 260 would become 4.
			b = (byte) AL4.AL4_object.RTTI_type_kind( X_Type );
			return b;
			}
		public static int  M_RTTI_count_classes ()
			{
			// Integer* M_RTTI_count_classes ()
			int  n = 0;
			// Forwards to the AL4_object class registry with no arguments.
			n = AL4.AL4_object.RTTI_count_classes();
			return n;
			}
		public static int  M_RTTI_base_class ( int  X_Type )
			{
			// Integer* M_RTTI_base_class ( Integer X_Type )
			int  n = 0;
			n = AL4.AL4_object.RTTI_base_class( X_Type );
			return n;
			}
		/// <summary>
		/// Fills the caller's X_Record array in place and returns nothing; X_Enums below follows
		/// the same pattern.
		/// </summary>
		public static void  M_RTTI_class_records ( int  X_Class, 
		                                           AL4.ArrayInt  X_Record )
			{
			// void M_RTTI_class_records ( Integer X_Class, ArrayInteger X_Record )
			AL4.AL4_object.RTTI_class_records( X_Class, X_Record );
			}
		public static void  M_RTTI_class_enums ( int  X_Class, 
		                                         AL4.ArrayInt  X_Enums )
			{
			// void M_RTTI_class_enums ( Integer X_Class, ArrayInteger X_Enums )
			AL4.AL4_object.RTTI_class_enums( X_Class, X_Enums );
			}
		/// <summary>
		/// Forwards to AL4_object; range checks on X_Enum and X_Index are left to that method.
		/// </summary>
		public static string  M_RTTI_enum_item ( int  X_Enum, 
		                                         int  X_Index )
			{
			// static_lsfunc sLSTYPE M_RTTI_enum_item ( const LSTYPE X_Enum, int X_Index )
			string  s = "";
			s = AL4.AL4_object.RTTI_enum_item( X_Enum, X_Index );
			return s;
			}
		public static int  M_RTTI_enum_count ( int  X_Enum )
			{
			// static_lsfunc int    M_RTTI_enum_count ( const LSTYPE X_Enum )
			int  n = 0;
			n = AL4.AL4_object.RTTI_enum_count( X_Enum );
			return n;
			}
		/// <summary>
		/// This and the next few helpers call the object's own override. For any of the three
		/// classes in this file, the field count is 1 and the name at index 0 is "DATA".
		/// </summary>
		public static int  M_RTTI_object_field_count ( AL4.Ref_obj  X_Obj )
			{
			// static_lsfunc int M_RTTI_object_field_count ( const AL4_object X_Obj )
			int  n = 0;
			n = X_Obj.Obj.RTTI_object_field_count();
			return n;
			}
		public static string  M_RTTI_object_field_name ( AL4.Ref_obj  X_Obj, 
		                                                  int  X_Index )
			{
			// static_lsfunc String* M_RTTI_object_field_name ( const AL4_object X_Obj, Integer X_Index )
			string  S = "";
			S = X_Obj.Obj.RTTI_object_field_name( X_Index );
			return S;
			}
		public static void  M_RTTI_object_field_info ( AL4.Ref_obj  X_Obj, 
		                                               int  X_Index, 
		                                               int  X_Index_in_array )
			{
			// static_lsfunc void M_RTTI_object_field_info ( const AL4_object X_Obj, int X_Index, int X_Index_in_array )
			}
		/// <summary>
		/// X_What is widened from byte to int. For a C_NATIVE_RTTI target, (0, 0) yields 5 and (0,
		/// 3) yields 1.
		/// </summary>
		public static int  M_RTTI_info_field ( AL4.Ref_obj  X_Obj, 
		                                       int  X_Index, 
		                                       byte  X_What )
			{
			// static_lsfunc int    M_RTTI_info_field ( const AL4_object X_Obj, int X_Index, byte X_What )
			int  n = 0;
			n = X_Obj.Obj.RTTI_object_info_field( X_Index, X_What );
			return n;
			}
		/// <summary>
		/// The getters here forward to the object's RTTI_object_get_* override with the same index
		/// pair; get_str on any class in this file yields "".
		/// </summary>
		public static bool  M_RTTI_get_bool ( AL4.Ref_obj  X_Obj, 
		                                      int  X_Index, 
		                                      int  X_Index_in_array )
			{
			// static_lsfunc bool   M_RTTI_get_bool ( const LSTYPE X_Obj, const int X_Index, int X_Index_in_array )
			bool  B = false;
			B = X_Obj.Obj.RTTI_object_get_bool( X_Index, X_Index_in_array );
			return B;
			}
		public static byte  M_RTTI_get_byte ( AL4.Ref_obj  X_Obj, 
		                                      int  X_Index, 
		                                      int  X_Index_in_array )
			{
			// static_lsfunc byte   M_RTTI_get_byte ( const LSTYPE X_Obj, const int X_Index, int X_Index_in_array )
			byte  bb = 0;
			bb = X_Obj.Obj.RTTI_object_get_byte( X_Index, X_Index_in_array );
			return bb;
			}
		public static int  M_RTTI_get_int ( AL4.Ref_obj  X_Obj, 
		                                    int  X_Index, 
		                                    int  X_Index_in_array )
			{
			// static_lsfunc int    M_RTTI_get_int ( const LSTYPE X_Obj, const int X_Index, int X_Index_in_array )
			int  n = 0;
			n = X_Obj.Obj.RTTI_object_get_int( X_Index, X_Index_in_array );
			return n;
			}
		public static double  M_RTTI_get_real ( AL4.Ref_obj  X_Obj, 
		                                        int  X_Index, 
		                                        int  X_Index_in_array )
			{
			// static_lsfunc real   M_RTTI_get_real ( const LSTYPE X_Obj, const int X_Index, int X_Index_in_array )
			double  d = 0.0;
			d = X_Obj.Obj.RTTI_object_get_real( X_Index, X_Index_in_array );
			return d;
			}
		public static string  M_RTTI_get_str ( AL4.Ref_obj  X_Obj, 
		                                       int  X_Index, 
		                                       int  X_Index_in_array )
			{
			// static_lsfunc str    M_RTTI_get_str ( const LSTYPE X_Obj, const int X_Index, int X_Index_in_array )
			string  s = "";
			s = X_Obj.Obj.RTTI_object_get_string( X_Index, X_Index_in_array );
			return s;
			}
		public static void  M_RTTI_set_simple ()
			{
			// static_lsfunc void M_RTTI_set_simple ( ALLOC bool X_OP )
			}
		/// <summary>
		/// Each setter returns the override's success flag; the bool, int, real and string
		/// overrides in this file always return false.
		/// </summary>
		public static bool  M_RTTI_set_bool ( AL4.Ref_obj  X_Obj, 
		                                      int  X_Index, 
		                                      bool  X_Value, 
		                                      int  X_Index_in_array )
			{
			// static_lsfunc bool   M_RTTI_set_bool ( const LSTYPE X_Obj, int X_Index, bool X_Value, int X_Index_in_array )
			bool  B = false;
			B = X_Obj.Obj.RTTI_object_set_bool( X_Index, X_Value, X_Index_in_array );
			return B;
			}
		public static bool  M_RTTI_set_byte ( AL4.Ref_obj  X_Obj, 
		                                      int  X_Index, 
		                                      byte  X_Value, 
		                                      int  X_Index_in_array )
			{
			// static_lsfunc bool   M_RTTI_set_byte ( const LSTYPE X_Obj, int X_Index, byte X_Value, int X_Index_in_array )
			bool  B = false;
			B = X_Obj.Obj.RTTI_object_set_byte( X_Index, X_Value, X_Index_in_array );
			return B;
			}
		public static bool  M_RTTI_set_int ( AL4.Ref_obj  X_Obj, 
		                                     int  X_Index, 
		                                     int  X_Value, 
		                                     int  X_Index_in_array )
			{
			// static_lsfunc bool   M_RTTI_set_int ( const LSTYPE X_Obj, int X_Index, int X_Value, int X_Index_in_array )
			bool  B = false;
			B = X_Obj.Obj.RTTI_object_set_int( X_Index, X_Value, X_Index_in_array );
			return B;
			}
		public static bool  M_RTTI_set_real ( AL4.Ref_obj  X_Obj, 
		                                      int  X_Index, 
		                                      double  X_Value, 
		                                      int  X_Index_in_array )
			{
			// static_lsfunc bool   M_RTTI_set_real ( const LSTYPE X_Obj, int X_Index, real X_Value, int X_Index_in_array )
			bool  B = false;
			B = X_Obj.Obj.RTTI_object_set_real( X_Index, X_Value, X_Index_in_array );
			return B;
			}
		public static bool  M_RTTI_set_str ( AL4.Ref_obj  X_Obj, 
		                                     int  X_Index, 
		                                     string  X_Value, 
		                                     int  X_Index_in_array )
			{
			// static_lsfunc bool   M_RTTI_set_str ( const LSTYPE X_Obj, int X_Index, str X_Value, int X_Index_in_array )
			bool  B = false;
			B = X_Obj.Obj.RTTI_object_set_string( X_Index, X_Value, X_Index_in_array );
			return B;
			}
		/// <summary>
		/// Starts from the base NONE object's hard link and replaces it only when the override
		/// returns a non-null link, so callers get the NONE reference instead of null.
		/// </summary>
		public static AL4.Ref_obj  M_RTTI_get_object ( AL4.Ref_obj  X_Obj, 
		                                               int  X_Index, 
		                                               int  X_Index_in_array )
			{
			// static_lsfunc AL4_object M_RTTI_get_object ( const LSTYPE X_Obj, const int X_Index, int X_Index_in_array )
			AL4.Ref_obj  R;
			R = AL4.AL4_object.NoneObj_AL4_object.hard_link;
			AL4.Ref_obj  _Temp1;
			_Temp1 = X_Obj.Obj.RTTI_object_get_object( X_Index, X_Index_in_array );
			if (_Temp1 != null) {
				R = _Temp1;
			}
			return R;
			}
		/// <summary>
		/// The override decides whether X_Value is stored and reports the result.
		/// </summary>
		public static bool  M_RTTI_set_object ( AL4.Ref_obj  X_Obj, 
		                                       int  X_Index, 
		                                       AL4.Ref_obj  X_Value, 
		                                       int  X_Index_in_array )
			{
			// static_lsfunc bool   M_RTTI_set_object ( const LSTYPE X_Obj, int X_Index, AL4_object X_Value, int X_Index_in_array )
			bool  B = false;
			B = X_Obj.Obj.RTTI_object_set_object( X_Index, X_Value, X_Index_in_array );
			return B;
			}
		/// <summary>
		/// The insert, delete and allocate helpers pass their positions and counts straight to the
		/// object's array overrides, which do any bounds checking.
		/// </summary>
		public static void  M_RTTI_object_field_array_insert ( AL4.Ref_obj  X_Obj, 
		                                                       int  X_Index, 
		                                                       int  X_Insert_pos )
			{
			// static_lsfunc void M_RTTI_object_field_array_insert ( INOUTP AL4_object X_Obj, int X_Index, int X_Insert_pos )
			X_Obj.Obj.RTTI_object_field_array_insert( X_Index, X_Insert_pos );
			}
		public static void  M_RTTI_object_field_array_delete ( AL4.Ref_obj  X_Obj, 
		                                                       int  X_Index, 
		                                                       int  X_Delete_pos, 
		                                                       int  X_Count )
			{
			// static_lsfunc void M_RTTI_object_field_array_delete ( INOUTP AL4_object X_Obj, int X_Index, int X_Delete_pos, int X_Count )
			X_Obj.Obj.RTTI_object_field_array_delete( X_Index, X_Delete_pos, X_Count );
			}
		public static void  M_RTTI_object_field_array_allocate ( AL4.Ref_obj  X_Obj, 
		                                                         int  X_Index, 
		                                                         int  X_Count )
			{
			// static_lsfunc void M_RTTI_object_field_array_allocate ( INOUTP AL4_object X_Obj, int X_Index, int X_Count )
			X_Obj.Obj.RTTI_object_field_array_allocate( X_Index, X_Count );
			}
		public static void  M_RTTI_object_field_bool_array_remove ( AL4.Ref_obj  X_Obj, 
		                                                            int  X_Index, 
		                                                            bool  X_Value )
			{
			// static_lsfunc void M_RTTI_object_field_bool_array_remove ( INOUTP AL4_object X_Obj, int X_Index, bool X_Value )
			}
		public static void  M_RTTI_object_field_byte_array_remove ( AL4.Ref_obj  X_Obj, 
		                                                            int  X_Index, 
		                                                            byte  X_Value )
			{
			// static_lsfunc void M_RTTI_object_field_byte_array_remove ( INOUTP AL4_object X_Obj, int X_Index, byte X_Value )
			}
		public static void  M_RTTI_object_field_int_array_remove ( AL4.Ref_obj  X_Obj, 
		                                                           int  X_Index, 
		                                                           int  X_Value )
			{
			// static_lsfunc void M_RTTI_object_field_int_array_remove ( INOUTP AL4_object X_Obj, int X_Index, int X_Value )
			}
		public static void  M_RTTI_object_field_str_array_remove ( AL4.Ref_obj  X_Obj, 
		                                                           int  X_Index, 
		                                                           string  X_Value )
			{
			// static_lsfunc void M_RTTI_object_field_str_array_remove ( INOUTP AL4_object X_Obj, int X_Index, str X_Value )
			}
		public static void  M_RTTI_object_field_obj_array_remove ( AL4.Ref_obj  X_Obj, 
		                                                           int  X_Index, 
		                                                           AL4.Ref_obj  X_Value )
			{
			// static_lsfunc void M_RTTI_object_field_obj_array_remove ( INOUTP AL4_object X_Obj, int X_Index, AL4_object X_Value )
			}
		public static int  M_RTTI_object_field_bool_array_find ( AL4.Ref_obj  X_Obj, 
		                                                         int  X_Index, 
		                                                         bool  X_Value )
			{
			// static_lsfunc int M_RTTI_object_field_bool_array_find ( const AL4_object X_Obj, int X_Index, bool X_Value )
			int  R = 0;
			return R;
			}
		public static int  M_RTTI_object_field_byte_array_find ( AL4.Ref_obj  X_Obj, 
		                                                         int  X_Index, 
		                                                         byte  X_Value )
			{
			// static_lsfunc int M_RTTI_object_field_byte_array_find ( const AL4_object X_Obj, int X_Index, byte X_Value )
			int  R = 0;
			return R;
			}
		public static int  M_RTTI_object_field_int_array_find ( AL4.Ref_obj  X_Obj, 
		                                                        int  X_Index, 
		                                                        int  X_Value )
			{
			// static_lsfunc int M_RTTI_object_field_int_array_find ( const AL4_object X_Obj, int X_Index, int X_Value )
			int  R = 0;
			return R;
			}
		public static int  M_RTTI_object_field_str_array_find ( AL4.Ref_obj  X_Obj, 
		                                                        int  X_Index, 
		                                                        string  X_Value )
			{
			// static_lsfunc int M_RTTI_object_field_str_array_find ( const AL4_object X_Obj, int X_Index, str X_Value )
			int  R = 0;
			return R;
			}
		public static int  M_RTTI_object_field_obj_array_find ( AL4.Ref_obj  X_Obj, 
		                                                       int  X_Index, 
		                                                       AL4.Ref_obj  X_Value )
			{
			// static_lsfunc int M_RTTI_object_field_obj_array_find ( const AL4_object X_Obj, int X_Index, AL4_object X_Value )
			int  R = 0;
			return R;
			}
		}

	/// <summary>
	/// Methods companion installed only on the NONE and dummy objects; it inherits everything
	/// except Erase.
	/// </summary>
	public class Noneclass_C_NATIVE_RTTI  : Methods_C_NATIVE_RTTI
		{
		public Noneclass_C_NATIVE_RTTI ( C_NATIVE_RTTI  obj_this ) : base( obj_this ) 
			{ }
		/// <summary>
		/// A no-op, so erase requests sent to a NONE or dummy object cannot destroy that shared
		/// instance.
		/// </summary>
		public override void  Erase ()
			{
			return;
			}
		}

	public class Methods_C_NATIVE_RTTI : AL4.Methods_AL4_object
		{
		/// <summary>
		/// Typed access to the owning object; This_obj is null when the parameterless constructor
		/// was used.
		/// </summary>
		public C_NATIVE_RTTI THIS { get {return (C_NATIVE_RTTI) This_obj; }}
		public Methods_C_NATIVE_RTTI ( C_NATIVE_RTTI  obj_this ) 
			{
			This_obj = obj_this;
			}
		public Methods_C_NATIVE_RTTI ()
			{
			}
		}

	/// <summary>
	/// Repeats the C_NATIVE_RTTI scaffold under its own type id and NONE and dummy objects, with a
	/// single static DATA field and no M_ helper methods.
	/// </summary>
	public class C_NATIVE_Stream_on_C_Stream : AL4.AL4_object
		{
		public static new int  First_localize_item = 0;
		public static C_NATIVE_Stream_on_C_Stream NoneObj_C_NATIVE_Stream_on_C_Stream;
		public static C_NATIVE_Stream_on_C_Stream DummyObj_C_NATIVE_Stream_on_C_Stream;

		public new Methods_C_NATIVE_Stream_on_C_Stream  Do { get {return (Methods_C_NATIVE_Stream_on_C_Stream) DO; }}
		public C_NATIVE_Stream_on_C_Stream ()
			{
			DO = new Methods_C_NATIVE_Stream_on_C_Stream( this );
			}
		public override int RTTI_object_type ()
			{
			// Type id returned through RTTI for every instance of this class.
			return 100;
			}
		public override int RTTI_object_field_count ()
			{
			return 1;
			}
		public override string RTTI_object_field_name ( int index )
			{
			switch ( index ) {
			case 0:
				return "DATA";
				}
			return "";
			}
		/// <summary>
		/// Same answer table as the RTTI class: index 0 describes a one-dimensional string array
		/// whose length is DATA.Count, and everything else returns 0.
		/// </summary>
		public override int RTTI_object_info_field ( int index, int What )
			{
			switch ( index ) {
			case 0:
				switch ( What ) {
				case 0:
					return 5;					// Kind: str
				case 1:
					return 1;					// Array flag
				case 2:
					return 1;					// BitField size
				case 3:
					return 1;					// Dimension of Array
				case 4:
					return DATA.Count;
				}
				break;
				}
			return 0;
			}
		public override string RTTI_object_get_string ( int index, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return "";
				}
			return "";
			}
		/// <summary>
		/// Like its siblings below, rejects every RTTI write by returning false.
		/// </summary>
		public override bool RTTI_object_set_bool ( int index, bool Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_int ( int index, int Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_real ( int index, double Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_string ( int index, string Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public C_NATIVE_Stream_on_C_Stream  Write { get {return (C_NATIVE_Stream_on_C_Stream) write; } set {write=value; }}
		/// <summary>
		/// Hard link with normal counting, a weak link, and Write pointing at the instance; the
		/// caller receives the hard link.
		/// </summary>
		public static AL4.Ref_obj  New ()
			{
			C_NATIVE_Stream_on_C_Stream Result = new C_NATIVE_Stream_on_C_Stream();
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_normal );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			Do_init_fields( Result );
			return Result.hard_link;
			}
		public static void  Do_init_fields ( C_NATIVE_Stream_on_C_Stream  Result )
			{
			}
		// Instance with one reference count and no child objects
		public static AL4.Ref_obj  New_nofields ()
			{
			C_NATIVE_Stream_on_C_Stream Result = new C_NATIVE_Stream_on_C_Stream();
			// The Hl_write kind is used only for these field-less instances.
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_write );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			return Result.hard_link;
			}
		public static AL4.Ref_obj  New_owned ( AL4.Ref_obj  owner )
			{
			AL4.Ref_obj  Result = New();
			Result.Obj.Owned_by( owner );
			return Result;
			}
		/// <summary>
		/// Must run before NONE_obj_instance is called; the NONE object's writes are redirected to
		/// the dummy created next.
		/// </summary>
		public static void  init_class_C_NATIVE_Stream_on_C_Stream ()
			{
			NoneObj_C_NATIVE_Stream_on_C_Stream = (C_NATIVE_Stream_on_C_Stream) New_nofields().Obj;
			NoneObj_C_NATIVE_Stream_on_C_Stream.hard_link.Count = -1;						// never deallocable
			NoneObj_C_NATIVE_Stream_on_C_Stream.Is_NONE_object = true;
			DummyObj_C_NATIVE_Stream_on_C_Stream = (C_NATIVE_Stream_on_C_Stream) New_nofields().Obj;    // reference for redirecting _write_ access
			NoneObj_C_NATIVE_Stream_on_C_Stream.write = DummyObj_C_NATIVE_Stream_on_C_Stream;		// using DoneObj.write[targets]=something will make no changes
			NoneObj_C_NATIVE_Stream_on_C_Stream.DO = new Noneclass_C_NATIVE_Stream_on_C_Stream( NoneObj_C_NATIVE_Stream_on_C_Stream );
			DummyObj_C_NATIVE_Stream_on_C_Stream.DO = new Noneclass_C_NATIVE_Stream_on_C_Stream( DummyObj_C_NATIVE_Stream_on_C_Stream );
			}
		public override AL4.AL4_object  NONE_base_obj ()
			{
			return null;
			}
		public override AL4.Ref_obj  NONE_obj_instance ()
			{
			return NoneObj_C_NATIVE_Stream_on_C_Stream.hard_link;
			}
		public static AL4.FixAStr  DATA = new AL4.FixAStr(
		new string[] { "" }
		);
		}

	public class Noneclass_C_NATIVE_Stream_on_C_Stream  : Methods_C_NATIVE_Stream_on_C_Stream
		{
		public Noneclass_C_NATIVE_Stream_on_C_Stream ( C_NATIVE_Stream_on_C_Stream  obj_this ) : base( obj_this ) 
			{ }
		public override void  Erase ()
			{
			return;
			}
		}

	public class Methods_C_NATIVE_Stream_on_C_Stream : AL4.Methods_AL4_object
		{
		public C_NATIVE_Stream_on_C_Stream THIS { get {return (C_NATIVE_Stream_on_C_Stream) This_obj; }}
		public Methods_C_NATIVE_Stream_on_C_Stream ( C_NATIVE_Stream_on_C_Stream  obj_this ) 
			{
			This_obj = obj_this;
			}
		public Methods_C_NATIVE_Stream_on_C_Stream ()
			{
			}
		}

	/// <summary>
	/// Same scaffold under type id 68, plus static string helpers built on System.String and
	/// System.Text.Encoding.
	/// </summary>
	public class C_NATIVE_String_functions : AL4.AL4_object
		{
		public static new int  First_localize_item = 0;
		public static C_NATIVE_String_functions NoneObj_C_NATIVE_String_functions;
		public static C_NATIVE_String_functions DummyObj_C_NATIVE_String_functions;

		public new Methods_C_NATIVE_String_functions  Do { get {return (Methods_C_NATIVE_String_functions) DO; }}
		public C_NATIVE_String_functions ()
			{
			DO = new Methods_C_NATIVE_String_functions( this );
			}
		public override int RTTI_object_type ()
			{
			return 68;
			}
		public override int RTTI_object_field_count ()
			{
			return 1;
			}
		public override string RTTI_object_field_name ( int index )
			{
			switch ( index ) {
			case 0:
				return "DATA";
				}
			return "";
			}
		public override int RTTI_object_info_field ( int index, int What )
			{
			switch ( index ) {
			case 0:
				switch ( What ) {
				case 0:
					return 5;					// Kind: str
				case 1:
					return 1;					// Array flag
				case 2:
					return 1;					// BitField size
				case 3:
					return 1;					// Dimension of Array
				case 4:
					return DATA.Count;
				}
				break;
				}
			return 0;
			}
		/// <summary>
		/// Gives "" for every index.
		/// </summary>
		public override string RTTI_object_get_string ( int index, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return "";
				}
			return "";
			}
		public override bool RTTI_object_set_bool ( int index, bool Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_int ( int index, int Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_real ( int index, double Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public override bool RTTI_object_set_string ( int index, string Value, int Index_in_array )
			{
			switch ( index ) {
			case 0:
				return false;
				}
			return false;
			}
		public C_NATIVE_String_functions  Write { get {return (C_NATIVE_String_functions) write; } set {write=value; }}
		public static AL4.Ref_obj  New ()
			{
			C_NATIVE_String_functions Result = new C_NATIVE_String_functions();
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_normal );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			Do_init_fields( Result );
			return Result.hard_link;
			}
		public static void  Do_init_fields ( C_NATIVE_String_functions  Result )
			{
			}
		// Instance with one reference count and no child objects
		public static AL4.Ref_obj  New_nofields ()
			{
			C_NATIVE_String_functions Result = new C_NATIVE_String_functions();
			Result.hard_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_write );
			Result.weak_link = new AL4.Ref_obj( Result, AL4.Ref_kind.Hl_weak );
			Result.Write = Result;
			return Result.hard_link;
			}
		public static AL4.Ref_obj  New_owned ( AL4.Ref_obj  owner )
			{
			AL4.Ref_obj  Result = New();
			Result.Obj.Owned_by( owner );
			return Result;
			}
		/// <summary>
		/// Creates the NONE object and the dummy, then gives both the Noneclass companion so their
		/// Erase does nothing.
		/// </summary>
		public static void  init_class_C_NATIVE_String_functions ()
			{
			NoneObj_C_NATIVE_String_functions = (C_NATIVE_String_functions) New_nofields().Obj;
			NoneObj_C_NATIVE_String_functions.hard_link.Count = -1;						// never deallocable
			NoneObj_C_NATIVE_String_functions.Is_NONE_object = true;
			DummyObj_C_NATIVE_String_functions = (C_NATIVE_String_functions) New_nofields().Obj;    // reference for redirecting _write_ access
			NoneObj_C_NATIVE_String_functions.write = DummyObj_C_NATIVE_String_functions;		// using DoneObj.write[targets]=something will make no changes
			NoneObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions( NoneObj_C_NATIVE_String_functions );
			DummyObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions( DummyObj_C_NATIVE_String_functions );
			}
		public override AL4.AL4_object  NONE_base_obj ()
			{
			return null;
			}
		public override AL4.Ref_obj  NONE_obj_instance ()
			{
			return NoneObj_C_NATIVE_String_functions.hard_link;
			}
		public static AL4.FixAStr  DATA = new AL4.FixAStr(
		new string[] { "" }
		);

		public static byte  M_Get_inner_encoding ()
			{
			// Byte* M_Get_inner_encoding ()
			byte  bb = 0;
			// The fixed code for the inner encoding; no input affects it.
			bb = 3;
			return bb;
			}
		public static bool  M_Is_encoding_supported ( byte  X_E )
			{
			// Bool* M_Is_encoding_supported ( Byte X_E )
			bool  B = false;
			// Returns true for every byte value.
			B = true;
			return B;
			}
		public static void  M_Get_bytes_from_default ( AL4.ArrayByte  X_D, 
		                                               string  X_S )
			{
			// void M_Get_bytes_from_default ( INOUTP ArrayByte X_D, str X_S )
			X_D.Clear();
			byte[] Code;
			// Encoding.ASCII replaces each character above 127 with '?', so "Aé" gives the bytes
			// 65 and 63. The next line then casts X_D to AL4.DynAByte to reserve Code.Length
			// slots, so any other ArrayByte implementation throws InvalidCastException.
			Code = Encoding.ASCII.GetBytes( X_S );
			((AL4.DynAByte) X_D).Capacity = Code.Length;
			// X_D was cleared above, so it ends up holding only the bytes of X_S, in order; an
			// empty X_S leaves it empty.
			for (int i = 0; i < Code.Length; i++) {
				X_D.Add( Code[i] );
			}
			/* for */
			}
		public static string  M_Trim_string ( string  X_S )
			{
			// String* M_Trim_string ( str X_S )
			string  S = "";
			// Trims the right end first, then the left end, through C_String_functions.
			S = C_String_functions.M_TrimL( C_String_functions.M_TrimR( X_S ) );
			return S;
			}
		public static string  M_Trim_left_string ( string  X_S )
			{
			// String* M_Trim_left_string ( str X_S )
			string  S = "";
			// Scans forward for the first character with a code above 32 and keeps the rest of the
			// string; for example, "\t  ab " becomes "ab ".
			for (int i = 0; i < X_S.Length; i++) {
				// Code 32 and below covers space, tab, CR, LF and the other control characters; a
				// non-breaking space (160) is kept.
				if ( ((uint) X_S[i]) > 32 ) {
					return X_S.Substring( i );
				}
			}
			/* for */
			return S;
			}
		public static string  M_Trim_right_string ( string  X_S )
			{
			// String* M_Trim_right_string ( str X_S )
			string  S = "";
			// Scans backward and cuts after the last character above 32; for example, " ab \r\n"
			// becomes " ab".
			for (int i = X_S.Length - 1; i >= 0; i--) {
				if ( ((uint) X_S[i]) > 32 ) {
					// i + 1 is the length of the kept prefix.
					return X_S.Substring( 0, i + 1 );
				}
			}
			/* for */
			return S;
			}
		/// <summary>
		/// Appends to X_Dest without clearing it first, so earlier contents stay ahead of the new
		/// pieces.
		/// </summary>
		public static void  M_Split_string_native ( AL4.ArrayStr  X_Dest, 
		                                            string  X_S, 
		                                            string  X_By )
			{
			// void M_Split_string_native ( INOUTP ArrayString X_Dest, str X_S, str X_By )
				string [] Split_results = X_S.Split(new string[] {X_By}, System.StringSplitOptions.None);
			
				for (int i = 0; i < Split_results.Length; i++) {
					X_Dest.Add(Split_results[i]);
				}
			}
		}

	public class Noneclass_C_NATIVE_String_functions  : Methods_C_NATIVE_String_functions
		{
		public Noneclass_C_NATIVE_String_functions ( C_NATIVE_String_functions  obj_this ) : base( obj_this ) 
			{ }
		public override void  Erase ()
			{
			return;
			}
		}

	public class Methods_C_NATIVE_String_functions : AL4.Methods_AL4_object
		{
		public C_NATIVE_String_functions THIS { get {return (C_NATIVE_String_functions) This_obj; }}
		public Methods_C_NATIVE_String_functions ( C_NATIVE_String_functions  obj_this ) 
			{
			This_obj = obj_this;
			}
		public Methods_C_NATIVE_String_functions ()
			{
			}
		/// <summary>
		/// Adds nothing beyond the base construction.
		/// </summary>
		public override void  CONSTRUCT ()
			{
			// Construct own data and collections
			base.CONSTRUCT();
			}
		}

	/// <summary>
	/// Methods of a dialog that asks for a name, with an OK button and a Cancel button; M_disabled
	/// and M_click dispatch on the sender's alias.
	/// </summary>
	public class Methods_C_New_construct_conf : Methods_C_Dialog
		{
		public C_New_construct_conf THIS { get {return (C_New_construct_conf) This_obj; }}
		// <BEG> User=GENERAL
			public virtual void M_before_CONSTRUCT ()
				{
				}
		// <END> User=GENERAL
		public Methods_C_New_construct_conf ( C_New_construct_conf  obj_this ) 
			{
			This_obj = obj_this;
			}
		public Methods_C_New_construct_conf ()
			{
			}
		/// <summary>
		/// Builds the dialog's controls in order (hook, label column, name edit, button column,
		/// hook) while the recursion counter is raised, and releases the two temporary size
		/// collections in finally.
		/// </summary>
		public override void  CONSTRUCT ()
			{
			// Construct own data and collections
			base.CONSTRUCT();
			// Checked before the increment and outside the try block, so this exception reaches
			// the caller without changing the counter.
			if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			// Both collections exist before the try block so that the finally block can always
			// release both of them.
			AL4.Ref_obj  Lvmp_usual_sizes = C_Form.St_sizes_col.New();
			AL4.Ref_obj  Lvmp_button_sizes = C_Form.St_sizes_col.New();
			try {
				// Runs before any control exists, so an override here cannot reach the controls.
				THIS.Do.M_before_CONSTRUCT();
				// Replaces the fresh collection with the default sizes before the first column
				// uses it.
				AL4.AL4_object.Object_assign_hard( ref Lvmp_usual_sizes, C_Form.M_DEFAULT_SIZES().Obj );
				// = = =   C o l u m n   " "   = = =
				THIS.Do.M_new_column( "", 0, Lvmp_usual_sizes );
				
				// = = =   A d d i n g   L a b e l   " L a b e l _1 "   = = =
				AL4.AL4_object.Object_assign_hard( ref ((C_New_construct_conf) THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj );
				// Fields are written through .write and read through .Obj. The label gets only a
				// weak link back to the dialog, while the dialog holds a hard link to the label.
				AL4.AL4_object.Object_assign_weak( ref ((C_Label) ((C_New_construct_conf) THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj );
				((C_Label) ((C_New_construct_conf) THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias = "LABEL_1";
				((C_Control) ((C_New_construct_conf) THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
				((C_Label) ((C_New_construct_conf) THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text( AL4.AL4_system.Localize_str[C_New_construct_conf.First_localize_item + 0] );

				// = = =   A d d i n g   E d i t   " E d i t _ n a m e "   = = =
				AL4.AL4_object.Object_assign_hard_noincref( ref ((C_New_construct_conf) THIS.hard_link.Obj.write).F_Edit_name, C_Edit.M_New_edit( THIS.hard_link, "NAME" ).Obj );
				// = = =   C o l u m n   " C O L _ O K "   = = =
				AL4.AL4_object.Object_assign_hard( ref Lvmp_button_sizes, C_Form.M_DEFAULT_SIZES().Obj );
				// The button column gets its own default-sized collection instead of sharing
				// Lvmp_usual_sizes.
				THIS.Do.M_new_column( "COL_OK", 4, Lvmp_button_sizes );
				THIS.Do.M_Set_column_height( 24 );
				THIS.Do.M_Set_column_controls_layout( 2 );
				
				// = = =   A d d i n g   B u t t o n   " B u t t o n _ o k "   = = =
				AL4.AL4_object.Object_assign_hard_noincref( ref ((C_New_construct_conf) THIS.hard_link.Obj.write).F_Button_ok, C_Button.M_New_button( THIS.hard_link, "OK", AL4.AL4_system.Localize_str[C_New_construct_conf.First_localize_item + 1] ).Obj );
				((C_New_construct_conf) THIS.hard_link.Obj).F_grayable.Add( ((C_New_construct_conf) THIS.hard_link.Obj).F_Button_ok );
				((C_Button) ((C_New_construct_conf) THIS.hard_link.Obj).F_Button_ok.Obj).Do.M_Make_default();
				// = = =   A d d i n g   B u t t o n   " B u t t o n _ c a n c e l "   = = =
				AL4.AL4_object.Object_assign_hard_noincref( ref ((C_New_construct_conf) THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button( THIS.hard_link, "CANCEL", AL4.AL4_system.Localize_str[C_New_construct_conf.First_localize_item + 2] ).Obj );
				((C_Button) ((C_New_construct_conf) THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel();
				// Runs last, after every control exists; the default version sets the caption.
				THIS.Do.M_after_CONSTRUCT();
			}
			catch (System.OutOfMemoryException e)
				{
				// The exception is always reported. It is rethrown only when the counter, which
				// already includes this call, shows an outer guarded call (above 1). A top-level
				// call (counter 1) swallows it, and the dialog may be left partly built.
				AL4.AL4_system.Any_exception( e );
				if ( AL4.AL4_system.Recursion_counter > 1 ) {
					throw;
				} else {
					return;
				}
				}
			catch (AL4.TooDeepRecursionException e)
				{
				AL4.AL4_system.Any_exception( e );
				if ( AL4.AL4_system.Recursion_counter > 1 ) {
					throw;
				} else {
					return;
				}
				}
			finally
				{
				// Runs on normal exit and on rethrow alike, keeping the counter balanced and
				// dropping the two size references.
				AL4.AL4_system.Recursion_counter--;
				Lvmp_usual_sizes.Ref_dec_hard();
				Lvmp_button_sizes.Ref_dec_hard();
				}
			}
		// <BEG> User=GENERAL
			public virtual void M_after_CONSTRUCT ()
				{
				// Localize_str slot 3 of this class's block; slots 0 to 2 hold the label, OK and
				// Cancel texts set in CONSTRUCT.
				THIS.Do.M_Set_caption( AL4.AL4_system.Localize_str[C_New_construct_conf.First_localize_item + 3] );
				}
		// <END> User=GENERAL
		public override bool  M_disabled ()
			{
			// Same guard pattern as CONSTRUCT: the check comes before the increment and the
			// decrement is in finally.
			if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			bool Result = false;
			try {
				// -1 means no recognised sender; only the alias "OK" changes it.
				int Local_A_1_o_XCIY_149 = -1;
				string Local_A_1_o_XCIY_146 = THIS.Do.M_sender_alias();
				// Appending '\0' makes index 0 valid even for an empty or null alias; such an
				// alias yields '\0', matches no case, and leaves the result false.
				switch (string.Concat( Local_A_1_o_XCIY_146, '\x0' )[0]) {
				case 'O':
					if ("OK" == Local_A_1_o_XCIY_146) {
						Local_A_1_o_XCIY_149 = 0;
					}
					break;
				}
				switch ( Local_A_1_o_XCIY_149 )
					{
					case 0:
						// OK is disabled only when the name is empty after trimming, so "   "
						// disables it and " a" does not.
						Result = "".Equals( C_String_functions.M_Trim( ((C_Edit) ((C_New_construct_conf) THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Text() ) );
						break;
					}
				/* switch */
				return Result;
				}
			catch (AL4.TooDeepRecursionException e)
				{
				AL4.AL4_system.Any_exception( e );
				if ( AL4.AL4_system.Recursion_counter > 1 ) {
					throw;
				} else {
					// A top-level recursion failure reports the button as enabled.
					return false;
				}
				}
			finally
				{
				AL4.AL4_system.Recursion_counter--;
				}
			}
		public override void  M_click ()
			{
			if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			try {
				// Maps "OK" to 0 and "CANCEL" to 1; any other alias stays at -1 and the click is
				// ignored.
				int Local_A_1_o_XCIY_322 = -1;
				string Local_A_1_o_XCIY_319 = THIS.Do.M_sender_alias();
				switch (string.Concat( Local_A_1_o_XCIY_319, '\x0' )[0]) {
				case 'C':
					if ("CANCEL" == Local_A_1_o_XCIY_319) {
						Local_A_1_o_XCIY_322 = 1;
					}
					break;
				case 'O':
					if ("OK" == Local_A_1_o_XCIY_319) {
						Local_A_1_o_XCIY_322 = 0;
					}
					break;
				}
				switch ( Local_A_1_o_XCIY_322 )
					{
					case 0:
						// An empty string fails M_is_ident_name, because its first symbol is no letter.
						// The M_disabled check on the OK button already keeps a blank name from getting here.
						if ( ! C_New_construct_conf.M_is_ident_name( ((C_Edit) ((C_New_construct_conf) THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Text() ) ) {
							// Leaves the dialog open. The raw text is checked here, while
							// M_disabled trims before testing, so leading or trailing blanks reach
							// M_is_ident_name.
							THIS.Do.M_message( "An identifier only is allowed as an ID (not ending with '_')." );
						}
						else {
							// Closes the dialog with the "OK" result only after the name passes
							// the identifier check.
							THIS.Do.M_ready( "OK" );
						}
						break;
					case 1:
						// In this branch the sender alias is "CANCEL", so that becomes the result.
						THIS.Do.M_ready( THIS.Do.M_sender_alias() );
						break;
					}
				/* switch */
			}
			catch (AL4.TooDeepRecursionException e)
				{
				AL4.AL4_system.Any_exception( e );
				// Same reporting rule as in CONSTRUCT: rethrow when nested, swallow at the top
				// level.
				if ( AL4.AL4_system.Recursion_counter > 1 ) {
					throw;
				} else {
					return;
				}
				}
			finally
				{
				AL4.AL4_system.Recursion_counter--;
				}
			}
		/// <summary>
		/// Releases the four child controls by pointing their fields at each class's NONE object,
		/// then lets the base class tear down the rest.
		/// </summary>
		public override void  DESTRUCT ()
			{
			try {
			}
			finally
				{
				// Destruct children
				AL4.AL4_object.Object_assign_hard( ref THIS.F_Label_1, C_Label.NoneObj_C_Label );
				AL4.AL4_object.Object_assign_hard( ref THIS.F_Button_ok, C_Button.NoneObj_C_Button );
				AL4.AL4_object.Object_assign_hard( ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button );
				AL4.AL4_object.Object_assign_hard( ref THIS.F_Edit_name, C_Edit.NoneObj_C_Edit );
				// Called last, after this class's own children are released.
				base.DESTRUCT();
				}
			}
		}
	}
