using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AL4_project;

namespace AL4
{
	// The window of an AL4 form (C_Form) and the table of everything the AL4 side knows by an int
	// handle. Handles are indexes into All_descriptors; 0 means none, so slot 0 is never used.
	// Every WinForms event goes back to the AL4 objects the same way: the control's Tag holds the
	// Ref_obj of its C_Control, the form's AL4Object holds its C_Form; M_operation_started, the
	// control's handler, the form's handler (unless the control set F_stop_handling), then
	// M_operation_ended. Event kinds are the indexes of C_Form.Names_E_event.
	public partial class AL4Form : Form
	{
		public Ref_obj                AL4Object;
		public List<AL4Column>        Columns        = new List<AL4Column>();
		public List<Animation_timer>  Control_timers = new List<Animation_timer>();
		public MenuPanel              MenuPanel_to_remove;
		public bool                   Hidden;
		public bool                   No_borders;
		public bool                   button_in_taskbar;
		public int                    Mouse_button;
		public PointF                 Mouse_point;
		public PointF                 Popup_point;
		public double                 Mouse_wheel_vertical;
		public double                 Mouse_wheel_horizontal;
		public AL4Column              Current_column;   // Column that receives the next Do_Create_* control
		public Control                Focus_left;       // The control that last lost the focus; a popup menu gives it back
		bool                          destroyed;        // Set before Dispose, so events raised while disposing reach no AL4 object
		bool                          closing_by_program;
		bool                          shown_once;       // Windows Forms raises Shown only the first time; an AL4 form is told of every show

		public static List<object>    All_descriptors = new List<object>{ null };
		public static List<BitmapEx>  All_bitmaps     = new List<BitmapEx>{ null };
		public static int             Main_form_handle;
		public static bool            Use_autoscroll_forms;
		public static List<Rectangle> Monitors_stored = new List<Rectangle>();

		static bool                   application_initialised;
		static bool                   run_without_main_form;
		static HashSet<Keys>          keys_down = new HashSet<Keys>();   // Keys pressed in the program's windows and not yet released

		[DllImport("winmm.dll")] static extern uint timeBeginPeriod(uint ms);
		[DllImport("winmm.dll")] static extern uint timeEndPeriod(uint ms);

		//-----------------------------------------------------------------------------
		//				T A B L E S ,   U N I T S ,   H E L P E R S
		//-----------------------------------------------------------------------------

		// Handles are never reused: a released slot stays null, so a handle kept by a late caller
		// (or the finalizer of an AL4Column) can never reach an object created after it.
		public static int AllocDescriptor(object o) {
			lock(All_descriptors) {
				All_descriptors.Add(o);
				return All_descriptors.Count-1;
			}
		}
		public static void ReleaseDescriptor(int h) {
			lock(All_descriptors) {
				if(h>0 && h<All_descriptors.Count) All_descriptors[h] = null;
			}
		}
		static object descriptor(int h) {
			if(h<=0 || h>=All_descriptors.Count) return null;
			return All_descriptors[h];
		}
		static BitmapEx bitmap(int b) {
			if(b<=0 || b>=All_bitmaps.Count) return null;
			return All_bitmaps[b];
		}

		// AL4 units are points, 72 to the inch (C_Canvas.M_Units_convert); the screen has Dpi
		// device pixels to the inch.
		static readonly double Dpi = Screen_dpi();
		static double Screen_dpi() { using(Graphics g = Graphics.FromHwnd(IntPtr.Zero)) return g.DpiX; }
		public static double Pixels(double device_px) { return device_px * 72 / Dpi; }
		public static int    Points(double al4)       { return (int)Math.Round(al4 * Dpi / 72); }
		public static float  Points_float(double al4) { return (float)(al4 * Dpi / 72); }

