/*
 * Handles one keystroke in a source editor, using the current source's caret (F_X_pos, F_Y_pos),
 * its text rows (F_Text) and the pressed key (F_Key). M_do_key_press sends Enter, Backspace and
 * printable characters down separate paths. Enter hands off to M_smart_enter when the last
 * non-blank character before the caret is ':' or '?'. Backspace over leading blanks hands off to
 * M_smart_backspace. Every row split or join is recorded in an undo group before the text is
 * changed, then a repaint is requested. M_key_down reads the undo and redo depths before and after
 * M_run_key_down, so it can clear redo history and report a change.
 */
using AL4;
using AL4_project;

namespace AL4_project
{

    // Methods of class C_Ide_al4
    public partial class Methods_C_Ide_al4 : Methods_C_Form
    {

        // Method do_key_press
        public virtual void M_do_key_press()
        {
            // Starts on the none-object link and is bound to the current source at the top of the
            // try; the finally block releases whatever it holds by then.
            Ref_obj ed = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            string line = "";
            int i = 0;
            string first_blank = "";
            int y = 0;
            string x_line = "";
            string start_line = "";
            string end_line = "";
            string spaces = "";
            bool special_ident = false;
            bool start_end = false;
            bool colon_between = false;
            // Used only by Enter, to build the repaint rectangle; it is released in the finally
            // block with the other references.
            Ref_obj changed_rect = C_Geometry.St_rect.New();
            int y_new = 0;
            string cur_line = "";
            string temp = "";
            int j = 0;
            int x_pos = 0;
            // Set to 1 for carriage return or line feed and 2 for backspace; 0 sends every other
            // key to the default branch.
            int key_kind = 0;
            // Takes one extra hard reference on THIS (counts go in twos) for the call; the finally
            // block gives it back, so every exit path, including the early returns, must pass
            // through finally.
            THIS.hard_link.Count += 2;
            try
            {
                // All reads and writes of caret and text below go through this reference, which is
                // fetched afresh on each call.
                AL4_object.Object_assign_hard(ref ed, THIS.Do.M_Current_source().Obj);
                line = ((C_Ide_source)ed.Obj).F_Text.get_str(((C_Ide_source)ed.Obj).F_Y_pos);
    
                // A space typed while the selection spans rows (start row before end row) indents
                // those rows through M_indentation, with the Shift state passed along. A selection
                // inside one row falls through to the default branch.
                if (" ".Equals(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char) && ((C_Ide_source)ed.Obj).Do.M_Has_selection() && ((C_Ide_source)ed.Obj).F_Y_start < ((C_Ide_source)ed.Obj).F_Y_end)
                    { THIS.Do.M_indentation(" ", ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift); return; }
                
                switch (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)
                {
                    case "\r": case "\n": key_kind = 1; break;
                    case "\b": key_kind = 2; break;
                }
    
                switch (key_kind)
                {
                    case 1:
                        // When we pressing Enter
    
                        for (i = ((C_Ide_source)ed.Obj).F_X_pos - 1; i > 0 - 1; i--)
                        {
                            // Each loop iteration decrements a shared counter and calls
                            // check_long_operation once it drops below zero; every loop in these
                            // methods uses the same guard.
                            if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                            if (! " \t".Contains(AL4_system.Single_symbol(line, i)))
                                { first_blank = AL4_system.Single_symbol(line, i); break; }
                        }
                        // The empty check is needed because .NET String.Contains returns true for
                        // an empty argument, so a blank prefix would otherwise go to
                        // M_smart_enter.
                        if (! "".Equals(first_blank) && ":?".Contains(first_blank))
                            { THIS.Do.M_smart_enter (first_blank); return; }
    
                        // Finds the nearest non-blank row at or above the caret. If every such row
                        // is blank, the loop ends with x_line holding row 0.
                        for (y = ((C_Ide_source)ed.Obj).F_Y_pos; y > 0 - 1; y--)
                        {
                            if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                            x_line = ((C_Ide_source)ed.Obj).F_Text.get_str(y);
                            if (! "".Equals(C_String_functions.M_Trim(x_line)))
                                break;
                        }
                        // start_line is the new row's lead: M_first_sp of that reference row,
                        // taken up to the caret column. end_line is that lead plus the text from
                        // the caret to the end of the current row.
                        start_line = AL4_system.Substring (C_Ide_al4.M_first_sp (x_line), 0, ((C_Ide_source)ed.Obj).F_X_pos - 1);
                        end_line = start_line + AL4_system.Substring (line, ((C_Ide_source)ed.Obj).F_X_pos, line.Length - 1);
    
                        // The current row's own lead; it replaces start_line when extra indent is
                        // added below.
                        spaces = C_Ide_source.M_First_spaces (line);
                        special_ident = C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(line)) == "CASE"
                                        || C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(line)) == "PUSH";
                        // True when only blanks follow the caret and the trimmed row both starts
                        // and ends with the same quote character, double or single.
                        start_end = "".Equals(C_String_functions.M_Trim (AL4_system.Substring (line, ((C_Ide_source)ed.Obj).F_X_pos, line.Length - 1)))
                                    && (C_String_functions.M_Starting(C_String_functions.M_TrimL(line), "\"") && C_String_functions.M_Ending(C_String_functions.M_TrimR(line), "\"")
                                    || C_String_functions.M_Starting(C_String_functions.M_TrimL(line), "'") && C_String_functions.M_Ending(C_String_functions.M_TrimR(line), "'"));
                        // True when the row, with its ending comment removed and right-trimmed,
                        // ends in '.' or ':' and its first identifier is one of the declaration
                        // keywords. It triggers insertion of a closing row below.
                        colon_between = ".:".Contains(C_Ide_al4.M_Last_char(C_String_functions.M_TrimR(C_Ide_source.M_Remove_ending_comment(line))))
                                    && AL4_system.ArrayContains (new string[]{ "FUN", "FUNCTION", "METHOD", "OVERRIDE", "OPERATOR", "CONSTRUCT", "DESTRUCT", "TEST"}
                                                        , C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(line)));
                        // Every flag must be computed before this cut, because from here on `line`
                        // holds only the text left of the caret, which is all the current row
                        // keeps.
                        line = AL4_system.Substring (line, 0, ((C_Ide_source)ed.Obj).F_X_pos - 1);
                        // record undo operations
                        ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Group (true);
                        ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)ed.Obj).F_Y_pos, ((C_Ide_source)ed.Obj).F_X_pos, ((C_Ide_source)ed.Obj).F_Text.get_str(((C_Ide_source)ed.Obj).F_Y_pos));
                        // The undo group is opened and the row's old text recorded before anything
                        // changes. Then the selection is cleared, the row is cut at the caret, and
                        // the remainder is inserted below with its own M_Insert entry.
                        THIS.Do.M_Delete_selection (THIS.Do.M_Current_source(), false);
                        ((C_Ide_source)ed.Obj.write).F_Text.set_str(((C_Ide_source)ed.Obj).F_Y_pos, line);
                        // For a CASE or PUSH row, or a quoted-string row, the new row gets the
                        // current lead plus five spaces instead of start_line. Example: spaces "
                        // " and rest " x" give "       x".
                        if (special_ident || start_end)
                            end_line = spaces + "     " + C_String_functions.M_Trim (end_line);
                        ((C_Ide_source)ed.Obj).F_Text.Insert (((C_Ide_source)ed.Obj).F_Y_pos + 1, end_line);
                        ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Insert (((C_Ide_source)ed.Obj).F_Y_pos + 1, ((C_Ide_source)ed.Obj).F_X_pos);
                        ((C_Ide_source)ed.Obj).Do.M_Line_changed (((C_Ide_source)ed.Obj).F_Y_pos);
                        ((C_Ide_source)ed.Obj).Do.M_Line_changed (((C_Ide_source)ed.Obj).F_Y_pos + 1);
                        ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count (((C_Ide_source)ed.Obj).F_Text.Count + 1);
                        // Both branches test end_line, the text carried down. Example: "FUN f."
                        // with the caret before the dot and an empty lead gives end_line "."; a
                        // row "    ." is inserted two below and the new row becomes empty. Each
                        // undo entry is recorded before its edit.
                        if (colon_between)
                        {
                            if (C_String_functions.M_Ending(end_line, "."))
                            {
                                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Insert (((C_Ide_source)ed.Obj).F_Y_pos + 2, 4);
                                ((C_Ide_source)ed.Obj).F_Text.Insert (((C_Ide_source)ed.Obj).F_Y_pos + 2, "    .");
                                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)ed.Obj).F_Y_pos + 1, 0, end_line);
                                // From here end_line no longer has the dot, so the ':' test below
                                // sees the shortened text.
                                end_line = C_String_functions.M_TrimR (C_String_functions.M_Remove_ending (end_line, "."));
                                ((C_Ide_source)ed.Obj.write).F_Text.set_str(((C_Ide_source)ed.Obj).F_Y_pos + 1, end_line);
                            }
                            // The closing row here uses the current lead plus four spaces and a
                            // colon. Unlike the '.' branch, end_line itself keeps its colon; only
                            // the stored row loses it.
                            if (C_String_functions.M_Ending(end_line, ":"))
                            {
                                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Insert (((C_Ide_source)ed.Obj).F_Y_pos + 2, 4);
                                ((C_Ide_source)ed.Obj).F_Text.Insert (((C_Ide_source)ed.Obj).F_Y_pos + 2, spaces + "    :");
                                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)ed.Obj).F_Y_pos + 1, 0, end_line);
                                ((C_Ide_source)ed.Obj.write).F_Text.set_str(((C_Ide_source)ed.Obj).F_Y_pos + 1, C_String_functions.M_TrimR (C_String_functions.M_Remove_ending (end_line, ":")));
                            }
                        }
                        // Repaint
                        AL4_object.Object_assign_hard(ref changed_rect, C_Geometry.St_rect.New().Obj);
                        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)changed_rect.Obj.write).f_Loc, C_Geometry.M_Pt(0, (((C_Ide_source)ed.Obj).F_Y_pos - ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line()) * ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height).Obj);
                        ((C_Geometry.St_rect)changed_rect.Obj.write).f_Width = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Width();
                        ((C_Geometry.St_rect)changed_rect.Obj.write).f_Height = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Height();
                        ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_rect (changed_rect);
                        ((C_Ide_source)ed.Obj.write).F_X_pos = start_line.Length;
                        ((C_Ide_source)ed.Obj.write).F_Y_pos = ((C_Ide_source)ed.Obj).F_Y_pos + 1;
    
                        // These trimmed copies only feed the test below.
                        line = C_String_functions.M_Trim(line);
                        end_line = C_String_functions.M_Trim(end_line);
                        // A ';' or '.' at the end of either half of the split asks for a full
                        // repaint, not just the changed rows.
                        if (";.".Contains(AL4_system.Single_symbol(line, line.Length - 1))
                            || ";.".Contains(AL4_system.Single_symbol(end_line, end_line.Length - 1)))
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                        ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Group(false);
                        // Returns early so the shared tail, which writes `line` into the caret
                        // row, is skipped; the caret is already on the new row.
                        return;
    
                    case 2:
                        // When we pressing Backspace
                        if (((C_Ide_source)ed.Obj).Do.M_Has_selection())
                            { THIS.Do.M_Delete_selection (ed, true); return; }

                        // When only blanks sit left of the caret, the caret is past column 0, the
                        // row is not the first and Shift is not held, M_smart_backspace builds the
                        // row and sets X_pos. The tail then stores the returned text.
                        if ("".Equals(C_String_functions.M_Trim(AL4_system.Substring(line, 0, ((C_Ide_source)ed.Obj).F_X_pos - 1))) // Only spaces in left
                            && ((C_Ide_source)ed.Obj).F_X_pos > 0 && ((C_Ide_source)ed.Obj).F_Y_pos > 0 && ! ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift) // Not in first line or in first position and Shift wasen't pressed
                        {
                            line = THIS.Do.M_smart_backspace (ed);
                        } else 
                        if (((C_Ide_source)ed.Obj).F_X_pos > 0 && "\t".Equals (AL4_system.Single_symbol(line, ((C_Ide_source)ed.Obj).F_X_pos - 1)))
                        {
                            // Delete virtual tab
                            x_pos = ((C_Ide_source)ed.Obj).F_X_pos;
                            // A tab just left of the caret: M_backspace_one_char gets the text
                            // before the caret, and its result is joined to the text from the
                            // caret on. X_pos is not changed here.
                            line = C_Ide_al4.M_backspace_one_char(ed, AL4_system.Substring(line, 0, x_pos - 1))
                                   + AL4_system.Substring(line, x_pos, line.Length - 1);
                        } else
                        if (((C_Ide_source)ed.Obj).F_X_pos > 0)
                        {
                            // Deleting a '.' or ';' asks for a full repaint.
                            if (".;".Contains(AL4_system.Single_symbol(line, ((C_Ide_source)ed.Obj).F_X_pos - 1)))
                                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            ((C_Ide_source)ed.Obj.write).F_X_pos = ((C_Ide_source)ed.Obj).F_X_pos - 1;
                            // X_pos is decremented first, so the splice drops the character at the
                            // new X_pos. Example: "abc" with the caret at 2 gives X_pos 1 and "a"
                            // + "c" = "ac".
                            line = AL4_system.Substring (line, 0, ((C_Ide_source)ed.Obj).F_X_pos - 1) + AL4_system.Substring (line, ((C_Ide_source)ed.Obj).F_X_pos + 1, line.Length - 1);
                        } else
                        if (((C_Ide_source)ed.Obj).F_Y_pos > 0) // In the middle of a text
                        {
                            // At column 0 of a later row, this row is appended to the previous
                            // one. The caret goes to the previous row's old length: "ab" joined
                            // with "cd" gives "abcd" with the caret at column 2.
                            cur_line = ((C_Ide_source)ed.Obj).F_Text.get_str(((C_Ide_source)ed.Obj).F_Y_pos - 1);
                            ((C_Ide_source)ed.Obj.write).F_X_pos = cur_line.Length;
                            // record undo operations
                            ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Group (true);
                            ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)ed.Obj).F_Y_pos - 1, ((C_Ide_source)ed.Obj).F_X_pos, ((C_Ide_source)ed.Obj).F_Text.get_str(((C_Ide_source)ed.Obj).F_Y_pos - 1));
                            ((C_Ide_source)ed.Obj.write).F_Text.set_str(((C_Ide_source)ed.Obj).F_Y_pos - 1, ((C_Ide_source)ed.Obj).F_Text.get_str(((C_Ide_source)ed.Obj).F_Y_pos - 1) + line);
                            ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Delete (((C_Ide_source)ed.Obj).F_Y_pos, ((C_Ide_source)ed.Obj).F_X_pos, ((C_Ide_source)ed.Obj).F_Text.get_str(((C_Ide_source)ed.Obj).F_Y_pos));

                            // Both undo entries above are recorded before Text.Delete removes the
                            // row. The caret row then moves up one, and the line count, current
                            // line and view are refreshed around it.
                            THIS.Do.M_highlight_changed (ed);
                            ((C_Ide_source)ed.Obj).F_Text.Delete (((C_Ide_source)ed.Obj).F_Y_pos);
                            ((C_Ide_source)ed.Obj.write).F_Y_pos = ((C_Ide_source)ed.Obj).F_Y_pos - 1;
                            ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Group (false);
                            ((C_Ide_source)ed.Obj).Do.M_Line_changed (((C_Ide_source)ed.Obj).F_Y_pos);
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count (((C_Ide_source)ed.Obj).F_Text.Count + 1);
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line (((C_Ide_source)ed.Obj).F_Y_pos);
                            THIS.Do.M_Move_caret_to_view();
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            // Returns early because the tail would overwrite the caret row, which
                            // already holds the joined text, with the old `line`.
                            return;
                        }
                        // Also reached at column 0 of row 0; there `line` is unchanged and the
                        // tail writes it back as is.
                        break;

                    default:
                        // Control characters below space, other than tab, change nothing.
                        if (C_String_functions.M_Ord(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char) < C_String_functions.M_Ord(" ") && ! "\t".Equals (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char))
                            return;
                        // insert char into position
                        for(j = line.Length; j < ((C_Ide_source)ed.Obj).F_X_pos - 1 + 1; j++)
                        {
                            // Pads the row with spaces until it has X_pos characters, so typing
                            // past the end works. Example: "ab" with the caret at 5 becomes "ab
                            // ".
                            if(--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                            line += " ";
                        }

                        // insert symbol in overwrite mode
                        if (((C_Ide_al4)THIS.hard_link.Obj).F_Overwrite_mode)
                            line = AL4_system.Substring(line, 0, ((C_Ide_source)ed.Obj).F_X_pos - 1)
                                   + AL4_system.Substring(line, ((C_Ide_source)ed.Obj).F_X_pos + 1, line.Length - 1);
                        
                        // matching pair of brackets
                        temp = ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char;
                        // && binds tighter than ||, so an opener pairs when the character at the
                        // caret is blank, or when the trimmed rest starts with a closer. The
                        // exception is typing ' right before ".
                        if ("([{'\"".Contains(temp) && (
                                    "".Equals(C_String_functions.M_Trim(AL4_system.Single_symbol(line, ((C_Ide_source)ed.Obj).F_X_pos)))
                                    || C_Ide_al4.M_starts_from_char (C_String_functions.M_Trim(AL4_system.Substring(line, ((C_Ide_source)ed.Obj).F_X_pos, line.Length - 1)), ")]}'\"")
                                    && (! "'".Equals (temp) || ! "\"".Equals (AL4_system.Single_symbol(line, ((C_Ide_source)ed.Obj).F_X_pos)))
                                    )
                            )
                        {
                            // open bracket
                            start_line = AL4_system.Single_symbol(")]}'\"", AL4_system.Find_str ("([{'\"", temp));
                            // The closer at the same index in ")]}'\"" is appended, so '[' becomes
                            // "[]". The caret moves one place, landing between the pair.
                            temp = temp + start_line;
                        }
                        else
                        if (")]}'\"".Contains(temp) && temp.Equals (AL4_system.Single_symbol(line, ((C_Ide_source)ed.Obj).F_X_pos)))
                            // close bracket
                            temp = "";
                        
                        // temp is one character, a pair, or empty when a typed closer matches the
                        // character at the caret. Example: "f()" with the caret at 2 and ')' typed
                        // stays "f()" with the caret at 3.
                        line = AL4_system.Substring(line, 0, ((C_Ide_source)ed.Obj).F_X_pos - 1) + temp
                               + AL4_system.Substring(line, ((C_Ide_source)ed.Obj).F_X_pos, line.Length - 1);
                        ((C_Ide_source)ed.Obj.write).F_X_pos = ((C_Ide_source)ed.Obj).F_X_pos + 1;
                        break;
                }
                // Makes sure row Y_pos exists by adding empty rows. Example: Count 3 and Y_pos 5
                // add three rows, at indexes 3, 4 and 5.
                y_new = ((C_Ide_source)ed.Obj).F_Text.Count;
                for (i = y_new; i < ((C_Ide_source)ed.Obj).F_Y_pos + 1; i++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    ((C_Ide_source)ed.Obj.write).F_Text.Add("");
                }
                ((C_Ide_source)ed.Obj.write).F_Text.set_str(((C_Ide_source)ed.Obj).F_Y_pos, line);
                // Repaints only the caret row; the paths above already asked for full repaints
                // where needed.
                THIS.Do.M_Invalidate_current_line();
    
                            
            }
            catch (System.OutOfMemoryException e) { AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return; }
            finally {
                // Every exit, including the early returns in the switch, releases the extra
                // reference on THIS and the references held by the source and rectangle variables.
                THIS.hard_link.Ref_dec_hard();
                ed.Ref_dec_hard();
                changed_rect.Ref_dec_hard();
            }
        }

        // Method smart_backspace
        public virtual string M_smart_backspace(Ref_obj X_Source)
        {
            int cur_line = 0;
            string cur_line_str = "";
            int x = 0;
            int i = 0;
            string prev_line = "";
            string prev_line_ns = "";
            string result = "";
            string result1 = "";
            string starting = "";

            // OutOfMemoryException is reported. It is rethrown only when Recursion_counter exceeds
            // 1; otherwise the method returns an empty string, which M_do_key_press stores as the
            // caret row.
            try
            {
                cur_line = ((C_Ide_source)X_Source.Obj).F_Y_pos;
                // remove caret for calculating indent
                cur_line_str = AL4_system.Substring(((C_Ide_source)X_Source.Obj).F_Text.get_str(cur_line), 0, ((C_Ide_source)X_Source.Obj).F_X_pos - 1);
                // The text left of the caret, with tabs expanded and padded to X_pos columns, is
                // the width that leads of rows above are compared against.
                cur_line_str = C_Ide_source.M_Replace_tabs_to_spaces (cur_line_str);
                x = ((C_Ide_source)X_Source.Obj).F_X_pos;
                // Padding happens only when the expanded text is shorter than X_pos.
                for(int end = cur_line_str.Length; end < x - 1 + 1; end++)
                {
                    if(--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    cur_line_str += " ";
                }
                int end2 = 0;
                // Walks upward from the row above the caret to row 0 and skips blank rows.
                for (i = cur_line - 1; i > end2 - 1; i--)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    prev_line = ((C_Ide_source)X_Source.Obj).F_Text.get_str(i);
                    if (!"".Equals (C_String_functions.M_Trim(prev_line)))
                    {
                        prev_line = C_Ide_al4.M_first_sp (prev_line);
                        prev_line_ns = C_Ide_source.M_Replace_tabs_to_spaces (prev_line);
                        // The first non-blank row above with a narrower expanded lead supplies the
                        // new lead, kept in its original form. Example: "        x" with the caret
                        // at 8 and "    if a" above gives "    x" with the caret at 4.
                        if (prev_line_ns.Length < cur_line_str.Length)
                        {
                            result = prev_line;
                            break;  // start_indent found
                        }
                        // Starting_ident - new function
                        starting = C_Ide_source.M_Starting_ident(C_String_functions.M_Trim(((C_Ide_source)X_Source.Obj).F_Text.get_str(i)));
                        // If a declaration row is met first, the search stops and one character is
                        // removed by M_backspace_one_char. This path returns without moving X_pos
                        // or repainting.
                        if (AL4_system.ArrayContains (new string[]{"FUNCTION", "FUN", "METHOD", "TEST", "CONSTRUCT", "DESTRUCT",
                                "CONST", "CONSTANT", "STRUCTURE", "ENUM", "ENUMERATON", "TABLE", "IMPORT", "CLASS"}, starting))
                        {
                            // Starting indent found
                            result1 = C_Ide_al4.M_backspace_one_char (X_Source, AL4_system.Substring(((C_Ide_source)X_Source.Obj).F_Text.get_str(cur_line), 0, x - 1))
                                      + AL4_system.Substring(((C_Ide_source)X_Source.Obj).F_Text.get_str(cur_line), x, ((C_Ide_source)X_Source.Obj).F_Text.get_str(cur_line).Length - 1);
                            return result1;
                        }
                    }
                }
                // If no narrower lead was found, result is empty: the row becomes the text after
                // the caret and the caret goes to column 0.
                result1 = result + AL4_system.Substring(((C_Ide_source)X_Source.Obj).F_Text.get_str(cur_line), x, ((C_Ide_source)X_Source.Obj).F_Text.get_str(cur_line).Length - 1);
                ((C_Ide_source)X_Source.Obj.write).F_X_pos = result.Length;
                THIS.Do.M_Invalidate_current_line();

                return result1;
            }
            catch (System.OutOfMemoryException e) { AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return ""; }
        }
        
        // Method smart_enter
        public virtual void M_smart_enter(string X_Symb)
        {
            Ref_obj ed = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            int line_cur = 0;
            string start_line = "";
            string starting = "";
            string first_sp = "";
            int i = 0;
            string end_line = "";
            THIS.hard_link.Count += 2;
            try
            {
                AL4_object.Object_assign_hard(ref ed, THIS.Do.M_Current_source().Obj);
                int end = ((C_Ide_source)ed.Obj).F_Y_pos;
                // Scans from the caret row upward. The first row matching either test sets the
                // indent and stops the scan; if none matches, first_sp ends as M_first_sp of row
                // 0.
                for (line_cur = end; line_cur > 0 - 1; line_cur--)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    start_line = C_String_functions.M_Trim(((C_Ide_source)ed.Obj).F_Text.get_str(line_cur));
                    starting = C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(start_line));
                    first_sp = C_Ide_al4.M_first_sp(((C_Ide_source)ed.Obj).F_Text.get_str(line_cur));
                    // Matches '?' or ':' after a CASE row or a row starting with '[', or ':' after
                    // a FOR, FOREVER, PUSH or DEBUG row.
                    if ("?:".Contains(X_Symb)
                        && ("CASE".Equals(starting) || "[".Equals(AL4_system.Single_symbol(start_line, 0)))
                        || ":".Equals(X_Symb) && AL4_system.ArrayContains (new string[]{"FOR", "FOREVER", "PUSH", "DEBUG"}, starting))
                        {
                            // Only the '[' case can have an empty identifier, since no keyword
                            // list holds an empty string; it gets four extra spaces.
                            if (string.IsNullOrEmpty(starting)) { first_sp += "    "; break; }
                            // Otherwise adds starting.Length + 1 spaces. Example: "  CASE x" gives
                            // "  " plus 5 spaces, 7 columns, lining up after the keyword and one
                            // space.
                            int end2 = 1 + starting.Length + 1;
                            for (i = 1; i < end2; i++)
                            {
                                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                                first_sp += " ";
                            }
                            break;
                        }
                    if (AL4_system.ArrayContains (new string[]{"FUNCTION", "METHOD", "TEST", "CONSTRUCT", "DESTRUCT", "STRUCTURE",
                                    "ENUM", "ENUMERATON", "CONST", "CONSTANT", "TABLE"}, starting))
                        {
                            // A declaration row's lead is prefixed with a tab character.
                            first_sp = '\t' + first_sp;
                            break;
                        }
                }
                // The row is split at the caret as with Enter: it keeps the text left of the
                // caret, and the new row is first_sp plus the right-trimmed rest. M_Change comes
                // before set_str and M_Insert before Insert, inside one undo group.
                start_line = ((C_Ide_source)ed.Obj).F_Text.get_str(((C_Ide_source)ed.Obj).F_Y_pos);
                end_line = C_String_functions.M_TrimR(AL4_system.Substring(start_line, ((C_Ide_source)ed.Obj).F_X_pos, start_line.Length - 1));
                // record undo operations
                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Group (true);
                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)ed.Obj).F_Y_pos, ((C_Ide_source)ed.Obj).F_X_pos, start_line);
                ((C_Ide_source)ed.Obj.write).F_Text.set_str(((C_Ide_source)ed.Obj).F_Y_pos, AL4_system.Substring(start_line, 0, ((C_Ide_source)ed.Obj).F_X_pos - 1));
                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Insert (((C_Ide_source)ed.Obj).F_Y_pos + 1, ((C_Ide_source)ed.Obj).F_X_pos);
                ((C_Ide_source)ed.Obj).F_Text.Insert (((C_Ide_source)ed.Obj).F_Y_pos + 1, first_sp + end_line);
                ((C_Undo_stack)((C_Ide_source)ed.Obj).Do.M_Undo().Obj).Do.M_Group (false);
                // The caret then moves to the new row, just after its indent.
                THIS.Do.M_highlight_changed (ed);
                ((C_Ide_source)ed.Obj.write).F_Y_pos = ((C_Ide_source)ed.Obj).F_Y_pos + 1;
                ((C_Ide_source)ed.Obj.write).F_X_pos = first_sp.Length; // X_pos record in write
    
                // A ';' or '.' at the end of the moved text asks for a full repaint.
                if (";.".Contains(AL4_system.Single_symbol(end_line, end_line.Length - 1)))
                    ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

            }
            catch (System.OutOfMemoryException e) { AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return; }
            finally { 
                // Releases the extra reference on THIS and the source reference on every exit.
                THIS.hard_link.Ref_dec_hard();
                ed.Ref_dec_hard();
            }
        }

        // Method key_down
        public override byte M_key_down()
        {
            // This guard throws before the increment and outside the try, so the finally decrement
            // does not run and the counter stays balanced.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            Ref_obj ed = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            int deep = 0;
            int redo_deep = 0;
            byte result = 0;

            THIS.hard_link.Count += 2;
            try
            {
                AL4_object.Object_assign_hard(ref ed, THIS.Do.M_Current_source().Obj);
                // Undo depth is sampled before handling the key; any growth means an edit
                // happened, so redo history becomes invalid and the change is reported. A redo
                // (Shift-Ctrl-Z) also grows it, by taking steps off the redo stack; that keeps the rest.
                deep = ((C_Undo_stack)((C_Ide_source)ed.Obj).F_Undo_stack.Obj).Do.M_Deep();
                redo_deep = ((C_Undo_stack)((C_Ide_source)ed.Obj).F_Redo_stack.Obj).Do.M_Deep();
                // The key is handled by M_run_key_down; its byte result is returned unchanged.
                result = THIS.Do.M_run_key_down();

                if (((C_Undo_stack)((C_Ide_source)ed.Obj).F_Undo_stack.Obj).Do.M_Deep() > deep
                    && ((C_Undo_stack)((C_Ide_source)ed.Obj).F_Redo_stack.Obj).Do.M_Deep() >= redo_deep)  // redo stack cleanup
                {
                    ((C_Undo_stack)((C_Ide_source)ed.Obj).F_Redo_stack.Obj).Do.M_Clear();
                    THIS.Do.M_Any_change();
                }
                return result;
            }
            catch (TooDeepRecursionException e) { AL4_system.Any_exception(e); if (AL4_system.Recursion_counter > 1) throw; return 0; }
            finally {
                THIS.hard_link.Ref_dec_hard();
                // Pairs with the increment before the try on every path. In the catch above, the
                // counter still includes this call, so a value of 1 means only this call is
                // counted: the exception is reported and 0 returned, and deeper levels rethrow.
                AL4_system.Recursion_counter--;
                ed.Ref_dec_hard();
            }
        }
    }


}
