/*
 * Paints a diagram of figures stored in grid units onto a canvas, and loads such figures from a
 * line-based text file. M_Sized_Pt and M_Sized_r scale grid values by F_Cell_size into canvas
 * units. M_Paint_diagram must run first, because it stores the target canvas in F_canv; it then
 * hands each figure to M_paint_figure, which draws labels through M_draw_text. Loading fills
 * F_lines, and M_Load_diagram walks them with the cursor F_lcur and the scanner methods, which cut
 * consumed text off the front of the current line, so the order of scanner calls fixes the file
 * syntax. Shape-5 records are split into quarter figures by M_add_arcs before storage.
 */
using System;
using AL4;
using System.Windows.Forms;


namespace AL4_project
{
/// <summary>
/// Holds the methods of a C_Draw_diagram. The diagram's data sits in the object reached through
/// This_obj, and THIS casts it back so every method reads and writes the diagram's fields.
/// </summary>
public class Methods_C_Draw_diagram : AL4.Methods_AL4_object
{
/* Declarations */
public new C_Draw_diagram THIS {get{return (C_Draw_diagram)This_obj;}}

/// <summary>
/// Binds these methods to obj_this; THIS then returns it.
/// </summary>
public Methods_C_Draw_diagram(C_Draw_diagram obj_this)
{
This_obj = obj_this;
}

/// <summary>
/// This constructor does not set This_obj, so any method that reads THIS needs it set first.
/// </summary>
public Methods_C_Draw_diagram()
{
}


/**************************************************************
M_Sized_Pt

Умножает координаты точки на cell_size
*/
public virtual Ref_obj M_Sized_Pt(double X_X, double X_Y)
{
// Scales a grid point to canvas units by multiplying both coordinates by F_Cell_size; with a cell
// size of 8, the point (2.5, 3) becomes (20, 24).
Ref_obj result = C_Geometry.St_point.New();
/* Body */
AL4_object.Object_assign_hard(ref result, C_Geometry.M_Pt(X_X*THIS.F_Cell_size, X_Y*THIS.F_Cell_size).Obj);
return result;
}
/**************************************************************
M_Sized_r
*/
public virtual Ref_obj M_Sized_r(Ref_obj X_Loc, double X_W, double X_H)
{
// Builds a canvas-unit rectangle from a grid location, width and height, scaling all four values
// by F_Cell_size. With cell size 10, location (1, 2), width 3 and height 4 give a rectangle at
// (10, 20) sized 30 by 40.
Ref_obj result = C_Geometry.St_rect.New();
/* Body */
AL4_object.Object_assign_hard(ref result, C_Geometry.St_rect.New().Obj);
// The location is a new point built from X_Loc's scaled coordinates, so the result holds no
// reference to X_Loc.
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)result.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)(object)X_Loc.Obj).f_X*THIS.F_Cell_size, ((C_Geometry.St_point)(object)X_Loc.Obj).f_Y*THIS.F_Cell_size).Obj);
((C_Geometry.St_rect)(object)result.Obj.write).f_Width = X_W*THIS.F_Cell_size;
((C_Geometry.St_rect)(object)result.Obj.write).f_Height = X_H*THIS.F_Cell_size;
return result;
}


/**************************************************************
M_Paint_diagram

Отобразить диаграмму на canvas.

Параметры:
X_C - куда рисовать
*/
public virtual void M_Paint_diagram(Ref_obj X_C)
{
/* Locals */
int fi;
// Paints all figures in passes whose order sets the stacking: shapes 3, 4 and 5 first, then every
// other shape except 7, then shape 7 on top. Last, when F_Use_restrict is set, it repaints the
// selected figures with corner markers. The single local f holds a clone of the current figure in
// each pass and is released in the outer finally.
Ref_obj f = C_Draw_diagram.St_figure.New();
/* Body */try {
((C_Canvas)X_C.Obj.write).F_Foreground = THIS.F_Foreground;
((C_Canvas)X_C.Obj.write).F_Background = THIS.F_Background;
// F_canv must be set before any figure is painted, because M_paint_figure and M_draw_text draw
// only through F_canv, not through X_C.
AL4_object.Object_assign_hard(ref THIS.F_canv, X_C.Obj);
// First pass paints shapes 3, 4 and 5 only, so they lie under everything painted later.
for (fi = 0; fi <= THIS.F_Figure.Count - 1; fi += 1) {
// Counts down the shared activity counter and calls check_long_operation each time it drops below
// zero, as the other loops here do during long work.
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
// Each figure is cloned before painting, so M_paint_figure works on a copy of the entry in
// F_Figure.
AL4_object.Object_assign_hard(ref f, ((Structure_any)THIS.F_Figure.get_obj(fi).Obj).Clone().Obj);
switch (((C_Draw_diagram.St_figure)(object)f.Obj).f_Shape)
{
case 3:case 4:case 5:
{
THIS.Do.M_paint_figure(f);
break;
}
}
};
// Second pass paints every shape other than 3, 4, 5 and 7. The canvas background is set to the
// figure's f_Background for that one figure and restored in the finally, so the next figure starts
// from the diagram's own background.
for (fi = 0; fi <= THIS.F_Figure.Count - 1; fi += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
AL4_object.Object_assign_hard(ref f, ((Structure_any)THIS.F_Figure.get_obj(fi).Obj).Clone().Obj);
switch (((C_Draw_diagram.St_figure)(object)f.Obj).f_Shape)
{
case 3:case 4:case 5:case 7: break;
default:
{
var oldbg = ((C_Canvas)X_C.Obj).F_Background;try {
((C_Canvas)X_C.Obj.write).F_Background = ((C_Draw_diagram.St_figure)(object)f.Obj).f_Background;
// When the diagram background is -16777216, five figure backgrounds are swapped before painting:
// -1 gives -16777216, the M_Mix of -16776961 and -1 gives the M_Mix of -16776961 and -16777216,
// -16711681 gives -16744320, -256 gives -8388608 and -16711936 gives -16744448. Any other value is
// kept. For example, a figure loaded without an F colour has background -1, so in this mode it is
// painted on -16777216.
if (THIS.F_Background == -16777216)
{
if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Shape==7)
((C_Canvas)X_C.Obj.write).F_Foreground = -1;
if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-1)
{
((C_Canvas)X_C.Obj.write).F_Background = -16777216;
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==C_Canvas.M_Mix(-16776961, -1))
{
((C_Canvas)X_C.Obj.write).F_Background = C_Canvas.M_Mix(-16776961, -16777216);
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-16711681)
{
((C_Canvas)X_C.Obj.write).F_Background = -16744320;
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-256)
{
((C_Canvas)X_C.Obj.write).F_Background = -8388608;
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-16711936)
{
((C_Canvas)X_C.Obj.write).F_Background = -16744448;
}
}
THIS.Do.M_paint_figure(f);
}
finally {((C_Canvas)X_C.Obj.write).F_Background = oldbg;}
break;
}
}
};
// Third pass paints shape 7 last, so it lies over all other figures. Here the figure's
// f_Background becomes the canvas foreground instead of its background, and the foreground is
// restored after each figure.
for (fi = 0; fi <= THIS.F_Figure.Count - 1; fi += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
AL4_object.Object_assign_hard(ref f, ((Structure_any)THIS.F_Figure.get_obj(fi).Obj).Clone().Obj);
switch (((C_Draw_diagram.St_figure)(object)f.Obj).f_Shape)
{
case 7:
{
var oldfg = ((C_Canvas)X_C.Obj).F_Foreground;try {
((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Draw_diagram.St_figure)(object)f.Obj).f_Background;
// With diagram background -16777216, the foreground is first forced to -1 and then replaced when
// f_Background is one of the five listed values. A shape-7 figure loaded without an F colour has
// f_Background -16777216, which is not listed, so it is drawn with -1. One with f_Background -1 is
// drawn with -16777216.
if (THIS.F_Background == -16777216)
{
if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Shape==7)
((C_Canvas)X_C.Obj.write).F_Foreground = -1;
if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-1)
{
((C_Canvas)X_C.Obj.write).F_Foreground = -16777216;
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==C_Canvas.M_Mix(-16776961, -1))
{
((C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(-16776961, -16777216);
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-16711681)
{
((C_Canvas)X_C.Obj.write).F_Foreground = -16744320;
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-256)
{
((C_Canvas)X_C.Obj.write).F_Foreground = -8388608;
}
else if (((C_Draw_diagram.St_figure)(object)f.Obj).f_Background==-16711936)
{
((C_Canvas)X_C.Obj.write).F_Foreground = -16744448;
}
}
THIS.Do.M_paint_figure(f);
}
finally {((C_Canvas)X_C.Obj.write).F_Foreground = oldfg;}
break;
}
}
};
// The selection pass runs only in restricted mode; otherwise the method returns here, and the
// outer finally still releases f.
if (!THIS.F_Use_restrict)
return;
// F_draw_corners, the foreground and the brush are swapped in nested try blocks, so each is
// restored in reverse order even if painting a figure throws.
var oldcorn = THIS.F_draw_corners;try {
THIS.F_draw_corners = true;
var oldfg = ((C_Canvas)THIS.F_canv.Obj).F_Foreground;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Foreground = -65536;
var oldbr = ((C_Canvas)THIS.F_canv.Obj).F_Brush;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Brush = 1;
for (fi = 0; fi <= THIS.F_Figure.Count - 1; fi += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
AL4_object.Object_assign_hard(ref f, ((Structure_any)THIS.F_Figure.get_obj(fi).Obj).Clone().Obj);
// F_Selected holds figure indexes, so the selected figures are repainted on top with foreground
// -65536, brush 1 and corner markers, whatever their shape.
if (THIS.F_Selected.Contains(fi))
THIS.Do.M_paint_figure(f);
}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Brush = oldbr;}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Foreground = oldfg;}
}
finally {THIS.F_draw_corners = oldcorn;}
}
finally {f.Ref_dec_hard();}
}


