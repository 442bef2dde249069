/*
 * Defines C_Undo_stack, which holds a source reference (F_Source_), a DynAObjHard list of
 * St_change records (F_Command), a group-started flag and a level counter, and exposes those
 * fields by index through the AL4 runtime type interface. New and New_nofields build an instance
 * with hard and weak links and a method table in DO, and Do_init_fields fills the fields from NONE
 * placeholders. init_class_C_Undo_stack must run once to create the shared NONE and dummy
 * instances, whose Noneclass_C_Undo_stack method table turns every operation into a no-op or a
 * false or zero answer. St_change is a nested record type with the same NONE setup and a
 * field-by-field Clone.
 */
using AL4;
using System;
using Object = AL4.Ref_obj;
using U8 = System.Char;
using C8 = System.Char;
using U16 = System.Char;
using C16 = System.Char;
using Typ_rsrc = System.IO.Stream;
using Typ_file = System.IO.Stream;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using C_Painter = System.Drawing.Graphics;
using AL4_Icon = System.Windows.Forms.NotifyIcon;
using VBtns = System.Windows.Forms.MessageBoxButtons;
using VBtn = System.Windows.Forms.DialogResult;
using VIcon = System.Windows.Forms.MessageBoxIcon;
#pragma warning disable
namespace AL4_project {
public class C_Undo_stack:AL4_object
{
public static int First_localize_item;
public const int Self_RTTI=37;

public Ref_obj F_Source_;
public DynAObjHard F_Command;
public bool F_group_started ;
public int F_level_undo ;
/// <summary>
/// Shared static one-element string array; its Count is what RTTI_object_info_field reports for
/// field 4.
/// </summary>
public static FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type() { return Self_RTTI; }
public const int RTTI_object_field_count_const=5;
public override int RTTI_object_field_count() { return RTTI_object_field_count_const; }
/// <summary>
/// Field indices 0 to 4 map to Source_, Command, group_started, level_undo and DATA, and every RTTI
/// method below must keep this same numbering; any other index yields "".
/// </summary>
public override String RTTI_object_field_name(int index) {
switch (index) {
case 0: return ("Source_");
case 1: return ("Command");
case 2: return ("group_started");
case 3: return ("level_undo");
case 4: return ("DATA");
}
return "";
}
/// <summary>
/// What selects an attribute of the field at index. Codes 0 to 3 are fixed per field, while What 4
/// returns the live element count for Command and DATA and 0 for the scalar fields. An unknown
/// index or What falls through to 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
switch (index) {
case 0: 
switch (What) {
case 0: return 35;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;
}
break;
case 1: 
switch (What) {
case 0: return (149);
case 1: return 1;
case 2: return 0;
case 3: return (1);
case 4: return F_Command.Count;
}
break;
case 2: 
switch (What) {
case 0: return (1);
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;
}
break;
case 3: 
switch (What) {
case 0: return (3);
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;
}
break;
case 4: 
switch (What) {
case 0: return (5);
case 1: return (1);
case 2: return 1;
case 3: return 1;
case 4: return (DATA.Count);
}
break;
}
return 0;
}
//===============================================
public override String RTTI_object_get_string(int index,int Index_in_array) {
switch (index) {
case 0: 
break;
case 1: 
break;
case 2: 
break;
case 3: 
break;
case 4: 
break;
}
return "";
}
//===============================================
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
switch (index) {
case 0: return false;
case 1: return false;
case 2: 
F_group_started =  Value;
return true;
case 3: return false;
case 4: return false;
}
return false;
}
//===============================================
public override bool RTTI_object_set_int(int index,int Value,int Index_in_array) {
switch (index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: 
F_level_undo =  Value;
return true;
case 4: return false;
}
return false;
}
//===============================================
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
switch (index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
}
return false;
}
//===============================================
public override bool RTTI_object_set_string(int index,String Value,int Index_in_array) {
switch (index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
}
return false;
}
//===============================================
#pragma warning restore
public C_Undo_stack Write { get { return (C_Undo_stack)write; } set { write=value; } }
public const int Names_E_operation_lower=0;
public const int Names_E_operation_upper=4;
/// <summary>
/// Display names for operation codes 0 to 4, bounded by the lower and upper constants above; for
/// example code 2 maps to 'DELETE'.
/// </summary>
public static string[] Names_E_operation= { "'REPLACE'", "'INSERT'", "'DELETE'", "'GROUP_START'", "'GROUP_END'"};
/// <summary>
/// Builds a fully initialized instance and returns its hard link; Write points back at the object
/// itself, so assignments through write change this same instance.
/// </summary>
public static Object New() { C_Undo_stack Result = new C_Undo_stack();
Result.hard_link = new Ref_obj(Result,0);
Result.weak_link=new Ref_obj(Result,1);
Result.Write=Result;
Do_init_fields(Result); return Result.hard_link; }
/// <summary>
/// Dereferences the NONE objects of C_Ide_source and St_change, so their init_class methods must
/// have run first or these reads throw NullReferenceException.
/// </summary>
public static void Do_init_fields(C_Undo_stack Result) { Result.F_Source_ = C_Ide_source.NoneObj_C_Ide_source.hard_link;
Result.F_Command = new DynAObjHard(St_change.NoneObj_St_change.hard_link);
Result.F_group_started = false;
Result.F_level_undo = 0; }
/// <summary>
/// Same as New but skips Do_init_fields and gives the hard link a different code (2 instead of 0);
/// the NONE and dummy instances below are made this way.
/// </summary>
public static Object New_nofields() {C_Undo_stack Result=new C_Undo_stack();
Result.hard_link=new Ref_obj(Result,2);
Result.weak_link=new Ref_obj(Result,1);
Result.Write=Result;
return Result.hard_link; }
/// <summary>
/// Creates the instance through New, then records owner as its owner before returning the hard
/// link.
/// </summary>
public static Object New_owned(Object owner) {
Object result=New();
result.Obj.Owned_by(owner);
return result;
}
/// <summary>
/// Must run once before NoneObj_C_Undo_stack is used. NONE gets hard-link Count -1 and
/// Is_NONE_object, and its write is redirected to a separate dummy, so field assignments made
/// through write on NONE land on the dummy and leave NONE unchanged.
/// </summary>
public static void init_class_C_Undo_stack() {
NoneObj_C_Undo_stack=(C_Undo_stack)New_nofields().Obj;
NoneObj_C_Undo_stack.hard_link.Count=-1;
NoneObj_C_Undo_stack.Is_NONE_object=true;
DummyObj_C_Undo_stack=(C_Undo_stack)New_nofields().Obj;
NoneObj_C_Undo_stack.write=DummyObj_C_Undo_stack;
NoneObj_C_Undo_stack.DO=new Noneclass_C_Undo_stack(NoneObj_C_Undo_stack);
DummyObj_C_Undo_stack.DO=new Noneclass_C_Undo_stack(DummyObj_C_Undo_stack); }
public static C_Undo_stack NoneObj_C_Undo_stack;
public static C_Undo_stack DummyObj_C_Undo_stack;
/// <summary>
/// No base NONE object; NONE_obj_instance hands out the one shared NONE link for this class.
/// </summary>
public override AL4_object NONE_base_obj() { return null;}  //C_Undo_stack
public override Object NONE_obj_instance() { return NoneObj_C_Undo_stack.hard_link;}  //C_Undo_stack
public Methods_C_Undo_stack Do { get { return (Methods_C_Undo_stack)DO; } }
/// <summary>
/// Installs the method table that the Do property casts back to Methods_C_Undo_stack.
/// </summary>
public  C_Undo_stack ()
  { DO=new Methods_C_Undo_stack(this); }
    /// <summary>
    /// Example: -5 gives 5 and 7 gives 7; in an unchecked context int.MinValue negates to itself
    /// and stays negative.
    /// </summary>
    public static int M_abs (int X_V)
    {
      int Result = 0;
      if (X_V < 0) {
        Result= -X_V;
        return Result;}
      Result = X_V;
      return Result;
    } 
