/*
 * Dialog behaviour layered on the form methods, where M_Show does nothing and M_Show_modal is the
 * way to display the dialog. M_Show_modal resets the answer, links the dialog to its parent form,
 * ends any other modal dialog the parent holds, registers itself as the parent's current modal
 * dialog and shows itself modally. After the modal show returns, it yields F_Answer. M_ready
 * stores the answer, marks the dialog ready, unregisters it from the parent and hands the answer
 * to the form's modal result. M_closed, M_Hide and M_Close all funnel into M_ready with the
 * current answer.
 */
namespace AL4_project {
  public class Methods_C_Dialog : Methods_C_Form {
    /* Typed property: */  public C_Dialog THIS {get {return (C_Dialog)This_obj;}}
    public Methods_C_Dialog(C_Dialog obj_this) {This_obj = obj_this;}
    public Methods_C_Dialog(){}
 //**! //<f_primary_method_Modal> ShowModal viworform m_primary_method modality
    public override   bool   M_modal () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; bool Result = false; try {

      // MODAL DIALOG is ATOMIC:
      Result = true;
      // The result is always true and no other work is done here.
      return Result;

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return default(bool);} finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! //<f_primary_method_Simple> ShowNoneModal viworform m_primary_method nonemodal_method
    public override   void   M_Show () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; try {
 
      // MODAL DIALOG IS ATOMIC:
    } finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! //<f_primary_method_Modal> ()
    public override   string   M_Show_modal ( AL4.Ref_obj X_Parent ) { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; string Result = ""; try {
      // A dialog whose handle is zero is not shown, and an empty answer is returned without
      // touching any field.
      if( ((C_Dialog)THIS.hard_link.Obj).F_Handle == 0) { return Result;}
      ((C_Dialog)THIS.hard_link.Obj.write).F_Ready =  false;
      ((C_Dialog)THIS.hard_link.Obj.write).F_Answer =  "";
      // M_ready later reads this parent link to find and clear the parent's current modal dialog.
      AL4.AL4_object.Object_assign_weak( ref ((C_Dialog)THIS.hard_link.Obj.write).F_parent_form_,X_Parent.Obj);
      // A different dialog already registered on the parent is completed with an empty answer
      // first, so the parent tracks one modal dialog at a time.
      if( !AL4.AL4_system.Is_none(((C_Form)X_Parent.Obj).F_current_modal_dialog_) && ((C_Form)X_Parent.Obj).F_current_modal_dialog_.Obj != THIS.hard_link.Obj) {  ((C_Dialog)AL4.AL4_system.As_obj(((C_Form)X_Parent.Obj).F_current_modal_dialog_,C_Dialog.NoneObj_C_Dialog.hard_link).Obj).Do.M_ready(  "");}
      AL4.AL4_object.Object_assign_weak( ref ((C_Form)X_Parent.Obj.write).F_current_modal_dialog_,THIS.hard_link.Obj);

      // The saved count is put back in the finally block even if showing throws, so it is zero
      // only while the dialog is up.
      int X_suspended_count_val = ((C_Dialog)THIS.hard_link.Obj).F_suspended_count;
      try {
         ((C_Dialog)THIS.hard_link.Obj.write).F_suspended_count =  0;

         // This runs while the suspended count is zero, just before the modal show.
         THIS.Do.M_Any_change();
         C_AL4_form.M_Show_form_modal(THIS.hard_link,X_Parent);
         // This is read after the modal show returns, so it holds whatever M_ready stored while
         // the dialog was open.
         Result = ((C_Dialog)THIS.hard_link.Obj).F_Answer;
      } finally {((C_Dialog)THIS.hard_link.Obj.write).F_suspended_count = X_suspended_count_val; }
      return Result;

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return "";} finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! //<f_primary_method_Simple> ()
    public override   void   M_ready ( string X_Result_to_set ) { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; try {
 
      ((C_Dialog)THIS.hard_link.Obj.write).F_Answer = X_Result_to_set;
      ((C_Dialog)THIS.hard_link.Obj.write).F_Ready =  true;
      

      // The parent is cleared only if it still points to this dialog, so a dialog registered later
      // stays in place.
      if( ((C_Form)((C_Dialog)THIS.hard_link.Obj).F_parent_form_.Obj).F_current_modal_dialog_.Obj == THIS.hard_link.Obj) {  AL4.AL4_object.Object_assign_weak( ref ((C_Form)((C_Dialog)THIS.hard_link.Obj).F_parent_form_.Obj.write).F_current_modal_dialog_,C_Form.NoneObj_C_Form.hard_link.Obj);}
      // The stored answer is passed to the form layer using this dialog's handle.
      C_AL4_form.M_Set_modal_result(((C_Dialog)THIS.hard_link.Obj).F_Handle,((C_Dialog)THIS.hard_link.Obj).F_Answer);
    } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! //<f_primary_method_Simple> OnFormClosed
    public override   void   M_closed () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; this.THIS.hard_link.Count +=  2; try {
 
      // Closing re-submits the current answer, so it is kept and the dialog is unregistered before
      // the base close handling.
      THIS.Do.M_ready(((C_Dialog)THIS.hard_link.Obj).F_Answer);
      base.M_closed();

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} finally {THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter -=  1;}}
 //**! //<f_primary_method_Simple> OnClose OnCancelEdit
    public override   void   M_Hide () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; try {
 
      // Hiding works the same way: with no earlier M_ready call, the answer is the empty string
      // set in M_Show_modal.
      THIS.Do.M_ready(((C_Dialog)THIS.hard_link.Obj).F_Answer);
      base.M_Hide();

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! //<f_primary_method_Simple> OnFormClosedByUserK
    public override   void   M_Close () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; try {
 
      // Close goes through M_Hide first, so M_ready always runs before the base close.
      THIS.Do.M_Hide();
      base.M_Close();

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} finally {AL4.AL4_system.Recursion_counter -=  1;}}
  }
}
