/*
 * Gives a project wizard dialog a table-driven field reflection layer and its construction
 * routines, on top of C_Dialog. Every field has a fixed index: the inherited ones come first
 * (0–46, with DATA entries at 47 and 48), and this class's own follow from 49 to 77. The RTTI_
 * methods switch on that index to report a name or type facts, read a string, or store a bool, int
 * or string. RTTI_object_field_count and every switch must stay in step, so a field added or moved
 * needs the same index in all of them. New builds a live object through Do_init_fields, while
 * init_class_C_Project_wizard builds the NONE and dummy objects with New_nofields.
 */
using AL4;
namespace AL4_project {
/// <summary>
/// The F_ fields used at indexes 0 to 46 and set in Do_init_fields are not declared in this class,
/// so they come from C_Dialog or its ancestors; this class adds the fields from F_Ide_ to
/// F_recoloring.
/// </summary>
public class C_Project_wizard : C_Dialog {
  // Type codes answered by RTTI_object_info_field (What 0): the simple types, else the type code of the field's class.
  enum RTTI_t { BOOL = 1, INT = 3, STRING = 5, OBJECT = 9, WEAK_OBJECT = 11, HARD_OBJECT = 12, BUTTON = 21, RETAIN_OBJECT = 23, HARD = 24,
    /// <summary>
    /// Only the enum names are used below, and their numbers are returned unchanged as What 0
    /// answers, so changing one changes what every caller of RTTI_object_info_field sees for fields
    /// of that kind.
    /// </summary>
    LONG_OPERATION = 58, OBJECT_POINTER = 59, LINK = 6, COMPONENT = 78, BYTE = 113, LEVEL_INC_ON_EVENT_KIND = 119, FORM_STATE = 120, A_OBJECT = 122, STRUCT = 134 }
  /// <summary>
  /// The new modifier hides the base class's static of the same name: code naming
  /// C_Project_wizard.First_localize_item reads 245, while code reaching it through the base type
  /// reads the base's own value.
  /// </summary>
  new public static int First_localize_item = 245;
  /// <summary>
  /// Set only by init_class_C_Project_wizard and null until then; NONE_obj_instance reads its
  /// hard_link, so calling that first throws a NullReferenceException.
  /// </summary>
  public static C_Project_wizard NoneObj_C_Project_wizard;
  /// <summary>
  /// Also built by init_class_C_Project_wizard; the NONE object's write field points at it, so
  /// anything written through NoneObj_C_Project_wizard.Write lands on this object instead of the
  /// NONE object.
  /// </summary>
  public static C_Project_wizard DummyObj_C_Project_wizard;
  /// <summary>
  /// Casts the untyped DO to this class's method set. The constructor fills DO with a
  /// Methods_C_Project_wizard, and init_class_C_Project_wizard replaces it with a
  /// Noneclass_C_Project_wizard on the NONE and dummy objects.
  /// </summary>
  public Methods_C_Project_wizard Do { get {
    return (Methods_C_Project_wizard)DO;
    }
  }
  /// <summary>
  /// Each Ref_obj field below starts, through Do_init_fields, as the hard_link of its class's NONE
  /// object rather than null, and is reported from RTTI index 49 onward in declaration order.
  /// </summary>
  public Ref_obj F_Ide_;
  public Ref_obj F_L_main_class;
  public Ref_obj F_Main_class;
  public Ref_obj F_Select_class;
  /// <summary>
  /// Labels (L_main_class, L_project_name, L_target, L_prefix_cmd) report type code RETAIN_OBJECT,
  /// and the edits that follow each of them report OBJECT_POINTER.
  /// </summary>
  public Ref_obj F_L_project_name;
  public Ref_obj F_Project_name;
  public Ref_obj F_L_target;
  public Ref_obj F_Prefix_dest;
  /// <summary>
  /// The ten checkbox links from F_Visual to F_Interpreter_Charp, indexes 57 to 66, all report type
  /// code HARD, as does F_Common_options at 72.
  /// </summary>
  public Ref_obj F_Visual;
  public Ref_obj F_C_Sharp;
  public Ref_obj F_Cpp_GCC;
  public Ref_obj F_Cpp_GCC_Linux;
  public Ref_obj F_Delphi_KOL;
  public Ref_obj F_Delphi_VCL;
  public Ref_obj F_Free_pascal;
  public Ref_obj F_Free_Pascal_Linux;
  public Ref_obj F_Android_Java;
  public Ref_obj F_Interpreter_Charp;
  /// <summary>
  /// Create (67) and Cancel (68) report BUTTON, like Select_class (52) and the inherited
  /// Default_button and Cancel_button.
  /// </summary>
  public Ref_obj F_Create;
  public Ref_obj F_Cancel;
  /// <summary>
  /// Index 69, the only string field this class adds; it is read by RTTI_object_get_string and
  /// written by RTTI_object_set_string. The initialiser gives it "" even on New_nofields objects,
  /// which skip Do_init_fields.
  /// </summary>
  public string F_Result_path = "";
  public Ref_obj F_L_prefix_cmd;
  public Ref_obj F_Prefix_cmd;
  public Ref_obj F_Common_options;
  /// <summary>
  /// Index 73, the only field reporting type code COMPONENT; it starts as the NONE C_Dialog_file
  /// link.
  /// </summary>
  public Ref_obj F_fd;
  /// <summary>
  /// Indexes 74 and 75 are plain ints. RTTI_object_set_int stores any int value into them without a
  /// range test, and Do_init_fields zeroes them.
  /// </summary>
  public int F_count_targets;
  public int F_count_succ;
  /// <summary>
  /// Index 76, the last bool accepted by RTTI_object_set_bool.
  /// </summary>
  public bool F_recoloring;
  /// <summary>
  /// Static, so one FixAStr is shared by all instances; indexes 47, 48 and 77 all carry the name
  /// DATA and report DATA.Count as their What 4 answer.
  /// </summary>
  public static FixAStr DATA = new FixAStr(new string[] {
 "" });
  /// <summary>
  /// A constant type code for this class, returned without reading any field.
  /// </summary>
  public override int RTTI_object_type() { return 50; }
  /// <summary>
  /// Must be one more than the highest index answered by RTTI_object_field_name, so 78 covers 0 to
  /// 77; a caller looping from 0 to this count minus one visits every case of each switch below.
  /// </summary>
  public override int RTTI_object_field_count() { return 78; }
  /// <summary>
  /// Maps an index to a field name with a flat switch, and default gives "" for any index outside
  /// 0–77, negative ones included. Three indexes (47, 48, 77) return the same name, so a name does
  /// not pick out a single index.
  /// </summary>
  public override string RTTI_object_field_name(int index) { 
    switch (index) {
      // Indexes 0 to 46 name inherited fields in the same order used by every other switch in this
      // class.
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
      // From here on, the names are this class's own fields in declaration order, ending with DATA
      // at 77.
      case 49: return "Ide_";
      case 50: return "L_main_class";
      case 51: return "Main_class";
      case 52: return "Select_class";
      case 53: return "L_project_name";
      case 54: return "Project_name";
      case 55: return "L_target";
      case 56: return "Prefix_dest";
      case 57: return "Visual";
      case 58: return "C_Sharp";
      case 59: return "Cpp_GCC";
      case 60: return "Cpp_GCC_Linux";
      case 61: return "Delphi_KOL";
      case 62: return "Delphi_VCL";
      case 63: return "Free_pascal";
      case 64: return "Free_Pascal_Linux";
      case 65: return "Android_Java";
      case 66: return "Interpreter_Charp";
      case 67: return "Create";
      case 68: return "Cancel";
      case 69: return "Result_path";
      case 70: return "L_prefix_cmd";
      case 71: return "Prefix_cmd";
      case 72: return "Common_options";
      case 73: return "fd";
      case 74: return "count_targets";
      case 75: return "count_succ";
      case 76: return "recoloring";
      case 77: return "DATA";
      default: return "";
    }
  }
  /// <summary>
  /// Answers one fact (What) about one field. What 0 is the RTTI_t code. What 1 is 1 exactly for
  /// the collections (Child, local_monitors, columns, aliases, grayable, can_hide and the three
  /// DATA entries), and What 4 then gives that collection's current Count. What 2 is 1 only for the
  /// static DATA entries. A What outside 0–4 breaks out of the inner switch and, like an unknown
  /// index, ends at the final return 0.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) { 
    switch (index) {
      // Example: (0, 0) returns (int)RTTI_t.STRING, which is 5, and (0, 4) returns 0 because Alias
      // holds a single value, not a collection.
      case 0: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // What 4 reads F_Child.Count at call time, so the answer follows children being added or
      // removed and is 0 when there are none; Do_init_fields is what creates F_Child.
      case 1: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD_OBJECT;
          case 1: return 1;
          case 2: return 0;
          case 3: return 1;
          case 4: return F_Child.Count;
        }
        break;
      case 2: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // Screen_ reports OBJECT and starts as the NONE C_Screen link.
      case 3: 
        switch (What) {
          case 0: return (int)RTTI_t.OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 4: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 5: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 6: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 7: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 8: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 9: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 10: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 11: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // Indexes 12 to 14 report STRUCT and hold St_rect values built by Do_init_fields; only
      // local_monitors (13) is a collection of them.
      case 12: 
        switch (What) {
          case 0: return (int)RTTI_t.STRUCT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 13: 
        switch (What) {
          case 0: return (int)RTTI_t.STRUCT;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_local_monitors.Count;
        }
        break;
      case 14: 
        switch (What) {
          case 0: return (int)RTTI_t.STRUCT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      // sender_ reports HARD_OBJECT like Child, but What 1 is 0 here because it is a single link,
      // not a collection.
      case 15: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 16: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 17: 
        switch (What) {
          case 0: return (int)RTTI_t.BYTE;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 18: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // current_modal_dialog_ here and parent_form_ at 44 are the only fields reporting
      // WEAK_OBJECT.
      case 19: 
        switch (What) {
          case 0: return (int)RTTI_t.WEAK_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 20: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 21: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      // columns holds ints and aliases holds strings, each sized by What 4. Neither can be set by
      // index: RTTI_object_set_int and RTTI_object_set_string return false for 22 and 23.
      case 22: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_columns.Count;
        }
        break;
      case 23: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_aliases.Count;
        }
        break;
      case 24: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 25: 
        switch (What) {
          case 0: return (int)RTTI_t.BUTTON;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 26: 
        switch (What) {
          case 0: return (int)RTTI_t.BUTTON;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // Key reports A_OBJECT; Do_init_fields gives it its own St_key_info.
      case 27: 
        switch (What) {
          case 0: return (int)RTTI_t.A_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 28: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 29: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 30: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      // level_inc_on_event_kind (31) and Current_event (39) share this code, and
      // RTTI_object_set_int stores both as bytes.
      case 31: 
        switch (What) {
          case 0: return (int)RTTI_t.LEVEL_INC_ON_EVENT_KIND;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 32: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 33: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 34: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      // grayable and can_hide are collections of control links, built by Do_init_fields with the
      // NONE C_Control hard link passed to their constructors.
      case 35: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD_OBJECT;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_grayable.Count;
        }
        break;
      case 36: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD_OBJECT;
          case 1: return 1;
          case 2: return 0;
          case 3: return 0;
          case 4: return F_can_hide.Count;
        }
        break;
      case 37: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 38: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 39: 
        switch (What) {
          case 0: return (int)RTTI_t.LEVEL_INC_ON_EVENT_KIND;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 40: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // long_operation_ reports LONG_OPERATION and starts as the NONE C_Long_operation link.
      case 41: 
        switch (What) {
          case 0: return (int)RTTI_t.LONG_OPERATION;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 42: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      // local_form_state reports FORM_STATE and is stored as a byte by RTTI_object_set_int.
      case 43: 
        switch (What) {
          case 0: return (int)RTTI_t.FORM_STATE;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 44: 
        switch (What) {
          case 0: return (int)RTTI_t.WEAK_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 45: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 46: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // Indexes 47 and 48 answer exactly as 77 does: a string collection whose What 2 is 1 and
      // whose What 4 is the shared static DATA.Count.
      case 47: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        }
        break;
      case 48: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        }
        break;
      // This is the first of this class's own fields. Ide_ reports LINK; after it, labels report
      // RETAIN_OBJECT, edits OBJECT_POINTER, buttons BUTTON and checkboxes HARD.
      case 49: 
        switch (What) {
          case 0: return (int)RTTI_t.LINK;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 50: 
        switch (What) {
          case 0: return (int)RTTI_t.RETAIN_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 51: 
        switch (What) {
          case 0: return (int)RTTI_t.OBJECT_POINTER;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 52: 
        switch (What) {
          case 0: return (int)RTTI_t.BUTTON;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 53: 
        switch (What) {
          case 0: return (int)RTTI_t.RETAIN_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 54: 
        switch (What) {
          case 0: return (int)RTTI_t.OBJECT_POINTER;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 55: 
        switch (What) {
          case 0: return (int)RTTI_t.RETAIN_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 56: 
        switch (What) {
          case 0: return (int)RTTI_t.OBJECT_POINTER;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 57: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 58: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 59: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 60: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 61: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 62: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 63: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 64: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 65: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 66: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 67: 
        switch (What) {
          case 0: return (int)RTTI_t.BUTTON;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 68: 
        switch (What) {
          case 0: return (int)RTTI_t.BUTTON;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 69: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 70: 
        switch (What) {
          case 0: return (int)RTTI_t.RETAIN_OBJECT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 71: 
        switch (What) {
          case 0: return (int)RTTI_t.OBJECT_POINTER;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      case 72: 
        switch (What) {
          case 0: return (int)RTTI_t.HARD;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        }
        break;
      // From fd through 76, What 3 is 0, while every own field before it answers 1.
      case 73: 
        switch (What) {
          case 0: return (int)RTTI_t.COMPONENT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 74: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 75: 
        switch (What) {
          case 0: return (int)RTTI_t.INT;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      case 76: 
        switch (What) {
          case 0: return (int)RTTI_t.BOOL;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        }
        break;
      // Same answers as indexes 47 and 48.
      case 77: 
        switch (What) {
          case 0: return (int)RTTI_t.STRING;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        }
        break;
    }
    // Reached for an index outside 0–77 or a What outside 0–4, so a 0 here cannot be told apart
    // from a field whose answer really is 0.
    return 0;
  }
  /// <summary>
  /// Returns the value only for the seven string fields (0, 6, 20, 24, 40, 46, 69) and "" for every
  /// other index, so an empty result alone doesn't show whether the index is a string field; What 0
  /// from RTTI_object_info_field settles that. Index_in_array is not read, so the string
  /// collections at 23, 47, 48 and 77 give "" whatever element is asked for.
  /// </summary>
  public override string RTTI_object_get_string(int index, int Index_in_array) { 
    switch (index) {
      case 0: return F_Alias;
      case 1: return "";
      case 2: return "";
      case 3: return "";
      case 4: return "";
      case 5: return "";
      case 6: return F_local_caption;
      case 7: return "";
      case 8: return "";
      case 9: return "";
      case 10: return "";
      case 11: return "";
      case 12: return "";
      case 13: return "";
      case 14: return "";
      case 15: return "";
      case 16: return "";
      case 17: return "";
      case 18: return "";
      case 19: return "";
      case 20: return F_menu_alias;
      case 21: return "";
      case 22: return "";
      case 23: return "";
      case 24: return F_Current_column;
      case 25: return "";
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
      case 40: return F_Alias_current_event;
      case 41: return "";
      case 42: return "";
      case 43: return "";
      case 44: return "";
      case 45: return "";
      case 46: return F_Answer;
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
      case 64: return "";
      case 65: return "";
      case 66: return "";
      case 67: return "";
      case 68: return "";
      // Result_path is the only field of this class whose value is returned here.
      case 69: return F_Result_path;
      case 70: return "";
      case 71: return "";
      case 72: return "";
      case 73: return "";
      case 74: return "";
      case 75: return "";
      case 76: return "";
      case 77: return "";
      default: return "";
    }
  }
  /// <summary>
  /// Stores Value and returns true for the fourteen bool fields (4, 7, 8, 9, 16, 18, 21, 29, 32,
  /// 34, 37, 42, 45, 76). Every other index, known or not, returns false and leaves the object
  /// untouched, so false marks a field that can't take a bool. Index_in_array is not read.
  /// </summary>
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { 
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: 
        F_in_construct = Value;
        return true;
      case 5: return false;
      case 6: return false;
      case 7: 
        F_No_frame = Value;
        return true;
      case 8: 
        F_No_borders = Value;
        return true;
      case 9: 
        F_Custom_colors = Value;
        return true;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: 
        F_local_form_visible = Value;
        return true;
      case 17: return false;
      case 18: 
        F_Closed = Value;
        return true;
      case 19: return false;
      case 20: return false;
      case 21: 
        F_tracking_menu_sel = Value;
        return true;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: return false;
      case 29: 
        F_any_change_handling = Value;
        return true;
      case 30: return false;
      case 31: return false;
      case 32: 
        F_need_any_change = Value;
        return true;
      case 33: return false;
      case 34: 
        F_any_change_while_suspended = Value;
        return true;
      case 35: return false;
      case 36: return false;
      // Can_stop_long_operation is the one bool that Do_init_fields starts at true; a call here
      // overrides that start value.
      case 37: 
        F_Can_stop_long_operation = Value;
        return true;
      case 38: return false;
      case 39: return false;
      case 40: return false;
      case 41: return false;
      case 42: 
        F_loaded_bounds = Value;
        return true;
      case 43: return false;
      case 44: return false;
      case 45: 
        F_Ready = Value;
        return true;
      case 46: return false;
      case 47: return false;
      case 48: return false;
      case 49: return false;
      case 50: return false;
      case 51: return false;
      case 52: return false;
      case 53: return false;
      case 54: return false;
      case 55: return false;
      case 56: return false;
      case 57: return false;
      case 58: return false;
      case 59: return false;
      case 60: return false;
      case 61: return false;
      case 62: return false;
      case 63: return false;
      case 64: return false;
      case 65: return false;
      case 66: return false;
      case 67: return false;
      case 68: return false;
      case 69: return false;
      case 70: return false;
      case 71: return false;
      case 72: return false;
      case 73: return false;
      case 74: return false;
      case 75: return false;
      case 76: 
        F_recoloring = Value;
        return true;
      case 77: return false;
      default: return false;
    }
  }
  /// <summary>
  /// Stores Value and returns true for the fourteen int-like fields; other indexes return false and
  /// change nothing. Four targets are bytes (17, 31, 39, 43): in the default unchecked context the
  /// cast keeps only the low 8 bits, so 300 is stored as 44 and -1 as 255, and the call still
  /// returns true.
  /// </summary>
  public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) { 
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: 
        F_Handle = Value;
        return true;
      case 3: return false;
      case 4: return false;
      case 5: 
        F_local_window_handle = Value;
        return true;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: 
        F_Custom_foreground = Value;
        return true;
      case 11: 
        F_Custom_background = Value;
        return true;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: 
        F_reason_closing = (byte)Value;
        return true;
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: 
        F_count_sel_change = Value;
        return true;
      case 29: return false;
      case 30: 
        F_level_event = Value;
        return true;
      case 31: 
        F_level_inc_on_event_kind = (byte)Value;
        return true;
      case 32: return false;
      case 33: 
        F_suspended_count = Value;
        return true;
      case 34: return false;
      case 35: return false;
      case 36: return false;
      case 37: return false;
      // In_long_operation is an int, not a bool, so it is set here, while Can_stop_long_operation
      // at 37 goes through RTTI_object_set_bool.
      case 38: 
        F_In_long_operation = Value;
        return true;
      case 39: 
        F_Current_event = (byte)Value;
        return true;
      case 40: return false;
      case 41: return false;
      case 42: return false;
      case 43: 
        F_local_form_state = (byte)Value;
        return true;
      case 44: return false;
      case 45: return false;
      case 46: return false;
      case 47: return false;
      case 48: return false;
      case 49: return false;
      case 50: return false;
      case 51: return false;
      case 52: return false;
      case 53: return false;
      case 54: return false;
      case 55: return false;
      case 56: return false;
      case 57: return false;
      case 58: return false;
      case 59: return false;
      case 60: return false;
      case 61: return false;
      case 62: return false;
      case 63: return false;
      case 64: return false;
      case 65: return false;
      case 66: return false;
      case 67: return false;
      case 68: return false;
      case 69: return false;
      case 70: return false;
      case 71: return false;
      case 72: return false;
      case 73: return false;
      case 74: 
        F_count_targets = Value;
        return true;
      case 75: 
        F_count_succ = Value;
        return true;
      case 76: return false;
      case 77: return false;
      default: return false;
    }
  }
  /// <summary>
  /// No field of this object takes a real value: every index, unknown ones included, returns false
  /// and nothing is stored.
  /// </summary>
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { 
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: return false;
      case 29: return false;
      case 30: return false;
      case 31: return false;
      case 32: return false;
      case 33: return false;
      case 34: return false;
      case 35: return false;
      case 36: return false;
      case 37: return false;
      case 38: return false;
      case 39: return false;
      case 40: return false;
      case 41: return false;
      case 42: return false;
      case 43: return false;
      case 44: return false;
      case 45: return false;
      case 46: return false;
      case 47: return false;
      case 48: return false;
      case 49: return false;
      case 50: return false;
      case 51: return false;
      case 52: return false;
      case 53: return false;
      case 54: return false;
      case 55: return false;
      case 56: return false;
      case 57: return false;
      case 58: return false;
      case 59: return false;
      case 60: return false;
      case 61: return false;
      case 62: return false;
      case 63: return false;
      case 64: return false;
      case 65: return false;
      case 66: return false;
      case 67: return false;
      case 68: return false;
      case 69: return false;
      case 70: return false;
      case 71: return false;
      case 72: return false;
      case 73: return false;
      case 74: return false;
      case 75: return false;
      case 76: return false;
      case 77: return false;
      default: return false;
    }
  }
  /// <summary>
  /// Unlike the other setters, the seven accepted cases (0, 6, 20, 24, 40, 46, 69) break to the
  /// shared return true at the end, while every other index returns false at once. Value is stored
  /// as given, so a null is kept and later returned by RTTI_object_get_string for that index.
  /// </summary>
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { 
    switch (index) {
      case 0: 
        F_Alias = Value;
        break;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: 
        F_local_caption = Value;
        break;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: return false;
      case 19: return false;
      case 20: 
        F_menu_alias = Value;
        break;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: 
        F_Current_column = Value;
        break;
      case 25: return false;
      case 26: return false;
      case 27: return false;
      case 28: return false;
      case 29: return false;
      case 30: return false;
      case 31: return false;
      case 32: return false;
      case 33: return false;
      case 34: return false;
      case 35: return false;
      case 36: return false;
      case 37: return false;
      case 38: return false;
      case 39: return false;
      case 40: 
        F_Alias_current_event = Value;
        break;
      case 41: return false;
      case 42: return false;
      case 43: return false;
      case 44: return false;
      case 45: return false;
      case 46: 
        F_Answer = Value;
        break;
      case 47: return false;
      case 48: return false;
      case 49: return false;
      case 50: return false;
      case 51: return false;
      case 52: return false;
      case 53: return false;
      case 54: return false;
      case 55: return false;
      case 56: return false;
      case 57: return false;
      case 58: return false;
      case 59: return false;
      case 60: return false;
      case 61: return false;
      case 62: return false;
      case 63: return false;
      case 64: return false;
      case 65: return false;
      case 66: return false;
      case 67: return false;
      case 68: return false;
      case 69: 
        F_Result_path = Value;
        break;
      case 70: return false;
      case 71: return false;
      case 72: return false;
      case 73: return false;
      case 74: return false;
      case 75: return false;
      case 76: return false;
      case 77: return false;
      default: return false;
    }
    // Only the cases that broke out of the switch reach this line, so a new string field needs a
    // case that breaks, not one that returns.
    return true;
  }
  /// <summary>
  /// The new modifier hides the base's Write and types it for this class. The getter casts the
  /// shared write field, which New and New_nofields point at the object itself, and which
  /// init_class_C_Project_wizard points at the dummy on the NONE object.
  /// </summary>
  public new C_Project_wizard Write { get {
    return (C_Project_wizard)write;
    } 
    set {
      write = value;
    }
  }
  /// <summary>
  /// Creates a live object. The constructor sets DO, the hard and weak Ref_obj links are built with
  /// codes 0 and 1, Write refers to the object itself, and Do_init_fields gives every field its
  /// start value. The caller gets the hard link and reaches the object through its Obj.
  /// </summary>
  public static Ref_obj New() {
    C_Project_wizard Result = new C_Project_wizard();
    Result.hard_link    = new Ref_obj(Result, 0);
    Result.weak_link    = new Ref_obj(Result, 1);
    Result.Write        = Result;
    // Do_init_fields reads the NONE objects of C_Control, C_Screen, C_Geometry.St_rect, C_Form,
    // C_Button, C_Long_operation, C_Ide_al4, C_Label, C_Edit, C_Checkbox and C_Dialog_file. Those
    // statics must already be set, or the hard_link reads throw NullReferenceException.
    Do_init_fields(Result);
    return Result.hard_link;
  }
  /// <summary>
  /// Sets every field, inherited and own, to its start value. Strings become "", numbers 0, and
  /// bools false except Can_stop_long_operation. Each object link becomes the hard_link of that
  /// class's NONE object, and each collection or St_ value becomes a freshly built instance, so no
  /// two objects share them. Being public and static, it can also be run on an existing object,
  /// which then gets newly built collections in place of its old ones.
  /// </summary>
  public static void Do_init_fields(C_Project_wizard Result) {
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
    // Key gets its own St_key_info from St_key_info.New(), whereas the links share their class's
    // NONE object.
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
    // This class's own fields start here, in the same order as RTTI indexes 49 to 76.
    Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
    Result.F_L_main_class = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Main_class = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_Select_class = C_Button.NoneObj_C_Button.hard_link;
    Result.F_L_project_name = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Project_name = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_L_target = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Prefix_dest = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_Visual = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_C_Sharp = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Cpp_GCC = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Cpp_GCC_Linux = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Delphi_KOL = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Delphi_VCL = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Free_pascal = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Free_Pascal_Linux = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Android_Java = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Interpreter_Charp = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_Create = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Cancel = C_Button.NoneObj_C_Button.hard_link;
    Result.F_Result_path = "";
    Result.F_L_prefix_cmd = C_Label.NoneObj_C_Label.hard_link;
    Result.F_Prefix_cmd = C_Edit.NoneObj_C_Edit.hard_link;
    Result.F_Common_options = C_Checkbox.NoneObj_C_Checkbox.hard_link;
    Result.F_fd = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
    Result.F_count_targets = 0;
    Result.F_count_succ = 0;
    Result.F_recoloring = false;
  }
  /// <summary>
  /// Builds an object without running Do_init_fields, so this class's Ref_obj fields stay null and
  /// its ints and bools keep their C# defaults; only F_Result_path has a value, from its
  /// initialiser. The hard link is built with 2 instead of New's 0. Because it reads no other
  /// class's NONE object, init_class_C_Project_wizard can use it to build its objects.
  /// </summary>
  public static Ref_obj New_nofields() {
    C_Project_wizard Result = new C_Project_wizard();
    Result.hard_link    = new Ref_obj(Result, 2);
    Result.weak_link    = new Ref_obj(Result, 1);
    Result.Write        = Result;
    return Result.hard_link;
  }
  /// <summary>
  /// Builds a fully initialised object through New, then calls Owned_by with owner on it before
  /// returning the same hard link.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner) {
    Ref_obj Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
  }
  /// <summary>
  /// Creates the NONE object and the dummy. The NONE object's hard link Count is set to -1, it is
  /// flagged Is_NONE_object, and its write field is pointed at the dummy. Both then get a
  /// Noneclass_C_Project_wizard as DO in place of the Methods_C_Project_wizard the constructor gave
  /// them. The dummy is created before the NONE object's write is assigned, since that assignment
  /// reads DummyObj_C_Project_wizard.
  /// </summary>
  public static void init_class_C_Project_wizard() {
    NoneObj_C_Project_wizard = (C_Project_wizard)New_nofields().Obj;
    NoneObj_C_Project_wizard.hard_link.Count = -1;
    NoneObj_C_Project_wizard.Is_NONE_object  = true;
    DummyObj_C_Project_wizard = (C_Project_wizard)New_nofields().Obj;
    NoneObj_C_Project_wizard.write = DummyObj_C_Project_wizard;
    NoneObj_C_Project_wizard.DO    = new Noneclass_C_Project_wizard(NoneObj_C_Project_wizard);
    DummyObj_C_Project_wizard.DO   = new Noneclass_C_Project_wizard(DummyObj_C_Project_wizard);
  }
  /// <summary>
  /// Gives the NONE object of the base class C_Dialog, typed as AL4_object, not this class's own
  /// NONE object.
  /// </summary>
  public override AL4_object NONE_base_obj() { return NoneObj_C_Dialog; }
  /// <summary>
  /// Throws NullReferenceException until init_class_C_Project_wizard has run, because
  /// NoneObj_C_Project_wizard is null before that.
  /// </summary>
  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Project_wizard.hard_link; }
  /// <summary>
  /// Both New and New_nofields run this constructor, so DO holds a method set before any link or
  /// field is assigned.
  /// </summary>
  public C_Project_wizard() {
    DO            = new Methods_C_Project_wizard(this);
  }
}
}
