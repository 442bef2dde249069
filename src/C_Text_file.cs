using System;
using System.IO;
using System.Text;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// A text file read and written as a whole, one array item a line. F_Encoding is an index of
    /// C_String_functions.Names_E_encoding: 0 DEFAULT, 1 ASCII (the ANSI code page), 2 UTF8,
    /// 3 UTF16, 4 UTF16_BIG, 5 UTF7, 6 UTF32, 7 UTF32_BIG.
    /// Reading: a byte order mark decides the encoding (and is dropped); without one the file is
    /// read in F_Encoding, where DEFAULT means UTF-8 when the bytes are valid UTF-8, else ANSI.
    /// Lines may end with CR LF, LF or CR; a last line ending adds no empty line.
    /// Writing: every line ends with CR LF (LF for M_Unix_text_save); UTF-16 and UTF-32 files
    /// start with a byte order mark, UTF-8 and ANSI files do not; DEFAULT writes in the system
    /// code page (UTF-8 in a UTF-8 locale; the ANSI one where that is ASCII).
    /// </summary>
    public class C_Text_file : AL4_object
    {
        public static C_Text_file NoneObj_C_Text_file;
        public static C_Text_file DummyObj_C_Text_file;
        public string F_Path;
        public int F_Encoding;

        public static Ref_obj New()
        {
            C_Text_file result = new C_Text_file();
            result.hard_link = new Ref_obj(result, 0);
            result.weak_link = new Ref_obj(result, 1);
            result.write = result;
            Do_init_fields(result);
            return result.hard_link;
        }
        public static void Do_init_fields(C_Text_file Result)
        {
            Result.F_Path = "";
            Result.F_Encoding = 0;
        }
        public static Ref_obj New_nofields()
        {
            C_Text_file result = new C_Text_file();
            result.hard_link = new Ref_obj(result, 2);
            result.weak_link = new Ref_obj(result, 1);
            result.write = result;
            return result.hard_link;
        }
        public static void init_class_C_Text_file()
        {
            NoneObj_C_Text_file = (C_Text_file)New_nofields().Obj;
            NoneObj_C_Text_file.hard_link.Count = -1;
            NoneObj_C_Text_file.Is_NONE_object = true;
            DummyObj_C_Text_file = (C_Text_file)New_nofields().Obj;
            NoneObj_C_Text_file.write = DummyObj_C_Text_file;
            NoneObj_C_Text_file.DO = new Noneclass_C_Text_file(NoneObj_C_Text_file);
            DummyObj_C_Text_file.DO = new Noneclass_C_Text_file(DummyObj_C_Text_file);
        }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Text_file.hard_link; }
        public Methods_C_Text_file Do
        {
            get { return (Methods_C_Text_file)DO; }
        }
        public C_Text_file()
        {
            DO = new Methods_C_Text_file(this);
        }

        /// <summary>
        /// Replaces X_Lines with the lines of the file (none when it is missing); X_Encoding as in
        /// F_Encoding.
        /// </summary>
        public static void M_From_text_file(ArrayStr X_Lines, string X_Path, int X_Encoding)
        {
            int encoding = X_Encoding;
            Load(X_Path, ref encoding, X_Lines);
        }

        /// <summary>
        /// Writes X_Lines to the file in X_Encoding, each line ending with CR LF.
        /// </summary>
        public static void M_To_text_file(ArrayStr X_Lines, string X_Path, int X_Encoding)
        {
            Save(X_Path, X_Encoding, X_Lines, "\r\n");
        }

        /// <summary>
        /// Replaces X_Lines with the lines of the file, read as encoding DEFAULT.
        /// </summary>
        public static void M_Text_load(string X_Path, ArrayStr X_Lines)
        {
            int encoding = 0;
            Load(X_Path, ref encoding, X_Lines);
        }

        /// <summary>
        /// Writes the lines in encoding DEFAULT, each ending with CR LF.
        /// </summary>
        public static void M_Text_save(string X_Path, ArrayStr X_Lines)
        {
            Save(X_Path, 0, X_Lines, "\r\n");
        }

        /// <summary>
        /// Writes the lines in encoding DEFAULT, each ending with LF only (shell scripts).
        /// </summary>
        public static void M_Unix_text_save(string X_Path, ArrayStr X_Lines)
        {
            Save(X_Path, 0, X_Lines, "\n");
        }

        /// <summary>
        /// The ANSI code page of the system; where the system code page is UTF-8 (Linux, macOS)
        /// or ASCII (Mono without a locale), Windows-1252, or Latin-1 when that is not installed.
        /// </summary>
        public static Encoding Ansi()
        {
            Encoding def = Encoding.Default;
            if (def.CodePage != 65001 && def.CodePage != 20127) return def;
            try { return Encoding.GetEncoding(1252); }
            catch (Exception) { return Encoding.GetEncoding(28591); }
        }

        /// <summary>
        /// The .NET encoding of an index as C_Stream reads it, except that 1 is the ANSI code page.
        /// </summary>
        static Encoding Of_index(int X_Encoding)
        {
            return X_Encoding == 1 ? Ansi() : C_Stream.M_dotnet_encoding((byte)X_Encoding);
        }

        static bool Starts(byte[] X_B, params byte[] X_Mark)
        {
            if (X_B.Length < X_Mark.Length) return false;
            for (int i = 0; i < X_Mark.Length; i++) if (X_B[i] != X_Mark[i]) return false;
            return true;
        }

        /// <summary>
        /// Text of the file bytes. A byte order mark sets X_Encoding (2, 3, 4, 6 or 7) and is not
        /// part of the text. Without one, X_Encoding is used; DEFAULT (0) becomes 2 for valid
        /// UTF-8 with non-ASCII bytes, 1 for other non-ASCII bytes, and stays 0 for pure ASCII.
        /// </summary>
        public static string Decode(byte[] X_Bytes, ref int X_Encoding)
        {
            int skip = 0;
            if (Starts(X_Bytes, 0xEF, 0xBB, 0xBF)) { X_Encoding = 2; skip = 3; }
            else if (Starts(X_Bytes, 0xFF, 0xFE, 0x00, 0x00)) { X_Encoding = 6; skip = 4; }
            else if (Starts(X_Bytes, 0x00, 0x00, 0xFE, 0xFF)) { X_Encoding = 7; skip = 4; }
            else if (Starts(X_Bytes, 0xFF, 0xFE)) { X_Encoding = 3; skip = 2; }
            else if (Starts(X_Bytes, 0xFE, 0xFF)) { X_Encoding = 4; skip = 2; }
            else if (X_Encoding == 0 && Array.Exists(X_Bytes, b => b >= 0x80))
            {
                try
                {
                    string text = new UTF8Encoding(false, true).GetString(X_Bytes);
                    X_Encoding = 2;
                    return text;
                }
                catch (DecoderFallbackException)
                {
                    X_Encoding = 1;
                }
            }
            return Of_index(X_Encoding).GetString(X_Bytes, skip, X_Bytes.Length - skip);
        }

        /// <summary>
        /// Bytes of the text in X_Encoding, with a byte order mark (U+FEFF encoded) for UTF-16 and
        /// UTF-32.
        /// </summary>
        public static byte[] Encode(string X_Text, int X_Encoding)
        {
            bool mark = X_Encoding == 3 || X_Encoding == 4 || X_Encoding == 6 || X_Encoding == 7;
            return Of_index(X_Encoding).GetBytes(mark ? "\uFEFF" + X_Text : X_Text);
        }

        /// <summary>
        /// Replaces X_Lines with the lines of the file at X_Path and sets X_Encoding to the
        /// encoding read (see Decode). A missing or unreadable file leaves X_Lines empty.
        /// </summary>
        public static void Load(string X_Path, ref int X_Encoding, ArrayStr X_Lines)
        {
            X_Lines.Clear();
            string path = C_File_path.Native(X_Path);
            if (!File.Exists(path)) return;
            byte[] bytes;
            try { bytes = File.ReadAllBytes(path); }
            catch (Exception exc) { AL4_system.Any_exception(exc); return; }
            string[] lines = Decode(bytes, ref X_Encoding).Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            // A last line ending adds no empty line.
            int count = lines[lines.Length - 1] == "" ? lines.Length - 1 : lines.Length;
            for (int i = 0; i < count; i++) X_Lines.Add(lines[i]);
        }

        /// <summary>
        /// Writes every line of X_Lines followed by X_End to the file at X_Path, replacing it. A
        /// failure is reported through AL4_system.Any_exception.
        /// </summary>
        public static void Save(string X_Path, int X_Encoding, ArrayStr X_Lines, string X_End)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < X_Lines.Count; i++)
            {
                sb.Append(X_Lines.get_str(i));
                sb.Append(X_End);
            }
            C_System_functions.M_Stop_if_test(X_Path);
            try { File.WriteAllBytes(C_File_path.Native(X_Path), Encode(sb.ToString(), X_Encoding)); }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
        }
    }

    public class Methods_C_Text_file : Methods_AL4_object
    {
        public new C_Text_file THIS { get { return (C_Text_file)This_obj; } }
        public Methods_C_Text_file(C_Text_file obj_this) { This_obj = obj_this; }

        /// <summary>
        /// Replaces X_Lines with the lines of the file F_Path; F_Encoding becomes the encoding the
        /// file was read in (see C_Text_file.Decode).
        /// </summary>
        public virtual void M_Load(ArrayStr X_Lines)
        {
            THIS.hard_link.Count += 2;
            try
            {
                int encoding = ((C_Text_file)THIS.hard_link.Obj).F_Encoding;
                C_Text_file.Load(((C_Text_file)THIS.hard_link.Obj).F_Path, ref encoding, X_Lines);
                ((C_Text_file)THIS.hard_link.Obj.write).F_Encoding = encoding;
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Writes X_Lines to the file F_Path in F_Encoding, each line ending with CR LF.
        /// </summary>
        public virtual void M_Save(ArrayStr X_Lines)
        {
            THIS.hard_link.Count += 2;
            try
            {
                C_Text_file.Save(((C_Text_file)THIS.hard_link.Obj).F_Path, ((C_Text_file)THIS.hard_link.Obj).F_Encoding, X_Lines, "\r\n");
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
            }
        }
    }

    public class Noneclass_C_Text_file : Methods_C_Text_file
    {
        public Noneclass_C_Text_file(C_Text_file obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_Load(ArrayStr X_Lines) { }
        public override void M_Save(ArrayStr X_Lines) { }
    }
}
