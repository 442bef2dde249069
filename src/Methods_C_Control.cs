/*
 * Supplies the default behaviour of form controls: most property reads and writes are forwarded to
 * the C_AL4_form platform layer with the control's link or handle. Changes that affect layout or
 * text notify the owning form through M_Any_change, unless the form reports it is already in a
 * change. CONSTRUCT registers the control in its form's child list, records the form's current
 * column and creates the platform control through the overridable M_create_control, and DESTRUCT
 * undoes this. Positions handed to callers are form-relative, made from the control's own offset
 * plus its parent column's offset.
 */
using System;

namespace AL4_project {
public class Methods_C_Control : AL4.Methods_AL4_object
{
/// <summary>
/// handle alias
/// </summary>
public C_Control THIS{get{return (C_Control)This_obj;}}
public Methods_C_Control(C_Control obj_this)
{
this.This_obj = obj_this;
}
public Methods_C_Control()
{
}
/// <summary>
/// called after construct, 'This_obj' is ready
/// parent is in place
/// </summary>
public override void CONSTRUCT()
{
// The base runs first, then the control is removed from and re-added to the form's child list, so
// it appears there once even if it was already listed. An OutOfMemoryException is reported and
// swallowed at the outermost recursion level and rethrown deeper, and either way the finally
// releases the extra reference.
base.CONSTRUCT();
{
// One extra reference (counts go in twos) is held here and given back in finally; the form's
// child list takes its own reference in Add.
THIS.hard_link.Count += 2;
try {
try {
((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Child.Remove( THIS.hard_link ) ;
((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_Child.Add( THIS.hard_link ) ;
((C_Control)THIS.hard_link.Obj.write).F_Parent_column = ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Current_column ;
THIS.Do.M_create_control() ;
}
catch (System.OutOfMemoryException Z1)  {
AL4.AL4_system.Any_exception(Z1);
if (AL4.AL4_system.Recursion_counter > 1)
throw;
return;
}
}
finally {
THIS.hard_link.Ref_dec_hard() ;
}
}
}
/// <summary>
/// called just before _free
/// </summary>
public override void DESTRUCT()
{
{
// Teardown is the reverse of CONSTRUCT: leave the child list, notify the form, then destroy the
// platform control; the finally clears the form link and bounds and calls the base even if one of
// those steps throws.
try {
(((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj)).F_Child.Remove( THIS.hard_link ) ;
if (!( (((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj)).Do.M_In_any_change() ))
 (((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj)).Do.M_Any_change()  ;
C_AL4_form.M_Destroy_control( THIS.hard_link ) ;
}
finally {
AL4.AL4_object.Object_assign_weak(ref THIS.F_Form_, C_Form.NoneObj_C_Form);
AL4.AL4_object.Object_assign_hard(ref THIS.F_local_bounds, C_Geometry.St_rect.NoneObj_St_rect);
base.DESTRUCT() ;
}
}
}
public virtual void M_create_control()
{
}
public virtual bool M_visual()
{
bool RESULT = false;
RESULT = true;
return RESULT;
}
public virtual double M_Left()
{
double RESULT = 0;
RESULT = C_AL4_form.M_Get_control_left( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_left(double X_L)
{
// The coordinate that is not being changed is read back from the platform, so only the requested
// one moves.
THIS.Do.M_Set_offset(X_L,THIS.Do.M_Top());
}
public virtual double M_Top()
{
double RESULT = 0;
RESULT = C_AL4_form.M_Get_control_top( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_top(double X_T)
{
THIS.Do.M_Set_offset(THIS.Do.M_Left(),X_T);
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
public virtual void M_Set_offset(double X_X,double X_Y)
{
C_AL4_form.M_Set_control_pos( ((C_Control)THIS.hard_link.Obj).F_Handle ,X_X,X_Y ) ;
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
public virtual AL4.Ref_obj M_Location()
{
AL4.Ref_obj RESULT = C_Geometry.St_point.New();
// Form-relative position is the control offset plus its column offset: for example, left 10 in a
// column whose left is 200 gives x 210.
AL4.AL4_object.Object_assign_hard(ref RESULT,C_Geometry.M_Pt(THIS.Do.M_Left() + C_AL4_form.M_Get_parent_column_left(((C_Control)THIS.hard_link.Obj).F_Handle),THIS.Do.M_Top() + C_AL4_form.M_Get_parent_column_top(((C_Control)THIS.hard_link.Obj).F_Handle)).Obj);
return RESULT;
}
public virtual double M_Width()
{
double RESULT = 0;
RESULT = C_AL4_form.M_Get_control_width( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_width(double X_W)
{
((C_Control)THIS.hard_link.Obj.write).F_last_set_w = X_W;
// F_last_set_w is stored even for a keep-current value such as 0, and later height changes pass it
// on, where M_Set_size again treats it as keep-current.
THIS.Do.M_Set_size(X_W,((C_Control)THIS.hard_link.Obj).F_last_set_h);
}
public virtual double M_Height()
{
double RESULT = 0;
RESULT = C_AL4_form.M_Get_control_height( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_height(double X_Height_p)
{
((C_Control)THIS.hard_link.Obj.write).F_last_set_h = X_Height_p;
THIS.Do.M_Set_size(((C_Control)THIS.hard_link.Obj).F_last_set_w,X_Height_p);
}
public virtual void M_Set_size(double X_New_w,double X_New_h)
{
double Z_new_w = 0;
double Z_new_h = 0;
// Values in (-2, 0] mean keep the current size: M_Set_size(0, 50) reads the width from the
// platform, sets height 50 and remembers only the height; -2 or below is passed through as given
// and remembered.
if (X_New_w <= 0.0 && X_New_w > -2.0) {
Z_new_w = THIS.Do.M_Width();
}
else {
Z_new_w = X_New_w;
((C_Control)THIS.hard_link.Obj.write).F_last_set_w = Z_new_w;
}
if (X_New_h <= 0.0 && X_New_h > -2.0) {
Z_new_h = THIS.Do.M_Height();
}
else {
Z_new_h = X_New_h;
((C_Control)THIS.hard_link.Obj.write).F_last_set_h = Z_new_h;
}
 C_AL4_form.M_Set_control_size( ((C_Control)THIS.hard_link.Obj).F_Handle, Z_new_w, Z_new_h ) ;
}
/// <summary>
/// relative to form
/// </summary>
public virtual AL4.Ref_obj M_Bounds()
{
AL4.Ref_obj RESULT = C_Geometry.St_rect.New();
AL4.AL4_object.Object_assign_hard(ref RESULT,C_Geometry.St_rect.New().Obj);
// The location uses the same offset-plus-column sum as M_Location, and the size comes from the
// platform.
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)RESULT.Obj.write).f_Loc,C_Geometry.M_Pt(THIS.Do.M_Left() + C_AL4_form.M_Get_parent_column_left(((C_Control)THIS.hard_link.Obj).F_Handle),THIS.Do.M_Top() + C_AL4_form.M_Get_parent_column_top(((C_Control)THIS.hard_link.Obj).F_Handle)).Obj);
((C_Geometry.St_rect)RESULT.Obj.write).f_Width = THIS.Do.M_Width();
((C_Geometry.St_rect)RESULT.Obj.write).f_Height = THIS.Do.M_Height();
return RESULT;
}
public virtual void M_Set_anchor_bottom(bool X_Bott)
{
// A control that cannot anchor to the bottom always stores false, whatever X_Bott is, and the
// platform receives the stored value.
if (!( ((C_Control)THIS.hard_link.Obj).F_Can_anchor_bottom ))
 {
((C_Control)THIS.hard_link.Obj.write).F_Anchor_bottom = false;
}
else {
((C_Control)THIS.hard_link.Obj.write).F_Anchor_bottom = X_Bott;
}
C_AL4_form.M_Set_control_anchor_bottom( THIS.hard_link, ((C_Control)THIS.hard_link.Obj).F_Anchor_bottom ) ;
if (!( (((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj)).Do.M_In_any_change() ))
 (((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj)).Do.M_Any_change()  ;
}
public virtual void M_call_paint_item()
{
((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_paint_item();
}
public virtual bool M_Get_hidden()
{
bool RESULT = false;
RESULT = C_AL4_form.M_Get_control_hidden( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_set_hidden(bool X_Hidden_state)
{
C_AL4_form.M_Set_control_hidden( THIS.hard_link, X_Hidden_state ) ;
}
public virtual bool M_Visible()
{
bool RESULT = false;
// Visible needs both the control not hidden and its parent column visible, so a shown control in a
// hidden column reports false.
RESULT = !( THIS.Do.M_Get_hidden() ) && C_AL4_form.M_Get_parent_column_visible( ((C_Control)THIS.hard_link.Obj).F_Handle ) ;
return RESULT;
}
public virtual bool M_Get_disabled()
{
bool RESULT = false;
RESULT = C_AL4_form.M_Get_control_disabled( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_set_disabled(bool X_D)
{
C_AL4_form.M_Set_control_disabled( THIS.hard_link, X_D ) ;
}
public virtual bool M_Enabled()
{
bool RESULT = false;
RESULT = !( THIS.Do.M_Get_disabled() );
return RESULT;
}
public virtual void M_Set_wrap(bool X_W)
{
}
/// <summary>
/// The selection, item and count members are empty defaults here that return nothing or zero.
/// </summary>
public virtual string M_Get_selection()
{
string RESULT = "";
return RESULT;
}
public virtual void M_Replace_selection(string X_T)
{
}
public virtual void M_Set_selection(string X_T)
{
}
public virtual string M_Text()
{
string RESULT = "";
RESULT = THIS.Do.M_Get_text();
return RESULT;
}
/// <summary>
/// Caption and text read the same platform caption; M_Set_caption writes it without the form
/// notification that M_Set_text sends.
/// </summary>
public virtual string M_Caption()
{
string RESULT = "";
RESULT = THIS.Do.M_Get_text();
return RESULT;
}
public virtual void M_Set_caption(string X_Value)
{
C_AL4_form.M_Set_control_caption( THIS.hard_link, X_Value ) ;
}
public virtual string M_Get_text()
{
string RESULT = "";
RESULT = C_AL4_form.M_Get_control_caption( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_text(string X_T)
{
C_AL4_form.M_Set_control_caption( THIS.hard_link, X_T ) ;
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
public virtual string M_Get_item(int X_Row,int X_Col)
{
string RESULT = "";
return RESULT;
}
public virtual void M_Set_item(int X_Row,int X_Col,string X_Value)
{
}
public virtual int M_Count()
{
int RESULT = 0;
return RESULT;
}
public virtual int M_Columns_count()
{
int RESULT = 0;
return RESULT;
}
public virtual void M_Clear()
{
// Clearing in the base only notifies the form; there is no content to remove.
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
public virtual void M_Set_foreground(int X_C)
{
((C_Control)THIS.hard_link.Obj.write).F_Foreground = X_C;
C_AL4_form.M_Set_control_foreground( THIS.hard_link, X_C ) ;
C_AL4_form.M_Invalidate_control( ((C_Control)THIS.hard_link.Obj).F_Handle ) ;
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
public virtual void M_Set_background(int X_C)
{
((C_Control)THIS.hard_link.Obj.write).F_Background = X_C;
C_AL4_form.M_Set_control_background( THIS.hard_link, X_C ) ;
C_AL4_form.M_Invalidate_control( ((C_Control)THIS.hard_link.Obj).F_Handle ) ;
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
public virtual string M_Get_font_face()
{
string RESULT = "";
RESULT = C_AL4_form.M_Get_control_font_face( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_font_face(string X_F)
{
C_AL4_form.M_Set_control_font_face( THIS.hard_link, X_F ) ;
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
public virtual double M_Get_font_size()
{
double RESULT = 0;
RESULT = C_AL4_form.M_Get_control_font_size( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_font_size(double X_Value)
{
C_AL4_form.M_Set_control_font_size( THIS.hard_link, X_Value ) ;
}
public virtual string M_Get_font_style()
{
string RESULT = "";
RESULT = C_AL4_form.M_Get_control_font_styles( THIS.hard_link ) ;
return RESULT;
}
public virtual void M_Set_font_style(string X_S)
{
C_AL4_form.M_Set_control_font_styles( THIS.hard_link, X_S ) ;
if (!( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_In_any_change() ))
 ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change()  ;
}
/// <summary>
/// Face and style notify the form themselves, while M_Set_font_size does not.
/// </summary>
public virtual void M_Setup_font(string X_Face,double X_Size,string X_Style)
{
THIS.Do.M_Set_font_face(X_Face);
THIS.Do.M_Set_font_size(X_Size);
THIS.Do.M_Set_font_style(X_Style);
}
public virtual bool M_Is_autosize()
{
bool RESULT = false;
RESULT = C_AL4_form.M_Is_autosized_control( ((C_Control)THIS.hard_link.Obj).F_Handle ) ;
return RESULT;
}
public virtual void M_mouse_move()
{
}
public virtual void M_mouse_down()
{
}
public virtual void M_mouse_up()
{
}
public virtual void M_mouse_double_click()
{
}
public virtual void M_mouse_wheel()
{
}
public virtual byte M_mouse_button()
{
byte RESULT = 0;
RESULT = C_AL4_form.M_Form_mouse_button( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle ) ;
return RESULT;
}
public virtual AL4.Ref_obj M_mouse()
{
AL4.Ref_obj RESULT = C_Geometry.St_point.New();
// Form mouse point converted to control-local: for example, a form x of 250, control left 30 and
// column left 200 give x 20.
AL4.AL4_object.Object_assign_hard(ref RESULT,C_AL4_form.M_Form_get_mouse_point( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle ).Obj);
((C_Geometry.St_point)RESULT.Obj.write).f_X = ((C_Geometry.St_point)RESULT.Obj).f_X - THIS.Do.M_Left();
((C_Geometry.St_point)RESULT.Obj.write).f_X = ((C_Geometry.St_point)RESULT.Obj).f_X - C_AL4_form.M_Get_parent_column_left( ((C_Control)THIS.hard_link.Obj).F_Handle );
((C_Geometry.St_point)RESULT.Obj.write).f_Y = ((C_Geometry.St_point)RESULT.Obj).f_Y - THIS.Do.M_Top();
((C_Geometry.St_point)RESULT.Obj.write).f_Y = ((C_Geometry.St_point)RESULT.Obj).f_Y - C_AL4_form.M_Get_parent_column_top( ((C_Control)THIS.hard_link.Obj).F_Handle );
return RESULT;
}
public virtual double M_vertical_wheel()
{
double RESULT = 0;
RESULT = C_AL4_form.M_Form_vertical_wheel( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle ) ;
return RESULT;
}
public virtual double M_horizontal_wheel()
{
double RESULT = 0;
RESULT = C_AL4_form.M_Form_horizontal_wheel( ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle ) ;
return RESULT;
}
public virtual void M_animate(int X_Count,int X_Interval)
{
// A count or interval of zero or less starts no animation.
if (X_Count <= 0 || X_Interval <= 0)
return;
C_AL4_form.M_Begin_animation( ((C_Control)THIS.hard_link.Obj).F_Handle, X_Count, X_Interval ) ;
}
public virtual void M_animation()
{
}
public virtual void M_scrolled()
{
}
public virtual void M_set_form_sender(AL4.Ref_obj X_Who)
{
// The sender link is weak, so setting it does not keep the control alive; M_Click holds its own
// hard reference for the previous sender.
AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,X_Who.Obj);
}
/// <summary>
/// Clicks the control from code: the form's click handler runs with this control as sender, as
/// after a real click, and the previous sender is put back afterwards.
/// </summary>
public virtual void M_Click()
{
AL4.Ref_obj keep_sender = C_Control.NoneObj_C_Control.hard_link;
try
{
// A hard reference keeps the previous sender alive while this control is the sender, and the
// finally restores it and drops that reference even if the click handler throws.
AL4.AL4_object.Object_assign_hard(ref keep_sender, ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
THIS.Do.M_set_form_sender(THIS.hard_link);
C_AL4_form.M_Control_click(THIS.hard_link);
}
finally
{
THIS.Do.M_set_form_sender(keep_sender);
keep_sender.Ref_dec_hard();
}
}
}
}
