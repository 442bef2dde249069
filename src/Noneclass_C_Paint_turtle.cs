/*
 * Provides a Methods_C_Paint_turtle variant in which every override has an empty body, so any
 * erase, border, command, mouse, color or paint call sent through it changes nothing.
 */
namespace AL4_project {
	using System.Windows.Forms;

	public
	class Noneclass_C_Paint_turtle : Methods_C_Paint_turtle {
		/// <summary>
		/// Passes the owning object to the base constructor and adds no state of its own.
		/// </summary>
		public
		Noneclass_C_Paint_turtle(C_Paint_turtle obj_this)
		 : base(obj_this) {
		}

		public override
		void Erase() {
		}

		public override
		void M_Set_border(byte X_Style) {
		}

		public override
		void M_Set_command(string X_S) {
		}

		/// <summary>
		/// Mouse events are accepted and ignored.
		/// </summary>
		public override
		void M_mouse_down() {
		}

		public override
		void M_mouse_up() {
		}

		public override
		void M_mouse_double_click() {
		}

		public override
		void M_Set_normal_color(int X_N) {
		}

		public override
		void M_before_paint() {
		}

		public override
		void M_after_paint() {
		}

		public override
		void M_Set_foreground(int X_C) {
		}
	} // end of class
} // end of namespace
