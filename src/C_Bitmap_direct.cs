/*
 * Models a bitmap that keeps its own pixel buffer, row width, bit depth and locked row range, and
 * exposes its fields by index to a generic reflection interface. Instances come from New, which
 * links the object, points its write target at itself and resets every field. M_New_bitmap_direct
 * builds on New: it also picks a supported bit depth, runs CONSTRUCT and sizes the bitmap.
 * init_class_C_Bitmap_direct must run before either path is used, because it builds the NONE and
 * dummy placeholders that M_New_bitmap_direct starts from and that NONE_obj_instance hands out.
 */
namespace AL4_project {
public class C_Bitmap_direct : C_Bitmap
{
public static int First_localize_item;public static C_Bitmap_direct NoneObj_C_Bitmap_direct;public static C_Bitmap_direct DummyObj_C_Bitmap_direct;
public static string[] Names_E_rgb;
/// <summary>
/// F_Pixels, F_Row_width, F_Bpp, F_Locked_Y and F_Locked_h are reflection fields 8 to 12, and the
/// static DATA is reported under indices 7 and 13; RTTI_object_type identifies the class to the
/// reflection layer as 99.
/// </summary>
public AL4.FixAByte F_Pixels;public int F_Row_width;public int F_Bpp;public int F_Locked_Y;public int F_Locked_h;public static AL4.FixAStr DATA;public override int RTTI_object_type() {
return 99;}
public override int RTTI_object_field_count() {
return 14;}
/// <summary>
/// The index order here fixes the numbering used by every other RTTI method in this class: 0 to 6
/// name fields not declared in this class, and any index outside 0..13 gets an empty name.
/// </summary>
public override string RTTI_object_field_name(int index) {
switch (index) {
case 0:
return "Handle";
case 1:
return "Width";
case 2:
return "Height";
case 3:
return "initial_bits_per_pixel";
case 4:
return "draw_canvas";
case 5:
return "saved_canvas";
case 6:
return "Locked";
case 7:
return "DATA";
case 8:
return "Pixels";
case 9:
return "Row_width";
case 10:
return "Bpp";
case 11:
return "Locked_Y";
case 12:
return "Locked_h";
case 13:
return "DATA";
}
return "";
}
/// <summary>
/// What selects the attribute: 0 gives a per-field kind code, 1 and 2 give 1 only for the array
/// fields 7, 8 and 13, and 4 gives their element count (DATA.Count or F_Pixels.Count) and 0 for
/// scalar fields; an unknown index or What falls through to 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What) {
switch (index) {
case 0:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 1:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 2:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 3:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 4:
switch (What) {
case 0:
return 14;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 5:
switch (What) {
case 0:
return 14;
case 1:
return 0;
case 2:
return 0;
case 3:
return 0;
case 4:
return 0;
}
break;
case 6:
switch (What) {
case 0:
return 1;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 7:
switch (What) {
case 0:
return 5;
case 1:
return 1;
case 2:
return 1;
case 3:
return 1;
case 4:
return DATA.Count;
}
break;
case 8:
switch (What) {
case 0:
return 2;
case 1:
return 1;
case 2:
return 1;
case 3:
return 1;
case 4:
return F_Pixels.Count;
}
break;
case 9:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 10:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 11:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 12:
switch (What) {
case 0:
return 3;
case 1:
return 0;
case 2:
return 0;
case 3:
return 1;
case 4:
return 0;
}
break;
case 13:
switch (What) {
case 0:
return 5;
case 1:
return 1;
case 2:
return 1;
case 3:
return 1;
case 4:
return DATA.Count;
}
break;
}
return 0;
}
public override string RTTI_object_get_string(int index,int Index_in_array) {
switch (index) {
case 0:
return "";
case 1:
return "";
case 2:
return "";
case 3:
return "";
case 4:
return "";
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
return "";
case 11:
return "";
case 12:
return "";
case 13:
return "";
}
return "";
}
/// <summary>
/// Only index 6 (Locked) accepts a bool; every other index leaves the object unchanged and returns
/// false, and Index_in_array is ignored here as in the other setters.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
switch (index) {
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
F_Locked = Value;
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
}
return false;
}
/// <summary>
/// Stores values as given with no range check, so a Bpp of 12 is kept here even though
/// M_New_bitmap_direct would have replaced it with 32; canvases, Locked and the array fields return
/// false.
/// </summary>
public override bool RTTI_object_set_int(int index,int Value,int Index_in_array) {
switch (index) {
case 0:
F_Handle = Value;
return true;
case 1:
F_Width = Value;
return true;
case 2:
F_Height = Value;
return true;
case 3:
F_initial_bits_per_pixel = Value;
return true;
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
F_Row_width = Value;
return true;
case 10:
F_Bpp = Value;
return true;
case 11:
F_Locked_Y = Value;
return true;
case 12:
F_Locked_h = Value;
return true;
case 13:
return false;
}
return false;
}
/// <summary>
/// No field of this class takes a real or a string, so this setter and RTTI_object_set_string
/// reject every index.
/// </summary>
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
switch (index) {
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
return false;
case 12:
return false;
case 13:
return false;
}
return false;
}
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
switch (index) {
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
return false;
case 12:
return false;
case 13:
return false;
}
return false;
}
/// <summary>
/// Field stores go through Write rather than this: for a normal object it is the object itself, but
/// for the NONE placeholder it is the dummy.
/// </summary>
public C_Bitmap_direct Write
{
get{ return (C_Bitmap_direct)this.write;}
set{this.write = value;}
}
/// <summary>
/// The returned hard link is the caller's reference; the object's Write points back at itself, so
/// stores reach the new object.
/// </summary>
public static AL4.Ref_obj New ()
{
C_Bitmap_direct Result = new C_Bitmap_direct();
Result.hard_link = new AL4.Ref_obj(Result, 0);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
Do_init_fields(Result);
return Result.hard_link;
}
/// <summary>
/// for construct
/// </summary>
public static void Do_init_fields (C_Bitmap_direct Result)
{
// Defaults describe a 1 by 1 bitmap with depth 0 until a caller stores one, both canvases on the
// C_Canvas NONE object, and an empty pixel buffer.
Result.F_Handle = 0;
Result.F_Width = 1;
Result.F_Height = 1;
Result.F_initial_bits_per_pixel = 0;
Result.F_draw_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
Result.F_saved_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
Result.F_Locked = false;
Result.F_Pixels = new AL4.FixAByte(0);
Result.F_Row_width = 0;
Result.F_Bpp = 0;
Result.F_Locked_Y = 0;
Result.F_Locked_h = 0;
}
/// <summary>
/// NONE and DUMMY
/// </summary>
public static AL4.Ref_obj New_nofields ()
{
// Unlike New, no field is initialised, so F_Pixels stays null on objects made here, such as the
// two placeholders built in init_class_C_Bitmap_direct.
C_Bitmap_direct Result = new C_Bitmap_direct();
Result.hard_link = new AL4.Ref_obj(Result, 2);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
return Result.hard_link;
}
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
// Ownership is attached after full construction, so the owner receives an object whose fields are
// already reset.
AL4.Ref_obj Result = New();
Result.Obj.Owned_by(owner);
return Result;
}
/// <summary>
/// called before first use
/// </summary>
public static void init_class_C_Bitmap_direct()
{
// NONE gets a count of -1 and a write target of the dummy, so stores made through Write on NONE
// land in the dummy instead; both placeholders then get a Noneclass method table whose erase, lock
// and unlock do nothing.
NoneObj_C_Bitmap_direct = (C_Bitmap_direct)New_nofields().Obj;
NoneObj_C_Bitmap_direct.hard_link.Count = -1;
NoneObj_C_Bitmap_direct.Is_NONE_object = true;
DummyObj_C_Bitmap_direct = (C_Bitmap_direct)New_nofields().Obj;
NoneObj_C_Bitmap_direct.write = DummyObj_C_Bitmap_direct;
NoneObj_C_Bitmap_direct.DO = new AL4_project.Noneclass_C_Bitmap_direct(NoneObj_C_Bitmap_direct);
DummyObj_C_Bitmap_direct.DO = new AL4_project.Noneclass_C_Bitmap_direct(DummyObj_C_Bitmap_direct);
}
public override AL4.AL4_object NONE_base_obj()
{
return NoneObj_C_Bitmap;
}
public override AL4.Ref_obj NONE_obj_instance()
{
return NoneObj_C_Bitmap_direct.hard_link;
}
public Methods_C_Bitmap_direct Do { get {return (Methods_C_Bitmap_direct)this.DO;} }
public C_Bitmap_direct()
{
// Every instance, placeholders included, gets the regular method table here;
// init_class_C_Bitmap_direct later replaces it on the two placeholders.
this.DO = new Methods_C_Bitmap_direct(this);}
public static AL4.Ref_obj M_New_bitmap_direct(int X_Pixels_w,int X_Pixels_h,int X_Bpp)
{
int Z_bpp = 0;
AL4.Ref_obj RESULT = NoneObj_C_Bitmap_direct.hard_link;
// Unsupported depths fall back to 32: for example X_Bpp 12 matches no case, so Z_bpp becomes 32,
// while X_Bpp 15 is kept.
switch (X_Bpp) {
case 1:
case 4:
case 8:
case 15:
case 16:
case 24:
case 32:
Z_bpp = X_Bpp;
break;
default :
Z_bpp = 32;
break;
}
// The depth is stored before CONSTRUCT and M_Set_size are called, so anything they read from F_Bpp
// or F_initial_bits_per_pixel is the chosen value rather than the 0 from Do_init_fields.
AL4.AL4_object.Object_assign_hard(ref RESULT,New().Obj);
((C_Bitmap_direct)RESULT.Obj.write).F_initial_bits_per_pixel = Z_bpp;
((C_Bitmap_direct)RESULT.Obj.write).F_Bpp = Z_bpp;
((C_Bitmap)RESULT.Obj).Do.CONSTRUCT();
((C_Bitmap_direct)RESULT.Obj).Do.M_Set_size(X_Pixels_w,X_Pixels_h);
return RESULT;
}
/// <summary>
/// This helper and M_Shift_RGB pass the channel byte straight to C_AL4_drawing and return its
/// result unchanged.
/// </summary>
public static int M_Mask_RGB(byte X_C)
{
int RESULT = 0;
RESULT = C_AL4_drawing.M_Get_mask_RGB(X_C);
return RESULT;
}
public static int M_Shift_RGB(byte X_C)
{
int RESULT = 0;
RESULT = C_AL4_drawing.M_Get_shift_RGB(X_C);
return RESULT;
}
static C_Bitmap_direct()
{
First_localize_item = 0;
// Names_E_rgb holds the four channel names in R, G, B, A order; DATA is built from a one-element
// array, and its Count is what reflection reports as the length of fields 7 and 13.
Names_E_rgb = new string[] {"\'R\'","\'G\'","\'B\'","\'A\'"};
DATA = new AL4.FixAStr(new string[] {""});
}
}
/// <summary>
/// Method table given to the NONE and dummy bitmaps, turning erase, lock and unlock into no-ops so
/// calls on a placeholder change nothing.
/// </summary>
public class Noneclass_C_Bitmap_direct : Methods_C_Bitmap_direct
{
public Noneclass_C_Bitmap_direct(C_Bitmap_direct obj_this) : base(obj_this)
{
}
public override void Erase()
{
}
public override void M_Lock(bool X_Read)
{
}
public override void M_Lock_rows(int X_Y,int X_Height_rows,bool X_Read)
{
}
public override void M_Unlock(bool X_Write)
{
}
}
}
