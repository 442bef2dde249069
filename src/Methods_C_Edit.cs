/*
 * Implements the edit-box operations for C_Edit by forwarding to C_AL4_form with the control's
 * F_Handle, which M_create_control stores. The three overrides share AL4_system.Recursion_counter.
 * Each throws before entering when the depth already exceeds Max_recursion_deep, otherwise counts
 * itself in and counts out in finally. On TooDeepRecursionException each reports through
 * Any_exception and rethrows only when nested, so the outermost call absorbs it.
 */
using System;
using AL4;

namespace AL4_project {
	#pragma warning disable 0219, 0162

	public class Methods_C_Edit : Methods_C_Control {
		public C_Edit THIS {
			get {return (C_Edit) This_obj;}
		}
		public Methods_C_Edit (C_Edit obj_this) 
			{This_obj=obj_this;}
		public Methods_C_Edit () {
		}
		/// <summary>
		/// Reports the stored F_read_only flag, the same value M_create_control passes when it
		/// creates the native edit.
		/// </summary>
		public virtual bool M_Read_only () {
			bool Result=false;
			Result=((C_Edit) THIS.hard_link.Obj).F_read_only;
			return Result;
		}
		/// <summary>
		/// Sets Can_anchor_bottom, then creates the native edit with the password character and
		/// read-only flag and stores its handle. Both writes go through write, while reads use the
		/// object itself.
		/// </summary>
		public override void M_create_control (){
			// Внутренний метод. рекурсия.
			if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			try{
				((C_Control) THIS.hard_link.Obj.write).F_Can_anchor_bottom=true;
				((C_Control)THIS.hard_link.Obj.write).F_Handle=C_AL4_form.M_Create_edit(THIS.hard_link,((C_Edit)THIS.hard_link.Obj).F_Password_char,((C_Edit)THIS.hard_link.Obj).F_read_only);
			} catch(TooDeepRecursionException _Рекурсия__не_хватает_памяти) {
				AL4_system.Any_exception(_Рекурсия__не_хватает_памяти);
				// Recursion_counter still includes this call here because the finally runs later.
				// It equals 1 only at the outermost call, which swallows the exception instead of
				// rethrowing.
				if (AL4_system.Recursion_counter>1) {throw;}
			}
			finally{AL4_system.Recursion_counter--;}
		}
		public override String M_Get_selection (){
			// Внутренний метод. рекурсия.
			if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			// Starts empty, so when the outermost call absorbs a recursion error the method
			// returns an empty selection.
			String Result="";
			try{
				Result=C_AL4_form.M_Get_edit_selection(((C_Edit)THIS.hard_link.Obj).F_Handle);
				return Result;
			} catch(TooDeepRecursionException _Рекурсия__не_хватает_памяти) {
				AL4_system.Any_exception(_Рекурсия__не_хватает_памяти);
				if (AL4_system.Recursion_counter>1) {throw;}
			}
			finally{AL4_system.Recursion_counter--;}
			return Result;
		}
		public override void M_Replace_selection (String X_T){
			// Внутренний метод. рекурсия.
			if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			try{
				C_AL4_form.M_Set_edit_selection(((C_Edit)THIS.hard_link.Obj).F_Handle,X_T);
			} catch(TooDeepRecursionException _Рекурсия__не_хватает_памяти) {
				AL4_system.Any_exception(_Рекурсия__не_хватает_памяти);
				if (AL4_system.Recursion_counter>1) {throw;}
			}
			finally{AL4_system.Recursion_counter--;}
		}
		/// <summary>
		/// Passes start and length straight to the native edit with no range check.
		/// </summary>
		public virtual void M_Set_selection_range (int X_Start, int X_Length) {
			C_AL4_form.M_Set_edit_selection_range(((C_Edit)THIS.hard_link.Obj).F_Handle,X_Start,X_Length);
		}
		public virtual void M_Select_all () {
			// Selects from 0 to the current text length taken from M_Get_text. On empty text this
			// is a zero-length range at 0.
			C_AL4_form.M_Set_edit_selection_range(((C_Edit)THIS.hard_link.Obj).F_Handle,0,THIS.Do.M_Get_text().Length);
		}
		public virtual int M_Get_selection_start () {
			int Result=0;
			Result=C_AL4_form.M_Get_edit_selection_start(((C_Edit)THIS.hard_link.Obj).F_Handle);
			return Result;
		}
		public virtual int M_Get_selection_length () {
			int Result=0;
			Result=C_AL4_form.M_Get_edit_selection_length(((C_Edit)THIS.hard_link.Obj).F_Handle);
			return Result;
		}
		/// <summary>
		/// Stores the limit first, then applies it to the native edit, so the field and the control
		/// hold the same value after the call.
		/// </summary>
		public virtual void M_Set_max_len (int X_Value) {
			((C_Edit) THIS.hard_link.Obj.write).F_Max_len=X_Value;
			C_AL4_form.M_Set_edit_max_len(((C_Edit)THIS.hard_link.Obj).F_Handle,X_Value);
		}
	}
}
#pragma warning restore
