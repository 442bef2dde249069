/*
 * Method holder giving C_Log_html typed THIS access; CONSTRUCT adds nothing beyond the base class.
 */
namespace AL4_project {
	public class Methods_C_Log_html : AL4.Methods_AL4_object {
		public C_Log_html THIS {
			get { return (C_Log_html)This_obj; }
		}
		public Methods_C_Log_html(C_Log_html obj_this){This_obj=obj_this;}
		public Methods_C_Log_html(){;}
		public override void CONSTRUCT() {
			base.CONSTRUCT();
		}

	}

;

}
