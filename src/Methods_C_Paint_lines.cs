/*
 * Keeps the line height, optional fixed line width, line count, current line and caret settings of
 * a line-based paint control, and turns them into a content size, a vertical scroll position and a
 * window caret. Fields are read through hard_link.Obj and written through hard_link.Obj.write.
 * Follow-up work is dispatched through THIS.Do, so overrides of these methods take effect. Setters
 * clamp their value and then call M_adjust_content or M_provide_caret, which resize the content,
 * place the caret and repaint. Several overrides wrap their work in the shared AL4_system
 * recursion-counter guard.
 */
using AL4;
using System.Reflection.Emit;

namespace AL4_project
{
	public class Methods_C_Paint_lines : Methods_C_Paintbox
	{
		/// <summary>
		/// Casts This_obj to C_Paint_lines, so the cast fails if this object was bound to another
		/// kind of object.
		/// </summary>
		public new C_Paint_lines THIS
		{
			get
			{
				return (C_Paint_lines)(this.This_obj);
			}
		}

		/// <summary>
		/// Binds this method set to the control whose fields the methods below read and write.
		/// </summary>
		public Methods_C_Paint_lines(C_Paint_lines obj_this)
		{
			this.This_obj = obj_this;
		}

		public Methods_C_Paint_lines()
		{
		}

