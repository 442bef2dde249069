/*
 * Defines an edit control type that exposes its fields through an index-based reflection interface
 * and is created through a hard and weak reference scheme. Every field is addressed by an index
 * from 0 to 26. The field name, field info, string getter and the four typed setters each switch
 * on that same index, so all of them must change together when a field is added or moved. New
 * builds the links and default values. The M_New_* factories then fill in the form link, alias and
 * options, and run CONSTRUCT last. init_class_C_Edit must run before any factory, because each
 * factory starts from the shared NONE object.
 */
using System;
using AL4;
using System.Windows.Forms;
using AL4_project;
namespace AL4_project{
 // What codes and type codes of RTTI_object_info_field as C_Edit, C_Errors_show and C_Fake_parameters write them.
 enum E_RTTI { Type = 0, Current_value = 1, Array_size_x = 2, Is_object_pointer = 3, Class_initializes_field = 4 }
 /// <summary>
 /// These are the type codes reported under E_RTTI.Type. Index 7 reports 134 directly, and this
 /// enum has no entry for that value.
 /// </summary>
 enum E_RTTI_Value { Bool = 1, Int = 3, Real = 4, String = 5, Weak = 11 }
 /// <summary>
 /// Indices 22 to 25 map to fields declared in this class. Indices 21 and 26 both name the static
 /// DATA table. The rest address F_ fields used here but declared outside this class body.
 /// </summary>
 public class C_Edit : C_Control{
  public static int First_localize_item;
  /// <summary>
  /// This is the shared placeholder built by init_class_C_Edit. Its write target is
  /// DummyObj_C_Edit, so any assignment made through its Write property lands on the dummy, not on
  /// the placeholder.
  /// </summary>
  public static C_Edit NoneObj_C_Edit;
  /// <summary>
  /// This receives the writes aimed at NoneObj_C_Edit. It also uses the no-op Noneclass_C_Edit
  /// method table.
  /// </summary>
  public static C_Edit DummyObj_C_Edit;
  /// <summary>
  /// This is set by M_New_read_only_edit, by M_New_text_edit when its options contain "R", and
  /// through RTTI index 23.
  /// </summary>
  public bool F_read_only;
  /// <summary>
  /// This defaults to 0 in Do_init_fields. It is writable only through RTTI_object_set_int at index
  /// 24.
  /// </summary>
  public int F_Max_len;
  /// <summary>
  /// This is built once in the static constructor. Its Count is what indices 21 and 26 report as
  /// Class_initializes_field.
  /// </summary>
  public static FixAStr DATA;
  public override int RTTI_object_type(){
   return 60;
  }

  /// <summary>
  /// This must match the highest index handled in RTTI_object_field_name plus one: 27 covers cases
  /// 0 through 26.
  /// </summary>
  public override int RTTI_object_field_count(){
   return 27;
  }

  /// <summary>
  /// Any index outside 0 to 26 falls past the switch and yields an empty name.
  /// </summary>
  public override string RTTI_object_field_name( int index ){
   switch(index){
    case 0:{
     return "Form_";
    }
    case 1:{
     return "Alias";
    }
    case 2:{
     return "Handle";
    }
    case 3:{
     return "Parent_column";
    }
    case 4:{
     return "local_caption";
    }
    case 5:{
     return "local_hidden";
    }
    case 6:{
     return "local_disabled";
    }
    case 7:{
     return "local_bounds";
    }
    case 8:{
     return "local_foreground";
    }
    case 9:{
     return "local_background";
    }
    case 10:{
     return "local_font_face";
    }
    case 11:{
     return "local_font_size";
    }
    case 12:{
     return "local_font_styles";
    }
    case 13:{
     return "last_set_w";
    }
    case 14:{
     return "last_set_h";
    }
    case 15:{
     return "Can_anchor_bottom";
    }
    case 16:{
     return "Anchor_bottom";
    }
    case 17:{
     return "Wrap";
    }
    case 18:{
     return "Foreground";
    }
    case 19:{
     return "Background";
    }
    case 20:{
     return "stop_handling";
    }
    case 21:{
     return "DATA";
    }
    case 22:{
     return "options";
    }
    case 23:{
     return "read_only";
    }
    case 24:{
     return "Max_len";
    }
    case 25:{
     return "Password_char";
    }
    // Index 26 repeats both the name and the RTTI info of index 21.
    case 26:{
     return "DATA";
    }
   }
   return "";
  }

