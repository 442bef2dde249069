/*
 * Wraps a C_Info_control object with methods that set its bounds and release its references on
 * destruction. The bounds setter writes a clone of the given structure through the object's hard
 * link. DESTRUCT resets the object's fields to None objects, clears its children and then runs the
 * base destructor.
 */
using AL4;
using static AL4.AL4_object;

namespace AL4_project
{
	public class Methods_C_Info_control: Methods_AL4_object
	{
		public new C_Info_control THIS { get { return (C_Info_control)This_obj; } }
		
		public Methods_C_Info_control(C_Info_control obj_this)
		{
			This_obj= obj_this;
		}
		public Methods_C_Info_control()
		{
		}

		public virtual void M_Set_bounds(Ref_obj X_Value)
		{
			Object_assign_hard(ref ((C_Info_control)THIS.hard_link.Obj.write).F_Bounds, ((Structure_any)X_Value.Obj).Clone().Obj);
		}
		public override void DESTRUCT()
		{ try
			{ // ***** CALL OF DESTRUCTORS
			}
			finally
			{ // ***** destructor of _C_Info_control: _AL4_object
				Object_assign_hard(ref THIS.F_Bounds, C_Geometry.St_rect.NoneObj_St_rect);
				// The nesting parent is released through a weak assignment, unlike the other
				// fields here, which use hard assignment.
				Object_assign_weak(ref THIS.F_Nesting_in_, C_Info_control.NoneObj_C_Info_control);
				Object_assign_hard(ref THIS.F_Cell, C_Report.St_cell.NoneObj_St_cell);
				THIS.F_Child_.Clear();
				Object_assign_hard(ref THIS.F_Draw_bounds, C_Geometry.St_rect.NoneObj_St_rect);
				// Base cleanup runs last, inside finally, so it still runs if the try block
				// throws.
				base.DESTRUCT();
			}
		}
	}
}
