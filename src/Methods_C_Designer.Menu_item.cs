/*
 * Carries out the form designer's menu and keyboard commands, choosing the action from the sender
 * alias of the item that fired. Fixed aliases toggle designer flags, set the view style or zoom,
 * or hand off to navigation and editing methods. An alias starting with POPUP_ opens a popup-menu
 * editor. An alias starting with EV_ collects the form's aliased own controls, then either jumps
 * to the existing handler for that event or writes a new OVERRIDE stub into the form's source just
 * before the END line. A recursion counter and hard references are taken on entry, and the finally
 * block releases them.
 */
using AL4;

namespace AL4_project
{
public partial class Methods_C_Designer:Methods_C_Form
{
  
  // Menu, keyboard
  public override void M_menu_item()
  {
    // Past the depth limit this throws TooDeepRecursionException. The catch below reports it and
    // rethrows only when this call is nested inside another one.
    if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    ++AL4_system.Recursion_counter;
    string sender="";
    string what="";
    // packet_hard starts on the None placeholder, so Object_assign_hard can retarget it in the
    // loops and finally can release it on every path.
    var packet_hard=C_Info_control.NoneObj_C_Info_control.hard_link;
    // params_hard holds the controls that may receive CASE labels, in item order. It is cleared in
    // finally.
    var params_hard=new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
    int event_pos=0;
    int what_col_offset=0;
    string current_line="";
    var things=new DynAStr();
    // Raises the reference count of THIS by two before the try; finally releases it with
    // Ref_dec_hard.
    THIS.hard_link.Count+=2;
    try
    {
      // Aliases that match no case in the switch fall through to the POPUP_ and EV_ prefix checks
      // below.
      sender=this.THIS.Do.M_sender_alias();
      switch(sender){
      // The current value is read through Obj and the new one written through Obj.write, the same
      // pattern used for every designer field here.
      case "FIX": ((C_Designer)this.hard_link.Obj.write).F_Fixed_form=!((C_Designer)this.hard_link.Obj).F_Fixed_form;
       break;
      // F_Fixed_form is cleared only while M_Open_form loads the IDE's current source; finally
      // puts back the saved value even if opening throws.
      case "SWITCH_NOW":
       { var was_fixed=((C_Designer)this.hard_link.Obj).F_Fixed_form; try
        {  ((C_Designer)this.hard_link.Obj.write).F_Fixed_form=false; this.THIS.Do.M_Open_form(((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source());
        }
        finally
        {  ((C_Designer)this.hard_link.Obj.write).F_Fixed_form=was_fixed;
        }
       } break;
      case "EX": this.THIS.Do.M_Create_EX_class();
       break;
      case "MULTI":
       // Turning multi-construct off while more than one configuration exists needs confirmation.
       // Declining returns early, but finally still runs.
       if(((C_Designer)this.hard_link.Obj).F_is_multi_construct && ((C_Designer)this.hard_link.Obj).F_Construct_conf.Count>1 && !this.THIS.Do.M_ask("All the configuarations except current will be discarded. Are you sure ?"))return;
       ((C_Designer)this.hard_link.Obj.write).F_is_multi_construct=!((C_Designer)this.hard_link.Obj).F_is_multi_construct;
       // Turning it on resets the configuration list to the single entry "1".
       if(((C_Designer)this.hard_link.Obj).F_is_multi_construct)
       { ((C_Designer)this.hard_link.Obj).F_Construct_conf.Clear();
        ((C_Designer)this.hard_link.Obj.write).F_Construct_conf.Add("1");
       }
       // The construct is refreshed for "1" and then for "", and the change is recorded with
       // M_Any_change.
       this.THIS.Do.M_do_update_construct("1", true);
       this.THIS.Do.M_do_update_construct("", true);
       this.THIS.Do.M_Any_change();
       break;
      case "HIDE": this.THIS.Do.M_Hide();
       break;
      // View styles 0 to 3 mean usual, names, aliases and columns; each choice repaints the form
      // preview.
      case "V_USUAL":
       ((C_Designer)this.hard_link.Obj.write).F_view_style=0;
       ((C_Paintbox)((C_Designer)this.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
       break;
      case "V_NAMES":
       ((C_Designer)this.hard_link.Obj.write).F_view_style=1;
       ((C_Paintbox)((C_Designer)this.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
       break;
      case "V_ALIASES":
       ((C_Designer)this.hard_link.Obj.write).F_view_style=2;
       ((C_Paintbox)((C_Designer)this.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
       break;
      case "V_COLUMNS":
       ((C_Designer)this.hard_link.Obj.write).F_view_style=3;
       ((C_Paintbox)((C_Designer)this.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
       break;
      case "V_HATCHING":
       ((C_Designer)this.hard_link.Obj.write).F_Hatching_on=!((C_Designer)this.hard_link.Obj).F_Hatching_on;
       ((C_Paintbox)((C_Designer)this.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
       break;
      // SCALE_NORM resets zoom to 1.0. ZOOM_IN adds 0.05 with no upper bound.
      case "SCALE_NORM": 
       ((C_Designer)this.hard_link.Obj.write).F_Zoom=1.0; this.THIS.Do.M_apply_zoom();
       break;
      case "ZOOM_IN": 
       ((C_Designer)this.hard_link.Obj.write).F_Zoom=((C_Designer)this.hard_link.Obj).F_Zoom + 0.05; this.THIS.Do.M_apply_zoom();
       break;
      case "ZOOM_OUT": 
       // Zoom shrinks only while it is above 0.2, so 0.25 becomes roughly 0.2 and further ZOOM_OUT
       // presses do nothing.
       if(((C_Designer)this.hard_link.Obj).F_Zoom>0.2)
       { ((C_Designer)this.hard_link.Obj.write).F_Zoom=((C_Designer)this.hard_link.Obj).F_Zoom - 0.05; this.THIS.Do.M_apply_zoom();
       }
       break;
      // Navigation and element editing are delegated whole to the designer's own methods.
      case "GO_PREV": this.THIS.Do.M_goto_previous(); break;
      case "GO_NEXT": this.THIS.Do.M_goto_next(); break;
      case "E_MOVE_UP": this.THIS.Do.M_move_up(); break;
      case "E_MOVE_DOWN": this.THIS.Do.M_move_down(); break;
      case "E_DUPLICATE": this.THIS.Do.M_duplicate(); break;
      case "E_DELETE": this.THIS.Do.M_delete_control_column(); break;
      case "E_RESTORE": this.THIS.Do.M_restore_deleted(); break;
      } if(C_String_functions.M_Starting(sender, "POPUP_"))
      { this.THIS.Do.M_edit_popup_menu(AL4_system.Int(AL4_system.Substring(sender, "POPUP_".Length, sender.Length - 1)));
        return;
      } else
      if(C_String_functions.M_Starting(sender, "EV_"))
      { what=C_String_functions.M_Lower(AL4_system.Substring(sender, 3, sender.Length - 1));
        // Only these three names get a capital first letter back before the lookup; every other
        // event name stays lowercase.
        switch(what){
        case "any_change":
          what="Any_change";
          break;
        case "long_operation":
          what="Long_operation";
          break;
        case "get_info":
          what="Get_info";
          break;
        } for(int item_index = 0, item_count = ((C_Designer)this.hard_link.Obj).F_All_items.Count; item_index < item_count; ++item_index){
          // Only aliased controls of own kind qualify, and file or directory dialogs are left out.
          // Counting down global_activity_counter lets long loops check for a long operation from
          // time to time.
          AL4_object.Object_assign_hard(ref packet_hard,((C_Designer)this.hard_link.Obj).F_All_items.get_obj(item_index).Obj);
          if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
          if(!"".Equals((((C_Info_control)packet_hard.Obj).F_Alias)) && ((C_Info_control)packet_hard.Obj).F_Kind==C_Designer.E_ctrl_kind.Kind_own_control) if(!AL4_system.ArrayContains(new string[]{"{Dialog_file}", "{Dialog_dir}"}, ((C_Info_control)packet_hard.Obj).F_Class)) params_hard.Add(packet_hard);
        }
        // A positive result is the line of an existing handler for this event.
        event_pos=this.THIS.Do.M_find_method(what);
        if(event_pos>0)
        { ((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).Do.M_Reset_selection();
          ((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos=event_pos + 1;
          ((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos=0;
          what_col_offset=event_pos;
          // The IDE switches to this designer's source when another source is current.
          if(((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj != ((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj) ((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Select_by_source(((C_Designer)this.hard_link.Obj).F_Ide_source_);
          // If the line before the header is blank, the scroll target moves up one so that the
          // blank separator shows too.
          if("".Equals(C_String_functions.M_Trim(((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(what_col_offset - 1)))) what_col_offset--;
          if(event_pos < ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Top_line() || event_pos >= ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible()) ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_top_line(what_col_offset);
          ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line(event_pos + 1);
          ((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
          ((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Ensure_caret_offset(true);
          ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
          // If the handler already begins with a CASE sender_alias ? line (with or without a space
          // before ?), missing branches are added from two lines below the header. Either way the
          // method returns after this.
          if("CASE sender_alias ?".Equals(C_String_functions.M_Replace(C_String_functions.M_Trim(((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(event_pos + 1)), "sender_alias?", "sender_alias ?")))
          this.THIS.Do.M_append_events(event_pos + 2, what, params_hard);
          return;
        }
        // No handler exists, so a new one goes just before the first line that trims to END once
        // any // comment is cut off.
        for(int line_index = 0, line_count = ((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count; line_index < line_count; ++line_index){
          current_line=((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(line_index);
          if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
          // The text before "//" is kept.
          if(current_line.Contains("//")) current_line=AL4_system.Substring(current_line, 0, AL4_system.Find_str(current_line, "//") - 1);
          if("END".Equals(C_String_functions.M_Trim(current_line)))
          { event_pos=line_index - 1;
            break;
          }
        } if(event_pos < 0)
        { this.THIS.Do.M_message(AL4_system.Localize_str[102 + C_Designer.First_localize_item]);
          return;
        }
        // The stub starts with a blank separator and the OVERRIDE header; column_hidden also gets
        // its parameter list.
        things.Add("");
        things.Add(("OVERRIDE " + (what)));
        if("column_hidden".Equals(what)) things.set_str(things.Count - 1, things.get_str(things.Count - 1) + "(STR Alias|_of_column)");
        // Adds the result type by event, e.g. key_down gives "OVERRIDE key_down ==>
        // {Form}.{action} :". Events not listed here get no result type.
        switch(what == "accept" || what == "column_hidden" || what == "disabled" || what == "hidden" || what == "mouse_wheel"?0: what == "closing" || what == "key_down" || what == "key_press" || what == "key_up"?1: what == "hint" || what == "version_layout"?2: -1){
        case 0: things.set_str(things.Count - 1, things.get_str(things.Count - 1) + " ==> BOOL"); break;
        case 1: things.set_str(things.Count - 1, things.get_str(things.Count - 1) + " ==> {Form}.{action}"); break;
        case 2: things.set_str(things.Count - 1, things.get_str(things.Count - 1) + " ==> STR"); break;
        } things.set_str(things.Count - 1, things.get_str(things.Count - 1) + " :");
        // These events get a CASE sender_alias ? block. A control gets a label only if it suits
        // the event: click only for buttons and turtles, timer only for timers, disabled only if
        // grayable, hidden only if it can hide.
        if(AL4_system.ArrayContains(new string[]{"click", "disabled", "enter", "hidden", "hint", "leave", "selection_change", "value_change", "timer", "paint", "paint_item"}, what))
        { things.Add(("    CASE sender_alias ?"));
          for(int param_index = 0, param_count = params_hard.Count; param_index < param_count; ++param_index){
            AL4_object.Object_assign_hard(ref packet_hard,params_hard.get_obj(param_index).Obj);
            if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
            if(!"disabled".Equals(what) || ((C_Info_control)packet_hard.Obj).F_Grayable)
            if(!"hidden".Equals(what) || ((C_Info_control)packet_hard.Obj).F_Can_hide)
            if("click".Equals(what) && !AL4_system.ArrayContains(new string[]{"{Button}", "{Paint_turtle}"}, ((C_Info_control)packet_hard.Obj).F_Class))
            {/* no need to generate */} else
            if(!"timer".Equals(what) || "{Timer}".Equals(((C_Info_control)packet_hard.Obj).F_Class))
            if("selection_change".Equals(what) && !AL4_system.ArrayContains(new string[]{"{Listbox}", "{Paint_tabs}", "{Paint_tree}"}, ((C_Info_control)packet_hard.Obj).F_Class))
            {/* no need to generate */} else
            if("value_change".Equals(what) && !AL4_system.ArrayContains(new string[]{"{Checkbox}", "{Combo}", "{Date_picker}", "{Edit}", "{Memo}"}, ((C_Info_control)packet_hard.Obj).F_Class))
            {/* no need to generate */} else
            if("paint".Equals(what) && !AL4_system.ArrayContains(new string[]{"{Paintbox}", "{Paint_lines}"}, ((C_Info_control)packet_hard.Obj).F_Class))
            {/* no need to generate */} else
            if(!"paint_item".Equals(what) || "{Paint_table}".Equals(((C_Info_control)packet_hard.Obj).F_Class))
            {
              // enter labels are written only for the listed focusable classes.
              if("enter".Equals(what) && !AL4_system.ArrayContains(new string[]{"{Edit}", "{Memo}", "{Paint_lines}", "{Paint_table}", "{Paint_tree}", "{Listbox}", "{Combo}", "{Button}"}, ((C_Info_control)packet_hard.Obj).F_Class))
              {/* no need to generate */} else
              { things.Add(("    [\"" + (((C_Info_control)packet_hard.Obj).F_Alias) + "\"]:"));
              }
            }
          } things.Add(("    ; ."));
          things.Add((""));
        } else
        { things.Add(("\t"));
          things.Add(("\t."));
          things.Add((""));
        } ((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).Do.M_Reset_selection();
        ((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos=event_pos + 1;
        ((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos=0;
        ((C_Undo_stack)((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
        ((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Insert_lines(((C_Designer)this.hard_link.Obj).F_Ide_source_, things);
        ((C_Undo_stack)((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
        // The same scroll and caret steps as for a found handler now point at the new header.
        what_col_offset=event_pos;
        if(((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj != ((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj) ((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Select_by_source(((C_Designer)this.hard_link.Obj).F_Ide_source_);
        if("".Equals(C_String_functions.M_Trim(((C_Ide_source)((C_Designer)this.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(what_col_offset - 1)))) what_col_offset--;
        if(event_pos < ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Top_line() || event_pos >= ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible()) ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_top_line(what_col_offset);
        ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line(event_pos + 1);
        ((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
        ((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).Do.M_Ensure_caret_offset(true);
        ((C_Paint_lines)((C_Ide_al4)((C_Designer)this.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      }
    }
    catch(System.OutOfMemoryException _)
    { AL4_system.Any_exception(_);
      // Out-of-memory and deep recursion are reported. At the outermost level they are swallowed;
      // in a nested call they are rethrown.
      if(AL4_system.Recursion_counter >1) throw; return;
    }
    catch(TooDeepRecursionException _)
    { AL4_system.Any_exception(_);
      if(AL4_system.Recursion_counter >1) throw; return;
    }
    finally
    { THIS.hard_link.Ref_dec_hard(); --AL4_system.Recursion_counter; 
      // The placeholder or last assigned packet is released, and the working lists are emptied.
      packet_hard.Ref_dec_hard();
      params_hard.Clear();
      things.Clear();
    }
  }
}
} // end of namespace AL4_project
