/*
 * Python syntax rules applied to source text held in a C_Ide_source. Methods_C_Syntax_python
 * answers, line by line, whether text is a Python keyword, a block header, a def, the last line of
 * a block or a quoted string, working from trimmed lines and the length of each line's leading
 * whitespace. The five indentation walkers are M_Nesting_level, M_Is_end, M_Find_start_of_block,
 * M_Find_end_of_block and M_Find_loop_above. They build on M_Is_block and M_Is_function, and the
 * two block finders also call M_Is_end. Every guarded method raises the shared
 * AL4_system.Recursion_counter on entry and lowers it in finally; the walkers also raise
 * THIS.hard_link.Count before their try and call Ref_dec_hard in finally. C_Syntax_python creates
 * instances, keeps shared NONE and dummy instances whose methods are the constant-answer
 * Noneclass_C_Syntax_python, and exposes its fields by index through RTTI methods, while CONSTRUCT
 * fills the comment and string delimiters that New leaves empty.
 */
using AL4;

namespace AL4_project
{

    /// <summary>
    /// Python implementation of the Methods_C_Other_languages queries. An instance is bound to one
    /// C_Syntax_python through This_obj, and every query reads either a plain string or lines from
    /// the C_Ide_source passed in as X_Source.
    /// </summary>
    public class Methods_C_Syntax_python : Methods_C_Other_languages
    {
        /// <summary>
        /// Typed view of This_obj. The cast through object compiles for any stored type, so a
        /// This_obj of another class fails only at run time with an InvalidCastException, while
        /// null passes through as null.
        /// </summary>
        new public C_Syntax_python THIS
        {
            get
            {
                return (C_Syntax_python)(object)This_obj;
            }//end get

        }//THIS
        /// <summary>
        /// Binds this methods object to its data object. C_Syntax_python's constructor calls this
        /// with itself, so THIS then returns that instance.
        /// </summary>
        public Methods_C_Syntax_python(/*P*/C_Syntax_python obj_this)
        {
            This_obj = obj_this;
        }
        public Methods_C_Syntax_python()
        {
        }


        /// <summary>
        /// Writes the Python settings onto THIS.hard_link.Obj.write, the object Write points at,
        /// which New sets to the instance itself. F_Language becomes 1. The two triple-quote forms,
        /// three single quotes and then three double quotes, go into F_Long_comment_start and
        /// F_Long_comment_end in the same order, so position k in one list pairs with position k in
        /// the other. '#' goes into F_Comment_to_end, and F_String_start becomes the two characters
        /// double quote then single quote.
        /// </summary>
        public override void CONSTRUCT()
        {
            // The base constructor runs before the Python values are written, so any F_Language or
            // F_String_start it assigns is overwritten here.
            base.CONSTRUCT()/*manual 3*/;
            //global constructor
            try
            {
                ((C_Other_languages)(object)THIS.hard_link.Obj.write).F_Language = (byte)1;
                ((C_Other_languages)(object)THIS.hard_link.Obj.write).F_Long_comment_start.Add("'''");
                ((C_Other_languages)(object)THIS.hard_link.Obj.write).F_Long_comment_start.Add(string.Concat(new char[]
                            {
                                '"',
                                '"',
                                '\"'
                            }));
                ((C_Other_languages)(object)THIS.hard_link.Obj.write).F_Long_comment_end.Add("'''");
                ((C_Other_languages)(object)THIS.hard_link.Obj.write).F_Long_comment_end.Add(string.Concat(new char[]
                            {
                                '"',
                                '"',
                                '\"'
                            }));
                ((C_Other_languages)(object)THIS.hard_link.Obj.write).F_Comment_to_end.Add("#");
                ((C_Other_languages)(object)THIS.hard_link.Obj.write).F_String_start = string.Concat(new string[]
                            {
                                "\"",
                                "'"});
            }//end try
            catch (System.OutOfMemoryException exc087)
            {
                {
                    // Only OutOfMemoryException is caught. It is reported through Any_exception
                    // and rethrown when Recursion_counter is above 1; otherwise the constructor
                    // returns with whatever settings were already written.
                    AL4_system.Any_exception(exc087);
                    //rethrow
                    if (AL4_system.Recursion_counter > 1)
                        throw;
                }//end CatchBlock
            }//end try
            //end global constructor
        }//end Constructor

