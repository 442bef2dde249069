/*
 * Gives the none object of C_Paintbox a set of methods that do nothing: every override has an
 * empty body, returns the none rectangle, or returns zero.
 */
using AL4;

namespace AL4_project {
	public class Noneclass_C_Paintbox: Methods_C_Paintbox {
		/// <summary>
		/// The target object is handed to the base constructor, unlike Methods_C_Paint_font_styles,
		/// which assigns This_obj itself.
		/// </summary>
		public Noneclass_C_Paintbox( C_Paintbox obj_this ): base( obj_this ) {
		}
		public override void Erase() {
		}
		public override void M_create_control() {
		}
		/// <summary>
		/// Returns the shared none rectangle, not a new one, so callers get no usable area.
		/// </summary>
		public override Ref_obj M_Invalid_rect() {
			return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
		}
		public override void M_Invalidate_rect( Ref_obj X_Rect) {
		}
		public override void M_Invalidate_all() {
		}
		public override void M_Set_content_size( double X_Area_w, double X_Area_h) {
		}
		/// <summary>
		/// Zero visible size for either direction argument.
		/// </summary>
		public override double M_Visible_size( string X_VH) {
			return 0d;
		}
		public override Ref_obj M_Visible_area() {
			return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
		}
		public override void M_Move_top_left_to( Ref_obj X_N) {
		}
		public override void M_before_paint() {
		}
		public override void M_after_paint() {
		}
		public override void M_draw_indicators() {
		}
		public override void M_Set_cursor( byte X_New_c) {
		}
		public override void M_Set_background( int X_C) {
		}
		public override void M_Set_pan_content( bool X_P, bool X_Ind) {
		}
		public override void M_Set_pan_pos( Ref_obj X_New) {
		}
		public override void M_mouse_down() {
		}
		public override void M_mouse_move() {
		}
		public override void M_mouse_up() {
		}
		public override void M_animation() {
		}
		public override void M_Scroll( int X_Delta_x, int X_Delta_y, int X_Invalid_w, int X_Invalid_h) {
		}
	}
}
