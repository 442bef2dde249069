using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AL4_project;

namespace AL4
{
	// The paintbox (Scrolled_paintbox) of AL4Form: creation, events, painting through the AL4
	// off-screen buffer, and a caret for systems without user32.
	public partial class AL4Form
	{
		// Where user32 is missing (Mono on Linux) Scrolled_paintbox draws its caret with a
		// managed one instead of CreateCaret/ShowCaret.
		public static readonly bool No_user32 = Environment.OSVersion.Platform!=PlatformID.Win32NT;

		public static int Do_Create_paintbox(int form, Ref_obj p, bool vert, bool hor, bool focus, bool calls_paint) {
			Scrolled_paintbox sp = new Scrolled_paintbox(vert, hor, focus, p);
			int h = add_control(form, p, sp);
			FocusPictureBox pb = sp.PBox;
			// A paintbox that takes the focus is selected in a form that has no active control yet; as in
			// Windows Forms, the form keeps it and focuses it when shown (the editor, not the File button)
			if(focus && ((AL4Form)descriptor(form)).ActiveControl==null) pb.Select();
			if(calls_paint) pb.Paint += Paintbox_paint;
			pb.MouseDown += sp.Control_MouseDown;
			hook_control_events(pb, true);
			pb.Click += (s, e) => Run_event(sp, 0, null, (Action<C_Form>)(f => C_AL4_form.M_Control_click((Ref_obj)sp.Tag)));
			pb.LostFocus += (s, e) => Do_destroy_managed_caret(sp);
			return h;
		}
		public static void Do_set_content_area_size(int p, double w, double h, double row_w, double line_h) {
			Scrolled_paintbox sp = (Scrolled_paintbox)descriptor(p);
			if(w>=0)      sp.Content_width  = w;
			if(h>=0)      sp.Content_height = h;
			if(row_w>0)   sp.row_width      = row_w;
			if(line_h>0)  sp.line_height    = line_h;
			sp.Adjust_bars();
		}
		public static void Do_set_paint_lines_line_height(int p, double h) {
			Scrolled_paintbox sp = (Scrolled_paintbox)descriptor(p);
			if(h>0) sp.line_height = h;
			sp.Adjust_bars();
		}

		// The paint event of the AL4 side: M_before_paint makes the off-screen buffer and its
		// canvas, the form's M_paint draws into it (the paintbox is the sender), M_after_paint
		// finishes, and the buffer is copied onto the screen.
		static void Paintbox_paint(object sender, PaintEventArgs e) {
			Scrolled_paintbox sp = (Scrolled_paintbox)((Control)sender).Parent;
			AL4Form af = Parent_form(sp);
			if(af==null || af.destroyed || af.AL4Object==null) return;
			Ref_obj form_link = af.AL4Object;
			C_Form form = (C_Form)form_link.Obj;
			Ref_obj p = sp.AL4Object;
			// A paint within a menu command (Mono repaints the windows its modal dialog disables) has
			// the paintbox as sender too, not the menu item; the alias is put back after, as M_Any_change does
			string menu_alias = form.F_menu_alias;
			form_link.Count += 2;
			try {
				form.F_menu_alias = "";
				form.Do.M_operation_started(21, p);
				try { ((C_Paintbox)p.Obj).Do.M_before_paint(); } catch(Stop) { }
				form.Do.M_operation_ended(21);
				form.Do.M_operation_started(22, p);
				try { form.Do.M_paint(); } catch(Stop) { }
				form.Do.M_operation_ended(22);
				form.Do.M_operation_started(23, p);
				try { ((C_Paintbox)p.Obj).Do.M_after_paint(); } catch(Stop) { }
				form.Do.M_operation_ended(23);
			} finally { form.F_menu_alias = menu_alias; form_link.Ref_dec_hard(); }
			C_Bitmap buffer = ((C_Paintbox)p.Obj).F_buffer.Obj as C_Bitmap;
			BitmapEx bx = (buffer==null) ? null : bitmap(buffer.F_Handle);
			if(bx==null || bx.Bmp==null) return;
			Rectangle r = new Rectangle(0, 0, bx.Bmp.Width, bx.Bmp.Height);
			PixelFormat pf = bx.Bmp.PixelFormat;
			if(pf==PixelFormat.Format32bppArgb || pf==PixelFormat.Format32bppRgb || pf==PixelFormat.Format32bppPArgb) {
				e.Graphics.DrawImage(bx.Bmp, r);
				return;
			}
			// libgdiplus (Mono) draws nothing from a 24-bit picture onto a window, and nothing
			// more in that paint; the buffer (24-bit on Linux, C_Bitmap.M_New_bitmap) goes as 32-bit
			using(Bitmap b = new Bitmap(r.Width, r.Height, PixelFormat.Format32bppArgb)) {
				using(Graphics g = Graphics.FromImage(b)) g.DrawImage(bx.Bmp, r);
				e.Graphics.DrawImage(b, r);
			}
		}

		//-----------------------------------------------------------------------------
		//				C A R E T   W I T H O U T   U S E R 3 2
		//-----------------------------------------------------------------------------

		// One caret for the program, as Windows has one per thread: a small black panel in the
		// picture box that blinks while the box has the focus.
		static Panel caret;
		static Timer caret_blink;

		public static void Do_provide_managed_caret(Scrolled_paintbox P, int x, int y, int w, int h) {
			if(caret==null || caret.IsDisposed) {   // it goes with a paintbox that is disposed
				caret = new Panel();
				caret.BackColor = Color.Black;
				caret.Enabled   = false;
			}
			if(caret_blink==null) {
				caret_blink = new Timer();
				caret_blink.Interval = 530;
				caret_blink.Tick += (s, e) => { if(caret.Parent!=null && caret.Parent.Focused) caret.Visible = !caret.Visible; };
			}
			// As with the Windows caret: focus is taken only when the form is active, and the caret
			// shows only in the box that has the focus.
			AL4Form af = Parent_form(P);
			if(af!=null && af.AL4Object!=null && Do_Is_form_active(((C_Form)af.AL4Object.Obj).F_Handle)) P.PBox.Focus();
			if(caret.Parent!=P.PBox) caret.Parent = P.PBox;
			caret.Bounds = new Rectangle(x, y, Math.Max(w, 1), h);
			if(P.PBox.Focused) {
				caret.Visible = true;
				caret.BringToFront();
				caret_blink.Stop();
				caret_blink.Start();
				P.caret_active = true;
			} else {
				caret.Visible = false;
				if(P.caret_active) P.caret_active = false;
			}
		}
		public static void Do_destroy_managed_caret(Scrolled_paintbox P) {
			if(caret==null || caret.Parent!=P.PBox) return;
			caret_blink.Stop();
			caret.Visible = false;
		}
	}
}
