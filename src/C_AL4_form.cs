/*
 * Connects the language runtime's forms, columns and controls to Windows Forms. Almost every
 * static method takes an integer handle, looks up the live widget in AL4Form.All_descriptors, and
 * reads or writes a WinForms property. Runtime coordinates become integer WinForms coordinates
 * through AL4Form.Points and are converted back through AL4Form.Pixels. A widget leads back to its
 * runtime object through Control.Tag, which holds a Ref_obj. The screen reference and the running
 * flag are static state kept in Methods_C_AL4_form: M_Get_screen returns the NONE screen until
 * M_Screen_created or M_Run_screen_forms has stored one.
 */
namespace AL4_project
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;

    using AL4;

    /// <summary>
    /// Runtime class whose instances add no state of their own beyond the inherited links; its
    /// static DATA array is the one field exposed through the RTTI overrides.
    /// </summary>
    public class C_AL4_form : AL4_object
    {
      public static int First_localize_item = 0;
      /// <summary>
      /// Shared NONE instance, built by init_class_C_AL4_form with a hard link count of -1 and
      /// Is_NONE_object set; NONE_obj_instance hands out its hard link.
      /// </summary>
      public static C_AL4_form /*ly*/ NoneObj_C_AL4_form;
      /// <summary>
      /// Write target of the NONE instance: init_class_C_AL4_form points NoneObj_C_AL4_form.write
      /// at this object, so anything written through NONE's Write lands here and not on NONE.
      /// </summary>
      public static C_AL4_form DummyObj_C_AL4_form;
      //
      public static FixAStr/*[1]_of_str300*/ DATA;

      /// <summary>
      /// Fixed type number that identifies this class to the runtime's reflection layer.
      /// </summary>
      public override int RTTI_object_type() {return 58;}
      /// <summary>
      /// Exactly one reflected field, DATA, at index 0.
      /// </summary>
      public override int RTTI_object_field_count() {return +1;}
      /// <summary>
      /// Maps a field index to its name; any index other than 0 yields the empty string.
      /// </summary>
      public override string RTTI_object_field_name(int index)
      {switch (index)
        {case 0:   return "DATA";
        }
        return "";
      }
      /// <summary>
      /// Answers descriptive queries about field 0 according to the What selector. Selectors 0 to 3
      /// return fixed constants, and selector 4 returns the current element count of DATA. An
      /// unknown index or an unknown selector falls through to 0.
      /// </summary>
      public override int RTTI_object_info_field(int index,int What)
      {switch (index)
        {case 0:   switch (What)
                    {case 0:  return 5;
                     case 1:  return 1;
                     case 2:  return 1;
                     case 3:  return 1;
                     case 4:  return DATA.Count;
                    }
                   break;
        }
        return 0;
      }
      /// <summary>
      /// Reflected string reads return the empty string for every index, DATA included, because no
      /// case reads the array.
      /// </summary>
      public override string RTTI_object_get_string(int index,int Index_in_array)
      {switch (index)
        {case 0:   return "";
        }
        return "";
      }
      /// <summary>
      /// This setter and the three that follow return false for every index, so reflection cannot
      /// write DATA.
      /// </summary>
      public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
      {switch (index)
        {case 0:   return false;
        }
        return false;
      }
      public override bool RTTI_object_set_int(int index,int Value,int Index_in_array)
      {switch (index)
        {case 0:   return false;
        }
        return false;
      }
      public override bool RTTI_object_set_real(int index,double Value,int Index_in_array)
      {switch (index)
        {case 0:   return false;
        }
        return false;
      }
      public override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
      {switch (index)
        {case 0:   return false;
        }
        return false;
      }

      /// <summary>
      /// Typed view of the inherited write target. New and New_nofields point it at the object
      /// itself, while init_class_C_AL4_form points the NONE instance's target at the dummy.
      /// </summary>
      public new C_AL4_form Write { get { return ((C_AL4_form)write); } set { write=value; } }

      /// <summary>
      /// Creates an instance with a hard link of kind 0 and a weak link of kind 1, makes it its own
      /// write target, runs field initialization, and returns the hard link as the caller's
      /// reference.
      /// </summary>
      public static Ref_obj New()
      {var r = new C_AL4_form();
       r.hard_link=new Ref_obj(r,0);
        r.weak_link=new Ref_obj(r,1);
        r.Write=r;
       Do_init_fields(r);
       return r.hard_link;
      }

      /// <summary>
      /// Empty because the class declares no per-instance fields to set up.
      /// </summary>
      public static void Do_init_fields(C_AL4_form Result)
      {}

      /// <summary>
      /// Same as New but uses hard link kind 2 and skips field initialization;
      /// init_class_C_AL4_form uses it to build the NONE and dummy objects.
      /// </summary>
      public static Ref_obj New_nofields()
      {var r = new C_AL4_form();
       r.hard_link=new Ref_obj(r,2);
        r.weak_link=new Ref_obj(r,1);
       r.Write=r;
       return r.hard_link;
      }

      /// <summary>
      /// Creates a new instance through New, registers it as owned by owner, and returns its hard
      /// link.
      /// </summary>
      public static Ref_obj New_owned(Ref_obj owner)
      {var result = New();
       result.Obj.Owned_by(owner);
       return result;
      }

      /// <summary>
      /// Builds the NONE and dummy singletons. It must run before NONE_obj_instance or any code
      /// that dereferences NoneObj_C_AL4_form. Both objects get a Noneclass_C_AL4_form method table
      /// in place of the Methods_C_AL4_form table that the constructor installs.
      /// </summary>
      public static void init_class_C_AL4_form()
      {
       NoneObj_C_AL4_form=(C_AL4_form/*out*/)New_nofields().Obj;
       NoneObj_C_AL4_form.hard_link.Count=-1;
       NoneObj_C_AL4_form.Is_NONE_object=true;
       DummyObj_C_AL4_form=(C_AL4_form/*out*/)New_nofields().Obj;
       // Redirects writes on NONE to the dummy, so writes through NONE's Write property leave
       // NONE's own fields untouched.
       NoneObj_C_AL4_form.write=DummyObj_C_AL4_form;
       NoneObj_C_AL4_form.DO=new Noneclass_C_AL4_form(NoneObj_C_AL4_form);
       DummyObj_C_AL4_form.DO=new Noneclass_C_AL4_form(DummyObj_C_AL4_form);
      }
      /// <summary>
      /// There is no NONE base object above this class, so null is returned.
      /// </summary>
      public override AL4_object NONE_base_obj()
      {return null;
      }
      /// <summary>
      /// Valid only after init_class_C_AL4_form has run; before that NoneObj_C_AL4_form is null.
      /// </summary>
      public override Ref_obj NONE_obj_instance()
      {return NoneObj_C_AL4_form.hard_link;
      }

      /// <summary>
      /// Typed access to the method table: the normal Methods_C_AL4_form from the constructor, or
      /// the Noneclass table for NONE and the dummy.
      /// </summary>
      public Methods_C_AL4_form Do {get { return ((Methods_C_AL4_form)DO); }}

      /// <summary>
      /// Installs the normal method table; init_class_C_AL4_form later replaces it on the two
      /// singletons.
      /// </summary>
      public C_AL4_form()
      {DO=new Methods_C_AL4_form(this);
      }

      public static void M_out_system_stack()
      {
        return;
      }

      /// <summary>
      /// Resolves a descriptor handle to its runtime Control object through the WinForms
      /// Control.Tag, which holds the Ref_obj. A descriptor that is not a WinForms Control gives
      /// the NONE control link. The Tag link is returned as it is, with no change to its count,
      /// unlike M_Column_child, which raises the count by 2.
      /// </summary>
      public static Ref_obj/*<Control>*/ M_Control_by_handle(int X_H)
      {Ref_obj r = C_Control.NoneObj_C_Control.hard_link;
       object o = AL4Form.All_descriptors[X_H];
       if (o is Control)
        {Control c = (Control)o;
         Ref_obj /*<Control,Component>*/ co = (Ref_obj)c.Tag;
         return co;
        }
       return r;
      }

      /// <summary>
      /// On the first call the screen reference is stored directly and its count is raised by 2. On
      /// later calls the stored reference is replaced through Object_assign_weak. In both cases
      /// AL4Form is then told about the screen.
      /// </summary>
      public static void M_Screen_created(Ref_obj/*<Screen>*/ X_S)
      {
       if (Methods_C_AL4_form.Screen_object_ref_==null)
        {Methods_C_AL4_form.Screen_object_ref_=X_S;
         Methods_C_AL4_form.Screen_object_ref_.Count+=2;
        }
        else
        {AL4_object.Object_assign_weak(ref Methods_C_AL4_form.Screen_object_ref_,X_S.Obj);
        }
       AL4Form.Do_Screen_created(X_S);
      }

      public static void M_Screen_destroyed(Ref_obj/*<Screen>*/ X_Screen)
      {
      }

      /// <summary>
      /// The NONE default is always overwritten by the result of AL4Form.call_do_long_operation.
      /// </summary>
      public static Ref_obj/*<Long_operation>*/ M_do_long_operation(Ref_obj/*<Form>*/ X_Caller, Ref_obj/*<Form>*/ X_Exist)
      {Ref_obj/*<Long_operation>*/ r = C_Long_operation.NoneObj_C_Long_operation.hard_link;
        r=AL4Form.call_do_long_operation(X_Caller,X_Exist);
       return r;
      }

      /// <summary>
      /// Stores the screen, then runs the WinForms message loop inside Do_Application_Run.
      /// App_running is set true before the loop starts and false after it returns, and
      /// M_Application_terminated reads that flag.
      /// </summary>
      public static void M_Run_screen_forms(Ref_obj/*<Screen>*/ X_Screen)
      {AL4_object.Object_assign_weak(ref Methods_C_AL4_form.Screen_object_ref_,X_Screen.Obj);
       Methods_C_AL4_form.App_running=true;
       AL4Form.Do_Application_Run();
       Methods_C_AL4_form.App_running=false;
      }

      /// <summary>
      /// Returns true whenever the loop started by M_Run_screen_forms is not running, including
      /// before it has started.
      /// </summary>
      public static bool M_Application_terminated()
      {bool r = false;
       r=!Methods_C_AL4_form.App_running;
       return r;
      }

      /// <summary>
      /// Returns the NONE screen until one of the screen setters above has stored a reference.
      /// </summary>
      public static Ref_obj/*<Screen>*/ M_Get_screen()
      {Ref_obj/*<Screen>*/ r = C_Screen.NoneObj_C_Screen.hard_link;
       if (Methods_C_AL4_form.Screen_object_ref_!=null) r=Methods_C_AL4_form.Screen_object_ref_;
       return r;
      }

      /// <summary>
      /// The main form handle is stored before any check, even when it is 0. A nonzero handle whose
      /// descriptor is null stops after that. Otherwise the form's button_in_taskbar flag is set
      /// together with ShowInTaskbar, so M_Set_form_no_frame and M_Set_form_columns_no_borders can
      /// tell later whether to restore or remove the button.
      /// </summary>
      public static void M_Set_main_form_handle(int X_H)
      {AL4Form.Main_form_handle=X_H;
       if (X_H==0) return;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_H];
       if (AF==null) return;
       AF.button_in_taskbar=true;
       AF.ShowInTaskbar=true;
      }

      /// <summary>
      /// Masks off the sign bit so the result stays non-negative after Environment.TickCount wraps
      /// past int.MaxValue. For example, a raw value of -5 becomes 2147483643.
      /// </summary>
      public static int M_Ticks_from_power_up()
      {int r = 0;
       r=System.Environment.TickCount & int.MaxValue;
       return r;
      }

      public static bool M_Register_instance(string X_Uniq,string X_Command_line)
      {bool r = false;
       r=AL4Form.register_instance(X_Uniq,X_Command_line);
       return r;
      }

      public static void M_Unregister_instance()
      {AL4Form.unregister_instance();
      }

      public static void M_Main_form_running(Ref_obj/*<Form>*/ X_M)
      {AL4Form.main_form_running(X_M);
      }

      /// <summary>
      /// Handle 0 or a null descriptor is ignored. Otherwise the runtime flag and the actual
      /// taskbar button are switched together so they stay consistent.
      /// </summary>
      public static void M_Set_form_application_button(int X_Handle,bool X_Value)
      {if (X_Handle==0) return;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_Handle];
       if (AF==null) return;
       AF.button_in_taskbar=X_Value;
       AF.ShowInTaskbar=X_Value;
      }

      /// <summary>
      /// This desktop backend always reports false.
      /// </summary>
      public static bool M_Is_mobile_screen()
      {bool r = false;
        r=false;
       return r;
      }

      public static int M_Points(double X_P)
      {int r = 0;
       r=AL4Form.Points(X_P);
       return r;
      }

      public static double M_Pixels(double X_P)
      {double r = 0;
       r=AL4Form.Pixels(X_P);
       return r;
      }

      public static void M_List_screen_monitors(int X_H)
      {AL4Form.Do_list_monitors();
      }

      /// <summary>
      /// Unpacks the rectangle's location X/Y and its width and height, then forwards them as plain
      /// numbers.
      /// </summary>
      public static void M_Fake_screen_monitor(int X_H,/*lval*/Ref_obj/*<St_rect>*/ X_Bounds,bool X_Clear_before)
      {
       M_do_Fake_screen_monitor( ((C_Geometry.St_point)((C_Geometry.St_rect)X_Bounds.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)X_Bounds.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect)X_Bounds.Obj).f_Width, ((C_Geometry.St_rect)X_Bounds.Obj).f_Height, X_Clear_before);
      }

      /// <summary>
      /// Appends an artificial monitor rectangle to AL4Form.Monitors_stored, converting each
      /// runtime value with Points. With X_Clear_before set, the list is emptied first, so the fake
      /// replaces any monitors listed earlier. Several calls with X_Clear_before false build up a
      /// multi-monitor layout.
      /// </summary>
      public static void M_do_Fake_screen_monitor(double X_X,double X_Y,double X_W,double X_H,bool X_Clear_before)
      {
       if (X_Clear_before)
        {AL4Form.Monitors_stored.Clear();
        }
       AL4Form.Monitors_stored.Add(new Rectangle(AL4Form.Points(X_X),AL4Form.Points(X_Y),AL4Form.Points(X_W),AL4Form.Points(X_H)));
      }

      /// <summary>
      /// Enumerates monitors lazily. Only when the count is 0 is Do_list_monitors called and the
      /// count read a second time. A nonzero count, including one produced by fake monitors, is
      /// returned without re-enumerating.
      /// </summary>
      public static int M_Count_screen_monitors(int X_H)
      {int r = 0;
       r=AL4Form.Count_screen_monitors();
       if (r==0)
        {AL4Form.Do_list_monitors();
         r=AL4Form.Count_screen_monitors();
        }
       return r;
      }

      /// <summary>
      /// Builds a fresh rectangle from the stored monitor at X_Index, converting each field back
      /// with Pixels. An index out of range gives a rectangle of zeros, because every coordinate
      /// lookup returns 0 in that case.
      /// </summary>
      public static Ref_obj/*<St_rect>*/ M_Get_screen_monitor(int X_H,int X_Index)
      {Ref_obj/*<St_rect>*/ r = C_Geometry.St_rect.New();
       AL4_object.Object_assign_hard(ref r,C_Geometry.St_rect.New().Obj);
       AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc,C_Geometry.M_Pt( M_do_Get_screen_monitor(X_Index,"X"), M_do_Get_screen_monitor(X_Index,"Y")).Obj);
       ((C_Geometry.St_rect)r.Obj.write).f_Width= M_do_Get_screen_monitor(X_Index,"W");
       ((C_Geometry.St_rect)r.Obj.write).f_Height= M_do_Get_screen_monitor(X_Index,"H");
       return r;
      }

      /// <summary>
      /// Indexes outside 0..Count-1 return 0. The field is chosen by the first character of
      /// X_Coord, so X_Coord must not be empty. Letters other than X, Y, W and H return 0.
      /// </summary>
      public static double M_do_Get_screen_monitor(int X_I,string X_Coord)
      {double r = 0;
       if (X_I<0 || X_I>=AL4Form.Monitors_stored.Count()) return 0;
       switch (X_Coord[0])
        {case 'X': return AL4Form.Pixels(AL4Form.Monitors_stored[X_I].X);
         case 'Y': return AL4Form.Pixels(AL4Form.Monitors_stored[X_I].Y);
         case 'W': return AL4Form.Pixels(AL4Form.Monitors_stored[X_I].Width);
         case 'H': return AL4Form.Pixels(AL4Form.Monitors_stored[X_I].Height);
        }
       return r;
      }

      /// <summary>
      /// Reports the virtual screen, the bounding box that covers all monitors, rather than any
      /// single monitor.
      /// </summary>
      public static Ref_obj/*<St_rect>*/ M_Screen_bounds(int X_H)
      {Ref_obj/*<St_rect>*/ r = C_Geometry.St_rect.New();
       AL4_object.Object_assign_hard(ref r,C_Geometry.St_rect.New().Obj);
       AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc,C_Geometry.M_Pt(M_get_Screen_bound("X"), M_get_Screen_bound("Y")).Obj);
       ((C_Geometry.St_rect)r.Obj.write).f_Width=M_get_Screen_bound("W");
       ((C_Geometry.St_rect)r.Obj.write).f_Height=M_get_Screen_bound("H");
       return r;
      }

      /// <summary>
      /// Width and height are computed as right minus left and bottom minus top. For example, two
      /// monitors side by side spanning -1920..1920 horizontally give X = Pixels(-1920) and W =
      /// Pixels(3840).
      /// </summary>
      public static double M_get_Screen_bound(string X_Coord)
      {double r = 0;
        Rectangle bounds=System.Windows.Forms.SystemInformation.VirtualScreen;
        switch (X_Coord[0])
         {case 'X': return AL4Form.Pixels(bounds.Left);
          case 'Y': return AL4Form.Pixels(bounds.Top);
          case 'W': return AL4Form.Pixels(bounds.Right-bounds.Left);
          case 'H': return AL4Form.Pixels(bounds.Bottom-bounds.Top);
         }
       return r;
      }

      /// <summary>
      /// Takes the default font face and size from the form's screen. It passes 0 when the size is
      /// not positive and the empty face when none is set, then creates the native form. The hard
      /// reference taken on the screen is released in finally, even if creation throws.
      /// </summary>
      public static int M_Form_create(Ref_obj/*<Form>*/ X_F)
      {Ref_obj/*<Screen>*/ screen=C_Screen.NoneObj_C_Screen.hard_link;
        try
        {AL4_object.Object_assign_hard(ref screen,((C_Form)X_F.Obj).F_Screen_.Obj);
         double dfsz = 0;
         string dffc = "";
         if (((C_Screen)screen.Obj).F_Default_font_size > 0)
          {dfsz=((C_Screen)screen.Obj).F_Default_font_size;
          }
         // Compares against an empty string, so only a non-empty face is forwarded.
         if (!(new string(' ',0)).Equals(((C_Screen)screen.Obj).F_Default_font_face))
          {dffc=((C_Screen)screen.Obj).F_Default_font_face;
          }
         int r=M_do_Form_create(X_F,dffc,dfsz);
         return r;
        }
       finally
        {screen.Ref_dec_hard();
        }
      }

      /// <summary>
      /// Creates the native form and returns its handle, which indexes AL4Form.All_descriptors.
      /// When the application carries icon bytes, a new Icon is decoded from them for each form and
      /// assigned to the form found by that handle.
      /// </summary>
      public static int M_do_Form_create(Ref_obj/*<Form>*/ X_F,string X_N,double X_D)
      {int r = 0;
        r=AL4Form.Do_Form_create(X_F,X_N,X_D);
       if (AL4_system.App_icon.Length>0)
        {MemoryStream stream = new MemoryStream(AL4_system.App_icon);
         object o = new Icon(stream);
         if (o!=null)
          {AL4Form AF = (AL4Form)AL4Form.All_descriptors[r];
           if (AF!=null)
            {AF.Icon=(Icon)o;
            }
          }
        }
       return r;
      }

      public static void M_Form_application_icon(Ref_obj/*<Form>*/ X_F)
      {return;
      }

      public static void M_Set_forms_autoscroll(bool X_A)
      {AL4Form.Set_forms_autoscroll(X_A);
      }

      /// <summary>
      /// Handles at or beyond the descriptor count return 0. Otherwise the native window handle is
      /// returned as an int. Reading Control.Handle forces the native window to be created if it
      /// does not exist yet.
      /// </summary>
      public static int M_Get_window_handle(int X_H)
      {int r=0;
       if (X_H>=AL4Form.All_descriptors.Count) return 0;
       Control c = (Control)AL4Form.All_descriptors[X_H];
       r=c.Handle.ToInt32();
       return r;
      }

      /// <summary>
      /// Runs the form's M_Any_change hook with layout suspended, so all control changes made
      /// inside the hook are laid out in one pass when ResumeLayout runs.
      /// </summary>
      public static void M_Call_any_change(Ref_obj/*<Form>*/ X_F)
      {int hd = ((C_Form)X_F.Obj).F_Handle;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[hd];
        C_Form cform = (C_Form)AF.AL4Object.Obj;
       AF.SuspendLayout();
        cform.Do.M_Any_change();
       AF.ResumeLayout();
      }

      public static void M_Destroy_form(int X_H)
      {AL4Form.Do_Destroy_form(X_H);
      }
      public static void M_Form_close(int X_H)
      {AL4Form.Do_form_close(X_H);
      }

      /// <summary>
      /// A form counts as visible only when the runtime Hidden flag is clear and WinForms also
      /// reports Visible. Handle 0 or a null descriptor counts as not visible.
      /// </summary>
      public static bool M_Form_visible(int X_H)
      {if (X_H==0) return false;
       AL4Form F = (AL4Form)AL4Form.All_descriptors[X_H];
       if (F==null) return false;
       return ! F.Hidden && F.Visible;
      }

      /// <summary>
      /// Reads only the runtime Hidden flag, which M_Set_modal_result sets when a dialog ends.
      /// </summary>
      public static bool M_Form_hidden(int X_H)
      {if (X_H==0) return false;
       AL4Form F = (AL4Form)AL4Form.All_descriptors[X_H];
       return F.Hidden;
      }

      /// <summary>
      /// Handle 0 and negative handles are ignored.
      /// </summary>
      public static void M_Show_hide(int X_H,bool X_Show)
      {if (X_H>0)
        {AL4Form.Do_show_hide(X_H,X_Show);
        }
      }

      /// <summary>
      /// Before showing the dialog modally over its parent, this checks whether the dialog lies on
      /// the same monitor as the parent. If the parent's top-left corner is on monitor i but the
      /// dialog's top-left corner is not, the dialog is centred over the parent. The dialog is then
      /// shown modally whether or not it was moved, and even if no monitor contains the parent. The
      /// six temporary geometry objects are released in finally.
      /// </summary>
      public static void M_Show_form_modal(Ref_obj/*<Dialog>*/ X_D,Ref_obj/*<Form>*/ X_P)
      {int hdd = 0;
       int hdp = 0;
       int i = 0;
       Ref_obj/*<St_rect>*/ monitor=C_Geometry.St_rect.New();
       Ref_obj/*<St_rect>*/ bounds=C_Geometry.St_rect.New();
       Ref_obj/*<St_rect>*/ monitor2=C_Geometry.St_rect.New();
       Ref_obj/*<St_rect>*/ bounds2=C_Geometry.St_rect.New();
       Ref_obj/*<St_point>*/ point=C_Geometry.St_point.New();
       Ref_obj/*<St_rect>*/ bounds_parent=C_Geometry.St_rect.New();
        try
        {hdd=((C_Dialog)X_D.Obj).F_Handle;
         hdp=((C_Form)X_P.Obj).F_Handle;
         C_Screen.M_List_monitors();
         int last=C_Screen.M_Count_monitors()-1;
         // Each iteration decrements the global activity counter and calls check_long_operation
         // once it goes below zero, so a long monitor scan still reaches the long-operation check.
         for (i=0;i<=last;i++)
          {if ((AL4_system.global_activity_counter=AL4_system.global_activity_counter-1)<0)
            {AL4_system.check_long_operation();
            }
            AL4_object.Object_assign_hard(ref monitor,C_Screen.M_Monitor(i).Obj);
            AL4_object.Object_assign_hard(ref bounds,((C_Form)X_P.Obj).Do.M_Bounds().Obj);
            // The first monitor that contains the parent's top-left corner ends the scan, because
            // both inner branches break.
            if (C_Geometry.M_Contains(monitor,((C_Geometry.St_rect)bounds.Obj).f_Loc))
             {
              AL4_object.Object_assign_hard(ref monitor2,C_Screen.M_Monitor(i).Obj);
              AL4_object.Object_assign_hard(ref bounds2,((C_Dialog)X_D.Obj).Do.M_Bounds().Obj);
              if (C_Geometry.M_Contains(monitor2,((C_Geometry.St_rect)bounds2.Obj).f_Loc))
               {break;
               }
              // Not contained - try it
              AL4_object.Object_assign_hard(ref bounds_parent,((C_Form)X_P.Obj).Do.M_Bounds().Obj);
              // The offset is half the size difference. For example, a parent 800 wide and a
              // dialog 300 wide give left = parent left + 250. A dialog larger than its parent
              // gets a negative offset and sits above and to the left of the parent's corner.
              AL4_object.Object_assign_hard(ref point,C_Geometry.M_Offset1(((C_Geometry.St_rect)bounds_parent.Obj).f_Loc,
                                          AL4_system.Safe_div(((C_Form)X_P.Obj).Do.M_Width()-((C_Dialog)X_D.Obj).Do.M_Width(),2),
                                          AL4_system.Safe_div(((C_Form)X_P.Obj).Do.M_Height()-((C_Dialog)X_D.Obj).Do.M_Height(),2)).Obj);
              ((C_Dialog)X_D.Obj).Do.M_Set_position(((C_Geometry.St_point)point.Obj).f_X,((C_Geometry.St_point)point.Obj).f_Y,2);
              break;
             }
          }
         // it is not point too to check if dialog is contained entirely within screen
         AL4Form.Do_show_modal(hdd,hdp);
        }
       finally
        {monitor.Ref_dec_hard();
         bounds.Ref_dec_hard();
         monitor2.Ref_dec_hard();
         bounds2.Ref_dec_hard();
         point.Ref_dec_hard();
         bounds_parent.Ref_dec_hard();
        }
      }

      /// <summary>
      /// Ends a dialog by setting DialogResult to OK, marking it Hidden so that M_Form_visible and
      /// M_Form_hidden report it hidden, hiding the window, and deactivating its tray and timer
      /// items. Handle 0 or a null descriptor is ignored.
      /// </summary>
      public static void M_Set_modal_result(int X_H,string X_Result)
      {if (X_H==0) return;
       AL4Form F = (AL4Form)AL4Form.All_descriptors[X_H];
       if (F==null) return;
       C_Form cf=(C_Form)F.AL4Object.Obj;
       F.DialogResult=DialogResult.OK;
       F.Hidden=true;
       F.Hide();
       F.Deactivate_trays_timers();
      }

      public static string M_Get_form_caption(int X_H)
      {string r = "";
       r=AL4Form.Do_Get_form_caption(X_H);
       return r;
      }
      public static void M_Set_form_caption(Ref_obj/*<Form>*/ X_Form,string X_V)
      {AL4Form.Do_Set_form_caption(((C_Form)X_Form.Obj).F_Handle,X_V);
      }

      public static double M_Get_form_left(int X_F)
      {double r = 0;
       r=AL4Form.Do_get_form_left(X_F);
       return r;
      }
      public static double M_Get_form_top(int X_F)
      {double r = 0;
       r=AL4Form.Do_get_form_top(X_F);
       return r;
      }
      public static void M_Set_form_position(int X_F,double X_L,double X_T)
      {AL4Form.Do_Set_form_pos(X_F,X_L,X_T);
      }

      /// <summary>
      /// Handle 0 returns 0 here and in M_Get_form_height without consulting AL4Form.
      /// </summary>
      public static double M_Get_form_width(int X_F)
      {double r = 0;
       if (X_F==0) return r;
       r=AL4Form.Do_Get_form_width(X_F);
       return r;
      }
      public static double M_Get_form_height(int X_F)
      {double r = 0;
       if (X_F==0) return r;
       r=AL4Form.Do_Get_form_height(X_F);
       return r;
      }
      public static void M_Set_form_size(int X_F,double X_W,double X_H)
      {AL4Form.Do_Set_form_size(X_F,X_W,X_H);
      }

      /// <summary>
      /// Converts all four runtime values with M_Points, then applies Location before Size directly
      /// on the WinForms form.
      /// </summary>
      public static void M_Set_form_bounds(int X_F,double X_L,double X_T,double X_W,double X_H)
      {int l = 0;
       int t = 0;
       int w = 0;
       int h = 0;
       l=M_Points(X_L);
       t=M_Points(X_T);
       w=M_Points(X_W);
       h=M_Points(X_H);
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       AF.Location=new Point(l,t);
       AF.Size=new Size(w,h);
      }

      /// <summary>
      /// Handle 0 is ignored. The values are passed through without unit conversion, unlike
      /// M_Set_form_size and M_Set_form_client_size.
      /// </summary>
      public static void M_Set_form_min_size(int X_F,int X_W,int X_H)
      {if (X_F==0) return;
       // The sizes are device pixels; the user cannot make the form smaller than this.
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       AF.MinimumSize=new Size(X_W,X_H);
      }

      /// <summary>
      /// Maps the WinForms window state to 0 for normal, 1 for minimized and 2 for maximized.
      /// M_Set_form_state uses the same codes.
      /// </summary>
      public static byte M_Get_form_state(int X_F)
      {byte r = 0;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       switch (AF.WindowState)
        {case FormWindowState.Normal:    return 0;
         case FormWindowState.Minimized: return 1;
         case FormWindowState.Maximized: return 2;
        }
       return r;
      }
      /// <summary>
      /// A code other than 0, 1 or 2 leaves the window state unchanged. The while(true) loop runs
      /// at most once, because every branch breaks out of it.
      /// </summary>
      public static void M_Set_form_state(int X_F,byte X_V)
      {AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       {int St_8=X_V;
        while(true)
         {if (St_8==0)
           {AF.WindowState=FormWindowState.Normal;
            break;
           }
          if (St_8==1)
           {AF.WindowState=FormWindowState.Minimized;
            break;
           }
          if (St_8==2)
           {AF.WindowState=FormWindowState.Maximized;
            break;
           }
          break;
         }
       }
      }

      /// <summary>
      /// Returns the screen position of the client area's top-left corner, which lies inside the
      /// title bar and border. An 'X' anywhere in X_What selects the X coordinate; any other text
      /// selects Y. A null descriptor gives 0.
      /// </summary>
      public static double M_Form_client_pos(int X_F,string X_What)
      {bool is_x = false;
       double r = 0;
        if (X_What.Contains("X"))
        {is_x=true;
        }
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return 0;
       Point p = AF.PointToScreen(new Point(0,0));
       if (is_x)
        {r=AL4Form.Pixels(p.X);
        }
        else
        {r=AL4Form.Pixels(p.Y);
        }
       return r;
      }

      /// <summary>
      /// A 'W' anywhere in X_What selects the client width; otherwise the client height is
      /// returned, converted with Pixels.
      /// </summary>
      public static double M_Form_client_size(int X_F,string X_What)
      {bool is_w = false;
       double r = 0;
       if (X_What.Contains("W"))
        {is_w=true;
        }
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return 0;
       if (is_w)
        {Size size=AF.ClientSize;
         r=AL4Form.Pixels(size.Width);
        }
        else
        {r=AL4Form.Pixels(AF.ClientSize.Height);
        }
       return r;
      }

      /// <summary>
      /// Sizes the client area, so the outer window grows by the size of its frame. The method
      /// returns true every time it completes.
      /// </summary>
      public static bool M_Set_form_client_size(int X_F,double X_W,double X_H)
      {bool r = false;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       int w=AL4Form.Points(X_W);
       int h = AL4Form.Points(X_H);
       AF.ClientSize=new Size(w,h);
       r=true;
       return r;
      }

      public static void M_Set_form_stay_on_top(int X_F,bool X_T)
      {AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return;
       AF.TopMost=X_T;
      }

      /// <summary>
      /// Removing the frame hides the control box, blanks the caption and drops the taskbar button.
      /// Restoring the frame brings the control box back along with the stored runtime caption
      /// F_local_caption. ShowInTaskbar is changed only for forms flagged button_in_taskbar, so
      /// forms that never had a taskbar button do not gain one. Layout stays suspended during the
      /// change and resumes in finally.
      /// </summary>
      public static void M_Set_form_no_frame(int X_F,bool X_No_frame)
      {AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return;
       AF.SuspendLayout();
        try
        {if (X_No_frame)
          {AF.ControlBox=false;
           AF.Text="";
            if (AF.button_in_taskbar) AF.ShowInTaskbar=false;
          }
          else
          {AF.ControlBox=true;
            C_Form cf = (C_Form)AF.AL4Object.Obj;
           AF.Text=cf.F_local_caption;
            if (AF.button_in_taskbar) AF.ShowInTaskbar=true;
          }
        }
       finally
        {AF.ResumeLayout();
        }
      }

      public static void M_Start_move_form(int X_F)
      {AL4Form.Do_Start_move_form(X_F);
      }

      /// <summary>
      /// No_borders is a flag on the AL4Form. Turning it on also removes the taskbar button from
      /// forms that have one; turning it off does not restore the button.
      /// </summary>
      public static void M_Set_form_columns_no_borders(int X_F,bool X_No_borders)
      {AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return;
       AF.No_borders=X_No_borders;
       if (X_No_borders && AF.button_in_taskbar) AF.ShowInTaskbar=false;
      }

      /// <summary>
      /// Inverts the transparency fraction into a byte before passing it on. X_Tran 0 gives 255,
      /// 0.2 gives 255 - 51 = 204, and 1 gives 0.
      /// </summary>
      public static void M_Set_form_alpha_tran(int X_F,double X_Tran)
      {int itran = 0;
       itran=255-AL4_system.RealAsInt(X_Tran*255);
       AL4Form.Do_Set_form_alpha_tran(X_F,itran);
      }
      /// <summary>
      /// Swaps the low byte and the third byte of a packed colour and keeps the second and top
      /// bytes. For example, 0x00112233 becomes 0x00332211. This converts the runtime's
      /// red-in-low-byte layout, also used by M_Get_control_foreground, into the layout that
      /// Color.FromArgb(int) expects.
      /// </summary>
      public static int M_swap_R_B(int X_c)
      {int r = 0;
        r=X_c & unchecked((int)0xff00ff00) |       // Remain GREEN and SPACE
          (int)AL4_system.ShiftRight(X_c,16) & 0xff | // store RED to the right
          (int)AL4_system.ShiftLeft(X_c & 0xff,16); // store BLUE to the left
       return r;
      }

      /// <summary>
      /// After the swap, alpha is forced to 255, so the top byte of the runtime colour has no
      /// effect on the form.
      /// </summary>
      public static void M_Set_form_colors(int X_F,int X_FColor,int X_BColor)
      {int bra = 0;
       int fra = 0;
       bra=M_swap_R_B(X_BColor);
       fra=M_swap_R_B(X_FColor);
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       AF.BackColor=Color.FromArgb(255,Color.FromArgb(bra));
       AF.ForeColor=Color.FromArgb(255,Color.FromArgb(fra));
      }

      public static bool M_Is_form_active(int X_H)
      {bool r = false;
       r=AL4Form.Do_Is_form_active(X_H);
       return r;
      }

      public static void M_Make_form_active(int X_H)
      {AL4Form.Do_Make_form_active(X_H);
      }

      public static void M_Set_form_enabled(int X_F,bool X_E)
      {if (X_F==0) return;
       AL4Form AL = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AL==null) return;
       AL.Enabled=X_E;
      }

      public static void M_Set_form_current_column_handle(int X_H,int X_Col)
      {AL4Form.Do_Set_form_current_column_handle(X_H,X_Col);
      }

      /// <summary>
      /// Handle 0 returns column handle 0 without creating anything.
      /// </summary>
      public static int M_Create_column(int X_F,byte X_Layout,double X_Width,double X_Label_w,int X_Nested_in)
      {int r = 0;
       if (X_F==0) return r;
       r=AL4Form.Do_Create_column(X_F,X_Layout,X_Width,X_Label_w,X_Nested_in);
       return r;
      }
      public static void M_Adjust_columns(int X_F)
      {AL4Form.Do_adjust_form_columns(X_F); // This time is more global call (adjust for everything, may not be for all evtls.)
      }

      public static byte M_Get_form_mobile_config(int X_F)
      {byte r = 0;
       return r;
      }
      public static void M_Set_form_mobile_config(int X_F,byte X_MC)
      {return;
      }

      /// <summary>
      /// Suspends layout on the form. The matching resume below passes false, so no layout pass is
      /// forced when it runs.
      /// </summary>
      public static void M_Form_suspend_layout(int X_Handle)
      {if (X_Handle==0) return;
       AL4Form AL = (AL4Form)AL4Form.All_descriptors[X_Handle];
       if (AL==null) return;
       AL.SuspendLayout();
      }
      public static void M_Form_resume_layout(int X_Handle)
      {if (X_Handle==0) return;
       AL4Form AL = (AL4Form)AL4Form.All_descriptors[X_Handle];
       if (AL==null) return;
       AL.ResumeLayout(false);
      }

      /// <summary>
      /// The column is found by its position in the form's Columns list, not by descriptor handle.
      /// Each suspend raises suspend_count, and M_Form_resume_column repositions controls only when
      /// the count returns to 0, so nested pairs lay out once. A negative column index is ignored.
      /// </summary>
      public static void M_Form_suspend_column(int X_Handle,int X_Col)
      {if (X_Handle==0 || X_Col<0) return;
       AL4Form AL = (AL4Form)AL4Form.All_descriptors[X_Handle];
       if (AL==null) return;
       AL4Column AC = (AL4Column)AL.Columns[X_Col];
       AC.SuspendLayout();
        /*
         * Need suspension count to avoid Control caching
         */
        AC.suspend_count=AC.suspend_count + 1;
      }
      /// <summary>
      /// Each call lowers suspend_count. For example, two suspends followed by two resumes move the
      /// count 1, 2, 1, 0, and only the last resume runs Adjust_control_location.
      /// </summary>
      public static void M_Form_resume_column(int X_Handle,int X_Col)
      {if (X_Handle==0 || X_Col<0) return;
       AL4Form AL = (AL4Form)AL4Form.All_descriptors[X_Handle];
       if (AL==null) return;
       AL4Column AC = (AL4Column)AL.Columns[X_Col];
       AC.ResumeLayout();
        if ((AC.suspend_count=AC.suspend_count - 1) == 0)
         {AL4Form.Adjust_control_location(AC);
         }
      }

      /// <summary>
      /// Here X_Col is a descriptor handle, unlike the list index used by the suspend and resume
      /// pair above.
      /// </summary>
      public static byte M_Get_form_column_controls_layout(int X_Col)
      {byte r = 0;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_Col];
       r=AC.controls_layout;
       return r;
      }
      public static void M_Set_form_column_controls_layout(int X_Col,byte X_CL)
      {AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_Col];
       AC.controls_layout=X_CL;
      }

      /// <summary>
      /// The label width is stored in WinForms units and converted back with Pixels. Handle 0
      /// returns 0.
      /// </summary>
      public static double M_Get_column_label_width(int X_C)
      {double r = 0;
       if (X_C==0) return r;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       r=AL4Form.Pixels(AC.Label_width);
       return r;
      }
      /// <summary>
      /// The runtime value is converted with Points before storing. Handle 0 is ignored.
      /// </summary>
      public static void M_Set_column_label_width_limit(int X_C,double X_Lab)
      {if (X_C==0) return;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AC.Label_width=AL4Form.Points(X_Lab);
      }

      /// <summary>
      /// Reports the inverse of the No_margins flag that M_Set_form_column_margins maintains.
      /// Handle 0 returns false.
      /// </summary>
      public static bool M_Get_form_column_uses_margins(int X_C)
      {bool r = false;
       if (X_C==0) return r;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       r=!AC.No_margins;
       return r;
      }
      public static void M_Set_form_column_margins(int X_C,bool X_Use_margins)
      {if (X_C==0) return;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       // The margin on all four sides is AL4Form.Pixels(4) truncated to an int. No_margins mirrors
       // the choice for the getter above.
       if (X_Use_margins)
        {int pm = (int)AL4Form.Pixels(4);
         AC.Margin=new Padding(pm,pm,pm,pm);
         AC.No_margins=false;
        }
        else
        {AC.Margin=new Padding(0,0,0,0);
         AC.No_margins=true;
        }
      }

      /// <summary>
      /// Records the width both as the control's Width and as Fixed_width, which
      /// M_Get_column_pos_pixels prefers when it is positive. The parent form then re-docks its
      /// columns, so the column's parent must be an AL4Form.
      /// </summary>
      public static void M_Set_form_column_width(int X_C,double X_Width)
      {if (X_C==0) return;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AC.Width=AL4Form.Points(X_Width);
       AC.Fixed_width=AL4Form.Points(X_Width);
       AL4Form AF = (AL4Form)AC.Parent;
       AF.Adjust_columns_docking();
      }
      /// <summary>
      /// Unlike the width setter, the height is not kept as a fixed value; the parent form still
      /// re-docks its columns.
      /// </summary>
      public static void M_Set_form_column_height(int X_C,double X_Height)
      {if (X_C==0) return;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AC.Height=AL4Form.Points(X_Height);
       AL4Form AF = (AL4Form)AC.Parent;
       AF.Adjust_columns_docking();
      }

      /// <summary>
      /// Turning auto-arrange on repositions the column's controls at once. Turning it off leaves
      /// them where they are.
      /// </summary>
      public static void M_Set_form_column_auto_arrange(int X_C,bool X_A)
      {if (X_C==0) return;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AC.auto_arrange=X_A;
       if (X_A)
        {AL4Form.Adjust_control_location(AC); // To get immediate change. Can be expensive
        }
      }

      /// <summary>
      /// Both values are written through the screen's write target. M_Form_create reads them, so
      /// they apply to forms created afterwards.
      /// </summary>
      public static void M_Set_default_forms_font(Ref_obj/*<Screen>*/ X_Screen,string X_Face,double X_Size)
      {((C_Screen)X_Screen.Obj.write).F_Default_font_face=X_Face;
       ((C_Screen)X_Screen.Obj.write).F_Default_font_size=X_Size;
      }

      /// <summary>
      /// Each of B, I, U and S anywhere in X_Styles adds the matching style; other characters are
      /// ignored. A size of 0 or less falls back to 8, so a call with size 0 and styles "BI" yields
      /// an 8-point bold italic font. Handle 0 is ignored.
      /// </summary>
      public static void M_Set_form_column_font(int X_C,string X_Face,double X_Size,string X_Styles)
      {if (X_C==0) return;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       FontStyle fst=FontStyle.Regular;
       if (X_Styles.Contains<char>('B')) fst|=FontStyle.Bold;
       if (X_Styles.Contains<char>('I')) fst|=FontStyle.Italic;
       if (X_Styles.Contains<char>('U')) fst|=FontStyle.Underline;
       if (X_Styles.Contains<char>('S')) fst|=FontStyle.Strikeout;
       AC.Font=new Font(X_Face,(float)(X_Size<=0 ? 8 : X_Size),fst);
      }

      public static void M_Set_column_alias(int X_C,string X_Alias)
      {if (X_C==0) return;
       AL4Form.Do_Set_column_alias(X_C,X_Alias);
      }

      public static double M_Get_column_width(int X_C)
      {double r = 0;
       if (X_C==0) return r;
       r=AL4Form.Do_Get_column_width(X_C);
       return r;
      }

      /// <summary>
      /// Chooses by the first letter: L for left, T for top, W for width, H for height; any other
      /// letter returns 0. Handles of 0 or below return 0. Width reports Fixed_width when it is
      /// positive and the live Width otherwise. The values are raw WinForms coordinates with no
      /// conversion.
      /// </summary>
      public static int M_Get_column_pos_pixels(int X_C,string X_W)
      {int r = 0;
       if (X_C<=0) return r;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       switch (X_W[0])
        {case 'L': return AC.Left;
         case 'T': return AC.Top;
         case 'W': return AC.Fixed_width>0 ? AC.Fixed_width : AC.Width;
         case 'H': return AC.Height;
        }
       return r;
      }
      /// <summary>
      /// This setter and the two that follow write raw WinForms values with no unit conversion,
      /// matching the units of M_Get_column_pos_pixels. They do not touch Fixed_width and do not
      /// re-dock the form.
      /// </summary>
      public static void M_Set_column_position_pixels(int X_C,int X_Left,int X_Top)
      {AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AC.Left=X_Left;
       AC.Top=X_Top;
      }
      public static void M_Set_column_width_pixels(int X_C,int X_W)
      {AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AC.Width=X_W;
      }
      public static void M_Set_column_height_pixels(int X_C,int X_H)
      {AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AC.Height=X_H;
      }

      public static double M_Get_column_height(int X_C)
      {double r = 0;
        if (X_C==0) return r;
        r=AL4Form.Do_Get_column_height(X_C);
       return r;
      }

      public static bool M_Get_parent_column_visible(int X_Handle)
      {bool r = false;
       r=AL4Form.Do_Get_parent_column_visible(X_Handle);
       return r;
      }
      public static double M_Get_parent_column_left(int X_Handle)
      {double r = 0;
       r=AL4Form.Do_Get_parent_column_left(X_Handle);
       return r;
      }
      public static double M_Get_parent_column_top(int X_Handle)
      {double r = 0;
       r=AL4Form.Do_Get_parent_column_top(X_Handle);
       return r;
      }

      public static bool M_Get_column_visible(int X_C)
      {bool r=false;
       if (X_C==0) return r;
       r=AL4Form.Do_Get_column_visible(X_C);
       return r;
      }
      public static void M_Set_column_visible(int X_C,bool X_V)
      {if (X_C==0) return;
       AL4Form.Do_Set_column_visible(X_C,X_V);
      }

      /// <summary>
      /// Temporarily makes the control's parent column the form's current column, so the
      /// destruction is carried out in that column's context. It then sets the current column back
      /// to the name saved in keep_cc.
      /// </summary>
      public static void M_Destroy_control(Ref_obj/*<Control>*/ X_C)
      {string keep_cc = ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Current_column;
       ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).Do.M_Set_current_column(M_Parent_column_alias(X_C));
       M_do_destroy_control(((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle,((C_Control)X_C.Obj).F_Handle);
       ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).Do.M_Set_current_column(keep_cc);
      }
      /// <summary>
      /// Control handle 0 means no native control exists, so there is nothing to destroy.
      /// </summary>
      public static void M_do_destroy_control(int X_H,int X_Contr)
      {if (X_Contr==0) return;
       AL4Form.Do_Destroy_control(X_H,X_Contr);
      }

      public static string M_Parent_column_alias(Ref_obj/*<Control>*/ X_C)
      {string r = "";
       r=AL4Form.Parent_column_alias(X_C);
       return r;
      }

      /// <summary>
      /// Ends the process at once with exit code 0, without returning to the message loop or
      /// running the code after Do_Application_Run.
      /// </summary>
      public static void M_Application_terminate()
      {Environment.Exit(0);
      }

      /// <summary>
      /// A form whose handle is 0 yields the NONE control without asking AL4Form.
      /// </summary>
      public static Ref_obj/*<Control>*/ M_Obtain_active_control(Ref_obj/*<Form>*/ X_F)
      {int H = 0;
       Ref_obj/*<Control>*/ r=C_Control.NoneObj_C_Control.hard_link;
       H=((C_Form)X_F.Obj).F_Handle;
       if (H==0) return r;
       r=AL4Form.Do_Obtain_active_control(H);
       return r;
      }
      public static void M_Activate_control(int X_H,int X_C)
      {if (X_H==0) return;
       AL4Form.Do_Activate_control(X_H,X_C);
      }
      /// <summary>
      /// Only the control handle is checked for 0 here; the form handle is forwarded as it is.
      /// </summary>
      public static void M_Make_control_visible(int X_H,int X_C)
      {if (X_C==0) return;
       AL4Form.Do_Make_visible(X_H,X_C);
      }

      /// <summary>
      /// Control handle 0 returns 0 without querying AL4Form. The width and height getters below
      /// follow the same rule.
      /// </summary>
      public static double M_Get_control_left(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       double r = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       r=AL4Form.Do_Get_control_left(CH);
       return r;
      }
      public static double M_Get_control_top(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       double r = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       r=AL4Form.Do_Get_control_top(CH);
       return r;
      }
      public static void M_Set_control_pos(int X_C,double X_X,double X_Y)
      {if (X_C==0) return;
       AL4Form.Do_Set_control_pos(X_C,X_X,X_Y);
      }

      /// <summary>
      /// Every control is reported as autosized in this backend.
      /// </summary>
      public static bool M_Is_autosized_control(int X_C)
      {bool r = false;
       r=true;
       return r;
      }

      public static double M_Get_control_width(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       double r = 0;
        CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       r=AL4Form.Do_Get_control_width(CH);
       return r;
      }
      public static double M_Get_control_height(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       double r = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       r=AL4Form.Do_Get_control_height(CH);
       return r;
      }
      public static void M_Set_control_size(int X_C,double X_W,double X_H)
      {if (X_C==0) return;
       AL4Form.Do_Set_control_size(X_C,X_W,X_H);
      }

      /// <summary>
      /// Handle 0 stores nothing. Otherwise the runtime copy of the caption, F_local_caption, is
      /// written through the write target before the native text is set, so both stay in step.
      /// </summary>
      public static void M_Set_control_caption(Ref_obj/*<Control>*/ X_C,string X_Text)
      {int CH = 0;
        CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return;
       ((C_Control)X_C.Obj.write).F_local_caption=X_Text;
       AL4Form.Do_Set_control_caption(CH,X_Text);
      }
      public static string M_Get_control_caption(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
        string r = "";
       CH=((C_Control)X_C.Obj).F_Handle;
        r=AL4Form.Do_Get_control_caption(CH);
       return r;
      }

      public static bool M_Get_control_disabled(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       bool r = false;
       CH=((C_Control)X_C.Obj).F_Handle;
       r=AL4Form.Do_Get_disabled(CH);
       return r;
      }
      public static void M_Set_control_disabled(Ref_obj/*<Control>*/ X_C,bool X_Disable)
      {int CH = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       AL4Form.Do_Set_disabled(CH,X_Disable);
      }

      public static bool M_Get_control_hidden(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       bool r = false;
       CH=((C_Control)X_C.Obj).F_Handle;
       r=AL4Form.Do_Get_hidden(CH);
       return r;
      }
      public static void M_Set_control_hidden(Ref_obj/*<Control>*/ X_C,bool X_M)
      {int CH = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       AL4Form.Do_Set_hidden(CH,X_M);
      }

      /// <summary>
      /// Packs the colour with red in the low byte, green in the next and blue in the third. For
      /// example, R=0x11, G=0x22, B=0x33 gives 0x332211. Alpha is dropped, and handle 0 returns 0.
      /// </summary>
      public static int M_Get_control_foreground(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       int r = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       Control C = (Control)AL4Form.All_descriptors[CH];
       Color clr = C.ForeColor;
       r=clr.R | (clr.G<<8) | (clr.B<<16);
       return r;
      }
      /// <summary>
      /// Unpacks the same layout: bits 0-7 are red, 8-15 green and 16-23 blue. Higher bits are
      /// ignored, and the three-argument Color.FromArgb yields full alpha.
      /// </summary>
      public static void M_Set_control_foreground(Ref_obj/*<Control>*/ X_C,int X_Color)
      {int CH = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return;
       Control C = (Control)AL4Form.All_descriptors[CH];
       C.ForeColor=Color.FromArgb(  (X_Color     ) &0xff,
                                    (X_Color>>8  ) &0xff,
                                    (X_Color>>16 ) &0xff);
      }

      public static int M_Get_control_background(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       int r = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       Control C = (Control)AL4Form.All_descriptors[CH];
       Color clr = C.BackColor;
       r=clr.R | (clr.G<<8) | (clr.B<<16);
       return r;
      }
      public static void M_Set_control_background(Ref_obj/*<Control>*/ X_C,int X_Color)
      {int CH = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return;
       Control C = (Control)AL4Form.All_descriptors[CH];
       C.BackColor=Color.FromArgb(  (X_Color     ) &0xff,
                                    (X_Color>>8  ) &0xff,
                                    (X_Color>>16 ) &0xff);
      }

      /// <summary>
      /// Returns the family name of the control's current font; handle 0 returns the empty string.
      /// </summary>
      public static string M_Get_control_font_face(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       string r = "";
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       Control C = (Control)AL4Form.All_descriptors[CH];
       r=C.Font.Name;
       return r;
      }
      /// <summary>
      /// A new Font replaces the old one with the same size and style, so only the face changes.
      /// </summary>
      public static void M_Set_control_font_face(Ref_obj/*<Control>*/ X_C,string X_Face)
      {int CH = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return;
       Control C = (Control)AL4Form.All_descriptors[CH];
       C.Font=new Font(X_Face,C.Font.Size,C.Font.Style);
      }

      public static double M_Get_control_font_size(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       double r = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       Control C = (Control)AL4Form.All_descriptors[CH];
       r=C.Font.Size;
       return r;
      }
      /// <summary>
      /// Sizes below 0.01 are ignored, as is handle 0. The face and style of the current font are
      /// kept.
      /// </summary>
      public static void M_Set_control_font_size(Ref_obj/*<Control>*/ X_C,double X_Size)
      {int CH = 0;
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return;
       if (X_Size<0.01) return;
       Control C = (Control)AL4Form.All_descriptors[CH];
       C.Font=new Font(C.Font.Name,(float)X_Size,C.Font.Style);
      }

      /// <summary>
      /// Builds a style string in the fixed order B, I, U, S. A bold underlined font gives "BU",
      /// and a regular font gives the empty string. M_Set_control_font_styles accepts the same
      /// letters.
      /// </summary>
      public static string M_Get_control_font_styles(Ref_obj/*<Control>*/ X_C)
      {int CH = 0;
       string r = "";
       CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return r;
       Control C = (Control)AL4Form.All_descriptors[CH];
       if (C.Font.Bold)      r+='B';
       if (C.Font.Italic)    r+='I';
       if (C.Font.Underline) r+='U';
       if (C.Font.Strikeout) r+='S';
       return r;
      }
      /// <summary>
      /// Replaces the whole style set, so any style whose letter is absent is cleared. A 'T' and
      /// any unknown letter are skipped. For example, "IT" gives italic only.
      /// </summary>
      public static void M_Set_control_font_styles(Ref_obj/*<Control>*/ X_C,string X_St)
      {int CH = 0;
        CH=((C_Control)X_C.Obj).F_Handle;
       if (CH==0) return;
       Control C = (Control)AL4Form.All_descriptors[CH];
       FontStyle fs=FontStyle.Regular;
       for (int i=0; i<X_St.Length; i++)
        {switch (X_St[i])
          {case 'T': break;
           case 'B':         fs|=FontStyle.Bold;      break;
           case 'I':         fs|=FontStyle.Italic;    break;
           case 'U':         fs|=FontStyle.Underline; break;
           case 'S':         fs|=FontStyle.Strikeout; break;
          }
        }
       C.Font=new Font(C.Font.Name,C.Font.Size,fs);
      }

      public static void M_List_fonts_installed(int X_Op,ArrayStr/*of str200*/ X_Names)
      {AL4Form.Do_list_fonts(X_Op,X_Names);
      }

      public static void M_Show_message(int X_H,string X_Text)
      {AL4Form.Do_show_message(X_H,X_Text);
      }

      public static bool M_Message_box_yes_no(int X_H,string X_Text)
      {bool r = false;
       r=AL4Form.Do_ask_yes_no(X_H,X_Text);
       return r;
      }

      public static int M_Column_children_count(int X_C)
      {int r = 0;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       r=AC.Child_controls.Count;
       return r;
      }
      /// <summary>
      /// An index out of range, or a child without a Tag, gives the NONE control. For a found child
      /// the link's count is raised by 2 before returning it.
      /// </summary>
      public static Ref_obj/*<Control>*/ M_Column_child(int X_C,int X_Index)
      {Ref_obj/*<Control>*/ r = C_Control.NoneObj_C_Control.hard_link;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
        Control contr=X_Index>=0 && X_Index<AC.Child_controls.Count ? (Control)AC.Child_controls[X_Index] : null;
        if (contr==null || contr.Tag==null) {return C_Control.NoneObj_C_Control.hard_link;}
       r=(Ref_obj)contr.Tag;
       r.Count=r.Count+2;
       return r;

      }

      /// <summary>
      /// The column is found by descriptor handle, and all of its controls are repositioned.
      /// </summary>
      public static void M_Adjust_control_location(int X_C)
      {AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       AL4Form.Adjust_control_location(AC);
      }

      public static void M_Set_control_anchor_bottom(Ref_obj/*<Control>*/ X_C,bool X_A)
      {return;
      }

      public static void M_Invalidate_control(int X_C)
      {Control C = (Control)AL4Form.All_descriptors[X_C];
       C.Invalidate();
      }

      /// <summary>
      /// The form handle comes from the control's F_Form_ link, and the label is created on that
      /// form.
      /// </summary>
      public static int M_Create_label(Ref_obj/*<Label>*/ X_L)
      {int r = 0;
        r=M_do_create_label(((C_Form)((C_Control)X_L.Obj).F_Form_.Obj).F_Handle,X_L);
       return r;
      }
      public static int M_do_create_label(int X_P,Ref_obj/*<Label>*/ X_L)
      {int r = 0;
       r=AL4Form.Do_Create_label(X_P,X_L);
       return r;
      }

      public static int M_Create_button(Ref_obj/*<Button>*/ X_B)
      {int r = 0;
       r=M_do_create_button(((C_Form)((C_Control)X_B.Obj).F_Form_.Obj).F_Handle,X_B);
       return r;
      }
      public static int M_do_create_button(int X_F,Ref_obj/*<Button>*/ X_B)
      {int r = 0;
       // Form handle 0 returns 0 without creating a button.
       if (X_F==0) return r;
       r=AL4Form.Do_Create_button(X_F,X_B);
       return r;
      }

      /// <summary>
      /// Sets the button that WinForms triggers when Enter is pressed on the form. A form or button
      /// handle of 0 is ignored, as is a null form.
      /// </summary>
      public static void M_Set_form_default_button(int X_H,int X_B)
      {if (X_H==0 || X_B==0) return;
       AL4Form AL = (AL4Form)AL4Form.All_descriptors[X_H];
       if (AL==null) return;
       Button B = (Button)AL4Form.All_descriptors[X_B];
       AL.AcceptButton=B;
      }
      /// <summary>
      /// Sets the button that WinForms triggers on Escape, with the same guards as the default
      /// button.
      /// </summary>
      public static void M_Set_form_cancel_button(int X_H,int X_B)
      {if (X_H==0 || X_B==0) return;
       AL4Form AL = (AL4Form)AL4Form.All_descriptors[X_H];
       if (AL==null) return;
       Button B = (Button)AL4Form.All_descriptors[X_B];
       AL.CancelButton=B;
      }

      public static int M_Create_checkbox(Ref_obj/*<Checkbox>*/ X_C)
      {int r = 0;
       r=M_do_create_checkbox(((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle,X_C);
       return r;
      }
      public static int M_do_create_checkbox(int X_F,Ref_obj/*<Checkbox>*/ X_C)
      {int r = 0;
       r=AL4Form.Do_Create_checkbox(X_F,X_C);
       return r;
      }

      public static bool M_Get_checkbox_checked(Ref_obj/*<Checkbox>*/ X_C)
      {int CH = 0;
       bool r = false;
        CH=((C_Control)X_C.Obj).F_Handle;
       r=AL4Form.Do_Get_checkbox_checked(CH);
       return r;
      }
      public static void M_Set_checkbox_checked(Ref_obj/*<Checkbox>*/ X_C,bool X_V)
      {int CH = 0;
        CH=((C_Control)X_C.Obj).F_Handle;
       AL4Form.Do_Set_checkbox_checked(CH,X_V);
      }

      /// <summary>
      /// The handle must refer to a CheckBox, since the descriptor is cast directly.
      /// </summary>
      public static string M_Get_checkbox_text(int X_C)
      {string r = "";
       CheckBox C = (CheckBox)AL4Form.All_descriptors[X_C];
       r=C.Text;
       return r;
      }
      public static void M_Set_checkbox_text(int X_C,string X_T)
      {CheckBox C = (CheckBox)AL4Form.All_descriptors[X_C];
       C.Text=X_T;
      }

      public static int M_Create_edit(Ref_obj/*<Edit>*/ X_E,string X_Password,bool X_Read)
      {int FH = 0;
        int r = 0;
        FH=((C_Form)((C_Control)X_E.Obj).F_Form_.Obj).F_Handle;
       r=AL4Form.Do_Create_edit(FH,X_E,X_Password,X_Read);
       return r;
      }

      public static string M_Get_edit_selection(int X_E)
      {string r = "";
       r=AL4Form.Do_Get_edit_selection(X_E);
       return r;
      }
      public static int M_Get_edit_selection_start(int X_E)
      {int r = 0;
       TextBox TB = (TextBox)AL4Form.All_descriptors[X_E];
       r=TB.SelectionStart;
       return r;
      }

      public static int M_Get_edit_selection_length(int X_E)
      {int r = 0;
       TextBox TB = (TextBox)AL4Form.All_descriptors[X_E];
       r=TB.SelectionLength;
       return r;
      }
      /// <summary>
      /// The start is set before the length because SelectionLength counts from the current
      /// SelectionStart.
      /// </summary>
      public static void M_Set_edit_selection_range(int X_E,int X_Start,int X_Length)
      {TextBox TB = (TextBox)AL4Form.All_descriptors[X_E];
       TB.SelectionStart=X_Start;
       TB.SelectionLength=X_Length;
      }

      public static void M_Set_edit_selection(int X_E,string X_Text)
      {AL4Form.Do_Set_edit_selection(X_E,X_Text);
      }

      public static void M_Set_edit_max_len(int X_E,int X_V)
      {AL4Form.Do_Set_edit_max_len(X_E,X_V);
      }

      /// <summary>
      /// Reads option letters from X_S. An 'R' makes the memo read-only. A missing 'H' passes true
      /// for X_No_h and a missing 'V' passes true for X_No_v. For example, "RV" gives read-only,
      /// X_No_h true and X_No_v false.
      /// </summary>
      public static int M_Create_memo(Ref_obj/*<Memo>*/ X_M,string X_S)
      {int r = 0;
       r=M_do_create_memo(((C_Form)((C_Control)X_M.Obj).F_Form_.Obj).F_Handle,
                                   X_M,
                                   X_S.Contains<char>('R'),
                                   !X_S.Contains<char>('H'),
                                   !X_S.Contains<char>('V'));
       return r;
      }
      public static int M_do_create_memo(int X_Form,Ref_obj/*<Memo>*/ X_M,bool X_Read,bool X_No_h,bool X_No_v)
      {int r = 0;
       r=AL4Form.Do_Create_memo(X_Form,X_M,X_Read,X_No_h,X_No_v);
       return r;
      }

      /// <summary>
      /// This capability query and M_Memo_supports_text_limit both report true for this backend.
      /// </summary>
      public static bool M_Memo_supports_lines()
      {bool r = false;
       r=true;
       return r;
      }
      public static string M_Get_memo_item(int X_M,int X_Row)
      {string r = "";
       r=AL4Form.Do_Get_memo_item(X_M,X_Row);
       return r;
      }
      public static void M_Set_memo_item(int X_M,int X_Row,string X_V)
      {AL4Form.Do_Set_memo_item(X_M,X_Row,X_V);
      }
      public static string M_Get_memo_selection(int X_M)
      {string r = "";
       r=AL4Form.Do_Get_memo_selection(X_M);
       return r;
      }
      public static void M_Set_memo_selection(int X_M,string X_Text)
      {AL4Form.Do_Set_memo_selection(X_M,X_Text);
      }
      public static int M_Get_memo_count_lines(int X_M)
      {int r = 0;
       r=AL4Form.Do_Get_memo_count_lines(X_M);
       return r;
      }

      public static bool M_Memo_supports_text_limit()
      {bool r = false;
       r=true;
       return r;
      }
      public static void M_Set_memo_max_len(int X_M,int X_V)
      {AL4Form.Do_Set_memo_max_len(X_M,X_V);
      }

      /// <summary>
      /// Returns the selection as character offsets: From is SelectionStart and To is From plus
      /// SelectionLength, so start 5 with length 3 gives 5..8. The line fields keep their default
      /// values.
      /// </summary>
      public static Ref_obj/*<St_from_to>*/ M_Get_memo_range_sel(int X_M)
      {Ref_obj/*<St_from_to>*/ r = C_Control.St_from_to.New();
       AL4_object.Object_assign_hard(ref r,C_Control.St_from_to.New().Obj);
       ((C_Control.St_from_to)r.Obj.write).f_From=M_get_memo_sel(X_M,true);
       ((C_Control.St_from_to)r.Obj.write).f_To=((C_Control.St_from_to)r.Obj).f_From + M_get_memo_sel(X_M,false) ;
       return r;
      }
      /// <summary>
      /// Memo handles are cast to TextBox. X_Start selects the start offset; otherwise the
      /// selection length is returned.
      /// </summary>
      public static int M_get_memo_sel(int X_H,bool X_Start)
      {int r = 0;
        TextBox TB = (TextBox)AL4Form.All_descriptors[X_H];
       if (X_Start)
        {r=TB.SelectionStart;
        }
        else
        {r=TB.SelectionLength;
        }
       return r;
      }

      /// <summary>
      /// Passes the line and column pairs of the range through to the worker below.
      /// </summary>
      public static void M_Set_memo_range_sel(int X_M,/*rval*/Ref_obj/*<St_from_to>*/ X_R)
      {M_do_Set_memo_range_sel(X_M,((C_Control.St_from_to)X_R.Obj).f_Line_from,((C_Control.St_from_to)X_R.Obj).f_Line_to,((C_Control.St_from_to)X_R.Obj).f_From,((C_Control.St_from_to)X_R.Obj).f_To);
      }
      /// <summary>
      /// Converts each line and column pair to a character index with char_index_from_pos. The
      /// start is assigned first so the length can be computed against it, for example start index
      /// 10 and end index 25 give length 15.
      /// </summary>
      public static void M_do_Set_memo_range_sel(int X_M,int X_Line_fr,int X_Line_to,int X_Fr,int X_To)
      {TextBox TB = (TextBox)AL4Form.All_descriptors[X_M];
       TB.SelectionStart=AL4Form.char_index_from_pos(TB,X_Line_fr,X_Fr);
       TB.SelectionLength=AL4Form.char_index_from_pos(TB,X_Line_to,X_To)-TB.SelectionStart;
      }

      public static int M_Create_listbox(Ref_obj/*<Listbox>*/ X_L,bool X_Multi)
      {int r = 0;
       r=M_do_create_listbox(((C_Form)((C_Control)X_L.Obj).F_Form_.Obj).F_Handle,X_L,X_Multi);
       return r;
      }
      public static int M_do_create_listbox(int X_F,Ref_obj/*<Listbox>*/ X_L,bool X_Multi)
      {int r = 0;
       if (X_F==0) return r;
       r=AL4Form.Do_Create_listbox(X_F,X_L,X_Multi);
       return r;
      }

      /// <summary>
      /// Handle 0 is ignored; otherwise every item is removed.
      /// </summary>
      public static void M_Listbox_clear(int X_H)
      {if (X_H==0) return;
       ListBox LB = (ListBox)AL4Form.All_descriptors[X_H];
       LB.Items.Clear();
      }
      /// <summary>
      /// Handle 0 or an index out of range gives the empty string. Items that are not strings are
      /// converted with ToString.
      /// </summary>
      public static string M_Get_listbox_item(int X_L,int X_Index)
      {string r = "";
       if (X_L==0) return r;
       ListBox LB = (ListBox)AL4Form.All_descriptors[X_L];
       if (X_Index<0 || X_Index>=LB.Items.Count) return "";
       object o = LB.Items[X_Index];
       if (o is String)
        {r=o as String;
        }
        else
        {r=o.ToString();
        }
       return r;
      }
      /// <summary>
      /// Writes are ignored for handle 0 and for indexes outside 0..Count-1; no item is appended.
      /// </summary>
      public static void M_Set_listbox_item(int X_L,int X_Index,string X_Value)
      {if (X_L==0) return;
       ListBox LB = (ListBox)AL4Form.All_descriptors[X_L];
       if (X_Index<0 || X_Index>=LB.Items.Count) return;
       LB.Items[X_Index]=X_Value;
      }
      public static int M_Get_listbox_count(int X_L)
      {int r=0;
       if (X_L==0) return r;
       ListBox LB = (ListBox)AL4Form.All_descriptors[X_L];
       r=LB.Items.Count;
       return r;
      }
      /// <summary>
      /// Returns the index of the appended item, which is the new count minus 1. Handle 0 returns
      /// 0.
      /// </summary>
      public static int M_Listbox_add_item(int X_L,string X_Value)
      {int r = 0;
       if (X_L==0) return r;
       ListBox LB = (ListBox)AL4Form.All_descriptors[X_L];
       LB.Items.Add(X_Value);
       r=LB.Items.Count-1;
       return r;
      }
      /// <summary>
      /// An index equal to the count appends at the end. An index outside 0..Count returns -1,
      /// while handle 0 returns 0.
      /// </summary>
      public static int M_Listbox_insert_item(int X_L,int X_Index,string X_Value)
      {int r = 0;
       if (X_L==0) return r;
       ListBox LB = (ListBox)AL4Form.All_descriptors[X_L];
       if (X_Index<0 || X_Index>LB.Items.Count) return -1;
       LB.Items.Insert(X_Index,X_Value);
       r=X_Index;
       return r;
      }
      public static void M_Listbox_delete_item(int X_L,int X_Index)
      {if (X_L==0) return;
       ListBox LB = (ListBox)AL4Form.All_descriptors[X_L];
       if (X_Index<0 || X_Index>=LB.Items.Count) return;
       LB.Items.RemoveAt(X_Index);
      }

      /// <summary>
      /// In a single-selection list, selecting sets SelectedIndex, which replaces any previous
      /// choice. Deselecting, and any change in a multi-selection list, goes through
      /// SelectedIndices. Indexes out of range are ignored.
      /// </summary>
      public static void M_Listbox_select_item(Ref_obj/*<Listbox>*/ X_L,int X_Index,bool X_Select)
      {int LH = 0;
       LH=((C_Listbox)X_L.Obj).F_Handle;
       if (LH==0) return;
       ListBox LB = (ListBox)AL4Form.All_descriptors[LH];
       if (X_Index<0 || X_Index>=LB.Items.Count) return;
       if (X_Select && LB.SelectionMode==SelectionMode.One)
        {LB.SelectedIndex=X_Index;
        }
        else
        {
         if (X_Select)
          {LB.SelectedIndices.Add(X_Index);
          }
         else
          {LB.SelectedIndices.Remove(X_Index);
          }
        }
      }
      /// <summary>
      /// Single-selection lists are left untouched. Otherwise every item is selected one by one.
      /// </summary>
      public static void M_Listbox_select_all(Ref_obj/*<Listbox>*/ X_L)
      {int LH = 0;
       LH=((C_Listbox)X_L.Obj).F_Handle;
       if (LH==0) return;
       ListBox LB = (ListBox)AL4Form.All_descriptors[LH];
       if (LB.SelectionMode==SelectionMode.One) return;
       for (int j=0; j<LB.Items.Count; j++)
        {LB.SetSelected(j,true);
        }
      }
      public static void M_Listbox_select_none(Ref_obj/*<Listbox>*/ X_L)
      {int LH = 0;
       LH=((C_Listbox)X_L.Obj).F_Handle;
       if (LH==0) return;
       ListBox LB = (ListBox)AL4Form.All_descriptors[LH];
       LB.ClearSelected();
      }
      public static int M_Listbox_get_sel_count(Ref_obj/*<Listbox>*/ X_L)
      {int LH = 0;
       int r = 0;
        LH=((C_Listbox)X_L.Obj).F_Handle;
       if (LH==0) return r;
       ListBox LB = (ListBox)AL4Form.All_descriptors[LH];
       r=LB.SelectedItems.Count;
       return r;
      }

      /// <summary>
      /// Walking from the last index down means each RemoveAt shifts only items that were already
      /// visited, so every remaining index still matches its selection state.
      /// </summary>
      public static void M_Listbox_delete_selected(Ref_obj/*<Listbox>*/ X_L)
      {int LH = 0;
        LH=((C_Listbox)X_L.Obj).F_Handle;
       if (LH==0) return;
       ListBox L = (ListBox)AL4Form.All_descriptors[LH];
        /*
         * During iteration through L, we change L's context
         * Problem: The last L is the first to be remove, others change, shift
         *          When all is deleted we cant start from the beginning
         *          After selected item all the indexes change
         */
       for (int j=L.Items.Count-1; j>=0; j--)
        {if (L.GetSelected(j))
          {L.Items.RemoveAt(j);
          }
        }
      }

      /// <summary>
      /// Returns the first selected index greater than X_From, or -1 when there is none. Handle 0
      /// returns 0, and a list with no selection returns -1 at once. A negative X_From on a
      /// single-selection list returns SelectedIndex directly. Values below -1 are clamped, so the
      /// scan starts at 0. With items 2 and 5 selected, X_From -1 gives 2, X_From 2 gives 5, and
      /// X_From 5 gives -1.
      /// </summary>
      public static int M_Listbox_get_next_sel(Ref_obj/*<Listbox>*/ X_L,int X_From)
      {int LH = 0;
       int r = 0;
       LH=((C_Listbox)X_L.Obj).F_Handle;
       if (LH==0) return r;
       ListBox LB = (ListBox)AL4Form.All_descriptors[LH];
       if (LB.SelectedItems.Count==0) return -1; // nothing selected
       if (X_From<0 && LB.SelectionMode==SelectionMode.One) return LB.SelectedIndex; // return the one
       if (X_From<-1) X_From=-1;
       for (int i=X_From+1; i<LB.Items.Count; i++)
        {if (i>X_From && LB.GetSelected(i))
          {return i;
          }
        }
       return (r=-1);
      }

      public static int M_Create_combo(Ref_obj/*<Combo>*/ X_C)
      {int r = 0;
       r=M_do_create_combo(((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle,X_C);
       return r;
      }
      public static int M_do_create_combo(int X_F,Ref_obj/*<Combo>*/ X_C)
      {int r = 0;
       r=AL4Form.Do_Create_combo(X_F,X_C);
       return r;
      }

      public static void M_Set_combo_items(int X_C,string X_V)
      {AL4Form.Do_Set_combo_items(X_C,X_V);
      }
      /// <summary>
      /// Handle 0 returns a count of 0 without asking AL4Form; the same guard applies to the
      /// current index below.
      /// </summary>
      public static int M_Get_combo_count_items(int X_C)
      {int r = 0;
       if (X_C==0) return r;
       r=AL4Form.Do_Get_combo_count_items(X_C);
       return r;
      }
      public static string M_Combo_get_item(int X_C,int X_Row)
      {string r = "";
       r=AL4Form.Do_Get_combo_item(X_C,X_Row);
       return r;
      }
      public static void M_Combo_set_item(int X_C,int X_Row,string X_V)
      {AL4Form.Do_Set_combo_item(X_C,X_Row,X_V);
      }
      public static int M_Find_combo_item(int X_C,string X_F)
      {int r = 0;
       r=AL4Form.Do_Find_combo_item(X_C,X_F);
       return r;
      }
      public static int M_Add_combo_item(int X_C,string X_A)
      {int r = 0;
       r=AL4Form.Do_Add_combo_item(X_C,X_A);
       return r;
      }
      public static void M_Insert_combo_item(int X_C,int X_I,string X_A)
      {AL4Form.Do_Insert_combo_item(X_C,X_I,X_A);
      }
      public static int M_Get_combo_current_index(int X_C)
      {int r = 0;
       if (X_C==0) return r;
       r=AL4Form.Do_Get_combo_current_index(X_C);
       return r;
      }
      public static void M_Set_combo_current_index(int X_C,int X_Index)
      {AL4Form.Do_Set_combo_current_index(X_C,X_Index);
      }
      public static string M_Get_combo_selection(int X_C)
      {string r = "";
       r=AL4Form.Do_Get_combo_selection(X_C);
       return r;
      }
      public static void M_Set_combo_selection(int X_C,string X_Text)
      {AL4Form.Do_Set_combo_selection(X_C,X_Text);
      }

      public static void M_Set_combo_max_len(int X_C,int X_V)
      {AL4Form.Do_Set_combo_max_len(X_C,X_V);
      }

      public static int M_Create_date_picker(Ref_obj/*<Date_picker>*/ X_D)
      {int r = 0;
       r=M_do_create_datepicker(((C_Form)((C_Control)X_D.Obj).F_Form_.Obj).F_Handle,X_D);
       return r;
      }
      public static int M_do_create_datepicker(int X_F,Ref_obj/*<Date_picker>*/ X_D)
      {int r = 0;
       r=AL4Form.Do_Create_datepicker(X_F,X_D);
       return r;
      }

      public static Ref_obj/*<St_date_time>*/ M_Get_date_picker_date(int X_D)
      {Ref_obj/*<St_date_time>*/ r = C_Date_time.St_date_time.New();
       AL4_object.Object_assign_hard(ref r,C_Date_time.St_date_time.New().Obj);
       ((C_Date_time.St_date_time)r.Obj.write).f_DT=M_get_date_picker_date1(X_D);
       return r;
      }
      /// <summary>
      /// Converts the picked day to milliseconds counted from the OLE Automation epoch. ToOADate
      /// gives days, which are multiplied by 24 × 3600000. Taking Date first discards the time of
      /// day, so OA day 2 becomes 172800000 whatever the clock time.
      /// </summary>
      public static double M_get_date_picker_date1(int X_D)
      {double r = 0;
       DateTimePicker D = (DateTimePicker)AL4Form.All_descriptors[X_D];
       DateTime dt = D.Value;
       r=dt.Date.ToOADate() * 24 * 3600000.0;
       return r;
      }

      public static void M_Set_date_picker_date(int X_D,/*rval*/Ref_obj/*<St_date_time>*/ X_Value)
      {M_do_set_date_picker_date(X_D,((C_Date_time.St_date_time)X_Value.Obj).f_DT);
      }
      /// <summary>
      /// Reverses the getter by dividing milliseconds back into OA days. A fractional day here sets
      /// a time of day on the picker.
      /// </summary>
      public static void M_do_set_date_picker_date(int X_D,double X_Date)
      {DateTimePicker D = (DateTimePicker)AL4Form.All_descriptors[X_D];
       D.Value=DateTime.FromOADate(X_Date / 24 / 3600000.0);
      }

      public static string M_Get_date_picker_text(int X_D)
      {string r = "";
       r=AL4Form.Do_Get_datepicker_text(X_D);
       return r;
      }

      /// <summary>
      /// This backend always reports a valid date.
      /// </summary>
      public static bool M_Get_date_picker_OK(int X_D)
      {bool r = false;
       r=true;
       return r;
      }

      public static int M_Create_progress_bar(Ref_obj/*<Progress_bar>*/ X_P)
      {int r = 0;
       r=M_do_create_progress(((C_Form)((C_Control)X_P.Obj).F_Form_.Obj).F_Handle,X_P);
       return r;
      }
      public static int M_do_create_progress(int X_F,Ref_obj/*<Progress_bar>*/ X_P)
      {int r = 0;
       r=AL4Form.Do_Create_progress_bar(X_F,X_P);
       return r;
      }

      public static int M_Get_progress_bar_value(int X_P)
      {int r = 0;
       r=AL4Form.Do_Get_progress_bar_progress(X_P);
       return r;
      }
      /// <summary>
      /// The double is truncated toward zero by the int cast, so 42.9 becomes 42. The maximum
      /// setter truncates the same way.
      /// </summary>
      public static void M_Set_progress_bar_value(int X_P,double X_V)
      {AL4Form.Do_Set_progress_bar_progress(X_P,(int)X_V);
      }
      public static double M_Get_progress_bar_maximum(int X_P)
      {double r = 0;
       r=AL4Form.Do_Get_progress_bar_maximum(X_P);
       return r;
      }
      public static void M_Set_progress_bar_maximum(int X_P,double X_V)
      {AL4Form.Do_Set_progress_bar_maximum(X_P,(int)X_V);
      }
      public static int M_Get_progress_bar_minimum(int X_P)
      {int r = 0;
       r=AL4Form.Do_Get_progress_bar_minimum(X_P);
       return r;
      }
      public static void M_Set_progress_bar_minimum(int X_P,int X_V)
      {AL4Form.Do_Set_progress_bar_minimum(X_P,X_V);
      }

      /// <summary>
      /// Takes the popup point stored on the runtime form and shows menu X_M there. The temporary
      /// point is released in finally.
      /// </summary>
      public static void M_Popup_menu(Ref_obj/*<Form>*/ X_F,string X_M)
      {Ref_obj/*<St_point>*/ point = C_Geometry.St_point.New();
        try
        {AL4_object.Object_assign_hard(ref point,((C_Form)X_F.Obj).Do.M_Get_popup_point().Obj);
         M_do_popup_menu(((C_Form)X_F.Obj).F_Handle,X_M,((C_Geometry.St_point)point.Obj).f_X,((C_Geometry.St_point)point.Obj).f_Y);
        }
       finally
        {point.Ref_dec_hard();
        }
      }
      public static void M_do_popup_menu(int X_F,string X_M,double X_X,double X_Y)
      {AL4Form.Do_Popup_menu(X_F,X_M,X_X,X_Y);
      }

      /// <summary>
      /// Creates the timer on the control's form, then applies the interval before the active state
      /// so that the timer starts with the requested period.
      /// </summary>
      public static int M_Create_timer(Ref_obj/*<Timer>*/ X_T,int X_Interval,bool X_Active)
      {int r = 0;
       r=M_do_create_timer(((C_Form)((C_Control)X_T.Obj).F_Form_.Obj).F_Handle,X_T);
       M_Set_timer_interval(r,X_Interval);
       M_Set_timer_active(r,X_Active);
       return r;
      }
      public static int M_do_create_timer(int X_F,Ref_obj/*<Timer>*/ X_T)
      {int r = 0;
       r=AL4Form.Do_Create_timer(X_F,X_T);
       return r;
      }

      public static void M_Set_timer_interval(int X_T,int X_V)
      {AL4Form.Do_Set_timer_interval(X_T,X_V);
      }
      public static void M_Set_timer_active(int X_T,bool X_A)
      {AL4Form.Do_Set_timer_active(X_T,X_A);
      }

      public static void M_Time_BeginPrecision(int X_Prec)
      {AL4Form.Do_Time_BeginPrecision(X_Prec);
      }
      public static void M_Time_EndPrecision(int X_Prec)
      {AL4Form.Do_Time_EndPrecision(X_Prec);
      }

      /// <summary>
      /// Application.DoEvents processes the whole thread's pending message queue, not only one
      /// form's.
      /// </summary>
      public static void M_Process_all_form_messages(int X_H)
      {Application.DoEvents();
      }

      public static Ref_obj/*<St_point>*/ M_Get_form_popup_point(int X_F)
      {Ref_obj/*<St_point>*/ r = C_Geometry.St_point.New();
       AL4_object.Object_assign_hard(ref r,C_Geometry.M_Pt(M_get_form_popup_point1(X_F,true), M_get_form_popup_point1(X_F,false)).Obj);
       return r;
      }
      /// <summary>
      /// Returns a coordinate of the form's stored Popup_point without unit conversion. Handle 0 or
      /// a missing form gives 0.
      /// </summary>
      public static double M_get_form_popup_point1(int X_F,bool X_X)
      {double r = 0;
       if (X_F==0) return r;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return 0;
       if (X_X)
        {r=AF.Popup_point.X;
        }
        else
        {r=AF.Popup_point.Y;
        }
       return r;
      }

      public static Ref_obj/*<St_point>*/ M_Form_get_mouse_point(int X_F)
      {Ref_obj/*<St_point>*/ r = C_Geometry.St_point.New();
       AL4_object.Object_assign_hard(ref r,C_Geometry.M_Pt(M_get_mouse_point(X_F,true), M_get_mouse_point(X_F,false)).Obj);
       return r;
      }
      /// <summary>
      /// Same rules as the popup point, reading the form's stored Mouse_point instead.
      /// </summary>
      public static double M_get_mouse_point(int X_F,bool X_X)
      {double r = 0;
       if (X_F==0) return r;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return 0;
       if (X_X)
        {r=AF.Mouse_point.X;
        }
        else
        {r=AF.Mouse_point.Y;
        }
       return r;
      }

      /// <summary>
      /// Returns the form's stored Mouse_button narrowed to a byte; handle 0 or a missing form
      /// gives 0.
      /// </summary>
      public static byte M_Form_mouse_button(int X_F)
      {byte r = 0;
        if (X_F==0) return r;
       AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
       if (AF==null) return 0;
       r=(byte)AF.Mouse_button;
       return r;
      }

      public static double M_Form_vertical_wheel(int X_F)
      {double r = 0;
        if (X_F==0) return r;
        AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
        if (AF==null) return 0;
        r=AF.Mouse_wheel_vertical;
       return r;
      }
      public static double M_Form_horizontal_wheel(int X_F)
      {double r = 0;
        if (X_F==0) return r;
        AL4Form AF = (AL4Form)AL4Form.All_descriptors[X_F];
        if (AF==null) return 0;
        r=AF.Mouse_wheel_horizontal;
       return r;
      }

      /// <summary>
      /// Fills a two-element real array with the cursor position and builds a point from it. On
      /// OutOfMemoryException the error is reported through Any_exception, rethrown when
      /// Recursion_counter exceeds 1, and otherwise the NONE point is returned. The array is
      /// cleared in finally on every path.
      /// </summary>
      public static Ref_obj/*<St_point>*/ M_Get_mouse_cursor_position()
      {DynAReal mp = new DynAReal();
       Ref_obj/*<St_point>*/ r = C_Geometry.St_point.New();
        try
        {mp.Add(0);
         mp.Add(0);
         M_get_mouse_cursor(mp);
         AL4_object.Object_assign_hard(ref r,C_Geometry.M_Pt(mp.get_real(0),mp.get_real(1)).Obj);
         return r;
        }
       catch (OutOfMemoryException Cpp_it)
        {AL4_system.Any_exception(Cpp_it);
         if (AL4_system.Recursion_counter>1) throw;
         return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
       finally
        {mp.Clear();
        }
      }
      /// <summary>
      /// Cursor.Position is in screen coordinates; each coordinate is converted with Pixels before
      /// storing.
      /// </summary>
      public static void M_get_mouse_cursor(ArrayReal/*of int32*/ X_MP)
      {Point p = Cursor.Position;
       X_MP.set_real(0,AL4Form.Pixels(p.X));
       X_MP.set_real(1,AL4Form.Pixels(p.Y));
      }
      /// <summary>
      /// Moves the system cursor to the runtime position, converted with Points.
      /// </summary>
      public static void M_Set_new_mouse_cursor_position(double X_X,double X_Y)
      {Cursor.Position=new Point(AL4Form.Points(X_X),AL4Form.Points(X_Y));
      }

      public static bool M_Is_mouse_button_pressed(byte X_Button)
      {bool r = false;
       r=AL4Form.Is_mouse_button_pressed(X_Button);
       return r;
      }

      public static bool M_Is_keyboard_key_pressed(int X_Key)
      {bool r = false;
       r=AL4Form.Is_keyboard_key_pressed(X_Key);
       return r;
      }

      /// <summary>
      /// Click events from any control are routed to the owning form's M_click handler.
      /// </summary>
      public static void M_Control_click(Ref_obj/*<Control>*/ X_C)
      {
       ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).Do.M_click();
      }

      /// <summary>
      /// Sets the form's sender to the changed control while the selection change is notified, then
      /// restores the previous sender in finally. Nested notifications therefore see their own
      /// control, and a throwing handler does not leave the wrong sender behind. keep_sender holds
      /// a hard reference to the previous sender for the duration.
      /// </summary>
      public static void M_Control_selection_change(Ref_obj/*<Control>*/ X_C)
      {Ref_obj/*<Control>*/ keep_sender=C_Control.NoneObj_C_Control.hard_link;
       AL4_object.Object_assign_hard(ref keep_sender,((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_sender_.Obj);
        try
        {AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj.write).F_sender_,X_C.Obj);
         C_Form.M_notify_sel_change(((C_Control)X_C.Obj).F_Form_);
        }
       finally
        {AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj.write).F_sender_,keep_sender.Obj);
        }
      }

      public static void M_Begin_animation(int X_H,int X_Count,int X_Interval)
      {/*
        X_H=Screen handle
        X_Count=Count of pics
        X_Interval=Time in 1/100 secs beetween pictures
       */
       AL4Form.Do_begin_animation(X_H,X_Count,X_Interval);
      }

      public static void M_Capture_mouse(int X_H)
      {return;
      }
      public static void M_Release_mouse(int X_H)
      {return;
      }

      public static byte M_Get_column_layout(int X_C)
      {byte r = 0;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       r=(byte)AC.Column_layout;
       return r;
      }

      public static int M_Get_nested_in(int X_C)
      {int r = 0;
       AL4Column AC = (AL4Column)AL4Form.All_descriptors[X_C];
       r=AC.Nested_in;
       return r;
      }

      /// <summary>
      /// Returns the time of the last activity as OA days; M_do_Last_time_set stamps it with the
      /// current local time.
      /// </summary>
      public static double M_get_Last_time_activity()
      {double r = 0;
       r=Screen_handler.Last_time.ToOADate();
       return r;
      }
      public static void M_do_Last_time_set()
      {Screen_handler.Last_time=System.DateTime.Now;
      }

      /// <summary>
      /// Runs before any instance exists and gives DATA a single element holding one space.
      /// </summary>
      static C_AL4_form()
      {
        string[] temp0={" "};
        DATA=new FixAStr(temp0);
      }
    }

}
