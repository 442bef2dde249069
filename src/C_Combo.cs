/*
 * Drives a combo box whose items live in the form layer: Methods_C_Combo turns item reads, writes,
 * searches and selection into C_AL4_form calls keyed by the combo's F_Handle, which
 * M_create_control obtains. C_Combo holds the control's fields, exposes them by index through RTTI
 * getters and typed setters, and M_New_combo builds a combo for a form, constructs it and loads
 * its items. init_class_C_Combo must run before M_New_combo, because the result starts as the NONE
 * combo's link. Noneclass_C_Combo replaces every item method with a no-op or default, so NONE and
 * dummy combos never reach the form layer.
 */
namespace AL4_project {
public class Methods_C_Combo : Methods_C_Control {
public C_Combo THIS {get { return (C_Combo)This_obj; }}
public Methods_C_Combo(C_Combo obj_this) {
This_obj = obj_this;}
public Methods_C_Combo()
: base()
{}
/// <summary>
/// The depth check runs before the try, so an over-depth throw at entry goes to the caller. The
/// method marks the control bottom-anchorable and stores the new handle; both writes go through
/// .write, which for the NONE combo is the dummy. A depth exception from inside is reported, then
/// rethrown if this call is nested (counter above one) or swallowed at top level. The finally block
/// restores the counter on every path.
/// </summary>
public override void M_create_control() {
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; try {
try {
((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.
 M_Create_combo(
 THIS.hard_link);
}
catch (AL4.TooDeepRecursionException TooDeepRecursionException_var) {
AL4.AL4_system.Any_exception(TooDeepRecursionException_var); if (AL4.AL4_system.Recursion_counter>1) throw;
return ;
}
}
finally {AL4.AL4_system.Recursion_counter--;}}
/// <summary>
/// Passes the raw item text straight to the form layer with this combo's handle; how the text is
/// split is decided by M_Set_combo_items.
/// </summary>
public virtual void M_Set_items(string X_V) {
C_AL4_form.M_Set_combo_items(((C_Combo)THIS.hard_link.Obj).F_Handle,X_V);
}
/// <summary>
/// Appends each value followed by CR LF, then hands M_Set_items a prefix of the joined text. The
/// length argument is S.Length minus one minus the two-character separator length. Each item
/// decrements the shared global_activity_counter, and check_long_operation is called once that
/// counter drops below zero. This method never changes Recursion_counter, so the rethrow test on
/// out-of-memory reflects the callers' depth.
/// </summary>
public virtual void M_Set_array(AL4.ArrayStr X_V) {
string S = "";
string Val = "";
try {
for (int index=X_V.Count, index2=0; index2<index; index2++) {
Val = X_V.get_str(index2);
if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter-1) < 0) {
AL4.AL4_system.check_long_operation();
}
S += Val+((char)13)+((char)10);
}
THIS.Do.M_Set_items(AL4.AL4_system.Substring(S,0,S.Length-1-((string)(((char)13)+""+((char)10)))
 .Length));
}
catch (System.OutOfMemoryException OutOfMemoryException_var) {
AL4.AL4_system.Any_exception(OutOfMemoryException_var); if (AL4.AL4_system.Recursion_counter>1) throw;
}
}
/// <summary>
/// Gets the item count from the form layer; after a caught depth exception at top level it returns
/// 0.
/// </summary>
public override int M_Count() {
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; int Result = 0; try {
Result = C_AL4_form.M_Get_combo_count_items(((C_Combo)THIS.hard_link.Obj).F_Handle);
return Result;}
catch (AL4.TooDeepRecursionException TooDeepRecursionException_var) {
AL4.AL4_system.Any_exception(TooDeepRecursionException_var); if (AL4.AL4_system.Recursion_counter>1) throw;
return 0;
}
finally {AL4.AL4_system.Recursion_counter--;}}
/// <summary>
/// Rows outside 0..Count-1 give an empty string, and so does a caught depth exception; X_Col is
/// ignored. The range check calls M_Count, which passes through the depth guard again, so the
/// counter rises one more level during that check.
/// </summary>
public override string M_Get_item(int X_Row,int X_Col) {
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; string Result = ""; try {
if (X_Row>=0&&X_Row<THIS.Do.M_Count()) {
Result = C_AL4_form.M_Combo_get_item(((C_Combo)THIS.hard_link.Obj).F_Handle,X_Row);
}
return Result;}
catch (AL4.TooDeepRecursionException TooDeepRecursionException_var) {
AL4.AL4_system.Any_exception(TooDeepRecursionException_var); if (AL4.AL4_system.Recursion_counter>1) throw;
return "";
}
finally {AL4.AL4_system.Recursion_counter--;}}
/// <summary>
/// A row inside 0..Count-1 replaces that item, a row equal to Count appends through M_Add_item, and
/// any other row is dropped without notice. For example, with three items, row 3 adds a fourth
/// item, while row 5 or -1 does nothing.
/// </summary>
public override void M_Set_item(int X_Row,int X_Col,string X_Value) {
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; try {
try {
if (X_Row>=0&&X_Row<THIS.Do.M_Count()) {
C_AL4_form.M_Combo_set_item(((C_Combo)THIS.hard_link.Obj).F_Handle,X_Row,X_Value);
}
else {if (X_Row==THIS.Do.M_Count()) {
THIS.Do.M_Add_item(X_Value);
}
}
}
catch (AL4.TooDeepRecursionException TooDeepRecursionException_var) {
AL4.AL4_system.Any_exception(TooDeepRecursionException_var); if (AL4.AL4_system.Recursion_counter>1) throw;
return ;
}
}
finally {AL4.AL4_system.Recursion_counter--;}}
/// <summary>
/// M_Item and M_Item_set pass column 0 to M_Get_item and M_Set_item, so they keep those methods'
/// range rules.
/// </summary>
public virtual string M_Item(int X_Row) {
string Result = "";
Result = THIS.Do.M_Get_item(X_Row,0);
return Result;}
public virtual void M_Item_set(int X_Row,string X_Value) {
THIS.Do.M_Set_item(X_Row,0,X_Value);
}
/// <summary>
/// Returns the search result from M_Find_combo_item unchanged.
/// </summary>
public virtual int M_Find(string X_F) {
int Result = 0;
Result = C_AL4_form.M_Find_combo_item(((C_Combo)THIS.hard_link.Obj).F_Handle,X_F);
return Result;}
/// <summary>
/// Returns the form layer's result for the added item unchanged.
/// </summary>
public virtual int M_Add_item(string X_A) {
int Result = 0;
Result = C_AL4_form.M_Add_combo_item(((C_Combo)THIS.hard_link.Obj).F_Handle,X_A);
return Result;}
/// <summary>
/// X_I is not range-checked here.
/// </summary>
public virtual void M_Insert_item(int X_I,string X_V) {
C_AL4_form.M_Insert_combo_item(((C_Combo)THIS.hard_link.Obj).F_Handle,X_I,X_V);
}
/// <summary>
/// Returns the item at the current index; if that index is outside the item range, the range check
/// in M_Get_item makes the text empty.
/// </summary>
public override string M_Get_text() {
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
throw new AL4.TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++; string Result = ""; try {
Result = THIS.Do.M_Get_item(THIS.Do.M_Current(),0);
return Result;}
catch (AL4.TooDeepRecursionException TooDeepRecursionException_var) {
AL4.AL4_system.Any_exception(TooDeepRecursionException_var); if (AL4.AL4_system.Recursion_counter>1) throw;
return "";
}
finally {AL4.AL4_system.Recursion_counter--;}}
/// <summary>
/// M_Selected returns the same value as M_Current, which is the current index reported by the form
/// layer.
/// </summary>
public virtual int M_Selected() {
int Result = 0;
Result = THIS.Do.M_Current();
return Result;}
public virtual int M_Current() {
int Result = 0;
Result = C_AL4_form.M_Get_combo_current_index(((C_Combo)THIS.hard_link.Obj).F_Handle);
return Result;}
/// <summary>
/// After changing the selection, it notifies the owning form through F_Form_ with M_Any_change. A
/// combo that still points to the NONE form sends that call to the NONE form's methods object.
/// </summary>
public virtual void M_Select(int X_Index) {
C_AL4_form.M_Set_combo_current_index(((C_Combo)THIS.hard_link.Obj).F_Handle,X_Index)
;
((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
}}
/// <summary>
/// Holds the combo's state: RTTI indices 0..20 name the inherited control fields, and indices 21
/// and 22 both refer to DATA.
/// </summary>
public class C_Combo : C_Control {
public static int First_localize_item;
public static C_Combo NoneObj_C_Combo;
public static C_Combo DummyObj_C_Combo;
/// <summary>
/// Static array whose Count the RTTI reports for indices 21 and 22.
/// </summary>
public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});
public override int RTTI_object_type() {return 81;}
public override int RTTI_object_field_count() {return 23;}
public override string RTTI_object_field_name(int index) {
switch (index) {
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
}}
/// <summary>
/// For each field index, What selects the answer: 0 gives the type code noted beside it, 1 and 2
/// the low and high bound, 3 Current_deep and 4 the count. Only the DATA entries have bounds of 1
/// and a live count; an unknown field or What breaks out to 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
switch (index) {
case 0: switch (What) {
case 0: return 11;//O_null_or_object
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 1: switch (What) {
case 0: return 5;//S_array
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 2: switch (What) {
case 0: return 3;//S_HANDLE
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 3: switch (What) {
case 0: return 5;//S_array
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 4: switch (What) {
case 0: return 5;//S_array
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 5: switch (What) {
case 0: return 1;//S_bool
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 6: switch (What) {
case 0: return 1;//S_bool
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 7: switch (What) {
case 0: return 134;//O_BLOCK
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 8: switch (What) {
case 0: return 3;//S_HANDLE
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 9: switch (What) {
case 0: return 3;//S_HANDLE
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 10: switch (What) {
case 0: return 5;//S_array
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 11: switch (What) {
case 0: return 4;//S_real
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 12: switch (What) {
case 0: return 5;//S_array
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 13: switch (What) {
case 0: return 4;//S_real
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 14: switch (What) {
case 0: return 4;//S_real
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 15: switch (What) {
case 0: return 1;//S_bool
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 16: switch (What) {
case 0: return 1;//S_bool
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 17: switch (What) {
case 0: return 1;//S_bool
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 18: switch (What) {
case 0: return 3;//S_HANDLE
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 19: switch (What) {
case 0: return 3;//S_HANDLE
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 1;//Current_deep
case 4: return 0;//Count
}
break;
case 20: switch (What) {
case 0: return 1;//S_bool
case 1: return 0;//Low_bound
case 2: return 0;//High_bound
case 3: return 0;//Current_deep
case 4: return 0;//Count
}
break;
case 21: switch (What) {
case 0: return 5;//S_array
case 1: return 1;//Low_bound
case 2: return 1;//High_bound
case 3: return 1;//Current_deep
case 4: return DATA.Count;//Count
}
break;
case 22: switch (What) {
case 0: return 5;//S_array
case 1: return 1;//Low_bound
case 2: return 1;//High_bound
case 3: return 1;//Current_deep
case 4: return DATA.Count;//Count
}
break;
}
return 0;}
/// <summary>
/// Only the string fields (Alias, Parent_column, local_caption, local_font_face, local_font_styles)
/// return their value; every other index gives an empty string rather than a converted value.
/// </summary>
public override string RTTI_object_get_string(int index,int Index_in_array) {
switch (index) {
case 0: return "";//Form_
case 1: return F_Alias;//Alias
case 2: return "";//Handle
case 3: return F_Parent_column;//Parent_column
case 4: return F_local_caption;//local_caption
case 5: return "";//local_hidden
case 6: return "";//local_disabled
case 7: return "";//local_bounds
case 8: return "";//local_foreground
case 9: return "";//local_background
case 10: return F_local_font_face;//local_font_face
case 11: return "";//local_font_size
case 12: return F_local_font_styles;//local_font_styles
case 13: return "";//last_set_w
case 14: return "";//last_set_h
case 15: return "";//Can_anchor_bottom
case 16: return "";//Anchor_bottom
case 17: return "";//Wrap
case 18: return "";//Foreground
case 19: return "";//Background
case 20: return "";//stop_handling
case 21: return "";//DATA
case 22: return "";//DATA
default: return "";
}}
/// <summary>
/// The bool setter accepts only indices 5, 6, 15, 16, 17 and 20. The int setter takes 2, 8, 9, 18
/// and 19, the real setter 11, 13 and 14, and the string setter 1, 3, 4, 10 and 12. Form_ (0),
/// local_bounds (7) and both DATA entries are refused by all four.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
switch (index) {
case 0: return false;//Form_
case 1: return false;//Alias
case 2: return false;//Handle
case 3: return false;//Parent_column
case 4: return false;//local_caption
case 5: F_local_hidden = Value;return true;
case 6: F_local_disabled = Value;return true;
case 7: return false;//local_bounds
case 8: return false;//local_foreground
case 9: return false;//local_background
case 10: return false;//local_font_face
case 11: return false;//local_font_size
case 12: return false;//local_font_styles
case 13: return false;//last_set_w
case 14: return false;//last_set_h
case 15: F_Can_anchor_bottom = Value;return true;
case 16: F_Anchor_bottom = Value;return true;
case 17: F_Wrap = Value;return true;
case 18: return false;//Foreground
case 19: return false;//Background
case 20: F_stop_handling = Value;return true;
case 21: return false;
case 22: return false;
default: return false;
}
}
public override bool RTTI_object_set_int(int index,int Value,int Index_in_array) {
switch (index) {
case 0: return false;//Form_
case 1: return false;//Alias
// Overwriting Handle by index changes which form-layer control later item calls address.
case 2: F_Handle = Value;return true;
case 3: return false;//Parent_column
case 4: return false;//local_caption
case 5: return false;//local_hidden
case 6: return false;//local_disabled
case 7: return false;//local_bounds
case 8: F_local_foreground = Value;return true;
case 9: F_local_background = Value;return true;
case 10: return false;//local_font_face
case 11: return false;//local_font_size
case 12: return false;//local_font_styles
case 13: return false;//last_set_w
case 14: return false;//last_set_h
case 15: return false;//Can_anchor_bottom
case 16: return false;//Anchor_bottom
case 17: return false;//Wrap
case 18: F_Foreground = Value;return true;
case 19: F_Background = Value;return true;
case 20: return false;//stop_handling
case 21: return false;
case 22: return false;
default: return false;
}
}
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
switch (index) {
case 0: return false;//Form_
case 1: return false;//Alias
case 2: return false;//Handle
case 3: return false;//Parent_column
case 4: return false;//local_caption
case 5: return false;//local_hidden
case 6: return false;//local_disabled
case 7: return false;//local_bounds
case 8: return false;//local_foreground
case 9: return false;//local_background
case 10: return false;//local_font_face
case 11: F_local_font_size = Value;return true;
case 12: return false;//local_font_styles
case 13: F_last_set_w = Value;return true;
case 14: F_last_set_h = Value;return true;
case 15: return false;//Can_anchor_bottom
case 16: return false;//Anchor_bottom
case 17: return false;//Wrap
case 18: return false;//Foreground
case 19: return false;//Background
case 20: return false;//stop_handling
case 21: return false;
case 22: return false;
default: return false;
}
}
/// <summary>
/// Known string fields are stored and, like the bool, int and real setters, the method then
/// reports success; every other index returns false.
/// </summary>
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
switch (index) {
case 0: return false;//Form_
case 1: F_Alias = Value;break;
case 2: return false;//Handle
case 3: F_Parent_column = Value;break;
case 4: F_local_caption = Value;break;
case 5: return false;//local_hidden
case 6: return false;//local_disabled
case 7: return false;//local_bounds
case 8: return false;//local_foreground
case 9: return false;//local_background
case 10: F_local_font_face = Value;break;
case 11: return false;//local_font_size
case 12: F_local_font_styles = Value;break;
case 13: return false;//last_set_w
case 14: return false;//last_set_h
case 15: return false;//Can_anchor_bottom
case 16: return false;//Anchor_bottom
case 17: return false;//Wrap
case 18: return false;//Foreground
case 19: return false;//Background
case 20: return false;//stop_handling
case 21: return false;
case 22: return false;
default: return false;
}
return true;}
public C_Combo Write {
get {return (C_Combo)write;} set {write = value;}}
/// <summary>
/// Needs C_Form.NoneObj_C_Form to exist already, since Do_init_fields points Form_ at that object's
/// link.
/// </summary>
public static AL4.Ref_obj New() {
C_Combo Result = new C_Combo();
Result.hard_link = new AL4.Ref_obj(Result,0);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Do_init_fields(Result);
return Result.hard_link;}
/// <summary>
/// Defaults are empty strings, zero numbers, false flags, a fresh rectangle for local_bounds, and
/// Foreground -1 with Background -2.
/// </summary>
public static void Do_init_fields(C_Combo Result) {
Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
Result.F_Alias = "";
Result.F_Handle = 0;
Result.F_Parent_column = "";
Result.F_local_caption = "";
Result.F_local_hidden = false;
Result.F_local_disabled = false;
Result.F_local_bounds = C_Geometry.St_rect.New();
Result.F_local_foreground = 0;
Result.F_local_background = 0;
Result.F_local_font_face = "";
Result.F_local_font_size = 0;
Result.F_local_font_styles = "";
Result.F_last_set_w = 0;
Result.F_last_set_h = 0;
Result.F_Can_anchor_bottom = false;
Result.F_Anchor_bottom = false;
Result.F_Wrap = false;
Result.F_Foreground = -1;
Result.F_Background = -2;
Result.F_stop_handling = false;
}
/// <summary>
/// Bare instance with no field defaults; init_class_C_Combo uses it for the NONE and dummy objects,
/// and it passes a different Ref_obj mode argument than New.
/// </summary>
public static AL4.Ref_obj New_nofields() {
C_Combo Result = new C_Combo();
Result.hard_link = new AL4.Ref_obj(Result,2);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
return Result.hard_link;}
/// <summary>
/// Builds a default combo, then registers it as owned by owner.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;}
/// <summary>
/// The NONE combo gets link Count -1, the NONE flag and a write target redirected to the dummy.
/// Both objects carry Noneclass methods objects, so item calls on them do nothing.
/// </summary>
public static void init_class_C_Combo() {
NoneObj_C_Combo = (C_Combo)New_nofields().Obj;
NoneObj_C_Combo.hard_link.Count = -1;
NoneObj_C_Combo.Is_NONE_object = true;
DummyObj_C_Combo = (C_Combo)New_nofields().Obj;
NoneObj_C_Combo.write = DummyObj_C_Combo;
NoneObj_C_Combo.DO = new Noneclass_C_Combo(NoneObj_C_Combo);
DummyObj_C_Combo.DO = new Noneclass_C_Combo(DummyObj_C_Combo);
}
/// <summary>
/// Reports C_Control's NONE object as the base-class NONE.
/// </summary>
public override AL4.AL4_object NONE_base_obj() {return C_Control.NoneObj_C_Control;}
public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_Combo.hard_link;}
public Methods_C_Combo Do {
get {return (Methods_C_Combo)DO;}
}
public C_Combo()
:base() {
DO = new Methods_C_Combo(this);
}
/// <summary>
/// Object_assign_hard replaces the NONE link that Result starts with. The form is attached by a
/// weak assignment and the alias is set before CONSTRUCT runs. Items are loaded last through
/// M_Set_items, which passes F_Handle to the form layer.
/// </summary>
public static AL4.Ref_obj M_New_combo(AL4.Ref_obj X_Form,string X_Alias,string X_Items) {
AL4.Ref_obj Result = NoneObj_C_Combo.hard_link;
AL4.AL4_object.Object_assign_hard(ref Result,New().Obj);
AL4.AL4_object.Object_assign_weak(ref ((C_Combo)Result.Obj.write).F_Form_,X_Form.Obj)
;
((C_Combo)Result.Obj.write).F_Alias = X_Alias;
((C_Control)Result.Obj).Do.CONSTRUCT();
((C_Combo)Result.Obj).Do.M_Set_items(X_Items);
return Result;}}
/// <summary>
/// Every method declared in Methods_C_Combo is overridden here with an empty body, a 0 or an empty
/// string, so NONE and dummy combos never call C_AL4_form or notify a form.
/// </summary>
public class Noneclass_C_Combo : Methods_C_Combo {
public Noneclass_C_Combo(C_Combo obj_this)
: base(obj_this)
{}
public override void Erase() {
}
public override void M_create_control() {
}
public override void M_Set_items(string X_V) {
}
public override void M_Set_array(AL4.ArrayStr X_V) {
}
public override int M_Count() {
return 0;}
public override string M_Get_item(int X_Row,int X_Col) {
return "";}
public override void M_Set_item(int X_Row,int X_Col,string X_Value) {
}
public override string M_Item(int X_Row) {
return "";}
public override void M_Item_set(int X_Row,string X_Value) {
}
public override int M_Find(string X_F) {
return 0;}
public override int M_Add_item(string X_A) {
return 0;}
public override void M_Insert_item(int X_I,string X_V) {
}
public override string M_Get_text() {
return "";}
public override int M_Selected() {
return 0;}
public override int M_Current() {
return 0;}
public override void M_Select(int X_Index) {
}}}
