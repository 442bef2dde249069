/*
 * Builds and drives a go-to-line dialog whose text box takes an absolute line number or a signed
 * offset, keeps a most-recent-first history list, and moves the caret of the main editor's current
 * source. CONSTRUCT lays out an input column (edit plus history list) and a button column (JUMP as
 * default and grayable, CANCEL as cancel). The event overrides branch on M_sender_alias, so a
 * control's alias string, not its object, picks the behaviour. Every method wraps its body in the
 * shared AL4_system.Recursion_counter guard: it increments on entry, throws past
 * Max_recursion_deep, and decrements in finally.
 */
using System.Windows.Forms;
using AL4;
using System;

namespace AL4_project {
public class Methods_C_Goto_line:Methods_C_Form {
//#___List_of_properties_and_own_methods

public C_Goto_line THIS {get{return (C_Goto_line)This_obj;}}

/**
* Служебный метод <br>
* @param obj_this   Объект-хозяин, для которого используется данный вспомогательный класс методов<br>
*/
public Methods_C_Goto_line (C_Goto_line obj_this) {This_obj=obj_this;}

/**
* Служебный метод <br>
*/
public Methods_C_Goto_line () {}

/**
* Конструктор, переопределять нельзя<br>
*/
public override void CONSTRUCT () {base.CONSTRUCT ();
// The depth check runs before the try, so a TooDeepRecursionException thrown here goes to the
// caller and this method's catch never sees it.
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException (); else AL4.AL4_system.Recursion_counter++; //Recursion
// Both size holders are hard references; the finally block releases them whether layout succeeds
// or fails.
AL4.Ref_obj Wnd_col=C_Form.St_sizes_col.New ();
AL4.Ref_obj Buttuns_col=C_Form.St_sizes_col.New ();
try {
AL4.AL4_object.Object_assign_hard (ref Wnd_col,C_Form.M_DEFAULT_SIZES().Obj);
// The number is passed to M_new_column with the column's size record; the button column below uses
// 4.
THIS.Do.M_new_column ("COL_GOTO",0,Wnd_col);
AL4.AL4_object.Object_assign_hard_noincref (ref ((C_Goto_line)THIS.hard_link.Obj.write).F_Line_num,C_Edit.M_New_edit (THIS.hard_link,"LINE_NUM").Obj);
AL4.AL4_object.Object_assign_hard_noincref (ref ((C_Goto_line)THIS.hard_link.Obj.write).F_History,C_Listbox.M_New_listbox (THIS.hard_link,"HISTORY",false).Obj);
((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Set_anchor_bottom (true);
AL4.AL4_object.Object_assign_hard (ref Buttuns_col,C_Form.M_DEFAULT_SIZES().Obj);
THIS.Do.M_new_column ("COL_BUTTONS",4,Buttuns_col);
AL4.AL4_object.Object_assign_hard_noincref (ref ((C_Goto_line)THIS.hard_link.Obj.write).F_Jump,C_Button.M_New_button (THIS.hard_link,"JUMP",AL4.AL4_system.Localize_str [C_Goto_line.First_localize_item+0]).Obj);
// JUMP is the default button and is also registered as grayable, which links it to M_disabled
// below.
THIS.Do.M_Set_default (((C_Goto_line)THIS.hard_link.Obj).F_Jump);
((C_Form)THIS.hard_link.Obj.write).F_grayable.Add (((C_Goto_line)THIS.hard_link.Obj).F_Jump);
AL4.AL4_object.Object_assign_hard_noincref (ref ((C_Goto_line)THIS.hard_link.Obj.write).F_Cancel,C_Button.M_New_button (THIS.hard_link,"CANCEL",AL4.AL4_system.Localize_str [1+C_Goto_line.First_localize_item+0]).Obj);
THIS.Do.M_Set_cancel (((C_Goto_line)THIS.hard_link.Obj).F_Cancel);

} //try
catch (OutOfMemoryException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return;} //out of memory

catch (AL4.TooDeepRecursionException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return;} //Too deep recursion
finally {AL4.AL4_system.Recursion_counter--;
Wnd_col.Ref_dec_hard (); Buttuns_col.Ref_dec_hard ();
} //Recursion

}

/// <summary>
/// Filters keystrokes in the LINE_NUM edit: it returns 0 for digits, '+', '-', char 8 and char 12,
/// and 1 for any other character; other senders always get 0.
/// </summary>
public override byte M_key_press () {if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException (); else AL4.AL4_system.Recursion_counter++; //Recursion
byte Result=0;

try { //Recursion
if (!("LINE_NUM".Equals (THIS.Do.M_sender_alias ())))
return Result;
// IndexOf is -1 for a character outside the allowed string, which is what leaves Result at 0 only
// for accepted keys.
if ((("0123456789+-"+((char)8)+((char)12)).IndexOf (((C_Form.St_key_info)((C_Goto_line)THIS.hard_link.Obj).F_Key.Obj).f_Char)>=0))
return Result;
Result=1;

return Result;
} //try

catch (AL4.TooDeepRecursionException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return 0;} //Too deep recursion
finally {AL4.AL4_system.Recursion_counter--;} //Recursion

}

/// <summary>
/// Grays out JUMP while the line box is empty; for any other sender it returns false.
/// </summary>
public override bool M_disabled () {if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException (); else AL4.AL4_system.Recursion_counter++; //Recursion
bool Result=false;

try { //Recursion
if (!("JUMP".Equals (THIS.Do.M_sender_alias ())))
return Result;
Result=(("").Equals (((C_Edit)((C_Goto_line)THIS.hard_link.Obj).F_Line_num.Obj).Do.M_Get_text ()));

return Result;
} //try

catch (AL4.TooDeepRecursionException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return false;} //Too deep recursion
finally {AL4.AL4_system.Recursion_counter--;} //Recursion

}

/// <summary>
/// Handles both buttons: JUMP parses the box, checks the range, updates the history and repositions
/// the editor; CANCEL only hides the form.
/// </summary>
public override void M_click () {if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException (); else AL4.AL4_system.Recursion_counter++; //Recursion
string S="";
bool Plus_minus=false;
int Sign=0;
int Line_num=0;
// Src starts as the "none" source's link so the finally block can always release it, even when no
// jump happened.
AL4.Ref_obj Src=C_Ide_source.NoneObj_C_Ide_source.hard_link;
string Str_num="";
int __Index1 =0;

try { //Recursion
int switch_var_1 =-1;
string switch_var_2 =THIS.Do.M_sender_alias ();
// Appending "\0" makes index 0 valid for an empty alias; an unknown alias leaves switch_var_1 at
// -1 and the method does nothing.
switch (string.Concat(switch_var_2,"\0")[0]) {case 'C':
if (switch_var_2=="CANCEL")
switch_var_1 =1; //CANCEL
break;
case 'J':
if (switch_var_2=="JUMP")
switch_var_1 =0; //JUMP
break;
} //switch
switch (switch_var_1) {
case 0: //JUMP
S=C_String_functions.M_Trim (((C_Edit)((C_Goto_line)THIS.hard_link.Obj).F_Line_num.Obj).Do.M_Get_text ());
int switch_var_3 =-1;
// A leading '-' or '+' makes the jump relative to the current line; the sign is then cut off
// before the number is parsed.
string switch_var_4 =AL4.AL4_system.Single_symbol (S,0);
switch (string.Concat(switch_var_4,"\0")[0]) {case '-':
if (switch_var_4=="-")
switch_var_3 =0; //-
break;
case '+':
if (switch_var_4=="+")
switch_var_3 =1; //+
break;
} //switch
switch (switch_var_3) {
case 0: //-
Plus_minus=true;
Sign=-1;
S=C_String_functions.M_Trim (AL4.AL4_system.Substring (S,1,S.Length-1));
break;
case 1: //+
Plus_minus=true;
Sign=1;
S=AL4.AL4_system.Substring (S,1,S.Length-1);
break;
} //switch
// Line_num is zero-based: typing "5" gives 4.
Line_num=AL4.AL4_system.Int (S)-1;
AL4.AL4_object.Object_assign_hard (ref Src,((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Current_source ().Obj);
if (Plus_minus)
Line_num=((C_Ide_source)Src.Obj).F_Y_pos+Sign*(Line_num+1);
// Valid targets are 0..F_Text.Count-1; outside that range a message shows the 1-based range and
// the 1-based requested line, and the form stays open.
if ((((Line_num<0)||(Line_num>=((C_Ide_source)Src.Obj).F_Text.Count)))) {
Methods_C_Goto_line switch_var_5 =THIS.Do;
string[] switch_var_6=new string [7];
switch_var_6 [0]=AL4.AL4_system.Localize_str [2+C_Goto_line.First_localize_item+0];
switch_var_6 [1]=" (1-";
switch_var_6 [2]=AL4.AL4_system.Str (((C_Ide_source)Src.Obj).F_Text.Count);
switch_var_6 [3]=") ";
switch_var_6 [4]=AL4.AL4_system.Localize_str [3+C_Goto_line.First_localize_item+0];
switch_var_6 [5]=": ";
switch_var_6 [6]=AL4.AL4_system.Str (Line_num+1);
switch_var_5.M_message (string.Concat(switch_var_6));
return ;
} //if
// History entries are stored as 1-based absolute numbers, even when a relative offset was typed.
Str_num=AL4.AL4_system.Str (Line_num+1);
// Scans from the end and deletes the first equal entry, so reinserting at index 0 keeps each
// number once, newest first; each iteration also decrements the global activity counter, which
// calls check_long_operation once it drops below zero.
for (__Index1 =((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Count ()-1;__Index1 >((0))-1;__Index1 --) {if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0) AL4.AL4_system.check_long_operation (); //For global_activity_counter
if (Str_num.Equals (((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Get_item (__Index1,0))) {
((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Delete_item (__Index1);
break;
} //if
} //for __Index1
((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Insert_item (0,Str_num);
// The dialog is hidden before the main window is shown and focused, then the source's Y position,
// the painter's current line and the caret are updated and everything is repainted.
THIS.Do.M_Hide ();
((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Show ();
((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Set_active (((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).F_Edit);
((C_Ide_source)Src.Obj.write).F_Y_pos=Line_num;
((C_Paint_lines)((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).F_Edit.Obj).Do.M_Set_current_line (Line_num);
((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Move_caret_to_view ();
((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).Do.M_Ensure_caret_offset (true);
((C_Ide_source)Src.Obj).Do.M_Reset_selection ();
((C_Paint_lines)((C_Ide_al4)((C_Goto_line)THIS.hard_link.Obj).F_Main_.Obj).F_Edit.Obj).Do.M_Invalidate_all ();

break;
case 1: //CANCEL
THIS.Do.M_Hide ();

break;
} //switch
} //try

catch (AL4.TooDeepRecursionException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return;} //Too deep recursion
finally {AL4.AL4_system.Recursion_counter--;
// Releases the hard reference taken by Object_assign_hard on the current source.
Src.Ref_dec_hard ();
} //Recursion

}

/// <summary>
/// Clicking a history entry copies it into the line box; an out-of-range index (e.g. -1 when
/// nothing is selected) is ignored, but base.M_selection_change runs for every other sender and
/// every valid index.
/// </summary>
public override void M_selection_change () {if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException (); else AL4.AL4_system.Recursion_counter++; //Recursion
int Sel_index=0;

try { //Recursion
if (("HISTORY".Equals (THIS.Do.M_sender_alias ()))) {
Sel_index=((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Get_sel ();
if ((((Sel_index<0)||(Sel_index>=((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Count ())))) {
return ;
} //if
((C_Edit)((C_Goto_line)THIS.hard_link.Obj).F_Line_num.Obj).Do.M_Set_text (((C_Listbox)((C_Goto_line)THIS.hard_link.Obj).F_History.Obj).Do.M_Get_item (Sel_index,0));
} //if
base.M_selection_change ();

} //try

catch (AL4.TooDeepRecursionException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return;} //Too deep recursion
finally {AL4.AL4_system.Recursion_counter--;} //Recursion

}

/// <summary>
/// Each time the dialog appears the old text is selected and the edit is focused, so typing
/// replaces it.
/// </summary>
public override void M_shown () {if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException (); else AL4.AL4_system.Recursion_counter++; //Recursion

try { //Recursion
((C_Edit)((C_Goto_line)THIS.hard_link.Obj).F_Line_num.Obj).Do.M_Select_all ();
THIS.Do.M_Set_active (((C_Goto_line)THIS.hard_link.Obj).F_Line_num);
base.M_shown ();

} //try

catch (AL4.TooDeepRecursionException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return;} //Too deep recursion
finally {AL4.AL4_system.Recursion_counter--;} //Recursion

}

/// <summary>
/// Closing the window hides the form and returns 1 instead of the default 0.
/// </summary>
public override byte M_closing () {if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException (); else AL4.AL4_system.Recursion_counter++; //Recursion
byte Result=0;

try { //Recursion
Result=1;
THIS.Do.M_Hide ();

return Result;
} //try

catch (AL4.TooDeepRecursionException __Exception) {AL4.AL4_system.Any_exception (__Exception); if (AL4.AL4_system.Recursion_counter>1) throw; else return 0;} //Too deep recursion
finally {AL4.AL4_system.Recursion_counter--;} //Recursion

}

/**
* Деструктор <br>
*/
public override void DESTRUCT () {
try { //_f
} //try
finally {AL4.AL4_object.Object_assign_weak (ref THIS.F_Main_,C_Ide_al4.NoneObj_C_Ide_al4);
AL4.AL4_object.Object_assign_hard (ref THIS.F_Line_num,C_Edit.NoneObj_C_Edit);
AL4.AL4_object.Object_assign_hard (ref THIS.F_History,C_Listbox.NoneObj_C_Listbox);
AL4.AL4_object.Object_assign_hard (ref THIS.F_Jump,C_Button.NoneObj_C_Button);
AL4.AL4_object.Object_assign_hard (ref THIS.F_Cancel,C_Button.NoneObj_C_Button);
base.DESTRUCT ();} //Level_1 _f
} //DESTRUCT

}//class Methods_C_Goto_line
}//namespace AL4_project
