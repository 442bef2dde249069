/*
 * Pairs the real directory-dialog methods with their placeholder versions. Methods_C_Dialog_dir
 * creates a handle using the parent form's handle and shows the dialog, and M_Execute goes through
 * Do.M_Select_dir. Noneclass_C_Dialog_dir overrides each of these to return false or the None
 * rectangle, or to do nothing.
 */
using AL4;

namespace AL4_project {

// NONE-object
public class Noneclass_C_Dialog_dir : Methods_C_Dialog_dir {
  /// <summary>
  /// Passes the instance to the base constructor, which sets This_obj so that THIS resolves to it.
  /// </summary>
  public Noneclass_C_Dialog_dir(C_Dialog_dir obj_this) : base(obj_this) { }

  public override void Erase() { }
  public override bool M_visual() { return false; }
  public override void M_create_control() { }
  public override bool M_Select_dir() { return false; }
  public override bool M_Execute() { return false; }
  public override Ref_obj M_Bounds() { return C_Geometry.St_rect.NoneObj_St_rect.hard_link; }
}
// End of NONE-object

// Methods-class of class C_Dialog_dir
public class Methods_C_Dialog_dir : Methods_C_Control {

  public C_Dialog_dir THIS {
    get{ return (C_Dialog_dir)This_obj; }
  }

  public Methods_C_Dialog_dir(C_Dialog_dir obj_this) { This_obj = obj_this; }

  public Methods_C_Dialog_dir() { }

  public override bool M_visual() {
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
    // F_Form_ is read from the object and cast to C_Form so that its F_Handle can be passed with
    // this hard link. The returned handle goes into the write version's F_Handle.
    try {
      ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_dir_dialog.M_Create_dir_dialog(((C_Form)((C_Dialog_dir)THIS.hard_link.Obj).F_Form_.Obj).F_Handle    ,THIS.hard_link);
    }
    catch (TooDeepRecursionException X_x) {
      AL4_system.Any_exception(X_x);
      if (AL4_system.Recursion_counter>1) { throw; }
      return;
    }
    finally { AL4_system.Recursion_counter -- ; }
  }

  public virtual bool M_Select_dir() {
	bool R = false;
	R = C_AL4_dir_dialog.M_Show_dir_dialog(THIS.hard_link)         ;
	return R;
  }

  public virtual bool M_Execute() {
	bool R = false;
	// The call is dispatched through THIS.Do, so an object whose DO is a Noneclass_C_Dialog_dir
	// gets false without any dialog being shown.
	R = THIS.Do.M_Select_dir() ;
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
// End of Methods-class C_Dialog_dir
}
