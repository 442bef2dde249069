/*
 * Defines a dialog on top of C_Dialog that adds one memo and three buttons, and exposes every
 * field, inherited or own, through a shared integer index used by all the RTTI_object_* methods.
 * Indexes 0 to 48 cover inherited fields and 49 to 53 cover this class's own, so names, info codes
 * and setters must agree on the same numbering. New builds an object with hard and weak Ref_obj
 * links, points Write at itself and gives every field a starting value through Do_init_fields.
 * init_class_C_Dialog_text_changed uses New_nofields to build the NONE and dummy singletons, whose
 * DO is replaced by Noneclass_C_Dialog_text_changed so Erase and M_click do nothing on them.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using AL4;

namespace AL4_project {
/* --------------------------------------------------- */

/* --- Begin of text_changed.GenerateCSharpClasses --- */

public class C_Dialog_text_changed: C_Dialog {
   /// <summary>
   /// The new modifier hides the C_Dialog static, so code that reads it through this class type
   /// gets 195 instead of the base value.
   /// </summary>
   new public static int First_localize_item = 195;
/// <summary>
/// Hides the base DATA. Indexes 47, 48 and 53 in RTTI_object_info_field all report this class's
/// DATA.Count, because the static name resolves to this declaration inside this class.
/// </summary>
new public static AL4.FixAStr DATA = new AL4.FixAStr(
 new string[] {""});
// ----- AL4.C_Dialog_text_changed: -----

// Data fields of class C_Dialog_text_changed:
public Ref_obj F_Message; // C_Memo
/// <summary>
/// Like F_Message above, these references start at the NONE object of their class (see
/// Do_init_fields), so after New they are never null.
/// </summary>
public Ref_obj F_Save_file; // C_Button
public Ref_obj F_Do_not_save; // C_Button
public Ref_obj F_Cancel_operation; // C_Button

/// <summary>
/// Overrides the base value with a fixed code for this class; it does not depend on any field.
/// </summary>
public  override int RTTI_object_type() {
  return 41;
}

/// <summary>
/// Must equal the number of indexes handled by RTTI_object_field_name and RTTI_object_info_field,
/// here 0 through 53. Adding a field means raising it and adding a case to both methods.
/// </summary>
public  override int RTTI_object_field_count() {
  return 54;
}

public  override string RTTI_object_field_name(int index) {
// Any index outside 0 to 53 falls through to the empty string below, which callers cannot tell
// apart from a real name only by its value.
switch (index) {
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
  case 48: return "DATA";
// AL4.C_Dialog_text_changed fields:
  case 49: return "Message";
  // Names are not unique: "DATA" appears at 47, 48 and 53, so callers have to tell those entries
  // apart by index, not by name.
  case 50: return "Save_file";
  case 51: return "Do_not_save";
  case 52: return "Cancel_operation";
  case 53: return "DATA";
}
 return "";
}

/// <summary>
/// Returns a constant for What 0 to 3 at each index. Only entries whose What 1 is 1 answer What 4,
/// and they answer with the current Count of that field's array; any other What, or an index
/// outside 0 to 53, gives 0.
/// </summary>
public  override int RTTI_object_info_field(int index, int What) {
    switch (index) {
    case 0: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 1: switch (What) {
        case 0: return 12;
        case 1: return 1;
        case 2: return 0;
        case 3: return 1;
        // Read live on each call, so the result follows the current length of F_Child rather than
        // a stored size.
        case 4: return F_Child.Count;
        default: return 0;
        }
    case 2: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 3: switch (What) {
        case 0: return 9;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 4: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 5: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 6: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 7: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 8: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 9: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 10: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 11: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 12: switch (What) {
        case 0: return 134;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 13: switch (What) {
        case 0: return 134;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        // As with index 1, this count is taken at call time; if F_local_monitors gains two
        // entries, What 4 returns the new Count at once.
        case 4: return F_local_monitors.Count;
        default: return 0;
        }
    case 14: switch (What) {
        case 0: return 134;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 15: switch (What) {
        case 0: return 12;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 16: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 17: switch (What) {
        case 0: return 113;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 18: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 19: switch (What) {
        case 0: return 11;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 20: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 21: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 22: switch (What) {
        case 0: return 3;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_columns.Count;
        default: return 0;
        }
    case 23: switch (What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_aliases.Count;
        default: return 0;
        }
    case 24: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 25: switch (What) {
        case 0: return 21;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 26: switch (What) {
        case 0: return 21;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 27: switch (What) {
        case 0: return 122;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 28: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 29: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 30: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 31: switch (What) {
        case 0: return 119;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 32: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 33: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 34: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 35: switch (What) {
        case 0: return 12;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_grayable.Count;
        default: return 0;
        }
    case 36: switch (What) {
        case 0: return 12;
        case 1: return 1;
        case 2: return 0;
        case 3: return 0;
        case 4: return F_can_hide.Count;
        default: return 0;
        }
    case 37: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 38: switch (What) {
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 39: switch (What) {
        case 0: return 119;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 40: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 41: switch (What) {
        case 0: return 58;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 42: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 43: switch (What) {
        case 0: return 120;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 44: switch (What) {
        case 0: return 11;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        default: return 0;
        }
    case 45: switch (What) {
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 46: switch (What) {
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 47: switch (What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        // Indexes 47, 48 and 53 return identical answers for every What, since all three read the
        // same DATA.Count.
        case 4: return DATA.Count;
        default: return 0;
        }
    case 48: switch (What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
        default: return 0;
        }
    case 49: switch (What) {
        case 0: return 76;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 50: switch (What) {
        case 0: return 21;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 51: switch (What) {
        case 0: return 21;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 52: switch (What) {
        case 0: return 21;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        default: return 0;
        }
    case 53: switch (What) {
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
        default: return 0;
        }
    }
    // Reached for any index above 53 or below 0.
    return 0;
}

/// <summary>
/// Only the six string fields are readable here. Other indexes return the empty string, which looks
/// the same as a string field that holds "". Index_in_array is not used.
/// </summary>
public  override string RTTI_object_get_string(int index, int Index_in_array) {
switch (index) {
  case 0: return F_Alias;
  case 6: return F_local_caption;
  case 20: return F_menu_alias;
  case 24: return F_Current_column;
  case 40: return F_Alias_current_event;
  case 46: return F_Answer;
}
 return "";
}

/// <summary>
/// Covers the thirteen bool fields. Any other index, including ones that hold ints or strings,
/// returns false and changes nothing.
/// </summary>
public  override bool RTTI_object_set_bool(int index, Boolean Value, int Index_in_array) {
switch (index) {
  case 4: F_in_construct = Value; return true;
  case 7: F_No_frame = Value; return true;
  case 8: F_No_borders = Value; return true;
  case 9: F_Custom_colors = Value; return true;
  case 16: F_local_form_visible = Value; return true;
  case 18: F_Closed = Value; return true;
  case 21: F_tracking_menu_sel = Value; return true;
  case 29: F_any_change_handling = Value; return true;
  case 32: F_need_any_change = Value; return true;
  case 34: F_any_change_while_suspended = Value; return true;
  case 37: F_Can_stop_long_operation = Value; return true;
  case 42: F_loaded_bounds = Value; return true;
  case 45: F_Ready = Value; return true;
}
 return false;
}

/// <summary>
/// Indexes 17, 31, 39 and 43 are stored as byte. In the default unchecked context, a Value of 300
/// becomes 44 (300 minus 256) and a negative Value wraps. Object, rect and array fields are not
/// settable here, and their indexes return false.
/// </summary>
public  override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
switch (index) {
  case 2: F_Handle = Value; return true;
  case 5: F_local_window_handle = Value; return true;
  case 10: F_Custom_foreground = Value; return true;
  case 11: F_Custom_background = Value; return true;
  case 17: F_reason_closing = (byte)Value; return true;
  case 28: F_count_sel_change = Value; return true;
  case 30: F_level_event = Value; return true;
  case 31: F_level_inc_on_event_kind = (byte)Value; return true;
  case 33: F_suspended_count = Value; return true;
  case 38: F_In_long_operation = Value; return true;
  case 39: F_Current_event = (byte)Value; return true;
  case 43: F_local_form_state = (byte)Value; return true;
}
 return false;
}

/// <summary>
/// No index has a Double field, so every call returns false and nothing is stored.
/// </summary>
public  override bool RTTI_object_set_real(int index, Double Value, int Index_in_array) {
 return false;
}

/// <summary>
/// Stores the value at the six string indexes and returns true; other indexes are ignored and
/// return false.
/// </summary>
public  override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
// Unlike the other setters, each case breaks to a shared return true. The default case returns
// false before that point, so an unknown index never reports success.
switch (index) {
  case 0: F_Alias = Value; break;
  case 6: F_local_caption = Value; break;
  case 20: F_menu_alias = Value; break;
  case 24: F_Current_column = Value; break;
  case 40: F_Alias_current_event = Value; break;
  case 46: F_Answer = Value; break;
  default: return false;
}
 return true;
}

/// <summary>
/// The getter casts the inherited write field. It holds the object itself after New or
/// New_nofields, and the dummy for the NONE object, so in both cases the cast to this class
/// succeeds.
/// </summary>
public new C_Dialog_text_changed Write {get {return (C_Dialog_text_changed) write;} set{ write = value;}}

/* --- End of text_changed.GenerateCSharpClasses -- */

/* --------------------------------------------------- */

public static Ref_obj New() {
   // The hard link is tagged 0 here, while New_nofields tags it 2. The weak link is tagged 1 in
   // both.
   C_Dialog_text_changed Result = new C_Dialog_text_changed();
  Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1);
   // Write is set before Do_init_fields runs, so the object is already self-referencing while its
   // fields are filled in.
   Result.Write = Result;
   Do_init_fields(Result);
   // Callers get the hard link, not the object. Result.Obj on that link reaches the instance, as
   // New_owned does.
   return Result.hard_link;}

/* --------------------------------------------------- */

public static void Do_init_fields(C_Dialog_text_changed Result) {
 // Every field, inherited and own, gets a non-null start: empty strings, zeros, false, new arrays,
 // and the NONE singleton's hard link for object references. These NONE objects must already
 // exist, which means their classes' init methods have to run before New is called.
 Result.F_Alias = "";
 Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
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
 // Each dialog gets its own new rectangles for bounds and screen area, rather than a shared NONE
 // rectangle, so they can be changed in place without affecting other dialogs.
 Result.F_local_form_bounds = AL4_project.C_Geometry.St_rect.New();
 Result.F_local_monitors = new DynAObjHard(AL4_project.C_Geometry.St_rect.NoneObj_St_rect.hard_link);
 Result.F_local_screen_rectangle = AL4_project.C_Geometry.St_rect.New();
 Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
 Result.F_local_form_visible = false;
 Result.F_reason_closing = 0;
 Result.F_Closed = false;
 Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
 Result.F_menu_alias = "";
 Result.F_tracking_menu_sel = false;
 Result.F_columns = new DynAInt();
 Result.F_aliases = new DynAStr();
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
 Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
 Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
 // This is the only bool field that starts as true; all the others start false.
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
 Result.F_Message = C_Memo.NoneObj_C_Memo.hard_link;
 Result.F_Save_file = C_Button.NoneObj_C_Button.hard_link;
 Result.F_Do_not_save = C_Button.NoneObj_C_Button.hard_link;
 Result.F_Cancel_operation = C_Button.NoneObj_C_Button.hard_link;
}

/* -------------------------------------------------- */

public  static Ref_obj New_nofields() {
   // Skips Do_init_fields, so any field not set by the constructors keeps its CLR default, such as
   // null strings and references. It is used only to build the NONE and dummy singletons below.
   C_Dialog_text_changed Result = new C_Dialog_text_changed();
  Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   return Result.hard_link;
}

/* ------------------------------------------------------------ */

public static Ref_obj New_owned(Ref_obj owner) {
   // Runs the full New first, so the fields are initialised before ownership is recorded through
   // Owned_by on the object behind the returned link.
   Ref_obj Result = New();
   Result.Obj.Owned_by(owner);
   return Result;
}

/* ------------------------------------------------------------ */

public static void init_class_C_Dialog_text_changed() {
  // Must run before NONE_obj_instance, the Noneclass methods or any field reset that refers to
  // this class's NONE object, because until then both statics are null.
  NoneObj_C_Dialog_text_changed = (C_Dialog_text_changed)New_nofields().Obj;
  // The NONE object's hard link gets Count -1 and the Is_NONE_object flag, which sets it apart
  // from objects made by New.
  NoneObj_C_Dialog_text_changed.hard_link.Count = -1;
  NoneObj_C_Dialog_text_changed.Is_NONE_object = true;
  DummyObj_C_Dialog_text_changed = (C_Dialog_text_changed)New_nofields().Obj;
           // Redirects the NONE object's write to the dummy, so any change made through
           // NoneObj_C_Dialog_text_changed.Write lands on the dummy and leaves the NONE object as
           // it was.
           NoneObj_C_Dialog_text_changed.write = DummyObj_C_Dialog_text_changed;
           // Replaces the Methods_C_Dialog_text_changed set by the constructor with the Noneclass
           // variant for both singletons, so Erase and M_click on them do nothing.
           NoneObj_C_Dialog_text_changed.DO = new Noneclass_C_Dialog_text_changed(NoneObj_C_Dialog_text_changed);
           DummyObj_C_Dialog_text_changed.DO = new Noneclass_C_Dialog_text_changed(DummyObj_C_Dialog_text_changed);
}

/* ------------------------------------------------------------ */

#region Some methods

public static C_Dialog_text_changed NoneObj_C_Dialog_text_changed;
public static C_Dialog_text_changed DummyObj_C_Dialog_text_changed;

/// <summary>
/// Points to the parent class's NONE object, not this class's.
/// </summary>
public override AL4_object NONE_base_obj() {
  return C_Dialog.NoneObj_C_Dialog;
}

/// <summary>
/// Returns this class's NONE hard link, which is null until init_class_C_Dialog_text_changed has
/// run.
/// </summary>
public override Ref_obj NONE_obj_instance() {
  return NoneObj_C_Dialog_text_changed.hard_link;
}

/// <summary>
/// The cast succeeds both for normal objects and for the singletons, since
/// Noneclass_C_Dialog_text_changed derives from Methods_C_Dialog_text_changed.
/// </summary>
public new Methods_C_Dialog_text_changed Do { get { return (Methods_C_Dialog_text_changed) this.DO; } }

/// <summary>
/// Every instance starts with the normal method set. Only init_class_C_Dialog_text_changed swaps it
/// for the no-op variant, and only on the two singletons.
/// </summary>
public C_Dialog_text_changed() {
    DO = new Methods_C_Dialog_text_changed(this);
}

#endregion Some methods

} // class C_Dialog_text_changed

/* --------------------------------------------------- */

public class Noneclass_C_Dialog_text_changed: Methods_C_Dialog_text_changed {

/// <summary>
/// Passes the object on to the base class, so the singleton's methods are bound to that object just
/// as the normal method set is.
/// </summary>
public Noneclass_C_Dialog_text_changed(C_Dialog_text_changed obj_this): base(obj_this) {
}

/// <summary>
/// Left empty, so erasing the NONE or dummy object does nothing.
/// </summary>
public  override  void Erase() {
}

/// <summary>
/// Left empty, so a click routed to the NONE or dummy object does nothing.
/// </summary>
public  override  void M_click() {
}

} // Noneclass_C_Dialog_text_changed
} // AL4_project
