/*
 * Supplies the behaviour of one timer control, bound to its C_Timer through This_obj, reading
 * fields via hard_link.Obj and writing them via hard_link.Obj.write. The setters store the new
 * value first and then pass it to C_AL4_form together with F_Handle. M_create_control creates the
 * timer, and Precision holds the millisecond value that was begun so the same value can later be
 * ended. The guarded overrides check the recursion depth, then increment the counter, and
 * decrement it in finally.
 */
namespace AL4_project {
	using System.Windows.Forms;
	using AL4;
	public class Methods_C_Timer: Methods_C_Control {

		public C_Timer THIS {
			get { return (C_Timer) This_obj;}
		}

		//-----------------------------------------------------------

		// Methods_C_Timer constructor
		public Methods_C_Timer( C_Timer obj_this) : base() { 
			This_obj = obj_this;
		}

		// Methods_C_Timer constructor without object
		public Methods_C_Timer() : base(){
		}

		//-----------------------------------------------------------
		public override void DESTRUCT() {
			// The check comes before the increment and outside the try, so a throw here leaves the
			// counter unchanged.
			if (AL4_system.Recursion_counter >  AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			try {
			} finally {
				AL4_system.Recursion_counter--;
				// base.DESTRUCT runs after the decrement, so the base class starts at the caller's
				// recursion depth.
				base.DESTRUCT();
			}
		}

		//-- Timer methods ------------------------------------
		public override bool M_visual() {
			if (AL4_system.Recursion_counter >  AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			bool result = false;
			try {
				result= false ;
				return result;
			} catch (TooDeepRecursionException AL4_exception) {
				AL4_system.Any_exception(AL4_exception);
				// While outer guarded calls remain on the stack (counter above 1), the error is
				// rethrown. Only the outermost level swallows it and returns false.
				if (AL4_system.Recursion_counter > 1) throw;
				return false;
			}  finally {
				AL4_system.Recursion_counter--;
			}
		}

		//-----------------------------------------------------------
		public override void M_create_control() {
			if (AL4_system.Recursion_counter >  AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			// The interval and M_Active() are passed in, so a timer made by M_New_inactive_timer
			// is created stopped. The returned handle replaces the 0 set by Do_init_fields.
			try {
				((C_Control) THIS.hard_link.Obj.write).F_Handle  = C_AL4_form.M_Create_timer( THIS.hard_link, ((C_Timer) THIS.hard_link.Obj).F_Interval, THIS.Do.M_Active() ) ;
			} catch (TooDeepRecursionException AL4_exception) {
				AL4_system.Any_exception(AL4_exception);
				if (AL4_system.Recursion_counter > 1) throw;
				return;
			}  finally {
				AL4_system.Recursion_counter--;
			}
		}

		//--- Interval = Set interval ---
		public virtual void M_Set_interval(int X_Value) {
			((C_Timer) THIS.hard_link.Obj.write).F_Interval = (int) X_Value ; 
			// The field changes even before M_create_control has set F_Handle, in which case the
			// handle passed here is still 0.
			C_AL4_form.M_Set_timer_interval( ((C_Timer) THIS.hard_link.Obj).F_Handle, X_Value) ;
		}

		//--- active = Asktimeractive ---
		public virtual bool M_Active() {
			bool result= false;
			result = ((C_Timer) THIS.hard_link.Obj).F_active ;
			return result;
		}

		public virtual void M_Set_active(bool X_Value) {
			((C_Timer) THIS.hard_link.Obj.write).F_active = (bool) X_Value ; 
			C_AL4_form.M_Set_timer_active( ((C_Timer) THIS.hard_link.Obj).F_Handle, X_Value) ;
		}

		//--- Begin_precision = Timerbeginprecision ---
		public virtual void M_Begin_precision(int X_Millisec) {
			// An earlier begin is ended first, so calls never stack. For example, Begin(5) then
			// Begin(10) ends 5 and begins 10, while Begin(0) afterwards just ends 10.
			if (((C_Timer) THIS.hard_link.Obj).F_Precision > 0)
				THIS.Do.M_End_precision();
			if (X_Millisec <= 0)
				 return;
			((C_Timer) THIS.hard_link.Obj.write).F_Precision = (int) X_Millisec ; 
			C_AL4_form.M_Time_BeginPrecision( ((C_Timer) THIS.hard_link.Obj).F_Precision) ;
		}

		//--- End_precision = Timerendprecision ---
		public virtual void M_End_precision() {
			if (((C_Timer) THIS.hard_link.Obj).F_Precision <= 0)
				 return;
			// The value ended is the one stored at begin, and resetting it to 0 makes a second End
			// do nothing.
			C_AL4_form.M_Time_EndPrecision( ((C_Timer) THIS.hard_link.Obj).F_Precision) ;
			((C_Timer) THIS.hard_link.Obj.write).F_Precision = (int) 0 ; 
		}

		//-----------------------------------------------------------
		public override Ref_obj M_Bounds() {
			if (AL4_system.Recursion_counter >  AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			// A timer has no geometry, so each call returns a new rectangle from St_rect.New().
			Ref_obj result = C_Geometry.St_rect.New();
			try {
				return result;
			} catch (TooDeepRecursionException AL4_exception) {
				AL4_system.Any_exception(AL4_exception);
				if (AL4_system.Recursion_counter > 1) throw;
				return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
			}  finally {
				AL4_system.Recursion_counter--;
			}
		}

		//-----------------------------------------------------------
	}
}
