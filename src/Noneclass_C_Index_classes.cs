using System;
using AL4;

namespace AL4_project {
	/// <summary>
	/// Every override has an empty body, so indexing, clicks and construct hooks do nothing for
	/// objects bound to this class.
	/// </summary>
	public class Noneclass_C_Index_classes : Methods_C_Index_classes {
		public Noneclass_C_Index_classes(C_Index_classes obj_this): base(obj_this) {}
		/// <summary>
		/// An empty Erase means no cleanup runs when the object is released.
		/// </summary>
		public override void Erase() {} // To disable destructor
		public override void M_before_CONSTRUCT() {} // To disable BEFORE_CONSTRUCT
		public override void M_after_CONSTRUCT() {} // To disable AFTER_CONSTRUCT
		public override void M_click() {} // To disable CLICK
		/// <summary>
		/// Returning false keeps the control enabled even though its click does nothing.
		/// </summary>
		public override Boolean M_disabled() { return false; } // To disable DISABLED (Measure_option)
		public override void M_do_index_classes(String X_path) {} // To disable Do_index_classes(String X_path)
		public override void M_index_one_file(String X_path) {} // To disable Index_one_file(String X_path)
		public override void M_index_field() {} // To disable Index_field()
		public override void M_index_decl() {} // To disable Index_decl()
		public override void M_skip_to_end_of_fun() {} // To disable Skip_to_end_of_fun()
		public override void M_index_fun() {} // To disable Index_fun()
	}
}
