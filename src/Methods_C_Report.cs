/*
 * Lays out and renders a banded report. Callers set style values on a C_Report, open bands with
 * M_Band and add cells with M_Cell; each cell takes a snapshot of the style values of that moment
 * and joins the last band opened. Printing a band places the current band's cells at F_Position,
 * wraps it or starts a new page when it overflows, and appends Fill, Stroke and Text commands to
 * F_all_commands, with F_all_text kept at the same indexes. Text layout runs through
 * M_print_text_commands, M_adjust_output, M_calculate_out and M_make_single_command, which share
 * F_index_cell, F_out_r, F_make_commands and the canvas font; each caller sets and restores these.
 * M_Draw_page later replays one page's commands onto F_Canvas, so F_Canvas must be set through
 * M_Destination before any text is measured or a page drawn.
 */
namespace AL4_project {
   /// <summary>
   /// Methods read report fields through THIS.hard_link.Obj and assign them through
   /// THIS.hard_link.Obj.write; cells, commands and rects are read and written with the same split.
   /// </summary>
   public class Methods_C_Report:AL4.Methods_AL4_object {
      /// <summary>
      /// Casts the base class's This_obj to C_Report, so THIS gives typed access to the report that
      /// this method set works on.
      /// </summary>
      public C_Report THIS { get { return (C_Report)This_obj; } } 
      /// <summary>
      /// Binds this method set to an existing report; the parameterless constructor below leaves
      /// This_obj unset.
      /// </summary>
      public Methods_C_Report( C_Report obj_this) { This_obj = obj_this; }
      public Methods_C_Report() { }
      /// <summary>
      /// Runs the base construction first and then M_Clear, which gives a new report its default
      /// page format, page margins, cell margins and first page entry.
      /// </summary>
      public override void CONSTRUCT() {
         
         base.CONSTRUCT();
         THIS.Do.M_Clear();
      }
      /// <summary>
      /// Interns a font face name in F_all_font_faces and returns its index, which cells and
      /// commands store instead of the name. Slot 0 is reserved: the first call on an empty list
      /// adds an empty entry, so real faces get indexes from 1. Example: on an empty list "Serif"
      /// gets 1 and "Mono" gets 2, and "Serif" again returns 1 from IndexOf.
      /// </summary>
      public virtual int M_use_font_face( string X_Font_face) {
         
         int R_index = 0;
         try {
            // An empty name returns -1 before the list is touched, so the reserved empty entry at
            // index 0 is not looked up by IndexOf here.
            if ( "".Equals( X_Font_face)) {
               R_index = -1;
               return R_index;
            }
            
            if ( ((C_Report)THIS.hard_link.Obj).F_all_font_faces.Count == 0) ((C_Report)THIS.hard_link.Obj.write).F_all_font_faces.Add("");
            
            R_index = ((C_Report)THIS.hard_link.Obj).F_all_font_faces.IndexOf( X_Font_face);
            // Only a match above 0 is returned. A name not in the list gives -1 and falls through
            // to be appended at the old Count, which becomes its index.
            if ( R_index > 0) {
               return R_index;
            }
            
            R_index = ((C_Report)THIS.hard_link.Obj).F_all_font_faces.Count;
            ((C_Report)THIS.hard_link.Obj.write).F_all_font_faces.Add( X_Font_face);
            
            return R_index;
         } catch( System.OutOfMemoryException _l_err) {
            // An OutOfMemoryException is reported through Any_exception and swallowed, so the
            // method ends with its fallback result (0 here). It is rethrown only when
            // Recursion_counter is above 1. The same handler appears in many methods below.
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         return 0;
      }
      /// <summary>
      /// Opens a new band by appending its name; cells added afterwards by M_Cell take the index of
      /// this last name as their band. It also resets both border widths to 1, so widths from
      /// M_Band_borders must be set again after each M_Band. Duplicate names are appended too, and
      /// M_Select then finds only the first.
      /// </summary>
      public virtual void M_Band( string X_Band_name) {
         
         try {
            ((C_Report)THIS.hard_link.Obj.write).F_cell_border = 1;
            ((C_Report)THIS.hard_link.Obj.write).F_external_border = 1;
            ((C_Report)THIS.hard_link.Obj.write).F_Band_names.Add( X_Band_name);
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
      }
      /// <summary>
      /// Sets the inner and outer border widths for cells added later. M_Print_band uses
      /// X_External_border for edges on the outside of a band and X_Value for the others.
      /// </summary>
      public virtual void M_Band_borders( double X_Value, double X_External_border) {
         
         ((C_Report)THIS.hard_link.Obj.write).F_cell_border = X_Value;
         ((C_Report)THIS.hard_link.Obj.write).F_external_border = X_External_border;
      }
      /// <summary>
      /// Rebuilds F_sides from X_Sides, keeping only the letters L, R, T, B, D and Z, each once and
      /// in first-seen order. Example: "LLxTb" gives "LT", because x is dropped and matching is
      /// case-sensitive. M_Print_band draws edges for L, T, R and B, the top-left to bottom-right
      /// diagonal for D and the bottom-left to top-right one for Z.
      /// </summary>
      public virtual void M_Border_sides( string X_Sides) {
         
         int Xint = 0;
         try {
            ((C_Report)THIS.hard_link.Obj.write).F_sides = "";
            {int _for_low=0, _for_up=X_Sides.Length-1+1;Xint=_for_low-1;
               // Loop form used throughout: the index starts one below the lower bound and is
               // pre-incremented, so here it runs from 0 to Length-1, and an empty input runs no
               // step.
               while (++Xint < _for_up) {
                  // Each step decrements the global activity counter and calls
                  // check_long_operation once the counter drops below zero; the loops in this
                  // class all do the same.
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  if ( "LRTBDZ".Contains( AL4.AL4_system.Single_symbol( X_Sides, Xint)) && !((C_Report)THIS.hard_link.Obj).F_sides.Contains( AL4.AL4_system.Single_symbol( X_Sides, Xint))) {
                     ((C_Report)THIS.hard_link.Obj.write).F_sides += AL4.AL4_system.Single_symbol( X_Sides, Xint);
                  }
               }
            }
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
      }
      /// <summary>
      /// Stores a clone of X_M as the cell margins for later M_Cell calls. M_print_text_commands
      /// and M_rect_desired subtract these margins from a cell's rect before placing text.
      /// </summary>
      public virtual void M_Margins( AL4.Ref_obj X_M) {
         
         AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_margins, ((C_Report.St_margins)X_M.Obj).Clone().Obj);
      }
      /// <summary>
      /// Sets the wrap mode and scale flags for later cells. M_print_text_commands takes its simple
      /// one-command path only when the wrap value is 0 and both flags are false; any other
      /// combination goes through M_adjust_output.
      /// </summary>
      public virtual void M_Wrapping( byte X_Wrap, bool X_Scale_down, bool X_Scale_up) {
         
         ((C_Report)THIS.hard_link.Obj.write).F_wrapping = X_Wrap;
         ((C_Report)THIS.hard_link.Obj.write).F_scale_down = X_Scale_down;
         ((C_Report)THIS.hard_link.Obj.write).F_scale_up = X_Scale_up;
      }
      /// <summary>
      /// Sets the alignment for later cells. The layout code reads horizontal 0 as left, 1 as
      /// right, 2 as center and 3 as justify, and vertical 0 as top, 1 as bottom and 2 as middle.
      /// </summary>
      public virtual void M_Align( byte X_Align, byte X_Vertical_align) {
         
         ((C_Report)THIS.hard_link.Obj.write).F_aligning = X_Align;
         ((C_Report)THIS.hard_link.Obj.write).F_vertical_align = X_Vertical_align;
      }
      /// <summary>
      /// Sets the font face, size and style for later cells. The size is taken only when it lies
      /// strictly between 1 and 255; any other value keeps the previous size. The face name is
      /// interned by M_Cell, not here.
      /// </summary>
      public virtual void M_Font( string X_Font_face, double X_Font_size, string X_Font_style) {
         
         ((C_Report)THIS.hard_link.Obj.write).F_font_face = X_Font_face;
         if ( X_Font_size > 1 && X_Font_size < 255) ((C_Report)THIS.hard_link.Obj.write).F_font_size = X_Font_size;
         
         ((C_Report)THIS.hard_link.Obj.write).F_font_style = 0;
         // The style starts from 0, and each letter found anywhere in X_Font_style ORs in one
         // C_Font style flag. Example: "BU" gives Bold|Underline, and an empty string gives a
         // plain font. Lowercase letters are not recognised.
         if ( X_Font_style.Contains("B")) ((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style|((byte)C_Font.C_Font_style.Bold);
         if ( X_Font_style.Contains("I")) ((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style|((byte)C_Font.C_Font_style.Italic);
         if ( X_Font_style.Contains("U")) ((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style|((byte)C_Font.C_Font_style.Underline);
         if ( X_Font_style.Contains("S")) ((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style|((byte)C_Font.C_Font_style.Strikeout);
      }
      /// <summary>
      /// Sets the foreground color (text and border lines) and the background color (cell fill) for
      /// later cells. M_Draw_page skips fills whose color is 0.
      /// </summary>
      public virtual void M_Colors( int X_Foreground, int X_Background) {
         
         ((C_Report)THIS.hard_link.Obj.write).F_foreground = X_Foreground;
         ((C_Report)THIS.hard_link.Obj.write).F_background = X_Background;
      }
      /// <summary>
      /// Adds a cell to the last band opened by M_Band, taking a snapshot of every current style
      /// setting, so a later change affects only cells added after it. Names are not checked for
      /// duplicates, and the lookups by name act on the first match. X_Value goes into F_Values at
      /// the same index as the cell in F_Cells; the two lists must stay aligned, because text is
      /// looked up by cell index.
      /// </summary>
      public virtual void M_Cell( string X_Name, AL4.Ref_obj X_Rect, string X_Value) {
         
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         try {
            // The band is Count-1 of the band names: the last band opened, or -1 before any M_Band
            // call.
            AL4.AL4_object.Object_assign_hard( ref L_cell, C_Report.St_cell.New().Obj);
            ((C_Report.St_cell)L_cell.Obj.write).f_Band = ((C_Report)THIS.hard_link.Obj).F_Band_names.Count-1;
            ((C_Report.St_cell)L_cell.Obj.write).f_Name = X_Name;
            // f_Bounds is the rect used for layout and f_Bounds0 is a second copy of the same
            // rect. M_Resize computes f_Bounds from f_Bounds0, so repeated resizes do not
            // compound.
            AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_cell)L_cell.Obj.write).f_Bounds, ((C_Geometry.St_rect)X_Rect.Obj).Clone().Obj);
            // The current face is interned further down through M_use_font_face: an empty face
            // gives -1, any other face an index from 1. The text code builds a font of the cell's
            // own only for an index above 0, a set size or a style bit.
            AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_cell)L_cell.Obj.write).f_Bounds0, ((C_Geometry.St_rect)X_Rect.Obj).Clone().Obj);
            ((C_Report.St_cell)L_cell.Obj.write).f_Border = ((C_Report)THIS.hard_link.Obj).F_cell_border;
            ((C_Report.St_cell)L_cell.Obj.write).f_Border_ex = ((C_Report)THIS.hard_link.Obj).F_external_border;
            ((C_Report.St_cell)L_cell.Obj.write).f_Borders = ((C_Report)THIS.hard_link.Obj).F_sides;
            ((C_Report.St_cell)L_cell.Obj.write).f_Wrap = ((C_Report)THIS.hard_link.Obj).F_wrapping;
            ((C_Report.St_cell)L_cell.Obj.write).f_Scale_down = ((C_Report)THIS.hard_link.Obj).F_scale_down;
            ((C_Report.St_cell)L_cell.Obj.write).f_Scale_up = ((C_Report)THIS.hard_link.Obj).F_scale_up;
            ((C_Report.St_cell)L_cell.Obj.write).f_Align = ((C_Report)THIS.hard_link.Obj).F_aligning;
            ((C_Report.St_cell)L_cell.Obj.write).f_Vertical_align = ((C_Report)THIS.hard_link.Obj).F_vertical_align;
            ((C_Report.St_cell)L_cell.Obj.write).f_Font_face_index = THIS.Do.M_use_font_face( ((C_Report)THIS.hard_link.Obj).F_font_face);
            ((C_Report.St_cell)L_cell.Obj.write).f_Font_size = ((C_Report)THIS.hard_link.Obj).F_font_size;
            ((C_Report.St_cell)L_cell.Obj.write).f_Font_style = ((C_Report)THIS.hard_link.Obj).F_font_style;
            AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_cell)L_cell.Obj.write).f_Margins, ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj).Clone().Obj);
            ((C_Report.St_cell)L_cell.Obj.write).f_Background = ((C_Report)THIS.hard_link.Obj).F_background;
            ((C_Report.St_cell)L_cell.Obj.write).f_Foreground = ((C_Report)THIS.hard_link.Obj).F_foreground;
            ((C_Report)THIS.hard_link.Obj.write).F_Cells.Add( L_cell);
            ((C_Report)THIS.hard_link.Obj.write).F_Values.Add( X_Value);
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            // Each local Ref_obj is released with Ref_dec_hard in finally, after success and after
            // an error alike; the other methods follow the same pattern.
            L_cell.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Marks the most recently added cell so its text shows the total page count instead of its
      /// value, so it belongs right after the M_Cell it applies to. M_print_text_commands turns
      /// such a cell's command into a Pager, and M_Draw_page prints M_Count() for it.
      /// </summary>
      public virtual void M_Show_pages_count() {
         
         ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(((C_Report)THIS.hard_link.Obj).F_Cells.Count-1).Obj.write).f_Show_pages_count = true;
      }
      /// <summary>
      /// F_page counts from 0 and F_last_page holds the highest page started, so the total is one
      /// more. A report that never ended a page has 1 page.
      /// </summary>
      public virtual int M_Total_pages() {
         
         int R_total_pages = 0;
         R_total_pages = ((C_Report)THIS.hard_link.Obj).F_last_page+1;
         return R_total_pages;
      }
      /// <summary>
      /// Clamps the index to the range 0 to Count-1 of the band names. With no bands, or with any
      /// negative input, the current band becomes 0. Example: with 3 bands, 7 gives 2 and -4 gives
      /// 0.
      /// </summary>
      public virtual void M_Set_current( int X_New_current) {
         
         if ( X_New_current < 0) {
            ((C_Report)THIS.hard_link.Obj.write).F_Current = 0;
            return;
         }
         if ( X_New_current >= ((C_Report)THIS.hard_link.Obj).F_Band_names.Count) {
            ((C_Report)THIS.hard_link.Obj.write).F_Current = ((C_Report)THIS.hard_link.Obj).F_Band_names.Count-1;
            if ( ((C_Report)THIS.hard_link.Obj).F_Current < 0) ((C_Report)THIS.hard_link.Obj.write).F_Current = 0;
            return;
         }
         
         ((C_Report)THIS.hard_link.Obj.write).F_Current = X_New_current;
      }
      /// <summary>
      /// Returns the name of the current band, which is the band the print, resize, fit and height
      /// methods work on.
      /// </summary>
      public virtual string M_Band_name() {
         
         string R_name_band = "";
         R_name_band = ((C_Report)THIS.hard_link.Obj).F_Band_names.get_str(((C_Report)THIS.hard_link.Obj).F_Current);
         return R_name_band;
      }
      /// <summary>
      /// Makes the first band with this name current and sets the OK flag. A missing name gives -1
      /// from IndexOf, so F_Current becomes -1 and the flag false. Cells added before any M_Band
      /// carry band -1, so a failed select makes exactly those cells current.
      /// </summary>
      public virtual void M_Select( string X_Name_band) {
         
         ((C_Report)THIS.hard_link.Obj.write).F_Current = ((C_Report)THIS.hard_link.Obj).F_Band_names.IndexOf( X_Name_band);
         ((C_Report)THIS.hard_link.Obj.write).F_OK_if_last_change_was_successful = ((C_Report)THIS.hard_link.Obj).F_Current >= 0;
      }
      /// <summary>
      /// Replaces the value of the first cell named X_Cell_name in the current band and sets the OK
      /// flag; if no cell matches, the flag is false and nothing changes. The scan stops at the
      /// first cell of a later band. This relies on M_Band and M_Cell filling bands in order, so
      /// band numbers do not decrease along F_Cells.
      /// </summary>
      public virtual void M_Change( string X_Cell_name, string X_Value) {
         
         int Xi = 0;
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         try {
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  // Each step works on a clone of the stored cell. Only f_Band and f_Name are read
                  // from it, and the value is written into F_Values at the same index Xi.
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Band != ((C_Report)THIS.hard_link.Obj).F_Current) {
                     // Earlier bands are skipped, and the first later band ends the scan.
                     if ( ((C_Report.St_cell)L_cell.Obj).f_Band > ((C_Report)THIS.hard_link.Obj).F_Current) break;
                     continue;
                  }
                  if ( X_Cell_name.Equals( ((C_Report.St_cell)L_cell.Obj).f_Name)) {
                     ((C_Report)THIS.hard_link.Obj.write).F_OK_if_last_change_was_successful = true;
                     ((C_Report)THIS.hard_link.Obj.write).F_Values.set_str( Xi, X_Value);
                     return;
                  }
               }
            }
            ((C_Report)THIS.hard_link.Obj.write).F_OK_if_last_change_was_successful = false;
         }
         finally
         {
            L_cell.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Returns true when each cell of the current band has room for its content. For each cell,
      /// F_index_cell is pointed at it and M_rect_desired measures the rect the content needs; a
      /// width or height above the cell's f_Bounds returns false at once. A band with no cells
      /// fits. F_index_cell is restored in finally after each step, including the early return.
      /// </summary>
      public virtual bool M_Is_fit() {
         
         int Xi = 0;
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.Ref_obj L_rect = C_Geometry.St_rect.New() ;
         bool R_fit = false;
         // Raises the report's hard link count for the length of the call, paired with
         // Ref_dec_hard in finally; the other long methods here do the same.
         THIS.hard_link.Count += 2;
         try {
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current) {
                     int L_sindex_cell = ((C_Report)THIS.hard_link.Obj).F_index_cell;
                     try {
                        ((C_Report)THIS.hard_link.Obj.write).F_index_cell = Xi;
                        // M_rect_desired returns the content rect with the margins added back, so
                        // it compares directly with the cell's full f_Bounds.
                        AL4.AL4_object.Object_assign_hard( ref L_rect, THIS.Do.M_rect_desired().Obj);
                        // A single dimension that is too large is enough to end the check with
                        // false.
                        if ( ((C_Geometry.St_rect)L_rect.Obj).f_Width > ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Width || ((C_Geometry.St_rect)L_rect.Obj).f_Height > ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Height) {
                           return R_fit;
                        }
                     }
                     finally
                     {
                        ((C_Report)THIS.hard_link.Obj.write).F_index_cell = L_sindex_cell;
                     }
                  }
               }
            }
            
