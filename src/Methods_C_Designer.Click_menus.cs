/*
 * Handles the designer's menu and toolbar clicks and builds the text of the popup menus they open.
 * M_click reads the sender alias, turns it into a case index, and then either builds a popup menu,
 * runs a navigation or edit command, or opens the new-configuration dialog. M_events_of_form and
 * M_menus_of_form scan the lines of the designer's linked source and return menu text that M_click
 * passes to M_popup_menu through C_Menu.M_Custom. M_edit_popup_menu reuses one lazily created
 * C_Menu_edit window. It loads a source line into that window and moves the IDE caret to that
 * line.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AL4;

namespace AL4_project {
  public partial class Methods_C_Designer: Methods_C_Form {


   /// <summary>
   /// Builds menus and runs commands for every alias in the two switches. Any other alias that
   /// starts with "INS_" inserts a new control.
   /// </summary>
   public override void M_click() {
    List<ArrayAny> temp_list = ArrayAny.allocate_list_temps();
    // The depth check comes before the increment and outside the try. If it throws here, the
    // finally never runs and never decrements a counter that was not raised.
    if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
     // Starts as the none object's link, so the finally can release this variable on every path,
     // including paths where case 11 never ran.
     Ref_obj copy_ob_16269=C_New_construct_conf.NoneObj_C_New_construct_conf.hard_link;
    string Local_String_1="";

    // The reference count raised here is released in the finally. Keep these two steps paired.
    THIS.hard_link.Count+=2;
     try{
    int Local_index_16297=-1;

    // switch
    var matched_46=THIS.Do.M_sender_alias();
    // The first switch only maps the alias to an index. An unknown alias leaves the index at -1,
    // which falls through to the default of the second switch.
    switch(matched_46) {
    case "CONVERT":
      Local_index_16297=0;
      break;
    case "MENU_FORM":
      Local_index_16297=1;
      break;
    case "MENU_EVENTS":
      Local_index_16297=2;
      break;
    case "MENU_MENUS":
      Local_index_16297=3;
      break;
    case "MENU_VIEW":
      Local_index_16297=4;
      break;
    case "MENU_EDIT":
      Local_index_16297=5;
      break;
    case "PREV":
      Local_index_16297=6;
      break;
    case "NEXT":
      Local_index_16297=7;
      break;
    case "UP":
      Local_index_16297=8;
      break;
    case "DOWN":
      Local_index_16297=9;
      break;
    case "DUPLICATE":
      Local_index_16297=10;
      break;
    case "ADD_CONSTRUCT":
      Local_index_16297=11;
      break;
    }
    switch(Local_index_16297) {
    case 0:
      // Reads the configuration name from F_Construct_conf at the combo's current index. This
      // works only while the combo's array stays in the same order as F_Construct_conf, which case
      // 11 keeps by resetting the combo after sorting.
      THIS.Do.M_convert_construct(THIS.F_Construct_conf.get_str(((C_Combo)THIS.F_Current_CONSTRUCT.Obj).Do.M_Current()));
      break;
    case 1:
      THIS.Do.M_popup_menu(C_Menu.M_Hotkey(C_Menu.M_Checked(C_Menu.M_Item("FIX",AL4_system.Localize_str[75+C_Designer.First_localize_item]),THIS.F_Fixed_form),"SHIFT-F12")


      + C_Menu.M_Item("SWITCH_NOW",AL4_system.Localize_str[76+C_Designer.First_localize_item])


      + C_Menu.M_Separator() +
        C_Menu.M_Disabled(C_Menu.M_Item("EX",AL4_system.Localize_str[77+C_Designer.First_localize_item]),THIS.Do.M_Ex_exists())



      + C_Menu.M_Checked(C_Menu.M_Item("MULTI",AL4_system.Localize_str[78+C_Designer.First_localize_item]),THIS.F_is_multi_construct)


      + C_Menu.M_Separator()


      + C_Menu.M_Hotkey(C_Menu.M_Item("HIDE",AL4_system.Localize_str[79+C_Designer.First_localize_item]),"F12"));
      break;
    case 2:
      THIS.Do.M_popup_menu(C_Menu.M_Custom(THIS.Do.M_events_of_form()));
      break;
    case 3:
      THIS.Do.M_popup_menu(C_Menu.M_Custom(THIS.Do.M_menus_of_form()));
      break;
    case 4:
      // Checks the three view entries from F_view_style values 0, 1 and 2, so at most one of them
      // is checked. The M_Begin/M_End pair wraps the scale and zoom items. Going back is blocked
      // when there is no current control or it is the first top-level child. Going forward is
      // blocked when the current control is the last child of the last top-level child.
      THIS.Do.M_popup_menu(C_Menu.M_Checked(C_Menu.M_Item("V_USUAL",AL4_system.Localize_str[80+C_Designer.First_localize_item]),THIS.F_view_style==0) +
        C_Menu.M_Checked(C_Menu.M_Item("V_NAMES",AL4_system.Localize_str[81+C_Designer.First_localize_item]),THIS.F_view_style==1) +
        C_Menu.M_Checked(C_Menu.M_Item("V_ALIASES",AL4_system.Localize_str[82+C_Designer.First_localize_item]),THIS.F_view_style==2) +
        C_Menu.M_Item("V_COLUMNS",AL4_system.Localize_str[83+C_Designer.First_localize_item])

        + C_Menu.M_Checked(C_Menu.M_Item("V_HATCHING",AL4_system.Localize_str[84+C_Designer.First_localize_item]),THIS.F_Hatching_on)


        + C_Menu.M_Separator()


        + C_Menu.M_Item("",AL4_system.Localize_str[85+C_Designer.First_localize_item])


        + C_Menu.M_Begin() +
          C_Menu.M_Item("SCALE_NORM",AL4_system.Localize_str[86+C_Designer.First_localize_item])


            + C_Menu.M_Hotkey(C_Menu.M_Item("ZOOM_IN",AL4_system.Localize_str[87+C_Designer.First_localize_item]),AL4_system.Localize_str[88+C_Designer.First_localize_item]+", CTRL-ALT-[+]")

            + C_Menu.M_Hotkey(C_Menu.M_Item("ZOOM_OUT",AL4_system.Localize_str[89+C_Designer.First_localize_item]),AL4_system.Localize_str[90+C_Designer.First_localize_item])
          + C_Menu.M_End() +
        C_Menu.M_Separator() +
        C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("GO_PREV",AL4_system.Localize_str[91+C_Designer.First_localize_item]),AL4_system.Is_none(THIS.F_current) ||
        THIS.F_current.Obj==((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(0).Obj),"Alt+"+AL4_system.Localize_str[92+C_Designer.First_localize_item])
        + C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("GO_NEXT",AL4_system.Localize_str[93+C_Designer.First_localize_item]),AL4_system.Is_none(THIS.F_current) ||
        THIS.F_current.Obj==((C_Info_control)((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count-1).Obj).F_Child_.get_obj(((C_Info_control)((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count-1).Obj).F_Child_.Count-1).Obj),"Alt+"+AL4_system.Localize_str[94+C_Designer.First_localize_item]));
      break;
    case 5:
      // Moving down is blocked for the last top-level child and for the last child of the last
      // top-level child. Deleting is blocked when there is no current control or its kind is
      // Kind_form. Restoring is blocked when F_deleted is empty.
      THIS.Do.M_popup_menu(C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("E_MOVE_UP",AL4_system.Localize_str[95+C_Designer.First_localize_item]),AL4_system.Is_none(THIS.F_current) ||
        THIS.F_current.Obj==((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(0).Obj),"Shift+"+AL4_system.Localize_str[96+C_Designer.First_localize_item])


        + C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("E_MOVE_DOWN",AL4_system.Localize_str[97+C_Designer.First_localize_item]),AL4_system.Is_none(THIS.F_current) ||
        THIS.F_current.Obj==((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count-1).Obj ||
        THIS.F_current.Obj==((C_Info_control)((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count-1).Obj).F_Child_.get_obj(((C_Info_control)((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count-1).Obj).F_Child_.Count-1).Obj),"Shift+"+AL4_system.Localize_str[98+C_Designer.First_localize_item])


        + C_Menu.M_Disabled(C_Menu.M_Item("E_DUPLICATE",AL4_system.Localize_str[99+C_Designer.First_localize_item]),AL4_system.Is_none(THIS.F_current))

        + C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("E_DELETE",AL4_system.Localize_str[100+C_Designer.First_localize_item]),AL4_system.Is_none(THIS.F_current) ||
        ((C_Info_control)THIS.F_current.Obj).F_Kind==C_Designer.E_ctrl_kind.Kind_form),"ALT+DELETE")


        + C_Menu.M_Hotkey(C_Menu.M_Disabled(C_Menu.M_Item("E_RESTORE",AL4_system.Localize_str[101+C_Designer.First_localize_item]),(THIS.F_deleted.Count==0)),""));
      break;
    case 6:
      THIS.Do.M_goto_previous();
      break;
    case 7:
      THIS.Do.M_goto_next();
      break;
    case 8:
      THIS.Do.M_move_up();
      break;
    case 9:
      THIS.Do.M_move_down();
      break;
    case 10:
      THIS.Do.M_duplicate();
      break;
    case 11:
      AL4_object.Object_assign_hard(ref copy_ob_16269,C_New_construct_conf.New().Obj);
      // The dialog receives a weak link to the screen before CONSTRUCT runs, so construction
      // already sees it.
      AL4_object.Object_assign_weak(ref ((C_New_construct_conf)copy_ob_16269.Obj.write).F_Screen_,THIS.F_Screen_.Obj);
      ((C_New_construct_conf)copy_ob_16269.Obj).Do.CONSTRUCT();
      // Only the exact result "OK" is acted on. Any other result leaves the configuration list
      // unchanged.
      if ("OK".Equals(((C_New_construct_conf)copy_ob_16269.Obj).Do.M_Show_modal(THIS.hard_link))) {
       Local_String_1=C_String_functions.M_Trim(((C_Edit)((C_New_construct_conf)copy_ob_16269.Obj).F_Edit_name.Obj).Do.M_Text());
        // Names are compared after trimming, so "  A " and "A" count as duplicates.
        if (!THIS.F_Construct_conf.Contains(Local_String_1)) {
          ((C_Designer)THIS.hard_link.Obj.write).F_Construct_conf.Add(Local_String_1);
          // Sorts the whole list in place, from index 0 to Count-1.
          C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temp_list,THIS.F_Construct_conf,0,THIS.F_Construct_conf.Count-1));
        } else {
          THIS.Do.M_message("Such configuration exists already!");
          // Returning from inside the try still runs the finally, so the reference counts and the
          // recursion counter are restored.
          return;
        }
        ((C_Combo)THIS.F_Current_CONSTRUCT.Obj).Do.M_Set_array(THIS.F_Construct_conf);
        ((C_Combo)THIS.F_Current_CONSTRUCT.Obj).Do.M_Select(THIS.F_Construct_conf.IndexOf(Local_String_1));
        // Calls M_do_update_construct with an empty name and false first, then with the new name
        // and true. Keep this order.
        THIS.Do.M_do_update_construct("",false);
        THIS.Do.M_do_update_construct(Local_String_1,true);
        ((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all();
      }
      break;
    default:
      if(C_String_functions.M_Starting(THIS.Do.M_sender_alias(),"INS_"))
        THIS.Do.M_insert_new_control();
    break;
    }  }
    catch(System.OutOfMemoryException exc ) { AL4_system.Any_exception(exc);
     // Catch runs before finally, so the counter still includes this call. A value above 1 means
     // an outer call is active and should see the exception. The outermost call reports the
     // exception and returns.
     if (AL4_system.Recursion_counter>1) throw;
     return;
    }
    catch(TooDeepRecursionException exc ) { AL4_system.Any_exception(exc);
     if (AL4_system.Recursion_counter>1) throw;
     return;
    }
    finally {THIS.hard_link.Ref_dec_hard(); AL4_system.Recursion_counter--; copy_ob_16269.Ref_dec_hard();
        ArrayAny.release_temp_lists(temp_list); }
   }

   // called by M_click()
   public virtual string M_events_of_form() {
    DynAStr Local_d=new DynAStr();
    string Local_S="";
    bool Local_find=false;
    int Local_t=0;
    string Local_Result="";

     try{
    int Local_k=0;

    // if
    if(THIS.F_all_ev.Count==0) {
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("accept");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("activated");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("Any_change");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("click");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("closing");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("closed");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("column_hidden");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("command");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("deactivated");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("disabled");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("enter");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("Get_info");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("hidden");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("hint");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("leave");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("Keyboard...");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("(");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("key_down");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("key_press");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("key_up");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add(")");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("Long_operation");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("menu_item");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("Mouse...");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("(");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("mouse_down");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("mouse_move");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("mouse_double_click");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("mouse_up");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("mouse_wheel");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add(")");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("moved");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("paint");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("paint_item");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("request_data");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("resize");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("scrolled");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("selection_change");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("shown");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("timer");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("value_change");
     ((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add("version_layout");
    }
    // Empties the set of found overrides, starting from index 0 and covering up to int.MaxValue
    // items.
    Local_d.Delete_range(0,(int)0x7FFFFFFF);
     int _Local_289_=0;
     int _Local_288_=((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Count;
     for(Local_k=_Local_289_;Local_k<_Local_288_;Local_k++){
      Local_S=((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(Local_k);

     // The shared activity counter is decremented on every pass. Once it drops below zero,
     // check_long_operation runs. The other loops below repeat this pattern.
     if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
      Local_S=C_String_functions.M_TrimL(Local_S);
      // if
      if(C_String_functions.M_Starting(Local_S,"OVERRIDE")) {
        // Removes the "OVERRIDE" prefix and any following left-side whitespace, keeping the text
        // up to the last character.
        Local_S=C_String_functions.M_TrimL(AL4_system.Substring(Local_S,"OVERRIDE".Length,Local_S.Length-1));
        Local_find=false;
         int _Local_291_=0;
         int _Local_290_=Local_S.Length-1;
         for(Local_t=_Local_291_;Local_t<=_Local_290_;Local_t++){

         if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
          // if
          if(!"abcdefghijklmnopqrstuvwxyz_ABCDEFGHIJKLMNOPQRSTUVWXYZ"
              .Contains(AL4_system.Single_symbol(Local_S,Local_t))) {
            Local_S=AL4_system.Substring(Local_S,0,Local_t-1);
            Local_find=true;
            break;
          }
          } // end for
          // if
        if(Local_find && THIS.F_all_ev.Contains(Local_S))
          Local_d.Add(Local_S);
      }

      } // end for

     int _Local_297_=0;
     int _Local_296_=THIS.F_all_ev.Count;
     for(Local_k=_Local_297_;Local_k<_Local_296_;Local_k++){
      Local_S=THIS.F_all_ev.get_str(Local_k);

     if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
      // if
      if(AL4_system.ArrayContains(new string[] {"(",")"},Local_S)) {
        // Group markers are copied to the output as they are, with no EV_ prefix.
        Local_Result=Local_Result+Local_S+'\r'+'\n';
      }
       else{
        Local_Result=Local_Result+"EV_"+C_String_functions.M_Upper(Local_S);
        // if
        if(Local_d.Contains(Local_S))
          Local_Result+=",checked";
        Local_Result=Local_Result+":"+Local_S+'\r'+'\n';
      }

      } // end for
     return Local_Result; }
    catch(System.OutOfMemoryException exc ) { AL4_system.Any_exception(exc);
     if (AL4_system.Recursion_counter>1) throw;
     return ""; }
    finally {Local_d.Clear();
      }
    }

   // called by M_click()
   public virtual string M_menus_of_form() {
    string Local_s="";
    int Local_find=0;
    int Local_pos=0;
    bool Local_skip=false;
    int Local_k=0;
    string Local_t="";
    string Local_Result="";

     try{
     int _Local_298_=0;
     int _Local_299_=((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Count;
     for(Local_k=_Local_298_;Local_k<_Local_299_;Local_k++){
      Local_s=((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(Local_k);

     if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
      // if
      if(Local_s.Contains("popup_menu")) {
        Local_s=C_String_functions.M_TrimL(Local_s);
        // if
        if(C_String_functions.M_Starting(Local_s,"popup_menu") || "[".Equals(AL4_system.Single_symbol(Local_s,0))) {
          Local_find=AL4_system.Find_str(Local_s,"popup_menu")+"popup_menu".Length;
          Local_skip=false;
           int _Local_301_=Local_find;
           int _Local_300_=Local_s.Length-1;
           // After "popup_menu", spaces and tabs are skipped. A "(" accepts the line, and any
           // other character rejects it. For example, "popup_menu (" is kept and
           // "popup_menu_items(" is skipped. A line that ends after only whitespace is kept.
           for(Local_pos=_Local_301_;Local_pos<=_Local_300_;Local_pos++){

           if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
            // switch
            var matched_47=AL4_system.Single_symbol(Local_s,Local_pos);
            switch(matched_47) {
            case " ":
            case "\t":
              continue;
            case "(":
              break;
            default:
              Local_skip=true;
              break;
            }
            // The breaks inside the switch only leave the switch. This break ends the scan, while
            // the continue for whitespace moves on to the next character.
            break;
            } // end for
          if(Local_skip)
            continue;

          // if
          if(!Local_s.Contains("//") && C_String_functions.M_Starting(Local_s,"popup_menu") &&
              "( \t".Contains(AL4_system.Single_symbol(Local_s,"popup_menu".Length))) {
            Local_t=THIS.Do.M_not_empty_line_above(Local_k);
            // if
            if(!"".Equals(Local_t))
              Local_s=Local_t+"   "+Local_s;
          }
          Local_Result=Local_Result+"POPUP_"+AL4_system.Str(Local_k)+":"+AL4_system.Str(Local_k+1)+":"+'\t'+Local_s+'\r'+'\n';
        }
      }

      } // end for
     return Local_Result; }
    catch(System.OutOfMemoryException exc ) { AL4_system.Any_exception(exc);
     if (AL4_system.Recursion_counter>1) throw;
     return ""; }
    }

   /// <summary>
   /// Creates the editor on first use and owns it from this designer. Later calls reuse it.
   /// </summary>
   public virtual void M_edit_popup_menu(int X_Line) {
    THIS.hard_link.Count+=2;
     try{
    // if
    if(AL4_system.Is_none(THIS.F_Menu_edit_)) {
      AL4_object.Object_assign_weak(ref ((C_Designer)THIS.hard_link.Obj.write).F_Menu_edit_,C_Menu_edit.New().Owned_by(THIS.hard_link).Obj);
      AL4_object.Object_assign_weak(ref ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj.write).F_Screen_,THIS.F_Screen_.Obj);
      AL4_object.Object_assign_weak(ref ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj.write).F_Ide_,THIS.F_Ide_.Obj);
      AL4_object.Object_assign_weak(ref ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj.write).F_Ide_source_,THIS.F_Ide_source_.Obj);
      ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj).Do.CONSTRUCT();
    }
    ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj).Do.M_Apply_zoom(THIS.F_Zoom);
    // The source link is set again on every call, so the editor uses the designer's current source
    // even if that source changed after the editor was created.
    AL4_object.Object_assign_weak(ref ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj.write).F_Ide_source_,THIS.F_Ide_source_.Obj);
    ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj).Do.M_Load(X_Line);
    ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj).Do.M_Show();
    ((C_Ide_source)THIS.F_Ide_source_.Obj.write).F_Y_pos=X_Line;
    // if
    if(((C_Ide_al4)THIS.F_Ide_.Obj).Do.M_Current_source().Obj==THIS.F_Ide_source_.Obj) {
      // call proc attrib M_Set_current_line
      ((C_Paint_lines)((C_Ide_al4)THIS.F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line(X_Line);
      // call proc attrib M_Move_caret_to_view
      ((C_Ide_al4)THIS.F_Ide_.Obj).Do.M_Move_caret_to_view();
      ((C_Paint_lines)((C_Ide_al4)THIS.F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
    }
    } finally {THIS.hard_link.Ref_dec_hard();}
    }

   // called by M_menus_of_form()
   public virtual string M_not_empty_line_above(int X_Ab) {
    int Local_k=0;
    string Local_Result="";

    for(Local_k=X_Ab-1;Local_k>=0;Local_k--){

     if(--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
      Local_Result=C_String_functions.M_Trim(((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(Local_k));
      // if
      if(!"".Equals(Local_Result))
        return Local_Result;
    } // end for
    return Local_Result;
    }
  }
}
