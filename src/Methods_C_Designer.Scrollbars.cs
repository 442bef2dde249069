/*
 * Draws scrollbar shapes for a designed control onto the canvas of the designer's shown form. One
 * method draws a vertical strip on the control's right edge and the other a horizontal strip on
 * its bottom edge. Each strip gets a 10-unit square at both ends and a triangle inside each
 * square. Each method reads the canvas and the control's draw bounds, draws three rectangles, then
 * draws two polygons while the canvas background is switched to system color 5. Nested finally
 * blocks restore the canvas colours. The outer finally drops every reference taken and then
 * releases the temporary arrays.
 */
using System;
using System.Collections.Generic;
using AL4;

namespace AL4_project
{
	public partial class Methods_C_Designer : Methods_C_Form
	{
		/// <summary>
		/// X_H is the strip height measured down from the control's top. Example: right edge 200,
		/// top 50, X_H 100 gives a strip from x 190 to 200 and y 50 to 150, with end squares at
		/// (190,50) and (190,140).
		/// </summary>
		public virtual void M_vertical_scrollbar(Ref_obj X_Contr, double X_H)
		{
			// Collects the temporary arrays that FixAObj.new_FixAObj creates for each polygon
			// call; they are released at the end of the outer finally.
			List<ArrayAny> list_temps = ArrayAny.allocate_list_temps();
			Ref_obj VAR_paintbox; double VAR_r_width; double VAR_top; Ref_obj VAR_r1; Ref_obj VAR_r2; Ref_obj VAR_r3;
			DynAObjHard VAR_p_list = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link); Ref_obj VAR_p1; Ref_obj VAR_p2;
			Ref_obj VAR_p3; Ref_obj VAR_p4; Ref_obj VAR_p5; Ref_obj VAR_p6;
			// Every reference local holds a valid object before the try, so the finally can call
			// Ref_dec_hard on each even if drawing fails early.
			VAR_paintbox = C_Canvas.NoneObj_C_Canvas.hard_link; VAR_r_width = 0; VAR_top = 0; VAR_r1 = C_Geometry.St_rect.New();
			VAR_r2 = C_Geometry.St_rect.New(); VAR_r3 = C_Geometry.St_rect.New(); VAR_p1 = C_Geometry.St_point.New();
			VAR_p2 = C_Geometry.St_point.New(); VAR_p3 = C_Geometry.St_point.New(); VAR_p4 = C_Geometry.St_point.New();
			VAR_p5 = C_Geometry.St_point.New(); VAR_p6 = C_Geometry.St_point.New();

			try
			{
				AL4_object.Object_assign_hard(ref VAR_paintbox, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas.Obj);
				// The right edge comes from M_Right, while the top is read directly from the
				// bounds' location.
				VAR_r_width = C_Geometry.M_Right(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
				VAR_top = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_Y;

				AL4_object.Object_assign_hard(ref VAR_r1, C_Geometry.St_rect.New().Obj);
				// The full-length strip is 10 wide and flush with the control's right edge.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)VAR_r1.Obj.write).f_Loc, C_Geometry.M_Pt(VAR_r_width - 10.0, VAR_top).Obj);
				((C_Geometry.St_rect)VAR_r1.Obj.write).f_Width = 10.0;
				((C_Geometry.St_rect)VAR_r1.Obj.write).f_Height = X_H;
				((C_Canvas)VAR_paintbox.Obj).Do.M_Rect(VAR_r1);

				AL4_object.Object_assign_hard(ref VAR_r2, C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)VAR_r2.Obj.write).f_Loc, C_Geometry.M_Pt(VAR_r_width - 10.0, VAR_top).Obj);
				((C_Geometry.St_rect)VAR_r2.Obj.write).f_Width = 10.0;
				((C_Geometry.St_rect)VAR_r2.Obj.write).f_Height = 10.0;
				((C_Canvas)VAR_paintbox.Obj).Do.M_Rect(VAR_r2);

