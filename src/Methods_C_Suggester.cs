/*
 * Suggests identifier completions and finds function declaration headers for the text at the
 * cursor of an IDE source, working on one wrapped C_Suggester. M_Suggest fills a candidate list
 * from a recency history, an identifier dictionary scanned from the source text, keyword modifiers
 * after a ':', declarations of imported classes and system functions, then returns the part of a
 * candidate not yet typed. The dictionary is built once by M_collect_all_identifiers through
 * M_Add_to_dic, and after that M_check_still_present_id prunes at most one entry per M_Suggest
 * call. Declaration lookup chains M_Get_function_declaration, M_get_certain_function_decl,
 * M_alt_get_fun_decl and M_find_fun_in_imported. Several steps return early with whatever they
 * have once more than 300 ms have passed since F_time_start.
 */
using System;

namespace AL4_project {

/// <summary>
/// Every member reaches the wrapped C_Suggester through THIS, which casts This_obj, so This_obj
/// must hold a C_Suggester before any method runs.
/// </summary>
public class Methods_C_Suggester:
 AL4.Methods_AL4_object {

public C_Suggester
 THIS {
get { return (C_Suggester) This_obj; }
}

public Methods_C_Suggester(
 C_Suggester obj_this
) {
 This_obj= obj_this;
}

/// <summary>
/// Leaves This_obj unset, so THIS cannot be used until This_obj is assigned some other way.
/// </summary>
public Methods_C_Suggester() {
}

/// <summary>
/// Moves X_Id to the front of F_history, removing an earlier copy first so repeated selections do
/// not pile up. M_Suggest offers history entries in list order, so the latest selection is offered
/// first.
/// </summary>
public virtual void
M_Selected(string X_Id) {
// The count raised here is released by Ref_dec_hard in the finally block, so every exit path,
// including an exception, balances it.
THIS.hard_link.Count+= 2;
try {
 ((C_Suggester) THIS.hard_link.Obj).F_history.Remove(X_Id);
 ((C_Suggester) THIS.hard_link.Obj).F_history.Insert(0, X_Id);
} catch(OutOfMemoryException eAL4) {
 // Out-of-memory is reported to Any_exception and rethrown only when Recursion_counter is above 1.
 // Otherwise the method returns normally, or with an empty or false result where it has one.
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
} finally { THIS.hard_link.Ref_dec_hard(); }
}

/// <summary>
/// Returns the characters still to type after the identifier prefix that ends at the cursor, or ""
/// if there is nothing to add. The full candidate list is left in X_Possible for the caller,
/// history matches first, then dictionary, modifier, imported-class and system-function matches.
/// </summary>
public virtual string
M_Suggest(AL4.ArrayStr X_Possible) {
string S_ret= "";
int iAL4= 0;
int X_X_start= 0;
int X_X_end_pos= 0;
int X_X_start_pos= 0;
string X_Start= "";
string X_Str= "";
string X_Id= "";
int iAL4_1= 0;
string X_L_str= "";
bool X_ret= false;
AL4.DynAStr X_Import= new AL4.DynAStr();
string X_Class_name= "";
AL4.Ref_obj X_Box_class= C_Ide_source.NoneObj_C_Ide_source.hard_link;
AL4.Ref_obj X_Box_from= C_Ide_source.NoneObj_C_Ide_source.hard_link;
string X_Dec= "";
string S_ret_2= "";
THIS.hard_link.Count+= 2;
try {
 AL4.AL4_object.Object_assign_hard(ref ((C_Suggester) THIS.hard_link.Obj.write).F_time_start, C_Date_time.M_Now().Obj);
 // Cleared up front so each early return leaves an empty list rather than candidates from an
 // earlier call.
 X_Possible.Clear();
 // With an active selection, no suggestion is made.
 if (((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).Do.M_Has_selection()) {
  return S_ret;
 }
 // The whole text is scanned only on the first call. Later calls verify one dictionary entry each,
 // which keeps each keystroke cheap.
 if (!((C_Suggester) THIS.hard_link.Obj).F_collected_all) {
  THIS.Do.M_collect_all_identifiers();
 } else {
  THIS.Do.M_check_still_present_id();
 }
 X_Start= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str(((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos);
 X_X_start= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_X_pos;
 iAL4= X_X_start- 1;
 var S_loop_limit_1 = -1;
// Scans left from the character before the cursor down to index -1, one step past column 0, for
// the first non-identifier character. The prefix is the text after it. Example: in "  foo.ba" with
// the cursor at 8, positions 7 and 6 are letters and position 5 is '.', so X_X_start_pos is 5 and
// X_Id is Substring(6..7), "ba".
for (--S_loop_limit_1, X_X_end_pos= iAL4;
 X_X_end_pos > S_loop_limit_1;
 --X_X_end_pos)
{
 // The shared activity counter is decremented on every loop pass, and check_long_operation runs
 // whenever it falls below zero.
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
 if (!C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(X_Start, X_X_end_pos))) {
  X_X_start_pos= X_X_end_pos;
  X_Id= AL4.AL4_system.Substring(X_Start, X_X_end_pos + 1, X_X_start - 1);
  break;
 }
}
 iAL4= X_X_start_pos;
 var S_loop_limit_2 = 0;
--S_loop_limit_2;
// Starting at the delimiter found above, moves left over spaces and tabs so that X_X_start_pos
// lands on the first other character. This lets "obj.  " still count as a position after a dot.
for (X_X_end_pos= iAL4;
 X_X_end_pos > S_loop_limit_2;
 --X_X_end_pos)
{
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
 if (!(" \t").Contains(AL4.AL4_system.Single_symbol(X_Start, X_X_end_pos))) {
  X_X_start_pos= X_X_end_pos;
  break;
 }
}
 // An empty prefix proceeds only right after a '.', where any member is a valid candidate.
 // Otherwise there is nothing to complete.
 if (((""== X_Id) && (!(("."== AL4.AL4_system.Single_symbol(X_Start, X_X_start_pos)))))) {
  return S_ret;
 }
 iAL4= ((C_Suggester) THIS.hard_link.Obj).F_history.Count;
 for (iAL4_1= 0; iAL4_1 < iAL4; ++iAL4_1) {
  X_L_str= ((C_Suggester) THIS.hard_link.Obj).F_history.get_str(iAL4_1);
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
  // History entries that contain whitespace are skipped, and the others must start with the
  // prefix.
  if (!C_Suggester.M_has_spaces_tabs_newlines(X_L_str) && (X_L_str.Length >= X_Id.Length) && C_String_functions.M_Starting(X_L_str, X_Id)) {
   X_Possible.Add(X_L_str);
  }
 }
 iAL4= ((C_Suggester) THIS.hard_link.Obj).F_All_id.Count;
 for (iAL4_1= 0; iAL4_1 < iAL4; ++iAL4_1) {
  X_L_str= ((C_Suggester) THIS.hard_link.Obj).F_All_id.get_str(iAL4_1);
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
  // Dictionary entries must share the first character and the prefix, and must not already be
  // listed from history.
  if (((X_L_str.Length >= X_Id.Length) && ((AL4.AL4_system.Single_symbol(X_Id, 0)== AL4.AL4_system.Single_symbol(X_L_str, 0))) && C_String_functions.M_Starting(X_L_str, X_Id) && !(X_Possible.Contains(X_L_str)))) {
   X_Possible.Add(X_L_str);
  }
 }
 // Looks at the text from the cursor to the end of the line, left-trimmed. When it begins with
 // ':', the word being typed is a modifier, and the lines above decide which modifier set applies.
 if (C_String_functions.M_Starting(C_String_functions.M_TrimL(AL4.AL4_system.Substring(X_Start, X_X_start, X_Start.Length - 1)), ":")) {
  iAL4= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos;
  var S_loop_limit_3 = 0;
 --S_loop_limit_3;
 for (iAL4_1= iAL4;
  iAL4_1 > S_loop_limit_3;
  --iAL4_1)
 {
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
  X_Str= C_String_functions.M_TrimL(((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str(iAL4_1));
  // A line opening with '{' is taken as a variable context. Variable modifiers are offered and the
  // scan ends.
  if (("{"== AL4.AL4_system.Single_symbol(X_Str, 0))) {
   X_ret= THIS.Do.M_possible_var_modifier(X_Id, X_Possible);
   break;
  }
  // Function-like headers end the scan with function modifiers. FOR and IMPORT lines add their
  // sets but let the scan go on upward, so X_ret keeps the result of the last match.
  if (AL4.AL4_system.ArrayContains(new string[]{"FUN", "FUNCTION", "MODIFIER", "OVERRIDE", "OPERATOR"}, C_Ide_source.M_Starting_ident(X_Str))) {
   X_ret= THIS.Do.M_possible_fun_modifier(X_Id, X_Possible);
   break;
  } else if (("FOR"== C_Ide_source.M_Starting_ident(X_Str))) {
   X_ret= THIS.Do.M_possible_for_modifier(X_Id, X_Possible);
  } else if (("IMPORT"== C_Ide_source.M_Starting_ident(X_Str))) {
   X_ret= THIS.Do.M_possible_import_modifier(X_Id, X_Possible);
  } else if (!("".Equals(C_Ide_source.M_Starting_ident(X_Str)))) {
   break;
  }
 }
 }
 // Emptied before M_List_import fills it with the class names imported by the current source.
 X_Import.Delete_range(0, int.MaxValue);
 ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).Do.M_List_import(X_Import);
 iAL4= X_Import.Count;
 for (iAL4_1= 0; iAL4_1 < iAL4; ++iAL4_1) {
  X_Class_name= X_Import.get_str(iAL4_1);
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
  // Once modifiers were added, declarations from imported classes are not offered.
  if (X_ret) {
   break;
  }
  AL4.AL4_object.Object_assign_hard(ref X_Box_class, ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Want_mirror(X_Class_name).Obj);
  // With no mirror for the imported class, the open tabs are searched for a source whose class
  // name matches, and the first such source is used.
  if (AL4.AL4_system.Is_none(X_Box_class)) {
   var S_loop_limit_4 = ((C_Paint_tabs) ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).Do.M_Count() - 1;
   ++S_loop_limit_4;
   for (X_X_end_pos= 0; X_X_end_pos < S_loop_limit_4; ++X_X_end_pos)
   {
    if (--AL4.AL4_system.global_activity_counter < 0)
     AL4.AL4_system.check_long_operation();
    AL4.AL4_object.Object_assign_hard(ref X_Box_from, AL4.AL4_system.As_obj(((C_Paint_tabs) ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Data_.get_obj(X_X_end_pos), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
    if (C_Indexed_classes.M_Same_class_name(X_Class_name, ((C_Ide_source) X_Box_from.Obj).Do.M_Class_name())) {
     AL4.AL4_object.Object_assign_hard(ref X_Box_class, AL4.AL4_system.As_obj(((C_Paint_tabs) ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Data_.get_obj(X_X_end_pos), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
     break;
    }
   }
  }
  if (!AL4.AL4_system.Is_none(X_Box_class)) {
   ((C_Ide_source) X_Box_class.Obj).Do.M_List_decl(X_Id, X_Possible);
  }
 }
 ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).Do.M_List_system_fun(X_Id, X_Possible);
 // X_Dec is the first candidate, which comes from history when there is one.
 X_Dec= X_Possible.get_str(0);
 // A single candidate identical to the prefix means the word is already complete, so the list is
 // emptied and nothing is returned.
 if ((X_Possible.Count== 1) && X_Id.Equals(X_Dec)) {
  X_Possible.Clear();
  S_ret= "";
  return S_ret;
 }
 // A case-insensitive prefix match returns the tail after the prefix length. Example: X_Id "ba"
 // and X_Dec "bar" give Substring("bar", 2, 2), "r".
 if (C_String_functions.M_Starting(C_String_functions.M_Lower(X_Dec), C_String_functions.M_Lower(X_Id))) {
  S_ret= AL4.AL4_system.Substring(X_Dec, X_Id.Length, X_Dec.Length - 1);
  return S_ret;
 }
 iAL4= X_Possible.Count;
 // Otherwise the first candidate that has characters beyond the prefix length supplies the tail.
 for (iAL4_1= 0; iAL4_1 < iAL4; ++iAL4_1) {
  S_ret_2= X_Possible.get_str(iAL4_1);
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
  S_ret= AL4.AL4_system.Substring(S_ret_2, X_Id.Length, S_ret_2.Length - 1);
  if (!(""== S_ret)) {
   return S_ret;
  }
 }
 return S_ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return "";
} finally {
 // Releases the call's hold on this object and the two boxes, and empties the import list.
 THIS.hard_link.Ref_dec_hard();
 X_Import.Clear();
 X_Box_class.Ref_dec_hard();
 X_Box_from.Ref_dec_hard();
}
}

/** returns true if added
*/
public virtual bool
M_possible_var_modifier(
 string X_Start
, AL4.ArrayStr X_Possible
) {
string X_Mod= "";
bool S_ret= false;
try {
// The modifier list is filled once, on first use, and kept in F_Var_mod. The same pattern is used
// for the function, FOR and IMPORT sets below.
if (((C_Suggester) THIS.hard_link.Obj).F_Var_mod.Count== 0) {
      ((C_Suggester) THIS.hard_link.Obj.write).F_Var_mod.Add("INIT");
      ((C_Suggester) THIS.hard_link.Obj.write).F_Var_mod.Add("TRAP");
      ((C_Suggester) THIS.hard_link.Obj.write).F_Var_mod.Add("CLAMP");
      ((C_Suggester) THIS.hard_link.Obj.write).F_Var_mod.Add("DEBUG");
      ((C_Suggester) THIS.hard_link.Obj.write).F_Var_mod.Add("DEPRECATED");
      ((C_Suggester) THIS.hard_link.Obj.write).F_Var_mod.Add("ABANDONED");
}
var S_loop_limit_5 = ((C_Suggester) THIS.hard_link.Obj).F_Var_mod.Count;
for (var i= 0;
 i < S_loop_limit_5;
 ++i)
{
 X_Mod= ((C_Suggester) THIS.hard_link.Obj).F_Var_mod.get_str(i);
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
 // The prefix is upper-cased before the test, so "de" matches "DEBUG" and "DEPRECATED". Entries
 // already in X_Possible are not added again and do not count toward the true result.
 if (C_String_functions.M_Starting(X_Mod, C_String_functions.M_Upper(X_Start)) && !X_Possible.Contains(X_Mod)) {
  X_Possible.Add(X_Mod);
  S_ret= true;
 }
}
return S_ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return false;
}
}

/// <summary>
/// Returns true if it added at least one function modifier that starts with the upper-cased
/// X_Start. Like the other modifier methods, it does not change the hard-link count.
/// </summary>
public virtual bool
M_possible_fun_modifier(
 string X_Start
, AL4.ArrayStr X_Possible
) {
string X_Mod= "";
bool S_ret= false;
try {
if (((C_Suggester) THIS.hard_link.Obj).F_Fun_mod.Count== 0) {
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("RECURSIVE");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("NEW");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("NATIVE");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("STATIC");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("REPLACE");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("DEPRECATED");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("ABANDONED");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("CALLBACK");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("HANDLER");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("UNCOOKED");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("PUBLIC");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("PUSH");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("POP");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("STORE");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("FOREGET");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("WAIT");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("SETTER");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("OPERATORS");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("TRAP");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("INLINE");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("DEBUG");
((C_Suggester) THIS.hard_link.Obj.write).F_Fun_mod.Add("UNSUPORTED");
}
var S_loop_limit_6 = ((C_Suggester) THIS.hard_link.Obj).F_Fun_mod.Count;
for (var i= 0;
 i < S_loop_limit_6;
 ++i)
{
 X_Mod= ((C_Suggester) THIS.hard_link.Obj).F_Fun_mod.get_str(i);
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
 if (C_String_functions.M_Starting(X_Mod, C_String_functions.M_Upper(X_Start)) && !X_Possible.Contains(X_Mod)) {
  X_Possible.Add(X_Mod);
  S_ret= true;
 }
}
return S_ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return false;
}
}

/// <summary>
/// Offers the FOR modifier set, which here holds only "UNROLL", and returns true if it was added.
/// </summary>
public virtual bool
M_possible_for_modifier(
 string X_Start
, AL4.ArrayStr X_Possible
) {
string X_Mod= "";
bool S_ret= false;
try {
if (((C_Suggester) THIS.hard_link.Obj).F_For_mod.Count== 0) {
((C_Suggester) THIS.hard_link.Obj.write).F_For_mod.Add("UNROLL");
}
var S_loop_limit_7 = ((C_Suggester) THIS.hard_link.Obj).F_For_mod.Count;
for (var i= 0;
 i < S_loop_limit_7;
 ++i)
{
 X_Mod= ((C_Suggester) THIS.hard_link.Obj).F_For_mod.get_str(i);
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
 if (C_String_functions.M_Starting(X_Mod, C_String_functions.M_Upper(X_Start)) && !X_Possible.Contains(X_Mod)) {
  X_Possible.Add(X_Mod);
  S_ret= true;
 }
}
return S_ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return false;
}
}

/// <summary>
/// Returns true if any IMPORT modifier starting with the upper-cased X_Start was newly added to
/// X_Possible.
/// </summary>
public virtual bool
M_possible_import_modifier(
 string X_Start
, AL4.ArrayStr X_Possible
) {
string X_Mod= "";
bool S_ret= false;
try {
if (((C_Suggester) THIS.hard_link.Obj).F_Import_mod.Count== 0) {
((C_Suggester) THIS.hard_link.Obj.write).F_Import_mod.Add("ANYWAY");
((C_Suggester) THIS.hard_link.Obj.write).F_Import_mod.Add("DEBUG");
((C_Suggester) THIS.hard_link.Obj.write).F_Import_mod.Add("TEST");
((C_Suggester) THIS.hard_link.Obj.write).F_Import_mod.Add("FRIENDS");
}
var S_loop_limit_8 = ((C_Suggester) THIS.hard_link.Obj).F_Import_mod.Count;
for (var i= 0;
 i < S_loop_limit_8;
 ++i)
{
 X_Mod= ((C_Suggester) THIS.hard_link.Obj).F_Import_mod.get_str(i);
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
 if (C_String_functions.M_Starting(X_Mod, C_String_functions.M_Upper(X_Start)) && !X_Possible.Contains(X_Mod)) {
  X_Possible.Add(X_Mod);
  S_ret= true;
 }
}
return S_ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return false;
}
}

/// <summary>
/// Returns a declaration header for X_Name. When that name gives nothing, or is empty, it works out
/// from the cursor context which call the cursor is inside. It then appends the header of a
/// matching built-in member on a new line if X_First is one of the listed names.
/// </summary>
public virtual string
M_Get_function_declaration(
 string X_Name
, bool X_Fun
) {
string X_Str= "";
string X_Forw= "";
int iAL4= 0;
int X_X= 0;
string X_S= "";
int iAL4_1= 0;
AL4.Ref_obj X_Now= C_Date_time.St_date_time.New();
string X_First= "";
string X_Part= "";
AL4.Ref_obj X_Box= C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link;
int iAL4_2= 0;
string X_Fun_dec= "";
string X_Ret= "";
THIS.hard_link.Count+= 2;
try {
 // A named lookup comes first. The context search below runs only when it found nothing.
 if ((""!= X_Name)) {
  X_Ret= THIS.Do.M_get_certain_function_decl(X_Name, X_Fun);
 }
 if (("".Equals(X_Ret))) {
  // Restarts the 300 ms budget that the loop below checks.
  AL4.AL4_object.Object_assign_hard(ref ((C_Suggester) THIS.hard_link.Obj.write).F_time_start, C_Date_time.M_Now().Obj);
  X_Str= C_String_functions.M_TrimR(((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str(((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos));
  // X_Forw starts as the line up to the cursor, right-trimmed. The loop then adds the rest of the
  // identifier under the cursor, so the whole word is looked up.
  X_Forw= C_String_functions.M_TrimR(AL4.AL4_system.Substring(X_Str, 0, ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_X_pos - 1));
  iAL4= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_X_pos;
  X_X= X_Str.Length- 1;
  ++X_X;
  for (var iAL4_3 = iAL4; iAL4_3 < X_X; ++iAL4_3)
  {
   if (--AL4.AL4_system.global_activity_counter < 0)
    AL4.AL4_system.check_long_operation();
   if (!(C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(X_Str, iAL4_3)))) {
    break;
   }
   X_Forw= X_Forw + (AL4.AL4_system.Single_symbol(X_Str, iAL4_3));
  }
  iAL4= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos;
  iAL4_1= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos - 10;
  --iAL4_1;
  // Walks back over at most the 10 lines above the cursor line (iAL4_3 - 1 reads the previous
  // line). It prepends lines so that a call split over several lines can be read as one text.
  for (var iAL4_3 = iAL4; iAL4_3 > iAL4_1; --iAL4_3)
  {
   if (--AL4.AL4_system.global_activity_counter < 0)
    AL4.AL4_system.check_long_operation();
   X_S= C_String_functions.M_TrimR(((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str(iAL4_3 - 1));
   // Stops at a blank line, or when X_Forw does not begin with an identifier character and the
   // previous line does not end with '(' or ','.
   if (("".Equals(X_S)) || (!(C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(X_Forw, 0))) && !(("(,").Contains(AL4.AL4_system.Single_symbol(X_S, X_S.Length- 1))))) {
    break;
   }
   // A line is prepended if X_Forw starts with a quote, or if the line ends with ',', '(' or '['.
   // It is also prepended when three things all hold: the line does not end with '.', ';' or '?',
   // X_Forw does not start with '<' or '{', and X_Forw does not start with a letter. After a
   // prepended line that contains '(', the enclosing call is present and the scan stops.
   if ("\"".Equals(AL4.AL4_system.Single_symbol(X_Forw, 0)) || (",([").Contains(AL4.AL4_system.Single_symbol(X_S, X_S.Length- 1)) || !((".;?").Contains(AL4.AL4_system.Single_symbol(X_S, X_S.Length- 1))) && !(("<{").Contains(AL4.AL4_system.Single_symbol(X_Forw, 0))) && !(C_Ide_source.M_Is_letter(AL4.AL4_system.Single_symbol(X_Forw, 0)))) {
    X_Forw= X_S+ " "+ X_Forw;
    if ((X_S.Contains("("))) {
     break;
    }
   }
  }
  iAL4= X_Forw.Length;
  var S_loop_limit_9 = 0;
 --S_loop_limit_9;
 // Walks outward through nested calls. Example: for "foo(a, bar(x", "x" is tried first. The text
 // is then cut before the last '(' to "foo(a, bar", and "bar" is tried. This repeats until a
 // lookup succeeds or no '(' is left.
 for (iAL4_2= iAL4;
  iAL4_2 > S_loop_limit_9;
  --iAL4_2)
 {
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
AL4.AL4_object.Object_assign_hard(ref X_Now, C_Date_time.M_Now().Obj);
  // Returns X_Ret as found so far once the budget is spent. Each M_get_certain_function_decl call
  // restarts F_time_start, so the 300 ms count from the latest lookup.
  if (C_Date_time.M_Milliseconds_diff(X_Now, ((C_Suggester) THIS.hard_link.Obj).F_time_start) > 300d) {
   return X_Ret;
  }
  if (C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(X_Forw, X_Forw.Length- 1))) {
   X_First= C_Suggester.M_last_id(X_Forw);
   X_Part= C_String_functions.M_TrimR(AL4.AL4_system.Substring(X_Forw, 0, X_Forw.Length- 1- X_First.Length));
   // An identifier preceded by '|' or '\' ends the search with the current result.
   if (("|\\").Contains(AL4.AL4_system.Single_symbol(X_Part, X_Part.Length- 1))) {
    return X_Ret;
   }
   X_Ret= THIS.Do.M_get_certain_function_decl(X_First, X_Fun);
   if (!(""== X_Ret)) {
    break;
   }
  }
  if (!(X_Forw.Contains("("))) {
   break;
  } else {
X_Forw= AL4.AL4_system.Substring(X_Forw, 0, C_String_functions.M_Find_last(X_Forw, "(") - 1);
  }
 }
 } else {
// The named lookup already succeeded, so the built-in check below uses X_Name.
X_First= X_Name;
}
  if (AL4.AL4_system.ArrayContains(new string[]{"Index", "Len", "Count", "Name", "Find", "Insert", "Delete", "Allocate", "Remove", "Clear", "Swap", "Str", "Int", "Hex", "First", "Last", "Prev", "Next", "ShiftL", "ShiftR", "RotateL", "RotateR", "Clone", "Dismiss", "INDEX", "LEN", "COUNT", "NAME", "FIND", "INSERT", "DELETE", "ALLOCATE", "REMOVE", "CLEAR", "SWAP", "STR", "INT", "HEX", "FIRST", "LAST", "PREV", "NEXT", "SHIFTL", "SHIFTR", "ROTATEL", "ROTATER", "CLONE", "DISMISS"}, X_First)) {
   AL4.AL4_object.Object_assign_hard(ref X_Box, ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).F_Embedded.Obj);
   // Searches the IDE's embedded class index. A negative index means no declaration, and X_Ret is
   // returned unchanged.
   iAL4= ((C_Indexed_classes) X_Box.Obj).Do.M_Find_declaration(X_First, true, 1000);
   if (iAL4< 0) {
    return X_Ret;
   }
   X_Fun_dec= ((C_Indexed_classes) X_Box.Obj).Do.M_Get_function_header(iAL4);
   if ((X_Fun_dec.Contains(":"))) {
    // Keeps only the text before the last ':'. For example, "f(a):int" becomes "f(a)".
    X_Fun_dec= AL4.AL4_system.Substring(X_Fun_dec, 0, C_String_functions.M_Find_last(X_Fun_dec, ":") - 1);
   }
   X_Ret= C_String_functions.M_Trim(""+ X_Ret+'\r'+'\n'+X_Fun_dec);
  }
 return X_Ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return "";
} finally {
 THIS.hard_link.Ref_dec_hard();
 X_Now.Ref_dec_hard();
 X_Box.Ref_dec_hard();
}
}

/// <summary>
/// Looks up X_Name first in the current source's class, using its mirror unless the live source is
/// newer, then falls back to M_alt_get_fun_decl. It returns "" at once when the cursor line is a
/// "//" comment.
/// </summary>
public virtual string
M_get_certain_function_decl(
 string X_Name
, bool X_Fun
) {
string X_Class_name= "";
AL4.Ref_obj X_Box= C_Ide_source.NoneObj_C_Ide_source.hard_link;
int X_Idx= 0;
string X_Ret= "";
THIS.hard_link.Count+= 2;
try {
 // Restarts the 300 ms budget used by M_alt_get_fun_decl and M_find_fun_in_imported.
 AL4.AL4_object.Object_assign_hard(ref ((C_Suggester) THIS.hard_link.Obj.write).F_time_start, C_Date_time.M_Now().Obj);
 if (C_String_functions.M_Starting(C_String_functions.M_Trim(((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str(((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Y_pos)), "//")) {
  return X_Ret;
 }
 if ((""!= X_Name)) {
  X_Class_name= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).Do.M_Class_name();
  if ((""!= X_Class_name)) {
   AL4.AL4_object.Object_assign_hard(ref X_Box, ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Want_mirror(X_Class_name).Obj);
  }
  // The mirror is replaced by the live source when no mirror exists, or when the mirror's
  // F_Date_time compares earlier than the source's.
  if (AL4.AL4_system.Is_none(X_Box) || (C_Date_time.M_Compare(((C_Ide_source) X_Box.Obj).F_Date_time, ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Date_time) < 0)) {
   AL4.AL4_object.Object_assign_hard(ref X_Box, ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj);
  }
  X_Idx= ((C_Ide_source) X_Box.Obj).Do.M_Find_declaration(X_Name, true, 300);
  // Only an index above 0 counts as found. The header is trimmed and cut before its last ':'.
  if (X_Idx> 0) {
   X_Ret= C_String_functions.M_Trim(((C_Ide_source) X_Box.Obj).Do.M_Get_function_header(X_Idx));
   if ((X_Ret.Contains(":"))) {
    X_Ret= AL4.AL4_system.Substring(X_Ret, 0, C_String_functions.M_Find_last(X_Ret, ":") - 1);
   }
   return X_Ret;
  }
 }
 X_Ret= THIS.Do.M_alt_get_fun_decl(X_Fun, X_Name);
 return X_Ret;
} finally {
 THIS.hard_link.Ref_dec_hard();
 X_Box.Ref_dec_hard();
}
}

/// <summary>
/// Searches the current class for X_Name using X_Fun, then the imported classes. A local header
/// without "::" is returned directly, while one with "::" is kept and extended with imported
/// results.
/// </summary>
public virtual string
M_alt_get_fun_decl(
 bool X_Fun
, string X_Name
) {
AL4.Ref_obj X_Now= C_Date_time.St_date_time.New();
string X_Id= "";
string X_Class_name= "";
AL4.Ref_obj X_Box= C_Ide_source.NoneObj_C_Ide_source.hard_link;
int X_Idx= 0;
AL4.Ref_obj X_Now_1= C_Date_time.St_date_time.New();
string X_Ret= "";
THIS.hard_link.Count+= 2;
try {
 // An empty name has no declaration to find.
 if ((""== X_Name)) {
  return X_Ret;
 }
 X_Id= X_Name;
 AL4.AL4_object.Object_assign_hard(ref X_Now, C_Date_time.M_Now().Obj);
 if (C_Date_time.M_Milliseconds_diff(X_Now, ((C_Suggester) THIS.hard_link.Obj).F_time_start) > 300d) {
  return X_Ret;
 }
 X_Class_name= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).Do.M_Class_name();
 if ((""!= X_Class_name)) {
  AL4.AL4_object.Object_assign_hard(ref X_Box, ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Want_mirror(X_Class_name).Obj);
 }
 if (AL4.AL4_system.Is_none(X_Box) || (C_Date_time.M_Compare(((C_Ide_source) X_Box.Obj).F_Date_time, ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Date_time) < 0)) {
  AL4.AL4_object.Object_assign_hard(ref X_Box, ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj);
 }
 X_Idx= ((C_Ide_source) X_Box.Obj).Do.M_Find_declaration(X_Id, X_Fun, 100);
 if (X_Idx> 0) {
  X_Ret= ((C_Ide_source) X_Box.Obj).Do.M_Get_function_header(X_Idx);
  // A header with "::" is cut at its last ':' and the search continues into imports. X_Ret then
  // becomes the first line of the combined result.
  if (!(X_Ret.Contains("::"))) {
   if ((X_Ret.Contains(":"))) {
    X_Ret= AL4.AL4_system.Substring(X_Ret, 0, C_String_functions.M_Find_last(X_Ret, ":") - 1);
   }
   return X_Ret;
  } else if ((X_Ret.Contains(":"))) {
   X_Ret= AL4.AL4_system.Substring(X_Ret, 0, C_String_functions.M_Find_last(X_Ret, ":") - 1);
  }
 }
 AL4.AL4_object.Object_assign_hard(ref X_Now_1, C_Date_time.M_Now().Obj);
 if (C_Date_time.M_Milliseconds_diff(X_Now_1, ((C_Suggester) THIS.hard_link.Obj).F_time_start) > 300d) {
  return X_Ret;
 }
// Asks the imported search to skip its first "::" header only when nothing was found locally. The
// joined text is trimmed so that an empty part leaves no stray line break.
X_Ret= X_Ret+ '\r'+ '\n'+ THIS.Do.M_find_fun_in_imported(((C_Suggester) THIS.hard_link.Obj).F_Source_, X_Id, X_Fun, ("".Equals(X_Ret)));
 X_Ret= C_String_functions.M_Trim(X_Ret);
 return X_Ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return "";
} finally {
 THIS.hard_link.Ref_dec_hard();
 X_Now.Ref_dec_hard();
 X_Box.Ref_dec_hard();
 X_Now_1.Ref_dec_hard();
}
}

/// <summary>
/// Goes through the classes imported by X_From_class in order and returns the first usable
/// declaration header of X_Id. With X_Only_1st set, the first header found that contains "::" is
/// passed over and the search goes on.
/// </summary>
public virtual string
M_find_fun_in_imported(
 AL4.Ref_obj X_From_class
, string X_Id
, bool X_Fun
, bool X_Only_1st
) {
AL4.DynAStr X_Import= new AL4.DynAStr();
bool X_Only_first_fun= false;
string X_Class_name= "";
AL4.Ref_obj X_Now= C_Date_time.St_date_time.New();
AL4.Ref_obj X_Box= C_Ide_source.NoneObj_C_Ide_source.hard_link;
AL4.Ref_obj X_Box_from= C_Ide_source.NoneObj_C_Ide_source.hard_link;
int X_X_pos= 0;
AL4.Ref_obj X_Now_1= C_Date_time.St_date_time.New();
AL4.Ref_obj X_Box_from_2= C_Ide_source.NoneObj_C_Ide_source.hard_link;
int X_X_pos_2= 0;
string X_Ret= "";
THIS.hard_link.Count+= 2;
try {
 X_Import.Delete_range(0, int.MaxValue);
 ((C_Ide_source) X_From_class.Obj).Do.M_List_import(X_Import);
 // Kept in a local copy because it is cleared after the first "::" header has been skipped.
 X_Only_first_fun= X_Only_1st;
 var S_loop_limit_11 = X_Import.Count;
for (var i= 0;
 i < S_loop_limit_11;
 ++i)
{
 X_Class_name= X_Import.get_str(i);
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
AL4.AL4_object.Object_assign_hard(ref X_Now, C_Date_time.M_Now().Obj);
 if (C_Date_time.M_Milliseconds_diff(X_Now, ((C_Suggester) THIS.hard_link.Obj).F_time_start) > 300d) {
  return X_Ret;
 }
 AL4.AL4_object.Object_assign_hard(ref X_Box, ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Want_mirror(X_Class_name).Obj);
 // Reset for each import so that a tab match from the previous class is not reused.
 AL4.AL4_object.Object_assign_hard(ref X_Box_from, C_Ide_source.NoneObj_C_Ide_source.hard_link.Obj);
 X_X_pos= 0;
 var S_loop_limit_12 = ((C_Paint_tabs) ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Tabs.Count- 1;
++S_loop_limit_12;
 for (var iAL4_1 = X_X_pos; iAL4_1 < S_loop_limit_12; ++iAL4_1)
 {
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
  AL4.AL4_object.Object_assign_hard(ref X_Now_1, C_Date_time.M_Now().Obj);
  if (C_Date_time.M_Milliseconds_diff(X_Now_1, ((C_Suggester) THIS.hard_link.Obj).F_time_start) > 300d) {
   return X_Ret;
  }
  AL4.AL4_object.Object_assign_hard(ref X_Box_from_2, AL4.AL4_system.As_obj(((C_Paint_tabs) ((C_Ide_al4) ((C_Suggester) THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Data_.get_obj(iAL4_1), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
  // The suggester's own source is excluded, and the first other open source with the same class
  // name is taken.
  if (
   (
    (object) X_Box_from_2.Obj != (object) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj)
    && C_Indexed_classes.M_Same_class_name(X_Class_name, ((C_Ide_source) X_Box_from_2.Obj).Do.M_Class_name())
  ) {
   AL4.AL4_object.Object_assign_hard(ref X_Box_from, X_Box_from_2.Obj);
   break;
  }
 }
 // The tab source replaces the mirror when no mirror exists, or when the mirror's F_Date_time
 // compares earlier than the tab's.
 if (AL4.AL4_system.Is_none(X_Box) || (!(AL4.AL4_system.Is_none(X_Box_from)) && C_Date_time.M_Compare(((C_Ide_source) X_Box.Obj).F_Date_time, ((C_Ide_source) X_Box_from.Obj).F_Date_time) < 0)) {
  AL4.AL4_object.Object_assign_hard(ref X_Box, X_Box_from.Obj);
 }
 if (!(AL4.AL4_system.Is_none(X_Box))) {
   X_X_pos_2= ((C_Ide_source) X_Box.Obj).Do.M_Find_declaration(X_Id, X_Fun, 200);
   if (X_X_pos_2> 0) {
    X_Ret= X_Ret+'\r'+'\n'+ ((C_Ide_source) X_Box.Obj).Do.M_Get_function_header(X_X_pos_2);
    // The first "::" header, when skipping is requested, only clears the flag. Any other header is
    // left-trimmed, cut before its last "::" and then before its last ':', and returned.
    if ((X_Only_first_fun) && (X_Ret.Contains("::"))) {
     X_Only_first_fun= false;
    } else {
     X_Ret= C_String_functions.M_TrimL(X_Ret);
     if ((X_Ret.Contains("::"))) {
      X_Ret= AL4.AL4_system.Substring(X_Ret, 0, C_String_functions.M_Find_last(X_Ret, "::") - 1);
     }
     if ((X_Ret.Contains(":"))) {
      X_Ret= AL4.AL4_system.Substring(X_Ret, 0, C_String_functions.M_Find_last(X_Ret, ":") - 1);
     }
     return X_Ret;
    }
   }
   // Runs for every import that resolved to a source, found or not. It cuts the text gathered so
   // far before its last "::" and then before its last ':'.
   if ((X_Ret.Contains("::"))) {
    X_Ret= AL4.AL4_system.Substring(X_Ret, 0, C_String_functions.M_Find_last(X_Ret, "::") - 1);
   }
   if ((X_Ret.Contains(":"))) {
    X_Ret= AL4.AL4_system.Substring(X_Ret, 0, C_String_functions.M_Find_last(X_Ret, ":") - 1);
   }
  }
 }
X_Ret= C_String_functions.M_Trim(X_Ret);
 return X_Ret;
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
 return "";
} finally {
 THIS.hard_link.Ref_dec_hard();
 X_Import.Clear();
 X_Now.Ref_dec_hard();
 X_Box.Ref_dec_hard();
 X_Box_from.Ref_dec_hard();
 X_Now_1.Ref_dec_hard();
 X_Box_from_2.Ref_dec_hard();
}
}

/// <summary>
/// Rebuilds F_All_id from every line of the source and sorts it, marking the dictionary as
/// collected so that M_Suggest switches to incremental checks.
/// </summary>
public virtual void
M_collect_all_identifiers() {
System.Collections.Generic.List<AL4.ArrayAny> X_Temps= AL4.ArrayAny.allocate_list_temps();
string X_S= "";
THIS.hard_link.Count+= 2;
try {
 ((C_Suggester) THIS.hard_link.Obj).F_All_id.Clear();
((C_Suggester) THIS.hard_link.Obj.write).F_collected_all= true;
// The previous F_dont_remove_last_added is saved and restored in the inner finally. While the flag
// is set, M_Add_to_dic keeps every identifier it adds during the full scan.
bool X_Dont_remove_last_added= ((C_Suggester) THIS.hard_link.Obj).F_dont_remove_last_added;
try {
 ((C_Suggester) THIS.hard_link.Obj.write).F_dont_remove_last_added= true;
 var S_loop_limit_13 = ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.Count;
for (var i= 0;
 i < S_loop_limit_13;
 ++i)
{
 X_S= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str(i);
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
 THIS.Do.M_Add_to_dic(X_S);
}
 // Sorts the whole F_All_id range in place through a FixAStr view, using temporary lists that the
 // outer finally releases.
 C_Sorting.M_Sort_str(AL4.FixAStr.new_FixAStr(X_Temps, ((C_Suggester) THIS.hard_link.Obj).F_All_id, 0, ((C_Suggester) THIS.hard_link.Obj).F_All_id.Count- 1));
}
 finally {
((C_Suggester) THIS.hard_link.Obj.write).F_dont_remove_last_added= X_Dont_remove_last_added;
}
} finally {
 THIS.hard_link.Ref_dec_hard();
 AL4.ArrayAny.release_temp_lists(X_Temps);
}
}

/// <summary>
/// Adds each run of letters, digits and underscores in X_S to F_All_id when it is new. When pruning
/// is enabled, it drops the previous entry if the newest one extends it by exactly one character.
/// </summary>
public virtual void
M_Add_to_dic(
 string X_S
) {
int X_Start= 0;
string X_Prev_added= "";
int iAL4= 0;
int X_I_pos= 0;
string X_ID= "";
THIS.hard_link.Count+= 2;
try {
 X_Start= -1;
 // Remembers F_last_added from before this call, for the pruning test at the end.
 X_Prev_added= ((C_Suggester) THIS.hard_link.Obj).F_last_added;
 iAL4= 0;
 var S_loop_limit_14 = X_S.Length;
++S_loop_limit_14;
 // Also tests the index X_S.Length, one past the last character, and that is what closes an
 // identifier that runs to the end of the line.
 for (X_I_pos= iAL4;
  X_I_pos < S_loop_limit_14;
  ++X_I_pos)
 {
  if (--AL4.AL4_system.global_activity_counter < 0)
   AL4.AL4_system.check_long_operation();
  if (C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(X_S, X_I_pos))) {
   if (X_Start< 0) {
    X_Start= X_I_pos;
   }
  } else if (X_Start>= 0) {
            X_ID= AL4.AL4_system.Substring(X_S, X_Start, X_I_pos - 1);
    // Only new identifiers update F_last_added, so a line with no new words leaves it unchanged
    // and nothing is pruned.
    if (!(((C_Suggester) THIS.hard_link.Obj).F_All_id.Contains(X_ID))) {
     ((C_Suggester) THIS.hard_link.Obj.write).F_last_added= X_ID;
     ((C_Suggester) THIS.hard_link.Obj.write).F_All_id.Add(X_ID);
    }
    X_Start= -1;
   }
 }
 // During a full collection every identifier is kept.
 if (((C_Suggester) THIS.hard_link.Obj).F_dont_remove_last_added) {
  return;
 }
 if ((X_Prev_added== ((C_Suggester) THIS.hard_link.Obj).F_last_added)) {
  return;
 }
 // Compares F_last_added without its final character against the previous entry. Example: with the
 // previous entry "coun" and the new one "count", the first four characters match, so the partial
 // word "coun" is removed.
 if (AL4.AL4_system.CompareSubstrWithStr(((C_Suggester) THIS.hard_link.Obj).F_last_added, 0, ((C_Suggester) THIS.hard_link.Obj).F_last_added.Length- 1- 1, X_Prev_added)== 0) {
  ((C_Suggester) THIS.hard_link.Obj).F_All_id.Remove(X_Prev_added);
 }
} catch(OutOfMemoryException eAL4) {
 AL4.AL4_system.Any_exception(eAL4);
 if (AL4.AL4_system.Recursion_counter > 1) {
  throw;
 }
} finally {
 THIS.hard_link.Ref_dec_hard();
}
}

/// <summary>
/// Checks one F_All_id entry per call, at F_last_checked_id, against the source text and deletes it
/// if no line contains it as a substring. Otherwise it moves on to the next entry, wrapping to 0.
/// </summary>
public virtual void
M_check_still_present_id() {
string X_Src= "";
bool S_ret= false;
THIS.hard_link.Count+= 2;
try {
 // When the index is already at or past Count, no line is searched and the index just advances and
 // wraps.
 if (((C_Suggester) THIS.hard_link.Obj).F_last_checked_id< ((C_Suggester) THIS.hard_link.Obj).F_All_id.Count) {
  var S_loop_limit_15 = ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.Count;
for (var i= 0;
 i < S_loop_limit_15;
 ++i)
{
 X_Src= ((C_Ide_source) ((C_Suggester) THIS.hard_link.Obj).F_Source_.Obj).F_Text.get_str(i);
 if (--AL4.AL4_system.global_activity_counter < 0)
  AL4.AL4_system.check_long_operation();
  if (X_Src.Contains(((C_Suggester) THIS.hard_link.Obj).F_All_id.get_str(((C_Suggester) THIS.hard_link.Obj).F_last_checked_id))) {
   S_ret= true;
   break;
  }
 }
  // After a deletion the index is not advanced, because the next entry has shifted into the same
  // slot.
  if (!(S_ret)) {
   ((C_Suggester) THIS.hard_link.Obj).F_All_id.Delete(((C_Suggester) THIS.hard_link.Obj).F_last_checked_id);
   return;
  }
 }
((C_Suggester) THIS.hard_link.Obj.write).F_last_checked_id= ((C_Suggester) THIS.hard_link.Obj).F_last_checked_id+ 1;
 // Wraps to the start. For example, with 3 entries, checking index 2 gives 3, which is reset to 0.
 if (((C_Suggester) THIS.hard_link.Obj).F_last_checked_id>= ((C_Suggester) THIS.hard_link.Obj).F_All_id.Count) {
  ((C_Suggester) THIS.hard_link.Obj.write).F_last_checked_id= 0;
 }
} finally {
 THIS.hard_link.Ref_dec_hard();
}
}

public override void
CONSTRUCT() {
 base.CONSTRUCT();
}

public override void DESTRUCT() {
try { } finally {
// F_Ide_ and F_Source_ are reset through weak assignment and F_time_start through hard assignment.
// All lists are emptied before the base DESTRUCT runs.
AL4.AL4_object.Object_assign_weak(ref THIS.F_Ide_, C_Ide_al4.NoneObj_C_Ide_al4);
AL4.AL4_object.Object_assign_weak(ref THIS.F_Source_, C_Ide_source.NoneObj_C_Ide_source);
THIS.F_All_id.Clear();
THIS.F_history.Clear();
AL4.AL4_object.Object_assign_hard(ref THIS.F_time_start, C_Date_time.St_date_time.NoneObj_St_date_time);
THIS.F_Var_mod.Clear();
THIS.F_Fun_mod.Clear();
THIS.F_For_mod.Clear();
THIS.F_Import_mod.Clear();
 base.DESTRUCT();
}
}

}
}
