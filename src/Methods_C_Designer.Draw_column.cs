/*
 * Draws one designer column onto the form's paint canvas and then draws its child controls inside
 * it. The column's outline and optional index label are drawn first. The canvas is then shifted to
 * the column's corner, so child positions are stored relative to the column. For auto-arranged
 * rows the children's X positions (and, for controls layout 6, some widths) are rewritten before
 * M_draw_control paints each child. The selected control or column gets a dotted frame from
 * M_dotted_rect, which draws the four edges of a rectangle with M_Dotted_line.
 */
using System;
using AL4;

namespace AL4_project
{
public partial class Methods_C_Designer : Methods_C_Form
{

//==============================================================================
  public virtual void M_draw_column(Ref_obj X_Corner, Ref_obj X_Col)
  {
    // Every Ref_obj local here holds a hard reference that the outer finally block releases, so
    // any new local of this kind needs a matching Ref_dec_hard there.
    Ref_obj canv = C_Canvas.NoneObj_C_Canvas.hard_link;
    string ss = "";
    Ref_obj sz = C_Geometry.St_rect.New();
    Ref_obj apt = C_Geometry.St_point.New();
    bool fauto = false;
    double xremainder = 0;
    Ref_obj ch = C_Info_control.NoneObj_C_Info_control.hard_link;
    double xwidth = 0;
    double xgap = 0;
    double xw = 0;
    double x1 = 0;
    Ref_obj now = C_Date_time.St_date_time.New();
    Ref_obj rcol = C_Geometry.St_rect.New();
    double ww = 0;
    Ref_obj xch = C_Info_control.NoneObj_C_Info_control.hard_link;
    Ref_obj rc = C_Geometry.St_rect.New();
    Ref_obj rr = C_Geometry.St_rect.New();
    Ref_obj canvn = C_Geometry.St_rect.New();
    try {
      AL4_object.Object_assign_hard(ref canv, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas.Obj);
      // The column's draw location is overwritten with a clone of X_Corner, not X_Corner itself,
      // so drawing always starts from the caller's corner.
      AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj.write).f_Loc, ((AL4.Structure_any)X_Corner.Obj).Clone().Obj);
      // Each canvas property changed below is saved first and restored in a finally block, so a
      // failure while drawing cannot leave the canvas with this method's brush or colors.
      byte br_ = ((C_Canvas)canv.Obj).F_Brush;
      try {
        ((C_Canvas)canv.Obj.write).F_Brush = 1;
        int fg_ = ((C_Canvas)canv.Obj).F_Foreground;
        try {
          ((C_Canvas)canv.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
          // A column nested in another control is outlined in system color 6 instead of 7.
          if (!(AL4_system.Is_none(((C_Info_control)X_Col.Obj).F_Nesting_in_))) {
            ((C_Canvas)canv.Obj.write).F_Foreground = C_Canvas.M_System_color(6);
          }
          ((C_Canvas)canv.Obj).Do.M_Rect(((C_Info_control)X_Col.Obj).F_Draw_bounds);
          // In view style 3 the column is labelled with its position in the form's child list, and
          // its alias is drawn at that point shifted by the measured size of the index text, so
          // the alias sits below and right of the number.
          if (((C_Designer)THIS.hard_link.Obj).F_view_style == 3) {
            ((C_Canvas)canv.Obj.write).F_Foreground = C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext);
            ss = AL4_system.Str(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.IndexOf(X_Col));
            ((C_Canvas)canv.Obj).Do.M_Text(((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Loc, ss);
            AL4_object.Object_assign_hard(ref sz, ((C_Canvas)canv.Obj).Do.M_Measure(ss).Obj);
            AL4_object.Object_assign_hard(ref apt, C_Geometry.M_Offset1(((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Loc, ((C_Geometry.St_rect)sz.Obj).f_Width, ((C_Geometry.St_rect)sz.Obj).f_Height).Obj);
            ((C_Canvas)canv.Obj).Do.M_Text(apt, ((C_Info_control)X_Col.Obj).F_Alias);
          }
        }
        finally {
          ((C_Canvas)canv.Obj.write).F_Foreground = fg_;
        }
      }
      finally {
        ((C_Canvas)canv.Obj.write).F_Brush = br_;
      }
      ((C_Canvas)canv.Obj).Do.M_Offset(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_Y);
      // At this point the canvas is offset to the column's corner. Auto layout applies only when
      // F_Layout is 3 or 4 and F_Controls_layout is not 5 or 6.
      fauto = AL4_system.ArrayContains(new byte[] {3, 4}, ((C_Info_control)X_Col.Obj).F_Layout) && !AL4_system.ArrayContains(new byte[] {5, 6}, ((C_Info_control)X_Col.Obj).F_Controls_layout);
      if (fauto && ((C_Info_control)X_Col.Obj).F_Auto_arrange) {
        xremainder = 0;
        // First pass: xremainder becomes the total width of all children.
        int ch_start = ((C_Info_control)X_Col.Obj).F_Child_.Count;
        for (int ch_i = 0; ch_i < ch_start; ch_i ++) {
          AL4_object.Object_assign_hard(ref ch, ((C_Info_control)X_Col.Obj).F_Child_.get_obj(ch_i).Obj);
          if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
          xremainder += ((C_Geometry.St_rect)((C_Info_control)ch.Obj).F_Draw_bounds.Obj).f_Width;
        }
        // Controls layout 3 spreads children across the column, with the spare width split into
        // Count-1 gaps. The Count > 1 guard keeps that divisor at least 1. Example: width 100,
        // children 20 and 30 gives xwidth (100-50-4)/1 = 46, so the children land at 0 and 68.
        if (((C_Info_control)X_Col.Obj).F_Child_.Count > 1 && ((C_Info_control)X_Col.Obj).F_Controls_layout == 3) {
          xwidth = ((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width - xremainder - 4;
          xwidth = AL4_system.Safe_div(xwidth, ((C_Info_control)X_Col.Obj).F_Child_.Count - 1);
        }
        // xgap is the children's total width plus the fixed 2-pixel step between each neighbouring
        // pair.
        xgap = xremainder + (((C_Info_control)X_Col.Obj).F_Child_.Count - 1) * 2;
        // Controls layout 1 right-aligns the row. Example: width 100, children 20 and 30 gives
        // xgap 52 and a start of 48, so the children sit at 48 and 70 and end at 100.
        if (((C_Info_control)X_Col.Obj).F_Controls_layout == 1) {
          xw = ((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width - xgap;
        }
        else if (((C_Info_control)X_Col.Obj).F_Controls_layout == 2) {
          // Controls layout 2 splits the spare width into Count+1 equal gaps, including both ends.
          // Example: width 100, children 20 and 30 gives (100-52)/3 = 16, so the children sit at
          // 16 and 54.
          xwidth = ((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width - xgap;
          xwidth = AL4_system.Safe_div(xwidth, ((C_Info_control)X_Col.Obj).F_Child_.Count + 1);
          if (xwidth < 0) {
            xwidth = 0;
          }
          xw = xwidth;
        }
        // This clamp also covers layout 3 when the children are wider than the column, so the
        // placement loop never steps backwards.
        if (xwidth < 0) {
          xwidth = 0;
        }
        int ch_start1 = ((C_Info_control)X_Col.Obj).F_Child_.Count;
        // Second pass writes only each child's X; Y is left as it is. Each step adds the child's
        // width, the 2-pixel step and xwidth, which stays 0 unless layout 2 or 3 set it.
        for (int ch_i1 = 0; ch_i1 < ch_start1; ch_i1 ++) {
          AL4_object.Object_assign_hard(ref ch, ((C_Info_control)X_Col.Obj).F_Child_.get_obj(ch_i1).Obj);
          if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
          ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)ch.Obj).F_Draw_bounds.Obj).f_Loc.Obj.write).f_X = xw;
          xw += ((C_Geometry.St_rect)((C_Info_control)ch.Obj).F_Draw_bounds.Obj).f_Width + 2 + xwidth;
        }
        // Controls layout 4 packs the children from the left and then pins the last one 2 pixels
        // from the column's right edge.
        if (((C_Info_control)X_Col.Obj).F_Controls_layout == 4 && ((C_Info_control)X_Col.Obj).F_Child_.Count > 0) {
          ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Info_control)X_Col.Obj).F_Child_.get_obj(((C_Info_control)X_Col.Obj).F_Child_.Count - 1).Obj).F_Draw_bounds.Obj).f_Loc.Obj.write).f_X = ((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width - 2 - ((C_Geometry.St_rect)((C_Info_control)((C_Info_control)X_Col.Obj).F_Child_.get_obj(((C_Info_control)X_Col.Obj).F_Child_.Count - 1).Obj).F_Draw_bounds.Obj).f_Width;
        }
      }
      AL4_object.Object_assign_hard(ref now, C_Date_time.M_Now().Obj);
      // The drop highlight appears only while dragging over this column and only after 200 ms
      // since the mouse went down.
      if (((C_Designer)THIS.hard_link.Obj).F_dragging && (object)((C_Designer)THIS.hard_link.Obj).F_target.Obj == (object)X_Col.Obj && C_Date_time.M_Milliseconds_diff(now, ((C_Designer)THIS.hard_link.Obj).F_time_mouse_down) >= 200) {
        byte psty_ = ((C_Canvas)canv.Obj).F_Pen_style;
        try {
          ((C_Canvas)canv.Obj.write).F_Pen_style = 1;
          int bg_ = ((C_Canvas)canv.Obj).F_Background;
          try {
            ((C_Canvas)canv.Obj.write).F_Background = -2147418113;
            // The highlight rectangle is in column-relative coordinates: it is inset 2 pixels and
            // covers the upper half of the column.
            AL4_object.Object_assign_hard(ref rcol, C_Geometry.St_rect.New().Obj);
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rcol.Obj.write).f_Loc, C_Geometry.M_Pt(2, 2).Obj);
            ((C_Geometry.St_rect)rcol.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width - 4;
            ((C_Geometry.St_rect)rcol.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Height, 2) - 2;
            ((C_Canvas)canv.Obj).Do.M_Rect(rcol);
          }
          finally {
            ((C_Canvas)canv.Obj.write).F_Background = bg_;
          }
        }
        finally {
          ((C_Canvas)canv.Obj.write).F_Pen_style = psty_;
        }
      }
      // Children are drawn in list order, after any auto layout above has set their positions.
      int ch_start2 = ((C_Info_control)X_Col.Obj).F_Child_.Count;
      for (int ch_i2 = 0; ch_i2 < ch_start2; ch_i2 ++) {
        AL4_object.Object_assign_hard(ref ch, ((C_Info_control)X_Col.Obj).F_Child_.get_obj(ch_i2).Obj);
        if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
        // Controls layout 6 moves children in the second half of the list that start in the left
        // half over to the right half. Their width becomes half the column, with a minimum of 12.
        // Example: width 100 with 4 children puts children 2 and 3 at X 50 with width 50.
        if (((C_Info_control)X_Col.Obj).F_Controls_layout == 6 && ch_i2 >= AL4_system.Safe_div_int(((C_Info_control)X_Col.Obj).F_Child_.Count, 2) && C_Geometry.M_Left(((C_Info_control)ch.Obj).F_Draw_bounds) < AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width, 2)) {
          x1 = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width, 2);
          ww = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Col.Obj).F_Draw_bounds.Obj).f_Width, 2);
          if (ww < 12) {
            ww = 12;
          }
          ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)ch.Obj).F_Draw_bounds.Obj).f_Loc.Obj.write).f_X = x1;
          ((C_Geometry.St_rect)((C_Info_control)ch.Obj).F_Draw_bounds.Obj.write).f_Width = ww;
        }
        // The column is passed as the parent, and the canvas is still offset to the column's
        // corner.
        THIS.Do.M_draw_control(ch, X_Col);
        AL4_object.Object_assign_hard(ref xch, ch.Obj);
        // A selected child with a positive width gets a dotted frame inset 1 pixel inside its
        // bounds.
        if ((object)xch.Obj == (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj && ((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Width > 0) {
          byte br1_ = ((C_Canvas)canv.Obj).F_Brush;
          try {
            ((C_Canvas)canv.Obj.write).F_Brush = 1;
            int fg1_ = ((C_Canvas)canv.Obj).F_Foreground;
            try {
              ((C_Canvas)canv.Obj.write).F_Foreground = -16776961;
              AL4_object.Object_assign_hard(ref rc, C_Geometry.St_rect.New().Obj);
              AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rc.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Loc, 1, 1).Obj);
              ((C_Geometry.St_rect)rc.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Width - 2;
              ((C_Geometry.St_rect)rc.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Height - 2;
              THIS.Do.M_dotted_rect(rc);
            }
            finally {
              ((C_Canvas)canv.Obj.write).F_Foreground = fg1_;
            }
          }
          finally {
            ((C_Canvas)canv.Obj.write).F_Brush = br1_;
          }
        }
      }
      ((C_Canvas)canv.Obj).Do.M_Reset_transform();
      // After the reset, the canvas is shifted by the negative of the paintbox's visible-area
      // corner, which places the column's own bounds relative to the visible area.
      AL4_object.Object_assign_hard(ref rr, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Visible_area().Obj);
      ((C_Canvas)canv.Obj).Do.M_Offset(-((C_Geometry.St_point)((C_Geometry.St_rect)rr.Obj).f_Loc.Obj).f_X, -((C_Geometry.St_point)((C_Geometry.St_rect)rr.Obj).f_Loc.Obj).f_Y);
      // The frame around the column itself is drawn only after this transform change, because the
      // column's bounds are not column-relative.
      if ((object)X_Col.Obj == (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj) {
        AL4_object.Object_assign_hard(ref xch, X_Col.Obj);
        if ((object)xch.Obj == (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj && ((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Width > 0) {
          byte br2_ = ((C_Canvas)canv.Obj).F_Brush;
          try {
            ((C_Canvas)canv.Obj.write).F_Brush = 1;
            int fg2_ = ((C_Canvas)canv.Obj).F_Foreground;
            try {
              ((C_Canvas)canv.Obj.write).F_Foreground = -16776961;
              AL4_object.Object_assign_hard(ref canvn, C_Geometry.St_rect.New().Obj);
              AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)canvn.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Loc, 1, 1).Obj);
              ((C_Geometry.St_rect)canvn.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Width - 2;
              ((C_Geometry.St_rect)canvn.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)xch.Obj).F_Draw_bounds.Obj).f_Height - 2;
              THIS.Do.M_dotted_rect(canvn);
            }
            finally {
              ((C_Canvas)canv.Obj.write).F_Foreground = fg2_;
            }
          }
          finally {
            ((C_Canvas)canv.Obj.write).F_Brush = br2_;
          }
        }
      }
    }
    finally {
      // All hard references taken by the locals are released here, whether or not drawing failed.
      canv.Ref_dec_hard();
      sz.Ref_dec_hard();
      apt.Ref_dec_hard();
      ch.Ref_dec_hard();
      now.Ref_dec_hard();
      rcol.Ref_dec_hard();
      xch.Ref_dec_hard();
      rc.Ref_dec_hard();
      rr.Ref_dec_hard();
      canvn.Ref_dec_hard();
    }
  }
