/*
 * Method holder for C_AL4_form whose THIS casts the stored object back; Screen_object_ref_ and
 * App_running are static, shared by all instances.
 */
namespace AL4_project {
using AL4;
using Microsoft.Win32;
using System.Windows.Forms;

public class Methods_C_AL4_form : Methods_AL4_object
{
  public static Ref_obj Screen_object_ref_;
  public static bool App_running;

public C_AL4_form THIS {
  get {return (C_AL4_form) This_obj;}
}

public Methods_C_AL4_form (C_AL4_form obj_this) {This_obj = obj_this;}
public Methods_C_AL4_form () {}
};
}//end of namespace AL4_project