				AL4_object.Object_assign_hard(ref VAR_r3, C_Geometry.St_rect.New().Obj);
				// The bottom square starts 10 above the strip's end; with X_H below 20 it overlaps
				// the top square.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)VAR_r3.Obj.write).f_Loc, C_Geometry.M_Pt(VAR_r_width - 10.0, VAR_top + X_H - 10.0).Obj);
				((C_Geometry.St_rect)VAR_r3.Obj.write).f_Width = 10.0;
				((C_Geometry.St_rect)VAR_r3.Obj.write).f_Height = 10.0;
				((C_Canvas)VAR_paintbox.Obj).Do.M_Rect(VAR_r3);

				// The first triangle sits in the top square with its apex at (right-5, top+2) and
				// its base at top+8, spanning right-8 to right-2, so it points up.
				AL4_object.Object_assign_hard(ref VAR_p1, C_Geometry.M_Pt(VAR_r_width - 5.0, VAR_top + 2).Obj);
				VAR_p_list.Add(VAR_p1);
				AL4_object.Object_assign_hard(ref VAR_p2, C_Geometry.M_Pt(VAR_r_width - 8.0, VAR_top + 8).Obj);
				VAR_p_list.Add(VAR_p2);
				AL4_object.Object_assign_hard(ref VAR_p3, C_Geometry.M_Pt(VAR_r_width - 2.0, VAR_top + 8).Obj);
				VAR_p_list.Add(VAR_p3);
				{
					// The previous background is saved so that the finally can restore it even if
					// a polygon call throws.
					int old_F_Background = ((C_Canvas)VAR_paintbox.Obj).F_Background;
					try
					{
						((C_Canvas)VAR_paintbox.Obj.write).F_Background = C_Canvas.M_System_color(5);
						{
							// During the first polygon the foreground equals the new background;
							// the old foreground is restored as soon as that call returns.
							int old_F_Foreground = ((C_Canvas)VAR_paintbox.Obj).F_Foreground;
							try
							{
								((C_Canvas)VAR_paintbox.Obj.write).F_Foreground = ((C_Canvas)VAR_paintbox.Obj).F_Background;

								((C_Canvas)VAR_paintbox.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps, VAR_p_list, 0, VAR_p_list.Count - 1), true);
							}
							finally
							{
									((C_Canvas)VAR_paintbox.Obj.write).F_Foreground = old_F_Foreground;
							}
						}

						// The list is cleared and reused for the second triangle. p1 to p3 are
						// still held through their own variables and are released in the outer
						// finally.
						VAR_p_list.Clear();
						// The second triangle mirrors the first inside the bottom square: its base
						// is at top+X_H-8 and its apex at top+X_H-2, so it points down. It is
						// drawn after the foreground has already been restored.
						AL4_object.Object_assign_hard(ref VAR_p4, C_Geometry.M_Pt(VAR_r_width - 8.0, VAR_top + X_H - 8.0).Obj);
						VAR_p_list.Add(VAR_p4);
						AL4_object.Object_assign_hard(ref VAR_p5, C_Geometry.M_Pt(VAR_r_width - 5.0, VAR_top + X_H - 2.0).Obj);
						VAR_p_list.Add(VAR_p5);
						AL4_object.Object_assign_hard(ref VAR_p6, C_Geometry.M_Pt(VAR_r_width - 2.0, VAR_top + X_H - 8.0).Obj);
						VAR_p_list.Add(VAR_p6);
						((C_Canvas)VAR_paintbox.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps, VAR_p_list, 0, VAR_p_list.Count - 1), true);
					}
					finally
					{
						((C_Canvas)VAR_paintbox.Obj.write).F_Background = old_F_Background;
					}
				}
			}
			catch (OutOfMemoryException e)
			{
				// An out-of-memory error is reported first. It is rethrown only when
				// Recursion_counter exceeds 1; otherwise the method returns quietly. In both cases
				// the finally still runs.
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw;
				return;
			}
			finally
			{
				// This releases the hard references taken through Object_assign_hard; the point
				// list is emptied before the individual points are released.
				VAR_paintbox.Ref_dec_hard(); VAR_r1.Ref_dec_hard(); VAR_r2.Ref_dec_hard(); VAR_r3.Ref_dec_hard(); VAR_p_list.Clear();
				VAR_p1.Ref_dec_hard(); VAR_p2.Ref_dec_hard(); VAR_p3.Ref_dec_hard(); VAR_p4.Ref_dec_hard(); VAR_p5.Ref_dec_hard();
				VAR_p6.Ref_dec_hard();
				// The temporary arrays are released only after every polygon call that used them
				// has finished.
				ArrayAny.release_temp_lists(list_temps);
			}
		}

		/// <summary>
		/// This mirrors the vertical version along the bottom edge, and X_W is the strip width
		/// measured from the control's left. Example: left 30, bottom 80, X_W 120 gives a strip
		/// from x 30 to 150 and y 70 to 80, with end squares at (30,70) and (140,70).
		/// </summary>
		public virtual void M_horizontal_scrollbar(Ref_obj X_Contr, double X_W)
		{
			List<ArrayAny> list_temps = ArrayAny.allocate_list_temps();
			Ref_obj VAR_paintbox; double VAR_r_bottom; double VAR_left; Ref_obj VAR_r1; Ref_obj VAR_r2; Ref_obj VAR_r3;
			DynAObjHard VAR_p_list = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link); Ref_obj VAR_p1; Ref_obj VAR_p2;
			Ref_obj VAR_p3; Ref_obj VAR_p4; Ref_obj VAR_p5; Ref_obj VAR_p6;
			VAR_paintbox = C_Canvas.NoneObj_C_Canvas.hard_link; VAR_r_bottom = 0; VAR_left = 0; VAR_r1 = C_Geometry.St_rect.New();
			VAR_r2 = C_Geometry.St_rect.New(); VAR_r3 = C_Geometry.St_rect.New(); VAR_p1 = C_Geometry.St_point.New();
			VAR_p2 = C_Geometry.St_point.New(); VAR_p3 = C_Geometry.St_point.New(); VAR_p4 = C_Geometry.St_point.New();
			VAR_p5 = C_Geometry.St_point.New(); VAR_p6 = C_Geometry.St_point.New();

			try
			{
				AL4_object.Object_assign_hard(ref VAR_paintbox, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas.Obj);
				// The bottom edge comes from M_Bottom, while the left is read directly from the
				// bounds' location.
				VAR_r_bottom = C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
				VAR_left = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_X;

				AL4_object.Object_assign_hard(ref VAR_r1, C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)VAR_r1.Obj.write).f_Loc, C_Geometry.M_Pt(VAR_left, VAR_r_bottom - 10.0).Obj);
				((C_Geometry.St_rect)VAR_r1.Obj.write).f_Width = X_W;
				((C_Geometry.St_rect)VAR_r1.Obj.write).f_Height = 10.0;
				((C_Canvas)VAR_paintbox.Obj).Do.M_Rect(VAR_r1);

				AL4_object.Object_assign_hard(ref VAR_r2, C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)VAR_r2.Obj.write).f_Loc, C_Geometry.M_Pt(VAR_left, VAR_r_bottom - 10.0).Obj);
				((C_Geometry.St_rect)VAR_r2.Obj.write).f_Width = 10.0;
				((C_Geometry.St_rect)VAR_r2.Obj.write).f_Height = 10.0;
				((C_Canvas)VAR_paintbox.Obj).Do.M_Rect(VAR_r2);

				AL4_object.Object_assign_hard(ref VAR_r3, C_Geometry.St_rect.New().Obj);
				// The right square starts 10 before the strip's end; with X_W below 20 it overlaps
				// the left square.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)VAR_r3.Obj.write).f_Loc, C_Geometry.M_Pt(VAR_left + X_W - 10.0, VAR_r_bottom - 10.0).Obj);
				((C_Geometry.St_rect)VAR_r3.Obj.write).f_Width = 10.0;
				((C_Geometry.St_rect)VAR_r3.Obj.write).f_Height = 10.0;
				((C_Canvas)VAR_paintbox.Obj).Do.M_Rect(VAR_r3);

				// The first triangle sits in the left square with its apex at (left+2, bottom-5)
				// and its base at left+8, spanning bottom-8 to bottom-2, so it points left.
				AL4_object.Object_assign_hard(ref VAR_p1, C_Geometry.M_Pt(VAR_left + 2, VAR_r_bottom - 5.0).Obj);
				VAR_p_list.Add(VAR_p1);
				AL4_object.Object_assign_hard(ref VAR_p2, C_Geometry.M_Pt(VAR_left + 8.0, VAR_r_bottom - 8.0).Obj);
				VAR_p_list.Add(VAR_p2);
				AL4_object.Object_assign_hard(ref VAR_p3, C_Geometry.M_Pt(VAR_left + 8.0, VAR_r_bottom - 2.0).Obj);
				VAR_p_list.Add(VAR_p3);
				{
					// The background is saved here and restored in the matching finally.
					int old_F_Background = ((C_Canvas)VAR_paintbox.Obj).F_Background;
					try
					{
						((C_Canvas)VAR_paintbox.Obj.write).F_Background = C_Canvas.M_System_color(5);
						{
							int old_F_Foreground = ((C_Canvas)VAR_paintbox.Obj).F_Foreground;
							try
							{
								((C_Canvas)VAR_paintbox.Obj.write).F_Foreground = ((C_Canvas)VAR_paintbox.Obj).F_Background;

								((C_Canvas)VAR_paintbox.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps, VAR_p_list, 0, VAR_p_list.Count - 1), true);
							}
							finally
							{
									((C_Canvas)VAR_paintbox.Obj.write).F_Foreground = old_F_Foreground;
							}
						}

						// The list is cleared and reused; the foreground has already been restored
						// by this point, so only the background change still applies.
						VAR_p_list.Clear();
						// The second triangle sits in the right square with its base at left+X_W-8
						// and its apex at (left+X_W-2, bottom-5), so it points right.
						AL4_object.Object_assign_hard(ref VAR_p4, C_Geometry.M_Pt(VAR_left + X_W - 8.0, VAR_r_bottom - 8.0).Obj);
						VAR_p_list.Add(VAR_p4);
						AL4_object.Object_assign_hard(ref VAR_p5, C_Geometry.M_Pt(VAR_left + X_W - 2.0, VAR_r_bottom - 5.0).Obj);
						VAR_p_list.Add(VAR_p5);
						AL4_object.Object_assign_hard(ref VAR_p6, C_Geometry.M_Pt(VAR_left + X_W - 8.0, VAR_r_bottom - 2.0).Obj);
						VAR_p_list.Add(VAR_p6);
						((C_Canvas)VAR_paintbox.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps, VAR_p_list, 0, VAR_p_list.Count - 1), true);
					}
					finally
					{
						((C_Canvas)VAR_paintbox.Obj.write).F_Background = old_F_Background;
					}
				}
			}
			catch (OutOfMemoryException e)
			{
				// As in the vertical version, the error is rethrown only when Recursion_counter
				// exceeds 1.
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1) throw;
				return;
			}
			finally
			{
				// The references taken during drawing are released here whether the method
				// completes, returns after an error, or rethrows.
				VAR_paintbox.Ref_dec_hard(); VAR_r1.Ref_dec_hard(); VAR_r2.Ref_dec_hard(); VAR_r3.Ref_dec_hard(); VAR_p_list.Clear();
				VAR_p1.Ref_dec_hard(); VAR_p2.Ref_dec_hard(); VAR_p3.Ref_dec_hard(); VAR_p4.Ref_dec_hard(); VAR_p5.Ref_dec_hard();
				VAR_p6.Ref_dec_hard();
				ArrayAny.release_temp_lists(list_temps);
			}
		}

	}

}
