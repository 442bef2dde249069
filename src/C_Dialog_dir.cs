/*
 * Defines a control that stores a title, an initial path and a chosen path, and exposes all 26 of
 * its fields through index-based accessors. New builds an instance: it creates the hard and weak
 * links, points Write at the object itself, and gives every field its base value. M_New_dialog_dir
 * builds on New by linking a form and an alias and then running CONSTRUCT. init_class_C_Dialog_dir
 * must run first, because M_New_dialog_dir starts from the None instance's hard link. Every RTTI
 * method switches on the same field index, from 0 to 25.
 */
using AL4;

namespace AL4_project {

// Class C_Dialog_dir
public class C_Dialog_dir : C_Control {
  public static int First_localize_item = 0;

  /// <summary>
  /// This is the shared placeholder built by init_class_C_Dialog_dir. Its hard link's Count is -1
  /// and Is_NONE_object is true. Its write reference points at DummyObj_C_Dialog_dir, so writes
  /// made through it land on the dummy.
  /// </summary>
  public static C_Dialog_dir NoneObj_C_Dialog_dir;  // Static object of this class
  /// <summary>
  /// This is the target of NoneObj's write reference. Like NoneObj, it is built without
  /// Do_init_fields and gets a Noneclass_C_Dialog_dir as its Do object.
  /// </summary>
  public static C_Dialog_dir DummyObj_C_Dialog_dir; // Static object of this class

  // Methods of class C_Dialog_dir
    // Method M_New_dialog_dir
    public static Ref_obj M_New_dialog_dir(Ref_obj X_F,string X_A)
    {
      // Result starts as the None instance's hard link, so this line throws NullReferenceException
      // if init_class_C_Dialog_dir has not run. Result is then passed by ref to Object_assign_hard
      // together with a newly created object.
      Ref_obj Result = NoneObj_C_Dialog_dir.hard_link;
      AL4_object.Object_assign_hard(ref Result,C_Dialog_dir.New().Obj);
      // Fields are written through Obj.write. New pointed Write at the object itself, so these
      // writes land on the new object. The form is stored with a weak assignment, and CONSTRUCT
      // runs only after both the form and the alias are set.
      AL4_object.Object_assign_weak(ref ((C_Dialog_dir)Result.Obj.write).F_Form_,X_F.Obj);
      ((C_Dialog_dir)Result.Obj.write).F_Alias = X_A;
      ((C_Control)Result.Obj).Do.CONSTRUCT();
      return Result;

    }

  /// <summary>
  /// This is one static list shared by all instances. RTTI_object_info_field reports its Count for
  /// indices 21 and 25, both of which are named DATA.
  /// </summary>
  public static FixAStr DATA = new FixAStr(new string[] {""});
  // End of class variables and constants

  public string F_Title = "";

  /// <summary>
  /// Title, Initial_path and Path are RTTI indices 22, 23 and 24. Their declared initializers keep
  /// them non-null even on New_nofields objects, which skip Do_init_fields.
  /// </summary>
  public string F_Initial_path = "";

  public string F_Path = "";

  // Methods of class C_Dialog_dir

  public override int RTTI_object_type() { return 78; }

  /// <summary>
  /// The count of 26 matches name indices 0 to 25. Indices 0 to 20 name inherited fields, 21 and 25
  /// are both DATA, and 22 to 24 are this class's strings.
  /// </summary>
  public override int RTTI_object_field_count() { return 26; }

  public override string RTTI_object_field_name(int index) {
    switch (index) {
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
      case 22: return "Title";
      case 23: return "Initial_path";
      case 24: return "Path";
      case 25: return "DATA";
      default: return "";
    }
  }

