/*
 * Builds the designer window's layout by creating six columns in a fixed order and filling them
 * with property editors, navigation buttons, a selector, a form preview and a conversion button.
 * CONSTRUCT runs the base constructor first, then checks and raises the shared
 * AL4_system.Recursion_counter. It creates one sizing holder per column and runs the before-hook.
 * Each M_new_column call is followed by the controls built for that column. Those controls are
 * stored in fields of the C_Designer reached through THIS.hard_link, and most are also registered
 * in its F_can_hide or F_grayable lists. Visible texts come from AL4_system.Localize_str at
 * offsets 2 to 63 past C_Designer.First_localize_item, and the finally block restores the counter
 * and releases the six holders.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using AL4;
using DRAW = System.Drawing;

namespace AL4_project{
///****************************************
///*****    Class: Methods_C_Designer
///****************************************
public partial class Methods_C_Designer:Methods_C_Form{
  /// <summary>
  /// Overrides the form's CONSTRUCT. The base part is built first, then this method lays out its
  /// own columns. It returns normally when the outermost call hits an out-of-memory or
  /// recursion-depth failure, and rethrows those failures from nested calls.
  /// </summary>
  public override void CONSTRUCT(){
    // Runs before the depth check and before the counter is raised, so the base construction is
    // not counted against Max_recursion_deep by this method. Anything the base creates already
    // exists when the first column below is opened.
    base.CONSTRUCT();
    // The test is strictly greater-than and comes before the increment. With Max_recursion_deep =
    // 3, a call entering with the counter at 3 proceeds and raises it to 4, while a call entering
    // at 4 throws. The throw happens outside the try, so the finally does not run and does not
    // lower a counter that this call never raised.
    if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){throw new AL4.TooDeepRecursionException();};
    // The counter is raised and all six sizing holders exist before the try opens. The finally can
    // therefore call Ref_dec_hard on each holder without a null check, even if the try fails at
    // its very first statement. Each holder is later replaced through Object_assign_hard, and each
    // is released exactly once in the finally.
    AL4_system.Recursion_counter++;Ref_obj options_sizes = C_Form.St_sizes_col.New();Ref_obj menu_sizes = C_Form.St_sizes_col.New();Ref_obj palette_sizes = C_Form.St_sizes_col.New();Ref_obj multi_sizes = C_Form.St_sizes_col.New();Ref_obj form_sizes = C_Form.St_sizes_col.New();Ref_obj convert_sizes = C_Form.St_sizes_col.New();
    // Only OutOfMemoryException and TooDeepRecursionException are caught, and each is passed to
    // AL4_system.Any_exception. The catch runs before the finally, so the counter still includes
    // this call. The outermost call sees 1, reports the failure and returns. A nested call sees 2
    // or more, reports it and rethrows, so every enclosing CONSTRUCT reports it again. Other
    // exceptions are not caught, but the finally still runs for them.
    try{
  // The before-hook is the first statement inside the try, so a failure here still lowers the
  // counter and releases the holders. The matching after-hook is the last statement of the try, so
  // it runs only when every step in between has succeeded.
  THIS.Do.M_before_CONSTRUCT();
  // 1:   { 
  /// BEGIN: COL_OPTIONS
  AL4_object.Object_assign_hard(ref options_sizes, C_Form.St_sizes_col.New().Obj); // 2: New part_sizing_col
  ((C_Form.St_sizes_col)(options_sizes.Obj).write).f_Width = 180;
  ((C_Form.St_sizes_col)options_sizes.Obj.write).f_Label = 70;
  // The options holder passed here had its Width set to 180 and its Label set to 70 just above.
  // The trailing step comment gives the second argument as the row count, here 1. The factories
  // used below take no column argument, so in this method a control belongs to whichever column
  // was opened most recently before it.
  THIS.Do.M_new_column("COL_OPTIONS", 1, options_sizes); // 3: New column COL_OPTIONS, 1 rows
  // 4:   Edit_L_set type: TYPE - WIDTH: 50 --> Edit value: XDL_frame
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_type, C_Label.New().Obj);
  // A label made with bare C_Label.New() does not get the form from anywhere else, so its F_Form_
  // is pointed back at the form by hand. The factory-built edits, combos and checkboxes instead
  // receive THIS.hard_link as their first argument. F_Form_ and F_Alias are both set before the
  // label's own CONSTRUCT runs, and its text and font are set only afterwards.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_type.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_type.Obj.write).F_Alias = "type";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_type.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_grayable.Add(((C_Designer)(THIS.hard_link.Obj)).F_type);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_type.Obj).Do.M_Set_text(AL4_system.Localize_str[2 + C_Designer.First_localize_item]);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_type.Obj).Do.M_Set_font_style("B");
  ((C_Form)(THIS.hard_link.Obj.write)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_type);
  // The edit's name "TYPE" equals the label's alias "type" except for letter case, and the other
  // label-and-control pairs in this column follow the same rule. The type label and this edit are
  // the only controls in COL_OPTIONS added to F_grayable. The label was stored with
  // Object_assign_hard, while this factory result is stored with the noincref variant.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Type_of_control, C_Edit.M_New_edit((THIS.hard_link), "TYPE").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_grayable.Add(((C_Designer)(THIS.hard_link.Obj)).F_Type_of_control);
  ((C_Edit)((C_Designer)(THIS.hard_link.Obj)).F_Type_of_control.Obj).Do.M_Set_font_style("B");
  ((C_Form)(THIS.hard_link.Obj.write)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Type_of_control);
  // 5:   Edit_L_set name: NAME - WIDTH: 30 --> Edit value: FRAME_1
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_name_label, C_Label.New().Obj);
  // The name label takes its text from Localize_str at First_localize_item + 3. The type label
  // before it was registered in F_can_hide through a C_Form-cast write reference; this label, like
  // the rest of the column, is registered through the C_Designer reference. It is not put in
  // F_grayable.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_name_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_name_label.Obj.write).F_Alias = "name";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_name_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_name_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_name_label.Obj).Do.M_Set_text(AL4_system.Localize_str[3 + C_Designer.First_localize_item]);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_name_label.Obj).Do.M_Set_font_style("B");
  // Among the label-and-edit pairs, only the type pair and this name pair are given the bold style
  // "B". The alias, layout and later pairs keep their default font.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Name, C_Edit.M_New_edit((THIS.hard_link), "NAME").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Name);
  ((C_Edit)((C_Designer)(THIS.hard_link.Obj)).F_Name.Obj).Do.M_Set_font_style("B");
  // 6:   Edit_L_set primary_key_of_control: NO
  //      Edit_L_set alias: ALIAS - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_alias_label, C_Label.New().Obj);
  // The alias label uses index First_localize_item + 4. The step comment above also names
  // primary_key_of_control as NO, and no control for it is created in this block.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_alias_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_alias_label.Obj.write).F_Alias = "alias";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_alias_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_alias_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_alias_label.Obj).Do.M_Set_text(AL4_system.Localize_str[4 + C_Designer.First_localize_item]);
  // The edit is registered only in F_can_hide, and no text or style is set on it here.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Alias_edit, C_Edit.M_New_edit((THIS.hard_link), "ALIAS").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Alias_edit);
  // 7:   Edit_L_set layout_sel: LAYOUT_SEL - WIDTH: 30 --> Edit value: 'CLIENT'\r\n'LEFT'\r\n'RIGHT'\r\n'TOP'\r\n'BOTTOM'
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_layout_label, C_Label.New().Obj);
  // The layout label uses index First_localize_item + 5. The steps are the same as for the other
  // hand-built labels: form link, alias, CONSTRUCT, registration, then text.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_layout_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_layout_label.Obj.write).F_Alias = "layout_sel";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_layout_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_layout_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_layout_label.Obj).Do.M_Set_text(AL4_system.Localize_str[5 + C_Designer.First_localize_item]);
  // Each item is wrapped in single quotes, and the quotes are part of the item text. The list is
  // built left to right as string + char, so "'CLIENT'" + '\r' is already a string before '\n' is
  // appended. If the expression began with '\r' + '\n', C# would add the two chars as numbers, 13
  // + 10 = 23, instead of joining them.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Layout_sel, C_Combo.M_New_combo((THIS.hard_link), "LAYOUT_SEL", "'CLIENT'"+'\r'+'\n'+"'LEFT'"+'\r'+'\n'+"'RIGHT'"+'\r'+'\n'+"'TOP'"+'\r'+'\n'+"'BOTTOM'").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Layout_sel);
  // 8:   Edit_L_set label_width: LABEL_WIDTH - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_label_width_label, C_Label.New().Obj);
  // The label-width label uses index First_localize_item + 6. Its field, F_label_width_label,
  // differs from the edit's field, F_Label_width, by the added suffix and the capital L. These two
  // fields are easy to swap by mistake.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_label_width_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_label_width_label.Obj.write).F_Alias = "label_width";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_label_width_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_label_width_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_label_width_label.Obj).Do.M_Set_text(AL4_system.Localize_str[6 + C_Designer.First_localize_item]);
  // LABEL_WIDTH is a plain edit. Nothing here limits it to numbers; any such check is not made in
  // this method.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Label_width, C_Edit.M_New_edit((THIS.hard_link), "LABEL_WIDTH").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Label_width);
  // 9:   Edit_L_set nested_in: NESTED_IN - WIDTH: 30 --> Edit value: COL_OPTIONS
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_nested_in_column_alias, C_Label.New().Obj);
  // Unlike most labels in this column, this alias is written in upper case, "NESTED_IN", and is
  // identical to the edit's name. RADIO_GROUP and LABEL_COUNT_SELECTED are the other upper-case
  // aliases.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_nested_in_column_alias.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_nested_in_column_alias.Obj.write).F_Alias = "NESTED_IN";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_nested_in_column_alias.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_nested_in_column_alias);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_nested_in_column_alias.Obj).Do.M_Set_text(AL4_system.Localize_str[7 + C_Designer.First_localize_item]);
  // The three checkboxes after this edit take their caption directly as a factory argument, at
  // Localize_str indices 8, 9 and 10 past First_localize_item. For that reason no separate label
  // is created for them. Of the three, only LIKE_BUTTON is switched on here, through
  // M_Set_check(true).
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Nested_in_col, C_Edit.M_New_edit((THIS.hard_link), "NESTED_IN").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Nested_in_col);
  // 10:  Edit_L_set is_splitter_ctrl: IS_SPLITTER - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Is_splitter, C_Checkbox.M_New_checkbox((THIS.hard_link), "IS_SPLITTER", AL4_system.Localize_str[8 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Is_splitter);
  // 11:  Edit_L_set like_button_ctrl: LIKE_BUTTON - WIDTH: XDL_check --> Edit value: XDL_true
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Like_button, C_Checkbox.M_New_checkbox((THIS.hard_link), "LIKE_BUTTON", AL4_system.Localize_str[9 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Like_button);
  ((C_Checkbox)((C_Designer)(THIS.hard_link.Obj)).F_Like_button.Obj).Do.M_Set_check(true);
  // 12:  Edit_L_set custom_size: CUSTOM_SIZE - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Custom_size, C_Checkbox.M_New_checkbox((THIS.hard_link), "CUSTOM_SIZE", AL4_system.Localize_str[10 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Custom_size);
  // 13:  Edit_L_set width: WIDTH - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_width_label, C_Label.New().Obj);
  // The width label uses index First_localize_item + 11, which follows straight on from the
  // CUSTOM_SIZE checkbox at 10.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_width_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_width_label.Obj.write).F_Alias = "width";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_width_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_width_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_width_label.Obj).Do.M_Set_text(AL4_system.Localize_str[11 + C_Designer.First_localize_item]);
  // The WIDTH edit is paired with the width label above, and together they form the first half of
  // the size pair. The HEIGHT pair follows with the same steps.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Width_value, C_Edit.M_New_edit((THIS.hard_link), "WIDTH").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Width_value);
  // 14:  Edit_L_set height: HEIGHT - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_height_label, C_Label.New().Obj);
  // The height label uses index First_localize_item + 12.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_height_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_height_label.Obj.write).F_Alias = "height";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_height_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_height_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_height_label.Obj).Do.M_Set_text(AL4_system.Localize_str[12 + C_Designer.First_localize_item]);
  // HEIGHT, like WIDTH, is registered only in F_can_hide and is given no initial text.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Height_value, C_Edit.M_New_edit((THIS.hard_link), "HEIGHT").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Height_value);
  // 15:  Edit_L_set resizing_option: SIZING_OPTION - WIDTH: 30 --> Edit value: 'FIT_TO_DISPLAY'\r\n'FIT_TO_DESKTOP'\r\n'SIZE_AS_IS'
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_sizing_option, C_Label.New().Obj);
  // The label field is F_sizing_option, while the combo is stored in F_Sizing_option1. The
  // trailing 1 is the only difference between the label field and the input field. This label uses
  // index First_localize_item + 13.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_sizing_option.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_sizing_option.Obj.write).F_Alias = "sizing_option";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_sizing_option.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_sizing_option);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_sizing_option.Obj).Do.M_Set_text(AL4_system.Localize_str[13 + C_Designer.First_localize_item]);
  // This combo lists three quoted items, joined in the same string-then-char way as LAYOUT_SEL.
  // The SIZE_RESET button that follows gets the literal "Reset size" rather than a Localize_str
  // entry. Because of that, the CUSTOM_POS checkbox after it continues the sequence at
  // First_localize_item + 14.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Sizing_option1, C_Combo.M_New_combo((THIS.hard_link), "SIZING_OPTION", "'FIT_TO_DISPLAY'"+'\r'+'\n'+"'FIT_TO_DESKTOP'"+'\r'+'\n'+"'SIZE_AS_IS'").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Sizing_option1);
  // 16:  Edit_L_set size_reset: SIZE_RESET - WIDTH: XDL_button - Text: Reset size
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Size_reset, C_Button.M_New_button((THIS.hard_link), "SIZE_RESET", "Reset size").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Size_reset);
  // 17:  Edit_L_set custom_position: CUSTOM_POS - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Custom_position, C_Checkbox.M_New_checkbox((THIS.hard_link), "CUSTOM_POS", AL4_system.Localize_str[14 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Custom_position);
  // 18:  Edit_L_set x_coordinate: X_COORDINATE - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_x_coordinate_label, C_Label.New().Obj);
  // The x-coordinate label uses index First_localize_item + 15.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_x_coordinate_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_x_coordinate_label.Obj.write).F_Alias = "x_coordinate";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_x_coordinate_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_x_coordinate_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_x_coordinate_label.Obj).Do.M_Set_text(AL4_system.Localize_str[15 + C_Designer.First_localize_item]);
  // X_COORDINATE and Y_COORDINATE are separate edits. No link between them or to CUSTOM_POS is set
  // up in this method.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_X_coordinate, C_Edit.M_New_edit((THIS.hard_link), "X_COORDINATE").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_X_coordinate);
  // 19:  Edit_L_set y_coordinate: Y_COORDINATE - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_y_coordinate_label, C_Label.New().Obj);
  // The y-coordinate label uses index First_localize_item + 16.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_y_coordinate_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_y_coordinate_label.Obj.write).F_Alias = "y_coordinate";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_y_coordinate_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_y_coordinate_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_y_coordinate_label.Obj).Do.M_Set_text(AL4_system.Localize_str[16 + C_Designer.First_localize_item]);
  // The POSITIONING_OPTION combo that follows has no label of its own, unlike the sizing combo. It
  // lists three quoted items.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Y_coordinate, C_Edit.M_New_edit((THIS.hard_link), "Y_COORDINATE").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Y_coordinate);
  // 20:  Edit_L_set positioning_option: POSITIONING_OPTION - WIDTH: 30 --> Edit value: 'KEEP_ON_SCREEN'\r\n'CENTER_ON_SCREEN'\r\n'POSITION_AS_IS'
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Positioning_option1, C_Combo.M_New_combo((THIS.hard_link), "POSITIONING_OPTION", "'KEEP_ON_SCREEN'"+'\r'+'\n'+"'CENTER_ON_SCREEN'"+'\r'+'\n'+"'POSITION_AS_IS'").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Positioning_option1);
  // 21:  Edit_L_set controls_layout: layout_param - WIDTH: 120 --> Edit value: Controls left'\r\n'Controls right'\r\n'Controls center'\r\n'Controls justify'\r\n'Controls left but last right'\r\n'Control top to bottom'\r\n'Controls vertical 2 columns
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Label_cl, C_Label.New().Obj);
  // The text of this label is the literal "Controls layout" rather than a Localize_str entry, so
  // it is not translated with the rest. No index is skipped because of this: y_coordinate uses 16,
  // and AUTO_ARRANGE continues at 17.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Label_cl.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Label_cl.Obj.write).F_Alias = "controls_layout";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_Label_cl.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Label_cl);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Label_cl.Obj).Do.M_Set_text("Controls layout");
  // These seven items carry no single quotes, unlike the LAYOUT_SEL and sizing lists. After the
  // combo come fifteen checkboxes, from AUTO_ARRANGE to CARET_RETURN, which use Localize_str
  // indices 17 to 31 past First_localize_item in order. Each of them is registered in F_can_hide.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Controls_layout, C_Combo.M_New_combo((THIS.hard_link), "CONTROLS_LAYOUT", "Controls left"+'\r'+'\n'+"Controls right"+'\r'+'\n'+"Controls center"+'\r'+'\n'+"Controls justify"+'\r'+'\n'+"Controls left but last right"+'\r'+'\n'+"Control top to bottom"+'\r'+'\n'+"Controls vertical 2 columns").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Controls_layout);
  // 22:  Edit_L_set auto_arrange_in_frame: AUTO_ARRANGE - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Auto_arrange, C_Checkbox.M_New_checkbox((THIS.hard_link), "AUTO_ARRANGE", AL4_system.Localize_str[17 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Auto_arrange);
  // 23:  Edit_L_set can_hide_control: CAN_HIDE - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Can_hide_control, C_Checkbox.M_New_checkbox((THIS.hard_link), "CAN_HIDE", AL4_system.Localize_str[18 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Can_hide_control);
  // 24:  Edit_L_set grayable_ctrl: GRAYABLE - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Grayable_control, C_Checkbox.M_New_checkbox((THIS.hard_link), "GRAYABLE", AL4_system.Localize_str[19 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Grayable_control);
  // 25:  Edit_L_set default_button_ctrl: DEFAULT - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Default_b, C_Checkbox.M_New_checkbox((THIS.hard_link), "DEFAULT", AL4_system.Localize_str[20 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Default_b);
  // 26:  Edit_L_set cancel_button_ctrl: CANCEL - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Cancel_b, C_Checkbox.M_New_checkbox((THIS.hard_link), "CANCEL", AL4_system.Localize_str[21 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Cancel_b);
  // 27:  Edit_L_set vertical_scrollbar: VERTICAL_SCROLL - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Vertical_scroll, C_Checkbox.M_New_checkbox((THIS.hard_link), "VERTICAL_SCROLL", AL4_system.Localize_str[22 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Vertical_scroll);
  // 28:  Edit_L_set horizontal_scrollbar: HORIZONTAL_SCROLL - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Horizontal_scroll, C_Checkbox.M_New_checkbox((THIS.hard_link), "HORIZONTAL_SCROLL", AL4_system.Localize_str[23 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Horizontal_scroll);
  // 29:  Edit_L_set focus_allowed: FOCUSABLE - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Focus_allowed, C_Checkbox.M_New_checkbox((THIS.hard_link), "FOCUSABLE", AL4_system.Localize_str[24 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Focus_allowed);
  // 30:  Edit_L_set anchor_bottom: ANCHOR_BOTTOM - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Anchor_bottom, C_Checkbox.M_New_checkbox((THIS.hard_link), "ANCHOR_BOTTOM", AL4_system.Localize_str[25 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Anchor_bottom);
  // 31:  Edit_L_set read_only: READ_ONLY - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Read_only, C_Checkbox.M_New_checkbox((THIS.hard_link), "READ_ONLY", AL4_system.Localize_str[26 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Read_only);
  // 32:  Edit_L_set value_checked: VALUE_CHECKED - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Checked_checkbox, C_Checkbox.M_New_checkbox((THIS.hard_link), "VALUE_CHECKED", AL4_system.Localize_str[27 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Checked_checkbox);
  // 33:  Edit_L_set suggestions: SUGGESTIONS - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Suggestions, C_Checkbox.M_New_checkbox((THIS.hard_link), "SUGGESTIONS", AL4_system.Localize_str[28 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Suggestions);
  // 34:  Edit_L_set only_numbers: NUMBERS - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Numbers, C_Checkbox.M_New_checkbox((THIS.hard_link), "NUMBERS", AL4_system.Localize_str[29 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Numbers);
  // 35:  Edit_L_set only_phone_characters: PHONE - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Phone, C_Checkbox.M_New_checkbox((THIS.hard_link), "PHONE", AL4_system.Localize_str[30 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Phone);
  // 36:  Edit_L_set caret_return: CARET_RETURN - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Caret_return, C_Checkbox.M_New_checkbox((THIS.hard_link), "CARET_RETURN", AL4_system.Localize_str[31 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Caret_return);
  // 37:  Edit_L_set radio_group: RADIO_GROUP - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_radio_group, C_Label.New().Obj);
  // The radio-group label uses index First_localize_item + 32, continuing straight on from
  // CARET_RETURN at 31. Its alias is upper case.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_radio_group.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_radio_group.Obj.write).F_Alias = "RADIO_GROUP";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_radio_group.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_radio_group);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_radio_group.Obj).Do.M_Set_text(AL4_system.Localize_str[32 + C_Designer.First_localize_item]);
  // RADIO_GROUP is a free-text edit. Whatever value rules it follows are not set in this method.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Radio_group1, C_Edit.M_New_edit((THIS.hard_link), "RADIO_GROUP").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Radio_group1);
  // 38:  Edit_L_set password_char: PASSWORD_CHAR - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_password_char, C_Label.New().Obj);
  // The password-character label uses index First_localize_item + 33.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_password_char.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_password_char.Obj.write).F_Alias = "password_char";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_password_char.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_password_char);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_password_char.Obj).Do.M_Set_text(AL4_system.Localize_str[33 + C_Designer.First_localize_item]);
  // PASSWORD_CHAR is an ordinary edit. No password character or length limit is applied to it
  // here.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Password_char1, C_Edit.M_New_edit((THIS.hard_link), "PASSWORD_CHAR").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Password_char1);
  // 39:  Edit_L_set max_length: MAX_LENGTH - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_max_length, C_Label.New().Obj);
  // The max-length label uses index First_localize_item + 34.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_max_length.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_max_length.Obj.write).F_Alias = "max_length";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_max_length.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_max_length);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_max_length.Obj).Do.M_Set_text(AL4_system.Localize_str[34 + C_Designer.First_localize_item]);
  // MAX_LENGTH is stored in F_Max_length1. The 1 suffix keeps it apart from the label field
  // F_max_length.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Max_length1, C_Edit.M_New_edit((THIS.hard_link), "MAX_LENGTH").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Max_length1);
  // 40:  Edit_L_set title: TITLE - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_title, C_Label.New().Obj);
  // The title label uses index First_localize_item + 35.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_title.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_title.Obj.write).F_Alias = "title";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_title.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_title);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_title.Obj).Do.M_Set_text(AL4_system.Localize_str[35 + C_Designer.First_localize_item]);
  // The SAVE_DIALOG checkbox that follows carries its own caption at index 36, so it has no
  // separate label.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Title_edit, C_Edit.M_New_edit((THIS.hard_link), "TITLE").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Title_edit);
  // 41:  Edit_L_set save_dialog: SAVE_DIALOG - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Save_dialog, C_Checkbox.M_New_checkbox((THIS.hard_link), "SAVE_DIALOG", AL4_system.Localize_str[36 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Save_dialog);
  // 42:  Edit_L_set default_extension: default_ext - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_default_ext, C_Label.New().Obj);
  // The alias "default_ext" matches the edit name "DEFAULT_EXT" below except for letter case. The
  // label uses index First_localize_item + 37.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_default_ext.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_default_ext.Obj.write).F_Alias = "default_ext";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_default_ext.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_default_ext);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_default_ext.Obj).Do.M_Set_text(AL4_system.Localize_str[37 + C_Designer.First_localize_item]);
  // Like the other edits here, this one is built by the factory from THIS.hard_link and a name,
  // and is then registered in F_can_hide.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Default_ext_edit, C_Edit.M_New_edit((THIS.hard_link), "DEFAULT_EXT").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Default_ext_edit);
  // 43:  Edit_L_set filter: filter - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_filter_l, C_Label.New().Obj);
  // The filter label is stored in F_filter_l and uses index First_localize_item + 38.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_filter_l.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_filter_l.Obj.write).F_Alias = "filter";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_filter_l.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_filter_l);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_filter_l.Obj).Do.M_Set_text(AL4_system.Localize_str[38 + C_Designer.First_localize_item]);
  // FILTER is an edit stored in F_Filter, which differs from the label field F_filter_l in case
  // and suffix.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Filter, C_Edit.M_New_edit((THIS.hard_link), "FILTER").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Filter);
  // 44:  Edit_L_set interval: interval - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_interval, C_Label.New().Obj);
  // The interval label uses index First_localize_item + 39.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_interval.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_interval.Obj.write).F_Alias = "interval";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_interval.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_interval);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_interval.Obj).Do.M_Set_text(AL4_system.Localize_str[39 + C_Designer.First_localize_item]);
  // Two checkboxes follow this edit, ACTIVE at index 40 and CUSTOM_COLORS at index 41. Neither
  // gets a separate label.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Interval_edit, C_Edit.M_New_edit((THIS.hard_link), "INTERVAL").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Interval_edit);
  // 45:  Edit_L_set active_field: ACTIVE - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Active, C_Checkbox.M_New_checkbox((THIS.hard_link), "ACTIVE", AL4_system.Localize_str[40 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Active);
  // 46:  Edit_L_set custom_colors: CUSTOM_COLORS - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Custom_Colors1, C_Checkbox.M_New_checkbox((THIS.hard_link), "CUSTOM_COLORS", AL4_system.Localize_str[41 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Custom_Colors1);
  // 47:  Edit_L_set color_select: color_select - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_color_label, C_Label.New().Obj);
  // The color label is stored in F_color_label under the alias "color_select" and uses index
  // First_localize_item + 42.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_color_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_color_label.Obj.write).F_Alias = "color_select";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_color_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_color_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_color_label.Obj).Do.M_Set_text(AL4_system.Localize_str[42 + C_Designer.First_localize_item]);
  // COLOR_SELECT is a combo, and its items are not listed inline the way the layout and sizing
  // lists are.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Color_selected, C_Combo.M_New_combo((THIS.hard_link), "COLOR_SELECT", "").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Color_selected);
  // 48:  Edit_L_set color_edit: color_edit - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_hex_color, C_Label.New().Obj);
  // The field F_hex_color holds a label, not a value, despite its name. Its alias is "color_edit"
  // and it uses index First_localize_item + 43.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_hex_color.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_hex_color.Obj.write).F_Alias = "color_edit";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_hex_color.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_hex_color);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_hex_color.Obj).Do.M_Set_text(AL4_system.Localize_str[43 + C_Designer.First_localize_item]);
  // COLOR_EDIT is stored in F_Color_manual, the edit paired with the color combo above.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Color_manual, C_Edit.M_New_edit((THIS.hard_link), "COLOR_EDIT").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Color_manual);
  // 49:  Edit_L_set background_select: background_select - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_background_selected, C_Label.New().Obj);
  // The background label uses index First_localize_item + 44 and is stored in
  // F_background_selected. The matching combo's field adds a 1 suffix.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_background_selected.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_background_selected.Obj.write).F_Alias = "background_select";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_background_selected.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_background_selected);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_background_selected.Obj).Do.M_Set_text(AL4_system.Localize_str[44 + C_Designer.First_localize_item]);
  // BACKGROUND_SELECT mirrors COLOR_SELECT. It is a combo with no inline items and is registered
  // in F_can_hide.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Background_selected1, C_Combo.M_New_combo((THIS.hard_link), "BACKGROUND_SELECT", "").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Background_selected1);
  // 50:  Edit_L_set background_edit: background_edit - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_hex_back, C_Label.New().Obj);
  // F_hex_back, like F_hex_color, holds a label. It uses index First_localize_item + 45.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_hex_back.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_hex_back.Obj.write).F_Alias = "background_edit";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_hex_back.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_hex_back);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_hex_back.Obj).Do.M_Set_text(AL4_system.Localize_str[45 + C_Designer.First_localize_item]);
  // After this edit, the FONT_CHANGED checkbox uses index 46 and carries its own caption.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Background_manual, C_Edit.M_New_edit((THIS.hard_link), "BACKGROUND_EDIT").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Background_manual);
  // 51:  Edit_L_set font_changed: FONT_CHANGED - WIDTH: XDL_check
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Font_changed, C_Checkbox.M_New_checkbox((THIS.hard_link), "FONT_CHANGED", AL4_system.Localize_str[46 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Font_changed);
  // 52:  Edit_L_set font_face: font_face - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_font_face, C_Label.New().Obj);
  // The font-face label uses index First_localize_item + 47.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_font_face.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_font_face.Obj.write).F_Alias = "font_face";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_font_face.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_font_face);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_font_face.Obj).Do.M_Set_text(AL4_system.Localize_str[47 + C_Designer.First_localize_item]);
  // FONT_FACE is a combo with no inline items. Its list is not filled in this method.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Font_face1, C_Combo.M_New_combo((THIS.hard_link), "FONT_FACE", "").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Font_face1);
  // 53:  Edit_L_set font_size: font_size - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_font_size, C_Label.New().Obj);
  // The font-size label uses index First_localize_item + 48.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_font_size.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_font_size.Obj.write).F_Alias = "font_size";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_font_size.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_font_size);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_font_size.Obj).Do.M_Set_text(AL4_system.Localize_str[48 + C_Designer.First_localize_item]);
  // The combo lists 19 sizes. They step by 1 from 6 to 16 and then jump through 18, 20, 24, 28,
  // 32, 36, 48 and 72. The four checkboxes that follow use indices 49 to 52 and are each given one
  // style letter, B, I, U or S. The bold checkbox is also set to the Arial face.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Font_size1, C_Combo.M_New_combo((THIS.hard_link), "FONT_SIZE", "6"+'\r'+'\n'+"7"+'\r'+'\n'+"8"+'\r'+'\n'+"9"+'\r'+'\n'+"10"+'\r'+'\n'+"11"+'\r'+'\n'+"12"+'\r'+'\n'+"13"+'\r'+'\n'+"14"+'\r'+'\n'+"15"+'\r'+'\n'+"16"+'\r'+'\n'+"18"+'\r'+'\n'+"20"+'\r'+'\n'+"24"+'\r'+'\n'+"28"+'\r'+'\n'+"32"+'\r'+'\n'+"36"+'\r'+'\n'+"48"+'\r'+'\n'+"72").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Font_size1);
  // 54:  Edit_L_set font_bold: FONT_BOLD - WIDTH: XDL_check --> Edit value: B
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Font_bold, C_Checkbox.M_New_checkbox((THIS.hard_link), "FONT_BOLD", AL4_system.Localize_str[49 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Font_bold);
  ((C_Checkbox)((C_Designer)(THIS.hard_link.Obj)).F_Font_bold.Obj).Do.M_Set_font_face("Arial");
  ((C_Checkbox)((C_Designer)(THIS.hard_link.Obj)).F_Font_bold.Obj).Do.M_Set_font_style("B");
  // 55:  Edit_L_set font_italic: FONT_ITALIC - WIDTH: XDL_check --> Edit value: I
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Font_italic, C_Checkbox.M_New_checkbox((THIS.hard_link), "FONT_ITALIC", AL4_system.Localize_str[50 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Font_italic);
  ((C_Checkbox)((C_Designer)(THIS.hard_link.Obj)).F_Font_italic.Obj).Do.M_Set_font_style("I");
  // 56:  Edit_L_set font_underline: FONT_UNDERLINE - WIDTH: XDL_check --> Edit value: U
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Font_underline, C_Checkbox.M_New_checkbox((THIS.hard_link), "FONT_UNDERLINE", AL4_system.Localize_str[51 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Font_underline);
  ((C_Checkbox)((C_Designer)(THIS.hard_link.Obj)).F_Font_underline.Obj).Do.M_Set_font_style("U");
  // 57:  Edit_L_set font_strikeout: FONT_STRIKEOUT - WIDTH: XDL_check --> Edit value: S
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Font_strikeout, C_Checkbox.M_New_checkbox((THIS.hard_link), "FONT_STRIKEOUT", AL4_system.Localize_str[52 + C_Designer.First_localize_item]).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Font_strikeout);
  ((C_Checkbox)((C_Designer)(THIS.hard_link.Obj)).F_Font_strikeout.Obj).Do.M_Set_font_style("S");
  // 58:  Edit_L_set unknown_control_constructor: unknown_constructor - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_unknown_control_constructor, C_Label.New().Obj);
  // The label for the unknown-constructor text uses index First_localize_item + 53.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_unknown_control_constructor.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_unknown_control_constructor.Obj.write).F_Alias = "unknown_constructor";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_unknown_control_constructor.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_unknown_control_constructor);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_unknown_control_constructor.Obj).Do.M_Set_text(AL4_system.Localize_str[53 + C_Designer.First_localize_item]);
  // This memo is anchored to the bottom and given font size 10 and style "BS". Its third factory
  // argument is 0, while the VALUE_TEXT memo below receives 2.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Unknown_control_constructor1, C_Memo.M_New_memo((THIS.hard_link), "UNKNOWN_CONSTRUCTOR", 0).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Unknown_control_constructor1);
  ((C_Memo)((C_Designer)(THIS.hard_link.Obj)).F_Unknown_control_constructor1.Obj).Do.M_Set_anchor_bottom(true);
  ((C_Memo)((C_Designer)(THIS.hard_link.Obj)).F_Unknown_control_constructor1.Obj).Do.M_Set_font_size(10);
  ((C_Memo)((C_Designer)(THIS.hard_link.Obj)).F_Unknown_control_constructor1.Obj).Do.M_Set_font_style("BS");
  // 59:  Edit_L_set box_text: value_text - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Text_label, C_Label.New().Obj);
  // The label is stored in F_Text_label, has the alias "value_text", and uses index
  // First_localize_item + 54.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Text_label.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Text_label.Obj.write).F_Alias = "value_text";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_Text_label.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Text_label);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Text_label.Obj).Do.M_Set_text(AL4_system.Localize_str[54 + C_Designer.First_localize_item]);
  // The second memo in the column is also anchored to the bottom. It keeps the default font,
  // unlike the memo above.
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Text_of_control, C_Memo.M_New_memo((THIS.hard_link), "VALUE_TEXT", 2).Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Text_of_control);
  ((C_Memo)((C_Designer)(THIS.hard_link.Obj)).F_Text_of_control.Obj).Do.M_Set_anchor_bottom(true);
  // 60:  Edit_L_set label_count_selected: LABEL_COUNT_SELECTED - WIDTH: 30 --> Edit value: 
  AL4_object.Object_assign_hard(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Label_count_selected, C_Label.New().Obj);
  // This is the last control in COL_OPTIONS and the only label here with no input control after
  // it. It uses index First_localize_item + 55, the highest index in this column.
  AL4_object.Object_assign_weak(ref ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Label_count_selected.Obj.write).F_Form_, THIS.hard_link.Obj);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Label_count_selected.Obj.write).F_Alias = "LABEL_COUNT_SELECTED";
  ((C_Control)((C_Designer)(THIS.hard_link.Obj)).F_Label_count_selected.Obj).Do.CONSTRUCT();
  ((C_Designer)(THIS.hard_link.Obj)).F_can_hide.Add(((C_Designer)(THIS.hard_link.Obj)).F_Label_count_selected);
  ((C_Label)((C_Designer)(THIS.hard_link.Obj)).F_Label_count_selected.Obj).Do.M_Set_text(AL4_system.Localize_str[55 + C_Designer.First_localize_item]);
  /// END: COL_OPTIONS
  // 61:  }
  // 62:  { 
  /// BEGIN: COL_MENU
  AL4_object.Object_assign_hard(ref menu_sizes, C_Form.M_DEFAULT_SIZES().Obj); // 63: New part_sizing_col
  // COL_MENU starts from C_Form.M_DEFAULT_SIZES() instead of a holder with custom widths. Its five
  // buttons use indices 56 to 60 and are registered in neither F_can_hide nor F_grayable. The five
  // turtle-drawn buttons after them are each sized 18 by 18 and added to F_grayable, and the
  // SELECTOR combo closes the column anchored to the bottom.
  THIS.Do.M_new_column("COL_MENU", 3, menu_sizes); // 64: New column COL_MENU, 3 rows
  // 65:  Edit_L_set menu_screen: MENU_FORM - WIDTH: XDL_button - Text: Form
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Menu_form, C_Button.M_New_button((THIS.hard_link), "MENU_FORM", AL4_system.Localize_str[56 + C_Designer.First_localize_item]).Obj);
  // 66:  Edit_L_set menu_events: MENU_EVENTS - WIDTH: XDL_button - Text: Events
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Menu_events, C_Button.M_New_button((THIS.hard_link), "MENU_EVENTS", AL4_system.Localize_str[57 + C_Designer.First_localize_item]).Obj);
  // 67:  Edit_L_set menu_menus: MENU_MENUS - WIDTH: XDL_button - Text: Menus
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Menu_menus, C_Button.M_New_button((THIS.hard_link), "MENU_MENUS", AL4_system.Localize_str[58 + C_Designer.First_localize_item]).Obj);
  // 68:  Edit_L_set menu_view: MENU_VIEW - WIDTH: XDL_button - Text: View
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Menu_view, C_Button.M_New_button((THIS.hard_link), "MENU_VIEW", AL4_system.Localize_str[59 + C_Designer.First_localize_item]).Obj);
  // 69:  Edit_L_set menu_edit: MENU_EDIT - WIDTH: XDL_button - Text: Edit
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Menu_edit, C_Button.M_New_button((THIS.hard_link), "MENU_EDIT", AL4_system.Localize_str[60 + C_Designer.First_localize_item]).Obj);
  // 70:  Edit_L_set Goto_prev_ctrl: PREV
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Goto_prev, C_Paint_turtle.M_New_paint_turtle_button((THIS.hard_link), "PREV", "100B 25L15R DR50 BR25 LL25").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_grayable.Add(((C_Designer)(THIS.hard_link.Obj)).F_Goto_prev);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Goto_prev.Obj).Do.M_Set_width(18);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Goto_prev.Obj).Do.M_Set_height(18);
  // 71:  Edit_L_set Goto_next_ctrl: NEXT
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Goto_next, C_Paint_turtle.M_New_paint_turtle_button((THIS.hard_link), "NEXT", "25L15R DR50 BR25 LL25").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_grayable.Add(((C_Designer)(THIS.hard_link.Obj)).F_Goto_next);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Goto_next.Obj).Do.M_Set_width(18);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Goto_next.Obj).Do.M_Set_height(18);
  // 72:  Edit_L_set up_move_ctrl: UP
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Up_move, C_Paint_turtle.M_New_paint_turtle_button((THIS.hard_link), "UP", "20L30 DFR30 BL15 LL30 RR30 RR30 LL15 BL30").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_grayable.Add(((C_Designer)(THIS.hard_link.Obj)).F_Up_move);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Up_move.Obj).Do.M_Set_width(18);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Up_move.Obj).Do.M_Set_height(18);
  // 73:  Edit_L_set down_move_ctrl: DOWN
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Down_move, C_Paint_turtle.M_New_paint_turtle_button((THIS.hard_link), "DOWN", "100B 20L30 DFR30 BL15 LL30 RR30 RR30 LL15 BL30").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_grayable.Add(((C_Designer)(THIS.hard_link.Obj)).F_Down_move);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Down_move.Obj).Do.M_Set_width(18);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Down_move.Obj).Do.M_Set_height(18);
  // 74:  Edit_L_set duplicate_ctrl: DUPLICATE
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Duplicate, C_Paint_turtle.M_New_paint_turtle_button((THIS.hard_link), "DUPLICATE", "20SLD(40RR)4 UG20LDF(40RR)4").Obj);
  ((C_Designer)(THIS.hard_link.Obj)).F_grayable.Add(((C_Designer)(THIS.hard_link.Obj)).F_Duplicate);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Duplicate.Obj).Do.M_Set_width(18);
  ((C_Paint_turtle)((C_Designer)(THIS.hard_link.Obj)).F_Duplicate.Obj).Do.M_Set_height(18);
  // 75:  Edit_L_set selector_ctrl: SELECTOR - WIDTH: XDL_double
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Selector, C_Combo.M_New_combo((THIS.hard_link), "SELECTOR", "").Obj);
  ((C_Combo)((C_Designer)(THIS.hard_link.Obj)).F_Selector.Obj).Do.M_Set_anchor_bottom(true);
  /// END: COL_MENU
  // 76:  }
  // 77:  { 
  /// BEGIN: COL_PALETTE
  AL4_object.Object_assign_hard(ref palette_sizes, C_Form.M_DEFAULT_SIZES().Obj); // 78: New part_sizing_col
  // No control is created between opening COL_PALETTE and opening the next column, so this method
  // leaves the column empty.
  THIS.Do.M_new_column("COL_PALETTE", 3, palette_sizes); // 79: New column COL_PALETTE, 3 rows
  /// END: COL_PALETTE
  // 80:  }
  // 81:  { 
  /// BEGIN: COL_MULTI
  AL4_object.Object_assign_hard(ref multi_sizes, C_Form.M_DEFAULT_SIZES().Obj); // 82: New part_sizing_col
  // The trailing step comment gives COL_MULTI three rows. The controls that follow are the
  // ADD_CONSTRUCT button at index 61, a label made with M_New_label at index 62, and the
  // CURRENT_CONSTRUCT combo anchored to the bottom.
  THIS.Do.M_new_column("COL_MULTI", 3, multi_sizes); // 83: New column COL_MULTI, 3 rows
  // The height is set right after COL_MULTI is opened and before any of its controls are created.
  // Moving this call after another M_new_column would apply it to that column instead.
  THIS.Do.M_Set_column_height(22);
  // 84:  Edit_L_set add_construct_button: ADD_CONSTRUCT
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Button_add_CONSTRUCT, C_Button.M_New_button((THIS.hard_link), "ADD_CONSTRUCT", AL4_system.Localize_str[61 + C_Designer.First_localize_item]).Obj);
  // 85:  Edit_L_set select_tran_label: "select method constructor"
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Label_100, C_Label.M_New_label((THIS.hard_link), AL4_system.Localize_str[62 + C_Designer.First_localize_item]).Obj);
  // 86:  Edit_L_set select_tran: CURRENT_CONSTRUCT
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Current_CONSTRUCT, C_Combo.M_New_combo((THIS.hard_link), "CURRENT_CONSTRUCT", "").Obj);
  ((C_Combo)((C_Designer)(THIS.hard_link.Obj)).F_Current_CONSTRUCT.Obj).Do.M_Set_anchor_bottom(true);
  /// END: COL_MULTI
  // 87:  }
  // 88:  { 
  /// BEGIN: COL_FORM
  AL4_object.Object_assign_hard(ref form_sizes, C_Form.M_DEFAULT_SIZES().Obj); // 89: New part_sizing_col
  // The trailing step comment gives this column 0 rows. Its only control is the FORM paintbox,
  // created with the option string "VH" and anchored to the bottom.
  THIS.Do.M_new_column("COL_FORM", 0, form_sizes); // 90: New column COL_FORM, 0 rows
  // The font is set between opening COL_FORM and creating the paintbox, so it is in place before
  // the column's only control exists.
  THIS.Do.M_Set_column_font("Arial", 8, "");
  // 91:  Edit_L_set form_show: FORM
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Form_show, C_Paintbox.M_New_paintbox((THIS.hard_link), "FORM", "VH").Obj);
  ((C_Paintbox)((C_Designer)(THIS.hard_link.Obj)).F_Form_show.Obj).Do.M_Set_anchor_bottom(true);
  /// END: COL_FORM
  // 92:  }
  // 93:  { 
  /// BEGIN: COL_CONVERT
  AL4_object.Object_assign_hard(ref convert_sizes, C_Form.M_DEFAULT_SIZES().Obj); // 94: New part_sizing_col
  // COL_CONVERT is the last column opened. The trailing step comment gives it four rows, and it
  // holds a single button.
  THIS.Do.M_new_column("COL_CONVERT", 4, convert_sizes); // 95: New column COL_CONVERT, 4 rows
  // The height of 42 applies to COL_CONVERT, which was opened just before. The button that follows
  // uses the final Localize_str index, 63, and is given a width of 150. After it the caption is
  // set to the literal "form_designer" and the after-hook runs.
  THIS.Do.M_Set_column_height(42);
  // 96:  Edit_L_set convert_button: CONVERT - WIDTH: XDL_button - Text: Start Conversion
  AL4_object.Object_assign_hard_noincref(ref ((C_Designer)(THIS.hard_link.Obj.write)).F_Start_convert, C_Button.M_New_button((THIS.hard_link), "CONVERT", AL4_system.Localize_str[63 + C_Designer.First_localize_item]).Obj);
  ((C_Button)((C_Designer)(THIS.hard_link.Obj)).F_Start_convert.Obj).Do.M_Set_width(150);
  /// END: COL_CONVERT
  // 97:  }
  // 98:  Edit_L_set cap: form_designer
  THIS.Do.M_Set_caption("form_designer");
  // 99: Implicit return;
  THIS.Do.M_after_CONSTRUCT();}
  catch(System.OutOfMemoryException out_of_memory){AL4_system.Any_exception(out_of_memory);if(AL4_system.Recursion_counter > 1){ throw;}else{return ;}}
  catch(TooDeepRecursionException recursion){AL4_system.Any_exception(recursion);if(AL4_system.Recursion_counter > 1){ throw;}else{return ;}}finally{AL4_system.Recursion_counter--;options_sizes.Ref_dec_hard();menu_sizes.Ref_dec_hard();palette_sizes.Ref_dec_hard();multi_sizes.Ref_dec_hard();form_sizes.Ref_dec_hard();convert_sizes.Ref_dec_hard();}
}
}

} // End of namespace
