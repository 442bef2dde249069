/*
 * Reorders report cells in the editor's parallel lists and then rewrites the report construct in
 * the IDE source text. F_All_cells and F_All_values are index-aligned: each delete or insert
 * touches both at the same index, and F_selected holds indices into them. M_move_band_down,
 * M_bring_to_front and M_send_to_back cut cells out and reinsert them at a computed index. They
 * then rebuild F_selected, repaint and call M_update_construct, which runs M_do_update between
 * undo-group calls. M_do_update removes recognised property statements from the construct, using
 * M_find_last_line to find where each one ends, and hands F_o to the IDE for insertion. M_can_move
 * reports whether the current selection may move toward a lower or a higher band.
 */
using System;




//// Class methods part for reports -- move and generate

namespace AL4_project
{ 
    public partial class Methods_C_Report_editor: Methods_C_Form
    {
        /// <summary>
        /// Moves the current cell's band one place down by swapping it with the next band number.
        /// Cells of the active band are copied out and removed. Cells of band active_band+1 are
        /// renumbered to active_band. The copies get active_band+1 and go back in before the first
        /// cell of band active_band+2, or at the end. Example with active band 0 and cells [a:0,
        /// b:0, c:1, d:2]: removal leaves [c:1, d:2], c becomes 0 and d sits at index 1. The result
        /// is [c:0, a:1, b:1, d:2] with F_selected = {1, 2}.
        /// </summary>
        public virtual void M_move_band_down() {
            int active_band = 0;
            int i = 0;
            // Scratch holder reused for each cloned cell; its hard reference is dropped in the
            // finally block.
            AL4.Ref_obj work_cell = C_Report.St_cell.New();
            // Clones of the moved cells and their values are kept in matching order, so entry k of
            // band_cells pairs with entry k of band_values.
            AL4.DynAObjHard band_cells = new AL4.DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
            AL4.DynAStr band_values = new AL4.DynAStr();
            int var_insert = 0;
            // Raises the editor's hard link count for the call; the finally block calls
            // Ref_dec_hard on the same link on every exit, including the early returns.
            THIS.hard_link.Count += 2;
            try {
                try {
                    // Nothing moves when there is no current cell (F_current below 0) or the
                    // report has no bands.
                    if ((THIS.F_current) < (0) || (THIS.Do.M_count_bands()) == (0)) {
                        return;
                    }
                    active_band = ((C_Report.St_cell)(THIS.F_All_cells.get_obj(THIS.F_current).Obj)).f_Band;
                    // The last band, number M_count_bands()-1, has no band below it to swap with.
                    if ((active_band) == (THIS.Do.M_count_bands() - 1)) {
                        return;
                    }
                    
                    {
                        int a_1 = 0;
                        int b_1 = THIS.F_All_cells.Count - 1;
                        for(i = a_1; i <= b_1; ++i) {
                            // Each loop step decrements the shared activity counter, and once it
                            // goes negative check_long_operation runs; every loop in this file
                            // repeats this pattern.
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            // The stored cell is cloned before it is read, so edits made through
                            // work_cell reach the list only when set_obj or Insert writes them
                            // back.
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(THIS.F_All_cells.get_obj(i).Obj)).Clone().Obj);
                            if ((((C_Report.St_cell)work_cell.Obj).f_Band) == (active_band)) {
                                band_cells.Add(((AL4.Structure_any)(work_cell.Obj)).Clone());
                                band_values.Add(THIS.F_All_values.get_str(i));
                            }
                        }
                    }
                    {
                        int a_2 = THIS.F_All_cells.Count - 1;
                        int b_2 = 0;
                        // Deleting from the highest index down means each removal only shifts
                        // entries already visited, so no matching cell is skipped.
                        for(i = a_2; i >= b_2; --i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            if ((((C_Report.St_cell)(THIS.F_All_cells.get_obj(i).Obj)).f_Band) == (active_band)) {
                                // Cell and value are deleted together so the two lists stay
                                // index-aligned.
                                THIS.F_All_cells.Delete(i);
                                THIS.F_All_values.Delete(i);
                            }
                        }
                    }
                    // The end of the list is the insertion point when no cell of band
                    // active_band+2 remains.
                    var_insert = THIS.F_All_cells.Count;
                    {
                        int a_3 = 0;
                        int b_3 = THIS.F_All_cells.Count - 1;
                        for(i = a_3; i <= b_3; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(THIS.F_All_cells.get_obj(i).Obj)).Clone().Obj);
                            // Cells of the band below take over the active band number, and the
                            // edited clone is written back with set_obj.
                            if ((((C_Report.St_cell)work_cell.Obj).f_Band) == (active_band + 1)) {
                                ((C_Report.St_cell)work_cell.Obj.write).f_Band = active_band;
                                ((C_Report_editor)THIS.write).F_All_cells.set_obj(i, ((AL4.Structure_any)(work_cell.Obj)).Clone());
                            }
                            // Keeps the smallest index holding band active_band+2, so the moved
                            // cells land just before that band.
                            if ((((C_Report.St_cell)(work_cell.Obj)).f_Band) == (active_band + 2) && (i) < (var_insert)) {
                                var_insert = i;
                            }
                        }
                    }
                    // Old selection indices are stale after the deletions, so the selection is
                    // rebuilt from the indices where the moved cells are reinserted.
                    THIS.F_selected.Clear();
                    {
                        int a_4 = 0;
                        int b_4 = band_cells.Count - 1;
                        for(i = a_4; i <= b_4; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            // Each saved cell is cloned again into work_cell, its band raised by
                            // one, and then inserted.
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(band_cells.get_obj(i).Obj)).Clone().Obj);
                            ((C_Report.St_cell)work_cell.Obj.write).f_Band = (((C_Report.St_cell)(work_cell.Obj)).f_Band) + 1;
                            // Inserting at var_insert and then incrementing it keeps the moved
                            // cells in their original relative order.
                            THIS.F_All_cells.Insert(var_insert, work_cell);
                            THIS.F_All_values.Insert(var_insert, band_values.get_str(i));
                            ((C_Report_editor)THIS.write).F_selected.Add(var_insert);
                            ++var_insert;
                        }
                    }
                    ((C_Paintbox)(THIS.F_Report_show.Obj)).Do.M_Invalidate_all();
                    THIS.Do.M_fill_selector();
                    THIS.Do.M_select_by_current();
                    THIS.Do.M_update_construct();
                }
                catch (OutOfMemoryException exception)
                {
                // Out of memory is passed to Any_exception and rethrown only when
                // Recursion_counter is above 1; otherwise the method returns.
                AL4.AL4_system.Any_exception(exception);
                if (AL4.AL4_system.Recursion_counter > 1) {throw;}
                return;
                }
            }
            finally
            {
                // Releases the references taken at entry and empties the scratch lists on every
                // exit path.
                THIS.hard_link.Ref_dec_hard();
                work_cell.Ref_dec_hard();
                band_cells.Clear();
                band_values.Clear();
            }
        }
        /// <summary>
        /// Moves the selected cells just before the first cell of the next band number, and so to
        /// the end of their band's run. Selected cells are copied and then tagged in place with
        /// band 999999 so that a backward pass can remove them. They are reinserted with the band
        /// of the earliest selected cell. Example: cells [a:0, b:0, c:0, d:1] with F_selected = {0}
        /// become [b:0, c:0, a:0, d:1] and F_selected = {2}.
        /// </summary>
        public virtual void M_bring_to_front() {
            int i = 0;
            AL4.Ref_obj work_cell = C_Report.St_cell.New();
            AL4.DynAObjHard selected_cells = new AL4.DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
            AL4.DynAStr selected_values = new AL4.DynAStr();
            int var_band = 0;
            int var_insert = 0;
            THIS.hard_link.Count += 2;
            try {
                try {
                    // An empty selection leaves nothing to reorder.
                    if (THIS.F_selected.Count == 0) {
                        return;
                    }
                    
                    {
                        int a_1 = 0;
                        int b_1 = THIS.F_All_cells.Count - 1;
                        for(i = a_1; i <= b_1; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(THIS.F_All_cells.get_obj(i).Obj)).Clone().Obj);
                            // F_selected holds indices into the list as it stood on entry, which
                            // is why cells are tagged in this pass and removed in the next.
                            if ((THIS.F_selected.Contains(i))) {
                                selected_cells.Add(((AL4.Structure_any)(work_cell.Obj)).Clone());
                                // After its copy is saved, the stored cell gets the tag band
                                // 999999, which the next loop uses to find and delete it.
                                selected_values.Add(THIS.F_All_values.get_str(i));
                                ((C_Report.St_cell)work_cell.Obj.write).f_Band = 999999;
                                ((C_Report_editor)THIS.write).F_All_cells.set_obj(i, ((AL4.Structure_any)(work_cell.Obj)).Clone());
                            }
                        }
                    }
                    {
                        int a_2 = THIS.F_All_cells.Count - 1;
                        int b_2 = 0;
                        for(i = a_2; i >= b_2; --i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            // Removes every tagged cell, from the top down so lower indices stay
                            // valid.
                            if ((((C_Report.St_cell)(THIS.F_All_cells.get_obj(i).Obj)).f_Band) == (999999)) {
                                THIS.F_All_cells.Delete(i);
                                THIS.F_All_values.Delete(i);
                            }
                        }
                    }
                    // All reinserted cells take the band of the first selected cell in list order,
                    // even when the selection spanned several bands.
                    var_band = (((C_Report.St_cell)(selected_cells.get_obj(0).Obj)).f_Band);
                    // The cells are appended at the end if no cell of band var_band+1 is found.
                    var_insert = THIS.F_All_cells.Count;
                    {
                        int a_3 = 0;
                        int b_3 = THIS.F_All_cells.Count - 1;
                        for(i = a_3; i <= b_3; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(THIS.F_All_cells.get_obj(i).Obj)).Clone().Obj);
                            // The first cell of the next band marks the insertion point, and the
                            // loop stops there.
                            if ((((C_Report.St_cell)(work_cell.Obj)).f_Band) == (var_band + 1)) {
                                var_insert = i;
                                break;
                            }
                        }
                    }
                    THIS.F_selected.Clear();
                    {
                        int a_4 = 0;
                        int b_4 = selected_cells.Count - 1;
                        for(i = a_4; i <= b_4; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(selected_cells.get_obj(i).Obj)).Clone().Obj);
                            ((C_Report.St_cell)work_cell.Obj.write).f_Band = var_band;
                            THIS.F_All_cells.Insert(var_insert, work_cell);
                            THIS.F_All_values.Insert(var_insert, selected_values.get_str(i));
                            ((C_Report_editor)THIS.write).F_selected.Add(var_insert);
                            ++var_insert;
                        }
                    }
                    ((C_Paintbox)(THIS.F_Report_show.Obj)).Do.M_Invalidate_all();
                    // Only the paintbox and the source construct are refreshed here; the band
                    // selector is not refilled, unlike in M_move_band_down.
                    THIS.Do.M_update_construct();
                }
                catch (OutOfMemoryException exception)
                {
                AL4.AL4_system.Any_exception(exception);
                if (AL4.AL4_system.Recursion_counter > 1) {throw;}
                return;
                }
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
                work_cell.Ref_dec_hard();
                selected_cells.Clear();
                selected_values.Clear();
            }
        }
        /// <summary>
        /// Reorders the selected cells within their band like M_bring_to_front. It reinserts them
        /// right after the first remaining cell of that band, or at the end if the band has no
        /// other cells. Example: cells [a:0, b:0, c:0, d:1] with F_selected = {2}: c is removed and
        /// a is found at index 0. c goes in at index 1, giving [a:0, c:0, b:0, d:1] and F_selected
        /// = {1}.
        /// </summary>
        public virtual void M_send_to_back() {
            int i = 0;
            AL4.Ref_obj work_cell = C_Report.St_cell.New();
            AL4.DynAObjHard selected_cells = new AL4.DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
            AL4.DynAStr selected_values = new AL4.DynAStr();
            int var_band = 0;
            int var_insert = 0;
            THIS.hard_link.Count += 2;
            try {
                try {
                    if (THIS.F_selected.Count == 0) {
                        return;
                    }
                    
                    {
                        int a_1 = 0;
                        int b_1 = THIS.F_All_cells.Count - 1;
                        for(i = a_1; i <= b_1; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(THIS.F_All_cells.get_obj(i).Obj)).Clone().Obj);
                            // Membership is tested against the indices as they were on entry, so
                            // cells are tagged with band 999999 here and deleted in a later pass.
                            if ((THIS.F_selected.Contains(i))) {
                                selected_cells.Add(((AL4.Structure_any)(work_cell.Obj)).Clone());
                                selected_values.Add(THIS.F_All_values.get_str(i));
                                ((C_Report.St_cell)work_cell.Obj.write).f_Band = 999999;
                                ((C_Report_editor)THIS.write).F_All_cells.set_obj(i, ((AL4.Structure_any)(work_cell.Obj)).Clone());
                            }
                        }
                    }
                    {
                        int a_2 = THIS.F_All_cells.Count - 1;
                        int b_2 = 0;
                        for(i = a_2; i >= b_2; --i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            if ((((C_Report.St_cell)(THIS.F_All_cells.get_obj(i).Obj)).f_Band) == (999999)) {
                                THIS.F_All_cells.Delete(i);
                                THIS.F_All_values.Delete(i);
                            }
                        }
                    }
                    // The band of the earliest selected cell is applied to every reinserted cell.
                    var_band = (((C_Report.St_cell)(selected_cells.get_obj(0).Obj)).f_Band);
                    var_insert = THIS.F_All_cells.Count;
                    {
                        int a_3 = 0;
                        int b_3 = THIS.F_All_cells.Count - 1;
                        for(i = a_3; i <= b_3; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(THIS.F_All_cells.get_obj(i).Obj)).Clone().Obj);
                            // The insertion point is one past the first cell that still has
                            // var_band; the break keeps it at the earliest such cell.
                            if ((((C_Report.St_cell)(work_cell.Obj)).f_Band) == (var_band)) {
                                var_insert = i + 1;
                                break;
                            }
                        }
                    }
                    // Selection is rebuilt to point at the reinserted cells.
                    THIS.F_selected.Clear();
                    {
                        int a_4 = 0;
                        int b_4 = selected_cells.Count - 1;
                        for(i = a_4; i <= b_4; ++i) {
                            if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                AL4.AL4_system.check_long_operation();
                            }
                            
                            AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(selected_cells.get_obj(i).Obj)).Clone().Obj);
                            ((C_Report.St_cell)work_cell.Obj.write).f_Band = var_band;
                            THIS.F_All_cells.Insert(var_insert, work_cell);
                            THIS.F_All_values.Insert(var_insert, selected_values.get_str(i));
                            ((C_Report_editor)THIS.write).F_selected.Add(var_insert);
                            ++var_insert;
                        }
                    }
                    ((C_Paintbox)(THIS.F_Report_show.Obj)).Do.M_Invalidate_all();
                    THIS.Do.M_update_construct();
                }
                catch (OutOfMemoryException exception)
                {
                AL4.AL4_system.Any_exception(exception);
                if (AL4.AL4_system.Recursion_counter > 1) {throw;}
                return;
                }
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
                work_cell.Ref_dec_hard();
                selected_cells.Clear();
                selected_values.Clear();
            }
        }
        /// <summary>
        /// Tells whether the selection can move toward a lower band (X_Dir 0) or a higher one
        /// (X_Dir 1); any other X_Dir gives false. With no selection and a current band cell, that
        /// band's own number is checked. Otherwise every selected cell must be a non-band cell and
        /// all must share one band; a band cell or mixed bands give false. Example with 4 bands:
        /// cells all in band 2 give true both ways; cells in band 3 give true only for direction 0.
        /// </summary>
        public virtual bool M_can_move(byte X_Dir) {
            int var_band = 0;
            int cell_id = 0;
            int i = 0;
            AL4.Ref_obj work_cell = C_Report.St_cell.New();
            bool result = false;
            try
            {
                if ((THIS.F_selected.Count) == (0)) {
                    // No selection and no current cell means nothing can move.
                    if ((THIS.F_current) < (0)) {
                        return result;
                    }
                    if (THIS.Do.M_is_band(THIS.F_current)) {
                        switch (X_Dir)
                        {
                            case 0:
                                result = (((C_Report.St_cell)(THIS.F_All_cells.get_obj(THIS.F_current).Obj)).f_Band) > (0);
                                break;
                            case 1:
                                result = (((C_Report.St_cell)(THIS.F_All_cells.get_obj(THIS.F_current).Obj)).f_Band) < (THIS.Do.M_count_bands() - 1);
                                break;
                        }
                        return result;
                    }
                }
                // -1 marks that no band has been seen yet. With an empty selection and a non-band
                // current cell the loop never runs. X_Dir 0 then yields false, and X_Dir 1 yields
                // true whenever at least one band exists.
                var_band = -1;
                int count = (THIS.F_selected.Count);
                for(i = 0; i < count; ++i) {
                    cell_id = ((int)((THIS.F_selected.get_int(i))));
                    if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                        AL4.AL4_system.check_long_operation();
                    }
                    
                    // Only f_Band of this clone is read below.
                    AL4.AL4_object.Object_assign_hard(ref work_cell, ((AL4.Structure_any)(THIS.F_All_cells.get_obj(cell_id).Obj)).Clone().Obj);
                    // A band among the selected cells makes the move invalid.
                    if (THIS.Do.M_is_band(cell_id)) {
                        return result;
                    }
                    // The first selected cell fixes the band; any later cell in another band
                    // returns false.
                    if ((var_band) == (-1)) {
                        var_band = (((C_Report.St_cell)(work_cell.Obj)).f_Band);
                    }
                    else
                        if ((var_band) != (((C_Report.St_cell)(work_cell.Obj)).f_Band)) {
                            return result;
                        }
                }
                switch (X_Dir)
                {
                    case 0:
                        result = var_band > 0;
                        break;
                    case 1:
                        result = var_band < (THIS.Do.M_count_bands() - 1);
                        break;
                }
            }
            finally
            {
                work_cell.Ref_dec_hard();
            }
            return result;
        }
        /// <summary>
        /// Runs M_do_update between M_Group(true) and M_Group(false) on the IDE source's undo
        /// stack, so the change, insert and delete records it makes sit inside one group.
        /// </summary>
        public virtual void M_update_construct() {
            THIS.hard_link.Count += 2;
            try {
                ((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
                THIS.Do.M_do_update();
                ((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Rewrites the report construct in the IDE source text. It finds the construct line and
        /// splits off a Band( clause written on that same line. It then finds where the parameter
        /// block starts and deletes each recognised property statement up to the closing '.'.
        /// Finally it runs M_generate_commands and passes F_o to M_Insert_lines at that spot. Every
        /// replaced, inserted or deleted line is recorded on the undo stack before the text
        /// changes.
        /// </summary>
        public virtual void M_do_update() {
            int construct_line = 0;
            string line_str = "";
            int temp = 0;
            string last_line = "";
            bool move_comment = false;
            int i = 0;
            int line_start = 0;
            string mask_str = "";
            int par_start = 0;
            bool is_comment = false;
            string temp3 = "";
            int pos_of_last_line = 0;
            int temp4 = 0;
            THIS.hard_link.Count += 2;
            try {
                try {
                    construct_line = THIS.Do.M_find_construct();
                    // A negative line means no construct was found; a localized message is shown
                    // and the text is left untouched.
                    if (construct_line < 0) {
                        THIS.Do.M_message(AL4.AL4_system.Localize_str[62 + C_Report_editor.First_localize_item] );
                        return;
                    }
                    line_str = (((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(construct_line));
                    // Looks for a Band( clause after the first colon. Example: for 'R: Band(1)'
                    // the tail trims to 'Band(1)'; cutting 'Band' leaves '(1)', which starts with
                    // '(', so move_comment becomes true.
                    temp = AL4.AL4_system.Find_str(line_str, ":");
                    if (temp >= 0) {
                        last_line = C_String_functions.M_Trim(AL4.AL4_system.Substring(line_str, temp + 1, line_str.Length - 1) );
                        if (C_String_functions.M_Starting(last_line, "Band" ) ) {
                            last_line = C_String_functions.M_Trim(AL4.AL4_system.Substring(last_line, "Band".Length, last_line.Length - 1) );
                            if ("(".Equals(AL4.AL4_system.Single_symbol(last_line, 0)))
                            {
                                move_comment = true;
                            }
                        }
                    }
                    if (move_comment ) 
                    {
                        // The untrimmed tail after the colon goes onto a new next line, and the
                        // construct line keeps everything up to and including the colon. Substring
                        // here takes an inclusive end index, so 'R: Band(1)' becomes 'R:' and '
                        // Band(1)'.
                        last_line = AL4.AL4_system.Substring(line_str, temp + 1, line_str.Length - 1) ;
                        ((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Change(construct_line, 0, line_str );
                        ((C_Ide_source)THIS.F_Ide_source_.Obj.write).F_Text.set_str(construct_line, AL4.AL4_system.Substring(line_str, 0, temp ) );
                        ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Insert(construct_line + 1, last_line );
                        ((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Insert(construct_line + 1, 0 );
                    }
                    // par_start will hold the first line of the parameter block. That is a '--'
                    // line containing 'CELL or 'BAND, a lone '.' line, or a line starting with
                    // Band, and each of these cases sets it and stops the scan.
                    par_start = -1;
                    int a_1 = construct_line + 1;
                    int b_1 = ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Count - 1;
                    for(i = a_1; i <= b_1; ++i) {
                        if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                            AL4.AL4_system.check_long_operation();
                        }
                        
                        line_str = ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i);
                        if (C_String_functions.M_Starting(C_String_functions.M_Trim(line_str), "--" ) ) {
                            if ((line_str.Contains("'CELL " )) || (line_str.Contains("'BAND " )) ) {
                                if (par_start >= 0) {
                                    break;
                                }
                                par_start = i;
                                break;
                            }
                        }
                        // The // comment is located in a masked copy of the line and cut off, so
                        // the later tests look only at code.
                        mask_str = C_Designer.M_Mask_strings(line_str);
                        temp = AL4.AL4_system.Find_str(mask_str, "//");
                        if (temp >= 0) {
                            line_str = C_String_functions.M_TrimR(AL4.AL4_system.Substring(line_str, 0, temp - 1) );
                        }
                        // A line ending in '.' that is not a lone '.' loses that dot in place,
                        // keeping any trailing comment, and a new '.' line is inserted after it.
                        // Example: 'Cell(1). // x' has code 'Cell(1).' of length 8. Characters
                        // 0..6 and 8..end are kept, giving 'Cell(1) // x'.
                        if (! (".").Equals(line_str)  && (".").Equals(AL4.AL4_system.Single_symbol(line_str, line_str.Length - 1) ) ) {
                            ((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Change(i, 0, ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i));
                            ((C_Ide_source)THIS.F_Ide_source_.Obj.write).F_Text.set_str(i, AL4.AL4_system.Substring(((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i), 0, line_str.Length - 2 ) + AL4.AL4_system.Substring(((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i), line_str.Length, ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i).Length - 1 ) );
                            ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Insert(i + 1, ".");
                            ((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Insert(i + 1, 0 );
                        }
                        if (".".Equals(line_str))
                        {
                            if (par_start >= 0) {
                                break;
                            }
                            par_start = i;
                            break;
                        }
                        if (C_String_functions.M_Starting(C_String_functions.M_Trim(line_str), "Band" ) ) {
                            if (par_start >= 0) {
                                break;
                            }
                            par_start = i;
                            break;
                        }
                    }
                    // No parameter block was found, so nothing is deleted or generated.
                    if (par_start < 0) {
                        return;
                    }
                    // line_start walks the block statement by statement; a deleted statement pulls
                    // the next one up to the same index, and a kept one advances line_start past
                    // its last line.
                    line_start = par_start;
                    int a_2 = temp;
                    int b_2 = ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Count;
                    for(i = a_2; i <= b_2; ++i) {
                        if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                            AL4.AL4_system.check_long_operation();
                        }
                        
                        // Only the line at line_start is examined each round; the counter i only
                        // bounds how many rounds run.
                        line_str = C_String_functions.M_Trim(((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(line_start) );
                        // is_comment marks a statement for deletion. That is a '--' line with a
                        // 'CELL or 'BAND marker, a call whose name before '(' is one of the listed
                        // property keywords, or a bare Show_pages_count line.
                        is_comment = false;
                        if (C_String_functions.M_Starting(line_str, "--" ) ) {
                            if ((line_str.Contains("'CELL " )) || (line_str.Contains("'BAND " )) ) {
                                is_comment = true;
                            }
                        }
                        mask_str = C_Designer.M_Mask_strings(line_str);
                        temp = AL4.AL4_system.Find_str(mask_str, "//");
                        if (temp >= 0) {
                            line_str = AL4.AL4_system.Substring(line_str, 0, temp - 1) ;
                            mask_str = AL4.AL4_system.Substring(mask_str, 0, temp - 1) ;
                        }
                        // The lone '.' that closes the construct ends the cleanup.
                        if (".".Equals(C_String_functions.M_Trim(line_str) ) ) {
                            break;
                        }
                        temp = AL4.AL4_system.Find_str(line_str, "(" );
                        if ((! is_comment ) && (temp >= 0) ) {
                            temp3 = C_String_functions.M_Trim(AL4.AL4_system.Substring(line_str, 0, temp - 1) );
                            if ((AL4.AL4_system.ArrayContains(new string[] {"Band"
                            ,"Band_borders"
                            ,"Cell"
                            ,"Border_sides"
                            ,"Margins"
                            ,"Wrapping"
                            ,"Align"
                            ,"Font"
                            ,"Colors"}, temp3) )) {
                                is_comment = true;
                            }
                        }
                        else
                            if ((! is_comment )
                        && ("Show_pages_count").Equals(C_String_functions.M_Trim(line_str) ) ) {
                                is_comment = true;
                            }
                        if (is_comment) {
                            // The whole statement, from line_start to the end line found by
                            // M_find_last_line, is deleted bottom-up with each line recorded on
                            // the undo stack first; line_start then points at the next statement.
                            pos_of_last_line = THIS.Do.M_find_last_line(line_start);
                            {
                                int a_3 = pos_of_last_line;
                                int b_3 = line_start;
                                for(temp4 = a_3; temp4 >= b_3; --temp4) {
                                    if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                                        AL4.AL4_system.check_long_operation();
                                    }
                                    
                                    ((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Delete(temp4, 0, ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(temp4));
                                    ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Delete(temp4);
                                }
                            }
                        }
                        else {
                            // Unrecognised statements stay, and the scan jumps to the line after
                            // their end.
                            pos_of_last_line = THIS.Do.M_find_last_line(line_start);
                            line_start = pos_of_last_line + 1;
                        }
                    }
                    // After generation an empty line is appended to F_o, and the cursor is set to
                    // column 0 of par_start, where the property block began, before M_Insert_lines
                    // receives F_o.
                    THIS.Do.M_generate_commands();
                    ((C_Report_editor)THIS.write).F_o.Add("");
                    ((C_Ide_source)THIS.F_Ide_source_.Obj.write).F_Y_pos = par_start;
                    ((C_Ide_source)THIS.F_Ide_source_.Obj.write).F_X_pos = 0;
                    ((C_Ide_al4)THIS.F_Ide_.Obj).Do.M_Insert_lines(THIS.F_Ide_source_, THIS.F_o);
                }
                catch (OutOfMemoryException exception)
                {
                AL4.AL4_system.Any_exception(exception);
                if (AL4.AL4_system.Recursion_counter > 1) {throw;}
                return;
                }
            }
            finally {THIS.hard_link.Ref_dec_hard();}
        }
        /// <summary>
        /// Finds the line that ends the statement starting at X_Start, or returns X_Start if none
        /// is found. A line ends the statement if its code, with any // comment removed, ends with
        /// ';' or '.'. It also ends it if it does not end with ',', '(' or '[' and the next line is
        /// non-empty and starts a new item. That is one of &lt; { [ ( . ;, '--', '&gt;&gt;',
        /// '==&gt;', a letter, or a character of ordinal 1280 or above. Example: 'Cell(1,' then
        /// '2);' returns X_Start+1 through the ';' rule.
        /// </summary>
        public virtual int M_find_last_line(int X_Start) {
            int result = 0;
            string line_str = "";
            string mask_str = "";
            int temp = 0;
            string next_line = "";
            int i = 0;
            result = X_Start;
            {
                int a_1 = X_Start;
                // The scan stops at Count-2 so that i+1 always names an existing line.
                int b_1 = ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Count - 2;
                for(i = a_1; i <= b_1; ++i) {
                    if ((AL4.AL4_system.global_activity_counter -= 1) < 0) {
                        AL4.AL4_system.check_long_operation();
                    }
                    
                    line_str = C_String_functions.M_TrimR(((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i) );
                    mask_str = C_Designer.M_Mask_strings(line_str);
                    // The comment position comes from the masked copy, and the raw line is cut to
                    // the masked code's right-trimmed length, so spaces before // are dropped as
                    // well.
                    temp = AL4.AL4_system.Find_str(mask_str, "//");
                    if (temp >= 0) {
                        mask_str = C_String_functions.M_TrimR(AL4.AL4_system.Substring(mask_str, 0, temp - 1) );
                        line_str = AL4.AL4_system.Substring(line_str, 0, mask_str.Length - 1) ;
                    }
                    line_str = C_String_functions.M_Trim(line_str);
                    if (";.".Contains(AL4.AL4_system.Single_symbol(line_str, line_str.Length - 1) ) ) {
                        result = i;
                        return result;
                    }
                    // A line ending in ',', '(' or '[' always continues, so only other endings
                    // look at the next line.
                    if (! ",([".Contains(AL4.AL4_system.Single_symbol(line_str, line_str.Length - 1) ) ) 
                    {
                        next_line = C_String_functions.M_TrimR(((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i + 1) );
                        mask_str = C_Designer.M_Mask_strings(next_line);
                        temp = AL4.AL4_system.Find_str(mask_str, "//");
                        if (temp >= 0) {
                            mask_str = C_String_functions.M_TrimR(AL4.AL4_system.Substring(mask_str, 0, temp - 1) );
                            next_line = AL4.AL4_system.Substring(next_line, 0, mask_str.Length - 1) ;
                        }
                        next_line = C_String_functions.M_Trim(next_line);
                        // An empty or comment-only next line settles nothing, and the scan moves
                        // on.
                        if (! "".Equals(next_line)  ) 
                        {
                            // Any one of these starts on the next line ends the statement here: a
                            // character from < { [ ( . ;, or '--', '>>' or '==>'.
                            if (! ((! "<{[(.;".Contains(AL4.AL4_system.Single_symbol(next_line, 0) ) ) 
                            && ((!AL4.AL4_system.ArrayContains(new string[] {"--"
                            ,">>"}, AL4.AL4_system.Substring(next_line, 0, 1) ) )
                            && (AL4.AL4_system.CompareSubstrWithStr(next_line, 0, 2, "==>") != 0) ) 
                            ) ) {
                                result = i;
                                return result;
                            }
                            // A next line starting with a letter (upper and lower case differ) or
                            // a character of ordinal 1280 or above also ends the statement here;
                            // digits and other symbols continue it.
                            if ((C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(next_line, 0)) ) >= (1280) || (! C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(next_line, 0) ).Equals(C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(next_line, 0) ) ) ) ) {
                                result = i;
                                return result;
                            }
                        }
                    }
                }
            }
            // Reached when the lines run out without an end; the result is still X_Start.
            return result;
        }
    }
} // end of namespace AL4_project
