using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AL4_project;

namespace AL4
{
	// Columns, standard controls, timers, file and folder dialogs and popup menus of AL4Form.
	public partial class AL4Form
	{
		//-----------------------------------------------------------------------------
		//				C O L U M N S
		//-----------------------------------------------------------------------------

		// Every column, nested ones too, is a direct child of the form; the AL4 layout
		// (C_Form.M_Do_adjust_columns) computes all rectangles in form coordinates.
		public static int Do_Create_column(int form, byte layout, double width, double label_w, int nested_in) {
			AL4Form f = (AL4Form)descriptor(form);
			AL4Column c = new AL4Column();
			c.Column_layout = layout;
			if(width>0) {
				c.Width       = Points(width);
				c.Fixed_width = c.Width;
			}
			c.Label_width = Points(label_w);
			// A top or bottom column holds one row of controls until the form sets its height: a
			// button's height and a margin of 2 above and below it (a Panel alone would be 100 high)
			if(layout==3 || layout==4) c.Height = Points(27);
			c.Nested_in   = nested_in;
			c.Parent      = f;
			c.BringToFront();   // a column created later (a nested one) lies over the earlier ones
			c.Resize     += c.Resized;
			f.Columns.Add(c);
			f.Current_column = c;
			return c.Handle_column;
		}
		public static void Do_adjust_form_columns(int form) {
			AL4Form f = descriptor(form) as AL4Form;
			if(f!=null) f.Adjust_columns_docking();
		}
		public static void Set_forms_autoscroll(bool a) {
			Use_autoscroll_forms = a;
			lock(All_descriptors) foreach(object o in All_descriptors) if(o is AL4Column) ((AL4Column)o).AutoScroll = a;
		}
		public static void Do_Set_column_alias(int col, string alias) {
			((AL4Column)descriptor(col)).Alias = alias;
		}
		public static double Do_Get_column_width(int col)  { return Pixels(((AL4Column)descriptor(col)).Width); }
		public static double Do_Get_column_height(int col) { return Pixels(((AL4Column)descriptor(col)).Height); }
		public static bool Do_Get_column_visible(int col)  { return !((AL4Column)descriptor(col)).Hidden; }
		// The AL4 side (C_Form.M_Any_change) runs the column layout again after a change of visibility.
		public static void Do_Set_column_visible(int col, bool v) {
			AL4Column c = (AL4Column)descriptor(col);
			c.Hidden  = !v;
			c.Visible = v;
		}
		static AL4Column parent_column(int ctl) {
			Control c = descriptor(ctl) as Control;
			return (c==null) ? null : c.Parent as AL4Column;
		}
		// A control that is not in a column (a timer) is in no hidden column.
		public static bool Do_Get_parent_column_visible(int ctl) {
			AL4Column col = parent_column(ctl);
			return col==null || !col.Hidden;
		}
		public static double Do_Get_parent_column_left(int ctl) {
			AL4Column col = parent_column(ctl);
			return col==null ? 0 : Pixels(col.Left);
		}
		public static double Do_Get_parent_column_top(int ctl) {
			AL4Column col = parent_column(ctl);
			return col==null ? 0 : Pixels(col.Top);
		}

		//-----------------------------------------------------------------------------
		//				C O N T R O L S
		//-----------------------------------------------------------------------------

		// Puts the control into the form's current column, with the AL4 object in its Tag.
		static int add_control(int form, Ref_obj ctl, Control c) {
			AL4Form f = (AL4Form)descriptor(form);
			c.Tag = ctl;
			AL4Column col = f.Current_column;
			// The first control of a form that made no column goes into the form's initial one
			if(col==null && f.AL4Object!=null) {
				((C_Form)f.AL4Object.Obj).Do.M_initial_column();
				col = f.Current_column;
			}
			if(col!=null) {
				c.Parent = col;
				col.Child_controls.Add(c);
			} else c.Parent = f;
			return AllocDescriptor(c);
		}
		static string caption_of(Ref_obj ctl) {
			return ((C_Control)ctl.Obj).F_local_caption ?? "";
		}

