/*
 * Drives the form designer, its menu and events editors, the exchange-class writer and the report
 * editor through the IDE, checking the source text each edit leaves. It also runs a {Report}'s
 * layout directly. Each test writes a source to a temp file, opens it in an Ide, opens the
 * designer with F12 (mostly clicking Start conversion), then edits through menu aliases, clicks or
 * control text and reads ide.Lines or the saved file. Construct reduces the CONSTRUCT to its
 * trimmed statements, and Select picks a control by alias the way the selector combo does.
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
	// Form designer and report editor: the CONSTRUCT of the source is read, edited in the
	// designer's window and written back into the text.
	public class Jobs_Designers
	{
		// A {Form} class as the class wizard starts it, with a CONSTRUCT written by hand.
		const string Address_form =
			"CLASS {Address|_form}, UNTESTED:\r\n" +
			"\r\n" +
			"IMPORT: {Screen}, {Form} .\r\n" +
			"IMPORT: {Control}, {Button}, {Label}, {Edit} .\r\n" +
			"\r\n" +
			"BASE CLASS: {Form} .\r\n" +
			"\r\n" +
			"CONSTRUCT:\r\n" +
			"\tbefore_CONSTRUCT\r\n" +
			"\tnew_column(\"MAIN\", 'TOP', DEFAULT_SIZES)\r\n" +
			"\tNONE = New_label(THIS, \"Name:\")\r\n" +
			"\tName = New_edit(THIS, \"NAME\")\r\n" +
			"\tnew_column(\"BUTTONS\", 'BOTTOM', DEFAULT_SIZES)\r\n" +
			"\tOk = New_button(THIS, \"OK\", \"OK\")\r\n" +
			"\tSet_caption(\"Address\")\r\n" +
			"\tafter_CONSTRUCT .\r\n" +
			"\r\n" +
			"FUNCTION Main|_Address :\r\n" +
			"\tscreen|_temp = {Screen}\r\n" +
			"\tmain_form|_temp = {Address}(Screen_ = screen)\r\n" +
			"\tscreen.Run(main_form) .\r\n" +
			"END\r\n";

		// A {Report} class with two bands.
		const string Sales_report =
			"CLASS {Sales|_report}, UNTESTED:\r\n" +
			"\r\n" +
			"IMPORT: {Report} .\r\n" +
			"\r\n" +
			"BASE CLASS: {Report} .\r\n" +
			"\r\n" +
			"CONSTRUCT:\r\n" +
			"\tbefore_CONSTRUCT\r\n" +
			"\tBand(\"HEADER\")\r\n" +
			"\tFont(\"Arial\", 14, \"B\")\r\n" +
			"\tCell(\"TITLE\", {rect}(Loc=Pt(10, 5), Width=200, Height=20), \"Monthly sales\")\r\n" +
			"\tBand(\"LINES\")\r\n" +
			"\tCell(\"AMOUNT\", {rect}(Loc=Pt(10, 0), Width=80, Height=16), \"0.00\")\r\n" +
			"\tafter_CONSTRUCT .\r\n" +
			"\r\n" +
			"END\r\n";

		// F12 on the {Form} source, then Start conversion of its hand-written CONSTRUCT.
		static C_Designer Designer(Ide ide, bool convert = true)
		{
			// F12 opens the designer for the current source; the designer object is taken from the
			// IDE afterwards.
			ide.Key(Keys.F12);
			C_Designer d = Ui.Run(() => (C_Designer)ide.Obj.F_Designer.Obj);
			// Pass false to look at the designer before the hand-written CONSTRUCT is converted.
			if (convert) Ide.Click(d.F_Start_convert);
			return d;
		}
		// The designer's item selector set to the control with the alias, as the user picks it.
		static void Select(C_Designer d, string alias)
		{
			Ui.Run(() => {
				// The item ending in `[ALIAS]` is chosen by setting SelectedIndex on the combo
				// itself, so the combo's own change handling runs.
				C_Combo sel = (C_Combo)d.F_Selector.Obj;
				((ComboBox)Ide.Win(d.F_Selector)).SelectedIndex = Enumerable.Range(0, sel.Do.M_Count()).First(i => sel.Do.M_Item(i).EndsWith("[" + alias + "]"));
			});
		}
		// The lines of the designer's CONSTRUCT, trimmed, without the dashed comment lines.
		static string[] Construct(Ide ide)
		{
			return ide.Lines.SkipWhile(l => !l.StartsWith("CONSTRUCT:")).Skip(1).TakeWhile(l => !l.EndsWith("after_CONSTRUCT ."))
				.Select(l => l.Trim()).Where(l => l != "" && !l.StartsWith("--")).ToArray();
		}

		[Fact]
		public void Form_designer_converts_the_CONSTRUCT_and_writes_edits_back()
		{
			string path = Ide.Temp_file("address.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide, false);
				// The caption is the designer title, a dash and the class name.
				Assert.Equal(C_Designer.M_form_designer() + " - {Address|_form}", Ui.Run(() => d.Do.M_Caption()));
				Assert.True(Ui.Run(() => d.F_need_convert));
				Ide.Click(d.F_Start_convert);
				// After conversion the header line carries a `//` tail, and the old code is kept
				// as METHOD old_CONSTRUCT.
				Assert.StartsWith("CONSTRUCT://", ide.Lines.First(l => l.StartsWith("CONSTRUCT")));
				Assert.Contains("METHOD old_CONSTRUCT:", ide.Lines);
				Assert.DoesNotContain(ide.Lines, l => l.Contains("NOT RECOGNIZED"));
				// The statements keep their order, and Set_position is added before Set_caption.
				Assert.Equal(new[] { "before_CONSTRUCT", "new_column(\"MAIN\", 'TOP', DEFAULT_SIZES)", "NONE = New_label(THIS, \"Name:\")",
					"Name = New_edit(THIS, \"NAME\")", "new_column(\"BUTTONS\", 'BOTTOM', DEFAULT_SIZES)", "Ok = New_button(THIS, \"OK\", \"OK\")",
					"Set_position(0, 0, 'KEEP_ON_SCREEN')", "Set_caption(\"Address\")" }, Construct(ide));

				// Read back from the text: the checksum matches, the columns and the title come back.
				Ide.Menu(ide.Obj.F_Designer, "SWITCH_NOW");
				// After SWITCH_NOW the source is read again: no conversion is needed, the title
				// keeps its quotes and the two columns come back by alias.
				Ui.Run(() => {
					C_Info_control form = (C_Info_control)d.F_Form_info.Obj;
					Assert.False(d.F_need_convert);
					Assert.Equal("\"Address\"", form.F_Title);
					Assert.Equal(new[] { "MAIN", "BUTTONS" }, Enumerable.Range(0, form.F_Child_.Count).Select(i => ((C_Info_control)form.F_Child_.get_obj(i).Obj).F_Alias));
				});

				// Renaming the NAME edit to Street rewrites its statement, with the alias in
				// capitals, and the field declaration `{Edit} Street`.
				Select(d, "NAME");
				Ui.Run(() => Ide.Win(d.F_Name).Text = "Street");
				Assert.Contains("Street = New_edit(THIS, \"STREET\")", Construct(ide));
				Assert.Contains("{Edit} Street", ide.Lines);
				// Ctrl+S writes the edited text to the file.
				ide.Key(Keys.Control | Keys.S);
				Assert.Contains("\tStreet = New_edit(THIS, \"STREET\")", File.ReadAllLines(path));
				// The text of a control: a lone quote is closed, a literal followed by more text stays as typed.
				Select(d, "OK");
				Ui.Run(() => Ide.Win(d.F_Text_of_control).Text = "\"Go");
				// A text of `"Go` gets its closing quote added.
				Assert.Equal("\"Go\"", Ui.Run(() => ((C_Info_control)d.F_current.Obj).F_Text));
				Ui.Run(() => Ide.Win(d.F_Text_of_control).Text = "\"Go\" + x");
				Assert.Equal("\"Go\" + x", Ui.Run(() => ((C_Info_control)d.F_current.Obj).F_Text));
			}
		}

		[Fact]
		public void Converting_a_CONSTRUCT_right_below_another_line_leaves_that_line_above_the_new_code()
		{
			// The blank line after BASE CLASS is removed, and the label's text becomes a string
			// containing `//`.
			string path = Ide.Temp_file("no_blank.al4", Address_form.Replace("BASE CLASS: {Form} .\r\n\r\n", "BASE CLASS: {Form} .\r\n").Replace("\"Name:\"", "\"http://al4.org\""));
			using (Ide ide = new Ide(path)) {
				Designer(ide);
				// A "//" inside a string is no comment: the line is kept.
				Assert.Contains("NONE = New_label(THIS, \"http://al4.org\")", Construct(ide));
				// The BASE CLASS line stays above the new header, and a blank line is left before
				// METHOD old_CONSTRUCT.
				Assert.True(ide.Lines.IndexOf("BASE CLASS: {Form} .") < ide.Lines.FindIndex(l => l.StartsWith("CONSTRUCT://")));
				Assert.Equal("", ide.Lines[ide.Lines.IndexOf("METHOD old_CONSTRUCT:") - 1]);
			}
		}

		[Fact]
		public void A_form_without_CONSTRUCT_gets_one_to_design()
		{
			// The source is cut from `CONSTRUCT:` up to `FUNCTION`, so it has no CONSTRUCT.
			string path = Ide.Temp_file("no_construct.al4", Address_form.Substring(0, Address_form.IndexOf("CONSTRUCT:")) + Address_form.Substring(Address_form.IndexOf("FUNCTION")));
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide, false);
				// Opening the designer, without converting, already inserts a CONSTRUCT right
				// before FUNCTION Main.
				int at = ide.Lines.FindIndex(l => l.StartsWith("CONSTRUCT"));
				// The header is eight upper-case hex digits followed by a fixed note, matched as
				// the whole line.
				Assert.Matches(@"^CONSTRUCT://[0-9A-F]{8} do not modify \(created with Form Designer\)$", ide.Lines[at]);
				Assert.Equal(new[] { "\tbefore_CONSTRUCT", "\tafter_CONSTRUCT .", "FUNCTION Main|_Address :" }, ide.Lines.Skip(at + 1).Take(3));
				// The messages are cleared, so Empty below checks only what Start conversion
				// produces.
				Ui.Messages.Clear();
				Ide.Click(d.F_Start_convert);
				Assert.Empty(Ui.Messages);
				Ide.Click(d.F_Insert_edit);
				// A first control in an empty form gets a column with an empty alias and 'CENTER',
				// and is numbered Edit_1.
				Assert.Equal(new[] { "before_CONSTRUCT", "new_column(\"\", 'CENTER', DEFAULT_SIZES)", "Edit_1 = New_edit(THIS, \"EDIT_1\")", "Set_position(0, 0, 'KEEP_ON_SCREEN')" }, Construct(ide));
			}
		}

		[Fact]
		public void A_palette_click_inserts_a_control_into_the_form()
		{
			string path = Ide.Temp_file("palette.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				// The form itself is current: the control goes to the end of the last column.
				Ide.Click(d.F_Insert_button);
				string[] c = Construct(ide);
				// The last statement not starting with Set_ is the new button: Button_1, with
				// alias BUTTON_1 and text Button_1.
				Assert.Equal("Button_1 = New_button(THIS, \"BUTTON_1\", \"Button_1\")", c.Last(l => !l.StartsWith("Set_")));
				// The button is not given a column of its own.
				Assert.DoesNotContain(c, l => l.Contains("new_column(\"BUTTON_1\""));
				Assert.Contains("{Button} Button_1", ide.Lines);
				// After a control: right below it, and its class is imported.
				Select(d, "NAME");
				Ide.Click(d.F_Insert_checkbox);
				c = Construct(ide);
				// The checkbox statement directly follows the Name statement.
				Assert.Equal("Checkbox_1 = New_checkbox(THIS, \"CHECKBOX_1\", \"\")", c[Array.IndexOf(c, "Name = New_edit(THIS, \"NAME\")") + 1]);
				// The new IMPORT line is placed above BASE CLASS.
				Assert.True(ide.Lines.IndexOf("IMPORT: {Checkbox} .") < ide.Lines.IndexOf("BASE CLASS: {Form} ."));
			}
		}

		[Fact]
		public void A_click_on_a_control_in_the_form_view_makes_it_current()
		{
			string path = Ide.Temp_file("click.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				// A left click in the middle of a column's child, where the form view draws it.
				Func<int, int, string> click = (c, i) => Ui.Run(() => {
					C_Paintbox show = (C_Paintbox)d.F_Form_show.Obj;
					C_Info_control col = (C_Info_control)((C_Info_control)d.F_Form_info.Obj).F_Child_.get_obj(c).Obj;
					C_Geometry.St_rect at = (C_Geometry.St_rect)C_Geometry.M_Offset_rect(((C_Info_control)col.F_Child_.get_obj(i).Obj).F_Draw_bounds,
						C_Geometry.M_Left(show.Do.M_Bounds()) + C_Geometry.M_Left(col.F_Draw_bounds) - C_Geometry.M_Left(show.Do.M_Visible_area()),
						C_Geometry.M_Top(show.Do.M_Bounds()) + C_Geometry.M_Top(col.F_Draw_bounds) - C_Geometry.M_Top(show.Do.M_Visible_area())).Obj;
					Control box = ((Scrolled_paintbox)Ide.Win(d.F_Form_show)).PBox;
					// That point, at the middle of the child, is taken through screen coordinates
					// into the paint box's client coordinates.
					System.Drawing.Point p = box.PointToClient(box.FindForm().PointToScreen(new System.Drawing.Point(
						AL4Form.Points(C_Geometry.M_Left(at.hard_link) + at.f_Width / 2), AL4Form.Points(C_Geometry.M_Top(at.hard_link) + at.f_Height / 2))));
					MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
					// Down and then up with the same left-button arguments, raised directly on the
					// box.
					foreach (string n in new[] { "OnMouseDown", "OnMouseUp" }) Ide.Raise(box, n, e);
					return ((C_Info_control)d.F_current.Obj).F_Alias;
				});
				// Column 0 is MAIN; its child 1 is the Name edit, after the label.
				Assert.Equal("NAME", click(0, 1));
				// A plain click beside a selection (as Shift+click leaves it) takes that control, not its column.
				Ui.Run(() => d.F_selection.Add(((C_Info_control)((C_Info_control)d.F_Form_info.Obj).F_Child_.get_obj(1).Obj).F_Child_.get_obj(0)));
				Assert.Equal("NAME", click(0, 1));
				// The plain click also empties the selection.
				Assert.Equal(0, Ui.Run(() => d.F_selection.Count));
			}
		}

		[Fact]
		public void The_edit_menu_moves_duplicates_deletes_and_restores_controls()
		{
			string path = Ide.Temp_file("edit_menu.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				// The first word of each control statement, or `new_column("ALIAS",` for a column
				// line.
				Func<string[]> controls = () => Construct(ide).Where(l => l.Contains(" = New_") || l.StartsWith("new_column")).Select(l => l.Split(' ')[0]).ToArray();
				Select(d, "OK");
				Ide.Menu(ide.Obj.F_Designer, "E_MOVE_UP");   // first of its column: goes to the end of the column above
				// OK now ends MAIN, and BUTTONS is left empty.
				Assert.Equal(new[] { "new_column(\"MAIN\",", "NONE", "Name", "Ok", "new_column(\"BUTTONS\"," }, controls());
				// GO_PREV makes the control before OK current, which is Name.
				Ide.Menu(ide.Obj.F_Designer, "GO_PREV");
				Assert.Equal("NAME", Ui.Run(() => ((C_Info_control)d.F_current.Obj).F_Alias));
				Ide.Menu(ide.Obj.F_Designer, "E_DUPLICATE");
				// The copy of Name is Edit_1, placed right after it.
				Assert.Equal(new[] { "new_column(\"MAIN\",", "NONE", "Name", "Edit_1", "Ok", "new_column(\"BUTTONS\"," }, controls());
				Ide.Menu(ide.Obj.F_Designer, "E_DELETE");
				Assert.DoesNotContain("Edit_1", controls());
				Ide.Menu(ide.Obj.F_Designer, "E_RESTORE");
				Assert.Contains("Edit_1", controls());
				// Restoring brings the control back once, not twice.
				Assert.Equal(1, controls().Count(n => n == "Edit_1"));
			}
		}

		[Fact]
		public void A_CONSTRUCT_changed_by_hand_is_not_overwritten()
		{
			string path = Ide.Temp_file("by_hand.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				int caption = ide.Lines.FindIndex(l => l.Trim() == "Set_caption(\"Address\")");
				// The caret goes before `")`, so typing `es` gives `"Addresses"`, a change the
				// designer did not make.
				ide.Caret(caption, ide.Lines[caption].IndexOf("\")"));
				ide.Type("es");
				Ui.Messages.Clear();
				Select(d, "OK");
				Ide.Menu(ide.Obj.F_Designer, "E_MOVE_UP");
				// The next designer edit brings a message naming the checksum.
				Assert.Contains(Ui.Messages, m => m.Contains("checksum=["));
				// The hand-typed caption and the statement order stay as they were: Ok is still
				// the last control.
				Assert.Contains("\tSet_caption(\"Addresses\")", ide.Lines);
				Assert.Equal("Ok = New_button(THIS, \"OK\", \"OK\")", Construct(ide).Last(l => l.Contains(" = New_")));
				Ide.Menu(ide.Obj.F_Designer, "SWITCH_NOW");
				// Reading the source again marks it as needing conversion.
				Assert.True(Ui.Run(() => d.F_need_convert));
			}
		}

		[Fact]
		public void EX_writes_the_exchange_class_and_keeps_it_up_to_date()
		{
			string path = Ide.Temp_file("exchange.al4", Address_form);
			// The exchange class is written beside the source, named Ex_ followed by the source's
			// file name.
			string ex = Path.Combine(Path.GetDirectoryName(path), "Ex_exchange.al4");
			// The file is deleted first, so what is read below was written during this run.
			File.Delete(ex);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				Ide.Menu(ide.Obj.F_Designer, "EX");
				string[] text = File.ReadAllLines(ex);
				Assert.Contains("CLASS {Ex_Address|_form}, UNTESTED:", text);
				Assert.Contains("    STR  Name", text);
				Assert.Contains("    F.Name.Set_text(St.Name)", text);
				Select(d, "NAME");
				// Renaming alone rewrites the exchange file; EX is not chosen again.
				Ui.Run(() => Ide.Win(d.F_Name).Text = "Street");
				text = File.ReadAllLines(ex);
				Assert.Contains("    STR  Street", text);
				Assert.DoesNotContain("    STR  Name", text);
			}
		}

		[Fact]
		public void EX_stores_and_loads_each_field_under_the_key_the_other_reads()
		{
			// The Name edit is replaced by a memo and a multi-select listbox, and a date picker is
			// added below, so the writer handles string lists, selected indexes and a date.
			string path = Ide.Temp_file("config.al4", Address_form.Replace("\tName = New_edit(THIS, \"NAME\")\r\n",
				"\tNotes_as_str = New_memo(THIS, \"NOTES_AS_STR\", 0)\r\n\tPicks = New_listbox(THIS, \"PICKS\", TRUE)\r\n"));
			string ex = Path.Combine(Path.GetDirectoryName(path), "Ex_config.al4");
			File.Delete(ex);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				Ide.Click(d.F_Insert_date_picker);
				Ide.Menu(ide.Obj.F_Designer, "EX");
				string[] text = File.ReadAllLines(ex);
				// save holds the lines from Save_config up to Load_config; load holds the lines
				// from Load_config on.
				string[] save = text.SkipWhile(l => l != "FUNCTION Save_config(").TakeWhile(l => l != "FUNCTION Load_config(").ToArray();
				string[] load = text.SkipWhile(l => l != "FUNCTION Load_config(").ToArray();
				Assert.Contains("        Config.Set_s(\"Notes_as_str[\"ss.Index.S\"]\", ss) ;", save);
				Assert.Contains("    Config.Set_i(\"Notes_as_str.Count\", spl[].Count)", save);
				Assert.Contains("        Config.Set_i(\"Picks[\"ii.Index\"]\", ii) ;", save);
				Assert.Contains("\t  FOR j|dummy IN [0 TO F.Picks.Sel_count-1] :", text);   // once per selected item
				Assert.Contains("    Config.Set_s(\"Date_picker_1\", St.Date_picker_1.Format([YYYY/MM/DD])) ;", save);
				Assert.Contains("    spl[].Clear", load);
				Assert.Contains("    FOR i IN [0 TO Config.Int(\"Picks.Count\")-1] :", load);
				Assert.Contains("    Split(spl[], Config.Str(\"Date_picker_1\"), \"/\")", load);
			}
		}

		[Fact]
		public void Named_layouts_are_written_as_a_version_layout_dispatcher()
		{
			string path = Ide.Temp_file("layouts.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				// MULTI moves the layout into a method named construct_1 and adds a CASE branch
				// for it.
				Ide.Menu(ide.Obj.F_Designer, "MULTI");
				Assert.Contains(ide.Lines, l => l.StartsWith("METHOD construct_1://"));
				Assert.Contains("\t[\"1\"]: construct_1", ide.Lines);

				// The named-CONSTRUCT dialog: a name ending in '_' is refused, then "wide" is taken.
				Ui.Messages.Clear();
				Ui.On_modal = f => f.BeginInvoke(new Action(() => {   // out of the timer, so the message box it opens gets answered
					C_New_construct_conf n = (C_New_construct_conf)f.AL4Object.Obj;
					Ide.Win(n.F_Edit_name).Text = "wide_";
					Ide.Click(n.F_Button_ok);
					Ide.Win(n.F_Edit_name).Text = "wide";
					Ide.Click(n.F_Button_ok);
				}));
				Ide.Click(d.F_Button_add_CONSTRUCT);
				// `wide_` is refused with a message, and the OK with `wide` then adds the layout.
				Assert.Contains(Ui.Messages, m => m.StartsWith("An identifier only is allowed"));
				Assert.Contains(ide.Lines, l => l.StartsWith("METHOD construct_wide://"));
				// The dispatcher lists the layouts in order, with construct_1 as the ELSE case.
				Assert.Equal(new[] { "\tCASE version_layout ?", "\t[\"1\"]: construct_1", "\t[\"wide\"]: construct_wide", "\tELSE construct_1 ;" },
					ide.Lines.SkipWhile(l => !l.StartsWith("CONSTRUCT://")).Skip(2).Take(4));

				Ide.Menu(ide.Obj.F_Designer, "SWITCH_NOW");
				Ui.Run(() => {
					Assert.True(d.F_is_multi_construct);
					// After SWITCH_NOW both layout names are read back.
					Assert.Equal(new[] { "1", "wide" }, Enumerable.Range(0, d.F_Construct_conf.Count).Select(i => d.F_Construct_conf.get_str(i)));
				});
			}
		}

		[Fact]
		public void The_menu_editor_rewrites_the_popup_menu_it_edits()
		{
			// Two popup handlers are added before END: one with two Items, and one whose Item has
			// a single argument.
			string src = Address_form.Replace("END\r\n",
				"OVERRIDE mouse_up :\r\n\tpopup_menu(Item(\"COPY\", \"Copy\").Hotkey(\"Ctrl+C\") Item(\"PASTE\", \"Paste\")) .\r\n\r\n\r\n" +
				"OVERRIDE mouse_double_click :\r\n\tpopup_menu(Item(\"CUT\")) .\r\n\r\nEND\r\n");
			string path = Ide.Temp_file("menus.al4", src);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide, false);
				int line = ide.Lines.FindIndex(l => l.Contains("popup_menu(Item(\"COPY\""));
				// Each menu is listed as POPUP_ followed by the index of its source line.
				Assert.Contains("POPUP_" + line + ":", Ui.Run(() => d.Do.M_menus_of_form()));
				Ide.Menu(ide.Obj.F_Designer, "POPUP_" + line);
				C_Menu_edit m = Ui.Run(() => (C_Menu_edit)d.F_Menu_edit_.Obj);
				Ui.Run(() => {
					Assert.True(m.F_Ok_recognized);
					Assert.Equal(2, m.F_Top_level.Count);
					// The text field shows the first item's text with its quotes.
					Assert.Equal("\"Copy\"", Ide.Win(m.F_Edit_text).Text);
				});
				// Lines from the statement's first line to the first line ending ` .`, trimmed,
				// without blank lines.
				Func<string[]> menu = () => ide.Lines.Skip(line).Take(ide.Lines.FindIndex(line, l => l.EndsWith(" .")) - line + 1).Where(l => l != "").Select(l => l.Trim()).ToArray();
				Ui.Run(() => Ide.Win(m.F_Edit_text).Text = "Copy all");
				// Setting an unquoted `Copy all` writes it quoted and lays the statement out over
				// several lines, each part of an item on its own line.
				Assert.Equal(new[] { "popup_menu(", "\"\"\tItem(\t\"COPY\",", "\"Copy all\"", ").Hotkey(", "\"Ctrl+C\"", ")", "\"\"\tItem(\t\"PASTE\",", "\"Paste\"", ")) ." }, menu());
				// The second edit reads the written statement across its empty lines and replaces it whole.
				Ui.Run(() => Ide.Win(m.F_Edit_text).Text = "Copy");
				Assert.Equal(new[] { "popup_menu(", "\"\"\tItem(\t\"COPY\",", "\"Copy\"", ").Hotkey(", "\"Ctrl+C\"", ")", "\"\"\tItem(\t\"PASTE\",", "\"Paste\"", ")) ." }, menu());

				// An Item with one argument is not understood: the caret is put on its line.
				int bad = ide.Lines.FindIndex(l => l.Contains("popup_menu(Item(\"CUT\")"));
				// The one-argument menu is not recognised, and the caret is moved to its line.
				Ide.Menu(ide.Obj.F_Designer, "POPUP_" + bad);
				Assert.False(Ui.Run(() => m.F_Ok_recognized));
				Assert.Equal(bad, Ui.Run(() => ide.Source.F_Y_pos));
			}
		}

		[Fact]
		public void The_events_menu_writes_a_handler_with_a_branch_per_control()
		{
			string path = Ide.Temp_file("events.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				Ide.Menu(ide.Obj.F_Designer, "EV_CLICK");
				// After EV_CLICK the handler has a CASE on sender_alias with a single branch, for
				// OK.
				Assert.Equal(new[] { "OVERRIDE click :", "    CASE sender_alias ?", "    [\"OK\"]:", "    ; .", "END" },
					ide.Lines.SkipWhile(l => !l.StartsWith("OVERRIDE click")).Where(l => l != ""));
				// The event is listed as checked, together with its handler name.
				Assert.Contains("EV_CLICK,checked:click", Ui.Run(() => d.Do.M_events_of_form()));
				// A button added later gets its branch in the handler that is there.
				Ide.Click(d.F_Insert_button);
				Ide.Menu(ide.Obj.F_Designer, "EV_CLICK");
				// A second EV_CLICK adds the new button's branch to the existing handler instead
				// of writing another one.
				Assert.Equal(1, ide.Lines.Count(l => l.StartsWith("OVERRIDE click")));
				Assert.Contains("    [\"BUTTON_1\"]:", ide.Lines);
			}
		}

		[Fact]
		public void The_designer_and_the_menu_editor_keep_their_window_bounds()
		{
			string path = Ide.Temp_file("bounds.al4", Address_form.Replace("END\r\n", "OVERRIDE mouse_up :\r\n\tpopup_menu(Item(\"COPY\", \"Copy\")) .\r\nEND\r\n"));
			double width;
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide, false);
				// The designer's form is resized to 910×640 and the menu editor's to 530×410; the
				// ini is read after the Ide is disposed.
				Ui.Run(() => Ide.Win(d.F_Name).FindForm().Size = new System.Drawing.Size(910, 640));
				width = Ui.Run(() => d.Do.M_Width());
				Ide.Menu(ide.Obj.F_Designer, "POPUP_" + ide.Lines.FindIndex(l => l.Contains("popup_menu")));
				Ui.Run(() => Ide.Win(((C_Menu_edit)d.F_Menu_edit_.Obj).F_Edit_text).FindForm().Size = new System.Drawing.Size(530, 410));
			}
			string ini = File.ReadAllText(Ide.Ini);
			// Each window has a Width key inside its own ini section.
			Assert.Matches(@"\[FormDesigner\][^\[]*Width=", ini);
			Assert.Matches(@"\[MenuEdit\][^\[]*Width=", ini);
			// A designer opened later gets the width back.
			using (Ide ide = Ide.Again(path)) {
				C_Designer d = Designer(ide, false);
				// The reopened designer's width must be within one unit of the width recorded
				// before.
				Assert.InRange(Ui.Run(() => d.Do.M_Width()), width - 1, width + 1);
			}
		}

		[Fact]
		public void Report_editor_reads_the_report_CONSTRUCT_and_writes_cell_edits_back()
		{
			string path = Ide.Temp_file("sales.al4", Sales_report);
			using (Ide ide = new Ide(path)) {
				// F12 on a {Report} source opens the report editor.
				ide.Key(Keys.F12);
				C_Report_editor r = Ui.Run(() => (C_Report_editor)ide.Obj.F_Report_editor.Obj);
				Ui.Run(() => {
					Assert.True(r.Do.M_Visible());
					// Bands and cells share one list in source order, and their names keep their
					// quotes.
					Assert.Equal(new[] { "\"HEADER\"", "\"TITLE\"", "\"LINES\"", "\"AMOUNT\"" }, Enumerable.Range(0, r.F_All_cells.Count).Select(i => ((C_Report.St_cell)r.F_All_cells.get_obj(i).Obj).f_Name));
					C_Report.St_cell amount = (C_Report.St_cell)r.F_All_cells.get_obj(3).Obj;
					Assert.Equal(1, amount.f_Band);
					Assert.Equal(14, amount.f_Font_size);   // the Font line goes on to the cells after it
					Assert.Equal(0, amount.f_Wrap);         // no Wrapping line: no wrap, as the report does
				});
				// Index 3 is AMOUNT.
				Ui.Run(() => ((ComboBox)Ide.Win(r.F_Selector)).SelectedIndex = 3);
				Ui.Run(() => Ide.Win(r.F_Edit_value_cell).Text = "123.45");
				Ui.Run(() => Ide.Win(r.F_Edit_width_cell).Text = "90");
				string[] c = ide.Lines.SkipWhile(l => !l.Contains("Cell(\"AMOUNT\"")).Take(5).Select(l => l.Trim()).ToArray();
				// The AMOUNT statement is rewritten over five lines with the new width and value;
				// the position and height are kept.
				Assert.Equal(new[] { "Cell(\"AMOUNT\",", "{rect}(Loc=Pt(10, 0),", "Width=90,", "Height=16),", "\"123.45\")" }, c);
				Assert.DoesNotContain(ide.Lines, l => l.Contains("Wrapping("));
				// `after_CONSTRUCT .` stays two lines above END.
				Assert.Equal("\tafter_CONSTRUCT .", ide.Lines[ide.Lines.IndexOf("END") - 2]);
				ide.Key(Keys.Control | Keys.S);
				Assert.Contains("\t            Width=90,", File.ReadAllLines(path));
				// F12 again hides the report editor.
				ide.Key(Keys.F12);
				Assert.False(Ui.Run(() => r.Do.M_Visible()));
			}
		}

		[Fact]
		public void A_cells_Wrap_and_Align_are_kept_shown_again_and_written()
		{
			string path = Ide.Temp_file("sales_wrap.al4", Sales_report);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				C_Report_editor r = Ui.Run(() => (C_Report_editor)ide.Obj.F_Report_editor.Obj);
				Func<Ref_obj, ComboBox> combo = c => (ComboBox)Ide.Win(c);
				Ui.Run(() => combo(r.F_Selector).SelectedIndex = 3);
				Ui.Run(() => combo(r.F_Wrapping_text).SelectedIndex = 1);   // WRAP_WORDS, as the user picks it
				Ui.Run(() => combo(r.F_Align_text).SelectedIndex = 1);      // RIGHT
				Ui.Run(() => combo(r.F_Selector).SelectedIndex = 1);
				// Choosing another cell and then AMOUNT again must show the Wrap and Align choices
				// it kept.
				Ui.Run(() => combo(r.F_Selector).SelectedIndex = 3);        // the cell again shows its choices
				Assert.Equal(new[] { 1, 1 }, Ui.Run(() => new[] { combo(r.F_Wrapping_text).SelectedIndex, combo(r.F_Align_text).SelectedIndex }));
				ide.Key(Keys.Control | Keys.S);
				string[] saved = File.ReadAllLines(path);
				// Saving writes a Wrapping line with WRAP_WORDS and an Align line starting with
				// RIGHT.
				Assert.Contains("\tWrapping('WRAP_WORDS', FALSE, FALSE)", saved);
				Assert.Contains(saved, l => l.StartsWith("\tAlign('RIGHT', "));
			}
		}

		[Fact]
		public void The_report_editors_fields_lie_each_in_a_place_of_its_own()
		{
			string path = Ide.Temp_file("sales_fields.al4", Sales_report);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				C_Report_editor r = Ui.Run(() => (C_Report_editor)ide.Obj.F_Report_editor.Obj);
				Ui.Run(() => {
					AL4Column col = (AL4Column)Ide.Win(r.F_Edit_value_cell).Parent;
					// Only visible children are checked; no two may overlap, and a failure names
					// both by alias and bounds.
					Control[] shown = col.Child_controls.Where(c => c.Visible).ToArray();
					Assert.Contains(Ide.Win(r.F_Margin_left), shown);   // the band's custom margins show their fields
					Func<Control, string> at = c => ((C_Control)((Ref_obj)c.Tag).Obj).F_Alias + " " + c.Bounds;
					foreach (Control a in shown) foreach (Control b in shown)
						Assert.False(a != b && a.Bounds.IntersectsWith(b.Bounds), at(a) + " / " + at(b));
				});
			}
		}

		[Fact]
		public void The_report_preview_takes_the_width_a_wider_window_gives()
		{
			string path = Ide.Temp_file("sales_wide.al4", Sales_report);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				C_Report_editor r = Ui.Run(() => (C_Report_editor)ide.Obj.F_Report_editor.Obj);
				Ui.Run(() => {
					Control preview = Ide.Win(r.F_Report_show);
					Form f = preview.FindForm();
					// Widening the form by 400 pixels must stretch the preview: its right edge
					// ends within 20 pixels of the client width.
					f.Width += 400;
					Assert.InRange(preview.Parent.Left + preview.Right, f.ClientSize.Width - 20, f.ClientSize.Width);
				});
			}
		}

		[Fact]
		public void The_report_menu_adds_duplicates_moves_deletes_and_restores_cells()
		{
			string path = Ide.Temp_file("sales_menu.al4", Sales_report);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				Ref_obj editor = ide.Obj.F_Report_editor;
				C_Report_editor r = Ui.Run(() => (C_Report_editor)editor.Obj);
				Func<string[]> names = () => ide.Lines.Where(l => l.Trim().StartsWith("Band(") || l.Trim().StartsWith("Cell(")).Select(l => l.Trim()).ToArray();
				// ADD_BAND writes a dashed title comment `'BAND 2'` and a band named B1.
				Ide.Menu(editor, "ADD_BAND");
				Assert.Contains("\t----------------------------------------'BAND 2'", ide.Lines);
				Ide.Menu(editor, "ADD_CELL");
				Ide.Menu(editor, "DUPLICATE");
				// ADD_CELL adds A1 to the new band, and DUPLICATE adds A2 after it.
				Assert.Equal(new[] { "Band(\"HEADER\")", "Cell(\"TITLE\",", "Band(\"LINES\")", "Cell(\"AMOUNT\",", "Band(\"B1\")", "Cell(\"A1\",", "Cell(\"A2\"," }, names());
				Ide.Menu(editor, "MOVE_UP");   // the selected copy goes to the band above
				// MOVE_UP on the selected copy A2 puts it at the end of LINES, above B1.
				Assert.Equal(new[] { "Band(\"HEADER\")", "Cell(\"TITLE\",", "Band(\"LINES\")", "Cell(\"AMOUNT\",", "Cell(\"A2\",", "Band(\"B1\")", "Cell(\"A1\"," }, names());
				Ide.Menu(editor, "DEL_SEL");
				Assert.DoesNotContain("Cell(\"A2\",", names());
				Ide.Menu(editor, "UNDO_DEL");
				Assert.Contains("Cell(\"A2\",", names());
				// Three bands remain: HEADER, LINES and B1.
				Ui.Run(() => Assert.Equal(3, r.Do.M_count_bands()));
			}
		}

		[Fact]
		public void A_band_above_the_last_can_be_moved_down()
		{
			string path = Ide.Temp_file("sales_bands.al4", Sales_report);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				Ref_obj editor = ide.Obj.F_Report_editor;
				C_Report_editor r = Ui.Run(() => (C_Report_editor)editor.Obj);
				Ide.Menu(editor, "ADD_BAND");
				// The selector follows source order, HEADER, TITLE, LINES, so index 2 is LINES.
				Ui.Run(() => ((ComboBox)Ide.Win(r.F_Selector)).SelectedIndex = 2);   // LINES, the second of three bands
				// Move down is enabled for LINES, since it is not the last band.
				Assert.True(Ui.Run(() => Ide.Win(r.F_Down_move).Enabled));
				Ide.Menu(editor, "MOVE_DOWN");
				// LINES moves below the empty B1, taking its AMOUNT cell with it.
				Assert.Equal(new[] { "Band(\"HEADER\")", "Cell(\"TITLE\",", "Band(\"B1\")", "Band(\"LINES\")", "Cell(\"AMOUNT\"," },
					ide.Lines.Where(l => l.Trim().StartsWith("Band(") || l.Trim().StartsWith("Cell(")).Select(l => l.Trim()));
			}
		}

		[Fact]
		public void A_report_without_CONSTRUCT_gets_one_and_its_bands_end_before_the_dot()
		{
			string path = Ide.Temp_file("empty_report.al4", "CLASS {Stock|_report}, UNTESTED:\r\n\r\nBASE CLASS: {Report} .\r\n\r\nEND\r\n");
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				Assert.Equal(new[] { "CONSTRUCT:", "\tbefore_CONSTRUCT", "\tafter_CONSTRUCT .", "END" }, ide.Lines.Skip(4));
				Ide.Menu(ide.Obj.F_Report_editor, "ADD_BAND");
				string[] c = ide.Lines.SkipWhile(l => l != "CONSTRUCT:").TakeWhile(l => l != "END").Where(l => l.Trim() != "").Select(l => l.Trim()).ToArray();
				// After ADD_BAND the dot leaves after_CONSTRUCT and goes on its own line after the
				// new band, whose title comment reads 'BAND 0'.
				Assert.Equal(new[] { "CONSTRUCT:", "before_CONSTRUCT", "after_CONSTRUCT", "----------------------------------------'BAND 0'", "Band(\"B1\")", "." }, c);
			}
		}

		// A {Report} as its generator drives it: a band's bounding box and resize, bands printed right
		// that wrap to the next row and break to the next page, and Clear after another format.
		[Fact]
		public void A_report_lays_out_its_bands_across_rows_and_pages_and_clears()
		{
			// All of the report work runs on the UI thread.
			Ui.Run(() => {
				Ide.Init();
				// Offsets a new rect to x,y, then sets its width and height through its write
				// side.
				Func<double, double, double, double, Ref_obj> rect = (x, y, w, h) => {
					Ref_obj r = C_Geometry.M_Offset_rect(C_Geometry.St_rect.New(), x, y);
					((C_Geometry.St_rect)r.Obj.write).f_Width = w;
					((C_Geometry.St_rect)r.Obj.write).f_Height = h;
					return r;
				};
				Ref_obj link = C_Report.NoneObj_C_Report.hard_link, bmp = C_Bitmap.M_New_bitmap(10, 10, 32);
				AL4_object.Object_assign_hard(ref link, C_Report.New().Obj);
				C_Report rep = (C_Report)link.Obj;
				Func<string> at = () => Math.Round(((C_Geometry.St_point)rep.F_Position.Obj).f_X, 2) + " " + Math.Round(((C_Geometry.St_point)rep.F_Position.Obj).f_Y, 2) + " page " + rep.F_page;
				rep.Do.CONSTRUCT();
				// Output goes to the canvas of a 10×10 bitmap with 32 bits per pixel.
				rep.Do.M_Destination(((C_Bitmap)bmp.Obj).Do.M_Canvas());
				rep.Do.M_Band("A");
				rep.Do.M_Cell("a", rect(100, 20, 50, 10), "");
				rep.Do.M_Cell("b", rect(0, 0, 10, 10), "");   // left of and above the first
				rep.Do.M_Band("B");
				rep.Do.M_Cell("c", rect(0, 0, 200, 450), "");
				rep.Do.M_Select("A");
				Ref_obj box = rep.Do.M_Band_rect();
				// Band A's box spans from cell b at 0,0 to the right and bottom of cell a: 100 +
				// 50 = 150 wide and 20 + 10 = 30 high.
				Assert.Equal(new[] { 150.0, 30.0 }, new[] { ((C_Geometry.St_rect)box.Obj).f_Width, ((C_Geometry.St_rect)box.Obj).f_Height });
				// After M_Resize(150), cell a's top of 20 and height of 10 become 30 and 15, one
				// and a half times as large.
				rep.Do.M_Resize(150);
				box = ((C_Report.St_cell)rep.F_Cells.get_obj(0).Obj).f_Bounds;
				Assert.Equal(new[] { 30.0, 15.0 }, new[] { C_Geometry.M_Top(box), ((C_Geometry.St_rect)box.Obj).f_Height });
				rep.Do.M_Select("B");
				rep.Do.M_Print_right();
				rep.Do.M_Print_right();
				rep.Do.M_Print_right();   // past the right edge: the next row lies past the bottom
				Assert.Equal("256.6 28.34 page 1", at());
				// Print_down followed by a Print_right that passes only the bottom starts page 2
				// at the same position.
				rep.Do.M_Print_down();
				rep.Do.M_Print_right();   // past the bottom only
				Assert.Equal("256.6 28.34 page 2", at());
				rep.Do.M_Set_page(2, C_Geometry.M_Pt(0, 0), false);   // format 2, a smaller page
				rep.Do.M_Print_down();
				rep.Do.M_Clear();
				// After Clear, M_Count gives 1 and the page is back to 0.
				Assert.Equal(new[] { 1, 0 }, new[] { rep.Do.M_Count(), rep.F_page });
			});
		}
			// Dark pixels of the report preview as the window shows it.
		static int Preview_ink(C_Report_editor r)
		{
			return Ui.Run(() => {
				Control pb = ((Scrolled_paintbox)Ide.Win(r.F_Report_show)).PBox;
				using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(pb.Width, pb.Height)) {
					pb.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, pb.Width, pb.Height));
					int dark = 0;
					// A pixel counts as dark when its red, green and blue add up to less than 100.
					for (int x = 0; x < bmp.Width; x++) for (int y = 0; y < bmp.Height; y++) { System.Drawing.Color c = bmp.GetPixel(x, y); if (c.R + c.G + c.B < 100) dark++; }
					return dark;
				}
			});
		}

		[Fact]
		public void The_report_view_menu_switches_the_preview_and_the_grid()
		{
			string path = Ide.Temp_file("sales_view.al4", Sales_report);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				Ref_obj editor = ide.Obj.F_Report_editor;
				C_Report_editor r = Ui.Run(() => (C_Report_editor)editor.Obj);
				Ide.Menu(editor, "MODE_ASIS");   // each cell printed by a {Report} of its own
				int as_is = Preview_ink(r);
				Ide.Menu(editor, "SCHEMA");      // the raw values at the cells' corners
				int schema = Preview_ink(r);
				// Both modes must draw something, and their dark pixel counts must differ.
				Assert.True(as_is > 0 && schema > 0 && as_is != schema, as_is + " / " + schema);
				Ide.Menu(editor, "GRID_8");
				Assert.Equal(8, Ui.Run(() => r.F_grid));
				Ide.Menu(editor, "GRID_0");
				// GRID_0 is stored as a grid of 1.
				Assert.Equal(1, Ui.Run(() => r.F_grid));
			}
		}

		[Fact]
		public void A_fixed_designer_keeps_its_form_when_another_tab_is_chosen()
		{
			string a = Ide.Temp_file("fix_a.al4", Address_form);
			string b = Ide.Temp_file("fix_b.al4", Address_form.Replace("{Address|_form}", "{Person|_form}"));
			using (Ide ide = new Ide(a, b)) {
				C_Designer d = Designer(ide, false);
				Func<string> designed = () => Ui.Run(() => ((C_Ide_source)d.F_Ide_source_.Obj).Do.M_Class_name());
				Func<string, int> tab = name => Ui.Run(() => Enumerable.Range(0, ide.Tabs.F_Tabs.Count).First(i => ide.Tabs.F_Tabs.get_str(i) == name));
				// With both files open, the designer shows Person, the class of the second file.
				Assert.Equal("{Person|_form}", designed());
				// FIX keeps the designer on Person while fix_a is chosen.
				Ide.Menu(ide.Obj.F_Designer, "FIX");
				Ui.Run(() => ide.Do.M_select_tab(tab("fix_a.al4"), true));
				Assert.Equal("{Person|_form}", designed());
				// The second FIX releases it; going to fix_b and back to fix_a makes the designer
				// follow the tab again.
				Ide.Menu(ide.Obj.F_Designer, "FIX");
				Ui.Run(() => ide.Do.M_select_tab(tab("fix_b.al4"), true));
				Ui.Run(() => ide.Do.M_select_tab(tab("fix_a.al4"), true));
				Assert.Equal("{Address|_form}", designed());
			}
		}

		[Fact]
		public void The_designer_view_menu_zooms_and_hides()
		{
			string path = Ide.Temp_file("view.al4", Address_form);
			using (Ide ide = new Ide(path)) {
				C_Designer d = Designer(ide);
				Ide.Menu(ide.Obj.F_Designer, "V_ALIASES");
				// V_ALIASES sets the view style to 2.
				Assert.Equal(2, Ui.Run(() => d.F_view_style));
				// The OK button is laid out as tall as its font, which the zoom already scales, plus 8.
				Func<double> ok = () => Ui.Run(() => {
					C_Info_control form = (C_Info_control)d.F_Form_info.Obj;
					// The first column whose first child is a {Button} is laid out again, and that
					// button's drawn height is returned.
					Ref_obj col = Enumerable.Range(0, form.F_Child_.Count).Select(i => form.F_Child_.get_obj(i))
						.First(c => ((C_Info_control)c.Obj).F_Child_.Count > 0 && ((C_Info_control)((C_Info_control)c.Obj).F_Child_.get_obj(0).Obj).F_Class == "{Button}");
					d.Do.M_calculate_column_size(col, true);
					return ((C_Geometry.St_rect)((C_Info_control)((C_Info_control)col.Obj).F_Child_.get_obj(0).Obj).F_Draw_bounds.Obj).f_Height;
				});
				double h1 = ok();
				Ide.Menu(ide.Obj.F_Designer, "ZOOM_IN");
				// One ZOOM_IN gives a zoom of 1.05, checked to three decimals.
				Assert.Equal(1.05, Ui.Run(() => d.F_Zoom), 3);
				// Only the part above 8 scales: for example, h1 = 28 gives (28 − 8) × 1.05 + 8 =
				// 29.
				Assert.Equal((h1 - 8) * 1.05 + 8, ok(), 3);
				for (int i = 0; i < 20; i++) Ide.Menu(ide.Obj.F_Designer, "ZOOM_OUT");
				Assert.InRange(Ui.Run(() => d.F_Zoom), 0.15, 0.21);   // it stops shrinking at 0.2
				Ide.Menu(ide.Obj.F_Designer, "HIDE");
				Assert.False(Ui.Run(() => d.Do.M_Visible()));
				// V_DESIGNER shows the hidden designer again.
				ide.Menu("V_DESIGNER");
				Assert.True(Ui.Run(() => d.Do.M_Visible()));
			}
		}
	}
}
