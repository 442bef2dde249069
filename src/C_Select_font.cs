/*
 * Defines a dialog type whose fields can be read and written by numeric index through the
 * RTTI_object_* overrides, which map indices 0 to 53 onto inherited and own fields. New builds an
 * instance, links it to itself through hard and weak Ref_obj links, and fills every field through
 * Do_init_fields. init_class_C_Select_font must run first; it creates the shared NONE and Dummy
 * placeholder instances and gives them method objects that do nothing. M_repeat is a static string
 * helper, and the Noneclass_* types supply the do-nothing behaviour for this dialog and for two
 * other classes.
 */
using System;
using System.Windows.Forms;
using System.Security;
using AL4;

namespace AL4_project
{
  /// <summary>
  /// Most field access by index runs through the switch tables below, and each table must keep the
  /// same index order as RTTI_object_field_name, because one index names the same field in every
  /// method.
  /// </summary>
  public class C_Select_font : C_Dialog 
  {  public static int  First_localize_item;

     /// <summary>
     /// Shared placeholder instance created by init_class_C_Select_font; its hard link count is set
     /// to -1 and Is_NONE_object is set to true.
     /// </summary>
     public static C_Select_font NoneObj_C_Select_font;
     /// <summary>
     /// Second placeholder made at class initialization; the NONE object's write link points here,
     /// so writes routed through Write on NONE land on this object.
     /// </summary>
     public static C_Select_font DummyObj_C_Select_font;

 //     LOCAL VARIABLE DECLARATIONS:
     public Ref_obj F_Ide_;
     /// <summary>
     /// Starts as the NONE listbox link in Do_init_fields and keeps it until other code assigns a
     /// real listbox.
     /// </summary>
     public Ref_obj F_List;
     /// <summary>
     /// Starts as the NONE button link, as do F_Cancel and F_Ide_ with their own types' NONE links.
     /// </summary>
     public Ref_obj F_OK_select;
     public Ref_obj F_Cancel;
     /// <summary>
     /// Static, so every instance shares one array; the static constructor fills it with a single
     /// empty string, and indices 47, 48 and 53 all report on it.
     /// </summary>
     public static FixAStr  DATA ;
     public override int RTTI_object_type(){ return 45 ;}

