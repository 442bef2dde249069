/*
 * Declares the empty partial method holder that every C_Localize_str instance creates as its DO.
 */
namespace AL4_project {
	public partial class Methods_C_Localize_str : AL4.Methods_AL4_object {
	}

	;

}
