/*
 * Holds the state of one font object (face, size, four style flags, a charset and a platform
 * handle) together with the reflection tables and factory methods the AL4 runtime uses for it.
 * RTTI_object_field_name numbers the fields 0 to 15. The same index picks the field in
 * RTTI_object_info_field, RTTI_object_get_string and the four RTTI_object_set_* methods, so all
 * these switches must change together. Objects come from New or M_New_font, and init_class_C_Font
 * must run first to build the shared NONE and dummy objects. The last_* fields keep the values
 * copied at the last handle rebuild, which lets Methods_C_Font skip rebuilds when nothing changed.
 */
#pragma warning disable 109

namespace AL4_project {
    using AL4;
    using RO = AL4.Ref_obj;
    using BoolCl = AL4.Box<bool>;
    using CharCl = AL4.Box<char>;
    using ByteCl = AL4.Box<byte>;
    using Int32Cl = AL4.Box<int>;
    using DoubleCl = AL4.Box<double>;
  
    /// <summary>
    /// Instances are reached through Ref_obj links: New hands out hard_link, and writes go through
    /// write, which for a normal object is the object itself.
    /// </summary>
    public class C_Font : AL4_object {
        /// <summary>
        /// Style flags of an int style set (as in C_Report cells), one bit per Names_E_font_attr
        /// entry.
        /// </summary>
        public static class C_Font_style { public const byte Bold = 1, Italic = 2, Underline = 4, Strikeout = 8; }
        
        /// <summary>
        /// Platform font handle from C_AL4_font.M_Create_font; it is 0 until CONSTRUCT runs and is
        /// replaced each time M_recreate_handle destroys and rebuilds it.
        /// </summary>
        public int F_Handle;
        /// <summary>
        /// Link to a canvas; it starts as the NONE canvas's hard link and DESTRUCT sets it back to
        /// the NONE canvas.
        /// </summary>
        public Ref_obj F_Canvas_;
        public double F_Size;
        /// <summary>
        /// With F_last_Face and the four F_last_* flags, this records what the handle was last
        /// rebuilt from; M_Update_handle compares these against the current values.
        /// </summary>
        public double F_last_Size;
        public bool F_last_Bold;
        public bool F_last_Italic;
        public bool F_last_Underline;
        public bool F_last_Strikeout;
        /// <summary>
        /// Current style flags; changing them leaves the handle as it is until M_Update_handle sees
        /// a difference.
        /// </summary>
        public bool F_Bold;
        public bool F_Italic;
        public bool F_Underline;
        public bool F_Strikeout;
        /// <summary>
        /// Charset value, normally set through M_Set_charset; it is not among the values
        /// M_Update_handle compares.
        /// </summary>
        public int F_Charset;

        /// <summary>
        /// Static string table that the static constructor fills with a single empty string; it is
        /// reflected as field 15, whose array dimension is taken from DATA.Count.
        /// </summary>
        public static FixAStr DATA;

        /// <summary>
        /// Fixed type code for this class; the field count below must equal the number of cases in
        /// the index switches.
        /// </summary>
        public override int RTTI_object_type() { return 18; }
        public override int RTTI_object_field_count() { return 16; }
        /// <summary>
        /// Face and last_Face take indices 2 and 3 here although their fields are declared near the
        /// end of the class. An index out of range gives an empty string.
        /// </summary>
        public override string RTTI_object_field_name(int index) {

            switch (index) {
              
              case 0 : return "Handle";
              case 1 : return "Canvas_";
              case 2 : return "Face";
              case 3 : return "last_Face";
              case 4 : return "Size";
              case 5 : return "last_Size";
              case 6 : return "last_Bold";
              case 7 : return "last_Italic";
              case 8 : return "last_Underline";
              case 9 : return "last_Strikeout";
              case 10 : return "Bold";
              case 11 : return "Italic";
              case 12 : return "Underline";
              case 13 : return "Strikeout";
              case 14 : return "Charset";
              case 15 : return "DATA";
              default : return "";
            }
        }

