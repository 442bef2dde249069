using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Methods of C_Text_parser. Reading stays within the current line, except M_Wait and M_Fin,
    /// which move on to later lines. Blanks are space, tab, CR and LF (merged lines hold CR LF).
    /// </summary>
    public class Methods_C_Text_parser : Methods_AL4_object
    {
        public new C_Text_parser THIS { get { return (C_Text_parser)This_obj; } }
        public Methods_C_Text_parser(C_Text_parser obj_this) { This_obj = obj_this; }
        public Methods_C_Text_parser() { }

        // the current line, "" past the last one
        string line()
        {
            return ((C_Text_parser)THIS.hard_link.Obj).F_Source.get_str(((C_Text_parser)THIS.hard_link.Obj).F_Line);
        }
        static bool is_blank(string X_C)
        {
            return X_C.Length == 1 && " \t\r\n".Contains(X_C);
        }

        /// <summary>
        /// Number of lines of the text.
        /// </summary>
        public virtual int M_Count()
        {
            int Result = 0;
            Result = ((C_Text_parser)THIS.hard_link.Obj).F_Source.Count;
            return Result;
        }
        /// <summary>
        /// Position of the last character of the current line (-1 for an empty line).
        /// </summary>
        public virtual int M_Last()
        {
            int Result = 0;
            Result = line().Length - 1;
            return Result;
        }
        /// <summary>
        /// The character at the position, "" at the end of the line.
        /// </summary>
        public virtual string M_Next_char()
        {
            string Result = "";
            Result = AL4_system.Single_symbol(line(), ((C_Text_parser)THIS.hard_link.Obj).F_Pos);
            return Result;
        }
        /// <summary>
        /// Moves one character on; never past the end of the line.
        /// </summary>
        public virtual void M_Skip_char()
        {
            if (((C_Text_parser)THIS.hard_link.Obj).F_Pos <= THIS.Do.M_Last())
            {
                ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = ((C_Text_parser)THIS.hard_link.Obj).F_Pos + 1;
            }
        }
        public virtual void M_Skip_sp()
        {
            string s = line();
            int p = AL4_system.imax(((C_Text_parser)THIS.hard_link.Obj).F_Pos, 0);
            while (p < s.Length && is_blank(AL4_system.Single_symbol(s, p)))
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                p++;
            }
            ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = p;
        }
        /// <summary>
        /// True when only blanks are left on the current line, or there is no line left.
        /// </summary>
        public virtual bool M_End_of_line()
        {
            bool Result = true;
            if (((C_Text_parser)THIS.hard_link.Obj).F_Line >= THIS.Do.M_Count())
            {
                return Result;
            }
            string s = line();
            for (int p = AL4_system.imax(((C_Text_parser)THIS.hard_link.Obj).F_Pos, 0); p < s.Length; p++)
            {
                if (!is_blank(AL4_system.Single_symbol(s, p)))
                {
                    Result = false;
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// After blanks, takes X_S when the text goes on with it: true, and the position is after
        /// it. Otherwise false, and only the blanks are skipped.
        /// </summary>
        public virtual bool M_Symbol(string X_S)
        {
            bool Result = false;
            THIS.Do.M_Skip_sp();
            if (THIS.Do.M_Next_symbol(X_S))
            {
                ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = ((C_Text_parser)THIS.hard_link.Obj).F_Pos + X_S.Length;
                Result = true;
            }
            return Result;
        }
        /// <summary>
        /// After blanks, tells whether the text goes on with X_S, without taking it.
        /// </summary>
        public virtual bool M_Next_symbol(string X_S)
        {
            bool Result = false;
            THIS.Do.M_Skip_sp();
            string s = line();
            int p = ((C_Text_parser)THIS.hard_link.Obj).F_Pos;
            Result = X_S.Length > 0 && p >= 0 && p <= s.Length - X_S.Length && string.CompareOrdinal(s, p, X_S, 0, X_S.Length) == 0;
            return Result;
        }
        /// <summary>
        /// Returns the text from the position up to the next X_S on the line and stops at X_S
        /// (not taken). Without X_S the rest of the line is returned and the position is at its end.
        /// </summary>
        public virtual string M_Skip_to(string X_S)
        {
            string Result = "";
            string s = line();
            int p = AL4_system.imax(((C_Text_parser)THIS.hard_link.Obj).F_Pos, 0);
            if (p >= s.Length)
            {
                return Result;
            }
            int at = X_S.Length == 0 ? p : s.IndexOf(X_S, p, StringComparison.Ordinal);
            if (at < 0)
            {
                at = s.Length;
            }
            Result = s.Substring(p, at - p);
            ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = at;
            return Result;
        }
        /// <summary>
        /// After blanks, reads an identifier: a letter, then letters, digits and "_". "" when no
        /// letter comes.
        /// </summary>
        public virtual string M_Ident()
        {
            string Result = "";
            THIS.Do.M_Skip_sp();
            if (!THIS.Do.M_Is_letter_based_on_precalculated_table(THIS.Do.M_Next_char()))
            {
                return Result;
            }
            string s = line();
            int start = ((C_Text_parser)THIS.hard_link.Obj).F_Pos;
            int p = start;
            while (p < s.Length)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                string c = AL4_system.Single_symbol(s, p);
                if (!THIS.Do.M_Is_letter_based_on_precalculated_table(c) && !"0123456789_".Contains(c))
                {
                    break;
                }
                p++;
            }
            Result = s.Substring(start, p - start);
            ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = p;
            return Result;
        }
        /// <summary>
        /// Letters as C_Designer.M_is_letter has them (codes from 500 up, and characters with
        /// distinct cases), with the codes below 500 taken from C_Text_parser.Letter_table.
        /// Only the first character of X_C counts.
        /// </summary>
        public virtual bool M_Is_letter_based_on_precalculated_table(string X_C)
        {
            bool Result = false;
            if (X_C.Length == 0)
            {
                return Result;
            }
            int code = X_C[0];
            Result = code >= 500 || C_Text_parser.Letter_table[code];
            return Result;
        }
        /// <summary>
        /// Goes on, over later lines if needed, until X_S and takes it. When X_S does not come,
        /// the parser ends up past the last line.
        /// </summary>
        public virtual void M_Wait(string X_S)
        {
            int count = THIS.Do.M_Count();
            while (((C_Text_parser)THIS.hard_link.Obj).F_Line < count)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                string s = line();
                int p = ((C_Text_parser)THIS.hard_link.Obj).F_Pos;
                int at = p >= 0 && p <= s.Length ? s.IndexOf(X_S, p, StringComparison.Ordinal) : -1;
                if (at >= 0)
                {
                    ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = at + X_S.Length;
                    return;
                }
                ((C_Text_parser)THIS.hard_link.Obj.write).F_Line = ((C_Text_parser)THIS.hard_link.Obj).F_Line + 1;
                ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = 0;
            }
        }
        /// <summary>
        /// Finishes the current line: goes to the start of the next line that holds more than
        /// blanks (or past the last line).
        /// </summary>
        public virtual void M_Fin()
        {
            int count = THIS.Do.M_Count();
            do
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                ((C_Text_parser)THIS.hard_link.Obj.write).F_Line = ((C_Text_parser)THIS.hard_link.Obj).F_Line + 1;
                ((C_Text_parser)THIS.hard_link.Obj.write).F_Pos = 0;
            } while (((C_Text_parser)THIS.hard_link.Obj).F_Line < count && THIS.Do.M_End_of_line());
        }
        /// <summary>
        /// Adds X_Prefix + each name of a list like "A, B C" to X_Names and stops before the first
        /// character that is no part of a name, blank or comma (e.g. the "}" of "{A}").
        /// </summary>
        public virtual void M_Scan_names(ArrayStr X_Names, string X_Prefix)
        {
            for (;;)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                string name = THIS.Do.M_Ident();
                if ("".Equals(name))
                {
                    return;
                }
                X_Names.Add(X_Prefix + name);
                THIS.Do.M_Symbol(",");
            }
        }
        /// <summary>
        /// Blanks the comment lines and cuts "//" comments (outside double quotes, by
        /// C_Find_text.M_Remove_ending_comments) and trailing blanks off the others,
        /// so line numbers stay. Long comments follow the rule of the editor's colouring
        /// (Methods_C_Ide_source.M_do_provide_long_comments): a first line starting with "(*/"
        /// selects /* */ comments, one starting with "/*)" selects (* *) comments; the first line
        /// is then only that mark. Otherwise the text starts inside a comment, a line ending in
        /// "/*" closes it and a line starting with "*/" opens the next one. A comment runs from a
        /// line starting with its opening mark to a line ending with its closing mark. Returns
        /// the number of lines up to the last one that keeps text.
        /// </summary>
        public virtual int M_Remove_comments()
        {
            int Result = 0;
            DynAStr src = ((C_Text_parser)THIS.hard_link.Obj).F_Source;
            if (src.Count == 0)
            {
                return Result;
            }
            string first = C_String_functions.M_Trim(src.get_str(0));
            bool marked = true;
            string lc_start = "/*";
            string lc_end = "*/";
            if (!C_String_functions.M_Starting(first, "(*/"))
            {
                if (C_String_functions.M_Starting(first, "/*)"))
                {
                    lc_start = "(*";
                    lc_end = "*)";
                }
                else
                {
                    marked = false;
                    lc_start = "*/";
                    lc_end = "/*";
                }
            }
            bool in_comment = !marked;
            string prev = "";
            int count = src.Count;
            for (int i = 0; i < count; i++)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                string t = C_String_functions.M_Trim(src.get_str(i));
                if (i > 0)
                {
                    if (in_comment && C_String_functions.M_Ending(prev, lc_end))
                    {
                        in_comment = false;
                    }
                    if (!in_comment && C_String_functions.M_Starting(t, lc_start))
                    {
                        in_comment = true;
                    }
                }
                prev = t;
                if (in_comment || (marked && i == 0))
                {
                    src.set_str(i, "");
                }
                else
                {
                    src.set_str(i, C_String_functions.M_TrimR(C_Find_text.M_Remove_ending_comments(src.get_str(i))));
                }
                if (!"".Equals(C_String_functions.M_Trim(src.get_str(i))))
                {
                    Result = i + 1;
                }
            }
            return Result;
        }
        /// <summary>
        /// Joins continuation lines among the first X_Count lines to the line before them, with
        /// CR LF between, in the way of C_Designer.M_Merge_continued_lines: a line goes on when the
        /// line before ends in ",", "(" or "[", or when it starts (after blanks) with anything but
        /// a letter, "{", "[", "<", ".", ";" or "--". Blank lines are never joined.
        /// </summary>
        public virtual void M_Merge_continued(int X_Count)
        {
            DynAStr src = ((C_Text_parser)THIS.hard_link.Obj).F_Source;
            int last = AL4_system.imin(X_Count, src.Count) - 1;
            for (int i = last; i > 0; i--)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                string before = C_String_functions.M_TrimR(src.get_str(i - 1));
                string t = C_String_functions.M_Trim(src.get_str(i));
                if ("".Equals(before) || "".Equals(t))
                {
                    continue;
                }
                if (!",([".Contains(AL4_system.Single_symbol(before, before.Length - 1)))
                {
                    if ("{[<.;".Contains(AL4_system.Single_symbol(t, 0)) || C_String_functions.M_Starting(t, "--") || C_Designer.M_is_letter(AL4_system.Single_symbol(t, 0)))
                    {
                        continue;
                    }
                }
                src.set_str(i - 1, src.get_str(i - 1) + "\r\n" + src.get_str(i));
                src.Delete(i);
            }
        }
    }
}
