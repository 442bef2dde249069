/*
 * Defines a class with no instance fields whose only RTTI entry is the static DATA table. It uses
 * the same placeholder and reference-link scheme as the other classes here. RTTI reports the
 * single index 0, and every typed setter refuses it. init_class_C_Errors_show must run before
 * NoneObj_C_Errors_show is used.
 */
using System;
using AL4;
using System.Windows.Forms;
using AL4_project;
namespace AL4_project{
 /// <summary>
 /// THIS casts the stored This_obj. After the parameterless constructor, This_obj is whatever the
 /// base class leaves there.
 /// </summary>
 public class Methods_C_Errors_show : Methods_AL4_object{
  public C_Errors_show THIS{
   get{
    return (C_Errors_show)This_obj;
   }
  }

  public Methods_C_Errors_show( C_Errors_show obj_this ){
   This_obj = obj_this;
  }

  public Methods_C_Errors_show(){
  }
 }
 public class C_Errors_show : AL4_object{
  public static int First_localize_item;
  public static C_Errors_show NoneObj_C_Errors_show;
  public static C_Errors_show DummyObj_C_Errors_show;
  public static FixAStr DATA;
  public override int RTTI_object_type(){
   // This is the class identifier given to the RTTI layer. C_Edit reports 60 and C_Fake_parameters
   // reports 97.
   return 103;
  }

  public override int RTTI_object_field_count(){
   return 1;
  }

  public override string RTTI_object_field_name( int index ){
   switch(index){
    case 0:{
     return "DATA";
    }
   }
   return "";
  }

  /// <summary>
  /// Index 0 reports the same values as the DATA entries of C_Edit. Any other index or What code
  /// gives 0.
  /// </summary>
  public override int RTTI_object_info_field( int index, int What ){
   switch(index){
    case 0:{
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

  public override string RTTI_object_get_string( int index, int Index_in_array ){
   switch(index){
    case 0:{
     return "";
    }
   }
   return "";
  }

  /// <summary>
  /// All four setters return false for every index, so no field can be written through RTTI.
  /// </summary>
  public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array ){
   switch(index){
    case 0:{
     return false;
    }
   }
   return false;
  }

  public override bool RTTI_object_set_int( int index, int Value, int Index_in_array ){
   switch(index){
    case 0:{
     return false;
    }
   }
   return false;
  }

  public override bool RTTI_object_set_real( int index, double Value, int Index_in_array ){
   switch(index){
    case 0:{
     return false;
    }
   }
   return false;
  }

  public override bool RTTI_object_set_string( int index, string Value, int Index_in_array ){
   switch(index){
    case 0:{
     return false;
    }
   }
   return false;
  }

  public C_Errors_show Write{
   get{
    return (C_Errors_show)write;
   }set{
    write = value;
   }
  }

  public static Ref_obj New(){
   C_Errors_show Result = new C_Errors_show();
   Result.hard_link = new Ref_obj(Result, 0);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   Do_init_fields(Result);
   return Result.hard_link;
  }

  /// <summary>
  /// This is empty because the class declares no instance fields to default. New still calls it, to
  /// match the other classes.
  /// </summary>
  public static void Do_init_fields(C_Errors_show Result){
  }

  public static Ref_obj New_nofields(){
   C_Errors_show Result = new C_Errors_show();
   Result.hard_link = new Ref_obj(Result, 2);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   return Result.hard_link;
  }

  public static Ref_obj New_owned( Ref_obj owner ){
   Ref_obj Result = New();
   Result.Obj.Owned_by(owner);
   return Result;
  }

  /// <summary>
  /// This follows the same order as C_Edit: placeholder, count -1, NONE flag, dummy, write target,
  /// then the no-op method tables.
  /// </summary>
  public static void init_class_C_Errors_show(){
   NoneObj_C_Errors_show = (C_Errors_show)New_nofields().Obj;
   NoneObj_C_Errors_show.hard_link.Count = -1;
   NoneObj_C_Errors_show.Is_NONE_object = true;
   DummyObj_C_Errors_show = (C_Errors_show)New_nofields().Obj;
   NoneObj_C_Errors_show.write = DummyObj_C_Errors_show;
   NoneObj_C_Errors_show.DO = new Noneclass_C_Errors_show(NoneObj_C_Errors_show);
   DummyObj_C_Errors_show.DO = new Noneclass_C_Errors_show(DummyObj_C_Errors_show);
  }

  /// <summary>
  /// This is null, unlike C_Edit's, because the class derives directly from AL4_object rather than
  /// from another generated class.
  /// </summary>
  public override AL4_object NONE_base_obj(){
   return null;
  }

  public override Ref_obj NONE_obj_instance(){
   return NoneObj_C_Errors_show.hard_link;
  }

  public Methods_C_Errors_show Do{
   get{
    return (Methods_C_Errors_show)DO;
   }
  }

  public C_Errors_show(){
   DO = new Methods_C_Errors_show(this);
  }

  static C_Errors_show(){
   First_localize_item = 0;
   DATA = new FixAStr(
    new string[]{ "" }
   );
  }
  public static void M_Err(Ref_obj X_C, string X_M){
  }

  public static void M_Warn(Ref_obj X_C, string X_M){
  }
 }
 /// <summary>
 /// The only override makes Erase a no-op for the placeholder and the dummy.
 /// </summary>
 public class Noneclass_C_Errors_show : Methods_C_Errors_show{
  public Noneclass_C_Errors_show( C_Errors_show obj_this ) : base( obj_this ){}

  public override void Erase(){
  }
 }
}
