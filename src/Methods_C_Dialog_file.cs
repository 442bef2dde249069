/*
 * Holds the methods for file-dialog controls. M_create_control gets a handle from
 * C_AL4_file_dialog and stores it on the object's write version, and M_Select_file shows the
 * dialog through the same helper. M_visual and M_Bounds return fixed results: false and a fresh
 * St_rect.
 */
using AL4;

namespace AL4_project {

// Methods-class of class C_Dialog_file
public class Methods_C_Dialog_file : Methods_C_Control {

  public C_Dialog_file THIS {
    get{ return (C_Dialog_file)This_obj; }
  }

  public Methods_C_Dialog_file(C_Dialog_file obj_this) { This_obj = obj_this; }

  public Methods_C_Dialog_file() { }

  public override bool M_visual() {
    // The depth check runs before the increment, so the call that finds the counter past the limit
    // throws without counting itself, and finally undoes each increment. In catch, a counter above
    // 1 means an outer call is active, so the exception is rethrown. At the outermost level it is
    // reported and false is returned.
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
    AL4_system.Recursion_counter ++ ;
    bool X_R = false;
    try {
      X_R = false; return X_R;
    }
    catch (TooDeepRecursionException X_x) {
      AL4_system.Any_exception(X_x);
      if (AL4_system.Recursion_counter>1) { throw; }
      return false;
    }
    finally { AL4_system.Recursion_counter -- ; }
  }

  public override void M_create_control() {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
    AL4_system.Recursion_counter ++ ;
    // F_Save_dialog is read from Obj, but the returned handle is written through Obj.write.
    try {
      ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_file_dialog.M_Create_file_dialog(THIS.hard_link, ((C_Dialog_file)THIS.hard_link.Obj).F_Save_dialog);
    }
    catch (TooDeepRecursionException X_x) {
      AL4_system.Any_exception(X_x);
      if (AL4_system.Recursion_counter>1) { throw; }
      return;
    }
    finally { AL4_system.Recursion_counter -- ; }
  }

  public virtual bool M_Select_file() {
	bool R = false;
	R = C_AL4_file_dialog.M_Show_file_dialog(THIS.hard_link);
	return R;
  }

  public override Ref_obj M_Bounds() {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
    AL4_system.Recursion_counter ++ ;
    Ref_obj X_R = C_Geometry.St_rect.New();
    try {
      return X_R;
    }
    catch (TooDeepRecursionException X_x) {
      AL4_system.Any_exception(X_x);
      if (AL4_system.Recursion_counter>1) { throw; }
      return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
    }
    finally { AL4_system.Recursion_counter -- ; }
  }
}
// End of Methods-class C_Dialog_file
}
