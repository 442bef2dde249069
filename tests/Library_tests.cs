/*
 * Tests the program's library classes through their own entry points: file paths, dates, config
 * files, text files and streams, the text parser, string replacement and sorting. Every test but
 * the Replace_all one hands its body to Run, which calls Ide.Init first. All and Of convert
 * between string[] and the program's string arrays, and Date builds a date object. Files go into
 * folders Dir makes under Ide.Home, and are checked both as raw text or bytes and by reading them
 * back through the program's classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using AL4;
using AL4_project;
using Xunit;

namespace IDE_AL4.Tests
{
	// The rules of the library classes the jobs rest on, through the program's own classes.
	public class Library_tests
	{
		/// <summary>
		/// Ide.Init runs inside the delegate given to Ui.Run, so it runs in the same place as the
		/// test body and before any library call.
		/// </summary>
		static void Run(Action a) { Ui.Run(() => { Ide.Init(); a(); }); }
		/// <summary>
		/// Copies entries 0 to Count-1 into a string[] so Assert.Equal can compare them; an empty
		/// array gives an empty string[].
		/// </summary>
		static string[] All(ArrayStr a) { return Enumerable.Range(0, a.Count).Select(a.get_str).ToArray(); }
		static DynAStr Of(params string[] s) { DynAStr a = new DynAStr(); foreach (string x in s) a.Add(x); return a; }
		/// <summary>
		/// Passes milliseconds since 1899-12-30 midnight: ticks are 100 ns, so dividing by 10000
		/// gives ms; 1899-12-31 00:00 becomes 86400000.0.
		/// </summary>
		static Ref_obj Date(DateTime d) { return C_Date_time.M_Date_time((d.Ticks - new DateTime(1899, 12, 30).Ticks) / 10000.0); }
		/// <summary>
		/// CreateDirectory keeps an existing folder, so files from an earlier run may still be
		/// there; the tests overwrite each file they read.
		/// </summary>
		static string Dir(string name) { string d = Path.Combine(Ide.Home, name); Directory.CreateDirectory(d); return d + "/"; }

		[Fact]
		public void File_path_parts_split_and_join()
		{
			Run(() => {
				// The extracted path keeps its trailing separator; a bare name has an empty path.
				Assert.Equal("C:\\a\\", C_File_path.M_Extract_path("C:\\a\\b.txt"));
				Assert.Equal("b.txt", C_File_path.M_Extract_file_name("C:\\a\\b.txt"));
				Assert.Equal("", C_File_path.M_Extract_path("b.txt"));
				Assert.Equal("/tmp/x/", C_File_path.M_Extract_path("/tmp/x/y.al4"));
				// The extension keeps its dot and its case, and a dot in a folder name is not an
				// extension.
				Assert.Equal(".Txt", C_File_path.M_Ext("a\\b.Txt"));
				Assert.Equal("", C_File_path.M_Ext("a.b\\c"));
				// With no extension the new one is appended; an empty one removes the old.
				Assert.Equal("a.b\\c.lng", C_File_path.M_Change_ext("a.b\\c", ".lng"));
				Assert.Equal("a\\b.bak", C_File_path.M_Change_ext("a\\b.txt", ".bak"));
				Assert.Equal("a\\b", C_File_path.M_Change_ext("a\\b.txt", ""));
				// A path the program builds with "\" names the same file here.
				string dir = Dir("paths");
				File.WriteAllText(dir + "f.txt", "x");
				Assert.True(C_File_path.M_Exists(C_String_functions.M_Trailing_slash(dir) + "f.txt"));
				// A directory does not count as an existing file.
				Assert.False(C_File_path.M_Exists(dir));
				// WriteAllText writes "x" without a byte order mark, so the size is one byte.
				Assert.Equal(1.0, ((C_File_path.St_file_detail)C_File_path.M_File_detail(dir + "f.txt").Obj).f_Size);
			});
		}

		[Fact]
		public void Dates_keep_month_ends_and_time_of_day()
		{
			Run(() => {
				Ref_obj jan31 = Date(new DateTime(2024, 1, 31, 13, 45, 7, 42));
				// Jan 31 plus one month clamps to Feb 29 in leap 2024, and the time of day, down
				// to the 042 ms, is kept.
				Assert.Equal("2024/02/29 13:45:07-042", C_Date_time.M_Format(C_Date_time.M_Add_months(jan31, 1), "YYYY/MM/DD HH:mm:ss-nnn"));
				// Eleven months back lands in Feb 2023, which has only 28 days.
				Assert.Equal("2023-02-28 13:45:07", C_Date_time.M_S(C_Date_time.M_Add_months(jan31, -11)));
				// After M_Only_date, M_S prints no time part.
				Assert.Equal("2025-01-31", C_Date_time.M_S(C_Date_time.M_Add_months(C_Date_time.M_Only_date(jan31), 12)));
				// 2024 has Feb 29, so Jan 31 plus 30 days is Mar 1.
				Ref_obj mar1 = C_Date_time.M_Add_days(jan31, 30);
				Assert.Equal("2024-03-01 13:45:07", C_Date_time.M_S(mar1));
				// Differences are the first argument minus the second: 30 × 86400 = 2592000 s.
				Assert.Equal(30 * 86400.0, C_Date_time.M_Seconds_diff(mar1, jan31));
				Assert.Equal(-1500.0, C_Date_time.M_Milliseconds_diff(jan31, C_Date_time.M_Add_millisec(jan31, 1500)));
				Assert.Equal(1, C_Date_time.M_Compare(mar1, jan31));
				Assert.Equal(-1, C_Date_time.M_Compare(jan31, mar1));
				Assert.Equal(0, C_Date_time.M_Compare(jan31, Date(new DateTime(2024, 1, 31, 13, 45, 7, 42))));
				Assert.Equal(new[] { 2024, 3, 1 }, new[] { C_Date_time.M_Year(mar1), C_Date_time.M_Month(mar1), C_Date_time.M_Day(mar1) });
			});
		}

		// A new run has nothing of the last one but the file: C_Config keeps no state outside its
		// objects, so the file is checked as text and read back through configs opened afresh.
		[Fact]
		public void Settings_persist_in_the_file_and_fall_back_to_parent_sections()
		{
			Run(() => {
				// The file name is upper-cased, while the configs are opened as "Libtest.AL4" and
				// "LIBTEST.al4".
				string ini = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "LIBTEST.AL4.ini");
				// Deleting first makes the file hold only this run's writes.
				File.Delete(ini);
				Ref_obj w = C_Config.M_New_write_config("Libtest.AL4", AL4_constants.C_Config_el.idc_current_and_all_parents, "State");
				C_Config state = (C_Config)w.Obj;
				state.Do.M_Set_i("View.Font_size", 120);
				state.Do.M_Set_s("Tab1", "C:\\a\\b.al4\r\n100%");
				state.Do.M_Set_b("Wrap", true);
				state.Do.M_Set_s("Gone", "x");
				// A value deleted before it is stored never reaches the file.
				state.Do.M_Delete_value("Gone");
				C_Config second = (C_Config)C_Config.M_New_write_config("Libtest.AL4", 0, "State\\Secondary.Window").Obj;
				second.Do.M_Set_i("Bounds.Left", 7);
				// Set after the second config's value, yet it is written in the [State] section.
				state.Do.M_Set_r("View.Zoom", 1.5);
				w.Ref_dec_hard();
				// CR, LF and % are escaped as %0D, %0A and %25, true is stored as 1, and sections
				// are separated by a blank line.
				Assert.Equal("[State]\nView.Font_size=120\nTab1=C:\\a\\b.al4%0D%0A100%25\nWrap=1\nView.Zoom=1.5\n\n[State\\Secondary.Window]\nBounds.Left=7\n",
					File.ReadAllText(ini));

				// Opened on the child section with all parents, this config finds keys of [State]
				// by fallback, and key case does not matter ("view.font_size").
				C_Config all = (C_Config)C_Config.M_New_read_config("LIBTEST.al4", AL4_constants.C_Config_el.idc_current_and_all_parents, "State\\Secondary.Window").Obj;
				Assert.Equal(120, all.Do.M_Int("view.font_size"));
				Assert.Equal(7, all.Do.M_Int("Bounds.Left"));
				Assert.Equal("C:\\a\\b.al4\r\n100%", all.Do.M_Str("Tab1"));
				Assert.True(all.Do.M_Bool("Wrap"));
				Assert.Equal(1.5, all.Do.M_Real("View.Zoom"));
				Assert.False(all.Do.M_Present("Gone"));
				// With flags 0, only the config's own section is seen.
				C_Config own = (C_Config)C_Config.M_New_read_config("Libtest.AL4", 0, "State\\Secondary.Window").Obj;
				Assert.False(own.Do.M_Present("View.Font_size"));
				// A read config does not store.
				own.Do.M_Set_i("Bounds.Left", 99);
				// The value is kept in the object; the next line shows that the file still holds
				// 7.
				Assert.Equal(99, own.Do.M_Int("Bounds.Left"));
				Assert.Equal(7, ((C_Config)C_Config.M_New_read_config("Libtest.AL4", 0, "State\\Secondary.Window").Obj).Do.M_Int("Bounds.Left"));
			});
		}

		[Fact]
		public void Text_file_encodings_round_trip_and_a_bom_wins()
		{
			Run(() => {
				string dir = Dir("text");
				string[] lines = { "caf\u00e9 \u20ac", "", "x" };
				foreach (int e in new[] { 2, 3, 4, 6, 7 }) {
					C_Text_file.M_To_text_file(Of(lines), dir + e, e);
					C_Text_file f = (C_Text_file)C_Text_file.New().Obj;
					f.F_Path = dir + e;
					// After loading, F_Encoding holds the encoding the file was written with,
					// whichever value it started from.
					f.F_Encoding = e == 2 ? 0 : 1;
					// "old" is gone after the load, so M_Load replaces the contents rather than
					// appending.
					DynAStr back = Of("old");
					f.Do.M_Load(back);
					Assert.Equal(lines, All(back));
					Assert.Equal(e, f.F_Encoding);
				}
				Assert.Equal((byte)'c', File.ReadAllBytes(dir + 2)[0]); // no mark for UTF-8
				// Invalid UTF-8 without a mark reads as ANSI.
				File.WriteAllBytes(dir + "latin", new byte[] { (byte)'c', (byte)'a', (byte)'f', 0xE9, (byte)'\r', (byte)'a', (byte)'\n', (byte)'b' });
				C_Text_file latin = (C_Text_file)C_Text_file.New().Obj;
				latin.F_Path = dir + "latin";
				DynAStr got = new DynAStr();
				latin.Do.M_Load(got);
				Assert.Equal(new[] { "caf\u00e9", "a", "b" }, All(got));
				Assert.Equal(1, latin.F_Encoding);
				// DEFAULT: CR LF or LF ends every line; what is written reads back the same.
				C_Text_file.M_Text_save(dir + "crlf", Of("caf\u00e9", "b"));
				C_Text_file.M_Unix_text_save(dir + "lf", Of("a", "b"));
				Assert.Equal("a\nb\n", File.ReadAllText(dir + "lf"));
				Assert.EndsWith("\r\nb\r\n", File.ReadAllText(dir + "crlf"));
				C_Text_file.M_Text_load(dir + "crlf", got);
				Assert.Equal(new[] { "caf\u00e9", "b" }, All(got));
				// A missing file leaves the array empty, dropping the two lines read before.
				C_Text_file.M_From_text_file(got, dir + "missing", 2);
				Assert.Empty(All(got));
			});
		}

		[Fact]
		public void Stream_lines_round_trip_per_encoding_and_detection_without_bom()
		{
			Run(() => {
				string dir = Dir("streams");
				// The empty line and the 300-character line check that blank and long lines
				// survive.
				string[] lines = { "caf\u00e9 \u20ac", "", new string('x', 300) };
				DynAStr editor = new DynAStr();
				foreach (byte e in new byte[] { 0, 2, 3, 4, 6, 7 }) {
					Ref_obj w = C_File_stream.M_Write_file_stream(dir + e, false);
					C_File_stream fs = (C_File_stream)w.Obj;
					fs.Do.M_Set_encoding(e);
					// The mark is written before any line.
					fs.Do.M_Write_bom();
					foreach (string l in lines) fs.Do.M_Write_line(l);
					fs.Do.M_Close();
					w.Ref_dec_hard();
					// For encoding 0 only the editor's loader checks the file.
					if (e > 0) Assert.Equal(lines, Read(dir + e, e));
					// The editor's loader reads what its saving (DEFAULT unless UTF-8 is chosen) wrote.
					editor.Clear();
					C_Load_source.M_Fast_load_text(editor, dir + e, 0);
					Assert.Equal(lines, All(editor));
				}
				File.WriteAllText(dir + "utf8", "a\r\n\u00e9\r\n", new UTF8Encoding(false));
				Assert.Equal(new[] { "a", "\u00e9" }, Read(dir + "utf8", 2));
				// ASCII-only text is detected as 1, and a last line without LF still counts.
				File.WriteAllText(dir + "ascii", "a\nb");
				Assert.Equal(new[] { "a", "b" }, Read(dir + "ascii", 1));
				File.WriteAllBytes(dir + "latin", new byte[] { (byte)'c', (byte)'a', (byte)'f', 0xE9, (byte)'\n' });
				// Here the unmarked invalid UTF-8 is detected as 0, while C_Text_file reported 1
				// for such a file.
				Assert.Equal(new[] { "caf\u00e9" }, Read(dir + "latin", 0));
				// 8-bit text may come late in a long file.
				editor.Clear();
				C_Load_source.M_Fast_load_text(editor, dir + "latin", 0);
				Assert.Equal(new[] { "caf\u00e9" }, All(editor));
				// The editor is not cleared, so this file's lines follow "café": index 1 holds the
				// 70000 a's and index 2 the é line.
				File.WriteAllText(dir + "long", new string('a', 70000) + "\n\u00e9\n", new UTF8Encoding(false));
				C_Load_source.M_Fast_load_text(editor, dir + "long", 0);
				Assert.Equal("\u00e9", editor.get_str(2));
			});
		}

		// Lines of the file as the editor's loader reads them, checking the encoding found.
		static string[] Read(string path, byte encoding)
		{
			Ref_obj r = C_Memory_stream.M_File_to_memory(path);
			C_Memory_stream m = (C_Memory_stream)r.Obj;
			// Resetting to 0 first means the checked value comes from M_Detect_encoding alone.
			m.Do.M_Set_encoding(0);
			m.Do.M_Detect_encoding();
			Assert.Equal(encoding, m.F_Encoding);
			DynAStr got = new DynAStr();
			while (!m.Do.M_Ended()) got.Add(m.Do.M_Get_line());
			r.Ref_dec_hard();
			return All(got);
		}

		[Fact]
		public void Parser_scans_a_line_as_the_syntax_helpers_do()
		{
			Run(() => {
				C_Text_parser p = (C_Text_parser)C_Text_parser.New().Obj;
				p.F_Source.Add("  Foo_1.bar := f(x, y)   ");
				// A failed match still skips the two leading blanks, leaving the position on F.
				Assert.False(p.Do.M_Symbol("Bar"));
				Assert.Equal(2, p.F_Pos);
				// M_Next_symbol matches the prefix "Foo" of "Foo_1" without moving.
				Assert.True(p.Do.M_Next_symbol("Foo"));
				Assert.Equal(2, p.F_Pos);
				// M_Skip_to returns the text before "." and stops on it, so M_Symbol(".") then
				// matches.
				Assert.Equal("Foo_1", p.Do.M_Skip_to("."));
				Assert.True(p.Do.M_Symbol("."));
				Assert.Equal("bar", p.Do.M_Ident());
				Assert.True(p.Do.M_Symbol(":="));
				Assert.Equal("f", p.Do.M_Ident());
				// "(" cannot start an identifier, so nothing is read.
				Assert.Equal("", p.Do.M_Ident());
				// With no ";" on the line, the rest of the line, trailing blanks included, is
				// returned.
				Assert.Equal("(x, y)   ", p.Do.M_Skip_to(";"));
				Assert.True(p.Do.M_End_of_line());
				// Index 21 is ")", so the line has not ended.
				p.F_Pos = 21;
				Assert.False(p.Do.M_End_of_line());
				// Only indexes 21 to 24 remain, yet five skips leave the position at M_Last()+1
				// rather than past it.
				for (int i = 0; i < 5; i++) p.Do.M_Skip_char();
				Assert.Equal(p.Do.M_Last() + 1, p.F_Pos);
				Assert.Equal("", p.Do.M_Next_char());
				p.F_Source.Add(" \u00e9t\u00e9+");
				p.F_Line = 1; p.F_Pos = 0;
				// é counts as an identifier letter; "+" ends the identifier.
				Assert.Equal("\u00e9t\u00e9", p.Do.M_Ident());
			});
		}

		[Fact]
		public void Parser_reads_a_literate_file_as_the_class_index_does()
		{
			Run(() => {
				C_Text_parser p = (C_Text_parser)C_Text_parser.New().Obj;
				foreach (string l in new[] { "Prose about the class /*", "CLASS {A, B} // classes", "FUNCTION F(x,", "   y):",
					"  s = \"http://x\"", "  t = 1", "    + 2", "*/ more prose", "  prose /*", "END" }) p.F_Source.Add(l);
				int n = p.Do.M_Remove_comments();
				Assert.Equal(10, n);
				Assert.Equal(new[] { "", "CLASS {A, B}", "FUNCTION F(x,", "   y):", "  s = \"http://x\"", "  t = 1", "    + 2", "", "", "END" }, All(p.F_Source));
				// "F(x," and the deeper-indented "    + 2" are joined to the line before with CR
				// LF, so 10 lines become 8.
				p.Do.M_Merge_continued(n);
				Assert.Equal(new[] { "", "CLASS {A, B}", "FUNCTION F(x,\r\n   y):", "  s = \"http://x\"", "  t = 1\r\n    + 2", "", "", "END" }, All(p.F_Source));
				// As M_index_one_file goes on.
				Assert.True(p.Do.M_End_of_line());
				p.Do.M_Fin();
				Assert.False(p.Do.M_Symbol("["));
				Assert.True(p.Do.M_Symbol("CLASS"));
				p.Do.M_Wait("{");
				DynAStr names = new DynAStr();
				// The names end at "}", which is left as the next character.
				p.Do.M_Scan_names(names, "");
				Assert.Equal(new[] { "A", "B" }, All(names));
				Assert.Equal("}", p.Do.M_Next_char());
				p.Do.M_Fin();
				Assert.Equal("FUNCTION", p.Do.M_Ident());
				// M_Wait finds "y):" inside the merged line.
				p.Do.M_Wait("y):");
				Assert.True(p.Do.M_End_of_line());
				// Three M_Fin calls from the FUNCTION line reach END, passing over the blank lines
				// left by the prose.
				p.Do.M_Fin(); p.Do.M_Fin(); p.Do.M_Fin();
				Assert.Equal("END", p.Do.M_Ident());
				p.Do.M_Wait("never");
				// Text that never appears leaves the parser past the last line, at end of line.
				Assert.Equal(p.Do.M_Count(), p.F_Line);
				Assert.True(p.Do.M_End_of_line());
			});
		}

		// The designer quotes a multi-line text by replacing each " with "#QU": the replacement holds
		// the search text and is stepped over, while a replacement without it is searched again.
		[Fact]
		public void Replace_all_steps_over_a_replacement_that_holds_the_search_text()
		{
			Assert.Equal("say \"#QU\"hi\"#QU\"", C_String_functions.M_Replace_all("say \"hi\"", "\"", "\"#QU\""));
			// Five spaces shrink to one, because the text is searched again after each
			// replacement.
			Assert.Equal("a b", C_String_functions.M_Replace_all("a     b", "  ", " "));
		}

		[Fact]
		public void Sort_str_through_a_slice_sorts_the_source_in_place()
		{
			Run(() => {
				// A fixed seed makes the random case repeatable.
				Random rnd = new Random(4);
				foreach (int n in new[] { 2, 3, 4, 5, 17, 300 }) {
					foreach (int kind in new[] { 0, 1, 2 }) {
						DynAStr a = new DynAStr();
						// Kind 0 draws values from 0 to n/2, so duplicates appear; kind 1 is
						// ascending and kind 2 descending, e.g. n=5 gives k005 down to k001. The
						// 000 padding makes ordinal order follow the numbers.
						for (int i = 0; i < n; i++) a.Add(kind == 0 ? "k" + rnd.Next(n / 2 + 1).ToString("000") : kind == 1 ? "k" + i.ToString("000") : "k" + (n - i).ToString("000"));
						string[] want = All(a).OrderBy(s => s, StringComparer.Ordinal).ToArray();
						System.Collections.Generic.List<ArrayAny> temps = ArrayAny.allocate_list_temps();
						// The slice covers 0 to Count-1 of a, and the assertion on a itself shows
						// the sort writes through to the source.
						C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps, a, 0, a.Count - 1));
						ArrayAny.release_temp_lists(temps);
						Assert.Equal(want, All(a));
					}
				}
			});
		}
	}
}
