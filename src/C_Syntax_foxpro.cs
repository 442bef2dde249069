/*
 * Describes the syntax of one language for a text tool, and exposes its settings through numbered
 * reflection-style accessors that map indices 0 to 11 to names, metadata, readers and setters.
 * Instances are built by the factory methods, which attach hard and weak Ref_obj links and fill
 * the list fields. init_class_C_Syntax_foxpro must run before the shared NONE and Dummy objects
 * are used; it gives both a method table that does nothing. Two static helpers, M_operation and
 * M_number, read tokens from a C_Text_parser, moving its position forward only when they consume
 * characters.
 */
using System;
using System.Linq;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// The F_ fields reached by the accessors below are inherited from C_Other_languages, except
    /// F_Important and F_indent, which are declared here.
    /// </summary>
    public class C_Syntax_foxpro : C_Other_languages
    {

        // connectin with rtti
        public override int RTTI_object_type() { return 94; }

        /// <summary>
        /// The count must match the highest index handled by the name and info switches plus one;
        /// indices 8 and 11 both carry the name DATA and both report the shared static DATA array.
        /// </summary>
        public override int RTTI_object_field_count() { return 12; }

        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "Registered_syntaxes_";
                case 1: return "Language";
                case 2: return "Long_comment_start";
                case 3: return "Long_comment_end";
                case 4: return "Comment_at_start";
                case 5: return "Comment_to_end";
                case 6: return "String_start";
                case 7: return "Ending_statements";
                case 8: return "DATA";
                case 9: return "Important";
                case 10: return "indent";
                case 11: return "DATA";
                default: return "";
            }
        }

        /// <summary>
        /// The What selector picks one property of the field at index. What 1 returns 1 for list
        /// fields and 0 for scalar ones, What 2 is 1 only for the two DATA entries, and What 4
        /// returns the current element count of a list (0 for scalars). Any unlisted index or What
        /// reaches the final return 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0:
                    // Reading Count here needs F_Registered_syntaxes_ to exist, so this query is
                    // valid only after Do_init_fields has run.
                    switch (What) { case 0: return 55; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Registered_syntaxes_.Count; }
                    break;
                case 1:
                    switch (What) { case 0: return 155; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; }
                    break;
                case 2:
                    switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Long_comment_start.Count; }
                    break;
                case 3:
                    switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Long_comment_end.Count; }
                    break;
                case 4:
                    switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Comment_at_start.Count; }
                    break;
                case 5:
                    switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Comment_to_end.Count; }
                    break;
                case 6:
                    switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; }
                    break;
                case 7:
                    switch (What) { case 0: return 1; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; }
                    break;
                case 8:
                    switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; }
                    break;
                case 9:
                    switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Important.Count; }
                    break;
                case 10:
                    // Index 10 (indent) is the only field whose What 3 value is 0.
                    switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; }
                    break;
                case 11:
                    switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Index_in_array is ignored, because only the two scalar strings, index 6 and index 10,
        /// can be read here; any other index yields an empty string.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 6: return F_String_start;
                case 10: return F_indent;
                default: return "";
            }
        }

        /// <summary>
        /// Only index 7 is a bool field, so every other index reports false and changes nothing.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 7:
                    F_Ending_statements = Value;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The cast keeps only the low byte, so in an unchecked context a Value of 300 is stored as
        /// 44.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 1:
                    F_Language = (byte)Value;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// No field of this class is a real number, so every index is refused.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            return false;
        }

        /// <summary>
        /// Like the bool and int setters this returns true when index 6 or 10 was stored, and false
        /// for every other index.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 6:
                    F_String_start = Value;
                    return true;
                case 10:
                    F_indent = Value;
                    return true;
            }
            return false;
        }

        // connectin with localization
        public static int First_localize_item = 0;
        // default object
        public static new C_Syntax_foxpro NoneObj_C_Syntax_foxpro, DummyObj_C_Syntax_foxpro;

        /// <summary>
        /// language
        /// </summary>

        public Methods_C_Syntax_foxpro Do { get { return (Methods_C_Syntax_foxpro)DO; } }
        /// <summary>
        /// For normal instances write points to the object itself; for the NONE object it points to
        /// the Dummy object, so writes made through NONE land on Dummy.
        /// </summary>
        public new C_Syntax_foxpro Write { get { return (C_Syntax_foxpro)write; } set { write = value; } }

        // declaration of persistent members
        public DynAStr F_Important;

        // constructor and destructor

        public new static Ref_obj New()
        {
            // The hard link here is created with 0, while New_nofields uses 2; both factories
            // create the weak link with 1.
            C_Syntax_foxpro Result;
            (Result = new C_Syntax_foxpro()).hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // Without this step F_Important and the inherited lists stay unset, and info queries
            // that read their Count would dereference them.
            Do_init_fields(Result); // initialize new data
            return Result.hard_link;
        }

        public static void Do_init_fields(C_Syntax_foxpro Result)
        {
            // Empty slots in the weak list refer to the base class's NONE object, so
            // C_Other_languages must be initialized before any instance is made.
            Result.F_Registered_syntaxes_ = new DynAObjWeak(C_Other_languages.NoneObj_C_Other_languages.hard_link);
            Result.F_Language = 0;
            Result.F_Long_comment_start = new DynAStr();
            Result.F_Long_comment_end = new DynAStr();
            Result.F_Comment_at_start = new DynAStr();
            Result.F_Comment_to_end = new DynAStr();
            Result.F_String_start = "";
            Result.F_Ending_statements = false;
            Result.F_Important = new DynAStr();
            Result.F_indent = "";
        }

        /// <summary>
        /// Skips Do_init_fields, so list fields keep whatever the constructor and initializers gave
        /// them; init_class_C_Syntax_foxpro uses this for the NONE and Dummy objects.
        /// </summary>
        public static new Ref_obj New_nofields()
        {
            C_Syntax_foxpro Result;
            (Result = new C_Syntax_foxpro()).hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }

        /// <summary>
        /// Builds a fully initialized object through New and then registers owner as its owner.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj New_ptr = New();
            New_ptr.Obj.Owned_by(owner);
            return New_ptr;
        }

        // switches
        public static void init_class_C_Syntax_foxpro()
        {
            // NONE is created first and flagged, then Dummy is created, and NONE's write target is
            // pointed at Dummy. Both objects then replace the method table from the constructor
            // with Noneclass_C_Syntax_foxpro, whose methods return neutral values.
            NoneObj_C_Syntax_foxpro = (C_Syntax_foxpro)New_nofields().Obj;
            NoneObj_C_Syntax_foxpro.hard_link.Count = -1; /* single ! */
            NoneObj_C_Syntax_foxpro.Is_NONE_object = true;
            DummyObj_C_Syntax_foxpro = (C_Syntax_foxpro)New_nofields().Obj;
            NoneObj_C_Syntax_foxpro.write = DummyObj_C_Syntax_foxpro;
            NoneObj_C_Syntax_foxpro.DO = new Noneclass_C_Syntax_foxpro(NoneObj_C_Syntax_foxpro);
            DummyObj_C_Syntax_foxpro.DO = new Noneclass_C_Syntax_foxpro(DummyObj_C_Syntax_foxpro);
        }

        // access to the default object

        public override AL4_object NONE_base_obj() { return C_Other_languages.NoneObj_C_Other_languages; }
        /// <summary>
        /// NONE_base_obj returns the base class's NONE object, while this method returns the NONE
        /// object of this class.
        /// </summary>
        public override Ref_obj NONE_obj_instance() { return C_Syntax_foxpro.NoneObj_C_Syntax_foxpro.hard_link; }

        // methods
        public string F_indent = ""; // automaticky odsazeni pri psane

        /// <summary>
        /// Static, so it is shared by every instance; it holds one empty string, so the DATA info
        /// entries report a count of 1.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new string[] {