/// <summary>
/// One recorded change: a line and position, an operation byte, a start and end coordinate pair,
/// and the text before the change.
/// </summary>
public class St_change : Structure_any 
{
public int f_Line;
public int f_Position;
public  byte f_Operation ;
public int f_Y_start;
public int f_X_start;
public int f_Y_end;
public int f_X_end;
public String f_Text_prev;

#pragma warning restore
public St_change Write { get { return (St_change)write; } set { write=value; } }
public const int Names_E_operation_lower=0;
public const int Names_E_operation_upper=4;
public static Object New() { St_change Result = new St_change();
Result.hard_link = new Ref_obj(Result,0);
Result.weak_link=new Ref_obj(Result,1);
Result.Write=Result;
Do_init_fields(Result); return Result.hard_link; }
/// <summary>
/// Zeroes every number and sets the text to "", so a new record never carries null text.
/// </summary>
public static void Do_init_fields(St_change Result) { Result.f_Line = 0;
Result.f_Position = 0;
Result.f_Operation = 0;
Result.f_Y_start = 0;
Result.f_X_start = 0;
Result.f_Y_end = 0;
Result.f_X_end = 0;
Result.f_Text_prev = ""; }
/// <summary>
/// Copies all eight fields into a new instance with its own hard and weak links, using the same
/// link codes as New; the string is shared by reference.
/// </summary>
public override Object Clone() { St_change Result = new St_change();
Result.hard_link = new Ref_obj(Result,0);
Result.weak_link=new Ref_obj(Result,1);
Result.Write=Result;
Result.f_Line = f_Line;  //St_change.Clone
;
Result.f_Position = f_Position;  //St_change.Clone
;
Result.f_Operation = f_Operation;  //St_change.Clone

Result.f_Y_start = f_Y_start;  //St_change.Clone
;
Result.f_X_start = f_X_start;  //St_change.Clone
;
Result.f_Y_end = f_Y_end;  //St_change.Clone
;
Result.f_X_end = f_X_end;  //St_change.Clone
;
Result.f_Text_prev = f_Text_prev;  //St_change.Clone
;
return Result.hard_link; }
public static Object New_nofields() {St_change Result=new St_change();
Result.hard_link=new Ref_obj(Result,2);
Result.weak_link=new Ref_obj(Result,1);
Result.Write=Result;
return Result.hard_link; }
public static Object New_owned(Object owner) {
Object result=New();
result.Obj.Owned_by(owner);
return result;
}
/// <summary>
/// Same NONE and dummy scheme as the outer class, but no method table is installed on either.
/// </summary>
public static void init_class_St_change() {
NoneObj_St_change=(St_change)New_nofields().Obj;
NoneObj_St_change.hard_link.Count=-1;
NoneObj_St_change.Is_NONE_object=true;
DummyObj_St_change=(St_change)New_nofields().Obj;
NoneObj_St_change.write=DummyObj_St_change;
}
public static St_change NoneObj_St_change;
public static St_change DummyObj_St_change;
public override AL4_object NONE_base_obj() { return null;}  //St_change
public override Object NONE_obj_instance() { return NoneObj_St_change.hard_link;}  //St_change
/// <summary>
/// Sets f_Text_prev here as well, so records from New_nofields, which skip Do_init_fields, still
/// start with "" rather than null.
/// </summary>
public St_change()

