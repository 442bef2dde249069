/*
 * Provides static helpers for forms: pass-throughs to C_AL4_form for autoscroll, the default font,
 * the mouse cursor, mouse buttons and key state, plus a selection-change notifier and two layout
 * routines. M_Do_adjust_columns fits the form's columns into a W by H area in ordered passes,
 * cutting strips from the top, bottom and sides of a shrinking free area and giving the rest to
 * one fill column, then applies the rectangles. M_Do_adjust_controls arranges the visible children
 * of one column, planning every point and size in St_c_rep records before it moves any control.
 * Both routines lower AL4_system.global_activity_counter on every loop turn and drop their hard
 * references in finally.
 */
using System;

using AL4;

namespace AL4_project
  {
  public partial class C_Form
    {
    // The numbers from..to inclusive, counting by step (1 or -1), for the foreach loops of this file.
    static System.Collections.Generic.IEnumerable<int> for_int(int from, int to, int step = 1) { for (int i = from; step > 0 ? i <= to : i >= to; i += step) yield return i; }
    /// <summary>
    /// Forwards the flag to C_AL4_form.M_Set_forms_autoscroll; nothing is stored on C_Form.
    /// </summary>
    public static void M_Set_autoscroll(Boolean X_Autoscroll)// (aut=F430,C6)
      {
      C_AL4_form.M_Set_forms_autoscroll(X_Autoscroll);// (aut:Set_forms_autoscroll_autoscrollF430,a1)
      return;
      }// (aut=F430,C6)
    /// <summary>
    /// Each call returns the hard link of a new St_sizes_col with both Doubles at 0 and an empty
    /// Nested_in.
    /// </summary>
    public static Ref_obj M_DEFAULT_SIZES()// MPOP__generate:(aut=F430,C6)
      {
      Ref_obj Result = null; // MPOP_RES
      
      Result = C_Form.St_sizes_col.New();
      
      return Result;
      }
    /// <summary>
    /// Passes screen, face and size unchanged to C_AL4_form.M_Set_default_forms_font.
    /// </summary>
    public static void M_Set_default_font(Ref_obj X_Screen, String X_Face, Double X_Size)// (aut=F290,C6)
      {
      C_AL4_form.M_Set_default_forms_font(X_Screen, X_Face, X_Size);// (aut:Set_default_forms_font_defaultF290,a3)
      return;
      }// (aut=F290,C6)
    /// <summary>
    /// Result first gets a new St_point and is then assigned the point that
    /// C_AL4_form.M_Get_mouse_cursor_position returns. The caller receives the returned point, not
    /// the first one.
    /// </summary>
    public static Ref_obj M_Mouse_cur()// MPOP__generate:(aut=F560,C6)
      {
      Ref_obj Result = null; // MPOP_RES
      
      Result = C_Geometry.St_point.New();
      Object_assign_hard(ref Result, C_AL4_form.M_Get_mouse_cursor_position().Obj);// (res:St_point,res:Get_mouse_cursor_position_cursorF560,a0)
      
      return Result;
      }
    /// <summary>
    /// X_New must hold a C_Geometry.St_point, because its object is cast to one to read f_X and
    /// f_Y. Any other object makes the cast throw InvalidCastException.
    /// </summary>
    public static void M_Set_mouse_cur(Ref_obj X_New)// (aut=F560,C6)
      {
      C_AL4_form.M_Set_new_mouse_cursor_position(((C_Geometry.St_point)X_New.Obj).f_X, ((C_Geometry.St_point)X_New.Obj).f_Y);// (aut:Set_new_mouse_cursor_position_cursorF560,a2)
      return;
      }// (aut=F560,C6)
    /// <summary>
    /// Returns the result of C_AL4_form.M_Is_mouse_button_pressed for X_Button unchanged.
    /// </summary>
    public static Boolean M_Mouse_pressed(Byte X_Button)// MPOP__generate:(aut=F255,C6)
      {
      Boolean Result = false; // MPOP_RES
      
      Result = C_AL4_form.M_Is_mouse_button_pressed(X_Button);// (res:B,res:Is_mouse_button_pressedF255,a1)
      
      return Result;
      }
    /// <summary>
    /// Returns the result of C_AL4_form.M_Is_keyboard_key_pressed for X_Key unchanged.
    /// </summary>
    public static Boolean M_Global_key(Int32 X_Key)// MPOP__generate:(aut=F270,C6)
      {
      Boolean Result = false; // MPOP_RES
      
      Result = C_AL4_form.M_Is_keyboard_key_pressed(X_Key);// (res:B,res:Is_keyboard_key_pressedF270,a1)
      
      return Result;
      }
    /// <summary>
    /// Counts the change before notifying, so M_selection_change and then M_Any_change already see
    /// the incremented F_count_sel_change. The increment is written through Obj.write, which is the
    /// form itself for a form made by New and DummyObj_C_Form for the NONE form.
    /// </summary>
    public static void M_notify_sel_change(Ref_obj X_Form)// (aut=F130,C6)
      {
      ((C_Form)X_Form.Obj.write).F_count_sel_change = ((C_Form)X_Form.Obj).F_count_sel_change + 1;// (lval:count_sel_change,res:count_sel_change)
      ((C_Form)X_Form.Obj).Do.M_selection_change();// (aut:Selection_changeF130,a0)
      ((C_Form)X_Form.Obj).Do.M_Any_change();// (aut:Any_changeF130,a0)
      return;
      }// (aut=F130,C6)
    /// <summary>
    /// Lays out the form's columns in an area of X_W by X_H. V_Floc holds one St_i_rect per
    /// F_columns entry, at the same index. V_Left, V_Top, V_R_W and V_R_H track the free area,
    /// which each docked top-level column cuts down. The layout code picks the pass: 3 cuts from
    /// the top, 4 from the bottom, 1 from the left, 2 from the right, and 0 takes what remains.
    /// Nested columns are then cut from their parent's rectangle.
    /// </summary>
    public static void M_Do_adjust_columns(Ref_obj X_F, Int32 X_W, Int32 X_H)// (aut=F500,C6)
      {
      Int32 V_Left = 0;
      Int32 V_Top = 0;
      Int32 V_R_W = 0;
      Int32 V_R_H = 0;
      DynAObjHard V_Floc = new DynAObjHard(AL4_project.C_Form.St_i_rect.NoneObj_St_i_rect.hard_link);
      Int32 V_I = 0;
      Ref_obj V_Locc = C_Form.St_i_rect.New();
      Int32 V_Handle = 0;
      Int32 V_Col = 0;
      Int32 V_Hc = 0;
      Ref_obj V_Cloc = C_Form.St_i_rect.New();
      Ref_obj V_Rloc = C_Form.St_i_rect.New();
      Int32 V_Wc = 0;
      Ref_obj V_Cloc_2 = C_Form.St_i_rect.New();
      Ref_obj V_Cloc_3 = C_Form.St_i_rect.New();
      Boolean V_FU_done = false;
      Ref_obj V_Cloc_4 = C_Form.St_i_rect.New();
      Int32 V_Index_colF = 0;
      Int32 V_Hcol = 0;
      Ref_obj V_Cloc_4b = C_Form.St_i_rect.New();
      Ref_obj V_Cloc_5 = C_Form.St_i_rect.New();
      Ref_obj V_Cloc_6 = C_Form.St_i_rect.New();
      Ref_obj V_Cloc_7 = C_Form.St_i_rect.New();
      Ref_obj V_Cloc_8 = C_Form.St_i_rect.New();
      Ref_obj V_Cloc_9 = C_Form.St_i_rect.New();
      
      try
        {
        V_Left = 0;// (lval:Left,res:R0)
        V_Top = 0;// (lval:Top,res:R0)
        V_R_W = X_W;// (lval:R_W,res:W)
        V_R_H = X_H;// (lval:R_H,res:H)
        
        // Empties V_Floc so that after the first loop its indexes line up with those of F_columns.
        V_Floc.Delete_range(0, Int32.MaxValue);
        
        // First pass: appends a zero rectangle for every column. Each visible top-level layout 3
        // column then gets a full-width strip at V_Top with its own height, and V_Top moves down
        // by that height. With X_W 800, X_H 600 and one such column 50 high, the strip is (0, 0,
        // 800, 50), leaving top 50 and height 550. V_R_H is not clamped in this pass.
        FOR_165:
        foreach (Int32 C_for_I in for_int(0,((C_Form)X_F.Obj).F_columns.Count - 1))
          {
          // Each loop turn lowers the shared activity counter. AL4_system.check_long_operation is
          // called only once the counter has gone below zero; every loop in this file does the
          // same.
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          // A new rectangle on each turn, so every V_Floc slot holds its own object and later
          // set_obj calls replace slots independently.
          Object_assign_hard(ref V_Locc, C_Form.St_i_rect.New().Obj);
          V_Floc.Add(V_Locc);
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if (C_AL4_form.M_Get_column_visible(V_Handle) && C_AL4_form.M_Get_nested_in(V_Handle) == 0 && C_AL4_form.M_Get_column_layout(V_Handle) == 3)
            {
            Object_assign_hard(ref V_Cloc, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)V_Cloc.Obj.write).f_Left = V_Left;
            ((C_Form.St_i_rect)V_Cloc.Obj.write).f_Top = V_Top;
            ((C_Form.St_i_rect)V_Cloc.Obj.write).f_W = V_R_W;
            ((C_Form.St_i_rect)V_Cloc.Obj.write).f_H = C_AL4_form.M_Get_column_pos_pixels(V_Handle, "H");
            V_Floc.set_obj(V_I, V_Cloc);
            V_Top += ((C_Form.St_i_rect)V_Floc.get_obj(V_I).Obj).f_H;
            V_R_H -= ((C_Form.St_i_rect)V_Floc.get_obj(V_I).Obj).f_H;
            };
          };
        
        // Second pass: layout 4 top-level columns take strips from the bottom of the free area.
        // Continuing the example, a column 30 high leaves V_R_H at 520 and places its strip at top
        // 50 + 520 = 570; a second such column would stack just above it. Because this runs after
        // the whole first pass, bottom strips use the height left by all top strips, whatever
        // their index order.
        FOR_750:
        foreach (Int32 C_for_I in for_int(0,((C_Form)X_F.Obj).F_columns.Count - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if (C_AL4_form.M_Get_column_visible(V_Handle) && C_AL4_form.M_Get_nested_in(V_Handle) == 0 && C_AL4_form.M_Get_column_layout(V_Handle) == 4)
            {
            V_Hc = C_AL4_form.M_Get_column_pos_pixels(V_Handle, "H");
            V_R_H -= V_Hc;
            // Clamping to 0 keeps the strip's top from going above V_Top when the column is taller
            // than the space left.
            if (V_R_H < 0)
              V_R_H = 0;
            ;
            Object_assign_hard(ref V_Rloc, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)V_Rloc.Obj.write).f_Left = V_Left;
            ((C_Form.St_i_rect)V_Rloc.Obj.write).f_Top = V_Top + V_R_H;
            ((C_Form.St_i_rect)V_Rloc.Obj.write).f_W = V_R_W;
            ((C_Form.St_i_rect)V_Rloc.Obj.write).f_H = V_Hc;
            V_Floc.set_obj(V_I, V_Rloc);
            };
          };
        
        // Third pass: layout 1 and 2 top-level columns take their own width from the left or
        // right, over the height left between the top and bottom strips. In the example, a left
        // column 200 wide gets (0, 50, 200, 520), moves V_Left to 200 and leaves V_R_W at 600. A
        // right column 100 wide then leaves V_R_W at 500 and gets left edge 200 + 500 = 700.
        FOR_978:
        foreach (Int32 C_for_I in for_int(0,((C_Form)X_F.Obj).F_columns.Count - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if (C_AL4_form.M_Get_column_visible(V_Handle))
            {
            // Every visible column's width is read here, but only top-level layout 1 and 2 columns
            // use it.
            V_Col = C_AL4_form.M_Get_column_pos_pixels(V_Handle, "W");
            if (C_AL4_form.M_Get_nested_in(V_Handle) == 0)
              {
              if (C_AL4_form.M_Get_column_layout(V_Handle) == 1)
                {
                Object_assign_hard(ref V_Cloc_2, C_Form.St_i_rect.New().Obj);
                ((C_Form.St_i_rect)V_Cloc_2.Obj.write).f_Left = V_Left;
                ((C_Form.St_i_rect)V_Cloc_2.Obj.write).f_Top = V_Top;
                ((C_Form.St_i_rect)V_Cloc_2.Obj.write).f_W = V_Col;
                ((C_Form.St_i_rect)V_Cloc_2.Obj.write).f_H = V_R_H;
                V_Floc.set_obj(V_I, V_Cloc_2);
                V_Left += V_Col;
                V_R_W -= V_Col;
                }
              else if (C_AL4_form.M_Get_column_layout(V_Handle) == 2)
                {
                // The width is subtracted first, so V_Left + V_R_W is already the new strip's left
                // edge.
                V_R_W -= V_Col;
                Object_assign_hard(ref V_Cloc_3, C_Form.St_i_rect.New().Obj);
                ((C_Form.St_i_rect)V_Cloc_3.Obj.write).f_Left = V_Left + V_R_W;
                ((C_Form.St_i_rect)V_Cloc_3.Obj.write).f_Top = V_Top;
                ((C_Form.St_i_rect)V_Cloc_3.Obj.write).f_W = V_Col;
                ((C_Form.St_i_rect)V_Cloc_3.Obj.write).f_H = V_R_H;
                V_Floc.set_obj(V_I, V_Cloc_3);
                };
              };
            };
          };
        
        // Starts true. The first visible layout 0 column clears it, and every later visible layout
        // 0 column is then hidden.
        V_FU_done = true;
        
        // Fourth pass: the first visible layout 0 column in index order gets whatever free area
        // remains, with width and height raised to at least 1. This pass does not check nesting.
        // In the example the fill column gets (200, 50, 500, 520).
        FOR_1298:
        foreach (Int32 C_for_I in for_int(0,((C_Form)X_F.Obj).F_columns.Count - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if (C_AL4_form.M_Get_column_visible(V_Handle) && C_AL4_form.M_Get_column_layout(V_Handle) == 0)
            {
            // A second or later visible layout 0 column is made invisible through C_AL4_form and
            // gets no rectangle.
            if (!V_FU_done)
              C_AL4_form.M_Set_column_visible(V_Handle, false);
            else
              {
              if (V_R_W < 1)
                V_R_W = 1;
              ;
              if (V_R_H < 1)
                V_R_H = 1;
              ;
              Object_assign_hard(ref V_Cloc_4, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)V_Cloc_4.Obj.write).f_Left = V_Left;
              ((C_Form.St_i_rect)V_Cloc_4.Obj.write).f_Top = V_Top;
              ((C_Form.St_i_rect)V_Cloc_4.Obj.write).f_W = V_R_W;
              ((C_Form.St_i_rect)V_Cloc_4.Obj.write).f_H = V_R_H;
              V_Floc.set_obj(V_I, V_Cloc_4);
              V_FU_done = false;
              };
            };
          };
        
        // Fifth pass: nested visible layout 3 columns are cut from the top of their parent. The
        // parent is found by looking up the handle from M_Get_nested_in in F_columns. From here on
        // V_Left, V_Top, V_R_W and V_R_H hold the parent's rectangle, not the form's free area, so
        // any work on the free area must come before this loop.
        FOR_1820:
        foreach (Int32 C_for_I in for_int(0,((C_Form)X_F.Obj).F_columns.Count - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if (C_AL4_form.M_Get_column_layout(V_Handle) == 3 && C_AL4_form.M_Get_nested_in(V_Handle) != 0 && C_AL4_form.M_Get_column_visible(V_Handle))
            {
            V_Index_colF = ((C_Form)X_F.Obj).F_columns.IndexOf(C_AL4_form.M_Get_nested_in(V_Handle));
            V_Left = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_Left;
            V_Top = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_Top;
            V_R_W = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_W;
            V_R_H = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_H;
            // With the parent at (200, 50, 500, 520) and a child 40 high, the child gets (200, 50,
            // 500, 40) and the parent becomes (200, 90, 500, 480).
            V_Hcol = C_AL4_form.M_Get_column_pos_pixels(V_Handle, "H");
            Object_assign_hard(ref V_Cloc_4b, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)V_Cloc_4b.Obj.write).f_Left = V_Left;
            ((C_Form.St_i_rect)V_Cloc_4b.Obj.write).f_Top = V_Top;
            ((C_Form.St_i_rect)V_Cloc_4b.Obj.write).f_W = V_R_W;
            ((C_Form.St_i_rect)V_Cloc_4b.Obj.write).f_H = V_Hcol;
            V_Floc.set_obj(V_I, V_Cloc_4b);
            Object_assign_hard(ref V_Cloc_5, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)V_Cloc_5.Obj.write).f_Left = V_Left;
            ((C_Form.St_i_rect)V_Cloc_5.Obj.write).f_Top = V_Top + V_Hcol;
            ((C_Form.St_i_rect)V_Cloc_5.Obj.write).f_W = V_R_W;
            ((C_Form.St_i_rect)V_Cloc_5.Obj.write).f_H = V_R_H - V_Hcol;
            // The parent's slot gets a new rectangle. The loop runs in ascending index order, so
            // several top children of one parent stack downward in index order.
            V_Floc.set_obj(V_Index_colF, V_Cloc_5);
            };
          };
        
        // Sixth pass, from the last index down: nested visible layout 4 columns are cut from the
        // bottom of their parent, and the parent's height is reduced in place. Walking backward
        // puts the highest index at the very bottom. With the parent at (200, 90, 500, 480) and a
        // child 60 high, the child gets top 90 + 480 - 60 = 510 and the parent's height drops to
        // 420.
        FOR_2260:
        foreach (Int32 C_for_I in for_int(((C_Form)X_F.Obj).F_columns.Count - 1, 0, -1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if (C_AL4_form.M_Get_column_layout(V_Handle) == 4 && C_AL4_form.M_Get_nested_in(V_Handle) != 0 && C_AL4_form.M_Get_column_visible(V_Handle))
            {
            V_Index_colF = ((C_Form)X_F.Obj).F_columns.IndexOf(C_AL4_form.M_Get_nested_in(V_Handle));
            V_Left = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_Left;
            V_Top = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_Top;
            V_R_W = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_W;
            V_R_H = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_H;
            V_Hcol = C_AL4_form.M_Get_column_pos_pixels(V_Handle, "H");
            Object_assign_hard(ref V_Cloc_6, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)V_Cloc_6.Obj.write).f_Left = V_Left;
            ((C_Form.St_i_rect)V_Cloc_6.Obj.write).f_Top = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_Top + V_R_H - V_Hcol;
            ((C_Form.St_i_rect)V_Cloc_6.Obj.write).f_W = V_R_W;
            ((C_Form.St_i_rect)V_Cloc_6.Obj.write).f_H = V_Hcol;
            V_Floc.set_obj(V_I, V_Cloc_6);
            ((C_Form.St_i_rect)(V_Floc.get_obj(V_Index_colF)).Obj.write).f_H = V_R_H - V_Hcol;
            };
          };
        
        // Seventh pass: nested visible layout 1 or 2 columns take their own width from the left or
        // right of the parent at the parent's full remaining height, and the parent's slot is
        // replaced by what is left. A left child 120 wide in a parent at (200, 90, 500, 420) gets
        // (200, 90, 120, 420) and leaves the parent at (320, 90, 380, 420). As a right child it
        // would get left edge 580 and leave (200, 90, 380, 420).
        FOR_2906:
        foreach (Int32 C_for_I in for_int(0,((C_Form)X_F.Obj).F_columns.Count - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if ((AL4_system.ArrayContains(new Byte[]{1,2}, C_AL4_form.M_Get_column_layout(V_Handle)) && C_AL4_form.M_Get_nested_in(V_Handle) != 0 && C_AL4_form.M_Get_column_visible(V_Handle)))
            {
            V_Index_colF = ((C_Form)X_F.Obj).F_columns.IndexOf(C_AL4_form.M_Get_nested_in(V_Handle));
            V_Left = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_Left;
            V_Top = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_Top;
            V_R_W = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_W;
            V_R_H = ((C_Form.St_i_rect)V_Floc.get_obj(V_Index_colF).Obj).f_H;
            V_Wc = C_AL4_form.M_Get_column_pos_pixels(V_Handle, "W");
            Object_assign_hard(ref V_Cloc_7, C_Form.St_i_rect.New().Obj);
            ((C_Form.St_i_rect)V_Cloc_7.Obj.write).f_Left = C_AL4_form.M_Get_column_layout(V_Handle) == 2 ? V_Left + V_R_W - V_Wc : V_Left;
            ((C_Form.St_i_rect)V_Cloc_7.Obj.write).f_Top = V_Top;
            ((C_Form.St_i_rect)V_Cloc_7.Obj.write).f_W = V_Wc;
            ((C_Form.St_i_rect)V_Cloc_7.Obj.write).f_H = V_R_H;
            V_Floc.set_obj(V_I, V_Cloc_7);
            if (C_AL4_form.M_Get_column_layout(V_Handle) == 1)
              {
              Object_assign_hard(ref V_Cloc_8, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)V_Cloc_8.Obj.write).f_Left = V_Left + V_Wc;
              ((C_Form.St_i_rect)V_Cloc_8.Obj.write).f_Top = V_Top;
              ((C_Form.St_i_rect)V_Cloc_8.Obj.write).f_W = V_R_W - V_Wc;
              ((C_Form.St_i_rect)V_Cloc_8.Obj.write).f_H = V_R_H;
              V_Floc.set_obj(V_Index_colF, V_Cloc_8);
              }
            else
              {
              Object_assign_hard(ref V_Cloc_9, C_Form.St_i_rect.New().Obj);
              ((C_Form.St_i_rect)V_Cloc_9.Obj.write).f_Left = V_Left;
              ((C_Form.St_i_rect)V_Cloc_9.Obj.write).f_Top = V_Top;
              ((C_Form.St_i_rect)V_Cloc_9.Obj.write).f_W = V_R_W - V_Wc;
              ((C_Form.St_i_rect)V_Cloc_9.Obj.write).f_H = V_R_H;
              V_Floc.set_obj(V_Index_colF, V_Cloc_9);
              };
            };
          };
        
        // Last pass applies the plan to every visible column. Position is always set. Width is set
        // except for layouts 1 and 2, which keep their own width, and height except for layouts 3
        // and 4, which keep their own height. M_Adjust_control_location follows. Hidden columns
        // are not touched.
        FOR_3534:
        foreach (Int32 C_for_I in for_int(0,((C_Form)X_F.Obj).F_columns.Count - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I = C_for_I;
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(V_I);
          if (C_AL4_form.M_Get_column_visible(V_Handle))
            {
            C_AL4_form.M_Set_column_position_pixels(V_Handle, ((C_Form.St_i_rect)V_Floc.get_obj(V_I).Obj).f_Left, ((C_Form.St_i_rect)V_Floc.get_obj(V_I).Obj).f_Top);
            if (!(AL4_system.ArrayContains(new Byte[]{1,2}, C_AL4_form.M_Get_column_layout(V_Handle))))
              C_AL4_form.M_Set_column_width_pixels(V_Handle, ((C_Form.St_i_rect)V_Floc.get_obj(V_I).Obj).f_W);
            if (!(AL4_system.ArrayContains(new Byte[]{3,4}, C_AL4_form.M_Get_column_layout(V_Handle))))
              C_AL4_form.M_Set_column_height_pixels(V_Handle, ((C_Form.St_i_rect)V_Floc.get_obj(V_I).Obj).f_H);
            C_AL4_form.M_Adjust_control_location(V_Handle);
            };
          };
        }
      catch (OutOfMemoryException E_any)
        {
        // Only OutOfMemoryException is caught. It is reported through AL4_system.Any_exception and
        // rethrown when AL4_system.Recursion_counter is above 1; otherwise the method returns with
        // whatever was applied so far.
        AL4_system.Any_exception(E_any);
        if (AL4_system.Recursion_counter > 1)
          throw;
        
        return;
        }
      finally
        {
        // Runs on every exit, including the rethrow. It clears V_Floc and drops the hard reference
        // held by each rectangle variable.
        V_Floc.Clear();
        V_Locc.Ref_dec_hard();
        V_Cloc.Ref_dec_hard();
        V_Cloc_2.Ref_dec_hard();
        V_Cloc_3.Ref_dec_hard();
        V_Cloc_4.Ref_dec_hard();
        V_Cloc_4b.Ref_dec_hard();
        V_Cloc_5.Ref_dec_hard();
        V_Rloc.Ref_dec_hard();
        V_Cloc_6.Ref_dec_hard();
        V_Cloc_7.Ref_dec_hard();
        V_Cloc_8.Ref_dec_hard();
        V_Cloc_9.Ref_dec_hard();
        }
      }// (aut=F500,C6)
    /// <summary>
    /// Places the visible children of the column whose handle is X_CH. The first loop finds that
    /// column's index and checks whether any column docks on a side or at the top or bottom, which
    /// decides the margins. Children are then stacked or set in one row and planned in V_C_rep. An
    /// optional pass stretches a child anchored to the bottom, and the last loop touches only
    /// controls whose plan differs from their current state.
    /// </summary>
    public static void M_Do_adjust_controls(Ref_obj X_F, Int32 X_CH)// (aut=F490,C6)
      {
      Int32 V_Handle = 0;
      Int32 V_Index = 0;
      Boolean V_Any_colt_on_ml = false;
      Boolean V_Any_colt_on_tb = false;
      String V_Alias_cx = "";
      Boolean V_No_margins = false;
      Double V_Left = 0;
      Double V_Top = 0;
      Boolean V_Tb_cols = false;
      Double V_Margin = 0;
      Double V_Cont_space = 0;
      Double V_Colw = 0;
      Double V_Labw = 0;
      Boolean V_C_two = false;
      Ref_obj V_Prev = C_Control.NoneObj_C_Control.hard_link;
      Double V_L_h_add = 0;
      Int32 V_Children_ml = 0;
      Int32 V_I_ch = 0;
      Ref_obj V_Ch = C_Control.NoneObj_C_Control.hard_link;
      Ref_obj V_Last_visible = C_Control.NoneObj_C_Control.hard_link;
      Double V_Space_v = 0;
      Double V_Space_between = 0;
      // Planned placements, one per placed child in placement order. The anchor pass and the apply
      // loop both read this list by index.
      DynAObjHard V_C_rep = new DynAObjHard(C_Form.St_c_rep.NoneObj_St_c_rep.hard_link);
      Ref_obj V_Prop = C_Form.St_c_rep.New();
      Ref_obj V_Prop2 = C_Form.St_c_rep.New();
      Ref_obj V_Prop9 = C_Form.St_c_rep.New();
      Ref_obj V_Prop10 = C_Form.St_c_rep.New();
      Ref_obj V_Prop7 = C_Form.St_c_rep.New();
      Ref_obj V_Max_height_set = C_Control.NoneObj_C_Control.hard_link;
      Double V_Max_w = 0;
      Int32 V_R_I = 0;
      
      try
        {
        // The loop bound is F_columns.Count, read through RTTI_object_info_field(22, 4). F_aliases
        // is read at every index. If X_CH matches no handle, V_Index stays 0 and the first
        // column's alias is used.
        FOR_301:
        foreach (Int32 C_for_I in for_int(0,X_F.Obj.RTTI_object_info_field(22,4)-1))
          {
          V_Handle = ((C_Form)X_F.Obj).F_columns.get_int(C_for_I);
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          if (X_CH == V_Handle)
            V_Index = C_for_I;
          ;
          if (AL4_system.ArrayContains(new Byte[]{1,2}, ((C_Form)X_F.Obj).Do.M_Column_layout(((C_Form)X_F.Obj).F_aliases.get_str(C_for_I))))
            V_Any_colt_on_ml = true;
          ;
          if (AL4_system.ArrayContains(new Byte[]{3,4}, ((C_Form)X_F.Obj).Do.M_Column_layout(((C_Form)X_F.Obj).F_aliases.get_str(C_for_I))))
            V_Any_colt_on_tb = true;
          ;
          };
        ;
        V_Alias_cx = ((C_Form)X_F.Obj).F_aliases.get_str(V_Index);
        // A column with no children is left as it is; the finally block still runs.
        if (C_AL4_form.M_Column_children_count(X_CH) == 0)
          return;
        ;
        // Margins are dropped when the form has no frame, has no borders, has exactly one column,
        // or the column does not use margins.
        V_No_margins = (((C_Form)X_F.Obj).F_No_frame || ((C_Form)X_F.Obj).F_No_borders || !(((C_Form)X_F.Obj).Do.M_Column_uses_margins(V_Alias_cx))) || (((C_Form)X_F.Obj).F_columns.Count == 1);
        // With margins, V_Top becomes 2 if any column has layout 3 or 4. V_Left becomes 8 if any
        // column has layout 1 or 2, and 2 otherwise. Without margins both stay 0.
        if (!(V_No_margins))
          {
          if (V_Any_colt_on_tb)
            V_Top = 2;
          ;
          if (V_Any_colt_on_ml)
            V_Left = 8;
          else
            V_Left = 2;
          ;
          };
        ;
        // Children are set in one row when the column itself has layout 3 or 4 and its controls
        // layout is neither 5 nor 6. Otherwise they are stacked, with V_Top moving down after
        // each.
        V_Tb_cols = (AL4_system.ArrayContains(new Byte[]{3,4}, ((C_Form)X_F.Obj).Do.M_Column_layout(V_Alias_cx)) && !(AL4_system.ArrayContains(new Byte[]{5,6}, ((C_Form)X_F.Obj).Do.M_Column_controls_layout(V_Alias_cx))));
        // The vertical margin equals the starting top. V_Cont_space, the x of the next control,
        // starts at the left margin.
        V_Margin = V_Top;
        V_Cont_space = V_Left;
        V_Colw = ((C_Form)X_F.Obj).Do.M_Column_width(V_Alias_cx);
        // Controls layout 6 splits the children over two halves of the column. V_Colw is halved
        // here and doubled again when the split is reached.
        if (((C_Form)X_F.Obj).Do.M_Column_controls_layout(V_Alias_cx) == 6)
          {
          V_C_two = true;
          V_Colw = AL4_system.Safe_div(V_Colw, 2);
          };
        ;
        // V_Prev stays NONE until the first child is placed; the stacked case uses this to place
        // the first child at V_Cont_space, V_Top.
        Object_assign_hard(ref V_Prev, C_Control.NoneObj_C_Control.hard_link.Obj);
        // For a row, each visible, non-hidden child adds its width plus V_Left to a start value of
        // V_Left; the loop also counts those children and remembers the last one. With V_Colw 400,
        // V_Left 8 and widths 50, 60 and 70, V_L_h_add is 8 + 58 + 68 + 78 = 212 and V_Children_ml
        // is 3.
        if (V_Tb_cols)
          {
          V_L_h_add = V_Left;
          V_Children_ml = 0;
          
          FOR_1180:
          foreach (Int32 C_for_I_ch in for_int(0,C_AL4_form.M_Column_children_count(X_CH) - 1))
            {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
              AL4_system.check_long_operation();
            
            V_I_ch = C_for_I_ch;
            Object_assign_hard(ref V_Ch, C_AL4_form.M_Column_child(X_CH, V_I_ch).Obj);
            if ((((C_Control)V_Ch.Obj).Do.M_visual() && !(C_AL4_form.M_Get_control_hidden(V_Ch))))
              {
              V_L_h_add += ((C_Control)V_Ch.Obj).Do.M_Width() + V_Left;
              V_Children_ml++;
              Object_assign_hard(ref V_Last_visible, V_Ch.Obj);
              };
            };
          
          // With the numbers above and V_Margin 2, layouts 2 and 3 get V_Space_v = 400 - 212 - 4 =
          // 184 and a gap of 184 / 4 = 46, clamped at 0. Layout 2 starts the row at 46, layout 3
          // at V_Left. Layout 1 starts at 184 with no gap, and layout 4 uses V_Left for both the
          // start and the gap. Other values keep a start of V_Left and no gap.
          switch(((C_Form)X_F.Obj).Do.M_Column_controls_layout(V_Alias_cx))
            {
            case 2 : 
            case 3 : 
              V_Space_v = V_Colw - V_L_h_add - (V_Children_ml - 1)*V_Margin;
              V_Space_between = AL4_system.Safe_div(V_Space_v, V_Children_ml + 1);
              if (V_Space_between < 0)
                V_Space_between = 0;
              ;
              if (((C_Form)X_F.Obj).Do.M_Column_controls_layout(V_Alias_cx) == 2)
                V_Cont_space = V_Space_between;
              ;
              break;
            case 1 : 
              V_Cont_space = V_Colw - V_L_h_add - (V_Children_ml - 1)*V_Margin;
              break;
            case 4 : 
              V_Space_between = V_Left;
              V_Cont_space = V_Space_between;
              break;
            case 0 : 
              break;
            case 5 : 
              break;
            case 6 : 
              break;
            };
          ;
          // Only layout 4 keeps V_Last_visible, so the right-edge placement in the next loop
          // applies to that layout alone.
          if (((C_Form)X_F.Obj).Do.M_Column_controls_layout(V_Alias_cx) != 4)
            Object_assign_hard(ref V_Last_visible, C_Control.NoneObj_C_Control.hard_link.Obj);
          ;
          };
        ;
        // Labels get half the column width, unless the column defines a positive label width.
        V_Labw = AL4_system.Safe_div(V_Colw, 2);
        if (C_AL4_form.M_Get_column_label_width(X_CH) > 0)
          V_Labw = C_AL4_form.M_Get_column_label_width(X_CH);
        ;
        V_C_rep.Delete_range(0, Int32.MaxValue);
        
        V_C_rep.Clear();
        
        // Plans one St_c_rep for each visible, non-hidden child, in child order. A stacked
        // non-label child that follows a label no wider than V_Labw goes on the label's line, at
        // the label's left plus V_Labw. That position comes from the label's current Left and Top
        // on the control, not from its planned point.
        FOR_1785:
        foreach (Int32 C_for_I_ch in for_int(0,C_AL4_form.M_Column_children_count(X_CH) - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I_ch = C_for_I_ch;
          Object_assign_hard(ref V_Ch, C_AL4_form.M_Column_child(X_CH, V_I_ch).Obj);
          if ((((C_Control)V_Ch.Obj).Do.M_visual() && !(C_AL4_form.M_Get_control_hidden(V_Ch))))
            {
            if (!(V_Tb_cols) && AL4_system.Is_none(V_Prev))
              {
              Object_assign_hard(ref V_Prop, C_Form.St_c_rep.New().Obj);
              Object_assign_weak(ref ((C_Form.St_c_rep)V_Prop.Obj.write).f_Control_, V_Ch.Obj);
              Object_assign_hard(ref ((C_Form.St_c_rep)V_Prop.Obj.write).f_Loc, C_Geometry.M_Pt(V_Cont_space, V_Top).Obj);
              V_C_rep.Add(V_Prop);
              }
            else if (V_Tb_cols && ((Object)V_Last_visible.Obj) == V_Ch.Obj)
              {
              Object_assign_hard(ref V_Prop2, C_Form.St_c_rep.New().Obj);
              Object_assign_weak(ref ((C_Form.St_c_rep)V_Prop2.Obj.write).f_Control_, V_Ch.Obj);
              // The last visible control of a layout 4 row is pinned so that its right edge sits
              // one margin inside the column width.
              Object_assign_hard(ref ((C_Form.St_c_rep)V_Prop2.Obj.write).f_Loc, C_Geometry.M_Pt(V_Colw - V_Margin - ((C_Control)V_Ch.Obj).Do.M_Width(), V_Top).Obj);
              V_C_rep.Add(V_Prop2);
              }
            else if (V_Tb_cols)
              {
              Object_assign_hard(ref V_Prop9, C_Form.St_c_rep.New().Obj);
              Object_assign_weak(ref ((C_Form.St_c_rep)V_Prop9.Obj.write).f_Control_, V_Ch.Obj);
              Object_assign_hard(ref ((C_Form.St_c_rep)V_Prop9.Obj.write).f_Loc, C_Geometry.M_Pt(V_Cont_space, V_Top).Obj);
              V_C_rep.Add(V_Prop9);
              // For layout 2 in the example, the three controls land at 46, then 46 + 50 + 46 =
              // 142, then 248.
              V_Cont_space += ((C_Control)V_Ch.Obj).Do.M_Width() + V_Space_between;
              }
            else if (AL4_system.Is_none(AL4_system.As_obj(V_Ch, C_Label.NoneObj_C_Label.hard_link)) && !(AL4_system.Is_none(AL4_system.As_obj(V_Prev, C_Label.NoneObj_C_Label.hard_link))) && ((C_Control)V_Prev.Obj).Do.M_Width() <= V_Labw)
              {
              Object_assign_hard(ref V_Prop10, C_Form.St_c_rep.New().Obj);
              Object_assign_weak(ref ((C_Form.St_c_rep)V_Prop10.Obj.write).f_Control_, V_Ch.Obj);
              Object_assign_hard(ref ((C_Form.St_c_rep)V_Prop10.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Control)V_Prev.Obj).Do.M_Left() + V_Labw, ((C_Control)V_Prev.Obj).Do.M_Top()).Obj);
              V_C_rep.Add(V_Prop10);
              }
            else
              {
              Object_assign_hard(ref V_Prop7, C_Form.St_c_rep.New().Obj);
              Object_assign_weak(ref ((C_Form.St_c_rep)V_Prop7.Obj.write).f_Control_, V_Ch.Obj);
              Object_assign_hard(ref ((C_Form.St_c_rep)V_Prop7.Obj.write).f_Loc, C_Geometry.M_Pt(V_Cont_space, V_Top).Obj);
              V_C_rep.Add(V_Prop7);
              };
            ;
            // In a row, each control spans the column height less two margins, unless the column
            // is split in two halves. Stacked controls keep their current height.
            if (V_Tb_cols && !(V_C_two))
              ((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj.write).f_H = ((C_Form)X_F.Obj).Do.M_Column_height(V_Alias_cx) - V_Margin - V_Margin;
            else
              ((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj.write).f_H = C_AL4_form.M_Get_control_height(V_Ch);
            ;
            // Stacked non-label controls stretch to the column width minus V_Left and the
            // control's current Left. Labels and row controls keep their current width.
            if (!(V_Tb_cols) && AL4_system.Is_none(AL4_system.As_obj(V_Ch, C_Label.NoneObj_C_Label.hard_link)))
              ((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj.write).f_W = V_Colw - V_Left - ((C_Control)V_Ch.Obj).Do.M_Left();
            else
              {
              ((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj.write).f_W = C_AL4_form.M_Get_control_width(V_Ch);
              // A label whose text is only blanks gets half its planned height per character. For
              // example, 20 high with 3 spaces gives 10 * 3 = 30.
              if (!(AL4_system.Is_none(AL4_system.As_obj(V_Ch, C_Label.NoneObj_C_Label.hard_link))) && "".Equals(C_String_functions.M_Trim(((C_Control)V_Ch.Obj).Do.M_Text())))
                ((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj.write).f_W = AL4_system.Safe_div(((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj).f_H, 2)*((C_Control)V_Ch.Obj).Do.M_Text().Length;
              }
            ;
            // If several children are anchored to the bottom, the last one in child order is kept.
            if (((C_Control)V_Ch.Obj).F_Can_anchor_bottom && ((C_Control)V_Ch.Obj).F_Anchor_bottom)
              Object_assign_hard(ref V_Max_height_set, V_Ch.Obj);
            ;
            Object_assign_hard(ref V_Prev, V_Ch.Obj);
            // Stacking moves down by the planned height plus the margin, so a control at 2 that is
            // 20 high puts the next one at 24.
            if (!(V_Tb_cols))
              V_Top = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj).f_Loc.Obj)).f_Y + ((C_Form.St_c_rep)(V_C_rep.get_obj(V_C_rep.Count - 1)).Obj).f_H + V_Margin;
            ;
            // The split comes after index Safe_div_int(count, 2) - 1, counted over all children
            // including hidden ones; with 6 children and a result of 3, that is after index 2. The
            // second half starts at V_Colw + V_Left from the top margin, and V_Colw returns to the
            // full width.
            if ((V_C_two && V_I_ch == AL4_system.Safe_div_int(C_AL4_form.M_Column_children_count(X_CH), 2) - 1))
              {
              V_Cont_space = V_Colw + V_Left;
              V_Top = V_Margin;
              V_Colw *= 2;
              };
            };
          };
        ;
        // Runs only when a child is anchored to the bottom. Walking V_C_rep backward, each record
        // after the anchored one is pushed against the far end: the bottom for stacks, the right
        // for rows. The anchored record is then stretched to meet them, to at least 10, and the
        // walk stops. In a column 300 high with margin 2, a button 25 high moves to 273, and an
        // anchored list at 24 becomes 247 high.
        if (!(AL4_system.Is_none(V_Max_height_set)))
          {
          V_Top = C_AL4_form.M_Get_column_height(X_CH);
          V_Max_w = ((C_Form)X_F.Obj).Do.M_Column_width(V_Alias_cx);
          
          FOR_2073:
          foreach (Int32 C_for_R_I in for_int(V_C_rep.Count - 1,0,-1))
            {
            if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
              AL4_system.check_long_operation();
            
            V_R_I = C_for_R_I;
            if (((Object)V_Max_height_set.Obj) == ((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_Control_.Obj)
              {
              if (V_Tb_cols)
                {
                ((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj.write).f_W = C_Sorting.M_Maximum_of_two_values(V_Max_w - V_Left - ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_Loc.Obj)).f_X, 10.0);
                break;
                }
              else
                {
                ((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj.write).f_H = C_Sorting.M_Maximum_of_two_values(V_Top - V_Margin - ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_Loc.Obj)).f_Y, 10.0);
                break;
                };
              }
            else
              {
              // Records after the anchored one: each is placed against the current limit, and the
              // limit then moves to that record's new start.
              if (V_Tb_cols)
                {
                ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_Loc.Obj.write)).f_X = V_Max_w - V_Left - ((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_W;
                V_Max_w = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_Loc.Obj)).f_X;
                }
              else
                {
                ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_Loc.Obj.write)).f_Y = V_Top - V_Margin - ((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_H;
                V_Top = ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_R_I)).Obj).f_Loc.Obj)).f_Y;
                };
              };
            };
          };
        ;
        
        // Moves a control only when M_Near reports that its Left or Top differs from the plan, and
        // resizes it only when its width or height differs. Unchanged controls get no C_AL4_form
        // calls.
        FOR_2428:
        foreach (Int32 C_for_I_ch in for_int(0,V_C_rep.Count - 1))
          {
          if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
            AL4_system.check_long_operation();
          
          V_I_ch = C_for_I_ch;
          Object_assign_hard(ref V_Ch, ((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_Control_.Obj);
          if ((!(C_Mathematics.M_Near(((C_Control)V_Ch.Obj).Do.M_Left(), ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_Loc.Obj)).f_X)) || !(C_Mathematics.M_Near(((C_Control)V_Ch.Obj).Do.M_Top(), ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_Loc.Obj)).f_Y))))
            C_AL4_form.M_Set_control_pos(((C_Control)V_Ch.Obj).F_Handle, ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_Loc.Obj)).f_X, ((C_Geometry.St_point)(((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_Loc.Obj)).f_Y);
          ;
          if ((!(C_Mathematics.M_Near(((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_W, C_AL4_form.M_Get_control_width(V_Ch))) || !(C_Mathematics.M_Near(((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_H, C_AL4_form.M_Get_control_height(V_Ch)))))
            C_AL4_form.M_Set_control_size(((C_Control)V_Ch.Obj).F_Handle, ((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_W, ((C_Form.St_c_rep)(V_C_rep.get_obj(V_I_ch)).Obj).f_H);
          ;
          };
        }
      catch (OutOfMemoryException E_any)
        {
        // Handled as in M_Do_adjust_columns: reported, then rethrown only when the recursion
        // counter is above 1.
        AL4_system.Any_exception(E_any);
        if (AL4_system.Recursion_counter > 1)
          throw;
        
        return;
        }
      finally
        {
        // Runs on every exit, including the early return for a childless column. It drops each
        // hard reference the method took and clears V_C_rep.
        V_Prev.Ref_dec_hard();
        V_Ch.Ref_dec_hard();
        V_Last_visible.Ref_dec_hard();
        V_C_rep.Clear();
        V_Prop.Ref_dec_hard();
        V_Prop2.Ref_dec_hard();
        V_Prop9.Ref_dec_hard();
        V_Prop10.Ref_dec_hard();
        V_Prop7.Ref_dec_hard();
        V_Max_height_set.Ref_dec_hard();
        }
      }// (aut=F490,C6)
    }
  }
