/*
 * Method holder for the NONE and dummy C_Localize_str objects; Erase does nothing.
 */
namespace AL4_project {
	public class Noneclass_C_Localize_str: Methods_C_Localize_str {
		public Noneclass_C_Localize_str(C_Localize_str obj_this) : base(obj_this) {}
		public override void Erase() {
		}
	}

	;

}
