/*
 * Handles the tab commands of the IDE form: deciding which toolbar actions and columns are
 * disabled or hidden, placing the caret and the status labels for the active source, and moving,
 * closing, saving and reopening editor tabs. The tab header F_Header holds the shared state, and
 * the tab methods read its F_Current index, its F_Tabs names and its F_Data_ list of sources.
 * M_Current_source supplies the active source. Closing goes through M_close_tab, which either
 * removes the tab or shows a modal dialog whose answer goes to M_answer; M_answer then saves or
 * suppresses saving and calls M_close_tab again, and the bulk closers repeat this for each tab.
 * Re-entrant methods are bounded by the shared recursion counter, and methods that hold object
 * references release them in finally blocks.
 */
namespace AL4_project {
  
public partial class Methods_C_Ide_al4 : Methods_C_Form {

/// <summary>
/// Returns true when the UI activity named by M_sender_alias should be disabled. The finally undoes
/// the recursion increment on every exit, including the early returns in the save-all case.
/// </summary>
public override bool M_disabled() {
  // The depth check runs before the increment and outside the try, so a refused call never changes
  // the counter.
  if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException(); }
  AL4.AL4_system.Recursion_counter++;
  int i = 0;
  bool p__X_Result = false;
  try {
    int u__ = -1;
    string u__X_Activity = THIS.Do.M_sender_alias();
    // Aliases are first mapped to small integers and evaluated below. Any alias not listed leaves
    // -1, matches no case, and keeps the result false (enabled).
    switch(u__X_Activity) {
      case "WORDS": { u__ = 0; } break;
      case "T_SAVE": { u__ = 1; } break;
      case "T_SAVE_ALL": { u__ = 2; } break;
      case "T_UNDO": { u__ = 3; } break;
      case "T_REDO": { u__ = 4; } break;
      case "B_NAV_BACK": { u__ = 5; } break;
      case "B_NAV_FORW": { u__ = 6; } break;
    }
    switch(u__) {
      // WORDS is disabled when the word list box is empty.
      case 0: { p__X_Result = ((C_Listbox)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Words.Obj).Do.M_Count() == 0; } break;
      case 1: { p__X_Result = !THIS.Do.M_want_save(THIS.Do.M_Current_source()); } break;// not M_save_all_files because we don't focus what files to save yet
      // For save all, the first loop returns false (enabled) as soon as any tab's source reports a
      // change. Otherwise the second loop asks M_want_save for each tab and returns false at the
      // first one that still wants saving, so the result is true only when every tab declines.
      // With no tabs neither loop runs and the result stays false. Setting taf to count - 1 and
      // then incrementing it makes i run from 0 to count - 1.
      case 2: {
        { int tao = 0, taf = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1; taf++; i = tao; for (; i < taf; i++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); } if (((C_Ide_source)(object)AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj).Do.M_Is_changed()) { return p__X_Result; } } }
        { int tao = 0, taf = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Count() - 1; taf++; i = tao; for (; i < taf; i++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); } p__X_Result = !THIS.Do.M_want_save(AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link)); if (!p__X_Result) { return p__X_Result; } } }
      } break;
      // Undo and redo are disabled when the matching stack of the active source has depth 0.
      case 3: { p__X_Result = ((C_Undo_stack)(object)((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).F_Undo_stack.Obj).Do.M_Deep() == 0; } break;
      case 4: { p__X_Result = ((C_Undo_stack)(object)((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).F_Redo_stack.Obj).Do.M_Deep() == 0; } break;
      // Back is disabled at navigation position 0 or below, and forward at the last entry; for
      // example, with 4 entries forward is disabled once F_n_pos reaches 3.
      case 5: { p__X_Result = ((C_Ide_al4)(object)THIS.hard_link.Obj).F_n_pos <= 0; } break;
      case 6: { p__X_Result = ((C_Ide_al4)(object)THIS.hard_link.Obj).F_n_pos >= ((C_Ide_al4)(object)THIS.hard_link.Obj).F_navigation.Count - 1; } break;
    }
  }
  catch (AL4.TooDeepRecursionException u__Ex) { AL4.AL4_system.Any_exception(u__Ex); if (AL4.AL4_system.Recursion_counter > 1) {throw;} p__X_Result = false; } 
  finally {
    AL4.AL4_system.Recursion_counter--;
  }
  return p__X_Result;
}