        /// <summary>
        /// Membership test of X_Ident in a fixed list of 33 Python reserved words. The list
        /// includes False, True and None capitalised as Python spells them, and has no async or
        /// await, so those two answer false.
        /// </summary>
        public override bool M_Is_keyword(string X_Ident)
        {
            // Recursion guard used by every query here. The check runs before the increment and
            // outside the try, so when it throws, the counter has not been raised and no finally
            // lowers it.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            // Raised just before the try, so the finally block's decrement matches it on every
            // exit: normal return, swallowed exception or rethrow.
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            bool Result = false;

            try/*M_Is_keyword*/
            {
                Result = AL4.AL4_system.ArrayContains(new string[] { "False", "class", "finally", "is", "return", "None", "continue", "for", "lambda", "try", "True", "def", "from", "nonlocal", "while", "and", "del", "global", "not", "with", "as", "elif", "if", "or", "yield", "assert", "else", "import", "pass", "break", "except", "in", "raise" }, X_Ident);

                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc088)
            {
                // Catches TooDeepRecursionException thrown inside the try. The counter still
                // includes this call's own increment here, so a value above 1 means another
                // guarded call is still active outside, and the exception is passed up to it.
                AL4_system.Any_exception(exc088);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                // At the outermost guarded level the exception is swallowed and false becomes the
                // answer.
                return false/*function result not set*/;
            }//end catchblock
            finally
            {
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Is_keyword
        /// <summary>
        /// Narrower than M_Is_keyword: only for, while, lambda, try, except, finally, if, elif and
        /// else answer true, so def, class or return are keywords but answer false here.
        /// </summary>
        public override bool M_Should_color(string X_Ident)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            bool Result = false;

            try/*M_Should_color*/
            {
                // Unlike the header list in M_Is_block, this list has no 'with', so a with line
                // counts as a block header for indentation but answers false here.
                Result = AL4.AL4_system.ArrayContains(new string[] { "for", "while", "lambda", "try", "except", "finally", "if", "elif", "else" }, X_Ident);

                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc089)
            {
                AL4_system.Any_exception(exc089);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return false/*function result not set*/;
            }//end catchblock
            finally
            {
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Should_color
        /// <summary>
        /// Decides whether line X_At_line of F_Text opens an indented block by its leading word
        /// alone; a trailing colon is not checked. For '    elif x &gt; 0:' the trimmed text starts
        /// with lowercase 'e', so M_Starting_ident is consulted and 'elif' is in the header list.
        /// 'Else:' stops at the first test because 'E' differs from its lower case.
        /// </summary>
        public override bool M_Is_block(AL4.Ref_obj X_Source, int X_At_line)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            // Holds the trimmed line first, then the leading identifier that is looked up in the
            // header list.
            string Result_keyw = "";
            bool Result = false;

            try/*M_Is_block*/
            {
                // The raw line is trimmed so that position 0 is the first visible character rather
                // than indentation.
                Result_keyw = C_String_functions.M_Trim(((C_Ide_source)(object)X_Source.Obj).F_Text.get_str(X_At_line));
                //Start of three parts condition 
                //1
                if (((AL4_system.Single_symbol(Result_keyw, 0).Equals(C_String_functions.M_Lower(AL4_system.Single_symbol(Result_keyw,0)))) && (C_Ide_source.M_Letter(AL4_system.Single_symbol(Result_keyw,0)) == true)) == false)
                {
                    // A first character that is not a lowercase letter, such as an uppercase
                    // letter, a digit, '#' or a quote, gives false before any identifier is taken.
                    return Result;
                }//end if
                //2
                Result_keyw = C_Ide_source.M_Starting_ident(Result_keyw);
                //3
                Result = AL4.AL4_system.ArrayContains(new string[] { "finally", "for", "lambda", "try", "while", "with", "elif", "if", "else", "except" }, Result_keyw);
                //End of three parts condition
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc090)
            {
                // Same guard handling as M_Is_keyword: the exception is rethrown to an outer
                // guarded call, or false is answered at the outermost level.
                AL4_system.Any_exception(exc090);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return false/*function result not set*/;
            }//end catchblock
            finally
            {
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Is_block
        /// <summary>
        /// True when the trimmed line begins with 'def' followed by a space or a tab. '  def
        /// run(self):' answers true, while 'define = 1', 'def(' and 'async def f():' answer false.
        /// </summary>
        public override bool M_Is_function(string X_Line)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            string Result_line = "";
            bool Result = false;

            try/*M_Is_function*/
            {
                // Trimming first lets methods indented inside a class match the same prefix test
                // as top-level functions.
                Result_line = C_String_functions.M_Trim(X_Line);
                //Start of condition
                //if
                Result = C_String_functions.M_Starting(Result_line, "def ") || C_String_functions.M_Starting(Result_line, "def" + '\t');
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc091)
            {
                AL4_system.Any_exception(exc091);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return false/*function result not set*/;
            }//end catchblock
            finally
            {
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Is_function
        public override int M_Nesting_level(AL4.Ref_obj X_Source, int X_At_line)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            string First_spaces = "";
            long I = 0;
            string Line = "";
            int Result = 0;
            //add to stack X_Source
            THIS.hard_link.Count = /*_fast*/THIS.hard_link.Count + 2;
            // THIS.hard_link.Count was raised just before this try; the finally calls Ref_dec_hard
            // whichever way the method leaves.
            try/*M_Nesting_level*/
            {
                //Start of condition
                //if
                if (X_At_line < 0)
                {
                    // A negative line number answers 0 without reading F_Text; this return still
                    // passes through the finally block.
                    return Result;
                }//end if
                Result = 0;
                // The bound starts as the leading whitespace of the target line. Only its Length
                // is compared below, not which characters it holds.
                First_spaces = C_Ide_source.M_First_spaces(((C_Ide_source)(object)X_Source.Obj).F_Text.get_str(X_At_line));
                //Start of iterations
                for (I = (long)(X_At_line - 1); I > (long)(-1); I += (long)(-1))
                {
                    //Start of condition
                    //if
                    if (--AL4_system.global_activity_counter < 0)
                    {
                        // Each iteration decrements the shared global_activity_counter, and
                        // check_long_operation is called once it drops below zero.
                        AL4_system.check_long_operation();
                    }//end if
                    // Only lines for which M_Is_line_in_long_comments returns true are examined;
                    // the others change neither the bound nor the count.
                    if (((C_Ide_source)(object)X_Source.Obj).Do.M_Is_line_in_long_comments((int)I) == true)
                    {
                        // Line holds just the leading whitespace of line I, not its text, so it
                        // can become the new bound.
                        Line = C_Ide_source.M_First_spaces(((C_Ide_source)(object)X_Source.Obj).F_Text.get_str((int)I));
                        //Start of condition
                        //if
                        if (Line.Length < First_spaces.Length)
                        {
                            // Only lines indented less than the current bound matter here. A def
                            // among them ends the walk, so headers outside the enclosing function
                            // are never counted.
                            if (THIS.Do.M_Is_function(((C_Ide_source)(object)X_Source.Obj).F_Text.get_str((int)I)) == true)
                            {
                                // The def itself adds no level to the result.
                                break;
                            }//end if
                            //Start of condition
                            //if
                            if (THIS.Do.M_Is_block(X_Source, (int)I) == true)
                            {
                                // Each header adds one level. A less-indented line that is not a
                                // header, such as a plain statement, leaves both the count and the
                                // bound unchanged.
                                Result = /*_fast*/Result+1;
                                // Narrowing the bound to this header's indentation means a later
                                // header must sit even further left to count, so two sibling
                                // headers at one depth add only one level.
                                First_spaces = Line;
                            }//end if
                        }//end if
                    }//end if
                }//end for
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc092)
            {
                AL4_system.Any_exception(exc092);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return 0/*function result not set*/;
            }//end catchblock
            finally
            {
                //pop from stack X_Source
                THIS.hard_link.Ref_dec_hard();
                // Lowered after Ref_dec_hard, the reverse of the order in which the two counters
                // were raised on entry.
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Nesting_level
        /// <summary>
        /// Decides whether line X_At_line is the last line of a block by looking only at the next
        /// examined non-blank line. It is an end when that line is indented less, or indented
        /// equally while X_At_line is itself a header. For '    x = 1', a following 'y = 2' gives 0
        /// &lt; 4, so true; a following '    z = 3' gives 4 == 4 on a non-header, so false. '    if
        /// a:' followed by '        b()' gives 8 &gt; 4, so false.
        /// </summary>
        public override bool M_Is_end(AL4.Ref_obj X_Source, int X_At_line)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            string Line = "";
            string First_spaces = "";
            bool Block = false;
            long I = 0;
            long Spaces = 0;
            bool Result = false;
            //add to stack X_Source
            THIS.hard_link.Count = /*_fast*/THIS.hard_link.Count + 2;
            try/*M_Is_end*/
            {
                Line = ((C_Ide_source)(object)X_Source.Obj).F_Text.get_str(X_At_line);
                //Start of condition
                //if
                if ("".Equals(C_String_functions.M_Trim(Line)))
                {
                    // A blank or whitespace-only line is never an end, and no further lines are
                    // read.
                    return Result;
                }//end if
                First_spaces = C_Ide_source.M_First_spaces(Line);
                // Block changes the equal-indentation case: a header followed by a line at its own
                // depth counts as an end.
                Block = THIS.Do.M_Is_block(X_Source, X_At_line);
                //Start of iterations
                for (I = (long)(X_At_line + 1); I < (long)(((C_Ide_source)(object)X_Source.Obj).F_Text.Count); I++)
                {
                    //Start of condition
                    //if
                    if (--AL4_system.global_activity_counter < 0)
                    {
                        AL4_system.check_long_operation();
                    }//end if
                    // Lines rejected by M_Is_line_in_long_comments are passed over like blank
                    // ones, so the decision falls to the next accepted non-blank line; if none
                    // remains before the end of F_Text, the answer is false.
                    if (((C_Ide_source)(object)X_Source.Obj).Do.M_Is_line_in_long_comments((int)I) == true)
                    {
                        Line = ((C_Ide_source)(object)X_Source.Obj).F_Text.get_str((int)I);
                        if ("".Equals(C_String_functions.M_Trim(Line)) == false)
                        {
                            Spaces = C_Ide_source.M_First_spaces(Line).Length;
                            // Deeper indentation means the block continues, and equal indentation
                            // continues it too unless X_At_line is a header.
                            if (Spaces > First_spaces.Length || (Spaces == First_spaces.Length && Block == false))
                            {
                                return Result;
                            }//end if
                            // Reached when the next line is indented less, or at the same depth
                            // after a header; the first deciding line ends the scan either way.
                            Result = true;
                            return Result;
                        }//end if
                    }//end if
                }//end for
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc093)
            {
                AL4_system.Any_exception(exc093);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return false/*function result not set*/;
            }//end catchblock
            finally
            {
                //pop from stack X_Source
                THIS.hard_link.Ref_dec_hard();
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Is_end
        /// <summary>
        /// Walks upward from X_End_line to the header that opens its block, keeping Ends as a
        /// balance. Each less-indented line that M_Is_end reports as an end adds one, each header
        /// subtracts one, and the header that brings Ends to 0 or below is returned. The result is
        /// X_End_line when it is itself a header, -1 when a def is met first, and 0 when the top of
        /// F_Text is passed without a match.
        /// </summary>
        public override int M_Find_start_of_block(AL4.Ref_obj X_Source, int X_End_line)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            long Ends = 0;
            string First_spaces = "";
            long I = 0;
            string Line = "";
            long Spaces = 0;
            int Result = 0;
            //add to stack X_Source
            THIS.hard_link.Count = /*_fast*/THIS.hard_link.Count + 2;
            try/*M_Find_start_of_block*/
            {
                //Start of condition
                //if
                if (THIS.Do.M_Is_block(X_Source, X_End_line) == true)
                {
                    // A header is its own start, so no scan is done.
                    Result = X_End_line;
                    return Result;
                }//end if
                // Starting at 1 stands for the block X_End_line belongs to; the first header not
                // offset by an inner end closes it.
                Ends = 1;
                // Unlike in M_Nesting_level, this bound is never narrowed, so every line indented
                // less than X_End_line is tested.
                First_spaces = C_Ide_source.M_First_spaces(((C_Ide_source)(object)X_Source.Obj).F_Text.get_str(X_End_line));
                //Start of iterations
                for (I = (long)(X_End_line - 1); I > (long)(-1); I += (long)(-1))
                {
                    //Start of condition
                    //if
                    if (--AL4_system.global_activity_counter < 0)
                    {
                        AL4_system.check_long_operation();
                    }//end if
                    if (((C_Ide_source)(object)X_Source.Obj).Do.M_Is_line_in_long_comments((int)I) == true)
                    {
                        Line = ((C_Ide_source)(object)X_Source.Obj).F_Text.get_str((int)I);
                        // The indentation length is measured before the line is trimmed, since
                        // trimming removes it.
                        Spaces = C_Ide_source.M_First_spaces(Line).Length;
                        Line = C_String_functions.M_Trim(Line);
                        //Start of condition
                        //if
                        if (("".Equals(Line) == false) && (Spaces < First_spaces.Length))
                        {
                            // A def indented less than the end line means the search has left the
                            // function, and -1 reports that no header was found inside it.
                            if (THIS.Do.M_Is_function(Line) == true)
                            {
                                Result = -1;
                                return Result;
                            }//end if
                            //Start of condition
                            //if
                            if (THIS.Do.M_Is_end(X_Source, (int)I) == true)
                            {
                                // A less-indented line that ends an inner block needs its own
                                // header matched first, so one more header must be passed.
                                Ends = /*_fast*/Ends+1;
                            }//end if
                            //Start of condition
                            //if
                            if (THIS.Do.M_Is_block(X_Source, (int)I) == true)
                            {
                                // A line that is both an end and a header, such as a header
                                // followed by a line at its own depth, adds and subtracts one and
                                // leaves Ends unchanged.
                                Ends = /*_fast*/Ends-1;
                                if (Ends <= 0)
                                {
                                    Result = (int)I;
                                    return Result;
                                }//end if
                            }//end if
                        }//end if
                    }//end if
                }//end for
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc094)
            {
                // Same guard handling as M_Is_keyword, with 0 as the outermost answer.
                AL4_system.Any_exception(exc094);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return 0/*function result not set*/;
            }//end catchblock
            finally
            {
                //pop from stack X_Source
                THIS.hard_link.Ref_dec_hard();
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Find_start_of_block
        /// <summary>
        /// Returns the last line belonging to the block opened at X_Start_line. If X_Start_line
        /// already ends a block, or a colon outside quotes before the end of the line shows a
        /// one-line body, the start line itself is returned.
        /// </summary>
        public override int M_Find_end_of_block(AL4.Ref_obj X_Source, int X_Start_line)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            string Start_line_str = "";
            string First_spaces = "";
            string Mark = "";
            long I = 0;
            long Spaces = 0;
            int Result = 0;
            //add to stack X_Source
            THIS.hard_link.Count = /*_fast*/THIS.hard_link.Count + 2;
            try/*M_Find_end_of_block*/
            {
                // The start line is the answer for every early return below, and for a block with
                // no qualifying line after it.
                Result = X_Start_line;
                //Start of condition
                //if
                if (THIS.Do.M_Is_end(X_Source, X_Start_line) == true)
                {
                    // A start line that M_Is_end already reports as an end forms a block of its
                    // own.
                    return Result;
                }//end if
                Start_line_str = ((C_Ide_source)(object)X_Source.Obj).F_Text.get_str(X_Start_line);
                // Lines must reach at least this indentation length to stay in the block.
                First_spaces = C_Ide_source.M_First_spaces(Start_line_str);
                //Start of condition
                //if
                if (Start_line_str.Contains(":") == true && C_String_functions.M_Ending(C_String_functions.M_Trim(Start_line_str), ":") == false)
                {
                    //Start of condition
                    //if
                    if (C_String_functions.M_Ending(C_String_functions.M_Trim(Start_line_str), ":") == true)
                    {
                        return Result;
                    }//end if
                    // Entered only when the line has a colon that is not its last visible
                    // character, as in 'if a: b()' or 'print("a:b")'. Mark holds the opening quote
                    // character while inside a quoted section and is empty outside one.
                    Mark = "";
                    //Start of iterations
                    for (I = (long)(0); I < (long)(Start_line_str.Length); I++)
                    {
                        //Start of condition
                        //if
                        if (--AL4_system.global_activity_counter < 0)
                        {
                            // Same shared activity countdown as in the other scanning loops.
                            AL4_system.check_long_operation();
                        }//end if
                        //Start of condition
                        //if
                        if ("".Equals(Mark) && string.Concat(new char[]
                                {
                                        '"',
                                        '\''
                                }).Contains(AL4_system.Single_symbol(Start_line_str, (int)I)))
                        {
                            // The first double or single quote outside a quoted section opens one;
                            // the other quote kind inside it is treated as ordinary text.
                            Mark = AL4_system.Single_symbol(Start_line_str, (int)I);
                        }//end if
                        //elsif
                        else if ((Mark.Equals("") == false) && (Mark.Equals(AL4_system.Single_symbol(Start_line_str, (int)I)) == false))
                        {
                            Start_line_str = AL4.AL4_system.Substring(Start_line_str, 0, (int)(I - 1)) + "-" + AL4.AL4_system.Substring(Start_line_str, (int)(I + 1), (int)(Start_line_str.Length - 1));
                        }//end if
                        //elsif
                        else if ((Mark.Equals("") == false) && (Mark.Equals(AL4_system.Single_symbol(Start_line_str, (int)I)) == true))
                        {
                            // Only the same quote character closes the section; backslash escapes
                            // are not considered here.
                            Mark = "";
                        }//end if
                    }//end for
                    //Start of condition
                    //if
                    if (Start_line_str.Contains(":") == true)
                    {
                        // A colon still present after masking lies outside quotes, so the body
                        // follows it on the same line: 'if a: b()' returns the start line. For
                        // 'print("a:b")' the masked colon lets the scan below run.
                        return Result;
                    }//end if
                }//end if
                //Start of iterations
                for (I = (long)(X_Start_line + 1); I < (long)(((C_Ide_source)(object)X_Source.Obj).F_Text.Count); I++)
                {
                    //Start of condition
                    //if
                    if (--AL4_system.global_activity_counter < 0)
                    {
                        AL4_system.check_long_operation();
                    }//end if
                    if (((C_Ide_source)(object)X_Source.Obj).Do.M_Is_line_in_long_comments((int)I) == true)
                    {
                        Start_line_str = ((C_Ide_source)(object)X_Source.Obj).F_Text.get_str((int)I);
                        Spaces = C_Ide_source.M_First_spaces(Start_line_str).Length;
                        // Indentation was measured before trimming, and the trimmed text is used
                        // only to skip blank lines.
                        Start_line_str = C_String_functions.M_Trim(Start_line_str);
                        //Start of condition
                        //if
                        if (("".Equals(Start_line_str) == false))
                        {
                            // Lines at the start line's depth or deeper extend the block, so
                            // same-depth lines are included too. For a start line at indent 4
                            // followed by lines at 8, 8, 4 and 0, Result becomes the index of the
                            // indent-4 line, and the indent-0 line stops the scan.
                            if (Spaces >= First_spaces.Length)
                            {
                                Result = (int)I;
                            }//end if
                            //else
                            else
                            {
                                // The first accepted non-blank line indented less than the start
                                // line ends the scan, returning the last line that qualified.
                                return Result;
                            }//end if
                        }//end if
                    }//end if
                }//end for
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc095)
            {
                AL4_system.Any_exception(exc095);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return 0/*function result not set*/;
            }//end catchblock
            finally
            {
                //pop from stack X_Source
                THIS.hard_link.Ref_dec_hard();
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Find_end_of_block
        public override int M_Find_loop_above(AL4.Ref_obj X_Source, int X_Line)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            string First_spaces = "";
            long I = 0;
            string Line = "";
            long Spaces = 0;
            int Result = 0;
            //add to stack X_Source
            THIS.hard_link.Count = /*_fast*/THIS.hard_link.Count + 2;
            try/*M_Find_loop_above*/
            {
                // The scan starts at X_Line itself, but that line can never pass the strictly-less
                // test below, so in effect the search begins one line up.
                First_spaces = C_Ide_source.M_First_spaces(((C_Ide_source)(object)X_Source.Obj).F_Text.get_str(X_Line));
                //Start of iterations
                for (I = (long)(X_Line); I > (long)(-1); I += (long)(-1))
                {
                    //Start of condition
                    //if
                    if (--AL4_system.global_activity_counter < 0)
                    {
                        AL4_system.check_long_operation();
                    }//end if
                    if (((C_Ide_source)(object)X_Source.Obj).Do.M_Is_line_in_long_comments((int)I) == true)
                    {
                        Line = ((C_Ide_source)(object)X_Source.Obj).F_Text.get_str((int)I);
                        Spaces = C_Ide_source.M_First_spaces(Line).Length;
                        Line = C_String_functions.M_Trim(Line);
                        //Start of condition
                        //if
                        if (("".Equals(Line) == false) && (Spaces < First_spaces.Length))
                        {
                            if (THIS.Do.M_Is_function(Line) == true)
                            {
                                // -1 marks that the search crossed a function boundary before
                                // finding any loop.
                                Result = -1;
                                return Result;
                            }//end if
                            //Start of condition
                            //if
                            if (AL4.AL4_system.ArrayContains(new string[] { "for", "while" }, C_Ide_source.M_Starting_ident(Line)))
                            {
                                // Because the bound is fixed, a for or while two or more levels up
                                // also matches, as long as no def lies between.
                                Result = (int)I;
                                return Result;
                            }//end if
                        }//end if
                    }//end if
                }//end for
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc096)
            {
                AL4_system.Any_exception(exc096);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return 0/*function result not set*/;
            }//end catchblock
            finally
            {
                //pop from stack X_Source
                THIS.hard_link.Ref_dec_hard();
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Find_loop_above
        /// <summary>
        /// True only for continue and break, the two Python statements that must appear inside a
        /// loop.
        /// </summary>
        public override bool M_Is_continue_break(string X_Keyw)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            bool Result = false;

            try/*M_Is_continue_break*/
            {
                Result = AL4.AL4_system.ArrayContains(new string[] { "continue", "break" }, X_Keyw);
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc097)
            {
                AL4_system.Any_exception(exc097);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return false/*function result not set*/;
            }//end catchblock
            finally
            {
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Is_continue_break
        /// <summary>
        /// Checks whether the character at X_From starts an ordinary quoted string. It is true for
        /// a double quote when CompareSubstrWithStr over X_From to X_From + 2 against three double
        /// quotes returns non-zero, and likewise for a single quote against three single quotes.
        /// The triple forms are the delimiters CONSTRUCT stores in the long-comment lists.
        /// </summary>
        public override bool M_Is_start_of_string(string X_Line, int X_From)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            bool Result = false;

            try/*M_Is_start_of_string*/
            {
                //Start of condition
                //if
                if (string.Concat(new char[]
                        {
                            '"'
                        }).Equals(AL4_system.Single_symbol(X_Line, X_From)) == true && AL4_system.CompareSubstrWithStr(X_Line, X_From, X_From + 2, string.Concat(new char[]
                                {
                                    '"',
                                    '"',
                                    '"'
                                })) != 0)
                {
                    Result = true;
                }//end if
                //elsif
                else if ("'".Equals(AL4_system.Single_symbol(X_Line, X_From)) == true && AL4_system.CompareSubstrWithStr(X_Line, X_From, X_From + 2, "'''") != 0)
                {
                    // Any other character at X_From answers false, including a prefix letter such
                    // as r or b standing before a quote.
                    Result = true;
                }//end if
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc098)
            {
                AL4_system.Any_exception(exc098);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return false/*function result not set*/;
            }//end catchblock
            finally
            {
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_Is_start_of_string
        /// <summary>
        /// Length of the quoted string starting at X_From, both quotes included, with the character
        /// at X_From as the closing mark. In the line x = "ab\"c" + y with X_From 4, the quote at 8
        /// follows a backslash and is skipped. The quote at 10 closes the string, giving 10 + 1 - 4
        /// = 7.
        /// </summary>
        public override int M_String_len(string X_Line, int X_From)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
                throw new TooDeepRecursionException();
            AL4.AL4_system.Recursion_counter = /*_fast*/(int)AL4.AL4_system.Recursion_counter+1;

            string Stops = "";
            long I = 0;
            int Result = 0;

            try/*M_String_len*/
            {
                // Stops is whichever quote opened the string, so a single quote inside a
                // double-quoted string does not end it.
                Stops = AL4_system.Single_symbol(X_Line, X_From);
                //Start of iterations
                for (I = (long)(X_From + 1); I < (long)(X_Line.Length); I++)
                {
                    //Start of condition
                    //if
                    if (--AL4_system.global_activity_counter < 0)
                    {
                        AL4_system.check_long_operation();
                    }//end if
                    //Start of condition
                    //if
                    if ((Stops.Equals(AL4_system.Single_symbol(X_Line, (int)I)) == true) && ("\\".Equals(AL4_system.Single_symbol(X_Line, (int)(I - 1))) == false))
                    {
                        // Only the one character just before the candidate quote is checked for a
                        // backslash.
                        Result = (int)I + 1 - X_From;
                        return Result;
                    }//end if
                }//end for
                // With no closing quote on the line, the string runs to the end: a 10-character
                // line with X_From 6 gives 4.
                Result = X_Line.Length - X_From;
                /*return*/
                return Result;
            }//end try
            catch (TooDeepRecursionException exc099)
            {
                AL4_system.Any_exception(exc099);
                //rethrow
                if (AL4_system.Recursion_counter > 1)
                    throw;
                return 0/*function result not set*/;
            }//end catchblock
            finally
            {
                AL4_system.Recursion_counter = /*_fast*/(int)AL4_system.Recursion_counter-1;
            }//end try
        }//end M_String_len
    }//end Methods_C_Syntax_python

    /// <summary>
    /// Python syntax data object. Its fields F_Language, the four comment lists, F_String_start,
    /// F_Ending_statements and F_Registered_syntaxes_ are inherited. This class adds creation,
    /// shared NONE and dummy instances, and indexed RTTI access to ten entries.
    /// </summary>
    public class C_Syntax_python : C_Other_languages
    {
        public static int First_localize_item;
        /// <summary>
        /// Shared NONE instance created by init_class_C_Syntax_python; its hard_link count is -1
        /// and its methods are the constant-answer Noneclass_C_Syntax_python.
        /// </summary>
        public static C_Syntax_python NoneObj_C_Syntax_python;
        /// <summary>
        /// Created alongside the NONE instance and set as its write target, so writes aimed at the
        /// NONE object land on this dummy instead.
        /// </summary>
        public static C_Syntax_python DummyObj_C_Syntax_python;
        /// <summary>
        /// Static string table holding one empty string, built in the static constructor; RTTI
        /// entries 8 and 9 both report its Count.
        /// </summary>
        public static AL4.FixAStr DATA;
        /// <summary>
        /// Typed access to write; New and New_nofields point it at the instance itself.
        /// </summary>
        new public C_Syntax_python Write
        {
            get
            {
                return (C_Syntax_python)(object)write;
            }
            set
            {
                write = value;
            }//end set

        }//Write
        /// <summary>
        /// Main creation path. It builds the object, whose constructor attaches a fresh
        /// Methods_C_Syntax_python as DO, creates its hard and weak links, points Write at itself
        /// and fills the fields. It returns the hard link as the reference callers hold. It does
        /// not call CONSTRUCT, so the Python delimiters stay empty until that runs.
        /// </summary>
        public static new AL4.Ref_obj New()
        {
            C_Syntax_python Result = new C_Syntax_python();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            // Write must point somewhere before anything writes through it; for ordinary instances
            // that is the object itself.
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }//end New
        /// <summary>
        /// Resets every inherited field to its empty state. F_Language becomes 0, the four string
        /// lists are new and empty, F_String_start is empty and F_Ending_statements is false.
        /// F_Registered_syntaxes_ gets a DynAObjWeak built from the C_Other_languages NONE hard
        /// link.
        /// </summary>
        new public static void Do_init_fields(C_Syntax_python Result)
        {
            Result.F_Registered_syntaxes_ = new AL4.DynAObjWeak(C_Other_languages.NoneObj_C_Other_languages.hard_link);
            // 0 here; CONSTRUCT later sets 1.
            Result.F_Language = (byte)0;
            Result.F_Long_comment_start = new AL4.DynAStr();
            Result.F_Long_comment_end = new AL4.DynAStr();
            Result.F_Comment_at_start = new AL4.DynAStr();
            Result.F_Comment_to_end = new AL4.DynAStr();
            Result.F_String_start = "";
            Result.F_Ending_statements = false;
        }//Do_init_fields
        /// <summary>
        /// Like New, but with a different second argument to the hard link's Ref_obj and without
        /// Do_init_fields, so the inherited fields keep whatever the constructors left.
        /// init_class_C_Syntax_python uses it for the NONE and dummy instances.
        /// </summary>
        new public static AL4.Ref_obj New_nofields()
        {
            C_Syntax_python Result = new C_Syntax_python();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            /*AL4_no_fields_routine*/
            return Result.hard_link;
        }//end New_nofields
        /// <summary>
        /// Creates through New, then passes the new object to Owned_by with owner before returning
        /// its hard link.
        /// </summary>
        public static new AL4.Ref_obj New_owned(/*oP*/AL4.Ref_obj owner)
        {
            AL4.Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }//end New_owned
        /// <summary>
        /// Must run before NoneObj_C_Syntax_python or DummyObj_C_Syntax_python is read, since both
        /// static fields are null until then.
        /// </summary>
        new public static void init_class_C_Syntax_python()
        {
            NoneObj_C_Syntax_python = (C_Syntax_python)C_Syntax_python.New_nofields().Obj;
            // Forced to -1 right after creation, replacing whatever count New_nofields's Ref_obj
            // started with.
            NoneObj_C_Syntax_python.hard_link.Count = -1;
            NoneObj_C_Syntax_python.Is_NONE_object = true;
            DummyObj_C_Syntax_python = (C_Syntax_python)C_Syntax_python.New_nofields().Obj;
            // Writes aimed at the NONE object go through write to the dummy, so they land on the
            // dummy rather than the shared NONE instance.
            NoneObj_C_Syntax_python.write = DummyObj_C_Syntax_python;
            // Both shared instances get Noneclass methods, so every query on them answers false or
            // 0 without reading any source text.
            NoneObj_C_Syntax_python.DO = new Noneclass_C_Syntax_python(NoneObj_C_Syntax_python);
            DummyObj_C_Syntax_python.DO = new Noneclass_C_Syntax_python(DummyObj_C_Syntax_python);
        }//end init_class_
        /// <summary>
        /// The base-level NONE object is the C_Other_languages one, while NONE_obj_instance below
        /// returns this class's own NONE link.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj()
        {
            return C_Other_languages.NoneObj_C_Other_languages;
        }
        public override AL4.Ref_obj NONE_obj_instance()
        {
            return C_Syntax_python.NoneObj_C_Syntax_python.hard_link;
        }
        /// <summary>
        /// Typed view of DO. On the NONE and dummy instances it holds a Noneclass_C_Syntax_python,
        /// which passes this cast because it derives from Methods_C_Syntax_python.
        /// </summary>
        new public Methods_C_Syntax_python Do
        {
            get
            {
                return (Methods_C_Syntax_python)(object)DO;
            }
        }//Do
        public C_Syntax_python()
        {
            // Each instance gets its own methods object bound to it; init_class_C_Syntax_python
            // later replaces it for the two shared instances.
            DO = new Methods_C_Syntax_python(this);
        }
        /// <summary>
        /// Runs once, before the class is first used: First_localize_item becomes 0 and DATA
        /// becomes a one-entry table.
        /// </summary>
        static C_Syntax_python()
        {
            First_localize_item = 0;
            //class DATA
            FixAStr tempvar000 = new AL4.FixAStr(new string[] { "" });
            C_Syntax_python.DATA = (FixAStr)tempvar000;
        }
        public override int RTTI_object_type()
        {
            return 93;
        }//end RTTI_object_type

        /// <summary>
        /// Indexes 0 to 7 name the inherited instance fields, and 8 and 9 both name the static DATA
        /// table. Every RTTI method here switches on these same indexes.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 10;
        }//end RTTI_object_field_count

        /// <summary>
        /// An index outside 0 to 9 yields an empty name.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            var tempvar101 = index;
            switch (tempvar101)
            {
                case 0:
                    return "Registered_syntaxes_";
                    break;
                case 1:
                    return "Language";
                    break;
                case 2:
                    return "Long_comment_start";
                    break;
                case 3:
                    return "Long_comment_end";
                    break;
                case 4:
                    return "Comment_at_start";
                    break;
                case 5:
                    return "Comment_to_end";
                    break;
                case 6:
                    return "String_start";
                    break;
                case 7:
                    return "Ending_statements";
                    break;
                case 8:
                    // Entries 8 and 9 share the name DATA and give identical answers in
                    // RTTI_object_info_field.
                    return "DATA";
                    break;
                case 9:
                    return "DATA";
                    break;
            }//switch
            return "";
        }//end RTTI_object_field_name

        /// <summary>
        /// Returns property number What (0 to 4) of entry index, and 0 for any other index or What.
        /// What 4 gives the current Count for the list entries. What 1 is 1 exactly for those same
        /// entries and 0 for Language, String_start and Ending_statements. What 2 is 1 only for the
        /// two DATA entries, the only static ones.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            var tempvar102 = index;
            switch (tempvar102)
            {
                case 0:
                    var tempvar103 = What;
                    switch (tempvar103)
                    {
                        case 0:
                            return 55;
                            break;
                        case 1:
                            return 1;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            // Read at call time, so the answer follows the list's current length.
                            return F_Registered_syntaxes_.Count;
                            break;
                    }//switch
                    break;
                case 1:
                    var tempvar104 = What;
                    switch (tempvar104)
                    {
                        case 0:
                            return 155;
                            break;
                        case 1:
                            return 0;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return 0;
                            break;
                    }//switch
                    break;
                case 2:
                    var tempvar105 = What;
                    switch (tempvar105)
                    {
                        case 0:
                            return 5;
                            break;
                        case 1:
                            return 1;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return F_Long_comment_start.Count;
                            break;
                    }//switch
                    break;
                case 3:
                    var tempvar106 = What;
                    switch (tempvar106)
                    {
                        case 0:
                            return 5;
                            break;
                        case 1:
                            return 1;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return F_Long_comment_end.Count;
                            break;
                    }//switch
                    break;
                case 4:
                    var tempvar107 = What;
                    switch (tempvar107)
                    {
                        case 0:
                            return 5;
                            break;
                        case 1:
                            return 1;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return F_Comment_at_start.Count;
                            break;
                    }//switch
                    break;
                case 5:
                    var tempvar108 = What;
                    switch (tempvar108)
                    {
                        case 0:
                            return 5;
                            break;
                        case 1:
                            return 1;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return F_Comment_to_end.Count;
                            break;
                    }//switch
                    break;
                case 6:
                    var tempvar109 = What;
                    switch (tempvar109)
                    {
                        case 0:
                            return 5;
                            break;
                        case 1:
                            return 0;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return 0;
                            break;
                    }//switch
                    break;
                case 7:
                    var tempvar110 = What;
                    switch (tempvar110)
                    {
                        case 0:
                            return 1;
                            break;
                        case 1:
                            return 0;
                            break;
                        case 2:
                            return 0;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return 0;
                            break;
                    }//switch
                    break;
                case 8:
                    var tempvar111 = What;
                    switch (tempvar111)
                    {
                        case 0:
                            return 5;
                            break;
                        case 1:
                            return 1;
                            break;
                        case 2:
                            return 1;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return C_Syntax_python.DATA.Count;
                            break;
                    }//switch
                    break;
                case 9:
                    var tempvar112 = What;
                    switch (tempvar112)
                    {
                        case 0:
                            return 5;
                            break;
                        case 1:
                            return 1;
                            break;
                        case 2:
                            return 1;
                            break;
                        case 3:
                            return 1;
                            break;
                        case 4:
                            return C_Syntax_python.DATA.Count;
                            break;
                    }//switch
                    break;
            }//switch
            return 0;
        }//end RTTI_object_info_field

        /// <summary>
        /// Only entry 6 reports a value, F_String_start. Every other index yields an empty string,
        /// and Index_in_array is ignored in all cases.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            var tempvar113 = index;
            switch (tempvar113)
            {
                case 0:
                    return "" /*StrField*/;
                    break;
                case 1:
                    return "" /*StrField*/;
                    break;
                case 2:
                    return "" /*StrField*/;
                    break;
                case 3:
                    return "" /*StrField*/;
                    break;
                case 4:
                    return "" /*StrField*/;
                    break;
                case 5:
                    return "" /*StrField*/;
                    break;
                case 6:
                    return F_String_start;
                    break;
                case 7:
                    return "" /*StrField*/;
                    break;
                case 8:
                    return "" /*StrField*/;
                    break;
                case 9:
                    return "" /*StrField*/;
                    break;
            }//switch
            return "";
        }//end RTTI_object_get_string

        /// <summary>
        /// Only entry 7, F_Ending_statements, accepts a bool; any other index returns false,
        /// meaning nothing was stored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            var tempvar114 = index;
            switch (tempvar114)
            {
                case 0:
                    return false /*function result not set*/;
                    break;
                case 1:
                    return false /*function result not set*/;
                    break;
                case 2:
                    return false /*function result not set*/;
                    break;
                case 3:
                    return false /*function result not set*/;
                    break;
                case 4:
                    return false /*function result not set*/;
                    break;
                case 5:
                    return false /*function result not set*/;
                    break;
                case 6:
                    return false /*function result not set*/;
                    break;
                case 7:
                    F_Ending_statements = Value;
                    return true;
                    break;
                case 8:
                    return false /*function result not set*/;
                    break;
                case 9:
                    return false /*function result not set*/;
                    break;
            }//switch
            return false;
        }//end RTTI_object_set_bool
        /// <summary>
        /// Only entry 1 accepts an int, stored into F_Language through a byte cast. In the default
        /// unchecked context that keeps the low 8 bits, so 257 is stored as 1 and -1 as 255.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            var tempvar115 = index;
            switch (tempvar115)
            {
                case 0:
                    return false /*function result not set*/;
                    break;
                case 1:
                    F_Language = (byte)Value;
                    return true;
                    break;
                case 2:
                    return false /*function result not set*/;
                    break;
                case 3:
                    return false /*function result not set*/;
                    break;
                case 4:
                    return false /*function result not set*/;
                    break;
                case 5:
                    return false /*function result not set*/;
                    break;
                case 6:
                    return false /*function result not set*/;
                    break;
                case 7:
                    return false /*function result not set*/;
                    break;
                case 8:
                    return false /*function result not set*/;
                    break;
                case 9:
                    return false /*function result not set*/;
                    break;
            }//switch
            return false;
        }//end RTTI_object_set_int
        /// <summary>
        /// No entry takes a real value; every index answers false and nothing is stored.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            var tempvar116 = index;
            switch (tempvar116)
            {
                case 0:
                    return false /*function result not set*/;
                    break;
                case 1:
                    return false /*function result not set*/;
                    break;
                case 2:
                    return false /*function result not set*/;
                    break;
                case 3:
                    return false /*function result not set*/;
                    break;
                case 4:
                    return false /*function result not set*/;
                    break;
                case 5:
                    return false /*function result not set*/;
                    break;
                case 6:
                    return false /*function result not set*/;
                    break;
                case 7:
                    return false /*function result not set*/;
                    break;
                case 8:
                    return false /*function result not set*/;
                    break;
                case 9:
                    return false /*function result not set*/;
                    break;
            }//switch
            return false;
        }//end RTTI_object_set_real
        /// <summary>
        /// Only entry 6 stores a string, replacing F_String_start as a whole; the other indexes
        /// answer false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            var tempvar117 = index;
            switch (tempvar117)
            {
                case 0:
                    return false /*function result not set*/;
                    break;
                case 1:
                    return false /*function result not set*/;
                    break;
                case 2:
                    return false /*function result not set*/;
                    break;
                case 3:
                    return false /*function result not set*/;
                    break;
                case 4:
                    return false /*function result not set*/;
                    break;
                case 5:
                    return false /*function result not set*/;
                    break;
                case 6:
                    // Replaces the two-character value that CONSTRUCT stored.
                    F_String_start = Value;
                    return true;
                case 7:
                    return false /*function result not set*/;
                    break;
                case 8:
                    return false /*function result not set*/;
                    break;
                case 9:
                    return false /*function result not set*/;
                    break;
            }//switch
            return false;
        }//end RTTI_object_set_string
    }//end C_Syntax_python

    /// <summary>
    /// Methods for the shared NONE and dummy instances. Every query returns a fixed false or 0,
    /// with no recursion guard and no reads of X_Source. M_Find_start_of_block and
    /// M_Find_loop_above therefore answer 0 here, not the -1 the Python versions give at a def
    /// boundary.
    /// </summary>
    public class Noneclass_C_Syntax_python : /*manual 0*/Methods_C_Syntax_python
    {
        /// <summary>
        /// Hands the shared instance to the base constructor so THIS resolves to it.
        /// </summary>
        public Noneclass_C_Syntax_python(/*P*/C_Syntax_python obj_this) : base(obj_this)
        {
        }
        public override void Erase()
        {

        }//end Erase
        public override bool M_Is_keyword(string X_Ident)
        {
            /*return*/
            return false;
        }//end M_Is_keyword

        public override bool M_Should_color(string X_Ident)
        {
            /*return*/
            return false;
        }//end M_Should_color

        public override bool M_Is_block(AL4.Ref_obj X_Source, int X_At_line)
        {
            /*return*/
            return false;
        }//end M_Is_block

        public override bool M_Is_function(string X_Line)
        {
            /*return*/
            return false;
        }//end M_Is_function

        /// <summary>
        /// Constant 0, the same value the Python version gives for a line with no enclosing
        /// headers.
        /// </summary>
        public override int M_Nesting_level(AL4.Ref_obj X_Source, int X_At_line)
        {
            /*return*/
            return 0;
        }//end M_Nesting_level

        public override bool M_Is_end(AL4.Ref_obj X_Source, int X_At_line)
        {
            /*return*/
            return false;
        }//end M_Is_end

        public override int M_Find_start_of_block(AL4.Ref_obj X_Source, int X_End_line)
        {
            /*return*/
            return 0;
        }//end M_Find_start_of_block

        public override int M_Find_end_of_block(AL4.Ref_obj X_Source, int X_Start_line)
        {
            /*return*/
            return 0;
        }//end M_Find_end_of_block

        public override int M_Find_loop_above(AL4.Ref_obj X_Source, int X_Line)
        {
            /*return*/
            return 0;
        }//end M_Find_loop_above

        public override bool M_Is_continue_break(string X_Keyw)
        {
            /*return*/
            return false;
        }//end M_Is_continue_break

        public override bool M_Is_start_of_string(string X_Line, int X_From)
        {
            /*return*/
            return false;
        }//end M_Is_start_of_string

        public override int M_String_len(string X_Line, int X_From)
        {
            /*return*/
            return 0;
        }//end M_String_len

    }//end Noneclass_C_Syntax_python

}//end namespace AL4_project
