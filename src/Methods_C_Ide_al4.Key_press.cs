/*
 * Handles keystrokes for the IDE editor form, and checks whether an open source file was changed
 * on disk by another program. M_key_press wraps M_run_key_press. It compares the undo depth before
 * and after the key, and when the key added undo entries it clears the redo stack. M_run_key_press
 * routes each key and records macros. It also turns a Ctrl+Space prefix into a remapped key, and
 * wraps long comment lines once the caret reaches column 80. It passes ordinary input to
 * M_execute_key_press and then M_edit_key_press. Each method raises THIS.hard_link.Count by 2 on
 * entry and releases it in finally.
 */
using System;
using System.Windows.Forms;
using AL4;
using static AL4.AL4_system;
using static System.Convert;
namespace AL4_project
{
 public partial class Methods_C_Ide_al4 : Methods_C_Form
 {
  /// <summary>
  /// Reads the file's modification time into X_Date_Time_1 and compares it with the time stored in
  /// F_Date_time. When a difference above one second is found and the content really differs, it
  /// selects the tab and asks through the file-changed dialog whether to reload.
  /// </summary>
  public virtual void M_check_changed_by_another_app(int X_Index,Ref_obj X_Source)
   {
    Ref_obj X_file_detail= C_File_path.St_file_detail.New();Ref_obj X_Date_Time_1= C_Date_time.St_date_time.New();Ref_obj X_Date_Time_2= C_Date_time.St_date_time.New();
    // Count is raised by 2 (one reference) here and given back in finally, matching the same pattern in
    // the other methods; every early return still passes through finally.
    THIS.hard_link.Count+=2;

    try
     {
      // A save in progress skips the whole check; the return still runs the finally block.
      if(((C_Ide_source)(X_Source.Obj)).F_Saving_now)
      {return;}
      AL4.AL4_object.Object_assign_hard(ref X_file_detail, C_File_path.M_File_detail(((C_Ide_source)(X_Source.Obj)).Do.M_Path()).Obj);
      AL4.AL4_object.Object_assign_hard(ref X_Date_Time_1, C_Date_time.St_date_time.New().Obj);
      ((C_Date_time.St_date_time)(X_Date_Time_1.Obj.write)).f_DT=((C_File_path.St_file_detail)(X_file_detail.Obj)).f_Modified;
      // Only a difference greater than one second counts, so a timestamp that is off by up to a
      // second does not raise the dialog.
      if(C_Date_time.M_Seconds_diff(X_Date_Time_1,((C_Ide_source)(X_Source.Obj)).F_Date_time)>1)
       {
        // A newer timestamp alone is not enough; if M_Changed_actually reports no real change, the
        // method returns without showing anything.
        if(!((C_Ide_source)(X_Source.Obj)).Do.M_Changed_actually())
        {return;}
        THIS.Do.M_select_tab(X_Index,false);
        // The dialog is created and constructed only once and kept in F_FC_dialog. Later calls
        // reuse it and only rebind F_Source_ and call M_Prepare again.
        if(AL4.AL4_system.Is_none(THIS.F_FC_dialog)==true)
         {
          AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)(THIS.hard_link.Obj.write)).F_FC_dialog, C_File_changed_dialog.New().Obj);
          AL4.AL4_object.Object_assign_weak(ref ((C_File_changed_dialog)(THIS.F_FC_dialog.Obj.write)).F_Screen_, THIS.F_Screen_.Obj);
          ((C_File_changed_dialog)(THIS.F_FC_dialog.Obj)).Do.CONSTRUCT();
         }
        AL4.AL4_object.Object_assign_weak(ref ((C_File_changed_dialog)(THIS.F_FC_dialog.Obj.write)).F_Source_, X_Source.Obj);
        ((C_File_changed_dialog)(THIS.F_FC_dialog.Obj)).Do.M_Prepare();
        if("YES".Equals(((C_File_changed_dialog)(THIS.F_FC_dialog.Obj)).Do.M_Show_modal(THIS.hard_link)))
         {
          ((C_Ide_source)(X_Source.Obj)).Do.M_Reload(true);
          AL4.AL4_object.Object_assign_hard(ref X_Date_Time_2, C_Date_time.M_Now().Obj);
          // After a confirmed reload, F_Time_ignore_mouse is set to the current time plus 400 ms.
          AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)(THIS.hard_link.Obj.write)).F_Time_ignore_mouse, C_Date_time.M_Add_millisec(X_Date_Time_2,400).Obj);
         }
       }
     }
    finally
     {THIS.hard_link.Ref_dec_hard();X_file_detail.Ref_dec_hard();X_Date_Time_1.Ref_dec_hard();X_Date_Time_2.Ref_dec_hard();}
   }
  /// <summary>
  /// The recursion guard throws before the counter is raised and outside the try, so that throw
  /// does not decrement the counter. Once inside the try, the finally block always undoes the
  /// increment.
  /// </summary>
  public override byte M_key_press()
   {
    if( ( ( AL4_system.Recursion_counter ) > ( AL4_system.Max_recursion_deep ) ) ) { throw new TooDeepRecursionException();}
    AL4_system.Recursion_counter=AL4_system.Recursion_counter+1;;
    Ref_obj X_SourceObj=C_Ide_source.NoneObj_C_Ide_source.hard_link;
    int X_Undo_Deep_0=0;
    byte Result=0;
    THIS.hard_link.Count += 2;

    try
     {
      AL4.AL4_object.Object_assign_hard(ref X_SourceObj, THIS.Do.M_Current_source().Obj);
      // The undo depth is captured before the key runs. If it grows (for example from 5 to 6), the
      // key made a new edit, so the redo stack is cleared and M_Any_change is signalled.
      X_Undo_Deep_0=((C_Undo_stack)(((C_Ide_source)(X_SourceObj.Obj)).F_Undo_stack.Obj)).Do.M_Deep();
      Result= THIS.Do.M_run_key_press();
      if(((C_Undo_stack)(((C_Ide_source)(X_SourceObj.Obj)).F_Undo_stack.Obj)).Do.M_Deep()>X_Undo_Deep_0)
       {((C_Undo_stack)(((C_Ide_source)(X_SourceObj.Obj)).F_Redo_stack.Obj)).Do.M_Clear();
        THIS.Do.M_Any_change();
       }
      return (byte)Result;
     }
    catch(TooDeepRecursionException HIDDEN_RUNTIME_EX)
    {
     {TooDeepRecursionException CAUGHT_RUNTIME_EX=HIDDEN_RUNTIME_EX;
      AL4_system.Any_exception(CAUGHT_RUNTIME_EX);
      // The counter still includes this call here, because finally runs afterwards. A top-level
      // call sees 1, logs the exception and returns 0; a nested call rethrows it to its caller.
      if(AL4_system.Recursion_counter>1){throw;}return 0;
     }
    }
    finally
    {
     THIS.hard_link.Ref_dec_hard();
     AL4_system.Recursion_counter=AL4_system.Recursion_counter-1;;
     X_SourceObj.Ref_dec_hard();
    }
  }
  public virtual byte M_run_key_press()
   {
    // Decides where a key goes: to focus handling, to macro recording, to the Ctrl+Space remap, to
    // the normal key path, or to comment wrapping. F_Key is shared state that this method may
    // rewrite before passing it on.
    Ref_obj X_Key_Event=C_Ide_al4.St_key_event.New();
    string X_Char="";
    int X_Key_Code=(int)(0);
    Ref_obj Curr=C_Ide_source.NoneObj_C_Ide_source.hard_link;
    string L="";
    string X_nice_line="";
    int X_pos_last_space=(int)(0);
    string X_Nice_added_part="";
    byte Result=0;
    THIS.hard_link.Count += 2;

    try
     {
      if((object)THIS.Do.M_sender().Obj!=(object)THIS.F_Edit.Obj)
       {
        // A key sent to another control moves focus to the editor unless its char is a carriage
        // return or a space. An empty f_Char also counts as contained, so it leaves focus where it
        // is.
        if(string.Concat('\r'," ").Contains(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char)==false && (object)THIS.Do.M_Get_active().Obj!=(object)THIS.F_Edit.Obj){THIS.Do.M_Set_active(THIS.F_Edit);}
        return Result;
       }
      // The recorded event (kind 1) clones F_Key before the remap code below rewrites F_Win,
      // F_Ctrl, f_Char or f_Special.
      if(THIS.F_Recording_macro_command)
       {
        AL4.AL4_object.Object_assign_hard(ref X_Key_Event, C_Ide_al4.St_key_event.New().Obj);
        ((C_Ide_al4.St_key_event)(X_Key_Event.Obj.write)).f_Kind=1;
        AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4.St_key_event)(X_Key_Event.Obj.write)).f_Key, ((AL4.Structure_any)(THIS.F_Key.Obj)).Clone().Obj);
        ((C_Ide_al4)(THIS.hard_link.Obj.write)).F_macro_rec.Add(X_Key_Event);
       }
      // Ctrl+Space without Win or Alt only arms F_extra_char and is consumed, so the next key gets
      // remapped.
      if(!(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Win) && ((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Ctrl && !((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Alt && " ".Equals(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char))
       {
        ((C_Ide_al4)(THIS.hard_link.Obj.write)).F_extra_char=true;
        return Result;
       }
      // Keys with an empty char leave the prefix armed. The first key with a char clears it,
      // whether or not that key is mapped.
      if(THIS.F_extra_char && "".Equals(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char)==false)
       {
        ((C_Ide_al4)(THIS.hard_link.Obj.write)).F_extra_char=false;
        X_Key_Code=0;
        // Letter and punctuation keys map to brackets, braces and quotes, and the Cyrillic cases
        // map to other Cyrillic letters. Digits 1 to 0 give codes 112 to 121, "-" gives 122, "="
        // gives 123 and the backquote keys give 27. Unlisted chars fall through to normal
        // handling.
        switch(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char)
         {
          case "N":
          case "n":X_Char="[";break;

          case "Т":X_Char="Х";break;

          case "т":X_Char="х";break;

          case "M":
          case "m":X_Char="]";break;

          case "Ь":X_Char="Ъ";break;

          case "ь":X_Char="ъ";break;

          case "<":
          case ",":
          case "Б":
          case "б":X_Char="{";break;

          case ">":
          case ".":
          case "Ю":
          case "ю":X_Char="}";break;

          case "K":
          case "k":
          case "L":
          case "l":X_Char="'";break;

          case "Л":
          case "Д":X_Char="Э";break;

          case "л":
          case "д":X_Char="э";break;

          case ":":
          case ";":X_Char="\"";break;

          case "1":X_Key_Code=112;break;

          case "2":X_Key_Code=113;break;

          case "3":X_Key_Code=114;break;

          case "4":X_Key_Code=115;break;

          case "5":X_Key_Code=116;break;

          case "6":X_Key_Code=117;break;

          case "7":X_Key_Code=118;break;

          case "8":X_Key_Code=119;break;

          case "9":X_Key_Code=120;break;

          case "0":X_Key_Code=121;break;

          case "-":
          case "_":X_Key_Code=122;break;

          case "=":
          case "+":X_Key_Code=123;break;

          // Ctrl+Space followed by Space shows the function parameter hint and returns 0 without
          // inserting a space.
          case " ":THIS.Do.M_provide_function_parameters_hint();return Result;

          case "`":
          case "~":
          case "Ё":
          case "ё":X_Key_Code=27;break;

         }
        // Ctrl is cleared before forwarding, because M_execute_key_press returns at once when
        // f_Ctrl is true.
        if("".Equals(X_Char)==false)
         {
          ((C_Form.St_key_info)(THIS.F_Key.Obj.write)).f_Win=false;
          ((C_Form.St_key_info)(THIS.F_Key.Obj.write)).f_Ctrl=false;
          ((C_Form.St_key_info)(THIS.F_Key.Obj.write)).f_Char=X_Char;
          Result=THIS.Do.M_execute_key_press();
          return Result;
         }
        else if(X_Key_Code!=0)
         {
          ((C_Form.St_key_info)(THIS.F_Key.Obj.write)).f_Win=false;
          ((C_Form.St_key_info)(THIS.F_Key.Obj.write)).f_Ctrl=false;
          ((C_Form.St_key_info)(THIS.F_Key.Obj.write)).f_Special=X_Key_Code;
          Result=THIS.Do.M_execute_key_down();
          return Result;
         }
       }
      Result= THIS.Do.M_execute_key_press();
      AL4.AL4_object.Object_assign_hard(ref Curr, THIS.Do.M_Current_source().Obj);
      // Comment wrapping starts only on a typed space, on a line whose trimmed text starts with
      // "//", with no selection (F_Y_start >= F_Y_end), and with the caret at column 80 or beyond.
      if(" ".Equals(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char) && C_String_functions.M_Starting(C_String_functions.M_TrimL(((C_Ide_source)(Curr.Obj)).F_Text.get_str(((C_Ide_source)(Curr.Obj)).F_Y_pos)),"//") && ((C_Ide_source)(Curr.Obj)).F_Y_start>=((C_Ide_source)(Curr.Obj)).F_Y_end && ((C_Ide_source)(Curr.Obj)).F_X_pos>=80)
       {
        // Accepted when the caret is at the line's end, or just before a trailing ")". When this
        // test fails, flow continues to instant code and the parameter check below.
        if(((C_Ide_source)(Curr.Obj)).F_Text.get_str(((C_Ide_source)(Curr.Obj)).F_Y_pos).Length==((C_Ide_source)(Curr.Obj)).F_X_pos || C_String_functions.M_TrimR(((C_Ide_source)(Curr.Obj)).F_Text.get_str(((C_Ide_source)(Curr.Obj)).F_Y_pos)).Length==((C_Ide_source)(Curr.Obj)).F_X_pos+1 && C_String_functions.M_Ending(C_String_functions.M_TrimR(((C_Ide_source)(Curr.Obj)).F_Text.get_str(((C_Ide_source)(Curr.Obj)).F_Y_pos)),")"))
         {
          L=((C_Ide_source)(Curr.Obj)).F_Text.get_str(((C_Ide_source)(Curr.Obj)).F_Y_pos);
          X_nice_line=C_String_functions.M_Remove_ending(L," ");
          // For example, "  // abc def " loses its trailing space, and its last space comes after
          // the "//". The line becomes "  // abc", and "  // def " is inserted below it, aligned
          // to the "//" column.
          X_pos_last_space=C_String_functions.M_Find_last(X_nice_line," ");
          // If the last space is not after the "//", there is no word to move; the caret is still
          // scrolled into view and the method returns.
          if(X_pos_last_space>AL4_system.Find_str(X_nice_line,"//"))
           {
            X_Nice_added_part=C_String_functions.M_Repeat(" ",AL4_system.Find_str(X_nice_line,"//"));
            X_Nice_added_part=X_Nice_added_part+"//"+AL4_system.Substring(X_nice_line,X_pos_last_space,X_nice_line.Length-1);
            if(!")".Equals(AL4_system.Single_symbol(X_Nice_added_part,X_Nice_added_part.Length-1)))
             {X_Nice_added_part+=" ";}
            ((C_Undo_stack)(((C_Ide_source)(Curr.Obj)).F_Undo_stack.Obj)).Do.M_Group(true);
            // M_Change records the old line L before set_str overwrites it. This line change and
            // the M_Insert below sit between M_Group(true) and M_Group(false), so they undo
            // together.
            X_nice_line=AL4_system.Substring(X_nice_line,0,X_pos_last_space-1);
            ((C_Undo_stack)(((C_Ide_source)(Curr.Obj)).F_Undo_stack.Obj)).Do.M_Change(((C_Ide_source)(Curr.Obj)).F_Y_pos,X_nice_line.Length,L);
            ((C_Ide_source)(Curr.Obj.write)).F_Text.set_str(((C_Ide_source)(Curr.Obj)).F_Y_pos,X_nice_line);
            ((C_Ide_source)(Curr.Obj.write)).F_Y_pos=((C_Ide_source)(Curr.Obj)).F_Y_pos+1;
            ((C_Ide_source)(Curr.Obj.write)).F_X_pos=X_Nice_added_part.Length;
            // The caret goes before a trailing ")" when there is one, matching the ")" case
            // accepted above; otherwise it goes to the end of the new line.
            if(C_String_functions.M_Ending(C_String_functions.M_TrimR(X_Nice_added_part),")"))
             {
              ((C_Ide_source)(Curr.Obj.write)).F_X_pos=C_String_functions.M_TrimR(X_Nice_added_part).Length-1;}
            ((C_Undo_stack)(((C_Ide_source)(Curr.Obj)).F_Undo_stack.Obj)).Do.M_Insert(((C_Ide_source)(Curr.Obj)).F_Y_pos,((C_Ide_source)(Curr.Obj)).F_X_pos);
            ((C_Ide_source)(Curr.Obj)).F_Text.Insert(((C_Ide_source)(Curr.Obj)).F_Y_pos,X_Nice_added_part);
            ((C_Undo_stack)(((C_Ide_source)(Curr.Obj)).F_Undo_stack.Obj)).Do.M_Group(false);
            ((C_Paint_lines)(THIS.F_Edit.Obj)).Do.M_Invalidate_all();
           }
          THIS.Do.M_Move_caret_to_view();
          return Result;
         }
       }
      // In instant-code mode, every plain space triggers M_do_instant_code after the character has
      // been inserted.
      if(THIS.F_Instant_code && " ".Equals(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char))
       {
        THIS.Do.M_do_instant_code();
       }
      // Curr is always set by now. The parameter search reruns only while the caret is on F_E_line
      // and that line's text differs from F_Was_line.
      if(((C_Ide_source)(Curr.Obj)).F_E_line==((C_Ide_source)(Curr.Obj)).F_Y_pos && ((C_Ide_source)(Curr.Obj)).F_Was_line.Equals(((C_Ide_source)(Curr.Obj)).F_Text.get_str(((C_Ide_source)(Curr.Obj)).F_E_line))==false)
       {
        ((C_Ide_source)(Curr.Obj)).Do.M_Find_possible_ctrl_r_param();
       }
      THIS.Do.M_Move_caret_to_view();
      return Result;
     }
    catch(System.OutOfMemoryException HIDDEN_RUNTIME_EX)
    {
     {System.OutOfMemoryException CAUGHT_RUNTIME_EX=HIDDEN_RUNTIME_EX;
      AL4_system.Any_exception(CAUGHT_RUNTIME_EX);
      // Same policy as the recursion handler: log, then rethrow when nested, otherwise return 0.
      if(AL4_system.Recursion_counter>1){throw;}return 0;
     }
    }
    finally
    {
     THIS.hard_link.Ref_dec_hard();X_Key_Event.Ref_dec_hard();Curr.Ref_dec_hard();
    }
   }
  /// <summary>
  /// Always returns 0. Keys held with Ctrl are ignored before anything changes. For other keys,
  /// F_Last_Y_pos_caret is reset to -1. The actual edit runs only for the "EDITOR" sender or during
  /// macro playback, but M_Any_change and the repaint run either way.
  /// </summary>
  public virtual byte M_execute_key_press()
   {
    byte Result=0;
    THIS.hard_link.Count += 2;
    try
     {
      Result=(byte)(0);
      if(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Ctrl==true)
       {return (byte)Result;}
      ((C_Ide_source)(THIS.Do.M_Current_source().Obj.write)).F_Last_Y_pos_caret=(int)(-1);
      if(".;".Contains(((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char))
       {
        ((C_Paint_lines)(THIS.F_Edit.Obj)).Do.M_Invalidate_all();
       }
      // Macro playback edits even when the sender alias is not "EDITOR".
      if("EDITOR".Equals(THIS.Do.M_sender_alias()) || THIS.F_executing_macro==true)
       {
        THIS.Do.M_edit_key_press();
        THIS.Do.M_Update_position_info();
       }
      THIS.Do.M_Any_change();
      ((C_Paint_lines)(THIS.F_Edit.Obj)).Do.M_Invalidate_all();
      return (byte)Result;
     }
    finally
     {
      THIS.hard_link.Ref_dec_hard();
     }
   }
  /// <summary>
  /// Stops the suggestion timer and removes markups on the caret line and both neighbouring lines.
  /// It then either strips a "$" placeholder under the caret or continues with the normal edit.
  /// </summary>
  public virtual void M_edit_key_press()
   {
    Ref_obj C_a4=C_Ide_source.NoneObj_C_Ide_source.hard_link;
    string Y_text="";
    int Y_pos_keep=(int)(0);
    bool X_Highlight_brackets=(bool)(false);
    int X_find_end_pos=(int)(0);
    THIS.hard_link.Count += 2;

    try
     {
      ((C_Timer)(THIS.F_Timer_suggest.Obj)).Do.M_Set_active(false);
      AL4.AL4_object.Object_assign_hard(ref C_a4, THIS.Do.M_Current_source().Obj);
      Y_text=((C_Ide_source)(C_a4.Obj)).F_Text.get_str(((C_Ide_source)(C_a4.Obj)).F_Y_pos);
      Y_pos_keep=((C_Ide_source)(C_a4.Obj)).F_Y_pos;
      ((C_Ide_source)(C_a4.Obj)).Do.M_Remove_markups(Y_pos_keep);((C_Ide_source)(C_a4.Obj)).Do.M_Remove_markups(Y_pos_keep-1);((C_Ide_source)(C_a4.Obj)).Do.M_Remove_markups(Y_pos_keep+1);
      // Computed before the edit: a bracket at X_pos-1, X_pos or X_pos+1 causes a full repaint at
      // the end.
      X_Highlight_brackets=(bool)(THIS.F_Highlight_brackets && (("([{}])".Contains(AL4_system.Single_symbol(Y_text,((C_Ide_source)(C_a4.Obj)).F_X_pos))) || ("([{}])".Contains(AL4_system.Single_symbol(Y_text,((C_Ide_source)(C_a4.Obj)).F_X_pos+1))) || ("([{}])".Contains(AL4_system.Single_symbol(Y_text,((C_Ide_source)(C_a4.Obj)).F_X_pos-1)))));
      // A "$" under the caret in instant-code mode is removed together with the letters that
      // follow it, inside one undo group.
      if(THIS.F_Instant_code && "$".Equals(AL4_system.Single_symbol(Y_text,((C_Ide_source)(C_a4.Obj)).F_X_pos)))
       {
        ((C_Undo_stack)(((C_Ide_source)(C_a4.Obj)).Do.M_Undo().Obj)).Do.M_Group(true);
        ((C_Undo_stack)(((C_Ide_source)(C_a4.Obj)).Do.M_Undo().Obj)).Do.M_Change(((C_Ide_source)(C_a4.Obj)).F_Y_pos,((C_Ide_source)(C_a4.Obj)).F_X_pos,Y_text);
        X_find_end_pos=C_Ide_al4.M_find_not_letter(Y_text,((C_Ide_source)(C_a4.Obj)).F_X_pos+1);
        // The line keeps the text before X_pos and the text after X_find_end_pos; everything
        // between them is dropped.
        Y_text=AL4_system.Substring(Y_text,0,((C_Ide_source)(C_a4.Obj)).F_X_pos-1)+ AL4_system.Substring(Y_text,X_find_end_pos+1,Y_text.Length-1);
        ((C_Ide_source)(C_a4.Obj.write)).F_Text.set_str(((C_Ide_source)(C_a4.Obj)).F_Y_pos,Y_text);

        // Backspace (char 8) only removes the placeholder; any other key is applied after the
        // removal, inside the same undo group.
        if("" +(char)8!=((C_Form.St_key_info)(THIS.F_Key.Obj)).f_Char)
         {
          THIS.Do.M_continue_edit_key_press();
         }
        ((C_Undo_stack)(((C_Ide_source)(C_a4.Obj)).Do.M_Undo().Obj)).Do.M_Group(false);
       }
      else
       {
        THIS.Do.M_continue_edit_key_press();
       }
      // Repaints the whole editor so a bracket highlight from before the edit is redrawn.
      if(X_Highlight_brackets)
       {((C_Paint_lines)(THIS.F_Edit.Obj)).Do.M_Invalidate_all();}
     }
    finally
    {
     THIS.hard_link.Ref_dec_hard();
     C_a4.Ref_dec_hard();
    }
   }
 }
}
