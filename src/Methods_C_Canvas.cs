/*
 * Implements the behaviour of C_Canvas objects: construction and destruction, font setting and
 * text measurement, erasing, drawing shapes and text, and coordinate transforms. Most of the work
 * is delegated to C_AL4_drawing with the canvas's hard link. Fields are read through
 * THIS.hard_link.Obj and written through THIS.hard_link.Obj.write, which is the same object for an
 * ordinary canvas. CONSTRUCT opens F_Handle once the target fields are set, and DESTRUCT closes
 * the handle and resets the references. M_Erase changes canvas state for one call and restores it
 * in finally blocks.
 */
using AL4;
using System;

namespace AL4_project
{
    public class Methods_C_Canvas : Methods_AL4_object
    {
        public C_Canvas THIS { get { return (C_Canvas)This_obj; } }

        public Methods_C_Canvas(C_Canvas obj_this) { This_obj = obj_this; }
        public Methods_C_Canvas() { }

        // Set font
        public virtual void M_Set_font(Ref_obj X_F)
        {
            // A NONE font is ignored, so this method cannot clear the font.
            if (!AL4_system.Is_none(X_F))
                AL4_object.Object_assign_hard(ref ((C_Canvas)THIS.hard_link.Obj.write).F_Font, X_F.Obj);
        }

        // Measure text
        public virtual Ref_obj M_Measure(string X_S)
        {
            // Empty text returns this new rectangle without touching the font; otherwise the
            // measured rectangle replaces it.
            Ref_obj xpt = C_Geometry.St_rect.New();

            if ("".Equals(X_S))
                return xpt;

            ((C_Font)((C_Canvas)THIS.hard_link.Obj).F_Font.Obj).Do.M_Update_handle();

            // The font handle is updated just before this call, so the measurement uses the
            // current F_Font.
            AL4_object.Object_assign_hard(ref xpt, C_AL4_drawing.M_String_measure(THIS.hard_link, X_S).Obj);

            return xpt;
        }

        /// <summary>
        /// These defaults override those from Do_init_fields: opaque black foreground, opaque white
        /// background, pen width 1 and an Arial font at size 10.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();

            ((C_Canvas)THIS.hard_link.Obj.write).F_Foreground = -16777216;
            ((C_Canvas)THIS.hard_link.Obj.write).F_Background = -1;
            ((C_Canvas)THIS.hard_link.Obj.write).F_Pen_width = 1;
            AL4_object.Object_assign_hard_noincref(ref ((C_Canvas)THIS.hard_link.Obj.write).F_Font, C_Font.M_New_font("Arial", 10).Obj);

