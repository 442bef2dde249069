using System;
using System.Globalization;
using System.IO;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Settings kept from one run to the next. Each application name (F_App, e.g. "IDE.AL4") is a
    /// text file "&lt;APP NAME&gt;.ini" in the user's configuration folder
    /// (Environment.SpecialFolder.ApplicationData), holding sections "[name]" of lines
    /// "key=value". Names of applications, sections and keys ignore letter case. A section name
    /// may have parents: "State\Secondary.Window" lies under "State".
    /// F_Scope 0 reads only the section; any other scope (AL4_constants.C_Config_el
    /// .idc_current_and_all_parents) reads a key missing from the section from its parents,
    /// nearest first. Changes always go to the section itself. A config made by
    /// M_New_write_config stores each change in the file at once; one made by
    /// M_New_read_config keeps changes in memory only.
    /// Values are text: integers and reals in invariant notation, booleans as 1 and 0; "%", CR
    /// and LF in a value are written as %25, %0D and %0A.
    /// </summary>
    public class C_Config : AL4_object
    {
        public static C_Config NoneObj_C_Config;
        public static C_Config DummyObj_C_Config;
        public string F_App;
        public string F_Section;
        public int F_Scope;
        public bool F_Writable;
        public DynAStr F_Lines;

        public static Ref_obj New()
        {
            C_Config result = new C_Config();
            result.hard_link = new Ref_obj(result, 0);
            result.weak_link = new Ref_obj(result, 1);
            result.write = result;
            Do_init_fields(result);
            return result.hard_link;
        }
        public static void Do_init_fields(C_Config Result)
        {
            Result.F_App = "";
            Result.F_Section = "";
            Result.F_Scope = 0;
            Result.F_Writable = false;
            Result.F_Lines = new DynAStr();
        }
        public static Ref_obj New_nofields()
        {
            C_Config result = new C_Config();
            result.hard_link = new Ref_obj(result, 2);
            result.weak_link = new Ref_obj(result, 1);
            result.write = result;
            return result.hard_link;
        }
        public static void init_class_C_Config()
        {
            NoneObj_C_Config = (C_Config)New_nofields().Obj;
            NoneObj_C_Config.hard_link.Count = -1;
            NoneObj_C_Config.Is_NONE_object = true;
            DummyObj_C_Config = (C_Config)New_nofields().Obj;
            NoneObj_C_Config.write = DummyObj_C_Config;
            NoneObj_C_Config.DO = new Noneclass_C_Config(NoneObj_C_Config);
            DummyObj_C_Config.DO = new Noneclass_C_Config(DummyObj_C_Config);
        }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Config.hard_link; }
        public Methods_C_Config Do
        {
            get { return (Methods_C_Config)DO; }
        }
        public C_Config()
        {
            DO = new Methods_C_Config(this);
        }

        /// <summary>
        /// The settings of X_App, section X_Section, as they are now in the file; changes made
        /// through it are not stored.
        /// </summary>
        public static Ref_obj M_New_read_config(string X_App, int X_Scope, string X_Section)
        {
            return Open(X_App, X_Scope, X_Section, false);
        }

        /// <summary>
        /// The settings of X_App, section X_Section; every change made through it is stored in
        /// the file at once.
        /// </summary>
        public static Ref_obj M_New_write_config(string X_App, int X_Scope, string X_Section)
        {
            return Open(X_App, X_Scope, X_Section, true);
        }

        /// <summary>
        /// The new config comes with one hard reference, which the caller takes over
        /// (Object_assign_hard_noincref).
        /// </summary>
        static Ref_obj Open(string X_App, int X_Scope, string X_Section, bool X_Writable)
        {
            Ref_obj Result = NoneObj_C_Config.hard_link;
            AL4_object.Object_assign_hard(ref Result, New().Obj);
            C_Config c = (C_Config)Result.Obj.write;
            c.F_App = X_App;
            c.F_Section = X_Section;
            c.F_Scope = X_Scope;
            c.F_Writable = X_Writable;
            Reload(c);
            return Result;
        }

        /// <summary>
        /// The file of the application name X_App.
        /// </summary>
        public static string File_of(string X_App)
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if ("".Equals(dir)) dir = C_System_functions.M_Start_dir();
            return Path.Combine(dir, X_App.ToUpperInvariant() + ".ini");
        }

        static void Reload(C_Config X_C)
        {
            int encoding = 2;
            C_Text_file.Load(File_of(X_C.F_App), ref encoding, X_C.F_Lines);
        }

        static void Store(C_Config X_C)
        {
            string path = File_of(X_C.F_App);
            try { Directory.CreateDirectory(Path.GetDirectoryName(path)); }
            catch (Exception exc) { AL4_system.Any_exception(exc); return; }
            C_Text_file.Save(path, 2, X_C.F_Lines, "\n");
        }

        static bool Is_header(string X_Line)
        {
            return X_Line.StartsWith("[") && X_Line.EndsWith("]");
        }

        /// <summary>
        /// Index of the header line of section X_Section, or -1.
        /// </summary>
        static int Find_section(ArrayStr X_Lines, string X_Section)
        {
            string header = "[" + X_Section + "]";
            for (int i = 0; i < X_Lines.Count; i++)
            {
                if (string.Equals(X_Lines.get_str(i).Trim(), header, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        /// <summary>
        /// Index of the line of X_Key in the section whose header is at X_Header, or -1.
        /// </summary>
        static int Find_key(ArrayStr X_Lines, int X_Header, string X_Key)
        {
            if (X_Header < 0) return -1;
            for (int i = X_Header + 1; i < X_Lines.Count; i++)
            {
                string line = X_Lines.get_str(i);
                if (Is_header(line.Trim())) break;
                int eq = line.IndexOf('=');
                if (eq >= 0 && string.Equals(line.Substring(0, eq).Trim(), X_Key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        /// <summary>
        /// The value of X_Key as the scope finds it; false when no section in reach has it.
        /// </summary>
        public static bool Lookup(C_Config X_C, string X_Key, out string X_Value)
        {
            string section = X_C.F_Section;
            while (true)
            {
                int line = Find_key(X_C.F_Lines, Find_section(X_C.F_Lines, section), X_Key);
                if (line >= 0)
                {
                    string s = X_C.F_Lines.get_str(line);
                    X_Value = Unescape(s.Substring(s.IndexOf('=') + 1));
                    return true;
                }
                int parent = section.LastIndexOf('\\');
                if (X_C.F_Scope == 0 || parent < 0) break;
                section = section.Substring(0, parent);
            }
            X_Value = "";
            return false;
        }

        /// <summary>
        /// Sets X_Key of the section to X_Value (removes it when X_Value is null); a write config
        /// first rereads the file, so changes made meanwhile by others stay, and stores it after.
        /// </summary>
        public static void Change(C_Config X_C, string X_Key, string X_Value)
        {
            if (X_C.F_Writable) Reload(X_C);
            ArrayStr lines = X_C.F_Lines;
            int header = Find_section(lines, X_C.F_Section);
            int line = Find_key(lines, header, X_Key);
            if (X_Value == null)
            {
                if (line < 0) return;
                lines.Delete(line);
            }
            else if (line >= 0)
            {
                lines.set_str(line, X_Key + "=" + Escape(X_Value));
            }
            else if (header >= 0)
            {
                int last = header;
                for (int i = header + 1; i < lines.Count; i++)
                {
                    string s = lines.get_str(i).Trim();
                    if (Is_header(s)) break;
                    if (!"".Equals(s)) last = i;
                }
                lines.Insert(last + 1, X_Key + "=" + Escape(X_Value));
            }
            else
            {
                if (lines.Count > 0) lines.Add("");
                lines.Add("[" + X_C.F_Section + "]");
                lines.Add(X_Key + "=" + Escape(X_Value));
            }
            if (X_C.F_Writable) Store(X_C);
        }

        static string Escape(string X_S)
        {
            return X_S.Replace("%", "%25").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        static string Unescape(string X_S)
        {
            return X_S.Replace("%0A", "\n").Replace("%0D", "\r").Replace("%25", "%");
        }
    }

    public class Methods_C_Config : Methods_AL4_object
    {
        public new C_Config THIS { get { return (C_Config)This_obj; } }
        public Methods_C_Config(C_Config obj_this) { This_obj = obj_this; }

        string Value(string X_Key)
        {
            string value;
            C_Config.Lookup((C_Config)THIS.hard_link.Obj, X_Key, out value);
            return value;
        }

        /// <summary>
        /// True when the key has a value in reach of the scope.
        /// </summary>
        public virtual bool M_Present(string X_Key)
        {
            string value;
            return C_Config.Lookup((C_Config)THIS.hard_link.Obj, X_Key, out value);
        }

        /// <summary>
        /// The value as text; "" when absent.
        /// </summary>
        public virtual string M_Str(string X_Key)
        {
            return Value(X_Key);
        }

        /// <summary>
        /// The value as an integer (a real is rounded); 0 when absent or not a number.
        /// </summary>
        public virtual int M_Int(string X_Key)
        {
            return AL4_system.RealAsInt(C_Mathematics.M_Real(Value(X_Key)));
        }

        /// <summary>
        /// The value as a real; 0 when absent or not a number.
        /// </summary>
        public virtual double M_Real(string X_Key)
        {
            return C_Mathematics.M_Real(Value(X_Key));
        }

        /// <summary>
        /// True for "true" or "yes" in any case or a number other than 0; false otherwise and when
        /// absent.
        /// </summary>
        public virtual bool M_Bool(string X_Key)
        {
            string s = Value(X_Key).Trim().ToLowerInvariant();
            if (s == "true" || s == "yes") return true;
            return C_Mathematics.M_Real(s) != 0;
        }

        public virtual void M_Set_s(string X_Key, string X_Value)
        {
            THIS.hard_link.Count += 2;
            try { C_Config.Change((C_Config)THIS.hard_link.Obj.write, X_Key, X_Value); }
            finally { THIS.hard_link.Ref_dec_hard(); }
        }

        public virtual void M_Set_i(string X_Key, int X_Value)
        {
            M_Set_s(X_Key, X_Value.ToString(CultureInfo.InvariantCulture));
        }

        public virtual void M_Set_r(string X_Key, double X_Value)
        {
            M_Set_s(X_Key, X_Value.ToString("R", CultureInfo.InvariantCulture));
        }

        public virtual void M_Set_b(string X_Key, bool X_Value)
        {
            M_Set_s(X_Key, X_Value ? "1" : "0");
        }

        /// <summary>
        /// Removes the key from the section itself (a parent keeps its value).
        /// </summary>
        public virtual void M_Delete_value(string X_Key)
        {
            THIS.hard_link.Count += 2;
            try { C_Config.Change((C_Config)THIS.hard_link.Obj.write, X_Key, null); }
            finally { THIS.hard_link.Ref_dec_hard(); }
        }
    }

    public class Noneclass_C_Config : Methods_C_Config
    {
        public Noneclass_C_Config(C_Config obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override bool M_Present(string X_Key) { return false; }
        public override string M_Str(string X_Key) { return ""; }
        public override int M_Int(string X_Key) { return 0; }
        public override double M_Real(string X_Key) { return 0; }
        public override bool M_Bool(string X_Key) { return false; }
        public override void M_Set_s(string X_Key, string X_Value) { }
        public override void M_Set_i(string X_Key, int X_Value) { }
        public override void M_Set_r(string X_Key, double X_Value) { }
        public override void M_Set_b(string X_Key, bool X_Value) { }
        public override void M_Delete_value(string X_Key) { }
    }
}
