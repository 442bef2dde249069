/*
 * Lets the IDE classify, nest and reformat FoxPro lines. The line tests (block, end, function)
 * take the first word of each line's code and match it against keyword tables, where a word of
 * four letters or more may be a prefix. M_Nesting_level and M_Find_start_of_block walk upward from
 * a line and apply those tests. M_Split_line reformats one line: it loads it into a C_Text_parser,
 * and M_split_expr, M_expr, M_operand, M_split_iif and M_parameters consume it, appending text to
 * the last row of the output. F_indent holds the current row indentation; each nested part saves
 * it, adds four spaces and restores it in a finally block.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// FoxPro (.prg) syntax: keywords, comments ("*" and NOTE at the start, "&&" to the end),
    /// strings in quotes or brackets, blocks closed by END... words, and the splitting of long
    /// lines. It follows Methods_C_Syntax_pascal; FoxPro keywords may be shortened to their first
    /// four letters, so words are compared by M_abbreviates.
    /// </summary>
    public class Methods_C_Syntax_foxpro : Methods_C_Other_languages
    {
        public new C_Syntax_foxpro THIS { get { return (C_Syntax_foxpro)This_obj; } }
        public Methods_C_Syntax_foxpro(C_Syntax_foxpro obj_this) { This_obj = obj_this; }
        public Methods_C_Syntax_foxpro() { }

        /// <summary>
        /// Searched linearly by M_abbreviates_any, so "appe" matches "append" and "dime" matches
        /// "dimension". Entries of fewer than four letters, such as "do" or "to", match only when
        /// written in full.
        /// </summary>
        static readonly string[] Keywords = { "accept", "activate", "all", "and", "append", "array", "as", "blank",
            "browse", "case", "catch", "class", "clear", "close", "continue", "copy", "count", "create", "cursor",
            "declare", "define", "delete", "dimension", "do", "each", "else", "endcase", "enddefine", "enddo",
            "endfor", "endfunc", "endif", "endproc", "endscan", "endtext", "endtry", "endwith", "error", "exit",
            "extended", "finally", "for", "from", "function", "go", "goto", "hidden", "if", "in", "index", "insert",
            "into", "local", "locate", "loop", "lparameters", "memvar", "next", "not", "note", "off", "on", "or",
            "otherwise", "parameters", "private", "procedure", "protected", "public", "read", "recall", "release",
            "replace", "return", "scan", "scatter", "seek", "select", "set", "skip", "step", "store", "sum",
            "table", "text", "then", "this", "thisform", "throw", "to", "try", "update", "use", "values", "wait",
            "where", "while", "with", "zap" };
        /// <summary>
        /// Because of abbreviation, "proc" and "func" also count. This table marks routine headers
        /// for M_Is_function and is where M_Find_start_of_block gives up.
        /// </summary>
        static readonly string[] Function_words = { "procedure", "function" };
        /// <summary>
        /// "next" closes a FOR just as "endfor" does. Abbreviations count, so "endd" closes a block
        /// whether it is read as enddo or enddefine.
        /// </summary>
        static readonly string[] End_words = { "endif", "enddo", "endcase", "endfor", "next", "endscan", "endwith",
            "endtext", "endtry", "enddefine" };
        // A routine header or a class definition ends the upward walk of M_Nesting_level.
        static readonly string[] Boundary_words = { "procedure", "function", "define" };

        /// <summary>
        /// The base is constructed first, then language 6 and the comment and string markers are
        /// set through the write view. "[" is listed as a string start, but M_Is_start_of_string
        /// below accepts it only where no array index is possible.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
            try
            {
                ((C_Other_languages)(THIS.hard_link.Obj.write)).F_Language = 6;
                ((C_Other_languages)(THIS.hard_link.Obj.write)).F_Comment_to_end.Add("&&");
                ((C_Other_languages)(THIS.hard_link.Obj.write)).F_Comment_at_start.Add("*");
                ((C_Other_languages)(THIS.hard_link.Obj.write)).F_Comment_at_start.Add("NOTE");
                ((C_Other_languages)(THIS.hard_link.Obj.write)).F_String_start = "\"'[";
                ((C_Other_languages)(THIS.hard_link.Obj.write)).F_Ending_statements = false;
            }
            catch (OutOfMemoryException Exc0_)
            {
                // Rethrown only when Recursion_counter > 1. Otherwise the error is reported and
                // construction goes on with the fields that were already set.
                AL4_system.Any_exception(Exc0_);
                if (AL4_system.Recursion_counter > 1) throw;
            }
        }

        // Whether X_Word (lower case) is X_Keyword or, with four letters or more, its start.
        static bool M_abbreviates(string X_Word, string X_Keyword)
        {
            // Equals is case-sensitive, so X_Word must already be lower case. Example: "endi" has
            // four letters and matches "endif"; "end" has three, so it would need an exact entry
            // and matches nothing in End_words.
            return X_Word.Equals(X_Keyword) || (X_Word.Length >= 4 && C_String_functions.M_Starting(X_Keyword, X_Word));
        }
        static bool M_abbreviates_any(string X_Word, string[] X_Keywords)
        {
            // Returns at the first keyword that matches. "" matches none, because it has fewer
            // than four letters and no entry is empty, so comment lines never count as keywords.
            foreach (string k in X_Keywords)
                if (M_abbreviates(X_Word, k)) return true;
            return false;
        }
        // The lower-case code of a line as the language scan sees it: quoted lines lose their
        // quotes, other lines count only inside long comments (as in Methods_C_Syntax_pascal).
        // Returns null for a line that is not code of this language.
        static string M_code(Ref_obj X_Source, int X_Line)
        {
            // The line is trimmed before the quote test, so the first and last non-blank
            // characters decide. Example: `  "IF x > 1"  ` becomes "IF x > 1" and then "if x > 1".
            // A lone `"` is too short and falls through to the long-comment test.
            string s = C_String_functions.M_Trim(((C_Ide_source)X_Source.Obj).F_Text.get_str(X_Line));
            if ("\"".Equals(AL4_system.Single_symbol(s, 0)) && "\"".Equals(AL4_system.Single_symbol(s, s.Length - 1)) && s.Length > 1)
                s = C_String_functions.M_Trim(AL4_system.Substring(s, 1, s.Length - 2));
            else if (!((C_Ide_source)X_Source.Obj).Do.M_Is_line_in_long_comments(X_Line))
                return null;
            return C_String_functions.M_Lower(s);
        }
        // The first word of a code line, or "" for comment lines.
        static string M_first_word(string X_Code)
        {
            // A null from M_code gives "" here too, so a non-code line is never a block, an end or
            // a boundary.
            if (X_Code == null || "*".Equals(AL4_system.Single_symbol(X_Code, 0)) || C_String_functions.M_Starting(X_Code, "&&"))
                return "";
            string w = C_Ide_source.M_Starting_ident(X_Code);
            // Lowering matters for M_Is_function, which passes raw line text rather than M_code
            // output. NOTE opens a comment line, so it is hidden even though "note" is in
            // Keywords.
            return "note".Equals(w) ? "" : C_String_functions.M_Lower(w);
        }

        public override bool M_Is_keyword(string X_Ident)
        {
            // Lower-cased first, so "IF", "If" and "if" all match.
            return M_abbreviates_any(C_String_functions.M_Lower(X_Ident), Keywords);
        }
        public override bool M_Is_function(string X_Line)
        {
            // Takes the raw trimmed line, not M_code, so quotes are not removed. "PROC Main" gives
            // "proc", which abbreviates "procedure".
            return M_abbreviates_any(M_first_word(C_String_functions.M_Trim(X_Line)), Function_words);
        }
        /// <summary>
        /// IF, DO WHILE, DO CASE, FOR, SCAN, WITH, TEXT, TRY and DEFINE CLASS open a block.
        /// </summary>
        public override bool M_Is_block(Ref_obj X_Source, int X_At_line)
        {
            string s = M_code(X_Source, X_At_line);
            string w = M_first_word(s);
            if ("".Equals(w)) return false;
            if (w.Equals("do"))
            {
                // Skips the two letters of "do" and reads the next word. "DO WHIL" abbreviates
                // "while", but CASE must be written in full; a plain "DO name" call is not a
                // block.
                string next = M_first_word(C_String_functions.M_Trim(AL4_system.Substring(s, 2, s.Length - 1)));
                return M_abbreviates(next, "while") || next.Equals("case");
            }
            if (M_abbreviates(w, "define"))
                return M_abbreviates(M_first_word(C_String_functions.M_Trim(AL4_system.Substring(s, w.Length, s.Length - 1))), "class");
            // IF and FOR must be written in full. SCAN, WITH, TEXT and TRY have four letters or
            // fewer, so in practice only the full word matches them as well.
            return w.Equals("if") || w.Equals("for") || M_abbreviates_any(w, new string[] { "scan", "with", "text", "try" });
        }
        public override bool M_Is_end(Ref_obj X_Source, int X_At_line)
        {
            // A null line gives "", which matches no end word.
            return M_abbreviates_any(M_first_word(M_code(X_Source, X_At_line)), End_words);
        }
        /// <summary>
        /// The number of open blocks around the line, counted upward to the routine or class
        /// header; -1 to start with when the line itself opens no block.
        /// </summary>
        public override int M_Nesting_level(Ref_obj X_Source, int X_At_line)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // The hard-link count is raised before the try, and Ref_dec_hard runs in the finally
            // on every exit.
            THIS.hard_link.Count += 2;
            try
            {
                int nest = THIS.Do.M_Is_block(X_Source, X_At_line) ? 0 : -1;
                for (int i = X_At_line - 1; i >= 0; i--)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    string w = M_first_word(M_code(X_Source, i));
                    // Tested before the block test. A DEFINE CLASS line opens a block, but here it
                    // only stops the walk and is never counted.
                    if (M_abbreviates_any(w, Boundary_words)) return nest;
                    if (THIS.Do.M_Is_block(X_Source, i)) nest++;
                    if (M_abbreviates_any(w, End_words)) nest--;
                }
                // The top of the source was reached without a header, so the count so far is
                // returned.
                return nest;
            }
            catch (TooDeepRecursionException Exc1_)
            {
                AL4_system.Any_exception(Exc1_);
                if (AL4_system.Recursion_counter > 1) throw;
                // At the outermost level the overflow is only reported and the level reads 0.
                return 0;
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
                AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// The line that opens the block closed at X_End_line (the line itself when it opens a
        /// block); -1 when a routine header comes first, 0 when nothing is found.
        /// </summary>
        public override int M_Find_start_of_block(Ref_obj X_Source, int X_End_line)
        {
            THIS.hard_link.Count += 2;
            try
            {
                if (THIS.Do.M_Is_block(X_Source, X_End_line)) return X_End_line;
                int cnt = 1;
                for (int i = X_End_line - 1; i >= 0; i--)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    string w = M_first_word(M_code(X_Source, i));
                    // Only procedure and function stop the search here. A DEFINE CLASS line opens
                    // a block, so it can be returned as a match.
                    if (M_abbreviates_any(w, Function_words)) return -1;
                    if (M_abbreviates_any(w, End_words)) cnt++;
                    else if (THIS.Do.M_Is_block(X_Source, i) && --cnt == 0) return i;
                }
                return 0;
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
            }
        }
        /// <summary>
        /// Quotes always start a string; "[" does so only where no name, number or closing bracket
        /// stands before it (otherwise it indexes an array).
        /// </summary>
        public override bool M_Is_start_of_string(string X_Line, int X_From)
        {
            string c = AL4_system.Single_symbol(X_Line, X_From);
            if ("\"".Equals(c) || "'".Equals(c)) return true;
            if (!"[".Equals(c)) return false;
            // Right-trimmed, so "arr [1]" is still read as an index, not a string.
            string before = C_String_functions.M_TrimR(AL4_system.Substring(X_Line, 0, X_From - 1));
            string last = AL4_system.Single_symbol(before, before.Length - 1);
            // && binds tighter than ||, so the "" guard applies only to the Contains test, which
            // is true for "". Example: "x = a[1]" ends in a letter, so it is an index; "? [abc]"
            // ends in "?", so it is a string.
            return !(C_Ide_source.M_Is_letter(last) || "0123456789_)]".Contains(last) && !"".Equals(last));
        }
        /// <summary>
        /// Length of the string at X_From with its delimiters; an unclosed string runs to the end
        /// of the line.
        /// </summary>
        public override int M_String_len(string X_Line, int X_From)
        {
            string quot = AL4_system.Single_symbol(X_Line, X_From);
            // "[" is closed by "]"; a quote is closed by the same quote, and the first one found
            // ends the string. Example: "? 'ab' + x" at 2 finds end 5, giving length 4.
            int end = C_String_functions.M_Find_from(X_Line, X_From + 1, "[".Equals(quot) ? "]" : quot);
            return end < 0 ? X_Line.Length - X_From : end + 1 - X_From;
        }
        public override bool M_Split_line(string X_Line, ArrayStr X_Splitted)
        {
            bool Result = false;
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // Starts at the None parser's link, so the Ref_dec_hard in the finally has a valid
            // link even if C_Text_parser.New fails.
            Ref_obj myP = C_Text_parser.NoneObj_C_Text_parser.hard_link;
            try
            {
                // The first row keeps the indentation of the line, and so do the rows of the
                // nested parts.
                X_Splitted.Clear();
                X_Splitted.Add(C_Find_text.M_first_spaces_tabs(X_Line));
                AL4_object.Object_assign_hard(ref myP, C_Text_parser.New().Obj);
                ((C_Text_parser)(myP.Obj.write)).F_Source.Add(X_Line);
                ((C_Syntax_foxpro)(THIS.hard_link.Obj.write)).F_indent = X_Splitted.get_str(0);
                Result = THIS.Do.M_split_expr(myP, X_Splitted);
                return Result;
            }
            catch (OutOfMemoryException Exc1_)
            {
                AL4_system.Any_exception(Exc1_);
                if (AL4_system.Recursion_counter > 1) throw;
                // At the outermost level the failure is reported, and the rows built so far stay
                // in X_Splitted.
                return false;
            }
            catch (TooDeepRecursionException Exc2_)
            {
                AL4_system.Any_exception(Exc2_);
                if (AL4_system.Recursion_counter > 1) throw;
                return false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
                myP.Ref_dec_hard();
            }
        }
        /// <summary>
        /// An empty line counts as split; otherwise the line is one expression.
        /// </summary>
        public virtual bool M_split_expr(Ref_obj X_P, ArrayStr X_O)
        {
            // A line with nothing left to parse keeps only the indentation row. M_expr's outcome
            // is not checked, so problems appear only as "<waiting ...>" markers in the rows.
            if (((C_Text_parser)(X_P.Obj)).Do.M_End_of_line()) return true;
            THIS.Do.M_expr(X_P, X_O);
            return true;
        }
        /// <summary>
        /// IIF(condition, value, value) with each argument on its own line, indented four spaces,
        /// and the ")" on a line of its own. Returns false, consuming nothing, when the parser is
        /// not at an IIF(.
        /// </summary>
        public virtual bool M_split_iif(Ref_obj X_P, ArrayStr X_O)
        {
            C_Text_parser p = (C_Text_parser)X_P.Obj;
            // The position is saved because M_Skip_sp and M_Ident move the parser. A failed match
            // puts it back, so M_operand can read the name again.
            int pos = p.F_Pos;
            p.Do.M_Skip_sp();
            string ident = p.Do.M_Ident();
            if (!"iif".Equals(C_String_functions.M_Lower(ident)) || !p.Do.M_Symbol("("))
            {
                ((C_Text_parser)X_P.Obj.write).F_Pos = pos;
                return false;
            }
            // The name keeps its original case, since only the comparison is lower-cased.
            X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + ident + "(");
            string indent = ((C_Syntax_foxpro)THIS.hard_link.Obj).F_indent;
            try
            {
                ((C_Syntax_foxpro)THIS.hard_link.Obj.write).F_indent = indent + "    ";
                // Takes at most three arguments. Example with indent "": "IIF(a, b, c)" gives rows
                // "…IIF(", "    a,", "    b,", "    c", ")". A fourth argument leaves a trailing
                // comma, and the missing ")" gets a marker.
                for (int i = 0; i < 3; i++)
                {
                    X_O.Add(((C_Syntax_foxpro)THIS.hard_link.Obj).F_indent);
                    THIS.Do.M_expr(X_P, X_O);
                    if (!p.Do.M_Symbol(",")) break;
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + ",");
                }
            }
            finally
            {
                ((C_Syntax_foxpro)THIS.hard_link.Obj.write).F_indent = indent;
            }
            if (!p.Do.M_Symbol(")"))
                X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "<waiting ')'>");
            // Later operators append to this row, so "IIF(a,b,c) + 1" ends with a row ") + 1".
            X_O.Add(indent + ")");
            return true;
        }
        /// <summary>
        /// Operands joined by operations, appended to the last output line; it stops before "," or
        /// ")" and at the end of the line.
        /// </summary>
        public virtual void M_expr(Ref_obj X_P, ArrayStr X_O)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            C_Text_parser p = (C_Text_parser)X_P.Obj;
            try
            {
                THIS.Do.M_operand(X_P, X_O);
                p.Do.M_Skip_sp();
                // string.Contains("") is true, so an empty next character also ends the
                // expression.
                if (",)".Contains(p.Do.M_Next_char())) return;
                int last = p.Do.M_Last();
                // The loop counter is not tied to the parser. It only limits the number of passes
                // to the characters left on the line.
                for (int i = p.F_Pos; i <= last; i++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    // Each operation is written with one space on each side, so "a+b" becomes "a +
                    // b".
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + " " + C_Syntax_foxpro.M_operation(X_P) + " ");
                    THIS.Do.M_operand(X_P, X_O);
                    // A "," or ")" is left unread for M_parameters, M_split_iif or the parenthesis
                    // case of M_operand.
                    if (p.Do.M_End_of_line() || p.Do.M_Next_symbol(",") || p.Do.M_Next_symbol(")")) return;
                }
            }
            catch (OutOfMemoryException Exc1_)
            {
                AL4_system.Any_exception(Exc1_);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            catch (TooDeepRecursionException Exc2_)
            {
                AL4_system.Any_exception(Exc2_);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }
        /// <summary>
        /// One operand: a sign or "!", a parenthesised expression (on its own indented lines), a
        /// string, a .T./.F. constant, a number, IIF(...), a call, an array element, or a name with
        /// its members.
        /// </summary>
        public virtual void M_operand(Ref_obj X_P, ArrayStr X_O)
        {
            C_Text_parser p = (C_Text_parser)X_P.Obj;
            try
            {
                p.Do.M_Skip_sp();
                string c = p.Do.M_Next_char();
                // Only one sign or "!" is written, directly against the operand. In "- -x" the
                // second "-" reaches the "<waiting operand>" marker.
                if ("!".Equals(c) || "-".Equals(c) || "+".Equals(c))
                {
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + c);
                    p.Do.M_Skip_char();
                    p.Do.M_Skip_sp();
                    c = p.Do.M_Next_char();
                }
                if ("(".Equals(c))
                {
                    // Example with indent "  ": "(a + b)" gives "…(", then "      a + b", then "
                    // )". The closing row uses the outer indent.
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "(");
                    p.Do.M_Skip_char();
                    string indent = ((C_Syntax_foxpro)THIS.hard_link.Obj).F_indent;
                    try
                    {
                        ((C_Syntax_foxpro)THIS.hard_link.Obj.write).F_indent = indent + "    ";
                        X_O.Add(((C_Syntax_foxpro)THIS.hard_link.Obj).F_indent);
                        THIS.Do.M_expr(X_P, X_O);
                    }
                    finally
                    {
                        ((C_Syntax_foxpro)THIS.hard_link.Obj.write).F_indent = indent;
                    }
                    if (!p.Do.M_Symbol(")"))
                        X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "<wait ')'>");
                    X_O.Add(indent + ")");
                    return;
                }
                if ("\"".Equals(c) || "'".Equals(c) || "[".Equals(c))
                {
                    string close = "[".Equals(c) ? "]" : c;
                    p.Do.M_Skip_char();
                    // The closing delimiter is written even when the line ends before it is found.
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + c + p.Do.M_Skip_to(close) + close);
                    p.Do.M_Skip_char();
                    return;
                }
                if (".".Equals(c))
                {
                    p.Do.M_Skip_char();
                    // Dotted constants such as .T. are copied with their inner text as written.
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "." + p.Do.M_Skip_to(".") + ".");
                    p.Do.M_Skip_char();
                    return;
                }
                // The "" guard is needed because Contains("") is true.
                if ("0123456789".Contains(c) && !"".Equals(c))
                {
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + C_Syntax_foxpro.M_number(X_P));
                    if (".".Equals(p.Do.M_Next_char()))
                    {
                        int dot = p.F_Pos;
                        p.Do.M_Skip_char();
                        // Example: "3.14" gives "3" + "." + "14". When no digit follows the dot,
                        // the position goes back to it, so the dot is left unread for the caller.
                        if (!"0123456789".Contains(p.Do.M_Next_char()) || "".Equals(p.Do.M_Next_char()))
                        {
                            ((C_Text_parser)X_P.Obj.write).F_Pos = dot;
                            return;
                        }
                        X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "." + C_Syntax_foxpro.M_number(X_P));
                    }
                    return;
                }
                if (!C_Ide_source.M_Is_letter(c))
                {
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "<waiting operand>");
                    return;
                }
                // IIF is tested before the general name case; when it fails, M_split_iif has
                // already restored the position.
                if (THIS.Do.M_split_iif(X_P, X_O)) return;
                // A name, its call or array element, and the members after it.
                for (int i = p.F_Pos; i <= p.Do.M_Last(); i++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + p.Do.M_Ident());
                    if (p.Do.M_Symbol("("))
                    {
                        X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "(");
                        THIS.Do.M_parameters(X_P, X_O);
                        X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + ")");
                    }
                    else if (p.Do.M_Symbol("["))
                    {
                        X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "[" + p.Do.M_Skip_to("]") + "]");
                        if (!p.Do.M_Symbol("]"))
                            X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "<waiting ']'>");
                    }
                    if (!p.Do.M_Symbol(".")) return;
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + ".");
                    if (!C_Ide_source.M_Is_letter(p.Do.M_Next_char()))
                    {
                        X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "<waiting identifier>");
                        return;
                    }
                }
            }
            catch (OutOfMemoryException Exc3_)
            {
                AL4_system.Any_exception(Exc3_);
                if (AL4_system.Recursion_counter > 1) throw;
            }
        }
        /// <summary>
        /// The arguments of a call, separated by ","; the closing ")" is consumed here.
        /// </summary>
        public virtual void M_parameters(Ref_obj X_P, ArrayStr X_O)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            C_Text_parser p = (C_Text_parser)X_P.Obj;
            try
            {
                // For "f()" the ")" is consumed at once and nothing is written.
                if (p.Do.M_Symbol(")")) return;
                int last = p.Do.M_Last();
                for (int i = p.F_Pos; i <= last; i++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    // Arguments stay on the current row, separated by "," with no space: "f(a, b)"
                    // becomes "f(a,b)". Only an IIF or a parenthesised argument opens new rows.
                    THIS.Do.M_expr(X_P, X_O);
                    if (!p.Do.M_Symbol(",")) break;
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + ",");
                }
                if (!p.Do.M_Symbol(")"))
                    X_O.set_str(X_O.Count - 1, X_O.get_str(X_O.Count - 1) + "<waiting ')'>");
            }
            catch (OutOfMemoryException Exc1_)
            {
                AL4_system.Any_exception(Exc1_);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            catch (TooDeepRecursionException Exc2_)
            {
                AL4_system.Any_exception(Exc2_);
                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }
    }
}
