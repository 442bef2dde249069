/*
 * Defines the debugger form class: how its instances are built, their field defaults, the shared
 * placeholder instances, a nested three-string record, a do-nothing method set, and the event
 * handlers that all dialogs share. New creates the object and its hard and weak links, points its
 * write target at itself, then fills plain values first and object references second.
 * init_class_C_Debugger must run once before any New call, and so must the same setup of every
 * class whose placeholder New uses. The placeholder sends its writes to a separate dummy and its
 * calls to no-op overrides. Every dialog handler below runs inside a shared recursion-depth
 * counter, and key-down records its sender so key-up can check it.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.WebSockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection.Emit;

using AL4;

namespace AL4_project
{
    public class C_Debugger:C_Form_common
    {
      /// <summary>
      /// Casts the inherited method object to the debugger's method set. This works for the
      /// placeholder instances too, because Noneclass_C_Debugger derives from Methods_C_Debugger.
      /// </summary>
      public new Methods_C_Debugger Do{get{ return (Methods_C_Debugger)DO;}}
      public static int First_localize_item_C_Debugger=504;
      public static C_Debugger NoneObj_C_Debugger;
      public static C_Debugger DummyObj_C_Debugger;
      /// <summary>
      /// For an ordinary instance the write target is the object itself. For the placeholder it is
      /// the dummy instance, so field writes made through it never change the shared placeholder.
      /// </summary>
      public new C_Debugger Write{get{ return (C_Debugger)write;} set{write=value;}}
      /// <summary>
      /// The constructor always installs the real method set. init_class_C_Debugger later swaps it
      /// for the no-op set on the placeholder and the dummy.
      /// </summary>
      public C_Debugger()
       {
        DO=new Methods_C_Debugger(this);
       }
      /// <summary>
      /// The factory for a fully initialised instance. The steps must run in this order: the links
      /// first, then the write target, because both field initialisers store values through Result.
      /// It returns the hard link, not the object.
      /// </summary>
      public static AL4.Ref_obj New()
       {
        C_Debugger temp_object=new C_Debugger();
         temp_object.hard_link=new Ref_obj(temp_object,0);
        temp_object.weak_link=new Ref_obj(temp_object,1);
        temp_object.Write=temp_object;
        Do_init_fields_simple(temp_object);
        Do_init_fields_not_simple(temp_object);
        return temp_object.hard_link;
       }
      /// <summary>
      /// Gives each plain field its starting value. F_Can_stop_long_operation, F_Ask_app_name and
      /// F_Want_show start true, and F_how_to_handle starts as a fixed code string. Every other
      /// field here starts as zero, false or empty.
      /// </summary>
      public static void Do_init_fields_simple(C_Debugger Result)
       {
       Result.F_Alias ="";
       Result.F_Handle =0;
       Result.F_in_construct =false;
       Result.F_local_window_handle =0;
       Result.F_local_caption ="";
       Result.F_No_frame =false;
       Result.F_No_borders =false;
       Result.F_Custom_colors =false;
       Result.F_Custom_foreground =0;
       Result.F_Custom_background =0;
       Result.F_want_width =0;
       Result.F_want_height =0;
       Result.F_min_w =0;
       Result.F_min_h =0;
       Result.F_local_form_visible =false;
       Result.F_reason_closing =0;
       Result.F_Do_not_close =false;
       Result.F_is_closed =false;
       Result.F_Closed =false;
       Result.F_menu_alias ="";
       Result.F_tracking_menu_sel =false;
       Result.F_Current_column ="";
       Result.F_r_vertical_wheel =0;
       Result.F_count_sel_change =0;
       Result.F_any_change_handling =false;
       Result.F_level_event =0;
       Result.F_level_inc_on_event_kind =0;
       Result.F_need_any_change =false;
       Result.F_suspended_count =0;
       Result.F_any_change_while_suspended =false;
       Result.F_adjust_horizontal_controls =false;
       Result.F_Can_stop_long_operation =true;
       Result.F_In_long_operation =0;
       Result.F_how_to_handle ="kiiqiqqqqqssssskkkqkkiiiqqk";
       Result.F_Current_event =0;
       Result.F_Alias_current_event ="";
       Result.F_loaded_bounds =false;
       Result.F_local_form_state =0;
       Result.F_in_process_count =0;
       Result.F_Ready =false;
       Result.F_Answer ="";
       Result.F_total_adj =0;
       Result.F_anchoring =0;
       Result.F_Ask_app_name =true;
       Result.F_Ask_caption ="";
       Result.F_Hint ="";
       Result.F_Stopped_on_fun =0;
       Result.F_Stopped_at_line =0;
       Result.F_Stopped_pos =0;
       Result.F_Class_stopped ="";
       Result.F_Want_show =true;
       Result.F_Sorting_var =0;
       Result.F_Descending =false;
       }
      /// <summary>
      /// Points each reference field at its class's placeholder and gives each dynamic array its
      /// default element. If a referenced class's NoneObj has not been set up yet, reading
      /// .hard_link on it throws NullReferenceException, so those classes must be initialised
      /// first.
      /// </summary>
      public static void Do_init_fields_not_simple(C_Debugger Result)
       {
       Result.F_Child =new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
       Result.F_Screen_=C_Screen.NoneObj_C_Screen.hard_link;
       Result.F_local_form_bounds=C_Geometry.St_rect.New();
       Result.F_local_monitors =new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
       Result.F_sender_=C_Control.NoneObj_C_Control.hard_link;
       Result.F_current_modal_dialog_=C_Form.NoneObj_C_Form.hard_link;
       Result.F_columns =new DynAInt();
       Result.F_aliases =new DynAStr();
       Result.F_aligns =new DynABool();
       Result.F_Default_button=C_Button.NoneObj_C_Button.hard_link;
       Result.F_Cancel_button=C_Button.NoneObj_C_Button.hard_link;
       Result.F_Key=C_Form.St_key_info.New();
       Result.F_grayable =new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
       Result.F_can_hide =new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
       Result.F_stack_senders =new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
       Result.F_stack_kinds =new DynAByte();
       Result.F_queue_events =new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
       Result.F_handling_events =new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
       Result.F_parent_form_=C_Form.NoneObj_C_Form.hard_link;
       Result.F_last_c=C_Control.NoneObj_C_Control.hard_link;
       Result.F_Ask_size=C_Geometry.St_point.New();
       Result.F_on_wh=C_Control.NoneObj_C_Control.hard_link;
       Result.F_reactivate=C_Control.NoneObj_C_Control.hard_link;
       Result.F_timer_reactivate=C_Timer.NoneObj_C_Timer.hard_link;
       Result.F_Stack=C_Paint_table.NoneObj_C_Paint_table.hard_link;
       Result.F_Label_1=C_Label.NoneObj_C_Label.hard_link;
       Result.F_Local_var=C_Paint_table.NoneObj_C_Paint_table.hard_link;
       Result.F_Step_in=C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
       Result.F_Step_over=C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
       Result.F_Trace_to_br=C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
       Result.F_P_Hints=C_Paintbox.NoneObj_C_Paintbox.hard_link;
       Result.F_Button_close=C_Button.NoneObj_C_Button.hard_link;
       Result.F_Timer_periodic=C_Timer.NoneObj_C_Timer.hard_link;
       Result.F_Run_wo_br=C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
       Result.F_Trace_out_fun=C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
       Result.F_Run_out_of_level=C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
       Result.F_Label_2=C_Label.NoneObj_C_Label.hard_link;
       Result.F_Hex_view=C_Checkbox.NoneObj_C_Checkbox.hard_link;
       Result.F_Copy=C_Button.NoneObj_C_Button.hard_link;
       Result.F_Label_3=C_Label.NoneObj_C_Label.hard_link;
       Result.F_Trace_to_line=C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
       Result.F_Ide_=C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
       Result.F_last_stopped=C_Date_time.St_date_time.New();
       Result.F_Functions =new DynAStr();
       Result.F_stopped =new DynAStr();
       // The default element of this array is the nested record's placeholder, so
       // St_stopped_record must be initialised before the first New.
       Result.F_prev_stopped =new DynAObjHard(C_Debugger.St_stopped_record.NoneObj_St_stopped_record.hard_link);
       Result.F_sorter=C_Sort_var.NoneObj_C_Sort_var.hard_link;
       Result.F_down_pos=C_Geometry.St_point.New();
       }
      /// <summary>
      /// Builds the bare object and its links but skips both field initialisers.
      /// init_class_C_Debugger uses it for the placeholder and the dummy, whose fields keep only
      /// their declaration defaults.
      /// </summary>
      public static AL4.Ref_obj New_nofields()
       {
        C_Debugger temp_object=new C_Debugger();
         temp_object.hard_link=new Ref_obj(temp_object,2);
        temp_object.weak_link=new Ref_obj(temp_object,1);
        temp_object.Write=temp_object;
        return temp_object.hard_link;
       }
      /// <summary>
      /// Same as New, then hands the new object to owner through Owned_by. The hard link is
      /// returned as before.
      /// </summary>
      public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
       {
        AL4.Ref_obj Result=New();
        Result.Obj.Owned_by(owner);
        return Result;
       }
      /// <summary>
      /// The order of steps matters. The placeholder must exist before its write target can be set
      /// to the dummy. Both instances then replace the real method set from the constructor with
      /// the no-op set, so calls through them do nothing.
      /// </summary>
      public static void init_class_C_Debugger()
       {
        NoneObj_C_Debugger=(C_Debugger)New_nofields().Obj;
        // The placeholder's hard-link count is set to -1, and Is_NONE_object marks it as the
        // placeholder.
        NoneObj_C_Debugger.hard_link.Count=-1;
        NoneObj_C_Debugger.Is_NONE_object=true;
        DummyObj_C_Debugger=(C_Debugger)New_nofields().Obj;
        NoneObj_C_Debugger.write=DummyObj_C_Debugger;
        NoneObj_C_Debugger.DO=new Noneclass_C_Debugger(NoneObj_C_Debugger);
        DummyObj_C_Debugger.DO=new Noneclass_C_Debugger(DummyObj_C_Debugger);
       }
      /// <summary>
      /// The base-class placeholder is the C_Form_common one. The instance placeholder is this
      /// class's own.
      /// </summary>
      public override AL4.AL4_object NONE_base_obj(){return C_Form_common.NoneObj_C_Form_common;}
      public override AL4.Ref_obj NONE_obj_instance(){return NoneObj_C_Debugger.hard_link;}
      /// <summary>
      /// Returns whatever C_String_functions.M_Remove_ending produces for S and E. Nothing else is
      /// done to the input.
      /// </summary>
      public static string M_re(string X_S, string X_E)
       {
        string Result="";
        Result=C_String_functions.M_Remove_ending(X_S,X_E);
        return Result;
       }
      /// <summary>
      /// Returns true when every character of V is a digit, allowing one leading minus sign. It
      /// stops and returns false at the first character outside the range. For example, "-12" sets
      /// start to 1 and checks "1" and "2", giving true, while "1a" returns false at "a". If
      /// nothing follows the optional minus sign, the loop does not run and the result is true.
      /// </summary>
      public static bool M_only_digits(string X_V)
       {
        long start=0;
        bool Result=false;
        if("-".Equals(AL4_system.Single_symbol(X_V,0)))
          start=1;
        for(long i=start;i<X_V.Length;i++)
         {
          // Each character uses up one unit of the global activity counter. When the counter drops
          // below zero, check_long_operation is called, so long inputs are checked periodically.
          if((AL4_system.global_activity_counter=AL4_system.global_activity_counter-1)<0)AL4_system.check_long_operation();
          // Characters are compared as one-character strings. One that sorts before "0" or after
          // "9" ends the scan with Result still false.
          if("0".CompareTo(AL4_system.Single_symbol(X_V,(int)i))>0||AL4_system.Single_symbol(X_V,(int)i).CompareTo("9")>0)
            return Result;
         }
        Result=true;
        return Result;
       }
      public string F_Class_stopped="";
      /// <summary>
      /// Three quoted names, in index order, for the sort-setting values.
      /// </summary>
      public static string[] Names_E_sort_var={"'NO_SORT'","'BY_TYPE'","'BY_NAME'"};
      public static AL4.FixAStr DATA=new AL4.FixAStr(new string[]{""});
      public AL4.Ref_obj F_Stack;
      public AL4.Ref_obj F_Label_1;
      public AL4.Ref_obj F_Local_var;
      public AL4.Ref_obj F_Step_in;
      public AL4.Ref_obj F_Step_over;
      public AL4.Ref_obj F_Trace_to_br;
      public AL4.Ref_obj F_P_Hints;
      public AL4.Ref_obj F_Button_close;
      public AL4.Ref_obj F_Timer_periodic;
      public AL4.Ref_obj F_Run_wo_br;
      public AL4.Ref_obj F_Trace_out_fun;
      public AL4.Ref_obj F_Run_out_of_level;
      public AL4.Ref_obj F_Label_2;
      public AL4.Ref_obj F_Hex_view;
      public AL4.Ref_obj F_Copy;
      public AL4.Ref_obj F_Label_3;
      public AL4.Ref_obj F_Trace_to_line;
      public AL4.Ref_obj F_Ide_;
      public AL4.Ref_obj F_last_stopped;
      public long F_Stopped_on_fun;
      public long F_Stopped_at_line;
      public long F_Stopped_pos;
      public bool F_Want_show;
      public AL4.DynAStr F_Functions;
      public AL4.DynAStr F_stopped;
      /// <summary>
      /// A hard-reference array of stopped records whose default element is the record placeholder.
      /// </summary>
      public AL4.DynAObjHard F_prev_stopped;
      public AL4.Ref_obj F_sorter;
      public AL4.Ref_obj F_down_pos;
      public byte F_Sorting_var;
      public bool F_Descending;
      /// <summary>
      /// A record of three strings, T, N and V, that has the same factory and placeholder scheme as
      /// the outer class.
      /// </summary>
      public class St_stopped_record:Structure_any
       {
        public string f_T;
        public string f_N;
        public string f_V;
        public static St_stopped_record NoneObj_St_stopped_record;
        public static St_stopped_record DummyObj_St_stopped_record;
        public St_stopped_record()
         {
          f_T="";
          f_N="";
          f_V="";
         }
        public new St_stopped_record Write{get{ return (St_stopped_record)write;} set{write=value;}}
        /// <summary>
        /// Makes an independent record through New_nofields and copies the three strings into it.
        /// The new record's own links are used, so the clone shares no links with this one.
        /// </summary>
        public override Ref_obj Clone()
         {
          AL4.Ref_obj save_Result=New_nofields();
          ((St_stopped_record)save_Result.Obj).f_T=f_T;
          ((St_stopped_record)save_Result.Obj).f_N=f_N;
          ((St_stopped_record)save_Result.Obj).f_V=f_V;
          return save_Result;
         }
        public static AL4.Ref_obj New()
         {
          St_stopped_record temp_object=new St_stopped_record();
           temp_object.hard_link=new Ref_obj(temp_object,1);
          temp_object.weak_link=new Ref_obj(temp_object,1);
          temp_object.Write=temp_object;
          Do_init_fields_simple(temp_object);
          Do_init_fields_not_simple(temp_object);
          return temp_object.hard_link;
         }
        public static void Do_init_fields_simple(St_stopped_record Result)
         {
         Result.f_T ="";
         Result.f_N ="";
         Result.f_V ="";
         }
        public static void Do_init_fields_not_simple(St_stopped_record Result)
         {
         }
        /// <summary>
        /// The constructor has already set the three strings to empty, so skipping the field
        /// initialisers leaves the same values as New.
        /// </summary>
        public static AL4.Ref_obj New_nofields()
         {
          St_stopped_record temp_object=new St_stopped_record();
           temp_object.hard_link=new Ref_obj(temp_object,1);
          temp_object.weak_link=new Ref_obj(temp_object,1);
          temp_object.Write=temp_object;
          return temp_object.hard_link;
         }
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
         {
          AL4.Ref_obj Result=New();
          Result.Obj.Owned_by(owner);
          return Result;
         }
        /// <summary>
        /// As with the outer class, the placeholder's write target is a separate dummy record, and
        /// its hard-link count is -1.
        /// </summary>
        public static void init_class_St_stopped_record()
         {
          NoneObj_St_stopped_record=(St_stopped_record)New_nofields().Obj;
          NoneObj_St_stopped_record.hard_link.Count=-1;
          NoneObj_St_stopped_record.Is_NONE_object=true;
          DummyObj_St_stopped_record=(St_stopped_record)New_nofields().Obj;
          NoneObj_St_stopped_record.write=DummyObj_St_stopped_record;
         }
        /// <summary>
        /// Returns null, so no base-class placeholder sits above this record.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj(){return null;}
        public override AL4.Ref_obj NONE_obj_instance(){return NoneObj_St_stopped_record.hard_link;}
       }
    }
   /// <summary>
   /// The method set used by the C_Debugger placeholder and dummy. Every override here does
   /// nothing, and those that need a result return 0, so calls on the placeholder have no effect.
   /// </summary>
   public class Noneclass_C_Debugger:Methods_C_Debugger
    {
      public Noneclass_C_Debugger(C_Debugger obj_this):base(obj_this){}
      public override void Erase()
        {
        }
      public override void M_before_CONSTRUCT()
        {
        }
      public override void M_after_CONSTRUCT()
        {
        }
      public override byte M_closing()
        {
         return 0;
        }
      public override void M_timer()
        {
        }
      public override long M_find_var(string X_Name)
        {
         return 0;
        }
      public override void M_load_functions(AL4.ArrayStr X_Al4)
        {
        }
      public override void M_Make_stopped_line_visible(string X_Fun, long X_Line, long X_P)
        {
        }
      public override void M_fill_stack(AL4.ArrayStr X_stopped)
        {
        }
      public override void M_fill_vars(AL4.ArrayStr X_stopped)
        {
        }
      public override void M_moved()
        {
        }
      public override void M_resize()
        {
        }
      public override void M_shown()
        {
        }
      public override void M_click()
        {
        }
      public override void M_Do_click(string X_Alias, bool X_Shift)
        {
        }
      public override byte M_key_down()
        {
         return 0;
        }
      public override void M_Key_command(long X_Code, bool X_Shift)
        {
        }
      public override void M_Do_run_out_of_level(AL4.ArrayStr X_Br)
        {
        }
      public override void M_Do_step_in(AL4.ArrayStr X_Br)
        {
        }
      public override void M_Do_step_over(AL4.ArrayStr X_Br)
        {
        }
      public override void M_Do_trace_to_br(AL4.ArrayStr X_Br)
        {
        }
      public override void M_Do_trace_out(AL4.ArrayStr X_Br)
        {
        }
      public override void M_selection_change()
        {
        }
      public override void M_value_change()
        {
        }
      public override void M_mouse_down()
        {
        }
      public override void M_mouse_up()
        {
        }
      public override void M_paint()
        {
        }
      public override void M_menu_item()
        {
        }
      public override void M_paint_item()
        {
        }
    }
   public class Methods_C_Dialog_common:Methods_C_Dialog
    {
      /// <summary>
      /// When the method object is not bound to a dialog, for example after the parameterless
      /// constructor, THIS falls back to the dialog placeholder instead of returning null.
      /// </summary>
      public new C_Dialog_common THIS{get{ if(This_obj==null){return C_Dialog_common.NoneObj_C_Dialog_common;}return (C_Dialog_common)This_obj;}}
      public Methods_C_Dialog_common(C_Dialog_common obj_this)
        {
         This_obj=obj_this;
        }
      public Methods_C_Dialog_common()
        {
        }
      /// <summary>
      /// Runs the base setup first, then applies custom colours and the minimum size. Later code
      /// reads fields through .Obj and writes them through .write, so on a placeholder the writes
      /// land in its dummy.
      /// </summary>
      public override void CONSTRUCT()
        {
         base.CONSTRUCT();
         // This pattern recurs in every handler below. The depth is checked before the increment,
         // so a throw here needs no decrement. In the catch, the counter still includes this
         // frame, so a value above 1 means an outer frame exists: the exception is rethrown there
         // and only swallowed at the outermost level. The finally always undoes the increment,
         // including after an early return.
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           C_Form_common.M_Specify_custom_colors(THIS.hard_link);
           ((C_Dialog_common)THIS.hard_link.Obj.write).F_min_w=C_Global_var.M_Get("Min_width_all_dialogs");
           ((C_Dialog_common)THIS.hard_link.Obj.write).F_min_h=C_Global_var.M_Get("Min_height_all_dialogs");
           // The dialog-wide minimum width and height have just been read. Only when both are near
           // zero are the form-wide minimums used instead. For example, dialog values 0 and 0 with
           // form values 300 and 200 give a minimum of 300 by 200 before conversion.
           if(C_Mathematics.M_Near(((C_Dialog_common)THIS.hard_link.Obj).F_min_w,((C_Dialog_common)THIS.hard_link.Obj).F_min_h)&&C_Mathematics.M_Near(((C_Dialog_common)THIS.hard_link.Obj).F_min_h,0))
            {
              ((C_Dialog_common)THIS.hard_link.Obj.write).F_min_w=C_Global_var.M_Get("Min_width_all_forms");
              ((C_Dialog_common)THIS.hard_link.Obj.write).F_min_h=C_Global_var.M_Get("Min_height_all_forms");
            }
           // The size is converted with M_Points and applied only if at least one dimension is
           // positive. It is left alone when both are zero or negative.
           if(((C_Dialog_common)THIS.hard_link.Obj).F_min_w>0||((C_Dialog_common)THIS.hard_link.Obj).F_min_h>0)
              THIS.Do.M_Set_size_min(C_AL4_form.M_Points(((C_Dialog_common)THIS.hard_link.Obj).F_min_w),C_AL4_form.M_Points(((C_Dialog_common)THIS.hard_link.Obj).F_min_h));
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// Styles the header only when the sender converts to a paint table. As_obj returns the
      /// paint-table placeholder for other senders, and Is_none then skips the call.
      /// </summary>
      public override void M_Get_info()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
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
           // The hints box is painted with the current hint text, and painting stops there. The
           // return still runs the finally, so the counter is decremented.
           if("P_HINTS".Equals(THIS.Do.M_sender_alias()))
             {
              C_Form_common.M_Paint_hints(THIS.hard_link,((C_Dialog_common)THIS.hard_link.Obj).F_Hint);
              return ;
             }
           // The focus frame is drawn only on a line-painting control that is also the active
           // control. Any other sender, or an inactive one, is left unpainted here.
           if(AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_lines.NoneObj_C_Paint_lines.hard_link))||THIS.Do.M_Get_active().Obj!=THIS.Do.M_sender().Obj)
              return ;
           C_Form_common.M_Draw_focus_frame(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_lines.NoneObj_C_Paint_lines.hard_link));
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// All item painting is handed to C_Form_common with the sender, and nothing here depends on
      /// which control sent it.
      /// </summary>
      public override void M_paint_item()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           C_Form_common.M_Common_paint_item(THIS.Do.M_sender());
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// The stored hint is replaced by the text for the control under the mouse. The old hint is
      /// passed in as well, and the base handler runs afterwards.
      /// </summary>
      public override void M_mouse_move()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           ((C_Dialog_common)THIS.hard_link.Obj.write).F_Hint=C_Form_common.M_Hint_on_control_under_mouse(THIS.hard_link,((C_Dialog_common)THIS.hard_link.Obj).F_Hint);
           base.M_mouse_move();
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// The base handler runs first, but its return value is discarded. The result comes from
      /// C_Form_common.M_Do_mouse_wheel.
      /// </summary>
      public override bool M_mouse_wheel()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         bool Result=false;
         try
          {
           base.M_mouse_wheel();
           Result=C_Form_common.M_Do_mouse_wheel(THIS.hard_link);
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         // Reached only when a too-deep-recursion exception was swallowed at the outermost level.
         // The handler then reports false.
         return false;
        }
      /// <summary>
      /// Records the control that received key-down in F_on_wh for M_key_up to compare. If
      /// C_Form_common.M_Handle_key takes the key, the base handler is skipped and the result is 0.
      /// </summary>
      public override byte M_key_down()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         byte Result=0;
         try
          {
           AL4_object.Object_assign_hard(ref ((C_Dialog_common)THIS.hard_link.Obj.write).F_on_wh,THIS.Do.M_sender().Obj);
           ((C_Dialog_common)THIS.hard_link.Obj).F_on_wh.Ref_dec_hard();
           if(!C_Form_common.M_Handle_key(THIS.hard_link))
             Result=base.M_key_down();
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         // Reached only after a swallowed recursion exception, in which case the result is 0.
         return 0;
        }
      /// <summary>
      /// Records the sender in F_on_wh in the same way as key-down, then always defers to the base
      /// handler.
      /// </summary>
      public override byte M_key_press()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         byte Result=0;
         try
          {
           AL4_object.Object_assign_hard(ref ((C_Dialog_common)THIS.hard_link.Obj.write).F_on_wh,THIS.Do.M_sender().Obj);
           ((C_Dialog_common)THIS.hard_link.Obj).F_on_wh.Ref_dec_hard();
           Result=base.M_key_press();
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         // Reached only after a swallowed recursion exception, in which case the result is 0.
         return 0;
        }
      public override byte M_key_up()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         byte Result=0;
         try
          {
           // A key-up from a control other than the one that got key-down goes only to the base
           // handler, unless the special code in F_Key is one of 37, 38, 39 or 40. For example,
           // key-down on control A, key-up on B, and special code 13 skip M_Handle_after_key.
           if(((C_Dialog_common)THIS.hard_link.Obj).F_on_wh.Obj!=THIS.Do.M_sender().Obj&&!AL4_system.ArrayContains(new long[]{37,39,38,40},((C_Form.St_key_info)((C_Dialog_common)THIS.hard_link.Obj).F_Key.Obj).f_Special))
             {
              Result=base.M_key_up();
              return Result;
             }
           // Otherwise C_Form_common.M_Handle_after_key gets the first chance. The base handler
           // runs only if that call returns false.
           if(!C_Form_common.M_Handle_after_key(THIS.hard_link))
              Result=base.M_key_up();
           return Result;
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
         // Reached only after a swallowed recursion exception, in which case the result is 0.
         return 0;
        }
      /// <summary>
      /// Passes the reactivation control, its timer and the sender to the common timer handler
      /// before the base handler runs.
      /// </summary>
      public override void M_timer()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           C_Form_common.M_Common_timer(((C_Dialog_common)THIS.hard_link.Obj).F_reactivate,((C_Dialog_common)THIS.hard_link.Obj).F_timer_reactivate,THIS.Do.M_sender());
           base.M_timer();
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// Only the default and cancel buttons end the dialog, through M_ready with the button's
      /// alias. Clicks on other controls do nothing here. The sender is cast to C_Control for its
      /// alias.
      /// </summary>
      public override void M_click()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           if(THIS.Do.M_sender().Obj==((C_Dialog_common)THIS.hard_link.Obj).F_Default_button.Obj||THIS.Do.M_sender().Obj==((C_Dialog_common)THIS.hard_link.Obj).F_Cancel_button.Obj)
              THIS.Do.M_ready(((C_Control)THIS.Do.M_sender().Obj).F_Alias);
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// Focus entry and exit are both handed to C_Form_common with the sender.
      /// </summary>
      public override void M_enter()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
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
      /// <summary>
      /// A double-click on a turtle-drawn control fires its click again, so each press of the pair
      /// acts as a click. Other senders ignore double-clicks.
      /// </summary>
      public override void M_mouse_double_click()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           if(!AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))
              ((C_Control)THIS.Do.M_sender().Obj).Do.M_Click();
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// Sets the smallest size, in device pixels, to which the dialog can be made.
      /// </summary>
      public virtual void M_Set_size_min(int X_W,int X_H)
        {
         C_AL4_form.M_Set_form_min_size(THIS.F_Handle,X_W,X_H);
        }
      /// <summary>
      /// Returns an empty prefix here, and overrides can supply one.
      /// </summary>
      public virtual string M_prefix_text_hint(AL4.Ref_obj X_c)
        {
         string Result="";
         return Result;
        }
      /// <summary>
      /// While a modal dialog is recorded for this form, activating the form brings that dialog's
      /// window to the foreground instead.
      /// </summary>
      public override void M_activated()
        {
         if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)throw new AL4.TooDeepRecursionException();
         AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter+1);
         try
          {
           if(!AL4_system.Is_none(((C_Dialog_common)THIS.hard_link.Obj).F_current_modal_dialog_))
              C_Alien_windows.M_Set_foreground(((C_Form)((C_Dialog_common)THIS.hard_link.Obj).F_current_modal_dialog_.Obj).Do.M_Window_handle());
          }
         catch (TooDeepRecursionException exc) {AL4_system.Any_exception(exc);if(AL4_system.Recursion_counter>1)throw;}
//Recursion
         finally {AL4_system.Recursion_counter=(long)(AL4_system.Recursion_counter-1);}
        }
      /// <summary>
      /// The try block is empty. The finally resets the key-down, reactivation and
      /// reactivation-timer references to their placeholders before base teardown. Because it is a
      /// finally, the base teardown always runs.
      /// </summary>
      public override void DESTRUCT()
        {
         try
          {
          }
         finally
          {
           AL4_object.Object_assign_hard(ref THIS.F_on_wh,C_Control.NoneObj_C_Control);
           AL4_object.Object_assign_hard(ref THIS.F_reactivate,C_Control.NoneObj_C_Control);
           AL4_object.Object_assign_hard(ref THIS.F_timer_reactivate,C_Timer.NoneObj_C_Timer);
           base.DESTRUCT();
          }
        }
    }
}
