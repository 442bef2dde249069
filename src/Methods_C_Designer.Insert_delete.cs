/*
 * Adds and removes items in a form designer's layout tree and keeps the form's source text in step
 * with those changes. The tree has the form at the root, columns as its children and controls
 * inside the columns. Deleted items are unlinked from the tree but kept in F_deleted, each tagged
 * with a group number, so M_restore_deleted can put back the whole most recent group at the
 * current position. Adding or restoring an own-control item calls M_provide_import and
 * M_insert_control_decl, and deleting calls M_delete_control_decl. Each of these edits
 * F_Ide_source_ through undo records, and each tree change ends by rebuilding the construct,
 * refilling the selector, repainting and reselecting.
 */
using System;
using AL4;

namespace AL4_project {
public partial class Methods_C_Designer : Methods_C_Form {

/// <summary>
/// Builds a new item from the sender's alias. A column goes into the form after the current column.
/// Any other control goes next to the current item, and a first column is created if the form has
/// none yet.
/// </summary>
public virtual void M_insert_new_control () {
string X_Kind = "";
string X_Alias = "";
Ref_obj X_C = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj X_T = C_Info_control.NoneObj_C_Info_control.hard_link;
int X_I = 0;
Ref_obj X_Ni = C_Info_control.NoneObj_C_Info_control.hard_link;

// Raises this object's reference count for the call; the finally block releases it together with
// the local references.
THIS.hard_link.Count += 2;
try {
 {
   // M_insert_new_control
 {
 {
   // X_Kind holds the full sender alias, and X_Alias is derived from it by skipping the prefix
   // length and rewriting the result as "{" + first character + lowered rest + "}".
   X_Kind = THIS.Do.M_sender_alias();
   X_Alias = AL4_system.Substring(X_Kind, "INS_".Length, X_Kind.Length-1);
   X_Alias = C_String_functions.M_Replace(X_Alias, "DATEPICKER", "DATE_PICKER");
   X_Alias = "{" + AL4_system.Single_symbol(X_Alias, 0) + C_String_functions.M_Lower(AL4_system.Substring(X_Alias, 1, X_Alias.Length-1)) + "}";
   // A column is a top-level child of the form, so it gets kind 1, auto arrange, and no class or
   // name.
   if ("{Column}".Equals(X_Alias)) {
     AL4_object.Object_assign_hard(ref X_C, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);
     AL4_object.Object_assign_hard(ref X_C, C_Info_control.New().Obj);
     ((C_Info_control) X_C.Obj.write).F_Kind = 1;
     ((C_Info_control) X_C.Obj.write).F_Alias = THIS.Do.M_next_column_alias();
     ((C_Info_control) X_C.Obj.write).F_Auto_arrange = true;
     ((C_Designer) THIS.hard_link.Obj).F_All_items.Add(X_C);
     AL4_object.Object_assign_hard(ref X_T, ((C_Designer) THIS.hard_link.Obj).F_current.Obj);
     // The insertion point is resolved to a column. From a control (kind 2) it goes up to that
     // control's parent column. From the form (kind 0) it takes the form's last column, which
     // Is_none treats as none when the form has no children.
     switch (((C_Info_control) X_T.Obj).F_Kind) {
       case 2 : 
       {
         AL4_object.Object_assign_hard(ref X_T, THIS.Do.M_parent_column(X_T).Obj);
         
       }
       break;
       case 0 : 
       {
         AL4_object.Object_assign_hard(ref X_T, ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count-1).Obj);
         
       }
       break;
     }
     // The new column goes right after the resolved one. For example, a current column at index 1
     // puts the new one at 2. With no column, X_I becomes -1, so the new column goes to index 0.
     X_I = ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.IndexOf(X_T);
     if (AL4_system.Is_none(X_T)) {
       X_I = -1;
     }
     ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Insert(X_I+1, X_C);
     AL4_object.Object_assign_hard(ref ((C_Designer) THIS.hard_link.Obj.write).F_current, X_C.Obj);
     THIS.Do.M_update_construct();
     THIS.Do.M_fill_selector();
     ((C_Paintbox) ((C_Designer) THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
     THIS.Do.M_select_by_current();
     //_return_ 
     return;
   }
   // Ordinary controls get kind 2, the alias as class, and a generated name and alias. The item is
   // added to F_All_items before its alias is generated.
   AL4_object.Object_assign_hard(ref X_Ni, C_Info_control.New().Obj);
   ((C_Info_control) X_Ni.Obj.write).F_Kind = 2;
   ((C_Info_control) X_Ni.Obj.write).F_Class = X_Alias;
   ((C_Info_control) X_Ni.Obj.write).F_Name = THIS.Do.M_next_control_name(X_Alias);
   ((C_Designer) THIS.hard_link.Obj).F_All_items.Add(X_Ni);
   ((C_Info_control) X_Ni.Obj.write).F_Alias = THIS.Do.M_next_control_alias(X_Alias, ((C_Info_control) X_Ni.Obj).F_Name);
   // Timer and Tray items start active, and a Timer also gets an interval of 1000.
   if (AL4_system.ArrayContains(new string[] {"{Timer}","{Tray}"}, X_Alias)) {
     ((C_Info_control) X_Ni.Obj.write).F_Active = true;
   }
   if ("{Timer}".Equals(X_Alias)) {
     ((C_Info_control) X_Ni.Obj.write).F_Interval = 1000;
   }
   // Buttons and labels show their generated name as their initial text.
   if (AL4_system.ArrayContains(new string[] {"{Button}","{Label}"}, X_Alias)) {
     ((C_Info_control) X_Ni.Obj.write).F_Text = ((C_Info_control) X_Ni.Obj).F_Name;
   }
   // The alias is compared with "{Memo}" exactly as spelled here; with the casing from line 28 it
   // must match that spelling to take effect.
   if ("{Memo}".Equals(X_Alias)) {
     ((C_Info_control) X_Ni.Obj.write).F_Vertical_scroll = true;
     ((C_Info_control) X_Ni.Obj.write).F_Horizontal_scroll = true;
   }
   // With no column on the form there is nowhere to put the control. A column is created first and
   // made current, so the parent-column lookup below finds it.
   if (((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count == 0) {
     AL4_object.Object_assign_hard(ref X_C, C_Info_control.New().Obj);
     ((C_Info_control) X_C.Obj.write).F_Kind = 1;
     ((C_Info_control) X_C.Obj.write).F_Alias = THIS.Do.M_next_column_alias();
     ((C_Info_control) X_C.Obj.write).F_Auto_arrange = true;
     ((C_Designer) THIS.hard_link.Obj).F_All_items.Add(X_C);
     ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj.write).F_Child_.Add(X_C);
     AL4_object.Object_assign_hard(ref ((C_Designer) THIS.hard_link.Obj.write).F_current, X_C.Obj);
     THIS.Do.M_select_by_current();
   }
   // X_T is the current item, X_C its parent column, and X_I the current item's index inside that
   // column.
   AL4_object.Object_assign_hard(ref X_T, ((C_Designer) THIS.hard_link.Obj).F_current.Obj);
   AL4_object.Object_assign_hard(ref X_C, THIS.Do.M_parent_column(X_T).Obj);
   X_I = ((C_Info_control) X_C.Obj).F_Child_.IndexOf(X_T);
   // When the current item is itself a vertical column, the control goes to the top of that
   // column.
   if (X_C.Obj == X_T.Obj && ((C_Info_control) X_T.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_vertical) {
     ((C_Info_control) X_C.Obj).F_Child_.Insert(0, X_Ni);
   }
   else {
     // Otherwise placement depends on the current item's kind: kind 1 appends to it, kind 0 (the
     // form) appends to the form's last column, and kind 2 inserts right after the current
     // control. For example, a current control at index 3 gives the new one index 4.
     switch (((C_Info_control) X_T.Obj).F_Kind) {
       case 1 : 
       {
         ((C_Info_control) X_T.Obj.write).F_Child_.Add(X_Ni);
         
       }
       break;
       case 0 : 
       {
         ((C_Info_control) ((C_Info_control) X_T.Obj).F_Child_.get_obj(((C_Info_control) X_T.Obj).F_Child_.Count-1).Obj.write).F_Child_.Add(X_Ni);
         
       }
       break;
       case 2 : 
       {
         ((C_Info_control) X_C.Obj).F_Child_.Insert(X_I+1, X_Ni);
         
       }
       break;
     }
   }
   // The new control becomes current before the source is edited and the view refreshed.
   AL4_object.Object_assign_hard(ref ((C_Designer) THIS.hard_link.Obj.write).F_current, X_Ni.Obj);
   // Only own-control items get an import line and a declaration line in the source.
   if (((C_Info_control) X_Ni.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_own_control) {
     THIS.Do.M_provide_import(((C_Info_control) X_Ni.Obj).F_Class);
     THIS.Do.M_insert_control_decl(X_Ni);
   }
   // Refresh order: rebuild the construct, refill the selector, repaint the form view, then
   // reselect the current item.
   THIS.Do.M_update_construct();
   THIS.Do.M_fill_selector();
   ((C_Paintbox) ((C_Designer) THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
   THIS.Do.M_select_by_current();
 }
 
 }
 }
}
catch ( System.OutOfMemoryException AL4_except_var_1 ) 
 { AL4_system.Any_exception(AL4_except_var_1);
// On out-of-memory the exception is reported. It is rethrown only inside a nested call
// (Recursion_counter above 1); otherwise the method returns quietly.
if (AL4_system.Recursion_counter>1) { throw; }  return;  }
finally
 {
// Dec local references 
THIS.hard_link.Ref_dec_hard();
X_C.Ref_dec_hard();
X_T.Ref_dec_hard();
X_Ni.Ref_dec_hard();
// End dec 
}
} //-----------------------------------------------------------


/// <summary>
/// Makes sure an IMPORT line naming X_Class exists before the BASE line, adding one there if not.
/// </summary>
public virtual void M_provide_import (string X_Class) {
string X__line = "";
int X_I__break = 0;
DynAStr X_add = new DynAStr(); // ---------------------- DynAStr  X_add

THIS.hard_link.Count += 2;
try {
 {
   // M_provide_import
 {
 {
   // {scan IMPORT}
 {
 // The scan goes down the source lines and stops at the first trimmed line starting with "BASE",
 // whose index is kept in X_I__break.
 for (int AL4_index_var_2=((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count, X_2 = 0; X_2 < AL4_index_var_2; X_2++) {
   X__line = ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_2);
   // Long loops count down a shared activity counter and call check_long_operation each time it
   // drops below zero.
   if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
   X__line = C_String_functions.M_Trim(X__line);
   if (C_String_functions.M_Starting(X__line, "BASE")) {
     X_I__break = X_2;
     break;
   }
   // An IMPORT statement is cleaned before it is tested. A trailing "//" comment is cut, for
   // example "IMPORT: A, B // x" becomes "IMPORT: A, B". Lines that end in a comma are then joined
   // with the ones that follow.
   if (C_String_functions.M_Starting(X__line, "IMPORT")) {
     if (X__line.Contains("//")) {
       X__line = C_String_functions.M_TrimR(AL4_system.Substring(X__line, 0, AL4_system.Find_str(X__line, "//")-1));
     }
     {
     for (int AL4_index_var_3=((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count+1, X_3 = X_2; X_3 < AL4_index_var_3; X_3++) {
       if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
       // Joining stops as soon as the gathered text no longer ends with ",".
       if (!",".Equals(AL4_system.Single_symbol(X__line, X__line.Length-1))) {
         break;
       }
       X__line += ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_3);
       if (X__line.Contains("//")) {
         X__line = C_String_functions.M_TrimR(AL4_system.Substring(X__line, 0, AL4_system.Find_str(X__line, "//")-1));
       }
     }
     }
     // Any substring match of the class name in a gathered IMPORT statement counts as already
     // imported.
     if (X__line.Contains(X_Class)) {
       //_return_ 
       return;
     }
   }
 }
 }
   // Without a BASE line after the first line, X_I__break stays 0 and nothing is inserted.
   if (X_I__break==0) {
     //_return_ 
     return;
   }
   // The import line and a blank line are inserted at column 0 of the BASE line, with the cursor
   // placed there first. The undo group brackets make the insert a single undo step.
   X_add.Add("IMPORT: " + X_Class + " .");
   X_add.Add("");
   ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos = X_I__break;
   ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos = 0;
   ((C_Undo_stack) ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
   ((C_Ide_al4) ((C_Designer) THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Insert_lines(((C_Designer) THIS.hard_link.Obj).F_Ide_source_, X_add);
   ((C_Undo_stack) ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
 }
 
 }
 }
}
catch ( System.OutOfMemoryException AL4_except_var_5 ) 
 { AL4_system.Any_exception(AL4_except_var_5);
if (AL4_system.Recursion_counter>1) { throw; }  return;  }
finally
 {
// Dec local references 
THIS.hard_link.Ref_dec_hard();
X_add.Clear();
// End dec 
}
} //-----------------------------------------------------------


/// <summary>
/// Puts back every item of the most recent deletion group, at the current position and in their
/// original order, then drops that group from F_deleted.
/// </summary>
public virtual void M_restore_deleted () {
int X_N = 0;
Ref_obj X_Del = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj X_Cit = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj X_Ci = C_Info_control.NoneObj_C_Info_control.hard_link;
int X_I = 0;
Ref_obj X_Ni = C_Info_control.NoneObj_C_Info_control.hard_link;

THIS.hard_link.Count += 2;
try {
 {
   // M_restore_deleted
 { // {check array not empty}
 // Nothing was deleted, so there is nothing to restore.
 if (((C_Designer) THIS.hard_link.Obj).F_deleted.Count == 0) {
   //_return_ 
   return;
 }
 
 }
 {
 {
   // Layout is suspended for the whole restore; the inner finally always resumes it.
   THIS.Do.M_Suspend_layout();
   try {
     ((C_Designer) THIS.hard_link.Obj).F_selection.Clear();
     // The group of the last F_deleted entry is the latest one, because deletion appends entries
     // with a rising F_total_del.
     X_N = ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_deleted.get_obj(((C_Designer) THIS.hard_link.Obj).F_deleted.Count-1).Obj).F_Group_del;
     {
     // Each restored item becomes current before the next is placed, so a group A, B comes back as
     // A after the old current item and B after A.
     for (int AL4_index_var_6=((C_Designer) THIS.hard_link.Obj).F_deleted.Count, X_6 = 0; X_6 < AL4_index_var_6; X_6++) {
       AL4_object.Object_assign_hard(ref X_Del, ((C_Designer) THIS.hard_link.Obj).F_deleted.get_obj(X_6).Obj);
       if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
       if (((C_Info_control) X_Del.Obj).F_Group_del == X_N) {
         ((C_Designer) THIS.hard_link.Obj.write).F_selection.Add(X_Del);
         // Columns go back into the form with the same positioning as a new column in
         // M_insert_new_control.
         if (((C_Info_control) X_Del.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_vertical) {
           AL4_object.Object_assign_hard(ref X_Cit, X_Del.Obj);
           AL4_object.Object_assign_hard(ref X_Ci, ((C_Designer) THIS.hard_link.Obj).F_current.Obj);
           switch (((C_Info_control) X_Ci.Obj).F_Kind) {
             case 2 : 
             {
               AL4_object.Object_assign_hard(ref X_Ci, THIS.Do.M_parent_column(X_Ci).Obj);
               
             }
             break;
             case 0 : 
             {
               AL4_object.Object_assign_hard(ref X_Ci, ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count-1).Obj);
               
             }
             break;
           }
           X_I = ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.IndexOf(X_Ci);
           if (AL4_system.Is_none(X_Ci)) {
             X_I = -1;
           }
           ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Insert(X_I+1, X_Cit);
           AL4_object.Object_assign_hard(ref ((C_Designer) THIS.hard_link.Obj.write).F_current, X_Cit.Obj);
           THIS.Do.M_update_construct();
           THIS.Do.M_fill_selector();
           ((C_Paintbox) ((C_Designer) THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
           THIS.Do.M_select_by_current();
         }
         else {
           // Controls go back with the same positioning as a new control in M_insert_new_control.
           // Own controls regain their import and declaration.
           AL4_object.Object_assign_hard(ref X_Ni, X_Del.Obj);
           AL4_object.Object_assign_hard(ref X_Ci, ((C_Designer) THIS.hard_link.Obj).F_current.Obj);
           AL4_object.Object_assign_hard(ref X_Cit, THIS.Do.M_parent_column(X_Ci).Obj);
           X_I = ((C_Info_control) X_Cit.Obj).F_Child_.IndexOf(X_Ci);
           if (X_Cit.Obj == X_Ci.Obj && ((C_Info_control) X_Ci.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_vertical) {
             ((C_Info_control) X_Cit.Obj).F_Child_.Insert(0, X_Ni);
           }
           else {
             switch (((C_Info_control) X_Ci.Obj).F_Kind) {
               case 1 : 
               {
                 ((C_Info_control) X_Ci.Obj.write).F_Child_.Add(X_Ni);
                 
               }
               break;
               case 0 : 
               {
                 ((C_Info_control) ((C_Info_control) X_Ci.Obj).F_Child_.get_obj(((C_Info_control) X_Ci.Obj).F_Child_.Count-1).Obj.write).F_Child_.Add(X_Ni);
                 
               }
               break;
               case 2 : 
               {
                 ((C_Info_control) X_Cit.Obj).F_Child_.Insert(X_I+1, X_Ni);
                 
               }
               break;
             }
           }
           AL4_object.Object_assign_hard(ref ((C_Designer) THIS.hard_link.Obj.write).F_current, X_Ni.Obj);
           if (((C_Info_control) X_Ni.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_own_control) {
             THIS.Do.M_provide_import(((C_Info_control) X_Ni.Obj).F_Class);
             THIS.Do.M_insert_control_decl(X_Ni);
           }
           THIS.Do.M_update_construct();
           THIS.Do.M_fill_selector();
           ((C_Paintbox) ((C_Designer) THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
           THIS.Do.M_select_by_current();
         }
       }
     }
     }
     {
     // Walking from the end, entries are removed while they carry group X_N. The first older group
     // stops the loop, since each group sits at the tail as one run.
     for (int AL4_index_var_7=AL4_system.imin(((C_Designer) THIS.hard_link.Obj).F_deleted.Count-1, ((C_Designer) THIS.hard_link.Obj).F_deleted.Count-1), X_7 = AL4_index_var_7; X_7 > -1; X_7--) {
       AL4_object.Object_assign_hard(ref X_Del, ((C_Designer) THIS.hard_link.Obj).F_deleted.get_obj(X_7).Obj);
       if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
       if (((C_Info_control) X_Del.Obj).F_Group_del != X_N) {
         //_break_ 
         break;
       }
       ((C_Designer) THIS.hard_link.Obj).F_deleted.Delete(X_7);
     }
     }
     // A single restored item becomes the plain current item. With several, they stay in
     // F_selection as a multi-selection.
     if (((C_Designer) THIS.hard_link.Obj).F_selection.Count == 1) {
       AL4_object.Object_assign_hard(ref ((C_Designer) THIS.hard_link.Obj.write).F_current, ((C_Designer) THIS.hard_link.Obj).F_selection.get_obj(0).Obj);
       ((C_Designer) THIS.hard_link.Obj).F_selection.Clear();
       THIS.Do.M_select_by_current();
     }
   }
   finally {
     THIS.Do.M_resume_layout();
   }
 }
 
 }
 }
}
catch ( System.OutOfMemoryException AL4_except_var_9 ) 
 { AL4_system.Any_exception(AL4_except_var_9);
if (AL4_system.Recursion_counter>1) { throw; }  return;  }
finally
 {
// Dec local references 
THIS.hard_link.Ref_dec_hard();
X_Del.Ref_dec_hard();
X_Cit.Ref_dec_hard();
X_Ci.Ref_dec_hard();
X_Ni.Ref_dec_hard();
// End dec 
 }
} //-----------------------------------------------------------


/// <summary>
/// Unlinks the selected items, or the current item when nothing is selected, from the tree. They
/// are kept in F_deleted under a new group number, their declarations are removed, and a neighbour
/// becomes current.
/// </summary>
public virtual void M_delete_control_column () {
Ref_obj X_Contr = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj X_Con = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj X_C = C_Info_control.NoneObj_C_Info_control.hard_link;
Ref_obj X_Del = C_Info_control.NoneObj_C_Info_control.hard_link;

THIS.hard_link.Count += 2;
try {
 {
   // M_delete_control_column
 { // {check not none current, not form_}
 // The form itself, or no current item at all, cannot be deleted.
 if (AL4_system.Is_none(((C_Designer) THIS.hard_link.Obj).F_current) || (((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_current.Obj).F_Kind == C_Designer.E_ctrl_kind.Kind_form)) {
   //_return_ 
   return;
 }
 
 }
 {
 {
   // F_total_del is raised first, so every item deleted here shares the new group number that
   // M_restore_deleted later matches.
   THIS.Do.M_Suspend_layout();
   try {
     ((C_Designer) THIS.hard_link.Obj.write).F_total_del = ((C_Designer) THIS.hard_link.Obj).F_total_del + 1;
     // A multi-selection is deleted as a whole and then cleared. Otherwise only the current item
     // is recorded.
     if (((C_Designer) THIS.hard_link.Obj).F_selection.Count > 0) {
       {
       for (int AL4_index_var_10=((C_Designer) THIS.hard_link.Obj).F_selection.Count, X_10 = 0; X_10 < AL4_index_var_10; X_10++) {
         AL4_object.Object_assign_hard(ref X_Contr, ((C_Designer) THIS.hard_link.Obj).F_selection.get_obj(X_10).Obj);
         if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
         ((C_Designer) THIS.hard_link.Obj.write).F_deleted.Add(X_Contr);
         ((C_Info_control) X_Contr.Obj.write).F_Group_del = ((C_Designer) THIS.hard_link.Obj).F_total_del;
       }
       }
       ((C_Designer) THIS.hard_link.Obj).F_selection.Clear();
     }
     else {
       ((C_Designer) THIS.hard_link.Obj.write).F_deleted.Add(((C_Designer) THIS.hard_link.Obj).F_current);
       ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_current.Obj.write).F_Group_del = ((C_Designer) THIS.hard_link.Obj).F_total_del;
     }
     {
     // Only the last recorded item is checked against the form's columns. When it is a column, it
     // is removed and its next sibling becomes the candidate current item, then the previous
     // sibling, then the form.
     for (int AL4_index_var_11=((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count, X_11 = 0; X_11 < AL4_index_var_11; X_11++) {
       AL4_object.Object_assign_hard(ref X_Con, ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(X_11).Obj);
       if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
       if (X_Con.Obj == ((C_Designer) THIS.hard_link.Obj).F_deleted.get_obj(((C_Designer) THIS.hard_link.Obj).F_deleted.Count-1).Obj) {
         ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Delete(X_11);
         // After Delete, index X_11 holds the following column, or none when the removed column
         // was the last one.
         AL4_object.Object_assign_hard(ref X_C, ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(X_11).Obj);
         if (AL4_system.Is_none(X_C)) {
           AL4_object.Object_assign_hard(ref X_C, ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(X_11-1).Obj);
         }
         if (!AL4_system.Is_none(X_C)) {
           //_break_ 
           break;
         }
         // No column is left, so the form becomes current.
         AL4_object.Object_assign_hard(ref X_C, ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj);
         //_break_ 
         break;
       }
     }
     }
     {
     // The group's entries are taken from the end of F_deleted back to the first entry with
     // another group number.
     for (int AL4_index_var_12=AL4_system.imin(((C_Designer) THIS.hard_link.Obj).F_deleted.Count-1, ((C_Designer) THIS.hard_link.Obj).F_deleted.Count-1), X_12 = AL4_index_var_12; X_12 > -1; X_12--) {
       AL4_object.Object_assign_hard(ref X_Del, ((C_Designer) THIS.hard_link.Obj).F_deleted.get_obj(X_12).Obj);
       if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
       // Entries from older groups stay in F_deleted for earlier restores.
       if (((C_Info_control) X_Del.Obj).F_Group_del != ((C_Designer) THIS.hard_link.Obj).F_total_del) {
         //_break_ 
         break;
       }
       {
       // The column holding the item is found. For example, deleting C from [A, B, C] finds none
       // at index 3, so B becomes the candidate. A sole item falls back to its column.
       for (int AL4_index_var_13=((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count, X_13 = 0; X_13 < AL4_index_var_13; X_13++) {
         AL4_object.Object_assign_hard(ref X_Con, ((C_Info_control) ((C_Designer) THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(X_13).Obj);
         if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
         if (((C_Info_control) X_Con.Obj).F_Child_.Contains(X_Del)) {
           // The position of the deleted item within the column is used to pick the next
           // current item, with the previous one or the column as fallbacks.
           AL4_object.Object_assign_hard(ref X_C, ((C_Info_control) X_Con.Obj).F_Child_.get_obj(((C_Info_control) X_Con.Obj).F_Child_.IndexOf(X_Del)+1).Obj);
           if (AL4_system.Is_none(X_C)) {
             AL4_object.Object_assign_hard(ref X_C, ((C_Info_control) X_Con.Obj).F_Child_.get_obj(((C_Info_control) X_Con.Obj).F_Child_.IndexOf(X_Del)-1).Obj);
           }
           if (AL4_system.Is_none(X_C)) {
             AL4_object.Object_assign_hard(ref X_C, X_Con.Obj);
           }
           ((C_Info_control) X_Con.Obj).F_Child_.Remove(X_Del);
           //_break_ 
           break;
         }
       }
       }
       // Each deleted item's declaration line is removed from the source as well.
       THIS.Do.M_delete_control_decl(X_Del);
     }
     }
     // Because the group is walked backwards, the candidate found for the group's first entry is
     // the one applied here.
     AL4_object.Object_assign_hard(ref ((C_Designer) THIS.hard_link.Obj.write).F_current, X_C.Obj);
     THIS.Do.M_fill_selector();
     THIS.Do.M_select_by_current();
     THIS.Do.M_update_construct();
     ((C_Paintbox) ((C_Designer) THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
   }
   finally {
     THIS.Do.M_resume_layout();
   }
 }
 
 }
 }
}
catch ( System.OutOfMemoryException AL4_except_var_15 ) 
 { AL4_system.Any_exception(AL4_except_var_15);
if (AL4_system.Recursion_counter>1) { throw; }  return;  }
finally
 {
// Dec local references 
THIS.hard_link.Ref_dec_hard();
X_Contr.Ref_dec_hard();
X_Con.Ref_dec_hard();
X_C.Ref_dec_hard();
X_Del.Ref_dec_hard();
// End dec 
 }
} //-----------------------------------------------------------


/// <summary>
/// Finds the first declaration line of the given control in the source and removes it through the
/// undo stack.
/// </summary>
public virtual void M_delete_control_decl (Ref_obj X_Contr) {
string X_N = "";
string X_Decl = "";

THIS.hard_link.Count += 2;
try {
 {
   // M_delete_control_decl
 {
 {
   // Spaces are removed from the name so it matches the compacted declaration text built below.
   X_N = C_String_functions.M_Replace_all(((C_Info_control) X_Contr.Obj).F_Name, " ", "");
   {
   for (int AL4_index_var_16=((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count, X_16 = 0; X_16 < AL4_index_var_16; X_16++) {
     X_Decl = ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_16);
     if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
     X_Decl = C_String_functions.M_Trim(X_Decl);
     // Only trimmed lines starting with "{" are treated as declarations.
     if ("{".Equals(AL4_system.Single_symbol(X_Decl, 0))) {
       if (X_Decl.Contains("//")) {
         X_Decl = C_String_functions.M_Trim(AL4_system.Substring(X_Decl, 0, AL4_system.Find_str(X_Decl, "//")-1));
       }
       // The line is compacted: tabs become spaces, and spaces after "}" and around "|" are
       // dropped. For example, "{Button} Button1" becomes "{Button}Button1".
       X_Decl = C_String_functions.M_Replace_all(C_String_functions.M_Trim(X_Decl), string.Concat((object)'\t'), " ");
       X_Decl = C_String_functions.M_Replace_all(X_Decl, "} ", "}");
       X_Decl = C_String_functions.M_Replace_all(X_Decl, " |", "|");
       X_Decl = C_String_functions.M_Replace_all(X_Decl, "| ", "|");
       {
       for (int AL4_index_var_17=X_Decl.Length+1, X_17 = 0; X_17 < AL4_index_var_17; X_17++) {
         if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
         if (!((X_Decl.Contains("} ") || X_Decl.Contains(string.Concat((object)'\t'))) || (X_Decl.Contains(" |") || X_Decl.Contains("| ")))) {
           //_break_ 
           break;
         }
       }
       }
       // A match is class + name followed by a space, comma, '[' or '\0', so "Button1" does not
       // match a line declaring "Button12".
       if (C_String_functions.M_Starting(X_Decl, ((C_Info_control) X_Contr.Obj).F_Class + X_N) && (" ,[" + '\0').Contains(AL4_system.Single_symbol(X_Decl, (((C_Info_control) X_Contr.Obj).F_Class + X_N).Length))) {
         ((C_Undo_stack) ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Delete(X_16, 0, ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_16));
         ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Delete(X_16);
         //_return_ 
         return;
       }
     }
   }
   }
 }
 
 }
 }
}
finally
 {
// Dec local references 
THIS.hard_link.Ref_dec_hard();
// End dec 
}
} //-----------------------------------------------------------

/// <summary>
/// Inserts a "class name" declaration line before the before_CONSTRUCT method, as a single undo
/// step.
/// </summary>
public virtual void M_insert_control_decl (Ref_obj X_Contr) {
int X_I = 0;
DynAStr X_add = new DynAStr(); // ---------------------- DynAStr  X_add

THIS.hard_link.Count += 2;
try {
 {
   // M_insert_control_decl
 {
 {
   // Blank names, and names starting with "|", get no declaration.
   if ("".Equals(C_String_functions.M_Trim(((C_Info_control) X_Contr.Obj).F_Name)) || C_String_functions.M_Starting(C_String_functions.M_Trim(((C_Info_control) X_Contr.Obj).F_Name), "|")) {
     //_return_ 
     return;
   }
   // X_I is the line index that M_find_method returns for before_CONSTRUCT, and the insertion is
   // made there.
   X_I = THIS.Do.M_find_method("before_CONSTRUCT");
   // The declaration is followed by two blank lines. Written as class, space, name, it is the form
   // M_delete_control_decl later finds.
   X_add.Add(((C_Info_control) X_Contr.Obj).F_Class + " " + ((C_Info_control) X_Contr.Obj).F_Name);
   X_add.Add("");
   X_add.Add("");
   ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos = X_I;
   ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos = 0;
   ((C_Undo_stack) ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(true);
   ((C_Ide_al4) ((C_Designer) THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Insert_lines(((C_Designer) THIS.hard_link.Obj).F_Ide_source_, X_add);
   // When the line just above the insertion point is blank, it is deleted so that blank lines do
   // not pile up. The deletion is recorded in the same undo group.
   if ("".Equals(C_String_functions.M_Trim(((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(X_I-1)))) {
     ((C_Undo_stack) ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Delete(X_I-1, 0, "");
     ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Delete(X_I-1);
   }
   ((C_Undo_stack) ((C_Ide_source) ((C_Designer) THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group(false);
 }
 
 }
 }
}
catch ( System.OutOfMemoryException AL4_except_var_21 ) 
 { AL4_system.Any_exception(AL4_except_var_21);
if (AL4_system.Recursion_counter>1) { throw; }  return;  }
finally
 {
// Dec local references 
THIS.hard_link.Ref_dec_hard();
X_add.Clear();
// End dec 
}
} //-----------------------------------------------------------

} // class Methods_C_Designer

} // namespace AL4_project