		public static int Do_Create_label(int form, Ref_obj l) {
			Label c = new Label();
			c.AutoSize = true;
			c.Text     = caption_of(l);
			int h = add_control(form, l, c);
			hook_control_events(c, false);
			return h;
		}
		public static int Do_Create_button(int form, Ref_obj b) {
			Button c = new Button();
			c.AutoSize     = true;
			c.AutoSizeMode = AutoSizeMode.GrowOnly;
			c.Size         = Size.Empty;   // autosized (C_AL4_form.M_Is_autosized_control), it fits its caption; GrowOnly keeps the 75 x 23 it starts with
			c.UseVisualStyleBackColor = true;
			c.Text         = caption_of(b);
			int h = add_control(form, b, c);
			hook_control_events(c, false);
			c.Click += (s, e) => Run_event((Control)s, 0, null, (Action<C_Form>)(f => C_AL4_form.M_Control_click((Ref_obj)((Control)s).Tag)));
			return h;
		}
		static void value_changed(object s, EventArgs e) {
			Control c = (Control)s;
			Run_event(c, 5, null, (Action<C_Form>)(f => f.Do.M_Notify_value_change((Ref_obj)c.Tag)));
		}
		static void selection_changed(object s, EventArgs e) {
			Control c = (Control)s;
			Run_event(c, 6, null, (Action<C_Form>)(f => C_AL4_form.M_Control_selection_change((Ref_obj)c.Tag)));
		}

		public static int Do_Create_checkbox(int form, Ref_obj cb) {
			CheckBox c = new CheckBox();
			c.AutoSize = true;
			c.Text     = caption_of(cb);
			int h = add_control(form, cb, c);
			hook_control_events(c, false);
			c.CheckedChanged += value_changed;
			return h;
		}
		public static bool Do_Get_checkbox_checked(int c)         { return ((CheckBox)descriptor(c)).Checked; }
		public static void Do_Set_checkbox_checked(int c, bool v) { ((CheckBox)descriptor(c)).Checked = v; }

		public static int Do_Create_edit(int form, Ref_obj e, string password_char, bool read_only) {
			TextBox c = new TextBox();
			if(password_char!="") c.PasswordChar = password_char[0];
			c.ReadOnly = read_only;
			c.Text     = caption_of(e);
			int h = add_control(form, e, c);
			hook_control_events(c, false);
			c.TextChanged += value_changed;
			return h;
		}
		public static string Do_Get_edit_selection(int e)         { return ((TextBox)descriptor(e)).SelectedText; }
		public static void Do_Set_edit_selection(int e, string t) { ((TextBox)descriptor(e)).SelectedText = t; }
		public static void Do_Set_edit_max_len(int e, int n)      { ((TextBox)descriptor(e)).MaxLength = n>0 ? n : 32767; }

		public static int Do_Create_memo(int form, Ref_obj m, bool read_only, bool no_h, bool no_v) {
			TextBox c = new TextBox();
			c.Multiline     = true;
			c.ReadOnly      = read_only;
			c.AcceptsReturn = true;
			c.AcceptsTab    = !read_only;
			c.WordWrap      = no_h;
			if(no_h) c.ScrollBars = no_v ? ScrollBars.None : ScrollBars.Vertical;
			else     c.ScrollBars = no_v ? ScrollBars.Horizontal : ScrollBars.Both;
			c.Text          = caption_of(m);
			int h = add_control(form, m, c);
			hook_control_events(c, false);
			c.TextChanged += value_changed;
			return h;
		}
		public static string Do_Get_memo_item(int m, int row) {
			string[] lines = ((TextBox)descriptor(m)).Lines;
			return (row>=0 && row<lines.Length) ? lines[row] : "";
		}
		// A row just past the last one appends a line; rows further on are ignored.
		public static void Do_Set_memo_item(int m, int row, string v) {
			TextBox tb = (TextBox)descriptor(m);
			List<string> lines = new List<string>(tb.Lines);
			if(row<0 || row>lines.Count) return;
			if(row==lines.Count) lines.Add(v); else lines[row] = v;
			tb.Lines = lines.ToArray();
		}
		public static string Do_Get_memo_selection(int m)         { return ((TextBox)descriptor(m)).SelectedText; }
		public static void Do_Set_memo_selection(int m, string t) { ((TextBox)descriptor(m)).SelectedText = t; }
		public static int Do_Get_memo_count_lines(int m)          { return ((TextBox)descriptor(m)).Lines.Length; }
		public static void Do_Set_memo_max_len(int m, int n)      { ((TextBox)descriptor(m)).MaxLength = n>0 ? n : 32767; }

