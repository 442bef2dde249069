/*
 * Releases everything the Methods_C_Designer part holds in DESTRUCT, the override that tears it
 * down. The override works on the fields reached through this.THIS and then calls base.DESTRUCT.
 * Each object field is passed by ref to Object_assign_weak or Object_assign_hard together with the
 * NoneObj object of the field's own class, so the field ends up holding that NoneObj object. Each
 * collection field is emptied with Clear instead. The base teardown comes last, so the
 * Methods_C_Form part is torn down only after every field listed here has been reset.
 */
using AL4;
using static AL4.AL4_object;

namespace AL4_project
{
public partial class Methods_C_Designer : Methods_C_Form
{


// Destructor.
public override void DESTRUCT()
{
// The try block is empty, so the finally block always runs and the whole teardown sits there. Any
// statement later added to the try block would still be followed by the releases below, even if it
// throws.
try{
        }
    
    finally{
    // Assign objects of tyoe 'weak'.
           Object_assign_weak(ref this.THIS.F_Ide_, C_Ide_al4.NoneObj_C_Ide_al4);
           // Only three fields go through Object_assign_weak: the two here and F_Menu_edit_
           // further down. Every other object field uses Object_assign_hard. When adding a field,
           // copy the call used for fields of the same kind.
           Object_assign_weak(ref this.THIS.F_Ide_source_, C_Ide_source.NoneObj_C_Ide_source);
        // Assign objects of tyoe 'hard'.
           Object_assign_hard(ref this.THIS.F_Menu_form, C_Button.NoneObj_C_Button);
           // Passing the field with ref lets the helper overwrite the field stored on this.THIS
           // itself, not a local copy of its value.
           Object_assign_hard(ref this.THIS.F_Menu_view, C_Button.NoneObj_C_Button);
           Object_assign_hard(ref this.THIS.F_Menu_edit, C_Button.NoneObj_C_Button);
           // Each NoneObj argument comes from the same class as the field it is paired with, as
           // here with C_Paint_turtle. If a field's type changes, the matching NoneObj here has to
           // change with it.
           Object_assign_hard(ref this.THIS.F_Goto_prev, C_Paint_turtle.NoneObj_C_Paint_turtle);
           Object_assign_hard(ref this.THIS.F_Goto_next, C_Paint_turtle.NoneObj_C_Paint_turtle);
           Object_assign_hard(ref this.THIS.F_Up_move, C_Paint_turtle.NoneObj_C_Paint_turtle);
           Object_assign_hard(ref this.THIS.F_Down_move, C_Paint_turtle.NoneObj_C_Paint_turtle);
           Object_assign_hard(ref this.THIS.F_Duplicate, C_Paint_turtle.NoneObj_C_Paint_turtle);
           Object_assign_hard(ref this.THIS.F_Selector, C_Combo.NoneObj_C_Combo);
           // The run of F_Insert_ fields are all C_Paintbox objects, so every one of them is reset
           // to C_Paintbox.NoneObj_C_Paintbox.
           Object_assign_hard(ref this.THIS.F_Insert_column, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_button, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_checkbox, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_combobox, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_date_picker, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_edit, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_label, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_progress, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_listbox, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_memo, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_opengl, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_paint_lines, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_paint_table, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_paint_tree, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_paint_tabs, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_paint_turtle, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_paintbox, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_timer, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_tray, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_dialog_dir, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Insert_dialog_file, C_Paintbox.NoneObj_C_Paintbox);
           // From here the fields alternate between labels and the edits, checkboxes and combos
           // next to them. Each line still pairs its field with its own class's NoneObj, so a
           // label and its edit need different arguments.
           Object_assign_hard(ref this.THIS.F_Hint, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_type, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Type_of_control, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_Name, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_alias_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Alias_edit, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_label_width_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Label_width, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_layout_label, C_Label.NoneObj_C_Label);
           // Checkbox fields take C_Checkbox.NoneObj_C_Checkbox, whatever part of the layout they
           // sit in.
           Object_assign_hard(ref this.THIS.F_Custom_size, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_width_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Width_value, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_height_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Height_value, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_sizing_option, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Sizing_option1, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_Custom_position, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_x_coordinate_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_X_coordinate, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_y_coordinate_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Y_coordinate, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_positioning_option, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Positioning_option1, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_Auto_arrange, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Can_hide_control, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Grayable_control, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Default_b, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Cancel_b, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Text_label, C_Label.NoneObj_C_Label);
           // F_Text_of_control is a C_Memo, not a C_Edit, so it is reset with the memo's NoneObj.
           Object_assign_hard(ref this.THIS.F_Text_of_control, C_Memo.NoneObj_C_Memo);
           Object_assign_hard(ref this.THIS.F_Checked_checkbox, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_radio_group, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Radio_group1, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_Read_only, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Vertical_scroll, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Horizontal_scroll, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Focus_allowed, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Like_button, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_password_char, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Password_char1, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_max_length, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Max_length1, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_title, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Title_edit, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_Save_dialog, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_default_ext, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Default_ext_edit, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_Filter, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_interval, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Interval_edit, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_Active, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_color_label, C_Label.NoneObj_C_Label);
           // The colour and font pickers are C_Combo fields, while their hex and manual entries
           // are C_Edit fields. Each is reset with the NoneObj of its own class.
           Object_assign_hard(ref this.THIS.F_Color_selected, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_hex_color, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Color_manual, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_background_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_background_selected, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Background_selected1, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_hex_back, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Background_manual, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_Font_changed, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_font_face, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Font_face1, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_font_size, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Font_size1, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_Font_bold, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Font_italic, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Font_underline, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Font_strikeout, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_unknown_control_constructor, C_Label.NoneObj_C_Label);
           // F_Unknown_control_constructor1 is the second C_Memo field in the list.
           Object_assign_hard(ref this.THIS.F_Unknown_control_constructor1, C_Memo.NoneObj_C_Memo);
           // F_Construct_conf is a collection, so it is emptied in place with Clear. The field
           // keeps the same collection object and is not replaced by a NoneObj.
           this.THIS.F_Construct_conf.Clear();
           Object_assign_hard(ref this.THIS.F_Form_show, C_Paintbox.NoneObj_C_Paintbox);
           Object_assign_hard(ref this.THIS.F_Start_convert, C_Button.NoneObj_C_Button);
           Object_assign_hard(ref this.THIS.F_name_label, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Layout_sel, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_Size_reset, C_Button.NoneObj_C_Button);
           Object_assign_hard(ref this.THIS.F_Suggestions, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Numbers, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Phone, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Caret_return, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Label_count_selected, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Menu_events, C_Button.NoneObj_C_Button);
           Object_assign_hard(ref this.THIS.F_Menu_menus, C_Button.NoneObj_C_Button);
           Object_assign_hard(ref this.THIS.F_Custom_Colors1, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_filter_l, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Anchor_bottom, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_Label_c, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Label_cl, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Controls_layout, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_Nested_in_col, C_Edit.NoneObj_C_Edit);
           Object_assign_hard(ref this.THIS.F_Label_1, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Current_CONSTRUCT, C_Combo.NoneObj_C_Combo);
           Object_assign_hard(ref this.THIS.F_Button_add_CONSTRUCT, C_Button.NoneObj_C_Button);
           Object_assign_hard(ref this.THIS.F_Label_100, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_nested_in_column_alias, C_Label.NoneObj_C_Label);
           Object_assign_hard(ref this.THIS.F_Is_splitter, C_Checkbox.NoneObj_C_Checkbox);
           Object_assign_hard(ref this.THIS.F_pressed_button, C_Paintbox.NoneObj_C_Paintbox);
           // F_down_pos is of type C_Geometry.St_point, so its NoneObj is the one nested in that
           // type, not one on a control class.
           Object_assign_hard(ref this.THIS.F_down_pos, C_Geometry.St_point.NoneObj_St_point);
           // F_do_not_select and F_target both hold C_Info_control objects and are reset to
           // C_Info_control.NoneObj_C_Info_control.
           Object_assign_hard(ref this.THIS.F_do_not_select, C_Info_control.NoneObj_C_Info_control);
           Object_assign_hard(ref this.THIS.F_target, C_Info_control.NoneObj_C_Info_control);
           // F_time_mouse_down is of type C_Date_time.St_date_time and likewise takes that nested
           // type's NoneObj.
           Object_assign_hard(ref this.THIS.F_time_mouse_down, C_Date_time.St_date_time.NoneObj_St_date_time);
           // F_context is reset here even though it is declared later than the controls above.
           Object_assign_hard(ref this.THIS.F_context, C_Edit.NoneObj_C_Edit);
           // F_all_ev is emptied with Clear, in the same way as F_Construct_conf.
           this.THIS.F_all_ev.Clear();
           // This weak release sits among the hard ones rather than with the first two weak calls.
           // Its position in the sequence does not change which helper it needs.
           Object_assign_weak(ref this.THIS.F_Menu_edit_, C_Menu_edit.NoneObj_C_Menu_edit);
           // F_All_items is emptied with Clear; the collection object itself stays assigned to the
           // field.
           this.THIS.F_All_items.Clear();
           // F_Form_info and F_current are C_Info_control fields, reset the same way as F_target.
           Object_assign_hard(ref this.THIS.F_Form_info, C_Info_control.NoneObj_C_Info_control);
           Object_assign_hard(ref this.THIS.F_current, C_Info_control.NoneObj_C_Info_control);
           // F_selection and F_not_recognized are both emptied in place with Clear.
           this.THIS.F_selection.Clear();
           this.THIS.F_not_recognized.Clear();
           // F_parent_col is the last object field released before the final collection is
           // cleared.
           Object_assign_hard(ref this.THIS.F_parent_col, C_Info_control.NoneObj_C_Info_control);
           // F_deleted is the last collection emptied before control passes to the base class.
           this.THIS.F_deleted.Clear();
// base.DESTRUCT runs inside finally, after every field above has been reset or cleared. Teardown
// therefore goes from this class down to Methods_C_Form.
base.DESTRUCT();
    }
} // DESTRUCT



}
}
