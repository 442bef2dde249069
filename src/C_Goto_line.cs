/*
 * Describes a form class with five extra reference fields and answers index-based questions about
 * all 54 of its fields: inherited ones, its own, and the static DATA array. A generic caller gets
 * a field's name from RTTI_object_field_name and asks RTTI_object_info_field for its type code,
 * dimensions, sizes and read permission. It then reads strings through RTTI_object_get_string or
 * writes through the typed setters, which return true only when the index names a field of that
 * type. New builds a working instance and fills every field with defaults. init_class_C_Goto_line
 * must run first to create the NONE and dummy placeholders, whose method objects are the no-op
 * Noneclass_C_Goto_line.
 */
#pragma warning disable 109, 162, 219, 414
namespace AL4_project {
 //=== class Goto_line/C_Goto_line
 public class C_Goto_line: C_Form
 {
  public static int First_localize_item = 190;
  
  /// <summary>
  /// Shared placeholder instance set by init_class_C_Goto_line and null until then. Its hard link
  /// count is -1, Is_NONE_object is true, and its write target is DummyObj_C_Goto_line.
  /// </summary>
  public static C_Goto_line NoneObj_C_Goto_line;
  /// <summary>
  /// Second placeholder, also built without field defaults. Writes made through
  /// NoneObj_C_Goto_line.Write land here instead of on the shared NONE object.
  /// </summary>
  public static C_Goto_line DummyObj_C_Goto_line;
  
  //field attributes
  public AL4.Ref_obj F_Main_;
  public AL4.Ref_obj F_Line_num;
  public AL4.Ref_obj F_History;
  public AL4.Ref_obj F_Jump;
  public AL4.Ref_obj F_Cancel;
  
  
  
 /// <summary>
 /// Fixed class code for this type, returned the same for every instance, NONE and dummy
 /// placeholders included.
 /// </summary>
 public override int RTTI_object_type()
 {return 39;}
 
 /// <summary>
 /// Upper bound for the index argument of every RTTI method below: valid indices are 0 to 53.
 /// Adding or removing a field means changing this count and the matching case in every switch, or
 /// indices fall out of step between name, info, get and set.
 /// </summary>
 public override int RTTI_object_field_count() {return 54;}
 
 /// <summary>
 /// Maps an index to the field name by a flat switch. Indices 0 to 47 are fields this class
 /// inherits, because they are not declared here but are assigned by Do_init_fields.
 /// </summary>
 public override string RTTI_object_field_name(int index)
 {switch ( index ) {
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
 case 48: return "Main_";
 // Indices 48 to 52 are this class's own fields, F_Main_ through F_Cancel, in the order they are
 // declared.
 case 49: return "Line_num";
 case 50: return "History";
 case 51: return "Jump";
 case 52: return "Cancel";
 // Index 53 names the static DATA field again, and RTTI_object_info_field describes it exactly as
 // it describes index 47.
 case 53: return "DATA";
 // Any index outside 0 to 53, negative ones included, gets an empty name rather than an exception.
 default: return "";/*impossible*/}}
 
