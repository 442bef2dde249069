namespace AL4_project {
using AL4;
using Key = AL4.Key;
using Al4_path = AL4.Al4_path;
using Multi_thread = AL4.Multi_thread;
using Microsoft.Win32;
using Herd = AL4.Herd;
using TI_struct = AL4.TI_struct;
using Medium_data = AL4.Medium_data;
using Break_expr_struct = AL4.Break_expr_struct;
using System.Windows.Forms;

public class Methods_C_AL4_form : Methods_AL4_object
{
  /// <summary>
  /// Static, so one screen reference and one running flag are shared by every form wrapper.
  /// </summary>
  public static Ref_obj Screen_object_ref_;
  public static bool App_running;

/// <summary>
/// Casts the stored object back to the form type.
/// </summary>
public C_AL4_form THIS {
  get {return (C_AL4_form) This_obj;}
}

public Methods_C_AL4_form (C_AL4_form obj_this) {This_obj = obj_this;}
public Methods_C_AL4_form () {}
};
}//end of namespace AL4_project
