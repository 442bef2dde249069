using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Threading;
using AL4_project;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;




namespace AL4
{
	public class FontEx     // Allows to store AL4 tag in the Font object
	{
		public Font Font;
		public Object Tag;
		~FontEx() {
			if(Font!=null) Font.Dispose();
		}
	}

	public class BitmapEx   // This extension to the Bitmap object is introduced to allow the keeping
	{                       // of the additional metadata along with the bitmap
		public Bitmap       Bmp;
		public Icon         Ico;
		public Ref_obj      RefBmp;
		public int          Bpp; // Bits per pixel
		public int          printer_handle;
		
		
		
		public bool                 Transformed;
		public System.Drawing.Drawing2D.Matrix TransMatrix;

		public System.Drawing.Imaging.BitmapData LockedBits;
		public byte[] Local_copy_bits;
		public int    Locked_Y;


        public BitmapEx (System.Drawing.Imaging.PixelFormat PF, int w, int h)
		{

			if(w<1) w=1;    // This allows to prevent the creation of Bitmap of zero width or 
			if(h<1) h=1;    // height which would otherwise throw an exception
			Bmp=new Bitmap(w,h,PF);


            switch (PF)
            {
                case (System.Drawing.Imaging.PixelFormat.Format1bppIndexed): { Bpp = 0;  break; }
                case (System.Drawing.Imaging.PixelFormat.Format16bppRgb555): { Bpp = 16; break; }
                case (System.Drawing.Imaging.PixelFormat.Format16bppRgb565): { Bpp = 16; break; }
                case (System.Drawing.Imaging.PixelFormat.Format24bppRgb): { Bpp = 24; break; }
                case (System.Drawing.Imaging.PixelFormat.Format32bppRgb): { Bpp = 32; break; }
                case (System.Drawing.Imaging.PixelFormat.Format4bppIndexed): { Bpp = 4; break; }
                case (System.Drawing.Imaging.PixelFormat.Format8bppIndexed): { Bpp = 8;  break; }
                default: { Bpp = 0; break; }
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb: { Bpp = 32; break; }

            }


        }

        public BitmapEx(FileStream fs)     // This is used to create BitmapEx from existing file on disk
        {
        	Bmp = new Bitmap(fs);
        }

        ~BitmapEx() {
            RefBmp = null;
        	if(Bmp!=null) Bmp.Dispose();
            Bmp = null;
        }

	}

	// This class is derived from the normal PictureBox but as it is the content
	// of Scrolled_paintbox we need to override IsInputKey in order to keep
	// the TAB key available within the AL4 application
	// BTW the Scrolled_paintbox is a Panel which can be bigger than the actual
	// Paintbox it contains. Panels must be bigger that View area in order to
	// provide scrollbars that allow to scroll any portion of the content into View


	// Note that although this class can be assigned Focus, it is still hard to
	// use it in CanFocus mode as the definition of focus target
	// is Top.Sibbling.Selectable because the scrollbar is also TabStop and Selectable
	// Therefore every focus move from outside will enter through scrollbar. In
	// order to fix this, we cover the scrollbar by PictureBox but this causes the
	// focus jump each time the paintbox recreates its scrollbar(s)
	public class FocusPictureBox : PictureBox
	{
		public void Do_set_style(ControlStyles cs, bool do_set) {
			SetStyle(cs, do_set);
		}

