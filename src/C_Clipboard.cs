/*
 * Wraps the platform clipboard for AL4 code: the static M_ methods pass text and file lists
 * straight to AL4_clipboard and return its results unchanged. C_Clipboard declares no settable
 * fields, so its RTTI describes one DATA array field and every typed setter refuses.
 * init_class_C_Clipboard must run before NONE_obj_instance is used, because it builds the shared
 * NONE object and a dummy that takes writes aimed at NONE. Each instance gets its methods object
 * through DO, which the NONE and dummy objects replace with Noneclass_C_Clipboard.
 */
namespace AL4_project {
public class Methods_C_Clipboard : AL4.Methods_AL4_object {
/// <summary>
/// Casts the stored This_obj back to the clipboard type; only the one-argument constructor sets it.
/// </summary>
public C_Clipboard THIS {get { return (C_Clipboard)This_obj; }}
public Methods_C_Clipboard(C_Clipboard obj_this) {
This_obj = obj_this;}
public Methods_C_Clipboard()
: base()
{}}
public class C_Clipboard : AL4.AL4_object {
public static int First_localize_item;
public static C_Clipboard NoneObj_C_Clipboard;
public static C_Clipboard DummyObj_C_Clipboard;
/// <summary>
/// Two quoted names, one per file drop operation.
/// </summary>
public static string[] Names_E_file_drop_op = {"'COPY'","'MOVE'"};
public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});
public override int RTTI_object_type() {return 31;}
public override int RTTI_object_field_count() {return 1;}
public override string RTTI_object_field_name(int index) {
switch (index) {
case 0: return "DATA";
default: return "";
}}
/// <summary>
/// Only field 0 (DATA) is described: What 0 gives type code 5, What 1 and 2 give bounds of 1, What
/// 3 gives the depth and What 4 gives the current DATA.Count; any other field or What falls through
/// to 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
switch (index) {
case 0: switch (What) {
case 0: return 5;//S_array
case 1: return 1;//Low_bound
case 2: return 1;//High_bound
case 3: return 1;//Current_deep
case 4: return DATA.Count;//Count
}
break;
}
return 0;}
public override string RTTI_object_get_string(int index,int Index_in_array) {
switch (index) {
default: return "";
}}
/// <summary>
/// This class has no field that any setter accepts, so the bool, int, real and string setters
/// report false for every index.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
switch (index) {
default: return false;
}}
public override bool RTTI_object_set_int(int index,int Value,int Index_in_array) {
switch (index) {
default: return false;
}}
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
switch (index) {
default: return false;
}}
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
switch (index) {
}
return false;}
public C_Clipboard Write {
get {return (C_Clipboard)write;} set {write = value;}}
/// <summary>
/// Makes the write target the object itself, runs the field initializer (empty here) and returns
/// the hard link; New_nofields skips initialization and passes a different Ref_obj mode argument.
/// </summary>
public static AL4.Ref_obj New() {
C_Clipboard Result = new C_Clipboard();
Result.hard_link = new AL4.Ref_obj(Result,0);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Do_init_fields(Result);
return Result.hard_link;}
public static void Do_init_fields(C_Clipboard Result) {
}
public static AL4.Ref_obj New_nofields() {
C_Clipboard Result = new C_Clipboard();
Result.hard_link = new AL4.Ref_obj(Result,2);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
return Result.hard_link;}
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;}
/// <summary>
/// The NONE object gets link Count -1 and the NONE flag, and its write target is redirected to a
/// separate dummy, so code that writes through .write on NONE changes the dummy and leaves NONE as
/// it was.
/// </summary>
public static void init_class_C_Clipboard() {
NoneObj_C_Clipboard = (C_Clipboard)New_nofields().Obj;
NoneObj_C_Clipboard.hard_link.Count = -1;
NoneObj_C_Clipboard.Is_NONE_object = true;
DummyObj_C_Clipboard = (C_Clipboard)New_nofields().Obj;
NoneObj_C_Clipboard.write = DummyObj_C_Clipboard;
NoneObj_C_Clipboard.DO = new Noneclass_C_Clipboard(NoneObj_C_Clipboard);
DummyObj_C_Clipboard.DO = new Noneclass_C_Clipboard(DummyObj_C_Clipboard);
}
public override AL4.AL4_object NONE_base_obj() {return null;}
public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_Clipboard.hard_link;}
public Methods_C_Clipboard Do {
get {return (Methods_C_Clipboard)DO;}
}
public C_Clipboard()
:base() {
DO = new Methods_C_Clipboard(this);
}
public static string M_Text_from_clipboard() {
string Result = "";
Result = AL4_clipboard.Get_text_from_clipboard();
return Result;}
public static void M_Text_to_clipboard(string X_Text) {
AL4_clipboard.Set_text_to_clipboard(X_Text);
}
public static bool M_Clipboard_has_text() {
bool Result = false;
Result = AL4_clipboard.Is_text_in_clipboard();
return Result;}
/// <summary>
/// Passes X_Paths to AL4_clipboard and returns its byte result unchanged.
/// </summary>
public static byte M_Files_from_clipboard(AL4.ArrayStr X_Paths) {
byte Result = 0;
Result = AL4_clipboard.Get_files_from_clipboard(X_Paths);
return Result;}
public static void M_Files_to_clipboard(AL4.ArrayStr X_Paths,byte X_Op) {
AL4_clipboard.Files_to_clipboard(X_Paths,X_Op);
}
public static bool M_Clipboard_has_files() {
bool Result = false;
Result = AL4_clipboard.Clipboard_has_files();
return Result;}}
/// <summary>
/// Methods object for the NONE and dummy clipboards; it makes Erase do nothing.
/// </summary>
public class Noneclass_C_Clipboard : Methods_C_Clipboard {
public Noneclass_C_Clipboard(C_Clipboard obj_this)
: base(obj_this)
{}
public override void Erase() {
}}}
