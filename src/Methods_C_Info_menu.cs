/*
 * Supplies the method object for C_Info_menu; its DESTRUCT releases the item's child list and
 * bounds rectangle before handing over to the base destructor.
 */
using System.Windows.Forms;
using AL4;
using static AL4.AL4_object;
namespace AL4_project
{
  public class Methods_C_Info_menu : Methods_AL4_object
    {
    public C_Info_menu THIS
      {
      get{return (C_Info_menu)This_obj;}
      }

    public Methods_C_Info_menu(C_Info_menu obj_this)
      {
      This_obj = obj_this;
      }
     public     Methods_C_Info_menu()
      {
      }

    public override void DESTRUCT()
      {
      try
        {
        }
      finally
        {
        // Runs in finally so that the children and rectangle are released and base.DESTRUCT still
        // runs last.
        THIS.F_Child_.Clear();
        Object_assign_hard(ref THIS.F_Draw_bounds,C_Geometry.St_rect.NoneObj_St_rect);

        base.DESTRUCT();
        }
      }
    }
  }
