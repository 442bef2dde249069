using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace IDE_AL4.Tests
{
	// Group A: files and session (jobs.md section 2: J1-J11, J36, J37).
	public class Jobs_Files
	{
		static C_Paint_tabs Tabs(Ide ide) { return (C_Paint_tabs)ide.Obj.F_Header.Obj; }
		static string Tab(Ide ide) { return Ui.Run(() => Tabs(ide).F_Tabs.get_str(Tabs(ide).F_Current)); }

		[Fact]
		public void J1_new_empty_source_opens_an_unsaved_tab()
		{
			using (Ide ide = new Ide()) {
				ide.Menu("F_NEW_EMPTY");
				Assert.Equal("Untitled.al4", Tab(ide));
				Assert.Equal("", ide.Source.F_File_path);
				ide.Menu("F_NEW_EMPTY");
				Assert.Equal("Untitled1.al4", Tab(ide));
				Assert.False(File.Exists("Untitled.al4"));
			}
		}

		static string Config(string section, string key)
		{
			return Ui.Run(() => {
				Ref_obj c = C_Config.M_New_read_config("IDE.AL4", 0, section);
				try { return ((C_Config)c.Obj).Do.M_Str(key); } finally { c.Ref_dec_hard(); }
			});
		}

		[Fact]
		public void J4_open_a_file_through_the_file_dialog()
		{
			string a = Ide.Temp_file("open_a.al4", "{A} CLASS\r\nEND\r\n");
			string b = Ide.Temp_file("open_b.al4", "{B} CLASS\r\nEND\r\n");
			using (Ide ide = new Ide()) {
				Ui.Choose_file(a);
				ide.Menu("F_OPEN");
				Assert.Equal("open_a.al4", Tab(ide));
				Assert.Equal("{A} CLASS", ide.Lines[0]);
				Ui.Choose_file(b);
				ide.Key(Keys.Control | Keys.O);
				Assert.Equal("open_b.al4", Tab(ide));
				Assert.Equal(b, Config("Recent_files", "File1"));
				Assert.Equal(a, Config("Recent_files", "File2"));
				Ui.Messages.Clear();
				Ui.Choose_file(a);
				ide.Menu("F_OPEN");
				Assert.Equal("open_a.al4", Tab(ide));
				Assert.Equal(new[] { "This file is already open." }, Ui.Messages);
			}
		}
	}
}
