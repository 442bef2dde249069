/*
 * Gives icon objects their behaviour: construction creates the icon handle, and the load methods
 * fill that handle from a file path or a stream.
 */
using System.Windows.Forms;
using System.Media;
using System.Security.Permissions;


using AL4;

namespace AL4_project {
// ~~


public class Methods_C_Icon : Methods_C_Bitmap {
public C_Icon THIS { get { return (C_Icon) This_obj; } }
public Methods_C_Icon( C_Icon obj_this ) : base() { This_obj = obj_this; }
public Methods_C_Icon() : base() {}
/// <summary>
/// The base class constructs first, then the icon handle is created under the shared recursion
/// guard and stored in F_Handle.
/// </summary>
public override void CONSTRUCT() {
  base.CONSTRUCT();
  if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) { throw new TooDeepRecursionException();}
  ++ AL4_system.Recursion_counter;
  try {
    try { 
      ((C_Bitmap) THIS.hard_link.Obj.write).F_Handle =  C_AL4_drawing.M_Create_icon( THIS.hard_link );
    }
    catch ( TooDeepRecursionException Ex ) {
      AL4_system.Any_exception( Ex );
      // Deeper in the recursion the exception is rethrown to the caller; at the outermost level
      // the method simply returns.
      if ( AL4_system.Recursion_counter > 1 ) { throw; } return;
    }
  } finally { -- AL4_system.Recursion_counter; }
}
/// <summary>
/// F_Handle must already exist, as made by CONSTRUCT, because both loaders write into it rather
/// than creating a new one.
/// </summary>
public virtual void M_Load_from_file(  string X_Path ) {
  C_AL4_drawing.M_Load_icon_from_file( ((C_Icon) THIS.hard_link.Obj).F_Handle, X_Path );
}
public virtual void M_Load_from_stream(  Ref_obj X_In ) {
  C_AL4_drawing.M_Load_icon_from_stream( ((C_Icon) THIS.hard_link.Obj).F_Handle, X_In );
}
}
} // namespace
