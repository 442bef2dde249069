/*
 * Supplies do-nothing method sets for C_RTTI and C_Screen objects. Void overrides return at once,
 * and the form queries (M_Form, M_Active_form) return the shared C_Form.NoneObj_C_Form link
 * instead of a real form.
 */
using System.Windows.Forms;
using AL4;
namespace AL4_project {
	public class Noneclass_C_RTTI : Methods_C_RTTI {
		public Noneclass_C_RTTI(C_RTTI obj_this) : base(obj_this) {
		}
		public override void Erase() {
		}
	}
	public class Noneclass_C_Screen : Methods_C_Screen {
		public Noneclass_C_Screen(C_Screen obj_this) : base(obj_this) {
		}
		public override void Erase() {
		}
		public override void M_Set_main_form(Ref_obj X_Value) {
		}
		public override Ref_obj M_Form(string X_Alias) {
			return C_Form.NoneObj_C_Form.hard_link;
		}
		public override void M_Run(Ref_obj X_Form_main) {
		}
		public override Ref_obj M_Active_form() {
			return C_Form.NoneObj_C_Form.hard_link;
		}
		public override void M_Activate_form(Ref_obj X_F) {
		}
		public override void M_Form_destroyed(Ref_obj X_F) {
		}
		public override void M_In_progress(string X_Stage, double X_Percent) {
		}
		public override void M_Message(Ref_obj X_Form_parent, string X_Text) {
		}
		/// <summary>
		/// A question asked through this screen is always answered as declined, whatever the parent
		/// or text.
		/// </summary>
		public override bool M_Ask(Ref_obj X_Form_parent, string X_A) {
			return false;
		}
		public override void M_Menu_popup(Ref_obj X_Form_parent, string X_Menu_def) {
		}
	}
}
