/*
 * Handles key presses in the AL4 source editor and the word suggestions they trigger.
 * M_continue_edit_key_press filters control characters and routes Escape, Enter, Backspace and Tab
 * to the suggestion, selection and indentation handling. It then lets M_do_key_press insert the
 * character, pushes a line-change undo step if none was recorded, and restarts the suggestion
 * timer when a word is being typed. When that timer fires, M_timer calls the source's M_Suggest
 * with F_ignore_word_sel held true. M_add_previos_word_to_accept_history passes the word before
 * the caret to the source's M_Accept_suggestion.
 */
using System;using AL4;
using System.Linq;
using System.Windows.Forms;
namespace AL4_project
{
public partial class Methods_C_Ide_al4:Methods_C_Form
{
public virtual void M_continue_edit_key_press (){
// loc_source is released in the finally block on every exit path, including each early return
// below.
Ref_obj loc_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
string loc_old_line="";
int loc_old_y_pos=0;
int loc_old_lines_count=0;
int loc_old_deep=0;
string loc_old_line_2="";
string loc_word="";
int loc_word_len=0;
int loc_i=0;
bool loc_start_suggest;
THIS.hard_link.Count+=2;
try{
AL4.AL4_object.Object_assign_hard(ref loc_source,THIS.Do.M_Current_source().Obj);
loc_old_line=((C_Ide_source)loc_source.Obj).F_Text.get_str(((C_Ide_source)loc_source.Obj).F_Y_pos);
loc_old_y_pos=((C_Ide_source)loc_source.Obj).F_Y_pos;
loc_old_lines_count=((C_Ide_source)loc_source.Obj).F_Text.Count;
// Control characters other than CR, LF, Backspace, Tab and Escape are ignored before any
// suggestion or selection state is touched.
if ((C_String_functions.M_Ord(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)<C_String_functions.M_Ord(" ")))
{
if ((!new string(new char[]{'\r','\n','\b','\t','\u001B'}).Contains(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)))
{
return;
}
}
// While a suggestion or paste selection is showing, Backspace and Escape only dismiss it, and
// Backspace also records the word before the caret. The key is consumed, so no character reaches
// M_do_key_press.
if ((THIS.Do.M_in_suggest()||((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select))
{
if ((new string(new char[]{'\b','\u001B'}).Contains(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)))
{
THIS.Do.M_remove_suggestion();
if ((new string(new char[]{'\b'}).Equals(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)))
{
THIS.Do.M_add_previos_word_to_accept_history();
}
return;
}
}
// Escape with nothing showing clears the selection and repaints the whole editor.
if ((new string(new char[]{'\u001B'}).Equals(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)))
{
((C_Ide_source)loc_source.Obj).Do.M_Reset_selection();
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
return;
}
if ((THIS.Do.M_in_suggest()||((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select))
{
// Enter accepts the shown suggestion instead of being typed.
if ((new string(new char[]{'\r'}).Contains(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)))
{
THIS.Do.M_accept_suggestion();
return;
}
}
if ((THIS.Do.M_in_suggest()||((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select))
{
// Any other key closes the suggestion before being typed. A non-identifier key such as a space or
// '(' also records the typed word as used.
if ((THIS.Do.M_in_suggest()&&(!C_Ide_source.M_Is_letter_digit_underline(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char))))
{
THIS.Do.M_add_previos_word_to_accept_history();
}
THIS.Do.M_remove_suggestion();
}
else
{
// With a selection, Tab indents the selected block instead of replacing it, and f_Shift is passed
// along for Shift+Tab.
if (((((C_Ide_source)loc_source.Obj).Do.M_Has_selection()&&(new string(new char[]{'\t'}).Equals(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)))&&(!THIS.Do.M_in_suggest())))
{
THIS.Do.M_indentation(new string(new char[]{'\t'}),((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift);
return;
}
if (((C_Ide_source)loc_source.Obj).Do.M_Has_selection())
{
// Typing replaces the selection, except that a space over a multi-line selection keeps it.
// Backspace only deletes the selection and deletes no further character.
if ((!" ".Equals(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char))||(((C_Ide_source)loc_source.Obj).F_Y_start==((C_Ide_source)loc_source.Obj).F_Y_end))
{
THIS.Do.M_Delete_selection(THIS.Do.M_Current_source(),true);
if ((new string(new char[]{'\b'}).Equals(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char)))
{
return;
}
}
}
}
// Undo depth, row and line text are captured just before insertion, so the check below can tell
// whether M_do_key_press pushed its own undo step.
loc_old_deep=((C_Undo_stack)((C_Ide_source)loc_source.Obj).F_Undo_stack.Obj).Do.M_Deep();
loc_old_y_pos=((C_Ide_source)loc_source.Obj).F_Y_pos;
loc_old_line_2=((C_Ide_source)loc_source.Obj).F_Text.get_str(loc_old_y_pos);
THIS.Do.M_do_key_press();
loc_old_line=((C_Ide_source)loc_source.Obj).F_Text.get_str(((C_Ide_source)loc_source.Obj).F_Y_pos);
// Takes the line up to the caret and counts identifier characters backwards from its right-trimmed
// end, and a '|' cuts the word there. For "  foo" the loop counts o, o and f, then stops at the
// space, giving loc_word_len 3.
loc_word=AL4.AL4_system.Substring(loc_old_line,0,((C_Ide_source)loc_source.Obj).F_X_pos-1);
loc_word=C_String_functions.M_TrimR(loc_word);
loc_word_len=0;
for (loc_i=loc_word.Length-1;loc_i>=0;loc_i--)
{
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
{
AL4.AL4_system.check_long_operation();
}
if ((C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(loc_word,loc_i))))
{
loc_word_len=(loc_word_len+1);
}
else
{
if ((!"|".Equals(AL4.AL4_system.Single_symbol(loc_word,loc_i))))
{
break;
}
loc_word=AL4.AL4_system.Substring(loc_word,0,loc_i);
break;
}
}
if ((("\"").Equals(AL4.AL4_system.Single_symbol(loc_word,loc_word.Length-1))&&(AL4.AL4_system.Safe_rest(C_Ide_al4.M_count_symbols(loc_word,new string(new char[]{'"'})),2)==1)))
{
loc_word="";
}
// A suggestion starts only when an identifier character was typed and the character at F_X_pos is
// not one. It also needs either an identifier character at F_X_pos-2 or a typed letter, so a lone
// digit does not start one. A word of at most one character also requires the rest of the line
// from F_X_pos to be blank.
if (!C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(loc_old_line,((C_Ide_source)loc_source.Obj).F_X_pos))&&C_Ide_source.M_Is_letter_digit_underline(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char))
{
if (C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(loc_old_line,((C_Ide_source)loc_source.Obj).F_X_pos-2))||C_Ide_source.M_Letter(((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Char))
{
if (loc_word_len<=1)
{
loc_start_suggest=("".Equals(C_String_functions.M_Trim(AL4.AL4_system.Substring(loc_old_line,((C_Ide_source)loc_source.Obj).F_X_pos,loc_old_line.Length-1))));
}
else
{
loc_start_suggest=true;
}
}
else
{
loc_start_suggest=false;
}
}
else
{
loc_start_suggest=false;
}
// Deactivating and then reactivating restarts the timer, so its countdown begins again from this
// keystroke.
if (loc_start_suggest)
{
((C_Timer)((C_Ide_al4)THIS.hard_link.Obj).F_Timer_suggest.Obj).Do.M_Set_active(false);
((C_Timer)((C_Ide_al4)THIS.hard_link.Obj).F_Timer_suggest.Obj).Do.M_Set_active(true);
}
// If undo depth and row are unchanged but the line text differs, a change record holding the old
// line is pushed so the edit can be undone, and the line is marked changed.
if ((loc_old_deep==((C_Undo_stack)((C_Ide_source)loc_source.Obj).F_Undo_stack.Obj).Do.M_Deep()&&loc_old_y_pos==((C_Ide_source)loc_source.Obj).F_Y_pos))
{
if ((!((C_Ide_source)loc_source.Obj).F_Text.get_str(loc_old_y_pos).Equals(loc_old_line_2)))
{
((C_Undo_stack)((C_Ide_source)loc_source.Obj).Do.M_Undo().Obj).Do.M_Change(loc_old_y_pos,((C_Ide_source)loc_source.Obj).F_X_pos,loc_old_line_2);
((C_Ide_source)loc_source.Obj).Do.M_Line_changed(((C_Ide_source)loc_source.Obj).F_Y_pos);
}
}
// Repaints everything when a bracket is at F_X_pos or F_X_pos-1, so bracket highlighting is
// refreshed.
if ((((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_brackets))
{
loc_old_line=((C_Ide_source)loc_source.Obj).F_Text.get_str(((C_Ide_source)loc_source.Obj).F_Y_pos);
if (("([{}])".Contains(AL4.AL4_system.Single_symbol(loc_old_line,((C_Ide_source)loc_source.Obj).F_X_pos))||"([{}])".Contains(AL4.AL4_system.Single_symbol(loc_old_line,((C_Ide_source)loc_source.Obj).F_X_pos-1))))
{
((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
}
}
// Scrolls the caret into view, passes the line count from before the key for comparison, and then
// signals M_Any_change.
THIS.Do.M_Move_caret_to_view();
THIS.Do.M_check_lines_count_changed(loc_source,loc_old_lines_count);
THIS.Do.M_Any_change();
return;
}
finally {
THIS.hard_link.Ref_dec_hard();
loc_source.Ref_dec_hard();
}
}
public override void  M_timer(){
// Guards against runaway recursion; the counter incremented here is decremented in the finally
// block.
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep)
{
throw new AL4.TooDeepRecursionException();
}
AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter + 1;
Ref_obj loc_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
THIS.hard_link.Count+=2;
try{
try{
((C_Timer)((C_Ide_al4)THIS.hard_link.Obj).F_Timer_suggest.Obj).Do.M_Set_active(false);
AL4.AL4_object.Object_assign_hard(ref loc_source,THIS.Do.M_Current_source().Obj);
// F_ignore_word_sel is forced true while suggesting and is restored from loc_b afterwards, even if
// M_Suggest throws.
bool loc_b=((C_Ide_al4)THIS.hard_link.Obj).F_ignore_word_sel;
try {
((C_Ide_al4)THIS.hard_link.Obj.write).F_ignore_word_sel=true;
((C_Ide_source)loc_source.Obj).Do.M_Suggest();
if ((THIS.Do.M_in_suggest()))
{
THIS.Do.M_provide_hint_on_suggested_word();
}
}
finally {
((C_Ide_al4)THIS.hard_link.Obj.write).F_ignore_word_sel=loc_b;
}
}
catch (AL4.TooDeepRecursionException ex_loc_E){
// The recursion error is reported and is swallowed only when the counter is 1. Nested calls
// rethrow it so the stack unwinds to that level.
AL4.AL4_system.Any_exception(ex_loc_E);
if (AL4.AL4_system.Recursion_counter>1)
{
throw ;
}
}
return;
}
finally {
THIS.hard_link.Ref_dec_hard();
AL4.AL4_system.Recursion_counter = AL4.AL4_system.Recursion_counter - 1;
loc_source.Ref_dec_hard();
}
}
public virtual void M_add_previos_word_to_accept_history (){
Ref_obj loc_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
string loc_s="";
int loc_i=0;
string loc_word="";
THIS.hard_link.Count+=2;
try{
AL4.AL4_object.Object_assign_hard(ref loc_source,THIS.Do.M_Current_source().Obj);
loc_s=((C_Ide_source)loc_source.Obj).F_Text.get_str(((C_Ide_source)loc_source.Obj).F_Y_pos);
// Scans left from just before the caret to the first non-identifier character, and the identifier
// between that character and the caret is accepted as a used suggestion. Words shorter than three
// characters, such as "i" or "ok", are not recorded.
for (loc_i=((C_Ide_source)loc_source.Obj).F_X_pos-1;loc_i>=0;loc_i--)
{
if ((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0)
{
AL4.AL4_system.check_long_operation();
}
if (!C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(loc_s,loc_i)))
{
loc_word=AL4.AL4_system.Substring(loc_s,loc_i+1,((C_Ide_source)loc_source.Obj).F_X_pos-1);
if (3>loc_word.Length)
{
return;
}
((C_Ide_source)loc_source.Obj).Do.M_Accept_suggestion(loc_word);
return;
}
}
return;
}
finally {
THIS.hard_link.Ref_dec_hard();
loc_source.Ref_dec_hard();
}
}
}
}
