/*
 * Adds helpers to the form designer that work on the layout tree held in F_Form_info. The tree's
 * direct children are columns, and the children of those columns are the controls placed in them.
 * The helpers find the column that holds a control, and pick the first free numbered column alias,
 * control name or control alias. They also turn the mouse wheel into scrolling or zooming, decide
 * which edit commands are disabled for the current selection, and write an Ex_ companion source
 * file built from the qualifying controls. Designer state is read through THIS.hard_link.Obj cast
 * to C_Designer and written through its write member. Reference locals start as a None link, are
 * rebound with Object_assign_hard and released with Ref_dec_hard in finally blocks, and every loop
 * pass calls global_activity_counter_dec.
 */
using AL4;
using static AL4.AL4_system;
using static AL4_project.C_String_functions;

using System;
using System.Linq;
using System.Windows.Forms;

namespace AL4_project
{
// class Methods_C_Designer : Methods_C_Form
public partial class Methods_C_Designer : Methods_C_Form
{
// The two short forms this file writes: one step of the shared activity counter, and string (in)equality.
static void global_activity_counter_dec() { if ((global_activity_counter = global_activity_counter - 1) < 0) check_long_operation(); }
/// <summary>
/// op_equal and op_not_equal use C# string equality, which compares contents ordinally and
/// case-sensitively and treats two nulls as equal.
/// </summary>
static class string_ops { public static bool op_equal(string a, string b) { return a == b; } public static bool op_not_equal(string a, string b) { return a != b; } }
// VIRT method
// function M_parent_column(X_Contr):
public virtual Ref_obj M_parent_column(Ref_obj X_Contr)
{
// Result starts as the None link of C_Info_control, so an own control that no column lists comes
// back as that None link, not as null.
Ref_obj Result = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj Parent = C_Info_control.NoneObj_C_Info_control.hard_link;
try
{{
    // if X_Contr~.F_Kind <> 2: return X_Contr
    if (((C_Info_control)X_Contr.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_own_control) { AL4.AL4_object.Object_assign_hard(ref Result, X_Contr.Obj); return Result; }
    int i = 0;
    // The column count is read once before the loop. Columns are visited in order, and the first
    // one whose F_Child_ contains X_Contr wins, so if a control were listed under two columns the
    // earlier one is returned.
    int Count_16 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_168 = 0;
    while(i_168 < Count_16) {
      i = i_168;
      // Parent~ := F_Form_info~.F_Child_[i]~
      AL4.AL4_object.Object_assign_hard(ref Parent, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i).Obj);
      // Each pass lowers the shared global_activity_counter by one, and check_long_operation is
      // called whenever that leaves it below zero. The same call appears in every loop below.
      global_activity_counter_dec();
      // if Parent~.F_Child_.Contains(X_Contr): !!! Result := Parent~; return Result
      if (((C_Info_control)Parent.Obj).F_Child_.Contains(X_Contr)) { AL4.AL4_object.Object_assign_hard(ref Result, Parent.Obj); return Result; }
      i_168 = i_168 + 1;
    }
    // return Result
    return Result;
}}
finally
{
// Only the loop variable is released here; Result is not, because it is handed to the caller.
Parent.Ref_dec_hard();
}
}

// VIRT method
// function M_next_column_alias():
public virtual string M_next_column_alias()
{
int i = 0;
// P_column is rebound to each column in turn for every candidate tried and released once in
// finally.
Ref_obj P_column = C_Info_control.NoneObj_C_Info_control.hard_link;
// This empty string is what comes back when the form has no columns, because the outer loop then
// never runs.
string Result = "";
try
{{
    // i := 1
    i = 1;
    // Count_17 is the number of columns N. Candidates run from COL_1 to COL_(N+1).
    int Count_17 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    // N columns hold at most N aliases, so at least one of the N+1 candidates is free and the
    // method returns from inside the loop. Example: with aliases COL_1 and COL_3, COL_1 is taken,
    // COL_2 is free, and COL_2 is returned.
    int i_169 = i;
    // while i <= F_Form_info~.F_Child_.Count + 1 (a form without columns keeps ""):
    while (i_169 <= Count_17 + (Count_17 > 0 ? 1 : 0)) {
      i = i_169;
      global_activity_counter_dec();
      // Result := "COL_" # Str(i)
      Result = "COL_" + Str(i);
      // for P_column~ in F_Form_info~.F_Child_:
      int Count_18 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
      // The inner scan breaks on the first column whose alias equals the candidate exactly
      // (case-sensitive), leaving i_170 below Count_18. Finishing the scan without a match leaves
      // it equal to Count_18, which is what the test after the loop relies on.
      int i_170 = 0;
      while(i_170 < Count_18) {
        // P_column~ := P_column~
        AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_170).Obj);
        global_activity_counter_dec();
        // if Result == F_Alias~: break
        if (Result == ((C_Info_control)P_column.Obj).F_Alias) { break; }
        i_170 = i_170 + 1;
      }
      // if no column has this alias: return Result
      if (i_170 >= Count_18) { return Result; }
      i_169 = i_169 + 1;
    }
    // return Result
    return Result;
}}
finally
{
// Runs on every exit, including the early return of a free alias inside the loop.
P_column.Ref_dec_hard();
}
}

