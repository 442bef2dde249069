/*
 * Lets callers replace the process's parameter list and command line with chosen values, through
 * two static methods that write into System_functions. It has the same placeholder setup and
 * single-entry RTTI as C_Errors_show, and every RTTI setter rejects index 0. Reading the values
 * back happens outside this class.
 */
using System;
using AL4;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4_project;
namespace AL4_project{
 /// <summary>
 /// THIS casts This_obj to the concrete class. The parameterless constructor leaves This_obj
 /// unassigned.
 /// </summary>
 public class Methods_C_Fake_parameters : Methods_AL4_object{
  public C_Fake_parameters THIS{
   get{
    return (C_Fake_parameters)This_obj;
   }
  }

  public Methods_C_Fake_parameters( C_Fake_parameters obj_this ){
   This_obj = obj_this;
  }

  public Methods_C_Fake_parameters(){
  }
 }
 public class C_Fake_parameters : AL4_object{
  public static int First_localize_item;
  public static C_Fake_parameters NoneObj_C_Fake_parameters;
  public static C_Fake_parameters DummyObj_C_Fake_parameters;
  public static FixAStr DATA;
  public override int RTTI_object_type(){
   return 97;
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
  /// Only index 0 exists. It reports String type, 1 for Current_value, Array_size_x and pointer,
  /// and the DATA count.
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
  /// No setter stores anything, because the only field is the static table.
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

  public C_Fake_parameters Write{
   get{
    return (C_Fake_parameters)write;
   }set{
    write = value;
   }
  }

  public static Ref_obj New(){
   C_Fake_parameters Result = new C_Fake_parameters();
   Result.hard_link = new Ref_obj(Result, 0);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   Do_init_fields(Result);
   return Result.hard_link;
  }

  public static void Do_init_fields(C_Fake_parameters Result){
  }

  public static Ref_obj New_nofields(){
   C_Fake_parameters Result = new C_Fake_parameters();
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
  /// Placeholder setup must run once before NoneObj_C_Fake_parameters is read. The dummy receives
  /// writes aimed at the placeholder.
  /// </summary>
  public static void init_class_C_Fake_parameters(){
   NoneObj_C_Fake_parameters = (C_Fake_parameters)New_nofields().Obj;
   NoneObj_C_Fake_parameters.hard_link.Count = -1;
   NoneObj_C_Fake_parameters.Is_NONE_object = true;
   DummyObj_C_Fake_parameters = (C_Fake_parameters)New_nofields().Obj;
   NoneObj_C_Fake_parameters.write = DummyObj_C_Fake_parameters;
   NoneObj_C_Fake_parameters.DO = new Noneclass_C_Fake_parameters(NoneObj_C_Fake_parameters);
   DummyObj_C_Fake_parameters.DO = new Noneclass_C_Fake_parameters(DummyObj_C_Fake_parameters);
  }

  /// <summary>
  /// This returns null because there is no generated base class whose placeholder could be
  /// returned.
  /// </summary>
  public override AL4_object NONE_base_obj(){
   return null;
  }

  public override Ref_obj NONE_obj_instance(){
   return NoneObj_C_Fake_parameters.hard_link;
  }

  public Methods_C_Fake_parameters Do{
   get{
    return (Methods_C_Fake_parameters)DO;
   }
  }

  public C_Fake_parameters(){
   DO = new Methods_C_Fake_parameters(this);
  }

  static C_Fake_parameters(){
   First_localize_item = 0;
   DATA = new FixAStr(
    new string[]{ "" }
   );
  }
  /// <summary>
  /// This swaps in a brand-new list rather than clearing the old one, so any code still holding the
  /// earlier list keeps its old contents. Elements are copied one by one. An X_P with a Count of 0
  /// leaves an empty list.
  /// </summary>
  public static void M_Set_parameters(ArrayStr X_P){
   System_functions.parameters = new List<string>();
    for( int i = 0; i<X_P.Count; i++) {
     // Each element of X_P is added in order. Later changes to X_P do not reach the copy.
     System_functions.parameters.Add( X_P[i]);
    }
  }

  /// <summary>
  /// This overwrites test_command_line with X_Val outright, with no check on its contents.
  /// </summary>
  public static void M_Change_command_line(string X_Val){
   System_functions.test_command_line =  X_Val;
  }
 }
 /// <summary>
 /// This method table serves the placeholder and the dummy. Its only override turns Erase into a
 /// no-op.
 /// </summary>
 public class Noneclass_C_Fake_parameters : Methods_C_Fake_parameters{
  public Noneclass_C_Fake_parameters( C_Fake_parameters obj_this ) : base( obj_this ){}

  public override void Erase(){
  }
 }
}
