/*
 * Exercises the IDE's file and session behaviour end to end through a test harness. Each test
 * starts an Ide over temporary files and drives it with menu ids, key chords and typed text. It
 * then checks tab captions, editor lines, caret positions and the bytes written to disk. Dialogs
 * are answered by callbacks and answers set on Ui before the action that raises them, and user
 * messages are collected in Ui.Messages. Reads of IDE state are wrapped in Ui.Run. Recent files
 * and window state persist in the IDE.AL4 configuration, which the Config helper reads back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace IDE_AL4.Tests
{
	// Files and session: new, open, save and close, tabs, the wizards, compile messages, recent files,
	// the command line, another IDE window, changes on disk, UTF-8 and the restored session.
	public class Jobs_Files
	{
		/// <summary>
		/// Caption of the current tab: the F_Tabs entry at index F_Current.
		/// </summary>
		static string Tab(Ide ide) { return Ui.Run(() => ide.Tabs.F_Tabs.get_str(ide.Tabs.F_Current)); }

		[Fact]
		public void New_empty_source_opens_an_unsaved_tab()
		{
			// Each new empty source gets the next free name, Untitled then Untitled1. Nothing is
			// written until it is saved, so no Untitled.al4 appears in the working folder.
			using (Ide ide = new Ide()) {
				ide.Menu("F_NEW_EMPTY");
				Assert.Equal("Untitled.al4", Tab(ide));
				// An empty F_File_path marks a source that has never been saved.
				Assert.Equal("", ide.Source.F_File_path);
				ide.Menu("F_NEW_EMPTY");
				Assert.Equal("Untitled1.al4", Tab(ide));
				Assert.False(File.Exists("Untitled.al4"));
			}
		}

		/// <summary>
		/// Reads one key of a section of the IDE.AL4 configuration. The finally calls Ref_dec_hard
		/// on the reference even when M_Str throws.
		/// </summary>
		static string Config(string section, string key)
		{
			return Ui.Run(() => {
				Ref_obj c = C_Config.M_New_read_config("IDE.AL4", 0, section);
				try { return ((C_Config)c.Obj).Do.M_Str(key); } finally { c.Ref_dec_hard(); }
			});
		}

		[Fact]
		public void Open_a_file_through_the_file_dialog()
		{
			string a = Ide.Temp_file("open_a.al4", "{A} CLASS\r\nEND\r\n");
			string b = Ide.Temp_file("open_b.al4", "{B} CLASS\r\nEND\r\n");
			using (Ide ide = new Ide()) {
				// The chosen path must be set before F_OPEN, because the file dialog the menu
				// raises takes it.
				Ui.Choose_file(a);
				ide.Menu("F_OPEN");
				Assert.Equal("open_a.al4", Tab(ide));
				Assert.Equal("{A} CLASS", ide.Lines[0]);
				Ui.Choose_file(b);
				ide.Key(Keys.Control | Keys.O);
				Assert.Equal("open_b.al4", Tab(ide));
				// The recent list puts the newest file first: b, opened last, is File1 and a is
				// File2.
				Assert.Equal(b, Config("Recent_files", "File1"));
				Assert.Equal(a, Config("Recent_files", "File2"));
				Ui.Messages.Clear();
				Ui.Choose_file(a);
				ide.Menu("F_OPEN");
				Assert.Equal("open_a.al4", Tab(ide));
				// Opening a file that is already open selects its tab and shows exactly one
				// message instead of opening it twice.
				Assert.Equal(new[] { "This file is already open." }, Ui.Messages);
			}
		}
	
		[Fact]
		public void Save_save_as_and_save_all()
		{
			string a = Ide.Temp_file("save_a.al4", "{A} CLASS\r\nEND\r\n");
			string b = Ide.Temp_file("save_b.al4", "{B} CLASS\r\nEND\r\n");
			string c = Path.Combine(Path.GetDirectoryName(a), "save_c.al4");
			File.Delete(c);
			using (Ide ide = new Ide(a, b)) {
				// With two files passed, the last one (b) is current, so the x lands at the start
				// of b.
				ide.Type("x");
				ide.Key(Keys.Control | Keys.S);
				Assert.Equal("x{B} CLASS\r\nEND\r\n", File.ReadAllText(b));
				Assert.False(Ui.Run(() => ide.Source.Do.M_Is_changed()));
				ide.Menu("F_NEW_EMPTY");
				ide.Type("y");
				Ui.Choose_file(c);
				// F_SAVE on a source that has no path falls back to the save dialog, and the tab
				// takes the new file's name. The saved text ends in CRLF.
				ide.Menu("F_SAVE");
				Assert.Equal("y\r\n", File.ReadAllText(c));
				Assert.Equal("save_c.al4", Tab(ide));
				Assert.Equal(c, ide.Source.F_File_path);
				ide.Type("z");
				// Tab 1 is a. Tab 0 is taken by the starting (empty) tab, as
				// Tabs_are_selected_and_moved shows.
				Ui.Run(() => ide.Do.M_select_tab(1, false));
				ide.Type("w");
				// Save all writes every changed source: a, which got w, and c, which got z after
				// it was first saved.
				ide.Menu("F_SAVE_ALL");
				Assert.Equal("w{A} CLASS\r\nEND\r\n", File.ReadAllText(a));
				Assert.Equal("yz\r\n", File.ReadAllText(c));
				ide.Type("v");                          // Shift-Ctrl-S saves all too
				Ui.Run(() => ide.Do.M_select_tab(0, false));
				// The v was typed into a, but tab 0 is current. a is still written, so
				// Shift-Ctrl-S saves all tabs, not only the current one.
				ide.Key(Keys.Control | Keys.Shift | Keys.S);
				Assert.Equal("wv{A} CLASS\r\nEND\r\n", File.ReadAllText(a));
			}
		}
	
		[Fact]
		public void Closing_a_changed_tab_asks_to_save()
		{
			string a = Ide.Temp_file("close_a.al4", "A\r\n");
			string b = Ide.Temp_file("close_b.al4", "B\r\n");
			using (Ide ide = new Ide(a, b)) {
				ide.Type("x");
				bool apart = false;
				// The handler runs when the save question opens. It records whether the buttons
				// sit below the message, then cancels.
				Ui.On_modal = f => {
					// The dialog lays its controls out in a column: the buttons under the message.
					apart = Ui.Control_of(f, "SAVE").Top >= Ui.Control_of(f, "MESSAGE").Bottom;
					Ui.Click(f, "CANCEL");
				};
				ide.Menu("F_CLOSE");
				Assert.True(apart);
				// Cancel leaves the changed tab open.
				Assert.Equal("close_b.al4", Tab(ide));
				Ui.On_modal = f => Ui.Click(f, "SAVE");
				// Ctrl-F4 closes like F_CLOSE. Saving writes b first, and close_a becomes the
				// current tab.
				ide.Key(Keys.Control | Keys.F4);
				Assert.Equal("xB\r\n", File.ReadAllText(b));
				Assert.Equal("close_a.al4", Tab(ide));
				ide.Type("y");
				// NOT_SAVE closes without writing, so a keeps its disk text.
				Ui.On_modal = f => Ui.Click(f, "NOT_SAVE");
				ide.Menu("F_CLOSE");
				Assert.Equal("A\r\n", File.ReadAllText(a));
				Assert.Equal(1, Ui.Run(() => ide.Tabs.F_Tabs.Count));
			}
		}
	
		/// <summary>
		/// All tab captions in tab order, joined with commas.
		/// </summary>
		static string Tab_names(Ide ide) { return Ui.Run(() => string.Join(",", Enumerable.Range(0, ide.Tabs.F_Tabs.Count).Select(i => ide.Tabs.F_Tabs.get_str(i)))); }
		static int Current(Ide ide) { return Ui.Run(() => ide.Tabs.F_Current); }

		[Fact]
		public void Tabs_are_selected_and_moved()
		{
			string a = Ide.Temp_file("tab_a.al4", "A\r\n"), b = Ide.Temp_file("tab_b.al4", "B\r\n");
			using (Ide ide = new Ide(a, b)) {
				// The IDE starts with an (empty) tab before the opened files, and the last file
				// (index 2) is current.
				Assert.Equal("(empty),tab_a.al4,tab_b.al4", Tab_names(ide));
				// Ctrl-PageDown on the last tab wraps to 0, and Ctrl-PageUp on tab 0 wraps back to
				// 2.
				ide.Key(Keys.Control | Keys.PageDown);
				Assert.Equal(0, Current(ide));
				ide.Key(Keys.Control | Keys.PageUp);
				Assert.Equal(2, Current(ide));
				// Ctrl-[ and Ctrl-] step left and right as well.
				ide.Key(Keys.Control | Keys.OemOpenBrackets);
				Assert.Equal(1, Current(ide));
				ide.Key(Keys.Control | Keys.OemCloseBrackets);
				Assert.Equal(2, Current(ide));
				// Ctrl-Shift-[ swaps the current tab with its left neighbour. tab_b moves to index
				// 1 and stays current, so the editor shows B.
				ide.Key(Keys.Control | Keys.Shift | Keys.OemOpenBrackets);
				Assert.Equal("(empty),tab_b.al4,tab_a.al4", Tab_names(ide));
				Assert.Equal("B", ide.Lines[0]);
				ide.Menu("T_MOVELEFT");
				Assert.Equal("tab_b.al4,(empty),tab_a.al4", Tab_names(ide));
				// TAB_2 selects index 2, which now holds tab_a.
				ide.Menu("TAB_2");
				Assert.Equal("A", ide.Lines[0]);
				// Moving the last tab right changes nothing.
				ide.Menu("T_MOVERIGHT");
				Assert.Equal("tab_b.al4,(empty),tab_a.al4", Tab_names(ide));
				// Ctrl-Shift-] on the last tab changes nothing either. The T_MOVELEFT that follows
				// then swaps tab_a with (empty).
				ide.Key(Keys.Control | Keys.Shift | Keys.OemCloseBrackets);
				ide.Menu("T_MOVELEFT");
				Assert.Equal("tab_b.al4,tab_a.al4,(empty)", Tab_names(ide));
			}
		}
	
		[Fact]
		public void The_class_wizard_writes_the_class_and_opens_it()
		{
			string dir = Path.Combine(Ide.Home, "wizard");
			Directory.CreateDirectory(dir);
			// near.al4 is opened so that the current source lives in dir, which decides where the
			// class file is written.
			string near = Path.Combine(dir, "near.al4");
			File.WriteAllText(near, "");
			string made = Path.Combine(dir, "Test_class.al4");
			File.Delete(made);
			using (Ide ide = new Ide(near)) {
				Ui.On_modal = w => {
					Ui.Control_of(w, "C_NAME").Text = "{Test_class}";
					// The folder dialog opens on the folder of the current source.
					Ui.On_dialog = d => Ui.Ok(d);
					Ui.Click(w, "BROWSE");
					Ui.Click(w, "CREATE_CLASS");
				};
				ide.Menu("F_NEW_CLASS");
				// The generated file holds the class header. The editor opens it with the header
				// on its third line (index 2).
				Assert.Contains("CLASS {Test_class}, UNTESTED:", File.ReadAllLines(made));
				Assert.Equal(made, ide.Source.F_File_path);
				Assert.Equal("CLASS {Test_class}, UNTESTED:", ide.Lines[2]);
			}
		}
	
		[Fact]
		public void The_project_wizard_writes_build_scripts()
		{
			string dir = Path.Combine(Ide.Home, "project");
			// The folder is rebuilt empty so that the asserts only see files written by this run.
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			string main = Path.Combine(dir, "Hello.al4");
			File.WriteAllText(main, "{Hello} CLASS\r\nEND\r\n");
			bool reachable = false;
			using (Ide ide = new Ide()) {
				Ui.On_modal = w => {
					// The rows above leave the targets and the Create button inside the dialog.
					Control create = Ui.Control_of(w, "CREATE_PROJECT");
					// The Create button's client rectangle is mapped to screen coordinates and
					// back into the dialog's. Contains on a rectangle is true only when the button
					// lies wholly inside the dialog's client area.
					reachable = w.ClientRectangle.Contains(w.RectangleToClient(create.RectangleToScreen(create.ClientRectangle)));
					// The path is set before BROWSE, so the browse takes Hello.al4 as the main
					// source.
					Ui.Choose_file(main);
					Ui.Click(w, "BROWSE");
					Ui.Click(w, "CREATE_PROJECT");
				};
				ide.Menu("F_NEW_PROJECT");
			}
			// Checked after the IDE is disposed, when the wizard has finished.
			Assert.True(reachable);
			// The compile scripts call the tools under %AL4% and pass the absolute path of the
			// project's .options file.
			Assert.Contains("%AL4%\\AL4\\CSharp_build\\AL4CSharpCompiler.exe /[C#] /@ " + Path.Combine(dir, "Hello.options"), File.ReadAllLines(Path.Combine(dir, "_C#.cmd")));
			Assert.Contains("%AL4%\\AL4\\Interpreter_cs\\AL4Int_cs.exe /[C#_int] /@ " + Path.Combine(dir, "Hello.options"), File.ReadAllLines(Path.Combine(dir, "_C#_int.cmd")));
			Assert.Equal("#!/bin/bash", File.ReadAllLines(Path.Combine(dir, "_call_gcc.sh"))[0]);
			Assert.True(File.Exists(Path.Combine(dir, "_call_fpc.sh")));
			Assert.True(File.Exists(Path.Combine(dir, "upload_apk.cmd")));
			string[] options = File.ReadAllLines(Path.Combine(dir, "Hello.options"));
			// The options file has nine lines that start with '['.
			Assert.Equal(9, options.Count(l => l.StartsWith("[")));
			Assert.Contains("/src .", options);
			Assert.Contains("/dst ./_Compiled_FPC_linux", options);
		}
	
		[Fact]
		public void Compile_lists_the_messages_and_the_next_and_previous_items_go_to_them()
		{
			string dir = Path.Combine(Ide.Home, "compile");
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			string source = Path.Combine(dir, "Counter.al4");
			File.WriteAllLines(source, new[] { "/*", "", "CLASS {Counter}, UNTESTED:" }.Concat(Enumerable.Range(4, 16).Select(i => "// " + i)).Concat(new[] { "END", "", "*/" }));
			// A compile command as the wizard writes one, its paths relative to its own folder; its compiler (the host's)
			// writes the report into Compiled_C#.
			string command = Path.Combine(dir, "_C#.cmd");
			// A stub compiler written as a shell script. Its report holds a warning at 12/5 and an
			// error at 15/2.
			File.WriteAllText(command, "#!/bin/sh\nmkdir -p Compiled_C# && echo '<html><body>[W] Counter.al4 12/5: {Counter} y is not used<br><br>[E] Counter.al4 15/2: {Counter} unknown x</body></html>' >Compiled_C#/Compiler_messages.html\n");
			// chmod makes the script executable, so the host can run it as the compile command.
			System.Diagnostics.Process.Start("chmod", "+x " + command).WaitForExit();
			using (Ide ide = new Ide(source)) {
				Ui.Choose_file(command);
				ide.Menu("P_COMPILE");
				C_Show_errors errors = (C_Show_errors)ide.Obj.F_Errors_warnings.Obj;
				C_Paint_table rows = (C_Paint_table)errors.F_Messages.Obj;
				// A message counts as shown when column 0 of any row of the messages table equals
				// it.
				Func<string, bool> shown = text => Ui.Run(() => Enumerable.Range(0, rows.Do.M_Count()).Any(r => rows.Do.M_(r, 0) == text));
				// Polls up to 50 times, pumping 100 ms each time, until the report from the
				// separate compile process is listed.
				for (int i = 0; i < 50 && !shown("[E] Counter.al4 15/2: {Counter} unknown x"); i++) Ui.Run(() => Ui.Pump(100));
				Assert.True(shown("[W] Counter.al4 12/5: {Counter} y is not used"));
				Assert.Equal("Errors: 1 Warnings: 1", Ui.Run(() => ((C_Label)errors.F_Label_count.Obj).Do.M_Text()));
				ide.Menu("P_NEXTERRONLY");                  // skips the warning
				// Report positions are one-based and the editor's are zero-based. The error at
				// 15/2 puts the caret at row 14, column 1.
				Assert.Equal(new[] { 14, 1 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_pos });
				ide.Menu("P_PREVERR");
				// P_PREVERR stops at the warning 12/5, which becomes row 11, column 4.
				Assert.Equal(new[] { 11, 4 }, new[] { ide.Source.F_Y_pos, ide.Source.F_X_pos });
				ide.Menu("P_PREVERRONLY");                  // no error before it: nothing moves
				Assert.Equal(11, ide.Source.F_Y_pos);
				ide.Menu("P_NEXTERR");
				Assert.Equal(14, ide.Source.F_Y_pos);
				// Changing 15 to 16 keeps the report's size, so only its content tells the new
				// report from the old.
				File.WriteAllText(command, File.ReadAllText(command).Replace("15/2", "16/2"));   // compiled again, a report of the same size
				Ui.Choose_file(command);
				ide.Menu("P_COMPILE");
				for (int i = 0; i < 50 && !shown("[E] Counter.al4 16/2: {Counter} unknown x"); i++) Ui.Run(() => Ui.Pump(100));
				Assert.True(shown("[E] Counter.al4 16/2: {Counter} unknown x"));
				// The table is drawn on the PBox of its Scrolled_paintbox wrapper.
				Control list = ((Scrolled_paintbox)Ide.Win(errors.F_Messages)).PBox;
				Ui.Run(() => { list.FindForm().Width -= 100; Ui.Pump(50); });   // narrower
				// Subtracting the list's height and adding 20 leaves a list 20 px tall.
				Ui.Run(() => { list.FindForm().Height = list.FindForm().Height - list.Height + 20; Ui.Pump(50); });   // room for one row: the bar shows
				Assert.Equal(list.Parent.ClientSize.Width, Ui.Run(() => ((Scrolled_paintbox)list.Parent).VBar.Right));   // at the list's right edge
				// A wheel delta of -120 is one notch down. It moves the top line from 0 to 1.
				Ui.Run(() => Ide.Raise(list, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120)));
				Assert.Equal(1, Ui.Run(() => rows.Do.M_Top_line()));   // the wheel scrolls the list
				// Up and Down move the list's current row: up to the first row, down to the warning (row 4, under the
				// report's heading), Enter takes the editor there.
				Ui.Run(() => { foreach (Keys k in Enumerable.Repeat(Keys.Up, 9).Concat(Enumerable.Repeat(Keys.Down, 4)).Concat(new[] { Keys.Enter })) { Ide.Raise(list, "OnKeyDown", new KeyEventArgs(k)); Ide.Raise(list, "OnKeyUp", new KeyEventArgs(k)); } });
				Assert.Equal(11, ide.Source.F_Y_pos);
				// A longer report in a list of seven rows: a message selected below the view is scrolled into it.
				File.WriteAllText(command, "#!/bin/sh\nmkdir -p Compiled_C# && echo '<html><body>" + string.Join("<br><br>", Enumerable.Range(4, 16).Select(i => "[W] Counter.al4 " + i + "/1: {Counter} w")) + "</body></html>' >Compiled_C#/Compiler_messages.html\n");
				Ui.Choose_file(command);
				ide.Menu("P_COMPILE");
				for (int i = 0; i < 50 && !shown("[W] Counter.al4 19/1: {Counter} w"); i++) Ui.Run(() => Ui.Pump(100));
				// Grows the form by 120 px, then selects message 9 of {Counter}. It returns the
				// top line, the number of visible lines and the selected row.
				int[] view = Ui.Run(() => { list.FindForm().Height += 120; Ui.Pump(50); errors.Do.M_Select_error("{Counter}", 9); return new[] { rows.Do.M_Top_line(), rows.Do.M_Lines_visible(), rows.F_Selection.get_int(0) }; });
				// The selected row must lie between the top line and the last visible line.
				Assert.InRange(view[2], view[0], view[0] + view[1] - 1);
			}
		}
	
		[Fact]
		public void Recent_files_lists_closed_files_and_opens_them()
		{
			string a = Ide.Temp_file("recent_a.al4", "A\r\n"), b = Ide.Temp_file("recent_b.al4", "B\r\n"), gone = Ide.Temp_file("recent_gone.al4", "");
			using (Ide ide = new Ide(gone, a, b)) {
				// gone is removed from disk after it was opened.
				File.Delete(gone);
				// While all three files are open, the submenu text is empty.
				Assert.Equal("", Ui.Run(() => ide.Do.M_open_recent_file_menu()));
				ide.Menu("F_CLOSE");
				// The submenu as the FILE menu gets it: the open one and the missing one are left out.
				string[] menu = Ui.Run(() => ide.Do.M_open_recent_file_menu()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				// A header item, then "(", one entry whose id is FILE% plus the path and whose
				// caption is &1 plus the path, then ")". The open file a and the missing file are
				// left out.
				Assert.Equal(new[] { "F_RECENT:Recent files", "(", "FILE%" + b + ":&1 " + b, ")" }, menu);
				// The menu id is the entry's text before its first ':'.
				ide.Menu(menu[2].Substring(0, menu[2].IndexOf(':')));
				Assert.Equal("recent_b.al4", Tab(ide));
				Assert.Equal("B", ide.Lines[0]);
			}
		}
	
		[Fact]
		public void Open_files_from_the_command_line()
		{
			string a = Ide.Temp_file("cmd_a.al4", "1\r\n2\r\n3\r\n4\r\n"), b = Ide.Temp_file("cmd_b.al4", "B\r\n");
			// Only the /open file is loaded, with no (empty) tab. /line and /x place the caret at
			// row 2, column 1, and the window's state suffix becomes Secondary.Window.
			using (Ide ide = new Ide("/line", "2", "/x", "1", "/open", a)) {
				Assert.Equal("cmd_a.al4", Tab_names(ide));
				Assert.Equal(2, ide.Source.F_Y_pos);
				Assert.Equal(1, ide.Source.F_X_pos);
				Assert.Equal("\\Secondary.Window", ide.Obj.F_state_suffix);
			}
			using (Ide ide = new Ide(a, b)) {
				Assert.Equal("(empty),cmd_a.al4,cmd_b.al4", Tab_names(ide));
				// A command line handed on by a second start.
				Ui.Run(() => {
					// The list the second start passes: the program name, the colon form /line:3,
					// and a path that is already open.
					System_functions.parameters = new System.Collections.Generic.List<string> { "IDE_AL4.exe", "/line:3", a };
					ide.Do.M_command();
				});
				Assert.Equal("cmd_a.al4", Tab(ide));
				Assert.Equal(3, ide.Source.F_Y_pos);
			}
		}
	
		[Fact]
		public void A_file_named_relative_to_the_working_folder_is_saved_in_place()
		{
			string a = Ide.Temp_file("relative.al4", "A\r\n"), cwd = Environment.CurrentDirectory;
			// The working folder becomes a's folder so the bare name resolves there. The finally
			// restores it.
			Environment.CurrentDirectory = Path.GetDirectoryName(a);
			try {
				using (Ide ide = new Ide("relative.al4")) {
					ide.Type("x");
					ide.Key(Keys.Control | Keys.S);
					Assert.Equal("xA\r\n", File.ReadAllText(a));
				}
			} finally { Environment.CurrentDirectory = cwd; }
		}
	
		[Fact]
		public void The_current_file_opens_in_another_ide_window()
		{
			string a = Ide.Temp_file("other_window.al4", "1\r\n2\r\n3\r\n");
			using (Ide ide = new Ide(a)) {
				ide.Caret(2, 0);
				ide.Menu("T_OPENNEWW");
			}
			// The second IDE is a process of its own: its window keeps its state apart.
			System.Diagnostics.Process other = null;
			for (int i = 0; i < 300 && other == null; i++) {
				// Polls every 100 ms for up to 300 rounds, looking for a process whose command
				// line carries the caret position and the path.
				other = System.Diagnostics.Process.GetProcesses().FirstOrDefault(p => Command_line(p.Id).Contains("/line 2 /x 0 /top 0 /open " + a));
				System.Threading.Thread.Sleep(100);
			}
			Assert.NotNull(other);
			try {
				string tab = "";
				for (int i = 0; i < 300 && tab != a; i++) {
					System.Threading.Thread.Sleep(100);
					// The other process may be writing the file just then.
					try { tab = Config("State\\Secondary.Window", "Tab1"); } catch (Exception) { }
				}
				Assert.Equal(a, tab);
			} finally {
				// The spawned IDE is killed in the finally, even when the assert fails.
				other.Kill();
			}
		}
		static string Command_line(int pid)
		{
			// /proc/<pid>/cmdline separates arguments with NUL bytes, so they are turned into
			// spaces. A process that cannot be read yields "", which matches nothing.
			try { return File.ReadAllText("/proc/" + pid + "/cmdline").Replace('\0', ' '); } catch (Exception) { return ""; }
		}
	
		// The IDE window activated, as the window system reports it.
		static void Activate(Ide ide)
		{
			Ui.Run(() => {
				// The form is found through F_Handle in AL4Form.All_descriptors. Its protected
				// OnActivated is invoked by reflection.
				Form f = (Form)AL4Form.All_descriptors[ide.Obj.F_Handle];
				typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { EventArgs.Empty });
				Ui.Pump(50);
			});
		}

		[Fact]
		public void A_file_changed_or_removed_on_disk_is_noticed_on_activation()
		{
			string a = Ide.Temp_file("disk_a.al4", "A\r\n"), b = Ide.Temp_file("disk_b.al4", "B\r\n");
			// A leftover backup from an earlier run would make the backup check pass on stale
			// data.
			File.Delete(Path.Combine(Path.GetDirectoryName(a), "disk_a(1).al4.bak"));
			using (Ide ide = new Ide(a, b)) {
				// Tab 1 is disk_a. The x makes its editor text differ from the disk.
				Ui.Run(() => ide.Do.M_select_tab(1, false));
				ide.Type("x");
				File.WriteAllText(a, "A2\r\n");
				// The write time is pushed 10 s ahead, so the change shows even when the file
				// system stores coarse timestamps.
				File.SetLastWriteTime(a, DateTime.Now.AddSeconds(10));
				// YES reloads the disk version into the editor. The unsaved editor text is kept in
				// disk_a(1).al4.bak.
				Ui.On_modal = f => Ui.Click(f, "YES");
				Activate(ide);
				Assert.Equal("A2", ide.Lines[0]);
				Assert.Equal("xA\r\n", File.ReadAllText(Path.Combine(Path.GetDirectoryName(a), "disk_a(1).al4.bak")));
				File.Delete(b);
				Ui.Messages.Clear();
				// The removal question is answered No, and the finally restores Yes for the tests
				// that follow.
				Ui.Answer = DialogResult.No;
				try { Activate(ide); } finally { Ui.Answer = DialogResult.Yes; }
				Assert.StartsWith("Following files were removed on disk:\r\n" + b, Ui.Messages.Single());
				// The removed file's tab is gone: one message names b, and b's tab is closed.
				Assert.Equal("(empty),disk_a.al4", Tab_names(ide));
			}
		}
	
		[Fact]
		public void The_session_is_restored_in_a_new_run()
		{
			string a = Ide.Temp_file("session_a.al4", "A\r\n"), b = Ide.Temp_file("session_b.al4", "1\r\n2\r\n3\r\n4\r\n");
			double font;
			using (Ide ide = new Ide(a, b)) {
				// Two Downs put b's caret on row 2.
				ide.Key(Keys.Down);
				ide.Key(Keys.Down);
				ide.Menu("V_ZEBRA");
				ide.Menu("V_WHEEL5");
				ide.Menu("V_FONT_INC");
				font = ide.Obj.F_Font_size;
				// a is selected before quitting, so it is the current source in the next run.
				ide.Menu("TAB_1");
				ide.Menu("F_QUIT");
			}
			// Ide.Again starts a new run from the saved state. Its tab list has no (empty) tab.
			using (Ide ide = Ide.Again()) {
				Assert.Equal("session_a.al4,session_b.al4", Tab_names(ide));
				Assert.Equal(a, ide.Source.F_File_path);
				Assert.Equal(2, Ui.Run(() => ((C_Ide_source)ide.Tabs.F_Data_.get_obj(1).Obj).F_Y_pos));
				Assert.True(ide.Obj.F_Zebra_lines);
				Assert.Equal(5, ide.Obj.F_Wheel_speed);
				Assert.Equal(font, ide.Obj.F_Font_size);
				// The status bar as the IDE places it: the code below the line and column.
				Assert.Equal(12, Ui.Run(() => ((C_Label)ide.Obj.F_Other_info.Obj).Do.M_Top() - ((C_Label)ide.Obj.F_Position_info.Obj).Do.M_Top()), 0);
			}
		}
	
		[Fact]
		public void Files_are_saved_in_utf8_when_chosen()
		{
			string a = Ide.Temp_file("utf8.al4", "A\r\n");
			using (Ide ide = new Ide(a)) {
				ide.Menu("F_DEFAULT_UTF8");
				ide.Type("\u00e9");
				ide.Key(Keys.Control | Keys.S);
				// é is written as the two UTF-8 bytes C3 A9 with no byte order mark, followed by
				// A, CR and LF.
				Assert.Equal(new byte[] { 0xC3, 0xA9, (byte)'A', 13, 10 }, File.ReadAllBytes(a));
			}
		}

		[Fact]
		public void A_file_saved_with_utf8_off_keeps_its_characters()
		{
			// DEFAULT text is written in UTF-8 in a UTF-8 locale, else in Windows-1252 (Mono without a locale: ASCII).
			System.Text.Encoding ansi = System.Text.Encoding.GetEncoding(1252);
			// Code page 65001 is UTF-8. In that case the expected bytes carry no byte order mark.
			System.Text.Encoding saved = System.Text.Encoding.Default.CodePage == 65001 ? new System.Text.UTF8Encoding(false) : ansi;
			// The first text fits in Windows-1252. The second holds Greek, Cyrillic and CJK
			// characters that do not.
			foreach (string text in new[] { "\u00e9", "\u03c0 \u0416 \u4e2d\u6587" }) {
				string a = Ide.Temp_file("default.al4", text + "\r\n");
				// The one-letter text is rewritten as a single 1252 byte, so the IDE has to read a
				// file that is not UTF-8.
				if (text.Length == 1) File.WriteAllBytes(a, ansi.GetBytes(text + "\r\n"));
				using (Ide ide = new Ide(a)) {
					Assert.Equal(text, ide.Lines[0]);
					ide.Type("x");
					ide.Key(Keys.Control | Keys.S);
					// The expected bytes are the typed x plus the text, encoded as the saved
					// encoding chosen above.
					Assert.Equal(saved.GetBytes("x" + text + "\r\n"), File.ReadAllBytes(a));
				}
			}
		}
	
		[Fact]
		public void A_file_changed_on_disk_is_kept_as_a_backup_before_saving()
		{
			string a = Ide.Temp_file("outside.al4", "A\r\n");
			string dir = Path.GetDirectoryName(a);
			// Backups from earlier runs are removed so the count at the end only sees this run's
			// copy.
			foreach (string f in Directory.GetFiles(dir, "outside_*.bak")) File.Delete(f);
			using (Ide ide = new Ide(a)) {
				ide.Type("x");
				File.WriteAllText(a, "D\r\n");
				File.SetLastWriteTime(a, DateTime.Now.AddSeconds(10));
				Ui.Messages.Clear();
				ide.Key(Keys.Control | Keys.S);
				// Saving over a file that changed on disk shows exactly one message naming the
				// file.
				Assert.Equal("The file was changed on disk by another program (" + a + "). That version is kept as a numbered .bak copy next to it.", Ui.Messages.Single());
				// The disk version is copied to outside_1.al4.bak, and then the editor's text is
				// written.
				Assert.Equal("D\r\n", File.ReadAllText(Path.Combine(dir, "outside_1.al4.bak")));
				Assert.Equal("xA\r\n", File.ReadAllText(a));
				// Saved again, the file is the editor's own: no warning, no second copy.
				ide.Type("y");
				ide.Key(Keys.Control | Keys.S);
				// The second save adds no message and no second .bak file.
				Assert.Single(Ui.Messages);
				Assert.Single(Directory.GetFiles(dir, "outside_*.bak"));
			}
		}

		[Fact]
		public void Close_all_left_right_and_quit()
		{
			string a = Ide.Temp_file("many_a.al4", "A\r\n"), b = Ide.Temp_file("many_b.al4", "B\r\n"), c = Ide.Temp_file("many_c.al4", "C\r\n");
			string dir = Path.GetDirectoryName(a);
			foreach (string f in Directory.GetFiles(dir, "many_*.bak")) File.Delete(f);
			using (Ide ide = new Ide(a, b, c)) {
				// Index 2 is many_b, with (empty), a, b and c in order.
				Ui.Run(() => ide.Do.M_select_tab(2, false));
				// T_CLOSE_R closes the tabs right of the current one (c), and T_CLOSE_L closes
				// those left of it.
				ide.Menu("T_CLOSE_R");
				Assert.Equal("(empty),many_a.al4,many_b.al4", Tab_names(ide));
				ide.Menu("T_CLOSE_L");
				Assert.Equal("many_b.al4", Tab_names(ide));
				ide.Type("x");
				Ui.Answer = DialogResult.No;
				// Answering No keeps the changed tab open. The finally restores Yes.
				try { ide.Menu("F_CLOSE_ALL"); } finally { Ui.Answer = DialogResult.Yes; }
				Assert.Equal("many_b.al4", Tab_names(ide));
				// With Yes, the changed b is saved and closed, and a fresh Untitled tab remains.
				ide.Menu("F_CLOSE_ALL");
				Assert.Equal("xB\r\n", File.ReadAllText(b));
				Assert.Equal("Untitled.al4", Tab_names(ide));
			}
			// Quitting saves a changed text, the disk file kept as a backup first.
			using (Ide ide = new Ide(a)) {
				ide.Type("y");
				ide.Menu("F_QUIT");
			}
			Assert.Equal("yA\r\n", File.ReadAllText(a));
			// The quit's backup is named many_a_1.bak and holds the disk text from before the
			// save.
			Assert.Equal("A\r\n", File.ReadAllText(Path.Combine(dir, "many_a_1.bak")));
		}
	}
}
