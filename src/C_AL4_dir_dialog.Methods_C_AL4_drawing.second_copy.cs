// Second copy of class Methods_C_AL4_drawing, moved here unchanged from the end of C_AL4_dir_dialog.cs.
// It stays out of the build: the same class (same constructors, same THIS) is built from AL4_control.cs.
namespace AL4_project
{
	using AL4;

	//======================================================
	public class Methods_C_AL4_drawing : Methods_AL4_object
	{
		public new C_AL4_drawing THIS { get {
				return (C_AL4_drawing)This_obj;
			} }
		public Methods_C_AL4_drawing(C_AL4_drawing obj_this)
		{
			This_obj = obj_this;
		}
		public Methods_C_AL4_drawing() { }
	}
}
