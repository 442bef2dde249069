/*
 * Connects a list-box control to the native list-box calls in C_AL4_form, addressing the control
 * through its F_Handle or its hard link. Overridden methods run inside a recursion guard: they
 * throw once Recursion_counter passes the limit, otherwise raise it and lower it in finally, and a
 * TooDeepRecursionException is handed to Any_exception and rethrown unless the method is the
 * outermost level. Calls that change content then call the form's M_Any_change. Selection calls
 * compare the form's F_count_sel_change before and after the native call, and if it did not move
 * they raise M_call_sel_change themselves.
 */
namespace AL4_project {
using System;
using System.Runtime.CompilerServices;
public class Methods_C_Listbox:Methods_C_Control {

public C_Listbox THIS { 
 get { return (C_Listbox) This_obj;}
}
public Methods_C_Listbox(C_Listbox obj_this){ This_obj = obj_this;}

public Methods_C_Listbox() {}
public override void M_create_control()
{
	// The throw happens before the counter is raised, so a rejected call leaves the counter
	// unchanged and no finally runs for it.
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); 
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter+1;
	try {
	
	((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_listbox(THIS.hard_link, ((C_Listbox)THIS.hard_link.Obj).F_Multiselect);
	return ;
	} catch(AL4.TooDeepRecursionException AL4_exception) {AL4.AL4_system.Any_exception(AL4_exception); if (AL4.AL4_system.Recursion_counter > 1) throw; return ;} finally { AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
	}
}

public override void CONSTRUCT()
{
	// The base part runs before this method's recursion guard is entered.
	base.CONSTRUCT();
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); 
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter+1;
	try {
	((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
	return ;
	} catch(AL4.TooDeepRecursionException AL4_exception) {AL4.AL4_system.Any_exception(AL4_exception); if (AL4.AL4_system.Recursion_counter > 1) throw; return ;} finally { AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
	}
}

public override void M_Clear()
{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); 
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter+1;
	try {
	
	// The native list is emptied before the base clear runs.
	C_AL4_form.M_Listbox_clear(((C_Listbox)THIS.hard_link.Obj).F_Handle);
	base.M_Clear();
	
	return ;
	} catch(AL4.TooDeepRecursionException AL4_exception) {AL4.AL4_system.Any_exception(AL4_exception); if (AL4.AL4_system.Recursion_counter > 1) throw; return ;} finally { AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
	}
}

///<param name="X_R">Int</param>
///<param name="X_C">Int</param>
public override String M_Get_item(int X_R, int X_C)
{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); 
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter+1;
	try {
	String V_R = "";
	
	// X_C is not used; the item is looked up by row alone.
	V_R = C_AL4_form.M_Get_listbox_item(((C_Listbox)THIS.hard_link.Obj).F_Handle, X_R);
	return V_R; //46: return
	} catch(AL4.TooDeepRecursionException AL4_exception) {AL4.AL4_system.Any_exception(AL4_exception); if (AL4.AL4_system.Recursion_counter > 1) throw; return "";} finally { AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
	}
}

///<param name="X_R">Int</param>
///<param name="X_C">Int</param>
///<param name="X_V">String</param>
public override void M_Set_item(int X_R, int X_C, String X_V)
{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); 
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter+1;
	try {
	
	// The form is told of the change only after the native item has been replaced.
	C_AL4_form.M_Set_listbox_item(((C_Listbox)THIS.hard_link.Obj).F_Handle, X_R, X_V);
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
	
	return ;
	} catch(AL4.TooDeepRecursionException AL4_exception) {AL4.AL4_system.Any_exception(AL4_exception); if (AL4.AL4_system.Recursion_counter > 1) throw; return ;} finally { AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
	}
}

public override int M_Count()
{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); 
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter+1;
	int V_R = 0;
	try {
	
	V_R = C_AL4_form.M_Get_listbox_count(((C_Listbox)THIS.hard_link.Obj).F_Handle);
	return V_R; //52: return
	} catch(AL4.TooDeepRecursionException AL4_exception) {AL4.AL4_system.Any_exception(AL4_exception); if (AL4.AL4_system.Recursion_counter > 1) throw; return 0;} finally { AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
	}
}

