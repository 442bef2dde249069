using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AL4_project;

namespace AL4
{
	// Fonts, canvas drawing and bitmaps of AL4Form. A canvas (C_Canvas) draws into the bitmap of
	// its F_Bitmap_ (All_bitmaps[C_Bitmap.F_Handle]); paintboxes draw that way too, into their
	// off-screen buffer. Colours are AL4 ints 0xAABBGGRR (red in the low byte).
	public partial class AL4Form
	{
		//-----------------------------------------------------------------------------
		//				F O N T S
		//-----------------------------------------------------------------------------

		// Face and size come as arguments, the styles from the C_Font itself.
		public static int Do_Create_font(Ref_obj font, string face, double size) {
			C_Font cf = (C_Font)font.Obj;
			FontStyle st = FontStyle.Regular;
			if(cf.F_Bold)      st |= FontStyle.Bold;
			if(cf.F_Italic)    st |= FontStyle.Italic;
			if(cf.F_Underline) st |= FontStyle.Underline;
			if(cf.F_Strikeout) st |= FontStyle.Strikeout;
			FontEx fe = new FontEx();
			fe.Font = new Font(face!="" ? face : "Arial", size>0 ? (float)size : 10f, st);
			fe.Tag  = font;
			return AllocDescriptor(fe);
		}
		public static void Do_Destroy_font(int f) {
			if(f==0) return;
			FontEx fe = descriptor(f) as FontEx;
			ReleaseDescriptor(f);
			if(fe!=null && fe.Font!=null) { fe.Font.Dispose(); fe.Font = null; }
		}

		//-----------------------------------------------------------------------------
		//				C A N V A S
		//-----------------------------------------------------------------------------

		// The canvas descriptor is the canvas itself; drawing finds its target from the C_Canvas.
		public static int Do_Create_bitmap_canvas(Ref_obj canvas, Ref_obj bmp) {
			return AllocDescriptor(canvas);
		}
		// No printer handle is made anywhere in the program, so a printer canvas has no page to draw on.
		public static int Do_Create_printer_canvas(Ref_obj canvas, int printer) {
			return AllocDescriptor(canvas);
		}
		public static void Do_Destroy_canvas(int c) {
			if(c==0) return;
			ReleaseDescriptor(c);
		}

