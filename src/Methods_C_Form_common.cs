/*
 * Form event handlers shared by every C_Form_common. Each handler first checks the global
 * AL4_system.Recursion_counter and then raises it. It reports a TooDeepRecursionException and
 * rethrows it only inside an enclosing guarded call, and it lowers the counter again in finally.
 * Handlers choose their work by the type of M_sender(): tables get a header style, line painters
 * get a focus frame, the P_HINTS alias gets hints, and turtles turn double clicks into clicks.
 * M_key_down records the sender in F_on_wh for M_key_up to compare against, and DESTRUCT releases
 * F_on_wh and the two reactivation fields.
 */
using System;

using AL4;

namespace AL4_project
{
   /// <summary>
   /// Shared form behaviour, as Methods_C_Dialog_common gives it to dialogs: minimum size, hints,
   /// focus frames, table styling, key and mouse routing.
   /// </summary>
   public class Methods_C_Form_common:Methods_C_Form
    {
      /// <summary>
      /// The parameterless constructor leaves This_obj null. In that case THIS falls back to the
      /// NONE object instead of returning null.
      /// </summary>
      public new C_Form_common THIS{get{ if(This_obj==null){return C_Form_common.NoneObj_C_Form_common;}return (C_Form_common)This_obj;}}
      public Methods_C_Form_common(C_Form_common obj_this)
        {
         This_obj=obj_this;
        }
      public Methods_C_Form_common()
        {
        }
      public override void CONSTRUCT()
        {
         // The base form is constructed first, before this class reads the global minimum sizes.
         base.CONSTRUCT();
         // The check comes before the increment and outside try. A throw here therefore skips the
         // finally block, and the counter stays balanced. The catch that follows rethrows only
         // when Recursion_counter is above 1, which means an outer guarded handler is still
         // running. The outermost handler reports the exception and swallows it.
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           C_Form_common.M_Specify_custom_colors(THIS.hard_link);
           ((C_Form_common)THIS.hard_link.Obj.write).F_min_w=C_Global_var.M_Get("Min_width_all_forms");
           ((C_Form_common)THIS.hard_link.Obj.write).F_min_h=C_Global_var.M_Get("Min_height_all_forms");
           // The minimums are applied only if at least one is positive; with both 0,
           // M_Set_size_min is not called. The stored values are passed through
           // C_AL4_form.M_Points before reaching M_Set_size_min.
           if(((C_Form_common)THIS.hard_link.Obj).F_min_w>0||((C_Form_common)THIS.hard_link.Obj).F_min_h>0)
              THIS.Do.M_Set_size_min(C_AL4_form.M_Points(((C_Form_common)THIS.hard_link.Obj).F_min_w),C_AL4_form.M_Points(((C_Form_common)THIS.hard_link.Obj).F_min_h));
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void M_Get_info()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           // As_obj yields the NONE object when the sender is not a C_Paint_table, so only tables
           // get the header style.
           if(!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_table.NoneObj_C_Paint_table.hard_link)))
             C_Form_common.M_Table_header_style(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_table.NoneObj_C_Paint_table.hard_link));
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void M_paint()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           // The hints control is painted by the form and then left. The return runs inside try,
           // so finally still lowers the counter.
           if("P_HINTS".Equals(THIS.Do.M_sender_alias()))
             {
              C_Form_common.M_Paint_hints(THIS.hard_link,((C_Form_common)THIS.hard_link.Obj).F_Hint);
              return ;
             }
           // A focus frame is drawn only on a C_Paint_lines sender that is also the form's active
           // control; every other sender is left as painted.
           if(AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_lines.NoneObj_C_Paint_lines.hard_link))||THIS.Do.M_Get_active().Obj!=THIS.Do.M_sender().Obj)
              return ;
           C_Form_common.M_Draw_focus_frame(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_lines.NoneObj_C_Paint_lines.hard_link));
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void M_paint_item()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           // Every item paint is handed to the shared routine with the sender, with no type test
           // here.
           C_Form_common.M_Common_paint_item(THIS.Do.M_sender());
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void M_mouse_move()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           ((C_Form_common)THIS.hard_link.Obj.write).F_Hint=C_Form_common.M_Hint_on_control_under_mouse(THIS.hard_link,((C_Form_common)THIS.hard_link.Obj).F_Hint);
           // Runs after F_Hint has been recomputed from the control under the mouse and the
           // previous hint. The base handler therefore sees the updated hint.
           base.M_mouse_move();
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override bool M_mouse_wheel()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         bool Result=false;
         try
          {
           // The base handler still runs, but the result comes from M_Do_mouse_wheel.
           base.M_mouse_wheel();
           Result=C_Form_common.M_Do_mouse_wheel(THIS.hard_link);
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         // Reached only when the catch swallows a TooDeepRecursionException in the outermost call.
         return false;
        }
      public override byte M_key_down()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         byte Result=0;
         try
          {
           // Stores the sender in F_on_wh; M_key_up later tests whether the key comes up on this
           // same control.
           AL4_object.Object_assign_hard(ref ((C_Form_common)THIS.hard_link.Obj.write).F_on_wh,THIS.Do.M_sender().Obj);
           ((C_Form_common)THIS.hard_link.Obj).F_on_wh.Ref_dec_hard();
           // If M_Handle_key takes the key, the base handler is skipped and 0 is returned.
           if(!C_Form_common.M_Handle_key(THIS.hard_link))
             Result=base.M_key_down();
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         return 0;
        }
      public override byte M_key_press()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         byte Result=0;
         try
          {
           // The sender is recorded here too, so a character key also updates F_on_wh before the
           // base handler runs.
           AL4_object.Object_assign_hard(ref ((C_Form_common)THIS.hard_link.Obj.write).F_on_wh,THIS.Do.M_sender().Obj);
           ((C_Form_common)THIS.hard_link.Obj).F_on_wh.Ref_dec_hard();
           Result=base.M_key_press();
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         return 0;
        }
      public override byte M_key_up()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         byte Result=0;
         try
          {
           // A key-up from another control than the last key-down or key-press goes only to the
           // base handler, unless its special code is one of the four listed. For example,
           // key-down on control A, then key-up on control B with an unlisted code, calls only
           // base.M_key_up. Otherwise M_Handle_after_key gets the first chance.
           if(((C_Form_common)THIS.hard_link.Obj).F_on_wh.Obj!=THIS.Do.M_sender().Obj&&!AL4_system.ArrayContains(new long[]{37,39,38,40},((C_Form.St_key_info)((C_Form_common)THIS.hard_link.Obj).F_Key.Obj).f_Special))
             {
              Result=base.M_key_up();
              return Result;
             }
           if(!C_Form_common.M_Handle_after_key(THIS.hard_link))
              Result=base.M_key_up();
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         return 0;
        }
      public override void M_timer()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           // The shared timer step is given both reactivation fields and the sender before the
           // base timer handling runs.
           C_Form_common.M_Common_timer(((C_Form_common)THIS.hard_link.Obj).F_reactivate,((C_Form_common)THIS.hard_link.Obj).F_timer_reactivate,THIS.Do.M_sender());
           base.M_timer();
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void M_enter()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           // Each control entered passes through the shared focus routine; M_leave below is its
           // counterpart.
           C_Form_common.M_enter_focus(THIS.Do.M_sender());
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void M_leave()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           C_Form_common.M_leave_focus(THIS.Do.M_sender());
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void M_mouse_double_click()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           // Only a C_Paint_turtle sender turns a double click into an M_Click on itself; other
           // senders ignore it.
           if(!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))
              ((C_Control)THIS.Do.M_sender().Obj).Do.M_Click();
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// Sets the smallest size, in device pixels, to which the form can be made.
      /// </summary>
      public virtual void M_Set_size_min(int X_W,int X_H)
        {
         // Unlike the event handlers, this method has no recursion guard. It acts directly on the
         // form's F_Handle.
         C_AL4_form.M_Set_form_min_size(THIS.F_Handle,X_W,X_H);
        }
      public override void M_activated()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           // While a modal dialog is recorded, activating this form brings the dialog's window to
           // the foreground instead.
           if(!AL4_system.Is_none(((C_Form_common)THIS.hard_link.Obj).F_current_modal_dialog_))
              C_Alien_windows.M_Set_foreground(((C_Form)((C_Form_common)THIS.hard_link.Obj).F_current_modal_dialog_.Obj).Do.M_Window_handle());
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      public override void DESTRUCT()
        {
         try
          {
          }
         finally
          {
           // The three references are set to NONE objects in finally, so they are released even if
           // the empty try were to throw. base.DESTRUCT runs last.
           AL4_object.Object_assign_hard(ref THIS.F_on_wh,C_Control.NoneObj_C_Control);
           AL4_object.Object_assign_hard(ref THIS.F_reactivate,C_Control.NoneObj_C_Control);
           AL4_object.Object_assign_hard(ref THIS.F_timer_reactivate,C_Timer.NoneObj_C_Timer);
           base.DESTRUCT();
          }
        }
    }
}
