/*
 * Gives C_Info_control placeholders a method set whose Erase and M_Set_bounds do nothing.
 */
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
  public class Noneclass_C_Info_control : Methods_C_Info_control
    {
    public Noneclass_C_Info_control(C_Info_control obj_this):base(obj_this){}
    public override void Erase()
      {}
    public override void M_Set_bounds(Ref_obj X_Value)
      {}
    }
  }
