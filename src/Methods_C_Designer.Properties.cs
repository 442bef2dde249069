/*
 * Fills the designer's property panel from the selected control's description, routes selection
 * changes in the panel's combos, and colours the name field by whether the name is valid.
 * M_get_properties reads the fields of the C_Info_control held in F_current and writes them into
 * the matching edits, checkboxes, combos and memos. While it does this, F_getting_properties is
 * raised and layout is suspended. M_selection_change dispatches on the sender alias: the selector
 * re-picks the current control and refills the panel through M_get_properties, the construct combo
 * loads a construct and re-selects the form, and any other sender goes to M_do_value_change.
 * M_check_name runs on every refill, right after the name is written.
 */
using System;
using System.Windows.Forms;
using AL4;
using AL4_project;

namespace AL4_project
{
public partial class Methods_C_Designer : Methods_C_Form
{
/// <summary>
/// Copies the current control's settings into the panel widgets, one group after another. Most
/// widgets are written whatever the control's kind. A few, such as the sizing combo and the colour
/// combos, are written only in some cases and otherwise keep their last value.
/// </summary>
public virtual void M_get_properties()
{
 string Str_temp = "";

 // With no current control the panel is left untouched and M_Any_change is not called.
 if (AL4_system.Is_none(THIS.F_current))
 {
  return ;
 }
 bool saved_F_getting_properties = false;
 // The prior value is restored in the outer finally rather than reset to false, so a call made
 // while the flag is already set leaves it set on return.
 saved_F_getting_properties = THIS.F_getting_properties;
 try
 {
  ((C_Designer)(hard_link.Obj.write)).F_getting_properties = true;
   // Paired with M_resume_layout in the inner finally, so layout resumes even if one of the widget
   // writes throws.
   THIS.Do.M_Suspend_layout();
   try
   {
   // The type field shows "form" for forms, "column" for vertical containers, and the class name
   // for every other kind.
   if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_form)
   {
    ((C_Edit)THIS.F_Type_of_control.Obj).Do.M_Set_text("form");
   }
   else if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_vertical)
   {
    ((C_Edit)THIS.F_Type_of_control.Obj).Do.M_Set_text("column");
    // Layout names containing CLIENT or CENTER map to the first combo entry; any other name is
    // looked up by its text in the combo.
    if ((C_Form.Names_E_layout[AL4_system.EnumAsInt(((C_Info_control)THIS.F_current.Obj).F_Layout)].Contains("CLIENT") || C_Form.Names_E_layout[AL4_system.EnumAsInt(((C_Info_control)THIS.F_current.Obj).F_Layout)].Contains("CENTER")))
    {
     ((C_Combo)THIS.F_Layout_sel.Obj).Do.M_Select(0);
    }
    else
    {
     ((C_Combo)THIS.F_Layout_sel.Obj).Do.M_Select(((C_Combo)THIS.F_Layout_sel.Obj).Do.M_Find(C_Form.Names_E_layout[AL4_system.EnumAsInt(((C_Info_control)THIS.F_current.Obj).F_Layout)]));
    }
    ((C_Checkbox)THIS.F_Auto_arrange.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Auto_arrange);
    ((C_Edit)THIS.F_Nested_in_col.Obj).Do.M_Set_text(((C_Info_control)THIS.F_current.Obj).F_Nested_in);
    ((C_Combo)THIS.F_Controls_layout.Obj).Do.M_Select(AL4_system.EnumAsInt(((C_Info_control)THIS.F_current.Obj).F_Controls_layout));
    ((C_Checkbox)THIS.F_Is_splitter.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Is_splitter);
   }
   else
   {
    ((C_Edit)THIS.F_Type_of_control.Obj).Do.M_Set_text(((C_Info_control)THIS.F_current.Obj).F_Class);
   }
   ((C_Edit)THIS.F_Name.Obj).Do.M_Set_text(((C_Info_control)THIS.F_current.Obj).F_Name);
   // Runs after the name text is set, because it reads the name back from the edit to colour it.
   THIS.Do.M_check_name();
   ((C_Edit)THIS.F_Alias_edit.Obj).Do.M_Set_text(C_Designer.M_Unquoted(((C_Info_control)THIS.F_current.Obj).F_Alias));
   ((C_Checkbox)THIS.F_Custom_size.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Custom_size);
   ((C_Edit)THIS.F_Width_value.Obj).Do.M_Set_text(AL4_system.Str(((C_Geometry.St_rect)((C_Info_control)THIS.F_current.Obj).F_Bounds.Obj).f_Width));
   ((C_Edit)THIS.F_Height_value.Obj).Do.M_Set_text(AL4_system.Str(((C_Geometry.St_rect)((C_Info_control)THIS.F_current.Obj).F_Bounds.Obj).f_Height));
   // The sizing combo is written only for forms; for other kinds it keeps whatever was selected
   // before.
   if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_form)
   {
    ((C_Combo)THIS.F_Sizing_option1.Obj).Do.M_Select(((C_Combo)THIS.F_Sizing_option1.Obj).Do.M_Find(C_Form.Names_E_sizing[AL4_system.EnumAsInt(((C_Info_control)THIS.F_current.Obj).F_Form_sizing)]));
   }
   // A positive label width is shown as a number, while zero or a negative width shows an empty
   // field.
   if (((C_Info_control)THIS.F_current.Obj).F_Label_width > 0)
   {
    ((C_Edit)THIS.F_Label_width.Obj).Do.M_Set_text(AL4_system.Str(((C_Info_control)THIS.F_current.Obj).F_Label_width));
   }
   else
   {
    ((C_Edit)THIS.F_Label_width.Obj).Do.M_Set_text("");
   }
   // For vertical containers this overrides the step above and shows any width for which M_Near
   // with 0 is false, negative ones included. So -20 displays as "-20" for a column but as empty
   // for other kinds.
   if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_vertical && ! C_Mathematics.M_Near(((C_Info_control)THIS.F_current.Obj).F_Label_width, 0))
   {
    ((C_Edit)THIS.F_Label_width.Obj).Do.M_Set_text(AL4_system.Str(((C_Info_control)THIS.F_current.Obj).F_Label_width));
   }
   else if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_vertical)
   {
    ((C_Edit)THIS.F_Label_width.Obj).Do.M_Set_text("");
   }
   ((C_Checkbox)THIS.F_Custom_position.Obj).Do.M_Set_check((C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)THIS.F_current.Obj).F_Bounds.Obj).f_Loc.Obj).f_X) + C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)THIS.F_current.Obj).F_Bounds.Obj).f_Loc.Obj).f_Y) > 0 || ((C_Info_control)THIS.F_current.Obj).F_Form_positioning != 0));
   // Custom position is checked when |X|+|Y| > 0 or the form positioning option is non-zero. For
   // example, X=0 and Y=-5 give 5, so the box is checked.
   if (((C_Checkbox)THIS.F_Custom_position.Obj).Do.M_Checked())
   {
    ((C_Edit)THIS.F_X_coordinate.Obj).Do.M_Set_text(AL4_system.Str(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)THIS.F_current.Obj).F_Bounds.Obj).f_Loc.Obj).f_X));
    ((C_Edit)THIS.F_Y_coordinate.Obj).Do.M_Set_text(AL4_system.Str(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)THIS.F_current.Obj).F_Bounds.Obj).f_Loc.Obj).f_Y));
    // The positioning combo is read from the control only for forms; when the box is unchecked it
    // is reset to entry 0 for every kind.
    if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_form)
    {
     ((C_Combo)THIS.F_Positioning_option1.Obj).Do.M_Select(((C_Combo)THIS.F_Positioning_option1.Obj).Do.M_Find(C_Form.Names_E_positioning[AL4_system.EnumAsInt(((C_Info_control)THIS.F_current.Obj).F_Form_positioning)]));
    }
   }
   else
   {
    ((C_Edit)THIS.F_X_coordinate.Obj).Do.M_Set_text("");
    ((C_Edit)THIS.F_Y_coordinate.Obj).Do.M_Set_text("");
    ((C_Combo)THIS.F_Positioning_option1.Obj).Do.M_Select(0);
   }
   ((C_Checkbox)THIS.F_Like_button.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Like_button);
   ((C_Checkbox)THIS.F_Can_hide_control.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Can_hide);
   ((C_Checkbox)THIS.F_Grayable_control.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Grayable);
   ((C_Checkbox)THIS.F_Default_b.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Default_button);
   ((C_Checkbox)THIS.F_Cancel_b.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Cancel_button);
   ((C_Checkbox)THIS.F_Checked_checkbox.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Checked_checkbox);
   ((C_Edit)THIS.F_Radio_group1.Obj).Do.M_Set_text(AL4_system.Str(((C_Info_control)THIS.F_current.Obj).F_Radio_group));
   ((C_Checkbox)THIS.F_Read_only.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Read_only);
   ((C_Checkbox)THIS.F_Vertical_scroll.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Vertical_scroll);
   ((C_Checkbox)THIS.F_Horizontal_scroll.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Horizontal_scroll);
   ((C_Checkbox)THIS.F_Focus_allowed.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Focusable);
   ((C_Checkbox)THIS.F_Anchor_bottom.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Anchor_bottom);
   ((C_Edit)THIS.F_Password_char1.Obj).Do.M_Set_text(C_Designer.M_Unquoted(((C_Info_control)THIS.F_current.Obj).F_Password_char));
   ((C_Edit)THIS.F_Interval_edit.Obj).Do.M_Set_text(AL4_system.Str(((C_Info_control)THIS.F_current.Obj).F_Interval));
   ((C_Checkbox)THIS.F_Active.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Active);
   // Form text is shown unquoted; other controls' text is shown as stored, after its line breaks
   // are normalized below.
   if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_form)
   {
    ((C_Memo)THIS.F_Text_of_control.Obj).Do.M_Set_text(C_Designer.M_Unquoted(((C_Info_control)THIS.F_current.Obj).F_Text));
   }
   else
   {
    Str_temp = ((C_Info_control)THIS.F_current.Obj).F_Text;
    {
     // Together with the adjustments below, the index starts at the last character and walks down
     // to 0. For an empty text it starts at -1, so the loop does not run.
     int idx1 = AL4_system.Length(Str_temp) - 1;
     int __end = 0;
     idx1 = idx1 + 1;
     for (idx1--; idx1 >= __end; idx1--)
     {
  // A shared countdown; once it drops below zero, check_long_operation is called from inside the
  // loop.
  if (--AL4_system.global_activity_counter < 0)
  {
   AL4_system.check_long_operation();
  }
      // Matches a line feed whose preceding character is not a carriage return, and rebuilds the
      // text with a carriage return put before it. So "a\nb" becomes "a\r\nb", while "a\r\nb" is
      // left alone.
      if (string.Concat((char)('\n')).Equals(AL4_system.Single_symbol(Str_temp, idx1)) && ! string.Concat((char)('\r')).Equals(AL4_system.Single_symbol(Str_temp, idx1 - 1)))
      {
       // Walking backwards matters here: the insertion lands at the current index, so the lower
       // positions still to be checked do not shift.
       Str_temp = AL4_system.Substring(Str_temp, 0, idx1 - 1) + (char)('\r') + AL4_system.Substring(Str_temp, idx1, AL4_system.Length(Str_temp) - 1);
      }
     }
    }
    // Text that starts with a double quote once trimmed is shown trimmed; other text keeps its
    // leading and trailing whitespace.
    if (C_String_functions.M_Starting(C_String_functions.M_Trim(Str_temp), string.Concat((char)('\x22'))))
    {
     Str_temp = C_String_functions.M_Trim(Str_temp);
    }
    ((C_Memo)THIS.F_Text_of_control.Obj).Do.M_Set_text(Str_temp);
   }
   // Combo and list box classes get a different caption for the text memo: localized entry 109
   // instead of 110, both offset by First_localize_item.
   if (AL4_system.ArrayContains(new string[] {"{Combo}", "{Listbox}"}, ((C_Info_control)THIS.F_current.Obj).F_Class))
   {
    ((C_Label)THIS.F_Text_label.Obj).Do.M_Set_text(AL4_system.Localize_str[109 + C_Designer.First_localize_item]);
   }
   else
   {
    ((C_Label)THIS.F_Text_label.Obj).Do.M_Set_text(AL4_system.Localize_str[110 + C_Designer.First_localize_item]);
   }
   ((C_Checkbox)THIS.F_Suggestions.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Options.Contains("S"));
   ((C_Checkbox)THIS.F_Numbers.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Options.Contains("N"));
   ((C_Checkbox)THIS.F_Phone.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Options.Contains("P"));
   ((C_Checkbox)THIS.F_Caret_return.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Options.Contains("C"));
   // The constructor memo is filled only for own controls whose class M_is_known_class rejects; in
   // every other case it is cleared.
   if (((C_Info_control)THIS.F_current.Obj).F_Kind == (int)C_Designer.E_ctrl_kind.Kind_own_control && ! C_Designer.M_is_known_class(((C_Info_control)THIS.F_current.Obj).F_Class))
   {
    ((C_Memo)THIS.F_Unknown_control_constructor1.Obj).Do.M_Set_text(((C_Info_control)THIS.F_current.Obj).F_Constructor);
   }
   else
   {
    ((C_Memo)THIS.F_Unknown_control_constructor1.Obj).Do.M_Clear();
   }
   ((C_Checkbox)THIS.F_Custom_Colors1.Obj).Do.M_Set_check(! (("".Equals((((C_Info_control)THIS.F_current.Obj).F_Foreground + ((C_Info_control)THIS.F_current.Obj).F_Background)))));
   // The colour widgets are written only when the foreground and background strings together are
   // non-empty; otherwise they keep their previous state.
   if (((C_Checkbox)THIS.F_Custom_Colors1.Obj).Do.M_Checked())
   {
    // An empty foreground clears the selection; otherwise the stored name is searched for among
    // the combo items.
    if ("".Equals(((C_Info_control)THIS.F_current.Obj).F_Foreground))
    {
     ((C_Combo)THIS.F_Color_selected.Obj).Do.M_Select(-1);
    }
    else
    {
     ((C_Combo)THIS.F_Color_selected.Obj).Do.M_Select(((C_Combo)THIS.F_Color_selected.Obj).Do.M_Find(((C_Info_control)THIS.F_current.Obj).F_Foreground));
    }
    // When a non-empty foreground is not among the items, the last item is selected. The manual
    // field is then filled from that item's unquoted text through M_get_color, written as "0x"
    // plus 8 hex digits.
    if (((C_Combo)THIS.F_Color_selected.Obj).Do.M_Current() < 0 && ! ("".Equals(((C_Info_control)THIS.F_current.Obj).F_Foreground)))
    {
     ((C_Combo)THIS.F_Color_selected.Obj).Do.M_Select(((C_Combo)THIS.F_Color_selected.Obj).Do.M_Count() - 1);
     ((C_Edit)THIS.F_Color_manual.Obj).Do.M_Set_text("0x" + C_String_functions.M_Hex(C_Designer.M_get_color(C_Designer.M_Unquoted(((C_Combo)THIS.F_Color_selected.Obj).Do.M_Text())), 8));
    }
    else
    {
     ((C_Edit)THIS.F_Color_manual.Obj).Do.M_Set_text("");
    }
    // The background follows the same steps as the foreground, using its own combo and manual
    // field.
    if ("".Equals(((C_Info_control)THIS.F_current.Obj).F_Background))
    {
     ((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Select(-1);
    }
    else
    {
     ((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Select(((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Find(((C_Info_control)THIS.F_current.Obj).F_Background));
    }
    if (((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Current() < 0 && ! ("".Equals(((C_Info_control)THIS.F_current.Obj).F_Background)))
    {
     ((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Select(((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Count() - 1);
     ((C_Edit)THIS.F_Background_manual.Obj).Do.M_Set_text("0x" + C_String_functions.M_Hex(C_Designer.M_get_color(C_Designer.M_Unquoted(((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Text())), 8));
    }
    else
    {
     ((C_Edit)THIS.F_Background_manual.Obj).Do.M_Set_text("");
    }
   }
   ((C_Checkbox)THIS.F_Font_changed.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Custom_font);
   // With a custom font, the face and size are looked up; without one, every font widget is
   // cleared.
   if (((C_Info_control)THIS.F_current.Obj).F_Custom_font)
   {
    ((C_Combo)THIS.F_Font_face1.Obj).Do.M_Select(((C_Combo)THIS.F_Font_face1.Obj).Do.M_Find(C_Designer.M_Unquoted(((C_Info_control)THIS.F_current.Obj).F_Font_face)));
    ((C_Combo)THIS.F_Font_size1.Obj).Do.M_Select(((C_Combo)THIS.F_Font_size1.Obj).Do.M_Find(AL4_system.Str(AL4_system.RealAsInt(((C_Info_control)THIS.F_current.Obj).F_Font_size))));
    {
     int C__i = 0;
     // The end becomes the item count, so indices 0 to count-1 are scanned; with no items the loop
     // does not run.
     int C__end = ((C_Combo)THIS.F_Font_size1.Obj).Do.M_Count() - 1;
     C__end = C__end + 1;
     // If the exact size was found above, the first pass exits at once. Otherwise the first item
     // whose integer value is at least the font size is selected. For example, items 8, 10, 12
     // with size 11 select 12, and a size above every item leaves nothing selected.
     for (; C__i < C__end; C__i++)
     {
  if (--AL4_system.global_activity_counter < 0)
  {
   AL4_system.check_long_operation();
  }
      if (((C_Combo)THIS.F_Font_size1.Obj).Do.M_Current() >= 0)
      {
       break;
      }
      if (AL4_system.Int(((C_Combo)THIS.F_Font_size1.Obj).Do.M_Item(C__i)) >= AL4_system.RealAsInt(((C_Info_control)THIS.F_current.Obj).F_Font_size))
      {
       ((C_Combo)THIS.F_Font_size1.Obj).Do.M_Select(C__i);
       break;
      }
     }
    }
    ((C_Checkbox)THIS.F_Font_bold.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Font_styles.Contains("B"));
    ((C_Checkbox)THIS.F_Font_italic.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Font_styles.Contains("I"));
    ((C_Checkbox)THIS.F_Font_underline.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Font_styles.Contains("U"));
    ((C_Checkbox)THIS.F_Font_strikeout.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Font_styles.Contains("S"));
   }
   else
   {
    ((C_Combo)THIS.F_Font_face1.Obj).Do.M_Select(-1);
    ((C_Combo)THIS.F_Font_size1.Obj).Do.M_Set_text("");
    ((C_Checkbox)THIS.F_Font_bold.Obj).Do.M_Set_check(false);
    ((C_Checkbox)THIS.F_Font_italic.Obj).Do.M_Set_check(false);
    ((C_Checkbox)THIS.F_Font_underline.Obj).Do.M_Set_check(false);
    ((C_Checkbox)THIS.F_Font_strikeout.Obj).Do.M_Set_check(false);
   }
   ((C_Checkbox)THIS.F_Save_dialog.Obj).Do.M_Set_check(((C_Info_control)THIS.F_current.Obj).F_Save_dialog);
   ((C_Edit)THIS.F_Title_edit.Obj).Do.M_Set_text(((C_Info_control)THIS.F_current.Obj).F_Title);
   ((C_Edit)THIS.F_Default_ext_edit.Obj).Do.M_Set_text(C_Designer.M_Unquoted(((C_Info_control)THIS.F_current.Obj).F_Default_ext));
   ((C_Edit)THIS.F_Filter.Obj).Do.M_Set_text(((C_Info_control)THIS.F_current.Obj).F_Filter);
   }
   finally
   {
    // Runs before the flag is restored in the outer finally.
    THIS.Do.M_resume_layout();
   }
 }
 finally
 {
  ((C_Designer)(hard_link.Obj.write)).F_getting_properties = saved_F_getting_properties;
 }
 // Called after the flag is back at its prior value, and only when a current control existed.
 THIS.Do.M_Any_change();
}
/// <summary>
/// Handles a selection change from one of the designer's combos, choosing the action by the
/// sender's alias.
/// </summary>
public override void M_selection_change()
{
 // The depth check comes before the increment and outside the try, so a throw here leaves the
 // counter and the link count unchanged.
 if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 // Held for the whole call; the outer finally releases it through Ref_dec_hard and decrements the
 // recursion counter, also on the early returns.
 hard_link.Count += 2;
 try
 {
  try
  {
   int switch_idx1 = -1;
   string switch_str1 = THIS.Do.M_sender_alias();
   // Appending a NUL makes an empty alias yield '\0' instead of failing at index 0, which matches
   // no case and leaves switch_idx1 at -1. The first character only narrows the choice; the full
   // string is still compared.
   switch (string.Concat(switch_str1, (char)('\0'))[0])
   {
   case 'C':
   if (switch_str1.Equals("CURRENT_CONSTRUCT"))
   {
    switch_idx1 = 1;
   }
   break;
   case 'S':
   if (switch_str1.Equals("SELECTOR"))
   {
    switch_idx1 = 0;
   }
   break;
   }
   switch (switch_idx1)
   {
   case 0:
    // The current control is chosen first, then the preview is redrawn, then the panel is refilled
    // from the new current control.
    THIS.Do.M_select_current_by_selector();
    ((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all();
    THIS.Do.M_get_properties();
    break;
   case 1:
    // Until F_yes_shown is set, the construct combo is ignored, and this return also skips
    // base.M_selection_change.
    if (! ((C_Designer)(hard_link.Obj.write)).F_yes_shown)
    {
     return ;
    }
    // The construct comes from F_Construct_conf at the combo's current index. After it is loaded,
    // the form info becomes the current control and is selected.
    THIS.Do.M_load_construct(THIS.F_Construct_conf.get_str(((C_Combo)THIS.F_Current_CONSTRUCT.Obj).Do.M_Current()));
    ((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all();
    AL4_object.Object_assign_hard(ref ((C_Designer)(hard_link.Obj.write)).F_current, THIS.F_Form_info.Obj);
    THIS.Do.M_select_by_current();
    break;
   // Any other sender, an empty alias included, is handled as a value change.
   default :
    THIS.Do.M_do_value_change();
    break;
   }
   // Runs after every case except the early return above.
   base.M_selection_change();
  }
  catch (TooDeepRecursionException ex)
  {
   AL4_system.Any_exception(ex);
   // Nested calls rethrow so every level unwinds; only the outermost level, with the counter at 1,
   // swallows the exception after reporting it.
   if (AL4_system.Recursion_counter > 1)
   {
    throw;
   }
   return ;
  }
 }
 finally
 {
  hard_link.Ref_dec_hard();
  AL4_system.Recursion_counter--;
 }
}
/// <summary>
/// Colours the name edit according to whether its text is an acceptable name.
/// </summary>
public virtual void M_check_name()
{
 string Str_name = "";
 int C__x = 0;

 Str_name = ((C_Edit)THIS.F_Name.Obj).Do.M_Text();
 C__x = AL4_system.Length(Str_name);
 // A bar in the name (checked with spaces removed) lowers the counted length by one, once however
 // many bars there are. For example, "abc|defg" has length 8, counts as 7 and is flagged.
 if (C_Designer.M_remove_sp(Str_name).Contains("|"))
 {
  C__x--;
 }
 // Names counting under 8 characters, or that are not identifiers once the bars are removed, get
 // the fixed colour value; all others get the system window-text colour.
 if (C__x < 8 || ! C_Designer.M_is_ident(C_String_functions.M_Replace(Str_name, "|", "")))
 {
  ((C_Edit)THIS.F_Name.Obj).Do.M_Set_foreground(-16776961);
 }
 else
 {
  ((C_Edit)THIS.F_Name.Obj).Do.M_Set_foreground(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext));
 }
}
}
}
