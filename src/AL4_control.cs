/*
 * Pairs a method holder for C_AL4_drawing, whose THIS casts the stored object back, with a NONE
 * variant whose Erase does nothing.
 */
namespace AL4_project {
using AL4;
using Microsoft.Win32;
using System.Windows.Forms;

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