///<param name="X_V">String</param>
public virtual int M_Add_item(String X_V)
{
	
	int V_R = 0;
	
	// Unlike the overridden methods, this one has no recursion guard. It returns the native call's
	// result unchanged.
	V_R = C_AL4_form.M_Listbox_add_item(((C_Listbox)THIS.hard_link.Obj).F_Handle, X_V);
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
	return V_R; //83: return
}

///<param name="X_I">Int</param>
///<param name="X_V">String</param>
public virtual int M_Insert_item(int X_I, String X_V)
{
	
	int V_R = 0;
	
	V_R = C_AL4_form.M_Listbox_insert_item(((C_Listbox)THIS.hard_link.Obj).F_Handle, X_I, X_V);
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
	return V_R; //85: return
}

///<param name="X_I">Int</param>
public virtual void M_Delete_item(int X_I)
{
	
	int V_P1 = 0;
	int V_P2 = 0;
	// Both snapshots are taken before the delete. With 3 items selected, deleting a selected one
	// leaves 2; if F_count_sel_change has not moved, the change is raised here. Deleting an
	// unselected item keeps the count at 3 and raises nothing.
	V_P1 = ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
	V_P2 = THIS.Do.M_Count_sel();
	C_AL4_form.M_Listbox_delete_item(((C_Listbox)THIS.hard_link.Obj).F_Handle, X_I);
	if (V_P2 != THIS.Do.M_Count_sel()) { if (V_P1 == ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change) {
	THIS.Do.M_call_sel_change();
	}
	}
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
}

public virtual void M_call_sel_change()
{
	// Keeps the form's current sender in a hard reference so it can be put back afterwards.
	AL4.Ref_obj V_S = C_Control.NoneObj_C_Control.hard_link;
	AL4.AL4_object.Object_assign_hard(ref V_S, ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
	
	try {
	// During the notification the form's sender points (weakly) at this list box. The finally
	// restores the previous sender even if the notification throws.
	AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_, THIS.hard_link.Obj);
	C_Form.M_notify_sel_change(((C_Listbox)THIS.hard_link.Obj).F_Form_);
	} finally {
	AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_, V_S.Obj);
	}
}

