/*
 * Implements part of an editor source buffer: finding where a declaration ends, picking colours
 * for nesting levels, save and change tracking, bookmarks, and word suggestion. The buffer's lines
 * sit in F_Text and the cursor in F_Y_pos/F_X_pos. Saving stores the undo-stack length in
 * F_Undo_position, and M_Is_changed compares the stack against it. Bookmarks live in F_Bookmark,
 * where slots 0–9 are numbered and an empty slot holds line -1. M_Sort_bookmarks copies them into
 * F_Sorted_b and F_Bookmark_i, which the two sort overrides keep aligned. Suggestion goes through
 * a lazily built C_Suggester and the IDE's word listbox, and M_Another_word inserts the chosen
 * word.
 */
using System;
using System.Drawing;
using System.Media;

namespace AL4_project {
public partial class Methods_C_Ide_source : Methods_C_Sorting {


public virtual int M_Declaration_end(int X_Decl){
int a=0; string b=""; int d=0;
int e, h;
e = X_Decl;
h = ((C_Ide_source)THIS.hard_link.Obj).F_Text.Count - 1;
h++;
// The activity counter check runs on every line so that a long scan can call check_long_operation.
a = e;while(a<h) { if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
b = C_String_functions.M_Trim( C_Ide_source.M_Remove_ending_comment( ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str( a ) ) );
if(".".Equals( AL4.AL4_system.Single_symbol(b,(b.Length-1)) )) { 
d = a;
return d;
}

a++;}
d = X_Decl;
return d;
}

/// <summary>
/// Returns an ARGB colour for a nesting level, adjusted by the IDE theme.
/// </summary>
public virtual int M_color_by_level(int X_Level){
int a=0;
 // A negative level gets plain blue and returns before theming.
 if(X_Level < 0) { 
a = Color.Blue.ToArgb(); 
return a;
}
// Non-negative levels cycle through eight cases of Safe_rest(X_Level, 8), so deeper levels reuse
// the same colours.
switch(AL4.AL4_system.Safe_rest(X_Level, 8)) {
case 0: 
a = Color.Green.ToArgb(); 
break;
case 1: 
a = Color.Red.ToArgb(); 
break;
case 2: 
a = Color.Navy.ToArgb(); 
break;
case 3: 
a = Color.Teal.ToArgb(); 
break;
case 4: 
a = C_Canvas.M_Mix(Color.FromArgb(0x33, 0x99, 0xFF).ToArgb(),Color.Blue.ToArgb()); 
break;
case 5: 
a = Color.Olive.ToArgb(); 
break;
case 6: 
a = Color.Maroon.ToArgb(); 
break;
case 7: 
a = Color.FromArgb(0x30, 0x30, 0x60).ToArgb(); 
break;

		default:
			break;
}

// Every level-based colour passes through M_Themed before it is returned.
a = ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(a);
return a;
}

/// <summary>
/// Clears the redo stack and the cached level and statement data, then returns a hard reference to
/// the undo stack.
/// </summary>
public virtual AL4.Ref_obj M_Undo(){
AL4.Ref_obj a = C_Undo_stack.NoneObj_C_Undo_stack.hard_link; //Hard
((C_Undo_stack)((C_Ide_source)THIS.hard_link.Obj).F_Redo_stack.Obj).Do.M_Clear(); 
AL4.AL4_object.Object_assign_hard(ref a, ((C_Ide_source)THIS.hard_link.Obj).F_Undo_stack.Obj); 
// If the undo stack now holds fewer commands than the saved position, the position is reset to 0
// so that M_Is_changed still compares against a reachable count.
if(((C_Undo_stack)((C_Ide_source)THIS.hard_link.Obj).F_Undo_stack.Obj).F_Command.Count < ((C_Ide_source)THIS.hard_link.Obj).F_Undo_position) {
((C_Ide_source)THIS.hard_link.Obj.write).F_Undo_position = 0;
}
((C_Ide_source)THIS.hard_link.Obj).F_statements_last_calc.Clear(); 
((C_Ide_source)THIS.hard_link.Obj).F_levels_calculated.Clear(); 
((C_Ide_source)THIS.hard_link.Obj).F_levels_coloring.Clear(); 
((C_Ide_source)THIS.hard_link.Obj).F_levels_coloring.Clear(); 

return a;
}

/// <summary>
/// Reports a change when the undo stack holds more commands than at the last save, since
/// M_Save_file stores the count in F_Undo_position.
/// </summary>
public virtual bool M_Is_changed(){
bool a = false;
a = ((C_Undo_stack)((C_Ide_source)THIS.hard_link.Obj).F_Undo_stack.Obj).F_Command.Count > ((C_Ide_source)THIS.hard_link.Obj).F_Undo_position;
return a;
}

/// <summary>
/// Writes every line of F_Text to X_Save_path, then records the file's modified time and size and
/// marks the buffer as unchanged.
/// </summary>
public virtual bool M_Save_file(string X_Save_path, int X_Tab){
AL4.Ref_obj file = C_File_stream.NoneObj_C_File_stream.hard_link; //Hard
string s = ""; 
AL4.Ref_obj detail = C_File_path.St_file_detail.New(); //Hard
bool result = false;
try { // record for slave pointers

// The previous F_Saving_now is kept and restored in the finally block, so the flag is reset even
// when writing throws.
bool old = ((C_Ide_source)THIS.hard_link.Obj).F_Saving_now;
try {
((C_Ide_source)THIS.hard_link.Obj.write).F_Saving_now = true;

AL4.AL4_object.Object_assign_hard_noincref(ref file, C_File_stream.M_Write_file_stream( X_Save_path, false ).Obj); 
// Encoding 2 is set only when the IDE's default-UTF8 option is on; otherwise the stream keeps its
// own default.
if(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Default_encoding_UTF8) {
((C_File_stream)file.Obj).Do.M_Set_encoding(2); 
}
int tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_Text.Count; int i = 0; 
while(i < tv_compare_i) { 
s = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(i);if(--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}((C_File_stream)file.Obj).Do.M_Write_line(s);
i = i +1;}
result = ((C_File_stream)file.Obj).Do.M_Position() > 0;
((C_File_stream)file.Obj).Do.M_Close(); 
// The date and size come from the file on disk after it is closed, not from the text in memory.
AL4.AL4_object.Object_assign_hard(ref detail, C_File_path.M_File_detail(X_Save_path).Obj); 
AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)THIS.hard_link.Obj.write).F_Date_time, C_Date_time.St_date_time.New().Obj); 
((C_Date_time.St_date_time)((C_Ide_source)THIS.hard_link.Obj).F_Date_time.Obj.write).f_DT = ((C_File_path.St_file_detail)detail.Obj).f_Modified; 
((C_Ide_source)THIS.hard_link.Obj.write).F_File_size = ((C_File_path.St_file_detail)detail.Obj).f_Size; 
((C_Ide_source)THIS.hard_link.Obj.write).F_Undo_position = ((C_Undo_stack)((C_Ide_source)THIS.hard_link.Obj).F_Undo_stack.Obj).F_Command.Count; 
((C_Paint_tabs)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).Do.M_Set_highlight(X_Tab, false); 
} finally {
((C_Ide_source)THIS.hard_link.Obj.write).F_Saving_now = old;}
// Stream exceptions are not caught here; they escape after both finally blocks run, so this line
// is reached only when the whole write completed.
result = true;
return result;

} finally { file.Ref_dec_hard(); detail.Ref_dec_hard(); }
}