		static Color color(C_Canvas c, int v) {
			int a = c.F_Alpha ? (v>>24) & 0xFF : 0xFF;
			return Color.FromArgb(a, v & 0xFF, (v>>8) & 0xFF, (v>>16) & 0xFF);
		}
		// Canvas units (C_Canvas.F_Units: 0 points, 1 pixels, 2 inches, 3 centimetres; 72 points
		// an inch, as C_Canvas.M_Units_convert counts) to device pixels.
		static float U(C_Canvas c, double v) {
			switch(c.F_Units) {
				case 1: return (float)v;
				case 2: return Points_float(v*72);
				case 3: return Points_float(v/2.54*72);
			}
			return Points_float(v);
		}
		static double from_pixels(C_Canvas c, double px) {
			switch(c.F_Units) {
				case 1: return px;
				case 2: return Pixels(px)/72;
				case 3: return Pixels(px)/72*2.54;
			}
			return Pixels(px);
		}
		static BitmapEx canvas_bitmap(C_Canvas c) {
			if(AL4_system.Is_none(c.F_Bitmap_)) return null;
			return bitmap(((C_Bitmap)c.F_Bitmap_.Obj).F_Handle);
		}
		// Graphics of the canvas target with its transformation, clip and quality; null when it has
		// nothing to draw on (no bitmap, or an indexed one, which GDI+ cannot draw into).
		static Graphics G(Ref_obj canvas) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			Graphics g = null;
			BitmapEx bx = canvas_bitmap(c);
			if(bx!=null) {
				if(bx.Bmp==null || (bx.Bmp.PixelFormat & PixelFormat.Indexed)!=0) return null;
				g = Graphics.FromImage(bx.Bmp);
				if(bx.Transformed && bx.TransMatrix!=null) g.Transform = bx.TransMatrix;
			} else if(!AL4_system.Is_none(c.F_Control_)) {
				Control ctl = descriptor(((C_Control)c.F_Control_.Obj).F_Handle) as Control;
				if(ctl is Scrolled_paintbox) ctl = ((Scrolled_paintbox)ctl).PBox;
				if(ctl==null) return null;
				g = ctl.CreateGraphics();
			}
			if(g==null) return null;
			C_Geometry.St_rect clip = c.F_Clip.Obj as C_Geometry.St_rect;
			if(clip!=null && clip.f_Width>0 && clip.f_Height>0) {
				C_Geometry.St_point loc = (C_Geometry.St_point)clip.f_Loc.Obj;
				g.SetClip(new RectangleF(U(c, loc.f_X), U(c, loc.f_Y), U(c, clip.f_Width), U(c, clip.f_Height)));
			}
			// C_Canvas.Names_E_quality: 0 HIGH, 1 MEDIUM, 2 LOW
			g.SmoothingMode     = c.F_Quality==0 ? SmoothingMode.AntiAlias : (c.F_Quality==1 ? SmoothingMode.HighSpeed : SmoothingMode.None);
			g.TextRenderingHint = c.F_Quality==2 ? TextRenderingHint.SingleBitPerPixel : TextRenderingHint.AntiAlias;
			return g;
		}
		static Pen pen(C_Canvas c) {
			if(c.F_Pen_style==1) return null;   // CLEAR_PEN
			return new Pen(color(c, c.F_Foreground), U(c, c.F_Pen_width));
		}
		static Brush brush(C_Canvas c) {
			Color b = color(c, c.F_Background);
			switch(c.F_Brush) {   // C_Canvas.Names_E_brush_style
				case 0: return new SolidBrush(b);
				case 2: return new HatchBrush(HatchStyle.Horizontal,       b, Color.Transparent);
				case 3: return new HatchBrush(HatchStyle.Vertical,         b, Color.Transparent);
				case 4: return new HatchBrush(HatchStyle.ForwardDiagonal,  b, Color.Transparent);
				case 5: return new HatchBrush(HatchStyle.BackwardDiagonal, b, Color.Transparent);
				case 6: return new HatchBrush(HatchStyle.Cross,            b, Color.Transparent);
				case 7: return new HatchBrush(HatchStyle.DiagonalCross,    b, Color.Transparent);
			}
			return null;   // CLEAR_BRUSH
		}
		static Font font(C_Canvas c) {
			C_Font cf = c.F_Font.Obj as C_Font;
			FontEx fe = (cf==null) ? null : descriptor(cf.F_Handle) as FontEx;
			return (fe==null) ? null : fe.Font;
		}
		static StringFormat text_format() {
			StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
			sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			return sf;
		}
		// Pango under libgdiplus joins letters such as "fi" into one glyph of one advance, GDI+ does
		// not; a zero-width non-joiner between the characters keeps one advance for each.
		static string unjoined(string s) { return Regex.Replace(s, @"(?<=[^\uD800-\uDBFF])(?=[^\uDC00-\uDFFF\p{M}])", "\u200C"); }