		protected override Boolean IsInputKey(Keys keyData) {
			// When the box is a tab stop, every key, Tab and arrows included, goes to OnKeyDown
			// instead of being used for dialog navigation.
			if(TabStop) return true; else return base.IsInputKey(keyData);
		}
		protected bool handle_tab() {
			Scrolled_paintbox sp = (Scrolled_paintbox)Parent;
			C_Paintbox P = (C_Paintbox)(sp.AL4Object.Obj);
			if(P.F_Handle_tab) return true;
			return false;
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Tab is handled here only when the paintbox does not take Tab itself. Focus then
			// moves to the next control in tab order, wrapping around.
			if(TabStop && e.KeyData==Keys.Tab && !handle_tab()) {
				int q = 0;
				Control a = this;
				Form P = FindForm();
				// Without a form, the move is done through the control itself.
				if(P==null) {   // This was attempted in case of query_document where paintbox is parent and
					e.Handled = a.SelectNextControl(this, true, true, true, true); // query_document_popup is the Form
					return;
				}
				if(P.ActiveControl!=null) q = P.ActiveControl.TabIndex;


                int count = 0;

                // SelectNextControl can leave focus on this box. In that case TabIndex is bumped
                // and the move retried, at most three times, before giving up.
                do {
                    e.Handled = P.SelectNextControl(this, true, true, true, true);
					if(P.ActiveControl!=a) return; // We have successful jumped at least one step forward
					// or some control has decided to steal it for his own, like ScrollableControl does
					// so that we have no chance to perform the next Increment of TabIndex which would
					// unfortunately fail when done after the "refocus"
                    TabIndex++;
                    count++;
					if(count>2) return; // We must allow two runs to find some candidate
					if(P==null) return; // in case P becomes null by pressing alt-f4 on a panel editing dialog
                } while (P.ActiveControl != null);
					return;
			}
			base.OnKeyDown(e);
		}

	}

	
	
	public class Scrolled_paintbox : Panel {
		public Ref_obj   AL4Object;
		public FocusPictureBox PBox;
		public VScrollBar      VBar;
		public HScrollBar      HBar;
		public bool            Can_focus;
		public bool            caret_active;
		public double          Content_width;
		public double          Content_height;
		public int             count_change_bar_visibility;
		public long            last_time_bar_visibility;
        public bool            bars_state_fixed;
		public int             height_fixed;
		public int             width_fixed;
		public int             last_time_pbox_width;
		public static int bar_size;
		public double coeff_vert = 1.0;
		public double coeff_horz = 1.0;
		public double line_height = 1.0;
		public double row_width = 1.0;

		[DllImport("user32.dll")]      static extern bool CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);
		[DllImport("user32.dll")]      static extern bool ShowCaret(IntPtr hWnd);
		[DllImport("user32.dll")]      static extern bool HideCaret(IntPtr hWnd);
		[DllImport("user32.dll")]      static extern bool SetCaretPos(int x, int y);
		[DllImport("user32.dll")]      static extern IntPtr GetFocus();
		[DllImport("user32.dll")]      static extern IntPtr SetFocus(IntPtr hWnd);

		public Scrolled_paintbox(bool V, bool H, bool X_Can_focus, Ref_obj X_Paintbox) {
			AL4Object = X_Paintbox;
			Can_focus = X_Can_focus;

			AutoScroll = false;
			Width      = 100;
			Height     = 100;

			// The bars are anchored to the right and bottom edges, so panel resizes move them
			// while they show; Mono moves no hidden bar, so Adjust_bars places them again.
			if(V) {
				VBar = new VScrollBar();
				VBar.Parent = this;
				VBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				VBar.Scroll += new ScrollEventHandler(VBar_scroll);
			}
			if(H) {
				HBar = new HScrollBar();
				HBar.Parent = this;
				HBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				HBar.Scroll += new ScrollEventHandler(HBar_scroll);
			}
			Place_bars();

			PBox = new FocusPictureBox();
			PBox.Parent  = this;
			PBox.Left    = 0;
			PBox.Top     = 0;
			PBox.Width   = Width  - ((V)?VBar.Width:0);
			PBox.Height  = Height - ((H)?HBar.Height:0);
			PBox.Anchor  = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// PBox stays the topmost child so that it covers the bars and focus does not land on a
			// scrollbar first.
			PBox.Do_set_style(ControlStyles.AllPaintingInWmPaint, true);


			if(X_Can_focus) {
				PBox.Do_set_style(ControlStyles.Selectable, true);
				PBox.TabStop              = true;
			}



			Resize += new EventHandler(Paintbox_resized);
			
		}