  /// <summary>
  /// The result is 0 for an unknown index, and also for an unknown What code inside a known index,
  /// because the inner break exits to the final return. Is_object_pointer is 1 for indices 0 to 3,
  /// 15 to 19, 21 and 24 to 26, and 0 for all others.
  /// </summary>
  public override int RTTI_object_info_field( int index, int What ){
   switch(index){
    case 0:{
     switch(What){
      case (int)E_RTTI.Type:{
       // Index 0 is the only field typed Weak. It is assigned in Do_init_fields and the factories,
       // never through the setters.
       return (int)E_RTTI_Value.Weak;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 1:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 2:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Int;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 3:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 4:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 5:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Bool;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 6:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Bool;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 7:{
     switch(What){
      case (int)E_RTTI.Type:{
       // Index 7 holds the St_rect created in Do_init_fields and reports the raw code 134 instead
       // of an E_RTTI_Value member.
       return 134;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 8:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Int;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 9:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Int;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 10:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 11:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Real;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 12:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 13:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Real;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 14:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Real;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 15:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Bool;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 16:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Bool;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 17:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Bool;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 18:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Int;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 19:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Int;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 20:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Bool;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 21:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       // Only the two DATA entries report 1 for Current_value and Array_size_x. Every other index
       // reports 0 for both.
       return 1;
      }
      case (int)E_RTTI.Array_size_x:{
       return 1;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       // This is the count of the table built from a one-element array in the static constructor.
       return DATA.Count;
      }
     }
     break;
    }
    case 22:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 23:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Bool;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 0;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 24:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.Int;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 25:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 0;
      }
      case (int)E_RTTI.Array_size_x:{
       return 0;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return 0;
      }
     }
     break;
    }
    case 26:{
     switch(What){
      case (int)E_RTTI.Type:{
       return (int)E_RTTI_Value.String;
      }
      case (int)E_RTTI.Current_value:{
       return 1;
      }
      case (int)E_RTTI.Array_size_x:{
       return 1;
      }
      case (int)E_RTTI.Is_object_pointer:{
       return 1;
      }
      case (int)E_RTTI.Class_initializes_field:{
       return DATA.Count;
      }
     }
     break;
    }
   }
   return 0;
  }

  /// <summary>
  /// Index_in_array is ignored. A stored value comes back only for the string fields 1, 3, 4, 10,
  /// 12, 22 and 25, which are the same indices RTTI_object_set_string accepts, so a string written
  /// by index can be read back by that index. All other indices, including both DATA entries and
  /// the Weak index 0, return "".
  /// </summary>
  public override string RTTI_object_get_string( int index, int Index_in_array ){
   switch(index){
    case 0:{
     return "";
    }
    case 1:{
     return F_Alias;
    }
    case 2:{
     return "";
    }
    case 3:{
     return F_Parent_column;
    }
    case 4:{
     return F_local_caption;
    }
    case 5:{
     return "";
    }
    case 6:{
     return "";
    }
    case 7:{
     return "";
    }
    case 8:{
     return "";
    }
    case 9:{
     return "";
    }
    case 10:{
     return F_local_font_face;
    }
    case 11:{
     return "";
    }
    case 12:{
     return F_local_font_styles;
    }
    case 13:{
     return "";
    }
    case 14:{
     return "";
    }
    case 15:{
     return "";
    }
    case 16:{
     return "";
    }
    case 17:{
     return "";
    }
    case 18:{
     return "";
    }
    case 19:{
     return "";
    }
    case 20:{
     return "";
    }
    case 21:{
     return "";
    }
    case 22:{
     return F_options;
    }
    case 23:{
     return "";
    }
    case 24:{
     return "";
    }
    case 25:{
     return F_Password_char;
    }
    case 26:{
     return "";
    }
   }
   return "";
  }

