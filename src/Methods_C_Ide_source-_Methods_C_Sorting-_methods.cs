/*
 * Paints one source line in the editor. Depending on mode, it draws background bands, dots in
 * marked columns, the text split into runs of equal markup, and, for a line that closes a block, a
 * connector outline back to the line that opened it. M_Paint_line first stores the line index, the
 * canvas and a clone of the location in fields of the C_Ide_source object, and later steps read
 * them back from there (F_line, F_dest, F_target_loc). While painting the caret line it works out
 * the caret's x and returns it. Canvas colour and inflate changes are made in nested try/finally
 * blocks that put the previous values back.
 */
using System;
using AL4;

namespace AL4_project
{
    public partial class Methods_C_Ide_source : Methods_C_Sorting
    {
        /// <summary>
        /// Paints line X_Line onto canvas X_C, with X_Location as the line's top-left point. It
        /// returns the caret's x in the same coordinates as X_Location.X, without the window left
        /// edge that F_Last_x_caret adds. The result is -1 when no caret x was found, which is
        /// always the case on lines other than the caret line, and 0 after an out-of-memory failure
        /// at the outermost level.
        /// </summary>
        public virtual double M_Paint_line(Ref_obj X_C, int X_Line, Ref_obj X_Location)
        {
            int i = 0;
            string line_markup = "";
            double dot_size = 0;
            Ref_obj rect = C_Geometry.St_rect.New();
            int last_portion_end = 0;
            double x_pos = 0;
            int caret_column = 0;
            int j = 0;
            int themed_color = 0;
            int line_color = 0;
            double x_right = 0;
            double x_text_end = 0;
            double y_top = 0;
            double arrow = 0;
            // Reusable vertex list for the connector shapes; it is emptied before each shape is
            // built.
            DynAObjHard points = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
            Ref_obj p1 = C_Geometry.St_point.New();
            Ref_obj p2 = C_Geometry.St_point.New();
            Ref_obj p3 = C_Geometry.St_point.New();
            Ref_obj p4 = C_Geometry.St_point.New();
            double y_start = 0;
            Ref_obj p5 = C_Geometry.St_point.New();
            Ref_obj p6 = C_Geometry.St_point.New();
            Ref_obj p7 = C_Geometry.St_point.New();
            Ref_obj p8 = C_Geometry.St_point.New();
            string start_text = "";
            double x_start_text = 0;
            Ref_obj p9 = C_Geometry.St_point.New();
            Ref_obj p10 = C_Geometry.St_point.New();
            Ref_obj p11 = C_Geometry.St_point.New();
            Ref_obj p12 = C_Geometry.St_point.New();
            int depth = 0;
            int k = 0;
            string curr = "";
            int prev_depth = 0;
            double x_branch = 0;
            double y_branch = 0;
            Ref_obj b1 = C_Geometry.St_point.New();
            Ref_obj b2 = C_Geometry.St_point.New();
            Ref_obj b3 = C_Geometry.St_point.New();
            Ref_obj b4 = C_Geometry.St_point.New();
            Ref_obj l1 = C_Geometry.St_point.New();
            Ref_obj l2 = C_Geometry.St_point.New();
            Ref_obj l3 = C_Geometry.St_point.New();
            Ref_obj l4 = C_Geometry.St_point.New();
            Ref_obj l5 = C_Geometry.St_point.New();
            Ref_obj l6 = C_Geometry.St_point.New();
            double Result = 0;
            // Raises THIS's hard reference count on entry; the finally block at the end calls
            // Ref_dec_hard on it.
            THIS.hard_link.Count += 2;
            try
            {
                // -1 means the caret x is not known yet; the caret's run and the extrapolation for
                // a caret past the end of the text set it only while Result is still negative.
                Result = -1;
                ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_line = X_Line;
                ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_connecting_line = -1;
                // From here on, the connector drawing paints on F_dest, not on X_C directly.
                AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_dest, X_C.Obj);
                // F_target_loc is set from X_Location's Clone(), and x_pos, y_top and y_start read
                // from it, while the branch bars further down read X_Location itself.
                AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_target_loc, ((Structure_any)(object)X_Location.Obj).Clone().Obj);
                // On the caret line, F_Last_Y_pos_caret is reset to -1 before painting; it gets
                // the caret row again below only when the run loop reaches the caret column with
                // an x that changed.
                if (X_Line == ((C_Ide_source)(object)THIS.hard_link.Obj).F_Y_pos)
                {
                    ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_Last_Y_pos_caret = -1;
                }
                // The first time a line is painted whose trimmed text M_is_end accepts, outside
                // long comments, and while F_line_END is still negative, that line becomes
                // F_line_END. All F_long_comment entries from that index to the end are then
                // dropped.
                if
                (
                       ((C_Ide_source)(object)THIS.hard_link.Obj).F_line_END < 0
                    && THIS.Do.M_is_end(C_String_functions.M_Trim(((C_Ide_source)(object)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)(object)THIS.hard_link.Obj).F_line)))
                    && !THIS.Do.M_Is_line_in_long_comments(((C_Ide_source)(object)THIS.hard_link.Obj).F_line)
                )
                {
                    ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_line_END = ((C_Ide_source)(object)THIS.hard_link.Obj).F_line;
                    // Deletion runs from the last index down to F_line, so each Delete leaves the
                    // lower indices unchanged. Example: Count 10 and F_line 6 delete entries 9, 8,
                    // 7 and 6; with Count at or below F_line nothing is deleted.
                    int _i_comment = ((C_Ide_source)(object)THIS.hard_link.Obj).F_long_comment.Count - 1;
                    int _j_comment = ((C_Ide_source)(object)THIS.hard_link.Obj).F_line;
                    _j_comment = _j_comment - 1;
                    for (i = _i_comment; i > _j_comment; i = i - 1)
                    {
                        // Each loop step decrements the global activity counter and calls
                        // check_long_operation once it goes negative; every loop below repeats
                        // this pattern.
                        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
                        {
                            AL4.AL4_system.check_long_operation();
                        }
                        ((C_Ide_source)(object)THIS.hard_link.Obj).F_long_comment.Delete(i);
                    }
                }
                // line_markup is sliced with the same column indices as F_Mark when runs are
                // painted, and its length and right-trimmed length later serve as the painted text
                // width in columns.
                line_markup = THIS.Do.M_provide_line_markup();
                // In F_Only_lines mode there is one fill with argument 16, whose colour depends on
                // whether the line, after leading whitespace, starts with two backslashes, and
                // then fills with 512 and 8192.
                if (((C_Ide_source)(object)THIS.hard_link.Obj).F_Only_lines)
                {
                    if (C_String_functions.M_Starting(C_String_functions.M_TrimL(((C_Ide_source)(object)THIS.hard_link.Obj).F_Text.get_str(X_Line)), "\\\\"))
                    {
                        THIS.Do.M_fill_background(16, C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color(20), -16776961), -16711681), -1));
                    }
                    else
                    {
                        THIS.Do.M_fill_background(16, C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color(20), -16776961), -65536), -1));
                    }
                    // The 512 and 8192 fills run with F_inflate_bottom and F_inflate_top forced to
                    // 1; the nested finally blocks restore the earlier values even if a fill
                    // throws.
                    int saved_inflate_bottom = ((C_Ide_source)(object)THIS.hard_link.Obj).F_inflate_bottom;
                    try
                    {
                        ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_inflate_bottom = 1;
                        int saved_inflate_top = ((C_Ide_source)(object)THIS.hard_link.Obj).F_inflate_top;
                        try
                        {
                            ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_inflate_top = 1;
                            THIS.Do.M_fill_background(512, C_Canvas.M_Mix(C_Canvas.M_System_color(20), -16711936));
                            THIS.Do.M_fill_background(8192, C_Canvas.M_Mix(C_Canvas.M_System_color(19), -16711681));
                        }
                        finally { ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_inflate_top = saved_inflate_top; }
                    }
                    finally { ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_inflate_bottom = saved_inflate_bottom; }
                }
                // Dot pass, done before any text: every F_Mark column whose value has bit 1024 set
                // gets a filled circle.
                int _i_dot = 0;
                int _j_dot = ((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.Count - 1;
                _j_dot = _j_dot + 1;
                for (i = _i_dot; i < _j_dot; i = i + 1)
                {
                    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
                    {
                        AL4.AL4_system.check_long_operation();
                    }
                    if ((((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.get_int(i) & 1024) != 0)
                    {
                        // Background and foreground are both set to the same themed colour while
                        // the ellipse is drawn, then restored in reverse order.
                        int saved_background = ((C_Canvas)(object)X_C.Obj).F_Background;
                        try
                        {
                            ((C_Canvas)(object)X_C.Obj.write).F_Background = ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(-16711681);
                            int saved_foreground = ((C_Canvas)(object)X_C.Obj).F_Foreground;
                            try
                            {
                                ((C_Canvas)(object)X_C.Obj.write).F_Foreground = ((C_Canvas)(object)X_C.Obj).F_Background;
                                // The dot diameter is the larger of the line height and the
                                // character width.
                                dot_size = ((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height;
                                if (dot_size < ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w)
                                {
                                    dot_size = ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                                }
                                AL4.AL4_object.Object_assign_hard(ref rect, C_Geometry.St_rect.New().Obj);
                                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)rect.Obj.write).f_Loc, C_Geometry.M_Pt((i + 0.5) * ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - AL4.AL4_system.Safe_div(dot_size, 2), (X_Line + 0.5) * ((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height - AL4.AL4_system.Safe_div(dot_size, 2)).Obj);
                                ((C_Geometry.St_rect)(object)rect.Obj.write).f_Width = dot_size;
                                ((C_Geometry.St_rect)(object)rect.Obj.write).f_Height = dot_size;
                                ((C_Canvas)(object)X_C.Obj).Do.M_Ellipse(rect);
                            }
                            finally { ((C_Canvas)(object)X_C.Obj.write).F_Foreground = saved_foreground; }
                        }
                        finally { ((C_Canvas)(object)X_C.Obj.write).F_Background = saved_background; }
                    }
                }
                // last_portion_end is the last column already painted; -1 lets column 0 start the
                // first run. x_pos then advances by whatever M_paint_portion returns.
                last_portion_end = -1;
                x_pos = ((C_Geometry.St_point)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_target_loc.Obj).f_X;
                ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_is_first_portion = true;
                if (X_Line == ((C_Ide_source)(object)THIS.hard_link.Obj).F_Y_pos)
                {
                    // The caret column is measured after tab expansion so it matches the display
                    // columns used by F_Mark and the markup; the line is padded with spaces up to
                    // the caret, so a caret past the end of the text keeps its own column.
                    caret_column = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(((C_Ide_source)(object)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)(object)THIS.hard_link.Obj).F_Y_pos) + C_String_functions.M_Repeat(" ", ((C_Ide_source)(object)THIS.hard_link.Obj).F_X_pos), 0, ((C_Ide_source)(object)THIS.hard_link.Obj).F_X_pos - 1)).Length;
                }
                else
                {
                    // -1 never equals a loop index, so on other lines runs split only where the
                    // markup changes and no caret bookkeeping happens.
                    caret_column = -1;
                }
                int _i_portion = 0;
                int _j_portion = ((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.Count - 1;
                _j_portion = _j_portion + 1;
                for (i = _i_portion; i < _j_portion; i = i + 1)
                {
                    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
                    {
                        AL4.AL4_system.check_long_operation();
                    }
                    if (i > last_portion_end)
                    {
                        // The inner scan stops at j == Count, at the first column whose mark
                        // differs from column i, or at the caret column, so a run never crosses
                        // the caret. Example: marks 0,0,2,2,2 with caret column 3 give runs 0–1,
                        // 2–2 and 3–4, and the caret x is x_pos at the start of run 3–4.
                        int _i_end = i + 1;
                        int _j_end = ((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.Count;
                        _j_end = _j_end + 1;
                        for (j = _i_end; j < _j_end; j = j + 1)
                        {
                            if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
                            {
                                AL4.AL4_system.check_long_operation();
                            }
                            if (j == ((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.Count || ((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.get_int(j) != ((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.get_int(i) || j == caret_column)
                            {
                                // The caret x is taken from the start of the run that begins at
                                // the caret column, and only while it is not known yet.
                                if (i == caret_column && ((C_Ide_source)(object)THIS.hard_link.Obj).F_Y_pos == X_Line && Result < 0)
                                {
                                    Result = x_pos;
                                }
                                // Paints line_markup columns i through j-1 starting at x_pos; the
                                // returned x becomes the start of the next run.
                                x_pos = THIS.Do.M_paint_portion(AL4.AL4_system.Substring(line_markup, i, j - 1), i, x_pos);
                                // When this run ends right before the caret and the caret's screen
                                // x (x_pos plus the window left edge) is not almost equal to the
                                // stored F_Last_x_caret, the new x, row and column are stored and
                                // handed to the edit control's M_Set_caret_offset. An unchanged x
                                // skips all of this.
                                if (caret_column == j && !C_Mathematics.M_Almost_eq(x_pos + ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Window_left_edge(), ((C_Ide_source)(object)THIS.hard_link.Obj).F_Last_x_caret))
                                {
                                    ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_Last_x_caret = x_pos + ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Window_left_edge();
                                    ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_Last_Y_pos_caret = ((C_Ide_source)(object)THIS.hard_link.Obj).F_Y_pos;
                                    ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_Last_X_pos_caret = ((C_Ide_source)(object)THIS.hard_link.Obj).F_X_pos;
                                    ((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_caret_offset(((C_Ide_source)(object)THIS.hard_link.Obj).F_Last_x_caret);
                                }
                                if (((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.get_int(i) != 0)
                                {
                                    ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_is_first_portion = false;
                                }
                                // The outer loop skips columns up to j-1, so the next run starts
                                // at j; break ends this run's scan.
                                last_portion_end = j - 1;
                                break;
                            }
                        }
                    }
                }
                // In F_Only_text mode only the text is painted; the caret extrapolation below is
                // skipped too, so a caret past the end of the text leaves Result at -1.
                if (((C_Ide_source)(object)THIS.hard_link.Obj).F_Only_text)
                {
                    return Result;
                }
                // The test reads A || (B && C && D && E): either a block end flagged by the
                // markup, or a .pas file with a comment language set whose trimmed line starts
                // with a quote and that the language reports as a block end. In both cases the
                // opening line is looked up through F_Language_in_comments.
                if (((C_Line_markup)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Mark.Obj).F_Is_end_of_block || ".pas".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(THIS.Do.M_Path()))) && !AL4.AL4_system.Is_none(((C_Ide_source)(object)THIS.hard_link.Obj).F_Language_in_comments) && "'\"".Contains(AL4.AL4_system.Single_symbol(C_String_functions.M_Trim(((C_Ide_source)(object)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)(object)THIS.hard_link.Obj).F_line)), 0)) && ((C_Other_languages)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Language_in_comments.Obj).Do.M_Is_end(THIS.hard_link, ((C_Ide_source)(object)THIS.hard_link.Obj).F_line))
                {
                    ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_connecting_line = ((C_Other_languages)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Language_in_comments.Obj).Do.M_Find_start_of_block(THIS.hard_link, X_Line);
                    // Level and colours are set only when an opening line was found. Because
                    // F_connecting_line is reset to -1 at the top of every call, the drawing test
                    // below only ever sees a level computed in this call.
                    if (((C_Ide_source)(object)THIS.hard_link.Obj).F_connecting_line >= 0)
                    {
                        ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_level_block_statement = ((C_Other_languages)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Language_in_comments.Obj).Do.M_Nesting_level(THIS.hard_link, ((C_Ide_source)(object)THIS.hard_link.Obj).F_connecting_line);
                        ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_color_block_statement = THIS.Do.M_color_by_level(((C_Ide_source)(object)THIS.hard_link.Obj).F_level_block_statement);
                        ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_statement_line_color = ((C_Ide_source)(object)THIS.hard_link.Obj).F_color_block_statement;
                    }
                }
                // When the caret sits at or past the end of the painted text, its x is extrapolated
                // by whole character widths (F_Mark can hold one column more than the text).
                // Example: x_pos 120, 10 columns of text, caret column 13, char width 8 give
                // 120 + 3*8 = 144.
                if (Result < 0 && ((C_Ide_source)(object)THIS.hard_link.Obj).F_Y_pos == X_Line && line_markup.Length <= caret_column)
                {
                    Result = x_pos + (caret_column - line_markup.Length) * ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                }
                // The connector is drawn only when the IDE's F_Show_lines is on, an opening line
                // was found and its nesting level is not negative.
                if (((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Show_lines && ((C_Ide_source)(object)THIS.hard_link.Obj).F_connecting_line >= 0 && ((C_Ide_source)(object)THIS.hard_link.Obj).F_level_block_statement >= 0)
                {
                    themed_color = ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(-1);
                    int saved_dest_foreground = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;
                    try
                    {
                        // F_starting_statement_line points at the opening line while the shapes
                        // are drawn and is restored afterwards.
                        int saved_starting_line = ((C_Ide_source)(object)THIS.hard_link.Obj).F_starting_statement_line;
                        try
                        {
                            ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_starting_statement_line = ((C_Ide_source)(object)THIS.hard_link.Obj).F_connecting_line;
                            // With F_Color_nesting on, the canvas foreground takes the block's
                            // level colour before line_color is mixed from it twice with the
                            // themed colour; otherwise the current foreground is used.
                            if (((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Color_nesting)
                            {
                                ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = ((C_Ide_source)(object)THIS.hard_link.Obj).F_color_block_statement;
                            }
                            line_color = C_Canvas.M_Mix(C_Canvas.M_Mix(((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Foreground, themed_color), themed_color);
                            // x_right moves left from column 80 by (4 + half a line height) for
                            // each nesting level plus one. Example: char width 8 and line height
                            // 16 give 640 - 2*12 = 616 at level 1 and 628 at level 0.
                            x_right = 80 * ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - (((C_Ide_source)(object)THIS.hard_link.Obj).F_level_block_statement + 1) * (4.0 + AL4.AL4_system.Safe_div(((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height, 2));
                            // x_text_end sits half a column past the last non-blank markup column;
                            // 10 columns with char width 8 give 10.5*8 = 84.
                            x_text_end = (C_String_functions.M_TrimR(line_markup).Length + 0.5) * ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                            // y_top is a third of a line below this line's top. arrow, 0.4 of a
                            // line height (6.4 for height 16), sizes every bevelled corner below.
                            y_top = ((C_Geometry.St_point)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + ((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height * 0.33;
                            arrow = 0.4 * ((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height;
                            int saved_foreground1 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;
                            try
                            {
                                ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = line_color;
                                int saved_background1 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Background;
                                try
                                {
                                    ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = line_color;
                                    // First shape: from the text end at y_top to x_right - arrow,
                                    // diagonally down to (x_right, y_top + arrow), then back to
                                    // the text end at that height. Both canvas colours are
                                    // line_color while it is drawn.
                                    points.Delete_range(0, int.MaxValue);
                                    AL4.AL4_object.Object_assign_hard(ref p1, C_Geometry.M_Pt(x_text_end, y_top).Obj);
                                    points.Add(p1);
                                    AL4.AL4_object.Object_assign_hard(ref p2, C_Geometry.M_Pt(x_right - arrow, y_top).Obj);
                                    points.Add(p2);
                                    AL4.AL4_object.Object_assign_hard(ref p3, C_Geometry.M_Pt(x_right, y_top + arrow).Obj);
                                    points.Add(p3);
                                    AL4.AL4_object.Object_assign_hard(ref p4, C_Geometry.M_Pt(x_text_end, y_top + arrow).Obj);
                                    points.Add(p4);
                                    THIS.Do.M_do_poly_line(points);
                                }
                                finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = saved_background1; }
                            }
                            finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = saved_foreground1; }
                            y_start = ((C_Geometry.St_point)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_target_loc.Obj).f_Y - (((C_Ide_source)(object)THIS.hard_link.Obj).F_line - ((C_Ide_source)(object)THIS.hard_link.Obj).F_connecting_line - 0.67) * ((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height;
                            int saved_foreground2 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;
                            try
                            {
                                ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = line_color;
                                int saved_background2 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Background;
                                try
                                {
                                    ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = line_color;
                                    // Second shape: the vertical band at x_right from the opening
                                    // line (y_start) down to this line (y_top), bevelled at both
                                    // ends.
                                    points.Clear();
                                    AL4.AL4_object.Object_assign_hard(ref p5, C_Geometry.M_Pt(x_right - arrow, y_start).Obj);
                                    points.Add(p5);
                                    AL4.AL4_object.Object_assign_hard(ref p6, C_Geometry.M_Pt(x_right, y_start - arrow).Obj);
                                    points.Add(p6);
                                    AL4.AL4_object.Object_assign_hard(ref p7, C_Geometry.M_Pt(x_right, y_top + arrow).Obj);
                                    points.Add(p7);
                                    AL4.AL4_object.Object_assign_hard(ref p8, C_Geometry.M_Pt(x_right - arrow, y_top).Obj);
                                    points.Add(p8);
                                    THIS.Do.M_do_poly_line(points);
                                }
                                finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = saved_background2; }
                            }
                            finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = saved_foreground2; }
                            // Tabs in the opening line are expanded so its right-trimmed length
                            // counts display columns, as the caret column does.
                            start_text = ((C_Ide_source)(object)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)(object)THIS.hard_link.Obj).F_connecting_line);
                            if (start_text.Contains("\t"))
                            {
                                start_text = C_Ide_source.M_Replace_tabs_to_spaces(start_text);
                            }
                            x_start_text = (C_String_functions.M_TrimR(start_text).Length + 0.5) * ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                            int saved_foreground3 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;
                            try
                            {
                                ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = line_color;
                                int saved_background3 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Background;
                                try
                                {
                                    ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = line_color;
                                    // Third shape: from the opening line's text end at y_start -
                                    // arrow down to y_start, right to x_right - arrow, and up the
                                    // bevel to x_right.
                                    points.Clear();
                                    AL4.AL4_object.Object_assign_hard(ref p9, C_Geometry.M_Pt(x_start_text, y_start - arrow).Obj);
                                    points.Add(p9);
                                    AL4.AL4_object.Object_assign_hard(ref p10, C_Geometry.M_Pt(x_start_text, y_start).Obj);
                                    points.Add(p10);
                                    AL4.AL4_object.Object_assign_hard(ref p11, C_Geometry.M_Pt(x_right - arrow, y_start).Obj);
                                    points.Add(p11);
                                    AL4.AL4_object.Object_assign_hard(ref p12, C_Geometry.M_Pt(x_right, y_start - arrow).Obj);
                                    points.Add(p12);
                                    THIS.Do.M_do_poly_line(points);
                                }
                                finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = saved_background3; }
                            }
                            finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = saved_foreground3; }
                            // When the opening line's leading identifier is CASE, the lines
                            // strictly between it and this line are scanned for branch lines, and
                            // each such line gets a short bar toward the vertical band.
                            if (((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Lines_branches && "CASE".Equals(C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(start_text))))
                            {
                                // depth counts statements opened inside the CASE. Lines starting
                                // with CASE, FOR, PUSH or DEBUG raise it, and a line ending in ";"
                                // once its ending comment is removed lowers it. The first-letter
                                // test is a quick check before M_Starting_ident runs.
                                depth = 0;
                                int _i_branch = ((C_Ide_source)(object)THIS.hard_link.Obj).F_connecting_line + 1;
                                int _j_branch = ((C_Ide_source)(object)THIS.hard_link.Obj).F_line - 1;
                                _j_branch = _j_branch + 1;
                                for (k = _i_branch; k < _j_branch; k = k + 1)
                                {
                                    if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)
                                    {
                                        AL4.AL4_system.check_long_operation();
                                    }
                                    curr = C_String_functions.M_TrimL(((C_Ide_source)(object)THIS.hard_link.Obj).F_Text.get_str(k));
                                    if ("C".Equals(AL4.AL4_system.Single_symbol(curr, 0)) && "CASE".Equals(C_Ide_source.M_Starting_ident(curr)))
                                    {
                                        depth++;
                                    }
                                    else
                                    {
                                        if ("F".Equals(AL4.AL4_system.Single_symbol(curr, 0)) && "FOR".Equals(C_Ide_source.M_Starting_ident(curr)))
                                        {
                                            depth++;
                                        }
                                        else
                                        {
                                            if ("P".Equals(AL4.AL4_system.Single_symbol(curr, 0)) && "PUSH".Equals(C_Ide_source.M_Starting_ident(curr)))
                                            {
                                                depth++;
                                            }
                                            else
                                            {
                                                if ("D".Equals(AL4.AL4_system.Single_symbol(curr, 0)) && "DEBUG".Equals(C_Ide_source.M_Starting_ident(curr)))
                                                {
                                                    depth++;
                                                }
                                            }
                                        }
                                    }
                                    // prev_depth is taken after any increase, so prev_depth ==
                                    // depth means the line does not end in ";". A bar is drawn
                                    // only for such a line at depth 0 or below that starts with
                                    // "[" or ELSE. Example: a nested "CASE y" line raises depth to
                                    // 1, so its "[" lines are skipped until a ";" line brings
                                    // depth back to 0.
                                    prev_depth = depth;
                                    if (C_String_functions.M_Ending(C_String_functions.M_TrimR(C_Ide_source.M_Remove_ending_comment(curr)), ";"))
                                    {
                                        depth--;
                                    }
                                    if (prev_depth == depth && depth <= 0)
                                    {
                                        if ("[".Equals(AL4.AL4_system.Single_symbol(curr, 0)) || "E".Equals(AL4.AL4_system.Single_symbol(curr, 0)) && "ELSE".Equals(C_Ide_source.M_Starting_ident(curr)))
                                        {
                                            // The bar starts half a column past the branch line's
                                            // text end, measured after tab expansion.
                                            curr = C_String_functions.M_TrimR(C_Ide_source.M_Replace_tabs_to_spaces(((C_Ide_source)(object)THIS.hard_link.Obj).F_Text.get_str(k)));
                                            x_branch = (C_String_functions.M_TrimR(curr).Length + 0.5) * ((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                                            y_branch = ((C_Geometry.St_point)(object)X_Location.Obj).f_Y;
                                            y_branch -= (((C_Ide_source)(object)THIS.hard_link.Obj).F_line - k - 0.67) * ((C_Paint_lines)(object)((C_Ide_al4)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height;
                                            int saved_foreground4 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;
                                            try
                                            {
                                                ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = line_color;
                                                int saved_background4 = ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).F_Background;
                                                try
                                                {
                                                    ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = line_color;
                                                    points.Clear();
                                                    AL4.AL4_object.Object_assign_hard(ref b1, C_Geometry.M_Pt(x_branch, y_branch - arrow * 0.75).Obj);
                                                    points.Add(b1);
                                                    AL4.AL4_object.Object_assign_hard(ref b2, C_Geometry.M_Pt(x_branch, y_branch - arrow * 0.25).Obj);
                                                    points.Add(b2);
                                                    AL4.AL4_object.Object_assign_hard(ref b3, C_Geometry.M_Pt(x_right - arrow, y_branch - arrow * 0.25).Obj);
                                                    points.Add(b3);
                                                    AL4.AL4_object.Object_assign_hard(ref b4, C_Geometry.M_Pt(x_right - arrow, y_branch - arrow * 0.75).Obj);
                                                    points.Add(b4);
                                                    THIS.Do.M_do_poly_line(points);
                                                }
                                                finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = saved_background4; }
                                            }
                                            finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = saved_foreground4; }
                                        }
                                    }
                                }
                            }
                            // Three plain lines trace the outline's inner edge: along y_top +
                            // arrow from the text end to x_right, along x_right to y_start -
                            // arrow, and back to x_start_text. They use the canvas foreground as
                            // it stands here, which is the block colour under F_Color_nesting, not
                            // line_color.
                            AL4.AL4_object.Object_assign_hard(ref l1, C_Geometry.M_Pt(x_text_end, y_top + arrow).Obj);
                            AL4.AL4_object.Object_assign_hard(ref l2, C_Geometry.M_Pt(x_right, y_top + arrow).Obj);
                            ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).Do.M_Line(l1, l2);
                            AL4.AL4_object.Object_assign_hard(ref l3, C_Geometry.M_Pt(x_right, y_top + arrow).Obj);
                            AL4.AL4_object.Object_assign_hard(ref l4, C_Geometry.M_Pt(x_right, y_start - arrow).Obj);
                            ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).Do.M_Line(l3, l4);
                            AL4.AL4_object.Object_assign_hard(ref l5, C_Geometry.M_Pt(x_right, y_start - arrow).Obj);
                            AL4.AL4_object.Object_assign_hard(ref l6, C_Geometry.M_Pt(x_start_text, y_start - arrow).Obj);
                            ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj).Do.M_Line(l5, l6);
                        }
                        finally { ((C_Ide_source)(object)THIS.hard_link.Obj.write).F_starting_statement_line = saved_starting_line; }
                    }
                    finally { ((C_Canvas)(object)((C_Ide_source)(object)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = saved_dest_foreground; }
                }
                return Result;
            }
            catch (System.OutOfMemoryException __ex__)
            {
                // Out-of-memory is reported through Any_exception. It is rethrown while
                // Recursion_counter is above 1; otherwise 0 is returned instead of a caret x.
                AL4.AL4_system.Any_exception(__ex__);
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return 0;
            }
            finally
            {
                // Runs on every exit, including the early F_Only_text return: it releases THIS and
                // each point object and empties points.
                THIS.hard_link.Ref_dec_hard();
                rect.Ref_dec_hard();
                points.Clear();
                p1.Ref_dec_hard();
                p2.Ref_dec_hard();
                p3.Ref_dec_hard();
                p4.Ref_dec_hard();
                p5.Ref_dec_hard();
                p6.Ref_dec_hard();
                p7.Ref_dec_hard();
                p8.Ref_dec_hard();
                p9.Ref_dec_hard();
                p10.Ref_dec_hard();
                p11.Ref_dec_hard();
                p12.Ref_dec_hard();
                b1.Ref_dec_hard();
                b2.Ref_dec_hard();
                b3.Ref_dec_hard();
                b4.Ref_dec_hard();
                l1.Ref_dec_hard();
                l2.Ref_dec_hard();
                l3.Ref_dec_hard();
                l4.Ref_dec_hard();
                l5.Ref_dec_hard();
                l6.Ref_dec_hard();
            }
        }
    }
}
