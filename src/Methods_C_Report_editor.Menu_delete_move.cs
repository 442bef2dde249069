/*
 * Handles the report editor's menu commands and the cell and band edits they start: deleting and
 * restoring selected cells, moving selected cells into the previous or next band, and moving a
 * whole band up. Cells live in F_All_cells and their text in the parallel F_All_values list, so
 * each insert or delete is applied to both lists at the same index. The edit methods share a
 * pattern: they tag affected cells with a sentinel band value (999999 or 1000000), remove tagged
 * entries in a backward pass, and then insert or retag copies and rebuild F_selected. Each edit
 * method ends by calling M_fill_selector, M_select_by_current and M_update_construct.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
  public partial class Methods_C_Report_editor : Methods_C_Form
  {
    // The bare Do of these methods is the editor's own method table.
    Methods_C_Report_editor Do { get { return THIS.Do; } }

    /// <summary>
    /// Dispatches a menu command by the alias of the item that sent it. Most commands are forwarded
    /// to the edit methods below. Grid and display-mode commands change editor fields directly and
    /// then force a repaint.
    /// </summary>
    public override void M_menu_item()
    {
      #region
      // The guard runs before the counter is incremented and outside the try, so a throw here
      // changes neither Recursion_counter nor the reference count.
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) 
        { throw new TooDeepRecursionException(); }
      AL4.AL4_system.Recursion_counter++;
      string sender_alias = "";
      // Raises the editor's hard reference count for the call. The finally block calls
      // Ref_dec_hard on every exit path, including the early return of the GRID_ branch.
      hard_link.Count += 2;
      try
        {
          sender_alias = Do.M_sender_alias();
          // An alias starting with GRID_ carries a grid size in its tail. The tail is cut out with
          // the AL4 Substring helper, converted with Int and stored in F_grid.
          if (C_String_functions.M_Starting(sender_alias,"GRID_"))
            {
              ((C_Report_editor)hard_link.Obj.write).F_grid = AL4.AL4_system.Int(AL4.AL4_system.Substring(sender_alias,"GRID_".Length,(sender_alias.Length) - (1)));
              // Clamps the grid to at least 1, so a parsed zero or negative size becomes 1.
              if (THIS.F_grid<1) {((C_Report_editor)hard_link.Obj.write).F_grid = 1;}
              ((C_Paintbox)THIS.F_Report_show.Obj).Do.M_Invalidate_all();
              return;
            }
          // An alias that matches no case has no effect.
          switch (sender_alias)
            {
              case "DEL_SEL": Do.M_delete_selected();break;
              case "UNDO_DEL": Do.M_undo_deleted();break;
              case "ADD_BAND": Do.M_add_band();break;
              case "ADD_CELL":
                Do.M_create_new_cell();
                break;
              case "DUPLICATE":
                Do.M_duplicate_selected();
                break;
              case "MOVE_DOWN":
                // With a selection, the whole selection moves. With none, a current cell that is
                // not a band row is first added to F_selected so the same move path handles it. A
                // current band row instead moves the whole band.
                if (THIS.F_selected.Count > 0) {Do.M_move_to_next_band();}
                else if ((THIS.F_current>=0)&&(!Do.M_is_band(THIS.F_current))) 
                {
                  ((C_Report_editor)hard_link.Obj.write).F_selected.Add(THIS.F_current);
                  Do.M_move_to_next_band();
                }
                else if (Do.M_is_band(THIS.F_current)) {Do.M_move_band_down();}
                break;
              case "MOVE_UP": 
                // Mirrors MOVE_DOWN, using the previous band and M_move_band_up.
                if (THIS.F_selected.Count > 0) {Do.M_move_to_prev_band();}
                else if ((THIS.F_current>=0)&&(!Do.M_is_band(THIS.F_current)))
                {
                  ((C_Report_editor)hard_link.Obj.write).F_selected.Add(THIS.F_current);
                  Do.M_move_to_prev_band();
                }
                else if (Do.M_is_band(THIS.F_current)) {Do.M_move_band_up();}
                break;
              case "BRING_TO_FRONT": 
                // Unlike the move commands, a current band row with no selection is ignored here
                // and in SEND_TO_BACK.
                if (THIS.F_selected.Count>0) {Do.M_bring_to_front();}
                else if ((THIS.F_current>=0)&&(!Do.M_is_band(THIS.F_current)))
                {
                  ((C_Report_editor)hard_link.Obj.write).F_selected.Add(THIS.F_current);
                  Do.M_bring_to_front();
                }
                break;
              case "SEND_TO_BACK":
                if (THIS.F_selected.Count>0) {Do.M_send_to_back();}
                else if ((THIS.F_current>=0)&&(!Do.M_is_band(THIS.F_current)))
                {
                  ((C_Report_editor)hard_link.Obj.write).F_selected.Add(THIS.F_current);
                  Do.M_send_to_back();
                }
                break;
              // SCHEMA and MODE_ASIS only flip F_schematic and repaint the whole report view.
              case "SCHEMA":
                ((C_Report_editor)hard_link.Obj.write).F_schematic = true;
                ((C_Paintbox)THIS.F_Report_show.Obj).Do.M_Invalidate_all();
                break;
              case "MODE_ASIS":
                ((C_Report_editor)hard_link.Obj.write).F_schematic = false;
                ((C_Paintbox)THIS.F_Report_show.Obj).Do.M_Invalidate_all();
                break;
            }
        }
      catch (OutOfMemoryException e)
        {
          // Out-of-memory and recursion-depth errors are reported through Any_exception. They are
          // rethrown only when this call is nested inside another counted call (counter above 1),
          // so at the outermost level they are swallowed.
          AL4.AL4_system.Any_exception(e);
          if (AL4.AL4_system.Recursion_counter>1) { throw; }
          return;
        }
      catch (TooDeepRecursionException e)
        {
          AL4.AL4_system.Any_exception(e);
          if (AL4.AL4_system.Recursion_counter>1) { throw; }
          return;
        }
      finally 
        {
          hard_link.Ref_dec_hard();
          AL4.AL4_system.Recursion_counter--;
        }
      #endregion
    }  /*M_menu_item*/

    #region M_delete_selected
    /// <summary>
    /// Deletes every cell listed in F_selected and keeps clones of them and their text so that
    /// M_undo_deleted can restore them.
    /// </summary>
    public virtual void M_delete_selected()
    { 
      Int32 k = 0;
      Ref_obj sel = C_Report.St_cell.New();
      Int32 dp = 0;
      hard_link.Count += 2;
      try
        {
          // Emptying the undo buffers first means only the most recent deletion can be restored.
          THIS.F_deleted_cells.Clear();
          THIS.F_deleted_val.Clear();
          for (Int32 dk = THIS.F_selected.Count,k_ = 0;k_ < dk;k_++)
            {
              k = THIS.F_selected.get_int(k_);
              // In every loop of these methods, each iteration decrements global_activity_counter
              // and calls check_long_operation once the counter drops below zero.
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              // The first pass only tags each cell with band 999999 and does not remove it, so the
              // indices still waiting in F_selected keep pointing at the same cells. The clone
              // saved for undo is taken before tagging, so it keeps the cell's original band.
              AL4.AL4_object.Object_assign_hard(ref sel,Structure_any.Dismiss_array_item(THIS.F_All_cells,k).Obj);
              ((C_Report_editor)hard_link.Obj.write).F_deleted_cells.Add(((Structure_any)sel.Obj).Clone());
              ((C_Report_editor)hard_link.Obj.write).F_deleted_val.Add(THIS.F_All_values.get_str(k));
              ((C_Report.St_cell)sel.Obj.write).f_Band = 999999;
              ((C_Report_editor)hard_link.Obj.write).F_All_cells.set_obj(k,Structure_any.Dismiss_structure(ref sel));
            }
          // Walks backwards so that a deletion never shifts an index still to be visited. For
          // example, tags at 2 and 5 are removed as 5 and then 2, and both hit the right cell.
          for (dp = THIS.F_All_cells.Count - 1;dp > 0-1;dp--)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(dp).Obj).Clone().Obj);
              if (((C_Report.St_cell)sel.Obj).f_Band==999999)
                {
                  THIS.F_All_cells.Delete(dp);
                  THIS.F_All_values.Delete(dp);
                }
            }
          // Indices in F_selected are stale after the removals, so the selection is emptied before
          // the views are refreshed.
          THIS.F_selected.Clear();
          ((C_Paintbox)THIS.F_Report_show.Obj).Do.M_Invalidate_all();
          Do.M_fill_selector();
          Do.M_select_by_current();
          Do.M_update_construct();
        }
      catch (OutOfMemoryException e)
        {
          AL4.AL4_system.Any_exception(e);
          if (AL4.AL4_system.Recursion_counter>1) { throw; }
          return;
        }
      finally 
        {
          hard_link.Ref_dec_hard();
          sel.Ref_dec_hard();
        }
  	  
    }  /*M_delete_selected*/
    #endregion
    
    #region M_undo_deleted
    /// <summary>
    /// Reinserts the cells saved by the last M_delete_selected, each one after the last cell of its
    /// original band, and selects them.
    /// </summary>
    public virtual void M_undo_deleted()
    { 
      Int32 dn = 0;
      Int32 d = 0;
      Int32 dp = 0;
      Ref_obj sel = C_Report.St_cell.New();
      Ref_obj cell = C_Report.St_cell.New();
      hard_link.Count += 2;
      try
        {
          // Runs over the saved cells from last to first. Together with the 999999 marker this
          // keeps their original order: with saved A then B, both band 1, and band 2 starting at
          // 5, B goes to 5, then A stops at B's marker, takes 5 and pushes B to 6.
          for (Int32 d67 = THIS.F_deleted_cells.Count - 1,k = d67;k > 0-1;k--)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_deleted_cells.get_obj(k).Obj).Clone().Obj);
              // dn defaults to Count, so a cell whose band is higher than every remaining band is
              // appended at the end.
              dn=THIS.F_All_cells.Count;
              for (d = 0,dp = THIS.F_All_cells.Count - 1;d <= dp;d++)
                {
                  AL4.AL4_system.global_activity_counter--;
                  if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
                  // The insertion point is the first cell with a larger band, which is the marker
                  // of a previously restored cell if one comes first, since 999999 exceeds any
                  // real band.
                  if (((C_Report.St_cell)THIS.F_All_cells.get_obj(d).Obj).f_Band>((C_Report.St_cell)sel.Obj).f_Band) 
                    { 
                      dn=d;
                      break;
                    }
                }
              ((C_Report.St_cell)sel.Obj.write).f_Band = 999999;
              THIS.F_All_cells.Insert(dn,sel);
              THIS.F_All_values.Insert(dn,THIS.F_deleted_val.get_str(k));
            }
          // Undo works only once: both buffers are emptied.
          THIS.F_deleted_cells.Clear();
          THIS.F_deleted_val.Clear();
          THIS.F_selected.Clear();
          // A forward pass selects each marked cell and gives it the band of the cell just before
          // it. Because the pass runs forward, a run of restored cells all take the band of the
          // cell before the run.
          for (d = 0,dp = THIS.F_All_cells.Count - 1;d <= dp;d++)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref cell,((Structure_any)THIS.F_All_cells.get_obj(d).Obj).Clone().Obj);
              if (((C_Report.St_cell)cell.Obj).f_Band==999999)
                {
                  ((C_Report_editor)hard_link.Obj.write).F_selected.Add(d);
                  ((C_Report.St_cell)cell.Obj.write).f_Band = ((C_Report.St_cell)THIS.F_All_cells.get_obj(d - 1).Obj).f_Band;
                  ((C_Report_editor)hard_link.Obj.write).F_All_cells.set_obj(d,((Structure_any)cell.Obj).Clone());
                }
            }
          Do.M_fill_selector();
          Do.M_select_by_current();
          Do.M_update_construct();
        }
      catch (OutOfMemoryException e)
        {
          AL4.AL4_system.Any_exception(e);
          if (AL4.AL4_system.Recursion_counter>1) { throw; }
          return;
        }
      finally 
        {
          hard_link.Ref_dec_hard();
          sel.Ref_dec_hard();
          cell.Ref_dec_hard();
        }
  	  
    }  /*M_undo_deleted*/
    #endregion
    
    #region M_move_to_prev_band
    /// <summary>
    /// Moves each selected cell that is not in band 0 to the end of the band above it, and selects
    /// the moved cells.
    /// </summary>
    public virtual void M_move_to_prev_band()
    { 
      Int32 k = 0;
      Int32 dp = 0;
      Ref_obj sel = C_Report.St_cell.New();
      Int32 b = 0;
      Int32 nb = 0;
      DynAObjHard t = new DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
      DynAStr v = new DynAStr();
      hard_link.Count += 2;
      try
        {
          // dp = -1 means no insertion point has been found yet. It is set only from the first
          // selected cell that can move.
          dp = -1;
          for (Int32 d6c = THIS.F_selected.Count,k_ = 0;k_ < d6c;k_++)
            {
              k = THIS.F_selected.get_int(k_);

              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(k).Obj).Clone().Obj);
              
              b = ((C_Report.St_cell)sel.Obj).f_Band - 1;
              // Cells already in band 0 cannot move up and stay where they are. They drop out of
              // the selection when F_selected is rebuilt.
              if (b>=0) 
                { 
                  nb = b;
                  // An untagged clone and its text are kept in t and v in selection order, and the
                  // original is then tagged 1000000 in place for removal.
                  t.Add(((Structure_any)sel.Obj).Clone());
                  v.Add(THIS.F_All_values.get_str(k));
              
                  ((C_Report.St_cell)sel.Obj.write).f_Band = 1000000;
                  ((C_Report_editor)hard_link.Obj.write).F_All_cells.set_obj(k,((Structure_any)sel.Obj).Clone());
              
                  if (dp<0) 
                    {
                      // Finds the first cell of the moving cell's band among the positions before
                      // k. Inserting there puts the moved cells after all cells of band b.
                      for (Int32 d74 = k - 1,k__ = 0;k__ <= d74;k__++)
                        {
                          AL4.AL4_system.global_activity_counter--;
                          if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
                          if (((C_Report.St_cell)THIS.F_All_cells.get_obj(k__).Obj).f_Band==b+1) 
                            { 
                              dp=k__;
                              break;
                            }
                        }
                    }
                }
              
            }
          // A backward pass removes the tagged originals from both lists without disturbing the
          // indices still to be visited.
          for (Int32 d7b = THIS.F_All_cells.Count - 1,k__ = d7b;k__ > 0-1;k__--)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(k__).Obj).Clone().Obj);
              if (((C_Report.St_cell)sel.Obj).f_Band==1000000)
                {
                  THIS.F_All_cells.Delete(k__);
                  THIS.F_All_values.Delete(k__);
                }
            }
          THIS.F_selected.Clear();
          // Cells are inserted at consecutive positions from dp, keeping their selection order and
          // placing them at the boundary between band b and band b+1. nb is the target of the last
          // movable selected cell, so all moved cells share one band. For example, with dp = 4 and three
          // moved cells they land at 4, 5 and 6 and become the new selection.
          for (Int32 d7f = t.Count - 1,k__ = 0;k__ <= d7f;k__++)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)t.get_obj(k__).Obj).Clone().Obj);
              ((C_Report.St_cell)sel.Obj.write).f_Band = nb;
              THIS.F_All_cells.Insert(dp,sel);
              THIS.F_All_values.Insert(dp,v.get_str(k__));
              ((C_Report_editor)hard_link.Obj.write).F_selected.Add(dp);
              dp=dp + 1;
            }
          ((C_Paintbox)THIS.F_Report_show.Obj).Do.M_Invalidate_all();
          Do.M_fill_selector();
          Do.M_select_by_current();
          Do.M_update_construct();
        }
      catch (OutOfMemoryException e)
        {
          AL4.AL4_system.Any_exception(e);
          if (AL4.AL4_system.Recursion_counter>1) { throw; }
          return;
        }
      finally 
        {
          hard_link.Ref_dec_hard();
          sel.Ref_dec_hard();
          // The temporary lists are cleared on every exit path.
          t.Clear();
          v.Clear();
        }
  	  
    }  /*M_move_to_prev_band*/
    #endregion
    
    #region M_move_to_next_band
    /// <summary>
    /// Moves each selected cell that is not in the last band to the head of the next band, right
    /// after that band's band row, and selects the moved cells.
    /// </summary>
    public virtual void M_move_to_next_band()
    { 
      Int32 k = 0;
      Ref_obj sel = C_Report.St_cell.New();
      String v = "";
      Int32 b = 0;
      Int32 nb = 0;
      hard_link.Count += 2;
      try
        {
// Sorting the selection in descending order makes every insertion, which is always after k, leave
// the smaller indices still to be processed valid.
C_Sorting.M_Sort_int_dec(THIS.F_selected);
for (Int32 d7k = THIS.F_selected.Count,k_ = 0;k_ < d7k;k_++)
  {
    k = THIS.F_selected.get_int(k_);
    AL4.AL4_system.global_activity_counter--;
    if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
    AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(k).Obj).Clone().Obj);
    v = THIS.F_All_values.get_str(k);
    b = ((C_Report.St_cell)sel.Obj).f_Band + 1;
    // Cells in the last band, where b reaches M_count_bands(), are left in place.
    if (b<Do.M_count_bands()) 
      { 
        nb = b;
        for (Int32 d7l = THIS.F_All_cells.Count - 1,dp = k + 1;dp <= d7l;dp++)
          {
            AL4.AL4_system.global_activity_counter--;
            if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
            // The target is the band row of band b: the first cell after k that has band b and for
            // which M_is_band holds.
            if ((((C_Report.St_cell)THIS.F_All_cells.get_obj(dp).Obj).f_Band==b)&&(Do.M_is_band(dp)))
              { 
                ((C_Report.St_cell)sel.Obj.write).f_Band = 999999;
                // Since dp + 1 > k, index k still points at the original after the insert. Because
                // higher indices are handled first and each copy goes straight after the band row,
                // cells with lower original indices end up first, so their original order is kept.
                THIS.F_All_cells.Insert(dp + 1,sel);
                THIS.F_All_values.Insert(dp + 1,v);
                ((C_Report.St_cell)sel.Obj.write).f_Band = 1000000;
                ((C_Report_editor)hard_link.Obj.write).F_All_cells.set_obj(k,((Structure_any)sel.Obj).Clone());
                break;
              }
          }
      }
  }