        public void VBar_scroll(object sender, ScrollEventArgs e)
        {
            AL4Form form = (AL4Form)Parent.Parent;
			C_Form Form = (AL4_project.C_Form)form.AL4Object.Obj;
			C_Paintbox Paintbox = (AL4_project.C_Paintbox)AL4Object.Obj;
			
			// Operation code 25 brackets the paintbox Scrolled event. A Stop thrown by the handler
			// only ends that handler, and the form's scrolled event still runs.
			Form.Do.M_operation_started(25, Paintbox.hard_link); // Do not use "call_for_obj" as it must call both Scrolled and Form event!
			try { 
				Paintbox.Do.M_scrolled();
			} catch(Stop st) { }
			Form.Do.M_operation_ended(25);
			call_form_scrolled();
			PBox.Invalidate();
        }
		public void HBar_scroll(object sender, ScrollEventArgs e)
		{
			PBox.Invalidate();
			call_form_scrolled();
		}

		public void call_form_scrolled() {
			Control C               = this;
			// The Tag of this panel is expected to hold the paintbox Ref_obj. The panel's parent's
			// parent must be an AL4Form.
			Ref_obj    Paintbox     = (Ref_obj)C.Tag;
			AL4Form    form         = (AL4Form)Parent.Parent;
			C_Form     Form         = (AL4_project.C_Form)form.AL4Object.Obj;

			Form.Do.M_operation_started(25, Paintbox); // Do not use "call_for_obj" as it must call both Scrolled and Form event!
			Form.Do.M_scrolled();
			Form.Do.M_operation_ended(25);
		}
		// The bars stand at the right and bottom edges. Where both bars exist they are shortened
		// so that they do not overlap in the corner.
		public void Place_bars() {
			if(VBar!=null) VBar.SetBounds(Width - VBar.Width, 0, VBar.Width, Height - ((HBar!=null)?HBar.Height:0));
			if(HBar!=null) HBar.SetBounds(0, Height - HBar.Height, Width - ((VBar!=null)?VBar.Width:0), HBar.Height);
		}
		public void Paintbox_resized(Object Sender, EventArgs E)
		{
			Adjust_bars();
		}
        public void Adjust_bars() // Internal method used to adjust the size of both scrollbars depending upon the content
        {
			// The scrollbar range is an int, so content wider than Int32.MaxValue row units is
			// scaled down by coeff_horz, e.g. a content width of 4294967294 rows gives coeff_horz
			// 2 and a range of Int32.MaxValue. Scroll positions read back must be multiplied by
			// the same factor.
			if(Content_width/row_width > Int32.MaxValue) coeff_horz = Content_width/Int32.MaxValue; else coeff_horz =1;
			// Unlike the horizontal test this compares raw Content_height, not
			// Content_height/line_height, so scaling starts only when the height itself passes
			// Int32.MaxValue.
			if(Content_height   > Int32.MaxValue)        coeff_vert = Content_height/Int32.MaxValue; else coeff_vert =1;


            double view_width;
            double view_height;
            if (PBox != null) view_width = AL4Form.Pixels(PBox.Width);
            else view_width = 0;

            if (PBox != null) view_height = AL4Form.Pixels(PBox.Height);
            else view_height = 0;
            // The content width can never be smaller than we use
            // when displaying AND ALSO;
            // CRITICAL: Maximum can never be smaller than the LargeChange
            // Also the maximum value is adjusted by LargeChange, therefore
            // if we want "Content_height" to be the limit, we have to
            // add the LargeChange object to Content_height, before
            // assigning to Maximum property
            // if Content_width<view_width, then content length is view_width
            if (view_width > Content_width) view_width = Content_width;
            // if Content_height<view_height, then content length is view_height
            if (view_height > Content_height) view_height = Content_height;

            // Round the view down to whole rows and lines, e.g. a view of 250 with line_height 20
            // becomes 240, so LargeChange counts only fully visible lines.
            view_width = ((int)(view_width / row_width)) * row_width;
            view_height = ((int)(view_height / line_height)) * line_height;

            bool vbar_showing = VBar != null && VBar.Visible;
            bool hbar_showing = HBar != null && HBar.Visible;

            bool want_v = false;
            bool want_h = false;

            // Naturally the bars will become visible in
            // two cases: 1) content is bigger than space nad ALSO bar was already
            // visible. Otherwise, when bar was not yet displayed,
            // the content should be bigger by bar_size more. Thus
            // there is always another change: if content was changed
            // there can be a transition from one stage keeping bar
            // invisible to another stage where bar is visible

            if (VBar != null)
            {
				int new_max;
				int new_large;
                // Maximum is the last line index, so 100 lines give a Maximum of 99. A negative
                // result from empty content is clamped to 0 because the bar cannot take a negative
                // range.
                new_max = (int)(Content_height/line_height/coeff_vert) - 1; // The Max value reachable is (Max-LargeChange)
				if (new_max<0) new_max = 0;
                if (new_max != VBar.Maximum) VBar.Maximum = new_max;
                // One extra line is added so that Maximum-LargeChange+1 lets the last partial page
                // scroll fully into view. Math.Max keeps the value from going negative.
                new_large = (int)(Math.Max(0, view_height/line_height/coeff_vert+1));
                if (new_large != VBar.LargeChange) VBar.LargeChange = new_large;
                // When a horizontal bar exists, the vertical bar is wanted only once the content
                // exceeds the box height plus one bar thickness. This keeps the bars from flipping
                // when one of them appears and takes space from the other.
                double wanted_height_to_show_bar = AL4Form.Pixels(PBox.Height);
                if (HBar != null)
                    wanted_height_to_show_bar += AL4Form.Pixels(bar_size);
                want_v = Content_height >= wanted_height_to_show_bar;
				// While the bar state is fixed and the panel size has not changed since it was
				// fixed, the bars stay shown even if the content would fit.
				if(!want_v) if(bars_state_fixed)
					if(height_fixed==Height) if(width_fixed==Width) want_v=true;
            }
            if (HBar != null)
            {
				int new_max;
				int new_large;
                new_max = (int)(Content_width/row_width/coeff_horz) -1; // The Max value reachable is (Max-LargeChange)
				// Without scaling, the horizontal range is measured in pixels of Content_width and
				// the page is the box width. Row units are used only when coeff_horz is above 1.
				if(coeff_horz<=1) new_max = (int)Content_width; else
				{
					if (new_max<0) new_max = 0;
				}
                if (new_max != HBar.Maximum)  HBar.Maximum = new_max;
				if(coeff_horz<=1) new_large = (int)AL4Form.Pixels(PBox.Width); else
                new_large = (int)(Math.Max(0, view_width/row_width/coeff_horz+1));
                if (new_large != HBar.LargeChange)  HBar.LargeChange = new_large;
                // This value is computed deterministically in item size points
                double wanted_width_to_show_bar = AL4Form.Pixels(PBox.Width);
                // But when computing the width of the content, we must consider also the vertical bar
                // if it is present and if it is showing. If it is showing it reduces the width, in 
                // other words we must consider bigger content
                if (VBar != null)
                    wanted_width_to_show_bar += AL4Form.Pixels(bar_size);
                want_h = Content_width >= wanted_width_to_show_bar;
				if(!want_h) if(bars_state_fixed)
					if(height_fixed==Height) if(width_fixed==Width) want_h=true;
            }

			// A change of the box width starts a fresh oscillation count, because a real resize is
			// not a flip-flop.
			if(last_time_pbox_width!=PBox.Width) {
				last_time_pbox_width = PBox.Width;
				count_change_bar_visibility = 0;
			}

            // If there is a change in visibility of H bar then the PBox.Width
            // has just changed, however the paintbox already has the Content 
            // width. This will cause it to re-enter this routine although
            // the next invocation shouldn't change the visibility, as the
            // PBox should have now the width, so that the  wanted_width_to... will be satisfied
            // Same happens with vbar



            if (vbar_showing != want_v || hbar_showing != want_h)
            {
				bars_state_fixed = false;
				// This counts bar visibility changes within a window of about one second. More
				// than three changes mean that showing one bar hides the other and the reverse, so
				// both bars are forced on and frozen for the current panel size. This stops an
				// endless resize loop.
				if(System.Environment.TickCount-last_time_bar_visibility>1000) {
					last_time_bar_visibility = System.Environment.TickCount;
					count_change_bar_visibility = 0;
				}
				count_change_bar_visibility ++;
				if(count_change_bar_visibility>3) {
					bars_state_fixed = true;
					height_fixed = Height;
					width_fixed  = Width;
					want_v = true;
					want_h = true;
					Console.WriteLine("therefore want_h=TRUE, count_change_bar_visibility="+count_change_bar_visibility);
				}
            }
			else
				count_change_bar_visibility = 0;

            // Assign only if changed to prevent infinite loop. A bar made visible stands at the
            // panel's edge, where Mono's anchors did not move it while it was hidden.
            Place_bars();
            if (VBar!=null) if (want_v != VBar.Visible) VBar.Visible = want_v;
            if (HBar!=null) if (want_h != HBar.Visible) HBar.Visible = want_h;

            // these bars always have the same width so we compute
            // the actual width only for a single time using the
            // first window where the bar shows. Once we have the
            // width we assign it to size of the paintbox thus
            // affecting the dimension d2.
            if (bar_size == 0 && VBar != null && VBar.Visible) bar_size = VBar.Width;
            if (bar_size == 0 && HBar != null && HBar.Visible) bar_size = HBar.Height;

            int new_width = Width - ((VBar != null && VBar.Visible) ? VBar.Width : 0);
            int new_height = Height - ((HBar != null && HBar.Visible) ? HBar.Height : 0);

            // Assign new size only if changed in order to prevent
            // infinite loop from Resize event
            if (PBox.Width != new_width) PBox.Width = new_width;
            if (PBox.Height != new_height) PBox.Height = new_height;
        }