/**************************************************************
M_paint_figure

Отображает фигуру на canvas.

Параметры:
X_F - фигура
*/
public virtual void M_paint_figure(Ref_obj X_F)
{
// Draws one figure onto F_canv from its bounds in grid units, choosing the drawing by f_Shape.
// Every point or rectangle it builds has its own local, and the finally releases all of them plus
// the temp lists used for the FixAObj point arrays. A temporary added to any branch therefore
// needs a matching Ref_dec_hard in that finally.
var temp_lists = ArrayAny.allocate_list_temps();
/* Locals */
double x=0;
double y=0;
double wd=0;
double ht=0;
byte sh=0;
byte dir=0;
Ref_obj p1 = C_Geometry.St_point.New();
Ref_obj p2 = C_Geometry.St_point.New();
// points collects polygon vertices for whichever branch runs; one figure is drawn per call, so
// only one branch fills it.
DynAObjHard points = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
Ref_obj xp1 = C_Geometry.St_point.New();
Ref_obj xp2 = C_Geometry.St_point.New();
Ref_obj xp3 = C_Geometry.St_point.New();
Ref_obj xp4 = C_Geometry.St_point.New();
Ref_obj xp5 = C_Geometry.St_point.New();
Ref_obj xp6 = C_Geometry.St_point.New();
Ref_obj xp7 = C_Geometry.St_point.New();
Ref_obj xp8 = C_Geometry.St_point.New();
Ref_obj xp9 = C_Geometry.St_point.New();
Ref_obj xp10 = C_Geometry.St_point.New();
Ref_obj xp11 = C_Geometry.St_point.New();
Ref_obj xp12 = C_Geometry.St_point.New();
Ref_obj xp13 = C_Geometry.St_point.New();
Ref_obj xp14 = C_Geometry.St_point.New();
Ref_obj xrect1 = C_Geometry.St_rect.New();
Ref_obj xrect2 = C_Geometry.St_rect.New();
Ref_obj xrect3 = C_Geometry.St_rect.New();
Ref_obj xpwh = C_Geometry.St_point.New();
Ref_obj xrect4 = C_Geometry.St_rect.New();
Ref_obj xrect5 = C_Geometry.St_rect.New();
Ref_obj xp15 = C_Geometry.St_point.New();
Ref_obj xrect6 = C_Geometry.St_rect.New();
Ref_obj xrect7 = C_Geometry.St_rect.New();
Ref_obj xpwh1 = C_Geometry.St_point.New();
Ref_obj xrect8 = C_Geometry.St_rect.New();
Ref_obj xpwh2 = C_Geometry.St_point.New();
Ref_obj xrect9 = C_Geometry.St_rect.New();
Ref_obj xpwh3 = C_Geometry.St_point.New();
Ref_obj xrect10 = C_Geometry.St_rect.New();
Ref_obj xpwh4 = C_Geometry.St_point.New();
Ref_obj xrect11 = C_Geometry.St_rect.New();
Ref_obj xp16 = C_Geometry.St_point.New();
Ref_obj xrect12 = C_Geometry.St_rect.New();
Ref_obj xp17 = C_Geometry.St_point.New();
Ref_obj xp18 = C_Geometry.St_point.New();
Ref_obj xp19 = C_Geometry.St_point.New();
Ref_obj xrect13 = C_Geometry.St_rect.New();
Ref_obj xpwh5 = C_Geometry.St_point.New();
Ref_obj xpwh6 = C_Geometry.St_point.New();
Ref_obj xp20 = C_Geometry.St_point.New();
Ref_obj xrect14 = C_Geometry.St_rect.New();
Ref_obj xpwh7 = C_Geometry.St_point.New();
Ref_obj xrect15 = C_Geometry.St_rect.New();
Ref_obj xp21 = C_Geometry.St_point.New();
Ref_obj xrect16 = C_Geometry.St_rect.New();
Ref_obj xp22 = C_Geometry.St_point.New();
Ref_obj xrect17 = C_Geometry.St_rect.New();
Ref_obj xpwh8 = C_Geometry.St_point.New();
Ref_obj xpwh9 = C_Geometry.St_point.New();
Ref_obj xpwh10 = C_Geometry.St_point.New();
Ref_obj xpwh11 = C_Geometry.St_point.New();
Ref_obj xpwh12 = C_Geometry.St_point.New();
Ref_obj xpwh13 = C_Geometry.St_point.New();
Ref_obj xpwh14 = C_Geometry.St_point.New();
Ref_obj xp23 = C_Geometry.St_point.New();
Ref_obj xp24 = C_Geometry.St_point.New();
Ref_obj xrect18 = C_Geometry.St_rect.New();
Ref_obj xrect19 = C_Geometry.St_rect.New();
Ref_obj xrect20 = C_Geometry.St_rect.New();
Ref_obj xpwh15 = C_Geometry.St_point.New();
Ref_obj xpwh16 = C_Geometry.St_point.New();
Ref_obj xp25 = C_Geometry.St_point.New();
Ref_obj xp26 = C_Geometry.St_point.New();
Ref_obj xpwh17 = C_Geometry.St_point.New();
Ref_obj xpwh18 = C_Geometry.St_point.New();
Ref_obj xp27 = C_Geometry.St_point.New();
Ref_obj xpwh19 = C_Geometry.St_point.New();
Ref_obj xp28 = C_Geometry.St_point.New();
Ref_obj xp29 = C_Geometry.St_point.New();
Ref_obj xpwh20 = C_Geometry.St_point.New();
Ref_obj sized_rect = C_Geometry.St_rect.New();
Ref_obj xp30 = C_Geometry.St_point.New();
Ref_obj xrect22 = C_Geometry.St_rect.New();
Ref_obj xp31 = C_Geometry.St_point.New();
Ref_obj xp32 = C_Geometry.St_point.New();
Ref_obj xpoint3 = C_Geometry.St_point.New();
Ref_obj xp33 = C_Geometry.St_point.New();
Ref_obj xp34 = C_Geometry.St_point.New();
Ref_obj xp35 = C_Geometry.St_point.New();
Ref_obj xp36 = C_Geometry.St_point.New();
Ref_obj xrect23 = C_Geometry.St_rect.New();
Ref_obj xp37 = C_Geometry.St_point.New();
Ref_obj xp38 = C_Geometry.St_point.New();
Ref_obj xrect24 = C_Geometry.St_rect.New();
Ref_obj xrect25 = C_Geometry.St_rect.New();
Ref_obj xp39 = C_Geometry.St_point.New();
Ref_obj xp40 = C_Geometry.St_point.New();
Ref_obj xrect26 = C_Geometry.St_rect.New();
Ref_obj xp41 = C_Geometry.St_point.New();
Ref_obj xrect27 = C_Geometry.St_rect.New();
Ref_obj xrect28 = C_Geometry.St_rect.New();
Ref_obj xp42 = C_Geometry.St_point.New();
Ref_obj xpwh21 = C_Geometry.St_point.New();
Ref_obj xp43 = C_Geometry.St_point.New();
Ref_obj xrect29 = C_Geometry.St_rect.New();
Ref_obj xp44 = C_Geometry.St_point.New();
Ref_obj xp45 = C_Geometry.St_point.New();
Ref_obj xp46 = C_Geometry.St_point.New();
Ref_obj xp47 = C_Geometry.St_point.New();
Ref_obj xp48 = C_Geometry.St_point.New();
Ref_obj xp49 = C_Geometry.St_point.New();
Ref_obj xp50 = C_Geometry.St_point.New();
Ref_obj xp51 = C_Geometry.St_point.New();
Ref_obj xp52 = C_Geometry.St_point.New();
Ref_obj xp53 = C_Geometry.St_point.New();
Ref_obj xp54 = C_Geometry.St_point.New();
Ref_obj xp55 = C_Geometry.St_point.New();
Ref_obj xp56 = C_Geometry.St_point.New();
Ref_obj xp57 = C_Geometry.St_point.New();
Ref_obj xp58 = C_Geometry.St_point.New();
Ref_obj xp59 = C_Geometry.St_point.New();
Ref_obj xp60 = C_Geometry.St_point.New();
Ref_obj xp61 = C_Geometry.St_point.New();
Ref_obj xp62 = C_Geometry.St_point.New();
Ref_obj xp63 = C_Geometry.St_point.New();
Ref_obj xp64 = C_Geometry.St_point.New();
Ref_obj xp65 = C_Geometry.St_point.New();
Ref_obj xp66 = C_Geometry.St_point.New();
Ref_obj xp67 = C_Geometry.St_point.New();
Ref_obj xp68 = C_Geometry.St_point.New();
Ref_obj xp69 = C_Geometry.St_point.New();
Ref_obj xrect30 = C_Geometry.St_rect.New();
Ref_obj xp70 = C_Geometry.St_point.New();
Ref_obj xrect31 = C_Geometry.St_rect.New();
Ref_obj xp71 = C_Geometry.St_point.New();
Ref_obj xrect32 = C_Geometry.St_rect.New();
Ref_obj xp72 = C_Geometry.St_point.New();
Ref_obj xrect33 = C_Geometry.St_rect.New();
Ref_obj xp73 = C_Geometry.St_point.New();
Ref_obj xrect34 = C_Geometry.St_rect.New();
Ref_obj xrect35 = C_Geometry.St_rect.New();
/* Body */try {
// In restricted mode a figure is skipped when its scaled bounds lie wholly outside F_Restrict,
// which is therefore in canvas units. For example, with cell size 8 and a restrict right edge of
// 400, a figure at grid X 51 starts at 408 and is not drawn.
if (THIS.F_Use_restrict)
{
if (((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc.Obj).f_X*THIS.F_Cell_size > C_Geometry.M_Right(THIS.F_Restrict) || ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y*THIS.F_Cell_size > C_Geometry.M_Bottom(THIS.F_Restrict))
return;
if (C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)*THIS.F_Cell_size < ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)THIS.F_Restrict.Obj).f_Loc.Obj).f_X || C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)*THIS.F_Cell_size < ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)THIS.F_Restrict.Obj).f_Loc.Obj).f_Y)
return;
}
// x, y, wd and ht stay in grid units; each branch scales only when it builds points or rectangles
// through M_Sized_Pt or M_Sized_r.
x = ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc.Obj).f_X;
y = ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y;
wd = ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width;
ht = ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height;
sh = ((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Shape;
// A shape-9 figure no wider than 4 cells is drawn as shape 8. Shape 9 insets its top and bottom
// edges by 2 cells at each end, so at width 4 the points x+2 and x+wd-2 meet.
if (((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Shape==9 && ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width <= 4)
sh = 8;
switch (sh)
{
// Shapes 3 and 4 draw a straight segment from (x, y) to (x+wd, y+ht), so width and height act as
// the segment's extent, not as a box.
case 3 :
case 4 :
{
AL4_object.Object_assign_hard(ref p1, THIS.Do.M_Sized_Pt(x, y).Obj);
AL4_object.Object_assign_hard(ref p2, THIS.Do.M_Sized_Pt(x+wd, y+ht).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Line(p1, p2);
// f_Arrow 1 puts a triangular head at the far end and f_Arrow 2 at the start; other values draw no
// head. The head lies along X when wd is greater than ht, else along Y. For x 2, y 5, wd 6, ht 0
// and arrow 1, the head points before scaling are (8, 5), (7, 4.5) and (7, 5.5): a tip, and a base
// one cell back reaching half a cell to each side.
switch (((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Arrow)
{
case 1:
{
if (wd > ht)
{
AL4_object.Object_assign_hard(ref xp1, THIS.Do.M_Sized_Pt(x+wd, y).Obj);
points.Add(xp1);
AL4_object.Object_assign_hard(ref xp2, THIS.Do.M_Sized_Pt(x+wd-1, y-0.5).Obj);
points.Add(xp2);
AL4_object.Object_assign_hard(ref xp3, THIS.Do.M_Sized_Pt(x+wd-1, y+0.5).Obj);
points.Add(xp3);
}
else
{
AL4_object.Object_assign_hard(ref xp4, THIS.Do.M_Sized_Pt(x, y+ht).Obj);
points.Add(xp4);
AL4_object.Object_assign_hard(ref xp5, THIS.Do.M_Sized_Pt(x-0.5, y+ht-1).Obj);
points.Add(xp5);
AL4_object.Object_assign_hard(ref xp6, THIS.Do.M_Sized_Pt(x+0.5, y+ht-1).Obj);
points.Add(xp6);
}
break;
}
case 2:
{
if (wd > ht)
{
AL4_object.Object_assign_hard(ref xp7, THIS.Do.M_Sized_Pt(x, y).Obj);
points.Add(xp7);
AL4_object.Object_assign_hard(ref xp8, THIS.Do.M_Sized_Pt(x+1, y-0.5).Obj);
points.Add(xp8);
AL4_object.Object_assign_hard(ref xp9, THIS.Do.M_Sized_Pt(x+1, y+0.5).Obj);
points.Add(xp9);
}
else
{
AL4_object.Object_assign_hard(ref xp10, THIS.Do.M_Sized_Pt(x, y).Obj);
points.Add(xp10);
AL4_object.Object_assign_hard(ref xp11, THIS.Do.M_Sized_Pt(x-0.5, y+1).Obj);
points.Add(xp11);
AL4_object.Object_assign_hard(ref xp12, THIS.Do.M_Sized_Pt(x+0.5, y+1).Obj);
points.Add(xp12);
}
break;
}
}
// The head is filled with the current foreground by making the background equal to it for the one
// M_Poly call, then restoring it.
if (points.Count > 0)
{
var oldbgx = ((C_Canvas)THIS.F_canv.Obj).F_Background;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Background = ((C_Canvas)THIS.F_canv.Obj).F_Foreground;
((C_Canvas)THIS.F_canv.Obj).Do.M_Poly(FixAObj.new_FixAObj(temp_lists, points, 0, points.Count - 1), true);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Background = oldbgx;}
}
break;
}
// Shape 1 draws a rectangle over the full bounds with pen width 2, using pen style 1 when
// f_Frame_no is set, then draws the label over the same bounds.
case 1:
{
var oldpw = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
var oldps = ((C_Canvas)THIS.F_canv.Obj).F_Pen_style;try {
if (((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Frame_no)
{
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_style = 1;
}
AL4_object.Object_assign_hard(ref xrect1, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Rect(xrect1);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_style = oldps;}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpw;}
// The label is f_Text_EN when F_Language equals "EN" exactly, otherwise f_Text_RU; the other
// labelled shapes choose the same way.
if ("EN".Equals(THIS.F_Language))
{
AL4_object.Object_assign_hard(ref xrect2, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect2);
}
else
{
AL4_object.Object_assign_hard(ref xrect3, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect3);
}
break;
}
// Shape 2 first draws the inside with pen style 1: a body one cell in from each side, plus rounded
// ends. It then draws the outline with pen width 2 and brush 1 as straight edges joined by arcs,
// and finally the label in the inset body.
case 2:
{
var oldps = ((C_Canvas)THIS.F_canv.Obj).F_Pen_style;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_style = 1;
AL4_object.Object_assign_hard(ref xp13, C_Geometry.M_Pt(x+1, y).Obj);
AL4_object.Object_assign_hard(ref xrect4, THIS.Do.M_Sized_r(xp13, wd-2, ht).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Rect(xrect4);
// Up to a height of 2.1 cells, each end is a single ellipse 2 cells wide and the full height, so a
// height of exactly 2 takes this form. Taller figures get a 2×2 cell circle in each corner and
// one-cell-wide strips between them on the left and right.
if (ht<=2.1)
{
AL4_object.Object_assign_hard(ref xrect5, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, 2, ht).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect5);
AL4_object.Object_assign_hard(ref xp15, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2, y).Obj);
AL4_object.Object_assign_hard(ref xrect6, THIS.Do.M_Sized_r(xp15, 2, ht).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect6);
}
else
{
AL4_object.Object_assign_hard(ref xrect7, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, 2, 2).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect7);
AL4_object.Object_assign_hard(ref xpwh1, C_Geometry.M_Pt(x, C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2).Obj);
AL4_object.Object_assign_hard(ref xrect8, THIS.Do.M_Sized_r(xpwh1, 2, 2).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect8);
AL4_object.Object_assign_hard(ref xpwh2, C_Geometry.M_Pt(x, y+1).Obj);
AL4_object.Object_assign_hard(ref xrect9, THIS.Do.M_Sized_r(xpwh2, 1, ht-2).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Rect(xrect9);
AL4_object.Object_assign_hard(ref xpwh3, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2, y).Obj);
AL4_object.Object_assign_hard(ref xrect10, THIS.Do.M_Sized_r(xpwh3, 2, 2).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect10);
AL4_object.Object_assign_hard(ref xpwh4, C_Geometry.M_Pt(x+wd-2, y+ht-2).Obj);
AL4_object.Object_assign_hard(ref xrect11, THIS.Do.M_Sized_r(xpwh4, 2, 2).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect11);
AL4_object.Object_assign_hard(ref xp16, C_Geometry.M_Pt(x+wd-1, y+1).Obj);
AL4_object.Object_assign_hard(ref xrect12, THIS.Do.M_Sized_r(xp16, 1, ht-2).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Rect(xrect12);
}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_style = oldps;}
var oldpw = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
var oldbr = ((C_Canvas)THIS.F_canv.Obj).F_Brush;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Brush = 1;
// The top edge runs between the end areas, one cell in from each side.
AL4_object.Object_assign_hard(ref xp17, THIS.Do.M_Sized_Pt(x+1, y).Obj);
AL4_object.Object_assign_hard(ref xp18, THIS.Do.M_Sized_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-1, y).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Line(xp17, xp18);
// For tall figures each corner gets its own arc inside a 2×2 cell rectangle, and the number pair
// given to M_Arc is (270, 0) at top-right, (0, 90) at bottom-right, (90, 180) at bottom-left and
// (180, 270) at top-left. For low figures the right end is one arc over the full height with (270,
// 90), and the left end one with (90, 270).
if (((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height > 2.1)
{
AL4_object.Object_assign_hard(ref xp19, C_Geometry.M_Pt(x+wd-2, y).Obj);
AL4_object.Object_assign_hard(ref xrect13, THIS.Do.M_Sized_r(xp19, 2, 2).Obj);
AL4_object.Object_assign_hard(ref xpwh5, C_Geometry.M_Pt(270, 0).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xrect13, xpwh5, false);
AL4_object.Object_assign_hard(ref xpwh6, THIS.Do.M_Sized_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds), y+1).Obj);
AL4_object.Object_assign_hard(ref xp20, THIS.Do.M_Sized_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds), C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-1).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Line(xpwh6, xp20);
AL4_object.Object_assign_hard(ref xp21, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2, C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2).Obj);
AL4_object.Object_assign_hard(ref xrect14, THIS.Do.M_Sized_r(xp21, 2, 2).Obj);
AL4_object.Object_assign_hard(ref xpwh7, C_Geometry.M_Pt(0, 90).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xrect14, xpwh7, false);
}
else
{
AL4_object.Object_assign_hard(ref xpwh, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2, ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y).Obj);
AL4_object.Object_assign_hard(ref xrect15, THIS.Do.M_Sized_r(xpwh, 2, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
AL4_object.Object_assign_hard(ref xp22, C_Geometry.M_Pt(270, 90).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xrect15, xp22, false);
}
// The bottom edge runs one cell in from each side, matching the top edge.
AL4_object.Object_assign_hard(ref xpwh8, THIS.Do.M_Sized_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-1, C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)).Obj);
AL4_object.Object_assign_hard(ref xpwh9, THIS.Do.M_Sized_Pt(x+1, C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Line(xpwh8, xpwh9);
if (((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height > 2.1)
{
AL4_object.Object_assign_hard(ref xpwh10, C_Geometry.M_Pt(x, C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2).Obj);
AL4_object.Object_assign_hard(ref xrect16, THIS.Do.M_Sized_r(xpwh10, 2, 2).Obj);
AL4_object.Object_assign_hard(ref xpwh11, C_Geometry.M_Pt(90, 180).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xrect16, xpwh11, false);
AL4_object.Object_assign_hard(ref xpwh12, THIS.Do.M_Sized_Pt(x, C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-1).Obj);
AL4_object.Object_assign_hard(ref xpwh13, THIS.Do.M_Sized_Pt(x, y+1).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Line(xpwh12, xpwh13);
AL4_object.Object_assign_hard(ref xrect17, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, 2, 2).Obj);
AL4_object.Object_assign_hard(ref xp23, C_Geometry.M_Pt(180, 270).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xrect17, xp23, false);
}
else
{
AL4_object.Object_assign_hard(ref xrect18, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, 2, ht).Obj);
AL4_object.Object_assign_hard(ref xp24, C_Geometry.M_Pt(90, 270).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xrect18, xp24, false);
}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Brush = oldbr;}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpw;}
// The label area is the body without the one-cell ends.
AL4_object.Object_assign_hard(ref xp14, C_Geometry.M_Pt(x+1, y).Obj);
AL4_object.Object_assign_hard(ref xrect19, THIS.Do.M_Sized_r(xp14, wd-2, ht).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect19);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect19);
}
break;
}
// Shape 0 is a five-point outline passed to M_Poly with true and pen width 2. It runs through the
// two top corners, down both sides to 2 cells above the bottom, and to a point on the bottom edge.
case 0:
{
AL4_object.Object_assign_hard(ref xp25, THIS.Do.M_Sized_Pt(x, y).Obj);
points.Add(xp25);
AL4_object.Object_assign_hard(ref xp26, THIS.Do.M_Sized_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds), y).Obj);
points.Add(xp26);
AL4_object.Object_assign_hard(ref xpwh14, THIS.Do.M_Sized_Pt(C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds), C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2).Obj);
points.Add(xpwh14);
// The bottom point's X goes through RealAsInt, so it is a whole grid value even when x+wd/2 is
// fractional, as with x 0 and wd 5.
AL4_object.Object_assign_hard(ref xpwh15, THIS.Do.M_Sized_Pt(AL4_system.RealAsInt(x+wd/2), C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)).Obj);
points.Add(xpwh15);
AL4_object.Object_assign_hard(ref xpwh16, THIS.Do.M_Sized_Pt(x, C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)-2).Obj);
points.Add(xpwh16);
var oldpwx = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
((C_Canvas)THIS.F_canv.Obj).Do.M_Poly(FixAObj.new_FixAObj(temp_lists, points, 0, points.Count - 1), true);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpwx;}
// The label box is the bounds minus the bottom 2 cells taken by the point.
AL4_object.Object_assign_hard(ref xrect20, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, wd, ht-2).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect20);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect20);
}
break;
}
// Shape 5 is a quarter arc. x, y, wd and ht may change while negative extents are normalized, so
// each is saved and restored in its own finally; the corner markers at the end of the method then
// use the unchanged bounds.
case 5:
{
var oldx = x;try {
var oldy = y;try {
var oldw = wd;try {
var oldh = ht;try {
dir = ((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Dir;
// A negative width is made positive by moving x to the right edge of the bounds. The quarter is
// then mirrored left to right by swapping f_Dir 0 with 1 and 2 with 3.
if (wd<0)
{
x = C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds);
wd = -wd;
switch (dir)
{
case 0:
{
dir = 1;
break;
}
case 1:
{
dir = 0;
break;
}
case 3:
{
dir = 2;
break;
}
case 2:
{
dir = 3;
break;
}
}
}
// A negative height is handled the same way with y and the bottom edge, mirroring top to bottom by
// swapping 0 with 3 and 1 with 2. With both extents negative, dir 0 becomes 1 and then 2.
if (ht<0)
{
y = C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds);
ht = -ht;
switch (dir)
{
case 0:
{
dir = 3;
break;
}
case 1:
{
dir = 2;
break;
}
case 3:
{
dir = 0;
break;
}
case 2:
{
dir = 1;
break;
}
}
}
// The arc is drawn in a rectangle twice the figure's size, and f_Dir picks which corner of it the
// figure box covers by shifting the doubled rectangle left by one width, up by one height, or
// both. With cell size 10, x 4, y 2, wd 3 and ht 2, the doubled rectangle is at (40, 20) sized 60
// by 40; dir 1 shifts it to (10, 20) and uses the pair (270, 0).
AL4_object.Object_assign_hard(ref xpwh17, C_Geometry.M_Pt(x, y).Obj);
AL4_object.Object_assign_hard(ref sized_rect, THIS.Do.M_Sized_r(xpwh17, wd*2, ht*2).Obj);
switch (dir)
{
case 0:
{
AL4_object.Object_assign_hard(ref xp27, C_Geometry.M_Pt(180, 270).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(sized_rect, xp27, false);
break;
}
case 1:
{
AL4_object.Object_assign_hard(ref xpwh18, C_Geometry.M_Offset_rect(sized_rect, -wd*THIS.F_Cell_size, 0).Obj);
AL4_object.Object_assign_hard(ref xp28, C_Geometry.M_Pt(270, 0).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xpwh18, xp28, false);
break;
}
case 2:
{
AL4_object.Object_assign_hard(ref xpwh19, C_Geometry.M_Offset_rect(sized_rect, -wd*THIS.F_Cell_size, -ht*THIS.F_Cell_size).Obj);
AL4_object.Object_assign_hard(ref xp29, C_Geometry.M_Pt(0, 90).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xpwh19, xp29, false);
break;
}
case 3:
{
AL4_object.Object_assign_hard(ref xpwh20, C_Geometry.M_Offset_rect(sized_rect, 0, -ht*THIS.F_Cell_size).Obj);
AL4_object.Object_assign_hard(ref xp30, C_Geometry.M_Pt(90, 180).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Arc(xpwh20, xp30, false);
break;
}
}
// While F_In_operation is set, the figure's bounding box is outlined with four M_Draw_dotted edges
// in foreground -16744448. sized_rect is reused here for the bounds as stored, not the normalized
// ones.
if (THIS.F_In_operation)
{
var oldfg = ((C_Canvas)THIS.F_canv.Obj).F_Foreground;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Foreground = -16744448;
AL4_object.Object_assign_hard(ref sized_rect, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
AL4_object.Object_assign_hard(ref xp31, C_Geometry.M_Pt(C_Geometry.M_Right(sized_rect), ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)sized_rect.Obj).f_Loc.Obj).f_Y).Obj);
C_Draw_diagram.M_Draw_dotted(THIS.F_canv, ((C_Geometry.St_rect)(object)sized_rect.Obj).f_Loc, xp31);
AL4_object.Object_assign_hard(ref xp32, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)sized_rect.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(sized_rect)).Obj);
C_Draw_diagram.M_Draw_dotted(THIS.F_canv, ((C_Geometry.St_rect)(object)sized_rect.Obj).f_Loc, xp32);
AL4_object.Object_assign_hard(ref xpoint3, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)sized_rect.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(sized_rect)).Obj);
AL4_object.Object_assign_hard(ref xp33, C_Geometry.M_Pt(C_Geometry.M_Right(sized_rect), C_Geometry.M_Bottom(sized_rect)).Obj);
C_Draw_diagram.M_Draw_dotted(THIS.F_canv, xpoint3, xp33);
AL4_object.Object_assign_hard(ref xp34, C_Geometry.M_Pt(C_Geometry.M_Right(sized_rect), ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)sized_rect.Obj).f_Loc.Obj).f_Y).Obj);
AL4_object.Object_assign_hard(ref xp35, C_Geometry.M_Pt(C_Geometry.M_Right(sized_rect), C_Geometry.M_Bottom(sized_rect)).Obj);
C_Draw_diagram.M_Draw_dotted(THIS.F_canv, xp34, xp35);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Foreground = oldfg;}
}
}
finally {ht = oldh;}
}
finally {wd = oldw;}
}
finally {y = oldy;}
}
finally {x = oldx;}
break;
}
// Shape 6 draws an ellipse with pen width 2, then a six-point line inside it with vertices at
// fixed fractions of the box. Here M_Poly gets false, where the other polygon shapes pass true.
case 6:
{
var oldpw = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
AL4_object.Object_assign_hard(ref xrect22, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect22);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpw;}
// For a box at (0, 0) sized 8 by 8, the vertices before scaling are (6, 2), (6, 4), (2, 4), (4,
// 2), (2, 4) and (4, 6).
AL4_object.Object_assign_hard(ref xp36, THIS.Do.M_Sized_Pt(x+wd*3.0/4.0, y+ht/4.0).Obj);
points.Add(xp36);
AL4_object.Object_assign_hard(ref xp37, THIS.Do.M_Sized_Pt(x+wd*3.0/4.0, y+ht/2.0).Obj);
points.Add(xp37);
AL4_object.Object_assign_hard(ref xp38, THIS.Do.M_Sized_Pt(x+wd/4.0, y+ht/2.0).Obj);
points.Add(xp38);
AL4_object.Object_assign_hard(ref xp39, THIS.Do.M_Sized_Pt(x+wd/2.0, y+ht/4.0).Obj);
points.Add(xp39);
AL4_object.Object_assign_hard(ref xp40, THIS.Do.M_Sized_Pt(x+wd/4.0, y+ht/2.0).Obj);
points.Add(xp40);
AL4_object.Object_assign_hard(ref xp41, THIS.Do.M_Sized_Pt(x+wd/2.0, y+ht*3.0/4.0).Obj);
points.Add(xp41);
((C_Canvas)THIS.F_canv.Obj).Do.M_Poly(FixAObj.new_FixAObj(temp_lists, points, 0, points.Count - 1), false);
break;
}
// Shape 7 is a single line with pen width f_Line_width. f_Dir 0 or 2 joins top-left to
// bottom-right; any other value, such as the 1 set by Alter when loading, joins top-right to
// bottom-left.
case 7:
{
var oldpw = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = ((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Line_width;
if (((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Dir==0 || ((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Dir==2)
{
AL4_object.Object_assign_hard(ref xp42, THIS.Do.M_Sized_Pt(x, y).Obj);
AL4_object.Object_assign_hard(ref xp43, THIS.Do.M_Sized_Pt(x+wd, y+ht).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Line(xp42, xp43);
}
else
{
AL4_object.Object_assign_hard(ref xp44, THIS.Do.M_Sized_Pt(x+wd, y).Obj);
AL4_object.Object_assign_hard(ref xp45, THIS.Do.M_Sized_Pt(x, y+ht).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Line(xp44, xp45);
}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpw;}
break;
}
// Shape 8 is a four-point outline through the midpoints of the box edges, drawn with pen width 2.
// Its label sits in the central box, half as wide and half as high.
case 8:
{
AL4_object.Object_assign_hard(ref xp46, THIS.Do.M_Sized_Pt(x+wd/2, y).Obj);
points.Add(xp46);
AL4_object.Object_assign_hard(ref xp47, THIS.Do.M_Sized_Pt(x+wd, y+ht/2).Obj);
points.Add(xp47);
AL4_object.Object_assign_hard(ref xp48, THIS.Do.M_Sized_Pt(x+wd/2, y+ht).Obj);
points.Add(xp48);
AL4_object.Object_assign_hard(ref xp49, THIS.Do.M_Sized_Pt(x, y+ht/2).Obj);
points.Add(xp49);
var oldpwx2 = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
((C_Canvas)THIS.F_canv.Obj).Do.M_Poly(FixAObj.new_FixAObj(temp_lists, points, 0, points.Count - 1), true);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpwx2;}
AL4_object.Object_assign_hard(ref xp50, C_Geometry.M_Pt(x+wd/4, y+ht/4).Obj);
AL4_object.Object_assign_hard(ref xrect23, THIS.Do.M_Sized_r(xp50, wd/2, ht/2).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect23);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect23);
}
break;
}
// Shape 9 is a six-point outline drawn with pen width 2. Its top and bottom edges run from x+2 to
// x+wd-2 and its side points sit at half height; the label box is inset by one cell on every side.
case 9:
{
AL4_object.Object_assign_hard(ref xp51, THIS.Do.M_Sized_Pt(x+2, y).Obj);
points.Add(xp51);
AL4_object.Object_assign_hard(ref xp52, THIS.Do.M_Sized_Pt(x+wd-2, y).Obj);
points.Add(xp52);
AL4_object.Object_assign_hard(ref xp53, THIS.Do.M_Sized_Pt(x+wd, y+ht/2).Obj);
points.Add(xp53);
AL4_object.Object_assign_hard(ref xp54, THIS.Do.M_Sized_Pt(x+wd-2, y+ht).Obj);
points.Add(xp54);
AL4_object.Object_assign_hard(ref xp55, THIS.Do.M_Sized_Pt(x+2, y+ht).Obj);
points.Add(xp55);
AL4_object.Object_assign_hard(ref xp56, THIS.Do.M_Sized_Pt(x, y+ht/2).Obj);
points.Add(xp56);
var oldpwx3 = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
((C_Canvas)THIS.F_canv.Obj).Do.M_Poly(FixAObj.new_FixAObj(temp_lists, points, 0, points.Count - 1), true);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpwx3;}
AL4_object.Object_assign_hard(ref xp57, C_Geometry.M_Pt(x+1, y+1).Obj);
AL4_object.Object_assign_hard(ref xrect24, THIS.Do.M_Sized_r(xp57, wd-2, ht-2).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect24);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect24);
}
break;
}
// Shape 10 is a four-point outline with the full-width edge at the top and a shorter bottom edge
// inset by ht/2 on each side, but never past the middle. With wd 10 and ht 4, max(5, 8) is 8, so
// the bottom runs from x+2 to x+8. With wd 2 and ht 6, max(1, -1) is 1, so both bottom points fall
// at x+1.
case 10:
{
AL4_object.Object_assign_hard(ref xp58, THIS.Do.M_Sized_Pt(x, y).Obj);
points.Add(xp58);
AL4_object.Object_assign_hard(ref xp59, THIS.Do.M_Sized_Pt(x+wd, y).Obj);
points.Add(xp59);
AL4_object.Object_assign_hard(ref xp60, THIS.Do.M_Sized_Pt(x+C_Sorting.M_Maximum_of_two_values(wd/2, wd-ht/2), y+ht).Obj);
points.Add(xp60);
AL4_object.Object_assign_hard(ref xp61, THIS.Do.M_Sized_Pt(x+wd-C_Sorting.M_Maximum_of_two_values(wd/2, wd-ht/2), y+ht).Obj);
points.Add(xp61);
var oldpwx4 = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
((C_Canvas)THIS.F_canv.Obj).Do.M_Poly(FixAObj.new_FixAObj(temp_lists, points, 0, points.Count - 1), true);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpwx4;}
// The label box starts ht/2 in and is wd-ht wide, so its width is zero or negative when ht is at
// least wd.
AL4_object.Object_assign_hard(ref xpwh21, C_Geometry.M_Pt(x+ht/2, y).Obj);
AL4_object.Object_assign_hard(ref xrect25, THIS.Do.M_Sized_r(xpwh21, wd-ht, ht).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect25);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect25);
}
break;
}
// Shape 11 is the shape-10 outline turned upside down, with the full-width edge at the bottom.
case 11:
{
AL4_object.Object_assign_hard(ref xp62, THIS.Do.M_Sized_Pt(x, y+ht).Obj);
points.Add(xp62);
AL4_object.Object_assign_hard(ref xp63, THIS.Do.M_Sized_Pt(x+wd, y+ht).Obj);
points.Add(xp63);
AL4_object.Object_assign_hard(ref xp64, THIS.Do.M_Sized_Pt(x+C_Sorting.M_Maximum_of_two_values(wd/2, wd-ht/2), y).Obj);
points.Add(xp64);
AL4_object.Object_assign_hard(ref xp65, THIS.Do.M_Sized_Pt(x+wd-C_Sorting.M_Maximum_of_two_values(wd/2, wd-ht/2), y).Obj);
points.Add(xp65);
var oldpwx5 = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
((C_Canvas)THIS.F_canv.Obj).Do.M_Poly(FixAObj.new_FixAObj(temp_lists, points, 0, points.Count - 1), true);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpwx5;}
AL4_object.Object_assign_hard(ref xp66, C_Geometry.M_Pt(x+ht/2, y).Obj);
AL4_object.Object_assign_hard(ref xrect26, THIS.Do.M_Sized_r(xp66, wd-ht, ht).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect26);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect26);
}
break;
}
// Shape 12 draws an ellipse over the full bounds with pen width 2 and puts the label inset by one
// cell on every side.
case 12:
{
var oldpw = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
AL4_object.Object_assign_hard(ref xrect27, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect27);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpw;}
AL4_object.Object_assign_hard(ref xp67, C_Geometry.M_Pt(x+1, y+1).Obj);
AL4_object.Object_assign_hard(ref xrect28, THIS.Do.M_Sized_r(xp67, wd-2, ht-2).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect28);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect28);
}
break;
}
// Shape 13 draws the full rectangle plus a second one inset by one cell at left and right, both
// with pen width 2, and puts the label inside the inner one.
case 13:
{
var oldpw = ((C_Canvas)THIS.F_canv.Obj).F_Pen_width;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = 2;
AL4_object.Object_assign_hard(ref xrect29, THIS.Do.M_Sized_r(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Rect(xrect29);
AL4_object.Object_assign_hard(ref xp68, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Loc, 1, 0).Obj);
AL4_object.Object_assign_hard(ref xrect30, THIS.Do.M_Sized_r(xp68, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Width-2, ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds.Obj).f_Height).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Rect(xrect30);
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Pen_width = oldpw;}
AL4_object.Object_assign_hard(ref xp69, C_Geometry.M_Pt(x+1, y).Obj);
AL4_object.Object_assign_hard(ref xrect31, THIS.Do.M_Sized_r(xp69, wd-2, ht).Obj);
if ("EN".Equals(THIS.F_Language))
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_EN, xrect31);
}
else
{
THIS.Do.M_draw_text(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Text_RU, xrect31);
}
break;
}
}
// Corner markers are filled ellipses of 1×1 cell centred on two opposite corners of the bounds.
// They are drawn only when F_draw_corners is set, which M_Paint_diagram does for the selection
// pass.
if (THIS.F_draw_corners)
{
var oldbr = ((C_Canvas)THIS.F_canv.Obj).F_Brush;try {
((C_Canvas)THIS.F_canv.Obj.write).F_Brush = 1;
// For shape 7 the marker corners follow the drawn line. Markers go top-left and bottom-right for
// f_Dir 0 or 2 and for every other shape, otherwise top-right and bottom-left.
if (sh!=7 || ((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Dir==0 || ((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Dir==2)
{
AL4_object.Object_assign_hard(ref xp70, C_Geometry.M_Pt(x-0.5, y-0.5).Obj);
AL4_object.Object_assign_hard(ref xrect32, THIS.Do.M_Sized_r(xp70, 1, 1).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect32);
AL4_object.Object_assign_hard(ref xp71, C_Geometry.M_Pt(x+wd-0.5, y+ht-0.5).Obj);
AL4_object.Object_assign_hard(ref xrect33, THIS.Do.M_Sized_r(xp71, 1, 1).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect33);
}
else
{
AL4_object.Object_assign_hard(ref xp72, C_Geometry.M_Pt(x+wd-0.5, y-0.5).Obj);
AL4_object.Object_assign_hard(ref xrect34, THIS.Do.M_Sized_r(xp72, 1, 1).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect34);
AL4_object.Object_assign_hard(ref xp73, C_Geometry.M_Pt(x-0.5, y+ht-0.5).Obj);
AL4_object.Object_assign_hard(ref xrect35, THIS.Do.M_Sized_r(xp73, 1, 1).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Ellipse(xrect35);
}
}
finally {((C_Canvas)THIS.F_canv.Obj.write).F_Brush = oldbr;}
}
}catch (OutOfMemoryException being_exp2) {AL4_system.Any_exception(being_exp2); if (AL4_system.Recursion_counter > 1) throw; return;}
finally {p1.Ref_dec_hard(); p2.Ref_dec_hard(); points.Clear(); xp1.Ref_dec_hard(); xp2.Ref_dec_hard(); xp3.Ref_dec_hard(); xp4.Ref_dec_hard(); xp5.Ref_dec_hard(); xp6.Ref_dec_hard(); xp7.Ref_dec_hard(); xp8.Ref_dec_hard(); xp9.Ref_dec_hard(); xp10.Ref_dec_hard(); xp11.Ref_dec_hard(); xp12.Ref_dec_hard(); xp13.Ref_dec_hard(); xp14.Ref_dec_hard(); xrect1.Ref_dec_hard(); xrect2.Ref_dec_hard(); xrect3.Ref_dec_hard(); xpwh.Ref_dec_hard(); xrect4.Ref_dec_hard(); xrect5.Ref_dec_hard(); xp15.Ref_dec_hard(); xrect6.Ref_dec_hard(); xrect7.Ref_dec_hard(); xpwh1.Ref_dec_hard(); xrect8.Ref_dec_hard(); xpwh2.Ref_dec_hard(); xrect9.Ref_dec_hard(); xpwh3.Ref_dec_hard(); xrect10.Ref_dec_hard(); xpwh4.Ref_dec_hard(); xrect11.Ref_dec_hard(); xp16.Ref_dec_hard(); xrect12.Ref_dec_hard(); xp17.Ref_dec_hard(); xp18.Ref_dec_hard(); xp19.Ref_dec_hard(); xrect13.Ref_dec_hard(); xpwh5.Ref_dec_hard(); xpwh6.Ref_dec_hard(); xp20.Ref_dec_hard(); xrect14.Ref_dec_hard(); xpwh7.Ref_dec_hard(); xrect15.Ref_dec_hard(); xp21.Ref_dec_hard(); xrect16.Ref_dec_hard(); xp22.Ref_dec_hard(); xrect17.Ref_dec_hard(); xpwh8.Ref_dec_hard(); xpwh9.Ref_dec_hard(); xpwh10.Ref_dec_hard(); xpwh11.Ref_dec_hard(); xpwh12.Ref_dec_hard(); xpwh13.Ref_dec_hard(); xpwh14.Ref_dec_hard(); xp23.Ref_dec_hard(); xp24.Ref_dec_hard(); xrect18.Ref_dec_hard(); xrect19.Ref_dec_hard(); xrect20.Ref_dec_hard(); xpwh15.Ref_dec_hard(); xpwh16.Ref_dec_hard(); xp25.Ref_dec_hard(); xp26.Ref_dec_hard(); xpwh17.Ref_dec_hard(); xpwh18.Ref_dec_hard(); xp27.Ref_dec_hard(); xpwh19.Ref_dec_hard(); xp28.Ref_dec_hard(); xp29.Ref_dec_hard(); xpwh20.Ref_dec_hard(); sized_rect.Ref_dec_hard(); xp30.Ref_dec_hard(); xrect22.Ref_dec_hard(); xp31.Ref_dec_hard(); xp32.Ref_dec_hard(); xpoint3.Ref_dec_hard(); xp33.Ref_dec_hard(); xp34.Ref_dec_hard(); xp35.Ref_dec_hard(); xp36.Ref_dec_hard(); xrect23.Ref_dec_hard(); xp37.Ref_dec_hard(); xp38.Ref_dec_hard(); xrect24.Ref_dec_hard(); xrect25.Ref_dec_hard(); xp39.Ref_dec_hard(); xp40.Ref_dec_hard(); xrect26.Ref_dec_hard(); xp41.Ref_dec_hard(); xrect27.Ref_dec_hard(); xrect28.Ref_dec_hard(); xp42.Ref_dec_hard(); xpwh21.Ref_dec_hard(); xp43.Ref_dec_hard(); xrect29.Ref_dec_hard(); xp44.Ref_dec_hard(); xp45.Ref_dec_hard(); xp46.Ref_dec_hard(); xp47.Ref_dec_hard(); xp48.Ref_dec_hard(); xp49.Ref_dec_hard(); xp50.Ref_dec_hard(); xp51.Ref_dec_hard(); xp52.Ref_dec_hard(); xp53.Ref_dec_hard(); xp54.Ref_dec_hard(); xp55.Ref_dec_hard(); xp56.Ref_dec_hard(); xp57.Ref_dec_hard(); xp58.Ref_dec_hard(); xp59.Ref_dec_hard(); xp60.Ref_dec_hard(); xp61.Ref_dec_hard(); xp62.Ref_dec_hard(); xp63.Ref_dec_hard(); xp64.Ref_dec_hard(); xp65.Ref_dec_hard(); xp66.Ref_dec_hard(); xp67.Ref_dec_hard(); xp68.Ref_dec_hard(); xrect30.Ref_dec_hard(); xp69.Ref_dec_hard(); xrect31.Ref_dec_hard(); xp70.Ref_dec_hard(); xrect32.Ref_dec_hard(); xp71.Ref_dec_hard(); xrect33.Ref_dec_hard(); xp72.Ref_dec_hard(); xrect34.Ref_dec_hard(); xp73.Ref_dec_hard(); xrect35.Ref_dec_hard(); ArrayAny.release_temp_lists(temp_lists);}
}


/**************************************************************
M_draw_text

Текст блоку.
*/
public virtual void M_draw_text(string X_Text, Ref_obj X_Rect)
{
/* Locals */
Ref_obj xsize_l = C_Geometry.St_rect.New();
Ref_obj xpt = C_Geometry.St_point.New();
DynAStr xstr = new DynAStr();
double yt=0;
int fi;
Ref_obj xsize = C_Geometry.St_rect.New();
double xt=0;
Ref_obj www = C_Geometry.St_point.New();
/* Body */try {
((C_Font)((C_Canvas)THIS.F_canv.Obj).F_Font.Obj.write).F_Face = "Times New Roman";
// Draws X_Text in Times New Roman inside X_Rect, which is already in canvas units. A text of
// exactly one character gets a font size of the rectangle's height less 2 and is centred both
// ways. Any other text uses size F_Cell_size*2, is split into lines and is drawn as a centred
// block.
if (X_Text.Length==1)
{
((C_Font)((C_Canvas)THIS.F_canv.Obj).F_Font.Obj.write).F_Size = ((C_Geometry.St_rect)(object)X_Rect.Obj).f_Height-2;
// Centring uses the measured size: a rectangle 40 wide and a glyph 12 wide put the text 14 units
// in from the left.
AL4_object.Object_assign_hard(ref xsize_l, ((C_Canvas)THIS.F_canv.Obj).Do.M_Measure(X_Text).Obj);
AL4_object.Object_assign_hard(ref xpt, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)X_Rect.Obj).f_Loc.Obj).f_X+(((C_Geometry.St_rect)(object)X_Rect.Obj).f_Width-((C_Geometry.St_rect)(object)xsize_l.Obj).f_Width)/2, ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)X_Rect.Obj).f_Loc.Obj).f_Y+(((C_Geometry.St_rect)(object)X_Rect.Obj).f_Height-((C_Geometry.St_rect)(object)xsize_l.Obj).f_Height)/2).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Text(xpt, X_Text);
}
else
{
((C_Font)((C_Canvas)THIS.F_canv.Obj).F_Font.Obj.write).F_Size = THIS.F_Cell_size*2;
// The height of "Ap" serves as the line height for every line, so all lines get the same spacing
// whatever letters they hold.
AL4_object.Object_assign_hard(ref xsize_l, ((C_Canvas)THIS.F_canv.Obj).Do.M_Measure("Ap").Obj);
// xstr is emptied before M_Split fills it with the parts of X_Text separated by CR LF.
xstr.Delete_range(0, 2147483647);
C_String_functions.M_Split(xstr, X_Text, "\r" + "\n");
// The block starts halfway down the free space, or at zero when the lines do not fit. With a
// rectangle 40 high, line height 16 and two lines, yt is (40 - 32) / 2 = 4. With three lines it
// would be -4 and is clamped to 0, so the text runs past the bottom.
yt = (((C_Geometry.St_rect)(object)X_Rect.Obj).f_Height-((C_Geometry.St_rect)(object)xsize_l.Obj).f_Height*xstr.Count)/2;
if (yt<0)
yt = 0;
for (fi = 0; fi <= xstr.Count - 1; fi += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
AL4_object.Object_assign_hard(ref xsize, ((C_Canvas)THIS.F_canv.Obj).Do.M_Measure(xstr.get_str(fi)).Obj);
// Each line is centred on its own measured width and clamped to the left edge when it is wider
// than the rectangle.
xt = (((C_Geometry.St_rect)(object)X_Rect.Obj).f_Width-((C_Geometry.St_rect)(object)xsize.Obj).f_Width)/2;
if (xt<0)
xt = 0;
AL4_object.Object_assign_hard(ref www, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)X_Rect.Obj).f_Loc.Obj).f_X+xt, ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)X_Rect.Obj).f_Loc.Obj).f_Y+yt).Obj);
((C_Canvas)THIS.F_canv.Obj).Do.M_Text(www, xstr.get_str(fi));
yt = yt+((C_Geometry.St_rect)(object)xsize_l.Obj).f_Height;
};
}
}
finally {xsize_l.Ref_dec_hard(); xpt.Ref_dec_hard(); xstr.Clear(); xsize.Ref_dec_hard(); www.Ref_dec_hard();}
}


