/*
 * Tears down the report editor form by releasing the objects it references, then handing off to
 * the base form's teardown. Each reference field is reset through AL4_object to its type's NoneObj
 * sentinel. The two IDE links use the weak assignment. The controls, report cell structures and
 * geometry points use the hard assignment. Collection fields are emptied with Clear(). The
 * inherited DESTRUCT runs only after all of this, so this form's own links are released before the
 * fields of the base form.
 */
using AL4;
namespace AL4_project
{
public partial class Methods_C_Report_editor : Methods_C_Form
{

/// <summary>
/// Overrides the form teardown. The whole release sequence sits in the finally block, which runs
/// when control leaves the try block; that block holds no statements.
/// </summary>
public override void DESTRUCT() {
  try {
    }
    finally {
      // !!! Т.к. без прямого освобождения объекта удаление взаимосвязанных объектов не производится

      AL4_object.Object_assign_weak( ref THIS.F_Ide_, (C_Ide_al4) C_Ide_al4.NoneObj_C_Ide_al4 );
      // F_Ide_ just above and F_Ide_source_ here go through Object_assign_weak instead of
      // Object_assign_hard, so these two links are released by a different helper than every field
      // that follows. Moving either one to the other helper changes which release path runs for
      // it.
      AL4_object.Object_assign_weak( ref THIS.F_Ide_source_, (C_Ide_source) C_Ide_source.NoneObj_C_Ide_source );
      // From here on, each field is set with Object_assign_hard to the NoneObj sentinel of its own
      // type, not to null. Each cast gives the sentinel the field's exact static type. The three
      // menu buttons come first.
      AL4_object.Object_assign_hard( ref THIS.F_Menu_report, (C_Button) C_Button.NoneObj_C_Button );
      AL4_object.Object_assign_hard( ref THIS.F_Menu_view, (C_Button) C_Button.NoneObj_C_Button );
      AL4_object.Object_assign_hard( ref THIS.F_Menu_edit, (C_Button) C_Button.NoneObj_C_Button );
      // These three fields, and F_Select_area and F_Add_to_select further down, all hold
      // C_Paint_turtle controls and are reset to the same sentinel.
      AL4_object.Object_assign_hard( ref THIS.F_Up_move, (C_Paint_turtle) C_Paint_turtle.NoneObj_C_Paint_turtle );
      AL4_object.Object_assign_hard( ref THIS.F_Down_move, (C_Paint_turtle) C_Paint_turtle.NoneObj_C_Paint_turtle );
      AL4_object.Object_assign_hard( ref THIS.F_Duplicate, (C_Paint_turtle) C_Paint_turtle.NoneObj_C_Paint_turtle );
      // The selector combo, followed by the edit fields and labels for the cell name and the inner
      // and outer borders.
      AL4_object.Object_assign_hard( ref THIS.F_Selector, (C_Combo) C_Combo.NoneObj_C_Combo );
      AL4_object.Object_assign_hard( ref THIS.F_name_band_cell_label, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_name, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_borders, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_borders_label, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_ex_borders_label, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_external_borders, (C_Edit) C_Edit.NoneObj_C_Edit );
      // Six border checkboxes, one per side plus two diagonals, each reset to the checkbox
      // sentinel.
      AL4_object.Object_assign_hard( ref THIS.F_Left_border, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_Right_border, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_Top_border, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_Bottom_border, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_Diagonal_border, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_ZDiagonal_border, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      // Editors and labels for the cell value, page-count flag, width, height and X/Y position.
      AL4_object.Object_assign_hard( ref THIS.F_label_value_cell, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_value_cell, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_Show_pages_count, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_label_width_cell, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_width_cell, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_label_height_cell, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_height_cell, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_label_X_pos_cell, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_label_Y_pos_cell, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_X_pos_cell, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_Edit_Y_pos_cell, (C_Edit) C_Edit.NoneObj_C_Edit );
      // The custom-margins checkbox together with its four margin edits and their labels; the
      // edits and labels are interleaved rather than grouped by side.
      AL4_object.Object_assign_hard( ref THIS.F_Custom_margins, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_label_margin_left, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_label_margin_right, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Margin_left, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_Margin_right, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_label_margin_top, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Margin_top, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_label_margin_bottom, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_label_wrap, (C_Label) C_Label.NoneObj_C_Label );
      // Text wrapping, scaling flags, horizontal and vertical alignment, font face and font size
      // controls.
      AL4_object.Object_assign_hard( ref THIS.F_Wrapping_text, (C_Combo) C_Combo.NoneObj_C_Combo );
      AL4_object.Object_assign_hard( ref THIS.F_Margin_bottom, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_Scale_down, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_Scale_up, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      AL4_object.Object_assign_hard( ref THIS.F_label_align_text, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Align_text, (C_Combo) C_Combo.NoneObj_C_Combo );
      AL4_object.Object_assign_hard( ref THIS.F_label_vertical_align, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Vertical_align, (C_Combo) C_Combo.NoneObj_C_Combo );
      AL4_object.Object_assign_hard( ref THIS.F_label_font_face, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Font_face, (C_Combo) C_Combo.NoneObj_C_Combo );
      AL4_object.Object_assign_hard( ref THIS.F_label_font_size, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Font_size, (C_Edit) C_Edit.NoneObj_C_Edit );
      // Text colour and background each have a selection combo plus a manual edit with a hex
      // label.
      AL4_object.Object_assign_hard( ref THIS.F_color_label, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Color_selected, (C_Combo) C_Combo.NoneObj_C_Combo );
      AL4_object.Object_assign_hard( ref THIS.F_hex_color, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Color_manual, (C_Edit) C_Edit.NoneObj_C_Edit );
      AL4_object.Object_assign_hard( ref THIS.F_background_label, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_background_selected, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Background_selected1, (C_Combo) C_Combo.NoneObj_C_Combo );
      AL4_object.Object_assign_hard( ref THIS.F_hex_back, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Background_manual, (C_Edit) C_Edit.NoneObj_C_Edit );
      // The report paintbox, a button, the font style control with its label, and the selection
      // turtles.
      AL4_object.Object_assign_hard( ref THIS.F_Report_show, (C_Paintbox) C_Paintbox.NoneObj_C_Paintbox );
      AL4_object.Object_assign_hard( ref THIS.F_Button_1, (C_Button) C_Button.NoneObj_C_Button );
      AL4_object.Object_assign_hard( ref THIS.F_Font_style, (C_Paint_font_styles) C_Paint_font_styles.NoneObj_C_Paint_font_styles );
      AL4_object.Object_assign_hard( ref THIS.F_font_style1, (C_Label) C_Label.NoneObj_C_Label );
      AL4_object.Object_assign_hard( ref THIS.F_Select_area, (C_Paint_turtle) C_Paint_turtle.NoneObj_C_Paint_turtle );
      AL4_object.Object_assign_hard( ref THIS.F_Add_to_select, (C_Paint_turtle) C_Paint_turtle.NoneObj_C_Paint_turtle );
      AL4_object.Object_assign_hard( ref THIS.F_Transparent, (C_Checkbox) C_Checkbox.NoneObj_C_Checkbox );
      // Collection fields are emptied in place with Clear() rather than reassigned, so the same
      // collection objects stay attached to the form after teardown, only without items.
      THIS.F_All_cells.Clear();
      THIS.F_All_values.Clear();
      // F_set, F_info and F_attr below all hold C_Report.St_cell values and are reset to the
      // St_cell sentinel.
      AL4_object.Object_assign_hard( ref THIS.F_set, (C_Report.St_cell) C_Report.St_cell.NoneObj_St_cell );
      THIS.F_All_fonts.Clear();
      AL4_object.Object_assign_hard( ref THIS.F_info, (C_Report.St_cell) C_Report.St_cell.NoneObj_St_cell );
      // The mouse-down point is reset to the St_point sentinel, like the two rubber-band points
      // below.
      AL4_object.Object_assign_hard( ref THIS.F_mdown, (C_Geometry.St_point) C_Geometry.St_point.NoneObj_St_point );
      // Selection state lists are cleared together: the previous selection, the current selection
      // and the selection bounds.
      THIS.F_was_sel.Clear();
      THIS.F_selected.Clear();
      THIS.F_bounds_sel.Clear();
      AL4_object.Object_assign_hard( ref THIS.F_rubber_start, (C_Geometry.St_point) C_Geometry.St_point.NoneObj_St_point );
      AL4_object.Object_assign_hard( ref THIS.F_rubber_end, (C_Geometry.St_point) C_Geometry.St_point.NoneObj_St_point );
      // Lists of deleted cells and deleted values, plus F_o, are emptied last among the
      // collections.
      THIS.F_deleted_cells.Clear();
      THIS.F_deleted_val.Clear();
      THIS.F_o.Clear();
      AL4_object.Object_assign_hard( ref THIS.F_attr, (C_Report.St_cell) C_Report.St_cell.NoneObj_St_cell );
      // The base teardown is called last, after every field this class declares has been released.
      base.DESTRUCT();
      }
    }
  }
}
