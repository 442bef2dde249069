/*
 * Holds the state of a dialog object: references to label, edit, combo, checkbox, button and
 * directory-dialog objects, plus a path string and two flags, on top of the fields it inherits
 * from C_Dialog. A set of index-keyed methods exposes every field, inherited and own, as a table
 * of 71 entries: a name, per-field info codes, and typed get and set calls by index. New builds an
 * instance with its links and defaults, and New_nofields builds a bare one.
 * init_class_C_Class_wizard must run before NONE_obj_instance is used, since it creates the shared
 * NONE and dummy instances. Static string helpers trim and cut brace-and-bar text, and test
 * whether a string forms an identifier.
 */
using System;
using AL4;

namespace AL4_project {
	public class C_Class_wizard : C_Dialog
	{
		#region AL4_Fields
		/// <summary>
		/// Declared with new, which hides any same-named static in the base classes. The value read
		/// therefore depends on which class name the caller uses.
		/// </summary>
		public new static int First_localize_item = 231;
		/// <summary>
		/// NoneObj_C_Class_wizard and DummyObj_C_Class_wizard are assigned only by
		/// init_class_C_Class_wizard and stay null until it runs.
		/// </summary>
		public new static C_Class_wizard NoneObj_C_Class_wizard;
		public new static C_Class_wizard DummyObj_C_Class_wizard;
		/// <summary>
		/// These Ref_obj fields start as hard links to the NONE instance of each control type, set
		/// in Do_init_fields. Code reading them before real controls are attached gets a NONE
		/// object rather than null.
		/// </summary>
		public Ref_obj F_Ide_;
		public Ref_obj F_L_target;
		public Ref_obj F_Show_dir;
		public Ref_obj F_Select_dir;
		public Ref_obj F_L_class;
		public Ref_obj F_Class_name;
		public Ref_obj F_L_base;
		public Ref_obj F_Base_class;
		public Ref_obj F_Usual_base;
		public Ref_obj F_L_import;
		public Ref_obj F_Import;
		public Ref_obj F_Localize_str;
		public Ref_obj F_String_functions;
		public Ref_obj F_Construct;
		public Ref_obj F_Generate_Main;
		public Ref_obj F_Create;
		public Ref_obj F_Cancel;
		public Ref_obj F_ddir;
		/// <summary>
		/// The initializer runs on every construction, so even New_nofields instances hold "" here.
		/// The other fields declared here keep CLR defaults in that case: null references and
		/// false.
		/// </summary>
		public String F_Path = "";
		/// <summary>
		/// F_recoloring and F_allow_short_class_name are written in this class only by
		/// Do_init_fields and by RTTI_object_set_bool at indexes 68 and 69.
		/// </summary>
		public Boolean F_recoloring;
		public Boolean F_allow_short_class_name;
		#endregion AL4_Fields

		
		#region AL4_Runtime_library

		/// <summary>
		/// new hides the base constants. The overrides below make calls through a base-typed
		/// reference still return this class's 49 and 71.
		/// </summary>
		public new const int RTTI_object_type_constant = 49;
		/// <summary>
		/// 71 matches the index range 0 to 70 handled by the name and info switches.
		/// </summary>
		public new const int RTTI_object_field_count_constant = 71;
		public override int RTTI_object_type() { return RTTI_object_type_constant; }
		public override int RTTI_object_field_count() { return RTTI_object_field_count_constant; }

		#pragma warning disable 162   // Disable warning: Unreachable code detected