// VIRT method
// function M_next_control_name(X_C):
public virtual string M_next_control_name(string X_C)
{
int i = 0;
// Holds every control of every column, flattened, so the name search below scans one list instead
// of the two-level tree.
DynAObjHard Names_of_controls = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
Ref_obj P_column = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj P_control = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj P_one_existing_control = C_Info_control.NoneObj_C_Info_control.hard_link;
// Holds an existing control's name reduced to the part that is compared against a candidate.
string Controlname = "";
string Result = "";
try
{{
    // Names_of_controls.Delete_range(0, 2147483647)
    Names_of_controls.Delete_range(0, 2147483647);
    // First the tree is flattened: each child of each column is added in column order, then by
    // position within the column.
    int Count_19 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_171 = 0;
    // for P_column~ in F_Form_info~.F_Child_:
    while(i_171 < Count_19) {
      // P_column~ := P_column~
      AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_171).Obj);
      global_activity_counter_dec();
      int Count_20 = ((C_Info_control)P_column.Obj).F_Child_.Count;
      int i_172 = 0;
      // for P_control~ in P_column~.F_Child_:
      while(i_172 < Count_20) {
        // P_control~ := P_control~
        AL4.AL4_object.Object_assign_hard(ref P_control, ((C_Info_control)P_column.Obj).F_Child_.get_obj(i_172).Obj);
        global_activity_counter_dec();
        // Names_of_controls.Add(P_control~)
        Names_of_controls.Add(P_control);
        i_172 = i_172 + 1;
      }
      i_171 = i_171 + 1;
    }
    // Candidate numbering starts at 1 and goes up to the control count plus one, a bound fixed
    // before the search. With zero controls the loop still runs once and returns the _1 candidate
    // immediately.
    int i_173 = 1;
    // K controls have at most K distinct names, so one of the K+1 candidates is always free and
    // the return inside the loop is reached.
    int Count_21 = Names_of_controls.Count + 1;
    // for i = 1 while <= Names_of_controls.Count + 1:
    while(i_173 <= Count_21) {
      i = i_173;
      // Each candidate is the stem taken from X_C by Substring(X_C, 1, Length - 2), which starts
      // after X_C's first character, followed by "_" and the number. So the candidates form a
      // sequence S_1, S_2, and so on for a stem S.
      global_activity_counter_dec();
      // Result := Substring(X_C, 1, X_C.Length -1 -1) # "_" # Str(i)
      Result = Substring(X_C, 1, X_C.Length - 1 - 1) + "_" + Str(i);
      int Count_22 = Names_of_controls.Count;
      int i_174 = 0;
      // for P_one_existing_control~ in Names_of_controls:
      while(i_174 < Count_22) {
        // P_one_existing_control~ := P_one_existing_control~
        AL4.AL4_object.Object_assign_hard(ref P_one_existing_control, Names_of_controls.get_obj(i_174).Obj);
        // Backslashes are first turned into "|", so a name that carries either separator is cut at
        // the first one and trimmed before comparing. Names with neither separator are compared
        // whole and case-sensitively.
        global_activity_counter_dec();
        // Controlname := M_Replace_all(P_one_existing_control~.F_Name, "\", "|")
        Controlname = M_Replace_all(((C_Info_control)P_one_existing_control.Obj).F_Name, "\\", "|");
        // if Controlname.Contains("|"): Controlname := M_Trim(Substring(Controlname, 0, Find_str(Controlname, "|")-1))
        if (Controlname.Contains("|")) { Controlname = M_Trim(Substring(Controlname, 0, Find_str(Controlname, "|") - 1)); }
        // if Controlname == Result: break
        if (Controlname == Result) { break; }
        i_174 = i_174 + 1;
      }
      // if no control has this name: return Result
      if (i_174 >= Count_22) { return Result; }
      // The search moves on to the next number only when some existing control already uses the
      // current candidate.
      i_173 = i_173 + 1;
    }
    // return Result
    return Result;
}}
catch (OutOfMemoryException exc)
{ 
  // Only OutOfMemoryException is caught here. It is reported through Any_exception and rethrown
  // when Recursion_counter shows an enclosing guarded call; otherwise it becomes an empty name.
  // This method does not change Recursion_counter itself.
  Any_exception(exc); 
  if (AL4.AL4_system.Recursion_counter > 1)
    throw;
  else
    return  "";
} 
finally
{
// The list is cleared and the three loop references are released on every exit, including the
// early return inside the search loop.
Names_of_controls.Clear();
P_column.Ref_dec_hard();
P_control.Ref_dec_hard();
P_one_existing_control.Ref_dec_hard();
}
}

