/*
 * Handles mouse presses, clicks and value or selection changes for a report editor. Its cells live
 * in F_All_cells, grouped by band, and their texts sit at the same indices in F_All_values. A
 * press on the report paint box stores the press point in box coordinates, makes the last cell
 * under it current and copies the bounds of every selected cell into F_bounds_sel. A click is
 * dispatched on the sender alias to toggle selection modes, duplicate or move cells, or open popup
 * menus; these commands act on F_selected and fall back to F_current, treating the first cell of
 * each band as the band itself. The event handlers raise AL4_system.Recursion_counter on entry,
 * lower it in finally, and rethrow the errors they catch only while nested.
 */
using System;
using System.Resources;
using AL4;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using _Environment = System.Environment;
using _Math = System.Math;
namespace AL4_project
{
	/**Import path="Methods_C_Report_editor"
  */
	public partial class Methods_C_Report_editor : Methods_C_Form
	{
		
		//{ Private routines
		
		public virtual void M_dotted(Ref_obj X_P1, Ref_obj X_P2)
		{
			// Draws a dashed segment from X_P1 toward X_P2 on the report canvas: 4-unit dashes
			// with 4-unit gaps, stepping along X when X_P2 lies to the right of X_P1 and along Y
			// otherwise. Example: X_P1=(0,10), X_P2=(20,10) gives stop=(20+10-0-10)/8=2; the
			// dashes drawn are (0,10)-(4,10) and (8,10)-(12,10), and at i=2 p2 reaches (20,10),
			// which meets the break test.
			Ref_obj canv = C_Canvas.NoneObj_C_Canvas.hard_link;
			Ref_obj p1 = C_Geometry.St_point.New();
			int i = 0;
			Ref_obj p2 = C_Geometry.St_point.New();
			try
			{
				//{ Private body;
				AL4_object.Object_assign_hard(ref canv, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).F_Canvas.Obj);
				// p1 is the start of the current dash; it advances by 8 each pass.
				AL4_object.Object_assign_hard(ref p1, ((Structure_any) X_P1.Obj).Clone().Obj);
				// The loop bound comes from the sum of the X and Y distances divided by the dash
				// period of 8, so the loop covers either a horizontal or a vertical run; the break
				// below usually ends it earlier.
				int stop = AL4_system.Safe_div_int(AL4_system.RealAsInt(((C_Geometry.St_point) X_P2.Obj).f_X + ((C_Geometry.St_point) X_P2.Obj).f_Y - ((C_Geometry.St_point) X_P1.Obj).f_X - ((C_Geometry.St_point) X_P1.Obj).f_Y), 8);
				for (i = 0;i <= stop;i ++)
				{
					
					// Each pass lowers the shared activity counter, and once it drops below zero
					// check_long_operation is called; the same pattern recurs in every loop of
					// this class.
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					// p2 starts from p1 and is pushed 4 units along the chosen axis to form the
					// dash end.
					AL4_object.Object_assign_hard(ref p2, ((Structure_any) p1.Obj).Clone().Obj);
					if (((C_Geometry.St_point) X_P2.Obj).f_X > ((C_Geometry.St_point) X_P1.Obj).f_X)
					{
						((C_Geometry.St_point) p2.Obj.write)
						.f_X = ((C_Geometry.St_point) p2.Obj).f_X + 4 ;
					}
					else
					{
						((C_Geometry.St_point) p2.Obj.write)
						.f_Y = ((C_Geometry.St_point) p2.Obj).f_Y + 4 ;
					}
					// Stops as soon as the dash end has reached X_P2 in both coordinates, so no
					// dash runs past the target.
					if (((C_Geometry.St_point) p2.Obj).f_X >= ((C_Geometry.St_point) X_P2.Obj).f_X && ((C_Geometry.St_point) p2.Obj).f_Y >= ((C_Geometry.St_point) X_P2.Obj).f_Y)
					{
						break;
					}
					
					((C_Canvas) canv.Obj).Do.M_Line(p1, p2);
					if (((C_Geometry.St_point) X_P2.Obj).f_X > ((C_Geometry.St_point) X_P1.Obj).f_X)
					{
						((C_Geometry.St_point) p1.Obj.write)
						.f_X = ((C_Geometry.St_point) p1.Obj).f_X + 8 ;
					}
					else
					{
						((C_Geometry.St_point) p1.Obj.write)
						.f_Y = ((C_Geometry.St_point) p1.Obj).f_Y + 8 ;
					}
				}
				//} Assigned function result: none
				return ;
			}
			finally
			{
				// Runs on every exit path so the three references taken above are released.
				canv.Ref_dec_hard();
				p1.Ref_dec_hard();
				p2.Ref_dec_hard();
			}
		}
		
