/*
 * Exercises the editor of the AL4 IDE end to end: word completion and call hints, jumps to
 * declarations and class files, the section strip, the class indexer, line markup, painted pixels,
 * the View options, other languages' syntax, the diagram viewer, language, font, wheel speed and
 * About. Each test writes sources into a fresh folder from Dir and Write, opens them in an Ide,
 * and drives it with keys, menu aliases or raised window messages. It then reads the result back
 * from the lines, the markup, the IDE's fields or a bitmap drawn from the editor. Reads of IDE
 * state go through Ui.Run. Options a test flips are flipped back before it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace IDE_AL4.Tests
{
	// Code and view: completion and hints, navigation, the class index, the display
	// and its View toggles, other languages' syntax, the diagram viewer, the interface language,
	// font and size, About.
	public class Jobs_Code_view
	{
		const string Shape =
			"/*\r\n\r\nCLASS {Shape}, UNTESTED:\r\n\r\nIMPORT: {Circle} .\r\n\r\nWidth|int\r\n" +
			"// see //[diagram:flow]\r\n-- 'Drawing'\r\n\r\n" +
			"FUNCTION Area(X_width|int, X_height|int) ==> int :\r\n\t==> X_width * X_height .\r\n\r\n" +
			"METHOD Show :\r\n\tcounter = Area(1, 2)\r\n\tc = {Circle}\r\n\ts = \"text\" .\r\n\r\n" +
			"-- 'Other'\r\nMETHOD Hide :\r\n\t.\r\n\r\nEND\r\n\r\n*/\r\n";
		/// <summary>
		/// A second class whose file is found from Shape's {Circle} references and which the
		/// indexer reads.
		/// </summary>
		const string Circle =
			"/*\r\n\r\nCLASS {Circle}, UNTESTED:\r\n\r\nFUNCTION Make ==> {Circle} :\r\n\t==> {Circle} .\r\n\r\nEND\r\n\r\n*/\r\n";

		/// <summary>
		/// Deletes and recreates the folder under Ide.Home/code_view, so every test starts from an
		/// empty folder of its own name.
		/// </summary>
		static string Dir(string name)
		{
			string d = Path.Combine(Ide.Home, "code_view", name);
			if (Directory.Exists(d)) Directory.Delete(d, true);
			Directory.CreateDirectory(d);
			return d;
		}
		/// <summary>
		/// Creates the parent folders first, so a name such as lib/Circle.al4 writes into a
		/// subfolder.
		/// </summary>
		static string Write(string dir, string name, string text)
		{
			string p = Path.Combine(dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(p));
			File.WriteAllText(p, text);
			return p;
		}
		// The popup menu the last click opened on the IDE's window.
		static MenuPanel Popup(Ide ide) { return Ui.Run(() => ((Form)AL4Form.All_descriptors[ide.Obj.F_Handle]).Controls.OfType<MenuPanel>().Last()); }
		// Typed a key at a time, slower than the suggestion timer (TIMER_S, 100 ms).
		static void Type_slowly(Ide ide, string text)
		{
			// Each key is followed by 150 ms of pumped messages on the UI thread, so the
			// suggestion timer can fire between keys.
			foreach (char c in text) { ide.Type(c.ToString()); Ui.Run(() => Ui.Pump(150)); }
		}
		static List<string> Words(Ide ide)
		{
			// Column 0 of every item of the word list, in list order; empty when nothing is
			// offered.
			return Ui.Run(() => { C_Listbox w = (C_Listbox)ide.Obj.F_Words.Obj; return Enumerable.Range(0, w.Do.M_Count()).Select(i => w.Do.M_Get_item(i, 0)).ToList(); });
		}
		// The mark of each column of a line, as the painter gets it.
		static int[] Marks(Ide ide, int line)
		{
			// The line is chosen by writing F_line on the current source before asking for its
			// markup.
			return Ui.Run(() => {
				C_Ide_source s = ide.Source;
				s.F_line = line;
				s.Do.M_provide_line_markup();
				DynAInt m = ((C_Line_markup)s.F_Mark.Obj).F_Mark;
				// One int per column; the tests check single bits with m & bit.
				return Enumerable.Range(0, m.Count).Select(k => m.get_int(k)).ToArray();
			});
		}

		[Fact]
		public void A_word_begun_is_completed_from_the_source_and_Enter_takes_it()
		{
			using (Ide ide = new Ide(Write(Dir("j22"), "shape.al4", Shape))) {
				ide.Caret(14, ide.Lines[14].Length);
				ide.Type("\r");
				Type_slowly(ide, "cou");
				Assert.Equal("\tcounter", ide.Lines[15]);
				Assert.Equal("counter", Words(ide)[0]);
				int count = ide.Lines.Count;
				// Enter while a word is offered accepts it instead of splitting the line: the line
				// count stays, the caret X is 8 (the tab plus seven letters) and the list is
				// emptied.
				ide.Type("\r");
				Assert.Equal(count, ide.Lines.Count);
				Assert.Equal("\tcounter", ide.Lines[15]);
				Assert.Equal(8, ide.Source.F_X_pos);
				Assert.Empty(Words(ide));
			}
		}

		// built-in names, a word at the line start, Down in the list
		[Fact]
		public void Built_in_names_with_a_shared_prefix_are_all_offered_and_Down_leaves_the_clipboard()
		{
			using (Ide ide = new Ide(Write(Dir("j22b"), "shape.al4", Shape))) {
				ide.Caret(14, ide.Lines[14].Length);
				ide.Type("\r");
				ide.Type("\b");                          // to column 0
				// A known clipboard text, read back after the Down presses, shows that moving in
				// the list leaves the clipboard alone.
				Ui.Run(() => C_Clipboard.M_Text_to_clipboard("kept"));
				Type_slowly(ide, "rota");
				// The first listed entry is skipped; the entries after it are the two built-ins
				// beginning with ROTA.
				Assert.Equal(new[] { "ROTATEL", "ROTATER" }, Words(ide).Skip(1));
				ide.Key(Keys.Down); ide.Key(Keys.Down);
				Assert.Equal("kept", Ui.Run(() => C_Clipboard.M_Text_from_clipboard()));
				ide.Type("\r");                          // the whole word takes the listed case
				Assert.Equal("ROTATER", ide.Lines[15]);
			}
		}

		// V_HINTS_KEY
		[Fact]
		public void A_call_typed_hints_the_parameters_unless_key_hints_are_off()
		{
			using (Ide ide = new Ide(Write(Dir("j22h"), "shape.al4", Shape))) {
				// Joins the declaration hint's strings with "/"; an empty string means no hint is
				// shown.
				Func<string> hint = () => Ui.Run(() => string.Join("/", Enumerable.Range(0, ide.Obj.F_declaration_hint.Count).Select(i => ide.Obj.F_declaration_hint.get_str(i))));
				// The first toggle turns key hints off and the second one below turns them back
				// on, so the option ends as it began.
				ide.Menu("V_HINTS_KEY");
				ide.Caret(14, ide.Lines[14].Length);
				ide.Type("\r");
				Type_slowly(ide, "x = Area");
				ide.Key(Keys.Escape);
				ide.Type("(");
				Assert.Equal("", hint());
				ide.Menu("V_HINTS_KEY");
				ide.Key(Keys.Left);
				// With hints back on, the caret moving left is enough to bring the hint for Area,
				// which starts with its declaration as written in Shape.
				Assert.StartsWith("FUNCTION Area(X_width|int, X_height|int) ==> int", hint());
			}
		}

		[Fact]
		public void Ctrl_Enter_goes_to_the_declaration_and_back_and_forward_retrace_it()
		{
			using (Ide ide = new Ide(Write(Dir("j23"), "shape.al4", Shape))) {
				ide.Caret(14, 13);
				ide.Key(Keys.Control | Keys.Enter);
				Assert.Equal(10, ide.Source.F_Y_pos);
				ide.Menu("E_BACK");
				Assert.Equal(14, ide.Source.F_Y_pos);
				ide.Menu("E_FORW");
				Assert.Equal(10, ide.Source.F_Y_pos);
			}
		}

		// M_find_source
		[Fact]
		public void A_class_under_the_caret_opens_its_file_found_below_the_open_files()
		{
			string dir = Dir("j23c");
			// Circle lies in a lib subfolder, not beside shape.al4, so the lookup has to search
			// below the open file's folder.
			string circle = Write(dir, Path.Combine("lib", "Circle.al4"), Circle);
			using (Ide ide = new Ide(Write(dir, "shape.al4", Shape))) {
				// Column 7 of `\tc = {Circle}` lies inside the class name.
				ide.Caret(15, 7);
				ide.Menu("E_UNDER");
				Assert.Equal(circle, ide.Source.F_File_path);
				Assert.Equal("CLASS {Circle}, UNTESTED:", ide.Lines[ide.Source.F_Y_pos]);
			}
		}

		// an enum item of a class
		[Fact]
		public void An_enum_item_of_a_class_opens_the_class_file_at_the_item()
		{
			string dir = Dir("j23e");
			string color = Write(dir, Path.Combine("lib", "Color.al4"),
				"/*\r\n\r\nCLASS {Color}, UNTESTED:\r\n\r\nENUM {Tone}:\r\n\t'Red',\r\n\t'Green' .\r\n\r\nEND\r\n\r\n*/\r\n");
			using (Ide ide = new Ide(Write(dir, "shape.al4", Shape.Replace("\ts = \"text\" .", "\ts = {Color}.'Green' .")))) {
				// Column 16 of the rewritten line `\ts = {Color}.'Green' .` lies inside `'Green'`,
				// so the jump lands on the enum item's line, not on the class header.
				ide.Caret(16, 16);
				ide.Key(Keys.Control | Keys.Enter);
				Assert.Equal(color, ide.Source.F_File_path);
				Assert.Equal("\t'Green' .", ide.Lines[ide.Source.F_Y_pos]);
			}
		}

		// FUN_PARAM, SECTION_n
		[Fact]
		public void The_section_strip_lists_the_titled_comments_and_an_item_goes_there()
		{
			using (Ide ide = new Ide(Write(Dir("j23s"), "shape.al4", Shape))) {
				Ide.Click(ide.Obj.F_Function_param);
				MenuPanel menu = Popup(ide);
				// The aliases carry the line index of each titled comment: `-- 'Drawing'` at 8 and
				// `-- 'Other'` at 18.
				Assert.Equal(new[] { "SECTION_8", "SECTION_18" }, menu.AliasesList);
				Assert.Equal("------ 'Other'", menu.AllItemsList[1].Text);
				// Clicking the second item moves the caret to its section line.
				Ui.Run(() => menu.AllItemsList[1].PerformClick());
				Assert.Equal(18, ide.Source.F_Y_pos);
			}
		}

		[Fact]
		public void Index_classes_writes_the_index_of_a_folder_and_the_library_index_is_loaded()
		{
			Ui.Run(Ide.Init);
			// The library folder is taken from the AL4 environment variable; a null value would
			// make Path.Combine throw.
			string library = Path.Combine(Environment.GetEnvironmentVariable("AL4"), "AL4", "Library");
			string index = Path.Combine(library, "classes.index");
			try {
				// Circle is written into a subfolder of the library, so the indexer has to go
				// below the root.
				Write(library, Path.Combine("sub", "Circle.al4"), Circle);
				using (Ide ide = new Ide(Write(Dir("j24"), "shape.al4", Shape))) {
					// The index dialog is handled when it opens: its root folder gets the library
					// path and its start button is pressed.
					Ui.On_modal = f => {
						C_Index_classes d = (C_Index_classes)f.AL4Object.Obj;
						((C_Edit)d.F_Root_directory.Obj).Do.M_Set_text(library);
						Ide.Click(d.F_Start_index);
					};
					ide.Menu("F_INDEX_CLASSES");
					// Blank lines are dropped before the comparison; the index keeps the class
					// header, each function header ending in `: .` without its body, END and the
					// comment markers.
					Assert.Equal(new[] { "/*", "CLASS {Circle}, UNTESTED:", "FUNCTION Make ==> {Circle} : .", "END", "*/" }, File.ReadAllLines(index).Where(l => l != ""));
					// The written index is among the loaded indexed classes, compared by file
					// path.
					Assert.Contains(index, Ui.Run(() => Enumerable.Range(0, ide.Obj.F_Indexed_classes.Count).Select(i => ((C_Indexed_classes)ide.Obj.F_Indexed_classes.get_obj(i).Obj).F_File_path).ToList()));
				}
			} finally {
				// The index file is removed even when an assertion fails.
				File.Delete(index);
			}
		}

		// a folder without classes
		[Fact]
		public void Indexing_a_folder_without_classes_writes_no_index()
		{
			string dir = Dir("j24e");
			// A file with no CLASS header.
			Write(dir, "notes.al4", "just text\r\n");
			using (Ide ide = new Ide()) {
				// The message count is taken first, so Skip(messages).Single() demands exactly one
				// new message.
				int messages = Ui.Messages.Count;
				Ui.On_modal = f => {
					C_Index_classes d = (C_Index_classes)f.AL4Object.Obj;
					((C_Edit)d.F_Root_directory.Obj).Do.M_Set_text(dir);
					f.BeginInvoke((Action)(() => Ide.Click(d.F_Start_index)));   // its message box opens outside this handler
				};
				ide.Menu("F_INDEX_CLASSES");
				Assert.False(File.Exists(Path.Combine(dir, "classes.index")));
				// The one message must be item 5 of the indexer's localized strings.
				Assert.Equal(AL4_system.Localize_str[5 + C_Index_classes.First_localize_item], Ui.Messages.Skip(messages).Single());
			}
		}

		[Fact]
		public void AL4_source_is_marked_by_kind_and_text_outside_the_class_as_comment()
		{
			using (Ide ide = new Ide(Write(Dir("j25"), "shape.al4", Shape))) {
				int[] fun = Marks(ide, 10), str = Marks(ide, 16), comment = Marks(ide, 7), section = Marks(ide, 8), end = Marks(ide, 22), outside = Marks(ide, 24);
				Assert.All(fun.Take(8), m => Assert.Equal(1, m & 1));                 // FUNCTION: keyword
				Assert.Equal(0, fun[9] & 1);                                            // Area: identifier
				// Skip(8) passes the tab and `s = ` before the quote; with five characters in
				// eight columns, the tab takes four, so the six checked marks are the two quotes
				// and `text`.
				Assert.All(str.Skip(8).Take(6), m => Assert.Equal(4, m & 4));          // "text"
				Assert.All(comment.Take(7), m => Assert.Equal(16, m & 16));            // // see
				// Columns 9 to 21 lie inside `[diagram:flow]`, after `// see //`.
				Assert.All(comment.Skip(9).Take(13), m => Assert.Equal(8192, m & 8192)); // [diagram:flow]
				Assert.All(section.Take(12), m => Assert.Equal(32, m & 32));
				Assert.All(end.Take(3), m => Assert.Equal(8192, m & 8192));
				Assert.All(outside, m => Assert.Equal(8, m & 8));
			}
		}

		// the View toggles that are kept (Show, Class names on tabs, Smooth font,
		// Hints on mouse, the alternative colours of other languages)
		[Fact]
		public void View_toggles_switch_their_option_and_the_next_start_keeps_it()
		{
			// Each menu alias is paired with the option field it flips, read from the IDE object.
			var toggles = new Dictionary<string, Func<C_Ide_al4, bool>> {
				{ "V_COLORS", f => f.F_Dark_theme }, { "V_NUMBERS", f => f.F_Line_numbers }, { "V_ZEBRA", f => f.F_Zebra_lines },
				{ "V_LARGE", f => f.F_Large_headers }, { "V_BORDER", f => f.F_Right_border_line }, { "V_CARETMARK", f => f.F_Show_caret_mark },
				{ "V_SYMBOLS", f => f.F_Shaped_special }, { "V_SUPERB", f => f.F_Super_bold }, { "V_BOLD_ASSIGN", f => f.F_Bold_assign },
				{ "V_HLIGHTNONLATIN", f => f.F_Highlight_nonlatin }, { "V_LINES", f => f.F_Show_lines }, { "V_BRANCH", f => f.F_Lines_branches },
				{ "V_COLOR_BLOCKS", f => f.F_Color_nesting }, { "V_WORDS_POS", f => f.F_Mark_highlighted_pos }, { "V_BRACKETS", f => f.F_Highlight_brackets },
				{ "V_CLASSNAME", f => f.F_Show_class }, { "V_FONT_SMOOTH", f => f.F_Smooth_font }, { "V_HINTS_MOUSE", f => f.F_Hints_mouse },
				{ "V_ALTER_COLORS", f => f.F_Alter_colors }, { "V_ALTER_BKGND", f => f.F_Alter_background } };
			string path = Write(Dir("j25v"), "shape.al4", Shape);
			Dictionary<string, bool> before;
			using (Ide ide = new Ide(path)) {
				// The starting value of every option is recorded before any toggle.
				before = toggles.ToDictionary(t => t.Key, t => t.Value(ide.Obj));
				foreach (string alias in toggles.Keys) ide.Menu(alias);
				// Messages are pumped for 200 ms before the values are compared.
				Ui.Run(() => Ui.Pump(200));
				Assert.All(toggles, t => Assert.NotEqual(before[t.Key], t.Value(ide.Obj)));
			}
			// A second Ide opened by Ide.Again on the same path must already show the flipped
			// values; toggling each back restores the recorded ones.
			using (Ide ide = Ide.Again(path)) {
				Assert.All(toggles, t => Assert.NotEqual(before[t.Key], t.Value(ide.Obj)));
				foreach (string alias in toggles.Keys) ide.Menu(alias);
				Assert.All(toggles, t => Assert.Equal(before[t.Key], t.Value(ide.Obj)));
			}
		}

		// V_CARETMARK draws its yellow mark under the caret: inside the text, at its end,
		// past it, on an empty line.
		[Fact]
		public void The_caret_mark_is_drawn_under_the_caret_when_shown()
		{
			using (Ide ide = new Ide(Write(Dir("j25m"), "caret.txt", "\tred apple\r\n\r\n"))) {
				// Columns of the painted editor within 8 pixels of the caret that hold the mark's yellow.
				Func<int> mark = () => Ui.Run(() => {
					using (Bitmap b = new Bitmap(ide.Editor.Width, ide.Editor.Height)) {
						ide.Editor.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
						// The caret's x offset, turned into pixels by AL4Form.Points.
						int x = AL4Form.Points(((C_Paint_lines)ide.Obj.F_Edit.Obj).F_Caret_offset);
						// Sixteen pixel columns, from 8 left of the caret to 7 right of it, are
						// checked over the top 60 rows; a column counts when any pixel in it is
						// exactly yellow.
						return Enumerable.Range(x - 8, 16).Count(i => Enumerable.Range(0, 60).Any(y => b.GetPixel(i, y).ToArgb() == Color.Yellow.ToArgb()));
					}
				});
				foreach (int[] at in new[] { new[] { 0, 3 }, new[] { 0, 10 }, new[] { 0, 14 }, new[] { 1, 2 } }) {
					ide.Caret(at[0], at[1]);
					Assert.Equal(0, mark());
					ide.Menu("V_CARETMARK");
					// More than 8 of the 16 columns must be yellow; the position goes into the
					// failure message.
					Assert.True(mark() > 8, string.Join(",", at));
					// The mark is turned off again, so the next position starts with none.
					ide.Menu("V_CARETMARK");
				}
			}
		}

		// The banner of the method the top line belongs to: drawn over the top row when a header is
		// above it, not drawn (the top line stays visible) when the file has none.
		[Fact]
		public void The_method_banner_covers_the_top_row_only_when_a_header_is_above_it()
		{
			// A hundred lines, line0 to line99, tried once with no header and once with a METHOD
			// line above them.
			string body = string.Join("\r\n", Enumerable.Range(0, 100).Select(i => "line" + i));
			foreach (string header in new[] { "", "METHOD Show :\r\n" }) {
				using (Ide ide = new Ide(Write(Dir("banner"), "plain.al4", header + body))) {
					ide.Caret(40, 0);
					int banner_pixels = Ui.Run(() => {
						C_Paint_lines edit = (C_Paint_lines)ide.Obj.F_Edit.Obj;
						edit.Do.M_Set_top_line(30);
						// The banner colour is a themed mix of two colours, compared as ARGB.
						int banner = ide.Obj.Do.M_Themed(C_Canvas.M_Mix(-16777216, -4144960));
						using (Bitmap b = new Bitmap(ide.Editor.Width, ide.Editor.Height)) {
							ide.Editor.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
							// Only the pixel row at half a line height, inside the top visible
							// line, is scanned.
							return Enumerable.Range(0, b.Width).Count(x => b.GetPixel(x, AL4Form.Points(edit.F_Line_height) / 2).ToArgb() == banner);
						}
					});
					// Banner pixels are required with the header and must be absent without it.
					Assert.Equal(header != "", banner_pixels > 0);
				}
			}
		}

		// Text with no mark is drawn in the editor's text colour, themed once, on the rows below the
		// top too, where the line-number gutter of the row above has changed the canvas colour.
		[Fact]
		public void Unmarked_text_below_the_top_row_keeps_the_text_colour_with_line_numbers_on()
		{
			using (Ide ide = new Ide(Write(Dir("gutter"), "shape.al4", Shape))) {
				// V_NUMBERS toggles, so it is sent only when line numbers are off.
				if (!ide.Obj.F_Line_numbers) ide.Menu("V_NUMBERS");
				foreach (bool dark in new[] { false, true }) {
					// The theme is switched only when it differs from the wanted one, so the light
					// and the dark theme are each checked once.
					if (ide.Obj.F_Dark_theme != dark) ide.Menu("V_COLORS");
					int text_pixels = Ui.Run(() => {
						// System colour 21 passed through the theme gives the colour the text must
						// have.
						int text = ide.Obj.Do.M_Themed(C_Canvas.M_System_color(21));
						int left = AL4Form.Points(ide.Obj.Do.M_Window_left_edge()), li = AL4Form.Points(((C_Paint_lines)ide.Obj.F_Edit.Obj).F_Line_height);
						using (Bitmap b = new Bitmap(ide.Editor.Width, ide.Editor.Height)) {
							ide.Editor.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
							// Pixels are counted from the left edge of the text area to the right
							// side, over the rows of the eleventh visible line (y from 10 to 11
							// line heights).
							return Enumerable.Range(left, b.Width - left).Sum(x => Enumerable.Range(10 * li, li).Count(y => b.GetPixel(x, y).ToArgb() == text));
						}
					});
					Assert.True(text_pixels > 0, dark ? "dark" : "light");
				}
			}
		}

		// V_TEXTONLY (F11)
		[Fact]
		public void F11_shows_the_text_only()
		{
			using (Ide ide = new Ide(Write(Dir("j25t"), "shape.al4", Shape))) {
				Func<bool> words_shown = () => Ui.Run(() => Ide.Win(ide.Obj.F_Words).Visible);
				Assert.True(words_shown());
				ide.Key(Keys.F11);
				// F11 sets the text-only flag and hides the word list; a second F11 shows it
				// again.
				Assert.True(ide.Obj.F_Text_only);
				Assert.False(words_shown());
				ide.Key(Keys.F11);
				Assert.True(words_shown());
			}
		}

		[Fact]
		public void Syntax_in_long_comments_marks_Python_Pascal_and_FoxPro_at_once()
		{
			string dir = Dir("j26");
			var files = new[] { Write(dir, "hello.py", "# note\r\ndef main():\r\n    return \"x\"\r\n"),
				Write(dir, "unit1.pas", "{ note }\r\nbegin\r\n  s := 'x';\r\n"), Write(dir, "hello.prg", "* note\r\nLOCAL s\r\ns = \"x\"\r\n"),
				Write(dir, "hello.c", "/* note */\r\nint main() { return 0; }\r\n") };
			using (Ide ide = new Ide(files)) {
				// The option is switched off if it was on, so the first check sees it off.
				bool was = ide.Obj.F_Treat_long_comments;
				if (was) ide.Menu("V_IN_LONG_COMMENTS");
				Func<int, int[]> marks_of = file => {
					ide.Menu("TAB_" + Enumerable.Range(0, ide.Tabs.F_Tabs.Count).Single(i => ((C_Ide_source)ide.Tabs.F_Data_.get_obj(i).Obj).F_File_path == files[file]));
					return Marks(ide, 1);
				};
				// With the option off, every column of the Python code line has exactly 8, the
				// same value as the text outside the class.
				Assert.All(marks_of(0), m => Assert.Equal(8, m));
				ide.Menu("V_IN_LONG_COMMENTS");
				try {
					Assert.Equal(new[] { 1, 1, 1 }, marks_of(0).Take(3).Select(m => m & 1));     // def
					// Marks(ide, 0) is read while the Python tab is still current.
					Assert.All(Marks(ide, 0).Take(6), m => Assert.Equal(16, m & 16));           // # note
					Assert.Equal(new[] { 1, 1, 1, 1, 1 }, marks_of(1).Take(5).Select(m => m & 1)); // begin
					Assert.Equal(new[] { 1, 1, 1, 1, 1 }, marks_of(2).Take(5).Select(m => m & 1)); // LOCAL
					Assert.All(marks_of(3), m => Assert.Equal(8, m));                           // C: none
				} finally {
					// The option is left on only if it was on at the start.
					if (!was) ide.Menu("V_IN_LONG_COMMENTS");
				}
			}
		}

		// E_SPLIT on a line of a Pascal file, read in long comments, lays the expression out
		// again and keeps its text
		[Fact]
		public void Split_in_long_comments_keeps_a_Pascal_expression()
		{
			using (Ide ide = new Ide(Write(Dir("j26s"), "unit1.pas", "begin\r\n  f( a, g(b,c) ) + 1\r\nend.\r\n"))) {
				bool was = ide.Obj.F_Treat_long_comments;
				if (!was) ide.Menu("V_IN_LONG_COMMENTS");
				try {
					ide.Caret(1, 0);
					ide.Menu("E_SPLIT");
					// The spaces inside the call brackets are removed and the text outside them is
					// kept; the lines are compared trimmed, since the indentation may change.
					Assert.Equal(new[] { "begin", "f(a,g(b,c)) + 1", "end." }, ide.Lines.Take(3).Select(l => l.Trim()));
				} finally {
					if (!was) ide.Menu("V_IN_LONG_COMMENTS");
				}
			}
		}

		// a //[diagram:name] line under the mouse opens name.dia beside the source in the viewer
		[Fact]
		public void The_mouse_on_a_diagram_marker_opens_the_diagram_in_the_viewer()
		{
			string dir = Dir("j29");
			// Three figures: a box with colour 3 at the end of its line, a vertical line and an
			// arc with no S or F.
			Write(dir, "flow.dia", "R X64 Y32 W160 H32 E\"Start\" F3\r\nV X144 Y64 W0 H32\r\nA X64 Y96 W64 H64\r\n");
			using (Ide ide = new Ide(Write(dir, "shape.al4", Shape))) {
				// The pointer in the middle of line 7, the marker's line.
				Ui.Run(() => Ide.Raise(ide.Editor, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, AL4Form.Points(((C_Paint_lines)ide.Obj.F_Edit.Obj).F_Line_height * 7.5), 0)));
				C_View_diagram v = Ui.Run(() => (C_View_diagram)ide.Obj.F_VDiag.Obj);
				Ui.Run(() => {
					Assert.True(v.Do.M_Visible());
					C_Draw_diagram d = (C_Draw_diagram)v.F_Painter.Obj;
					C_Draw_diagram.St_figure box = (C_Draw_diagram.St_figure)d.F_Figure.get_obj(0).Obj, line = (C_Draw_diagram.St_figure)d.F_Figure.get_obj(1).Obj;
					// Numbers that end a line are read whole: the box's colour 3, the line's height.
					Assert.Equal(C_Draw_diagram.M_color_by_index(3), box.f_Background);
					Assert.Equal(4, ((C_Geometry.St_rect)line.f_Bounds.Obj).f_Height);
					// An arc without S and F is a full circle: its four quarters and nothing more.
					Assert.Equal(6, d.F_Figure.Count);
				});
			}
		}

		// scrolled right with the bar, the viewer keeps its left side when a wheel notch scrolls it down
		[Fact]
		public void A_wheel_notch_in_the_diagram_viewer_keeps_the_sideways_scroll()
		{
			string dir = Dir("j29w");
			Write(dir, "flow.dia", "R X64 Y32 W160 H32 E\"Start\" F3\r\n");
			using (Ide ide = new Ide(Write(dir, "shape.al4", Shape))) {
				Ui.Run(() => Ide.Raise(ide.Editor, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, AL4Form.Points(((C_Paint_lines)ide.Obj.F_Edit.Obj).F_Line_height * 7.5), 0)));
				C_View_diagram v = Ui.Run(() => (C_View_diagram)ide.Obj.F_VDiag.Obj);
				Scrolled_paintbox box = Ui.Run(() => (Scrolled_paintbox)Ide.Win(v.F_Pbox));
				Ui.Run(() => {
					// The view is scrolled sideways by setting the horizontal bar directly.
					box.HBar.Value = 200;
					// 0x20A is WM_MOUSEWHEEL; wParam holds -120 in its high word, one notch down,
					// and lParam the point 20,20.
					Message notch = Message.Create(box.PBox.Handle, 0x20A, (IntPtr)(-120 << 16), (IntPtr)(20 << 16 | 20));
					// The protected Control.WndProc is called by reflection, handing the message
					// straight to the paint box.
					typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box.PBox, new object[] { notch });
					Ui.Pump(50);
					// After 50 ms of pumping, the horizontal bar must still be at 200.
					Assert.Equal(200, box.HBar.Value);
				});
			}
		}

		[Fact]
		public void The_language_menu_lists_the_language_files_and_a_choice_is_applied_and_kept()
		{
			using (Ide ide = new Ide()) {
				string dir = C_Localize_str.M_Get_directory_lang();
				string english = Path.Combine(dir, "English_EN.lng"), german = Path.Combine(dir, "Deutsch_DE.lng");
				Assert.Contains("FILE=File", File.ReadAllLines(english));
				// The German file is a copy of the English one, with only FILE=File changed to
				// FILE=Datei.
				File.WriteAllLines(german, File.ReadAllLines(english).Select(l => l == "FILE=File" ? "FILE=Datei" : l));
				try {
					// The View menu button opens the popup that holds the language items.
					Ui.Run(() => ((Button)Ide.Win(ide.Obj.F_View_menu)).PerformClick());
					MenuPanel menu = Popup(ide);
					Assert.Contains("LANG_DE", menu.AliasesList);
					Assert.Contains("LANG_EN", menu.AliasesList);
					int messages = Ui.Messages.Count;
					// The change of language puts a question; No is given as the answer.
					Ui.Answer = DialogResult.No;
					Ui.Run(() => menu.AllItemsList[menu.AliasesList.IndexOf("LANG_DE")].PerformClick());
					// Item 1 of the IDE's strings now comes from the German file, and message 131
					// is the single new message.
					Assert.Equal("Datei", AL4_system.Localize_str[1 + C_Ide_al4.First_localize_item]);
					Assert.Equal(AL4_system.Localize_str[131 + C_Ide_al4.First_localize_item], Ui.Messages.Skip(messages).Single());
					// The choice is written to the ini as Language=DE.
					Assert.Contains("Language=DE", File.ReadAllLines(Ide.Ini));
				} finally {
					// English is chosen again with No as the answer, then Answer is set back to
					// Yes before the German file is deleted.
					Ui.Answer = DialogResult.No;
					ide.Menu("LANG_EN");
					Ui.Answer = DialogResult.Yes;
					File.Delete(german);
				}
				Assert.Equal("File", AL4_system.Localize_str[1 + C_Ide_al4.First_localize_item]);
			}
		}

		[Fact]
		public void The_font_grows_shrinks_resets_and_a_listed_font_can_be_chosen()
		{
			using (Ide ide = new Ide(Write(Dir("j34"), "shape.al4", Shape))) {
				string font = ide.Obj.F_Font_name;
				Func<double> line_height = () => ((C_Paint_lines)ide.Obj.F_Edit.Obj).F_Line_height;
				// The size is reset to 12 first, so h is measured at a known size.
				ide.Menu("V_FONT_12");
				double h = line_height();
				ide.Menu("V_FONT_INC");
				// V_FONT_INC raises the size above 12 and the line height with it; V_FONT_12
				// brings it back to 12.
				Assert.True(ide.Obj.F_Font_size > 12);
				Assert.True(line_height() > h);
				ide.Menu("V_FONT_12");
				Assert.Equal(12, ide.Obj.F_Font_size);
				List<string> listed = null;
				Ui.On_modal = f => {
					C_Select_font d = (C_Select_font)f.AL4Object.Obj;
					C_Listbox list = (C_Listbox)d.F_List.Obj;
					listed = Enumerable.Range(0, list.Do.M_Count()).Select(i => list.Do.M_Get_item(i, 0)).ToList();
					// The last listed font is selected and OK is pressed; listed stays null if the
					// dialog never opens, which fails the NotEmpty check.
					list.Do.M_Select_item(listed.Count - 1, true);
					Ide.Click(d.F_OK_select);
				};
				try {
					ide.Menu("V_SELFONT");
					Assert.NotEmpty(listed);
					Assert.Equal(listed.Last(), ide.Obj.F_Font_name);
				} finally {
					// The font name and size are restored even when a check fails.
					Ui.Run(() => ide.Obj.F_Font_name = font);
					ide.Menu("V_FONT_12");
				}
			}
		}

		// V_WHEEL1..5
		[Fact]
		public void A_wheel_notch_scrolls_three_lines_times_the_wheel_speed()
		{
			// Two hundred lines, enough to scroll.
			string text = string.Join("\r\n", Enumerable.Range(0, 200).Select(i => "line " + i));
			using (Ide ide = new Ide(Write(Dir("j34w"), "long.txt", text))) {
				Func<int> top = () => Ui.Run(() => ((C_Paint_lines)ide.Obj.F_Edit.Obj).Do.M_Top_line());
				// At wheel speed 2, one notch must move the top line by 3 × 2 = 6.
				ide.Menu("V_WHEEL2");
				try {
					int before = top();
					Ui.Run(() => {
						// One notch down, as the window system delivers it to the focused editor.
						ide.Editor.Focus();
						// In lParam the low word is x, the editor width less 20, and the high word
						// is y, 20 pixels down.
						Message notch = Message.Create(ide.Editor.Handle, 0x20A, (IntPtr)(-120 << 16), (IntPtr)(20 << 16 | ide.Editor.Width - 20));
						// WndProc is called by reflection on the focused editor, as for the
						// diagram viewer.
						typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ide.Editor, new object[] { notch });
						Ui.Pump(50);
					});
					Assert.Equal(before + 6, top());
				} finally {
					// Speed 3 is set afterwards, whatever happened above.
					ide.Menu("V_WHEEL3");
				}
			}
		}

		[Fact]
		public void About_shows_the_environment_and_closing_it_gives_the_IDE_back()
		{
			using (Ide ide = new Ide()) {
				string environment = null;
				Ui.On_modal = f => {
					C_About a = (C_About)f.AL4Object.Obj;
					// The environment text is read inside the dialog handler before Close is
					// pressed.
					environment = Ide.Win(a.F_Environment).Text;
					Ide.Click(a.F_Close_button);
				};
				ide.Menu("H_ABOUT");
				// The expected text is item 2 of About's strings, a colon and the platform info.
				Assert.Equal(AL4_system.Localize_str[2 + C_About.First_localize_item] + ": " + C_System_functions.M_Platform_info(), environment);
				// The IDE's main form is enabled again once About has closed.
				Assert.True(Ui.Run(() => ((Form)AL4Form.All_descriptors[ide.Obj.F_Handle]).Enabled));
			}
		}
	}
}