		/// <summary>
		/// Indexes 0 to 48 name fields inherited through C_Dialog, and 49 to 69 name the fields
		/// declared here, in declaration order. Indexes 47, 48 and 70 all name the static DATA
		/// table.
		/// </summary>
		public override string RTTI_object_field_name(int index) {
			switch(index) {
				case 0: return "Alias";
				case 1: return "Child";
				case 2: return "Handle";
				case 3: return "Screen_";
				case 4: return "in_construct";
				case 5: return "local_window_handle";
				case 6: return "local_caption";
				case 7: return "No_frame";
				case 8: return "No_borders";
				case 9: return "Custom_colors";
				case 10: return "Custom_foreground";
				case 11: return "Custom_background";
				case 12: return "local_form_bounds";
				case 13: return "local_monitors";
				case 14: return "local_screen_rectangle";
				case 15: return "sender_";
				case 16: return "local_form_visible";
				case 17: return "reason_closing";
				case 18: return "Closed";
				case 19: return "current_modal_dialog_";
				case 20: return "menu_alias";
				case 21: return "tracking_menu_sel";
				case 22: return "columns";
				case 23: return "aliases";
				case 24: return "Current_column";
				case 25: return "Default_button";
				case 26: return "Cancel_button";
				case 27: return "Key";
				case 28: return "count_sel_change";
				case 29: return "any_change_handling";
				case 30: return "level_event";
				case 31: return "level_inc_on_event_kind";
				case 32: return "need_any_change";
				case 33: return "suspended_count";
				case 34: return "any_change_while_suspended";
				case 35: return "grayable";
				case 36: return "can_hide";
				case 37: return "Can_stop_long_operation";
				case 38: return "In_long_operation";
				case 39: return "Current_event";
				case 40: return "Alias_current_event";
				case 41: return "long_operation_";
				case 42: return "loaded_bounds";
				case 43: return "local_form_state";
				case 44: return "parent_form_";
				case 45: return "Ready";
				case 46: return "Answer";
				case 47: return "DATA";
				case 48: return "DATA";
				case 49: return "Ide_";
				case 50: return "L_target";
				case 51: return "Show_dir";
				case 52: return "Select_dir";
				case 53: return "L_class";
				case 54: return "Class_name";
				case 55: return "L_base";
				case 56: return "Base_class";
				case 57: return "Usual_base";
				case 58: return "L_import";
				case 59: return "Import";
				case 60: return "Localize_str";
				case 61: return "String_functions";
				case 62: return "Construct";
				case 63: return "Generate_Main";
				case 64: return "Create";
				case 65: return "Cancel";
				case 66: return "ddir";
				case 67: return "Path";
				case 68: return "recoloring";
				case 69: return "allow_short_class_name";
				case 70: return "DATA";
			}
			// Reached for any index outside 0 to 70, negatives included, so callers cannot tell an
			// unknown index from a name lookup that returned "".
			return "";
		}