		public static int Do_Create_listbox(int form, Ref_obj l, bool multi) {
			ListBox c = new ListBox();
			c.SelectionMode  = multi ? SelectionMode.MultiExtended : SelectionMode.One;
			c.IntegralHeight = false;
			int h = add_control(form, l, c);
			hook_control_events(c, false);
			c.SelectedIndexChanged += selection_changed;
			c.MouseDoubleClick     += Control_mouse_double_click;
			return h;
		}

		public static int Do_Create_combo(int form, Ref_obj cb) {
			ComboBox c = new ComboBox();
			c.DropDownStyle = ComboBoxStyle.DropDown;
			int h = add_control(form, cb, c);
			hook_control_events(c, false);
			c.SelectedIndexChanged += selection_changed;
			c.TextChanged          += value_changed;
			return h;
		}
		// Items come as one text, one item a line (CR LF between them).
		public static void Do_Set_combo_items(int c, string items) {
			ComboBox cb = (ComboBox)descriptor(c);
			cb.Items.Clear();
			if(items=="") return;
			cb.Items.AddRange(items.Split(new string[]{ "\r\n" }, StringSplitOptions.None));
		}
		public static int Do_Get_combo_count_items(int c) { return ((ComboBox)descriptor(c)).Items.Count; }
		public static string Do_Get_combo_item(int c, int row) {
			ComboBox cb = (ComboBox)descriptor(c);
			return (row>=0 && row<cb.Items.Count) ? cb.Items[row].ToString() : "";
		}
		public static void Do_Set_combo_item(int c, int row, string v) {
			ComboBox cb = (ComboBox)descriptor(c);
			if(row>=0 && row<cb.Items.Count) cb.Items[row] = v;
		}
		public static int Do_Find_combo_item(int c, string s)            { return ((ComboBox)descriptor(c)).FindStringExact(s); }
		public static int Do_Add_combo_item(int c, string s)             { return ((ComboBox)descriptor(c)).Items.Add(s); }
		public static void Do_Insert_combo_item(int c, int i, string s)  { ((ComboBox)descriptor(c)).Items.Insert(i, s); }
		public static int Do_Get_combo_current_index(int c)              { return ((ComboBox)descriptor(c)).SelectedIndex; }
		public static void Do_Set_combo_current_index(int c, int i)      { ((ComboBox)descriptor(c)).SelectedIndex = i; }
		public static string Do_Get_combo_selection(int c)               { return ((ComboBox)descriptor(c)).SelectedText; }
		public static void Do_Set_combo_selection(int c, string t)       { ((ComboBox)descriptor(c)).SelectedText = t; }
		public static void Do_Set_combo_max_len(int c, int n)            { ((ComboBox)descriptor(c)).MaxLength = n; }

		public static int Do_Create_datepicker(int form, Ref_obj d) {
			DateTimePicker c = new DateTimePicker();
			int h = add_control(form, d, c);
			hook_control_events(c, false);
			c.ValueChanged += value_changed;
			return h;
		}
		public static string Do_Get_datepicker_text(int d) { return ((DateTimePicker)descriptor(d)).Text; }

		public static int Do_Create_progress_bar(int form, Ref_obj p) {
			return add_control(form, p, new ProgressBar());
		}
		public static int Do_Get_progress_bar_progress(int p) { return ((ProgressBar)descriptor(p)).Value; }
		public static void Do_Set_progress_bar_progress(int p, int v) {
			ProgressBar pb = (ProgressBar)descriptor(p);
			pb.Value = Math.Max(pb.Minimum, Math.Min(pb.Maximum, v));
		}
		public static double Do_Get_progress_bar_maximum(int p)      { return ((ProgressBar)descriptor(p)).Maximum; }
		public static void Do_Set_progress_bar_maximum(int p, int v) { ((ProgressBar)descriptor(p)).Maximum = v; }
		public static int Do_Get_progress_bar_minimum(int p)         { return ((ProgressBar)descriptor(p)).Minimum; }
		public static void Do_Set_progress_bar_minimum(int p, int v) { ((ProgressBar)descriptor(p)).Minimum = v; }