/// <summary>
/// Puts a bookmark on the cursor line, first removing any bookmark already on that line. X_Index
/// 0–9 fills that numbered slot; any other value appends an unnumbered bookmark after slot 9.
/// </summary>
public virtual void M_Bookmark_line(int X_Index){
int a=0; AL4.Ref_obj coord = C_Ide_source.St_coord.New(); AL4.Ref_obj coord2 = C_Ide_source.St_coord.New(); 
AL4.Ref_obj coord3 = C_Ide_source.St_coord.New(); AL4.Ref_obj coord4 = C_Ide_source.St_coord.New(); //Hard
// The count on THIS is raised for the duration of the call; the outer finally releases it.
THIS.hard_link.Count = THIS.hard_link.Count + 2;
try {

try {
THIS.Do.M_Remove_bookmark(); 
int tv_compare_i;
int i;
// F_Bookmark is padded with empty (-1, -1) entries up to X_Index. For example, with 3 entries and
// X_Index 5, entries 3, 4 and 5 are added.
if((X_Index >= 0 && X_Index <= 9)) { 
tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.Count; i = X_Index; 
i++;
a = tv_compare_i;while(a<i) { if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
AL4.AL4_object.Object_assign_hard(ref coord, C_Ide_source.M_coord(-1, -1).Obj); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark.Add(coord); 

a++;}
// If the slot already marked a line, the whole edit view is invalidated so that the old mark's
// line is repainted.
if(((C_Ide_source.St_coord)((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.get_obj(X_Index).Obj).f_Y_line >= 0) { 
((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all(); 
}
AL4.AL4_object.Object_assign_hard(ref coord2, C_Ide_source.M_coord(((C_Ide_source)THIS.hard_link.Obj).F_Y_pos, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos).Obj); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark.set_obj( X_Index, coord2 ); 
return;
}

// Before appending, the list is padded to ten entries so that unnumbered bookmarks always start at
// index 10.
tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.Count; i = 9; 
i++;
a = tv_compare_i;while(a<i) { if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
AL4.AL4_object.Object_assign_hard(ref coord3, C_Ide_source.M_coord(-1, -1).Obj); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark.Add(coord3); 

a++;}
AL4.AL4_object.Object_assign_hard(ref coord4, C_Ide_source.M_coord(((C_Ide_source)THIS.hard_link.Obj).F_Y_pos, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos).Obj); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark.Add(coord4); 
} catch (OutOfMemoryException exc0) {
AL4.AL4_system.Any_exception(exc0);
// An OutOfMemoryException is reported, and it is rethrown only when nested inside another guarded
// call.
if(AL4.AL4_system.Recursion_counter > 1) throw;
return;
}

} finally { THIS.hard_link.Ref_dec_hard(); coord.Ref_dec_hard(); coord2.Ref_dec_hard(); coord3.Ref_dec_hard(); coord4.Ref_dec_hard(); }
}

/// <summary>
/// Removes the bookmark on the cursor line, if there is one.
/// </summary>
public virtual void M_Remove_bookmark(){
int a=0; AL4.Ref_obj coord = C_Ide_source.St_coord.New(); //Hard
THIS.hard_link.Count = THIS.hard_link.Count + 2;
try {

((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Invalidate_current_line(); 
a = THIS.Do.M_Index_of_bookmark(((C_Ide_source)THIS.hard_link.Obj).F_Y_pos); 
if(a < 0) { 
return;
}

// Numbered slots are emptied in place so that slot numbers stay stable. Entries past 9 are
// deleted, which shifts the later entries down.
if(a <= 9) { 
AL4.AL4_object.Object_assign_hard(ref coord, C_Ide_source.M_coord(-1, -1).Obj); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark.set_obj( a, coord ); 
 } else { 
((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.Delete(a); 
}

} finally { THIS.hard_link.Ref_dec_hard(); coord.Ref_dec_hard(); }
}

public virtual void M_Fix_bookmark(int X_At, int X_How_many){
int a=0; AL4.Ref_obj coord1 = C_Ide_source.St_coord.New(); AL4.Ref_obj markup = C_Line_markup.NoneObj_C_Line_markup.hard_link; //Hard
try { // record for slave pointers


int tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.Count; int i = 0; 
while(i < tv_compare_i) { 
// Each bookmark is cloned, edited and then stored back as another clone.
if(--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}AL4.AL4_object.Object_assign_hard(ref coord1, ((AL4.Structure_any)((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.get_obj(i).Obj).Clone().Obj);
// The f_Y_line >= 0 test keeps empty slots at -1.
if(((C_Ide_source.St_coord)coord1.Obj).f_Y_line >= 0 && ((C_Ide_source.St_coord)coord1.Obj).f_Y_line >= X_At) { 
((C_Ide_source.St_coord)coord1.Obj.write).f_Y_line =((C_Ide_source.St_coord)coord1.Obj).f_Y_line + X_How_many; 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark.set_obj( i, ((AL4.Structure_any)coord1.Obj).Clone() ); 
}
i = i +1;}
tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Count; i = 0; 
while(i < tv_compare_i) { 
AL4.AL4_object.Object_assign_hard(ref markup, ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.get_obj(i).Obj); if(--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
// Line marks follow the same rule, but they are edited through the reference taken from
// F_Line_mark, with no clone and no empty check.
if(((C_Line_markup)markup.Obj).F_Line >= X_At) { 
((C_Line_markup)markup.Obj.write).F_Line =((C_Line_markup)markup.Obj).F_Line + X_How_many; 
}
i = i +1;}

} finally { coord1.Ref_dec_hard(); markup.Ref_dec_hard(); }
}

/// <summary>
/// Returns the index of the first bookmark on X_Line, or -1 if there is none. Empty slots hold -1,
/// so a call with -1 finds the first empty slot.
/// </summary>
public virtual int M_Index_of_bookmark(int X_Line){
int a=0; AL4.Ref_obj coord = C_Ide_source.St_coord.New(); //Hard
int result = 0;
try { // record for slave pointers


int tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.Count; int i = 0; 
while(i < tv_compare_i) { 
if(--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}AL4.AL4_object.Object_assign_hard(ref coord, ((AL4.Structure_any)((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.get_obj(i).Obj).Clone().Obj);
if(((C_Ide_source.St_coord)coord.Obj).f_Y_line == X_Line) { 
result = i;
return result;
}

i = i +1;}
result = -1;
return result;

} finally { coord.Ref_dec_hard(); }
}

/// <summary>
/// Gives the same search as M_Index_of_bookmark but returns only whether a match exists.
/// </summary>
public virtual bool M_Is_line_bookmarked(int X_Line){
int a=0; AL4.Ref_obj coord = C_Ide_source.St_coord.New(); //Hard
bool result = false;
try { // record for slave pointers


int tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.Count; int i = 0; 
while(i < tv_compare_i) { 
if(--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}AL4.AL4_object.Object_assign_hard(ref coord, ((AL4.Structure_any)((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.get_obj(i).Obj).Clone().Obj);
if(((C_Ide_source.St_coord)coord.Obj).f_Y_line == X_Line) { 
result = true;
return result;
}

i = i +1;}
return result;

} finally { coord.Ref_dec_hard(); }
}

public virtual void M_Sort_bookmarks(){
int a=0; AL4.Ref_obj coord = C_Ide_source.St_coord.New(); //Hard
THIS.hard_link.Count = THIS.hard_link.Count + 2;
try {

try {
((C_Ide_source)THIS.hard_link.Obj).F_Sorted_b.Clear(); 
((C_Ide_source)THIS.hard_link.Obj).F_Bookmark_i.Clear(); 
int tv_compare_i;
int i;
tv_compare_i = 0; i = ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.Count - 1; 
i++;
a = tv_compare_i;while(a<i) { if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
AL4.AL4_object.Object_assign_hard(ref coord, ((AL4.Structure_any)((C_Ide_source)THIS.hard_link.Obj).F_Bookmark.get_obj(a).Obj).Clone().Obj);
if(((C_Ide_source.St_coord)coord.Obj).f_Y_line >= 0) { 
((C_Ide_source)THIS.hard_link.Obj.write).F_Sorted_b.Add(((AL4.Structure_any)coord.Obj).Clone()); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark_i.Add(a); 
}

a++;}
// Sorting uses the M_data_compare and M_data_swap overrides below, which work on these two
// parallel lists.
THIS.Do.M_Data_sort( ((C_Ide_source)THIS.hard_link.Obj).F_Sorted_b.Count ); 
} catch (OutOfMemoryException exc0) {
AL4.AL4_system.Any_exception(exc0);
if(AL4.AL4_system.Recursion_counter > 1) throw;
return;
}

} finally { THIS.hard_link.Ref_dec_hard(); coord.Ref_dec_hard(); }
}


/// <summary>
/// Orders entries by line, ascending: the result is negative when X_E1's bookmark lies above
/// X_E2's.
/// </summary>
public override int M_data_compare(int X_E1, int X_E2){

// The global recursion counter is checked and raised here, and the finally block lowers it again.
if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException(); }
AL4.AL4_system.Recursion_counter++;
int result = 0;

try {
result = ((C_Ide_source.St_coord)((C_Ide_source)THIS.hard_link.Obj).F_Sorted_b.get_obj(X_E1).Obj).f_Y_line - ((C_Ide_source.St_coord)((C_Ide_source)THIS.hard_link.Obj).F_Sorted_b.get_obj(X_E2).Obj).f_Y_line;
return result;
} catch (AL4.TooDeepRecursionException exc0) {
AL4.AL4_system.Any_exception(exc0);
if(AL4.AL4_system.Recursion_counter > 1) throw;
return 0;
} finally { AL4.AL4_system.Recursion_counter--; }

}

/// <summary>
/// Swaps entries in both F_Bookmark_i and F_Sorted_b so that each sorted bookmark keeps its
/// original slot index.
/// </summary>
public override void M_data_swap(int X_E1, int X_E2){

if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException(); }
AL4.AL4_system.Recursion_counter++;
int a=0; AL4.Ref_obj coord = C_Ide_source.St_coord.New(); //Hard
try {

try {
a = ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark_i.get_int(X_E1); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark_i.set_int( X_E1, ((C_Ide_source)THIS.hard_link.Obj).F_Bookmark_i.get_int(X_E2) ); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Bookmark_i.set_int( X_E2, a ); 
// A copy of X_E1 is taken before X_E1 is overwritten; it is then placed at X_E2 through
// Dismiss_structure.
AL4.AL4_object.Object_assign_hard(ref coord, ((AL4.Structure_any)((C_Ide_source)THIS.hard_link.Obj).F_Sorted_b.get_obj(X_E1).Obj).Clone().Obj); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Sorted_b.set_obj( X_E1, ((AL4.Structure_any)((C_Ide_source)THIS.hard_link.Obj).F_Sorted_b.get_obj(X_E2).Obj).Clone() ); 
((C_Ide_source)THIS.hard_link.Obj.write).F_Sorted_b.set_obj( X_E2, AL4.Structure_any.Dismiss_structure( ref coord ) ); 
} catch (AL4.TooDeepRecursionException exc0) {
AL4.AL4_system.Any_exception(exc0);
if(AL4.AL4_system.Recursion_counter > 1) throw;
return;
}

} finally { AL4.AL4_system.Recursion_counter--; coord.Ref_dec_hard(); }
}

/// <summary>
/// Returns the buffer's suggester, creating it on first use. The new suggester gets weak links back
/// to the IDE and to this source before CONSTRUCT runs.
/// </summary>
public virtual AL4.Ref_obj M_Suggesting(){
AL4.Ref_obj result = C_Suggester.NoneObj_C_Suggester.hard_link; //Hard
if(AL4.AL4_system.Is_none(((C_Ide_source)THIS.hard_link.Obj).F_suggesting)) { 
AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)THIS.hard_link.Obj.write).F_suggesting, C_Suggester.New().Obj); 
AL4.AL4_object.Object_assign_weak(ref ((C_Suggester)((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj.write).F_Ide_, ((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj); 
AL4.AL4_object.Object_assign_weak(ref ((C_Suggester)((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj.write).F_Source_, THIS.hard_link.Obj); 
((C_Suggester)((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj).Do.CONSTRUCT(); 
}
AL4.AL4_object.Object_assign_hard(ref result, ((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj);
return result;
}

/// <summary>
/// Asks the suggester for candidate words and inserts its chosen text as a selection. It then
/// refills the IDE word listbox with up to 100 candidates and selects the chosen one.
/// </summary>
public virtual void M_Suggest(){
AL4.DynAStr words = new AL4.DynAStr(); 
string s = ""; int i = 0; int j = 0; int k = 0; int m = 0; 
int tv_compare_i;
int tv_compare_j;
THIS.hard_link.Count = THIS.hard_link.Count + 2;
try {
// This is the same lazy creation as in M_Suggesting.
if(AL4.AL4_system.Is_none(((C_Ide_source)THIS.hard_link.Obj).F_suggesting)) { 
AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)THIS.hard_link.Obj.write).F_suggesting, C_Suggester.New().Obj); 
AL4.AL4_object.Object_assign_weak(ref ((C_Suggester)((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj.write).F_Ide_, ((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj); 
AL4.AL4_object.Object_assign_weak(ref ((C_Suggester)((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj.write).F_Source_, THIS.hard_link.Obj); 
((C_Suggester)((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj).Do.CONSTRUCT(); 
}
words.Delete_range( 0, Int32.MaxValue ); 
s = ((C_Suggester)((C_Ide_source)THIS.hard_link.Obj).F_suggesting.Obj).Do.M_Suggest(words); 
// With no candidates, nothing is inserted and the listbox is left untouched.
if(words.Count == 0) { 
return;
}

if(s != "") { 
THIS.Do.M_insert_as_selection(s); 
}
// F_Setting_suggest is true while the listbox is refilled, and the previous value is restored
// afterwards.
bool old = ((C_Ide_source)THIS.hard_link.Obj).F_Setting_suggest;
try {
((C_Ide_source)THIS.hard_link.Obj.write).F_Setting_suggest = true; 
((C_Listbox)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Words.Obj).Do.M_Clear(); 
tv_compare_i = 0; i = 99; 
i++;
// j runs from 0 to 99, so at most the first 100 words are considered.
j = tv_compare_i;while(j<i) { if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
if(j >= words.Count) { 
break;
}

bool blank = false;
tv_compare_j = words.get_str(j).Length; m = 0; 
while(m<tv_compare_j) { if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
// Words containing CR, LF, space or tab are left out of the listbox.
if(("\r\n \t").Contains( AL4.AL4_system.Single_symbol(words.get_str(j),m) ) ) { 
blank = true;
break;
}

m++;}
if(!blank) {
((C_Listbox)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Words.Obj).Do.M_Add_item(words.get_str(j)); 
// k records the position in words of the word equal to s. It stays 0 when none matches.
if(s == words.get_str(j)) { 
k = j; 
}
}
j++;}
((C_Listbox)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Words.Obj).Do.M_Select_item(k, true); 
} finally {
((C_Ide_source)THIS.hard_link.Obj.write).F_Setting_suggest = old;}
} finally { THIS.hard_link.Ref_dec_hard(); words.Clear(); }
}

/// <summary>
/// Asks the suggester with true first, and with false only when the first lookup returns an empty
/// string.
/// </summary>
public virtual string M_Get_function_declaration(string X_Name){
string result = ""; //Hard
THIS.hard_link.Count = THIS.hard_link.Count + 2;
try {
result =((C_Suggester)THIS.Do.M_Suggesting().Obj ).Do.M_Get_function_declaration ( X_Name, true );
if(result != "") { 
return result;
}

result =((C_Suggester)THIS.Do.M_Suggesting().Obj ).Do.M_Get_function_declaration ( X_Name, false );
return result;
} finally { THIS.hard_link.Ref_dec_hard(); }
}

/// <summary>
/// Builds a header string for the function around X_Line. It either collects text from X_Line
/// onward or gives a class-name placeholder ending in '?'.
/// </summary>
public virtual string M_Get_function_header(int X_Line){
string s = "";
bool before = false; int i = 0; bool fun = false; string name = ""; 
int tv_compare_i;
int tv_compare_j;
try {
s = C_String_functions.M_Trim( ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str( X_Line ) ); 
// before is set when the line opens with '{' or with one of the listed type words.
before = ("{").Equals( AL4.AL4_system.Single_symbol(s,0) ) || AL4.AL4_system.ArrayContains( new string[] { "BOOL", "BYTE", "INT", "INTEGER", "REAL", "STR", "STRING" }, C_Ide_source.M_Ident_starting(s) ); 
// The upward search runs only for the IDE's current source. It stops at a line ending with '.' or
// at a line that starts a function-like declaration.
if(before && object.ReferenceEquals( THIS.hard_link.Obj, ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj )) { 
tv_compare_i = X_Line - 1; tv_compare_j = 0; tv_compare_j--; i = tv_compare_i;
while(i>tv_compare_j){if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
s = C_String_functions.M_Trim( C_Ide_source.M_Remove_ending_comment( ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str( i ) ) ); 
if(("."+"").Equals( AL4.AL4_system.Single_symbol(s,(s.Length-1)) )) { 
break;
}

// The first-letter test against "FMOCDTS" filters lines cheaply before the keyword lookup; the
// letters are the initials of the listed keywords.
if(("FMOCDTS").Contains( AL4.AL4_system.Single_symbol(s,0) ) ) { 
if(AL4.AL4_system.ArrayContains( new string[] { "FUN", "FUNCTION", "METHOD", "OVERRIDE", "OPERATOR", "CONSTRUCT", "DESTRUCT", "TEST", "SCENARIO" }, C_Ide_source.M_Ident_starting(s) ) ) { 
fun = true; 
break;
}

}

i--;} }
// For another source, or when no function start was found above, the name begins as the main class
// name plus '?'. When before is set, the line is added in brackets as X_Line + 1, so index 41
// shows [42].
if(!object.ReferenceEquals( THIS.hard_link.Obj, ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj ) || (((before && !fun)))) { 
if((THIS.Do.M_Class_name() != "")) { 
name = C_Ide_source.M_main_class_name( THIS.Do.M_Class_name() ) ; 
if(before) { 
name = name + "[" + AL4.AL4_system.Str(X_Line + 1) + "]"; 
}
name = name + "?"; 
}
}
{tv_compare_i = X_Line; tv_compare_j = X_Line + 100; tv_compare_j++;   i=tv_compare_i;
// Collects up to 101 lines, from X_Line to X_Line + 100.
while(i<tv_compare_j){ if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
s = C_String_functions.M_Trim( C_Ide_source.M_Remove_ending_comment( ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str( i ) ) ); 
// A line starting with "--" ends the header without adding that line.
if(C_String_functions.M_Starting(s,"--")) { 
return name;
}

name = name + " " + s; 
// When before is set, only the first line is appended.
if(before) { 
return name;
}

// A ':' ends the scan. The collected text is cut at its last ':' and trimmed.
if(s.Contains( ":" )) { 
name = C_String_functions.M_Trim( AL4.AL4_system.Substring( name,0,C_String_functions.M_Find_last( name, ":" ) ) ); 
return name;
}

i++;}}

return name;
} catch (OutOfMemoryException exc0) {
AL4.AL4_system.Any_exception(exc0);
if(AL4.AL4_system.Recursion_counter > 1) throw;
return "";
}

}

/// <summary>
/// Completes the word at the cursor with the item selected in the word listbox. It inserts only the
/// part past what is already typed and clears the listbox when the item does not fit.
/// </summary>
public virtual void M_Another_word(){
string textlb = ""; string text = ""; int i = 0; string suffix = "";
THIS.hard_link.Count = THIS.hard_link.Count + 2;
try {
textlb = ((C_Listbox)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Words.Obj).Do.M_Get_item( ((C_Listbox)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Words.Obj).Do.M_Get_sel(),0 ); 
((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Delete_selection(THIS.hard_link, false); 
text = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str( ((C_Ide_source)THIS.hard_link.Obj).F_Y_pos ); 
if(!((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_In_paste_select) { 
int tv_compare_i;
int tv_compare_j;
// Outside paste-select mode, the loop walks left from the cursor to the first character that is
// not a letter, digit or underscore. The typed part after it becomes suffix.
tv_compare_i = ((C_Ide_source)THIS.hard_link.Obj).F_X_pos - 1; tv_compare_j = -1; tv_compare_j--; i = tv_compare_i;
while(i>tv_compare_j){if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation();}
if(!C_Ide_source.M_Is_letter_digit_underline( AL4.AL4_system.Single_symbol(text,i) )) { 
suffix = AL4.AL4_system.Substring( text,i+1,((C_Ide_source)THIS.hard_link.Obj).F_X_pos-1 ); 
break;
}

i--;} }
// The item must start with suffix, ignoring case. For example, typed "pri" with the item "Print"
// inserts "nt".
if(textlb.Length >= suffix.Length) { 
if((suffix == "") || (C_String_functions.M_Starting( C_String_functions.M_Upper(textlb), C_String_functions.M_Upper(suffix) ) )) { 
if(textlb.Length > suffix.Length) { 
THIS.Do.M_insert_as_selection( AL4.AL4_system.Substring( textlb,suffix.Length,textlb.Length-1 ) ); 
}
// In paste-select mode suffix stays empty, so the whole item is inserted and added to the paste
// history.
if(((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_In_paste_select) { 
((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Add_to_paste_history(textlb); 
}
((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Invalidate_current_line(); 
return;
}

}
((C_Listbox)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Words.Obj).Do.M_Clear(); 
} finally { THIS.hard_link.Ref_dec_hard(); }
}
}
} // -------------------- Methods_C_Ide_source class END