		public static AL4Form Parent_form(Control c) {
			for(Control p = c; p!=null; p = p.Parent) if(p is AL4Form) return (AL4Form)p;
			return null;
		}
		public static void invalidate_all(AL4Form f) {
			if(f==null) return;
			f.Invalidate(true);
			f.Update();
		}
		public static int button_index(MouseButtons b) {
			switch(b) {
				case MouseButtons.None:     return 0;
				case MouseButtons.Left:     return 1;
				case MouseButtons.Right:    return 2;
				case MouseButtons.Middle:   return 3;
				case MouseButtons.XButton1: return 4;
				case MouseButtons.XButton2: return 5;
			}
			return 255;
		}
		// The AL4 layout (C_Form.M_Do_adjust_controls) places the column's controls through
		// Do_Set_control_pos/size; the guard keeps the resizes it causes from starting it again.
		// It puts a field beside its label where the label stood before the pass (it moves the
		// controls only at its end), so the pass runs again, at most once a control, until none moves.
		public static void Adjust_control_location(AL4Column c) {
			if(!c.auto_arrange || c.suspend_count!=0 || c.adjusting_controls) return;
			AL4Form f = c.Parent as AL4Form;
			if(f==null || f.destroyed || f.AL4Object==null) return;
			c.adjusting_controls = true;
			try {
				for(int pass = 0; pass<=c.Child_controls.Count; pass++) {
					List<Rectangle> was = c.Child_controls.ConvertAll(x => x.Bounds);
					C_Form.M_Do_adjust_controls(f.AL4Object, c.Handle_column);
					if(was.SequenceEqual(c.Child_controls.ConvertAll(x => x.Bounds))) break;
				}
			} finally { c.adjusting_controls = false; }
		}
		// Index of a character given by logical line (as in Lines) and column, clamped to the text.
		public static int char_index_from_pos(TextBox tb, int line, int col) {
			string t = tb.Text;
			int i = 0;
			for(int l = 0; l<line && i<t.Length; l++) {
				int n = t.IndexOf('\n', i);
				if(n<0) { i = t.Length; break; }
				i = n+1;
			}
			i += Math.Max(col, 0);
			if(i>t.Length) i = t.Length;
			return i;
		}
		public static string Parent_column_alias(Ref_obj control) {
			Control c = descriptor(((C_Control)control.Obj).F_Handle) as Control;
			AL4Column col = (c==null) ? null : c.Parent as AL4Column;
			if(col==null || col.Alias==null) return "";
			return col.Alias;
		}

		//-----------------------------------------------------------------------------
		//				E V E N T S   T O   T H E   A L 4   O B J E C T S
		//-----------------------------------------------------------------------------

		// One event of the given kind for the control (or a form when source is the AL4Form): the
		// control-level part first, then the form-level part unless the control stopped handling.
		// A Stop thrown by AL4 code ends only this event.
		static byte Run_event(Control source, byte kind, Action<C_Control> control_part, Func<C_Form, byte> form_part) {
			AL4Form af = Parent_form(source);
			if(af==null || af.destroyed || af.AL4Object==null) return 0;
			Ref_obj form_link = af.AL4Object;
			C_Form  form      = (C_Form)form_link.Obj;
			Ref_obj sender    = (source.Tag as Ref_obj) ?? form_link;
			byte    result    = 0;
			form_link.Count += 2;   // the form stays alive until the event is over, even if a handler releases it
			try {
				form.Do.M_operation_started(kind, sender);
				try {
					bool stop = false;
					if(control_part!=null && sender.Obj is C_Control) {
						((C_Control)sender.Obj.write).F_stop_handling = false;
						control_part((C_Control)sender.Obj);
						stop = ((C_Control)sender.Obj).F_stop_handling;
					}
					if(!stop && form_part!=null) result = form_part(form);
				} catch(Stop) { }
				form.Do.M_operation_ended(kind);
			} finally { form_link.Ref_dec_hard(); }
			return result;
		}
		static void Run_event(Control source, byte kind, Action<C_Control> control_part, Action<C_Form> form_part) {
			Run_event(source, kind, control_part, (Func<C_Form, byte>)(f => { form_part(f); return 0; }));
		}