/// <summary>
/// Hides the bottom and words columns in text-only mode. Both aliases map to the same case, and
/// every other alias is reported as shown (false).
/// </summary>
public override bool M_column_hidden(string X_Alias) {
  if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException(); }
  AL4.AL4_system.Recursion_counter++;
  bool p__X_Result = false;
  try {
    int u__ = -1;
    switch(X_Alias) {
      case "COL_BOTTOM": { u__ = 0; } break;
      case "COL_WORDS": { u__ = 0; } break;
    }
    if(u__ == 0) { p__X_Result = ((C_Ide_al4)(object)THIS.hard_link.Obj).F_Text_only; }
  }
  catch (AL4.TooDeepRecursionException u__Ex) { AL4.AL4_system.Any_exception(u__Ex); if (AL4.AL4_system.Recursion_counter > 1) {throw;} p__X_Result = false; } 
  finally {
    AL4.AL4_system.Recursion_counter--;
  }
  return p__X_Result;
}

/// <summary>
/// Converts a character column to a horizontal position: with Char_w 8 and a left edge of 48,
/// column 3 gives 3 * 8 + 48 = 72.
/// </summary>
public virtual double M_x_point(int X_X) {
  double p__X_Result = 0e0;
  p__X_Result = X_X * ((C_Ide_al4)(object)THIS.hard_link.Obj).F_Char_w + THIS.Do.M_Window_left_edge();
  return p__X_Result;
}

/// <summary>
/// The edge is the width of F_nsiz plus one character width, and falls back to the bare width when
/// line numbers are off. For example, width 40 and Char_w 8 give 48 with line numbers and 40
/// without.
/// </summary>
public virtual double M_Window_left_edge() {
  double p__X_Result = 0e0;
  // Screen width (below) doesn't include border thicknesses;
  {
    p__X_Result = ((C_Geometry.St_rect)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_nsiz.Obj).f_Width + ((C_Ide_al4)(object)THIS.hard_link.Obj).F_Char_w;
  }
  if (!(((C_Ide_al4)(object)THIS.hard_link.Obj).F_Line_numbers))
  {
    p__X_Result = p__X_Result - ((C_Ide_al4)(object)THIS.hard_link.Obj).F_Char_w;
  }
  return p__X_Result;
}

