using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;
using Xunit.Abstractions;

namespace IDE_AL4.Tests
{
	public class Jobs_Designers
	{
		readonly ITestOutputHelper o;
		public Jobs_Designers(ITestOutputHelper o) { this.o = o; }

		const string Old_form =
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

		static Control Win(Ref_obj c) { return (Control)AL4Form.All_descriptors[((C_Control)c.Obj).F_Handle]; }

		void Dump(Ide ide, string what) {
			o.WriteLine("==== " + what + " msgs: " + string.Join(" | ", Ui.Messages)); Ui.Messages.Clear();
			foreach (string l in ide.Lines) o.WriteLine(l);
		}

		[Fact]
		public void Explore()
		{
			string path = Ide.Temp_file("address.al4", Old_form);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				C_Designer d = Ui.Run(() => (C_Designer)ide.Obj.F_Designer.Obj);
				o.WriteLine("need_convert " + d.F_need_convert + " children " + ((C_Info_control)d.F_Form_info.Obj).F_Child_.Count);
				Ui.Run(() => { d.F_menu_alias = "CONVERT"; try { d.Do.M_click(); } finally { d.F_menu_alias = ""; } });
				o.WriteLine("msgs: " + string.Join(" | ", Ui.Messages));
				Ide.Menu(ide.Obj.F_Designer, "SWITCH_NOW");
				Ui.Run(() => {
					C_Info_control f = (C_Info_control)d.F_Form_info.Obj;
					o.WriteLine("need_convert " + d.F_need_convert + " title " + f.F_Title);
					for (int i = 0; i < f.F_Child_.Count; i++) {
						C_Info_control c = (C_Info_control)f.F_Child_.get_obj(i).Obj;
						o.WriteLine(" col " + c.F_Alias + " " + c.F_Layout);
						for (int j = 0; j < c.F_Child_.Count; j++) { C_Info_control k = (C_Info_control)c.F_Child_.get_obj(j).Obj; o.WriteLine("   " + k.F_Class + " " + k.F_Name + " [" + k.F_Alias + "] " + k.F_Text); }
					}
					C_Combo sel = (C_Combo)d.F_Selector.Obj;
					for (int i = 0; i < sel.Do.M_Count(); i++) o.WriteLine(" sel " + i + " " + sel.Do.M_Item(i));
				});
				Ui.Run(() => ((ComboBox)Win(d.F_Selector)).SelectedIndex = 5);
				Ui.Run(() => o.WriteLine("current " + ((C_Info_control)d.F_current.Obj).F_Alias));
				Ide.Menu(ide.Obj.F_Designer, "E_MOVE_UP");
				Ui.Run(() => ((ComboBox)Win(d.F_Selector)).SelectedIndex = 3);
				Ui.Run(() => o.WriteLine("current " + ((C_Info_control)d.F_current.Obj).F_Alias + " name field " + Win(d.F_Name).Text));
				Ui.Run(() => Win(d.F_Name).Text = "Street");
				Dump(ide, "after name");
				Ide.Click(d.F_Insert_button);
				Dump(ide, "after insert");
				Ide.Menu(ide.Obj.F_Designer, "E_DUPLICATE");
				Dump(ide, "after dup");
				Ide.Menu(ide.Obj.F_Designer, "E_DELETE");
				Dump(ide, "after del");
				Ide.Menu(ide.Obj.F_Designer, "E_RESTORE");
				Dump(ide, "after restore");
				Ide.Menu(ide.Obj.F_Designer, "EX");
				Ide.Menu(ide.Obj.F_Designer, "EV_CLICK");
				Dump(ide, "after ex, ev");
				o.WriteLine(File.ReadAllText(Path.Combine(Path.GetDirectoryName(path), "Ex_address.al4")));
			}
		}
	}
}
