/*
 * Holds the AL4 IDE form's paint routine and a few helpers it relies on. The main routine picks a
 * painter from the sender alias. For the editor it draws in layers: background, zebra stripes, a
 * line pass, selection fills, the column-80 border, word marks and a scroll indicator, a text
 * pass, then the caret marker. Colors go through M_Themed so the dark theme can lighten them.
 * Canvas and source flags changed for one layer are restored in finally blocks, so later layers
 * and later paints see the earlier values. The closing finally releases every ref-counted local,
 * including on early return.
 */
namespace AL4_project
{


public partial class Methods_C_Ide_al4 : Methods_C_Form
{
/// <summary>
/// Scans DATA from the last line upward and returns the version text from the first line found that
/// holds ", VER", so the lowest such line wins. Returns an empty string when DATA is empty or no
/// line matches.
/// </summary>
public virtual string M_extract_version()
{
string line;

string tail;

string version;

int i;
line = "";
tail = "";
version = "";
for (i = C_Ide_al4.DATA.Count - 1; i >= 0; i--)
{
// Each loop iteration spends one unit of the shared activity counter, and check_long_operation
// runs once it goes negative; every loop in this file follows the same pattern.
if (--AL4.AL4_system.global_activity_counter < 0)
{
AL4.AL4_system.check_long_operation();
}
line = C_Ide_al4.DATA.get_str(i);
if (line.Contains(", VER"))
{
// Keeps the trimmed part of the line from the ", VER" match onward and drops everything before it.
tail = C_String_functions.M_Trim(AL4.AL4_system.Substring(line, AL4.AL4_system.Find_str(line, ", VER") + 1, line.Length - 1));
// VERSION is removed before VER, because in the other order the VER inside VERSION would be
// removed first and leave SION behind. A trailing colon is then cut, so a tail of "VER 2.1"
// becomes " 2.1" and, after the trim below, "2.1".
tail = C_String_functions.M_Remove_ending(C_String_functions.M_Replace(C_String_functions.M_Replace(tail, "VERSION", ""), "VER", ""), ":");
version = C_String_functions.M_Trim(tail);
return version;
}
}
return version;
}

/// <summary>
/// Goes over every tab in the header's F_Tabs list and clears F_Line_mark on the entry at the same
/// index in F_Data_, read as a C_Ide_source. Because F_Data_ is indexed by tab position, both lists
/// must stay in step and F_Data_ must be at least as long.
/// </summary>
public virtual void M_clear_all_markups()
{
int i;
int last;
// source holds one hard reference at a time while the loop reassigns it, and the finally drops
// whichever reference is held when the loop ends or throws.
AL4.Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
try
{
for (i = 0, last = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1; i <= last; i++)
{
if (--AL4.AL4_system.global_activity_counter < 0)
{
AL4.AL4_system.check_long_operation();
}
AL4.AL4_object.Object_assign_hard(ref source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
((C_Ide_source)source.Obj).F_Line_mark.Clear();
}
}
finally
{
source.Ref_dec_hard();
}
}

/// <summary>
/// Returns the color unchanged in the light theme. In the dark theme, the top byte (mask -16777216,
/// 0xFF000000) is kept and only the low 24 bits go through M_Lighten_color. Since &amp; binds
/// tighter than |, 0xFF203040 keeps 0xFF000000 and ORs in the lightened 0x203040.
/// </summary>
public virtual int M_Themed(int X_Color)
{
int Result;
Result = X_Color;
if (!((C_Ide_al4)THIS.hard_link.Obj).F_Dark_theme)
{
return Result;
}
Result = Result & -16777216 | C_Paintbox.M_Lighten_color(Result & 16777215);
return Result;
}

/// <summary>
/// Paints the control named by M_sender_alias. Only EDITOR gets the full layered paint below; the
/// other aliases call their own painter or return.
/// </summary>
public override void M_paint()
{
System.Collections.Generic.List<AL4.ArrayAny> tmp_list_a = AL4.ArrayAny.allocate_list_temps();
// This throw happens before the recursion counter is raised, so there is nothing to undo.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
{
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
AL4.Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;

AL4.Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;

AL4.Ref_obj visibleArea = C_Geometry.St_rect.New();

int line;

AL4.Ref_obj zebraArea = C_Geometry.St_rect.New();

AL4.Ref_obj zebraWidthArea = C_Geometry.St_rect.New();

AL4.Ref_obj zebraRect = C_Geometry.St_rect.New();

int lineEnd;
double borderX = 0;

AL4.Ref_obj borderRect = C_Geometry.St_rect.New();

double firstMarkY = 0;

AL4.Ref_obj markRect = C_Geometry.St_rect.New();

double markY = 0;

string lineText = "";

double lastMarkY = 0;

AL4.Ref_obj topLineStart = C_Geometry.St_point.New();

AL4.Ref_obj topLineEnd = C_Geometry.St_point.New();

AL4.Ref_obj bottomLineStart = C_Geometry.St_point.New();

AL4.Ref_obj bottomLineEnd = C_Geometry.St_point.New();

AL4.Ref_obj leftLineStart = C_Geometry.St_point.New();

AL4.Ref_obj leftLineEnd = C_Geometry.St_point.New();

AL4.Ref_obj scrollRect = C_Geometry.St_rect.New();

AL4.DynAObjHard caretPoints = new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);

AL4.Ref_obj caretPoint1 = C_Geometry.St_point.New();

AL4.Ref_obj caretPoint2 = C_Geometry.St_point.New();

AL4.Ref_obj caretPoint3 = C_Geometry.St_point.New();

AL4.Ref_obj caretPoint4 = C_Geometry.St_point.New();

AL4.Ref_obj caretPoint5 = C_Geometry.St_point.New();

AL4.Ref_obj caretPoint6 = C_Geometry.St_point.New();

AL4.Ref_obj caretPoint7 = C_Geometry.St_point.New();

AL4.Ref_obj caretPoint8 = C_Geometry.St_point.New();
THIS.hard_link.Count += 2; try
{
try
{
// Resetting to (-1,-1) means the caret marker at the end is drawn only if F_caret_pos has a
// non-negative X again by then. A position left over from an earlier paint is never reused.
AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_caret_pos, C_Geometry.M_Pt(-1, -1).Obj);
// A TABS paint with empty tooltip text falls through to the EDITOR check and so paints nothing.
if ("TABS".Equals(THIS.Do.M_sender_alias()) && !"".Equals(((C_Ide_al4)THIS.hard_link.Obj).F_tooltip_text))
{
THIS.Do.M_paint_toolbutton_tip();
return;
}
if ("FUN_PARAM".Equals(THIS.Do.M_sender_alias()))
{
THIS.Do.M_paint_declaration_hint();
return;
}
if ("P_MARK".Equals(THIS.Do.M_sender_alias()))
{
THIS.Do.M_paint_markers_on_p_mark();
return;
}
// Every return inside this try still runs the outer finally, so references and the recursion
// counter are released on these early exits too.
if (!"EDITOR".Equals(THIS.Do.M_sender_alias()))
{
return;
}
AL4.AL4_object.Object_assign_hard(ref canvas, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Canvas.Obj);
if (((C_Ide_al4)THIS.hard_link.Obj).F_Smooth_font)
{
((C_Canvas)canvas.Obj.write).F_Quality = 1;
}
((C_Canvas)canvas.Obj).Do.M_Reset_transform();
((C_Canvas)canvas.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext));
// The background is system color 20, mixed with a second color when F_Background_modified is set;
// both variants pass through M_Themed. M_Erase then fills the canvas with it.
if (((C_Ide_al4)THIS.hard_link.Obj).F_Background_modified)
{
((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_System_color(20), -256));
}
else
{
((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(C_Canvas.M_System_color(20));
}
((C_Canvas)canvas.Obj).Do.M_Erase();
// The line-number font is cached and rebuilt only when it is absent or its face or size no longer
// matches F_Font_name and F_Font_size. The text font below follows the same rule.
if (AL4.AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_numbers_font) || !((C_Ide_al4)THIS.hard_link.Obj).F_Font_name.Equals(((C_Font)((C_Ide_al4)THIS.hard_link.Obj).F_numbers_font.Obj).F_Face) || !C_Mathematics.M_Almost_eq(((C_Font)((C_Ide_al4)THIS.hard_link.Obj).F_numbers_font.Obj).F_Size, ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size))
{
AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_numbers_font, C_Font.M_New_font("Times New Roman", ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size).Obj);
}
if (AL4.AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_text_font) || !((C_Ide_al4)THIS.hard_link.Obj).F_Font_name.Equals(((C_Font)((C_Ide_al4)THIS.hard_link.Obj).F_text_font.Obj).F_Face) || !C_Mathematics.M_Almost_eq(((C_Font)((C_Ide_al4)THIS.hard_link.Obj).F_text_font.Obj).F_Size, ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size))
{
AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_text_font, C_Font.M_New_font(((C_Ide_al4)THIS.hard_link.Obj).F_Font_name, ((C_Ide_al4)THIS.hard_link.Obj).F_Font_size).Obj);
}
AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);
((C_Ide_source)source.Obj).Do.M_Before_paint_page();
AL4.AL4_object.Object_assign_hard(ref visibleArea, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
((C_Canvas)canvas.Obj).Do.M_Set_font(((C_Ide_al4)THIS.hard_link.Obj).F_numbers_font);
// F_nsiz is the measured size of six digits; its width serves as the line-number gutter.
AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_nsiz, ((C_Canvas)canvas.Obj).Do.M_Measure("000000").Obj);
((C_Canvas)canvas.Obj).Do.M_Offset(AL4.AL4_system.Safe_div(((C_Ide_al4)THIS.hard_link.Obj).F_Char_w, 2d) - ((C_Geometry.St_point)((C_Geometry.St_rect)visibleArea.Obj).f_Loc.Obj).f_X, -((C_Geometry.St_point)((C_Geometry.St_rect)visibleArea.Obj).f_Loc.Obj).f_Y);
// The canvas has just been shifted by minus the visible origin plus half a character, so lines are
// drawn at document y = line * F_Line_height. With numbers on, a further shift of gutter width
// plus half a character moves text past them. With numbers off, F_nsiz width shrinks to half a
// character, so later users see a narrow gutter.
if (((C_Ide_al4)THIS.hard_link.Obj).F_Line_numbers)
{
((C_Canvas)canvas.Obj).Do.M_Offset(((C_Geometry.St_rect)((C_Ide_al4)THIS.hard_link.Obj).F_nsiz.Obj).f_Width + AL4.AL4_system.Safe_div(((C_Ide_al4)THIS.hard_link.Obj).F_Char_w, 2d), 0);
}
else
{
((C_Geometry.St_rect)((C_Ide_al4)THIS.hard_link.Obj).F_nsiz.Obj.write).f_Width = AL4.AL4_system.Safe_div(((C_Ide_al4)THIS.hard_link.Obj).F_Char_w, 2d);
}
int savedZebraForeground;
if (((C_Ide_al4)THIS.hard_link.Obj).F_Zebra_lines)
{
for (line = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line(), lineEnd = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible(), ++lineEnd; line < lineEnd; line++)
{
if (--AL4.AL4_system.global_activity_counter < 0)
{
AL4.AL4_system.check_long_operation();
}
// Foreground is set to the stripe color so M_Rect's outline matches its fill. The stripe spans the
// visible width from the visible origin's x and is one line tall.
if (((C_Ide_source)source.Obj).Do.M_Provide_zebra(line))
{
((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_System_color(4), C_Canvas.M_System_color(20)));
savedZebraForeground = ((C_Canvas)canvas.Obj).F_Foreground; try
{
((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Canvas)canvas.Obj).F_Background;
AL4.AL4_object.Object_assign_hard(ref zebraRect, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref zebraArea, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)zebraRect.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)zebraArea.Obj).f_Loc.Obj).f_X, line * ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height).Obj);
AL4.AL4_object.Object_assign_hard(ref zebraWidthArea, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
((C_Geometry.St_rect)zebraRect.Obj.write).f_Width = ((C_Geometry.St_rect)zebraWidthArea.Obj).f_Width;
((C_Geometry.St_rect)zebraRect.Obj.write).f_Height = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height;
((C_Canvas)canvas.Obj).Do.M_Rect(zebraRect);
}
finally
{
((C_Canvas)canvas.Obj.write).F_Foreground = savedZebraForeground;
}
}
}
}
if (((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_brackets)
{
((C_Ide_source)source.Obj).Do.M_Provide_open_close_brackets();
}
else
{
((C_Ide_source)source.Obj.write).F_Line_open_br = -1;
((C_Ide_source)source.Obj.write).F_Line_close_br = -1;
}
// This first pass runs with F_Only_lines set. The text itself is drawn by the second pass further
// down, after the selection fills, border and marks, so glyphs land on top of them.
bool savedOnlyLines = ((C_Ide_source)source.Obj).F_Only_lines; try
{
((C_Ide_source)source.Obj.write).F_Only_lines = true;
THIS.Do.M_draw_visible_lines();
}
finally
{
((C_Ide_source)source.Obj.write).F_Only_lines = savedOnlyLines;
}
bool savedDarkTheme;
bool savedBackgroundModified;
if (((C_Ide_source)source.Obj).Do.M_Has_selection())
{
for (line = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line(), lineEnd = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible(), ++lineEnd; line < lineEnd; line++)
{
if (--AL4.AL4_system.global_activity_counter < 0)
{
AL4.AL4_system.check_long_operation();
}
// For lines inside long comments, the dark-theme flag or the modified-background flag is switched
// for this line only, so anything themed while filling it sees the switched values. Both flags are
// restored after each line.
savedDarkTheme = ((C_Ide_al4)THIS.hard_link.Obj).F_Dark_theme; try
{
savedBackgroundModified = ((C_Ide_al4)THIS.hard_link.Obj).F_Background_modified; try
{
if (((C_Ide_source)source.Obj).Do.M_Is_line_in_long_comments(line) && ((C_Ide_al4)THIS.hard_link.Obj).F_Treat_long_comments && ((C_Ide_al4)THIS.hard_link.Obj).F_Alter_colors)
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_Dark_theme = !((C_Ide_al4)THIS.hard_link.Obj).F_Dark_theme;
}
else
{
if (((C_Ide_source)source.Obj).Do.M_Is_line_in_long_comments(line) && ((C_Ide_al4)THIS.hard_link.Obj).F_Treat_long_comments && ((C_Ide_al4)THIS.hard_link.Obj).F_Alter_background)
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_Background_modified = true;
}
}
// A one-line selection fills X_start to X_end. Its first line fills from X_start to -1, which the
// (0, -1) middle-line case shows means the line end. Its last line is filled from 0 only when
// X_end is not negative, lines strictly between are filled whole, and any other line gets nothing.
if (line == ((C_Ide_source)source.Obj).F_Y_start && line == ((C_Ide_source)source.Obj).F_Y_end)
{
THIS.Do.M_fill_sel(line, ((C_Ide_source)source.Obj).F_X_start, ((C_Ide_source)source.Obj).F_X_end);
}
else
{
if (line == ((C_Ide_source)source.Obj).F_Y_start)
{
THIS.Do.M_fill_sel(line, ((C_Ide_source)source.Obj).F_X_start, -1);
}
else
{
if (line == ((C_Ide_source)source.Obj).F_Y_end && ((C_Ide_source)source.Obj).F_X_end >= 0)
{
THIS.Do.M_fill_sel(line, 0, ((C_Ide_source)source.Obj).F_X_end);
}
else
{
if (line > ((C_Ide_source)source.Obj).F_Y_start && line < ((C_Ide_source)source.Obj).F_Y_end)
{
THIS.Do.M_fill_sel(line, 0, -1);
}
}
}
}
}
finally
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_Background_modified = savedBackgroundModified;
}
}
finally
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_Dark_theme = savedDarkTheme;
}
}
}
int savedBorderBackground;
byte savedPenStyle;
byte savedBrush;
if (((C_Ide_al4)THIS.hard_link.Obj).F_Right_border_line)
{
// Draws a bar 3 wide at column 80 (80 * F_Char_w), from the top line down over M_Lines_visible + 1
// lines to match the zebra range. Brush, pen style and background are restored in reverse order of
// saving.
borderX = 80 * ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w;
savedBorderBackground = ((C_Canvas)canvas.Obj).F_Background; try
{
((C_Canvas)canvas.Obj.write).F_Background = C_Canvas.M_Mix(C_Canvas.M_System_color(0), -1);
savedPenStyle = ((C_Canvas)canvas.Obj).F_Pen_style; try
{
((C_Canvas)canvas.Obj.write).F_Pen_style = 1;
savedBrush = ((C_Canvas)canvas.Obj).F_Brush; try
{
((C_Canvas)canvas.Obj.write).F_Brush = 4;
AL4.AL4_object.Object_assign_hard(ref borderRect, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)borderRect.Obj.write).f_Loc, C_Geometry.M_Pt(borderX, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() * ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height).Obj);
((C_Geometry.St_rect)borderRect.Obj.write).f_Width = 3;
((C_Geometry.St_rect)borderRect.Obj.write).f_Height = (((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() + 1) * ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height;
((C_Canvas)canvas.Obj).Do.M_Rect(borderRect);
}
finally
{
((C_Canvas)canvas.Obj.write).F_Brush = savedBrush;
}
}
finally
{
((C_Canvas)canvas.Obj.write).F_Pen_style = savedPenStyle;
}
}
finally
{
((C_Canvas)canvas.Obj.write).F_Background = savedBorderBackground;
}
}
int lineCount;
int lineIndex;
int savedMarkBackground;
int savedMarkForeground;
int savedFrameForeground;
int savedScrollBackground;
int savedScrollForeground;
if (((C_Ide_al4)THIS.hard_link.Obj).F_Mark_highlighted_pos)
{
// borderX is set again here because the border block above may have been skipped. firstMarkY = -1
// records that no match has been found yet.
borderX = 80 * ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w;
firstMarkY = -1;
if (!"".Equals(((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Last_selected_word))
{
// The scan covers the whole text, not just the visible lines, so every line containing the last
// selected word gets a mark in the strip right of column 80.
for (lineCount = ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.Count, lineIndex = 0; lineIndex < lineCount; lineIndex++)
{
if (--AL4.AL4_system.global_activity_counter < 0)
{
AL4.AL4_system.check_long_operation();
}
lineText = ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.get_str(lineIndex);
if (lineText.Contains(((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Last_selected_word))
{
markY = AL4.AL4_system.Safe_div(lineIndex * ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Height(), ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.Count) - 1 + ((C_Geometry.St_point)((C_Geometry.St_rect)visibleArea.Obj).f_Loc.Obj).f_Y;
AL4.AL4_object.Object_assign_hard(ref markRect, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)markRect.Obj.write).f_Loc, C_Geometry.M_Pt(borderX + 8, markY).Obj);
((C_Geometry.St_rect)markRect.Obj.write).f_Width = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Width() - borderX;
((C_Geometry.St_rect)markRect.Obj.write).f_Height = 2;
if (firstMarkY < 0)
{
firstMarkY = markY;
}
// firstMarkY ends as the top of the first mark and lastMarkY as the bottom of the last mark (each
// mark is 2 high); together they bound the frame drawn next.
lastMarkY = markY + 2;
savedMarkBackground = ((C_Canvas)canvas.Obj).F_Background; try
{
((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(-16711936);
savedMarkForeground = ((C_Canvas)canvas.Obj).F_Foreground; try
{
((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Canvas)canvas.Obj).F_Background;
((C_Canvas)canvas.Obj).Do.M_Rect(markRect);
}
finally
{
((C_Canvas)canvas.Obj.write).F_Foreground = savedMarkForeground;
}
}
finally
{
((C_Canvas)canvas.Obj.write).F_Background = savedMarkBackground;
}
}
}
}
// Draws top, bottom and left edges around the span of marks; the top and bottom edges run out to
// the editor width.
if (firstMarkY >= 0)
{
savedFrameForeground = ((C_Canvas)canvas.Obj).F_Foreground; try
{
((C_Canvas)canvas.Obj.write).F_Foreground = THIS.Do.M_Themed(-16744448);
AL4.AL4_object.Object_assign_hard(ref topLineStart, C_Geometry.M_Pt(borderX + 8, firstMarkY).Obj);
AL4.AL4_object.Object_assign_hard(ref topLineEnd, C_Geometry.M_Pt(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Width(), firstMarkY).Obj);
((C_Canvas)canvas.Obj).Do.M_Line(topLineStart, topLineEnd);
AL4.AL4_object.Object_assign_hard(ref bottomLineStart, C_Geometry.M_Pt(borderX + 8, lastMarkY).Obj);
AL4.AL4_object.Object_assign_hard(ref bottomLineEnd, C_Geometry.M_Pt(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Width(), lastMarkY).Obj);
((C_Canvas)canvas.Obj).Do.M_Line(bottomLineStart, bottomLineEnd);
AL4.AL4_object.Object_assign_hard(ref leftLineStart, C_Geometry.M_Pt(borderX + 8, firstMarkY).Obj);
AL4.AL4_object.Object_assign_hard(ref leftLineEnd, C_Geometry.M_Pt(borderX + 8, lastMarkY).Obj);
((C_Canvas)canvas.Obj).Do.M_Line(leftLineStart, leftLineEnd);
}
finally
{
((C_Canvas)canvas.Obj.write).F_Foreground = savedFrameForeground;
}
}
// The scroll indicator is a box 10 wide whose top and height scale the top line and visible line
// count to the editor height. M_Max(count, 1) keeps the divisor at least 1 for empty text. With
// 200 lines, height 400, top 50 and 20 visible, y is 100 plus the origin's y and the height is 40.
AL4.AL4_object.Object_assign_hard(ref scrollRect, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)scrollRect.Obj.write).f_Loc, C_Geometry.M_Pt(borderX + 3, AL4.AL4_system.Safe_div(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() * ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Height(), C_Sorting.M_Max(((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.Count, 1)) + ((C_Geometry.St_point)((C_Geometry.St_rect)visibleArea.Obj).f_Loc.Obj).f_Y).Obj);
((C_Geometry.St_rect)scrollRect.Obj.write).f_Width = 10;
((C_Geometry.St_rect)scrollRect.Obj.write).f_Height = AL4.AL4_system.Safe_div(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() * ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Height(), C_Sorting.M_Max(((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.Count, 1));
savedScrollBackground = ((C_Canvas)canvas.Obj).F_Background; try
{
((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(1069596864);
savedScrollForeground = ((C_Canvas)canvas.Obj).F_Foreground; try
{
((C_Canvas)canvas.Obj.write).F_Foreground = THIS.Do.M_Themed(-12566464);
((C_Canvas)canvas.Obj).Do.M_Rect(scrollRect);
}
finally
{
((C_Canvas)canvas.Obj.write).F_Foreground = savedScrollForeground;
}
}
finally
{
((C_Canvas)canvas.Obj.write).F_Background = savedScrollBackground;
}
}
int savedCaretForeground;
int savedCaretBackground;
// This second pass runs with F_Only_text set and draws the text over every fill, border and mark
// painted so far.
bool savedOnlyText = ((C_Ide_source)source.Obj).F_Only_text; try
{
((C_Ide_source)source.Obj.write).F_Only_text = true;
THIS.Do.M_draw_visible_lines();
}
finally
{
((C_Ide_source)source.Obj.write).F_Only_text = savedOnlyText;
}
// Each caret-marker point is offset from the previous one, and the offsets sum to zero, so the
// outline closes on the first point. With line height 20 and caret (x, y), the points are (x,
// y+16), (x+3, y+19), (x+6, y+19), (x+6, y+29), (x-6, y+29), (x-6, y+19), (x-3, y+19) and back to
// (x, y+16).
if (((C_Ide_al4)THIS.hard_link.Obj).F_Show_caret_mark && ((C_Geometry.St_point)((C_Ide_al4)THIS.hard_link.Obj).F_caret_pos.Obj).f_X >= 0)
{
savedCaretForeground = ((C_Canvas)canvas.Obj).F_Foreground; try
{
((C_Canvas)canvas.Obj.write).F_Foreground = THIS.Do.M_Themed(-16777216);
savedCaretBackground = ((C_Canvas)canvas.Obj).F_Background; try
{
((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(-2147418113);
AL4.AL4_object.Object_assign_hard(ref caretPoint1, C_Geometry.M_Offset_pt(((C_Ide_al4)THIS.hard_link.Obj).F_caret_pos, 0, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height * 0.8).Obj);
caretPoints.Add(caretPoint1);
AL4.AL4_object.Object_assign_hard(ref caretPoint2, C_Geometry.M_Offset_pt(caretPoints.get_obj(caretPoints.Count - 1), 3, 3).Obj);
caretPoints.Add(caretPoint2);
AL4.AL4_object.Object_assign_hard(ref caretPoint3, C_Geometry.M_Offset_pt(caretPoints.get_obj(caretPoints.Count - 1), 3, 0).Obj);
caretPoints.Add(caretPoint3);
AL4.AL4_object.Object_assign_hard(ref caretPoint4, C_Geometry.M_Offset_pt(caretPoints.get_obj(caretPoints.Count - 1), 0, AL4.AL4_system.Safe_div(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height, 2d)).Obj);
caretPoints.Add(caretPoint4);
AL4.AL4_object.Object_assign_hard(ref caretPoint5, C_Geometry.M_Offset_pt(caretPoints.get_obj(caretPoints.Count - 1), -12, 0).Obj);
caretPoints.Add(caretPoint5);
AL4.AL4_object.Object_assign_hard(ref caretPoint6, C_Geometry.M_Offset_pt(caretPoints.get_obj(caretPoints.Count - 1), 0, AL4.AL4_system.Safe_div(-((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height, 2d)).Obj);
caretPoints.Add(caretPoint6);
AL4.AL4_object.Object_assign_hard(ref caretPoint7, C_Geometry.M_Offset_pt(caretPoints.get_obj(caretPoints.Count - 1), 3, 0).Obj);
caretPoints.Add(caretPoint7);
AL4.AL4_object.Object_assign_hard(ref caretPoint8, C_Geometry.M_Offset_pt(caretPoints.get_obj(caretPoints.Count - 1), 3, -3).Obj);
caretPoints.Add(caretPoint8);
((C_Canvas)canvas.Obj).Do.M_Poly(AL4.FixAObj.new_FixAObj(tmp_list_a, caretPoints, 0, caretPoints.Count - 1), true);
}
finally
{
((C_Canvas)canvas.Obj.write).F_Background = savedCaretBackground;
}
}
finally
{
((C_Canvas)canvas.Obj.write).F_Foreground = savedCaretForeground;
}
}
// These overlays are drawn last, so they sit above the text and the caret marker.
THIS.Do.M_possible_draw_header_of_current_method();
THIS.Do.M_possible_draw_hint_on_possible_auto_replace();
}
catch (System.OutOfMemoryException ex)
{
AL4.AL4_system.Any_exception(ex);
// Recursion_counter still counts this call here and only drops in the finally, so a value of 1
// means the outermost paint. There the error is only reported and painting stops; nested paints
// rethrow it to their caller.
if (AL4.AL4_system.Recursion_counter > 1)
{
throw;
}
return;
}
catch (AL4.TooDeepRecursionException ex)
{
AL4.AL4_system.Any_exception(ex);
if (AL4.AL4_system.Recursion_counter > 1)
{
throw;
}
return;
}
}
finally { THIS.hard_link.Ref_dec_hard(); AL4.AL4_system.Recursion_counter--; canvas.Ref_dec_hard(); source.Ref_dec_hard(); visibleArea.Ref_dec_hard(); zebraArea.Ref_dec_hard(); zebraWidthArea.Ref_dec_hard(); zebraRect.Ref_dec_hard(); borderRect.Ref_dec_hard(); markRect.Ref_dec_hard(); topLineStart.Ref_dec_hard(); topLineEnd.Ref_dec_hard(); bottomLineStart.Ref_dec_hard(); bottomLineEnd.Ref_dec_hard(); leftLineStart.Ref_dec_hard(); leftLineEnd.Ref_dec_hard(); scrollRect.Ref_dec_hard(); caretPoints.Clear(); caretPoint1.Ref_dec_hard(); caretPoint2.Ref_dec_hard(); caretPoint3.Ref_dec_hard(); caretPoint4.Ref_dec_hard(); caretPoint5.Ref_dec_hard(); caretPoint6.Ref_dec_hard(); caretPoint7.Ref_dec_hard(); caretPoint8.Ref_dec_hard(); AL4.ArrayAny.release_temp_lists(tmp_list_a); }
}
}
}
