/*
 * Handles the designer's closing, mouse-down and mouse-move events, turning presses and drags over
 * the form preview into changes of the selection, the current control, the drag target and the
 * hint and count labels. Mouse-down hit-tests the press against the form's top-level children and
 * then their children, and either starts a drag, replaces, extends or shrinks the selection, or
 * with Ctrl searches the IDE source for the control's alias. Mouse-move updates the hint for INS_
 * senders and otherwise stops unless F_dragging or F_selecting is set, which mouse-down sets.
 * While dragging it updates F_target and F_drag_upper_half; while selecting it adds the controls
 * passed over to the shared F_selection list. M_fullfill_selection prunes that list, and
 * M_show_sel_count refreshes the count label and repaints when the label changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;

namespace AL4_project {
// *************** declaration of class Methods_C_Designer ***************

public partial class Methods_C_Designer : Methods_C_Form {


/// <summary>
/// Hides the designer and returns 1; it returns 0 only when a too-deep recursion is caught at the
/// outermost level.
/// </summary>
public override byte M_closing() {
  // The depth check runs before the increment and outside the try, so a throw here leaves the
  // counter unchanged; the finally below undoes the increment on every other path.
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++;

  byte Result = 0;

  try {
    Result = 1;

    THIS.Do.M_Hide();
    return Result;

  } catch (TooDeepRecursionException ex) {
   AL4_system.Any_exception(ex);
   // Nested calls rethrow so the recursion error unwinds to the outermost handler, which reports
   // it and returns 0.
   if ( AL4_system.Recursion_counter > 1 ) throw;
   return 0;

  } finally {AL4_system.Recursion_counter--;}
}


/// <summary>
/// Chooses what a press on the preview does from the hit control, the Shift and Ctrl keys and the
/// mouse button.
/// </summary>
public override void M_mouse_down() {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++;

  Ref_obj V_r = C_Geometry.St_rect.New() ;
  Ref_obj V_show_pos = C_Geometry.St_point.New() ;
  Ref_obj V_mouse = C_Geometry.St_point.New() ;
  Ref_obj V_show_r = C_Geometry.St_rect.New() ;
  bool V_done = false;
  // V_i and V_ii start as the none object and are reassigned on each loop step through
  // Object_assign_hard; every Ref_obj local is released in the outer finally.
  Ref_obj V_i = C_Info_control.NoneObj_C_Info_control.hard_link;
  Ref_obj V_child_r = C_Geometry.St_rect.New() ;
  Ref_obj V_child_r_g = C_Geometry.St_rect.New() ;
  Ref_obj V_ii = C_Info_control.NoneObj_C_Info_control.hard_link;
  Ref_obj V_Sh_bounds = C_Geometry.St_rect.New() ;
  Ref_obj V_child_r_phy = C_Geometry.St_rect.New() ;
  Ref_obj V_r_phy = C_Geometry.St_rect.New() ;
  string V_ala = "";

  // Raises the hard reference count on THIS so the designer stays held while the handler runs; the
  // outer finally calls Ref_dec_hard on it.
  THIS.hard_link.Count+=2;

  try {
    // A press on an INS_ palette button only records it as F_pressed_button and repaints that
    // button; the form is not hit-tested.
    if (C_String_functions.M_Starting(THIS.Do.M_sender_alias(),"INS_")) {
      AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_pressed_button, AL4_system.As_obj(THIS.Do.M_sender(),C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj);
      ((C_Paintbox)(AL4_system.As_obj(THIS.Do.M_sender(),C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj)).Do.M_Invalidate_all();
      return ;
    }
    // Only presses whose sender alias is FORM go on; any other sender is ignored.
    if (!("FORM".Equals(THIS.Do.M_sender_alias()))) return ;


    AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_time_mouse_down, C_Date_time.M_Now().Obj);

    AL4_object.Object_assign_hard(ref V_r, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Visible_area().Obj);

    AL4_object.Object_assign_hard(ref V_mouse, THIS.Do.M_mouse().Obj);

    // The mouse point is offset by the visible area's location so it can be compared with the draw
    // bounds tested below.
    AL4_object.Object_assign_hard(ref V_show_pos, C_Geometry.M_Offset_pt(V_mouse,((C_Geometry.St_point)((C_Geometry.St_rect)V_r.Obj).f_Loc.Obj).f_X,((C_Geometry.St_point)((C_Geometry.St_rect)V_r.Obj).f_Loc.Obj).f_Y).Obj);


    // Layout stays suspended during the hit test; the finally resumes it even on the early return
    // inside.
    THIS.Do.M_Suspend_layout();

    try {

      AL4_object.Object_assign_hard(ref V_show_r, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

      // A press less than 22 units below the preview's top selects the form itself, and V_done
      // makes the loop stop at its first step. With top 0, Y 15 selects the form and Y 30 goes on
      // to test the children.
      if (((C_Geometry.St_point)V_show_pos.Obj).f_Y<C_Geometry.M_Top(V_show_r)+22) {
        ((C_Designer)THIS.hard_link.Obj).F_selection.Clear();

        AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, ((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj);

        THIS.Do.M_select_by_current();

        V_done = true;

      }



      // Walks the form's top-level children; only the first one containing the point is handled,
      // since every path through the hit branch ends in break or return.
      for(int stop_85 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count,
 index_85 = 0;index_85 < stop_85;index_85++){

        AL4_object.Object_assign_hard(ref V_i, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(index_85).Obj);


        // Each step counts down the global activity counter; once it is below zero,
        // check_long_operation is called.
        if ((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
        if (V_done) break;

        AL4_object.Object_assign_hard(ref V_child_r, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

        // The child's draw bounds are moved by the preview bounds' location to give its rectangle
        // in the same coordinates as V_show_pos.
        AL4_object.Object_assign_hard(ref V_child_r_g, C_Geometry.M_Offset_by_point(((C_Info_control)V_i.Obj).F_Draw_bounds,((C_Geometry.St_rect)V_child_r.Obj).f_Loc).Obj);

        if (C_Geometry.M_Contains(V_child_r_g,V_show_pos)) {
          for(int stop_86 = ((C_Info_control)V_i.Obj).F_Child_.Count,
 index_86 = 0;index_86 < stop_86;index_86++){

            AL4_object.Object_assign_hard(ref V_ii, ((C_Info_control)V_i.Obj).F_Child_.get_obj(index_86).Obj);

            if ((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();

            AL4_object.Object_assign_hard(ref V_Sh_bounds, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

            AL4_object.Object_assign_hard(ref V_child_r_phy, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

            // A grandchild's rectangle is its own draw bounds shifted by the preview location plus
            // its parent's draw-bounds location; with the preview at (0,0) and the parent at
            // (20,40), child bounds at (5,5) sized 50x20 span (25,45) to (75,65).
            AL4_object.Object_assign_hard(ref V_r_phy, C_Geometry.M_Offset_rect(((C_Info_control)V_ii.Obj).F_Draw_bounds,((C_Geometry.St_point)((C_Geometry.St_rect)V_Sh_bounds.Obj).f_Loc.Obj).f_X+((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)V_i.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_X,((C_Geometry.St_point)((C_Geometry.St_rect)V_child_r_phy.Obj).f_Loc.Obj).f_Y+((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)V_i.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_Y).Obj);

            if (C_Geometry.M_Contains(V_r_phy,V_show_pos)) {

              // A left press (button 1) without Shift starts a drag if the control is already
              // selected, or if the selection is empty and the control is of the own-control kind.
              // && binds tighter than ||, so the kind check applies only to the empty-selection
              // case.
              if (!(((C_Form.St_key_info)((C_Designer)THIS.hard_link.Obj).F_Key.Obj).f_Shift)&&THIS.Do.M_mouse_button()==1) {
                if ((((C_Designer)THIS.hard_link.Obj).F_selection.Contains(V_ii))||(((C_Designer)THIS.hard_link.Obj).F_selection.Count==0)&&((C_Info_control)V_ii.Obj).F_Kind==C_Designer.E_ctrl_kind.Kind_own_control) {
                  // F_down_pos gets a clone of the press point, not the V_show_pos object released
                  // at the end.
                  AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_down_pos, ((Structure_any)V_show_pos.Obj).Clone().Obj);

                  ((C_Designer)THIS.hard_link.Obj.write).F_dragging = true;

                  AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, (V_ii).Obj);

                  THIS.Do.M_select_by_current();

                  AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_target, (V_ii).Obj);

                  THIS.Do.M_show_sel_count();

                  ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
                  // Returning here still runs both finally blocks but skips M_Any_change at the
                  // end.
                  return ;
                }
              }
              // Without Shift, the press replaces the selection with this control and breaks out,
              // so the alias lookup below is reached only while Shift is held.
              if (!(((C_Form.St_key_info)((C_Designer)THIS.hard_link.Obj).F_Key.Obj).f_Shift)) {
                ((C_Designer)THIS.hard_link.Obj).F_selection.Clear();

                AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, (V_ii).Obj);

                THIS.Do.M_select_by_current();
                V_done = true;
                break;
              } else if (((C_Form.St_key_info)((C_Designer)THIS.hard_link.Obj).F_Key.Obj).f_Shift&&!(AL4_system.Is_none(V_ii))&&!(((C_Designer)THIS.hard_link.Obj).F_selection.Contains(V_ii))) {
                ((C_Designer)THIS.hard_link.Obj.write).F_selecting = true;

                ((C_Designer)THIS.hard_link.Obj.write).F_selection.Add(V_ii) ;

                // Shift on an unselected control adds it and sets F_selecting so mouse-move keeps
                // adding controls; clearing F_do_not_select lets any control be added.
                AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_do_not_select, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);

                // Runs before F_current moves to V_ii, so with true it puts the previously current
                // control at the front of the selection if it was missing.
                THIS.Do.M_fullfill_selection(true);

                AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, (V_ii).Obj);

              } else if (((C_Form.St_key_info)((C_Designer)THIS.hard_link.Obj).F_Key.Obj).f_Shift&&!(AL4_system.Is_none(V_ii))&&(((C_Designer)THIS.hard_link.Obj).F_selection.Contains(V_ii))) {
                ((C_Designer)THIS.hard_link.Obj).F_selection.Remove(V_ii) ;

                // Shift on a selected control removes it and keeps it in F_do_not_select, so the
                // selecting branch of mouse-move skips it until another control is added.
                AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_do_not_select, (V_ii).Obj);

                THIS.Do.M_fullfill_selection(false);

                AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, (V_ii).Obj);

              } else {
                // Reached only with Shift held and V_ii being the none object.
                AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, (V_ii).Obj);

                THIS.Do.M_select_by_current();
              }

              // The alias is unquoted here and then wrapped in double quotes for the search.
              V_ala=C_Designer.M_Unquoted(((C_Info_control)V_ii.Obj).F_Alias);

              if (((C_Form.St_key_info)((C_Designer)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) {
                ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Provide_find_dialog();

                {bool V_old_flags = ((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj).F_Do_not_use_flags;

                  // F_Do_not_use_flags is forced on for the search; the finally restores the saved
                  // value even if the search throws.
                  try {
                    ((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj.write).F_Do_not_use_flags = true;
                    // When M_Search_text reports a match, the IDE centers its current line.
                    if (((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj).Do.M_Search_text(1,'"'+V_ala+'"')) {
                      ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Center_current_line();

                    }
                  } finally {
                    ((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj.write).F_Do_not_use_flags = V_old_flags;
                  };
                }
              }
              V_done = true;
              break;
            }

          }

          // Once a grandchild was handled, the outer loop stops too.
          if (V_done) break;

          ((C_Designer)THIS.hard_link.Obj).F_selection.Clear();


          ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();

          // otherwise select the form;

          AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_current, V_i.Obj);

          // A press inside a top-level child but on none of its children clears the selection and
          // makes that child current.
          THIS.Do.M_select_by_current();

          // Unlike the grandchild case, this alias is quoted for the search without M_Unquoted.
          V_ala=((C_Info_control)V_i.Obj).F_Alias;

          if (((C_Form.St_key_info)((C_Designer)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) {
            ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Provide_find_dialog();

            {bool V_old_flags = ((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj).F_Do_not_use_flags;

              try {
                ((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj.write).F_Do_not_use_flags = true;
                if (((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj).Do.M_Search_text(1,'"'+V_ala+'"')) {
                  ((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Center_current_line();

                }
              } finally {
                ((C_Find_text)((C_Ide_al4)((C_Designer)THIS.hard_link.Obj).F_Ide_.Obj).F_Find_dialog.Obj.write).F_Do_not_use_flags = V_old_flags;
              };
            }
          }
          // Ends the outer loop after the first containing top-level child, whether or not Ctrl
          // was held.
          break;
        }

      }


      // Refreshes the count label for the selection left by whichever branch ran.
      THIS.Do.M_show_sel_count();

    } finally {
      THIS.Do.M_resume_layout();
    }

    // Runs on every path that reaches the end of the hit test, including the press on the top
    // strip.
    THIS.Do.M_Any_change();



  } catch (OutOfMemoryException ex) {
   AL4_system.Any_exception(ex);
   // As in the recursion case, nested calls rethrow and only the outermost call reports and
   // returns.
   if ( AL4_system.Recursion_counter > 1 ) throw;
   return;

  } catch (TooDeepRecursionException ex) {
   AL4_system.Any_exception(ex);
   if ( AL4_system.Recursion_counter > 1 ) throw;
   return;

  } finally {THIS.hard_link.Ref_dec_hard();AL4_system.Recursion_counter--;V_r.Ref_dec_hard();V_show_pos.Ref_dec_hard();V_mouse.Ref_dec_hard();V_show_r.Ref_dec_hard();V_i.Ref_dec_hard();V_child_r.Ref_dec_hard();V_child_r_g.Ref_dec_hard();V_ii.Ref_dec_hard();V_Sh_bounds.Ref_dec_hard();V_child_r_phy.Ref_dec_hard();V_r_phy.Ref_dec_hard();}
}


/// <summary>
/// Tracks hover for the hint and, while dragging or selecting, updates the target or grows the
/// selection.
/// </summary>
public override void M_mouse_move() {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4_system.Recursion_counter++;

  string V_ala = "";
  Ref_obj V_r = C_Geometry.St_rect.New() ;
  Ref_obj V_show_pos = C_Geometry.St_point.New() ;
  Ref_obj V_mouse = C_Geometry.St_point.New() ;
  Ref_obj V_old_target = C_Info_control.NoneObj_C_Info_control.hard_link;
  Ref_obj V_i = C_Info_control.NoneObj_C_Info_control.hard_link;
  Ref_obj V_child_r = C_Geometry.St_rect.New() ;
  Ref_obj V_child_rr = C_Geometry.St_rect.New() ;
  Ref_obj V_child_r_g = C_Geometry.St_rect.New() ;
  Ref_obj V_ii = C_Info_control.NoneObj_C_Info_control.hard_link;
  Ref_obj V_Sh_bounds = C_Geometry.St_rect.New() ;
  Ref_obj V_child_r_phy = C_Geometry.St_rect.New() ;
  Ref_obj V_r_phy = C_Geometry.St_rect.New() ;
  Ref_obj V_mouse_g = C_Geometry.St_point.New() ;

  THIS.hard_link.Count+=2;

  try {
    V_ala=THIS.Do.M_sender_alias();
    // Palette buttons show their alias after the INS_ prefix in the hint; otherwise a non-empty
    // hint is cleared, so the label is written only when its text changes.
    if (C_String_functions.M_Starting(V_ala,"INS_")) {
      ((C_Label)((C_Designer)THIS.hard_link.Obj).F_Hint.Obj).Do.M_Set_text(AL4_system.Substring(V_ala,"INS_".Length,V_ala.Length-1));
    } else if (!("".Equals(((C_Label)((C_Designer)THIS.hard_link.Obj).F_Hint.Obj).Do.M_Text()))) {
      ((C_Label)((C_Designer)THIS.hard_link.Obj).F_Hint.Obj).Do.M_Set_text("");
    }

    // Without a drag or Shift-selection started by mouse-down, nothing below runs.
    if (!(((C_Designer)THIS.hard_link.Obj).F_dragging)&&!(((C_Designer)THIS.hard_link.Obj).F_selecting)) return ;




    AL4_object.Object_assign_hard(ref V_r, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Visible_area().Obj);

    AL4_object.Object_assign_hard(ref V_mouse, THIS.Do.M_mouse().Obj);

    AL4_object.Object_assign_hard(ref V_show_pos, C_Geometry.M_Offset_pt(V_mouse,((C_Geometry.St_point)((C_Geometry.St_rect)V_r.Obj).f_Loc.Obj).f_X,((C_Geometry.St_point)((C_Geometry.St_rect)V_r.Obj).f_Loc.Obj).f_Y).Obj);

    // The target at entry is kept so a change can be detected for the repaint at the end.
    AL4_object.Object_assign_hard(ref V_old_target, ((C_Designer)THIS.hard_link.Obj).F_target.Obj);

    // Unlike mouse-down, this loop does not stop at the first containing child; every top-level
    // child is tested on each move.
    for(int stop_87 = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count,
 index_87 = 0;index_87 < stop_87;index_87++){

      AL4_object.Object_assign_hard(ref V_i, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(index_87).Obj);


      if ((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();

      AL4_object.Object_assign_hard(ref V_child_r, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

      AL4_object.Object_assign_hard(ref V_child_rr, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

      // Same rectangle as in mouse-down, built from the X and Y of two separate reads of the
      // preview bounds.
      AL4_object.Object_assign_hard(ref V_child_r_g, C_Geometry.M_Offset_rect(((C_Info_control)V_i.Obj).F_Draw_bounds,((C_Geometry.St_point)((C_Geometry.St_rect)V_child_r.Obj).f_Loc.Obj).f_X,((C_Geometry.St_point)((C_Geometry.St_rect)V_child_rr.Obj).f_Loc.Obj).f_Y).Obj);

      if (C_Geometry.M_Contains(V_child_r_g,V_show_pos)) {
        for(int stop_88 = ((C_Info_control)V_i.Obj).F_Child_.Count,
 index_88 = 0;index_88 < stop_88;index_88++){

          AL4_object.Object_assign_hard(ref V_ii, ((C_Info_control)V_i.Obj).F_Child_.get_obj(index_88).Obj);

          if ((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();

          AL4_object.Object_assign_hard(ref V_Sh_bounds, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

          AL4_object.Object_assign_hard(ref V_child_r_phy, ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Bounds().Obj);

          AL4_object.Object_assign_hard(ref V_r_phy, C_Geometry.M_Offset_rect(((C_Info_control)V_ii.Obj).F_Draw_bounds,((C_Geometry.St_point)((C_Geometry.St_rect)V_Sh_bounds.Obj).f_Loc.Obj).f_X+((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)V_i.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_X,((C_Geometry.St_point)((C_Geometry.St_rect)V_child_r_phy.Obj).f_Loc.Obj).f_Y+((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)V_i.Obj).F_Draw_bounds.Obj).f_Loc.Obj).f_Y).Obj);

          if (C_Geometry.M_Contains(V_r_phy,V_show_pos)) {

            if (((C_Designer)THIS.hard_link.Obj).F_dragging) {
              // The for(;;) body runs exactly once because of the break at its end.
              for(;;) {

                AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_target, (V_ii).Obj);

                // F_drag_upper_half is true when the point is at or above the rectangle's middle:
                // top 100 and height 30 give 115, so Y 110 is upper and Y 120 is not.
                AL4_object.Object_assign_hard(ref V_mouse_g, C_Geometry.M_Offset_pt(V_mouse,((C_Geometry.St_point)((C_Geometry.St_rect)V_r.Obj).f_Loc.Obj).f_X,((C_Geometry.St_point)((C_Geometry.St_rect)V_r.Obj).f_Loc.Obj).f_Y).Obj);

                ((C_Designer)THIS.hard_link.Obj.write).F_drag_upper_half = ((C_Geometry.St_point)V_mouse_g.Obj).f_Y<=C_Geometry.M_Top(V_r_phy)+AL4_system.Safe_div(((C_Geometry.St_rect)V_r_phy.Obj).f_Height,2);
                break;
              }
            } else if (!(((C_Info_control)V_ii.Obj) == ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_do_not_select.Obj) )) {
              ((C_Designer)THIS.hard_link.Obj.write).F_selection.Add(V_ii) ;

              // Each control passed over is appended unless it is F_do_not_select;
              // M_fullfill_selection(false) then drops any duplicate this Add created and any
              // control not of the own-control kind.
              AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_do_not_select, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);

              THIS.Do.M_fullfill_selection(false);
            }

          }

        }

        // If the target equals the one at entry, the top-level child becomes the target with the
        // upper-half flag off. This always happens in selecting mode, and also when the hovered
        // grandchild was already the target.
        if (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_target.Obj) == ((C_Info_control)V_old_target.Obj) ) {
          AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_target, V_i.Obj);

          ((C_Designer)THIS.hard_link.Obj.write).F_drag_upper_half = false;
        }

      }

    }


    // Repaints the preview only when the drop target changed.
    if (!(((C_Info_control)V_old_target.Obj) == ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_target.Obj) )) ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();


  } catch (OutOfMemoryException ex) {
   AL4_system.Any_exception(ex);
   if ( AL4_system.Recursion_counter > 1 ) throw;
   return;

  } catch (TooDeepRecursionException ex) {
   AL4_system.Any_exception(ex);
   if ( AL4_system.Recursion_counter > 1 ) throw;
   return;

  } finally {THIS.hard_link.Ref_dec_hard();AL4_system.Recursion_counter--;V_r.Ref_dec_hard();V_show_pos.Ref_dec_hard();V_mouse.Ref_dec_hard();V_old_target.Ref_dec_hard();V_i.Ref_dec_hard();V_child_r.Ref_dec_hard();V_child_rr.Ref_dec_hard();V_child_r_g.Ref_dec_hard();V_ii.Ref_dec_hard();V_Sh_bounds.Ref_dec_hard();V_child_r_phy.Ref_dec_hard();V_r_phy.Ref_dec_hard();V_mouse_g.Ref_dec_hard();}
}


/// <summary>
/// With X_append_curr it first inserts F_current at index 0 if missing, then prunes duplicates and
/// non-own-control entries.
/// </summary>
public virtual void M_fullfill_selection(bool X_append_curr) {
  bool V_added = false;
  Ref_obj V_i = C_Info_control.NoneObj_C_Info_control.hard_link;

  THIS.hard_link.Count+=2;

  try {
    if (X_append_curr&&!(((C_Designer)THIS.hard_link.Obj).F_selection.Contains(((C_Designer)THIS.hard_link.Obj).F_current))) {
      V_added = true;

      ((C_Designer)THIS.hard_link.Obj).F_selection.Insert(0,((C_Designer)THIS.hard_link.Obj).F_current) ;
    }

    // Both imin arguments are equal, so the start is Count-1; stop2_89 ends as 0, so indexes
    // Count-1 down to 1 are visited and index 0 never is. An empty list gives -1 and no steps.
    int stop_89 = AL4_system.imin(((C_Designer)THIS.hard_link.Obj).F_selection.Count-1,((C_Designer)THIS.hard_link.Obj).F_selection.Count-1);

    int stop2_89 = AL4_system.imax(1,0);
    int index_89 = stop_89;
    stop2_89--;

    for(; index_89 > stop2_89;index_89--){

      AL4_object.Object_assign_hard(ref V_i, ((C_Designer)THIS.hard_link.Obj).F_selection.get_obj(index_89).Obj);


      if ((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
      // An entry is deleted when an equal one appears earlier in the list or it is not of the
      // own-control kind. Walking backward keeps unvisited indexes valid after Delete; [A,B,A,L]
      // with L not own-kind becomes [A,B].
      if (((C_Designer)THIS.hard_link.Obj).F_selection.IndexOf(V_i)<index_89||((C_Info_control)V_i.Obj).F_Kind!=C_Designer.E_ctrl_kind.Kind_own_control) {
        V_added = true;
        ((C_Designer)THIS.hard_link.Obj).F_selection.Delete(index_89 ) ;
      }
    }

    // The count label is refreshed only when something was inserted or deleted.
    if (V_added) THIS.Do.M_show_sel_count();


  } catch (OutOfMemoryException ex) {
   AL4_system.Any_exception(ex);
   // Nested calls rethrow; only the outermost call reports and returns.
   if ( AL4_system.Recursion_counter > 1 ) throw;
   return;

  } finally {THIS.hard_link.Ref_dec_hard();V_i.Ref_dec_hard();}
}


/// <summary>
/// Writes the selection count into its label and repaints the preview only when the text changed.
/// </summary>
public virtual void M_show_sel_count() {
  int V_num_sel = 0;
  string V_s = "";
  bool V_modified = false;

  V_num_sel=((C_Designer)THIS.hard_link.Obj).F_selection.Count;

  // With an empty selection, a current control that is not the none object counts as one selected.
  if (V_num_sel==0&&!(AL4_system.Is_none(((C_Designer)THIS.hard_link.Obj).F_current))) {
    V_num_sel = 1;
  }

  // The text is the localized entry at 71 past First_localize_item, a space, and the count.
  V_s = AL4_system.Localize_str[71+C_Designer.First_localize_item]+" "+AL4_system.Str(V_num_sel);


  if (!(((C_Label)((C_Designer)THIS.hard_link.Obj).F_Label_count_selected.Obj).Do.M_Text().Equals(V_s))) {
    ((C_Label)((C_Designer)THIS.hard_link.Obj).F_Label_count_selected.Obj).Do.M_Set_text(V_s);
    V_modified = true;
  }

  // Repaints only when the label text was actually replaced.
  if (V_modified) ((C_Paintbox)((C_Designer)THIS.hard_link.Obj).F_Form_show.Obj).Do.M_Invalidate_all();
}


};//class
}//namespace
