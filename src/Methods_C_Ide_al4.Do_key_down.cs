/*
 * Turns one key event into an editor action on the current source and returns true when the key
 * counts as handled. The key record F_Key gives three modifier flags, a special code f_Special and
 * a character f_Char. Branches are tried in a fixed order: codes 16–18 alone, Alt with code 115,
 * Alt alone, Shift with Ctrl, Shift alone, Ctrl alone, and finally a switch for all other
 * combinations. Alt with Ctrl, for example, matches none of the earlier branches and reaches that
 * final switch. Every branch reads and moves the caret (F_X_pos, F_Y_pos) and the selection of the
 * C_Ide_source. The last branch sets redraw or reload to choose how much of the view to repaint.
 */
using System;
using System.Media;
using System.Windows.Forms;
using AL4;
using AL4_project;
namespace AL4_project
{
	public partial class Methods_C_Ide_al4 : Methods_C_Form
	{
		#region M_do_key_down
		//#comment: returns true if key was processed
		//  key press Up and Down will be processed here if Shift and Ctrl are pressed, since this is not supported by Unicode string
		public virtual bool M_do_key_down(){
			// The None object's hard link is the starting value, so the finally block can call
			// Ref_dec_hard on source even on the first early return, before the current source is
			// assigned.
			AL4.Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			// Holds the text of the caret line, read once before dispatch. Some branches use it
			// unchanged; others overwrite it while scanning other lines or rebuilding the line.
			string str = "";
			// The caret column, captured before any branch moves the caret. The Home cases reuse
			// the variable for the target column.
			int pos_begin = 0;
			int pos2 = 0;
			// Used only by Shift+Ctrl code 39: true when non-blank text lies right of the caret.
			bool b = false;
			int i = 0;
			int i2 = 0;
			bool redraw = false;
			string str3 = "";
			// Used only by unmodified code 39: decides whether to search the following lines for a
			// '$' placeholder.
			bool bb = false;
			// Together with redraw, chooses the repaint at the end: reload repaints the bottom
			// part, redraw repaints the current line, and neither repaints the whole edit area.
			bool reload = false;
			// pos3 and pos4 are cut positions used only by the Delete-code edits.
			int pos3 = 0;
			int pos4 = 0;
			// Stays false unless a branch marks the key handled; several cases return it
			// unchanged.
			bool Result = false;
			// One hard reference on THIS (counts go in twos) is held for the call. The finally block
			// releases THIS and the source reference on every return path, including the early
			// returns.
			THIS.hard_link.Count += 2;
			try {
				// For special codes 16, 17 and 18 the only effect is F_keep_suggestion = true, and
				// the result is false. The current source is not fetched yet on this path.
				if (AL4_system.ArrayContains(new int[]{16, 17, 18}, ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Special)) {
					((C_Ide_al4)THIS.hard_link.Obj.write).F_keep_suggestion = true;
					return Result;
				}
				// Takes a hard reference on the current source. The finally block releases it.
				AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);
				// get_str at F_Y_pos yields the caret line that later branches work on.
				str = ((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Y_pos);
				// Alt alone with code 115 closes the form. It is tested before the Alt switch,
				// whose default would otherwise return false without acting.
				if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Alt && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift && ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Special == 115) {
					THIS.Do.M_Close();
					return Result;
				}
				pos_begin = ((C_Ide_source)source.Obj).F_X_pos;
				// With Alt alone, only codes 37–40 do anything (jumps between highlights). Every
				// other Alt-only key, characters included, returns false here and reaches no later
				// branch.
				if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Alt && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift) {
					
					switch (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Special) {
						case 37 :
						case 38 :
							THIS.Do.M_goto_previous_highlighted();
							Result = true;
							return Result;
						case 39 :
						case 40 :
							THIS.Do.M_goto_next_highlighted();
							Result = true;
							return Result;
						default :
							return Result;
					} //CASE
				}
				// In the Shift+Ctrl branch, codes 37 and 39 return at once. Codes 38 and 40 only
				// break, so the character mapping below still runs for them, and the branch then
				// returns whatever Result holds.
				if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift && ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Alt) {
					
					switch (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Special) {
						// The order matters: the anchor is fixed before the caret moves, and
						// M_Make_selection afterwards spans from that anchor to the new caret.
						case 37 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							THIS.Do.M_goto_previous_word();
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							Result = true;
							return Result;
						case 39 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							pos2 = ((C_Ide_source)source.Obj).F_Y_pos;
							// Substring takes an inclusive end index, so this is the text from the
							// caret column to the line end. b is true when that text is not blank
							// after trimming.
							b = !"".Equals(C_String_functions.M_Trim(AL4_system.Substring(str, pos_begin, str.Length - 1)));
							THIS.Do.M_goto_next_word();
							// When text remained on the line but M_goto_next_word moved to a later
							// line, the caret is pulled back to the end of the original line.
							// Example: line "ab cd", caret at 3, so b is true. If the word jump
							// lands on the next line, the caret becomes (pos2, 5) and the
							// selection stops at the line end.
							if (b && ((C_Ide_source)source.Obj).F_Y_pos > pos2) {
								((C_Ide_source)source.Obj.write).F_Y_pos = pos2;
								((C_Ide_source)source.Obj.write).F_X_pos = str.Length;
							}
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							Result = true;
							return Result;
						// Code 38 moves lines by -1 and code 40 by +1. Both fall through to the
						// character switch instead of returning.
						case 38 :
							THIS.Do.M_move_lines(-1);
							Result = true;
							break;
						case 40 :
							THIS.Do.M_move_lines(1);
							Result = true;
							break;
					} //CASE
					// Two-step dispatch: f_Char is first mapped to an action index and then acted
					// on. -1 means no character matched and nothing happens. Both characters of a
					// bracket pair, and every digit, share one index.
					int num2 = -1;
					
					string str1_1 = ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char;
					switch (str1_1) {
						case "S" :
							num2 = 0;
							break;
						case "Z" :
							num2 = 1;
							break;
						case "V" :
							num2 = 2;
							break;
						case "L" :
							num2 = 3;
							break;
						case "U" :
							num2 = 4;
							break;
						case "B" :
							num2 = 5;
							break;
						case "N" :
							num2 = 6;
							break;
						case "0" :
						case "1" :
						case "2" :
						case "3" :
						case "4" :
						case "5" :
						case "6" :
						case "7" :
						case "8" :
						case "9" :
							num2 = 7;
							break;
						case "[" :
						case "{" :
							num2 = 8;
							break;
						case "]" :
						case "}" :
							num2 = 9;
							break;
						case "J" :
							num2 = 10;
							break;
					} //CASE
					
					// Actions 0, 2 and 10 (save all, paste recent, select macro) do not set
					// Result. They return false unless code 38 or 40 already set it to true.
					switch (num2) {
						case 0 :
							THIS.Do.M_save_all_files();
							break;
						case 1 :
							THIS.Do.M_redo_op();
							Result = true;
							break;
						case 2 :
							THIS.Do.M_paste_recent();
							break;
						case 3 :
							THIS.Do.M_highlight_current_word();
							Result = true;
							break;
						case 4 :
							THIS.Do.M_to_lower();
							Result = true;
							break;
						// Each bookmark change is followed by repainting the F_P_Markers strip, so
						// the marker column shows the new state.
						case 5 :
							((C_Ide_source)source.Obj).Do.M_Bookmark_line(-1);
							((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
							Result = true;
							break;
						case 6 :
							((C_Ide_source)source.Obj).Do.M_Remove_bookmark();
							((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
							Result = true;
							break;
						// The digit character goes through AL4_system.Int and becomes the bookmark
						// argument; action 5 passes -1 instead.
						case 7 :
							((C_Ide_source)source.Obj).Do.M_Bookmark_line(AL4_system.Int(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char));
							((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
							Result = true;
							break;
						case 8 :
							// Bracket characters shift the current tab by -1 or +1 via M_move_tab.
							THIS.Do.M_move_tab(-1);
							Result = true;
							break;
						case 9 :
							THIS.Do.M_move_tab(1);
							Result = true;
							break;
						case 10 :
							THIS.Do.M_select_macro();
							break;
					} //CASE
					// The Shift+Ctrl branch ends here, so its keys never reach the Shift-only or
					// Ctrl-only branches.
					return Result;
				}
				// In the Shift-only branch, Result is preset to true and only the default case
				// clears it. Each caret move is wrapped between M_Continue_or_start_selection and
				// M_Make_selection, so the selection grows from its anchor. Every handled case
				// ends by repainting the whole edit area.
				if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Alt) {
					Result = true;
					
					switch (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Special) {
						case 37 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							// Moves left only when the caret is past column 0; the move never
							// wraps to the previous line.
							if (pos_begin > 0) {
								((C_Ide_source)source.Obj.write).F_X_pos = ((C_Ide_source)source.Obj).F_X_pos - 1;
							}
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						// Code 39 adds one column with no check against the line length here.
						case 39 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							((C_Ide_source)source.Obj.write).F_X_pos = ((C_Ide_source)source.Obj).F_X_pos + 1;
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						case 38 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							// The line index is kept at 0 or above.
							if (((C_Ide_source)source.Obj).F_Y_pos > 0) {
								((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_pos - 1;
							}
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						case 40 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							// The caret moves down while F_Y_pos is below F_Text.Count.
							if (((C_Ide_source)source.Obj).F_Y_pos < ((C_Ide_source)source.Obj).F_Text.Count) {
								((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_pos + 1;
							}
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						case 36 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							// Home toggles between two columns. The first press goes to the length
							// of M_first_sp(str); a press while already there goes to column 0.
							// Example: that length is 4 and the caret is at 9, so X becomes 4.
							// Pressing again, X equals 4, so X becomes 0.
							pos_begin = C_Ide_al4.M_first_sp(str).Length;
							if (((C_Ide_source)source.Obj).F_X_pos == pos_begin) {
								pos_begin = 0;
							}
							((C_Ide_source)source.Obj.write).F_X_pos = pos_begin;
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						// Moves to the length of the line with trailing blanks removed by M_RTrim.
						case 35 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							((C_Ide_source)source.Obj.write).F_X_pos = C_String_functions.M_RTrim(str).Length;
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						// Paging keeps the selection anchor, so the selection extends across the
						// page jump.
						case 33 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							THIS.Do.M_page(-1);
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						case 34 :
							((C_Ide_source)source.Obj).Do.M_Continue_or_start_selection();
							THIS.Do.M_page(1);
							((C_Ide_source)source.Obj).Do.M_Make_selection();
							break;
						// Codes 46, 45 and 115 run clipboard actions without touching the
						// selection anchors.
						case 46 :
							THIS.Do.M_cut_text();
							break;
						case 45 :
							THIS.Do.M_paste_text();
							break;
						case 115 :
							THIS.Do.M_paste_recent();
							break;
						// An unknown Shift code returns false before the repaint below.
						default :
							Result = false;
							return Result;
					} //CASE
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
					return Result;
				}
				// In the Ctrl-only branch, Result is preset to true. Most special codes return
				// from the first switch. Codes 114 and 45 act and then break, and codes 41–44 do
				// nothing and break. In those cases the character mapping below still runs, and an
				// unmatched character then makes the method return false.
				if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Alt) {
					Result = true;
					
					switch (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Special) {
						// Unlike the Shift+Ctrl variant, the word jumps first drop the selection.
						case 37 :
							((C_Ide_source)source.Obj).Do.M_Reset_selection();
							THIS.Do.M_goto_previous_word();
							return Result;
						case 39 :
							((C_Ide_source)source.Obj).Do.M_Reset_selection();
							THIS.Do.M_goto_next_word();
							return Result;
						case 38 :
							THIS.Do.M_scroll_lines(-1);
							return Result;
						case 40 :
							THIS.Do.M_scroll_lines(1);
							return Result;
						case 36 :
							((C_Ide_source)source.Obj).Do.M_Reset_selection();
							((C_Ide_source)source.Obj.write).F_Y_pos = 0;
							((C_Ide_source)source.Obj.write).F_X_pos = 0;
							((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(0);
							return Result;
						// Moves to column 0 of the last line (Count - 1). M_Move_caret_to_view
						// then scrolls the view to it.
						case 35 :
							((C_Ide_source)source.Obj).Do.M_Reset_selection();
							((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Text.Count - 1;
							((C_Ide_source)source.Obj.write).F_X_pos = 0;
							THIS.Do.M_Move_caret_to_view();
							return Result;
						// Tab cycling wraps around. Example with 3 tabs: when the current tab is
						// 0, code 33 selects tab 2, and code 34 on tab 2 selects tab 0.
						case 33 :
							if (((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current > 0) {
								THIS.Do.M_select_tab(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current - 1, false);
							}
							else {
								THIS.Do.M_select_tab(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1, false);
							}
							return Result;
						case 34 :
							if (((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current < ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1) {
								THIS.Do.M_select_tab(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current + 1, false);
							}
							else {
								THIS.Do.M_select_tab(0, false);
							}
							return Result;
						case 114 :
							THIS.Do.M_change_case_find_forward();
							break;
						// Closing the tab reports false even though the key acted.
						case 115 :
							THIS.Do.M_close_tab();
							Result = false;
							return Result;
						case 13 :
							THIS.Do.M_goto_symbol_under_cursor();
							return Result;
						case 45 :
							THIS.Do.M_paste_recent();
							break;
						// Codes 41–44 have no action of their own and go on to the character
						// mapping.
						case 41 :
							break;
						case 42 :
							break;
						case 43 :
							break;
						case 44 :
							break;
					} //CASE
					// Same two-step scheme as the Shift+Ctrl branch. Paired characters such as ','
					// and '<' or '/' and '\\' share an index.
					int num3 = -1;
					
					string str1_2 = ((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char;
					switch (str1_2) {
						case "\b" :
							num3 = 0;
							break;
						case "S" :
							num3 = 1;
							break;
						case "O" :
							num3 = 2;
							break;
						case "Q" :
							num3 = 3;
							break;
						case "A" :
							num3 = 4;
							break;
						case "C" :
							num3 = 5;
							break;
						case "X" :
							num3 = 6;
							break;
						case "V" :
							num3 = 7;
							break;
						case "G" :
							num3 = 8;
							break;
						case "Z" :
							num3 = 9;
							break;
						case "<" :
						case "," :
							num3 = 10;
							break;
						case ">" :
						case "." :
							num3 = 11;
							break;
						case "B" :
							num3 = 12;
							break;
						case "N" :
							num3 = 13;
							break;
						case "K" :
							num3 = 14;
							break;
						case "J" :
							num3 = 15;
							break;
						case "0" :
						case "1" :
						case "2" :
						case "3" :
						case "4" :
						case "5" :
						case "6" :
						case "7" :
						case "8" :
						case "9" :
							num3 = 16;
							break;
						case "U" :
							num3 = 17;
							break;
						case "L" :
							num3 = 18;
							break;
						case "D" :
							num3 = 19;
							break;
						case "Y" :
							num3 = 20;
							break;
						case "I" :
							num3 = 21;
							break;
						case "T" :
							num3 = 22;
							break;
						case "/" :
						case "\\" :
							num3 = 23;
							break;
						case "'" :
						case "\"" :
							num3 = 24;
							break;
						case "[" :
						case "{" :
							num3 = 25;
							break;
						case "]" :
						case "}" :
							num3 = 26;
							break;
						case ":" :
						case ";" :
							num3 = 27;
							break;
					} //CASE
					
					switch (num3) {
						case 0 :
							// The backspace character deletes to the right, using the line text
							// read before dispatch.
							THIS.Do.M_delete_symbol_right(str);
							break;
						case 1 :
							// Saves the file of the tab the header marks as current.
							THIS.Do.M_save_file(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current, false);
							break;
						case 2 :
							THIS.Do.M_open_file();
							break;
						case 3 :
							THIS.Do.M_quit_ide();
							break;
						case 4 :
							THIS.Do.M_select_all();
							break;
						case 5 :
							THIS.Do.M_copy_text();
							break;
						case 6 :
							THIS.Do.M_cut_text();
							break;
						case 7 :
							THIS.Do.M_paste_text();
							break;
						case 8 :
							THIS.Do.M_show_goto_dialog();
							break;
						case 9 :
							THIS.Do.M_undo_op();
							break;
						case 10 :
							THIS.Do.M_navigate_back();
							break;
						case 11 :
							THIS.Do.M_navigate_forward();
							break;
						case 12 :
							THIS.Do.M_prev_bookmark();
							break;
						case 13 :
							THIS.Do.M_next_bookmark();
							break;
						case 14 :
							THIS.Do.M_record_macro();
							break;
						case 15 :
							THIS.Do.M_execute_macro(-1);
							break;
						case 16 :
							// The digit, converted by AL4_system.Int, chooses the bookmark to jump
							// to.
							THIS.Do.M_goto_bookmark(AL4_system.Int(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char));
							break;
						case 17 :
							THIS.Do.M_to_upper();
							break;
						case 18 :
							THIS.Do.M_to_lower();
							break;
						case 19 :
							THIS.Do.M_duplicate_line();
							break;
						case 20 :
							THIS.Do.M_delete_line();
							break;
						case 21 :
							((C_Ide_al4)THIS.hard_link.Obj.write).F_Instant_code = true;
							break;
						case 22 :
							((C_Ide_al4)THIS.hard_link.Obj.write).F_Instant_code = false;
							break;
						case 23 :
							// The pressed character itself ('/' or '\\') is passed to
							// M_comment_block.
							THIS.Do.M_comment_block(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char);
							break;
						case 24 :
							THIS.Do.M_set_remove_quotations();
							break;
						// Same wrap-around tab cycling as codes 33 and 34 above.
						case 25 :
							if (((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current > 0) {
								THIS.Do.M_select_tab(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current - 1, false);
							}
							else {
								THIS.Do.M_select_tab(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1, false);
							}
							break;
						case 26 :
							if (((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current < ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1) {
								THIS.Do.M_select_tab(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current + 1, false);
							}
							else {
								THIS.Do.M_select_tab(0, false);
							}
							break;
						case 27 :
							THIS.Do.M_split_unsplit();
							break;
						// An unmatched character, including index -1, makes the result false.
						default :
							Result = false;
							break;
					} //CASE
					return Result;
				}
				// The final branch catches keys without modifiers and combinations the earlier
				// branches skip. Result is preset to true, and the default case returns true
				// without any repaint.
				Result = true;
				
				switch (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Special) {
					// Code 13 only keeps the suggestion list, then falls through to a full
					// repaint.
					case 13 :
						((C_Ide_al4)THIS.hard_link.Obj.write).F_keep_suggestion = true;
						break;
					// Code 37 tries three things in turn. First it jumps to an earlier '$' on the
					// same line, then to a '$' on an earlier line, and otherwise it moves one
					// column left.
					case 37 :
						str = ((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Y_pos);
						// With instant code on, no selection, a '$' in the line and a true
						// M_special_baks_words_in, the scan goes leftward from the column before
						// the caret. Example: line "IF $cond THEN", caret at 10, so columns 9 down
						// to 0 are checked and the caret lands on the '$' at 3.
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && (str).Contains("$") && !((C_Ide_source)source.Obj).Do.M_Has_selection() && THIS.Do.M_special_baks_words_in(str)) {
							for (i = pos_begin - 1; i > -1; i--) {
								// Every scanning loop here decrements the global activity counter
								// and calls check_long_operation once it drops below zero.
								if ((AL4_system.global_activity_counter -= 1) < 0) AL4_system.check_long_operation();
								if ("$".Equals(AL4_system.Single_symbol(str, i))) {
									((C_Ide_source)source.Obj.write).F_X_pos = i;
									((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
									THIS.Do.M_Move_caret_to_view();
									return Result;
								}
							}
						}
						// Reached when the caret sits on a '$' with none further left. Earlier
						// lines are scanned upward, and the caret goes to the last '$' of the
						// first line that contains '$' and passes M_special_baks_words_in.
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && "$".Equals(AL4_system.Single_symbol(str, pos_begin)) && THIS.Do.M_special_baks_words_in(str) && !((C_Ide_source)source.Obj).Do.M_Has_selection()) {
							for (i2 = ((C_Ide_source)source.Obj).F_Y_pos - 1; i2 > -1; i2--) {
								if ((AL4_system.global_activity_counter -= 1) < 0) AL4_system.check_long_operation();
								str = ((C_Ide_source)source.Obj).F_Text.get_str(i2);
								// The upward search stops at a line whose first identifier is one
								// of these keywords. That line is not checked for '$'.
								if (AL4_system.ArrayContains(new string[]{"FUN", "FUNCTION", "METHOD", "OVERRIDE", "OPERATOR", "TEST", "STRUCTURE", "ENUM", "ENUMERATION", "CONST", "CONSTANT", "TABLE", "IMPORT"}, C_Ide_source.M_Starting_ident(C_String_functions.M_Trim(str)))) {
									break;
								}
								if ((str).Contains("$") && THIS.Do.M_special_baks_words_in(str)) {
									((C_Ide_source)source.Obj.write).F_Y_pos = i2;
									((C_Ide_source)source.Obj.write).F_X_pos = C_String_functions.M_Find_last(str, "$");
									((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
									THIS.Do.M_Move_caret_to_view();
									return Result;
								}
							}
						}
						// A selection collapses to its start. X is set to X_start + 1 so that the
						// step below lands exactly on X_start: for example X_start 5 gives 6, then
						// 5. When the selection spans lines, the caret is first brought into view
						// and the whole area repainted.
						if (((C_Ide_source)source.Obj).Do.M_Has_selection()) {
							if (((C_Ide_source)source.Obj).F_Y_start != ((C_Ide_source)source.Obj).F_Y_pos) {
								THIS.Do.M_Move_caret_to_view();
								((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
							}
							((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_start;
							((C_Ide_source)source.Obj.write).F_X_pos = ((C_Ide_source)source.Obj).F_X_start + 1;
						}
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						// At column 0 nothing moves and the method returns true without a repaint;
						// the move never wraps to the previous line.
						if (((C_Ide_source)source.Obj).F_X_pos <= 0) {
							return Result;
						}
						((C_Ide_source)source.Obj.write).F_X_pos = ((C_Ide_source)source.Obj).F_X_pos - 1;
						redraw = true;
						break;
					case 39 :
						// The same-line rightward '$' search runs only when the character under
						// the caret is one of " \t;,:.?". It starts one column past the caret.
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && (str).Contains("$") && THIS.Do.M_special_baks_words_in(str) && " \t;,:.?".Contains(AL4_system.Single_symbol(str, pos_begin)) && !((C_Ide_source)source.Obj).Do.M_Has_selection()) {
							for (i = pos_begin + 1; i < str.Length; i++) {
								if ((AL4_system.global_activity_counter -= 1) < 0) AL4_system.check_long_operation();
								if ("$".Equals(AL4_system.Single_symbol(str, i))) {
									((C_Ide_source)source.Obj.write).F_X_pos = i;
									((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
									THIS.Do.M_Move_caret_to_view();
									return Result;
								}
							}
						}
						// str3 is the next line. Below, it is joined with the line after it when
						// testing for placeholder words.
						str3 = ((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Y_pos + 1);
						bb = ((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && !((C_Ide_source)source.Obj).Do.M_Has_selection();
						if (bb) {
							// bb becomes true in two ways. One is when the character just left of
							// the caret is '$' and the line passes the words test. The other is
							// when the next two lines pass the test and the caret is on a blank,
							// or only blanks remain to its right.
							bb = "$".Equals(AL4_system.Single_symbol(str, pos_begin - 1)) && THIS.Do.M_special_baks_words_in(str);
							if (THIS.Do.M_special_baks_words_in(str3 + " " + ((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Y_pos + 2))) {
								bb = bb || (" \t".Contains(AL4_system.Single_symbol(str, pos_begin)) || "".Equals(C_String_functions.M_Trim(AL4_system.Substring(str, pos_begin, str.Length - 1))));
							}
						}
						if (bb) {
							// Lines below the caret are scanned downward. The search stops at a
							// line without '$' that, with its ending comment removed and trimmed,
							// ends in '.'. Otherwise the caret goes to the first '$' of the first
							// line that passes M_special_baks_words_in.
							for (i2 = ((C_Ide_source)source.Obj).F_Y_pos + 1; i2 < ((C_Ide_source)source.Obj).F_Text.Count; i2++) {
								if ((AL4_system.global_activity_counter -= 1) < 0) AL4_system.check_long_operation();
								str = ((C_Ide_source)source.Obj).F_Text.get_str(i2);
								if (!(str).Contains("$") && C_String_functions.M_Ending(C_String_functions.M_Trim(C_Ide_source.M_Remove_ending_comment(str)), ".")) {
									break;
								}
								if ((str).Contains("$") && THIS.Do.M_special_baks_words_in(str)) {
									((C_Ide_source)source.Obj.write).F_Y_pos = i2;
									((C_Ide_source)source.Obj.write).F_X_pos = AL4_system.Find_str(str, "$");
									((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
									THIS.Do.M_Move_caret_to_view();
									return Result;
								}
							}
						}
						// A selection collapses to its end (Y_end, X_end). The increment below
						// then places the caret one column past X_end.
						if (((C_Ide_source)source.Obj).Do.M_Has_selection()) {
							if (((C_Ide_source)source.Obj).F_Y_start != ((C_Ide_source)source.Obj).F_Y_pos) {
								THIS.Do.M_Move_caret_to_view();
								((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
							}
							((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_end;
							((C_Ide_source)source.Obj.write).F_X_pos = ((C_Ide_source)source.Obj).F_X_end;
						}
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						((C_Ide_source)source.Obj.write).F_X_pos = ((C_Ide_source)source.Obj).F_X_pos + 1;
						redraw = true;
						break;
					case 38 :
						// While suggestions or paste-select are shown, this code moves the
						// selection in the F_Words list instead of the caret. The index stays at 0
						// or above. In paste-select mode the newly selected item's text is also
						// copied to the clipboard.
						if (THIS.Do.M_in_suggest() || ((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select) {
							((C_Ide_al4)THIS.hard_link.Obj.write).F_keep_suggestion = true;
							if (((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel() > 0 && ((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select) {
								((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Select_item(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel() - 1, true);
								C_Clipboard.M_Text_to_clipboard(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_item(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel(), 0));
							}
							else
							if (((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel() > 0) {
								((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Select_item(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel() - 1, true);
							}
							return Result;
						}
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						// On the first line nothing moves and the method returns true without a
						// repaint.
						if (((C_Ide_source)source.Obj).F_Y_pos <= 0) {
							return Result;
						}
						((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_pos - 1;
						// Moving up sets reload, so the bottom part is repainted. Moving down
						// (code 40) sets neither flag and repaints the whole area.
						reload = true;
						break;
					case 40 :
						if (THIS.Do.M_in_suggest() || ((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select) {
							((C_Ide_al4)THIS.hard_link.Obj.write).F_keep_suggestion = true;
							// The list index is kept at Count - 1 or below. The clipboard copy
							// happens only in paste-select mode.
							if (((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel() < ((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Count() - 1) {
								((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Select_item(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel() + 1, true);
								if (((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select) {
									C_Clipboard.M_Text_to_clipboard(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_item(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel(), 0));
								}
							}
							return Result;
						}
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						// No move once F_Y_pos has reached F_Text.Count.
						if (((C_Ide_source)source.Obj).F_Y_pos >= ((C_Ide_source)source.Obj).F_Text.Count) {
							return Result;
						}
						((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_pos + 1;
						break;
					// Same two-column Home toggle as in the Shift branch, but the selection is
					// dropped first.
					case 36 :
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						pos_begin = C_Ide_al4.M_first_sp(str).Length;
						if (((C_Ide_source)source.Obj).F_X_pos == pos_begin) {
							pos_begin = 0;
						}
						((C_Ide_source)source.Obj.write).F_X_pos = pos_begin;
						redraw = true;
						break;
					case 35 :
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						((C_Ide_source)source.Obj.write).F_X_pos = C_String_functions.M_RTrim(str).Length;
						redraw = true;
						break;
					// Paging returns before the repaint below.
					case 33 :
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						THIS.Do.M_page(-1);
						return Result;
					case 34 :
						((C_Ide_source)source.Obj).Do.M_Reset_selection();
						THIS.Do.M_page(1);
						return Result;
					case 114 :
						THIS.Do.M_find_again(1);
						break;
					case 113 :
						THIS.Do.M_find_again(-1);
						break;
					case 115 :
						THIS.Do.M_paste_text();
						break;
					case 116 :
						THIS.Do.M_copy_text();
						break;
					case 45 :
						// Insert switches overwrite mode, when E_OVER lets it be used.
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Use_overwrite) {
							((C_Ide_al4)THIS.hard_link.Obj.write).F_Overwrite_mode = !((C_Ide_al4)THIS.hard_link.Obj).F_Overwrite_mode;
						}
						break;
					case 121 :
						THIS.Do.M_Set_active(((C_Ide_al4)THIS.hard_link.Obj).F_File_menu);
						break;
					case 122 :
						((C_Ide_al4)THIS.hard_link.Obj.write).F_Text_only = !((C_Ide_al4)THIS.hard_link.Obj).F_Text_only;
						THIS.Do.M_Any_change();
						break;
					case 123 :
						THIS.Do.M_show_form_designer(true);
						break;
					// Code 46 tries four instant-code edits in order and falls back to deleting
					// one symbol. Each edit records the old text on the undo stack before changing
					// the line.
					case 46 :
						// The first edit applies when only blanks lie right of the caret and the
						// next line, trimmed, is exactly "ELSE $statement ;". M_Group(true) and
						// M_Group(false) bracket the changes so they undo as one step.
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && "".Equals(C_String_functions.M_Trim(AL4_system.Substring(str, pos_begin, str.Length - 1))) && "ELSE $statement ;"==(C_String_functions.M_Trim(((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Y_pos + 1)))) {
							((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Group(true);
							str3 = ((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Y_pos + 1);
							// When the text before the caret, right-trimmed, ends in ';', the ELSE
							// line becomes its M_First_spaces prefix followed by ";". Otherwise
							// the current line is cut at the caret with " ;" appended, and the
							// ELSE line is deleted. Example: "  x := 1" with caret 8 becomes "  x
							// := 1 ;".
							if (C_String_functions.M_Ending(C_String_functions.M_TrimR(AL4_system.Substring(str, 0, pos_begin - 1)), ";")) {
								((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)source.Obj).F_Y_pos + 1, 0, str3);
								((C_Ide_source)source.Obj.write).F_Text.set_str(((C_Ide_source)source.Obj).F_Y_pos + 1, C_Ide_source.M_First_spaces(str3) + ";");
							}
							else {
								((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)source.Obj).F_Y_pos, pos_begin, str);
								((C_Ide_source)source.Obj.write).F_Text.set_str(((C_Ide_source)source.Obj).F_Y_pos, AL4_system.Substring(str, 0, pos_begin - 1) + " ;");
								((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Delete(((C_Ide_source)source.Obj).F_Y_pos + 1, 0, str3);
								((C_Ide_source)source.Obj).F_Text.Delete(((C_Ide_source)source.Obj).F_Y_pos + 1);
							}
							// reload is set because a line may have been deleted.
							reload = true;
							((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						}
						else
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && "$".Equals(AL4_system.Single_symbol(str, pos_begin))) {
							// With the caret on '$', the characters from the caret through pos3
							// are removed, and the line resumes at pos3 + 1.
							pos3 = C_Ide_al4.M_find_not_letter(str, pos_begin + 1);
							((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)source.Obj).F_Y_pos, pos_begin, str);
							str = AL4_system.Substring(str, 0, pos_begin - 1) + AL4_system.Substring(str, pos3 + 1, str.Length - 1);
							((C_Ide_source)source.Obj.write).F_Text.set_str(((C_Ide_source)source.Obj).F_Y_pos, str);
							redraw = true;
						}
						else
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && C_String_functions.M_Starting(C_String_functions.M_TrimL(AL4_system.Substring(str, pos_begin, str.Length - 1)), "($parameter)")) {
							((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)source.Obj).F_Y_pos, pos_begin, str);
							// When the text from the caret, left-trimmed, starts with
							// "($parameter)", the first occurrence of that text in the line is cut
							// out.
							pos4 = AL4_system.Find_str(str, "($parameter)");
							str = AL4_system.Substring(str, 0, pos4 - 1) + AL4_system.Substring(str, pos4 + "($parameter)".Length, str.Length - 1);
							((C_Ide_source)source.Obj.write).F_Text.set_str(((C_Ide_source)source.Obj).F_Y_pos, str);
							redraw = true;
						}
						else
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code && C_String_functions.M_Starting(C_String_functions.M_TrimL(AL4_system.Substring(str, pos_begin, str.Length - 1)), "==> $type")) {
							((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)source.Obj).F_Y_pos, pos_begin, str);
							// Removes the first "==> $type" in the line. If two blanks are then
							// left at the caret, they are collapsed.
							pos4 = AL4_system.Find_str(str, "==> $type");
							str = AL4_system.Substring(str, 0, pos4 - 1) + AL4_system.Substring(str, pos4 + "==> $type".Length, str.Length - 1);
							if (AL4_system.CompareSubstrWithStr(str, pos_begin, pos_begin + 1, "  ") == 0) {
								str = AL4_system.Substring(str, 0, pos_begin) + AL4_system.Substring(str, pos_begin + 2, str.Length - 1);
							}
							((C_Ide_source)source.Obj.write).F_Text.set_str(((C_Ide_source)source.Obj).F_Y_pos, str);
							redraw = true;
						}
						else {
							// No placeholder edit applied, so one symbol right of the caret is
							// deleted.
							THIS.Do.M_delete_symbol_right(str);
						}
						break;
					default :
						return Result;
				} //CASE
				// Keys that returned earlier skip this step. reload takes priority over redraw.
				if (reload) {
					THIS.Do.M_invalidate_bottom_part();
				}
				else
				if (redraw) {
					THIS.Do.M_Invalidate_current_line();
				}
				else {
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
				}
				return Result;
			}finally {
				// Both hard references are released here on every return path.
				THIS.hard_link.Ref_dec_hard();
				source.Ref_dec_hard();
			}

		}
		#endregion
	} //Class end
} //Namespace end
