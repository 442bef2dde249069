/*
 * Defines a canvas object that holds drawing state: the target bitmap, control or printer handle,
 * colours, pen, brush, font, units and quality. It exposes those fields to an index-based RTTI
 * layer. The static factories build a canvas with default fields, link its target and then call
 * CONSTRUCT in Methods_C_Canvas, which opens the native handle. init_class_C_Canvas must run
 * before any factory, because each factory starts from NoneObj_C_Canvas.hard_link, and
 * Do_init_fields needs the NONE objects of C_Bitmap, C_Control and C_Font to exist. Static helpers
 * pack and blend 32-bit colours, with red in the low byte and alpha in the top byte, and convert
 * lengths between units by way of points.
 */
using AL4;

namespace AL4_project
{
    /// <summary>
    /// RTTI field indexes 0–14 name the same field in every accessor below; index 14 is the static
    /// DATA table, not an instance field.
    /// </summary>
    public class C_Canvas : AL4_object
    {
        public static int First_localize_item           =	 0;
        /// <summary>
        /// Both stay null until init_class_C_Canvas runs; after that, writes made through the NONE
        /// canvas's write target land on the Dummy canvas.
        /// </summary>
        public static C_Canvas NoneObj_C_Canvas         = null;
        public static C_Canvas DummyObj_C_Canvas        = null;
        /// <summary>
        /// Each Names_E_ array lists an enumeration's quoted display names in value order, so a
        /// stored byte such as F_Units = 3 reads as 'CENTIMETERS'.
        /// </summary>
        public static string[] Names_E_rgba_order       =	 { "'R_G_B'", "'B_G_R'" };
        public static string[] Names_E_system_color     =	 { "'ACTIVE_CAPTION'", "'ACTIVE_GRADIENT'", "'ACTIVE_BORDER'", "'ACTIVE_TEXT'", "'BUTTON'", "'BUTTON_TEXT'", "'BUTTON_HIGHLIGHT'", "'BUTTON_SHADOW'", "'DESKTOP'", "'GRAY_TEXT'", "'HELP'", "'HELP_TEXT'", "'INACTIVE_CAPTION'", "'INACTIVE_GRADIENT'", "'INACTIVE_BORDER'", "'INACTIVE_TEXT'", "'MENU'", "'MENU_TEXT'", "'MENU_HIGHLIGHT'", "'SCROLLBAR'", "'WINDOW'", "'WINDOW_TEXT'", "'WINDOW_FRAME'", "'HIGHLIGHT'", "'HIGHLIGHT_TEXT'" };
        public static string[] Names_E_pen_style        =	 { "'SOLID_PEN'", "'CLEAR_PEN'" };
        public static string[] Names_E_brush_style      =	 { "'SOLID_BRUSH'", "'CLEAR_BRUSH'", "'HORIZONTAL'", "'VERTICAL'", "'DIAGONAL'", "'BDIAGONAL'", "'CROSS'", "'DIAGONAL_CROSS'" };
        /// <summary>
        /// M_Units_convert's switch cases 0–3 follow this order: points, pixels, inches,
        /// centimetres.
        /// </summary>
        public static string[] Names_E_units            =	 { "'POINTS'", "'PIXELS'", "'INCHES'", "'CENTIMETERS'" };
        public static string[] Names_E_quality          =	 { "'HIGH'", "'MEDIUM'", "'LOW'" };
        /// <summary>
        /// Values of F_Brush, F_Units and F_Pen_style and the system colour indexes of
        /// M_System_color, by their position in the Names_E_ arrays above.
        /// </summary>
        public static class enum_CanvBrush { public const byte Clear = 1; }
        public static class enum_CanvUnit { public const byte Pixels = 1; }
        public static class C_Pen_style { public const byte Solid = 0; }
        /// <summary>
        /// 21 is the position of 'WINDOW_TEXT' in Names_E_system_color.
        /// </summary>
        public static class E_System_color { public const byte SysColor_windowtext = 21; }

