/*
 * Represents a font as a reference-counted object with a run-time type description of one static
 * DATA field. New or New_owned create instances, and init_class_C_AL4_font must run first to set
 * up the NONE and dummy objects. M_Create_font hands the reference, face name and size to AL4Form,
 * and M_Destroy_font releases a font given as an integer.
 */
namespace AL4_project {
using AL4;
using Microsoft.Win32;
using System.Windows.Forms;

public class Methods_C_AL4_font : Methods_AL4_object
{

public C_AL4_font THIS {
  get {return (C_AL4_font) This_obj;}
}

public Methods_C_AL4_font (C_AL4_font obj_this) {This_obj = obj_this;}
public Methods_C_AL4_font () {}
};

public class C_AL4_font : AL4_object
{
  public static int First_localize_item = 0;

  public static C_AL4_font NoneObj_C_AL4_font;
  public static C_AL4_font DummyObj_C_AL4_font;

  public static FixAStr DATA;
  public override int RTTI_object_type () {return 66;}
  public override int RTTI_object_field_count () {return 1;}
  public override string RTTI_object_field_name (int index) {
  switch(index){
    case 0: return "DATA";
  }
    return "";
  }
  /// <summary>
  /// For field 0, What codes 0 to 3 give fixed numbers and What 4 gives the count of DATA; any
  /// other combination falls through to 0.
  /// </summary>
  public override int RTTI_object_info_field (int index, int What) {
  switch(index){
    case (0):
  {
    switch(What){
      case 0: return 5;
      case 1: return 1;
      case 2: return 1;
      case 3: return 1;
      case 4: return DATA.Count;
    }
  }
    break;
  }
    return 0;
  }
  public override string RTTI_object_get_string (int index, int Index_in_array) {
  switch(index){
    case (0):  
  {
  }
    return "";
  }
    return "";
  }
  /// <summary>
  /// Each setter ignores its value and returns false, whatever the index.
  /// </summary>
  public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array) {
  switch(index){
    case (0):  
  {
  }
    break;
  }
    return false;
  }
  public override bool RTTI_object_set_int (int index, int Value, int Index_in_array) {
  switch(index){
    case (0):  
  {
  }
    break;
  }
    return false;
  }
  public override bool RTTI_object_set_real (int index, double Value, int Index_in_array) {
  switch(index){
    case (0):  
  {
  }
    break;
  }
    return false;
  }
  public override bool RTTI_object_set_string (int index, string Value, int Index_in_array) {
  switch(index){
    case (0):  
  {
  }
    break;
  }
    return false;
  }
  public C_AL4_font Write {
    get{ return (C_AL4_font) write;}
    set{write = value;}
  }
  /// <summary>
  /// The hard link is built with 0 and the weak link with 1, and Write is set to the object itself;
  /// the empty Do_init_fields runs last, and the hard link is returned.
  /// </summary>
  public static Ref_obj New() {
    C_AL4_font Result = new C_AL4_font();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
    Do_init_fields(Result);
    return Result.hard_link;
  }
  public static void Do_init_fields(C_AL4_font Result) {
    }
  public static Ref_obj New_nofields() {
    C_AL4_font Result = new C_AL4_font();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
    return Result.hard_link;
  }
  /// <summary>
  /// Creates through New, so fields are initialised, then registers owner as the owner before
  /// returning the same reference.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner) {
    Ref_obj The_obj = New();
    The_obj.Obj.Owned_by(owner);
    return The_obj;
  }

  /// <summary>
  /// NONE_obj_instance dereferences NoneObj_C_AL4_font, so this must have run first. It sets the
  /// NONE object's hard link count to -1 and sends its write to the dummy.
  /// </summary>
  public static void init_class_C_AL4_font() {
    ((C_AL4_font)(NoneObj_C_AL4_font = (C_AL4_font)New_nofields().Obj)).hard_link.Count = -1;
    NoneObj_C_AL4_font.Is_NONE_object = true;
    DummyObj_C_AL4_font = (C_AL4_font)New_nofields().Obj;
    NoneObj_C_AL4_font.write = DummyObj_C_AL4_font;
    NoneObj_C_AL4_font.DO = new Noneclass_C_AL4_font(NoneObj_C_AL4_font);
    DummyObj_C_AL4_font.DO = new Noneclass_C_AL4_font(DummyObj_C_AL4_font);
  }

  public override AL4_object NONE_base_obj() {
    return null;
  }
  public override Ref_obj NONE_obj_instance() {
    return(Ref_obj) NoneObj_C_AL4_font.hard_link;
  }
  
  public Methods_C_AL4_font Do {
    get {return (Methods_C_AL4_font)DO;}
  }
  public C_AL4_font() {DO = new Methods_C_AL4_font(this);}

/// <summary>
/// Returns the integer from AL4Form.Do_Create_font unchanged.
/// </summary>
public static int M_Create_font (Ref_obj X_F, string X_Face, double X_Size) {
int L_F =0;
  L_F = AL4Form.Do_Create_font(X_F, X_Face, X_Size);
return L_F;
}

/// <summary>
/// Takes an integer rather than the font reference and forwards it to AL4Form.Do_Destroy_font.
/// </summary>
public static void M_Destroy_font (int X_F) {
  AL4Form.Do_Destroy_font(X_F);
}static C_AL4_font() {
  DATA = new FixAStr(new string[] { "" });
} // static constructor
};


public class Noneclass_C_AL4_font : Methods_C_AL4_font
{
public Noneclass_C_AL4_font (C_AL4_font obj_this) : base(obj_this) {}
public override void Erase() {
}
};
}//end of namespace AL4_project
