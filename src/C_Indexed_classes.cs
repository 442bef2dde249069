/*
 * Defines the class-index source type, a C_Ide_source with an extra integer array and a current
 * class-name string, plus static helpers for building built-in declarations and comparing class
 * names. New creates an object with its hard and weak links and initialises the base fields before
 * its own, while New_nofields leaves the fields unset. init_class_C_Indexed_classes must run
 * before NONE_obj_instance is used, since it creates the shared NONE object and its dummy. The
 * RTTI overrides extend the base field table by three rows, and M_Same_class_name splits "{a|b}"
 * names before handing the parts to M_same_name.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// A classes.index file (or the built-in declarations) read as a source: F_class_start holds
    /// the line of each "/" class start, F_Current_class the "{a|b}" name chosen by M_Want_class.
    /// Methods: Methods_C_Indexed_classes (methods_C_indexed_classes.cs).
    /// </summary>
    public class C_Indexed_classes : C_Ide_source
    {
        /// <summary>
        /// Stays null until init_class_C_Indexed_classes runs; that object has hard_link.Count set
        /// to -1 and Is_NONE_object set to true.
        /// </summary>
        public static C_Indexed_classes NoneObj_C_Indexed_classes;
        public static C_Indexed_classes DummyObj_C_Indexed_classes;
        /// <summary>
        /// Created by Do_init_fields only, so an object made through New_nofields has no array
        /// here.
        /// </summary>
        public DynAInt F_class_start;
        public string F_Current_class = "";
        /// <summary>
        /// Hides the base DATA with a one-element array holding an empty string; row 102 reports
        /// its Count.
        /// </summary>
        public static new FixAStr DATA = new FixAStr(new string[] { "" });

        public C_Indexed_classes()
        {
            // Set in the constructor so both factories get a methods object;
            // init_class_C_Indexed_classes replaces it with a Noneclass_C_Indexed_classes for the
            // NONE and dummy objects.
            DO = new Methods_C_Indexed_classes(this);
        }

        public override int RTTI_object_type()
        {
            return 43;
        }

        /// <summary>
        /// Rows 0 to 99 are C_Ide_source's, then class_start, Current_class and DATA.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 103;
        }

        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 100: return "class_start";
                case 101: return "Current_class";
                case 102: return "DATA";
            }
            // Indices below 100 fall through to C_Ide_source's names.
            return base.RTTI_object_field_name(index);
        }

        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // Only What 4 depends on the object, giving the current number of recorded class
                // starts.
                case 100: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_class_start.Count; } break;
                case 101: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 102: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
                default: return base.RTTI_object_info_field(index, What);
            }
            // Reached only when What lies outside 0 to 4 for rows 100 to 102.
            return 0;
        }

        public new C_Indexed_classes Write
        {
            get { return (C_Indexed_classes)write; }
            set { write = value; }
        }

        public static new Ref_obj New()
        {
            C_Indexed_classes Result = new C_Indexed_classes();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            // Write casts the write field back to this class, so it must point at a
            // C_Indexed_classes object.
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }

        public static void Do_init_fields(C_Indexed_classes Result)
        {
            C_Ide_source.Do_init_fields(Result);
            Result.F_class_start = new DynAInt();
            Result.F_Current_class = "";
        }

        public static new Ref_obj New_nofields()
        {
            C_Indexed_classes Result = new C_Indexed_classes();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }

        public static void init_class_C_Indexed_classes()
        {
            NoneObj_C_Indexed_classes = (C_Indexed_classes)New_nofields().Obj;
            NoneObj_C_Indexed_classes.hard_link.Count = -1;
            NoneObj_C_Indexed_classes.Is_NONE_object = true;
            DummyObj_C_Indexed_classes = (C_Indexed_classes)New_nofields().Obj;
            // Redirects the NONE object's Write to the dummy object, so Write on the NONE object
            // returns the dummy rather than the NONE object itself.
            NoneObj_C_Indexed_classes.write = DummyObj_C_Indexed_classes;
            NoneObj_C_Indexed_classes.DO = new Noneclass_C_Indexed_classes(NoneObj_C_Indexed_classes);
            DummyObj_C_Indexed_classes.DO = new Noneclass_C_Indexed_classes(DummyObj_C_Indexed_classes);
        }

        public override AL4_object NONE_base_obj()
        {
            return C_Ide_source.NoneObj_C_Ide_source;
        }

        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Indexed_classes.hard_link;
        }

        public new Methods_C_Indexed_classes Do
        {
            get { return (Methods_C_Indexed_classes)DO; }
        }

        /// <summary>
        /// Fills X_Text with the declarations of the built-in members the suggester offers
        /// (Methods_C_Ide_al4.M_List_system_fun), in the form M_Find_declaration and
        /// M_Get_function_header read in a classes.index file: inside one long comment, one header
        /// line each, ending in ":". Each name is declared as written and in upper case, as both
        /// spellings are looked up.
        /// </summary>
        public static void M_Embedded_functions(ArrayStr X_Text)
        {
            string[] decls = new string[] {
                "FUN Index ==> INT :",
                "FUN Len ==> INT :",
                "FUN Count ==> INT :",
                "FUN Name ==> STR :",
                "FUN Find(What) ==> INT :",
                "METHOD Insert(Position, What) :",
                "METHOD Delete(Position, Count) :",
                "METHOD Allocate(Count) :",
                "METHOD Remove(What) :",
                "METHOD Clear :",
                "METHOD Swap(I, J) :",
                "FUN Str ==> STR :",
                "FUN Int ==> INT :",
                "FUN Hex ==> STR :",
                "FUN First :",
                "FUN Last :",
                "FUN Prev :",
                "FUN Next :",
                "FUN ShiftL(Bits) ==> INT :",
                "FUN ShiftR(Bits) ==> INT :",
                "FUN RotateL(Bits) ==> INT :",
                "FUN RotateR(Bits) ==> INT :",
                "FUN Clone :",
                "FUN Dismiss :"
            };
            string word = "";
            // The opening and closing markers wrap every header line, so the whole list forms a
            // single comment block.
            X_Text.Add("/*");
            for (int i = 0; i < decls.Length; i++)
            {
                // Checked once per declaration, so a long run can call check_long_operation when
                // the global counter drops below zero.
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                X_Text.Add(decls[i]);
                // "FUN Len ==> INT :" also as "FUN LEN ==> INT :"
                word = C_Ide_source.M_Starting_ident(AL4_system.Substring(decls[i], AL4_system.Find_str(decls[i], " ") + 1, decls[i].Length - 1));
                // Only the name preceded by a space is upper-cased, so "FUN Find(What) ==> INT :"
                // becomes "FUN FIND(What) ==> INT :", and "FUN Int ==> INT :" becomes "FUN INT ==>
                // INT :".
                X_Text.Add(C_String_functions.M_Replace(decls[i], " " + word, " " + C_String_functions.M_Upper(word)));
            }
            X_Text.Add("*/");
        }

        /// <summary>
        /// True when class name X_Name and the source class name X_Class_name ("{a|b}" forms, or a
        /// plain name) share a name, compared without case.
        /// </summary>
        public static bool M_Same_class_name(string X_Name, string X_Class_name)
        {
            DynAStr a = new DynAStr();
            DynAStr b = new DynAStr();
            try
            {
                // Each name is trimmed, loses one leading "{" and one trailing "}", and is split
                // on "|". A plain name gives one part, so "{List|Array}" and "array" both reach
                // M_same_name and match.
                C_String_functions.M_Split(a, C_String_functions.M_Remove_ending(C_String_functions.M_Remove_starting(C_String_functions.M_Trim(X_Name), "{"), "}"), "|");
                C_String_functions.M_Split(b, C_String_functions.M_Remove_ending(C_String_functions.M_Remove_starting(C_String_functions.M_Trim(X_Class_name), "{"), "}"), "|");
                return M_same_name(a, b);
            }
            finally
            {
                // Runs on return and on exception alike, emptying both temporary arrays.
                a.Clear();
                b.Clear();
            }
        }

        /// <summary>
        /// True when some name of X_A equals some name of X_B, trimmed and compared without case;
        /// empty names match nothing.
        /// </summary>
        public static bool M_same_name(ArrayStr X_A, ArrayStr X_B)
        {
            string s = "";
            for (int i = 0; i < X_A.Count; i++)
            {
                s = C_String_functions.M_Lower(C_String_functions.M_Trim(X_A.get_str(i)));
                // Empty entries of X_A are skipped, and an empty entry of X_B can never equal the
                // non-empty s, so blanks from "a||b" never cause a match.
                if ("".Equals(s)) continue;
                for (int j = 0; j < X_B.Count; j++)
                {
                    // Checked once per pair of names, so the cost is the product of both counts.
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    if (s.Equals(C_String_functions.M_Lower(C_String_functions.M_Trim(X_B.get_str(j))))) return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Methods object for the NONE and dummy objects; Erase is overridden to do nothing for them.
    /// </summary>
    public class Noneclass_C_Indexed_classes : Methods_C_Indexed_classes
    {
        public Noneclass_C_Indexed_classes(C_Indexed_classes obj_this) : base(obj_this) { }
        public override void Erase() { }
    }
}