            R_fit = true;
            return R_fit;
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_cell.Ref_dec_hard();
            L_rect.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Scales each current-band cell's vertical position and height to X_Percents of the values
      /// in f_Bounds0; X and width stay unchanged. Example: f_Bounds0 at Y 10 with height 20 and
      /// 150 percent give Y 15 and height 30, and 100 percent restores the values from M_Cell.
      /// </summary>
      public virtual void M_Resize( double X_Percents) {
         
         int Xi = 0;
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         try {
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current) {
                     ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Loc.Obj.write).f_Y = AL4.AL4_system.Safe_div( ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds0.Obj).f_Loc.Obj).f_Y*X_Percents, 100);
                     ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj.write).f_Height = AL4.AL4_system.Safe_div( ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds0.Obj).f_Height*X_Percents, 100);
                     ((C_Report)THIS.hard_link.Obj.write).F_Cells.set_obj( Xi, ((C_Report.St_cell)L_cell.Obj).Clone());
                  }
               }
            }
         }
         finally
         {
            L_cell.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Grows the current band in steps of X_Delta percent, starting at 100, until M_Is_fit
      /// reports room for every cell or the next step would pass X_Maximal. The loop bound allows
      /// RealAsInt((X_Maximal-100)/X_Delta)+2 steps, but the percent check ends it earlier.
      /// Example: maximal 130 and delta 10 try 100, 110, 120 and 130; if none fits, the band stays
      /// at 130 percent.
      /// </summary>
      public virtual void M_Resize_to_fit( double X_Maximal, double X_Delta) {
         
         double L_percent = 0;
         int Xi = 0;
         THIS.hard_link.Count += 2;
         try {
            L_percent = 100;
            {int _for_low=0, _for_up=AL4.AL4_system.RealAsInt(AL4.AL4_system.Safe_div(X_Maximal-100, X_Delta))+1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  THIS.Do.M_Resize( L_percent);
                  if ( THIS.Do.M_Is_fit()) {
                     return;
                  }
                  L_percent += X_Delta;
                  if ( L_percent > X_Maximal) {
                     return;
                  }
               }
            }
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Sets the canvas that all text measuring, font switching and page drawing use. It must be
      /// set before bands with text are printed or pages are drawn.
      /// </summary>
      public virtual void M_Destination( AL4.Ref_obj X_Value) {
         
         AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_Canvas, X_Value.Obj);
      }
      /// <summary>
      /// Prints the current band with page breaks but without horizontal wrapping, moving by
      /// C_Relative_move.Down; the result of M_Print_band is discarded.
      /// </summary>
      public virtual void M_Print_down() {
         
         THIS.hard_link.Count += 2;
         try {
            THIS.Do.M_Print_band( false, true, ((byte)C_Report.C_Relative_move.Down));
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Prints the current band with horizontal wrapping and page breaks, moving by
      /// C_Relative_move.Right; the result of M_Print_band is discarded.
      /// </summary>
      public virtual void M_Print_right() {
         
         THIS.hard_link.Count += 2;
         try {
            THIS.Do.M_Print_band( true, true, ((byte)C_Report.C_Relative_move.Right));
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Places the current band at F_Position and emits drawing commands for its cells; returns
      /// false when it refuses to print. A first pass measures the band's extents there. Overflow
      /// past the right edge then wraps (X_Wrap) or refuses, and overflow at the bottom starts a
      /// new page (X_Next_page) or refuses. Refusal happens only when X_Move is not 0, so with
      /// X_Move 0 the band prints where it is. A second pass writes the commands, and X_Move
      /// updates F_Position.
      /// </summary>
      public virtual bool M_Print_band( bool X_Wrap, bool X_Next_page, byte X_Move) {
         
         double L_r = 0;
         double L_b = 0;
         double L_max_r = 0;
         double L_max_b = 0;
         int Xi = 0;
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.Ref_obj L_rect = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_origin = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_origin_r = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_loc_r = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_command = C_Report.St_command.New() ;
         AL4.Ref_obj L_r_bt = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_tl = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_r_b = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_l_b = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_rt = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_rb = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_tr = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_bl = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_z_bl = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_z_tr = C_Geometry.St_point.New() ;
         bool R_fit = false;
         THIS.hard_link.Count += 2;
         try {
            // L_r and L_b are the band's left and top offsets, and cell bounds are relative to
            // them. L_max_r and L_max_b start at the same point and grow to the band's right and
            // bottom edges.
            L_r = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_X;
            L_b = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y;
            L_max_r = L_r;
            L_max_b = L_b;
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current) {
                     // Example: a cell at (0,0) sized 100x20, with the position at (56.6,28.34),
                     // reaches right 156.6 and bottom 48.34.
                     AL4.AL4_object.Object_assign_hard( ref L_rect, C_Geometry.M_Offset_rect(((C_Report.St_cell)L_cell.Obj).f_Bounds, L_r, L_b).Obj);
                     if ( L_max_r < C_Geometry.M_Right(L_rect)) L_max_r = C_Geometry.M_Right(L_rect);
                     if ( L_max_b < C_Geometry.M_Bottom(L_rect)) L_max_b = C_Geometry.M_Bottom(L_rect);
                  }
               }
            }
            // The band must pass the right margin edge and must not already start at the left
            // margin. A band wider than the printable width that starts at the left margin is
            // printed anyway, since moving it would not help.
            if ( L_max_r > THIS.Do.M_Page_width()-THIS.Do.M_Page_margin_right() && L_r > THIS.Do.M_Page_margin_left()) {
               if ( X_Wrap) {
                  // Wrapping starts the band under the lowest edge reached so far, back at the
                  // left margin. Its extents move with it, so the page-break test and the move
                  // below see the band where it now lies.
                  L_max_r = L_max_r-L_r+THIS.Do.M_Page_margin_left();
                  double L_height = L_max_b-L_b;
                  L_b = L_max_b;
                  L_max_b = L_b+L_height;
                  L_r = THIS.Do.M_Page_margin_left();
               } else if ( X_Move != 0)
               {
                  // With wrapping off and a move requested, an overflowing band is not printed: no
                  // commands are written, F_Position is unchanged and false is returned.
                  return R_fit;
               }
            }
            // A bottom at or beyond the bottom margin edge counts as overflow. As with the right
            // edge, a band already at the top margin is printed even if it is taller than the
            // page.
            if ( L_max_b >= THIS.Do.M_Page_height()-THIS.Do.M_Page_margin_bottom() && L_b > THIS.Do.M_Page_margin_top()) {
               if ( X_Next_page) {
                  // M_End_page moves F_Position to the new page's top-left margin and increments
                  // F_page, so the commands below carry the new page number.
                  THIS.Do.M_End_page();
                  // Keeps the band's height and width while moving it to the new page's top-left
                  // corner. With L_b 700, L_max_b 760 and a new top of 28.34, L_max_b becomes 88.34.
                  L_max_b = L_max_b-L_b+((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y;
                  L_max_r = L_max_r-L_r+((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_X;
                  L_b = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y;
                  L_r = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_X;
               } else if ( X_Move != 0)
               {
                  // Same refusal as for the right edge: nothing is emitted and false is returned.
                  return R_fit;
               }
            }
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  // Second pass: for each cell of the current band, in list order, emit a Fill for
                  // its rect, then its border strokes, then its text. M_Draw_page replays in this
                  // order, so text is painted over fill and borders.
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current) {
                     // L_origin is the cell's top-left and L_loc_r its bottom-right, both shifted
                     // by the band offset.
                     AL4.AL4_object.Object_assign_hard( ref L_origin, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Loc, L_r, L_b).Obj);
                     AL4.AL4_object.Object_assign_hard( ref L_origin_r, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds), C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds)).Obj);
                     AL4.AL4_object.Object_assign_hard( ref L_loc_r, C_Geometry.M_Offset_pt(L_origin_r, L_r, L_b).Obj);
                     // The Fill command carries the cell's background and transparency.
                     // M_Draw_page also uses its rect as the clip for the text commands that
                     // follow it.
                     AL4.AL4_object.Object_assign_hard( ref L_command, C_Report.St_command.New().Obj);
                     ((C_Report.St_command)L_command.Obj.write).f_Kind = (byte)C_Report.C_Report_commands.Fill;
                     ((C_Report.St_command)L_command.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
                     AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point1, ((C_Geometry.St_point)L_origin.Obj).Clone().Obj);
                     AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point2, ((C_Geometry.St_point)L_loc_r.Obj).Clone().Obj);
                     ((C_Report.St_command)L_command.Obj.write).f_Color = ((C_Report.St_cell)L_cell.Obj).f_Background;
                     ((C_Report.St_command)L_command.Obj.write).f_Transparent = ((C_Report.St_cell)L_cell.Obj).f_Transparent;
                     ((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add( L_command);
                     ((C_Report)THIS.hard_link.Obj.write).F_all_text.Add( "");
                     // Each border side sets F_line_ex for one M_line_command call and restores it
                     // in finally; F_line_ex selects the external width. The left edge is external
                     // when the cell's left lies at or left of the band's left offset L_r.
                     if ( ((C_Report.St_cell)L_cell.Obj).f_Borders.Contains("L")) {
                        bool L_sline_ex = ((C_Report)THIS.hard_link.Obj).F_line_ex;
                        try {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = ((C_Geometry.St_point)L_origin.Obj).f_X <= L_r;
                           AL4.AL4_object.Object_assign_hard( ref L_r_bt, C_Geometry.M_Pt(((C_Geometry.St_point)L_origin.Obj).f_X, ((C_Geometry.St_point)L_loc_r.Obj).f_Y).Obj);
                           THIS.Do.M_line_command( L_origin, L_r_bt, L_cell);
                        }
                        finally
                        {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = L_sline_ex;
                        }
                     }
                     // Top edge: external when the cell's top lies at or above the band top L_b.
                     if ( ((C_Report.St_cell)L_cell.Obj).f_Borders.Contains("T")) {
                        bool L_sline_ex = ((C_Report)THIS.hard_link.Obj).F_line_ex;
                        try {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = ((C_Geometry.St_point)L_origin.Obj).f_Y <= L_b;
                           AL4.AL4_object.Object_assign_hard( ref L_tl, C_Geometry.M_Pt(((C_Geometry.St_point)L_loc_r.Obj).f_X, ((C_Geometry.St_point)L_origin.Obj).f_Y).Obj);
                           THIS.Do.M_line_command( L_origin, L_tl, L_cell);
                        }
                        finally
                        {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = L_sline_ex;
                        }
                     }
                     // Right edge: external when the cell's right reaches L_max_r, the band's
                     // right extent from the first pass. Example: for cells spanning 0 to 100 and
                     // 100 to 180 within the band, only the second cell gets an external right
                     // edge.
                     if ( ((C_Report.St_cell)L_cell.Obj).f_Borders.Contains("R")) {
                        bool L_sline_ex = ((C_Report)THIS.hard_link.Obj).F_line_ex;
                        try {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = ((C_Geometry.St_point)L_loc_r.Obj).f_X >= L_max_r;
                           AL4.AL4_object.Object_assign_hard( ref L_r_b, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Top(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                           AL4.AL4_object.Object_assign_hard( ref L_rt, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                           THIS.Do.M_line_command( L_r_b, L_rt, L_cell);
                        }
                        finally
                        {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = L_sline_ex;
                        }
                     }
                     // Bottom edge: external when the cell's bottom reaches the band's bottom
                     // extent L_max_b.
                     if ( ((C_Report.St_cell)L_cell.Obj).f_Borders.Contains("B")) {
                        bool L_sline_ex = ((C_Report)THIS.hard_link.Obj).F_line_ex;
                        try {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = ((C_Geometry.St_point)L_loc_r.Obj).f_Y >= L_max_b;
                           AL4.AL4_object.Object_assign_hard( ref L_l_b, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                           AL4.AL4_object.Object_assign_hard( ref L_rb, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                           THIS.Do.M_line_command( L_l_b, L_rb, L_cell);
                        }
                        finally
                        {
                           ((C_Report)THIS.hard_link.Obj.write).F_line_ex = L_sline_ex;
                        }
                     }
                     // Diagonals do not set F_line_ex, so their width follows whatever value the
                     // flag held before the band; D runs from the top-left to the bottom-right
                     // corner.
                     if ( ((C_Report.St_cell)L_cell.Obj).f_Borders.Contains("D")) {
                        AL4.AL4_object.Object_assign_hard( ref L_tr, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Top(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                        AL4.AL4_object.Object_assign_hard( ref L_bl, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                        THIS.Do.M_line_command( L_tr, L_bl, L_cell);
                     }
                     // Z runs from the bottom-left to the top-right corner.
                     if ( ((C_Report.St_cell)L_cell.Obj).f_Borders.Contains("Z")) {
                        AL4.AL4_object.Object_assign_hard( ref L_z_bl, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                        AL4.AL4_object.Object_assign_hard( ref L_z_tr, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_r, C_Geometry.M_Top(((C_Report.St_cell)L_cell.Obj).f_Bounds)+L_b).Obj);
                        THIS.Do.M_line_command( L_z_bl, L_z_tr, L_cell);
                     }
                     // The cell's rect on the page is passed to M_print_text_commands along with
                     // the cell index, which becomes F_index_cell there.
                     AL4.AL4_object.Object_assign_hard( ref L_rect, C_Geometry.M_Offset_rect(((C_Report.St_cell)L_cell.Obj).f_Bounds, L_r, L_b).Obj);
                     if ( L_max_r < C_Geometry.M_Right(L_rect)) L_max_r = C_Geometry.M_Right(L_rect);
                     if ( L_max_b < C_Geometry.M_Bottom(L_rect)) L_max_b = C_Geometry.M_Bottom(L_rect);
                     THIS.Do.M_print_text_commands( L_rect, Xi);
                  }
               }
            }
            // X_Move 1 sets the next position to the band's left and bottom, 2 to its right and
            // top; 0 and any other value leave F_Position unchanged. After a wrap or a page break,
            // L_r and L_b hold the band's new place, so the move follows it.
            switch( X_Move) {
               case 1:  AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt( L_r, L_max_b).Obj) ;  break;
               case 2:  AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt( L_max_r, L_b).Obj) ;  break;
               case 0:   break;
            }
            R_fit = true;
            return R_fit;
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
            // After a swallowed OutOfMemoryException the band counts as not printed.
            return false;
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_cell.Ref_dec_hard();
            L_rect.Ref_dec_hard();
            L_origin.Ref_dec_hard();
            L_origin_r.Ref_dec_hard();
            L_loc_r.Ref_dec_hard();
            L_command.Ref_dec_hard();
            L_r_bt.Ref_dec_hard();
            L_tl.Ref_dec_hard();
            L_r_b.Ref_dec_hard();
            L_rt.Ref_dec_hard();
            L_l_b.Ref_dec_hard();
            L_rb.Ref_dec_hard();
            L_tr.Ref_dec_hard();
            L_bl.Ref_dec_hard();
            L_z_bl.Ref_dec_hard();
            L_z_tr.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Appends a Stroke command from X_P1 to X_P2 on the current page, in the cell's foreground
      /// color. The width is the cell's f_Border, or f_Border_ex while M_Print_band has F_line_ex
      /// set. An empty text entry keeps F_all_text aligned with the commands.
      /// </summary>
      public virtual void M_line_command( AL4.Ref_obj X_P1, AL4.Ref_obj X_P2, AL4.Ref_obj X_C) {
         
         double L_width_outline = 0;
         AL4.Ref_obj L_command = C_Report.St_command.New() ;
         try {
            L_width_outline = ((C_Report.St_cell)X_C.Obj).f_Border;
            if ( ((C_Report)THIS.hard_link.Obj).F_line_ex) L_width_outline = ((C_Report.St_cell)X_C.Obj).f_Border_ex;
            AL4.AL4_object.Object_assign_hard( ref L_command, C_Report.St_command.New().Obj);
            ((C_Report.St_command)L_command.Obj.write).f_Kind = ((byte)C_Report.C_Report_commands.Stroke);
            ((C_Report.St_command)L_command.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
            AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point1, ((C_Geometry.St_point)X_P1.Obj).Clone().Obj);
            AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point2, ((C_Geometry.St_point)X_P2.Obj).Clone().Obj);
            ((C_Report.St_command)L_command.Obj.write).f_Color = ((C_Report.St_cell)X_C.Obj).f_Foreground;
            ((C_Report.St_command)L_command.Obj.write).f_Line_width = L_width_outline;
            ((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add( L_command);
            ((C_Report)THIS.hard_link.Obj.write).F_all_text.Add( "");
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            L_command.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Lays out the value of cell F_index_cell inside X_Dest and returns the rect it takes up:
      /// X_Dest's top-left, the width of the widest row and the sum of the row heights. The value
      /// is split at newlines and each line is trimmed on the right. A line that fits, or any line
      /// when the cell's wrap is 0, takes one row; other lines are cut into runs and refilled by
      /// M_get_maximal_portion. Rows become text commands only while F_make_commands is set;
      /// otherwise the call only measures.
      /// </summary>
      public virtual AL4.Ref_obj M_calculate_out( AL4.Ref_obj X_Dest, bool X_Syllabels) {
         
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         string L_value = "";
         AL4.DynAStr L_buffer_segs = new AL4.DynAStr();
         AL4.DynAStr L_seg_nxt = new AL4.DynAStr();
         AL4.DynABool L_wsyl_nbr = new AL4.DynABool();
         string L_seg = "";
         AL4.Ref_obj L_r = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_rs = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_rr = C_Geometry.St_rect.New() ;
         int L_sbreak_here = 0;
         bool L_fl_1 = false;
         int Xi = 0;
         bool L_wsyl_nb = false;
         int Xi_20 = 0;
         string L_seg2 = "";
         AL4.Ref_obj L_r_0 = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_rs_1 = C_Geometry.St_rect.New() ;
         AL4.Ref_obj R_r = C_Geometry.St_rect.New() ;
         THIS.hard_link.Count += 2;
         try {
            // The cell is found through F_index_cell, so callers point it at the cell first.
            // M_print_text_commands, M_Is_fit and M_Desired_rect do so and restore the old value
            // afterwards.
            AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
            // R_r starts at X_Dest's position with zero size and grows as rows are added;
            // M_Bottom(R_r) is where the next row goes.
            AL4.AL4_object.Object_assign_hard( ref R_r, ((C_Geometry.St_rect)X_Dest.Obj).Clone().Obj);
            ((C_Geometry.St_rect)R_r.Obj.write).f_Width = 0;
            ((C_Geometry.St_rect)R_r.Obj.write).f_Height = 0;
            
            L_value = ((C_Report)THIS.hard_link.Obj).F_Values.get_str(((C_Report)THIS.hard_link.Obj).F_index_cell);
            L_buffer_segs.Delete_range(0, int.MaxValue);
            // Example: "Total\nSum  " splits into two lines, and the second becomes "Sum" once
            // trimmed on the right.
            C_String_functions.M_Split( L_buffer_segs, L_value, "\n");
            L_seg_nxt.Delete_range(0, int.MaxValue);
            L_wsyl_nbr.Delete_range(0, int.MaxValue);
            int _for_up_count1 = L_buffer_segs.Count;
            {int _for_low=0, _for_up=_for_up_count1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  L_seg = L_buffer_segs.get_str(Xi);
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  L_seg = C_String_functions.M_TrimR(L_seg);
                  L_buffer_segs.set_str(Xi, L_seg);
                  // Measuring uses the canvas's current font, which M_adjust_output or the caller
                  // has already set for this cell.
                  AL4.AL4_object.Object_assign_hard( ref L_r, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(L_seg).Obj);
                  // Here a line exactly as wide as X_Dest still fits, whereas
                  // M_get_maximal_portion treats equal width as too wide.
                  if ( ((C_Geometry.St_rect)L_r.Obj).f_Width <= ((C_Geometry.St_rect)X_Dest.Obj).f_Width) {
                     if ( ((C_Report)THIS.hard_link.Obj).F_make_commands) {
                        AL4.AL4_object.Object_assign_hard( ref L_rs, C_Geometry.St_rect.New().Obj);
                        AL4.AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect)L_rs.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(R_r)).Obj);
                        ((C_Geometry.St_rect)L_rs.Obj.write).f_Width = ((C_Geometry.St_rect)L_r.Obj).f_Width;
                        ((C_Geometry.St_rect)L_rs.Obj.write).f_Height = ((C_Geometry.St_rect)L_r.Obj).f_Height;
                        THIS.Do.M_make_single_command( L_rs, L_seg);
                     }
                     ((C_Geometry.St_rect)R_r.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values( ((C_Geometry.St_rect)R_r.Obj).f_Width, ((C_Geometry.St_rect)L_r.Obj).f_Width);
                     ((C_Geometry.St_rect)R_r.Obj.write).f_Height = ((C_Geometry.St_rect)R_r.Obj).f_Height+((C_Geometry.St_rect)L_r.Obj).f_Height;
                     
                  } else if ( ((C_Report.St_cell)L_cell.Obj).f_Wrap == 0) {
                     // With wrapping off, an overlong line is emitted unbroken and its full width
                     // counts, so the result can be wider than X_Dest. M_adjust_output reads that
                     // as overflow.
                     if ( ((C_Report)THIS.hard_link.Obj).F_make_commands) {
                        AL4.AL4_object.Object_assign_hard( ref L_rr, C_Geometry.St_rect.New().Obj);
                        AL4.AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect)L_rr.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(R_r)).Obj);
                        ((C_Geometry.St_rect)L_rr.Obj.write).f_Width = ((C_Geometry.St_rect)L_r.Obj).f_Width;
                        ((C_Geometry.St_rect)L_rr.Obj.write).f_Height = ((C_Geometry.St_rect)L_r.Obj).f_Height;
                        THIS.Do.M_make_single_command( L_rr, L_seg);
                     }
                     ((C_Geometry.St_rect)R_r.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values( ((C_Geometry.St_rect)R_r.Obj).f_Width, ((C_Geometry.St_rect)L_r.Obj).f_Width);
                     ((C_Geometry.St_rect)R_r.Obj.write).f_Height = ((C_Geometry.St_rect)R_r.Obj).f_Height+((C_Geometry.St_rect)L_r.Obj).f_Height;
                  } else
                  {
                     // Wrap path: the line is split into alternating runs of word characters and
                     // other characters. A word character is an ASCII letter, digit or underscore,
                     // or any character whose lower and upper case differ. The index runs one past
                     // the end to close the last run. Example: "ab, cd" gives "ab", ", " and "cd".
                     L_wsyl_nbr.Clear();
                     L_seg_nxt.Clear();
                     L_sbreak_here = 0;
                     L_fl_1 = false;
                     {int _for_low_2=0, _for_up_2=L_seg.Length+1;Xi_20=_for_low_2-1;
                        while (++Xi_20 < _for_up_2) {
                           if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                           L_wsyl_nb = Xi_20 < L_seg.Length && ("0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".Contains( AL4.AL4_system.Single_symbol( L_seg, Xi_20)) || !C_String_functions.M_Lower(AL4.AL4_system.Single_symbol( L_seg, Xi_20)).Equals(C_String_functions.M_Upper(AL4.AL4_system.Single_symbol( L_seg, Xi_20))));
                           if ( Xi_20 >= L_seg.Length || L_wsyl_nb != L_fl_1) {
                              L_fl_1 = L_wsyl_nb;
                              // A change at index 0 only sets the flag, because there is no
                              // earlier run to close.
                              if ( Xi_20 != 0) {
                                 L_seg_nxt.Add( AL4.AL4_system.Substring(L_seg, L_sbreak_here, Xi_20-1));
                                 L_sbreak_here = Xi_20;
                              }
                           }
                        }
                     }
                     // With syllable splitting, C_Report.M_separate_by_syllabels is applied to
                     // each run, from the last to the first, together with L_wsyl_nbr.
                     // M_get_maximal_portion reads a true flag in that list as a hyphen to add
                     // when a row ends after that run.
                     if ( X_Syllabels) {
                        {int _for_low_2=L_seg_nxt.Count-1, _for_up_2=0-1;Xi_20=_for_low_2+1;
                           while (--Xi_20 > _for_up_2) {
                              if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                              C_Report.M_separate_by_syllabels( L_seg_nxt, L_wsyl_nbr, Xi_20);
                           }
                        }
                     }
                     L_sbreak_here = 0;
                     // Each step takes the longest row that fits from the front of L_seg_nxt, and
                     // M_get_maximal_portion removes those runs. The loop allows one step more
                     // than the run count and stops once the list is empty. Each row is trimmed at
                     // both ends, so a space run at a break is not printed.
                     int _for_up_count12 = L_seg_nxt.Count;
                     {int _for_low_2=0, _for_up_2=_for_up_count12+1;Xi_20=_for_low_2-1;
                        while (++Xi_20 < _for_up_2) {
                           if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                           if ( L_seg_nxt.Count == 0) break;
                           L_seg2 = C_String_functions.M_Trim(THIS.Do.M_get_maximal_portion( L_seg_nxt, L_wsyl_nbr, ((C_Geometry.St_rect)X_Dest.Obj).f_Width));
                           AL4.AL4_object.Object_assign_hard( ref L_r_0, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(L_seg2).Obj);
                           if ( ((C_Report)THIS.hard_link.Obj).F_make_commands) {
                              AL4.AL4_object.Object_assign_hard( ref L_rs_1, C_Geometry.St_rect.New().Obj);
                              AL4.AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect)L_rs_1.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(R_r)).Obj);
                              ((C_Geometry.St_rect)L_rs_1.Obj.write).f_Width = ((C_Geometry.St_rect)L_r_0.Obj).f_Width;
                              ((C_Geometry.St_rect)L_rs_1.Obj.write).f_Height = ((C_Geometry.St_rect)L_r_0.Obj).f_Height;
                              THIS.Do.M_make_single_command( L_rs_1, L_seg2);
                           }
                           ((C_Geometry.St_rect)R_r.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values( ((C_Geometry.St_rect)R_r.Obj).f_Width, ((C_Geometry.St_rect)L_r_0.Obj).f_Width);
                           ((C_Geometry.St_rect)R_r.Obj.write).f_Height = ((C_Geometry.St_rect)R_r.Obj).f_Height+((C_Geometry.St_rect)L_r_0.Obj).f_Height;
                        }
                     }
                  }
               }
            }
            // R_r is returned without being released; the caller assigns it into F_out_r or a
            // local.
            return R_r;
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
            // After a swallowed OutOfMemoryException the shared empty rect is returned instead.
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_cell.Ref_dec_hard();
            L_buffer_segs.Clear();
            L_seg_nxt.Clear();
            L_wsyl_nbr.Clear();
            L_r.Ref_dec_hard();
            L_rs.Ref_dec_hard();
            L_rr.Ref_dec_hard();
            L_r_0.Ref_dec_hard();
            L_rs_1.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Returns the longest prefix of X_Words whose measured width stays below X_Width_max, and
      /// removes those runs and their flags from the front of both lists. When the candidate that
      /// includes run i reaches the limit, the row ends before run i, with a hyphen if the run
      /// before it carries a break flag. If the first run is already too wide it is returned alone,
      /// so each call consumes at least one run. When everything fits, both lists are emptied.
      /// </summary>
      public virtual string M_get_maximal_portion( AL4.ArrayStr X_Words, AL4.ArrayBool X_Word_br, double X_Width_max) {
         
         string L_word = "";
         string L_seg = "";
         AL4.Ref_obj L_r_0 = C_Geometry.St_rect.New() ;
         int L_break_override_index = 0;
         int Xi = 0;
         string R_seg = "";
         THIS.hard_link.Count += 2;
         try {
            AL4.ArrayStr _for_arg0_2 = X_Words;
            int _for_up_3 = _for_arg0_2.Count;
            int Xi_2 = 0;
            for (; Xi_2 < _for_up_3; Xi_2++) {
               L_word = _for_arg0_2.get_str(Xi_2);
               if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
               // The candidate is measured with a trailing hyphen when this run has a break flag,
               // since the row may end right after it.
               L_seg = R_seg+L_word;
               if ( X_Word_br.get_bool(Xi_2)) L_seg += "-";
               AL4.AL4_object.Object_assign_hard( ref L_r_0, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(L_seg).Obj);
               // Example with no break flags: runs "aa", " " and "bb" give candidates measuring
               // 12, 15 and 33 against a limit of 30. The row "aa " is returned, two runs are
               // deleted, "bb" stays for the next row, and the caller trims the row to "aa".
               if ( ((C_Geometry.St_rect)L_r_0.Obj).f_Width >= X_Width_max) {
                  if ( X_Word_br.get_bool(Xi_2-1)) R_seg += "-";
                  L_break_override_index = Xi_2;
                  // No run fitted before this one, so the over-wide candidate is taken and one
                  // more run is deleted.
                  if ( "".Equals( R_seg)) {
                     R_seg = L_seg;
                     L_break_override_index += 1;
                  }
                  {int _for_low=0, _for_up=L_break_override_index-1+1;Xi=_for_low-1;
                     while (++Xi < _for_up) {
                        if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                        X_Words.Delete(0);
                        X_Word_br.Delete(0);
                     }
                  }
                  return R_seg;
               }
               R_seg += L_word;
            }
            X_Words.Clear();
            X_Word_br.Clear();
            return R_seg;
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
            return "";
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_r_0.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Chooses the font size and wrap style for cell F_index_cell inside X_Dest. It leaves the
      /// font on the canvas and the measured layout in F_out_r, and returns true when that layout
      /// used syllable splitting. Step 0 measures at the cell's size. With f_Scale_down each later
      /// step lowers the size by 0.1, down to a floor of 2, until the text fits; with f_Scale_up
      /// each step raises it by 1 until it overflows; with neither flag the method stops after step
      /// 0. At most 101 steps run.
      /// </summary>
      public virtual bool M_adjust_output( AL4.Ref_obj X_Dest) {
         
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         double L_Size0 = 0;
         bool L_scale_0 = false;
         bool L_scale_1 = false;
         int Xi = 0;
         double L_afsize = 0;
         bool L_min_size = false;
         bool R_out_by_syllabels = false;
         THIS.hard_link.Count += 2;
         try {
            AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
            L_Size0 = ((C_Report.St_cell)L_cell.Obj).f_Font_size;
            L_scale_0 = ((C_Report.St_cell)L_cell.Obj).f_Scale_down;
            L_scale_1 = ((C_Report.St_cell)L_cell.Obj).f_Scale_up;
            // F_out_r starts as a clone of X_Dest, so it holds a rect before the first
            // measurement.
            AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, ((C_Geometry.St_rect)X_Dest.Obj).Clone().Obj);
            {int _for_low=0, _for_up=100+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  if ( L_scale_0 && Xi > 0) {
                     // Example: size 10 gives 9.9 at step 1 and 9.5 at step 5. Once the value
                     // would fall below 2, the font is set to 2 and the loop ends without
                     // measuring again. When both flags are set, this branch decides the size.
                     L_afsize = L_Size0-Xi*0.1;
                     if ( L_afsize < 2) {
                        L_afsize = 2;
                        L_min_size = true;
                     }
                     ((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = L_afsize;
                     if ( L_min_size) break;
                  } else
                   if ( L_scale_1 && Xi > 0) {
                     // Scaling up moves in whole points: size 10 becomes 11, then 12, and so on.
                     L_afsize = L_Size0+Xi;
                     ((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = L_afsize;
                  } else
                  {
                     // With neither flag set, the loop returns at step 1, keeping the result
                     // measured at the cell's size.
                     if ( Xi > 0) {
                        return R_out_by_syllabels;
                     }
                     L_afsize = L_Size0;
                     ((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = L_afsize;
                  }
                  // When the wrap mode is not Syllabels, or F_Syllabels_second is set, layout
                  // first tries plain breaks and falls back to syllables only if the result
                  // overflows and the wrap mode is Syllabels. Otherwise syllables are used
                  // straight away.
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Wrap != ((byte)C_Report.C_Wrapping.Syllabels) || ((C_Report)THIS.hard_link.Obj).F_Syllabels_second) {
                     AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, THIS.Do.M_calculate_out( X_Dest, false).Obj);
                     R_out_by_syllabels = false;
                     if ( (((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width > ((C_Geometry.St_rect)X_Dest.Obj).f_Width || ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height > ((C_Geometry.St_rect)X_Dest.Obj).f_Height) && ((C_Report.St_cell)L_cell.Obj).f_Wrap == ((byte)C_Report.C_Wrapping.Syllabels)) {
                        R_out_by_syllabels = true;
                        AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, THIS.Do.M_calculate_out( X_Dest, true).Obj);
                     }
                  } else
                  {
                     R_out_by_syllabels = true;
                     AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, THIS.Do.M_calculate_out( X_Dest, true).Obj);
                  }
                  // At the first overflowing size the report's F_scale_up is cleared. Unless the
                  // report's F_scale_down is set or this is step 0, the canvas font goes back one
                  // point and the method returns. Example: size 10 that fits at 12 but not at 13
                  // ends with the font at 12.
                  if ( L_scale_1) {
                     if ( ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width > ((C_Geometry.St_rect)X_Dest.Obj).f_Width || ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height > ((C_Geometry.St_rect)X_Dest.Obj).f_Height) {
                        ((C_Report)THIS.hard_link.Obj.write).F_scale_up = false;
                        if ( ((C_Report)THIS.hard_link.Obj).F_scale_down || Xi <= 0) {
                           continue;
                        }
                        L_afsize -= 1;
                        ((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = L_afsize;
                        return R_out_by_syllabels;
                     }
                  }
                  // Shrinking stops at the first size whose layout fits in both width and height.
                  if ( L_scale_0) {
                     if ( ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width <= ((C_Geometry.St_rect)X_Dest.Obj).f_Width && ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height <= ((C_Geometry.St_rect)X_Dest.Obj).f_Height) {
                        return R_out_by_syllabels;
                     }
                  }
               }
            }
            // Reached when the steps run out; the last size tried stays on the canvas.
            return R_out_by_syllabels;
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_cell.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Emits the text commands for cell X_Index inside X_Dest, the cell's rect already placed on
      /// the page. It points F_index_cell at the cell and switches the canvas font to the cell's
      /// own face, size and style, then restores both. Text goes into X_Dest reduced by the cell
      /// margins. A plain cell, with no wrap and no scaling, gets one Text or Pager command placed
      /// by alignment. Any other cell goes through M_adjust_output and M_calculate_out, which emit
      /// one command per row.
      /// </summary>
      public virtual void M_print_text_commands( AL4.Ref_obj X_Dest, int X_Index) {
         
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.Ref_obj L_prev_template = C_Font.NoneObj_C_Font.hard_link ;
         AL4.Ref_obj L_font_mod = C_Font.NoneObj_C_Font.hard_link ;
         string L_value = "";
         AL4.Ref_obj L_r = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_r_m = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_command = C_Report.St_command.New() ;
         bool L_do_adjust = false;
         AL4.Ref_obj L_r_a = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_adjust = C_Geometry.St_rect.New() ;
         THIS.hard_link.Count += 2;
         try {
            AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(X_Index).Obj).Clone().Obj);
            int L_current_index = ((C_Report)THIS.hard_link.Obj).F_index_cell;
            try {
               ((C_Report)THIS.hard_link.Obj.write).F_index_cell = X_Index;
               // The canvas font is saved here and set back once the text commands have been made.
               AL4.AL4_object.Object_assign_hard( ref L_prev_template, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj);
               // A font of the cell's own is built only when a face was interned (index above 0),
               // a size is set or a style bit is on. Style bits 1, 2, 4 and 8 map to style slots 0
               // to 3.
               if ( ((C_Report.St_cell)L_cell.Obj).f_Font_face_index > 0 || ((C_Report.St_cell)L_cell.Obj).f_Font_size > 0 || ((C_Report.St_cell)L_cell.Obj).f_Font_style != 0) {
                  AL4.AL4_object.Object_assign_hard_noincref( ref L_font_mod, C_Font.M_New_font(((C_Report)THIS.hard_link.Obj).F_all_font_faces.get_str(((C_Report.St_cell)L_cell.Obj).f_Font_face_index), ((C_Report.St_cell)L_cell.Obj).f_Font_size).Obj);
                  ((C_Font)L_font_mod.Obj).Do.M_Set_style( 0, !((1&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                  ((C_Font)L_font_mod.Obj).Do.M_Set_style( 1, !((2&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                  ((C_Font)L_font_mod.Obj).Do.M_Set_style( 2, !((4&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                  ((C_Font)L_font_mod.Obj).Do.M_Set_style( 3, !((8&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                  ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font( L_font_mod);
               }
               L_value = ((C_Report)THIS.hard_link.Obj).F_Values.get_str(((C_Report)THIS.hard_link.Obj).F_index_cell);
               // Example: X_Dest at (100,200) sized 80x20, with margins 4 left, 4 right, 0 top and
               // 0 bottom, gives an inner rect at (104,200) sized 72x20.
               AL4.AL4_object.Object_assign_hard( ref L_r, C_Geometry.M_Offset_rect(X_Dest, ((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left, ((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Top).Obj);
               ((C_Geometry.St_rect)L_r.Obj.write).f_Width = ((C_Geometry.St_rect)L_r.Obj).f_Width-(((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Right+((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left);
               ((C_Geometry.St_rect)L_r.Obj.write).f_Height = ((C_Geometry.St_rect)L_r.Obj).f_Height-(((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Bottom+((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Top);
               // The plain path measures the whole value and emits it as a single command.
               if ( ((C_Report.St_cell)L_cell.Obj).f_Wrap == 0 && !((C_Report.St_cell)L_cell.Obj).f_Scale_down && !((C_Report.St_cell)L_cell.Obj).f_Scale_up) {
                  AL4.AL4_object.Object_assign_hard( ref L_r_m, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(((C_Report)THIS.hard_link.Obj).F_Values.get_str(X_Index)).Obj);
                  AL4.AL4_object.Object_assign_hard( ref L_command, C_Report.St_command.New().Obj);
                  ((C_Report.St_command)L_command.Obj.write).f_Kind = ((byte)C_Report.C_Report_commands.Text);
                  ((C_Report.St_command)L_command.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
                  ((C_Report.St_command)L_command.Obj.write).f_Font_face_index = ((C_Report.St_cell)L_cell.Obj).f_Font_face_index;
                  ((C_Report.St_command)L_command.Obj.write).f_Font_size = ((C_Report.St_cell)L_cell.Obj).f_Font_size;
                  ((C_Report.St_command)L_command.Obj.write).f_Font_style = ((C_Report.St_cell)L_cell.Obj).f_Font_style;
                  ((C_Report.St_command)L_command.Obj.write).f_Color = ((C_Report.St_cell)L_cell.Obj).f_Foreground;
                  ((C_Report.St_command)L_command.Obj.write).f_Show_pages_count = ((C_Report.St_cell)L_cell.Obj).f_Show_pages_count;
                  AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point1, ((C_Geometry.St_point)((C_Geometry.St_rect)L_r.Obj).f_Loc.Obj).Clone().Obj);
                  // Point2 is the bottom-right of the outer rect X_Dest, not of the inner rect.
                  AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point2, C_Geometry.M_Pt(C_Geometry.M_Right( X_Dest), C_Geometry.M_Bottom( X_Dest)).Obj);
                  switch( ((C_Report.St_cell)L_cell.Obj).f_Vertical_align) {
                     // Middle example: an inner height of 20 and a text height of 12 move the text
                     // down by 4.
                     case 2 /* Middle */: ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj.write).f_Y = ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_Y+AL4.AL4_system.Safe_div( ((C_Geometry.St_rect)L_r.Obj).f_Height-((C_Geometry.St_rect)L_r_m.Obj).f_Height, 2);  break;
                     // Bottom: the text's top is set to the inner bottom minus the text height.
                     case 1 /* Bottom */: ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj.write).f_Y = C_Geometry.M_Bottom( L_r)-((C_Geometry.St_rect)L_r_m.Obj).f_Height;  break;
                     case 0 /* Top */: break;
                  }
                  switch( ((C_Report.St_cell)L_cell.Obj).f_Align) {
                     // Center example: an inner width of 72 and a text width of 30 move the text
                     // right by 21.
                     case 2 /* Center */: ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj.write).f_X = ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_X+AL4.AL4_system.Safe_div( ((C_Geometry.St_rect)L_r.Obj).f_Width-((C_Geometry.St_rect)L_r_m.Obj).f_Width, 2);  break;
                     // Right alignment ends the text at Point2.X, the outer right edge.
                     case 1 /* Right */: ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj.write).f_X = ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_X-((C_Geometry.St_rect)L_r_m.Obj).f_Width;  break;
                     case 0 /* Left */: break;
                     // On this path justify does not spread the text; it stays at the left.
                     case 3 /* Justify */: break;
                  }
                  // The Pager kind makes M_Draw_page print the page total in place of the value.
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Show_pages_count) ((C_Report.St_command)L_command.Obj.write).f_Kind = ((byte)C_Report.C_Report_commands.Pager);
                  ((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add( AL4.Structure_any.Dismiss_structure(ref L_command) );
                  ((C_Report)THIS.hard_link.Obj.write).F_all_text.Add( L_value);
               } else
               {
                  // M_adjust_output sets the canvas font and F_out_r and reports whether syllable
                  // breaks were needed; that choice is passed on to M_calculate_out below.
                  L_do_adjust = THIS.Do.M_adjust_output( L_r);
                  switch( ((C_Report.St_cell)L_cell.Obj).f_Vertical_align) {
                     // Middle and bottom shift F_out_r within the inner rect by the leftover
                     // height, as on the plain path.
                     case 2 /* Middle */: AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, C_Geometry.M_Offset_rect(((C_Report)THIS.hard_link.Obj).F_out_r, 0, AL4.AL4_system.Safe_div(((C_Geometry.St_rect)L_r.Obj).f_Height-((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height,2)).Obj);  break;
                     case 1 /* Bottom */: AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, C_Geometry.M_Offset_rect(((C_Report)THIS.hard_link.Obj).F_out_r, 0, ((C_Geometry.St_rect)L_r.Obj).f_Height-((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height).Obj);  break;
                     case 0 /* Top */: break;
                  }
                  switch( ((C_Report.St_cell)L_cell.Obj).f_Align) {
                     // Only centering moves the block here. Right alignment is applied per row by
                     // M_make_single_command, and left and justify need no shift.
                     case 2 /* Center */: AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, C_Geometry.M_Offset_rect(((C_Report)THIS.hard_link.Obj).F_out_r, AL4.AL4_system.Safe_div(((C_Geometry.St_rect)L_r.Obj).f_Width-((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width,2), 0).Obj);  break;
                     case 0 /* Left */: break;
                     case 1 /* Right */: break;
                     case 3 /* Justify */: break;
                  }
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Show_pages_count) ((C_Report.St_command)L_command.Obj.write).f_Kind = ((byte)C_Report.C_Report_commands.Pager);
                  // F_make_commands is forced on for this final layout so that M_calculate_out
                  // emits the rows. The measuring calls inside M_adjust_output ran with the
                  // report's own setting, and the old value is restored in finally.
                  bool sdo_make_commands = ((C_Report)THIS.hard_link.Obj).F_make_commands;
                  try {
                     ((C_Report)THIS.hard_link.Obj.write).F_make_commands = true;
                     // L_adjust keeps the inner rect's size but moves its top-left to F_out_r's
                     // top-left, so rows start at the aligned position while wrapping still uses
                     // the full inner width. Example: an inner rect at (104,200) and F_out_r at
                     // (104,204) move L_adjust down by 4.
                     AL4.AL4_object.Object_assign_hard( ref L_adjust, C_Geometry.M_Offset_rect(L_r, -C_Geometry.M_Left(L_r)+C_Geometry.M_Left(((C_Report)THIS.hard_link.Obj).F_out_r), -C_Geometry.M_Top(L_r)+C_Geometry.M_Top(((C_Report)THIS.hard_link.Obj).F_out_r)).Obj);
                     AL4.AL4_object.Object_assign_hard( ref L_r_a, THIS.Do.M_calculate_out( L_adjust, L_do_adjust).Obj);
                  }
                  finally
                  {
                     ((C_Report)THIS.hard_link.Obj.write).F_make_commands = sdo_make_commands;
                  }
               }
               ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font( L_prev_template);
            }
            finally
            {
               ((C_Report)THIS.hard_link.Obj.write).F_index_cell = L_current_index;
            }
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_cell.Ref_dec_hard();
            L_prev_template.Ref_dec_hard();
            L_font_mod.Ref_dec_hard();
            L_r.Ref_dec_hard();
            L_r_m.Ref_dec_hard();
            L_command.Ref_dec_hard();
            L_r_a.Ref_dec_hard();
            L_adjust.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Returns the rect the named cell's content needs, as measured by M_rect_desired. The search
      /// covers all bands and takes the first match; with no match an empty new rect is returned.
      /// F_index_cell is restored in finally.
      /// </summary>
      public virtual AL4.Ref_obj M_Desired_rect( string X_Name) {
         
         int Xi = 0;
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.Ref_obj R_rr = C_Geometry.St_rect.New() ;
         THIS.hard_link.Count += 2;
         try {
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  if ( X_Name.Equals( ((C_Report.St_cell)L_cell.Obj).f_Name)) {
                     int L_old_index = ((C_Report)THIS.hard_link.Obj).F_index_cell;
                     try {
                        ((C_Report)THIS.hard_link.Obj.write).F_index_cell = Xi;
                        AL4.AL4_object.Object_assign_hard( ref R_rr, THIS.Do.M_rect_desired().Obj);
                        return R_rr;
                     }
                     finally
                     {
                        ((C_Report)THIS.hard_link.Obj.write).F_index_cell = L_old_index;
                     }
                  }
               }
            }
            return R_rr;
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_cell.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Measures the content of cell F_index_cell. It applies the cell's font as
      /// M_print_text_commands does and lays the text out with M_adjust_output in the cell's
      /// f_Bounds reduced by its margins. It then grows F_out_r by the margins, moves it back by
      /// the left and top margins and restores the canvas font. Example: F_out_r at (14,10) sized
      /// 50x12 with margins 4, 4, 0 and 0 gives (10,10) sized 58x12. The result is relative to the
      /// band, like f_Bounds.
      /// </summary>
      public virtual AL4.Ref_obj M_rect_desired() {
         
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.Ref_obj L_prev_template = C_Font.NoneObj_C_Font.hard_link ;
         AL4.Ref_obj L_font_mod = C_Font.NoneObj_C_Font.hard_link ;
         AL4.Ref_obj L_r = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_rr = C_Geometry.St_rect.New() ;
         THIS.hard_link.Count += 2;
         try {
            AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
            byte soldAlign = ((C_Report.St_cell)L_cell.Obj).f_Align ;
            try {
               ((C_Report.St_cell)L_cell.Obj.write).f_Align = 0;
               byte soldValign = ((C_Report.St_cell)L_cell.Obj).f_Vertical_align ;
               try {
                  ((C_Report.St_cell)L_cell.Obj.write).f_Vertical_align = 0;
                  bool sold_scale_down = ((C_Report.St_cell)L_cell.Obj).f_Scale_down ;
                  try {
                     ((C_Report.St_cell)L_cell.Obj.write).f_Scale_down = false;
                     bool sold_scale_up = ((C_Report.St_cell)L_cell.Obj).f_Scale_up ;
                     try {
                        ((C_Report.St_cell)L_cell.Obj.write).f_Scale_up = false;
                        AL4.AL4_object.Object_assign_hard( ref L_prev_template, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj);
                        if ( ((C_Report.St_cell)L_cell.Obj).f_Font_face_index > 0 || ((C_Report.St_cell)L_cell.Obj).f_Font_size > 0 || ((C_Report.St_cell)L_cell.Obj).f_Font_style != 0) {
                           AL4.AL4_object.Object_assign_hard_noincref( ref L_font_mod, C_Font.M_New_font(((C_Report)THIS.hard_link.Obj).F_all_font_faces.get_str(((C_Report.St_cell)L_cell.Obj).f_Font_face_index), ((C_Report.St_cell)L_cell.Obj).f_Font_size).Obj);
                           ((C_Font)L_font_mod.Obj).Do.M_Set_style( 0, !((1&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                           ((C_Font)L_font_mod.Obj).Do.M_Set_style( 1, !((2&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                           ((C_Font)L_font_mod.Obj).Do.M_Set_style( 2, !((4&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                           ((C_Font)L_font_mod.Obj).Do.M_Set_style( 3, !((8&((C_Report.St_cell)L_cell.Obj).f_Font_style) == 0));
                           ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font( L_font_mod);
                        }
                        AL4.AL4_object.Object_assign_hard( ref L_r, C_Geometry.M_Offset_rect(((C_Report.St_cell)L_cell.Obj).f_Bounds, ((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left, ((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Top).Obj);
                        ((C_Geometry.St_rect)L_r.Obj.write).f_Width = ((C_Geometry.St_rect)L_r.Obj).f_Width-(((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Right+((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left);
                        ((C_Geometry.St_rect)L_r.Obj.write).f_Height = ((C_Geometry.St_rect)L_r.Obj).f_Height-(((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Bottom+((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Top);
                        THIS.Do.M_adjust_output(L_r);
                        AL4.AL4_object.Object_assign_hard( ref L_rr, ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).Clone().Obj);
                        ((C_Geometry.St_rect)L_rr.Obj.write).f_Width = ((C_Geometry.St_rect)L_rr.Obj).f_Width+(((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left+((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Right);
                        ((C_Geometry.St_rect)L_rr.Obj.write).f_Height = ((C_Geometry.St_rect)L_rr.Obj).f_Height+(((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Top+((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Bottom);
                        AL4.AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect)L_rr.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)L_rr.Obj).f_Loc, -((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left, -((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Top).Obj);
                        ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font( L_prev_template);
                     }
                     finally
                     {
                        ((C_Report.St_cell)L_cell.Obj.write).f_Scale_up = sold_scale_up;
                     }
                  }
                  finally
                  {
                     ((C_Report.St_cell)L_cell.Obj.write).f_Scale_down = sold_scale_down;
                  }
               }
               finally
               {
                  ((C_Report.St_cell)L_cell.Obj.write).f_Vertical_align = soldValign;
               }
            }
            finally
            {
               ((C_Report.St_cell)L_cell.Obj.write).f_Align = soldAlign;
            }
            // L_rr is the one local not released in finally, because it is the result.
            return L_rr;
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
            L_cell.Ref_dec_hard();
            L_prev_template.Ref_dec_hard();
            L_font_mod.Ref_dec_hard();
            L_r.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Sets height X_H on the cells of band X_B whose top equals, within M_Almost_eq, the top of
      /// the band's first cell in list order; lower cells keep their height. With X_Store set, the
      /// first cell's old height and the band index are pushed onto the restore lists. Example:
      /// tops 0, 0 and 20 with X_H 30 change the first two cells. Only f_Bounds changes, so a later
      /// M_Resize recomputes the height from f_Bounds0.
      /// </summary>
      public virtual void M_do_set_band_height( int X_B, double X_H, bool X_Store) {
         
         bool L_first = false;
         int Xi = 0;
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         double L_Y = 0;
         try {
            L_first = true;
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Band == X_B) {
                     if ( L_first) {
                        L_first = false;
                        if ( X_Store) {
                           ((C_Report)THIS.hard_link.Obj.write).F_height_to_restore_band.Add( ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Height);
                           ((C_Report)THIS.hard_link.Obj.write).F_band_to_restore_height.Add( X_B);
                        }
                        L_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y;
                     }
                     if ( C_Mathematics.M_Almost_eq(C_Geometry.M_Top(((C_Report.St_cell)L_cell.Obj).f_Bounds), L_Y)) {
                        ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj.write).f_Height = X_H;
                        ((C_Report)THIS.hard_link.Obj.write).F_Cells.set_obj( Xi, ((C_Report.St_cell)L_cell.Obj).Clone());
                     }
                  }
               }
            }
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            L_cell.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Sets the first-row height of the current band and records the old height for
      /// M_restore_band_height.
      /// </summary>
      public virtual void M_Set_band_height( double X_H) {
         
         THIS.Do.M_do_set_band_height( ((C_Report)THIS.hard_link.Obj).F_Current, X_H, true);
      }
      /// <summary>
      /// Undoes the latest stored height change by popping the last band and height pair and
      /// applying it without pushing again, so nested changes are undone in reverse order. The
      /// stored height is the first cell's, and it is given to every cell of that row. When band
      /// X_B had no cells, nothing was pushed for that call.
      /// </summary>
      public virtual void M_restore_band_height() {
         
         int L_band = 0;
         double L_height_0 = 0;
         THIS.hard_link.Count += 2;
         try {
            // Both lists are read at their last index and then shortened, so band and height are
            // popped together as a pair.
            L_band = ((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.get_int(((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.Count-1);
            L_height_0 = ((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.get_real(((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.Count-1);
            ((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.Delete( ((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.Count-1);
            ((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.Delete( ((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.Count-1);
            THIS.Do.M_do_set_band_height( L_band, L_height_0, false);
         }
         finally
         {
            THIS.hard_link.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Returns the bounding rect of the current band's cells in band-relative coordinates, or an
      /// empty new rect when the band has no cells. The first cell seeds it. Each later cell first
      /// extends it left and up, with width and height measured to the old right and bottom edges
      /// before the corner moves, and then extends it right and down.
      /// </summary>
      public virtual AL4.Ref_obj M_Band_rect() {
         
         bool L_first = false;
         int Xi = 0;
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.Ref_obj R_r = C_Geometry.St_rect.New() ;
         try {
            L_first = true;
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_Cells.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(Xi).Obj).Clone().Obj);
                  if ( ((C_Report.St_cell)L_cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current) {
                     if ( L_first) {
                        AL4.AL4_object.Object_assign_hard( ref R_r, ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).Clone().Obj);
                        L_first = false;
                     } else
                     {
                        if ( C_Geometry.M_Left(((C_Report.St_cell)L_cell.Obj).f_Bounds) < C_Geometry.M_Left(R_r)) ((C_Geometry.St_rect)R_r.Obj.write).f_Width = C_Geometry.M_Right(R_r)-C_Geometry.M_Left(((C_Report.St_cell)L_cell.Obj).f_Bounds);
                        if ( C_Geometry.M_Top(((C_Report.St_cell)L_cell.Obj).f_Bounds) < C_Geometry.M_Top(R_r)) ((C_Geometry.St_rect)R_r.Obj.write).f_Height = C_Geometry.M_Bottom(R_r)-C_Geometry.M_Top(((C_Report.St_cell)L_cell.Obj).f_Bounds);
                        ((C_Geometry.St_point)((C_Geometry.St_rect)R_r.Obj).f_Loc.Obj.write).f_X = C_Sorting.M_Minimum_of_two_real_values( ((C_Geometry.St_point)((C_Geometry.St_rect)R_r.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X);
                        ((C_Geometry.St_point)((C_Geometry.St_rect)R_r.Obj).f_Loc.Obj.write).f_Y = C_Sorting.M_Minimum_of_two_real_values( ((C_Geometry.St_point)((C_Geometry.St_rect)R_r.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y);
                        // Example: R at (10,10) sized 20x5 and a cell at (5,12) sized 10x10 give
                        // width 25 and corner (5,10), and then height 12.
                        if ( C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds) > C_Geometry.M_Right(R_r)) ((C_Geometry.St_rect)R_r.Obj.write).f_Width = C_Geometry.M_Right(((C_Report.St_cell)L_cell.Obj).f_Bounds)-C_Geometry.M_Left(R_r);
                        if ( C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds) > C_Geometry.M_Bottom(R_r)) ((C_Geometry.St_rect)R_r.Obj.write).f_Height = C_Geometry.M_Bottom(((C_Report.St_cell)L_cell.Obj).f_Bounds)-C_Geometry.M_Top(R_r);
                     }
                  }
               }
            }
            return R_r;
         }
         finally
         {
            L_cell.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Emits one row of text for cell F_index_cell in X_Dest. Any alignment other than 3 goes
      /// straight to a single command, right-aligned when the alignment is 1. Justify splits the
      /// trimmed row into word and non-word runs, measures them, and spreads the cell's free width
      /// (bounds minus margins) evenly between the runs, at least 0.25 per gap.
      /// </summary>
      public virtual void M_make_single_command( AL4.Ref_obj X_Dest, string X_Text) {
         
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.DynAStr L_l = new AL4.DynAStr();
         string L_text = "";
         int L_start = 0;
         bool L_flag = false;
         int Xi = 0;
         bool L_n = false;
         AL4.Ref_obj L_r = C_Geometry.St_rect.New() ;
         double L_sum = 0;
         double L_ps = 0;
         double L_do_add = 0;
         AL4.Ref_obj L_rd = C_Geometry.St_rect.New() ;
         try {
            AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
            if ( ((C_Report.St_cell)L_cell.Obj).f_Align != 3) {
               THIS.Do.M_make_single_command_1_word( X_Dest, X_Text, ((C_Report.St_cell)L_cell.Obj).f_Align == 1);
               return;
            }
            
            L_l.Delete_range(0, int.MaxValue);
            L_text = C_String_functions.M_Trim(X_Text);
            
            L_l.Clear();
            L_start = 0;
            L_flag = false;
            {int _for_low=0, _for_up=L_text.Length+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  L_n = Xi < L_text.Length && ("0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".Contains( AL4.AL4_system.Single_symbol( L_text, Xi)) || !C_String_functions.M_Lower(AL4.AL4_system.Single_symbol( L_text, Xi)).Equals(C_String_functions.M_Upper(AL4.AL4_system.Single_symbol( L_text, Xi))));
                  if ( Xi >= L_text.Length || L_n != L_flag) {
                     L_flag = L_n;
                     if ( Xi != 0) {
                        L_l.Add( AL4.AL4_system.Substring(L_text, L_start, Xi-1));
                        L_start = Xi;
                     }
                  }
               }
            }
            // A single run that is narrower than half of X_Dest, or one character long, is emitted
            // as one left-aligned command. A wider single word is split into characters, so the
            // gaps fall between its letters.
            if ( L_l.Count == 1) {
               AL4.AL4_object.Object_assign_hard( ref L_r, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(X_Text).Obj);
               if ( ((C_Geometry.St_rect)L_r.Obj).f_Width < AL4.AL4_system.Safe_div(((C_Geometry.St_rect)X_Dest.Obj).f_Width,2) || X_Text.Length == 1) {
                  THIS.Do.M_make_single_command_1_word( X_Dest, X_Text, false);
                  return;
                  
               }
               
               L_l.Clear();
               {int _for_low=0, _for_up=L_text.Length-1+1;Xi=_for_low-1;
                  while (++Xi < _for_up) {
                     if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                     L_l.Add( AL4.AL4_system.Single_symbol( L_text, Xi).ToString());
                  }
               }
            }
            
            L_sum = 0;
            {int _for_low=0, _for_up=L_l.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_r, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(L_l.get_str(Xi)).Obj);
                  L_sum += ((C_Geometry.St_rect)L_r.Obj).f_Width;
               }
            }
            L_ps = ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Width-((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left-((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Right;
            // Example: a cell width of 100 after margins and runs "ab", " " and "cd" measuring 10,
            // 3 and 10 leave 77 for two gaps of 38.5. The runs start at +0, +48.5 and +90, and the
            // last ends at 100. A row wider than the cell gets the minimum gap of 0.25.
            L_do_add = AL4.AL4_system.Safe_div(L_ps-L_sum,L_l.Count-1);
            if ( L_do_add < 0.25) L_do_add = 0.25;
            AL4.AL4_object.Object_assign_hard( ref L_rd, ((C_Geometry.St_rect)X_Dest.Obj).Clone().Obj);
            {int _for_low=0, _for_up=L_l.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_r, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(L_l.get_str(Xi)).Obj);
                  ((C_Geometry.St_rect)L_rd.Obj.write).f_Width = ((C_Geometry.St_rect)L_r.Obj).f_Width;
                  // Each run is emitted at L_rd with its measured width, and X then advances by
                  // that width plus the gap.
                  THIS.Do.M_make_single_command_1_word( L_rd, L_l.get_str(Xi), false);
                  ((C_Geometry.St_point)((C_Geometry.St_rect)L_rd.Obj).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)L_rd.Obj).f_Loc.Obj).f_X+(L_do_add+((C_Geometry.St_rect)L_r.Obj).f_Width);
               }
            }
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            L_cell.Ref_dec_hard();
            L_l.Clear();
            L_r.Ref_dec_hard();
            L_rd.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Appends one Text command for X_Text at X_Dest's top-left, with the cell's face, style,
      /// color and page-count flag. The size is read from the canvas font, so it records the size
      /// M_adjust_output chose; the plain path in M_print_text_commands records the cell's own size
      /// instead.
      /// </summary>
      public virtual void M_make_single_command_1_word( AL4.Ref_obj X_Dest, string X_Text, bool X_Right) {
         
         AL4.Ref_obj L_cell = C_Report.St_cell.New() ;
         AL4.Ref_obj L_command = C_Report.St_command.New() ;
         double L_rw = 0;
         AL4.Ref_obj L_r = C_Geometry.St_rect.New() ;
         try {
            AL4.AL4_object.Object_assign_hard( ref L_cell, ((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj(((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
            AL4.AL4_object.Object_assign_hard( ref L_command, C_Report.St_command.New().Obj);
            ((C_Report.St_command)L_command.Obj.write).f_Kind = ((byte)C_Report.C_Report_commands.Text);
            ((C_Report.St_command)L_command.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
            ((C_Report.St_command)L_command.Obj.write).f_Font_face_index = ((C_Report.St_cell)L_cell.Obj).f_Font_face_index;
            ((C_Report.St_command)L_command.Obj.write).f_Font_size = ((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj).F_Size;
            ((C_Report.St_command)L_command.Obj.write).f_Font_style = ((C_Report.St_cell)L_cell.Obj).f_Font_style;
            ((C_Report.St_command)L_command.Obj.write).f_Color = ((C_Report.St_cell)L_cell.Obj).f_Foreground;
            ((C_Report.St_command)L_command.Obj.write).f_Show_pages_count = ((C_Report.St_cell)L_cell.Obj).f_Show_pages_count;
            AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point1, ((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).Clone().Obj);
            AL4.AL4_object.Object_assign_hard( ref ((C_Report.St_command)L_command.Obj.write).f_Point2, C_Geometry.M_Pt(C_Geometry.M_Right( X_Dest), C_Geometry.M_Bottom( X_Dest)).Obj);
            // Right alignment sets X to X_Dest.X plus the cell's inner width minus the text width.
            // Example: X 104, a bounds width of 80, margins of 4 and 4 and a text width of 30 give
            // X 146.
            if ( X_Right) {
               L_rw = ((C_Geometry.St_rect)((C_Report.St_cell)L_cell.Obj).f_Bounds.Obj).f_Width-((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Left-((C_Report.St_margins)((C_Report.St_cell)L_cell.Obj).f_Margins.Obj).f_Right;
               AL4.AL4_object.Object_assign_hard( ref L_r, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(X_Text).Obj);
               ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X+L_rw-((C_Geometry.St_rect)L_r.Obj).f_Width;
            }
            ((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add( AL4.Structure_any.Dismiss_structure(ref L_command) );
            ((C_Report)THIS.hard_link.Obj.write).F_all_text.Add( X_Text);
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            L_cell.Ref_dec_hard();
            L_command.Ref_dec_hard();
            L_r.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Page width as laid out: in landscape the stored height serves as the width. The margin
      /// getters below rotate the same way: left reads the stored top, right the bottom, top the
      /// left and bottom the right.
      /// </summary>
      public virtual double M_Page_width() {
         
         double R_page_width = 0;
         if ( ((C_Report)THIS.hard_link.Obj).F_Landscape) {
            R_page_width = ((C_Report)THIS.hard_link.Obj).F_page_height;
         } else
         {
            R_page_width = ((C_Report)THIS.hard_link.Obj).F_page_width;
         }
         return R_page_width;
      }
      public virtual double M_Page_height() {
         
         double R_page_height = 0;
         if ( ((C_Report)THIS.hard_link.Obj).F_Landscape) {
            R_page_height = ((C_Report)THIS.hard_link.Obj).F_page_width;
         } else
         {
            R_page_height = ((C_Report)THIS.hard_link.Obj).F_page_height;
         }
         return R_page_height;
      }
      /// <summary>
      /// Example: stored margins of 56.6 left and 28.34 top give a landscape left margin of 28.34
      /// and a top margin of 56.6.
      /// </summary>
      public virtual double M_Page_margin_left() {
         
         double R_margin = 0;
         if ( ((C_Report)THIS.hard_link.Obj).F_Landscape) {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_top;
         } else
         {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_left;
         }
         return R_margin;
      }
      public virtual double M_Page_margin_right() {
         
         double R_margin = 0;
         if ( ((C_Report)THIS.hard_link.Obj).F_Landscape) {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_bottom;
         } else
         {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_right;
         }
         return R_margin;
      }
      public virtual double M_Page_margin_top() {
         
         double R_margin = 0;
         if ( ((C_Report)THIS.hard_link.Obj).F_Landscape) {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_left;
         } else
         {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_top;
         }
         return R_margin;
      }
      public virtual double M_Page_margin_bottom() {
         
         double R_margin = 0;
         if ( ((C_Report)THIS.hard_link.Obj).F_Landscape) {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_right;
         } else
         {
            R_margin = ((C_Report)THIS.hard_link.Obj).F_page_margin_bottom;
         }
         return R_margin;
      }
      /// <summary>
      /// Sets the page size by format and the orientation, and records both for the current page.
      /// Formats 0 to 2 use fixed sizes, 3 takes X_Size's X and Y, and any other value keeps the
      /// old size. If size or orientation changed while F_Position already lies past the old
      /// top-left margin, the page is ended, so the new setting starts on a fresh page; otherwise
      /// the position resets to the new top-left margin. The last F_page_attr entry, the current
      /// page's, is then overwritten.
      /// </summary>
      public virtual void M_Set_page( byte X_Page_format, AL4.Ref_obj X_Size, bool X_Is_landscape) {
         
         double L_owidth = 0;
         double L_oheight = 0;
         bool L_olandscape = false;
         double L_omargin_x = 0;
         double L_omargin_y = 0;
         AL4.Ref_obj L_params = C_Report.St_page_attr.New() ;
         try {
            L_owidth = ((C_Report)THIS.hard_link.Obj).F_page_width;
            L_oheight = ((C_Report)THIS.hard_link.Obj).F_page_height;
            L_olandscape = ((C_Report)THIS.hard_link.Obj).F_Landscape;
            L_omargin_x = THIS.Do.M_Page_margin_left();
            L_omargin_y = THIS.Do.M_Page_margin_top();
            switch( X_Page_format) {
               case 0 /* Ax_P */: 
                  ((C_Report)THIS.hard_link.Obj.write).F_page_width = 597.6;
                  ((C_Report)THIS.hard_link.Obj.write).F_page_height = 842.4;
                  break;
               case 1 /* Ax_L */: 
                  ((C_Report)THIS.hard_link.Obj.write).F_page_width = 842.4;
                  ((C_Report)THIS.hard_link.Obj.write).F_page_height = 1188;
                  break;
               case 2 /* Bx_P */: 
                  ((C_Report)THIS.hard_link.Obj.write).F_page_width = 417.59999999999997;
                  ((C_Report)THIS.hard_link.Obj.write).F_page_height = 597.6;
                  break;
               case 3 /* Custom_size */: 
                  ((C_Report)THIS.hard_link.Obj.write).F_page_width = ((C_Geometry.St_point)X_Size.Obj).f_X;
                  ((C_Report)THIS.hard_link.Obj.write).F_page_height = ((C_Geometry.St_point)X_Size.Obj).f_Y;
                  break;
            }
            ((C_Report)THIS.hard_link.Obj.write).F_Landscape = X_Is_landscape;
            // The old margins were read before the change, so the position is compared with the
            // margins it was placed by.
            if ( (!C_Mathematics.M_Almost_eq(L_owidth, ((C_Report)THIS.hard_link.Obj).F_page_width) || !C_Mathematics.M_Almost_eq(L_oheight, ((C_Report)THIS.hard_link.Obj).F_page_height) || L_olandscape != ((C_Report)THIS.hard_link.Obj).F_Landscape) && (((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_X > L_omargin_x || ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y > L_omargin_y)) THIS.Do.M_End_page();
            else
            AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt(THIS.Do.M_Page_margin_left(), THIS.Do.M_Page_margin_top()).Obj) ;
            AL4.AL4_object.Object_assign_hard( ref L_params, C_Report.St_page_attr.New().Obj);
            ((C_Report.St_page_attr)L_params.Obj.write).f_Page_width = ((C_Report)THIS.hard_link.Obj).F_page_width;
            ((C_Report.St_page_attr)L_params.Obj.write).f_Page_height = ((C_Report)THIS.hard_link.Obj).F_page_height;
            ((C_Report.St_page_attr)L_params.Obj.write).f_Landscape = ((C_Report)THIS.hard_link.Obj).F_Landscape;
            ((C_Report)THIS.hard_link.Obj.write).F_page_attr.set_obj( ((C_Report)THIS.hard_link.Obj).F_page_attr.Count-1, L_params);
         }
         finally
         {
            L_params.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Sets the stored page margins, which the getters rotate in landscape. F_Position is not
      /// moved; the overflow tests use the new values at once, and the start position uses them
      /// from the next M_End_page or M_Set_page.
      /// </summary>
      public virtual void M_Set_margins( AL4.Ref_obj X_Value) {
         
         ((C_Report)THIS.hard_link.Obj.write).F_page_margin_left = ((C_Report.St_margins)X_Value.Obj).f_Left;
         ((C_Report)THIS.hard_link.Obj.write).F_page_margin_right = ((C_Report.St_margins)X_Value.Obj).f_Right;
         ((C_Report)THIS.hard_link.Obj.write).F_page_margin_top = ((C_Report.St_margins)X_Value.Obj).f_Top;
         ((C_Report)THIS.hard_link.Obj.write).F_page_margin_bottom = ((C_Report.St_margins)X_Value.Obj).f_Bottom;
      }
      /// <summary>
      /// Number of pages, one F_page_attr entry each; M_Draw_page prints this number for Pager
      /// commands.
      /// </summary>
      public virtual int M_Count() {
         
         int R_tc = 0;
         R_tc = ((C_Report)THIS.hard_link.Obj).F_page_attr.Count;
         return R_tc;
      }
      /// <summary>
      /// 1-based number of the page being filled; F_page itself counts from 0.
      /// </summary>
      public virtual int M_Page_number() {
         
         int R_pn = 0;
         R_pn = ((C_Report)THIS.hard_link.Obj).F_page+1;
         return R_pn;
      }
      /// <summary>
      /// Closes the current page and opens the next. M_page_ended runs while F_page still holds the
      /// old index, the new page copies the last page's attributes, and M_page_started runs once
      /// the new page is set up. Example: called on page 0, it leaves F_page and F_last_page at 1
      /// and F_page_attr with two entries.
      /// </summary>
      public virtual void M_End_page() {
         
         try {
            THIS.Do.M_page_ended();
            ((C_Report)THIS.hard_link.Obj.write).F_page += 1;
            ((C_Report)THIS.hard_link.Obj.write).F_last_page = ((C_Report)THIS.hard_link.Obj).F_page;
            AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt(THIS.Do.M_Page_margin_left(), THIS.Do.M_Page_margin_top()).Obj);
            ((C_Report)THIS.hard_link.Obj.write).F_page_attr.Add( ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj(((C_Report)THIS.hard_link.Obj).F_page_attr.Count-1).Obj).Clone());
            THIS.Do.M_page_started();
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
      }
      /// <summary>
      /// Resets generated output and page state. Pages and commands are cleared, the page margins
      /// get the default values shown, the page becomes portrait with format 0 and one attribute
      /// entry for page 0, and the cell margins become 4, 4, 0 and 0. Cells, band names and values
      /// are not touched, so a laid-out report can be generated again.
      /// </summary>
      public virtual void M_Clear() {
         
         AL4.Ref_obj L_origin = C_Geometry.St_point.New() ;
         AL4.Ref_obj L_params = C_Report.St_page_attr.New() ;
         try {
            ((C_Report)THIS.hard_link.Obj).F_page_attr.Clear();
            ((C_Report)THIS.hard_link.Obj.write).F_page = 0;
            ((C_Report)THIS.hard_link.Obj.write).F_last_page = 0;
            ((C_Report)THIS.hard_link.Obj).F_all_commands.Clear();
            ((C_Report)THIS.hard_link.Obj).F_all_text.Clear();
            ((C_Report)THIS.hard_link.Obj.write).F_page_margin_left = 56.6;
            ((C_Report)THIS.hard_link.Obj.write).F_page_margin_right = 28.34;
            ((C_Report)THIS.hard_link.Obj.write).F_page_margin_top = 28.34;
            ((C_Report)THIS.hard_link.Obj.write).F_page_margin_bottom = 28.34;
            ((C_Report)THIS.hard_link.Obj.write).F_Landscape = false;
            AL4.AL4_object.Object_assign_hard( ref L_origin, C_Geometry.M_Pt(0, 0).Obj);
            // The position goes back to the top-left margin first, so M_Set_page sees an empty
            // page and starts no new one. M_Set_page overwrites the last entry of F_page_attr,
            // which was just cleared. The entry for page 0 is added afterwards.
            AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt(THIS.Do.M_Page_margin_left(), THIS.Do.M_Page_margin_top()).Obj);
            THIS.Do.M_Set_page( ((byte)C_Report.C_Page_format.Ax_P), L_origin, false);
            AL4.AL4_object.Object_assign_hard( ref L_params, C_Report.St_page_attr.New().Obj);
            ((C_Report.St_page_attr)L_params.Obj.write).f_Page_width = ((C_Report)THIS.hard_link.Obj).F_page_width;
            ((C_Report.St_page_attr)L_params.Obj.write).f_Page_height = ((C_Report)THIS.hard_link.Obj).F_page_height;
            ((C_Report.St_page_attr)L_params.Obj.write).f_Landscape = ((C_Report)THIS.hard_link.Obj).F_Landscape;
            ((C_Report)THIS.hard_link.Obj.write).F_page_attr.Add( L_params);
            AL4.AL4_object.Object_assign_hard( ref ((C_Report)THIS.hard_link.Obj.write).F_margins, C_Report.St_margins.New().Obj);
            ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Left = 4;
            ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Right = 4;
            ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Top = 0;
            ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Bottom = 0;
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            L_origin.Ref_dec_hard();
            L_params.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Replays the commands of page X_Index onto F_Canvas in list order, rotating the canvas by
      /// 90 for a landscape page. Fills paint rects, strokes become thin rects or pen lines, and
      /// Text or Pager commands draw text in their own font. Pen style, colors, pen width and clip
      /// are saved before each change and restored in finally.
      /// </summary>
      public virtual void M_Draw_page( int X_Index) {
         
         AL4.Ref_obj L_old_font = C_Font.NoneObj_C_Font.hard_link ;
         AL4.Ref_obj L_r = C_Geometry.St_rect.New() ;
         int Xi = 0;
         AL4.Ref_obj L_command = C_Report.St_command.New() ;
         double L_wline = 0;
         AL4.Ref_obj L_r_0 = C_Geometry.St_rect.New() ;
         AL4.Ref_obj L_r_1 = C_Geometry.St_rect.New() ;
         string L_style = "";
         AL4.Ref_obj L_font_mod = C_Font.NoneObj_C_Font.hard_link ;
         try {
            if ( ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj(X_Index).Obj).f_Landscape) {
               ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rotate(90);
            }
            // The canvas font is saved here and set back once all commands have been drawn.
            AL4.AL4_object.Object_assign_hard( ref L_old_font, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj);
            AL4.AL4_object.Object_assign_hard( ref L_r, C_Geometry.St_rect.New().Obj);
            {int _for_low=0, _for_up=((C_Report)THIS.hard_link.Obj).F_all_commands.Count-1+1;Xi=_for_low-1;
               while (++Xi < _for_up) {
                  if ( AL4.AL4_system.global_activity_counter-- < 0) AL4.AL4_system.check_long_operation();
                  AL4.AL4_object.Object_assign_hard( ref L_command, ((C_Report.St_command)((C_Report)THIS.hard_link.Obj).F_all_commands.get_obj(Xi).Obj).Clone().Obj);
                  // Commands of other pages are skipped, so the whole list is scanned once for
                  // each page drawn.
                  if ( ((C_Report.St_command)L_command.Obj).f_Page == X_Index) {
                     switch( ((C_Report.St_command)L_command.Obj).f_Kind) {
                        case 0 /* Fill */: 
                           // The fill rect runs from Point1 to Point2. It stays in L_r for the
                           // text commands that follow, which use it as their clip.
                           AL4.AL4_object.Object_assign_hard( ref L_r, C_Geometry.St_rect.New().Obj);
                           AL4.AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect)L_r.Obj.write).f_Loc, ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).Clone().Obj);
                           ((C_Geometry.St_rect)L_r.Obj.write).f_Width = ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_X-((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_X;
                           ((C_Geometry.St_rect)L_r.Obj.write).f_Height = ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_Y-((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_Y;
                           byte sold_pen_style = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_style ;
                           try {
                              ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = ((byte)C_Canvas.C_Pen_style.Solid);
                              int sold_background = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Background ;
                              try {
                                 ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Report.St_command)L_command.Obj).f_Color;
                                 // Transparent fills and fills with color 0 are not painted.
                                 if ( !((C_Report.St_command)L_command.Obj).f_Transparent && ((C_Report.St_command)L_command.Obj).f_Color != 0) {
                                    ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect( L_r);
                                 }
                              }
                              finally
                              {
                                 ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = sold_background;
                              }
                           }
                           finally
                           {
                              ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = sold_pen_style;
                           }
                           break;
                        case 1 /* Stroke */: 
                           // A horizontal or vertical stroke is drawn as a filled rect L_wline
                           // thick, half the line width, ending on the line. Example: width 2 at X
                           // 100 from Y 50 to 30 gives a rect at (99,30) sized 1x20.
                           L_wline = AL4.AL4_system.Safe_div(((C_Report.St_command)L_command.Obj).f_Line_width,2);
                           int sold_foreground = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground ;
                           try {
                              ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Report.St_command)L_command.Obj).f_Color;
                              int sold_Background1 = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Background ;
                              try {
                                 ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Report.St_command)L_command.Obj).f_Color;
                                 if ( C_Mathematics.M_Almost_eq(((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_X, ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_X)) {
                                    AL4.AL4_object.Object_assign_hard( ref L_r_0, C_Geometry.St_rect.New().Obj);
                                    AL4.AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect)L_r_0.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_X-L_wline, C_Sorting.M_Minimum_of_two_real_values( ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_Y, ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_Y)).Obj);
                                    ((C_Geometry.St_rect)L_r_0.Obj.write).f_Width = L_wline;
                                    ((C_Geometry.St_rect)L_r_0.Obj.write).f_Height = C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_Y-((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_Y);
                                    ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect( L_r_0);
                                 } else
                                  if ( C_Mathematics.M_Almost_eq(((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_Y, ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_Y)) {
                                    AL4.AL4_object.Object_assign_hard( ref L_r_1, C_Geometry.St_rect.New().Obj);
                                    AL4.AL4_object.Object_assign_hard( ref ((C_Geometry.St_rect)L_r_1.Obj.write).f_Loc, C_Geometry.M_Pt(C_Sorting.M_Minimum_of_two_real_values(((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_X, ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_X), ((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_Y-L_wline).Obj);
                                    ((C_Geometry.St_rect)L_r_1.Obj.write).f_Width = C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point2.Obj).f_X-((C_Geometry.St_point)((C_Report.St_command)L_command.Obj).f_Point1.Obj).f_X);
                                    ((C_Geometry.St_rect)L_r_1.Obj.write).f_Height = L_wline;
                                    ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect( L_r_1);
                                 } else
                                 {
                                    // Any other stroke uses M_Line, with the pen width converted
                                    // by C_Canvas.M_Pixels_to_points.
                                    double sold_Pen_width0 = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_width ;
                                    try {
                                       ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = C_Canvas.M_Pixels_to_points(((C_Report.St_command)L_command.Obj).f_Line_width);
                                       ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Line( ((C_Report.St_command)L_command.Obj).f_Point1, ((C_Report.St_command)L_command.Obj).f_Point2);
                                    }
                                    finally
                                    {
                                       ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = sold_Pen_width0;
                                    }
                                 }
                              }
                              finally
                              {
                                 ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = sold_Background1;
                              }
                           }
                           finally
                           {
                              ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = sold_foreground;
                           }
                           break;
                        case 2 /* Text */: 
                        default: 
                           byte[] _test_array_001 = new byte[]{((byte)C_Report.C_Report_commands.Text), ((byte)C_Report.C_Report_commands.Pager)};
                           // Kinds other than Fill and Stroke arrive here, and only Text and Pager
                           // are drawn.
                           if ( AL4.AL4_system.ArrayContains( _test_array_001, ((C_Report.St_command)L_command.Obj).f_Kind)) {
                              L_style = "";
                              // The style flags become the letters B, I, U and S for M_Set_styles,
                              // the same letters M_Font reads.
                              if ( (((C_Report.St_command)L_command.Obj).f_Font_style&C_Font.C_Font_style.Bold) != 0) L_style += "B";
                              if ( (((C_Report.St_command)L_command.Obj).f_Font_style&C_Font.C_Font_style.Italic) != 0) L_style += "I";
                              if ( (((C_Report.St_command)L_command.Obj).f_Font_style&C_Font.C_Font_style.Underline) != 0) L_style += "U";
                              if ( (((C_Report.St_command)L_command.Obj).f_Font_style&C_Font.C_Font_style.Strikeout) != 0) L_style += "S";
                              int sold_Foreground0 = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground ;
                              try {
                                 ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Report.St_command)L_command.Obj).f_Color;
                                 // A new font is built for each text command with the command's
                                 // face and size 10, then given the stored size when that size is
                                 // above 1.
                                 AL4.AL4_object.Object_assign_hard_noincref( ref L_font_mod, C_Font.M_New_font(((C_Report)THIS.hard_link.Obj).F_all_font_faces.get_str(((C_Report.St_command)L_command.Obj).f_Font_face_index), 10).Obj);
                                 AL4.AL4_object.Object_assign_weak( ref ((C_Font)L_font_mod.Obj.write).F_Canvas_, ((C_Report)THIS.hard_link.Obj).F_Canvas.Obj);
                                 if ( ((C_Report.St_command)L_command.Obj).f_Font_size > 1) {
                                    ((C_Font)L_font_mod.Obj.write).F_Size = ((C_Report.St_command)L_command.Obj).f_Font_size;
                                 } else
                                 {
                                    ((C_Font)L_font_mod.Obj.write).F_Size = 10;
                                 }
                                 if ( !"".Equals( L_style)) {
                                    ((C_Font)L_font_mod.Obj).Do.M_Set_styles( L_style);
                                 }
                                 ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font( L_font_mod);
                                 AL4.Ref_obj s_old_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link ;
                                 AL4.AL4_object.Object_assign_hard( ref s_old_clip, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Obj);
                                 try {
                                    // The clip is the last Fill rect met on this page, which is
                                    // the cell's own fill emitted just before its text, so the
                                    // text stays inside its cell. A rect without positive width
                                    // and height leaves the clip unchanged.
                                    if ( ((C_Geometry.St_rect)L_r.Obj).f_Width > 0 && ((C_Geometry.St_rect)L_r.Obj).f_Height > 0) {
                                       AL4.AL4_object.Object_assign_hard( ref ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, ((C_Geometry.St_rect)L_r.Obj).Clone().Obj);
                                    }
                                    // Pager commands print the total page count from M_Count();
                                    // other commands print the F_all_text entry at the command's
                                    // index.
                                    if ( ((C_Report.St_command)L_command.Obj).f_Show_pages_count) {
                                       ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text( ((C_Report.St_command)L_command.Obj).f_Point1, AL4.AL4_system.Str(THIS.Do.M_Count()));
                                    } else
                                    {
                                       ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text( ((C_Report.St_command)L_command.Obj).f_Point1, ((C_Report)THIS.hard_link.Obj).F_all_text.get_str(Xi));
                                    }
                                 }
                                 finally
                                 {
                                    AL4.AL4_object.Object_assign_hard( ref ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, s_old_clip.Obj);
                                 }
                              }
                              finally
                              {
                                 ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = sold_Foreground0;
                              }
                           }
                           break;
                     }
                  }
               }
            }
            ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font( L_old_font);
         } catch( System.OutOfMemoryException _l_err) {
            AL4.AL4_system.Any_exception( _l_err); if ( AL4.AL4_system.Recursion_counter > 1) throw;
         }
         finally
         {
            L_old_font.Ref_dec_hard();
            L_r.Ref_dec_hard();
            L_command.Ref_dec_hard();
            L_r_0.Ref_dec_hard();
            L_r_1.Ref_dec_hard();
            L_font_mod.Ref_dec_hard();
         }
      }
      /// <summary>
      /// Empty virtual method that a derived class can override.
      /// </summary>
      public virtual void M_generate_custom() {
         
      }
      /// <summary>
      /// True once any command has been generated; M_Clear empties the list again.
      /// </summary>
      public virtual bool M_Generated() {
         
         bool R_tf = false;
         R_tf = ((C_Report)THIS.hard_link.Obj).F_all_commands.Count > 0;
         return R_tf;
      }
      /// <summary>
      /// Empty hook that M_End_page calls after the new page is set up.
      /// </summary>
      public virtual void M_page_started() {
      }
      /// <summary>
      /// Empty hook that M_End_page calls before F_page is incremented.
      /// </summary>
      public virtual void M_page_ended() {
      }
      /// <summary>
      /// Releases everything the report holds: lists are cleared, reference fields are pointed at
      /// the shared None objects, and the base destructor runs last.
      /// </summary>
      public override void DESTRUCT() { try { } finally {
         THIS.F_all_font_faces.Clear();
         THIS.F_Band_names.Clear();
         THIS.F_Cells.Clear();
         THIS.F_Values.Clear();
         AL4.AL4_object.Object_assign_hard( ref THIS.F_margins, C_Report.St_margins.NoneObj_St_margins);
         AL4.AL4_object.Object_assign_hard( ref THIS.F_Canvas, C_Canvas.NoneObj_C_Canvas);
         AL4.AL4_object.Object_assign_hard( ref THIS.F_out_r, C_Geometry.St_rect.NoneObj_St_rect);
         THIS.F_height_to_restore_band.Clear();
         THIS.F_band_to_restore_height.Clear();
         THIS.F_page_attr.Clear();
         AL4.AL4_object.Object_assign_hard( ref THIS.F_Position, C_Geometry.St_point.NoneObj_St_point);
         THIS.F_all_commands.Clear();
         THIS.F_all_text.Clear();
         base.DESTRUCT();
      }}
   } // Methods_C_Report
} // AL4_project