// VIRT method
// function M_next_control_alias(X_C, X_N):
public virtual string M_next_control_alias(string X_C, string X_N)
{
int i = 0;
// This is the same flattened list of all controls as in M_next_control_name; here only their
// F_Alias values are compared.
DynAObjHard Aliaces_of_controls = new DynAObjHard(C_Info_control.NoneObj_C_Info_control.hard_link);
Ref_obj P_column = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj P_control = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj P_one_existing_control = C_Info_control.NoneObj_C_Info_control.hard_link;
string Result = "";
// Shortcut: when the part of X_N before its first "_" equals X_C's stem, ignoring case, X_N itself
// is uppercased and returned. Existing aliases are not checked in that case, so such a name is
// kept even if another control already has that alias.
try
{{
    // if M_Upper(Substring(X_N, 0, Find_str(X_N, "_")-1)) == M_Upper(Substring(X_C, 1, X_C.Length -1 -1)): !!! Result := M_Upper(X_N); return Result
    if (string_ops.op_equal(M_Upper(Substring(X_N, 0, Find_str(X_N, "_") - 1)), M_Upper(Substring(X_C, 1, X_C.Length - 1 - 1)))) { Result = M_Upper(X_N); return Result; }
    // Aliaces_of_controls.Delete_range(0, 2147483647)
    Aliaces_of_controls.Delete_range(0, 2147483647);
    // Flattens the tree in column order, then by position within each column, exactly as the name
    // search does.
    int Count_23 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_175 = 0;
    // for P_column~ in F_Form_info~.F_Child_:
    while(i_175 < Count_23) {
      // P_column~ := P_column~
      AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_175).Obj);
      global_activity_counter_dec();
      int Count_24 = ((C_Info_control)P_column.Obj).F_Child_.Count;
      int i_176 = 0;
      // for P_control~ in P_column~.F_Child_:
      while(i_176 < Count_24) {
        // P_control~ := P_control~
        AL4.AL4_object.Object_assign_hard(ref P_control, ((C_Info_control)P_column.Obj).F_Child_.get_obj(i_176).Obj);
        global_activity_counter_dec();
        // Aliaces_of_controls.Add(P_control~)
        Aliaces_of_controls.Add(P_control);
        i_176 = i_176 + 1;
      }
      i_175 = i_175 + 1;
    }
    // With K controls, the candidates are the uppercased stem S followed by _1 up to _(K+1). K
    // aliases can block at most K of them, so a free one is returned inside the loop. Example:
    // with S_1 and S_2 already used as aliases, S_3 is returned.
    int i_177 = 1;
    // With no controls the bound becomes 0, the loop is skipped, Result stays empty, and the tail
    // of the method returns M_Upper(X_N) instead.
    int Count_25 = Aliaces_of_controls.Count;
    // for i = 1 while <= Aliaces_of_controls.Count + 1 (no controls keeps M_Upper(X_N)):
    while(i_177 <= Count_25 + (Count_25 > 0 ? 1 : 0)) {
      i = i_177;
      global_activity_counter_dec();
      // Result := M_Upper(Substring(X_C, 1, X_C.Length -1 -1)) # "_" # Str(i)
      Result = M_Upper(Substring(X_C, 1, X_C.Length - 1 - 1)) + "_" + Str(i);
      // Alias comparison is exact and case-sensitive, so a lower-case alias does not block the
      // uppercased candidate.
      int Count_26 = Aliaces_of_controls.Count;
      int i_178 = 0;
      // for P_one_existing_control~ in Aliaces_of_controls:
      while(i_178 < Count_26) {
        // P_one_existing_control~ := P_one_existing_control~
        AL4.AL4_object.Object_assign_hard(ref P_one_existing_control, Aliaces_of_controls.get_obj(i_178).Obj);
        global_activity_counter_dec();
        // if P_one_existing_control~.F_Alias == Result: break
        if (((C_Info_control)P_one_existing_control.Obj).F_Alias == Result) { break; }
        i_178 = i_178 + 1;
      }
      // if no control has this alias: return Result
      if (i_178 >= Count_26) { return Result; }
      i_177 = i_177 + 1;
    }
    // if "" <> Result: return Result
    if (string_ops.op_not_equal("", Result)) { return Result; }
    // Result := M_Upper(X_N)
    Result = M_Upper(X_N);
    // return Result
    return Result;
}}
catch (OutOfMemoryException exc)
{ 
  // Same OutOfMemoryException handling as in M_next_control_name: the exception is reported,
  // rethrown when nested, and otherwise an empty alias is returned.
  Any_exception(exc); 
  if (AL4.AL4_system.Recursion_counter > 1)
    throw;
  else
    return  "";
} 
finally
{
// Clears the list and releases the loop references on every exit, including the shortcut return
// taken before the list is filled.
Aliaces_of_controls.Clear();
P_column.Ref_dec_hard();
P_control.Ref_dec_hard();
P_one_existing_control.Ref_dec_hard();
}
}

