/*
 * Method table for C_Long_operation objects, building on Methods_C_Form. The progress, stage and
 * indication methods have empty bodies, M_can_show returns false and M_Show only does
 * recursion-depth bookkeeping. DESTRUCT points the parent weak reference and the last-indication
 * time at their NONE objects, then runs the base destructor.
 */
namespace AL4_project;

using System;
using System.Reflection.Emit;
using AL4;

using static AL4.AL4_system;

public class Methods_C_Long_operation : Methods_C_Form
{
  // Member
  public C_Long_operation THIS { get {return (C_Long_operation) This_obj; } }
  public Methods_C_Long_operation(C_Long_operation obj_this) {
    This_obj = obj_this;
  } // Nonmember
  public Methods_C_Long_operation() {} // Nonmember
  public virtual void M_Set_description(String X_D)
  {
  }

  public virtual void M_Set_stage(String X_D)
  {
  }

  public virtual void M_Set_progress(int X_P)
  {
  }

  public override void M_Show()
  {
    // Throws before counting when the depth is already past the limit, so the counter is only
    // raised when the finally block will lower it.
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();} // Last added when form activation
    AL4.AL4_system.Recursion_counter++; // Last added when form activation
    try {
    }
    finally {
      AL4.AL4_system.Recursion_counter--; // Last added when form activation
    }
  }

  public virtual void M_Indicate()
  {
  }

  public virtual void M_in_progress(String X_Stage, double X_Percent)
  {
  }

  public virtual bool M_can_show()
  {
    bool result = false;
    return result;
  }

  public override void DESTRUCT()
  {
    try {
    }
    finally {
      // Both assignments sit in the finally block, so the base destructor runs after they are
      // cleared.
      AL4.AL4_object.Object_assign_weak(ref THIS.F_Parent_, AL4.AL4_object.NoneObj_AL4_object);
      AL4.AL4_object.Object_assign_hard(ref THIS.F_last_indic, C_Date_time.St_date_time.NoneObj_St_date_time);
      base.DESTRUCT();
    }
  }

}
