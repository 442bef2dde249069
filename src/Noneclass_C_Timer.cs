/*
 * Gives NoneObj_C_Timer and DummyObj_C_Timer, both wired up in init_class_C_Timer, a method table
 * that never reaches C_AL4_form. The mutators do nothing, M_Active and M_visual return false, and
 * M_Bounds returns the shared none rectangle. Calls on a none or dummy timer therefore create,
 * change and allocate nothing.
 */
namespace AL4_project {
	using System.Windows.Forms;
	using AL4;
	public class Noneclass_C_Timer: Methods_C_Timer {
		public Noneclass_C_Timer( C_Timer obj_this) : base(obj_this) { }

		//--------------------------------------------------------
		public override void Erase(){
		}

		//-- Timer methods ------------------------------------
		public override bool M_visual() {
			return false;
		}

		//--------------------------------------------------------
		public override void M_create_control() {
		}

		//--- Interval = Set interval ---
		public override void M_Set_interval(int X_Value) {
		}

		//--- active = Asktimeractive ---
		public override bool M_Active() {
			return false;
		}

		public override void M_Set_active(bool X_Value) {
		}

		//--- Begin_precision = Timerbeginprecision ---
		public override void M_Begin_precision(int X_Millisec) {
		}

		//--- End_precision = Timerendprecision ---
		public override void M_End_precision() {
		}

		//--------------------------------------------------------
		public override Ref_obj M_Bounds() {
		return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
		}

		//--------------------------------------------------------
	}
}
