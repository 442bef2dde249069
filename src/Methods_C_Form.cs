/*
 * Wraps one native form window behind overridable methods. Accessors and setters pass the form's
 * F_Handle to C_AL4_form, and several setters return early while that handle is zero. CONSTRUCT
 * creates the window and registers it with its screen; DESTRUCT destroys it and resets the form's
 * references and lists. Columns live in two parallel lists: F_columns holds native handles and
 * F_aliases holds names at the same index, so column methods map an alias to an index and then to
 * a handle. M_Any_change recomputes column visibility and control disabled and hidden states,
 * guarded by the suspend counter, the event depth from M_operation_started and M_operation_ended,
 * and a reentry flag.
 */
using AL4;
using System;
using System.Collections.Generic;
using System.Linq;


namespace AL4_project{
	/// <summary>
	/// Method set for a C_Form. Form fields are read through THIS.hard_link.Obj and assigned
	/// through THIS.hard_link.Obj.write, and hooks are reached through THIS.Do so that overrides
	/// take part.
	/// </summary>
	public class Methods_C_Form : AL4.Methods_AL4_object {
		/// <summary>
		/// Typed view of This_obj; the cast throws if this method set was bound to an object that
		/// is not a C_Form.
		/// </summary>
		public C_Form THIS { get { return (C_Form) This_obj; } }
		/// <summary>
		/// Binds the method set to the given form. The parameterless overload leaves This_obj as
		/// the base constructor left it.
		/// </summary>
		public Methods_C_Form (C_Form obj_this) : base() { This_obj = obj_this; }
		public Methods_C_Form () : base() { }
		/// <summary>
		/// Returns false in this base version.
		/// </summary>
		public virtual bool M_modal () {
			bool Result = false;
			Result = false;
return Result;
		}
		/// <summary>
		/// Creates the native window for the form and appends the form to its screen's F_All_forms
		/// list. Runs after the base CONSTRUCT.
		/// </summary>
		public override void CONSTRUCT () {
			base.CONSTRUCT();
			// Adds to the form's own link count for the duration of the body. The outer finally
			// calls Ref_dec_hard, so the release happens even if an exception escapes.
			THIS.hard_link.Count += 2;
			try {
				try {
					// Saves the current F_in_construct so the inner finally can restore it rather
					// than forcing it to false.
					bool FPL_0 = ((C_Form)THIS.hard_link.Obj).F_in_construct;
					// While F_in_construct is true, M_Any_change returns at once, and
					// M_Save_bounds returns unless asked with "A". The form is removed from
					// F_All_forms before being added, so it appears there once and at the end.
					try {
						((C_Form)THIS.hard_link.Obj.write).F_in_construct = true;
						((C_Form)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Form_create (THIS.hard_link);
						((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_All_forms.Remove (THIS.hard_link);
						((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_All_forms.Add (THIS.hard_link);
					}
					finally{
						((C_Form)THIS.hard_link.Obj.write).F_in_construct = FPL_0;
					}
					;
				}
				catch (OutOfMemoryException E) {
					// An OutOfMemoryException is reported through Any_exception. It is rethrown
					// only when Recursion_counter is above 1; otherwise construction continues as
					// if it had completed.
					AL4_system.Any_exception (E);
					if (AL4_system.Recursion_counter > 1) {
						throw ;
					};;
				}
				;
			}
			finally{
				// Balances the count raised at the top of CONSTRUCT.
				THIS.hard_link.Ref_dec_hard ();
			}
			;
		}
		/// <summary>
		/// Tears the form down in two stages. The try block releases buttons and sender, empties
		/// the control lists, destroys the native window and tells the screen. The finally then
		/// resets every listed field and calls the base DESTRUCT.
		/// </summary>
		public override void DESTRUCT () {
			// Holds the native handle after F_Handle has already been set to zero.
			int H = 0;
			try {
				// The default and cancel buttons and the sender go back to their none objects
				// before the window is destroyed.
				AL4_object.Object_assign_hard (ref ((C_Form)THIS.hard_link.Obj.write).F_Default_button, C_Button.NoneObj_C_Button.hard_link.Obj);
				AL4_object.Object_assign_hard (ref ((C_Form)THIS.hard_link.Obj.write).F_Cancel_button, C_Button.NoneObj_C_Button.hard_link.Obj);
				AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, C_Control.NoneObj_C_Control.hard_link.Obj);
				((C_Form)THIS.hard_link.Obj).F_grayable.Clear ();
				((C_Form)THIS.hard_link.Obj).F_can_hide.Clear ();
				((C_Form)THIS.hard_link.Obj).F_columns.Clear ();
				((C_Form)THIS.hard_link.Obj).F_Child.Clear ();
				// F_Handle is zeroed before M_Destroy_form, so methods that check for a zero
				// handle (M_Any_change, M_Set_caption, M_Show and others) return early if they run
				// during destruction.
				if (((C_Form)THIS.hard_link.Obj).F_Handle != 0) {
					H = ((C_Form)THIS.hard_link.Obj).F_Handle;
					((C_Form)THIS.hard_link.Obj.write).F_Handle = 0;
					C_AL4_form.M_Destroy_form (H);
				};
				((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Form_destroyed (THIS.hard_link);
			}
			finally{
				// Runs even if the native teardown throws, so each field listed here is emptied or
				// set to its none object before base.DESTRUCT. Clearing a list that the try block
				// already cleared leaves it empty.
				THIS.F_Child.Clear ();
				AL4_object.Object_assign_weak (ref THIS.F_Screen_, C_Screen.NoneObj_C_Screen);
				AL4_object.Object_assign_hard (ref THIS.F_local_form_bounds, C_Geometry.St_rect.NoneObj_St_rect);
				THIS.F_local_monitors.Clear ();
				AL4_object.Object_assign_hard (ref THIS.F_local_screen_rectangle, C_Geometry.St_rect.NoneObj_St_rect);
				AL4_object.Object_assign_weak (ref THIS.F_sender_, C_Control.NoneObj_C_Control);
				AL4_object.Object_assign_weak (ref THIS.F_current_modal_dialog_, C_Form.NoneObj_C_Form);
				THIS.F_columns.Clear ();
				THIS.F_aliases.Clear ();
				AL4_object.Object_assign_hard (ref THIS.F_Default_button, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard (ref THIS.F_Cancel_button, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard (ref THIS.F_Key, C_Form.St_key_info.NoneObj_St_key_info);
				THIS.F_grayable.Clear ();
				THIS.F_can_hide.Clear ();
				AL4_object.Object_assign_weak (ref THIS.F_long_operation_, C_Long_operation.NoneObj_C_Long_operation);
				AL4_object.Object_assign_weak (ref THIS.F_parent_form_, C_Form.NoneObj_C_Form);
				base.DESTRUCT();;
			}
			;
		}
		/// <summary>
		/// Does nothing while F_current_modal_dialog_ is set, so a form with an open modal dialog
		/// stays open.
		/// </summary>
		public virtual void M_Close () {
			if (!AL4_system.Is_none (((C_Form)THIS.hard_link.Obj).F_current_modal_dialog_)) {
				return ;;
			};
			// F_Closed is set only after the native close call returns.
			C_AL4_form.M_Form_close (((C_Form)THIS.hard_link.Obj).F_Handle);
			((C_Form)THIS.hard_link.Obj.write).F_Closed = true;
;
		}
		public virtual int M_Window_handle () {
			int Result = 0;
			// Passes the form's F_Handle to C_AL4_form and returns the window handle it reports.
			Result = C_AL4_form.M_Get_window_handle (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual void M_Show_application_button (bool X_Value) {
			C_AL4_form.M_Set_form_application_button (((C_Form)THIS.hard_link.Obj).F_Handle, X_Value);
;
		}
		/// <summary>
		/// Reads the caption from the native form rather than from F_local_caption.
		/// </summary>
		public virtual string M_Caption () {
			string Result = "";
			Result = C_AL4_form.M_Get_form_caption (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		/// <summary>
		/// Without a native handle, nothing is stored: F_local_caption keeps its old value.
		/// </summary>
		public virtual void M_Set_caption (string X_V) {
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return ;;
			};
			((C_Form)THIS.hard_link.Obj.write).F_local_caption = X_V;
			// The caption is stored locally first, then sent to the native form, and M_Any_change
			// runs last so layout reacts to the new caption.
			C_AL4_form.M_Set_form_caption (THIS.hard_link, X_V);
			THIS.Do.M_Any_change ();
;
		}
		/// <summary>
		/// The flag is stored even when F_Handle is zero; only the native call depends on the
		/// handle.
		/// </summary>
		public virtual void M_Set_no_frame (bool X_Value_no_frame) {
			((C_Form)THIS.hard_link.Obj.write).F_No_frame = X_Value_no_frame;
			C_AL4_form.M_Set_form_no_frame (((C_Form)THIS.hard_link.Obj).F_Handle, X_Value_no_frame);
;
		}
		/// <summary>
		/// Stores F_No_borders and applies it to the form's columns through the native call.
		/// </summary>
		public virtual void M_Set_no_borders (bool X_No_b) {
			((C_Form)THIS.hard_link.Obj.write).F_No_borders = X_No_b;
			C_AL4_form.M_Set_form_columns_no_borders (((C_Form)THIS.hard_link.Obj).F_Handle, X_No_b);
;
		}
		public virtual void M_Start_move () {
			C_AL4_form.M_Start_move_form (((C_Form)THIS.hard_link.Obj).F_Handle);
;
		}
		public virtual void M_Set_alpha (double X_Tran) {
			C_AL4_form.M_Set_form_alpha_tran (((C_Form)THIS.hard_link.Obj).F_Handle, X_Tran);
;
		}
		/// <summary>
		/// Records custom colours before the native call: F_Custom_colors becomes true and both
		/// colour values are kept on the form.
		/// </summary>
		public virtual void M_Set_colors (int X_Fore_color, int X_Back_color) {
			((C_Form)THIS.hard_link.Obj.write).F_Custom_colors = true;
			((C_Form)THIS.hard_link.Obj.write).F_Custom_foreground = X_Fore_color;
			((C_Form)THIS.hard_link.Obj.write).F_Custom_background = X_Back_color;
			C_AL4_form.M_Set_form_colors (((C_Form)THIS.hard_link.Obj).F_Handle, X_Fore_color, X_Back_color);
;
		}
		/// <summary>
		/// Builds a new rectangle from M_Left, M_Top, M_Width and M_Height. Without a handle, Left
		/// and Top come back as 0.
		/// </summary>
		public virtual Ref_obj M_Bounds () {
			Ref_obj Result = C_Geometry.St_rect.New();
			AL4_object.Object_assign_hard (ref Result, C_Geometry.St_rect.New().Obj);
			AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect) Result.Obj.write).f_Loc, C_Geometry.M_Pt (THIS.Do.M_Left (), THIS.Do.M_Top ()).Obj);
			((C_Geometry.St_rect) Result.Obj.write).f_Width = THIS.Do.M_Width ();
			((C_Geometry.St_rect) Result.Obj.write).f_Height = THIS.Do.M_Height ();
return Result;
		}
		/// <summary>
		/// Uses C_Geometry.M_Left and M_Top of X_V for the position and the rectangle's own f_Width
		/// and f_Height for the size. Nothing happens without a handle.
		/// </summary>
		public virtual void M_Set_bounds (Ref_obj X_V) {
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return ;;
			};
			C_AL4_form.M_Set_form_bounds (((C_Form)THIS.hard_link.Obj).F_Handle, C_Geometry.M_Left (X_V), C_Geometry.M_Top (X_V), ((C_Geometry.St_rect) X_V.Obj).f_Width, ((C_Geometry.St_rect) X_V.Obj).f_Height);
;
		}
		/// <summary>
		/// Returns 0 when there is no native handle; M_Top works the same way.
		/// </summary>
		public virtual double M_Left () {
			double Result = 0D;
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return Result;;
			};
			Result = C_AL4_form.M_Get_form_left (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		/// <summary>
		/// Option 2 places the form directly with no monitor clamping. The current top is read back
		/// and passed unchanged.
		/// </summary>
		public virtual void M_Set_left (double X_L) {
			THIS.Do.M_Set_position (X_L, THIS.Do.M_Top (), 2);
;
		}
		public virtual double M_Top () {
			double Result = 0D;
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return Result;;
			};
			Result = C_AL4_form.M_Get_form_top (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		/// <summary>
		/// Like M_Set_left, moves only the top edge with option 2, keeping the current left.
		/// </summary>
		public virtual void M_Set_top (double X_T) {
			THIS.Do.M_Set_position (THIS.Do.M_Left (), X_T, 2);
;
		}
		/// <summary>
		/// Moves the form. X_Options 2 sets the position as given, 1 centres the form on the chosen
		/// monitor, and any other value clamps the form inside that monitor. The monitor is the
		/// first one whose rectangle contains the point one pixel inside the requested top-left
		/// corner.
		/// </summary>
		public virtual void M_Set_position (double X_L, double X_T, byte X_Options) {
			double V_x = 0D;
			double V_y = 0D;
			int V_m = 0;
			Ref_obj V_monitor = C_Geometry.St_rect.New();
			Ref_obj V_p_whole = C_Geometry.St_point.New();
			int V_j = 0;
			try {
				if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
					return ;;
				};
				// Direct placement skips monitor enumeration entirely.
				if (X_Options == 2) {
					C_AL4_form.M_Set_form_position (((C_Form)THIS.hard_link.Obj).F_Handle, X_L, X_T);
					return ;;
				};
				V_x = X_L;
				V_y = X_T;
				// The monitor list is refreshed first; M_Count_screen_monitors and
				// M_Get_screen_monitor read from that list.
				C_AL4_form.M_List_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle);
				// With no monitors, FOR_end_1 is -1 and the loop body never runs. V_j then stays 0
				// and monitor 0 is still requested below.
				int FOR_end_1 = (C_AL4_form.M_Count_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle) - 1);
				V_m = 0;
				for (;V_m <= FOR_end_1; V_m++) {
					// Each pass decrements the shared global_activity_counter and calls
					// check_long_operation once it drops below zero. Every loop in this class
					// follows the same pattern.
					if ((AL4_system.global_activity_counter -= 1) < 0) {
						AL4_system.check_long_operation ();
					};
					AL4_object.Object_assign_hard (ref V_monitor, C_AL4_form.M_Get_screen_monitor (((C_Form)THIS.hard_link.Obj).F_Handle, V_m).Obj);
					// The test point is (x+1, y+1), one pixel inside the requested corner.
					AL4_object.Object_assign_hard (ref V_p_whole, C_Geometry.M_Pt ((V_x + 1), (V_y + 1)).Obj);
					if (C_Geometry.M_Contains (V_monitor, V_p_whole)) {
						V_j = V_m;
						break;
					};;
				}
				;
				// If no monitor contained the point, V_j is still 0, so the first monitor is used.
				AL4_object.Object_assign_hard (ref V_monitor, C_AL4_form.M_Get_screen_monitor (((C_Form)THIS.hard_link.Obj).F_Handle, V_j).Obj);
				if (X_Options == 1) {
					// Centring example: a monitor at (0,0) that is 1920 by 1080 and a form that is
					// 800 by 600 give x = 0 + (1920-800)/2 = 560 and y = 0 + (1080-600)/2 = 240.
					V_x = (((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_X + AL4_system.Safe_div ((((C_Geometry.St_rect) V_monitor.Obj).f_Width - THIS.Do.M_Width ()), 2));
					V_y = (((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_Y + AL4_system.Safe_div ((((C_Geometry.St_rect) V_monitor.Obj).f_Height - THIS.Do.M_Height ()), 2));
				}
				else {
					// Left and top are clamped first, then right and bottom. For a form wider than
					// the monitor, the right clamp runs last and can leave x left of the monitor.
					// Example: x 1500, width 800, right edge 1920 gives 1500+800 > 1920, so x
					// becomes 1120.
					if (V_x < ((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_X) {
						V_x = ((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_X;
					};
					if (V_y < ((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_Y) {
						V_y = ((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_Y;
					};
					if ((V_x + THIS.Do.M_Width ()) > C_Geometry.M_Right (V_monitor)) {
						V_x = (C_Geometry.M_Right (V_monitor) - THIS.Do.M_Width ());
					};
					if ((V_y + THIS.Do.M_Height ()) > C_Geometry.M_Bottom (V_monitor)) {
						V_y = (C_Geometry.M_Bottom (V_monitor) - THIS.Do.M_Height ());
					};;
				};
				// Sends the computed position after the chosen branch has finished.
				C_AL4_form.M_Set_form_position (((C_Form)THIS.hard_link.Obj).F_Handle, V_x, V_y);
			}
			finally{
				// Releases both temporary rectangles on every exit path, including the early
				// returns inside the try.
				V_monitor.Ref_dec_hard ();
				V_p_whole.Ref_dec_hard ();;
			}
			;
		}
		/// <summary>
		/// Reads the width from the native form. M_Height below reads the height the same way.
		/// </summary>
		public virtual double M_Width () {
			double Result = 0D;
			Result = C_AL4_form.M_Get_form_width (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		/// <summary>
		/// Changes only the width with option 2. The current height is passed back unchanged.
		/// </summary>
		public virtual void M_Set_width (double X_W) {
			THIS.Do.M_Set_size (X_W, THIS.Do.M_Height (), 2);
;
		}
		public virtual double M_Height () {
			double Result = 0D;
			Result = C_AL4_form.M_Get_form_height (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual void M_Set_height (double X_Height) {
			THIS.Do.M_Set_size (THIS.Do.M_Width (), X_Height, 2);
;
		}
		/// <summary>
		/// Resizes the form. Width or height at or below zero keeps the current value. X_Options 2
		/// resizes directly. Option 1 limits the size to the bounding box of all monitors. Any
		/// other value limits it to the monitor under the form's top-left corner and moves the form
		/// so it fits.
		/// </summary>
		public virtual void M_Set_size (double X_Set_width, double X_Set_height, byte X_Options) {
			double V_W = 0D;
			double V_H = 0D;
			Ref_obj V_monitor = C_Geometry.St_rect.New();
			double V_t_x = 0D;
			double V_t_y = 0D;
			double V_r_x = 0D;
			double V_b_y = 0D;
			int V_m = 0;
			Ref_obj V_total = C_Geometry.St_rect.New();
			Ref_obj V_p_whole = C_Geometry.St_point.New();
			try {
				if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
					return ;;
				};
				V_W = X_Set_width;
				// Example: calling with (0, 500) keeps the current width and sets the height to
				// 500.
				if (V_W <= 0) {
					V_W = THIS.Do.M_Width ();
				};
				V_H = X_Set_height;
				if (V_H <= 0) {
					V_H = THIS.Do.M_Height ();
				};
				// Direct resize with no monitor checks.
				if (X_Options == 2) {
					C_AL4_form.M_Set_form_size (((C_Form)THIS.hard_link.Obj).F_Handle, V_W, V_H);
					return ;;
				};
				C_AL4_form.M_List_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle);
				// Option 1 grows a bounding box over every monitor. It starts from monitor 0 and
				// then widens over monitors 1 to count-1.
				if (X_Options == 1) {
					AL4_object.Object_assign_hard (ref V_monitor, C_AL4_form.M_Get_screen_monitor (((C_Form)THIS.hard_link.Obj).F_Handle, 0).Obj);
					// The start values are inset by one pixel on every side. If monitor 0 begins
					// at (0,0) with right 1920 and bottom 1080, the box starts as (1,1) to
					// (1919,1079), and another monitor with right 3200 widens it to 3199 by 1078.
					V_t_x = (((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_X + 1);
					V_t_y = (((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_Y + 1);
					V_r_x = (C_Geometry.M_Right (V_monitor) - 1);
					V_b_y = (C_Geometry.M_Bottom (V_monitor) - 1);
					int FOR_end_2 = (C_AL4_form.M_Count_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle) - 1);
					V_m = 1;
					for (;V_m <= FOR_end_2; V_m++){
						if ((AL4_system.global_activity_counter -= 1) < 0) {
							AL4_system.check_long_operation ();
						};
						AL4_object.Object_assign_hard (ref V_monitor, C_AL4_form.M_Get_screen_monitor (((C_Form)THIS.hard_link.Obj).F_Handle, V_m).Obj);
						if (((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_X < V_t_x) {
							V_t_x = ((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_X;
						};
						if (((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_Y < V_t_y) {
							V_t_y = ((C_Geometry.St_point) ((C_Geometry.St_rect) V_monitor.Obj).f_Loc.Obj).f_Y;
						};
						if (C_Geometry.M_Right (V_monitor) > V_r_x) {
							V_r_x = C_Geometry.M_Right (V_monitor);
						};
						if (C_Geometry.M_Bottom (V_monitor) > V_b_y) {
							V_b_y = C_Geometry.M_Bottom (V_monitor);
						};
					}
					;
					// Turns the four edges into a rectangle; width and height are right minus left
					// and bottom minus top.
					AL4_object.Object_assign_hard (ref V_total, C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect) V_total.Obj.write).f_Loc, C_Geometry.M_Pt (V_t_x, V_t_y).Obj);
					((C_Geometry.St_rect) V_total.Obj.write).f_Width = (V_r_x - V_t_x);
					((C_Geometry.St_rect) V_total.Obj.write).f_Height = (V_b_y - V_t_y);
					// With no monitors the box is ignored and the size is set unchanged.
					if (C_AL4_form.M_Count_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle) > 0) {
						if (V_W > ((C_Geometry.St_rect) V_total.Obj).f_Width) {
							V_W = ((C_Geometry.St_rect) V_total.Obj).f_Width;
						};
						if (V_H > ((C_Geometry.St_rect) V_total.Obj).f_Height) {
							V_H = ((C_Geometry.St_rect) V_total.Obj).f_Height;
						};
						// These moves go through M_Set_left and M_Set_top, so they apply directly
						// with option 2. Only left and top are pulled in; the right and bottom
						// edges are not checked in this branch.
						if (THIS.Do.M_Left () < ((C_Geometry.St_point) ((C_Geometry.St_rect) V_total.Obj).f_Loc.Obj).f_X) {
							THIS.Do.M_Set_left (((C_Geometry.St_point) ((C_Geometry.St_rect) V_total.Obj).f_Loc.Obj).f_X);
						};
						if (THIS.Do.M_Top () < ((C_Geometry.St_point) ((C_Geometry.St_rect) V_total.Obj).f_Loc.Obj).f_Y) {
							THIS.Do.M_Set_top (((C_Geometry.St_point) ((C_Geometry.St_rect) V_total.Obj).f_Loc.Obj).f_Y);
						};;
					};
				}
				else {
					// Finds the monitor that contains the point one pixel inside the form's
					// current top-left corner. If none contains it, the size is applied without
					// limits.
					int FOR_end_3 = (C_AL4_form.M_Count_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle) - 1);
					V_m = 0;
					for (;V_m <= FOR_end_3; V_m++) {
						if ((AL4_system.global_activity_counter -= 1) < 0) {
							AL4_system.check_long_operation ();
						};
						AL4_object.Object_assign_hard (ref V_monitor, C_AL4_form.M_Get_screen_monitor (((C_Form)THIS.hard_link.Obj).F_Handle, V_m).Obj);
						AL4_object.Object_assign_hard (ref V_p_whole, C_Geometry.M_Pt ((THIS.Do.M_Left () + 1), (THIS.Do.M_Top () + 1)).Obj);
						if (C_Geometry.M_Contains (V_monitor, V_p_whole)) {
							if (V_W > ((C_Geometry.St_rect) V_monitor.Obj).f_Width) {
								V_W = ((C_Geometry.St_rect) V_monitor.Obj).f_Width;
							};
							if (V_H > ((C_Geometry.St_rect) V_monitor.Obj).f_Height) {
								V_H = ((C_Geometry.St_rect) V_monitor.Obj).f_Height;
							};
							// The extra 1 makes a form that exactly reaches the monitor's right
							// edge count as overflowing. Such a form is shifted so its right edge
							// equals M_Right of the monitor.
							if ((THIS.Do.M_Left () + V_W + 1) > C_Geometry.M_Right (V_monitor)) {
								THIS.Do.M_Set_left ((C_Geometry.M_Right (V_monitor) - V_W));
							};
							if ((THIS.Do.M_Top () + V_H + 1) > C_Geometry.M_Bottom (V_monitor)) {
								THIS.Do.M_Set_top ((C_Geometry.M_Bottom (V_monitor) - V_H));
							};
							break;
						};;
					}
					;
				};
				// Applies the possibly reduced width and height after any moves made above.
				C_AL4_form.M_Set_form_size (((C_Form)THIS.hard_link.Obj).F_Handle, V_W, V_H);
			}
			finally{
				V_monitor.Ref_dec_hard ();
				V_total.Ref_dec_hard ();
				V_p_whole.Ref_dec_hard ();;
			}
			;
		}
		/// <summary>
		/// Changes stay-on-top only when a native handle exists.
		/// </summary>
		public virtual void M_Stay_on_top (bool X_Top) {
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return ;;
			};
			C_AL4_form.M_Set_form_stay_on_top (((C_Form)THIS.hard_link.Obj).F_Handle, X_Top);
;
		}
		/// <summary>
		/// Refills F_local_monitors with one rectangle per monitor and stores the whole screen's
		/// bounds in F_local_screen_rectangle. The list is cleared first, so repeated calls do not
		/// accumulate entries.
		/// </summary>
		public virtual void M_store_local_monitors () {
			int V_m = 0;
			Ref_obj V_monitor = C_Geometry.St_rect.New();
			try {
				try {
					C_AL4_form.M_List_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle);
					((C_Form)THIS.hard_link.Obj).F_local_monitors.Clear ();
					int FOR_end_4 = (C_AL4_form.M_Count_screen_monitors (((C_Form)THIS.hard_link.Obj).F_Handle) - 1);
					V_m = 0;
					for (;V_m <= FOR_end_4; V_m++) {
						if ((AL4_system.global_activity_counter -= 1) < 0) {
							AL4_system.check_long_operation ();
						};
						AL4_object.Object_assign_hard (ref V_monitor, C_AL4_form.M_Get_screen_monitor (((C_Form)THIS.hard_link.Obj).F_Handle, V_m).Obj);
						((C_Form)THIS.hard_link.Obj.write).F_local_monitors.Add (V_monitor);
					}
					;
					// Screen bounds come from a separate native call and are not derived from the
					// monitor list.
					AL4_object.Object_assign_hard (ref ((C_Form)THIS.hard_link.Obj.write).F_local_screen_rectangle, C_AL4_form.M_Screen_bounds (((C_Form)THIS.hard_link.Obj).F_Handle).Obj);
				}
				catch (OutOfMemoryException E) {
					// Same handling as in CONSTRUCT: reported, and rethrown only when
					// Recursion_counter is above 1.
					AL4_system.Any_exception (E);
					if (AL4_system.Recursion_counter > 1) {
						throw ;
					};;
				}
				;
			}
			finally{
				V_monitor.Ref_dec_hard ();;
			}
			;
		}
		/// <summary>
		/// The string "W" selects the client width; M_Client_height passes "H".
		/// </summary>
		public virtual double M_Client_width () {
			double Result = 0D;
			Result = C_AL4_form.M_Form_client_size (((C_Form)THIS.hard_link.Obj).F_Handle, "W");
return Result;
		}
		public virtual double M_Client_height () {
			double Result = 0D;
			Result = C_AL4_form.M_Form_client_size (((C_Form)THIS.hard_link.Obj).F_Handle, "H");
return Result;
		}
		/// <summary>
		/// Builds a point from two separate native reads, selected by "X" and "Y".
		/// </summary>
		public virtual Ref_obj M_Client_pos () {
			Ref_obj Result = C_Geometry.St_point.New();
			AL4_object.Object_assign_hard (ref Result, C_Geometry.M_Pt (C_AL4_form.M_Form_client_pos (((C_Form)THIS.hard_link.Obj).F_Handle, "X"), C_AL4_form.M_Form_client_pos (((C_Form)THIS.hard_link.Obj).F_Handle, "Y")).Obj);
return Result;
		}
		/// <summary>
		/// Sets the size of the inner client area. If the native call reports success it stops
		/// there. Otherwise it adds the frame overhead (outer size minus client size) to the
		/// request and resizes through M_Set_size with the caller's option.
		/// </summary>
		public virtual void M_Set_client_size (double X_W, double X_H, byte X_Options) {
			double V_Ww = 0D;
			double V_Hh = 0D;
			double V_Wd = 0D;
			double V_Hd = 0D;
			if (C_AL4_form.M_Set_form_client_size (((C_Form)THIS.hard_link.Obj).F_Handle, X_W, X_H)) {
				return ;;
			};
			V_Ww = THIS.Do.M_Width ();
			V_Hh = THIS.Do.M_Height ();
			V_Wd = THIS.Do.M_Client_width ();
			V_Hd = THIS.Do.M_Client_height ();
			// Example: outer width 816 with client width 800 gives 16 of frame, so a request of
			// 640 becomes M_Set_size width 656.
			THIS.Do.M_Set_size (((X_W + V_Ww) - V_Wd), ((X_H + V_Hh) - V_Hd), X_Options);
;
		}
		public virtual void M_command () {
		}
		public virtual bool M_accept () {
			bool Result = false;
return Result;
		}
		/// <summary>
		/// Returns the control held in F_sender_. During M_Notify_value_change and the M_Any_change
		/// passes this is the control currently being handled.
		/// </summary>
		public virtual Ref_obj M_sender () {
			Ref_obj Result = C_Control.NoneObj_C_Control.hard_link;
			AL4_object.Object_assign_hard (ref Result, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
return Result;
		}
		/// <summary>
		/// A non-empty F_menu_alias wins; otherwise the alias is the F_Alias of the current sender
		/// control. M_Any_change clears F_menu_alias during its pass, so there this always yields
		/// the control's alias.
		/// </summary>
		public virtual string M_sender_alias () {
			string Result = "";
			if (!("".Equals (((C_Form)THIS.hard_link.Obj).F_menu_alias))) {
				Result = ((C_Form)THIS.hard_link.Obj).F_menu_alias;
				return Result;;
			};
			Result = ((C_Control) THIS.Do.M_sender ().Obj).F_Alias;
return Result;
		}
		public virtual void M_activated () {
		}
		public virtual void M_deactivated () {
		}
		public virtual bool M_Visible () {
			bool Result = false;
			Result = C_AL4_form.M_Form_visible (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual bool M_Hidden () {
			bool Result = false;
			Result = C_AL4_form.M_Form_hidden (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual void M_Show () {
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return ;;
			};
			C_AL4_form.M_Show_hide (((C_Form)THIS.hard_link.Obj).F_Handle, true);
;
		}
		public virtual void M_Hide () {
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return ;;
			};
			C_AL4_form.M_Show_hide (((C_Form)THIS.hard_link.Obj).F_Handle, false);
;
		}
		/// <summary>
		/// After the form is shown, adjusts the controls of every column in list order and then
		/// runs M_Any_change.
		/// </summary>
		public virtual void M_shown () {
			int V_c = 0;
			int FOR_start_5 = 0;
int FOR_end_5 = (((C_Form)THIS.hard_link.Obj).F_columns.Count - 1);
int FOR_step_5 = 1;
			// The loop stops when the counter equals end plus step. With no columns, end is -1 and
			// the stop value is 0, so the body never runs.
			for (long FOR_counter_5 = FOR_start_5; FOR_counter_5 != FOR_end_5 + FOR_step_5; FOR_counter_5 += FOR_step_5) {
				int V_i_c = (int) FOR_counter_5;
				V_c = ((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i_c);
				if ((AL4_system.global_activity_counter -= 1) < 0) {
					AL4_system.check_long_operation ();
				};
				C_Form.M_Do_adjust_controls (THIS.hard_link, V_c);
			}
			;
			THIS.Do.M_Any_change ();
;
		}
		/// <summary>
		/// Returns 0 in this base version.
		/// </summary>
		public virtual byte M_closing () {
			byte Result = 0;
return Result;
		}
		/// <summary>
		/// Tells the screen the form is gone, holding an extra count on the form's link while the
		/// screen handles it.
		/// </summary>
		public virtual void M_closed () {
			THIS.hard_link.Count += 2;
			try {
				((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Form_destroyed (THIS.hard_link);
			}
			finally{
				THIS.hard_link.Ref_dec_hard ();;
			}
			;
		}
		/// <summary>
		/// Messages and questions are handled by the form's screen, with this form passed as the
		/// owner.
		/// </summary>
		public virtual void M_message (string X_Text) {
			((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Message (THIS.hard_link, X_Text);
;
		}
		public virtual bool M_ask (string X_A) {
			bool Result = false;
			Result = ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Ask (THIS.hard_link, X_A);
return Result;
		}
		/// <summary>
		/// Returns F_current_modal_dialog_ as a hard reference; M_Close checks this same field.
		/// </summary>
		public virtual Ref_obj M_Current_modal_dialog () {
			Ref_obj Result = C_Form.NoneObj_C_Form.hard_link;
			AL4_object.Object_assign_hard (ref Result, ((C_Form)THIS.hard_link.Obj).F_current_modal_dialog_.Obj);
return Result;
		}
		public virtual void M_menu_item () {
		}
		/// <summary>
		/// Popup menus are shown by the screen, with this form passed as owner.
		/// </summary>
		public virtual void M_popup_menu (string X_Menu) {
			((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Menu_popup (THIS.hard_link, X_Menu);
;
		}
		public virtual void M_Track_submenu_items_select (bool X_Track) {
			((C_Form)THIS.hard_link.Obj.write).F_tracking_menu_sel = X_Track;
;
		}
		/// <summary>
		/// Returns the layout of the column named X_Alias, or 0 when the alias is not in F_aliases.
		/// </summary>
		public virtual byte M_Column_layout (string X_Alias) {
			List<AL4.ArrayAny> FPL_1 = AL4.ArrayAny.allocate_list_temps();
			int V_i = 0;
			byte Result = 0;
			try {
				// The alias lookup runs over a FixAStr view of F_aliases from 0 to Count-1. The
				// temporary lists allocated above are released in the finally on every exit.
				V_i = AL4.FixAStr.new_FixAStr (FPL_1, ((C_Form)THIS.hard_link.Obj).F_aliases, 0, (((C_Form)THIS.hard_link.Obj).F_aliases.Count - 1)).IndexOf(X_Alias);
				if (V_i >= 0) {
					Result = C_AL4_form.M_Get_column_layout (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i));
				};
				return Result;;
			}
			finally{
				AL4.ArrayAny.release_temp_lists(FPL_1);
			}
			;
		}
		/// <summary>
		/// The count of F_columns, which M_new_column keeps equal to the count of F_aliases.
		/// </summary>
		public virtual int M_Columns_count () {
			int Result = 0;
			Result = ((C_Form)THIS.hard_link.Obj).F_columns.Count;
return Result;
		}
		/// <summary>
		/// Reads the alias stored at X_Index, which is the same index as the column's handle in
		/// F_columns.
		/// </summary>
		public virtual string M_Column_alias (int X_Index) {
			string Result = "";
			Result = ((C_Form)THIS.hard_link.Obj).F_aliases.get_str (X_Index);
return Result;
		}
		/// <summary>
		/// Creates a native column and appends its handle and alias at the same index of F_columns
		/// and F_aliases. It also names the native column and makes the new alias the current
		/// column.
		/// </summary>
		public virtual void M_new_column (string X_Alias, byte X_Layout, Ref_obj X_Sizes) {
			int V_nested_in = 0;
			int V_hcolumn = 0;
			try {
				// An empty f_Nested_in leaves V_nested_in at 0. Otherwise the alias is resolved to
				// the handle of the column this one is nested in.
				if (!("".Equals (((C_Form.St_sizes_col) X_Sizes.Obj).f_Nested_in))) {
					V_nested_in = ((C_Form)THIS.hard_link.Obj).F_columns.get_int (((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form.St_sizes_col) X_Sizes.Obj).f_Nested_in));
				};
				V_hcolumn = C_AL4_form.M_Create_column (((C_Form)THIS.hard_link.Obj).F_Handle, X_Layout, ((C_Form.St_sizes_col) X_Sizes.Obj).f_Width, ((C_Form.St_sizes_col) X_Sizes.Obj).f_Label, V_nested_in);
				((C_Form)THIS.hard_link.Obj.write).F_columns.Add (V_hcolumn);
				((C_Form)THIS.hard_link.Obj.write).F_aliases.Add (X_Alias);
				C_AL4_form.M_Set_column_alias (V_hcolumn, X_Alias);
				((C_Form)THIS.hard_link.Obj.write).F_Current_column = X_Alias;
			}
			catch (OutOfMemoryException E) {
				// Reported, and rethrown only when Recursion_counter is above 1, as elsewhere in
				// this class.
				AL4_system.Any_exception (E);
				if (AL4_system.Recursion_counter > 1) {
					throw ;
				};;
			}
			;
		}
		/// <summary>
		/// Adds a column with the empty alias "", layout 0 and the sizes from M_DEFAULT_SIZES. The
		/// temporary sizes object is released in the finally.
		/// </summary>
		public virtual void M_initial_column () {
			Ref_obj FPL_2 = C_Form.St_sizes_col.New();
			try {
				AL4_object.Object_assign_hard (ref FPL_2, C_Form.M_DEFAULT_SIZES().Obj);
				THIS.Do.M_new_column ("", 0, FPL_2);
			}
			finally{
				FPL_2.Ref_dec_hard ();
			}
			;
		}
		/// <summary>
		/// Returns -1 when the alias is unknown, so callers can tell a missing column from a real
		/// handle.
		/// </summary>
		public virtual int M_Column_handle (string X_Alias) {
			int V_ci = 0;
			int Result = 0;
			V_ci = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			if (V_ci < 0) {
				Result = -1;
				return Result;;
			};
			Result = ((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_ci);
return Result;
		}
		/// <summary>
		/// An unknown alias changes nothing. A known alias becomes F_Current_column even without a
		/// native handle; the native current column is set only when the handle is non-zero.
		/// </summary>
		public virtual void M_Set_current_column (string X_Alias) {
			int V_ci = 0;
			V_ci = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			if (V_ci < 0) {
				return ;;
			};
			((C_Form)THIS.hard_link.Obj.write).F_Current_column = X_Alias;
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) {
				return ;;
			};
			C_AL4_form.M_Set_form_current_column_handle (((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_ci));
;
		}
		/// <summary>
		/// Resolves F_Current_column through F_aliases and asks the native column for its controls
		/// layout.
		/// </summary>
		public virtual byte M_Current_column_layout () {
			int V_i = 0;
			byte Result = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			Result = C_AL4_form.M_Get_form_column_controls_layout (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i));
return Result;
		}
		/// <summary>
		/// Returns 0 when X_Alias is not a known column.
		/// </summary>
		public virtual byte M_Column_controls_layout (string X_Alias) {
			int V_i = 0;
			byte Result = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			if (V_i < 0) {
				return Result;;
			};
			Result = C_AL4_form.M_Get_form_column_controls_layout (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i));
return Result;
		}
		/// <summary>
		/// Applies the layout to the column named by F_Current_column.
		/// </summary>
		public virtual void M_Set_column_controls_layout (byte X_CL) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			C_AL4_form.M_Set_form_column_controls_layout (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_CL);
;
		}
		public virtual bool M_Column_uses_margins (string X_Alias) {
			int V_i = 0;
			bool Result = false;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			Result = C_AL4_form.M_Get_form_column_uses_margins (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i));
return Result;
		}
		public virtual void M_Set_column_margins (string X_Alias, bool X_Use_margins) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			C_AL4_form.M_Set_form_column_margins (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_Use_margins);
;
		}
		/// <summary>
		/// Returns false here. M_Any_change calls it once per column with that column's alias to
		/// decide whether the column should be shown.
		/// </summary>
		public virtual bool M_column_hidden (string X_Alias) {
			bool Result = false;
return Result;
		}
		/// <summary>
		/// Returns 0 for an unknown alias. M_Column_height below does the same.
		/// </summary>
		public virtual double M_Column_width (string X_Col) {
			int V_i = 0;
			double Result = 0D;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (V_i < 0) {
				return Result;;
			};
			Result = C_AL4_form.M_Get_column_width (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i));
return Result;
		}
		/// <summary>
		/// Applies to the current column, and does nothing when F_Current_column is not in
		/// F_aliases.
		/// </summary>
		public virtual void M_Set_column_width (double X_New_width) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			if (V_i < 0) {
				return ;;
			};
			C_AL4_form.M_Set_form_column_width (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_New_width);
;
		}
		public virtual void M_Set_column_width_by_alias (string X_Col, double X_New_width) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (V_i < 0) {
				return ;;
			};
			C_AL4_form.M_Set_form_column_width (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_New_width);
;
		}
		/// <summary>
		/// Sets the label width limit of the current column; unknown current aliases are ignored.
		/// </summary>
		public virtual void M_Set_column_label_width (double X_L) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			if (V_i < 0) {
				return ;;
			};
			C_AL4_form.M_Set_column_label_width_limit (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_L);
;
		}
		public virtual double M_Column_height (string X_Col) {
			int V_i = 0;
			double Result = 0D;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (V_i < 0) {
				return Result;;
			};
			Result = C_AL4_form.M_Get_column_height (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i));
return Result;
		}
		public virtual void M_Set_column_height (double X_New_height) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			if (V_i < 0) {
				return ;;
			};
			C_AL4_form.M_Set_form_column_height (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_New_height);
;
		}
		public virtual void M_Set_column_height_by_alias (string X_Col, double X_New_height) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (V_i < 0) {
				return ;;
			};
			C_AL4_form.M_Set_form_column_height (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_New_height);
;
		}
		/// <summary>
		/// Applies auto-arrange to the current column found through F_aliases.
		/// </summary>
		public virtual void M_Set_column_auto_arrange (bool X_Enable) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			C_AL4_form.M_Set_form_column_auto_arrange (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_Enable);
;
		}
		/// <summary>
		/// Sets the font face, size and style string on the current column.
		/// </summary>
		public virtual void M_Set_column_font (string X_Face, double X_Size, string X_Styles) {
			int V_i = 0;
			V_i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			C_AL4_form.M_Set_form_column_font (((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i), X_Face, X_Size, X_Styles);
;
		}
		public virtual byte M_Mobile_configuration () {
			byte Result = 0;
			Result = C_AL4_form.M_Get_form_mobile_config (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual void M_Set_mobile_configuration (byte X_MC) {
			C_AL4_form.M_Set_form_mobile_config (((C_Form)THIS.hard_link.Obj).F_Handle, X_MC);
;
		}
		/// <summary>
		/// Asks the native side for the focused control and returns it as a hard reference.
		/// </summary>
		public virtual Ref_obj M_Get_active () {
			Ref_obj Result = C_Control.NoneObj_C_Control.hard_link;
			AL4_object.Object_assign_hard (ref Result, C_AL4_form.M_Obtain_active_control (THIS.hard_link).Obj);
return Result;
		}
		/// <summary>
		/// A none control is ignored. Otherwise focus moves to it and M_Any_change runs.
		/// </summary>
		public virtual void M_Set_active (Ref_obj X_C) {
			if (AL4_system.Is_none (X_C)) {
				return ;;
			};
			C_AL4_form.M_Activate_control (((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Control) X_C.Obj).F_Handle);
			THIS.Do.M_Any_change ();
;
		}
		public virtual void M_click () {
		}
		public virtual void M_mouse_move () {
		}
		public virtual void M_mouse_down () {
		}
		public virtual void M_mouse_up () {
		}
		public virtual void M_mouse_double_click () {
		}
		public virtual bool M_mouse_wheel () {
			bool Result = false;
return Result;
		}
		public virtual void M_enter () {
		}
		public virtual void M_leave () {
		}
		public virtual void M_paint () {
		}
		public virtual void M_paint_item () {
		}
		/// <summary>
		/// Moves the bold mark between buttons. Every "B" is removed from the old default button's
		/// font style string, the new default is set natively and stored, and "B" is appended to
		/// the new default's style if it is not none.
		/// </summary>
		public virtual void M_Set_default (Ref_obj X_Def) {
			if (!AL4_system.Is_none (((C_Form)THIS.hard_link.Obj).F_Default_button)) {
				((C_Button) ((C_Form)THIS.hard_link.Obj).F_Default_button.Obj).Do.M_Set_font_style (C_String_functions.M_Replace (((C_Button) ((C_Form)THIS.hard_link.Obj).F_Default_button.Obj).Do.M_Get_font_style (), "B", ""));
			};
			C_AL4_form.M_Set_form_default_button (((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Button) X_Def.Obj).F_Handle);
			AL4_object.Object_assign_hard (ref ((C_Form)THIS.hard_link.Obj.write).F_Default_button, X_Def.Obj);
			if (!AL4_system.Is_none (X_Def)) {
				((C_Button) X_Def.Obj).Do.M_Set_font_style ((((C_Button) X_Def.Obj).Do.M_Get_font_style() + "B"));
			};
;
		}
		/// <summary>
		/// Stores the cancel button first, then passes its handle to the native form.
		/// </summary>
		public virtual void M_Set_cancel (Ref_obj X_Canc) {
			AL4_object.Object_assign_hard (ref ((C_Form)THIS.hard_link.Obj.write).F_Cancel_button, X_Canc.Obj);
			C_AL4_form.M_Set_form_cancel_button (((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Button) X_Canc.Obj).F_Handle);
;
		}
		/// <summary>
		/// Returns the native popup point as a new hard reference.
		/// </summary>
		public virtual Ref_obj M_Get_popup_point () {
			Ref_obj Result = C_Geometry.St_point.New();
			AL4_object.Object_assign_hard (ref Result, C_AL4_form.M_Get_form_popup_point (((C_Form)THIS.hard_link.Obj).F_Handle).Obj);
return Result;
		}
		public virtual byte M_mouse_button () {
			byte Result = 0;
			Result = C_AL4_form.M_Form_mouse_button (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		/// <summary>
		/// Returns the native mouse point of the form as a hard reference.
		/// </summary>
		public virtual Ref_obj M_mouse () {
			Ref_obj Result = C_Geometry.St_point.New();
			AL4_object.Object_assign_hard (ref Result, C_AL4_form.M_Form_get_mouse_point (((C_Form)THIS.hard_link.Obj).F_Handle).Obj);
return Result;
		}
		public virtual double M_vertical_wheel () {
			double Result = 0D;
			Result = C_AL4_form.M_Form_vertical_wheel (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual double M_horizontal_wheel () {
			double Result = 0D;
			Result = C_AL4_form.M_Form_horizontal_wheel (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual byte M_key_down () {
			byte Result = 0;
return Result;
		}
		public virtual byte M_key_up () {
			byte Result = 0;
return Result;
		}
		public virtual byte M_key_press () {
			byte Result = 0;
return Result;
		}
		public virtual void M_timer () {
		}
		public virtual void M_moved () {
		}
		public virtual void M_resize () {
		}
		public virtual void M_value_change () {
		}
		/// <summary>
		/// Runs the M_value_change hook with F_sender_ set to X_C, so M_sender returns that control
		/// inside the hook. The previous sender is restored in the finally even if the hook throws.
		/// </summary>
		public virtual void M_Notify_value_change (Ref_obj X_C) {
			Ref_obj V_prev_sender = C_Control.NoneObj_C_Control.hard_link;
			AL4_object.Object_assign_hard (ref V_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
			try {
				AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, X_C.Obj);
				THIS.Do.M_value_change ();
			}
			finally{
				AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, V_prev_sender.Obj);
			}
			;
			// M_Any_change runs after the sender has been restored, not inside the hook.
			THIS.Do.M_Any_change ();
;
		}
		public virtual void M_selection_change () {
		}
		/// <summary>
		/// True only while an M_Any_change pass is running over columns and controls.
		/// </summary>
		public virtual bool M_In_any_change () {
			bool Result = false;
			Result = ((C_Form)THIS.hard_link.Obj).F_any_change_handling;
return Result;
		}
		/// <summary>
		/// Recomputes which columns are visible and which registered controls are disabled or
		/// hidden. Early returns cover several cases: the form is suspended, under construction or
		/// without a handle; events are nested; or a pass is already running. Any column visibility
		/// change ends with M_Adjust_columns.
		/// </summary>
		public virtual void M_Any_change () {
			bool V_hidden = false;
			bool V_visible = false;
			bool V_show = false;
			bool V_first_column = false;
			bool V_any_change = false;
			int V_column = 0;
			int V_i_c = 0;
			int V_c_c = 0;
			int V_h_c = 0;
			Ref_obj V_control = C_Control.NoneObj_C_Control.hard_link;
			try {
				// While layout is suspended, the request is only recorded. M_resume_layout replays
				// it when the count returns to zero.
				if (((C_Form)THIS.hard_link.Obj).F_suspended_count > 0) {
					((C_Form)THIS.hard_link.Obj.write).F_any_change_while_suspended = true;
					return ;;
				};
				if ((((C_Form)THIS.hard_link.Obj).F_in_construct || ((C_Form)THIS.hard_link.Obj).F_Handle == 0)) {
					return ;;
				};
				// At event depth 2 or more, the pass is deferred. M_operation_ended picks up
				// F_need_any_change and calls it later, at a lower depth.
				if (((C_Form)THIS.hard_link.Obj).F_level_event > 1) {
					((C_Form)THIS.hard_link.Obj.write).F_need_any_change = true;
					return ;;
				}
				// Reentry guard: a call made from inside a running pass returns immediately.
				if (((C_Form)THIS.hard_link.Obj).F_any_change_handling) {
					return ;;
				};
				// Count 0 runs the pass inside M_Suspend_layout and M_resume_layout. Calls made
				// from hooks during the pass therefore hit the suspended check above and are
				// replayed once at resume. The other value reaching here is -1, set by
				// M_resume_layout, which runs the pass without suspending again.
				if (((C_Form)THIS.hard_link.Obj).F_suspended_count == 0) {
					THIS.Do.M_Suspend_layout ();
					try {
						V_first_column = true;
						// F_menu_alias is cleared for the pass so M_sender_alias reports each
						// control's own alias. The old value is restored in the finally.
						string FPL_3_prev_menu_alias = ((C_Form)THIS.hard_link.Obj).F_menu_alias;
						try {
							((C_Form)THIS.hard_link.Obj.write).F_menu_alias = "";
							// F_any_change_handling is raised for the pass and set back to its
							// previous value in the finally.
							bool FPL_4_prev_any_change_handling = ((C_Form)THIS.hard_link.Obj).F_any_change_handling;
							try {
								((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = true;
								int FOR_end_6 = (((C_Form)THIS.hard_link.Obj).F_columns.Count - 1);
								V_i_c = 0;
								for (;V_i_c <= FOR_end_6; V_i_c++) {
									V_column = ((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i_c);
									if ((AL4_system.global_activity_counter -= 1) < 0) {
										AL4_system.check_long_operation ();
									};
									V_visible = C_AL4_form.M_Get_column_visible (V_column);
									V_show = !THIS.Do.M_column_hidden (((C_Form)THIS.hard_link.Obj).F_aliases.get_str (V_i_c));
									// For columns with layout 0, only the first one that is not
									// hidden stays visible. Example: three layout-0 columns with
									// M_column_hidden false for all leave the first visible and
									// the second and third hidden.
									if ( C_AL4_form.M_Get_column_layout (V_column) == 0) {
										if (V_show) {
											if (V_first_column) {
												V_first_column = false;
											}
											else {
												V_show = false;
											};
										};
									};
									// Native visibility is changed only when it differs, and
									// V_any_change records that a column moved.
									if (V_visible != V_show) {
										C_AL4_form.M_Set_column_visible (V_column, V_show);
										V_any_change = true;
									};
								}
								;
								int FOR_end_7 = (((C_Form)THIS.hard_link.Obj).F_grayable.Count - 1);
								V_c_c = 0;
								for (;V_c_c <= FOR_end_7; V_c_c++){
									// For each control in F_grayable, F_sender_ is set to the
									// control so M_sender reports it while M_disabled decides. The
									// previous sender is restored in the finally.
									AL4_object.Object_assign_hard (ref V_control, ((C_Form)THIS.hard_link.Obj).F_grayable.get_obj (V_c_c).Obj);
									if ((AL4_system.global_activity_counter -= 1) < 0) {
										AL4_system.check_long_operation ();
									};
									Ref_obj FPL_5_prev_sender = C_Control.NoneObj_C_Control.hard_link;
									AL4_object.Object_assign_hard (ref FPL_5_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
									try {
										AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, V_control.Obj);
										((C_Control) V_control.Obj).Do.M_set_disabled (THIS.Do.M_disabled ());
									}
									finally{
										AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, FPL_5_prev_sender.Obj);
									}
									;;
								}
								;
								int FOR_end_8 = (((C_Form)THIS.hard_link.Obj).F_can_hide.Count - 1);
								V_h_c = 0;
								for (;V_h_c <= FOR_end_8; V_h_c++){
									// Same pattern for F_can_hide, with M_hidden_control deciding
									// whether each control is hidden.
									AL4_object.Object_assign_hard (ref V_control, ((C_Form)THIS.hard_link.Obj).F_can_hide.get_obj (V_h_c).Obj);
									if ((AL4_system.global_activity_counter -= 1) < 0) {
										AL4_system.check_long_operation ();
									};
									Ref_obj FPL_6_prev_sender = C_Control.NoneObj_C_Control.hard_link;
									AL4_object.Object_assign_hard (ref FPL_6_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
									try {
										AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, V_control.Obj);
										V_hidden = THIS.Do.M_hidden_control ();
										((C_Control) V_control.Obj).Do.M_set_hidden (V_hidden);
									}
									finally{
										AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, FPL_6_prev_sender.Obj);
									}
									;;
								}
								;
							}
							finally{
								((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = FPL_4_prev_any_change_handling;
							}
							;
						}
						finally{
							((C_Form)THIS.hard_link.Obj.write).F_menu_alias = FPL_3_prev_menu_alias;
						}
						;
					}
					finally{
						// Resumes layout even if the pass throws; this may replay a change
						// recorded during the pass.
						THIS.Do.M_resume_layout ();
					}
					;
					// Columns are readjusted only when at least one column's visibility changed.
					if (V_any_change) {
						C_AL4_form.M_Adjust_columns (((C_Form)THIS.hard_link.Obj).F_Handle);
					};
					return ;;
				}
				// Same pass as above, reached with F_suspended_count -1 during the replay from
				// M_resume_layout. Layout is already suspended natively by the caller, so no
				// suspend or resume happens here.
				V_first_column = true;
				string FPL_7_prev_menu_alias = ((C_Form)THIS.hard_link.Obj).F_menu_alias;
				try {
					((C_Form)THIS.hard_link.Obj.write).F_menu_alias = "";
					bool FPL_8_prev_any_change_handling = ((C_Form)THIS.hard_link.Obj).F_any_change_handling;
					try {
						((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = true;
						int FOR_end_9 = (((C_Form)THIS.hard_link.Obj).F_columns.Count - 1);
						V_i_c = 0;
						for (;V_i_c <= FOR_end_9; V_i_c++) {
							V_column = ((C_Form)THIS.hard_link.Obj).F_columns.get_int (V_i_c);
							if ((AL4_system.global_activity_counter -= 1) < 0) {
								AL4_system.check_long_operation ();
							};
							V_visible = C_AL4_form.M_Get_column_visible (V_column);
							V_show = !THIS.Do.M_column_hidden (((C_Form)THIS.hard_link.Obj).F_aliases.get_str (V_i_c));
							if ( C_AL4_form.M_Get_column_layout (V_column) == 0) {
								if (V_show) {
									if (V_first_column) {
										V_first_column = false;
									}
									else {
										V_show = false;
									};
								};
							};
							if (V_visible != V_show) {
								C_AL4_form.M_Set_column_visible (V_column, V_show);
								V_any_change = true;
							};
						}
						;
						int FOR_end_10 = (((C_Form)THIS.hard_link.Obj).F_grayable.Count - 1);
						V_c_c = 0;
						for (;V_c_c <= FOR_end_10; V_c_c++){
							AL4_object.Object_assign_hard (ref V_control, ((C_Form)THIS.hard_link.Obj).F_grayable.get_obj (V_c_c).Obj);
							if ((AL4_system.global_activity_counter -= 1) < 0) {
								AL4_system.check_long_operation ();
							};
							Ref_obj FPL_9_prev_sender = C_Control.NoneObj_C_Control.hard_link;
							AL4_object.Object_assign_hard (ref FPL_9_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
							try {
								AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, V_control.Obj);
								((C_Control) V_control.Obj).Do.M_set_disabled (THIS.Do.M_disabled ());
							}
							finally{
								AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, FPL_9_prev_sender.Obj);
							}
							;;
						}
						;
						int FOR_end_11 = (((C_Form)THIS.hard_link.Obj).F_can_hide.Count - 1);
						V_h_c = 0;
						for (;V_h_c <= FOR_end_11; V_h_c++){
							AL4_object.Object_assign_hard (ref V_control, ((C_Form)THIS.hard_link.Obj).F_can_hide.get_obj (V_h_c).Obj);
							if ((AL4_system.global_activity_counter -= 1) < 0) {
								AL4_system.check_long_operation ();
							};
							Ref_obj FPL_10_prev_sender = C_Control.NoneObj_C_Control.hard_link;
							AL4_object.Object_assign_hard (ref FPL_10_prev_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
							try {
								AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, V_control.Obj);
								V_hidden = THIS.Do.M_hidden_control ();
								((C_Control) V_control.Obj).Do.M_set_hidden (V_hidden);
							}
							finally{
								AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, FPL_10_prev_sender.Obj);
							}
							;;
						}
						;
					}
					finally{
						((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = FPL_8_prev_any_change_handling;
					}
					;
				}
				finally{
					((C_Form)THIS.hard_link.Obj.write).F_menu_alias = FPL_7_prev_menu_alias;
				}
				;
				// Readjusts the columns here only if this replayed pass changed a column's
				// visibility.
				if (V_any_change) {
					C_AL4_form.M_Adjust_columns (((C_Form)THIS.hard_link.Obj).F_Handle);
				};
			}
			finally{
				V_control.Ref_dec_hard ();;
			}
			;
		}
		/// <summary>
		/// Nesting counter. Only the step from 0 to 1 suspends native layout, so nested suspends
		/// cost nothing extra.
		/// </summary>
		public virtual void M_Suspend_layout () {
			((C_Form)THIS.hard_link.Obj.write).F_suspended_count = (((C_Form)THIS.hard_link.Obj).F_suspended_count + 1);
			if (((C_Form)THIS.hard_link.Obj).F_suspended_count == 1) {
				C_AL4_form.M_Form_suspend_layout (((C_Form)THIS.hard_link.Obj).F_Handle);
			};
;
		}
		/// <summary>
		/// Must be paired with M_Suspend_layout. Only the step back to 0 resumes native layout and
		/// replays any M_Any_change recorded meanwhile.
		/// </summary>
		public virtual void M_resume_layout () {
			((C_Form)THIS.hard_link.Obj.write).F_suspended_count = (((C_Form)THIS.hard_link.Obj).F_suspended_count - 1);
			if (((C_Form)THIS.hard_link.Obj).F_suspended_count == 0) {
				C_AL4_form.M_Form_resume_layout (((C_Form)THIS.hard_link.Obj).F_Handle);
				if (((C_Form)THIS.hard_link.Obj).F_any_change_while_suspended) {
					((C_Form)THIS.hard_link.Obj.write).F_any_change_while_suspended = false;
					// The count is set to -1 during the replay, so M_Any_change neither records
					// the request again (count > 0) nor suspends again (count == 0). The native
					// suspend and resume here wrap the pass instead, and the saved value 0 is put
					// back in the finally.
					int FPL_11_prev_suspended_count = ((C_Form)THIS.hard_link.Obj).F_suspended_count;
					try {
						((C_Form)THIS.hard_link.Obj.write).F_suspended_count = -1;
						C_AL4_form.M_Form_suspend_layout (((C_Form)THIS.hard_link.Obj).F_Handle);
						THIS.Do.M_Any_change ();
						C_AL4_form.M_Form_resume_layout (((C_Form)THIS.hard_link.Obj).F_Handle);
					}
					finally{
						((C_Form)THIS.hard_link.Obj.write).F_suspended_count = FPL_11_prev_suspended_count;
					}
					;
					// Columns are adjusted after every replay, whether or not the pass changed
					// anything.
					C_AL4_form.M_Adjust_columns (((C_Form)THIS.hard_link.Obj).F_Handle);
				};
			};
;
		}
		/// <summary>
		/// Returns false here. M_Any_change calls it once per F_grayable control while M_sender
		/// reports that control.
		/// </summary>
		public virtual bool M_disabled () {
			bool Result = false;
return Result;
		}
		/// <summary>
		/// Returns false here. M_Any_change calls it once per F_can_hide control while M_sender
		/// reports that control.
		/// </summary>
		public virtual bool M_hidden_control () {
			bool Result = false;
return Result;
		}
		public virtual void M_scrolled () {
		}
		/// <summary>
		/// Returns the long-operation object for this form. One is created only when the screen has
		/// none, and then the screen holds it while the form keeps a weak link to it.
		/// </summary>
		public virtual Ref_obj M_Long_operation () {
			Ref_obj Result = C_Long_operation.NoneObj_C_Long_operation.hard_link;
			if (AL4_system.Is_none (((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal)) {
				// Uses the no-increment assignment, so the screen field takes over the reference
				// returned by M_do_long_operation.
				AL4_object.Object_assign_hard_noincref (ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_long_operation_internal, C_AL4_form.M_do_long_operation (THIS.hard_link, ((C_Form)THIS.hard_link.Obj).F_long_operation_).Obj);
				AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_long_operation_, ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Obj);
			};
			// The result comes from the form's own link. If the screen already had an object from
			// another form, this returns whatever F_long_operation_ holds.
			AL4_object.Object_assign_hard (ref Result, ((C_Form)THIS.hard_link.Obj).F_long_operation_.Obj);
return Result;
		}
		/// <summary>
		/// Called when an event starts. It raises F_level_event, records the sender and, for forms
		/// that can stop long operations, counts the nesting and claims the screen's
		/// F_Form_operation_. M_operation_ended must follow once for each call.
		/// </summary>
		public virtual void M_operation_started (byte X_Kind, Ref_obj X_Sender) {
			((C_Form)THIS.hard_link.Obj.write).F_level_event = (((C_Form)THIS.hard_link.Obj).F_level_event + 1);
			AL4_object.Object_assign_weak (ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, AL4_system.As_obj(X_Sender, C_Control.NoneObj_C_Control.hard_link).Obj);
			// Forms that cannot stop long operations only update the screen's last-activity time,
			// and F_In_long_operation is not touched.
			if (!((C_Form)THIS.hard_link.Obj).F_Can_stop_long_operation) {
				C_Screen.M_Last_time_set ();
				return ;;
			};
			// Entered when this form is not yet in an operation, or when the screen's operation
			// belongs to another form. The screen is claimed only if it has no operation form at
			// all.
			if ( ((C_Form)THIS.hard_link.Obj).F_In_long_operation <= 0 || (object) ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj != (object) THIS.hard_link.Obj ) {
				if (AL4_system.Is_none (((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_)) {
					// The event kind and sender alias are recorded only at depth 0, so nested
					// events keep the outermost event's description.
					if (((C_Form)THIS.hard_link.Obj).F_In_long_operation == 0) {
						((C_Form)THIS.hard_link.Obj.write).F_Current_event = X_Kind;
						((C_Form)THIS.hard_link.Obj.write).F_Alias_current_event = THIS.Do.M_sender_alias ();
					};
					AL4_object.Object_assign_weak (ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_Form_operation_, THIS.hard_link.Obj);
				};
			};
			((C_Form)THIS.hard_link.Obj.write).F_In_long_operation = (((C_Form)THIS.hard_link.Obj).F_In_long_operation + 1);
			// The nesting count is always raised for such forms, even when the screen is owned by
			// another form.
			C_Screen.M_Last_time_set ();
;
		}
		/// <summary>
		/// Undoes M_operation_started. It lowers the event depth and runs any M_Any_change deferred
		/// during the event. When the last nested operation ends, it releases the screen's long
		/// operation and claim and re-enables the form.
		/// </summary>
		public virtual void M_operation_ended (byte X_Kind) {
			((C_Form)THIS.hard_link.Obj.write).F_level_event = (((C_Form)THIS.hard_link.Obj).F_level_event - 1);
			// The deferred pass goes through M_Call_any_change now that the depth has dropped.
			if (((C_Form)THIS.hard_link.Obj).F_need_any_change) {
				((C_Form)THIS.hard_link.Obj.write).F_need_any_change = false;
				C_AL4_form.M_Call_any_change (THIS.hard_link);
			};
			// Mirrors the early return in M_operation_started, so F_In_long_operation stays
			// balanced.
			if (!((C_Form)THIS.hard_link.Obj).F_Can_stop_long_operation) {
				return ;;
			};
			((C_Form)THIS.hard_link.Obj.write).F_In_long_operation = (((C_Form)THIS.hard_link.Obj).F_In_long_operation - 1);
			if (((C_Form)THIS.hard_link.Obj).F_In_long_operation == 0) {
				// The screen's long-operation object is released only if it is the one this form
				// links to, and it is hidden if it is still visible.
				if (!AL4_system.Is_none (((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal) && (object) ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Obj == (object) ((C_Form)THIS.hard_link.Obj).F_long_operation_.Obj) {
					AL4_object.Object_assign_hard (ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_long_operation_internal, C_Long_operation.NoneObj_C_Long_operation.hard_link.Obj);
					if (((C_Long_operation)((C_Form)THIS.hard_link.Obj).F_long_operation_.Obj).F_Visible) {
						((C_Long_operation)((C_Form)THIS.hard_link.Obj).F_long_operation_.Obj).Do.M_Hide ();
					};
				};
				// The screen's operation claim is cleared only when this form holds it.
				if ((object) ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj == (object) THIS.hard_link.Obj) {
					AL4_object.Object_assign_weak (ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_Form_operation_, C_Form.NoneObj_C_Form.hard_link.Obj);
				};
				// The form is enabled again after every outermost operation ends, whatever state
				// it was in before.
				THIS.Do.M_enable (true);
			};
;
		}
		public virtual void M_enable (bool X_E) {
			C_AL4_form.M_Set_form_enabled (((C_Form)THIS.hard_link.Obj).F_Handle, X_E);
;
		}
		/// <summary>
		/// Writes selected bounds to the config section. X_What picks letters: W width, H height, L
		/// left, T top; "*" or "" means all four. Without "A", nothing is written during
		/// construction or before M_Restore_bounds has loaded the bounds once.
		/// </summary>
		public virtual void M_Save_bounds (string X_App, string X_Section, string X_What) {
			string V_definition = "";
			Ref_obj V_conf = C_Config.NoneObj_C_Config.hard_link;
			try {
				// Example: "WL" after a restore writes Width and Left; "WL" before any restore
				// writes nothing; "AWL" writes both in either case.
				if ((!(X_What.Contains ("A")) && ( ((C_Form)THIS.hard_link.Obj).F_in_construct || !(((C_Form)THIS.hard_link.Obj).F_loaded_bounds) ) )) {
					return ;;
				};
				V_definition = X_What;
				if ((X_What.Contains ("*") || X_What.Equals (""))) {
					V_definition = "WHLT";
				};
				// The no-increment assignment lets V_conf take over the config object returned
				// here; it is released in the finally.
				AL4_object.Object_assign_hard_noincref (ref V_conf, C_Config.M_New_write_config (X_App, ((byte) 0), X_Section).Obj);
				if (V_definition.Contains ("W")) {
					((C_Config) V_conf.Obj).Do.M_Set_r ("Width", THIS.Do.M_Width ());
				};
				if (V_definition.Contains ("H")) {
					((C_Config) V_conf.Obj).Do.M_Set_r ("Height", THIS.Do.M_Height ());
				};
				if (V_definition.Contains ("L")) {
					((C_Config) V_conf.Obj).Do.M_Set_r ("Left", THIS.Do.M_Left ());
				};
				if (V_definition.Contains ("T")) {
					((C_Config) V_conf.Obj).Do.M_Set_r ("Top", THIS.Do.M_Top ());
				};
			}
			finally{
				V_conf.Ref_dec_hard ();;
			}
			;
		}
		/// <summary>
		/// Reads bounds back with the same letter rules as M_Save_bounds, applies size before
		/// position, and then sets F_loaded_bounds so later saves without "A" are allowed. A letter
		/// with no stored value leaves that dimension as it is.
		/// </summary>
		public virtual void M_Restore_bounds (string X_App, string X_Section, string X_What) {
			Ref_obj V_conf = C_Config.NoneObj_C_Config.hard_link;
			string V_definition = "";
			try {
				AL4_object.Object_assign_hard_noincref (ref V_conf, C_Config.M_New_read_config (X_App, ((byte) 0), X_Section).Obj);
				V_definition = X_What;
				if ((X_What.Contains ("*") || X_What.Equals (""))) {
					V_definition = "WHLT";
				};
				// When both width and height are present, one M_Set_size with option 0 fits the
				// size to the monitor under the form.
				if (( V_definition.Contains ("W") && ((C_Config) V_conf.Obj).Do.M_Present ("Width")) && ( V_definition.Contains ("H") && ((C_Config) V_conf.Obj).Do.M_Present ("Height"))) {
					THIS.Do.M_Set_size (((C_Config) V_conf.Obj).Do.M_Real ("Width"), ((C_Config) V_conf.Obj).Do.M_Real ("Height"), 0);
				}
				else {
					if (V_definition.Contains ("W") && ((C_Config) V_conf.Obj).Do.M_Present ("Width")) {
						THIS.Do.M_Set_width (((C_Config) V_conf.Obj).Do.M_Real ("Width"));
					};
					if (V_definition.Contains ("H") && ((C_Config) V_conf.Obj).Do.M_Present ("Height")) {
						THIS.Do.M_Set_height (((C_Config) V_conf.Obj).Do.M_Real ("Height"));
					};;
				};
				// With both left and top present, option 0 clamps the position inside the monitor
				// containing that corner; a single coordinate is applied directly.
				if (( V_definition.Contains ("L") && ((C_Config) V_conf.Obj).Do.M_Present ("Left")) && ( V_definition.Contains ("T") && ((C_Config) V_conf.Obj).Do.M_Present ("Top"))) {
					THIS.Do.M_Set_position (((C_Config) V_conf.Obj).Do.M_Real ("Left"), ((C_Config) V_conf.Obj).Do.M_Real ("Top"), 0);
				}
				else {
					if (V_definition.Contains ("L") && ((C_Config) V_conf.Obj).Do.M_Present ("Left")) {
						THIS.Do.M_Set_left (((C_Config) V_conf.Obj).Do.M_Real ("Left"));
					};
					if (V_definition.Contains ("T") && ((C_Config) V_conf.Obj).Do.M_Present ("Top")) {
						THIS.Do.M_Set_top (((C_Config) V_conf.Obj).Do.M_Real ("Top"));
					};;
				};
				((C_Form)THIS.hard_link.Obj.write).F_loaded_bounds = true;
			}
			finally{
				V_conf.Ref_dec_hard ();;
			}
			;
		}
		/// <summary>
		/// The state is a byte read from the native form; M_Set_state writes the same kind of
		/// value.
		/// </summary>
		public virtual byte M_State () {
			byte Result = 0;
			Result = C_AL4_form.M_Get_form_state (((C_Form)THIS.hard_link.Obj).F_Handle);
return Result;
		}
		public virtual void M_Set_state (byte X_Value) {
			C_AL4_form.M_Set_form_state (((C_Form)THIS.hard_link.Obj).F_Handle, X_Value);
;
		}
		/// <summary>
		/// Hands all pending messages of this form to the native message processing.
		/// </summary>
		public virtual void M_Process () {
			C_AL4_form.M_Process_all_form_messages (((C_Form)THIS.hard_link.Obj).F_Handle);
;
		}
		public virtual void M_ready (string X_Result_to_set) {
		}
		/// <summary>
		/// Returns an empty string in this base version.
		/// </summary>
		public virtual string M_Show_modal (Ref_obj X_Parent) {
			string Result = "";
return Result;
		}
		public virtual void M_Get_info () {
		}
		public virtual string M_version_layout () {
			string Result = "";
return Result;
		}
	}
}