/**************************************************************
M_Load_diagram

Загрузить блоки из файла.

Параметры:
X_Fname - имя файла

Результат:
Строка ошибки
*/
public virtual string M_Load_diagram(string X_Fname)
{
// Reads a diagram file and replaces F_Figure with its figures, one record per line, clearing the
// selection. It returns an empty string on success. At the first record whose leading capital
// letter names no known shape, it returns a localized error text, and figures read before that
// record stay in F_Figure.
string result = default;
/* Locals */
Ref_obj f = C_File_stream.NoneObj_C_File_stream.hard_link;
int i1;
string ss = "";
byte sh=0;
Ref_obj figure = C_Draw_diagram.St_figure.New();
int s_idx=0;
int sflag=0;
string errstr = "";
/* Body */try {
// All lines are read into F_lines first; the parser then works only on F_lines, through F_lcur and
// the scanner methods.
THIS.F_lines.Clear();
AL4_object.Object_assign_hard_noincref(ref f, C_File_stream.M_Read_file_stream(X_Fname).Obj);
// The stream size serves only as an upper bound on iterations; M_Ended stops reading at the end of
// the stream.
for (i1 = 0; i1 <= AL4_system.RealAsInt(((C_File_stream)f.Obj).Do.M_Size()); i1 += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if (((C_File_stream)f.Obj).Do.M_Ended())
break;
ss = ((C_File_stream)f.Obj).Do.M_Get_line();
THIS.F_lines.Add(ss);
};
((C_File_stream)f.Obj).Do.M_Close();
// The selection is cleared along with the figures because F_Selected holds indexes into F_Figure,
// which would point at the wrong figures after reloading.
THIS.F_Selected.Clear();
THIS.F_Figure.Clear();
THIS.F_lcur = 0;
// F_lcur can move more than one line per record, since M_scan_text advances it for quoted text
// spanning lines, so the loop stops on F_lcur rather than on i1.
for (i1 = 0; i1 <= THIS.F_lines.Count; i1 += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if (THIS.F_lcur>=THIS.F_lines.Count)
break;
// A record starts with its first capital letter anywhere on the line; if the line has none, ss is
// empty and the record is reported as an error.
ss = THIS.Do.M_scan_letter();
var be = ss;
int letter_code = -1;
// Appending '\0' lets an empty ss be indexed; its first character then matches no case, and
// letter_code stays -1.
switch ((be + '\0')[0])
{
case 'S' :
if ("S".Equals(ss)) letter_code = 0;
break;
case 'R' :
if ("R".Equals(ss)) letter_code = 1;
break;
case 'C' :
if ("C".Equals(ss)) letter_code = 2;
break;
case 'F' :
if ("F".Equals(ss)) letter_code = 2;
break;
case 'H' :
if ("H".Equals(ss)) letter_code = 3;
break;
case 'B' :
if ("B".Equals(ss)) letter_code = 3;
break;
case 'V' :
if ("V".Equals(ss)) letter_code = 4;
break;
case 'E' :
if ("E".Equals(ss)) letter_code = 5;
break;
case 'A' :
if ("A".Equals(ss)) letter_code = 6;
break;
case 'L' :
if ("L".Equals(ss)) letter_code = 7;
break;
case 'I' :
if ("I".Equals(ss)) letter_code = 8;
break;
case 'Q' :
if ("Q".Equals(ss)) letter_code = 9;
break;
case 'P' :
if ("P".Equals(ss)) letter_code = 10;
break;
case 'D' :
if ("D".Equals(ss)) letter_code = 11;
break;
case 'U' :
if ("U".Equals(ss)) letter_code = 12;
break;
case 'O' :
if ("O".Equals(ss)) letter_code = 13;
break;
}
// Letter codes map to f_Shape as S 0, R 1, C and F 2, H and B 3, V 4, A 5, E 6, L 7, I 8, Q 9, D
// 10, U 11, O 12 and P 13.
switch (letter_code)
{
case 0:
sh = 0;
break;
case 1:
sh = 1;
break;
case 2:
sh = 2;
break;
case 3:
sh = 3;
break;
case 4:
sh = 4;
break;
case 6:
sh = 5;
break;
case 5:
sh = 6;
break;
case 7:
sh = 7;
break;
case 8:
sh = 8;
break;
case 9:
sh = 9;
break;
case 13:
sh = 12;
break;
case 10:
sh = 13;
break;
case 11:
sh = 10;
break;
case 12:
sh = 11;
break;
default:
// The error text joins two localized strings with the offending letter, the one-based line number
// and the rest of that line.
errstr = AL4_system.Localize_str[C_Draw_diagram.First_localize_item] + " " + ss + " " + AL4_system.Localize_str[1 + C_Draw_diagram.First_localize_item] + " " + AL4_system.Str(THIS.F_lcur+1) + ": " + ss + THIS.F_lines.get_str(THIS.F_lcur);
result = errstr;
return result;
}
// Each record starts from a new figure with background -1, so values set by the previous record do
// not carry over.
AL4_object.Object_assign_hard(ref figure, C_Draw_diagram.St_figure.New().Obj);
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Shape = sh;
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Background = -1;
// X, Y, W and H are read in this fixed order, and each value is divided by 8 through Safe_div_int,
// so X 40 gives grid X 5. Every check calls M_scan_letter, which consumes the next capital letter
// even when it is not the one expected, so a record that leaves out a field loses the letter of
// the following field.
if ("X".Equals(THIS.Do.M_scan_letter()))
((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)figure.Obj).f_Bounds.Obj).f_Loc.Obj.write).f_X = AL4_system.Safe_div_int(THIS.Do.M_scan_num(), 8);
if ("Y".Equals(THIS.Do.M_scan_letter()))
((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)figure.Obj).f_Bounds.Obj).f_Loc.Obj.write).f_Y = AL4_system.Safe_div_int(THIS.Do.M_scan_num(), 8);
if ("W".Equals(THIS.Do.M_scan_letter()))
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)figure.Obj).f_Bounds.Obj.write).f_Width = AL4_system.Safe_div_int(THIS.Do.M_scan_num(), 8);
if ("H".Equals(THIS.Do.M_scan_letter()))
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)figure.Obj).f_Bounds.Obj.write).f_Height = AL4_system.Safe_div_int(THIS.Do.M_scan_num(), 8);
// Only shape 5 reads S and F numbers into s_idx and sflag. Both are locals of the whole method, so
// a shape-5 record without them keeps the values from the previous one.
if (sh==5 && "S".Equals(THIS.Do.M_scan_letter()))
s_idx = THIS.Do.M_scan_num();
if (sh==5 && "F".Equals(THIS.Do.M_scan_letter()))
sflag = THIS.Do.M_scan_num();
// Texts are read with M_next_is_letter, which consumes only on a match, so R and E are each
// optional. The quote must follow the letter with no space, because M_scan_text skips an opening
// quote only as the first character.
if (THIS.Do.M_next_is_letter("R"))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Text_RU = THIS.Do.M_scan_text();
if (THIS.Do.M_next_is_letter("E"))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Text_EN = THIS.Do.M_scan_text();
// Noframe counts only for shape 1, where it sets f_Frame_no, and Alter only for shape 7, where it
// sets f_Dir to 1.
if (sh==1 && THIS.Do.M_next_is_word("Noframe"))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Frame_no = true;
else if (sh==7 && THIS.Do.M_next_is_word("Alter"))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Dir = 1;
// Lower-case w is matched here because M_scan_letter sees only capitals. Farrow and Barrow are
// tried as whole words before the F colour below, since M_scan_letter would otherwise take their
// first letter as the colour field.
if (THIS.Do.M_next_is_letter("w"))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Line_width = THIS.Do.M_scan_num();
else if (THIS.Do.M_next_is_word("Farrow"))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Arrow = 1;
else if (THIS.Do.M_next_is_word("Barrow"))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Arrow = 2;
// F with a number sets f_Background through M_color_by_index; without it the background stays -1.
if ("F".Equals(THIS.Do.M_scan_letter()))
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Background = C_Draw_diagram.M_color_by_index(THIS.Do.M_scan_num());
// Shape 7 without a colour gets -16777216, which M_Paint_diagram then uses as its foreground.
if (sh==7 && ((C_Draw_diagram.St_figure)(object)figure.Obj).f_Background==-1)
((C_Draw_diagram.St_figure)(object)figure.Obj.write).f_Background = -16777216;
// Moves to the next record line; anything left on the current line is ignored.
THIS.F_lcur = THIS.F_lcur+1;
if (sh==5){
// When S and F are equal the arc covers all four quarters, which takes two calls because
// M_add_arcs adds nothing when start equals finish. With both set to 1, the first call adds
// quarters 1, 2 and 3, and the second adds quarter 0.
if (s_idx==sflag){
THIS.Do.M_add_arcs(figure, s_idx, (sflag+3)%4);
THIS.Do.M_add_arcs(figure, (sflag+3)%4, sflag);
}
else{
// Otherwise the quarters from s_idx up to but not including sflag are added, wrapping after 3; S 3
// and F 1 add quarters 3 and 0.
THIS.Do.M_add_arcs(figure, s_idx, sflag);
}}
else
THIS.F_Figure.Add(((Structure_any)figure.Obj).Clone());
}
result = errstr;
return result;
}catch (OutOfMemoryException being_exp3) {AL4_system.Any_exception(being_exp3); if (AL4_system.Recursion_counter > 1) throw; result = ""; return result;}
finally {f.Ref_dec_hard(); figure.Ref_dec_hard();}
}