		/// <summary>
		/// Returns a fixed integer code per field index, chosen by What from 0 to 4. The one
		/// exception is What 4 on rows whose What 1 is 1: it returns the current element count of
		/// that field's collection. Those rows are 1, 13, 22, 23, 35, 36, 47, 48 and 70.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			switch(index) {
				case 0:
					switch(What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 1:
					switch(What) {
						case 0: return 12;
						case 1: return 1;
						case 2: return 0;
						case 3: return 1;
						// Read at call time, so this needs F_Child to be set. Do_init_fields sets
						// it; New_nofields does not.
						case 4: return F_Child.Count;
					}
					break;
				case 2:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 3:
					switch(What) {
						case 0: return 9;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 4:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 5:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 6:
					switch(What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 7:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 8:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 9:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 10:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 11:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 12:
					switch(What) {
						case 0: return 134;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 13:
					switch(What) {
						case 0: return 134;
						case 1: return 1;
						case 2: return 0;
						case 3: return 0;
						case 4: return F_local_monitors.Count;
					}
					break;
				case 14:
					switch(What) {
						case 0: return 134;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 15:
					switch(What) {
						case 0: return 12;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 16:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 17:
					switch(What) {
						case 0: return 113;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 18:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 19:
					switch(What) {
						case 0: return 11;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 20:
					switch(What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 21:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 22:
					switch(What) {
						case 0: return 3;
						case 1: return 1;
						case 2: return 0;
						case 3: return 0;
						case 4: return F_columns.Count;
					}
					break;
				case 23:
					switch(What) {
						case 0: return 5;
						case 1: return 1;
						case 2: return 0;
						case 3: return 0;
						case 4: return F_aliases.Count;
					}
					break;
				case 24:
					switch(What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 25:
					switch(What) {
						case 0: return 21;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 26:
					switch(What) {
						case 0: return 21;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 27:
					switch(What) {
						case 0: return 122;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 28:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 29:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 30:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 31:
					switch(What) {
						case 0: return 119;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 32:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 33:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 34:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 35:
					switch(What) {
						case 0: return 12;
						case 1: return 1;
						case 2: return 0;
						case 3: return 0;
						case 4: return F_grayable.Count;
					}
					break;
				case 36:
					switch(What) {
						case 0: return 12;
						case 1: return 1;
						case 2: return 0;
						case 3: return 0;
						case 4: return F_can_hide.Count;
					}
					break;
				case 37:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 38:
					switch(What) {
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 39:
					switch(What) {
						case 0: return 119;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 40:
					switch(What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 41:
					switch(What) {
						case 0: return 58;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 42:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 43:
					switch(What) {
						case 0: return 120;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 44:
					switch(What) {
						case 0: return 11;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 45:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 46:
					switch(What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 47:
					switch(What) {
						case 0: return 5;
						case 1: return 1;
						case 2: return 1;
						case 3: return 1;
						// Inside this class DATA binds to its own static table, so rows 47, 48 and
						// 70 all report the same count.
						case 4: return DATA.Count;
					}
					break;
				case 48:
					switch(What) {
						case 0: return 5;
						case 1: return 1;
						case 2: return 1;
						case 3: return 1;
						case 4: return DATA.Count;
					}
					break;
				case 49:
					switch(What) {
						case 0: return 6;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 50:
					switch(What) {
						case 0: return 23;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 51:
					switch(What) {
						case 0: return 59;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 52:
					switch(What) {
						case 0: return 21;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 53:
					switch(What) {
						case 0: return 23;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 54:
					switch(What) {
						case 0: return 59;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 55:
					switch(What) {
						case 0: return 23;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 56:
					switch(What) {
						case 0: return 59;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 57:
					switch(What) {
						case 0: return 80;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 58:
					switch(What) {
						case 0: return 23;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 59:
					switch(What) {
						case 0: return 80;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 60:
					switch(What) {
						case 0: return 24;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 61:
					switch(What) {
						case 0: return 24;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 62:
					switch(What) {
						case 0: return 24;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 63:
					switch(What) {
						case 0: return 24;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 64:
					switch(What) {
						case 0: return 21;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 65:
					switch(What) {
						case 0: return 21;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 66:
					switch(What) {
						case 0: return 77;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 67:
					switch(What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 68:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 69:
					switch(What) {
						case 0: return 1;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 70:
					switch(What) {
						case 0: return 5;
						case 1: return 1;
						case 2: return 1;
						case 3: return 1;
						case 4: return DATA.Count;
					}
					break;
			}
			// Also the result for a known index with What outside 0 to 4, since each inner switch
			// breaks out to here.
			return 0;
		}

		#region Get_functions
		/// <summary>
		/// Only the seven string fields are served, and Index_in_array is not consulted. Any other
		/// index returns "", including non-string fields, which looks the same as an empty string
		/// field.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array) {
			switch(index) {
				case 0 : return F_Alias;
				case 6 : return F_local_caption;
				case 20 : return F_menu_alias;
				case 24 : return F_Current_column;
				case 40 : return F_Alias_current_event;
				case 46 : return F_Answer;
				case 67 : return F_Path;
			}
			return "";
		}
		#endregion Get_functions
		
		#region Set_functions
		/// <summary>
		/// One switch writes bool fields from both the inherited range and this class's own indexes
		/// 68 and 69. Index_in_array is not consulted.
		/// </summary>
		public override Boolean RTTI_object_set_bool(int index, Boolean Value, int Index_in_array) {
			switch(index) {
				case 4 : F_in_construct = Value; return true;
				case 7 : F_No_frame = Value; return true;
				case 8 : F_No_borders = Value; return true;
				case 9 : F_Custom_colors = Value; return true;
				case 16 : F_local_form_visible = Value; return true;
				case 18 : F_Closed = Value; return true;
				case 21 : F_tracking_menu_sel = Value; return true;
				case 29 : F_any_change_handling = Value; return true;
				case 32 : F_need_any_change = Value; return true;
				case 34 : F_any_change_while_suspended = Value; return true;
				case 37 : F_Can_stop_long_operation = Value; return true;
				case 42 : F_loaded_bounds = Value; return true;
				case 45 : F_Ready = Value; return true;
				case 68 : F_recoloring = Value; return true;
				case 69 : F_allow_short_class_name = Value; return true;
			}
			// An unlisted index leaves the object unchanged.
			return false;
		}
		/// <summary>
		/// Every case here is an inherited field, since this class declares no integer fields.
		/// </summary>
		public override Boolean RTTI_object_set_int(int index, Int32 Value, int Index_in_array) {
			switch(index) {
				case 2 : F_Handle = Value; return true;
				case 5 : F_local_window_handle = Value; return true;
				case 10 : F_Custom_foreground = Value; return true;
				case 11 : F_Custom_background = Value; return true;
				// The (Byte) cast keeps only the low 8 bits in C#'s default unchecked context. A
				// Value of 300 is stored as 44 and -1 as 255. Indexes 31, 39 and 43 behave the
				// same way.
				case 17 : F_reason_closing = (Byte) Value; return true;
				case 28 : F_count_sel_change = Value; return true;
				case 30 : F_level_event = Value; return true;
				case 31 : F_level_inc_on_event_kind = (Byte) Value; return true;
				case 33 : F_suspended_count = Value; return true;
				case 38 : F_In_long_operation = Value; return true;
				case 39 : F_Current_event = (Byte) Value; return true;
				case 43 : F_local_form_state = (Byte) Value; return true;
			}
			return false;
		}
		/// <summary>
		/// No field in the table is written as a real, so every call returns false.
		/// </summary>
		public override Boolean RTTI_object_set_real(int index, Double Value, int Index_in_array) {
			return false;
		}
		/// <summary>
		/// Like the bool and int setters, this returns true only when a field was
		/// written.
		/// </summary>
		public override Boolean RTTI_object_set_string(int index, String Value, int Index_in_array) {
			// Index 67 (F_Path) is the only field declared here that this switch handles. A null
			// Value is stored as given.
			switch(index) {
				case 0 : F_Alias = Value; return true;
				case 6 : F_local_caption = Value; return true;
				case 20 : F_menu_alias = Value; return true;
				case 24 : F_Current_column = Value; return true;
				case 40 : F_Alias_current_event = Value; return true;
				case 46 : F_Answer = Value; return true;
				case 67 : F_Path = Value; return true;
			}
			return false;
		}
		#endregion Set_functions

		/// <summary>
		/// Reads the inherited write field cast to this type, so the getter throws
		/// InvalidCastException if write holds an object of another type.
		/// </summary>
		public new C_Class_wizard Write { get { return (C_Class_wizard) write; } set { write = value; } } 
		/// <summary>
		/// Creates the links before setting Write and running field setup. The caller receives the
		/// hard link, not the object itself.
		/// </summary>
		public new static Ref_obj New() {
			C_Class_wizard Result;
			Result = new C_Class_wizard();
			// The hard link uses the Hl_normal kind here, whereas New_nofields uses Hl_write.
			Result.hard_link = new Ref_obj(Result, Ref_kind.Hl_normal);
			Result.weak_link = new Ref_obj(Result, Ref_kind.Hl_weak);
			Result.Write = Result;
			// Without this call, reference fields declared here stay null and only F_Path has a
			// value.
			Do_init_fields(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// Each object-typed field gets the hard link of its type's NONE instance, and each
		/// collection gets a new container; primitives get 0, false or "". This needs the NONE
		/// objects of C_Control, C_Screen, C_Form, C_Button and the other referenced classes to
		/// exist already, or these reads throw NullReferenceException.
		/// </summary>
		public new static void Do_init_fields(C_Class_wizard Result) {
			Result.F_Alias = "";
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
			// F_local_form_bounds and F_local_screen_rectangle each get their own St_rect from
			// New. The monitor list is given only the shared NONE rect's link.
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
			// This is the only bool field given true at creation; every other bool set here starts
			// false.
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
			// Own fields start on the NONE hard links of their declared control types, with F_Ide_
			// on C_Ide_al4's NONE link.
			Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
			Result.F_L_target = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Show_dir = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Select_dir = C_Button.NoneObj_C_Button.hard_link;
			Result.F_L_class = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Class_name = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_L_base = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Base_class = C_Edit.NoneObj_C_Edit.hard_link;
			Result.F_Usual_base = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_L_import = C_Label.NoneObj_C_Label.hard_link;
			Result.F_Import = C_Combo.NoneObj_C_Combo.hard_link;
			Result.F_Localize_str = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_String_functions = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_Construct = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_Generate_Main = C_Checkbox.NoneObj_C_Checkbox.hard_link;
			Result.F_Create = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel = C_Button.NoneObj_C_Button.hard_link;
			Result.F_ddir = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
			Result.F_Path = "";
			Result.F_recoloring = false;
			Result.F_allow_short_class_name = false;
		}
		/// <summary>
		/// Skips Do_init_fields, so the defaults above are not applied. Fields declared here, other
		/// than F_Path, keep CLR defaults. init_class_C_Class_wizard builds the NONE and dummy
		/// instances this way.
		/// </summary>
		public new static Ref_obj New_nofields() {
			C_Class_wizard Result;
			Result = new C_Class_wizard();
			// Uses the Hl_write link kind, unlike the Hl_normal link made by New.
			Result.hard_link = new Ref_obj(Result, Ref_kind.Hl_write);
			Result.weak_link = new Ref_obj(Result, Ref_kind.Hl_weak);
			Result.Write = Result;
			return Result.hard_link;
		}
		/// <summary>
		/// Builds through New so the fields are initialized, then calls Owned_by with owner before
		/// returning the hard link.
		/// </summary>
		public new static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj result;
			result = New(); result.Obj.Owned_by(owner); return result;
		}

		/// <summary>
		/// Must run before NONE_obj_instance or any code that reads NoneObj_C_Class_wizard or
		/// DummyObj_C_Class_wizard, since both are null until then.
		/// </summary>
		public new static void init_class_C_Class_wizard() {
			NoneObj_C_Class_wizard = (C_Class_wizard) New_nofields().Obj;
			// Sets the NONE instance's hard-link count to -1 and flags it with Is_NONE_object,
			// which no instance made by New carries.
			NoneObj_C_Class_wizard.hard_link.Count = -1;
			NoneObj_C_Class_wizard.Is_NONE_object = true;
			DummyObj_C_Class_wizard = (C_Class_wizard) New_nofields().Obj;
			// Points the NONE instance's write at the dummy. Assignments made through Write on the
			// shared NONE object then change the dummy, not the NONE object.
			NoneObj_C_Class_wizard.write = DummyObj_C_Class_wizard;
			// Replaces the Methods_C_Class_wizard object that the constructor set with Noneclass
			// objects on both instances.
			NoneObj_C_Class_wizard.DO = new Noneclass_C_Class_wizard(NoneObj_C_Class_wizard);
			DummyObj_C_Class_wizard.DO = new Noneclass_C_Class_wizard(DummyObj_C_Class_wizard);
		}
		/// <summary>
		/// Returns the base class's NONE object; NONE_obj_instance below returns this class's own.
		/// </summary>
		public override AL4_object NONE_base_obj() { return NoneObj_C_Dialog; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Class_wizard.hard_link; }
		/// <summary>
		/// Casts DO on each access. The constructor sets DO, and init_class_C_Class_wizard replaces
		/// it for the NONE and dummy instances.
		/// </summary>
		public new Methods_C_Class_wizard Do { get { return (Methods_C_Class_wizard) DO; } }
		#pragma warning restore 162   // Restore warning: Unreachable code detected
		#endregion AL4_Runtime_library

		/// <summary>
		/// Every construction path, New_nofields included, gets a method object bound to this
		/// instance.
		/// </summary>
		public C_Class_wizard() {
			DO = new Methods_C_Class_wizard(this);
		}
		
		#region IDE_interface
		/// <summary>
		/// Trims X_Class. If the first character is "{", it drops both the first and the last
		/// character without checking that the last one is "}". Then, if a "|" remains, it cuts the
		/// text at the first "|", using the position Find_str returns. A string with neither marker
		/// comes back only trimmed, so "  Foo  " gives "Foo".
		/// </summary>
		public static String M_extract_first_id( /* alias X_Class */ String X_Class) {
			String Result = "";
			Result = C_String_functions.M_Trim( /* alias X_Class */ X_Class);
			if ("{".Equals(AL4_system.Single_symbol(Result, 0))) {
				Result = AL4_system.Substring(Result, 1, Result.Length - 1 - 1);
			}
			if (Result.Contains("|")) {
				Result = AL4_system.Substring(Result, 0, AL4_system.Find_str(Result, "|") - 1);
			}
			return  Result;
		}
		
		/// <summary>
		/// Unlike M_extract_first_id, this strips the first and last characters unconditionally
		/// after trimming, so "{a|b}" becomes "a|b". It then passes the rest to M_Split with "|"
		/// and returns element 0 of the resulting list.
		/// </summary>
		public static String M_extract_file_name( /* alias X_C */ String X_C) {
			String Result = "";
			DynAStr L_DATA = new DynAStr();
			String File_name = "";
			try { 
				Result = C_String_functions.M_Trim( /* alias X_C */ X_C);
				Result = AL4_system.Substring(Result, 1, Result.Length - 1 - 1);
				// Empties L_DATA before M_Split fills it.
				L_DATA.Delete_range(0, int.MaxValue);
				C_String_functions.M_Split( /* alias L_DATA */ L_DATA, Result, "|"); 
				File_name = L_DATA.get_str(0);
				return  File_name;
			} finally {
				L_DATA.Clear();
			}
		}
		
		/// <summary>
		/// The first character must be a letter, or "_" when X_U is true, and every later character
		/// must be a letter, digit or "_". "_x1" passes with X_U true and fails with X_U false. A
		/// one-character string such as "A" passes without entering the loop.
		/// </summary>
		public static Boolean M_is_ident( /* alias X_S */ String X_S, /* alias X_U */ Boolean X_U) {
			Int32 I;
			Boolean Result = false;
			if ( ! M_is_letter(AL4_system.Single_symbol(X_S, 0))) {
				if ( ! ( X_U &&  "_".Equals(AL4_system.Single_symbol(X_S, 0)))) {
					return Result;
				}
			}
			// d1 becomes X_S.Length - 1 and is then incremented, so the loop visits indexes 1 up
			// to X_S.Length - 1.
			int d0 = /* alias 1 */ 1;
			int d1 = /* alias X_S.Length */ X_S.Length - 1; d1++;
			I = d0;
			for( ; I < d1; I++) {
				// Each character decrements the shared global_activity_counter. Once the counter
				// drops below zero, AL4_system.check_long_operation is called.
				if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) AL4_system.check_long_operation();
				if ( ! M_is_letter_digit_underline(AL4_system.Single_symbol(X_S, I))) {
					return Result;
				}
			}
			// Reached only when every checked character passed.
			Result = true;
			return Result;
		}
		
		/// <summary>
		/// A character counts as a letter when M_Ord gives 1280 or more, whatever kind of character
		/// it is, or when its M_Lower and M_Upper forms differ.
		/// </summary>
		public static Boolean M_is_letter( /* alias X_S */ String X_S) {
			Boolean Result = false;
			Result = C_String_functions.M_Ord( /* alias X_S */ X_S) >= 1280 || ! C_String_functions.M_Lower( /* alias X_S */ X_S).Equals(C_String_functions.M_Upper( /* alias X_S */ X_S));
			return Result;
		}
		
		public static Boolean M_is_letter_digit_underline( /* alias X_S */ String X_S) {
			Boolean Result = false;
			// String.Contains tests for a substring, so any single character among "0" to "9" and
			// "_" matches. An empty string or a run such as "12" would also match. Anything else
			// is decided by M_is_letter.
			Result = "01234567890_".Contains( /* alias X_S */ X_S) || M_is_letter( /* alias X_S */ X_S);
			return Result;
		}
		#endregion IDE_interface

		#region Localize_part
		/// <summary>
		/// A one-entry static table holding "". Rows 47, 48 and 70 of RTTI_object_info_field report
		/// its Count.
		/// </summary>
		public static FixAStr DATA = new FixAStr(new String[] {
			""
		});
		#endregion Localize_part

	
		#region AL4_non_instr_methods
		
		#pragma warning disable 162   // Disable warning: Unreachable code detected
		
		#pragma warning restore 162   // Restore warning: Unreachable code detected
		#endregion AL4_non_instr_methods

	} // C_Class_wizard
}
