/*
 * Draws small pictures from strings of single-character turtle commands and exposes the control's
 * fields to the runtime by index through RTTI tables. M_New_paint_turtle_button sets up an
 * instance as an 18 by 18 button with an upper-cased command string. M_Paint_turtle runs a command
 * string against an St_turtle_data twice, once as a fill pass and once for lines, then draws one
 * of four border styles around the data's f_Dest rectangle. M_turtle_commands interprets the
 * string, calling M_move_turtle for each distance and recursing for repeat groups located by
 * M_find_start_pos. Turtle state passes between these calls in element 0 of a shared object array,
 * which each callee overwrites with its final state.
 */
using System;
using System.Collections.Generic;
using AL4;
namespace AL4_project
{
/// <summary>
/// Adds border, command-string, ink and fill fields on top of C_Paintbox; in the RTTI tables they
/// take indices 55 to 61, after the inherited entries 0 to 54.
/// </summary>
public class C_Paint_turtle : C_Paintbox
{
static public int First_localize_item = 0;
/// <summary>
/// Shared placeholder used in place of null for references to this type; init_class_C_Paint_turtle
/// creates it and must run before M_New_paint_turtle_button reads its hard_link.
/// </summary>
static public C_Paint_turtle NoneObj_C_Paint_turtle;
/// <summary>
/// Second instance that the placeholder's write reference points at, so writes made through write
/// on the placeholder land here.
/// </summary>
static public C_Paint_turtle DummyObj_C_Paint_turtle;
/// <summary>
/// Border style stored as a byte; Names_E_border names the values 0 to 3 in order. RTTI index 55,
/// set through RTTI_object_set_int with a byte cast.
/// </summary>
public byte F_Border;
/// <summary>
/// Command string, RTTI string index 56; M_New_paint_turtle_button stores it upper-cased because
/// M_turtle_commands only recognises upper-case letters.
/// </summary>
public string F_Command = "";
/// <summary>
/// Set to true by M_New_paint_turtle_button; RTTI boolean index 57, the only boolean declared in
/// this class.
/// </summary>
public bool F_like_button;
/// <summary>
/// Ink colors for the enabled and disabled states, RTTI integer indices 58 and 59; Do_init_fields
/// gives both non-zero defaults.
/// </summary>
public int F_Ink;
public int F_Ink_disabled;
/// <summary>
/// Fill colors for the enabled and disabled states, RTTI integer indices 60 and 61; F_Fill_disabled
/// defaults to 0.
/// </summary>
public int F_Fill;
public int F_Fill_disabled;
/// <summary>
/// Built from a one-element array; its Count is what RTTI_object_info_field reports for the DATA
/// entries.
/// </summary>
static public AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});
/// <summary>
/// Border style names in value order, each wrapped in single quotes.
/// </summary>
static public string[] Names_E_border = new string[]{"'NONE'", "'FLAT'", "'RAISED'", "'SUNKEN'"};
public  override int RTTI_object_type()
{
return 26;
}
/// <summary>
/// Valid field indices run from 0 to 62. Every switch in the RTTI methods below covers exactly
/// these indices, so adding a field means extending all of them together.
/// </summary>
public  override int RTTI_object_field_count()
{
return 63;
}
/// <summary>
/// Maps a field index to its name; indices 21, 54 and 62 all return DATA, and anything outside 0 to
/// 62 returns an empty string.
/// </summary>
public  override string RTTI_object_field_name(int index)
{
switch (index) {
case 0:
return "Form_";
case 1:
return "Alias";
case 2:
return "Handle";
case 3:
return "Parent_column";
case 4:
return "local_caption";
case 5:
return "local_hidden";
case 6:
return "local_disabled";
case 7:
return "local_bounds";
case 8:
return "local_foreground";
case 9:
return "local_background";
case 10:
return "local_font_face";
case 11:
return "local_font_size";
case 12:
return "local_font_styles";
case 13:
return "last_set_w";
case 14:
return "last_set_h";
case 15:
return "Can_anchor_bottom";
case 16:
return "Anchor_bottom";
case 17:
return "Wrap";
case 18:
return "Foreground";
case 19:
return "Background";
case 20:
return "stop_handling";
case 21:
return "DATA";
case 22:
return "Has_vertical_scroll";
case 23:
return "Has_horizontal_scroll";
case 24:
return "Can_focus";
case 25:
return "options";
case 26:
return "Handle_tab";
case 27:
return "Invalidated";
case 28:
return "invalid_rect";
case 29:
return "Content_width";
case 30:
return "Content_height";
case 31:
return "Line_height";
case 32:
return "h_scroll_set";
case 33:
return "v_scroll_set";
case 34:
return "buffer";
case 35:
return "Canvas";
case 36:
return "clip_next";
case 37:
return "Cursor";
case 38:
return "Pan_content";
case 39:
return "Indicate_pan";
case 40:
return "pos_start";
case 41:
return "start_loc";
case 42:
return "start";
case 43:
return "is_mouse_down";
case 44:
return "is_panning";
case 45:
return "Pan_position";
case 46:
return "prev_period";
case 47:
return "prev_time";
case 48:
return "prev_pos";
case 49:
return "last_time";
case 50:
return "last_pos";
case 51:
return "event_count";
case 52:
return "want_move";
case 53:
return "frames_rest";
case 54:
return "DATA";
case 55:
return "Border";
case 56:
return "Command";
case 57:
return "like_button";
case 58:
return "Ink";
case 59:
return "Ink_disabled";
case 60:
return "Fill";
case 61:
return "Fill_disabled";
case 62:
return "DATA";
default:
return "";
}
}
/// <summary>
/// Returns one descriptor number for a field, chosen by What from 0 to 4. An index or What outside
/// the table falls through the inner switch to its break and yields 0.
/// </summary>
public  override int RTTI_object_info_field(int index, int What)
{
// Only the DATA entries at 21, 54 and 62 return 1 for What 1 and 2 and DATA.Count for What 4;
// every other entry returns 0 for What 1, 2 and 4.
switch (index) {
case 0:
switch (What) {
case 0:
return 11;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 1:
switch (What) {
case 0:
return 5;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 2:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 3:
switch (What) {
case 0:
return 5;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 4:
switch (What) {
case 0:
return 5;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 5:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 6:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 7:
switch (What) {
case 0:
return 134;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 8:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 9:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 10:
switch (What) {
case 0:
return 5;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 11:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 12:
switch (What) {
case 0:
return 5;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 13:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 14:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 15:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 16:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 17:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 18:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 19:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 20:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 21:
switch (What) {
case 0:
return 5;
case 1:
return 1;
case 2:
return 1;
case 3:
return 1;
case 4:
// DATA here resolves to this class's static table, so entries 21, 54 and 62 all report the same
// Count.
return DATA.Count;
}
break;
case 22:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 23:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 24:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 25:
switch (What) {
case 0:
return 5;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 26:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 27:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 28:
switch (What) {
case 0:
return 134;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 29:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 30:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 31:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 32:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 33:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 34:
switch (What) {
case 0:
return 16;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 35:
switch (What) {
case 0:
return 14;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 36:
switch (What) {
case 0:
return 134;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 37:
switch (What) {
case 0:
return 137;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 38:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 39:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 40:
switch (What) {
case 0:
return 133;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 41:
switch (What) {
case 0:
return 133;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 42:
switch (What) {
case 0:
return 145;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 43:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 44:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 45:
switch (What) {
case 0:
return 133;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 46:
switch (What) {
case 0:
return 4;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 47:
switch (What) {
case 0:
return 145;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 48:
switch (What) {
case 0:
return 133;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 49:
switch (What) {
case 0:
return 145;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 50:
switch (What) {
case 0:
return 133;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 51:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 52:
switch (What) {
case 0:
return 133;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 53:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 54:
switch (What) {
case 0:
return 5;
case 1:
return 1;
case 2:
return 1;
case 3:
return 1;
case 4:
return DATA.Count;
}
break;
case 55:
switch (What) {
case 0:
return 138;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 56:
switch (What) {
case 0:
return 5;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 57:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 58:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 59:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 60:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 61:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 62:
switch (What) {
case 0:
return 5;
case 1:
return 1;
case 2:
return 1;
case 3:
return 1;
case 4:
return DATA.Count;
}
break;
}
// Reached for an unknown index or a What outside 0 to 4.
return 0;
}
/// <summary>
/// Only indices 1, 3, 4, 10, 12, 25 and 56 return field values; every other index, out-of-range
/// ones included, yields an empty string. Index_in_array is not consulted.
/// </summary>
public  override string RTTI_object_get_string(int index, int Index_in_array)
{
switch (index) {
case 0:
return "";
case 1:
return F_Alias;
case 2:
return "";
case 3:
return F_Parent_column;
case 4:
return F_local_caption;
case 5:
return "";
case 6:
return "";
case 7:
return "";
case 8:
return "";
case 9:
return "";
case 10:
return F_local_font_face;
case 11:
return "";
case 12:
return F_local_font_styles;
case 13:
return "";
case 14:
return "";
case 15:
return "";
case 16:
return "";
case 17:
return "";
case 18:
return "";
case 19:
return "";
case 20:
return "";
case 21:
return "";
case 22:
return "";
case 23:
return "";
case 24:
return "";
case 25:
return F_options;
case 26:
return "";
case 27:
return "";
case 28:
return "";
case 29:
return "";
case 30:
return "";
case 31:
return "";
case 32:
return "";
case 33:
return "";
case 34:
return "";
case 35:
return "";
case 36:
return "";
case 37:
return "";
case 38:
return "";
case 39:
return "";
case 40:
return "";
case 41:
return "";
case 42:
return "";
case 43:
return "";
case 44:
return "";
case 45:
return "";
case 46:
return "";
case 47:
return "";
case 48:
return "";
case 49:
return "";
case 50:
return "";
case 51:
return "";
case 52:
return "";
case 53:
return "";
case 54:
return "";
case 55:
return "";
case 56:
return F_Command;
case 57:
return "";
case 58:
return "";
case 59:
return "";
case 60:
return "";
case 61:
return "";
case 62:
return "";
default:
return "";
}
}
/// <summary>
/// Stores Value and returns true only when the index names a boolean field; every other index
/// leaves the object unchanged and returns false.
/// </summary>
public  override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{
switch (index) {
case 0:
return false;
case 1:
return false;
case 2:
return false;
case 3:
return false;
case 4:
return false;
case 5:
this.F_local_hidden = Value;
return true;
case 6:
this.F_local_disabled = Value;
return true;
case 7:
return false;
case 8:
return false;
case 9:
return false;
case 10:
return false;
case 11:
return false;
case 12:
return false;
case 13:
return false;
case 14:
return false;
case 15:
this.F_Can_anchor_bottom = Value;
return true;
case 16:
this.F_Anchor_bottom = Value;
return true;
case 17:
this.F_Wrap = Value;
return true;
case 18:
return false;
case 19:
return false;
case 20:
this.F_stop_handling = Value;
return true;
case 21:
return false;
case 22:
this.F_Has_vertical_scroll = Value;
return true;
case 23:
this.F_Has_horizontal_scroll = Value;
return true;
case 24:
this.F_Can_focus = Value;
return true;
case 25:
return false;
case 26:
this.F_Handle_tab = Value;
return true;
case 27:
this.F_Invalidated = Value;
return true;
case 28:
return false;
case 29:
return false;
case 30:
return false;
case 31:
return false;
case 32:
return false;
case 33:
return false;
case 34:
return false;
case 35:
return false;
case 36:
return false;
case 37:
return false;
case 38:
this.F_Pan_content = Value;
return true;
case 39:
this.F_Indicate_pan = Value;
return true;
case 40:
return false;
case 41:
return false;
case 42:
return false;
case 43:
this.F_is_mouse_down = Value;
return true;
case 44:
this.F_is_panning = Value;
return true;
case 45:
return false;
case 46:
return false;
case 47:
return false;
case 48:
return false;
case 49:
return false;
case 50:
return false;
case 51:
return false;
case 52:
return false;
case 53:
return false;
case 54:
return false;
case 55:
return false;
case 56:
return false;
case 57:
this.F_like_button = Value;
return true;
case 58:
return false;
case 59:
return false;
case 60:
return false;
case 61:
return false;
case 62:
return false;
default:
return false;
}
}
/// <summary>
/// Stores integer-valued fields by index and returns true only for the indices it stores. Fields
/// held as bytes are cast, so out-of-range values wrap instead of failing.
/// </summary>
public  override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
{
switch (index) {
case 0:
return false;
case 1:
return false;
case 2:
this.F_Handle = Value;
return true;
case 3:
return false;
case 4:
return false;
case 5:
return false;
case 6:
return false;
case 7:
return false;
case 8:
this.F_local_foreground = Value;
return true;
case 9:
this.F_local_background = Value;
return true;
case 10:
return false;
case 11:
return false;
case 12:
return false;
case 13:
return false;
case 14:
return false;
case 15:
return false;
case 16:
return false;
case 17:
return false;
case 18:
this.F_Foreground = Value;
return true;
case 19:
this.F_Background = Value;
return true;
case 20:
return false;
case 21:
return false;
case 22:
return false;
case 23:
return false;
case 24:
return false;
case 25:
return false;
case 26:
return false;
case 27:
return false;
case 28:
return false;
case 29:
return false;
case 30:
return false;
case 31:
return false;
case 32:
return false;
case 33:
return false;
case 34:
return false;
case 35:
return false;
case 36:
return false;
case 37:
// An explicit byte cast in the default unchecked context keeps only the low eight bits: a Value of
// 300 stores 44.
this.F_Cursor = (byte)Value;
return true;
case 38:
return false;
case 39:
return false;
case 40:
return false;
case 41:
return false;
case 42:
return false;
case 43:
return false;
case 44:
return false;
case 45:
return false;
case 46:
return false;
case 47:
return false;
case 48:
return false;
case 49:
return false;
case 50:
return false;
case 51:
this.F_event_count = Value;
return true;
case 52:
return false;
case 53:
this.F_frames_rest = Value;
return true;
case 54:
return false;
case 55:
// Same truncation as index 37, so a Value of 257 stores a border of 1.
this.F_Border = (byte)Value;
return true;
case 56:
return false;
case 57:
return false;
case 58:
this.F_Ink = Value;
return true;
case 59:
this.F_Ink_disabled = Value;
return true;
case 60:
this.F_Fill = Value;
return true;
case 61:
this.F_Fill_disabled = Value;
return true;
case 62:
return false;
default:
return false;
}
}
/// <summary>
/// Accepts only font size, the last set sizes, content sizes, line height, scroll settings and
/// prev_period; every other index returns false.
/// </summary>
public  override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{
switch (index) {
case 0:
return false;
case 1:
return false;
case 2:
return false;
case 3:
return false;
case 4:
return false;
case 5:
return false;
case 6:
return false;
case 7:
return false;
case 8:
return false;
case 9:
return false;
case 10:
return false;
case 11:
this.F_local_font_size = Value;
return true;
case 12:
return false;
case 13:
this.F_last_set_w = Value;
return true;
case 14:
this.F_last_set_h = Value;
return true;
case 15:
return false;
case 16:
return false;
case 17:
return false;
case 18:
return false;
case 19:
return false;
case 20:
return false;
case 21:
return false;
case 22:
return false;
case 23:
return false;
case 24:
return false;
case 25:
return false;
case 26:
return false;
case 27:
return false;
case 28:
return false;
case 29:
this.F_Content_width = Value;
return true;
case 30:
this.F_Content_height = Value;
return true;
case 31:
this.F_Line_height = Value;
return true;
case 32:
this.F_h_scroll_set = Value;
return true;
case 33:
this.F_v_scroll_set = Value;
return true;
case 34:
return false;
case 35:
return false;
case 36:
return false;
case 37:
return false;
case 38:
return false;
case 39:
return false;
case 40:
return false;
case 41:
return false;
case 42:
return false;
case 43:
return false;
case 44:
return false;
case 45:
return false;
case 46:
this.F_prev_period = Value;
return true;
case 47:
return false;
case 48:
return false;
case 49:
return false;
case 50:
return false;
case 51:
return false;
case 52:
return false;
case 53:
return false;
case 54:
return false;
case 55:
return false;
case 56:
return false;
case 57:
return false;
case 58:
return false;
case 59:
return false;
case 60:
return false;
case 61:
return false;
case 62:
return false;
default:
return false;
}
}
/// <summary>
/// Accepted cases break out of the switch and reach the final return true, and rejected ones return
/// false directly. The accepted indices are the same ones RTTI_object_get_string reads.
/// </summary>
public  override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
{
switch (index) {
case 0:
return false;
case 1:
this.F_Alias = Value;
break;
case 2:
return false;
case 3:
this.F_Parent_column = Value;
break;
case 4:
this.F_local_caption = Value;
break;
case 5:
return false;
case 6:
return false;
case 7:
return false;
case 8:
return false;
case 9:
return false;
case 10:
this.F_local_font_face = Value;
break;
case 11:
return false;
case 12:
this.F_local_font_styles = Value;
break;
case 13:
return false;
case 14:
return false;
case 15:
return false;
case 16:
return false;
case 17:
return false;
case 18:
return false;
case 19:
return false;
case 20:
return false;
case 21:
return false;
case 22:
return false;
case 23:
return false;
case 24:
return false;
case 25:
this.F_options = Value;
break;
case 26:
return false;
case 27:
return false;
case 28:
return false;
case 29:
return false;
case 30:
return false;
case 31:
return false;
case 32:
return false;
case 33:
return false;
case 34:
return false;
case 35:
return false;
case 36:
return false;
case 37:
return false;
case 38:
return false;
case 39:
return false;
case 40:
return false;
case 41:
return false;
case 42:
return false;
case 43:
return false;
case 44:
return false;
case 45:
return false;
case 46:
return false;
case 47:
return false;
case 48:
return false;
case 49:
return false;
case 50:
return false;
case 51:
return false;
case 52:
return false;
case 53:
return false;
case 54:
return false;
case 55:
return false;
case 56:
this.F_Command = Value;
break;
case 57:
return false;
case 58:
return false;
case 59:
return false;
case 60:
return false;
case 61:
return false;
case 62:
return false;
default:
return false;
}
// Reached only by the cases that stored Value.
return true;
}
/// <summary>
/// Typed view of the inherited write reference. New and New_nofields point it at the object itself,
/// and init_class_C_Paint_turtle redirects it for the placeholder.
/// </summary>
public C_Paint_turtle Write
{
get
{
return (C_Paint_turtle)write;
}
set
{
write = value;
}
}
/// <summary>
/// Builds the hard and weak links from 0 and 1, points write at the object itself and fills every
/// field with its default. It returns the hard link for the caller to hold.
/// </summary>
public static AL4.Ref_obj New()
{
C_Paint_turtle Result = new C_Paint_turtle();
Result.hard_link = new AL4.Ref_obj(Result, 0);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
Do_init_fields(Result);
return Result.hard_link;
}

/// <summary>
/// Gives each field a defined starting value. Reference fields get other classes' NONE objects or
/// new empty rects, points and date-times instead of null, so those classes must be initialised
/// before this runs.
/// </summary>
public static void Do_init_fields(C_Paint_turtle Result)
{
Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
Result.F_Alias = "";
Result.F_Handle = 0;
Result.F_Parent_column = "";
Result.F_local_caption = "";
Result.F_local_hidden = false;
Result.F_local_disabled = false;
Result.F_local_bounds = C_Geometry.St_rect.New();
Result.F_local_foreground = 0;
Result.F_local_background = 0;
Result.F_local_font_face = "";
Result.F_local_font_size = 0.0;
Result.F_local_font_styles = "";
Result.F_last_set_w = 0.0;
Result.F_last_set_h = 0.0;
Result.F_Can_anchor_bottom = false;
Result.F_Anchor_bottom = false;
Result.F_Wrap = false;
Result.F_Foreground = -1;
Result.F_Background = -2;
Result.F_stop_handling = false;
Result.F_Has_vertical_scroll = false;
Result.F_Has_horizontal_scroll = false;
Result.F_Can_focus = false;
Result.F_options = "";
Result.F_Handle_tab = true;
Result.F_Invalidated = false;
Result.F_invalid_rect = C_Geometry.St_rect.New();
Result.F_Content_width = 0.0;
Result.F_Content_height = 0.0;
Result.F_Line_height = 1.0;
Result.F_h_scroll_set = 0.0;
Result.F_v_scroll_set = 0.0;
Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
Result.F_clip_next = C_Geometry.St_rect.New();
Result.F_Cursor = 0;
Result.F_Pan_content = false;
Result.F_Indicate_pan = false;
Result.F_pos_start = C_Geometry.St_point.New();
Result.F_start_loc = C_Geometry.St_point.New();
Result.F_start = C_Date_time.St_date_time.New();
Result.F_is_mouse_down = false;
Result.F_is_panning = false;
Result.F_Pan_position = C_Geometry.St_point.New();
Result.F_prev_period = 0.0;
Result.F_prev_time = C_Date_time.St_date_time.New();
Result.F_prev_pos = C_Geometry.St_point.New();
Result.F_last_time = C_Date_time.St_date_time.New();
Result.F_last_pos = C_Geometry.St_point.New();
Result.F_event_count = 0;
Result.F_want_move = C_Geometry.St_point.New();
Result.F_frames_rest = 0;
Result.F_Border = 0;
Result.F_Command = "";
Result.F_like_button = false;
// Default ink and fill colors are non-zero constants, while F_Fill_disabled stays 0.
Result.F_Ink = -16777216;
Result.F_Ink_disabled = -7829368;
Result.F_Fill = -4144960;
Result.F_Fill_disabled = 0;
}
/// <summary>
/// Like New, but builds the hard link from 2 and sets no field defaults; init_class_C_Paint_turtle
/// uses it for the placeholder and the dummy.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
C_Paint_turtle Result = new C_Paint_turtle();
Result.hard_link = new AL4.Ref_obj(Result, 2);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
return Result.hard_link;
}
/// <summary>
/// Creates a normal instance and registers it with owner through Owned_by before returning the hard
/// link.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;
}
/// <summary>
/// Must run once before any code reads NoneObj_C_Paint_turtle, including M_New_paint_turtle_button
/// and NONE_obj_instance.
/// </summary>
public static void init_class_C_Paint_turtle()
{
NoneObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
// The placeholder's hard link count is set to -1, and the placeholder is flagged as the NONE
// object.
NoneObj_C_Paint_turtle.hard_link.Count = -1;
NoneObj_C_Paint_turtle.Is_NONE_object = true;
DummyObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj;
// Points the placeholder's write at the dummy, so writes through write on the placeholder leave
// the placeholder itself unchanged.
NoneObj_C_Paint_turtle.write = DummyObj_C_Paint_turtle;
// Both objects get Noneclass_C_Paint_turtle method sets in place of the Methods_C_Paint_turtle the
// constructor installed.
NoneObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(NoneObj_C_Paint_turtle);
DummyObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(DummyObj_C_Paint_turtle);
}

/// <summary>
/// Reports the base class placeholder for NONE lookups.
/// </summary>
public override AL4.AL4_object NONE_base_obj()
{
return AL4_project.C_Paintbox.NoneObj_C_Paintbox;
}
public override AL4.Ref_obj NONE_obj_instance()
{
return AL4_project.C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
}
public AL4_project.Methods_C_Paint_turtle Do => (Methods_C_Paint_turtle)DO;
/// <summary>
/// Each instance gets its own Methods_C_Paint_turtle bound to itself, reachable through Do.
/// </summary>
public C_Paint_turtle()
{
DO = new Methods_C_Paint_turtle(this);
}
// * This is the method used to create the Turtle button.
public static AL4.Ref_obj M_New_paint_turtle_button(AL4.Ref_obj X_Parent, string X_Alias, string X_Commands)
{
// Starts at the placeholder's hard link, and Object_assign_hard then swaps in a freshly created
// instance.
AL4.Ref_obj Result = AL4_project.C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
AL4.AL4_object.Object_assign_hard(ref Result, AL4_project.C_Paint_turtle.New().Obj);
// The parent form is held through a weak reference. Fields are set before CONSTRUCT, and the
// content size, background, size, cursor and border calls come after it. F_Command is upper-cased,
// so lower-case letters in X_Commands still match the commands in M_turtle_commands.
AL4.AL4_object.Object_assign_weak(ref ((AL4_project.C_Paint_turtle)Result.Obj.write).F_Form_, X_Parent.Obj);
((AL4_project.C_Paint_turtle)Result.Obj.write).F_Alias = X_Alias;
((AL4_project.C_Paint_turtle)Result.Obj.write).F_Command = AL4_project.C_String_functions.M_Upper(X_Commands);
((AL4_project.C_Paint_turtle)Result.Obj.write).F_Has_vertical_scroll = false;
((AL4_project.C_Paint_turtle)Result.Obj.write).F_Has_horizontal_scroll = false;
((AL4_project.C_Paint_turtle)Result.Obj.write).F_like_button = true;
((AL4_project.C_Control)Result.Obj).Do.CONSTRUCT();
((AL4_project.C_Paint_turtle)Result.Obj).Do.M_Set_content_size(24, 24);
((AL4_project.C_Paint_turtle)Result.Obj).Do.M_Set_background(AL4_project.C_Canvas.M_System_color(4));
((AL4_project.C_Paint_turtle)Result.Obj.write).F_Ink = AL4_project.C_Canvas.M_System_color(7);
((AL4_project.C_Paint_turtle)Result.Obj).Do.M_Set_size(18, 18);
((AL4_project.C_Paint_turtle)Result.Obj).Do.M_Set_cursor(4);
((AL4_project.C_Paint_turtle)Result.Obj).Do.M_Set_border(2);
((AL4_project.C_Paint_turtle)Result.Obj.write).F_Pan_content = false;
return Result;
}
/// <summary>
/// Draws the turtle picture X_Seq for the state X_Data on canvas X_C. It runs the sequence twice
/// from separate clones of X_Data, first as a fill pass and then with the canvas foreground set to
/// the ink color, and finally draws the border selected by f_Border around f_Dest. Finally blocks
/// restore the canvas colors and brush it changes in the second part, even when an exception
/// escapes.
/// </summary>
public static void M_Paint_turtle(AL4.Ref_obj X_C, AL4.Ref_obj X_Data, string X_Seq)
{
// Canvas colors captured on entry; the border styles draw with these colors and with shades mixed
// from them.
int V1_old_color = 0;
int V2_old_back = 0;
AL4.Ref_obj data = AL4_project.C_Paint_turtle.St_turtle_data.New();
// One-element array handed to M_turtle_commands; its element 0 carries the turtle state in and
// out.
AL4.DynAObjHard V4_one_call = new AL4.DynAObjHard(AL4_project.C_Paint_turtle.St_turtle_data.NoneObj_St_turtle_data.hard_link);
// Rects and points used by the border drawing; the last finally releases all of them.
AL4.Ref_obj V5_border1 = C_Geometry.St_rect.New();
AL4.Ref_obj V6_border2 = C_Geometry.St_rect.New();
AL4.Ref_obj V7_r3 = C_Geometry.St_rect.New();
AL4.Ref_obj V8_r4 = C_Geometry.St_rect.New();
AL4.Ref_obj V9_r4 = C_Geometry.St_rect.New();
AL4.Ref_obj V10_r5 = C_Geometry.St_point.New();
AL4.Ref_obj V11_p1 = C_Geometry.St_point.New();
AL4.Ref_obj V12_p2 = C_Geometry.St_point.New();
AL4.Ref_obj V13_p3 = C_Geometry.St_point.New();
AL4.Ref_obj V14_p4 = C_Geometry.St_point.New();
AL4.Ref_obj V15_dest1 = C_Geometry.St_point.New();
AL4.Ref_obj V16_dest2 = C_Geometry.St_point.New();
AL4.Ref_obj V17_src1 = C_Geometry.St_point.New();
AL4.Ref_obj V19_r5 = C_Geometry.St_rect.New();
try {
V1_old_color = ((AL4_project.C_Canvas)X_C.Obj).F_Foreground;
V2_old_back = ((AL4_project.C_Canvas)X_C.Obj).F_Background;
// Works on a clone, so setting the fill-pass flag and the fill color does not change the caller's
// X_Data.
AL4.AL4_object.Object_assign_hard(ref data, ((AL4.Structure_any)X_Data.Obj).Clone().Obj);
// Empties the array before the first Add, so the state added below sits at index 0.
V4_one_call.Delete_range(0, int.MaxValue);
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Fill_pass = true;
// The fill pass runs for an enabled turtle. For a disabled one it runs only when f_Fill_disabled
// has a non-zero top byte, so a disabled turtle with f_Fill_disabled 0 gets no fill.
if ((((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill_disabled & -16777216) != 0 || ((AL4_project.C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Disabled == false) {
// A disabled turtle fills with f_Fill_disabled in place of f_Fill.
if (((AL4_project.C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Disabled) {
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Fill = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill_disabled;
}
V4_one_call.Add(((AL4.Structure_any)data.Obj).Clone());
// Distances use cosine and sine steps in M_move_turtle when the sequence contains C or A, the
// commands that turn by any number of degrees. Otherwise each axis moves by the sign of its
// offset.
AL4_project.C_Paint_turtle.M_turtle_commands(X_C, V4_one_call, X_Seq, X_Seq.Contains("C") || X_Seq.Contains("A"));
}
V4_one_call.Clear();
AL4.AL4_object.Object_assign_hard(ref data, ((AL4.Structure_any)X_Data.Obj).Clone().Obj);
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Fill_pass = false;
// The second pass works on a fresh clone of X_Data, so turns and moves made by the fill pass are
// not carried over.
V4_one_call.Add(((AL4.Structure_any)X_Data.Obj).Clone());
// Saves the foreground so the matching finally restores it, undoing the ink color set below and
// the border colors.
int SW_29 = ((AL4_project.C_Canvas)X_C.Obj).F_Foreground;
try {
int SW_30 = ((AL4_project.C_Canvas)X_C.Obj).F_Background;
try {
// Disabled turtles draw lines in f_Ink_disabled, enabled ones in f_Ink.
if (((AL4_project.C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Disabled) {
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = ((AL4_project.C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Ink_disabled;
}
else {
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = ((AL4_project.C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Ink;
}
// Lines drawn by M_move_turtle in this call use the ink color set just above.
AL4_project.C_Paint_turtle.M_turtle_commands(X_C, V4_one_call, X_Seq, X_Seq.Contains("C") || X_Seq.Contains("A"));
// Border values follow the order of Names_E_border: 0 draws nothing, 1 a single outline, and 2 and
// 3 two-tone edges with an inset rect.
switch (((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Border) {
case 0 :
break;
case 1 :
// Outline in the entry foreground color, one smaller than f_Dest in each direction; for f_Dest 24
// by 24 at (10,10) the rect is 23 by 23 at (10,10).
AL4.AL4_object.Object_assign_hard(ref V5_border1, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V5_border1.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).Clone().Obj);
((C_Geometry.St_rect)V5_border1.Obj.write).f_Width = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width - 1;
((C_Geometry.St_rect)V5_border1.Obj.write).f_Height = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 1;
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = V1_old_color;
((AL4_project.C_Canvas)X_C.Obj).Do.M_Rect(V5_border1);
break;
// The top and left edges use the entry background color, the bottom and right edges the entry
// foreground mixed with -16777216, and then an inset rect uses the foreground mixed with -1. Each
// edge sets the background equal to the foreground around its M_Rect calls.
case 2 :
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = V2_old_back;
// Saves the background so the finally restores it after the top and left edges.
int SW_31 = ((AL4_project.C_Canvas)X_C.Obj).F_Background;
try {
((AL4_project.C_Canvas)X_C.Obj.write).F_Background = ((AL4_project.C_Canvas)X_C.Obj).F_Foreground;
AL4.AL4_object.Object_assign_hard(ref V5_border1, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V5_border1.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).Clone().Obj);
((C_Geometry.St_rect)V5_border1.Obj.write).f_Width = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width;
((C_Geometry.St_rect)V5_border1.Obj.write).f_Height = 1;
((AL4_project.C_Canvas)X_C.Obj).Do.M_Rect(V5_border1);
AL4.AL4_object.Object_assign_hard(ref V6_border2, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V6_border2.Obj.write).f_Loc, ((AL4.Structure_any)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).Clone().Obj);
((C_Geometry.St_rect)V6_border2.Obj.write).f_Width = 1;
((C_Geometry.St_rect)V6_border2.Obj.write).f_Height = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height;
((AL4_project.C_Canvas)X_C.Obj).Do.M_Rect(V6_border2);
}
finally {
((AL4_project.C_Canvas)X_C.Obj.write).F_Background = SW_31;
}
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(V1_old_color, -16777216);
int SW_32 = ((AL4_project.C_Canvas)X_C.Obj).F_Background;
try {
((AL4_project.C_Canvas)X_C.Obj.write).F_Background = ((AL4_project.C_Canvas)X_C.Obj).F_Foreground;
// The bottom edge starts at height - 1 below the top. The right edge starts at width - 1 across
// and one row down, with height - 1, so for f_Dest 24 by 24 at (0,0) the bottom is at (0,23), 24
// wide, and the right at (23,1), 23 high.
AL4.AL4_object.Object_assign_hard(ref V7_r3, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V7_r3.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc, 0, ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 1).Obj);
((C_Geometry.St_rect)V7_r3.Obj.write).f_Width = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width;
((C_Geometry.St_rect)V7_r3.Obj.write).f_Height = 1;
((AL4_project.C_Canvas)X_C.Obj).Do.M_Rect(V7_r3);
AL4.AL4_object.Object_assign_hard(ref V8_r4, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V8_r4.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc, ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width - 1, 1).Obj);
((C_Geometry.St_rect)V8_r4.Obj.write).f_Width = 1;
((C_Geometry.St_rect)V8_r4.Obj.write).f_Height = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 1;
((AL4_project.C_Canvas)X_C.Obj).Do.M_Rect(V8_r4);
}
finally {
((AL4_project.C_Canvas)X_C.Obj.write).F_Background = SW_32;
}
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(V1_old_color, -1);
{
// Brush 1 is set only for the inset rect, which is offset by (1,1) and 2 smaller than f_Dest in
// each direction; the finally puts the previous brush back.
byte SW_33 = ((AL4_project.C_Canvas)X_C.Obj).F_Brush;
try {
((AL4_project.C_Canvas)X_C.Obj.write).F_Brush = 1;
AL4.AL4_object.Object_assign_hard(ref V9_r4, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V9_r4.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc, 1, 1).Obj);
((C_Geometry.St_rect)V9_r4.Obj.write).f_Width = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width - 2;
((C_Geometry.St_rect)V9_r4.Obj.write).f_Height = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 2;
((AL4_project.C_Canvas)X_C.Obj).Do.M_Rect(V9_r4);
}
finally {
((AL4_project.C_Canvas)X_C.Obj.write).F_Brush = SW_33;
}
break;
}
// Top and left lines in the entry foreground, running from (2,2) inside f_Dest to 4 short of its
// far sides. Bottom and right lines use the entry background mixed with -1, and the inset rect
// matches style 2 but in the foreground mixed with -16777216. For f_Dest 24 by 24 at (0,0), the
// top runs (2,2) to (20,2) and the bottom (1,23) to (24,23).
case 3 :
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = V1_old_color;
AL4.AL4_object.Object_assign_hard(ref V10_r5, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc, 2, 2).Obj);
AL4.AL4_object.Object_assign_hard(ref V11_p1, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width - 4, ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + 2).Obj);
((AL4_project.C_Canvas)X_C.Obj).Do.M_Line(V10_r5, V11_p1);
AL4.AL4_object.Object_assign_hard(ref V12_p2, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc, 2, 2).Obj);
AL4.AL4_object.Object_assign_hard(ref V13_p3, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + 2, ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 4).Obj);
((AL4_project.C_Canvas)X_C.Obj).Do.M_Line(V12_p2, V13_p3);
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(V2_old_back, -1);
AL4.AL4_object.Object_assign_hard(ref V14_p4, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + 1, ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 1).Obj);
AL4.AL4_object.Object_assign_hard(ref V15_dest1, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width, ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 1).Obj);
((AL4_project.C_Canvas)X_C.Obj).Do.M_Line(V14_p4, V15_dest1);
AL4.AL4_object.Object_assign_hard(ref V16_dest2, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width - 1, ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height).Obj);
AL4.AL4_object.Object_assign_hard(ref V17_src1, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width - 1, ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + 1).Obj);
((AL4_project.C_Canvas)X_C.Obj).Do.M_Line(V16_dest2, V17_src1);
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(V1_old_color, -16777216);
{
byte SW_34 = ((AL4_project.C_Canvas)X_C.Obj).F_Brush;
try {
((AL4_project.C_Canvas)X_C.Obj.write).F_Brush = 1;
AL4.AL4_object.Object_assign_hard(ref V19_r5, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)V19_r5.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc, 1, 1).Obj);
((C_Geometry.St_rect)V19_r5.Obj.write).f_Width = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width - 2;
((C_Geometry.St_rect)V19_r5.Obj.write).f_Height = ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height - 2;
((AL4_project.C_Canvas)X_C.Obj).Do.M_Rect(V19_r5);
}
finally {
((AL4_project.C_Canvas)X_C.Obj.write).F_Brush = SW_34;
}
break;
}
}
}
finally {
((AL4_project.C_Canvas)X_C.Obj.write).F_Background = SW_30;
}
}
finally {
((AL4_project.C_Canvas)X_C.Obj.write).F_Foreground = SW_29;
}
}
catch (System.OutOfMemoryException V20_ex) {
// An out-of-memory error is reported through Any_exception and rethrown while Recursion_counter is
// above 1; otherwise the method returns quietly. The finally below runs in both cases.
AL4.AL4_system.Any_exception(V20_ex);
if (AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return;
}
finally {
// Drops the hard references taken on every local object, whether drawing succeeded or not.
data.Ref_dec_hard();
V4_one_call.Clear();
V5_border1.Ref_dec_hard();
V6_border2.Ref_dec_hard();
V7_r3.Ref_dec_hard();
V8_r4.Ref_dec_hard();
V9_r4.Ref_dec_hard();
V10_r5.Ref_dec_hard();
V11_p1.Ref_dec_hard();
V12_p2.Ref_dec_hard();
V13_p3.Ref_dec_hard();
V14_p4.Ref_dec_hard();
V15_dest1.Ref_dec_hard();
V16_dest2.Ref_dec_hard();
V17_src1.Ref_dec_hard();
V19_r5.Ref_dec_hard();
}
}
/// <summary>
/// Interprets X_S one character at a time against the turtle state in X_Data element 0 and writes
/// the final state back there. R and L turn 45 degrees, B turns 180, D and U lower and raise the
/// pen, S saves and G restores position and angle, and digits form a distance or an angle. F starts
/// and N stops fan filling, [ and ] bracket text that is skipped, and ) marks the end of a group to
/// repeat. Any other character, ( included, does nothing.
/// </summary>
public static void M_turtle_commands(AL4.Ref_obj X_C, AL4.ArrayObjHard X_Data, string X_S, bool X_New_style)
{
// Nested repeats recurse, so the depth is checked against Max_recursion_deep before the counter is
// raised; the finally lowers it again.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
throw new TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter++;
int V1_i = 0;
bool V2_skip = false;
// V3_enabled is true while inside [ ], V2_skip is true after ) until a count ends, and V1_i holds
// the number being read.
bool V3_enabled = false;
AL4.Ref_obj data = AL4_project.C_Paint_turtle.St_turtle_data.New();
int V5_i = 0;
int V6_d = 0;
int V7_x = 0;
int V8_n = 0;
int V9_fin = 0;
int V10_m = 0;
try {
V1_i = 0;
V2_skip = false;
V3_enabled = false;
// Works on a clone of element 0. Moves and repeats write it back to the array before calling out
// and re-read it afterwards, so the array and data agree at each call.
AL4.AL4_object.Object_assign_hard(ref data, ((AL4.Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
V5_i = 0;
// The bound comes from the length and is frozen in FORLIM, so reusing V5_i, V6_d and V7_x in the
// repeat branch does not move it. An empty X_S gives FORLIM -1 and no iterations.
V6_d = X_S.Length;
V6_d = V6_d-1;
V7_x = V5_i;
int FORLIM = V6_d;
for (V8_n = V7_x; V8_n <= FORLIM; V8_n++) {
// Shared activity countdown; check_long_operation is called whenever it drops below zero.
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
// While V3_enabled is true, every character except ] is skipped, so [ ... ] encloses text that is
// never run. Brackets do not nest, and the first ] ends skipping.
if (V3_enabled == false || "]".Equals(AL4.AL4_system.Single_symbol(X_S, V8_n))) {
// SW_21 stays -1 for characters with no case, including lower-case letters, ( and a lone C or A.
int SW_21 = - 1;
string cmd = AL4.AL4_system.Single_symbol(X_S, V8_n);
if (cmd.StartsWith("R")) {
if (cmd== "R") {
SW_21 = 0;
}
}
else if (cmd.StartsWith("L")) {
if (cmd == "L") {
SW_21 = 1;
}
}
else if (cmd.StartsWith("U")) {
if (cmd == "U") {
SW_21 = 4;
}
}
else if (cmd.StartsWith("S")) {
if (cmd == "S") {
SW_21 = 5;
}
}
else if (cmd.StartsWith("[")) {
if (cmd == "[") {
SW_21 = 8;
}
}
else if (cmd.StartsWith("]")) {
if (cmd == "]") {
SW_21 = 9;
}
}
else if (cmd.StartsWith("B")) {
if (cmd == "B") {
SW_21 = 2;
}
}
else if (cmd.StartsWith("D")) {
if (cmd == "D") {
SW_21 = 3;
}
}
else if (cmd.StartsWith("G")) {
if (cmd == "G") {
SW_21 = 6;
}
}
else if (cmd.StartsWith("0")) {
if (cmd == "0") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("1")) {
if (cmd == "1") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("2")) {
if (cmd == "2") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("3")) {
if (cmd == "3") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("4")) {
if (cmd == "4") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("5")) {
if (cmd == "5") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("6")) {
if (cmd == "6") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("7")) {
if (cmd == "7") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("8")) {
if (cmd == "8") {
SW_21 = 7;
}
}
else if (cmd.StartsWith("9")) {
if (cmd == "9") {
SW_21 = 7;
}
}
else if (cmd.StartsWith(")")) {
if (cmd == ")") {
SW_21 = 10;
}
}
else if (cmd.StartsWith("F")) {
if (cmd == "F") {
SW_21 = 11;
}
}
else if (cmd.StartsWith("N")) {
if (cmd == "N") {
SW_21 = 12;
}
}
switch (SW_21) {
case 0 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Angle = AL4.AL4_system.Safe_rest(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle + 45, 360);
break;
case 1 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Angle = AL4.AL4_system.Safe_rest(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle - 45 + 360, 360);
break;
case 2 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Angle = AL4.AL4_system.Safe_rest(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle + 180, 360);
break;
case 3 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Pen = true;
break;
case 4 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Pen = false;
break;
case 5 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_X_sav = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X;
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Y_sav = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y;
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Save_dir = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle;
break;
case 6 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_X = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X_sav;
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Y = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y_sav;
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Angle = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Save_dir;
break;
case 7 :
// Digits accumulate in V1_i: for 25, V1_i is 2 after the first digit and 25 after the second. The
// character after the last digit decides what the number does.
V1_i = V1_i * 10 + AL4_project.C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(X_S, V8_n)) - AL4_project.C_String_functions.M_Ord("0");
if ("0123456789".Contains(AL4.AL4_system.Single_symbol(X_S, V8_n + 1))) {
}
else if ("C".Equals(AL4.AL4_system.Single_symbol(X_S, V8_n + 1))) {
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Angle = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle + V1_i;
V1_i = 0;
}
else if ("A".Equals(AL4.AL4_system.Single_symbol(X_S, V8_n + 1))) {
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Angle = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle - V1_i;
V1_i = 0;
}
else if (V2_skip == false) {
// Outside a repeat, the number is a distance: the state goes into element 0, M_move_turtle moves
// and draws, and data is reloaded from the moved state.
X_Data.set_obj(0, ((AL4.Structure_any)data.Obj).Clone());
AL4_project.C_Paint_turtle.M_move_turtle(X_C, X_Data, V1_i, X_New_style);
AL4.AL4_object.Object_assign_hard(ref data, ((AL4.Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
V1_i = 0;
}
else {
// A number after ) repeats a group. V5_i is found by M_Find_last on the text before the count, and
// the group body already ran once during the main scan, so the loop below passes it to
// M_turtle_commands V1_i - 1 more times. For a count of 4 that is three more runs; a count of 0 or
// 1 adds none.
V5_i = AL4_project.C_String_functions.M_Find_last(AL4.AL4_system.Substring(X_S, 0, V8_n - 1), ")");
// V6_d is reused here as the position of the ( that opens the group.
V6_d = AL4_project.C_Paint_turtle.M_find_start_pos(X_S, V5_i);
X_Data.set_obj(0, ((AL4.Structure_any)data.Obj).Clone());
V7_x = 1;
V9_fin = V1_i - 1;
int FORLIM1 = V9_fin;
for (V10_m = V7_x; V10_m <= FORLIM1; V10_m++) {
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
// Each repeat recurses with the shared X_Data, so every run starts where the previous one left the
// turtle. A group holding its own repeat recurses again, bounded by Max_recursion_deep.
AL4_project.C_Paint_turtle.M_turtle_commands(X_C, X_Data, AL4.AL4_system.Substring(X_S, V6_d + 1, V5_i - 1), X_New_style);
}
// Picks up the state the repeats left, then clears the repeat flag and the count.
AL4.AL4_object.Object_assign_hard(ref data, ((AL4.Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
V2_skip = false;
V1_i = 0;
}
break;
case 8 :
V3_enabled = true;
break;
case 9 :
V3_enabled = false;
break;
case 10 :
// ) only sets the flag, and the repeat happens when the next number ends. A count followed by C or
// A turns instead and leaves the flag set for the next number.
V2_skip = true;
break;
case 11 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Do_fill = true;
// F records the current position as the fan centre. While f_Do_fill is set, each move in the fill
// pass fills the triangle from this point to the start and end of the move.
AL4.AL4_object.Object_assign_hard(ref ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Fill_from, C_Geometry.M_Pt(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X, ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y).Obj);
break;
case 12 :
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Do_fill = false;
break;
}
}
}
// The final state is written back for the caller, whether that is M_Paint_turtle or an enclosing
// repeat.
X_Data.set_obj(0, ((AL4.Structure_any)data.Obj).Clone());
}
catch (TooDeepRecursionException V11_dex) {
// Too-deep recursion is reported through Any_exception and rethrown through the outer levels, and
// a call with Recursion_counter at 1 returns instead. The counter still includes this call here
// because the finally has not yet run.
AL4.AL4_system.Any_exception(V11_dex);
if (AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return;
}
finally {
// Balances the increment at entry on every exit path.
AL4.AL4_system.Recursion_counter--;
data.Ref_dec_hard();
}
}
/// <summary>
/// Scans X_C backwards from just before X_Pos and returns the index of the ( that opens the group
/// closed at X_Pos, passing over nested groups and text inside [ ]. It returns X_Pos when no such (
/// exists. For (R(L)2)3 with X_Pos 6, the ) at 4 and the ( at 2 cancel and the result is 0.
/// </summary>
public static int M_find_start_pos(string X_C, int X_Pos)
{
int V1_count = 0;
bool V2_skip = false;
int V3_i = 0;
int V4_d = 0;
int V5_fin = 0;
int V6_Result = 0;
V1_count = 0;
V2_skip = false;
// Starts at X_Pos - 1 and runs down to index 0: V4_d becomes -1, so FORLIM is 0.
V3_i = X_Pos;
V3_i = V3_i-1;
V4_d = 0;
V4_d = V4_d-1;
V5_fin = V4_d + 1;
int FORLIM = V5_fin;
// V6_Result doubles as the loop index, so returning it gives the position of the (.
for (V6_Result = V3_i; V6_Result >= FORLIM; V6_Result--) {
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) {
AL4.AL4_system.check_long_operation();
}
// Scanning backwards, ] opens an ignored section and [ closes it; while inside, only [ is
// examined.
if (V2_skip == false || "[".Equals(AL4.AL4_system.Single_symbol(X_C, V6_Result))) {
int SW_23 = - 1;
string SW_24 = AL4.AL4_system.Single_symbol(X_C, V6_Result);
if (SW_24.StartsWith("]")) {
if (SW_24== "]") {
SW_23 = 0;
}
}
else if (SW_24.StartsWith("[")) {
if (SW_24 == "[") {
SW_23 = 1;
}
}
else if (SW_24.StartsWith(")")) {
if (SW_24 == ")") {
SW_23 = 2;
}
}
else if (SW_24.StartsWith("(")) {
if (SW_24 == "(") {
SW_23 = 3;
}
}
switch (SW_23) {
case 0 :
V2_skip = true;
break;
case 1 :
V2_skip = false;
break;
case 2 :
V1_count++;
break;
case 3 :
V1_count--;
// Every ")" met while scanning raises the count and every "(" lowers it. The scan stops at the
// first "(" that takes the count below zero.
if (V1_count < 0) {
return V6_Result;
}
break;
}
}
}
// No unmatched ( found: fall back to X_Pos.
V6_Result = X_Pos;
return V6_Result;
}
/// <summary>
/// Moves the turtle in X_Data element 0 by X_N units along its angle and draws the step. In the
/// fill pass with filling on, it fills the triangle from f_Fill_from to the old and new positions
/// in f_Fill; outside the fill pass with the pen down, it draws a line from old to new. Turtle
/// coordinates are percentages of f_Dest, so 0 to 100 spans its width and height.
/// </summary>
public static void M_move_turtle(AL4.Ref_obj X_Canvas, AL4.ArrayObjHard X_Data, int X_N, bool X_New_style)
{
// Temporary list pool for the polygon array, released in the finally.
System.Collections.Generic.List<AL4.ArrayAny> _Temps_A = AL4.ArrayAny.allocate_list_temps();
AL4.Ref_obj data = AL4_project.C_Paint_turtle.St_turtle_data.New();
double V2_x = 0;
double V3_y = 0;
AL4.DynAObjHard V4_pts = new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
AL4.Ref_obj V5_p1 = C_Geometry.St_point.New();
AL4.Ref_obj V6_p2 = C_Geometry.St_point.New();
AL4.Ref_obj V7_p3 = C_Geometry.St_point.New();
AL4.Ref_obj V8_p4 = C_Geometry.St_point.New();
AL4.Ref_obj V9_p5 = C_Geometry.St_point.New();
try {
AL4.AL4_object.Object_assign_hard(ref data, ((AL4.Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
// New style: x moves by cos(angle) * X_N and y by sin(angle) * X_N, so at 45 degrees and X_N 10
// each grows by about 7.07.
if (X_New_style) {
V2_x = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X + M_x_off(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle) * X_N;
V3_y = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y + M_y_off(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle) * X_N;
}
else {
// Old style: each axis moves a whole X_N in the direction of its offset's sign, so at 45 degrees
// and X_N 10 both grow by 10. M_Near treats offsets such as cos 90 degrees, tiny but not exactly
// zero, as zero, so that axis stays put.
if (C_Mathematics.M_Near(M_x_off(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle), 0)) {
V2_x = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X;
}
else {
V2_x = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X + C_Mathematics.M_Sign_of_number(M_x_off(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle)) * X_N;
}
if (C_Mathematics.M_Near(M_y_off(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle), 0)) {
V3_y = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y;
}
else {
V3_y = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y + C_Mathematics.M_Sign_of_number(M_y_off(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Angle)) * X_N;
}
}
// In the fill pass with filling on, a fan triangle is drawn and the pen state plays no part; a
// fill pass with filling off draws nothing.
if (((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill_pass && ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Do_fill) {
// Percent to canvas: f_Dest at (10,20), 24 by 24, and a turtle point (50,25) give (10 + 50*24/100,
// 20 + 25*24/100) = (22, 26).
AL4.AL4_object.Object_assign_hard(ref V5_p1, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + AL4.AL4_system.Safe_div(((C_Geometry.St_point)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill_from.Obj).f_X * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width, 100), ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + AL4.AL4_system.Safe_div(((C_Geometry.St_point)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill_from.Obj).f_Y * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height, 100)).Obj);
V4_pts.Add(V5_p1);
AL4.AL4_object.Object_assign_hard(ref V6_p2, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + AL4.AL4_system.Safe_div(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width, 100), ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + AL4.AL4_system.Safe_div(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height, 100)).Obj);
V4_pts.Add(V6_p2);
AL4.AL4_object.Object_assign_hard(ref V7_p3, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + AL4.AL4_system.Safe_div(V2_x * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width, 100), ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + AL4.AL4_system.Safe_div(V3_y * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height, 100)).Obj);
V4_pts.Add(V7_p3);
{
// Background and foreground are set to f_Fill and the brush to 0 for the closed polygon, each
// restored by its own finally.
int SW_35 = ((AL4_project.C_Canvas)X_Canvas.Obj).F_Background;
try {
((AL4_project.C_Canvas)X_Canvas.Obj.write).F_Background = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill;
{
int SW_36 = ((AL4_project.C_Canvas)X_Canvas.Obj).F_Foreground;
try {
((AL4_project.C_Canvas)X_Canvas.Obj.write).F_Foreground = ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill;
{
byte SW_37 = ((AL4_project.C_Canvas)X_Canvas.Obj).F_Brush;
try {
((AL4_project.C_Canvas)X_Canvas.Obj.write).F_Brush = 0;
((AL4_project.C_Canvas)X_Canvas.Obj).Do.M_Poly(AL4.FixAObj.new_FixAObj(_Temps_A, V4_pts, 0, V4_pts.Count-1), true);
}
finally {
((AL4_project.C_Canvas)X_Canvas.Obj.write).F_Brush = SW_37;
}
}
}
finally {
((AL4_project.C_Canvas)X_Canvas.Obj.write).F_Foreground = SW_36;
}
}
}
finally {
((AL4_project.C_Canvas)X_Canvas.Obj.write).F_Background = SW_35;
}
}
}
else if (((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Fill_pass == false && ((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Pen) {
// Line pass with the pen down: a segment from the old to the new position, mapped by the same
// percentage rule, in the foreground the caller set.
AL4.AL4_object.Object_assign_hard(ref V8_p4, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + AL4.AL4_system.Safe_div(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_X * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width, 100), ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + AL4.AL4_system.Safe_div(((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Y * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height, 100)).Obj);
AL4.AL4_object.Object_assign_hard(ref V9_p5, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + AL4.AL4_system.Safe_div(V2_x * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Width, 100), ((C_Geometry.St_point)((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + AL4.AL4_system.Safe_div(V3_y * ((C_Geometry.St_rect)((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj).f_Dest.Obj).f_Height, 100)).Obj);
((AL4_project.C_Canvas)X_Canvas.Obj).Do.M_Line(V8_p4, V9_p5);
}
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_X = V2_x;
((AL4_project.C_Paint_turtle.St_turtle_data)data.Obj.write).f_Y = V3_y;
// f_X and f_Y were updated above whether or not anything was drawn, so moves with the pen up still
// change position before the state is written back.
X_Data.set_obj(0, ((AL4.Structure_any)data.Obj).Clone());
}
catch (System.OutOfMemoryException V10_ex) {
// Out-of-memory handling works as in M_Paint_turtle.
AL4.AL4_system.Any_exception(V10_ex);
if (AL4.AL4_system.Recursion_counter > 1) {
throw;
}
return;
}
finally {
data.Ref_dec_hard();
V4_pts.Clear();
V5_p1.Ref_dec_hard();
V6_p2.Ref_dec_hard();
V7_p3.Ref_dec_hard();
V8_p4.Ref_dec_hard();
V9_p5.Ref_dec_hard();
AL4.ArrayAny.release_temp_lists(_Temps_A);
}
}
/// <summary>
/// Cosine of a direction given in degrees: 0 gives 1, 180 gives -1.
/// </summary>
public static double M_x_off(int X_Dir)
{
double Result = 0.0;
Result = C_Mathematics.M_Cos(AL4.AL4_system.Safe_div(X_Dir * C_Mathematics.M_PI(), 180));
return Result;
}
/// <summary>
/// Sine of a direction given in degrees: 90 gives 1, 270 gives -1.
/// </summary>
public static double M_y_off(int X_Dir)
{
double Result = 0.0;
Result = C_Mathematics.M_Sin(AL4.AL4_system.Safe_div(X_Dir * C_Mathematics.M_PI(), 180));
return Result;
}
/// <summary>
/// Turtle position and drawing settings passed between the painting methods; Clone gives an
/// independent copy, so passes and calls that work on clones do not share changes.
/// </summary>
public class St_turtle_data : AL4.Structure_any
{
/// <summary>
/// Target rect; turtle coordinates are scaled into it as percentages.
/// </summary>
public AL4.Ref_obj f_Dest;
/// <summary>
/// Position in percent of f_Dest, kept as doubles so fractional cosine steps add up.
/// </summary>
public double f_X;
public double f_Y;
/// <summary>
/// Direction in degrees. R, L and B wrap it with Safe_rest, while C and A change it without
/// wrapping.
/// </summary>
public int f_Angle;
/// <summary>
/// Single save slot written by S and read by G.
/// </summary>
public double f_X_sav;
public double f_Y_sav;
public int f_Save_dir;
/// <summary>
/// Fan centre set by F, in the same percentage coordinates as f_X and f_Y.
/// </summary>
public AL4.Ref_obj f_Fill_from;
public bool f_Do_fill;
public bool f_Pen;
/// <summary>
/// M_Paint_turtle sets it for its fill pass, and M_move_turtle reads it to choose between filling
/// and drawing lines.
/// </summary>
public bool f_Fill_pass;
/// <summary>
/// Border style read by the border switch in M_Paint_turtle.
/// </summary>
public byte f_Border;
public bool f_Disabled;
public bool f_Like_button;
/// <summary>
/// Colors chosen by f_Disabled: ink for lines, fill for fan triangles.
/// </summary>
public int f_Ink;
public int f_Ink_disabled;
public int f_Fill;
public int f_Fill_disabled;
static public C_Paint_turtle.St_turtle_data NoneObj_St_turtle_data;
static public C_Paint_turtle.St_turtle_data DummyObj_St_turtle_data;
/// <summary>
/// Copies every field; f_Dest and f_Fill_from are cloned instead of shared, so changing a clone's
/// rect or fan centre leaves the original intact.
/// </summary>
public override AL4.Ref_obj Clone()
{
C_Paint_turtle.St_turtle_data Result = new C_Paint_turtle.St_turtle_data();
Result.hard_link = new AL4.Ref_obj(Result, 0);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
Result.f_Dest = ((AL4.Structure_any)this.f_Dest.Obj).Clone();
Result.f_X = this.f_X;
Result.f_Y = this.f_Y;
Result.f_Angle = this.f_Angle;
Result.f_X_sav = this.f_X_sav;
Result.f_Y_sav = this.f_Y_sav;
Result.f_Save_dir = this.f_Save_dir;
Result.f_Fill_from = ((AL4.Structure_any)this.f_Fill_from.Obj).Clone();
Result.f_Do_fill = this.f_Do_fill;
Result.f_Pen = this.f_Pen;
Result.f_Fill_pass = this.f_Fill_pass;
Result.f_Border = this.f_Border;
Result.f_Disabled = this.f_Disabled;
Result.f_Like_button = this.f_Like_button;
Result.f_Ink = this.f_Ink;
Result.f_Ink_disabled = this.f_Ink_disabled;
Result.f_Fill = this.f_Fill;
Result.f_Fill_disabled = this.f_Fill_disabled;
return Result.hard_link;
}
public C_Paint_turtle.St_turtle_data Write
{
get
{
return (C_Paint_turtle.St_turtle_data)write;
}
set
{
write = value;
}
}
/// <summary>
/// Creates a default state with a new empty rect and point, every number zero and every flag false.
/// </summary>
public static AL4.Ref_obj New()
{
C_Paint_turtle.St_turtle_data Result = new C_Paint_turtle.St_turtle_data();
Result.hard_link = new AL4.Ref_obj(Result, 0);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
Do_init_fields(Result);
return Result.hard_link;
}

public static void Do_init_fields(C_Paint_turtle.St_turtle_data Result)
{
Result.f_Dest = C_Geometry.St_rect.New();
Result.f_X = 0.0;
Result.f_Y = 0.0;
Result.f_Angle = 0;
Result.f_X_sav = 0.0;
Result.f_Y_sav = 0.0;
Result.f_Save_dir = 0;
Result.f_Fill_from = C_Geometry.St_point.New();
Result.f_Do_fill = false;
Result.f_Pen = false;
Result.f_Fill_pass = false;
Result.f_Border = 0;
Result.f_Disabled = false;
Result.f_Like_button = false;
Result.f_Ink = 0;
Result.f_Ink_disabled = 0;
Result.f_Fill = 0;
Result.f_Fill_disabled = 0;
}
/// <summary>
/// Bare instance whose hard link is built from 2; no fields are set, so f_Dest and f_Fill_from stay
/// null.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
C_Paint_turtle.St_turtle_data Result = new C_Paint_turtle.St_turtle_data();
Result.hard_link = new AL4.Ref_obj(Result, 2);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
return Result.hard_link;
}
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;
}
/// <summary>
/// Must run before M_Paint_turtle, which builds its array around the placeholder's hard link.
/// Unlike init_class_C_Paint_turtle, it attaches no method set.
/// </summary>
public static void init_class_St_turtle_data()
{
NoneObj_St_turtle_data = (C_Paint_turtle.St_turtle_data)New_nofields().Obj;
NoneObj_St_turtle_data.hard_link.Count = -1;
NoneObj_St_turtle_data.Is_NONE_object = true;
DummyObj_St_turtle_data = (C_Paint_turtle.St_turtle_data)New_nofields().Obj;
NoneObj_St_turtle_data.write = DummyObj_St_turtle_data;
}

/// <summary>
/// No base placeholder exists for this structure, so null is returned.
/// </summary>
public override AL4.AL4_object NONE_base_obj()
{
return null;
}
public override AL4.Ref_obj NONE_obj_instance()
{
return AL4_project.C_Paint_turtle.St_turtle_data.NoneObj_St_turtle_data.hard_link;
}
}
}
}