		// A hidden panel of the form holds the timer; a tick is the form's timer event with the
		// timer control as sender. It starts disabled.
		public static int Do_Create_timer(int form, Ref_obj t) {
			AL4Form f = (AL4Form)descriptor(form);
			TimerPanel p = new TimerPanel();
			p.Visible     = false;
			p.Tag         = t;
			p.Parent      = f;
			p.TimerObject = new Timer();
			p.TimerObject.Tick += (s, e) => Run_event(p, 18, null, (Action<C_Form>)(fm => fm.Do.M_timer()));
			return AllocDescriptor(p);
		}
		public static void Do_Set_timer_interval(int t, int ms) { ((TimerPanel)descriptor(t)).TimerObject.Interval = Math.Max(1, ms); }
		public static void Do_Set_timer_active(int t, bool a)   { ((TimerPanel)descriptor(t)).TimerObject.Enabled  = a; }

		public static void Do_Destroy_control(int form, int ctl) {
			object o = descriptor(ctl);
			ReleaseDescriptor(ctl);
			if(o is Control) {
				Control c = (Control)o;
				AL4Column col = c.Parent as AL4Column;
				if(col!=null) {
					col.Child_controls.Remove(c);
					col.Hidden_controls.Remove(c);
				}
				if(c is TimerPanel && ((TimerPanel)c).TimerObject!=null) ((TimerPanel)c).TimerObject.Dispose();
				if(c is Scrolled_paintbox) Do_destroy_managed_caret((Scrolled_paintbox)c);
				c.Dispose();
			} else if(o is IDisposable) ((IDisposable)o).Dispose();
		}

		// The focused control, walked up to the first one that is an AL4 control (the picture box
		// of a paintbox gives the paintbox). No reference is added: the caller assigns it hard.
		public static Ref_obj Do_Obtain_active_control(int form) {
			AL4Form f = descriptor(form) as AL4Form;
			for(Control c = (f==null) ? null : f.ActiveControl; c!=null && c!=f; c = c.Parent)
				if(c.Tag is Ref_obj) return (Ref_obj)c.Tag;
			return C_Control.NoneObj_C_Control.hard_link;
		}
		public static void Do_Activate_control(int form, int ctl) {
			AL4Form f = descriptor(form) as AL4Form;
			Control c = descriptor(ctl) as Control;
			if(f==null || c==null) return;
			if(c is Scrolled_paintbox) c = ((Scrolled_paintbox)c).PBox;
			f.ActiveControl = c;
			c.Focus();
		}
		public static void Do_Make_visible(int form, int ctl) {
			Control c = descriptor(ctl) as Control;
			AL4Column col = (c==null) ? null : c.Parent as AL4Column;
			if(col!=null) col.ScrollControlIntoView(c);
		}