/**************************************************************
M_add_arcs

Разбивает дугу на четверти от X_Start до X_Finish.
*/
public virtual void M_add_arcs(Ref_obj X_F, int X_Start, int X_Finish)
{
/* Locals */
int s=0;
// Adds one figure per quarter, from X_Start up to but not including X_Finish. Each is a clone of
// X_F whose bounds are one quadrant of X_F's bounds and whose f_Dir tells M_paint_figure which
// quarter to draw.
Ref_obj xf = C_Draw_diagram.St_figure.New();
double xx=0;
double yy=0;
double w=0;
double h=0;
int fi;
/* Body */try {
s = X_Start;
AL4_object.Object_assign_hard(ref xf, ((Structure_any)X_F.Obj).Clone().Obj);
xx = ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj).f_Loc.Obj).f_X;
yy = ((C_Geometry.St_point)(object)((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y;
w = ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj).f_Width;
h = ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj).f_Height;
// At most four quarters are added. The loop stops as soon as s reaches X_Finish, so an equal start
// and finish add nothing.
for (fi = 1; fi <= 4; fi += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if (s==X_Finish)
return;
switch (s)
{
// Quarter 0 is the top-right quadrant with f_Dir 1, quarter 1 top-left with 0, quarter 2
// bottom-left with 3, and quarter 3 bottom-right with 2. For bounds at (0, 0) sized 8 by 6,
// quarter 0 gets (4, 0) sized 4 by 3.
case 0:
{
((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Dir = 1;
AL4_object.Object_assign_hard(ref ((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Bounds, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Loc, C_Geometry.M_Pt(xx+w/2, yy).Obj);
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Width = w/2;
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Height = h/2;
break;
}
case 1:
{
((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Dir = 0;
AL4_object.Object_assign_hard(ref ((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Bounds, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Loc, C_Geometry.M_Pt(xx, yy).Obj);
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Width = w/2;
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Height = h/2;
break;
}
case 2:
{
((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Dir = 3;
AL4_object.Object_assign_hard(ref ((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Bounds, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Loc, C_Geometry.M_Pt(xx, yy+h/2).Obj);
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Width = w/2;
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Height = h/2;
break;
}
case 3:
{
((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Dir = 2;
AL4_object.Object_assign_hard(ref ((C_Draw_diagram.St_figure)(object)xf.Obj.write).f_Bounds, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Loc, C_Geometry.M_Pt(xx+w/2, yy+h/2).Obj);
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Width = w/2;
((C_Geometry.St_rect)(object)((C_Draw_diagram.St_figure)(object)xf.Obj).f_Bounds.Obj.write).f_Height = h/2;
break;
}
}
THIS.F_Figure.Add(((Structure_any)xf.Obj).Clone());
s = s+1;
// After quarter 3 the index wraps to 0, so a range such as 3 to 1 passes through quarter 0.
if (s>3)
s = 0;
};
}catch (OutOfMemoryException being_exp4) {AL4_system.Any_exception(being_exp4); if (AL4_system.Recursion_counter > 1) throw; return;}
finally {xf.Ref_dec_hard();}
}


/**************************************************************
M_scan_letter

Сдвигает указатель на первое попадание в множество 'ABCD...Z'.

Результат:
Найденная буква или пусто, если букву найти не получилось.
*/
public virtual string M_scan_letter()
{
string result = default;
/* Locals */
int i1;
// Looks along the current line for the first character from A to Z, returns it, and cuts the line
// just after it, dropping everything before it too. For " X 40 Y 16" the result is "X" and the
// line becomes " 40 Y 16". With no capital, the result is "" and the line is kept.
result = "";
for (i1 = 0; i1 <= THIS.F_lines.get_str(THIS.F_lcur).Length-1; i1 += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if ("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Contains(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i1))){
result = AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i1);
((C_Draw_diagram)This_obj).F_lines.set_str(THIS.F_lcur, AL4_system.Substring(THIS.F_lines.get_str(THIS.F_lcur), i1+1, THIS.F_lines.get_str(THIS.F_lcur).Length-1));
return result;
}
};
return result;
}


/**************************************************************
M_scan_num

Пропускает символы ' \t' и читает число.

Результат:
Число или 0, если оно не найдено.
*/
public virtual int M_scan_num()
{
int result = default;
/* Locals */
int i;
int j;
result = 0;
// Leading spaces and tabs are skipped, then digits are read until a non-digit or the line's end. The
// line is cut at that point. If the first non-blank character is not a digit, the result is 0.
for (i = 0; i <= THIS.F_lines.get_str(THIS.F_lcur).Length-1; i += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if (!" \t".Contains(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i)))
for (j = i; j <= THIS.F_lines.get_str(THIS.F_lcur).Length; j += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
// Digits are accumulated in base 10: "127" gives 1, then 12, then 127. A sign is not read, so "-5"
// gives 0 and leaves "-5" on the line.
if (j < THIS.F_lines.get_str(THIS.F_lcur).Length && "0123456789".Contains(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), j)))
result = result*10 + C_String_functions.M_Ord(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), j))-C_String_functions.M_Ord("0");
else{
((C_Draw_diagram)This_obj).F_lines.set_str(THIS.F_lcur, AL4_system.Substring(THIS.F_lines.get_str(THIS.F_lcur), j, THIS.F_lines.get_str(THIS.F_lcur).Length-1));
return result;
}
};
};
return result;
}


/**************************************************************
M_scan_text

Сдвигает указатель за текст в двойных кавычках

Результат:
Строка между знаками "
*/
public virtual string M_scan_text()
{
string result = default;
/* Locals */
int i1;
int i2;
int fi;
result = "";
try {
// Reads quoted text from the front of the current line, skipping an opening quote only as the very
// first character. A doubled quote yields one quote character. A single quote ends the text, and
// the line is cut after it. Reaching a line's end adds CR LF and moves F_lcur to the next line, so
// a text may span lines. For He said ""hi"" followed by a closing quote, the result is He said
// "hi".
i1 = 0;
if ("\"".Equals(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i1)))
i1 = i1+1;
// If no closing quote is found, every remaining line is taken and F_lcur ends past the last one.
for (i2 = THIS.F_lcur; i2 <= THIS.F_lines.Count - 1; i2 += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
for (fi = i1; fi <= THIS.F_lines.get_str(THIS.F_lcur).Length - 1; fi += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if (i1>=THIS.F_lines.get_str(THIS.F_lcur).Length)
break;
// On a doubled quote, i1 moves onto the second quote, which the append below then adds.
if ("\"".Equals(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i1)) && "\"".Equals(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i1+1)))
i1 = i1+1;
else if ("\"".Equals(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i1))){
((C_Draw_diagram)This_obj).F_lines.set_str(THIS.F_lcur, AL4_system.Substring(THIS.F_lines.get_str(THIS.F_lcur), i1+1, THIS.F_lines.get_str(THIS.F_lcur).Length-1));
return result;
}
result = result+AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i1);
i1 = i1+1;
};
result = result + '\r' + '\n';
((C_Draw_diagram)This_obj).F_lcur = THIS.F_lcur+1;
i1 = 0;
};
return result;
}catch (OutOfMemoryException being_exp5) {AL4_system.Any_exception(being_exp5); if (AL4_system.Recursion_counter > 1) throw; return "";
}
}


/**************************************************************
M_next_is_letter

Проверяет следующую букву в строке с позиции lcur.

Параметры:
X_Letter - ожидаемая буква
*/
public virtual bool M_next_is_letter(string X_Letter)
{
bool result = default;
/* Locals */
int i;
// Checks only the first non-blank character of the current line. When it equals X_Letter, the line
// is cut after it and true is returned; otherwise the line is left as it was. The match is
// case-sensitive, so "w" and "W" differ, and a line of only spaces and tabs gives false.
result = false;
for (i = 0; i <= THIS.F_lines.get_str(THIS.F_lcur).Length-1; i += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if (!" \t".Contains(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i)))
{
if (X_Letter.Equals(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i))){
result = true;
((C_Draw_diagram)This_obj).F_lines.set_str(THIS.F_lcur, AL4_system.Substring(THIS.F_lines.get_str(THIS.F_lcur), i+1, THIS.F_lines.get_str(THIS.F_lcur).Length-1));
}
return result;
}
};
return result;
}
/**************************************************************
M_next_is_word
*/
public virtual bool M_next_is_word(string X_Word)
{
bool result = default;
/* Locals */
int i;
result = false;
for (i = 0; i <= THIS.F_lines.get_str(THIS.F_lcur).Length-1; i += 1) {
if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
if (!" \t".Contains(AL4_system.Single_symbol(THIS.F_lines.get_str(THIS.F_lcur), i)))
{
// Works like M_next_is_letter but compares the whole word starting at the first non-blank
// character. For the line " Farrow F 3" and the word "Farrow", the result is true and the line
// becomes " F 3"; for " F 3" it is false and nothing is cut.
if (AL4_system.CompareSubstrWithStr(THIS.F_lines.get_str(THIS.F_lcur), i, i+X_Word.Length-1, X_Word) == 0){
result = true;
((C_Draw_diagram)This_obj).F_lines.set_str(THIS.F_lcur, AL4_system.Substring(THIS.F_lines.get_str(THIS.F_lcur), i+X_Word.Length, THIS.F_lines.get_str(THIS.F_lcur).Length-1));
}
return result;
}
};
return result;
}
/**************************************************************
M_Fix_board

Пытается расширить содержимое до размеров, которые есть у фигуры, используемой для рисования
*/
public virtual void M_Fix_board(Ref_obj X_PBox, Ref_obj X_F)
{
/* Body */
if (C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)*THIS.F_Cell_size > ((C_Paintbox)X_PBox.Obj).F_Content_width)
{
((C_Paintbox)X_PBox.Obj).Do.M_Set_content_size((C_Geometry.M_Right(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)+1)*THIS.F_Cell_size, ((C_Paintbox)X_PBox.Obj).F_Content_height);
}
// Each check grows only one dimension of the paintbox content, to the figure's right or bottom
// edge plus one cell scaled by F_Cell_size, and keeps the other; the content never shrinks here.
// With cell size 8, content width 200 and a figure right edge of 30, 240 exceeds 200, so the width
// becomes 248. This height check reads F_Content_width after the width step, so both can grow in
// one call.
if (C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)*THIS.F_Cell_size > ((C_Paintbox)X_PBox.Obj).F_Content_height)
{
((C_Paintbox)X_PBox.Obj).Do.M_Set_content_size(((C_Paintbox)X_PBox.Obj).F_Content_width, (C_Geometry.M_Bottom(((C_Draw_diagram.St_figure)(object)X_F.Obj).f_Bounds)+1)*THIS.F_Cell_size);
}
}
/* Destructor */
public override void DESTRUCT()
{try {}
finally {THIS.F_Figure.Clear();
THIS.F_Selected.Clear();
// F_Restrict and F_canv are pointed at the None objects, so the diagram no longer holds the last
// restrict rectangle or the canvas passed to M_Paint_diagram.
AL4_object.Object_assign_hard(ref THIS.F_Restrict, C_Geometry.St_rect.NoneObj_St_rect);
AL4_object.Object_assign_hard(ref THIS.F_canv, C_Canvas.NoneObj_C_Canvas);
THIS.F_lines.Clear();
// base.DESTRUCT runs last, after this class has cleared its own fields.
base.DESTRUCT();}
}
}
}
