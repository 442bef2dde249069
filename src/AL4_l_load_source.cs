/*
 * Reads a text file line by line into a string array through a memory stream, with encoding
 * detection and a rewind rule for one detected encoding. C_Load_source has no instance fields; its
 * RTTI methods describe one static DATA slot and reject every write. It follows the same NONE and
 * dummy placeholder setup as other object classes, with Noneclass_C_Load_source turning Erase into
 * a no-op.
 */
using System;
using AL4;

namespace AL4_project
{
public class Methods_C_Load_source : Methods_AL4_object {
public new C_Load_source THIS { get {return (C_Load_source)This_obj;} }
public Methods_C_Load_source(C_Load_source obj_this)
{this.This_obj = obj_this;}
public Methods_C_Load_source() : base() {}
}
public class C_Load_source : AL4_object {
public static int First_localize_item = 0;
public static C_Load_source NoneObj_C_Load_source = null;
public static C_Load_source DummyObj_C_Load_source = null;
public static FixAStr DATA = new FixAStr(new string[] { "" });
public override int RTTI_object_type(){return 76;}
public override int RTTI_object_field_count(){return 1;}
public override string RTTI_object_field_name(int index){
switch (index){
	case 0 : return "DATA";
}
return "";
}
public override int RTTI_object_info_field(int index, int What){
switch (index){
	case 0 : switch(What){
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
public override string RTTI_object_get_string(int index, int Index_in_array){
switch (index){
	case 0 : return "";
}
return "";
}
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array){
switch (index){
	case 0 : return false;
}
return false;
}
public override bool RTTI_object_set_int(int index, int Value, int Index_in_array){
switch (index){
	case 0 : return false;
}
return false;
}
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array){
switch (index){
	case 0 : return false;
}
return false;
}
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array){
switch (index){
	case 0 : return false;
}
return false;
}
public C_Load_source Write { get {return (C_Load_source)write;} set {write=value;} }
public static Ref_obj New() {
C_Load_source Result = new C_Load_source();
Result.hard_link = new Ref_obj (Result , 0);
Result.weak_link = new Ref_obj (Result , 1);
Result.Write = Result;
Do_init_fields(Result);
return Result.hard_link;}
public static void Do_init_fields(C_Load_source Result) {
}
public static Ref_obj New_nofields() {
C_Load_source Result = new C_Load_source();
Result.hard_link = new Ref_obj (Result , 2);
Result.weak_link = new Ref_obj (Result , 1);
Result.Write = Result;
return Result.hard_link;}
public static Ref_obj New_owned(Ref_obj owner) {
Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;}
public static void init_class_C_Load_source(){
NoneObj_C_Load_source = (C_Load_source)New_nofields().Obj;
NoneObj_C_Load_source.hard_link.Count = -1;
NoneObj_C_Load_source.Is_NONE_object = true;
DummyObj_C_Load_source = (C_Load_source)New_nofields().Obj;
NoneObj_C_Load_source.write = DummyObj_C_Load_source;
NoneObj_C_Load_source.DO = new Noneclass_C_Load_source(NoneObj_C_Load_source);
DummyObj_C_Load_source.DO = new Noneclass_C_Load_source(DummyObj_C_Load_source);}
public override AL4_object NONE_base_obj(){return null;}
public override Ref_obj NONE_obj_instance(){return NoneObj_C_Load_source.hard_link;}
public Methods_C_Load_source Do { get {return (Methods_C_Load_source)DO;} }
public C_Load_source(){DO=new Methods_C_Load_source(this);}
/// <summary>
/// ST starts as the NONE memory stream so the finally block can release it even if loading the file
/// fails. Lines are appended to X_Text, which is not cleared first.
/// </summary>
public static void M_Fast_load_text(ArrayStr X_Text , string X_Path , byte X_Encoding) {
Ref_obj ST = C_Memory_stream.NoneObj_C_Memory_stream.hard_link;
try {
// The noincref assignment takes the reference that M_File_to_memory returns without adding one,
// and the finally block drops it.
AL4_object.Object_assign_hard_noincref(ref ST , C_Memory_stream.M_File_to_memory(X_Path).Obj);
((C_Memory_stream)ST.Obj).Do.M_Set_encoding(X_Encoding);
((C_Memory_stream)ST.Obj).Do.M_Set_pos(0.0 , 0);
((C_Memory_stream)ST.Obj).Do.M_Detect_encoding();
if ((((C_Memory_stream)ST.Obj).F_Encoding == 1) && !".pas".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(X_Path))) && (((C_Memory_stream)ST.Obj).Do.M_Position() > 0.0)) {
((C_Memory_stream)ST.Obj).Do.M_Set_pos(0.0 , 0);
((C_Memory_stream)ST.Obj).Do.M_Set_encoding(2);
}
// The first line is read before any M_Ended check, so even an empty stream adds one entry.
X_Text.Add(((C_Memory_stream)ST.Obj).Do.M_Get_line());

// Caps the loop at the stream size plus one pass, so it ends even if M_Ended never turns true. For
// example, a 10-byte stream allows at most 11 reads after the first.
int For_end = AL4_system.RealAsInt(((C_Memory_stream)ST.Obj).Do.M_Size()) + 1;
// Counts down a shared activity counter and calls check_long_operation once the counter drops
// below zero.
for (int L = 0 ; L < For_end ; L++) {--AL4_system.global_activity_counter;if (AL4_system.global_activity_counter < 0){AL4_system.check_long_operation();}
if (((C_Memory_stream)ST.Obj).Do.M_Ended()) {break ;}
X_Text.Add(((C_Memory_stream)ST.Obj).Do.M_Get_line());
}
}
catch (OutOfMemoryException e){
// Only OutOfMemoryException is caught. It is reported, then rethrown when Recursion_counter
// exceeds 1; otherwise the method returns, keeping the lines already added.
AL4_system.Any_exception(e);
if (AL4_system.Recursion_counter > 1){throw;}else{return ;}}
finally{ST.Ref_dec_hard();}}
}
public class Noneclass_C_Load_source : Methods_C_Load_source {
public Noneclass_C_Load_source(C_Load_source obj_this)
: base(obj_this){
}
public override void Erase(){return ;}
}
}