  /// <summary>
  /// A bool is stored only at indices 5, 6, 15, 16, 17, 20 and 23, which matches the indices typed
  /// Bool in RTTI_object_info_field. A false result means nothing was written. Index_in_array is
  /// ignored.
  /// </summary>
  public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array ){
   switch(index){
    case 0:{
     return false;
    }
    case 1:{
     return false;
    }
    case 2:{
     return false;
    }
    case 3:{
     return false;
    }
    case 4:{
     return false;
    }
    case 5:{
     F_local_hidden = Value;
     return true;
    }
    case 6:{
     F_local_disabled = Value;
     return true;
    }
    case 7:{
     return false;
    }
    case 8:{
     return false;
    }
    case 9:{
     return false;
    }
    case 10:{
     return false;
    }
    case 11:{
     return false;
    }
    case 12:{
     return false;
    }
    case 13:{
     return false;
    }
    case 14:{
     return false;
    }
    case 15:{
     F_Can_anchor_bottom = Value;
     return true;
    }
    case 16:{
     F_Anchor_bottom = Value;
     return true;
    }
    case 17:{
     F_Wrap = Value;
     return true;
    }
    case 18:{
     return false;
    }
    case 19:{
     return false;
    }
    case 20:{
     F_stop_handling = Value;
     return true;
    }
    case 21:{
     return false;
    }
    case 22:{
     return false;
    }
    case 23:{
     F_read_only = Value;
     return true;
    }
    case 24:{
     return false;
    }
    case 25:{
     return false;
    }
    case 26:{
     return false;
    }
   }
   return false;
  }

  /// <summary>
  /// An int is stored only at indices 2, 8, 9, 18, 19 and 24, the Int-typed fields. Indices 8 and 9
  /// write the local colours, while 18 and 19 write Foreground and Background, whose defaults
  /// differ.
  /// </summary>
  public override bool RTTI_object_set_int( int index, int Value, int Index_in_array ){
   switch(index){
    case 0:{
     return false;
    }
    case 1:{
     return false;
    }
    case 2:{
     F_Handle = Value;
     return true;
    }
    case 3:{
     return false;
    }
    case 4:{
     return false;
    }
    case 5:{
     return false;
    }
    case 6:{
     return false;
    }
    case 7:{
     return false;
    }
    case 8:{
     F_local_foreground = Value;
     return true;
    }
    case 9:{
     F_local_background = Value;
     return true;
    }
    case 10:{
     return false;
    }
    case 11:{
     return false;
    }
    case 12:{
     return false;
    }
    case 13:{
     return false;
    }
    case 14:{
     return false;
    }
    case 15:{
     return false;
    }
    case 16:{
     return false;
    }
    case 17:{
     return false;
    }
    case 18:{
     F_Foreground = Value;
     return true;
    }
    case 19:{
     F_Background = Value;
     return true;
    }
    case 20:{
     return false;
    }
    case 21:{
     return false;
    }
    case 22:{
     return false;
    }
    case 23:{
     return false;
    }
    case 24:{
     F_Max_len = Value;
     return true;
    }
    case 25:{
     return false;
    }
    case 26:{
     return false;
    }
   }
   return false;
  }

