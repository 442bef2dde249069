/*
 * Lets a form designer work on the CONSTRUCT section of a source text: opening a form reads that
 * section, checks its checksum and loads a layout, and updating writes newly generated construct
 * text back into the source. The opening path resets state with M_Clear, links the source, finds
 * the block with M_find_construct, loads the chosen layout and then fills the selector combo.
 * M_fill_selector and M_select_current_by_selector walk the F_Form_info control tree in the same
 * order, so a combo row index and a control map to each other both ways. The update path replaces
 * the old block inside one undo group and then narrows the selection and scroll position to the
 * lines that actually changed. All of these methods share F_Ide_source_ text, F_Form_info,
 * F_current and F_Construct_conf on the designer.
 */
using System;
using System.Collections.Generic;
using AL4;
namespace AL4_project
{
public partial class Methods_C_Designer : Methods_C_Form
{
//***************************************************
  // special methods of Form_Designer
  // they manipulate ide sources
  //***************************************************
  public virtual void M_do_update_construct(string X_name, bool X_Allow_create)
  {
    /* Local variables*/
    int X_start;
    // Set when no existing block is replaced; the insertion then gets an empty selection instead
    // of deleting old text.
    bool X_is_new = false;
    // X_construct_text receives the freshly generated lines, X_construct_text2 the lines now in
    // the source from X_start through the first line ending in a period.
    DynAStr X_construct_text = new DynAStr();
    DynAStr X_construct_text2 = new DynAStr();
    int X_i;
    string X_sum = "";
    string X_Text_sum = "";
    FixAStr X_Ar = new FixAStr(0);
    int X_k1;
    int X_k2;
    // Both stay 0 when no differing line is found, which turns off the narrowed repaint range near
    // the end.
    int X_ndx_first_change = 0;
    int X_ndx_last_change = 0;
    /* Code */
    THIS.hard_link.Count += 2;
    // The hard-link count of THIS is raised for the call; Ref_dec_hard in the finally block gives
    // it back on every exit, including the early returns.
    try 
    {
    try
    {
    X_start = THIS.Do.M_find_construct(X_name);
    if (X_start <= 0)
    {
      if (X_Allow_create)
      {
        if (!"".Equals(X_name))
        {
          // A missing named construct is placed one line above the plain CONSTRUCT line; with an
          // empty name it goes above the method of the first configured layout. If that search
          // also fails, 0 - 1 gives -1 and the prompt below runs.
          X_start = THIS.Do.M_find_construct("") - 1;
        }
        else
        {
          X_start = THIS.Do.M_find_construct((THIS.F_Construct_conf.get_str(0))) - 1;
        }
      X_is_new = true;
      }
    }
    if (X_start < 0)
    {
      // With no usable position the user is asked (localized prompt); declining returns before
      // anything in the source is touched.
      if (!THIS.Do.M_ask(AL4_system.Localize_str[103 + C_Designer.First_localize_item]))
      {
        return;
      }
      // The fallback position comes from M_find_any_method; a negative result leaves nowhere to
      // insert, so a message is shown and the method stops.
      X_start = THIS.Do.M_find_any_method();
      X_is_new = true;
      if (X_start < 0)
      {
        THIS.Do.M_message(AL4_system.Localize_str[104 + C_Designer.First_localize_item]);
        return;
      }
    }
    if (THIS.Do.M_Ex_exists())
    {
      THIS.Do.M_Create_EX_class();
    }
    // The buffer is emptied and then filled by M_generate_construct. A blank first generated line
    // is dropped and one blank line is appended, so the block ends with a separating empty line.
    X_construct_text.Delete_range(0, System.Int32.MaxValue);
    THIS.Do.M_generate_construct(X_name, X_construct_text);
    if ("".Equals(X_construct_text.get_str(0)))
    {
      X_construct_text.Delete(0);
    }
    X_construct_text.Add("");
    // text after CONSTRUCT
    if (!"".Equals(C_String_functions.M_Trim(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_start))))
    {
      // The start line is kept, with its left whitespace removed, only if it is not blank; a blank
      // start line is left out, so X_construct_text2 then begins with the next line.
      X_construct_text2.Add(C_String_functions.M_TrimL(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_start)));
    }
    // Copies the following lines up to and including the first one whose last character is a
    // period, which ends a construct block (for example a line "after_CONSTRUCT .").
    for (X_i = X_start + 1; X_i < ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.Count; X_i++)
    {
      if (--AL4_system.global_activity_counter < 0)
      {
        AL4_system.check_long_operation();
      }
      X_construct_text2.Add(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_i));
      if (".".Equals(AL4_system.Single_symbol(X_construct_text2.get_str(X_construct_text2.Count-1), X_construct_text2.get_str(X_construct_text2.Count-1).Length-1)))
      {
        break;
      }
    }
    if (!"".Equals(X_name) && X_construct_text2.Count == 0 && X_Allow_create != false || C_String_functions.M_Starting(X_construct_text2.get_str(0), "CONSTRUCT://") || C_String_functions.M_Starting(X_construct_text2.get_str(0), (("METHOD construct_" + X_name) + "://")))
    {
      if (X_construct_text2.Count > 0 && !"".Equals(C_String_functions.M_Trim(X_construct_text2.get_str(0))))
      {
        X_sum = AL4_system.Substring(X_construct_text2.get_str(0), AL4_system.Find_str(X_construct_text2.get_str(0), "//") + 2, AL4_system.Find_str(X_construct_text2.get_str(0), " ") - 1);
        X_Ar.Dispose();
        // Only the lines after the header are checksummed. A mismatch means the block was edited
        // by hand, so it is not overwritten and both values are reported.
        X_Ar = new FixAStr(X_construct_text2, 1, X_construct_text2.Count - 1);
        X_Text_sum = C_Designer.M_calculate_checksum(X_Ar);
        if (!X_Text_sum.Equals(X_sum))
        {
          THIS.Do.M_message(((((AL4_system.Localize_str[105 + C_Designer.First_localize_item] + " checksum=[") + X_sum) + "], calculated=[") + X_Text_sum) + "]");
          return;
        }
      }
      ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_start = X_start;
      // The selection covers the old block: it starts at X_start, or one line lower if that line
      // is blank, and spans X_construct_text2.Count lines.
      if ("".Equals(C_String_functions.M_Trim(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_start))))
      {
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_start = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start + 1;
      }
      ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_X_start = 0;
      ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_end = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start + X_construct_text2.Count;
      ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_X_end = -1;
      // When the range has no lines, X_end becomes 0 instead of -1.
      if (((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start == ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_end)
      {
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_X_end = 0;
      }
      ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_pos = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start;
      ((C_Undo_stack)(object)((C_Ide_source)(object)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
      // The edits from here until M_Group(false) form one undo group. A new block gets a collapsed
      // selection so nothing is deleted; otherwise a non-empty old block is deleted before the
      // generated lines are inserted.
      if (X_is_new)
      {
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_end = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start;
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_X_end = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_X_start - 1;
      }
      else if (((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start < ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_end)
      {
        ((C_Ide_al4)(object)THIS.F_Ide_.Obj).Do.M_Delete_selection(THIS.F_Ide_source_, false);
      }
      ((C_Ide_al4)(object)THIS.F_Ide_.Obj).Do.M_Insert_lines(THIS.F_Ide_source_, X_construct_text);
      // Starting at the caret row after insertion, a blank line followed by another blank line is
      // removed through the undo stack, so the cleanup is undone together with the insert. The
      // loop stops at the first line that is non-blank or followed by a non-blank line.
      X_k1 = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_pos;
      X_k2 = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.Count;
      for (X_i = X_k1; X_i < X_k2; X_i++)
      {
        if (--AL4_system.global_activity_counter < 0)
        {
          AL4_system.check_long_operation();
        }
        if (!"".Equals(C_String_functions.M_Trim(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_i))) || !"".Equals(C_String_functions.M_Trim(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_i + 1))))
        {
          break;
        }
        ((C_Undo_stack)(object)((C_Ide_source)(object)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Delete(X_i, ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_X_pos, ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_i));
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.Delete(X_i);
      }
      ((C_Undo_stack)(object)((C_Ide_source)(object)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
      // X_construct_text2 gets a blank line at both ends before it is compared line by line with
      // X_construct_text.
      X_construct_text2.Insert(0, "");
      X_construct_text2.Add("");
      // calculating minimal range for repaint
      X_k1 = 2;
      // The forward scan starts at index 2 and records the first index where old and new text
      // differ.
      X_k2 = X_construct_text.Count;
      for (X_i = X_k1; X_i < X_k2; X_i++)
      {
        if (--AL4_system.global_activity_counter < 0)
        {
          AL4_system.check_long_operation();
        }
        if (!X_construct_text2.get_str(X_i).Equals(X_construct_text.get_str(X_i)))
        {
          X_ndx_first_change = X_i;
          break;
        }
      }
      // The backward scan compares lines counted from the end of each list. For example, if
      // X_construct_text has 10 lines and the first mismatch is at X_i = 3, the last change is 10
      // - 3 = 7.
      X_k1 = 1;
      X_k2 = X_construct_text.Count;
      for (X_i = X_k1; X_i < X_k2; X_i++)
      {
        if (--AL4_system.global_activity_counter < 0)
        {
          AL4_system.check_long_operation();
        }
        if (!X_construct_text2.get_str(X_construct_text2.Count - 1 - X_i).Equals(X_construct_text.get_str(X_construct_text.Count - 1 - X_i)))
        {
          X_ndx_last_change = X_construct_text.Count - X_i;
          break;
        }
      }
      if (X_ndx_first_change > 0 && (X_ndx_last_change > 0 && X_ndx_last_change >= X_ndx_first_change))
      {
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_start = X_start + X_ndx_first_change;
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_end = X_start + X_ndx_last_change;
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_pos = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start - 2;
        ((C_Paint_lines)(object)((C_Ide_al4)(object)THIS.F_Ide_.Obj).F_Edit.Obj).Do.M_Set_top_line(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start - AL4_system.Safe_div_int(((C_Paint_lines)(object)((C_Ide_al4)(object)THIS.F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible(), 2));
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_pos = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Y_start;
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_start = X_start + X_ndx_first_change - 1;
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_X_start = 0;
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_end = X_start + X_ndx_last_change + 1;
        ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_X_end = -1;
      }
    }
    else if (C_String_functions.M_Starting(X_construct_text2.get_str(0), "CONSTRUCT"))
    {
      // A CONSTRUCT header without a "://" checksum is not replaced; only a localized message is
      // shown. Any other start line gets the generated text inserted at X_start as one undo group,
      // with nothing deleted.
      THIS.Do.M_message(AL4_system.Localize_str[106 + C_Designer.First_localize_item]);
    }
    else
    {
      ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_Y_pos = X_start;
      ((C_Ide_source)(object)THIS.F_Ide_source_.Obj.write).F_X_pos = 0;
      ((C_Undo_stack)(object)((C_Ide_source)(object)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
      ((C_Ide_al4)(object)THIS.F_Ide_.Obj).Do.M_Insert_lines(THIS.F_Ide_source_, X_construct_text);
      ((C_Undo_stack)(object)((C_Ide_source)(object)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
    }}
    catch (OutOfMemoryException X_exception)
    {
    // Out-of-memory is reported through Any_exception and rethrown only when Recursion_counter is
    // above 1; otherwise the method just returns.
    AL4_system.Any_exception(X_exception);
    if (AL4_system.Recursion_counter > 1)
    {
      throw;
    }
    return;
    }
    }
    finally
    {
      /* Release local variables */
      THIS.hard_link.Ref_dec_hard();
      // The buffers are emptied on every exit path, including the early returns.
      X_construct_text.Clear();
      X_construct_text2.Clear();
      X_Ar.Clear();
    }
  }

  /// <summary>
  /// Resets the designer to an empty state: item list, form info (set to the None object of
  /// C_Info_control), flags, base class, caption, painting and construct list. M_Any_change then
  /// signals the change. M_Open_form calls this first.
  /// </summary>
  public virtual void M_Clear()
  {
    THIS.F_All_items.Clear();
    AL4_object.Object_assign_hard(ref ((C_Designer)(object)THIS.hard_link.Obj.write).F_Form_info, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);
    ((C_Designer)(object)THIS.hard_link.Obj.write).F_need_convert = false;
    ((C_Designer)(object)THIS.hard_link.Obj.write).F_base_class = "";
    THIS.Do.M_Set_caption(C_Designer.M_form_designer());
    ((C_Paintbox)(object)THIS.F_Form_show.Obj).Do.M_Invalidate_all();
    ((C_Designer)(object)THIS.hard_link.Obj.write).F_is_multi_construct = false;
    THIS.F_Construct_conf.Clear();
    THIS.Do.M_Any_change();
  }

//***************************************************
  // open/save
  //***************************************************
  public virtual void M_Open_form(Ref_obj X_Source)
  {
    /* Local variables*/
    List<ArrayAny> __TEMPS__ = ArrayAny.allocate_list_temps();
    // X_constr_index first holds the line of the CONSTRUCT header and later the selected row of
    // the layout combo.
    int X_constr_index;
    DynAStr X_new_construct = new DynAStr();
    string X_sum = "";
    // Holds the body of a newly created stub block, used only to compute its checksum.
    FixAStr X_Ar2 = new FixAStr(0);
    string X_source_sum = "";
    string X_construction = "";
    int X_ndx;
    int X_k1;
    int X_k2;
    string X_con;
    bool X_suspended_construct;
    /* Code */
    THIS.hard_link.Count += 2;
    try 
    {
    try
    {
    // Clearing first keeps no state from a previously opened source.
    THIS.Do.M_Clear();
    // The source is stored through Object_assign_weak before the caption and base class are read
    // from it.
    AL4_object.Object_assign_weak(ref ((C_Designer)(object)THIS.hard_link.Obj.write).F_Ide_source_, X_Source.Obj);
    THIS.Do.M_Set_caption((C_Designer.M_form_designer() + " - ") + THIS.Do.M_get_class());
    ((C_Designer)(object)THIS.hard_link.Obj.write).F_base_class = THIS.Do.M_get_base_class();
    ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Clear();
    // Only sources whose base class is {Form} or {Dialog} are designed; any other source leaves
    // the designer cleared apart from caption and base class.
    if (!AL4_system.ArrayContains(new String[] { "{Form}", "{Dialog}"}, THIS.F_base_class))
    {
      return;
    }
    // With no CONSTRUCT line found, a stub block is inserted at the M_find_any_method position:
    // header, "before_CONSTRUCT", "after_CONSTRUCT ." and a blank line.
    X_constr_index = THIS.Do.M_find_construct("");
    if (X_constr_index <= 0)
    {
      X_constr_index = THIS.Do.M_find_any_method();
      X_new_construct.Add("CONSTRUCT:");
      X_new_construct.Add("" + '\t' + "before_CONSTRUCT");
      X_new_construct.Add("" + '\t' + "after_CONSTRUCT .");
      X_new_construct.Add("");
      X_Ar2.Dispose();
      X_Ar2 = new FixAStr(X_new_construct, 1, X_new_construct.Count - 1);
      X_source_sum = C_Designer.M_calculate_checksum(X_Ar2);
      X_new_construct.set_str(0, ((X_new_construct.get_str(0) + "//") + X_source_sum) + " do not modify (created with Form Designer)");
      THIS.Do.M_insert_lines(X_constr_index, X_new_construct);
    }
    else
    {
      X_construction = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_constr_index);
      // Only headers carrying a checksum are loaded; any other CONSTRUCT header falls through and
      // is marked as needing conversion.
      if (C_String_functions.M_Starting(X_construction, "CONSTRUCT://"))
      {
        X_construction = AL4_system.Substring(X_construction, AL4_system.Find_str(X_construction, "://") + 3, X_construction.Length - 1);
        X_sum = AL4_system.Substring(X_construction, 0, AL4_system.Find_str(X_construction, " ") - 1);
        // Collects the lines after the header up to and including the first one ending in a
        // period.
        for (X_ndx = X_constr_index + 1, X_k1 = X_ndx, X_k2 = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.Count + 1; X_ndx < X_k2; X_ndx++, X_k1 = X_ndx)
        {
          if (--AL4_system.global_activity_counter < 0)
          {
            AL4_system.check_long_operation();
          }
          X_new_construct.Add(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_ndx));
          if (".".Equals(AL4_system.Single_symbol(X_new_construct.get_str(X_new_construct.Count - 1), X_new_construct.get_str(X_new_construct.Count - 1).Length - 1)))
          {
            break;
          }
        }
        // The checksum covers every collected line, which matches the lines after the header that
        // M_do_update_construct checks.
        X_source_sum = C_Designer.M_calculate_checksum(FixAStr.new_FixAStr(__TEMPS__, X_new_construct, 0, X_new_construct.Count - 1));
        // The line two below the header decides whether the block holds several layouts chosen by
        // "CASE version_layout ?".
        X_construction = C_String_functions.M_Trim(((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_constr_index + 2));
        THIS.F_Construct_conf.Clear();
        if (C_String_functions.M_Starting(X_construction, "CASE version_layout ?"))
        {
          ((C_Designer)(object)THIS.hard_link.Obj.write).F_is_multi_construct = true;
          // From the line after the CASE, each line whose trimmed text starts with [" adds the
          // text between that prefix and the next quote as a layout name ([\"wide\" gives wide).
          // The first line without that prefix ends the list.
          for (X_ndx = AL4_system.imax(X_constr_index + 3, 0), X_k1 = X_ndx, X_k2 = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.Count; X_ndx < X_k2; X_ndx++, X_k1 = X_ndx)
          {
            X_con = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_ndx);
            if (--AL4_system.global_activity_counter < 0)
            {
              AL4_system.check_long_operation();
            }
            X_construction = C_String_functions.M_Trim(X_con);
            if (!C_String_functions.M_Starting(X_construction, "[" + '"'))
            {
              break;
            }
            X_construction = AL4_system.Substring(X_construction, 2, X_construction.Length - 1);
            X_construction = AL4_system.Substring(X_construction, 0, AL4_system.Find_str(X_construction, "\"") - 1);
            ((C_Designer)(object)THIS.hard_link.Obj.write).F_Construct_conf.Add(X_construction);
          }
          ((C_Combo)(object)THIS.F_Current_CONSTRUCT.Obj).Do.M_Set_array(THIS.F_Construct_conf);
          // F_yes_shown is switched off while the first layout is selected and restored in
          // finally, even if M_Select throws. The multi-layout path does not compare checksums.
          X_suspended_construct = THIS.F_yes_shown;
          try
          {
            ((C_Designer)(object)THIS.hard_link.Obj.write).F_yes_shown = false;
            ((C_Combo)(object)THIS.F_Current_CONSTRUCT.Obj).Do.M_Select(0);
          }finally
          {
            ((C_Designer)(object)THIS.hard_link.Obj.write).F_yes_shown = X_suspended_construct;
          }
        }
        else if (!X_sum.Equals(X_source_sum))
        {
          ((C_Designer)(object)THIS.hard_link.Obj.write).F_need_convert = true;
          THIS.Do.M_Any_change();
          return;
        }
        // The layout name is taken from the combo's current row and loaded by M_load_construct.
        X_constr_index = ((C_Combo)(object)THIS.F_Current_CONSTRUCT.Obj).Do.M_Current();
        THIS.Do.M_load_construct(THIS.F_Construct_conf.get_str(X_constr_index));
        // If the loaded form has at least one child, the first child becomes current, the selector
        // is filled and F_need_convert is cleared. Otherwise execution falls through to setting
        // F_need_convert.
        if (((C_Info_control)(object)THIS.F_Form_info.Obj).F_Child_.Count > 0)
        {
          AL4_object.Object_assign_hard(ref ((C_Designer)(object)THIS.hard_link.Obj.write).F_current, (((C_Info_control)(object)THIS.F_Form_info.Obj).F_Child_.get_obj(0).Obj));
          THIS.Do.M_fill_selector();
          ((C_Designer)(object)THIS.hard_link.Obj.write).F_need_convert = false;
          THIS.Do.M_Any_change();
          return;
        }
      }
      ((C_Designer)(object)THIS.hard_link.Obj.write).F_need_convert = true;
      THIS.Do.M_Any_change();
    }}
    catch (OutOfMemoryException X_exception)
    {
    // Out-of-memory is handled as in M_do_update_construct: reported, rethrown only when
    // Recursion_counter is above 1.
    AL4_system.Any_exception(X_exception);
    if (AL4_system.Recursion_counter > 1)
    {
      throw;
    }
    return;
    }
    }
    finally
    {
      /* Release local variables */
      THIS.hard_link.Ref_dec_hard();
      // The temporary list made by FixAStr.new_FixAStr is returned through release_temp_lists.
      X_new_construct.Clear();
      X_Ar2.Clear();
      ArrayAny.release_temp_lists(__TEMPS__);
    }
  }

//***************************************************
  // item selector handling
  //***************************************************
  public virtual void M_fill_selector()
  {
    /* Local variables*/
    DynAStr X_array = new DynAStr();
    // Both cursors start at the None object, are reassigned for each tree node, and are released
    // in finally.
    Ref_obj X_outer_class = C_Info_control.NoneObj_C_Info_control.hard_link;
    Ref_obj X_child = C_Info_control.NoneObj_C_Info_control.hard_link;
    int X_items;
    int X_ndx;
    int X_outer_items;
    int X_outer_ndx;
    /* Code */
    try
    {
    try
    {
    // Layout is suspended while the combo is rebuilt and resumed in finally, even on an exception.
    THIS.Do.M_Suspend_layout();
    try
    {
      ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Clear();
      // Row 0 is "form". Each top-level child then gets "<column label>: alias", followed by its
      // own children indented 8 spaces as "class name [alias]". M_select_current_by_selector
      // relies on this exact order.
      X_array.Add("form");
      X_items = ((C_Info_control)(object)THIS.F_Form_info.Obj).F_Child_.Count;
      for (X_ndx = 0; X_ndx < X_items; X_ndx++)
      {
        AL4_object.Object_assign_hard(ref X_outer_class, ((C_Info_control)(object)THIS.F_Form_info.Obj).F_Child_.get_obj(X_ndx).Obj);
        if (--AL4_system.global_activity_counter < 0)
        {
          AL4_system.check_long_operation();
        }
        X_array.Add(C_Designer.M_L_column() + (": " + ((C_Info_control)(object)X_outer_class.Obj).F_Alias));
        X_outer_items = ((C_Info_control)(object)X_outer_class.Obj).F_Child_.Count;
        for (X_outer_ndx = 0; X_outer_ndx < X_outer_items; X_outer_ndx++)
        {
          AL4_object.Object_assign_hard(ref X_child, ((C_Info_control)(object)X_outer_class.Obj).F_Child_.get_obj(X_outer_ndx).Obj);
          if (--AL4_system.global_activity_counter < 0)
          {
            AL4_system.check_long_operation();
          }
          X_array.Add((((((C_String_functions.M_Repeat(" ", 8) + ((C_Info_control)(object)X_child.Obj).F_Class) + " ") + ((C_Info_control)(object)X_child.Obj).F_Name) + " [") + C_String_functions.M_Trim(((C_Info_control)(object)X_child.Obj).F_Alias)) + "]");
        }
      }
      ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Set_array(X_array);
      // After the rows are set, the row matching F_current is selected again.
      THIS.Do.M_select_by_current();
    }finally
    {
      THIS.Do.M_resume_layout();
    }}
    catch (OutOfMemoryException X_exception)
    {
    AL4_system.Any_exception(X_exception);
    if (AL4_system.Recursion_counter > 1)
    {
      throw;
    }
    return;
    }
    }
    finally
    {
      /* Release local variables */
      X_array.Clear();
      X_outer_class.Ref_dec_hard();
      X_child.Ref_dec_hard();
    }
  }

  public virtual void M_select_by_current()
  {
    /* Local variables*/
    int X_ndx;
    string X_ndx_str = "";
    // F_getting_properties is held true while the combo selection changes and restored in finally.
    bool X_suspended = THIS.F_getting_properties;
    /* Code */
    try
    {
    ((C_Designer)(object)THIS.hard_link.Obj.write).F_getting_properties = true;
    X_ndx = 0;
    for (X_ndx = X_ndx; X_ndx < ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Count(); X_ndx++)
    {
      if (--AL4_system.global_activity_counter < 0)
      {
        AL4_system.check_long_operation();
      }
      X_ndx_str = ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Item(X_ndx);
      // A form-kind current matches row 0; a None current also selects row 0 on the first pass.
      if ((((C_Info_control)(object)THIS.F_current.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_form && X_ndx == 0) || AL4_system.Is_none(THIS.F_current))
      {
        ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Select(0);
        break;
      }
      // Vertical items match their label exactly, own controls match a "[alias]" suffix, and the
      // first match wins. If no row matches, the selection is left as it was.
      if (((C_Info_control)(object)THIS.F_current.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_vertical && (C_Designer.M_L_column() + (": " + ((C_Info_control)(object)THIS.F_current.Obj).F_Alias)).Equals(X_ndx_str))
      {
        ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Select(X_ndx);
        break;
      }
      if (((C_Info_control)(object)THIS.F_current.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_own_control && C_String_functions.M_Ending(X_ndx_str, ("[" + ((C_Info_control)(object)THIS.F_current.Obj).F_Alias) + "]"))
      {
        ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Select(X_ndx);
        break;
      }
    }
    }finally
    {
      ((C_Designer)(object)THIS.hard_link.Obj.write).F_getting_properties = X_suspended;
    }
    ((C_Paintbox)(object)THIS.F_Form_show.Obj).Do.M_Invalidate_all();
    // Repaint, change notification and a property refresh follow regardless of whether a row was
    // matched.
    THIS.Do.M_Any_change();
    THIS.Do.M_get_properties();
  }

  /// <summary>
  /// Does the reverse of M_fill_selector: it maps the combo's current row back to a control by
  /// walking the tree in the same order.
  /// </summary>
  public virtual void M_select_current_by_selector()
  {
    /* Local variables*/
    int X_ndx;
    Ref_obj X_new_val = C_Info_control.NoneObj_C_Info_control.hard_link;
    Ref_obj X_child = C_Info_control.NoneObj_C_Info_control.hard_link;
    int X_items1;
    int X_ndx1;
    int X_items2;
    int X_ndx2;
    /* Code */
    try
    {
    // Row 0 always stands for the form itself.
    if (((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Current() == 0)
    {
      AL4_object.Object_assign_hard(ref ((C_Designer)(object)THIS.hard_link.Obj.write).F_current, THIS.F_Form_info.Obj);
      return;
    }
    // X_ndx counts rows during the walk. For a form whose child A has two children followed by
    // child B: row 1 is A, rows 2 and 3 are A's children, and row 4 is B. A row past the end
    // leaves F_current unchanged.
    X_ndx = 0;
    X_items1 = ((C_Info_control)(object)THIS.F_Form_info.Obj).F_Child_.Count;
    for (X_ndx1 = 0; X_ndx1 < X_items1; X_ndx1++)
    {
      AL4_object.Object_assign_hard(ref X_new_val, ((C_Info_control)(object)THIS.F_Form_info.Obj).F_Child_.get_obj(X_ndx1).Obj);
      if (--AL4_system.global_activity_counter < 0)
      {
        AL4_system.check_long_operation();
      }
      X_ndx++;
      if (X_ndx == ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Current())
      {
        AL4_object.Object_assign_hard(ref ((C_Designer)(object)THIS.hard_link.Obj.write).F_current, X_new_val.Obj);
        return;
      }
      X_items2 = ((C_Info_control)(object)X_new_val.Obj).F_Child_.Count;
      for (X_ndx2 = 0; X_ndx2 < X_items2; X_ndx2++)
      {
        AL4_object.Object_assign_hard(ref X_child, ((C_Info_control)(object)X_new_val.Obj).F_Child_.get_obj(X_ndx2).Obj);
        if (--AL4_system.global_activity_counter < 0)
        {
          AL4_system.check_long_operation();
        }
        X_ndx++;
        if (X_ndx == ((C_Combo)(object)THIS.F_Selector.Obj).Do.M_Current())
        {
          AL4_object.Object_assign_hard(ref ((C_Designer)(object)THIS.hard_link.Obj.write).F_current, X_child.Obj);
          return;
        }
      }
    }
    }finally
    {
      /* Release local variables */
      X_new_val.Ref_dec_hard();
      X_child.Ref_dec_hard();
    }
  }

  /// <summary>
  /// Returns the first line whose trimmed text starts with "CONSTRUCT" (empty name) or with "METHOD
  /// construct_&lt;name&gt;:" (this also matches the "://" checksum form).
  /// </summary>
  public virtual int M_find_construct(string X_name)
  {
    /* Local variables*/
    string X_text = "";
    int X_ndx;
    int X_result;
    /* Code */
    for (X_ndx = 0; X_ndx < ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.Count; X_ndx++)
    {
      X_text = ((C_Ide_source)(object)THIS.F_Ide_source_.Obj).F_Text.get_str(X_ndx);
      if (--AL4_system.global_activity_counter < 0)
      {
        AL4_system.check_long_operation();
      }
      if (("".Equals(X_name) && C_String_functions.M_Starting(C_String_functions.M_Trim(X_text), "CONSTRUCT")))
      {
        X_result = X_ndx;
        return X_result;
      }
      if (!"".Equals(X_name) && C_String_functions.M_Starting(C_String_functions.M_Trim(X_text), ("METHOD construct_" + X_name) + ":"))
      {
        X_result = X_ndx;
        return X_result;
      }
    }
    return 0;
  }

}
}
