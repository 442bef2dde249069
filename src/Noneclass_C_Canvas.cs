using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Placeholder canvas: every drawing call does nothing. Measuring returns the shared
    /// placeholder rectangle rather than a new one.
    /// </summary>
    public class Noneclass_C_Canvas : Methods_C_Canvas
    {
        public Noneclass_C_Canvas(C_Canvas obj_this)
            : base(obj_this)
        {
        } // End M_New

#region Methods of Object [Control_canvas];

        public override void Erase()
        {
        } // End Erase

        public override void M_Set_font(Ref_obj X_F)
        {
        } // End M_Set_font

        public override Ref_obj M_Measure(string X_S)
        {
            // Returns the shared placeholder rectangle, so callers must not write through this
            // link expecting a measurement.
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        } // End M_Measure

        public override void M_Erase()
        {
        } // End M_Erase

        public override void M_Rect(Ref_obj X_R)
        {
        } // End M_Rect

        public override void M_Line(Ref_obj X_P1, Ref_obj X_P2)
        {
        } // End M_Line

        public override void M_Ellipse(Ref_obj X_R)
        {
        } // End M_Ellipse

        public override void M_Arc(Ref_obj X_R, Ref_obj X_A, bool X_Sided)
        {
        } // End M_Arc

        public override void M_Poly(ArrayObjHard X_P, bool X_Closed)
        {
        } // End M_Poly

        public override void M_Text(Ref_obj X_Point, string X_Text)
        {
        } // End M_Text

        public override void M_Reset_transform()
        {
        } // End M_Reset_transform

        public override void M_Offset(double X_Dx, double X_Dy)
        {
        } // End M_Offset

        public override void M_Offset_pt(Ref_obj X_P)
        {
        } // End M_Offset_pt

        public override void M_Offset_neg(Ref_obj X_P)
        {
        } // End M_Offset_neg

        public override void M_Rotate(double X_Angle)
        {
        } // End M_Rotate

        public override void M_Scale(double X_X_scale, double X_Y_scale)
        {
        } // End M_Scale

        public override void M_End_paint()
        {
        } // End M_End_paint

        public override void M_Copy_rect(Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source)
        {
        } // End M_Copy_rect

#endregion Methods of Object [Control_canvas];
    }
}
