/*
 * Holds two control behaviours. The first is a do-nothing tab painter. The second is a turtle
 * paintbox: its setters write a field and repaint, and when F_like_button is true its mouse
 * handlers switch the border between a pressed and a released style. Its paint hooks erase the
 * canvas to the turtle's background, then draw F_Command with colours taken from the form or the
 * system. The turtle handlers that override inherited events share one guard. It checks the global
 * AL4_system.Recursion_counter against Max_recursion_deep and increments it. On
 * TooDeepRecursionException it reports and rethrows unless outermost, and it decrements in
 * finally. Field writes go through .Obj.write, while reads use .Obj.
 */
using System;
using AL4;
namespace AL4_project
	{
	/// <summary>
	/// Null-object tab painter: every override does nothing, and the ones that return a value
	/// return 0.
	/// </summary>
	public class Noneclass_C_Paint_tabs : Methods_C_Paint_tabs
		{
		public Noneclass_C_Paint_tabs(C_Paint_tabs obj_this) : base(obj_this)
			{
			}
		public override void Erase()
			{
			}
		/// <summary>
		/// Reports zero tabs.
		/// </summary>
		public override int M_Count()
			{
			return 0;
			}
		public override void M_Insert_tab(int X_At, string X_Tab_name, Ref_obj X_Data)
			{
			}
		public override void M_Replace_tab(int X_At, string X_Tab_name, Ref_obj X_Data)
			{
			}
		public override void M_Delete_tab(int X_At)
			{
			}
		public override void M_Move_tab(int X_From, int X_To)
			{
			}
		public override void M_Set_highlight(int X_Index, bool X_Set)
			{
			}
		public override void M_Select(int X_Index)
			{
			}
		public override void M_mouse_down ()
			{
			}
		public override double M_calculate_max()
			{
			return 0;
			}
		public override void M_mouse_up ()
			{
			}
		public override void M_mouse_move ()
			{
			}
		/// <summary>
		/// Returns 0 whatever X_N is, not X_N itself.
		/// </summary>
		public override double M_correct(double X_N)
			{
			return 0;
			}
		public override void M_before_paint ()
			{
			}
		public override void M_draw_text(double X_X, double X_Y, string X_Text)
			{
			}
		public override void M_animation ()
			{
			}
		}

	public class Methods_C_Paint_turtle : Methods_C_Paintbox
		{
		/// <summary>
		/// Casts This_obj on every access, so it throws InvalidCastException if This_obj is not a
		/// C_Paint_turtle.
		/// </summary>
		public C_Paint_turtle THIS { get { return (C_Paint_turtle)This_obj; } }
		public Methods_C_Paint_turtle(C_Paint_turtle obj_this)
			{
			This_obj = obj_this;
			}
		/// <summary>
		/// Leaves This_obj unset, so THIS cannot be used until it is assigned.
		/// </summary>
		public Methods_C_Paint_turtle()
			{
			}
		/// <summary>
		/// Stores the style, then invalidates the whole control so the next paint draws the new
		/// border.
		/// </summary>
		public virtual void M_Set_border(Byte X_Style)
			{
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = X_Style;
			THIS.Do.M_Invalidate_all();
			}
		public virtual void M_Set_command(string X_S)
			{
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Command = X_S;
			THIS.Do.M_Invalidate_all();
			}
		public override void M_mouse_down ()
			{
			// Depth guard: the exception is thrown before the increment, so the counter stays
			// balanced. The finally block undoes the increment on every exit, including the early
			// returns below.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter ++;
			try {
			// Only button 1 presses the turtle; any other button returns without changing the
			// border.
			if (THIS.Do.M_mouse_button() != 1) { return; }
			if (!((C_Paint_turtle)THIS.hard_link.Obj).F_like_button) { return; }
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = 3;
			THIS.Do.M_Invalidate_all();
			} catch (TooDeepRecursionException newvar_o2au8ni6301pv50AL4) {
			AL4_system.Any_exception(newvar_o2au8ni6301pv50AL4);
			// Only a nested call rethrows, so the outermost handler reports the overflow and ends
			// quietly. Counter 1 means this call is the outermost.
			if (AL4_system.Recursion_counter > 1) throw;
			return;
			} finally {
			AL4_system.Recursion_counter --;
			}
			}
		public override void M_mouse_up ()
			{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter ++;
			try {
			// Restores the released border for like-button turtles, even if the press began
			// elsewhere.
			if (!((C_Paint_turtle)THIS.hard_link.Obj).F_like_button) { return; }
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = 2;
			THIS.Do.M_Invalidate_all();
			} catch (TooDeepRecursionException newvar_o2au8ni6301pv50AL4) {
			AL4_system.Any_exception(newvar_o2au8ni6301pv50AL4);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
			} finally {
			AL4_system.Recursion_counter --;
			}
			}
		public override void M_mouse_double_click ()
			{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter ++;
			try {
			if (!((C_Paint_turtle)THIS.hard_link.Obj).F_like_button) { return; }
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Border = 2;
			THIS.Do.M_Invalidate_all();
			// After restoring the border, raises the control's click. It then sets F_stop_handling
			// on the control.
			C_AL4_form.M_Control_click(THIS.hard_link);
			((C_Control)THIS.hard_link.Obj.write).F_stop_handling = true;
			} catch (TooDeepRecursionException newvar_o2au8ni6301pv50AL4) {
			AL4_system.Any_exception(newvar_o2au8ni6301pv50AL4);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
			} finally {
			AL4_system.Recursion_counter --;
			}
			}
		public virtual void M_Set_normal_color(int X_N)
			{
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Ink = X_N;
			THIS.Do.M_Invalidate_all();
			}
		public override void M_before_paint ()
			{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter ++;
			// var_Canvas starts as a hard link to the none canvas so that the finally block always
			// has a reference to release, even if the assignment below fails.
			Ref_obj var_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
			try {
			// The base hook runs first; then the turtle's own canvas takes the turtle's background
			// and is erased.
			base.M_before_paint();
			AL4_object.Object_assign_hard(ref var_Canvas, ((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj);
			((C_Canvas)var_Canvas.Obj.write).F_Background = ((C_Paint_turtle)THIS.hard_link.Obj).F_Background;
			((C_Canvas)var_Canvas.Obj).Do.M_Erase();
			} catch (TooDeepRecursionException newvar_o2au8ni6301pv50AL4) {
			AL4_system.Any_exception(newvar_o2au8ni6301pv50AL4);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
			} finally {
			AL4_system.Recursion_counter --;
			var_Canvas.Ref_dec_hard();
			}
			}
		public override void M_after_paint ()
			{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter ++;
			// Holds the data passed to the turtle painter; it is released with Ref_dec_hard in the
			// outer finally.
			Ref_obj var_Turtle_data = C_Paint_turtle.St_turtle_data.New();
			try {
			AL4_object.Object_assign_hard(ref var_Turtle_data, C_Paint_turtle.St_turtle_data.New().Obj);
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Angle = 45;
			// The destination rectangle has the control's current width and height. The remaining
			// fields copy the disabled state and the turtle's style and colour fields.
			AL4_object.Object_assign_hard(ref ((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Dest, C_Geometry.St_rect.New().Obj);
			((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj).f_Dest.Obj.write).f_Width = THIS.Do.M_Width();
			((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj).f_Dest.Obj.write).f_Height = THIS.Do.M_Height();
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Disabled = C_AL4_form.M_Get_control_disabled(THIS.hard_link);
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Like_button = ((C_Paint_turtle)THIS.hard_link.Obj).F_like_button;
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Border = ((C_Paint_turtle)THIS.hard_link.Obj).F_Border;
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Ink = ((C_Paint_turtle)THIS.hard_link.Obj).F_Ink;
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Ink_disabled = ((C_Paint_turtle)THIS.hard_link.Obj).F_Ink_disabled;
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Fill = ((C_Paint_turtle)THIS.hard_link.Obj).F_Fill;
			((C_Paint_turtle.St_turtle_data)var_Turtle_data.Obj.write).f_Fill_disabled = ((C_Paint_turtle)THIS.hard_link.Obj).F_Fill_disabled;
			// The canvas colours are saved here and restored by the two nested finally blocks,
			// even if painting throws. Background is restored first, then foreground.
			int var_foreground = ((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
			try {
			int var_background = ((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
			try {
			// A form with custom colours supplies both colours; otherwise system colours 5 and 4
			// are used.
			if (((C_Form)((C_Paint_turtle)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors) {
				((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Form)((C_Paint_turtle)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
				((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Form)((C_Paint_turtle)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
				} else {
				((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
				((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = C_Canvas.M_System_color(4);
				}
			// Draws the command string onto the canvas while the temporary colours are in effect.
			C_Paint_turtle.M_Paint_turtle(((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas, var_Turtle_data, ((C_Paint_turtle)THIS.hard_link.Obj).F_Command);
			} finally {
			((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = var_background;
			}
			} finally {
			((C_Canvas)((C_Paint_turtle)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = var_foreground;
			}
			// Runs after the canvas colours have been restored, so the base hook sees the original
			// values.
			base.M_after_paint();
			} catch (TooDeepRecursionException newvar_o2au8ni6301pv50AL4) {
			AL4_system.Any_exception(newvar_o2au8ni6301pv50AL4);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
			} finally {
			AL4_system.Recursion_counter --;
			var_Turtle_data.Ref_dec_hard();
			}
			}
		/// <summary>
		/// The foreground of a turtle control is its ink; like the other setters, this repaints.
		/// </summary>
		public override void M_Set_foreground(int X_C)
			{
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter ++;
			try {
			((C_Paint_turtle)THIS.hard_link.Obj.write).F_Ink = X_C;
			THIS.Do.M_Invalidate_all();
			} catch (TooDeepRecursionException newvar_o2au8ni6301pv50AL4) {
			AL4_system.Any_exception(newvar_o2au8ni6301pv50AL4);
			if (AL4_system.Recursion_counter > 1) throw;
			return;
			} finally {
			AL4_system.Recursion_counter --;
			}
			}
		}
	}