		// Windows virtual-key code to the character of the key without Shift (what MapVirtualKey
		// gives): letters upper case, Enter "\r", Space " ", US layout for the punctuation keys.
		static string key_char(Keys k) {
			if(k>=Keys.A && k<=Keys.Z)             return ((char)k).ToString();
			if(k>=Keys.D0 && k<=Keys.D9)           return ((char)k).ToString();
			if(k>=Keys.NumPad0 && k<=Keys.NumPad9) return ((char)('0'+(k-Keys.NumPad0))).ToString();
			switch(k) {
				case Keys.Space:            return " ";
				case Keys.Enter:            return "\r";
				case Keys.Back:             return "\b";
				case Keys.Tab:              return "\t";
				case Keys.Escape:           return "\x1b";
				case Keys.Multiply:         return "*";
				case Keys.Add:              return "+";
				case Keys.Subtract:         return "-";
				case Keys.Decimal:          return ".";
				case Keys.Divide:           return "/";
				case Keys.OemSemicolon:     return ";";
				case Keys.Oemplus:          return "=";
				case Keys.Oemcomma:         return ",";
				case Keys.OemMinus:         return "-";
				case Keys.OemPeriod:        return ".";
				case Keys.OemQuestion:      return "/";
				case Keys.Oemtilde:         return "`";
				case Keys.OemOpenBrackets:  return "[";
				case Keys.OemPipe:          return "\\";
				case Keys.OemCloseBrackets: return "]";
				case Keys.OemQuotes:        return "'";
			}
			return "";
		}
		static void fill_key(AL4Form af, int special, string chr, Keys modifiers, Keys key) {
			C_Form.St_key_info k = (C_Form.St_key_info)((C_Form)af.AL4Object.Obj).F_Key.Obj.write;
			k.f_Special = special;
			k.f_Char    = chr;
			k.f_Shift   = (modifiers & Keys.Shift)!=0;
			k.f_Ctrl    = (modifiers & Keys.Control)!=0;
			k.f_Alt     = (modifiers & Keys.Alt)!=0;
			k.f_Win     = keys_down.Contains(Keys.LWin) || keys_down.Contains(Keys.RWin);
			k.f_Caps    = Control.IsKeyLocked(Keys.CapsLock);
			k.f_Right   = key==Keys.RShiftKey || key==Keys.RControlKey || key==Keys.RMenu || key==Keys.RWin;
		}
		static Control event_source(object sender) {
			// The inner picture box of a paintbox reports as the paintbox, whose Tag is the AL4 object
			if(sender is FocusPictureBox) return ((Control)sender).Parent;
			return (Control)sender;
		}
		static void Control_key_down(object sender, KeyEventArgs e) {
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			keys_down.Add(e.KeyCode);
			if(af==null || af.destroyed) return;
			fill_key(af, (int)e.KeyCode, key_char(e.KeyCode), e.Modifiers, e.KeyCode);
			if(Run_event(c, 15, null, f => f.Do.M_key_down())!=0) e.Handled = true;
			// X types no character for Shift-Tab (ISO_Left_Tab), nor Mono for Tab or Escape where it could not set
			// up an X input method (its lookup without one drops control characters); Windows types a tab or an
			// escape for each: the layer types it (Tab and Escape in a paintbox, which takes them) and suppresses the one Mono may type
			if(No_user32 && (e.KeyData==(Keys.Shift | Keys.Tab) || (e.KeyData==Keys.Tab || e.KeyData==Keys.Escape) && sender is FocusPictureBox)) {
				e.SuppressKeyPress = true;
				fill_key(af, (int)e.KeyCode, e.KeyCode==Keys.Escape ? "\u001B" : "\t", e.Modifiers, Keys.None);
				Run_event(c, 17, null, f => f.Do.M_key_press());
			}
		}
		static void Control_key_up(object sender, KeyEventArgs e) {
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			keys_down.Remove(e.KeyCode);
			if(af==null || af.destroyed) return;
			fill_key(af, (int)e.KeyCode, key_char(e.KeyCode), e.Modifiers, e.KeyCode);
			if(Run_event(c, 16, null, f => f.Do.M_key_up())!=0) e.Handled = true;
		}
		static void Control_key_press(object sender, KeyPressEventArgs e) {
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			if(af==null || af.destroyed) return;
			// f_Special keeps the code of the key-down that produced the character
			C_Form.St_key_info k = (C_Form.St_key_info)((C_Form)af.AL4Object.Obj).F_Key.Obj;
			fill_key(af, k.f_Special, e.KeyChar.ToString(), Control.ModifierKeys, Keys.None);
			if(Run_event(c, 17, null, f => f.Do.M_key_press())!=0) e.Handled = true;
		}
		static void Control_enter(object sender, EventArgs e) {
			Run_event(event_source(sender), 24, null, (Action<C_Form>)(f => f.Do.M_enter()));
		}
		static void Control_leave(object sender, EventArgs e) {
			AL4Form af = Parent_form((Control)sender);
			if(af!=null) af.Focus_left = (Control)sender;
			Run_event(event_source(sender), 24, null, (Action<C_Form>)(f => f.Do.M_leave()));
		}

