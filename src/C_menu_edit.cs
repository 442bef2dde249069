using System;
using System.Windows.Forms;
using System.Drawing;
using AL4;

namespace AL4_project {
public class C_Menu_edit: C_Form {
public static new int First_localize_item;
public static C_Menu_edit NoneObj_C_Menu_edit;
public static C_Menu_edit DummyObj_C_Menu_edit;
public Ref_obj F_Ide_;
public Ref_obj F_Ide_source_;
public Ref_obj F_Move_down;
public Ref_obj F_Move_up;
public Ref_obj F_alias_item;
public Ref_obj F_Alias_item1;
public Ref_obj F_text_item;
public Ref_obj F_Edit_text;
public Ref_obj F_condition_checked;
public Ref_obj F_Condition_checked1;
public Ref_obj F_condition_disabled;
public Ref_obj F_Condition_disabled1;
public Ref_obj F_Menu_show;
public Ref_obj F_Add_item;
public Ref_obj F_Delete_item;
public Ref_obj F_Restore_deleted;
public Ref_obj F_Create_submenu;
public Ref_obj F_hotkeys_item;
public Ref_obj F_Hotkeys_item1;
public Ref_obj F_condition_hidden;
public Ref_obj F_Condition_hidden1;
public Ref_obj F_custom;
public Ref_obj F_Custom_seq;
public Ref_obj F_Hint;
public int F_source_line;
public DynAStr F_source_text;
public DynAObjHard F_All_menu_items;
public DynAObjHard F_Top_level;
public bool F_Ok_recognized;
public Ref_obj F_pos;
public double F_x_max;
public double F_y_max;
public Ref_obj F_curr;
public bool F_showing_options;
public DynAObjHard F_deleted;
public Ref_obj F_context;
public static new FixAStr DATA;
public override int RTTI_object_type() { return 84; }
/// <summary>
/// The count of 85 must match the index range 0..84 used by every RTTI switch below. Adding a field
/// means extending all of those switches and this count together.
/// </summary>
public override int RTTI_object_field_count() { return 85; }
/// <summary>
/// Indexes 0..47 are fields inherited from the form base class, and 48..84 belong to this dialog.
/// Some display names differ from the field names, for example index 53 "Alias_item" maps to
/// F_Alias_item1 and index 76 "Ok" maps to F_Ok_recognized. An unknown index returns an empty name.
/// </summary>
public override string RTTI_object_field_name(int index) {
switch(index) {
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
case 48: return "Ide_";
case 49: return "Ide_source_";
case 50: return "Move_down";
case 51: return "Move_up";
case 52: return "alias_item";
case 53: return "Alias_item";
case 54: return "text_item";
case 55: return "Edit_text";
case 56: return "condition_checked";
case 57: return "Condition_checked";
case 58: return "condition_disabled";
case 59: return "Condition_disabled";
case 60: return "Menu_show";
case 61: return "Add_item";
case 62: return "Delete_item";
case 63: return "Restore_deleted";
case 64: return "Create_submenu";
case 65: return "hotkeys_item";
case 66: return "Hotkeys_item";
case 67: return "condition_hidden";
case 68: return "Condition_hidden";
case 69: return "custom";
case 70: return "Custom_seq";
case 71: return "Hint";
case 72: return "source_line";
case 73: return "source_text";
case 74: return "All_menu_items";
case 75: return "Top_level";
case 76: return "Ok";
case 77: return "pos";
case 78: return "x_max";
case 79: return "y_max";
case 80: return "curr";
case 81: return "showing_options";
case 82: return "deleted";
case 83: return "context";
case 84: return "DATA";
}
return "";
}
/// <summary>
/// Returns one fact about a field, chosen by What: 0 is the type code, 1 the array flag, 2 the
/// hard-link array flag, 3 whether it can hold a hard link, and 4 the element count. An unknown
/// index or What value returns 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What) { switch(index) {
case 0: switch(What){// "Alias"
case 0: // The C type of Alias is string.
return 5; 
case 1: // Alias is not array 
return 0; 
case 2: // Alias is not hard-link array.
return 0; 
case 3: // Alias can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 1: switch(What){// "Child"
case 0: // The C type of Child is C_Control*_hl.
return 12; 
case 1: // Means that Child is DynAObjHard or DynAObjWeak.
return 1; 
case 2: // Means that Child is DynAObjHard.
return 0; 
case 3: // Child can hold a hard-link.
return 1; 
case 4: // Size of fix array??
return F_Child.Count;
} break; 
case 2: switch(What){// "Handle"
case 0: // The C type of Handle is int.
return 3; 
case 1: // Handle is not array 
return 0; 
case 2: // Handle is not hard-link array.
return 0; 
case 3: // Handle can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 3: switch(What){// "Screen_"
case 0: // The C type of Screen_ is C_Screen*_hl.
return 9; 
case 1: // Screen_ is not array 
return 0; 
case 2: // Screen_ is not hard-link array.
return 0; 
case 3: // Screen_ can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 4: switch(What){// "in_construct"
case 0: // The C type of in_construct is bool.
return 1; 
case 1: // in_construct is not array 
return 0; 
case 2: // in_construct is not hard-link array.
return 0; 
case 3: // in_construct can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 5: switch(What){// "local_window_handle"
case 0: // The C type of local_window_handle is int.
return 3; 
case 1: // local_window_handle is not array 
return 0; 
case 2: // local_window_handle is not hard-link array.
return 0; 
case 3: // local_window_handle can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 6: switch(What){// "local_caption"
case 0: // The C type of local_caption is string.
return 5; 
case 1: // local_caption is not array 
return 0; 
case 2: // local_caption is not hard-link array.
return 0; 
case 3: // local_caption can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 7: switch(What){// "No_frame"
case 0: // The C type of No_frame is bool.
return 1; 
case 1: // No_frame is not array 
return 0; 
case 2: // No_frame is not hard-link array.
return 0; 
case 3: // No_frame can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 8: switch(What){// "No_borders"
case 0: // The C type of No_borders is bool.
return 1; 
case 1: // No_borders is not array 
return 0; 
case 2: // No_borders is not hard-link array.
return 0; 
case 3: // No_borders can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 9: switch(What){// "Custom_colors"
case 0: // The C type of Custom_colors is bool.
return 1; 
case 1: // Custom_colors is not array 
return 0; 
case 2: // Custom_colors is not hard-link array.
return 0; 
case 3: // Custom_colors can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 10: switch(What){// "Custom_foreground"
case 0: // The C type of Custom_foreground is int.
return 3; 
case 1: // Custom_foreground is not array 
return 0; 
case 2: // Custom_foreground is not hard-link array.
return 0; 
case 3: // Custom_foreground can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 11: switch(What){// "Custom_background"
case 0: // The C type of Custom_background is int.
return 3; 
case 1: // Custom_background is not array 
return 0; 
case 2: // Custom_background is not hard-link array.
return 0; 
case 3: // Custom_background can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 12: switch(What){// "local_form_bounds"
case 0: // The C type of local_form_bounds is C_Geometry::St_rect_nc. What to do?
return 134; 
case 1: // Means that local_form_bounds is Dynamic-array - C_Geometry::St_rect_nc. What to do??
return 0; 
case 2: // Means that local_form_bounds is DynAObjHard or DynAObjWeak.
return 0; 
case 3: // local_form_bounds can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 13: switch(What){// "local_monitors"
case 0: // The C type of local_monitors is C_Geometry::St_rect_nc. What to do?
return 134; 
case 1: // Means that local_monitors is Dynamic-array - C_Geometry::St_rect_nc. What to do??
return 1; 
case 2: // Means that local_monitors is DynAObjHard or DynAObjWeak.
return 0; 
case 3: // local_monitors can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return F_local_monitors.Count;
} break; 
case 14: switch(What){// "local_screen_rectangle"
case 0: // The C type of local_screen_rectangle is C_Geometry::St_rect_nc. What to do?
return 134; 
case 1: // Means that local_screen_rectangle is Dynamic-array - C_Geometry::St_rect_nc. What to do??
return 0; 
case 2: // Means that local_screen_rectangle is DynAObjHard or DynAObjWeak.
return 0; 
case 3: // local_screen_rectangle can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 15: switch(What){// "sender_"
case 0: // The C type of sender_ is C_Control*_hl.
return 12; 
case 1: // sender_ is not array 
return 0; 
case 2: // sender_ is not hard-link array.
return 0; 
case 3: // sender_ can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 16: switch(What){// "local_form_visible"
case 0: // The C type of local_form_visible is bool.
return 1; 
case 1: // local_form_visible is not array 
return 0; 
case 2: // local_form_visible is not hard-link array.
return 0; 
case 3: // local_form_visible can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 17: switch(What){// "reason_closing"
case 0: // The C type of reason_closing is byte.
return 113; 
case 1: // reason_closing is not array 
return 0; 
case 2: // reason_closing is not hard-link array.
return 0; 
case 3: // reason_closing can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 18: switch(What){// "Closed"
case 0: // The C type of Closed is bool.
return 1; 
case 1: // Closed is not array 
return 0; 
case 2: // Closed is not hard-link array.
return 0; 
case 3: // Closed can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 19: switch(What){// "current_modal_dialog_"
case 0: // The C type of current_modal_dialog_ is C_Form*_hl.
return 11; 
case 1: // current_modal_dialog_ is not array 
return 0; 
case 2: // current_modal_dialog_ is not hard-link array.
return 0; 
case 3: // current_modal_dialog_ can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 20: switch(What){// "menu_alias"
case 0: // The C type of menu_alias is string.
return 5; 
case 1: // menu_alias is not array 
return 0; 
case 2: // menu_alias is not hard-link array.
return 0; 
case 3: // menu_alias can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 21: switch(What){// "tracking_menu_sel"
case 0: // The C type of tracking_menu_sel is bool.
return 1; 
case 1: // tracking_menu_sel is not array 
return 0; 
case 2: // tracking_menu_sel is not hard-link array.
return 0; 
case 3: // tracking_menu_sel can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 22: switch(What){// "columns"
case 0: // The C type of columns is integer.
return 3; 
case 1: // Means that columns is Dynamic-array - int.
return 1; 
case 2: // Means that columns is DynAObjHard or DynAObjWeak.
return 0; 
case 3: // columns can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return F_columns.Count;
} break; 
case 23: switch(What){// "aliases"
case 0: // The C type of aliases is string.
return 5; 
case 1: // Means that aliases is Dynamic-array - string.
return 1; 
case 2: // Means that aliases is DynAObjHard or DynAObjWeak.
return 0; 
case 3: // aliases can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return F_aliases.Count;
} break; 
case 24: switch(What){// "Current_column"
case 0: // The C type of Current_column is string.
return 5; 
case 1: // Current_column is not array 
return 0; 
case 2: // Current_column is not hard-link array.
return 0; 
case 3: // Current_column can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 25: switch(What){// "Default_button"
case 0: // The C type of Default_button is C_Button*_hl.
return 21; 
case 1: // Default_button is not array 
return 0; 
case 2: // Default_button is not hard-link array.
return 0; 
case 3: // Default_button can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 26: switch(What){// "Cancel_button"
case 0: // The C type of Cancel_button is C_Button*_hl.
return 21; 
case 1: // Cancel_button is not array 
return 0; 
case 2: // Cancel_button is not hard-link array.
return 0; 
case 3: // Cancel_button can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 27: switch(What){// "Key"
case 0: // The C type of Key is St_key_info. What to do?
return 122; 
case 1: // Key is not array 
return 0; 
case 2: // Key is not hard-link array.
return 0; 
case 3: // Key can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 28: switch(What){// "count_sel_change"
case 0: // The C type of count_sel_change is int.
return 3; 
case 1: // count_sel_change is not array 
return 0; 
case 2: // count_sel_change is not hard-link array.
return 0; 
case 3: // count_sel_change can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 29: switch(What){// "any_change_handling"
case 0: // The C type of any_change_handling is bool.
return 1; 
case 1: // any_change_handling is not array 
return 0; 
case 2: // any_change_handling is not hard-link array.
return 0; 
case 3: // any_change_handling can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 30: switch(What){// "level_event"
case 0: // The C type of level_event is int.
return 3; 
case 1: // level_event is not array 
return 0; 
case 2: // level_event is not hard-link array.
return 0; 
case 3: // level_event can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 31: switch(What){// "level_inc_on_event_kind"
case 0: // The C type of level_inc_on_event_kind is byte.
return 119; 
case 1: // level_inc_on_event_kind is not array 
return 0; 
case 2: // level_inc_on_event_kind is not hard-link array.
return 0; 
case 3: // level_inc_on_event_kind can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 32: switch(What){// "need_any_change"
case 0: // The C type of need_any_change is bool.
return 1; 
case 1: // need_any_change is not array 
return 0; 
case 2: // need_any_change is not hard-link array.
return 0; 
case 3: // need_any_change can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 33: switch(What){// "suspended_count"
case 0: // The C type of suspended_count is integer.
return 3; 
case 1: // suspended_count is not array 
return 0; 
case 2: // suspended_count is not hard-link array.
return 0; 
case 3: // suspended_count can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 34: switch(What){// "any_change_while_suspended"
case 0: // The C type of any_change_while_suspended is bool.
return 1; 
case 1: // any_change_while_suspended is not array 
return 0; 
case 2: // any_change_while_suspended is not hard-link array.
return 0; 
case 3: // any_change_while_suspended can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 35: switch(What){// "grayable"
case 0: // The C type of grayable is C_Control*_hl.
return 12; 
case 1: // Means that grayable is DynAObjHard or DynAObjWeak.
return 1; 
case 2: // Means that grayable is DynAObjHard.
return 0; 
case 3: // grayable can hold a hard-link.
return 0; 
case 4: // Size of fix array??
return F_grayable.Count;
} break; 
case 36: switch(What){// "can_hide"
case 0: // The C type of can_hide is C_Control*_hl.
return 12; 
case 1: // Means that can_hide is DynAObjHard or DynAObjWeak.
return 1; 
case 2: // Means that can_hide is DynAObjHard.
return 0; 
case 3: // can_hide can hold a hard-link.
return 0; 
case 4: // Size of fix array??
return F_can_hide.Count;
} break; 
case 37: switch(What){// "Can_stop_long_operation"
case 0: // The C type of Can_stop_long_operation is bool.
return 1; 
case 1: // Can_stop_long_operation is not array 
return 0; 
case 2: // Can_stop_long_operation is not hard-link array.
return 0; 
case 3: // Can_stop_long_operation can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 38: switch(What){// "In_long_operation"
case 0: // The C type of In_long_operation is integer.
return 3; 
case 1: // In_long_operation is not array 
return 0; 
case 2: // In_long_operation is not hard-link array.
return 0; 
case 3: // In_long_operation can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 39: switch(What){// "Current_event"
case 0: // The C type of Current_event is byte.
return 119; 
case 1: // Current_event is not array 
return 0; 
case 2: // Current_event is not hard-link array.
return 0; 
case 3: // Current_event can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 40: switch(What){// "Alias_current_event"
case 0: // The C type of Alias_current_event is string.
return 5; 
case 1: // Alias_current_event is not array 
return 0; 
case 2: // Alias_current_event is not hard-link array.
return 0; 
case 3: // Alias_current_event can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 41: switch(What){// "long_operation_"
case 0: // The C type of long_operation_ is C_Long_operation*_hl.
return 58; 
case 1: // long_operation_ is not array 
return 0; 
case 2: // long_operation_ is not hard-link array.
return 0; 
case 3: // long_operation_ can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 42: switch(What){// "loaded_bounds"
case 0: // The C type of loaded_bounds is bool.
return 1; 
case 1: // loaded_bounds is not array 
return 0; 
case 2: // loaded_bounds is not hard-link array.
return 0; 
case 3: // loaded_bounds can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 43: switch(What){// "local_form_state"
case 0: // The C type of local_form_state is byte.
return 120; 
case 1: // local_form_state is not array 
return 0; 
case 2: // local_form_state is not hard-link array.
return 0; 
case 3: // local_form_state can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 44: switch(What){// "parent_form_"
case 0: // The C type of parent_form_ is C_Form*_hl.
return 11; 
case 1: // parent_form_ is not array 
return 0; 
case 2: // parent_form_ is not hard-link array.
return 0; 
case 3: // parent_form_ can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 45: switch(What){// "Ready"
case 0: // The C type of Ready is bool.
return 1; 
case 1: // Ready is not array 
return 0; 
case 2: // Ready is not hard-link array.
return 0; 
case 3: // Ready can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 46: switch(What){// "Answer"
case 0: // The C type of Answer is string.
return 5; 
case 1: // Answer is not array 
return 0; 
case 2: // Answer is not hard-link array.
return 0; 
case 3: // Answer can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 47: switch(What){// "DATA"
case 0: // The C type of DATA is string.
return 5; 
case 1: // Means that DATA is array - string.
return 1; 
case 2: // Means that DATA is hard-link array so hard-link assign is needed for change its elements.
return 1; 
case 3: // DATA can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return DATA.Count;
} break; 
case 48: switch(What){// "Ide_"
case 0: // The C type of Ide_ is C_Ide_al4*_hl.
return 6; 
case 1: // Ide_ is not array 
return 0; 
case 2: // Ide_ is not hard-link array.
return 0; 
case 3: // Ide_ can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 49: switch(What){// "Ide_source_"
case 0: // The C type of Ide_source_ is C_Ide_source*_hl.
return 35; 
case 1: // Ide_source_ is not array 
return 0; 
case 2: // Ide_source_ is not hard-link array.
return 0; 
case 3: // Ide_source_ can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 50: switch(What){// "Move_down"
case 0: // The C type of Move_down is C_Paint_turtle*_hl.
return 25; 
case 1: // Move_down is not array 
return 0; 
case 2: // Move_down is not hard-link array.
return 0; 
case 3: // Move_down can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 51: switch(What){// "Move_up"
case 0: // The C type of Move_up is C_Paint_turtle*_hl.
return 25; 
case 1: // Move_up is not array 
return 0; 
case 2: // Move_up is not hard-link array.
return 0; 
case 3: // Move_up can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 52: switch(What){// "alias_item"
case 0: // The C type of alias_item is C_Label*_hl.
return 23; 
case 1: // alias_item is not array 
return 0; 
case 2: // alias_item is not hard-link array.
return 0; 
case 3: // alias_item can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 53: switch(What){// "Alias_item"
case 0: // The C type of Alias_item is C_Edit*_hl.
return 59; 
case 1: // Alias_item is not array 
return 0; 
case 2: // Alias_item is not hard-link array.
return 0; 
case 3: // Alias_item can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 54: switch(What){// "text_item"
case 0: // The C type of text_item is C_Label*_hl.
return 23; 
case 1: // text_item is not array 
return 0; 
case 2: // text_item is not hard-link array.
return 0; 
case 3: // text_item can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 55: switch(What){// "Edit_text"
case 0: // The C type of Edit_text is C_Edit*_hl.
return 59; 
case 1: // Edit_text is not array 
return 0; 
case 2: // Edit_text is not hard-link array.
return 0; 
case 3: // Edit_text can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 56: switch(What){// "condition_checked"
case 0: // The C type of condition_checked is C_Label*_hl.
return 23; 
case 1: // condition_checked is not array 
return 0; 
case 2: // condition_checked is not hard-link array.
return 0; 
case 3: // condition_checked can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 57: switch(What){// "Condition_checked"
case 0: // The C type of Condition_checked is C_Edit*_hl.
return 59; 
case 1: // Condition_checked is not array 
return 0; 
case 2: // Condition_checked is not hard-link array.
return 0; 
case 3: // Condition_checked can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 58: switch(What){// "condition_disabled"
case 0: // The C type of condition_disabled is C_Label*_hl.
return 23; 
case 1: // condition_disabled is not array 
return 0; 
case 2: // condition_disabled is not hard-link array.
return 0; 
case 3: // condition_disabled can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 59: switch(What){// "Condition_disabled"
case 0: // The C type of Condition_disabled is C_Edit*_hl.
return 59; 
case 1: // Condition_disabled is not array 
return 0; 
case 2: // Condition_disabled is not hard-link array.
return 0; 
case 3: // Condition_disabled can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 60: switch(What){// "Menu_show"
case 0: // The C type of Menu_show is C_Paintbox*_hl.
return 20; 
case 1: // Menu_show is not array 
return 0; 
case 2: // Menu_show is not hard-link array.
return 0; 
case 3: // Menu_show can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 61: switch(What){// "Add_item"
case 0: // The C type of Add_item is C_Button*_hl.
return 21; 
case 1: // Add_item is not array 
return 0; 
case 2: // Add_item is not hard-link array.
return 0; 
case 3: // Add_item can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 62: switch(What){// "Delete_item"
case 0: // The C type of Delete_item is C_Button*_hl.
return 21; 
case 1: // Delete_item is not array 
return 0; 
case 2: // Delete_item is not hard-link array.
return 0; 
case 3: // Delete_item can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 63: switch(What){// "Restore_deleted"
case 0: // The C type of Restore_deleted is C_Button*_hl.
return 21; 
case 1: // Restore_deleted is not array 
return 0; 
case 2: // Restore_deleted is not hard-link array.
return 0; 
case 3: // Restore_deleted can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 64: switch(What){// "Create_submenu"
case 0: // The C type of Create_submenu is C_Button*_hl.
return 21; 
case 1: // Create_submenu is not array 
return 0; 
case 2: // Create_submenu is not hard-link array.
return 0; 
case 3: // Create_submenu can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 65: switch(What){// "hotkeys_item"
case 0: // The C type of hotkeys_item is C_Label*_hl.
return 23; 
case 1: // hotkeys_item is not array 
return 0; 
case 2: // hotkeys_item is not hard-link array.
return 0; 
case 3: // hotkeys_item can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 66: switch(What){// "Hotkeys_item"
case 0: // The C type of Hotkeys_item is C_Edit*_hl.
return 59; 
case 1: // Hotkeys_item is not array 
return 0; 
case 2: // Hotkeys_item is not hard-link array.
return 0; 
case 3: // Hotkeys_item can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 67: switch(What){// "condition_hidden"
case 0: // The C type of condition_hidden is C_Label*_hl.
return 23; 
case 1: // condition_hidden is not array 
return 0; 
case 2: // condition_hidden is not hard-link array.
return 0; 
case 3: // condition_hidden can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 68: switch(What){// "Condition_hidden"
case 0: // The C type of Condition_hidden is C_Edit*_hl.
return 59; 
case 1: // Condition_hidden is not array 
return 0; 
case 2: // Condition_hidden is not hard-link array.
return 0; 
case 3: // Condition_hidden can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 69: switch(What){// "custom"
case 0: // The C type of custom is C_Label*_hl.
return 23; 
case 1: // custom is not array 
return 0; 
case 2: // custom is not hard-link array.
return 0; 
case 3: // custom can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 70: switch(What){// "Custom_seq"
case 0: // The C type of Custom_seq is C_Edit*_hl.
return 59; 
case 1: // Custom_seq is not array 
return 0; 
case 2: // Custom_seq is not hard-link array.
return 0; 
case 3: // Custom_seq can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 71: switch(What){// "Hint"
case 0: // The C type of Hint is C_Memo*_hl.
return 76; 
case 1: // Hint is not array 
return 0; 
case 2: // Hint is not hard-link array.
return 0; 
case 3: // Hint can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 72: switch(What){// "source_line"
case 0: // The C type of source_line is int.
return 3; 
case 1: // source_line is not array 
return 0; 
case 2: // source_line is not hard-link array.
return 0; 
case 3: // source_line can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 73: switch(What){// "source_text"
case 0: // The C type of source_text is string.
return 5; 
case 1: // Means that source_text is Dynamic-array - string.
return 1; 
case 2: // Means that source_text is DynAObjHard or DynAObjWeak.
return 0; 
case 3: // source_text can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return F_source_text.Count;
} break; 
case 74: switch(What){// "All_menu_items"
case 0: // The C type of All_menu_items is C_Info_menu*_hl.
return 105; 
case 1: // Means that All_menu_items is DynAObjHard or DynAObjWeak.
return 1; 
case 2: // Means that All_menu_items is DynAObjHard.
return 0; 
case 3: // All_menu_items can hold a hard-link.
return 1; 
case 4: // Size of fix array??
return F_All_menu_items.Count;
} break; 
case 75: switch(What){// "Top_level"
case 0: // The C type of Top_level is C_Info_menu*_hl.
return 105; 
case 1: // Means that Top_level is DynAObjHard or DynAObjWeak.
return 1; 
case 2: // Means that Top_level is DynAObjHard.
return 0; 
case 3: // Top_level can hold a hard-link.
return 1; 
case 4: // Size of fix array??
return F_Top_level.Count;
} break; 
case 76: switch(What){// "Ok"
case 0: // The C type of Ok is bool.
return 1; 
case 1: // Ok is not array 
return 0; 
case 2: // Ok is not hard-link array.
return 0; 
case 3: // Ok can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return 0; 
} break; 
case 77: switch(What){// "pos"
case 0: // The C type of pos is C_Menu_edit::St_position. What to do?
return 162; 
case 1: // Means that pos is Dynamic-array - C_Menu_edit::St_position. What to do??
return 0; 
case 2: // Means that pos is DynAObjHard or DynAObjWeak.
return 0; 
case 3: // pos can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 78: switch(What){// "x_max"
case 0: // The C type of x_max is real.
return 4; 
case 1: // x_max is not array 
return 0; 
case 2: // x_max is not hard-link array.
return 0; 
case 3: // x_max can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 79: switch(What){// "y_max"
case 0: // The C type of y_max is real.
return 4; 
case 1: // y_max is not array 
return 0; 
case 2: // y_max is not hard-link array.
return 0; 
case 3: // y_max can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 80: switch(What){// "curr"
case 0: // The C type of curr is C_Info_menu*_hl.
return 105; 
case 1: // curr is not array 
return 0; 
case 2: // curr is not hard-link array.
return 0; 
case 3: // curr can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 81: switch(What){// "showing_options"
case 0: // The C type of showing_options is bool.
return 1; 
case 1: // showing_options is not array 
return 0; 
case 2: // showing_options is not hard-link array.
return 0; 
case 3: // showing_options can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 82: switch(What){// "deleted"
case 0: // The C type of deleted is C_Info_menu*_hl.
return 105; 
case 1: // Means that deleted is DynAObjHard or DynAObjWeak.
return 1; 
case 2: // Means that deleted is DynAObjHard.
return 0; 
case 3: // deleted can hold a hard-link.
return 0; 
case 4: // Size of fix array??
return F_deleted.Count;
} break; 
case 83: switch(What){// "context"
case 0: // The C type of context is C_Edit*_hl.
return 59; 
case 1: // context is not array 
return 0; 
case 2: // context is not hard-link array.
return 0; 
case 3: // context can hold a hard-link.
return 0; 
case 4: // Size of fix array.
return 0; 
} break; 
case 84: switch(What){// "DATA"
case 0: // The C type of DATA is string.
return 5; 
case 1: // Means that DATA is array - string.
return 1; 
case 2: // Means that DATA is hard-link array so hard-link assign is needed for change its elements.
return 1; 
case 3: // DATA can hold a hard-link.
return 1; 
case 4: // Size of fix array.
return DATA.Count;
} break; 
} return 0; }
/// <summary>
/// Only the string fields return their value. Every other index, including string arrays, returns
/// an empty string, and Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array) {
switch(index) {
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
case 49: return "";
case 50: return "";
case 51: return "";
case 52: return "";
case 53: return "";
case 54: return "";
case 55: return "";
case 56: return "";
case 57: return "";
case 58: return "";
case 59: return "";
case 60: return "";
case 61: return "";
case 62: return "";
case 63: return "";
case 64: return "";
case 65: return "";
case 66: return "";
case 67: return "";
case 68: return "";
case 69: return "";
case 70: return "";
case 71: return "";
case 72: return "";
case 73: return "";
case 74: return "";
case 75: return "";
case 76: return "";
case 77: return "";
case 78: return "";
case 79: return "";
case 80: return "";
case 81: return "";
case 82: return "";
case 83: return "";
case 84: return "";
} return "";
}
/// <summary>
/// Returns true only when the index names a bool field that was assigned. A false result means the
/// field is not a settable bool.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
switch(index) {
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
case 49: return false;
case 50: return false;
case 51: return false;
case 52: return false;
case 53: return false;
case 54: return false;
case 55: return false;
case 56: return false;
case 57: return false;
case 58: return false;
case 59: return false;
case 60: return false;
case 61: return false;
case 62: return false;
case 63: return false;
case 64: return false;
case 65: return false;
case 66: return false;
case 67: return false;
case 68: return false;
case 69: return false;
case 70: return false;
case 71: return false;
case 72: return false;
case 73: return false;
case 74: return false;
case 75: return false;
case 76: F_Ok_recognized = Value; return true;
case 77: return false;
case 78: return false;
case 79: return false;
case 80: return false;
case 81: F_showing_options = Value; return true;
case 82: return false;
case 83: return false;
case 84: return false;
}
return false;
}
/// <summary>
/// Byte-typed fields take the int with an unchecked cast, so values outside 0..255 keep only their
/// low 8 bits. For example, 300 is stored as 44.
/// </summary>
public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
switch(index) {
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
case 49: return false;
case 50: return false;
case 51: return false;
case 52: return false;
case 53: return false;
case 54: return false;
case 55: return false;
case 56: return false;
case 57: return false;
case 58: return false;
case 59: return false;
case 60: return false;
case 61: return false;
case 62: return false;
case 63: return false;
case 64: return false;
case 65: return false;
case 66: return false;
case 67: return false;
case 68: return false;
case 69: return false;
case 70: return false;
case 71: return false;
case 72: F_source_line = Value; return true;
case 73: return false;
case 74: return false;
case 75: return false;
case 76: return false;
case 77: return false;
case 78: return false;
case 79: return false;
case 80: return false;
case 81: return false;
case 82: return false;
case 83: return false;
case 84: return false;
}
return false;
}
/// <summary>
/// Only x_max and y_max accept a real value.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
switch(index) {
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
case 49: return false;
case 50: return false;
case 51: return false;
case 52: return false;
case 53: return false;
case 54: return false;
case 55: return false;
case 56: return false;
case 57: return false;
case 58: return false;
case 59: return false;
case 60: return false;
case 61: return false;
case 62: return false;
case 63: return false;
case 64: return false;
case 65: return false;
case 66: return false;
case 67: return false;
case 68: return false;
case 69: return false;
case 70: return false;
case 71: return false;
case 72: return false;
case 73: return false;
case 74: return false;
case 75: return false;
case 76: return false;
case 77: return false;
case 78: F_x_max = Value; return true;
case 79: F_y_max = Value; return true;
case 80: return false;
case 81: return false;
case 82: return false;
case 83: return false;
case 84: return false;
}
return false;
}
/// <summary>
/// Returns true when the value was stored, false for an index that is not a string field.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
switch(index) {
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
case 49: return false;
case 50: return false;
case 51: return false;
case 52: return false;
case 53: return false;
case 54: return false;
case 55: return false;
case 56: return false;
case 57: return false;
case 58: return false;
case 59: return false;
case 60: return false;
case 61: return false;
case 62: return false;
case 63: return false;
case 64: return false;
case 65: return false;
case 66: return false;
case 67: return false;
case 68: return false;
case 69: return false;
case 70: return false;
case 71: return false;
case 72: return false;
case 73: return false;
case 74: return false;
case 75: return false;
case 76: return false;
case 77: return false;
case 78: return false;
case 79: return false;
case 80: return false;
case 81: return false;
case 82: return false;
case 83: return false;
case 84: return false;
default: return false;
} return true; }
/// <summary>
/// Write is a typed view of the base write reference. For the NONE instance, write points at the
/// dummy object, so writes made through Write land on the dummy rather than on the shared NONE
/// object.
/// </summary>
public new C_Menu_edit Write { get { return (C_Menu_edit)write; } set { write = value; } }
new public static  Ref_obj New() {
var Result = new C_Menu_edit();
// The hard link is created with kind 0 here. New_nofields uses kind 2 instead, which marks
// instances built without field initialization.
Result.hard_link = new Ref_obj(Result, 0);
Result.weak_link = new Ref_obj(Result, 1) ;
Result.Write = Result;
// Fields are initialized after the links and write are set, because Do_init_fields only assigns
// values and relies on the object already being fully linked.
Do_init_fields(Result);
    return Result.hard_link; }
