/*
 * Implements label creation and caption changes by delegating to C_AL4_form, with each call
 * guarded by the shared AL4_system recursion counter.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
  public class Methods_C_Label: Methods_C_Control
  {
  public C_Label THIS{get{return (C_Label)This_obj;}}

  public Methods_C_Label(C_Label obj_this)
    {
    This_obj = obj_this;
    }
  public Methods_C_Label(){}

  public override void M_create_control()
    {
    // The depth check sits outside try, so an overflow throws before the counter rises, and
    // finally does not decrement it.
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter += 1;
    try
      {
      ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_label(THIS.hard_link);
      }
    catch(TooDeepRecursionException Err)
      {
      AL4_system.Any_exception(Err);
      // The counter is still incremented when this catch runs, so the outermost call sees 1 and
      // swallows the error after reporting it, while a nested call sees 2 or more and rethrows it
      // to its caller.
      if(AL4_system.Recursion_counter>1) throw ;
      return ;
      }
    finally
      {
      AL4_system.Recursion_counter -= 1;
      }
    }
 public override void M_Set_text(String X_Text)
    {
    if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter += 1;
    try
      {
      C_AL4_form.M_Set_control_caption(THIS.hard_link,X_Text);
      }
    catch(TooDeepRecursionException Err)
      {
      AL4_system.Any_exception(Err);
      if(AL4_system.Recursion_counter>1) throw ;
      return ;
      }
    finally
      {
      AL4_system.Recursion_counter -= 1;
      }
    }
  }
}