        /// <summary>
        /// Fields of the same C# type share a type code: both int fields give 3, the strings 5, the
        /// doubles 4, the bools 1 and Canvas_ 14. An unknown What breaks out of the inner switch
        /// and, like an unknown index, ends in the final return 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What) {

            switch (index) {
              
              case 0 : switch(What) {
                case 0 : return 3;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 1 : switch(What) {
                case 0 : return 14;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 2 : switch(What) {
                case 0 : return 5;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 3 : switch(What) {
                case 0 : return 5;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                // last_Face reports writable 0, as do last_Size and the four last flags, while the
                // current-value fields report 1.
                case 3 : return 0;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 4 : switch(What) {
                case 0 : return 4;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 5 : switch(What) {
                case 0 : return 4;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 0;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 6 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 0;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 7 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 0;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 8 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 0;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 9 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 0;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 10 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 11 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 12 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 13 : switch(What) {
                case 0 : return 1;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 14 : switch(What) {
                case 0 : return 3;//-- type
                case 1 : return 0;//-- count 1
                case 2 : return 0;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                case 4 : return 0;//-- array dimension (K_none/K_array )
              }//sw
              break;
              case 15 : switch(What) {
                case 0 : return 5;//-- type
                // DATA is the only field that reports counts of 1.
                case 1 : return 1;//-- count 1
                case 2 : return 1;//-- count 2
                case 3 : return 1;//-- is  writable 0(none )/1(ro/rw)  (K_none/K_writable)
                // Read at call time, so the result follows whatever DATA holds at that moment.
                case 4 : return DATA.Count;//-- array dimension (K_none/K_array )
              }//sw
              break;

            }//sw
            // Reached for an unknown index, and for an unknown What under a known index.
            return 0;
        }

        /// <summary>
        /// Only Face and last_Face return their value. Every other index, numeric and bool fields
        /// included, returns an empty string, and Index_in_array is not used.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) {

            switch (index) {
              
              case 0 : return "";//--Handle
              case 1 : return "";//--Canvas_
              case 2 : return F_Face;
              case 3 : return F_last_Face;
              case 4 : return "";//--Size
              case 5 : return "";//--last_Size
              case 6 : return "";//--last_Bold
              case 7 : return "";//--last_Italic
              case 8 : return "";//--last_Underline
              case 9 : return "";//--last_Strikeout
              case 10 : return "";//--Bold
              case 11 : return "";//--Italic
              case 12 : return "";//--Underline
              case 13 : return "";//--Strikeout
              case 14 : return "";//--Charset
              case 15 : return "";//--DATA
              default : return "";
            }
        }
         /// <summary>
         /// Indices 6 to 13 cover the last_* flags as well as the current ones; each is assigned
         /// and returns true. Other indices return false and change nothing. No handle rebuild
         /// happens here.
         /// </summary>
         public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {

            switch (index) {
              
              case 0 : return false;
              case 1 : return false;
              case 2 : return false;
              case 3 : return false;
              case 4 : return false;
              case 5 : return false;
              
              case 6 : F_last_Bold = Value; return true;
              
              
              case 7 : F_last_Italic = Value; return true;
              
              
              case 8 : F_last_Underline = Value; return true;
              
              
              case 9 : F_last_Strikeout = Value; return true;
              
              
              case 10 : F_Bold = Value; return true;
              
              
              case 11 : F_Italic = Value; return true;
              
              
              case 12 : F_Underline = Value; return true;
              
              
              case 13 : F_Strikeout = Value; return true;
              
              case 14 : return false;
              case 15 : return false;

            }//sw
            return false;
        }
        /// <summary>
        /// Only Handle (0) and Charset (14) take an int. Charset is stored exactly as given,
        /// without the Safe_rest step that M_Set_charset applies.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {

            switch (index) {
              
              
              case 0 : F_Handle = Value; return true;
              
              
              case 1 : return false;
              
              case 2 : return false;
              case 3 : return false;
              case 4 : return false;
              case 5 : return false;
              case 6 : return false;
              case 7 : return false;
              case 8 : return false;
              case 9 : return false;
              case 10 : return false;
              case 11 : return false;
              case 12 : return false;
              case 13 : return false;
              
              
              case 14 : F_Charset = Value; return true;
              
              case 15 : return false;

            }//sw
            return false;
        }
        /// <summary>
        /// Size (4) and last_Size (5) take a double; the value is stored without calling
        /// M_Update_handle.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {

            switch (index) {
              
              case 0 : return false;
              case 1 : return false;
              case 2 : return false;
              case 3 : return false;
              
              
              case 4 : F_Size = Value; return true;
              
              
              case 5 : F_last_Size = Value; return true;
              
              case 6 : return false;
              case 7 : return false;
              case 8 : return false;
              case 9 : return false;
              case 10 : return false;
              case 11 : return false;
              case 12 : return false;
              case 13 : return false;
              case 14 : return false;
              case 15 : return false;

            }//sw
            return false;
        }
        /// <summary>
        /// Face and last_Face are assigned and return true; every other index returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {

            switch (index) {
              
              case 0 : return false;
              case 1 : return false;
              
              // Storing Face directly works like M_Set_face: the handle keeps its old face until
              // M_Update_handle runs.
              case 2 : F_Face = Value; return true;
              
              
              case 3 : F_last_Face = Value; return true;
              
              case 4 : return false;
              case 5 : return false;
              case 6 : return false;
              case 7 : return false;
              case 8 : return false;
              case 9 : return false;
              case 10 : return false;
              case 11 : return false;
              case 12 : return false;
              case 13 : return false;
              case 14 : return false;
              case 15 : return false;

            }//sw
            return false;
        }

        /// <summary>
        /// Typed view of write. New points it at the object itself, while init_class_C_Font points
        /// the NONE object's write at the dummy so that writes land there.
        /// </summary>
        public C_Font Write { get { return (C_Font)write; } set { write = value; } }

        
        /// <summary>
        /// The two links are created with second arguments 0 and 1, write is pointed back at the
        /// object, and Do_init_fields sets the defaults. The caller receives the hard link rather
        /// than the object. No font handle exists yet; CONSTRUCT creates it.
        /// </summary>
        public static Ref_obj New() {

            C_Font Result = new C_Font();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
    
        /// <summary>
        /// Resets every instance field. Canvas_ takes the NONE canvas's hard link, so C_Canvas must
        /// be initialized first; if NoneObj_C_Canvas is still null, the access throws.
        /// </summary>
        public static void Do_init_fields(C_Font Result) {
            Result.F_Handle = 0;
            Result.F_Canvas_ = C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_Face = "";
            Result.F_last_Face = "";
            Result.F_Size = 0.0;
            Result.F_last_Size = 0.0;
            Result.F_last_Bold = false;
            Result.F_last_Italic = false;
            Result.F_last_Underline = false;
            Result.F_last_Strikeout = false;
            Result.F_Bold = false;
            Result.F_Italic = false;
            Result.F_Underline = false;
            Result.F_Strikeout = false;
            Result.F_Charset = 0;
        }
        /// <summary>
        /// Unlike New, the hard link gets 2 as its second argument and Do_init_fields is skipped.
        /// Fields keep only their declaration values: Face and last_Face are empty and the rest
        /// hold C# defaults. init_class_C_Font builds the NONE and dummy objects this way.
        /// </summary>
        public static Ref_obj New_nofields() {

            C_Font Result = new C_Font();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// Creates the object through New, then gives ownership to owner through Owned_by, and
        /// returns the new object's hard link.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner) {

            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// Must run before any M_New_font call, because M_New_font starts from
        /// NoneObj_C_Font.hard_link. It builds the NONE object, with its hard link Count set to -1
        /// and Is_NONE_object set, and a dummy object. Both get Noneclass_C_Font as their method
        /// set, so the Do methods it overrides have no effect on them.
        /// </summary>
        public static void init_class_C_Font() {
            NoneObj_C_Font = (C_Font)New_nofields().Obj;
            NoneObj_C_Font.hard_link.Count = -1;
            NoneObj_C_Font.Is_NONE_object = true;

            DummyObj_C_Font = (C_Font)New_nofields().Obj;
            // Writes made through the NONE object's Write go to the dummy, so the NONE object's
            // own fields stay as built.
            NoneObj_C_Font.write = DummyObj_C_Font;

            NoneObj_C_Font.DO = new Noneclass_C_Font(NoneObj_C_Font);
            DummyObj_C_Font.DO = new Noneclass_C_Font(DummyObj_C_Font);
            
        }
        
        /// <summary>
        /// There is no base NONE object. NONE_obj_instance returns the shared NONE link of this
        /// class.
        /// </summary>
        public override AL4_object NONE_base_obj() { return null; }
        public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Font.hard_link; }
    
        /// <summary>
        /// The static constructor sets this to 0.
        /// </summary>
        public static int First_localize_item;
        
        public static C_Font NoneObj_C_Font;
        public static C_Font DummyObj_C_Font;

        /// <summary>
        /// The cast works for normal objects, whose DO is a Methods_C_Font, and for NONE and dummy,
        /// whose DO is the Noneclass_C_Font subclass.
        /// </summary>
        public Methods_C_Font Do { get { return (Methods_C_Font)DO; } }
/// <summary>
/// Declared with an empty initializer, which New_nofields objects keep; Do_init_fields also sets it
/// to empty.
/// </summary>
public string F_Face = "";
public string F_last_Face = "";

/// <summary>
/// Attribute names in the index order M_Set_style accepts: 0 bold, 1 italic, 2 underline, 3
/// strikeout. Each entry is stored with surrounding single quotes.
/// </summary>
static public string[] Names_E_font_attr = new string[] {

    "'BOLD'",
    "'ITALIC'",
    "'UNDERLINE'",
    "'STRIKE'",
};

    
        /// <summary>
        /// Every instance starts with a Methods_C_Font as DO; init_class_C_Font later replaces it
        /// for NONE and dummy.
        /// </summary>
        public C_Font() {
            this.DO = new Methods_C_Font(this);
        }

   //Constructor 
    public static  Ref_obj M_New_font(string X_F, double X_S) { Ref_obj Result = NoneObj_C_Font.hard_link;
        // Result starts as the NONE link, so it is never null, and Object_assign_hard then points
        // it at a fresh object. Face and size are written before CONSTRUCT because CONSTRUCT
        // builds the handle from them. Styles stay false and the last_* fields keep their
        // defaults, so M_New_font("Mono", 12) leaves last_Face "" and last_Size 0, and the first
        // M_Update_handle finds "" unequal to "Mono" and rebuilds once.
        AL4_object.Object_assign_hard(ref Result, C_Font.New().Obj);

        ((C_Font)Result.Obj.write).F_Face = X_F;
        ((C_Font)Result.Obj.write).F_Size = X_S;
        
        ((C_Font)Result.Obj).Do.CONSTRUCT();
            
        return Result;        
}//FUN
    /// <summary>
    /// X_Names is cleared before it is filled, so earlier entries do not survive;
    /// C_AL4_form.M_List_fonts_installed fills it, with X_Op passed straight through.
    /// </summary>
    public static void M_List_fonts(int X_Op, ArrayStr X_Names) {

        X_Names.Clear();
        C_AL4_form.M_List_fonts_installed(X_Op, X_Names);
    }//FUN
    /// <summary>
    /// Same as M_List_fonts, with the arguments in the opposite order.
    /// </summary>
    public static void M_Get_fonts(ArrayStr X_Names, int X_Options) {
        C_Font.M_List_fonts(X_Options, X_Names);
    }//FUN
    /// <summary>
    /// Runs once before the class is first used; it gives DATA one empty-string entry.
    /// </summary>
    static C_Font () {
        First_localize_item = 0;
        DATA = new FixAStr(new string[] {
           ""});
    }//static constructor 
    }//cls
}//nam
