/*
 * Supplies the method object for C_Keyboard; its CONSTRUCT adds nothing and only defers to the
 * base constructor.
 */
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
  public class Methods_C_Keyboard : Methods_AL4_object
    {
    public C_Keyboard THIS
      {
      get{return (C_Keyboard)This_obj;}
      }

    public Methods_C_Keyboard(C_Keyboard obj_this)
      {
      This_obj = obj_this;
      }
     public     Methods_C_Keyboard()
      {
      }

    public override void CONSTRUCT()
      {
      base.CONSTRUCT();
      }
    }
  }