  {  f_Text_prev = "";
 }

} // class St_change
} // class C_Undo_stack
/// <summary>
/// Method table installed on the NONE and dummy stacks: mutating calls do nothing, M_Deep gives 0
/// and both group queries give false, so callers holding a NONE stack can call it without checking.
/// </summary>
public class Noneclass_C_Undo_stack : Methods_C_Undo_stack
{
  public Noneclass_C_Undo_stack (C_Undo_stack obj_this)
  :base(obj_this){}
    public override void  Erase ()
    {
    }
    public override int M_Deep()
	    //    {498,13-498,28} 
	    {
      return 0;
    }
    public override void M_Change(int X_Line, int X_Position, String X_Prev)
	    //    {504,13-504,34} 
	    {
    }
    public override void M_Insert(int X_Line, int X_Position)
	    //    {511,13-511,32} 
	    {
    }
    public override void M_Delete(int X_Line, int X_Position, String X_Prev)
	    //    {518,13-518,33} 
	    {
    }
    public override void M_Group(bool X_Start)
	    //    {525,13-525,32} 
	    {
    }
    public override bool M_last_group_operation_is_start()
	    //    {531,13-531,40} 
	    {
      return false;
    }
    public override bool M_last_group_operation_is_end()
	    //    {538,13-538,40} 
	    {
      return false;
    }
    public override void M_Remove()
	    //    {572,13-572,27} 
	    {
    }
    public override void M_Clear()
	    //    {595,13-595,27} 
	    {
    }
    public override void M_Undo(Object X_Alt)
	    //    {623,13-623,26} 
	    {
    }
} // class Noneclass_C_Undo_stack
} // package body AL4_project
