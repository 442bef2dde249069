/*
 * Gives a dialog form a field-by-index reflection layer and its creation and sentinel setup. The
 * RTTI methods take one field index from 0 to 48 and agree on it: a name, a table of per-field
 * facts, a string read, and typed setters that assign the matching field and report whether the
 * index accepted that type. New builds a live instance with hard and weak links and fills every
 * field with a default. init_class_C_Dialog builds the shared None and Dummy instances; the static
 * fields stay null until it runs, and NONE_obj_instance depends on them.
 */
using AL4;

// C_Dialog class object

namespace AL4_project
{
/// <summary>
/// Dialog variant of C_Form; the fields named below are assigned here without declarations, so they
/// come from the base chain, and this class only adds reflection, factories and sentinels.
/// </summary>
public class C_Dialog : C_Form

{
  /// <summary>
  /// Returns this class's fixed type code; RTTI_object_field_count below sets the index range 0 to
  /// 48 that every other RTTI method switches over.
  /// </summary>
  public override int RTTI_object_type() { return 40; }
  public override int RTTI_object_field_count() { return 49; }
  /// <summary>
  /// Maps a field index to its name; any index outside 0 to 48, including negatives, yields an
  /// empty string rather than throwing.
  /// </summary>
  public override string RTTI_object_field_name(int index)
  {
    switch (index)
    {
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
      case 47: return "DATA";
      // Indices 47 and 48 both report the name DATA, and the info and setter tables treat the two
      // identically as well.
      case 48: return "DATA";
      default: return "";
    }
  }