		// Geometry relative to the column. Handles of dialogs (no Control) have none.
		public static double Do_Get_control_left(int ctl)   { Control c = descriptor(ctl) as Control; return c==null ? 0 : Pixels(c.Left); }
		public static double Do_Get_control_top(int ctl)    { Control c = descriptor(ctl) as Control; return c==null ? 0 : Pixels(c.Top); }
		public static double Do_Get_control_width(int ctl)  { Control c = descriptor(ctl) as Control; return c==null ? 0 : Pixels(c.Width); }
		public static double Do_Get_control_height(int ctl) { Control c = descriptor(ctl) as Control; return c==null ? 0 : Pixels(c.Height); }
		public static void Do_Set_control_pos(int ctl, double x, double y) {
			Control c = descriptor(ctl) as Control;
			if(c!=null) c.Location = new Point(Points(x), Points(y));
		}
		public static void Do_Set_control_size(int ctl, double w, double h) {
			Control c = descriptor(ctl) as Control;
			if(c!=null) c.Size = new Size(Points(w), Points(h));
		}
		public static void Do_Set_control_caption(int ctl, string t) {
			Control c = descriptor(ctl) as Control;
			if(c!=null) c.Text = t;
		}
		public static string Do_Get_control_caption(int ctl) {
			Control c = descriptor(ctl) as Control;
			return c==null ? "" : c.Text;
		}
		public static bool Do_Get_disabled(int ctl) {
			Control c = descriptor(ctl) as Control;
			return c!=null && !c.Enabled;
		}
		public static void Do_Set_disabled(int ctl, bool d) {
			Control c = descriptor(ctl) as Control;
			if(c!=null) c.Enabled = !d;
		}
		// The column keeps the hidden ones, so a control in a hidden column still tells its own state.
		public static bool Do_Get_hidden(int ctl) {
			Control c = descriptor(ctl) as Control;
			if(c==null) return false;
			AL4Column col = c.Parent as AL4Column;
			return col!=null ? col.Hidden_controls.Contains(c) : !c.Visible;
		}
		public static void Do_Set_hidden(int ctl, bool h) {
			Control c = descriptor(ctl) as Control;
			if(c==null) return;
			AL4Column col = c.Parent as AL4Column;
			bool change = col!=null && h!=col.Hidden_controls.Contains(c);
			if(col!=null) {
				if(h && !col.Hidden_controls.Contains(c)) col.Hidden_controls.Add(c);
				if(!h) col.Hidden_controls.Remove(c);
			}
			if(change) Adjust_control_location(col);   // a control shown or hidden takes or gives up its place in the column, before it shows
			c.Visible = !h;
		}
		public static void Do_Invalidate_picture(int h) {
			Control c = descriptor(h) as Control;
			if(c!=null) c.Invalidate(true);
		}
		// The interval comes in 1/100 s.
		public static void Do_begin_animation(int ctl, int count, int interval) {
			new Animation_timer(ctl, count, interval*10);
		}

		//-----------------------------------------------------------------------------
		//				F I L E   A N D   F O L D E R   D I A L O G S
		//-----------------------------------------------------------------------------

		static AL4Form owner_of(Ref_obj dialog_control) {
			AL4Form f = descriptor(((C_Form)((C_Control)dialog_control.Obj).F_Form_.Obj).F_Handle) as AL4Form;
			return (f==null || f.IsDisposed) ? null : f;
		}
		public static int Do_Create_dialog_file(int form, Ref_obj d, bool save) {
			FileDialog fd = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
			fd.Tag = d;
			return AllocDescriptor(fd);
		}
		public static bool Do_Show_file_dialog(int h) {
			FileDialog fd = (FileDialog)descriptor(h);
			Ref_obj d = (Ref_obj)fd.Tag;
			C_Dialog_file cd = (C_Dialog_file)d.Obj;
			fd.Title            = cd.F_Title;
			fd.InitialDirectory = cd.F_Initial_path;
			fd.DefaultExt       = cd.F_Default_ext.TrimStart('.');
			fd.Filter           = cd.F_Filter;   // already "Text|*.txt|All|*.*"
			fd.FileName         = cd.F_Filename;
			AL4Form owner = owner_of(d);
			DialogResult r = (owner!=null) ? fd.ShowDialog(owner) : fd.ShowDialog();
			if(owner!=null) Give_activation_back(owner);
			if(r!=DialogResult.OK) return false;
			((C_Dialog_file)d.Obj.write).F_Filename = fd.FileName;
			return true;
		}
		public static int Do_Create_dir_dialog(int form, Ref_obj d) {
			FolderBrowserDialog fb = new FolderBrowserDialog();
			fb.Tag = d;
			return AllocDescriptor(fb);
		}
		public static bool Do_Show_dir_dialog(int h, int form) {
			FolderBrowserDialog fb = (FolderBrowserDialog)descriptor(h);
			Ref_obj d = (Ref_obj)fb.Tag;
			C_Dialog_dir cd = (C_Dialog_dir)d.Obj;
			fb.Description  = cd.F_Title;
			fb.SelectedPath = cd.F_Initial_path;
			AL4Form owner = descriptor(form) as AL4Form;
			DialogResult r = (owner!=null) ? fb.ShowDialog(owner) : fb.ShowDialog();
			if(owner!=null) Give_activation_back(owner);
			if(r!=DialogResult.OK) return false;
			((C_Dialog_dir)d.Obj.write).F_Path = fb.SelectedPath;
			return true;
		}

