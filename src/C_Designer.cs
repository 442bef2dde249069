/*
 * C_Designer is a form class whose instance state is a large set of hard references to child
 * controls (paintboxes, turtle painters, combos, edits, labels, checkboxes, memos, buttons),
 * C_Info_control items and lists of them, and mouse, drag and selection flags. All of these fields
 * are exposed to an index-based RTTI layer, so field indices 0 to 212 must agree across every RTTI
 * method. New builds an instance and Do_init_fields points every reference at its class's None
 * object. init_class creates this class's own None and Dummy objects, which NONE_obj_instance
 * reads. The static helpers share no instance state. They rewrite lists of source lines (masking
 * string literals, merging and splitting lines around an 80-character width, quoting text, adding
 * imports, emitting field declarations and assignments), compute a text checksum, classify control
 * classes, parse color names, and draw grids and dotted lines on a C_Canvas.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AL4;
using static AL4.AL4_system;

namespace AL4_project {
/// <summary>
/// Derives from C_Form. RTTI indices 0 to 46 name fields declared in the base classes, and 47
/// onward name the fields declared here, including the five string fields declared after the RTTI
/// methods. The constructor only installs the method object. Apart from those five initialized
/// strings, an instance made directly with new has unset fields until Do_init_fields runs, which
/// New does.
/// </summary>
public class C_Designer : C_Form  {
/// <summary>
/// Offset added to every localized-string number in this class: M_form_designer reads
/// Localize_str[64 + 260] = [324] and M_L_column reads [107 + 260] = [367]. Changing it shifts both
/// lookups together.
/// </summary>
public static int First_localize_item = 260;
/// <summary>
/// Stays null until init_class runs. NONE_obj_instance dereferences it, so calling that first
/// throws NullReferenceException.
/// </summary>
public static C_Designer NoneObj_C_Designer = null;
/// <summary>
/// Second instance made by init_class. The None object's write link points here, so Write on the
/// None object returns this instance rather than the None object itself.
/// </summary>
public static C_Designer DummyObj_C_Designer = null;
/// <summary>
/// Four names in a fixed order, indexes 0 to 3; the single quotes are part of each string.
/// </summary>
public static string[]   Names_E_view_style = { "'USUAL'", "'NAMES'", "'ALIASES'", "'COLUMNS'"  };
/// <summary>
/// Values of C_Info_control.F_Kind, by the order of C_Info_control.Names_E_item_kind (FORM, COLUMN,
/// CONTROL).
/// </summary>
public static class E_ctrl_kind { public const byte Kind_form = 0, Kind_vertical = 1, Kind_own_control = 2; }
/// <summary>
/// Column = 1 and Control_item = 2 have the same numeric values as Kind_vertical and
/// Kind_own_control in E_ctrl_kind, so a byte holding one compares equal to the matching kind.
/// </summary>
public static class Ckind_target { public const byte Column = 1, Control_item = 2; }
/// <summary>
/// Static array of one empty string shared by all instances. The RTTI methods report it twice, at
/// index 47 and at index 212, both named DATA, with the array flags set and DATA.Count as its
/// length.
/// </summary>
public static FixAStr DATA = new FixAStr(new string[] { "" });
/// <summary>
/// F_Ide_ and F_Ide_source_ start at the None objects of C_Ide_al4 and C_Ide_source. Do_init_fields
/// assigns every Ref_obj field declared here, so on an instance made by New none is null, and code
/// can compare against the None object instead.
/// </summary>
public Ref_obj F_Ide_;
public Ref_obj F_Ide_source_;
/// <summary>
/// These three start at the C_Button None object and report RTTI type code 21, as do the other
/// C_Button fields (Start_convert, Size_reset, Menu_events, Menu_menus, Button_add_CONSTRUCT).
/// </summary>
public Ref_obj F_Menu_form;
public Ref_obj F_Menu_view;
public Ref_obj F_Menu_edit;
/// <summary>
/// Goto_prev, Goto_next, Up_move, Down_move and Duplicate start at the C_Paint_turtle None object
/// and report RTTI type code 25.
/// </summary>
public Ref_obj F_Goto_prev;
public Ref_obj F_Goto_next;
public Ref_obj F_Up_move;
public Ref_obj F_Down_move;
public Ref_obj F_Duplicate;
/// <summary>
/// Starts at the C_Combo None object. Every combo field here (Selector, Sizing_option1,
/// Positioning_option1, Color_selected, Background_selected1, Font_face1, Font_size1, Layout_sel,
/// Controls_layout, Current_CONSTRUCT) reports type code 80.
/// </summary>
public Ref_obj F_Selector;
/// <summary>
/// The 21 Insert_ fields, Insert_column through Insert_dialog_file, start at the C_Paintbox None
/// object and occupy RTTI indices 59 to 79 in declaration order, each with type code 20.
/// </summary>
public Ref_obj F_Insert_column;
public Ref_obj F_Insert_button;
public Ref_obj F_Insert_checkbox;
public Ref_obj F_Insert_combobox;
public Ref_obj F_Insert_date_picker;
public Ref_obj F_Insert_edit;
public Ref_obj F_Insert_label;
public Ref_obj F_Insert_progress;
public Ref_obj F_Insert_listbox;
public Ref_obj F_Insert_memo;
public Ref_obj F_Insert_opengl;
public Ref_obj F_Insert_paint_lines;
public Ref_obj F_Insert_paint_table;
public Ref_obj F_Insert_paint_tree;
public Ref_obj F_Insert_paint_tabs;
public Ref_obj F_Insert_paint_turtle;
public Ref_obj F_Insert_paintbox;
public Ref_obj F_Insert_timer;
public Ref_obj F_Insert_tray;
public Ref_obj F_Insert_dialog_dir;
public Ref_obj F_Insert_dialog_file;
/// <summary>
/// From here on, labels alternate with edits, checkboxes, combos and memos. In
/// RTTI_object_info_field, C_Label fields report code 23, C_Edit 59, C_Checkbox 24, C_Combo 80 and
/// C_Memo 76.
/// </summary>
public Ref_obj F_Hint;
/// <summary>
/// RTTI name 'type' (index 81) differs only in letter case from 'Type' (index 82), the name
/// reported for F_Type_of_control.
/// </summary>
public Ref_obj F_type;
/// <summary>
/// Reported by RTTI as 'Type' (index 82), not under its C# field name.
/// </summary>
public Ref_obj F_Type_of_control;
public Ref_obj F_Name;
public Ref_obj F_alias_label;
public Ref_obj F_Alias_edit;
public Ref_obj F_label_width_label;
public Ref_obj F_Label_width;
public Ref_obj F_layout_label;
public Ref_obj F_Custom_size;
public Ref_obj F_width_label;
public Ref_obj F_Width_value;
public Ref_obj F_height_label;
public Ref_obj F_Height_value;
public Ref_obj F_sizing_option;
/// <summary>
/// Reported by RTTI as 'Sizing_option' (index 95). Its label F_sizing_option is 'sizing_option'
/// (94), so the two names differ only in case.
/// </summary>
public Ref_obj F_Sizing_option1;
public Ref_obj F_Custom_position;
public Ref_obj F_x_coordinate_label;
public Ref_obj F_X_coordinate;
public Ref_obj F_y_coordinate_label;
public Ref_obj F_Y_coordinate;
public Ref_obj F_positioning_option;
/// <summary>
/// Reported as 'Positioning_option' (index 102), next to the label 'positioning_option' at 101.
/// </summary>
public Ref_obj F_Positioning_option1;
public Ref_obj F_Auto_arrange;
/// <summary>
/// Reported as 'Can_hide' (index 104). The base-class list at index 36 is 'can_hide', which differs
/// only in case.
/// </summary>
public Ref_obj F_Can_hide_control;
/// <summary>
/// Reported as 'Grayable' (index 105), while the base-class list at index 35 is 'grayable'.
/// </summary>
public Ref_obj F_Grayable_control;
public Ref_obj F_Default_b;
public Ref_obj F_Cancel_b;
public Ref_obj F_Text_label;
public Ref_obj F_Text_of_control;
public Ref_obj F_Checked_checkbox;
public Ref_obj F_radio_group;
/// <summary>
/// Reported as 'Radio_group' (index 112), beside the label 'radio_group' at 111.
/// </summary>
public Ref_obj F_Radio_group1;
public Ref_obj F_Read_only;
public Ref_obj F_Vertical_scroll;
public Ref_obj F_Horizontal_scroll;
public Ref_obj F_Focus_allowed;
public Ref_obj F_Like_button;
public Ref_obj F_password_char;
/// <summary>
/// Reported as 'Password_char' (index 119), beside the label 'password_char' at 118.
/// </summary>
public Ref_obj F_Password_char1;
public Ref_obj F_max_length;
/// <summary>
/// Reported as 'Max_length' (index 121), beside the label 'max_length' at 120.
/// </summary>
public Ref_obj F_Max_length1;
public Ref_obj F_title;
/// <summary>
/// Reported as 'Title' (index 123), beside the label 'title' at 122.
/// </summary>
public Ref_obj F_Title_edit;
public Ref_obj F_Save_dialog;
public Ref_obj F_default_ext;
/// <summary>
/// Reported as 'Default_ext' (index 126), beside the label 'default_ext' at 125.
/// </summary>
public Ref_obj F_Default_ext_edit;
public Ref_obj F_Filter;
public Ref_obj F_interval;
/// <summary>
/// Reported as 'Interval' (index 129), beside the label 'interval' at 128.
/// </summary>
public Ref_obj F_Interval_edit;
public Ref_obj F_Active;
public Ref_obj F_color_label;
public Ref_obj F_Color_selected;
public Ref_obj F_hex_color;
public Ref_obj F_Color_manual;
public Ref_obj F_background_label;
public Ref_obj F_background_selected;
/// <summary>
/// A combo reported as 'Background_selected' (index 138). F_background_selected is a separate
/// C_Label reported as 'background_selected' (137).
/// </summary>
public Ref_obj F_Background_selected1;
public Ref_obj F_hex_back;
public Ref_obj F_Background_manual;
public Ref_obj F_Font_changed;
public Ref_obj F_font_face;
/// <summary>
/// Reported as 'Font_face' (index 143), beside the label 'font_face' at 142.
/// </summary>
public Ref_obj F_Font_face1;
public Ref_obj F_font_size;
/// <summary>
/// Reported as 'Font_size' (index 145), beside the label 'font_size' at 144.
/// </summary>
public Ref_obj F_Font_size1;
public Ref_obj F_Font_bold;
public Ref_obj F_Font_italic;
public Ref_obj F_Font_underline;
public Ref_obj F_Font_strikeout;
public Ref_obj F_unknown_control_constructor;
/// <summary>
/// A C_Memo (type code 76) reported as 'Unknown_control_constructor' (index 151), beside the label
/// of the same name in lower case at 150.
/// </summary>
public Ref_obj F_Unknown_control_constructor1;
/// <summary>
/// Starts false and is writable through RTTI_object_set_bool at index 152.
/// </summary>
public bool F_is_multi_construct;
/// <summary>
/// String list created empty per instance. RTTI index 153 reports it with the array flag set and
/// its current Count.
/// </summary>
public DynAStr F_Construct_conf;
/// <summary>
/// A C_Paintbox like the Insert_ fields (type code 20), but at RTTI index 154.
/// </summary>
public Ref_obj F_Form_show;
public Ref_obj F_Start_convert;
/// <summary>
/// The only double field. It starts at 1.0 and is the only index RTTI_object_set_real accepts
/// (156).
/// </summary>
public double F_Zoom;
public Ref_obj F_name_label;
public Ref_obj F_Layout_sel;
public Ref_obj F_Size_reset;
public Ref_obj F_Suggestions;
public Ref_obj F_Numbers;
public Ref_obj F_Phone;
public Ref_obj F_Caret_return;
public Ref_obj F_Label_count_selected;
public Ref_obj F_Menu_events;
public Ref_obj F_Menu_menus;
/// <summary>
/// Reported as 'Custom_Colors' (index 167). The base-class bool at index 9 is 'Custom_colors',
/// which differs only in case.
/// </summary>
public Ref_obj F_Custom_Colors1;
public Ref_obj F_filter_l;
public Ref_obj F_Anchor_bottom;
public Ref_obj F_Label_c;
public Ref_obj F_Label_cl;
public Ref_obj F_Controls_layout;
public Ref_obj F_Nested_in_col;
public Ref_obj F_Label_1;
public Ref_obj F_Current_CONSTRUCT;
public Ref_obj F_Button_add_CONSTRUCT;
public Ref_obj F_Label_100;
/// <summary>
/// Reported as 'nested_in_col' (index 178), while F_Nested_in_col is 'Nested_in_col' (173); the two
/// differ only in the case of the first letter.
/// </summary>
public Ref_obj F_nested_in_column_alias;
public Ref_obj F_Is_splitter;
/// <summary>
/// A C_Paintbox reference at RTTI index 180, starting at the None object.
/// </summary>
public Ref_obj F_pressed_button;
/// <summary>
/// A point created fresh by Do_init_fields (index 181), so each instance has its own St_point
/// rather than a shared None reference.
/// </summary>
public Ref_obj F_down_pos;
/// <summary>
/// F_dragging and F_selecting start false and are writable through RTTI_object_set_bool at 182 and
/// 183.
/// </summary>
public bool F_dragging;
public bool F_selecting;
/// <summary>
/// F_do_not_select and F_target start at the C_Info_control None object. Like every C_Info_control
/// field and list here, they report type code 86.
/// </summary>
public Ref_obj F_do_not_select;
public Ref_obj F_target;
/// <summary>
/// A date-time record created per instance by Do_init_fields (index 186).
/// </summary>
public Ref_obj F_time_mouse_down;
/// <summary>
/// Starts false and is writable through RTTI_object_set_bool at 187.
/// </summary>
public bool F_drag_upper_half;
public Ref_obj F_context;
/// <summary>
/// Starts at 0. RTTI_object_set_int writes it at index 189 through a (byte) cast.
/// </summary>
public byte F_view_style;
/// <summary>
/// Starts true. The only other bool Do_init_fields sets to true is the base-class
/// Can_stop_long_operation.
/// </summary>
public bool F_Hatching_on;
/// <summary>
/// Starts false and is writable through RTTI_object_set_bool at 191.
/// </summary>
public bool F_Fixed_form;
/// <summary>
/// String list created empty per instance (index 192, reported with its Count).
/// </summary>
public DynAStr F_all_ev;
/// <summary>
/// Starts at the C_Menu_edit None object and reports type code 83 at index 193.
/// </summary>
public Ref_obj F_Menu_edit_;
/// <summary>
/// List of hard C_Info_control references, created empty with the C_Info_control None object passed
/// to the list constructor. Index 194 reports it with its Count.
/// </summary>
public DynAObjHard F_All_items;
/// <summary>
/// A single C_Info_control reference (index 195) starting at the None object.
/// </summary>
public Ref_obj F_Form_info;
/// <summary>
/// Starts false and is writable through RTTI_object_set_bool at 197.
/// </summary>
public bool F_need_convert;
/// <summary>
/// A single C_Info_control reference at index 198, starting at the None object.
/// </summary>
public Ref_obj F_current;
/// <summary>
/// List of C_Info_control references built like F_All_items (index 199).
/// </summary>
public DynAObjHard F_selection;
/// <summary>
/// String list at index 200. The related string F_last_control_recognized (index 201) is declared
/// after the RTTI methods.
/// </summary>
public DynAStr F_not_recognized;
/// <summary>
/// C_Info_control reference at index 202, starting at the None object.
/// </summary>
public Ref_obj F_parent_col;
/// <summary>
/// F_text_set, F_fixed_column_size and F_getting_properties start false and are writable through
/// RTTI_object_set_bool at 203, 204 and 205.
/// </summary>
public bool F_text_set;
public bool F_fixed_column_size;
public bool F_getting_properties;
/// <summary>
/// Starts at 0 and is writable through RTTI_object_set_int at index 206.
/// </summary>
public int F_value_change_level;
/// <summary>
/// List of C_Info_control references at index 207, created empty per instance.
/// </summary>
public DynAObjHard F_deleted;
/// <summary>
/// Starts at 0 and is writable through RTTI_object_set_int at index 208.
/// </summary>
public int F_total_del;
/// <summary>
/// Starts false and is writable through RTTI_object_set_bool at index 211.
/// </summary>
public bool F_yes_shown;
/// <summary>
/// Fixed class number for the RTTI layer. The field count and the per-index switches below describe
/// this class's fields to that layer.
/// </summary>
public override int RTTI_object_type(){ 
return 51;}
/// <summary>
/// 213 is the number of indices the switches answer, 0 to 212 inclusive. Adding or removing a field
/// means changing this number and adding the matching case to field_name, info_field, get_string
/// and every set_ method; otherwise the indices fall out of step.
/// </summary>
public override int RTTI_object_field_count(){ 
return 213;}
/// <summary>
/// Maps an index to its RTTI name. The name is not always the C# field name without F_ (index 95
/// 'Sizing_option' is F_Sizing_option1), so only the index ties the RTTI methods together. Indices
/// outside 0 to 212 return an empty string.
/// </summary>
public override string RTTI_object_field_name(int index){ 
switch(index) {
// Indices 0 to 46 are the base-class fields; Do_init_fields still assigns them.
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
// First of two 'DATA' entries. Index 212 repeats the name for the same static array.
case 47: return "DATA";
case 48: return "Ide_";
case 49: return "Ide_source_";
case 50: return "Menu_form";
case 51: return "Menu_view";
case 52: return "Menu_edit";
case 53: return "Goto_prev";
case 54: return "Goto_next";
case 55: return "Up_move";
case 56: return "Down_move";
case 57: return "Duplicate";
case 58: return "Selector";
case 59: return "Insert_column";
case 60: return "Insert_button";
case 61: return "Insert_checkbox";
case 62: return "Insert_combobox";
case 63: return "Insert_date_picker";
case 64: return "Insert_edit";
case 65: return "Insert_label";
case 66: return "Insert_progress";
case 67: return "Insert_listbox";
case 68: return "Insert_memo";
case 69: return "Insert_opengl";
case 70: return "Insert_paint_lines";
case 71: return "Insert_paint_table";
case 72: return "Insert_paint_tree";
case 73: return "Insert_paint_tabs";
case 74: return "Insert_paint_turtle";
case 75: return "Insert_paintbox";
case 76: return "Insert_timer";
case 77: return "Insert_tray";
case 78: return "Insert_dialog_dir";
case 79: return "Insert_dialog_file";
case 80: return "Hint";
case 81: return "type";
// 'Type' belongs to F_Type_of_control, beside 'type' for the label at 81.
case 82: return "Type";
case 83: return "Name";
case 84: return "alias_label";
case 85: return "Alias_edit";
case 86: return "label_width_label";
case 87: return "Label_width";
case 88: return "layout_label";
case 89: return "Custom_size";
case 90: return "width_label";
case 91: return "Width_value";
case 92: return "height_label";
case 93: return "Height_value";
case 94: return "sizing_option";
case 95: return "Sizing_option";
case 96: return "Custom_position";
case 97: return "x_coordinate_label";
case 98: return "X_coordinate";
case 99: return "y_coordinate_label";
case 100: return "Y_coordinate";
case 101: return "positioning_option";
case 102: return "Positioning_option";
case 103: return "Auto_arrange";
case 104: return "Can_hide";
case 105: return "Grayable";
case 106: return "Default_b";
case 107: return "Cancel_b";
case 108: return "Text_label";
case 109: return "Text_of_control";
case 110: return "Checked_checkbox";
case 111: return "radio_group";
case 112: return "Radio_group";
case 113: return "Read_only";
case 114: return "Vertical_scroll";
case 115: return "Horizontal_scroll";
case 116: return "Focus_allowed";
case 117: return "Like_button";
case 118: return "password_char";
case 119: return "Password_char";
case 120: return "max_length";
case 121: return "Max_length";
case 122: return "title";
case 123: return "Title";
case 124: return "Save_dialog";
case 125: return "default_ext";
case 126: return "Default_ext";
case 127: return "Filter";
case 128: return "interval";
case 129: return "Interval";
case 130: return "Active";
case 131: return "color_label";
case 132: return "Color_selected";
// Index 133 'colors' is F_colors, a string field declared below the RTTI methods, placed here
// among the color controls.
case 133: return "colors";
case 134: return "hex_color";
case 135: return "Color_manual";
case 136: return "background_label";
case 137: return "background_selected";
case 138: return "Background_selected";
case 139: return "hex_back";
case 140: return "Background_manual";
case 141: return "Font_changed";
case 142: return "font_face";
case 143: return "Font_face";
case 144: return "font_size";
case 145: return "Font_size";
case 146: return "Font_bold";
case 147: return "Font_italic";
case 148: return "Font_underline";
case 149: return "Font_strikeout";
case 150: return "unknown_control_constructor";
case 151: return "Unknown_control_constructor";
case 152: return "is_multi_construct";
case 153: return "Construct_conf";
case 154: return "Form_show";
case 155: return "Start_convert";
case 156: return "Zoom";
case 157: return "name_label";
case 158: return "Layout_sel";
case 159: return "Size_reset";
case 160: return "Suggestions";
case 161: return "Numbers";
case 162: return "Phone";
case 163: return "Caret_return";
case 164: return "Label_count_selected";
case 165: return "Menu_events";
case 166: return "Menu_menus";
case 167: return "Custom_Colors";
case 168: return "filter_l";
case 169: return "Anchor_bottom";
case 170: return "Label_c";
case 171: return "Label_cl";
case 172: return "Controls_layout";
case 173: return "Nested_in_col";
case 174: return "Label_1";
case 175: return "Current_CONSTRUCT";
case 176: return "Button_add_CONSTRUCT";
case 177: return "Label_100";
case 178: return "nested_in_col";
case 179: return "Is_splitter";
case 180: return "pressed_button";
case 181: return "down_pos";
case 182: return "dragging";
case 183: return "selecting";
case 184: return "do_not_select";
case 185: return "target";
case 186: return "time_mouse_down";
case 187: return "drag_upper_half";
case 188: return "context";
case 189: return "view_style";
case 190: return "Hatching_on";
case 191: return "Fixed_form";
case 192: return "all_ev";
case 193: return "Menu_edit_";
case 194: return "All_items";
case 195: return "Form_info";
// Indices 196, 201, 209 and 210 are the other string fields declared after the RTTI methods.
case 196: return "base_class";
case 197: return "need_convert";
case 198: return "current";
case 199: return "selection";
case 200: return "not_recognized";
case 201: return "last_control_recognized";
case 202: return "parent_col";
case 203: return "text_set";
case 204: return "fixed_column_size";
case 205: return "getting_properties";
case 206: return "value_change_level";
case 207: return "deleted";
case 208: return "total_del";
case 209: return "i_declared";
case 210: return "spl_declared";
case 211: return "yes_shown";
// Second 'DATA' entry, the same array as index 47.
case 212: return "DATA";
default: return ""; }; }
/// <summary>
/// Answers one fact per index and What. What 0 is a type code (1 for every bool, 3 for int, 5 for
/// string, 23 for C_Label references, 86 for C_Info_control). What 1 is 1 only for list and array
/// fields. What 2 is 1 only for the static DATA array. What 3 is a per-field 0/1 flag. What 4 is
/// the element count for list fields and 0 otherwise. Any other What, or an index outside 0 to 212,
/// falls through to return 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What){ 
switch(index) {
case 0: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 1: switch(What) {
case 0 : return 12;
case 1 : return 1;
case 2 : return 0;
case 3 : return 1;
// What 4 reads Count at call time, so the answer follows additions and removals.
case 4 : return F_Child.Count;}; break;
case 2: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 3: switch(What) {
case 0 : return 9;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 4: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 5: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 6: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 7: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 8: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 9: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 10: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 11: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 12: switch(What) {
case 0 : return 134;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 13: switch(What) {
case 0 : return 134;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_local_monitors.Count;}; break;
case 14: switch(What) {
case 0 : return 134;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 15: switch(What) {
case 0 : return 12;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 16: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 17: switch(What) {
case 0 : return 113;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 18: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 19: switch(What) {
case 0 : return 11;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 20: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 21: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 22: switch(What) {
case 0 : return 3;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_columns.Count;}; break;
case 23: switch(What) {
case 0 : return 5;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_aliases.Count;}; break;
case 24: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 25: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 26: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 27: switch(What) {
case 0 : return 122;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 28: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 29: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 30: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 31: switch(What) {
case 0 : return 119;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 32: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 33: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 34: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 35: switch(What) {
case 0 : return 12;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_grayable.Count;}; break;
case 36: switch(What) {
case 0 : return 12;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_can_hide.Count;}; break;
case 37: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 38: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 39: switch(What) {
case 0 : return 119;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 40: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 41: switch(What) {
case 0 : return 58;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 42: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 43: switch(What) {
case 0 : return 120;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 44: switch(What) {
case 0 : return 11;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 45: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 46: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 47: switch(What) {
case 0 : return 5;
case 1 : return 1;
case 2 : return 1;
case 3 : return 1;
// Only the DATA entries set What 2; it is the one fixed-size array among these fields.
case 4 : return DATA.Count;}; break;
case 48: switch(What) {
case 0 : return 6;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 49: switch(What) {
case 0 : return 35;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 50: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 51: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 52: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 53: switch(What) {
case 0 : return 25;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 54: switch(What) {
case 0 : return 25;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 55: switch(What) {
case 0 : return 25;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 56: switch(What) {
case 0 : return 25;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 57: switch(What) {
case 0 : return 25;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 58: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 59: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 60: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 61: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 62: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 63: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 64: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 65: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 66: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 67: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 68: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 69: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 70: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 71: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 72: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 73: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 74: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 75: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 76: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 77: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 78: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 79: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 80: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 81: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 82: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 83: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 84: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 85: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 86: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 87: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 88: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 89: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 90: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 91: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 92: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 93: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 94: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 95: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 96: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 97: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 98: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 99: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 100: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 101: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 102: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 103: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 104: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 105: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 106: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 107: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 108: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 109: switch(What) {
case 0 : return 76;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 110: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 111: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 112: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 113: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 114: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 115: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 116: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 117: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 118: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 119: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 120: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 121: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 122: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 123: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 124: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 125: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 126: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 127: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 128: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 129: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 130: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 131: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 132: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 133: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 134: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 135: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 136: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 137: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 138: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 139: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 140: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 141: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 142: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 143: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 144: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 145: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 146: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 147: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 148: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 149: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 150: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 151: switch(What) {
case 0 : return 76;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 152: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 153: switch(What) {
case 0 : return 5;
case 1 : return 1;
case 2 : return 0;
case 3 : return 1;
case 4 : return F_Construct_conf.Count;}; break;
case 154: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 155: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 156: switch(What) {
case 0 : return 4;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 157: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 158: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 159: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 160: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 161: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 162: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 163: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 164: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 165: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 166: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 167: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 168: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 169: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 170: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 171: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 172: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 173: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 174: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 175: switch(What) {
case 0 : return 80;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 176: switch(What) {
case 0 : return 21;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 177: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 178: switch(What) {
case 0 : return 23;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 179: switch(What) {
case 0 : return 24;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 180: switch(What) {
case 0 : return 20;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 181: switch(What) {
case 0 : return 133;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 182: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 183: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 184: switch(What) {
case 0 : return 86;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 185: switch(What) {
case 0 : return 86;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 186: switch(What) {
case 0 : return 145;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 187: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 188: switch(What) {
case 0 : return 59;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 189: switch(What) {
case 0 : return 153;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 190: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 191: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 192: switch(What) {
case 0 : return 5;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_all_ev.Count;}; break;
case 193: switch(What) {
case 0 : return 83;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 194: switch(What) {
case 0 : return 86;
case 1 : return 1;
case 2 : return 0;
case 3 : return 1;
case 4 : return F_All_items.Count;}; break;
case 195: switch(What) {
case 0 : return 86;
case 1 : return 0;
case 2 : return 0;
case 3 : return 1;
case 4 : return 0;}; break;
case 196: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 197: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 198: switch(What) {
case 0 : return 86;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 199: switch(What) {
case 0 : return 86;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_selection.Count;}; break;
case 200: switch(What) {
case 0 : return 5;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_not_recognized.Count;}; break;
case 201: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 202: switch(What) {
case 0 : return 86;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 203: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 204: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 205: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 206: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 207: switch(What) {
case 0 : return 86;
case 1 : return 1;
case 2 : return 0;
case 3 : return 0;
case 4 : return F_deleted.Count;}; break;
case 208: switch(What) {
case 0 : return 3;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 209: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 210: switch(What) {
case 0 : return 5;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 211: switch(What) {
case 0 : return 1;
case 1 : return 0;
case 2 : return 0;
case 3 : return 0;
case 4 : return 0;}; break;
case 212: switch(What) {
case 0 : return 5;
case 1 : return 1;
case 2 : return 1;
case 3 : return 1;
case 4 : return DATA.Count;}; break;
}; return 0;}
/// <summary>
/// Returns the value of a string-typed field and an empty string for every other index, including
/// list and array fields; Index_in_array is not read.
/// </summary>
public override   string RTTI_object_get_string(int index, int Index_in_array){ 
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
case 85: return "";
case 86: return "";
case 87: return "";
case 88: return "";
case 89: return "";
case 90: return "";
case 91: return "";
case 92: return "";
case 93: return "";
case 94: return "";
case 95: return "";
case 96: return "";
case 97: return "";
case 98: return "";
case 99: return "";
case 100: return "";
case 101: return "";
case 102: return "";
case 103: return "";
case 104: return "";
case 105: return "";
case 106: return "";
case 107: return "";
case 108: return "";
case 109: return "";
case 110: return "";
case 111: return "";
case 112: return "";
case 113: return "";
case 114: return "";
case 115: return "";
case 116: return "";
case 117: return "";
case 118: return "";
case 119: return "";
case 120: return "";
case 121: return "";
case 122: return "";
case 123: return "";
case 124: return "";
case 125: return "";
case 126: return "";
case 127: return "";
case 128: return "";
case 129: return "";
case 130: return "";
case 131: return "";
case 132: return "";
// F_colors, one of the string fields declared below the methods.
case 133: return F_colors;
case 134: return "";
case 135: return "";
case 136: return "";
case 137: return "";
case 138: return "";
case 139: return "";
case 140: return "";
case 141: return "";
case 142: return "";
case 143: return "";
case 144: return "";
case 145: return "";
case 146: return "";
case 147: return "";
case 148: return "";
case 149: return "";
case 150: return "";
case 151: return "";
case 152: return "";
case 153: return "";
case 154: return "";
case 155: return "";
case 156: return "";
case 157: return "";
case 158: return "";
case 159: return "";
case 160: return "";
case 161: return "";
case 162: return "";
case 163: return "";
case 164: return "";
case 165: return "";
case 166: return "";
case 167: return "";
case 168: return "";
case 169: return "";
case 170: return "";
case 171: return "";
case 172: return "";
case 173: return "";
case 174: return "";
case 175: return "";
case 176: return "";
case 177: return "";
case 178: return "";
case 179: return "";
case 180: return "";
case 181: return "";
case 182: return "";
case 183: return "";
case 184: return "";
case 185: return "";
case 186: return "";
case 187: return "";
case 188: return "";
case 189: return "";
case 190: return "";
case 191: return "";
case 192: return "";
case 193: return "";
case 194: return "";
case 195: return "";
case 196: return F_base_class;
case 197: return "";
case 198: return "";
case 199: return "";
case 200: return "";
case 201: return F_last_control_recognized;
case 202: return "";
case 203: return "";
case 204: return "";
case 205: return "";
case 206: return "";
case 207: return "";
case 208: return "";
case 209: return F_i_declared;
case 210: return F_spl_declared;
case 211: return "";
case 212: return "";
};	return "";}
/// <summary>
/// Writes Value into the bool field at index and returns true. An index this method does not handle
/// as a bool returns false and changes nothing.
/// </summary>
public override   bool RTTI_object_set_bool(int index, bool Value, int Index_in_array){ 
switch(index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4:        F_in_construct = Value;
return true;
case 5: return false;
case 6: return false;
case 7:        F_No_frame = Value;
return true;
case 8:        F_No_borders = Value;
return true;
case 9:        F_Custom_colors = Value;
return true;
case 10: return false;
case 11: return false;
case 12: return false;
case 13: return false;
case 14: return false;
case 15: return false;
case 16:        F_local_form_visible = Value;
return true;
case 17: return false;
case 18:        F_Closed = Value;
return true;
case 19: return false;
case 20: return false;
case 21:        F_tracking_menu_sel = Value;
return true;
case 22: return false;
case 23: return false;
case 24: return false;
case 25: return false;
case 26: return false;
case 27: return false;
case 28: return false;
case 29:        F_any_change_handling = Value;
return true;
case 30: return false;
case 31: return false;
case 32:        F_need_any_change = Value;
return true;
case 33: return false;
case 34:        F_any_change_while_suspended = Value;
return true;
case 35: return false;
case 36: return false;
case 37:        F_Can_stop_long_operation = Value;
return true;
case 38: return false;
case 39: return false;
case 40: return false;
case 41: return false;
case 42:        F_loaded_bounds = Value;
return true;
case 43: return false;
case 44: return false;
case 45:        F_Ready = Value;
return true;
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
case 78: return false;
case 79: return false;
case 80: return false;
case 81: return false;
case 82: return false;
case 83: return false;
case 84: return false;
case 85: return false;
case 86: return false;
case 87: return false;
case 88: return false;
case 89: return false;
case 90: return false;
case 91: return false;
case 92: return false;
case 93: return false;
case 94: return false;
case 95: return false;
case 96: return false;
case 97: return false;
case 98: return false;
case 99: return false;
case 100: return false;
case 101: return false;
case 102: return false;
case 103: return false;
case 104: return false;
case 105: return false;
case 106: return false;
case 107: return false;
case 108: return false;
case 109: return false;
case 110: return false;
case 111: return false;
case 112: return false;
case 113: return false;
case 114: return false;
case 115: return false;
case 116: return false;
case 117: return false;
case 118: return false;
case 119: return false;
case 120: return false;
case 121: return false;
case 122: return false;
case 123: return false;
case 124: return false;
case 125: return false;
case 126: return false;
case 127: return false;
case 128: return false;
case 129: return false;
case 130: return false;
case 131: return false;
case 132: return false;
case 133: return false;
case 134: return false;
case 135: return false;
case 136: return false;
case 137: return false;
case 138: return false;
case 139: return false;
case 140: return false;
case 141: return false;
case 142: return false;
case 143: return false;
case 144: return false;
case 145: return false;
case 146: return false;
case 147: return false;
case 148: return false;
case 149: return false;
case 150: return false;
case 151: return false;
case 152:        F_is_multi_construct = Value;
return true;
case 153: return false;
case 154: return false;
case 155: return false;
case 156: return false;
case 157: return false;
case 158: return false;
case 159: return false;
case 160: return false;
case 161: return false;
case 162: return false;
case 163: return false;
case 164: return false;
case 165: return false;
case 166: return false;
case 167: return false;
case 168: return false;
case 169: return false;
case 170: return false;
case 171: return false;
case 172: return false;
case 173: return false;
case 174: return false;
case 175: return false;
case 176: return false;
case 177: return false;
case 178: return false;
case 179: return false;
case 180: return false;
case 181: return false;
case 182:        F_dragging = Value;
return true;
case 183:        F_selecting = Value;
return true;
case 184: return false;
case 185: return false;
case 186: return false;
case 187:        F_drag_upper_half = Value;
return true;
case 188: return false;
case 189: return false;
case 190:        F_Hatching_on = Value;
return true;
case 191:        F_Fixed_form = Value;
return true;
case 192: return false;
case 193: return false;
case 194: return false;
case 195: return false;
case 196: return false;
case 197:        F_need_convert = Value;
return true;
case 198: return false;
case 199: return false;
case 200: return false;
case 201: return false;
case 202: return false;
case 203:        F_text_set = Value;
return true;
case 204:        F_fixed_column_size = Value;
return true;
case 205:        F_getting_properties = Value;
return true;
case 206: return false;
case 207: return false;
case 208: return false;
case 209: return false;
case 210: return false;
case 211:        F_yes_shown = Value;
return true;
case 212: return false;
};	return false;}
/// <summary>
/// Same contract as RTTI_object_set_bool, for int and byte fields. Byte fields take Value through a
/// (byte) cast, which in C#'s default unchecked context keeps only the low 8 bits, so 300 is stored
/// as 44.
/// </summary>
public override   bool RTTI_object_set_int(int index, int Value, int Index_in_array){ 
switch(index) {
case 0: return false;
case 1: return false;
case 2:        F_Handle = Value;
return true;
case 3: return false;
case 4: return false;
case 5:        F_local_window_handle = Value;
return true;
case 6: return false;
case 7: return false;
case 8: return false;
case 9: return false;
case 10:        F_Custom_foreground = Value;
return true;
case 11:        F_Custom_background = Value;
return true;
case 12: return false;
case 13: return false;
case 14: return false;
case 15: return false;
case 16: return false;
case 17:        F_reason_closing = (byte)Value;
return true;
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
case 28:        F_count_sel_change = Value;
return true;
case 29: return false;
case 30:        F_level_event = Value;
return true;
case 31:        F_level_inc_on_event_kind = (byte)Value;
return true;
case 32: return false;
case 33:        F_suspended_count = Value;
return true;
case 34: return false;
case 35: return false;
case 36: return false;
case 37: return false;
case 38:        F_In_long_operation = Value;
return true;
case 39:        F_Current_event = (byte)Value;
return true;
case 40: return false;
case 41: return false;
case 42: return false;
case 43:        F_local_form_state = (byte)Value;
return true;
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
case 78: return false;
case 79: return false;
case 80: return false;
case 81: return false;
case 82: return false;
case 83: return false;
case 84: return false;
case 85: return false;
case 86: return false;
case 87: return false;
case 88: return false;
case 89: return false;
case 90: return false;
case 91: return false;
case 92: return false;
case 93: return false;
case 94: return false;
case 95: return false;
case 96: return false;
case 97: return false;
case 98: return false;
case 99: return false;
case 100: return false;
case 101: return false;
case 102: return false;
case 103: return false;
case 104: return false;
case 105: return false;
case 106: return false;
case 107: return false;
case 108: return false;
case 109: return false;
case 110: return false;
case 111: return false;
case 112: return false;
case 113: return false;
case 114: return false;
case 115: return false;
case 116: return false;
case 117: return false;
case 118: return false;
case 119: return false;
case 120: return false;
case 121: return false;
case 122: return false;
case 123: return false;
case 124: return false;
case 125: return false;
case 126: return false;
case 127: return false;
case 128: return false;
case 129: return false;
case 130: return false;
case 131: return false;
case 132: return false;
case 133: return false;
case 134: return false;
case 135: return false;
case 136: return false;
case 137: return false;
case 138: return false;
case 139: return false;
case 140: return false;
case 141: return false;
case 142: return false;
case 143: return false;
case 144: return false;
case 145: return false;
case 146: return false;
case 147: return false;
case 148: return false;
case 149: return false;
case 150: return false;
case 151: return false;
case 152: return false;
case 153: return false;
case 154: return false;
case 155: return false;
case 156: return false;
case 157: return false;
case 158: return false;
case 159: return false;
case 160: return false;
case 161: return false;
case 162: return false;
case 163: return false;
case 164: return false;
case 165: return false;
case 166: return false;
case 167: return false;
case 168: return false;
case 169: return false;
case 170: return false;
case 171: return false;
case 172: return false;
case 173: return false;
case 174: return false;
case 175: return false;
case 176: return false;
case 177: return false;
case 178: return false;
case 179: return false;
case 180: return false;
case 181: return false;
case 182: return false;
case 183: return false;
case 184: return false;
case 185: return false;
case 186: return false;
case 187: return false;
case 188: return false;
// F_view_style takes the same byte cast, so only 0 to 255 are stored unchanged.
case 189:        F_view_style = (byte)Value;
return true;
case 190: return false;
case 191: return false;
case 192: return false;
case 193: return false;
case 194: return false;
case 195: return false;
case 196: return false;
case 197: return false;
case 198: return false;
case 199: return false;
case 200: return false;
case 201: return false;
case 202: return false;
case 203: return false;
case 204: return false;
case 205: return false;
case 206:        F_value_change_level = Value;
return true;
case 207: return false;
case 208:        F_total_del = Value;
return true;
case 209: return false;
case 210: return false;
case 211: return false;
case 212: return false;
};	return false;}
/// <summary>
/// Only index 156, F_Zoom, accepts a double; every other index returns false.
/// </summary>
public override   bool RTTI_object_set_real(int index, double Value, int Index_in_array){ 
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
case 78: return false;
case 79: return false;
case 80: return false;
case 81: return false;
case 82: return false;
case 83: return false;
case 84: return false;
case 85: return false;
case 86: return false;
case 87: return false;
case 88: return false;
case 89: return false;
case 90: return false;
case 91: return false;
case 92: return false;
case 93: return false;
case 94: return false;
case 95: return false;
case 96: return false;
case 97: return false;
case 98: return false;
case 99: return false;
case 100: return false;
case 101: return false;
case 102: return false;
case 103: return false;
case 104: return false;
case 105: return false;
case 106: return false;
case 107: return false;
case 108: return false;
case 109: return false;
case 110: return false;
case 111: return false;
case 112: return false;
case 113: return false;
case 114: return false;
case 115: return false;
case 116: return false;
case 117: return false;
case 118: return false;
case 119: return false;
case 120: return false;
case 121: return false;
case 122: return false;
case 123: return false;
case 124: return false;
case 125: return false;
case 126: return false;
case 127: return false;
case 128: return false;
case 129: return false;
case 130: return false;
case 131: return false;
case 132: return false;
case 133: return false;
case 134: return false;
case 135: return false;
case 136: return false;
case 137: return false;
case 138: return false;
case 139: return false;
case 140: return false;
case 141: return false;
case 142: return false;
case 143: return false;
case 144: return false;
case 145: return false;
case 146: return false;
case 147: return false;
case 148: return false;
case 149: return false;
case 150: return false;
case 151: return false;
case 152: return false;
case 153: return false;
case 154: return false;
case 155: return false;
case 156:        F_Zoom = Value;
return true;
case 157: return false;
case 158: return false;
case 159: return false;
case 160: return false;
case 161: return false;
case 162: return false;
case 163: return false;
case 164: return false;
case 165: return false;
case 166: return false;
case 167: return false;
case 168: return false;
case 169: return false;
case 170: return false;
case 171: return false;
case 172: return false;
case 173: return false;
case 174: return false;
case 175: return false;
case 176: return false;
case 177: return false;
case 178: return false;
case 179: return false;
case 180: return false;
case 181: return false;
case 182: return false;
case 183: return false;
case 184: return false;
case 185: return false;
case 186: return false;
case 187: return false;
case 188: return false;
case 189: return false;
case 190: return false;
case 191: return false;
case 192: return false;
case 193: return false;
case 194: return false;
case 195: return false;
case 196: return false;
case 197: return false;
case 198: return false;
case 199: return false;
case 200: return false;
case 201: return false;
case 202: return false;
case 203: return false;
case 204: return false;
case 205: return false;
case 206: return false;
case 207: return false;
case 208: return false;
case 209: return false;
case 210: return false;
case 211: return false;
case 212: return false;
};	return false;}
/// <summary>
/// Unlike the other setters, accepted cases break out of the switch and reach the final return
/// true. Rejected indices, including the default, return false directly.
/// </summary>
public override   bool RTTI_object_set_string(int index, string Value, int Index_in_array){ 
switch(index) {
case 0:         F_Alias = Value;
break;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
case 5: return false;
case 6:         F_local_caption = Value;
break;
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
case 20:         F_menu_alias = Value;
break;
case 21: return false;
case 22: return false;
case 23: return false;
case 24:         F_Current_column = Value;
break;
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
case 40:         F_Alias_current_event = Value;
break;
case 41: return false;
case 42: return false;
case 43: return false;
case 44: return false;
case 45: return false;
case 46:         F_Answer = Value;
break;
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
case 85: return false;
case 86: return false;
case 87: return false;
case 88: return false;
case 89: return false;
case 90: return false;
case 91: return false;
case 92: return false;
case 93: return false;
case 94: return false;
case 95: return false;
case 96: return false;
case 97: return false;
case 98: return false;
case 99: return false;
case 100: return false;
case 101: return false;
case 102: return false;
case 103: return false;
case 104: return false;
case 105: return false;
case 106: return false;
case 107: return false;
case 108: return false;
case 109: return false;
case 110: return false;
case 111: return false;
case 112: return false;
case 113: return false;
case 114: return false;
case 115: return false;
case 116: return false;
case 117: return false;
case 118: return false;
case 119: return false;
case 120: return false;
case 121: return false;
case 122: return false;
case 123: return false;
case 124: return false;
case 125: return false;
case 126: return false;
case 127: return false;
case 128: return false;
case 129: return false;
case 130: return false;
case 131: return false;
case 132: return false;
case 133:         F_colors = Value;
break;
case 134: return false;
case 135: return false;
case 136: return false;
case 137: return false;
case 138: return false;
case 139: return false;
case 140: return false;
case 141: return false;
case 142: return false;
case 143: return false;
case 144: return false;
case 145: return false;
case 146: return false;
case 147: return false;
case 148: return false;
case 149: return false;
case 150: return false;
case 151: return false;
case 152: return false;
case 153: return false;
case 154: return false;
case 155: return false;
case 156: return false;
case 157: return false;
case 158: return false;
case 159: return false;
case 160: return false;
case 161: return false;
case 162: return false;
case 163: return false;
case 164: return false;
case 165: return false;
case 166: return false;
case 167: return false;
case 168: return false;
case 169: return false;
case 170: return false;
case 171: return false;
case 172: return false;
case 173: return false;
case 174: return false;
case 175: return false;
case 176: return false;
case 177: return false;
case 178: return false;
case 179: return false;
case 180: return false;
case 181: return false;
case 182: return false;
case 183: return false;
case 184: return false;
case 185: return false;
case 186: return false;
case 187: return false;
case 188: return false;
case 189: return false;
case 190: return false;
case 191: return false;
case 192: return false;
case 193: return false;
case 194: return false;
case 195: return false;
case 196:         F_base_class = Value;
break;
case 197: return false;
case 198: return false;
case 199: return false;
case 200: return false;
case 201:         F_last_control_recognized = Value;
break;
case 202: return false;
case 203: return false;
case 204: return false;
case 205: return false;
case 206: return false;
case 207: return false;
case 208: return false;
case 209:         F_i_declared = Value;
break;
case 210:         F_spl_declared = Value;
break;
case 211: return false;
case 212: return false;
default: return false;
};	return true;}
/// <summary>
/// Typed view of the inherited write link. For the None object, init_class points it at
/// DummyObj_C_Designer, so the cast still yields a C_Designer.
/// </summary>
public new C_Designer Write { 
 get { return (C_Designer)write;} 
 set {write = value;}}
/// <summary>
/// Builds an initialized instance. The hard link is created with 0 and the weak link with 1, Write
/// points at the object itself, and then every field gets its default. Callers receive the hard
/// link, not the object.
/// </summary>
public static Ref_obj New() {C_Designer result = new C_Designer(); result.hard_link = new Ref_obj(result, 0); result.weak_link = new Ref_obj(result, 1); result.Write = result; Do_init_fields(result); return result.hard_link; }
/// <summary>
/// Assigns a default to every instance field the RTTI methods report, base-class fields included.
/// References start at their class's None object, and lists, rects and points are created fresh.
/// The None objects of C_Control, C_Button, C_Info_control and the other classes used here must
/// already exist; otherwise reading their hard_link throws.
/// </summary>
public static void Do_init_fields(C_Designer Result){ 
Result.F_Alias       = "";
Result.F_Child       = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_Handle       = 0;
Result.F_Screen_       = C_Screen.NoneObj_C_Screen.hard_link;
Result.F_in_construct       = false;
Result.F_local_window_handle       = 0;
Result.F_local_caption       = "";
Result.F_No_frame       = false;
Result.F_No_borders       = false;
Result.F_Custom_colors       = false;
Result.F_Custom_foreground       = 0;
Result.F_Custom_background       = 0;
// Rects, points and the key record are new objects per instance, not shared None objects.
Result.F_local_form_bounds       = C_Geometry.St_rect.New();
Result.F_local_monitors       = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
Result.F_local_screen_rectangle       = C_Geometry.St_rect.New();
Result.F_sender_       = C_Control.NoneObj_C_Control.hard_link;
Result.F_local_form_visible       = false;
Result.F_reason_closing       = 0;
Result.F_Closed       = false;
Result.F_current_modal_dialog_       = C_Form.NoneObj_C_Form.hard_link;
Result.F_menu_alias       = "";
Result.F_tracking_menu_sel       = false;
Result.F_columns       = new DynAInt();
Result.F_aliases       = new DynAStr();
Result.F_Current_column       = "";
Result.F_Default_button       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Cancel_button       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Key       = C_Form.St_key_info.New();
Result.F_count_sel_change       = 0;
Result.F_any_change_handling       = false;
Result.F_level_event       = 0;
Result.F_level_inc_on_event_kind       = 0;
Result.F_need_any_change       = false;
Result.F_suspended_count       = 0;
Result.F_any_change_while_suspended       = false;
Result.F_grayable       = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
Result.F_can_hide       = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
// One of only two bools set to true here; Hatching_on is the other.
Result.F_Can_stop_long_operation       = true;
Result.F_In_long_operation       = 0;
Result.F_Current_event       = 0;
Result.F_Alias_current_event       = "";
Result.F_long_operation_       = C_Long_operation.NoneObj_C_Long_operation.hard_link;
Result.F_loaded_bounds       = false;
Result.F_local_form_state       = 0;
Result.F_parent_form_       = C_Form.NoneObj_C_Form.hard_link;
Result.F_Ready       = false;
Result.F_Answer       = "";
Result.F_Ide_       = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
Result.F_Ide_source_       = C_Ide_source.NoneObj_C_Ide_source.hard_link;
Result.F_Menu_form       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Menu_view       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Menu_edit       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Goto_prev       = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
Result.F_Goto_next       = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
Result.F_Up_move       = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
Result.F_Down_move       = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
Result.F_Duplicate       = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
Result.F_Selector       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Insert_column       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_button       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_checkbox       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_combobox       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_date_picker       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_edit       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_label       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_progress       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_listbox       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_memo       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_opengl       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_paint_lines       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_paint_table       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_paint_tree       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_paint_tabs       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_paint_turtle       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_paintbox       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_timer       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_tray       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_dialog_dir       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Insert_dialog_file       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Hint       = C_Label.NoneObj_C_Label.hard_link;
Result.F_type       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Type_of_control       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Name       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_alias_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Alias_edit       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_label_width_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Label_width       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_layout_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Custom_size       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_width_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Width_value       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_height_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Height_value       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_sizing_option       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Sizing_option1       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Custom_position       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_x_coordinate_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_X_coordinate       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_y_coordinate_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Y_coordinate       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_positioning_option       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Positioning_option1       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Auto_arrange       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Can_hide_control       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Grayable_control       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Default_b       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Cancel_b       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Text_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Text_of_control       = C_Memo.NoneObj_C_Memo.hard_link;
Result.F_Checked_checkbox       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_radio_group       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Radio_group1       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Read_only       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Vertical_scroll       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Horizontal_scroll       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Focus_allowed       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Like_button       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_password_char       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Password_char1       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_max_length       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Max_length1       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_title       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Title_edit       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Save_dialog       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_default_ext       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Default_ext_edit       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Filter       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_interval       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Interval_edit       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Active       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_color_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Color_selected       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_colors       = "";
Result.F_hex_color       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Color_manual       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_background_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_background_selected       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Background_selected1       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_hex_back       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Background_manual       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Font_changed       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_font_face       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Font_face1       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_font_size       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Font_size1       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Font_bold       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Font_italic       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Font_underline       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Font_strikeout       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_unknown_control_constructor       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Unknown_control_constructor1       = C_Memo.NoneObj_C_Memo.hard_link;
Result.F_is_multi_construct       = false;
Result.F_Construct_conf       = new DynAStr();
Result.F_Form_show       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_Start_convert       = C_Button.NoneObj_C_Button.hard_link;
// The only non-zero numeric default.
Result.F_Zoom       = 1.0;
Result.F_name_label       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Layout_sel       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Size_reset       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Suggestions       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Numbers       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Phone       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Caret_return       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Label_count_selected       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Menu_events       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Menu_menus       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Custom_Colors1       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_filter_l       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Anchor_bottom       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Label_c       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Label_cl       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Controls_layout       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Nested_in_col       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Label_1       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Current_CONSTRUCT       = C_Combo.NoneObj_C_Combo.hard_link;
Result.F_Button_add_CONSTRUCT       = C_Button.NoneObj_C_Button.hard_link;
Result.F_Label_100       = C_Label.NoneObj_C_Label.hard_link;
Result.F_nested_in_column_alias       = C_Label.NoneObj_C_Label.hard_link;
Result.F_Is_splitter       = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_pressed_button       = C_Paintbox.NoneObj_C_Paintbox.hard_link;
Result.F_down_pos       = C_Geometry.St_point.New();
Result.F_dragging       = false;
Result.F_selecting       = false;
Result.F_do_not_select       = C_Info_control.NoneObj_C_Info_control.hard_link;
Result.F_target       = C_Info_control.NoneObj_C_Info_control.hard_link;
Result.F_time_mouse_down       = C_Date_time.St_date_time.New();
Result.F_drag_upper_half       = false;
Result.F_context       = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_view_style       = 0;
Result.F_Hatching_on       = true;
Result.F_Fixed_form       = false;
Result.F_all_ev       = new DynAStr();
Result.F_Menu_edit_       = C_Menu_edit.NoneObj_C_Menu_edit.hard_link;
Result.F_All_items       = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
Result.F_Form_info       = C_Info_control.NoneObj_C_Info_control.hard_link;
Result.F_base_class       = "";
Result.F_need_convert       = false;
Result.F_current       = C_Info_control.NoneObj_C_Info_control.hard_link;
Result.F_selection       = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
Result.F_not_recognized       = new DynAStr();
Result.F_last_control_recognized       = "";
Result.F_parent_col       = C_Info_control.NoneObj_C_Info_control.hard_link;
Result.F_text_set       = false;
Result.F_fixed_column_size       = false;
Result.F_getting_properties       = false;
Result.F_value_change_level       = 0;
Result.F_deleted       = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
Result.F_total_del       = 0;
Result.F_i_declared       = "";
Result.F_spl_declared       = "";
Result.F_yes_shown       = false;
}
/// <summary>
/// Creates an instance without calling Do_init_fields and with 2 for the hard link instead of New's
/// 0. init_class uses it for the None and Dummy objects. Their Ref_obj and list fields declared in
/// this class therefore stay null, while the five initialized string fields are empty.
/// </summary>
public static Ref_obj New_nofields() {C_Designer result = new C_Designer(); result.hard_link = new Ref_obj(result, 2); result.weak_link = new Ref_obj(result, 1); result.Write = result; return result.hard_link;}
/// <summary>
/// Calls New and then Owned_by(owner), so the instance is fully initialized before it is attached
/// to its owner.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner)
{ Ref_obj result = New();
result.Obj.Owned_by(owner); 
 return  result ;}
/// <summary>
/// Must run before NoneObj_C_Designer or NONE_obj_instance is used. It makes two uninitialized
/// instances and marks the first as the None object with hard_link.Count = -1. It redirects the
/// first one's write link to the second, and gives both a Noneclass_C_Designer method object in
/// place of the Methods_C_Designer the constructor installed.
/// </summary>
public static void init_class_C_Designer(){ 
NoneObj_C_Designer = (C_Designer)New_nofields().Obj;
NoneObj_C_Designer.hard_link.Count = -1;
NoneObj_C_Designer.Is_NONE_object = true;
DummyObj_C_Designer = (C_Designer)New_nofields().Obj;
// After this, writes made through Write on the None object land on the Dummy instance.
NoneObj_C_Designer.write = DummyObj_C_Designer;
NoneObj_C_Designer.DO = new Noneclass_C_Designer(NoneObj_C_Designer);
DummyObj_C_Designer.DO = new Noneclass_C_Designer(DummyObj_C_Designer);
}
/// <summary>
/// The base None object for this class is C_Form's, matching the base class.
/// </summary>
public override AL4_object NONE_base_obj()
{ 
 return C_Form.NoneObj_C_Form;}
/// <summary>
/// Hard link of this class's None object; it is valid only after init_class.
/// </summary>
public override Ref_obj NONE_obj_instance()
{ 
 return NoneObj_C_Designer.hard_link;}
/// <summary>
/// These five strings have initializers, so they are empty even on New_nofields instances, and
/// Do_init_fields sets them to empty again. They are RTTI indices 133, 196, 201, 209 and 210.
/// </summary>
public string F_colors = "";
public string F_base_class = "";
public string F_last_control_recognized = "";
public string F_i_declared = "";
public string F_spl_declared = "";
public new 
 Methods_C_Designer Do {get {return (Methods_C_Designer)DO;}}
/// <summary>
/// Installs the method object only; fields are set by Do_init_fields, which New calls.
/// </summary>
public C_Designer () {DO = new Methods_C_Designer(this);}
/// <summary>
/// Returns localized string 64 offset by First_localize_item, that is Localize_str[324].
/// </summary>
public static   string M_form_designer()
{
string result = "";
result = (Localize_str)[64+First_localize_item];
return result;}
/// <summary>
/// Joins the names that C_Font.M_List_fonts puts into a fresh list into one text, one name per line
/// separated by CR LF, with no trailing separator.
/// </summary>
public static   string M_List_installed_fonts()
{
DynAStr A_list = new DynAStr();
int A_index = 0;
string A_list_all = "";
string result = "";
try {
// Deleting from 0 through int.MaxValue is the idiom this file uses to empty a DynAStr before
// filling it.
A_list.Delete_range(0, int.MaxValue);
C_Font.M_List_fonts(0, A_list);
// The first name starts the text, so the loop can put a separator before each later name: names A,
// B, C give 'A\r\nB\r\nC'.
A_list_all = A_list.get_str(0);
for (A_index = 1; A_index <= A_list.Count - 1; A_index++) {
// Each pass lowers the shared global_activity_counter and calls check_long_operation once it drops
// below zero. Every loop in the static helpers of this file repeats this step.
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
A_list_all = A_list_all + '\r' + '\n' + A_list.get_str(A_index);
}
result = A_list_all;
}
catch(OutOfMemoryException AL_exception)
{
// On OutOfMemoryException the exception goes to Any_exception. It is rethrown when
// Recursion_counter is above 1; otherwise the method returns an empty string. The other helpers
// that catch it follow the same pattern.
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
result = "";
}
finally
{
// Clears the temporary list on every exit path.
A_list.Clear();
}
return result;}
/// <summary>
/// Draws a grid with 3-pixel spacing inside rectangle X_R on canvas X_C. Horizontal lines cross the
/// full width, and vertical lines run from the first horizontal line down to the rectangle's last
/// row.
/// </summary>
public static   void M_draw_grid(Ref_obj X_C, Ref_obj X_R)
{
int AX_line_y = 0;
int r = 0;
var AX_P1 = C_Geometry.St_point.New(); 
var AX_P2 = C_Geometry.St_point.New(); 
int AX_line_x = 0;
int c = 0;
var AX_P1_n = C_Geometry.St_point.New(); 
var AX_P2_n = C_Geometry.St_point.New(); 
try {
// Starts at the top edge; the first line is drawn 3 pixels below it, so no line lies on the top
// edge.
AX_line_y = RealAsInt(((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_Y);
int AX_rows = RealAsInt((X_R.Obj as C_Geometry.St_rect).f_Height);
// The row count only caps the loop; the break below ends it once y reaches the bottom edge.
for (r = 0; r <= AX_rows; r++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
AX_line_y = AX_line_y + 3;
// Stops before Top + Height, so no line lands on or below the bottom edge. For a rectangle at (10,
// 20) of size 10 by 10, horizontal lines fall at y = 23, 26 and 29.
if (AX_line_y >= RealAsInt(((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_Y) + RealAsInt((X_R.Obj as C_Geometry.St_rect).f_Height)) {
break;}
// Each line end is stored into the same local through Object_assign_hard, and the finally block
// releases the four locals.
Object_assign_hard(ref AX_P1, C_Geometry.M_Pt(((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_X, AX_line_y).Obj);
Object_assign_hard(ref AX_P2, C_Geometry.M_Pt(((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_X + (X_R.Obj as C_Geometry.St_rect).f_Width, AX_line_y).Obj);
((X_C.Obj as C_Canvas)).Do.M_Line(AX_P1, AX_P2);
// True only on the first row (y = Top + 3), so the vertical lines are drawn once rather than once
// per row.
if (AX_line_y <= RealAsInt(((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_Y) + 3) {
AX_line_x = RealAsInt(((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_X);
int AX_cols = RealAsInt((X_R.Obj as C_Geometry.St_rect).f_Width);
for (c = 0; c <= AX_cols; c++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// Same 3-pixel step across. With the rectangle above, vertical lines fall at x = 13, 16 and 19 and
// run from y = 23 to y = 29 (Top + Height - 1).
AX_line_x = AX_line_x + 3;
if (AX_line_x >= RealAsInt(((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_X) + RealAsInt((X_R.Obj as C_Geometry.St_rect).f_Width)) {
break;}
Object_assign_hard(ref AX_P1_n, C_Geometry.M_Pt(AX_line_x, AX_line_y).Obj);
Object_assign_hard(ref AX_P2_n, C_Geometry.M_Pt(AX_line_x, ((X_R.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_Y + (X_R.Obj as C_Geometry.St_rect).f_Height - 1.0).Obj);
((X_C.Obj as C_Canvas)).Do.M_Line(AX_P1_n, AX_P2_n);
}
}
}
}
finally
{
// Releases the references held by the four local points whether or not drawing succeeded.
AX_P1.Ref_dec_hard();
AX_P2.Ref_dec_hard();
AX_P1_n.Ref_dec_hard();
AX_P2_n.Ref_dec_hard();
}
}
/// <summary>
/// True when X_Class is one of the 20 control class names listed. The listed names include their
/// braces, so a bare 'Button' is not among them.
/// </summary>
public static   bool M_is_known_class(string X_Class)
{
bool result = false;
string[] A_classes = new string[20];
A_classes[0] = "{Button}";
A_classes[1] = "{Checkbox}";
A_classes[2] = "{Combo}";
A_classes[3] = "{Date_picker}";
A_classes[4] = "{Edit}";
A_classes[5] = "{Label}";
A_classes[6] = "{Progress}";
A_classes[7] = "{Listbox}";
A_classes[8] = "{Memo}";
A_classes[9] = "{OpenGL}";
A_classes[10] = "{Paint_lines}";
A_classes[11] = "{Paint_table}";
A_classes[12] = "{Paint_tree}";
A_classes[13] = "{Paint_tabs}";
A_classes[14] = "{Paint_turtle}";
A_classes[15] = "{Paintbox}";
A_classes[16] = "{Timer}";
A_classes[17] = "{Tray}";
A_classes[18] = "{Dialog_dir}";
A_classes[19] = "{Dialog_file}";
result = (ArrayContains(A_classes, X_Class) );
return result;}
/// <summary>
/// True only for items of kind Kind_own_control whose class is one of ten: {Checkbox}, {Combo},
/// {Date_picker}, {Edit}, {Label}, {Listbox}, {Memo}, {Paint_tabs}, {Paint_turtle} or {Progress}.
/// Form and column items, and classes such as {Button} or {Timer}, get false.
/// </summary>
public static   bool M_has_colors(Ref_obj X_Item)
{
bool result = false;
if (((X_Item.Obj as C_Info_control)).F_Kind != C_Designer.E_ctrl_kind.Kind_own_control) {
return result;}
int I_1 = -1;
string I_1_source = ((X_Item.Obj as C_Info_control)).F_Class;
// Appending '\0' before taking character 0 keeps an empty class name from indexing out of range.
// Its first character is then '\0', which matches no branch, so I_1 stays -1 and the result is
// false. The same guard recurs in the string switches below.
char I_1_char = (I_1_source+'\0')[0];
if (I_1_char == '{') { if (I_1_source == "{Checkbox}") {I_1 = 0; }
else if (I_1_source == "{Combo}") {I_1 = 0; }
else if (I_1_source == "{Date_picker}") {I_1 = 0; }
else if (I_1_source == "{Edit}") {I_1 = 0; }
else if (I_1_source == "{Label}") {I_1 = 0; }
else if (I_1_source == "{Listbox}") {I_1 = 0; }
else if (I_1_source == "{Memo}") {I_1 = 0; }
else if (I_1_source == "{Paint_tabs}") {I_1 = 0; }
else if (I_1_source == "{Paint_turtle}") {I_1 = 0; }
else if (I_1_source == "{Progress}") {I_1 = 0; }
}
switch(I_1){
case 0:
result = true;
break;}
return result;}
/// <summary>
/// Returns localized string 107 offset by First_localize_item, that is Localize_str[367].
/// </summary>
public static   string M_L_column()
{
string result = "";
result = (Localize_str)[107+First_localize_item];
return result;}
/// <summary>
/// Produces an 8-digit hex checksum that ignores blank lines, trailing blanks, CR and LF, and the
/// length of space runs, and counts a tab as one space. Turning a run of spaces into one space or
/// one tab, or adding blank lines, leaves it unchanged.
/// </summary>
public static   string M_calculate_checksum(ArrayStr X_Lines)
{
int AX_i = 0;
string AX_S = "";
int AX_result = 0;
string AX_result_s = "";
string AX_Hd = "";
int AX_j = 0;
AX_result = 0;
int AX_count = X_Lines.Count;
for (AX_i = 0; AX_i < AX_count; AX_i++) {
AX_S = X_Lines.get_str(AX_i);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// Lines that are empty or all blanks contribute nothing.
if (("".Equals(C_String_functions.M_Trim(AX_S)))) {
continue;}
// Trailing blanks are dropped before the characters are counted.
AX_S = C_String_functions.M_TrimR(AX_S);
for (AX_j = 0; AX_j <= AX_S.Length - 1; AX_j++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// A character is skipped when it is CR or LF, or when it and the next character are two spaces. In
// a run of spaces only the last one counts, so 'a    b' hashes the same as 'a b'.
if (!("\r\n".Contains(Single_symbol(AX_S, AX_j))) && CompareSubstrWithStr(AX_S, AX_j, AX_j + 1, "  ") != 0) {
// A tab is hashed as a single space.
if (('\t'.ToString()).Equals(Single_symbol(AX_S, AX_j))) {
AX_result_s = " "; }
else {
AX_result_s = Single_symbol(AX_S, AX_j); }
// For each counted character, the value shifted left by one, ORed with its top bit shifted down by
// 31, is XORed with the low 16 bits of the character code. For the line 'ab': 0 becomes 97, then
// (194 | 0) XOR 98 = 160.
AX_result = (ShiftLeft(AX_result, 1) | ShiftRight(AX_result, 31)) ^ (C_String_functions.M_Ord(AX_result_s) & 65535);
}
}
}
// The sign bit is cleared and the value written as 8 hex digits, so the single line 'ab' gives A0
// padded to eight digits.
AX_Hd = C_String_functions.M_Hex(AX_result & Int32.MaxValue, 8);
return AX_Hd;}
/// <summary>
/// Joins continuation lines into the line before them, with CR LF kept inside the joined entry. One
/// logical statement becomes one list entry while its text still shows the original line breaks.
/// </summary>
public static   void M_Merge_continued_lines(ArrayStr X_Lines)
{
int AX_i = 0;
var AX_may_merge = false;
try {
// Walks from the last entry up to entry 1. Joining entry i into i - 1 and deleting i leaves the
// entries still to visit unshifted, and a chain of continuations collapses step by step into its
// first line.
for (AX_i = X_Lines.Count - 1; AX_i > 0; AX_i--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
AX_may_merge = false;
// A previous line ending in ',', '(' or '[' takes in the current line whatever it holds, even an
// empty one.
if (!"".Equals(X_Lines.get_str(AX_i-1)) && (",([".Contains(Single_symbol(X_Lines.get_str(AX_i-1), X_Lines.get_str(AX_i-1).Length - 1)) )) {
AX_may_merge = true; }
else {
// Otherwise the current line stays separate when it is empty, starts with '{', '[', '<', '.' or
// ';', starts with '--', or starts with a letter in the M_is_letter sense. Anything else joins,
// including a line starting with a space, a digit or an operator: 'x' followed by '+ y' becomes
// 'x\r\n+ y'.
if ("".Equals(X_Lines.get_str(AX_i)) || ("{[<.;".Contains(Single_symbol(X_Lines.get_str(AX_i), 0)) ) || CompareSubstrWithStr(X_Lines.get_str(AX_i), 0, 1, "--") == 0 || M_is_letter(Single_symbol(X_Lines.get_str(AX_i), 0))) {
continue;} 
AX_may_merge = true; } 
if ((AX_may_merge)) {
X_Lines.set_str(AX_i-1, X_Lines.get_str(AX_i-1) + '\r' + '\n' + X_Lines.get_str(AX_i));
X_Lines.Delete(AX_i);} 
}
} catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
}
}
/// <summary>
/// Removes spaces, tabs and CRs outside string literals from every line, in place. Literals are
/// found through M_Mask_strings, so blanks inside them survive: 'a = "x y"' becomes 'a="x y"'.
/// </summary>
public static   void M_Remove_spaces(ArrayStr X_Lines)
{
string AX_S = "";
string AX_S_mask = "";
int AX_i = 0;
int AX_count = X_Lines.Count;
for (int AX_j = 0; AX_j < AX_count; AX_j++) {
AX_S = X_Lines.get_str(AX_j);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
AX_S_mask = M_Mask_strings(AX_S);
// Scans from the end, so removing a character never shifts the positions still to check, and the
// mask computed once from the original line stays aligned with them. Index 0 is never examined, so
// a blank in the first position is kept.
for (AX_i = AX_S.Length - 1; AX_i > 0; AX_i--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// In the mask every character inside a literal is '"', so blanks inside a literal never match
// here.
if (!(('"'.ToString()).Equals(Single_symbol(AX_S_mask, AX_i))) && ((" " + '\r' + '\t').Contains(Single_symbol(AX_S_mask, AX_i)) )) {
// Every Substring call in this file takes an inclusive end index, so the two parts join around
// AX_i and drop exactly that character.
AX_S = Substring(AX_S, 0, AX_i - 1) + Substring(AX_S, AX_i + 1, AX_S.Length - 1); }
}
X_Lines.set_str(AX_j, AX_S);
}
}
/// <summary>
/// Returns a copy of X_S of the same length in which every character inside a double-quoted literal
/// becomes '"'; quote marks and everything outside stay as they were. 'x("a,b")' becomes
/// 'x(""""")'. Callers search the mask for commas, operators or '//' and apply the positions they
/// find to the original string.
/// </summary>
public static   string M_Mask_strings(string X_S)
{
var AX_in_string = false;
int AX_i = 0;
string AX_result = "";
AX_in_string = false;
AX_result = X_S;
for (AX_i = 0; AX_i <= X_S.Length - 1; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// Each quote flips the in-string state. A doubled quote inside a literal just closes and reopens
// it, and the mask comes out the same.
if (('"'.ToString()).Equals(Single_symbol(X_S, AX_i)) && !(AX_in_string )) {
AX_in_string = true; }
else if (('"'.ToString()).Equals(Single_symbol(X_S, AX_i)) && AX_in_string != false ) {
AX_in_string = false; }
else if (AX_in_string ) {
// Replaces only the character at AX_i, so the length and every position stay equal to the
// original's.
AX_result = Substring(AX_result, 0, AX_i - 1) + '"' + Substring(AX_result, AX_i + 1, AX_result.Length - 1);}  
}
return AX_result;}
/// <summary>
/// Drops a trailing "//" comment and the blanks before it. Quoted text is masked first so that a
/// "//" inside a string literal is not taken as a comment start; if every "//" is inside a string,
/// the line is returned as it is.
/// </summary>
public static   string M_remove_ending_comments(string X_S)
{
string AX_X = "";
var AX_in_string = false;
int AX_i = 0;
int AX_j = 0;
string AX_result = "";
AX_result = X_S;
// Without any '//' the line cannot hold a comment.
if (!((X_S.Contains("//") ))) {
return AX_result;}
AX_X = X_S;
AX_in_string = false;
int AX_last = AX_X.Length - 1;
// Masking is done on the copy AX_X; the cut below is applied to the unmasked AX_result.
for (AX_i = 0; AX_i <= AX_last; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if (('"'.ToString()).Equals(Single_symbol(AX_X, AX_i)) && !(AX_in_string )) {
AX_in_string = true; }
else if (('"'.ToString()).Equals(Single_symbol(AX_X, AX_i)) && AX_in_string != false ) {
AX_in_string = false; }
else if (AX_in_string ) {
AX_X = Substring(AX_X, 0, AX_i - 1) + '"' + Substring(AX_X, AX_i + 1, AX_X.Length - 1);}  
}
// The first '//' left in the mask is the first one outside any literal.
AX_j = Find_str(AX_X, "//");
if (AX_j < 0) {
return AX_result;}
// Keeps everything before the '//' and trims the blanks at its end: 'x = "a//b" // note' becomes
// 'x = "a//b"'.
AX_result = C_String_functions.M_TrimR(Substring(AX_result, 0, AX_j - 1));
return AX_result;}
/// <summary>
/// Counts as a letter any character whose lower and upper case differ, and every character with
/// code 500 or above regardless of case. Digits, '_', blanks and punctuation are not letters; 'é'
/// is one because its two cases differ.
/// </summary>
public static   bool M_is_letter(string X_L)
{
bool result = false;
result = (C_String_functions.M_Ord(X_L) >= 500 || !(C_String_functions.M_Lower(X_L) ).Equals(C_String_functions.M_Upper(X_L))) ;
return result;}
/// <summary>
/// True when the first character is a letter and each later one is a letter, a digit or '_'. An
/// underscore is not accepted first, so '_x' is false while 'x_1' is true.
/// </summary>
public static   bool M_is_ident(string X_S)
{
int AX_i = 0;
bool result = false;
if (!(M_is_letter(Single_symbol(X_S, 0)) )) {
return result;}
for (AX_i = 1; AX_i <= X_S.Length - 1; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if (!(M_is_letter(Single_symbol(X_S, AX_i)) ) && !(("0123456789_").Contains(Single_symbol(X_S, AX_i)) )) {
return result;}
}
result = true;
return result;}
/// <summary>
/// True when every character is a digit or '_'. The loop never runs for an empty string, so ''
/// gives true, and so does '_' alone.
/// </summary>
public static   bool M_is_num(string X_S)
{
int AX_i = 0;
bool result = false;
for (AX_i = 0; AX_i <= X_S.Length - 1; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if (!(("_0123456789").Contains(Single_symbol(X_S, AX_i)) )) {
return result;}
}
result = true;
return result;}
/// <summary>
/// Strips one pair of surrounding double quotes when the text both starts and ends with one: '"Ok"'
/// gives 'Ok', while 'Ok' and '"Ok' come back unchanged.
/// </summary>
public static   string M_get_alias(string X_S)
{
string result = "";
result = X_S;
if ((('"'.ToString()).Equals(Single_symbol(X_S, 0)) && ('"'.ToString()).Equals(Single_symbol(X_S, X_S.Length - 1)) )) {
result = Substring(X_S, 1, X_S.Length - 1 - (1));}
return result;}
/// <summary>
/// Turns a '|'-separated option list into bit flags. Numeric pieces are parsed with Int and ORed
/// in. MEMO_READ_ONLY adds 1, MEMO_NO_HSCROLL 2, MEMO_NO_VSCROLL 4, MEMO_NO_SUGGESTIONS 8 and
/// MEMO_NO_CARET_ENTER 16; unknown names add nothing. 'MEMO_READ_ONLY|MEMO_NO_VSCROLL|32' gives 1 |
/// 4 | 32 = 37.
/// </summary>
public static   int M_get_memo_options(string X_S)
{
string AX_subopt = "";
int AX_result = 0;
var A_split = new DynAStr(); 
try {
A_split.Delete_range(0, int.MaxValue);
// Pieces are not trimmed, so ' MEMO_READ_ONLY' with a leading blank matches no name.
C_String_functions.M_Split(A_split, X_S, "|");
int AX_count = A_split.Count;
for (int A_index = 0; A_index < AX_count; A_index++) {
AX_subopt = A_split.get_str(A_index);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// M_is_num also accepts underscores and the empty string, so such pieces take this branch as well.
if ((M_is_num(AX_subopt) )) {
AX_result = AX_result | Int(AX_subopt);
continue;}
int opt_code = -1;
string opt = AX_subopt;
char opt_ch = (opt+'\0')[0];
if (opt_ch == 'M') { if (opt == "MEMO_NO_HSCROLL") {opt_code = 0; }
else if (opt == "MEMO_NO_VSCROLL") {opt_code = 1; }
else if (opt == "MEMO_READ_ONLY") {opt_code = 2; }
else if (opt == "MEMO_NO_SUGGESTIONS") {opt_code = 3; }
else if (opt == "MEMO_NO_CARET_ENTER") {opt_code = 4; }
}
switch(opt_code){
case 0:
AX_result = AX_result | 2;
break;
case 1:
AX_result = AX_result | 4;
break;
case 2:
AX_result = AX_result | 1;
break;
case 3:
AX_result = AX_result | 8;
break;
case 4:
AX_result = AX_result | 16;
break;}
}
}
finally
{
A_split.Clear();
}
return AX_result;}
/// <summary>
/// Reformats output lines toward an 80-character width, in place. First, entries holding LF are
/// split into separate lines. Then each line of 80 or more characters is cut at commas outside
/// literals, and pieces still over 80 are cut further at operators and brackets. Neighbours are
/// rejoined while they stay under 80, and long string literals are cut into quoted chunks. Working
/// from the end keeps inserted lines out of the entries still to visit.
/// </summary>
public static   void M_Split_long_lines(ArrayStr X_Out)
{
int AX_i = 0;
var A_split = new DynAStr(); 
var AX_S = "";
var AX_S_mask = "";
int AX_sum_len = 0;
int AX_j = 0;
int AX_k = 0;
string AX_S_orig = "";
try {
// Entry 0 is never split here, since the loop stops at index 1.
for (AX_i = X_Out.Count - 1; AX_i > 0; AX_i--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if (((X_Out.get_str(AX_i)).Contains('\n'.ToString()) )) {
A_split.Delete_range(0, int.MaxValue);
C_String_functions.M_Split(A_split, X_Out.get_str(AX_i), '\n'.ToString());
int AX_count = A_split.Count;
for (int A_index = 0; A_index < AX_count; A_index++) {
AX_S = A_split.get_str(A_index);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// Pieces go in right after the original entry, in order and right-trimmed, and the original is
// then deleted: 'a\nb' at index i becomes 'a' at i and 'b' at i + 1.
X_Out.Insert(AX_i + 1 + A_index, C_String_functions.M_TrimR(AX_S));
}
X_Out.Delete(AX_i);
} 
}
for (AX_i = X_Out.Count - 1; AX_i >= 0; AX_i--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// Lines under 80 characters are left alone.
if (X_Out.get_str(AX_i).Length < 80) {
continue;}
// The mask has the same length as the line, so lengths taken from the mask fit the original text.
// Commas inside literals are masked to '"' and never cause a cut.
AX_S_mask = M_Mask_strings(X_Out.get_str(AX_i));
C_String_functions.M_Split(A_split, AX_S_mask, ",");
AX_sum_len = 0;
int AX_pieces = A_split.Count;
for (AX_j = 0; AX_j < AX_pieces; AX_j++) {
AX_S = A_split.get_str(AX_j);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// Each mask piece is replaced by the same stretch of the real line. A piece of length L covers
// characters AX_sum_len to AX_sum_len + L - 1, and adding L + 1 skips the comma after it.
A_split.set_str(AX_j, Substring(X_Out.get_str(AX_i), AX_sum_len, AX_sum_len + AX_S.Length - 1));
AX_sum_len = AX_sum_len + AX_S.Length + 1;
}
// The comma consumed by the split goes back on every piece except the last, so 'f(a, "x,y", b)'
// gives 'f(a,', ' "x,y",' and ' b)'.
int AX_last_comma = A_split.Count - 2;
for (AX_j = 0; AX_j <= AX_last_comma; AX_j++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
A_split.set_str(AX_j, A_split.get_str(AX_j) + ",");
}
AX_k = 0;
// Pieces longer than 80 are replaced in place by smaller ones; working from the end keeps the
// indexes of unchecked pieces valid.
for (AX_j = A_split.Count - 1; AX_j >= 0; AX_j--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((A_split.get_str(AX_j).Length > 80)) {
M_split_by_special_signs(A_split, AX_j);} 
}
// Cap on the rejoining passes. Each pass either joins two pieces, lowering the count, or advances
// AX_k, and the break ends the loop once AX_k reaches the last piece.
int AX_passes = A_split.Count + X_Out.get_str(AX_i).Length;
for (int AX_pass = 0; AX_pass <= AX_passes; AX_pass++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((AX_k >= A_split.Count - 1)) 
{
break;}
// Greedy rejoin: the current piece absorbs the next while the two together stay under 80
// characters, and AX_k stays put so it can absorb more.
if ((A_split.get_str(AX_k) + A_split.get_str(AX_k + 1)).Length < 80) {
A_split.set_str(AX_k, A_split.get_str(AX_k) + A_split.get_str(AX_k + 1));
A_split.Delete(AX_k + 1);
}
else {
// A piece that cannot grow and is itself a long literal, 80 or more characters starting and ending
// with a quote, is cut into two literals.
if (A_split.get_str(AX_k).Length >= 80 && ('"'.ToString()).Equals(Single_symbol(A_split.get_str(AX_k), 0)) && ('"'.ToString()).Equals(Single_symbol(A_split.get_str(AX_k), A_split.get_str(AX_k).Length - 1)) )
{
// The tail, from character 79 on, becomes a new literal after the current piece. A 100-character
// literal yields an 80-character head and a second piece of '"' plus the last 21 characters, 22 in
// all.
A_split.Insert(AX_k + 1, '"' + Substring(A_split.get_str(AX_k), 79, A_split.get_str(AX_k).Length - 1));
// The head keeps characters 0 to 78 and gets a closing quote, exactly 80 characters.
A_split.set_str(AX_k, Substring(A_split.get_str(AX_k), 0, 78) + '"');}
AX_k = AX_k + 1;}  
}
// Inserting each piece at AX_i + 1, last first, leaves them in order right after the long line,
// which is then deleted.
for (AX_j = A_split.Count - 1; AX_j >= 0; AX_j--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
X_Out.Insert(AX_i + 1, A_split.get_str(AX_j));
}
X_Out.Delete(AX_i);
// If the first new line is still longer than 80 and ends with a quote, it is cut into quoted
// chunks below.
if ((X_Out.get_str(AX_i).Length > 80) && (('"'.ToString()).Equals(Single_symbol(X_Out.get_str(AX_i), X_Out.get_str(AX_i).Length - 1)) ))
{
AX_S_orig = X_Out.get_str(AX_i);
// A blank line goes after the long line unless one is already there, and another goes before it,
// so the chunks stand between blank lines.
if (!("".Equals(X_Out.get_str(AX_i+1)))) {
X_Out.Insert(AX_i+1, ""); }
X_Out.Insert(AX_i, "");
int AX_last = AX_i + 1 + AX_S_orig.Length;
// The long line now sits at AX_i + 1. Each pass keeps characters 0 to 78 plus a closing quote,
// moves '"' plus the rest to the next line, and checks that next line in the following pass. A
// 170-character line gives lines of 80, 80 and 14 characters.
for (AX_j = AX_i + 1; AX_j <= AX_last; AX_j++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if (X_Out.get_str(AX_j).Length <= 80) {
break;}
AX_S_orig = X_Out.get_str(AX_j);
X_Out.Insert(AX_j, Substring(AX_S_orig, 0, 78) + '"');
X_Out.set_str(AX_j + 1, '"' + Substring(AX_S_orig, 79, AX_S_orig.Length - 1));
}
}
}
} catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
return;
}
finally
{
A_split.Clear();
}
}
/// <summary>
/// Replaces entry X_A[X_Index] with smaller pieces cut at operators and brackets outside literals,
/// then rejoins neighbours while they fit in 80 characters. The text is read from the end, cutting
/// pieces off the right while keeping text and mask the same length.
/// </summary>
public static   void M_split_by_special_signs(ArrayStr X_A, int X_Index)
{
var AX_S = "";
var AX_S_mask = "";
var A_split = new DynAStr(); 
int AX_i = 0;
int AX_i3 = 0;
try {
AX_S = X_A.get_str(X_Index);
AX_S_mask = M_Mask_strings(AX_S);
A_split.Delete_range(0, int.MaxValue);
for (AX_i = AX_S.Length - 1; AX_i >= 0; AX_i--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
int I_1 = -1;
var I_1_source = (Single_symbol(AX_S_mask, AX_i));
char I_1_char = (I_1_source+'\0')[0];
// Three groups are handled. The operators + - / ! | & cut before the sign unless the previous
// character is one of + - / | &, so '&&', '||', '++', '--' and '//' stay whole. The signs * % ^ ?
// , ) ] always cut before themselves. The brackets ( [ cut after themselves, keeping the bracket
// on the left.
if (I_1_char == '+') { if (I_1_source == "+") {I_1 = 0; }  }
else if (I_1_char == '-') { if (I_1_source == "-") {I_1 = 0; }  }
else if (I_1_char == '/') { if (I_1_source == "/") {I_1 = 0; }  }
else if (I_1_char == '!') { if (I_1_source == "!") {I_1 = 0; }  }
else if (I_1_char == '|') { if (I_1_source == "|") {I_1 = 0; }  }
else if (I_1_char == '&') { if (I_1_source == "&") {I_1 = 0; }  }
else if (I_1_char == '*') { if (I_1_source == "*") {I_1 = 1; }  }
else if (I_1_char == '%') { if (I_1_source == "%") {I_1 = 1; }  }
else if (I_1_char == '^') { if (I_1_source == "^") {I_1 = 1; }  }
else if (I_1_char == '?') { if (I_1_source == "?") {I_1 = 1; }  }
else if (I_1_char == ',') { if (I_1_source == ",") {I_1 = 1; }  }
else if (I_1_char == ')') { if (I_1_source == ")") {I_1 = 1; }  }
else if (I_1_char == ']') { if (I_1_source == "]") {I_1 = 1; }  }
else if (I_1_char == '(') { if (I_1_source == "(") {I_1 = 2; }  }
else if (I_1_char == '[') { if (I_1_source == "[") {I_1 = 2; }  }
switch(I_1){
case 0:
// For a pair such as '&&', this check skips the second character, and the cut then happens at the
// first, so 'a && b' gives 'a ' and '&& b'.
if (((("+-/|&").Contains(Single_symbol(AX_S_mask, AX_i - 1)) ))) {
continue;}
// The piece from the sign to the end goes to the front of the list, and text and mask are both
// shortened to what lies before the sign.
A_split.Insert(0, Substring(AX_S, AX_i, AX_S.Length - 1));
AX_S = Substring(AX_S, 0, AX_i - 1);
AX_S_mask = Substring(AX_S_mask, 0, AX_i - 1);
break;
case 1:
A_split.Insert(0, Substring(AX_S, AX_i, AX_S.Length - 1));
AX_S = Substring(AX_S, 0, AX_i - 1);
AX_S_mask = Substring(AX_S_mask, 0, AX_i - 1);
break;
case 2:
// An opening bracket stays with the text before it; only what follows goes to the list.
A_split.Insert(0, Substring(AX_S, AX_i + 1, AX_S.Length - 1));
AX_S = Substring(AX_S, 0, AX_i);
AX_S_mask = Substring(AX_S_mask, 0, AX_i); 
break;}
}
// Whatever is left before the first cut becomes the first piece. For 'f(a+b)' the pieces are 'f(',
// 'a', '+b' and ')'.
if (!("".Equals(AX_S))) {
A_split.Insert(0, AX_S); }
AX_i3 = 0;
int AX_passes = A_split.Count;
// Greedy rejoin as in M_Split_long_lines, except that here a joined pair may reach exactly 80
// characters. With the pieces above, 'f(' and 'a' join to 'f(a', which then takes in '+b'. The
// pass count bounds the loop.
for (int AX_pass = 0; AX_pass <= AX_passes; AX_pass++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((AX_i3 >= A_split.Count)) {
break;}
if ((A_split.get_str(AX_i3) + A_split.get_str(AX_i3 + 1)).Length <= 80) {
A_split.set_str(AX_i3, A_split.get_str(AX_i3) + A_split.get_str(AX_i3 + 1));
A_split.Delete(AX_i3 + 1);
}
else {
AX_i3 = AX_i3 + 1; } 
}
// Inserted last-first at X_Index + 1 so they keep their order. The original entry is then deleted
// and the first piece takes its index.
for (AX_i = A_split.Count - 1; AX_i >= 0; AX_i--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
X_A.Insert(X_Index + 1, A_split.get_str(AX_i));
}
X_A.Delete(X_Index);
} catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
return;
}
finally
{
A_split.Clear();
}
}
/// <summary>
/// Returns the part before the first '|', or the whole name when there is none: 'Edit1|x' gives
/// 'Edit1'.
/// </summary>
public static   string M_main_part(string X_Name)
{
string result = "";
if ((X_Name.Contains("|") )) {
result = Substring(X_Name, 0, Find_str(X_Name, "|") - 1);}
else {
result = X_Name; }
return result;}
/// <summary>
/// Turns text into a quoted literal, leaving it as it is when it already is one. Text containing
/// quotes is checked case by case, and any quotes left inside are replaced with '"#QU"'. Text
/// without quotes loses its trailing CR and LF and is wrapped, so 'abc\r\n' becomes '"abc"' and an
/// empty string becomes '""'.
/// </summary>
public static   string M_Quoted(string X_S)
{
string result = "";
int AX_i = 0;
int AX_j = 0;
var AX_Sqh = "";
try {
if ((X_S.Contains('"'.ToString()) )) {
AX_Sqh = C_String_functions.M_Trim(X_S);
// 'result' is the trimmed text without a leading '@' and is used only in the tests below. The
// returned text is built from AX_Sqh, which keeps the '@'.
result = C_String_functions.M_Trim(C_String_functions.M_Remove_starting(AX_Sqh, "@"));
AX_i = M_count_symbol(X_S, '"'.ToString());
// Exactly two quotes, one at each end: already a literal, returned trimmed.
if ((AX_i == 2 && ('"'.ToString()).Equals(Single_symbol(AX_Sqh, 0)) && ('"'.ToString()).Equals(Single_symbol(AX_Sqh, AX_Sqh.Length - 1)) )) {
return AX_Sqh;}
// With an '@' prefix the two quotes sit after it. Such text is kept when it ends with a quote or
// carries a '"._' suffix, so '@"abc"' and '"abc"._x' come back as they are.
if ((('"'.ToString()).Equals(Single_symbol(result, 0)) && AX_i == 2 )) {
if ((('"'.ToString()).Equals(Single_symbol(AX_Sqh, AX_Sqh.Length - 1)) || X_S.Contains('"'.ToString() + "._") )) {
return AX_Sqh;}} 
// A single opening quote gets its closing one: '"abc' becomes '"abc"'.
if ((('"'.ToString()).Equals(Single_symbol(result, 0)) && AX_i == 1 )) {
AX_Sqh = AX_Sqh + '"';
return AX_Sqh;}
// Text whose every line is one complete literal is kept as it is.
if ((M_is_quoted_lines_seq(result) )) {
return AX_Sqh;}
// Otherwise the missing outer quotes are added.
if (!(('"'.ToString()).Equals(Single_symbol(result, 0)))) {
AX_Sqh = '"' + AX_Sqh; }
if (!(('"'.ToString()).Equals(Single_symbol(result, result.Length - 1)))) {
AX_Sqh = AX_Sqh + '"'; }
// Each quote strictly between the two ends becomes '"#QU"'. Scanning from the right keeps
// unvisited positions valid as the string grows. 'say "hi"' first gets its opening quote and then
// becomes '"say "#QU"hi"'.
for (AX_j = AX_Sqh.Length - 2; AX_j > 0; AX_j--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((('"'.ToString()).Equals(Single_symbol(AX_Sqh, AX_j))) ) {
AX_Sqh = Substring(AX_Sqh, 0, AX_j - 1) + '"' + "#QU" + '"' + Substring(AX_Sqh, AX_j + 1, AX_Sqh.Length - 1); }
}
return AX_Sqh;
}
AX_Sqh = X_S;
for (AX_j = AX_Sqh.Length - 1; AX_j >= 0; AX_j--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// No quotes: CR and LF characters are stripped from the end before wrapping.
if (!("\r\n".Contains(Single_symbol(AX_Sqh, AX_j)))) {
break;}
AX_Sqh = Substring(AX_Sqh, 0, AX_j - 1);
}
AX_Sqh = '"' + AX_Sqh + '"';
return AX_Sqh;
} catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
return "";
}
}
/// <summary>
/// True when every line, split at LF and trimmed, starts and ends with a quote and holds exactly
/// two quotes, so each line is one simple literal. The lines '"a"' and '"b"' give true; a line
/// '"a"b"' gives false.
/// </summary>
public static   bool M_is_quoted_lines_seq(string X_S)
{
var A_lines = new DynAStr(); 
var AX_line = "";
bool result = false;
try {
A_lines.Delete_range(0, int.MaxValue);
C_String_functions.M_Split_to(X_S, A_lines, '\n'.ToString());
int AX_count = A_lines.Count;
for (int A_index = 0; A_index < AX_count; A_index++) {
AX_line = A_lines.get_str(A_index);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
AX_line = C_String_functions.M_Trim(AX_line);
if (!(('"'.ToString()).Equals(Single_symbol(AX_line, 0))) || !(('"'.ToString()).Equals(Single_symbol(AX_line, AX_line.Length - 1))) || !(M_count_symbol(AX_line, '"'.ToString()) == 2))
{
return result;}
}
result = true;
return result;}
finally
{
A_lines.Clear();
}
}
/// <summary>
/// Returns the content of a simple literal, and otherwise the trimmed input. A literal followed by
/// '._' is cut at the quote before the suffix, so '"abc"._x' gives 'abc'. Otherwise surrounding
/// quotes are stripped, but if a quote remains, as with '"a" + "b"', the trimmed original comes
/// back.
/// </summary>
public static   string M_Unquoted(string X_S)
{
string result = "";
int AX_i = 0;
result = C_String_functions.M_Trim(X_S);
// A position above 0 means '"._' lies after the opening quote.
AX_i = Find_str(result, '"'.ToString() + "._");
if (('"'.ToString()).Equals(Single_symbol(result, 0)) && AX_i > 0 ) {
result = Substring(result, 1, AX_i - 1);}
else if (('"'.ToString()).Equals(Single_symbol(result, 0)) && ('"'.ToString()).Equals(Single_symbol(result, result.Length - 1)) )
{
result = Substring(result, 1, result.Length - 1 - (1));} 
if ((result.Contains('"'.ToString()) )) {
result = C_String_functions.M_Trim(X_S); }
return result;}
/// <summary>
/// Builds a multi-line literal block in which each line becomes its own quoted literal and an '@'
/// line comes first. Text without quotes is first wrapped line by line. Single-line text, and text
/// already starting with '@', go to M_Quoted instead.
/// </summary>
public static   string M_dog_prefix_quoted(string X_S)
{
var A_lines = new DynAStr(); 
string AX_line = "";
string AX_Str = "";
string result = "";
try {
if (!((X_S.Contains('"'.ToString()) ))) {
A_lines.Delete_range(0, int.MaxValue);
C_String_functions.M_Split(A_lines, X_S, '\n'.ToString());
int AX_count = A_lines.Count;
for (int A_index = 0; A_index < AX_count; A_index++) {
AX_line = A_lines.get_str(A_index);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// A CR left at the end of a line by the split at LF is dropped before the quotes are added.
if ((('\r'.ToString()).Equals(Single_symbol(AX_line, AX_line.Length - 1))) ) {
AX_line = Substring(AX_line, 0, AX_line.Length - 1 - (1));} 
AX_Str = AX_Str + '\r' + '\n' + '"' + AX_line + '"';
}
// The joining loop puts CR LF before every line, so the leading one is removed.
if ((C_String_functions.M_Starting(AX_Str, "\r\n"))) {
AX_Str = Substring(AX_Str, ("\r\n").Length, AX_Str.Length - 1);} 
}
else {
AX_Str = X_S; } 
// Only multi-line text without an '@' prefix is built into an '@' block here.
if (!(C_String_functions.M_Starting(C_String_functions.M_TrimL(AX_Str), "@")) && (AX_Str.Contains('\n'.ToString()) ))
{
if ((C_String_functions.M_Starting(C_String_functions.M_TrimL(AX_Str), "@")) && M_is_quoted_lines_seq(C_String_functions.M_Trim(C_String_functions.M_Remove_starting(C_String_functions.M_TrimL(AX_Str), "@")))) {
AX_Str = C_String_functions.M_Trim(AX_Str);
result = AX_Str;
return result;} 
C_String_functions.M_Split_to(AX_Str, A_lines, '\n'.ToString());
int AX_count_n = A_lines.Count;
for (int A_index_n = 0; A_index_n < AX_count_n; A_index_n++) {
AX_line = A_lines.get_str(A_index_n);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
// Each line is right-trimmed, a leading CR is dropped, and the cleaned line is stored back before
// the literal test.
AX_line = C_String_functions.M_TrimR(AX_line);
if ((('\r'.ToString()).Equals(Single_symbol(AX_line, 0))) ) {
AX_line = Substring(AX_line, 1, AX_line.Length - 1);} 
A_lines.set_str(A_index_n, AX_line);
// A line that is not exactly one literal (two quotes, as first and last characters after trimming)
// has its quotes replaced by '"#QU"' and is wrapped in quotes: 'say "hi"' becomes '"say
// "#QU"hi"#QU""'.
if (!(M_count_symbol(AX_line, '"'.ToString()) == 2) || !(C_String_functions.M_Starting(C_String_functions.M_Trim(AX_line), '"'.ToString())) || !(C_String_functions.M_Ending(C_String_functions.M_Trim(AX_line), '"'.ToString())))
{
A_lines.set_str(A_index_n, '"' + C_String_functions.M_Replace_all(AX_line, '"'.ToString(), '"'.ToString() + "#QU" + '"') + '"');} 
}
AX_Str = "@" + '\r' + '\n' + C_String_functions.M_Merge(A_lines, "\r\n"); } 
else {
// M_Quoted receives the original X_S, not AX_Str.
AX_Str = M_Quoted(X_S); } 
result = AX_Str;
return result;}
catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
return "";
}
finally
{
A_lines.Clear();
}
}
/// <summary>
/// False for the non-visual classes {Dialog_dir}, {Dialog_file}, {Timer} and {Tray}; true for every
/// other class name, including names not known at all.
/// </summary>
public static   bool M_Is_visual(Ref_obj X_C)
{
bool result = false;
string[] A_passive = new string[4];
A_passive[0] = "{Dialog_dir}";
A_passive[1] = "{Dialog_file}";
A_passive[2] = "{Timer}";
A_passive[3] = "{Tray}";
result = !(ArrayContains(A_passive, (X_C.Obj as C_Info_control).F_Class)) ;
return result;}
/// <summary>
/// Formats a rectangle as '{x,y} &gt;=&gt; {right;bottom}', with a comma between the corner's
/// coordinates and a semicolon between the far ones. Right and bottom come from C_Geometry.M_Right
/// and M_Bottom.
/// </summary>
public static   string M_bounds_as_str(Ref_obj X_B)
{
string result = "";
result = "{" + Str(((X_B.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_X) + "," + Str(((X_B.Obj as C_Geometry.St_rect).f_Loc.Obj as C_Geometry.St_point).f_Y) + "} >=> {" + Str(C_Geometry.M_Right(X_B)) + ";" + Str(C_Geometry.M_Bottom(X_B)) + "}";
return result;}
/// <summary>
/// Draws 2-pixel dashes every 4 pixels, first horizontally along P1's y from P1.x to P2.x, then
/// vertically along P1's x from P1.y to P2.y. Equal y values give only the horizontal run, equal x
/// values only the vertical one; otherwise the two runs form an L at P1.
/// </summary>
public static   void M_Dotted_line(Ref_obj X_C, Ref_obj X_P1, Ref_obj X_P2)
{
double AX_i = 0;
int AX_k = 0;
var AX_P1 = C_Geometry.St_point.New(); 
var AX_P2 = C_Geometry.St_point.New(); 
double AX_j = 0;
var AX_P1_n = C_Geometry.St_point.New(); 
var AX_P2_n = C_Geometry.St_point.New(); 
try {
AX_i = (X_P1.Obj as C_Geometry.St_point).f_X;
int AX_end_x = RealAsInt((X_P2.Obj as C_Geometry.St_point).f_X) - 1;
// The integer counter only caps the loop; AX_i carries the real position, and the break stops at
// P2.x.
for (AX_k = RealAsInt((X_P1.Obj as C_Geometry.St_point).f_X); AX_k <= AX_end_x; AX_k++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((AX_i >= (X_P2.Obj as C_Geometry.St_point).f_X)) {
break;}
Object_assign_hard(ref AX_P1, C_Geometry.M_Pt(AX_i, (X_P1.Obj as C_Geometry.St_point).f_Y).Obj);
Object_assign_hard(ref AX_P2, C_Geometry.M_Pt(AX_i + 2, (X_P1.Obj as C_Geometry.St_point).f_Y).Obj);
((X_C.Obj as C_Canvas)).Do.M_Line(AX_P1, AX_P2);
// From P1 (0, 5) to P2 (10, 5) the dashes cover x 0 to 2, 4 to 6 and 8 to 10. A dash that starts
// before P2.x is drawn whole, so with P2.x = 9 the last one still ends at 10.
AX_i = AX_i + 4;
}
AX_j = (X_P1.Obj as C_Geometry.St_point).f_Y;
int AX_end_y = RealAsInt((X_P2.Obj as C_Geometry.St_point).f_Y) - 1;
for (AX_k = RealAsInt((X_P1.Obj as C_Geometry.St_point).f_Y); AX_k <= AX_end_y; AX_k++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((AX_j >= (X_P2.Obj as C_Geometry.St_point).f_Y)) {
break;}
Object_assign_hard(ref AX_P1_n, C_Geometry.M_Pt((X_P1.Obj as C_Geometry.St_point).f_X, AX_j).Obj);
Object_assign_hard(ref AX_P2_n, C_Geometry.M_Pt((X_P1.Obj as C_Geometry.St_point).f_X, AX_j + 2).Obj);
((X_C.Obj as C_Canvas)).Do.M_Line(AX_P1_n, AX_P2_n);
AX_j = AX_j + 4;
}
}
finally
{
AX_P1.Ref_dec_hard();
AX_P2.Ref_dec_hard();
AX_P1_n.Ref_dec_hard();
AX_P2_n.Ref_dec_hard();
}
}
/// <summary>
/// Converts color text to a color value. A '{system_color}.' prefix is removed first. Quoted system
/// names go through C_Canvas.M_System_color, plain names map to fixed values, and anything else is
/// read as hexadecimal.
/// </summary>
public static   int M_get_color(string X_C)
{
var A_system = ""; 
int AX_i = 0;
int result = 0;
A_system = C_String_functions.M_Remove_starting(X_C, "{system_color}.");
int name_code = -1;
string name = A_system;
char name_ch = (name+'\0')[0];
// System names keep their single quotes, so "'MENU'" matches and a bare MENU does not. Plain names
// are upper case and matched exactly, so 'red' falls to the hex branch and, reading only 'e' and
// 'd', gives 0xED.
if (name_ch == '\'') { if (name == "'ACTIVE_CAPTION'") {name_code = 0; }
else if (name == "'ACTIVE_GRADIENT'") {name_code = 1; }
else if (name == "'ACTIVE_BORDER'") {name_code = 2; }
else if (name == "'ACTIVE_TEXT'") {name_code = 3; }
else if (name == "'BUTTON'") {name_code = 4; }
else if (name == "'BUTTON_TEXT'") {name_code = 5; }
else if (name == "'BUTTON_HIGHLIGHT'") {name_code = 6; }
else if (name == "'BUTTON_SHADOW'") {name_code = 7; }
else if (name == "'DESKTOP'") {name_code = 8; }
else if (name == "'GRAY_TEXT'") {name_code = 9; }
else if (name == "'HELP'") {name_code = 10; }
else if (name == "'HELP_TEXT'") {name_code = 11; }
else if (name == "'INACTIVE_CAPTION'") {name_code = 12; }
else if (name == "'INACTIVE_GRADIENT'") {name_code = 13; }
else if (name == "'INACTIVE_BORDER'") {name_code = 14; }
else if (name == "'INACTIVE_TEXT'") {name_code = 15; }
else if (name == "'MENU'") {name_code = 16; }
else if (name == "'MENU_TEXT'") {name_code = 17; }
else if (name == "'MENU_HIGHLIGHT'") {name_code = 18; }
else if (name == "'SCROLLBAR'") {name_code = 19; }
else if (name == "'WINDOW'") {name_code = 20; }
else if (name == "'WINDOW_TEXT'") {name_code = 21; }
else if (name == "'WINDOW_FRAME'") {name_code = 22; }
}
else if (name_ch == 'W') { if (name == "WHITE") {name_code = 23; }  }
else if (name_ch == 'B') { if (name == "BLACK") {name_code = 24; }
else if (name == "BLUE") {name_code = 37; }
else if (name == "BROWN") {name_code = 41; }
}
else if (name_ch == 'M') { if (name == "MAROON") {name_code = 25; }  }
else if (name_ch == 'G') { if (name == "GREEN") {name_code = 26; }
else if (name == "GRAY") {name_code = 31; }
}
else if (name_ch == 'O') { if (name == "OLIVE") {name_code = 27; }
else if (name == "ORANGE") {name_code = 43; }
}
else if (name_ch == 'N') { if (name == "NAVY") {name_code = 28; }  }
else if (name_ch == 'P') { if (name == "PURPLE") {name_code = 29; }  }
else if (name_ch == 'T') { if (name == "TEAL") {name_code = 30; }  }
else if (name_ch == 'D') { if (name == "DK_GRAY") {name_code = 32; }
else if (name == "DK_BROWN") {name_code = 42; }
}
else if (name_ch == 'S') { if (name == "SILVER") {name_code = 33; }
else if (name == "SKY_BLUE") {name_code = 44; }
}
else if (name_ch == 'R') { if (name == "RED") {name_code = 34; }  }
else if (name_ch == 'L') { if (name == "LIME") {name_code = 35; }  }
else if (name_ch == 'Y') { if (name == "YELLOW") {name_code = 36; }  }
else if (name_ch == 'F') { if (name == "FUCHSIA") {name_code = 38; }  }
else if (name_ch == 'A') { if (name == "AQUA") {name_code = 39; }  }
else if (name_ch == 'C') { if (name == "CYAN") {name_code = 40; }  }
// System names 0 to 22 pass their case number straight to M_System_color, except WINDOW_TEXT,
// which passes the named constant SysColor_windowtext.
switch(name_code){
case 0:
result = C_Canvas.M_System_color(0);
break;
case 1:
result = C_Canvas.M_System_color(1);
break;
case 2:
result = C_Canvas.M_System_color(2);
break;
case 3:
result = C_Canvas.M_System_color(3);
break;
case 4:
result = C_Canvas.M_System_color(4);
break;
case 5:
result = C_Canvas.M_System_color(5);
break;
case 6:
result = C_Canvas.M_System_color(6);
break;
case 7:
result = C_Canvas.M_System_color(7);
break;
case 8:
result = C_Canvas.M_System_color(8);
break;
case 9:
result = C_Canvas.M_System_color(9);
break;
case 10:
result = C_Canvas.M_System_color(10);
break;
case 11:
result = C_Canvas.M_System_color(11);
break;
case 12:
result = C_Canvas.M_System_color(12);
break;
case 13:
result = C_Canvas.M_System_color(13);
break;
case 14:
result = C_Canvas.M_System_color(14);
break;
case 15:
result = C_Canvas.M_System_color(15);
break;
case 16:
result = C_Canvas.M_System_color(16);
break;
case 17:
result = C_Canvas.M_System_color(17);
break;
case 18:
result = C_Canvas.M_System_color(18);
break;
case 19:
result = C_Canvas.M_System_color(19);
break;
case 20:
result = C_Canvas.M_System_color(20);
break;
case 21:
result = C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext);
break;
case 22:
result = C_Canvas.M_System_color(22);
break;
case 23:
// Fixed colors carry a full alpha byte, with red in the low byte and blue in the third, as RED =
// 0xFF0000FF and BLUE = 0xFFFF0000 show. AQUA and CYAN give the same value.
result = unchecked((int)0xFFFFFFFF);
break;
case 24:
result = unchecked((int)0xFF000000);
break;
case 25:
result = unchecked((int)0xFF000080);
break;
case 26:
result = unchecked((int)0xFF008000);
break;
case 27:
result = unchecked((int)0xFF008080);
break;
case 28:
result = unchecked((int)0xFF800000);
break;
case 29:
result = unchecked((int)0xFF800080);
break;
case 30:
result = unchecked((int)0xFF808000);
break;
case 31:
result = unchecked((int)0xFF808080);
break;
case 32:
result = unchecked((int)0xFF404040);
break;
case 33:
result = unchecked((int)0xFFC0C0C0);
break;
case 34:
result = unchecked((int)0xFF0000FF);
break;
case 35:
result = unchecked((int)0xFF00FF00);
break;
case 36:
result = unchecked((int)0xFF00FFFF);
break;
case 37:
result = unchecked((int)0xFFFF0000);
break;
case 38:
result = unchecked((int)0xFFFF00FF);
break;
case 39:
result = unchecked((int)0xFFFFFF00);
break;
case 40:
result = unchecked((int)0xFFFFFF00);
break;
case 41:
result = unchecked((int)0xFF5050A0);
break;
case 42:
result = unchecked((int)0xFF303060);
break;
case 43:
result = unchecked((int)0xFF3399FF);
break;
case 44:
result = unchecked((int)0xFFF0CAA6);break;
default:
// The hex branch reads X_C itself, not the prefix-stripped name, and skips every character that is
// not a hex digit. '#FF8000' gives 0xFF8000, and an empty or digit-free string gives 0.
int AX_last = X_C.Length - 1;
for (AX_i = 0; AX_i <= AX_last; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
int I_3 = -1;
string I_3_source = (Single_symbol(X_C, AX_i));
if (I_3_source.Length == 1 && "0123456789".Contains(I_3_source)) {I_3 = 0; }
else if (I_3_source.Length == 1 && "ABCDEF".Contains(I_3_source)) {I_3 = 1; }
else if (I_3_source.Length == 1 && "abcdef".Contains(I_3_source)) {I_3 = 2; }
switch(I_3){
case 0:
// Subtraction binds tighter than '|', so the digit value is computed first and ORed into the four
// low bits freed by the shift: '1A' gives 1, then 16 | 10 = 26.
result = ShiftLeft(result, 4) | C_String_functions.M_Ord(Single_symbol(X_C, AX_i)) - C_String_functions.M_Ord("0");
break;
case 1:
result = ShiftLeft(result, 4) | C_String_functions.M_Ord(Single_symbol(X_C, AX_i)) - C_String_functions.M_Ord("A") + 10;
break;
case 2:
result = ShiftLeft(result, 4) | C_String_functions.M_Ord(Single_symbol(X_C, AX_i)) - C_String_functions.M_Ord("a") + 10;
break;}
}
break;}
return result;}
/// <summary>
/// Compares X_Sym with each one-character piece of X_S, so only a one-character X_Sym can ever
/// match. The quoting helpers call it with '"' to count quotes.
/// </summary>
public static   int M_count_symbol(string X_S, string X_Sym)
{
int AX_i = 0;
int AX_result = 0;
for (AX_i = 0; AX_i <= X_S.Length - 1; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((X_Sym.Equals(Single_symbol(X_S, AX_i))) ) {
AX_result = AX_result + 1; }
}
return AX_result;}
/// <summary>
/// Adds a missing quote on lines that open or close a literal with only one of the two ends.
/// Single-line text is returned unchanged when it has no quote or an even number of quotes. A
/// leading "@" is kept aside and put back. The original text is returned when nothing had to
/// change, so line endings are preserved then.
/// </summary>
public static   string M_fix_quotations_balance(string X_S)
{
var A_lines = new DynAStr(); 
var AX_line = "";
string AX_result = "";
int AX_k = 0;
bool AX_fixed = false;
int AX_i = 0;
var AX_prefix = "";
string result = "";
try {
// Single-line text without quotes needs nothing.
if (!((X_S.Contains('\n'.ToString()) ) ) && !((X_S.Contains('"'.ToString()) ) ))
{
result = X_S;
return result;} 
// Single-line text with an even number of quotes (Safe_rest by 2 gives 0) comes back as it is;
// only multi-line text or an odd count goes on.
if (!((X_S.Contains('\n'.ToString()) ) ) && Safe_rest(M_count_symbol(X_S, '"'.ToString()), 2) == 0)
{
result = X_S;
return result;} 
A_lines.Delete_range(0, int.MaxValue);
C_String_functions.M_Split(A_lines, X_S, '\n'.ToString());
// An '@' on the first line is set aside during the line checks and put back in front when the text
// is rebuilt.
if ((C_String_functions.M_Starting(C_String_functions.M_Trim(A_lines.get_str(0)), "@")) ) {
AX_prefix = "@";
A_lines.set_str(0, C_String_functions.M_Remove_starting(C_String_functions.M_TrimL(A_lines.get_str(0)), "@"));
} 
int AX_count = A_lines.Count;
for (int A_index = 0; A_index < AX_count; A_index++) {
AX_line = A_lines.get_str(A_index);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if (!(AX_line.Contains('"'.ToString()))) {
continue;}
// A line where '"._' is followed by an identifier is left alone. AX_k, the position of '"._' plus
// 3, is the first character after the suffix marker.
if ((AX_line.Contains('"'.ToString() + "._") )) {
AX_k = Find_str(AX_line, '"'.ToString() + "._") + 3;
if ((C_Ide_source.M_Is_ident(Substring(AX_line, AX_k, AX_line.Length - 1)) )) {
continue;}} 
AX_line = C_String_functions.M_TrimR(AX_line);
// A line that, after trimming, starts and ends with a quote and is longer than one character is
// left alone.
if ((C_String_functions.M_Starting(C_String_functions.M_TrimL(AX_line), '"'.ToString()) && C_String_functions.M_TrimL(AX_line).Length > 1 && ('"'.ToString()).Equals(Single_symbol(AX_line, AX_line.Length - 1)) )) {
continue;}
// A line ending in a quote but not starting with one gets a leading quote on its right-trimmed
// copy: 'abc"' becomes '"abc"'. A line with quotes only in its middle is left as it is.
if (!(C_String_functions.M_Starting(C_String_functions.M_TrimL(AX_line), '"'.ToString()))) {
if ((('"'.ToString()).Equals(Single_symbol(AX_line, AX_line.Length - 1))) ) {
A_lines.set_str(A_index, '"' + AX_line);
AX_fixed = true;
} }
else {
// A line starting with a quote but not ending with one, or a lone quote, gets a closing quote:
// '"abc' becomes '"abc"'.
A_lines.set_str(A_index, A_lines.get_str(A_index) + '"');
AX_fixed = true;} 
}
// When nothing changed, the input comes back exactly, original line breaks included.
if (!(AX_fixed)) {
result = X_S;
return result;} 
// Rebuilt with CR LF between lines and the saved '@' in front.
AX_result = AX_prefix + A_lines.get_str(0);
int AX_last = A_lines.Count - 1;
for (AX_i = 1; AX_i <= AX_last; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
AX_result = AX_result + '\r' + '\n' + A_lines.get_str(AX_i);
}
result = AX_result;
return result;}
catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
return "";
}
finally
{
A_lines.Clear();
}
}
/// <summary>
/// Keeps only hex digits and '_' from X_S, in order, and returns '0' when none remain: '#FF_80'
/// gives 'FF_80' and 'xyz' gives '0'.
/// </summary>
public static   string M_hex_value(string X_S)
{
int AX_i = 0;
string AX_hex_val = "";
try {
for (AX_i = 0; AX_i <= X_S.Length - 1; AX_i++) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((("0123456789_ABCDEFabcdef").Contains(Single_symbol(X_S, AX_i)) )) {
AX_hex_val = AX_hex_val + Single_symbol(X_S, AX_i); }
}
if (("".Equals(AX_hex_val))) {
AX_hex_val = "0"; } 
return AX_hex_val;}
catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
return "";
}
}
/// <summary>
/// Removes every space and tab, inside literals too; scanning from the end keeps the remaining
/// positions valid. 'a b' followed by a tab and 'c' gives 'abc'.
/// </summary>
public static   string M_remove_sp(string X_S)
{
string result = "";
result = X_S;
for (int AX_i = X_S.Length - 1; AX_i >= 0; AX_i--) {
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((('\t' + " ").Contains(Single_symbol(X_S, AX_i)) )) {
result = Substring(result, 0, AX_i - 1) + Substring(result, AX_i + 1, result.Length - 1); }
}
return result;}
/// <summary>
/// Adds X_Class to the first line of X_Out that ends with '.'. The '.' is removed, the line is
/// trimmed and ', ' is added. The class and ' .' then follow on the same line when it stays under
/// 80 characters, otherwise on a new line indented by 8 spaces. 'A, B .' becomes 'A, B, C .'.
/// </summary>
public static   void M_provide_import_in_Ex(ArrayStr X_Out, string X_Class)
{
var AX_S = "";
int AX_j = 0;
try {
int AX_count = X_Out.Count;
// If no line ends with '.', AX_j stays 0 and the first line is the one edited.
for (int A_index = 0; A_index < AX_count; A_index++) {
AX_S = X_Out.get_str(A_index);
if ((global_activity_counter = global_activity_counter - 1) < 0) 
{check_long_operation();}
if ((('.'.ToString()).Equals(Single_symbol(AX_S, AX_S.Length - 1))) ) {
AX_j = A_index;
break;} 
}
// Drops the final character, the '.', and trims before adding ', '.
X_Out.set_str(AX_j, C_String_functions.M_Trim(Substring(X_Out.get_str(AX_j), 0, X_Out.get_str(AX_j).Length - 1 - (1))) + ", ");
// The test counts the line, the class name and two more characters.
if ((X_Out.get_str(AX_j).Length + X_Class.Length + 2 < 80 )) {
X_Out.set_str(AX_j, X_Out.get_str(AX_j) + X_Class + " .");}
else {
X_Out.Insert(AX_j+1, C_String_functions.M_Repeat(" ", 8) + X_Class + " ."); } 
} catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
}
}
/// <summary>
/// Adds one declaration line for a control whose value is stored: {Checkbox} as BOOL, {Edit} as
/// STR, {Memo} as a STR array, {Combo} and {Listbox} as INT, and {Date_picker} as
/// {Date_time}.{date_time}. A name containing 'as_str' in any letter case makes the Memo, Combo or
/// Listbox entry a plain STR. Other classes add nothing, and the full F_Name is used.
/// </summary>
public static   void M_declare_field(ArrayStr X_Out, Ref_obj X_C)
{
try {int I_4 = -1;
string I_4_source = ((X_C.Obj as C_Info_control)).F_Class;
char I_4_char = (I_4_source+'\0')[0];
if (I_4_char == '{') { if (I_4_source == "{Checkbox}") {I_4 = 0; }
else if (I_4_source == "{Edit}") {I_4 = 1; }
else if (I_4_source == "{Memo}") {I_4 = 2; }
else if (I_4_source == "{Combo}") {I_4 = 3; }
else if (I_4_source == "{Listbox}") {I_4 = 4; }
else if (I_4_source == "{Date_picker}") {I_4 = 5; }
}
switch(I_4){
case 0:
X_Out.Add("    BOOL " + ((X_C.Obj as C_Info_control)).F_Name);
break;
case 1:
X_Out.Add("    STR  " + ((X_C.Obj as C_Info_control)).F_Name);
break;
case 2:
if ((C_String_functions.M_Lower(((X_C.Obj as C_Info_control)).F_Name) ).Contains("as_str")) {
X_Out.Add("    STR  " + ((X_C.Obj as C_Info_control)).F_Name);}
else {
X_Out.Add("    STR  " + ((X_C.Obj as C_Info_control)).F_Name + "[]"); } 
break;
case 3:
if ((C_String_functions.M_Lower(((X_C.Obj as C_Info_control)).F_Name) ).Contains("as_str")) {
X_Out.Add("    STR  " + ((X_C.Obj as C_Info_control)).F_Name);}
else {
X_Out.Add("    INT  " + ((X_C.Obj as C_Info_control)).F_Name); } 
break;
case 4:
if ((C_String_functions.M_Lower(((X_C.Obj as C_Info_control)).F_Name) ).Contains("as_str")) {
X_Out.Add("    STR  " + ((X_C.Obj as C_Info_control)).F_Name);}
else {
X_Out.Add("    INT  " + ((X_C.Obj as C_Info_control)).F_Name); } 
// A multi-select listbox gets '[]' on the line just added, after either STR or INT, so
// 'Items_as_str' becomes 'STR  Items_as_str[]'.
if ((((X_C.Obj as C_Info_control)).F_Multiselect)) {
X_Out.set_str(X_Out.Count - 1, X_Out.get_str(X_Out.Count - 1) + "[]");} 
break;
case 5:
X_Out.Add("    {Date_time}.{date_time} " + ((X_C.Obj as C_Info_control)).F_Name);
break;}
} catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
}
}
/// <summary>
/// Adds a dashed separator line naming the class and name, then code that copies the stored St
/// value back into the control named by M_short_name. This is Set_checked for a checkbox, Set_text
/// for edits and memos (a memo array is merged with #NL), Select for combos, Select_item for
/// listboxes and Set_date for date pickers. For 'as_str' names the stored text is first looked up
/// with Find. Other classes get only the separator.
/// </summary>
public static   void M_take_field(ArrayStr X_Out, Ref_obj X_C)
{
try {X_Out.Add("-------------------------------------- '" + ((X_C.Obj as C_Info_control)).F_Class + " " + ((X_C.Obj as C_Info_control)).F_Name + "'");
int I_5 = -1;
string I_5_source = ((X_C.Obj as C_Info_control)).F_Class;
char I_5_char = (I_5_source+'\0')[0];
if (I_5_char == '{') { if (I_5_source == "{Checkbox}") {I_5 = 0; }
else if (I_5_source == "{Edit}") {I_5 = 1; }
else if (I_5_source == "{Memo}") {I_5 = 2; }
else if (I_5_source == "{Combo}") {I_5 = 3; }
else if (I_5_source == "{Listbox}") {I_5 = 4; }
else if (I_5_source == "{Date_picker}") {I_5 = 5; }
}
switch(I_5){
case 0:
X_Out.Add("    F." + M_short_name(X_C) + ".Set_checked(St." + M_short_name(X_C) + ")");
break;
case 1:
X_Out.Add("    F." + M_short_name(X_C) + ".Set_text(St." + M_short_name(X_C) + ")");
break;
case 2:
if ((C_String_functions.M_Lower(((X_C.Obj as C_Info_control)).F_Name) ).Contains("as_str")) {
X_Out.Add("    F." + M_short_name(X_C) + ".Set_text(St." + M_short_name(X_C) + ")");}
else {
X_Out.Add("    F." + M_short_name(X_C) + ".Set_text(St." + M_short_name(X_C) + "[].Merge(#NL))"); } 
break;
case 3:
if ((C_String_functions.M_Lower(((X_C.Obj as C_Info_control)).F_Name) ).Contains("as_str")) {
X_Out.Add("    F." + M_short_name(X_C) + ".Select(" + M_short_name(X_C) + ".Find(St." + M_short_name(X_C) + "))");}
else {
X_Out.Add("    F." + M_short_name(X_C) + ".Select(St." + M_short_name(X_C) + ")"); } 
break;
case 4:
// A single-select listbox needs one Select_item call; the break leaves the switch before the
// multi-select code.
if (!(((X_C.Obj as C_Info_control)).F_Multiselect)) {
if ((C_String_functions.M_Lower(((X_C.Obj as C_Info_control)).F_Name) ).Contains("as_str")) {
X_Out.Add("    F." + M_short_name(X_C) + ".Select_item(" + M_short_name(X_C) + ".Find(St." + M_short_name(X_C) + "), TRUE)");}
else {
X_Out.Add("    F." + M_short_name(X_C) + ".Select_item(St." + M_short_name(X_C) + ", TRUE)");} 
break;} 
// A multi-select listbox first has its selection reset, then a FOR loop over the stored array
// selects each item, closed by a ';' line.
X_Out.Add("    " + M_short_name(X_C) + ".Reset_sel");
X_Out.Add("    FOR it IN St." + M_short_name(X_C) + "[] :");
if ((C_String_functions.M_Lower(((X_C.Obj as C_Info_control)).F_Name) ).Contains("as_str")) {
X_Out.Add("        " + M_short_name(X_C) + ".Select_item(" + M_short_name(X_C) + ".Find([it]), TRUE)"); }
else {
X_Out.Add("        " + M_short_name(X_C) + ".Select_item(it, TRUE)"); } 
X_Out.Add("    ;");
break;
case 5:
X_Out.Add("    " + M_short_name(X_C) + ".Set_date(St." + M_short_name(X_C) + ")");
break;}
} catch(OutOfMemoryException AL_exception)
{
Any_exception(AL_exception);
if (Recursion_counter > 1) { throw;}
}
}
/// <summary>
/// Shortens a control name for generated code. Backslashes become '|', spaces are removed, and the
/// part before the first '|' is kept, so 'Name \ alias' gives 'Name'.
/// </summary>
public static   string M_short_name(Ref_obj X_C)
{
string result = "";
result = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(((X_C.Obj as C_Info_control)).F_Name, "\\", "|"), " ", "");
if ((result.Contains("|") )) {
result = Substring(result, 0, Find_str(result, "|") - 1);}  
return result;}
}}
