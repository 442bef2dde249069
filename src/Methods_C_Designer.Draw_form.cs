/*
 * Lays out and paints the designer's preview of a form. Every top-level child of F_Form_info is
 * sized and bucketed by F_Layout into five lists, and the children's widths and heights are
 * totalled to set the paintbox content size. Each child then gets a location in F_Draw_bounds, and
 * nested children are placed against their containers. Drawing runs afterwards on the paintbox
 * canvas: the form title, each child through M_draw_column, a frame of lines, and a title bar.
 * Each pass reads positions and sizes written by earlier passes, so the order of the blocks
 * matters. The final block releases every hard reference and clears the lists, including when an
 * out-of-memory error ends the method early.
 */
using System;
using System.Collections.Concurrent;
using AL4;

namespace AL4_project
{
  public partial class Methods_C_Designer : Methods_C_Form
  {
    /// <summary>
    /// Each call rebuilds the layout from the current child data. The first pass resets each
    /// child's location, F_Add_w and F_Add_h before the later passes accumulate into them, so
    /// repeated calls do not drift.
    /// </summary>
    public virtual void M_draw_form()
    {
      // C_columns is the cursor shared by every loop below. Each Object_assign_hard swaps the
      // object it holds, and the final block drops whichever object it holds last.
      Ref_obj C_columns = C_Info_control.NoneObj_C_Info_control.hard_link;
      // These five lists are filled in the first pass with every child, nested or not, according
      // to F_Layout. Most placement loops over them skip entries that have an F_Nesting_in_
      // container.
      DynAObjHard Directed_left = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
      DynAObjHard Directed_right = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
      DynAObjHard Directed_middle = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
      DynAObjHard Directed_fill = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
      DynAObjHard Directed_title = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
      // Holds the most recent top-level child that is not a splitter, so that a splitter can be
      // sized from the child before it.
      Ref_obj C_previous_column = C_Info_control.NoneObj_C_Info_control.hard_link;
      Ref_obj C_Column = C_Info_control.NoneObj_C_Info_control.hard_link;
      Ref_obj C_Child_column = C_Info_control.NoneObj_C_Info_control.hard_link;
      // V_Form_width sums the widths of layout 1 and 2 children. V_Form_height sums the heights of
      // layout 3 and 4 children. Both are later widened by the first layout-0 child's size.
      double V_Form_width = 0;
      double V_Form_height = 0;
      double V_Form_width_left = 0;
      double V_Form_height_middle = 0;
      // True until the first layout-0 child has been seen. Only that child feeds V_next_width and
      // V_next_height and is drawn in the main draw loop. Later layout-0 children are laid out in
      // a separate row at the end.
      bool V_setup_next_column = false;
      double V_Form_width_fill = 0;
      double V_next_width = 0;
      double V_next_height = 0;
      // Once set to 16, this is the height of the title strip at the top of the form. The first
      // row of children starts just below it.
      int V_column_title_height = 0;
      double V_y_pos = 0;
      double V_V_x_pos_fill = 0;
      double V_V_x_pos_right = 0;
      double V_Form_position_y = 0;
      double V_Y_pos_fill_bottom = 0;
      double V_V_x_pos_left = 0;
      Ref_obj C_Canvas__b__1 = C_Canvas.NoneObj_C_Canvas.hard_link;
      // Geometry scratch objects are allocated before the try, so the final block can release each
      // of them on every exit path.
      Ref_obj C_Rectangle__b__2 = C_Geometry.St_rect.New();
      Ref_obj C_Rectangle2__b__3 = C_Geometry.St_rect.New();
      Ref_obj C_Content_Position__b__4 = C_Geometry.St_point.New();
      // V_max_child_width collects the right edge of the measured children. V_max_child_height
      // collects the bottom edge of the drawn children. Together they size the frame and the title
      // bar.
      double V_max_child_height = 0;
      double V_max_child_width = 0;
      int V_l_pt__b__5 = 0;
      int V_height_row__b__6 = 0;
      Ref_obj C_Start__b__7 = C_Geometry.St_point.New();
      Ref_obj C_End_point__b__8 = C_Geometry.St_point.New();
      Ref_obj C_Start2__b__9 = C_Geometry.St_point.New();
      Ref_obj C_End_point2__b__10 = C_Geometry.St_point.New();
      Ref_obj C_Start3__b__11 = C_Geometry.St_point.New();
      Ref_obj C_End_point3__b__12 = C_Geometry.St_point.New();
      Ref_obj C_Start4__b__13 = C_Geometry.St_point.New();
      Ref_obj C_End_point4__b__14 = C_Geometry.St_point.New();
      Ref_obj C_Start5__b__15 = C_Geometry.St_point.New();
      Ref_obj C_End_point5__b__16 = C_Geometry.St_point.New();
      Ref_obj C_Start6__b__17 = C_Geometry.St_point.New();
      Ref_obj C_End_point6__b__18 = C_Geometry.St_point.New();
      Ref_obj C_Rectangle3__b__19 = C_Geometry.St_rect.New();
      Ref_obj C_Start7__b__20 = C_Geometry.St_point.New();
      Ref_obj C_End_point7__b__21 = C_Geometry.St_point.New();
      string C_Title__b__22 = "";
      Ref_obj C_Rectangle4__b__23 = C_Geometry.St_rect.New();
      Ref_obj C_Start8__b__24 = C_Geometry.St_point.New();
      try { {
          {
            // The child count is read once per loop, so entries appended during the loop are not
            // visited.
            int iend = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i = 0; i < iend; i++)
            {
              // First pass: measure every child, apply minimum sizes, reset its placement state,
              // and bucket it by layout.
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i).Obj);
              // Every loop in this method decrements the shared activity counter and calls
              // check_long_operation each time it drops below zero.
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              // The child is measured here with the second argument true. The drawing passes later
              // call the same method with false.
              THIS.Do.M_calculate_column_size(C_columns, true);
              // Children without F_Custom_size are raised to at least 60 wide and 20 high. For
              // example, a measured 45 by 30 becomes 60 by 30.
              if (!((C_Info_control)C_columns.Obj).F_Custom_size)
              {
                ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width, 60);
                ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height, 20);
              }
              // Location and the added widths and heights are cleared so that the accumulating
              // passes below start from zero on every redraw.
              AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(0, 0).Obj);
              ((C_Info_control)C_columns.Obj.write).F_Add_w = 0;
              ((C_Info_control)C_columns.Obj.write).F_Add_h = 0;
              // F_Layout 1 goes to Directed_left, 2 to Directed_right, 0 to Directed_middle, 3 to
              // Directed_fill and 4 to Directed_title. Any other value goes to no list and is only
              // touched by the passes over all children.
              switch (((C_Info_control)C_columns.Obj).F_Layout)
              {
                case 1:
                  Directed_left.Add(C_columns);
                  break;
                case 2:
                  Directed_right.Add(C_columns);
                  break;
                case 0:
                  Directed_middle.Add(C_columns);
                  break;
                case 3:
                  Directed_fill.Add(C_columns);
                  break;
                case 4:
                  Directed_title.Add(C_columns);
                  break;
                default:
                  break;
              }
            }
          }
          {
            // Second pass over top-level children: each splitter is sized from its neighbours in
            // F_Child_ order.
            AL4_object.Object_assign_hard(ref C_previous_column, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);
            int iend_1 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i_1 = 0; i_1 < iend_1; i_1++)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_1).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
              {
                // A splitter takes its size from the previous non-splitter child and the entry
                // right after it. With layout 3 or 4 it takes the larger of their widths;
                // otherwise it takes the larger of their heights. For example, neighbours 120 and
                // 80 wide give a layout-3 splitter a width of 120.
                if (((C_Info_control)C_columns.Obj).F_Is_splitter)
                {
                  AL4_object.Object_assign_hard(ref C_Column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_1 + 1).Obj);
                  if (AL4_system.ArrayContains(new byte[] {3,4}, ((C_Info_control)C_columns.Obj).F_Layout))
                  {
                    ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)((C_Info_control)C_previous_column.Obj).F_Draw_bounds.Obj).f_Width, ((C_Geometry.St_rect)((C_Info_control)C_Column.Obj).F_Draw_bounds.Obj).f_Width);
                  }
                  else
                  {
                    ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)((C_Info_control)C_previous_column.Obj).F_Draw_bounds.Obj).f_Height, ((C_Geometry.St_rect)((C_Info_control)C_Column.Obj).F_Draw_bounds.Obj).f_Height);
                  }
                }
                else
                {
                  // Only non-splitters become the previous child, so two splitters in a row both
                  // measure against the same earlier child.
                  AL4_object.Object_assign_hard(ref C_previous_column, C_columns.Obj);
                }
              }
            }
          }
          {
            // Third pass: for each top-level child, scan all children for those nested in it and
            // accumulate their sizes into the container's F_Add_h or F_Add_w. This is quadratic in
            // the number of children.
            int iend_2 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i_2 = 0; i_2 < iend_2; i_2++)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_2).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
              {
                {
                  int iend_3 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
                  for (int j = 0; j < iend_3; j++)
                  {
                    AL4_object.Object_assign_hard(ref C_Child_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(j).Obj);
                    if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
                    // Nesting is matched by object identity with the container currently under the
                    // outer cursor.
                    if (((C_Info_control)C_Child_column.Obj).F_Nesting_in_.Obj == C_columns.Obj)
                    {
                      {
                        switch (((C_Info_control)C_Child_column.Obj).F_Layout)
                        {
                          // Nested layout 3 and 4 children stack vertically. Each adds its height
                          // plus a 2 gap to the container's F_Add_h; two nested heights of 20 and
                          // 30 give F_Add_h 54. If the container's F_Bounds width is not positive,
                          // its draw width grows to the widest such child.
                          case 3:
                          case 4:
                            {
                              ((C_Info_control)C_columns.Obj.write).F_Add_h = ((C_Info_control)C_columns.Obj).F_Add_h + ((C_Geometry.St_rect)((C_Info_control)C_Child_column.Obj).F_Draw_bounds.Obj).f_Height + 2;
                              if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Bounds.Obj).f_Width <= 0 && ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width < ((C_Geometry.St_rect)((C_Info_control)C_Child_column.Obj).F_Draw_bounds.Obj).f_Width)
                              {
                                ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)C_Child_column.Obj).F_Draw_bounds.Obj).f_Width;
                              }
                            }
                            break;
                          // All other nested layouts sit side by side. Each adds its width plus 2
                          // to F_Add_w. If the container's F_Bounds height is not positive, its
                          // draw height grows to the tallest such child.
                          default:
                            {
                              ((C_Info_control)C_columns.Obj.write).F_Add_w = ((C_Info_control)C_columns.Obj).F_Add_w + ((C_Geometry.St_rect)((C_Info_control)C_Child_column.Obj).F_Draw_bounds.Obj).f_Width + 2;
                              if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Bounds.Obj).f_Height <= 0 && ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height < ((C_Geometry.St_rect)((C_Info_control)C_Child_column.Obj).F_Draw_bounds.Obj).f_Height)
                              {
                                ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)C_Child_column.Obj).F_Draw_bounds.Obj).f_Height;
                              }
                            }
                            break;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          // Fourth pass: total the form size from the top-level children, including the sizes
          // their nested children added.
          V_Form_width = 0;
          V_Form_height = 0;
          V_Form_width_left = 0;
          V_Form_height_middle = 0;
          V_setup_next_column = true;
          V_Form_width_fill = 0;
          V_next_width = 0;
          V_next_height = 0;
          int iend_4 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
          for (int i_3 = 0; i_3 < iend_4; i_3++)
          {
            AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_3).Obj);
            if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
            if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
            {
              {
                switch (((C_Info_control)C_columns.Obj).F_Layout)
                {
                  case 0:
                    // The first layout-0 child sets V_next_height and V_next_width to its size
                    // including added sizes. Every later layout-0 child adds a 4 gap plus its
                    // width to V_Form_width_left instead.
                    if (V_setup_next_column)
                    {
                      V_next_height = C_Sorting.M_Maximum_of_two_values(V_next_height, ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height + ((C_Info_control)C_columns.Obj).F_Add_h);
                      V_next_width = C_Sorting.M_Maximum_of_two_values(V_next_width, ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w);
                      V_setup_next_column = false;
                    }
                    else
                    {
                      V_Form_width_left = V_Form_width_left + 4 + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w;
                    }
                    break;
                  // Fill children: the widest one, including F_Add_w, becomes V_Form_width_fill,
                  // and each height plus F_Add_h plus 1 is stacked into V_Form_height.
                  case 3:
                    if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w > V_Form_width_fill)
                    {
                      V_Form_width_fill = ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w;
                    }
                    V_Form_height = V_Form_height + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height + ((C_Info_control)C_columns.Obj).F_Add_h + 1;
                    break;
                  // Title children are totalled exactly like fill children.
                  case 4:
                    if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w > V_Form_width_fill)
                    {
                      V_Form_width_fill = ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w;
                    }
                    V_Form_height = V_Form_height + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height + ((C_Info_control)C_columns.Obj).F_Add_h + 1;
                    break;
                  // Left and right children share a row. The tallest sets V_next_height, and each
                  // width plus F_Add_w plus 1 is summed into V_Form_width.
                  case 1:
                  case 2:
                    V_next_height = C_Sorting.M_Maximum_of_two_values(V_next_height, ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height + ((C_Info_control)C_columns.Obj).F_Add_h);
                    V_Form_width = V_Form_width + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w + 1;
                    break;
                  default:
                    break;
                }
              }
            }
          }
          // Adds the first layout-0 child's size and a 2 margin. For example, left widths of 100
          // and 50 with a middle width of 200 give 101 + 51 + 200 + 2 = 354.
          V_Form_width = V_Form_width + V_next_width + 2;
          V_Form_height = V_Form_height + V_next_height + 2;
          // A form with F_Custom_size is never narrower than its own F_Bounds width.
          if (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Custom_size)
          {
            V_Form_width = C_Sorting.M_Maximum_of_two_values(V_Form_width, ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Width);
          }
          // The title strip is 16 high, so the first row of layout-0 children starts at y 17.
          V_column_title_height = 16;
          V_y_pos = V_column_title_height + 1;
          // The content width is the extra layout-0 widths plus V_Form_width, but at least the
          // widest fill or title child. The height is at least V_Form_height, or at least the
          // F_Bounds height for a custom-size form.
          V_Form_width_left = V_Form_width_left + V_Form_width;
          V_Form_width_left = C_Sorting.M_Maximum_of_two_values(V_Form_width_left, V_Form_width_fill);
          V_Form_height_middle = C_Sorting.M_Maximum_of_two_values(V_Form_height_middle, V_Form_height);
          if (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Custom_size)
          {
            V_Form_height_middle = C_Sorting.M_Maximum_of_two_values(V_Form_height, ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Height);
          }
          ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Set_content_size(V_Form_width_left + 20, V_Form_height_middle + 100);
          // Fill children stack downward from y 18. Only their Y is set here; X stays 0 from the
          // first pass. Each one advances y by its height plus 2.
          V_Form_position_y = V_y_pos + 1;
          V_V_x_pos_left = 1;
          int iend_5 = Directed_fill.Count;
          for (int i_4 = 0; i_4 < iend_5; i_4++)
          {
            AL4_object.Object_assign_hard(ref C_columns, Directed_fill.get_obj(i_4).Obj);
            if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
            if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
            {
              ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc.Obj.write).f_Y = V_Form_position_y;
              V_Form_position_y = V_Form_position_y + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height + 2;
            }
          }
          // The y below the last fill child becomes the top of the left, middle and right row.
          // V_Y_pos_fill_bottom then tracks the lowest bottom reached in that row, including
          // F_Add_h.
          V_V_x_pos_fill = V_Form_position_y;
          V_Y_pos_fill_bottom = V_V_x_pos_fill;
          V_V_x_pos_right = V_V_x_pos_left;
          // Left children are placed left to right from x 1, each advancing x by its width plus 2.
          // For example, widths 100 and 50 land at x 1 and 103, leaving x at 155 for the middle
          // child.
          int iend_6 = Directed_left.Count;
          for (int i_5 = 0; i_5 < iend_6; i_5++)
          {
            AL4_object.Object_assign_hard(ref C_columns, Directed_left.get_obj(i_5).Obj);
            if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
            if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
            {
              AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(V_V_x_pos_left, V_V_x_pos_fill).Obj);
              V_V_x_pos_left = V_V_x_pos_left + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + 2;
              V_Y_pos_fill_bottom = C_Sorting.M_Maximum_of_two_values(V_Y_pos_fill_bottom, C_Geometry.M_Bottom(((C_Info_control)C_columns.Obj).F_Draw_bounds) + ((C_Info_control)C_columns.Obj).F_Add_h);
              V_V_x_pos_right = V_V_x_pos_left;
            }
          }
          // Right children are placed leftward from V_Form_width, each moving x back by its width
          // minus 2. With V_Form_width 354 and a width of 80, the first lands at x 276.
          V_V_x_pos_right = V_Form_width;
          int iend_7 = Directed_right.Count;
          for (int i_6 = 0; i_6 < iend_7; i_6++)
          {
            AL4_object.Object_assign_hard(ref C_columns, Directed_right.get_obj(i_6).Obj);
            if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
            if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
            {
              V_V_x_pos_right = V_V_x_pos_right - (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width - 2);
              AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(V_V_x_pos_right, V_V_x_pos_fill).Obj);
            }
          }
          {
            // The loop body ends in break, so only the first Directed_middle entry is positioned
            // here. It is placed right after the left children. Where F_Bounds width or height is
            // not positive, that dimension takes V_next_width or V_next_height minus the added
            // size. Its bottom is recorded, and then its width is stretched so that it reaches the
            // x of the last placed right child, or V_Form_width when there is none.
            int iend_8 = Directed_middle.Count;
            int i_7 = 0;
            while (i_7 < iend_8)
            {
              AL4_object.Object_assign_hard(ref C_columns, Directed_middle.get_obj(i_7).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(V_V_x_pos_left, V_V_x_pos_fill).Obj);
              if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Bounds.Obj).f_Width <= 0)
              {
                ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = V_next_width - ((C_Info_control)C_columns.Obj).F_Add_w;
              }
              if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Bounds.Obj).f_Height <= 0)
              {
                ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = V_next_height - ((C_Info_control)C_columns.Obj).F_Add_h;
              }
              // The bottom is recorded before the width stretch, which changes only the width.
              V_Y_pos_fill_bottom = C_Sorting.M_Maximum_of_two_values(V_Y_pos_fill_bottom, C_Geometry.M_Bottom(((C_Info_control)C_columns.Obj).F_Draw_bounds) + ((C_Info_control)C_columns.Obj).F_Add_h);
              ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width, V_V_x_pos_right - ((C_Info_control)C_columns.Obj).F_Add_w - C_Geometry.M_Left(((C_Info_control)C_columns.Obj).F_Draw_bounds));
              break;
            }
          }
          // Title children stack below the row. The loop runs from the last entry to the first, so
          // the last listed sits highest; an empty list starts at -1 and does nothing.
          V_Form_position_y = V_Y_pos_fill_bottom;
          for (int i_8 = AL4_system.imin(Directed_title.Count-1, Directed_title.Count-1); i_8 > -1; i_8-= 1)
          {
            AL4_object.Object_assign_hard(ref C_columns, Directed_title.get_obj(i_8).Obj);
            if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
            if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
            {
              ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc.Obj.write).f_Y = V_Form_position_y;
              V_Form_position_y = V_Form_position_y + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height + 2;
            }
          }
          {
            // Stretch pass over top-level children. A left or right child whose height plus
            // F_Add_h plus V_Form_height falls below V_next_height grows to close the gap. Fill
            // and title children narrower than V_Form_width grow to it. Layout-0 children are left
            // unchanged.
            int iend_9 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i_9 = 0; i_9 < iend_9; i_9++)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_9).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
              {
                {
                  switch (((C_Info_control)C_columns.Obj).F_Layout)
                  {
                    case 0:
                      break;
                    case 1:
                    case 2:
                      if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height + ((C_Info_control)C_columns.Obj).F_Add_h + V_Form_height < V_next_height)
                      {
                        ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = V_next_height - ((C_Info_control)C_columns.Obj).F_Add_h - V_Form_height;
                      }
                      break;
                    case 3:
                    case 4:
                      if (((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + ((C_Info_control)C_columns.Obj).F_Add_w < V_Form_width)
                      {
                        ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = V_Form_width - ((C_Info_control)C_columns.Obj).F_Add_w;
                      }
                      break;
                    default:
                      break;
                  }
                }
              }
            }
          }
          {
            // Forward pass over nested children. A layout-3 child takes its container's location
            // and width, then pushes the container's Y down by its own height. A layout-1 child
            // takes the location and height, then pushes the container's X right by its width. For
            // example, a container at y 40 with a nested layout-3 child 20 high leaves the child
            // at 40 and moves the container to 60.
            int iend_10 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i_10 = 0; i_10 < iend_10; i_10++)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_10).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (!AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
              {
                if (((C_Info_control)C_columns.Obj).F_Layout == 3)
                {
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Loc.Obj).Clone().Obj);
                  ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Width;
                  ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj.write).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height;
                }
                else if (((C_Info_control)C_columns.Obj).F_Layout == 1)
                {
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Loc.Obj).Clone().Obj);
                  ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Height;
                  ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj.write).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width;
                }
              }
            }
          }
          {
            // Reverse pass over nested children. Each subtracts its size from the container's
            // F_Add_h or F_Add_w, which leaves only the 2 gaps added in the third pass. Layout 4
            // is then placed below the container's bottom plus the remaining F_Add_h. With nested
            // heights 20 then 30 (F_Add_h 54), the 30 one goes first at bottom + 24, then the 20
            // one at bottom + 2. Layout 2 is placed in the same way to the right of the container.
            int iend_11 = AL4_system.imin(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count-1, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count-1);
            for (int i_11 = iend_11; i_11 > -1; i_11-= 1)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_11).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (!AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
              {
                if (((C_Info_control)C_columns.Obj).F_Layout == 3)
                {
                  ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj.write).F_Add_h = ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Add_h - ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height;
                }
                else if (((C_Info_control)C_columns.Obj).F_Layout == 4)
                {
                  ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj.write).F_Add_h = ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Add_h - ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height;
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds), C_Geometry.M_Bottom(((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds) + ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Add_h).Obj);
                  ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Width;
                }
                else if (((C_Info_control)C_columns.Obj).F_Layout == 1)
                {
                  ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj.write).F_Add_w = ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Add_w - ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width;
                }
                else if (((C_Info_control)C_columns.Obj).F_Layout == 2)
                {
                  ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj.write).F_Add_w = ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Add_w - ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width;
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds) + ((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Add_w, C_Geometry.M_Top(((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds)).Obj);
                  ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Info_control)C_columns.Obj).F_Nesting_in_.Obj).F_Draw_bounds.Obj).f_Height;
                }
              }
            }
          }
          // Drawing starts here. The canvas transform is reset and then offset by the negated
          // visible-area location, so layout coordinates map onto the scrolled view.
          AL4_object.Object_assign_hard(ref C_Canvas__b__1, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas.Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Reset_transform();
          AL4_object.Object_assign_hard(ref C_Rectangle__b__2, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Visible_area().Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Offset(-((C_Geometry.St_point)((C_Geometry.St_rect)C_Rectangle__b__2.Obj).f_Loc.Obj).f_X, -((C_Geometry.St_point)((C_Geometry.St_rect)C_Rectangle__b__2.Obj).f_Loc.Obj).f_Y);
          ((C_Canvas)C_Canvas__b__1.Obj.write).F_Units = 0;
          ((C_Font)((C_Canvas)C_Canvas__b__1.Obj).F_Font.Obj.write).F_Face = "Tahoma";
          ((C_Font)((C_Canvas)C_Canvas__b__1.Obj).F_Font.Obj.write).F_Size = 8;
          ((C_Font)((C_Canvas)C_Canvas__b__1.Obj).F_Font.Obj).Do.M_Set_styles("");
          // The title is measured and centred vertically in the 16-high strip at x 2: y = 8 minus
          // half the text height, so a text 10 high lands at y 3.
          AL4_object.Object_assign_hard(ref C_Rectangle2__b__3, ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Measure(C_Designer.M_Unquoted(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Title)).Obj);
          AL4_object.Object_assign_hard(ref C_Content_Position__b__4, C_Geometry.M_Pt(2, AL4_system.Safe_div_int(V_column_title_height, 2) - AL4_system.Safe_div(((C_Geometry.St_rect)C_Rectangle2__b__3.Obj).f_Height, 2)).Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Text(C_Content_Position__b__4, C_Designer.M_Unquoted(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Title));
          // Second measuring round. Sizes are recomputed with F_fixed_column_size forced on, and
          // the rightmost edge of the top-level children is collected.
          V_max_child_height = 0;
          V_max_child_width = 0;
          V_setup_next_column = true;
          {
            // As in the fourth pass, only the first layout-0 child is measured; continue skips the
            // rest. The previous value of F_fixed_column_size is restored in finally even if
            // measuring throws.
            int iend_12 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i_12 = 0; i_12 < iend_12; i_12++)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_12).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
              {
                if (((C_Info_control)C_columns.Obj).F_Layout == 0)
                {
                  if (!V_setup_next_column)
                  {
                    continue;
                  }
                  V_setup_next_column = false;
                }
                bool oldset_q = ((C_Designer)THIS.hard_link.Obj).F_fixed_column_size;
                try
                {
                  ((C_Designer)THIS.hard_link.Obj.write).F_fixed_column_size = true;
                  THIS.Do.M_calculate_column_size(C_columns, false);
                }
                finally {((C_Designer)THIS.hard_link.Obj.write).F_fixed_column_size = oldset_q;}
                V_max_child_width = C_Sorting.M_Maximum_of_two_values(V_max_child_width, C_Geometry.M_Right(((C_Info_control)C_columns.Obj).F_Draw_bounds));
              }
            }
          }
          {
            // Fill and title children whose right edge falls short of V_max_child_width are
            // widened to reach it. For example, left 1, width 300 and a maximum of 420 give a
            // width of 419.
            int iend_13 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i_13 = 0; i_13 < iend_13; i_13++)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_13).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (AL4_system.Is_none(((C_Info_control)C_columns.Obj).F_Nesting_in_))
              {
                if (AL4_system.ArrayContains(new byte[] {3,4}, ((C_Info_control)C_columns.Obj).F_Layout) && C_Geometry.M_Right(((C_Info_control)C_columns.Obj).F_Draw_bounds) < V_max_child_width)
                {
                  ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = V_max_child_width - C_Geometry.M_Left(((C_Info_control)C_columns.Obj).F_Draw_bounds);
                }
              }
            }
          }
          // Draw loop over every child, nested or not, skipping layout-0 children after the first.
          // The finally blocks put back the width and height that M_calculate_column_size
          // computes, so each child is drawn with the bounds laid out above. The lowest bottom is
          // collected for the frame.
          V_setup_next_column = true;
          int iend_14 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
          for (int i_14 = 0; i_14 < iend_14; i_14++)
          {
            AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_14).Obj);
            if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
            if (((C_Info_control)C_columns.Obj).F_Layout == 0)
            {
              if (!V_setup_next_column)
              {
                continue;
              }
              V_setup_next_column = false;
            }
            bool oldset_q_1 = ((C_Designer)THIS.hard_link.Obj).F_fixed_column_size;
            try
            {
              ((C_Designer)THIS.hard_link.Obj.write).F_fixed_column_size = true;
              double oldset_1 = ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width;
              try
              {
                double oldset_2 = ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Height;
                try
                {
                  THIS.Do.M_calculate_column_size(C_columns, false);
                }
                finally {((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Height = oldset_2;}
              }
              finally {((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Width = oldset_1;}
            }
            finally {((C_Designer)THIS.hard_link.Obj.write).F_fixed_column_size = oldset_q_1;}
            THIS.Do.M_draw_column(((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Loc, C_columns);
            V_max_child_height = C_Sorting.M_Maximum_of_two_values(V_max_child_height, C_Geometry.M_Bottom(((C_Info_control)C_columns.Obj).F_Draw_bounds));
          }
          // Each layout-0 child after the first is placed in a row at y 17, starting 2 right of
          // V_max_child_width. It is measured with the fixed flag on and drawn, and x then
          // advances by its width plus 2. Unlike the draw loop, its measured size is kept.
          V_setup_next_column = true;
          V_V_x_pos_left = V_max_child_width + 2;
          {
            int iend_15 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
            for (int i_15 = 0; i_15 < iend_15; i_15++)
            {
              AL4_object.Object_assign_hard(ref C_columns, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_15).Obj);
              if (--AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();}
              if (((C_Info_control)C_columns.Obj).F_Layout == 0)
              {
                if (V_setup_next_column)
                {
                  V_setup_next_column = false;
                }
                else
                {
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(V_V_x_pos_left, V_y_pos).Obj);
                  bool oldset_q_2 = ((C_Designer)THIS.hard_link.Obj).F_fixed_column_size;
                  try
                  {
                    ((C_Designer)THIS.hard_link.Obj.write).F_fixed_column_size = true;
                    THIS.Do.M_calculate_column_size(C_columns, false);
                  }
                  finally {((C_Designer)THIS.hard_link.Obj.write).F_fixed_column_size = oldset_q_2;}
                  THIS.Do.M_draw_column(((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Loc, C_columns);
                  V_V_x_pos_left = V_V_x_pos_left + ((C_Geometry.St_rect)((C_Info_control)C_columns.Obj).F_Draw_bounds.Obj).f_Width + 2;
                }
              }
            }
          }
          // The frame is drawn in pixels: top and left edges first, then right and bottom edges
          // offset by 3 and 2, each set in its own system colour.
          V_l_pt__b__5 = C_Canvas.M_Points_to_pixels(V_max_child_width);
          V_height_row__b__6 = C_Canvas.M_Points_to_pixels(V_max_child_height);
          ((C_Canvas)C_Canvas__b__1.Obj.write).F_Units = 1;
          ((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = C_Canvas.M_System_color(6);
          AL4_object.Object_assign_hard(ref C_Start__b__7, C_Geometry.M_Pt(0, 0).Obj);
          AL4_object.Object_assign_hard(ref C_End_point__b__8, C_Geometry.M_Pt(V_l_pt__b__5, 0).Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Line(C_Start__b__7, C_End_point__b__8);
          AL4_object.Object_assign_hard(ref C_Start2__b__9, C_Geometry.M_Pt(0, 0).Obj);
          AL4_object.Object_assign_hard(ref C_End_point2__b__10, C_Geometry.M_Pt(0, V_height_row__b__6).Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Line(C_Start2__b__9, C_End_point2__b__10);
          ((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
          AL4_object.Object_assign_hard(ref C_Start3__b__11, C_Geometry.M_Pt(V_l_pt__b__5 + 3, 1).Obj);
          AL4_object.Object_assign_hard(ref C_End_point3__b__12, C_Geometry.M_Pt(V_l_pt__b__5 + 3, V_height_row__b__6 + 3).Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Line(C_Start3__b__11, C_End_point3__b__12);
          AL4_object.Object_assign_hard(ref C_Start4__b__13, C_Geometry.M_Pt(0, V_height_row__b__6 + 3).Obj);
          AL4_object.Object_assign_hard(ref C_End_point4__b__14, C_Geometry.M_Pt(V_l_pt__b__5 + 3, V_height_row__b__6 + 3).Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Line(C_Start4__b__13, C_End_point4__b__14);
          ((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
          AL4_object.Object_assign_hard(ref C_Start5__b__15, C_Geometry.M_Pt(V_l_pt__b__5 + 2, 1).Obj);
          AL4_object.Object_assign_hard(ref C_End_point5__b__16, C_Geometry.M_Pt(V_l_pt__b__5 + 2, V_height_row__b__6 + 1).Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Line(C_Start5__b__15, C_End_point5__b__16);
          AL4_object.Object_assign_hard(ref C_Start6__b__17, C_Geometry.M_Pt(1, V_height_row__b__6 + 2).Obj);
          AL4_object.Object_assign_hard(ref C_End_point6__b__18, C_Geometry.M_Pt(V_l_pt__b__5 + 2, V_height_row__b__6 + 1).Obj);
          ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Line(C_Start6__b__17, C_End_point6__b__18);
          ((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext);
          // Background and foreground are saved before the title bar and restored by the nested
          // finally blocks, even if drawing throws.
          int oldvalue_color = ((C_Canvas)C_Canvas__b__1.Obj).F_Background;
          try
          {
            ((C_Canvas)C_Canvas__b__1.Obj.write).F_Background = C_Canvas.M_System_color(0);
            int oldvalue_color_2 = ((C_Canvas)C_Canvas__b__1.Obj).F_Foreground;
            try
            {
              ((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = C_Canvas.M_System_color(3);
              // When F_current is not the form itself, the title bar uses a different background
              // and foreground pair.
              if (((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj != ((C_Designer)THIS.hard_link.Obj).F_current.Obj)
              {
                ((C_Canvas)C_Canvas__b__1.Obj.write).F_Background = C_Canvas.M_System_color(12);
                ((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = C_Canvas.M_System_color(15);
              }
              // The title bar rectangle starts at (1,1), is as wide as the frame, and is one pixel
              // shorter than the strip. A separating line is drawn just below the strip.
              AL4_object.Object_assign_hard(ref C_Rectangle3__b__19, C_Geometry.St_rect.New().Obj);
              AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)C_Rectangle3__b__19.Obj.write).f_Loc, C_Geometry.M_Pt(1, 1).Obj);
              ((C_Geometry.St_rect)C_Rectangle3__b__19.Obj.write).f_Width = V_l_pt__b__5;
              ((C_Geometry.St_rect)C_Rectangle3__b__19.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(V_column_title_height) - 1;
              ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Rect(C_Rectangle3__b__19);
              ((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
              AL4_object.Object_assign_hard(ref C_Start7__b__20, C_Geometry.M_Pt(1, 1 + C_Canvas.M_Points_to_pixels(V_column_title_height)).Obj);
              AL4_object.Object_assign_hard(ref C_End_point7__b__21, C_Geometry.M_Pt(V_l_pt__b__5, 1 + C_Canvas.M_Points_to_pixels(V_column_title_height)).Obj);
              ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Line(C_Start7__b__20, C_End_point7__b__21);
              // An empty title draws no text. Otherwise the clip is narrowed to the title bar, the
              // frame width plus 2 by the pixel height of 15, so a long title is cut off; the
              // previous clip is restored in finally.
              if (!"".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Title))
              {
                C_Title__b__22 = C_Designer.M_Unquoted(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Title);
                Ref_obj oldvalue_m = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
                AL4_object.Object_assign_hard(ref oldvalue_m, ((C_Canvas)C_Canvas__b__1.Obj).F_Clip.Obj);
                try
                {
                  AL4_object.Object_assign_hard(ref ((C_Canvas)C_Canvas__b__1.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
                  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Canvas)C_Canvas__b__1.Obj).F_Clip.Obj.write).f_Loc, C_Geometry.M_Pt(0, 0).Obj);
                  ((C_Geometry.St_rect)((C_Canvas)C_Canvas__b__1.Obj).F_Clip.Obj.write).f_Width = V_l_pt__b__5 + 2;
                  ((C_Geometry.St_rect)((C_Canvas)C_Canvas__b__1.Obj).F_Clip.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(V_column_title_height - 1);
                  AL4_object.Object_assign_hard(ref C_Rectangle4__b__23, ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Measure(C_Title__b__22).Obj);
                  // The title is indented 2 converted units and centred vertically within the
                  // strip's pixel height.
                  AL4_object.Object_assign_hard(ref C_Start8__b__24, C_Geometry.M_Pt(C_Canvas.M_Points_to_pixels(2), AL4_system.Safe_div(C_Canvas.M_Points_to_pixels(V_column_title_height) - ((C_Geometry.St_rect)C_Rectangle4__b__23.Obj).f_Height, 2)).Obj);
                  ((C_Canvas)C_Canvas__b__1.Obj).Do.M_Text(C_Start8__b__24, C_Title__b__22);
                }
                finally {AL4_object.Object_assign_hard(ref ((C_Canvas)C_Canvas__b__1.Obj.write).F_Clip, oldvalue_m.Obj);}
              }
            }
            finally {((C_Canvas)C_Canvas__b__1.Obj.write).F_Foreground = oldvalue_color_2;}
          }
          finally {((C_Canvas)C_Canvas__b__1.Obj.write).F_Background = oldvalue_color;}
        }
      }
      catch(System.OutOfMemoryException _l_ext_callers)
      {
        // Only OutOfMemoryException is caught. It is reported through Any_exception and rethrown
        // when Recursion_counter exceeds 1; otherwise the method returns with the drawing
        // incomplete.
        AL4_system.Any_exception(_l_ext_callers);
        if (AL4_system.Recursion_counter > 1)
        {
          throw;
        }
        return;
      }
      finally {
        // The final block runs on every exit. It releases each hard reference taken above and
        // clears the five lists.
        C_columns.Ref_dec_hard();
        Directed_left.Clear();
        Directed_right.Clear();
        Directed_middle.Clear();
        Directed_fill.Clear();
        Directed_title.Clear();
        C_previous_column.Ref_dec_hard();
        C_Column.Ref_dec_hard();
        C_Child_column.Ref_dec_hard();
        C_Canvas__b__1.Ref_dec_hard();
        C_Rectangle__b__2.Ref_dec_hard();
        C_Rectangle2__b__3.Ref_dec_hard();
        C_Content_Position__b__4.Ref_dec_hard();
        C_Start__b__7.Ref_dec_hard();
        C_End_point__b__8.Ref_dec_hard();
        C_Start2__b__9.Ref_dec_hard();
        C_End_point2__b__10.Ref_dec_hard();
        C_Start3__b__11.Ref_dec_hard();
        C_End_point3__b__12.Ref_dec_hard();
        C_Start4__b__13.Ref_dec_hard();
        C_End_point4__b__14.Ref_dec_hard();
        C_Start5__b__15.Ref_dec_hard();
        C_End_point5__b__16.Ref_dec_hard();
        C_Start6__b__17.Ref_dec_hard();
        C_End_point6__b__18.Ref_dec_hard();
        C_Rectangle3__b__19.Ref_dec_hard();
        C_Start7__b__20.Ref_dec_hard();
        C_End_point7__b__21.Ref_dec_hard();
        C_Rectangle4__b__23.Ref_dec_hard();
        C_Start8__b__24.Ref_dec_hard();
      };
    }
  }
}