     /// <summary>
     /// The count 54 matches the names returned for indices 0 through 53, so callers can loop from
     /// 0 to this value minus one.
     /// </summary>
     public override int RTTI_object_field_count(){ return 54 ;}
     /// <summary>
     /// Any index outside 0..53 falls to default and yields an empty string.
     /// </summary>
     public override String RTTI_object_field_name(int index)
      {switch(index) {
  case 0: return "Alias";
  case 1: return "Child";
  case 2: return "Handle";
  case 3: return "Screen_";
  case 4: return "in_construct";
  case 5: return "local_window_handle";
  case 6: return "local_caption";
  case 7: return "No_frame";
  case 8: return "No_borders";
  case 9: return "Custom_colors";
  case 10: return "Custom_foreground";
  case 11: return "Custom_background";
  case 12: return "local_form_bounds";
  case 13: return "local_monitors";
  case 14: return "local_screen_rectangle";
  case 15: return "sender_";
  case 16: return "local_form_visible";
  case 17: return "reason_closing";
  case 18: return "Closed";
  case 19: return "current_modal_dialog_";
  case 20: return "menu_alias";
  case 21: return "tracking_menu_sel";
  case 22: return "columns";
  case 23: return "aliases";
  case 24: return "Current_column";
  case 25: return "Default_button";
  case 26: return "Cancel_button";
  case 27: return "Key";
  case 28: return "count_sel_change";
  case 29: return "any_change_handling";
  case 30: return "level_event";
  case 31: return "level_inc_on_event_kind";
  case 32: return "need_any_change";
  case 33: return "suspended_count";
  case 34: return "any_change_while_suspended";
  case 35: return "grayable";
  case 36: return "can_hide";
  case 37: return "Can_stop_long_operation";
  case 38: return "In_long_operation";
  case 39: return "Current_event";
  case 40: return "Alias_current_event";
  case 41: return "long_operation_";
  case 42: return "loaded_bounds";
  case 43: return "local_form_state";
  case 44: return "parent_form_";
  case 45: return "Ready";
  case 46: return "Answer";
  // Indices 47, 48 and 53 all return the name DATA, so a lookup by name finds more than one index
  // here.
  case 47: return "DATA";
  case 48: return "DATA";
  case 49: return "Ide_";
  case 50: return "List";
  case 51: return "OK";
  case 52: return "Cancel";
  case 53: return "DATA";
  default: return "";}
      }
     /// <summary>
     /// Returns one integer per field and per What code 0 to 4. A What outside 0..4 leaves the
     /// inner switch through break, and an index outside 0..53 skips the outer switch, so both give
     /// 0. For example, (22, 4) returns F_columns.Count, while (22, 7) returns 0.
     /// </summary>
     public override int RTTI_object_info_field(int index, int What)
      {switch(index) {
  case 0: switch(What) {
     case 0: return 5;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 1: switch(What) {
     case 0: return 12;
     case 1: return 1;
     case 2: return 0;
     case 3: return 1;
     // Each index that returns 1 for What 1 also returns a live element count for What 4. The
     // indices are 1, 13, 22, 23, 35, 36, 47, 48 and 53, and every other index returns 0 for What
     // 4.
     case 4: return F_Child .Count;}

    break;
  case 2: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 3: switch(What) {
     case 0: return 9;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 4: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 5: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 6: switch(What) {
     case 0: return 5;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 7: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 8: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 9: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 10: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 11: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 12: switch(What) {
     case 0: return 134;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 13: switch(What) {
     case 0: return 134;
     case 1: return 1;
     case 2: return 0;
     case 3: return 0;
     case 4: return F_local_monitors .Count;}

    break;
  case 14: switch(What) {
     case 0: return 134;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 15: switch(What) {
     case 0: return 12;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 16: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 17: switch(What) {
     case 0: return 113;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 18: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 19: switch(What) {
     case 0: return 11;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 20: switch(What) {
     case 0: return 5;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 21: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 22: switch(What) {
     case 0: return 3;
     case 1: return 1;
     case 2: return 0;
     case 3: return 0;
     case 4: return F_columns .Count;}

    break;
  case 23: switch(What) {
     case 0: return 5;
     case 1: return 1;
     case 2: return 0;
     case 3: return 0;
     case 4: return F_aliases .Count;}

    break;
  case 24: switch(What) {
     case 0: return 5;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 25: switch(What) {
     case 0: return 21;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 26: switch(What) {
     case 0: return 21;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 27: switch(What) {
     case 0: return 122;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 28: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 29: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 30: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 31: switch(What) {
     case 0: return 119;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 32: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 33: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 34: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 35: switch(What) {
     case 0: return 12;
     case 1: return 1;
     case 2: return 0;
     case 3: return 0;
     case 4: return F_grayable .Count;}

    break;
  case 36: switch(What) {
     case 0: return 12;
     case 1: return 1;
     case 2: return 0;
     case 3: return 0;
     case 4: return F_can_hide .Count;}

    break;
  case 37: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 38: switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 39: switch(What) {
     case 0: return 119;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 40: switch(What) {
     case 0: return 5;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 41: switch(What) {
     case 0: return 58;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 42: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 43: switch(What) {
     case 0: return 120;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 44: switch(What) {
     case 0: return 11;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;}
    break;
  case 45: switch(What) {
     case 0: return 1;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 46: switch(What) {
     case 0: return 5;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 47: switch(What) {
     case 0: return 5;
     case 1: return 1;
     case 2: return 1;
     case 3: return 1;
     // DATA is static, so this count is the same for every instance and for the NONE object.
     case 4: return  DATA .Count;}
    break;
  case 48: switch(What) {
     case 0: return 5;
     case 1: return 1;
     case 2: return 1;
     case 3: return 1;
     case 4: return  DATA .Count;}
    break;
  case 49: switch(What) {
     case 0: return 6;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 50: switch(What) {
     case 0: return 22;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 51: switch(What) {
     case 0: return 21;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 52: switch(What) {
     case 0: return 21;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;}
    break;
  case 53: switch(What) {
     case 0: return 5;
     case 1: return 1;
     case 2: return 1;
     case 3: return 1;
     case 4: return  DATA .Count;}
    break;
}
      // Reached after any inner break or for an index with no case.
      return 0;}
     /// <summary>
     /// Only indices 0, 6, 20, 24, 40 and 46 return a stored string. Every other index, including
     /// the three DATA indices, returns the empty string, so an empty result does not show whether
     /// the field is a string.
     /// </summary>
     public override String RTTI_object_get_string(int index, int Index_in_array)
      {switch(index) {
   case 0 : return F_Alias ; 
   case 1 : return  "" ; 
   case 2 : return  "" ; 
   case 3 : return  "" ; 
   case 4 : return  "" ; 
   case 5 : return  "" ; 
   case 6 : return F_local_caption ; 
   case 7 : return  "" ; 
   case 8 : return  "" ; 
   case 9 : return  "" ; 
   case 10 : return  "" ; 
   case 11 : return  "" ; 
   case 12 : return  "" ; 
   case 13 : return  "" ; 
   case 14 : return  "" ; 
   case 15 : return  "" ; 
   case 16 : return  "" ; 
   case 17 : return  "" ; 
   case 18 : return  "" ; 
   case 19 : return  "" ; 
   case 20 : return F_menu_alias ; 
   case 21 : return  "" ; 
   case 22 : return  "" ; 
   case 23 : return  "" ; 
   case 24 : return F_Current_column ; 
   case 25 : return  "" ; 
   case 26 : return  "" ; 
   case 27 : return  "" ; 
   case 28 : return  "" ; 
   case 29 : return  "" ; 
   case 30 : return  "" ; 
   case 31 : return  "" ; 
   case 32 : return  "" ; 
   case 33 : return  "" ; 
   case 34 : return  "" ; 
   case 35 : return  "" ; 
   case 36 : return  "" ; 
   case 37 : return  "" ; 
   case 38 : return  "" ; 
   case 39 : return  "" ; 
   case 40 : return F_Alias_current_event ; 
   case 41 : return  "" ; 
   case 42 : return  "" ; 
   case 43 : return  "" ; 
   case 44 : return  "" ; 
   case 45 : return  "" ; 
   case 46 : return F_Answer ; 
   case 47 : return  "" ; 
   case 48 : return  "" ; 
   case 49 : return  "" ; 
   case 50 : return  "" ; 
   case 51 : return  "" ; 
   case 52 : return  "" ; 
   case 53 : return  "" ; 
   default :return ""; }
}
     /// <summary>
     /// Stores Value and returns true only for the boolean fields at indices 4, 7, 8, 9, 16, 18,
     /// 21, 29, 32, 34, 37, 42 and 45. Every other index returns false and leaves the object
     /// unchanged.
     /// </summary>
     public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
      {switch(index) {
   case 0: return false ;
   case 1: return false ;
   case 2: return false ;
   case 3: return false ;
   case 4: F_in_construct =Value ; return true ;
   case 5: return false ;
   case 6: return false ;
   case 7: F_No_frame =Value ; return true ;
   case 8: F_No_borders =Value ; return true ;
   case 9: F_Custom_colors =Value ; return true ;
   case 10: return false ;
   case 11: return false ;
   case 12: return false ;
   case 13: return false ;
   case 14: return false ;
   case 15: return false ;
   case 16: F_local_form_visible =Value ; return true ;
   case 17: return false ;
   case 18: F_Closed =Value ; return true ;
   case 19: return false ;
   case 20: return false ;
   case 21: F_tracking_menu_sel =Value ; return true ;
   case 22: return false ;
   case 23: return false ;
   case 24: return false ;
   case 25: return false ;
   case 26: return false ;
   case 27: return false ;
   case 28: return false ;
   case 29: F_any_change_handling =Value ; return true ;
   case 30: return false ;
   case 31: return false ;
   case 32: F_need_any_change =Value ; return true ;
   case 33: return false ;
   case 34: F_any_change_while_suspended =Value ; return true ;
   case 35: return false ;
   case 36: return false ;
   case 37: F_Can_stop_long_operation =Value ; return true ;
   case 38: return false ;
   case 39: return false ;
   case 40: return false ;
   case 41: return false ;
   case 42: F_loaded_bounds =Value ; return true ;
   case 43: return false ;
   case 44: return false ;
   case 45: F_Ready =Value ; return true ;
   case 46: return false ;
   case 47: return false ;
   case 48: return false ;
   case 49: return false ;
   case 50: return false ;
   case 51: return false ;
   case 52: return false ;
   case 53: return false ;
   default : return false;}
}
     /// <summary>
     /// Returns true only for the integer and byte fields it assigns. Callers can use a false
     /// result to learn that the index is not an integer field.
     /// </summary>
     public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
      {switch(index) {
   case 0: return false ;
   case 1: return false ;
   case 2: F_Handle =Value ; return true ;
   case 3: return false ;
   case 4: return false ;
   case 5: F_local_window_handle =Value ; return true ;
   case 6: return false ;
   case 7: return false ;
   case 8: return false ;
   case 9: return false ;
   case 10: F_Custom_foreground =Value ; return true ;
   case 11: F_Custom_background =Value ; return true ;
   case 12: return false ;
   case 13: return false ;
   case 14: return false ;
   case 15: return false ;
   case 16: return false ;
   // The byte cast keeps only the low eight bits in the default unchecked context. Value 300 is
   // stored as 44, and -1 is stored as 255; indices 31, 39 and 43 behave the same way.
   case 17: F_reason_closing =(byte)Value ; return true ;
   case 18: return false ;
   case 19: return false ;
   case 20: return false ;
   case 21: return false ;
   case 22: return false ;
   case 23: return false ;
   case 24: return false ;
   case 25: return false ;
   case 26: return false ;
   case 27: return false ;
   case 28: F_count_sel_change =Value ; return true ;
   case 29: return false ;
   case 30: F_level_event =Value ; return true ;
   case 31: F_level_inc_on_event_kind =(byte)Value ; return true ;
   case 32: return false ;
   case 33: F_suspended_count =Value ; return true ;
   case 34: return false ;
   case 35: return false ;
   case 36: return false ;
   case 37: return false ;
   case 38: F_In_long_operation =Value ; return true ;
   case 39: F_Current_event =(byte)Value ; return true ;
   case 40: return false ;
   case 41: return false ;
   case 42: return false ;
   case 43: F_local_form_state =(byte)Value ; return true ;
   case 44: return false ;
   case 45: return false ;
   case 46: return false ;
   case 47: return false ;
   case 48: return false ;
   case 49: return false ;
   case 50: return false ;
   case 51: return false ;
   case 52: return false ;
   case 53: return false ;
   default : return false;}
}
     /// <summary>
     /// No field of this type takes a real value, so every index, known or unknown, returns false
     /// and nothing is stored.
     /// </summary>
     public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
      {switch(index) {
   case 0: return false ;
   case 1: return false ;
   case 2: return false ;
   case 3: return false ;
   case 4: return false ;
   case 5: return false ;
   case 6: return false ;
   case 7: return false ;
   case 8: return false ;
   case 9: return false ;
   case 10: return false ;
   case 11: return false ;
   case 12: return false ;
   case 13: return false ;
   case 14: return false ;
   case 15: return false ;
   case 16: return false ;
   case 17: return false ;
   case 18: return false ;
   case 19: return false ;
   case 20: return false ;
   case 21: return false ;
   case 22: return false ;
   case 23: return false ;
   case 24: return false ;
   case 25: return false ;
   case 26: return false ;
   case 27: return false ;
   case 28: return false ;
   case 29: return false ;
   case 30: return false ;
   case 31: return false ;
   case 32: return false ;
   case 33: return false ;
   case 34: return false ;
   case 35: return false ;
   case 36: return false ;
   case 37: return false ;
   case 38: return false ;
   case 39: return false ;
   case 40: return false ;
   case 41: return false ;
   case 42: return false ;
   case 43: return false ;
   case 44: return false ;
   case 45: return false ;
   case 46: return false ;
   case 47: return false ;
   case 48: return false ;
   case 49: return false ;
   case 50: return false ;
   case 51: return false ;
   case 52: return false ;
   case 53: return false ;
   default : return false;}
}
     /// <summary>
     /// Returns true when it stores a string; non-string and unknown indices return false.
     /// </summary>
     public override bool RTTI_object_set_string(int index,String Value, int Index_in_array)
      {switch(index) {
   case 0: F_Alias = Value ; return true ;
   case 1: return false ;
   case 2: return false ;
   case 3: return false ;
   case 4: return false ;
   case 5: return false ;
   case 6: F_local_caption = Value ; return true ;
   case 7: return false ;
   case 8: return false ;
   case 9: return false ;
   case 10: return false ;
   case 11: return false ;
   case 12: return false ;
   case 13: return false ;
   case 14: return false ;
   case 15: return false ;
   case 16: return false ;
   case 17: return false ;
   case 18: return false ;
   case 19: return false ;
   case 20: F_menu_alias = Value ; return true ;
   case 21: return false ;
   case 22: return false ;
   case 23: return false ;
   case 24: F_Current_column = Value ; return true ;
   case 25: return false ;
   case 26: return false ;
   case 27: return false ;
   case 28: return false ;
   case 29: return false ;
   case 30: return false ;
   case 31: return false ;
   case 32: return false ;
   case 33: return false ;
   case 34: return false ;
   case 35: return false ;
   case 36: return false ;
   case 37: return false ;
   case 38: return false ;
   case 39: return false ;
   case 40: F_Alias_current_event = Value ; return true ;
   case 41: return false ;
   case 42: return false ;
   case 43: return false ;
   case 44: return false ;
   case 45: return false ;
   case 46: F_Answer = Value ; return true ;
   case 47: return false ;
   case 48: return false ;
   case 49: return false ;
   case 50: return false ;
   case 51: return false ;
   case 52: return false ;
   case 53: return false ;
}
     return false; }

     /// <summary>
     /// Hides the base Write with a typed view of the inherited write link. The cast throws if
     /// write refers to an object that is not a C_Select_font.
     /// </summary>
     public  new C_Select_font Write 
      {
        get { return (C_Select_font)write; }
        set { write=value; }
      }


     /// <summary>
     /// Returns the hard link, not the object. Callers reach the instance through the Obj property
     /// of that link, as New_owned does.
     /// </summary>
     public static Ref_obj New()
       {C_Select_font Result=new C_Select_font ();
        Result.hard_link=new Ref_obj(Result,0);
        Result.weak_link=new Ref_obj(Result,1);
        // Write points at the object itself here, whereas init_class_C_Select_font points the NONE
        // object's write at the Dummy object instead.
        Result.Write=Result;
        // Runs after the links are set. It reads the hard_link of other classes' NONE objects, so
        // those classes must already be initialized or the access throws a NullReferenceException.
        Do_init_fields(Result);
        return Result.hard_link;}

     /// <summary>
     /// Sets each field to an empty string, zero, false, a fresh container, or the hard link of the
     /// NONE object for the field's declared type. That way no reference field starts out null for
     /// code that later follows it.
     /// </summary>
     public static void Do_init_fields(C_Select_font Result)
      {//VARIABLE INITIALIZATION:
  Result.F_Alias = "";
  Result.F_Child = new DynAObjHard(C_Control .NoneObj_C_Control .hard_link );
  Result.F_Handle = 0;
  Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link ;
  Result.F_in_construct = false;
  Result.F_local_window_handle = 0;
  Result.F_local_caption = "";
  Result.F_No_frame = false;
  Result.F_No_borders = false;
  Result.F_Custom_colors = false;
  Result.F_Custom_foreground = 0;
  Result.F_Custom_background = 0;
  Result.F_local_form_bounds = C_Geometry.St_rect.New();
  Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect .NoneObj_St_rect .hard_link );
  Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
  Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link ;
  Result.F_local_form_visible = false;
  Result.F_reason_closing = 0;
  Result.F_Closed = false;
  Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link ;
  Result.F_menu_alias = "";
  Result.F_tracking_menu_sel = false;
  Result.F_columns = new DynAInt();
  Result.F_aliases = new DynAStr();
  Result.F_Current_column = "";
  Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link ;
  Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link ;
  Result.F_Key = C_Form.St_key_info.New();
  Result.F_count_sel_change = 0;
  Result.F_any_change_handling = false;
  Result.F_level_event = 0;
  Result.F_level_inc_on_event_kind = 0;
  Result.F_need_any_change = false;
  Result.F_suspended_count = 0;
  Result.F_any_change_while_suspended = false;
  Result.F_grayable = new DynAObjHard(C_Control .NoneObj_C_Control .hard_link );
  Result.F_can_hide = new DynAObjHard(C_Control .NoneObj_C_Control .hard_link );
  // Only boolean field here that starts true.
  Result.F_Can_stop_long_operation = true;
  Result.F_In_long_operation = 0;
  Result.F_Current_event = 0;
  Result.F_Alias_current_event = "";
  Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link ;
  Result.F_loaded_bounds = false;
  Result.F_local_form_state = 0;
  Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link ;
  Result.F_Ready = false;
  Result.F_Answer = "";
  // The four fields declared in this class start as placeholder links and must be replaced before
  // they refer to real controls.
  Result.F_Ide_ = C_Ide_al4 .NoneObj_C_Ide_al4 .hard_link ;
  Result.F_List = C_Listbox  .NoneObj_C_Listbox  .hard_link ;
  Result.F_OK_select = C_Button.NoneObj_C_Button.hard_link ;
  Result.F_Cancel = C_Button.NoneObj_C_Button.hard_link ;  }

    /// <summary>
    /// Runs once before first use of the class, so DATA and First_localize_item are set before any
    /// instance or the NONE object exists.
    /// </summary>
    static C_Select_font() {  First_localize_item=207 ;
DATA=new FixAStr(new String[]{""});}

     /// <summary>
     /// Same construction as New but with a different second argument for the hard link, and it
     /// does not call Do_init_fields. Fields keep whatever value the constructor chain left; only
     /// the placeholder objects are built this way.
     /// </summary>
     public static Ref_obj New_nofields()
       {C_Select_font Result=new C_Select_font ();
        Result.hard_link=new Ref_obj(Result,2);
        Result.weak_link=new Ref_obj(Result,1);
        Result.Write=Result;
        return Result.hard_link;}
     /// <summary>
     /// Builds a fully initialized instance through New, then records owner through Owned_by on the
     /// new object before returning its hard link.
     /// </summary>
     public static Ref_obj New_owned(Ref_obj owner)
       {Ref_obj result; result=New();result.Obj.Owned_by( owner); return result;}

     /// <summary>
     /// Must run before the NONE object is used, and before any other class's Do_init_fields refers
     /// to NoneObj_C_Select_font. Until this runs, both static placeholders are null.
     /// </summary>
     public static void init_class_C_Select_font ()
      {NoneObj_C_Select_font =(C_Select_font )New_nofields().Obj;
        // A count of -1 marks the NONE link apart from the links made by New.
        NoneObj_C_Select_font .hard_link.Count=-1;
        NoneObj_C_Select_font .Is_NONE_object =true ;
        DummyObj_C_Select_font =(C_Select_font )New_nofields().Obj;
        // Redirects writes through the NONE object to the Dummy object, so the shared NONE
        // instance itself is not changed through Write.
        NoneObj_C_Select_font .write=DummyObj_C_Select_font ;
        // Replaces the Methods_C_Select_font set by the constructor with the do-nothing Noneclass
        // variant. Because Noneclass derives from Methods_C_Select_font, the cast in Do still
        // succeeds.
        NoneObj_C_Select_font .DO=new Noneclass_C_Select_font (NoneObj_C_Select_font );
        DummyObj_C_Select_font .DO=new Noneclass_C_Select_font (DummyObj_C_Select_font );}
     /// <summary>
     /// Returns the NONE object of the base dialog class, not this class's own.
     /// </summary>
     public override AL4_object NONE_base_obj()
       {return NoneObj_C_Dialog ;}
     /// <summary>
     /// Returns the hard link of this class's NONE object, the same link whose count
     /// init_class_C_Select_font set to -1.
     /// </summary>
     public override Ref_obj NONE_obj_instance()
       {return NoneObj_C_Select_font .hard_link;}
     /// <summary>
     /// Typed view of DO; it is valid because both the constructor and init_class_C_Select_font
     /// store a Methods_C_Select_font or a subclass of it.
     /// </summary>
     public new Methods_C_Select_font  Do 
       { get { return (Methods_C_Select_font )DO; } }
     /// <summary>
     /// Every instance, including the placeholders, first gets a normal method object here.
     /// init_class_C_Select_font swaps it afterwards only for NONE and Dummy.
     /// </summary>
     public C_Select_font ():base()
     {DO=new Methods_C_Select_font (this);}
  /// <summary>
  /// Concatenates X_S onto R X_C times. M_repeat("ab", 3) runs INDEX 1, 2, 3 and returns "ababab".
  /// An X_C of zero or less skips the loop and returns the empty string.
  /// </summary>
  public static String M_repeat(String X_S,int X_C )
   {System.Int32 INDEX =0;
    String R="";
   try
   {
    
    INDEX=1;
    // The limit is X_C plus one so the loop runs from 1 to X_C inclusive. With X_C equal to
    // Int32.MaxValue the increment wraps in an unchecked context and the loop runs zero times.
    System.Int32 local_AL4_global_short_for_to_limit=X_C ;
    ++local_AL4_global_short_for_to_limit;
    for(;INDEX<local_AL4_global_short_for_to_limit
;INDEX++)
    
    
    
    {if((AL4_system.global_activity_counter-- )<0 )
      {AL4_system.check_long_operation ();}
    
    
     // On each pass the global activity counter is decremented before this append. When its old
     // value is below zero, check_long_operation is called, so a large X_C still lets that check
     // run while the string grows.
     R+=X_S ;}
    
    
    
    
    
    
    
    
    return R;
   }
   catch (System.OutOfMemoryException oom_exc)
   {
      // Only OutOfMemoryException is caught, and any other exception passes to the caller.
      // Any_exception is told of it first.
      AL4_system.Any_exception(oom_exc);
      // When Recursion_counter is above 1 the exception is rethrown to the caller. Otherwise it
      // ends here and the method returns the empty string in place of the partial result.
      if(AL4_system.Recursion_counter>1){throw;}
      return "";
   }
}
 }
     /// <summary>
     /// Behaviour given to the NONE and Dummy dialogs. Erase, click and selection change do
     /// nothing, and M_disabled reports false, so calls on a placeholder dialog do nothing and
     /// report it as enabled.
     /// </summary>
     public class Noneclass_C_Select_font : Methods_C_Select_font 
     {public Noneclass_C_Select_font(C_Select_font  obj_this):base(obj_this){}
     public override void Erase(){}
     public override bool M_disabled()
      {return false ;}
     public override void M_click()
      {}
     public override void M_selection_change()
      {}
     }

     /// <summary>
     /// Do-nothing methods for the sorting class. Sorting and swapping change nothing, and every
     /// comparison returns 0, so any two elements compare as equal.
     /// </summary>
     public class Noneclass_C_Sorting : Methods_C_Sorting 
     {public Noneclass_C_Sorting(C_Sorting  obj_this):base(obj_this){}
     public override void Erase(){}
     public override void M_Data_sort(System.Int32 X_Count)
      {}
     public override System.Int32 M_data_compare(System.Int32 X_E1, System.Int32 X_E2)
      {return 0;}
     public override void M_data_swap(System.Int32 X_E1, System.Int32 X_E2)
      {}
     }

     /// <summary>
     /// Do-nothing methods for the single-instance class: M_Run ignores the form it is given, and
     /// M_single_instance always returns false.
     /// </summary>
     public class Noneclass_C_Single_instance : Methods_C_Single_instance 
     {public Noneclass_C_Single_instance(C_Single_instance  obj_this):base(obj_this){}
     public override void Erase(){}
     public override void M_Run(Ref_obj X_Form_main)
      {}
     public override bool M_single_instance()
      {return false ;}
     }

}