		public void Control_Enter(Object Sender, EventArgs E)  {}
		public void Control_Leave(Object Sender, EventArgs E)  {}
		public void Control_MouseDown(Object Sender, MouseEventArgs E) {
			AL4Form form = AL4Form.Parent_form(this);
			if(Can_focus) ((Control)Sender).Focus();
			// As on Windows, a click on a box that takes no focus activates its form, whose control
			// that had the focus gets it back (X without a window manager activates nothing on a click)
			else if(form!=null && !AL4Form.Do_Is_form_active(((AL4_project.C_Form)form.AL4Object.Obj).F_Handle)) AL4Form.Give_activation_back(form);
		}




		
		/// <summary>
		/// Windows allows one caret per thread, so this replaces any caret already created. A width
		/// below 1 is raised to 1 pixel.
		/// </summary>
		public static void Do_provide_window_caret(int X_S, int off_x, int off_y, int w_caret, int h_caret) {
			Scrolled_paintbox P = (Scrolled_paintbox)AL4Form.All_descriptors[X_S];
			IntPtr            h = P.PBox.Handle;
			if(w_caret<1) w_caret = 1;
			if(AL4Form.No_user32) { AL4Form.Do_provide_managed_caret(P, off_x, off_y, w_caret, h_caret); return; }
			CreateCaret(h, System.IntPtr.Zero, w_caret, h_caret);


			AL4Form form         = (AL4Form)P.Parent.Parent;
			
			// Focus is pulled only if the form is active. The caret is shown only when the box
			// really owns keyboard focus, because Windows draws a caret only in the focused
			// window.
			if(AL4Form.Do_Is_form_active(((AL4_project.C_Form)form.AL4Object.Obj).F_Handle) ) {
				SetFocus(h);
				}
			// BECAUSE CREATE CARET SOMETIMES DOES NOT ASSIGN FOCUS
			// From MSDN:
			// This window must be ready for I/O processing.
			// This window must be the one with keyboard focus, or it must be a window that does not process the WM_CHAR message.

			if(GetFocus()==h) {
				SetCaretPos(off_x, off_y);
				ShowCaret(h);
				P.caret_active = true;
			} else {
				if(P.caret_active) P.caret_active = false;
			}
			
		}


