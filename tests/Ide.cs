using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IDE_AL4.Tests
{
	// Runs the program's code on one thread, as the program does, and answers the
	// modal windows it opens: message boxes get Answer and their text is kept in
	// Messages; other modal forms go to On_modal, or are closed.
	public static class Ui
	{
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		static readonly HashSet<Form> seen = new HashSet<Form>();
		public static readonly List<string> Messages = new List<string>();
		public static DialogResult Answer = DialogResult.Yes;
		public static Action<AL4Form> On_modal;
		// Other modal forms (the window system's file and folder dialogs) go to On_dialog.
		public static Action<Form> On_dialog;
		// A message box goes to On_message once before it is answered.
		public static Action<Form> On_message;
		static Thread ui;

		static Ui()
		{
			Thread t = new Thread(() => {
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 40 };
				timer.Tick += (s, e) => Answer_modal();
				timer.Start();
				foreach (Action a in queue.GetConsumingEnumerable()) a();
			});
			ui = t;
			t.IsBackground = true;
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
		}

		static void Answer_modal()
		{
			// A form shown again (a file dialog is kept and reused) is answered again.
			seen.RemoveWhere(x => !x.Visible);
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
				if (!f.Visible || !f.Modal || seen.Contains(f)) continue;
				seen.Add(f);
				// The handlers run from the form's message queue, not inside this timer tick, so a
				// dialog they open in turn is answered too.
				if (f is AL4Form && On_modal != null) { Action<AL4Form> h = On_modal; On_modal = null; f.BeginInvoke(h, f); continue; }
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (!(f is AL4Form) && text == null && On_dialog != null) { Action<Form> h = On_dialog; On_dialog = null; f.BeginInvoke(h, f); continue; }
				if (text != null && On_message != null) { Action<Form> h = On_message; On_message = null; h(f); seen.Remove(f); continue; }
				Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
				if (text != null) f.DialogResult = Answer; else f.Close();
			}
		}

		public static void Run(Action a)
		{
			if (Thread.CurrentThread == ui) { a(); return; }   // already on the UI thread (inside On_modal)
			Exception error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim()) {
				queue.Add(() => { try { a(); } catch (Exception e) { error = e; } finally { done.Set(); } });
				done.Wait();
			}
			if (error != null) throw new Exception("on the UI thread", error);
		}
		public static T Run<T>(Func<T> f) { T r = default(T); Run(() => { r = f(); }); return r; }

		// The next file dialog gets the file name typed and its Open/Save button pressed.
		public static void Choose_file(string path)
		{
			On_dialog = f => {
				ComboBox name = Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
				name.Text = path;
				Ok(f);
			};
		}
		// The OK (Open, Save) button of a window system's dialog pressed.
		public static void Ok(Form f)
		{
			((Button)(f.AcceptButton ?? Controls(f).OfType<Button>().First(b => b.Text == "OK"))).PerformClick();
		}
		// A click on the control of an AL4 form whose AL4 object has the alias (a dialog's button).
		public static void Click(Form f, string alias) { ((Button)Control_of(f, alias)).PerformClick(); }
		public static Control Control_of(Form f, string alias)
		{
			return Controls(f).First(c => c.Tag is Ref_obj && ((Ref_obj)c.Tag).Obj is C_Control && ((C_Control)((Ref_obj)c.Tag).Obj).F_Alias == alias);
		}
		static IEnumerable<Control> Controls(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x))); }

		// Lets the window system deliver what is pending (paints, timers).
		public static void Pump(int ms = 100)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
		}
	}

	// The IDE as the start makes it: classes initialised once, a screen, the main
	// window built by its CONSTRUCT from the command line given.
	public sealed class Ide : IDisposable
	{
		static bool initialised;
		public static readonly string Home = Path.Combine(Path.GetTempPath(), "ide_al4_tests_" + System.Diagnostics.Process.GetCurrentProcess().Id);
		public Ref_obj Screen, Form;
		public C_Ide_al4 Obj { get { return (C_Ide_al4)Form.Obj; } }
		public Methods_C_Ide_al4 Do { get { return Obj.Do; } }

		public static void Init()
		{
			if (initialised) return;
			initialised = true;
			Directory.CreateDirectory(Home);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
			Environment.SetEnvironmentVariable("AL4", Path.Combine(Home, "al4"));
			AL4_system.Exception_report = e => { throw new Exception("Any_exception", e); };
			IDE_AL4_start.Init_classes();
		}

		// A new IDE window; args as on the command line.
		public Ide(params string[] args) : this(true, args) { }
		// The IDE started again with the session the last one saved.
		public static Ide Again(params string[] args) { return new Ide(false, args); }
		Ide(bool fresh, string[] args)
		{
			Ui.Run(() => {
				Init();
				// A new IDE starts with no saved session, so no tabs of an earlier test come back.
				if (fresh) File.Delete(Ini);
				IDE_AL4_start.Set_parameters(typeof(IDE_AL4_start).Assembly.Location, args);
				Screen = C_Screen.NoneObj_C_Screen.hard_link;
				AL4_object.Object_assign_hard(ref Screen, C_Screen.New().Obj);
				((C_Screen)Screen.Obj).Do.CONSTRUCT();
				Form = IDE_AL4_start.Start_ide(Screen);
				((C_Screen)Screen.Obj).Do.M_Set_main_form(Form);
				((C_Form)Form.Obj).Do.M_Show();
				Ui.Pump();
			});
		}

		// The settings file the IDE keeps its session and options in.
		public static string Ini { get { return Path.Combine(Home, "config", "IDE.AL4.ini"); } }

		public C_Ide_source Source { get { return (C_Ide_source)Do.M_Current_source().Obj; } }
		public List<string> Lines { get { C_Ide_source s = Source; return Enumerable.Range(0, s.F_Text.Count).Select(i => s.F_Text.get_str(i)).ToList(); } }
		public C_Paint_tabs Tabs { get { return (C_Paint_tabs)Obj.F_Header.Obj; } }
		// The caret put on a line and column, as a click there does.
		public void Caret(int y, int x)
		{
			Ui.Run(() => {
				C_Ide_source s = (C_Ide_source)Do.M_Current_source().Obj.write;
				s.Do.M_Reset_selection();
				s.F_Y_pos = y; s.F_X_pos = x;
			});
		}

		// A chosen menu item, as the popup menu delivers it.
		public void Menu(string alias) { Menu(Form, alias); }

		// A chosen item of another form's popup menu (a designer, a dialog), as the popup menu delivers it.
		public static void Menu(Ref_obj form, string alias)
		{
			Ui.Run(() => {
				C_Form f = (C_Form)form.Obj;
				f.Do.M_operation_started(20, form);
				try {
					f.F_menu_alias = alias;
					try { f.Do.M_menu_item(); } finally { f.F_menu_alias = ""; }
				} catch (Stop) { }
				f.Do.M_operation_ended(20);
				Ui.Pump(50);
			});
		}
		// The window of an AL4 control.
		public static Control Win(Ref_obj control) { return (Control)AL4Form.All_descriptors[((C_Control)control.Obj).F_Handle]; }
		// A click on a control (a button, a checkbox), as the window system delivers it.
		public static void Click(Ref_obj control)
		{
			Ui.Run(() => {
				Control c = Win(control);
				Raise(c is Scrolled_paintbox ? ((Scrolled_paintbox)c).PBox : c, "OnClick", EventArgs.Empty);
				Ui.Pump(30);
			});
		}

		// The editor's window, which gets the keys.
		public Control Editor { get { return ((Scrolled_paintbox)Win(Obj.F_Edit)).PBox; } }
		// An event of a control raised, as the window system raises it (OnClick, OnMouseDown, ...).
		public static void Raise(Control c, string name, EventArgs e)
		{
			typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
		}
		// A key with its modifiers pressed and released in the editor.
		public void Key(Keys key)
		{
			Ui.Run(() => {
				Raise(Editor, "OnKeyDown", new KeyEventArgs(key));
				Raise(Editor, "OnKeyUp", new KeyEventArgs(key));
				Ui.Pump(30);
			});
		}
		// Text typed into the editor, one key at a time.
		public void Type(string text)
		{
			Ui.Run(() => {
				foreach (char c in text) {
					Keys k = char.IsLetterOrDigit(c) && c < 128 ? (Keys)char.ToUpperInvariant(c) : c == ' ' ? Keys.Space : c == '\r' ? Keys.Enter : Keys.None;
					KeyEventArgs down = new KeyEventArgs(k);
					Raise(Editor, "OnKeyDown", down);
					if (!down.Handled) Raise(Editor, "OnKeyPress", new KeyPressEventArgs(c));
					Raise(Editor, "OnKeyUp", new KeyEventArgs(k));
				}
				Ui.Pump(30);
			});
		}

		public static string Temp_file(string name, string text)
		{
			string dir = Path.Combine(Home, "files");
			Directory.CreateDirectory(dir);
			string p = Path.Combine(dir, name);
			File.WriteAllText(p, text);
			return p;
		}

		public void Dispose()
		{
			Ui.Run(() => {
				((C_Form)Form.Obj).Do.M_Close();
				Form.Ref_dec_hard();
				Screen.Ref_dec_hard();
				Ui.Pump(50);
			});
		}
	}
}
