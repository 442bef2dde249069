using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Translation of AL4 sources written with national keywords into the canonical (English)
    /// ones. The dictionary is kept in two parallel lists: F_Canonical_keyw and F_National_keyw
    /// (index for index), with F_Having_spaces and F_Having_special_symbols telling which national
    /// words are two words or hold symbols. The national word of a keyword is the text of the label
    /// named "K_" + the keyword (which C_Localize_str.M_Localize(lang, "K", ...) sets from the
    /// language file); a keyword without such a label stays as it is. A national text may give
    /// several variants separated by "|".
    /// </summary>
    public class Methods_C_Translation : Methods_AL4_object
    {
        public new C_Translation THIS { get { return (C_Translation)This_obj; } }
        public Methods_C_Translation(C_Translation obj_this) { This_obj = obj_this; }
        public Methods_C_Translation() { }

        // The canonical keywords, as the editor groups them (Methods_C_Ide_source.M_translate_from_lang),
        // and the DUMMY and TEMP words of M_Translate_class_from.
        static readonly string[] Keywords = { "ASSERT", "BASE", "BREAK", "BUT", "BY", "CALL", "CASE", "CLASS", "CONST",
            "CONSTANT", "CONSTRUCT", "CONTINUE", "DATA", "DEBUG", "DELETE", "DESC", "DESCENDANT", "DESTRUCT", "DISTINCT",
            "DOWNTO", "ELSE", "END", "ENUM", "ENUMERATION", "EXCEPT", "FALSE", "FOR", "FRIENDS", "FROM", "FUN", "FUNCTION",
            "GO", "HISTORY", "GROUP", "IMPORT", "IN", "INF", "INFINITE", "JOIN", "LEFT", "LIKE", "METHOD", "NAN", "NONE",
            "OBJECT", "ON", "OPERATOR", "ORDER", "OVERRIDE", "OWNED", "PUSH", "RECORD", "RESULT", "REVERT", "SCENARIO",
            "SELECT", "SET", "STOP", "STRUCTURE", "TO", "TODO", "TABLE", "THIS", "TEST", "TOP", "TRUE", "UPDATE", "WAIT",
            "WHERE", "BYTE", "BOOL", "BOOLEAN", "INT", "INTEGER", "REAL", "STR", "STRING", "DUMMY", "TEMP" };
        static readonly string[] Modifiers = { "ABANDONED", "ABSTRACT", "ANYWAY", "BAD", "BITWISE", "BYTES", "CALLBACK",
            "DEPRECATED", "DESTRUCTORS", "FLAGS", "FORGET", "GENERICS", "GETTER", "HANDLER", "IF", "INIT", "INITIALIZE",
            "MAXLEN", "MAXLENGTH", "NATIVE", "NEW", "OPERATORS", "POP", "PUBLIC", "READ", "READONLY", "RECURSIVE",
            "REPLACE", "RESTRICT", "REUSED", "SAFE", "SETTER", "SHORT_STR", "STATIC", "STOPPING", "STORE", "THEN",
            "TESTED", "UNCOOKED", "UNTESTED", "CLAMP", "INLINE", "TRAP", "UNROLL" };

        // The national word of a keyword: the label "K_" + keyword when it is translated.
        static string M_national(string X_Canonical)
        {
            int i = Array.IndexOf(AL4_system.Localize_name, "K_" + X_Canonical);
            if (i < 0 || "".Equals(AL4_system.Localize_str[i]) || " #QU#QU ".Equals(AL4_system.Localize_str[i]))
                return X_Canonical;
            return C_String_functions.M_Upper(C_String_functions.M_Trim(AL4_system.Localize_str[i]));
        }
        void M_add(string X_Canonical)
        {
            THIS.F_Canonical_keyw.Add(X_Canonical);
            THIS.F_National_keyw.Add(M_national(X_Canonical));
            THIS.F_Having_spaces.Add(false);
            THIS.F_Having_special_symbols.Add(false);
        }

        /// <summary>
        /// Translates the source of F_Parse line by line. The dictionary is filled first when it
        /// is still empty.
        /// </summary>
        public virtual void M_execute()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            THIS.hard_link.Count += 2;
            try
            {
                if (THIS.F_Canonical_keyw.Count == 0)
                {
                    THIS.Do.M_Fill_dictionary_keywords();
                    THIS.Do.M_Expand_dictionary();
                    THIS.Do.M_Fill_dictionary_modifiers();
                    THIS.Do.M_Expand_dictionary();
                }
                DynAStr source = ((C_Text_parser)THIS.F_Parse.Obj).F_Source;
                for (int i = 0; i < source.Count; i++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    ((C_Translation)THIS.write).F_Source_i = i;
                    ((C_Translation)THIS.write).F_Source_k = source.get_str(i);
                    source.set_str(i, THIS.Do.M_translate_line(THIS.F_Source_k));
                }
            }
            catch (OutOfMemoryException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Whether the word holds a character other than a letter, a digit, "_" or a space.
        /// </summary>
        public virtual bool M_has_special_symbols(string X_S)
        {
            for (int i = 0; i < X_S.Length; i++)
            {
                string c = AL4_system.Single_symbol(X_S, i);
                if (!C_Ide_source.M_Is_letter_digit_underline(c) && !" ".Equals(c)) return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the keywords, with their national words, after the entries already there.
        /// </summary>
        public virtual void M_Fill_dictionary_keywords()
        {
            ((C_Translation)THIS.write).F_Start_check = THIS.F_Canonical_keyw.Count;
            foreach (string k in Keywords) M_add(k);
        }

        public virtual void M_Fill_dictionary_modifiers()
        {
            ((C_Translation)THIS.write).F_Start_check = THIS.F_Canonical_keyw.Count;
            foreach (string k in Modifiers) M_add(k);
        }

        /// <summary>
        /// For the entries added since the last fill: a national text with variants ("A|B") is
        /// split, each variant becoming an entry of the same keyword; then each entry is marked for
        /// spaces and special symbols (those symbols are collected in F_Special_symbols), and the
        /// new national words are checked for duplicates.
        /// </summary>
        public virtual void M_Expand_dictionary()
        {
            C_Translation t = (C_Translation)THIS.write;
            for (int i = THIS.F_Start_check; i < THIS.F_National_keyw.Count; i++)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                t.F_variant_looking = THIS.F_National_keyw.get_str(i);
                t.F_variant_index = AL4_system.Find_str(THIS.F_variant_looking, "|");
                if (THIS.F_variant_index < 0) continue;
                THIS.F_National_keyw.set_str(i, C_String_functions.M_Trim(AL4_system.Substring(THIS.F_variant_looking, 0, THIS.F_variant_index - 1)));
                THIS.F_Canonical_keyw.Add(THIS.F_Canonical_keyw.get_str(i));
                THIS.F_National_keyw.Add(C_String_functions.M_Trim(AL4_system.Substring(THIS.F_variant_looking, THIS.F_variant_index + 1, THIS.F_variant_looking.Length - 1)));
                THIS.F_Having_spaces.Add(false);
                THIS.F_Having_special_symbols.Add(false);
            }
            for (int i = THIS.F_Start_check; i < THIS.F_National_keyw.Count; i++)
            {
                string n = THIS.F_National_keyw.get_str(i);
                THIS.F_Having_spaces.set_bool(i, n.Contains(" "));
                THIS.F_Having_special_symbols.set_bool(i, THIS.Do.M_has_special_symbols(n));
                for (int j = 0; j < n.Length; j++)
                {
                    string c = AL4_system.Single_symbol(n, j);
                    if (!C_Ide_source.M_Is_letter_digit_underline(c) && !" ".Equals(c) && !THIS.F_Special_symbols.Contains(c))
                        t.F_Special_symbols += c;
                }
            }
            THIS.Do.M_check_duplicated_keywords();
            t.F_Start_check = THIS.F_National_keyw.Count;
        }

        /// <summary>
        /// Reports a national word given to two different keywords.
        /// </summary>
        public virtual void M_check_duplicated_keywords()
        {
            for (int i = THIS.F_Start_check; i < THIS.F_National_keyw.Count; i++)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                ((C_Translation)THIS.write).F_national_keyw_index = i;
                if (THIS.F_Having_spaces.get_bool(i))
                    THIS.Do.M_check_duplicated_2_keyword(THIS.F_National_keyw.get_str(i));
                else
                    THIS.Do.M_check_duplicated_1_keyword(THIS.F_National_keyw.get_str(i), i);
            }
        }

        public virtual void M_check_duplicated_1_keyword(string X_Keyw, int X_Index)
        {
            for (int j = 0; j < X_Index; j++)
                if (X_Keyw.Equals(THIS.F_National_keyw.get_str(j)) && !THIS.F_Canonical_keyw.get_str(j).Equals(THIS.F_Canonical_keyw.get_str(X_Index)))
                {
                    AL4_system.Write("duplicated keyword " + X_Keyw + ": " + THIS.F_Canonical_keyw.get_str(j) + " and " + THIS.F_Canonical_keyw.get_str(X_Index) + "\r\n");
                    return;
                }
        }

        /// <summary>
        /// A two-word keyword whose first word is a one-word keyword can not be told apart from
        /// that keyword followed by a name; it is reported.
        /// </summary>
        public virtual void M_check_duplicated_2_keyword(string X_Keyw)
        {
            string first = AL4_system.Substring(X_Keyw, 0, AL4_system.Find_str(X_Keyw, " ") - 1);
            int i = THIS.Do.M_find_function_call(first);
            if (i >= 0)
                AL4_system.Write("keyword " + X_Keyw + " starts with keyword " + first + "\r\n");
        }

        /// <summary>
        /// The line with every national keyword replaced by its canonical one; strings and the
        /// "//" comment at the end are left as they are.
        /// </summary>
        public virtual string M_translate_line(string X_S)
        {
            string Result = "";
            int i = 0;
            while (i < X_S.Length)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                int j = THIS.Do.M_find_letter_or_QU(X_S, i);
                int k = THIS.Do.M_find_special_symbol(X_S, i);
                int c = AL4_system.Find_str(AL4_system.Substring(X_S, i, j - 1), "//");
                if (c >= 0)
                    return Result + AL4_system.Substring(X_S, i, X_S.Length - 1);
                if (k >= 0 && k < j)
                {
                    Result += AL4_system.Substring(X_S, i, k - 1);
                    i = k + 1;
                    string sym = AL4_system.Single_symbol(X_S, k);
                    for (int n = 0; n < THIS.F_National_keyw.Count; n++)
                    {
                        string w = THIS.F_National_keyw.get_str(n);
                        if (THIS.F_Having_special_symbols.get_bool(n) && AL4_system.CompareSubstrWithStr(X_S, k, k + w.Length - 1, w) == 0)
                        {
                            sym = THIS.F_Canonical_keyw.get_str(n);
                            i = k + w.Length;
                            break;
                        }
                    }
                    Result += sym;
                    continue;
                }
                Result += AL4_system.Substring(X_S, i, j - 1);
                if (j >= X_S.Length) break;
                if ("\"".Equals(AL4_system.Single_symbol(X_S, j)))
                {
                    int q = C_Translation.M_find_symbol(X_S, j + 1, "\"");
                    Result += AL4_system.Substring(X_S, j, q);
                    i = q + 1;
                    continue;
                }
                int e = THIS.Do.M_find_end_of_ident(X_S, j);
                string word = AL4_system.Substring(X_S, j, e - 1);
                // A two-word keyword: the next word after spaces completes it.
                int s2 = C_Translation.M_skip_spaces(X_S, e);
                if (s2 > e && C_Ide_source.M_Is_letter(AL4_system.Single_symbol(X_S, s2)))
                {
                    int e2 = THIS.Do.M_find_end_of_ident(X_S, s2);
                    int two = THIS.Do.M_find_2_words_keyword(word, AL4_system.Substring(X_S, s2, e2 - 1));
                    if (two >= 0)
                    {
                        Result += THIS.F_Canonical_keyw.get_str(two);
                        i = e2;
                        continue;
                    }
                }
                int one = THIS.Do.M_find_function_call(word);
                Result += one >= 0 ? THIS.F_Canonical_keyw.get_str(one) : word;
                i = e;
            }
            return Result;
        }

        /// <summary>
        /// The position of the first letter or double quote at or after X_Pos; the length when
        /// there is none.
        /// </summary>
        public virtual int M_find_letter_or_QU(string X_S, int X_Pos)
        {
            for (int i = X_Pos; i < X_S.Length; i++)
            {
                string c = AL4_system.Single_symbol(X_S, i);
                // A letter inside a name that started with digits belongs to that name.
                if ((C_Ide_source.M_Is_letter(c) && !C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(X_S, i - 1))) || "\"".Equals(c))
                    return i;
            }
            return X_S.Length;
        }

        /// <summary>
        /// The position after the name that starts at X_Pos.
        /// </summary>
        public virtual int M_find_end_of_ident(string X_S, int X_Pos)
        {
            int i = X_Pos;
            while (i < X_S.Length && C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(X_S, i)))
                i++;
            return i;
        }

        /// <summary>
        /// The dictionary entry of a two-word national keyword, or -1.
        /// </summary>
        public virtual int M_find_2_words_keyword(string X_Key1, string X_Key2)
        {
            string w = X_Key1 + " " + X_Key2;
            for (int i = 0; i < THIS.F_National_keyw.Count; i++)
                if (THIS.F_Having_spaces.get_bool(i) && w.Equals(THIS.F_National_keyw.get_str(i)))
                    return i;
            return -1;
        }

        /// <summary>
        /// The position of the first symbol of a national keyword at or after X_Pos, or -1.
        /// </summary>
        public virtual int M_find_special_symbol(string X_S, int X_Pos)
        {
            if ("".Equals(THIS.F_Special_symbols)) return -1;
            for (int i = X_Pos; i < X_S.Length; i++)
                if (THIS.F_Special_symbols.Contains(AL4_system.Single_symbol(X_S, i)))
                    return i;
            return -1;
        }

        /// <summary>
        /// The dictionary entry of a one-word national keyword, or -1. Keywords are written in
        /// capitals, so a name in other letters is never taken for one.
        /// </summary>
        public virtual int M_find_function_call(string X_Name)
        {
            for (int i = 0; i < THIS.F_National_keyw.Count; i++)
                if (!THIS.F_Having_spaces.get_bool(i) && X_Name.Equals(THIS.F_National_keyw.get_str(i)))
                    return i;
            return -1;
        }
    }
}