// A backward pass removes the originals tagged 1000000 from both lists.
for (Int32 d7n = THIS.F_All_cells.Count - 1,dp = d7n;dp > 0-1;dp--)
  {
    AL4.AL4_system.global_activity_counter--;
    if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
    AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(dp).Obj).Clone().Obj);
    if (((C_Report.St_cell)sel.Obj).f_Band==1000000)
      {
        THIS.F_All_cells.Delete(dp);
        THIS.F_All_values.Delete(dp);
      }
  }
// F_selected is rebuilt by the pass below, which runs backwards, so the new selection is in
// descending index order.
THIS.F_selected.Clear();
// The final pass gives each tagged copy its real band and selects it. It uses nb from the last
// movable selected cell only, so every moved cell ends up in that one band.
for (Int32 d7q = THIS.F_All_cells.Count - 1,dp = d7q;dp > 0-1;dp--)
  {
    AL4.AL4_system.global_activity_counter--;
    if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
    AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(dp).Obj).Clone().Obj);
    if (((C_Report.St_cell)sel.Obj).f_Band==999999)
      {
        ((C_Report.St_cell)sel.Obj.write).f_Band = nb;
        ((C_Report_editor)hard_link.Obj.write).F_All_cells.set_obj(dp,((Structure_any)sel.Obj).Clone());
        ((C_Report_editor)hard_link.Obj.write).F_selected.Add(dp);
      }
  }
