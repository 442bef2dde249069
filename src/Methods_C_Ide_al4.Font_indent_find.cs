/*
 * Editor commands for the IDE form: applying a font, indenting or unindenting selected lines,
 * joining a multi-line selection into one compact line or splitting a long-comment line, opening
 * the find, replace and go-to dialogs, toggling the case of a selection's first letter, and
 * starting or stopping macro recording. Text edits work on the source object returned by
 * M_Current_source. Multi-line edits record each changed line in that source's undo stack inside
 * one group, so one undo reverts the whole command, then call M_highlight_changed. Dialogs are
 * created lazily, held by hard-referenced fields, given weak back-links to the screen and this
 * form, and constructed before use. Find and replace share M_prepare_to_find, which seeds the
 * search box from the selection or the word at the caret and then puts caret and selection back as
 * they were.
 */
using System;
using AL4;
namespace AL4_project {
	public partial class Methods_C_Ide_al4 : Methods_C_Form {
		/// <summary>
		/// Stores the new size on the IDE and pushes it to the F_Words listbox and the F_Edit
		/// painter. Line height comes from M_size_by_font, then the painter gets the current
		/// source's line count and caret line and is fully invalidated, so every line is redrawn at
		/// the new height. F_Last_Y_pos_caret is set to -1 first, which clears the source's
		/// remembered caret line before the layout changes.
		/// </summary>
		public virtual void M_apply_font_size(double X_New_f) {
			((C_Ide_source)THIS.Do.M_Current_source().Obj.write).F_Last_Y_pos_caret=-1;
			((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_size=X_New_f;
			((C_Listbox) ((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Set_font_size(((C_Ide_al4)THIS.hard_link.Obj).F_Font_size);
			((C_Paint_lines) ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_line_height(THIS.Do.M_size_by_font(((C_Ide_al4)THIS.hard_link.Obj).F_Font_size));
			((C_Paint_lines) ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(((C_Ide_source) ((C_Ide_al4)THIS.hard_link.Obj).Do.M_Current_source().Obj).F_Text.Count);
			((C_Paint_lines) ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source) ((C_Ide_al4)THIS.hard_link.Obj).Do.M_Current_source().Obj).F_Y_pos);
			((C_Paint_lines) ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
			;
		}
		public virtual void M_select_font() {
			// Raises this object's hard reference count for the duration of the call; the finally
			// block releases it through Ref_dec_hard, even if the modal dialog throws.
			THIS.hard_link.Count+=2;
			try {
				// A new C_Select_font is created on every call and replaces any earlier one in
				// F_Dialog_font, which holds the hard reference. The dialog only gets weak links
				// back to this IDE and to the screen.
				AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Dialog_font, C_Select_font.New().Obj);
				AL4_object.Object_assign_weak(ref ((C_Select_font) ((C_Ide_al4)THIS.hard_link.Obj).F_Dialog_font.Obj.write).F_Ide_, THIS.hard_link.Obj);
				AL4_object.Object_assign_weak(ref ((C_Select_font) ((C_Ide_al4)THIS.hard_link.Obj).F_Dialog_font.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
				((C_Select_font) ((C_Ide_al4)THIS.hard_link.Obj).F_Dialog_font.Obj).Do.CONSTRUCT();
				// CONSTRUCT runs once the back-links are in place. M_Show_modal then runs the
				// dialog with this object's link, and its return value is handed to M_answer.
				THIS.Do.M_answer(((C_Select_font) ((C_Ide_al4)THIS.hard_link.Obj).F_Dialog_font.Obj).Do.M_Show_modal(THIS.hard_link));
				;
				;
			} finally {
				;
				THIS.hard_link.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Takes column 0 of the selected row in the font dialog's list as the new F_Font_name. It
		/// then reapplies the unchanged F_Font_size through M_apply_font_size, which reruns the
		/// same layout and repaint steps as a size change.
		/// </summary>
		public virtual void M_Font_selected() {
			((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_name=((C_Listbox)((C_Select_font) ((C_Ide_al4)THIS.hard_link.Obj).F_Dialog_font.Obj).F_List.Obj).Do.M_Get_item(((C_Listbox)((C_Select_font) ((C_Ide_al4)THIS.hard_link.Obj).F_Dialog_font.Obj).F_List.Obj).Do.M_Get_sel(), 0);
			THIS.Do.M_apply_font_size(((C_Ide_al4)THIS.hard_link.Obj).F_Font_size);
			;
		}
		/// <summary>
		/// Indents (X_Left false) or unindents (X_Left true) each line from F_Y_start to F_Y_end.
		/// An X_K of a single space means one space per step; any other value means a tab.
		/// </summary>
		public virtual void M_indentation(string X_K, bool X_Left) {
			Ref_obj La=C_Ide_source.NoneObj_C_Ide_source.hard_link;
			bool Lr_string=false;
			int Li_y=0;
			string Ls_line="";
			int Li_sp=0;
			int Li_tmp=0;
			string Ls_r="";
			string Ls_l="";
			string Ls_space="";
			int Li_t=0;
			THIS.hard_link.Count+=2;
			try {
				// La holds a hard reference to the current source for the whole edit; it is
				// released together with this object's extra reference in finally.
				AL4_object.Object_assign_hard(ref La, THIS.Do.M_Current_source().Obj);
				((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Group(true);
				// String mode is decided once, from the first selected line only. It is on when
				// that line, after leading whitespace is trimmed, starts with a double quote or
				// with two single quotes. It then applies to every line that starts the same way,
				// through the quote-aware branches below.
				Lr_string=C_String_functions.M_Starting(C_String_functions.M_TrimL(((C_Ide_source)La.Obj).F_Text.get_str(((C_Ide_source)La.Obj).F_Y_start)), "\"");
				Lr_string=Lr_string||C_String_functions.M_Starting(C_String_functions.M_TrimL(((C_Ide_source)La.Obj).F_Text.get_str(((C_Ide_source)La.Obj).F_Y_start)), "\'\'");
				// The loop covers F_Y_start through F_Y_end inclusive.
				for (int forlimit=((C_Ide_source)La.Obj).F_Y_end+1, _for=((C_Ide_source)La.Obj).F_Y_start; _for<forlimit; _for++) {
					// Decrementing the global activity counter lets check_long_operation run
					// periodically during long loops; every loop in these methods does the same.
					if (--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
					Li_y=_for;
					if (Li_y==((C_Ide_source)La.Obj).F_Y_end&&((C_Ide_source)La.Obj).F_X_end<0) break;
					// The original line is recorded with M_Change before it is rewritten, so undo
					// restores it.
					Ls_line=((C_Ide_source)La.Obj).F_Text.get_str(Li_y);
					((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Change(Li_y, ((C_Ide_source)La.Obj).F_X_pos, Ls_line);
					Li_sp=0;
					// Counts leading spaces, stopping at the first non-space and at most four: "
					// x" gives Li_sp 4, and "  x" gives 2.
					for (int forlimit2=3+1, _for2=0; _for2<forlimit2; _for2++) {
						if (--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
						Li_tmp=_for2;
						if (!" ".Equals(AL4_system.Single_symbol(Ls_line, Li_tmp))) break;
						Li_sp=Li_sp+1;
					}
					// Space unindent: one space is removed per line.
					if (X_Left&&" ".Equals(X_K)) {
						// In string mode, a line beginning with a double quote loses one space,
						// via M_delete_1_space_at_end, from the segment that reaches the quote;
						// the rest of the line is appended unchanged.
						if (Lr_string&&C_String_functions.M_Starting(C_String_functions.M_TrimL(Ls_line), "\"")) {
							Ls_r=AL4_system.Substring(Ls_line, 0, AL4_system.Find_str(Ls_line, "\""));
							Ls_l=AL4_system.Substring(Ls_line, Ls_r.Length+1, Ls_line.Length-1);
							Ls_line=C_Ide_al4.M_delete_1_space_at_end(Ls_r+AL4_system.Single_symbol(Ls_line, Ls_r.Length))+Ls_l;
						}
						else if (Lr_string&&C_String_functions.M_Starting(C_String_functions.M_TrimL(Ls_line), "\'\'")) {
							Ls_r=AL4_system.Substring(Ls_line, 0, AL4_system.Find_str(Ls_line, "\'\'")+1);
							Ls_l=AL4_system.Substring(Ls_line, Ls_r.Length+1, Ls_line.Length-1);
							Ls_line=C_Ide_al4.M_delete_1_space_at_end(Ls_r+AL4_system.Single_symbol(Ls_line, Ls_r.Length))+Ls_l;
						}
						else {
							// Otherwise one space is removed from the end of the leading
							// whitespace that M_first_sp returns, and the rest of the line follows
							// it.
							Ls_space=C_Ide_al4.M_first_sp(Ls_line);
							Ls_line=C_Ide_al4.M_delete_1_space_at_end(Ls_space)+AL4_system.Substring(Ls_line, Ls_space.Length, Ls_line.Length-1);
						}
					}
					else if (X_Left) {
						// Tab unindent: a leading tab is dropped; otherwise the up to four leading
						// spaces counted in Li_sp are dropped, so "      x" becomes "  x".
						if ("\t".Equals(AL4_system.Single_symbol(Ls_line, 0))) Ls_line=AL4_system.Substring(Ls_line, 1, Ls_line.Length-1);
						else Ls_line=AL4_system.Substring(Ls_line, Li_sp, Ls_line.Length-1);
					}
					else if (!X_Left&&" ".Equals(X_K)&&Lr_string!=false&&C_String_functions.M_Starting(C_String_functions.M_TrimL(Ls_line), "\"")) {
						// Space indent in string mode: the text up to the quote, plus the run of
						// leading tabs that M_count_1st_tabs finds in what follows, is kept as it
						// is, and one space is inserted after it.
						Ls_space=AL4_system.Substring(Ls_line, 0, AL4_system.Find_str(Ls_line, "\""));
						Ls_line=AL4_system.Substring(Ls_line, Ls_space.Length, Ls_line.Length-1);
						Li_t=C_Ide_al4.M_count_1st_tabs(Ls_line);
						Ls_space=Ls_space+AL4_system.Substring(Ls_line, 0, Li_t-1);
						Ls_line=Ls_space+" "+AL4_system.Substring(Ls_line, Li_t, Ls_line.Length-1);
					}
					else if (!X_Left&&" ".Equals(X_K)&&Lr_string!=false&&C_String_functions.M_Starting(C_String_functions.M_TrimL(Ls_line), "\'\'")) {
						// Same as the double-quote case, using the two-single-quote marker.
						Ls_space=AL4_system.Substring(Ls_line, 0, AL4_system.Find_str(Ls_line, "\'\'")+1);
						Ls_line=AL4_system.Substring(Ls_line, Ls_space.Length, Ls_line.Length-1);
						Li_t=C_Ide_al4.M_count_1st_tabs(Ls_line);
						Ls_space=Ls_space+AL4_system.Substring(Ls_line, 0, Li_t-1);
						Ls_line=Ls_space+" "+AL4_system.Substring(Ls_line, Li_t, Ls_line.Length-1);
					}
					else if (!X_Left&&" ".Equals(X_K)) {
						// Plain space indent: one space goes right after the existing leading
						// whitespace, so the indent grows by one column and the rest of the line
						// is unchanged.
						Ls_space=C_Ide_al4.M_first_sp(Ls_line);
						Ls_line=Ls_space+" "+AL4_system.Substring(Ls_line, Ls_space.Length, Ls_line.Length-1);
					}
					else {
						// Tab indent: a tab character (code 9) is prepended.
						Ls_line=((char)9)+Ls_line;
					}
					((C_Ide_source)La.Obj.write).F_Text.set_str(Li_y, Ls_line);
				}
				((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Group(false);
				// After the undo group closes, highlighting is refreshed for the changed source,
				// the current header tab is set highlighted, and the editor is redrawn.
				THIS.Do.M_highlight_changed(La);
				((C_Paint_tabs) ((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Set_highlight(((C_Paint_tabs) ((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current, true);
				((C_Paint_lines) ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
				;
			} catch (System.OutOfMemoryException VAR1) {
				// Out-of-memory is reported through Any_exception and swallowed; it is rethrown
				// only when Recursion_counter is above 1.
				AL4_system.Any_exception(VAR1);
				if (AL4_system.Recursion_counter>1) throw;
			} finally {
				THIS.hard_link.Ref_dec_hard();
				La.Ref_dec_hard();
			}
		}
		/// <summary>
		/// With a selection spanning more than one line, joins it into one compacted line. With no
		/// multi-line selection and the caret line inside a long comment, splits that line into
		/// several using the comment's language. In any other case nothing changes.
		/// </summary>
		public virtual void M_split_unsplit() {
			Ref_obj La=C_Ide_source.NoneObj_C_Ide_source.hard_link;
			string Ls_line="";
			DynAStr Ls_rows=new DynAStr();
			string Ls_row="";
			int Li_r=0;
			string Ls_new_line="";
			int Li_old=0;
			int Li_count=0;
			Ref_obj Ln=C_Other_languages.NoneObj_C_Other_languages.hard_link;
			THIS.hard_link.Count+=2;
			try {
				AL4_object.Object_assign_hard(ref La, THIS.Do.M_Current_source().Obj);
				if (((C_Ide_source)La.Obj).F_Y_end>((C_Ide_source)La.Obj).F_Y_start) {
					((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Group(true);
					Ls_line=((C_Ide_source)La.Obj).Do.M_Selection();
					// Ls_rows is emptied before M_Split fills it with the selection's rows,
					// separated at CR-LF.
					Ls_rows.Delete_range(0, Int32.MaxValue);
					C_String_functions.M_Split(Ls_rows, Ls_line, ((char)13)+"\n");
					Ls_line="";
					// Each row is left-trimmed and followed by one space, so indentation
					// disappears and rows stay apart: rows "  a(" and "    x )" give "a( x ) ".
					for (int forlimit=Ls_rows.Count, _for=0; _for<forlimit; _for++) {
						if (--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
						Li_r=_for;
						Ls_row=Ls_rows.get_str(Li_r);
						Ls_line=Ls_line+C_String_functions.M_TrimL(Ls_row)+" ";
					}
					// Applies the whole set of replacements again until a pass changes nothing,
					// since one pass can leave a new match; the loop is capped at Length+1 passes.
					// Each pass removes CR and LF, turns tabs into spaces, and drops spaces around
					// brackets, commas, dots and operators, so the example above ends as "a(x)"
					// after the trim below.
					for (int forlimit2=Ls_line.Length+1, _for2=0; _for2<forlimit2; _for2++) {
						if (--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
						Li_r=_for2;
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_line, ((char)13).ToString(), ""), "\n", "");
						Ls_new_line=C_String_functions.M_Replace(Ls_new_line, ((char)9).ToString(), " ");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, "( ", "("), " )", ")"), ", ", ",");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, " .", "."), ". ", ".");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, " = ", "="), " == ", "==");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, " < ", "<"), " <= ", "<=");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, " > ", ">"), " >= ", ">="), " # ", "#");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, " + ", "+"), " - ", "-");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, " * ", "*"), " / ", "/"), " %", "%");
						Ls_new_line=C_String_functions.M_Replace(C_String_functions.M_Replace(Ls_new_line, " ** ", "**"), " ^ ", "^");
						if (Ls_line.Equals(Ls_new_line)) break;
						Ls_line=Ls_new_line;
					}
					Ls_line=C_String_functions.M_Trim(Ls_line);
					// Li_old and Li_count are read before the selection is deleted. With 10 lines
					// and 3 selected rows, the test below becomes 7 < F_Text.Count.
					Li_old=((C_Ide_source)La.Obj).F_Text.Count;
					Li_count=Ls_rows.Count;
					((C_Ide_al4)THIS.hard_link.Obj).Do.M_Delete_selection(((C_Ide_al4)THIS.hard_link.Obj).Do.M_Current_source(), false);
					// If more lines remain than that and the caret line is blank after the
					// deletion, the blank line is removed and recorded in undo, so no empty line
					// is left after the joined line.
					if (Li_old-Li_count<((C_Ide_source)La.Obj).F_Text.Count&&"".Equals(C_String_functions.M_Trim(((C_Ide_source)La.Obj).F_Text.get_str(((C_Ide_source)La.Obj).F_Y_pos)))) {
						((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Delete(((C_Ide_source)La.Obj).F_Y_pos, ((C_Ide_source)La.Obj).F_X_pos, ((C_Ide_source)La.Obj).F_Text.get_str(((C_Ide_source)La.Obj).F_Y_pos));
						((C_Ide_source)La.Obj).F_Text.Delete(((C_Ide_source)La.Obj).F_Y_pos);
					}
					((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Insert(((C_Ide_source)La.Obj).F_Y_pos, ((C_Ide_source)La.Obj).F_X_pos);
					((C_Ide_source)La.Obj).F_Text.Insert(((C_Ide_source)La.Obj).F_Y_pos, Ls_line);
					((C_Ide_source)La.Obj.write).F_Y_start=((C_Ide_source)La.Obj).F_Y_pos;
					((C_Ide_source)La.Obj.write).F_X_start=0;
					((C_Ide_source)La.Obj.write).F_Y_end=((C_Ide_source)La.Obj).F_Y_pos;
					((C_Ide_source)La.Obj.write).F_X_end=Ls_line.Length;
					((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Group(false);
					// By now the joined line sits at F_Y_pos and is selected whole, from column 0
					// to its length, inside the same undo group.
					THIS.Do.M_highlight_changed(La);
				}
				else if (((C_Ide_source)La.Obj).Do.M_Is_line_in_long_comments(((C_Ide_source)La.Obj).F_Y_pos)) {
					// Ln holds the long-comment language. If there is none, or M_Split_line
					// returns false, the method returns before opening an undo group and the text
					// stays unchanged.
					AL4_object.Object_assign_hard(ref Ln, ((C_Ide_source)La.Obj).F_Language_in_comments.Obj);
					if (AL4_system.Is_none(Ln)) return;
					if (!((C_Other_languages) Ln.Obj).Do.M_Split_line(((C_Ide_source)La.Obj).F_Text.get_str(((C_Ide_source)La.Obj).F_Y_pos), Ls_rows)) return;
					((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Group(true);
					((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Delete(((C_Ide_source)La.Obj).F_Y_pos, ((C_Ide_source)La.Obj).F_X_pos, ((C_Ide_source)La.Obj).F_Text.get_str(((C_Ide_source)La.Obj).F_Y_pos));
					((C_Ide_source)La.Obj).F_Text.Delete(((C_Ide_source)La.Obj).F_Y_pos);
					for (int forlimit3=Ls_rows.Count, _for3=0; _for3<forlimit3; _for3++) {
						if (--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
						Li_r=_for3;
						Ls_row=Ls_rows.get_str(Li_r);
						((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Insert(((C_Ide_source)La.Obj).F_Y_pos+Li_r, ((C_Ide_source)La.Obj).F_X_pos);
						((C_Ide_source)La.Obj).F_Text.Insert(((C_Ide_source)La.Obj).F_Y_pos+Li_r, Ls_row);
					}
					((C_Ide_source)La.Obj.write).F_Y_start=((C_Ide_source)La.Obj).F_Y_pos;
					((C_Ide_source)La.Obj.write).F_X_start=0;
					((C_Ide_source)La.Obj.write).F_Y_end=((C_Ide_source)La.Obj).F_Y_pos+Ls_rows.Count-1;
					((C_Ide_source)La.Obj.write).F_X_end=Ls_rows.get_str(Ls_rows.Count-1).Length;
					((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Group(false);
					THIS.Do.M_highlight_changed(La);
					((C_Paint_lines) ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
				}
				;
				;
			} catch (System.OutOfMemoryException VAR1) {
				// Same out-of-memory handling as in M_indentation.
				AL4_system.Any_exception(VAR1);
				if (AL4_system.Recursion_counter>1) throw;
			} finally {
				THIS.hard_link.Ref_dec_hard();
				La.Ref_dec_hard();
				// Ls_rows is emptied and Ln released on every exit, including the early returns
				// above.
				Ls_rows.Clear();
				Ln.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Opens the find dialog in mode 0 after M_prepare_to_find has created it if needed and
		/// seeded its search text.
		/// </summary>
		public virtual void M_find_text() {
			THIS.Do.M_prepare_to_find();
			((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).Do.M_Show_in_mode(0);
			;
		}
		/// <summary>
		/// Replace variant: the dialog is shown in mode 1.
		/// </summary>
		public virtual void M_show_replace_dialog() {
			THIS.Do.M_prepare_to_find();
			// A non-empty F_Auto_replace_from on the current source overrides the seeded search
			// text, fills the replacement memo with F_Auto_replace_to, and turns on matching in
			// any part of a word.
			if (!"".Equals(((C_Ide_source) ((C_Ide_al4)THIS.hard_link.Obj).Do.M_Current_source().Obj).F_Auto_replace_from)) {
				((C_Edit)((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).F_Search.Obj).Do.M_Set_text(((C_Ide_source) ((C_Ide_al4)THIS.hard_link.Obj).Do.M_Current_source().Obj).F_Auto_replace_from);
				((C_Memo)((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).F_Memo.Obj).Do.M_Set_text(((C_Ide_source) ((C_Ide_al4)THIS.hard_link.Obj).Do.M_Current_source().Obj).F_Auto_replace_to);
				((C_Checkbox)((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).F_Any_part_of_word.Obj).Do.M_Set_check(true);
			}
			((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).Do.M_Show_in_mode(1);
		}
		/// <summary>
		/// Each of the six caret and selection fields is saved in its own try block and restored in
		/// the matching finally. Those restores run even if a step throws, so the word selection
		/// made here never stays in the editor.
		/// </summary>
		public virtual void M_prepare_to_find() {
			Ref_obj La=C_Ide_source.NoneObj_C_Ide_source.hard_link;
			string Ls_replace="";
			int Li=0;
			bool Lb_ig_sp=false;
			try {
				AL4_object.Object_assign_hard(ref La, THIS.Do.M_Current_source().Obj);
				int L_y_pos=((C_Ide_source)La.Obj).F_Y_pos;
				try {
					int L_x_pos=((C_Ide_source)La.Obj).F_X_pos;
					try {
						int L_y_start=((C_Ide_source)La.Obj).F_Y_start;
						try {
							int L_y_end=((C_Ide_source)La.Obj).F_Y_end;
							try {
								int L_x_start=((C_Ide_source)La.Obj).F_X_start;
								try {
									int L_x_end=((C_Ide_source)La.Obj).F_X_end;
									try {
										// With no selection, the word at the caret is selected. If
										// that still gives nothing and the caret is past column 0,
										// the column to the left is tried, which picks up a word
										// the caret sits just after.
										if (!((C_Ide_source)La.Obj).Do.M_Has_selection()) THIS.Do.M_select_current_word(false);
										if (!((C_Ide_source)La.Obj).Do.M_Has_selection()&&((C_Ide_source)La.Obj).F_X_pos>0) {
											((C_Ide_source)La.Obj.write).F_X_pos=((C_Ide_source)La.Obj).F_X_pos-1;
											THIS.Do.M_select_current_word(false);
										}
										Ls_replace=((C_Ide_source)La.Obj).Do.M_Selection();
										// Line breaks in the selection become spaces and Lb_ig_sp
										// is set, so a multi-line selection turns into a one-line
										// search with ignore-spaces on. The loop ends on the first
										// pass that finds no CR or LF.
										for (int forlimit=Ls_replace.Length+1, _for=0; _for<forlimit; _for++) {
											if (--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
											Li=_for;
											if (!Ls_replace.Contains(((char)13).ToString())&&!Ls_replace.Contains("\n")) break;
											Ls_replace=C_String_functions.M_Replace(Ls_replace, ((char)13).ToString(), " ");
											Ls_replace=C_String_functions.M_Replace(Ls_replace, "\n", " ");
											Lb_ig_sp=true;
										}
									} finally {
										((C_Ide_source)La.Obj.write).F_X_end=L_x_end;
									}
								} finally {
									((C_Ide_source)La.Obj.write).F_X_start=L_x_start;
								}
							} finally {
								((C_Ide_source)La.Obj.write).F_Y_end=L_y_end;
							}
						} finally {
							((C_Ide_source)La.Obj.write).F_Y_start=L_y_start;
						}
					} finally {
						((C_Ide_source)La.Obj.write).F_X_pos=L_x_pos;
					}
				} finally {
					((C_Ide_source)La.Obj.write).F_Y_pos=L_y_pos;
				}
				// The dialog is created only here, after caret and selection have been restored.
				THIS.Do.M_Provide_find_dialog();
				// Text that is empty or only whitespace leaves the dialog's search box and
				// ignore-spaces checkbox as they were.
				if (!"".Equals(C_String_functions.M_Trim(Ls_replace))) {
					if (Lb_ig_sp) ((C_Checkbox)((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).F_Ignore_spaces.Obj).Do.M_Set_check(true);
					((C_Edit)((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).F_Search.Obj).Do.M_Set_text(Ls_replace);
				}
				;
				;
			} finally {
				La.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Creates the find dialog only once, with weak links to the screen and this form, and
		/// places it at the form's centre: Left 100 and Width 800 give x 500. Later calls keep the
		/// existing dialog and its position.
		/// </summary>
		public virtual void M_Provide_find_dialog() {
			if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog)) {
				AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Find_dialog, C_Find_text.New().Obj);
				AL4_object.Object_assign_weak(ref ((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
				AL4_object.Object_assign_weak(ref ((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj.write).F_Main_, THIS.hard_link.Obj);
				((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).Do.CONSTRUCT();
				((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).Do.M_Set_position(THIS.Do.M_Left()+AL4_system.Safe_div(THIS.Do.M_Width(), 2d), THIS.Do.M_Top()+AL4_system.Safe_div(THIS.Do.M_Height(), 2d), 0);
			}
			;
		}
		/// <summary>
		/// Repeats the search in direction X_Dir. If no find dialog exists yet, it opens the find
		/// dialog instead and does not search.
		/// </summary>
		public virtual void M_find_again(int X_Dir) {
			THIS.hard_link.Count+=2;
			try {
				if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog)) {
					THIS.Do.M_find_text();
					;
					return ;
				}
				((C_Find_text) ((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog.Obj).Do.M_Do_search(X_Dir);
				;
				;
			} finally {
				THIS.hard_link.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Toggles the case of the first character of the selection, or of the word at the caret,
		/// then searches forward.
		/// </summary>
		public virtual void M_change_case_find_forward() {
			Ref_obj La=C_Ide_source.NoneObj_C_Ide_source.hard_link;
			string Ls_line="";
			string Ls_ch="";
			THIS.hard_link.Count+=2;
			try {
				AL4_object.Object_assign_hard(ref La, THIS.Do.M_Current_source().Obj);
				if (!((C_Ide_source)La.Obj).Do.M_Has_selection()) THIS.Do.M_select_current_word(false);
				// Message 153 is shown, and nothing changes, when no word could be selected.
				if (!((C_Ide_source)La.Obj).Do.M_Has_selection()) {
					THIS.Do.M_message(AL4_system.Localize_str[153+C_Ide_al4.First_localize_item]);
					;
					return ;
				}
				Ls_line=((C_Ide_source)La.Obj).F_Text.get_str(((C_Ide_source)La.Obj).F_Y_start);
				Ls_ch=AL4_system.Single_symbol(Ls_line, ((C_Ide_source)La.Obj).F_X_start);
				// A character whose lower and upper forms are equal, such as a digit, cannot be
				// toggled, so message 154 is shown instead.
				if (C_String_functions.M_Lower(Ls_ch).Equals(C_String_functions.M_Upper(Ls_ch))) {
					THIS.Do.M_message(AL4_system.Localize_str[154+C_Ide_al4.First_localize_item]);
					;
					return ;
				}
				((C_Undo_stack)((C_Ide_source)La.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)La.Obj).F_Y_start, ((C_Ide_source)La.Obj).F_X_pos, Ls_line);
				// The line was recorded in undo just above. A character that differs from its
				// uppercase form becomes uppercase, and an uppercase one becomes lowercase. Only
				// the character at F_X_start is replaced, so "value" selected from column 0
				// becomes "Value".
				if (!Ls_ch.Equals(C_String_functions.M_Upper(Ls_ch))) Ls_ch=C_String_functions.M_Upper(Ls_ch);
				else Ls_ch=C_String_functions.M_Lower(Ls_ch);
				((C_Ide_source)La.Obj.write).F_Text.set_str(((C_Ide_source)La.Obj).F_Y_start, AL4_system.Substring(Ls_line, 0, ((C_Ide_source)La.Obj).F_X_start-1)+Ls_ch+AL4_system.Substring(Ls_line, ((C_Ide_source)La.Obj).F_X_start+1, Ls_line.Length-1));
				// Searches forward (direction 1), or opens the find dialog if none exists yet.
				THIS.Do.M_find_again(1);
				;
				;
			} finally {
				THIS.hard_link.Ref_dec_hard();
				La.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Creates and centres the go-to-line dialog on first use, the same way as
		/// M_Provide_find_dialog, then shows it on every call.
		/// </summary>
		public virtual void M_show_goto_dialog() {
			if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Goto_dialog)) {
				AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Goto_dialog, C_Goto_line.New().Obj);
				AL4_object.Object_assign_weak(ref ((C_Goto_line) ((C_Ide_al4)THIS.hard_link.Obj).F_Goto_dialog.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
				AL4_object.Object_assign_weak(ref ((C_Goto_line) ((C_Ide_al4)THIS.hard_link.Obj).F_Goto_dialog.Obj.write).F_Main_, THIS.hard_link.Obj);
				((C_Goto_line) ((C_Ide_al4)THIS.hard_link.Obj).F_Goto_dialog.Obj).Do.CONSTRUCT();
				((C_Goto_line) ((C_Ide_al4)THIS.hard_link.Obj).F_Goto_dialog.Obj).Do.M_Set_position(THIS.Do.M_Left()+AL4_system.Safe_div(THIS.Do.M_Width(), 2d), THIS.Do.M_Top()+AL4_system.Safe_div(THIS.Do.M_Height(), 2d), 0);
			}
			((C_Goto_line) ((C_Ide_al4)THIS.hard_link.Obj).F_Goto_dialog.Obj).Do.M_Show();
			;
		}
		/// <summary>
		/// Toggles macro recording through F_Recording_macro_command. Starting empties F_macro_rec,
		/// shows status text 155 in F_Other_info and sets the flag. Stopping clears that label and
		/// resets the flag.
		/// </summary>
		public virtual void M_record_macro() {
			THIS.hard_link.Count+=2;
			try {
				if (((C_Ide_al4)THIS.hard_link.Obj).F_Recording_macro_command) {
					// A last recorded event of Ctrl with character "K" is removed, so it does not
					// stay in the recording.
					if (((C_Form.St_key_info)((C_Ide_al4.St_key_event) ((C_Ide_al4)THIS.hard_link.Obj).F_macro_rec.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_macro_rec.Count-1).Obj).f_Key.Obj).f_Ctrl&&"K".Equals(((C_Form.St_key_info)((C_Ide_al4.St_key_event) ((C_Ide_al4)THIS.hard_link.Obj).F_macro_rec.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_macro_rec.Count-1).Obj).f_Key.Obj).f_Char)) ((C_Ide_al4)THIS.hard_link.Obj).F_macro_rec.Delete(((C_Ide_al4)THIS.hard_link.Obj).F_macro_rec.Count-1);
					((C_Ide_al4)THIS.hard_link.Obj.write).F_Recording_macro_command=false;
					((C_Label) ((C_Ide_al4)THIS.hard_link.Obj).F_Other_info.Obj).Do.M_Set_text("");
				}
				else {
					((C_Ide_al4)THIS.hard_link.Obj).F_macro_rec.Clear();
					((C_Label) ((C_Ide_al4)THIS.hard_link.Obj).F_Other_info.Obj).Do.M_Set_text(AL4_system.Localize_str[155+C_Ide_al4.First_localize_item]);
					((C_Ide_al4)THIS.hard_link.Obj.write).F_Recording_macro_command=true;
				}
				;
				;
			} finally {
				THIS.hard_link.Ref_dec_hard();
			}
		}
	}
}
