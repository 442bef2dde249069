/*
 * Specialises C_Control into a label whose reflective layout lists twenty-three indexes, all but
 * the two DATA entries backed by inherited fields. The RTTI overrides route each index to the
 * accessor for its stored type: strings through RTTI_object_get_string and RTTI_object_set_string,
 * flags through RTTI_object_set_bool, Handle, Foreground and Background through
 * RTTI_object_set_int, sizes through RTTI_object_set_real. M_New_label makes a new label, links it
 * weakly to its form, runs CONSTRUCT and pushes the caption to the control. init_class_C_Label
 * builds the NONE and dummy labels, whose Noneclass method set turns control creation, text and
 * foreground calls into no-ops.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
public class C_Label : C_Control
{
public static int First_localize_item;
public static C_Label NoneObj_C_Label;
public static C_Label DummyObj_C_Label;
public static FixAStr DATA = new FixAStr(new string[]{""});

public override int RTTI_object_type(){return 24;}
/// <summary>
/// Indexes 0 to 20 name the inherited control fields, and both 21 and 22 report DATA; each RTTI
/// method below switches over 0 to 22 in this order.
/// </summary>
public override int RTTI_object_field_count(){return 23;}
public override string RTTI_object_field_name(int index)
  {
    switch(index)
    {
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
      case 22: return "DATA"; 
      default: return "";
    }
  }
/// <summary>
/// Uses the same What selectors as the other classes. Entries 4 to 14 and 20 report a save flag of
/// 0, while Form_, Alias, Handle, Parent_column, the two anchor flags, Wrap, Foreground, Background
/// and both DATA entries report 1.
/// </summary>
public override int RTTI_object_info_field(int index,int What)
  {
  switch(index) 
    {
    case 0: switch(What)
      {
      case 0: return 11; //Type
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
      case 0: return 3; //Type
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
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 5: switch(What)
      {
      case 0: return 1; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 6: switch(What)
      {
      case 0: return 1; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 7: switch(What)
      {
      case 0: return 134; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 8: switch(What)
      {
      case 0: return 3; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 9: switch(What)
      {
      case 0: return 3; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 10: switch(What)
      {
      case 0: return 5; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 11: switch(What)
      {
      case 0: return 4; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 12: switch(What)
      {
      case 0: return 5; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 13: switch(What)
      {
      case 0: return 4; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 14: switch(What)
      {
      case 0: return 4; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 15: switch(What)
      {
      case 0: return 1; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 1; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 16: switch(What)
      {
      case 0: return 1; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 1; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 17: switch(What)
      {
      case 0: return 1; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 1; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 18: switch(What)
      {
      case 0: return 3; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 1; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 19: switch(What)
      {
      case 0: return 3; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 1; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 20: switch(What)
      {
      case 0: return 1; //Type
      case 1: return 0; //Is constant
      case 2: return 0; //Index
      case 3: return 0; //Save allowed
      case 4: return 0; //Array length
      }
      break;
    case 21: switch(What)
      {
      case 0: return 5; //Type
      case 1: return 1; //Is constant
      case 2: return 1; //Is string constant
      case 3: return 1; //Save allowed
      case 4: return DATA.Count; //Array length
      }
      break;
    case 22: switch(What)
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
/// Only the five string fields return their value: Alias, Parent_column, local_caption,
/// local_font_face and local_font_styles. Every other index, including the Form_ reference and the
/// numeric and flag fields, reads as an empty string, and Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array)
  {
    switch(index)
    {
      case 0:
        return "";
      case 1:
        return F_Alias;
      case 2:
        return "";
      case 3:
        return F_Parent_column;
      case 4:
        return F_local_caption;
      case 5:
        return "";
      case 6:
        return "";
      case 7:
        return "";
      case 8:
        return "";
      case 9:
        return "";
      case 10:
        return F_local_font_face;
      case 11:
        return "";
      case 12:
        return F_local_font_styles;
      case 13:
        return "";
      case 14:
        return "";
      case 15:
        return "";
      case 16:
        return "";
      case 17:
        return "";
      case 18:
        return "";
      case 19:
        return "";
      case 20:
        return "";
      case 21:
        return "";
      case 22:
        return "";
    }
  return "";
  }
/// <summary>
/// Accepts the six flag fields local_hidden, local_disabled, Can_anchor_bottom, Anchor_bottom, Wrap
/// and stop_handling, each returning true after the store; everything else, including out-of-range
/// indexes, returns false.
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
        F_local_hidden = Value;
        return true;
      case 6:
        F_local_disabled = Value;
        return true;
      case 7:
        return false;
      case 8:
        return false;
      case 9:
        return false;
      case 10:
        return false;
      case 11:
        return false;
      case 12:
        return false;
      case 13:
        return false;
      case 14:
        return false;
      case 15:
        F_Can_anchor_bottom = Value;
        return true;
      case 16:
        F_Anchor_bottom = Value;
        return true;
      case 17:
        F_Wrap = Value;
        return true;
      case 18:
        return false;
      case 19:
        return false;
      case 20:
        F_stop_handling = Value;
        return true;
      case 21:
        return false;
      case 22:
        return false;
    }
  return false;
  }
/// <summary>
/// Accepts Handle, local_foreground, local_background, Foreground and Background. For example,
/// index 18 with value 5 stores 5 in F_Foreground and returns true, while index 11 with value 5
/// returns false because that entry takes a real.
/// </summary>
public override bool RTTI_object_set_int(int index,int Value,int Index_in_array)
  {
    switch(index)
    {
      case 0:
        return false;
      case 1:
        return false;
      case 2:
        F_Handle = Value;
        return true;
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
        F_local_foreground = Value;
        return true;
      case 9:
        F_local_background = Value;
        return true;
      case 10:
        return false;
      case 11:
        return false;
      case 12:
        return false;
      case 13:
        return false;
      case 14:
        return false;
      case 15:
        return false;
      case 16:
        return false;
      case 17:
        return false;
      case 18:
        F_Foreground = Value;
        return true;
      case 19:
        F_Background = Value;
        return true;
      case 20:
        return false;
      case 21:
        return false;
      case 22:
        return false;
    }
  return false;
  }
/// <summary>
/// Only the three real-valued entries local_font_size, last_set_w and last_set_h accept a value
/// here.
/// </summary>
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
      case 10:
        return false;
      case 11:
        F_local_font_size = Value;
        return true;
      case 12:
        return false;
      case 13:
        F_last_set_w = Value;
        return true;
      case 14:
        F_last_set_h = Value;
        return true;
      case 15:
        return false;
      case 16:
        return false;
      case 17:
        return false;
      case 18:
        return false;
      case 19:
        return false;
      case 20:
        return false;
      case 21:
        return false;
      case 22:
        return false;
    }
  return false;
  }
/// <summary>
/// Accepted string fields break out and return true, as in C_Info_menu.
/// </summary>
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
  {
    // Form_ (0) and Handle (2) are refused: Form_ is a reference, and Handle is assigned only
    // through RTTI_object_set_int.
    switch(index)
    {
      case 0:
        return false;
      case 1:
        F_Alias = Value;
        break;
      case 2:
        return false;
      case 3:
        F_Parent_column = Value;
        break;
      case 4:
        F_local_caption = Value;
        break;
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
      case 10:
        F_local_font_face = Value;
        break;
      case 11:
        return false;
      case 12:
        F_local_font_styles = Value;
        break;
      case 13:
        return false;
      case 14:
        return false;
      case 15:
        return false;
      case 16:
        return false;
      case 17:
        return false;
      case 18:
        return false;
      case 19:
        return false;
      case 20:
        return false;
      case 21:
        return false;
      case 22:
        return false;
      default:
        return false;
    }
  return true;
  }

/// <summary>
/// Typed view of the inherited write target, which is the label itself except on the NONE label,
/// where it is the dummy.
/// </summary>
public C_Label Write
  {
  get{return (C_Label)write;}
  set{write = value;}
  }
/// <summary>
/// Needs no NONE label of its own, but Do_init_fields reads C_Form.NoneObj_C_Form, so C_Form's
/// placeholders must exist first.
/// </summary>
public static Ref_obj New()
  {
    C_Label Result;
    Result = new C_Label();
    Result.hard_link = new Ref_obj(Result,0);
    Result.weak_link = new Ref_obj(Result,1);
    Result.Write = Result;
    Do_init_fields(Result);
    return Result.hard_link;
  }
public static void Do_init_fields(C_Label Result)
  {
    // A fresh label starts attached to the form NONE object; M_New_label replaces it with the real
    // form.
    Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
    Result.F_Alias = "";
    Result.F_Handle = 0;
    Result.F_Parent_column = "";
    Result.F_local_caption = "";
    Result.F_local_hidden = false;
    Result.F_local_disabled = false;
    // Each label gets its own bounds rectangle rather than a shared one.
    Result.F_local_bounds = C_Geometry.St_rect.New();
    Result.F_local_foreground = 0;
    Result.F_local_background = 0;
    Result.F_local_font_face = "";
    Result.F_local_font_size = 0d;
    Result.F_local_font_styles = "";
    Result.F_last_set_w = 0d;
    Result.F_last_set_h = 0d;
    Result.F_Can_anchor_bottom = false;
    Result.F_Anchor_bottom = false;
    Result.F_Wrap = false;
    // Foreground and Background default to negative values, distinct from the zero defaults of
    // local_foreground and local_background.
    Result.F_Foreground = -1;
    Result.F_Background = -2;
    Result.F_stop_handling = false;
  }
/// <summary>
/// Skips Do_init_fields, so this class assigns none of the label fields, including the F_Form_ and
/// F_local_bounds references; init_class_C_Label uses it for the placeholders.
/// </summary>
public static Ref_obj New_nofields()
  {
  C_Label Result;
  Result = new C_Label();
  Result.hard_link = new Ref_obj(Result,2);
  Result.weak_link = new Ref_obj(Result,1);
  Result.Write = Result;
  return Result.hard_link;
  }
/// <summary>
/// Same as New, then Owned_by registers the owner before the hard link is returned.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner)
  {
  Ref_obj Result;
  Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
  }
/// <summary>
/// Run once before labels are used; the NONE label's write is redirected to the dummy, and both get
/// Noneclass_C_Label, which also turns control creation and caption updates into no-ops.
/// </summary>
public static void init_class_C_Label()
  {
  NoneObj_C_Label = (C_Label)New_nofields().Obj;
  NoneObj_C_Label.hard_link.Count = -1;
  NoneObj_C_Label.Is_NONE_object = true;
  DummyObj_C_Label = (C_Label)New_nofields().Obj;
  NoneObj_C_Label.write = DummyObj_C_Label;
  NoneObj_C_Label.DO = new Noneclass_C_Label(NoneObj_C_Label);
  DummyObj_C_Label.DO = new Noneclass_C_Label(DummyObj_C_Label);
  }
 /// <summary>
 /// Returns the parent class's NONE object, unlike the direct AL4_object subclasses, which return
 /// null.
 /// </summary>
 public override AL4_object NONE_base_obj()
   {
    return NoneObj_C_Control;
   }
 public override Ref_obj NONE_obj_instance()
   {
    return NoneObj_C_Label.hard_link;
   }
  
public Methods_C_Label Do
  {
  get{return (Methods_C_Label)DO;}
  }

public C_Label() {DO = new Methods_C_Label(this);}
/// <summary>
/// Result starts as the NONE label's hard link so it holds a valid reference before
/// Object_assign_hard swaps in the new label.
/// </summary>
public static Ref_obj M_New_label(Ref_obj X_Form,string X_Caption)
      {
      Ref_obj Result = NoneObj_C_Label.hard_link;
      Object_assign_hard(ref Result,New().Obj);
      // The form is stored weakly in F_Form_ through the write target. The caption goes into Alias
      // and, after CONSTRUCT has run, into the control text via M_Set_text, so a caption of Save
      // becomes both the Alias and the shown text.
      Object_assign_weak(ref ((C_Label)Result.Obj.write).F_Form_,X_Form.Obj);
      ((C_Label)Result.Obj.write).F_Alias = X_Caption;
      ((C_Label)Result.Obj).Do.CONSTRUCT();
      ((C_Label)Result.Obj).Do.M_Set_text(X_Caption);
      return Result;
      }
}
/// <summary>
/// Placeholder method set: Erase, control creation, text and foreground changes all have empty
/// bodies, so calls on the NONE or dummy label skip the C_AL4_form calls made by Methods_C_Label.
/// </summary>
public class Noneclass_C_Label : Methods_C_Label
{
public Noneclass_C_Label(C_Label obj_this):base(obj_this){}
public override void Erase()
  {}
public override void M_create_control()
  {}
public override void M_Set_text(String X_Text)
  {}
public override void M_Set_foreground(int X_C)
  {}
}
}
