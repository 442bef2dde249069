/*
 * Handles mouse-up and double-click on a form designer and decides which property controls and
 * columns its panel hides. On mouse-up, a drag that lasted long enough moves the dragged column
 * onto the drop target, drag and selection state is reset, and a matching button on a label opens
 * a small text menu for the edit it names. On double-click, the next use of the current control's
 * quoted alias is selected in the IDE source, wrapping back to its first use. The two visibility
 * methods read shared designer state (F_current, F_selection, F_need_convert, checkbox states) and
 * return true to hide. Every method uses the same frame: the recursion guard, a counter increment,
 * and a finally that undoes it.
 */
namespace AL4_project {
    using AL4;
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using System.Media;

    public partial class Methods_C_Designer : Methods_C_Form {

        /// <summary>
        /// Runs the drop step first, then clears drag state, and only then checks for the context
        /// menu, so a menu click still ends any pending drag or selection.
        /// </summary>
        public override void M_mouse_up() {
            // This check sits before the increment and outside the try, so a rejected call never
            // reaches the finally that decrements the counter, and the counter stays balanced.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
            ++AL4_system.Recursion_counter;
            // Starts as a fresh date-time object and is replaced below by the actual finish time;
            // finally releases whichever object it holds then.
            AL4.Ref_obj LOC_time_finish_mouse_up = C_Date_time.St_date_time.New();
            // Starts at the none control so the finally can release it even when the loop below
            // never runs.
            AL4.Ref_obj LOC_contexted_control = C_Control.NoneObj_C_Control.hard_link;
            // One reference (counts go in twos) is held here and given back in finally. The pairing with
            // hard_link must stay as it is in every handler of this class.
            THIS.hard_link.Count += 2;
            try { try {
            ((C_Paintbox)AL4.AL4_system.As_obj(((C_Designer)THIS.hard_link.Obj).F_pressed_button, C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj).Do.M_Invalidate_all();
            // The pressed button has already been repainted above, so clearing the reference here
            // leaves it drawn in its released state.
            AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_pressed_button, C_Paintbox.NoneObj_C_Paintbox.hard_link.Obj);
            AL4.AL4_object.Object_assign_hard(ref LOC_time_finish_mouse_up, C_Date_time.M_Now().Obj);
            // A drop counts only if dragging was on and more than 200 ms passed since mouse-down.
            // For example, a press released after 150 ms moves nothing, but the block below still
            // clears the drag flags.
            if ((((C_Designer)THIS.hard_link.Obj).F_dragging && (C_Date_time.M_Milliseconds_diff(LOC_time_finish_mouse_up, ((C_Designer)THIS.hard_link.Obj).F_time_mouse_down) > 200))) {
                // With nothing selected, the dragged item is F_current, and dropping it on itself
                // is ignored.
                if ((((C_Designer)THIS.hard_link.Obj).F_selection.Count == 0)) {
                    if ((! object.ReferenceEquals(((C_Designer)THIS.hard_link.Obj).F_current.Obj, ((C_Designer)THIS.hard_link.Obj).F_target.Obj))) {
                        // These three steps must run in this order. M_delete_control_column runs
                        // while F_current is still the dragged item; F_current is then repointed
                        // to the drop target, or to the target's parent column when the drop
                        // landed in the upper half. M_restore_deleted runs only after that.
                        THIS.Do.M_delete_control_column();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, ((C_Designer)THIS.hard_link.Obj).F_target.Obj);
                        if (((C_Designer)THIS.hard_link.Obj).F_drag_upper_half) {AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, THIS.Do.M_find_parent_column(((C_Designer)THIS.hard_link.Obj).F_target).Obj);}
                        // With a selection, the same three steps run, but a drop onto one of the
                        // selected controls does nothing.
                        THIS.Do.M_restore_deleted();}} else {if (((((C_Designer)THIS.hard_link.Obj).F_selection.Count > 0) && (! ((C_Designer)THIS.hard_link.Obj).F_selection.Contains(((C_Designer)THIS.hard_link.Obj).F_target)))) {
                        THIS.Do.M_delete_control_column();
                        AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, ((C_Designer)THIS.hard_link.Obj).F_target.Obj);
                        if (((C_Designer)THIS.hard_link.Obj).F_drag_upper_half) {AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, THIS.Do.M_find_parent_column(((C_Designer)THIS.hard_link.Obj).F_target).Obj);}
                        THIS.Do.M_restore_deleted();}
                }
            }
            // Runs whether or not a drop happened, so a short click or a rejected drop also leaves
            // the designer out of drag and selection mode.
            if ((((C_Designer)THIS.hard_link.Obj).F_dragging || ((C_Designer)THIS.hard_link.Obj).F_selecting)) {
                ((C_Designer)THIS.hard_link.Obj.write).F_dragging = false;
                ((C_Designer)THIS.hard_link.Obj.write).F_selecting = false;
                // Both references go back to the none object rather than being left on the last
                // control. The form preview is then repainted to remove drag feedback.
                AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_target, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);
                AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_do_not_select, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);
                ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
            }
            // Only button code 2 goes on to the context menu; every other button stops here, after
            // the cleanup above.
            if ((THIS.Do.M_mouse_button() != 2)) {return;}
            // The menu is offered only when the sender is a label; other senders return.
            if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(THIS.Do.M_sender(), C_Label.NoneObj_C_Label.hard_link))) {return;}
            // Scans all children for the edit whose alias equals the label's alias in upper case.
            // The edit's alias is compared as stored, so it matches only if it is already upper
            // case.
            for (int LOC_count = ((C_Designer)THIS.hard_link.Obj).F_Child.Count, LOC_idx = 0; (LOC_idx < LOC_count); ++LOC_idx){
                AL4.AL4_object.Object_assign_hard(ref LOC_contexted_control, ((C_Designer)THIS.hard_link.Obj).F_Child.get_obj(LOC_idx).Obj);
                // Each iteration spends one unit of the global activity budget; when it drops
                // below zero, check_long_operation is called.
                if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
                // The sender itself is skipped even when its alias matches, and only children that
                // cast to C_Edit qualify.
                if (((! object.ReferenceEquals(LOC_contexted_control.Obj, THIS.Do.M_sender().Obj)) && !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(LOC_contexted_control, C_Edit.NoneObj_C_Edit.hard_link)) && C_String_functions.M_Upper(((C_Control)THIS.Do.M_sender().Obj).F_Alias).Equals(((C_Control)LOC_contexted_control.Obj).F_Alias))) {
                    // F_context records which edit the chosen menu command will act on.
                    AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_context, AL4.AL4_system.As_obj(LOC_contexted_control, C_Edit.NoneObj_C_Edit.hard_link).Obj);
                    // The menu is one string built from three items, each with a command key and a
                    // localized caption. The captions sit at offsets 72 to 74 from
                    // C_Designer.First_localize_item.
                    THIS.Do.M_popup_menu(C_Menu.M_Hotkey(C_Menu.M_Item("PASTE", AL4.AL4_system.Localize_str[72 + C_Designer.First_localize_item]),"F4") + C_Menu.M_Hotkey(C_Menu.M_Item("UPPER", AL4.AL4_system.Localize_str[73 + C_Designer.First_localize_item]),"Ctrl-U") + C_Menu.M_Hotkey(C_Menu.M_Item("LOWER", AL4.AL4_system.Localize_str[74 + C_Designer.First_localize_item]),"Ctrl-L"));}
            }
            }  catch (AL4.TooDeepRecursionException e) {
                // The error is reported once per level. While nested (counter above 1) it is
                // rethrown so the stack unwinds; the outermost handler swallows it and returns.
                AL4.AL4_system.Any_exception(e);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                return;
            } } finally {
                // Releases the reference taken before the try; each local below is released too,
                // whatever object it points to now.
                THIS.hard_link.Ref_dec_hard();
                --AL4_system.Recursion_counter;
                LOC_time_finish_mouse_up.Ref_dec_hard();
                LOC_contexted_control.Ref_dec_hard();
            }
        }

        public override void M_mouse_double_click() {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
            ++AL4_system.Recursion_counter;
            string LOC_quoted_alias = "";
            AL4.Ref_obj LOC_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            int LOC_first_use = 0;
            string LOC_line = "";
            string LOC_trimmed = "";
            int LOC_curr_line = 0;
            THIS.hard_link.Count += 2;
            try { try {
            // A double-click on a turtle paint box is treated as a plain click and does nothing
            // more.
            if ((! AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(THIS.Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))) {THIS.Do.M_click(); return;}
            if (AL4.AL4_system.Is_none(((C_Designer)THIS.hard_link.Obj).F_current)) {return;}
            // The alias is searched with surrounding double quotes, so only quoted uses match, not
            // bare substrings. M_Unquoted keeps an already-quoted alias from gaining a second
            // pair.
            LOC_quoted_alias = "\"" + C_Designer.M_Unquoted(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Alias) + "\"";
            AL4.AL4_object.Object_assign_hard(ref LOC_source, ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj);
            // -1 means no use found yet; it is set to the first line reached in the inner loop
            // below.
            LOC_first_use = -1;
            for (int LOC_count = ((C_Ide_source)LOC_source.Obj).F_Text.Count, LOC_idx = 0; (LOC_idx < LOC_count); ++LOC_idx){
                LOC_line = ((C_Ide_source)LOC_source.Obj).F_Text.get_str(LOC_idx);
                if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
                // Trailing comments are stripped before the test, so an alias that appears only in
                // a comment does not count.
                LOC_line = C_Find_text.M_Remove_ending_comments(LOC_line);
                if (LOC_line.Contains(LOC_quoted_alias)) {
                    // The inner loop starts at LOC_idx-1 and runs only while that is above 0, so
                    // it runs only when LOC_idx is at least 2. Its body always breaks or returns
                    // on the first pass, so it acts as a single test.
                    for (int LOC_curr_str = AL4.AL4_system.imin(LOC_idx - 1, ((C_Ide_source)LOC_source.Obj).F_Text.Count - 1); (LOC_curr_str > (AL4.AL4_system.imax(1, 0) - 1)); --LOC_curr_str){
                        LOC_trimmed = ((C_Ide_source)LOC_source.Obj).F_Text.get_str(LOC_curr_str);
                        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
                        LOC_trimmed = C_String_functions.M_Trim(LOC_trimmed);
                        if (LOC_first_use < 0) {LOC_first_use = LOC_idx;}
                        if (((C_Ide_source)LOC_source.Obj).F_Y_start >= LOC_idx) {break;}
                        LOC_curr_line = LOC_idx;
                        LOC_line = ((C_Ide_source)LOC_source.Obj).F_Text.get_str(LOC_curr_line);
                        ((C_Ide_source)LOC_source.Obj.write).F_Y_start = LOC_curr_line;
                        ((C_Ide_source)LOC_source.Obj.write).F_Y_end = LOC_curr_line;
                        ((C_Ide_source)LOC_source.Obj.write).F_X_start = AL4.AL4_system.Find_str(LOC_line, LOC_quoted_alias);
                        ((C_Ide_source)LOC_source.Obj.write).F_X_end = (((C_Ide_source)LOC_source.Obj).F_X_start + (LOC_quoted_alias.Length - 1));
                        ((C_Ide_source)LOC_source.Obj.write).F_Y_pos = LOC_curr_line;
                        ((C_Ide_source)LOC_source.Obj.write).F_X_pos = (((C_Ide_source)LOC_source.Obj).F_X_end + 1);
                        ((C_Paint_lines)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source)LOC_source.Obj).F_Y_start);
                        ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Center_current_line();
                        ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
                        ((C_Paint_lines)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                        return;
                    }
                }
            }
            // No recorded use means the alias is not in the source, and the editor is left alone.
            if ((LOC_first_use < 0)) {return;}
            // Wrap-around case: no use lies after the current line, so the first recorded use is
            // selected with the same steps as above.
            LOC_curr_line = LOC_first_use;
            LOC_line = ((C_Ide_source)LOC_source.Obj).F_Text.get_str(LOC_curr_line);
            ((C_Ide_source)LOC_source.Obj.write).F_Y_start = LOC_curr_line;
            ((C_Ide_source)LOC_source.Obj.write).F_Y_end = LOC_curr_line;
            ((C_Ide_source)LOC_source.Obj.write).F_X_start = AL4.AL4_system.Find_str(LOC_line, LOC_quoted_alias);
            ((C_Ide_source)LOC_source.Obj.write).F_X_end = (((C_Ide_source)LOC_source.Obj).F_X_start + (LOC_quoted_alias.Length - 1));
            ((C_Ide_source)LOC_source.Obj.write).F_Y_pos = LOC_curr_line;
            ((C_Ide_source)LOC_source.Obj.write).F_X_pos = (((C_Ide_source)LOC_source.Obj).F_X_end + 1);
            ((C_Paint_lines)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source)LOC_source.Obj).F_Y_start);
            ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Center_current_line();
            ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
            ((C_Paint_lines)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
            }  catch (AL4.TooDeepRecursionException e) {
                AL4.AL4_system.Any_exception(e);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                return;
            } } finally {
                THIS.hard_link.Ref_dec_hard();
                --AL4_system.Recursion_counter;
                LOC_source.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Returns true to hide the named column. Alias comparisons here are exact and
        /// case-sensitive.
        /// </summary>
        public override bool M_column_hidden(string X_Alias) {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
            ++AL4_system.Recursion_counter;
            try {
            // The form and menu columns are never hidden.
            if (("COL_FORM".Equals(X_Alias) || "COL_MENU".Equals(X_Alias))) {return false;}
            if (("COL_MULTI".Equals(X_Alias))) {return (!((C_Designer)THIS.hard_link.Obj).F_is_multi_construct);}
            if (("COL_CONVERT".Equals(X_Alias))) {return (!((C_Designer)THIS.hard_link.Obj).F_need_convert);}
            // Any other column is hidden when conversion is pending or the base class is neither
            // {Form} nor {Dialog}.
            if ((((C_Designer)THIS.hard_link.Obj).F_need_convert || ! AL4.AL4_system.ArrayContains(new string[] {"{Form}","{Dialog}"},((C_Designer)THIS.hard_link.Obj).F_base_class))) {return true;}
            return false;
            }  catch (AL4.TooDeepRecursionException e) {
                AL4.AL4_system.Any_exception(e);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                // After a recursion error at the outermost level, the column is reported as
                // visible.
                return false;
            } finally {
                --AL4_system.Recursion_counter;
            }
        }

        /// <summary>
        /// Returns true to hide the sender control in the property panel. The choice rests on the
        /// sender's alias, the current control's kind and class, and some checkbox states.
        /// </summary>
        public override bool M_hidden_control() {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {throw new AL4.TooDeepRecursionException();}
            ++AL4_system.Recursion_counter;
            try {
            // With several controls selected, everything is hidden except the selection count
            // label. This compare is case-sensitive, unlike the switch below.
            if ((((C_Designer)THIS.hard_link.Obj).F_selection.Count > 1)) {return (! "LABEL_COUNT_SELECTED".Equals(THIS.Do.M_sender_alias()));}
            int case_index = -1;
            // Aliases are upper-cased and mapped to a rule group. An alias not listed stays at -1
            // and falls to the default case, so it is never hidden.
            switch (C_String_functions.M_Upper(THIS.Do.M_sender_alias())) {
                case "NAME": case_index = 0; break;
                case "NESTED_IN": case "LAYOUT_SEL": case "LABEL_WIDTH": case "IS_SPLITTER": case_index = 1; break;
                case "X_COORDINATE": case "Y_COORDINATE": case_index = 2; break;
                case "POSITIONING_OPTION": case_index = 3; break;
                case "WIDTH": case "HEIGHT": case "SIZE_RESET": case_index = 4; break;
                case "SIZING_OPTION": case_index = 5; break;
                case "CONTROLS_LAYOUT": case_index = 6; break;
                case "LIKE_BUTTON": case_index = 7; break;
                case "CAN_HIDE": case "CUSTOM_POS": case "GRAYABLE": case "FONT_CHANGED": case_index = 8; break;
                case "CUSTOM_SIZE": case_index = 9; break;
                case "AUTO_ARRANGE": case_index = 10; break;
                case "CANCEL": case "DEFAULT": case_index = 11; break;
                case "PASSWORD_CHAR": case_index = 12; break;
                case "VALUE_TEXT": case_index = 13; break;
                case "VALUE_CHECKED": case_index = 14; break;
                case "SUGGESTIONS": case_index = 15; break;
                case "NUMBERS": case "PHONE": case_index = 16; break;
                case "CARET_RETURN": case_index = 17; break;
                case "RADIO_GROUP": case_index = 18; break;
                case "READ_ONLY": case_index = 19; break;
                case "HORIZONTAL_SCROLL": case "VERTICAL_SCROLL": case_index = 20; break;
                case "FOCUSABLE": case_index = 21; break;
                case "ANCHOR_BOTTOM": case_index = 22; break;
                case "MAX_LENGTH": case_index = 23; break;
                case "TITLE": case_index = 24; break;
                case "SAVE_DIALOG": case "FILTER": case "DEFAULT_EXT": case_index = 25; break;
                case "ACTIVE": case_index = 26; break;
                case "INTERVAL": case_index = 27; break;
                case "CUSTOM_COLORS": case_index = 28; break;
                case "COLOR_SELECT": case "COLOR_EDIT": case "BACKGROUND_SELECT": case "BACKGROUND_EDIT": case_index = 29; break;
                case "FONT_FACE": case "FONT_SIZE": case "FONT_BOLD": case "FONT_ITALIC": case "FONT_UNDERLINE": case "FONT_STRIKEOUT": case_index = 30; break;
                case "UNKNOWN_CONSTRUCTOR": case_index = 31; break;
            }
            switch(case_index) {
                // Group 0 hides the name field for vertical-kind entries; groups 1, 6 and 10 show
                // their controls only for vertical kind.
                case 0: return (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_vertical);
                case 1: return (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_vertical);
                // Coordinates stay hidden until the custom-position checkbox is ticked. Group 3
                // also requires the current entry to be of form kind.
                case 2: return (! ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Custom_position.Obj).Do.M_Checked());
                case 3: return (! ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Custom_position.Obj).Do.M_Checked() || ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_form);
                // Size fields are hidden only if all of these hold: the entry has no custom size,
                // both bounds are near zero, and the custom-size checkbox is clear. Any one
                // failing shows them.
                case 4: return ((! ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_size && C_Mathematics.M_Near(((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Width,0d) && C_Mathematics.M_Near(((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Height,0d)) && ! ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Custom_size.Obj).Do.M_Checked());
                case 5: return (! ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_size || ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_form);
                case 6: return (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_vertical);
                case 7: return (! "{Paint_turtle}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                // These four classes, and the form's own entry, get no visibility, position or
                // font-change options.
                case 8: return (AL4.AL4_system.ArrayContains(new string[] {"{Dialog_file}","{Dialog_dir}","{Timer}","{Tray}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class) || object.ReferenceEquals(((C_Designer)THIS.hard_link.Obj).F_current.Obj, ((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj));
                case 9: return AL4.AL4_system.ArrayContains(new string[] {"{Dialog_file}","{Dialog_dir}","{Timer}","{Tray}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class);
                case 10: return (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_vertical);
                case 11: return (! "{Button}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 12: return (! "{Edit}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 13: return (! AL4.AL4_system.ArrayContains(new string[] {"{Edit}","{Label}","{Button}","{Memo}","{Listbox}","{Combo}","{Checkbox}","{Paint_turtle}","{Tray}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 14: return (! "{Checkbox}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 15: return (! AL4.AL4_system.ArrayContains(new string[] {"{Memo}","{Edit}","{Paint_lines}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 16: return (! AL4.AL4_system.ArrayContains(new string[] {"{Edit}","{Paint_lines}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 17: return (! "{Memo}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 18: return (! "{Checkbox}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 19: return (! AL4.AL4_system.ArrayContains(new string[] {"{Edit}","{Memo}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 20: return (! AL4.AL4_system.ArrayContains(new string[] {"{Memo}","{Paint_lines}","{Paintbox}","{Paint_table}","{Paint_tree}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 21: return (! AL4.AL4_system.ArrayContains(new string[] {"{Paint_lines}","{Paint_table}","{Paint_tree}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 22: return (! AL4.AL4_system.ArrayContains(new string[] {"{Paint_lines}","{Paintbox}","{Memo}","{Listbox}","{Paint_table}","{Paint_tree}","{Combo}","{Edit}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 23: return (! AL4.AL4_system.ArrayContains(new string[] {"{Memo}","{Edit}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                // The title field shows for the two dialog classes and for form-kind entries;
                // every other entry hides it.
                case 24: return (! AL4.AL4_system.ArrayContains(new string[] {"{Dialog_dir}","{Dialog_file}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class) && ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_form);
                case 25: return (! "{Dialog_file}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 26: return (! AL4.AL4_system.ArrayContains(new string[] {"{Timer}","{Tray}"},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 27: return (! "{Timer}".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                case 28: return (! C_Designer.M_has_colors(((C_Designer)THIS.hard_link.Obj).F_current));
                // Colour editors need both a class that has colours and the custom-colours
                // checkbox ticked.
                case 29: return ((! C_Designer.M_has_colors(((C_Designer)THIS.hard_link.Obj).F_current) || ! ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Custom_Colors1.Obj).Do.M_Checked()));
                // Font fields are hidden for the form's own entry even when it has a custom font.
                case 30: return ((! ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_font || object.ReferenceEquals(((C_Designer)THIS.hard_link.Obj).F_current.Obj, ((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj)));
                // The unknown-constructor field shows only for a control of an unrecognised class
                // that is neither form nor vertical kind.
                case 31: return (AL4.AL4_system.ArrayContains(new byte[] {C_Designer.E_ctrl_kind.Kind_form,C_Designer.E_ctrl_kind.Kind_vertical},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind) || C_Designer.M_is_known_class(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class));
                default: return false;
            }
            }  catch (AL4.TooDeepRecursionException e) {
                AL4.AL4_system.Any_exception(e);
                if (AL4.AL4_system.Recursion_counter > 1) throw;
                // After a recursion error at the outermost level, the control is left visible.
                return false;
            } finally {
                --AL4_system.Recursion_counter;
            }
        }

    }
}
