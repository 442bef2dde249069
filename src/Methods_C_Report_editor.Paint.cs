/*
 * Repaints the report editor's preview paintbox: one pass over F_All_cells draws each band's
 * separator line, then each cell's fill, borders and text, stacking the bands one below the other.
 * During that pass each cell's band-relative f_Bounds is turned into an on-screen rectangle,
 * f_Bounds0, and stored back into F_All_cells. The first cell of each band is stored as a band
 * record and is not drawn; when its band closes, its f_Bounds0 is set to the band's full-width
 * rectangle. After the pass, the rubber-band rectangle and the guide lines for selected cells are
 * drawn over the result. The guide lines read the f_Bounds0 values written earlier in the same
 * call. Cells must be grouped by band in F_All_cells, because a new band starts whenever a cell's
 * f_Band differs from the one before it.
 */
using System;
using AL4;


namespace AL4_project
{
   public partial class Methods_C_Report_editor : Methods_C_Form
   {
      /// <summary>
      /// Paint handler for the editor. It reads F_All_cells, F_selected, F_current, F_schematic,
      /// F_All_fonts, F_All_values and the rubber-band and mouse flags. It writes to the paintbox
      /// canvas and rewrites the entries of F_All_cells.
      /// </summary>
      public override void M_paint()
      {
         // The depth check runs before the counter is incremented and outside the try below. A
         // TooDeepRecursionException thrown here therefore skips this call's finally block and is
         // handled only by a caller's catch.
         if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
         AL4_system.Recursion_counter++;
         // Every drawing helper below is allocated up front so that the single finally block at
         // the end can release each one, whichever path the method leaves by.
         Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
         int band = 0;
         int band_first = 0;
         double band_top = 0;
         double band_right = 0;
         double band_bottom = 0;
         Ref_obj band_cell = C_Report.St_cell.New();
         int cell_index = 0;
         Ref_obj cell = C_Report.St_cell.New();
         Ref_obj frame_top_a = C_Geometry.St_point.New();
         Ref_obj frame_top_b = C_Geometry.St_point.New();
         Ref_obj frame_left_a = C_Geometry.St_point.New();
         Ref_obj frame_left_b = C_Geometry.St_point.New();
         Ref_obj frame_right_a = C_Geometry.St_point.New();
         Ref_obj frame_right_b = C_Geometry.St_point.New();
         Ref_obj frame_bottom_a = C_Geometry.St_point.New();
         Ref_obj frame_bottom_b = C_Geometry.St_point.New();
         Ref_obj separator_a = C_Geometry.St_point.New();
         Ref_obj separator_b = C_Geometry.St_point.New();
         Ref_obj selected_rect = C_Geometry.St_rect.New();
         Ref_obj selected_plain_rect = C_Geometry.St_rect.New();
         Ref_obj cell_rect = C_Geometry.St_rect.New();
         Ref_obj left_a = C_Geometry.St_point.New();
         Ref_obj left_b = C_Geometry.St_point.New();
         Ref_obj right_a = C_Geometry.St_point.New();
         Ref_obj right_b = C_Geometry.St_point.New();
         Ref_obj top_a = C_Geometry.St_point.New();
         Ref_obj top_b = C_Geometry.St_point.New();
         Ref_obj bottom_a = C_Geometry.St_point.New();
         Ref_obj bottom_b = C_Geometry.St_point.New();
         Ref_obj diagonal_a = C_Geometry.St_point.New();
         Ref_obj diagonal_b = C_Geometry.St_point.New();
         Ref_obj back_diagonal_a = C_Geometry.St_point.New();
         Ref_obj back_diagonal_b = C_Geometry.St_point.New();
         Ref_obj text_pos = C_Geometry.St_point.New();
         Ref_obj report = C_Report.NoneObj_C_Report.hard_link;
         Ref_obj cell_bounds = C_Geometry.St_rect.New();
         Ref_obj frame = C_Geometry.St_rect.New();
         Ref_obj current_top_end = C_Geometry.St_point.New();
         Ref_obj current_left_end = C_Geometry.St_point.New();
         Ref_obj current_bottom_start = C_Geometry.St_point.New();
         Ref_obj current_bottom_end = C_Geometry.St_point.New();
         Ref_obj current_right_start = C_Geometry.St_point.New();
         Ref_obj current_right_end = C_Geometry.St_point.New();
         Ref_obj rubber_top_end = C_Geometry.St_point.New();
         Ref_obj rubber_left_end = C_Geometry.St_point.New();
         Ref_obj rubber_bottom_start = C_Geometry.St_point.New();
         Ref_obj rubber_bottom_end = C_Geometry.St_point.New();
         Ref_obj rubber_right_start = C_Geometry.St_point.New();
         Ref_obj rubber_right_end = C_Geometry.St_point.New();
         int selected_index = 0;
         Ref_obj guide_top_a = C_Geometry.St_point.New();
         Ref_obj guide_top_b = C_Geometry.St_point.New();
         Ref_obj guide_bottom_a = C_Geometry.St_point.New();
         Ref_obj guide_bottom_b = C_Geometry.St_point.New();
         Ref_obj guide_left_a = C_Geometry.St_point.New();
         Ref_obj guide_left_b = C_Geometry.St_point.New();
         Ref_obj guide_right_a = C_Geometry.St_point.New();
         Ref_obj guide_right_b = C_Geometry.St_point.New();
         // Raises the hard reference count of THIS while the paint runs. The finally block calls
         // Ref_dec_hard on it.
         THIS.hard_link.Count += 2;
         try
         {
            // Paint events from any control other than F_Report_show are ignored. The finally
            // block still runs on this early return.
            if (THIS.Do.M_sender().Obj != ((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj)
            {
               /* EXIT METHOD */
               return;
            }
            // Background is set to -1 before the erase. The canvas background is always restored
            // to a saved value afterwards, so the nonzero-background tests further down compare
            // against this -1 unless something else changes it.
            AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).F_Canvas.Obj);
            ((C_Canvas)canvas.Obj.write).F_Background = -1;
            ((C_Canvas)canvas.Obj).Do.M_Erase();
            // band starts at -1 so that, normally, the first cell opens a new band. A first cell
            // whose f_Band is itself -1 does not trigger a band change and is drawn as an ordinary
            // cell with no band record.
            band = -1;
            band_first = -1;
            band_top = 0;
            band_bottom = band_top;
            // band_right and band_bottom track the running right and bottom extent of the band
            // being drawn. A new band starts 20 units tall and 20 wide and grows to fit its cells.
            band_right = 20;
            AL4_object.Object_assign_hard(ref band_cell, C_Report.St_cell.New().Obj);
            int loop_start = 0;
            int loop_end = ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count;
            // The loop runs one step past the last cell. That extra step closes the final band,
            // writing its band record and separator, and then leaves through the break further
            // down.
            loop_end += 1;
            for (cell_index = loop_start; cell_index < loop_end; cell_index++)
            {
               // The shared activity counter is decremented once per cell. When it drops below
               // zero, check_long_operation is called so a long repaint can be handled by the
               // system.
               if ((--AL4_system.global_activity_counter) < 0)
               {
                  AL4_system.check_long_operation();
               }
               // A clone is worked on and then written back with set_obj, so F_All_cells is
               // updated only at the explicit store points.
               AL4_object.Object_assign_hard(ref cell, ((Structure_any)((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(cell_index).Obj).Clone().Obj);
               // A band boundary is either the extra step past the end or a cell whose f_Band
               // differs from the current band.
               if ((cell_index >= ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count) || (band != ((C_Report.St_cell)cell.Obj).f_Band))
               {
                  // Here F_current is compared with the band number of the band now closing. The
                  // cell_index test means no dotted frame is drawn when the last band closes.
                  if ((((C_Report_editor)THIS.hard_link.Obj).F_current == band) && (cell_index < ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count))
                  {
                     int saved_frame_fg = ((C_Canvas)canvas.Obj).F_Foreground;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Foreground = -16776961;
                        // (2+1)-1 evaluates to 2, so the frame sits 2 units inside the band. For
                        // example, with band_top 37, band_bottom 80 and band_right 150, the top
                        // edge runs from (2,39) to (148,39) and the bottom edge from (2,78) to
                        // (148,78).
                        AL4_object.Object_assign_hard(ref frame_top_a, C_Geometry.M_Pt((2+1)-1, band_top + (2+1)-1).Obj);
                        AL4_object.Object_assign_hard(ref frame_top_b, C_Geometry.M_Pt(band_right-2, band_top + (2+1)-1).Obj);
                        THIS.Do.M_dotted(frame_top_a, frame_top_b);
                        AL4_object.Object_assign_hard(ref frame_left_a, C_Geometry.M_Pt((2+1)-1, band_top + (2+1)-1).Obj);
                        AL4_object.Object_assign_hard(ref frame_left_b, C_Geometry.M_Pt((2+1)-1, band_bottom-2).Obj);
                        THIS.Do.M_dotted(frame_left_a, frame_left_b);
                        AL4_object.Object_assign_hard(ref frame_right_a, C_Geometry.M_Pt(band_right-2, band_top + (2+1)-1).Obj);
                        AL4_object.Object_assign_hard(ref frame_right_b, C_Geometry.M_Pt(band_right-2, band_bottom-2).Obj);
                        THIS.Do.M_dotted(frame_right_a, frame_right_b);
                        AL4_object.Object_assign_hard(ref frame_bottom_a, C_Geometry.M_Pt((2+1)-1, band_bottom-2).Obj);
                        AL4_object.Object_assign_hard(ref frame_bottom_b, C_Geometry.M_Pt(band_right-2, band_bottom-2).Obj);
                        THIS.Do.M_dotted(frame_bottom_a, frame_bottom_b);
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Foreground = saved_frame_fg;
                     }
                  }
                  // band_first is still -1 while the first band is being opened, so no band record
                  // exists yet to update.
                  if (band_first >= 0)
                  {
                     // The band's first cell is re-read and given a f_Bounds0 spanning the full
                     // paintbox width, from band_top down to the band's final band_bottom. This is
                     // the band's on-screen area, and the guide-line code reads it if that cell is
                     // selected.
                     AL4_object.Object_assign_hard(ref band_cell, ((Structure_any)((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(band_first).Obj).Clone().Obj);
                     AL4_object.Object_assign_hard(ref ((C_Report.St_cell)band_cell.Obj.write).f_Bounds0, C_Geometry.St_rect.New().Obj);
                     AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Report.St_cell)band_cell.Obj).f_Bounds0.Obj.write).f_Loc, C_Geometry.M_Pt(0, band_top).Obj);
                     ((C_Geometry.St_rect)((C_Report.St_cell)band_cell.Obj).f_Bounds0.Obj.write).f_Width = ((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Width();
                     ((C_Geometry.St_rect)((C_Report.St_cell)band_cell.Obj).f_Bounds0.Obj.write).f_Height = band_bottom-band_top;
                     ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.set_obj(band_first, ((Structure_any)band_cell.Obj).Clone());
                  }
                  // The cell that opened the new band becomes its record. band_top starts one unit
                  // below the previous band's bottom. For example, the first band gets band_top 1,
                  // and if its lowest cell ends at 36, the next band gets band_top 37.
                  band = ((C_Report.St_cell)cell.Obj).f_Band;
                  band_first = cell_index;
                  band_top = band_bottom + 1;
                  // Every foreground, background, pen and clip change in this method is saved
                  // first and restored in a finally block. This keeps an exception in a drawing
                  // call from leaving the shared canvas in a changed state.
                  int saved_separator_fg = ((C_Canvas)canvas.Obj).F_Foreground;
                  try
                  {
                     ((C_Canvas)canvas.Obj.write).F_Foreground = -16744448;
                     AL4_object.Object_assign_hard(ref separator_a, C_Geometry.M_Pt(0, band_top).Obj);
                     AL4_object.Object_assign_hard(ref separator_b, C_Geometry.M_Pt(((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Width(), band_top).Obj);
                     THIS.Do.M_dotted(separator_a, separator_b);
                  }
                  finally
                  {
                     ((C_Canvas)canvas.Obj.write).F_Foreground = saved_separator_fg;
                  }
                  // On the extra step there is no real cell to store, so the loop ends here, after
                  // the last band record and separator have been written.
                  if (cell_index >= ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count)
                  {
                     /* BREAK */
                     break;
                  }
                  // The record cell is stored unchanged and skipped for drawing. Its band-wide
                  // f_Bounds0 is filled in only when the next band boundary is reached.
                  band_bottom = band_top + 20;
                  band_right = 20;
                  ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.set_obj(cell_index, ((Structure_any)cell.Obj).Clone());
                  continue;
               }
               // Selected cells always get a filled highlight, even when their own f_Background is
               // -1.
               if (((C_Report_editor)THIS.hard_link.Obj).F_selected.Contains(cell_index))
               {
                  // A non-transparent selected cell is filled with its own background mixed with a
                  // fixed highlight color. A transparent one gets the plain highlight color
                  // instead. In both cases the cell's background color is used as the outline
                  // foreground.
                  if ((((C_Canvas)canvas.Obj).F_Background != 0) && !((C_Report.St_cell)cell.Obj).f_Transparent)
                  {
                     int saved_selected_bg = ((C_Canvas)canvas.Obj).F_Background;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Background = C_Canvas.M_Mix(((C_Report.St_cell)cell.Obj).f_Background, -996698);
                        int saved_selected_fg = ((C_Canvas)canvas.Obj).F_Foreground;
                        try
                        {
                           ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Report.St_cell)cell.Obj).f_Background;
                           // f_Bounds is relative to the band, so every drawing position in this
                           // loop is shifted down by band_top. For example, a cell at y 5 in a
                           // band starting at 37 is drawn at y 42.
                           AL4_object.Object_assign_hard(ref selected_rect, C_Geometry.M_Offset_rect(((C_Report.St_cell)cell.Obj).f_Bounds, 0, band_top).Obj);
                           ((C_Canvas)canvas.Obj).Do.M_Rect(selected_rect);
                        }
                        finally
                        {
                           ((C_Canvas)canvas.Obj.write).F_Foreground = saved_selected_fg;
                        }
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Background = saved_selected_bg;
                     }
                  }
                  else
                  {
                     int saved_plain_bg = ((C_Canvas)canvas.Obj).F_Background;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Background = -996698;
                        int saved_plain_fg = ((C_Canvas)canvas.Obj).F_Foreground;
                        try
                        {
                           ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Report.St_cell)cell.Obj).f_Background;
                           AL4_object.Object_assign_hard(ref selected_plain_rect, C_Geometry.M_Offset_rect(((C_Report.St_cell)cell.Obj).f_Bounds, 0, band_top).Obj);
                           ((C_Canvas)canvas.Obj).Do.M_Rect(selected_plain_rect);
                        }
                        finally
                        {
                           ((C_Canvas)canvas.Obj.write).F_Foreground = saved_plain_fg;
                        }
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Background = saved_plain_bg;
                     }
                  }
               }
               else
               {
                  // An unselected cell is filled only when it has a background color other than
                  // -1, the canvas background is nonzero, and the cell is not marked transparent.
                  if ((((C_Report.St_cell)cell.Obj).f_Background != -1) && (((C_Canvas)canvas.Obj).F_Background != 0) && !((C_Report.St_cell)cell.Obj).f_Transparent)
                  {
                     int saved_cell_bg = ((C_Canvas)canvas.Obj).F_Background;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Background = ((C_Report.St_cell)cell.Obj).f_Background;
                        int saved_cell_fg = ((C_Canvas)canvas.Obj).F_Foreground;
                        try
                        {
                           ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Report.St_cell)cell.Obj).f_Foreground;
                           AL4_object.Object_assign_hard(ref cell_rect, C_Geometry.M_Offset_rect(((C_Report.St_cell)cell.Obj).f_Bounds, 0, band_top).Obj);
                           ((C_Canvas)canvas.Obj).Do.M_Rect(cell_rect);
                        }
                        finally
                        {
                           ((C_Canvas)canvas.Obj.write).F_Foreground = saved_cell_fg;
                        }
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Background = saved_cell_bg;
                     }
                  }
               }
               // The text foreground saved here stays in effect for the border lines and the text
               // of this cell, and is restored after both.
               int saved_text_fg = ((C_Canvas)canvas.Obj).F_Foreground;
               try
               {
                  ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Report.St_cell)cell.Obj).f_Foreground;
                  // f_Borders is a string of side letters. L, R, T and B draw the four edges, D
                  // draws the diagonal from top-left to bottom-right, and Z draws the one from
                  // bottom-left to top-right.
                  if (((C_Report.St_cell)cell.Obj).f_Borders.Contains("L"))
                  {
                     double saved_left_pen = ((C_Canvas)canvas.Obj).F_Pen_width;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border;
                        // A left edge at x <= 0 lies on the band's outer edge, so it is drawn with
                        // f_Border_ex instead of f_Border.
                        if (((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X <= 0)
                        {
                           ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border_ex;
                        }
                        AL4_object.Object_assign_hard(ref left_a, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y + band_top).Obj);
                        AL4_object.Object_assign_hard(ref left_b, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top).Obj);
                        ((C_Canvas)canvas.Obj).Do.M_Line(left_a, left_b);
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = saved_left_pen;
                     }
                  }
                  if (((C_Report.St_cell)cell.Obj).f_Borders.Contains("R"))
                  {
                     double saved_right_pen = ((C_Canvas)canvas.Obj).F_Pen_width;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border;
                        // The right edge counts as outer when it reaches M_band_width for the
                        // current band. The comparison is in band-relative coordinates, like
                        // f_Bounds.
                        if (C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds) >= THIS.Do.M_band_width(band))
                        {
                           ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border_ex;
                        }
                        AL4_object.Object_assign_hard(ref right_a, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y + band_top).Obj);
                        AL4_object.Object_assign_hard(ref right_b, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds), C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top).Obj);
                        ((C_Canvas)canvas.Obj).Do.M_Line(right_a, right_b);
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = saved_right_pen;
                     }
                  }
                  if (((C_Report.St_cell)cell.Obj).f_Borders.Contains("T"))
                  {
                     double saved_top_pen = ((C_Canvas)canvas.Obj).F_Pen_width;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border;
                        // A top edge at band-relative y <= 0 lies on the band's outer edge and
                        // uses f_Border_ex.
                        if (((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y <= 0)
                        {
                           ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border_ex;
                        }
                        AL4_object.Object_assign_hard(ref top_a, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y + band_top).Obj);
                        AL4_object.Object_assign_hard(ref top_b, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y + band_top).Obj);
                        ((C_Canvas)canvas.Obj).Do.M_Line(top_a, top_b);
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = saved_top_pen;
                     }
                  }
                  if (((C_Report.St_cell)cell.Obj).f_Borders.Contains("B"))
                  {
                     double saved_bottom_pen = ((C_Canvas)canvas.Obj).F_Pen_width;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border;
                        // The bottom edge counts as outer when it reaches M_band_height for the
                        // current band.
                        if (C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) >= THIS.Do.M_band_height(band))
                        {
                           ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border_ex;
                        }
                        AL4_object.Object_assign_hard(ref bottom_a, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top).Obj);
                        AL4_object.Object_assign_hard(ref bottom_b, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds), C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top).Obj);
                        ((C_Canvas)canvas.Obj).Do.M_Line(bottom_a, bottom_b);
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = saved_bottom_pen;
                     }
                  }
                  // The diagonals always use f_Border. Unlike the edges, they have no outer-edge
                  // width.
                  if (((C_Report.St_cell)cell.Obj).f_Borders.Contains("D"))
                  {
                     double saved_diagonal_pen = ((C_Canvas)canvas.Obj).F_Pen_width;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border;
                        AL4_object.Object_assign_hard(ref diagonal_a, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y + band_top).Obj);
                        AL4_object.Object_assign_hard(ref diagonal_b, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds), C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top).Obj);
                        ((C_Canvas)canvas.Obj).Do.M_Line(diagonal_a, diagonal_b);
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = saved_diagonal_pen;
                     }
                  }
                  // The back diagonal starts at the bottom-left corner and ends at the top-right,
                  // the mirror of D.
                  if (((C_Report.St_cell)cell.Obj).f_Borders.Contains("Z"))
                  {
                     double saved_back_diagonal_pen = ((C_Canvas)canvas.Obj).F_Pen_width;
                     try
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = ((C_Report.St_cell)cell.Obj).f_Border;
                        AL4_object.Object_assign_hard(ref back_diagonal_a, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top).Obj);
                        AL4_object.Object_assign_hard(ref back_diagonal_b, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y + band_top).Obj);
                        ((C_Canvas)canvas.Obj).Do.M_Line(back_diagonal_a, back_diagonal_b);
                     }
                     finally
                     {
                        ((C_Canvas)canvas.Obj.write).F_Pen_width = saved_back_diagonal_pen;
                     }
                  }
                  ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Face = ((C_Report_editor)THIS.hard_link.Obj).F_All_fonts.get_str(((C_Report.St_cell)cell.Obj).f_Font_face_index);
                  // The font face and size set on the canvas here are not restored after the cell.
                  // A cell whose f_Font_size is 0 or less therefore keeps the size left by the
                  // previously drawn cell.
                  if (((C_Report.St_cell)cell.Obj).f_Font_size > 0)
                  {
                     ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Size = ((C_Report.St_cell)cell.Obj).f_Font_size;
                  }
                  ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj).Do.M_Set_styles(C_Report_editor.M_font_styles_to_BIUS(((C_Report.St_cell)cell.Obj).f_Font_style));
                  // The canvas clip is narrowed to the cell's screen rectangle so the text cannot
                  // spill outside it, and is restored in the finally below.
                  Ref_obj saved_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
                  AL4_object.Object_assign_hard(ref saved_clip, ((C_Canvas)canvas.Obj).F_Clip.Obj);
                  try
                  {
                     AL4_object.Object_assign_hard(ref ((C_Canvas)canvas.Obj.write).F_Clip, C_Geometry.M_Offset_rect(((C_Report.St_cell)cell.Obj).f_Bounds, 0, band_top).Obj);
                     // In schematic mode only the cell's raw value text is written at its top-left
                     // corner, with no alignment or wrapping.
                     if (((C_Report_editor)THIS.hard_link.Obj).F_schematic)
                     {
                        AL4_object.Object_assign_hard(ref text_pos, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Report.St_cell)cell.Obj).f_Bounds.Obj).f_Loc, 0, band_top).Obj);
                        ((C_Canvas)canvas.Obj).Do.M_Text(text_pos, C_Designer.M_Unquoted(((C_Report_editor)THIS.hard_link.Obj).F_All_values.get_str(cell_index)));
                     }
                     else
                     {
                        // In normal mode the clip set just above is replaced by a new St_rect, and
                        // the cell is rendered by a fresh C_Report aimed at this canvas. The value
                        // is laid out with the same wrapping, font, alignment and border settings
                        // used for real report output.
                        AL4_object.Object_assign_hard(ref ((C_Canvas)canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
                        // Each cell gets its own report object. Assigning into report replaces the
                        // previous cell's one, and the last one is released in the finally block.
                        AL4_object.Object_assign_hard(ref report, C_Report.New().Obj);
                        ((C_Report)report.Obj.write).F_Title = "";
                        ((C_Report)report.Obj).Do.CONSTRUCT();
                        ((C_Report)report.Obj).Do.M_Destination(canvas);
                        ((C_Report)report.Obj).Do.M_Band("A");
                        ((C_Report)report.Obj).Do.M_Wrapping(((C_Report.St_cell)cell.Obj).f_Wrap, ((C_Report.St_cell)cell.Obj).f_Scale_down, ((C_Report.St_cell)cell.Obj).f_Scale_up);
                        ((C_Report)report.Obj).Do.M_Font(((C_Report_editor)THIS.hard_link.Obj).F_All_fonts.get_str(((C_Report.St_cell)cell.Obj).f_Font_face_index), ((C_Report.St_cell)cell.Obj).f_Font_size, C_Report_editor.M_font_styles_to_BIUS(((C_Report.St_cell)cell.Obj).f_Font_style));
                        ((C_Report)report.Obj).Do.M_Colors(((C_Report.St_cell)cell.Obj).f_Foreground, 0);
                        ((C_Report)report.Obj).Do.M_Align(((C_Report.St_cell)cell.Obj).f_Align, ((C_Report.St_cell)cell.Obj).f_Vertical_align);
                        ((C_Report)report.Obj).Do.M_Border_sides(((C_Report.St_cell)cell.Obj).f_Borders);
                        // The bounds passed to M_Cell are already shifted by band_top, so the
                        // report's position is set to (0,0) to avoid adding a second offset.
                        AL4_object.Object_assign_hard(ref cell_bounds, C_Geometry.M_Offset_rect(((C_Report.St_cell)cell.Obj).f_Bounds, 0, band_top).Obj);
                        ((C_Report)report.Obj).Do.M_Cell("a", cell_bounds, C_Designer.M_Unquoted(((C_Report_editor)THIS.hard_link.Obj).F_All_values.get_str(cell_index)));
                        ((C_Report)report.Obj).Do.M_Select("A");
                        AL4_object.Object_assign_hard(ref ((C_Report)report.Obj.write).F_Position, C_Geometry.M_Pt(0, 0).Obj);
                        ((C_Report)report.Obj).Do.M_Print_band(false, false, 0);
                        ((C_Report)report.Obj).Do.M_Draw_page(0);
                     }
                  }
                  finally
                  {
                     // The clip saved before the cell is restored in either mode, including the
                     // normal-mode case where the clip was replaced a second time.
                     AL4_object.Object_assign_hard(ref ((C_Canvas)canvas.Obj.write).F_Clip, saved_clip.Obj);
                  }
               }
               finally
               {
                  ((C_Canvas)canvas.Obj.write).F_Foreground = saved_text_fg;
               }
               // band_right keeps the largest band-relative right edge seen in this band. It sizes
               // the dotted frame drawn when the band closes.
               if (C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds) > band_right)
               {
                  band_right = C_Geometry.M_Right(((C_Report.St_cell)cell.Obj).f_Bounds);
               }
               // band_bottom is kept in screen coordinates, with band_top added. It fixes both the
               // closing frame and where the next band starts.
               if ((C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top) > band_bottom)
               {
                  band_bottom = C_Geometry.M_Bottom(((C_Report.St_cell)cell.Obj).f_Bounds) + band_top;
               }
               // The on-screen rectangle is saved as f_Bounds0 and the cell is written back. The
               // guide lines below, and any other code that reads f_Bounds0, see the positions
               // from this paint.
               AL4_object.Object_assign_hard(ref ((C_Report.St_cell)cell.Obj.write).f_Bounds0, C_Geometry.M_Offset_rect(((C_Report.St_cell)cell.Obj).f_Bounds, 0, band_top).Obj);
               ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.set_obj(cell_index, ((Structure_any)cell.Obj).Clone());
               // The same F_current field that was compared with a band number above is compared
               // with a cell index here.
               if (((C_Report_editor)THIS.hard_link.Obj).F_current == cell_index)
               {
                  int saved_current_fg = ((C_Canvas)canvas.Obj).F_Foreground;
                  try
                  {
                     ((C_Canvas)canvas.Obj.write).F_Foreground = -16776961;
                     // -(2+1)+1 evaluates to -2 for both axes, so the dotted frame of the current
                     // cell is drawn from its f_Bounds0 inflated by -2. It is traced edge by edge
                     // from the resulting rectangle.
                     AL4_object.Object_assign_hard(ref frame, C_Geometry.M_Inflate(((C_Report.St_cell)cell.Obj).f_Bounds0, -(2+1)+1, -(2+1)+1).Obj);
                     AL4_object.Object_assign_hard(ref current_top_end, C_Geometry.M_Pt(C_Geometry.M_Right(frame), ((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_Y).Obj);
                     THIS.Do.M_dotted(((C_Geometry.St_rect)frame.Obj).f_Loc, current_top_end);
                     AL4_object.Object_assign_hard(ref current_left_end, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(frame)).Obj);
                     THIS.Do.M_dotted(((C_Geometry.St_rect)frame.Obj).f_Loc, current_left_end);
                     AL4_object.Object_assign_hard(ref current_bottom_start, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(frame)).Obj);
                     AL4_object.Object_assign_hard(ref current_bottom_end, C_Geometry.M_Pt(C_Geometry.M_Right(frame), C_Geometry.M_Bottom(frame)).Obj);
                     THIS.Do.M_dotted(current_bottom_start, current_bottom_end);
                     AL4_object.Object_assign_hard(ref current_right_start, C_Geometry.M_Pt(C_Geometry.M_Right(frame), ((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_Y).Obj);
                     AL4_object.Object_assign_hard(ref current_right_end, C_Geometry.M_Pt(C_Geometry.M_Right(frame), C_Geometry.M_Bottom(frame)).Obj);
                     THIS.Do.M_dotted(current_right_start, current_right_end);
                  }
                  finally
                  {
                     ((C_Canvas)canvas.Obj.write).F_Foreground = saved_current_fg;
                  }
               }
            }
            // The rubber-band rectangle is rebuilt from two corner points in whatever order they
            // were dragged. For example, start (50,80) and end (20,30) give location (20,30),
            // width 30 and height 50.
            if (((C_Report_editor)THIS.hard_link.Obj).F_rubber_active)
            {
               AL4_object.Object_assign_hard(ref frame, C_Geometry.St_rect.New().Obj);
               AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)frame.Obj.write).f_Loc, C_Geometry.M_Pt(C_Sorting.M_Minimum_of_two_real_values(((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_start.Obj).f_X, ((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_end.Obj).f_X), C_Sorting.M_Minimum_of_two_real_values(((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_start.Obj).f_Y, ((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_end.Obj).f_Y)).Obj);
               ((C_Geometry.St_rect)frame.Obj.write).f_Width = C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_end.Obj).f_X-((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_start.Obj).f_X);
               ((C_Geometry.St_rect)frame.Obj.write).f_Height = C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_end.Obj).f_Y-((C_Geometry.St_point)((C_Report_editor)THIS.hard_link.Obj).F_rubber_start.Obj).f_Y);
               // Brush is set to 1 for the filled rectangle and then restored. A dotted outline in
               // another color is drawn over the fill.
               byte saved_brush = ((C_Canvas)canvas.Obj).F_Brush;
               try
               {
                  ((C_Canvas)canvas.Obj.write).F_Brush = 1;
                  int saved_rubber_fg = ((C_Canvas)canvas.Obj).F_Foreground;
                  try
                  {
                     ((C_Canvas)canvas.Obj.write).F_Foreground = -16711681;
                     ((C_Canvas)canvas.Obj).Do.M_Rect(frame);
                     ((C_Canvas)canvas.Obj.write).F_Foreground = -65536;
                     AL4_object.Object_assign_hard(ref rubber_top_end, C_Geometry.M_Pt(C_Geometry.M_Right(frame), ((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_Y).Obj);
                     THIS.Do.M_dotted(((C_Geometry.St_rect)frame.Obj).f_Loc, rubber_top_end);
                     AL4_object.Object_assign_hard(ref rubber_left_end, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(frame)).Obj);
                     THIS.Do.M_dotted(((C_Geometry.St_rect)frame.Obj).f_Loc, rubber_left_end);
                     AL4_object.Object_assign_hard(ref rubber_bottom_start, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(frame)).Obj);
                     AL4_object.Object_assign_hard(ref rubber_bottom_end, C_Geometry.M_Pt(C_Geometry.M_Right(frame), C_Geometry.M_Bottom(frame)).Obj);
                     THIS.Do.M_dotted(rubber_bottom_start, rubber_bottom_end);
                     AL4_object.Object_assign_hard(ref rubber_right_start, C_Geometry.M_Pt(C_Geometry.M_Right(frame), ((C_Geometry.St_point)((C_Geometry.St_rect)frame.Obj).f_Loc.Obj).f_Y).Obj);
                     AL4_object.Object_assign_hard(ref rubber_right_end, C_Geometry.M_Pt(C_Geometry.M_Right(frame), C_Geometry.M_Bottom(frame)).Obj);
                     THIS.Do.M_dotted(rubber_right_start, rubber_right_end);
                  }
                  finally
                  {
                     ((C_Canvas)canvas.Obj.write).F_Foreground = saved_rubber_fg;
                  }
               }
               finally
               {
                  ((C_Canvas)canvas.Obj.write).F_Brush = saved_brush;
               }
            }
            // While the left mouse button is down, each selected cell gets four guide lines. Two
            // run horizontally across the full paintbox width at its top and bottom, and two run
            // vertically down the full height at its left and right.
            if (((C_Report_editor)THIS.hard_link.Obj).F_lmb_down)
            {
               int saved_guide_fg = ((C_Canvas)canvas.Obj).F_Foreground;
               try
               {
                  ((C_Canvas)canvas.Obj.write).F_Foreground = -65536;
                  int selected_count = ((C_Report_editor)THIS.hard_link.Obj).F_selected.Count;
                  for (int selected_pos = 0; selected_pos < selected_count; selected_pos++)
                  {
                     // Entries of F_selected are indexes into F_All_cells.
                     selected_index = ((C_Report_editor)THIS.hard_link.Obj).F_selected.get_int(selected_pos);
                     if ((--AL4_system.global_activity_counter) < 0)
                     {
                        AL4_system.check_long_operation();
                     }
                     // Guides use f_Bounds0, which was refreshed in the cell loop of this same
                     // call. For a selected band-record cell, this is the band's full-width
                     // rectangle.
                     AL4_object.Object_assign_hard(ref frame, ((Structure_any)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(selected_index).Obj).f_Bounds0.Obj).Clone().Obj);
                     AL4_object.Object_assign_hard(ref guide_top_a, C_Geometry.M_Pt(0, C_Geometry.M_Top(frame)).Obj);
                     AL4_object.Object_assign_hard(ref guide_top_b, C_Geometry.M_Pt(((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Width(), C_Geometry.M_Top(frame)).Obj);
                     ((C_Canvas)canvas.Obj).Do.M_Line(guide_top_a, guide_top_b);
                     AL4_object.Object_assign_hard(ref guide_bottom_a, C_Geometry.M_Pt(0, C_Geometry.M_Bottom(frame)).Obj);
                     AL4_object.Object_assign_hard(ref guide_bottom_b, C_Geometry.M_Pt(((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Width(), C_Geometry.M_Bottom(frame)).Obj);
                     ((C_Canvas)canvas.Obj).Do.M_Line(guide_bottom_a, guide_bottom_b);
                     AL4_object.Object_assign_hard(ref guide_left_a, C_Geometry.M_Pt(C_Geometry.M_Left(frame), 0).Obj);
                     AL4_object.Object_assign_hard(ref guide_left_b, C_Geometry.M_Pt(C_Geometry.M_Left(frame), ((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Height()).Obj);
                     ((C_Canvas)canvas.Obj).Do.M_Line(guide_left_a, guide_left_b);
                     AL4_object.Object_assign_hard(ref guide_right_a, C_Geometry.M_Pt(C_Geometry.M_Right(frame), 0).Obj);
                     AL4_object.Object_assign_hard(ref guide_right_b, C_Geometry.M_Pt(C_Geometry.M_Right(frame), ((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Height()).Obj);
                     ((C_Canvas)canvas.Obj).Do.M_Line(guide_right_a, guide_right_b);
                  }
               }
               finally
               {
                  ((C_Canvas)canvas.Obj.write).F_Foreground = saved_guide_fg;
               }
            }
         }
         catch (TooDeepRecursionException ex)
         {
            // This catches only recursion errors thrown by nested calls. The error is reported,
            // then rethrown while an outer level still has the counter above 1, so only the
            // outermost level ends the paint quietly.
            AL4_system.Any_exception(ex);
            if (AL4_system.Recursion_counter > 1)
            {
               throw;
            }
            else
            {
               /* EXIT METHOD */
               return;
            }
         }
         finally
         {
            // Runs on every exit path, including the early return when the sender is not
            // F_Report_show, and undoes the reference and counter changes made at the start.
            THIS.hard_link.Ref_dec_hard();
            // This keeps Recursion_counter in step with the increment done after the depth check
            // at the top.
            AL4_system.Recursion_counter--;
            // Each helper allocated at the top is released here, whichever of them the paint
            // actually used.
            canvas.Ref_dec_hard();  // local | canvas | Canvas
            band_cell.Ref_dec_hard();  // local | band_cell | St_cell
            cell.Ref_dec_hard();  // local | cell | St_cell
            frame_top_a.Ref_dec_hard();  // local | frame_top_a | St_point
            frame_top_b.Ref_dec_hard();  // local | frame_top_b | St_point
            frame_left_a.Ref_dec_hard();  // local | frame_left_a | St_point
            frame_left_b.Ref_dec_hard();  // local | frame_left_b | St_point
            frame_right_a.Ref_dec_hard();  // local | frame_right_a | St_point
            frame_right_b.Ref_dec_hard();  // local | frame_right_b | St_point
            frame_bottom_a.Ref_dec_hard();  // local | frame_bottom_a | St_point
            frame_bottom_b.Ref_dec_hard();  // local | frame_bottom_b | St_point
            separator_a.Ref_dec_hard();  // local | separator_a | St_point
            separator_b.Ref_dec_hard();  // local | separator_b | St_point
            selected_rect.Ref_dec_hard();  // local | selected_rect | St_rect
            selected_plain_rect.Ref_dec_hard();  // local | selected_plain_rect | St_rect
            cell_rect.Ref_dec_hard();  // local | cell_rect | St_rect
            left_a.Ref_dec_hard();  // local | left_a | St_point
            left_b.Ref_dec_hard();  // local | left_b | St_point
            right_a.Ref_dec_hard();  // local | right_a | St_point
            right_b.Ref_dec_hard();  // local | right_b | St_point
            top_a.Ref_dec_hard();  // local | top_a | St_point
            top_b.Ref_dec_hard();  // local | top_b | St_point
            bottom_a.Ref_dec_hard();  // local | bottom_a | St_point
            bottom_b.Ref_dec_hard();  // local | bottom_b | St_point
            diagonal_a.Ref_dec_hard();  // local | diagonal_a | St_point
            diagonal_b.Ref_dec_hard();  // local | diagonal_b | St_point
            back_diagonal_a.Ref_dec_hard();  // local | back_diagonal_a | St_point
            back_diagonal_b.Ref_dec_hard();  // local | back_diagonal_b | St_point
            text_pos.Ref_dec_hard();  // local | text_pos | St_point
            report.Ref_dec_hard();  // local | report | Report
            cell_bounds.Ref_dec_hard();  // local | cell_bounds | St_rect
            frame.Ref_dec_hard();  // local | frame | St_rect
            current_top_end.Ref_dec_hard();  // local | current_top_end | St_point
            current_left_end.Ref_dec_hard();  // local | current_left_end | St_point
            current_bottom_start.Ref_dec_hard();  // local | current_bottom_start | St_point
            current_bottom_end.Ref_dec_hard();  // local | current_bottom_end | St_point
            current_right_start.Ref_dec_hard();  // local | current_right_start | St_point
            current_right_end.Ref_dec_hard();  // local | current_right_end | St_point
            rubber_top_end.Ref_dec_hard();  // local | rubber_top_end | St_point
            rubber_left_end.Ref_dec_hard();  // local | rubber_left_end | St_point
            rubber_bottom_start.Ref_dec_hard();  // local | rubber_bottom_start | St_point
            rubber_bottom_end.Ref_dec_hard();  // local | rubber_bottom_end | St_point
            rubber_right_start.Ref_dec_hard();  // local | rubber_right_start | St_point
            rubber_right_end.Ref_dec_hard();  // local | rubber_right_end | St_point
            guide_top_a.Ref_dec_hard();  // local | guide_top_a | St_point
            guide_top_b.Ref_dec_hard();  // local | guide_top_b | St_point
            guide_bottom_a.Ref_dec_hard();  // local | guide_bottom_a | St_point
            guide_bottom_b.Ref_dec_hard();  // local | guide_bottom_b | St_point
            guide_left_a.Ref_dec_hard();  // local | guide_left_a | St_point
            guide_left_b.Ref_dec_hard();  // local | guide_left_b | St_point
            guide_right_a.Ref_dec_hard();  // local | guide_right_a | St_point
            guide_right_b.Ref_dec_hard();  // local | guide_right_b | St_point
         }
      }
   }
}
