/*
 * Describes a paint box subclass with one extra string field, Styles, and exposes all 57 of its
 * fields (the inherited ones plus Styles) to generic code by index. RTTI_object_field_count,
 * RTTI_object_field_name and RTTI_object_info_field describe each index. The get and set methods
 * read or assign the matching F_ field, keyed by that same index. New builds a live instance with
 * every field initialised, while New_nofields skips field setup. init_class_C_Paint_font_styles
 * must run before NONE_obj_instance or the none/dummy statics are used, because it creates the
 * shared none and dummy instances whose method object ignores every call.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
namespace AL4_project {
// /// @file
// /// paintbox for font selection and preise styling: effects , alignment
public class C_Paint_font_styles : C_Paintbox {
public static int First_localize_item =687;
/// <summary>
/// Shared sentinel instance built by init_class_C_Paint_font_styles; it stays null until that
/// method runs, so NONE_obj_instance would throw before then.
/// </summary>
public new static C_Paint_font_styles NoneObj_C_Paint_font_styles;
/// <summary>
/// Second sentinel that the none object's write reference points at, so writes made through the
/// none object's Write land here instead of on the none object.
/// </summary>
public new static C_Paint_font_styles DummyObj_C_Paint_font_styles;
/// <summary>
/// Reflected at index 55; the string getter and setter are its only indexed access, and
/// Do_init_fields assigns it again.
/// </summary>
public string F_Styles = "" /*12*/ ;
public new static AL4.FixAStr/*1*/DATA=new AL4.FixAStr/*1*/(
""
);
/// <summary>
/// Returns a fixed type code for this class, different from whatever the base class override
/// returns.
/// </summary>
public override int RTTI_object_type(){ return 88;}
/// <summary>
/// Must equal the number of indices the switches handle, 0 through 56; adding a field without
/// raising this hides it from index-based callers.
/// </summary>
public override int RTTI_object_field_count(){ return 57;}
/// <summary>
/// Index order follows the base class fields first and Styles at 55; any index outside 0–56 yields
/// an empty name. Indices 21, 54 and 56 all return "DATA", so a lookup by name cannot tell them
/// apart.
/// </summary>
public override string RTTI_object_field_name(int index) {
switch(index){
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
case 55: return "Styles";
case 56: return "DATA";
default: return "";
}}
/// <summary>
/// For each index the What selector picks one of five facts, 0 to 4; a What outside that range, or
/// an unknown index, falls through the break to the final return 0.
/// </summary>
public override int RTTI_object_info_field(int index , int What ) { switch(index){
case 0: switch (What) { 
case 0: return 11;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 1: switch (What) { 
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 2: switch (What) { 
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 3: switch (What) { 
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 4: switch (What) { 
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 5: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 6: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 7: switch (What) { 
case 0: return 134;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 8: switch (What) { 
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 9: switch (What) { 
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 10: switch (What) { 
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 11: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 12: switch (What) { 
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 13: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 14: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 15: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 16: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 17: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 18: switch (What) { 
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 19: switch (What) { 
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 20: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
// Index 21 is one of the three DATA entries, and all three return 1 for What 1–3 and report this
// class's static DATA.Count for What 4. For example, asking index 21 with What 4 returns
// DATA.Count, while index 20 with What 4 returns 0.
case 21: switch (What) { 
case 0: return 5;
case 1: return 1;
case 2: return 1;
case 3: return 1;
case 4: return DATA.Count;}
break;
case 22: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 23: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 24: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 25: switch (What) { 
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 26: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 27: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 28: switch (What) { 
case 0: return 134;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 29: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 30: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 31: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 32: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 33: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 34: switch (What) { 
case 0: return 16;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 35: switch (What) { 
case 0: return 14;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 36: switch (What) { 
case 0: return 134;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 37: switch (What) { 
case 0: return 137;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 38: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 39: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 40: switch (What) { 
case 0: return 133;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 41: switch (What) { 
case 0: return 133;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 42: switch (What) { 
case 0: return 145;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 43: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 44: switch (What) { 
case 0: return 1;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 45: switch (What) { 
case 0: return 133;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 46: switch (What) { 
case 0: return 4;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 47: switch (What) { 
case 0: return 145;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 48: switch (What) { 
case 0: return 133;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 49: switch (What) { 
case 0: return 145;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 50: switch (What) { 
case 0: return 133;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 51: switch (What) { 
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 52: switch (What) { 
case 0: return 133;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 53: switch (What) { 
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;}
break;
case 54: switch (What) { 
case 0: return 5;
case 1: return 1;
case 2: return 1;
case 3: return 1;
// Uses this class's DATA, which hides the base class member of the same name, so every DATA index
// reports the same count.
case 4: return DATA.Count;}
break;
case 55: switch (What) { 
case 0: return 5;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;}
break;
case 56: switch (What) { 
case 0: return 5;
case 1: return 1;
case 2: return 1;
case 3: return 1;
case 4: return DATA.Count;}
break;
}
// Reached for unknown indices and for What values outside 0–4 on any index.
return 0;
}
/// <summary>
/// Index_in_array is not used. Only indices 1, 3, 4, 10, 12, 25 and 55 return a field; every other
/// index returns "". A caller therefore cannot tell an empty string field from a field that is not
/// a string.
/// </summary>
public override string RTTI_object_get_string(int index , int Index_in_array) { switch(index){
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
// Returns the Styles field, which is the counterpart of the string setter at index 55.
case 55: return F_Styles;
case 56: return "";
default: return "";
}}
/// <summary>
/// Assigns and returns true only for the boolean fields 5, 6, 15–17, 20, 22–24, 26, 27, 38, 39, 43
/// and 44. Every other index is left unchanged and returns false; Index_in_array is ignored.
/// </summary>
public override bool RTTI_object_set_bool(int index , bool Value , int Index_in_array) { switch(index){
case 0: return false;/*Form_*/
case 1: return false;/*Alias*/
case 2: return false;/*Handle*/
case 3: return false;/*Parent_column*/
case 4: return false;/*local_caption*/
case 5: F_local_hidden =Value; return true;/*local_hidden*/
case 6: F_local_disabled =Value; return true;/*local_disabled*/
case 7: return false;/*local_bounds*/
case 8: return false;/*local_foreground*/
case 9: return false;/*local_background*/
case 10: return false;/*local_font_face*/
case 11: return false;/*local_font_size*/
case 12: return false;/*local_font_styles*/
case 13: return false;/*last_set_w*/
case 14: return false;/*last_set_h*/
case 15: F_Can_anchor_bottom =Value; return true;/*Can_anchor_bottom*/
case 16: F_Anchor_bottom =Value; return true;/*Anchor_bottom*/
case 17: F_Wrap =Value; return true;/*Wrap*/
case 18: return false;/*Foreground*/
case 19: return false;/*Background*/
case 20: F_stop_handling =Value; return true;/*stop_handling*/
case 21: return false;/*DATA*/
case 22: F_Has_vertical_scroll =Value; return true;/*Has_vertical_scroll*/
case 23: F_Has_horizontal_scroll =Value; return true;/*Has_horizontal_scroll*/
case 24: F_Can_focus =Value; return true;/*Can_focus*/
case 25: return false;/*options*/
case 26: F_Handle_tab =Value; return true;/*Handle_tab*/
case 27: F_Invalidated =Value; return true;/*Invalidated*/
case 28: return false;/*invalid_rect*/
case 29: return false;/*Content_width*/
case 30: return false;/*Content_height*/
case 31: return false;/*Line_height*/
case 32: return false;/*h_scroll_set*/
case 33: return false;/*v_scroll_set*/
case 34: return false;/*buffer*/
case 35: return false;/*Canvas*/
case 36: return false;/*clip_next*/
case 37: return false;/*Cursor*/
case 38: F_Pan_content =Value; return true;/*Pan_content*/
case 39: F_Indicate_pan =Value; return true;/*Indicate_pan*/
case 40: return false;/*pos_start*/
case 41: return false;/*start_loc*/
case 42: return false;/*start*/
case 43: F_is_mouse_down =Value; return true;/*is_mouse_down*/
case 44: F_is_panning =Value; return true;/*is_panning*/
case 45: return false;/*Pan_position*/
case 46: return false;/*prev_period*/
case 47: return false;/*prev_time*/
case 48: return false;/*prev_pos*/
case 49: return false;/*last_time*/
case 50: return false;/*last_pos*/
case 51: return false;/*event_count*/
case 52: return false;/*want_move*/
case 53: return false;/*frames_rest*/
case 54: return false;/*DATA*/
case 55: return false;/*Styles*/
case 56: return false;/*DATA*/
default: return false; }}
/// <summary>
/// Assigns the integer fields 2, 8, 9, 18, 19, 37, 51 and 53 and returns true; all other indices
/// return false without change.
/// </summary>
public override bool RTTI_object_set_int(int index , int Value , int Index_in_array) { switch(index){
case 0: return false;/*Form_*/
case 1: return false;/*Alias*/
case 2: F_Handle =Value; return true;/*Handle*/
case 3: return false;/*Parent_column*/
case 4: return false;/*local_caption*/
case 5: return false;/*local_hidden*/
case 6: return false;/*local_disabled*/
case 7: return false;/*local_bounds*/
case 8: F_local_foreground =Value; return true;/*local_foreground*/
case 9: F_local_background =Value; return true;/*local_background*/
case 10: return false;/*local_font_face*/
case 11: return false;/*local_font_size*/
case 12: return false;/*local_font_styles*/
case 13: return false;/*last_set_w*/
case 14: return false;/*last_set_h*/
case 15: return false;/*Can_anchor_bottom*/
case 16: return false;/*Anchor_bottom*/
case 17: return false;/*Wrap*/
case 18: F_Foreground =Value; return true;/*Foreground*/
case 19: F_Background =Value; return true;/*Background*/
case 20: return false;/*stop_handling*/
case 21: return false;/*DATA*/
case 22: return false;/*Has_vertical_scroll*/
case 23: return false;/*Has_horizontal_scroll*/
case 24: return false;/*Can_focus*/
case 25: return false;/*options*/
case 26: return false;/*Handle_tab*/
case 27: return false;/*Invalidated*/
case 28: return false;/*invalid_rect*/
case 29: return false;/*Content_width*/
case 30: return false;/*Content_height*/
case 31: return false;/*Line_height*/
case 32: return false;/*h_scroll_set*/
case 33: return false;/*v_scroll_set*/
case 34: return false;/*buffer*/
case 35: return false;/*Canvas*/
case 36: return false;/*clip_next*/
// Cursor is stored as a byte, so in the default unchecked context only the low 8 bits survive, for
// example a Value of 300 is stored as 44.
case 37: F_Cursor=(byte)Value; return true;/*Cursor*/
case 38: return false;/*Pan_content*/
case 39: return false;/*Indicate_pan*/
case 40: return false;/*pos_start*/
case 41: return false;/*start_loc*/
case 42: return false;/*start*/
case 43: return false;/*is_mouse_down*/
case 44: return false;/*is_panning*/
case 45: return false;/*Pan_position*/
case 46: return false;/*prev_period*/
case 47: return false;/*prev_time*/
case 48: return false;/*prev_pos*/
case 49: return false;/*last_time*/
case 50: return false;/*last_pos*/
case 51: F_event_count =Value; return true;/*event_count*/
case 52: return false;/*want_move*/
case 53: F_frames_rest =Value; return true;/*frames_rest*/
case 54: return false;/*DATA*/
case 55: return false;/*Styles*/
case 56: return false;/*DATA*/
default: return false; }}
/// <summary>
/// Assigns the floating-point fields 11, 13, 14, 29–33 and 46; structured fields such as
/// rectangles, points and times (7, 28, 36, 40–42, 45, 47–50, 52) are not writable by any of these
/// setters.
/// </summary>
public override bool RTTI_object_set_real(int index , double Value , int Index_in_array) { switch(index){
case 0: return false;/*Form_*/
case 1: return false;/*Alias*/
case 2: return false;/*Handle*/
case 3: return false;/*Parent_column*/
case 4: return false;/*local_caption*/
case 5: return false;/*local_hidden*/
case 6: return false;/*local_disabled*/
case 7: return false;/*local_bounds*/
case 8: return false;/*local_foreground*/
case 9: return false;/*local_background*/
case 10: return false;/*local_font_face*/
case 11: F_local_font_size =Value; return true;/*local_font_size*/
case 12: return false;/*local_font_styles*/
case 13: F_last_set_w =Value; return true;/*last_set_w*/
case 14: F_last_set_h =Value; return true;/*last_set_h*/
case 15: return false;/*Can_anchor_bottom*/
case 16: return false;/*Anchor_bottom*/
case 17: return false;/*Wrap*/
case 18: return false;/*Foreground*/
case 19: return false;/*Background*/
case 20: return false;/*stop_handling*/
case 21: return false;/*DATA*/
case 22: return false;/*Has_vertical_scroll*/
case 23: return false;/*Has_horizontal_scroll*/
case 24: return false;/*Can_focus*/
case 25: return false;/*options*/
case 26: return false;/*Handle_tab*/
case 27: return false;/*Invalidated*/
case 28: return false;/*invalid_rect*/
case 29: F_Content_width =Value; return true;/*Content_width*/
case 30: F_Content_height =Value; return true;/*Content_height*/
case 31: F_Line_height =Value; return true;/*Line_height*/
case 32: F_h_scroll_set =Value; return true;/*h_scroll_set*/
case 33: F_v_scroll_set =Value; return true;/*v_scroll_set*/
case 34: return false;/*buffer*/
case 35: return false;/*Canvas*/
case 36: return false;/*clip_next*/
case 37: return false;/*Cursor*/
case 38: return false;/*Pan_content*/
case 39: return false;/*Indicate_pan*/
case 40: return false;/*pos_start*/
case 41: return false;/*start_loc*/
case 42: return false;/*start*/
case 43: return false;/*is_mouse_down*/
case 44: return false;/*is_panning*/
case 45: return false;/*Pan_position*/
case 46: F_prev_period =Value; return true;/*prev_period*/
case 47: return false;/*prev_time*/
case 48: return false;/*prev_pos*/
case 49: return false;/*last_time*/
case 50: return false;/*last_pos*/
case 51: return false;/*event_count*/
case 52: return false;/*want_move*/
case 53: return false;/*frames_rest*/
case 54: return false;/*DATA*/
case 55: return false;/*Styles*/
case 56: return false;/*DATA*/
default: return false; }}
/// <summary>
/// Like the other setters, this one returns true for the fields it assigns. Every other index
/// returns false.
/// </summary>
public override bool RTTI_object_set_string(int index , string Value , int Index_in_array) { switch(index){
case 0: return false;/*Form_*/
case 1: F_Alias=Value; return true;/*Alias*/
case 2: return false;/*Handle*/
case 3: F_Parent_column=Value; return true;/*Parent_column*/
case 4: F_local_caption=Value; return true;/*local_caption*/
case 5: return false;/*local_hidden*/
case 6: return false;/*local_disabled*/
case 7: return false;/*local_bounds*/
case 8: return false;/*local_foreground*/
case 9: return false;/*local_background*/
case 10: F_local_font_face=Value; return true;/*local_font_face*/
case 11: return false;/*local_font_size*/
case 12: F_local_font_styles=Value; return true;/*local_font_styles*/
case 13: return false;/*last_set_w*/
case 14: return false;/*last_set_h*/
case 15: return false;/*Can_anchor_bottom*/
case 16: return false;/*Anchor_bottom*/
case 17: return false;/*Wrap*/
case 18: return false;/*Foreground*/
case 19: return false;/*Background*/
case 20: return false;/*stop_handling*/
case 21: return false;/*DATA*/
case 22: return false;/*Has_vertical_scroll*/
case 23: return false;/*Has_horizontal_scroll*/
case 24: return false;/*Can_focus*/
case 25: F_options=Value; return true;/*options*/
case 26: return false;/*Handle_tab*/
case 27: return false;/*Invalidated*/
case 28: return false;/*invalid_rect*/
case 29: return false;/*Content_width*/
case 30: return false;/*Content_height*/
case 31: return false;/*Line_height*/
case 32: return false;/*h_scroll_set*/
case 33: return false;/*v_scroll_set*/
case 34: return false;/*buffer*/
case 35: return false;/*Canvas*/
case 36: return false;/*clip_next*/
case 37: return false;/*Cursor*/
case 38: return false;/*Pan_content*/
case 39: return false;/*Indicate_pan*/
case 40: return false;/*pos_start*/
case 41: return false;/*start_loc*/
case 42: return false;/*start*/
case 43: return false;/*is_mouse_down*/
case 44: return false;/*is_panning*/
case 45: return false;/*Pan_position*/
case 46: return false;/*prev_period*/
case 47: return false;/*prev_time*/
case 48: return false;/*prev_pos*/
case 49: return false;/*last_time*/
case 50: return false;/*last_pos*/
case 51: return false;/*event_count*/
case 52: return false;/*want_move*/
case 53: return false;/*frames_rest*/
case 54: return false;/*DATA*/
// Styles is writable only as a string, matching the getter at index 55.
case 55: F_Styles=Value; return true;/*Styles*/
case 56: return false;/*DATA*/
}
// Only unknown indices reach this line.
return false;
}
/// <summary>
/// Exposes the inherited write reference typed as this class; New points it at the object itself,
/// while init_class points the none object's reference at the dummy.
/// </summary>
public new C_Paint_font_styles Write { get {return (C_Paint_font_styles)write;} set{write=value ;}}
/// <summary>
/// Creates a fully initialised instance and hands back its hard link, built with kind 0; the weak
/// link uses kind 1.
/// </summary>
public static AL4.Ref_obj New(){
C_Paint_font_styles o=new C_Paint_font_styles();
o.hard_link= new AL4.Ref_obj(o, 0 );
o.weak_link= new AL4.Ref_obj(o, 1 );
// Write is set before Do_init_fields so that the object is already self-referencing when its
// fields are filled.
o.Write=o;
// Reads other classes' none objects, so those classes must have run their own init_class methods
// first, or the .hard_link access throws.
Do_init_fields(o);
return o.hard_link;
}//New
/// <summary>
/// Gives every field a defined starting value. Object-valued fields point at the none object of
/// their type instead of null, and rectangle, point and date-time fields each get a fresh New()
/// value.
/// </summary>
public static void Do_init_fields(C_Paint_font_styles Result){
Result.F_Form_=C_Form.NoneObj_C_Form.hard_link;
Result.F_Alias="";
Result.F_Handle=0;
Result.F_Parent_column="";
Result.F_local_caption="";
Result.F_local_hidden=false;
Result.F_local_disabled=false;
Result.F_local_bounds= C_Geometry.St_rect.New();
Result.F_local_foreground=0;
Result.F_local_background=0;
Result.F_local_font_face=""/*6*/;
Result.F_local_font_size=0.000000;
Result.F_local_font_styles=""/*12*/;
Result.F_last_set_w=0.000000;
Result.F_last_set_h=0.000000;
Result.F_Can_anchor_bottom=false;
Result.F_Anchor_bottom=false;
Result.F_Wrap=false;
// Foreground and Background start at distinct negative values, while the local_ colour fields
// start at 0.
Result.F_Foreground=-1;
Result.F_Background=-2;
Result.F_stop_handling=false;
Result.F_Has_vertical_scroll=false;
Result.F_Has_horizontal_scroll=false;
Result.F_Can_focus=false;
Result.F_options="";
// Handle_tab is the only boolean that starts as true.
Result.F_Handle_tab=true;
Result.F_Invalidated=false;
Result.F_invalid_rect= C_Geometry.St_rect.New();
Result.F_Content_width=0.000000;
Result.F_Content_height=0.000000;
// Line_height starts at 1 rather than 0, unlike the other size fields.
Result.F_Line_height=1.000000;
Result.F_h_scroll_set=0.000000;
Result.F_v_scroll_set=0.000000;
Result.F_buffer= C_Bitmap.NoneObj_C_Bitmap.hard_link;
Result.F_Canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
Result.F_clip_next= C_Geometry.St_rect.New();
Result.F_Cursor=0;
Result.F_Pan_content=false;
Result.F_Indicate_pan=false;
Result.F_pos_start= C_Geometry.St_point.New();
Result.F_start_loc= C_Geometry.St_point.New();
Result.F_start= C_Date_time.St_date_time.New();
Result.F_is_mouse_down=false;
Result.F_is_panning=false;
Result.F_Pan_position= C_Geometry.St_point.New();
Result.F_prev_period=0.000000;
Result.F_prev_time= C_Date_time.St_date_time.New();
Result.F_prev_pos= C_Geometry.St_point.New();
Result.F_last_time= C_Date_time.St_date_time.New();
Result.F_last_pos= C_Geometry.St_point.New();
Result.F_event_count=0;
Result.F_want_move= C_Geometry.St_point.New();
Result.F_frames_rest=0;
Result.F_Styles=""/*12*/;
}//Do_init_fields
/// <summary>
/// Like New but with hard link kind 2, and with no Do_init_fields call, so every F_ field keeps its
/// C# default; used only for the sentinel objects.
/// </summary>
public static  AL4.Ref_obj New_nofields(){
C_Paint_font_styles o=new C_Paint_font_styles();
o.hard_link= new AL4.Ref_obj(o, 2 );
o.weak_link= new AL4.Ref_obj(o, 1 );
o.Write=o;
return o.hard_link;
}//New_nofields
 /// <summary>
 /// Builds a normal instance through New, then registers the given owner on it before returning the
 /// hard link.
 /// </summary>
 public static AL4.Ref_obj New_owned(AL4.Ref_obj owner   ){
AL4.Ref_obj Result; Result=New();
Result.Obj.Owned_by(owner);
return Result;
}// New_owned
/// <summary>
/// Must run once before the sentinels are used. It creates the none object and the dummy, marks
/// only the none object with Is_NONE_object and a hard link Count of -1, and redirects the none
/// object's write to the dummy.
/// </summary>
public static void  init_class_C_Paint_font_styles() {
NoneObj_C_Paint_font_styles=(C_Paint_font_styles)New_nofields().Obj;
NoneObj_C_Paint_font_styles.hard_link.Count=-1;
NoneObj_C_Paint_font_styles.Is_NONE_object=true;
        DummyObj_C_Paint_font_styles=(C_Paint_font_styles)New_nofields().Obj;
        NoneObj_C_Paint_font_styles.write=DummyObj_C_Paint_font_styles;
// Both sentinels get a method object whose overrides have empty bodies, replacing the one the
// constructor installed, so calls made through their Do do nothing.
NoneObj_C_Paint_font_styles.DO=new  Noneclass_C_Paint_font_styles(NoneObj_C_Paint_font_styles);
        DummyObj_C_Paint_font_styles.DO=new  Noneclass_C_Paint_font_styles(DummyObj_C_Paint_font_styles);
}// init_class_
 /// <summary>
 /// Returns the base class's none object, letting generic code find the none instance one level up
 /// the hierarchy.
 /// </summary>
 public override AL4.AL4_object NONE_base_obj() {
return  C_Paintbox.NoneObj_C_Paintbox;
}//NONE_base_obj
 /// <summary>
 /// Returns the hard link of the sentinel created in init_class_C_Paint_font_styles.
 /// </summary>
 public override AL4.Ref_obj NONE_obj_instance(){
return NoneObj_C_Paint_font_styles.hard_link;
}//NONE_obj_instance
    /// <summary>
    /// Casts the inherited DO to this class's method type; for the sentinels it actually holds a
    /// Noneclass_C_Paint_font_styles, which derives from that type.
    /// </summary>
    public new  Methods_C_Paint_font_styles Do {
        get { return (Methods_C_Paint_font_styles)DO; }
    }//Do
 /// <summary>
 /// Every instance, sentinels included, first gets an ordinary method object, which init_class
 /// later swaps out for the two sentinels.
 /// </summary>
 public C_Paint_font_styles() {
 DO=new Methods_C_Paint_font_styles(this);
}//constructor
}// class C_Paint_font_styles
/// <summary>
/// Method object used only by the none and dummy instances; each override here has an empty body,
/// so erasing, styling, painting, mouse-down and text calls are ignored for them.
/// </summary>
public class Noneclass_C_Paint_font_styles : Methods_C_Paint_font_styles{
public Noneclass_C_Paint_font_styles(C_Paint_font_styles obj_this): base( obj_this){}
 public override void Erase() {
}//Erase

 /// <summary>
 /// Ignores the value, so styles set through a sentinel's Do never change its F_Styles.
 /// </summary>
 public override void M_Set_styles(string X_Value) {
}// M_Set_styles

 /// <summary>
 /// Doing nothing here means a sentinel draws nothing when painting is triggered.
 /// </summary>
 public override void M_before_paint() {
}// M_before_paint

 /// <summary>
 /// Mouse-down on a sentinel starts no panning or other state change, because this body is empty.
 /// </summary>
 public override void M_mouse_down() {
}// M_mouse_down

 /// <summary>
 /// The text argument is discarded, so the sentinel's fields stay as init_class left them.
 /// </summary>
 public override void M_Set_text(string X_Text) {
}// M_Set_text

}//Noneclass_C_Paint_font_styles
}//namespace
