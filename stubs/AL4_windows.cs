// STAND-IN: control of other programs' windows (user32 EnumWindows, FindWindow, GetWindowText,
// SetForegroundWindow, PostMessage(WM_CLOSE) ...) cannot be had from managed code, and not at all
// under Mono on Linux. This class serves the program's OWN windows only, found by their handle
// (Control.FromHandle); for any other handle it reports no window (0, false, "") and does nothing.
using System;
using System.Windows.Forms;

namespace AL4
{
	public static class AL4_windows
	{
		static Control own(int h) {
			if(h==0) return null;
			Control c = Control.FromHandle((IntPtr)h);
			return (c==null || c.IsDisposed) ? null : c;
		}
		static int handle(Control c) { return c.Handle.ToInt32(); }

		public static int Get_foreground() {
			Form f = Form.ActiveForm;
			if(f==null)   // no window manager: the form with the keyboard focus
				foreach(Form o in Application.OpenForms) if(o.ContainsFocus) { f = o; break; }
			return f==null ? 0 : handle(f);
		}
		public static string Get_text(int h)  { Control c = own(h); return c==null ? "" : c.Text; }
		public static string Get_class(int h) { Control c = own(h); return c==null ? "" : c.GetType().Name; }
		// Class first, then caption; an empty class matches any window.
		public static int Find(string cls, string caption) {
			foreach(Form f in Application.OpenForms)
				if(f.Text==caption && (cls=="" || f.GetType().Name==cls)) return handle(f);
			return 0;
		}
		public static void List_desktop(ArrayInt handles, bool visible_only) {
			foreach(Form f in Application.OpenForms)
				if(!visible_only || f.Visible) handles.Add(handle(f));
		}
		public static void List_child_windows(int h, ArrayInt handles) {
			Control c = own(h);
			if(c==null) return;
			foreach(Control ch in c.Controls) handles.Add(handle(ch));
		}
		public static bool Is_window(int h)  { return own(h)!=null; }
		public static bool Is_visible(int h) { Control c = own(h); return c!=null && c.Visible; }
		public static bool Is_zoomed(int h)  { Form f = own(h) as Form; return f!=null && f.WindowState==FormWindowState.Maximized; }
		public static bool Is_iconic(int h)  { Form f = own(h) as Form; return f!=null && f.WindowState==FormWindowState.Minimized; }
		// x, y, width, height in device pixels.
		public static void Get_loc(int h, ArrayInt xywh) {
			Control c = own(h);
			xywh.Clear();
			if(c==null) return;
			xywh.Add(c.Left);
			xywh.Add(c.Top);
			xywh.Add(c.Width);
			xywh.Add(c.Height);
		}
		public static void Set_loc(int h, int x, int y, bool xy_only, int w, int hh) {
			Control c = own(h);
			if(c==null) return;
			c.Location = new System.Drawing.Point(x, y);
			if(!xy_only) c.Size = new System.Drawing.Size(w, hh);
		}
		// Show commands as in Windows: 0 hide, 5 show, 6 minimize, 9 restore.
		public static void Show(int h, int sw, bool activate) {
			Control c = own(h);
			if(c==null) return;
			Form f = c as Form;
			switch(sw) {
				case 0: c.Hide(); break;
				case 5: c.Show(); break;
				case 6: if(f!=null) f.WindowState = FormWindowState.Minimized; break;
				case 9: if(f!=null) f.WindowState = FormWindowState.Normal; c.Show(); break;
			}
			if(activate && f!=null) f.Activate();
		}
		public static void Bring_to_front(int h) { Control c = own(h); if(c!=null) c.BringToFront(); }
		public static void Set_foreground(int h) {
			Form f = own(h) as Form;
			if(f==null) return;
			if(f.WindowState==FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
			f.Activate();
		}
		public static void Close_window(int h) { Form f = own(h) as Form; if(f!=null) f.Close(); }
		// The program's own window belongs to this program: closing it is all that can be done here.
		public static void Close_app(int h, bool wait) { Close_window(h); }
	}
}