        public Ref_obj F_Bitmap_; // if none, the canvas if for a control
        public Ref_obj F_Control_; // The control the canvas paints, if any
        /// <summary>
        /// Native canvas handle: it is 0 until CONSTRUCT stores the value from C_AL4_drawing, and
        /// DESTRUCT passes it to M_Destroy_canvas.
        /// </summary>
        public int F_Handle;
        /// <summary>
        /// A nonzero value makes CONSTRUCT open a printer canvas, and this takes priority over any
        /// bitmap or control link.
        /// </summary>
        public int F_Printer_handle;
        /// <summary>
        /// Colours use the M_RGB packing. CONSTRUCT sets this to -16777216, which is 0xFF000000 or
        /// M_RGB(0, 0, 0), and sets F_Background to -1, which is M_RGB(255, 255, 255).
        /// </summary>
        public int F_Foreground;
        /// <summary>
        /// M_Erase copies this value into F_Foreground while it calls M_Erase_rect.
        /// </summary>
        public int F_Background;
        public bool F_Alpha;
        public Ref_obj F_Clip;
        /// <summary>
        /// Do_init_fields leaves this at 0 and CONSTRUCT raises it to 1.
        /// </summary>
        public double F_Pen_width;
        public byte F_Pen_style;
        public byte F_Brush;
        public Ref_obj F_Font;
        /// <summary>
        /// Index into Names_E_units; M_Erase switches it to 0 or 1 for one call and then restores
        /// it.
        /// </summary>
        public byte F_Units;
        public byte F_Quality;

        /// <summary>
        /// The field count of 15 covers indexes 0–14, which every switch below uses.
        /// </summary>
        public override int RTTI_object_type() {return 15;}

