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

		const string Report_src =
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

		[Fact]
		public void Explore_report()
		{
			string path = Ide.Temp_file("sales.al4", Report_src);
			using (Ide ide = new Ide(path)) {
				ide.Key(Keys.F12);
				C_Report_editor r = Ui.Run(() => (C_Report_editor)ide.Obj.F_Report_editor.Obj);
				Ui.Run(() => {
					o.WriteLine("visible " + r.Do.M_Visible() + " cells " + r.F_All_cells.Count + " current " + r.F_current);
					for (int i = 0; i < r.F_All_cells.Count; i++) { C_Report.St_cell c = (C_Report.St_cell)r.F_All_cells.get_obj(i).Obj; C_Geometry.St_rect b = (C_Geometry.St_rect)c.f_Bounds.Obj; o.WriteLine(" band " + c.f_Band + " " + c.f_Name + " " + r.F_All_values.get_str(i) + " size " + c.f_Font_size + " w " + b.f_Width); }
				});
				Ui.Run(() => { C_Combo sel = (C_Combo)r.F_Selector.Obj; for (int i = 0; i < sel.Do.M_Count(); i++) o.WriteLine(" sel " + i + " " + sel.Do.M_Item(i)); });
				Ui.Run(() => ((ComboBox)Win(r.F_Selector)).SelectedIndex = 3);
				Ui.Run(() => o.WriteLine("current " + r.F_current + " value field " + Win(r.F_Edit_value_cell).Text + " width " + Win(r.F_Edit_width_cell).Text));
				Ui.Run(() => Win(r.F_Edit_value_cell).Text = "123.45");
				Ui.Run(() => Win(r.F_Edit_width_cell).Text = "90");
				Dump(ide, "values");
				Ide.Menu(ide.Obj.F_Report_editor, "ADD_BAND");
				Dump(ide, "add band");
				ide.Key(Keys.F12);
				ide.Key(Keys.F12);
				Ui.Run(() => {
					o.WriteLine("visible " + r.Do.M_Visible() + " cells " + r.F_All_cells.Count + " current " + r.F_current);
					for (int i = 0; i < r.F_All_cells.Count; i++) { C_Report.St_cell c = (C_Report.St_cell)r.F_All_cells.get_obj(i).Obj; C_Geometry.St_rect b = (C_Geometry.St_rect)c.f_Bounds.Obj; o.WriteLine(" band " + c.f_Band + " " + c.f_Name + " " + r.F_All_values.get_str(i) + " size " + c.f_Font_size + " w " + b.f_Width+ " wrap " + c.f_Wrap); }
				});
			}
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
				Ide.Menu(ide.Obj.F_Designer, "MULTI");
				Dump(ide, "after multi");
				Ui.On_modal = f => {
					C_New_construct_conf n = (C_New_construct_conf)f.AL4Object.Obj;
					Win(n.F_Edit_name).Text = "wide";
					Ide.Click(n.F_Button_ok);
				};
				Ide.Click(d.F_Button_add_CONSTRUCT);
				Dump(ide, "after add wide");
				Ide.Menu(ide.Obj.F_Designer, "SWITCH_NOW");
				Ui.Run(() => o.WriteLine("multi " + d.F_is_multi_construct + " confs " + string.Join(",", Enumerable.Range(0, d.F_Construct_conf.Count).Select(i => d.F_Construct_conf.get_str(i))) + " need_convert " + d.F_need_convert + " cols " + ((C_Info_control)d.F_Form_info.Obj).F_Child_.Count));
			}
		}
	}
}
