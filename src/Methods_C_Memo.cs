/*
 * Implements the behaviour of a multi-line text control. M_create_control turns the flag fields
 * into an option string and stores the native handle that C_AL4_form returns. Line access either
 * goes to C_AL4_form when M_lines_supported is true, or is rebuilt from the full text using
 * C_Memo.M_find_line_from_to. Selection, range and length calls forward the stored F_Handle. Calls
 * between methods go through THIS.Do, so a subclass override is the one reached.
 */
using System;
namespace AL4_project {
	public class Methods_C_Memo : Methods_C_Control {
		new public C_Memo THIS { get { return (C_Memo)This_obj; } }
		public Methods_C_Memo(C_Memo obj_this) {This_obj = obj_this; } // used for create new class instance 
		public Methods_C_Memo() { } // used for sub-class constructors
		override public void M_create_control() {
			// Each guarded method checks, increments and, in finally, decrements the shared
			// Recursion_counter. A caught exception is reported and then rethrown only when an
			// outer guarded call is still active (counter above 1); otherwise the default value is
			// returned.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			string __Lv_3 = "";
			try { {
				((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
				// The letters are appended in a fixed order. For example, read_only true, both
				// scroll flags false and options 8 give "RHVs".
				__Lv_3 = "";
				if (((C_Memo)THIS.hard_link.Obj).F_read_only)
					__Lv_3 = __Lv_3 + "R";
				if (!((C_Memo)THIS.hard_link.Obj).F_no_horizontal_scroll)
					__Lv_3 = __Lv_3 + "H";
				if (!((C_Memo)THIS.hard_link.Obj).F_no_vertical_scroll)
					__Lv_3 = __Lv_3 + "V";
				if ((((C_Memo)THIS.hard_link.Obj).F_options & 8) != 0)
					__Lv_3 = __Lv_3 + "s";
				if ((((C_Memo)THIS.hard_link.Obj).F_options & 16) != 0)
					__Lv_3 = __Lv_3 + "c";
				((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_memo(THIS.hard_link, __Lv_3);
			}} catch(System.OutOfMemoryException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return;
			} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return;
			} finally { AL4.AL4_system.Recursion_counter--; }
		}
		/// <summary>
		/// Returns the native line count when it is supported. Otherwise it returns the number of
		/// '\n' characters, plus one when the text is non-empty and does not end in '\n', so
		/// "a\r\nb" gives 2 and empty text gives 0.
		/// </summary>
		override public int M_Count() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			string __Lv_1 = "";
			int __Lv_2 = 0;
			int __Lv_4 = 0;
			try { {
				if (C_Memo.M_lines_supported()) {
					// On the native path the count comes straight from the control; otherwise it
					// is computed from the text.
					__Lv_4 = C_AL4_form.M_Get_memo_count_lines(((C_Memo)THIS.hard_link.Obj).F_Handle);
					return __Lv_4;
				}
				__Lv_1 = THIS.Do.M_Get_text();
				int __Lv_8 = 0;
				int __Lv_9 = __Lv_1.Length - 1;
				__Lv_9++;
				int __Lv_3;
				__Lv_3 = __Lv_8;
				for(; __Lv_3 < __Lv_9; __Lv_3++) {
					// The shared activity counter is decremented once per character, and
					// check_long_operation runs each time the counter drops below zero.
					if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
					if (('\n').ToString().Equals(AL4.AL4_system.Single_symbol(__Lv_1,__Lv_3)))
						__Lv_4++;
				}
				if (__Lv_9 > 0 && !('\n').ToString().Equals(AL4.AL4_system.Single_symbol(__Lv_1,__Lv_9 - 1)))
					__Lv_4++;
				return __Lv_4;
			}} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return 0;
			} finally { AL4.AL4_system.Recursion_counter--; }
		}
		override public string M_Get_item(int X_R, int X_C) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			string __Lv_1 = "";
			AL4.Ref_obj __Lv_2 = C_Control.St_from_to.New();
			string __Lv_3 = "";
			try { {
				if (C_Memo.M_lines_supported()) {
					// The native path passes only the row; X_C is unused on both paths.
					__Lv_3 = C_AL4_form.M_Get_memo_item(((C_Memo)THIS.hard_link.Obj).F_Handle,X_R);
					return __Lv_3;
				}
				__Lv_1 = THIS.Do.M_Get_text();
				// M_find_line_from_to returns inclusive character indexes of row X_R without its
				// line break. For "ab\r\ncd", row 0 gives 0..1 ("ab") because the trailing '\r' is
				// dropped, and row 1 gives 4..5 ("cd").
				AL4.AL4_object.Object_assign_hard(ref __Lv_2, C_Memo.M_find_line_from_to(__Lv_1,X_R).Obj);
				__Lv_3 = AL4.AL4_system.Substring(__Lv_1,((C_Control.St_from_to)__Lv_2.Obj).f_From,((C_Control.St_from_to)__Lv_2.Obj).f_To);
				return __Lv_3;
			}} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return "";
			} finally { AL4.AL4_system.Recursion_counter--; __Lv_2.Ref_dec_hard(); }
		}
		override public void M_Set_item(int X_R, int X_C, string X_V) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			int __Lv_1 = 0;
			string __Lv_2 = "";
			AL4.Ref_obj __Lv_3 = C_Control.St_from_to.New();
			try { {
				if (C_Memo.M_lines_supported()) {
					C_AL4_form.M_Set_memo_item(((C_Memo)THIS.hard_link.Obj).F_Handle,X_R,X_V);
					return ;
				}
				__Lv_1 = THIS.Do.M_Count();
				// A row past the end is ignored. A row equal to the count appends through
				// M_Add_line, whose fallback path builds the text itself, so the two methods never
				// call each other in a loop.
				if (X_R > __Lv_1)
					return;
				if (X_R == __Lv_1) {
					THIS.Do.M_Add_line(X_V);
					return;
				}
				__Lv_2 = THIS.Do.M_Get_text();
				AL4.AL4_object.Object_assign_hard(ref __Lv_3, C_Memo.M_find_line_from_to(__Lv_2,X_R).Obj);
				// The text before From and after To is kept and only the line body is replaced.
				// For "ab\r\ncd", setting row 0 to "x" gives "x\r\ncd".
				__Lv_2 = AL4.AL4_system.Substring(__Lv_2,0,((C_Control.St_from_to)__Lv_3.Obj).f_From - 1) + X_V + AL4.AL4_system.Substring(__Lv_2,((C_Control.St_from_to)__Lv_3.Obj).f_To + 1,__Lv_2.Length - 1);
				THIS.Do.M_Set_text(__Lv_2);
			}} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return;
			} finally { AL4.AL4_system.Recursion_counter--; __Lv_3.Ref_dec_hard(); }
		}
		override public void M_Clear() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			try { {
				THIS.Do.M_Set_text("");
				// The text is emptied before the base control's own clearing runs.
				base.M_Clear();
			}} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return;
			} finally { AL4.AL4_system.Recursion_counter--; }
		}
		virtual public void M_Add_line(string X_V) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			string __Lv_1 = "";
			try { {
				if (C_Memo.M_lines_supported()) {
					// On the native path, setting the row equal to the current count appends a
					// row.
					THIS.Do.M_Set_item(THIS.Do.M_Count(),0,X_V);
					return ;
				}
				__Lv_1 = THIS.Do.M_Get_text();
				// "\r\n" is added only when the text is non-empty and its last character is not
				// '\r' or '\n'. So "ab" plus "cd" gives "ab\r\ncd", while "ab\n" plus "cd" gives
				// "ab\ncd".
				if (!("").Equals(__Lv_1) && !((('\r').ToString() + ('\n').ToString()).Contains(AL4.AL4_system.Single_symbol(__Lv_1,__Lv_1.Length - 1))))
					__Lv_1 = __Lv_1 + ('\r').ToString() + ('\n').ToString();
				__Lv_1 = __Lv_1 + X_V;
				THIS.Do.M_Set_text(__Lv_1);
			}} catch(System.OutOfMemoryException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return;
			} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return;
			} finally { AL4.AL4_system.Recursion_counter--; }
		}
		virtual public void M_Insert_line(int X_Index, string X_V) {
			string __Lv_1 = "";
			// Inserting rewrites row X_Index as the new text, a "\r\n" break and the old row,
			// which puts the new line before the existing one. This method has no recursion guard
			// of its own.
			__Lv_1 = THIS.Do.M_Get_item(X_Index,0);
			THIS.Do.M_Set_item(X_Index,0,X_V + ('\r').ToString() + ('\n').ToString() + __Lv_1);
		}
		override public string M_Get_selection() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			string __Lv_1 = "";
			try { {
				__Lv_1 = C_AL4_form.M_Get_memo_selection(((C_Memo)THIS.hard_link.Obj).F_Handle);
				return __Lv_1;
			}} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return "";
			} finally { AL4.AL4_system.Recursion_counter--; }
		}
		override public void M_Set_selection(string X_T) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			try { {
				C_AL4_form.M_Set_memo_selection(((C_Memo)THIS.hard_link.Obj).F_Handle,X_T);
			}} catch(AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception(e);
				if (AL4.AL4_system.Recursion_counter > 1) throw; else return;
			} finally { AL4.AL4_system.Recursion_counter--; }
		}
		virtual public AL4.Ref_obj M_Get_range_sel() {
			AL4.Ref_obj __Result = C_Control.St_from_to.New();
			// The temporary from_to created above is replaced by the range that the native control
			// returns.
			AL4.AL4_object.Object_assign_hard(ref __Result, C_AL4_form.M_Get_memo_range_sel(((C_Memo)THIS.hard_link.Obj).F_Handle).Obj);
			return __Result;
		}
		virtual public void M_Set_range_sel(AL4.Ref_obj X_R) {
			C_AL4_form.M_Set_memo_range_sel(((C_Memo)THIS.hard_link.Obj).F_Handle,X_R);
		}
		virtual public void M_Set_max_len(int X_Value) {
			((C_Memo)THIS.hard_link.Obj.write).F_Max_len = X_Value;
			C_AL4_form.M_Set_memo_max_len(((C_Memo)THIS.hard_link.Obj).F_Handle,X_Value);
		}
		override public void CONSTRUCT() {
			// Construction adds nothing beyond the base control's CONSTRUCT.
			base.CONSTRUCT();
		}
	}
}