		public static void Do_destroy_window_caret(int X_S) {
			Scrolled_paintbox P = (Scrolled_paintbox)AL4Form.All_descriptors[X_S];
			IntPtr            h = P.PBox.Handle;
			if(AL4Form.No_user32) { AL4Form.Do_destroy_managed_caret(P); return; }
			HideCaret(h);
		}
        
	}

    //-----------------------------------------------------------------------------
    //				A N I M A T I O N
    //-----------------------------------------------------------------------------

	public class Animation_timer {
		private AL4Form                form;
		private Ref_obj                Ref_control;
		public int                     Counter;
		public int                     Last_counter;
		private System.Windows.Forms.Timer T;
		public int                     Control_handle;
		public Animation_timer(int X_H, int X_Count, int X_Interval) {
			Control_handle = X_H;
			Control C = (Control)AL4Form.All_descriptors[X_H];
			form = AL4Form.Parent_form(C);
			form.Control_timers.Add(this);
			Ref_control = (Ref_obj)(C.Tag);
			// The animation holds its own reference to the object (counts go in twos, hence +2). Stop
			// releases it through Ref_dec_hard.
			Ref_control.Obj.hard_link.Count += 2; // when object is referenced by both Ref_control and animation
			Last_counter = X_Count;
			T        = new System.Windows.Forms.Timer();
			T.Interval = X_Interval;
			T.Tick   += new EventHandler(Tick_animation);
			// Enabling the timer can throw when there is no message loop. The exception is
			// swallowed, and the timer then never ticks.
			try {
				T.Enabled = true;
			} catch(Exception e) {
				// we cannot do anything with this. The actual reason
				// probably is that there is no (UI) thread
			}
		}
		public void Tick_animation(object Sender, EventArgs E) {
			// The counter is incremented before the check, so with Last_counter 3 the handler runs
			// three times. Stop is called on the third tick, before the callback runs for that
			// tick.
			if((Counter = Counter + 1)>=Last_counter) this.Stop();
			AL4_project.C_Control Control = (AL4_project.C_Control)Ref_control.Obj;
			AL4_project.C_Form    Form    = (AL4_project.C_Form)form.AL4Object.Obj;

			Form.Do.M_operation_started(19, Ref_control);
			try {
				Control.Do.M_animation();
			} catch(Stop s) { }
			Form.Do.M_operation_ended(19);
		}
		public void Stop() {
			T.Enabled = false;
			form.Control_timers.Remove(this);
			Ref_control.Ref_dec_hard();
		}
	}

    //-----------------------------------------------------------------------------
    //				P A N E L
    //-----------------------------------------------------------------------------

	public class AL4Column : Panel {
		public List<Control>   Hidden_controls = new List<Control>();
		public List<Control>   Child_controls  = new List<Control>();
		public int             Handle_column;
		public int             Nested_in = -1;
		public bool            Horizontal;
		public int             Label_width;
		public String          Alias;
		public int             Column_layout;
		public int             Fixed_width;
		public bool            No_margins;
		public bool            Hidden;
		public bool            adjusting_controls;
		public bool            auto_arrange;
		public int             suspend_count;
		public byte            controls_layout;
		public AL4Column() {
			Handle_column = AL4Form.AllocDescriptor(this);
			// The horizontal range is zeroed and AutoScroll is turned off first, so hidden
			// scrollbars are reset before AutoScroll takes the global setting.
			HorizontalScroll.Maximum = 0;
			AutoScroll = false;
			VerticalScroll.Visible = false;
			AutoScroll = AL4Form.Use_autoscroll_forms;
			auto_arrange = true;
		}
		/// <summary>
		/// The descriptor slot is freed only on finalization, so it stays taken until garbage
		/// collection.
		/// </summary>
		~AL4Column() {
			AL4Form.ReleaseDescriptor(Handle_column);
		}
		public void Resized(object sender, System.EventArgs e) {
			AL4Form.Adjust_control_location(this);
		}
	}

	public class MenuPanel: Panel {
		public ContextMenuStrip MenuObject;
		public bool            Ready;
		public String          Alias;
		public bool            track_submenu;
		public List<String>    AliasesList = new List<String>();
		public List<ToolStripItem> AllItemsList = new List<ToolStripItem>();
		public Control         Opener, Focus_back;

		// As on Windows, the focus goes back to the control that had it before the menu was opened,
		// before the command runs (a window the command opens then takes it).
		void Give_focus_back(AL4Form form) {
			if(Focus_back==null || Focus_back.IsDisposed || !Focus_back.CanFocus || form.ActiveControl!=Opener) return;
			if(AL4Form.Do_Is_form_active(((C_Form)form.AL4Object.Obj).F_Handle)) Focus_back.Focus();
		}

		public void Item_clicked(Object Sender, EventArgs E) {
			// Separators and other non-menu items are ignored. The item Tag holds its alias
			// string.
			if(!(Sender is ToolStripMenuItem)) return;
			Alias = (String)((ToolStripMenuItem)Sender).Tag;
			Ready = true;
			AL4Form    form        = AL4Form.Parent_form(this);
			// The form is repainted and pending messages are pumped so that the closed menu
			// disappears before the handler runs.
			AL4Form.invalidate_all(form);
			System.Windows.Forms.Application.DoEvents();
			Give_focus_back(form);
			C_Form     Form        = (AL4_project.C_Form)form.AL4Object.Obj;
			Form.Do.M_operation_started(20, Form.hard_link);
				try {
					// F_menu_alias is visible only during the handler. finally resets it to an
					// empty string even when Stop or another exception escapes.
					Form.F_menu_alias = Alias;
					try {
						Form.Do.M_menu_item();
					} finally { Form.F_menu_alias = ""; }
				} catch(Stop s) { }
			Form.Do.M_operation_ended(20);
			form.MenuPanel_to_remove = null;
		}

		public void Item_selected(Object Sender, EventArgs E) {
			if(!(Sender is ToolStripMenuItem)) return;
			Alias = (String)((ToolStripMenuItem)Sender).Tag;
			AL4Form    form        = AL4Form.Parent_form(this);
			C_Form     Form        = (AL4_project.C_Form)form.AL4Object.Obj;
			Form.Do.M_operation_started(20, Form.hard_link);
			try {
				Form.F_menu_alias = Alias;
				try {
					Form.Do.M_selection_change();
				} finally { Form.F_menu_alias = ""; }
			} catch(Stop s) { }
			Form.Do.M_operation_ended(20);
			form.MenuPanel_to_remove = null;
		}
        public void Item_key_up(Object Sender, EventArgs E) {
            // The Tag of the drop-down holds its owner menu item. Only the first selected child
            // raises the selection event.
            ToolStripMenuItem P = (ToolStripMenuItem)((ToolStripDropDown)Sender).Tag;
            foreach (Object X in P.DropDownItems)
                if (X is ToolStripMenuItem) {
                    ToolStripMenuItem z = (ToolStripMenuItem)X;
                    if (!z.Selected) continue;
                    Alias = (String)z.Tag;
                    AL4Form form = AL4Form.Parent_form(this);
                    C_Form Form = (AL4_project.C_Form)form.AL4Object.Obj;
                    Form.Do.M_operation_started(20, Form.hard_link);
                    try
                    {
                        Form.F_menu_alias = Alias;
                        try
                        {
                            Form.Do.M_selection_change();
                        }
                        finally { Form.F_menu_alias = ""; }
                    }
                    catch (Stop s) { }
                    Form.Do.M_operation_ended(20);
                    form.MenuPanel_to_remove = null;
                    break;
                }
        }

		public void MenuObject_Closed(Object Sender, EventArgs E) {
			ToolStripDropDownClosedEventArgs S = (ToolStripDropDownClosedEventArgs)E;
			Ready = true;
			// A click close is already reported by Item_clicked. Any other close, such as Escape
			// or clicking outside, runs the menu event with an empty alias.
			if(S.CloseReason==ToolStripDropDownCloseReason.ItemClicked) return;
			AL4Form    form        = AL4Form.Parent_form(this);
			Give_focus_back(form);
			C_Form     Form        = (AL4_project.C_Form)form.AL4Object.Obj;
			Form.Do.M_operation_started(20, Form.hard_link);
			try {
				Form.F_menu_alias = "";
				Form.Do.M_menu_item();
			} catch(Stop s) { }
			Form.Do.M_operation_ended(20);
		}
	}

	public class TimerPanel: Panel {
		public System.Windows.Forms.Timer TimerObject;
	}

	public class TrayPanel: Panel {
		public NotifyIcon TrayObject;
		public void Form_tray_icon_click(Object Sender, MouseEventArgs E) {
			NotifyIcon I = (NotifyIcon)Sender;
			AL4Form form = AL4Form.Parent_form(this);
			if(form==null) return;

			Point P = Control.MousePosition;
			P = form.PointToClient(P);
			// button_index returns 255 or more for a button it does not map, and that case falls
			// back to button 2.
			if(AL4Form.button_index(E.Button)<255) form.Mouse_button = AL4Form.button_index(E.Button);
			else form.Mouse_button=2;
			// Conversion failures are ignored, so the previous mouse and popup points remain.
			try {
				form.Mouse_point.X = (float)AL4Form.Pixels(P.X);
				form.Mouse_point.Y = (float)AL4Form.Pixels(P.Y);
				form.Popup_point.X = (float)AL4Form.Pixels(P.X);
				form.Popup_point.Y = (float)AL4Form.Pixels(P.Y);
			} catch {}
			C_Form        Form = (AL4_project.C_Form)form.AL4Object.Obj;
			Form.Do.M_operation_started(0, (Ref_obj)I.Tag);
			try {
				Form.Do.M_click();
			} catch(Stop s) { }
			Form.Do.M_operation_ended(0);
		}
	}



	// A handler to screen, it ask the screen for operations on Screen.
	public class Screen_handler: AL4_handler {
		Ref_obj       X_Scr;
		public static DateTime Last_time;
		public Screen_handler(Ref_obj X_Screen) {
			X_Scr = X_Screen;
			Last_time = DateTime.Now;
		}
		public override void Handler() {
			// Only the unnamed, main UI thread pumps messages here. Worker threads, which carry
			// names, return at once.
			if(Thread.CurrentThread.Name!=null) if(Thread.CurrentThread.Name!="") return;
			DateTime          Now_time = DateTime.Now;
            double Diff_time = (Now_time - Last_time).TotalMilliseconds;
			// Checks closer than 20 ms apart are skipped to limit DoEvents overhead. Last_time is
			// updated only on the 2-second branch, so every call after the first 20 ms passes this
			// test until a progress window is shown.
			if(Diff_time < 20) return;

			C_Form            Form     = (AL4_project.C_Form)((AL4_project.C_Screen)X_Scr.Obj).F_Form_operation_.Obj;
			C_Long_operation  OP       = (AL4_project.C_Long_operation)((AL4_project.C_Screen)X_Scr.Obj).F_long_operation_internal.Obj;   // the form's screen is this screen; the NONE form has none

			// After 2 seconds of a stoppable operation, the long-operation form is shown if its
			// window does not exist or is hidden and may be shown.
			if(Form.F_Can_stop_long_operation && Diff_time>2000) { if(!Form.Is_NONE_object) {
				Last_time = Now_time;
				AL4_object         Long = Form.Do.M_Long_operation().Obj;
				if(Long is C_Form) { C_Form Frm = (C_Form)Long; if(Frm.F_Handle>0) {
					AL4Form        form = (AL4Form)AL4Form.All_descriptors[Frm.F_Handle];
					if(form==null || (!form.Visible && OP.Do.M_can_show())) Frm.Do.M_Show();           
				} }

			} }
			// DoEvents lets the cancel button run. Its handler can set F_Cancelled, which is
			// checked right after.
			if(!OP.Is_NONE_object) System.Windows.Forms.Application.DoEvents();
			if(!OP.Is_NONE_object) {
				// The cancel flag is consumed and the operation marked finished. The form is
				// re-enabled before Stop unwinds the running operation, so the interface is usable
				// again.
				if(OP.F_Cancelled) {
					OP.F_Cancelled = false;
					OP.F_Finished  = true;
					AL4Form        form = (AL4Form)AL4Form.All_descriptors[Form.F_Handle];
					if(form!=null) form.Enabled = true;
					throw new Stop("Long operation is cancelled");
				}
			}
		}
	}

}
