using System;
using System.Collections.Generic;
using System.IO;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// File names and the file system. A path may separate its parts with "\" or "/"; the parts
    /// returned keep the separator the path had. On a system whose separator is "/", a "\" in a
    /// path handed to the file system is read as "/", so paths the program builds with
    /// C_String_functions.M_Path_sep work there too.
    /// </summary>
    public static class C_File_path
    {
        /// <summary>
        /// X_Path as the file system of this machine reads it.
        /// </summary>
        public static string Native(string X_Path)
        {
            if (X_Path == null) return "";
            if (Path.DirectorySeparatorChar == '/') return X_Path.Replace('\\', '/');
            return X_Path;
        }

        static int Last_separator(string X_Path)
        {
            return X_Path.LastIndexOfAny(new char[] { '\\', '/' });
        }

        /// <summary>
        /// The folder part including its final separator: "C:\a\b.txt" gives "C:\a\"; a bare
        /// name gives "".
        /// </summary>
        public static string M_Extract_path(string X_Path)
        {
            return X_Path.Substring(0, Last_separator(X_Path) + 1);
        }

        /// <summary>
        /// The name after the last separator, with its extension: "C:\a\b.txt" gives "b.txt".
        /// </summary>
        public static string M_Extract_file_name(string X_Path)
        {
            return X_Path.Substring(Last_separator(X_Path) + 1);
        }

        /// <summary>
        /// The extension of the name part with its dot: "a\b.Txt" gives ".Txt", "a.b\c" gives "".
        /// </summary>
        public static string M_Ext(string X_Path)
        {
            int dot = X_Path.LastIndexOf('.');
            if (dot <= Last_separator(X_Path)) return "";
            return X_Path.Substring(dot);
        }

        /// <summary>
        /// X_Path with its extension replaced by X_Ext (which brings its own dot); "" removes it:
        /// "a\b.txt" with ".bak" gives "a\b.bak", "a\b" with ".lng" gives "a\b.lng".
        /// </summary>
        public static string M_Change_ext(string X_Path, string X_Ext)
        {
            int dot = X_Path.LastIndexOf('.');
            if (dot <= Last_separator(X_Path)) return X_Path + X_Ext;
            return X_Path.Substring(0, dot) + X_Ext;
        }

        /// <summary>
        /// True when X_Path names an existing file (not a folder).
        /// </summary>
        public static bool M_Exists(string X_Path)
        {
            return File.Exists(Native(X_Path));
        }

        public static bool M_Directory_exists(string X_Path)
        {
            return Directory.Exists(Native(X_Path));
        }

        /// <summary>
        /// Creates the folder with any missing parents. A failure is reported through
        /// AL4_system.Any_exception and leaves the folder absent, which M_Directory_exists shows.
        /// </summary>
        public static void M_Create_dir(string X_Path)
        {
            try { Directory.CreateDirectory(Native(X_Path)); }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
        }

        /// <summary>
        /// Deletes the file. A file that cannot be deleted is reported and stays, which M_Exists
        /// then shows.
        /// </summary>
        public static void M_Delete_file(string X_Path)
        {
            try { File.Delete(Native(X_Path)); }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
        }

        /// <summary>
        /// Renames (moves) the file X_Old to X_New. An existing X_New is not replaced: then, as on
        /// any failure, the error is reported and nothing changes, which M_Exists shows.
        /// </summary>
        public static void M_Rename(string X_Old, string X_New)
        {
            try { File.Move(Native(X_Old), Native(X_New)); }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
        }

        /// <summary>
        /// Size in bytes and last write time (f_Modified, on the St_date_time scale) of a file; a
        /// folder gives size 0 and its time; a missing path gives zeros.
        /// </summary>
        public static Ref_obj M_File_detail(string X_Path)
        {
            Ref_obj Result = St_file_detail.New();
            string p = Native(X_Path);
            try
            {
                if (File.Exists(p))
                {
                    FileInfo fi = new FileInfo(p);
                    ((St_file_detail)Result.Obj.write).f_Size = fi.Length;
                    ((St_file_detail)Result.Obj.write).f_Modified = C_Date_time.Of_file_time(fi.LastWriteTimeUtc);
                }
                else if (Directory.Exists(p))
                {
                    ((St_file_detail)Result.Obj.write).f_Modified = C_Date_time.Of_file_time(Directory.GetLastWriteTimeUtc(p));
                }
            }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
            return Result;
        }

        /// <summary>
        /// The whole text of the file, decoded as C_Text_file reads a file of encoding 0 (by its
        /// byte order mark, else UTF-8 when the bytes are valid UTF-8, else ANSI). A missing or
        /// unreadable file gives "".
        /// </summary>
        public static string M_File_to_string(string X_Path)
        {
            byte[] bytes;
            string p = Native(X_Path);
            if (!File.Exists(p)) return "";
            try { bytes = File.ReadAllBytes(p); }
            catch (Exception exc) { AL4_system.Any_exception(exc); return ""; }
            int encoding = 0;
            return C_Text_file.Decode(bytes, ref encoding);
        }

        /// <summary>
        /// A size for people: below 1024 bytes "N B", then "N.N KB", "N.N MB", "N.N GB" (units of
        /// 1024). 1234567 gives "1.2 MB".
        /// </summary>
        public static string M_Format_size(int X_Bytes)
        {
            double size = X_Bytes;
            if (Math.Abs(size) < 1024) return X_Bytes.ToString() + " B";
            string[] units = { "KB", "MB", "GB" };
            int u = -1;
            while (u < units.Length - 1 && Math.Abs(size) >= 1024)
            {
                size /= 1024;
                u++;
            }
            return size.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " " + units[u];
        }

        /// <summary>
        /// Names in the folder, sorted by name ignoring case; each folder
        /// name carries C_String_functions.M_Path_sep() at its end when X_Folders is set.
        /// </summary>
        static List<string> Entries(string X_Dir, bool X_Folders)
        {
            List<string> names = new List<string>();
            string dir = Native(X_Dir);
            if (!Directory.Exists(dir)) return names;
            try
            {
                foreach (string f in Directory.GetFiles(dir)) names.Add(Path.GetFileName(f));
                if (X_Folders)
                {
                    foreach (string d in Directory.GetDirectories(dir)) names.Add(Path.GetFileName(d) + C_String_functions.M_Path_sep());
                }
            }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>
        /// Replaces the contents of X_Files with the names (without folder) of the files in
        /// X_Dir.
        /// </summary>
        public static void M_Catalog(string X_Dir, ArrayStr X_Files)
        {
            X_Files.Clear();
            foreach (string name in Entries(X_Dir, false)) X_Files.Add(name);
        }

        /// <summary>
        /// Replaces the contents of X_List with the names of the files and subfolders in X_Dir; a
        /// subfolder name ends with C_String_functions.M_Path_sep().
        /// </summary>
        public static void M_Get_cat(ArrayStr X_List, string X_Dir)
        {
            X_List.Clear();
            foreach (string name in Entries(X_Dir, true)) X_List.Add(name);
        }

        public class St_file_detail : Structure_any
        {
            public double f_Size;
            public double f_Modified;
            public static St_file_detail NoneObj_St_file_detail;
            public static St_file_detail DummyObj_St_file_detail;
            public override Ref_obj Clone()
            {
                var R = new St_file_detail(); R.hard_link = new Ref_obj(R, 0); R.weak_link = new Ref_obj(R, 1); R.Write = R;
                R.f_Size = f_Size;
                R.f_Modified = f_Modified;
                return R.hard_link;
            }
            public St_file_detail Write
            {
                get { return (St_file_detail)write; }
                set { write = value; }
            }
            public static Ref_obj New()
            {
                var OBJ = new St_file_detail(); OBJ.hard_link = new Ref_obj(OBJ, 0); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
                return OBJ.hard_link;
            }
            public static void Do_init_fields(St_file_detail Result)
            {
                Result.f_Size = 0.0;
                Result.f_Modified = 0.0;
            }
            public static Ref_obj New_nofields()
            {
                var OBJ = new St_file_detail(); OBJ.hard_link = new Ref_obj(OBJ, 2); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ;
                return OBJ.hard_link;
            }
            public static void init_class_St_file_detail()
            {
                NoneObj_St_file_detail = (St_file_detail)New_nofields().Obj; NoneObj_St_file_detail.hard_link.Count = -1; NoneObj_St_file_detail.Is_NONE_object = true;
                DummyObj_St_file_detail = (St_file_detail)New_nofields().Obj; NoneObj_St_file_detail.write = DummyObj_St_file_detail;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_file_detail.hard_link;
            }
        }
    }
}