  /// <summary>
  /// A double is stored only at the Real-typed indices 11, 13 and 14. Every other index returns
  /// false without writing.
  /// </summary>
  public override bool RTTI_object_set_real( int index, double Value, int Index_in_array ){
   switch(index){
    case 0:{
     return false;
    }
    case 1:{
     return false;
    }
    case 2:{
     return false;
    }
    case 3:{
     return false;
    }
    case 4:{
     return false;
    }
    case 5:{
     return false;
    }
    case 6:{
     return false;
    }
    case 7:{
     return false;
    }
    case 8:{
     return false;
    }
    case 9:{
     return false;
    }
    case 10:{
     return false;
    }
    case 11:{
     F_local_font_size = Value;
     return true;
    }
    case 12:{
     return false;
    }
    case 13:{
     F_last_set_w = Value;
     return true;
    }
    case 14:{
     F_last_set_h = Value;
     return true;
    }
    case 15:{
     return false;
    }
    case 16:{
     return false;
    }
    case 17:{
     return false;
    }
    case 18:{
     return false;
    }
    case 19:{
     return false;
    }
    case 20:{
     return false;
    }
    case 21:{
     return false;
    }
    case 22:{
     return false;
    }
    case 23:{
     return false;
    }
    case 24:{
     return false;
    }
    case 25:{
     return false;
    }
    case 26:{
     return false;
    }
   }
   return false;
  }

  /// <summary>
  /// Returns true only for string fields it actually stored: 1, 3, 4, 10, 12, 22 and 25. All other
  /// indices are rejected with false.
  /// </summary>
  public override bool RTTI_object_set_string( int index, string Value, int Index_in_array ){
   // No setter in this class accepts index 0, index 7 or either DATA index. Those fields change
   // only through Do_init_fields and the factories.
   switch(index){
    case 0:{
     return false;
    }
    case 1:{
     F_Alias = Value;
     return true;
    }
    case 2:{
     return false;
    }
    case 3:{
     F_Parent_column = Value;
     return true;
    }
    case 4:{
     F_local_caption = Value;
     return true;
    }
    case 5:{
     return false;
    }
    case 6:{
     return false;
    }
    case 7:{
     return false;
    }
    case 8:{
     return false;
    }
    case 9:{
     return false;
    }
    case 10:{
     F_local_font_face = Value;
     return true;
    }
    case 11:{
     return false;
    }
    case 12:{
     F_local_font_styles = Value;
     return true;
    }
    case 13:{
     return false;
    }
    case 14:{
     return false;
    }
    case 15:{
     return false;
    }
    case 16:{
     return false;
    }
    case 17:{
     return false;
    }
    case 18:{
     return false;
    }
    case 19:{
     return false;
    }
    case 20:{
     return false;
    }
    case 21:{
     return false;
    }
    case 22:{
     F_options = Value;
     return true;
    }
    case 23:{
     return false;
    }
    case 24:{
     return false;
    }
    case 25:{
     F_Password_char = Value;
     return true;
    }
    case 26:{
     return false;
    }
   }
   return false;
  }

  /// <summary>
  /// This casts the write target, not this object. For an ordinary instance the target is the
  /// object itself. For NoneObj_C_Edit it is DummyObj_C_Edit.
  /// </summary>
  public C_Edit Write{
   get{
    return (C_Edit)write;
   }set{
    write = value;
   }
  }

  /// <summary>
  /// This builds a hard link, a weak link and a self write target, then applies the defaults. The
  /// caller receives the hard link, not the object.
  /// </summary>
  public static Ref_obj New(){
   C_Edit Result = new C_Edit();
   Result.hard_link = new Ref_obj(Result, 0);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   // Do_init_fields reads C_Form.NoneObj_C_Form.hard_link, so C_Form's NONE object must exist
   // before New is called.
   Do_init_fields(Result);
   return Result.hard_link;
  }

  /// <summary>
  /// This resets every field that the RTTI index covers, except the static DATA table. F_Form_
  /// starts at the C_Form placeholder rather than null, and F_local_bounds gets a fresh St_rect for
  /// each instance.
  /// </summary>
  public static void Do_init_fields(C_Edit Result){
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
   Result.F_local_font_size = 0;
   Result.F_local_font_styles = "";
   Result.F_last_set_w = 0;
   Result.F_last_set_h = 0;
   Result.F_Can_anchor_bottom = false;
   Result.F_Anchor_bottom = false;
   Result.F_Wrap = false;
   // Foreground and Background start at -1 and -2, while the local colour fields start at 0.
   Result.F_Foreground = -1;
   Result.F_Background = -2;
   Result.F_stop_handling = false;
   Result.F_options = "";
   Result.F_read_only = false;
   Result.F_Max_len = 0;
   Result.F_Password_char = "";
  }

