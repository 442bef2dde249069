using System;
using System.IO;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Native side of C_Localize_str: where the language files are, and reading and replacing
    /// the texts of AL4_system.Localize_str (named by AL4_system.Localize_name, same index).
    /// </summary>
    public static class C_NATIVE_Localize_str
    {
        static string Path_directory_lang = "";
        static bool Untranslated_saved;

        /// <summary>
        /// The language folder set by M_Set_path_directory_lang; "" until then.
        /// </summary>
        public static string M_Get_path_directory_lang()
        {
            return Path_directory_lang;
        }

        public static void M_Set_path_directory_lang(string X_Path)
        {
            Path_directory_lang = X_Path;
        }

        /// <summary>
        /// The user's own folder for language files, used where the language folder cannot be
        /// written: "&lt;configuration folder&gt;/&lt;program name&gt;/" (created when missing),
        /// ending with its separator.
        /// </summary>
        public static string M_Path_translated_strings()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Path.GetFileNameWithoutExtension(C_System_functions.M_Application_name()));
            try { Directory.CreateDirectory(dir); }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
            return dir + Path.DirectorySeparatorChar;
        }

        public static bool M_Are_untranslated_saved()
        {
            return Untranslated_saved;
        }

        public static void M_Set_untranslated_saved(bool X_Saved)
        {
            Untranslated_saved = X_Saved;
        }

        /// <summary>
        /// Adds one line per text: "name=text", or "[name]" for a text not translated yet.
        /// </summary>
        public static void M_Get_untranslated_strings(ArrayStr X_S)
        {
            NATIVE_Localize_str.do_Get_untranslated_strings(X_S);
        }

        /// <summary>
        /// Gives each text named in X_Keys the value at the same index of X_Values. The keys come
        /// in the order of M_Get_untranslated_strings, so key k names text k. Section lines
        /// ("[...]") change nothing.
        /// </summary>
        public static void M_Set_translated_strings(ArrayStr X_Keys, ArrayStr X_Values)
        {
            for (int k = 0; k < X_Keys.Count && k < X_Values.Count && k < AL4_system.Localize_str.Length; k++)
            {
                string key = X_Keys.get_str(k);
                if (!key.StartsWith("[") && AL4_system.Localize_name[k] == key) AL4_system.Localize_str[k] = X_Values.get_str(k);
            }
        }
    }
}
