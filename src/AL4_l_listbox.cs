/*
 * Defines a list box control object. Its RTTI methods expose 24 field slots by index for names,
 * type info and typed reads and writes, and static factories build instances. A NONE placeholder
 * plus a dummy write target stand in for a missing listbox. init_class_C_Listbox must run first,
 * since M_New_listbox and NONE_obj_instance read NoneObj_C_Listbox. M_New_listbox creates an
 * object, fills form, alias and multiselect, then runs CONSTRUCT. Noneclass_C_Listbox gives the
 * placeholders listed methods that do nothing and return 0 or an empty string.
 */
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
/// <summary>
/// The slot numbering must agree across every RTTI switch; for example, index 22 is Multiselect in
/// the names and F_Multiselect in the bool setter.
/// </summary>
public class C_Listbox : C_Control
{
public static int First_localize_item = 0;
/// <summary>
/// Null until init_class_C_Listbox runs; afterwards the shared placeholder, whose hard link count
/// is -1 and whose write target is DummyObj_C_Listbox.
/// </summary>
public static C_Listbox NoneObj_C_Listbox = null;
public static C_Listbox DummyObj_C_Listbox = null;
/// <summary>
/// Set from X_Multi by M_New_listbox and through RTTI_object_set_bool at index 22; Do_init_fields
/// resets it to false.
/// </summary>
public bool F_Multiselect = false;
/// <summary>
/// Static and shared by all listboxes; its Count is what RTTI_object_info_field reports for What 4
/// at indexes 21 and 23.
/// </summary>
public static FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type(){return 23;}
public override int RTTI_object_field_count(){return 24;}
/// <summary>
/// Returns the slot name for indexes 0 to 23 and an empty string for any other index; the RTTI
/// methods below use the same index numbering.
/// </summary>
public override string RTTI_object_field_name(int index){
switch (index){
	case 0 : return "Form_";
	case 1 : return "Alias";
	case 2 : return "Handle";
	case 3 : return "Parent_column";
	case 4 : return "local_caption";
	case 5 : return "local_hidden";
	case 6 : return "local_disabled";
	case 7 : return "local_bounds";
	case 8 : return "local_foreground";
	case 9 : return "local_background";
	case 10 : return "local_font_face";
	case 11 : return "local_font_size";
	case 12 : return "local_font_styles";
	case 13 : return "last_set_w";
	case 14 : return "last_set_h";
	case 15 : return "Can_anchor_bottom";
	case 16 : return "Anchor_bottom";
	case 17 : return "Wrap";
	case 18 : return "Foreground";
	case 19 : return "Background";
	case 20 : return "stop_handling";
	case 21 : return "DATA";
	case 22 : return "Multiselect";
	case 23 : return "DATA";
}
return "";
}
/// <summary>
/// What selects one of five values per slot (0 to 4), and any index or What outside the table falls
/// through to return 0. Only indexes 21 and 23 return nonzero for What 1 and 2, and they take their
/// What 4 value from DATA.Count instead of a constant.
/// </summary>
public override int RTTI_object_info_field(int index, int What){
switch (index){
	case 0 : switch(What){
		case 0 : return 11 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 1 : switch(What){
		case 0 : return 5 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 2 : switch(What){
		case 0 : return 3 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 3 : switch(What){
		case 0 : return 5 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 4 : switch(What){
		case 0 : return 5 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 5 : switch(What){
		case 0 : return 1 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 6 : switch(What){
		case 0 : return 1 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 7 : switch(What){
		case 0 : return 134 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 8 : switch(What){
		case 0 : return 3 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 9 : switch(What){
		case 0 : return 3 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 10 : switch(What){
		case 0 : return 5 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 11 : switch(What){
		case 0 : return 4 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 12 : switch(What){
		case 0 : return 5 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 13 : switch(What){
		case 0 : return 4 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 14 : switch(What){
		case 0 : return 4 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 15 : switch(What){
		case 0 : return 1 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 16 : switch(What){
		case 0 : return 1 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 17 : switch(What){
		case 0 : return 1 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 18 : switch(What){
		case 0 : return 3 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 19 : switch(What){
		case 0 : return 3 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 20 : switch(What){
		case 0 : return 1 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 0 ;
		case 4 : return 0;
}
break;
	case 21 : switch(What){
		case 0 : return 5 ;
		case 1 : return 1 ;
		case 2 : return 1 ;
		case 3 : return 1 ;
		case 4 : return (int)DATA.Count;
}
break;
	case 22 : switch(What){
		case 0 : return 1 ;
		case 1 : return 0 ;
		case 2 : return 0 ;
		case 3 : return 1 ;
		case 4 : return 0;
}
break;
	case 23 : switch(What){
		case 0 : return 5 ;
		case 1 : return 1 ;
		case 2 : return 1 ;
		case 3 : return 1 ;
		case 4 : return (int)DATA.Count;
}
break;
}
return 0;
}
/// <summary>
/// Returns the stored text for the string slots 1, 3, 4, 10 and 12. Every other slot, including
/// out-of-range indexes, yields an empty string, and Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array){
switch (index){
	case 0 : return "";
	case 1 : return F_Alias;
	case 2 : return "";
	case 3 : return F_Parent_column;
	case 4 : return F_local_caption;
	case 5 : return "";
	case 6 : return "";
	case 7 : return "";
	case 8 : return "";
	case 9 : return "";
	case 10 : return F_local_font_face;
	case 11 : return "";
	case 12 : return F_local_font_styles;
	case 13 : return "";
	case 14 : return "";
	case 15 : return "";
	case 16 : return "";
	case 17 : return "";
	case 18 : return "";
	case 19 : return "";
	case 20 : return "";
	case 21 : return "";
	case 22 : return "";
	case 23 : return "";
}
return "";
}
/// <summary>
/// Stores Value and returns true only for the bool slots 5, 6, 15, 16, 17, 20 and 22; false tells
/// the caller the slot does not take a bool.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array){
switch (index){
	case 0 : return false;
	case 1 : return false;
	case 2 : return false;
	case 3 : return false;
	case 4 : return false;
	case 5 : F_local_hidden = Value; return true;
	case 6 : F_local_disabled = Value; return true;
	case 7 : return false;
	case 8 : return false;
	case 9 : return false;
	case 10 : return false;
	case 11 : return false;
	case 12 : return false;
	case 13 : return false;
	case 14 : return false;
	case 15 : F_Can_anchor_bottom = Value; return true;
	case 16 : F_Anchor_bottom = Value; return true;
	case 17 : F_Wrap = Value; return true;
	case 18 : return false;
	case 19 : return false;
	case 20 : F_stop_handling = Value; return true;
	case 21 : return false;
	case 22 : F_Multiselect = Value; return true;
	case 23 : return false;
}
return false;
}
/// <summary>
/// Accepts ints only at slots 2, 8, 9, 18 and 19. For example, index 18 writes F_Foreground and
/// returns true, while index 7 returns false and changes nothing.
/// </summary>
public override bool RTTI_object_set_int(int index, int Value, int Index_in_array){
switch (index){
	case 0 : return false;
	case 1 : return false;
	case 2 : F_Handle = Value; return true;
	case 3 : return false;
	case 4 : return false;
	case 5 : return false;
	case 6 : return false;
	case 7 : return false;
	case 8 : F_local_foreground = Value; return true;
	case 9 : F_local_background = Value; return true;
	case 10 : return false;
	case 11 : return false;
	case 12 : return false;
	case 13 : return false;
	case 14 : return false;
	case 15 : return false;
	case 16 : return false;
	case 17 : return false;
	case 18 : F_Foreground = Value; return true;
	case 19 : F_Background = Value; return true;
	case 20 : return false;
	case 21 : return false;
	case 22 : return false;
	case 23 : return false;
}
return false;
}
/// <summary>
/// Only slots 11, 13 and 14 hold reals; none of these setters use Index_in_array.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array){
switch (index){
	case 0 : return false;
	case 1 : return false;
	case 2 : return false;
	case 3 : return false;
	case 4 : return false;
	case 5 : return false;
	case 6 : return false;
	case 7 : return false;
	case 8 : return false;
	case 9 : return false;
	case 10 : return false;
	case 11 : F_local_font_size = Value; return true;
	case 12 : return false;
	case 13 : F_last_set_w = Value; return true;
	case 14 : F_last_set_h = Value; return true;
	case 15 : return false;
	case 16 : return false;
	case 17 : return false;
	case 18 : return false;
	case 19 : return false;
	case 20 : return false;
	case 21 : return false;
	case 22 : return false;
	case 23 : return false;
}
return false;
}
/// <summary>
/// Text fields return true once the value is stored; every other index returns false.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array){
switch (index){
	case 0 : return false;
	case 1 : F_Alias = Value; return true;
	case 2 : return false;
	case 3 : F_Parent_column = Value; return true;
	case 4 : F_local_caption = Value; return true;
	case 5 : return false;
	case 6 : return false;
	case 7 : return false;
	case 8 : return false;
	case 9 : return false;
	case 10 : F_local_font_face = Value; return true;
	case 11 : return false;
	case 12 : F_local_font_styles = Value; return true;
	case 13 : return false;
	case 14 : return false;
	case 15 : return false;
	case 16 : return false;
	case 17 : return false;
	case 18 : return false;
	case 19 : return false;
	case 20 : return false;
	case 21 : return false;
	case 22 : return false;
	case 23 : return false;
}
return false;
}
/// <summary>
/// Assignments through this property go to write. For instances built by New or New_nofields that
/// is the object itself, but for the NONE object it is DummyObj_C_Listbox, so the placeholder's own
/// fields are left untouched that way.
/// </summary>
public C_Listbox Write { get {return (C_Listbox)write;} set {write=value;} }
/// <summary>
/// Builds a listbox with hard and weak links, makes it its own write target, fills default field
/// values and returns the hard link.
/// </summary>
public static Ref_obj New() {
C_Listbox Result = new C_Listbox();
Result.hard_link = new Ref_obj (Result , 0);
Result.weak_link = new Ref_obj (Result , 1);
Result.Write = Result;
Do_init_fields(Result);
return Result.hard_link;}
public static void Do_init_fields(C_Listbox Result) {
// Points the form at the NONE form's hard link rather than leaving it null, so a listbox without a
// parent still refers to an object.
Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
Result.F_Alias = "";
Result.F_Handle = 0;
Result.F_Parent_column = "";
Result.F_local_caption = "";
Result.F_local_hidden = false;
Result.F_local_disabled = false;
// Each listbox gets its own rectangle object from St_rect.New.
Result.F_local_bounds = C_Geometry.St_rect.New();
Result.F_local_foreground = 0;
Result.F_local_background = 0;
Result.F_local_font_face = "";
Result.F_local_font_size = 0.0 ;
Result.F_local_font_styles = "";
Result.F_last_set_w = 0.0 ;
Result.F_last_set_h = 0.0 ;
Result.F_Can_anchor_bottom = false;
Result.F_Anchor_bottom = false;
Result.F_Wrap = false;
// Foreground and background start at -1 and -2, unlike the local colours, which start at 0.
Result.F_Foreground = -1 ;
Result.F_Background = -2 ;
Result.F_stop_handling = false;
Result.F_Multiselect = false;
}
/// <summary>
/// Same as New except for the second argument given to the hard link and the skipped Do_init_fields
/// call; init_class_C_Listbox uses it for both placeholders.
/// </summary>
public static Ref_obj New_nofields() {
C_Listbox Result = new C_Listbox();
Result.hard_link = new Ref_obj (Result , 2);
Result.weak_link = new Ref_obj (Result , 1);
Result.Write = Result;
return Result.hard_link;}
/// <summary>
/// Creates through New, so fields are initialised before ownership passes to owner via Owned_by.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner) {
Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;}
/// <summary>
/// The NONE object must exist before its write is pointed at the dummy. Both then get
/// Noneclass_C_Listbox method objects, replacing the Methods_C_Listbox the constructor installed.
/// </summary>
public static void init_class_C_Listbox(){
NoneObj_C_Listbox = (C_Listbox)New_nofields().Obj;
NoneObj_C_Listbox.hard_link.Count = -1;
NoneObj_C_Listbox.Is_NONE_object = true;
DummyObj_C_Listbox = (C_Listbox)New_nofields().Obj;
NoneObj_C_Listbox.write = DummyObj_C_Listbox;
NoneObj_C_Listbox.DO = new Noneclass_C_Listbox(NoneObj_C_Listbox);
DummyObj_C_Listbox.DO = new Noneclass_C_Listbox(DummyObj_C_Listbox);}
/// <summary>
/// Reports the parent class's placeholder, C_Control.NoneObj_C_Control, as this class's base NONE
/// object.
/// </summary>
public override AL4_object NONE_base_obj(){return C_Control.NoneObj_C_Control;}
public override Ref_obj NONE_obj_instance(){return NoneObj_C_Listbox.hard_link;}
public Methods_C_Listbox Do { get {return (Methods_C_Listbox)DO;} }
/// <summary>
/// Each instance starts with a Methods_C_Listbox bound to it, and Do casts DO back to that type.
/// </summary>
public C_Listbox(){DO=new Methods_C_Listbox(this);}
/// <summary>
/// Result starts at the NONE listbox before Object_assign_hard swaps in the new object. X_Parent is
/// dereferenced, so it must not be null; the form link is weak while the returned link is hard.
/// </summary>
public static Ref_obj M_New_listbox(Ref_obj X_Parent , string X_Alias , bool X_Multi) {
Ref_obj Result = NoneObj_C_Listbox.hard_link;
AL4_object.Object_assign_hard(ref Result , New().Obj);
// Fields are written through write, which for a fresh object from New is the object itself.
AL4_object.Object_assign_weak(ref ((C_Listbox)Result.Obj.write).F_Form_ , X_Parent.Obj);
((C_Listbox)Result.Obj.write).F_Alias = X_Alias;
((C_Listbox)Result.Obj.write).F_Multiselect = X_Multi;
((C_Listbox)Result.Obj).Do.CONSTRUCT();
return Result;}
}
/// <summary>
/// Method object for the two placeholders. Each override here ignores its arguments and either does
/// nothing or returns 0 or an empty string; for example, M_Count gives 0 and M_Get_item gives "".
/// </summary>
public class Noneclass_C_Listbox : Methods_C_Listbox {
public Noneclass_C_Listbox(C_Listbox obj_this)
: base(obj_this){
}
public override void Erase(){return ;}
public override void M_create_control(){return ;}
public override void M_Clear(){return ;}
public override string M_Get_item(int X_R , int X_C){return "";}
public override void M_Set_item(int X_R , int X_C , string X_V){return ;}
public override int M_Count(){return 0;}
/// <summary>
/// Adding or inserting on a placeholder stores nothing and reports 0.
/// </summary>
public override int M_Add_item(string X_V){return 0;}
public override int M_Insert_item(int X_I , string X_V){return 0;}
public override void M_Delete_item(int X_I){return ;}
public override void M_call_sel_change(){return ;}
public override void M_Set_text(string X_T){return ;}
public override int M_Find(string X_F){return 0;}
public override int M_Get_sel(){return 0;}
public override int M_Current(){return 0;}
public override int M_Get_next_selected(int X_After){return 0;}
public override void M_Select_item(int X_Index , bool X_Select){return ;}
public override void M_Select_all(){return ;}
public override void M_Reset_sel(){return ;}
public override int M_Count_sel(){return 0;}
public override int M_Sel_count(){return 0;}
public override int M_Get_selected_count(){return 0;}
public override void M_Delete_selected(){return ;}
}
}
