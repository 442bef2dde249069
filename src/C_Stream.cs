/*
 * Holds the state shared by the byte streams: closed flag, encoding index, auto-detect switch,
 * line buffer and buffer size. It exposes these through RTTI indexes 0 to 5 so generic code can
 * read and set them by number. New gives a stream with a 4096 line buffer size; New_nofields
 * leaves the C# defaults, and init_class uses it for the NONE and dummy objects. The static
 * helpers turn an encoding index into a .NET Encoding and a code-unit size; C_Text_file also uses
 * the first.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Base of the byte streams (C_File_stream, C_Memory_stream). It keeps the text state shared by
    /// both: the encoding (an index into C_String_functions.Names_E_encoding), the closed flag and
    /// the line buffer size. Its methods read and write text lines through the byte primitives of
    /// the subclass.
    /// </summary>
    public class C_Stream : AL4_object
    {
        public static int First_localize_item;
        public static C_Stream NoneObj_C_Stream;
        public static C_Stream DummyObj_C_Stream;

        public bool F_is_closed_stream;
        public byte F_Encoding;
        public bool F_Disable_auto_detect;
        /// <summary>
        /// The initialiser keeps the buffer "" rather than null, including for objects made by
        /// New_nofields, which skip Do_init_fields.
        /// </summary>
        public string F_line_buf = "";
        /// <summary>
        /// New sets it to 4096; New_nofields leaves it 0.
        /// </summary>
        public int F_size_line_buf;
        public static FixAStr DATA;

        public override int RTTI_object_type() { return 63; }
        public override int RTTI_object_field_count() { return 6; }
        /// <summary>
        /// The same order and names as indexes 0 to 5 of C_File_stream's RTTI.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "is_closed_stream";
                case 1: return "Encoding";
                case 2: return "Disable_auto_detect";
                case 3: return "line_buf";
                case 4: return "size_line_buf";
                case 5: return "DATA";
                // Indexes outside 0 to 5 have no name and give "".
                default: return "";
            }
        }
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // Each field answers only the What values listed; any other What, or any index
                // past 5, ends at return 0.
                case 0: switch (What) { case 0: return 1; case 3: return 0; } break;
                case 1: switch (What) { case 0: return 140; case 3: return 1; } break;
                case 2: switch (What) { case 0: return 1; case 3: return 1; } break;
                case 3: switch (What) { case 0: return 5; case 3: return 0; } break;
                case 4: switch (What) { case 0: return 3; case 3: return 0; } break;
                case 5: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
            }
            return 0;
        }
        /// <summary>
        /// Only line_buf, at index 3, has a string value; every other index gives "".
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 3: return F_line_buf;
                default: return "";
            }
        }
        /// <summary>
        /// Only indexes 0 and 2 are bools. The false returned for the others tells the caller
        /// nothing was set.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: F_is_closed_stream = Value; return true;
                case 2: F_Disable_auto_detect = Value; return true;
                default: return false;
            }
        }
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                // Only the low byte is kept: 258 stores 2 (UTF8) in an unchecked build.
                case 1: F_Encoding = (byte)Value; return true;
                case 4: F_size_line_buf = Value; return true;
                default: return false;
            }
        }
        /// <summary>
        /// The class has no real fields, so setting one never succeeds.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { return false; }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 3: F_line_buf = Value; return true;
                default: return false;
            }
        }

        /// <summary>
        /// For the NONE object this yields the dummy, so writes do not reach the shared NONE
        /// stream.
        /// </summary>
        public C_Stream Write { get { return (C_Stream)write; } set { write = value; } }

        public static Ref_obj New()
        {
            C_Stream Result = new C_Stream();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // Fields are initialised after the links and write target are in place; the caller
            // receives the hard link.
            Do_init_fields(Result);
            return Result.hard_link;
        }
        public static void Do_init_fields(C_Stream Result)
        {
            Result.F_is_closed_stream = false;
            Result.F_Encoding = 0;
            Result.F_Disable_auto_detect = false;
            Result.F_line_buf = "";
            Result.F_size_line_buf = 4096;
        }
        /// <summary>
        /// Skips Do_init_fields: F_Encoding stays 0, F_size_line_buf 0, and the flags false.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Stream Result = new C_Stream();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// Must run before NONE_obj_instance, which otherwise dereferences a null NoneObj_C_Stream.
        /// The NONE stream gets hard count -1, the dummy as its write target, and do-nothing
        /// methods like the dummy.
        /// </summary>
        public static void init_class_C_Stream()
        {
            NoneObj_C_Stream = (C_Stream)New_nofields().Obj;
            NoneObj_C_Stream.hard_link.Count = -1;
            NoneObj_C_Stream.Is_NONE_object = true;
            DummyObj_C_Stream = (C_Stream)New_nofields().Obj;
            NoneObj_C_Stream.write = DummyObj_C_Stream;
            NoneObj_C_Stream.DO = new Noneclass_C_Stream(NoneObj_C_Stream);
            DummyObj_C_Stream.DO = new Noneclass_C_Stream(DummyObj_C_Stream);
        }
        /// <summary>
        /// Null, because this class derives directly from AL4_object and has no base NONE object.
        /// </summary>
        public override AL4_object NONE_base_obj() { return null; }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Stream.hard_link; }
        public Methods_C_Stream Do { get { return (Methods_C_Stream)DO; } }
        public C_Stream() { DO = new Methods_C_Stream(this); }

        /// <summary>
        /// The .NET encoding for an AL4 encoding index (order of C_String_functions.Names_E_encoding:
        /// DEFAULT, ASCII, UTF8, UTF16, UTF16_BIG, UTF7, UTF32, UTF32_BIG); DEFAULT is the system code
        /// page, UTF-8 included, or the ANSI one where that is ASCII (Mono without a locale). None of
        /// them writes a preamble by itself; M_Write_bom does that.
        /// </summary>
        public static System.Text.Encoding M_dotnet_encoding(byte X_E)
        {
            // Example: 3 gives little-endian UTF-16 with no preamble, and 4 the big-endian form.
            // Indexes 0 and 8 or higher fall to the default branch.
            switch (X_E)
            {
                case 1: return System.Text.Encoding.ASCII;
                case 2: return new System.Text.UTF8Encoding(false);
                case 3: return new System.Text.UnicodeEncoding(false, false);
                case 4: return new System.Text.UnicodeEncoding(true, false);
                case 5: return System.Text.Encoding.UTF7;
                case 6: return new System.Text.UTF32Encoding(false, false);
                case 7: return new System.Text.UTF32Encoding(true, false);
                // Code page 65001 is UTF-8. Elsewhere C_Text_file.Ansi keeps the system page
                // unless it is ASCII (20127), where it picks Windows-1252, or Latin-1 if 1252 is
                // not available.
                default: return System.Text.Encoding.Default.CodePage == 65001 ? System.Text.Encoding.Default : C_Text_file.Ansi();
            }
        }

        /// <summary>
        /// Bytes per code unit: 2 for UTF16, 4 for UTF32, else 1. Line ends are looked for on unit
        /// boundaries.
        /// </summary>
        public static int M_unit_size(byte X_E)
        {
            // Example: UTF16_BIG (4) gives 2 and UTF32 (6) gives 4. DEFAULT, UTF8, UTF7 and any
            // unknown index, such as 9, give 1.
            switch (X_E)
            {
                case 3: case 4: return 2;
                case 6: case 7: return 4;
                default: return 1;
            }
        }

        static C_Stream()
        {
            First_localize_item = 0;
            DATA = new FixAStr(new string[] { "" });
        }
    }

    /// <summary>
    /// Methods of the NONE and dummy streams: nothing is read or written.
    /// </summary>
    public class Noneclass_C_Stream : Methods_C_Stream
    {
        /// <summary>
        /// Every read gives 0, false or "", and every write or setting is ignored. Size and
        /// position stay 0.
        /// </summary>
        public Noneclass_C_Stream(C_Stream obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override double M_Size() { return 0; }
        public override double M_Position() { return 0; }
        public override void M_Set_pos(double X_New, byte X_Disp) { }
        public override bool M_Ended() { return false; }
        public override void M_Close() { }
        public override bool M_Closed() { return false; }
        public override bool M_Load_bytes(ArrayByte X_Dest, int X_Count) { return false; }
        public override int M_Read_bytes(ArrayByte X_Dest) { return 0; }
        public override int M_Save_bytes(ArrayByte X_Source) { return 0; }
        public override void M_Set_encoding(byte X_E) { }
        public override void M_Detect_encoding() { }
        public override void M_Write_bom() { }
        public override void M_Write_line(string X_S) { }
        public override string M_Get_line() { return ""; }
    }
}