/// <summary>
/// Every reference field starts at its class's NONE object instead of null, and every collection
/// starts empty. This is how code elsewhere can dereference fields without null checks.
/// </summary>
public static  new void Do_init_fields(C_Menu_edit Result) {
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
Result.F_local_form_bounds = C_Geometry.St_rect.New();
Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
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
Result.F_Key = St_key_info.New();
Result.F_count_sel_change = 0;
Result.F_any_change_handling = false;
Result.F_level_event = 0;
Result.F_level_inc_on_event_kind = 0;
Result.F_need_any_change = false;
Result.F_suspended_count = 0;
Result.F_any_change_while_suspended = false;
Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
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
Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
Result.F_Ide_source_ = C_Ide_source.NoneObj_C_Ide_source.hard_link;
Result.F_Move_down = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
Result.F_Move_up = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
Result.F_alias_item = C_Label.NoneObj_C_Label.hard_link;
Result.F_Alias_item1 = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_text_item = C_Label.NoneObj_C_Label.hard_link;
Result.F_Edit_text = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_condition_checked = C_Label.NoneObj_C_Label.hard_link;
Result.F_Condition_checked1 = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_condition_disabled = C_Label.NoneObj_C_Label.hard_link;
Result.F_Condition_disabled1 = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Menu_show = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Add_item = C_Button.NoneObj_C_Button.hard_link;
Result.F_Delete_item = C_Button.NoneObj_C_Button.hard_link;
Result.F_Restore_deleted = C_Button.NoneObj_C_Button.hard_link;
Result.F_Create_submenu = C_Button.NoneObj_C_Button.hard_link;
Result.F_hotkeys_item = C_Label.NoneObj_C_Label.hard_link;
Result.F_Hotkeys_item1 = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_condition_hidden = C_Label.NoneObj_C_Label.hard_link;
Result.F_Condition_hidden1 = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_custom = C_Label.NoneObj_C_Label.hard_link;
Result.F_Custom_seq = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Hint = C_Memo.NoneObj_C_Memo.hard_link;
Result.F_source_line = 0;
Result.F_source_text = new DynAStr();
Result.F_All_menu_items = new DynAObjHard(C_Info_menu.NoneObj_C_Info_menu.hard_link);
Result.F_Top_level = new DynAObjHard(C_Info_menu.NoneObj_C_Info_menu.hard_link);
Result.F_Ok_recognized = false;
Result.F_pos = St_position.New();
Result.F_x_max = 0;
Result.F_y_max = 0;
Result.F_curr = C_Info_menu.NoneObj_C_Info_menu.hard_link;
Result.F_showing_options = false;
Result.F_deleted = new DynAObjHard(C_Info_menu.NoneObj_C_Info_menu.hard_link);
Result.F_context = C_Edit.NoneObj_C_Edit.hard_link;
}
/// <summary>
/// Builds an instance with links only and leaves all fields unset. It is used only for the NONE and
/// dummy singletons, whose fields are never read as real data.
/// </summary>
new public static Ref_obj New_nofields() { C_Menu_edit Result = new C_Menu_edit();
Result.hard_link = new Ref_obj(Result, 2);
Result.weak_link = new Ref_obj(Result, 1) ;
Result.Write = Result;
return Result.hard_link; }
/// <summary>
/// Creates a fully initialized instance and then registers the given owner for it.
/// </summary>
new public static Ref_obj New_owned(Ref_obj owner) {
Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result; }
/// <summary>
/// This must run before any New call, because Do_init_fields and NONE_obj_instance read the NONE
/// singletons. A hard-link count of -1 marks the NONE object so that reference counting treats it
/// as permanent.
/// </summary>
public new static void init_class_C_Menu_edit() {
NoneObj_C_Menu_edit = (New_nofields().Obj as C_Menu_edit);
NoneObj_C_Menu_edit.hard_link.Count = -1;
NoneObj_C_Menu_edit.Is_NONE_object = true;
DummyObj_C_Menu_edit = (New_nofields().Obj as C_Menu_edit);
// Redirecting the NONE object's write target to the dummy means stray writes through Write never
// change the shared NONE instance.
NoneObj_C_Menu_edit.write = DummyObj_C_Menu_edit;
// The NONE and dummy objects get the Noneclass method table, while normal instances get
// Methods_C_Menu_edit in the constructor. Calls made on a NONE object therefore dispatch
// differently.
NoneObj_C_Menu_edit.DO = new Noneclass_C_Menu_edit(NoneObj_C_Menu_edit);
DummyObj_C_Menu_edit.DO = new Noneclass_C_Menu_edit(DummyObj_C_Menu_edit);
}
/// <summary>
/// The NONE object of the base form class stands as this class's NONE base.
/// </summary>
public override AL4_object NONE_base_obj() { return C_Form.NoneObj_C_Form; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Menu_edit.hard_link; }
/// <summary>
/// Do casts the base DO to this class's method table. For the NONE and dummy objects, DO holds a
/// Noneclass instance, so this cast only succeeds if Noneclass derives from Methods_C_Menu_edit.
/// </summary>
public new Methods_C_Menu_edit Do { get { return (Methods_C_Menu_edit)DO; } }
public C_Menu_edit() {
DO = new Methods_C_Menu_edit(this);
}
/// <summary>
/// Returns true only when both blocks have the same number of lines and every line at the same
/// position is identical.
/// </summary>
public static bool M_same_text(ArrayStr X_Lines1, ArrayStr X_Lines2) {
string Line1 = "";
bool Result = false;
// Blocks with different line counts are never equal, and this check saves comparing them line by
// line.
if (X_Lines1.Count != X_Lines2.Count) {
return Result;
}
for (int LCV_2 = X_Lines1.Count, LCV_1 = 0; LCV_1 < LCV_2;LCV_1++) {
Line1 = X_Lines1.get_str(LCV_1);
// The shared activity counter is decremented once per line. When it drops below zero, the
// long-operation check gets a chance to run, so comparing a large block periodically yields to it.
if ((AL4_system.global_activity_counter-=1) < 0) {
AL4_system.check_long_operation();
}
// Lines are compared with ordinal, case-sensitive string equality. The first differing line
// returns false at once, and two empty blocks compare as equal.
if (!X_Lines2.get_str(LCV_1).Equals(Line1)) {
return Result;
}}
Result = true;
return Result;
}
/// <summary>
/// Returns whether X_Item is the last element of X_Level and, through each child level below it,
/// remains the last element all the way down to a level where it has no children.
/// </summary>
public static bool M_last_in_levels(Ref_obj X_Item, ArrayObjHard X_Level) {
// The depth guard runs before the counter is raised. It throws once the shared counter exceeds the
// configured maximum, so every call that gets past it must be balanced by the decrement in
// finally.
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter++;
bool Result = false;
try {
// The item counts as last only if it is the very same object as the final element of this level;
// an equal but distinct object does not match. An empty level makes the index -1, so behaviour on
// an empty level depends on what get_obj returns for that index.
if (X_Item.Obj != X_Level.get_obj(X_Level.Count - 1).Obj) {
return Result;
}
// A last item with no children ends the descent with true. Otherwise the check repeats one level
// down, passing the item's own child list as the next level.
if ((X_Item.Obj as C_Info_menu).F_Child_.Count == 0) {
Result = true;
return Result;
}
// The item's last child is passed together with the item's child list, so the descent continues
// through the final element of each level below.
Result = C_Menu_edit.M_last_in_levels((X_Item.Obj as C_Info_menu).F_Child_.get_obj((X_Item.Obj as C_Info_menu).F_Child_.Count - 1), (X_Item.Obj as C_Info_menu).F_Child_);
return Result;
}
catch(TooDeepRecursionException exc) {
AL4_system.Any_exception(exc);
// The outermost frame (counter at 1) handles the overflow by reporting it and returning false.
// Deeper frames rethrow so the exception unwinds to that frame, and each finally on the way
// decrements the counter.
if (AL4_system.Recursion_counter > 1) { throw; }
return false;
} finally {
// This runs on every exit path: early returns, normal returns and rethrown exceptions. It keeps
// the shared counter balanced across nested calls.
AL4_system.Recursion_counter--;
}
}
/// <summary>
/// Trims the input and removes one pair of surrounding double quotes. The result is the trimmed
/// input when no quoted form matches, or when a quote would remain after stripping.
/// </summary>
public static string M_unquoted(string X_S) {
int ii = 0;
string Result = "";
Result = C_String_functions.M_Trim(X_S);
// This looks for a closing quote immediately followed by "._". For example, in "abc"._x the match
// is at index 4, and the text between the quotes, abc, is taken.
ii = AL4_system.Find_str(Result, ((char)34) + "._");
// This is the first form: the string opens with a quote and a quote-dot-underscore follows later.
// The condition ii > 0 requires the match to be past the opening quote, so a match at index 0 is
// not treated as this form.
if ((((char)34) + "").Equals(AL4_system.Single_symbol((string)(Result), (int)(0))) && ii > 0) {
// This takes ii - 1 characters starting at index 1, which is exactly the text between the opening
// quote and the quote that precedes "._".
Result = AL4_system.Substring(Result, 1, ii - 1);
}
else if ((((char)34) + "").Equals(AL4_system.Single_symbol((string)(Result), (int)(0))) && (((char)34) + "").Equals(AL4_system.Single_symbol((string)(Result), (int)(Result.Length - 1)))) {
// This is the second form: the string both starts and ends with a quote. For "abc" (length 5),
// this takes 3 characters from index 1, giving abc. A string made of a single quote character
// satisfies both checks at once, so the length passed here is -1.
Result = AL4_system.Substring(Result, 1, (Result.Length - 1) - 1);
}
// Any quote left after stripping means the input was not one simple quoted token. In that case the
// whole trimmed input is returned unchanged instead of a partly unquoted piece.
if (Result.Contains(((char)34) + "")) {
// This re-trims the original input rather than reusing Result, because Result may already have
// been cut down.
Result = C_String_functions.M_Trim(X_S);
}
return Result;
}
static C_Menu_edit() {
// This is the starting offset for this class's localizable items.
First_localize_item = 650;
// DATA holds a single empty string, so DATA.Count, which the field-info method reports for indexes
// 47 and 84, is 1.
DATA = new FixAStr(new string[]{
    ""});
}
/// <summary>
/// A position value holding two integer coordinates, with Y declared before X.
/// </summary>
public class St_position: Structure_any {
public int f_Y;
public int f_X;
public static St_position NoneObj_St_position;
public static St_position DummyObj_St_position;

public St_position() {
 }
/// <summary>
/// Clone copies both coordinates into a new instance that has its own links.
/// </summary>
public override Ref_obj Clone() { St_position Result = new St_position();
Result.hard_link = new Ref_obj(Result, 0);
Result.weak_link = new Ref_obj(Result, 1) ;
Result.Write = Result;
Result.f_Y = f_Y;
Result.f_X = f_X;
return Result.hard_link; }
public new St_position Write { get { return (St_position)write; } set { write = value; } }
new public static  Ref_obj New() {
var Result = new St_position();
Result.hard_link = new Ref_obj(Result, 0);
Result.weak_link = new Ref_obj(Result, 1) ;
Result.Write = Result;
Do_init_fields(Result);
    return Result.hard_link; }
public static  void Do_init_fields(St_position Result) {
Result.f_Y = 0;
Result.f_X = 0;
}
new public static Ref_obj New_nofields() { St_position Result = new St_position();
Result.hard_link = new Ref_obj(Result, 2);
Result.weak_link = new Ref_obj(Result, 1) ;
Result.Write = Result;
    return Result.hard_link; }
new public static Ref_obj New_owned(Ref_obj owner) {
Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result; }
public new static void init_class_St_position() {
NoneObj_St_position = (New_nofields().Obj as St_position);
NoneObj_St_position.hard_link.Count = -1;
NoneObj_St_position.Is_NONE_object = true;
DummyObj_St_position = (New_nofields().Obj as St_position);
NoneObj_St_position.write = DummyObj_St_position;
}
/// <summary>
/// Returns null: a position structure has no NONE base object.
/// </summary>
public override AL4_object NONE_base_obj() {
return null;
}
public override Ref_obj NONE_obj_instance() { return NoneObj_St_position.hard_link; }

} 

} 
} 