            // The target is chosen in priority order: a nonzero printer handle, then a non-NONE
            // bitmap, otherwise the control, which may itself be NONE.
            if (((C_Canvas)THIS.hard_link.Obj).F_Printer_handle != 0) // Create print canvas
                ((C_Canvas)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_printer_canvas(THIS.hard_link, ((C_Canvas)THIS.hard_link.Obj).F_Printer_handle);
            else if (!AL4_system.Is_none(((C_Canvas)THIS.hard_link.Obj).F_Bitmap_)) // Create bitmap canvas
                ((C_Canvas)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_bitmap_canvas(THIS.hard_link, ((C_Canvas)THIS.hard_link.Obj).F_Bitmap_);
            else // Create paint canvas
                ((C_Canvas)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_control_canvas(THIS.hard_link, ((C_Canvas)THIS.hard_link.Obj).F_Control_);
        }

        /// <summary>
        /// The handle is destroyed inside try, so the references are still reset to NONE and
        /// base.DESTRUCT still runs if M_Destroy_canvas throws.
        /// </summary>
        public override void DESTRUCT()
        {
            try
            {
                C_AL4_drawing.M_Destroy_canvas(((C_Canvas)THIS.hard_link.Obj).F_Handle);
            }
            finally
            {
                AL4_object.Object_assign_weak(ref THIS.F_Bitmap_, C_Bitmap.NoneObj_C_Bitmap);
                AL4_object.Object_assign_weak(ref THIS.F_Control_, C_Control.NoneObj_C_Control);
                AL4_object.Object_assign_hard(ref THIS.F_Clip, C_Geometry.St_rect.NoneObj_St_rect);
                AL4_object.Object_assign_hard(ref THIS.F_Font, C_Font.NoneObj_C_Font);

                base.DESTRUCT();
            }
        }

        /// <summary>
        /// Erases the whole target. The foreground is set to the background, and units are switched
        /// to 0 for a control or 1 for a bitmap. Each change is undone in its own finally, and both
        /// scratch rectangles are released at the end.
        /// </summary>
        public virtual void M_Erase()
        {
            Ref_obj xr1 = C_Geometry.St_rect.New();
            Ref_obj xr2 = C_Geometry.St_rect.New();

            try
            {
                int old_pen = ((C_Canvas)THIS.hard_link.Obj).F_Foreground;

                try
                {
                    ((C_Canvas)THIS.hard_link.Obj.write).F_Foreground = ((C_Canvas)THIS.hard_link.Obj).F_Background;

                    // Any canvas without a control, including a printer canvas, takes the bitmap
                    // branch.
                    if (!AL4_system.Is_none(((C_Canvas)THIS.hard_link.Obj).F_Control_)) // Control canvas
                    {
                        byte old_units = ((C_Canvas)THIS.hard_link.Obj).F_Units;

                        try
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = 0;
                            AL4_object.Object_assign_hard(ref xr1, C_Geometry.St_rect.New().Obj); // Create St_rect
                            AL4_object.Object_assign_hard(ref (xr1.Obj.write as C_Geometry.St_rect).f_Loc, C_Geometry.M_Pt(0, 0).Obj);
                            (xr1.Obj.write as C_Geometry.St_rect).f_Width = ((C_Control)((C_Canvas)THIS.hard_link.Obj).F_Control_.Obj).Do.M_Width();
                            (xr1.Obj.write as C_Geometry.St_rect).f_Height = ((C_Control)((C_Canvas)THIS.hard_link.Obj).F_Control_.Obj).Do.M_Height();
                            C_AL4_drawing.M_Erase_rect(THIS.hard_link, xr1);
                        }
                        finally
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = old_units;
                        }
                    }
                    else // Bitmap canvas
                    {
                        byte old_units = ((C_Canvas)THIS.hard_link.Obj).F_Units;

                        try
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = 1;
                            // The rectangle is one unit larger than the bitmap in each direction,
                            // so a 100×50 bitmap is erased as 101×51.
                            AL4_object.Object_assign_hard(ref xr2, C_Geometry.St_rect.New().Obj); // Create St_rect
                            AL4_object.Object_assign_hard(ref (xr2.Obj.write as C_Geometry.St_rect).f_Loc, C_Geometry.M_Pt(0, 0).Obj);
                            (xr2.Obj.write as C_Geometry.St_rect).f_Width = ((C_Bitmap)((C_Canvas)THIS.hard_link.Obj).F_Bitmap_.Obj).F_Width + 1;
                            (xr2.Obj.write as C_Geometry.St_rect).f_Height = ((C_Bitmap)((C_Canvas)THIS.hard_link.Obj).F_Bitmap_.Obj).F_Height + 1;
                            C_AL4_drawing.M_Erase_rect(THIS.hard_link, xr2);
                        }
                        finally
                        {
                            ((C_Canvas)THIS.hard_link.Obj.write).F_Units = old_units;
                        }
                    }
                }
                finally
                {
                    ((C_Canvas)THIS.hard_link.Obj.write).F_Foreground = old_pen;
                }
            }
            finally
            {
                // Both rectangles are released even though only one branch replaced its own; the
                // other still holds the rectangle it was created with.
                xr1.Ref_dec_hard();
                xr2.Ref_dec_hard();
            }
        }