  /// <summary>
  /// This skips Do_init_fields and builds the hard link with 2 instead of 0. init_class_C_Edit uses
  /// it for the placeholder and the dummy.
  /// </summary>
  public static Ref_obj New_nofields(){
   C_Edit Result = new C_Edit();
   Result.hard_link = new Ref_obj(Result, 2);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   return Result.hard_link;
  }

  /// <summary>
  /// This creates a fully initialised object first, then passes its hard link to the owner through
  /// Owned_by.
  /// </summary>
  public static Ref_obj New_owned( Ref_obj owner ){
   Ref_obj Result = New();
   Result.Obj.Owned_by(owner);
   return Result;
  }

  /// <summary>
  /// This must run once, before any M_New_* factory reads NoneObj_C_Edit.hard_link. The
  /// placeholder's hard link count is set to -1, and it is flagged Is_NONE_object.
  /// </summary>
  public static void init_class_C_Edit(){
   NoneObj_C_Edit = (C_Edit)New_nofields().Obj;
   NoneObj_C_Edit.hard_link.Count = -1;
   NoneObj_C_Edit.Is_NONE_object = true;
   DummyObj_C_Edit = (C_Edit)New_nofields().Obj;
   // The dummy is created before this line, so the placeholder's write target is never null once
   // setup finishes.
   NoneObj_C_Edit.write = DummyObj_C_Edit;
   NoneObj_C_Edit.DO = new Noneclass_C_Edit(NoneObj_C_Edit);
   // Both objects drop the Methods_C_Edit table that the constructor installed, so their method
   // calls go to the no-op overrides.
   DummyObj_C_Edit.DO = new Noneclass_C_Edit(DummyObj_C_Edit);
  }

  /// <summary>
  /// This returns the placeholder of the base class, C_Control, while NONE_obj_instance below
  /// returns this class's own placeholder.
  /// </summary>
  public override AL4_object NONE_base_obj(){
   return C_Control.NoneObj_C_Control;
  }

  public override Ref_obj NONE_obj_instance(){
   return NoneObj_C_Edit.hard_link;
  }

  /// <summary>
  /// The cast also succeeds for the placeholder and the dummy, because Noneclass_C_Edit derives
  /// from Methods_C_Edit.
  /// </summary>
  public Methods_C_Edit Do{
   get{
    return (Methods_C_Edit)DO;
   }
  }

  /// <summary>
  /// Because of these initialisers, F_options and F_Password_char are "" even on objects built by
  /// New_nofields.
  /// </summary>
  public string F_options = "";
  public string F_Password_char = "";
  /// <summary>
  /// Every instance starts with a live method table. init_class_C_Edit later replaces it only for
  /// the two shared objects.
  /// </summary>
  public C_Edit(){
   DO = new Methods_C_Edit(this);
  }

  /// <summary>
  /// This runs before the class is first used. It leaves First_localize_item at 0 and builds DATA
  /// from a single empty string.
  /// </summary>
  static C_Edit(){
   First_localize_item = 0;
   DATA = new FixAStr(
    new string[]{ "" }
   );
  }
  /// <summary>
  /// This produces an edit whose F_options is "Suggestions". The result starts as the NONE hard
  /// link, and a failure before the assignment would leave the caller holding the placeholder.
  /// </summary>
  public static Ref_obj M_New_edit(Ref_obj X_Parent, string X_Alias){
   Ref_obj result = C_Edit.NoneObj_C_Edit.hard_link;
   // This moves result from the placeholder to a freshly initialised object through the hard
   // assignment helper.
   AL4_object.Object_assign_hard(ref result, New().Obj);
   // The form link is stored as a weak link to the parent. The alias and options are filled in
   // before CONSTRUCT so that CONSTRUCT sees them.
   AL4_object.Object_assign_weak(ref ((C_Edit)result.Obj.write).F_Form_, X_Parent.Obj);
   ((C_Edit)result.Obj.write).F_Alias =  X_Alias;
   ((C_Edit)result.Obj.write).F_options =  "Suggestions";
   ((C_Control)result.Obj).Do.CONSTRUCT();
   return result;
  }

