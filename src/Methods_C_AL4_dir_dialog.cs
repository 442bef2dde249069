/*
 * Holds the C_AL4_dir_dialog it acts on; THIS casts it back, and the parameterless constructor
 * leaves it unset.
 */
using AL4;

namespace AL4_project
{
	public class Methods_C_AL4_dir_dialog : Methods_AL4_object
	{
		public new C_AL4_dir_dialog THIS { get {
				return (C_AL4_dir_dialog)This_obj;
			} }
		public Methods_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this)
		{
			This_obj = obj_this;
		}
		public Methods_C_AL4_dir_dialog() { }
	}
}
