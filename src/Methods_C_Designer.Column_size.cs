/*
 * Computes the drawn size of a designer column and, when the column auto-arranges, positions and
 * sizes its visual children, writing the results into each F_Draw_bounds. It can first reset the
 * column's draw rectangle. It then looks for the nesting column among the form's top-level
 * controls listed before it and picks horizontal or vertical flow from the layout codes. A scratch
 * 1x1 bitmap canvas is used to measure text in the font each child inherits. Children are placed
 * one after another, and the running extents colW and colH feed the column's final width and
 * height, which explicit Bounds values override last.
 */
using System;
using AL4;

namespace AL4_project {
    public partial class Methods_C_Designer:Methods_C_Form {
        /// <summary>
        /// X_Col must hold a C_Info_control. Its F_Draw_bounds is rewritten in place, and for an
        /// auto-arranged column so are the F_Draw_bounds of its visual children. X_Reset_pos moves
        /// the column's draw rectangle to (0,0) and restarts its size from zero, or from F_Bounds
        /// when the column has a custom size. Without the flag, the previous draw width and height
        /// feed the max() steps after the loop, so a column can keep a size larger than its
        /// content.
        /// </summary>
        public virtual void M_calculate_column_size(AL4.Ref_obj X_Col, bool X_Reset_pos) {
            // Each reference local starts as the matching None object or a fresh St_rect, and each
            // is released by Ref_dec_hard in the finally block, so a new reference local must be
            // released there too. gap (set to 4 below) separates children from each other and from
            // the column edge. posx is the x at which a control placed beside a label starts.
            AL4.Ref_obj ctrl = (AL4_project.C_Info_control.NoneObj_C_Info_control).hard_link; bool horiz = false; AL4.Ref_obj bmp = (AL4_project.C_Bitmap.NoneObj_C_Bitmap).hard_link; AL4.Ref_obj canv = (AL4_project.C_Canvas.NoneObj_C_Canvas).hard_link; double colW = 0; double colH = 0; bool have_addsize_x = false; bool have_addsize_y = false; double posx = 0; double gap = 0; AL4.Ref_obj othr_ctrl = (AL4_project.C_Info_control.NoneObj_C_Info_control).hard_link; double next_x = 0; double next_y = 0; double end_x = 0; bool anchor_right = false; bool anchor_bottom = false; AL4.Ref_obj child = (AL4_project.C_Info_control.NoneObj_C_Info_control).hard_link; AL4.Ref_obj sz = (AL4_project.C_Geometry.St_rect.New());try {
            if (X_Reset_pos) {
                // Only the location is reset here. When the flag is false the column keeps the
                // location it had, since nothing else in this method writes the column's f_Loc.
                AL4.AL4_object.Object_assign_hard(ref ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(0,0).Obj);
                if (!((AL4_project.C_Info_control)X_Col.Obj).F_Custom_size) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = 0;
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = 0;
                } else {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width;
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height;
                }
            }
            // Locate nesting column
            AL4.AL4_object.Object_assign_weak(ref ((AL4_project.C_Info_control)X_Col.Obj.write).F_Nesting_in_, ((AL4_project.C_Info_control.NoneObj_C_Info_control).hard_link).Obj);
            // The nesting target was cleared just above. A column whose F_Nested_in is empty, or
            // whose alias matches no candidate, therefore ends with no nesting column rather than
            // a stale one.
            if (!("".Equals(((AL4_project.C_Info_control)X_Col.Obj).F_Nested_in))) {
                { int i = 0; int count = ((AL4_project.C_Info_control)((AL4_project.C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count; while ((i < count)) {
                {
                    // Only the form's top-level children are searched, in list order.
                    AL4.AL4_object.Object_assign_hard(ref ctrl, ((AL4_project.C_Info_control)((AL4_project.C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i).Obj);
                    // The global activity counter is decremented on every pass, and
                    // check_long_operation runs once it drops below zero; the child loop below
                    // uses the same pattern.
                    if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) {AL4.AL4_system.check_long_operation();}
                    // Stopping at the column itself means only controls listed before it can
                    // become its nesting column.
                    if ((ctrl.Obj == X_Col.Obj)) {
                        break;
                    }
                    // A column with layout 0 never gets a nesting column, because the loop stops
                    // on its first pass.
                    if (((AL4_project.C_Info_control)X_Col.Obj).F_Layout == 0) {
                        break;
                    }
                    // A control whose alias equals F_Nested_in is skipped when both it and the
                    // column have layouts in {3,4}, or both in {1,2}, and the search goes on to
                    // later controls. For example, a layout 3 column is not nested in a matching
                    // layout 4 control but is nested in a matching layout 1 control.
                    if (((AL4_project.C_Info_control)X_Col.Obj).F_Nested_in.Equals(((AL4_project.C_Info_control)ctrl.Obj).F_Alias)) {
                        // If the column which is being considered is not the right one, proceed
                        if (!((((AL4.AL4_system.ArrayContains(new byte[] {(byte)(3),(byte)(4)}, ((AL4_project.C_Info_control)ctrl.Obj).F_Layout))) && (AL4.AL4_system.ArrayContains(new byte[] {(byte)(3),(byte)(4)}, ((AL4_project.C_Info_control)X_Col.Obj).F_Layout))) || ((AL4.AL4_system.ArrayContains(new byte[] {(byte)(1),(byte)(2)}, ((AL4_project.C_Info_control)ctrl.Obj).F_Layout)) && (AL4.AL4_system.ArrayContains(new byte[] {(byte)(1),(byte)(2)}, ((AL4_project.C_Info_control)X_Col.Obj).F_Layout))))) {
                            AL4.AL4_object.Object_assign_weak(ref ((AL4_project.C_Info_control)X_Col.Obj.write).F_Nesting_in_, ctrl.Obj);
                            break;
                        }
                    }
                }
                i = i + 1; }}
            }
            // Horizontal flow needs a layout of 3 or 4 and a controls layout other than 5 or 6.
            // Every other combination flows vertically, including controls layout 6, the two-half
            // split mode.
            if (((((AL4.AL4_system.ArrayContains(new byte[] {(byte)(3),(byte)(4)}, ((AL4_project.C_Info_control)X_Col.Obj).F_Layout))) && (!(AL4.AL4_system.ArrayContains(new byte[] {(byte)(5),(byte)(6)}, ((AL4_project.C_Info_control)X_Col.Obj).F_Controls_layout))))==false)) {
                horiz = false;
            } else {
                horiz = true;
            }
            // The 1x1 bitmap only supplies a canvas whose font can be set and used for text
            // measurement. noincref hands the new bitmap's reference straight to bmp, and finally
            // releases both bmp and canv.
            AL4.AL4_object.Object_assign_hard_noincref(ref bmp, (AL4_project.C_Bitmap.M_New_bitmap(1,1,0)).Obj);
            AL4.AL4_object.Object_assign_hard(ref canv, ((AL4_project.C_Bitmap)bmp.Obj).Do.M_Canvas().Obj);
            colW = 0; colH = 0;
            // colW and colH are the running content extents. They start from a minimum taken from
            // the column's settings and only grow as children are added. A horizontal column
            // starts with a height of 24 and takes its draw height from an explicit Bounds height.
            if (horiz) {
                colH = 24;
                if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height>0) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height;
                }
            } else if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width>0) {
                // A vertical column with an explicit Bounds width uses it as its starting width.
                colW = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width;
            } else if ((((AL4_project.C_Info_control)X_Col.Obj).F_Child_.Count)==0) {
                // An empty vertical column without a Bounds width starts at 200 wide and draws at
                // 200. In fixed column size mode, the draw width it already has is kept and used
                // as the starting width instead.
                colW = 200;
                if (!(((AL4_project.C_Designer)THIS.hard_link.Obj).F_fixed_column_size)) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = 200;
                } else {
                    colW = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width;
                }
                if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width>0) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width;
                }
            }
            // An explicit Bounds height replaces the starting height in either flow, and fixed
            // column size mode then replaces it again with the current draw height.
            if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height>0) {
                colH = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height;
            }
            if (((AL4_project.C_Designer)THIS.hard_link.Obj).F_fixed_column_size) {
                colH = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Height;
            }
            // These flags record whether width and height are pinned, either by an explicit Bounds
            // value or by fixed column size mode. A pinned dimension is not overwritten by the
            // measured content extent after the loop, and it skips the fallback sizes.
            have_addsize_x = ((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width>0) || (((AL4_project.C_Designer)THIS.hard_link.Obj).F_fixed_column_size));
            have_addsize_y = ((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height>0) || (((AL4_project.C_Designer)THIS.hard_link.Obj).F_fixed_column_size));
            gap = 4;
            // A label width of zero or less falls back to 70, so by default a control placed
            // beside a label starts at x = 70.
            posx = ((AL4_project.C_Info_control)X_Col.Obj).F_Label_width;
            if (((AL4_project.C_Info_control)X_Col.Obj).F_Label_width <= 0) {
                posx = 70;
            }
            AL4.AL4_object.Object_assign_hard(ref othr_ctrl, (AL4_project.C_Info_control.NoneObj_C_Info_control).hard_link.Obj);
            next_x = gap;
            next_y = gap;
            // Controls layout 6 splits the column into two halves. end_x, the right edge that
            // children stretch to, is half the draw width here; for example, 400 gives 200. The
            // locals anchor_right and anchor_bottom are flags for this split mode, not the
            // children's anchor settings.
            if (((AL4_project.C_Info_control)X_Col.Obj).F_Controls_layout == 6) {
                end_x = AL4.AL4_system.Safe_div((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width), 2);
                anchor_right = true;
                anchor_bottom = true;
            } else {
                // Otherwise children stretch to the full draw width. With a draw width of 0, end_x
                // is 0 and the stretch rule for widths below does not apply.
                end_x = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width;
            }
            { int ci = 0; int child_count = ((AL4_project.C_Info_control)X_Col.Obj).F_Child_.Count; while ((ci < child_count)) {
            {
                // Only children for which M_Is_visual is true are sized or placed. The others are
                // passed over but still advance ci.
                AL4.AL4_object.Object_assign_hard(ref child, ((AL4_project.C_Info_control)X_Col.Obj).F_Child_.get_obj(ci).Obj);
                if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0)) {AL4.AL4_system.check_long_operation();}
                if ((AL4_project.C_Designer.M_Is_visual(child))) {
                    if (!(((AL4_project.C_Info_control)X_Col.Obj).F_Auto_arrange)) {
                        // If not set to auto-arrange children, simply tell draw_bounds where it's at.
                        AL4.AL4_object.Object_assign_hard(ref ((AL4_project.C_Info_control)child.Obj.write).F_Draw_bounds, ((AL4.Structure_any)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).Clone().Obj);
                        // A width or height below 1 becomes 40 or 20, unless the child has a
                        // custom size, so the copied rectangle has an area to add to the column
                        // extent.
                        if (((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj).f_Width < 1) && (!(((AL4_project.C_Info_control)child.Obj).F_Custom_size)))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = 40;
                        }
                        if (((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj).f_Height < 1) && (!(((AL4_project.C_Info_control)child.Obj).F_Custom_size)))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = 20;
                        }
                        // The extents only grow. colW becomes the largest right edge seen, so a
                        // child at x 10 with width 40 raises it to 50 if it was smaller. colH
                        // tracks bottom edges the same way.
                        if ((AL4_project.C_Geometry.M_Right(((AL4_project.C_Info_control)child.Obj).F_Draw_bounds) > colW)) {
                            colW = AL4_project.C_Geometry.M_Right(((AL4_project.C_Info_control)child.Obj).F_Draw_bounds);
                        }
                        if ((AL4_project.C_Geometry.M_Bottom(((AL4_project.C_Info_control)child.Obj).F_Draw_bounds) > colH)) {
                            colH = AL4_project.C_Geometry.M_Bottom(((AL4_project.C_Info_control)child.Obj).F_Draw_bounds);
                        }
                    } else {
                        // Otherwise, do all the calculations yourself.
                        if (!("".Equals(((AL4_project.C_Info_control)child.Obj).F_Font_face))) {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj.write).F_Face = ((AL4_project.C_Info_control)child.Obj).F_Font_face;
                        } else if (!("".Equals(((AL4_project.C_Info_control)X_Col.Obj).F_Font_face))) {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj.write).F_Face = ((AL4_project.C_Info_control)X_Col.Obj).F_Font_face;
                        } else {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj.write).F_Face = "Tahoma";
                        }
                        // The one canvas font is reused for every child, so face, size and styles
                        // are all set on each pass and nothing carries over from the previous
                        // child. Face comes from the child, then the column, then Tahoma. Size
                        // comes from the child, then the column, then 8, each multiplied by the
                        // designer zoom; size 10 at zoom 1.5 gives 15.
                        if (((AL4_project.C_Info_control)child.Obj).F_Font_size > 0) {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj.write).F_Size = (((AL4_project.C_Info_control)child.Obj).F_Font_size) * (((AL4_project.C_Designer)THIS.hard_link.Obj).F_Zoom);
                        } else if (((AL4_project.C_Info_control)X_Col.Obj).F_Font_size > 0) {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj.write).F_Size = (((AL4_project.C_Info_control)X_Col.Obj).F_Font_size) * (((AL4_project.C_Designer)THIS.hard_link.Obj).F_Zoom);
                        } else {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj.write).F_Size = 8 * (((AL4_project.C_Designer)THIS.hard_link.Obj).F_Zoom);
                        }
                        // Styles follow the same child, column, default order, and passing ""
                        // clears styles set for an earlier child.
                        if (!("".Equals(((AL4_project.C_Info_control)child.Obj).F_Font_styles))) {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj).Do.M_Set_styles(((AL4_project.C_Info_control)child.Obj).F_Font_styles);
                        } else if (!("".Equals(((AL4_project.C_Info_control)X_Col.Obj).F_Font_styles))) {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj).Do.M_Set_styles(((AL4_project.C_Info_control)X_Col.Obj).F_Font_styles);
                        } else {
                            ((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj).Do.M_Set_styles("");
                        }
                        // The first auto-arranged visual child goes to (next_x, next_y), which is
                        // (gap, gap) = (4, 4) at the start.
                        if (AL4.AL4_system.Is_none(othr_ctrl)) {
                            AL4.AL4_object.Object_assign_hard(ref ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(next_x,next_y).Obj);
                        } else if (horiz) {
                            // In horizontal flow each later child sits gap to the right of the
                            // previous one, at the shared next_y.
                            AL4.AL4_object.Object_assign_hard(ref ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(((AL4_project.C_Geometry.M_Right(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds))+gap),next_y).Obj);
                        } else if ((((!("{Label}".Equals(((AL4_project.C_Info_control)child.Obj).F_Class))) && ("{Label}".Equals(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Class))) && ((posx<=0) || ((AL4_project.C_Geometry.M_Right(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds))<=posx)))) {
                            AL4.AL4_object.Object_assign_hard(ref ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(posx,((AL4_project.C_Geometry.St_point)((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_Y).Obj);
                        } else {
                            // Otherwise the child starts a new row at next_x, which stays at gap
                            // in vertical flow unless the layout 6 switch has moved it.
                            AL4.AL4_object.Object_assign_hard(ref ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(next_x,next_y).Obj);
                        }
                        // Width precedence comes first from a custom size with a Bounds width.
                        // Next, in vertical flow, a non-label stretches to end_x minus gap; end_x
                        // 200 and x 70 give 126. Next, a label or button gets its measured
                        // unquoted text width plus 10. Next, a Bounds width of at least 10 is
                        // used; otherwise the width is 40. A button in vertical flow with end_x >
                        // 0 is stretched rather than measured.
                        if (((((AL4_project.C_Info_control)child.Obj).F_Custom_size) && (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Width>0))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Width;
                        } else if ((((!(horiz)) && (!("{Label}".Equals(((AL4_project.C_Info_control)child.Obj).F_Class)))) && (end_x>0))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = (((end_x-gap)-((AL4_project.C_Geometry.St_point)((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_X));
                        } else if ((AL4.AL4_system.ArrayContains(new string[] {"{Label}", "{Button}"}, ((AL4_project.C_Info_control)child.Obj).F_Class))) {
                            AL4.AL4_object.Object_assign_hard(ref sz, ((AL4_project.C_Canvas)canv.Obj).Do.M_Measure(AL4_project.C_Designer.M_Unquoted(((AL4_project.C_Info_control)child.Obj).F_Text)).Obj);
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = (((AL4_project.C_Geometry.St_rect)sz.Obj).f_Width + 10);
                        } else if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Width > 0) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = AL4_project.C_Sorting.M_Maximum_of_two_values(((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Width,10);
                        } else {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = 40;
                        }
                        // Height precedence mirrors width. F_Size already includes zoom. With the
                        // default size 8 at zoom 1: a button is 8+6+2 = 16, an edit or combo is
                        // 8+4+2 = 14, and other controls are 8+2 = 10.
                        if (((((AL4_project.C_Info_control)child.Obj).F_Custom_size) && (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Height>0))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Height;
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Height;
                        } else if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Height > 0) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = AL4_project.C_Sorting.M_Maximum_of_two_values(((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Height,10);
                        } else if ("{Button}".Equals(((AL4_project.C_Info_control)child.Obj).F_Class)) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = ((((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj).F_Size + 6) + 2);
                        } else if ((AL4.AL4_system.ArrayContains(new string[] {"{Edit}", "{Combo}"}, ((AL4_project.C_Info_control)child.Obj).F_Class))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = ((((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj).F_Size + 4) + 2);
                        } else if (((("{Paint_turtle}".Equals(((AL4_project.C_Info_control)child.Obj).F_Class)) && (((AL4_project.C_Info_control)child.Obj).F_Like_button)) && ((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Width <= 0) && (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Bounds.Obj).f_Height <= 0)))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = 18;
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = 18;
                        } else {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = ((((AL4_project.C_Font)((AL4_project.C_Canvas)canv.Obj).F_Font.Obj).F_Size) + 2);
                        }
                        // A child with F_Anchor_bottom gets a minimum size across the flow: at
                        // least 100 high in vertical flow, or at least 150 wide in horizontal
                        // flow. This runs before the extents are taken, so the column grows to fit
                        // it.
                        if (((!(horiz)) && ((((AL4_project.C_Info_control)child.Obj).F_Anchor_bottom) && (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj).f_Height < 100)))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Height = 100;
                        } else if (((horiz) && ((((AL4_project.C_Info_control)child.Obj).F_Anchor_bottom) && (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj).f_Width < 150)))) {
                            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = 150;
                        }

                        // The child becomes the previous control for the next placement. Only
                        // auto-arranged visual children update it, so a non-visual child between a
                        // label and its control does not split the pair.
                        AL4.AL4_object.Object_assign_hard(ref othr_ctrl, child.Obj);
                        // The extents take the child's right and bottom edges as they stand now,
                        // before any layout 6 restretch further down.
                        if ((AL4_project.C_Geometry.M_Right(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds) > colW)) {
                            colW = AL4_project.C_Geometry.M_Right(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds);
                        }
                        if ((AL4_project.C_Geometry.M_Bottom(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds) > colH)) {
                            colH = AL4_project.C_Geometry.M_Bottom(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds);
                        }
                        // The next position advances along the flow only: to the child's bottom
                        // plus gap in vertical flow, or to its right edge plus gap in horizontal
                        // flow. For example, a child at y 4 with height 14 sets next_y to 22.
                        if (!(horiz)) {
                            next_y = (((AL4_project.C_Geometry.M_Bottom(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds) + gap)));
                        } else {
                            next_x = (((AL4_project.C_Geometry.M_Right(((AL4_project.C_Info_control)othr_ctrl.Obj).F_Draw_bounds) + gap)));
                        }
                        // In controls layout 6, each child is restretched to end_x minus gap minus
                        // its left edge. In the left half the result is used as is; in the right
                        // half it is held to at least 10. Because colW was already updated, this
                        // new width does not itself enlarge colW.
                        if (((AL4_project.C_Designer.M_Is_visual(child)) && (((AL4_project.C_Info_control)X_Col.Obj).F_Auto_arrange))) {
                            if (((horiz) && ("{Label}".Equals(((AL4_project.C_Info_control)child.Obj).F_Class))) == false) {
                                if (anchor_right) {
                                    if (anchor_bottom) {
                                        ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = (end_x-gap-AL4_project.C_Geometry.M_Left(((AL4_project.C_Info_control)child.Obj).F_Draw_bounds));
                                    } else {
                                        ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)child.Obj).F_Draw_bounds.Obj.write).f_Width = AL4_project.C_Sorting.M_Maximum_of_two_values((end_x-gap-AL4_project.C_Geometry.M_Left(((AL4_project.C_Info_control)child.Obj).F_Draw_bounds)),10);
                                    }
                                }
                            }
                        }
                        // With controls layout 6 the children are split into two halves. After the
                        // child at index Count/2-1, placement starts again at the top of the right
                        // half. For example, draw width 400 gives end_x 200 for the left half;
                        // with 6 children the switch follows index 2, the next child starts at x =
                        // 200 + 2 = 202, and end_x becomes the column's Bounds width. The index
                        // counts non-visual children too. Clearing anchor_bottom makes the switch
                        // happen only once.
                        if ((anchor_bottom && ci==AL4.AL4_system.Safe_div_int(((AL4_project.C_Info_control)X_Col.Obj).F_Child_.Count,2)-1)) {
                            anchor_bottom = false;
                            next_y = gap;
                            next_x = ((end_x)+(AL4.AL4_system.Safe_div(gap,2)));
                            // The right half stretches to the column's Bounds width. With no
                            // Bounds width, end_x becomes 0, so right-half children get max(0 - 4
                            // - 202, 10) = 10 at x 202.
                            end_x = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width;
                        }
                    }
                }
            }
            ci = ci + 1; }}
            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = AL4_project.C_Sorting.M_Maximum_of_two_values(((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Height,(colH+gap));
            ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = AL4_project.C_Sorting.M_Maximum_of_two_values(((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width,(colW+gap));
            // The max() steps just above keep any larger size the column already had. Outside
            // fixed column size mode, a dimension without an explicit Bounds value is then set to
            // exactly the extent plus gap, so it can shrink as well. For example, colW 180 and
            // colH 60 give 184 by 64.
            if (!(((AL4_project.C_Designer)THIS.hard_link.Obj).F_fixed_column_size)) {
                if (!(have_addsize_x)) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = (colW+gap);
                }
                if (!(have_addsize_y)) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = (colH+gap);
                }
            }
            // Fallback sizes apply to a dimension still at zero or less that is not pinned. A
            // vertical column gets width 200 when empty or 100 otherwise. Its height is 20 when it
            // is empty or has layout 3 or 4, and 50 otherwise.
            if (!(horiz)) {
                if ((((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width <= 0) && (!(have_addsize_x))))) {
                    if ((((AL4_project.C_Info_control)X_Col.Obj).F_Child_.Count)==0) {
                        ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = 200;
                    } else {
                        ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = 100;
                    }
                }
                if ((((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Height <= 0) && (!(have_addsize_y))))) {
                    if ((((((AL4_project.C_Info_control)X_Col.Obj).F_Child_.Count)==0) || (AL4.AL4_system.ArrayContains(new byte[] {(byte)(3),(byte)(4)}, ((AL4_project.C_Info_control)X_Col.Obj).F_Layout)))) {
                        ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = 20;
                    } else {
                        ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = 50;
                    }
                }
            } else if (horiz) {
                // A horizontal column that still has no positive size falls back to 20 high and
                // 100 wide in the unpinned dimensions.
                if ((((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Height <= 0) && (!(have_addsize_y))))) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = 20;
                }
                if ((((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width <= 0) && (!(have_addsize_x))))) {
                    ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = 100;
                }
            }
            // An explicit Bounds width wins last, overriding both the content extent and fixed
            // column size mode. Without one, an empty column is kept at least 10 wide, while a
            // column with children keeps whatever width it reached.
            if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width > 0) {
                ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Width;
            } else if ((((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width < 10) && (((AL4_project.C_Info_control)X_Col.Obj).F_Child_.Count==0)))) {
                ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Width = 10;
            }
            // Height follows the same last-word rule as width: an explicit Bounds height wins,
            // otherwise only an empty column is raised to at least 10.
            if (((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height > 0) {
                ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Bounds.Obj).f_Height;
            } else if ((((((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Height < 10) && (((AL4_project.C_Info_control)X_Col.Obj).F_Child_.Count==0)))) {
                ((AL4_project.C_Geometry.St_rect)((AL4_project.C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Height = 10;
            }
        } finally {(ctrl).Ref_dec_hard(); (bmp).Ref_dec_hard(); (canv).Ref_dec_hard(); (othr_ctrl).Ref_dec_hard(); (child).Ref_dec_hard(); (sz).Ref_dec_hard();}
        }
    }
}
