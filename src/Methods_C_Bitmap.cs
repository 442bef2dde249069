/*
 * Runs bitmap operations on the native bitmap whose handle a C_Bitmap keeps in F_Handle, handing
 * that handle to C_AL4_drawing for sizing, drawing, saving, capture and transforms. Fields are
 * read through THIS.hard_link.Obj and changed through its write target. CONSTRUCT creates the
 * native bitmap; DESTRUCT releases the canvases and destroys it. A lock state moves the cached
 * drawing canvas into F_saved_canvas and back, and the save, canvas and draw methods first call
 * M_Unlock(true) when F_Locked is set. M_Rotate and M_Inverse_colors use this bitmap as the source
 * and return a new bitmap.
 */
using AL4;

namespace AL4_project
{
    // -------- the Methods class
    public class Methods_C_Bitmap : Methods_AL4_object
    {
        // symbol suggestion: "THIS."
        public C_Bitmap THIS {get {return (C_Bitmap)This_obj;}}

        public Methods_C_Bitmap(C_Bitmap obj_this) 
          : base() {
            This_obj = obj_this;}
        public Methods_C_Bitmap() : base() {}

        /// <summary>
        /// The depth is queried from the native bitmap on each call rather than taken from
        /// F_initial_bits_per_pixel.
        /// </summary>
        public virtual int M_Bits_per_pixel() {
            int Result = 0;
            Result = C_AL4_drawing.M_Get_bitmap_depth(((C_Bitmap)THIS.hard_link.Obj).F_Handle);
            return Result;
        }
        /// <summary>
        /// Base construction runs first, then the native bitmap is created at the
        /// F_initial_bits_per_pixel depth, with this object's hard link passed to the drawing
        /// layer.
        /// </summary>
        public override void CONSTRUCT() {
            base.CONSTRUCT();
            ((C_Bitmap)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_bitmap(THIS.hard_link, ((C_Bitmap)THIS.hard_link.Obj).F_initial_bits_per_pixel);
        }
        /// <summary>
        /// The handle is destroyed only when nonzero and is then zeroed, so a second DESTRUCT does
        /// not destroy it again. The finally block resets both canvas slots and calls base.DESTRUCT
        /// even if canvas release or destruction throws.
        /// </summary>
        public override void DESTRUCT() {
            try {
                AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
                if (((C_Bitmap)THIS.hard_link.Obj).F_Handle != 0) {
                    C_AL4_drawing.M_Destroy_bitmap(((C_Bitmap)THIS.hard_link.Obj).F_Handle);
                }
                ((C_Bitmap)THIS.hard_link.Obj.write).F_Handle = ((int)(0));
            }
            finally {
                AL4_object.Object_assign_hard(ref THIS.F_draw_canvas, C_Canvas.NoneObj_C_Canvas);
                AL4_object.Object_assign_hard(ref THIS.F_saved_canvas, C_Canvas.NoneObj_C_Canvas);
                base.DESTRUCT();
            }
        }
        /// <summary>
        /// Sizes are clamped to at least 1 before the native resize, so (0, -5) becomes 1 by 1, and
        /// F_Width and F_Height hold the values sent to the drawing layer.
        /// </summary>
        public virtual void M_Set_size(int X_New_w, int X_New_h) {
            ((C_Bitmap)THIS.hard_link.Obj.write).F_Width = X_New_w;
            ((C_Bitmap)THIS.hard_link.Obj.write).F_Height = X_New_h;
            if (((C_Bitmap)THIS.hard_link.Obj).F_Width <= 0) {
                ((C_Bitmap)THIS.hard_link.Obj.write).F_Width = 1;
            }
            if (((C_Bitmap)THIS.hard_link.Obj).F_Height <= 0) {
                ((C_Bitmap)THIS.hard_link.Obj.write).F_Height = 1;
            }
            C_AL4_drawing.M_Set_bitmap_size(((C_Bitmap)THIS.hard_link.Obj).F_Handle, ((C_Bitmap)THIS.hard_link.Obj).F_Width, ((C_Bitmap)THIS.hard_link.Obj).F_Height);
        }
        /// <summary>
        /// Converts the pixel F_Width to points through C_Canvas.M_Pixels_to_points; M_PtHeight
        /// does the same for the height.
        /// </summary>
        public virtual double M_PtWidth() {
            double Result = 0;
            Result = C_Canvas.M_Pixels_to_points(((C_Bitmap)THIS.hard_link.Obj).F_Width);
            return Result;
        }
        public virtual double M_PtHeight() {
            double Result = 0;
            Result = C_Canvas.M_Pixels_to_points(((C_Bitmap)THIS.hard_link.Obj).F_Height);
            return Result;
        }
        /// <summary>
        /// Every save variant follows the same steps: unlock if locked, then let the drawing layer
        /// write the handle to X_Path in its format and return the drawing layer's success flag.
        /// This variant calls the native save.
        /// </summary>
        public virtual bool M_Save(string X_Path) {
            bool Result = false;
            C_System_functions.M_Stop_if_test(X_Path);
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            Result = C_AL4_drawing.M_Save_bitmap_native(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
            return Result;
        }
        public virtual bool M_Save_bmp(string X_Path) {
            bool Result = false;
            C_System_functions.M_Stop_if_test(X_Path);
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            Result = C_AL4_drawing.M_Save_bitmap_bmp(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
            return Result;
        }
        /// <summary>
        /// Uses a fixed JPEG quality of 80.0; M_Save_jpg_q lets the caller choose it.
        /// </summary>
        public virtual bool M_Save_jpg(string X_Path) {
            bool Result = false;
            C_System_functions.M_Stop_if_test(X_Path);
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            Result = C_AL4_drawing.M_Save_bitmap_jpg(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path, 80.0);
            return Result;
        }
        public virtual bool M_Save_jpg_q(string X_Path, double X_Quality) {
            bool Result = false;
            C_System_functions.M_Stop_if_test(X_Path);
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            Result = C_AL4_drawing.M_Save_bitmap_jpg(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path, X_Quality);
            return Result;
        }
        public virtual bool M_Save_gif(string X_Path) {
            bool Result = false;
            C_System_functions.M_Stop_if_test(X_Path);
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            Result = C_AL4_drawing.M_Save_bitmap_gif(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
            return Result;
        }
        public virtual bool M_Save_png(string X_Path) {
            bool Result = false;
            C_System_functions.M_Stop_if_test(X_Path);
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            Result = C_AL4_drawing.M_Save_bitmap_png(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
            return Result;
        }
        /// <summary>
        /// Returns the cached drawing canvas, creating it with M_New_canvas on first use. Later
        /// calls return the same canvas until locking or DESTRUCT resets F_draw_canvas to NONE.
        /// </summary>
        public virtual Ref_obj M_Canvas() {
            Ref_obj Result = C_Canvas.NoneObj_C_Canvas.hard_link;
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            if (AL4_system.Is_none(((C_Bitmap)THIS.hard_link.Obj).F_draw_canvas)) {
                AL4_object.Object_assign_hard_noincref(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, C_Canvas.M_New_canvas(THIS.hard_link).Obj);
            }
            AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)THIS.hard_link.Obj).F_draw_canvas.Obj);return Result;
        }
        /// <summary>
        /// The destination point's coordinates go through M_Units_convert with unit code 1 and the
        /// destination canvas's F_Units, and the bitmap's own pixel width and height are passed
        /// unchanged.
        /// </summary>
        public virtual void M_Draw(Ref_obj X_Dest, Ref_obj X_Point_dest) {
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            byte V_un= ((C_Canvas)X_Dest.Obj).F_Units;
            double V_x= C_Canvas.M_Units_convert(1, V_un, ((C_Geometry.St_point)X_Point_dest.Obj).f_X);
            double V_y= C_Canvas.M_Units_convert(1, V_un, ((C_Geometry.St_point)X_Point_dest.Obj).f_Y);
            C_AL4_drawing.M_Draw_bitmap_on_canvas(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Dest, V_x, V_y, ((C_Bitmap)THIS.hard_link.Obj).F_Width, ((C_Bitmap)THIS.hard_link.Obj).F_Height);
        }
        /// <summary>
        /// Works like M_Draw, but the width and height come from X_Rect and go through the same
        /// unit conversion, so the bitmap is drawn at the rectangle's converted size.
        /// </summary>
        public virtual void M_Stretch_draw(Ref_obj X_Dest, Ref_obj X_Rect) {
            if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                THIS.Do.M_Unlock(true);
            }
            byte V_un= ((C_Canvas)X_Dest.Obj).F_Units;
            double V_x= C_Canvas.M_Units_convert(1, V_un, ((C_Geometry.St_point)((C_Geometry.St_rect)X_Rect.Obj).f_Loc.Obj).f_X);
            double V_y= C_Canvas.M_Units_convert(1, V_un, ((C_Geometry.St_point)((C_Geometry.St_rect)X_Rect.Obj).f_Loc.Obj).f_Y);
            double V_w= C_Canvas.M_Units_convert(1, V_un, ((C_Geometry.St_rect)X_Rect.Obj).f_Width);
            double V_h= C_Canvas.M_Units_convert(1, V_un, ((C_Geometry.St_rect)X_Rect.Obj).f_Height);
            C_AL4_drawing.M_Draw_bitmap_on_canvas(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Dest, V_x, V_y, V_w, V_h);
        }
        /// <summary>
        /// Returns early when the state is unchanged, so locking twice cannot overwrite
        /// F_saved_canvas with NONE. Locking saves the canvas before clearing F_draw_canvas; in the
        /// reverse order the canvas would be replaced by NONE and lost. Unlocking restores the
        /// canvas and empties the saved slot.
        /// </summary>
        public virtual void M_set_locked(bool X_Set) {
            if (X_Set == ((C_Bitmap)THIS.hard_link.Obj).F_Locked) {
                return;
            }
            if (X_Set) {
                AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_saved_canvas, ((C_Bitmap)THIS.hard_link.Obj).F_draw_canvas.Obj);
                AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
            }
            else {
                AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, ((C_Bitmap)THIS.hard_link.Obj).F_saved_canvas.Obj);
                AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_saved_canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
            }
            ((C_Bitmap)THIS.hard_link.Obj.write).F_Locked = ((bool)(X_Set));
        }
        public virtual void M_Unlock(bool X_Write) {
        }
        /// <summary>
        /// Passes X_P's X and Y to the drawing layer together with the handle.
        /// </summary>
        public virtual void M_Capture_screen(Ref_obj X_P) {
            C_AL4_drawing.M_Capture_screen_rectangle_to_bitmap(((C_Bitmap)THIS.hard_link.Obj).F_Handle, ((C_Geometry.St_point)X_P.Obj).f_X, ((C_Geometry.St_point)X_P.Obj).f_Y);
        }
        public virtual bool M_To_clipboard() {
            bool Result = false;
            Result = C_AL4_drawing.M_Put_bitmap_to_clipboard(((C_Bitmap)THIS.hard_link.Obj).F_Handle);
            return Result;
        }
        /// <summary>
        /// Adding 360 before the remainder maps negative angles into range, so -90 gives 270 and
        /// 450 gives 90. Angles that are not a multiple of 90 return the NONE bitmap. For 90 and
        /// 270 the width and height swap, so a 100 by 40 bitmap becomes 40 by 100, and the rotated,
        /// optionally flipped copy is drawn into a new bitmap.
        /// </summary>
        public virtual Ref_obj M_Rotate(int X_Angle, bool X_Flip_w, bool X_Flip_h) {
            Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            int V_norm= AL4_system.Safe_rest(X_Angle + 360, 360);
            if (!(AL4_system.ArrayContains((new int []{0,90,180,270}), V_norm))) {
                return Result;
            }
            int V_wdest= ((C_Bitmap)THIS.hard_link.Obj).F_Width;
            int V_hdest= ((C_Bitmap)THIS.hard_link.Obj).F_Height;
            if (AL4_system.ArrayContains((new int []{90,270}), V_norm)) {
                V_wdest = ((C_Bitmap)THIS.hard_link.Obj).F_Height;
                V_hdest = ((C_Bitmap)THIS.hard_link.Obj).F_Width;
            }
            AL4_object.Object_assign_hard_noincref(ref Result, C_Bitmap.M_New_bitmap(V_wdest, V_hdest, 0).Obj);
            C_AL4_drawing.M_Draw_bitmap_rotated_flipped(((C_Bitmap)Result.Obj).F_Handle, ((C_Bitmap)THIS.hard_link.Obj).F_Handle, V_norm, X_Flip_w, X_Flip_h);
            return Result;
        }
        /// <summary>
        /// Draws an inverted copy of this bitmap into a new bitmap of the same width and height and
        /// returns it.
        /// </summary>
        public virtual Ref_obj M_Inverse_colors() {
            Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            AL4_object.Object_assign_hard_noincref(ref Result, C_Bitmap.M_New_bitmap(((C_Bitmap)THIS.hard_link.Obj).F_Width, ((C_Bitmap)THIS.hard_link.Obj).F_Height, 0).Obj);
            C_AL4_drawing.M_Draw_bitmap_inverted(((C_Bitmap)Result.Obj).F_Handle, ((C_Bitmap)THIS.hard_link.Obj).F_Handle);
            return Result;
        }
    }
}