		// Mouse data of the form, in form-client AL4 units, before the mouse handlers run.
		static void fill_mouse(AL4Form af, Control c, Point p, MouseButtons b) {
			Point fp = af.PointToClient(c.PointToScreen(p));
			af.Mouse_point = new PointF((float)Pixels(fp.X), (float)Pixels(fp.Y));
			int bi = button_index(b);
			af.Mouse_button = (bi<255) ? bi : 0;
			C_Form.St_key_info k = (C_Form.St_key_info)((C_Form)af.AL4Object.Obj).F_Key.Obj.write;
			k.f_Shift = (Control.ModifierKeys & Keys.Shift)!=0;
			k.f_Ctrl  = (Control.ModifierKeys & Keys.Control)!=0;
			k.f_Alt   = (Control.ModifierKeys & Keys.Alt)!=0;
		}
		static void Control_mouse_down(object sender, MouseEventArgs e) {
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			if(af==null || af.destroyed) return;
			fill_mouse(af, (Control)sender, e.Location, e.Button);
			af.Popup_point = af.Mouse_point;
			Run_event(c, 11, cc => cc.Do.M_mouse_down(), (Action<C_Form>)(f => f.Do.M_mouse_down()));
		}
		static void Control_mouse_move(object sender, MouseEventArgs e) {
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			if(af==null || af.destroyed) return;
			fill_mouse(af, (Control)sender, e.Location, e.Button);
			Run_event(c, 10, cc => cc.Do.M_mouse_move(), (Action<C_Form>)(f => f.Do.M_mouse_move()));
		}
		static void Control_mouse_up(object sender, MouseEventArgs e) {
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			if(af==null || af.destroyed) return;
			fill_mouse(af, (Control)sender, e.Location, e.Button);
			af.Popup_point = af.Mouse_point;
			Run_event(c, 12, cc => cc.Do.M_mouse_up(), (Action<C_Form>)(f => f.Do.M_mouse_up()));
			af.Mouse_button = 0;   // no button is held any more once the up event is handled
		}
		static void Control_mouse_double_click(object sender, MouseEventArgs e) {
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			if(af==null || af.destroyed) return;
			fill_mouse(af, (Control)sender, e.Location, e.Button);
			Run_event(c, 13, cc => cc.Do.M_mouse_double_click(), (Action<C_Form>)(f => f.Do.M_mouse_double_click()));
		}
		static void Control_mouse_wheel(object sender, MouseEventArgs e) {
			// Under X the wheel comes to the focused control, and Mono hands it to each parent before
			// that control (Windows hands it on only when not handled): a paintbox's wheel is its own
			if(No_user32 && sender is AL4Form && ((AL4Form)sender).ActiveControl is FocusPictureBox) return;
			Control c = event_source(sender);
			AL4Form af = Parent_form(c);
			if(af==null || af.destroyed) return;
			fill_mouse(af, (Control)sender, e.Location, Control.MouseButtons);
			af.Mouse_wheel_vertical   = e.Delta/120.0;
			af.Mouse_wheel_horizontal = 0;
			byte handled = Run_event(c, 14, cc => cc.Do.M_mouse_wheel(), f => (byte)(f.Do.M_mouse_wheel() ? 1 : 0));
			if(handled!=0 && e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
		}

		// Where a control without mouse events (a button) was clicked: a popup menu its click
		// opens appears there.
		static void Control_mouse_place(object sender, MouseEventArgs e) {
			AL4Form af = Parent_form((Control)sender);
			if(af==null || af.destroyed) return;
			fill_mouse(af, (Control)sender, e.Location, e.Button);
			af.Popup_point = af.Mouse_point;
		}
		static void Control_mouse_released(object sender, MouseEventArgs e) {
			Control_mouse_place(sender, e);
			AL4Form af = Parent_form((Control)sender);
			if(af!=null) af.Mouse_button = 0;
		}

		// Keys, focus and (for controls that report them) the mouse of a control.
		static void hook_control_events(Control c, bool mouse) {
			c.KeyDown  += Control_key_down;
			c.KeyUp    += Control_key_up;
			c.KeyPress += Control_key_press;
			c.Enter    += Control_enter;
			c.Leave    += Control_leave;
			if(!mouse) {
				c.MouseDown += Control_mouse_place;
				c.MouseUp   += Control_mouse_released;
				return;
			}
			c.MouseDown        += Control_mouse_down;
			c.MouseMove        += Control_mouse_move;
			c.MouseUp          += Control_mouse_up;
			c.MouseDoubleClick += Control_mouse_double_click;
			c.MouseWheel       += Control_mouse_wheel;
		}

		//-----------------------------------------------------------------------------
		//				F O R M   E V E N T S
		//-----------------------------------------------------------------------------

		// Enter clicks the default button and leaves the focus where it is, as on Windows (Mono
		// makes the button the active control first: keys after a message the click shows went to it)
		protected override bool ProcessDialogKey(Keys keyData) {
			if(keyData==Keys.Enter && AcceptButton!=null && !(ActiveControl is Button)) { AcceptButton.PerformClick(); return true; }
			return base.ProcessDialogKey(keyData);
		}

		void Form_shown(object sender, EventArgs e) {
			shown_once = true;
			Adjust_columns_docking();   // a form shown at the size it was made with has had no Resize to lay out its columns
			Run_event(this, 9, null, (Action<C_Form>)(f => f.Do.M_shown()));
			// then the form's own placement, as after that Resize (M_shown lays out every column anew)
			Run_event(this, 7, null, (Action<C_Form>)(f => f.Do.M_resize()));
		}
		void Form_activated(object sender, EventArgs e) {
			Run_event(this, 3, null, (Action<C_Form>)(f => f.Do.M_activated()));
		}
		void Form_deactivate(object sender, EventArgs e) {
			Run_event(this, 3, null, (Action<C_Form>)(f => f.Do.M_deactivated()));
		}
		void Form_resize(object sender, EventArgs e) {
			if(destroyed || AL4Object==null) return;
			Adjust_columns_docking();
			Run_event(this, 7, null, (Action<C_Form>)(f => f.Do.M_resize()));
		}
		void Form_move(object sender, EventArgs e) {
			Run_event(this, 8, null, (Action<C_Form>)(f => f.Do.M_moved()));
		}
		void Form_closing(object sender, FormClosingEventArgs e) {
			if(destroyed || AL4Object==null) return;
			byte reason = 1;   // C_Form.Names_E_reason_closing: 0 USER, 1 PROGRAM, 2 SHUTDOWN
			if(!closing_by_program) {
				if(e.CloseReason==CloseReason.UserClosing) reason = 0;
				else if(e.CloseReason==CloseReason.WindowsShutDown || e.CloseReason==CloseReason.TaskManagerClosing) reason = 2;
			}
			((C_Form)AL4Object.Obj.write).F_reason_closing = reason;
			// C_Form.Names_E_action: 1 DECLINE keeps the form open
			if(Run_event(this, 1, null, f => f.Do.M_closing())!=0) e.Cancel = true;
		}
		void Form_closed(object sender, FormClosedEventArgs e) {
			if(destroyed || AL4Object==null) return;
			((C_Form)AL4Object.Obj.write).F_Closed = true;
			Run_event(this, 2, null, (Action<C_Form>)(f => f.Do.M_closed()));
			// Without a main form the message loop ends when no window of the program is left
			if(run_without_main_form) {
				foreach(Form o in Application.OpenForms) if(o!=this && o.Visible) return;
				Application.ExitThread();
			}
		}

		// Re-runs the AL4 column layout (C_Form.M_Do_adjust_columns) for the current client size.
		public void Adjust_columns_docking() {
			if(destroyed || AL4Object==null) return;
			C_Form.M_Do_adjust_columns(AL4Object, ClientSize.Width, ClientSize.Height);
		}
		public void Deactivate_trays_timers() {
			foreach(Control c in Controls) {
				if(c is TimerPanel && ((TimerPanel)c).TimerObject!=null) ((TimerPanel)c).TimerObject.Enabled = false;
				if(c is TrayPanel  && ((TrayPanel)c).TrayObject!=null)   ((TrayPanel)c).TrayObject.Visible   = false;
			}
			foreach(Animation_timer t in Control_timers.ToArray()) t.Stop();
		}

		//-----------------------------------------------------------------------------
		//				A P P L I C A T I O N ,   S C R E E N
		//-----------------------------------------------------------------------------

		public static void Do_Screen_created(Ref_obj screen) {
			if(!application_initialised) {
				application_initialised = true;
				Application.EnableVisualStyles();
				// Legal only before the first window; a host that made one already keeps its setting
				try { Application.SetCompatibleTextRenderingDefault(false); } catch(InvalidOperationException) { }
				Application.AddMessageFilter(new Message_box_keys());
			}
			// The core's check_long_operation hands on to this: it pumps messages and shows the
			// long-operation form of the screen
			AL4_system.Long_operation_handler = new Screen_handler(screen);
			Do_list_monitors();
		}

		public static void Do_Application_Run() {
			AL4Form main = descriptor(Main_form_handle) as AL4Form;
			if(main!=null && !main.IsDisposed) {
				run_without_main_form = false;
				Application.Run(main);
			} else {
				run_without_main_form = true;
				Application.Run();
			}
		}

		// The long-operation object of the screen; this platform runs long operations synchronously
		// (C_Long_operation.M_do_long_operation_synchronously), and Screen_handler pumps messages.
		public static Ref_obj call_do_long_operation(Ref_obj caller, Ref_obj exist) {
			return C_Long_operation.M_do_long_operation_synchronously(caller, exist);
		}

		public static void Do_list_monitors() {
			Monitors_stored.Clear();
			foreach(Screen s in Screen.AllScreens) Monitors_stored.Add(s.Bounds);
		}
		public static int Count_screen_monitors() {
			return Monitors_stored.Count;
		}

		public static bool Is_mouse_button_pressed(byte b) {
			MouseButtons m = Control.MouseButtons;
			switch(b) {
				case 0: return m==MouseButtons.None;
				case 1: return (m & MouseButtons.Left)!=0;
				case 2: return (m & MouseButtons.Right)!=0;
				case 3: return (m & MouseButtons.Middle)!=0;
				case 4: return (m & MouseButtons.XButton1)!=0;
				case 5: return (m & MouseButtons.XButton2)!=0;
			}
			return false;
		}
		// State of a key by its Windows virtual-key code, from managed state only (user32 is not
		// there under Mono): modifiers and mouse buttons from Control, other keys as pressed in the
		// program's windows.
		public static bool Is_keyboard_key_pressed(int vk) {
			switch(vk) {
				case 1:  return (Control.MouseButtons & MouseButtons.Left)!=0;
				case 2:  return (Control.MouseButtons & MouseButtons.Right)!=0;
				case 4:  return (Control.MouseButtons & MouseButtons.Middle)!=0;
				case 5:  return (Control.MouseButtons & MouseButtons.XButton1)!=0;
				case 6:  return (Control.MouseButtons & MouseButtons.XButton2)!=0;
				case 16: case 160: case 161: return (Control.ModifierKeys & Keys.Shift)!=0;
				case 17: case 162: case 163: return (Control.ModifierKeys & Keys.Control)!=0;
				case 18: case 164: case 165: return (Control.ModifierKeys & Keys.Alt)!=0;
			}
			return keys_down.Contains((Keys)vk);
		}

		// Timer resolution: winmm on Windows; other systems have fine timers already.
		public static void Do_Time_BeginPrecision(int ms) {
			if(Environment.OSVersion.Platform==PlatformID.Win32NT) timeBeginPeriod((uint)ms);
		}
		public static void Do_Time_EndPrecision(int ms) {
			if(Environment.OSVersion.Platform==PlatformID.Win32NT) timeEndPeriod((uint)ms);
		}

		// All installed font families (callers filter them further themselves).
		public static void Do_list_fonts(int op, ArrayStr names) {
			foreach(FontFamily f in FontFamily.Families) names.Add(f.Name);
		}

		// Mono's message box takes an I typed in it for its Ignore button, which a box of one or two
		// buttons has not, and the program ended; as on Windows, the key does nothing there
		class Message_box_keys : IMessageFilter {
			public bool PreFilterMessage(ref Message m) {
				Form f = (Control.FromHandle(m.HWnd)==null) ? null : Control.FromHandle(m.HWnd).FindForm();
				return m.Msg==0x0102 && ((int)m.WParam | 0x20)=='i' && f!=null && f.GetType().Name=="MessageBoxForm";
			}
		}
		public static void Do_show_message(int form, string text) {
			AL4Form owner = descriptor(form) as AL4Form;
			if(owner!=null) { MessageBox.Show(owner, text, owner.Text); Give_activation_back(owner); }
			else MessageBox.Show(text);
		}
		public static bool Do_ask_yes_no(int form, string text) {
			AL4Form owner = descriptor(form) as AL4Form;
			if(owner!=null) { bool yes = MessageBox.Show(owner, text, owner.Text, MessageBoxButtons.YesNo)==DialogResult.Yes; Give_activation_back(owner); return yes; }
			return MessageBox.Show(text, "", MessageBoxButtons.YesNo)==DialogResult.Yes;
		}

		//-----------------------------------------------------------------------------
		//				F O R M S
		//-----------------------------------------------------------------------------

		public static int Do_Form_create(Ref_obj form, string font_face, double font_size) {
			AL4Form f = new AL4Form();
			f.AL4Object = form;
			f.StartPosition = FormStartPosition.Manual;   // the AL4 side places its forms itself
			if(font_face!="" || font_size>0)
				f.Font = new Font(font_face!="" ? font_face : f.Font.Name, font_size>0 ? (float)font_size : f.Font.Size);
			f.button_in_taskbar = false;   // M_Set_main_form_handle gives the main form its button
			f.ShowInTaskbar     = false;
			f.Shown       += f.Form_shown;
			f.VisibleChanged += (s, e) => { if(f.Visible && f.shown_once && !f.destroyed) f.BeginInvoke((EventHandler)f.Form_shown, f, EventArgs.Empty); };
			f.Activated   += f.Form_activated;
			f.Deactivate  += f.Form_deactivate;
			f.Resize      += f.Form_resize;
			f.Move        += f.Form_move;
			f.FormClosing += f.Form_closing;
			f.FormClosed  += f.Form_closed;
			f.MouseWheel  += Control_mouse_wheel;
			f.KeyDown     += Control_key_down;   // a form with no focusable control gets the keys itself
			f.KeyUp       += Control_key_up;
			f.KeyPress    += Control_key_press;
			return AllocDescriptor(f);
		}

		// Stops the form's timers and animations and frees its handle and those of all its children.
		public static void Do_Destroy_form(int h) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f==null) return;
			f.Deactivate_trays_timers();
			f.destroyed = true;
			lock(All_descriptors) {
				for(int i = 1; i<All_descriptors.Count; i++) {
					Control c = All_descriptors[i] as Control;
					if(c!=null && c!=f && f.Contains(c)) All_descriptors[i] = null;
				}
			}
			foreach(Control c in f.Controls)
				if(c is TimerPanel && ((TimerPanel)c).TimerObject!=null) ((TimerPanel)c).TimerObject.Dispose();
			ReleaseDescriptor(h);
			f.Dispose();
		}
		public static void Do_form_close(int h) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f==null) return;
			f.closing_by_program = true;
			try { f.Close(); } finally { f.closing_by_program = false; }
		}
		public static void Do_show_hide(int h, bool show) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f==null) return;
			if(show) {
				f.Hidden = false;
				f.Show();
			} else {
				f.Hidden = true;
				bool was_active = Do_Is_form_active(h);
				f.Hide();
				if(was_active) Give_activation_back(f);
			}
		}
		// As Windows does when the window active over a form goes (hidden, a message box or modal
		// dialog closed), the form is activated and its control that had the focus gets it back
		// (an X display without a window manager leaves the keys with no window); for a hidden
		// form, as for a hidden active window, the main window takes the activation back
		public static void Give_activation_back(Form f) {
			AL4Form main = descriptor(Main_form_handle) as AL4Form;
			if(!f.Visible && main!=null && main!=f) f = main;
			if(!f.Visible || !f.Enabled) return;
			f.Activate();
			if(f.ActiveControl!=null) f.ActiveControl.Focus();   // X gives the keys to a window only so
		}
		// Blocks until M_Set_modal_result hides the dialog; the answer goes back in C_Form.F_Answer.
		public static void Do_show_modal(int dlg, int parent) {
			AL4Form d = descriptor(dlg) as AL4Form;
			if(d==null) return;
			AL4Form p = descriptor(parent) as AL4Form;
			d.Hidden = false;
			if(d.Visible) d.Hide();   // a form already shown cannot become modal
			List<Form> enabled = new List<Form>();
			foreach(Form f in Application.OpenForms) if(f!=d && f.Enabled) enabled.Add(f);
			if(p!=null && !p.IsDisposed) d.ShowDialog(p); else d.ShowDialog();
			// Mono leaves the other windows disabled when the dialog ends by being hidden (About,
			// a declined closing); they are enabled again, as Windows does.
			foreach(Form f in enabled) if(!f.IsDisposed) f.Enabled = true;
			if(p!=null && !p.IsDisposed) Give_activation_back(p);
		}
		public static string Do_Get_form_caption(int h) {
			AL4Form f = descriptor(h) as AL4Form;
			return f==null ? "" : f.Text;
		}
		public static void Do_Set_form_caption(int h, string s) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f!=null) f.Text = s;
		}
		public static double Do_get_form_left(int h)   { AL4Form f = descriptor(h) as AL4Form; return f==null ? 0 : Pixels(f.Left); }
		public static double Do_get_form_top(int h)    { AL4Form f = descriptor(h) as AL4Form; return f==null ? 0 : Pixels(f.Top); }
		public static double Do_Get_form_width(int h)  { AL4Form f = descriptor(h) as AL4Form; return f==null ? 0 : Pixels(f.Width); }
		public static double Do_Get_form_height(int h) { AL4Form f = descriptor(h) as AL4Form; return f==null ? 0 : Pixels(f.Height); }
		public static void Do_Set_form_pos(int h, double l, double t) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f!=null) f.Location = new Point(Points(l), Points(t));
		}
		public static void Do_Set_form_size(int h, double w, double hh) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f!=null) f.Size = new Size(Points(w), Points(hh));
		}
		// Drags the form with the mouse until the left button is released (a frameless form has no
		// caption to drag); follows the cursor, so it needs no user32.
		public static void Do_Start_move_form(int h) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f==null) return;
			Point start = Cursor.Position;
			Point loc   = f.Location;
			Timer t = new Timer();
			t.Interval = 15;
			t.Tick += (s, e) => {
				if((Control.MouseButtons & MouseButtons.Left)==0 || f.IsDisposed) { t.Stop(); t.Dispose(); return; }
				Point p = Cursor.Position;
				f.Location = new Point(loc.X+p.X-start.X, loc.Y+p.Y-start.Y);
			};
			t.Start();
		}
		public static void Do_Set_form_alpha_tran(int h, int opacity) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f!=null) f.Opacity = Math.Max(0, Math.Min(255, opacity))/255.0;
		}
		public static bool Do_Is_form_active(int h) {
			if(h==0) return false;
			AL4Form f = descriptor(h) as AL4Form;
			if(f==null) return false;
			// On an X display without a window manager no form ever becomes ActiveForm; there the
			// form that holds the keyboard focus is the active one.
			return Form.ActiveForm==f || (Form.ActiveForm==null && f.ContainsFocus);
		}
		public static void Do_Make_form_active(int h) {
			AL4Form f = descriptor(h) as AL4Form;
			if(f==null) return;
			f.Activate();
			f.BringToFront();
		}
		public static void Do_Set_form_current_column_handle(int form, int col) {
			AL4Form f = descriptor(form) as AL4Form;
			if(f!=null) f.Current_column = descriptor(col) as AL4Column;
		}
	}
}