  /// <summary>
  /// Answers question What (0 to 4) about field index; for example index 22 with What 4 returns
  /// F_columns.Count, so a dialog holding three columns gives 3, while any unmatched index or What
  /// falls through to the final return 0.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What)
  {
    // Across all 49 entries What 1 is 1 exactly for the entries whose What 4 reads a live Count
    // (1, 13, 22, 23, 35, 36, 47, 48), and 0 for every other field.
    switch (index) {
      case 0: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 1: switch (What) {
        case 0: return 12;
        case 1: return 1;
        case 2: return 0;
        case 3: return 1;
        // Unlike the constant entries, What 4 reads the current size of the child list at call
        // time, so the answer changes as children are added or removed.
        case 4: return F_Child.Count; }
        break;
      case 2: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 3: switch (What) {
        case 0: return 9;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 4: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 5: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 6: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 7: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 8: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 9: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 10: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 11: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 12: switch (What) {
        // Indices 12, 13 and 14 share the same What 0 code; only 13 is marked in What 1 and has a
        // count, matching F_local_monitors being a list while the other two hold single rectangle
        // values.
        case 0: return 134;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 13: switch (What) {
        case 0: return 134;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_local_monitors.Count; }
        break;
      case 14: switch (What) {
        case 0: return 134;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 15: switch (What) {
        case 0: return 12;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 16: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 17: switch (What) {
        case 0: return 113;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 18: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 19: switch (What) {
        case 0: return 11;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 20: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 21: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 22: switch (What) {
        case 0: return 3;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_columns.Count; }
        break;
      case 23: switch (What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_aliases.Count; }
        break;
      case 24: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 25: switch (What) {
        case 0: return 21;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 26: switch (What) {
        case 0: return 21;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 27: switch (What) {
        case 0: return 122;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 28: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 29: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 30: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 31: switch (What) {
        case 0: return 119;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 32: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 33: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 34: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 35: switch (What) {
        case 0: return 12;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_grayable.Count; }
        break;
      case 36: switch (What) {
        case 0: return 12;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_can_hide.Count; }
        break;
      case 37: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 38: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 39: switch (What) {
        case 0: return 119;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 40: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 41: switch (What) {
        case 0: return 58;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 42: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 43: switch (What) {
        case 0: return 120;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 44: switch (What) {
        case 0: return 11;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0; }
        break;
      case 45: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      case 46: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0; }
        break;
      // Entries 47 and 48 are the only ones with What 2 set to 1, and their count comes from the
      // static DATA table, so every C_Dialog instance reports the same number.
      case 47: switch (What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count; }
        break;
      case 48: switch (What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count; }
        break;
    }
    // Reached by every case's break when What is not 0 to 4, and by any index outside 0 to 48.
    return 0;
  }

  /// <summary>
  /// Returns the string field at index, ignoring Index_in_array; only indices 0, 6, 20, 24, 40 and
  /// 46 read a field, so an empty result cannot distinguish a non-string index from an empty field
  /// value.
  /// </summary>
  public override string  RTTI_object_get_string
    (int index, int Index_in_array)
  {
    switch (index)
    {
      case 0: return F_Alias;
      case 1: return "";
      case 2: return "";
      case 3: return "";
      case 4: return "";
      case 5: return "";
      case 6: return F_local_caption;
      case 7: return "";
      case 8: return "";
      case 9: return "";
      case 10: return "";
      case 11: return "";
      case 12: return "";
      case 13: return "";
      case 14: return "";
      case 15: return "";
      case 16: return "";
      case 17: return "";
      case 18: return "";
      case 19: return "";
      case 20: return F_menu_alias;
      case 21: return "";
      case 22: return "";
      case 23: return "";
      case 24: return F_Current_column;
      case 25: return "";
      case 26: return "";
      case 27: return "";
      case 28: return "";
      case 29: return "";
      case 30: return "";
      case 31: return "";
      case 32: return "";
      case 33: return "";
      case 34: return "";
      case 35: return "";
      case 36: return "";
      case 37: return "";
      case 38: return "";
      case 39: return "";
      case 40: return F_Alias_current_event;
      case 41: return "";
      case 42: return "";
      case 43: return "";
      case 44: return "";
      case 45: return "";
      case 46: return F_Answer;
      case 47: return "";
      case 48: return "";
      default: return "";
    }
  }

  /// <summary>
  /// Assigns Value when index names a bool field and returns true; every other index leaves the
  /// object unchanged and returns false, so callers can probe for the right setter.
  /// </summary>
  public override bool RTTI_object_set_bool
    (int index, bool Value, int Index_in_array)
  {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: F_in_construct = Value; return true;
      case 5: return false;
      case 6: return false;
      case 7: F_No_frame = Value; return true;
      case 8: F_No_borders = Value; return true;
      case 9: F_Custom_colors = Value; return true;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: F_local_form_visible = Value; return true;
      case 17: return false;
      case 18: F_Closed = Value; return true;
      case 19: return false;
      case 20: return false;
      case 21: F_tracking_menu_sel = Value; return true;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: return false;
      case 29: F_any_change_handling = Value; return true;
      case 30: return false;
      case 31: return false;
      case 32: F_need_any_change = Value; return true;
      case 33: return false;
      case 34: F_any_change_while_suspended = Value; return true;
      case 35: return false;
      case 36: return false;
      // Assignable here even though Do_init_fields starts it at true, unlike every other bool
      // default.
      case 37: F_Can_stop_long_operation = Value; return true;
      case 38: return false;
      case 39: return false;
      case 40: return false;
      case 41: return false;
      case 42: F_loaded_bounds = Value; return true;
      case 43: return false;
      case 44: return false;
      case 45: F_Ready = Value; return true;
      case 46: return false;
      case 47: return false;
      case 48: return false;
      default: return false;
    }
  }

  /// <summary>
  /// Assigns integer fields by index and returns true; indices 17, 31, 39 and 43 store into byte
  /// fields through a cast, so only 0 to 255 survive intact.
  /// </summary>
  public override bool RTTI_object_set_int
    (int index, int Value, int Index_in_array)
  {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: F_Handle = Value; return true;
      case 3: return false;
      case 4: return false;
      case 5: F_local_window_handle = Value; return true;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: F_Custom_foreground = Value; return true;
      case 11: F_Custom_background = Value; return true;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      // The cast keeps the low eight bits: in the default unchecked context a Value of 300 is
      // stored as 44, and -1 as 255, with true still returned.
      case 17: F_reason_closing = (byte)Value; return true;
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: F_count_sel_change = Value; return true;
      case 29: return false;
      case 30: F_level_event = Value; return true;
      case 31: F_level_inc_on_event_kind = (byte)Value; return true;
      case 32: return false;
      case 33: F_suspended_count = Value; return true;
      case 34: return false;
      case 35: return false;
      case 36: return false;
      case 37: return false;
      case 38: F_In_long_operation = Value; return true;
      case 39: F_Current_event = (byte)Value; return true;
      case 40: return false;
      case 41: return false;
      case 42: return false;
      case 43: F_local_form_state = (byte)Value; return true;
      case 44: return false;
      case 45: return false;
      case 46: return false;
      case 47: return false;
      case 48: return false;
      default: return false;
    }
  }
  /// <summary>
  /// No field of this class accepts a double, so every index returns false and nothing is changed.
  /// </summary>
  public override bool RTTI_object_set_real
    (int index, double Value, int Index_in_array)
  {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: return false;
      case 29: return false;
      case 30: return false;
      case 31: return false;
      case 32: return false;
      case 33: return false;
      case 34: return false;
      case 35: return false;
      case 36: return false;
      case 37: return false;
      case 38: return false;
      case 39: return false;
      case 40: return false;
      case 41: return false;
      case 42: return false;
      case 43: return false;
      case 44: return false;
      case 45: return false;
      case 46: return false;
      case 47: return false;
      case 48: return false;
      default: return false;
    }
  }
  /// <summary>
  /// Uses break for the six string fields so they share the final return true, while every other
  /// index returns false directly; Index_in_array is ignored.
  /// </summary>
  public override bool RTTI_object_set_string
    (int index, string Value, int Index_in_array)
  {
    switch (index) {
      case 0: F_Alias = Value; break;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: F_local_caption = Value; break;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: return false;
      case 19: return false;
      case 20: F_menu_alias = Value; break;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: F_Current_column = Value; break;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: return false;
      case 29: return false;
      case 30: return false;
      case 31: return false;
      case 32: return false;
      case 33: return false;
      case 34: return false;
      case 35: return false;
      case 36: return false;
      case 37: return false;
      case 38: return false;
      case 39: return false;
      case 40: F_Alias_current_event = Value; break;
      case 41: return false;
      case 42: return false;
      case 43: return false;
      case 44: return false;
      case 45: return false;
      case 46: F_Answer = Value; break;
      case 47: return false;
      case 48: return false;
      default: return false;
    }
    // Reached only after one of the string assignments above.
    return true;
  }
  /// <summary>
  /// Typed view of the inherited write target; the getter casts, so it throws if write holds an
  /// object that is not a C_Dialog.
  /// </summary>
  public C_Dialog Write
  {
    get { return (C_Dialog)write; }
    set { write = value; }
  }
  /// <summary>
  /// Builds a ready instance: links first, then Write pointing at itself, then defaults, returning
  /// the hard link rather than the object.
  /// </summary>
  public static AL4.Ref_obj New()
  {
    C_Dialog Result = new C_Dialog();
    // The hard link is tagged 0 here but 2 in New_nofields, so the two factories produce
    // distinguishable hard links; the weak link is tagged 1 in both.
    Result.hard_link = new AL4.Ref_obj(Result, 0);
    Result.weak_link = new AL4.Ref_obj(Result, 1);
    // Self-targeted writes for a normal instance; only the None sentinel is later redirected
    // elsewhere.
    Result.Write = Result;
    // Must follow link creation because some defaults are built from other classes' sentinel hard
    // links, and every field is set so no reference is left null.
    Do_init_fields(Result);
    return Result.hard_link;
  }

  /// <summary>
  /// Sets all 47 distinct fields to their start values; object references point at the None
  /// sentinel of their class instead of null, so the sentinels of C_Control, C_Screen, C_Form,
  /// C_Button, C_Long_operation and St_rect must already be initialised.
  /// </summary>
  public static void Do_init_fields(C_Dialog Result)
  {
    Result.F_Alias = "";
    // Each object list is created with its element class's None link, so an empty list still
    // carries a typed sentinel.
    Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_Handle = 0;
    Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
    Result.F_in_construct = false;
    Result.F_local_window_handle = 0;
    Result.F_local_caption = "";
    Result.F_No_frame = false;
    Result.F_No_borders = false;
    Result.F_Custom_colors = false;
    Result.F_Custom_foreground = 0;
    Result.F_Custom_background = 0;
    // Each rectangle and the key info get a fresh value from New(), so dialogs do not share these
    // structures.
    Result.F_local_form_bounds = C_Geometry.St_rect.New();
    Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
    Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
    Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
    Result.F_local_form_visible = false;
    Result.F_reason_closing = 0;
    Result.F_Closed = false;
    Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
    Result.F_menu_alias = "";
    Result.F_tracking_menu_sel = false;
    Result.F_columns = new AL4.DynAInt();
    Result.F_aliases = new AL4.DynAStr();
    Result.F_Current_column = "";
    Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Key = C_Form.St_key_info.New();
    Result.F_count_sel_change = 0;
    Result.F_any_change_handling = false;
    Result.F_level_event = 0;
    Result.F_level_inc_on_event_kind = 0;
    Result.F_need_any_change = false;
    Result.F_suspended_count = 0;
    Result.F_any_change_while_suspended = false;
    Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
    // The only bool that starts true, so a new dialog allows stopping a long operation until this
    // is cleared.
    Result.F_Can_stop_long_operation = true;
    Result.F_In_long_operation = 0;
    Result.F_Current_event = 0;
    Result.F_Alias_current_event = "";
    Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link;
    Result.F_loaded_bounds = false;
    Result.F_local_form_state = 0;
    Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
    Result.F_Ready = false;
    Result.F_Answer = "";
  }
  /// <summary>
  /// Builds an instance with links and Write but skips Do_init_fields; init_class_C_Dialog uses it
  /// for both sentinels.
  /// </summary>
  public static AL4.Ref_obj New_nofields()
  {
    C_Dialog Result = new C_Dialog();
    Result.hard_link = new AL4.Ref_obj(Result, 2);
    Result.weak_link = new AL4.Ref_obj(Result, 1);
    Result.Write = Result;
    return Result.hard_link;
  }

  /// <summary>
  /// Creates a fully initialised dialog through New and then registers owner as its owner before
  /// handing back the hard link.
  /// </summary>
  public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
  {
    AL4.Ref_obj Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
  }

  /// <summary>
  /// Static start index for localized items; no code here reads it.
  /// </summary>
  public static int First_localize_item = 0;
  /// <summary>
  /// Both sentinels are null until init_class_C_Dialog has run.
  /// </summary>
  public static C_Dialog NoneObj_C_Dialog;
  public static C_Dialog DummyObj_C_Dialog;
  /// <summary>
  /// Must run once before NoneObj_C_Dialog, DummyObj_C_Dialog or NONE_obj_instance are used; the
  /// order of steps matters because the None object's write target must already exist.
  /// </summary>
  public static void init_class_C_Dialog()
  {
    NoneObj_C_Dialog = (C_Dialog)New_nofields().Obj;
    // The None object's hard link count is set to -1, a value no other path here assigns.
    NoneObj_C_Dialog.hard_link.Count = -1;
    NoneObj_C_Dialog.Is_NONE_object = true;
    DummyObj_C_Dialog = (C_Dialog)New_nofields().Obj;
    // Writes made through the None object's Write land on the Dummy object, leaving the None
    // object's own fields unchanged.
    NoneObj_C_Dialog.write = DummyObj_C_Dialog;
    // Replaces the Methods_C_Dialog that the constructor assigned, so both sentinels carry a
    // Noneclass_C_Dialog in DO from here on.
    NoneObj_C_Dialog.DO = new Noneclass_C_Dialog(NoneObj_C_Dialog);
    DummyObj_C_Dialog.DO = new Noneclass_C_Dialog(DummyObj_C_Dialog);
  }

  /// <summary>
  /// Points to the base class's None object; as a static lookup it gives the same answer for every
  /// instance, sentinel or not.
  /// </summary>
  public override AL4.AL4_object NONE_base_obj()
  {
    return C_Form.NoneObj_C_Form;
  }

  /// <summary>
  /// Returns the shared None hard link, which is null if init_class_C_Dialog has not run.
  /// </summary>
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Dialog.hard_link;
  }

  /// <summary>
  /// Static single-entry table of localized text shared by all instances; RTTI entries 47 and 48
  /// report its Count.
  /// </summary>
  public static FixAStr DATA = new FixAStr(new string[] { "" }); // localized text

  /// <summary>
  /// Typed access to DO; the cast succeeds for objects whose DO is still the Methods_C_Dialog set
  /// by the constructor, while the sentinels hold Noneclass_C_Dialog after init_class_C_Dialog.
  /// </summary>
  public Methods_C_Dialog Do { get { return (Methods_C_Dialog)DO; } }

  /// <summary>
  /// Every factory path runs this, so each instance starts with its own Methods_C_Dialog bound to
  /// itself before links or fields are set.
  /// </summary>
  public C_Dialog()
  {
    DO = new Methods_C_Dialog(this);
  }
}
}