 // The codes RTTI_object_info_field answers with (What 0..4; What 3 gives the read permission).
 enum CS_obj_ftype_info { obj_fty_data_type = 0, obj_dim_count = 1, obj_array_dim1_size = 2, obj_reads_non_internals = 3, obj_current_array_size = 4 }
 /// <summary>
 /// The two answers given for What 3. For example, index 4 (in_construct) answers fa_none, so it is
 /// not readable through this table even though RTTI_object_set_bool still writes it.
 /// </summary>
 enum CS_access_permissions { fa_none = 0, fa_allow = 1 }
 /// <summary>
 /// Nested switch: the outer one picks the field by index, the inner one picks the question by
 /// What. An unknown What leaves the inner switch, the break leaves the outer one, and the method
 /// returns 0. An unknown index also returns 0. Scalar fields answer dimension count 0 and current
 /// size 0. Array fields answer dimension count 1 and read their live Count, so the answer changes
 /// as the array grows.
 /// </summary>
 public override int RTTI_object_info_field(int index,int What)
 {switch ( index ) {
 case 0: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 // Child is a one-dimensional array with first-dimension size 0 and a live size taken from
 // F_Child.Count. The same pattern holds for local_monitors, columns, aliases, grayable and
 // can_hide.
 case 1: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 12;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  // Reads the count at call time, so for a form holding three children, What 4 returns 3.
  case (int)CS_obj_ftype_info.obj_current_array_size: return F_Child.Count;} break;
 case 2: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 3: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 9;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 // in_construct and local_window_handle are the first fields whose read permission is fa_none.
 // Fields 12 to 17, 19 to 23 and 28 to 36 are also reported fa_none.
 case 4: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 5: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 6: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 7: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 8: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 9: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 10: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 11: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 12: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 134;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 13: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 134;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return F_local_monitors.Count;} break;
 case 14: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 134;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 15: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 12;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 16: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 17: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 113;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 18: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 19: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 11;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 20: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 21: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 22: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return F_columns.Count;} break;
 case 23: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return F_aliases.Count;} break;
 case 24: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 25: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 21;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 26: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 21;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 27: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 122;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 28: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 29: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 30: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 31: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 119;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 32: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 33: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 34: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 35: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 12;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return F_grayable.Count;} break;
 case 36: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 12;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return F_can_hide.Count;} break;
 case 37: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 38: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 3;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 39: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 119;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 40: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 41: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 58;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 42: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 43: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 120;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 44: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 11;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_none;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 45: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 1;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 46: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 // DATA answers first-dimension size 1 where the dynamic arrays answer 0, which matches the
 // one-element FixAStr built in the static constructor. Its current size is DATA.Count from the
 // shared static field, not from any instance state.
 case 47: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 1;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return DATA.Count;} break;
 case 48: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 6;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 49: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 59;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 50: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 22;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 51: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 21;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 case 52: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 21;
  case (int)CS_obj_ftype_info.obj_dim_count: return 0;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 0;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return 0;} break;
 // Gives the same answers as index 47 for every What, since both indices refer to the same static
 // DATA.
 case 53: switch ( What ) {
  case (int)CS_obj_ftype_info.obj_fty_data_type: return 5;
  case (int)CS_obj_ftype_info.obj_dim_count: return 1;
  case (int)CS_obj_ftype_info.obj_array_dim1_size: return 1;
  case (int)CS_obj_ftype_info.obj_reads_non_internals: return (int)CS_access_permissions.fa_allow;
  case (int)CS_obj_ftype_info.obj_current_array_size: return DATA.Count;} break;}
 // Reached for an index outside 0 to 53 or a What outside 0 to 4. A caller cannot tell these apart
 // from a real answer of 0.
 return 0;} /*RTTI_object_info_field*/
 
 /// <summary>
 /// Returns the stored value only for the scalar string fields: indices 0, 6, 20, 24, 40 and 46,
 /// which are those with type code 5 and dimension count 0 in the info table. Every other index,
 /// including the string arrays aliases and DATA, returns an empty string. Index_in_array is not
 /// consulted, so array elements cannot be read this way.
 /// </summary>
 public override string RTTI_object_get_string(int index,int Index_in_array)
 {switch ( index ) {
 case 0: return (string)(F_Alias);
 case 1: return "";
 case 2: return "";
 case 3: return "";
 case 4: return "";
 case 5: return "";
 case 6: return (string)(F_local_caption);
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
 case 20: return (string)(F_menu_alias);
 case 21: return "";
 case 22: return "";
 case 23: return "";
 case 24: return (string)(F_Current_column);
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
 case 40: return (string)(F_Alias_current_event);
 case 41: return "";
 case 42: return "";
 case 43: return "";
 case 44: return "";
 case 45: return "";
 case 46: return (string)(F_Answer);
 case 47: return "";
 case 48: return "";
 case 49: return "";
 case 50: return "";
 case 51: return "";
 case 52: return "";
 case 53: return "";
 default: return "";/*impossible*/}} /*RTTI_object_get_string*/
 
 /// <summary>
 /// Assigns Value and returns true for the thirteen indices whose info type code is 1 (4, 7, 8, 9,
 /// 16, 18, 21, 29, 32, 34, 37, 42, 45). Every other index returns false without changing anything.
 /// Writes ignore the read permission: index 16 is reported fa_none yet is still set here.
 /// Index_in_array is not used.
 /// </summary>
 public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
 {switch ( index ) {
 case 0: return false;
 case 1: return false;
 case 2: return false;
 case 3: return false;
 case 4: F_in_construct = (bool)(Value); return true;
 case 5: return false;
 case 6: return false;
 case 7: F_No_frame = (bool)(Value); return true;
 case 8: F_No_borders = (bool)(Value); return true;
 case 9: F_Custom_colors = (bool)(Value); return true;
 case 10: return false;
 case 11: return false;
 case 12: return false;
 case 13: return false;
 case 14: return false;
 case 15: return false;
 case 16: F_local_form_visible = (bool)(Value); return true;
 case 17: return false;
 case 18: F_Closed = (bool)(Value); return true;
 case 19: return false;
 case 20: return false;
 case 21: F_tracking_menu_sel = (bool)(Value); return true;
 case 22: return false;
 case 23: return false;
 case 24: return false;
 case 25: return false;
 case 26: return false;
 case 27: return false;
 case 28: return false;
 case 29: F_any_change_handling = (bool)(Value); return true;
 case 30: return false;
 case 31: return false;
 case 32: F_need_any_change = (bool)(Value); return true;
 case 33: return false;
 case 34: F_any_change_while_suspended = (bool)(Value); return true;
 case 35: return false;
 case 36: return false;
 case 37: F_Can_stop_long_operation = (bool)(Value); return true;
 case 38: return false;
 case 39: return false;
 case 40: return false;
 case 41: return false;
 case 42: F_loaded_bounds = (bool)(Value); return true;
 case 43: return false;
 case 44: return false;
 case 45: F_Ready = (bool)(Value); return true;
 case 46: return false;
 case 47: return false;
 case 48: return false;
 case 49: return false;
 case 50: return false;
 case 51: return false;
 case 52: return false;
 case 53: return false;
 default: return false;}} /*RTTI_object_set_bool*/
 
 /// <summary>
 /// Stores Value directly for indices 2, 5, 10, 11, 28, 30, 33 and 38. For indices 17, 31, 39 and
 /// 43 it narrows Value with a byte cast, so in an unchecked context a Value of 300 is stored as
 /// 44. Every other index returns false and leaves the object unchanged.
 /// </summary>
 public override bool RTTI_object_set_int(int index,int Value,int Index_in_array)
 {switch ( index ) {
 case 0: return false;
 case 1: return false;
 case 2: F_Handle = (int)(Value); return true;
 case 3: return false;
 case 4: return false;
 case 5: F_local_window_handle = (int)(Value); return true;
 case 6: return false;
 case 7: return false;
 case 8: return false;
 case 9: return false;
 case 10: F_Custom_foreground = (int)(Value); return true;
 case 11: F_Custom_background = (int)(Value); return true;
 case 12: return false;
 case 13: return false;
 case 14: return false;
 case 15: return false;
 case 16: return false;
 case 17: F_reason_closing = (byte)(Value); return true;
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
 case 28: F_count_sel_change = (int)(Value); return true;
 case 29: return false;
 case 30: F_level_event = (int)(Value); return true;
 case 31: F_level_inc_on_event_kind = (byte)(Value); return true;
 case 32: return false;
 case 33: F_suspended_count = (int)(Value); return true;
 case 34: return false;
 case 35: return false;
 case 36: return false;
 case 37: return false;
 case 38: F_In_long_operation = (int)(Value); return true;
 case 39: F_Current_event = (byte)(Value); return true;
 case 40: return false;
 case 41: return false;
 case 42: return false;
 case 43: F_local_form_state = (byte)(Value); return true;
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
 default: return false;}} /*RTTI_object_set_int*/
 
 /// <summary>
 /// Every index, in range or not, returns false, because no field of this class accepts a double
 /// through this path.
 /// </summary>
 public override bool RTTI_object_set_real(int index,double Value,int Index_in_array)
 {switch ( index ) {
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
 default: return false;}} /*RTTI_object_set_real*/
 
 /// <summary>
 /// String fields break out of the switch to the final return true after the assignment; every
 /// other index returns false.
 /// </summary>
 public override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
 {switch ( index ) {
 case 0: F_Alias = (string)(Value); break;
 case 1: return false;
 case 2: return false;
 case 3: return false;
 case 4: return false;
 case 5: return false;
 case 6: F_local_caption = (string)(Value); break;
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
 case 20: F_menu_alias = (string)(Value); break;
 case 21: return false;
 case 22: return false;
 case 23: return false;
 case 24: F_Current_column = (string)(Value); break;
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
 case 40: F_Alias_current_event = (string)(Value); break;
 case 41: return false;
 case 42: return false;
 case 43: return false;
 case 44: return false;
 case 45: return false;
 case 46: F_Answer = (string)(Value); break;
 case 47: return false;
 case 48: return false;
 case 49: return false;
 case 50: return false;
 case 51: return false;
 case 52: return false;
 case 53: return false;
 default: return false;}
 // Reached only after one of the six string assignments, so a true result means a field was
 // changed. Index 23 (aliases) is string-typed but is an array and returns false.
 return true;} /*RTTI_object_set_string*/
 
 /// <summary>
 /// Typed view of the inherited write field. For ordinary instances New and New_nofields set it to
 /// the object itself. For NoneObj_C_Goto_line, init_class_C_Goto_line sets it to the dummy. The
 /// getter's cast throws InvalidCastException if write holds an object of another type.
 /// </summary>
 public C_Goto_line Write
 {
  get
  {
   return (C_Goto_line)write;
  }
  set
  {
   write = value;
  }
 }
 
 /// <summary>
 /// Construction order: the object is created, it gets a hard link (second argument 0) and a weak
 /// link (1), its write target is set to itself, and only then does Do_init_fields fill the fields.
 /// The caller receives the hard link, not the object, and reaches the object through its Obj
 /// member, as New_owned does.
 /// </summary>
 public static AL4.Ref_obj New()
 {
  C_Goto_line Result;
  Result = new C_Goto_line();
  Result.hard_link = new AL4.Ref_obj(Result,0);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  Do_init_fields(Result);
  return Result.hard_link;
 } /*New*/
 
 /// <summary>
 /// Gives every field, inherited and own, a defined starting value. References start as the
 /// hard_link of the related class's NONE object rather than null, so those classes' init routines
 /// must have run before the first call. Otherwise reading hard_link on a still-null static throws
 /// NullReferenceException. Object arrays start as new DynAObjHard instances built with their
 /// element class's NONE link. The rectangle and key-info fields are created through their own New
 /// calls.
 /// </summary>
 public static void Do_init_fields(C_Goto_line Result)
 {
   Result.F_Alias = "";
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
   // The only boolean field that starts as true; every other flag set here starts false.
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
   Result.F_Main_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
   Result.F_Line_num = C_Edit.NoneObj_C_Edit.hard_link;
   Result.F_History = C_Listbox.NoneObj_C_Listbox.hard_link;
   Result.F_Jump = C_Button.NoneObj_C_Button.hard_link;
   Result.F_Cancel = C_Button.NoneObj_C_Button.hard_link;
 } /*Do_init_fields*/
 /// <summary>
 /// Builds an instance without calling Do_init_fields, so fields keep whatever the constructors
 /// left. The hard link is created with second argument 2, where New uses 0. init_class_C_Goto_line
 /// uses this to build the NONE and dummy placeholders.
 /// </summary>
 public static AL4.Ref_obj New_nofields()
 {
  C_Goto_line Result;
  Result = new C_Goto_line();
  Result.hard_link = new AL4.Ref_obj(Result,2);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  return Result.hard_link;
 } /*New_nofields*/

 /// <summary>
 /// Builds a fully initialised instance through New and then calls Owned_by with the given owner on
 /// the object behind the returned hard link. The hard link is returned as from New.
 /// </summary>
 public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
 {
  AL4.Ref_obj Result;
  Result = New();
  Result.Obj.Owned_by ( owner );
  return Result;
 } /*New_owned*/

 /// <summary>
 /// Must run once before NoneObj_C_Goto_line, DummyObj_C_Goto_line or NONE_obj_instance is used,
 /// and before any Do_init_fields that defaults a field to this class's NONE object. The order
 /// matters: the dummy has to exist before the NONE object's write is redirected to it. Both
 /// placeholders then have the method object their constructor made replaced with
 /// Noneclass_C_Goto_line.
 /// </summary>
 public static void init_class_C_Goto_line()
 {
  NoneObj_C_Goto_line = (C_Goto_line)New_nofields().Obj;
  // Gives the NONE placeholder's hard link a count of -1. New and New_nofields never set this
  // value on the links they create.
  NoneObj_C_Goto_line.hard_link.Count = -1;
  NoneObj_C_Goto_line.Is_NONE_object = true;
  DummyObj_C_Goto_line = (C_Goto_line)New_nofields().Obj;
  NoneObj_C_Goto_line.write = DummyObj_C_Goto_line;
  // Replaces the Methods_C_Goto_line each constructor created, so method calls on either
  // placeholder reach the empty overrides in Noneclass_C_Goto_line.
  NoneObj_C_Goto_line.DO = new Noneclass_C_Goto_line(NoneObj_C_Goto_line);
  DummyObj_C_Goto_line.DO = new Noneclass_C_Goto_line(DummyObj_C_Goto_line);
 } /*init_class_C_Goto_line*/

 /// <summary>
 /// Returns the parent class's NONE object, not this class's. It is null if C_Form's init routine
 /// has not run.
 /// </summary>
 public override AL4.AL4_object NONE_base_obj()  {return C_Form.NoneObj_C_Form;}

 /// <summary>
 /// Returns this class's NONE placeholder through its hard link. It throws NullReferenceException
 /// if init_class_C_Goto_line has not run.
 /// </summary>
 public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_Goto_line.hard_link;}


 /// <summary>
 /// Casts the inherited DO to Methods_C_Goto_line. This succeeds for placeholders too, because
 /// Noneclass_C_Goto_line derives from Methods_C_Goto_line.
 /// </summary>
 public Methods_C_Goto_line Do { get { return (Methods_C_Goto_line)DO; } }
 
 /// <summary>
 /// Each instance gets its own method object bound to it. init_class_C_Goto_line later swaps this
 /// out only for the two placeholders.
 /// </summary>
 public C_Goto_line() //Default constructor.
 {
  DO = new Methods_C_Goto_line(this);
 }

 
 /// <summary>
 /// Runs before the first access to any static member of the class, per C# static constructor
 /// rules, so DATA is set before any RTTI call reads DATA.Count. It holds one empty string,
 /// matching the first-dimension size of 1 reported for indices 47 and 53.
 /// </summary>
 static C_Goto_line()
 {string[] Help_1 = {""};
  DATA = new AL4.FixAStr(Help_1);} /* Static constructor. */
 
 /// <summary>
 /// Static, so every instance, including the placeholders, reports and shares this same array.
 /// </summary>
 public static AL4.FixAStr DATA;} /*C_Goto_line*/

 //=== class C_Goto_line/Noneclass_C_Goto_line
 public class Noneclass_C_Goto_line : Methods_C_Goto_line
 {public Noneclass_C_Goto_line(C_Goto_line obj_this) : base(obj_this) {}
 
 /// <summary>
 /// Every override in Noneclass_C_Goto_line does nothing and returns 0 or false. Erasure, clicks,
 /// key presses, selection changes, showing and closing therefore have no effect on a NONE or dummy
 /// placeholder, and disabled checks report false.
 /// </summary>
 public override void Erase() {} /*Erase*/
 public override byte M_key_press() {return 0;}
 public override bool M_disabled() {return false;}
 public override void M_click() {}
 public override void M_selection_change() {}
 public override void M_shown() {}
 public override byte M_closing() {return 0;}
 } /*Noneclass_C_Goto_line*/

} /*namespace*/
#pragma warning restore 109, 162, 219, 414
