/*
 * Runs the IDE's debugger window. It builds a form with a call-stack table, a local-variable table
 * and step and run buttons, then polls the compiled program's folder for a stopped.txt file. When
 * that file changes, M_timer reloads the function list from AL4.pas and saves the previous
 * variable lines as records. It then passes the new lines to M_fill_stack and M_fill_vars, while
 * M_Make_stopped_line_visible moves the editor to the stopped line. Buttons and keys end in
 * M_Do_click, which builds a command list through M_Do_trace_to_br and its variants, writes it to
 * Breakpoints.txt and deletes stopped.txt. All these methods share the state stored on the
 * C_Debugger object, and every function index in both files points into F_Functions, so
 * M_load_functions must have run before positions or breakpoints are resolved.
 */
namespace AL4_project
{
  using System;

 /// <summary>
 /// Methods of the debugger form, kept apart from its data in C_Debugger. Calls between these
 /// methods go through THIS.Do rather than directly, and every field is reached through
 /// THIS.hard_link.Obj, with .write added wherever a field is assigned.
 /// </summary>
 public class   Methods_C_Debugger:Methods_C_Form_common // copy methods for C_Debugger
 {
  /// <summary>
  /// Returns the shared C_Debugger.NoneObj_C_Debugger placeholder instead of null while This_obj is
  /// unset, so member access on THIS does not hit a null reference; otherwise it casts This_obj to
  /// C_Debugger.
  /// </summary>
  public C_Debugger THIS {get{ if(This_obj==null) return C_Debugger.NoneObj_C_Debugger;
                               return(C_Debugger)This_obj;} }

  /// <summary>
  /// Binds this methods object to the form it acts on; THIS then returns that form.
  /// </summary>
  public Methods_C_Debugger(C_Debugger obj_this) {This_obj=obj_this;}
  /// <summary>
  /// Leaves This_obj unset, so until it is assigned THIS yields the placeholder object.
  /// </summary>
  public Methods_C_Debugger(){}

  /// <summary>
  /// Empty hook that CONSTRUCT calls before any control is created; a derived methods class can
  /// override it to run setup first.
  /// </summary>
  public virtual void M_before_CONSTRUCT()
  {
  }
  /// <summary>
  /// Builds the whole window in a fixed order: the stack column, a separator column, the variables
  /// column and the commands column, followed by size, caption and M_after_CONSTRUCT.
  /// base.CONSTRUCT runs first, so the form itself exists before columns and children are added to
  /// it.
  /// </summary>
  public override void CONSTRUCT()
  { base.CONSTRUCT();
   // Recursion guard shared by the event methods here. Once the counter passes Max_recursion_deep,
   // the throw happens before the try, so the caller receives it. Inside the try, the catch
   // reports the exception and rethrows unless this is the outermost level (counter 1), and the
   // finally always decrements the counter.
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
    // Four size records, one per column. Each is discarded in the finally whether construction
    // succeeds or throws.
    AL4.Ref_obj L_1=C_Form.St_sizes_col.New();
    AL4.Ref_obj L_2=C_Form.St_sizes_col.New();
    AL4.Ref_obj L_3=C_Form.St_sizes_col.New();
    AL4.Ref_obj L_4=C_Form.St_sizes_col.New();
   try
    {
      // Runs the overridable hook before F_in_construct is set and before any child exists.
      THIS.Do.M_before_CONSTRUCT();
      // The previous F_in_construct value is saved and put back in the inner finally, so a nested
      // or failed construction does not leave the flag stuck at true.
      bool L_5=((C_Debugger)THIS.hard_link.Obj).F_in_construct;
      try
       {
         ((C_Debugger)THIS.hard_link.Obj.write).F_in_construct=true;
         // The stack column takes the form's default sizes. As after every factory call in this
         // file, the result is stored with Object_assign_hard and the stored link then gets one
         // Ref_dec_hard; keep that pairing when adding controls.
         AL4.AL4_object.Object_assign_hard(ref L_1,C_Form.M_DEFAULT_SIZES().Obj);//?v!//
         L_1.Ref_dec_hard();//!v0//
         // Columns are created in order, and each control made after a M_new_column call is placed
         // in that column, so moving a control's creation moves it to another column.
         THIS.Do.M_new_column("COL_STACK",1,L_1);
         // The periodic timer is created with 300 as its period argument. Only a timer whose alias
         // is TIMER_PERIODIC reaches the stopped.txt polling in M_timer.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Timer_periodic,C_Timer.M_New_timer(THIS.hard_link,"TIMER_PERIODIC",300).Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Timer_periodic.Ref_dec_hard();//!v0//
         // Labels are built by hand instead of through a factory: New, a weak back-link F_Form_ to
         // this form, an alias, CONSTRUCT, then the text. The alias must be set before CONSTRUCT
         // runs.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Label_2,C_Label.New().Obj);//!v!//
         AL4.AL4_object.Object_assign_weak(ref((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Form_,THIS.hard_link.Obj);//!sv//
         ((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Alias="LABEL_2";
         ((C_Control)((C_Debugger)THIS.hard_link.Obj).F_Label_2.Obj).Do.CONSTRUCT();
         ((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_2.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[C_Debugger.First_localize_item_C_Debugger]);
         // The stack table starts with a 200-wide "Stack" column and a "Line" column. M_fill_stack
         // writes the function name into the first and the line offset into the second, which
         // M_after_CONSTRUCT hides.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Stack,C_Paint_table.M_New_paint_table(THIS.hard_link,"STACK","VF").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Stack.Ref_dec_hard();//!v0//
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Set_anchor_bottom(true);
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Set_columns_from_text("Stack:200"+'\r'+'\n'+"Line");
         // The separator column gets a fresh size record whose only change is a width of 10.
         // Borders are then turned off and COL_SEP gets no margins, so the separator fills its
         // column.
         AL4.AL4_object.Object_assign_hard(ref L_2,C_Form.St_sizes_col.New().Obj);//?v!//
         ((C_Form.St_sizes_col)L_2.Obj.write).f_Width=10;
         THIS.Do.M_new_column("COL_SEP",1,L_2);
         THIS.Do.M_Set_no_borders(true);
         THIS.Do.M_Set_column_margins("COL_SEP",false);
         // The separator is a local, not a field: once built, the form's child list keeps it.
         // Direction is set before CONSTRUCT, and the alias ties it to COL_SEP.
         AL4.Ref_obj L_separator=C_Separator.New();//!v!//
         AL4.AL4_object.Object_assign_weak(ref((C_Separator)L_separator.Obj.write).F_Form_,THIS.hard_link.Obj);//!sv//
         ((C_Separator)L_separator.Obj.write).F_Direction=1;
         ((C_Separator)L_separator.Obj.write).F_Alias="SEPARATOR_COL_SEP";
         ((C_Separator)L_separator.Obj).Do.CONSTRUCT();
         ((C_Control)((C_Form)THIS.hard_link.Obj).F_Child.get_obj(((C_Form)THIS.hard_link.Obj).F_Child.Count-1).Obj).Do.M_Set_anchor_bottom(true);
         // The variables column holds label 1, the hex checkbox, the local-variable table, label 3
         // and the Copy button, in that order.
         AL4.AL4_object.Object_assign_hard(ref L_3,C_Form.St_sizes_col.New().Obj);//?v!//
         ((C_Form.St_sizes_col)L_3.Obj.write).f_Label=-130;
         THIS.Do.M_new_column("COL_VARS",0,L_3);
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Label_1,C_Label.New().Obj);//!v!//
         AL4.AL4_object.Object_assign_weak(ref((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_,THIS.hard_link.Obj);//!sv//
         ((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias="LABEL_1";
         ((C_Control)((C_Debugger)THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT();
         ((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[1+C_Debugger.First_localize_item_C_Debugger]);
         // Toggling this checkbox reaches M_value_change under the alias HEX_VIEW and refills the
         // variable table with or without the 0x forms.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Hex_view,C_Checkbox.M_New_checkbox(THIS.hard_link,"HEX_VIEW",AL4.AL4_system.Localize_str[2+C_Debugger.First_localize_item_C_Debugger]).Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Hex_view.Ref_dec_hard();//!v0//
         // Three columns for type, name and value. M_resize later sets the value column's width
         // from the client width, and M_fill_vars wraps long values to that width.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Local_var,C_Paint_table.M_New_paint_table(THIS.hard_link,"LOCAL_VAR","VF").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Local_var.Ref_dec_hard();//!v0//
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_anchor_bottom(true);
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_columns_from_text("Type:30"+'\r'+'\n'+"Name:70"+'\r'+'\n'+"Value:450");
         // Label 3 starts empty; nothing else in this file sets its text.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Label_3,C_Label.New().Obj);//!v!//
         AL4.AL4_object.Object_assign_weak(ref((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_,THIS.hard_link.Obj);//!sv//
         ((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias="LABEL_3";
         ((C_Control)((C_Debugger)THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT();
         ((C_Label)((C_Debugger)THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text("");
         // Copy does not copy anything itself: M_Do_click opens a TYPE, NAME, VALUE popup, and
         // M_menu_item copies the chosen cell.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Copy,C_Button.M_New_button(THIS.hard_link,"COPY",AL4.AL4_system.Localize_str[3+C_Debugger.First_localize_item_C_Debugger]).Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Copy.Ref_dec_hard();//!v0//
         AL4.AL4_object.Object_assign_hard(ref L_4,C_Form.M_DEFAULT_SIZES().Obj);//?v!//
         L_4.Ref_dec_hard();//!v0//
         // The commands column uses layout mode 4 for its controls, set right after the column is
         // created so it covers the buttons added next.
         THIS.Do.M_new_column("COL_COMMANDS",4,L_4);
         THIS.Do.M_Set_column_controls_layout(4);
         // Each command button takes a drawing script for its icon and is fixed at 28 by 28.
         // Captions and key hints are set only in M_after_CONSTRUCT, after all buttons exist.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Run_wo_br,C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"RUN_WO_BR","20 (DF30RR30BL60 RRUN40"+'\r'+'\n'+"R)2").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Run_wo_br.Ref_dec_hard();//!v0//
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Run_wo_br.Obj).Do.M_Set_width(28);
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Run_wo_br.Obj).Do.M_Set_height(28);
         // The aliases given here (RUN_WO_BR, RUN_OUT_OF_LEVEL, TRACE_OUT_FUN, TRACE_TO_LINE,
         // STEP_IN, STEP_OVER, TRACE_TO_BR) are the strings M_Do_click switches on, so renaming
         // one means renaming its case as well.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Run_out_of_level,C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"RUN_OUT_OF_LEVEL","20R40LL D"+'\r'+'\n'+"F (20RR)5 NULL"+'\r'+'\n'+"20 DF(20RR)4 N10LLU10 D30BS R20GL20").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Run_out_of_level.Ref_dec_hard();//!v0//
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Run_out_of_level.Obj).Do.M_Set_width(28);
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Run_out_of_level.Obj).Do.M_Set_height(28);
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Trace_out_fun,C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"TRACE_OUT_FUN","20R20 LL10"+'\r'+'\n'+"DF(20RR)4 N10LLU10 D25BS R15GL15 (GNU45LL20D25BS R15GL15)2").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Trace_out_fun.Ref_dec_hard();//!v0//
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_out_fun.Obj).Do.M_Set_width(28);
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_out_fun.Obj).Do.M_Set_height(28);
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Trace_to_line,C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"TRACE_TO_LINE","10R30DF (20LL)5"+'\r'+'\n'+"NU30D50").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Trace_to_line.Ref_dec_hard();//!v0//
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_to_line.Obj).Do.M_Set_width(28);
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_to_line.Obj).Do.M_Set_height(28);
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Step_in,C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"STEP_IN","100B 10R30DF (20LL)4 NLL20"+'\r'+'\n'+"L20RR20 LF (20RR)4").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Step_in.Ref_dec_hard();//!v0//
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Step_in.Obj).Do.M_Set_width(28);
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Step_in.Obj).Do.M_Set_height(28);
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Step_over,C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"STEP_OVER","10R30DF (20LL)4 NLL20 L"+'\r'+'\n'+"20RR20 LF (20RR)4").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Step_over.Ref_dec_hard();//!v0//
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Step_over.Obj).Do.M_Set_width(28);
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Step_over.Obj).Do.M_Set_height(28);
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Trace_to_br,C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"TRACE_TO_BR","20R30 LL D40 BS L20"+'\r'+'\n'+"G  R20 GBU10 RR10B DF (20RR)4").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Trace_to_br.Ref_dec_hard();//!v0//
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_to_br.Obj).Do.M_Set_width(28);
         ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_to_br.Obj).Do.M_Set_height(28);
         // The hints paintbox is anchored to the bottom; M_paint passes its painting straight to
         // the base form.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_P_Hints,C_Paintbox.M_New_paintbox(THIS.hard_link,"P_HINTS","").Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_P_Hints.Ref_dec_hard();//!v0//
         ((C_Paintbox)((C_Debugger)THIS.hard_link.Obj).F_P_Hints.Obj).Do.M_Set_anchor_bottom(true);
         // The Close button's alias BUTTON_CLOSE makes M_Do_click hide the window without writing
         // any breakpoint file.
         AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_Button_close,C_Button.M_New_button(THIS.hard_link,"BUTTON_CLOSE",AL4.AL4_system.Localize_str[4+C_Debugger.First_localize_item_C_Debugger]).Obj);//?v!//
         ((C_Debugger)THIS.hard_link.Obj).F_Button_close.Ref_dec_hard();//!v0//
         // Default size of 700 by 400 before any saved bounds exist; M_shown later restores the
         // saved bounds over it.
         THIS.Do.M_Set_size(700,400,0);
         THIS.Do.M_Set_caption(AL4.AL4_system.Localize_str[5+C_Debugger.First_localize_item_C_Debugger]);
         // Runs while F_in_construct is still true, because the inner finally restores it only
         // after this call returns.
         THIS.Do.M_after_CONSTRUCT();
       }
      finally{ ((C_Debugger)THIS.hard_link.Obj.write).F_in_construct=L_5;}
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{AL4.AL4_system.Recursion_counter--; L_1.Discard_struct();L_2.Discard_struct();L_3.Discard_struct();L_4.Discard_struct();}
  }