		public virtual void M_Set_line_height(double X_New_h)
		{
			((C_Paintbox)(this.THIS.hard_link.Obj.write)).F_Line_height               = X_New_h;

			// Clamps the height to at least 1e-3, so a zero or negative request still gives a
			// positive line height for the divisions in M_Top_line and M_Lines_visible.
			if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height < 1e-3)
			{
				((C_Paintbox)(this.THIS.hard_link.Obj.write)).F_Line_height               = 1e-3;
			}
			C_AL4_drawing.M_Set_paint_lines_line_height(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Handle, ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height);
			// The content height is the line height times the line count, e.g. 20 per line with 50
			// lines gives 1000.
			this.THIS.Do.M_Set_content_size(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Content_width, ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height * this.THIS.Do.M_Count());
			this.THIS.Do.M_adjust_content();
		}		  
		public virtual void M_Set_line_width(double X_New_w)
		{
			((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_Line_width             = X_New_w;

			// Negative widths become 0, and 0 means M_Set_content_size falls back to the requested
			// area width instead of a fixed line width.
			if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_width < 0.0)
			{
				((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_Line_width             = 0.0;
			}
			this.THIS.Do.M_adjust_content();
		}		 
		public override int M_Count()
		{
			// The guard throws before incrementing and outside the try, so the caller's frame
			// catches the exception. The finally block undoes only this frame's increment.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			int Result = 0;
			try
			{
				Result                                                        = ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Lines_count;
				return Result;
			}
			catch (TooDeepRecursionException Ex)
			{
				AL4_system.Any_exception(Ex);
				// A frame that is not the outermost rethrows so the exception unwinds the whole
				// chain, and the outermost frame reports it and returns 0.
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				return 0;
			}
			finally
			{
				AL4_system.Recursion_counter --;
			}
		}
		public virtual void M_Set_lines_count(int X_New_count)
		{
			((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_Lines_count            = X_New_count;

			// Negative counts are stored as 0, so the content height computed from the count is
			// never negative.
			if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Lines_count < 0)
			{
				((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_Lines_count            = 0;
			}
			this.THIS.Do.M_adjust_content();
		}
		public virtual void M_adjust_content()
		{
			// B is released in the finally block even if sizing or invalidation throws.
			Ref_obj B = C_Geometry.St_rect.New();
			try
			{
				// The height is recomputed from the line fields, and the width passes through
				// M_Set_content_size, which may replace it with F_Line_width.
				this.THIS.Do.M_Set_content_size(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Content_width, ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height * ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Lines_count);
				this.THIS.Do.M_provide_caret();
				AL4_object.Object_assign_hard(ref B, C_Geometry.St_rect.New().Obj);
				// The invalidated rectangle starts at (0,0) and spans M_Width by M_Height, so the
				// whole control is repainted.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(B.Obj.write)).f_Loc, C_Geometry.M_Pt(0.0, 0.0).Obj);
				((C_Geometry.St_rect)(B.Obj.write)).f_Width                   = this.THIS.Do.M_Width();
				((C_Geometry.St_rect)(B.Obj.write)).f_Height                  = this.THIS.Do.M_Height();
				this.THIS.Do.M_Invalidate_rect(B);
			}
			finally
			{
				B.Ref_dec_hard();
			}
		}
		public override void M_Set_content_size(double X_Area_w, double X_Area_h)
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try
			{
				// A positive line width overrides the requested width, e.g. width 300 with a
				// request of 800 sets a content width of 300.
				if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_width > 0.0)
				{
					base.M_Set_content_size(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_width, X_Area_h);
				}
				else
				{
					base.M_Set_content_size(X_Area_w, X_Area_h);
				}
			}
			catch (TooDeepRecursionException Ex)
			{
				AL4_system.Any_exception(Ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4_system.Recursion_counter --;
			}
		}
		public virtual int M_Top_line()
		{
			double T_t = 0.0;
			Ref_obj T_V = C_Geometry.St_rect.New();
			int Result = 0;
			try
			{
				// With no positive line height, no line index can be derived, so the top line is
				// reported as 0.
				if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height <= 0.0)
				{
					return Result;
				}
				AL4_object.Object_assign_hard(ref T_V, this.THIS.Do.M_Visible_area().Obj);
				// Divides the visible area's top Y by the line height and rounds the quotient with
				// C_Mathematics.M_Round before converting it to an int.
				T_t = C_Mathematics.M_Round(AL4_system.Safe_div(((C_Geometry.St_point)(((C_Geometry.St_rect)(T_V.Obj)).f_Loc.Obj)).f_Y, ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height));
				Result = AL4_system.RealAsInt(T_t);
				if (Result > T_t)
				{
					Result++;
				}
				return Result;
			}
			finally
			{
				T_V.Ref_dec_hard();
			}
		}
		public virtual void M_Set_top_line(int X_New_t)
		{
			int T_t = 0;
			T_t = X_New_t;

			// Clamps so the visible lines stay within the count, e.g. 100 lines, 10 visible and a
			// request for 95 gives 90. With fewer lines than fit, the result goes negative and
			// V_pos is then clamped to 0.
			if (T_t + this.THIS.Do.M_Lines_visible() >= ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Lines_count)
			{
				T_t = ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Lines_count - this.THIS.Do.M_Lines_visible();
			}

			// An unchanged top line returns early, with no scrolling or repaint.
			if (T_t == this.THIS.Do.M_Top_line())
			{
				return;
			}
			double V_pos = T_t * ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height;

			if (V_pos < 0.0)
			{
				V_pos = 0.0;
			}

			// With a vertical scrollbar, the position goes to the drawing layer and this method
			// does no repaint. Without one, it is stored in F_v_scroll_set and everything is
			// invalidated.
			if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Has_vertical_scroll)
			{
				C_AL4_drawing.M_Set_scroll_position(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Handle, "V", V_pos);
				return;
				
			}
			((C_Paintbox)(this.THIS.hard_link.Obj.write)).F_v_scroll_set              = V_pos;
			this.THIS.Do.M_Invalidate_all();
		}		 
		public override void M_Move_top_left_to(Ref_obj X_N)
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try
			{
				base.M_Move_top_left_to(X_N);
			}
			catch (TooDeepRecursionException Ex)
			{
				AL4_system.Any_exception(Ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4_system.Recursion_counter --;
			}
		}
		public virtual int M_Lines_visible()
		{
			double T_t = 0.0;
			Ref_obj T_V = C_Geometry.St_rect.New();
			int Result = 0;
			try
			{
				if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height <= 0.0)
				{
					return Result;
				}
				AL4_object.Object_assign_hard(ref T_V, this.THIS.Do.M_Visible_area().Obj);
				T_t = AL4_system.Safe_div(((C_Geometry.St_rect)(T_V.Obj)).f_Height, ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height);
				Result = AL4_system.RealAsInt(T_t);
				// If the int conversion rounded the quotient up, it is reduced by one, so only
				// whole lines count. For example, 95 / 20 = 4.75 gives 4.
				if (Result > T_t)
				{
					Result--;
				}
				return Result;
			}
			finally
			{
				T_V.Ref_dec_hard();
			}
		}
		public virtual int M_Current_line()
		{
			int Result = 0;
			Result = ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_current_line;
			return Result;
		}
		public virtual void M_Set_current_line(int X_New_line)
		{
			((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_current_line           = X_New_line;
			// Notifies the form of the selection change before the caret is moved to the new line.
			C_AL4_form.M_Control_selection_change(this.THIS.hard_link);
			this.THIS.Do.M_provide_caret();
		}		 
		public virtual void M_Set_caret_offset(double X_New_offset)
		{
			((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_Caret_offset           = X_New_offset;
			this.THIS.Do.M_provide_caret();
		}
		public virtual void M_Set_caret_width(double X_New_w)
		{
			((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_Caret_width             = X_New_w;
			this.THIS.Do.M_provide_caret();
		}
		public virtual void M_Set_caret_height(double X_New_h)
		{
			((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_Caret_height            = X_New_h;
			this.THIS.Do.M_provide_caret();
		}		
		public virtual void M_provide_caret()
		{
			double T_ty = 0.0;
			Ref_obj T_TO = C_Geometry.St_rect.New();
			double T_th = 0.0;
			Ref_obj T_V = C_Geometry.St_rect.New();
			try
			{
				// Only the form's active control places or removes a caret. The check compares
				// object references.
				if ((object)((C_Form)(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Form_.Obj)).Do.M_Get_active().Obj != (object)this.THIS.hard_link.Obj)
				{
					return;
				}
				if (this.THIS.Do.M_Current_line() >= 0 && ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Caret_width > 0.0)
				{
					((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_caret_provided         = true;
					AL4_object.Object_assign_hard(ref T_TO, this.THIS.Do.M_Visible_area().Obj);
					T_ty = this.THIS.Do.M_Current_line() * ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height - ((C_Geometry.St_point)(((C_Geometry.St_rect)(T_TO.Obj)).f_Loc.Obj)).f_Y;
					T_th = ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Caret_height;
					// A caret height of zero or less falls back to the full line height.
					if (T_th <= 0.0)
					{
						T_th = ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Line_height;
					}
					AL4_object.Object_assign_hard(ref T_V, this.THIS.Do.M_Visible_area().Obj);
					C_AL4_drawing.M_Provide_window_caret(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Handle, ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Caret_offset - ((C_Geometry.St_point)(((C_Geometry.St_rect)(T_V.Obj)).f_Loc.Obj)).f_X, T_ty, ((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Caret_width, T_th);
					return;
				}
				// A negative current line or zero caret width removes a caret placed earlier, and
				// F_caret_provided keeps this from destroying one that was never created.
				if (((C_Paint_lines)(this.THIS.hard_link.Obj)).F_caret_provided)
				{
					C_AL4_drawing.M_Destroy_window_caret(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Handle);
				}
				((C_Paint_lines)(this.THIS.hard_link.Obj.write)).F_caret_provided         = false;
			}
			finally
			{
				T_TO.Ref_dec_hard();
				T_V.Ref_dec_hard();
			}
		}		
		public override void M_scrolled()
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try
			{
				// Passing the current top line back only acts when the clamp in M_Set_top_line
				// changes it, because an unchanged value returns early.
				this.THIS.Do.M_Set_top_line(this.THIS.Do.M_Top_line());
				this.THIS.Do.M_provide_caret();
				base.M_scrolled();
			}
			catch (TooDeepRecursionException Ex)
			{
				AL4_system.Any_exception(Ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4_system.Recursion_counter --;
			}
		}
		public override void M_Set_cursor(byte X_New_c)
		{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try
			{
				// The cursor shape is passed to the drawing layer by handle before the base class
				// records it.
				C_AL4_drawing.M_Set_paint_lines_cursor_shape(((C_Paint_lines)(this.THIS.hard_link.Obj)).F_Handle, X_New_c);
				base.M_Set_cursor(X_New_c);
			}
			catch (TooDeepRecursionException Ex)
			{
				AL4_system.Any_exception(Ex);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4_system.Recursion_counter --;
			}
		}		 
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
		}
	}
}