/// <summary>
/// Recomputes the caret x position for the active source. It pushes the value to the editor and
/// repaints only when X_Anyway is set or the new value is not almost equal to the stored
/// F_Caret_offset.
/// </summary>
public virtual void M_Ensure_caret_offset(bool X_Anyway) {
  AL4.Ref_obj u__X_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;// alias of Ide_source;
  double u__X_Cnew_x = 0e0;
  string u__X_Lstr = "";
  int i = 0;
  try {
  // The hard reference keeps the source alive while its fields are read; the finally releases it.
  AL4.AL4_object.Object_assign_hard(ref u__X_Source, THIS.Do.M_Current_source().Obj);
  // There can be holes, so we need caret corrections before displaying;
  u__X_Cnew_x = THIS.Do.M_x_point(((C_Ide_source)(object)u__X_Source.Obj).F_X_pos);
  u__X_Lstr = ((C_Ide_source)(object)u__X_Source.Obj).F_Text.get_str(((C_Ide_source)(object)u__X_Source.Obj).F_Y_pos);
  {
    // Pads the current line with spaces until its length reaches F_X_pos, so a caret placed past
    // the line end still has characters before it. For example, "ab" with F_X_pos 5 gains three
    // spaces. The loop does not run when the line is already long enough.
    int tao = u__X_Lstr.Length, taf = ((C_Ide_source)(object)u__X_Source.Obj).F_X_pos - 1; taf++; i = tao; for (; i < taf; i++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
    u__X_Lstr = u__X_Lstr + " ";
  } }
  // When tabs are present the column count no longer matches the visual width. The prefix before
  // the caret is expanded with M_Replace_tabs_to_spaces, and its length gives the x position
  // instead.
  if (AL4.AL4_system.Contains(u__X_Lstr, ('\t').ToString()))
  {
    u__X_Lstr = AL4.AL4_system.Substring(u__X_Lstr, 0, ((C_Ide_source)(object)u__X_Source.Obj).F_X_pos - 1);// if holes and tabulations — we have a problem.. need to know real X;
    u__X_Lstr = C_Ide_source.M_Replace_tabs_to_spaces(u__X_Lstr);
    u__X_Cnew_x = THIS.Do.M_x_point(AL4.AL4_system.Length(u__X_Lstr));
  }
  // When the caret has not moved since the last cached position, the stored F_Last_x_caret
  // replaces the computed value.
  if(((C_Ide_source)(object)u__X_Source.Obj).F_Last_Y_pos_caret == ((C_Ide_source)(object)u__X_Source.Obj).F_Y_pos && ((C_Ide_source)(object)u__X_Source.Obj).F_Last_X_pos_caret == ((C_Ide_source)(object)u__X_Source.Obj).F_X_pos)
  {
    // use static known value;
    {
      u__X_Cnew_x = ((C_Ide_source)(object)u__X_Source.Obj).F_Last_x_caret;
    }
  }
  if(X_Anyway || !C_Mathematics.M_Almost_eq(u__X_Cnew_x, ((C_Paint_lines)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Edit.Obj).F_Caret_offset)) {
    ((C_Paint_lines)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_caret_offset(u__X_Cnew_x);
    ((C_Paint_lines)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
  }
  }
  catch (System.OutOfMemoryException u__Ex) { AL4.AL4_system.Any_exception(u__Ex); if (AL4.AL4_system.Recursion_counter > 1) {throw;} return; } 
  finally {
    u__X_Source.Ref_dec_hard();
  }
}

/// <summary>
/// Shows the caret line and column in F_Position_info as F_Y_pos + 1 and F_X_pos + 1. The labels
/// come from the localized strings at offsets 9 and 10 from First_localize_item.
/// </summary>
public virtual void M_Update_position_info() {
  AL4.Ref_obj u__P_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;// alias of Ide_source;
  string u__X_Lstr = "";
  string u__X_Symbol = "";
  AL4.Ref_obj u__P_Rect = C_Geometry.St_rect.New();// alias of Rect;
  AL4.Ref_obj u__X_Nsize = C_Geometry.St_rect.New();// alias of Rect;
  try {
  ((C_Label)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Position_info.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[9 + C_Ide_al4.First_localize_item] + " " + AL4.AL4_system.Str(((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).F_Y_pos + 1) + " " + AL4.AL4_system.Localize_str[10 + C_Ide_al4.First_localize_item] + " " + AL4.AL4_system.Str(((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).F_X_pos + 1));
  // While a macro command is recording, the character info label is left as it is.
  if(!(((C_Ide_al4)(object)THIS.hard_link.Obj).F_Recording_macro_command))
  {
    // I-bar highlighted chars. It's more accurate than selection;
    {
      AL4.AL4_object.Object_assign_hard(ref u__P_Source, THIS.Do.M_Current_source().Obj);
      u__X_Lstr = ((C_Ide_source)(object)u__P_Source.Obj).F_Text.get_str(((C_Ide_source)(object)u__P_Source.Obj).F_Y_pos);
      // Reads the single character at F_X_pos. An empty result clears F_Other_info; otherwise the
      // label shows localized item 11 followed by the hexadecimal form of the character's ordinal.
      u__X_Symbol = AL4.AL4_system.Single_symbol(u__X_Lstr, ((C_Ide_source)(object)u__P_Source.Obj).F_X_pos);
      if ("".Equals(u__X_Symbol)) {
        ((C_Label)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Other_info.Obj).Do.M_Set_text("");
      } else {
        ((C_Label)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Other_info.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[11 + C_Ide_al4.First_localize_item] + ": " + C_String_functions.M_Hex(C_String_functions.M_Ord(u__X_Symbol), 2));
      }
    }
  }
  }
  finally {
    // Releases all three references taken above, whether or not the macro branch ran.
    u__P_Source.Ref_dec_hard();
    u__P_Rect.Ref_dec_hard();
    u__X_Nsize.Ref_dec_hard();
  }
}

/// <summary>
/// Returns the ",disabled" suffix when moving the current tab in direction X_Dir would pass an end,
/// and an empty string otherwise; a zero direction never disables. For example, current 0 with
/// X_Dir -1 disables. With no tabs, Count - 1 is -1, so any current index of -1 or more disables a
/// move right.
/// </summary>
public virtual string M_if_cannot_move(int X_Dir) {
  string p__X_Result = "";
  // When this function is invoked from Edit_tabs the program can be at the initialization stage and doesn't have tabs;
  if(X_Dir < 0 && ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current <= 0 || X_Dir > 0 && ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current >= ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1)
  {
    p__X_Result = ",disabled";
  }
  return p__X_Result;
}

/// <summary>
/// Swaps the current tab with its neighbour: any negative X_Dir means left and anything else means
/// right. The moved tab is then selected at its new index. The finally releases the extra reference
/// count on this object on every return.
/// </summary>
public virtual void M_move_tab(int X_Dir) {
  bool r__P_form_fixed = false;
  int p__X_Cc = 0;
  THIS.hard_link.Count+=2;
  try {
  // While a designer is attached, its F_Fixed_form flag is saved and forced to true for the move.
  // It is restored from r__P_form_fixed on the later return paths.
  if (!(AL4.AL4_system.Is_none(((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer)))
  {
    r__P_form_fixed = ((C_Designer)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer.Obj).F_Fixed_form;
    ((C_Designer)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer.Obj.write).F_Fixed_form = true;
  }
  p__X_Cc = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current;
  if (X_Dir < 0)
  {
    // The early return here skips restoring F_Fixed_form, so it stays true.
    if (p__X_Cc <= 0)
    {
      return;
    }
    ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Move_tab(p__X_Cc, p__X_Cc-1);
    THIS.Do.M_select_tab(p__X_Cc-1, false);
    if (!(AL4.AL4_system.Is_none(((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer)))
    {
      ((C_Designer)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer.Obj.write).F_Fixed_form = r__P_form_fixed;
    }
    return;
  }
  // The right-hand bound is Tabs.Count-1, the last tab.
  if (p__X_Cc >= ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1)
  {
    if (!(AL4.AL4_system.Is_none(((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer)))
    {
      ((C_Designer)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer.Obj.write).F_Fixed_form = r__P_form_fixed;
    }
    return;
  }
  ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Move_tab(p__X_Cc, p__X_Cc+1);
  THIS.Do.M_select_tab(p__X_Cc+1, false);
  if (!(AL4.AL4_system.Is_none(((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer)))
  {
    ((C_Designer)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Designer.Obj.write).F_Fixed_form = r__P_form_fixed;
  }
  } finally {THIS.hard_link.Ref_dec_hard();}
}

/// <summary>
/// Closes the current tab. If the source has changed and F_do_not_save does not suppress saving, it
/// shows a modal dialog instead and passes the answer to M_answer. M_answer may call back into this
/// method, and the recursion counter bounds that cycle.
/// </summary>
public virtual void M_close_tab() {
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) { throw new AL4.TooDeepRecursionException(); }
    AL4.AL4_system.Recursion_counter++;
    AL4.Ref_obj p__P_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;// alias of Ide_source;
    AL4.Ref_obj u__P_DTC = C_Dialog_text_changed.NoneObj_C_Dialog_text_changed.hard_link;// alias of Dialog_text_changed;
    THIS.hard_link.Count+=2;
    try {
    AL4.AL4_object.Object_assign_hard(ref p__P_Source, THIS.Do.M_Current_source().Obj);
    if(((C_Ide_source)(object)p__P_Source.Obj).Do.M_Is_changed() && !(((C_Ide_al4)(object)THIS.hard_link.Obj).F_do_not_save)) {
      // The dialog gets a weak link to the IDE screen before CONSTRUCT. It is then shown modally
      // with this form's hard link, and the returned answer string is passed on.
      AL4.AL4_object.Object_assign_hard(ref u__P_DTC, C_Dialog_text_changed.New().Obj);
      AL4.AL4_object.Object_assign_weak(ref ((C_Dialog_text_changed)(object)u__P_DTC.Obj.write).F_Screen_, ((C_Ide_al4)(object)THIS.hard_link.Obj).F_Screen_.Obj);
      ((C_Dialog_text_changed)(object)u__P_DTC.Obj).Do.CONSTRUCT();
      THIS.Do.M_answer(((C_Dialog_text_changed)(object)u__P_DTC.Obj).Do.M_Show_modal(THIS.hard_link));
    }
    else {
      ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Delete_tab(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current);
      ((C_Ide_al4)(object)THIS.hard_link.Obj).F_Sources.Remove(p__P_Source);
      // After the tab and its source are removed, M_ensure_tab_selected brings F_Current back into
      // range. A negative index then means no tab is left, and the method returns without
      // selecting or repainting.
      THIS.Do.M_ensure_tab_selected();
      if (((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current < 0)
      {
        return;
      }
      // The remaining tab is selected, then the caption and the editor are refreshed.
      THIS.Do.M_select_tab(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current, true);
      THIS.Do.M_update_caption();
      ((C_Paint_lines)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
    }
    }
    catch (AL4.TooDeepRecursionException u__Ex) { AL4.AL4_system.Any_exception(u__Ex); if (AL4.AL4_system.Recursion_counter > 1) {throw;} return; } 
    finally {
      // Releases the references and undoes the recursion increment on every exit, including the
      // early return when no tab remains.
      THIS.hard_link.Ref_dec_hard();
      AL4.AL4_system.Recursion_counter--;
      p__P_Source.Ref_dec_hard();
      u__P_DTC.Ref_dec_hard();
    }
}

/// <summary>
/// Closes every tab left of the current one by repeatedly selecting the left neighbour and closing
/// it until the current index is 0. Because taf is incremented after being set to M_Count(), the
/// loop runs at most count + 1 times. That bound ends it even when a close leaves its tab open, for
/// example when the dialog answer is neither SAVE nor NOT_SAVE.
/// </summary>
public virtual void M_close_tabs_left() {
  int i = 0;
  THIS.hard_link.Count+=2;
  try {
  {
    int tao = 0, taf = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Count(); taf++; i = tao; for (; i < taf; i++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
    if (((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current == 0)
    {
      break;// All fine;
    }
    ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Select(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current - 1);
    THIS.Do.M_close_tab();
  } }
  } finally {THIS.hard_link.Ref_dec_hard();}
}

/// <summary>
/// Closes the tabs right of the current one, one at a time, and stops once the current tab is the
/// last. As in M_close_tabs_left, the count + 1 bound ends the loop even if a close leaves its tab
/// open.
/// </summary>
public virtual void M_close_tabs_right() {
  int i = 0;
  int p__X_Startpos = 0;
  THIS.hard_link.Count+=2;
  try {
  {
    int tao = 0, taf = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Count(); taf++; i = tao; for (; i < taf; i++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
    if (((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current >= ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Count() - 1)
    {
      break;// All fine;
    }
    // remember start position to not aggregate tabs;
    p__X_Startpos = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current;
    ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Select(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current + 1);
    // M_close_tab may select another tab, so the saved start index is reselected afterwards. The
    // next pass then targets the tab to its right again.
    THIS.Do.M_close_tab();
    ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Select(p__X_Startpos);
  } }
  } finally {THIS.hard_link.Ref_dec_hard();}
}

/// <summary>
/// Clamps F_Current after a deletion: an index equal to or beyond the tab count moves back by
/// exactly one. For example, closing index 2 of 3 tabs leaves count 2 and index 2, which becomes 1.
/// With no tabs left, index 0 becomes -1, which M_close_tab reads as empty. The selection is made
/// before M_save_state runs.
/// </summary>
public virtual void M_ensure_tab_selected() {
  int p__X_Acntr = 0;
  THIS.hard_link.Count+=2;
  try {
  p__X_Acntr = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current;
  if (p__X_Acntr >= ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count)
  {
    p__X_Acntr--;
  }
  THIS.Do.M_select_tab(p__X_Acntr, false);
  THIS.Do.M_save_state();
  } finally {THIS.hard_link.Ref_dec_hard();}
}

/// <summary>
/// Carries out a dialog answer; unknown answers do nothing.
/// </summary>
public virtual void M_answer(string X_Answer) {
  THIS.hard_link.Count+=2;
  try {
  int u__ = -1;
  switch(X_Answer) {
      case "SAVE": { u__ = 0; } break;
      case "NOT_SAVE": { u__ = 1; } break;
      case "SELECT_FONT": { u__ = 2; } break;
      case "CREATE_CLASS": { u__ = 3; } break;
    }
  switch(u__) {
    // Saves first and closes only when M_save_file succeeds for the current tab, so a failed save
    // keeps the tab open.
    case 0: { if(!THIS.Do.M_save_file(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current, false)) { return; } THIS.Do.M_close_tab(); } break;
    // NOT_SAVE sets F_do_not_save so the nested M_close_tab skips the changed-text check and
    // removes the tab. The finally restores the previous flag even if closing throws.
    case 1: { { bool r__P_do_not_save = ((C_Ide_al4)(object)THIS.hard_link.Obj).F_do_not_save;
    try {
    ((C_Ide_al4)(object)THIS.hard_link.Obj.write).F_do_not_save = true;
    THIS.Do.M_close_tab();
    } finally {((C_Ide_al4)(object)THIS.hard_link.Obj.write).F_do_not_save = r__P_do_not_save;} } } break;
    case 2: { THIS.Do.M_Font_selected(); } break;
    case 3: { THIS.Do.M_do_create_class(); } break;
  }
  } finally {THIS.hard_link.Ref_dec_hard();}
}

/// <summary>
/// Closes all tabs after at most one confirmation. The first loop stops at the first changed
/// source; if one was found, the user is asked with localized item 12 and all files are saved. A
/// refusal or a failed save leaves every tab open.
/// </summary>
public virtual void M_close_all_tabs() {
  AL4.Ref_obj u__P_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;// alias of Ide_source;
  bool u__X_Change_detected = false;
  int i = 0;
  THIS.hard_link.Count+=2;
  try {
  {
    int tao = 0, taf = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count; for (i = tao; i < taf; i++) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
    AL4.AL4_object.Object_assign_hard(ref u__P_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
    if(((C_Ide_source)(object)u__P_Source.Obj).Do.M_Is_changed()) {
      u__X_Change_detected = true;
      break;
    }
  } }
  if(u__X_Change_detected) {
    if(!THIS.Do.M_ask(AL4.AL4_system.Localize_str[12 + C_Ide_al4.First_localize_item])) {
      return;
    }
    if(!THIS.Do.M_save_all_files()) {
      return;
    }
  }
  {
    // Counts down from the last tab index to 0 and closes the current tab on each pass, so i only
    // sets the number of passes to the tab count.
    int tao = ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1, taf = 0; taf--; for (i = tao; i > taf; i--) { if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
    if(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count == 1) {
      // we need at least one tab to be able to close it;
      THIS.Do.M_new_file();
      THIS.Do.M_select_tab(0, true);
    }
    THIS.Do.M_close_tab();
  } }
  } finally {THIS.hard_link.Ref_dec_hard();
    u__P_Source.Ref_dec_hard();}
}

/// <summary>
/// Starts another instance of the IDE executable from the start directory with the current tab's
/// file. The caret line and column and the editor's top line are passed as /line, /x and /top, and
/// the path follows /open in quotes. These are the stored values, not the 1-based ones shown in the
/// status label.
/// </summary>
public virtual void M_open_in_another_window() {
  AL4.Ref_obj u__P_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;// alias of Ide_source;
  string p__X_botstr = "";
  try {
  AL4.AL4_object.Object_assign_hard(ref u__P_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
  p__X_botstr = "Ide_al4";// Current IDE executable;
  // The executable name gets ".exe" only when the lowercased platform info contains "windows".
  if (AL4.AL4_system.Contains(C_String_functions.M_Lower(C_System_functions.M_Platform_info()), "windows"))
  {
    p__X_botstr = p__X_botstr + ".exe";
  }
  C_System_functions.M_Start_program(C_System_functions.M_Start_dir() + p__X_botstr, "/line " + AL4.AL4_system.Str(((C_Ide_source)(object)u__P_Source.Obj).F_Y_pos) + " /x " + AL4.AL4_system.Str(((C_Ide_source)(object)u__P_Source.Obj).F_X_pos) + " /top " + AL4.AL4_system.Str(((C_Paint_lines)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line()) + " /open \"" + ((C_Ide_source)(object)u__P_Source.Obj).Do.M_Path() + "\"");
  }
  catch (System.OutOfMemoryException u__Ex) { AL4.AL4_system.Any_exception(u__Ex); if (AL4.AL4_system.Recursion_counter > 1) {throw;} return; } 
  finally {
    u__P_Source.Ref_dec_hard();
  }
}

/// <summary>
/// Saves the current source under a name picked in the save dialog, which is prefilled with the
/// current file name. Returns false when no file is selected or saving fails.
/// </summary>
public virtual bool M_save_file_as() {
  bool p__X_Result = false;
  THIS.hard_link.Count+=2;
  try {
  // We can save only current tab and only when popup menu from the tab was used, editor always saves the current file;
  ((C_Dialog_file)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Save.Obj.write).F_Filename = C_File_path.M_Extract_file_name(((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).Do.M_Path());// default name = current source name;
  if (!(((C_Dialog_file)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Save.Obj).Do.M_Select_file()))
  {
    return p__X_Result;
  }
  // The previous F_Saving_now value is kept and restored in the finally, so callers see the flag
  // as they left it.
  bool u__P_saving_now = ((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).F_Saving_now;
  try {
  ((C_Ide_source)(object)THIS.Do.M_Current_source().Obj.write).F_Saving_now = true;// otherwise file monitor can be ahead self;
  p__X_Result = ((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).Do.M_Save_file(((C_Dialog_file)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Save.Obj).F_Filename, ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current);
  // Only a successful save changes the source path and the tab title. The highlight is cleared for
  // the current tab before the new name is written and the header is repainted.
  if(p__X_Result) {
    ((C_Ide_source)(object)THIS.Do.M_Current_source().Obj).Do.M_Set_file_path(((C_Dialog_file)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Save.Obj).F_Filename);
    // Update tab name without doubling tab width;
    ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Set_highlight(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current, false);
    ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj.write).F_Tabs.set_str(((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).F_Current, C_File_path.M_Extract_file_name(((C_Dialog_file)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Save.Obj).F_Filename));
    ((C_Paint_tabs)(object)((C_Ide_al4)(object)THIS.hard_link.Obj).F_Header.Obj).Do.M_Invalidate_all();
  }
  // Tab names and the change handler are refreshed whether or not the save succeeded.
  THIS.Do.M_apply_tabs_names();// just to be sure;
  THIS.Do.M_Any_change();
  } finally {((C_Ide_source)(object)THIS.Do.M_Current_source().Obj.write).F_Saving_now = u__P_saving_now;}
  } finally {THIS.hard_link.Ref_dec_hard();}
  return p__X_Result;
}

};// Methods;
};// Namespaces;