// VIRT method
// function M_mouse_wheel():
public override bool M_mouse_wheel()
{
// The depth check throws before the try block, so this call's own catch and finally do not see it
// and the counter is not raised. The exception goes to the caller's catch instead.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
// Every successful entry is matched by the decrement in finally, so the counter tracks how many
// guarded calls are active.
AL4.AL4_system.Recursion_counter++;
// Both structures are created fresh, replaced by the assignments below, and released in finally
// whichever path returns.
Ref_obj Point_new_start = C_Geometry.St_point.New();
Ref_obj Rect_visible = C_Geometry.St_rect.New();
// Result stays false for a plain scroll and for a refused zoom-out; only an applied zoom change
// returns true.
bool Result = false;
// Without Ctrl the wheel scrolls: the Y of the visible area's top-left is lowered by 200 per wheel
// unit and clamped at 0. For example, a top of 150 with wheel 1 gives -50, stored as 0, while
// wheel -1 gives 350. With Ctrl the wheel zooms by 0.05 per event, and zero or negative wheel
// values zoom out. Zoom-out is refused at 0.1 or below, so from 0.12 one step reaches 0.07 and no
// further.
try
{{
    // if not THIS~.F_Key~.f_Ctrl:
    if (!((C_Form.St_key_info)((C_Designer)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) {
      // Rect_visible~ := THIS~.F_Form_show~.Do~.M_Visible_area()
      AL4.AL4_object.Object_assign_hard(ref Rect_visible, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Visible_area().Obj);
      // Point_new_start~ := Rect_visible~.f_Loc~.Clone()
      AL4.AL4_object.Object_assign_hard(ref Point_new_start, ((Structure_any)((C_Geometry.St_rect)Rect_visible.Obj).f_Loc.Obj).Clone().Obj);
      // Point_new_start~.write.f_Y := Point_new_start~.f_Y - THIS~.Do~.M_vertical_wheel() * 200.0
      ((C_Geometry.St_point)Point_new_start.Obj.write).f_Y = ((C_Geometry.St_point)Point_new_start.Obj).f_Y - THIS.Do.M_vertical_wheel() * 200;
      // if Point_new_start~.f_Y < 0.0: Point_new_start~.write.f_Y := 0.0
      if (((C_Geometry.St_point)Point_new_start.Obj).f_Y < 0) { ((C_Geometry.St_point)Point_new_start.Obj.write).f_Y = 0; }
      // F_Form_show~.Do~.M_Move_top_left_to(Point_new_start~)
      ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Move_top_left_to(Point_new_start);
      // F_Form_show~.Do~.M_Invalidate_all()
      ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
      // return Result
      return Result;
    }
    // if THIS~.Do~.M_vertical_wheel() > 0.0:
    if (THIS.Do.M_vertical_wheel() > 0) {
      // THIS~.write.F_Zoom := THIS~.F_Zoom + 0.05
      ((C_Designer)THIS.hard_link.Obj.write).F_Zoom = ((C_Designer)THIS.hard_link.Obj).F_Zoom + 0.05;
    } else
      // if THIS~.F_Zoom <= 0.1: return Result
      if (((C_Designer)THIS.hard_link.Obj).F_Zoom <= 0.1) { return Result; } else
      // THIS~.write.F_Zoom := THIS~.F_Zoom - 0.05
      ((C_Designer)THIS.hard_link.Obj.write).F_Zoom = ((C_Designer)THIS.hard_link.Obj).F_Zoom - 0.05;
    // THIS~.Do~.M_apply_zoom()
    THIS.Do.M_apply_zoom();
    // Result := true
    Result = true;
    // return Result
    return Result;
}}
catch (TooDeepRecursionException exc)
{ 
  // A too-deep recursion raised inside this call is reported. It is rethrown when an enclosing
  // guarded call exists (counter above 1 after this call's own increment); otherwise false is
  // returned, and finally still lowers the counter.
  Any_exception(exc); 
  if (AL4.AL4_system.Recursion_counter > 1)
    throw;
  else
    return  false;
} 
finally
{
Point_new_start.Ref_dec_hard();
Rect_visible.Ref_dec_hard();
// This decrement restores the counter on every exit from the try block, including the early scroll
// return.
AL4.AL4_system.Recursion_counter--;
}
}

// VIRT method
// function M_apply_zoom():
public virtual void M_apply_zoom()
{
// THIS~.F_Form_show~.Do~.M_Invalidate_all()
((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
// THIS~.Do~.M_Set_current_column("COL_OPTIONS")
THIS.Do.M_Set_current_column("COL_OPTIONS");
// THIS~.Do~.M_Set_column_font("", 9.0 * THIS~.F_Zoom, "")
THIS.Do.M_Set_column_font("", 9 * ((C_Designer)THIS.hard_link.Obj).F_Zoom, "");
// THIS~.Do~.M_Set_column_width(RealAsInt(200.0 * THIS~.F_Zoom))
THIS.Do.M_Set_column_width(AL4.AL4_system.RealAsInt(200 * ((C_Designer)THIS.hard_link.Obj).F_Zoom));
// THIS~.Do~.M_Set_column_label_width(100.0 * THIS~.F_Zoom)
THIS.Do.M_Set_column_label_width(100 * ((C_Designer)THIS.hard_link.Obj).F_Zoom);
// if not Is_none(THIS~.F_Menu_edit_): THIS~.F_Menu_edit_~.Do~.M_Apply_zoom(THIS~.F_Zoom)
if (!Is_none(((C_Designer)THIS.hard_link.Obj).F_Menu_edit_)) { ((C_Menu_edit)((C_Designer)THIS.hard_link.Obj).F_Menu_edit_.Obj).Do.M_Apply_zoom(((C_Designer)THIS.hard_link.Obj).F_Zoom); }
// THIS~.Do~.M_Any_change()
THIS.Do.M_Any_change();
}

// VIRT method
// function M_disabled():
public override bool M_disabled()
{
// Uses the same recursion guard as M_mouse_wheel: the depth check comes before the try block, the
// counter is raised here and lowered in finally.
if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
AL4.AL4_system.Recursion_counter++;
// Any sender alias other than the four handled below leaves Result false, so that command stays
// enabled.
bool Result = false;
// The alias is uppercased before matching, so case does not matter. TYPE is disabled unless
// F_current is an own control. DUPLICATE is disabled when nothing is selected. UP and DOWN are
// disabled when nothing is selected, when the form itself is selected, or when the selection is
// already first (UP) or last (DOWN) among the form's columns or within the column M_parent_column
// gives for it. The || chain stops at the first true term. Example: with columns A and B and B
// selected, DOWN is disabled by the column test.
try
{{
    // select M_Upper(THIS~.Do~.M_sender_alias())
    switch(M_Upper(THIS.Do.M_sender_alias()))
    {
      // case "TYPE"
      case "TYPE":
      // Result := F_current~.F_Kind <> 2
      Result = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_current.Obj).F_Kind != C_Designer.E_ctrl_kind.Kind_own_control;
      // break
      break;
      // case "DUPLICATE"
      case "DUPLICATE":
      // Result := Is_none(F_current)
      Result = Is_none(((C_Designer)THIS.hard_link.Obj).F_current);
      // break
      break;
      // case "UP"
      case "UP":
      // Result := Is_none(F_current) or F_current~ == F_Form_info~ or F_Form_info~.F_Child_[0]~ == F_current~ or THIS~.Do~.M_parent_column(F_current)~.F_Child_[0]~ == F_current~
      Result = Is_none(((C_Designer)THIS.hard_link.Obj).F_current) || (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj == (object)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj || (object)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(0).Obj == (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj || (object)((C_Info_control)THIS.Do.M_parent_column(((C_Designer)THIS.hard_link.Obj).F_current).Obj).F_Child_.get_obj(0).Obj == (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj;
      // break
      break;
      // case "DOWN"
      case "DOWN":
      // Result := Is_none(F_current) or F_current~ == F_Form_info~ or F_Form_info~.F_Child_[F_Form_info~.F_Child_.Count - 1]~ == F_current~ or THIS~.Do~.M_parent_column(F_current)~.F_Child_[THIS~.Do~.M_parent_column(F_current)~.F_Child_.Count - 1]~ == F_current~
      Result = Is_none(((C_Designer)THIS.hard_link.Obj).F_current) || (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj == (object)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj || (object)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count - 1).Obj == (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj || (object)((C_Info_control)THIS.Do.M_parent_column(((C_Designer)THIS.hard_link.Obj).F_current).Obj).F_Child_.get_obj(((C_Info_control)THIS.Do.M_parent_column(((C_Designer)THIS.hard_link.Obj).F_current).Obj).F_Child_.Count - 1).Obj == (object)((C_Designer)THIS.hard_link.Obj).F_current.Obj;
      // break
      break;
    }
    // return Result
    return Result;
}}
catch (TooDeepRecursionException exc)
{ 
  // Same handling as in M_mouse_wheel: the exception is reported, rethrown when nested, and
  // otherwise the command is reported as enabled (false).
  Any_exception(exc); 
  if (AL4.AL4_system.Recursion_counter > 1)
    throw;
  else
    return  false;
} 
finally
{
AL4.AL4_system.Recursion_counter--;
}
}

// function M_Ex_exists():
public virtual bool M_Ex_exists()
{
// The path is the result of M_Extract_path on the source's path, then "Ex_", then the source's
// file name, joined with no separator added here. A source file N therefore maps to a companion
// Ex_N.
string Ex_path = "";
// Result reports only whether that file exists, as C_File_path.M_Exists sees it; its contents are
// not checked.
bool Result = false;
// Ex_path := C_File_path.M_Extract_path(THIS~.F_Ide_source_~.Do~.M_Path()) # "Ex_" # C_File_path.M_Extract_file_name(THIS~.F_Ide_source_~.Do~.M_Path())
Ex_path = C_File_path.M_Extract_path(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Path()) + "Ex_" + C_File_path.M_Extract_file_name(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Path());
// Result := C_File_path.M_Exists(Ex_path)
Result = C_File_path.M_Exists(Ex_path);
// return Result
return Result;
}

// procedure M_Create_EX_class():
public virtual void M_Create_EX_class()
{
// This path is built from the same expression as in M_Ex_exists, so the file written here is the
// one that method looks for.
string Ex_path = "";
// Collects the whole generated text in order; it is written in one M_Save call at the end and
// cleared in finally.
DynAStr Lines = new DynAStr();
// Records the classes already imported, so M_provide_import_in_Ex runs once for each distinct
// qualifying class while M_declare_field runs once for each qualifying control.
DynAStr All_fields_declared = new DynAStr();
// P_column and P_control are reused by all five passes over the tree and released once in finally.
Ref_obj P_column = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj P_control = C_Info_control.NoneObj_C_Info_control.hard_link;
// No text file object exists until all lines are built, so a failure while the text is being
// generated never reaches M_Save.
Ref_obj Text_filing = C_Text_file.NoneObj_C_Text_file.hard_link;
try
{{
    // Ex_path := C_File_path.M_Extract_path(THIS~.F_Ide_source_~.Do~.M_Path()) # "Ex_" # C_File_path.M_Extract_file_name(THIS~.F_Ide_source_~.Do~.M_Path())
    Ex_path = C_File_path.M_Extract_path(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Path()) + "Ex_" + C_File_path.M_Extract_file_name(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Path());
    // Lines.Add("/*")
    Lines.Add("/*");
    // Lines.Add("// Do not change this file manually, it is generating automatically")
    Lines.Add("// Do not change this file manually, it is generating automatically");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("CLASS {Ex_" # M_Remove_starting(THIS~.F_Ide_source_~.Do~.M_Class_name(), "{") # ", UNTESTED:")
    Lines.Add("CLASS {Ex_" + M_Remove_starting(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name(), "{") + ", UNTESTED:");
    // Lines.Add("IMPORT, ANYWAY: " # THIS~.F_Ide_source_~.Do~.M_Class_name() # ", {Form}, {Control}, {String_functions}, ")
    Lines.Add("IMPORT, ANYWAY: " + ((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name() + ", {Form}, {Control}, {String_functions}, ");
    // Lines.Add("        {Date_time}, {Configuration} .")
    Lines.Add("        {Date_time}, {Configuration} .");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("STRUCTURE {ex_" # M_Remove_starting(THIS~.F_Ide_source_~.Do~.M_Class_name(), "{") # ":")
    Lines.Add("STRUCTURE {ex_" + M_Remove_starting(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name(), "{") + ":");
    // All_fields_declared.Delete_range(0, 2147483647)
    All_fields_declared.Delete_range(0, 2147483647);
    // This is the first of five passes that visit the same tree in the same order with the same
    // filter, so every section of the generated class covers the same controls in the same
    // sequence. This pass fills the STRUCTURE section.
    int Count_27 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_179 = 0;
    // for P_column~ in F_Form_info~.F_Child_:
    while(i_179 < Count_27) {
      // P_column~ := P_column~
      AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_179).Obj);
      global_activity_counter_dec();
      int Count_28 = ((C_Info_control)P_column.Obj).F_Child_.Count;
      int i_180 = 0;
      // for P_control~ in P_column~.F_Child_:
      while(i_180 < Count_28) {
        // P_control~ := P_control~
        AL4.AL4_object.Object_assign_hard(ref P_control, ((C_Info_control)P_column.Obj).F_Child_.get_obj(i_180).Obj);
        // A control qualifies when M_Upper leaves the first character of F_Name unchanged and
        // F_Class is one of the six listed classes. Example: two {Edit} controls and one {Memo}
        // control produce imports for {Edit} and {Memo} once each and three field declarations; a
        // control of any class outside the list is skipped.
        global_activity_counter_dec();
        // if Single_symbol(P_control~.F_Name, 0) == M_Upper(Single_symbol(P_control~.F_Name, 0)) and P_control~.F_Class in <"{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}">:
        if (string_ops.op_equal(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0), M_Upper(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0))) && ArrayContains(new string[] { "{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}" }, ((C_Info_control)P_control.Obj).F_Class)) {
          // if not All_fields_declared~.Contains(P_control~.F_Class): All_fields_declared~.Add(P_control~.F_Class); C_Designer.M_provide_import_in_Ex(Lines, P_control~.F_Class)
          if (!All_fields_declared.Contains(((C_Info_control)P_control.Obj).F_Class)) { All_fields_declared.Add(((C_Info_control)P_control.Obj).F_Class); C_Designer.M_provide_import_in_Ex(Lines, ((C_Info_control)P_control.Obj).F_Class); }
          // C_Designer.M_declare_field(Lines, P_control~)
          C_Designer.M_declare_field(Lines, P_control);
        }
        i_180 = i_180 + 1;
      }
      i_179 = i_179 + 1;
    }
    // Lines.Add("    .")
    Lines.Add("    .");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("FUNCTION Take|_structure(")
    Lines.Add("FUNCTION Take|_structure(");
    // Lines.Add(THIS~.F_Ide_source_~.Do~.M_Class_name() # " F|orm_taking_structure,")
    Lines.Add(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name() + " F|orm_taking_structure,");
    // Lines.Add("{ex_" # M_Remove_starting(THIS~.F_Ide_source_~.Do~.M_Class_name(), "{") # " St|ructure_passing)")
    Lines.Add("{ex_" + M_Remove_starting(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name(), "{") + " St|ructure_passing)");
    // Lines.Add("    :")
    Lines.Add("    :");
    // The second pass writes the body of Take_structure, with one M_take_field call per qualifying
    // control.
    int Count_29 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_181 = 0;
    // for P_column~ in F_Form_info~.F_Child_:
    while(i_181 < Count_29) {
      // P_column~ := P_column~
      AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_181).Obj);
      global_activity_counter_dec();
      int Count_30 = ((C_Info_control)P_column.Obj).F_Child_.Count;
      int i_182 = 0;
      // for P_control~ in P_column~.F_Child_:
      while(i_182 < Count_30) {
        // P_control~ := P_control~
        AL4.AL4_object.Object_assign_hard(ref P_control, ((C_Info_control)P_column.Obj).F_Child_.get_obj(i_182).Obj);
        global_activity_counter_dec();
        // if Single_symbol(P_control~.F_Name, 0) == M_Upper(Single_symbol(P_control~.F_Name, 0)) and P_control~.F_Class in <"{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}">:
        if (string_ops.op_equal(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0), M_Upper(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0))) && ArrayContains(new string[] { "{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}" }, ((C_Info_control)P_control.Obj).F_Class)) {
          // C_Designer.M_take_field(Lines, P_control~)
          C_Designer.M_take_field(Lines, P_control);
        }
        i_182 = i_182 + 1;
      }
      i_181 = i_181 + 1;
    }
    // Lines.Add("    .")
    Lines.Add("    .");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("FUNCTION Give|_structure(")
    Lines.Add("FUNCTION Give|_structure(");
    // Lines.Add(THIS~.F_Ide_source_~.Do~.M_Class_name() # " F|orm_taking_structure)")
    Lines.Add(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name() + " F|orm_taking_structure)");
    // Lines.Add("==> {ex_" # M_Remove_starting(THIS~.F_Ide_source_~.Do~.M_Class_name(), "{"))
    Lines.Add("==> {ex_" + M_Remove_starting(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name(), "{"));
    // Lines.Add("    :")
    Lines.Add("    :");
    // THIS~.write.F_i_declared := "INT i|_index_list_items_selected"
    ((C_Designer)THIS.hard_link.Obj.write).F_i_declared = "INT i|_index_list_items_selected";
    // F_i_declared is set on the designer just before this pass, so each generation starts the
    // Give_structure pass from the same value. The body gets one M_give_field call per qualifying
    // control.
    int Count_31 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_183 = 0;
    // for P_column~ in F_Form_info~.F_Child_:
    while(i_183 < Count_31) {
      // P_column~ := P_column~
      AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_183).Obj);
      global_activity_counter_dec();
      int Count_32 = ((C_Info_control)P_column.Obj).F_Child_.Count;
      int i_184 = 0;
      // for P_control~ in P_column~.F_Child_:
      while(i_184 < Count_32) {
        // P_control~ := P_control~
        AL4.AL4_object.Object_assign_hard(ref P_control, ((C_Info_control)P_column.Obj).F_Child_.get_obj(i_184).Obj);
        global_activity_counter_dec();
        // if Single_symbol(P_control~.F_Name, 0) == M_Upper(Single_symbol(P_control~.F_Name, 0)) and P_control~.F_Class in <"{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}">:
        if (string_ops.op_equal(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0), M_Upper(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0))) && ArrayContains(new string[] { "{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}" }, ((C_Info_control)P_control.Obj).F_Class)) {
          // THIS~.Do~.M_give_field(Lines, P_control~)
          THIS.Do.M_give_field(Lines, P_control);
        }
        i_184 = i_184 + 1;
      }
      i_183 = i_183 + 1;
    }
    // Lines.Add("    .")
    Lines.Add("    .");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("FUNCTION Save_config(")
    Lines.Add("FUNCTION Save_config(");
    // Lines.Add("{Configuration} Config|uration_to_store,")
    Lines.Add("{Configuration} Config|uration_to_store,");
    // Lines.Add("{ex_" # M_Remove_starting(THIS~.F_Ide_source_~.Do~.M_Class_name(), "{") # " St|ructure_data)")
    Lines.Add("{ex_" + M_Remove_starting(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name(), "{") + " St|ructure_data)");
    // Lines.Add("    :")
    Lines.Add("    :");
    // THIS~.write.F_spl_declared := "STR spl|itted[]"
    ((C_Designer)THIS.hard_link.Obj.write).F_spl_declared = "STR spl|itted[]";
    // The third pass writes the body of Save_config through M_store_field. F_spl_declared is set
    // just before it starts.
    int Count_33 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_185 = 0;
    // for P_column~ in F_Form_info~.F_Child_:
    while(i_185 < Count_33) {
      // P_column~ := P_column~
      AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_185).Obj);
      global_activity_counter_dec();
      int Count_34 = ((C_Info_control)P_column.Obj).F_Child_.Count;
      int i_186 = 0;
      // for P_control~ in P_column~.F_Child_:
      while(i_186 < Count_34) {
        // P_control~ := P_control~
        AL4.AL4_object.Object_assign_hard(ref P_control, ((C_Info_control)P_column.Obj).F_Child_.get_obj(i_186).Obj);
        global_activity_counter_dec();
        // if Single_symbol(P_control~.F_Name, 0) == M_Upper(Single_symbol(P_control~.F_Name, 0)) and P_control~.F_Class in <"{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}">:
        if (string_ops.op_equal(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0), M_Upper(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0))) && ArrayContains(new string[] { "{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}" }, ((C_Info_control)P_control.Obj).F_Class)) {
          // THIS~.Do~.M_store_field(Lines, P_control~)
          THIS.Do.M_store_field(Lines, P_control);
        }
        i_186 = i_186 + 1;
      }
      i_185 = i_185 + 1;
    }
    // Lines.Add("    .")
    Lines.Add("    .");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("FUNCTION Load_config(")
    Lines.Add("FUNCTION Load_config(");
    // Lines.Add("{Configuration} Config|uration_to_store)")
    Lines.Add("{Configuration} Config|uration_to_store)");
    // Lines.Add("==> {ex_" # M_Remove_starting(THIS~.F_Ide_source_~.Do~.M_Class_name(), "{"))
    Lines.Add("==> {ex_" + M_Remove_starting(((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name(), "{"));
    // Lines.Add(" :")
    Lines.Add(" :");
    // THIS~.write.F_spl_declared := "STR spl|itted[]"
    ((C_Designer)THIS.hard_link.Obj.write).F_spl_declared = "STR spl|itted[]";
    // F_spl_declared is set again before the Load_config pass, so this pass does not start from
    // whatever the Save_config pass left in it. Lines are added through M_load_field.
    int Count_35 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
    int i_187 = 0;
    // for P_column~ in F_Form_info~.F_Child_:
    while(i_187 < Count_35) {
      // P_column~ := P_column~
      AL4.AL4_object.Object_assign_hard(ref P_column, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i_187).Obj);
      global_activity_counter_dec();
      int Count_36 = ((C_Info_control)P_column.Obj).F_Child_.Count;
      int i_188 = 0;
      // for P_control~ in P_column~.F_Child_:
      while(i_188 < Count_36) {
        // P_control~ := P_control~
        AL4.AL4_object.Object_assign_hard(ref P_control, ((C_Info_control)P_column.Obj).F_Child_.get_obj(i_188).Obj);
        global_activity_counter_dec();
        // if Single_symbol(P_control~.F_Name, 0) == M_Upper(Single_symbol(P_control~.F_Name, 0)) and P_control~.F_Class in <"{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}">:
        if (string_ops.op_equal(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0), M_Upper(Single_symbol(((C_Info_control)P_control.Obj).F_Name, 0))) && ArrayContains(new string[] { "{Checkbox}", "{Edit}", "{Memo}", "{Combo}", "{Listbox}", "{Date_picker}" }, ((C_Info_control)P_control.Obj).F_Class)) {
          // THIS~.Do~.M_load_field(Lines, P_control~)
          THIS.Do.M_load_field(Lines, P_control);
        }
        i_188 = i_188 + 1;
      }
      i_187 = i_187 + 1;
    }
    // Lines.Add("    .")
    Lines.Add("    .");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("END")
    Lines.Add("END");
    // Lines.Add("")
    Lines.Add("");
    // Lines.Add("*/")
    Lines.Add("*/");
    // Lines.Add("// Do not change this file manually, it is generating automatically")
    Lines.Add("// Do not change this file manually, it is generating automatically");
    // Text_filing~ := C_Text_file.New()
    AL4.AL4_object.Object_assign_hard(ref Text_filing, C_Text_file.New().Obj);
    // Text_filing~.write.F_Path := Ex_path
    ((C_Text_file)Text_filing.Obj.write).F_Path = Ex_path;
    // Text_filing~.write.F_Encoding := 2
    ((C_Text_file)Text_filing.Obj.write).F_Encoding = 2;
    // Text_filing~.Do~.M_Save(Lines)
    ((C_Text_file)Text_filing.Obj).Do.M_Save(Lines);
}}
catch (OutOfMemoryException exc)
{ 
  // On OutOfMemoryException the error is reported and then rethrown if nested; otherwise the
  // method returns. If the failure came before M_Save, no file is written.
  Any_exception(exc); 
  if (AL4.AL4_system.Recursion_counter > 1)
    throw;
  else
    return ;
} 
finally
{
// Both line lists are cleared and all three references released on every exit, whether the save
// succeeded or an exception left the method.
Lines.Clear();
All_fields_declared.Clear();
P_column.Ref_dec_hard();
P_control.Ref_dec_hard();
Text_filing.Ref_dec_hard();
}
}

}

} // end of namespace AL4_project