""
});

        public C_Syntax_foxpro()
        {
            // Every constructed object starts with the full method table; only init_class swaps it
            // out for the NONE and Dummy objects.
            DO = new Methods_C_Syntax_foxpro(this);
        }

        /// <summary>
        /// Skips spaces and peeks at the next character to pick a group. Group 0 is a
        /// single-character operator, group 1 is * or **, group 2 is a dot-delimited word, and
        /// groups 3 to 5 are &lt;, &gt; and = with an optional second character. Anything else
        /// leaves the parser where it was and returns the marker &lt;notoperation&gt;.
        /// </summary>
        public static string M_operation(Ref_obj X_P)
        {
            string Result = "";
            // Only OutOfMemoryException is caught; it is reported, rethrown when Recursion_counter
            // is above 1, and otherwise the method returns an empty string.
            try
            {
                ((C_Text_parser)X_P.Obj).Do.M_Skip_sp();
                int Ident_number = -1; // neznámý
                string ch = ((C_Text_parser)X_P.Obj).Do.M_Next_char();

                // Appending a null character makes index 0 valid even when the parser returns an
                // empty string at end of input; the resulting null character matches no case, so
                // Ident_number stays -1.
                switch ((ch + "\0")[0])
                {
                    case '+':
                        // The equality test requires the peeked text to be exactly this one
                        // character, not merely to start with it.
                        if (ch == "+")
                        {
                            Ident_number = 0;
                        }
                        break;

                    case '-':
                        if (ch == "-")
                        {
                            Ident_number = 0;
                        }
                        break;

                    case '/':
                        if (ch == "/")
                        {
                            Ident_number = 0;
                        }
                        break;

                    case '%':
                        if (ch == "%")
                        {
                            Ident_number = 0;
                        }
                        break;

                    case '^':
                        if (ch == "^")
                        {
                            Ident_number = 0;
                        }
                        break;

                    case '$':
                        if (ch == "$")
                        {
                            Ident_number = 0;
                        }
                        break;

                    case '#':
                        if (ch == "#")
                        {
                            Ident_number = 0;
                        }
                        break;

                    case '*':
                        if (ch == "*")
                        {
                            Ident_number = 1;
                        }
                        break;

                    case '.':
                        if (ch == ".")
                        {
                            Ident_number = 2;
                        }
                        break;

                    case '<':
                        if (ch == "<") { Ident_number = 3; }
                        break;

                    case '>':
                        if (ch == ">")
                        {
                            Ident_number = 4;
                        }
                        break;

                    case '=':
                        if (ch == "=")
                        {
                            Ident_number = 5;
                        }
                        break;

                    // These characters leave Ident_number at -1 and so fall to the default branch
                    // without being consumed.
                    case '&':
                        break;

                    case '\'':
                        break;
                    case '(':
                        break;

                    case ')':
                        break;

                    case ',':
                        break;

                }
                switch (Ident_number)
                {
                    case 0:
                        // The operator character is read again before it is skipped, so Result is
                        // that character and the parser moves past it.
                        Result = ((C_Text_parser)X_P.Obj).Do.M_Next_char();
                        ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                        break;

                    case 1:
                        if (((C_Text_parser)X_P.Obj).Do.M_Symbol("**"))
                        {
                            // Result is still empty at this point, so appending gives exactly **;
                            // the else branch skips the single * itself.
                            Result = Result + "**";
                        }
                        else
                        {
                            Result = "*";
                            ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                        }
                        break;

                    case 2:
                        ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                        // The opening dot is skipped first, and the text returned by M_Skip_to is
                        // wrapped in dots, so AND becomes .AND.
                        Result = "." + ((C_Text_parser)X_P.Obj).Do.M_Skip_to(".") + ".";
                        if (".".Equals(((C_Text_parser)X_P.Obj).Do.M_Next_char()))
                        {
                            ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                        }
                        else
                        {
                            // When no closing dot follows, the marker is appended to the dotted
                            // text instead of consuming a character.
                            Result = Result + "<waiting '.'>";
                        }
                        break;

                    case 3:
                        // Same pattern as the * case: the two-character form is tried first, and
                        // otherwise the single character is returned and skipped explicitly.
                        if (((C_Text_parser)X_P.Obj).Do.M_Symbol("<="))
                        {
                            Result = "<=";
                        }
                        else
                        {
                            Result = "<";
                            ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                        }
                        break;

                    case 4:
                        if (((C_Text_parser)X_P.Obj).Do.M_Symbol(">="))
                        {
                            Result = ">=";
                        }
                        else
                        {
                            Result = ">";
                            ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                        }
                        break;

                    case 5:
                        if (((C_Text_parser)X_P.Obj).Do.M_Symbol("=="))
                        {
                            Result = "==";
                        }
                        else
                        {
                            Result = "=";
                            ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                        }
                        break;

                    default:
                        // Nothing was consumed on this path, so the caller can try another kind of
                        // token at the same position.
                        Result = "<notoperation>";
                        break;

                }
            }
            catch (OutOfMemoryException e) { AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) { throw; } Result = ""; }
            return Result;
        }

        /// <summary>
        /// Collects consecutive decimal digits starting at the parser's current position and stops
        /// at the first non-digit, leaving the parser on it; for 123+ it returns 123 with the
        /// parser on +. If no digit is found it returns an empty string.
        /// </summary>
        public static string M_number(Ref_obj X_P)
        {
            int i = 0;
            string Result = "";
            try
            {
                int k = ((C_Text_parser)X_P.Obj).F_Pos;
                int l = ((C_Text_parser)X_P.Obj).Do.M_Last();
                // The loop runs at most from F_Pos up to and including M_Last, so the scan cannot
                // run past the remaining characters; i only counts steps, and reading is done
                // through M_Next_char.
                l++;
                for (i = k; i < l; ++i)
                {
                    // Decrements the shared activity counter on each step and calls
                    // check_long_operation once it goes below zero.
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    // String.Contains returns true for an empty argument, so at end of input an
                    // empty next character counts as a digit and adds nothing; in that case the
                    // loop bound is what ends the scan.
                    if ("0123456789".Contains(((C_Text_parser)X_P.Obj).Do.M_Next_char()))
                    {
                        Result = Result + ((C_Text_parser)X_P.Obj).Do.M_Next_char();
                        ((C_Text_parser)X_P.Obj).Do.M_Skip_char();
                    }
                    else
                    {
                        return Result;
                    }
                }
                return Result;
            }
            catch (OutOfMemoryException e) { AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) { throw; } return ""; }
        }
    }

    /// <summary>
    /// A method table for the NONE and Dummy objects in which each method returns false, 0 or an
    /// empty string, or does nothing, so calls made through those objects have no effect.
    /// </summary>
    public class Noneclass_C_Syntax_foxpro : Methods_C_Syntax_foxpro
    {
        public Noneclass_C_Syntax_foxpro(C_Syntax_foxpro obj_this) : base(obj_this) { }

        public override void Erase() { }
        public override bool M_Is_keyword(string X_Ident) { return false; }
        public override bool M_Should_color(string X_Ident) { return false; }
        public override string M_Is_important(string X_Line, int X_From) { return ""; }
        public override bool M_Is_block(Ref_obj X_Source, int X_At_line) { return false; }
        public override bool M_Is_function(string X_Line) { return false; }
        public override int M_Nesting_level(Ref_obj X_Source, int X_At_line) { return 0; }
        public override bool M_Is_end(Ref_obj X_Source, int X_At_line) { return false; }
        public override int M_Find_start_of_block(Ref_obj X_Source, int X_End_line) { return 0; }
        public override int M_Find_end_of_block(Ref_obj X_Source, int X_Start_line) { return 0; }
        public override int M_Find_loop_above(Ref_obj X_Source, int X_Line) { return 0; }
        public override bool M_Is_continue_break(string X_Keyw) { return false; }
        public override bool M_Is_start_of_string(string X_Line, int X_From) { return false; }
        public override int M_String_len(string X_Line, int X_From) { return 0; }
        public override bool M_Split_line(string X_Line, ArrayStr X_Splitted) { return false; }
        public override bool M_split_expr(Ref_obj X_P, ArrayStr X_O) { return false; }
        public override bool M_split_iif(Ref_obj X_P, ArrayStr X_O) { return false; }
        public override void M_expr(Ref_obj X_P, ArrayStr X_O) { }
        public override void M_operand(Ref_obj X_P, ArrayStr X_O) { }
        public override void M_parameters(Ref_obj X_P, ArrayStr X_O) { }
    }
}