		//-----------------------------------------------------------------------------
		//				P O P U P   M E N U S
		//-----------------------------------------------------------------------------

		// The menu text has one item a line (CR LF): "ALIAS[,checked|,disable|,disabled]:Label[TAB
		// Shortcut]"; "-" is a separator; "(" opens a submenu under the line before it and ")"
		// closes it; a line without ':' is a label with no action (a submenu header). The alias is
		// what precedes the first ':' (aliases made from paths have their ':' replaced). The chosen
		// alias reaches the form's M_menu_item through MenuPanel; the menu does not block.
		public static void Do_Popup_menu(int form, string menu, double x, double y) {
			AL4Form f = (AL4Form)descriptor(form);
			// Panels of earlier menus are closed by now; they go once the running event is over
			List<MenuPanel> old = new List<MenuPanel>();
			foreach(Control c in f.Controls) if(c is MenuPanel) old.Add((MenuPanel)c);
			if(old.Count>0 && f.IsHandleCreated) f.BeginInvoke((Action)(() => { foreach(MenuPanel p in old) { if(p.MenuObject!=null) p.MenuObject.Dispose(); p.Dispose(); } }));

			MenuPanel mp = new MenuPanel();
			mp.Visible       = false;
			mp.Parent        = f;
			mp.MenuObject    = new ContextMenuStrip();
			mp.track_submenu = ((C_Form)f.AL4Object.Obj).F_tracking_menu_sel;
			mp.Opener        = f.ActiveControl;
			mp.Focus_back    = (mp.Opener is Button) ? f.Focus_left : mp.Opener;   // a button took the focus when it was pressed

			Stack<ToolStripItemCollection> outer = new Stack<ToolStripItemCollection>();
			ToolStripItemCollection items = mp.MenuObject.Items;
			ToolStripMenuItem last = null;
			foreach(string line in menu.Split(new string[]{ "\r\n" }, StringSplitOptions.None)) {
				if(line=="") continue;
				if(line=="-") { items.Add(new ToolStripSeparator()); last = null; continue; }
				if(line=="(") {
					outer.Push(items);
					if(last!=null) {
						items = last.DropDownItems;
						if(mp.track_submenu) {
							last.DropDown.Tag    = last;
							last.DropDown.KeyUp += mp.Item_key_up;
						}
					}
					last = null;
					continue;
				}
				if(line==")") { if(outer.Count>0) items = outer.Pop(); last = null; continue; }

				string alias = "", label = line;
				bool is_checked = false, disabled = false;
				int colon = line.IndexOf(':');
				if(colon>=0) {
					alias = line.Substring(0, colon);
					label = line.Substring(colon+1);
					for(bool flag = true; flag; ) {
						flag = false;
						foreach(string fl in new string[]{ ",checked", ",disabled", ",disable" })
							if(alias.EndsWith(fl)) {
								if(fl==",checked") is_checked = true; else disabled = true;
								alias = alias.Substring(0, alias.Length-fl.Length);
								flag = true;
								break;
							}
					}
				}
				ToolStripMenuItem item = new ToolStripMenuItem();
				int tab = label.IndexOf('\t');
				if(tab>=0) {
					item.ShortcutKeyDisplayString = label.Substring(tab+1);
					label = label.Substring(0, tab);
				}
				item.Text    = label;
				item.Tag     = alias;
				item.Checked = is_checked;
				item.Enabled = !disabled;
				items.Add(item);
				mp.AllItemsList.Add(item);
				mp.AliasesList.Add(alias);
				last = item;
			}
			// Items that open a submenu only open it
			foreach(ToolStripItem it in mp.AllItemsList) {
				ToolStripMenuItem mi = (ToolStripMenuItem)it;
				if(mi.DropDownItems.Count>0) continue;
				mi.Click += mp.Item_clicked;
				if(mp.track_submenu) mi.MouseEnter += mp.Item_selected;
			}
			mp.MenuObject.Closed += mp.MenuObject_Closed;
			f.MenuPanel_to_remove = mp;
			mp.MenuObject.Show(f, new Point(Points(x), Points(y)));
		}
	}
}
