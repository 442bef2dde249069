/*
 * Draws a point list on the destination canvas of the linked source object, either as a true
 * polyline or as a pattern of rectangles filling the points' bounding box. It first asks
 * M_is_case_for whether the connected statement and its starting line call for a plain polyline.
 * If not, it measures the box and picks one of three rectangle layouts, all sized by the character
 * width of the linked IDE. Every reference-counted local is taken inside the try block and
 * released in finally, so the early returns hold no references.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;
using AL4_project;     

namespace AL4_project {
// Methods for the class <C_Ide_source>:

public partial class Methods_C_Ide_source: Methods_C_Sorting {


/// <summary>
/// Every shape goes to the canvas held in F_dest, and F_Char_w sets the size of all bars and
/// stripes.
/// </summary>
public virtual void M_do_poly_line(ArrayObjHard X_P) {
List<ArrayAny> F_tt_3=ArrayAny.allocate_list_temps();//temporary list
double W_min_x=0, W_max_x=0, W_min_y=0, W_max_y=0;
int W_i=0;
Ref_obj F_alfa=C_Geometry.St_point.New();
Ref_obj F_beta=C_Geometry.St_rect.New();
Ref_obj F_sg=C_Geometry.St_rect.New();
Ref_obj F_nd=C_Geometry.St_rect.New();
double F_a_=0, F_b_=0;
int F_i_=0;
double F_k=0;
Ref_obj F_rect=C_Geometry.St_rect.New();
Ref_obj F_rct_=C_Geometry.St_rect.New();
Ref_obj F_rec=C_Geometry.St_rect.New();
double F_s_=0, F_t_=0;
int F_i__=0;
double F_new_k=0;
Ref_obj F_rectng=C_Geometry.St_rect.New();

try {


// When this check holds, all points from index 0 to Count-1 go to M_Poly in one call and no box is
// measured.
if (THIS.Do.M_is_case_for (((C_Ide_source)THIS.hard_link.Obj).F_connected_statement, ((C_Ide_source)THIS.hard_link.Obj).F_starting_statement_line)) {
    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Poly(FixAObj.new_FixAObj(F_tt_3, X_P, 0, X_P.Count-1), 1==1);
    return;
}
// Seeding min and max from the first point needs X_P to be non-empty; the loop then starts again
// at index 0, which leaves the seed unchanged.
W_min_x=((C_Geometry.St_point)X_P.get_obj(0).Obj).f_X; W_max_x=((C_Geometry.St_point)X_P.get_obj(0).Obj).f_X; W_min_y=((C_Geometry.St_point)X_P.get_obj(0).Obj).f_Y; W_max_y=((C_Geometry.St_point)X_P.get_obj(0).Obj).f_Y; W_i=0;
int W_count=X_P.Count-1;
W_count++;
for (;W_i<W_count;  W_i++) {
    // The shared activity counter drops by one per pass, and check_long_operation is called once
    // it goes below zero; the stripe loops below do the same.
    if (( --AL4_system.global_activity_counter)<0) AL4_system.check_long_operation();
    // Each point is cloned into F_alfa before its coordinates are read.
    AL4_object.Object_assign_hard(ref F_alfa, ((Structure_any)X_P.get_obj(W_i).Obj).Clone().Obj);
    if (W_min_x>((C_Geometry.St_point)F_alfa.Obj).f_X) W_min_x=((C_Geometry.St_point)F_alfa.Obj).f_X;
    if (W_max_x<((C_Geometry.St_point)F_alfa.Obj).f_X) W_max_x=((C_Geometry.St_point)F_alfa.Obj).f_X;
    if (W_min_y>((C_Geometry.St_point)F_alfa.Obj).f_Y) W_min_y=((C_Geometry.St_point)F_alfa.Obj).f_Y;
    if (W_max_y<((C_Geometry.St_point)F_alfa.Obj).f_Y) W_max_y=((C_Geometry.St_point)F_alfa.Obj).f_Y;
}
// A box no wider and no taller than two character widths is drawn as one rectangle of the box's
// own size.
if (W_max_x-W_min_x<=((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*2 && W_max_y-W_min_y<=((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*2) {

    AL4_object.Object_assign_hard(ref F_beta, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)F_beta.Obj.write).f_Loc, C_Geometry.M_Pt(W_min_x, W_min_y).Obj);
    ((C_Geometry.St_rect)F_beta.Obj.write).f_Width=W_max_x-W_min_x;
    ((C_Geometry.St_rect)F_beta.Obj.write).f_Height=W_max_y-W_min_y;
    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(F_beta);
    return; }
// A box taller than it is wide gets top and bottom bars with horizontal stripes between them;
// otherwise, equal sides included, it gets left and right bars with vertical stripes.
if (W_max_x-W_min_x<W_max_y-W_min_y) {
    AL4_object.Object_assign_hard(ref F_sg, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)F_sg.Obj.write).f_Loc, C_Geometry.M_Pt(W_min_x, W_min_y).Obj);
    ((C_Geometry.St_rect)F_sg.Obj.write).f_Width=W_max_x-W_min_x-1;
    ((C_Geometry.St_rect)F_sg.Obj.write).f_Height=((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.5;
    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(F_sg);

    // The bottom bar ends one unit above max_y: its top is max_y minus half a character width
    // minus 1, and its height is half a width minus 1.
    AL4_object.Object_assign_hard(ref F_nd, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)F_nd.Obj.write).f_Loc, C_Geometry.M_Pt(W_min_x, W_max_y-((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.5-1).Obj);
    ((C_Geometry.St_rect)F_nd.Obj.write).f_Width=W_max_x-W_min_x;
    ((C_Geometry.St_rect)F_nd.Obj.write).f_Height=((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.5-1;
    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(F_nd);

    // With F_Char_w 8, min_y 0 and max_y 40, a is 4 and b is 32, which gives stripes at y 4, 12
    // and 20, each 3 tall; when a reaches 28, k reaches 32 and the loop breaks.
    F_a_=W_min_y+((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.5; F_b_=W_max_y-((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
    // The integer span from a to b only caps the number of passes; the break on k can end the loop
    // sooner.
    int W_from_=AL4_system.RealAsInt(F_a_); int W_to_=AL4_system.RealAsInt(F_b_);
    W_to_++;
    for (F_i_=W_from_;F_i_<W_to_;  F_i_++) {
        if (( --AL4_system.global_activity_counter)<0) AL4_system.check_long_operation();
        F_k=F_a_+((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.5; if(F_k>=F_b_) break;
        if (F_k>F_b_) F_k=F_b_;
        AL4_object.Object_assign_hard(ref F_rect, C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)F_rect.Obj.write).f_Loc, C_Geometry.M_Pt(W_min_x, F_a_).Obj);
        ((C_Geometry.St_rect)F_rect.Obj.write).f_Width=W_max_x-W_min_x-1;
        ((C_Geometry.St_rect)F_rect.Obj.write).f_Height=F_k-F_a_-1;
        ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(F_rect);
        // Each step is one full character width, so stripes half a width tall alternate with gaps
        // of the same size.
        F_a_=F_a_+((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
    }
} else {
    // Side bars are three quarters of a character width wide and span the full box height.
    AL4_object.Object_assign_hard(ref F_rct_, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)F_rct_.Obj.write).f_Loc, C_Geometry.M_Pt(W_min_x, W_min_y).Obj);
    ((C_Geometry.St_rect)F_rct_.Obj.write).f_Height=W_max_y-W_min_y;
    ((C_Geometry.St_rect)F_rct_.Obj.write).f_Width=((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.75;
    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(F_rct_);

    // The right bar's left edge sits 0.75 character width inside max_x, so the bar ends at the
    // box's right side.
    AL4_object.Object_assign_hard(ref F_rec, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)F_rec.Obj.write).f_Loc, C_Geometry.M_Pt(W_max_x-((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.75, W_min_y).Obj);
    ((C_Geometry.St_rect)F_rec.Obj.write).f_Height=W_max_y-W_min_y;
    ((C_Geometry.St_rect)F_rec.Obj.write).f_Width=((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.75;
    ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(F_rec);

    // With F_Char_w 8, min_x 0 and max_x 40, s is 8 and t is 32, which gives stripes at x 8, 16
    // and 24, each 4 wide; when s reaches 32 the loop breaks.
    F_s_=W_min_x+((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w; F_t_=W_max_x-((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
    int W_from__=AL4_system.RealAsInt(F_s_); int W_to__=AL4_system.RealAsInt(F_t_);
    W_to__++;
    for (F_i__=W_from__;F_i__<W_to__;  F_i__++) {
        if (( --AL4_system.global_activity_counter)<0) AL4_system.check_long_operation();
        if(F_s_>=F_t_) break;
        F_new_k=F_s_+((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w*.5;
        // The last stripe is clipped so that it never passes t.
        if(F_new_k>F_t_) F_new_k=F_t_;
        AL4_object.Object_assign_hard(ref F_rectng, C_Geometry.St_rect.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)F_rectng.Obj.write).f_Loc, C_Geometry.M_Pt(F_s_, W_min_y).Obj);
        ((C_Geometry.St_rect)F_rectng.Obj.write).f_Height=W_max_y-W_min_y-1;
        ((C_Geometry.St_rect)F_rectng.Obj.write).f_Width=F_new_k-F_s_;
        ((C_Canvas)((C_Ide_source)THIS.hard_link.Obj).F_dest.Obj).Do.M_Rect(F_rectng);
        F_s_=F_s_+((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Char_w;
    }
}

} finally {
//-----------------------Clean up:
F_alfa.Ref_dec_hard();
// These releases run on every path, including both early returns, for each local whether or not it
// was reassigned.
F_beta.Ref_dec_hard();
F_sg.Ref_dec_hard();
F_nd.Ref_dec_hard();
F_rect.Ref_dec_hard();
F_rct_.Ref_dec_hard();
F_rec.Ref_dec_hard();
F_rectng.Ref_dec_hard();
// The temporary list is used only by the M_Poly call, but it is returned on every path.
ArrayAny.release_temp_lists(F_tt_3);//Clean temporary
}
}


} // end of partial class Methods_C_Ide_source

} // end of namespace AL4_project
