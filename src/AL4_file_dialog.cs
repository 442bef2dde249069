/*
 * Wraps a file dialog as a reference-counted object with a run-time type description of one static
 * DATA field. init_class_C_AL4_file_dialog must run before NONE_obj_instance, because it creates
 * the NONE and dummy instances. M_Create_file_dialog passes the owning form's handle to AL4Form,
 * and M_Show_file_dialog shows the dialog through the control's own handle.
 */
namespace AL4_project {
using AL4;
using Microsoft.Win32;
using System.Windows.Forms;

public class Methods_C_AL4_file_dialog : Methods_AL4_object
{

public C_AL4_file_dialog THIS {
  get {return (C_AL4_file_dialog) This_obj;}
}

public Methods_C_AL4_file_dialog (C_AL4_file_dialog obj_this) {This_obj = obj_this;}
public Methods_C_AL4_file_dialog () {}
};

public class C_AL4_file_dialog : AL4_object
{
  public static int First_localize_item = 0;

  public static C_AL4_file_dialog NoneObj_C_AL4_file_dialog;
  public static C_AL4_file_dialog DummyObj_C_AL4_file_dialog;

  public static FixAStr DATA;
  public override int RTTI_object_type () {return 61;}
  public override int RTTI_object_field_count () {return 1;}
  public override string RTTI_object_field_name (int index) {
  switch(index){
    case 0: return "DATA";
  }
    return "";
  }
  /// <summary>
  /// For field 0, What codes 0 to 3 return fixed values and What 4 returns the entry count of DATA;
  /// any other index or What code yields 0.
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
  /// This setter and the three below store nothing and return false for every index, and the string
  /// getter above always returns an empty string.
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
  public C_AL4_file_dialog Write {
    get{ return (C_AL4_file_dialog) write;}
    set{write = value;}
  }
  public static Ref_obj New() {
    C_AL4_file_dialog Result = new C_AL4_file_dialog();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
    Do_init_fields(Result);
    return Result.hard_link;
  }
  public static void Do_init_fields(C_AL4_file_dialog Result) {
    }
  /// <summary>
  /// Works like New, except that the hard link is built with 2 instead of 0 and Do_init_fields is
  /// skipped; init_class_C_AL4_file_dialog uses it for the NONE and dummy instances.
  /// </summary>
  public static Ref_obj New_nofields() {
    C_AL4_file_dialog Result = new C_AL4_file_dialog();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
    return Result.hard_link;
  }
  public static Ref_obj New_owned(Ref_obj owner) {
    Ref_obj The_obj = New();
    The_obj.Obj.Owned_by(owner);
    return The_obj;
  }

  /// <summary>
  /// Until this runs, NoneObj_C_AL4_file_dialog stays null and NONE_obj_instance throws. It sets
  /// the NONE object's hard link count to -1 and points its write at the dummy, so writes through
  /// Write reach the dummy.
  /// </summary>
  public static void init_class_C_AL4_file_dialog() {
    ((C_AL4_file_dialog)(NoneObj_C_AL4_file_dialog = (C_AL4_file_dialog)New_nofields().Obj)).hard_link.Count = -1;
    NoneObj_C_AL4_file_dialog.Is_NONE_object = true;
    DummyObj_C_AL4_file_dialog = (C_AL4_file_dialog)New_nofields().Obj;
    NoneObj_C_AL4_file_dialog.write = DummyObj_C_AL4_file_dialog;
    NoneObj_C_AL4_file_dialog.DO = new Noneclass_C_AL4_file_dialog(NoneObj_C_AL4_file_dialog);
    DummyObj_C_AL4_file_dialog.DO = new Noneclass_C_AL4_file_dialog(DummyObj_C_AL4_file_dialog);
  }

  public override AL4_object NONE_base_obj() {
    return null;
  }
  public override Ref_obj NONE_obj_instance() {
    return(Ref_obj) NoneObj_C_AL4_file_dialog.hard_link;
  }
  
  public Methods_C_AL4_file_dialog Do {
    get {return (Methods_C_AL4_file_dialog)DO;}
  }
  public C_AL4_file_dialog() {DO = new Methods_C_AL4_file_dialog(this);}

/// <summary>
/// X_D.Obj must be a C_Control whose F_Form_ holds a C_Form, or a cast throws InvalidCastException;
/// that form's F_Handle goes on as the owner together with the save flag.
/// </summary>
public static int M_Create_file_dialog (Ref_obj X_D, bool X_Save) {
int L_F =0;
  L_F = M_do_create_file_dialog(((C_Form)(((C_Control)X_D.Obj).F_Form_.Obj)).F_Handle, X_D, X_Save);
return L_F;
}

public static int M_do_create_file_dialog (int X_H, Ref_obj X_D, bool X_Save) {
  return AL4Form.Do_Create_dialog_file (X_H, X_D, X_Save);
}

public static bool M_Show_file_dialog (Ref_obj X_D) {
  int L_F =0;
  bool L_D =false;
  L_F = ((C_Control)X_D.Obj).F_Handle;
  L_D = AL4Form.Do_Show_file_dialog(L_F);
  return L_D;
}static C_AL4_file_dialog() {
  DATA = new FixAStr(new string[] { "" });
} // static constructor
};


public class Noneclass_C_AL4_file_dialog : Methods_C_AL4_file_dialog
{
public Noneclass_C_AL4_file_dialog (C_AL4_file_dialog obj_this) : base(obj_this) {}
public override void Erase() {
}
};
}//end of namespace AL4_project
