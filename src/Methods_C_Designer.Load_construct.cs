/*
 * Reads and rewrites the designer's source text, whose lines are held in the F_Text list of the
 * linked C_Ide_source. M_load_construct finds the CONSTRUCT block and gathers its lines up to the
 * first line ending in '.'. It then parses each statement into a new F_Form_info tree covering
 * form size, position and caption, columns, controls and column settings. Lines it cannot parse
 * are collected in F_not_recognized, and F_parent_col tracks the current column.
 * M_convert_construct calls the loader, renames the old block to METHOD old_CONSTRUCT, and inserts
 * the generated code, commented-out unrecognized lines and the before_CONSTRUCT/after_CONSTRUCT
 * stubs through M_insert_lines, which wraps each insertion in an undo group.
 */
using System;
using System.Windows.Forms;
#pragma warning disable 108, 109, 162


namespace AL4_project
{
public partial class Methods_C_Designer : Methods_C_Form {///C_Designer

/// <summary>
/// Scans the source from the top and returns the index of the first line that starts with "FUN" or
/// "OVERRIDE" or that trims to exactly "END". If no line matches it also returns 0, so a miss looks
/// the same as a match on the first line.
/// </summary>
public virtual int M_find_any_method() {
    string X_line = "";
    int Result = 0;
    int _14_alx0, _14_end0;
    // The line count is read once, before the loop starts, and is used as the upper bound for the
    // whole scan.
    for (_14_alx0 = 0, _14_end0 = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count; _14_alx0 < _14_end0; ++_14_alx0) {
        X_line = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(_14_alx0);
        // Each pass uses one unit of the shared global_activity_counter, and once the counter goes
        // negative check_long_operation is called. The same pattern appears in every loop of this
        // file, so long scans call it periodically.
        if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
        if ((C_String_functions.M_Starting(X_line, "FUN") || C_String_functions.M_Starting(X_line, "OVERRIDE") || "END".Equals(C_String_functions.M_Trim(X_line))))
        {
            Result = _14_alx0;
            return Result;
        }
    }
    return Result;
}//end

/// <summary>
/// Returns the index of the first line that, after whitespace is normalized, starts with "METHOD "
/// or "OVERRIDE " followed by X_Name, or -1 if there is none. This is a prefix test, so searching
/// for "foo" also matches a declaration of "foo_bar".
/// </summary>
public virtual int M_find_method(string X_Name) { 
    string X_line = "";
    int Result = 0;
    int _17_alx0, _17_end0;
    for (_17_alx0 = 0, _17_end0 = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count; _17_alx0 < _17_end0; ++_17_alx0) {
        X_line = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(_17_alx0);
        if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
        // Leading whitespace is removed first, so an indented declaration can still match the
        // prefix test below.
        X_line = C_String_functions.M_TrimL(X_line);
        int _18_alx1, _18_end1;
        // Each pass turns every double space into one space and every tab into a space. Bounding
        // the passes by Length+1 is enough, because each pass with work to do makes the line
        // shorter or removes its tabs.
        for (_18_alx1 = 0, _18_end1 = ((X_line.Length) + (1)); _18_alx1 < _18_end1; ++_18_alx1) {
            if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
            // The loop stops as soon as neither a double space nor a tab remains. For example,
            // "METHOD\t\tfoo" becomes "METHOD  foo" after one pass, becomes "METHOD foo" after the
            // next, and then stops.
            if (!X_line.Contains("  ") && !(X_line.Contains("" + '\t')))
            {
                break;
            }
            X_line = C_String_functions.M_Replace(C_String_functions.M_Replace(X_line, "  ", " "), "" + '\t', " ");
        }
        if (C_String_functions.M_Starting(X_line, "METHOD " + X_Name) || C_String_functions.M_Starting(X_line, "OVERRIDE " + X_Name))
        {
            Result = _17_alx0;
            return Result;
        }
    }
    // Unlike M_find_any_method, a miss returns -1, and M_convert_construct relies on a negative
    // value to decide whether to insert a stub.
    Result = -1;
    return Result;
}//end

/// <summary>
/// Returns the class name reported by the linked source object.
/// </summary>
public virtual string M_get_class() {
    string Result = ""; 
    Result = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name();
    return Result;
}//end

/// <summary>
/// Returns the base class name reported by the linked source object.
/// </summary>
public virtual string M_get_base_class() {
    string Result = ""; 
    Result = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Base_class();
    return Result;
}//end

/// <summary>
/// Inserts X_Lines before line X_At. First it moves the source cursor to column 0 of that line,
/// then has the IDE insert the lines while the undo stack is grouped, so that one undo reverts the
/// whole block.
/// </summary>
public virtual void M_insert_lines(int X_At, AL4.ArrayStr X_Lines) { 
    // The count raised here is lowered by Ref_dec_hard in the finally block on every exit path,
    // including exceptions.
    THIS.hard_link.Count+=2;
    try {
        ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos = X_At;
        ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos = 0;
        ((C_Undo_stack)((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
        ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Insert_lines(((C_Designer)THIS.hard_link.Obj).F_Ide_source_, (AL4.ArrayStr)X_Lines);
        ((C_Undo_stack)((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
    }
    finally { THIS.hard_link.Ref_dec_hard(); }
}//end

/// <summary>
/// Converts an old-style CONSTRUCT block in place. If loading finds neither child controls nor only
/// recognized lines, it stops with a message and changes nothing. Otherwise it renames the block to
/// METHOD old_CONSTRUCT and inserts new code above it. Because every later insertion uses the same
/// X_line_nr, each block lands above the one inserted before it. The final order is the
/// before_CONSTRUCT stub, then the generated lines with any unrecognized lines, then the
/// after_CONSTRUCT stub, then the old method.
/// </summary>
public virtual void M_convert_construct(string X_name) { 
    int X_line_nr = 0;
    int _75_alx0, _75_end0;
    string X_line = "";
    AL4.DynAStr X_lines = new AL4.DynAStr();
    int X_find_line = 0;
    string X_not_rec_line = "";
    AL4.DynAStr X_lines_tmp = new AL4.DynAStr();
    int _91_alx1, _91_end1;
    string X_new_line = "";
    THIS.hard_link.Count+=2;
    try {
    try {
        // Parsing must run first, because the check below and M_generate_construct both read the
        // F_Form_info and F_not_recognized state that it builds.
        THIS.Do.M_load_construct(X_name);
        // When the form ends up with no child controls but some lines were not recognized,
        // converting would lose content, so the user is only shown a localized message.
        if (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count == 0 && ((C_Designer)THIS.hard_link.Obj).F_not_recognized.Count > 0)
        {
            THIS.Do.M_message(AL4.AL4_system.Localize_str[0 + 108 + C_Designer.First_localize_item]);
            return;
        }
        ((C_Designer)THIS.hard_link.Obj.write).F_need_convert = false;
        // The default construct is located first. If F_Construct_conf has entries, the first entry
        // selects the construct instead.
        X_line_nr = THIS.Do.M_find_construct("");
        if (((C_Designer)THIS.hard_link.Obj).F_Construct_conf.Count > 0)
        {
            X_line_nr = THIS.Do.M_find_construct(((C_Designer)THIS.hard_link.Obj).F_Construct_conf.get_str(0));
        }
        // The original line is recorded in the undo stack before it is overwritten, so the rename
        // can be undone.
        X_line = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_line_nr);
        ((C_Undo_stack)((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Change(X_line_nr, 0, X_line);
        // Every occurrence of "CONSTRUCT" on the header line is replaced, which turns it into a
        // declaration of METHOD old_CONSTRUCT.
        X_line = C_String_functions.M_Replace(X_line, "CONSTRUCT", "METHOD old_CONSTRUCT");
        ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Text.set_str(X_line_nr, X_line);
        // The line above the renamed header is tested. If it is blank, X_line_nr stays on that
        // blank line and new text goes above it. Otherwise a blank line is inserted at the
        // header's position and recorded for undo, so one blank line always separates the new code
        // from old_CONSTRUCT.
        X_line_nr = X_line_nr - 1;
        if (!"".Equals(C_String_functions.M_Trim(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_line_nr))))
        {
            X_line_nr = X_line_nr + 1;
            ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Insert(X_line_nr, "");
            ((C_Undo_stack)((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Insert(X_line_nr, 0);
        }
        // Empties the list before it is reused. The after_CONSTRUCT stub is added only when no
        // such method exists yet, and its three lines are cleared again after insertion so they
        // are not mixed into the generated code.
        X_lines.Delete_range(0, int.MaxValue);
        X_find_line = THIS.Do.M_find_method("after_CONSTRUCT");
        if (X_find_line < 0)
        {
            X_lines.Add("");
            X_lines.Add("METHOD after_CONSTRUCT: .");
            X_lines.Add("");
            ((Methods_C_Designer)THIS.Do).M_insert_lines(X_line_nr, X_lines);
            X_lines.Clear();
        }
        // M_generate_construct writes the new construct code into X_lines, and the commented
        // copies of unrecognized lines are appended after it.
        THIS.Do.M_generate_construct(X_name, X_lines);
        if (((C_Designer)THIS.hard_link.Obj).F_not_recognized.Count > 0)
        {
            // Each entry in F_not_recognized can span several lines, so it is split on newlines. A
            // trailing blank piece is dropped, and each remaining piece is right-trimmed and
            // prefixed with "//".
            X_lines.Add("// THERE ARE NOT RECOGNIZED lines while converting from the old CONSTRUCT:");
            for (_75_alx0 = 0, _75_end0 = ((C_Designer)THIS.hard_link.Obj).F_not_recognized.Count; _75_alx0 < _75_end0; ++_75_alx0)
            {
                X_not_rec_line = ((C_Designer)THIS.hard_link.Obj).F_not_recognized.get_str(_75_alx0);
                if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
                X_lines_tmp.Delete_range(0, int.MaxValue);
                C_String_functions.M_Split(X_lines_tmp, X_not_rec_line, "" + '\n');
                // This handles an entry that ends in '\n', which would otherwise produce an extra
                // empty comment line.
                if ("".Equals(C_String_functions.M_Trim(X_lines_tmp.get_str(X_lines_tmp.Count - 1))))
                {
                    X_lines_tmp.Delete(X_lines_tmp.Count - 1);
                }
                for (_91_alx1 = 0, _91_end1 = X_lines_tmp.Count; _91_alx1 < _91_end1; ++_91_alx1)
                {
                    X_new_line = X_lines_tmp.get_str(_91_alx1);
                    if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
                    X_lines.Add("//" + C_String_functions.M_TrimR(X_new_line));
                }
            }
        }
        ((Methods_C_Designer)THIS.Do).M_insert_lines(X_line_nr, X_lines);
        // Clears the list so that the before_CONSTRUCT stub, if needed, is inserted on its own.
        X_lines.Clear();
        // The search runs only after the earlier insertions, so it sees the current text.
        X_find_line = THIS.Do.M_find_method("before_CONSTRUCT");
        if (X_find_line < 0)
        {
            X_lines.Add("");
            X_lines.Add("METHOD before_CONSTRUCT: .");
            X_lines.Add("");
            ((Methods_C_Designer)THIS.Do).M_insert_lines(X_line_nr, X_lines);
        }
        // After the text changes, the selector is refilled, the preview is repainted and a change
        // is reported.
        THIS.Do.M_fill_selector();
        ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
        THIS.Do.M_Any_change();
    } catch (System.OutOfMemoryException ex_) { AL4.AL4_system.Any_exception(ex_); if (AL4.AL4_system.Recursion_counter > 1) throw; else return;}
    }
    finally { THIS.hard_link.Ref_dec_hard(); X_lines.Clear(); X_lines_tmp.Clear(); }
}//end

/// <summary>
/// Parses the construct named X_name into a new F_Form_info tree. It starts by collecting the
/// block's lines, with a trailing '.' split onto its own line. It then merges continued lines,
/// keeps a spaced copy of them in X_lines2 and strips spaces from X_lines. Each statement is then
/// matched by its prefix. Any statement that no branch accepts is added to F_not_recognized in its
/// spaced form.
/// </summary>
public virtual void M_load_construct(string X_name) { 
    int X_line_nr = 0;
    string X_line = "";
    AL4.DynAStr X_lines = new AL4.DynAStr();
    int ln, end;
    AL4.DynAStr X_lines2 = new AL4.DynAStr();
    string X_line2 = "";
    string X_last_line = "";
    AL4.DynAStr X_parts = new AL4.DynAStr();
    int _152_alx0, _152_end0;
    AL4.Ref_obj X_form_bounds = C_Geometry.St_rect.New(); AL4.Ref_obj X_form_pos = C_Geometry.St_rect.New();
    string X_control_name = "";
    AL4.Ref_obj X_col_hei = C_Geometry.St_rect.New(); AL4.Ref_obj X_col_wi = C_Geometry.St_rect.New();
    THIS.hard_link.Count+=2;
    try {
    try {
        ((C_Designer)THIS.hard_link.Obj).F_not_recognized.Clear();
        ((C_Designer)THIS.hard_link.Obj.write).F_last_control_recognized = "";
        // Resets the state that is shared across the parse, so the results of an earlier call do
        // not leak into this one.
        AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_parent_col, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);
        X_line_nr = THIS.Do.M_find_construct(X_name);
        X_line = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_line_nr);
        // The first collected line is the text after the first ':' on the header line, with
        // end-of-line comments removed.
        X_lines.Add(C_Designer.M_remove_ending_comments(AL4.AL4_system.Substring(X_line, AL4.AL4_system.Find_str(X_line, ":") + 1, X_line.Length - 1)));
        // Lines are collected until the first line whose comment-stripped text ends in '.'. If no
        // line ends in '.', collection runs to the end of the source.
        for (ln = X_line_nr + 1, end = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count; ln < end; ++ln)
        {
            if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
            X_line = C_Designer.M_remove_ending_comments(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(ln));
            X_lines.Add(C_String_functions.M_Trim(X_line));
            if (C_String_functions.M_Ending(X_line, "."))
            {
                break;
            }
        }
        // A closing '.' attached to a statement is moved onto its own line. For example,
        // "after_CONSTRUCT." becomes "after_CONSTRUCT" followed by ".". This matches the positions
        // that the final fallback test accepts.
        if (!".".Equals(C_String_functions.M_Trim(X_lines.get_str(X_lines.Count - 1))) && ".".Equals(AL4.AL4_system.Single_symbol(X_lines.get_str(X_lines.Count - 1), X_lines.get_str(X_lines.Count - 1).Length - 1)))
        {
            X_lines.set_str(X_lines.Count - 1, C_String_functions.M_TrimR(AL4.AL4_system.Substring(X_lines.get_str(X_lines.Count - 1), 0, X_lines.get_str(X_lines.Count - 1).Length - 1 - 1)));
            X_lines.Add(".");
        }
        // X_lines2 is copied after the merge but before M_Remove_spaces. The two lists share
        // indices, and X_lines2.get_str(ln) is used to report the unspaced line X_lines[ln] in its
        // readable form.
        C_Designer.M_Merge_continued_lines(X_lines);
        X_lines2.Delete_range(0, int.MaxValue);
        for (_152_alx0 = 0, _152_end0 = X_lines.Count; _152_alx0 < _152_end0; ++_152_alx0)
        {
            X_line2 = X_lines.get_str(_152_alx0);
            if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
            X_lines2.Add(X_line2);
        }
        C_Designer.M_Remove_spaces(X_lines);
        ((C_Designer)THIS.hard_link.Obj).F_All_items.Clear();
        // A fresh form info object replaces the previous one. It takes its class from the source
        // and gets Kind 0, and F_All_items is emptied beforehand.
        AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_Form_info, C_Info_control.New().Obj);
        ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Class = ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Get_class_name();
        ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Kind = 0;
        X_last_line = "";
        for (ln = 0, end = X_lines.Count; ln < end; ++ln)
        {
            if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
            X_line = X_lines.get_str(ln);
            // Empty lines and lines starting with "--" are skipped without being reported.
            if ("".Equals(X_line) || C_String_functions.M_Starting(X_line, "--"))
            {
                continue;
            }
            // Expects Set_size(width,height,'MODE'). The Substring call drops the final ')', so
            // "Set_size(640,480,'FIT_TO_DISPLAY')" yields the parts 640, 480 and 'FIT_TO_DISPLAY'.
            if (C_String_functions.M_Starting(X_line, "Set_size("))
            {
                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Custom_size = true;
                X_line = AL4.AL4_system.Substring(X_line, "Set_size(".Length, X_line.Length - 1 - 1);
                X_parts.Delete_range(0, int.MaxValue);
                C_String_functions.M_Split(X_parts, X_line, ",");
                AL4.AL4_object.Object_assign_hard(ref X_form_bounds, C_Geometry.St_rect.New().Obj);
                // The new bounds keep a copy of the current form location and replace only the
                // width and height.
                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)X_form_bounds.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                ((C_Geometry.St_rect)X_form_bounds.Obj.write).f_Width = AL4.AL4_system.Int(X_parts.get_str(0));
                ((C_Geometry.St_rect)X_form_bounds.Obj.write).f_Height = AL4.AL4_system.Int(X_parts.get_str(1));
                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).Do.M_Set_bounds(X_form_bounds);
                // The sizing modes are mapped to 0, 1 and 2. Any other mode leaves F_Form_sizing
                // unchanged and is not reported as unrecognized.
                switch (X_parts.get_str(2))
                {
                case "'FIT_TO_DISPLAY'":
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Form_sizing = 0;
                    break;
                case "'FIT_TO_DESKTOP'":
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Form_sizing = 1;
                    break;
                case "'SIZE_AS_IS'":
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Form_sizing = 2;
                    break;
                }
                continue;
            }
            // Expects Set_position(x,y,'MODE'). The value 13 is the length of "Set_position(", and
            // the final ')' is dropped in the same way as for Set_size.
            if (C_String_functions.M_Starting(X_line, "Set_position("))
            {
                X_line = AL4.AL4_system.Substring(X_line, 13, X_line.Length - 1 - 1);
                C_String_functions.M_Split(X_parts, X_line, ",");
                AL4.AL4_object.Object_assign_hard(ref X_form_pos, C_Geometry.St_rect.New().Obj);
                // Only the location changes, and the width and height are copied from the current
                // form bounds.
                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)X_form_pos.Obj.write).f_Loc, C_Geometry.M_Pt(AL4.AL4_system.Int(X_parts.get_str(0)), AL4.AL4_system.Int(X_parts.get_str(1))).Obj);
                ((C_Geometry.St_rect)X_form_pos.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Width;
                ((C_Geometry.St_rect)X_form_pos.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Height;
                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).Do.M_Set_bounds(X_form_pos);
                // The positioning modes are mapped to 0, 1 and 2. An unknown mode is ignored
                // silently.
                switch (X_parts.get_str(2))
                {
                case "'KEEP_ON_SCREEN'":
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Form_positioning = 0;
                    break;
                case "'CENTER_ON_SCREEN'":
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Form_positioning = 1;
                    break;
                case "'POSITION_AS_IS'":
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Form_positioning = 2;
                    break;
                }
                continue;
            }
            // The value 12 is the length of "Set_caption(". The trailing '.' is removed first,
            // then the text is trimmed, then the trailing ')' is removed. The remaining text is
            // stored as the title, quotes included if they are present.
            if (C_String_functions.M_Starting(X_line, "Set_caption("))
            {
                X_line = C_String_functions.M_Trim(C_String_functions.M_Remove_ending(AL4.AL4_system.Substring(X_line, 12, X_line.Length - 1), "."));
                X_line = C_String_functions.M_Remove_ending(X_line, ")");
                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Title = X_line;
            }
            else if (C_String_functions.M_Starting(X_line, "new_column("))
            {
                // When M_recognize_new_column succeeds, the form's last child becomes
                // F_parent_col, and later Set_column_* and can_hide lines apply to that column.
                if (!((Methods_C_Designer)THIS.Do).M_recognize_new_column(X_line))
                {
                    ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                }
                else
                {
                    AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_parent_col, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count - 1).Obj);
                }
                // A new column ends the option chain of the previous control, so lines starting
                // with "..." or "name." no longer attach to it.
                X_last_line = "";
            }
            else if (!C_String_functions.M_Starting(X_line, "Set_current_column("))
            {
                // Set_current_column lines are skipped by the test above. NONE= declares a control
                // without a name, and the text after '=' is passed to M_recognize_new_control.
                if (C_String_functions.M_Starting(X_line, "NONE="))
                {
                    X_last_line = "";
                    if (!((Methods_C_Designer)THIS.Do).M_recognize_new_control("", AL4.AL4_system.Substring(X_line, AL4.AL4_system.Find_str(X_line, "=") + 1, X_line.Length - 1)))
                    {
                        ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                    }
                }
                else if (X_line.Contains("=New_"))
                {
                    // The text before '=' becomes the name of the current control. For example,
                    // "ok=New_button(...)" gives "ok", and M_exact_control_name resolves it
                    // against the construct's line number.
                    X_last_line = AL4.AL4_system.Substring(X_line, 0, AL4.AL4_system.Find_str(X_line, "=") - 1);
                    X_control_name = ((Methods_C_Designer)THIS.Do).M_exact_control_name(X_last_line, X_line_nr);
                    // A left side that is not an identifier clears the current control name, and
                    // the line is neither parsed nor reported.
                    if (!C_Designer.M_is_ident(X_last_line))
                    {
                        X_last_line = "";
                    }
                    else if (!((Methods_C_Designer)THIS.Do).M_recognize_new_control(X_control_name, AL4.AL4_system.Substring(X_line, AL4.AL4_system.Find_str(X_line, "=") + 1, X_line.Length - 1)))
                    {
                        ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                    }
                }
                else if (X_line.Contains("={"))
                {
                    // This is the same handling as the "=New_" case, except that the exact name is
                    // only resolved once the left side is known to be an identifier.
                    X_last_line = AL4.AL4_system.Substring(X_line, 0, AL4.AL4_system.Find_str(X_line, "=") - 1);
                    if (!C_Designer.M_is_ident(X_last_line))
                    {
                        X_last_line = "";
                    }
                    else
                    {
                        X_control_name = ((Methods_C_Designer)THIS.Do).M_exact_control_name(X_last_line, X_line_nr);
                        if (!((Methods_C_Designer)THIS.Do).M_recognize_new_control(X_control_name, AL4.AL4_system.Substring(X_line, AL4.AL4_system.Find_str(X_line, "=") + 1, X_line.Length - 1)))
                        {
                            ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                        }
                    }
                }
                else if (C_String_functions.M_Starting(X_line, "can_hide[]<<"))
                {
                    // The text after "can_hide[]<<" must equal the current control name, and if it
                    // does, the last child of F_parent_col is marked as hideable.
                    if (AL4.AL4_system.CompareSubstrWithStr(X_line, "can_hide[]<<".Length, X_line.Length - 1, X_last_line) == 0)
                    {
                        ((C_Info_control)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).F_Child_.get_obj(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).F_Child_.Count - 1).Obj.write).F_Can_hide = true;
                    }
                    else
                    {
                        ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                    }
                }
                else if (!"".Equals(X_last_line) && C_String_functions.M_Starting(X_line, "..."))
                {
                    // A line starting with "..." continues the options of the current control, and
                    // its text after the three dots is applied by M_change_control_option.
                    if (!((Methods_C_Designer)THIS.Do).M_change_control_option(AL4.AL4_system.Substring(X_line, 3, X_line.Length - 1)))
                    {
                        ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                    }
                }
                else if (!"".Equals(X_last_line) && C_String_functions.M_Starting(X_line, X_last_line + "."))
                {
                    // A line of the form "name.option" applies the option to the current control,
                    // but only when name is the control declared most recently.
                    if (!((Methods_C_Designer)THIS.Do).M_change_control_option(AL4.AL4_system.Substring(X_line, X_last_line.Length + 1, X_line.Length - 1)))
                    {
                        ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                    }
                }
                else if (C_String_functions.M_Starting(X_line, "Set_column_height("))
                {
                    // The height is parsed as a real number. The column's location and width are
                    // copied from its bounds, and the column is marked as custom-sized.
                    X_line = C_String_functions.M_Remove_ending(AL4.AL4_system.Substring(X_line, "Set_column_height(".Length, X_line.Length - 1), ")");
                    AL4.AL4_object.Object_assign_hard(ref X_col_hei, C_Geometry.St_rect.New().Obj);
                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)X_col_hei.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                    ((C_Geometry.St_rect)X_col_hei.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).F_Bounds.Obj).f_Width;
                    ((C_Geometry.St_rect)X_col_hei.Obj.write).f_Height = C_Mathematics.M_Real(X_line);
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).Do.M_Set_bounds(X_col_hei);
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Custom_size = true;
                }
                else if (C_String_functions.M_Starting(X_line, "Set_column_width("))
                {
                    // The width is parsed the same way, while the location and height are kept.
                    X_line = C_String_functions.M_Remove_ending(AL4.AL4_system.Substring(X_line, "Set_column_width(".Length, X_line.Length - 1), ")");
                    AL4.AL4_object.Object_assign_hard(ref X_col_wi, C_Geometry.St_rect.New().Obj);
                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)X_col_wi.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                    ((C_Geometry.St_rect)X_col_wi.Obj.write).f_Width = C_Mathematics.M_Real(X_line);
                    ((C_Geometry.St_rect)X_col_wi.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).F_Bounds.Obj).f_Height;
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj).Do.M_Set_bounds(X_col_wi);
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Custom_size = true;
                }
                else
                {
                    // Only TRUE and FALSE are accepted here, and any other value is reported as
                    // unrecognized.
                    if (C_String_functions.M_Starting(X_line, "Set_column_auto_arrange("))
                    {
                        X_line = C_String_functions.M_Remove_ending(AL4.AL4_system.Substring(X_line, "Set_column_auto_arrange(".Length, X_line.Length - 1), ")");
                        switch (X_line)
                        {
                        case "TRUE":
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Auto_arrange = true;
                            break;
                        case "FALSE":
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Auto_arrange = false;
                            break;
                        default:
                            ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                            break;
                        }
                        continue;
                    }
                    // The value 16 is the length of "Set_column_font(". The line must split into
                    // exactly three parts: face, size and styles. F_Custom_font is set before the
                    // count is checked, so it is set even when the line is reported.
                    if (C_String_functions.M_Starting(X_line, "Set_column_font("))
                    {
                        ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Custom_font = true;
                        X_line = C_String_functions.M_Remove_ending(AL4.AL4_system.Substring(X_line, 16, X_line.Length - 1), ")");
                        C_String_functions.M_Split(X_parts, X_line, ",");
                        if (X_parts.Count != 3)
                        {
                            ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                        }
                        else
                        {
                            // An empty quoted string leaves the face unchanged, and the same
                            // applies to the styles below. Otherwise the quotes are removed before
                            // the value is stored.
                            if (!("" + '\"' + '\"').Equals(X_parts.get_str(0)))
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Font_face = C_Designer.M_Unquoted(X_parts.get_str(0));
                            }
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Font_size = C_Mathematics.M_Real(X_parts.get_str(1));
                            if (!("" + '\"' + '\"').Equals(X_parts.get_str(2)))
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Font_styles = C_Designer.M_Unquoted(X_parts.get_str(2));
                            }
                        }
                    }
                    else
                    {
                        if (C_String_functions.M_Starting(X_line, "Set_column_controls_layout("))
                        {
                            X_line = C_String_functions.M_Remove_ending(AL4.AL4_system.Substring(X_line, "Set_column_controls_layout(".Length, X_line.Length - 1), ")");
                            // The layouts are mapped to 0 through 6. Both "'CONTROLS_VERTICAL_2'"
                            // and the unquoted "CONTROLS_VERTICAL_2_COLUMNS" give 6, and an
                            // unknown value is ignored without being reported.
                            switch (X_line)
                            {
                            case "'CONTROLS_LEFT'":
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Controls_layout = 0;
                                break;
                            case "'CONTROLS_RIGHT'":
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Controls_layout = 1;
                                break;
                            case "'CONTROLS_CENTER'":
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Controls_layout = 2;
                                break;
                            case "'CONTROLS_JUSTIFY'":
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Controls_layout = 3;
                                break;
                            case "'CONTROLS_LEFT_LAST_RIGHT'":
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Controls_layout = 4;
                                break;
                            case "'CONTROLS_TOP_TO_BOTTOM'":
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Controls_layout = 5;
                                break;
                            case "'CONTROLS_VERTICAL_2'":
                            case "CONTROLS_VERTICAL_2_COLUMNS":
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Controls_layout = 6;
                                break;
                            }
                            continue;
                        }
                        // A line is accepted silently if it is before_CONSTRUCT right after the
                        // header entry, "after_CONSTRUCT." anywhere, after_CONSTRUCT on the
                        // second-to-last line, or "." on the last line. Any other line is reported
                        // as unrecognized.
                        if (!"before_CONSTRUCT".Equals(X_line) || ln != 1)
                        {
                            if (!"after_CONSTRUCT.".Equals(X_line))
                            {
                                if (!"after_CONSTRUCT".Equals(X_line) || ln != X_lines.Count - 2)
                                {
                                    if (!".".Equals(X_line) || ln != X_lines.Count - 1)
                                    {
                                        ((C_Designer)THIS.hard_link.Obj.write).F_not_recognized.Add(X_lines2.get_str(ln));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    catch (System.OutOfMemoryException ex_) { AL4.AL4_system.Any_exception(ex_); if (AL4.AL4_system.Recursion_counter > 1) throw; else return;}
    }
    finally { THIS.hard_link.Ref_dec_hard(); X_lines.Clear(); X_lines2.Clear(); X_parts.Clear(); X_form_bounds.Ref_dec_hard(); X_form_pos.Ref_dec_hard(); X_col_hei.Ref_dec_hard(); X_col_wi.Ref_dec_hard(); }
}//end

}///class
}///namespace
