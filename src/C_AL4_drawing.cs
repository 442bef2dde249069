/*
 * Bridges the AL4 runtime's drawing calls to Windows Forms and GDI+. Most methods take an integer
 * handle, which indexes AL4Form.All_descriptors for paint boxes or AL4Form.All_bitmaps for
 * bitmaps, or a Ref_obj wrapper. The wrapper methods unpack rectangle, point or arc records into
 * plain doubles and pass them to a matching M_do_ or AL4Form routine, which does the native work.
 * Stream loaders read the whole stream into a byte buffer and hand it to one shared decoder. The
 * class also carries the runtime type plumbing: a type id, one reported field, factory methods,
 * and NONE and dummy singletons that init_class_C_AL4_drawing must create before NONE_obj_instance
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using AL4;

namespace AL4_project
{
   using St_rect = C_Geometry.St_rect;
   using St_point = C_Geometry.St_point;
   using St_arc = C_Canvas.St_arc;

   /// <summary>
   /// Holds almost no instance state; nearly everything is static and works on handles, so
   /// instances exist mainly to satisfy the AL4 object model through the factories and NONE
   /// singleton below.
   /// </summary>
   public class C_AL4_drawing : AL4_object 
   {
     /// <summary>
     /// Set to 0 by the static constructor; it hides the base class member of the same name.
     /// </summary>
     new static public int First_localize_item;
     /// <summary>
     /// Created by init_class_C_AL4_drawing; it stays null until then, so NONE_obj_instance must
     /// not be called before class initialisation.
     /// </summary>
     new static public C_AL4_drawing NoneObj_C_AL4_drawing;
     /// <summary>
     /// Receives writes aimed at the NONE object, because init_class_C_AL4_drawing points the NONE
     /// object's write reference here.
     /// </summary>
     new static public C_AL4_drawing DummyObj_C_AL4_drawing;
     /// <summary>
     /// The one field that the RTTI methods describe, as index 0; the static constructor sets it to
     /// a one-element array holding an empty string.
     /// </summary>
     static public FixAStr DATA;
     
     /// <summary>
     /// Fixed type id for this class, as reported to the runtime type system.
     /// </summary>
     override public int RTTI_object_type() {
       return 62;
     } // RTTI_object_type
     
     /// <summary>
     /// Matches the single case handled in RTTI_object_field_name and RTTI_object_info_field.
     /// </summary>
     override public int RTTI_object_field_count() {
       return 1;
     } // RT.I_object_field_count
     
     /// <summary>
     /// Any index other than 0 falls through to the empty string.
     /// </summary>
     override public string RTTI_object_field_name(int index) {
       int Index=index;
       switch (Index) {
       case 0:
         return "DATA"; 
       } // switch
       return "";
     } // RTTI_object_field_name
     
     /// <summary>
     /// What selects the attribute: 0 gives the type code, 1 to 3 give the array, fixed and dynamic
     /// flags, and 4 gives the element count read live from DATA. Any other index or What value
     /// returns 0.
     /// </summary>
     override public int RTTI_object_info_field(int index,
      int What) {
       int Index=index;
       switch (Index) {
       case 0:
         switch (What) {
         case 0:
            return 5; // String
         case 1:
            return 1; // Is_array
         case 2:
            return 1; // Is_fixed
         case 3:
            return 1; // Is_dynamic
         case 4:
            // With the static constructor's one-element array this returns 1.
            return DATA.Count;
         } // switch
         break;
       } // switch
       return 0;
     } // RT.I_object_info_field
     
     /// <summary>
     /// Returns an empty string for every index and element, whatever DATA holds.
     /// </summary>
     override public string RTTI_object_get_string(int index,
      int Index_in_array) {
       int Index=index;
       switch (Index) {
       case 0:
         return "";
       } // switch
       return "";
     } // RTTI_object_get_string
     
     /// <summary>
     /// Every setter returns false for every index, so no field can be changed through RTTI.
     /// </summary>
     override public bool RTTI_object_set_bool(int index,
      bool Value,
      int Index_in_array) {
       int Index=index;
       switch (Index) {
       case 0: return false;
       } // switch
       return false;
     } // RTTI_object_set_bool
     
     override public bool RTTI_object_set_int(int index,
      int Value,
      int Index_in_array) {
       int Index=index;
       switch (Index) {
       case 0: return false;
       } // switch
       return false;
     } // RTTI_object_set_int
     
     override public bool RTTI_object_set_real(int index,
      double Value,
      int Index_in_array) {
       int Index=index;
       switch (Index) {
       case 0: return false;
       } // switch
       return false;
     } // RTTI_object_set_real
     
     override public bool RTTI_object_set_string(int index,
      string Value,
      int Index_in_array) {
       int Index=index;
       switch (Index) {
       case 0: return false;
       } // switch
       return false;
     } // RTTI_object_set_string
     
     /// <summary>
     /// Casts the base write reference back to this class. For the NONE object it yields
     /// DummyObj_C_AL4_drawing, not the NONE object.
     /// </summary>
     new public C_AL4_drawing Write {
       get { return (C_AL4_drawing) write;}
       set { write = value;}
     } // Write
     
     /// <summary>
     /// The hard link is built with kind 0 and the weak link with kind 1, Write points back at the
     /// object itself, and Do_init_fields runs before the hard link is handed back to the caller.
     /// </summary>
     static new public Ref_obj New() {
       C_AL4_drawing Result;
       Result = new C_AL4_drawing();
       Result.hard_link = new Ref_obj(Result, 0);
       Result.weak_link = new Ref_obj(Result, 1);
       Result.Write = Result;
       Do_init_fields(Result);
       return Result.hard_link;
     }
     
     /// <summary>
     /// There are no instance fields to initialise, so the body is empty.
     /// </summary>
     new static public void  Do_init_fields(C_AL4_drawing Result) {
     }
     
     /// <summary>
     /// Same as New except that the hard link uses kind 2 and Do_init_fields is skipped;
     /// init_class_C_AL4_drawing builds both singletons through this path.
     /// </summary>
     static new public Ref_obj New_nofields() {
       C_AL4_drawing Result;
       Result = new C_AL4_drawing();
       Result.hard_link = new Ref_obj(Result, 2);
       Result.weak_link = new Ref_obj(Result, 1);
       Result.Write = Result;
       return Result.hard_link;
     }
     
     /// <summary>
     /// Builds through New, then hands the object to owner through Owned_by before returning its
     /// hard link.
     /// </summary>
     static new public Ref_obj New_owned(Ref_obj owner) {
       Ref_obj Result;
       Result = New();
       Result.Obj.Owned_by(owner);
       return Result;
     }
     
     /// <summary>
     /// Must run once before the singletons are used. The NONE object's hard link count is set to
     /// -1, its write reference is redirected to the dummy object, and both singletons replace the
     /// Methods_ dispatcher set by the constructor with a Noneclass_ one.
     /// </summary>
     static new public void init_class_C_AL4_drawing() {
       NoneObj_C_AL4_drawing = (C_AL4_drawing) New_nofields().Obj;         
       NoneObj_C_AL4_drawing.hard_link.Count = -1;
       NoneObj_C_AL4_drawing.Is_NONE_object = true;
       DummyObj_C_AL4_drawing = (C_AL4_drawing) New_nofields().Obj;         
       NoneObj_C_AL4_drawing.write = DummyObj_C_AL4_drawing;
       NoneObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(NoneObj_C_AL4_drawing);
       DummyObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(DummyObj_C_AL4_drawing);
     }
     
     /// <summary>
     /// Returns null, so no base NONE object is reported for this class.
     /// </summary>
     override public AL4_object NONE_base_obj() {
       return null;
     }
     
     /// <summary>
     /// Hands out the shared NONE singleton's hard link instead of creating a new object.
     /// </summary>
     override public Ref_obj NONE_obj_instance() {
       return NoneObj_C_AL4_drawing.hard_link; 
     }
     
     
     /// <summary>
     /// Typed view of DO; it throws an invalid cast for the singletons, whose DO is replaced by a
     /// Noneclass_ instance in init_class_C_AL4_drawing.
     /// </summary>
     new  public Methods_C_AL4_drawing Do {  get { return (Methods_C_AL4_drawing) DO;}}
     
     /// <summary>
     /// Each ordinary instance gets its own method dispatcher bound to itself.
     /// </summary>
     public C_AL4_drawing() {
       DO = new Methods_C_AL4_drawing(this);
     }
     
     /// <summary>
     /// Runs before any static member is used, so DATA exists before RTTI_object_info_field reads
     /// its Count.
     /// </summary>
     static C_AL4_drawing() {
       First_localize_item = 0;
       DATA = new FixAStr(new string[] { "" });
     }
     
     #region Code
     #region AL4
 
     /// <summary>
     /// X_C is an index into a fixed list of 25 system colours, 0 to 24. Any other value leaves
     /// Result at 0, which the swap below turns into 0xFF000000, opaque black.
     /// </summary>
     static public int M_Get_system_color(byte X_C) {
       int Result=0;
       // Returns inverted as RGB,
       // but formatted as AARRGGBB with AA=FF by AL4.
       switch (X_C) {
       case 0: 
         Result = SystemColors.ActiveCaption.ToArgb();
         break;
       case 1: 
         Result = SystemColors.GradientActiveCaption.ToArgb();
         break;
       case 2: 
         Result = SystemColors.ActiveBorder.ToArgb();
         break;
       case 3: 
         Result = SystemColors.ActiveCaptionText.ToArgb();
         break;
       case 4: 
         Result = SystemColors.Control.ToArgb();
         break;
       case 5: 
         Result = SystemColors.ControlText.ToArgb();
         break;
       case 6: 
         Result = SystemColors.ControlLightLight.ToArgb();
         break;
       case 7: 
         Result = SystemColors.ControlDark.ToArgb();
         break;
       case 8: 
         Result = SystemColors.Desktop.ToArgb();
         break;
       case 9: 
         Result = SystemColors.GrayText.ToArgb();
         break;
       case 10: 
         Result = SystemColors.Info.ToArgb();
         break;
       case 11: 
         Result = SystemColors.InfoText.ToArgb();
         break;
       case 12: 
         Result = SystemColors.InactiveCaption.ToArgb();
         break;
       case 13: 
         Result = SystemColors.GradientInactiveCaption.ToArgb();
         break;
       case 14: 
         Result = SystemColors.InactiveBorder.ToArgb();
         break;
       case 15: 
         Result = SystemColors.InactiveCaptionText.ToArgb();
         break;
       case 16: 
         Result = SystemColors.Menu.ToArgb();
         break;
       case 17: 
         Result = SystemColors.MenuText.ToArgb();
         break;
       case 18: 
         Result = SystemColors.MenuHighlight.ToArgb();
         break;
       case 19: 
         Result = SystemColors.ScrollBar.ToArgb();
         break;
       case 20: 
         Result = SystemColors.Window.ToArgb();
         break;
       case 21: 
         Result = SystemColors.WindowText.ToArgb();
         break;
       case 22: 
         Result = SystemColors.WindowFrame.ToArgb();
         break;
       case 23: 
         Result = SystemColors.Highlight.ToArgb();
         break;
       case 24: 
         Result = SystemColors.HighlightText.ToArgb();
         break;
       } // switch
       // ToArgb gives 0xAARRGGBB. The low byte moves up to bits 16 to 23, bits 16 to 23 move down
       // to the low byte, green stays, and alpha is forced to FF. For example 0xFF336699 becomes
       // 0xFF996633.
       Result = (int) (((Result & 0xFF) << 16) |       // Swap R and B.
                        (Result & 0xFF0000) >> 16 |
                        Result & 0xFF00 |
                        0xFF000000);
       return Result;
     } // M_Get_system_color

     /// <summary>
     /// Returns 0 on every call.
     /// </summary>
     static public byte M_Get_rgba_order() {
       byte Result=0;
       // This is for REAL native canvas, as opposed to the RGBA used
       // internally by AL4: not applicable to .NET or Microsoft Windows.
       Result = 0;
       return Result;
     } // M_Get_rgba_order

     /// <summary>
     /// The option string is checked case-sensitively: "V" and "H" ask for vertical and horizontal
     /// scroll bars, and "F" sets the focus flag. The form handle is taken from the form that owns
     /// the control in X_P.
     /// </summary>
     static public int M_Create_paint_box(Ref_obj X_P,
      string X_Scroll
      ) {
       int Result=0;
       int F=0; // Form window handle.
       F = ((C_Form) ((C_Control) X_P.Obj).F_Form_.Obj).F_Handle;
       // Passes X_Calls_paint as true; M_Create_scene_2D is the same call with false.
       Result = M_do_Create_paint_box(F,
                             X_P,
                             X_Scroll.Contains("V"),
                             X_Scroll.Contains("H"),
                             X_Scroll.Contains("F"),
                             true);
       return Result;                      
     } // M_Create_paint_box

     /// <summary>
     /// Forwards every flag unchanged, and the handle AL4Form returns becomes the paint box handle
     /// used by the other paint box methods.
     /// </summary>
     static public  int M_do_Create_paint_box(int      X_Form,
                                      Ref_obj X_P,
                                      bool   X_Vert,
                                      bool   X_Hor,
                                      bool   X_Focus,
                                      bool   X_Calls_paint) {
       int Result=0;
       Result = AL4Form.Do_Create_paintbox(X_Form,
                                              X_P,
                                              X_Vert,
                                              X_Hor,
                                              X_Focus,
                                              X_Calls_paint);
       return Result;                      

               
     } // M_do_Create_paint_box

     /// <summary>
     /// Option letters are read exactly as in M_Create_paint_box; only the last argument differs.
     /// </summary>
     static public int M_Create_scene_2D(Ref_obj X_P,
       string X_Options
       ) {
       int Result=0;
       int F=0; // Form window handle.
       F = ((C_Form) ((C_Control) X_P.Obj).F_Form_.Obj).F_Handle;
       Result = M_do_Create_paint_box(F,
                             X_P,
                             X_Options.Contains("V"),
                             X_Options.Contains("H"),
                             X_Options.Contains("F"),
                             false);
       return Result;                      
     } // M_Create_scene_2D

     /// <summary>
     /// Reads the location, width and height out of the rectangle record and passes them to
     /// M_do_Invalidate.
     /// </summary>
     static public void M_Invalidate_paintbox(int X_H,
      Ref_obj X_R
      ) {
       M_do_Invalidate(X_H,
             ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_X,
             ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_Y,
             ((St_rect) X_R.Obj).f_Width,
             ((St_rect) X_R.Obj).f_Height
             );
     } // M_Invalidate_paintbox

     /// <summary>
     /// Handle 0 returns at once. Otherwise the rectangle is converted with AL4Form.Points_float,
     /// grown by one unit on every side, and truncated to whole numbers before the box is
     /// invalidated.
     /// </summary>
     static public void M_do_Invalidate(int X_PB,
       double X_X,
       double X_Y,
       double X_W,
       double X_H
       ) {
       Scrolled_paintbox PB;
       RectangleF Rect;
       if (X_PB == 0) return;
       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_PB];
       Rect = new RectangleF(
                    AL4Form.Points_float(X_X),
                    AL4Form.Points_float(X_Y),
                    AL4Form.Points_float(X_W),
                    AL4Form.Points_float(X_H)
                    );
       // Inflate(1, 1) moves X and Y back by 1 and adds 2 to width and height, so a rectangle (10,
       // 20, 30, 40) becomes (9, 19, 32, 42) before truncation.
       Rect.Inflate(1, 1);
       PB.PBox.Invalidate(new Rectangle(
                    (int) Rect.X,
                    (int) Rect.Y,
                    (int) Rect.Width,
                    (int) Rect.Height
                                ));

     } // M_do_Invalidate






     /// <summary>
     /// Forwards the total content size and the per-row and per-line step sizes to AL4Form, which
     /// sizes the paint box's content area.
     /// </summary>
     static public void M_Set_paintbox_content_area(int X_P,
       double X_W,
       double X_H,
       double X_Row_w,
       double X_Line_h
       ) {
       AL4Form.Do_set_content_area_size(X_P, X_W, X_H, X_Row_w, X_Line_h);
     } // M_Set_paintbox_content_area

     /// <summary>
     /// Looks up the descriptor directly and converts the inner box width with AL4Form.Pixels;
     /// there is no zero-handle check here.
     /// </summary>
     static public double  M_Paintbox_client_width(int X_P) {
       double Result=0;
       Scrolled_paintbox PB;

       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_P];
       Result = AL4Form.Pixels(PB.PBox.Width);
       return Result;

     } // M_Paintbox_client_width

     /// <summary>
     /// Same lookup and conversion as the width function, using the inner box height.
     /// </summary>
     static public double M_Paintbox_client_height(int X_P) {
       double Result=0;
       Scrolled_paintbox PB;

       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_P];
       Result = AL4Form.Pixels(PB.PBox.Height);
       return Result;
     } // M_Paintbox_client_height

     static public void M_Set_paint_lines_line_height(int X_P,
       double X_H
       ) {
       AL4Form.Do_set_paint_lines_line_height(X_P, X_H);
     } // M_Set_paint_lines_line_height

     /// <summary>
     /// Returns 0 for handle 0 and for a paint box created without a horizontal bar.
     /// </summary>
     static public double M_Get_hscroll_height(int X_H) {
       double Result=0;
       Scrolled_paintbox PB;

       if (X_H == 0) return Result;
       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_H];
       if (PB.HBar != null) {
         Result = AL4Form.Pixels(PB.HBar.Height);
       }
       return Result;
     } // M_Get_hscroll_height

     /// <summary>
     /// Returns 0 for handle 0 and for a paint box created without a vertical bar.
     /// </summary>
     static public double M_Get_vscroll_width(int X_H) {
       double Result=0;
       Scrolled_paintbox PB;

       if (X_H == 0) return Result;
       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_H];
       if (PB.VBar != null) {
         Result = AL4Form.Pixels(PB.VBar.Width);
       }
       return Result;
     } // M_Get_vscroll_width

     /// <summary>
     /// X_What is lower-cased, so "V" and "v" both match. When it names both axes the vertical bar
     /// is used whenever one exists.
     /// </summary>
     static public double M_Get_scroll_position(int X_H,
       string X_What
       ) {
       bool F_V = false;
       bool F_H = false;
       double Result=0;
       Scrolled_paintbox PB;
       if (X_H == 0) return Result;
       F_V = C_String_functions.M_Lower(X_What).Contains("v");
       F_H = C_String_functions.M_Lower(X_What).Contains("h");
       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_H];
       if (F_V && PB.VBar != null) {
         // Bar steps are converted to content units. For example a bar value of 5 with a line
         // height of 12 and coeff_vert of 2 gives 120.
         Result = PB.VBar.Value * PB.line_height * PB.coeff_vert;
       } else if (F_H && PB.HBar != null) {
         // With coeff_horz at most 1 the bar value is returned as it is; otherwise it is scaled as
         // on the vertical axis.
         if (PB.coeff_horz <= 1) Result = PB.HBar.Value;
         else Result = PB.HBar.Value * PB.row_width * PB.coeff_horz;
       }
       return Result;

     } // M_Get_scroll_position

     /// <summary>
     /// Reverses the getter's scaling and rounds to a bar step. A result outside the bar's Minimum
     /// to Maximum range is dropped silently, and the bar keeps its old value.
     /// </summary>
     static public void M_Set_scroll_position(int X_H,
       string X_What,
       double X_Value
       ) {
       bool F_V = false;
       bool F_H = false;
       int A=0;
       Scrolled_paintbox PB;
       if (X_H == 0) return;
       F_V = C_String_functions.M_Lower(X_What).Contains("v");
       F_H = C_String_functions.M_Lower(X_What).Contains("h");
       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_H];
       if (F_V && PB.VBar != null) {
         // Math.Round rounds halves to even. For example 120 with line height 12, coeff_vert 2 and
         // Minimum 0 gives 5, and an exact 2.5 becomes 2.
         A = (int) Math.Round(PB.VBar.Minimum + X_Value / PB.line_height / PB.coeff_vert);
         if (A >= PB.VBar.Minimum &&
             A <= PB.VBar.Maximum) PB.VBar.Value = A;
       } else if (F_H && PB.HBar != null) {
         // With a coefficient of at most 1 the offset is the bar value itself, as in the getter;
         // otherwise it is divided by row width and coefficient.
         if (PB.coeff_horz <= 1) A = (int) Math.Round(X_Value);
         else A = (int) Math.Round(PB.HBar.Minimum + X_Value / PB.row_width / PB.coeff_horz);
         // Uses the same range check as the vertical branch.
         if (A >= PB.HBar.Minimum &&
             A <= PB.HBar.Maximum) PB.HBar.Value = A;
       }

     } // M_Set_scroll_position

     /// <summary>
     /// Passes the handle through to AL4Form with no zero check.
     /// </summary>
     static public void M_Invalidate_picture(int X_H) {
       AL4Form.Do_Invalidate_picture(X_H);
     } // M_Invalidate_picture

     /// <summary>
     /// X_Bpp is the requested bits per pixel; the handle AL4Form returns indexes
     /// AL4Form.All_bitmaps.
     /// </summary>
     static public int M_Create_bitmap(Ref_obj X_B,
       int X_Bpp
       ) {
       int Result=0;
       Result = AL4Form.Do_Create_bitmap(
                                X_B,
                                X_Bpp
                                );
       return Result;

     } // M_Create_bitmap

     /// <summary>
     /// Handles of 0 or below return 0; otherwise the depth is read from the stored bitmap entry.
     /// </summary>
     static public int M_Get_bitmap_depth(int X_B) {
       int Result=0;
       BitmapEx B;
       if (X_B <= 0) return Result;
       B = AL4Form.All_bitmaps[X_B];
       Result = B.Bpp;
       return Result;

     } // M_Get_bitmap_depth

     /// <summary>
     /// Handles of 0 or below are ignored.
     /// </summary>
     static public void M_Set_bitmap_size(int X_B,
       int X_W,
       int X_H
       ) {
       if (X_B <= 0) return;
       AL4Form.Do_Set_bitmap_size(
                    X_B,
                    X_W,
                    X_H
                    );

     } // M_Set_bitmap_size

     /// <summary>
     /// S starts as the NONE file stream's hard link. The opened stream is assigned without raising
     /// its count, and finally drops one hard reference, so the stream is released even when
     /// decoding throws.
     /// </summary>
     static public void M_Load_bitmap_native(int    X_B,
      string X_Path
      ) {
      Ref_obj S = C_File_stream.NoneObj_C_File_stream.hard_link;
      try {
        Object_assign_hard_noincref(ref S,
                      C_File_stream.M_Read_file_stream(
                          X_Path
                          ).Obj
                      );
        M_Get_bitmap_from_stream(S, X_B);
      } finally {
        // Ordinary try-final handling. Stop freeing up.
        S.Ref_dec_hard();
      }
     } // M_Load_bitmap_native

     /// <summary>
     /// Reads exactly M_Size() bytes, converted to int through RealAsInt, into a fresh buffer. If
     /// M_Load_bytes fails, false is returned without decoding; otherwise AL4Form decodes the
     /// buffer into bitmap X_B with divisor 1.
     /// </summary>
     static public bool M_Get_bitmap_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       DynAByte Buf = new DynAByte();
       bool Result=false;
       try {
         // The buffer is newly created, so this just makes sure it starts empty before the load.
         Buf.Delete_range(0, int.MaxValue);
         if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(
             Buf,
             AL4_system.RealAsInt(((C_Stream) X_Source.Obj).Do.M_Size())
                    )) {
           return Result;
         } // if
         Result = AL4Form.Do_get_bitmap_from_stream(
                                    Buf,
                                    X_B,
                                    1
                                    );
         return Result;
       } finally {
         // Runs on both the early and the normal return, emptying the buffer.
         Buf.Clear();
       }
     } // M_Get_bitmap_from_stream

     /// <summary>
     /// Same steps as M_Get_bitmap_from_stream. The format is not passed to the decoder, which
     /// works from the bytes alone.
     /// </summary>
     static public bool M_Get_jpeg_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       DynAByte Buf = new DynAByte();
       bool Result=false;
       try {
         Buf.Delete_range(0, int.MaxValue);
         if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(
             Buf,
             AL4_system.RealAsInt(((C_Stream) X_Source.Obj).Do.M_Size())
                    )) {
           return Result;
         } // if
         Result = AL4Form.Do_get_bitmap_from_stream(
                                    Buf,
                                    X_B,
                                    1
                                    );
         return Result;
       } finally {
         Buf.Clear();
       }
     } // M_Get_jpeg_from_stream

     /// <summary>
     /// Like M_Get_jpeg_from_stream, but passes X_Div to the decoder instead of 1.
     /// </summary>
     static public bool M_Get_jpeg_from_stream_ex(Ref_obj X_Source,
       int X_B,
       int X_Div
       ) {
       DynAByte Buf = new DynAByte();
       bool Result=false;
       try {
         Buf.Delete_range(0, int.MaxValue);
         if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(
             Buf,
             AL4_system.RealAsInt(((C_Stream) X_Source.Obj).Do.M_Size())
                    )) {
           return Result;
         } // if
         Result = AL4Form.Do_get_bitmap_from_stream(
                                    Buf,
                                    X_B,
                                    X_Div
                                    );
         return Result;
       } finally {
         Buf.Clear();
       }
     } // M_Get_jpeg_from_stream_ex

     /// <summary>
     /// Same body as the JPEG reader; the decoder gets the same bytes and divisor 1.
     /// </summary>
     static public bool M_Get_png_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       DynAByte Buf = new DynAByte();
       bool Result=false;
       try {
         Buf.Delete_range(0, int.MaxValue);
         if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(
             Buf,
             AL4_system.RealAsInt(((C_Stream) X_Source.Obj).Do.M_Size())
                    )) {
           return Result;
         } // if
         Result = AL4Form.Do_get_bitmap_from_stream(
                                    Buf,
                                    X_B,
                                    1
                                    );
         return Result;
       } finally {
         Buf.Clear();
       }
     } // M_Get_png_from_stream

     /// <summary>
     /// Like M_Get_png_from_stream, with X_Div passed to the decoder.
     /// </summary>
     static public bool M_Get_png_from_stream_ex(Ref_obj X_Source,
       int X_B,
       int X_Div
       ) {
       DynAByte Buf = new DynAByte();
       bool Result=false;
       try {
         Buf.Delete_range(0, int.MaxValue);
         if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(
             Buf,
             AL4_system.RealAsInt(((C_Stream) X_Source.Obj).Do.M_Size())
                    )) {
           return Result;
         } // if
         Result = AL4Form.Do_get_bitmap_from_stream(
                                    Buf,
                                    X_B,
                                    X_Div
                                    );
         return Result;
       } finally {
         Buf.Clear();
       }
     } // M_Get_png_from_stream_ex

     /// <summary>
     /// Same steps as the other stream readers, with divisor 1.
     /// </summary>
     static public bool M_Get_gif_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       DynAByte Buf = new DynAByte();
       bool Result=false;
       try {
         Buf.Delete_range(0, int.MaxValue);
         if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(
             Buf,
             AL4_system.RealAsInt(((C_Stream) X_Source.Obj).Do.M_Size())
                    )) {
           return Result;
         } // if
         Result = AL4Form.Do_get_bitmap_from_stream(
                                    Buf,
                                    X_B,
                                    1
                                    );
         return Result;
       } finally {
         Buf.Clear();
       }
     } // M_Get_gif_from_stream

     /// <summary>
     /// Decodes the same way as a still GIF; the frames are read later with M_Get_gif_frames_count
     /// and M_Set_gif_current_frame.
     /// </summary>
     static public bool M_Get_animated_gif_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       DynAByte Buf = new DynAByte();
       bool Result=false;
       try {
         Buf.Delete_range(0, int.MaxValue);
         if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(
             Buf,
             AL4_system.RealAsInt(((C_Stream) X_Source.Obj).Do.M_Size())
                    )) {
           return Result;
         } // if
         Result = AL4Form.Do_get_bitmap_from_stream(
                                    Buf,
                                    X_B,
                                    1
                                    );
         return Result;
       } finally {
         Buf.Clear();
       }
     } // M_Get_animated_gif_from_stream

     /// <summary>
     /// Counts frames along the image's first frame dimension. The handle is not range-checked
     /// before it is used as an index.
     /// </summary>
     static public int M_Get_gif_frames_count(int X_H) {
       int Result=0;
       BitmapEx Bitmap;
       FrameDimension F;
       Bitmap = AL4Form.All_bitmaps[X_H];
       F = new FrameDimension(Bitmap.Bmp.FrameDimensionsList[0]);
       Result = Bitmap.Bmp.GetFrameCount(F);
       return Result;
     } // M_Get_gif_frames_count

     static public void M_Set_gif_current_frame(int X_H,
       int X_I
       ) {
       AL4Form.Do_Set_gif_current_frame(X_H, X_I);
     } // M_Set_gif_current_frame

     /// <summary>
     /// Property 0x5100 is the GDI+ frame-delay tag, stored in hundredths of a second. The first
     /// two bytes are read little-endian and multiplied by 10, so bytes 0x0A, 0x00 give 100 ms.
     /// </summary>
     static public int M_Get_gif_frame_duration(int X_H) {
       int Result=0;
       BitmapEx Bitmap;
       byte[] B;
       Bitmap = AL4Form.All_bitmaps[X_H];
       B = Bitmap.Bmp.GetPropertyItem(0x5100).Value;
       Result = (B[0] + B[1] * 256) * 10; // In ms.
       return Result;
     } // M_Get_gif_frame_duration
     
     /// <summary>
     /// Returns false without reading the source, and the same holds for the PSD, TGA, TIFF, XPM
     /// and PCD readers below.
     /// </summary>
     static public bool M_Get_pcx_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       bool Result=false;
       return Result;
     } // M_Get_pcx_from_stream

     static public bool M_Get_psd_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       bool Result=false;
       return Result;
     } // M_Get_psd_from_stream

     static public bool M_Get_tga_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       bool Result=false;
       return Result;
     } // M_Get_tga_from_stream

     static public bool M_Get_tiff_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       bool Result=false;
       return Result;
     } // M_Get_tiff_from_stream

     /// <summary>
     /// Returns false without reading the source.
     /// </summary>
     static public bool M_Get_webp_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       bool Result = false;
       // Experimentation with n-ffmpeg introduces only failures.
       return Result;
     } // M_Get_webp_from_stream

     /// <summary>
     /// Returns false without writing to the stream.
     /// </summary>
     static public bool M_Save_to_stream_webp(int X_B,
       Ref_obj X_S,
       double X_Q,
       bool X_Lossless
       ) {
       bool Result = false;
       // See comment for M_Get_webp_from_stream.
       return Result;
     } // M_Save_to_stream_webp

     static public bool M_Get_xpm_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       bool Result=false;
       return Result;
     } // M_Get_xpm_from_stream

     static public bool M_Get_pcd_from_stream(Ref_obj X_Source,
       int X_B
       ) {
       bool Result=false;
       return Result;
     } // M_Get_pcd_from_stream

     /// <summary>
     /// Passes the handle and stream to AL4Form with no handle check, unlike the file savers.
     /// </summary>
     static public bool M_Save_to_stream_bmp(int X_B,
       Ref_obj X_S
       ) {
       bool Result=false;
       Result = AL4Form.Do_Save_to_stream_bmp(
                           X_B,
                           X_S
                           );
       return Result;

     } // M_Save_to_stream_bmp
     
     /// <summary>
     /// The format is chosen from the lower-cased file extension, so ".PNG" counts as PNG. An
     /// unknown extension leaves Format at -1, no case matches, and false is returned.
     /// </summary>
     static public bool M_Save_bitmap_native(int    X_B,
      string X_Path
      ) {
      bool Result=false;
      int Format=-1;
      switch (C_String_functions.M_Lower(C_File_path.M_Ext(X_Path))) {
      case ".bmp":
        Format = 0;
        break;
      case ".png":
        Format = 1;
        break;
      case ".gif":
        Format = 2;
        break;
      case ".jpg":
        Format = 3;
        break;
      case ".jpeg":
        Format = 3;
        break;
      }
      switch (Format) {
      case 0:
       Result = M_Save_bitmap_bmp(X_B, X_Path);
       break;
      case 1:
       Result = M_Save_bitmap_png(X_B, X_Path);
       break;
      case 2:
       Result = M_Save_bitmap_gif(X_B, X_Path);
       break;
      case 3:
       // JPEG files saved this way always use quality 80.
       Result = M_Save_bitmap_jpg(X_B, X_Path, 80);
       break;
      }
      return Result;
     } // M_Save_bitmap_native

     /// <summary>
     /// Handles of 0 or below return false without calling AL4Form; the PNG, JPEG and GIF file
     /// savers use the same guard.
     /// </summary>
     static public bool M_Save_bitmap_bmp(int    X_B,
      string X_Path
      ) {
       bool Result=false;

       if (X_B <= 0) return Result;
       Result = AL4Form.Do_Save_bitmap_bmp(X_B, X_Path);
       return Result;

     } // M_Save_bitmap_bmp

     /// <summary>
     /// The quality is truncated to int, so 85.9 becomes 85; there is no handle guard.
     /// </summary>
     static public bool M_Save_to_stream_png(int X_B,
     Ref_obj X_S,
     double X_Quality) {
       bool Result=false;
       Result = AL4Form.Do_Save_to_stream_png(
                          X_B,
                          X_S,
                          (int) X_Quality);
       return Result;
     } // M_Save_to_stream_png

     static public bool M_Save_bitmap_png(int    X_B,
      string X_Path
      ) {
       bool Result=false;

       if (X_B <= 0) return Result;
       Result = AL4Form.Do_Save_bitmap_png(X_B, X_Path);
       return Result;

     } // M_Save_bitmap_png

     /// <summary>
     /// Same truncation as the PNG stream saver, and no handle guard either.
     /// </summary>
     static public bool M_Save_to_stream_jpg(int X_B,
     Ref_obj X_S,
     double X_Quality) {
       bool Result=false;
       Result = AL4Form.Do_Save_to_stream_jpg(
                          X_B,
                          X_S,
                          (int) X_Quality);
       return Result;
     } // M_Save_to_stream_jpg

     /// <summary>
     /// The quality is truncated toward zero by the int cast.
     /// </summary>
     static public bool M_Save_bitmap_jpg(int    X_B,
      string X_Path,
      double X_Quality
      ) {
       bool Result=false;

       if (X_B <= 0) return Result;
       Result = AL4Form.Do_Save_bitmap_jpg(
                      X_B, X_Path, (int) X_Quality);
       return Result;

     } // M_Save_bitmap_jpg

     static public bool M_Save_bitmap_gif(int    X_B,
      string X_Path
      ) {
       bool Result=false;

       if (X_B <= 0) return Result;
       Result = AL4Form.Do_Save_bitmap_gif(X_B, X_Path);
       return Result;

     } // M_Save_bitmap_gif

     
     /// <summary>
     /// Unlike the PNG and JPEG stream savers, this one refuses handles of 0 or below.
     /// </summary>
     static public bool M_Save_to_stream_gif(int X_B,
     Ref_obj X_S) {
       bool Result=false;
       if (X_B <= 0) return Result;
       Result = AL4Form.Do_Save_to_stream_gif(
                        X_B, X_S);
       return Result;
     } // M_Save_to_stream_gif

     /// <summary>
     /// The answer comes entirely from AL4Form for the given format name.
     /// </summary>
     static public bool M_Can_load_bitmap_fmt(string X_Format) {
       bool Result=false;
       Result = AL4Form.Do_Can_load_bitmap_fmt(X_Format);
       return Result;
     } // M_Can_load_bitmap_fmt

     static public bool M_Can_save_bitmap_fmt(string X_Format) {
       bool Result=false;
       Result = AL4Form.Do_Can_save_bitmap_fmt(X_Format);
       return Result;
     } // M_Can_save_bitmap_fmt

     /// <summary>
     /// Handles of 0 or below are ignored.
     /// </summary>
     static public void M_Destroy_bitmap(int X_B) {
       if (X_B <= 0) return;
       AL4Form.Do_Destroy_bitmap(X_B);
     } // M_Destroy_bitmap







     /// <summary>
     /// Maps an angle and flip flags to one GDI+ RotateFlipType. Flipping both axes equals a 180
     /// degree turn, so at 90 degrees both flips give Rotate270FlipNone. A vertical flip alone is
     /// written as a 180 degree turn plus a horizontal flip. Angles other than 0, 90, 180 and 270
     /// keep RotateNoneFlipNone.
     /// </summary>
     static public void M_Draw_bitmap_rotated_flipped(int X_Target,
      int X_Source,
      int X_Angle,
      bool X_Flip_w,
      bool X_Flip_h
      ) {
      RotateFlipType Type = RotateFlipType.RotateNoneFlipNone;
      switch (X_Angle) {
      case 0:
        if (X_Flip_w) {
          if (X_Flip_h) Type = RotateFlipType.Rotate180FlipNone;
          else Type = RotateFlipType.RotateNoneFlipX;
        } else {
          if (X_Flip_h) Type = RotateFlipType.Rotate180FlipX;
          else Type = RotateFlipType.RotateNoneFlipNone;
        }
        break;
      case 90:
        if (X_Flip_w) {
          if (X_Flip_h) Type = RotateFlipType.Rotate270FlipNone;
          else Type = RotateFlipType.Rotate90FlipX;
        } else {
          if (X_Flip_h) Type = RotateFlipType.Rotate270FlipX;
          else Type = RotateFlipType.Rotate90FlipNone;
        }
        break;
      case 180:
        if (X_Flip_w) {
          if (X_Flip_h) Type = RotateFlipType.RotateNoneFlipNone;
          else Type = RotateFlipType.Rotate180FlipX;
        } else {
          if (X_Flip_h) Type = RotateFlipType.RotateNoneFlipX;
          else Type = RotateFlipType.Rotate180FlipNone;
        }
        break;
      case 270:
        if (X_Flip_w) {
          if (X_Flip_h) Type = RotateFlipType.Rotate90FlipNone;
          else Type = RotateFlipType.Rotate270FlipX;
        } else {
          if (X_Flip_h) Type = RotateFlipType.Rotate90FlipX;
          else Type = RotateFlipType.Rotate270FlipNone;
        }
        break;
      }
      AL4Form.do_draw_bitmap_rotated_flipped(
                 X_Target,
                 X_Source,
                 Type);
     } // M_Draw_bitmap_rotated_flipped

     /// <summary>
     /// Draws the source onto the target with each colour channel replaced by one minus itself and
     /// alpha kept. A missing bitmap at either handle returns without drawing.
     /// </summary>
     static public void M_Draw_bitmap_inverted(int X_Target,
       int X_Source
       ) {
       BitmapEx Source;
       BitmapEx Target;
       ColorMatrix CM;
       ImageAttributes A;
       Graphics G;
       Source = AL4Form.All_bitmaps[X_Source];
       Target = AL4Form.All_bitmaps[X_Target];
       if (Source == null || Target == null) return;
       // The -1 diagonal entries negate R, G and B, and the bottom row adds 1 to each, so a
       // channel value of 0.2 becomes 0.8.
       CM = new ColorMatrix(
          new float[][]            
                    {
                       new float[] {-1, 0, 0, 0, 0},
                       new float[] {0, -1, 0, 0, 0},
                       new float[] {0, 0, -1, 0, 0},
                       new float[] {0, 0, 0, 1, 0},
                       new float[] {1, 1, 1, 0, 1}
                    });
       A = new ImageAttributes();
       try {
         A.SetColorMatrix(CM);
         G = Graphics.FromImage(Target.Bmp);
         try {
           // The source is drawn at full size at the target's origin and is not scaled to the
           // target's size.
           G.DrawImage(
                         Source.Bmp,
                         new Rectangle(
                            0,
                            0,
                            Source.Bmp.Width,
                            Source.Bmp.Height),
                         0,
                         0,
                         Source.Bmp.Width,
                         Source.Bmp.Height,
                         GraphicsUnit.Pixel,
                         A);
         } finally {
           if (G != null) ((IDisposable) G).Dispose();
         } // try-finally
       } finally {
         if (A != null) ((IDisposable) A).Dispose();
       } // try-finally
     } // M_Draw_bitmap_inverted

     /// <summary>
     /// Does nothing when either canvas is the NONE object; otherwise it unpacks both rectangles
     /// and forwards them.
     /// </summary>
     static public void M_Canvas_copy_rect(Ref_obj X_Dest,
      Ref_obj X_R_dest,
      Ref_obj X_Source,
      Ref_obj X_R_source
      ) {
      if (AL4_system.Is_none(X_Dest) || AL4_system.Is_none(X_Source)) return;
      M_call_canvas_copy_rect(X_Dest,
                    ((St_point) ((St_rect) X_R_dest.Obj).f_Loc.Obj).f_X,
                    ((St_point) ((St_rect) X_R_dest.Obj).f_Loc.Obj).f_Y,
                    ((St_rect) X_R_dest.Obj).f_Width,
                    ((St_rect) X_R_dest.Obj).f_Height,
                    X_Source,
                    ((St_point) ((St_rect) X_R_source.Obj).f_Loc.Obj).f_X,
                    ((St_point) ((St_rect) X_R_source.Obj).f_Loc.Obj).f_Y,
                    ((St_rect) X_R_source.Obj).f_Width,
                    ((St_rect) X_R_source.Obj).f_Height
                    );
     } // M_Canvas_copy_rect

     /// <summary>
     /// Passes the destination and source rectangles unchanged to AL4Form, which does the copy.
     /// </summary>
     static public void M_call_canvas_copy_rect(Ref_obj X_Dest,
       double X_X_dest,
       double X_Y_dest,
       double X_W_dest,
       double X_H_dest,
       Ref_obj X_Source,
       double X_X_source,
       double X_Y_source,
       double X_W_source,
       double X_H_source
       ) {
       AL4Form.do_canvas_copy_rect(
                   X_Dest,
                   X_X_dest,
                   X_Y_dest,
                   X_W_dest,
                   X_H_dest,
                   X_Source,
                   X_X_source,
                   X_Y_source,
                   X_W_source,
                   X_H_source
                   );
     } // M_call_canvas_copy_rect

     /// <summary>
     /// Forwards the bitmap handle, target canvas and destination rectangle to AL4Form.
     /// </summary>
     static public void M_Draw_bitmap_on_canvas(int X_B,
       Ref_obj X_D,
       double X_X,
       double X_Y,
       double X_W,
       double X_H
       ) {
       AL4Form.Do_draw_bitmap(
                X_B,
                X_D,
                X_X,
                X_Y,
                X_W,
                X_H
              );
     } // M_Draw_bitmap_on_canvas







     /// <summary>
     /// Passes only a position; the bitmap's own size presumably sets how much is captured, but
     /// that is decided inside AL4Form.
     /// </summary>
     static public void M_Capture_screen_rectangle_to_bitmap(int X_B,
      double X_X,
      double X_Y
      ) {
      AL4Form.do_Capture_screen_rectangle_to_bitmap(
             X_B,
             X_X,
             X_Y
             );
     } // M_Capture_screen_rectangle_to_bitmap

     /// <summary>
     /// The handle is used as an index without a range check, and the stored entry is passed to
     /// AL4Form.
     /// </summary>
     static public bool M_Get_bitmap_from_clipboard(int X_B) {
       bool Result=false;
       BitmapEx B;
       B = AL4Form.All_bitmaps[X_B];
       Result = AL4Form.Do_get_bitmap_from_clipboard(
                                B);
       return Result;
     } // M_Get_bitmap_from_clipboard

     /// <summary>
     /// Looks up the stored entry the same way as the clipboard reader.
     /// </summary>
     static public bool M_Put_bitmap_to_clipboard(int X_B) {
       bool Result=false;
       BitmapEx B;
       B = AL4Form.All_bitmaps[X_B];
       Result = AL4Form.Do_put_bitmap_to_clipboard(
                                B);
       return Result;
     } // M_Put_bitmap_to_clipboard

     /// <summary>
     /// An icon is created as a 32 bits-per-pixel bitmap through the same AL4Form call as
     /// M_Create_bitmap.
     /// </summary>
     static public int M_Create_icon(Ref_obj X_Icon) {
       int Result=0;
       Result = AL4Form.Do_Create_bitmap(X_Icon, 32);
       return Result;

     } // M_Create_icon

     // C_AL4_graphical methods: C_AL4_graphical_RUN
     //===========================================================
     //
     //
     static public Ref_obj M_Screen_desktop() {
       // Coord is preset to four zeros, so M_get_Screen_desktop can write indexes 0 to 3 through
       // the fixed-array view.
       List<ArrayAny> Temps=ArrayAny.allocate_list_temps();
       DynAInt Coord = new DynAInt();
       Ref_obj Result=C_Geometry.St_rect.New();
       
       try {
         Coord.Add(0);
         Coord.Add(0);
         Coord.Add(0);
         Coord.Add(0);
         M_get_Screen_desktop(FixAInt.new_FixAInt(Temps,Coord,0,Coord.Count-1));
         // Replaces the rectangle made at declaration with a fresh one before the location and
         // size are filled in.
         Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
         Object_assign_hard(ref ((St_rect) (Result.Obj.write)).f_Loc,
                                  C_Geometry.M_Pt(
                                     Coord.get_int(0),
                                     Coord.get_int(1)).Obj);
         ((St_rect) (Result.Obj.write)).f_Width = Coord.get_int(2);
         ((St_rect) (Result.Obj.write)).f_Height = Coord.get_int(3);
         return Result;
       } catch (System.OutOfMemoryException Ouch) {
         AL4_system.Any_exception(Ouch);
         if (AL4_system.Recursion_counter > 1) throw;
         return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
       } finally {
         // Runs on every exit path, so the temporary array views are released even when the
         // exception is rethrown.
         Coord.Clear();
         ArrayAny.release_temp_lists(Temps);
       } // try-finally
     } // M_Screen_desktop

     /// <summary>
     /// Writes the X, Y, width and height of the rectangle that covers every monitor.
     /// </summary>
     static public void M_get_Screen_desktop(ArrayInt X_coord) {
       Rectangle Desktop;
       // The seed's right and bottom edges work out to -1, so Union takes its edges from the
       // screens. For example (0,0,1920,1080) and (1920,0,1280,1024) give (0,0,3200,1080).
       Desktop = new Rectangle(int.MaxValue, int.MaxValue,
                            int.MinValue, int.MinValue);
       foreach (Screen A in Screen.AllScreens) 
         Desktop = Rectangle.Union(Desktop, A.Bounds);
       X_coord.set_int(0, (int) Desktop.X);
       X_coord.set_int(1, (int) Desktop.Y);
       X_coord.set_int(2, (int) Desktop.Width);
       X_coord.set_int(3, (int) Desktop.Height);
     } // M_get_Screen_desktop

     /// <summary>
     /// A lower-cased ".cur" extension goes to the cursor loader with the path itself. Anything
     /// else is opened as a stream and released in finally, as in M_Load_bitmap_native.
     /// </summary>
     static public void M_Load_icon_from_file(int    X_B,
      string X_Path
      ) {
      Ref_obj S = C_File_stream.NoneObj_C_File_stream.hard_link;
      try {
        if ((".cur").Equals(C_String_functions.M_Lower(C_File_path.M_Ext(X_Path))))
          M_Load_cursor_from_file(X_B, X_Path);
        else {
          Object_assign_hard_noincref(ref S,
                      C_File_stream.M_Read_file_stream(
                          X_Path
                          ).Obj
                      );
          M_Load_icon_from_stream(X_B, S);
        }
      } finally {
        // Ordinary try-final handling. Stop freeing up.
        S.Ref_dec_hard();
      }
     } // M_Load_icon_from_file
     
     /// <summary>
     /// Passes the bitmap handle and input stream straight to AL4Form.
     /// </summary>
     static public void M_Load_icon_from_stream(int X_B,
      Ref_obj X_In
      ) {
      AL4Form.Do_load_icon(
              X_B,
              X_In
              );
     } // M_Load_icon_from_stream

     /// <summary>
     /// Passes the path, not a stream, to AL4Form.
     /// </summary>
     static public void M_Load_cursor_from_file(int X_B,
      string X_Path
      ) {
      AL4Form.Do_load_cursor(
              X_B,
              X_Path
              );
     } // M_Load_cursor_from_file







     /// <summary>
     /// Locks rows X_Y to X_Y + X_H - 1 for pixel access, X_Read presumably meaning they are to be
     /// read; each lock should be matched by a call to M_UnlockBitmapPixels.
     /// </summary>
     static public void M_LockBitmapPixels(Ref_obj X_B,
      int X_Y,
      int X_H,
      bool X_Read
      ) {
      AL4Form.Do_LockBitmapPixels(X_B, X_Y, X_H, X_Read);
     } // M_LockBitmapPixels

     /// <summary>
     /// X_Write says whether changes made while locked are written back.
     /// </summary>
     static public void M_UnlockBitmapPixels(Ref_obj X_B,
      bool X_Write
      ) {
      AL4Form.Do_UnlockBitmapPixels(X_B, X_Write);
     } // M_UnlockBitmapPixels
     
     
     
     
     

     /// <summary>
     /// Builds the mask from the channel's bit shift, so channel 0 gives 0x00FF0000. Channel 3
     /// gives 0xFF000000, which is negative as an int.
     /// </summary>
     static public int M_Get_mask_RGB(byte X_C) {
       int Result=0;
       Result = (int) AL4_system.ShiftLeft(0xFF,
                              M_Get_shift_RGB(X_C));
       return Result;
     } // M_Get_mask_RGB

     /// <summary>
     /// Channels 0 to 3 sit at bits 16, 8, 0 and 24, which is the 0xAARRGGBB layout of a 32-bit
     /// pixel. Any other channel gets shift 0.
     /// </summary>
     static public int M_Get_shift_RGB(byte X_C) {
       int Result=0;
       // For platform-specific Pixel storage.
       switch (X_C) {
       case 0: 
         Result = 16;
         break;
       case 1: 
         Result = 8;
         break;
       case 2: 
         Result = 0;
         break;
       case 3: 
         Result = 24;
         break;
       } // switch
       return Result;
     } // M_Get_shift_RGB





     /// <summary>
     /// Passes both objects on to M_do_Create_bitmap_canvas and returns its handle.
     /// </summary>
     static public int M_Create_bitmap_canvas(Ref_obj X_C,
       Ref_obj X_B
       ) {
       int Result=0;
       Result = M_do_Create_bitmap_canvas(
                                X_C,
                                X_B
                                );
       return Result;

     } // M_Create_bitmap_canvas

     static public int M_do_Create_bitmap_canvas(Ref_obj X_C,
       Ref_obj X_B
       ) {
       // Stores the canvas in the bitmap's F_draw_canvas before the native canvas is created, so
       // the bitmap holds a hard reference to it.
       Object_assign_hard(ref ((C_Bitmap) X_B.Obj).F_draw_canvas, X_C.Obj);
       return AL4Form.Do_Create_bitmap_canvas(
               X_C,
               X_B
               );

     } // M_do_Create_bitmap_canvas

     /// <summary>
     /// Returns false for every handle.
     /// </summary>
     static public bool M_Direct_draw_canvas(int X_H) {
       bool Result=false;
       // Unknown to .NET. return false
       Result = false;
       return Result;

     } // M_Direct_draw_canvas







     /// <summary>
     /// Returns 0 without creating anything.
     /// </summary>
     static public int M_Create_control_canvas(Ref_obj X_Canv,
       Ref_obj X_Cont
       ) {
       int Result = 0;
       return Result;
     } // M_Create_control_canvas

     /// <summary>
     /// Passes the canvas object and printer handle straight through and returns AL4Form's canvas
     /// handle.
     /// </summary>
     static public int M_Create_printer_canvas(Ref_obj X_C,
      int X_Printer_handle
      ) {
      return AL4Form.Do_Create_printer_canvas(
              X_C,
              X_Printer_handle
              );
     } // M_Create_printer_canvas

     static public void M_Destroy_canvas(int X_C) {
       AL4Form.Do_Destroy_canvas(X_C);
     } // M_Destroy_canvas

     /// <summary>
     /// Unpacks the rectangle record into location and size and calls M_do_erase.
     /// </summary>
     static public void M_Erase_rect(Ref_obj X_C,
       Ref_obj X_R
       ) {
       M_do_erase(X_C,
             ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_X,
             ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_Y,
             ((St_rect) X_R.Obj).f_Width,
             ((St_rect) X_R.Obj).f_Height
             );
     } // M_Erase_rect

     static public void M_do_erase(Ref_obj X_C,
       double X_X,
       double X_Y,
       double X_W,
       double X_H
       ) {
       AL4Form.Do_Erase_rect(X_C, X_X, X_Y, X_W, X_H);
     } // M_do_erase

     /// <summary>
     /// Unpacks the rectangle the same way as M_Erase_rect and calls M_do_paint_rect.
     /// </summary>
     static public void M_Paint_rect(Ref_obj X_C,
       Ref_obj X_R
       ) {
       M_do_paint_rect(X_C,
             ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_X,
             ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_Y,
             ((St_rect) X_R.Obj).f_Width,
             ((St_rect) X_R.Obj).f_Height
             );
     } // M_Paint_rect

     static public void M_do_paint_rect(Ref_obj X_C,
       double X_X,
       double X_Y,
       double X_W,
       double X_H
       ) {
       AL4Form.Do_Paint_rect(X_C, X_X, X_Y, X_W, X_H);
     } // M_do_paint_rect

     /// <summary>
     /// Passes both points' coordinates as the two line ends.
     /// </summary>
     static public void M_Paint_line(Ref_obj X_C,
      Ref_obj X_P1,
      Ref_obj X_P2
      ) {
      M_do_paint_line(X_C, 
            ((St_point) X_P1.Obj).f_X,
            ((St_point) X_P1.Obj).f_Y,
            ((St_point) X_P2.Obj).f_X,
            ((St_point) X_P2.Obj).f_Y
            );
     } // M_Paint_line

     static public void M_do_paint_line(Ref_obj X_C,
       double X_X1,
       double X_Y1,
       double X_X2,
       double X_Y2
       ) {
       AL4Form.Do_Paint_line(X_C, X_X1, X_Y1, X_X2, X_Y2);
     } // M_do_paint_line

     /// <summary>
     /// The ellipse is given by its bounding rectangle.
     /// </summary>
     static public void M_Paint_ellipse(Ref_obj X_C,
      Ref_obj X_R
      ) {
      M_do_paint_ellipse(X_C, 
            ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_X,
            ((St_point) ((St_rect) X_R.Obj).f_Loc.Obj).f_Y,
            ((St_rect) X_R.Obj).f_Width,
            ((St_rect) X_R.Obj).f_Height
            );
     } // M_Paint_ellipse

     static public void M_do_paint_ellipse(Ref_obj X_C,
       double X_X,
       double X_Y,
       double X_W,
       double X_H
       ) {
       AL4Form.Do_Paint_ellipse(X_C, X_X, X_Y, X_W, X_H);
     } // M_do_paint_ellipse

     /// <summary>
     /// The arc's bounding rectangle comes from f_R. The X and Y of f_A are passed as the start and
     /// end values, and f_Sided goes through as the last flag.
     /// </summary>
     static public void M_Paint_arc(Ref_obj X_C,
      Ref_obj X_A
      ) {
      M_do_paint_arc(X_C, 
            ((St_point) ((St_rect) ((St_arc) X_A.Obj).f_R.Obj).f_Loc.Obj).f_X,
            ((St_point) ((St_rect) ((St_arc) X_A.Obj).f_R.Obj).f_Loc.Obj).f_Y,
            ((St_rect) ((St_arc) X_A.Obj).f_R.Obj).f_Width,
            ((St_rect) ((St_arc) X_A.Obj).f_R.Obj).f_Height,
            ((St_point) ((St_arc) X_A.Obj).f_A.Obj).f_X,
            ((St_point) ((St_arc) X_A.Obj).f_A.Obj).f_Y,
            ((St_arc) X_A.Obj).f_Sided
            );
     } // M_Paint_arc

     static public void M_do_paint_arc(Ref_obj X_C,
       double X_X,
       double X_Y,
       double X_W,
       double X_H,
       double X_Fr,
       double X_To,
       bool   X_S
       ) {
       AL4Form.Do_Paint_arc(X_C, X_X, X_Y, X_W, X_H, X_Fr, X_To, X_S);
     } // M_do_paint_arc

     /// <summary>
     /// Copies each point's coordinates into parallel X and Y arrays and draws them as one polygon
     /// or polyline. An empty list passes two empty views, ranges 0 to -1.
     /// </summary>
     static public void M_Paint_poly(Ref_obj X_C,
       ArrayObjHard X_P,
       bool X_Closed
       ) {
       List<ArrayAny> Temps=ArrayAny.allocate_list_temps();
       DynAReal X = new DynAReal();
       DynAReal Y = new DynAReal();
       try {
         X.Delete_range(0, int.MaxValue);
         Y.Delete_range(0, int.MaxValue);
         for (int i = 0, stop_2 = X_P.Count-1; i <= stop_2; i++) {
           // Counts down the shared activity counter and calls check_long_operation once it goes
           // below zero, so long point lists still give the runtime a chance to react.
           AL4_system.global_activity_counter--;
           if (AL4_system.global_activity_counter < 0) {
             AL4_system.check_long_operation();
           } // if
           X.Add(((St_point) X_P.get_obj(i).Obj).f_X);
           Y.Add(((St_point) X_P.get_obj(i).Obj).f_Y);
         } // for
         M_do_paint_poly(X_C, FixAReal.new_FixAReal(Temps, X,0,X.Count-1), FixAReal.new_FixAReal(Temps, Y,0,Y.Count-1), X_Closed);
       } catch (System.OutOfMemoryException Ouch) {
         AL4_system.Any_exception(Ouch);
         if (AL4_system.Recursion_counter > 1) throw;
         return;
       } finally {
         X.Clear();
         Y.Clear();
         ArrayAny.release_temp_lists(Temps);
       } // try-finally
     } // M_Paint_poly

     /// <summary>
     /// X_X and X_Y must have the same length, one entry per vertex.
     /// </summary>
     static public void M_do_paint_poly(Ref_obj X_C,
       ArrayReal X_X,
       ArrayReal X_Y,
       bool X_Closed
       ) {
       AL4Form.Do_Paint_poly(X_C, X_X, X_Y, X_Closed);
     } // M_do_paint_poly

     /// <summary>
     /// The reset, offset, rotate and scale calls each forward to AL4Form for the canvas's
     /// transform.
     /// </summary>
     static public void M_Canvas_transform_reset(Ref_obj X_C) {
       AL4Form.Do_transform_reset(X_C);
     } // M_Canvas_transform_reset

     static public void M_Canvas_transform_offset(Ref_obj X_C,
       double X_Dx,
       double X_Dy
       ) {
       AL4Form.Do_transform_offset(X_C, X_Dx, X_Dy);
     } // M_Canvas_transform_offset

     static public void M_Canvas_transform_rotate(Ref_obj X_C,
       double X_Angle
       ) {
       AL4Form.Do_transform_rotate(X_C, X_Angle);
     } // M_Canvas_transform_rotate

     static public void M_Canvas_transform_scale(Ref_obj X_C,
       double X_Scale_x,
       double X_Scale_y
       ) {
       AL4Form.Do_transform_scale(X_C, X_Scale_x, X_Scale_y);
     } // M_Canvas_transform_scale

     /// <summary>
     /// Draws the text at the point's coordinates through M_do_paint_text.
     /// </summary>
     static public void M_Paint_text(Ref_obj X_C,
      Ref_obj X_P,
      string X_Text
      ) {
      M_do_paint_text(X_C, 
            ((St_point) X_P.Obj).f_X,
            ((St_point) X_P.Obj).f_Y,
            X_Text
            );
     } // M_Paint_text

     static public void M_do_paint_text(Ref_obj X_C,
     double X_X,
     double X_Y,
     string X_Text) {
       AL4Form.Do_Paint_text(X_C, X_X, X_Y, X_Text);
     } // M_do_paint_text

     /// <summary>
     /// Returns the measured width and height as a rectangle whose location is left as created. On
     /// running out of memory it returns the NONE rectangle unless the call is nested.
     /// </summary>
     static public Ref_obj M_String_measure(Ref_obj X_C,
       string X_S
       ) {
       Ref_obj Result=C_Geometry.St_rect.New();
       DynAReal Measure = new DynAReal();
       try {
         // Two preset slots, where AL4Form writes the width at index 0 and the height at index 1.
         Measure.Add(0);
         Measure.Add(0);
         M_do_string_measure(X_C,
                           X_S,
                           Measure);
         Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
         ((St_rect) (Result.Obj.write)).f_Width = Measure.get_real(0);
         ((St_rect) (Result.Obj.write)).f_Height = Measure.get_real(1);
         return Result;
       } catch (System.OutOfMemoryException Ouch) {
         AL4_system.Any_exception(Ouch);
         if (AL4_system.Recursion_counter > 1) throw;
         return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
       } finally {
         Measure.Clear();
       } // try-finally
     } // M_String_measure

     static public void M_do_string_measure(Ref_obj X_C,
       string X_S,
       ArrayReal X_M
       ) {
       AL4Form.Do_String_measure(X_C, X_S, X_M);
     } // M_do_string_measure





     /// <summary>
     /// Returns 0 on every call.
     /// </summary>
     static public int M_Get_control_bitmap_bpp() {
       int Result=0;
       Result = 0;
       return Result;
     } // M_Get_control_bitmap_bpp







     /// <summary>
     /// Looks the paint box up by handle with no zero check and runs its scrolled callback.
     /// </summary>
     static public void M_Call_form_scrolled(int X_P) {
       Scrolled_paintbox PB;
       PB = (Scrolled_paintbox) AL4Form.All_descriptors[X_P];
       PB.call_form_scrolled();
     } // M_Call_form_scrolled

     static public void M_Adjust_paintbox_components(Ref_obj X_P) {
       // Nothing to do on .NET: Controls adjustment
       // on resizing is managed by the framework.
     } // M_Adjust_paintbox_components






     /// <summary>
     /// Uses the same cursor codes as M_Set_control_cursor_shape.
     /// </summary>
     static public void M_Set_paint_lines_cursor_shape(int X_H,
       byte X_C
       ) {
       M_Set_control_cursor_shape(X_H, X_C);
     } // M_Set_paint_lines_cursor_shape

     /// <summary>
     /// When the handle refers to a scrolled paint box, the cursor goes on its inner drawing box.
     /// Codes 0 to 13 pick a standard cursor, and any other code leaves the current cursor
     /// unchanged.
     /// </summary>
     static public void M_Set_control_cursor_shape(int X_H,
       byte X_C
       ) {
       Control D;
       D = (Control) AL4Form.All_descriptors[X_H];
       if (D is Scrolled_paintbox) {
         D = ((Scrolled_paintbox) D).PBox;
       } // if
       switch (X_C) {
       case 0:
         D.Cursor = Cursors.Arrow;
         break;
       case 1:
         D.Cursor = Cursors.IBeam;
         break;
       case 2:
         D.Cursor = Cursors.No;
         break;
       case 3:
         D.Cursor = Cursors.Cross;
         break;
       case 4:
         D.Cursor = Cursors.Hand;
         break;
       case 5:
         D.Cursor = Cursors.WaitCursor;
         break;
       case 6:
         D.Cursor = Cursors.AppStarting;
         break;
       case 7:
         D.Cursor = Cursors.UpArrow;
         break;
       case 8:
         D.Cursor = Cursors.SizeAll;
         break;
       case 9:
         D.Cursor = Cursors.SizeWE;
         break;
       case 10:
         D.Cursor = Cursors.SizeNS;
         break;
       case 11:
         D.Cursor = Cursors.SizeNESW;
         break;
       case 12:
         D.Cursor = Cursors.SizeNWSE;
         break;
       case 13:
         D.Cursor = Cursors.Help;
         break;
       } // switch
     } // M_Set_control_cursor_shape

     /// <summary>
     /// Converts position and size to whole units with C_AL4_form.M_Points before showing the caret
     /// in the paint box that X_S refers to.
     /// </summary>
     static public void M_Provide_window_caret(int X_S,
      double X_X,
      double X_Y,
      double X_Caret_w,
      double X_Caret_h
      ) {
      int X2=0;
      int Y2=0;
      int Caret_w2=0;
      int Caret_h2=0;
      X2 = C_AL4_form.M_Points( X_X);
      Y2 = C_AL4_form.M_Points( X_Y);
      Caret_w2 = C_AL4_form.M_Points( X_Caret_w);
      Caret_h2 = C_AL4_form.M_Points( X_Caret_h);
      Scrolled_paintbox.Do_provide_window_caret(
           X_S,
           X2,
           Y2,
           Caret_w2,
           Caret_h2);
     } // M_Provide_window_caret

     /// <summary>
     /// Removes the caret placed by M_Provide_window_caret for the same handle.
     /// </summary>
     static public void M_Destroy_window_caret(int X_S) {
       Scrolled_paintbox.Do_destroy_window_caret(
       X_S);
     } // M_Destroy_window_caret

     /// <summary>
     /// Ignores X_Q and changes nothing.
     /// </summary>
     static public void M_Set_canvas_quality(Ref_obj X_C,
       byte X_Q
       ) {
       // Nothing to do in .NET.
     } // M_Set_canvas_quality

     /// <summary>
     /// Does nothing; no extra step is needed after painting on this platform.
     /// </summary>
     static public  void M_End_paint_of_canvas(Ref_obj X_C) {
       // Nothing to do in .NET.
     } // M_End_paint_of_canvas
     #endregion
     #endregion
   }
}
