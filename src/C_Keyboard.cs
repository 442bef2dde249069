/*
 * Declares a reflective object type with no instance fields: the RTTI overrides expose only the
 * static DATA entry at index 0, and every setter refuses with false. Instances come from New,
 * New_nofields or New_owned. init_class_C_Keyboard builds the shared NONE and dummy instances and
 * gives both the Noneclass_C_Keyboard method set, whose Erase does nothing. Because Do_init_fields
 * is empty, New does not depend on the class having been initialised first.
 */
using System;
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
  public class C_Keyboard : AL4_object
    {
    public static int First_localize_item;
    public static C_Keyboard NoneObj_C_Keyboard;
    public static C_Keyboard DummyObj_C_Keyboard;
    public static FixAStr DATA = new FixAStr(new string[]{""});

    public override int RTTI_object_type(){return 11;}
    public override int RTTI_object_field_count(){return 1;}
    public override string RTTI_object_field_name(int index)
      {
      switch(index)
        {
        case 0: return "DATA";
        default: return "";
        }
      }
    /// <summary>
    /// What 0 to 4 select type code, constant flag, string-constant flag, save flag and DATA.Count;
    /// any other index or What returns 0.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What)
      {
      switch(index)
        {
        case 0: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 1; //Is constant
          case 2: return 1; //Is string constant
          case 3: return 1; //Save allowed
          case 4: return DATA.Count; //Array length
          }
          break;
        }
      return 0;
      }
    /// <summary>
    /// Index 0 is DATA, yet its contents are not returned here; every index reads as an empty
    /// string.
    /// </summary>
    public override string RTTI_object_get_string(int index,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          return "";
        }
      return "";
      }
    /// <summary>
    /// All four setters share one rule: nothing on this class can be assigned, so each returns
    /// false for any index and value.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          return false;
        }
      return false;
      }
    public override bool RTTI_object_set_int(int index,int Value,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          return false;
        }
      return false;
      }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          return false;
        }
      return false;
      }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          return false;
        }
      return false;
      }

    public C_Keyboard Write
      {
      get{return (C_Keyboard)write;}
      set{write = value;}
      }
    public static Ref_obj New()
      {
      C_Keyboard Result;
      Result = new C_Keyboard();
      Result.hard_link = new Ref_obj(Result,0);
      Result.weak_link = new Ref_obj(Result,1);
      Result.Write = Result;
      Do_init_fields(Result);
      return Result.hard_link;
      }
    /// <summary>
    /// Empty because the class declares no per-instance fields.
    /// </summary>
    public static void Do_init_fields(C_Keyboard Result)
      {
      }
    public static Ref_obj New_nofields()
      {
      C_Keyboard Result;
      Result = new C_Keyboard();
      Result.hard_link = new Ref_obj(Result,2);
      Result.weak_link = new Ref_obj(Result,1);
      Result.Write = Result;
      return Result.hard_link;
      }
    public static Ref_obj New_owned(Ref_obj owner)
      {
      Ref_obj Result;
      Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
      }
    /// <summary>
    /// Creates the NONE object, then the dummy that receives its writes, then swaps the no-op
    /// method set into both.
    /// </summary>
    public static void init_class_C_Keyboard()
      {
      NoneObj_C_Keyboard = (C_Keyboard)New_nofields().Obj;
      NoneObj_C_Keyboard.hard_link.Count = -1;
      NoneObj_C_Keyboard.Is_NONE_object = true;
      DummyObj_C_Keyboard = (C_Keyboard)New_nofields().Obj;
      NoneObj_C_Keyboard.write = DummyObj_C_Keyboard;
      NoneObj_C_Keyboard.DO = new Noneclass_C_Keyboard(NoneObj_C_Keyboard);
      DummyObj_C_Keyboard.DO = new Noneclass_C_Keyboard(DummyObj_C_Keyboard);
      }
    /// <summary>
    /// Derives directly from AL4_object, so no base NONE object exists and null is returned.
    /// </summary>
    public override AL4_object NONE_base_obj()
      {
      return null;
      }
    public override Ref_obj NONE_obj_instance()
      {
      return NoneObj_C_Keyboard.hard_link;
      }

    public Methods_C_Keyboard Do
      {
      get{return (Methods_C_Keyboard)DO;}
      }

    public C_Keyboard() {DO = new Methods_C_Keyboard(this);}
    }
  /// <summary>
  /// Overrides Erase with an empty body so erase calls on the placeholders have no effect.
  /// </summary>
  public class Noneclass_C_Keyboard : Methods_C_Keyboard
    {
    public Noneclass_C_Keyboard(C_Keyboard obj_this):base(obj_this){}
    public override void Erase()
      {}
    }
  }