  /// <summary>
  /// What selects one of five values, from 0 to 4, per index; any other What, or any index outside
  /// 0 to 25, ends at the final return 0. For What 1 and 2, only indices 21 and 25 give 1. For What
  /// 3, the result is 1 at indices 0–3, 15–19 and 21–25.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) {
    switch (index) {
      // The What 0 values line up with the setters. Indices giving 1 are exactly those
      // RTTI_object_set_bool accepts, 3 matches set_int and 4 matches set_real. The indices giving
      // 5 are all the set_string indices plus 21 and 25, which set_string rejects.
      case 0: switch(What){
        case 0: return 11;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 1: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 2: switch(What){
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 3: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 4: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 5: switch(What){
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 6: switch(What){
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 7: switch(What){
        case 0: return 134;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 8: switch(What){
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 9: switch(What){
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 10: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 11: switch(What){
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 12: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 13: switch(What){
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 14: switch(What){
        case 0: return 4;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 15: switch(What){
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 16: switch(What){
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 17: switch(What){
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 18: switch(What){
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 19: switch(What){
        case 0: return 3;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 20: switch(What){
        case 0: return 1;
        case 1: return 0;
        case 2: return 0;
        case 3: return 0;
        case 4: return 0;
        default: break;
      }
      break;
      case 21: switch(What){
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        // DATA is read on each call, so this value follows whatever DATA holds at that moment and
        // is the same for every instance.
        case 4: return DATA.Count;
        default: break;
      }
      break;
      case 22: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 23: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 24: switch(What){
        case 0: return 5;
        case 1: return 0;
        case 2: return 0;
        case 3: return 1;
        case 4: return 0;
        default: break;
      }
      break;
      case 25: switch(What){
        case 0: return 5;
        case 1: return 1;
        case 2: return 1;
        case 3: return 1;
        case 4: return DATA.Count;
        default: break;
      }
      break;
      default: break;
    }
    return 0;
  }

  /// <summary>
  /// Only indices 1, 3, 4, 10, 12, 22, 23 and 24 return a stored field; every other index,
  /// including out-of-range ones, gives an empty string. Index_in_array is not read.
  /// </summary>
  public override string RTTI_object_get_string(int index, int Index_in_array) {
    switch (index) {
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
      case 22: return F_Title;
      case 23: return F_Initial_path;
      case 24: return F_Path;
      case 25: return "";
      default: return "";
    }
  }

  /// <summary>
  /// Writes are accepted only at indices 5, 6, 15, 16, 17 and 20, which return true; any other
  /// index changes nothing and returns false. The assignment goes to this instance directly, not
  /// through Write.
  /// </summary>
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: F_local_hidden = Value;  return true;
      case 6: F_local_disabled = Value;  return true;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: F_Can_anchor_bottom = Value;  return true;
      case 16: F_Anchor_bottom = Value;  return true;
      case 17: F_Wrap = Value;  return true;
      case 18: return false;
      case 19: return false;
      case 20: F_stop_handling = Value;  return true;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      default: return false;
    }
  }

  /// <summary>
  /// For example, set_int(18, 255, 0) sets F_Foreground to 255 and returns true. set_int(11, 12, 0)
  /// returns false, because index 11 is accepted only by RTTI_object_set_real.
  /// </summary>
  public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: F_Handle = Value;  return true;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: F_local_foreground = Value;  return true;
      case 9: F_local_background = Value;  return true;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: F_Foreground = Value;  return true;
      case 19: F_Background = Value;  return true;
      case 20: return false;
      case 21: return false;
      case 22: return false;
      case 23: return false;
      case 24: return false;
      case 25: return false;
      default: return false;
    }
  }

  /// <summary>
  /// Only indices 11, 13 and 14 take a double, stored without conversion into F_local_font_size,
  /// F_last_set_w or F_last_set_h.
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
      case 11: F_local_font_size = Value;  return true;
      case 12: return false;
      case 13: F_last_set_w = Value;  return true;
      case 14: F_last_set_h = Value;  return true;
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
      default: return false;
    }
  }

  /// <summary>
  /// Like the other setters, a successful string write leaves the switch with break and returns
  /// true; every other index returns false.
  /// </summary>
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
    // Value is assigned without any check, so a null string is stored as given. Indices 21 and 25
    // are rejected here even though they share the string fields' What 0 value.
    switch (index) {
      case 0: return false;
      case 1: F_Alias = Value; break;
      case 2: return false;
      case 3: F_Parent_column = Value; break;
      case 4: F_local_caption = Value; break;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: F_local_font_face = Value; break;
      case 11: return false;
      case 12: F_local_font_styles = Value; break;
      case 13: return false;
      case 14: return false;
      case 15: return false;
      case 16: return false;
      case 17: return false;
      case 18: return false;
      case 19: return false;
      case 20: return false;
      case 21: return false;
      case 22: F_Title = Value; break;
      case 23: F_Initial_path = Value; break;
      case 24: F_Path = Value; break;
      case 25: return false;
      default: return false;
    }
    return true;
  }

// Reference to Write (New_nofield based)
  public C_Dialog_dir Write {
    // For the None instance, write holds DummyObj, so Write returns the dummy rather than the None
    // object.
    get { return (C_Dialog_dir) write; }
    set { write = value; }
  }

  /// <summary>
  /// This is the fully initialized path. The constructor has already created the Do object when the
  /// links are built, and the hard link is the one handed back.
  /// </summary>
  public static Ref_obj New() {
    C_Dialog_dir X_new_obj = new C_Dialog_dir();                         // New anonymous object
    X_new_obj.hard_link = new Ref_obj(X_new_obj,0);                      // Initialize hard Ref_obj
    X_new_obj.weak_link = new Ref_obj(X_new_obj,1);                      // Initialize weak Ref_obj
    X_new_obj.Write = X_new_obj;                                         // Initialize Write to this
    Do_init_fields(X_new_obj);                                           // Set base values for the object's fields
    return X_new_obj.hard_link;                                          // Return hard link to the object
  }

  /// <summary>
  /// Every field, inherited ones included, gets an explicit value. F_Form_ starts as the None
  /// form's hard link rather than null, and each object gets its own St_rect for F_local_bounds.
  /// Foreground and Background start at -1 and -2, while the local pair starts at 0.
  /// </summary>
  public static void Do_init_fields(C_Dialog_dir Result) {
    Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link ;
    Result.F_Alias = "" ;
    Result.F_Handle = 0 ;
    Result.F_Parent_column = "" ;
    Result.F_local_caption = "" ;
    Result.F_local_hidden = false ;
    Result.F_local_disabled = false ;
    Result.F_local_bounds = C_Geometry.St_rect.New() ;
    Result.F_local_foreground = 0 ;
    Result.F_local_background = 0 ;
    Result.F_local_font_face = "" ;
    Result.F_local_font_size = 0 ;
    Result.F_local_font_styles = "" ;
    Result.F_last_set_w = 0 ;
    Result.F_last_set_h = 0 ;
    Result.F_Can_anchor_bottom = false ;
    Result.F_Anchor_bottom = false ;
    Result.F_Wrap = false ;
    Result.F_Foreground = -1 ;
    Result.F_Background = -2 ;
    Result.F_stop_handling = false ;
    Result.F_Title = "" ;
    Result.F_Initial_path = "" ;
    Result.F_Path = "" ;
  }

  /// <summary>
  /// This matches New except that the hard link gets 2 instead of 0 as its second argument and
  /// Do_init_fields is skipped. Fields therefore keep only their declared initializers or language
  /// defaults.
  /// </summary>
  public static Ref_obj New_nofields() {
    C_Dialog_dir X_new_obj = new C_Dialog_dir();                      // New anonymous object
    X_new_obj.hard_link = new Ref_obj(X_new_obj,2);                   // Initialize hard Ref_obj
    X_new_obj.weak_link = new Ref_obj(X_new_obj,1);                   // Initialize weak Ref_obj
    X_new_obj.Write = X_new_obj;                                      // Initialize Write to this
    return X_new_obj.hard_link;                                       // Return hard link to the object
  }

  /// <summary>
  /// This is New followed by Owned_by(owner) on the new object; the caller receives New's hard
  /// link.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner) {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
  }

  /// <summary>
  /// This must run before M_New_dialog_dir or NONE_obj_instance, since both read
  /// NoneObj_C_Dialog_dir. The DO of both objects is replaced after construction, so their Do calls
  /// reach do-nothing methods.
  /// </summary>
  public static void init_class_C_Dialog_dir() {
    NoneObj_C_Dialog_dir = (C_Dialog_dir) New_nofields().Obj;
    NoneObj_C_Dialog_dir.hard_link.Count = -1;  // Fix None-object from deleting
      NoneObj_C_Dialog_dir.Is_NONE_object = true;
    
    DummyObj_C_Dialog_dir = (C_Dialog_dir) New_nofields().Obj;

    NoneObj_C_Dialog_dir.write = DummyObj_C_Dialog_dir;                                // Set reference of write-version of NONE-object

    NoneObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(NoneObj_C_Dialog_dir);        // Create virtual Do-object for None-instance
    DummyObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(DummyObj_C_Dialog_dir);      // Create virtual Do-object for Dummy-instance
  }

  /// <summary>
  /// This returns C_Control's None object; NONE_obj_instance below returns this class's own.
  /// </summary>
  public override AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }

  public override Ref_obj NONE_obj_instance() { return NoneObj_C_Dialog_dir.hard_link; }

  // Reference to Do (may be another object)
  public Methods_C_Dialog_dir Do { get { return (Methods_C_Dialog_dir) DO; } }

// One time call of the constructor
  public C_Dialog_dir() {
    // The Do property casts DO to Methods_C_Dialog_dir. The cast still holds after
    // init_class_C_Dialog_dir swaps in Noneclass_C_Dialog_dir, because that class derives from
    // Methods_C_Dialog_dir.
    DO = new Methods_C_Dialog_dir(this);                              // Create a reference to "do-thing" object
  }
}
// End of class C_Dialog_dir
}