        // Draws a rectangle
        public virtual void M_Rect(Ref_obj X_R)
        {C_AL4_drawing.M_Paint_rect(THIS.hard_link, X_R);}

        // Draws a line
        public virtual void M_Line(Ref_obj X_P1, Ref_obj X_P2)
        {C_AL4_drawing.M_Paint_line(THIS.hard_link, X_P1, X_P2);}

        // Draws an ellipse
        public virtual void M_Ellipse(Ref_obj X_R)
        {C_AL4_drawing.M_Paint_ellipse(THIS.hard_link, X_R);}

        // Draws an arc
        public virtual void M_Arc(Ref_obj X_R, Ref_obj X_A, bool X_Sided)
        {
            // The arc bundle holds clones of X_R and X_A, so the drawing call gets its own copies;
            // its hard reference is dropped in finally.
            Ref_obj xa = C_Canvas.St_arc.New();

            try
            {
                AL4_object.Object_assign_hard(ref xa, C_Canvas.St_arc.New().Obj); // Create St_arc
                AL4_object.Object_assign_hard(ref (xa.Obj.write as C_Canvas.St_arc).f_R, (X_R.Obj as Structure_any).Clone().Obj);
                AL4_object.Object_assign_hard(ref (xa.Obj.write as C_Canvas.St_arc).f_A, (X_A.Obj as Structure_any).Clone().Obj);
                (xa.Obj.write as C_Canvas.St_arc).f_Sided = X_Sided;
                C_AL4_drawing.M_Paint_arc(THIS.hard_link, xa);
            }
            finally
            {
                xa.Ref_dec_hard();
            }
        }

        // Interpolates a polygon
        public virtual void M_Poly(ArrayObjHard X_P, bool X_Closed)
        {C_AL4_drawing.M_Paint_poly(THIS.hard_link, X_P, X_Closed);}

        // Writes a text string
        public virtual void M_Text(Ref_obj X_Point, string X_Text)
        {
            // Empty text draws nothing and skips the font-handle update.
            if ("".Equals(X_Text))
                return;

            ((C_Font)((C_Canvas)THIS.hard_link.Obj).F_Font.Obj).Do.M_Update_handle();

            C_AL4_drawing.M_Paint_text(THIS.hard_link, X_Point, X_Text);
        }

        // Resets the coordinate transformation
        public virtual void M_Reset_transform()
        {C_AL4_drawing.M_Canvas_transform_reset(THIS.hard_link);}

        // Offsets the coordinate origin
        public virtual void M_Offset(double X_Dx, double X_Dy)
        {C_AL4_drawing.M_Canvas_transform_offset(THIS.hard_link, X_Dx, X_Dy);}

        // Offsets the coordinate origin
        public virtual void M_Offset_pt(Ref_obj X_P)
        {THIS.Do.M_Offset((X_P.Obj as C_Geometry.St_point).f_X, (X_P.Obj as C_Geometry.St_point).f_Y);}

        // Offsets the coordinate origin with negative X
        public virtual void M_Offset_neg(Ref_obj X_P)
        {THIS.Do.M_Offset(-(X_P.Obj as C_Geometry.St_point).f_X, (X_P.Obj as C_Geometry.St_point).f_Y);}

        // Rotates the coordinate system
        public virtual void M_Rotate(double X_Angle)
        {C_AL4_drawing.M_Canvas_transform_rotate(THIS.hard_link, X_Angle);}

        // Scales the coordinate system
        public virtual void M_Scale(double X_X_scale, double X_Y_scale)
        {C_AL4_drawing.M_Canvas_transform_scale(THIS.hard_link, X_X_scale, X_Y_scale);}

        // Finish paint phase
        public virtual void M_End_paint()
        {C_AL4_drawing.M_End_paint_of_canvas(THIS.hard_link);}

        // Copies a rectangle from another canvas
        public virtual void M_Copy_rect(Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source)
        {C_AL4_drawing.M_Canvas_copy_rect(THIS.hard_link, X_Dest, X_From, X_Source);}
    }
}