		// M_Erase puts the background colour into F_Foreground before it calls this.
		public static void Do_Erase_rect(Ref_obj canvas, double x, double y, double w, double h) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				using(Brush b = new SolidBrush(color(c, c.F_Foreground)))
					g.FillRectangle(b, U(c, x), U(c, y), U(c, w), U(c, h));
			}
		}
		public static void Do_Paint_rect(Ref_obj canvas, double x, double y, double w, double h) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				using(Brush b = brush(c)) if(b!=null) g.FillRectangle(b, U(c, x), U(c, y), U(c, w), U(c, h));
				using(Pen p = pen(c))     if(p!=null) g.DrawRectangle(p, U(c, x), U(c, y), U(c, w), U(c, h));
			}
		}
		public static void Do_Paint_line(Ref_obj canvas, double x1, double y1, double x2, double y2) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				using(Pen p = pen(c)) if(p!=null) g.DrawLine(p, U(c, x1), U(c, y1), U(c, x2), U(c, y2));
			}
		}
		public static void Do_Paint_ellipse(Ref_obj canvas, double x, double y, double w, double h) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				using(Brush b = brush(c)) if(b!=null) g.FillEllipse(b, U(c, x), U(c, y), U(c, w), U(c, h));
				using(Pen p = pen(c))     if(p!=null) g.DrawEllipse(p, U(c, x), U(c, y), U(c, w), U(c, h));
			}
		}
		// From and to are angles in degrees, clockwise on the screen (0 right, 90 down), as the
		// rounded corners of C_Draw_diagram draw them; a sided arc is a pie.
		public static void Do_Paint_arc(Ref_obj canvas, double x, double y, double w, double h, double from, double to, bool sided) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			float sweep = (float)(((to-from)%360+360)%360);
			if(sweep==0) sweep = 360;
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				RectangleF r = new RectangleF(U(c, x), U(c, y), U(c, w), U(c, h));
				if(sided) {
					using(Brush b = brush(c)) if(b!=null) g.FillPie(b, r.X, r.Y, r.Width, r.Height, (float)from, sweep);
					using(Pen p = pen(c))     if(p!=null) g.DrawPie(p, r, (float)from, sweep);
				} else {
					using(Pen p = pen(c))     if(p!=null) g.DrawArc(p, r, (float)from, sweep);
				}
			}
		}
		public static void Do_Paint_poly(Ref_obj canvas, ArrayReal xs, ArrayReal ys, bool closed) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			int n = Math.Min(xs.Count, ys.Count);
			if(n<2) return;
			PointF[] pts = new PointF[n];
			for(int i = 0; i<n; i++) pts[i] = new PointF(U(c, xs.get_real(i)), U(c, ys.get_real(i)));
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				if(closed) {
					using(Brush b = brush(c)) if(b!=null) g.FillPolygon(b, pts);
					using(Pen p = pen(c))     if(p!=null) g.DrawPolygon(p, pts);
				} else {
					using(Pen p = pen(c))     if(p!=null) g.DrawLines(p, pts);
				}
			}
		}
		// Text in F_Foreground with the canvas font, (x,y) its top left; measured the same way.
		public static void Do_Paint_text(Ref_obj canvas, double x, double y, string text) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			Font f = font(c);
			if(f==null) return;
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				using(Brush b = new SolidBrush(color(c, c.F_Foreground)))
				using(StringFormat sf = text_format())
					g.DrawString(unjoined(text), f, b, U(c, x), U(c, y), sf);
			}
		}
		static Bitmap measure_bitmap;
		public static void Do_String_measure(Ref_obj canvas, string s, ArrayReal wh) {
			C_Canvas c = (C_Canvas)canvas.Obj;
			Font f = font(c);
			SizeF size = SizeF.Empty;
			if(f!=null) {
				if(measure_bitmap==null) measure_bitmap = new Bitmap(1, 1);
				using(Graphics g = Graphics.FromImage(measure_bitmap))
				using(StringFormat sf = text_format()) {
					g.TextRenderingHint = TextRenderingHint.AntiAlias;
					size = g.MeasureString(unjoined(s), f, new PointF(0, 0), sf);
				}
			}
			wh.set_real(0, from_pixels(c, size.Width));
			wh.set_real(1, from_pixels(c, size.Height));
		}

		// The transformation belongs to the bitmap of the canvas and applies to what is drawn next.
		static BitmapEx transformable(Ref_obj canvas) {
			BitmapEx bx = canvas_bitmap((C_Canvas)canvas.Obj);
			if(bx!=null && bx.TransMatrix==null) bx.TransMatrix = new Matrix();
			return bx;
		}
		public static void Do_transform_reset(Ref_obj canvas) {
			BitmapEx bx = transformable(canvas);
			if(bx==null) return;
			bx.TransMatrix.Reset();
			bx.Transformed = false;
		}
		public static void Do_transform_offset(Ref_obj canvas, double dx, double dy) {
			BitmapEx bx = transformable(canvas);
			if(bx==null) return;
			C_Canvas c = (C_Canvas)canvas.Obj;
			bx.TransMatrix.Translate(U(c, dx), U(c, dy));
			bx.Transformed = true;
		}
		public static void Do_transform_rotate(Ref_obj canvas, double angle) {
			BitmapEx bx = transformable(canvas);
			if(bx==null) return;
			bx.TransMatrix.Rotate((float)angle);
			bx.Transformed = true;
		}
		public static void Do_transform_scale(Ref_obj canvas, double sx, double sy) {
			BitmapEx bx = transformable(canvas);
			if(bx==null) return;
			bx.TransMatrix.Scale((float)sx, (float)sy);
			bx.Transformed = true;
		}

		// Copies a rectangle of the source canvas's bitmap into the destination canvas (paintbox
		// scrolling copies within one bitmap, so the part is taken out first).
		public static void do_canvas_copy_rect(Ref_obj dst, double xd, double yd, double wd, double hd,
		                                       Ref_obj src, double xs, double ys, double ws, double hs) {
			C_Canvas cd = (C_Canvas)dst.Obj;
			C_Canvas cs = (C_Canvas)src.Obj;
			BitmapEx sb = canvas_bitmap(cs);
			if(sb==null || sb.Bmp==null) return;
			Rectangle sr = Rectangle.Round(new RectangleF(U(cs, xs), U(cs, ys), U(cs, ws), U(cs, hs)));
			sr.Intersect(new Rectangle(0, 0, sb.Bmp.Width, sb.Bmp.Height));
			if(sr.Width<=0 || sr.Height<=0) return;
			RectangleF dr = new RectangleF(U(cd, xd), U(cd, yd), U(cd, wd), U(cd, hd));
			using(Bitmap part = sb.Bmp.Clone(sr, PixelFormat.Format32bppArgb))
			using(Graphics g = G(dst)) {
				if(g==null) return;
				g.DrawImage(part, dr, new RectangleF(0, 0, sr.Width, sr.Height), GraphicsUnit.Pixel);
			}
		}
		// Position and size come in pixels (C_Bitmap.M_Draw and M_Stretch_draw convert them).
		public static void Do_draw_bitmap(int b, Ref_obj canvas, double x, double y, double w, double h) {
			BitmapEx bx = bitmap(b);
			if(bx==null || bx.Bmp==null) return;
			using(Graphics g = G(canvas)) {
				if(g==null) return;
				g.DrawImage(bx.Bmp, new RectangleF((float)x, (float)y, (float)w, (float)h));
			}
		}

		//-----------------------------------------------------------------------------
		//				B I T M A P S
		//-----------------------------------------------------------------------------

		static PixelFormat pixel_format(int bpp) {
			switch(bpp) {
				case 1:  return PixelFormat.Format1bppIndexed;
				case 4:  return PixelFormat.Format4bppIndexed;
				case 8:  return PixelFormat.Format8bppIndexed;
				case 15: return PixelFormat.Format16bppRgb555;
				case 16: return PixelFormat.Format16bppRgb565;
				case 24: return PixelFormat.Format24bppRgb;
			}
			return PixelFormat.Format32bppArgb;   // 32, and 0 (the default)
		}
		// A new bitmap of the C_Bitmap's size.
		public static int Do_Create_bitmap(Ref_obj bmp, int bpp) {
			C_Bitmap cb = (C_Bitmap)bmp.Obj;
			BitmapEx bx = new BitmapEx(pixel_format(bpp), cb.F_Width, cb.F_Height);
			bx.RefBmp = bmp;
			lock(All_bitmaps) {
				All_bitmaps.Add(bx);
				return All_bitmaps.Count-1;
			}
		}
		// The bitmap gets the new size; the old picture stays at the top left.
		public static void Do_Set_bitmap_size(int b, int w, int h) {
			BitmapEx bx = bitmap(b);
			if(bx==null) return;
			Bitmap old = bx.Bmp;
			PixelFormat pf = (old==null) ? PixelFormat.Format32bppArgb : old.PixelFormat;
			Bitmap nb = new Bitmap(Math.Max(w, 1), Math.Max(h, 1), pf);
			if(old!=null && (pf & PixelFormat.Indexed)==0)
				using(Graphics g = Graphics.FromImage(nb)) g.DrawImageUnscaled(old, 0, 0);
			bx.Bmp = nb;
			if(old!=null) old.Dispose();
		}
		public static void Do_Destroy_bitmap(int b) {
			BitmapEx bx = bitmap(b);
			if(bx==null) return;
			All_bitmaps[b] = null;
			if(bx.Bmp!=null) bx.Bmp.Dispose();
			if(bx.Ico!=null) bx.Ico.Dispose();
			bx.Bmp = null;
			bx.Ico = null;
		}
		// The picture of the bitmap is replaced; the C_Bitmap takes its size.
		static void set_picture(BitmapEx bx, Bitmap nb) {
			Bitmap old = bx.Bmp;
			bx.Bmp = nb;
			bx.Bpp = Image.GetPixelFormatSize(nb.PixelFormat);
			if(old!=null && old!=nb) old.Dispose();
			if(bx.RefBmp!=null) {
				((C_Bitmap)bx.RefBmp.Obj.write).F_Width  = nb.Width;
				((C_Bitmap)bx.RefBmp.Obj.write).F_Height = nb.Height;
			}
		}
		static byte[] bytes_of(ArrayByte a) {
			byte[] r = new byte[a.Count];
			a.ToBytes(r, 0, a.Count);
			return r;
		}
		// Decodes BMP, PNG, JPEG, GIF or ICO; div>1 makes it that many times smaller. An animated
		// GIF keeps its frames (and its stream, which GDI+ reads them from).
		public static bool Do_get_bitmap_from_stream(DynAByte buf, int b, int div) {
			BitmapEx bx = bitmap(b);
			if(bx==null) return false;
			Bitmap img;
			try {
				img = new Bitmap(new MemoryStream(bytes_of(buf)));
			} catch(ArgumentException) { return false; }
			Bitmap nb = img;
			if(div>1) {
				nb = new Bitmap(img, Math.Max(1, img.Width/div), Math.Max(1, img.Height/div));
				img.Dispose();
			} else if(!img.RawFormat.Equals(ImageFormat.Gif) && (img.PixelFormat & PixelFormat.Indexed)!=0) {
				nb = new Bitmap(img);   // palette pictures are drawn on, which GDI+ allows only unindexed
				img.Dispose();
			}
			set_picture(bx, nb);
			return true;
		}
		public static void Do_Set_gif_current_frame(int b, int i) {
			BitmapEx bx = bitmap(b);
			if(bx!=null && bx.Bmp!=null) bx.Bmp.SelectActiveFrame(FrameDimension.Time, i);
		}

		static bool save_to_stream(int b, Ref_obj stream, ImageFormat fmt, EncoderParameters ep) {
			BitmapEx bx = bitmap(b);
			if(bx==null || bx.Bmp==null) return false;
			byte[] data;
			using(MemoryStream ms = new MemoryStream()) {
				if(ep!=null) bx.Bmp.Save(ms, jpeg_codec(), ep); else bx.Bmp.Save(ms, fmt);
				data = ms.ToArray();
			}
			DynAByte buf = new DynAByte();
			buf.Capacity = data.Length;
			for(int i = 0; i<data.Length; i++) buf.Add(data[i]);
			return ((C_Stream)stream.Obj).Do.M_Save_bytes(buf)==data.Length;
		}
		static ImageCodecInfo jpeg_codec() {
			foreach(ImageCodecInfo ci in ImageCodecInfo.GetImageEncoders()) if(ci.FormatID==ImageFormat.Jpeg.Guid) return ci;
			return null;
		}
		static EncoderParameters jpeg_quality(int q) {
			EncoderParameters ep = new EncoderParameters(1);
			ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, q)));
			return ep;
		}
		public static bool Do_Save_to_stream_bmp(int b, Ref_obj stream)              { return save_to_stream(b, stream, ImageFormat.Bmp, null); }
		public static bool Do_Save_to_stream_gif(int b, Ref_obj stream)              { return save_to_stream(b, stream, ImageFormat.Gif, null); }
		// GDI+ has no compression setting for PNG; the quality does not change a lossless picture.
		public static bool Do_Save_to_stream_png(int b, Ref_obj stream, int quality) { return save_to_stream(b, stream, ImageFormat.Png, null); }
		public static bool Do_Save_to_stream_jpg(int b, Ref_obj stream, int quality) { return save_to_stream(b, stream, ImageFormat.Jpeg, jpeg_quality(quality)); }

		static bool save_file(int b, string path, ImageFormat fmt, EncoderParameters ep) {
			BitmapEx bx = bitmap(b);
			if(bx==null || bx.Bmp==null) return false;
			try {
				if(ep!=null) bx.Bmp.Save(path, jpeg_codec(), ep); else bx.Bmp.Save(path, fmt);
				return true;
			} catch(Exception) {   // GDI+ reports a path it cannot write as a plain Exception under Mono
				return false;
			}
		}
		public static bool Do_Save_bitmap_bmp(int b, string path)              { return save_file(b, path, ImageFormat.Bmp, null); }
		public static bool Do_Save_bitmap_png(int b, string path)              { return save_file(b, path, ImageFormat.Png, null); }
		public static bool Do_Save_bitmap_gif(int b, string path)              { return save_file(b, path, ImageFormat.Gif, null); }
		public static bool Do_Save_bitmap_jpg(int b, string path, int quality) { return save_file(b, path, ImageFormat.Jpeg, jpeg_quality(quality)); }

		static string format_name(string fmt) { return fmt.Trim().TrimStart('.').ToUpperInvariant(); }
		public static bool Do_Can_load_bitmap_fmt(string fmt) {
			switch(format_name(fmt)) { case "BMP": case "PNG": case "JPG": case "JPEG": case "GIF": case "ICO": return true; }
			return false;
		}
		public static bool Do_Can_save_bitmap_fmt(string fmt) {
			switch(format_name(fmt)) { case "BMP": case "PNG": case "JPG": case "JPEG": case "GIF": return true; }
			return false;
		}

		public static void do_draw_bitmap_rotated_flipped(int target, int source, RotateFlipType t) {
			BitmapEx tb = bitmap(target), sb = bitmap(source);
			if(tb==null || sb==null || sb.Bmp==null) return;
			Bitmap nb = (Bitmap)sb.Bmp.Clone();
			nb.RotateFlip(t);
			set_picture(tb, nb);
		}
		public static void do_Capture_screen_rectangle_to_bitmap(int b, double x, double y) {
			BitmapEx bx = bitmap(b);
			if(bx==null || bx.Bmp==null) return;
			using(Graphics g = Graphics.FromImage(bx.Bmp)) g.CopyFromScreen(Points(x), Points(y), 0, 0, bx.Bmp.Size);
		}
		public static bool Do_get_bitmap_from_clipboard(BitmapEx b) {
			if(b==null || !Clipboard.ContainsImage()) return false;
			Image img = Clipboard.GetImage();
			if(img==null) return false;
			set_picture(b, new Bitmap(img));
			img.Dispose();
			return true;
		}
		public static bool Do_put_bitmap_to_clipboard(BitmapEx b) {
			if(b==null || b.Bmp==null) return false;
			try {
				Clipboard.SetImage(b.Bmp);
				return true;
			} catch(ExternalException) { return false; }
		}
		public static void Do_load_icon(int b, Ref_obj stream) {
			BitmapEx bx = bitmap(b);
			if(bx==null) return;
			C_Stream s = (C_Stream)stream.Obj;
			DynAByte buf = new DynAByte();
			if(!s.Do.M_Load_bytes(buf, AL4_system.RealAsInt(s.Do.M_Size()))) return;
			Icon ico;
			try {
				ico = new Icon(new MemoryStream(bytes_of(buf)));
			} catch(ArgumentException) { return; }
			if(bx.Ico!=null) bx.Ico.Dispose();
			bx.Ico = ico;
			set_picture(bx, ico.ToBitmap());
		}
		// The picture of the cursor file becomes the picture of the bitmap.
		public static void Do_load_cursor(int b, string path) {
			BitmapEx bx = bitmap(b);
			if(bx==null) return;
			using(Cursor cur = new Cursor(path)) {
				Bitmap nb = new Bitmap(Math.Max(cur.Size.Width, 1), Math.Max(cur.Size.Height, 1), PixelFormat.Format32bppArgb);
				using(Graphics g = Graphics.FromImage(nb)) cur.Draw(g, new Rectangle(Point.Empty, cur.Size));
				set_picture(bx, nb);
			}
		}

		// Rows y..y+h of the bitmap as bytes in C_Bitmap_direct.F_Pixels (F_Row_width bytes a row,
		// F_Bpp bits a pixel), read from the picture when asked; written back by the unlock.
		public static void Do_LockBitmapPixels(Ref_obj bmp_direct, int y, int h, bool read) {
			C_Bitmap_direct bd = (C_Bitmap_direct)bmp_direct.Obj;
			BitmapEx bx = bitmap(bd.F_Handle);
			if(bx==null || bx.Bmp==null || h<=0) return;
			bx.LockedBits = bx.Bmp.LockBits(new Rectangle(0, y, bx.Bmp.Width, h), ImageLockMode.ReadWrite, bx.Bmp.PixelFormat);
			int stride = Math.Abs(bx.LockedBits.Stride);
			int size   = stride*h;
			bx.Local_copy_bits = new byte[size];
			bx.Locked_Y = y;
			FixAByte px = new FixAByte(size);
			if(read) {
				Marshal.Copy(bx.LockedBits.Scan0, bx.Local_copy_bits, 0, size);
				for(int i = 0; i<size; i++) px.set_byte(i, bx.Local_copy_bits[i]);
			}
			C_Bitmap_direct w = (C_Bitmap_direct)bmp_direct.Obj.write;
			w.F_Pixels    = px;
			w.F_Row_width = stride;
			w.F_Bpp       = Image.GetPixelFormatSize(bx.Bmp.PixelFormat);
		}
		public static void Do_UnlockBitmapPixels(Ref_obj bmp_direct, bool write) {
			C_Bitmap_direct bd = (C_Bitmap_direct)bmp_direct.Obj;
			BitmapEx bx = bitmap(bd.F_Handle);
			if(bx==null || bx.LockedBits==null) return;
			if(write) {
				int size = Math.Min(bx.Local_copy_bits.Length, bd.F_Pixels.Count);
				bd.F_Pixels.ToBytes(bx.Local_copy_bits, 0, size);
				Marshal.Copy(bx.Local_copy_bits, 0, bx.LockedBits.Scan0, size);
			}
			bx.Bmp.UnlockBits(bx.LockedBits);
			bx.LockedBits      = null;
			bx.Local_copy_bits = null;
			((C_Bitmap_direct)bmp_direct.Obj.write).F_Pixels = new FixAByte(0);
		}
	}
}
