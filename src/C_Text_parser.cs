/*
 * Holds a parser's scanning state: the source lines, the current line and position, and the
 * keyword translation strings. It exposes these fields by index through the RTTI_object_* methods,
 * so generic code can read and write them without knowing the class. New builds a working object,
 * while init_class_C_Text_parser builds the NONE and dummy objects, whose fields Init_classes
 * later fills through Do_init_fields. The static constructor fills Letter_table before any of
 * these run.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// A scanner over the lines of a text: F_Source holds the lines, F_Line the current line and
    /// F_Pos the position in it (0-based). The syntax helpers read it character by character, the
    /// class index line by line. F_Full_path, F_Language_keyw, F_Dummy_word, F_Temp_word and
    /// F_Translated are kept for the keyword translation.
    /// </summary>
    public class C_Text_parser : AL4_object
    {
        public static int First_localize_item;
        /// <summary>
        /// Stands for "no parser". Writes made through its Write property reach
        /// DummyObj_C_Text_parser instead (see init_class_C_Text_parser), so the NONE object itself
        /// stays unchanged.
        /// </summary>
        public static C_Text_parser NoneObj_C_Text_parser;
        public static C_Text_parser DummyObj_C_Text_parser;

        /// <summary>
        /// Reported as an array field: RTTI index 0, with its element count given by
        /// RTTI_object_info_field when What is 4.
        /// </summary>
        public DynAStr F_Source;
        public int F_Line;
        public int F_Pos;
        public string F_Full_path = "";
        public string F_Language_keyw = "";
        public string F_Dummy_word = "";
        public string F_Temp_word = "";
        public bool F_Translated;
        /// <summary>
        /// A one-element fixed string array, reported as RTTI field 8; RTTI_object_set_string has
        /// no case that writes it.
        /// </summary>
        public static FixAStr DATA;
        /// <summary>
        /// Letter flags for the character codes below 500; every code from 500 up counts as a
        /// letter (the rule of C_Designer.M_is_letter).
        /// </summary>
        public static bool[] Letter_table;

        public override int RTTI_object_type() { return 68; }
        /// <summary>
        /// Must match the number of names RTTI_object_field_name gives, indexes 0 to 8; any index
        /// outside that range gets "" there.
        /// </summary>
        public override int RTTI_object_field_count() { return 9; }
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "Source";
                case 1: return "Line";
                case 2: return "Pos";
                case 3: return "Full_path";
                case 4: return "Language_keyw";
                case 5: return "Dummy_word";
                case 6: return "Temp_word";
                case 7: return "Translated";
                case 8: return "DATA";
                default: return "";
            }
        }
        /// <summary>
        /// Returns one attribute of field index, chosen by What. What 4 is the element count,
        /// answered only for the array fields 0 and 8. Every index and What pair without a case
        /// returns 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // The count reads F_Source. New_nofields also creates F_Source, so this works on
                // the NONE and dummy objects too.
                case 0: switch (What) { case 0: return 5; case 1: return 1; case 3: return 1; case 4: return F_Source.Count; } break;
                case 1: case 2: switch (What) { case 0: return 3; case 3: return 1; } break;
                case 3: case 4: case 5: case 6: switch (What) { case 0: return 5; case 3: return 1; } break;
                case 7: switch (What) { case 0: return 1; case 3: return 1; } break;
                case 8: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
            }
            return 0;
        }
        /// <summary>
        /// Only the string fields answer. Index 0 returns element Index_in_array of F_Source, and
        /// the int, bool and DATA indexes fall through to "".
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return F_Source.get_str(Index_in_array);
                case 3: return F_Full_path;
                case 4: return F_Language_keyw;
                case 5: return F_Dummy_word;
                case 6: return F_Temp_word;
                default: return "";
            }
        }
        /// <summary>
        /// Index 7 is the only bool field. The true result tells the caller the value was stored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            if (index == 7) { F_Translated = Value; return true; }
            return false;
        }
        /// <summary>
        /// No range check: any value, negative included, is stored as the line or position.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 1: F_Line = Value; return true;
                case 2: F_Pos = Value; return true;
                default: return false;
            }
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { return false; }
        /// <summary>
        /// Index 0 replaces one element of F_Source at Index_in_array rather than the whole array.
        /// Index 8 has no case, so it returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: F_Source.set_str(Index_in_array, Value); return true;
                case 3: F_Full_path = Value; return true;
                case 4: F_Language_keyw = Value; return true;
                case 5: F_Dummy_word = Value; return true;
                case 6: F_Temp_word = Value; return true;
                default: return false;
            }
        }

        /// <summary>
        /// For an ordinary object this is the object itself (set in New). For the NONE object it is
        /// the dummy, so changes go there.
        /// </summary>
        public C_Text_parser Write { get { return (C_Text_parser)write; } set { write = value; } }

        /// <summary>
        /// Returns the hard link, not the object itself. The caller reaches the object through Obj.
        /// </summary>
        public static Ref_obj New()
        {
            C_Text_parser Result = new C_Text_parser();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Resets every field except DATA. New calls it, and Init_classes calls it on the NONE and
        /// dummy objects once every init_class_ method has run.
        /// </summary>
        public static void Do_init_fields(C_Text_parser Result)
        {
            Result.F_Source = new DynAStr();
            Result.F_Line = 0;
            Result.F_Pos = 0;
            Result.F_Full_path = "";
            Result.F_Language_keyw = "";
            Result.F_Dummy_word = "";
            Result.F_Temp_word = "";
            Result.F_Translated = false;
        }
        /// <summary>
        /// Makes only F_Source. The string fields keep their "" initializers until Do_init_fields
        /// runs.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Text_parser Result = new C_Text_parser();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.F_Source = new DynAStr();
            return Result.hard_link;
        }
        /// <summary>
        /// Creates a full object through New, then hands it to owner through Owned_by.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// Order matters: the dummy must exist before the NONE object's write is pointed at it.
        /// Both then get Noneclass methods in place of the Methods_C_Text_parser object set by the
        /// constructor.
        /// </summary>
        public static void init_class_C_Text_parser()
        {
            NoneObj_C_Text_parser = (C_Text_parser)New_nofields().Obj;
            NoneObj_C_Text_parser.hard_link.Count = -1;
            NoneObj_C_Text_parser.Is_NONE_object = true;
            DummyObj_C_Text_parser = (C_Text_parser)New_nofields().Obj;
            NoneObj_C_Text_parser.write = DummyObj_C_Text_parser;
            NoneObj_C_Text_parser.DO = new Noneclass_C_Text_parser(NoneObj_C_Text_parser);
            DummyObj_C_Text_parser.DO = new Noneclass_C_Text_parser(DummyObj_C_Text_parser);
        }
        public override AL4_object NONE_base_obj() { return null; }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Text_parser.hard_link; }
        public Methods_C_Text_parser Do { get { return (Methods_C_Text_parser)DO; } }
        /// <summary>
        /// Every instance starts with ordinary methods; init_class_C_Text_parser replaces DO for
        /// the two special objects.
        /// </summary>
        public C_Text_parser() { DO = new Methods_C_Text_parser(this); }

        static C_Text_parser()
        {
            First_localize_item = 0;
            DATA = new FixAStr(new string[] { "" });
            Letter_table = new bool[500];
            // Counts a code below 500 as a letter when its lower and upper case forms differ. For
            // 'a' (97), "a" differs from "A", so the entry is true. For '1' (49), both forms are
            // "1", so it is false.
            for (int i = 0; i < 500; i++)
            {
                string c = ((char)i).ToString();
                Letter_table[i] = !C_String_functions.M_Lower(c).Equals(C_String_functions.M_Upper(c));
            }
        }
    }

    /// <summary>
    /// Methods of the NONE and dummy parsers: an empty text, already at its end.
    /// </summary>
    public class Noneclass_C_Text_parser : Methods_C_Text_parser
    {
        public Noneclass_C_Text_parser(C_Text_parser obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override int M_Count() { return 0; }
        /// <summary>
        /// Consistent with M_Count returning 0: the last index of an empty text is -1.
        /// </summary>
        public override int M_Last() { return -1; }
        public override string M_Next_char() { return ""; }
        public override void M_Skip_char() { }
        public override void M_Skip_sp() { }
        /// <summary>
        /// Returns true so that any loop running until end of line stops at once on an empty text.
        /// </summary>
        public override bool M_End_of_line() { return true; }
        public override bool M_Symbol(string X_S) { return false; }
        public override bool M_Next_symbol(string X_S) { return false; }
        public override string M_Skip_to(string X_S) { return ""; }
        public override string M_Ident() { return ""; }
        public override bool M_Is_letter_based_on_precalculated_table(string X_C) { return false; }
        public override void M_Wait(string X_S) { }
        public override void M_Fin() { }
        public override void M_Scan_names(ArrayStr X_Names, string X_Prefix) { }
        public override int M_Remove_comments() { return 0; }
        public override void M_Merge_continued(int X_Count) { }
    }
}
