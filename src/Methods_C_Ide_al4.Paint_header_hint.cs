/*
 * Paints overlays on the IDE editor: a header band showing the nearest enclosing declaration, a
 * bottom hint bar for a pending auto-replace, colors for the header tabs, and one-line selection
 * fills. The drawing methods take the current source from M_Current_source and the canvas and line
 * geometry from the F_Edit control. They change canvas colors and font flags inside nested
 * try/finally blocks, which undo the changes in reverse order even if drawing throws. Every
 * Ref_obj they hold is released with Ref_dec_hard in an outer finally. The header band and
 * selection rows sit at line index times F_Line_height, while the hint bar is measured up from the
 * bottom of the visible area.
 */
using System;
using System.Collections.Generic;


namespace AL4_project
{
    public partial class Methods_C_Ide_al4 : Methods_C_Form
    {


/// <summary>
/// Draws the nearest line above the top visible line that starts with a class-level keyword, over
/// the top visible line itself. It scans upward from the top line. It stops without drawing if it
/// meets END first, if that header is the top line itself, or if no header exists.
/// </summary>
public virtual void M_possible_draw_header_of_current_method()
{
// tmp_0 and tmp_1 start as the None objects' links and are reassigned with Object_assign_hard. The
// outer finally decrements all five temporaries, so each one must hold a counted reference on
// every exit path, including the early returns.
AL4.Ref_obj tmp_0 = C_Ide_source.NoneObj_C_Ide_source.hard_link;
AL4.Ref_obj tmp_1 = C_Canvas.NoneObj_C_Canvas.hard_link;
int X_Ypos = 0;
string X_s = "";
string X_ident = "";
int X_i = 0;
AL4.Ref_obj tmp_2 = C_Geometry.St_rect.New();
AL4.Ref_obj tmp_3 = C_Geometry.St_rect.New();
AL4.Ref_obj tmp_4 = C_Geometry.St_rect.New();
try {
AL4.AL4_object.Object_assign_hard(ref tmp_0, THIS.Do.M_Current_source().Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_1, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Canvas.Obj);
if (((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Current_line() == ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Top_line()) // if cursor on top line, do not draw
{
return;
}
int TMP_0 = ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Top_line();
int TMP_1 = 0;
TMP_1--;
for (X_Ypos = TMP_0; X_Ypos > TMP_1 ; X_Ypos--)
{
// Each iteration uses up part of a global activity budget, and when the budget goes negative
// check_long_operation is called during the scan.
if ((--AL4.AL4_system.global_activity_counter) < 0) {AL4.AL4_system.check_long_operation();}
// The line is trimmed before its starting identifier is taken, so indentation does not hide a
// keyword. The trimmed text kept in X_s is what gets drawn.
X_s = C_String_functions.M_Trim(((C_Ide_source)(tmp_0.Obj)).F_Text.get_str(X_Ypos));
X_ident = C_Ide_source.M_Starting_ident(X_s);
if (!"".Equals(X_ident))
{
if ("END".Equals(X_ident))
{
return;
}
if (((C_Ide_source)(tmp_0.Obj)).Do.M_is_class_level_keyword(X_ident))
{
if (X_Ypos == ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Top_line()) // if cursor on class or top line, do not draw
{return;}
X_i = X_Ypos;
break;
}
}
}
// The scan runs past line 0 (X_Ypos reaches TMP_1) only when no header is found; then nothing is drawn.
if (X_Ypos == TMP_1) // do not draw  if not found
{
return;
}
AL4.AL4_object.Object_assign_hard(ref tmp_2, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_3, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Visible_area().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(tmp_2.Obj.write)).f_Loc, C_Geometry.M_Pt((((C_Geometry.St_point)(((C_Geometry.St_rect)(tmp_3.Obj)).f_Loc.Obj)).f_X), ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Top_line() * ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Line_height).Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_4, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Visible_area().Obj);
((C_Geometry.St_rect)(tmp_2.Obj.write)).f_Width = ((C_Geometry.St_rect)(tmp_4.Obj)).f_Width;
((C_Geometry.St_rect)(tmp_2.Obj.write)).f_Height = ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Line_height;
// Each saved color or font flag here is put back by its matching finally, innermost first, so the
// canvas leaves this method as it entered.
int TMP_2 = ((C_Canvas)(tmp_1.Obj)).F_Background;
try {
((C_Canvas)(tmp_1.Obj.write)).F_Background = THIS.Do.M_Themed(C_Canvas.M_Mix(-16777216, -4144960));
int TMP_3 = ((C_Canvas)(tmp_1.Obj)).F_Foreground;
try {
((C_Canvas)(tmp_1.Obj.write)).F_Foreground = THIS.Do.M_Themed(-256);
((C_Canvas)(tmp_1.Obj)).Do.M_Set_font(((C_Ide_al4)(THIS.hard_link.Obj)).F_text_font);
((C_Canvas)(tmp_1.Obj)).Do.M_Rect(tmp_2);
// Bold and italic are forced on and underline off only while the header text is drawn. The font is
// the canvas's F_Font, so leaving the flags changed would alter later text on the same canvas.
bool TMP_4 = ((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj)).F_Bold;
try {
((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Bold = true;
bool TMP_5 = ((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj)).F_Italic;
try {
((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Italic = true;
bool TMP_6 = ((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj)).F_Underline;
try {
((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Underline = false;
((C_Canvas)(tmp_1.Obj)).Do.M_Text(((C_Geometry.St_rect)(tmp_2.Obj)).f_Loc, X_s);
}  finally {((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Underline = TMP_6;}
}  finally {((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Italic = TMP_5;}
}  finally {((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Bold = TMP_4;}
}  finally {((C_Canvas)(tmp_1.Obj.write)).F_Foreground = TMP_3;}
}  finally {((C_Canvas)(tmp_1.Obj.write)).F_Background = TMP_2;}
} finally {
tmp_0.Ref_dec_hard();
tmp_1.Ref_dec_hard();
tmp_2.Ref_dec_hard();
tmp_3.Ref_dec_hard();
tmp_4.Ref_dec_hard();
}
}

/// <summary>
/// Draws a bar over the bottom visible row: the label "CTRL-R:", then F_Auto_replace_from, a filled
/// right-pointing arrow, then F_Auto_replace_to. Nothing is drawn when F_Auto_replace_from is empty
/// or when the cursor sits on the last visible row. For example, with 20 visible lines, top 100 and
/// cursor 119, the difference 19 is at least 19, so the bar is skipped.
/// </summary>
public virtual void M_possible_draw_hint_on_possible_auto_replace()
{
// Co_1_Arr collects the temporary lists used by FixAObj.new_FixAObj for the polygon call, and
// release_temp_lists frees them in the finally.
System.Collections.Generic.List<AL4.ArrayAny> Co_1_Arr = AL4.ArrayAny.allocate_list_temps();
AL4.Ref_obj tmp_0 = C_Ide_source.NoneObj_C_Ide_source.hard_link;
AL4.Ref_obj tmp_1 = C_Canvas.NoneObj_C_Canvas.hard_link;
AL4.Ref_obj tmp_2 = C_Geometry.St_rect.New();
AL4.Ref_obj tmp_3 = C_Geometry.St_rect.New();
AL4.Ref_obj tmp_4 = C_Geometry.St_rect.New();
AL4.Ref_obj tmp_5 = C_Geometry.St_rect.New();
AL4.Ref_obj tmp_6 = C_Geometry.St_rect.New();
double X_x = 0;
AL4.Ref_obj tmp_7 = C_Geometry.St_point.New();
// tmp_8 is the growable list of arrow points. It is emptied with Clear in the finally instead of
// being decremented like the single references.
AL4.DynAObjHard tmp_8 = new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
AL4.Ref_obj tmp_9 = C_Geometry.St_point.New();
AL4.Ref_obj tmp_a = C_Geometry.St_point.New();
AL4.Ref_obj tmp_b = C_Geometry.St_point.New();
AL4.Ref_obj tmp_c = C_Geometry.St_point.New();
AL4.Ref_obj tmp_d = C_Geometry.St_point.New();
AL4.Ref_obj tmp_e = C_Geometry.St_point.New();
AL4.Ref_obj tmp_f = C_Geometry.St_point.New();
AL4.Ref_obj tmp_g = C_Geometry.St_point.New();
try {
AL4.AL4_object.Object_assign_hard(ref tmp_0, THIS.Do.M_Current_source().Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_1, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Canvas.Obj);
if ("".Equals(((C_Ide_source)(tmp_0.Obj)).F_Auto_replace_from) || (((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Current_line() - ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Top_line() >= ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Lines_visible() - 1))
{
return;
}
AL4.AL4_object.Object_assign_hard(ref tmp_2, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_3, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Visible_area().Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_4, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Visible_area().Obj);
// Y is the bottom of the visible area minus one line height, which places the bar exactly on the
// last visible row.
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(tmp_2.Obj.write)).f_Loc, C_Geometry.M_Pt((((C_Geometry.St_point)(((C_Geometry.St_rect)(tmp_3.Obj)).f_Loc.Obj)).f_X), ((C_Geometry.M_Bottom(tmp_4)) - (((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Line_height))).Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_5, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Visible_area().Obj);
((C_Geometry.St_rect)(tmp_2.Obj.write)).f_Width = ((C_Geometry.St_rect)(tmp_5.Obj)).f_Width;
((C_Geometry.St_rect)(tmp_2.Obj.write)).f_Height = ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Line_height;
int TMP_0 = ((C_Canvas)(tmp_1.Obj)).F_Background;
try {
((C_Canvas)(tmp_1.Obj.write)).F_Background = THIS.Do.M_Themed(C_Canvas.M_Mix(-16777216, -4144960));
int TMP_1 = ((C_Canvas)(tmp_1.Obj)).F_Foreground;
try {
((C_Canvas)(tmp_1.Obj.write)).F_Foreground = THIS.Do.M_Themed(-16711681);
((C_Canvas)(tmp_1.Obj)).Do.M_Set_font(((C_Ide_al4)(THIS.hard_link.Obj)).F_text_font);
((C_Canvas)(tmp_1.Obj)).Do.M_Rect(tmp_2);
bool TMP_2 = ((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj)).F_Bold;
try {
((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Bold = true;
bool TMP_3 = ((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj)).F_Italic;
try {
((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Italic = false;
bool TMP_4 = ((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj)).F_Underline;
try {
((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Underline = false;
{
// Only for the label, this block switches to another foreground and turns bold off, then restores
// both. The auto-replace texts therefore use the outer bold setting and foreground.
int TMP_5 = ((C_Canvas)(tmp_1.Obj)).F_Foreground;
try {
((C_Canvas)(tmp_1.Obj.write)).F_Foreground = THIS.Do.M_Themed(-256);
bool TMP_6 = ((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj)).F_Bold;
try {
((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Bold = false;
((C_Canvas)(tmp_1.Obj)).Do.M_Text(((C_Geometry.St_rect)(tmp_2.Obj)).f_Loc, "CTRL-R:");
// Measuring the label right after drawing it gives the width used to place the next item.
AL4.AL4_object.Object_assign_hard(ref tmp_6, ((C_Canvas)(tmp_1.Obj)).Do.M_Measure( "CTRL-R:" ).Obj);
}  finally {((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Bold = TMP_6;}
}  finally {((C_Canvas)(tmp_1.Obj.write)).F_Foreground = TMP_5;}
}
// The source text starts 5 units after the label. With bar left 0 and label width 56, X_x is 61.
X_x = (((C_Geometry.St_point)(((C_Geometry.St_rect)(tmp_2.Obj)).f_Loc.Obj)).f_X) + (((C_Geometry.St_rect)(tmp_6.Obj)).f_Width) + 5;
AL4.AL4_object.Object_assign_hard(ref tmp_7, C_Geometry.M_Pt(X_x, C_Geometry.M_Top(tmp_2)).Obj);
((C_Canvas)(tmp_1.Obj)).Do.M_Text(tmp_7, ((C_Ide_source)(tmp_0.Obj)).F_Auto_replace_from);
AL4.AL4_object.Object_assign_hard(ref tmp_6, ((C_Canvas)(tmp_1.Obj)).Do.M_Measure( ((C_Ide_source)(tmp_0.Obj)).F_Auto_replace_from ).Obj);
X_x += (((C_Geometry.St_rect)(tmp_6.Obj)).f_Width) + 5;
// The point list is emptied before the seven arrow points are added.
tmp_8.Delete_range((0), (int.MaxValue));
tmp_8.Clear();
// Arrow shape for line height h and start x, with x=100 and h=20 as an example: shaft from (100,
// top+6) to (100, bottom-6) to (140, bottom-6); head through (140, bottom-1), tip (160, top+10)
// and (140, top+1); back to (140, top+6).
AL4.AL4_object.Object_assign_hard(ref tmp_9, C_Geometry.M_Pt(X_x, (C_Geometry.M_Top(tmp_2)) + (((C_Geometry.St_rect)(tmp_2.Obj)).f_Height * 0.3)).Obj);
tmp_8.Add(tmp_9);
AL4.AL4_object.Object_assign_hard(ref tmp_a, C_Geometry.M_Pt(X_x, (C_Geometry.M_Bottom(tmp_2)) - (((C_Geometry.St_rect)(tmp_2.Obj)).f_Height * 0.3)).Obj);
tmp_8.Add(tmp_a);
// get_obj(1) is the second point, so the lower shaft edge stays level. The third point's X, x+2h,
// is the arrowhead base that the later points reuse through get_obj(2).
AL4.AL4_object.Object_assign_hard(ref tmp_b, C_Geometry.M_Pt((X_x) + (((C_Geometry.St_rect)(tmp_2.Obj)).f_Height * 2), ((C_Geometry.St_point)(tmp_8.get_obj(1).Obj)).f_Y).Obj);
tmp_8.Add(tmp_b);
AL4.AL4_object.Object_assign_hard(ref tmp_c, C_Geometry.M_Pt(((C_Geometry.St_point)(tmp_8.get_obj(2).Obj)).f_X, (C_Geometry.M_Bottom(tmp_2)) - 1).Obj);
tmp_8.Add(tmp_c);
// The tip lies one line height past the base, at half the height (computed with Safe_div), which
// makes it vertically centred.
AL4.AL4_object.Object_assign_hard(ref tmp_d, C_Geometry.M_Pt((((C_Geometry.St_point)(tmp_8.get_obj(2).Obj)).f_X) + (((C_Geometry.St_rect)(tmp_2.Obj)).f_Height), (C_Geometry.M_Top(tmp_2)) + (AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(tmp_2.Obj)).f_Height, 2d))).Obj);
tmp_8.Add(tmp_d);
AL4.AL4_object.Object_assign_hard(ref tmp_e, C_Geometry.M_Pt(((C_Geometry.St_point)(tmp_8.get_obj(2).Obj)).f_X, (C_Geometry.M_Top(tmp_2)) + 1).Obj);
tmp_8.Add(tmp_e);
AL4.AL4_object.Object_assign_hard(ref tmp_f, C_Geometry.M_Pt(((C_Geometry.St_point)(tmp_8.get_obj(2).Obj)).f_X, (C_Geometry.M_Top(tmp_2)) + (((C_Geometry.St_rect)(tmp_2.Obj)).f_Height * 0.3)).Obj);
tmp_8.Add(tmp_f);
int TMP_7 = ((C_Canvas)(tmp_1.Obj)).F_Background;
try {
((C_Canvas)(tmp_1.Obj.write)).F_Background = THIS.Do.M_Themed(-1);
((C_Canvas)(tmp_1.Obj)).Do.M_Poly(AL4.FixAObj.new_FixAObj(Co_1_Arr, tmp_8, 0, tmp_8.Count - 1), true);
}  finally {((C_Canvas)(tmp_1.Obj.write)).F_Background = TMP_7;}
// The target text starts 5 units past the arrow tip. In the example above that is 140+20+5 = 165.
X_x = (((C_Geometry.St_point)(tmp_8.get_obj(2).Obj)).f_X) + (((C_Geometry.St_rect)(tmp_2.Obj)).f_Height) + (5);
AL4.AL4_object.Object_assign_hard(ref tmp_g, C_Geometry.M_Pt(X_x, C_Geometry.M_Top(tmp_2)).Obj);
((C_Canvas)(tmp_1.Obj)).Do.M_Text(tmp_g, ((C_Ide_source)(tmp_0.Obj)).F_Auto_replace_to);
}  finally {((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Underline = TMP_4;}
}  finally {((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Italic = TMP_3;}
}  finally {((C_Font)(((C_Canvas)(tmp_1.Obj)).F_Font.Obj.write)).F_Bold = TMP_2;}
}  finally {((C_Canvas)(tmp_1.Obj.write)).F_Foreground = TMP_1;}
}  finally {((C_Canvas)(tmp_1.Obj.write)).F_Background = TMP_0;}
}
catch (System.OutOfMemoryException E_AL4_OutOfMemory) {
// On out-of-memory the error is reported. Inside nested calls (Recursion_counter above 1) it is
// rethrown; otherwise the hint is simply not finished.
AL4.AL4_system.Any_exception(E_AL4_OutOfMemory);
if (AL4.AL4_system.Recursion_counter > 1) {throw;}
return;
} finally {
tmp_0.Ref_dec_hard();
tmp_1.Ref_dec_hard();
tmp_2.Ref_dec_hard();
tmp_3.Ref_dec_hard();
tmp_4.Ref_dec_hard();
tmp_5.Ref_dec_hard();
tmp_6.Ref_dec_hard();
tmp_7.Ref_dec_hard();
tmp_8.Clear();
tmp_9.Ref_dec_hard();
tmp_a.Ref_dec_hard();
tmp_b.Ref_dec_hard();
tmp_c.Ref_dec_hard();
tmp_d.Ref_dec_hard();
tmp_e.Ref_dec_hard();
tmp_f.Ref_dec_hard();
tmp_g.Ref_dec_hard();
AL4.ArrayAny.release_temp_lists(Co_1_Arr);
}
}

/// <summary>
/// Acts only when the sender alias is "TABS". The tab being drawn gets one themed background if it
/// is the header's current tab and another otherwise, plus a fixed themed foreground. Unlike the
/// other methods here, these colors are not restored.
/// </summary>
public override void M_paint_item()
{
// Recursion guard: the counter is raised on entry and lowered in the finally on every exit. A
// TooDeepRecursionException is reported, then rethrown when nested or swallowed at the outermost
// level.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
{
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
try {
try {
if (!"TABS".Equals(THIS.Do.M_sender_alias()))
{
return;
}
if (((C_Paint_tabs)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Header.Obj)).F_Drawing_tab == ((C_Paint_tabs)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Header.Obj)).F_Current)
{
((C_Canvas)(((C_Paint_tabs)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Header.Obj)).F_Canvas.Obj.write)).F_Background = THIS.Do.M_Themed(-1);
}
else
{
((C_Canvas)(((C_Paint_tabs)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Header.Obj)).F_Canvas.Obj.write)).F_Background = THIS.Do.M_Themed(-4144960);
}
((C_Canvas)(((C_Paint_tabs)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Header.Obj)).F_Canvas.Obj.write)).F_Foreground = THIS.Do.M_Themed(-16777216);
} catch (AL4.TooDeepRecursionException E_AL4_TooDeepRecursion) {
AL4.AL4_system.Any_exception(E_AL4_TooDeepRecursion);
if (AL4.AL4_system.Recursion_counter > 1) {throw;}
return;
}
} finally {
AL4.AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Fills the selection on line X_Y from column X_X_from to X_X_to. A negative X_X_to extends the
/// fill to the right edge of the visible area.
/// </summary>
public virtual void M_fill_sel(int X_Y, int X_X_from, int X_X_to)
{
string X_s = "";
int X_pos = 0;
int X_pos_to = 0;
double X_scry = 0;
double X_scrx_from = 0;
double X_scrx_to = 0;
AL4.Ref_obj tmp_0 = C_Geometry.St_rect.New();
AL4.Ref_obj tmp_1 = C_Geometry.St_rect.New();
int X_rgb = 0;
AL4.Ref_obj tmp_2 = C_Canvas.NoneObj_C_Canvas.hard_link;
AL4.Ref_obj tmp_3 = C_Geometry.St_rect.New();
try {
X_s = ((C_Ide_source)(THIS.Do.M_Current_source().Obj)).F_Text.get_str(X_Y);
// Tab expansion turns character counts into display columns. If M_Replace_tabs_to_spaces expands a
// tab to four spaces, a prefix made of a tab plus "ab" gives 6 instead of 3.
X_pos = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(X_s, 0, X_X_from - 1)).Length;
X_pos_to = X_X_to;
if (X_pos_to >= 0) {X_pos_to = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(X_s, 0, X_X_to)).Length;}
X_scry = (X_Y) * (((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Line_height);
// Both edges are shifted left by half F_Char_w. With F_Char_w 8 the edge moves 4 units left of
// M_x_point.
X_scrx_from = THIS.Do.M_x_point(X_pos) - (AL4.AL4_system.Safe_div(((C_Ide_al4)(THIS.hard_link.Obj)).F_Char_w, 2d));
AL4.AL4_object.Object_assign_hard(ref tmp_0, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Visible_area().Obj);
AL4.AL4_object.Object_assign_hard(ref tmp_1, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).Do.M_Visible_area().Obj);
// This is the default right edge, the visible area's left plus its width. It is kept only when
// X_X_to is negative.
X_scrx_to = (((C_Geometry.St_point)(((C_Geometry.St_rect)(tmp_0.Obj)).f_Loc.Obj)).f_X) + (((C_Geometry.St_rect)(tmp_1.Obj)).f_Width);
if (X_X_to >= 0) {X_scrx_to = THIS.Do.M_x_point(X_pos_to) - AL4.AL4_system.Safe_div(((C_Ide_al4)(THIS.hard_link.Obj)).F_Char_w, 2d);}
// With line numbers shown, both edges, including the default right edge, move left by the gutter
// width F_nsiz.f_Width plus half a character width.
if (((C_Ide_al4)(THIS.hard_link.Obj)).F_Line_numbers)
{
X_scrx_from -= (((C_Geometry.St_rect)(((C_Ide_al4)(THIS.hard_link.Obj)).F_nsiz.Obj)).f_Width) + (AL4.AL4_system.Safe_div(((C_Ide_al4)(THIS.hard_link.Obj)).F_Char_w, 2d));
X_scrx_to -= (((C_Geometry.St_rect)(((C_Ide_al4)(THIS.hard_link.Obj)).F_nsiz.Obj)).f_Width) + (AL4.AL4_system.Safe_div(((C_Ide_al4)(THIS.hard_link.Obj)).F_Char_w, 2d));
}
// Foreground and background get the same mixed color, so the rectangle's border and fill match.
X_rgb = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_System_color(4), -256));
AL4.AL4_object.Object_assign_hard(ref tmp_2, ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Canvas.Obj);
int TMP_0 = ((C_Canvas)(tmp_2.Obj)).F_Background;
try {
((C_Canvas)(tmp_2.Obj.write)).F_Background = X_rgb;
int TMP_1 = ((C_Canvas)(tmp_2.Obj)).F_Foreground;
try {
((C_Canvas)(tmp_2.Obj.write)).F_Foreground = X_rgb;
AL4.AL4_object.Object_assign_hard(ref tmp_3, C_Geometry.St_rect.New().Obj);
((C_Geometry.St_rect)(tmp_3.Obj.write)).f_Height = ((C_Paint_lines)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Edit.Obj)).F_Line_height;
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(tmp_3.Obj.write)).f_Loc, C_Geometry.M_Pt(X_scrx_from, X_scry).Obj);
((C_Geometry.St_rect)(tmp_3.Obj.write)).f_Width = X_scrx_to - X_scrx_from;
((C_Canvas)(tmp_2.Obj)).Do.M_Rect(tmp_3);
} finally {
((C_Canvas)(tmp_2.Obj.write)).F_Foreground = TMP_1;
}
} finally {
((C_Canvas)(tmp_2.Obj.write)).F_Background = TMP_0;
}
} finally {
tmp_0.Ref_dec_hard();
tmp_1.Ref_dec_hard();
tmp_2.Ref_dec_hard();
tmp_3.Ref_dec_hard();
}
}


    }
}
