/*
 * Lets a button create its platform control and become its form's default or cancel button by
 * passing its own link to the form. M_create_control stores the returned handle through the write
 * target inside the shared recursion-depth guard, and it rethrows a too-deep error unless it is at
 * the outermost level.
 */
namespace AL4_project {
public class Methods_C_Button : Methods_C_Control
{
/// <summary>
/// handle alias
/// </summary>
public new C_Button THIS{get{return (C_Button)This_obj;}}
public Methods_C_Button(C_Button obj_this)
{
this.This_obj = obj_this;
}
public Methods_C_Button()
{
}
public override void M_create_control()
{
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
try {
try {
((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_button( THIS.hard_link );
}
catch (AL4.TooDeepRecursionException Z1)  {
AL4.AL4_system.Any_exception(Z1);
if (AL4.AL4_system.Recursion_counter > 1)
throw;
return;
}
}
finally {
AL4.AL4_system.Recursion_counter--;
}
}
public virtual void M_Make_default()
{
((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_default(THIS.hard_link);
}
public virtual void M_Make_cancel()
{
((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_cancel(THIS.hard_link);
}
}
}
