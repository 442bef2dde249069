/*
 * A dialog class whose fields can be read and written by integer index through the RTTI methods,
 * which all share one numbering. Indexes 0 to 48 cover fields inherited from the base classes, and
 * 49 to 62 cover this class's controls, arrays and path string. New builds the object with its
 * hard and weak links, then Do_init_fields gives every field a starting value. New_nofields skips
 * that filling step, and New_owned adds an owner. init_class_C_Index_classes builds the shared
 * None and Dummy instances, and Do reaches the method object that the constructor creates.
 */
using System;
using AL4;

namespace AL4_project {
public class C_Index_classes : C_Dialog
{
public static int First_localize_item = 200;

/// <summary>
/// Stays null until init_class_C_Index_classes runs, so NONE_obj_instance throws
/// NullReferenceException if it is called before that.
/// </summary>
public static C_Index_classes NoneObj_C_Index_classes;

/// <summary>
/// Becomes the write target of NoneObj_C_Index_classes inside init_class_C_Index_classes.
/// </summary>
public static C_Index_classes DummyObj_C_Index_classes;

/// <summary>
/// Reported under RTTI index 49. Do_init_fields sets it to C_Label's None hard link rather than
/// null, and the other control references up to F_Dialog_dir follow the same pattern with their own
/// classes.
/// </summary>
public AL4.Ref_obj F_root_dir;

public AL4.Ref_obj F_Root_directory;

public AL4.Ref_obj F_Label_1;

public AL4.Ref_obj F_Browse_dir;

public AL4.Ref_obj F_Start_index;

public AL4.Ref_obj F_Cancel;

public AL4.Ref_obj F_Subdir;

public AL4.Ref_obj F_Dialog_dir;

/// <summary>
/// String array reported under RTTI index 58, whose What 4 query returns its Count.
/// </summary>
public AL4.DynAStr F_o;

public AL4.Ref_obj F_parse;

/// <summary>
/// Reported under RTTI index 60, and F_fun_found_1st under 61, each with its element count from
/// What 4.
/// </summary>
public AL4.DynAStr F_all_fun_names;

public AL4.DynAInt F_fun_found_1st;

public override int RTTI_object_type()
{
return 42;
}

/// <summary>
/// Must equal the number of names RTTI_object_field_name returns, cases 0 through 62. Adding a
/// field means raising this count and adding a case to every RTTI switch under the same index.
/// </summary>
public override int RTTI_object_field_count()
{
return 63;
}

/// <summary>
/// Any index outside 0 to 62 returns "". Indexes 47, 48 and 62 all return "DATA", so a name does
/// not identify a single index.
/// </summary>
public override string RTTI_object_field_name(int index)
{
switch(index)
{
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
return "root_dir";
case 50:
return "Root_directory";
case 51:
return "Label_1";
case 52:
return "Browse_dir";
case 53:
return "Start_index";
case 54:
return "Cancel";
case 55:
return "Subdir";
case 56:
return "Dialog_dir";
case 57:
return "Use_initial_path";
case 58:
return "o";
case 59:
return "parse";
case 60:
return "all_fun_names";
case 61:
return "fun_found_1st";
case 62:
return "DATA";
default:
return "";
} // switch //
}

/// <summary>
/// What 0 returns a fixed code per field. What 1 is 1 exactly for the entries whose What 4 returns
/// a Count, such as 1, 13, 22, 58 and 60. What 2 is 1 only for the three DATA entries, and What 3
/// is a per-field 0 or 1 flag. For example, index 58 with What 4 returns F_o.Count, and index 49
/// with What 4 returns 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
{
switch(index)
{
case 0:
switch(What)
{
case 0:
return 5;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 1:
switch(What)
{
case 0:
return 12;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
// Dereferences F_Child, so this query needs an object whose fields were filled by Do_init_fields.
return F_Child.Count  ;
} //switch//
break;

case 2:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 3:
switch(What)
{
case 0:
return 9;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 4:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 5:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 6:
switch(What)
{
case 0:
return 5;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 7:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 8:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 9:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 10:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 11:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 12:
switch(What)
{
case 0:
return 134;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 13:
switch(What)
{
case 0:
return 134;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_local_monitors.Count  ;
} //switch//
break;

case 14:
switch(What)
{
case 0:
return 134;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 15:
switch(What)
{
case 0:
return 12;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 16:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 17:
switch(What)
{
case 0:
return 113;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 18:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 19:
switch(What)
{
case 0:
return 11;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 20:
switch(What)
{
case 0:
return 5;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 21:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 22:
switch(What)
{
case 0:
return 3;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_columns.Count  ;
} //switch//
break;

case 23:
switch(What)
{
case 0:
return 5;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_aliases.Count  ;
} //switch//
break;

case 24:
switch(What)
{
case 0:
return 5;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 25:
switch(What)
{
case 0:
return 21;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 26:
switch(What)
{
case 0:
return 21;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 27:
switch(What)
{
case 0:
return 122;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 28:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 29:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 30:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 31:
switch(What)
{
case 0:
return 119;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 32:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 33:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 34:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 35:
switch(What)
{
case 0:
return 12;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_grayable.Count  ;
} //switch//
break;

case 36:
switch(What)
{
case 0:
return 12;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_can_hide.Count  ;
} //switch//
break;

case 37:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 38:
switch(What)
{
case 0:
return 3;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 39:
switch(What)
{
case 0:
return 119;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 40:
switch(What)
{
case 0:
return 5;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 41:
switch(What)
{
case 0:
return 58;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 42:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 43:
switch(What)
{
case 0:
return 120;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 44:
switch(What)
{
case 0:
return 11;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 45:
switch(What)
{
case 0:
return 1;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 46:
switch(What)
{
case 0:
return 5;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 47:
switch(What)
{
case 0:
return 5;
case 1:
return 1; 
case 2:
return 1; 
case 3:
return 1; 
case 4:
// The DATA entries at 47, 48 and 62 report the static DATA array, which every instance shares, so
// all three return the same count.
return DATA.Count  ;
} //switch//
break;

case 48:
switch(What)
{
case 0:
return 5;
case 1:
return 1; 
case 2:
return 1; 
case 3:
return 1; 
case 4:
return DATA.Count  ;
} //switch//
break;

case 49:
switch(What)
{
case 0:
return 23;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 50:
switch(What)
{
case 0:
return 59;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 51:
switch(What)
{
case 0:
return 23;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 52:
switch(What)
{
case 0:
return 21;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 53:
switch(What)
{
case 0:
return 21;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 54:
switch(What)
{
case 0:
return 21;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 55:
switch(What)
{
case 0:
return 24;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 56:
switch(What)
{
case 0:
return 77;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 57:
switch(What)
{
case 0:
return 5;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 1; 
case 4:
return 0  ;
} //switch//
break;

case 58:
switch(What)
{
case 0:
return 5;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_o.Count  ;
} //switch//
break;

case 59:
switch(What)
{
case 0:
return 79;
case 1:
return 0; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return 0  ;
} //switch//
break;

case 60:
switch(What)
{
case 0:
return 5;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_all_fun_names.Count  ;
} //switch//
break;

case 61:
switch(What)
{
case 0:
return 3;
case 1:
return 1; 
case 2:
return 0; 
case 3:
return 0; 
case 4:
return F_fun_found_1st.Count  ;
} //switch//
break;

case 62:
switch(What)
{
case 0:
return 5;
case 1:
return 1; 
case 2:
return 1; 
case 3:
return 1; 
case 4:
return DATA.Count  ;
} //switch//
break;

} //switch//
 // Reached when the index is outside 0 to 62, or when What is outside 0 to 4 for a known index.
 return 0;
}

/// <summary>
/// Only the seven string fields answer. Any other index, including in-range fields of another type,
/// gets "", which looks the same as an empty string field. Index_in_array is not read.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array)
{
switch(index)
{
case 0:
return F_Alias;
case 6:
return F_local_caption;
case 20:
return F_menu_alias;
case 24:
return F_Current_column;
case 40:
return F_Alias_current_event;
case 46:
return F_Answer;
case 57:
return F_Use_initial_path;
} //switch//
return "";
}

/// <summary>
/// Sets one of the thirteen bool fields and returns true. Any other index returns false and leaves
/// the object unchanged, and Index_in_array is ignored.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{
switch(index)
{
case 4:
F_in_construct = Value;
return true;

case 7:
F_No_frame = Value;
return true;

case 8:
F_No_borders = Value;
return true;

case 9:
F_Custom_colors = Value;
return true;

case 16:
F_local_form_visible = Value;
return true;

case 18:
F_Closed = Value;
return true;

case 21:
F_tracking_menu_sel = Value;
return true;

case 29:
F_any_change_handling = Value;
return true;

case 32:
F_need_any_change = Value;
return true;

case 34:
F_any_change_while_suspended = Value;
return true;

case 37:
F_Can_stop_long_operation = Value;
return true;

case 42:
F_loaded_bounds = Value;
return true;

case 45:
F_Ready = Value;
return true;

} //switch//
return false;
}

/// <summary>
/// Same contract as the bool setter, but for int fields. Indexes 17, 31, 39 and 43 store into byte
/// fields.
/// </summary>
public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
{
switch(index)
{
case 2:
F_Handle = Value;
return true;

case 5:
F_local_window_handle = Value;
return true;

case 10:
F_Custom_foreground = Value;
return true;

case 11:
F_Custom_background = Value;
return true;

case 17:
// In C#'s default unchecked context the cast keeps the low 8 bits, so 300 stores 44 and -1 stores
// 255. No range check happens, and the method still returns true.
F_reason_closing = (byte)Value;
return true;

case 28:
F_count_sel_change = Value;
return true;

case 30:
F_level_event = Value;
return true;

case 31:
F_level_inc_on_event_kind = (byte)Value;
return true;

case 33:
F_suspended_count = Value;
return true;

case 38:
F_In_long_operation = Value;
return true;

case 39:
F_Current_event = (byte)Value;
return true;

case 43:
F_local_form_state = (byte)Value;
return true;

} //switch//
return false;
}

/// <summary>
/// No index in this class's table maps to a real-valued field, so every call returns false.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{
switch(index)
{

} //switch//
return false;
}

/// <summary>
/// Returns true when an index names a string field and the field is assigned, false otherwise.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
{
switch(index)
{
case 0:
F_Alias = Value;
break;

case 6:
F_local_caption = Value;
break;

case 20:
F_menu_alias = Value;
break;

case 24:
F_Current_column = Value;
break;

case 40:
F_Alias_current_event = Value;
break;

case 46:
F_Answer = Value;
break;

case 57:
F_Use_initial_path = Value;
break;

// Exits early so that the shared return true below is reached only after an assignment.
default:
return false;
} //switch//
return true;
}

/// <summary>
/// Casts the base write field to this class. New points it at the object itself. For the None
/// instance it points at DummyObj_C_Index_classes, so writes made through None.Write change Dummy's
/// fields instead of None's. The cast throws if write holds another type.
/// </summary>
public C_Index_classes Write {
get {
return (C_Index_classes)write; 
} // get //
set {
write = value ;
} // set //
}

/// <summary>
/// Order matters here. The constructor creates the method object, then the two Ref_obj links are
/// built with flags 0 and 1, then Write points at itself, and only then are the fields filled.
/// Callers get back the hard link and reach the instance through its Obj.
/// </summary>
public static AL4.Ref_obj New()
{
C_Index_classes Result = new C_Index_classes();
Result.hard_link = new AL4.Ref_obj(Result,0); 
Result.weak_link = new AL4.Ref_obj(Result,1); 
Result.Write = Result;

// Reads the NoneObj statics of C_Control, C_Screen, C_Form, C_Button and other classes. If any of
// their init routines has not run yet, reading hard_link on null throws NullReferenceException.
Do_init_fields(Result);
return Result.hard_link;


}  //New//

/// <summary>
/// Gives every field a starting value. Strings become "", and numbers and flags become 0 or false.
/// Arrays are fresh and empty, and rectangles and key info are fresh structures. Object references
/// point at the matching class's None hard link, so later code can use them without null checks.
/// </summary>
public static void Do_init_fields(C_Index_classes Result)
{
Result.F_Alias = "";
Result.F_Child = (new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link));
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
Result.F_local_form_bounds = C_Geometry.St_rect.New();
Result.F_local_monitors = (new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link));
Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
Result.F_local_form_visible = false;
Result.F_reason_closing = 0;
Result.F_Closed = false;
Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
Result.F_menu_alias = "";
Result.F_tracking_menu_sel = false;
Result.F_columns = (new AL4.DynAInt());
Result.F_aliases = (new AL4.DynAStr());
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
Result.F_grayable = (new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link));
Result.F_can_hide = (new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link));
// The only bool field that starts as true.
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
Result.F_root_dir = C_Label.NoneObj_C_Label.hard_link;
Result.F_Root_directory = C_Edit.NoneObj_C_Edit.hard_link;
Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
Result.F_Browse_dir = C_Button.NoneObj_C_Button.hard_link;
Result.F_Start_index = C_Button.NoneObj_C_Button.hard_link;
Result.F_Cancel = C_Button.NoneObj_C_Button.hard_link;
Result.F_Subdir = C_Checkbox.NoneObj_C_Checkbox.hard_link;
Result.F_Dialog_dir = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
Result.F_Use_initial_path = "";
Result.F_o = (new AL4.DynAStr());
Result.F_parse = C_Text_parser.NoneObj_C_Text_parser.hard_link;
Result.F_all_fun_names = (new AL4.DynAStr());
Result.F_fun_found_1st = (new AL4.DynAInt());

}

/// <summary>
/// Differs from New in two ways: the hard link is built with flag 2, and Do_init_fields is skipped.
/// As a result, fields without declaration initializers, such as F_o, F_parse and the control
/// references, stay null, while F_Use_initial_path keeps its "" initializer. Because of this it
/// does not depend on other classes' None objects, which lets init_class_C_Index_classes call it.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
C_Index_classes Result = new C_Index_classes();
Result.hard_link = new AL4.Ref_obj(Result,2); 
Result.weak_link = new AL4.Ref_obj(Result,1); 
Result.Write = Result;

return Result.hard_link;
}

/// <summary>
/// The object is fully initialised through New before Owned_by attaches it to owner, and the hard
/// link is returned.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;
}

/// <summary>
/// A static array with one empty-string element, shared by all instances and reported by the three
/// DATA indexes.
/// </summary>
public static AL4.FixAStr DATA = new AL4.FixAStr(new String[]{"" });

/// <summary>
/// Has to run before anything uses NoneObj_C_Index_classes or DummyObj_C_Index_classes, including
/// NONE_obj_instance. Both instances are built with New_nofields, so their fields other than
/// F_Use_initial_path stay null.
/// </summary>
public static void init_class_C_Index_classes()
{
NoneObj_C_Index_classes = (C_Index_classes)New_nofields().Obj;
// Together with Is_NONE_object, this marks only the None instance. Dummy keeps the link values
// that New_nofields gave it.
NoneObj_C_Index_classes.hard_link.Count = -1;
NoneObj_C_Index_classes.Is_NONE_object = true;
DummyObj_C_Index_classes = (C_Index_classes)New_nofields().Obj;
NoneObj_C_Index_classes.write = DummyObj_C_Index_classes;
// Replaces the Methods_C_Index_classes object that the constructor installed, on both None and
// Dummy.
NoneObj_C_Index_classes.DO = new Noneclass_C_Index_classes(NoneObj_C_Index_classes);
DummyObj_C_Index_classes.DO = new Noneclass_C_Index_classes(DummyObj_C_Index_classes);
}

/// <summary>
/// Returns the base class C_Dialog's None instance, not this class's; NONE_obj_instance below
/// supplies this class's own.
/// </summary>
public override AL4.AL4_object NONE_base_obj()
{
return C_Dialog.NoneObj_C_Dialog;
}

public override AL4.Ref_obj NONE_obj_instance()
{
return NoneObj_C_Index_classes.hard_link;
}

/// <summary>
/// Gives typed access to the method object held in DO. The constructor creates that object for
/// ordinary instances.
/// </summary>
public Methods_C_Index_classes Do {
get {
return (Methods_C_Index_classes)DO; 
} // get //
}

/// <summary>
/// Because of its initializer, it is "" even on objects built with New_nofields. It is the string
/// behind RTTI index 57.
/// </summary>
public string F_Use_initial_path = "";

/// <summary>
/// New and New_nofields both go through this constructor, so each instance gets a method object
/// bound to itself before any link or field is set.
/// </summary>
public C_Index_classes()
{
DO = new Methods_C_Index_classes(this); 
}
} // end of class C_Index_classes //

} // end of namespace AL4_project //
