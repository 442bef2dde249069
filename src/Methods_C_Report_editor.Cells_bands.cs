/*
 * Edits a report's cells and bands: it creates cells and bands, finds a band's first entry, runs
 * rubber-band selection, and drags selected cells to move or resize them. Cells and bands share
 * one list, F_All_cells, told apart by band number and M_is_band, and F_selected holds indices
 * into that list. A mouse move goes to exactly one of three actions: continuing a rubber
 * selection, moving with the left button, or resizing with the right. A mouse release ends a
 * rubber selection or, after a drag that changed something, calls M_update_construct once.
 * M_start_rubber_select must run first, since it fills F_rubber_band, F_was_sel and
 * F_rubber_start, which M_continue_selecting then reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;

namespace AL4_project {
	using S_any = AL4.Structure_any;
	public partial class Methods_C_Report_editor : Methods_C_Form {
		/// <summary>
		/// Appends a new cell with a fresh name and default geometry, and makes it the only
		/// selected entry. The name uses the prefix "A" and avoids the names of every existing
		/// entry, bands included, because bands sit in the same list. The band number is copied
		/// from the last entry of F_All_cells, so the new cell joins the band of whatever was
		/// appended last.
		/// </summary>
		public virtual void M_create_new_cell() {
			int v_i = 0;
			// Holds every existing name so M_unique_name can avoid them; the finally block clears
			// it.
			AL4.DynAStr v_used = new AL4.DynAStr();
			AL4.Ref_obj v_cell = C_Report.St_cell.New ();
			// One extra hard reference (counts go in twos) is taken on the editor here; the finally block gives
			// it back.
			THIS.hard_link.Count += 2; /* used, cell  */
			try {
				for (v_i = 0
				; v_i < ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count
				; v_i ++ ) {
					// The shared activity counter drops by one on every iteration, and
					// check_long_operation runs once it falls below zero; each loop in this file
					// repeats this step.
					if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
						AL4.AL4_system.check_long_operation();
					}
					v_used.Add(((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (v_i).Obj).f_Name ); /* DynArray.Auto_add */
				}
				AL4.AL4_object.Object_assign_hard (ref v_cell, C_Report.St_cell.New().Obj);
				((C_Report.St_cell) v_cell.Obj.write).f_Name = C_Report_editor.M_unique_name ("A", v_used); /* Create_new_cell */
				((C_Report.St_cell) v_cell.Obj.write).f_Band = ((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count -1).Obj).f_Band; /* Create_new_cell */
				// A new cell starts as a 40 by 20 box with border 1, border_ex 2, the borders
				// string "LRTB", wrap 1 and vertical alignment 2.
				AL4.AL4_object.Object_assign_hard (ref ((C_Report.St_cell) v_cell.Obj.write).f_Bounds, C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj.write).f_Width = 40.0;
				((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj.write).f_Height = 20.0;
				((C_Report.St_cell) v_cell.Obj.write).f_Border = 1.0;
				((C_Report.St_cell) v_cell.Obj.write).f_Border_ex = 2.0;
				((C_Report.St_cell) v_cell.Obj.write).f_Borders = "LRTB";
				// Only the left and right margins are set, to 4 each; the other margin fields keep
				// whatever St_margins.New gives.
				AL4.AL4_object.Object_assign_hard (ref ((C_Report.St_cell) v_cell.Obj.write).f_Margins, C_Report.St_margins.New().Obj);
				((C_Report.St_margins) ((C_Report.St_cell) v_cell.Obj).f_Margins.Obj.write).f_Left = 4.0;
				((C_Report.St_margins) ((C_Report.St_cell) v_cell.Obj).f_Margins.Obj.write).f_Right = 4.0;
				((C_Report.St_cell) v_cell.Obj.write).f_Wrap = 1;
				((C_Report.St_cell) v_cell.Obj.write).f_Vertical_align = 2;
				((C_Report_editor) THIS.hard_link.Obj.write).F_All_cells.Add(v_cell);
				((C_Report_editor) THIS.hard_link.Obj).F_selected.Clear (); /* Create_new_cell */
				((C_Report_editor) THIS.hard_link.Obj.write).F_selected.Add(((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count -1); /* Create_new_cell */
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* Create_new_cell */
				// These refresh calls come after the new cell is added at index Count-1 and
				// selected, so they read the updated list and selection.
				THIS.Do.M_fill_selector (); /* Create_new_cell */
				THIS.Do.M_select_by_current (); /* Create_new_cell */
				THIS.Do.M_update_construct (); /* Create_new_cell */
			} catch (OutOfMemoryException exc) {
				// Out-of-memory is reported through Any_exception. It is rethrown only when an
				// outer call shows on the recursion counter; otherwise the method returns, and
				// whatever steps already ran stay in effect.
				AL4.AL4_system.Any_exception (exc); /* Create_new_cell */
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					return;
				}
			} finally {
				// Runs on success, on the early return from the catch and on rethrow alike,
				// releasing the editor and the temporary cell references.
				THIS.hard_link.Ref_dec_hard();
				v_used.Clear();
				 v_cell .Ref_dec_hard();
			}
		}
		/// <summary>
		/// Appends a band entry to the list that also holds cells, named with the prefix "B" and
		/// numbered with the value of M_count_bands, which is read before the append. Unlike a new
		/// cell, it gets only height 20, border 1 and border_ex 2. The selection is emptied, not
		/// pointed at the new entry.
		/// </summary>
		public virtual void M_add_band() {
			int v_i = 0;
			AL4.DynAStr v_used = new AL4.DynAStr();
			AL4.Ref_obj v_band = C_Report.St_cell.New ();
			THIS.hard_link.Count += 2; /* used, band  */
			try {
				for (v_i = 0
				; v_i < ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count
				; v_i ++ ) {
					if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
						AL4.AL4_system.check_long_operation();
					}
					v_used.Add(((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (v_i).Obj).f_Name ); /* DynArray.Auto_add */
				}
				AL4.AL4_object.Object_assign_hard (ref v_band, C_Report.St_cell.New().Obj);
				((C_Report.St_cell) v_band.Obj.write).f_Name = C_Report_editor.M_unique_name ("B", v_used); /* Add_band */
				((C_Report.St_cell) v_band.Obj.write).f_Band = THIS.Do.M_count_bands ();
				AL4.AL4_object.Object_assign_hard (ref ((C_Report.St_cell) v_band.Obj.write).f_Bounds, C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect) ((C_Report.St_cell) v_band.Obj).f_Bounds.Obj.write).f_Height = 20.0;
				((C_Report.St_cell) v_band.Obj.write).f_Border = 1.0;
				((C_Report.St_cell) v_band.Obj.write).f_Border_ex = 2.0;
				((C_Report_editor) THIS.hard_link.Obj.write).F_All_cells.Add(v_band);
				((C_Report_editor) THIS.hard_link.Obj).F_selected.Clear (); /* Add_band */
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* Add_band */
				// F_selected is empty at this point, so these refreshes show no selected entry.
				THIS.Do.M_fill_selector (); /* Add_band */
				THIS.Do.M_select_by_current (); /* Add_band */
				THIS.Do.M_update_construct (); /* Add_band */
			} catch (OutOfMemoryException exc) {
				AL4.AL4_system.Any_exception (exc); /* Add_band */
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					return;
				}
			} finally {
				THIS.hard_link.Ref_dec_hard();
				v_used.Clear();
				 v_band .Ref_dec_hard();
			}
		}
		/// <summary>
		/// Linear search that returns the index of the first entry in F_All_cells whose band number
		/// equals X_Band, or -1 when none does. Example: with bands [0, 0, 1, 1] and X_Band 1,
		/// entries 0 and 1 fail the test and 2 is returned. Each entry is cloned into v_cell only
		/// to read f_Band, and the finally block releases v_cell on both return paths.
		/// </summary>
		public virtual int M_band_start(int X_Band) {
			int v_j = 0;
			AL4.Ref_obj v_cell = C_Report.St_cell.New ();
			try {
				for (v_j = 0
				; v_j < ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count
				; v_j ++ ) {
					if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
						AL4.AL4_system.check_long_operation();
					}
					AL4.AL4_object.Object_assign_hard (ref v_cell, ((S_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (v_j).Obj).Clone ().Obj);
					if (((C_Report.St_cell) v_cell.Obj).f_Band == X_Band) {
						return v_j;
					}
				}
				return -1;
			} finally {
				 v_cell .Ref_dec_hard();
			}
		}
		public virtual bool M_start_rubber_select() {
			int v_cell_i = 0;
			AL4.Ref_obj v_mouse = C_Geometry.St_point.New (),
			 v_paintbox_bounds = C_Geometry.St_rect.New (),
			 v_cell_bounds = C_Geometry.St_rect.New (),
			 v_band_bounds = C_Geometry.St_rect.New ();
			try {
				// F_current indexes the current entry in F_All_cells; when it is negative, no
				// rubber band starts and no state changes.
				if (((C_Report_editor) THIS.hard_link.Obj).F_current < 0) {
					
					return false;
				}
				((C_Report_editor) THIS.hard_link.Obj.write).F_rubber_band = ((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (((C_Report_editor) THIS.hard_link.Obj).F_current).Obj).f_Band; /* Start_rubber_select */
				((C_Report_editor) THIS.hard_link.Obj).F_was_sel.Clear (); /* Start_rubber_select */
				// Copies the selection into F_was_sel before it may be cleared, so
				// M_continue_selecting can rebuild from it on every move.
				for (int X_i = ((C_Report_editor) THIS.hard_link.Obj).F_selected.Count, v_i = 0
				; v_i < X_i; v_i ++ ) {
					v_cell_i = ((C_Report_editor) THIS.hard_link.Obj).F_selected.get_int (v_i);
					if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
						AL4.AL4_system.check_long_operation();
					}
					((C_Report_editor) THIS.hard_link.Obj.write).F_was_sel.Add (v_cell_i); /* DynArray.Auto_add */
				}
				// In replace mode the old selection is dropped now; in add mode it stays and
				// F_was_sel mirrors it.
				if (!((C_Report_editor) THIS.hard_link.Obj).F_select_add) {
					((C_Report_editor) THIS.hard_link.Obj).F_selected.Clear ();
				}
				AL4.AL4_object.Object_assign_hard (ref v_mouse, THIS.Do.M_mouse().Obj); /* Start_rubber_select */
				AL4.AL4_object.Object_assign_hard (ref v_paintbox_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Start_rubber_select */
				// v_paintbox_bounds and v_cell_bounds both come from the paintbox's M_Bounds, so
				// the offset below uses the paintbox's own X and Y.
				AL4.AL4_object.Object_assign_hard (ref v_cell_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Start_rubber_select */
				// Turns the mouse position into paintbox-local coordinates by subtracting the
				// paintbox location. Example: mouse (150, 90) with the paintbox at (100, 50) gives
				// a start of (50, 40).
				AL4.AL4_object.Object_assign_hard (ref ((C_Report_editor) THIS.hard_link.Obj.write).F_rubber_start, C_Geometry.M_Offset_pt (v_mouse, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_paintbox_bounds.Obj).f_Loc.Obj).f_X, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_cell_bounds.Obj).f_Loc.Obj).f_Y).Obj); /* Start_rubber_select */
				// The band area is the f_Bounds0 of the first entry that carries the current
				// cell's band number, as found by M_band_start.
				AL4.AL4_object.Object_assign_hard (ref v_band_bounds, ((S_any) ((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (THIS.Do.M_band_start (((C_Report_editor) THIS.hard_link.Obj).F_rubber_band)).Obj).f_Bounds0.Obj).Clone ().Obj); /* Start_rubber_select */
				// A press outside that area starts nothing. By now F_rubber_band and F_was_sel are
				// already set and, outside add mode, F_selected is already empty, and the false
				// result leaves them that way.
				if (!C_Geometry.M_Contains (v_band_bounds, ((C_Report_editor) THIS.hard_link.Obj).F_rubber_start)) { /* Start_rubber_select */
					return false;
				}
				
				// The end point starts as a copy of the start, so the rubber rectangle has zero
				// size until the next mouse move.
				AL4.AL4_object.Object_assign_hard (ref ((C_Report_editor) THIS.hard_link.Obj.write).F_rubber_end, ((S_any) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_start.Obj).Clone ().Obj); /* Start_rubber_select */
				((C_Report_editor) THIS.hard_link.Obj.write).F_rubber_active = true;
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* Start_rubber_select */
				
				return true;
			} catch (OutOfMemoryException exc) {
				AL4.AL4_system.Any_exception (exc); /* Start_rubber_select */
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					// At the top level, out-of-memory reports false, just like a refused start.
					return false;
				}
			} finally {
				 v_mouse .Ref_dec_hard();
				v_paintbox_bounds.Ref_dec_hard();
				v_cell_bounds.Ref_dec_hard();
				v_band_bounds.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Clears F_mode_select and sets the background of F_Select_area and F_Add_to_select to
		/// system color 4. F_selected keeps what the last M_continue_selecting produced, since
		/// nothing here touches it. Clearing F_rubber_active is what sends later mouse moves back
		/// to moving or resizing.
		/// </summary>
		public virtual void M_end_rubber_select() {
			((C_Report_editor) THIS.hard_link.Obj.write).F_mode_select = false;
			((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Select_area.Obj).Do.M_Set_background (C_Canvas.M_System_color (4)); /* End_rubber_select */
			((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Add_to_select.Obj).Do.M_Set_background (C_Canvas.M_System_color (4)); /* End_rubber_select */
			((C_Report_editor) THIS.hard_link.Obj.write).F_rubber_active = false;
			((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* End_rubber_select */
		}
		/// <summary>
		/// Without Ctrl, this rebuilds the whole selection from the rubber rectangle on each mouse
		/// move instead of adding to the last result, so shrinking the rectangle drops cells it no
		/// longer covers.
		/// </summary>
		public virtual void M_continue_selecting() {
			AL4.Ref_obj v_mouse = C_Geometry.St_point.New (),
			 v_paintbox_bounds = C_Geometry.St_rect.New (),
			 v_rubber = C_Geometry.St_rect.New (),
			 v_cell_bounds = C_Geometry.St_rect.New ();
			bool v_ctrl = false;
			int v_sel_i = 0;
			THIS.hard_link.Count += 2; /* mouse, paintbox_bounds  */
			try {
				AL4.AL4_object.Object_assign_hard (ref v_mouse, THIS.Do.M_mouse().Obj); /* Continue_selecting */
				AL4.AL4_object.Object_assign_hard (ref v_paintbox_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Continue_selecting */
				AL4.AL4_object.Object_assign_hard (ref v_cell_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Continue_selecting */
				// F_rubber_end gets the same paintbox-local conversion as F_rubber_start.
				AL4.AL4_object.Object_assign_hard (ref ((C_Report_editor) THIS.hard_link.Obj.write).F_rubber_end, C_Geometry.M_Offset_pt (v_mouse, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_paintbox_bounds.Obj).f_Loc.Obj).f_X, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_cell_bounds.Obj).f_Loc.Obj).f_Y).Obj); /* Continue_selecting */
				AL4.AL4_object.Object_assign_hard (ref v_rubber, C_Geometry.St_rect.New().Obj);
				// Normalises the two corners into a rectangle with non-negative size. Example:
				// start (50, 40) and end (20, 70) give location (20, 40), width 30 and height 30.
				AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect) v_rubber.Obj.write).f_Loc, C_Geometry.M_Pt (C_Sorting.M_Minimum_of_two_real_values (((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_start.Obj).f_X, ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_end.Obj).f_X), C_Sorting.M_Minimum_of_two_real_values (((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_start.Obj).f_Y, ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_end.Obj).f_Y)).Obj); /* Continue_selecting */
				((C_Geometry.St_rect) v_rubber.Obj.write).f_Width = C_Mathematics.M_Absolute_number (((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_end.Obj).f_X - ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_start.Obj).f_X); /* Continue_selecting */
				((C_Geometry.St_rect) v_rubber.Obj.write).f_Height = C_Mathematics.M_Absolute_number (((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_end.Obj).f_Y - ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_rubber_start.Obj).f_Y); /* Continue_selecting */
				// Ctrl is read from the editor's stored key info, not from the mouse event.
				v_ctrl = ((C_Form.St_key_info) ((C_Report_editor) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl; /* Continue_selecting */
				if (!v_ctrl) {
					((C_Report_editor) THIS.hard_link.Obj).F_selected.Clear (); /* Continue_selecting */
				}
				// Add mode restores the snapshot taken at rubber start and skips indices already
				// present, so no index appears twice.
				if (((C_Report_editor) THIS.hard_link.Obj).F_select_add) {
					for (int X_i = ((C_Report_editor) THIS.hard_link.Obj).F_was_sel.Count, v_j = 0
					; v_j < X_i; v_j ++ ) {
						v_sel_i = ((C_Report_editor) THIS.hard_link.Obj).F_was_sel.get_int (v_j);
						if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
							AL4.AL4_system.check_long_operation();
						}
						if (!((C_Report_editor) THIS.hard_link.Obj).F_selected.Contains (v_sel_i)) {
							((C_Report_editor) THIS.hard_link.Obj.write).F_selected.Add (v_sel_i); /* DynArray.Auto_add */
						}
					}
				}
				// Walks every entry by index, so hits are stored as indices into F_All_cells.
				for (int X_j = ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count - 1, v_i = 0
				; v_i <= X_j; v_i ++ ) {
					if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
						AL4.AL4_system.check_long_operation();
					}
					// Band entries are never picked by the rubber band.
					if (THIS.Do.M_is_band (v_i)) {
						continue; /*for*/
					}
					// A cell counts as a hit only if it is in the band where the rubber started
					// and its f_Bounds0 intersects the rectangle.
					if (((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (v_i).Obj).f_Band != ((C_Report_editor) THIS.hard_link.Obj).F_rubber_band || !C_Report_editor.M_intersected (v_rubber, ((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (v_i).Obj).f_Bounds0)) {
						continue; /*for*/
					}
					// Without Ctrl, a hit is added unless it is already selected, in which case it
					// is removed, so in add mode a hit toggles against the restored snapshot.
					// Example: snapshot {3}, add mode, hits 3 and 5: the list is cleared, refilled
					// to {3}, then 3 is removed and 5 added, giving {5}. With Ctrl, every hit is
					// removed from a list that was not cleared.
					if (!v_ctrl && !((C_Report_editor) THIS.hard_link.Obj).F_selected.Contains (v_i)) {
						((C_Report_editor) THIS.hard_link.Obj.write).F_selected.Add (v_i); /* DynArray.Auto_add */
					} else {
						((C_Report_editor) THIS.hard_link.Obj).F_selected.Remove (v_i);
					}
				}
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* Continue_selecting */
			} catch (OutOfMemoryException exc) {
				AL4.AL4_system.Any_exception (exc); /* Continue_selecting */
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					return;
				}
			} finally {
				 v_mouse .Ref_dec_hard();
				v_paintbox_bounds.Ref_dec_hard();
				v_rubber.Ref_dec_hard();
				v_cell_bounds.Ref_dec_hard();
				THIS.hard_link.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Releasing either button clears both drag flags and repaints. Rubber selection is checked
		/// first and returns early, leaving F_cells_moved untouched. Otherwise a drag that changed
		/// positions or sizes triggers one M_update_construct, and the flag is reset so the next
		/// release does not repeat it.
		/// </summary>
		public override void M_mouse_up() {
			// The check runs before the counter is raised and outside the try, so a refused call
			// neither raises nor lowers it; on every other path the finally block lowers it again,
			// early return included.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			THIS.hard_link.Count += 2; /* hard_link, mouse  */
			try {
				((C_Report_editor) THIS.hard_link.Obj.write).F_lmb_down = false;
				((C_Report_editor) THIS.hard_link.Obj.write).F_rmb_down = false;
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* AL4_Editor button up */
				if (((C_Report_editor) THIS.hard_link.Obj).F_rubber_active) {
					THIS.Do.M_end_rubber_select (); /* AL4_Editor button up */
					return;
				}
				if (((C_Report_editor) THIS.hard_link.Obj).F_cells_moved) {
					((C_Report_editor) THIS.hard_link.Obj.write).F_cells_moved = false;
					THIS.Do.M_update_construct (); /* AL4_Editor button up */
				}
			} catch (AL4.TooDeepRecursionException exc) {
				// The counter still includes this call here, so a value above 1 means an outer
				// call exists and the exception is passed up; at the outermost level it is only
				// reported.
				AL4.AL4_system.Any_exception (exc); /* AL4_Editor button up */
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					return;
				}
			} finally {
				THIS.hard_link.Ref_dec_hard();
				AL4.AL4_system.Recursion_counter --;
			}
		}
		/// <summary>
		/// Sends the move to one action in priority order: an active rubber selection first, then a
		/// left-button drag that moves the selection, then a right-button drag that resizes it.
		/// With no rubber band and neither button flag set, nothing happens.
		/// </summary>
		public override void M_mouse_move() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			THIS.hard_link.Count += 2; /* hard_link, mouse  */
			try {
				if (((C_Report_editor) THIS.hard_link.Obj).F_rubber_active) {
					THIS.Do.M_continue_selecting ();
					return;
				}
				if (((C_Report_editor) THIS.hard_link.Obj).F_lmb_down) {
					THIS.Do.M_move_cells ();
					return;
				}
				if (((C_Report_editor) THIS.hard_link.Obj).F_rmb_down) {
					THIS.Do.M_resize_cells ();
				}
			} catch (AL4.TooDeepRecursionException exc) {
				AL4.AL4_system.Any_exception (exc); /* AL4_Editor mouse move */
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				} else {
					return;
				}
			} finally {
				THIS.hard_link.Ref_dec_hard();
				AL4.AL4_system.Recursion_counter --;
			}
		}
		/// <summary>
		/// Moves each selected cell to its stored starting location plus the grid-snapped mouse
		/// offset from F_mdown. The offset is added to F_bounds_sel, not to the current location,
		/// so repeated move events do not build up. F_bounds_sel is read at the same position v_i
		/// as F_selected, so it must hold an entry for each selected position, in the same order.
		/// </summary>
		public virtual void M_move_cells() {
			AL4.Ref_obj v_mouse = C_Geometry.St_point.New (),
			 v_paintbox_bounds = C_Geometry.St_rect.New (),
			 v_cell = C_Report.St_cell.New (),
			 v_band_bounds = C_Geometry.St_rect.New (),
			 v_pp = C_Geometry.St_point.New ();
			int v_j = 0;
			double v_dx = 0.0;
			double v_dy = 0.0;
			try {
				AL4.AL4_object.Object_assign_hard (ref v_mouse, THIS.Do.M_mouse().Obj); /* Move_cells */
				AL4.AL4_object.Object_assign_hard (ref v_paintbox_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Move_cells */
				AL4.AL4_object.Object_assign_hard (ref v_band_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Move_cells */
				// Converts the mouse to paintbox-local coordinates, the same way as the
				// rubber-band points.
				AL4.AL4_object.Object_assign_hard (ref v_mouse, C_Geometry.M_Offset_pt (v_mouse, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_paintbox_bounds.Obj).f_Loc.Obj).f_X, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_band_bounds.Obj).f_Loc.Obj).f_Y).Obj); /* Move_cells */
				for (int X_i = ((C_Report_editor) THIS.hard_link.Obj).F_selected.Count, v_i = 0
				; v_i < X_i; v_i ++ ) {
					v_j = ((C_Report_editor) THIS.hard_link.Obj).F_selected.get_int (v_i);
					if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
						AL4.AL4_system.check_long_operation();
					}
					// The cell is edited through a clone, which is stored back with set_obj at the
					// end of the iteration.
					AL4.AL4_object.Object_assign_hard (ref v_cell, ((S_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (v_j).Obj).Clone ().Obj); /* Move_cells */
					v_dx = ((C_Geometry.St_point) v_mouse.Obj).f_X - ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_mdown.Obj).f_X;
					v_dy = ((C_Geometry.St_point) v_mouse.Obj).f_Y - ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_mdown.Obj).f_Y;
					// Snaps the offset to a whole number of grid steps. Example: grid 5 and raw
					// offset 12 give 12 / 5 = 2.4, taken as 2 steps, so the cell moves 10.
					v_dx = AL4.AL4_system.RealAsInt(AL4.AL4_system.Safe_div(v_dx, ((C_Report_editor) THIS.hard_link.Obj).F_grid)) * ((C_Report_editor) THIS.hard_link.Obj).F_grid; /* Move_cells */
					v_dy = AL4.AL4_system.RealAsInt(AL4.AL4_system.Safe_div(v_dy, ((C_Report_editor) THIS.hard_link.Obj).F_grid)) * ((C_Report_editor) THIS.hard_link.Obj).F_grid; /* Move_cells */
					// Keeps the location from before this event so the check below can detect a
					// real change.
					AL4.AL4_object.Object_assign_hard (ref v_pp, ((S_any) ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Loc.Obj).Clone ().Obj); /* Move_cells */
					((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Loc.Obj.write).f_X = ((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Report_editor) THIS.hard_link.Obj).F_bounds_sel.get_obj (v_i).Obj).f_Loc.Obj).f_X + v_dx;
					((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Report_editor) THIS.hard_link.Obj).F_bounds_sel.get_obj (v_i).Obj).f_Loc.Obj).f_Y + v_dy;
					// F_cells_moved is set only when the location differs beyond M_Almost_eq, and
					// this method never resets it; mouse-up reads it to decide on
					// M_update_construct.
					if (!C_Mathematics.M_Almost_eq (((C_Geometry.St_point) v_pp.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X) || !C_Mathematics.M_Almost_eq (((C_Geometry.St_point) v_pp.Obj).f_Y, ((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y)) {
						((C_Report_editor) THIS.hard_link.Obj.write).F_cells_moved = true;
					}
					((C_Report_editor) THIS.hard_link.Obj.write).F_All_cells.set_obj (v_j, ((S_any) v_cell.Obj).Clone ());
				}
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* Move_cells */
				// The test is F_current >= 0, so any current cell, including index 0, is re-synced here.
				if (((C_Report_editor) THIS.hard_link.Obj).F_current >= 0) {
					THIS.Do.M_select_by_current (); /* Move_cells */
				}
			} finally {
				 v_mouse .Ref_dec_hard();
				v_paintbox_bounds.Ref_dec_hard();
				v_cell.Ref_dec_hard();
				v_band_bounds.Ref_dec_hard();
				 v_pp .Ref_dec_hard();
			}
		}
		/// <summary>
		/// Follows the same flow as moving, but adds the snapped offset to each cell's stored width
		/// and height from F_bounds_sel and leaves its location unchanged. Nothing here bounds the
		/// result, so dragging left by more than the stored width gives a negative width.
		/// </summary>
		public virtual void M_resize_cells() {
			AL4.Ref_obj v_mouse = C_Geometry.St_point.New (),
			 v_paintbox_bounds = C_Geometry.St_rect.New (),
			 v_cell = C_Report.St_cell.New (),
			 v_band_bounds = C_Geometry.St_rect.New (),
			 v_pp = C_Geometry.St_point.New ();
			int v_j = 0;
			double v_dx = 0.0;
			double v_dy = 0.0;
			double v_old_width = 0.0;
			double v_old_height = 0.0;
			try {
				AL4.AL4_object.Object_assign_hard (ref v_mouse, THIS.Do.M_mouse().Obj); /* Resize_cells */
				AL4.AL4_object.Object_assign_hard (ref v_paintbox_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Resize_cells */
				AL4.AL4_object.Object_assign_hard (ref v_band_bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds ().Obj); /* Resize_cells */
				AL4.AL4_object.Object_assign_hard (ref v_mouse, C_Geometry.M_Offset_pt (v_mouse, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_paintbox_bounds.Obj).f_Loc.Obj).f_X, - ((C_Geometry.St_point) ((C_Geometry.St_rect) v_band_bounds.Obj).f_Loc.Obj).f_Y).Obj); /* Resize_cells */
				for (int X_i = ((C_Report_editor) THIS.hard_link.Obj).F_selected.Count, v_i = 0
				; v_i < X_i; v_i ++ ) {
					v_j = ((C_Report_editor) THIS.hard_link.Obj).F_selected.get_int (v_i);
					if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1)) < 0) {
						AL4.AL4_system.check_long_operation();
					}
					AL4.AL4_object.Object_assign_hard (ref v_cell, ((S_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj (v_j).Obj).Clone ().Obj); /* Resize_cells */
					v_dx = ((C_Geometry.St_point) v_mouse.Obj).f_X - ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_mdown.Obj).f_X;
					v_dy = ((C_Geometry.St_point) v_mouse.Obj).f_Y - ((C_Geometry.St_point) ((C_Report_editor) THIS.hard_link.Obj).F_mdown.Obj).f_Y;
					// Same grid snap as in moving. Example: grid 10 and raw offset 31 give 3.1,
					// taken as 3 steps, which adds 30.
					v_dx = AL4.AL4_system.RealAsInt(AL4.AL4_system.Safe_div(v_dx, ((C_Report_editor) THIS.hard_link.Obj).F_grid)) * ((C_Report_editor) THIS.hard_link.Obj).F_grid; /* Resize_cells */
					v_dy = AL4.AL4_system.RealAsInt(AL4.AL4_system.Safe_div(v_dy, ((C_Report_editor) THIS.hard_link.Obj).F_grid)) * ((C_Report_editor) THIS.hard_link.Obj).F_grid; /* Resize_cells */
					// The old size is read from the clone before the update, so the test below
					// compares against the size current at this event.
					v_old_width = ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Width;
					v_old_height = ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Height;
					((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj.write).f_Width = ((C_Geometry.St_rect) ((C_Report_editor) THIS.hard_link.Obj).F_bounds_sel.get_obj (v_i).Obj).f_Width + v_dx;
					((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj.write).f_Height = ((C_Geometry.St_rect) ((C_Report_editor) THIS.hard_link.Obj).F_bounds_sel.get_obj (v_i).Obj).f_Height + v_dy;
					// Resizing uses F_cells_moved as its change flag too, so mouse-up treats a
					// resize like a move.
					if (!C_Mathematics.M_Almost_eq (v_old_width, ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Width) || !C_Mathematics.M_Almost_eq (v_old_height, ((C_Geometry.St_rect) ((C_Report.St_cell) v_cell.Obj).f_Bounds.Obj).f_Height)) {
						((C_Report_editor) THIS.hard_link.Obj.write).F_cells_moved = true;
					}
					((C_Report_editor) THIS.hard_link.Obj.write).F_All_cells.set_obj (v_j, ((S_any) v_cell.Obj).Clone ());
				}
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all (); /* Resize_cells */
				// The same >= 0 test as in moving: index 0 is included.
				if (((C_Report_editor) THIS.hard_link.Obj).F_current >= 0) {
					THIS.Do.M_select_by_current (); /* Resize_cells */
				}
			} finally {
				 v_mouse .Ref_dec_hard();
				v_paintbox_bounds.Ref_dec_hard();
				v_cell.Ref_dec_hard();
				v_band_bounds.Ref_dec_hard();
				 v_pp .Ref_dec_hard();
			}
		}
	}
}
