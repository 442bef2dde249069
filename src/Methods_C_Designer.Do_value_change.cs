/*
 * Writes one edited property from the designer's property panel into the control description held
 * in F_current, then refreshes the form preview. The sender's alias is turned into a property
 * index, and a second switch on that index reads the matching panel widget and stores the value,
 * sometimes also recomputing bounds or option letters. F_value_change_level is raised for the
 * duration so that nested value changes return early, and it is restored in a finally block. The
 * sender's text selection is saved at entry and put back at the end.
 */
namespace AL4_project
{
    public partial class Methods_C_Designer:Methods_C_Form
    {
        /// <summary>
        /// Takes no arguments: the edited widget comes from M_sender and the property from
        /// M_sender_alias. Returns without touching F_current when F_getting_properties is set,
        /// when no control is current, or when another value change is already running on this
        /// designer.
        /// </summary>
        public virtual void M_do_value_change()
        {
            // Starts as the none link so the outer finally can release it even when a guard
            // returns before the sender is fetched.
            AL4.Ref_obj sel_object = C_Control.NoneObj_C_Control.hard_link;
            // Caret start and length of an edit sender, captured before any write so the caret can
            // be restored after the construct is rebuilt.
            int sel_start = 0;
            int sel_len = 0;
            // Holds the memo selection range captured at entry. It stays the fresh range created
            // here when the sender is an edit.
            AL4.Ref_obj ss_range = C_Control.St_from_to.New();
            // Scratch text for the TYPE case: the trimmed class text before it is validated.
            string s = "";
            // Raw text of the name edit in the NAME case. It is trimmed and unquoted only when it
            // is stored.
            string t = "";
            // Set only in the NAME case: true when the alias should be renamed together with the
            // name.
            bool rn_alias = false;
            // Splitter flag as it was before an IS_SPLITTER change, used to detect the off-to-on
            // transition.
            bool old_spl = false;
            // All seven rectangles are created up front so the outer finally can release each one
            // on every path. Each bounds-changing case replaces its own rectangle with a new one
            // before filling it, so no case sees values left by another.
            AL4.Ref_obj b = C_Geometry.St_rect.New();
            AL4.Ref_obj b2 = C_Geometry.St_rect.New();
            AL4.Ref_obj b3 = C_Geometry.St_rect.New();
            AL4.Ref_obj b4 = C_Geometry.St_rect.New();
            AL4.Ref_obj b5 = C_Geometry.St_rect.New();
            AL4.Ref_obj b6 = C_Geometry.St_rect.New();
            AL4.Ref_obj b7 = C_Geometry.St_rect.New();
            // The count on the designer's link is raised before any work. The outer finally calls
            // Ref_dec_hard on this link on every exit path, including the early returns below.
            THIS.hard_link.Count += 2;
            try
            {
                // Nothing is written while F_getting_properties is set or when F_current is the
                // none object. These returns happen before the level is raised, so there is
                // nothing to restore.
                if ((((C_Designer)THIS.hard_link.Obj).F_getting_properties) || (AL4.AL4_system.Is_none(((C_Designer)THIS.hard_link.Obj).F_current)))
                {
                    return;
                }
                // Reentry guard. A value change raised while another is in progress stops here, so
                // the outer call's writes are not overwritten. That includes one caused by the
                // NAME case's M_Set_text on the alias edit, if that call raises a value change.
                if ( ((((C_Designer)THIS.hard_link.Obj).F_value_change_level) > (0)) )
                {
                    return;
                }
                // Keeps a hard reference to the sender so it stays valid through the rebuild. It
                // is later handed to M_Set_active and used for the selection restore.
                AL4.AL4_object.Object_assign_hard(ref sel_object, THIS.Do.M_sender().Obj);
                // For an edit sender the caret is saved as start and length. The same pair is
                // given back to M_Set_selection_range after the preview is invalidated.
                if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(sel_object, C_Edit.NoneObj_C_Edit.hard_link))))
                {
                    // Both values come from the same edit cast. For a selection of 3 characters
                    // starting at offset 4, sel_start is 4 and sel_len is 3.
                    sel_start = ((C_Edit)AL4.AL4_system.As_obj(sel_object, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Get_selection_start();
                    sel_len = ((C_Edit)AL4.AL4_system.As_obj(sel_object, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Get_selection_length();
                }
                else
                {
                    // Any sender that is not an edit is read as a memo, and its selection range
                    // object is held in ss_range until the end.
                    AL4.AL4_object.Object_assign_hard(ref ss_range, ((C_Memo)AL4.AL4_system.As_obj(sel_object, C_Memo.NoneObj_C_Memo.hard_link).Obj).Do.M_Get_range_sel().Obj);
                }
                // Saves the current level, which the guard above leaves at zero, so the inner
                // finally restores exactly this value rather than decrementing. The two
                // assignments that follow copy the Custom size and Font changed checkboxes into
                // F_current before the alias is examined. They therefore happen for every sender,
                // even one whose alias matches no case.
                int old = ((C_Designer)THIS.hard_link.Obj).F_value_change_level;
                try
                {
                    ((C_Designer)THIS.hard_link.Obj.write).F_value_change_level = ((C_Designer)THIS.hard_link.Obj).F_value_change_level + 1;
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Custom_size = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Custom_size.Obj).Do.M_Checked();
                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Custom_font = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Font_changed.Obj).Do.M_Checked();
                    // -1 marks an alias with no property. It reaches the default branch, which
                    // returns without rebuilding the construct or repainting.
                    int object_index = -1;
                    // The alias is compared in full and exactly as returned, so matching is
                    // case-sensitive and a partial alias never matches.
                    string aliass = THIS.Do.M_sender_alias();
                    // Appending a NUL character guarantees that index 0 exists. An empty alias
                    // yields '\0', matches no case and leaves object_index at -1. The first letter
                    // only narrows the candidates; each branch still compares the whole string.
                    switch ((aliass + "\0")[0])
                    {
                        case 'T':
                        {
                            if ((("TYPE").Equals(aliass)))
                            {
                                object_index = 00;
                            }
                            else if ((("TITLE").Equals(aliass)))
                            {
                                object_index = 27;
                            }
                            break;
                        }
                        case 'N':
                        {
                            if ((("NAME").Equals(aliass)))
                            {
                                object_index = 01;
                            }
                            else if ((("NESTED_IN").Equals(aliass)))
                            {
                                object_index = 06;
                            }
                            else if ((("NUMBERS").Equals(aliass)))
                            {
                                object_index = 43;
                            }
                            break;
                        }
                        case 'A':
                        {
                            if ((("ALIAS").Equals(aliass)))
                            {
                                object_index = 02;
                            }
                            else if ((("AUTO_ARRANGE").Equals(aliass)))
                            {
                                object_index = 16;
                            }
                            else if ((("ANCHOR_BOTTOM").Equals(aliass)))
                            {
                                object_index = 24;
                            }
                            else if ((("ACTIVE").Equals(aliass)))
                            {
                                object_index = 32;
                            }
                            break;
                        }
                        case 'I':
                        {
                            if ((("IS_SPLITTER").Equals(aliass)))
                            {
                                object_index = 03;
                            }
                            else if ((("INTERVAL").Equals(aliass)))
                            {
                                object_index = 31;
                            }
                            break;
                        }
                        case 'L':
                        {
                            if ((("LAYOUT_SEL").Equals(aliass)))
                            {
                                object_index = 04;
                            }
                            else if ((("LABEL_WIDTH").Equals(aliass)))
                            {
                                object_index = 05;
                            }
                            else if ((("LIKE_BUTTON").Equals(aliass)))
                            {
                                object_index = 15;
                            }
                            break;
                        }
                        case 'W':
                        {
                            if ((("WIDTH").Equals(aliass)))
                            {
                                object_index = 07;
                            }
                            break;
                        }
                        case 'H':
                        {
                            if ((("HEIGHT").Equals(aliass)))
                            {
                                object_index = 08;
                            }
                            else if ((("HORIZONTAL_SCROLL").Equals(aliass)))
                            {
                                object_index = 22;
                            }
                            break;
                        }
                        case 'C':
                        {
                            if ((("CUSTOM_SIZE").Equals(aliass)))
                            {
                                object_index = 09;
                            }
                            else if ((("CONTROLS_LAYOUT").Equals(aliass)))
                            {
                                object_index = 14;
                            }
                            else if ((("CAN_HIDE").Equals(aliass)))
                            {
                                object_index = 17;
                            }
                            else if ((("CANCEL").Equals(aliass)))
                            {
                                object_index = 20;
                            }
                            else if ((("COLOR_SELECT").Equals(aliass)))
                            {
                                // COLOR_SELECT and COLOR_EDIT share index 33. Case 33 reads both
                                // the colour combo and the manual colour edit, so a change in
                                // either recomputes the foreground from both.
                                object_index = 33;
                            }
                            else if ((("COLOR_EDIT").Equals(aliass)))
                            {
                                object_index = 33;
                            }
                            else if ((("CARET_RETURN").Equals(aliass)))
                            {
                                object_index = 45;
                            }
                            break;
                        }
                        case 'S':
                        {
                            if ((("SIZING_OPTION").Equals(aliass)))
                            {
                                object_index = 10;
                            }
                            else if ((("SAVE_DIALOG").Equals(aliass)))
                            {
                                object_index = 28;
                            }
                            else if ((("SUGGESTIONS").Equals(aliass)))
                            {
                                object_index = 42;
                            }
                            break;
                        }
                        case 'X':
                        {
                            if ((("X_COORDINATE").Equals(aliass)))
                            {
                                object_index = 11;
                            }
                            break;
                        }
                        case 'Y':
                        {
                            if ((("Y_COORDINATE").Equals(aliass)))
                            {
                                object_index = 12;
                            }
                            break;
                        }
                        case 'P':
                        {
                            if ((("POSITIONING_OPTION").Equals(aliass)))
                            {
                                object_index = 13;
                            }
                            else if ((("PASSWORD_CHAR").Equals(aliass)))
                            {
                                object_index = 25;
                            }
                            else if ((("PHONE").Equals(aliass)))
                            {
                                object_index = 44;
                            }
                            break;
                        }
                        case 'G':
                        {
                            if ((("GRAYABLE").Equals(aliass)))
                            {
                                object_index = 18;
                            }
                            break;
                        }
                        case 'D':
                        {
                            if ((("DEFAULT").Equals(aliass)))
                            {
                                object_index = 19;
                            }
                            else if ((("DEFAULT_EXT").Equals(aliass)))
                            {
                                object_index = 29;
                            }
                            break;
                        }
                        case 'V':
                        {
                            if ((("VERTICAL_SCROLL").Equals(aliass)))
                            {
                                object_index = 21;
                            }
                            else if ((("VALUE_CHECKED").Equals(aliass)))
                            {
                                object_index = 39;
                            }
                            else if ((("VALUE_TEXT").Equals(aliass)))
                            {
                                object_index = 41;
                            }
                            break;
                        }
                        case 'F':
                        {
                            if ((("FOCUSABLE").Equals(aliass)))
                            {
                                object_index = 23;
                            }
                            else if ((("FILTER").Equals(aliass)))
                            {
                                object_index = 30;
                            }
                            else if ((("FONT_FACE").Equals(aliass)))
                            {
                                object_index = 35;
                            }
                            else if ((("FONT_SIZE").Equals(aliass)))
                            {
                                object_index = 36;
                            }
                            else if ((("FONT_BOLD").Equals(aliass)))
                            {
                                // All four font style aliases map to 37. That case rebuilds the
                                // whole style string from the four checkboxes, so toggling one
                                // style keeps the others.
                                object_index = 37;
                            }
                            else if ((("FONT_ITALIC").Equals(aliass)))
                            {
                                object_index = 37;
                            }
                            else if ((("FONT_UNDERLINE").Equals(aliass)))
                            {
                                object_index = 37;
                            }
                            else if ((("FONT_STRIKEOUT").Equals(aliass)))
                            {
                                object_index = 37;
                            }
                            break;
                        }
                        case 'M':
                        {
                            if ((("MAX_LENGTH").Equals(aliass)))
                            {
                                object_index = 26;
                            }
                            break;
                        }
                        case 'B':
                        {
                            // The background combo and the manual background edit both map to 34,
                            // mirroring the foreground pair.
                            if ((("BACKGROUND_SELECT").Equals(aliass)))
                            {
                                object_index = 34;
                            }
                            else if ((("BACKGROUND_EDIT").Equals(aliass)))
                            {
                                object_index = 34;
                            }
                            break;
                        }
                        case 'R':
                        {
                            if ((("READ_ONLY").Equals(aliass)))
                            {
                                object_index = 38;
                            }
                            else if ((("RADIO_GROUP").Equals(aliass)))
                            {
                                object_index = 40;
                            }
                            break;
                        }
                        case 'U':
                        {
                            if ((("UNKNOWN_CONSTRUCTOR").Equals(aliass)))
                            {
                                object_index = 46;
                            }
                            break;
                        }
                    }
                    // Scratch values shared by the combo cases 4, 10 and 13. dummy holds the combo
                    // text and check holds the decoded choice, and each of those cases resets
                    // check to -1 first.
                    int check = 0;
                    string dummy = "";
                    // Each case reads one panel widget through the designer and writes one or more
                    // fields of F_current. Reads go through Obj and writes through Obj.write. A
                    // case that breaks normally falls through to the construct rebuild after the
                    // switch.
                    switch (object_index)
                    {
                        case (0):
                        {
                            // The class text is applied only to Kind_own_control. For other kinds
                            // the method returns here, skipping the rebuild and selection restore,
                            // while the inner finally still resets the level.
                            if (  ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind) != (C_Designer.E_ctrl_kind.Kind_own_control))  )
                            {
                                return;
                            }
                            // Trimming first means surrounding spaces do not stop the brace test
                            // below.
                            s = C_String_functions.M_Trim(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Type_of_control.Obj).Do.M_Text());
                            // Accepts only text whose first and last symbols are braces and whose
                            // inner part, taken by Substring(s, 1, s.Length - 2), passes
                            // M_Is_ident. For "{Abc}" (length 5) the call is Substring(s, 1, 3).
                            // Any other text leaves F_Class unchanged, yet the construct is still
                            // rebuilt below.
                            if ((("{").Equals(AL4.AL4_system.Single_symbol(s, 0))) && (("}").Equals(AL4.AL4_system.Single_symbol(s, s.Length - 1))) && C_Ide_source.M_Is_ident(AL4.AL4_system.Substring(s, 1, s.Length - 1 - 1)))
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Class = s;
                            }
                            break;
                        }
                        case (1):
                        {
                            // The new name is read here, but F_Name keeps the old value until the
                            // declaration is removed.
                            t = ((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Name.Obj).Do.M_Text();
                            // Decides whether the alias follows the name before the name changes.
                            // The result is true when the stored alias equals the upper-cased old
                            // name, e.g. name "Save" and alias "SAVE". An alias edited by hand to
                            // something else makes it false, and the alias is left alone.
                            rn_alias = ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Alias).Equals(C_String_functions.M_Upper(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Name)));
                            // A name containing "|" is judged by its part before the bar instead,
                            // and this result replaces the full-name comparison.
                            if ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Name).Contains("|"))
                            {
                                // The upper-cased prefix is compared with the alias as stored.
                                // For a name "Save|S" and alias "SAVE" the prefix matches, so the
                                // alias is renamed.
                                rn_alias = (C_String_functions.M_Upper(AL4.AL4_system.Substring(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Name,0,AL4.AL4_system.Find_str(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Name,("|")) - 1))).Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Alias);
                            }
                            // M_delete_control_decl runs while F_current still carries the old
                            // name and alias. M_insert_control_decl runs only after the new values
                            // are stored.
                            THIS.Do.M_delete_control_decl(((C_Designer)THIS.hard_link.Obj).F_current);
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Name = C_String_functions.M_Trim(C_Designer.M_Unquoted(t));
                            // The new alias is the upper-cased stored name, cut before any "|". It
                            // is also pushed into the alias edit so the panel shows the value now
                            // held in F_Alias.
                            if (rn_alias)
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Alias = C_String_functions.M_Upper(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Name);
                                // Same cut as in the rename test above, applied to the new alias,
                                // so the bar and what follows it never reach F_Alias.
                                if ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Alias).Contains("|"))
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Alias = AL4.AL4_system.Substring(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Alias,0,AL4.AL4_system.Find_str(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Alias,("|")) - 1);
                                }
                                ((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Alias_edit.Obj).Do.M_Set_text(C_Designer.M_Unquoted(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Alias));
                            }
                            // Declaration is re-inserted under the new name, and only then is the
                            // name checked by M_check_name.
                            THIS.Do.M_insert_control_decl(((C_Designer)THIS.hard_link.Obj).F_current);
                            THIS.Do.M_check_name();
                            break;
                        }
                        // The alias typed directly is stored after M_Unquoted only. It is neither
                        // trimmed nor upper-cased, unlike the alias derived from a name.
                        case (2):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Alias = C_Designer.M_Unquoted(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Alias_edit.Obj).Do.M_Text());
                            break;
                        }
                        case (3):
                        {
                            // The splitter flag applies only to Kind_vertical controls. Other
                            // kinds return before any write and skip the rebuild.
                            if (  ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind) != (C_Designer.E_ctrl_kind.Kind_vertical))  )
                            {
                                return;
                            }
                            // The old value lets the import below be requested only on the
                            // off-to-on transition, not each time a checked box is sent again.
                            old_spl = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Is_splitter;
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Is_splitter = ((C_Checkbox)AL4.AL4_system.As_obj(sel_object, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Checked();
                            // Turning the splitter on requests the "{Separator}" import. Turning
                            // it off does not remove the import.
                            if ((!(old_spl)) && ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Is_splitter)
                            {
                                THIS.Do.M_provide_import(("{Separator}"));
                            }
                            // If custom size is off, it is turned on, overriding the checkbox
                            // value copied earlier, and the thickness is set to 10 along the split
                            // direction. Layouts 3 and 4 (TOP and BOTTOM in case 4) keep their
                            // width and get height 10. Layouts 1 and 2 (LEFT and RIGHT) keep their
                            // height and get width 10. Layout 0 keeps its bounds. If custom size
                            // was already on, the bounds are untouched.
                            if (((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Is_splitter) && (!(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_size))))
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Custom_size = true;
                                if ((AL4.AL4_system.ArrayContains(new byte [] {3,4},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Layout)))
                                {
                                    AL4.AL4_object.Object_assign_hard(ref b, C_Geometry.St_rect.New().Obj);
                                    // The location is cloned so the new rectangle does not share
                                    // its point object with the bounds that M_Set_bounds replaces.
                                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)b.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                                    ((C_Geometry.St_rect)b.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Width;
                                    ((C_Geometry.St_rect)b.Obj.write).f_Height = 10;
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).Do.M_Set_bounds(b);
                                }
                                else if ((AL4.AL4_system.ArrayContains(new byte [] {1,2},((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Layout)))
                                {
                                    AL4.AL4_object.Object_assign_hard(ref b2, C_Geometry.St_rect.New().Obj);
                                    // Same clone as above for the vertical-split rectangle. Only
                                    // the width is forced to 10.
                                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)b2.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                                    ((C_Geometry.St_rect)b2.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Height;
                                    ((C_Geometry.St_rect)b2.Obj.write).f_Width = 10;
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).Do.M_Set_bounds(b2);
                                }
                            }
                            break;
                        }
                        case (4):
                        {
                            // -1 means the combo text was not recognised. No case below matches,
                            // so F_Layout keeps its value, although the construct is still
                            // rebuilt.
                            check = -1;
                            dummy = ((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Layout_sel.Obj).Do.M_Text();
                            // Every accepted option is a quoted upper-case word, so only text
                            // starting with an apostrophe is compared further. The appended NUL
                            // again covers an empty combo text.
                            switch ((dummy + "\0")[0])
                            {
                                case ('\''):
                                {
                                    // 'CLIENT' and 'CENTER' both store layout 0, so the stored
                                    // layout alone cannot tell them apart.
                                    if ((("'CLIENT'").Equals(dummy)))
                                    {
                                        check = 0;
                                    }
                                    else if ((("'CENTER'").Equals(dummy)))
                                    {
                                        check = 0;
                                    }
                                    else if ((("'LEFT'").Equals(dummy)))
                                    {
                                        check = 1;
                                    }
                                    else if ((("'RIGHT'").Equals(dummy)))
                                    {
                                        check = 2;
                                    }
                                    else if ((("'TOP'").Equals(dummy)))
                                    {
                                        check = 3;
                                    }
                                    else if ((("'BOTTOM'").Equals(dummy)))
                                    {
                                        check = 4;
                                    }
                                    break;
                                }
                            }
                            // Copies the decoded choice into F_Layout. For example, "'BOTTOM'"
                            // gives check 4, which becomes layout 4.
                            switch (check)
                            {
                                case (0):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Layout = 0;
                                    break;
                                }
                                case (1):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Layout = 1;
                                    break;
                                }
                                case (2):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Layout = 2;
                                    break;
                                }
                                case (3):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Layout = 3;
                                    break;
                                }
                                case (4):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Layout = 4;
                                    break;
                                }
                            }
                            break;
                        }
                        // Label width is parsed with M_Real. Custom size turns on once the trimmed
                        // text is not blank and is never turned off here. Typing "120" turns it
                        // on, while clearing the field leaves the value copied from the checkbox
                        // earlier.
                        case (5):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Label_width = C_Mathematics.M_Real(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Label_width.Obj).Do.M_Text());
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Custom_size = ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_size) || (!(("").Equals(C_String_functions.M_Trim(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Label_width.Obj).Do.M_Text())))));
                            break;
                        }
                        // The nested-in column text is stored as typed, without trimming or
                        // unquoting.
                        case (6):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Nested_in = ((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Nested_in_col.Obj).Do.M_Text();
                            break;
                        }
                        // WIDTH builds new bounds from the cloned location, the parsed width and
                        // the existing height. Custom size then turns on for non-blank text, as in
                        // the label-width case.
                        case (7):
                        {
                            // A fresh rectangle is used so the bounds object passed to
                            // M_Set_bounds is not the current F_Bounds being read.
                            AL4.AL4_object.Object_assign_hard(ref b3, C_Geometry.St_rect.New().Obj);
                            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)b3.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                            ((C_Geometry.St_rect)b3.Obj.write).f_Width = C_Mathematics.M_Real(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Width_value.Obj).Do.M_Text());
                            ((C_Geometry.St_rect)b3.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Height;
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).Do.M_Set_bounds(b3);
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Custom_size = ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_size) || (!(("").Equals(C_String_functions.M_Trim(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Width_value.Obj).Do.M_Text())))));
                            break;
                        }
                        case (8):
                        {
                            // HEIGHT mirrors WIDTH: location is cloned, the width is kept and the
                            // height is parsed from the height edit.
                            AL4.AL4_object.Object_assign_hard(ref b4, C_Geometry.St_rect.New().Obj);
                            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)b4.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                            ((C_Geometry.St_rect)b4.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Width;
                            ((C_Geometry.St_rect)b4.Obj.write).f_Height = C_Mathematics.M_Real(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Height_value.Obj).Do.M_Text());
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).Do.M_Set_bounds(b4);
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Custom_size = ((((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_size) || (!(("").Equals(C_String_functions.M_Trim(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Height_value.Obj).Do.M_Text())))));
                            break;
                        }
                        // CUSTOM_SIZE stores the checkbox state again, then acts only when the box
                        // is unchecked.
                        case (9):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Custom_size = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Custom_size.Obj).Do.M_Checked();
                            // Unchecking custom size resets width and height to 0 but keeps the
                            // location, e.g. bounds at (5,8) sized 100 by 20 become (5,8) sized 0
                            // by 0. Checking the box leaves the bounds as they are.
                            if (!(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Custom_size))
                            {
                                AL4.AL4_object.Object_assign_hard(ref b5, C_Geometry.St_rect.New().Obj);
                                AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)b5.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Loc.Obj).Clone().Obj);
                                ((C_Geometry.St_rect)b5.Obj.write).f_Width = 0;
                                ((C_Geometry.St_rect)b5.Obj.write).f_Height = 0;
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).Do.M_Set_bounds(b5);
                            }
                            break;
                        }
                        // Same decoding scheme as LAYOUT_SEL: 'FIT_TO_DISPLAY' stores 0,
                        // 'FIT_TO_DESKTOP' 1 and 'SIZE_AS_IS' 2 into F_Form_sizing. Any other text
                        // leaves it unchanged.
                        case (10):
                        {
                            check = -1;
                            dummy = ((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Sizing_option1.Obj).Do.M_Text();
                            switch ((dummy + "\0")[0])
                            {
                                case ('\''):
                                {
                                    if ((("'FIT_TO_DISPLAY'").Equals(dummy)))
                                    {
                                        check = 0;
                                    }
                                    else if ((("'FIT_TO_DESKTOP'").Equals(dummy)))
                                    {
                                        check = 1;
                                    }
                                    else if ((("'SIZE_AS_IS'").Equals(dummy)))
                                    {
                                        check = 2;
                                    }
                                    break;
                                }
                            }
                            switch (check)
                            {
                                case (0):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Form_sizing = 0;
                                    break;
                                }
                                case (1):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Form_sizing = 1;
                                    break;
                                }
                                case (2):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Form_sizing = 2;
                                    break;
                                }
                            }
                            break;
                        }
                        // X_COORDINATE builds a new location from the parsed X and the current Y
                        // and keeps the size. A location (5,8) with X text "40" becomes (40,8).
                        case (11):
                        {
                            AL4.AL4_object.Object_assign_hard(ref b6, C_Geometry.St_rect.New().Obj);
                            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)b6.Obj.write).f_Loc, C_Geometry.M_Pt(C_Mathematics.M_Real(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_X_coordinate.Obj).Do.M_Text()),((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Loc.Obj).f_Y).Obj);
                            ((C_Geometry.St_rect)b6.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Width;
                            ((C_Geometry.St_rect)b6.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Height;
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).Do.M_Set_bounds(b6);
                            break;
                        }
                        case (12):
                        {
                            AL4.AL4_object.Object_assign_hard(ref b7, C_Geometry.St_rect.New().Obj);
                            // Y_COORDINATE keeps the current X and takes Y from the edit. A
                            // location (5,8) with Y text "30" becomes (5,30).
                            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)b7.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Loc.Obj).f_X,C_Mathematics.M_Real(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Y_coordinate.Obj).Do.M_Text())).Obj);
                            ((C_Geometry.St_rect)b7.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Width;
                            ((C_Geometry.St_rect)b7.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).f_Height;
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).Do.M_Set_bounds(b7);
                            break;
                        }
                        // 'KEEP_ON_SCREEN' stores 0, 'CENTER_ON_SCREEN' 1 and 'POSITION_AS_IS' 2
                        // into F_Form_positioning. Unrecognised text leaves the field unchanged.
                        case (13):
                        {
                            check = -1;
                            dummy = ((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Positioning_option1.Obj).Do.M_Text();
                            switch ((dummy + "\0")[0])
                            {
                                case ('\''):
                                {
                                    if ((("'KEEP_ON_SCREEN'").Equals(dummy)))
                                    {
                                        check = 0;
                                    }
                                    else if ((("'CENTER_ON_SCREEN'").Equals(dummy)))
                                    {
                                        check = 1;
                                    }
                                    else if ((("'POSITION_AS_IS'").Equals(dummy)))
                                    {
                                        check = 2;
                                    }
                                    break;
                                }
                            }
                            switch (check)
                            {
                                case (0):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Form_positioning = 0;
                                    break;
                                }
                                case (1):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Form_positioning = 1;
                                    break;
                                }
                                case (2):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Form_positioning = 2;
                                    break;
                                }
                            }
                            break;
                        }
                        case (14):
                        {
                            // The combo's item index is used directly rather than its text.
                            // Indices 0 to 6 are stored as the same number, and any other index
                            // leaves F_Controls_layout unchanged.
                            switch (((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Controls_layout.Obj).Do.M_Current())
                            {
                                case (0):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Controls_layout = 0;
                                    break;
                                }
                                case (1):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Controls_layout = 1;
                                    break;
                                }
                                case (2):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Controls_layout = 2;
                                    break;
                                }
                                case (3):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Controls_layout = 3;
                                    break;
                                }
                                case (4):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Controls_layout = 4;
                                    break;
                                }
                                case (5):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Controls_layout = 5;
                                    break;
                                }
                                case (6):
                                {
                                    ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Controls_layout = 6;
                                    break;
                                }
                            }
                            break;
                        }
                        // Cases 15 to 24, 28, 32, 38 and 39 each copy one checkbox state to the
                        // matching flag with no further test.
                        case (15):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Like_button = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Like_button.Obj).Do.M_Checked();
                            break;
                        }
                        case (16):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Auto_arrange = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Auto_arrange.Obj).Do.M_Checked();
                            break;
                        }
                        case (17):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Can_hide = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Can_hide_control.Obj).Do.M_Checked();
                            break;
                        }
                        case (18):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Grayable = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Grayable_control.Obj).Do.M_Checked();
                            break;
                        }
                        case (19):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Default_button = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Default_b.Obj).Do.M_Checked();
                            break;
                        }
                        case (20):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Cancel_button = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Cancel_b.Obj).Do.M_Checked();
                            break;
                        }
                        case (21):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Vertical_scroll = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Vertical_scroll.Obj).Do.M_Checked();
                            break;
                        }
                        case (22):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Horizontal_scroll = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Horizontal_scroll.Obj).Do.M_Checked();
                            break;
                        }
                        case (23):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Focusable = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Focus_allowed.Obj).Do.M_Checked();
                            break;
                        }
                        case (24):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Anchor_bottom = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Anchor_bottom.Obj).Do.M_Checked();
                            break;
                        }
                        // Password character, default extension and filter are stored after
                        // M_Unquoted. Title, nested-in and constructor text are stored as typed.
                        case (25):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Password_char = C_Designer.M_Unquoted(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Password_char1.Obj).Do.M_Text());
                            break;
                        }
                        // Max length, interval and radio group are converted with AL4_system.Int
                        // before storing.
                        case (26):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Max_length = AL4.AL4_system.Int(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Max_length1.Obj).Do.M_Text());
                            break;
                        }
                        case (27):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Title = ((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Title_edit.Obj).Do.M_Text();
                            break;
                        }
                        case (28):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Save_dialog = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Save_dialog.Obj).Do.M_Checked();
                            break;
                        }
                        case (29):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Default_ext = C_Designer.M_Unquoted(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Default_ext_edit.Obj).Do.M_Text());
                            break;
                        }
                        case (30):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Filter = C_Designer.M_Unquoted(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Filter.Obj).Do.M_Text());
                            break;
                        }
                        case (31):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Interval = AL4.AL4_system.Int(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Interval_edit.Obj).Do.M_Text());
                            break;
                        }
                        case (32):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Active = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Active.Obj).Do.M_Checked();
                            break;
                        }
                        // Foreground comes from the colour combo and, for a manual choice, from
                        // the manual colour edit.
                        case (33):
                        {
                            // Item 0 clears the foreground to an empty string. Item text beginning
                            // with "(" selects manual entry: the unquoted manual edit text goes
                            // through M_hex_value and gets a "0x" prefix. Any other item's text is
                            // stored verbatim.
                            if (((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Color_selected.Obj).Do.M_Current() == 0)
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Foreground = "";
                            }
                            else if ((("(").Equals(AL4.AL4_system.Single_symbol(((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Color_selected.Obj).Do.M_Text(), 0))))
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Foreground = "0x" + C_Designer.M_hex_value(C_Designer.M_Unquoted(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Color_manual.Obj).Do.M_Text()));
                            }
                            else
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Foreground = ((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Color_selected.Obj).Do.M_Text();
                            }
                            break;
                        }
                        case (34):
                        {
                            // Background follows the same three-way rule as the foreground: item 0
                            // clears it, "(" takes the manual edit as hex with "0x", and other
                            // items are stored as their text.
                            if (((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Background_selected1.Obj).Do.M_Current() == 0)
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Background = "";
                            }
                            else if ((("(").Equals(AL4.AL4_system.Single_symbol(((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Background_selected1.Obj).Do.M_Text(), 0))))
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Background = "0x" + C_Designer.M_hex_value(C_Designer.M_Unquoted(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Background_manual.Obj).Do.M_Text()));
                            }
                            else
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Background = ((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Background_selected1.Obj).Do.M_Text();
                            }
                            break;
                        }
                        case (35):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_face = ((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Font_face1.Obj).Do.M_Text();
                            break;
                        }
                        // Font size is parsed with M_Real from the combo text, not taken from the
                        // item index.
                        case (36):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_size = C_Mathematics.M_Real(((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Font_size1.Obj).Do.M_Text());
                            break;
                        }
                        // The style string is rebuilt from empty in the fixed order B, I, U, S.
                        // Bold and underline checked give "BU", and no box checked gives an empty
                        // string.
                        case (37):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles = "";
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Font_bold.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles + "B";
                            }
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Font_italic.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles + "I";
                            }
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Font_underline.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles + "U";
                            }
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Font_strikeout.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Font_styles + "S";
                            }
                            break;
                        }
                        case (38):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Read_only = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Read_only.Obj).Do.M_Checked();
                            break;
                        }
                        case (39):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Checked_checkbox = ((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Checked_checkbox.Obj).Do.M_Checked();
                            break;
                        }
                        case (40):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Radio_group = AL4.AL4_system.Int(((C_Edit)((C_Designer)THIS.hard_link.Obj).F_Radio_group1.Obj).Do.M_Text());
                            break;
                        }
                        // The memo text passes through M_fix_quotations_balance before it becomes
                        // F_Text.
                        case (41):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Text = C_Designer.M_fix_quotations_balance(((C_Memo)((C_Designer)THIS.hard_link.Obj).F_Text_of_control.Obj).Do.M_Text());
                            break;
                        }
                        // Each option is one letter in F_Options. Every copy of the letter is
                        // removed, then one is appended when the box is checked, so it appears at
                        // most once. "SN" with Suggestions checked becomes "N" and then "NS", and
                        // unchecked it stays "N".
                        case (42):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = C_String_functions.M_Replace_all(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Options, ("S"),(""));
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Suggestions.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options + "S";
                            }
                            break;
                        }
                        // Numbers uses the letter N with the same remove-then-append scheme, so
                        // other option letters keep their relative order.
                        case (43):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = C_String_functions.M_Replace_all(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Options, ("N"),(""));
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Numbers.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options + "N";
                            }
                            break;
                        }
                        // Phone uses the letter P. An unchecked box leaves no P in F_Options.
                        case (44):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = C_String_functions.M_Replace_all(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Options, ("P"),(""));
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Phone.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options + "P";
                            }
                            break;
                        }
                        // Caret return uses the letter C. Removal runs on the stored options, so a
                        // repeated C from earlier text is also dropped.
                        case (45):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = C_String_functions.M_Replace_all(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Options, ("C"),(""));
                            if (((C_Checkbox)((C_Designer)THIS.hard_link.Obj).F_Caret_return.Obj).Do.M_Checked())
                            {
                                ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Options + "C";
                            }
                            break;
                        }
                        // Constructor text is copied from the memo as typed.
                        case (46):
                        {
                            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj.write).F_Constructor = ((C_Memo)((C_Designer)THIS.hard_link.Obj).F_Unknown_control_constructor1.Obj).Do.M_Text();
                            break;
                        }
                        // Unknown alias: the method returns without rebuilding or repainting. The
                        // custom-size and font flags copied before the switch stay written.
                        default:
                        {
                            return;
                        }
                    }
                    // Reached only after a handled case. It regenerates the construct from
                    // F_current and then invalidates the whole preview paintbox.
                    THIS.Do.M_update_construct();
                    ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
                    // The sender is handed to M_Set_active while the level is still raised, so any
                    // value change this causes stops at the guard at the top.
                    THIS.Do.M_Set_active(sel_object);
                }
                finally
                {
                    ((C_Designer)THIS.hard_link.Obj.write).F_value_change_level = old;
                }
                // Runs after the inner finally has restored the level, and only when it is zero.
                // An edit gets its start and length back, and a memo gets the saved range. Returns
                // inside the switch never reach this point.
                if (  ((((C_Designer)THIS.hard_link.Obj).F_value_change_level) == (0))  && !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(sel_object, C_Edit.NoneObj_C_Edit.hard_link))))
                {
                    ((C_Edit)AL4.AL4_system.As_obj(sel_object, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_selection_range(sel_start, sel_len);
                }
                else if (  ((((C_Designer)THIS.hard_link.Obj).F_value_change_level) == (0))  && !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(sel_object, C_Memo.NoneObj_C_Memo.hard_link))))
                {
                    ((C_Memo)AL4.AL4_system.As_obj(sel_object, C_Memo.NoneObj_C_Memo.hard_link).Obj).Do.M_Set_range_sel(ss_range);
                }
            }
            catch (System.OutOfMemoryException exc)
            {
                // Only OutOfMemoryException is caught. It is passed to Any_exception first, and
                // any other exception propagates after both finally blocks have run.
                AL4.AL4_system.Any_exception(exc);
                // With Recursion_counter above 1 the exception is rethrown to the caller.
                // Otherwise it is absorbed and the method returns.
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                // Releases the designer link and every local object reference held by this call.
                // This runs on normal completion, on early returns and on exceptions alike.
                THIS.hard_link.Ref_dec_hard();
                sel_object.Ref_dec_hard();
                ss_range.Ref_dec_hard();
                b.Ref_dec_hard();
                b2.Ref_dec_hard();
                b3.Ref_dec_hard();
                b4.Ref_dec_hard();
                b5.Ref_dec_hard();
                b6.Ref_dec_hard();
                b7.Ref_dec_hard();
            }
        }
    }
}
