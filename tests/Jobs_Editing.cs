/*
 * Drives the IDE through whole editing tasks and checks the resulting text, caret, selection and
 * messages. Each test opens a file through Open, which writes it to a temporary file and starts a
 * fresh Ide on it. The test then works the file with Ide.Caret, Key, Type, Menu and the controls
 * of the find and go-to dialogs, all of which run on Ui's single thread. Lines and the F_ fields
 * are read straight from the objects once each call has returned. Ui.Messages is cleared after the
 * start, so each test sees only the message boxes its own steps opened, and the using block closes
 * the window at the end. Rows and columns in the asserts count from 0.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace IDE_AL4.Tests
{
	// Editing: clipboard, line operations, case and indentation, undo and redo, find and replace,
	// go to line, bookmarks, macros, instant code, history blocks and the typing they stand on.
	public class Jobs_Editing
	{
		// An AL4 class file: the comment frame, the class line and an empty line, then the body
		// lines (the first of them is line 3), then END.
		static Ide Open(string name, params string[] body)
		{
			string[] lines = new[] { "/*", "CLASS Demo, UNTESTED:", "" }.Concat(body).Concat(new[] { "END", "*/" }).ToArray();
			// Rows are joined with CRLF and end with one. Temp_file overwrites any file of that
			// name under Home, and its path is the only command-line argument, so the fresh IDE
			// starts with this file and with no session left by an earlier test.
			Ide ide = new Ide(Ide.Temp_file(name, string.Join("\r\n", lines) + "\r\n"));
			// Ui has already answered and recorded the boxes the start opened. Clearing them here
			// lets a test assert on exactly the boxes its own steps caused, as Assert.Single does.
			Ui.Messages.Clear();
			return ide;
		}
		/// <summary>
		/// M_Selection runs on the UI thread through Ui.Run, as every call into the program must,
		/// and its text comes back to the test thread.
		/// </summary>
		static string Selection(Ide ide) { return Ui.Run(() => ide.Source.Do.M_Selection()); }
		/// <summary>
		/// The clipboard is read through the program's own C_Clipboard on the UI thread, so the
		/// tests see what its copy and cut put there.
		/// </summary>
		static string Clipboard_text() { return Ui.Run(() => C_Clipboard.M_Text_from_clipboard()); }
		// Text typed into a dialog's field, as the window system gives it.
		static void Enter_text(Ref_obj field, string text) { Ui.Run(() => Ide.Win(field).Text = text); }
		// A left click in the editor on a line (of the first screen), x pixels from its left side.
		static void Click_editor(Ide ide, int x, int line)
		{
			Ui.Run(() => {
				// The y is the middle of the row: row 3 gives 3.5 times F_Line_height, passed
				// through AL4Form.Points. The event is a single press of the left button.
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, AL4Form.Points(((C_Paint_lines)ide.Obj.F_Edit.Obj).F_Line_height * (line + 0.5)), 0);
				// Down and then up, in the order a real click gives, raised directly on the
				// editor's paint box with the same arguments. No Pump follows.
				foreach (string name in new[] { "OnMouseDown", "OnMouseUp" }) Ide.Raise(ide.Editor, name, e);
			});
		}

		/// <summary>
		/// End puts the caret after the 8 characters of "\tx = 1 .", and two Lefts bring it to 6,
		/// right after the 1, where " + 2" goes in. Type sends '+', '(' and '\b' with a KeyDown of
		/// Keys.None, so their characters come through KeyPress.
		/// </summary>
		[Fact]
		public void Typing_inserts_characters_lines_and_deletes_them()
		{
			using (Ide ide = Open("typing.al4", "FUNCTION Main :", "\tx = 1 ."))
			{
				ide.Caret(4, 0);
				ide.Key(Keys.End);
				ide.Key(Keys.Left); ide.Key(Keys.Left);
				ide.Type(" + 2");
				Assert.Equal("\tx = 1 + 2 .", ide.Lines[4]);
				ide.Key(Keys.Home);                       // to the indentation
				ide.Type("\r");                           // the new line keeps the indentation
				Assert.Equal(new[] { "\t", "\tx = 1 + 2 ." }, ide.Lines.Skip(4).Take(2));
				ide.Type("\b");                           // at the indentation, Backspace goes back to column 0
				ide.Type("\b");                           // at column 0 it joins the line to the one above
				Assert.Equal("\tx = 1 + 2 .", ide.Lines[4]);
				// The join leaves the caret at column 1, after the tab of row 4, so Delete removes
				// the x. Right then steps over the space, and Shift-End selects from column 2.
				ide.Key(Keys.Delete);
				Assert.Equal("\t = 1 + 2 .", ide.Lines[4]);
				ide.Key(Keys.Right);
				ide.Key(Keys.Shift | Keys.End);
				Assert.Equal("= 1 + 2 .", Selection(ide));
				ide.Type("(");                            // typing replaces the selection; a bracket gets its pair
				Assert.Equal("\t ()", ide.Lines[4]);
				ide.Key(Keys.Up);
				Assert.Equal(3, ide.Source.F_Y_pos);
			}
		}

		/// <summary>
		/// Caret(4,1) sits after the tab of "\tabc = 1", so three Shift-Rights select abc. That
		/// same text is copied, then cut, then pasted at the row's end.
		/// </summary>
		[Fact]
		public void Copy_cut_paste_and_paste_recent_go_through_the_clipboard()
		{
			using (Ide ide = Open("clip.al4", "FUNCTION Main :", "\tabc = 1", "\tx = 2 ."))
			{
				ide.Caret(4, 1);
				ide.Key(Keys.Shift | Keys.Right); ide.Key(Keys.Shift | Keys.Right); ide.Key(Keys.Shift | Keys.Right);
				ide.Key(Keys.Control | Keys.C);
				Assert.Equal("abc", Clipboard_text());
				ide.Key(Keys.Control | Keys.X);
				Assert.Equal("\t = 1", ide.Lines[4]);
				ide.Key(Keys.End);
				ide.Key(Keys.Control | Keys.V);
				Assert.Equal("\t = 1abc", ide.Lines[4]);
				// Ctrl-A together with the Edit menu's E_COPY copies the whole text: its rows
				// joined by CRLF, with no CRLF after the last one.
				ide.Key(Keys.Control | Keys.A);
				ide.Menu("E_COPY");
				Assert.Equal("/*\r\nCLASS Demo, UNTESTED:\r\n\r\nFUNCTION Main :\r\n\t = 1abc\r\n\tx = 2 .\r\nEND\r\n*/", Clipboard_text());

				// Paste recent: the history, newest first, in the word list; the first is put in
				// at once, Down takes the next instead, Enter keeps it.
				ide.Caret(5, 1);
				ide.Key(Keys.Control | Keys.Shift | Keys.V);
				Assert.Equal(2, Ui.Run(() => ((C_Listbox)ide.Obj.F_Words.Obj).Do.M_Count()));
				Assert.StartsWith("\t/*", ide.Lines[5]);
				ide.Key(Keys.Down);
				Assert.Equal("\tabcx = 2 .", ide.Lines[5]);
				ide.Type("\r");
				Assert.Equal("\tabcx = 2 .", ide.Lines[5]);
				Assert.False(ide.Obj.F_In_paste_select);
			}
		}

		[Fact]
		public void Paste_splits_lines_and_an_empty_clipboard_or_no_selection_changes_nothing()
		{
			// Caret(4,3) is on the = of "\tx = 2 .". Pasting "a\r\nb" there splits the row: the
			// text before the caret ends with a, and b starts the new row.
			using (Ide ide = Open("clip2.al4", "FUNCTION Main :", "\tx = 2 ."))
			{
				Ui.Run(() => C_Clipboard.M_Text_to_clipboard("a\r\nb"));
				ide.Caret(4, 3);
				ide.Menu("E_PASTE");
				Assert.Equal(new[] { "\tx a", "b= 2 ." }, ide.Lines.Skip(4).Take(2));
				ide.Key(Keys.Control | Keys.Z);           // the paste is one undo step
				Assert.Equal("\tx = 2 .", ide.Lines[4]);

				ide.Key(Keys.Control | Keys.C);           // nothing selected: the clipboard stays
				Assert.Equal("a\r\nb", Clipboard_text());
				// With an empty clipboard, Ctrl-V changes no text and shows one box, Localize_str
				// item 150 counted from C_Ide_al4.First_localize_item. It is the only entry, so
				// the undo and the empty Ctrl-C showed none.
				Ui.Run(() => C_Clipboard.M_Text_to_clipboard(""));
				ide.Key(Keys.Control | Keys.V);
				Assert.Equal("\tx = 2 .", ide.Lines[4]);
				Assert.Equal(new[] { AL4_system.Localize_str[150 + C_Ide_al4.First_localize_item] }, Ui.Messages);
			}
		}

		[Fact]
		public void Line_operations_duplicate_delete_move_and_join()
		{
			// Rows 4 to 7 are the two-row call, "\tx = 1 ." and END. Ctrl-D at row 6 puts a copy
			// below it and takes the caret to the copy at 7, so the Ctrl-Y that follows deletes
			// that copy.
			using (Ide ide = Open("lines.al4", "FUNCTION Main :", "\ta = f( b,", "\t\tc ) .", "\tx = 1 ."))
			{
				ide.Caret(6, 2);
				ide.Key(Keys.Control | Keys.D);
				Assert.Equal(new[] { "\tx = 1 .", "\tx = 1 ." }, ide.Lines.Skip(6).Take(2));
				Assert.Equal(7, ide.Source.F_Y_pos);
				ide.Key(Keys.Control | Keys.Y);
				Assert.Equal("END", ide.Lines[7]);
				ide.Caret(6, 2);
				// Ctrl-Shift-Up swaps rows 6 and 5, and the caret goes with the moved row to 5.
				// That is why E_MOVEDN afterwards swaps the same two rows back.
				ide.Key(Keys.Control | Keys.Shift | Keys.Up);
				Assert.Equal(new[] { "\ta = f( b,", "\tx = 1 .", "\t\tc ) ." }, ide.Lines.Skip(4).Take(3));
				ide.Menu("E_MOVEDN");
				Assert.Equal(new[] { "\ta = f( b,", "\t\tc ) .", "\tx = 1 ." }, ide.Lines.Skip(4).Take(3));

				ide.Caret(4, 0);                         // a selection over two lines is joined, compactly
				ide.Key(Keys.Shift | Keys.Down); ide.Key(Keys.Shift | Keys.End);
				// E_SPLIT, applied to the selection from row 4 to the end of row 5, makes one row
				// of the two with their tabs and spaces dropped, so every row after it moves up by
				// one.
				ide.Menu("E_SPLIT");
				Assert.Equal(new[] { "a=f(b,c).", "\tx = 1 ." }, ide.Lines.Skip(4).Take(2));
			}
		}

		[Fact]
		public void Moves_stop_at_the_ends_and_a_duplicated_line_keeps_its_selection()
		{
			// Neither move gets past its end: Ctrl-Shift-Up on row 0 and Ctrl-Shift-Down with the
			// caret at 7 leave all seven rows as they were.
			using (Ide ide = Open("lines2.al4", "FUNCTION Main :", "\tabc = 1 ."))
			{
				ide.Caret(0, 0);
				ide.Key(Keys.Control | Keys.Shift | Keys.Up);
				ide.Caret(7, 0);
				ide.Key(Keys.Control | Keys.Shift | Keys.Down);
				Assert.Equal(new[] { "/*", "CLASS Demo, UNTESTED:", "", "FUNCTION Main :", "\tabc = 1 .", "END", "*/" }, ide.Lines);
				ide.Caret(4, 1);
				ide.Key(Keys.Shift | Keys.Right); ide.Key(Keys.Shift | Keys.Right); ide.Key(Keys.Shift | Keys.Right);
				// After Ctrl-D the caret and the abc selection are on the copy at row 5, so Ctrl-X
				// cuts from the copy and row 4 stays whole.
				ide.Key(Keys.Control | Keys.D);
				Assert.Equal("abc", Selection(ide));
				ide.Key(Keys.Control | Keys.X);
				Assert.Equal(new[] { "\tabc = 1 .", "\t = 1 ." }, ide.Lines.Skip(4).Take(2));
			}
		}

		[Fact]
		public void A_move_refused_at_the_first_line_leaves_the_caret_on_it()
		{
			using (Ide ide = Open("lines3.al4", "FUNCTION Main :", "\tabc = 1 ."))
			{
				ide.Caret(0, 0);
				ide.Key(Keys.Control | Keys.Shift | Keys.Up);
				Assert.Equal(0, ide.Source.F_Y_pos);
				ide.Type("x");                            // and a key typed then lands there
				Assert.Equal("x/*", ide.Lines[0]);
			}
		}

		[Fact]
		public void Case_indentation_tabs_comments_and_quotes()
		{
			// Ctrl-U and Ctrl-Shift-U change only the letters of the selection "abc = 1". Then
			// rows 4 and 5 are selected whole, indented by one tab and unindented again, with the
			// typed "\t" arriving through KeyPress.
			using (Ide ide = Open("transform.al4", "FUNCTION Main :", "\tabc = 1", "    q = 2 ."))
			{
				ide.Caret(4, 1);
				ide.Key(Keys.Shift | Keys.End);
				ide.Key(Keys.Control | Keys.U);
				Assert.Equal("\tABC = 1", ide.Lines[4]);
				ide.Key(Keys.Control | Keys.Shift | Keys.U);
				Assert.Equal("\tabc = 1", ide.Lines[4]);

				ide.Caret(4, 0);                         // Tab on a selection of lines indents them
				ide.Key(Keys.Shift | Keys.Down); ide.Key(Keys.Shift | Keys.End);
				ide.Type("\t");
				Assert.Equal(new[] { "\t\tabc = 1", "\t    q = 2 ." }, ide.Lines.Skip(4).Take(2));
				ide.Key(Keys.Shift | Keys.Tab);          // Shift-Tab (X gives it no character) unindents them
				Assert.Equal(new[] { "\tabc = 1", "    q = 2 ." }, ide.Lines.Skip(4).Take(2));
				ide.Type("\t");
				// With both rows indented again, INDENT_LTAB takes one tab off each, which gives
				// back rows 4 and 5 as they were before the Tab.
				ide.Menu("INDENT_LTAB");
				Assert.Equal(new[] { "\tabc = 1", "    q = 2 ." }, ide.Lines.Skip(4).Take(2));
				// SP4_TO_TABS turns the four leading spaces of row 5 into one tab. TO_8_SPACES
				// then turns each leading tab into eight spaces and shows a box with Localize_str
				// item 152 followed by 2, and both rows changed here.
				ide.Menu("SP4_TO_TABS");
				Assert.Equal("\tq = 2 .", ide.Lines[5]);
				ide.Menu("TO_8_SPACES");
				Assert.Equal(new[] { "        abc = 1", "        q = 2 ." }, ide.Lines.Skip(4).Take(2));
				Assert.Equal(AL4_system.Localize_str[152 + C_Ide_al4.First_localize_item] + " 2", Ui.Messages.Last());

				ide.Caret(4, 0);
				// Ctrl-/ puts // after the indentation of the caret's row, and E_BLOCKCOMMENT
				// takes it out again. Ctrl-' and E_BLOCKQUOTE do the same with quotes: the opening
				// quote takes the place of the last of the eight spaces, and the closing quote
				// goes at the end.
				ide.Key(Keys.Control | Keys.OemQuestion);
				Assert.Equal("        //abc = 1", ide.Lines[4]);
				ide.Menu("E_BLOCKCOMMENT");
				Assert.Equal("        abc = 1", ide.Lines[4]);
				ide.Key(Keys.Control | Keys.OemQuotes);
				Assert.Equal("       \"abc = 1\"", ide.Lines[4]);
				ide.Menu("E_BLOCKQUOTE");
				Assert.Equal("        abc = 1", ide.Lines[4]);
			}
		}

		[Fact]
		public void Backspace_variants_and_overwrite_mode()
		{
			// SMART_BK at column 3 of "\t\t\ty = 1 ." goes back to the one-tab indentation of
			// "\tCASE x ?" above and leaves the caret at 1. STRICT_BK at column 1 then turns that
			// tab into three spaces.
			using (Ide ide = Open("bk.al4", "FUNCTION Main :", "\tCASE x ?", "\t\t\ty = 1 .", "\tz = 2 ."))
			{
				ide.Caret(5, 3);                         // smart: back to the indentation of a line above
				ide.Menu("SMART_BK");
				Assert.Equal("\ty = 1 .", ide.Lines[5]);
				Assert.Equal(1, ide.Source.F_X_pos);
				ide.Caret(5, 1);                         // strict: one tab becomes the spaces short of it
				ide.Menu("STRICT_BK");
				Assert.Equal("   y = 1 .", ide.Lines[5]);

				ide.Caret(6, 1);
				ide.Key(Keys.Insert);                     // overwrite not allowed yet: Insert does nothing
				ide.Type("w");
				Assert.Equal("\twz = 2 .", ide.Lines[6]);
				// E_OVER only allows overwrite; the Insert after it switches overwrite on, so the
				// q replaces the z after the caret at column 2.
				ide.Menu("E_OVER");
				ide.Key(Keys.Insert);
				ide.Type("q");
				Assert.Equal("\twq = 2 .", ide.Lines[6]);
				ide.Menu("E_OVER");                       // switching it off leaves overwrite mode
				Assert.False(ide.Obj.F_Overwrite_mode);
			}
		}

		[Fact]
		public void Word_highlight_alt_arrows_and_change_case_find_next()
		{
			// Ctrl-Shift-L highlights the selected abc. Alt-Down and Alt-Up then step between the
			// rows holding it, and ABC on row 6 matches too. F_X_start is a match's first column,
			// 5 in "\tx = abc".
			using (Ide ide = Open("hl.al4", "FUNCTION Main :", "\tabc = 1", "\tx = abc", "\tABC = 3 ."))
			{
				ide.Caret(4, 1);
				ide.Key(Keys.Shift | Keys.Right); ide.Key(Keys.Shift | Keys.Right); ide.Key(Keys.Shift | Keys.Right);
				ide.Key(Keys.Control | Keys.Shift | Keys.L);
				Assert.Equal("abc", ide.Source.F_Highlighted_word);
				ide.Key(Keys.Alt | Keys.Down);
				Assert.Equal(new[] { 5, 5 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_start });
				ide.Key(Keys.Alt | Keys.Down);
				Assert.Equal(6, ide.Source.F_Y_pos);
				ide.Key(Keys.Alt | Keys.Up);
				Assert.Equal(5, ide.Source.F_Y_pos);

				ide.Caret(4, 2);                         // Ctrl-F3 flips the first letter and finds the word again
				// Ctrl-F makes abc, the word at the caret, the search text. Each Ctrl-F3 flips the
				// first letter of the word at the caret and moves to the next match: first Abc on
				// row 4, then the abc of row 5, and the caret ends on ABC at row 6.
				ide.Key(Keys.Control | Keys.F);
				ide.Key(Keys.Control | Keys.F3);
				Assert.Equal("\tAbc = 1", ide.Lines[4]);
				Assert.Equal(new[] { 5, 5 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_start });
				ide.Key(Keys.Control | Keys.F3);
				Assert.Equal("\tx = Abc", ide.Lines[5]);
				Assert.Equal(new[] { 6, 1 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_start });
				ide.Menu("E_CASE1FIND"); Assert.Equal("\taBC = 3 .", ide.Lines[6]);   // the Edit menu item does the same
			}
		}

		[Fact]
		public void Undo_and_redo()
		{
			// The typed yy and the Ctrl-D are two undo steps: the first Ctrl-Z takes back the
			// copy, and E_UNDO removes both y at once. Ctrl-Shift-Z and E_REDO then bring them
			// back in the same order.
			using (Ide ide = Open("undo.al4", "FUNCTION Main :", "\tx = 1 ."))
			{
				ide.Key(Keys.Control | Keys.Z);           // nothing to undo: nothing happens
				ide.Caret(4, 1);
				ide.Type("yy");
				ide.Key(Keys.Control | Keys.D);
				Assert.Equal(new[] { "\tyyx = 1 .", "\tyyx = 1 ." }, ide.Lines.Skip(4).Take(2));
				ide.Key(Keys.Control | Keys.Z);
				Assert.Equal("\tyyx = 1 .", ide.Lines[4]);
				Assert.Equal("END", ide.Lines[5]);
				ide.Menu("E_UNDO");                       // the typed run is one step
				Assert.Equal("\tx = 1 .", ide.Lines[4]);
				ide.Key(Keys.Control | Keys.Shift | Keys.Z);
				Assert.Equal("\tyyx = 1 .", ide.Lines[4]);
				ide.Menu("E_REDO");
				Assert.Equal("\tyyx = 1 .", ide.Lines[5]);
			}
		}

		[Fact]
		public void Typing_over_a_selection_of_two_rows_is_undone_in_two_steps()
		{
			// Caret (5,2) with Shift-Up selects from after the a of row 4 to after the d of row 5.
			// The q takes the selection's place and joins the rows into "\taqef = 2 .".
			using (Ide ide = Open("undo3.al4", "FUNCTION Main :", "\tabc = 1", "\tdef = 2 ."))
			{
				ide.Caret(5, 2);
				ide.Key(Keys.Shift | Keys.Up);
				ide.Type("q");
				Assert.Equal("\taqef = 2 .", ide.Lines[4]);
				ide.Key(Keys.Control | Keys.Z);           // first the typed key, then the deletion
				Assert.Equal(new[] { "\taef = 2 .", "END" }, ide.Lines.Skip(4).Take(2));
				ide.Key(Keys.Control | Keys.Z);
				Assert.Equal(new[] { "\tabc = 1", "\tdef = 2 ." }, ide.Lines.Skip(4).Take(2));
			}
		}

		[Fact]
		public void A_far_change_is_shown_first_and_a_new_edit_ends_redo()
		{
			using (Ide ide = Open("undo2.al4", "FUNCTION Main :", "\tx = 1", "\ty = 2", "\tz = 3 ."))
			{
				ide.Caret(6, 1);
				ide.Type("q");
				ide.Caret(0, 0);
				ide.Key(Keys.Control | Keys.Z);           // first only to the change
				Assert.Equal("\tqz = 3 .", ide.Lines[6]);
				Assert.Equal(6, ide.Source.F_Y_pos);
				ide.Key(Keys.Control | Keys.Z);
				Assert.Equal("\tz = 3 .", ide.Lines[6]);
				ide.Caret(6, 1);
				// The undone q sat on the redo stack. Typing w at the same place empties that
				// stack, so Ctrl-Shift-Z finds nothing to redo and the w stays.
				ide.Type("w");
				Assert.Equal(0, ((C_Undo_stack)ide.Source.F_Redo_stack.Obj).F_Command.Count);
				ide.Key(Keys.Control | Keys.Shift | Keys.Z);
				Assert.Equal("\twz = 3 .", ide.Lines[6]);
			}
		}

		[Fact]
		public void Find_takes_the_word_at_the_caret_and_replace_all_replaces_every_match()
		{
			// Ctrl-F at column 2 of "\tabc = 1" puts abc into the search field. F3 goes to (5,5),
			// then to (6,1) for ABC, then back to row 4, and F2 keeps the caret on row 4 here.
			using (Ide ide = Open("find.al4", "FUNCTION Main :", "\tabc = 1", "\tx = abc // abc", "\tABC = 3 ."))
			{
				ide.Caret(4, 2);
				ide.Key(Keys.Control | Keys.F);
				C_Find_text find = (C_Find_text)ide.Obj.F_Find_dialog.Obj;
				Assert.Equal("abc", Ui.Run(() => ((C_Edit)find.F_Search.Obj).Do.M_Text()));
				ide.Key(Keys.F3);
				Assert.Equal(new[] { 5, 5 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_start });
				ide.Key(Keys.F3);                         // the comment is skipped, any case matches
				Assert.Equal(new[] { 6, 1 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_start });
				ide.Key(Keys.F3);                         // and it wraps around
				Assert.Equal(4, ide.Source.F_Y_pos);
				ide.Key(Keys.F2);
				Assert.Equal(4, ide.Source.F_Y_pos);

				ide.Key(Keys.Control | Keys.R);
				Enter_text(find.F_Memo, "def");
				// Replace all puts def for each of the three matches outside the // comment, and
				// it writes its count, Localize_str item 24 of C_Find_text with ": 3", into the
				// results field.
				Ide.Click(find.F_Replace_all);
				Assert.Equal(new[] { "\tdef = 1", "\tx = def // abc", "\tdef = 3 ." }, ide.Lines.Skip(4).Take(3));
				Assert.Equal(AL4_system.Localize_str[24 + C_Find_text.First_localize_item] + ": 3", Ui.Run(() => Ide.Win(find.F_Results).Text));
				ide.Key(Keys.Control | Keys.Z);           // all replacements are one step
				Assert.Equal(new[] { "\tabc = 1", "\tx = abc // abc", "\tABC = 3 ." }, ide.Lines.Skip(4).Take(3));
				Enter_text(find.F_Search, "zzz");         // Replace of a text not there tells so
				Ide.Click(find.F_Replace_next);
				// Messages holds only this one entry, so neither the F3 wrap-around nor Replace
				// all above opened a box.
				Assert.Equal(new[] { AL4_system.Localize_str[18 + C_Find_text.First_localize_item] + ": zzz" }, Ui.Messages);
			}
		}

		[Fact]
		public void Replace_all_replaces_each_match_once_also_when_the_new_text_holds_it()
		{
			using (Ide ide = new Ide(Ide.Temp_file("plain.al4", "red apple\r\ngreen apple\r\nblue sky\r\napple pie apple\r\n")))
			{
				ide.Key(Keys.Control | Keys.R);
				C_Find_text find = (C_Find_text)ide.Obj.F_Find_dialog.Obj;
				// Skip comments is switched off for this plain text, so every row is searched in
				// full.
				Ui.Run(() => ((C_Checkbox)find.F_Skip_comments.Obj).Do.M_Set_check(false));
				// Each entry holds the search text, the new text and the count expected. The
				// second pass searches for the word the first pass put in, and it must still count
				// 4, one for each earlier apple.
				foreach (string[] r in new[] { new[] { "apple", "fruit", "4" }, new[] { "fruit", "a fruit", "4" } }) {
					Enter_text(find.F_Search, r[0]); Enter_text(find.F_Memo, r[1]);
					Ide.Click(find.F_Replace_all);
					Assert.Equal(AL4_system.Localize_str[24 + C_Find_text.First_localize_item] + ": " + r[2], Ui.Run(() => Ide.Win(find.F_Results).Text));
				}
				Assert.Equal(new[] { "red a fruit", "green a fruit", "blue sky", "a fruit pie a fruit" }, ide.Lines.Take(4));
			}
		}

		[Fact]
		public void Options_case_and_whole_words_and_a_miss_is_told()
		{
			using (Ide ide = Open("find2.al4", "FUNCTION Main :", "\tabcd = 1", "\tABC = 2 ."))
			{
				ide.Caret(3, 0);
				ide.Key(Keys.Control | Keys.F);
				C_Find_text find = (C_Find_text)ide.Obj.F_Find_dialog.Obj;
				Enter_text(find.F_Search, "abc");
				// Case sensitive with whole words finds neither abcd, which is not a whole word,
				// nor ABC, which has the wrong case. The caret stays on row 3 and one box reports
				// the miss. Without case, ABC on row 5 is selected from column 1, and F_X_end
				// holds 3, the column of its last letter.
				Ui.Run(() => { ((C_Checkbox)find.F_Case_sensitive.Obj).Do.M_Set_check(true); ((C_Checkbox)find.F_Whole_words.Obj).Do.M_Set_check(true); });
				Ide.Click(find.F_Search_forward);
				Assert.Equal(3, ide.Source.F_Y_pos);
				Assert.Equal(new[] { AL4_system.Localize_str[18 + C_Find_text.First_localize_item] + ": abc" }, Ui.Messages);
				Ui.Run(() => ((C_Checkbox)find.F_Case_sensitive.Obj).Do.M_Set_check(false));
				Ide.Click(find.F_Search_forward);
				Assert.Equal(new[] { 5, 1, 3 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_start, ide.Source.F_X_end });
			}
		}

		[Fact]
		public void Search_in_all_files_and_replace_in_the_current_function()
		{
			string other = Ide.Temp_file("find_other.al4", "/*\r\nCLASS Other, UNTESTED:\r\n\r\nFUNCTION F :\r\n\tzeta = 1 .\r\nEND\r\n*/\r\n");
			using (Ide ide = Open("find3.al4", "FUNCTION Main :", "\tabc = 1 .", "FUNCTION G :", "\tabc = 2 ."))
			{
				C_Ide_source main = ide.Source;
				// The other file is opened as a second source and main is chosen again, so F3 with
				// Search in all must leave the current source to find zeta on row 4 of
				// find_other.al4.
				Ui.Run(() => ide.Do.M_Open_by_path(other, "", false));
				Ui.Run(() => ide.Do.M_Select_by_source(main.hard_link));
				ide.Caret(0, 0);
				ide.Key(Keys.Control | Keys.F);
				C_Find_text find = (C_Find_text)ide.Obj.F_Find_dialog.Obj;
				Enter_text(find.F_Search, "zeta");
				Ui.Run(() => ((C_Checkbox)find.F_Search_in_all.Obj).Do.M_Set_check(true));
				ide.Key(Keys.F3);
				Assert.EndsWith("find_other.al4", ide.Source.F_File_path);
				Assert.Equal(4, ide.Source.F_Y_pos);

				Ui.Run(() => ide.Do.M_Select_by_source(main.hard_link));
				ide.Caret(4, 1);
				ide.Key(Keys.Control | Keys.R);
				Enter_text(find.F_Search, "abc");
				Enter_text(find.F_Memo, "q");
				// In current function limits Replace all to the function around the caret. From
				// row 4 only Main's abc changes; from G's header row, G's abc changes and Main
				// keeps its q.
				Ui.Run(() => ((C_Checkbox)find.F_In_current_fun.Obj).Do.M_Set_check(true));
				Ide.Click(find.F_Replace_all);
				Assert.Equal(new[] { "\tq = 1 .", "FUNCTION G :", "\tabc = 2 ." }, ide.Lines.Skip(4).Take(3));
				ide.Caret(5, 0);                          // on the header line of the function
				Ide.Click(find.F_Replace_all);
				Assert.Equal(new[] { "\tq = 1 .", "FUNCTION G :", "\tq = 2 ." }, ide.Lines.Skip(4).Take(3));
			}
		}

		[Fact]
		public void Keys_reach_the_editor_after_a_menu_and_the_find_dialog_each_time_it_is_shown()
		{
			using (Ide ide = Open("focus.al4", "FUNCTION Main :", "\tabc = 1 ."))
			{
				Form main = Ui.Run(() => (Form)AL4Form.All_descriptors[ide.Obj.F_Handle]);
				ide.Caret(3, 0);
				Ui.Run(() => {
					ide.Editor.Focus();
					Button edit = (Button)Ide.Win(ide.Obj.F_Edit_menu);
					// The last MenuPanel on the main form is taken as the menu the button opened.
					// Its E_DUP item copies row 3 to row 4, and after that the editor must have
					// the keys again.
					edit.Focus();                      // the button takes the focus when it is pressed
					edit.PerformClick();
					MenuPanel menu = main.Controls.OfType<MenuPanel>().Last();
					menu.AllItemsList[menu.AliasesList.IndexOf("E_DUP")].PerformClick();
				});
				Assert.Equal("FUNCTION Main :", ide.Lines[4]);
				Assert.True(Ui.Run(() => ide.Editor.Focused));

				// Done twice so that the second showing of the same dialog is checked too: each
				// time its search field must get the focus, and hiding the dialog must give the
				// focus back to the editor.
				for (int shown = 0; shown < 2; shown++) {
					ide.Key(Keys.Control | Keys.F);
					Ui.Run(() => Ui.Pump(50));
					C_Find_text find = (C_Find_text)ide.Obj.F_Find_dialog.Obj;
					Assert.True(Ui.Run(() => Ide.Win(find.F_Search).Focused));
					Ui.Run(() => find.Do.M_Hide());   // as Escape does
					Assert.True(Ui.Run(() => ide.Editor.Focused));
				}
			}
		}

		[Fact]
		public void Keys_reach_the_control_that_had_them_after_a_message_box_and_a_modal_dialog()
		{
			using (Ide ide = Open("focus2.al4", "FUNCTION Main :"))
			{
				Ui.Run(() => ide.Editor.Focus());
				ide.Key(Keys.Control | Keys.G);
				C_Goto_line go = (C_Goto_line)ide.Obj.F_Goto_dialog.Obj;
				Control line = Ui.Run(() => Ide.Win(go.F_Line_num));
				Ui.Run(() => { line.Text = "99"; line.Focus(); });
				// An I typed in the message box is dropped by the message loop's filters (Mono's box ended the program on it).
				bool dropped = false;
				// 0x102 is the window system's WM_CHAR. Application.FilterMessage returns true
				// when a filter of the message loop takes the message, and that is what dropped
				// records.
				Ui.On_message = box => { Message i = Message.Create(box.ActiveControl.Handle, 0x102, (IntPtr)'i', IntPtr.Zero); dropped = Application.FilterMessage(ref i); };
				// Enter is given to the field the way the window system gives it, through
				// Control.ProcessDialogKey called by reflection because that method is protected.
				// The 99 is out of range, so the field's form opens a box.
				Ui.Run(() => typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(line, new object[] { Keys.Enter }));
				Assert.Single(Ui.Messages);               // out of range, a message box tells so
				Assert.True(dropped);
				Assert.True(Ui.Run(() => line.Focused));
				Ide.Click(go.F_Cancel);
				ide.Menu("H_ABOUT");                      // a modal dialog, closed
				Assert.True(Ui.Run(() => ide.Editor.Focused));
				ide.Key(Keys.Control | Keys.F);
				C_Find_text find = (C_Find_text)ide.Obj.F_Find_dialog.Obj;
				Enter_text(find.F_Search, "zzz");
				Ui.Run(() => find.Do.M_Hide());          // as Escape does
				// The count is taken only now, because Ui recorded the About dialog's title as a
				// message when it closed it.
				int shown = Ui.Messages.Count;
				ide.Key(Keys.F3);                         // the hidden find form tells "Not found": a box of a hidden owner
				Assert.Equal(shown + 1, Ui.Messages.Count);
				Assert.True(Ui.Run(() => ide.Editor.Focused));
			}
		}

		[Fact]
		public void Keys_reach_the_editor_after_a_click_on_the_tab_header_while_another_window_had_them()
		{
			using (Ide ide = Open("focus3.al4", "FUNCTION Main :"))
			{
				Ui.Run(() => ide.Editor.Focus());
				ide.Key(Keys.Control | Keys.F);           // the find dialog takes the keys
				Assert.False(Ui.Run(() => ide.Editor.Focused));
				// A left mouse-down at (5,5) on the tab header's paint box, while the find dialog
				// has the keys, must bring them back to the editor.
				Ui.Run(() => Ide.Raise(((Scrolled_paintbox)Ide.Win(ide.Obj.F_Header)).PBox, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
				Assert.True(Ui.Run(() => ide.Editor.Focused));
			}
		}

		[Fact]
		public void Keys_typed_right_after_the_start_and_its_message_reach_the_editor()
		{
			using (Ide ide = Open("start.al4", "FUNCTION Main :"))   // the start's "No class index found" answered
			{
				ide.Caret(3, 0);
				// Each key goes to whichever control the main form reports as active. The xyz
				// landing at the start of row 3 shows that the editor held the focus once the
				// start's box was answered.
				Ui.Run(() => {   // each key, and its character, to the control that has the focus, as the window system gives them
					foreach (char c in "xyz") {
						Control focused = ((Form)AL4Form.All_descriptors[ide.Obj.F_Handle]).ActiveControl;
						Ide.Raise(focused, "OnKeyDown", new KeyEventArgs((Keys)char.ToUpper(c)));
						Ide.Raise(focused, "OnKeyPress", new KeyPressEventArgs(c));
						Ide.Raise(focused, "OnKeyUp", new KeyEventArgs((Keys)char.ToUpper(c)));
					}
				});
				Assert.Equal("xyzFUNCTION Main :", ide.Lines[3]);
			}
		}

		[Fact]
		public void Go_to_line_absolute_relative_and_out_of_range()
		{
			using (Ide ide = Open("goto.al4", "FUNCTION Main :", "\tx = 1 ."))
			{
				// The field takes row numbers counted from 1: 5 goes to row 4 and hides the
				// dialog. -3 is relative and goes from 4 to 1. 99 is past the end, so the caret
				// stays where it is and one box names 99.
				ide.Key(Keys.Control | Keys.G);
				C_Goto_line go = (C_Goto_line)ide.Obj.F_Goto_dialog.Obj;
				Assert.True(Ui.Run(() => Ide.Win(go.F_Jump).Parent.Top >= Ide.Win(go.F_Line_num).Parent.Bottom));   // laid out: the buttons under the field
				Enter_text(go.F_Line_num, "5");
				Ide.Click(go.F_Jump);
				Assert.Equal(4, ide.Source.F_Y_pos);
				Assert.False(Ui.Run(() => go.Do.M_Visible()));
				ide.Key(Keys.Control | Keys.G);
				Enter_text(go.F_Line_num, "-3");
				Ide.Click(go.F_Jump);
				Assert.Equal(1, ide.Source.F_Y_pos);
				ide.Key(Keys.Control | Keys.G);
				Enter_text(go.F_Line_num, "99");
				Ide.Click(go.F_Jump);
				Assert.Equal(1, ide.Source.F_Y_pos);
				Assert.Single(Ui.Messages);
				Assert.Contains("99", Ui.Messages[0]);
			}
		}

		[Fact]
		public void Bookmarks_next_previous_numbered_and_following_their_line()
		{
			using (Ide ide = Open("marks.al4", "FUNCTION Main :", "\tx = 1", "\ty = 2", "\tz = 3 ."))
			{
				// Marks go on row 4 through the Edit menu, on row 6 at column 2 through
				// Ctrl-Shift-B, and on row 5 as mark 3 through Ctrl-Shift-3. Ctrl-N and E_NEXTMARK
				// go down through them in row order, and the third stop brings back its column 2.
				// Ctrl-B and E_PREVMARK go back up.
				ide.Caret(4, 1);
				Ui.Run(() => ((Button)Ide.Win(ide.Obj.F_Edit_menu)).PerformClick());   // Set bookmark chosen in the Edit menu
				MenuPanel menu = Ui.Run(() => ((Form)AL4Form.All_descriptors[ide.Obj.F_Handle]).Controls.OfType<MenuPanel>().Last());
				Ui.Run(() => menu.AllItemsList[menu.AliasesList.IndexOf("E_BOOKMARK")].PerformClick());
				ide.Caret(6, 2);
				ide.Key(Keys.Control | Keys.Shift | Keys.B);
				ide.Caret(5, 0);
				ide.Key(Keys.Control | Keys.Shift | Keys.D3);
				ide.Caret(0, 0);
				ide.Key(Keys.Control | Keys.N);
				Assert.Equal(4, ide.Source.F_Y_pos);
				ide.Key(Keys.Control | Keys.N);
				Assert.Equal(5, ide.Source.F_Y_pos);
				ide.Menu("E_NEXTMARK");
				Assert.Equal(new[] { 6, 2 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_pos });
				ide.Key(Keys.Control | Keys.B);
				Assert.Equal(5, ide.Source.F_Y_pos);
				ide.Menu("E_PREVMARK");
				Assert.Equal(4, ide.Source.F_Y_pos);

				ide.Caret(3, 0);                         // a line put in above moves the marks down
				ide.Key(Keys.Control | Keys.D);
				ide.Caret(0, 0);
				// Ctrl-3 goes to mark 3, which is now on row 6 because the copied row 3 pushed it
				// down. Ctrl-Shift-N there removes the mark, so the next Ctrl-3 only shows
				// Localize_str item 157.
				ide.Key(Keys.Control | Keys.D3);
				Assert.Equal(6, ide.Source.F_Y_pos);
				ide.Key(Keys.Control | Keys.Shift | Keys.N);
				ide.Caret(0, 0);
				ide.Key(Keys.Control | Keys.D3);          // removed: told so, the caret stays
				Assert.Equal(0, ide.Source.F_Y_pos);
				Assert.Equal(new[] { AL4_system.Localize_str[157 + C_Ide_al4.First_localize_item] }, Ui.Messages);

				Click_editor(ide, 5, 3);                  // a click in the line numbers marks the line, a second unmarks it
				Assert.True(Ui.Run(() => ide.Source.Do.M_Is_line_bookmarked(3)));
				Click_editor(ide, 5, 3);
				Assert.False(Ui.Run(() => ide.Source.Do.M_Is_line_bookmarked(3)));
			}
		}

		[Fact]
		public void A_recorded_macro_is_replayed()
		{
			using (Ide ide = Open("macro.al4", "FUNCTION Main :", "\tx = 1", "\ty = 2 ."))
			{
				// Ctrl-K starts and stops the recording, and the keys in between put a at the
				// caret and " + a" at the row's end. Ctrl-J and E_EXECLAST replay them at a new
				// caret, and each replay makes the same two insertions on that row.
				ide.Caret(4, 1);
				ide.Key(Keys.Control | Keys.K);
				ide.Type("a");
				ide.Key(Keys.End);
				ide.Type(" + a");
				ide.Key(Keys.Control | Keys.K);
				Assert.Equal("\tax = 1 + a", ide.Lines[4]);
				ide.Caret(5, 1);
				ide.Key(Keys.Control | Keys.J);
				Assert.Equal("\tay = 2 . + a", ide.Lines[5]);
				ide.Caret(3, 0);
				ide.Menu("E_EXECLAST");
				Assert.Equal("aFUNCTION Main : + a", ide.Lines[3]);
			}
		}

		[Fact]
		public void Instant_code_expands_a_keyword_and_fills_its_places()
		{
			using (Ide ide = Open("instant.al4", "FUNCTION Main :", "\t", "\t"))
			{
				// Ctrl-I switches instant code on; E_USUAL later switches it off, after which
				// "case " stays as typed. Expanding case on row 4 adds the ELSE row, which moves
				// the second "\t" row from 5 to 6.
				ide.Key(Keys.Control | Keys.I);
				ide.Caret(4, 1);
				ide.Type("case ");
				Assert.Equal(new[] { "\tCASE $condition ? $statement", "\tELSE $statement ;" }, ide.Lines.Skip(4).Take(2));
				ide.Type("x > 0");                        // typing on a $ place replaces the place
				Assert.Equal("\tCASE x > 0 ? $statement", ide.Lines[4]);
				ide.Key(Keys.Right);                      // from a blank, Right goes to the next place
				// Column 14 is the $ of $statement in "\tCASE x > 0 ? $statement".
				Assert.Equal(14, ide.Source.F_X_pos);
				ide.Key(Keys.Delete);                     // Delete on a place removes it
				Assert.Equal("\tCASE x > 0 ? ", ide.Lines[4]);

				ide.Menu("E_USUAL");
				ide.Caret(6, 1);
				ide.Type("case ");
				Assert.Equal("\tcase ", ide.Lines[6]);
			}
		}

		[Fact]
		public void History_blocks_are_put_in_with_the_date()
		{
			using (Ide ide = Open("history.al4", "", "FUNCTION Main :", "\tx = 1 ."))
			{
				// The date is the year, month and day joined by -, with no zero padding.
				string day = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
				ide.Caret(3, 0);
				// The created block goes in at the caret's empty row 3, and its eight rows push
				// FUNCTION Main down to 11.
				ide.Menu("E_HISTORYCREATE");
				Assert.Equal(new[] { "HISTORY:", "", "CREATED (" + day + ") , VER \"\" BY \"\":", "\tADDED: \"\", \"\";", "\tCHANGED: \"\";", "\tFIXED: \"\", \"\".", "", "HISTORY ENDED", "FUNCTION Main :" }, ide.Lines.Skip(3).Take(9));
				ide.Caret(9, 0);
				// E_ADDUPDATED at the empty row 9 puts an UPDATED entry below it, with no space
				// before its comma, unlike CREATED, and it moves HISTORY ENDED from 10 to 15.
				ide.Menu("E_ADDUPDATED");
				Assert.Equal(new[] { "", "UPDATED (" + day + "), VER \"\":", "\tADDED: \"\", \"\";" }, ide.Lines.Skip(9).Take(3));
				Assert.Equal(new[] { "", "HISTORY ENDED" }, ide.Lines.Skip(14).Take(2));
			}
		}
	}
}