        public override int RTTI_object_field_count() {return 15;}

        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                default:  return "";
                case 0: return "Bitmap_";
                case 1: return "Control_";
                case 2: return "Handle";
                case 3: return "Printer_handle";
                case 4: return "Foreground";
                case 5: return "Background";
                case 6: return "Alpha";
                case 7: return "Clip";
                case 8: return "Pen_width";
                case 9: return "Pen_style";
                case 10: return "Brush";
                case 11: return "Font";
                case 12: return "Units";
                case 13: return "Quality";
                case 14: return "DATA";
            }
        }

        /// <summary>
        /// For each field index, What 0–4 selects one attribute. Only index 14 (DATA) returns 1 for
        /// What 1 and 2, and for What 4 it reports DATA.Count. Any index or What without a case
        /// falls through to 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                default: break;
                case 0: switch(What) {case 0: return 16; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 1: switch(What) {case 0: return 12; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 2: switch(What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 3: switch(What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 4: switch(What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 5: switch(What) {case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 6: switch(What) {case 0: return 1; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 7: switch(What) {case 0: return 134; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 8: switch(What) {case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 9: switch(What) {case 0: return 128; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 10: switch(What) {case 0: return 129; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 11: switch(What) {case 0: return 17; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 12: switch(What) {case 0: return 130; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 13: switch(What) {case 0: return 131; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0;}; break;
                case 14: switch(What) {case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count;}; break;
            }
            return 0;
        }

        /// <summary>
        /// Every index yields an empty string, so no canvas field is exposed as text.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                default:  return "";
                case 0: return "";
                case 1: return "";
                case 2: return "";
                case 3: return "";
                case 4: return "";
                case 5: return "";
                case 6: return "";
                case 7: return "";
                case 8: return "";
                case 9: return "";
                case 10: return "";
                case 11: return "";
                case 12: return "";
                case 13: return "";
                case 14: return "";
            }
        }

        /// <summary>
        /// Each setter returns true only when it assigned a field and false for any other index;
        /// Alpha is the one bool field.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                default:  return false;
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: F_Alpha = Value; return true;
                case 7: return false;
                case 8: return false;
                case 9: return false;
                case 10: return false;
                case 11: return false;
                case 12: return false;
                case 13: return false;
                case 14: return false;
            }
        }

        /// <summary>
        /// Outside a checked context, the byte casts keep only the low 8 bits, so 258 stored as
        /// Pen_style becomes 2.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                default:  return false;
                case 0: return false;
                case 1: return false;
                case 2: F_Handle = Value; return true;
                case 3: F_Printer_handle = Value; return true;
                case 4: F_Foreground = Value; return true;
                case 5: F_Background = Value; return true;
                case 6: return false;
                case 7: return false;
                case 8: return false;
                case 9: F_Pen_style = (byte)Value; return true;
                case 10: F_Brush = (byte)Value; return true;
                case 11: return false;
                case 12: F_Units = (byte)Value; return true;
                case 13: F_Quality = (byte)Value; return true;
                case 14: return false;
            }
        }

        /// <summary>
        /// Only Pen_width (index 8) accepts a real.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                default:  return false;
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
                case 8: F_Pen_width = Value; return true;
                case 9: return false;
                case 10: return false;
                case 11: return false;
                case 12: return false;
                case 13: return false;
                case 14: return false;
            }
        }

        /// <summary>
        /// No field accepts a string, so every index returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                default:  return false;
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
                case 8: return false;
                case 9: return false;
                case 10: return false;
                case 11: return false;
                case 12: return false;
                case 13: return false;
                case 14: return false;
            }
        }

        /// <summary>
        /// Typed view of the inherited write target: New points it at the object itself, while
        /// init_class_C_Canvas points the NONE canvas's target at the Dummy canvas.
        /// </summary>
        public C_Canvas Write
        {
            get { return (C_Canvas)write; }
            set { write = value; }
        }

        /// <summary>
        /// Returns the hard link of a canvas with default fields. It does not call CONSTRUCT, so no
        /// native handle exists until a factory such as M_New_canvas runs it.
        /// </summary>
        public static Ref_obj New()
        {
            C_Canvas Result = new C_Canvas();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);

            return Result.hard_link;
        }

        /// <summary>
        /// Each reference field gets its class's NONE object, except F_Clip, which gets a new
        /// rectangle. Those NONE objects must already exist, or reading their hard_link fails.
        /// </summary>
        public static void Do_init_fields(C_Canvas Result)
        {
            Result.F_Bitmap_ = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Result.F_Control_ = C_Control.NoneObj_C_Control.hard_link;
            Result.F_Handle = 0;
            Result.F_Printer_handle = 0;
            Result.F_Foreground = 0;
            Result.F_Background = 0;
            Result.F_Alpha = false;
            Result.F_Clip = C_Geometry.St_rect.New();
            Result.F_Pen_width = 0f;
            Result.F_Pen_style = 0;
            Result.F_Brush = 0;
            Result.F_Font = C_Font.NoneObj_C_Font.hard_link;
            Result.F_Units = 0;
            Result.F_Quality = 0;
        }

        /// <summary>
        /// Like New, but it passes 2 instead of 0 for the hard link and skips Do_init_fields, so
        /// reference fields stay null; init_class_C_Canvas uses it for the NONE and Dummy canvases.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Canvas Result = new C_Canvas();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;

            return Result.hard_link;
        }

        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);

            return Result;
        }

        /// <summary>
        /// Single-entry string table reported as field 14; its Count is what RTTI_object_info_field
        /// returns for What 4.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new string[1] { "" });

        /// <summary>
        /// Must run before any canvas factory. It marks the NONE canvas with a hard-link count of
        /// -1 and Is_NONE_object, redirects its write target to Dummy, and gives both objects a
        /// Noneclass_C_Canvas method set in place of Methods_C_Canvas.
        /// </summary>
        public static void init_class_C_Canvas()
        {
            NoneObj_C_Canvas = (C_Canvas)New_nofields().Obj;
            NoneObj_C_Canvas.hard_link.Count = -1;
            NoneObj_C_Canvas.Is_NONE_object = true;
            DummyObj_C_Canvas = (C_Canvas)New_nofields().Obj;
            NoneObj_C_Canvas.write = DummyObj_C_Canvas;
            NoneObj_C_Canvas.DO = new Noneclass_C_Canvas(NoneObj_C_Canvas);
            DummyObj_C_Canvas.DO = new Noneclass_C_Canvas(DummyObj_C_Canvas);
        }

        public override AL4_object NONE_base_obj() { return null; }
        /// <summary>
        /// Valid only after init_class_C_Canvas has run, since NoneObj_C_Canvas is null before
        /// then.
        /// </summary>
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Canvas.hard_link; }

        /// <summary>
        /// Casts DO, which the constructor sets to a Methods_C_Canvas bound to this object.
        /// </summary>
        public Methods_C_Canvas Do { get { return (Methods_C_Canvas)DO; } }

        public C_Canvas()
        { DO = new Methods_C_Canvas(this); }

        /// <summary>
        /// Argument bundle for C_AL4_drawing.M_Paint_arc: the rectangle f_R, the point f_A and the
        /// f_Sided flag. Methods_C_Canvas.M_Arc fills it with clones of its arguments.
        /// </summary>
        public class St_arc : Structure_any
        {
            public static St_arc NoneObj_St_arc = null;
            public static St_arc DummyObj_St_arc = null;
            public Ref_obj f_R;
            public Ref_obj f_A;
            public bool f_Sided;

            public St_arc() { }

            /// <summary>
            /// The copy gets its own f_R and f_A from Structure_any.Clone instead of sharing them
            /// with this arc.
            /// </summary>
            public override Ref_obj Clone()
            {
                St_arc Result = new St_arc();
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_R = (f_R.Obj as Structure_any).Clone();
                Result.f_A = (f_A.Obj as Structure_any).Clone();
                Result.f_Sided = f_Sided;

                return Result.hard_link;
            }

            public St_arc Write
            {
                get { return (St_arc)write; }
                set { write = value; }
            }

            public static Ref_obj New()
            {
                St_arc Result = new St_arc();
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Do_init_fields(Result);

                return Result.hard_link;
            }

            public static void Do_init_fields(St_arc Result)
            {
                Result.f_R = C_Geometry.St_rect.New();
                Result.f_A = C_Geometry.St_point.New();
                Result.f_Sided = false;
            }

            public static Ref_obj New_nofields()
            {
                St_arc Result = new St_arc();
                Result.hard_link = new Ref_obj(Result, 2);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;

                return Result.hard_link;
            }

            public static Ref_obj New_owned(Ref_obj owner)
            {
                Ref_obj Result = New();
                Result.Obj.Owned_by(owner);

                return Result;
            }

            /// <summary>
            /// Same steps as init_class_C_Canvas, except that no method set is assigned.
            /// </summary>
            public static void init_class_St_arc()
            {
                NoneObj_St_arc = (St_arc)New_nofields().Obj;
                NoneObj_St_arc.hard_link.Count = -1;
                NoneObj_St_arc.Is_NONE_object = true;
                DummyObj_St_arc = (St_arc)New_nofields().Obj;
                NoneObj_St_arc.write = DummyObj_St_arc;
            }

            public override AL4_object NONE_base_obj() { return null; }

            public override Ref_obj NONE_obj_instance() { return NoneObj_St_arc.hard_link; }
        }

        public static byte M_RGBA_order()
        {
            byte Result = 0;
            Result = C_AL4_drawing.M_Get_rgba_order();

            return Result;
        }

        /// <summary>
        /// Each component is reduced with Safe_rest(…, 256), then red goes into bits 0–7, green
        /// into bits 8–15 and blue into bits 16–23, and alpha is forced to 255. Example: M_RGB(255,
        /// 128, 0) = 0xFF + 0x8000 = 0x80FF, and OR with 0xFF000000 gives 0xFF0080FF.
        /// </summary>
        public static int M_RGB(int X_R, int X_G, int X_B)
        {
            int Result = 0;
            Result = AL4_system.Safe_rest(X_R, 256) + AL4_system.ShiftLeft(AL4_system.Safe_rest(X_G, 256), 8) + AL4_system.ShiftLeft(AL4_system.Safe_rest(X_B, 256), 16);
            Result |= unchecked((int)0xFF000000);

            return Result;
        }

        /// <summary>
        /// Scales X_A by 255, moves the result into the top byte and keeps the colour's low 24
        /// bits. X_A = 1 gives alpha 255; only the low 8 bits of the scaled value survive the mask.
        /// </summary>
        public static int M_Replace_alpha(int X_C, double X_A)
        {
            int Result = 0;
            int alpha_int = 0;
            int alpha_ = 0;

            alpha_int = AL4_system.RealAsInt(X_A * 255);
            alpha_ = (AL4_system.ShiftLeft(alpha_int, 24)) & unchecked((int)0xFF000000);
            Result = (X_C & 0x00FFFFFF) | alpha_;

            return Result;
        }

        public static int M_System_color(byte X_System)
        {
            int Result = 0;
            Result = C_AL4_drawing.M_Get_system_color(X_System);

            return Result;
        }

        /// <summary>
        /// Averages two colours per channel without unpacking them. The 0x00FEFEFE mask clears each
        /// channel's low bit, so when the summed value is shifted right once, each carry returns to
        /// its own channel's top bit. The alpha bytes are summed and shifted by 23, which puts
        /// their average in the top byte. Example: red 0xFF mixed with red 0x00 gives (0xFE + 0)
        /// &gt;&gt; 1 = 0x7F.
        /// </summary>
        public static int M_Mix(int X_C1, int X_C2)
        {
            int Result = 0;
            Result = (AL4_system.ShiftRight((X_C1 & 0x00FEFEFE) + (X_C2 & 0x00FEFEFE), 1)) | ((AL4_system.ShiftLeft(((AL4_system.ShiftRight(X_C1, 24)) + (AL4_system.ShiftRight(X_C2, 24))), 23)) & unchecked((int)0xFF000000));

            return Result;
        }

        /// <summary>
        /// X_Percents is X_C1's share and 100 - X_Percents is X_C2's share; each channel is divided
        /// by 100 with Safe_div_int. Example: red 200 and red 0 at 25 give (200*25 + 0*75)/100 =
        /// 50. The channels are OR-ed without masking, so X_Percents should stay within 0–100 to
        /// keep each channel within 0–255.
        /// </summary>
        public static int M_Mix_percents(int X_C1, int X_C2, int X_Percents)
        {
            int Result = 0;
            int r1 = 0;
            int r2 = 0;
            int g1 = 0;
            int g2 = 0;
            int b1 = 0;
            int b2 = 0;
            int a1 = 0;
            int a2 = 0;

            r1 = AL4_system.ShiftRight(X_C1 & 0x000000FF, 0);
            r2 = AL4_system.ShiftRight(X_C2 & 0x000000FF, 0);
            r1 = AL4_system.Safe_div_int(((r1 * X_Percents) + (r2 * (100 - X_Percents))), 100);
            g1 = AL4_system.ShiftRight(X_C1 & 0x0000FF00, 8);
            g2 = AL4_system.ShiftRight(X_C2 & 0x0000FF00, 8);
            g1 = AL4_system.Safe_div_int(((g1 * X_Percents) + (g2 * (100 - X_Percents))), 100);
            b1 = AL4_system.ShiftRight(X_C1 & 0x00FF0000, 16);
            b2 = AL4_system.ShiftRight(X_C2 & 0x00FF0000, 16);
            b1 = AL4_system.Safe_div_int(((b1 * X_Percents) + (b2 * (100 - X_Percents))), 100);
            a1 = AL4_system.ShiftRight(X_C1 & unchecked((int)0xFF000000), 24);
            a2 = AL4_system.ShiftRight(X_C2 & unchecked((int)0xFF000000), 24);
            a1 = AL4_system.Safe_div_int(((a1 * X_Percents) + (a2 * (100 - X_Percents))), 100);
            Result = r1 | (AL4_system.ShiftLeft(g1, 8)) | (AL4_system.ShiftLeft(b1, 16)) | (AL4_system.ShiftLeft(a1, 24));

            return Result;
        }

        // Converts from units to other
        public static double M_Units_convert(byte X_Dest, byte X_Source, double X_Value)
        {
            double Result = 0d;
            double pix = 0f;

            // Equal units return the value as given, so a pixel-to-pixel call skips the
            // whole-pixel conversion below.
            if (X_Dest == X_Source)
            {
                Result = X_Value;
                return Result;
            }

            // Each source case turns the value into points, and each destination case turns points
            // into the target unit. An unknown source code converts from 0, and an unknown
            // destination returns 0. Example: 2.54 cm → 2.54/2.54*72 = 72 points → 72/72 = 1 inch.
            switch(X_Source)
            {
                case 0: pix = X_Value; break; // Converting from Points
                case 1: pix = M_Pixels_to_points(X_Value); break; // Converting from Pixels
                case 2: pix = X_Value * 72; break; // Converting from Inches
                case 3: pix = (AL4_system.Safe_div(X_Value, 2.54)) * 72; break; // Converting from Centimeters
            }

            switch(X_Dest)
            {
                case 0: Result = pix; break; // Converting to Points
                // M_Points_to_pixels returns an int, so any fraction of a pixel result is lost.
                case 1: Result = M_Points_to_pixels(pix); break; // Converting to Pixels
                case 2: Result = pix / 72; break; // Converting to Inches
                case 3: Result = (pix / 72) * 2.54; break; // Converting to Centimeters
            }

            return Result;
        }

        // Converting points to pixels
        public static int M_Points_to_pixels(double X_P)
        {
            int Result = 0;
            Result = C_AL4_form.M_Points(X_P);

            return Result;
        }

        // Converting pixels to points
        public static double M_Pixels_to_points(double X_P)
        {
            int pixels = 0;
            double Result = 0d;

            // The input becomes an int through RealAsInt before C_AL4_form.M_Pixels sees it, so
            // its fractional part does not reach the conversion.
            pixels = AL4_system.RealAsInt(X_P);
            Result = C_AL4_form.M_Pixels(pixels);

            return Result;
        }

        // Create a bitmap canvas
        public static Ref_obj M_New_canvas(Ref_obj X_B)
        {
            // Starts from the NONE canvas and swaps in a new one. The target links are written
            // before CONSTRUCT because CONSTRUCT reads them to choose the kind of native canvas;
            // here, with no printer handle, it takes the bitmap branch.
            Ref_obj Result = C_Canvas.NoneObj_C_Canvas.hard_link;
            AL4_object.Object_assign_hard(ref Result, C_Canvas.New().Obj);
            // The bitmap and control are linked with Object_assign_weak, while F_Font and F_Clip
            // are assigned hard.
            AL4_object.Object_assign_weak(ref (Result.Obj.write as C_Canvas).F_Bitmap_, X_B.Obj);
            AL4_object.Object_assign_weak(ref (Result.Obj.write as C_Canvas).F_Control_, C_Control.NoneObj_C_Control.hard_link.Obj);
            (Result.Obj as C_Canvas).Do.CONSTRUCT();

            return Result;
        }

        // Create a paint canvas of a control
        public static Ref_obj M_New_paint_canvas(Ref_obj X_C)
        {
            // The bitmap stays NONE, so CONSTRUCT falls through to its control branch with X_C.
            Ref_obj Result = C_Canvas.NoneObj_C_Canvas.hard_link;
            AL4_object.Object_assign_hard(ref Result, C_Canvas.New().Obj);
            AL4_object.Object_assign_weak(ref (Result.Obj.write as C_Canvas).F_Bitmap_, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
            AL4_object.Object_assign_weak(ref (Result.Obj.write as C_Canvas).F_Control_, X_C.Obj);
            (Result.Obj as C_Canvas).Do.CONSTRUCT();

            return Result;
        }

        // Create a printer canvas
        public static Ref_obj M_New_print_canvas(int X_H)
        {
            // The printer handle must be stored before CONSTRUCT, which checks it first; an X_H of
            // 0 would fall through to the control branch with a NONE control.
            Ref_obj Result = C_Canvas.NoneObj_C_Canvas.hard_link;
            AL4_object.Object_assign_hard(ref Result, C_Canvas.New().Obj);
            AL4_object.Object_assign_weak(ref (Result.Obj.write as C_Canvas).F_Bitmap_, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
            AL4_object.Object_assign_weak(ref (Result.Obj.write as C_Canvas).F_Control_, C_Control.NoneObj_C_Control.hard_link.Obj);
            (Result.Obj.write as C_Canvas).F_Printer_handle = X_H;
            (Result.Obj as C_Canvas).Do.CONSTRUCT();

            return Result;
        }
    }
}
