/*
 * Copies the report editor's form controls back into the current report cell, and handles the
 * window's hide-on-close, size saving and margin-control visibility. M_write_value is the main
 * path: it sends the triggering child control to M_do_write_value, then rebuilds borders, font and
 * colours on F_info. It stores a clone in F_All_cells at F_current and repaints F_Report_show. The
 * other overrides share one recursion guard on AL4_system.Recursion_counter. The guard throws
 * before incrementing when the depth is exceeded and decrements in finally.
 */
using System;
using AL4;

namespace AL4_project
{
    public partial class Methods_C_Report_editor : Methods_C_Form
    {

        public virtual void M_write_value()
        {
            // Raising the hard count by 2 is matched in the outer finally by releasing THIS once
            // and o once.
            int i;
            Ref_obj o = C_Control.NoneObj_C_Control.hard_link;
            int n1;
            bool h;
            int n4;
            string s = "";
            THIS.hard_link.Count += 2;
            try
            {
                try
                {
                    // Nothing is written while the form is being filled from the cell (F_reading)
                    // or when no cell is selected (F_current below zero), so this returns before
                    // F_writing changes.
                    if (THIS.F_reading || THIS.F_current < 0)
                    {
                        return;
                    }

                    // The previous F_writing value is kept so the inner finally can restore it,
                    // even when this call is nested inside another write.
                    bool m = THIS.F_writing;
                    try
                    {
                        ((C_Report_editor)THIS.write).F_writing = true;
                        for (i = 0; i < THIS.F_Child.Count; i++)
                        {
                            if (AL4_system.global_activity_counter-- < 0)
                                AL4_system.check_long_operation();
                            // A child is handled only when F_writing reads false, or when it is
                            // the object that sent the current event.
                            if (!THIS.F_writing || (object)THIS.Do.M_sender().Obj == (object)THIS.F_Child.get_obj(i).Obj)
                            {
                                AL4_object.Object_assign_hard(ref o, THIS.F_Child.get_obj(i).Obj);
                                // Only edits, checkboxes, combos and font-style painters carry
                                // values; other child controls are skipped.
                                if (!AL4_system.Is_none(AL4_system.As_obj(o, C_Edit.NoneObj_C_Edit.hard_link)) || !AL4_system.Is_none(AL4_system.As_obj(o, C_Checkbox.NoneObj_C_Checkbox.hard_link)) || !AL4_system.Is_none(AL4_system.As_obj(o, C_Combo.NoneObj_C_Combo.hard_link)) || !AL4_system.Is_none(AL4_system.As_obj(o, C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link)))
                                {
                                    // Scans THIS's RTTI fields for one named "info." plus the
                                    // control's alias; a control aliased Size matches the field
                                    // "info.Size".
                                    for (n1 = 0; n1 < C_RTTI.M_Info_object_field_count(THIS.hard_link); n1++)
                                    {
                                        if (AL4_system.global_activity_counter-- < 0)
                                            AL4_system.check_long_operation();
                                        if (("info." + ((C_Control)(object)o.Obj).F_Alias).Equals(C_RTTI.M_Info_object_field_name(THIS.hard_link, n1)))
                                        {
                                            // If the matched field's attribute at index 1 is
                                            // positive, the field scan for this child stops at
                                            // once and nothing is written for it.
                                            h = C_RTTI.M_Info_object_field(THIS.hard_link, n1, 1) > 0;
                                            if (h)
                                            {
                                                break;
                                            }

                                            // This loop runs exactly once, passing the control and
                                            // the matched field index to M_do_write_value.
                                            for (n4 = 0; n4 < 1; n4++)
                                            {
                                                if (AL4_system.global_activity_counter-- < 0)
                                                    AL4_system.check_long_operation();
                                                THIS.Do.M_do_write_value(o, n1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        ((C_Report_editor)THIS.write).F_All_values.set_str(THIS.F_current, ((C_Edit)(object)THIS.F_Edit_value_cell.Obj).Do.M_Text());
                        // Builds the border code in the fixed order L, R, T, B, D, Z; left and
                        // bottom checked gives "LB", and none checked leaves s empty.
                        if (((C_Checkbox)(object)THIS.F_Left_border.Obj).Do.M_Checked())/* F_Left_border.Checked */
                        {
                            s = "L";
                        }
                        if (((C_Checkbox)(object)THIS.F_Right_border.Obj).Do.M_Checked())/* F_Right_border.Checked */
                        {
                            s += "R";
                        }
                        if (((C_Checkbox)(object)THIS.F_Top_border.Obj).Do.M_Checked())/* F_Top_border.Checked */
                        {
                            s += "T";
                        }
                        if (((C_Checkbox)(object)THIS.F_Bottom_border.Obj).Do.M_Checked())/* F_Bottom_border.Checked */
                        {
                            s += "B";
                        }
                        if (((C_Checkbox)(object)THIS.F_Diagonal_border.Obj).Do.M_Checked())/* F_Diagonal_border.Checked */
                        {
                            s += "D";
                        }
                        if (((C_Checkbox)(object)THIS.F_ZDiagonal_border.Obj).Do.M_Checked())/* F_ZDiagonal_border.Checked */
                        {
                            s += "Z";
                        }
                        ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Borders = s;

                        // A combo with no selection (Current of -1) leaves the stored font face
                        // index unchanged.
                        if (((C_Combo)(object)THIS.F_Font_face.Obj).Do.M_Current() >= 0)/* F_Font_face.Current */
                        {
                            ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Font_face_index = THIS.Do.M_use_font(((C_Combo)(object)THIS.F_Font_face.Obj).Do.M_Text());/* F_Font_face.Text */
                        }
                        // A non-empty manual hex entry overrides the combo. Combo index 0 means
                        // black, written as -16777216, the signed form of 0xFF000000. With an
                        // empty manual entry and no selection, the foreground is kept.
                        if ((!"".Equals(((C_Edit)(object)THIS.F_Color_manual.Obj).Do.M_Text())))
                        {
                            ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Foreground = C_Report_editor.M_color_from_hex(((C_Edit)(object)THIS.F_Color_manual.Obj).Do.M_Text());/* F_Color_manual.Text */
                        }
                        else if (((C_Combo)(object)THIS.F_Color_selected.Obj).Do.M_Current() == 0/* F_Color_selected.Current */)
                        {
                            ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Foreground = -16777216 /* RGB( 0,0,0 ) */;
                        }
                        else if (((C_Combo)(object)THIS.F_Color_selected.Obj).Do.M_Current() >= 0)/* F_Color_selected.Current */
                        {
                            ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Foreground = C_Report_editor.M_color_from_name(((C_Combo)(object)THIS.F_Color_selected.Obj).Do.M_Text());
                        }
                        // The same precedence as the foreground applies here: manual hex first,
                        // then combo index 0 as white (-1, that is 0xFFFFFFFF), then the named
                        // colour. If neither is set, the background stays as it was.
                        if ((!"".Equals(((C_Edit)(object)THIS.F_Background_manual.Obj).Do.M_Text())))
                        {
                            ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Background = C_Report_editor.M_color_from_hex(((C_Edit)(object)THIS.F_Background_manual.Obj).Do.M_Text());/* F_Background_manual.Text */
                        }
                        else if (((C_Combo)(object)THIS.F_Background_selected1.Obj).Do.M_Current() == 0/* F_Background_selected1.Current */)
                        {
                            ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Background = -1 /* RGB( 255,255,255 ) */;
                        }
                        else if (((C_Combo)(object)THIS.F_Background_selected1.Obj).Do.M_Current() >= 0)/* F_Background_selected1.Current */
                        {
                            ((C_Report.St_cell)(object)THIS.F_info.Obj.write).f_Background = C_Report_editor.M_color_from_name(((C_Combo)(object)THIS.F_Background_selected1.Obj).Do.M_Text());/* F_Background_selected1.Text */
                        }

                        ((C_Report_editor)THIS.write).F_All_cells.set_obj(THIS.F_current, ((Structure_any)(object)THIS.F_info.Obj).Clone());
                        ((C_Paintbox)(object)THIS.F_Report_show.Obj).Do.M_Invalidate_all();/* F_Report_show.Invalidate() */
                    }
                    finally
                    {
                        ((C_Report_editor)THIS.write).F_writing = m;
                    }
                    // Runs after F_writing has been restored.
                    THIS.Do.M_update_construct();
                }
                catch (OutOfMemoryException exc)
                {
                    // An out-of-memory failure is reported first. It is rethrown only when nested
                    // inside another guarded call; at the outermost level the method just returns.
                    AL4_system.Any_exception(exc);
                    if (AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                // Releases the two references taken above on every exit path, including the early
                // return.
                THIS.hard_link.Ref_dec_hard();
                o.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Decides whether the sending control is hidden: any alias starting with MARGINS in any
        /// case, such as "margins_left", is hidden while F_Custom_margins is unchecked. Every other
        /// control is reported visible.
        /// </summary>
        public override bool M_hidden_control()
        {
            // The depth check sits outside the try, so this exception goes to the caller's
            // handler. The counter was not incremented here, so it is not decremented either.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            bool hc = false;
            try
            {
                if (C_String_functions.M_Starting(C_String_functions.M_Upper(THIS.Do.M_sender_alias()), "MARGINS"))
                {
                    hc = !(((C_Checkbox)(object)THIS.F_Custom_margins.Obj).Do.M_Checked());
                }
                return hc;
            }
            catch (TooDeepRecursionException exc)
            {
                // At the outermost level the exception is reported and false is returned; deeper
                // calls rethrow it to unwind to the top.
                AL4_system.Any_exception(exc);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return false;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Keeps the base move handling, then stores the new bounds under the keys "Ide.AL4",
        /// "Report_editor" and "*" so the position can be restored later.
        /// </summary>
        public override void M_moved()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            try
            {
                base.M_moved();/* super.M_moved() */
                THIS.Do.M_Save_bounds("Ide.AL4", "Report_editor", "*");/* this.M_Save_bounds( "Ide.AL4", "Report_editor", "*" ) */
            }
            catch (TooDeepRecursionException exc)
            {
                AL4_system.Any_exception(exc);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Stores the bounds like M_moved and also repaints the report preview, since its drawing
        /// area has changed.
        /// </summary>
        public override void M_resize()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            try
            {
                base.M_resize();/* super.M_resize() */
                THIS.Do.M_Save_bounds("Ide.AL4", "Report_editor", "*");/* this.M_Save_bounds( "Ide.AL4", "Report_editor", "*" ) */
                ((C_Paintbox)(object)THIS.F_Report_show.Obj).Do.M_Invalidate_all();/* F_Report_show.Invalidate() */
            }
            catch (TooDeepRecursionException exc)
            {
                AL4_system.Any_exception(exc);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

        /// <summary>
        /// Hides the window and returns 1, marked close_kind.hide, instead of letting it close. The
        /// editor and its loaded cells therefore stay alive for reuse.
        /// </summary>
        public override byte M_closing()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter++;
            byte hc = 0;
            try
            {
                hc = 1 /* close_kind.hide */;
                THIS.Do.M_Hide();
                return hc;
            }
            catch (TooDeepRecursionException exc)
            {
                AL4_system.Any_exception(exc);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                // Returns 0 only when a recursion failure is swallowed at the outermost level.
                return 0;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        }

    }
}
