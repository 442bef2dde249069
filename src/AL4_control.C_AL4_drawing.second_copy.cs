// Second copy of class C_AL4_drawing, moved here unchanged from AL4_control.cs.
// It stays out of the build: C_AL4_drawing.cs holds the whole class (this copy has no fields,
// no M_ methods, and a type id, 28, that belongs to C_String_functions).
namespace AL4_project {
using AL4;

public class C_AL4_drawing : AL4_object
{
  public static int First_localize_item = 0;

  public static C_AL4_drawing NoneObj_C_AL4_drawing;
  public static C_AL4_drawing DummyObj_C_AL4_drawing;
  /// <summary>
  /// The class registry files a class under this value less one, here 27, and only when the static
  /// NoneObj_C_AL4_drawing holds an instance of exactly this type.
  /// </summary>
  public override int RTTI_object_type () {return 28;}
  public override int RTTI_object_field_count () {return 0;}
  public override string RTTI_object_field_name (int index) {
    return "";
  }
  public override int RTTI_object_info_field (int index, int What) {
    return 0;
  }
  public override string RTTI_object_get_string (int index, int Index_in_array) {
    return "";
  }
  public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array) {
    return false;
  }
  public override bool RTTI_object_set_int (int index, int Value, int Index_in_array) {
    return false;
  }
  public override bool RTTI_object_set_real (int index, double Value, int Index_in_array) {
    return false;
  }
  public override bool RTTI_object_set_string (int index, string Value, int Index_in_array) {
    return false;
  }
  /// <summary>
  /// Typed access to write: a live object writes to itself, while the NONE object's write points at
  /// the dummy, so changes made through NONE never reach NONE itself.
  /// </summary>
  public C_AL4_drawing Write {
    get{ return (C_AL4_drawing) write;}
    set{write = value;}
  }
  /// <summary>
  /// The hard link starts at Count 0, so the first Object_assign_hard raises it to 2, and a later
  /// Ref_dec_hard back to 0 destroys the object.
  /// </summary>
  public static Ref_obj New() {
    C_AL4_drawing Result = new C_AL4_drawing();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
    Do_init_fields(Result);
    return Result.hard_link;
  }
  public static void Do_init_fields(C_AL4_drawing Result) {
    }
  /// <summary>
  /// Count starts at 2 and Do_init_fields is skipped; init_class_C_AL4_drawing builds both the NONE
  /// object and the dummy this way.
  /// </summary>
  public static Ref_obj New_nofields() {
    C_AL4_drawing Result = new C_AL4_drawing();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
    return Result.hard_link;
  }
  /// <summary>
  /// Owned_by adds the owner's hard reference, making Count 2; with a null or NONE owner it does
  /// nothing and Count stays 0.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner) {
    Ref_obj The_obj = New();
    The_obj.Obj.Owned_by(owner);
    return The_obj;
  }

  /// <summary>
  /// Must run before NONE_obj_instance is called, which otherwise reads hard_link from a null
  /// field; Count -1 keeps NONE out of all reference counting.
  /// </summary>
  public static void init_class_C_AL4_drawing() {
    ((C_AL4_drawing)(NoneObj_C_AL4_drawing = (C_AL4_drawing)New_nofields().Obj)).hard_link.Count = -1;
    NoneObj_C_AL4_drawing.Is_NONE_object = true;
    DummyObj_C_AL4_drawing = (C_AL4_drawing)New_nofields().Obj;
    NoneObj_C_AL4_drawing.write = DummyObj_C_AL4_drawing;
    NoneObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(NoneObj_C_AL4_drawing);
    DummyObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(DummyObj_C_AL4_drawing);
  }

  public override AL4_object NONE_base_obj() {
    return null;
  }
  public override Ref_obj NONE_obj_instance() {
    return(Ref_obj) NoneObj_C_AL4_drawing.hard_link;
  }
  
  public Methods_C_AL4_drawing Do {
    get {return (Methods_C_AL4_drawing)DO;}
  }
  public C_AL4_drawing() {DO = new Methods_C_AL4_drawing(this);}
};

}//end of namespace AL4_project