  /// <summary>
  /// Sets button captions as localized text plus a key hint, and styles the two tables. Offsets 6
  /// to 12 from First_localize_item_C_Debugger are used here, so new strings need offsets that do
  /// not collide with the 0 to 18 used in this file.
  /// </summary>
  public virtual void M_after_CONSTRUCT()
   {
      ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Run_wo_br.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[6+C_Debugger.First_localize_item_C_Debugger]+" [Shift-F5]");
      ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Run_out_of_level.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[7+C_Debugger.First_localize_item_C_Debugger]+" [F6]");
      ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_out_fun.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[8+C_Debugger.First_localize_item_C_Debugger]+" [Shift-F6]");
      ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Step_in.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[9+C_Debugger.First_localize_item_C_Debugger]+" [F7]");
      ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_to_line.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[10+C_Debugger.First_localize_item_C_Debugger]+" [Shift-F7]");
      ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Step_over.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[11+C_Debugger.First_localize_item_C_Debugger]+" [F8]");
      ((C_Paint_turtle)((C_Debugger)THIS.hard_link.Obj).F_Trace_to_br.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[12+C_Debugger.First_localize_item_C_Debugger]+" [F9]");
      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Set_hidden_col(1);
      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Set_show_header(false);
      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_font_face("Arial");
      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_font_size(11);
      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_line_height(12);
      // Gives the debugger its own application button.
      THIS.Do.M_Show_application_button(true);
   }
  /// <summary>
  /// Closing only hides the window: F_Want_show is cleared and M_Hide runs, so the form and its
  /// state survive for the next show. It returns 1 normally and 0 on the deep-recursion path.
  /// </summary>
  public override byte M_closing()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
    try
    {
      // The result starts at 0 and is set to 1 before anything else, so every normal return gives
      // 1.
      byte L_1=0;
       L_1=1;
       ((C_Debugger)THIS.hard_link.Obj.write).F_Want_show=false;
       THIS.Do.M_Hide();
       return L_1;
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return (byte)0;}//catch
   finally{AL4.AL4_system.Recursion_counter--; }
  }

  /// <summary>
  /// Polls for a new stop. On each TIMER_PERIODIC tick it checks stopped.txt in the compiled
  /// folder, and only when the file's modified time differs from F_last_stopped does it reload
  /// functions, save the old values, read the new file, move the editor and refill both tables. Any
  /// other timer goes to base.M_timer.
  /// </summary>
  public override void M_timer()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   string L_path="";
   AL4.Ref_obj L_file_detail=C_File_path.St_file_detail.New();
   AL4.Ref_obj L_dt=C_Date_time.St_date_time.New();
   AL4.DynAStr L_al4=new AL4.DynAStr();
   string L_stopped="";
   // Record used to turn each old line of F_stopped into a type, name and value before F_stopped
   // is overwritten.
   AL4.Ref_obj L_rec=C_Debugger.St_stopped_record.New();
   long L_line_index=0;
   long L_since_line=0;
   long L_n_start=0;
   long L_tab=0;
   string L_line="";
   long J=0;
   bool L_incr_pos=false;
   // The extra hard reference keeps this form alive while nested calls run. It is released
   // in the finally block, and every exit, including the early returns, passes through it.
   THIS.hard_link.Count+=2;
    try
    {
      // Maps the sender alias to a case number; -1 sends every sender except the periodic timer to
      // the default branch.
      int L_20=-1;
      string L_22=THIS.Do.M_sender_alias();
      if(L_22=="TIMER_PERIODIC") L_20=0;
      switch(L_20)
       {
        case 0:
         // The compiled-output folder comes from the IDE's error and warning view.
         // M_Trailing_slash makes sure a file name can be appended directly.
         L_path=((C_Show_errors)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Errors_warnings.Obj).F_Compiled_p;
         L_path=C_String_functions.M_Trailing_slash(L_path);
         // No stopped.txt means the program is not stopped, and the tick does nothing.
         if(C_File_path.M_Exists(L_path+"stopped.txt"))
          {
            // The file's modified time is turned into a date-time record so that it can be
            // compared with the time of the last stop processed.
            AL4.AL4_object.Object_assign_hard(ref L_file_detail,C_File_path.M_File_detail(L_path+"stopped.txt").Obj);//?v!//
            L_file_detail.Ref_dec_hard();//!v0//
            AL4.AL4_object.Object_assign_hard(ref L_dt,C_Date_time.M_Date_time(((C_File_path.St_file_detail)L_file_detail.Obj).f_Modified).Obj);//?v!//
            L_dt.Ref_dec_hard();//!v0//
            // A time that is near the stored one counts as the same file, so a tick while the
            // program stays stopped does no work.
            if(!(C_Mathematics.M_Near(C_Date_time.M_Compare(L_dt,((C_Debugger)THIS.hard_link.Obj).F_last_stopped),0))) {
              AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_last_stopped,C_Date_time.M_Date_time(((C_File_path.St_file_detail)L_file_detail.Obj).f_Modified).Obj);//!v!//
              ((C_Debugger)THIS.hard_link.Obj).F_last_stopped.Ref_dec_hard();//!v0//
              // Deletes everything from index 0 onward, so the buffer holds only the AL4.pas lines
              // read next.
              L_al4.Delete_range(0,2147483647);
              // The function table is re-read on every new stop, so a rebuilt program's function
              // indexes are picked up before stopped.txt is read.
              C_Text_file.M_From_text_file(L_al4,L_path+"AL4.pas",2);
              THIS.Do.M_load_functions(L_al4);
              ((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.Clear();
              // F_stopped still holds the previous stop's lines here. Turning them into
              // F_prev_stopped before the reload is what lets M_fill_vars and M_paint_item mark
              // changed values; reversing these two steps would compare the new values with
              // themselves.
              int L_23=((C_Debugger)THIS.hard_link.Obj).F_stopped.Count;
              for(int L_J=0;L_J<L_23;L_J++)
               {
                  L_stopped=((C_Debugger)THIS.hard_link.Obj).F_stopped.get_str(L_J);
                // Every loop here decrements the global activity counter and calls
                // check_long_operation whenever it drops below zero, which spreads that check over
                // long loops.
                if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
                // Example: the line "INT count=5" gives type "INT" (before the first space), name
                // "count" (between that space and "=") and value "5" (after "="). A clone of the
                // record is stored, so reusing L_rec does not change stored entries.
                AL4.AL4_object.Object_assign_hard(ref L_rec,C_Debugger.St_stopped_record.New().Obj);//?v!//
                ((C_Debugger.St_stopped_record)L_rec.Obj.write).f_T=AL4.AL4_system.Substring(L_stopped,0,L_stopped.IndexOf(" ")-1);
                ((C_Debugger.St_stopped_record)L_rec.Obj.write).f_N=AL4.AL4_system.Substring(L_stopped,L_stopped.IndexOf(" ")+1,L_stopped.IndexOf("=")-1);
                ((C_Debugger.St_stopped_record)L_rec.Obj.write).f_V=C_String_functions.M_After(L_stopped,"=");
                ((C_Debugger)THIS.hard_link.Obj.write).F_prev_stopped.Add(((AL4.Structure_any)L_rec.Obj).Clone());//!o!//
               }
              C_Text_file.M_From_text_file(((C_Debugger)THIS.hard_link.Obj).F_stopped,L_path+"stopped.txt",2);
              // The header supplies three numbers: the function index from the whole line, the
              // line offset from the text after the first comma and the character position from
              // the text after the first colon.
              L_line_index=AL4.AL4_system.Int(((C_Debugger)THIS.hard_link.Obj).F_stopped.get_str(0));
              L_since_line=AL4.AL4_system.Int(C_String_functions.M_After(((C_Debugger)THIS.hard_link.Obj).F_stopped.get_str(0),","));
              L_n_start=AL4.AL4_system.Int(C_String_functions.M_After(((C_Debugger)THIS.hard_link.Obj).F_stopped.get_str(0),":"));
              // The editor is moved only when function, line or position changed, but the tables
              // below are refilled on every new file.
              if(L_line_index!=((C_Debugger)THIS.hard_link.Obj).F_Stopped_on_fun||L_since_line!=((C_Debugger)THIS.hard_link.Obj).F_Stopped_at_line||L_n_start!=((C_Debugger)THIS.hard_link.Obj).F_Stopped_pos)
               {
                  ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_on_fun=L_line_index;
                    // A negative function index means no function is known. The else branch clears
                    // the stopped class and line and removes both line markers from the current
                    // source.
                    if(L_line_index>=0)
                  {
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_at_line=L_since_line;
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_pos=L_n_start;
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped=((C_Debugger)THIS.hard_link.Obj).F_Functions.get_str((int)L_line_index);
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped=AL4.AL4_system.Substring(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped,0,((C_Debugger)THIS.hard_link.Obj).F_Class_stopped.IndexOf(".")-1);
                      // Assumes the current tab, and replaces it only if the stopped class is not
                      // the one in the current source.
                      L_tab=((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current;
                      // F_Class_stopped is the part of the F_Functions entry before the first dot,
                      // so an entry like "Class.Fun" yields "Class".
                      if(!(C_Ide_al4.M_Same_class_may_be_start_part(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped,((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).Do.M_Class_name_short())))
                       {
                         // F_Ignore_cs is forced to true only while the class is found or opened
                         // and is restored in the finally, even when M_Find_or_open_class throws.
                         bool L_24=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Ignore_cs;
                         try
                          {
                            ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj.write).F_Ignore_cs=true;
                            L_tab=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Find_or_open_class(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped);
                          }
                         finally{ ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj.write).F_Ignore_cs=L_24;}
                       }
                      // A negative tab means the class could not be found or opened. This return
                      // skips both table refills, but the finally still releases the keep-alive
                      // reference and the counter.
                      if(L_tab<0)
                      return;
                      ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_select_tab((int)L_tab,false);
                      ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_secondary=-1;
                    }
                   else 
                    {
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_at_line=-1;
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped="";
                      // With no function known, the current tab stays selected and only its
                      // markers are reset.
                      L_tab=((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current;
                      ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_in_class=-1;
                      ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_secondary=-1;
                    }
                  // The function name is the text after the dot of its F_Functions entry.
                  // M_Make_stopped_line_visible finds its header in the current source and sets
                  // F_Line_in_class to the header plus the line offset, which the next line reads
                  // back.
                  THIS.Do.M_Make_stopped_line_visible(C_String_functions.M_After(((C_Debugger)THIS.hard_link.Obj).F_Functions.get_str((int)L_line_index),"."),L_since_line,L_n_start);
                  L_since_line=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Line_in_class;
                  // Comments at the end of the line are removed, so the length check below counts
                  // only code characters.
                  L_line=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.get_str((int)L_since_line);
                  L_line=C_Ide_source.M_Remove_ending_comment(L_line);
                  // The loop runs at most one more time than the starting position, so it always
                  // ends even if the lines are short or empty.
                  long L_25=L_n_start+1;
                  for(J=0;J<L_25;J++)
                  {
                      if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
                      // The position fits on the current line, so no further lines are walked.
                      if(L_n_start<L_line.Length)
                    break;
                      L_incr_pos=true;
                      // A position past the end moves to the next line, minus the line's length
                      // and two more characters for the line break. Example: a 30-character line
                      // with position 40 gives position 8 on the next line.
                      L_n_start=L_n_start-L_line.Length-2;
                      L_since_line=L_since_line+1;
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_at_line=((C_Debugger)THIS.hard_link.Obj).F_Stopped_at_line+1;
                      ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_pos=L_n_start;
                      L_line=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.get_str((int)L_since_line);
                      L_line=C_Ide_source.M_Remove_ending_comment(L_line);
                    }
                   // Only when the position spilled onto a later line is the editor moved again,
                   // this time to the adjusted line offset and position.
                   if(L_incr_pos==true)
                    {
                      L_since_line=((C_Debugger)THIS.hard_link.Obj).F_Stopped_at_line;
                      THIS.Do.M_Make_stopped_line_visible(C_String_functions.M_After(((C_Debugger)THIS.hard_link.Obj).F_Functions.get_str((int)L_line_index),"."),L_since_line,L_n_start);
                    }
               }
              // Both tables are refilled from the new lines, including when the position did not
              // change.
              THIS.Do.M_fill_stack(((C_Debugger)THIS.hard_link.Obj).F_stopped);
              THIS.Do.M_fill_vars(((C_Debugger)THIS.hard_link.Obj).F_stopped);
            }
          }//IF
         // The timer case ends here, so the periodic timer never reaches base.M_timer.
         return;
        default: //CASE ELSE
         // Timers other than TIMER_PERIODIC are left to the base form.
         base.M_timer();
         break;
       }//CASE
    }//try
   catch(System.OutOfMemoryException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   catch(AL4.TooDeepRecursionException L_e2)  {AL4.AL4_system.Any_exception(L_e2); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard();AL4.AL4_system.Recursion_counter--; L_file_detail.Discard_struct();L_dt.Discard_struct();L_al4.Clear();L_rec.Discard_struct();}
  }

  /// <summary>
  /// Returns the index in F_prev_stopped of the first record whose name equals X_Name, or -1 if
  /// none does. M_fill_vars and M_paint_item use it to decide whether a value changed since the
  /// previous stop.
  /// </summary>
  public virtual long M_find_var(string X_Name)
   {
     long __ret = 0;
     long L_5=0;
     string L_name="";
     long L_pos=0;
     long L_prev_index=0;
     long L_prev_start=0;
     // The count minus one and then plus one makes the loop run over every record; with no
     // previous records it does not run and -1 is returned.
     long L_23=((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.Count-1;
      L_23++;
      for(long L_J=L_5;L_J<L_23;L_J++)
       {
         if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
         L_name=((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_J).Obj).f_N;
         // Stored names may carry a ".Len:" suffix; it is cut off before the comparison, so
         // "s.Len:5" matches "s". A suffix at position 0 is not cut.
         L_pos=L_name.IndexOf(".Len:");
         if(L_pos>0)
          L_name=AL4.AL4_system.Substring(L_name,0,(int)(L_pos-1));

            // The comparison is ordinal and case-sensitive, and the first match wins if names
            // repeat.
            if(X_Name.Equals(L_name))
          {
            L_prev_index=L_J;
            return L_prev_index;
          }
        }
       L_prev_start=-1;
       __ret=L_prev_start;
       return __ret;
    }

  /// <summary>
  /// Rebuilds F_Functions from the AL4.pas lines, whose positions are the function indexes used in
  /// stopped.txt, Breakpoints.txt and the stack table. If the marker line is missing, the old list
  /// is kept unchanged.
  /// </summary>
  public virtual void M_load_functions(AL4.ArrayStr X_Al4)
   {
      string L_line="";
      long L_start=0;
   try
    {
      int L_27=X_Al4.Count;
      for(int L_J=0;L_J<L_27;L_J++)
       {
          L_line=X_Al4.get_str(L_J);
        if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
        // The list begins three lines after the first line starting with "//==//==".
        if(C_String_functions.M_Starting(L_line,"//==//=="))
         {
            L_start=L_J+3;
      break;
          }
        }
      // L_start is at least 3 once the marker is found, so 0 here means no marker and leaves
      // F_Functions unchanged.
      if(L_start<=0)
       return;
       ((C_Debugger)THIS.hard_link.Obj).F_Functions.Clear();
      int L_28=(int)AL4.AL4_system.imax(L_start,0);
      int L_29=X_Al4.Count-1;
        L_29++;
       // Copies lines until one equals ");" exactly or the text ends.
       for(int L_J=L_28;L_J<L_29;L_J++)
       {
         L_line=X_Al4.get_str(L_J);
         if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
          if(");".Equals(L_line))
         break;

         ((C_Debugger)THIS.hard_link.Obj.write).F_Functions.Add(C_Debugger.M_re(C_Debugger.M_re(C_String_functions.M_Remove_starting(L_line,"'"),","),"'"));
        }
     }
   catch(System.OutOfMemoryException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;}//catch
    }

  /// <summary>
  /// Moves the editor caret to line X_Line of function X_Fun in the current source, scrolls it into
  /// view and sets F_Line_in_class, which callers read back. If no header matches, nothing changes.
  /// </summary>
  public virtual void M_Make_stopped_line_visible(string X_Fun,long X_Line,long X_P)
   {
      int L_4=0;
      string L_line="";
      string L_after="";
      string L_let="";
      string L_fun="";
    // An empty function name leaves the editor unchanged.
    if("".Equals(X_Fun))return;
    L_4=-1;
    int L_25=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.Count;
      for(int L_J=0;L_J<L_25;L_J++)
       {
         L_line=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.get_str(L_J);
         if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
        // Each line is trimmed, tabs become spaces and a colon becomes a space, so a header like
        // "FUN:Name" splits like "FUN Name".
        L_line=C_String_functions.M_Replace(C_String_functions.M_Replace_all(C_String_functions.M_Trim(L_line),""+'\t'," "),":"," ");
        // A quick filter: only lines starting with F, M, C, D or O can be FUNCTION, FUN, METHOD,
        // OVERRIDE, OPERATOR, CONSTRUCT or DESTRUCT headers.
        if(AL4.AL4_system.Single_symbol(L_line,0).Length>0&&"FMCDO".IndexOf(AL4.AL4_system.Single_symbol(L_line,0))>=0)
          {
            if(C_String_functions.M_Starting(L_line,"FUNCTION ")||C_String_functions.M_Starting(L_line,"FUN ")||C_String_functions.M_Starting(L_line,"METHOD ")||C_String_functions.M_Starting(L_line,"OVERRIDE "))
             {
              // The name is the first word after the keyword, with "|", "(", ":" and "=" turned
              // into spaces and a space appended so the cut always finds an end. Example:
              // "FUNCTION Sum(A|B)" yields "Sum".
              L_line=C_String_functions.M_Replace(C_String_functions.M_Replace(C_String_functions.M_Trim(C_String_functions.M_After(L_line," ")),"|"," "),"("," ");
              L_line=C_String_functions.M_Replace(C_String_functions.M_Replace(L_line,":"," "),"="," ")+" ";
              L_line=AL4.AL4_system.Substring(L_line,0,L_line.IndexOf(" ")-1);
              if(!(X_Fun.Equals(L_line)))
              continue;
              // The target line is the header's index plus the line offset from stopped.txt; the
              // first matching header wins.
              L_4=(int)(L_J+X_Line);
              break;
              }//IF
             else 
              {
                // Operator headers are matched by the names +, -, * and /, mapped to _Plus,
                // _Minus, _Multiply and _Divide. Any other operator symbol is compared as written.
                if(C_String_functions.M_Starting(L_line,"OPERATOR "))
               {
                L_line=C_String_functions.M_Replace(C_String_functions.M_Replace(C_String_functions.M_Trim(C_String_functions.M_After(L_line," ")),"|"," "),"("," ");
                L_line=C_String_functions.M_Replace(C_String_functions.M_Replace(L_line,":"," "),"="," ")+" ";
                L_line=AL4.AL4_system.Substring(L_line,0,L_line.IndexOf(" ")-1);
                int L_26=-1;
                string L_27=L_line;
                if(L_27=="+") L_26=0;
                else if(L_27=="-") L_26=1;
                else if(L_27=="*") L_26=2;
                else if(L_27=="/") L_26=3;
                switch(L_26)
                 {
                  case 0:
                   L_line="_Plus";
                   break;
                  case 1:
                   L_line="_Minus";
                   break;
                  case 2:
                   L_line="_Multiply";
                   break;
                  case 3:
                   L_line="_Divide";
                   break;
                  default:
                   break;
                 }//SWITCH
                if(!(X_Fun.Equals(L_line)))
                 continue;
                L_4=(int)(L_J+X_Line);
                break;
                }//IF
               else 
                {
                  // For CONSTRUCT and DESTRUCT the keyword itself is the function name.
                  if(C_String_functions.M_Starting(L_line,"CONSTRUCT ")||C_String_functions.M_Starting(L_line,"DESTRUCT "))
                 {
                  L_line=AL4.AL4_system.Substring(L_line,0,L_line.IndexOf(" ")-1);
                  if(X_Fun.Equals(L_line))
                   {
                    L_4=(int)(L_J+X_Line);
                    break;
                   }
                  }//IF
                 }//IF
               }//IF
            }//IF
       }//--FOR
      // No matching header was found, so caret and markers stay as they were.
      if(L_4<0)
       return;
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Y_pos=L_4;
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Y_start=L_4;
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Y_end=L_4;
        // The caret goes to the first non-blank character of the target line, and the selection
        // end is set one before its start, so nothing is selected.
        L_fun=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.get_str((int)L_4);
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_X_pos=C_Ide_source.M_First_spaces(L_fun).Length;
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_X_start=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_X_pos;
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_X_end=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_X_pos-1;
        ((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line(L_4);
        ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
        // Scrolls only when needed. If the line is above the view, it becomes the second visible
        // line. If it is below, it becomes the last visible line. Example: 20 lines visible, top
        // 10, target 50 gives top 31.
        if(((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Top_line()>L_4&&L_4>0)
          ((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_top_line(L_4-1);
        else if(((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Top_line()+((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible()-1<L_4)
          ((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_top_line(L_4-((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible()+1);
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_in_class=L_4;
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Pos_in_line=0;
        // A position inside the line is kept only where the text before it ends in "?", ":" or
        // ".", the text from it starts with "==>", or that text is "." or ";". Otherwise
        // F_Pos_in_line stays 0 and the whole line is marked.
        if(X_P>0)
       {
        L_after=C_String_functions.M_TrimR(AL4.AL4_system.Substring(((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.get_str((int)L_4),0,(int)(X_P-1)));
        L_let=C_String_functions.M_Trim(AL4.AL4_system.Substring(((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.get_str((int)L_4),(int)(X_P),((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Text.get_str((int)L_4).Length-1));
        if((AL4.AL4_system.Single_symbol(L_after,L_after.Length-1).Length>0&&"?:.".IndexOf(AL4.AL4_system.Single_symbol(L_after,L_after.Length-1))>=0)||C_String_functions.M_Starting(L_let,"==>")||(L_let.Length>0&&".;".IndexOf(L_let)>=0))
         ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Pos_in_line=X_P;
    }
        ((C_Paint_lines)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      return;
    }

  /// <summary>
  /// Fills the stack table from the lines after the "-" line containing "stack:", last line first,
  /// so the last file line becomes row 0. Rows are reused in place and any surplus rows are
  /// deleted. If no such line exists, the table is cleared.
  /// </summary>
  public virtual void M_fill_stack(AL4.ArrayStr X_stopped)
   {
      string L_line="";
      long L_start=0;
      long L_4=0;
      long L_index=0;
    // Same keep-alive as in M_timer: the count is raised here and released in the finally.
    THIS.hard_link.Count+=2;
   try
    {
      int L_28=X_stopped.Count;
      for(int L_J=0;L_J<L_28;L_J++)
       {
          L_line=X_stopped.get_str(L_J);
        if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
        // The stack section starts after the first line whose first character is "-" and which
        // contains "stack:".
        if("-".Equals(AL4.AL4_system.Single_symbol(L_line,0))&&"stack:".Length>0&&L_line.IndexOf("stack:")>=0)
         {
            L_start=L_J+1;
           break;
          }
        }//--FOR
      // A start of 0 means no stack section, so the table is emptied instead of keeping the
      // previous stop's frames.
      if(L_start<=0)
       {
          ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Clear();
        return;
       }//IF
      L_4=0;
      // Both arguments are the last index, so the loop starts at the last line and goes down to
      // the first stack line.
      int L_29=(int)AL4.AL4_system.imin(X_stopped.Count-1,X_stopped.Count-1);
      int L_30=(int)AL4.AL4_system.imax(L_start,0);
         L_30--;
     for(int L_J=L_29;L_J>L_30;L_J--)
       {

         L_line=X_stopped.get_str(L_J);
         if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
          // A row is inserted only when the table is short. Otherwise the existing row is
          // overwritten, which avoids rebuilding the table on every stop.
          if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Count()<L_4)
             ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Insert_line(L_4,"");
            ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Set_subitem(L_4,0,AL4.AL4_system.Substring(L_line,0,L_line.IndexOf(" ")-1));
            ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Set_subitem(L_4,1,C_String_functions.M_Remove_ending(C_String_functions.M_After(L_line,"("),")"));
          L_4=L_4+1;
        }
      // Rows from the end down to the first unused index are deleted, so a shallower stack than
      // before leaves no stale frames.
      L_index=((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Count()-1;
      long L_31=L_4;
         L_31--;
      for(long L_J=L_index;L_J>L_31;L_J--)
       {
          if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Delete(L_J);
        }
     }
   finally{THIS.hard_link.Ref_dec_hard();}
    }

  /// <summary>
  /// Rebuilds the variable table. It parses the variable lines of X_stopped into a fresh sorter,
  /// sorts them by F_Sorting_var and F_Descending, then writes rows: one per value, extra rows when
  /// a long value is wrapped to the value column's width, and a marked row with the old value when
  /// it differs from the previous stop.
  /// </summary>
  public virtual void M_fill_vars(AL4.ArrayStr X_stopped)
   {
     AL4.Ref_obj L_6=C_Bitmap.NoneObj_C_Bitmap.hard_link;
     string L_after="";
     string L_stopped="";
     string L_type="";
     string L_name="";
     string L_value="";
     long L_row=0;
     double L_datetime=0;
     AL4.Ref_obj L_dt=C_Date_time.St_date_time.New();
     AL4.Ref_obj L_dt2=C_Date_time.St_date_time.New();
     AL4.Ref_obj L_gs_on_line=C_Geometry.St_rect.New();
     double L_width_c3=0;
     long L_new_index=0;
     string L_line2print="";
     AL4.Ref_obj L_dt3=C_Date_time.St_date_time.New();
     string L_since_pos="";
     bool L_since_pos_incr=false;
     long L_since_pos_n=0;
     long L_14=0;
    THIS.hard_link.Count+=2;
   try
    {
      // A new sorter is made on every call, so the sort column and direction that M_mouse_up
      // changes take effect at once.
      AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_sorter,C_Sort_var.New().Obj);//!v!//
      ((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj.write).F_Sorting_var=((C_Debugger)THIS.hard_link.Obj).F_Sorting_var;
      ((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj.write).F_Descending=((C_Debugger)THIS.hard_link.Obj).F_Descending;
      // A 1 by 1 bitmap serves only as a canvas for measuring text widths; it is released in the
      // finally.
      AL4.AL4_object.Object_assign_hard(ref L_6,C_Bitmap.M_New_bitmap(1,1,32).Obj);//?v!//
      L_6.Ref_dec_hard();//!v0//
      int L_32=(int)AL4.AL4_system.imax(1,0);
      int L_33=X_stopped.Count-1;
        L_33++;
       for(int L_J=L_32;L_J<L_33;L_J++)
       {
         L_stopped=X_stopped.get_str(L_J);
         if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
         if(!("".Equals(L_stopped)))
         {
           if("-".Equals(AL4.AL4_system.Single_symbol(L_stopped,0)))
        break;
          // Same split as in M_timer: type before the first space, name between that space and
          // "=", value after "=".
          L_type=AL4.AL4_system.Substring(L_stopped,0,L_stopped.IndexOf(" ")-1);
          L_name=C_String_functions.M_After(L_stopped," ");
          L_name=AL4.AL4_system.Substring(L_name,0,L_name.IndexOf("=")-1);
          L_value=C_String_functions.M_After(L_stopped,"=");
          ((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj.write).F_Types.Add(L_type);
          ((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj.write).F_Names.Add(L_name);
          ((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj.write).F_Value.Add(L_value);
        }
       }
      ((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).Do.M_Data_sort(((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Names.Count);
      // L_row counts the table rows written so far; it can grow faster than the variable count
      // because of wrapped rows and old-value rows.
      L_row=0;
      long L_34=0;
      long L_35=((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Names.Count-1;
        L_35++;
       for(long L_J=L_34;L_J<L_35;L_J++)
       {
         L_stopped=((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Types.get_str((int)L_J);
         L_name=((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Names.get_str((int)L_J);
         L_value=((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Value.get_str((int)L_J);
         if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
         // Trailing blanks are trimmed from every value except STR values, where they are part of
         // the string.
         if(!("STR".Equals(L_stopped)))
          L_value=C_String_functions.M_TrimR(L_value);
         // Reuses a row when it exists and inserts one only when the table is short, then blanks
         // all three cells. This pattern repeats before every row written below.
         if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count()<L_row)
            ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Insert_line(L_row,"");
         else 
            ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,0,"");
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"");
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,"");
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,0,L_stopped);
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,L_name);
         // Only STR values and values of a type starting with "{" that contain ";" are measured,
         // and only those can be wrapped over several rows.
         if("STR".Equals(L_stopped)||"{".Equals(AL4.AL4_system.Single_symbol(L_stopped,0))&&";".Length>0&&L_value.IndexOf(";")>=0)
          {
            L_datetime=0;
            AL4.AL4_object.Object_assign_hard(ref L_dt,C_Date_time.St_date_time.New().Obj);//?v!//
            // A {date_time} value gets a readable date appended, built from the number after
            // "dt=". Example: a value ending "dt=…;" becomes that value plus two spaces, the
            // formatted date and ";".
            if("{date_time}".Equals(L_stopped))
             {
              L_datetime=C_Mathematics.M_Real(C_String_functions.M_After(L_value,"dt="));
              AL4.AL4_object.Object_assign_hard(ref L_dt,C_Date_time.M_Date_time(L_datetime).Obj);//?v!//
              L_dt.Ref_dec_hard();//!v0//
              // For KOL projects the date is shifted by a fixed number of months and one day
              // before it is formatted; the old value below gets the same shift.
              if(((C_Show_errors)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Errors_warnings.Obj).F_Is_KOL_project)
               {
                AL4.AL4_object.Object_assign_hard(ref L_dt2,C_Date_time.M_Add_months(L_dt,-22788).Obj);//?v!//
                L_dt2.Ref_dec_hard();//!v0//
                AL4.AL4_object.Object_assign_hard(ref L_dt,C_Date_time.M_Add_days(L_dt2,1).Obj);//?v!//
                L_dt.Ref_dec_hard();//!v0//
              }
              L_value=C_String_functions.M_TrimR(L_value)+"  "+C_Date_time.M_Format(L_dt,"YYYY/MM/DD HH:mm:ss-nnn")+";";
            }
              ((C_Font)((C_Canvas)((C_Bitmap)L_6.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Face="Arial";
              ((C_Font)((C_Canvas)((C_Bitmap)L_6.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Size=11;
              // The measurement uses Arial 11 to match the table font, and the value column's
              // width is read alongside it for the comparisons below.
              AL4.AL4_object.Object_assign_hard(ref L_gs_on_line,((C_Canvas)((C_Bitmap)L_6.Obj).Do.M_Canvas().Obj).Do.M_Measure(L_value).Obj);//?v!//
              L_gs_on_line.Ref_dec_hard();//!v0//
              L_width_c3=((C_Paint_table.St_column)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Column.get_obj(2).Obj).f_Width;
          }
         else if(((C_Checkbox)((C_Debugger)THIS.hard_link.Obj).F_Hex_view.Obj).Do.M_Checked()&&C_Debugger.M_only_digits(L_value))
          {
            ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,L_value+" = 0x"+C_String_functions.M_Hex(AL4.AL4_system.Int(L_value),2));
            L_row=L_row+1;
            L_new_index=THIS.Do.M_find_var(L_name);
            // No old-value row for a variable that is new (index -1) or whose value is unchanged.
            if(L_new_index<0||L_value.Equals(((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_new_index).Obj).f_V))
             continue;

              // The old value is shown on the next row under "old---->", also in hex when it is
              // all digits.
              if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count()<L_row)
               ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Insert_line(L_row,"");
              else 
               ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,0,"");
              ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"");
              ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,"");
              ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"old---->");
              ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_new_index).Obj).f_V+C_String_functions.M_if(C_Debugger.M_only_digits(((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_new_index).Obj).f_V)," = 0x"+C_String_functions.M_Hex(AL4.AL4_system.Int(((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_new_index).Obj).f_V),2)));
              L_row=L_row+1;
              continue;
          }
         // A value is written on one row when it is neither STR nor a "{" type, or when it fits
         // the column.
         if(!("STR".Equals(L_stopped)||"{".Equals(AL4.AL4_system.Single_symbol(L_stopped,0)))||((C_Geometry.St_rect)L_gs_on_line.Obj).f_Width<=L_width_c3)
          {
              ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,L_value);
              if("STR".Equals(L_stopped))
             {
                // A plain STR variable, one whose name has no "[", gets its length added to the
                // name, for example "s.Len:5". M_find_var and M_paint_item strip that suffix
                // again.
                if("[".Length>0&&L_name.IndexOf("[")<0)
                 ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,L_name+".Len:"+AL4.AL4_system.Str(L_value.Length));
              }
            L_row=L_row+1;
              L_new_index=THIS.Do.M_find_var(L_name);
              // The previous value is read for comparison; for {date_time} it gets the same
              // formatting, so equal dates compare equal.
              L_line2print=((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_new_index).Obj).f_V;
              if("{date_time}".Equals(L_stopped))
             {
                L_datetime=C_Mathematics.M_Real(C_String_functions.M_After(L_line2print,"dt="));
                AL4.AL4_object.Object_assign_hard(ref L_dt,C_Date_time.M_Date_time(L_datetime).Obj);//?v!//
                L_dt.Ref_dec_hard();//!v0//
                if(((C_Show_errors)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Errors_warnings.Obj).F_Is_KOL_project)
                 {
                  AL4.AL4_object.Object_assign_hard(ref L_dt3,C_Date_time.M_Add_months(L_dt,-22788).Obj);//?v!//
                  L_dt3.Ref_dec_hard();//!v0//
                  AL4.AL4_object.Object_assign_hard(ref L_dt,C_Date_time.M_Add_days(L_dt3,1).Obj);//?v!//
                  L_dt.Ref_dec_hard();//!v0//
                }
                L_line2print=C_String_functions.M_TrimR(L_line2print)+"  "+C_Date_time.M_Format(L_dt,"YYYY/MM/DD HH:mm:ss-nnn")+";";
              }
            // The changed-value row is labelled with the localized text at offset 13 followed by
            // "---->"; M_paint_item colors rows whose name contains "-->".
            if((L_new_index>=0)&&(!(C_String_functions.M_Trim(L_value).Equals(C_String_functions.M_Trim(L_line2print)))))
               {
                  if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count()<L_row)
                  ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Insert_line(L_row,"");
                else 
                  ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,0,"");
                ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"");
                ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,"");
                ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,AL4.AL4_system.Localize_str[13+C_Debugger.First_localize_item_C_Debugger]+"---->");
                ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,L_line2print);
                L_row=L_row+1;
              }
          }
         else 
          {
            // Wrapping state: the text collected for the current row, whether it is the first row,
            // and the index of the row's first character.
            L_since_pos="";
            L_since_pos_incr=true;
            L_since_pos_n=0;
            L_14=0;
            long L_36=L_value.Length*2;
            L_36++;
            // The loop bound is twice the value's length plus one, so it ends even when each step
            // removes only one character.
            for(long L_K=L_14;L_K<L_36;L_K++)
             {
              if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
              if("".Equals(L_value))
               break;
              if("STR".Equals(L_stopped))
                {
                  // STR values are split one character at a time.
                  L_after=AL4.AL4_system.Single_symbol(L_value,0);
                  }//IF
                 else if(";".Length>0&&L_value.IndexOf(";")>=0)
                  {
                    // Other values are split after each ";", which stays with its piece; a value
                    // without ";" is taken whole.
                    L_after=AL4.AL4_system.Substring(L_value,0,L_value.IndexOf(";"));
                }
                 else 
                  {
                      L_after=L_value;
                    }//IF
                AL4.AL4_object.Object_assign_hard(ref L_gs_on_line,((C_Canvas)((C_Bitmap)L_6.Obj).Do.M_Canvas().Obj).Do.M_Measure(L_since_pos+L_after).Obj);//?v!//
                L_gs_on_line.Ref_dec_hard();//!v0//
                // A piece is added while the row still fits, or when the row is empty, so each row
                // gets at least one piece even if that piece is wider than the column.
                if(((C_Geometry.St_rect)L_gs_on_line.Obj).f_Width<=L_width_c3||L_since_pos.Length==0)
               {
                  L_since_pos=L_since_pos+L_after;
                  // The piece is cut from the front of the remaining value.
                  L_value=AL4.AL4_system.Substring(L_value,L_after.Length,L_value.Length-1);
                }
               else 
               {
                  // A full STR row is labelled with its character range. Example: 25 characters
                  // split 10, 10, 5 give "s.[0 TO 9]", "[10 TO 19]" and "[20 TO 24]".
                  if("STR".Equals(L_stopped))
                 {
                    if(L_since_pos_incr==true)
                   {
                      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,L_name+".[0 TO "+AL4.AL4_system.Str(L_since_pos.Length-1)+"]");
                    }
                   else 
                   {
                      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"["+AL4.AL4_system.Str(L_since_pos_n)+" TO "+AL4.AL4_system.Str(L_since_pos_n+L_since_pos.Length-1)+"]");
                    }//IF
                  }//IF
                   // Only the first row carries the variable's name; the following rows show only
                   // ranges.
                   L_since_pos_incr=false;
                  ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,L_since_pos);
                  // The running index moves past the characters just written, so the next row's
                  // range starts where this one ended.
                  L_since_pos_n=L_since_pos_n+L_since_pos.Length;
                  L_since_pos="";
                  L_row=L_row+1;
                  if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count()<L_row)
                 ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Insert_line(L_row,"");
                  else 
                 ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,0,"");
                  ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"");
                  ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,"");
              }
             }
              // The text left after the loop becomes the last row, with the same range labels, and
              // the next row is cleared as usual.
              if(!"".Equals(L_since_pos))
             {
                if("STR".Equals(L_stopped))
               {
                  if(L_since_pos_incr==true)
                 {
                    ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,L_name+".[0 TO "+AL4.AL4_system.Str(L_since_pos.Length-1)+"]");
                  }
                 else 
                 {
                    ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"["+AL4.AL4_system.Str(L_since_pos_n)+" TO "+AL4.AL4_system.Str(L_since_pos_n+L_since_pos.Length-1)+"]");
                  }//IF
                }//IF
                 L_since_pos_incr=false;
                ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,L_since_pos);
                L_row=L_row+1;
                if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count()<L_row)
               ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Insert_line(L_row,"");
                else 
               ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,0,"");
                ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"");
                ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,"");
            }
           else 
             {
                // When no piece is left and the current row has a type, the old value is compared
                // in full.
                if(!"".Equals(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_(L_row,0)))
             {
                  L_new_index=THIS.Do.M_find_var(L_name);
                  // L_value was consumed by the split, so the full value is read again from the
                  // sorter at the same sorted index.
                  L_value=((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Value.get_str((int)L_J);
                  if((L_new_index>=0)&&(!L_value.Equals(((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_new_index).Obj).f_V)))
                   {
                      if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count()<L_row)
                     ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Insert_line(L_row,"");
                      else 
                     ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,0,"");
                      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"");
                      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,"");
                      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,1,"old---->");
                      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_subitem(L_row,2,((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_new_index).Obj).f_V);
                      L_row=L_row+1;
                    }//IF
               }//IF

                  L_row=L_row+1;
              }//IF
        }//IF
        }
      // Deletes rows past the last one written, from the end down, so a shorter list leaves no
      // stale rows, then tells the table its new line count.
      L_14=((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count()-1;
      long L_37=L_row;
         L_37--;
      for(long L_J=L_14;L_J>L_37;L_J--)
       {
          if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
         ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Delete(L_J);
       }
      ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_lines_count(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Count());
     }
   catch(System.OutOfMemoryException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard();L_6.Ref_dec_hard();L_dt.Discard_struct();L_dt2.Discard_struct();L_gs_on_line.Discard_struct();L_dt3.Discard_struct();}
    }

  /// <summary>
  /// Saves the window bounds under the same keys that M_shown restores, so moving the window is
  /// remembered.
  /// </summary>
  public override void M_moved()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
    try
    {
      THIS.Do.M_Save_bounds("IDE_AL4","Debugger","*");
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{AL4.AL4_system.Recursion_counter--; }
  }

  /// <summary>
  /// Saves bounds, then gives the value column the rest of the client width minus 11. Example:
  /// client 560, columns 30 and 70 give 449. When the width changes, the variables are refilled,
  /// because wrapping depends on it.
  /// </summary>
  public override void M_resize()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   double L_pom=0;
   THIS.hard_link.Count+=2;
    try
    {
      THIS.Do.M_Save_bounds("IDE_AL4","Debugger","*");
      L_pom=0;
      L_pom=((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Client_width()-((C_Paint_table.St_column)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Column.get_obj(0).Obj).f_Width-((C_Paint_table.St_column)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Column.get_obj(1).Obj).f_Width;
      if(!(C_Mathematics.M_Near(((C_Paint_table.St_column)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Column.get_obj(2).Obj).f_Width,L_pom-11)))
       {
          ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Set_column_width(2,L_pom-11);
          THIS.Do.M_fill_vars(((C_Debugger)THIS.hard_link.Obj).F_stopped);
        }
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter--; }
  }

  /// <summary>
  /// Restores the saved bounds before the base form's show handling; the key triple must match the
  /// one in M_moved and M_resize.
  /// </summary>
  public override void M_shown()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
    try
    {
      THIS.Do.M_Restore_bounds("IDE_AL4","Debugger","*");
      base.M_shown();
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{AL4.AL4_system.Recursion_counter--; }
  }

  /// <summary>
  /// TRACE_TO_LINE always passes Shift as true, so M_Do_click takes its temporary-bookmark path.
  /// Other buttons pass the current Shift state from F_Key.
  /// </summary>
  public override void M_click()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   THIS.hard_link.Count+=2;
    try
    {
      if("TRACE_TO_LINE".Equals(THIS.Do.M_sender_alias()))
       THIS.Do.M_Do_click("TRACE_TO_LINE",true);
      else
       THIS.Do.M_Do_click(THIS.Do.M_sender_alias(),((C_Form.St_key_info)((C_Debugger)THIS.hard_link.Obj).F_Key.Obj).f_Shift);
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter--; }
  }

  public virtual void M_Do_click(string X_Alias,bool X_Shift)
  {
   AL4.DynAStr L_Br=new AL4.DynAStr();
   AL4.Ref_obj L_source=C_Ide_source.NoneObj_C_Ide_source.hard_link;
   AL4.Ref_obj L_coord=C_Ide_source.St_coord.New();
   string L_path="";
   THIS.hard_link.Count+=2;
    try
    {
      int L_38=-1;
      string L_39=X_Alias;
      // STEP_IN and TRACE_TO_LINE share one case and differ only by Shift.
      switch(L_39)
       {
        case "COPY":
         L_38=0;
         break;
        case "RUN_WO_BR":
         L_38=1;
         break;
        case "STEP_IN":
         L_38=2;
         break;
        case "TRACE_TO_LINE":
         L_38=2;
         break;
        case "STEP_OVER":
         L_38=3;
         break;
        case "TRACE_OUT_FUN":
         L_38=4;
         break;
        case "TRACE_TO_BR":
         L_38=5;
         break;
        case "RUN_OUT_OF_LEVEL":
         L_38=6;
         break;
        case "BUTTON_CLOSE":
         L_38=7;
         break;
       }
      int L_40=L_38;
      switch(L_40)
       {
        case 0:
         // Opens the copy menu; M_menu_item receives the chosen alias. L_Br stays empty, so no
         // file is written.
         THIS.Do.M_popup_menu("TYPE:"+AL4.AL4_system.Localize_str[14+C_Debugger.First_localize_item_C_Debugger]+'\r'+'\n'+"NAME:"+AL4.AL4_system.Localize_str[15+C_Debugger.First_localize_item_C_Debugger]+'\r'+'\n'+"VALUE:"+AL4.AL4_system.Localize_str[16+C_Debugger.First_localize_item_C_Debugger]);
         break;
        case 1:
         // Run without breakpoints writes a single empty line: an empty command and no breakpoint
         // lines.
         L_Br.Add("");
         break;
        case 2:
         // With Shift, a bookmark is added at the caret's line, the breakpoint list is collected,
         // and the bookmark is removed again. The run then stops at the caret line as at any
         // breakpoint.
         if(X_Shift==true)
          {
            AL4.AL4_object.Object_assign_hard(ref L_source,((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj);//!sv//
            L_source.Ref_dec_hard();//!v0//
            AL4.AL4_object.Object_assign_hard(ref L_coord,C_Ide_source.St_coord.New().Obj);//?v!//
            ((C_Ide_source.St_coord)L_coord.Obj.write).f_Y_line=((C_Ide_source)L_source.Obj).F_Y_pos;
            ((C_Ide_source)L_source.Obj.write).F_Bookmark.Add(((AL4.Structure_any)L_coord.Obj).Clone());//!o!//
            THIS.Do.M_Do_trace_to_br(L_Br);
            ((C_Ide_source)L_source.Obj).F_Bookmark.Delete(((C_Ide_source)L_source.Obj).F_Bookmark.Count-1);
          }
         else 
          THIS.Do.M_Do_step_in(L_Br);
         break;
        case 3:
         THIS.Do.M_Do_step_over(L_Br);
         break;
        case 4:
         THIS.Do.M_Do_trace_out(L_Br);
         break;
        case 5:
         THIS.Do.M_Do_trace_to_br(L_Br);
         // When no breakpoint was found (only the command line), the user is asked before running;
         // declining returns without writing.
         if(L_Br.Count==1&&!THIS.Do.M_ask(AL4.AL4_system.Localize_str[17+C_Debugger.First_localize_item_C_Debugger]+AL4.AL4_system.Localize_str[18+C_Debugger.First_localize_item_C_Debugger]))
          return;
         break;
        case 6:
         // Shift turns run-out-of-level into trace-out, matching the Shift hint on that button.
         if(X_Shift==true)
          THIS.Do.M_Do_trace_out(L_Br);
         else 
          THIS.Do.M_Do_run_out_of_level(L_Br);
         break;
        case 7:
         // Close hides the window and skips the file step.
         THIS.Do.M_Hide();
         return;
       }//CASE
      // The files are exchanged in the compiled folder that M_timer also polls.
      L_path=((C_Show_errors)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Errors_warnings.Obj).F_Compiled_p;
      L_path=C_String_functions.M_Trailing_slash(L_path);
      // The list is written only if it is not empty and stopped.txt exists or the sender alias is
      // in the list, the empty alias included.
      if(L_Br.Count!=0&&(C_File_path.M_Exists(L_path+"stopped.txt")||AL4.AL4_system.ArrayContains(new []{"STEP_IN","STEP_OVER","TRACE_TO_BR","RUN_OUT_OF_LEVEL",""},THIS.Do.M_sender_alias())))
       {
        C_Text_file.M_To_text_file(L_Br,L_path+"Breakpoints.txt",2);
          ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped="";
          // Deleting stopped.txt after writing Breakpoints.txt means the next stopped.txt seen by
          // M_timer belongs to the next stop.
          C_File_path.M_Delete_file(L_path+"stopped.txt");
          return;
        }
    }//try
   catch(System.OutOfMemoryException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard(); L_Br.Clear();L_source.Ref_dec_hard();L_coord.Discard_struct();}
  }

  /// <summary>
  /// Key codes 116 to 120 are sent to M_Key_command and return 0; all other keys go to the base
  /// form and return its result.
  /// </summary>
  public override byte M_key_down()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   byte __ret = 0;
   THIS.hard_link.Count+=2;
    try
    {
      long L_41=((C_Form.St_key_info)((C_Debugger)THIS.hard_link.Obj).F_Key.Obj).f_Special;
      if(L_41>=116&&L_41<=120)
       THIS.Do.M_Key_command(((C_Form.St_key_info)((C_Debugger)THIS.hard_link.Obj).F_Key.Obj).f_Special,((C_Form.St_key_info)((C_Debugger)THIS.hard_link.Obj).F_Key.Obj).f_Shift);
      else
       __ret=base.M_key_down();
       return __ret;
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return (byte)0;}//catch
   finally{THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter--; }
    }

  /// <summary>
  /// Maps codes 116 to 120, in order, to RUN_WO_BR, RUN_OUT_OF_LEVEL, STEP_IN, STEP_OVER and
  /// TRACE_TO_BR. These are the buttons whose captions show the key hints, and Shift is passed
  /// through.
  /// </summary>
  public virtual void M_Key_command(long X_Code,bool X_Shift)
  {
   THIS.hard_link.Count+=2;
    try
    {
      long L_42=X_Code;
      if(L_42>=116&&L_42<=120)
       {
          switch(L_42-116)
          {
            case 0:
           THIS.Do.M_Do_click("RUN_WO_BR",X_Shift);
          break;
            case 1:
           THIS.Do.M_Do_click("RUN_OUT_OF_LEVEL",X_Shift);
          break;
            case 2:
             // Shift on the STEP_IN key gives TRACE_TO_LINE, the same as that button's own click.
             if(X_Shift==true)
                THIS.Do.M_Do_click("TRACE_TO_LINE",true);
                else 
                THIS.Do.M_Do_click("STEP_IN",X_Shift);
          break;
            case 3:
                THIS.Do.M_Do_click("STEP_OVER",X_Shift);
          break;
            case 4:
                THIS.Do.M_Do_click("TRACE_TO_BR",X_Shift);
          break;
          }
        }
    }//try
   finally{THIS.hard_link.Ref_dec_hard(); }
  }

  /// <summary>
  /// Collects breakpoints, then sets the command to "#" plus twice the stack depth minus 2.
  /// Example: 3 frames give "#4".
  /// </summary>
  public virtual void M_Do_run_out_of_level(AL4.ArrayStr X_Br)
  {
   THIS.Do.M_Do_trace_to_br(X_Br);
    X_Br.set_str(0,"#"+AL4.AL4_system.Str(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Count()*2-2));
  }

  /// <summary>
  /// Collects breakpoints, then sets the command to "*".
  /// </summary>
  public virtual void M_Do_step_in(AL4.ArrayStr X_Br)
  {
   THIS.Do.M_Do_trace_to_br(X_Br);
    X_Br.set_str(0,"*");
  }

  /// <summary>
  /// Sets the command to ":" plus the F_Functions index of the top frame. With more than one frame,
  /// a "#" line built as in M_Do_run_out_of_level is inserted before it. Example: 3 frames and
  /// index 7 give "#4" then ":7".
  /// </summary>
  public virtual void M_Do_step_over(AL4.ArrayStr X_Br)
  {
   try
    {
      THIS.Do.M_Do_trace_to_br(X_Br);
      X_Br.set_str(0,":"+AL4.AL4_system.Str(((C_Debugger)THIS.hard_link.Obj).F_Functions.IndexOf(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_(0,0))));
      if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Count()>1)
       X_Br.Insert(0,"#"+AL4.AL4_system.Str(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Count()*2-2));
     }
   catch(System.OutOfMemoryException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;}//catch
  }

  /// <summary>
  /// Adds an empty command line, then one line per bookmark in every open tab. Each line is the
  /// F_Functions index of the function enclosing the bookmark and the bookmark's distance from that
  /// function's header, in the form read by M_Make_stopped_line_visible.
  /// </summary>
  public virtual void M_Do_trace_to_br(AL4.ArrayStr X_Br)
  { string L_line="";
    AL4.Ref_obj L_source=C_Ide_source.NoneObj_C_Ide_source.hard_link;
    long L_J=0;
    string L_Lin="";
    long L_fun_index=0;
    try
   {
   X_Br.Add("");
      long L_43=0;
      long L_44=((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).Do.M_Count()-1;
      L_44++;
      for(long L_K=L_43;L_K<L_44;L_K++)
       {
         if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
         // Each tab's data is taken as a C_Ide_source; As_obj is given the placeholder as its
         // second argument.
         AL4.AL4_object.Object_assign_hard(ref L_source,AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Data_.get_obj((int)L_K),C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);//?v!//
          long L_45=0;
          long L_46=((C_Ide_source)L_source.Obj).F_Bookmark.Count-1;
           L_46++;
           for(long L_K1=L_45;L_K1<L_46;L_K1++)
           { if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
             // Bookmarks with a negative line are skipped.
             if(((C_Ide_source.St_coord)((C_Ide_source)L_source.Obj).F_Bookmark.get_obj((int)L_K1).Obj).f_Y_line>=0)
            {
              long L_47=((C_Ide_source.St_coord)((C_Ide_source)L_source.Obj).F_Bookmark.get_obj((int)L_K1).Obj).f_Y_line;
              long L_48=0;
              L_48--;
              // Walks upward from the bookmark line to the nearest header, stopping at the first
              // line of the text.
              for(L_J=L_47;L_J>L_48;L_J--)
             {
              if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
               // Lines are normalized as in M_Make_stopped_line_visible, with tabs, "|", "(" and
               // ":" turned into spaces, so a header yields the same name in both places.
               L_line=C_String_functions.M_Trim(((C_Ide_source)L_source.Obj).F_Text.get_str((int)L_J));
              L_line=C_String_functions.M_Replace_all(L_line,""+'\t'," ");
              L_line=C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(L_line,"|"," "),"("," ");
              L_line=C_String_functions.M_Replace_all(L_line,":"," ");
              if(AL4.AL4_system.Single_symbol(L_line,0).Length>0&&"FMCDO".IndexOf(AL4.AL4_system.Single_symbol(L_line,0))>=0)
              {
                  // The first word must be one of the function keywords; other lines starting with
                  // F, M, C, D or O are passed over.
                  if(AL4.AL4_system.ArrayContains(new []{"FUNCTION","FUN","METHOD","OVERRIDE","OPERATOR"},AL4.AL4_system.Substring(L_line,0,L_line.IndexOf(" ")-1)))
                   {
                      // The name is the first word after the keyword.
                      L_Lin=C_String_functions.M_Trim(AL4.AL4_system.Substring(L_line,L_line.IndexOf(" "),L_line.Length-1))+" ";
                      L_Lin=AL4.AL4_system.Substring(L_Lin,0,L_Lin.IndexOf(" ")-1);
                      // The lookup key is the short class name, a dot and the function name, the
                      // same form as the F_Functions entries.
                      L_fun_index=((C_Debugger)THIS.hard_link.Obj).F_Functions.IndexOf(((C_Ide_source)L_source.Obj).Do.M_Class_name_short()+"."+L_Lin);
                      // An index of 0 or less ends the search for this bookmark without adding a
                      // line.
                      if(L_fun_index<=0)
                     break;
                      X_Br.Add(AL4.AL4_system.Str(L_fun_index)+" "+AL4.AL4_system.Str(((C_Ide_source.St_coord)((C_Ide_source)L_source.Obj).F_Bookmark.get_obj((int)L_K1).Obj).f_Y_line-L_J));
                      break;
                     }//IF
                    else 
                     {
                        if(AL4.AL4_system.ArrayContains(new []{"CONSTRUCT","DESTRUCT"},AL4.AL4_system.Substring(L_line,0,L_line.IndexOf(" ")-1)))
                       {
                          L_Lin=AL4.AL4_system.Substring(L_line,0,L_line.IndexOf(" ")-1);
                          L_fun_index=((C_Debugger)THIS.hard_link.Obj).F_Functions.IndexOf(((C_Ide_source)L_source.Obj).Do.M_Class_name_short()+"."+L_Lin);
                          if(L_fun_index<=0)
                         break;
                          X_Br.Add(AL4.AL4_system.Str(L_fun_index)+" "+AL4.AL4_system.Str(((C_Ide_source.St_coord)((C_Ide_source)L_source.Obj).F_Bookmark.get_obj((int)L_K1).Obj).f_Y_line-L_J));
                      break;
                     }//IF
                    }//IF
                  }//IF
                }//--FOR
               }//IF
           }//--FOR
       }//--FOR
     }
   catch(System.OutOfMemoryException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{L_source.Ref_dec_hard();}
 }

  /// <summary>
  /// Collects breakpoints, then sets the command to "~" plus the F_Functions index of the top
  /// frame. With no frames it falls back to "*", the step-in command.
  /// </summary>
  public virtual void M_Do_trace_out(AL4.ArrayStr X_Br)
  {
   THIS.Do.M_Do_trace_to_br(X_Br);
   if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_Count()==0)
    {
      X_Br.set_str(0,"*");
      return;
    }
   X_Br.set_str(0,"~"+AL4.AL4_system.Str(((C_Debugger)THIS.hard_link.Obj).F_Functions.IndexOf(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_(0,0))));
  }

  /// <summary>
  /// Clicking a stack row first shows the top frame, to get the primary stopped line, then shows
  /// the selected frame, whose line becomes F_Line_secondary. Afterwards the primary line is put
  /// back only if both frames are in the same source object. LOCAL_VAR selections do nothing.
  /// </summary>
  public override void M_selection_change()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   long L_line_index=0;
   long L_since_line=0;
   long L_tab=0;
   long L_pos=0;
   AL4.Ref_obj L_source=C_Ide_source.NoneObj_C_Ide_source.hard_link;
   long L_line_index_source=0;
   THIS.hard_link.Count+=2;
    try
    {
      int L_49=-1;
      string L_50=THIS.Do.M_sender_alias();
      switch(L_50)
       {
        case "STACK":
         L_49=0;
         break;
        case "LOCAL_VAR":
         L_49=1;
         break;
       }
      int L_51=L_49;
      switch(L_51)
       {
        case 0:
         // The top frame comes from row 0; its function index and line offset are set up as in
         // M_timer, with position 0.
         L_line_index=((C_Debugger)THIS.hard_link.Obj).F_Functions.IndexOf(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_(0,0));
         L_since_line=AL4.AL4_system.Int(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_(0,1));
         L_pos=0;
         ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_on_fun=L_line_index;
         if(L_line_index>=0)
          {
            ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_at_line=L_since_line;
            ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_pos=L_pos;
            ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped=((C_Debugger)THIS.hard_link.Obj).F_Functions.get_str((int)L_line_index);
            ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped=AL4.AL4_system.Substring(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped,0,((C_Debugger)THIS.hard_link.Obj).F_Class_stopped.IndexOf(".")-1);
            L_tab=((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current;
            if(!(C_Ide_al4.M_Same_class_may_be_start_part(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped,((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).Do.M_Class_name_short())))
             {
              bool L_52=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Ignore_cs;
              try
               {
                ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj.write).F_Ignore_cs=true;
                L_tab=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Find_or_open_class(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped);
              }
             finally{ ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj.write).F_Ignore_cs=L_52;}
             }
            if(L_tab<0)
             return;
            ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_select_tab((int)L_tab,false);
            ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_secondary=-1;
        }
       else 
        {
            ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_at_line=-1;
            ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped="";
            L_tab=((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current;
            ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_in_class=-1;
            ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_secondary=-1;
        }
        // After this call, F_Line_in_class of the current source holds the top frame's line.
        THIS.Do.M_Make_stopped_line_visible(C_String_functions.M_After(((C_Debugger)THIS.hard_link.Obj).F_Functions.get_str((int)L_line_index),"."),L_since_line,L_pos);
        // Now the first selected row is resolved the same way, which may open or switch to another
        // class tab.
        L_line_index=((C_Debugger)THIS.hard_link.Obj).F_Functions.IndexOf(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).F_Selection.get_int(0),0));
        L_since_line=AL4.AL4_system.Int(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).Do.M_(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Stack.Obj).F_Selection.get_int(0),1));
        ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_on_fun=L_line_index;
        if(L_line_index>=0)
          {
            ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_at_line=L_since_line;
            ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_pos=L_pos;
            ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped=((C_Debugger)THIS.hard_link.Obj).F_Functions.get_str((int)L_line_index);
            ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped=AL4.AL4_system.Substring(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped,0,((C_Debugger)THIS.hard_link.Obj).F_Class_stopped.IndexOf(".")-1);
            L_tab=((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current;
            if(!(C_Ide_al4.M_Same_class_may_be_start_part(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped,((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).Do.M_Class_name_short())))
             {
              bool L_53=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Ignore_cs;
              try
               {
                ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj.write).F_Ignore_cs=true;
                L_tab=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Find_or_open_class(((C_Debugger)THIS.hard_link.Obj).F_Class_stopped);
              }
             finally{ ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj.write).F_Ignore_cs=L_53;}
             }
            if(L_tab<0)
             return;
            ((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_select_tab((int)L_tab,false);
            ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_secondary=-1;
        }
       else 
        {
            ((C_Debugger)THIS.hard_link.Obj.write).F_Stopped_at_line=-1;
            ((C_Debugger)THIS.hard_link.Obj.write).F_Class_stopped="";
            L_tab=((C_Paint_tabs)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current;
            ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_in_class=-1;
            ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_secondary=-1;
        }
        // The current source and its primary line are remembered before the editor moves to the
        // selected frame.
        AL4.AL4_object.Object_assign_hard(ref L_source,((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj);//!sv//
        L_source.Ref_dec_hard();//!v0//
        L_line_index_source=((C_Ide_source)L_source.Obj).F_Line_in_class;
        // The selected frame's line becomes the secondary marker, and the primary marker is
        // cleared.
        THIS.Do.M_Make_stopped_line_visible(C_String_functions.M_After(((C_Debugger)THIS.hard_link.Obj).F_Functions.get_str((int)L_line_index),"."),L_since_line,L_pos);
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_secondary=((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Line_in_class;
        ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_in_class=-1;
        // The primary line is put back only when the source has not changed. In another class,
        // that line number would belong to unrelated text.
        if(ReferenceEquals(L_source.Obj,((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj))
          ((C_Ide_source)((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Line_in_class=L_line_index_source;
        break;
        case 1:
        break;
    }//switch
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter--; L_source.Ref_dec_hard();}
  }

  /// <summary>
  /// A change of the hex checkbox redraws the variable table from the current F_stopped.
  /// </summary>
  public override void M_value_change()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   THIS.hard_link.Count+=2;
    try
    {
      int L_54=-1;
      string L_55=THIS.Do.M_sender_alias();
      if(L_55=="HEX_VIEW") L_54=0;
      switch(L_54)
       {
        case 0:
         THIS.Do.M_fill_vars(((C_Debugger)THIS.hard_link.Obj).F_stopped);
         break;
       }//CASE
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter--; }
  }

  /// <summary>
  /// Stores a clone of the mouse position, so M_mouse_up can tell a click from a drag.
  /// </summary>
  public override void M_mouse_down()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   AL4.Ref_obj L_wh1=C_Geometry.St_point.New();
    try
    {
      AL4.AL4_object.Object_assign_hard(ref L_wh1,THIS.Do.M_mouse().Obj);//?v!//
      L_wh1.Ref_dec_hard();//!v0//
      AL4.AL4_object.Object_assign_hard(ref((C_Debugger)THIS.hard_link.Obj.write).F_down_pos,((AL4.Structure_any)L_wh1.Obj).Clone().Obj);//!o!//
      ((C_Debugger)THIS.hard_link.Obj).F_down_pos.Ref_dec_hard();//!v0//
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{AL4.AL4_system.Recursion_counter--; L_wh1.Discard_struct();}
  }

  /// <summary>
  /// Treats a click without movement on the variable table's header as a sort request. It finds the
  /// clicked column from the column widths and cycles the sort: type column, then name column
  /// ascending, name column descending, then unsorted. After that it refills and redraws the table.
  /// </summary>
  public override void M_mouse_up()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   AL4.Ref_obj L_wh1=C_Geometry.St_point.New();
   AL4.Ref_obj L_wh2=C_Geometry.St_point.New();
   AL4.Ref_obj L_r1=C_Geometry.St_rect.New();
   AL4.Ref_obj L_wh1_in1=C_Geometry.St_point.New();
   AL4.Ref_obj L_wh2_in1=C_Geometry.St_point.New();
   AL4.Ref_obj L_r2=C_Geometry.St_rect.New();
   double L_left=0;
   AL4.Ref_obj L_r3=C_Geometry.St_rect.New();
   long L_PP=0;
   long L_K=0;
   AL4.Ref_obj L_wh1_in2=C_Geometry.St_point.New();
   AL4.Ref_obj L_wh1_in3=C_Geometry.St_point.New();
   THIS.hard_link.Count+=2;
   try
    {
      AL4.AL4_object.Object_assign_hard(ref L_wh1,THIS.Do.M_mouse().Obj);//?v!//
      L_wh1.Ref_dec_hard();//!v0//
      AL4.AL4_object.Object_assign_hard(ref L_wh2,THIS.Do.M_mouse().Obj);//?v!//
      L_wh2.Ref_dec_hard();//!v0//
      // Any difference between release and press position in X or Y means a drag, which is
      // ignored.
      if(!(C_Mathematics.M_Near(((C_Geometry.St_point)L_wh1.Obj).f_X,((C_Geometry.St_point)((C_Debugger)THIS.hard_link.Obj).F_down_pos.Obj).f_X))||!(C_Mathematics.M_Near(((C_Geometry.St_point)L_wh2.Obj).f_Y,((C_Geometry.St_point)((C_Debugger)THIS.hard_link.Obj).F_down_pos.Obj).f_Y)))
          return;

      AL4.AL4_object.Object_assign_hard(ref L_r1,((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Bounds().Obj);//?v!//
      L_r1.Ref_dec_hard();//!v0//
      AL4.AL4_object.Object_assign_hard(ref L_wh1_in1,THIS.Do.M_mouse().Obj);//?v!//
      L_wh1_in1.Ref_dec_hard();//!v0//
      AL4.AL4_object.Object_assign_hard(ref L_wh2_in1,THIS.Do.M_mouse().Obj);//?v!//
      L_wh2_in1.Ref_dec_hard();//!v0//
      AL4.AL4_object.Object_assign_hard(ref L_r2,((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Bounds().Obj);//?v!//
      L_r2.Ref_dec_hard();//!v0//
      // Acts only when the point is inside the table and M_Line_at gives a negative result for the
      // offset from the table's top.
      if(C_Geometry.M_Contains(L_r1,L_wh1_in1)&&((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Line_at(((C_Geometry.St_point)L_wh2_in1.Obj).f_Y-C_Geometry.M_Top(L_r2))<0)
       {
          AL4.AL4_object.Object_assign_hard(ref L_r3,((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Bounds().Obj);//?v!//
          L_r3.Ref_dec_hard();//!v0//
         L_left=C_Geometry.M_Left(L_r3);
           long L_53=0;
           long L_54=2;
             L_54++;
            // Walks columns 0 to 2, adding each width to the left edge. L_PP ends as the column
            // under the pointer, or 2 if the pointer is past all three.
            for(L_K=L_53;L_K<L_54;L_K++)
            {
              if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
               L_PP=L_K;
              AL4.AL4_object.Object_assign_hard(ref L_wh1_in2,THIS.Do.M_mouse().Obj);//?v!//
              L_wh1_in2.Ref_dec_hard();//!v0//
              if(((C_Geometry.St_point)L_wh1_in2.Obj).f_X<L_left)
                return;
              L_left=L_left+((C_Paint_table.St_column)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Column.get_obj((int)L_K).Obj).f_Width;
              AL4.AL4_object.Object_assign_hard(ref L_wh1_in3,THIS.Do.M_mouse().Obj);//?v!//
              L_wh1_in3.Ref_dec_hard();//!v0//
              if(((C_Geometry.St_point)L_wh1_in3.Obj).f_X<L_left)
              break;
             }//--FOR
              // Only the type and name columns sort; a click on the value column, or beyond it,
              // does nothing.
              if(!AL4.AL4_system.ArrayContains(new long[]{0,1},L_PP))
               return;
              // Example cycle for the name column: unsorted gives 2 ascending, then 2 descending,
              // then 0, unsorted. The type column switches to 1 ascending and from then on only
              // toggles the direction.
              if(L_PP==0&&((C_Debugger)THIS.hard_link.Obj).F_Sorting_var!=1)
               {
                  ((C_Debugger)THIS.hard_link.Obj.write).F_Sorting_var=1;
                ((C_Debugger)THIS.hard_link.Obj.write).F_Descending=false;
              }
             else if(L_PP==0)
               ((C_Debugger)THIS.hard_link.Obj.write).F_Descending=!(((C_Debugger)THIS.hard_link.Obj).F_Descending);
             else if(L_PP==1&&((C_Debugger)THIS.hard_link.Obj).F_Sorting_var!=2)
               {
                ((C_Debugger)THIS.hard_link.Obj.write).F_Sorting_var=2;
                ((C_Debugger)THIS.hard_link.Obj.write).F_Descending=false;
              }
             else if(L_PP==1&&((C_Debugger)THIS.hard_link.Obj).F_Sorting_var==2&&!(((C_Debugger)THIS.hard_link.Obj).F_Descending))
               ((C_Debugger)THIS.hard_link.Obj.write).F_Descending=true;
             else 
               ((C_Debugger)THIS.hard_link.Obj.write).F_Sorting_var=0;
            // The table must be refilled because the sorter is rebuilt with the new settings only
            // in M_fill_vars.
            THIS.Do.M_fill_vars(((C_Debugger)THIS.hard_link.Obj).F_stopped);
            ((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_Invalidate_all();
        }
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter--; L_wh1.Discard_struct();L_wh2.Discard_struct();L_r1.Discard_struct();L_wh1_in1.Discard_struct();L_wh2_in1.Discard_struct();L_r2.Discard_struct();L_r3.Discard_struct();L_wh1_in2.Discard_struct();L_wh1_in3.Discard_struct();}
  }

  /// <summary>
  /// Paints the hints box and the variable table through the base form. For the variable table,
  /// when a sort is active, it then draws a small filled triangle at the right of the sorted
  /// column's header, whose orientation follows the direction.
  /// </summary>
  public override void M_paint()
  {
     // Temporary lists for FixAObj are taken here and released in the finally.
     System.Collections.Generic.List<AL4.ArrayAny> AL4_temps=AL4.ArrayAny.allocate_list_temps();
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   double L_inix=0;
   AL4.DynAObjHard L_pts=new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
   AL4.Ref_obj L_p1=C_Geometry.St_point.New();
   AL4.Ref_obj L_p2=C_Geometry.St_point.New();
   AL4.Ref_obj L_p3=C_Geometry.St_point.New();
   AL4.Ref_obj L_p4=C_Geometry.St_point.New();
   AL4.Ref_obj L_p5=C_Geometry.St_point.New();
   AL4.Ref_obj L_p6=C_Geometry.St_point.New();
   AL4.Ref_obj L_6=C_Canvas.NoneObj_C_Canvas.hard_link;
    try
    {
      int L_55=-1;
      string L_57=THIS.Do.M_sender_alias();
      // PAINTBOX_1 and P_HINTS get base painting only; unknown senders get nothing.
      switch(L_57)
       {
        case "PAINTBOX_1":
         L_55=0;
         break;
        case "P_HINTS":
         L_55=0;
         break;
        case "LOCAL_VAR":
         L_55=1;
         break;
       }
      int L_56=L_55;
      switch(L_56)
       {
        case 0:
         base.M_paint();
         break;
        case 1:
         base.M_paint();
         // Unsorted (0) draws no indicator.
         if(((C_Debugger)THIS.hard_link.Obj).F_Sorting_var==0)
          return;

         // The marker sits 10 units left of the sorted column's right edge. Example: widths 30 and
         // 70 with name sorting give 90, and the triangle spans 90 to 98.
         L_inix=((C_Paint_table.St_column)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Column.get_obj(0).Obj).f_Width;
         if(((C_Debugger)THIS.hard_link.Obj).F_Sorting_var!=1)
             L_inix=L_inix+((C_Paint_table.St_column)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Column.get_obj(1).Obj).f_Width;
            L_inix=L_inix-10;
          // Ascending uses two points at y 2 and one at y 8; descending mirrors this with two at 8
          // and one at 2.
          if(!((C_Debugger)THIS.hard_link.Obj).F_Descending)
            {
                  AL4.AL4_object.Object_assign_hard(ref L_p1,C_Geometry.M_Pt(L_inix,2).Obj);//?v!//
              L_p1.Ref_dec_hard();//!v0//
              L_pts.Add(((AL4.Structure_any)L_p1.Obj).Clone());
                  AL4.AL4_object.Object_assign_hard(ref L_p2,C_Geometry.M_Pt(L_inix+8,2).Obj);//?v!//
              L_p2.Ref_dec_hard();//!v0//
              L_pts.Add(((AL4.Structure_any)L_p2.Obj).Clone());
                  AL4.AL4_object.Object_assign_hard(ref L_p3,C_Geometry.M_Pt(L_inix+4,8).Obj);//?v!//
              L_p3.Ref_dec_hard();//!v0//
              L_pts.Add(((AL4.Structure_any)L_p3.Obj).Clone());
              }
             else 
              {
                  AL4.AL4_object.Object_assign_hard(ref L_p4,C_Geometry.M_Pt(L_inix,8).Obj);//?v!//
              L_p4.Ref_dec_hard();//!v0//
              L_pts.Add(((AL4.Structure_any)L_p4.Obj).Clone());
                  AL4.AL4_object.Object_assign_hard(ref L_p5,C_Geometry.M_Pt(L_inix+8,8).Obj);//?v!//
              L_p5.Ref_dec_hard();//!v0//
              L_pts.Add(((AL4.Structure_any)L_p5.Obj).Clone());
                  AL4.AL4_object.Object_assign_hard(ref L_p6,C_Geometry.M_Pt(L_inix+4,2).Obj);//?v!//
              L_p6.Ref_dec_hard();//!v0//
              L_pts.Add(((AL4.Structure_any)L_p6.Obj).Clone());
              }
           // Background and foreground are both set to the same themed color, so outline and fill
           // match. Each is restored in its own finally, leaving the shared table canvas unchanged
           // for later painting.
           AL4.AL4_object.Object_assign_hard(ref L_6,((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Canvas.Obj);//?v!//
             int L_old_background=((C_Canvas)L_6.Obj).F_Background;
             try
                 {
                     ((C_Canvas)L_6.Obj.write).F_Background=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(unchecked((int)4278222848));
                 int L_old_foreground=((C_Canvas)L_6.Obj).F_Foreground;
                 try
                   {
                     ((C_Canvas)L_6.Obj.write).F_Foreground=((C_Canvas)L_6.Obj).F_Background;
                     ((C_Canvas)L_6.Obj).Do.M_Poly(AL4.FixAObj.new_FixAObj(AL4_temps,L_pts,0,L_pts.Count-1),true);
                  }
                    finally{ ((C_Canvas)L_6.Obj.write).F_Foreground=L_old_foreground;}
               }
               finally{ ((C_Canvas)L_6.Obj.write).F_Background=L_old_background;}
          break;
       }//CASE
    }//try
   catch(System.OutOfMemoryException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   catch(AL4.TooDeepRecursionException L_e2)  {AL4.AL4_system.Any_exception(L_e2); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{AL4.AL4_system.Recursion_counter--; L_pts.Clear();L_p1.Discard_struct();L_p2.Discard_struct();L_p3.Discard_struct();L_p4.Discard_struct();L_p5.Discard_struct();L_p6.Discard_struct();L_6.Ref_dec_hard();
        // The temporary lists are released last, after the point list they wrap has been cleared.
        AL4.ArrayAny.release_temp_lists(AL4_temps);}
    }

  /// <summary>
  /// Copies the type, name or value cell of the first selected variable row to the clipboard,
  /// depending on the menu alias set by the Copy popup.
  /// </summary>
  public override void M_menu_item()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   string L_text="";
    try
    {
      // With no selected row there is nothing to copy.
      if(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Selection.Count==0)
       return;
       int L_58=-1;
       string L_60=((C_Debugger)THIS.hard_link.Obj).F_menu_alias;
       switch(L_60)
       {
        case "TYPE":
         L_58=0;
         break;
        case "NAME":
         L_58=1;
         break;
        case "VALUE":
         L_58=2;
         break;
       }
      int L_59=L_58;
      switch(L_59)
       {
        case 0:
         L_text=((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Selection.get_int(0),0);
         break;
        case 1:
         L_text=((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Selection.get_int(0),1);
         break;
        case 2:
         L_text=((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Selection.get_int(0),2);
         break;
        default:
          return;
       }//CASE
      // Unknown aliases returned earlier, so only the three known columns reach the clipboard.
      C_Clipboard.M_Text_to_clipboard(L_text);
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{AL4.AL4_system.Recursion_counter--; }
  }

  /// <summary>
  /// After base painting of a variable value cell, sets the canvas text color. Old-value rows (name
  /// containing "--&gt;") get one themed color, and values that are new or changed since the
  /// previous stop get another.
  /// </summary>
  public override void M_paint_item()
  {
   if((AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) ) {throw new AL4.TooDeepRecursionException();};
   AL4.AL4_system.Recursion_counter++;
   long L_J=0;
   string L_name="";
   long L_prev_index=0;
   long L_new_index=0;
    try
    {
      int L_61=-1;
      string L_63=THIS.Do.M_sender_alias();
      switch(L_63)
       {
        case "STACK":
         L_61=0;
         break;
        case "LOCAL_VAR":
         L_61=1;
         break;
       }
      int L_62=L_61;
      switch(L_62)
       {
        case 0:
         base.M_paint_item();
         break;
        case 1:
         base.M_paint_item();
         // Only real rows and the value column (2) are colored.
         if(((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Drawing.Obj).f_Item<0||((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Drawing.Obj).f_Column<2)
           return;
         long L_64=((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Drawing.Obj).f_Item;
         long L_65=0;
         L_65--;
         // Walks up from the drawn row to the nearest row with a name, so continuation rows of a
         // wrapped value take their variable's name.
         for(long L_J1=L_64;L_J1>L_65;L_J1--)
         { L_J=L_J1;
          if(--AL4.AL4_system.global_activity_counter<0) AL4.AL4_system.check_long_operation();
          if(! ( "".Equals(((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_(L_J,1))))
           {
            L_name=((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_(L_J,1);
            break;
          }//IF
       }
         // The ".Len:" suffix added by M_fill_vars is removed, so the name matches both stored
         // lists.
         if(".Len:".Length>0&&L_name.IndexOf(".Len:")>=0)
          L_name=AL4.AL4_system.Substring(L_name,0,L_name.IndexOf(".Len:")-1);
        L_prev_index=THIS.Do.M_find_var(L_name);
        L_new_index=((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Names.IndexOf(L_name);
        // The "-->" test comes first, so old-value rows get their own color and are not compared
        // as variables.
        if(("-->".Length>0&&((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).Do.M_(((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Drawing.Obj).f_Item,1).IndexOf("-->")>=0))
          ((C_Canvas)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Canvas.Obj.write).F_Foreground=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(unchecked((int)4294901760));
         else if(L_prev_index<0||!(((C_Sort_var)((C_Debugger)THIS.hard_link.Obj).F_sorter.Obj).F_Value.get_str((int)L_new_index).Equals(((C_Debugger.St_stopped_record)((C_Debugger)THIS.hard_link.Obj).F_prev_stopped.get_obj((int)L_prev_index).Obj).f_V)))
          ((C_Canvas)((C_Paint_table)((C_Debugger)THIS.hard_link.Obj).F_Local_var.Obj).F_Canvas.Obj.write).F_Foreground=((C_Ide_al4)((C_Debugger)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(unchecked((int)4278190335));
        break;
       }//CASE
    }//try
   catch(AL4.TooDeepRecursionException L_e1)  {AL4.AL4_system.Any_exception(L_e1); if(AL4.AL4_system.Recursion_counter>1) throw;return;}//catch
   finally{AL4.AL4_system.Recursion_counter--; }
  }

 /// <summary>
 /// Releases every control link by assigning the matching placeholder, clears the lists and
 /// records, and calls base.DESTRUCT last, so the base form is destroyed only after this form's
 /// references are gone.
 /// </summary>
 public override void DESTRUCT()
 {
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Stack,C_Paint_table.NoneObj_C_Paint_table);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_1,C_Label.NoneObj_C_Label);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Local_var,C_Paint_table.NoneObj_C_Paint_table);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Step_in,C_Paint_turtle.NoneObj_C_Paint_turtle);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Step_over,C_Paint_turtle.NoneObj_C_Paint_turtle);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Trace_to_br,C_Paint_turtle.NoneObj_C_Paint_turtle);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_P_Hints,C_Paintbox.NoneObj_C_Paintbox);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Button_close,C_Button.NoneObj_C_Button);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_periodic,C_Timer.NoneObj_C_Timer);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Run_wo_br,C_Paint_turtle.NoneObj_C_Paint_turtle);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Trace_out_fun,C_Paint_turtle.NoneObj_C_Paint_turtle);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Run_out_of_level,C_Paint_turtle.NoneObj_C_Paint_turtle);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_2,C_Label.NoneObj_C_Label);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Hex_view,C_Checkbox.NoneObj_C_Checkbox);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Copy,C_Button.NoneObj_C_Button);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Label_3,C_Label.NoneObj_C_Label);
     AL4.AL4_object.Object_assign_hard(ref THIS.F_Trace_to_line,C_Paint_turtle.NoneObj_C_Paint_turtle);
     // F_Ide_ is cleared with the weak assignment, unlike the controls, which are released with
     // hard assignments.
     AL4.AL4_object.Object_assign_weak(ref THIS.F_Ide_,C_Ide_al4.NoneObj_C_Ide_al4);
     THIS.F_last_stopped.Discard_struct();
     THIS.F_Functions.Clear();
     THIS.F_stopped.Clear();
     THIS.F_prev_stopped.Clear();
     AL4.AL4_object.Object_assign_hard(ref THIS.F_sorter,C_Sort_var.NoneObj_C_Sort_var);
     THIS.F_down_pos.Discard_struct();
     base.DESTRUCT();
 }
 }//type AL4_project.Methods_C_Debugger
}//namespace AL4_project
