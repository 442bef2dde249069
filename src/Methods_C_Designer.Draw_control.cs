/*
 * Draws the design-time picture of one control onto the canvas of the form being shown in the
 * designer. It first sets the shared canvas font from the control, then from X_Col, then from
 * fixed defaults, and leaves that font in place afterwards. It then picks a drawing branch from
 * the control's class string. Each branch changes canvas colours, pen and brush settings inside
 * try/finally blocks that put them back. After the branch it overlays a selection frame, a
 * drag-target marker and optional hatching, and in view styles 1 and 2 it writes a caption. View
 * style 3 draws only an inset outline and returns early, and every hard reference taken is
 * released in the outer finally.
 */
using System;
using System.Collections.Generic;
using AL4;
namespace AL4_project {
public partial class Methods_C_Designer : Methods_C_Form {
/// <summary>
/// X_Contr is the control to draw. X_Col supplies fallback font face, size and styles, and its
/// first child is checked by the drag marker. Geometry comes from X_Contr's F_Draw_bounds, read
/// again at many points rather than cached, so branches that change it see the change.
/// </summary>
public virtual void M_draw_control(Ref_obj X_Contr, Ref_obj X_Col) {
// Temporary lists used by FixAObj.new_FixAObj for the polygon calls. They are cleared on each tab
// pass and released as the last step of the outer finally.
List<ArrayAny> list_temps = ArrayAny.allocate_list_temps();
Ref_obj form_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
Ref_obj loc = C_Geometry.St_point.New();
// TV_2 and TV_3 hold the working width and height. Every branch positions text and shapes from
// them, and the tab branch overwrites both with its own tab size.
double TV_2 = 0d;
double TV_3 = 0d;
Ref_obj TV_4 = C_Info_control.NoneObj_C_Info_control.hard_link;
// Working rectangle, a clone of the draw bounds. The combo and date branches replace it with their
// arrow box, and the hatching step later uses it as both clip and extent.
Ref_obj TV_5 = C_Geometry.St_rect.New();
// Point list reused for every polygon: the combo and date arrows and the tab outlines.
DynAObjHard TV_6 = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
Ref_obj TV_7 = C_Geometry.St_rect.New();
Ref_obj TV_8 = C_Geometry.St_point.New();
Ref_obj TV_9 = C_Geometry.St_rect.New();
Ref_obj TV_10 = C_Geometry.St_rect.New();
Ref_obj TV_11 = C_Geometry.St_point.New();
Ref_obj TV_12 = C_Geometry.St_point.New();
Ref_obj TV_13 = C_Geometry.St_point.New();
Ref_obj TV_14 = C_Geometry.St_point.New();
string TV_15 = "";
Ref_obj TV_16 = C_Geometry.St_point.New();
Ref_obj TV_17 = C_Geometry.St_point.New();
Ref_obj TV_18 = C_Geometry.St_point.New();
Ref_obj TV_19 = C_Geometry.St_point.New();
Ref_obj TV_20 = C_Date_time.St_date_time.New();
Ref_obj TV_21 = C_Date_time.St_date_time.New();
Ref_obj TV_22 = C_Geometry.St_point.New();
Ref_obj TV_23 = C_Geometry.St_point.New();
Ref_obj TV_24 = C_Geometry.St_point.New();
Ref_obj TV_25 = C_Geometry.St_point.New();
Ref_obj TV_26 = C_Geometry.St_rect.New();
Ref_obj TV_27 = C_Geometry.St_point.New();
// Receives the list and memo text split into rows.
DynAStr TV_28 = new DynAStr();
int i = 0;
Ref_obj TV_30 = C_Geometry.St_point.New();
Ref_obj TV_31 = C_Geometry.St_point.New();
Ref_obj TV_32 = C_Geometry.St_rect.New();
Ref_obj TV_33 = C_Geometry.St_point.New();
Ref_obj TV_34 = C_Geometry.St_rect.New();
Ref_obj TV_35 = C_Geometry.St_point.New();
Ref_obj TV_36 = C_Geometry.St_point.New();
Ref_obj TV_37 = C_Geometry.St_point.New();
Ref_obj TV_38 = C_Geometry.St_point.New();
Ref_obj TV_39 = C_Geometry.St_point.New();
Ref_obj TV_40 = C_Paint_turtle.St_turtle_data.New();
Ref_obj TV_41 = C_Geometry.St_rect.New();
Ref_obj TV_42 = C_Date_time.St_date_time.New();
double TV_43 = 0d;
Ref_obj TV_44 = C_Geometry.St_rect.New();
int TNVAR_45 = 0;
Ref_obj TV_46 = C_Geometry.St_point.New();
Ref_obj TV_47 = C_Geometry.St_point.New();
Ref_obj TV_48 = C_Geometry.St_point.New();
try {
try {
// form_canvas is the canvas of the form being shown and is shared by all controls. It is released in the
// outer finally.
AL4_object.Object_assign_hard(ref form_canvas, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).F_Canvas.Obj);
// loc is a clone of the location, so moving it during the list, memo and tab layouts never moves
// the control itself.
AL4_object.Object_assign_hard(ref loc, ((Structure_any)((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Loc.Obj).Clone().Obj);
TV_2 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width;
TV_3 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height;
AL4_object.Object_assign_hard(ref TV_4, X_Contr.Obj);
// Face precedence is control, then X_Col, then a fixed face name. A face is taken only when the
// string is non-empty, so "" means inherit.
if(!"".Equals(((C_Info_control)TV_4.Obj).F_Font_face)) {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj.write).F_Face = ((C_Info_control)TV_4.Obj).F_Font_face;
}
else {
if(!"".Equals(((C_Info_control)X_Col.Obj).F_Font_face)) {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj.write).F_Face = ((C_Info_control)X_Col.Obj).F_Font_face;
}
else {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj.write).F_Face = "Tahoma";
}
}
// Sizes are multiplied by the designer zoom. For example, a control size of 10 at zoom 1.5 gives
// 15. With no size on either object the result is 8 times zoom, so 12 at zoom 1.5.
if(((C_Info_control)TV_4.Obj).F_Font_size>0d) {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Info_control)TV_4.Obj).F_Font_size*((C_Designer)THIS.hard_link.Obj).F_Zoom;
}
else {
if(((C_Info_control)X_Col.Obj).F_Font_size>0d) {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj.write).F_Size = ((C_Info_control)X_Col.Obj).F_Font_size*((C_Designer)THIS.hard_link.Obj).F_Zoom;
}
else {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj.write).F_Size = 8d*((C_Designer)THIS.hard_link.Obj).F_Zoom;
}
}
// M_Set_styles is called on every path, with "" when neither object names styles.
if(!"".Equals(((C_Info_control)TV_4.Obj).F_Font_styles)) {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).Do.M_Set_styles(((C_Info_control)TV_4.Obj).F_Font_styles);
}
else {
if(!"".Equals(((C_Info_control)X_Col.Obj).F_Font_styles)) {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).Do.M_Set_styles(((C_Info_control)X_Col.Obj).F_Font_styles);
}
else {
((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).Do.M_Set_styles("");
}
}
double TV_49 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width;
try {
{
TV_2 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width;
TV_3 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height;
// Reads from TV_4, which links the same object as X_Contr.
AL4_object.Object_assign_hard(ref TV_5, ((Structure_any)((C_Info_control)TV_4.Obj).F_Draw_bounds.Obj).Clone().Obj);
// View style 3 shrinks the clone by 2 on each axis with M_Inflate and outlines it in a mixed
// colour with brush 1. The return skips the class branch, selection, drag marker, hatching and
// caption. The finally blocks still restore the width and release references.
if(((C_Designer)THIS.hard_link.Obj).F_view_style==3) {
AL4_object.Object_assign_hard(ref TV_5, C_Geometry.M_Inflate(TV_5, -2d, -2d).Obj);
int TV_50 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_Mix(-12566464, -4144960);
byte TV_51 = ((C_Canvas)form_canvas.Obj).F_Brush;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Brush = 1;
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_5);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Brush = TV_51;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_50;
}
return ;
}
else {
// A negative draw width is replaced by a positive F_Bounds width. For example, a draw width of -1
// with a bounds width of 120 sets the draw width, TV_2 and TV_5's width to 120.
if(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width<0d&&((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Bounds.Obj).f_Width>0d) {
((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Bounds.Obj).f_Width;
TV_2 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width;
((C_Geometry.St_rect)TV_5.Obj.write).f_Width = TV_2;
}
}
// Deleting from 0 up to Int32.MaxValue empties the point list whatever its length.
TV_6.Delete_range(0, Int32.MaxValue);
Ref_obj TV_52 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
AL4_object.Object_assign_hard(ref TV_52, TV_5.Obj);
try {
{
// -1 selects the default branch. It stays -1 for any class string not matched below.
int TSW_2 = -1;
string TS_53 = ((C_Info_control)X_Contr.Obj).F_Class;
// Appending "\0" makes index 0 valid even for an empty class. For example, "" gives '\0', which
// fails the '{' test and falls to the default branch without any string comparisons.
char TSWV_2 = ((TS_53)+"\0")[0];
if('{'==TSWV_2) {
if(TS_53=="{Button}") {
TSW_2 = 0;
}
else {
if(TS_53=="{Checkbox}") {
TSW_2 = 1;
}
else {
if(TS_53=="{Combo}") {
TSW_2 = 2;
}
else {
if(TS_53=="{Date_picker}") {
TSW_2 = 3;
}
else {
if(TS_53=="{Edit}") {
TSW_2 = 4;
}
else {
if(TS_53=="{Label}") {
TSW_2 = 5;
}
else {
if(TS_53=="{Listbox}") {
TSW_2 = 6;
}
else {
if(TS_53=="{Memo}") {
TSW_2 = 7;
}
else {
if(TS_53=="{OpenGL}") {
TSW_2 = 8;
}
else {
if(TS_53=="{Paint_lines}") {
TSW_2 = 9;
}
else {
if(TS_53=="{Paint_table}") {
TSW_2 = 9;
}
else {
if(TS_53=="{Paint_tree}") {
TSW_2 = 9;
}
else {
if(TS_53=="{Paint_tabs}") {
TSW_2 = 10;
}
else {
if(TS_53=="{Paint_turtle}") {
TSW_2 = 11;
}
else {
if(TS_53=="{Paintbox}") {
TSW_2 = 12;
}
else {
if(TS_53=="{Progress}") {
TSW_2 = 13;
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
}
switch (TSW_2) {
case 0:
{
// Each canvas setting is saved to a local before it changes and restored in the paired finally, so
// the next control starts from the same canvas state even if drawing throws.
int TV_54 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)TV_4.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_54;
}
// Text is measured with the font set above. The centering below uses the measured width and
// height.
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(C_Designer.M_Unquoted(((C_Info_control)X_Contr.Obj).F_Text)).Obj);
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
// The label is centered in both axes. For example, with width 80 and text width 40 the text starts
// 20 px right of loc, and with height 24 and text height 14 it starts 5 px down.
AL4_object.Object_assign_hard(ref TV_8, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+AL4_system.Safe_div(TV_2-((C_Geometry.St_rect)TV_7.Obj).f_Width, 2d),  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_8,C_Designer.M_Unquoted(((C_Info_control)X_Contr.Obj).F_Text));
}
}
break;
case 1:
{
// The control's own background is filled, with pen style 1, only when it names a colour. Otherwise
// only the box below is drawn.
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
int TV_55 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
byte TV_56 = ((C_Canvas)form_canvas.Obj).F_Pen_style;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Pen_style = 1;
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Pen_style = TV_56;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_55;
}
}
int TV_57 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
int TV_58 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
// The box is a square of side height minus 2, placed 1 px in from loc. A non-zero radio group
// makes it an ellipse; otherwise it is a rectangle.
if(((C_Info_control)X_Contr.Obj).F_Radio_group!=0) {
AL4_object.Object_assign_hard(ref TV_9, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_9.Obj.write).f_Loc, C_Geometry.M_Offset_pt(loc,  1d, 1d).Obj);
((C_Geometry.St_rect)TV_9.Obj.write).f_Width = TV_3-2d;
((C_Geometry.St_rect)TV_9.Obj.write).f_Height = TV_3-2d;
((C_Canvas)form_canvas.Obj).Do.M_Ellipse(TV_9);
}
else {
AL4_object.Object_assign_hard(ref TV_10, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_10.Obj.write).f_Loc, C_Geometry.M_Offset_pt(loc,  1d, 1d).Obj);
((C_Geometry.St_rect)TV_10.Obj.write).f_Width = TV_3-2d;
((C_Geometry.St_rect)TV_10.Obj.write).f_Height = TV_3-2d;
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_10);
}
// The check mark is two 2-px lines. With height 20 and loc at (0,0) they run from (2,10) to
// (10,19) and on to (18,2).
if(((C_Info_control)X_Contr.Obj).F_Checked_checkbox) {
double TV_59 = ((C_Canvas)form_canvas.Obj).F_Pen_width;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Pen_width = 2d;
int TV_60 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
AL4_object.Object_assign_hard(ref TV_11, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3, 2d)).Obj);
AL4_object.Object_assign_hard(ref TV_12, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+AL4_system.Safe_div(TV_3, 2d),  ((C_Geometry.St_point)loc.Obj).f_Y+TV_3-1d).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Line(TV_11,TV_12);
AL4_object.Object_assign_hard(ref TV_13, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+AL4_system.Safe_div(TV_3, 2d),  ((C_Geometry.St_point)loc.Obj).f_Y+TV_3-1d).Obj);
AL4_object.Object_assign_hard(ref TV_14, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+TV_3-2d,  ((C_Geometry.St_point)loc.Obj).f_Y+2d).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Line(TV_13,TV_14);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_60;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Pen_width = TV_59;
}
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_58;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_57;
}
// View style 0 shows the control text right of the box, at x plus height plus 2, centered
// vertically. The foreground is system colour 5 unless the control sets one.
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
int TV_61 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
TV_15 = C_Designer.M_Unquoted(((C_Info_control)X_Contr.Obj).F_Text);
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
AL4_object.Object_assign_hard(ref TV_16, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+TV_3+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_16,TV_15);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_61;
}
}
else {
AL4_object.Object_assign_hard(ref loc, C_Geometry.M_Offset_pt(loc,  TV_3, 0d).Obj);
}
}
break;
case 2:
{
int TV_62 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
// The field is filled with system colour 20 unless the control names its own background.
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
int TV_63 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_63;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_62;
}
// The leading "@" is removed and leading spaces are trimmed. When the text holds a line feed it is
// cut there with AL4_system.Substring and Find_str and then right-trimmed, so only the first line
// is shown.
TV_15 = C_String_functions.M_TrimL(C_String_functions.M_Remove_starting(((C_Info_control)X_Contr.Obj).F_Text, "@"));
if(TV_15.Contains(((char)'\n')+"")) {
TV_15 = C_String_functions.M_TrimR(AL4_system.Substring(TV_15, 0, AL4_system.Find_str(TV_15, ((char)'\n')+"")- 1));
}
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
TV_15 = C_Designer.M_Unquoted(TV_15);
int TV_64 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
AL4_object.Object_assign_hard(ref TV_17, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_17,TV_15);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_64;
}
}
int TV_65 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
// The arrow button is a height-by-height square at the right end of the field, starting at x plus
// width minus height.
AL4_object.Object_assign_hard(ref TV_5, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_5.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+TV_2-TV_3,  ((C_Geometry.St_point)loc.Obj).f_Y).Obj);
((C_Geometry.St_rect)TV_5.Obj.write).f_Width = TV_3;
((C_Geometry.St_rect)TV_5.Obj.write).f_Height = TV_3;
// When the field is narrower than it is tall, the square would start left of loc, so no arrow is
// drawn. For example, width 15 and height 20 put it 5 px left of loc.
if(((C_Geometry.St_point)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).f_X>=((C_Geometry.St_point)loc.Obj).f_X) {
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_5);
// The square is shrunk by a quarter of the height across and 0.35 of it down. With height 20 that
// is M_Inflate by -5 and -7.
AL4_object.Object_assign_hard(ref TV_5, C_Geometry.M_Inflate(TV_5,  -TV_3*0.25, -TV_3*0.35).Obj);
// The triangle's points are the top-left and top-right of the shrunk box and the middle of its
// bottom edge. The true argument to M_Poly closes it.
TV_6.Clear();
TV_6.Add(((Structure_any)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).Clone());
AL4_object.Object_assign_hard(ref TV_18, C_Geometry.M_Pt(C_Geometry.M_Right(TV_5),  ((C_Geometry.St_point)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).f_Y).Obj);
TV_6.Add(TV_18);
AL4_object.Object_assign_hard(ref TV_19, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).f_X+AL4_system.Safe_div(((C_Geometry.St_rect)TV_5.Obj).f_Width, 2d),  C_Geometry.M_Bottom(TV_5)).Obj);
TV_6.Add(TV_19);
((C_Canvas)form_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps,TV_6,0,TV_6.Count-1),true);
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_65;
}
}
break;
case 3:
{
int TV_66 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
int TV_67 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_67;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_66;
}
// The shown text is today's date from M_Now and M_Only_date, formatted by M_S, whatever the
// control's text is.
AL4_object.Object_assign_hard(ref TV_20, C_Date_time.M_Now().Obj);
AL4_object.Object_assign_hard(ref TV_21, C_Date_time.M_Only_date(TV_20).Obj);
TV_15 = C_Date_time.M_S(TV_21);
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
int TV_68 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
AL4_object.Object_assign_hard(ref TV_22, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_22,TV_15);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_68;
}
}
int TV_69 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
AL4_object.Object_assign_hard(ref TV_5, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_5.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+TV_2-TV_3,  ((C_Geometry.St_point)loc.Obj).f_Y).Obj);
((C_Geometry.St_rect)TV_5.Obj.write).f_Width = TV_3;
((C_Geometry.St_rect)TV_5.Obj.write).f_Height = TV_3;
// Arrow drawing is the same as for the combo: skipped when the field is narrower than tall.
if(((C_Geometry.St_point)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).f_X>=((C_Geometry.St_point)loc.Obj).f_X) {
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_5);
AL4_object.Object_assign_hard(ref TV_5, C_Geometry.M_Inflate(TV_5,  -TV_3*0.25, -TV_3*0.35).Obj);
TV_6.Clear();
TV_6.Add(((Structure_any)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).Clone());
AL4_object.Object_assign_hard(ref TV_23, C_Geometry.M_Pt(C_Geometry.M_Right(TV_5),  ((C_Geometry.St_point)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).f_Y).Obj);
TV_6.Add(TV_23);
AL4_object.Object_assign_hard(ref TV_24, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)TV_5.Obj).f_Loc.Obj).f_X+AL4_system.Safe_div(((C_Geometry.St_rect)TV_5.Obj).f_Width, 2d),  C_Geometry.M_Bottom(TV_5)).Obj);
TV_6.Add(TV_24);
((C_Canvas)form_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps,TV_6,0,TV_6.Count-1),true);
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_69;
}
}
break;
case 4:
{
int TV_70 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
int TV_71 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_71;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_70;
}
// The text is drawn 2 px from the left edge and centered vertically on the control height. No text
// is drawn outside view style 0.
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
TV_15 = C_Designer.M_Unquoted(((C_Info_control)X_Contr.Obj).F_Text);
int TV_72 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
AL4_object.Object_assign_hard(ref TV_25, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_25,TV_15);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_72;
}
}
}
break;
case 5:
{
// Labels draw nothing in the class branch outside view style 0. Their name or alias appears only
// through the caption step.
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
TV_15 = C_Designer.M_Unquoted(C_String_functions.M_Trim(((C_Info_control)X_Contr.Obj).F_Text));
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
int TV_73 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(4);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
byte TV_74 = ((C_Canvas)form_canvas.Obj).F_Pen_style;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Pen_style = 1;
// The background box is sized to the measured text, not the control, and starts at loc. Pen style
// 1 is set while it is drawn.
AL4_object.Object_assign_hard(ref TV_26, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_26.Obj.write).f_Loc, ((Structure_any)loc.Obj).Clone().Obj);
((C_Geometry.St_rect)TV_26.Obj.write).f_Width = ((C_Geometry.St_rect)TV_7.Obj).f_Width;
((C_Geometry.St_rect)TV_26.Obj.write).f_Height = ((C_Geometry.St_rect)TV_7.Obj).f_Height;
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_26);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Pen_style = TV_74;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_73;
}
int TV_75 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
AL4_object.Object_assign_hard(ref TV_27, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_27,TV_15);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_75;
}
}
}
break;
case 6:
{
int TV_76 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
int TV_77 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_77;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_76;
}
// The split fills TV_28 only in view style 0. In other styles the list is empty and the row loop
// runs zero times.
TV_28.Delete_range(0, Int32.MaxValue);
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
C_String_functions.M_Split(TV_28, ((C_Info_control)X_Contr.Obj).F_Text, ((char)'\r')+""+((char)'\n'));
}
int TV_78 = 0;
int TV_79 = TV_28.Count;
TV_79 = TV_79-1;
i = TV_78;
for (; i<=TV_79; ++i) {
// Every loop here decrements the global activity counter and calls check_long_operation once it
// goes below zero.
if(--AL4_system.global_activity_counter<0) {
AL4_system.check_long_operation();
}
// Rows stop once the next row's baseline would pass the bottom. For example, with loc.Y 100, font
// size 10 and bottom 125, rows are drawn at 100 and 110, and the loop breaks at 120 because 130 >
// 125.
if(((C_Designer)THIS.hard_link.Obj).F_view_style!=0||((C_Geometry.St_point)loc.Obj).f_Y+((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).F_Size>C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)) {
break;
}
int TV_80 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
int TV_81 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
// Only the first row gets background system colour 18. The text foreground is set again inside for
// every row.
if(i==0) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(18);
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(17);
}
TV_15 = C_Designer.M_Unquoted(TV_28.get_str(i));
int TV_82 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
AL4_object.Object_assign_hard(ref TV_30, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_30,TV_15);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_82;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_81;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_80;
}
((C_Geometry.St_point)loc.Obj.write).f_Y = ((C_Geometry.St_point)loc.Obj).f_Y+((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).F_Size;
}
// The vertical scrollbar spans the full draw height however many rows were drawn.
THIS.Do.M_vertical_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height);
}
break;
case 7:
{
int TV_83 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
int TV_84 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_84;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_83;
}
// TV_28 is empty at this point because only this branch or the list branch fills it in a call.
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
C_String_functions.M_Split(TV_28, ((C_Info_control)X_Contr.Obj).F_Text, ((char)'\r')+""+((char)'\n'));
}
int TV_85 = 0;
int TV_86 = TV_28.Count;
TV_86 = TV_86-1;
i = TV_85;
// Unlike the list, memo rows have no bottom check. Each row moves loc.Y down by the font size
// until the split lines run out.
for (; i<=TV_86; ++i) {
if(--AL4_system.global_activity_counter<0) {
AL4_system.check_long_operation();
}
if(((C_Designer)THIS.hard_link.Obj).F_view_style!=0) {
break;
}
TV_15 = C_Designer.M_Unquoted(TV_28.get_str(i));
int TV_87 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
AL4_object.Object_assign_hard(ref TV_7, ((C_Canvas)form_canvas.Obj).Do.M_Measure(TV_15).Obj);
AL4_object.Object_assign_hard(ref TV_31, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+2d,  ((C_Geometry.St_point)loc.Obj).f_Y+AL4_system.Safe_div(TV_3-((C_Geometry.St_rect)TV_7.Obj).f_Height, 2d)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_31,TV_15);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_87;
}
((C_Geometry.St_point)loc.Obj.write).f_Y = ((C_Geometry.St_point)loc.Obj).f_Y+((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).F_Size;
}
// When both scrollbars are shown, each is 10 shorter than its side. A single scrollbar spans the
// full height or width.
if(((C_Info_control)X_Contr.Obj).F_Vertical_scroll&&((C_Info_control)X_Contr.Obj).F_Horizontal_scroll) {
THIS.Do.M_vertical_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height-10d);
THIS.Do.M_horizontal_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width-10d);
}
else {
if(((C_Info_control)X_Contr.Obj).F_Vertical_scroll) {
THIS.Do.M_vertical_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height);
}
else {
if(((C_Info_control)X_Contr.Obj).F_Horizontal_scroll) {
THIS.Do.M_horizontal_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width);
}
}
}
}
break;
case 8:
{
// Drawn with a fixed background constant and system colour 5 for the outline.
int TV_88 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = -16777216;
int TV_89 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_89;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_88;
}
}
break;
case 9:
{
int TV_90 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
int TV_91 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_91;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_90;
}
// Table and tree add a brush-1 rectangle one third of the width wide, starting one third in and
// spanning the full height.
if(AL4_system.ArrayContains<string>(new string[]{"{Paint_table}","{Paint_tree}"},((C_Info_control)X_Contr.Obj).F_Class)) {
byte TV_92 = ((C_Canvas)form_canvas.Obj).F_Brush;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Brush = 1;
AL4_object.Object_assign_hard(ref TV_32, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_32.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width, 3d),  ((C_Geometry.St_point)loc.Obj).f_Y).Obj);
((C_Geometry.St_rect)TV_32.Obj.write).f_Width = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width, 3d);
((C_Geometry.St_rect)TV_32.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height;
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_32);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Brush = TV_92;
}
}
int TV_93 = 0;
// The loop bound is the height plus 1, which caps the count. The real stop is the bottom check, so
// with height 60 and font size 10, lines are drawn at 10 through 50 below loc and the loop breaks
// at 60.
int TV_94 = AL4_system.RealAsInt(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height);
TV_94 = TV_94+1;
i = TV_93;
for (; i<TV_94; ++i) {
if(--AL4_system.global_activity_counter<0) {
AL4_system.check_long_operation();
}
((C_Geometry.St_point)loc.Obj.write).f_Y = ((C_Geometry.St_point)loc.Obj).f_Y+((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).F_Size;
if(((C_Geometry.St_point)loc.Obj).f_Y>=C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)) {
break;
}
// Each row line runs from loc across width minus 1.
AL4_object.Object_assign_hard(ref TV_33, C_Geometry.M_Offset_pt(loc,  ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width-1d, 0d).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Line(loc,TV_33);
}
if(((C_Info_control)X_Contr.Obj).F_Vertical_scroll&&((C_Info_control)X_Contr.Obj).F_Horizontal_scroll) {
THIS.Do.M_vertical_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height-10d);
THIS.Do.M_horizontal_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width-10d);
}
else {
if(((C_Info_control)X_Contr.Obj).F_Vertical_scroll) {
THIS.Do.M_vertical_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height);
}
else {
if(((C_Info_control)X_Contr.Obj).F_Horizontal_scroll) {
THIS.Do.M_horizontal_scrollbar(X_Contr,((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width);
}
}
}
}
break;
case 10:
{
// Tabs are 25 wide and font size plus 4 tall, and each is clamped to the control's width and
// height.
TV_2 = 25d;
TV_3 = ((C_Font)((C_Canvas)form_canvas.Obj).F_Font.Obj).F_Size+4d;
if(TV_3>((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height) {
TV_3 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height;
}
if(TV_2>((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width) {
TV_2 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width;
}
int TV_95 = 0;
// The width plus 1 bounds the number of passes. The right-edge test below ends the loop in
// practice.
int TV_96 = AL4_system.RealAsInt(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width);
TV_96 = TV_96+1;
i = TV_95;
for (; i<TV_96; ++i) {
if(--AL4_system.global_activity_counter<0) {
AL4_system.check_long_operation();
}
// Clears the temporary lists that new_FixAObj filled on the previous pass.
ArrayAny.clear_list_temps(list_temps);
// Drawing stops once a tab would pass the control's right edge, but only after the first two
// iterations, so the strip and at least one tab always appear.
if(i>1&&((C_Geometry.St_point)loc.Obj).f_X+TV_2>C_Geometry.M_Right(((C_Info_control)X_Contr.Obj).F_Draw_bounds)) {
break;
}
int TV_97 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
// Pass 0 draws a filled rectangle at the control's bottom-left, then lowers the tab height by 2
// and shifts loc 3 px right. For example, font size 10 gives a 25 by 14 box and a later tab height
// of 12.
if(i==0) {
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
AL4_object.Object_assign_hard(ref TV_34, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_34.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X,  C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)-TV_3).Obj);
((C_Geometry.St_rect)TV_34.Obj.write).f_Width = TV_2;
((C_Geometry.St_rect)TV_34.Obj.write).f_Height = TV_3;
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_34);
TV_3 = TV_3-2d;
((C_Geometry.St_point)loc.Obj.write).f_X = ((C_Geometry.St_point)loc.Obj).f_X+3d;
}
else {
// Later passes draw an open five-point tab outline. It rises from the bottom edge to bottom minus
// height, runs right to width minus 5, slants down to the bottom at the full width, and returns
// left.
TV_6.Clear();
AL4_object.Object_assign_hard(ref TV_35, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X,  C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)-TV_3+2d).Obj);
TV_6.Add(TV_35);
AL4_object.Object_assign_hard(ref TV_36, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X,  C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)-TV_3).Obj);
TV_6.Add(TV_36);
AL4_object.Object_assign_hard(ref TV_37, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+TV_2-5d,  C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)-TV_3).Obj);
TV_6.Add(TV_37);
AL4_object.Object_assign_hard(ref TV_38, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X+TV_2,  C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)).Obj);
TV_6.Add(TV_38);
AL4_object.Object_assign_hard(ref TV_39, C_Geometry.M_Pt(((C_Geometry.St_point)loc.Obj).f_X,  C_Geometry.M_Bottom(((C_Info_control)X_Contr.Obj).F_Draw_bounds)).Obj);
TV_6.Add(TV_39);
((C_Canvas)form_canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(list_temps,TV_6,0,TV_6.Count-1),false);
}
((C_Geometry.St_point)loc.Obj.write).f_X = ((C_Geometry.St_point)loc.Obj).f_X+(TV_2-3d);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_97;
}
}
}
break;
case 11:
{
// The turtle preview is drawn only in view style 0. In other styles only the outline appears.
int TV_98 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)TV_4.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_98;
}
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0) {
// The turtle draws into a clone of the draw bounds with fixed ink, fill and border settings. A
// non-empty control foreground replaces the ink and a non-empty background replaces the fill.
AL4_object.Object_assign_hard(ref TV_40, C_Paint_turtle.St_turtle_data.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Dest, ((Structure_any)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).Clone().Obj);
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Angle = 45;
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Like_button = ((C_Info_control)X_Contr.Obj).F_Like_button;
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Ink = -16777216;
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Ink_disabled = -4144960;
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Fill = -4144960;
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Fill_disabled = 0;
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Border = 2;
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Foreground)) {
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Ink = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Foreground);
}
if(!"".Equals(((C_Info_control)X_Contr.Obj).F_Background)) {
((C_Paint_turtle.St_turtle_data)TV_40.Obj.write).f_Fill = C_Designer.M_get_color(((C_Info_control)X_Contr.Obj).F_Background);
}
// The control's text is the program that M_Paint_turtle draws on the form canvas.
C_Paint_turtle.M_Paint_turtle(form_canvas,TV_40,((C_Info_control)X_Contr.Obj).F_Text);
}
}
break;
case 12:
{
int TV_99 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)TV_4.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_99;
}
}
break;
case 13:
{
// The progress bar is the outline plus a pen-style-1 rectangle filled with system colour 1 at 40%
// of the width. For example, a width of 100 gives a 40 px bar.
int TV_100 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)TV_4.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_100;
}
byte TV_101 = ((C_Canvas)form_canvas.Obj).F_Pen_style;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Pen_style = 1;
int TV_102 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = C_Canvas.M_System_color(1);
// Draw bounds are shrunk in place so TV_4's rectangle draws at 40%. The finally restores the width
// before anything else reads it.
double TV_103 = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width;
try {
{
((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width*0.4;
int TV_104 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)TV_4.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_104;
}
}
} finally {
((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj.write).f_Width = TV_103;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_102;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Pen_style = TV_101;
}
}
break;
// Unknown classes are shown as a rectangle with a fixed background constant.
default:
{
int TV_105 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = -256;
int TV_106 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(5);
((C_Canvas)form_canvas.Obj).Do.M_Rect(((C_Info_control)X_Contr.Obj).F_Draw_bounds);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_106;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_105;
}
}
break;
}
// A selected control gets a dotted frame via M_dotted_rect, inset 1 px with width and height each
// 2 smaller, drawn with pen width 2.
if(((C_Designer)THIS.hard_link.Obj).F_selection.Contains(X_Contr)) {
byte TV_107 = ((C_Canvas)form_canvas.Obj).F_Pen_style;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Pen_style = 0;
double TV_108 = ((C_Canvas)form_canvas.Obj).F_Pen_width;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Pen_width = 2d;
int TV_109 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = -65536;
byte TV_110 = ((C_Canvas)form_canvas.Obj).F_Brush;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Brush = 1;
AL4_object.Object_assign_hard(ref TV_41, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_41.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Loc,  1d, 1d).Obj);
((C_Geometry.St_rect)TV_41.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width-2d;
((C_Geometry.St_rect)TV_41.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height-2d;
THIS.Do.M_dotted_rect(TV_41);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Brush = TV_110;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_109;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Pen_width = TV_108;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Pen_style = TV_107;
}
}
// The drag marker appears only while dragging, only on the current target, and only once at least
// 200 ms have passed since mouse down.
AL4_object.Object_assign_hard(ref TV_42, C_Date_time.M_Now().Obj);
if(((C_Designer)THIS.hard_link.Obj).F_dragging&&((C_Designer)THIS.hard_link.Obj).F_target.Obj==X_Contr.Obj&&C_Date_time.M_Milliseconds_diff(TV_42,((C_Designer)THIS.hard_link.Obj).F_time_mouse_down)>=200d) {
byte TV_111 = ((C_Canvas)form_canvas.Obj).F_Pen_style;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Pen_style = 1;
int TV_112 = ((C_Canvas)form_canvas.Obj).F_Background;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Background = -2147418113;
// When the target is itself in the selection, a different background constant is used.
if(((C_Designer)THIS.hard_link.Obj).F_dragging&&((C_Designer)THIS.hard_link.Obj).F_selection.Contains(((C_Designer)THIS.hard_link.Obj).F_target)) {
((C_Canvas)form_canvas.Obj.write).F_Background = -2147483393;
}
// The marker covers the upper half only when this control is X_Col's first child and the drag is
// in its upper half. Otherwise it starts halfway down. For example, height 30 gives offset 1 or 15
// and a marker height of 13.
if(X_Contr.Obj==((C_Info_control)X_Col.Obj).F_Child_.get_obj(0).Obj&&((C_Designer)THIS.hard_link.Obj).F_drag_upper_half) {
TV_43 = 1d;
}
else {
TV_43 = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height, 2d);
}
AL4_object.Object_assign_hard(ref TV_44, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)TV_44.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Loc,  2d, TV_43).Obj);
((C_Geometry.St_rect)TV_44.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Width-4d;
((C_Geometry.St_rect)TV_44.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj).f_Height, 2d)-2d;
((C_Canvas)form_canvas.Obj).Do.M_Rect(TV_44);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Background = TV_112;
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Pen_style = TV_111;
}
}
}
} finally {
// Restores TV_5 to the control's rectangle after the combo or date branch moved it to the arrow
// box. Hatching then clips to, and spans, the control.
AL4_object.Object_assign_hard(ref TV_5, TV_52.Obj);
}
}
} finally {
((C_Geometry.St_rect)((C_Info_control)X_Contr.Obj).F_Draw_bounds.Obj.write).f_Width = TV_49;
}
((C_Canvas)form_canvas.Obj.write).F_Pen_style = 0;
// Hatching applies only to controls that can hide or are grayable. It is clipped to TV_5 and the
// old clip is put back in the finally.
if(((C_Designer)THIS.hard_link.Obj).F_Hatching_on) {
if(((C_Info_control)X_Contr.Obj).F_Can_hide||((C_Info_control)X_Contr.Obj).F_Grayable) {
Ref_obj TV_113 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
AL4_object.Object_assign_hard(ref TV_113, ((C_Canvas)form_canvas.Obj).F_Clip.Obj);
try {
AL4_object.Object_assign_hard(ref ((C_Canvas)form_canvas.Obj.write).F_Clip, ((Structure_any)TV_5.Obj).Clone().Obj);
int TV_114 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
((C_Canvas)form_canvas.Obj.write).F_Foreground = 1999870463;
// Controls that can hide use one colour and otherwise-grayable ones another.
if(((C_Info_control)X_Contr.Obj).F_Can_hide) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = 2013200384;
}
// x runs from the left edge to right plus height plus 1. The extra height lets slanted lines
// starting past the right edge still cross the bottom-right corner. For example, left 96, right
// 176 and height 20 give x from 96 to 197.
int TV_115 = AL4_system.RealAsInt(C_Geometry.M_Left(TV_5));
int TV_116 = AL4_system.RealAsInt(C_Geometry.M_Right(TV_5)+((C_Geometry.St_rect)TV_5.Obj).f_Height)+1;
TV_116 = TV_116+1;
TNVAR_45 = TV_115;
for (; TNVAR_45<TV_116; ++TNVAR_45) {
if(--AL4_system.global_activity_counter<0) {
AL4_system.check_long_operation();
}
// A line is drawn at every x divisible by 8. It runs from (x, top) down-left to (x minus height,
// bottom), so with the numbers above lines start at 96, 104 and so on up to 192.
if(AL4_system.Safe_rest(TNVAR_45, 8)==0) {
int TV_117 = ((C_Canvas)form_canvas.Obj).F_Foreground;
try {
{
// When a control both can hide and is grayable, every 16th x uses the grayable colour, so the two
// colours alternate. With the numbers above that is 96, 112, and so on up to 192.
if(((C_Info_control)X_Contr.Obj).F_Can_hide&&((C_Info_control)X_Contr.Obj).F_Grayable&&AL4_system.Safe_rest(TNVAR_45, 16)==0) {
((C_Canvas)form_canvas.Obj.write).F_Foreground = 1999870463;
}
AL4_object.Object_assign_hard(ref TV_46, C_Geometry.M_Pt(TNVAR_45,  C_Geometry.M_Top(TV_5)).Obj);
AL4_object.Object_assign_hard(ref TV_47, C_Geometry.M_Pt(TNVAR_45-((C_Geometry.St_rect)TV_5.Obj).f_Height,  C_Geometry.M_Bottom(TV_5)).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Line(TV_46,TV_47);
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_117;
}
}
}
}
} finally {
((C_Canvas)form_canvas.Obj.write).F_Foreground = TV_114;
}
} finally {
AL4_object.Object_assign_hard(ref ((C_Canvas)form_canvas.Obj.write).F_Clip, TV_113.Obj);
}
}
}
// Styles 0 and 3 have no caption. Style 1 captions with the control name and style 2 with the
// trimmed, unquoted alias. Any other style draws TV_15 as the branch left it.
if(((C_Designer)THIS.hard_link.Obj).F_view_style==0||((C_Designer)THIS.hard_link.Obj).F_view_style==3) {
return ;
}
else {
if(((C_Designer)THIS.hard_link.Obj).F_view_style==1) {
TV_15 = ((C_Info_control)X_Contr.Obj).F_Name;
}
else {
if(((C_Designer)THIS.hard_link.Obj).F_view_style==2) {
TV_15 = C_Designer.M_Unquoted(C_String_functions.M_Trim(((C_Info_control)X_Contr.Obj).F_Alias));
}
}
}
// The caption sits 2 px right and 1 px down from loc. For a check box in styles 1 and 2, loc was
// already shifted past the box.
AL4_object.Object_assign_hard(ref TV_48, C_Geometry.M_Offset_pt(loc,  2d, 1d).Obj);
((C_Canvas)form_canvas.Obj).Do.M_Text(TV_48,TV_15);
} catch(System.OutOfMemoryException TEV_0) {
// An out-of-memory error is reported through Any_exception. It is rethrown only when
// Recursion_counter is above 1; otherwise the drawing is abandoned quietly.
AL4_system.Any_exception(TEV_0);
if(AL4_system.Recursion_counter>1) {
throw ;
}
else {
return ;
}
}
} finally {
// Runs on every exit, including the early returns, and drops each hard reference taken above. TV_6
// and TV_28 are cleared instead.
form_canvas.Ref_dec_hard();
loc.Ref_dec_hard();
TV_4.Ref_dec_hard();
TV_5.Ref_dec_hard();
TV_6.Clear();
TV_7.Ref_dec_hard();
TV_8.Ref_dec_hard();
TV_9.Ref_dec_hard();
TV_10.Ref_dec_hard();
TV_11.Ref_dec_hard();
TV_12.Ref_dec_hard();
TV_13.Ref_dec_hard();
TV_14.Ref_dec_hard();
TV_16.Ref_dec_hard();
TV_17.Ref_dec_hard();
TV_18.Ref_dec_hard();
TV_19.Ref_dec_hard();
TV_20.Ref_dec_hard();
TV_21.Ref_dec_hard();
TV_22.Ref_dec_hard();
TV_23.Ref_dec_hard();
TV_24.Ref_dec_hard();
TV_25.Ref_dec_hard();
TV_26.Ref_dec_hard();
TV_27.Ref_dec_hard();
TV_28.Clear();
TV_30.Ref_dec_hard();
TV_31.Ref_dec_hard();
TV_32.Ref_dec_hard();
TV_33.Ref_dec_hard();
TV_34.Ref_dec_hard();
TV_35.Ref_dec_hard();
TV_36.Ref_dec_hard();
TV_37.Ref_dec_hard();
TV_38.Ref_dec_hard();
TV_39.Ref_dec_hard();
TV_40.Ref_dec_hard();
TV_41.Ref_dec_hard();
TV_42.Ref_dec_hard();
TV_44.Ref_dec_hard();
TV_46.Ref_dec_hard();
TV_47.Ref_dec_hard();
TV_48.Ref_dec_hard();
ArrayAny.release_temp_lists(list_temps);
}
}
}
}