  /// <summary>
  /// F_read_only is true when X_Options contains an upper-case "R" anywhere. "RW" gives true, while
  /// "r" and "" give false. A null X_Options throws at Contains.
  /// </summary>
  public static Ref_obj M_New_text_edit(Ref_obj X_Parent, string X_Alias, string X_Options){
   Ref_obj result = C_Edit.NoneObj_C_Edit.hard_link;
   AL4_object.Object_assign_hard(ref result, New().Obj);
   AL4_object.Object_assign_weak(ref ((C_Edit)result.Obj.write).F_Form_, X_Parent.Obj);
   ((C_Edit)result.Obj.write).F_Alias =  X_Alias;
   ((C_Edit)result.Obj.write).F_options =  X_Options;
   ((C_Edit)result.Obj.write).F_read_only =  X_Options.Contains("R");
   ((C_Control)result.Obj).Do.CONSTRUCT();
    // This check runs after CONSTRUCT. An empty option string is therefore what CONSTRUCT sees,
    // and only afterwards is it replaced by "Suggestions".
    if( "".Equals(X_Options)){
    ((C_Edit)result.Obj.write).F_options =  "Suggestions";
    }
   return result;
  }

  /// <summary>
  /// This sets only the alias and the password character before CONSTRUCT. F_options keeps the ""
  /// from Do_init_fields rather than "Suggestions".
  /// </summary>
  public static Ref_obj M_New_password_edit(Ref_obj X_Parent, string X_Alias, string X_Pass){
   Ref_obj result = C_Edit.NoneObj_C_Edit.hard_link;
   AL4_object.Object_assign_hard(ref result, New().Obj);
   AL4_object.Object_assign_weak(ref ((C_Edit)result.Obj.write).F_Form_, X_Parent.Obj);
   ((C_Edit)result.Obj.write).F_Alias =  X_Alias;
   ((C_Edit)result.Obj.write).F_Password_char =  X_Pass;
   ((C_Control)result.Obj).Do.CONSTRUCT();
   return result;
  }

  /// <summary>
  /// F_read_only is set to true before CONSTRUCT runs, and F_options stays "".
  /// </summary>
  public static Ref_obj M_New_read_only_edit(Ref_obj X_Parent, string X_Alias){
   Ref_obj result = C_Edit.NoneObj_C_Edit.hard_link;
   AL4_object.Object_assign_hard(ref result, New().Obj);
   AL4_object.Object_assign_weak(ref ((C_Edit)result.Obj.write).F_Form_, X_Parent.Obj);
   ((C_Edit)result.Obj.write).F_read_only =  true;
   ((C_Edit)result.Obj.write).F_Alias =  X_Alias;
   ((C_Control)result.Obj).Do.CONSTRUCT();
   return result;
  }
 }
 /// <summary>
 /// This is the method table installed on NoneObj_C_Edit and DummyObj_C_Edit. Every override here
 /// either does nothing or returns false, "" or 0, so calls on a placeholder edit have no effect.
 /// </summary>
 public class Noneclass_C_Edit : Methods_C_Edit{
  public Noneclass_C_Edit( C_Edit obj_this ) : base( obj_this ){}

  public override void Erase(){
  }

  public override bool M_Read_only(){
   return false;
  }

  public override void M_create_control(){
  }

  public override string M_Get_selection(){
   return "";
  }

  public override void M_Replace_selection(string X_T){
  }

  public override void M_Set_selection_range(int X_Start, int X_Length){
  }

  public override void M_Select_all(){
  }

  public override int M_Get_selection_start(){
   return 0;
  }

  public override int M_Get_selection_length(){
   return 0;
  }

  public override void M_Set_max_len(int X_Value){
  }
 }
}