((C_Paintbox)THIS.F_Report_show.Obj).Do.M_Invalidate_all();
Do.M_fill_selector();
Do.M_select_by_current();
Do.M_update_construct();
        }
      catch (OutOfMemoryException e)
        {
          AL4.AL4_system.Any_exception(e);
          if (AL4.AL4_system.Recursion_counter>1) { throw; }
          return;
        }
      finally 
        {
          hard_link.Ref_dec_hard();
          sel.Ref_dec_hard();
        }
  	  
    }  /*M_move_to_next_band*/
    #endregion
    
    #region M_move_band_up
    /// <summary>
    /// Swaps the band of the current cell with the band above it, renumbering both, and selects the
    /// cells that moved up.
    /// </summary>
    public virtual void M_move_band_up()
    { 
      Int32 h = 0;
      Ref_obj sel = C_Report.St_cell.New();
      DynAObjHard tempb = new DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
      DynAStr tempv = new DynAStr();
      Int32 j = 0;
      hard_link.Count += 2;
      try
        {
          // Nothing happens without a current cell or when there are no bands.
          if ((THIS.F_current<0)||(Do.M_count_bands()==0)) {return;}
          h = ((C_Report.St_cell)THIS.F_All_cells.get_obj(THIS.F_current).Obj).f_Band;
          // Band 0 has no band above it.
          if (h==0) {return;}
          // Collects every cell of band h, with its text, in list order.
          for (Int32 d82 = THIS.F_All_cells.Count - 1,k = 0;k <= d82;k++)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(k).Obj).Clone().Obj);
              if (((C_Report.St_cell)sel.Obj).f_Band==h)
                {
                  tempb.Add(((Structure_any)sel.Obj).Clone());
                  tempv.Add(THIS.F_All_values.get_str(k));
                }
            }
          // Removes band h from both lists, walking backwards so the indices stay valid.
          for (Int32 d87 = THIS.F_All_cells.Count - 1,k = d87;k > 0-1;k--)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              if (((C_Report.St_cell)THIS.F_All_cells.get_obj(k).Obj).f_Band==h)
                {
                  THIS.F_All_cells.Delete(k);
                  THIS.F_All_values.Delete(k);
                }
            }
          // j starts at Count, so the moved band is appended at the end if band h-1 has no cells.
          j = THIS.F_All_cells.Count;
          for (Int32 d8c = THIS.F_All_cells.Count - 1,k = 0;k <= d8c;k++)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)THIS.F_All_cells.get_obj(k).Obj).Clone().Obj);
              // Cells of band h-1 are renumbered to h, and j records the index of the first of
              // them.
              if (((C_Report.St_cell)sel.Obj).f_Band==h - 1)
                {
                  
                  if (k<j) {j=k;}
                  ((C_Report.St_cell)sel.Obj.write).f_Band = h;
                  ((C_Report_editor)hard_link.Obj.write).F_All_cells.set_obj(k,((Structure_any)sel.Obj).Clone());
                }
            }
          THIS.F_selected.Clear();
          // The saved cells go in at j in their original order with band h-1 and are selected. For
          // example, with bands 0, 1 and 2 and h = 2, the cells of band 2 move in front of those
          // of band 1 and become band 1, while the old band 1 becomes band 2.
          for (Int32 d8f = tempb.Count - 1,k = 0;k <= d8f;k++)
            {
              AL4.AL4_system.global_activity_counter--;
              if (0>AL4.AL4_system.global_activity_counter) {AL4.AL4_system.check_long_operation();}
              AL4.AL4_object.Object_assign_hard(ref sel,((Structure_any)tempb.get_obj(k).Obj).Clone().Obj);
              ((C_Report.St_cell)sel.Obj.write).f_Band = ((C_Report.St_cell)sel.Obj).f_Band - 1;
              THIS.F_All_cells.Insert(j,sel);
              THIS.F_All_values.Insert(j,tempv.get_str(k));
              ((C_Report_editor)hard_link.Obj.write).F_selected.Add(j);
              j=j + 1;
            }
          ((C_Paintbox)THIS.F_Report_show.Obj).Do.M_Invalidate_all();
          Do.M_fill_selector();
          Do.M_select_by_current();
          Do.M_update_construct();
        }
      catch (OutOfMemoryException e)
        {
          AL4.AL4_system.Any_exception(e);
          if (AL4.AL4_system.Recursion_counter>1) { throw; }
          return;
        }
      finally 
        {
          hard_link.Ref_dec_hard();
          sel.Ref_dec_hard();
          tempb.Clear();
          tempv.Clear();
        }
  	  
    }  /*M_move_band_up*/
    #endregion
  }  /*Methods_C_Report_editor*/
}  /*Methods_C_Report_editor*/
