/*
 * Defines a reflective record of seven string fields, a weak list of child menu items and a bounds
 * rectangle, and exposes them by index through the RTTI_object_* overrides so generic code can
 * read names, type info and string values and assign strings. New builds a live instance with both
 * links and default fields. init_class_C_Info_menu builds the shared NONE and dummy instances that
 * Do_init_fields and NONE_obj_instance depend on, so it has to run first. Method calls go through
 * Do, which casts the DO object; the NONE and dummy instances get Noneclass_C_Info_menu, whose
 * Erase does nothing.
 */
using System;
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
  public class C_Info_menu : AL4_object
    {
    public static int First_localize_item;
    /// <summary>
    /// Shared placeholder instance; Do_init_fields seeds every new F_Child_ list with its hard
    /// link, so it is null until init_class_C_Info_menu runs.
    /// </summary>
    public static C_Info_menu NoneObj_C_Info_menu;
    /// <summary>
    /// Second placeholder that receives writes made through the NONE instance, since
    /// init_class_C_Info_menu points NoneObj_C_Info_menu.write at it.
    /// </summary>
    public static C_Info_menu DummyObj_C_Info_menu;
    public string F_Alias = "";
    public string F_Checked = "";
    public string F_Disabled = "";
    public string F_Hidden = "";
    public string F_Text = "";
    public string F_Hotkey = "";
    public string F_Custom = "";
    /// <summary>
    /// Weak list of child menu items, created in Do_init_fields and emptied in DESTRUCT; its Count
    /// is what RTTI_object_info_field reports as the array length of field 7.
    /// </summary>
    public DynAObjWeak F_Child_;
    /// <summary>
    /// Hard reference to a rectangle made by C_Geometry.St_rect.New; DESTRUCT reassigns it to the
    /// St_rect NONE object.
    /// </summary>
    public Ref_obj F_Draw_bounds;
    public static FixAStr DATA = new FixAStr(new string[]{""});

    public override int RTTI_object_type(){return 106;}
    /// <summary>
    /// Ten entries: the seven strings, Child_, Draw_bounds and the static DATA, and every RTTI
    /// method here switches over indexes 0 to 9 in that order.
    /// </summary>
    public override int RTTI_object_field_count(){return 10;}
    /// <summary>
    /// An out-of-range index yields an empty name rather than an error.
    /// </summary>
    public override string RTTI_object_field_name(int index)
      {
      switch(index)
        {
        case 0: return "Alias";
        case 1: return "Checked";
        case 2: return "Disabled";
        case 3: return "Hidden";
        case 4: return "Text";
        case 5: return "Hotkey";
        case 6: return "Custom";
        case 7: return "Child_";
        case 8: return "Draw_bounds";
        case 9: return "DATA";
        default: return "";
        }
      }
    /// <summary>
    /// What picks the attribute: 0 type code, 1 constant flag, 2 index (a string-constant flag for
    /// DATA), 3 save flag, 4 array length. Any other What, or any index outside 0 to 9, falls
    /// through to return 0.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What)
      {
      switch(index)
        {
        case 0: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 1: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 2: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 3: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 4: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 5: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 6: switch(What)
          {
          case 0: return 5; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 7: switch(What)
          {
          // Child_ is flagged constant yet reports a live array length, so a list holding 3
          // children reports 3 for What 4.
          case 0: return 105; //Type
          case 1: return 1; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return F_Child_.Count; //Array length
          }
          break;
        case 8: switch(What)
          {
          case 0: return 134; //Type
          case 1: return 0; //Is constant
          case 2: return 0; //Index
          case 3: return 1; //Save allowed
          case 4: return 0; //Array length
          }
          break;
        case 9: switch(What)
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
    /// Index_in_array is ignored; only indexes 0 to 6 return field contents, while Child_,
    /// Draw_bounds and DATA read as empty strings.
    /// </summary>
    public override string RTTI_object_get_string(int index,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          return this.F_Alias;
        case 1:
          return this.F_Checked;
        case 2:
          return this.F_Disabled;
        case 3:
          return this.F_Hidden;
        case 4:
          return this.F_Text;
        case 5:
          return this.F_Hotkey;
        case 6:
          return this.F_Custom;
        case 7:
          return "";
        case 8:
          return "";
        case 9:
          return "";
        }
      return "";
      }
    /// <summary>
    /// No field of this class takes a bool, int or real value, so this setter and the next two
    /// refuse every index by returning false.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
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
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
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
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        }
      return false;
      }
    /// <summary>
    /// Returns true after the assignment for indexes 0 to 6 and false for every other index.
    /// </summary>
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
      {
      switch(index)
        {
        case 0:
          this.F_Alias = Value;
          break;
        case 1:
          this.F_Checked = Value;
          break;
        case 2:
          this.F_Disabled = Value;
          break;
        case 3:
          this.F_Hidden = Value;
          break;
        case 4:
          this.F_Text = Value;
          break;
        case 5:
          this.F_Hotkey = Value;
          break;
        case 6:
          this.F_Custom = Value;
          break;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        default:
          return false;
        }
      return true;
      }

    /// <summary>
    /// Typed view of the inherited write target; for an ordinary instance it is the object itself,
    /// for the NONE instance it is the dummy.
    /// </summary>
    public C_Info_menu Write
      {
      get{return (C_Info_menu)write;}
      set{write = value;}
      }
    /// <summary>
    /// Each instance gets its own hard and weak Ref_obj pair, with write pointing back at itself so
    /// writes through Write land on the object.
    /// </summary>
    public static Ref_obj New()
      {
      C_Info_menu Result;
      Result = new C_Info_menu();
      Result.hard_link = new Ref_obj(Result,0);
      Result.weak_link = new Ref_obj(Result,1);
      Result.Write = Result;
      // Do_init_fields reads NoneObj_C_Info_menu, so calling New before init_class_C_Info_menu
      // throws a NullReferenceException.
      Do_init_fields(Result);
      return Result.hard_link;
      }
    public static void Do_init_fields(C_Info_menu Result)
      {
      Result.F_Alias = "";
      Result.F_Checked = "";
      Result.F_Disabled = "";
      Result.F_Hidden = "";
      Result.F_Text = "";
      Result.F_Hotkey = "";
      Result.F_Custom = "";
      // Each instance gets its own child list rather than sharing one, built around the NONE
      // instance's hard link, which must already exist.
      Result.F_Child_ = new DynAObjWeak(NoneObj_C_Info_menu.hard_link);
      Result.F_Draw_bounds = C_Geometry.St_rect.New();
      }
    /// <summary>
    /// Like New but with a different second Ref_obj argument for the hard link and no
    /// Do_init_fields call, so F_Child_ and F_Draw_bounds stay null; in this file only the
    /// placeholder setup uses it.
    /// </summary>
    public static Ref_obj New_nofields()
      {
      C_Info_menu Result;
      Result = new C_Info_menu();
      Result.hard_link = new Ref_obj(Result,2);
      Result.weak_link = new Ref_obj(Result,1);
      Result.Write = Result;
      return Result.hard_link;
      }
    /// <summary>
    /// Builds through New, then registers the object with owner via Owned_by before returning the
    /// same hard link.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
      {
      Ref_obj Result;
      Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
      }
    /// <summary>
    /// Must run once before any New call. The NONE object is created and marked first, the dummy
    /// next so the NONE object's write can be redirected to it, and both then get the no-op method
    /// set.
    /// </summary>
    public static void init_class_C_Info_menu()
      {
      NoneObj_C_Info_menu = (C_Info_menu)New_nofields().Obj;
      NoneObj_C_Info_menu.hard_link.Count = -1;
      NoneObj_C_Info_menu.Is_NONE_object = true;
      DummyObj_C_Info_menu = (C_Info_menu)New_nofields().Obj;
      NoneObj_C_Info_menu.write = DummyObj_C_Info_menu;
      NoneObj_C_Info_menu.DO = new Noneclass_C_Info_menu(NoneObj_C_Info_menu);
      DummyObj_C_Info_menu.DO = new Noneclass_C_Info_menu(DummyObj_C_Info_menu);
      }
    /// <summary>
    /// C_Info_menu derives directly from AL4_object, so there is no base-class NONE object to
    /// return.
    /// </summary>
    public override AL4_object NONE_base_obj()
      {
      return null;
      }
    public override Ref_obj NONE_obj_instance()
      {
      return NoneObj_C_Info_menu.hard_link;
      }

    /// <summary>
    /// Casts DO, so on the NONE and dummy instances it yields the Noneclass override set.
    /// </summary>
    public Methods_C_Info_menu Do
      {
      get{return (Methods_C_Info_menu)DO;}
      }

    public C_Info_menu() {DO = new Methods_C_Info_menu(this);}
    }
  /// <summary>
  /// Method set for the placeholders: Erase has an empty body, so erasing the NONE or dummy menu
  /// item does nothing.
  /// </summary>
  public class Noneclass_C_Info_menu : Methods_C_Info_menu
    {
    public Noneclass_C_Info_menu(C_Info_menu obj_this):base(obj_this){}
    public override void Erase()
      {}
    }
  }
