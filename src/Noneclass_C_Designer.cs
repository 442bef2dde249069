/*
 * Supplies the methods of a placeholder designer object. Every override has an empty body or
 * returns a fixed value: 0, false, an empty string, or the hard link of the None paintbox or None
 * C_Info_control. Calls made through it therefore change no state. Those classes' None objects
 * must exist before the members returning their links are called.
 */
using AL4;

namespace AL4_project {

// NONE-object
public class Noneclass_C_Designer : Methods_C_Designer {
  /// <summary>
  /// Forwards obj_this to the base constructor and adds nothing else.
  /// </summary>
  public Noneclass_C_Designer(C_Designer obj_this) : base(obj_this) { }

  /// <summary>
  /// Erase is empty, so erasing a placeholder clears nothing.
  /// </summary>
  public override void Erase() { }
  public override void M_before_CONSTRUCT() { }
  public override void M_after_CONSTRUCT() { }
  public override void M_resize() { }
  public override void M_moved() { }
  /// <summary>
  /// This returns the existing None paintbox's hard link rather than building a paintbox or
  /// returning null.
  /// </summary>
  public override Ref_obj M_paintbox_button(string X_Alias) { return C_Paintbox.NoneObj_C_Paintbox.hard_link; }
  public override void M_paint() { }
  /// <summary>
  /// Both byte-returning handlers, this one and M_key_down, give 0.
  /// </summary>
  public override byte M_closing() { return 0; }
  public override void M_mouse_down() { }
  public override void M_mouse_move() { }
  public override void M_fullfill_selection(bool X_append_curr) { }
  public override void M_show_sel_count() { }
  public override void M_mouse_up() { }
  public override void M_mouse_double_click() { }
  /// <summary>
  /// Both visibility queries report false, whatever alias is passed.
  /// </summary>
  public override bool M_column_hidden(string X_Alias) { return false; }
  public override bool M_hidden_control() { return false; }
  public override void M_click() { }
  /// <summary>
  /// The string-producing members return an empty string, so text built from them gains nothing.
  /// </summary>
  public override string M_events_of_form() { return ""; }
  public override string M_menus_of_form() { return ""; }
  public override void M_edit_popup_menu(int X_Line) { }
  public override string M_not_empty_line_above(int X_Ab) { return ""; }
  public override void M_menu_item() { }
  public override void M_append_events(int X_at, string X_ev, ArrayObjHard X_all_c) { }
  public override byte M_key_down() { return 0; }
  public override void M_set_current(Ref_obj X_Value) { }
  public override void M_goto_previous() { }
  public override void M_goto_next() { }
  public override void M_select_parent_of_current() { }
  public override void M_move_up() { }
  public override void M_move_control_up(Ref_obj X_Col,int X_Index) { }
  public override void M_move_down() { }
  public override void M_move_control_down(Ref_obj X_Col,int X_Index) { }
  public override void M_duplicate() { }
  public override void M_update_construct() { }
  public override void M_do_update_construct(string X_name, bool X_Allow_create) { }
  public override void M_Clear() { }
  public override void M_Open_form(Ref_obj X_Source) { }
  public override void M_fill_selector() { }
  public override void M_select_by_current() { }
  public override void M_select_current_by_selector() { }
  /// <summary>
  /// The three lookups return 0 regardless of their argument, so every name gives the same result.
  /// </summary>
  public override int M_find_construct(string X_name) { return 0; }
  public override int M_find_any_method() { return 0; }
  public override int M_find_method(string X_Name) { return 0; }
  public override string M_get_class() { return ""; }
  public override string M_get_base_class() { return ""; }
  /// <summary>
  /// Members that receive an ArrayStr or ArrayObjHard leave it untouched, and nothing is appended.
  /// </summary>
  public override void M_insert_lines(int X_At,ArrayStr X_Lines) { }
  public override void M_convert_construct(string X_name) { }
  public override void M_load_construct(string X_name) { }
  public override string M_exact_control_name(string X_S, int X_Line) { return ""; }
  public override bool M_change_control_option(string X_Line) { return false; }
  public override bool M_recognize_new_column(string X_Line_spl) { return false; }
  public override bool M_recognize_new_control(string X_Name_c, string X_Line) { return false; }
  public override void M_generate_construct(string X_name,ArrayStr X_Out) { }
  public override void M_generate_column_controls(ArrayStr X_Out,Ref_obj X_Col) { }
  public override void M_generate_separator_control(ArrayStr X_Out,Ref_obj X_Col) { }
  public override void M_generate_control(ArrayStr X_D,Ref_obj X_C) { }
  public override void M_draw_form() { }
  public override void M_calculate_column_size(Ref_obj X_Col,bool X_Reset_pos) { }
  public override void M_draw_column(Ref_obj X_Corner,Ref_obj X_Col) { }
  public override void M_dotted_rect(Ref_obj X_R) { }
  public override void M_draw_control(Ref_obj X_Contr,Ref_obj X_Col) { }
  public override void M_vertical_scrollbar(Ref_obj X_Contr,double X_H) { }
  public override void M_horizontal_scrollbar(Ref_obj X_Contr,double X_W) { }
  public override void M_get_properties() { }
  public override void M_selection_change() { }
  public override void M_check_name() { }
  public override void M_value_change() { }
  public override void M_do_value_change() { }
  public override void M_insert_new_control() { }
  public override void M_provide_import(string X_Class) { }
  public override void M_restore_deleted() { }
  public override void M_delete_control_column() { }
  public override void M_delete_control_decl(Ref_obj X_Contr) { }
  public override void M_insert_control_decl(Ref_obj X_Contr) { }
  /// <summary>
  /// Both parent-column lookups return the None C_Info_control's hard link, which is read at call
  /// time.
  /// </summary>
  public override Ref_obj M_parent_column(Ref_obj X_Contr) { return C_Info_control.NoneObj_C_Info_control.hard_link; }
  public override string M_next_column_alias() { return ""; }
  public override string M_next_control_name(string X_C) { return ""; }
  public override string M_next_control_alias(string X_C,string X_N) { return ""; }
  public override bool M_mouse_wheel() { return false; }
  public override void M_apply_zoom() { }
  public override bool M_disabled() { return false; }
  public override bool M_Ex_exists() { return false; }
  public override void M_Create_EX_class() { }
  public override void M_give_field(ArrayStr X_Out,Ref_obj X_C) { }
  public override void M_store_field(ArrayStr X_Out,Ref_obj X_C) { }
  public override void M_load_field(ArrayStr X_Out,Ref_obj X_C) { }
  public override Ref_obj M_find_parent_column(Ref_obj X_Contr) { return C_Info_control.NoneObj_C_Info_control.hard_link; }
  public override void M_Any_change() { }
  public override void M_shown() { }
}
// End of NONE-object
}
