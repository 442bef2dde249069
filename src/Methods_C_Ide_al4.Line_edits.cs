/*
 * Line-level editing commands for the editor's current source: moving lines, deleting a line or
 * the selection, case conversion, tab and space conversion, undo and redo, and font size. The
 * shared state is the selection bounds F_Y_start/F_X_start/F_Y_end/F_X_end and the caret
 * F_Y_pos/F_X_pos on a C_Ide_source. Every text-changing command records each change on that
 * source's undo stack before making it. A multi-line edit is usually wrapped in
 * M_Group(true)/M_Group(false) so it can be reverted as a group. Afterwards the command refreshes
 * highlighting and repaints through F_Edit. M_move_lines drives M_move_1line, and
 * M_to_upper/M_to_lower both route into M_to_upper_lower.
 */
namespace AL4_project {
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using global::AL4;

    public partial class Methods_C_Ide_al4 : Methods_C_Form {

        /// <summary>
        /// Moves the selected block, or the caret line when there is no selection, one step up for
        /// negative X_Dir or down for positive X_Dir. It calls M_move_1line once per line inside
        /// one undo group, then shifts the selection bounds and the caret by X_Dir. The boundary
        /// checks assume a step of one line.
        /// </summary>
        public virtual void M_move_lines( int X_Dir ) {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            int va_l;
            // Takes one reference on THIS (counts go in twos); the finally block releases it with
            // Ref_dec_hard.
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                // A non-negative F_Y_start is treated as an active selection; otherwise the else
                // branch moves only the caret line.
                if ( ((C_Ide_source)va_source.Obj).F_Y_start >= 0 ) {
                    // A block already touching the first line cannot go up. Returning here, before
                    // M_Group(true), leaves no undo group open.
                    if ( X_Dir < 0 && ((C_Ide_source)va_source.Obj).F_Y_start <= 0 ) {
                        return;
                    }
                    // Likewise a block whose F_Y_end is the last line cannot go down.
                    if ( X_Dir > 0 &&
                        ((C_Ide_source)va_source.Obj).F_Y_end >= ((C_Ide_source)va_source.Obj).F_Text.Count - 1 ) {
                        return;
                    }
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (true) );
                    if ( X_Dir < 0 ) {
                        int va_from = ((C_Ide_source)va_source.Obj).F_Y_start;
                        int va_to = ((C_Ide_source)va_source.Obj).F_Y_end;
                        va_to ++;
                        va_l = va_from;
                        for ( ; va_l < va_to; va_l ++ ) {
                            // check_long_operation runs only when the decremented shared
                            // global_activity_counter falls below zero. Every loop in this file
                            // uses the same guard.
                            if ( (AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0
                            ) {
                                AL4_system.check_long_operation();
                            }
                            // The line at F_Y_end is skipped when F_X_end is negative, yet
                            // F_Y_start and F_Y_end are both still shifted by X_Dir after the
                            // loop.
                            THIS.Do.M_move_1line(va_l, - 1,
                                va_l == ((C_Ide_source)va_source.Obj).F_Y_end &&
                                    ((C_Ide_source)va_source.Obj).F_X_end < 0 );
                        }
                    }
                    else {
                        // Moving down walks from the bottom line upward, mirroring the upward
                        // case, so lines never overtake each other.
                        int va_from_end = ((C_Ide_source)va_source.Obj).F_Y_end;
                        int va_to_start = ((C_Ide_source)va_source.Obj).F_Y_start;
                        va_to_start --;
                        va_l = va_from_end;
                        for ( ; va_l > va_to_start; va_l -- ) {
                            if ( (AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0
                            ) {
                                AL4_system.check_long_operation();
                            }
                            THIS.Do.M_move_1line(va_l, 1,
                                va_l == ((C_Ide_source)va_source.Obj).F_Y_end &&
                                    ((C_Ide_source)va_source.Obj).F_X_end < 0 );
                        }
                    }
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (false) );
                    ((C_Ide_source)va_source.Obj.write).F_Y_start = ((C_Ide_source)va_source.Obj).F_Y_start + X_Dir;
                    ((C_Ide_source)va_source.Obj.write).F_Y_end = ((C_Ide_source)va_source.Obj).F_Y_end + X_Dir;
                }
                else {
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (true) );
                    // With no selection only the caret line moves. At the first or last line
                    // M_move_1line returns without a change, but the undo group is still opened
                    // and closed.
                    THIS.Do.M_move_1line(((C_Ide_source)va_source.Obj).F_Y_pos, X_Dir, (false) );
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (false) );
                }
                // Highlighting and painting are refreshed after the move. The caret line then
                // shifts by X_Dir unless that would take it outside the text.
                THIS.Do.M_highlight_changed(va_source );
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                if ( ((C_Ide_source)va_source.Obj).F_Y_pos + X_Dir >= 0 &&
                    ((C_Ide_source)va_source.Obj).F_Y_pos + X_Dir < ((C_Ide_source)va_source.Obj).F_Text.Count ) {
                    ((C_Ide_source)va_source.Obj.write).F_Y_pos = ((C_Ide_source)va_source.Obj).F_Y_pos + X_Dir;
                }
                THIS.Do.M_Move_caret_to_view();
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Moves line X_Y to index X_Y + X_Dir by deleting it and reinserting its text. The undo
        /// delete and undo insert are recorded before each operation, both carrying F_X_pos. X_Skip
        /// returns before the source is even fetched.
        /// </summary>
        public virtual void M_move_1line( int X_Y, int X_Dir, bool X_Skip ) {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            string va_s = "";
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                if ( X_Skip ) {
                    return;
                }
                try {
                    AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                    if ( X_Dir < 0 && X_Y <= 0 ) {
                        return;
                    }
                    if ( X_Dir > 0 && X_Y >= ((C_Ide_source)va_source.Obj).F_Text.Count - 1 ) {
                        return;
                    }
                    // The text must be read before Delete, because Insert reuses it at the shifted
                    // index.
                    va_s = ((C_Ide_source)va_source.Obj).F_Text.get_str(X_Y);
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Delete(X_Y, ((C_Ide_source)va_source.Obj).F_X_pos, va_s );
                    ((C_Ide_source)va_source.Obj).F_Text.Delete(X_Y);
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Insert(X_Y + X_Dir, ((C_Ide_source)va_source.Obj).F_X_pos );
                    ((C_Ide_source)va_source.Obj).F_Text.Insert(X_Y + X_Dir, va_s);
                }
                catch ( OutOfMemoryException va_err ) {
                    // An OutOfMemoryException is reported through Any_exception. It is rethrown
                    // when Recursion_counter is above 1; otherwise it ends the call quietly. The
                    // finally block releases the references either way.
                    AL4_system.Any_exception( (Exception)va_err );
                    if ( AL4_system.Recursion_counter > 1 ) {
                        throw;
                    }
                    return;
                }
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Deletes the caret line as a single ungrouped undo entry and keeps any selection aligned
        /// with the shifted lines.
        /// </summary>
        public virtual void M_delete_line() {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                // A selection that covers the caret line is cleared first, so whatever selection
                // remains lies wholly above or wholly below that line.
                if ( ((C_Ide_source)va_source.Obj).F_Y_start <= ((C_Ide_source)va_source.Obj).F_Y_pos &&
                    ((C_Ide_source)va_source.Obj).F_Y_end >= ((C_Ide_source)va_source.Obj).F_Y_pos ) {
                    ((C_Ide_source)va_source.Obj).Do.M_Reset_selection();
                }
                // A caret past the last line, for example F_Y_pos equal to Count, deletes nothing.
                if ( ((C_Ide_source)va_source.Obj).F_Y_pos >= ((C_Ide_source)va_source.Obj).F_Text.Count ) {
                    return;
                }
                ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Delete(((C_Ide_source)va_source.Obj).F_Y_pos,
                    ((C_Ide_source)va_source.Obj).F_X_pos, ((C_Ide_source)va_source.Obj).F_Text.get_str(((C_Ide_source)va_source.Obj).F_Y_pos)
                    );
                ((C_Ide_source)va_source.Obj).F_Text.Delete(((C_Ide_source)va_source.Obj).F_Y_pos);
                // Bounds at or after the deleted line move up by one. Example: selection 7..9 with
                // the caret on 4 becomes 6..8, while a selection on 2..3 stays as it is.
                if ( ((C_Ide_source)va_source.Obj).F_Y_start >= ((C_Ide_source)va_source.Obj).F_Y_pos ) {
                    ((C_Ide_source)va_source.Obj.write).F_Y_start = ((C_Ide_source)va_source.Obj).F_Y_start - 1;
                }
                if ( ((C_Ide_source)va_source.Obj).F_Y_end >= ((C_Ide_source)va_source.Obj).F_Y_pos ) {
                    ((C_Ide_source)va_source.Obj.write).F_Y_end = ((C_Ide_source)va_source.Obj).F_Y_end - 1;
                }
                // F_Y_pos keeps its index, which now holds the line that followed the deleted one.
                THIS.Do.M_Move_caret_to_view();
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line((((C_Ide_source)va_source.Obj)
                    .F_Y_pos) );
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Deletes the selection of X_Dest, which need not be the current source; the view is
        /// touched only when it is. X_Group false lets a caller fold these undo entries into a
        /// group it opens itself.
        /// </summary>
        public virtual void M_Delete_selection( Ref_obj X_Dest, bool X_Group ) {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            int va_l;
            string va_s = "";
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                try {
                    AL4_object.Object_assign_hard( ref va_source, X_Dest.Obj );
                    if ( ! ((C_Ide_source)va_source.Obj).Do.M_Has_selection() ) {
                        return;
                    }
                    ((C_Ide_source)va_source.Obj.write).F_Y_pos = ((C_Ide_source)va_source.Obj).F_Y_start;
                    ((C_Ide_source)va_source.Obj.write).F_X_pos = ((C_Ide_source)va_source.Obj).F_X_start;
                    if ( X_Group ) {
                        ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (true) );
                    }
                    int va_from_end = ((C_Ide_source)va_source.Obj).F_Y_end;
                    int va_to_start = ((C_Ide_source)va_source.Obj).F_Y_start;
                    va_to_start --;
                    va_l = va_from_end;
                    for ( ; va_l > va_to_start; va_l -- ) {
                        if ( (AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0
                        ) {
                            AL4_system.check_long_operation();
                        }
                        // A last line whose F_X_end lies within its right-trimmed text keeps only
                        // its tail after F_X_end. That tail is appended to the line above, this
                        // line is removed, F_Y_end moves up and F_X_end is reset to the old last
                        // index of the line above. Any other line in range is deleted whole, with
                        // the same F_Y_end and F_X_end update.
                        va_s = ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l);
                        // The first selected line keeps positions 0 to F_X_start-1 when F_X_start
                        // is non-negative; a negative F_X_start sends it down the other branches
                        // instead.
                        if ( va_l == ((C_Ide_source)va_source.Obj).F_Y_start && ((C_Ide_source)va_source.Obj).F_X_start >= 0
                        ) {
                            ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Change(va_l, ((C_Ide_source)va_source.Obj)
                                .F_X_pos, va_s );
                            // Either the selection was a single line or the merges above have
                            // shrunk F_Y_end to F_Y_start. Then the kept head is joined with the
                            // text after F_X_end: "abci" with F_X_start 1 and F_X_end 2 becomes
                            // "a" + "i".
                            if ( ((C_Ide_source)va_source.Obj).F_Y_start == ((C_Ide_source)va_source.Obj).F_Y_end ) {
                                ((C_Ide_source)va_source.Obj.write).F_Text.set_str(va_l,
                                    AL4_system.Substring(va_s, 0, ((C_Ide_source)va_source.Obj).F_X_start - 1) +
                                    AL4_system.Substring(va_s, ((C_Ide_source)va_source.Obj).F_X_end + 1, va_s.Length -
                                    1) );
                                // Once the first line is rebuilt the loop has reached F_Y_start,
                                // so it ends here.
                                break;
                            }
                            ((C_Ide_source)va_source.Obj.write).F_Text.set_str(va_l, AL4_system.Substring(va_s, 0,
                                ((C_Ide_source)va_source.Obj).F_X_start - 1) );
                        }
                        else if ( va_l == ((C_Ide_source)va_source.Obj).F_Y_end && ((C_Ide_source)va_source.Obj).F_X_end <=
                            C_String_functions.M_TrimR(va_s).Length - 1 ) {
                            ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Change(va_l, ((C_Ide_source)va_source.Obj)
                                .F_X_pos, va_s );
                            ((C_Ide_source)va_source.Obj.write).F_Text.set_str(va_l, AL4_system.Substring(va_s,
                                ((C_Ide_source)va_source.Obj).F_X_end + 1, va_s.Length - 1) );
                            ((C_Ide_source)va_source.Obj.write).F_X_end = ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l - 1).Length - 1
                                ;
                            ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Delete(va_l, ((C_Ide_source)va_source.Obj)
                                .F_X_pos, ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l) );
                            ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Change(va_l - 1, ((C_Ide_source)va_source.Obj)
                                .F_X_pos, ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l - 1) );
                            ((C_Ide_source)va_source.Obj.write).F_Text.set_str(va_l - 1, ((C_Ide_source)va_source.Obj).F_Text.get_str(
                                va_l - 1) + ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l) );
                            ((C_Ide_source)va_source.Obj).F_Text.Delete(va_l);
                            ((C_Ide_source)va_source.Obj.write).F_Y_end = ((C_Ide_source)va_source.Obj).F_Y_end - 1;
                        }
                        else {
                            ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Delete(va_l, ((C_Ide_source)va_source.Obj)
                                .F_X_pos, va_s );
                            ((C_Ide_source)va_source.Obj).F_Text.Delete(va_l);
                            ((C_Ide_source)va_source.Obj.write).F_Y_end = ((C_Ide_source)va_source.Obj).F_Y_end - 1;
                            ((C_Ide_source)va_source.Obj.write).F_X_end = ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l - 1).Length - 1
                                ;
                        }
                    }
                    // The group is closed only if this call opened it, keeping M_Group calls
                    // paired.
                    if ( X_Group ) {
                        ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (false) );
                    }
                    // Highlighting is refreshed and the selection reset for X_Dest whether or not
                    // it is the source on screen.
                    THIS.Do.M_highlight_changed(X_Dest );
                    ((C_Ide_source)va_source.Obj).Do.M_Reset_selection();
                    ((C_Ide_source)va_source.Obj).Do.M_Line_changed((((C_Ide_source)va_source.Obj).F_Y_pos) );
                    // The edit line, caret and repaint are updated only when X_Dest is the source
                    // on screen.
                    if ( va_source.Obj == THIS.Do.M_Current_source().Obj ) {
                        ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line((((C_Ide_source)va_source.Obj)
                            .F_Y_pos) );
                        THIS.Do.M_Move_caret_to_view();
                        ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                    }
                }
                catch ( OutOfMemoryException va_err ) {
                    // Out-of-memory handling matches M_move_1line: report it, rethrow when
                    // Recursion_counter is above 1, otherwise return; the references are still
                    // released.
                    AL4_system.Any_exception( (Exception)va_err );
                    if ( AL4_system.Recursion_counter > 1 ) {
                        throw;
                    }
                    return;
                }
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Passes "u" through M_to_upper_lower to C_Ide_al4.M_upper_lower for the selection or the
        /// caret character.
        /// </summary>
        public virtual void M_to_upper() {
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                THIS.Do.M_to_upper_lower("u");
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Same as M_to_upper but passes "l".
        /// </summary>
        public virtual void M_to_lower() {
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                THIS.Do.M_to_upper_lower("l");
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Converts the case of the selected text, or of the single character at the caret when
        /// nothing is selected. It records an undo change for every line in the range, even lines
        /// whose text ends up unchanged.
        /// </summary>
        public virtual void M_to_upper_lower( string X_What ) {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            bool va_select = false;
            int va_start;
            int va_end;
            int va_l;
            string va_s = "";
            bool va_move_caret = false;
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                // Only a selection spanning several lines opens an undo group; a one-line range
                // yields a single ungrouped change.
                if ( ((C_Ide_source)va_source.Obj).F_Y_start < ((C_Ide_source)va_source.Obj).F_Y_end ) {
                    va_select = true;
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (true) );
                }
                // A negative selection start falls back to the caret line, and a negative end
                // falls back to that start, so with no selection the range is just F_Y_pos.
                va_start = ((C_Ide_source)va_source.Obj).F_Y_start;
                if ( va_start < 0 ) {
                    va_start = ((C_Ide_source)va_source.Obj).F_Y_pos;
                }
                va_end = ((C_Ide_source)va_source.Obj).F_Y_end;
                if ( va_end < 0 ) {
                    va_end = va_start;
                }
                int va_from = va_start;
                int va_to = va_end;
                va_to ++;
                va_l = va_from;
                for ( ; va_l < va_to; va_l ++ ) {
                    if ( (AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0
                    ) {
                        AL4_system.check_long_operation();
                    }
                    va_s = ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l);
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Change(va_l, ((C_Ide_source)va_source.Obj).F_X_pos,
                        va_s );
                    // A selection inside one line converts positions F_X_start to F_X_end and
                    // keeps both sides. Example: F_X_start 2 and F_X_end 4 on a 7-character line
                    // convert positions 2..4 and leave 0, 1, 5 and 6.
                    if ( va_l == ((C_Ide_source)va_source.Obj).F_Y_start && va_l == ((C_Ide_source)va_source.Obj).F_Y_end ) {
                        va_s = AL4_system.Substring(va_s, 0, ((C_Ide_source)va_source.Obj).F_X_start - 1) + C_Ide_al4.M_upper_lower(
                            AL4_system.Substring(va_s, ((C_Ide_source)va_source.Obj).F_X_start, ((C_Ide_source)va_source.Obj).F_X_end ),
                                X_What ) + AL4_system.Substring(va_s, ((C_Ide_source)va_source.Obj).F_X_end + 1, va_s.Length -
                            1 );
                        // va_move_caret later limits the repaint to the current line.
                        if ( va_l == ((C_Ide_source)va_source.Obj).F_Y_pos ) {
                            va_move_caret = true;
                        }
                    }
                    else if ( va_l == ((C_Ide_source)va_source.Obj).F_Y_start ) {
                        // The first line of a multi-line selection converts from F_X_start to its
                        // end.
                        va_s = AL4_system.Substring(va_s, 0, ((C_Ide_source)va_source.Obj).F_X_start - 1) + C_Ide_al4.M_upper_lower(
                            AL4_system.Substring(va_s, ((C_Ide_source)va_source.Obj).F_X_start, va_s.Length - 1 ), X_What );
                    }
                    else if ( va_l == ((C_Ide_source)va_source.Obj).F_Y_end ) {
                        // The last line converts positions 0 to F_X_end.
                        va_s = C_Ide_al4.M_upper_lower(AL4_system.Substring(va_s, 0, ((C_Ide_source)va_source.Obj).F_X_end ), X_What ) +
                            AL4_system.Substring(va_s, ((C_Ide_source)va_source.Obj).F_X_end + 1, va_s.Length - 1 );
                    }
                    else if ( va_l == ((C_Ide_source)va_source.Obj).F_Y_pos ) {
                        // Reached for the caret line when it is not a selection boundary, which
                        // with no selection is the only line in range; just the one character at
                        // F_X_pos is converted.
                        va_s = AL4_system.Substring(va_s, 0, ((C_Ide_source)va_source.Obj).F_X_pos - 1) + C_Ide_al4.M_upper_lower(
                            AL4_system.Single_symbol(va_s, ((C_Ide_source)va_source.Obj).F_X_pos), X_What ) + AL4_system.Substring(
                            va_s, ((C_Ide_source)va_source.Obj).F_X_pos + 1, va_s.Length - 1 );
                        va_move_caret = true;
                    }
                    else {
                        // Any other line in the range is converted whole.
                        va_s = C_Ide_al4.M_upper_lower(va_s, X_What );
                    }
                    ((C_Ide_source)va_source.Obj.write).F_Text.set_str(va_l, va_s);
                    ((C_Ide_source)va_source.Obj).Do.M_Line_changed(va_l);
                }
                if ( va_select ) {
                    ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (false) );
                }
                THIS.Do.M_highlight_changed(va_source );
                // When the caret line was one of the edits only that line is invalidated;
                // otherwise the whole edit area is repainted.
                if ( va_move_caret ) {
                    THIS.Do.M_Invalidate_current_line();
                }
                else {
                    ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                }
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Shows a localized message followed by a space and X_N; the text index is offset by
        /// First_localize_item.
        /// </summary>
        public virtual void M_message_lines_changed( int X_N ) {
            THIS.Do.M_message(AL4_system.Localize_str[152 + C_Ide_al4.First_localize_item] + " " + AL4_system.Str(
                X_N ) );
        }

        /// <summary>
        /// Expands tabs in every line of the current source inside one undo group, then reports how
        /// many lines changed.
        /// </summary>
        public virtual void M_tabulations_to_spaces( int X_N_sp ) {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            string va_s = "";
            int va_changes;
            int va_l;
            int va_count;
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (true) );
                va_count = ((C_Ide_source)va_source.Obj).F_Text.Count;
                va_changes = 0;
                va_l = 0;
                for ( ; va_l < va_count; va_l ++ ) {
                    va_s = ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l);
                    if ( (AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0 )
                    {
                        AL4_system.check_long_operation();
                    }
                    // Only lines containing a tab get an undo change and count toward va_changes.
                    // The undo group is still opened and closed when none do.
                    if ( va_s.Contains(Convert.ToString( '\t')) ) {
                        ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Change(va_l, 0, va_s );
                        // A width of exactly 4 uses M_Replace_tabs_to_spaces; every other X_N_sp
                        // value uses the 8-space variant.
                        if ( X_N_sp == 4 ) {
                            va_s = C_Ide_source.M_Replace_tabs_to_spaces(va_s );
                        }
                        else {
                            va_s = C_Ide_source.M_Replace_tabs_to_8spaces(va_s );
                        }
                        ((C_Ide_source)va_source.Obj.write).F_Text.set_str(va_l, va_s);
                        va_changes ++;
                    }
                }
                ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (false) );
                THIS.Do.M_highlight_changed(va_source );
                THIS.Do.M_Any_change();
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                // va_changes counts lines, not tabs: a line with three tabs adds one.
                THIS.Do.M_message_lines_changed(va_changes );
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Rewrites the indentation of lines that start with a space as tabs plus leftover spaces,
        /// with X_N_sp spaces per tab. The undo group and reporting follow M_tabulations_to_spaces.
        /// </summary>
        public virtual void M_leading_spaces_to_tabulations( int X_N_sp ) {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            string va_st = "";
            string va_s = "";
            int va_tabs;
            int va_spaces;
            int va_changes;
            int va_l;
            int va_count;
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (true) );
                va_count = ((C_Ide_source)va_source.Obj).F_Text.Count;
                va_changes = 0;
                va_l = 0;
                for ( ; va_l < va_count; va_l ++ ) {
                    va_s = ((C_Ide_source)va_source.Obj).F_Text.get_str(va_l);
                    if ( (AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0 )
                    {
                        AL4_system.check_long_operation();
                    }
                    // Only lines whose first character is a space are examined, so a line already
                    // starting with a tab is left as it is.
                    if ( " ".Equals(AL4_system.Single_symbol(va_s, 0) ) ) {
                        if ( X_N_sp == 4 ) {
                            // Tabs are expanded before the leading spaces are measured, so any tab
                            // inside the indentation counts by its expanded width.
                            va_st = C_Ide_source.M_First_spaces(C_Ide_source.M_Replace_tabs_to_spaces(va_s ) );
                        }
                        else {
                            va_st = C_Ide_source.M_First_spaces(C_Ide_source.M_Replace_tabs_to_8spaces(va_s ) );
                        }
                        // Indentation shorter than X_N_sp is left untouched and not counted.
                        if ( va_st.Length >= X_N_sp ) {
                            ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Change(va_l, 0, va_s );
                            // Example: X_N_sp 4 with 10 leading spaces gives 2 tabs and 2 spaces.
                            va_tabs = AL4_system.Safe_div_int(va_st.Length, X_N_sp );
                            va_spaces = AL4_system.Safe_rest(va_st.Length, X_N_sp );
                            // M_TrimL of the original line drops its old indentation before the
                            // rebuilt one is prepended.
                            va_s = C_String_functions.M_Repeat(Convert.ToString( '\t'), va_tabs ) + C_String_functions.M_Repeat(" ", va_spaces )
                                + C_String_functions.M_TrimL(va_s );
                            ((C_Ide_source)va_source.Obj.write).F_Text.set_str(va_l, va_s);
                            va_changes ++;
                        }
                    }
                }
                ((C_Undo_stack)((C_Ide_source)va_source.Obj).Do.M_Undo().Obj).Do.M_Group( (false) );
                THIS.Do.M_highlight_changed(va_source );
                THIS.Do.M_Any_change();
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                THIS.Do.M_message_lines_changed(va_changes );
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Undoes the most recent change, unless the caret is more than one line away from it. In
        /// that case the call only moves the caret to the change, and a second call then performs
        /// the undo. Either way the selection is reset and F_Auto_replace_from and
        /// F_saved_after_undo are cleared.
        /// </summary>
        public virtual void M_undo_op() {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            int va_before;
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                ((C_Ide_source)va_source.Obj).Do.M_Reset_selection();
                // The line count before undoing lets M_check_lines_count_changed compare it
                // afterwards.
                va_before = ((C_Ide_source)va_source.Obj).F_Text.Count;
                ((C_Ide_source)THIS.Do.M_Current_source().Obj.write).F_Auto_replace_from = "";
                ((C_Ide_al4)THIS.hard_link.Obj.write).F_saved_after_undo = false;
                if ( Math.Abs(((C_Undo_stack.St_change)((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Undo_stack.Obj).F_Command.get_obj(((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Undo_stack.Obj).F_Command.Count - 1).Obj).f_Line - ((C_Ide_source)va_source.Obj).F_Y_pos) > 1 ) {
                    ((C_Ide_source)va_source.Obj.write).F_Y_pos = ((C_Undo_stack.St_change)((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Undo_stack.Obj).F_Command.get_obj(((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Undo_stack.Obj).F_Command.Count - 1).Obj).f_Line;
                    ((C_Ide_source)va_source.Obj.write).F_X_pos = ((C_Undo_stack.St_change)((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Undo_stack.Obj).F_Command.get_obj(((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Undo_stack.Obj).F_Command.Count - 1).Obj).f_Position;
                    THIS.Do.M_Move_caret_to_view();
                    return;
                }
                ((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Undo_stack.Obj).Do.M_Undo(((C_Ide_source)va_source.Obj).F_Redo_stack );
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                THIS.Do.M_Move_caret_to_view();
                // Runs after the undo has been applied to the text, comparing against va_before.
                THIS.Do.M_check_lines_count_changed(va_source, va_before );
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Mirror of M_undo_op: the top entry of F_Redo_stack is applied and moved onto
        /// F_Undo_stack, with the same jump-first rule.
        /// </summary>
        public virtual void M_redo_op() {
            Ref_obj va_source = AL4_project.C_Ide_source.NoneObj_C_Ide_source.hard_link;
            int va_before;
            THIS.hard_link.Count = THIS.hard_link.Count + 1 + 1;
            try {
                AL4_object.Object_assign_hard( ref va_source, THIS.Do.M_Current_source().Obj );
                ((C_Ide_source)va_source.Obj).Do.M_Reset_selection();
                va_before = ((C_Ide_source)va_source.Obj).F_Text.Count;
                ((C_Ide_source)THIS.Do.M_Current_source().Obj.write).F_Auto_replace_from = "";
                ((C_Ide_al4)THIS.hard_link.Obj.write).F_saved_after_undo = false;
                // Same distance rule as undo, measured against the newest redo entry.
                if ( Math.Abs(((C_Ide_source)va_source.Obj).F_Y_pos - ((C_Undo_stack.St_change)((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Redo_stack.Obj).F_Command.get_obj(((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Redo_stack.Obj).F_Command.Count - 1).Obj).f_Line) > 1 ) {
                    ((C_Ide_source)va_source.Obj.write).F_Y_pos = ((C_Undo_stack.St_change)((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Redo_stack.Obj).F_Command.get_obj(((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Redo_stack.Obj).F_Command.Count - 1).Obj).f_Line;
                    ((C_Ide_source)va_source.Obj.write).F_X_pos = ((C_Undo_stack.St_change)((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Redo_stack.Obj).F_Command.get_obj(((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Redo_stack.Obj).F_Command.Count - 1).Obj).f_Position;
                    THIS.Do.M_Move_caret_to_view();
                    return;
                }
                ((C_Undo_stack)((C_Ide_source)va_source.Obj).F_Redo_stack.Obj).Do.M_Undo(((C_Ide_source)va_source.Obj).F_Undo_stack );
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                THIS.Do.M_Move_caret_to_view();
                THIS.Do.M_check_lines_count_changed(va_source, va_before );
            }
            finally {
                THIS.hard_link.Ref_dec_hard();
                va_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Steps F_Font_size up or down by half a point or a whole point, or resets it, then
        /// applies it. The step is chosen by comparing the F_Size that C_Font reports for the
        /// current size and for the size half a point away. No reference on THIS is taken here, so
        /// the finally block releases only the two fonts.
        /// </summary>
        public virtual void M_font_size( int X_How ) {
            Ref_obj va_font = C_Font.NoneObj_C_Font.hard_link;
            Ref_obj va_font2 = C_Font.NoneObj_C_Font.hard_link;
            try {
                // va_font holds the font at the current size as the reference for comparing
                // reported sizes.
                AL4_object.Object_assign_hard_noincref( ref va_font, C_Font.M_New_font(((C_Ide_al4)THIS.hard_link.Obj)
                    .F_Font_name, ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size ).Obj );
                switch ( X_How ) {
                    case 1: {
                        AL4_object.Object_assign_hard_noincref( ref va_font2, C_Font.M_New_font(((C_Ide_al4)THIS.hard_link.Obj)
                            .F_Font_name, ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size + 0.5 ).Obj );
                        // If RealAsInt of the reported difference after adding 0.5 is 0, the size
                        // grows by a full point; otherwise by 0.5.
                        if ( AL4_system.RealAsInt(((C_Font)va_font2.Obj).F_Size - ((C_Font)va_font.Obj).F_Size) == 0 )
                         {
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_size = ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size + 1;
                        }
                        else {
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_size = ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size + 0.5;
                        }
                        break;
                    }
                    case - 1: {
                        // Sizes of 6 or below are not reduced, and the return skips
                        // M_apply_font_size.
                        if ( ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size <= 6 ) {
                            return;
                        }
                        AL4_object.Object_assign_hard_noincref( ref va_font2, C_Font.M_New_font(((C_Ide_al4)THIS.hard_link.Obj)
                            .F_Font_name, ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size - 0.5 ).Obj );
                        // If the reported difference is not within 0.4 of 0.5, the size drops by a
                        // full point; otherwise by 0.5. Example: reported sizes 12 and 12 give |0
                        // - 0.5| = 0.5, which is at least 0.4, so one point is removed.
                        if ( C_Mathematics.M_Absolute_number(C_Mathematics.M_Absolute_number(((C_Font)va_font2.Obj)
                            .F_Size - ((C_Font)va_font.Obj).F_Size) - 0.5 ) >= 0.4 ) {
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_size = ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size - 1;
                        }
                        else {
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_size = ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size - 0.5;
                        }
                        break;
                    }
                    // X_How 0 resets to 12.
                    case 0: {
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_size = 12;
                        break;
                    }
                }
                // Any X_How other than 1, -1 or 0 leaves the size unchanged but still reapplies
                // it.
                THIS.Do.M_apply_font_size(((C_Ide_al4)THIS.hard_link.Obj).F_Font_size );
            }
            finally {
                va_font.Ref_dec_hard();
                va_font2.Ref_dec_hard();
            }
        }
    }

} // namespace
