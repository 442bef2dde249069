/*
 * Refreshes a designer's value and, when the change comes from the text memo, keeps the memo's
 * selection if the refresh leaves its text unchanged. A recursion counter limits nesting, the
 * linked object's hard count is raised while the refresh runs, and the finally block releases that
 * count, the counter and the saved selection.
 */
using System;
using AL4;
using static AL4.AL4_object;
using static AL4.AL4_system;
using System.Windows.Forms;

namespace AL4_project
{
  public partial class Methods_C_Designer : Methods_C_Form
  {
    public override void M_value_change()
    {
			{
				// The check comes before the increment and the try, so a rejected call changes
				// nothing that the finally block would undo.
				if (Recursion_counter>Max_recursion_deep) {   throw new TooDeepRecursionException();  }
				Recursion_counter++;
				string v_prev_text = "";
				var v_prev_range_sel=C_Control.St_from_to.New();
				// Adds one hard reference (counts go in twos), which keeps THIS.hard_link alive while the refresh
				// runs.
				THIS.hard_link.Count+=2;
				  try
				  {   
            try
            {

              // Text and selection are saved only for changes sent under this alias.
              if ( "VALUE_TEXT".Equals(THIS.Do.M_sender_alias()) )
              {
                v_prev_text=((C_Memo)((C_Designer)THIS.hard_link.Obj).F_Text_of_control.Obj).Do.M_Text();
                Object_assign_hard(ref v_prev_range_sel,((C_Memo)((C_Designer)THIS.hard_link.Obj).F_Text_of_control.Obj).Do.M_Get_range_sel().Obj);
                THIS.Do.M_do_value_change();
                if ( v_prev_text.Equals(((C_Memo)((C_Designer)THIS.hard_link.Obj).F_Text_of_control.Obj).Do.M_Text()) )
                {
                  ((C_Memo)((C_Designer)THIS.hard_link.Obj).F_Text_of_control.Obj).Do.M_Set_range_sel(v_prev_range_sel);
                }
              }
              else
              {
                THIS.Do.M_do_value_change();
              }
              base.M_value_change();
            }
            catch (TooDeepRecursionException e)
            {
              Any_exception(e);
              // Every level reports the error, but inner levels rethrow, so only the outermost
              // call (counter 1) swallows it and returns.
              if (Recursion_counter>1) {   throw;  }
              return;
            }
				  }
				  finally
				  {
				    // This runs after the early return too.
				    THIS.hard_link.Ref_dec_hard();
				    --Recursion_counter;
				    v_prev_range_sel.Ref_dec_hard();
				  }
				
			}
    }  
  }
}
