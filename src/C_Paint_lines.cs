using System;
using AL4;
namespace AL4_project
{
public class C_Paint_lines : C_Paintbox
{public static int First_localize_item;
public static C_Paint_lines NoneObj_C_Paint_lines;
public static C_Paint_lines DummyObj_C_Paint_lines;
public double F_Line_width;
public Int32 F_Lines_count;
public Int32 F_current_line;
public double F_Caret_offset;
public double F_Caret_width;
public double F_Caret_height;
public bool F_caret_provided;
public bool F_Is_focused;
public static FixAStr DATA;

/// <summary>
/// The type code 20 identifies this class in the RTTI queries.
/// </summary>
public override int RTTI_object_type() {return 20;}
/// <summary>
/// This count must match the cases 0 to 63 used in every RTTI switch below. Adding a field means
/// extending all of them together.
/// </summary>
public override int RTTI_object_field_count() {return 64;}
/// <summary>
/// Index order follows inheritance: base fields first, then this class's fields from 55 to 62.
/// "DATA" appears at 21, 54 and 63, once for each level. An unknown index returns "".
/// </summary>
public override string RTTI_object_field_name(int index) { switch (index) {
case 0: return "Form_";
case 1: return "Alias";
case 2: return "Handle";
case 3: return "Parent_column";
case 4: return "local_caption";
case 5: return "local_hidden";
case 6: return "local_disabled";
case 7: return "local_bounds";
case 8: return "local_foreground";
case 9: return "local_background";
case 10: return "local_font_face";
case 11: return "local_font_size";
case 12: return "local_font_styles";
case 13: return "last_set_w";
case 14: return "last_set_h";
case 15: return "Can_anchor_bottom";
case 16: return "Anchor_bottom";
case 17: return "Wrap";
case 18: return "Foreground";
case 19: return "Background";
case 20: return "stop_handling";
case 21: return "DATA";
case 22: return "Has_vertical_scroll";
case 23: return "Has_horizontal_scroll";
case 24: return "Can_focus";
case 25: return "options";
case 26: return "Handle_tab";
case 27: return "Invalidated";
case 28: return "invalid_rect";
case 29: return "Content_width";
case 30: return "Content_height";
case 31: return "Line_height";
case 32: return "h_scroll_set";
case 33: return "v_scroll_set";
case 34: return "buffer";
case 35: return "Canvas";
case 36: return "clip_next";
case 37: return "Cursor";
case 38: return "Pan_content";
case 39: return "Indicate_pan";
case 40: return "pos_start";
case 41: return "start_loc";
case 42: return "start";
case 43: return "is_mouse_down";
case 44: return "is_panning";
case 45: return "Pan_position";
case 46: return "prev_period";
case 47: return "prev_time";
case 48: return "prev_pos";
case 49: return "last_time";
case 50: return "last_pos";
case 51: return "event_count";
case 52: return "want_move";
case 53: return "frames_rest";
case 54: return "DATA";
case 55: return "Line_width";
case 56: return "Lines_count";
case 57: return "current_line";
case 58: return "Caret_offset";
case 59: return "Caret_width";
case 60: return "Caret_height";
case 61: return "caret_provided";
case 62: return "Is_focused";
case 63: return "DATA";
default: return "";}}
/// <summary>
/// The What selector picks the answer: 0 is the type code, 1 is the array flag, 2 is the array
/// rank, 3 is the writable flag, and 4 is the default element count. An unknown index or an unknown
/// What returns 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What) { switch (index) {
case 0: switch(What) {/* the reference to the parent form object */
case 0: return 11/*object reference*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 1: switch(What) {/* Na alias name of the object (with line number and file name if empty after construction */
case 0: return 5/*STRING*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 2: switch(What) {/* the Windows Forms ID */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 3: switch(What) {/* Can be "C#/VB/X" and is or "*" */
case 0: return 5/*STRING*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 4: switch(What) {/* local Text if no parent column and not row */
case 0: return 5/*STRING*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 5: switch(What) {/* local hidden if no parent column */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 6: switch(What) {/* local disabled if no parent column */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 7: switch(What) {/* local bounds if no parent column */
case 0: return 134/*struct*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 8: switch(What) {/* local foreground if no parent column */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 9: switch(What) {/* local background if no parent column */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 10: switch(What) {/* local font face if no parent column */
case 0: return 5/*STRING*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 11: switch(What) {/* local font size if no parent column */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 12: switch(What) {/* local font styles if no parent column - can contain "BIUS" */
case 0: return 5/*STRING*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 13: switch(What) {/* used with controls that have an auto resize parameter */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 14: switch(What) {/* used with controls that have an auto resize parameter */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 15: switch(What) {/* how to proceed with set_bounds for controls */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 16: switch(What) {/*this field is only used by C_Canvas! if true use bitmap */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 17: switch(What) {/* set if a text must wrap */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 18: switch(What) {/* text colour */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 19: switch(What) {/* text background colour */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 20: switch(What) {/* stopper flag must be false to use any applications - me only */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 21: switch(What) {/* data */
case 0: return 5/*STRING*/;
case 1: return 1/*an array*/;
case 2: return 1/*array ranks*/;
case 3: return 1/*can be written*/;
// Inside this class, DATA refers to C_Paint_lines.DATA. The static constructor fills it with one
// entry, so this returns 1.
case 4: return DATA.Count/*default of count*/;}break;
case 22: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 23: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 24: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 25: switch(What) {/* additional scroll options f h v */
case 0: return 5/*STRING*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 26: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 27: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 28: switch(What) {/* */
case 0: return 134/*struct*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 29: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 30: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 31: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 32: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 33: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 34: switch(What) {/* */
case 0: return 16/*bitmap object*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 35: switch(What) {/* */
case 0: return 14/*canvas object*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 36: switch(What) {/* */
case 0: return 134/*struct 	*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 37: switch(What) {/* */
case 0: return 137/*byte */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 38: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 39: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 40: switch(What) {/* */
case 0: return 133/*struct point */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 41: switch(What) {/* */
case 0: return 133/*struct point */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 42: switch(What) {/* */
case 0: return 145/*struct date_time */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 43: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 44: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 45: switch(What) {/* */
case 0: return 133/*struct point */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 46: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 47: switch(What) {/* */
case 0: return 145/*struct date_time */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 48: switch(What) {/* */
case 0: return 133/*struct point */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 49: switch(What) {/* */
case 0: return 145/*struct date_time */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 50: switch(What) {/* */
case 0: return 133/*struct point */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 51: switch(What) {/* */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 52: switch(What) {/* */
case 0: return 133/*struct point */;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 53: switch(What) {/* */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 54: switch(What) {/* */
case 0: return 5/*STRING*/;
case 1: return 1/*an array*/;
case 2: return 1/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return DATA.Count/*default of count*/;}break;
case 55: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 56: switch(What) {/* amount of data lines */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 57: switch(What) {/* */
case 0: return 3/*INT*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 58: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 59: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 60: switch(What) {/* */
case 0: return 4/*REAL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 61: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 0/*can be written*/;
case 4: return 0/*no default*/;}break;
case 62: switch(What) {/* */
case 0: return 1/*BOOL*/;
case 1: return 0/*not an array*/;
case 2: return 0/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return 0/*no default*/;}break;
case 63: switch(What) {/* */
case 0: return 5/*STRING*/;
case 1: return 1/*an array*/;
case 2: return 1/*array ranks*/;
case 3: return 1/*can be written*/;
case 4: return DATA.Count/*default of count*/;}break;
}return 0;}
/// <summary>
/// Only the string fields 1, 3, 4, 10, 12 and 25 return their stored value. Every other index,
/// including the DATA arrays, returns "". Index_in_array is not read.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) {
case 0: return "";
case 1: return F_Alias;
case 2: return "";
case 3: return F_Parent_column;
case 4: return F_local_caption;
case 5: return "";
case 6: return "";
case 7: return "";
case 8: return "";
case 9: return "";
case 10: return F_local_font_face;
case 11: return "";
case 12: return F_local_font_styles;
case 13: return "";
case 14: return "";
case 15: return "";
case 16: return "";
case 17: return "";
case 18: return "";
case 19: return "";
case 20: return "";
case 21: return "";
case 22: return "";
case 23: return "";
case 24: return "";
case 25: return F_options;
case 26: return "";
case 27: return "";
case 28: return "";
case 29: return "";
case 30: return "";
case 31: return "";
case 32: return "";
case 33: return "";
case 34: return "";
case 35: return "";
case 36: return "";
case 37: return "";
case 38: return "";
case 39: return "";
case 40: return "";
case 41: return "";
case 42: return "";
case 43: return "";
case 44: return "";
case 45: return "";
case 46: return "";
case 47: return "";
case 48: return "";
case 49: return "";
case 50: return "";
case 51: return "";
case 52: return "";
case 53: return "";
case 54: return "";
case 55: return "";
case 56: return "";
case 57: return "";
case 58: return "";
case 59: return "";
case 60: return "";
case 61: return "";
case 62: return "";
case 63: return "";
default: return "";}}
/// <summary>
/// Assigns only the bool fields and returns true for them. Every other index returns false and
/// leaves the object unchanged. Index_in_array is not read.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) {
case 0: return false;/*Form Reference*/;
case 1: return false;/*Alias*/;
case 2: return false;/*Handle*/;
case 3: return false;/*Parent Reference*/;
case 4: return false;/*local Text*/;
case 5: F_local_hidden=Value; return true;
case 6: F_local_disabled=Value; return true;
case 7: return false;//.. bounds
case 8: return false;//.. foreground
case 9: return false;//.. background
case 10: return false;//.. font face
case 11: return false;//.. font size
case 12: return false;//.. font styles
case 13: return false;/*last_set_w*/;
case 14: return false;/*last_set_h*/;
case 15: F_Can_anchor_bottom=Value; return true;
case 16: F_Anchor_bottom=Value; return true;
case 17: F_Wrap=Value; return true;
case 18: return false;//.. Foreground
case 19: return false;//.. Background
case 20: F_stop_handling=Value; return true;
case 21: return false;/*data*/;
case 22: F_Has_vertical_scroll=Value; return true;
case 23: F_Has_horizontal_scroll=Value; return true;
case 24: F_Can_focus=Value; return true;
case 25: return false;/*options*/;
case 26: F_Handle_tab=Value; return true;
case 27: F_Invalidated=Value; return true;
case 28: return false;//.. invalid_rect
case 29: return false;/*Content_width*/;
case 30: return false;/*Content_height*/;
case 31: return false;/*Line_height*/;
case 32: return false;/*h_scroll_set*/;
case 33: return false;/*v_scroll_set*/;
case 34: return false;/*buffer*/;
case 35: return false;/*Canvas*/;
case 36: return false;//.. clip_next
case 37: return false;/*Cursor*/;
case 38: F_Pan_content=Value; return true;
case 39: F_Indicate_pan=Value; return true;
case 40: return false;//.. pos_start
case 41: return false;//.. start_loc
case 42: return false;//.. start
case 43: F_is_mouse_down=Value; return true;
case 44: F_is_panning=Value; return true;
case 45: return false;//.. Pan_position
case 46: return false;/*prev_period*/;
case 47: return false;//.. prev_time
case 48: return false;//.. prev_pos
case 49: return false;//.. last_time
case 50: return false;//.. last_pos
case 51: return false;/*event_count*/;
case 52: return false;//.. want_move
case 53: return false;/*frames_rest*/;
case 54: return false;/*data*/;
case 55: return false;/*Line_width*/;
case 56: return false;/*Lines_count*/;
case 57: return false;/*current_line*/;
case 58: return false;/*Caret_offset*/;
case 59: return false;/*Caret_width*/;
case 60: return false;/*Caret_height*/;
case 61: F_caret_provided=Value; return true;
case 62: F_Is_focused=Value; return true;
case 63: return false;/*data*/;
}return false;}
/// <summary>
/// Assigns the int fields 2, 8, 9, 18, 19, 51, 53, 56 and 57, plus the byte field Cursor at 37. All
/// other indexes return false.
/// </summary>
public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) { switch (index) {
case 0: return false;/*Form Reference*/;
case 1: return false;/*Alias*/;
case 2: F_Handle=Value; return true;
case 3: return false;/*Parent Reference*/;
case 4: return false;/*local Text*/;
case 5: return false;/*local hidden*/;
case 6: return false;/*local disabled*/;
case 7: return false;//.. local bounds
case 8: F_local_foreground=Value; return true;
case 9: F_local_background=Value; return true;
case 10: return false;//.. local font face
case 11: return false;/*local_font_size*/;
case 12: return false;//.. local font styles
case 13: return false;/*last_set_w*/;
case 14: return false;/*last_set_h*/;
case 15: return false;/*Can_anchor_bottom*/;
case 16: return false;/*Anchor_bottom*/;
case 17: return false;/*Wrap*/;
case 18: F_Foreground=Value; return true;
case 19: F_Background=Value; return true;
case 20: return false;/*stop_handling*/;
case 21: return false;/*data*/;
case 22: return false;/*Has_vertical_scroll*/;
case 23: return false;/*Has_horizontal_scroll*/;
case 24: return false;/*Can_focus*/;
case 25: return false;/*options*/;
case 26: return false;/*Handle_tab*/;
case 27: return false;/*Invalidated*/;
case 28: return false;//.. invalid_rect
case 29: return false;/*Content_width*/;
case 30: return false;/*Content_height*/;
case 31: return false;/*Line_height*/;
case 32: return false;/*h_scroll_set*/;
case 33: return false;/*v_scroll_set*/;
case 34: return false;/*buffer*/;
case 35: return false;/*Canvas*/;
case 36: return false;//.. clip_next
// The int is cast to byte without a range check. In the default unchecked context only the low 8
// bits are kept, so 300 is stored as 44 and -1 as 255.
case 37: F_Cursor=(byte)Value; return true;
case 38: return false;/*Pan_content*/;
case 39: return false;/*Indicate_pan*/;
case 40: return false;//.. pos_start
case 41: return false;//.. start_loc
case 42: return false;//.. start
case 43: return false;/*is_mouse_down*/;
case 44: return false;/*is_panning*/;
case 45: return false;//.. Pan_position
case 46: return false;/*prev_period*/;
case 47: return false;//.. prev_time
case 48: return false;//.. prev_pos
case 49: return false;//.. last_time
case 50: return false;//.. last_pos
case 51: F_event_count=Value; return true;
case 52: return false;//.. want_move
case 53: F_frames_rest=Value; return true;
case 54: return false;/*data*/;
case 55: return false;/*Line_width*/;
case 56: F_Lines_count=Value; return true;
case 57: F_current_line=Value; return true;
case 58: return false;/*Caret_offset*/;
case 59: return false;/*Caret_width*/;
case 60: return false;/*Caret_height*/;
case 61: return false;/*caret_provided*/;
case 62: return false;/*Is_focused*/;
case 63: return false;/*data*/;
}return false;}
/// <summary>
/// Assigns only the double fields and returns true for them. Every other index returns false.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) {
case 0: return false;/*Form Reference*/;
case 1: return false;/*Alias*/;
case 2: return false;/*Handle*/;
case 3: return false;/*Parent Reference*/;
case 4: return false;/*local Text*/;
case 5: return false;/*local hidden*/;
case 6: return false;/*local disabled*/;
case 7: return false;//.. local bounds
case 8: return false;/*local foreground*/;
case 9: return false;/*local background*/;
case 10: return false;//.. local font face
case 11: F_local_font_size=Value; return true;
case 12: return false;//.. local font styles
case 13: F_last_set_w=Value; return true;
case 14: F_last_set_h=Value; return true;
case 15: return false;/*Can_anchor_bottom*/;
case 16: return false;/*Anchor_bottom*/;
case 17: return false;/*Wrap*/;
case 18: return false;/*Foreground*/;
case 19: return false;/*Background*/;
case 20: return false;/*stop_handling*/;
case 21: return false;/*data*/;
case 22: return false;/*Has_vertical_scroll*/;
case 23: return false;/*Has_horizontal_scroll*/;
case 24: return false;/*Can_focus*/;
case 25: return false;/*options*/;
case 26: return false;/*Handle_tab*/;
case 27: return false;/*Invalidated*/;
case 28: return false;//.. invalid_rect
case 29: F_Content_width=Value; return true;
case 30: F_Content_height=Value; return true;
case 31: F_Line_height=Value; return true;
case 32: F_h_scroll_set=Value; return true;
case 33: F_v_scroll_set=Value; return true;
case 34: return false;/*buffer*/;
case 35: return false;/*Canvas*/;
case 36: return false;//.. clip_next
case 37: return false;/*Cursor*/;
case 38: return false;/*Pan_content*/;
case 39: return false;/*Indicate_pan*/;
case 40: return false;//.. pos_start
case 41: return false;//.. start_loc
case 42: return false;//.. start
case 43: return false;/*is_mouse_down*/;
case 44: return false;/*is_panning*/;
case 45: return false;//.. Pan_position
case 46: F_prev_period=Value; return true;
case 47: return false;//.. prev_time
case 48: return false;//.. prev_pos
case 49: return false;//.. last_time
case 50: return false;//.. last_pos
case 51: return false;/*event_count*/;
case 52: return false;//.. want_move
case 53: return false;/*frames_rest*/;
case 54: return false;/*data*/;
case 55: F_Line_width=Value; return true;
case 56: return false;/*Lines_count*/;
case 57: return false;/*current_line*/;
case 58: F_Caret_offset=Value; return true;
case 59: F_Caret_width=Value; return true;
case 60: F_Caret_height=Value; return true;
case 61: return false;/*caret_provided*/;
case 62: return false;/*Is_focused*/;
case 63: return false;/*data*/;
}return false;}
/// <summary>
/// Assigns the string fields at 1, 3, 4, 10, 12 and 25. Every other index returns false at once
/// without assigning anything.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) {
case 0: return false;/*Form Reference*/;
case 1: F_Alias=Value;break;
case 2: return false;/*Handle*/;
case 3: F_Parent_column=Value;break;
case 4: F_local_caption=Value;break;
case 5: return false;/*local hidden*/;
case 6: return false;/*local disabled*/;
case 7: return false;//.. local bounds
case 8: return false;/*local foreground*/;
case 9: return false;/*local background*/;
case 10: F_local_font_face=Value;break;
case 11: return false;/*local_font_size*/;
case 12: F_local_font_styles=Value;break;
case 13: return false;/*last_set_w*/;
case 14: return false;/*last_set_h*/;
case 15: return false;/*Can_anchor_bottom*/;
case 16: return false;/*Anchor_bottom*/;
case 17: return false;/*Wrap*/;
case 18: return false;/*Foreground*/;
case 19: return false;/*Background*/;
case 20: return false;/*stop_handling*/;
case 21: return false;/*data*/;
case 22: return false;/*Has_vertical_scroll*/;
case 23: return false;/*Has_horizontal_scroll*/;
case 24: return false;/*Can_focus*/;
case 25: F_options=Value;break;
case 26: return false;/*Handle_tab*/;
case 27: return false;/*Invalidated*/;
case 28: return false;//.. invalid_rect
case 29: return false;/*Content_width*/;
case 30: return false;/*Content_height*/;
case 31: return false;/*Line_height*/;
case 32: return false;/*h_scroll_set*/;
case 33: return false;/*v_scroll_set*/;
case 34: return false;/*buffer*/;
case 35: return false;/*Canvas*/;
case 36: return false;//.. clip_next
case 37: return false;/*Cursor*/;
case 38: return false;/*Pan_content*/;
case 39: return false;/*Indicate_pan*/;
case 40: return false;//.. pos_start
case 41: return false;//.. start_loc
case 42: return false;//.. start
case 43: return false;/*is_mouse_down*/;
case 44: return false;/*is_panning*/;
case 45: return false;//.. Pan_position
case 46: return false;/*prev_period*/;
case 47: return false;//.. prev_time
case 48: return false;//.. prev_pos
case 49: return false;//.. last_time
case 50: return false;//.. last_pos
case 51: return false;/*event_count*/;
case 52: return false;//.. want_move
case 53: return false;/*frames_rest*/;
case 54: return false;/*data*/;
case 55: return false;/*Line_width*/;
case 56: return false;/*Lines_count*/;
case 57: return false;/*current_line*/;
case 58: return false;/*Caret_offset*/;
case 59: return false;/*Caret_width*/;
case 60: return false;/*Caret_height*/;
case 61: return false;/*caret_provided*/;
case 62: return false;/*Is_focused*/;
case 63: return false;/*data*/;
default: return false;
}return true;}
/// <summary>
/// Typed view of write. For a normal instance it is the object itself, and for the NONE instance it
/// is the dummy, as set in init_class_C_Paint_lines.
/// </summary>
public C_Paint_lines Write{ get{return (C_Paint_lines)(this.write); }set{this.write=value;}}
/// <summary>
/// Normal factory. Write points back at the object itself, so writes go to this instance. The links
/// and Write are set up before Do_init_fields runs. The caller gets the hard link, not the object.
/// </summary>
public static Ref_obj New() {C_Paint_lines obj=new C_Paint_lines(); obj.hard_link=new Ref_obj(obj,0); obj.weak_link=new Ref_obj(obj,1); obj.Write=obj;Do_init_fields((C_Paint_lines)(obj));return obj.hard_link;}
/// <summary>
/// Sets every field this class and its bases expose to its starting value. It writes the same 64
/// fields that the RTTI tables list. The parent form starts as the NONE form reference, not null.
/// </summary>
public static void Do_init_fields(C_Paint_lines Result) {Result.F_Form_=C_Form.NoneObj_C_Form.hard_link;//.. Reference to Parent
Result.F_Alias="";//.. local id,27,11
Result.F_Handle=0;//.. local id,35,6
Result.F_Parent_column="";//.. local id,35,14
Result.F_local_caption="";//.. local id,35,23
Result.F_local_hidden=false;//.. local id,35,26
Result.F_local_disabled=false;//.. local id,35,28
Result.F_local_bounds=C_Geometry.St_rect.New();//.. local id,36,7
Result.F_local_foreground=0;//.. local id,36,11
Result.F_local_background=0;//.. local id,36,13
Result.F_local_font_face="";//.. local id,36,15
Result.F_local_font_size=(double)0;//.. local id,36,17
Result.F_local_font_styles="";//.. local id,36,19
Result.F_last_set_w=(double)0;//.. local id,36,21
Result.F_last_set_h=(double)0;//.. local id,36,22
Result.F_Can_anchor_bottom=false;//.. local id,36,23
Result.F_Anchor_bottom=false;//.. local id,36,24
Result.F_Wrap=false;//.. local id,36,25
// The colours start at -1 for Foreground and -2 for Background, where the local colours start at
// 0. The negative values are kept apart from ordinary colour values.
Result.F_Foreground=-1;//.. local id,36,26
Result.F_Background=-2;//.. local id,36,27
Result.F_stop_handling=false;//.. local id,35,38
Result.F_Has_vertical_scroll=false;//.. local id,38,13
Result.F_Has_horizontal_scroll=false;//.. local id,38,14
Result.F_Can_focus=false;//.. local id,38,15
Result.F_options="";//.. local id,38,16
// Handle_tab is the only flag here that starts as true.
Result.F_Handle_tab=true;//.. local id,38,17
Result.F_Invalidated=false;//.. local id,38,18
Result.F_invalid_rect=C_Geometry.St_rect.New();//.. local id,38,19
Result.F_Content_width=(double)0;//.. local id,38,20
Result.F_Content_height=(double)0;//.. local id,38,21
// Line_height starts at 1, not 0. M_New_paint_lines raises it to 20.
Result.F_Line_height=(double)1;//.. local id,38,22
Result.F_h_scroll_set=(double)0;//.. local id,38,23
Result.F_v_scroll_set=(double)0;//.. local id,38,24
Result.F_buffer=C_Bitmap.NoneObj_C_Bitmap.hard_link;//.. local id,38,25
Result.F_Canvas=C_Canvas.NoneObj_C_Canvas.hard_link;//.. local id,38,26
Result.F_clip_next=C_Geometry.St_rect.New();//.. local id,38,27
Result.F_Cursor=0;//.. local id,38,28
Result.F_Pan_content=false;//.. local id,39,12
Result.F_Indicate_pan=false;//.. local id,39,13
Result.F_pos_start=C_Geometry.St_point.New();//.. local id,38,29
Result.F_start_loc=C_Geometry.St_point.New();//.. local id,38,30
Result.F_start=C_Date_time.St_date_time.New();//.. local id,38,31
Result.F_is_mouse_down=false;//.. local id,38,32
Result.F_is_panning=false;//.. local id,38,33
Result.F_Pan_position=C_Geometry.St_point.New();//.. local id,38,34
Result.F_prev_period=(double)0;//.. local id,38,35
Result.F_prev_time=C_Date_time.St_date_time.New();//.. local id,38,36
Result.F_prev_pos=C_Geometry.St_point.New();//.. local id,38,37
Result.F_last_time=C_Date_time.St_date_time.New();//.. local id,38,38
Result.F_last_pos=C_Geometry.St_point.New();//.. local id,38,39
Result.F_event_count=0;//.. local id,38,40
Result.F_want_move=C_Geometry.St_point.New();//.. local id,38,41
Result.F_frames_rest=0;//.. local id,38,42
// Line width starts at 1000 and the caret width at 0.1.
Result.F_Line_width=(double)1000;//.. local id,38,43
Result.F_Lines_count=0;//.. local id,38,44
// current_line starts at -1, which is below every valid zero-based line index.
Result.F_current_line=-1;//.. local id,38,45
Result.F_Caret_offset=(double)0;//.. local id,39,19
Result.F_Caret_width=0.1;//.. local id,39,20
Result.F_Caret_height=(double)0;//.. local id,39,21
Result.F_caret_provided=false;//.. local id,39,22
Result.F_Is_focused=false;//.. local id,39,32
}
/// <summary>
/// Creates an instance without running Do_init_fields. The hard link is tagged 2 here, where New
/// tags it 0. The weak link is tagged 1 in both methods.
/// </summary>
public static Ref_obj New_nofields() {C_Paint_lines obj=new C_Paint_lines(); obj.hard_link=new Ref_obj(obj,2); obj.weak_link=new Ref_obj(obj,1); obj.Write=obj; return obj.hard_link;}
/// <summary>
/// Same as New, then registers the new object as owned by the given owner.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner) {Ref_obj result=C_Paint_lines.New(); result.Obj.Owned_by(owner); return result;}
/// <summary>
/// Builds the two shared placeholder instances. Neither one goes through Do_init_fields, so their
/// fields keep the C# type defaults rather than the defaults set in Do_init_fields.
/// </summary>
public static void init_class_C_Paint_lines() {C_Paint_lines.NoneObj_C_Paint_lines=(C_Paint_lines)C_Paint_lines.New_nofields().Obj;
// The NONE object's hard link gets a count of -1, which sets it apart from the links of real
// instances made by New.
C_Paint_lines.NoneObj_C_Paint_lines.hard_link.Count=-1;
C_Paint_lines.NoneObj_C_Paint_lines.Is_NONE_object=true;
C_Paint_lines.DummyObj_C_Paint_lines=(C_Paint_lines)C_Paint_lines.New_nofields().Obj;
// Writes through the NONE object's write property land on the dummy instance, so the shared NONE
// instance itself is not changed through that path.
C_Paint_lines.NoneObj_C_Paint_lines.write=C_Paint_lines.DummyObj_C_Paint_lines;
// Both placeholders get a Noneclass_C_Paint_lines as DO instead of the Methods_C_Paint_lines that
// the constructor installs.
C_Paint_lines.NoneObj_C_Paint_lines.DO=new Noneclass_C_Paint_lines(C_Paint_lines.NoneObj_C_Paint_lines);
C_Paint_lines.DummyObj_C_Paint_lines.DO=new Noneclass_C_Paint_lines(C_Paint_lines.DummyObj_C_Paint_lines);
}

/// <summary>
/// The NONE object of the base class C_Paintbox.
/// </summary>
public override AL4.AL4_object NONE_base_obj() {return C_Paintbox.NoneObj_C_Paintbox;}
/// <summary>
/// The shared NONE instance of this class, which init_class_C_Paint_lines must have created first.
/// </summary>
public override Ref_obj NONE_obj_instance() {return C_Paint_lines.NoneObj_C_Paint_lines.hard_link;}
/// <summary>
/// Every instance made through this constructor gets its own Methods_C_Paint_lines. Do casts DO to
/// that type, so it would throw on the placeholders, which hold a Noneclass_C_Paint_lines instead.
/// </summary>
public Methods_C_Paint_lines Do{ get{return (Methods_C_Paint_lines)(this.DO); }}public C_Paint_lines() {DO=new Methods_C_Paint_lines(this);}
/// <summary>
/// Builds a ready-to-use control. The scrollbar flag is lowercased before the letter checks, so
/// "V", "H" and "F" count the same as "v", "h" and "f". The letters can appear in any order, and
/// any other character is ignored. For example, "Vf" turns on the vertical scrollbar and focus but
/// not the horizontal scrollbar. F_options keeps X_Scrollbars as it was passed in, with its
/// original casing. Lines_count is set to 1 and Line_height to 20 here, replacing the defaults of 0
/// and 1 from Do_init_fields. All fields are written through write before CONSTRUCT runs, so
/// CONSTRUCT already sees the parent, the alias and the flags. M_adjust_content runs last, after
/// construction, so it works from the final line count and line height.
/// </summary>
public static Ref_obj M_New_paint_lines(Ref_obj X_Parent,string X_Alias,string X_Scrollbars) {string auto0="";Ref_obj Result=C_Paint_lines.NoneObj_C_Paint_lines.hard_link;auto0=
C_String_functions.M_Lower(X_Scrollbars);AL4.AL4_object.Object_assign_hard(ref Result,C_Paint_lines.New().Obj);AL4.AL4_object.Object_assign_weak(ref ((C_Paint_lines)(Result.Obj.write)).F_Form_,X_Parent.Obj);((C_Paint_lines)(Result.Obj.write)).F_Alias=X_Alias;((C_Paint_lines)(Result.Obj.write)).F_Has_vertical_scroll=auto0.Contains("v");((C_Paint_lines)(Result.Obj.write)).F_Has_horizontal_scroll=auto0.Contains("h");((C_Paint_lines)(Result.Obj.write)).F_Can_focus=auto0.Contains("f");((C_Paint_lines)(Result.Obj.write)).F_options=X_Scrollbars;((C_Paint_lines)(Result.Obj.write)).F_Lines_count=1;((C_Paint_lines)(Result.Obj.write)).F_Line_height=20;((C_Paint_lines)(Result.Obj)).Do.CONSTRUCT();//..local Object
((C_Paint_lines)(Result.Obj)).Do.M_adjust_content();//. Overrides
return Result;}
/// <summary>
/// Runs once before the class is first used. It fills DATA with a single empty entry, which gives
/// the count of 1 reported for the DATA fields.
/// </summary>
static C_Paint_lines()
{
C_Paint_lines.First_localize_item=0;
string[] array2=new string[1];
array2[0]=@"";
C_Paint_lines.DATA=new FixAStr(array2);
}
}
}
