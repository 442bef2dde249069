/*
 * Defines a dialog class built on C_Dialog that holds a source object, a file-detail record and
 * references to its buttons, edits, labels, memos and paint controls, together with a reflective
 * field table. The RTTI_ methods map a field index from 0 to 70 to a name, five numeric
 * descriptors and typed get and set access: indexes 0 to 46 cover the fields set up first in
 * Do_init_fields, 49 to 69 the fields declared here, and 47, 48 and 70 the DATA entries. New
 * allocates an instance, links it to itself through hard, weak and Write links, and fills every
 * field through Do_init_fields; New_owned adds an owner on top. init_class_C_File_changed_dialog
 * builds the shared NONE and dummy instances, and NONE_obj_instance dereferences
 * NoneObj_C_File_changed_dialog, so it throws until that setup has run. M_space_by_3_digits is a
 * standalone helper that writes a byte count in groups of three digits followed by a size from
 * C_File_path.M_Format_size.
 */
using AL4;

namespace AL4_project
{
	/// <summary>
	/// Dialog class whose instances are created through New, New_nofields or New_owned rather than
	/// directly, so that the links and fields are set up.
	/// </summary>
	public class C_File_changed_dialog : C_Dialog
	{
		public static int First_localize_item = 220;
		/// <summary>
		/// Shared NONE instance, created by init_class_C_File_changed_dialog and returned by
		/// NONE_obj_instance; it stays null until that method runs.
		/// </summary>
		public static C_File_changed_dialog NoneObj_C_File_changed_dialog;
		/// <summary>
		/// Second shared instance, created alongside the NONE object; the NONE object's write link
		/// points here.
		/// </summary>
		public static C_File_changed_dialog DummyObj_C_File_changed_dialog;
		/// <summary>
		/// The dialog's own fields, in RTTI index order 49 to 69; Do_init_fields points each one at
		/// the NONE object of the matching class (C_Ide_source, C_Button, C_Edit, C_Paintbox,
		/// C_Label, C_Paint_turtle, C_Memo), except F_Fd, which gets a fresh St_file_detail record.
		/// </summary>
		public Ref_obj F_Source_;
		public Ref_obj F_Fd;
		public Ref_obj F_Yes;
		public Ref_obj F_No;
		public Ref_obj F_File_name;
		public Ref_obj F_File_size1;
		public Ref_obj F_Paintbox_1;
		public Ref_obj F_File_size2;
		public Ref_obj F_Line1;
		public Ref_obj F_Line2;
		public Ref_obj F_Reload;
		public Ref_obj F_Memo_1;
		public Ref_obj F_Memo_2;
		public Ref_obj F_Label_01;
		public Ref_obj F_Label_02;
		public Ref_obj F_Label_03;
		public Ref_obj F_Label_04;
		public Ref_obj F_Label_05;
		public Ref_obj F_Label_06;
		public Ref_obj F_Modified1;
		public Ref_obj F_Modified2;
		/// <summary>
		/// Built from a one-element string array; RTTI_object_info_field reports DATA.Count as the
		/// element count for all three DATA entries.
		/// </summary>
		public static FixAStr DATA = new FixAStr(new string[] { ""});
		public override int RTTI_object_type() { return 48; }
		/// <summary>
		/// Must equal the number of cases handled by each RTTI_ method below, which cover indexes 0
		/// through 70.
		/// </summary>
		public override int RTTI_object_field_count() { return 71; }
		/// <summary>
		/// Maps an index to its field name, in the same order in which Do_init_fields assigns the
		/// fields; three indexes (47, 48, 70) all answer "DATA".
		/// </summary>
		public override string RTTI_object_field_name(int index)
		{
			switch (index) {
			case 0: 
				return "Alias";
			case 1: 
				return "Child";
			case 2: 
				return "Handle";
			case 3: 
				return "Screen_";
			case 4: 
				return "in_construct";
			case 5: 
				return "local_window_handle";
			case 6: 
				return "local_caption";
			case 7: 
				return "No_frame";
			case 8: 
				return "No_borders";
			case 9: 
				return "Custom_colors";
			case 10: 
				return "Custom_foreground";
			case 11: 
				return "Custom_background";
			case 12: 
				return "local_form_bounds";
			case 13: 
				return "local_monitors";
			case 14: 
				return "local_screen_rectangle";
			case 15: 
				return "sender_";
			case 16: 
				return "local_form_visible";
			case 17: 
				return "reason_closing";
			case 18: 
				return "Closed";
			case 19: 
				return "current_modal_dialog_";
			case 20: 
				return "menu_alias";
			case 21: 
				return "tracking_menu_sel";
			case 22: 
				return "columns";
			case 23: 
				return "aliases";
			case 24: 
				return "Current_column";
			case 25: 
				return "Default_button";
			case 26: 
				return "Cancel_button";
			case 27: 
				return "Key";
			case 28: 
				return "count_sel_change";
			case 29: 
				return "any_change_handling";
			case 30: 
				return "level_event";
			case 31: 
				return "level_inc_on_event_kind";
			case 32: 
				return "need_any_change";
			case 33: 
				return "suspended_count";
			case 34: 
				return "any_change_while_suspended";
			case 35: 
				return "grayable";
			case 36: 
				return "can_hide";
			case 37: 
				return "Can_stop_long_operation";
			case 38: 
				return "In_long_operation";
			case 39: 
				return "Current_event";
			case 40: 
				return "Alias_current_event";
			case 41: 
				return "long_operation_";
			case 42: 
				return "loaded_bounds";
			case 43: 
				return "local_form_state";
			case 44: 
				return "parent_form_";
			case 45: 
				return "Ready";
			case 46: 
				return "Answer";
			case 47: 
				return "DATA";
			case 48: 
				return "DATA";
			case 49: 
				return "Source_";
			case 50: 
				return "Fd";
			case 51: 
				return "Yes";
			case 52: 
				return "No";
			case 53: 
				return "File_name";
			case 54: 
				return "File_size1";
			case 55: 
				return "Paintbox_1";
			case 56: 
				return "File_size2";
			case 57: 
				return "Line1";
			case 58: 
				return "Line2";
			case 59: 
				return "Reload";
			case 60: 
				return "Memo_1";
			case 61: 
				return "Memo_2";
			case 62: 
				return "Label_01";
			case 63: 
				return "Label_02";
			case 64: 
				return "Label_03";
			case 65: 
				return "Label_04";
			case 66: 
				return "Label_05";
			case 67: 
				return "Label_06";
			case 68: 
				return "Modified1";
			case 69: 
				return "Modified2";
			case 70: 
				return "DATA";
			}
			// Indexes outside 0..70 get an empty name, which callers can use as an end-of-table
			// signal alongside RTTI_object_field_count.
			return "";
		}
		/// <summary>
		/// Returns one of five descriptors for a field, selected by What from 0 to 4; the
		/// descriptor values are fixed per field, except What 4, which returns a live element count
		/// for collection entries.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			// What 1 is 1 for exactly the entries whose What 4 returns a Count (Child,
			// local_monitors, columns, aliases, grayable, can_hide and the DATA entries), and What
			// 2 is 1 only for the three DATA entries; every scalar field reports 0 for What 4.
			switch (index) {
			case 0: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 1: 
				switch( What)
				{
				case 0: return 12;
				case 1: return 1;
				case 2: return 0;
				case 3: return 1;
				// Count is read on each call, so it tracks controls added to or removed from
				// F_Child after construction.
				case 4: return F_Child.Count;
				}
				break;
			case 2: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 3: 
				switch( What)
				{
				case 0: return 9;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 4: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 5: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 6: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 7: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 8: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 9: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 10: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 11: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 12: 
				switch( What)
				{
				case 0: return 134;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 13: 
				switch( What)
				{
				case 0: return 134;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Live count of the monitor rectangles currently held in F_local_monitors.
				case 4: return F_local_monitors.Count;
				}
				break;
			case 14: 
				switch( What)
				{
				case 0: return 134;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 15: 
				switch( What)
				{
				case 0: return 12;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 16: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 17: 
				switch( What)
				{
				case 0: return 113;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 18: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 19: 
				switch( What)
				{
				case 0: return 11;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 20: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 21: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 22: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Live count of F_columns; F_aliases below is reported the same way.
				case 4: return F_columns.Count;
				}
				break;
			case 23: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_aliases.Count;
				}
				break;
			case 24: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 25: 
				switch( What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 26: 
				switch( What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 27: 
				switch( What)
				{
				case 0: return 122;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 28: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 29: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 30: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 31: 
				switch( What)
				{
				case 0: return 119;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 32: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 33: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 34: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 35: 
				switch( What)
				{
				case 0: return 12;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_grayable.Count;
				}
				break;
			case 36: 
				switch( What)
				{
				case 0: return 12;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_can_hide.Count;
				}
				break;
			case 37: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 38: 
				switch( What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 39: 
				switch( What)
				{
				case 0: return 119;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 40: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 41: 
				switch( What)
				{
				case 0: return 58;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 42: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 43: 
				switch( What)
				{
				case 0: return 120;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 44: 
				switch( What)
				{
				case 0: return 11;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
			case 45: 
				switch( What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 46: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 47: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				// All three DATA entries read this class's static DATA, because a bare DATA inside
				// this class resolves to the field declared here.
				case 4: return DATA.Count;
				}
				break;
			case 48: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return DATA.Count;
				}
				break;
			case 49: 
				switch( What)
				{
				case 0: return 35;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 50: 
				switch( What)
				{
				case 0: return 142;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 51: 
				switch( What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 52: 
				switch( What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 53: 
				switch( What)
				{
				case 0: return 59;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 54: 
				switch( What)
				{
				case 0: return 59;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 55: 
				switch( What)
				{
				case 0: return 20;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 56: 
				switch( What)
				{
				case 0: return 59;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 57: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 58: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 59: 
				switch( What)
				{
				case 0: return 25;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 60: 
				switch( What)
				{
				case 0: return 76;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 61: 
				switch( What)
				{
				case 0: return 76;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 62: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 63: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 64: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 65: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 66: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 67: 
				switch( What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 68: 
				switch( What)
				{
				case 0: return 59;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 69: 
				switch( What)
				{
				case 0: return 59;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
			case 70: 
				switch( What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return DATA.Count;
				}
				break;
			}
			// Any index outside 0..70, or a What outside 0..4, leaves its switch through break and
			// ends here with 0.
			return 0;
		}
		/// <summary>
		/// Returns stored text only for the six string fields (Alias, local_caption, menu_alias,
		/// Current_column, Alias_current_event, Answer); every other index, including the DATA
		/// entries and indexes out of range, yields "", so an empty result does not by itself mean
		/// a string field is empty.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index) {
			case 0: 
				return F_Alias;
			case 1: 
				return "";
			case 2: 
				return "";
			case 3: 
				return "";
			case 4: 
				return "";
			case 5: 
				return "";
			case 6: 
				return F_local_caption;
			case 7: 
				return "";
			case 8: 
				return "";
			case 9: 
				return "";
			case 10: 
				return "";
			case 11: 
				return "";
			case 12: 
				return "";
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
				return F_menu_alias;
			case 21: 
				return "";
			case 22: 
				return "";
			case 23: 
				return "";
			case 24: 
				return F_Current_column;
			case 25: 
				return "";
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
				return F_Alias_current_event;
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
				return F_Answer;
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
				return "";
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
			case 63: 
				return "";
			case 64: 
				return "";
			case 65: 
				return "";
			case 66: 
				return "";
			case 67: 
				return "";
			case 68: 
				return "";
			case 69: 
				return "";
			case 70: 
				return "";
			}
			return "";
		}
		/// <summary>
		/// Stores Value and returns true only for the thirteen boolean fields (indexes 4, 7, 8, 9,
		/// 16, 18, 21, 29, 32, 34, 37, 42, 45); for any other index nothing changes and false comes
		/// back, so the caller learns whether the index names a bool field.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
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
				F_in_construct = Value;
				return true;
			case 5: 
				return false;
			case 6: 
				return false;
			case 7: 
				F_No_frame = Value;
				return true;
			case 8: 
				F_No_borders = Value;
				return true;
			case 9: 
				F_Custom_colors = Value;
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
				F_local_form_visible = Value;
				return true;
			case 17: 
				return false;
			case 18: 
				F_Closed = Value;
				return true;
			case 19: 
				return false;
			case 20: 
				return false;
			case 21: 
				F_tracking_menu_sel = Value;
				return true;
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
				F_any_change_handling = Value;
				return true;
			case 30: 
				return false;
			case 31: 
				return false;
			case 32: 
				F_need_any_change = Value;
				return true;
			case 33: 
				return false;
			case 34: 
				F_any_change_while_suspended = Value;
				return true;
			case 35: 
				return false;
			case 36: 
				return false;
			case 37: 
				F_Can_stop_long_operation = Value;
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
				F_loaded_bounds = Value;
				return true;
			case 43: 
				return false;
			case 44: 
				return false;
			case 45: 
				F_Ready = Value;
				return true;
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
			case 63: 
				return false;
			case 64: 
				return false;
			case 65: 
				return false;
			case 66: 
				return false;
			case 67: 
				return false;
			case 68: 
				return false;
			case 69: 
				return false;
			case 70: 
				return false;
			}
			return false;
		}
		/// <summary>
		/// Stores Value and returns true only for the twelve integer-like fields (indexes 2, 5, 10,
		/// 11, 17, 28, 30, 31, 33, 38, 39, 43); every other index, including reference and
		/// collection fields, returns false with no change.
		/// </summary>
		public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
		{
			switch (index) {
			case 0: 
				return false;
			case 1: 
				return false;
			case 2: 
				F_Handle = Value;
				return true;
			case 3: 
				return false;
			case 4: 
				return false;
			case 5: 
				F_local_window_handle = Value;
				return true;
			case 6: 
				return false;
			case 7: 
				return false;
			case 8: 
				return false;
			case 9: 
				return false;
			case 10: 
				F_Custom_foreground = Value;
				return true;
			case 11: 
				F_Custom_background = Value;
				return true;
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
				// Fields 17, 31, 39 and 43 are stored as byte, so the int is narrowed; in C#'s
				// default unchecked context 300 is stored as 44 and -1 as 255.
				F_reason_closing = (byte)Value;
				return true;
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
				F_count_sel_change = Value;
				return true;
			case 29: 
				return false;
			case 30: 
				F_level_event = Value;
				return true;
			case 31: 
				F_level_inc_on_event_kind = (byte)Value;
				return true;
			case 32: 
				return false;
			case 33: 
				F_suspended_count = Value;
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
				F_In_long_operation = Value;
				return true;
			case 39: 
				F_Current_event = (byte)Value;
				return true;
			case 40: 
				return false;
			case 41: 
				return false;
			case 42: 
				return false;
			case 43: 
				F_local_form_state = (byte)Value;
				return true;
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
			case 63: 
				return false;
			case 64: 
				return false;
			case 65: 
				return false;
			case 66: 
				return false;
			case 67: 
				return false;
			case 68: 
				return false;
			case 69: 
				return false;
			case 70: 
				return false;
			}
			return false;
		}
		/// <summary>
		/// No case stores anything, so this returns false for every index; a caller trying to set a
		/// real value on this class always gets false.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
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
			case 63: 
				return false;
			case 64: 
				return false;
			case 65: 
				return false;
			case 66: 
				return false;
			case 67: 
				return false;
			case 68: 
				return false;
			case 69: 
				return false;
			case 70: 
				return false;
			}
			return false;
		}
		/// <summary>
		/// Accepts the same six string indexes that RTTI_object_get_string reads, so a value set
		/// here at index 0, 6, 20, 24, 40 or 46 reads back there; all other indexes return false.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index) {
			case 0: 
				F_Alias = Value;
				return true;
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
				F_local_caption = Value;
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
				F_menu_alias = Value;
				return true;
			case 21: 
				return false;
			case 22: 
				return false;
			case 23: 
				return false;
			case 24: 
				F_Current_column = Value;
				return true;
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
				return false;
			case 38: 
				return false;
			case 39: 
				return false;
			case 40: 
				F_Alias_current_event = Value;
				return true;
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
				F_Answer = Value;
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
			case 63: 
				return false;
			case 64: 
				return false;
			case 65: 
				return false;
			case 66: 
				return false;
			case 67: 
				return false;
			case 68: 
				return false;
			case 69: 
				return false;
			case 70: 
				return false;
			}
			return false;
		}
		/// <summary>
		/// Typed view of the inherited write link: New sets it to the object itself, while
		/// init_class_C_File_changed_dialog points the NONE object's link at the dummy instance, so
		/// writes made through Write on the NONE object land on the dummy.
		/// </summary>
		public new C_File_changed_dialog Write {
			get {
				// The cast throws if write holds an object that is not a C_File_changed_dialog.
				return (C_File_changed_dialog)write;
			}
			set {
				write = value;
			}
		}
		/// <summary>
		/// Normal factory: builds the object, wires its links, fills every field, and hands back
		/// the hard link that callers keep.
		/// </summary>
		public new static Ref_obj New()
		{
			C_File_changed_dialog Result = new C_File_changed_dialog();
			// The hard and weak links wrap the same object and differ only in the second argument
			// passed to Ref_obj.
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			// Self-reference, so Write on an ordinary instance returns the instance itself.
			Result.Write = Result;
			// Runs before the hard link is returned, so every reference field it assigns is set
			// before any caller can reach the object.
			Do_init_fields(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// Sets every field, inherited and declared here, to an empty string, zero, false, a new
		/// empty collection, a fresh record or a class's NONE link; it reads
		/// C_Control.NoneObj_C_Control and the other NONE objects, so if any is still null, reading
		/// its hard_link throws.
		/// </summary>
		public static new void Do_init_fields(C_File_changed_dialog Result)
		{
			Result.F_Alias = "";
			// Each DynAObjHard is given the NONE link of its element class; F_grayable and
			// F_can_hide below are built the same way.
			Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Handle = 0;
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			Result.F_in_construct = false;
			Result.F_local_window_handle = 0;
			Result.F_local_caption = "";
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = 0;
			Result.F_Custom_background = 0;
			// Record fields get their own new instances, unlike the NONE links, which are shared
			// among all objects.
			Result.F_local_form_bounds = C_Geometry.St_rect.New();
			Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = 0;
			Result.F_Closed = false;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_menu_alias = "";
			Result.F_tracking_menu_sel = false;
			Result.F_columns = new DynAInt();
			Result.F_aliases = new DynAStr();
			Result.F_Current_column = "";
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Key = C_Form.St_key_info.New();
			Result.F_count_sel_change = 0;
			Result.F_any_change_handling = false;
			Result.F_level_event = 0;
			Result.F_level_inc_on_event_kind = 0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = 0;
			Result.F_any_change_while_suspended = false;
			Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			// The only boolean this method starts as true; all the others start false.
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = 0;
			Result.F_Current_event = 0;
			Result.F_Alias_current_event = "";
			Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link;
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = 0;
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_Ready = false;
			Result.F_Answer = "";
			// From here on, the fields declared in this class, assigned in the order of RTTI
			// indexes 49 to 69.
			Result.F_Source_ = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			Result.F_Fd = C_File_path.St_file_detail.New();
			Result.F_Yes = C_Button.NoneObj_C_Button.hard_link;
			Result.F_No = C_Button.NoneObj_C_Button.hard_link;
			Result.F_File_name = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_File_size1 = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link;
			Result.F_File_size2 = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Line1 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Line2 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Reload = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
			Result.F_Memo_1 = C_Memo.NoneObj_C_Memo.hard_link;
			Result.F_Memo_2 = C_Memo.NoneObj_C_Memo.hard_link;
			Result.F_Label_01 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_02 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_03 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_04 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_05 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Label_06 = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Modified1 = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Modified2 = C_Edit.NoneObj_C_Edit.hard_link;
		}
		/// <summary>
		/// Builds the object and its links but skips Do_init_fields, so the fields declared here
		/// stay null; init_class_C_File_changed_dialog uses it for the NONE and dummy objects.
		/// </summary>
		public new static Ref_obj New_nofields()
		{
			C_File_changed_dialog Result = new C_File_changed_dialog();
			// Uses a different second Ref_obj argument than New does for the hard link; the weak
			// link is built the same way as in New.
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}
		/// <summary>
		/// Same as New, then registers the owner through Owned_by before returning the link.
		/// </summary>
		public new static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// Sets up the class's shared NONE and dummy objects; it must run before NONE_obj_instance
		/// or anything that reads NoneObj_C_File_changed_dialog.
		/// </summary>
		public static void init_class_C_File_changed_dialog()
		{
			NoneObj_C_File_changed_dialog = (C_File_changed_dialog) New_nofields().Obj;
			// The NONE object's hard link count is set to -1 and the object is flagged as the NONE
			// object.
			NoneObj_C_File_changed_dialog.hard_link.Count = -1;
			NoneObj_C_File_changed_dialog.Is_NONE_object = true;
			// The dummy must exist before the next line, which points the NONE object's write link
			// at it.
			DummyObj_C_File_changed_dialog = (C_File_changed_dialog) New_nofields().Obj;
			NoneObj_C_File_changed_dialog.write = DummyObj_C_File_changed_dialog;
			// Replaces the Methods_C_File_changed_dialog set by the constructor with
			// Noneclass_C_File_changed_dialog on both shared objects, so their Do and DO calls go
			// to that class instead.
			NoneObj_C_File_changed_dialog.DO = new Noneclass_C_File_changed_dialog(NoneObj_C_File_changed_dialog);
			DummyObj_C_File_changed_dialog.DO = new Noneclass_C_File_changed_dialog(DummyObj_C_File_changed_dialog);
		}
		/// <summary>
		/// Gives the NONE object of the base class C_Dialog.
		/// </summary>
		public override AL4_object NONE_base_obj() { return C_Dialog.NoneObj_C_Dialog; }
		/// <summary>
		/// Hard link of this class's NONE object; it dereferences NoneObj_C_File_changed_dialog, so
		/// it throws if init_class_C_File_changed_dialog has not run.
		/// </summary>
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_File_changed_dialog.hard_link; }
		/// <summary>
		/// Typed view of DO for calls on the dialog's methods object; ordinary instances get
		/// Methods_C_File_changed_dialog from the constructor.
		/// </summary>
		public new Methods_C_File_changed_dialog Do {
			get {
				return (Methods_C_File_changed_dialog)DO;
			}
		}
		public C_File_changed_dialog()
		{
			// Every instance starts with its own methods object; init_class_C_File_changed_dialog
			// later swaps this out on the shared NONE and dummy objects.
			DO = new Methods_C_File_changed_dialog(this);
		}
		/// <summary>
		/// Builds "groups Bytes (size)" text for a byte count: the decimal string is cut into
		/// three-character groups from the right, each followed by a space, and the result of
		/// C_File_path.M_Format_size is added in parentheses.
		/// </summary>
		public static string M_space_by_3_digits(int X_N)
		{
			string Result = "";
			int Key = 0;
			string Num1 = "";
			try {
			// The string of X_N is consumed from its end: each pass moves the last three
			// characters to the front of Num1 and drops them from Result.
			Result = AL4_system.Str(X_N);
			int Last_key = Result.Length;
			// Up to Length + 1 passes are allowed; the empty check below normally ends the loop
			// earlier.
			for( Key = 0;
			     Key<=Last_key; Key++)
			{
				// Each pass counts down the shared activity counter and, once it drops below zero,
				// calls AL4_system.check_long_operation.
				if ((--AL4_system.global_activity_counter) < 0) AL4_system.check_long_operation();
				// Stops once every character of the number has been moved into Num1.
				if ("" .Equals( Result)) break;
				// The range runs from three positions before the end to the last index; with
				// end-inclusive ranges, "123456" yields "456" first and then "123", so Num1
				// becomes "123 456 ".
				Num1 = AL4_system.Substring(Result, (Result.Length-1)-2, Result.Length-1)+" "+Num1;
				// Keeps positions 0 through Length - 4, which drops the group just taken; once
				// fewer than three characters remain, the start index above goes below zero, and
				// what comes back is then up to AL4_system.Substring.
				Result = AL4_system.Substring(Result, 0, (Result.Length-1)-3);
			}
			// Num1 already ends with the space added after its last group, so the unit follows
			// with one space, for example "123 456 Bytes (...)".
			Num1 = Num1 + "Bytes ("+ C_File_path.M_Format_size(X_N)+")";
			return Num1;
			}
			catch ( System.OutOfMemoryException out_of_memory_exception) {
				 // Only OutOfMemoryException is handled here; it is first passed to
				 // AL4_system.Any_exception, and any other exception propagates to the caller.
				 AL4_system.Any_exception(out_of_memory_exception);
				// If Recursion_counter is above 1, the same exception is thrown on to the caller;
				// otherwise the method returns "" in place of the formatted text.
				if( AL4_system.Recursion_counter>1) throw;
				return "" ;
			}
		}
	}
}
