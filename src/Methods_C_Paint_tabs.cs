/*
 * Implements a horizontal tab strip drawn on a paintbox canvas. Each tab lives in three parallel
 * lists (names, data objects and highlight flags), and the insert, delete and move methods edit
 * all three at the same index so they stay aligned. Painting rebuilds two more lists, the left x
 * and the width of each tab, and the mouse handlers and M_correct read them, so those two lists
 * are only up to date after a paint. A mouse press selects the tab under the pointer and, when the
 * strip is wider than the room it has, starts a drag. Mouse moves then turn the drag into a
 * horizontal offset that M_correct keeps in range. Selecting a tab sets F_need_move_to_view, and
 * the next paint reads that flag to scroll the selected tab into view.
 */
using System;

using AL4;
using static AL4.AL4_object;
using AL4_project;

namespace AL4_project
{
  public class Methods_C_Paint_tabs: Methods_C_Paintbox
    {
    /// <summary>
    /// Every method below reads the tab state through THIS.hard_link.Obj cast to C_Paint_tabs, and
    /// writes it through that object's write member.
    /// </summary>
    public   C_Paint_tabs THIS {  get {  return (C_Paint_tabs)(This_obj);  }  }
    public Methods_C_Paint_tabs(C_Paint_tabs obj_this)
    {
    This_obj = obj_this;
    }
    public Methods_C_Paint_tabs()
    {
    }
    //|
    public override int M_Count()
    {
    // Recursion guard shared by the overriding handlers. The counter is checked before it is
    // raised and is lowered in the finally block. A TooDeepRecursionException is reported and
    // rethrown only while the counter is still above 1, that is, while this call is nested in
    // another guarded call. At the outermost level the exception is swallowed and the default
    // result (0 here) is returned.
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    int Result_ = 0;
    try {
         // The count of names. It matches the data and highlight lists because every edit keeps
         // the three lists in step.
         Result_ = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count;
        return Result_;
        }
    catch (TooDeepRecursionException exc) 
      {
      AL4_system.Any_exception(exc);
      if (AL4_system.Recursion_counter > 1) {  throw; }
      return Result_;
      }
    finally {  AL4_system.Recursion_counter--;  }
    }
    //|
    public virtual void M_Insert_tab(int X_At, string X_Tab_name, Ref_obj X_Data)
    {
    // Inserts at X_At in all three lists, with a new highlight flag of false. The coordinate and
    // width lists are not touched and stay stale until the next paint rebuilds them. An
    // OutOfMemoryException is reported and rethrown only when Recursion_counter is above 1; this
    // method does not raise the counter itself.
    try {
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Insert(X_At, X_Tab_name);
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Data_.Insert(X_At, X_Data);
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.Insert(X_At, false);
       THIS.Do.M_Invalidate_all();
       }
    catch (System.OutOfMemoryException exc) { AL4_system.Any_exception(exc); if (AL4_system.Recursion_counter > 1) {  throw; }  }
    }
    //|
    public virtual void M_Replace_tab(int X_At, string X_Tab_name, Ref_obj X_Data)
    {
    ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Tabs.set_str(X_At, X_Tab_name);
    ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Data_.set_obj(X_At, X_Data);
     // Only the name and the data are replaced. The tab's highlight flag keeps its old value.
     THIS.Do.M_Invalidate_all();
    }
    //|
    public virtual void M_Delete_tab(int X_At)
    {
    // Holds one hard reference while the lists are edited, the same way as M_Move_tab; the finally
    // block gives it back.
    THIS.hard_link.Count += 2;
    try {
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Delete(X_At);
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Data_.Delete(X_At);
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.Delete(X_At);
       // The count is taken after the deletion. If the deleted tab was the last one, the tab
       // before it is selected instead. Example: with 4 tabs, deleting index 3 leaves 3 tabs, so 3
       // >= 3 and index 2 is selected.
       if (X_At >= THIS.Do.M_Count())
          {
           // When the only tab is deleted (X_At 0), this passes -1. M_Select rejects -1, so
           // F_Current keeps its old value.
           THIS.Do.M_Select(X_At - 1);
          }
         else
          {
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_need_move_to_view = true;
          // Otherwise the same index now holds the tab that followed the deleted one. The strip is
          // asked to scroll it into view and the selection change is reported.
          C_AL4_form.M_Control_selection_change(THIS.hard_link);
           THIS.Do.M_Invalidate_all();
          }
     }
    finally {  THIS.hard_link.Ref_dec_hard();  }
    }
    //|
    public virtual void M_Move_tab(int X_From, int X_To)
    {
    // Loc_to and Loc_from are the insert and delete positions. Each is shifted by one when the
    // other operation has moved the items after it.
    int Loc_to= 0;
    int Loc_from= 0;
    // One hard reference (counts go in twos) is held during the edit and given back in the finally
    // block. The early return in the try still releases it.
    THIS.hard_link.Count += 2;
    try {
        Loc_to = X_To;
        if (X_To > X_From)
          {
           // Moving the last tab further right has no place to go, so the method returns early.
           // The finally block still releases the reference.
           if (X_From == ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count - 1) {  return ;  }
            // The copy must land after the item now at X_To. Example: moving 1 to 3 inserts the
            // copy at 4, and deleting the original at 1 then leaves the copy at index 3.
            Loc_to = Loc_to + 1;
          }
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Insert(Loc_to, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(X_From));
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Data_.Insert(Loc_to, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Data_.get_obj(X_From));
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.Insert(Loc_to, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.get_bool(X_From));
        // The original is deleted after the copy is inserted. If the copy went in at or before it,
        // the original has moved one place right. Example: moving 3 to 1 inserts at 1, the
        // original moves to 4, and index 4 is deleted. With X_From equal to X_To, the copy goes in
        // at X_From and the original at X_From + 1 is deleted, so nothing changes.
        Loc_from = X_From;
        if (Loc_from >= X_To) {  Loc_from = Loc_from + 1;  }
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Delete(Loc_from);
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Data_.Delete(Loc_from);
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.Delete(Loc_from);
       THIS.Do.M_Invalidate_all();
       }
    catch (System.OutOfMemoryException exc) { AL4_system.Any_exception(exc); if (AL4_system.Recursion_counter > 1) {  throw; }  }
    finally {  THIS.hard_link.Ref_dec_hard();  }
    }
    //|
    public virtual void M_Set_highlight(int X_Index, bool X_Set)
    {
    // Returning when the flag already has the requested value avoids a needless repaint.
    if (((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.get_bool(X_Index) == X_Set) {  return ;  }
    ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Highlight.set_bool(X_Index, X_Set);
     THIS.Do.M_Invalidate_all();
    }
    //|
    public virtual void M_Select(int X_Index)
    {
    // An out-of-range index, including -1 or any index on an empty strip, is ignored and nothing
    // is reported.
    if (X_Index < 0 ||
       X_Index >= ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count)
      {
       return ;
      }
    ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Current = X_Index;
   ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_need_move_to_view = true;
    THIS.Do.M_Invalidate_all();
    // The form is told of the change only after F_Current and the scroll flag are set, so both
    // already hold their new values when it is told.
    C_AL4_form.M_Control_selection_change(THIS.hard_link);
    }
    //|
    public override  void M_mouse_down()
    {
    // Same recursion guard as in M_Count.
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    Ref_obj Loc_pt = C_Geometry.St_point.New();
    double Loc_offset= 0;
    int Loc_i= 0;
    Ref_obj Loc_r = C_Geometry.St_point.New();
    Ref_obj Loc_r1 = C_Geometry.St_point.New();
    Ref_obj Loc_r2 = C_Geometry.St_point.New();
    double Loc_max= 0;
    try {
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_lmb_down = THIS.Do.M_mouse_button() == 1;
        Object_assign_hard(ref Loc_pt, THIS.Do.M_mouse().Obj);
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_x_down = ((C_Geometry.St_point)(Loc_pt.Obj)).f_X;
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_offset_down = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x;
        // The tab coordinates are stored without the scroll offset, so negating F_offset_x turns a
        // control x into a strip x. Example: with an offset of -50, a click at x 20 is at strip x
        // 70.
        Loc_offset = 0 - ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x;
        // Finds the tab whose span [coord, coord + width) holds the click. The loop stops at the
        // first tab that takes the click.
        for(Loc_i = 0; Loc_i <= ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count - 1;Loc_i += 1)
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {  AL4_system.check_long_operation();  }
          Object_assign_hard(ref Loc_r, THIS.Do.M_mouse().Obj);
          Object_assign_hard(ref Loc_r1, THIS.Do.M_mouse().Obj);
          if (((C_Geometry.St_point)(Loc_r.Obj)).f_X + Loc_offset >= ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.get_real(Loc_i) &&
            ((C_Geometry.St_point)(Loc_r1.Obj)).f_X + Loc_offset < (((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.get_real(Loc_i) + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.get_real(Loc_i)))
            {
            Object_assign_hard(ref Loc_r2, THIS.Do.M_mouse().Obj);
            // Neighbouring tabs overlap by a quarter of the tab height, because a tab's width is
            // text width + height while the step to the next tab is text width + 0.75 × height. A
            // click that also reaches the next tab's start falls through the empty branch so the
            // later tab takes it. Example: with height 20 and text width 60, tab i spans [0, 80)
            // and tab i+1 starts at 65, so a click at 70 goes to tab i+1.
            if (Loc_i < ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count - 1 &&
              ((C_Geometry.St_point)(Loc_r2.Obj)).f_X + Loc_offset >= ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.get_real(Loc_i + 1))
              {
              }
             else
              {
               // Clicking the tab that is already current selects nothing, so no selection change
               // is reported.
               if (Loc_i == ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current)
                  {
                   break ;
                  }
                 else
                  {
                   THIS.Do.M_Select(Loc_i);
                   break ;
                  }
              }
            }
          }
       // Other buttons can still change the selection, but they end the handler here and never
       // start a drag.
       if (THIS.Do.M_mouse_button() != 1) {  return ;  }
        Loc_max = THIS.Do.M_calculate_max();
       // When the strip is not scrolled and its right edge (last coord + last width) fits within
       // M_calculate_max, dragging is cancelled by clearing F_lmb_down. Otherwise F_stop_handling
       // is set, which the mouse handlers also set when they handle an event.
       if (C_Mathematics.M_Near(((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, 0) &&
         ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.Count - 1) + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.Count - 1) <= Loc_max)
          {
           ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_lmb_down = false;
           return ;
          }
       ((C_Control)(THIS.hard_link.Obj.write)).F_stop_handling = true;
        }
    catch (TooDeepRecursionException exc) 
      {
      AL4_system.Any_exception(exc);
      if (AL4_system.Recursion_counter > 1) {  throw; }
      return ;
      }
    finally {  AL4_system.Recursion_counter--;
      Loc_pt.Ref_dec_hard();
      Loc_r.Ref_dec_hard();
      Loc_r1.Ref_dec_hard();
      Loc_r2.Ref_dec_hard();
      }
    }
    //|
    public virtual double M_calculate_max()
    {     double Result_ = 0;
    double Loc_max= 0;
    double Loc_right= 0;
    double Loc_min= 0;
    int Loc_i= 0;
    Ref_obj Loc_r = C_Geometry.St_rect.New();
    Ref_obj Loc_r1 = C_Geometry.St_rect.New();
    try {
        // The result is the smallest of three widths: the control, its form, and the span of all
        // screen monitors of the form's handle.
        Loc_max = THIS.Do.M_Width();
       if (Loc_max > ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).Do.M_Width())
          {
          Loc_max = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).Do.M_Width();
          }
        Loc_right = 0;
        Loc_min = 0;
        // The monitor span is the largest right edge minus the smallest left x. Both start at 0,
        // so the span always covers x 0.
        for(Loc_i = 0; Loc_i <= C_AL4_form.M_Count_screen_monitors(((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Handle) - 1;Loc_i += 1)
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {  AL4_system.check_long_operation();  }
          Object_assign_hard(ref Loc_r, C_AL4_form.M_Get_screen_monitor(((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Handle, Loc_i).Obj);
          Loc_min = C_Paint_tabs.M_min(Loc_min, ((C_Geometry.St_point)(((C_Geometry.St_rect)(Loc_r.Obj)).f_Loc.Obj)).f_X);
          Object_assign_hard(ref Loc_r1, C_AL4_form.M_Get_screen_monitor(((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Handle, Loc_i).Obj);
          Loc_right = C_Paint_tabs.M_max(Loc_right, C_Geometry.M_Right(Loc_r1));
          }
       // Example: monitors covering x -1920..0 and 0..1920 give a min of -1920, a right of 1920
       // and a span of 3840. The span only wins if it is below the two widths found above.
       if (Loc_max > Loc_right - Loc_min)
          {
          Loc_max = Loc_right - Loc_min;
          }
        Result_ = Loc_max;
        return Result_;
        }
    finally {  Loc_r.Ref_dec_hard();
      Loc_r1.Ref_dec_hard();
      }
    }
    //|
    public override  void M_mouse_up()
    {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    try {
       // Releases the mouse only if it was captured, and ends the drag that M_mouse_down armed.
       if (!((C_Paint_tabs)(THIS.hard_link.Obj)).F_lmb_down) {  return ;  }
       if (((C_Paint_tabs)(THIS.hard_link.Obj)).F_mouse_captured)
          {
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_mouse_captured = false;
          C_AL4_form.M_Release_mouse(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Handle);
          }
       ((C_Control)(THIS.hard_link.Obj.write)).F_stop_handling = true;
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_lmb_down = false;
        }
    catch (TooDeepRecursionException exc) 
      {
      AL4_system.Any_exception(exc);
      if (AL4_system.Recursion_counter > 1) {  throw; }
      return ;
      }
    finally {  AL4_system.Recursion_counter--;  }
    }
    //|
    public override  void M_mouse_move()
    {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    double Loc_offset= 0;
    Ref_obj Loc_pt = C_Geometry.St_point.New();
    try {
       if (!((C_Paint_tabs)(THIS.hard_link.Obj)).F_lmb_down) {  return ;  }
        Object_assign_hard(ref Loc_pt, THIS.Do.M_mouse().Obj);
        // The new offset is the offset at press time plus the distance the pointer has moved.
        // Example: pressed at x 100 with an offset of -20, now at x 70, gives -50 before M_correct
        // clamps it.
        Loc_offset = ((C_Geometry.St_point)(Loc_pt.Obj)).f_X - ((C_Paint_tabs)(THIS.hard_link.Obj)).F_x_down + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_down;
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_offset_x = THIS.Do.M_correct(Loc_offset);
       ((C_Control)(THIS.hard_link.Obj.write)).F_stop_handling = true;
       THIS.Do.M_Invalidate_all();
        }
    catch (TooDeepRecursionException exc) 
      {
      AL4_system.Any_exception(exc);
      if (AL4_system.Recursion_counter > 1) {  throw; }
      return ;
      }
    finally {  AL4_system.Recursion_counter--;
      Loc_pt.Ref_dec_hard();
      }
    }
    //|
    public virtual double M_correct(double X_N)
    {     double Result_ = 0;
    double Loc_max= 0;
    double Loc_n= 0;
    // Clamps an offset into [lower, 0], where lower = M_calculate_max() − height/2 − the strip's
    // right edge (last coord + last width). The strip therefore cannot scroll further left than
    // needed to show its end with half a tab height to spare.
    Loc_n = X_N;
    Loc_max = THIS.Do.M_calculate_max();
    // Example: with a right edge of 500, a max of 300 and a height of 20, lower is 300 - 10 - 500
    // = -210, so -250 becomes -210.
    if (Loc_n + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.Count - 1) + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.Count - 1) < Loc_max - AL4_system.Safe_div(THIS.Do.M_Height(), 2))
      {
      Loc_n = Loc_max - AL4_system.Safe_div(THIS.Do.M_Height(), 2) - ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.Count - 1) - ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.Count - 1);
      }
    // A positive offset would push the first tab right, so it is capped at 0. If the whole strip
    // fits, lower is positive and every input ends up as 0. Example: with a right edge of 200,
    // lower is 90, so -40 is raised to 90 and then capped to 0.
    if (Loc_n > 0) {  Loc_n = 0;  }
    Result_ = Loc_n;
    return Result_;
    }
    //|
    public override  void M_before_paint()
    {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    string Loc_txt = "";
    string Loc_txt1 = "";
    Ref_obj Loc_sz = C_Geometry.St_rect.New();
    double Loc_height= 0;
    DynAObjHard T1 = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
    double Loc_x= 0;
    Ref_obj Loc_r = C_Geometry.St_point.New();
    Ref_obj Loc_r1 = C_Geometry.St_point.New();
    Ref_obj Loc_r2 = C_Geometry.St_point.New();
    Ref_obj Loc_r3 = C_Geometry.St_point.New();
    Ref_obj Loc_r4 = C_Geometry.St_point.New();
    Ref_obj Loc_r5 = C_Geometry.St_point.New();
    Ref_obj Loc_r6 = C_Geometry.St_point.New();
    Ref_obj Loc_r7 = C_Geometry.St_point.New();
    Ref_obj Loc_r8 = C_Geometry.St_point.New();
    Ref_obj Loc_r9 = C_Geometry.St_point.New();
    Ref_obj Loc_r10 = C_Geometry.St_point.New();
    Ref_obj Loc_r11 = C_Geometry.St_point.New();
    int Loc_i= 0;
    FixAObj Loc_pts = new FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
    double Loc_x1= 0;
    FixAObj Loc_pts1 = new FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
    FixAObj Loc_pts2 = new FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
    FixAObj Loc_pts3 = new FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
    double Loc_start= 0;
    double Loc_end= 0;
    Ref_obj Loc_visual = C_Geometry.St_rect.New();
    double Loc_mw= 0;
    double Loc_mw1= 0;
    try {
        // Painting runs in stages. F_Drawing_tab is set before each M_call_paint_item: -1 before
        // the tabs, the tab's index before each tab, and -2 after the scroll-into-view step.
        base.M_before_paint();
        ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj)).Do.M_Reset_transform();
       if (((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_colors)
          {
          ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_background;
          }
         else
          {
          ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = C_Canvas.M_System_color(19);
          }
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Drawing_tab = -1;
        THIS.Do.M_call_paint_item();
        // Erases with the foreground set to the background colour, then puts the old foreground
        // back in the finally block, even when the erase throws.
        int backup_F_Foreground_257 = ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Foreground;
        try {
             ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Background;
            ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).Do.M_Erase();
            }
        finally {  ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = backup_F_Foreground_257;  }
        // All names are joined and "$" is added before measuring, so every tab gets the same
        // height and the measured string is never empty. Loc_height is that text height plus 2.
        int loopend_g6 = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count;
        for (int g6 = 0; g6 < loopend_g6; g6++)
          {
          Loc_txt = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(g6);
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {  AL4_system.check_long_operation();  }
          Loc_txt1 += Loc_txt;
          }
        Object_assign_hard(ref Loc_sz, ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).Do.M_Measure(Loc_txt1 + "$").Obj);
        Loc_height = ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Height + 2;
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.Clear();
        ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.Clear();
        // T1 is refilled with exactly four points per tab, so tab i's outline is held at T1
        // indexes 4i to 4i+3. The drawing loops below rely on that layout.
        T1.Delete_range(0, int.MaxValue);
        Loc_x = 0;
        int loopend_g7 = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count;
        // Rebuilds the coordinate and width lists in strip coordinates, without the offset. Each
        // width is text width + Loc_height, which matches the outline's span from x to x + height
        // + text width.
        for (int g7 = 0; g7 < loopend_g7; g7++)
          {
          Loc_txt = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(g7);
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {  AL4_system.check_long_operation();  }
          Object_assign_hard(ref Loc_sz, ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).Do.M_Measure(Loc_txt).Obj);
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_tabs_coord_x.Add(Loc_x);
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_tabs_widths.Add(((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width + Loc_height);
          // Tabs left of the current one are drawn from H-1 up to H-height-2, with their left edge
          // slanted inward by half the height. F_offset_x is added here, so the outline points are
          // in control coordinates.
          if (g7 < ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current)
             {
             Object_assign_hard(ref Loc_r, C_Geometry.M_Pt(Loc_x + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - 1).Obj);
             T1.Add(Loc_r);
             Object_assign_hard(ref Loc_r1, C_Geometry.M_Pt(Loc_x + AL4_system.Safe_div(Loc_height, 2) + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - Loc_height - 2).Obj);
             T1.Add(Loc_r1);
             Object_assign_hard(ref Loc_r2, C_Geometry.M_Pt(Loc_x + Loc_height + ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - Loc_height - 2).Obj);
             T1.Add(Loc_r2);
             Object_assign_hard(ref Loc_r3, C_Geometry.M_Pt(Loc_x + Loc_height + ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - 1).Obj);
             T1.Add(Loc_r3);
             }
          else if (g7 == ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current)
             {
             // Colours are set here when the current tab is laid out. The second drawing loop
             // below sets the colours again before it draws each tab, including the current one.
             if (((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_colors)
                {
                ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_background;
                ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_foreground;
                }
               else
                {
                ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = C_Canvas.M_System_color(20);
                ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext);
                }
              // The current tab is a plain rectangle. It reaches the bottom row (H) and rises 2
              // units higher than the other tabs (H-height-4).
              Object_assign_hard(ref Loc_r4, C_Geometry.M_Pt(Loc_x + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height()).Obj);
              T1.Add(Loc_r4);
              Object_assign_hard(ref Loc_r5, C_Geometry.M_Pt(Loc_x + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - Loc_height - 4).Obj);
              T1.Add(Loc_r5);
              Object_assign_hard(ref Loc_r6, C_Geometry.M_Pt(Loc_x + Loc_height + ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - Loc_height - 4).Obj);
              T1.Add(Loc_r6);
              Object_assign_hard(ref Loc_r7, C_Geometry.M_Pt(Loc_x + Loc_height + ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height()).Obj);
              T1.Add(Loc_r7);
              }
          else if (g7 > ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current)
             {
             // Tabs right of the current one have their right edge slanted inward instead. If
             // F_Current is out of range below 0, every tab takes this shape.
             Object_assign_hard(ref Loc_r8, C_Geometry.M_Pt(Loc_x + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - 1).Obj);
             T1.Add(Loc_r8);
             Object_assign_hard(ref Loc_r9, C_Geometry.M_Pt(Loc_x + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - Loc_height - 2).Obj);
             T1.Add(Loc_r9);
             Object_assign_hard(ref Loc_r10, C_Geometry.M_Pt(Loc_x + AL4_system.Safe_div(Loc_height, 2) + ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - Loc_height - 2).Obj);
             T1.Add(Loc_r10);
             Object_assign_hard(ref Loc_r11, C_Geometry.M_Pt(Loc_x + Loc_height + ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, THIS.Do.M_Height() - 1).Obj);
             T1.Add(Loc_r11);
             }
          // The next tab starts 0.75 × height + text width along, a quarter height before this
          // tab's outline ends. Example: with height 20 and text width 60, the next tab starts at
          // 75 while this outline ends at 80.
          Loc_x += AL4_system.Safe_div(Loc_height, 2) + AL4_system.Safe_div(Loc_height, 4) + ((C_Geometry.St_rect)(Loc_sz.Obj)).f_Width;
          }
        // Tabs left of the current one are drawn left to right. The second loop draws from the
        // last tab down to the current one. In each overlap the tab nearer the current one is
        // drawn later, and the current tab is drawn last, on top.
        for(Loc_i = 0; Loc_i <= ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current - 1;Loc_i += 1)
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {  AL4_system.check_long_operation();  }
          // Stops if the index is no longer below M_Count(), even though the loop bound was read
          // from F_Tabs before the loop started.
          if (Loc_i >= THIS.Do.M_Count()) {
            break;}
         if (((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_colors)
            {
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_foreground;
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_background;
            }
           else
            {
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = C_Canvas.M_System_color(22);
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = C_Canvas.M_System_color(4);
            }
          ((C_Font)(((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Font.Obj.write)).F_Bold = false;
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Drawing_tab = Loc_i;
          THIS.Do.M_call_paint_item();
          // Takes the tab's four outline points from T1, fills the closed polygon, and then clips
          // the text to the same shape.
          Loc_pts.Dispose();Loc_pts = new FixAObj(T1, Loc_i * 4, Loc_i * 4 + 3);
          ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).Do.M_Poly(Loc_pts, true);
          // The text starts half a height right of the outline's first point (its bottom-left), so
          // it clears the slanted left edge.
          Loc_x1 = ((C_Geometry.St_point)(T1.get_obj(4 * Loc_i).Obj)).f_X + AL4_system.Safe_div(Loc_height, 2);
          Loc_pts1.Dispose();Loc_pts1 = new FixAObj(T1, Loc_i * 4, Loc_i * 4 + 3);
          // The clip is saved first and restored in the finally block, so the next tab is not
          // drawn under this tab's clip even if drawing throws.
          Ref_obj backup_F_Clip_511 = C_Geometry.St_rect.NoneObj_St_rect.hard_link; Object_assign_hard(ref backup_F_Clip_511, ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Clip.Obj);
          try {
               Object_assign_hard(ref ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Clip, C_Paint_tabs.M_clip_from_shape(Loc_pts1).Obj);
              // Highlighted tabs draw their text twice in F_Color_highlight, 0.65 and 1 unit above
              // its normal position, before the normal text is drawn over it at H-height-1.
              if (((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.get_bool(Loc_i))
                 {
                 int backup_F_Foreground_512 = ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Foreground;
                 try {
                      ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Color_highlight;
                     THIS.Do.M_draw_text(Loc_x1, THIS.Do.M_Height() - Loc_height - 1.65, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(Loc_i));
                     THIS.Do.M_draw_text(Loc_x1, THIS.Do.M_Height() - Loc_height - 2, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(Loc_i));
                     }
                 finally {  ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = backup_F_Foreground_512;  }
                 }
               THIS.Do.M_draw_text(Loc_x1, THIS.Do.M_Height() - Loc_height - 1, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(Loc_i));
               }
          finally {  Object_assign_hard(ref ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Clip, backup_F_Clip_511.Obj);  }
          }
        // The loop runs from the last index down to F_Current inclusive. Indexes at or above
        // M_Count() are skipped rather than ending the loop.
        int loopend_g8 = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current - 1;
        for (int g8 = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count - 1; g8 > loopend_g8; g8--)
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {  AL4_system.check_long_operation();  }
          if (g8 >= THIS.Do.M_Count()) {
            continue;}
         if (((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_colors)
            {
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_foreground;
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = ((C_Form)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Form_.Obj)).F_Custom_background;
            }
           else
            {
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = C_Canvas.M_System_color(22);
            ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Background = C_Canvas.M_System_color(4);
            }
          ((C_Font)(((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Font.Obj.write)).F_Bold = false;
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Drawing_tab = g8;
          THIS.Do.M_call_paint_item();
          Loc_pts2.Dispose();Loc_pts2 = new FixAObj(T1, g8 * 4, g8 * 4 + 3);
          ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).Do.M_Poly(Loc_pts2, true);
          Loc_x1 = ((C_Geometry.St_point)(T1.get_obj(4 * g8).Obj)).f_X + AL4_system.Safe_div(Loc_height, 2);
          // The current tab's left edge is not slanted, so its text is moved back a quarter
          // height: first x + height/4 instead of first x + height/2.
          if (g8 == ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current)
             {
             Loc_x1 = Loc_x1 - AL4_system.Safe_div(Loc_height, 4);
             }
          Loc_pts3.Dispose();Loc_pts3 = new FixAObj(T1, g8 * 4, g8 * 4 + 3);
          Ref_obj backup_F_Clip_513 = C_Geometry.St_rect.NoneObj_St_rect.hard_link; Object_assign_hard(ref backup_F_Clip_513, ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Clip.Obj);
          try {
               Object_assign_hard(ref ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Clip, C_Paint_tabs.M_clip_from_shape(Loc_pts3).Obj);
              if (((C_Paint_tabs)(THIS.hard_link.Obj)).F_Highlight.get_bool(g8))
                 {
                 int backup_F_Foreground_514 = ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj)).F_Foreground;
                 try {
                      ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Color_highlight;
                     THIS.Do.M_draw_text(Loc_x1, THIS.Do.M_Height() - Loc_height - 1.65, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(g8));
                     THIS.Do.M_draw_text(Loc_x1, THIS.Do.M_Height() - Loc_height - 2, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(g8));
                     }
                 finally {  ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Foreground = backup_F_Foreground_514;  }
                 }
               THIS.Do.M_draw_text(Loc_x1, THIS.Do.M_Height() - Loc_height - 1, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.get_str(g8));
               }
          finally {  Object_assign_hard(ref ((C_Canvas)(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Canvas.Obj.write)).F_Clip, backup_F_Clip_513.Obj);  }
          }
       // The rest of the method runs only after M_Select or M_Delete_tab has set this flag. The
       // flag is cleared at once, so the scroll happens only once per request.
       if (!((C_Paint_tabs)(THIS.hard_link.Obj)).F_need_move_to_view) {  return ;  }
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_need_move_to_view = false;
        // The current tab's left and width in control coordinates. It counts as in view only with
        // at least one tab height of margin on each side.
        Loc_start = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_coord_x.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current) + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x;
        Loc_mw = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current);
       if (Loc_start >= THIS.Do.M_Height() && Loc_start + Loc_mw <= THIS.Do.M_Width() - THIS.Do.M_Height())
          {
           return ;
          }
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_start_offset = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x;
        // The room available is the visible area's width, capped at the control width.
        Object_assign_hard(ref Loc_visual, THIS.Do.M_Visible_area().Obj);
        Loc_end = ((C_Geometry.St_rect)(Loc_visual.Obj)).f_Width;
       if (Loc_end > THIS.Do.M_Width())
          {
          Loc_end = THIS.Do.M_Width();
          }
       // If the tab starts at or left of 0, the offset is raised by -start so its left edge lands
       // at 0. It is then raised again by the previous tab's width, capped at one height, so part
       // of that tab shows. Example: an offset of -100 and a start of -30 give -70; with a
       // previous width of 50 and a height of 20 this becomes -50.
       if (Loc_start <= 0)
          {
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_end_offset = -Loc_start + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x;
          if (((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current > 0)
             {
             Loc_mw1 = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current - 1);
             if (Loc_mw1 > THIS.Do.M_Height())
                {
                Loc_mw1 = THIS.Do.M_Height();
                }
             ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_end_offset = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_end_offset + Loc_mw1;
             }
          }
         else if (Loc_start >= 0 && Loc_start + Loc_mw > Loc_end)
          {
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_end_offset = Loc_end - Loc_start - Loc_mw + ((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x;
          // If the tab runs past the right edge, the offset is set so its right edge lines up with
          // Loc_end. It is then lowered by the next tab's width, capped at one height. In the
          // remaining case (start inside the margin but the tab fits) the saved F_start_offset,
          // that is the unchanged offset, is kept.
          if (((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current < ((C_Paint_tabs)(THIS.hard_link.Obj)).F_Tabs.Count - 1)
             {
             Loc_mw1 = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_tabs_widths.get_real(((C_Paint_tabs)(THIS.hard_link.Obj)).F_Current + 1);
             if (Loc_mw1 > THIS.Do.M_Height())
                {
                Loc_mw1 = THIS.Do.M_Height();
                }
             ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_end_offset = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_end_offset - Loc_mw1;
             }
          }
         else
          {
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_end_offset = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_start_offset;
          }
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_end_offset = THIS.Do.M_correct(((C_Paint_tabs)(THIS.hard_link.Obj)).F_end_offset);
       // After M_correct the new offset is applied directly and an animation is started. When the
       // tab needs no scrolling the offset stays as it is and no animation runs.
       if (!C_Mathematics.M_Near(((C_Paint_tabs)(THIS.hard_link.Obj)).F_offset_x, ((C_Paint_tabs)(THIS.hard_link.Obj)).F_end_offset))
          {
          ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_offset_x = ((C_Paint_tabs)(THIS.hard_link.Obj)).F_end_offset;
          THIS.Do.M_animate(1, 30);
          }
        ((C_Paint_tabs)(THIS.hard_link.Obj.write)).F_Drawing_tab = -2;
        // The -2 stage is reached only when the scroll step has run. The early returns above skip
        // it.
        THIS.Do.M_call_paint_item();
        return ;
        }
    catch (System.OutOfMemoryException exc) { AL4_system.Any_exception(exc); if (AL4_system.Recursion_counter > 1) {  throw; }  }
    catch (TooDeepRecursionException exc) 
      {
      AL4_system.Any_exception(exc);
      if (AL4_system.Recursion_counter > 1) {  throw; }
      return ;
      }
    finally {  AL4_system.Recursion_counter--;
      // Releases every temporary point and rect reference and empties the point arrays, whichever
      // path left the method.
      Loc_sz.Ref_dec_hard();
      T1.Clear();
      Loc_r.Ref_dec_hard();
      Loc_r1.Ref_dec_hard();
      Loc_r2.Ref_dec_hard();
      Loc_r3.Ref_dec_hard();
      Loc_r4.Ref_dec_hard();
      Loc_r5.Ref_dec_hard();
      Loc_r6.Ref_dec_hard();
      Loc_r7.Ref_dec_hard();
      Loc_r8.Ref_dec_hard();
      Loc_r9.Ref_dec_hard();
      Loc_r10.Ref_dec_hard();
      Loc_r11.Ref_dec_hard();
      Loc_pts.Clear();
      Loc_pts1.Clear();
      Loc_pts2.Clear();
      Loc_pts3.Clear();
      Loc_visual.Ref_dec_hard();
      }
    }
    //|
    public virtual void M_draw_text(double X_X, double X_Y, string X_Text)
    {
    // Makes a point at (X_X, X_Y) and writes the text there on the canvas with its current
    // foreground, font and clip.
    Ref_obj Loc_loc = C_Geometry.St_point.New();
    try {
        Object_assign_hard(ref Loc_loc, C_Geometry.M_Pt(X_X, X_Y).Obj);
        ((C_Canvas)(((C_Paintbox)(THIS.hard_link.Obj)).F_Canvas.Obj)).Do.M_Text(Loc_loc, X_Text);
        }
    finally {  Loc_loc.Ref_dec_hard();  }
    }
    //|
    public override  void M_animation()
    {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) 
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    try {
         // Marks the control for repainting on each animation step before the base class handles
         // the step.
         THIS.Do.M_Invalidate_all();
        base.M_animation();
        return ;
        }
    catch (TooDeepRecursionException exc) 
      {
      AL4_system.Any_exception(exc);
      if (AL4_system.Recursion_counter > 1) {  throw; }
      return ;
      }
    finally {  AL4_system.Recursion_counter--;  }
    }
    //|
    public override  void DESTRUCT()
    {
    try
        {
        }
    finally
    {
    // The five tab lists are emptied before the base destructor runs.
    THIS.F_Tabs.Clear();
    THIS.F_Data_.Clear();
    THIS.F_Highlight.Clear();
    THIS.F_tabs_coord_x.Clear();
    THIS.F_tabs_widths.Clear();
      base.DESTRUCT();
    }
    }
    //|
    }//class
  }//namespace
