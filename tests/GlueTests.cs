using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace IDE_AL4.Tests
{
	// The Windows Forms layer: events of native controls reach the AL4 form's methods
	// with the control as sender, menus deliver their aliases, paintboxes paint.
	public class GlueTests
	{
		class Probe : C_Form
		{
			public readonly List<string> Events = new List<string>();
			public int Paint_colour;
			Probe() { DO = new Methods_probe(this); }
			public static Ref_obj Make()
			{
				Probe p = new Probe();
				p.hard_link = new Ref_obj(p, Ref_kind.Hl_normal);
				p.weak_link = new Ref_obj(p, Ref_kind.Hl_weak);
				C_Form.Do_init_fields(p);
				Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link, r = C_Form.NoneObj_C_Form.hard_link;
				AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
				((C_Screen)screen.Obj).Do.CONSTRUCT();
				AL4_object.Object_assign_hard(ref r, p);
				AL4_object.Object_assign_weak(ref p.F_Screen_, screen.Obj);
				p.Do.CONSTRUCT();
				return r;
			}
		}
		class Methods_probe : Methods_C_Form
		{
			Probe P { get { return (Probe)This_obj; } }
			public Methods_probe(Probe p) : base(p) { }
			public override void M_click() { P.Events.Add("click " + M_sender_alias()); }
			public override void M_menu_item() { P.Events.Add("menu " + M_sender_alias()); }
			public override void M_value_change() { P.Events.Add("change " + M_sender_alias()); }
			public override void M_paint()
			{
				C_Canvas canvas = (C_Canvas)((C_Paintbox)M_sender().Obj).F_Canvas.Obj;
				((C_Canvas)canvas.write).F_Background = P.Paint_colour;
				canvas.Do.M_Erase();
			}
		}

		[Fact]
		public void Native_events_reach_the_form_with_their_control_as_sender()
		{
			Ui.Run(() => {
				Ide.Init();
				Ref_obj form = Probe.Make();
				Probe p = (Probe)form.Obj;
				p.Do.M_Show();
				Ref_obj button = C_Button.M_New_button(form, "OK", "Ok");
				Ref_obj edit = C_Edit.M_New_edit(form, "NAME");
				((Button)Ide.Win(button)).PerformClick();
				Ide.Win(edit).Text = "abc";
				Assert.Equal(new[] { "click OK", "change NAME" }, p.Events);
				p.Do.M_Close();
			});
		}

		[Fact]
		public void A_popup_menu_delivers_the_chosen_alias()
		{
			Ui.Run(() => {
				Ide.Init();
				Ref_obj form = Probe.Make();
				Probe p = (Probe)form.Obj;
				p.Do.M_Show();
				p.Do.M_popup_menu("A1:First\r\n-\r\nSUB\r\n(\r\nA2,checked:Second\tCtrl-2\r\nA3,disable:Third\r\n)");
				MenuPanel mp = AL4Form.All_descriptors.OfType<AL4Form>().Single(f => f.AL4Object == form).Controls.OfType<MenuPanel>().Last();
				Assert.Equal(new[] { "A1", "", "A2", "A3" }, mp.AliasesList);
				ToolStripMenuItem second = (ToolStripMenuItem)mp.AllItemsList[2];
				Assert.True(second.Checked);
				Assert.False(mp.AllItemsList[3].Enabled);
				second.PerformClick();
				Assert.Equal(new[] { "menu A2" }, p.Events);
				p.Do.M_Close();
			});
		}

		[Fact]
		public void The_main_windows_navigation_buttons_lie_inside_it()
		{
			using (Ide ide = new Ide()) {
				Ui.Run(() => {
					foreach (Ref_obj b in new[] { ide.Obj.F_b_back, ide.Obj.F_b_jump, ide.Obj.F_b_forw }) {
						Control c = Ide.Win(b);
						Rectangle r = c.Bounds;
						r.Offset(c.Parent.Location);
						Assert.True(c.FindForm().ClientRectangle.Contains(r), c.Text + " " + r + " in " + c.FindForm().ClientRectangle);
					}
				});
			}
		}

		// A right panel nested in a top panel lies at the right end of the top strip; the top panel
		// keeps the part left of it.
		[Fact]
		public void A_nested_right_panel_lies_at_the_right_end_of_its_parent()
		{
			Ui.Run(() => {
				Ide.Init();
				Ref_obj form = Probe.Make();
				Probe p = (Probe)form.Obj;
				p.Do.M_new_column("TOP", 3, C_Form.M_DEFAULT_SIZES());
				p.Do.M_Set_column_height(60);
				C_Button.M_New_button(form, "LEFT", "Left");
				Ref_obj side = C_Form.M_DEFAULT_SIZES();
				((C_Form.St_sizes_col)side.Obj.write).f_Width = 100;
				((C_Form.St_sizes_col)side.Obj.write).f_Nested_in = "TOP";
				p.Do.M_new_column("SIDE", 2, side);
				C_Button.M_New_button(form, "RIGHT", "Right");
				p.Do.M_Show();
				AL4Form.All_descriptors.OfType<AL4Form>().Single(f => f.AL4Object == form).Size = new Size(500, 300);
				Ui.Pump(50);
				Control top = (Control)AL4Form.All_descriptors[p.Do.M_Column_handle("TOP")], right = (Control)AL4Form.All_descriptors[p.Do.M_Column_handle("SIDE")];
				Assert.Equal(new[] { top.Right, right.Parent.ClientSize.Width }, new[] { right.Left, right.Right });
				p.Do.M_Close();
			});
		}

		[Fact]
		public void A_paintbox_shows_what_the_form_paints()
		{
			Ui.Run(() => {
				Ide.Init();
				Ref_obj form = Probe.Make();
				Probe p = (Probe)form.Obj;
				p.Paint_colour = C_Canvas.M_RGB(200, 30, 60);
				p.Do.M_Show();
				Ref_obj box = C_Paintbox.M_New_paintbox(form, "BOX", "");
				((C_Control)box.Obj).Do.M_Set_size(40, 30);
				Control pb = ((Scrolled_paintbox)AL4Form.All_descriptors[((C_Control)box.Obj).F_Handle]).PBox;
				using (Bitmap shot = new Bitmap(pb.Width, pb.Height)) {
					pb.DrawToBitmap(shot, new Rectangle(0, 0, pb.Width, pb.Height));
					Color c = shot.GetPixel(5, 5);
					Assert.Equal(new[] { 200, 30, 60 }, new[] { (int)c.R, c.G, c.B });
				}
				// A turtle control given a new foreground (its ink) is painted again at once.
				Ref_obj turtle = C_Paint_turtle.M_New_paint_turtle_button(form, "TURTLE", "20L30");
				Ui.Pump(100);
				((C_Control)turtle.Obj).Do.M_Set_foreground(C_Canvas.M_RGB(0, 0, 255));
				Assert.True(((C_Paintbox)turtle.Obj).F_Invalidated);
				p.Do.M_Close();
			});
		}

		// Tab in the editor, through its window's messages, types one tab and indents two selected
		// lines, and Escape clears a selection, whether the window system types their character (Mono
		// with an X input method) or not (Mono without one: its lookup drops control characters).
		[Fact]
		public void Tab_and_Escape_in_the_editor_type_one_character_with_or_without_the_window_systems_character()
		{
			using (Ide ide = new Ide(Ide.Temp_file("tab.al4", "ab\r\ncd\r\n"))) {
				Action<int, int[]> key = (k, messages) => Ui.Run(() => {
					foreach (int m in messages)
						typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ide.Editor, new object[] { Message.Create(ide.Editor.Handle, m, (IntPtr)k, IntPtr.Zero) });
					Ui.Pump(30);
				});
				ide.Caret(0, 1);
				key(9, new[] { 0x100 });           // WM_KEYDOWN only
				key(9, new[] { 0x100, 0x102 });    // WM_KEYDOWN, WM_CHAR
				Assert.Equal("a\t\tb", ide.Lines[0]);
				ide.Caret(0, 0);
				ide.Key(Keys.Shift | Keys.Down); ide.Key(Keys.Shift | Keys.End);
				key(9, new[] { 0x100 });
				Assert.Equal(new[] { "\ta\t\tb", "\tcd" }, ide.Lines.Take(2));
				foreach (int[] messages in new[] { new[] { 0x100 }, new[] { 0x100, 0x102 } }) {
					ide.Caret(0, 0); ide.Key(Keys.Shift | Keys.Down);
					key(27, messages);
					ide.Type("x");
				}
				Assert.Equal(new[] { "\ta\t\tb", "xx\tcd" }, ide.Lines.Take(2));
			}
		}

		// A paint under a modal dialog opened from the menu (Mono repaints the disabled main window)
		// draws the editor, not a blank buffer: the paintbox is the paint's sender, not the menu item.
		[Fact]
		public void The_editor_paints_under_a_modal_dialog_of_the_menu()
		{
			using (Ide ide = new Ide(Ide.Temp_file("hundred.al4", string.Join("\r\n", Enumerable.Range(1, 100))))) {
				Ui.Run(() => { ide.Editor.FindForm().Size = new Size(1200, 780); Ui.Pump(); });   // the text beside its scroll bar
				Color c = Color.Black;
				Ui.On_modal = f => {
					Control pb = ide.Editor;
					using (Bitmap shot = new Bitmap(pb.Width, pb.Height)) {
						pb.DrawToBitmap(shot, new Rectangle(0, 0, pb.Width, pb.Height));
						c = shot.GetPixel(pb.Width - 10, pb.Height / 2);
					}
					f.Close();
				};
				ide.Menu("H_ABOUT");
				Assert.Equal(Color.White.ToArgb(), c.ToArgb());
			}
		}

		// A line split into runs (at the caret, at a colour change) is drawn as the whole line is:
		// the editor places the run "le" at 2 * F_Char_w, after "fi" (Mono drew "fi" as one glyph of one column).
		[Fact]
		public void Text_is_drawn_and_measured_on_the_editors_column_grid()
		{
			using (Ide ide = new Ide()) {
				Ui.Run(() => {
					Bitmap[] shots = new[] { new[] { "file" }, new[] { "fi", "le" } }.Select(runs => {
						Ref_obj bmp = C_Bitmap.M_New_bitmap(200, 40, 32), canvas = ((C_Bitmap)bmp.Obj).Do.M_Canvas();
						((C_Canvas)canvas.Obj).Do.M_Set_font(C_Font.M_New_font(ide.Obj.F_Font_name, ide.Obj.F_Font_size));
						for (int i = 0; i < runs.Length; i++) ((C_Canvas)canvas.Obj).Do.M_Text(C_Geometry.M_Pt(2 * i * ide.Obj.F_Char_w, 0), runs[i]);
						Assert.Equal(runs[0].Length * ide.Obj.F_Char_w, ((C_Geometry.St_rect)((C_Canvas)canvas.Obj).Do.M_Measure(runs[0]).Obj).f_Width, 3);
						return AL4Form.All_bitmaps[((C_Bitmap)bmp.Obj).F_Handle].Bmp;
					}).ToArray();
					for (int x = 0; x < 200; x++)
						for (int y = 0; y < 40; y++) Assert.Equal(shots[0].GetPixel(x, y), shots[1].GetPixel(x, y));
				});
			}
		}
	}
}
