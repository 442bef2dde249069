/*
 * Draws the special glyphs of a source line on a canvas and works out how deeply a statement line
 * is nested inside block statements. M_draw_special walks a text portion and draws a dot, a
 * semicolon shape or an arrow in place of '.', ';' and "==>". For ';' it calls
 * M_find_connecting_line to find the opening block line, then M_calculate_block_level to get a
 * level that M_color_by_level turns into a color. M_calculate_block_level and M_lang_Nesting_level
 * share a cache of three parallel lists on the C_Ide_source object: F_statements_last_calc,
 * F_levels_calculated and F_levels_coloring. On a miss, M_calculate_block_level computes the level
 * with M_fresh_calculate_block_level. Every drawing method saves the canvas colors it changes and
 * restores them in finally blocks, so the canvas is left as it was even when drawing throws.
 */
using AL4;
using System;
using System.Collections.Generic;
using System.Linq;
using AL4_project;

namespace AL4_project
{
    public partial class Methods_C_Ide_source : Methods_C_Sorting
    {
        /// <summary>
        /// Returns the horizontal space the drawn glyphs take. A '.' or ';' adds one F_Char_w,
        /// "==&gt;" adds three, and any other character adds nothing. Every shape is placed
        /// relative to X_X and F_target_loc.f_Y, and its size comes from br, a quarter of the
        /// editor line height.
        /// </summary>
        public virtual double M_draw_special(string X_Portion, double X_X)
        {
            // Holds the temporary arrays that FixAObj.new_FixAObj makes for M_Poly. They are
            // cleared on each character and released in the outer finally.
            List<ArrayAny> _Releasable__list_temps = ArrayAny.allocate_list_temps();
            int _i = 0;
            double _br = 0;
            // The shape objects are made once here and refilled for each glyph. Each one is
            // released in the outer finally, whichever way the method leaves.
            Ref_obj _Rect = C_Geometry.St_rect.New();
            int _level = 0;
            Ref_obj _Rect_1 = C_Geometry.St_rect.New();
            Ref_obj _Rect_2 = C_Geometry.St_rect.New();
            DynAObjHard _L__pol_1 = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
            Ref_obj _Pt1 = C_Geometry.St_point.New();
            Ref_obj _Pt2 = C_Geometry.St_point.New();
            Ref_obj _Pt3 = C_Geometry.St_point.New();
            DynAObjHard _L__pol_arrow = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
            Ref_obj _Pt_arrow1 = C_Geometry.St_point.New();
            Ref_obj _Pt_arrow2 = C_Geometry.St_point.New();
            Ref_obj _Pt_arrow3 = C_Geometry.St_point.New();
            Ref_obj _Pt_arrow4 = C_Geometry.St_point.New();
            Ref_obj _Pt_arrow5 = C_Geometry.St_point.New();
            Ref_obj _Pt_arrow6 = C_Geometry.St_point.New();
            Ref_obj _Pt_arrow7 = C_Geometry.St_point.New();
            double _X_exit = 0;

            // Keeps THIS referenced while the method runs. The outer finally gives the reference
            // back with Ref_dec_hard.
            THIS.hard_link.Count += 2;
            try
            {
                // Background is set to Foreground while the glyphs are drawn. The saved value is
                // put back in the finally below, even if drawing throws.
                int _old_back = ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).F_Background;

                try
                {
                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;
                    _i = 0;
                    // For an empty X_Portion the bound is -1, so the loop does not run and the
                    // method returns 0.
                    int FORV_1 = 0 + (X_Portion.Length - 1);
                    for (_i = 0; _i <= FORV_1; _i++)
                    {
                        // Each pass decrements the shared activity counter. Once it goes negative,
                        // check_long_operation is called.
                        if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                        // Frees the temporaries the last character made, so they don't pile up
                        // across a long portion.
                        ArrayAny.clear_list_temps(_Releasable__list_temps);
                        // A '.' is drawn as a small square near the bottom of the line, unless
                        // only the nesting lines are wanted.
                        if (".".Equals(AL4.AL4_system.Single_symbol(X_Portion, _i)))
                        {
                            if (!((C_Ide_source)THIS.hard_link.Obj).F_Only_lines)
                            {
                                // Worked example with F_Line_height 16 and F_Char_w 8: br is 4.
                                // The square is 4 by 4 at x = X_X + 2 and y = f_Y + 16 - 5 = f_Y +
                                // 11, so it sits centred in the cell just above the line's bottom.
                                _br = AL4.AL4_system.Safe_div(((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height, 4);
                                AL4.AL4_object.Object_assign_hard(ref _Rect, C_Geometry.St_rect.New().Obj);
                                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(_Rect.Obj.write)).f_Loc, C_Geometry.M_Pt(X_X + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - _br, 2), ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + ((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height - _br * 1.25).Obj);
                                ((C_Geometry.St_rect)(_Rect.Obj.write)).f_Width = _br;
                                ((C_Geometry.St_rect)(_Rect.Obj.write)).f_Height = _br;
                                ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(_Rect);
                            }
                            // The width is counted even when F_Only_lines skips the drawing, so
                            // the positions of later text don't depend on that flag.
                            _X_exit += ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                        }
                        else if (";".Equals(AL4.AL4_system.Single_symbol(X_Portion, _i)))
                        {
                            // The block search runs only when nesting colors or lines are shown.
                            // When it is skipped, F_connecting_line and F_level_block_statement
                            // keep the values a previous call left in them.
                            if (((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Color_nesting || ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Show_lines)
                            {
                                ((C_Ide_source)THIS.hard_link.Obj.write).F_connecting_line = THIS.Do.M_find_connecting_line(((C_Ide_source)THIS.hard_link.Obj).F_line);
                                ((C_Ide_source)THIS.hard_link.Obj.write).F_level_block_statement = THIS.Do.M_calculate_block_level(((C_Ide_source)THIS.hard_link.Obj).F_connecting_line, false);
                            }
                            // This level is always computed in coloring mode. It can differ from
                            // the plain level stored just above, and the two are cached as
                            // separate entries.
                            _level = THIS.Do.M_calculate_block_level(((C_Ide_source)THIS.hard_link.Obj).F_connecting_line, true);
                            // A negative plain level means no opening block was found. In that
                            // case the coloring level stands in for it.
                            if (((C_Ide_source)THIS.hard_link.Obj).F_level_block_statement < 0) ((C_Ide_source)THIS.hard_link.Obj.write).F_level_block_statement = _level;
                            ((C_Ide_source)THIS.hard_link.Obj.write).F_color_block_statement = THIS.Do.M_color_by_level(_level);
                            // In lines-only mode no glyph is drawn, but the level, color and width
                            // are still updated.
                            if (((C_Ide_source)THIS.hard_link.Obj).F_Only_lines)
                            {
                                _X_exit += ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                            }
                            else
                            {
                                // With nesting colors on, the semicolon takes its block's color.
                                // The color is also kept in F_statement_line_color.
                                if (((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Color_nesting)
                                {
                                    ((C_Ide_source)THIS.hard_link.Obj.write).F_statement_line_color = ((C_Ide_source)THIS.hard_link.Obj).F_color_block_statement;
                                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = ((C_Ide_source)THIS.hard_link.Obj).F_statement_line_color;
                                }

                                // A second save of Background, because Foreground may have just
                                // been changed to the level color.
                                int _old_back_2 = ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).F_Background;

                                try
                                {
                                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;
                                    // The semicolon is built from two short bars and a triangle
                                    // tail. With br 4 and F_Char_w 8, every piece starts at x =
                                    // X_X + 2.
                                    _br = AL4.AL4_system.Safe_div(((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height, 4);
                                    AL4.AL4_object.Object_assign_hard(ref _Rect_1, C_Geometry.St_rect.New().Obj);
                                    // Upper bar: with br 4 it sits at f_Y + 2 and is 4 wide and
                                    // 2.4 high.
                                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(_Rect_1.Obj.write)).f_Loc, C_Geometry.M_Pt(X_X + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - _br, 2), ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + AL4.AL4_system.Safe_div(_br, 2)).Obj);
                                    ((C_Geometry.St_rect)(_Rect_1.Obj.write)).f_Width = _br;
                                    ((C_Geometry.St_rect)(_Rect_1.Obj.write)).f_Height = _br * 0.6;
                                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(_Rect_1);
                                    // Lower bar: with br 4 it sits at f_Y + 8, ending at f_Y +
                                    // 10.4.
                                    AL4.AL4_object.Object_assign_hard(ref _Rect_2, C_Geometry.St_rect.New().Obj);
                                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(_Rect_2.Obj.write)).f_Loc, C_Geometry.M_Pt(X_X + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - _br, 2), ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 2d).Obj);
                                    ((C_Geometry.St_rect)(_Rect_2.Obj.write)).f_Width = _br;
                                    ((C_Geometry.St_rect)(_Rect_2.Obj.write)).f_Height = _br * 0.6;
                                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(_Rect_2);
                                    // The point list is emptied first so the triangle never keeps
                                    // points from an earlier ';'.
                                    _L__pol_1.Delete_range(0, int.MaxValue);
                                    // Triangle tail under the lower bar. With br 4 its points are
                                    // (X_X+4, f_Y+11.8), (X_X+6, f_Y+11.8) and (X_X+2, f_Y+16), so
                                    // it slants down to the left.
                                    AL4.AL4_object.Object_assign_hard(ref _Pt1, C_Geometry.M_Pt(
                                        X_X + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - _br, 2) + AL4.AL4_system.Safe_div(_br, 2),
                                        ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 2.95).Obj);
                                    _L__pol_1.Add(_Pt1);
                                    AL4.AL4_object.Object_assign_hard(ref _Pt2, C_Geometry.M_Pt(
                                        X_X + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - _br, 2) + _br,
                                        ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 2.95).Obj);
                                    _L__pol_1.Add(_Pt2);
                                    AL4.AL4_object.Object_assign_hard(ref _Pt3, C_Geometry.M_Pt(
                                        X_X + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w - _br, 2),
                                        ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 4d).Obj);
                                    _L__pol_1.Add(_Pt3);
                                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Poly(AL4.FixAObj.new_FixAObj(_Releasable__list_temps, _L__pol_1, 0, _L__pol_1.Count - 1), true);
                                }
                                finally
                                {
                                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = _old_back_2;
                                }
                                // One character width is counted for the semicolon, whether it was
                                // drawn or not.
                                _X_exit += ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                            }
                        }
                        else if (AL4.AL4_system.CompareSubstrWithStr(X_Portion, _i, _i + 2, "==>") == 0)
                        {
                            // The "==>" test is made at each index. Once it matches, the next two
                            // characters are '=' and '>', which match no branch and add nothing,
                            // so the arrow is counted once.
                            if (!((C_Ide_source)THIS.hard_link.Obj).F_Only_lines)
                            {
                                // A seven-point arrow. With br 4 and F_Char_w 8 the points are
                                // (X_X+2, f_Y+6), (X_X+16, f_Y+6), (X_X+16, f_Y+2), (X_X+21.6,
                                // f_Y+8), (X_X+16, f_Y+14), (X_X+16, f_Y+10) and (X_X+2, f_Y+10).
                                // That gives a shaft 4 high and a head whose tip is at 2.7
                                // character widths.
                                _br = AL4.AL4_system.Safe_div(((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height, 4);
                                _L__pol_arrow.Delete_range(0, int.MaxValue);
                                AL4.AL4_object.Object_assign_hard(ref _Pt_arrow1, C_Geometry.M_Pt(X_X + AL4.AL4_system.Safe_div(_br, 2), ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 1.5).Obj);
                                _L__pol_arrow.Add(_Pt_arrow1);
                                AL4.AL4_object.Object_assign_hard(ref _Pt_arrow2, C_Geometry.M_Pt(X_X + 2d * ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w, ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 1.5).Obj);
                                _L__pol_arrow.Add(_Pt_arrow2);
                                AL4.AL4_object.Object_assign_hard(ref _Pt_arrow3, C_Geometry.M_Pt(X_X + 2d * ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w, ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + AL4.AL4_system.Safe_div(_br, 2)).Obj);
                                _L__pol_arrow.Add(_Pt_arrow3);
                                AL4.AL4_object.Object_assign_hard(ref _Pt_arrow4, C_Geometry.M_Pt(X_X + (2.7d) * ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w, ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 2).Obj);
                                _L__pol_arrow.Add(_Pt_arrow4);
                                AL4.AL4_object.Object_assign_hard(ref _Pt_arrow5, C_Geometry.M_Pt(X_X + 2d * ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w, ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 3.5).Obj);
                                _L__pol_arrow.Add(_Pt_arrow5);
                                AL4.AL4_object.Object_assign_hard(ref _Pt_arrow6, C_Geometry.M_Pt(X_X + 2d * ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w, ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 2.5).Obj);
                                _L__pol_arrow.Add(_Pt_arrow6);
                                AL4.AL4_object.Object_assign_hard(ref _Pt_arrow7, C_Geometry.M_Pt(X_X + AL4.AL4_system.Safe_div(_br, 2), ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_Y + _br * 2.5).Obj);
                                _L__pol_arrow.Add(_Pt_arrow7);
                                ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Poly(AL4.FixAObj.new_FixAObj(_Releasable__list_temps, _L__pol_arrow, 0, _L__pol_arrow.Count - 1), true);
                            }
                            // Three character widths are added for the three characters of "==>",
                            // even when the arrow is not drawn.
                            _X_exit += ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w * 3;
                        }
                    }
                }
                finally
                {
                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = _old_back;
                }
                // Returned after the inner finally has restored Background.
                return _X_exit;
            }
            catch (System.OutOfMemoryException _exception)
            {
                // Out of memory is reported through Any_exception. It is rethrown when
                // Recursion_counter is above 1, and otherwise the method returns 0 as the width.
                AL4.AL4_system.Any_exception(_exception);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                return 0;
            }
            finally
            {
                // Releases THIS and every shape object, and empties both point lists, on every
                // exit path.
                THIS.hard_link.Ref_dec_hard();
                _Rect.Ref_dec_hard();
                _Rect_1.Ref_dec_hard();
                _Rect_2.Ref_dec_hard();
                _L__pol_1.Clear();
                _Pt1.Ref_dec_hard();
                _Pt2.Ref_dec_hard();
                _Pt3.Ref_dec_hard();
                _L__pol_arrow.Clear();
                _Pt_arrow1.Ref_dec_hard();
                _Pt_arrow2.Ref_dec_hard();
                _Pt_arrow3.Ref_dec_hard();
                _Pt_arrow4.Ref_dec_hard();
                _Pt_arrow5.Ref_dec_hard();
                _Pt_arrow6.Ref_dec_hard();
                _Pt_arrow7.Ref_dec_hard();
                ArrayAny.release_temp_lists(_Releasable__list_temps);
            }
        }
        /// <summary>
        /// Paints a themed background rectangle behind each run of characters whose F_Mark entry
        /// shares a bit with X_Mask. Foreground is set to the same color so each rectangle is one
        /// solid color, and both colors are restored afterwards.
        /// </summary>
        public virtual void M_fill_background(int X_Mask, int X_Light)
        {
            int _b_found = 0;
            int _i = 0;
            int _j = 0;
            double _refer_x = 0;
            double _refer_y = 0;
            double _w1 = 0;
            double _h1 = 0;
            Ref_obj _Ru = C_Geometry.St_rect.New();

            try
            {
                int _old_back = ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).F_Background;

                try
                {
                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(X_Light);

                    int _old_fore = ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).F_Foreground;

                    try
                    {
                        ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).F_Background;
                        // _b_found holds the last index already painted. Starting at -1 lets index
                        // 0 begin a run.
                        _b_found = -1;
                        int FORV_1 = 0 + (((C_Line_markup)((C_Ide_source)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.Count - 1);
                        for (_i = 0; _i <= FORV_1; _i++)
                        {
                            if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                            // A run starts at the first masked index after the last painted one.
                            // Indexes inside a painted run are skipped.
                            if (_i > _b_found && (((C_Line_markup)((C_Ide_source)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.get_int(_i) & X_Mask) != 0)
                            {
                                int FORV_2 = _i + 1;
                                // The inner bound includes Count, one past the last index. A run
                                // is painted only when get_int gives a position with none of the
                                // mask bits.
                                int FORV_3 = 0 + (((C_Line_markup)((C_Ide_source)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.Count);
                                for (_j = FORV_2; _j <= FORV_3; _j++)
                                {
                                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                    if ((((C_Line_markup)((C_Ide_source)THIS.hard_link.Obj).F_Mark.Obj).F_Mark.get_int(_j) & X_Mask) == 0)
                                    {
                                        // Example: bits match at indexes 3, 4 and 5 but not at 6.
                                        // Then x = F_target_loc.f_X + 3 * F_Char_w and the width
                                        // is 3 * F_Char_w.
                                        _refer_x = ((C_Geometry.St_point)((C_Ide_source)THIS.hard_link.Obj).F_target_loc.Obj).f_X + _i * ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                                        // The vertical position comes from F_line times the line
                                        // height plus F_inflate_top, not from F_target_loc.f_Y.
                                        _refer_y = ((C_Ide_source)THIS.hard_link.Obj).F_line * ((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height + ((C_Ide_source)THIS.hard_link.Obj).F_inflate_top;
                                        _w1 = (_j - _i) * ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
                                        // The height is the line height minus both insets, so with
                                        // height 16 and insets 1 and 2 the rectangle is 13 high.
                                        _h1 = ((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).F_Line_height - ((C_Ide_source)THIS.hard_link.Obj).F_inflate_top - ((C_Ide_source)THIS.hard_link.Obj).F_inflate_bottom;
                                        AL4.AL4_object.Object_assign_hard(ref _Ru, C_Geometry.St_rect.New().Obj);
                                        AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(_Ru.Obj.write)).f_Loc, C_Geometry.M_Pt(_refer_x, _refer_y).Obj);
                                        ((C_Geometry.St_rect)(_Ru.Obj.write)).f_Width = _w1;
                                        ((C_Geometry.St_rect)(_Ru.Obj.write)).f_Height = _h1;
                                        ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(_Ru);
                                        // Marks the run's last index as painted. The outer loop
                                        // then skips its remaining indexes and never paints a run
                                        // twice.
                                        _b_found = _j - 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Foreground = _old_fore;
                    }
                }
                finally
                {
                    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj.write).F_Background = _old_back;
                }
            }
            finally
            {
                _Ru.Ref_dec_hard();
            }
        }
        /// <summary>
        /// Searches upward from line X_E for the block statement line that the ';' ending the
        /// statement at X_E closes. It returns that line's index, or -1 if none is found. On
        /// success it also records the keyword in F_connected_statement and the line in
        /// F_starting_statement_line; both are cleared first.
        /// </summary>
        public virtual int M_find_connecting_line(int X_E)
        {
            int _Counting = 0;
            int _i = 0;
            string _ss = "";
            string _s = "";
            string _id = "";
            bool _b = false;
            int result = 0;

            THIS.hard_link.Count += 2;
            try
            {
                // _Counting is the number of block openings still needed. One is needed for X_E's
                // own statement.
                _Counting = 1;
                ((C_Ide_source)THIS.hard_link.Obj.write).F_connected_statement = "";
                ((C_Ide_source)THIS.hard_link.Obj.write).F_starting_statement_line = 0;
                int FORV_1 = X_E - 300 - 1;
                for (_i = X_E; _i > FORV_1; _i--)
                {
                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                    // Stops before a negative index once the scan passes the top of the text.
                    if (_i < 0) break;
                    if (!THIS.Do.M_Is_line_in_long_comments(_i))
                    {
                        _ss = C_Ide_source.M_Remove_ending_comment(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(_i));
                        _s = C_String_functions.M_Trim(_ss);
                        // Each earlier line ending in ';' closes an inner block, so one more
                        // opening is needed. X_E's own ';' is left out because it is already
                        // counted in the start value of 1.
                        if (";".Equals(AL4.AL4_system.Single_symbol(_s, _s.Length - 1)) && _i < X_E) _Counting++;
                        _id = C_Ide_source.M_Ident_starting(_s);
                        _b = THIS.Do.M_is_block_statement_keyw(_id);
                        if (_b && _Counting > 1) _Counting--;
                        else if (_b && _Counting == 1)
                        {
                            // Reached when this keyword opens the block that X_E's statement
                            // belongs to.
                            _Counting--;
                            ((C_Ide_source)THIS.hard_link.Obj.write).F_connected_statement = _id;
                            ((C_Ide_source)THIS.hard_link.Obj.write).F_starting_statement_line = _i;
                            result = _i;
                            return result;
                        }
                        // The search stops at an earlier line ending in '.' or at a class-level
                        // keyword line, because a matching opening can't lie beyond either.
                        if (".".Equals(AL4.AL4_system.Single_symbol(_s, _s.Length - 1)) && _i < X_E || THIS.Do.M_is_class_level_keyword(_id)) break;
                    }
                }
                // Also reached when the 301-line window is used up.
                result = -1;
                return result;
            }
            finally { THIS.hard_link.Ref_dec_hard(); }
        }
        /// <summary>
        /// Searches upward from F_line for a loop line whose identifier after the keyword equals
        /// X_Id. It returns that line's index, or -1 if a class-level keyword line or the top of
        /// the text is reached first.
        /// </summary>
        public virtual int M_find_FOR_above(string X_Id)
        {
            int _i = 0;
            string _ss = "";
            int result = 0;

            THIS.hard_link.Count += 2;
            try
            {
                // Lines inside long comments are skipped, so commented-out loops are not matched.
                for (_i = ((C_Ide_source)THIS.hard_link.Obj).F_line; _i > -1; _i--)
                {
                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                    if (!THIS.Do.M_Is_line_in_long_comments(_i))
                    {
                        _ss = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(_i));
                        if (THIS.Do.M_is_for(C_Ide_source.M_Starting_ident(_ss)))
                        {
                            // The first four characters are dropped, and the identifier that
                            // starts the rest is compared with X_Id by exact, case-sensitive
                            // Equals.
                            _ss = C_String_functions.M_Trim(C_Ide_source.M_Ident_starting(AL4.AL4_system.Substring(_ss, 4, _ss.Length - 1)));
                            // A loop on another variable doesn't end the search. Scanning goes on
                            // upward for an outer loop.
                            if (!(X_Id.Equals(_ss))) continue;
                            result = _i;
                            return result;
                        }
                        else if (THIS.Do.M_is_class_level_keyword(_ss))
                        {
                            // Here M_is_class_level_keyword is given the whole trimmed line, not
                            // just its first identifier.
                            break;
                        }
                    }
                }
                // No matching loop was found before the stop.
                result = -1;
                return result;
            }
            finally { THIS.hard_link.Ref_dec_hard(); }
        }
        /// <summary>
        /// Gets a nesting level from the C_Other_languages object X_Lang and caches it in the lists
        /// that M_calculate_block_level also uses.
        /// </summary>
        public virtual int M_lang_Nesting_level(Ref_obj X_Lang, int X_St)
        {
            int _idx = 0;
            int result = 0;

            try
            {
                // The lookup matches the first cached entry for X_St whatever its coloring flag
                // is, so it can return a level stored by M_calculate_block_level.
                _idx = ((C_Ide_source)THIS.hard_link.Obj).F_statements_last_calc.IndexOf(X_St);
                // Cache hit: the level at the same index in the parallel list is returned.
                if (_idx >= 0) { result = ((C_Ide_source)THIS.hard_link.Obj).F_levels_calculated.get_int(_idx); return result; }
                ((C_Ide_source)THIS.hard_link.Obj.write).F_levels_calculated.Add(((C_Other_languages)X_Lang.Obj).Do.M_Nesting_level(THIS.hard_link, X_St));
                ((C_Ide_source)THIS.hard_link.Obj.write).F_statements_last_calc.Add(X_St);
                ((C_Ide_source)THIS.hard_link.Obj.write).F_levels_coloring.Add(false);
                // The three lists grow together, so the new level is the last entry. It is stored
                // with coloring flag false.
                result = ((C_Ide_source)THIS.hard_link.Obj).F_levels_calculated.get_int(((C_Ide_source)THIS.hard_link.Obj).F_levels_calculated.Count - 1);
                return result;
            }
            catch (System.OutOfMemoryException _exception)
            {
                AL4.AL4_system.Any_exception(_exception);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                return 0;
            }
        }
        /// <summary>
        /// Returns the block level of line X_St, cached by both the line and the X_Coloring flag,
        /// so each line can hold two different levels.
        /// </summary>
        public virtual int M_calculate_block_level(int X_St, bool X_Coloring)
        {
            int _i = 0;
            int _llevel = 0;
            int result = 0;

            THIS.hard_link.Count += 2;
            try
            {
                // Linear search through the parallel lists. An entry counts only when both the
                // line and the flag match.
                int FORV_1 = ((C_Ide_source)THIS.hard_link.Obj).F_statements_last_calc.Count;
                for (_i = 0; _i < FORV_1; _i++)
                {
                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                    if (((C_Ide_source)THIS.hard_link.Obj).F_statements_last_calc.get_int(_i) == X_St && ((C_Ide_source)THIS.hard_link.Obj).F_levels_coloring.get_bool(_i) == X_Coloring)
                    {
                        result = ((C_Ide_source)THIS.hard_link.Obj).F_levels_calculated.get_int(_i);
                        return result;
                    }
                }
                // On a miss the level is computed, then appended to all three lists. They must
                // stay the same length so one index refers to one entry.
                _llevel = THIS.Do.M_fresh_calculate_block_level(X_St, X_Coloring);
                ((C_Ide_source)THIS.hard_link.Obj.write).F_levels_calculated.Add(_llevel);
                ((C_Ide_source)THIS.hard_link.Obj.write).F_levels_coloring.Add(X_Coloring);
                ((C_Ide_source)THIS.hard_link.Obj.write).F_statements_last_calc.Add(X_St);
                // Reads back the value just appended. This equals _llevel.
                result = ((C_Ide_source)THIS.hard_link.Obj).F_levels_calculated.get_int(((C_Ide_source)THIS.hard_link.Obj).F_levels_calculated.Count - 1);
                return result;
            }
            catch (System.OutOfMemoryException _exception)
            {
                AL4.AL4_system.Any_exception(_exception);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                return 0;
            }
            finally { THIS.hard_link.Ref_dec_hard(); }
        }
        /// <summary>
        /// Works out the block nesting of line X_St. It scans back to the nearest class-level
        /// keyword line, then forward to X_St, keeping a stack of the open block keywords.
        /// </summary>
        public virtual int M_fresh_calculate_block_level(int X_St, bool X_Coloring)
        {
            DynAStr _path = new DynAStr();
            int _i = 0;
            string _ss = "";
            string _s = "";
            int _en_class = 0;
            int _j = 0;
            string _w = "";
            int result = 0;

            THIS.hard_link.Count += 2;
            try
            {
                // A negative line, such as the -1 from M_find_connecting_line, gives level -1 with
                // no scan.
                if (X_St < 0) { result = -1; return result; }
                _path.Delete_range(0, int.MaxValue);
                // _en_class ends up as the nearest class-level keyword line at or above X_St. It
                // stays 0 when there is none.
                for (_i = X_St; _i > -1; _i--)
                {
                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                    if (!THIS.Do.M_Is_line_in_long_comments(_i))
                    {
                        _ss = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(_i);
                        _s = C_Ide_source.M_Ident_starting(C_String_functions.M_Trim(_ss));
                        if (THIS.Do.M_is_class_level_keyword(_s)) { _en_class = _i; break; }
                    }
                }
                // The count starts at -1, so a line inside one open block gets level 0 in plain
                // mode.
                result = -1;
                int FORV_2 = _en_class + 1;
                int FORV_3 = X_St + 1;
                for (_i = FORV_2; _i < FORV_3; _i++)
                {
                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                    if (!THIS.Do.M_Is_line_in_long_comments(_i))
                    {
                        _ss = C_String_functions.M_Trim(C_Ide_source.M_Remove_ending_comment(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(_i)));
                        _s = C_Ide_source.M_Ident_starting(_ss);
                        // A block keyword pushes onto the stack and raises the level.
                        if (THIS.Do.M_is_block_statement_keyw(_s)) { _path.Add(_s); result++; }
                        // The stop comes before the ';' test, so X_St's own trailing ';' never
                        // closes a block in its own count.
                        if (_i == X_St) break;
                        // A line ending in ';' closes the innermost open block. A keyword line
                        // that also ends in ';' pushes and pops, so it nets out.
                        if (";".Equals(AL4.AL4_system.Single_symbol(_ss, _ss.Length - 1))) { _path.Delete(_path.Count - 1); result--; }
                    }
                }
                // Plain mode returns the nesting depth, which is -1 when no block is open.
                if (!X_Coloring) return result;
                int FORV_4, FORV_5;
                // Coloring mode counts the open keywords that M_is_case_for accepts and treats
                // them apart from the rest.
                if (THIS.Do.M_is_case_for(_path.get_str(_path.Count - 1), 0))
                {
                    _j = 0;
                    FORV_4 = _path.Count;
                    for (_i = 0; _i < FORV_4; _i++)
                    {
                        _w = _path.get_str(_i);
                        if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                        if (THIS.Do.M_is_case_for(_w, 0)) _j++;
                    }
                    // With more than three such keywords open, the plain depth is returned
                    // instead.
                    if (_j > 3) return result;
                    // With the innermost keyword accepted by M_is_case_for, j is between 1 and 3,
                    // so this gives 0 to 2.
                    result = _j - 1;
                    return result;
                }
                // Otherwise the level is 3 plus the number of keywords not accepted by
                // M_is_case_for. For [WHILE, IF] with neither accepted, it is 5, so this branch
                // never gives less than 3.
                _j = 3;
                FORV_5 = _path.Count;
                for (_i = 0; _i < FORV_5; _i++)
                {
                    _w = _path.get_str(_i);
                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                    if (!THIS.Do.M_is_case_for(_w, 0)) _j++;
                }
                result = _j;
                return result;
            }
            catch (System.OutOfMemoryException _exception)
            {
                AL4.AL4_system.Any_exception(_exception);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                return 0;
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
                _path.Clear();
            }
        }
        /// <summary>
        /// Finds the line that ends the block starting at X_St. That is the first line ending in
        /// '.', or the ';' line that brings the open-block count back to zero. If neither is found,
        /// X_St is returned.
        /// </summary>
        public virtual int M_Block_end(int X_St)
        {
            int _Counting = 0;
            string _ss = "";
            int _i = 0;
            int result = 0;

            _Counting = 0;
            _ss = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(X_St));
            // A line starting with ELSE starts the count at one, so one more ';' is needed than
            // the block keywords alone would require.
            if ("ELSE".Equals(C_Ide_source.M_Starting_ident(_ss))) _Counting++;
            int FORV_1 = ((C_Ide_source)THIS.hard_link.Obj).F_Text.Count - 1;
            // The scan includes X_St itself, so its own keyword is counted on the first pass.
            for (_i = X_St; _i <= FORV_1; _i++)
            {
                if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                _ss = C_String_functions.M_Trim(C_Ide_source.M_Remove_ending_comment(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(_i)));
                // A line ending in '.' ends everything at once, whatever the count.
                if (".".Equals(AL4.AL4_system.Single_symbol(_ss, _ss.Length - 1)))
                {
                    result = _i;
                    return result;
                }
                if (THIS.Do.M_is_block_statement_keyw(C_Ide_source.M_Starting_ident(_ss))) _Counting++;
                // The keyword test runs before the ';' test, so a one-line block adds one and
                // closes it on the same line.
                if (";".Equals(AL4.AL4_system.Single_symbol(_ss, _ss.Length - 1)))
                {
                    _Counting--;
                    if (_Counting == 0)
                    {
                        result = _i;
                        return result;
                    }
                }
            }
            // The text ended without closing the block.
            result = X_St;
            return result;
        }
    }
}