		/// <summary>
		/// Returns the largest right edge among the cells whose f_Band equals X_Band. Because
		/// result starts at 0, a band with no cells gives 0, and edges at or below 0 are ignored.
		/// Example: band 2 holding cells whose right edges are 120 and 300 gives 300.
		/// </summary>
		public virtual double M_band_width(int X_Band)
		{int i = 0;
			Ref_obj cell = C_Report.St_cell.New();
			double result = 0;
			try
			{
				//{ Private body;
				int stop = ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count - 1;
				for (i = 0;i <= stop;i ++)
				{
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					// Each cell is read through a working reference, which the finally block
					// releases.
					AL4_object.Object_assign_hard(ref cell, ((Structure_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(i).Obj).Clone().Obj);
					if (((C_Report.St_cell) cell.Obj).f_Band == X_Band && C_Geometry.M_Right(((C_Report.St_cell) cell.Obj).f_Bounds) > result)
					{
						result = C_Geometry.M_Right(((C_Report.St_cell) cell.Obj).f_Bounds);
					}
				}
				//} Assigned function result: Local_var
				return result;
			}
			finally
			{
				cell.Ref_dec_hard();
			}
		}
		
		/// <summary>
		/// Same scan as M_band_width but over bottom edges: returns the greatest M_Bottom of the
		/// band's cells, which is an absolute coordinate rather than a height measured from the
		/// band top, or 0 when the band is empty.
		/// </summary>
		public virtual double M_band_height(int X_Band)
		{int i = 0;
			Ref_obj cell = C_Report.St_cell.New();
			double result = 0;
			try
			{
				//{ Private body;
				int stop = ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count - 1;
				for (i = 0;i <= stop;i ++)
				{
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					AL4_object.Object_assign_hard(ref cell, ((Structure_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(i).Obj).Clone().Obj);
					if (((C_Report.St_cell) cell.Obj).f_Band == X_Band && C_Geometry.M_Bottom(((C_Report.St_cell) cell.Obj).f_Bounds) > result)
					{
						result = C_Geometry.M_Bottom(((C_Report.St_cell) cell.Obj).f_Bounds);
					}
				}
				//} Assigned function result: Local_var
				return result;
			}
			finally
			{
				cell.Ref_dec_hard();
			}
		}
		
		/// <summary>
		/// Only presses on F_Report_show are handled; any other sender returns at once, before
		/// F_cells_moved is reset.
		/// </summary>
		public override void M_mouse_down()
		{if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			Ref_obj p = C_Geometry.St_point.New();
			Ref_obj bounds = C_Geometry.St_rect.New();
			Ref_obj bounds_report = C_Geometry.St_rect.New();int i = 0;
			Ref_obj cell = C_Report.St_cell.New();int idx = 0;
			try
			{
				//{ Private body;
				if (THIS.Do.M_sender().Obj != ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj)
				{
					//} Assigned function result: none
					return ;
				}
				
				((C_Report_editor) THIS.hard_link.Obj.write).F_cells_moved = false;
				// p holds the pointer position as reported by M_mouse.
				AL4_object.Object_assign_hard(ref p, THIS.Do.M_mouse().Obj);
				AL4_object.Object_assign_hard(ref bounds, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds().Obj);
				AL4_object.Object_assign_hard(ref bounds_report, ((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Bounds().Obj);
				// F_mdown is the press point relative to the paint box, shifted by the X and Y of
				// its location. Example: pointer (150,90) with the box at (100,40) gives (50,50).
				AL4_object.Object_assign_hard(ref ((C_Report_editor) THIS.hard_link.Obj.write).F_mdown, C_Geometry.M_Offset_pt(p, - ((C_Geometry.St_point) ((C_Geometry.St_rect) bounds.Obj).f_Loc.Obj).f_X, - ((C_Geometry.St_point) ((C_Geometry.St_rect) bounds_report.Obj).f_Loc.Obj).f_Y).Obj);
				
				// Button 1 sets F_lmb_down and button 2 sets F_rmb_down; any other button sets
				// neither, and neither flag is cleared here.
				if (THIS.Do.M_mouse_button() == 1)
				{
					((C_Report_editor) THIS.hard_link.Obj.write).F_lmb_down = true;
				}
				else if (THIS.Do.M_mouse_button() == 2)
				{
					((C_Report_editor) THIS.hard_link.Obj.write).F_rmb_down = true;
				}
				
				
				// Hit-tests every cell with f_Bounds0 against F_mdown. The last matching index
				// wins, so on overlapping cells the one later in F_All_cells becomes current. If
				// no cell matches, F_current keeps its previous value.
				int stop = ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count - 1;
				for (idx = 0;idx <= stop;idx ++)
				{
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					AL4_object.Object_assign_hard(ref cell, ((Structure_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(idx).Obj).Clone().Obj);
					if (C_Geometry.M_Contains(((C_Report.St_cell) cell.Obj).f_Bounds0, ((C_Report_editor) THIS.hard_link.Obj).F_mdown))
					{
						((C_Report_editor) THIS.hard_link.Obj.write).F_current = idx;
					}
				}
				
				THIS.Do.M_select_by_current();
				// In select mode a left press may start rubber-band selection; when
				// M_start_rubber_select returns true the handler leaves at once, without
				// rebuilding F_bounds_sel or repainting.
				if (((C_Report_editor) THIS.hard_link.Obj).F_mode_select && THIS.Do.M_mouse_button() == 1)
				{
					if (THIS.Do.M_start_rubber_select())
					{
						return ;
					}
				}
				((C_Report_editor) THIS.hard_link.Obj).F_bounds_sel.Clear();
				// F_bounds_sel is rebuilt from the f_Bounds of each selected cell in F_selected
				// order, so entry k pairs with F_selected entry k.
				for (int idx_stop = ((C_Report_editor) THIS.hard_link.Obj).F_selected.Count, sel = 0;sel < idx_stop;sel ++)
				{
					i = ((C_Report_editor) THIS.hard_link.Obj).F_selected.get_int(sel);
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					((C_Report_editor) THIS.hard_link.Obj.write).F_bounds_sel.Add(((Structure_any) ((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(i).Obj).f_Bounds.Obj).Clone());
				}
				
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all();
				
				//} Assigned function result: none
				return ;
			}
			catch (OutOfMemoryException __Exception)
			{
				// Out-of-memory and recursion errors are reported through Any_exception; they
				// propagate only when this call is nested inside another guarded call, and at the
				// outermost level they are swallowed.
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
			}
			catch (TooDeepRecursionException __Exception)
			{
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
			}
			finally
			{
				// Undoes the increment made on entry, whichever path left the method.
				AL4_system.Recursion_counter--;
				p.Ref_dec_hard();
				bounds.Ref_dec_hard();
				bounds_report.Ref_dec_hard();
				cell.Ref_dec_hard();
			}
		}
		
		/// <summary>
		/// A cell index counts as a band when it is 0 or its f_Band differs from the preceding
		/// cell's, which relies on F_All_cells being grouped by band. Example: bands [0,0,1,1] make
		/// indices 0 and 2 bands. X_Index must be a valid index, since X_Index-1 is also read.
		/// </summary>
		public virtual bool M_is_band(int X_Index)
		{
			bool result = false;
			result = X_Index == 0 || ((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(X_Index).Obj).f_Band != ((C_Report.St_cell) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(X_Index - 1).Obj).f_Band;
			return result;
		}
		
		public override bool M_disabled()
		{if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			bool result = false;
			try
			{
				//{ Private body;
				int idx = -1;
				
				// Maps the sender alias to a case number; a null or unrecognised alias leaves idx
				// at -1 and falls to the default case.
				string _switch1_1 = THIS.Do.M_sender_alias();
				if (_switch1_1 != null
					&& _switch1_1 == "MOVE_UP")
				{
					idx = 0;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "MOVE_DOWN")
				{
					idx = 1;
				}
				int _switch1 = idx;
				switch (_switch1)
				{
					case 0:
						// MOVE_UP and MOVE_DOWN are disabled when M_can_move reports that
						// direction 0 or 1 is impossible.
						result = ! THIS.Do.M_can_move(0);
						break;
					case 1:
						result = ! THIS.Do.M_can_move(1);
						break;
					default:
						// Every other command is disabled while the current index is the first
						// cell of a band.
						result = THIS.Do.M_is_band(((C_Report_editor) THIS.hard_link.Obj).F_current);
						break;
				}
				return result;
			}
			catch (TooDeepRecursionException __Exception)
			{
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
				// A swallowed recursion error at the outermost level leaves the command enabled.
				return false;
				
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}
		
		public override void M_value_change()
		{if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			// The editor's link count is raised for the duration of the call and released in
			// finally.
			THIS.hard_link.Count += 2;
			try
			{
				//{ Private body;
				if (THIS.Do.M_sender().Obj == ((C_Report_editor) THIS.hard_link.Obj).F_Selector.Obj)
				{
					//} Assigned function result: none
					return ;
					
				}
				
				// Changes coming from the F_Selector combo are ignored; every other sender's
				// change is stored with M_write_value.
				THIS.Do.M_write_value();
				//} Assigned function result: none
				return ;
				
			}
			catch (TooDeepRecursionException __Exception)
			{
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				AL4_system.Recursion_counter--;
			}
		}
		
		public override void M_selection_change()
		{if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			THIS.hard_link.Count += 2;
			try
			{
				//{ Private body;
				if (THIS.Do.M_sender().Obj == ((C_Report_editor) THIS.hard_link.Obj).F_Selector.Obj)
				{
					((C_Report_editor) THIS.hard_link.Obj.write).F_current = ((C_Combo) ((C_Report_editor) THIS.hard_link.Obj).F_Selector.Obj).Do.M_Current();
					THIS.Do.M_select_by_current();
					((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all();
					
					//} Assigned function result: none
					return ;
					
				}
				
				// Selection changes from any other sender are stored like value changes.
				THIS.Do.M_write_value();
				//} Assigned function result: none
				return ;
				
			}
			catch (TooDeepRecursionException __Exception)
			{
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				AL4_system.Recursion_counter--;
			}
		}
		
		/// <summary> Handle a menu command or other similar action.</summary>
		/// <returns>None</returns>
		public override void M_click()
		{if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{throw new TooDeepRecursionException();}
			AL4_system.Recursion_counter++;
			THIS.hard_link.Count += 2;
			try
			{
				//{ Private body;
				int idx = -1;
				
				// Translates the command alias into a case number; unknown aliases give -1, which
				// matches no case, so the click does nothing.
				string _switch1_1 = THIS.Do.M_sender_alias();
				if (_switch1_1 != null
					&& _switch1_1 == "SELECT_AREA")
				{
					idx = 0;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "ADD_TO_SELECT")
				{
					idx = 1;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "DUPLICATE")
				{
					idx = 2;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "MOVE_UP")
				{
					idx = 3;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "MOVE_DOWN")
				{
					idx = 4;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "MENU_REPORT")
				{
					idx = 5;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "MENU_VIEW")
				{
					idx = 6;
				}
				else if (_switch1_1 != null
					&& _switch1_1 == "MENU_EDIT")
				{
					idx = 7;
				}
				int _switch1 = idx;
				switch (_switch1)
				{
					// SELECT_AREA resets the other mode button and toggles select mode. Switching
					// it on highlights its own button, clears the selection and repaints;
					// switching it off restores its background.
					case 0:
						
						((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Add_to_select.Obj).Do.M_Set_background(C_Canvas.M_System_color(4));
						if (((C_Report_editor) THIS.hard_link.Obj).F_mode_select)
						{
							((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Select_area.Obj).Do.M_Set_background(C_Canvas.M_System_color(4));
							((C_Report_editor) THIS.hard_link.Obj.write).F_mode_select = false;
							
							
						}
						else
						{
							((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Select_area.Obj).Do.M_Set_background(- 16744448);
							((C_Report_editor) THIS.hard_link.Obj.write).F_mode_select = true;
							((C_Report_editor) THIS.hard_link.Obj).F_selected.Clear();
							((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all();
							
						}
						
						break;
						
					// ADD_TO_SELECT toggles the same F_mode_select flag but also sets F_select_add
					// when switching on, and leaves the current selection in place.
					case 1:
						
						((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Select_area.Obj).Do.M_Set_background(C_Canvas.M_System_color(4));
						if (((C_Report_editor) THIS.hard_link.Obj).F_mode_select)
						{
							((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Add_to_select.Obj).Do.M_Set_background(C_Canvas.M_System_color(4));
							((C_Report_editor) THIS.hard_link.Obj.write).F_mode_select = false;
							
							
						}
						else
						{
							((C_Paint_turtle) ((C_Report_editor) THIS.hard_link.Obj).F_Add_to_select.Obj).Do.M_Set_background(- 16744448);
							((C_Report_editor) THIS.hard_link.Obj.write).F_select_add = true;
							((C_Report_editor) THIS.hard_link.Obj.write).F_mode_select = true;
						}
						
						break;
						
					// DUPLICATE copies the selection. With nothing selected, a current cell that
					// is not a band start is selected and copied; otherwise a new cell is created.
					case 2:
						
						if (((C_Report_editor) THIS.hard_link.Obj).F_selected.Count > 0)
						{
							THIS.Do.M_duplicate_selected();
							
						}
						else
						{
							if (((C_Report_editor) THIS.hard_link.Obj).F_current >= 0 &&  ! THIS.Do.M_is_band(((C_Report_editor) THIS.hard_link.Obj).F_current))
							{
								((C_Report_editor) THIS.hard_link.Obj.write).F_selected.Add(((C_Report_editor) THIS.hard_link.Obj).F_current);
								THIS.Do.M_duplicate_selected();
								
							}
							else
							{
								THIS.Do.M_create_new_cell();
							}
							
						}
						
						break;
						
					// MOVE_UP moves selected cells into the previous band. With nothing selected,
					// a plain current cell is selected first, while a current band start moves the
					// whole band up.
					case 3:
						
						if (((C_Report_editor) THIS.hard_link.Obj).F_selected.Count > 0)
						{
							THIS.Do.M_move_to_prev_band();
							
						}
						else
						{
							
							if (((C_Report_editor) THIS.hard_link.Obj).F_current >= 0 &&  ! THIS.Do.M_is_band(((C_Report_editor) THIS.hard_link.Obj).F_current))
							{
								((C_Report_editor) THIS.hard_link.Obj.write).F_selected.Add(((C_Report_editor) THIS.hard_link.Obj).F_current);
								THIS.Do.M_move_to_prev_band();
								
							}
							else if (THIS.Do.M_is_band(((C_Report_editor) THIS.hard_link.Obj).F_current))
							{
								THIS.Do.M_move_band_up();
							}
						}
						
						break;
						
					// MOVE_DOWN mirrors MOVE_UP toward the next band or moves the band down.
					case 4:
						
						if (((C_Report_editor) THIS.hard_link.Obj).F_selected.Count > 0)
						{
							THIS.Do.M_move_to_next_band();
							
						}
						else
						{
							
							if (((C_Report_editor) THIS.hard_link.Obj).F_current >= 0 &&  ! THIS.Do.M_is_band(((C_Report_editor) THIS.hard_link.Obj).F_current))
							{
								((C_Report_editor) THIS.hard_link.Obj.write).F_selected.Add(((C_Report_editor) THIS.hard_link.Obj).F_current);
								THIS.Do.M_move_to_next_band();
								
							}
							else if (THIS.Do.M_is_band(((C_Report_editor) THIS.hard_link.Obj).F_current))
							{
								THIS.Do.M_move_band_down();
							}
						}
						
						break;
						
					case 5:
						
						THIS.Do.M_popup_menu("");
						
						break;
						
					case 6:
						
						// View menu with two checked items, "As is" and "Schematic", marked
						// according to F_schematic.
						THIS.Do.M_popup_menu("" + C_Menu.M_Item("", "Mode...") + C_Menu.M_Begin() + C_Menu.M_Checked(C_Menu.M_Item("MODE_ASIS", "&As is"), ! ((C_Report_editor) THIS.hard_link.Obj).F_schematic) + C_Menu.M_Checked(C_Menu.M_Item("SCHEMA", "&Schematic"), ((C_Report_editor) THIS.hard_link.Obj).F_schematic) + C_Menu.M_End());
						break;
						
					case 7:
						
						// Edit menu: grid sizes 1, 4, 8 and 20, delete and undo with hotkeys, add
						// band or cell, and a selection submenu. Items in that submenu are
						// disabled from M_can_move; DUPLICATE, BRING_TO_FRONT and SEND_TO_BACK are
						// disabled only when neither direction is possible. Captions come from
						// Localize_str at offsets 51 to 61 past First_localize_item. Of the
						// aliases this menu emits, only DUPLICATE, MOVE_UP and MOVE_DOWN have a
						// case in this switch.
						THIS.Do.M_popup_menu("" + C_Menu.M_Item("GRID", AL4_system.Localize_str[51 + C_Report_editor.First_localize_item]) + C_Menu.M_Begin() + C_Menu.M_Item("GRID_1", "1") + C_Menu.M_Item("GRID_4", "4") + C_Menu.M_Item("GRID_8", "8") + C_Menu.M_Item("GRID_20", "20") + C_Menu.M_End() + C_Menu.M_Separator() + C_Menu.M_Hotkey(C_Menu.M_Item("DEL_SEL", AL4_system.Localize_str[52 + C_Report_editor.First_localize_item]), "ALT-DELETE") + C_Menu.M_Hotkey(C_Menu.M_Item("UNDO_DEL", AL4_system.Localize_str[53 + C_Report_editor.First_localize_item]), "CTRL-Z") + C_Menu.M_Separator() + C_Menu.M_Item("ADD_BAND", AL4_system.Localize_str[54 + C_Report_editor.First_localize_item]) + C_Menu.M_Item("ADD_CELL", AL4_system.Localize_str[55 + C_Report_editor.First_localize_item]) + C_Menu.M_Item("SELECTION", AL4_system.Localize_str[56 + C_Report_editor.First_localize_item]) + C_Menu.M_Begin() + C_Menu.M_Disabled(C_Menu.M_Item("DUPLICATE", AL4_system.Localize_str[57 + C_Report_editor.First_localize_item]), ! THIS.Do.M_can_move(0) && ! THIS.Do.M_can_move(1)) + C_Menu.M_Disabled(C_Menu.M_Item("MOVE_DOWN", AL4_system.Localize_str[58 + C_Report_editor.First_localize_item]), ! THIS.Do.M_can_move(1)) + C_Menu.M_Disabled(C_Menu.M_Item("MOVE_UP", AL4_system.Localize_str[59 + C_Report_editor.First_localize_item]), ! THIS.Do.M_can_move(0)) + C_Menu.M_Disabled(C_Menu.M_Item("BRING_TO_FRONT", AL4_system.Localize_str[60 + C_Report_editor.First_localize_item]), ! THIS.Do.M_can_move(0) && ! THIS.Do.M_can_move(1)) + C_Menu.M_Disabled(C_Menu.M_Item("SEND_TO_BACK", AL4_system.Localize_str[61 + C_Report_editor.First_localize_item]), ! THIS.Do.M_can_move(0) && ! THIS.Do.M_can_move(1)) + C_Menu.M_End());
						break;
				}
				//} Assigned function result: none
				return ;
			}
			catch (OutOfMemoryException __Exception)
			{
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
			}
			catch (TooDeepRecursionException __Exception)
			{
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				AL4_system.Recursion_counter--;
			}
		}
		
		/// <summary> Duplicate selected cells below sourced</summary>
		/// <returns>None</returns>
		public virtual void M_duplicate_selected()
		{int idx = 0;
			// The copies are staged in cells and values before anything is inserted, so the
			// indices in F_selected stay valid while they are read.
			Ref_obj cell = C_Report.St_cell.New();
			DynAStr names = new DynAStr();int i = 0;
			Ref_obj cnew = C_Report.St_cell.New();
			DynAObjHard cells = new DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
			DynAStr values = new DynAStr();
			int bnd = 0;
			int pos_new = 0;
			Ref_obj cell_new = C_Report.St_cell.New();
			THIS.hard_link.Count += 2;
			try
			{
				//{ Private body;
				int stop = ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count - 1;
				// Collects every existing cell name so each copy can be given a name not already
				// in use.
				for (idx = 0;idx <= stop;idx ++)
				{
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					AL4_object.Object_assign_hard(ref cell, ((Structure_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(idx).Obj).Clone().Obj);
					names.Add(((C_Report.St_cell) cell.Obj).f_Name);
				}
				
				for (int sel_stop = ((C_Report_editor) THIS.hard_link.Obj).F_selected.Count, sel = 0;sel < sel_stop;sel ++)
				{
					i = ((C_Report_editor) THIS.hard_link.Obj).F_selected.get_int(sel);
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					AL4_object.Object_assign_hard(ref cnew, ((Structure_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(i).Obj).Clone().Obj);
					// Each copy is shifted right and down by F_grid; with a grid of 8, a cell at
					// (40,16) gets its copy at (48,24).
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) ((C_Report.St_cell) cnew.Obj).f_Bounds.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect) ((C_Report.St_cell) cnew.Obj).f_Bounds.Obj).f_Loc, ((C_Report_editor) THIS.hard_link.Obj).F_grid, ((C_Report_editor) THIS.hard_link.Obj).F_grid).Obj);
					((C_Report.St_cell) cnew.Obj.write)
					.f_Name = C_Report_editor.M_unique_name(((C_Report.St_cell) cnew.Obj).f_Name, names);
					cells.Add(Structure_any.Dismiss_structure(ref cnew));
					values.Add(((C_Report_editor) THIS.hard_link.Obj).F_All_values.get_str(i));
				}
				//due duplicate the band is same as for source
				bnd = ((C_Report.St_cell) cells.get_obj(0).Obj).f_Band;
				// pos_new becomes the index of the first cell in a later band, or the list end if
				// none exists, so the copies go right after the target band's last cell. Example:
				// bands [0,0,1,1,2] with bnd=1 give pos_new=4.
				pos_new = ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count;
				int stop_bands = ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Count - 1;
				for (idx = 0;idx <= stop_bands;idx ++)
				{
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					AL4_object.Object_assign_hard(ref cell, ((Structure_any) ((C_Report_editor) THIS.hard_link.Obj).F_All_cells.get_obj(idx).Obj).Clone().Obj);
					if (((C_Report.St_cell) cell.Obj).f_Band > bnd)
					{
						pos_new = idx;
						break;
					}
				}
				((C_Report_editor) THIS.hard_link.Obj).F_selected.Clear();
				// F_selected was cleared just above, so after this loop it lists exactly the
				// inserted copies. Each copy is inserted at the growing pos_new, keeping their
				// order; in the example above the copies land at indices 4 and 5.
				int stop_new = cells.Count - 1;
				for (idx = 0;idx <= stop_new;idx ++)
				{
					
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
					{AL4_system.check_long_operation();}
					
					AL4_object.Object_assign_hard(ref cell_new, ((Structure_any) cells.get_obj(idx).Obj).Clone().Obj);
					((C_Report_editor) THIS.hard_link.Obj).F_All_cells.Insert(pos_new, cell_new);
					((C_Report_editor) THIS.hard_link.Obj).F_All_values.Insert(pos_new, values.get_str(idx));
					((C_Report_editor) THIS.hard_link.Obj.write).F_selected.Add(pos_new);
					pos_new ++;
				}
				((C_Paintbox) ((C_Report_editor) THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all();
				// Insertion shifted the indices of later cells, so the selector is refilled before
				// re-selecting and rebuilding the construct.
				THIS.Do.M_fill_selector();
				THIS.Do.M_select_by_current();
				THIS.Do.M_update_construct();
				//} Assigned function result: none
				return ;
			}
			catch (OutOfMemoryException __Exception)
			{
				AL4_system.Any_exception(__Exception);
				if (AL4_system.Recursion_counter > 1)
				{throw ;}
			}
			finally
			{
				// Releases the editor link and the working references and empties the staging
				// arrays, whichever path left the method.
				THIS.hard_link.Ref_dec_hard();
				cell.Ref_dec_hard();
				names.Clear();
				cnew.Ref_dec_hard();
				cells.Clear();
				values.Clear();
				cell_new.Ref_dec_hard();
			}
		}
		//} End of private routines
	}
}
