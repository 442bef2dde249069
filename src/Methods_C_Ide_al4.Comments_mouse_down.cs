/*
 * Editing commands and the mouse-down handler for the editor, all acting on the source returned by
 * M_Current_source. The commands delete to the right of the caret (joining lines), toggle
 * double-character line comments on a line, a keyword block or a selection, and wrap lines in
 * quotes or strip them. Multi-line edits wrap their line changes in an undo group (M_Group true,
 * then false) and record each line's old text with M_Change before calling set_str. Afterwards the
 * editor is repainted, and most paths also call M_highlight_changed. Methods hold THIS and the
 * source through hard links, released in finally blocks. The mouse handler routes clicks by sender
 * alias and button: bookmarks, parameter dragging, the context menu built with
 * M_if_disabled_copy_cut, and caret, selection and hint handling.
 */
using AL4;
using System;
namespace AL4_project {
public partial class Methods_C_Ide_al4: Methods_C_Form {
/// <summary>
/// Returns true when X_s contains any word from F_special_baks_words as a substring. The list is
/// filled with twelve $-prefixed words on first use. Because matching uses Contains, order is
/// irrelevant; for example, "$temp" also matches inside "$temp_value".
/// </summary>
public virtual Boolean M_special_baks_words_in (String X_s) {
var v_i = "";
var result = false;
try {
// The list is filled only while it is empty, so later calls reuse it. Writes go through .write.
if (((C_Ide_al4)THIS.hard_link.Obj).F_special_baks_words.Count == 0) {
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$statement");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$condition");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$variable");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$where");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$temp_value");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$temp");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$destination");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$parameter");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$type");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$item");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$value");
((C_Ide_al4)THIS.hard_link.Obj.write).F_special_baks_words.Add ("$name");
}
{
var v_end1 = ((C_Ide_al4)THIS.hard_link.Obj).F_special_baks_words.Count;
var v_i2 = 0;
while (true) {
if (!(v_i2 < v_end1)) break;
v_i = ((C_Ide_al4)THIS.hard_link.Obj).F_special_baks_words.get_str (v_i2);
// Each pass decrements the shared global_activity_counter, and check_long_operation runs once the
// counter drops below zero. The other loops in this class use the same pattern.
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
if (X_s.Contains (v_i)) {
result = true;
return result;
}
v_i2 = v_i2 + 1;
}
}
return result;
}
catch (OutOfMemoryException e) {
AL4.AL4_system.Any_exception (e);
// After Any_exception reports the error, nested calls (Recursion_counter above 1) rethrow it,
// while the outermost call returns false.
if (AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return false;
}
}
/// <summary>
/// Deletes the character at F_X_pos of the current line X_S. If the caret is past the line's
/// non-blank text, it instead joins the next line onto this one; with a selection, it deletes the
/// selection instead.
/// </summary>
public virtual void M_delete_symbol_right (String X_S) {
var v_Current_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
var v_s = "";
var v_i1 = 0;
var v_tmp = "";
THIS.hard_link.Count += 2;
try {
AL4.AL4_object.Object_assign_hard (ref v_Current_source, THIS.Do.M_Current_source().Obj);
// With a selection, the word list is cleared and the whole deletion is handed to
// M_Delete_selection.
if (((C_Ide_source)v_Current_source.Obj).Do.M_Has_selection()) {
((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Clear();
THIS.Do.M_Delete_selection (THIS.Do.M_Current_source(), true);
return;
}
v_s = X_S;
// This is a single-character delete when text (other than whitespace) remains from the caret
// onward, or when no next line exists to join.
if (!"".Equals (C_String_functions.M_Trim (AL4.AL4_system.Substring (X_S,((C_Ide_source)v_Current_source.Obj).F_X_pos,X_S.Length - 1))) || ((C_Ide_source)v_Current_source.Obj).F_Text.Count <= ((C_Ide_source)v_Current_source.Obj).F_Y_pos + 1) {
((C_Undo_stack)((C_Ide_source)v_Current_source.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)v_Current_source.Obj).F_Y_pos, ((C_Ide_source)v_Current_source.Obj).F_X_pos, v_s);
// The character at F_X_pos is dropped, and the end index of Substring is inclusive, as its use
// with Length - 1 shows. For example, "abcd" with F_X_pos 1 gives "a" + "cd" = "acd".
v_s = AL4.AL4_system.Substring (v_s,0,((C_Ide_source)v_Current_source.Obj).F_X_pos - 1) + AL4.AL4_system.Substring (v_s,((C_Ide_source)v_Current_source.Obj).F_X_pos + 1,v_s.Length - 1);
((C_Ide_source)v_Current_source.Obj.write).F_Text.set_str (((C_Ide_source)v_Current_source.Obj).F_Y_pos, v_s);
THIS.Do.M_Invalidate_current_line();
}
else {
((C_Undo_stack)((C_Ide_source)v_Current_source.Obj).Do.M_Undo().Obj).Do.M_Group (true);
((C_Undo_stack)((C_Ide_source)v_Current_source.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)v_Current_source.Obj).F_Y_pos, ((C_Ide_source)v_Current_source.Obj).F_X_pos, v_s);
// The loop pads the line with spaces up to F_X_pos characters so the joined text starts at the
// caret. For example, "ab" with F_X_pos 5 becomes "ab" followed by three spaces.
var v_end2 = ((C_Ide_source)v_Current_source.Obj).F_X_pos - 1;
v_end2 = v_end2 + 1;
{
var v_start3 = v_s.Length;
v_i1 = v_start3;
while (true) {
if (!(v_i1 < v_end2)) break;
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
v_s = v_s + " ";
v_i1 = v_i1 + 1;
}
}
v_tmp = ((C_Ide_source)v_Current_source.Obj).F_Text.get_str (((C_Ide_source)v_Current_source.Obj).F_Y_pos + 1);
((C_Undo_stack)((C_Ide_source)v_Current_source.Obj).Do.M_Undo().Obj).Do.M_Delete (((C_Ide_source)v_Current_source.Obj).F_Y_pos + 1, ((C_Ide_source)v_Current_source.Obj).F_X_pos, v_tmp);
// When the next line starts with a space or tab, its leading whitespace collapses to a single
// space before it is appended.
if ((" " + "\t").Contains (AL4.AL4_system.Single_symbol (v_tmp, 0))) {
v_tmp = " " + C_String_functions.M_TrimL (v_tmp);
}
((C_Ide_source)v_Current_source.Obj.write).F_Text.set_str (((C_Ide_source)v_Current_source.Obj).F_Y_pos, ((C_Ide_source)v_Current_source.Obj).F_Text.get_str (((C_Ide_source)v_Current_source.Obj).F_Y_pos) + v_tmp);
((C_Ide_source)v_Current_source.Obj).F_Text.Delete (((C_Ide_source)v_Current_source.Obj).F_Y_pos + 1);
((C_Undo_stack)((C_Ide_source)v_Current_source.Obj).Do.M_Undo().Obj).Do.M_Group (false);
// After the join, the line count passed to F_Edit is Text.Count + 1, and the view is scrolled to
// the caret before a full repaint.
THIS.Do.M_highlight_changed (v_Current_source);
((C_Ide_source)v_Current_source.Obj).Do.M_Line_changed (((C_Ide_source)v_Current_source.Obj).F_Y_pos);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count (((C_Ide_source)v_Current_source.Obj).F_Text.Count + 1);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line (((C_Ide_source)v_Current_source.Obj).F_Y_pos);
THIS.Do.M_Move_caret_to_view();
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
}
}
catch (OutOfMemoryException e) {
AL4.AL4_system.Any_exception (e);
// Same reporting pattern as above: rethrow only when nested, otherwise return quietly.
if (AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return;
}
finally {
THIS.hard_link.Ref_dec_hard();
v_Current_source.Ref_dec_hard();
}
}
/// <summary>
/// Toggles comments marked by X_Use_char written twice. The first line (the selection start, or the
/// caret line) decides the direction: when it already starts with the marker, lines are
/// uncommented, otherwise commented. Without a selection, a line that opens a block or declaration
/// is commented through its end, and the affected lines are then selected.
/// </summary>
public virtual void M_comment_block (String X_Use_char) {
var v_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
var v_s = "";
var v_b1 = false;
var v_b2 = false;
var v_i3 = 0;
var v_s1 = "";
var v_b4 = false;
var v_b5 = false;
var v_i6 = 0;
var v_s2 = "";
var v_i7 = 0;
var v_i8 = 0;
var v_s3 = "";
THIS.hard_link.Count += 2;
try {
AL4.AL4_object.Object_assign_hard (ref v_source, THIS.Do.M_Current_source().Obj);
v_s = ((C_Ide_source)v_source.Obj).F_Text.get_str (((C_Ide_source)v_source.Obj).F_Y_pos);
// A selection spanning more than one line switches to the selection branch, taking F_Y_start's
// line as the reference line.
if (((C_Ide_source)v_source.Obj).F_Y_end > ((C_Ide_source)v_source.Obj).F_Y_start) {
v_s = ((C_Ide_source)v_source.Obj).F_Text.get_str (((C_Ide_source)v_source.Obj).F_Y_start);
v_b1 = true;
}
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Group (true);
v_b2 = C_String_functions.M_Starting (C_String_functions.M_Trim (v_s), X_Use_char + X_Use_char);
// The caret line is already commented: lines from F_Y_pos down are uncommented and the pass stops
// at the first line whose trimmed text lacks the marker.
if (!v_b1 && v_b2 != false) {
{
var v_start9 = ((C_Ide_source)v_source.Obj).F_Y_pos;
var v_end10 = ((C_Ide_source)v_source.Obj).F_Text.Count - 1;
v_end10 = v_end10 + 1;
v_i3 = v_start9;
while (true) {
if (!(v_i3 < v_end10)) break;
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
v_s = ((C_Ide_source)v_source.Obj).F_Text.get_str (v_i3);
if (!C_String_functions.M_Starting (C_String_functions.M_Trim (v_s), X_Use_char + X_Use_char)) {
break;
}
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Change (v_i3, ((C_Ide_source)v_source.Obj).F_X_pos, v_s);
((C_Ide_source)v_source.Obj.write).F_Text.set_str (v_i3, C_String_functions.M_Replace (v_s,X_Use_char + X_Use_char,""));
v_i3 = v_i3 + 1;
}
}
}
else {
if (!v_b1) {
// The first identifier chooses the range: CASE, FOR, FOREVER, DEBUG or PUSH lines extend to
// M_Block_end, declaration keywords extend to M_Declaration_end, and anything else is a single
// line.
v_s1 = C_Ide_source.M_Ident_starting (C_String_functions.M_Trim (v_s));
var v_source11 = new String[] {"CASE", "FOR", "FOREVER", "DEBUG", "PUSH", "debug"};
v_b4 = AL4.AL4_system.ArrayContains (v_source11,v_s1);
if (!v_b4) {
var v_source12 = new String[] {"FUNCTION", "FUN", "METHOD", "OVERRIDE", "SCENARIO", "TEST", "CONSTRUCT", "DESTRUCT", "STRUCTURE", "ENUMERATON", "ENUM", "IMPORT", "ELSE"};
v_b5 = AL4.AL4_system.ArrayContains (v_source12,v_s1);
}
// A plain statement gets the marker inserted after its M_first_sp prefix. This path closes the
// undo group itself before the early return.
if (!v_b4 && !v_b5) {
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Change (((C_Ide_source)v_source.Obj).F_Y_pos, ((C_Ide_source)v_source.Obj).F_X_pos, v_s);
((C_Ide_source)v_source.Obj.write).F_Text.set_str (((C_Ide_source)v_source.Obj).F_Y_pos, C_Ide_al4.M_first_sp (v_s) + X_Use_char + X_Use_char + AL4.AL4_system.Substring (v_s,C_Ide_al4.M_first_sp (v_s).Length,v_s.Length - 1));
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Group (false);
THIS.Do.M_highlight_changed (v_source);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
return;
}
if (v_b4) {
v_i6 = ((C_Ide_source)v_source.Obj).Do.M_Block_end (((C_Ide_source)v_source.Obj).F_Y_pos);
}
else {
v_i6 = ((C_Ide_source)v_source.Obj).Do.M_Declaration_end (((C_Ide_source)v_source.Obj).F_Y_pos);
}
v_s2 = C_Ide_al4.M_first_sp (v_s);
// v_i7 is the display width of the first line's prefix with tabs expanded, and it sets the column
// for the markers.
v_i7 = C_Ide_source.M_Replace_tabs_to_spaces (v_s2).Length;
((C_Ide_source)v_source.Obj.write).F_Y_start = ((C_Ide_source)v_source.Obj).F_Y_pos;
((C_Ide_source)v_source.Obj.write).F_X_start = ((C_Ide_source)v_source.Obj).F_X_pos;
{
var v_start13 = ((C_Ide_source)v_source.Obj).F_Y_pos;
var v_end14 = v_i6;
v_end14 = v_end14 + 1;
v_i3 = v_start13;
while (true) {
if (!(v_i3 < v_end14)) break;
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
v_s = ((C_Ide_source)v_source.Obj).F_Text.get_str (v_i3);
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Change (v_i3, ((C_Ide_source)v_source.Obj).F_X_pos, v_s);
// A line whose expanded prefix is narrower but whose raw prefix has at least as many characters
// (for example spaces versus tabs) gets the marker after its own prefix, so its whitespace is not
// split. Other lines get the marker at index v_s2.Length.
if (C_Ide_source.M_Replace_tabs_to_spaces (C_Ide_al4.M_first_sp (v_s)).Length < v_i7 && C_Ide_al4.M_first_sp (v_s).Length >= v_s2.Length) {
v_i8 = C_Ide_al4.M_first_sp (v_s).Length;
((C_Ide_source)v_source.Obj.write).F_Text.set_str (v_i3, C_Ide_al4.M_first_sp (v_s) + X_Use_char + X_Use_char + AL4.AL4_system.Substring (v_s,C_Ide_al4.M_first_sp (v_s).Length,v_s.Length - 1));
}
else {
((C_Ide_source)v_source.Obj.write).F_Text.set_str (v_i3, v_s2 + X_Use_char + X_Use_char + AL4.AL4_system.Substring (v_s,v_s2.Length,v_s.Length - 1));
v_i8 = v_s2.Length;
}
// The commented range becomes the selection: it starts at the first line's marker and ends past
// the end of the last line.
if (v_i3 == ((C_Ide_source)v_source.Obj).F_Y_pos) {
((C_Ide_source)v_source.Obj.write).F_X_start = v_i8;
}
((C_Ide_source)v_source.Obj.write).F_Y_end = v_i3;
((C_Ide_source)v_source.Obj.write).F_X_end = ((C_Ide_source)v_source.Obj).F_Text.get_str (v_i3).Length + 1;
v_i3 = v_i3 + 1;
}
}
}
else {
v_s2 = C_Ide_al4.M_first_sp (v_s);
v_i7 = C_Ide_source.M_Replace_tabs_to_spaces (v_s2).Length;
// For a backslash marker, uncommenting puts two spaces in its place so the text keeps its column.
// Other markers are simply removed.
if ("\\".Equals (X_Use_char)) {
v_s3 = "  ";
}
else {
v_s3 = "";
}
{
var v_start15 = ((C_Ide_source)v_source.Obj).F_Y_start;
var v_end16 = ((C_Ide_source)v_source.Obj).F_Y_end;
v_end16 = v_end16 + 1;
v_i3 = v_start15;
while (true) {
if (!(v_i3 < v_end16)) break;
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
// When X_end is negative, the selection ends before any text of the last line, so that line is
// skipped.
if (v_i3 == ((C_Ide_source)v_source.Obj).F_Y_end && ((C_Ide_source)v_source.Obj).F_X_end < 0) {
break;
}
v_s = ((C_Ide_source)v_source.Obj).F_Text.get_str (v_i3);
if (!"".Equals (C_String_functions.M_Trim (v_s))) {
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Change (v_i3, ((C_Ide_source)v_source.Obj).F_X_pos, v_s);
v_s2 = C_Ide_al4.M_first_sp (v_s);
v_s = C_String_functions.M_Trim (v_s);
// When uncommenting, only lines starting with the marker change, and Substring from 2 drops two
// characters.
if (v_b2 && C_String_functions.M_Starting (v_s,X_Use_char + X_Use_char)) {
v_s = v_s2 + v_s3 + AL4.AL4_system.Substring (v_s,2,v_s.Length - 1);
((C_Ide_source)v_source.Obj.write).F_Text.set_str (v_i3, v_s);
}
else if (!v_b2) {
v_s2 = C_Ide_source.M_Replace_tabs_to_spaces (v_s2);
// Markers line up at the first line's width v_i7. For example, with v_i7 4 and a line indented 8,
// the result is 4 spaces + marker + 4 spaces + text. A line indented less than v_i7 keeps its
// prefix, and the marker follows it.
if (v_i7 <= v_s2.Length) {
v_s = C_String_functions.M_Repeat (" ",v_i7) + X_Use_char + X_Use_char + C_String_functions.M_Repeat (" ",v_s2.Length - v_i7) + v_s;
}
else {
v_s = v_s2 + X_Use_char + X_Use_char + v_s;
}
((C_Ide_source)v_source.Obj.write).F_Text.set_str (v_i3, v_s);
}
}
v_i3 = v_i3 + 1;
}
}
}
}
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Group (false);
THIS.Do.M_highlight_changed (v_source);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
}
finally {
THIS.hard_link.Ref_dec_hard();
v_source.Ref_dec_hard();
}
}
/// <summary>
/// Wraps each line of the selection (or the caret line) in quotes, or strips them when the first
/// line already starts with a double quote or with two single quotes. An optional leading "@" is
/// skipped when the opening quote is checked. Opening quotes replace spaces of equal length, so
/// text keeps its column.
/// </summary>
public virtual void M_set_remove_quotations() {
var v_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
var v_i1 = 0;
var v_i2 = 0;
var v_s = "";
var v_s1 = "";
var v_b3 = false;
var v_s2 = "";
var v_end4 = 0;
var v_i5 = 0;
var v_s3 = "";
var v_s4 = 0;
var v_s5 = "";
var v_s6 = "";
var v_s7 = "";
THIS.hard_link.Count += 2;
try {
AL4.AL4_object.Object_assign_hard (ref v_source, THIS.Do.M_Current_source().Obj);
v_i1 = ((C_Ide_source)v_source.Obj).F_Y_start;
v_i2 = ((C_Ide_source)v_source.Obj).F_Y_end;
// A negative F_X_end leaves the last selected line out of the range.
if (((C_Ide_source)v_source.Obj).F_X_end < 0) {
v_i2 = v_i2 - 1;
}
// With no selection, only the caret line is processed.
if (v_i1 < 0) {
v_i1 = ((C_Ide_source)v_source.Obj).F_Y_pos;
v_i2 = v_i1;
}
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Group (true);
v_s = C_String_functions.M_TrimR (((C_Ide_source)v_source.Obj).F_Text.get_str (v_i1));
v_s1 = C_String_functions.M_TrimL (v_s);
if ("@".Equals (AL4.AL4_system.Single_symbol (v_s1,0))) {
v_s1 = C_String_functions.M_Trim (AL4.AL4_system.Substring (v_s1,1,v_s1.Length - 1));
}
// v_b3 selects removal mode. Otherwise v_s2 holds the first line's text before v_s1 (with tabs
// expanded), and it becomes the indentation for every wrapped line.
if ("\"".Equals (AL4.AL4_system.Single_symbol (v_s1,0)) || C_String_functions.M_Starting (v_s1,"''")) {
v_b3 = true;
}
else {
v_s2 = C_Ide_source.M_Replace_tabs_to_spaces (AL4.AL4_system.Substring (v_s,0,v_s.Length - v_s1.Length - 1));
}
v_end4 = v_i2;
v_end4 = v_end4 + 1;
{
var v_start6 = v_i1;
v_i5 = v_start6;
while (true) {
if (!(v_i5 < v_end4)) break;
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
v_s = ((C_Ide_source)v_source.Obj).F_Text.get_str (v_i5);
v_s3 = v_s;
if (v_b3) {
v_s1 = C_String_functions.M_TrimL (v_s);
if ("@".Equals (AL4.AL4_system.Single_symbol (v_s1,0))) {
v_s1 = C_String_functions.M_TrimL (AL4.AL4_system.Substring (v_s1,1,v_s1.Length - 1));
}
// v_s4 is the index where the quoted text begins. The "@" and the whitespace before it stay in the
// prefix.
v_s4 = v_s.Length - v_s1.Length;
if ("\"".Equals (AL4.AL4_system.Single_symbol (v_s1,0))) {
// For example, two spaces followed by "abc" in quotes gives the two spaces, one space in place of
// the opening quote, then abc. The closing quote is removed by M_Remove_ending below.
v_s = AL4.AL4_system.Substring (v_s,0,v_s4 - 1) + " " + C_String_functions.M_TrimR (AL4.AL4_system.Substring (v_s1,1,v_s1.Length - 1));
v_s5 = "\"";
}
else {
// In removal mode, a line starting with neither quote form is left as it is.
if (!C_String_functions.M_Starting (v_s1,"''")) {
v_i5 = v_i5 + 1;
continue;
}
v_s = AL4.AL4_system.Substring (v_s,0,v_s4 - 1) + "  " + C_String_functions.M_TrimR (AL4.AL4_system.Substring (v_s1,2,v_s1.Length - 1));
v_s5 = "''";
}
v_s = C_String_functions.M_TrimR (C_String_functions.M_Remove_ending (v_s,v_s5));
}
else {
v_s = C_Ide_source.M_Replace_tabs_to_spaces (v_s);
v_s1 = C_String_functions.M_TrimL (v_s);
v_s6 = "\"";
v_s7 = "\"";
// Lines that already contain a double quote are wrapped in two single quotes instead.
if (v_s1.Contains ("\"")) {
v_s6 = "''";
v_s7 = "''";
}
// The opening quote takes the last one or two characters of v_s2. Deeper indentation stays inside
// the quotes: with v_s2 of four spaces, a line indented 8 becomes three spaces, a quote, four
// spaces and the text, then a closing quote. Shallower lines are placed at v_s2's indentation.
if (v_s.Length - v_s1.Length > v_s2.Length + v_s6.Length) {
v_s = AL4.AL4_system.Substring (v_s2,0,v_s2.Length - v_s6.Length - 1) + v_s6 + AL4.AL4_system.Substring (v_s,v_s2.Length,v_s.Length - 1) + v_s7;
}
else {
v_s = AL4.AL4_system.Substring (v_s2,0,v_s2.Length - v_s6.Length - 1) + v_s6 + C_String_functions.M_TrimR (v_s1) + v_s7;
}
}
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Change (v_i5, ((C_Ide_source)v_source.Obj).F_X_pos, v_s3);
((C_Ide_source)v_source.Obj.write).F_Text.set_str (v_i5, v_s);
v_i5 = v_i5 + 1;
}
}
((C_Undo_stack)((C_Ide_source)v_source.Obj).Do.M_Undo().Obj).Do.M_Group (false);
THIS.Do.M_highlight_changed (v_source);
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
}
finally {
THIS.hard_link.Ref_dec_hard();
v_source.Ref_dec_hard();
}
}
/// <summary>
/// Handles a mouse press in the IDE. The recursion check runs before the try, so a rejected call
/// leaves Recursion_counter unchanged, while every admitted call decrements it in finally.
/// </summary>
public override void M_mouse_down () {
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter + 1;
var v_dt = C_Date_time.St_date_time.New();
var v_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
var v_pos = 0;
var v_p = C_Geometry.St_point.New();
var v_r = C_Geometry.St_rect.New();
var v_r1 = C_Geometry.St_rect.New();
var v_p2 = C_Geometry.St_point.New();
var v_d = C_Ide_al4.St_description_pos.New();
THIS.hard_link.Count += 2;
try {
// A left click on P_MARK jumps to the bookmark under the mouse, if any, and a left click on
// FUN_PARAM starts dragging the parameter hint.
if (THIS.Do.M_mouse_button() == 1 && "P_MARK".Equals (THIS.Do.M_sender_alias())) {
if (((C_Ide_al4)THIS.hard_link.Obj).F_mouse_in_bookmark >= 0) {
THIS.Do.M_goto_bookmark (((C_Ide_al4)THIS.hard_link.Obj).F_mouse_in_bookmark);
}
return;
}
else if (THIS.Do.M_mouse_button() == 1 && "FUN_PARAM".Equals (THIS.Do.M_sender_alias())) {
((C_Ide_al4)THIS.hard_link.Obj.write).F_dragging_in_fun_param = true;
return;
}
if (!"EDITOR".Equals (THIS.Do.M_sender_alias())) {
return;
}
AL4.AL4_object.Object_assign_hard (ref v_dt, C_Date_time.M_Now().Obj);
// Clicks are ignored while the millisecond difference between now and F_Time_ignore_mouse is
// negative.
if (C_Date_time.M_Milliseconds_diff (v_dt,((C_Ide_al4)THIS.hard_link.Obj).F_Time_ignore_mouse) < 0) {
return;
}
if (THIS.Do.M_in_suggest()) {
THIS.Do.M_remove_suggestion();
}
if (THIS.Do.M_mouse_button() == 2) {
// The menu text lists items separated by CR LF, each as alias, optional flags, then a colon, the
// localized caption, a tab and the shortcut. The flag is ",disabled" for copy and cut when nothing
// is selected.
THIS.Do.M_popup_menu ("E_COPY" + THIS.Do.M_if_disabled_copy_cut() + ":" + AL4.AL4_system.Localize_str[133 + C_Ide_al4.First_localize_item] + "\t" + "Ctrl-C" + ('\r') + ('\n') + "E_CUT" + THIS.Do.M_if_disabled_copy_cut() + ":" + AL4.AL4_system.Localize_str[134 + C_Ide_al4.First_localize_item] + "\t" + "Ctrl-X" + ('\r') + ('\n') + "E_PASTE" + C_Ide_al4.M_if_disabeld_paste() + ":" + AL4.AL4_system.Localize_str[135 + C_Ide_al4.First_localize_item] + "\t" + "Ctrl-V" + ('\r') + ('\n') + "E_RECENT,checked:" + AL4.AL4_system.Localize_str[136 + C_Ide_al4.First_localize_item] + "\t" + "Shift-Ctrl-V");
return;
}
// Any click that gets this far clears the last selected word and the remembered caret line.
AL4.AL4_object.Object_assign_hard (ref v_source, THIS.Do.M_Current_source().Obj);
((C_Ide_source)v_source.Obj.write).F_Last_selected_word = "";
((C_Ide_source)v_source.Obj.write).F_Last_Y_pos_caret = -1;
if (THIS.Do.M_mouse_button() != 1) {
return;
}
AL4.AL4_object.Object_assign_hard (ref v_p, THIS.Do.M_mouse().Obj);
AL4.AL4_object.Object_assign_hard (ref v_r, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
AL4.AL4_object.Object_assign_hard (ref v_r1, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
v_pos = AL4.AL4_system.RealAsInt (AL4.AL4_system.Safe_div (((C_Geometry.St_point)v_p.Obj).f_Y - ((C_Geometry.St_point)((C_Geometry.St_rect)v_r.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_point)((C_Geometry.St_rect)v_r1.Obj).f_Loc.Obj).f_Y,((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height));
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line (v_pos);
AL4.AL4_object.Object_assign_hard (ref v_p2, THIS.Do.M_mouse().Obj);
// A click left of the F_nsiz width lands in the marker gutter and toggles a bookmark on that line.
if (((C_Geometry.St_point)v_p2.Obj).f_X < ((C_Geometry.St_rect)((C_Ide_al4)THIS.hard_link.Obj).F_nsiz.Obj).f_Width) {
((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
if (v_pos < ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Lines_count) {
// F_Y_pos is pointed at the clicked line for the bookmark calls. The inner finally restores it,
// even on the early return after adding a bookmark.
var v_i3 = ((C_Ide_source)v_source.Obj).F_Y_pos;
try {
((C_Ide_source)v_source.Obj.write).F_Y_pos = v_pos;
if (!((C_Ide_source)v_source.Obj).Do.M_Is_line_bookmarked (((C_Ide_source)v_source.Obj).F_Y_pos)) {
((C_Ide_source)v_source.Obj).Do.M_Bookmark_line (-1);
return;
}
((C_Ide_source)v_source.Obj).Do.M_Remove_bookmark();
}
finally {
((C_Ide_source)v_source.Obj.write).F_Y_pos = v_i3;
}
}
THIS.Do.M_Invalidate_current_line();
return;
}
// Without Shift, any selection is dropped, and the editor is repainted first if one existed. With
// Shift, the click extends the selection from its anchor.
if (!((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift) {
if (((C_Ide_source)v_source.Obj).Do.M_Has_selection()) {
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
}
((C_Ide_source)v_source.Obj).Do.M_Reset_selection();
}
((C_Ide_al4)THIS.hard_link.Obj.write).F_mouse_LMB = true;
AL4.AL4_object.Object_assign_hard (ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_time_LMB, C_Date_time.M_Now().Obj);
THIS.Do.M_mouse_selection (true);
if (!((C_Ide_al4)THIS.hard_link.Obj).F_Hints_mouse) {
return;
}
// When a symbol is under the mouse, the click navigates to it instead of showing hints.
if (((C_Ide_al4)THIS.hard_link.Obj).F_Y_under >= 0) {
THIS.Do.M_goto_symbol_under_cursor();
return;
}
AL4.AL4_object.Object_assign_hard (ref v_d, C_Ide_al4.St_description_pos.New().Obj);
((C_Ide_al4.St_description_pos)v_d.Obj.write).f_Tab = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current;
((C_Ide_al4.St_description_pos)v_d.Obj.write).f_Line = ((C_Ide_source)v_source.Obj).F_Y_pos;
((C_Ide_al4.St_description_pos)v_d.Obj.write).f_Pos = ((C_Ide_source)v_source.Obj).F_X_pos;
// The parameter hint is recomputed only when the tab, line or column differs from the last one
// shown. A clone is stored because v_d is released in finally.
if (((C_Ide_al4.St_description_pos)((C_Ide_al4)THIS.hard_link.Obj).F_last_descr.Obj).f_Tab != ((C_Ide_al4.St_description_pos)v_d.Obj).f_Tab || ((C_Ide_al4.St_description_pos)((C_Ide_al4)THIS.hard_link.Obj).F_last_descr.Obj).f_Line != ((C_Ide_al4.St_description_pos)v_d.Obj).f_Line || ((C_Ide_al4.St_description_pos)((C_Ide_al4)THIS.hard_link.Obj).F_last_descr.Obj).f_Pos != ((C_Ide_al4.St_description_pos)v_d.Obj).f_Pos) {
THIS.Do.M_provide_function_parameters_hint();
AL4.AL4_object.Object_assign_hard (ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_last_descr, v_d.Obj.Clone().Obj);
}
}
catch (TooDeepRecursionException e) {
AL4.AL4_system.Any_exception (e);
// Nested calls rethrow, and the outermost call swallows the exception after reporting it.
if (AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return;
}
finally {
THIS.hard_link.Ref_dec_hard();
AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
v_dt.Ref_dec_hard();
v_source.Ref_dec_hard();
v_p.Ref_dec_hard();
v_r.Ref_dec_hard();
v_r1.Ref_dec_hard();
v_p2.Ref_dec_hard();
v_d.Ref_dec_hard();
}
}
/// <summary>
/// Returns the ",disabled" flag for the context menu's copy and cut items when the current source
/// has no selection. Otherwise it returns an empty string.
/// </summary>
public virtual String M_if_disabled_copy_cut () {
var result = "";
if (!((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Has_selection()) {
result = ",disabled";
}
return result;
}
}
} // end of namespace AL4_project
