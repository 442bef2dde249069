/*
 * Fills the given list with one line per localization entry, taking names and texts by the same
 * index, so untranslated entries show as bracketed names and translated ones as name=value.
 */
using AL4;
using m = AL4.AL4_system;

namespace AL4_project
{
    /// <summary>
    ///  Initializer of AL4 enum Localize_str.
    /// </summary>
    public class NATIVE_Localize_str
    {
		public static void do_Get_untranslated_strings(ArrayStr X_S)
        {
            for (int i = 0; i < AL4_system.Localize_str.Length; i++ )
            {
                // An entry is untranslated when its text is empty or equals the " #QU#QU " marker.
                if ( (AL4.AL4_system.Localize_str[i] == "") || (AL4.AL4_system.Localize_str[i] == " #QU#QU ") )
                {
                    // A name already starting with '[' is added unchanged, so it is not bracketed
                    // twice; "Save" becomes "[Save]".
                    if ((AL4.AL4_system.Localize_name[i][0] != '['))
                    {
                        X_S.Add("[" + AL4.AL4_system.Localize_name[i] + "]");
                    }
                    else
                    {
                        X_S.Add(AL4.AL4_system.Localize_name[i]);
                    }
                }
                else
                {
                    // Example: name "Save" with text "Store" gives "Save=Store".
                    X_S.Add(AL4.AL4_system.Localize_name[i] + "=" + AL4.AL4_system.Localize_str[i]);
                }
            }
        }

    }
}