///<param name="X_T">String</param>
public override void M_Set_text(String X_T)
{
	if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); 
	AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter+1;
	AL4.DynAStr V_L = new AL4.DynAStr();
	String V_S = "";
	try {
	
	// Splitting on the two-character CR LF separator turns "a\r\nb" into the items "a" and "b".
	V_L.Delete_range(0, Int32.MaxValue);
	C_String_functions.M_Split(V_L, X_T, '\r'+""+'\n'+"");
	((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Suspend_layout();
	// Layout stays suspended while the list is cleared and refilled, and the finally resumes it
	// even if an add throws. Each M_Add_item also calls M_Any_change, and one more call follows
	// the loop.
	try {
	{THIS.Do.M_Clear();
	 int loop_limit1006 = V_L.Count;
	 int V_I = 0;
	 while (V_I < loop_limit1006) {
	  if((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter -1 ) < 0) AL4.AL4_system.check_long_operation();
	 	V_S = V_L.get_str(V_I);
	 	THIS.Do.M_Add_item(V_S);
	  V_I = V_I + 1; // for optimization
	 }}
	} finally {
	((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_resume_layout();
	};
	
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
	
	return ;
	} catch(AL4.TooDeepRecursionException AL4_exception) {AL4.AL4_system.Any_exception(AL4_exception); if (AL4.AL4_system.Recursion_counter > 1) throw; return ;} finally { AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
// The temporary line list is emptied whether the method returns or throws.
V_L.Clear();
	}
}

///<param name="X_F">String</param>
public virtual int M_Find(String X_F)
{
	
	int V_I = 0;
	int V_R = 0;
	// The count is read once, before the loop. Items added or removed during the search are not
	// taken into account.
	int loop_limit1007 = (THIS.Do.M_Count()-1)+1;
	V_I = 0;
	while (V_I < loop_limit1007) {
		if((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter -1 ) < 0) AL4.AL4_system.check_long_operation();
		// The comparison is exact and case-sensitive, and the first match wins. With items "x",
		// "y", "y", searching for "y" returns 1; no match returns -1.
		if (X_F.Equals(THIS.Do.M_Get_item(V_I, 0)))
		{
			V_R = V_I;
			return V_R; //102: return
		}
		V_I = V_I + 1; // for optimization
	}
	//
	V_R = -1;
	return V_R; //105: return
}

public virtual int M_Get_sel()
{
	
	int V_R = 0;
	
	// Asking for the next selected item after -1 yields the first selected index.
	V_R = THIS.Do.M_Get_next_selected(-1);
	return V_R; //109: return
}

public virtual int M_Current()
{
	
	int V_R = 0;
	
	// The current item is the same value as the first selected index.
	V_R = THIS.Do.M_Get_sel();
	return V_R; //133: return
}

///<param name="X_After">Int</param>
public virtual int M_Get_next_selected(int X_After)
{
	
	int V_R = 0;
	
	V_R = C_AL4_form.M_Listbox_get_next_sel(THIS.hard_link, X_After);
	return V_R; //114: return
}

///<param name="X_Index">Int</param>
///<param name="X_Select">Bool</param>
public virtual void M_Select_item(int X_Index, bool X_Select)
{
	
	int V_P = 0;
	// If the native select already raised a selection change, F_count_sel_change has moved and no
	// second notification is sent. Otherwise one is sent, even when the item's state did not
	// actually change.
	V_P = ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
	C_AL4_form.M_Listbox_select_item(THIS.hard_link, X_Index, X_Select);
	if (V_P == ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change) {
	THIS.Do.M_call_sel_change();
	}
}

public virtual void M_Select_all()
{
	
	int V_S = 0;
	// Uses the same counter check as M_Select_item, so the selection change is raised here only
	// when the native call did not raise it.
	V_S = ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
	C_AL4_form.M_Listbox_select_all(THIS.hard_link);
	if (V_S == ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change) {
	THIS.Do.M_call_sel_change();
	}
}

public virtual void M_Reset_sel()
{
	
	int V_S = 0;
	// The counter check matches M_Select_all's.
	V_S = ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
	C_AL4_form.M_Listbox_select_none(THIS.hard_link);
	if (V_S == ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change) {
	THIS.Do.M_call_sel_change();
	}
}

public virtual int M_Count_sel()
{
	
	int V_R = 0;
	
	// The call chain runs M_Count_sel, then M_Sel_count, then M_Get_selected_count, then the
	// native count. Each step is a virtual call through THIS.Do, so an override at any level
	// changes the result.
	V_R = THIS.Do.M_Sel_count();
	return V_R; //132: return
}

public virtual int M_Sel_count()
{
	
	int V_R = 0;
	
	V_R = THIS.Do.M_Get_selected_count();
	return V_R; //136: return
}

public virtual int M_Get_selected_count()
{
	
	int V_R = 0;
	
	V_R = C_AL4_form.M_Listbox_get_sel_count(THIS.hard_link);
	return V_R; //137: return
}

public virtual void M_Delete_selected()
{
	
	int V_P = 0;
	// After a bulk delete, a selection change is raised here unless the native call already
	// advanced the form's counter.
	V_P = ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
	C_AL4_form.M_Listbox_delete_selected(THIS.hard_link);
	if (V_P == ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change) {
	THIS.Do.M_call_sel_change();
	}
}
} // end of class C_Listbox
} // file namespace
