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

/// <summary>
/// Method wrapper for C_AL4_drawing; THIS casts the stored object back to the drawing type.
/// </summary>
public class Methods_C_AL4_drawing : Methods_AL4_object
{

public C_AL4_drawing THIS {
  get {return (C_AL4_drawing) This_obj;}
}

public Methods_C_AL4_drawing (C_AL4_drawing obj_this) {This_obj = obj_this;}
public Methods_C_AL4_drawing () {}
};


public class Noneclass_C_AL4_drawing : Methods_C_AL4_drawing
{
public Noneclass_C_AL4_drawing (C_AL4_drawing obj_this) : base(obj_this) {}
public override void Erase() {
}
};
}//end of namespace AL4_project