//==============================================================================
  public virtual void M_dotted_rect(Ref_obj X_R)
  {
    Ref_obj pt4 = C_Geometry.St_point.New();
    Ref_obj pt3 = C_Geometry.St_point.New();
    Ref_obj pt2 = C_Geometry.St_point.New();
    Ref_obj pt1 = C_Geometry.St_point.New();
    Ref_obj pt6 = C_Geometry.St_point.New();
    Ref_obj pt5 = C_Geometry.St_point.New();
    try {
      // The rectangle's four edges are drawn in order: top, left, bottom, then right. Each uses
      // M_Right and M_Bottom for the far corner, on the form paintbox's canvas.
      AL4_object.Object_assign_hard(ref pt4, C_Geometry.M_Pt(C_Geometry.M_Right(X_R), ((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y).Obj);
      C_Designer.M_Dotted_line(((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas, ((C_Geometry.St_rect)X_R.Obj).f_Loc, pt4);
      AL4_object.Object_assign_hard(ref pt3, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(X_R)).Obj);
      C_Designer.M_Dotted_line(((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas, ((C_Geometry.St_rect)X_R.Obj).f_Loc, pt3);
      AL4_object.Object_assign_hard(ref pt2, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(X_R)).Obj);
      AL4_object.Object_assign_hard(ref pt1, C_Geometry.M_Pt(C_Geometry.M_Right(X_R), C_Geometry.M_Bottom(X_R)).Obj);
      C_Designer.M_Dotted_line(((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas, pt2, pt1);
      AL4_object.Object_assign_hard(ref pt6, C_Geometry.M_Pt(C_Geometry.M_Right(X_R), ((C_Geometry.St_point)((C_Geometry.St_rect)X_R.Obj).f_Loc.Obj).f_Y).Obj);
      AL4_object.Object_assign_hard(ref pt5, C_Geometry.M_Pt(C_Geometry.M_Right(X_R), C_Geometry.M_Bottom(X_R)).Obj);
      C_Designer.M_Dotted_line(((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas, pt6, pt5);
    }
    finally {
      // Each corner point took a hard reference and is released here, even if a line draw throws.
      pt4.Ref_dec_hard();
      pt3.Ref_dec_hard();
      pt2.Ref_dec_hard();
      pt1.Ref_dec_hard();
      pt6.Ref_dec_hard();
      pt5.Ref_dec_hard();
    }
  }}
}
