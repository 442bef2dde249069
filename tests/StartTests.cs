using System.IO;
using AL4;
using AL4_project;
using Xunit;

namespace IDE_AL4.Tests
{
	public class StartTests
	{
		[Fact]
		public void A_file_named_on_the_command_line_opens_in_a_tab()
		{
			string path = Ide.Temp_file("start.al4", "{Start} CLASS\r\n\r\nFUNCTION Main:\r\n  x = 1\r\nEND\r\n");
			using (Ide ide = new Ide(path)) {
				Assert.Equal(Path.GetFullPath(path), Path.GetFullPath(ide.Source.F_File_path));
				Assert.Equal("FUNCTION Main:", ide.Lines[2]);
				C_Paint_tabs tabs = (C_Paint_tabs)ide.Obj.F_Header.Obj;
				Assert.Equal("start.al4", tabs.F_Tabs.get_str(tabs.F_Current));
			}
		}
	}
}
