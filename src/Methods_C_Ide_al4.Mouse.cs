/*
 * Turns mouse events on the IDE window into editor actions by mapping pointer pixels to text rows
 * and columns through the edit box bounds, visible-area offset, line height and character width. A
 * press held longer than 150 ms makes M_do_mouse_move call M_mouse_selection, which extends the
 * selection from the anchor until M_mouse_up clears F_mouse_LMB. Plain moves go through
 * M_mouse_move to M_do_mouse_move, which opens diagram links, shows tool-button tooltips and, with
 * Ctrl held, lets M_mouse_move_Control mark the word under the pointer in F_word_under_cursor and
 * F_X1_under..F_X2_under on row F_Y_under, where -1 means nothing is marked. Each Ref_obj local
 * holds a hard link that its finally block releases.
 */
using AL4;
using static AL4.AL4_object;
using static AL4.AL4_system;
using static System.Math;
using static AL4_project.C_Date_time.St_date_time;
using static AL4_project.C_Geometry.St_point;
using static AL4_project.C_Geometry.St_rect;
using System;
using System.Dynamic;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection.Emit;
using System.Web;
using System.Windows.Forms;

namespace AL4_project
{
public partial class Methods_C_Ide_al4 : Methods_C_Form
{
/// <summary>
/// Places the caret, and when asked the selection end, at the character under the pointer.
/// X_Start_selection is true for the press that begins a selection and false while dragging.
/// </summary>
public virtual void M_mouse_selection(bool X_Start_selection)
{
Ref_obj VAR_SFile = C_Ide_source.NoneObj_C_Ide_source.hard_link /*VAR_SFile*/;
int VAR_Y = 0 /*VAR_Y*/;
Ref_obj VAR_M = C_Geometry.St_point.New() /*VAR_M*/;
Ref_obj VAR_P = C_Geometry.St_rect.New() /*VAR_P*/;
Ref_obj VAR_VA = C_Geometry.St_rect.New() /*VAR_VA*/;
double VAR_MPos = 0.00 /*VAR_MPos*/;
Ref_obj VAR_M2 = C_Geometry.St_point.New() /*VAR_M2*/;
Ref_obj VAR_P2 = C_Geometry.St_rect.New() /*VAR_P2*/;
int VAR_X = 0 /*VAR_X*/;
Ref_obj VAR_VA2 = C_Geometry.St_rect.New() /*VAR_VA2*/;
string VAR_Txt_in_pos = "" /*VAR_Txt_in_pos*/;
int VAR_i = 0 /*VAR_i*/;
string VAR_Clipboard = "" /*VAR_Clipboard*/;
try
{
Object_assign_hard(ref VAR_SFile, THIS.Do.M_Current_source().Obj);
Object_assign_hard(ref VAR_M, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_P, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
Object_assign_hard(ref VAR_VA, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
// Row = (mouse Y - edit box top + visible-area top) / line height; for example (130 - 30 + 200) /
// 20 gives row 15.
VAR_Y = RealAsInt(Safe_div((((C_Geometry.St_point)VAR_M.Obj).f_Y - ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_P.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_VA.Obj).f_Loc.Obj).f_Y), ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height));
// A fresh press without Shift sets the anchor to -1 before M_Continue_or_start_selection runs;
// with Shift the old anchor stays so the selection grows from it.
if (X_Start_selection && !((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
{
((C_Ide_source)VAR_SFile.Obj.write).F_Anchor_x = -1;
}
((C_Ide_source)VAR_SFile.Obj).Do.M_Continue_or_start_selection();
((C_Ide_source)VAR_SFile.Obj.write).F_Y_pos = VAR_Y;
Object_assign_hard(ref VAR_M2, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_P2, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
// Pixel offset into the text: mouse X minus edit box left minus F_noff plus half a character
// width; with mouse X 76, left 0, F_noff 40 and F_Char_w 8 this is 40, which gives column 5 below
// when the visible area starts at 0.
VAR_MPos = ((C_Geometry.St_point)VAR_M2.Obj).f_X - ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_P2.Obj).f_Loc.Obj).f_X - ((C_Ide_al4)THIS.hard_link.Obj).F_noff + Safe_div(((C_Ide_al4)THIS.hard_link.Obj).F_Char_w, 2.00);
// A click left of the text start would give a negative offset, so it is pinned to 0.
if (VAR_MPos < 0.00)
{
VAR_MPos = 0.00;
}
Object_assign_hard(ref VAR_VA2, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
// VAR_X is a screen column here; the tab block below turns it into a character index in the line.
VAR_X = RealAsInt(Safe_div(VAR_MPos + ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_VA2.Obj).f_Loc.Obj).f_X, ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w));
VAR_Txt_in_pos = ((C_Ide_source)VAR_SFile.Obj).F_Text.get_str(VAR_Y);
// Tabs make screen columns and character indexes differ; lines without tabs, and column 0, skip
// the conversion.
if (VAR_X > 0 && VAR_Txt_in_pos.Contains(Convert.ToString('\t')))
{
int _end = Convert.ToString(VAR_Txt_in_pos).Length;
int _end2 = VAR_X - 1;
_end2++;
int _step = 1;
// Pads the line with spaces until it is at least VAR_X long, so a click past the line end still
// finds an index in the loop below.
for (VAR_i = _end;_step > 0 ? VAR_i < _end2 : VAR_i > _end2;VAR_i = VAR_i + _step)
{
global_activity_counter--;
if (global_activity_counter < 0) check_long_operation();
VAR_Txt_in_pos = (VAR_Txt_in_pos + " ");
}
int _end3 = Convert.ToString(VAR_Txt_in_pos).Length - 1;
_end3++;
int _step2 = 1;
// Expands tabs in ever longer prefixes and takes the first prefix length whose expanded width
// passes VAR_X; if a tab became four spaces, "\tab" padded to five characters with VAR_X 5 stops
// at prefix "\tab" (width 6), so VAR_X becomes 3.
for (VAR_i = 0;_step2 > 0 ? VAR_i < _end3 : VAR_i > _end3;VAR_i = VAR_i + _step2)
{
global_activity_counter--;
if (global_activity_counter < 0) check_long_operation();
VAR_Clipboard = (C_Ide_source.M_Replace_tabs_to_spaces(Substring(Convert.ToString(VAR_Txt_in_pos), 0, VAR_i)));
if (VAR_Clipboard.Length > VAR_X)
{
VAR_X = VAR_i;
break;
}
}
}
// Keeps the caret from going past the end of the (possibly padded) line.
if (VAR_X >= Convert.ToString(VAR_Txt_in_pos).Length)
{
VAR_X = Convert.ToString(VAR_Txt_in_pos).Length;
}
((C_Ide_source)VAR_SFile.Obj.write).F_X_pos = VAR_X;
// A drag or a Shift-click turns anchor-to-caret into a selection; a plain press only moves the
// caret.
if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift || !X_Start_selection)
{
((C_Ide_source)VAR_SFile.Obj).Do.M_Make_selection();
}
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(VAR_Y);
// The caret offset is set before the repaint and before M_Move_caret_to_view scrolls, and the
// status info is updated last from the final position.
THIS.Do.M_Ensure_caret_offset(false);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
THIS.Do.M_Move_caret_to_view();
THIS.Do.M_Update_position_info();
}/*try*/
catch (OutOfMemoryException __ex)
{
Any_exception(__ex);
// At nesting depth above 1 the error goes on to the outer handler; at the outermost level it is
// reported and dropped.
if (Recursion_counter > 1) throw;
return;
}/*catch*/
finally
{
// Releases the hard links taken by each Object_assign_hard above, also when an exception leaves
// the try.
VAR_SFile.Ref_dec_hard();
VAR_M.Ref_dec_hard();
VAR_P.Ref_dec_hard();
VAR_VA.Ref_dec_hard();
VAR_M2.Ref_dec_hard();
VAR_P2.Ref_dec_hard();
VAR_VA2.Ref_dec_hard();
}/*finally*/
}
/// <summary>
/// Ends a press: clears the function-parameter drag state, releases the held left button so
/// M_do_mouse_move stops selecting, and shows the tab menu on a right-click over the header.
/// </summary>
public override void M_mouse_up()
{
// The depth check and increment come before the try, so this exception goes straight to the caller
// and the counter is not changed for it.
if (Recursion_counter > Max_recursion_deep) throw new TooDeepRecursionException();
Recursion_counter++;
// The hard link count is raised by two here (one reference); the finally block releases it.
THIS.hard_link.Count += 2 /*hard_link*/;
try
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_dragging_in_fun_param = false;
// Button 1 is the left button; clearing F_mouse_LMB ends the timed drag selection in
// M_do_mouse_move.
if (THIS.Do.M_mouse_button() == 1.00)
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_mouse_LMB = false;
}
else if (THIS.Do.M_mouse_button() == 2.00)
{
// The tab menu appears only when the right-click came from the header control itself.
bool _tmp1 = (((object)THIS.Do.M_sender().Obj) == ((object)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj));
if (_tmp1)
{
// Menu text is one item per line as id, ':' and localized label; "(" and ")" enclose the two
// T_CLOSE_ items, M_if_cannot_move(-1) or (1) is appended to the move ids, the shortcut follows a
// tab, and "-" is followed by M_list_all_tabs.
THIS.Do.M_popup_menu(("T_CLOSE:" + Convert.ToString(Localize_str[(137 + C_Ide_al4.First_localize_item)]) + "\r\n" + Convert.ToString(Localize_str[(138 + C_Ide_al4.First_localize_item)]) + "\r\n" + "(" + "\r\n" + "T_CLOSE_L:" + Convert.ToString(Localize_str[(139 + C_Ide_al4.First_localize_item)]) + "\r\n" + "T_CLOSE_R:" + Convert.ToString(Localize_str[(140 + C_Ide_al4.First_localize_item)]) + "\r\n" + ")" + "\r\n" + "T_OPENNEWW:" + Convert.ToString(Localize_str[(141 + C_Ide_al4.First_localize_item)]) + "\r\n" + "T_MOVELEFT" + Convert.ToString(THIS.Do.M_if_cannot_move(-1)) + ":" + Convert.ToString(Localize_str[(142 + C_Ide_al4.First_localize_item)]) + "\t" + "Shift-Ctrl-[" + "\r\n" + "T_MOVERIGHT" + Convert.ToString(THIS.Do.M_if_cannot_move(1)) + ":" + Convert.ToString(Localize_str[(143 + C_Ide_al4.First_localize_item)]) + "\t" + "Shift-Ctrl-]" + "\r\n" + "-" + THIS.Do.M_list_all_tabs()));
}
}
}/*try*/
catch (TooDeepRecursionException __ex)
{
Any_exception(__ex);
if (Recursion_counter > 1) throw;
return;
}/*catch*/
finally
{
// Releases the extra hard link taken on THIS at entry.
THIS.hard_link.Ref_dec_hard();
Recursion_counter--;
}/*finally*/
}
/// <summary>
/// Routes a move: over the marker strip it only repaints that strip, during a drag in the
/// function-parameter box it resizes that box, and otherwise it runs the general handler and saves
/// the pointer position.
/// </summary>
public override void M_mouse_move()
{
if (Recursion_counter > Max_recursion_deep) throw new TooDeepRecursionException();
Recursion_counter++;
Ref_obj VAR_M = C_Geometry.St_point.New() /*VAR_M*/;
Ref_obj VAR_P = C_Geometry.St_rect.New() /*VAR_P*/;
Ref_obj VAR_M2 = C_Geometry.St_point.New() /*VAR_M2*/;
try
{
// The sender is matched by its alias string, not by object identity.
bool _tmp2 = ("P_MARK".Equals(THIS.Do.M_sender_alias()));
if (_tmp2)
{
((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
}
else if (((C_Ide_al4)THIS.hard_link.Obj).F_dragging_in_fun_param)
{
Object_assign_hard(ref VAR_M, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_P, ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Bounds().Obj);
// Resizing starts only if the drag is within 1 pixel of the box's top edge or above it; this
// method never clears F_resizing_fun_param.
if (!((C_Ide_al4)THIS.hard_link.Obj).F_resizing_fun_param && ((C_Geometry.St_point)VAR_M.Obj).f_Y <= C_Geometry.M_Top(VAR_P) + 1.00)
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_resizing_fun_param = true;
}
if (((C_Ide_al4)THIS.hard_link.Obj).F_resizing_fun_param)
{
THIS.Do.M_Set_current_column("COL_BOTTOM");
Object_assign_hard(ref VAR_M2, THIS.Do.M_mouse().Obj);
// The bottom column takes the height from the pointer to the client bottom, at least 23; client
// height 600 with pointer Y 500 gives 100, and pointer Y 590 gives 23.
THIS.Do.M_Set_column_height(C_Sorting.M_Maximum_of_two_values((THIS.Do.M_Client_height() - ((C_Geometry.St_point)VAR_M2.Obj).f_Y), 23.00));
((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Set_height(THIS.Do.M_Column_height("COL_BOTTOM"));
}
}
else
{
THIS.Do.M_do_mouse_move();
// F_prev_mouse_pos is what M_do_mouse_move compares against to see whether the pointer really
// moved.
Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_prev_mouse_pos, THIS.Do.M_mouse().Obj);
}
}/*try*/
catch (TooDeepRecursionException __ex)
{
Any_exception(__ex);
if (Recursion_counter > 1) throw;
return;
}/*catch*/
finally
{
Recursion_counter--;
VAR_M.Ref_dec_hard();
VAR_P.Ref_dec_hard();
VAR_M2.Ref_dec_hard();
}/*finally*/
}
/// <summary>
/// Handles moves that are not function-parameter drags: drag selection, diagram links, tool-button
/// tooltips and Ctrl word marking, in that order of priority.
/// </summary>
public virtual void M_do_mouse_move()
{
Ref_obj VAR_Now = C_Date_time.St_date_time.New() /*VAR_Now*/;
Ref_obj VAR_P = C_Geometry.St_rect.New() /*VAR_P*/;
Ref_obj VAR_P2 = C_Geometry.St_rect.New() /*VAR_P2*/;
Ref_obj VAR_P3 = C_Geometry.St_rect.New() /*VAR_P3*/;
Ref_obj VAR_jBounds2 = C_Geometry.St_rect.New() /*VAR_jBounds2*/;
Ref_obj VAR_Mouse = C_Geometry.St_point.New() /*VAR_Mouse*/;
int VAR_Grid_pos = 0 /*VAR_Grid_pos*/;
Ref_obj VAR_Mouse2 = C_Geometry.St_point.New() /*VAR_Mouse2*/;
Ref_obj VAR_Bounds = C_Geometry.St_rect.New() /*VAR_Bounds*/;
Ref_obj VAR_VA = C_Geometry.St_rect.New() /*VAR_VA*/;
string VAR_Txt = "" /*VAR_Txt*/;
Ref_obj VAR_Child = C_Control.NoneObj_C_Control.hard_link /*VAR_Child*/;
Ref_obj VAR_Bnd = C_Geometry.St_rect.New() /*VAR_Bnd*/;
Ref_obj VAR_Mouse3 = C_Geometry.St_point.New() /*VAR_Mouse3*/;
Ref_obj VAR_Mouse4 = C_Geometry.St_point.New() /*VAR_Mouse4*/;
Ref_obj VAR_Mouse5 = C_Geometry.St_point.New() /*VAR_Mouse5*/;
Ref_obj VAR_Mouse6 = C_Geometry.St_point.New() /*VAR_Mouse6*/;
Ref_obj VAR_Mouse7 = C_Geometry.St_point.New() /*VAR_Mouse7*/;
try
{
Object_assign_hard(ref VAR_Now, C_Date_time.M_Now().Obj);
// A left button held more than 150 ms since F_time_LMB counts as a drag and extends the selection;
// held for less, the move is ignored.
if (((C_Ide_al4)THIS.hard_link.Obj).F_mouse_LMB && C_Date_time.M_Milliseconds_diff(VAR_Now, ((C_Ide_al4)THIS.hard_link.Obj).F_time_LMB) > 150.00)
{
THIS.Do.M_mouse_selection(false);
return;
}
if (((C_Ide_al4)THIS.hard_link.Obj).F_mouse_LMB)
{
return;
}
Object_assign_hard(ref VAR_P, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
Object_assign_hard(ref VAR_P2, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
Object_assign_hard(ref VAR_P3, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
// The edit box rectangle is shifted by minus its own left and top, so the same size is tested from
// the origin against the raw pointer.
Object_assign_hard(ref VAR_jBounds2, C_Geometry.M_Offset_rect(VAR_P, (-C_Geometry.M_Left(VAR_P2)), (-C_Geometry.M_Top(VAR_P3))).Obj);
Object_assign_hard(ref VAR_Mouse, THIS.Do.M_mouse().Obj);
bool _tmp3 = (((C_Ide_al4)THIS.hard_link.Obj).F_show_diagrams);
if (_tmp3)
{
bool _tmp4 = (C_Geometry.M_Contains(VAR_jBounds2, VAR_Mouse));
if (_tmp4)
{
Object_assign_hard(ref VAR_Mouse2, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_Bounds, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
Object_assign_hard(ref VAR_VA, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
// Same row formula as in M_mouse_selection: pointer Y minus box top plus visible-area top, over
// line height.
VAR_Grid_pos = RealAsInt(Safe_div(((C_Geometry.St_point)VAR_Mouse2.Obj).f_Y - ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_Bounds.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_VA.Obj).f_Loc.Obj).f_Y, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height));
VAR_Txt = ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.get_str(VAR_Grid_pos);
if (VAR_Txt.Contains("//[diagram:"))
{
// A line holding "//[diagram:flow]" keeps the text from the marker on, then only the part between
// the first ':' and ']', giving "flow" and then "flow.dia".
VAR_Txt = Substring(VAR_Txt, Find_str(VAR_Txt, "//[diagram:"), VAR_Txt.Length - 1);
VAR_Txt = Substring(VAR_Txt, Find_str(VAR_Txt, ":") + 1, Find_str(VAR_Txt, "]") - 1);
if (!C_String_functions.M_Ending(VAR_Txt, ".dia"))
{
VAR_Txt += ".dia";
}
// A name without ':' is taken as relative and prefixed with the current source file's directory.
if (!VAR_Txt.Contains(":"))
{
VAR_Txt = (C_File_path.M_Extract_path(((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Path()) + VAR_Txt);
}
// The diagram is opened only if the built path exists; otherwise the move goes on as usual.
if (C_File_path.M_Exists(VAR_Txt))
{
THIS.Do.M_view_diagram(VAR_Txt);
}
}
}
}
// The child count is read once before the loop; only children whose alias starts with "T_" are
// hit-tested.
int _child_count = ((C_Ide_al4)THIS.hard_link.Obj).F_Child.Count;
for (int _child_idx = 0;_child_idx < _child_count;_child_idx++)
{
Object_assign_hard(ref VAR_Child, ((C_Ide_al4)THIS.hard_link.Obj).F_Child.get_obj(_child_idx).Obj);
global_activity_counter--;
if (global_activity_counter < 0) check_long_operation();
bool _tmp5 = (C_String_functions.M_Starting(((C_Control)VAR_Child.Obj).F_Alias, "T_"));
if (_tmp5)
{
Object_assign_hard(ref VAR_Bnd, ((C_Control)VAR_Child.Obj).Do.M_Bounds().Obj);
Object_assign_hard(ref VAR_Mouse3, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_Mouse4, THIS.Do.M_mouse().Obj);
// The tests are inclusive: the pointer is inside when left <= X <= right and top <= Y <= bottom.
bool _tmp6 = (!(((C_Geometry.St_point)VAR_Mouse3.Obj).f_X < ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_Bnd.Obj).f_Loc.Obj).f_X));
if (_tmp6)
{
bool _tmp7 = (!(((C_Geometry.St_point)VAR_Mouse4.Obj).f_X > C_Geometry.M_Right(VAR_Bnd)));
if (_tmp7)
{
Object_assign_hard(ref VAR_Mouse5, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_Mouse6, THIS.Do.M_mouse().Obj);
bool _tmp8 = (!(((C_Geometry.St_point)VAR_Mouse5.Obj).f_Y < ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_Bnd.Obj).f_Loc.Obj).f_Y));
if (_tmp8)
{
bool _tmp9 = (!(((C_Geometry.St_point)VAR_Mouse6.Obj).f_Y > C_Geometry.M_Bottom(VAR_Bnd)));
if (_tmp9)
{
// An empty tooltip string means the button has no tip and the loop goes on to the next child.
VAR_Txt = C_Ide_al4.M_tooltip_for_tool_button(((C_Control)VAR_Child.Obj).F_Alias);
bool _tmp10 = (!"".Equals(VAR_Txt));
if (_tmp10)
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_tooltip_text = VAR_Txt;
((C_Ide_al4)THIS.hard_link.Obj.write).F_tooltip_pos = ((C_Control)VAR_Child.Obj).Do.M_Left();
((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Invalidate_all();
// Returning here skips the tooltip clearing at the end, so the tip stays while the pointer is on
// its button.
return;
}
}
}
}
}
}
}
Object_assign_hard(ref VAR_Mouse7, THIS.Do.M_mouse().Obj);
bool _tmp11 = (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl);
if (_tmp11)
{
// With Ctrl held, the word is looked up again only if the pointer moved by at least 1 pixel or a
// word is already marked.
bool _tmp12 = (C_Geometry.M_Distance(VAR_Mouse7, ((C_Ide_al4)THIS.hard_link.Obj).F_prev_mouse_pos) >= 1.00 || ((C_Ide_al4)THIS.hard_link.Obj).F_Y_under >= 0);
if (_tmp12)
{
THIS.Do.M_mouse_move_Control();
}
}
else
{
// Without Ctrl, any marked word is dropped and the editor cursor and both views are restored.
bool _tmp13 = (((C_Ide_al4)THIS.hard_link.Obj).F_Y_under >= 0);
if (_tmp13)
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_Y_under = -1;
((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Invalidate_all();
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_cursor(1);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
}
}
// The header is repainted only when a tooltip was shown, not on every move.
if ("".Equals(((C_Ide_al4)THIS.hard_link.Obj).F_tooltip_text))
{
return;
}
((C_Ide_al4)THIS.hard_link.Obj.write).F_tooltip_text = "";
((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Invalidate_all();
}/*try*/
catch (OutOfMemoryException __ex)
{
Any_exception(__ex);
if (Recursion_counter > 1) throw;
return;
}/*catch*/
finally
{
VAR_Now.Ref_dec_hard();
VAR_P.Ref_dec_hard();
VAR_P2.Ref_dec_hard();
VAR_P3.Ref_dec_hard();
VAR_jBounds2.Ref_dec_hard();
VAR_Mouse.Ref_dec_hard();
VAR_Mouse2.Ref_dec_hard();
VAR_Bounds.Ref_dec_hard();
VAR_VA.Ref_dec_hard();
VAR_Child.Ref_dec_hard();
VAR_Bnd.Ref_dec_hard();
VAR_Mouse3.Ref_dec_hard();
VAR_Mouse4.Ref_dec_hard();
VAR_Mouse5.Ref_dec_hard();
VAR_Mouse6.Ref_dec_hard();
VAR_Mouse7.Ref_dec_hard();
}/*finally*/
}
/// <summary>
/// Marks the identifier, or the quoted string on some lines, under the pointer in
/// F_word_under_cursor with row F_Y_under and columns F_X1_under..F_X2_under.
/// </summary>
public virtual void M_mouse_move_Control()
{
int VAR_row = 0 /*VAR_row*/;
Ref_obj VAR_M = C_Geometry.St_point.New() /*VAR_M*/;
Ref_obj VAR_P = C_Geometry.St_rect.New() /*VAR_P*/;
int VAR_col = 0 /*VAR_col*/;
Ref_obj VAR_M2 = C_Geometry.St_point.New() /*VAR_M2*/;
Ref_obj VAR_P2 = C_Geometry.St_rect.New() /*VAR_P2*/;
string VAR_Txt = "" /*VAR_Txt*/;
string VAR_Auxtxt = "" /*VAR_Auxtxt*/;
int VAR_I = 0 /*VAR_I*/;
string VAR_Word = "" /*VAR_Word*/;
try
{
VAR_row = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line();
Object_assign_hard(ref VAR_M, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_P, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
VAR_row = VAR_row + RealAsInt(Safe_div(((C_Geometry.St_point)VAR_M.Obj).f_Y - ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_P.Obj).f_Loc.Obj).f_Y, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height));
// A pointer outside the text's rows returns and leaves any earlier mark as it is.
bool _tmp14 = (VAR_row < 0 || VAR_row >= ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.Count);
if (_tmp14)
{
return;
}
Object_assign_hard(ref VAR_M2, THIS.Do.M_mouse().Obj);
Object_assign_hard(ref VAR_P2, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
// The column is measured on the tab-expanded text, so the marked columns are screen columns, not
// indexes in the raw line.
VAR_col = RealAsInt(Safe_div(((C_Geometry.St_point)VAR_M2.Obj).f_X - ((C_Geometry.St_point)((C_Geometry.St_rect)VAR_P2.Obj).f_Loc.Obj).f_X - THIS.Do.M_Window_left_edge(), ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w));
VAR_Txt = ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Text.get_str(VAR_row);
VAR_Auxtxt = C_Ide_source.M_Replace_tabs_to_spaces(VAR_Txt);
bool _tmp15 = (VAR_col < 0 || VAR_col >= Convert.ToString(VAR_Auxtxt).Length);
if (_tmp15)
{
return;
}
// On lines with ".." and "LIKE", or with "REVERT", the nearest quote at or left of the pointer
// begins the marked word; if there is none, the identifier check below runs.
bool _tmp16 = ((VAR_Auxtxt.Contains("..") && VAR_Auxtxt.Contains("LIKE")) || VAR_Auxtxt.Contains("REVERT"));
if (_tmp16)
{
int _end4 = VAR_col;
int _end5 = 0;
_end5--;
int _step3 = -1;
for (VAR_I = _end4;_step3 > 0 ? VAR_I < _end5 : VAR_I > _end5;VAR_I = VAR_I + _step3)
{
global_activity_counter--;
if (global_activity_counter < 0) check_long_operation();
if ("'".Equals(Single_symbol(VAR_Auxtxt, VAR_I)))
{
// The word is the opening quote plus the text up to the next quote, so X2 = X1 + length - 1 covers
// that span.
VAR_Word = Substring(VAR_Auxtxt, VAR_I + 1, VAR_Auxtxt.Length - 1);
VAR_Word = "'" + Convert.ToString(Substring(VAR_Word, 0, Find_str(VAR_Word, "'")));
((C_Ide_al4)THIS.hard_link.Obj.write).F_word_under_cursor = VAR_Word;
((C_Ide_al4)THIS.hard_link.Obj.write).F_Y_under = VAR_row;
((C_Ide_al4)THIS.hard_link.Obj.write).F_X1_under = VAR_I;
((C_Ide_al4)THIS.hard_link.Obj.write).F_X2_under = ((C_Ide_al4)THIS.hard_link.Obj).F_X1_under + Convert.ToString(VAR_Word).Length - 1;
((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Invalidate_all();
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_cursor(4);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
return;
}
}
}
// Identifier characters are letters, '_' and digits, but the pointer must be on a letter for a
// word to be marked.
bool _tmp17 = (C_Ide_source.M_Is_letter(Single_symbol(VAR_Auxtxt, VAR_col)));
if (_tmp17)
{
int _end6 = VAR_col - 1;
int _end7 = -1;
_end7--;
int _step4 = -1;
// The loop runs down to -1; VAR_I < 0 is tested first, so the scan stops at the line start without
// reading index -1.
for (VAR_I = _end6;_step4 > 0 ? VAR_I < _end7 : VAR_I > _end7;VAR_I = VAR_I + _step4)
{
global_activity_counter--;
if (global_activity_counter < 0) check_long_operation();
bool _tmp18 = (VAR_I < 0 || !C_Ide_source.M_Is_letter(Single_symbol(VAR_Auxtxt, VAR_I)) && !"_0123456789".Contains(Single_symbol(VAR_Auxtxt, VAR_I)));
if (_tmp18)
{
// With "  foo_1 = 2" and the pointer on the first 'o', the scan stops at index 1, so the word
// starts at column 2.
VAR_Word = C_Ide_source.M_Starting_ident(Substring(VAR_Auxtxt, VAR_I + 1, VAR_Auxtxt.Length - 1));
((C_Ide_al4)THIS.hard_link.Obj.write).F_word_under_cursor = VAR_Word;
((C_Ide_al4)THIS.hard_link.Obj.write).F_Y_under = VAR_row;
((C_Ide_al4)THIS.hard_link.Obj.write).F_X1_under = VAR_I + 1;
((C_Ide_al4)THIS.hard_link.Obj.write).F_X2_under = ((C_Ide_al4)THIS.hard_link.Obj).F_X1_under + Convert.ToString(VAR_Word).Length - 1;
((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Invalidate_all();
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_cursor(4);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
return;
}
}
}
// The pointer is on neither a quoted word nor an identifier, so any existing mark is cleared.
bool _tmp19 = (((C_Ide_al4)THIS.hard_link.Obj).F_Y_under >= 0);
if (_tmp19)
{
((C_Ide_al4)THIS.hard_link.Obj.write).F_Y_under = -1;
((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Invalidate_all();
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_cursor(1);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
}
}/*try*/
finally
{
VAR_M.Ref_dec_hard();
VAR_P.Ref_dec_hard();
VAR_M2.Ref_dec_hard();
VAR_P2.Ref_dec_hard();
}/*finally*/
}
/// <summary>
/// Double-click with the left button only (button 1) selects the word at the caret; other buttons
/// are ignored.
/// </summary>
public override void M_mouse_double_click()
{
if (Recursion_counter > Max_recursion_deep) throw new TooDeepRecursionException();
Recursion_counter++;
try
{
bool _tmp20 = (THIS.Do.M_mouse_button() != 1.00);
if (_tmp20)
{
return;
}
THIS.Do.M_select_current_word(false);
}/*try*/
catch (TooDeepRecursionException __ex)
{
Any_exception(__ex);
if (Recursion_counter > 1) throw;
return;
}/*catch*/
finally
{
Recursion_counter--;
}/*finally*/
}
}/*Methods_C_Ide_al4*/
}/*AL4_project*/
