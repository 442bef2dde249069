/*
 * Reorders and copies entries in the designer's form tree. The form info keeps its columns in
 * F_Child_, and each column keeps its controls in its own F_Child_. M_move_control_down shifts one
 * control a place later and crosses into the next column when the control is last in its column.
 * M_duplicate copies the current column or control; when a selection exists, it instead deletes
 * the selection and builds copies of that deleted batch before calling M_restore_deleted. Every
 * change ends with the same refresh order: M_fill_selector, M_select_by_current,
 * M_update_construct, then M_Invalidate_all on the F_Form_show paintbox.
 */
using System;

namespace AL4_project {
    public partial class Methods_C_Designer : Methods_C_Form { // THIS base C_Designer

        // ВСПОМОГАТЕЛЬНЫЕ
        virtual public void M_move_control_down(AL4.Ref_obj X_Col, int X_Index) {
            // L_ins takes its own hard reference to the control being moved. It therefore still
            // refers to the control after Delete removes it, until Insert puts it back, and the
            // outer finally releases it.
            AL4.Ref_obj L_ins = C_Info_control.NoneObj_C_Info_control.hard_link; // C_Info_control
            // Position of X_Col among the form's columns; it is only computed when the moved
            // control is the last child of its column.
            int L_index = 0;

            // This raised Count is paired with the Ref_dec_hard in the outer finally, which also
            // runs on the early return below.
            THIS.hard_link.Count += 2;
            try {
                try {
                    AL4.AL4_object.Object_assign_hard(ref L_ins, ((C_Info_control)X_Col.Obj).F_Child_.get_obj(X_Index).Obj);
                    // For the last child, the control moves to the head of the next column.
                    // Otherwise it swaps with its next sibling: with children [A, B, C] and
                    // X_Index 0, Delete gives [B, C] and Insert at 1 gives [B, A, C].
                    if (X_Index == ((C_Info_control)X_Col.Obj).F_Child_.Count - 1) {
                        L_index = ((C_Info_control)(((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj)).F_Child_.IndexOf(X_Col);
                        // When X_Col is the last column (L_index >= Count - 1) there is no next
                        // column, so the method returns without touching either list.
                        if (L_index >= ((C_Info_control)(((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj)).F_Child_.Count - 1) return;
                        // последний в колонке, первый в следующей
                        ((C_Info_control)X_Col.Obj).F_Child_.Delete(X_Index);
                        ((C_Info_control)(((C_Info_control)(((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj)).F_Child_.get_obj(L_index + 1).Obj)).F_Child_.Insert(0, L_ins);
                        // The selector is refilled before M_select_by_current so the selection is
                        // made against the rebuilt list, then the construct text and the drawing
                        // are updated.
                        THIS.Do.M_fill_selector();
                        THIS.Do.M_select_by_current();
                        THIS.Do.M_update_construct();
                        ((C_Paintbox)(((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj)).Do.M_Invalidate_all();
                    } else {
                        ((C_Info_control)X_Col.Obj).F_Child_.Delete(X_Index);
                        ((C_Info_control)X_Col.Obj).F_Child_.Insert(X_Index + 1, L_ins);
                        THIS.Do.M_fill_selector();
                        THIS.Do.M_select_by_current();
                        THIS.Do.M_update_construct();
                        ((C_Paintbox)(((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj)).Do.M_Invalidate_all();
                    }
                } catch (OutOfMemoryException e) {
                    // An OutOfMemoryException is reported through Any_exception. It is rethrown
                    // only when Recursion_counter is above 1; otherwise it is swallowed and the
                    // method returns normally. Other exceptions are not caught here.
                    AL4.AL4_system.Any_exception(e);
                    if (AL4.AL4_system.Recursion_counter > 1) throw;
                }
            } finally {
                // Runs on every exit path and releases the Count raised on entry and the reference
                // held in L_ins.
                THIS.hard_link.Ref_dec_hard();
                L_ins.Ref_dec_hard();
            }
        }

        // ВСПОМОГАТЕЛЬНЫЕ
        virtual public void M_duplicate() { // F_current
            // L_indow holds the F_Group_del number of the batch that M_delete_control_column has
            // just appended to F_deleted.
            int L_indow = 0;
            // L_w walks F_deleted, L_w2 receives each new control copy in both the selection and
            // the control branch, and L_w3 receives a new column. All start as the NoneObj link
            // and are released in the outer finally.
            AL4.Ref_obj L_w = C_Info_control.NoneObj_C_Info_control.hard_link;
            AL4.Ref_obj L_w2 = C_Info_control.NoneObj_C_Info_control.hard_link;
            int L_index = 0;
            AL4.Ref_obj L_w3 = C_Info_control.NoneObj_C_Info_control.hard_link;
            // L_R starts as a fresh rect and is replaced only when a copied control gets the 4, 4
            // offset; it is released whether used or not.
            AL4.Ref_obj L_R = C_Geometry.St_rect.New();

            THIS.hard_link.Count += 2;
            try {
                try {
                    // Without a current item the method does nothing, even if F_selection is not
                    // empty, because this check comes before the selection branch.
                    if (AL4.AL4_system.Is_none(((C_Designer)THIS.hard_link.Obj).F_current)) return;
                    // Layout stays suspended for the whole edit. The inner finally resumes it on
                    // every path, including the cases where no switch branch matches.
                    THIS.Do.M_Suspend_layout();
                    try {
                        // A non-empty selection takes precedence over the kind of F_current.
                        if (((C_Designer)THIS.hard_link.Obj).F_selection.Count > 0) {
                            // удалить выбранные
                            THIS.Do.M_delete_control_column();
                            // Reading the last entry requires M_delete_control_column to have left
                            // at least one entry in F_deleted. The F_total_del increment that
                            // follows produces the group number the copies will carry, for example
                            // 5 becomes 6.
                            L_indow = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_deleted.get_obj(((C_Designer)THIS.hard_link.Obj).F_deleted.Count - 1).Obj).F_Group_del;
                            ((C_Designer)THIS.hard_link.Obj.write).F_total_del = ((C_Designer)THIS.hard_link.Obj).F_total_del + 1;
                            // Scans F_deleted from its newest entry backwards; imin of the two
                            // equal arguments is simply Count - 1. Copies are appended during the
                            // scan, but the start bound is fixed and j only decreases, so no copy
                            // is ever visited.
                            for (int Fprotect_up = AL4.AL4_system.imin(((C_Designer)THIS.hard_link.Obj).F_deleted.Count - 1, ((C_Designer)THIS.hard_link.Obj).F_deleted.Count - 1), Fobj_end = -1, j = Fprotect_up; j > Fobj_end; j--) {
                                AL4.AL4_object.Object_assign_hard(ref L_w, ((C_Designer)THIS.hard_link.Obj).F_deleted.get_obj(j).Obj);
                                // The global activity counter drops once per scanned entry, and
                                // check_long_operation is called whenever it falls below zero.
                                if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
                                // The scan stops at the first entry from an older group, so only
                                // the batch just deleted is copied.
                                if (((C_Info_control)L_w.Obj).F_Group_del != L_indow) break;
                                // Each copy is a new Control_item whatever the source's kind. It
                                // gets a fresh name from M_next_control_name for the same class
                                // and cloned bounds, and it is tagged with the new F_total_del
                                // group. Unlike the single-control branch, no alias is assigned
                                // and no 4, 4 offset is applied.
                                AL4.AL4_object.Object_assign_hard(ref L_w2, C_Info_control.New().Obj);
                                ((C_Info_control)(L_w2.Obj.write)).F_Kind = (int)C_Designer.Ckind_target.Control_item;
                                ((C_Info_control)(L_w2.Obj.write)).F_Class = ((C_Info_control)L_w.Obj).F_Class;
                                ((C_Info_control)(L_w2).Obj.write).F_Name = THIS.Do.M_next_control_name(((C_Info_control)L_w.Obj).F_Class);
                                ((C_Info_control)(L_w2.Obj.write)).F_Border_style = ((C_Info_control)L_w.Obj).F_Border_style;
                                ((C_Info_control)(L_w2.Obj.write)).F_Vertical_scroll = ((C_Info_control)L_w.Obj).F_Vertical_scroll;
                                ((C_Info_control)(L_w2.Obj.write)).F_Horizontal_scroll = ((C_Info_control)L_w.Obj).F_Horizontal_scroll;
                                ((C_Info_control)(L_w2.Obj.write)).F_Text = ((C_Info_control)L_w.Obj).F_Text;
                                ((C_Info_control)(L_w2.Obj.write)).F_Checked_checkbox = ((C_Info_control)L_w.Obj).F_Checked_checkbox;
                                ((C_Info_control)(L_w2.Obj.write)).F_Interval = ((C_Info_control)L_w.Obj).F_Interval;
                                ((C_Info_control)(L_w2.Obj.write)).F_Active = ((C_Info_control)L_w.Obj).F_Active;
                                ((C_Info_control)(L_w2.Obj.write)).F_Max_length = ((C_Info_control)L_w.Obj).F_Max_length;
                                ((C_Info_control)(L_w2.Obj.write)).F_Read_only = ((C_Info_control)L_w.Obj).F_Read_only;
                                ((C_Info_control)(L_w2.Obj.write)).F_Focusable = ((C_Info_control)L_w.Obj).F_Focusable;
                                ((C_Info_control)(L_w2.Obj.write)).F_Anchor_bottom = ((C_Info_control)L_w.Obj).F_Anchor_bottom;
                                ((C_Info_control)(L_w2.Obj.write)).F_Password_char = ((C_Info_control)L_w.Obj).F_Password_char;
                                ((C_Info_control)(L_w2.Obj.write)).F_Multiselect = ((C_Info_control)L_w.Obj).F_Multiselect;
                                ((C_Info_control)(L_w2.Obj.write)).F_Radio_group = ((C_Info_control)L_w.Obj).F_Radio_group;
                                ((C_Info_control)(L_w2.Obj.write)).F_Like_button = ((C_Info_control)L_w.Obj).F_Like_button;
                                ((C_Info_control)(L_w2.Obj.write)).F_Title = ((C_Info_control)L_w.Obj).F_Title;
                                ((C_Info_control)(L_w2.Obj.write)).F_Save_dialog = ((C_Info_control)L_w.Obj).F_Save_dialog;
                                ((C_Info_control)(L_w2.Obj.write)).F_Filter = ((C_Info_control)L_w.Obj).F_Filter;
                                ((C_Info_control)(L_w2.Obj.write)).F_Default_ext = ((C_Info_control)L_w.Obj).F_Default_ext;
                                ((C_Info_control)(L_w2.Obj.write)).F_Foreground = ((C_Info_control)L_w.Obj).F_Foreground;
                                ((C_Info_control)(L_w2.Obj.write)).F_Background = ((C_Info_control)L_w.Obj).F_Background;
                                ((C_Info_control)(L_w2.Obj.write)).F_Font_face = ((C_Info_control)L_w.Obj).F_Font_face;
                                ((C_Info_control)(L_w2.Obj.write)).F_Font_size = ((C_Info_control)L_w.Obj).F_Font_size;
                                ((C_Info_control)(L_w2.Obj.write)).F_Font_styles = ((C_Info_control)L_w.Obj).F_Font_styles;
                                ((C_Info_control)(L_w2.Obj.write)).F_Constructor = ((C_Info_control)L_w.Obj).F_Constructor;
                                ((C_Info_control)(L_w2.Obj.write)).F_Group_del = ((C_Designer)THIS.hard_link.Obj).F_total_del;
                                ((C_Designer)THIS.hard_link.Obj).F_All_items.Add(L_w2);
                                ((C_Info_control)(L_w2).Obj).Do.M_Set_bounds(((AL4.Structure_any)((C_Info_control)(L_w.Obj)).F_Bounds.Obj).Clone());
                                ((C_Designer)(THIS.hard_link.Obj.write)).F_deleted.Add(L_w2);
                            }
                            // M_restore_deleted runs once here and once more after F_selection is
                            // cleared. At this point the copies sit at the end of F_deleted under
                            // the new group number, after the originals tagged L_indow.
                            THIS.Do.M_restore_deleted();
                            ((C_Designer)THIS.hard_link.Obj).F_selection.Clear();
                            THIS.Do.M_restore_deleted();
                            // Same refresh order as in M_move_control_down, run once after the
                            // whole batch.
                            THIS.Do.M_fill_selector();
                            THIS.Do.M_select_by_current();
                            THIS.Do.M_update_construct();
                            ((C_Paintbox)(((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj)).Do.M_Invalidate_all();
                        } else // не выбор колонок
                          switch (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind) { // F_current Ckind_target
                                // A column copy takes only Layout, Auto_arrange, Label_width and
                                // cloned bounds, plus a new alias from M_next_column_alias. The
                                // original's children are not copied into it.
                                case (int)C_Designer.Ckind_target.Column:
                                    L_index = ((C_Info_control)(((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj)).F_Child_.IndexOf(((C_Designer)THIS.hard_link.Obj).F_current);
                                    // Only acts when F_current is a direct child of the form info;
                                    // otherwise the branch ends with no change.
                                    if (L_index >= 0) {
                                        AL4.AL4_object.Object_assign_hard(ref L_w3, C_Info_control.New().Obj);
                                        ((C_Info_control)(L_w3.Obj.write)).F_Kind = (int)C_Designer.Ckind_target.Column;
                                        ((C_Info_control)(L_w3).Obj.write).F_Alias = THIS.Do.M_next_column_alias();
                                        ((C_Info_control)(L_w3.Obj.write)).F_Layout = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Layout;
                                        ((C_Info_control)(L_w3.Obj.write)).F_Auto_arrange = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Auto_arrange;
                                        ((C_Info_control)(L_w3.Obj.write)).F_Label_width = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Label_width;
                                        ((C_Designer)THIS.hard_link.Obj).F_All_items.Add(L_w3);
                                        ((C_Info_control)(L_w3).Obj).Do.M_Set_bounds(((AL4.Structure_any)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).Clone());
                                        ((C_Info_control)(((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj)).F_Child_.Insert(L_index + 1, L_w3);
                                        // F_current moves to the new column only after the column
                                        // is inserted at L_index + 1, directly after the original,
                                        // so M_select_by_current then picks the copy.
                                        AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, L_w3.Obj);
                                        THIS.Do.M_fill_selector();
                                        THIS.Do.M_select_by_current();
                                        THIS.Do.M_update_construct();
                                        ((C_Paintbox)(((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj)).Do.M_Invalidate_all();
                                    }
                                    // Leaves the switch; the inner finally still resumes layout.
                                    break;
                                case (int)C_Designer.Ckind_target.Control_item:
                                    // M_parent_column finds the column holding F_current. If
                                    // F_current is not among that column's children, L_index is
                                    // negative and nothing is copied.
                                    L_index = ((C_Info_control)THIS.Do.M_parent_column(((C_Designer)THIS.hard_link.Obj).F_current).Obj).F_Child_.IndexOf(((C_Designer)THIS.hard_link.Obj).F_current);
                                    if (L_index >= 0) {
                                        // Fields are copied one by one and the bounds are cloned.
                                        // F_Alias is set last because M_next_control_alias needs
                                        // the copy's class and its newly generated name.
                                        AL4.AL4_object.Object_assign_hard(ref L_w2, C_Info_control.New().Obj);
                                        ((C_Info_control)(L_w2.Obj.write)).F_Kind = (int)C_Designer.Ckind_target.Control_item;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Class = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class;
                                        ((C_Info_control)(L_w2).Obj.write).F_Name = THIS.Do.M_next_control_name(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Class);
                                        ((C_Info_control)(L_w2.Obj.write)).F_Border_style = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Border_style;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Vertical_scroll = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Vertical_scroll;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Horizontal_scroll = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Horizontal_scroll;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Text = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Text;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Checked_checkbox = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Checked_checkbox;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Interval = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Interval;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Active = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Active;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Max_length = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Max_length;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Read_only = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Read_only;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Focusable = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Focusable;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Anchor_bottom = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Anchor_bottom;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Password_char = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Password_char;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Multiselect = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Multiselect;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Radio_group = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Radio_group;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Like_button = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Like_button;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Title = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Title;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Save_dialog = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Save_dialog;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Filter = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Filter;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Default_ext = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Default_ext;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Foreground = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Foreground;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Background = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Background;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Font_face = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Font_face;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Font_size = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Font_size;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Font_styles = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Font_styles;
                                        ((C_Info_control)(L_w2.Obj.write)).F_Constructor = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Constructor;
                                        ((C_Designer)THIS.hard_link.Obj).F_All_items.Add(L_w2);
                                        ((C_Info_control)(L_w2).Obj).Do.M_Set_bounds(((AL4.Structure_any)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Bounds.Obj).Clone());
                                        ((C_Info_control)(L_w2).Obj.write).F_Alias = THIS.Do.M_next_control_alias(((C_Info_control)L_w2.Obj).F_Class, ((C_Info_control)L_w2.Obj).F_Name);
                                        // The offset applies when X + Y is above zero: Loc (10,
                                        // 20) becomes (14, 24) through M_Offset_pt, with width and
                                        // height kept. A control at (0, 0) keeps the original's
                                        // position.
                                        if (((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)L_w2.Obj).F_Bounds.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)L_w2.Obj).F_Bounds.Obj).f_Loc.Obj).f_Y > 0) {
                                            // A new St_rect is built from the offset location and
                                            // the copied width and height, then handed to
                                            // M_Set_bounds.
                                            AL4.AL4_object.Object_assign_hard(ref L_R, C_Geometry.St_rect.New().Obj);
                                            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(L_R.Obj.write)).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Info_control)L_w2.Obj).F_Bounds.Obj).f_Loc, 4, 4).Obj);
                                            ((C_Geometry.St_rect)(L_R.Obj.write)).f_Width = ((C_Geometry.St_rect)((C_Info_control)L_w2.Obj).F_Bounds.Obj).f_Width;
                                            ((C_Geometry.St_rect)(L_R.Obj.write)).f_Height = ((C_Geometry.St_rect)((C_Info_control)L_w2.Obj).F_Bounds.Obj).f_Height;
                                            ((C_Info_control)(L_w2).Obj).Do.M_Set_bounds(L_R);
                                        }
                                        ((C_Info_control)(THIS.Do.M_parent_column(((C_Designer)THIS.hard_link.Obj).F_current).Obj)).F_Child_.Insert(L_index + 1, L_w2);
                                        // F_current is reassigned only after the insert, because
                                        // the insert's M_parent_column(F_current) call must still
                                        // resolve the original's column.
                                        AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, L_w2.Obj);
                                        THIS.Do.M_fill_selector();
                                        THIS.Do.M_select_by_current();
                                        THIS.Do.M_update_construct();
                                        ((C_Paintbox)(((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj)).Do.M_Invalidate_all();
                                    }
                                    // Any other kind of F_current matches no case and leaves the
                                    // tree unchanged.
                                    break;
                            }
                    } finally {
                        // Resuming layout here happens before the OutOfMemoryException handler
                        // below runs.
                        THIS.Do.M_resume_layout();
                    }
                } catch (OutOfMemoryException e) {
                    // As in M_move_control_down, the exception is swallowed unless
                    // Recursion_counter is above 1.
                    AL4.AL4_system.Any_exception(e);
                    if (AL4.AL4_system.Recursion_counter > 1) throw;
                }
            } finally {
                // Releases the Count raised on entry and every local reference, including those
                // never reassigned from their initial values.
                THIS.hard_link.Ref_dec_hard();
                L_w.Ref_dec_hard();
                L_w2.Ref_dec_hard();
                L_w3.Ref_dec_hard();
                L_R.Ref_dec_hard();
            }
        }

        // ВСПОМОГАТЕЛЬНЫЕ
        virtual public void M_update_construct() {
            // Runs M_do_update_construct with an empty string first. Only if F_Construct_conf has
            // entries does it run a second pass with the entry chosen in the F_Current_CONSTRUCT
            // combo. Both passes pass false.
            THIS.hard_link.Count += 2;
            try {
                THIS.Do.M_do_update_construct("", false);
                // The value from M_Current is used directly as the index into F_Construct_conf
                // through get_str.
                if (((C_Designer)THIS.hard_link.Obj).F_Construct_conf.Count > 0) THIS.Do.M_do_update_construct(((C_Designer)THIS.hard_link.Obj).F_Construct_conf.get_str(((C_Combo)((C_Designer)THIS.hard_link.Obj).F_Current_CONSTRUCT.Obj).Do.M_Current()), false);
            } finally {
                // Releases the Count raised on entry, also when either update pass throws.
                THIS.hard_link.Ref_dec_hard();
            }
        }
    }
}
