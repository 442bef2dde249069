/*
 * Moves values between report-editor controls and reflected fields, and inserts lines into the
 * linked source as one undo step. M_handle_read_write_values and M_read_values walk the editor's
 * child controls and pair each edit, checkbox, combo or font-style control with the reflected
 * field named "info." plus the control's alias. For each pair they call M_do_single_field_mode to
 * show the field value in the control, or M_do_write_value to store the control's content back
 * into the field. F_writing chooses the direction and also limits the walk to the control returned
 * by M_sender. M_read_values also fills the fixed cell widgets from the cell at F_current while
 * F_reading is held true. M_select_by_current checks F_current, copies that cell into F_info and
 * calls M_read_values.
 */
using System;
using AL4;

namespace AL4_project
{
    public partial class Methods_C_Report_editor : Methods_C_Form
    {
        /// <summary>
        /// Inserts X_Lines at line X_At of the source linked to this editor, starting at column 0.
        /// The insert is wrapped in an undo group, so a single undo removes every inserted line.
        /// </summary>
        public virtual void M_insert_lines(int X_At, AL4.ArrayStr X_Lines)
        {
            THIS.hard_link.Count += 2;
            try
            {
                ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos = X_At;
                ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos = 0;
                ((C_Undo_stack)((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
                ((C_Ide_al4)((C_Report_editor)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Insert_lines(((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_, X_Lines);
                ((C_Undo_stack)((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
            }
            finally { THIS.hard_link.Ref_dec_hard(); }
        }
        /// <summary>
        /// Runs the child walk in one direction, chosen by F_writing. When F_writing is false,
        /// every matching control is loaded from its field. When it is true, only the sender
        /// control is written back to its field.
        /// </summary>
        public virtual void M_handle_read_write_values()
        {
            int i = 0;
            // na holds a hard reference to the current child and is reassigned on each pass; the
            // finally block releases the last one.
            AL4.Ref_obj na = C_Control.NoneObj_C_Control.hard_link;
            int j = 0;
            Boolean c = false;
            int k = 0;
            int l = 0;
            try
            {
                {
                    // max ends up equal to F_Child.Count, so with no children the loop never runs.
                    int max = ((C_Report_editor)THIS.hard_link.Obj).F_Child.Count - 1;
                    max++;
                    for (i = 0; i < max; i++)
                    {
                        // Each pass uses up part of the shared activity budget; once the counter
                        // goes negative, check_long_operation is called.
                        if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                        // In write mode only the control that raised the event is handled, so the
                        // other controls are not written from whatever they display at that
                        // moment.
                        if (!((C_Report_editor)THIS.hard_link.Obj).F_writing || THIS.Do.M_sender().Obj == ((C_Report_editor)THIS.hard_link.Obj).F_Child.get_obj(i).Obj)
                        {
                            AL4.AL4_object.Object_assign_hard(ref na, ((C_Report_editor)THIS.hard_link.Obj).F_Child.get_obj(i).Obj);
                            // Children of any other control type are skipped, because the helper
                            // methods only handle these four types.
                            if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Edit.NoneObj_C_Edit.hard_link)) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Checkbox.NoneObj_C_Checkbox.hard_link)) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Combo.NoneObj_C_Combo.hard_link)) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link)))
                            {
                                {
                                    // Scans every reflected field of this object to find the one
                                    // bound to the control.
                                    int max1 = C_RTTI.M_Info_object_field_count(THIS.hard_link) - 1;
                                    max1++;
                                    for (j = 0; j < max1; j++)
                                    {
                                        if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                        // A control whose alias is "Width" matches a field named
                                        // "info.Width". Matching does not stop the scan, so each
                                        // further field with the same name is handled as well.
                                        if (("info." + ((C_Control)na.Obj).F_Alias).Equals(C_RTTI.M_Info_object_field_name(THIS.hard_link, j)))
                                        {
                                            // When attribute 1 of the matched field is positive,
                                            // the break ends the field scan for this control
                                            // before any read or write. The control keeps whatever
                                            // it showed.
                                            c = C_RTTI.M_Info_object_field(THIS.hard_link, j, 1) > 0;
                                            if (c)
                                            {
                                                break;
                                            }
                                            {
                                                // These two loops act as an if/else. If F_writing is
                                                // false, max2 is (1-1)+1 = 1 and the read runs once;
                                                // if it is true, max2 is 0 and the loop is skipped.
                                                int max2 = (((C_Report_editor)THIS.hard_link.Obj).F_writing ? 0 : 1) - 1;
                                                max2++;
                                                for (k = 0; k < max2; k++)
                                                {
                                                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                                    THIS.Do.M_do_single_field_mode(na, j);
                                                }
                                            }
                                            {
                                                // If F_writing is true, max3 is (1-1)+1 = 1 and the
                                                // write runs once; if it is false, max3 is 0. So
                                                // exactly one of the two calls runs for each matched
                                                // field.
                                                int max3 = (((C_Report_editor)THIS.hard_link.Obj).F_writing ? 1 : 0) - 1;
                                                max3++;
                                                for (l = 0; l < max3; l++)
                                                {
                                                    if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                                    THIS.Do.M_do_write_value(na, j);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally { na.Ref_dec_hard(); }
        }
        /// <summary>
        /// Shows the value of reflected field X_j in control X_c. How the value is converted
        /// depends on the control type and on the field's type name or kind. If the types do not
        /// fit, the control is cleared or left alone.
        /// </summary>
        public virtual void M_do_single_field_mode(AL4.Ref_obj X_c, int X_j)
        {
            int lm_typx = 0;
            AL4.Ref_obj oa_type = C_RTTI.St_type.New();
            AL4.Ref_obj na_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj pa_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj ra_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj ta_type = C_RTTI.St_type.New();
            AL4.Ref_obj ua_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj wa_type = C_RTTI.St_type.New();
            String va_name = "";
            AL4.Ref_obj xa_index = C_RTTI.St_field_index.New();
            int ya_i = 0;
            AL4.Ref_obj kind_type = C_RTTI.St_type.New();
            AL4.Ref_obj enum_type = C_RTTI.St_type.New();
            AL4.Ref_obj enum_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj fallback_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj styles_index = C_RTTI.St_field_index.New();
            try
            {
                // Attribute 0 of the field is its type index. Each branch wraps it in an St_type
                // so the type's name or kind can be looked up.
                lm_typx = C_RTTI.M_Info_object_field(THIS.hard_link, X_j, 0);
                if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref oa_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)oa_type.Obj.write).f_Index = lm_typx;
                    {
                        // Type names are mapped to a branch code: 0 for the integer types (BYTE
                        // and INT), 1 for REAL and 2 for STR. Any other name gives -1.
                        int switchVar1 = -1;
                        String switchVar2 = C_RTTI.M_Info_type_name(oa_type, 0);
                        switch (switchVar2)
                        {
                            case "BYTE": switchVar1 = 0; break;
                            case "INT": switchVar1 = 0; break;
                            case "REAL": switchVar1 = 1; break;
                            case "STR": switchVar1 = 2; break;
                            default: switchVar1 = -1; break;
                        }
                        switch (switchVar1)
                        {
                            // For integer fields, the value is read through an St_field_index that
                            // points at X_j and is shown as decimal text.
                            case 0:
                                AL4.AL4_object.Object_assign_hard(ref na_index, C_RTTI.St_field_index.New().Obj);
                                ((C_RTTI.St_field_index)na_index.Obj.write).f_Index = X_j;
                                ((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text(AL4.AL4_system.Str(C_RTTI.M_Info_get_int(THIS.hard_link, na_index)));
                                break;
                            // For REAL fields, the value is formatted with AL4_system.Str before
                            // it is shown.
                            case 1:
                                AL4.AL4_object.Object_assign_hard(ref pa_index, C_RTTI.St_field_index.New().Obj);
                                ((C_RTTI.St_field_index)pa_index.Obj.write).f_Index = X_j;
                                ((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text(AL4.AL4_system.Str(C_RTTI.M_Info_get_real(THIS.hard_link, pa_index)));
                                break;
                            // For STR fields, the stored value passes through M_Unquoted before it
                            // is shown. M_do_write_value applies M_Quoted when storing it back.
                            case 2:
                                AL4.AL4_object.Object_assign_hard(ref ra_index, C_RTTI.St_field_index.New().Obj);
                                ((C_RTTI.St_field_index)ra_index.Obj.write).f_Index = X_j;
                                ((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text(C_Designer.M_Unquoted(C_RTTI.M_Info_get_str(THIS.hard_link, ra_index)));
                                break;
                            // An edit bound to a field of any other type is emptied, so it cannot
                            // keep showing an earlier cell's value.
                            default:
                                ((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text("");
                                break;
                        }
                    }
                }
                else if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Checkbox.NoneObj_C_Checkbox.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref ta_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)ta_type.Obj.write).f_Index = lm_typx;
                    // A checkbox only reflects BOOL fields. For any other field type it is
                    // unchecked.
                    if ("BOOL".Equals(C_RTTI.M_Info_type_name(ta_type, 0)))
                    {
                        AL4.AL4_object.Object_assign_hard(ref ua_index, C_RTTI.St_field_index.New().Obj);
                        ((C_RTTI.St_field_index)ua_index.Obj.write).f_Index = X_j;
                        ((C_Checkbox)AL4.AL4_system.As_obj(X_c, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Set_check(C_RTTI.M_Info_get_bool(THIS.hard_link, ua_index));
                    }
                    else
                    {
                        ((C_Checkbox)AL4.AL4_system.As_obj(X_c, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Set_check(false);
                    }
                }
                else if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref wa_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)wa_type.Obj.write).f_Index = lm_typx;
                    // For a STR field, the combo entry whose text equals the stored string is
                    // found and selected.
                    if ("STR".Equals(C_RTTI.M_Info_type_name(wa_type, 0)))
                    {
                        AL4.AL4_object.Object_assign_hard(ref xa_index, C_RTTI.St_field_index.New().Obj);
                        ((C_RTTI.St_field_index)xa_index.Obj.write).f_Index = X_j;
                        va_name = C_RTTI.M_Info_get_str(THIS.hard_link, xa_index);
                        ya_i = ((C_Combo)AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link).Obj).Do.M_Find(va_name);
                        ((C_Combo)AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link).Obj).Do.M_Select(ya_i);
                    }
                    // The type kind is checked separately from the STR test, so one field can go
                    // through both combo branches.
                    AL4.AL4_object.Object_assign_hard(ref kind_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)kind_type.Obj.write).f_Index = lm_typx;
                    // In this branch the integer value is turned into an item name with
                    // M_Info_enum_item, and that name is looked up in the combo.
                    if (C_RTTI.M_Info_type_kind(kind_type) == 5)
                    {
                        AL4.AL4_object.Object_assign_hard(ref enum_type, C_RTTI.St_type.New().Obj);
                        ((C_RTTI.St_type)enum_type.Obj.write).f_Index = lm_typx;
                        AL4.AL4_object.Object_assign_hard(ref enum_index, C_RTTI.St_field_index.New().Obj);
                        ((C_RTTI.St_field_index)enum_index.Obj.write).f_Index = X_j;
                        va_name = C_RTTI.M_Info_enum_item(enum_type, C_RTTI.M_Info_get_int(THIS.hard_link, enum_index));
                        ya_i = ((C_Combo)AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link).Obj).Do.M_Find(va_name);
                        // When the item name is not found among the combo entries (negative
                        // result), the raw integer value itself is used as the index to select.
                        if (ya_i < 0)
                        {
                            AL4.AL4_object.Object_assign_hard(ref fallback_index, C_RTTI.St_field_index.New().Obj);
                            ((C_RTTI.St_field_index)fallback_index.Obj.write).f_Index = X_j;
                            // Example: if the stored value is 2 and its item name is not in the
                            // combo, entry 2 is selected.
                            ya_i = C_RTTI.M_Info_get_int(THIS.hard_link, fallback_index);
                        }
                        ((C_Combo)AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link).Obj).Do.M_Select(ya_i);
                    }
                }
                else if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref styles_index, C_RTTI.St_field_index.New().Obj);
                    ((C_RTTI.St_field_index)styles_index.Obj.write).f_Index = X_j;
                    // The integer font-style value is turned into its BIUS text form by
                    // M_font_styles_to_BIUS and shown as the control's text.
                    va_name = C_Report_editor.M_font_styles_to_BIUS(C_RTTI.M_Info_get_int(THIS.hard_link, styles_index));
                    ((C_Paint_font_styles)AL4.AL4_system.As_obj(X_c, C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link).Obj).Do.M_Set_text(va_name);
                }
            }
            finally { oa_type.Ref_dec_hard(); na_index.Ref_dec_hard(); pa_index.Ref_dec_hard(); ra_index.Ref_dec_hard(); ta_type.Ref_dec_hard(); ua_index.Ref_dec_hard(); wa_type.Ref_dec_hard(); xa_index.Ref_dec_hard(); kind_type.Ref_dec_hard(); enum_type.Ref_dec_hard(); enum_index.Ref_dec_hard(); fallback_index.Ref_dec_hard(); styles_index.Ref_dec_hard(); }
        }
        /// <summary>
        /// Stores the content of control X_c into reflected field X_j, using the same type dispatch
        /// as M_do_single_field_mode in the other direction. It then colors the control's text to
        /// show whether the store succeeded.
        /// </summary>
        public virtual void M_do_write_value(AL4.Ref_obj X_c, int X_j)
        {
            int lm_typx = 0;
            Boolean lm_ok = false;
            AL4.Ref_obj na_type = C_RTTI.St_type.New();
            AL4.Ref_obj oa_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj pa_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj ra_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj sa_type = C_RTTI.St_type.New();
            AL4.Ref_obj ta_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj ua_type = C_RTTI.St_type.New();
            AL4.Ref_obj va_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj wa_type = C_RTTI.St_type.New();
            AL4.Ref_obj wa_index = C_RTTI.St_field_index.New();
            AL4.Ref_obj xa_index = C_RTTI.St_field_index.New();
            try
            {
                // Attribute 0 gives the field's type index, as in the read path.
                lm_typx = C_RTTI.M_Info_object_field(THIS.hard_link, X_j, 0);
                // lm_ok starts false, so any path that makes no successful set call leaves the
                // control in the failure color.
                lm_ok = false;
                if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref na_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)na_type.Obj.write).f_Index = lm_typx;
                    {
                        // Uses the same name-to-code mapping as the read path: 0 for BYTE and INT,
                        // 1 for REAL, 2 for STR.
                        int switchVar1 = -1;
                        String switchVar2 = C_RTTI.M_Info_type_name(na_type, 0);
                        switch (switchVar2)
                        {
                            case "BYTE": switchVar1 = 0; break;
                            case "INT": switchVar1 = 0; break;
                            case "REAL": switchVar1 = 1; break;
                            case "STR": switchVar1 = 2; break;
                            default: switchVar1 = -1; break;
                        }
                        switch (switchVar1)
                        {
                            case 0:
                                AL4.AL4_object.Object_assign_hard(ref oa_index, C_RTTI.St_field_index.New().Obj);
                                ((C_RTTI.St_field_index)oa_index.Obj.write).f_Index = X_j;
                                // The edit text is converted with AL4_system.Int. The result of
                                // M_Info_set_int becomes lm_ok.
                                lm_ok = C_RTTI.M_Info_set_int(THIS.hard_link, oa_index, AL4.AL4_system.Int(((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Text()));
                                break;
                            case 1:
                                AL4.AL4_object.Object_assign_hard(ref pa_index, C_RTTI.St_field_index.New().Obj);
                                ((C_RTTI.St_field_index)pa_index.Obj.write).f_Index = X_j;
                                // REAL text is parsed with C_Mathematics.M_Real before it is
                                // stored.
                                lm_ok = C_RTTI.M_Info_set_real(THIS.hard_link, pa_index, C_Mathematics.M_Real(((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Text()));
                                break;
                            case 2:
                                AL4.AL4_object.Object_assign_hard(ref ra_index, C_RTTI.St_field_index.New().Obj);
                                ((C_RTTI.St_field_index)ra_index.Obj.write).f_Index = X_j;
                                // The text is passed through M_Quoted before it is stored, so
                                // reading it back with M_Unquoted gives the typed text.
                                lm_ok = C_RTTI.M_Info_set_str(THIS.hard_link, ra_index, C_Designer.M_Quoted(((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Text()));
                                break;
                            // For unsupported field types the edit is cleared. lm_ok stays false,
                            // so the control is shown in the failure color.
                            default:
                                ((C_Edit)AL4.AL4_system.As_obj(X_c, C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text("");
                                break;
                        }
                    }
                }
                else if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Checkbox.NoneObj_C_Checkbox.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref sa_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)sa_type.Obj.write).f_Index = lm_typx;
                    // A checkbox is only stored into a BOOL field. For any other type lm_ok stays
                    // false.
                    if ("BOOL".Equals(C_RTTI.M_Info_type_name(sa_type, 0)))
                    {
                        AL4.AL4_object.Object_assign_hard(ref ta_index, C_RTTI.St_field_index.New().Obj);
                        ((C_RTTI.St_field_index)ta_index.Obj.write).f_Index = X_j;
                        lm_ok = C_RTTI.M_Info_set_bool(THIS.hard_link, ta_index, ((C_Checkbox)AL4.AL4_system.As_obj(X_c, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Checked());
                    }
                }
                else if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref ua_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)ua_type.Obj.write).f_Index = lm_typx;
                    // A STR field receives the combo's displayed text.
                    if ("STR".Equals(C_RTTI.M_Info_type_name(ua_type, 0)))
                    {
                        AL4.AL4_object.Object_assign_hard(ref va_index, C_RTTI.St_field_index.New().Obj);
                        ((C_RTTI.St_field_index)va_index.Obj.write).f_Index = X_j;
                        lm_ok = C_RTTI.M_Info_set_str(THIS.hard_link, va_index, ((C_Combo)AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link).Obj).Do.M_Text());
                    }
                    AL4.AL4_object.Object_assign_hard(ref wa_type, C_RTTI.St_type.New().Obj);
                    ((C_RTTI.St_type)wa_type.Obj.write).f_Index = lm_typx;
                    // In this branch the combo's current index is stored as an integer. If both
                    // combo branches run, this later result decides lm_ok.
                    if (C_RTTI.M_Info_type_kind(wa_type) == 5)
                    {
                        AL4.AL4_object.Object_assign_hard(ref wa_index, C_RTTI.St_field_index.New().Obj);
                        ((C_RTTI.St_field_index)wa_index.Obj.write).f_Index = X_j;
                        lm_ok = C_RTTI.M_Info_set_int(THIS.hard_link, wa_index, ((C_Combo)AL4.AL4_system.As_obj(X_c, C_Combo.NoneObj_C_Combo.hard_link).Obj).Do.M_Current());
                    }
                }
                else if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link)))
                {
                    AL4.AL4_object.Object_assign_hard(ref xa_index, C_RTTI.St_field_index.New().Obj);
                    ((C_RTTI.St_field_index)xa_index.Obj.write).f_Index = X_j;
                    // The control's F_Styles are converted with M_font_styles_from_BIUS and stored
                    // as an integer.
                    lm_ok = C_RTTI.M_Info_set_int(THIS.hard_link, xa_index, C_Report_editor.M_font_styles_from_BIUS(((C_Paint_font_styles)AL4.AL4_system.As_obj(X_c, C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link).Obj).F_Styles));
                }
                // On success the text uses the system window-text color. Otherwise it is set to
                // the fixed color value below, so a rejected value stands out.
                if (lm_ok)
                {
                    ((C_Control)X_c.Obj).Do.M_Set_foreground(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext));
                }
                else
                {
                    ((C_Control)X_c.Obj).Do.M_Set_foreground((-16776961));
                }
            }
            finally { na_type.Ref_dec_hard(); oa_index.Ref_dec_hard(); pa_index.Ref_dec_hard(); ra_index.Ref_dec_hard(); sa_type.Ref_dec_hard(); ta_index.Ref_dec_hard(); ua_type.Ref_dec_hard(); va_index.Ref_dec_hard(); wa_type.Ref_dec_hard(); wa_index.Ref_dec_hard(); xa_index.Ref_dec_hard(); }
        }
        /// <summary>
        /// Loads the cell at F_current into the editor's widgets, and then into the alias-bound
        /// controls. F_reading is held true while this runs.
        /// </summary>
        public virtual void M_read_values()
        {
            // ia_info holds a cloned copy of the current cell; the outer finally releases it
            // together with na.
            AL4.Ref_obj ia_info = C_Report.St_cell.New();
            int m = 0;
            AL4.Ref_obj na = C_Control.NoneObj_C_Control.hard_link;
            int o = 0;
            Boolean c = false;
            int n = 0;
            int p = 0;
            try
            {
                // The earlier F_reading value is saved and restored in the inner finally. A nested
                // call therefore leaves the outer flag unchanged, even if an exception is thrown.
                Boolean lm_reading = ((C_Report_editor)THIS.hard_link.Obj).F_reading;
                try
                {
                    ((C_Report_editor)THIS.hard_link.Obj.write).F_reading = true;
                    // F_current is used as an index into F_All_cells and F_All_values without a
                    // bounds check here. M_select_by_current checks it before calling this method.
                    AL4.AL4_object.Object_assign_hard(ref ia_info, ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(((C_Report_editor)THIS.hard_link.Obj).F_current).Obj.Clone().Obj);
                    ((C_Edit)((C_Report_editor)THIS.hard_link.Obj).F_Edit_value_cell.Obj).Do.M_Set_text(((C_Report_editor)THIS.hard_link.Obj).F_All_values.get_str(((C_Report_editor)THIS.hard_link.Obj).F_current));
                    ((C_Checkbox)((C_Report_editor)THIS.hard_link.Obj).F_Left_border.Obj).Do.M_Set_check(((C_Report.St_cell)ia_info.Obj).f_Borders.Contains("L"));
                    ((C_Checkbox)((C_Report_editor)THIS.hard_link.Obj).F_Right_border.Obj).Do.M_Set_check(((C_Report.St_cell)ia_info.Obj).f_Borders.Contains("R"));
                    ((C_Checkbox)((C_Report_editor)THIS.hard_link.Obj).F_Top_border.Obj).Do.M_Set_check(((C_Report.St_cell)ia_info.Obj).f_Borders.Contains("T"));
                    ((C_Checkbox)((C_Report_editor)THIS.hard_link.Obj).F_Bottom_border.Obj).Do.M_Set_check(((C_Report.St_cell)ia_info.Obj).f_Borders.Contains("B"));
                    ((C_Checkbox)((C_Report_editor)THIS.hard_link.Obj).F_Diagonal_border.Obj).Do.M_Set_check(((C_Report.St_cell)ia_info.Obj).f_Borders.Contains("D"));
                    ((C_Checkbox)((C_Report_editor)THIS.hard_link.Obj).F_ZDiagonal_border.Obj).Do.M_Set_check(((C_Report.St_cell)ia_info.Obj).f_Borders.Contains("Z"));
                    ((C_Checkbox)((C_Report_editor)THIS.hard_link.Obj).F_Custom_margins.Obj).Do.M_Set_check(!C_Mathematics.M_Almost_eq((((C_Report.St_margins)((C_Report.St_cell)ia_info.Obj).f_Margins.Obj)).f_Left, 4d) || !C_Mathematics.M_Almost_eq((((C_Report.St_margins)((C_Report.St_cell)ia_info.Obj).f_Margins.Obj)).f_Right, 4d) || !C_Mathematics.M_Almost_eq((((C_Report.St_margins)((C_Report.St_cell)ia_info.Obj).f_Margins.Obj)).f_Top, 0d) || !C_Mathematics.M_Almost_eq((((C_Report.St_margins)((C_Report.St_cell)ia_info.Obj).f_Margins.Obj)).f_Bottom, 0d));
                    // A negative font-face index deselects the font combo. Otherwise the font name
                    // from F_All_fonts is looked up in the combo and selected.
                    if (((C_Report.St_cell)ia_info.Obj).f_Font_face_index >= 0)
                    {
                        ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Font_face.Obj).Do.M_Select(((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Font_face.Obj).Do.M_Find(((C_Report_editor)THIS.hard_link.Obj).F_All_fonts.get_str(((C_Report.St_cell)ia_info.Obj).f_Font_face_index)));
                    }
                    else
                    {
                        ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Font_face.Obj).Do.M_Select((-1));
                    }
                    // For any other foreground value, M_show_colors fills the selector combo and
                    // the manual edit. When it equals the value tested here, both are cleared.
                    if (((C_Report.St_cell)ia_info.Obj).f_Foreground != (-16777216))
                    {
                        C_Report_editor.M_show_colors(((C_Report.St_cell)ia_info.Obj).f_Foreground, ((C_Report_editor)THIS.hard_link.Obj).F_Color_selected, ((C_Report_editor)THIS.hard_link.Obj).F_Color_manual);
                    }
                    else
                    {
                        ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Color_selected.Obj).Do.M_Select((-1));
                        ((C_Edit)((C_Report_editor)THIS.hard_link.Obj).F_Color_manual.Obj).Do.M_Set_text("");
                    }
                    // The background follows the same rule, with its own test value and its own
                    // pair of widgets.
                    if (((C_Report.St_cell)ia_info.Obj).f_Background != (-1))
                    {
                        C_Report_editor.M_show_colors(((C_Report.St_cell)ia_info.Obj).f_Background, ((C_Report_editor)THIS.hard_link.Obj).F_Background_selected1, ((C_Report_editor)THIS.hard_link.Obj).F_Background_manual);
                    }
                    else
                    {
                        ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Background_selected1.Obj).Do.M_Select((-1));
                        ((C_Edit)((C_Report_editor)THIS.hard_link.Obj).F_Background_manual.Obj).Do.M_Set_text("");
                    }
                    {
                        // This repeats the child walk of M_handle_read_write_values, with the same
                        // filter on sender and F_writing, but it always reads.
                        int max = ((C_Report_editor)THIS.hard_link.Obj).F_Child.Count - 1;
                        max++;
                        for (m = 0; m < max; m++)
                        {
                            if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                            // While F_writing is set, only the sender control is refreshed and the
                            // others keep their content.
                            if (!((C_Report_editor)THIS.hard_link.Obj).F_writing || THIS.Do.M_sender().Obj == ((C_Report_editor)THIS.hard_link.Obj).F_Child.get_obj(m).Obj)
                            {
                                AL4.AL4_object.Object_assign_hard(ref na, ((C_Report_editor)THIS.hard_link.Obj).F_Child.get_obj(m).Obj);
                                if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Edit.NoneObj_C_Edit.hard_link)) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Checkbox.NoneObj_C_Checkbox.hard_link)) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Combo.NoneObj_C_Combo.hard_link)) || !AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(na, C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link)))
                                {
                                    {
                                        // The field scan and the alias match work as in
                                        // M_handle_read_write_values. A positive attribute 1 skips
                                        // the control.
                                        int max1 = C_RTTI.M_Info_object_field_count(THIS.hard_link) - 1;
                                        max1++;
                                        for (o = 0; o < max1; o++)
                                        {
                                            if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                            if (("info." + ((C_Control)na.Obj).F_Alias).Equals(C_RTTI.M_Info_object_field_name(THIS.hard_link, o)))
                                            {
                                                c = C_RTTI.M_Info_object_field(THIS.hard_link, o, 1) > 0;
                                                if (c)
                                                {
                                                    break;
                                                }
                                                {
                                                    // max2 is fixed at 1, so M_do_single_field_mode runs
                                                    // exactly once for each matched field.
                                                    int max2 = 0;
                                                    max2++;
                                                    for (n = 0; n < max2; n++)
                                                    {
                                                        if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                                        THIS.Do.M_do_single_field_mode(na, o);
                                                    }
                                                }
                                                {
                                                    // max3 is 0, so M_do_write_value never runs here and
                                                    // this method only reads.
                                                    int max3 = (-1) + 1;
                                                    for (p = 0; p < max3; p++)
                                                    {
                                                        if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                                        THIS.Do.M_do_write_value(na, o);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    ((C_Report_editor)THIS.hard_link.Obj.write).F_reading = lm_reading;
                }
            }
            finally { ia_info.Ref_dec_hard(); na.Ref_dec_hard(); }
        }
        /// <summary>
        /// Does nothing unless F_current is a valid index into F_All_cells (0 up to Count-1).
        /// </summary>
        public virtual void M_select_by_current()
        {
            if (((C_Report_editor)THIS.hard_link.Obj).F_current >= 0 && ((C_Report_editor)THIS.hard_link.Obj).F_current < ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count)
            {
                // F_info is replaced with a clone of the selected cell before M_read_values, so
                // the reflected values the read uses come from the newly selected cell.
                AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_info, ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(((C_Report_editor)THIS.hard_link.Obj).F_current).Obj.Clone().Obj);
                THIS.Do.M_read_values();
                // The selector combo is moved only when its current entry differs from F_current,
                // so a selection that already matches is not made again.
                if (((C_Report_editor)THIS.hard_link.Obj).F_current != ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Selector.Obj).Do.M_Current())
                {
                    ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Selector.Obj).Do.M_Select(((C_Report_editor)THIS.hard_link.Obj).F_current);
                }
            }
        }
    }
}
