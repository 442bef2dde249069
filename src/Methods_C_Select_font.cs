/*
 * Builds and drives a dialog that lists font faces for the IDE window held in F_Ide_. CONSTRUCT
 * creates the list and the OK and Cancel buttons, centres the dialog on the IDE, and fills the
 * list with the faces that pass a width test. It then preselects the IDE's current F_Font_name.
 * M_selection_change writes each new choice straight back into the IDE. M_disabled and M_click
 * govern the OK and Cancel buttons. Every handler brackets its work with the shared
 * AL4_system.Recursion_counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;
namespace AL4_project {
	public class Methods_C_Select_font : Methods_C_Dialog {
		public C_Select_font THIS {
			get {
				return (C_Select_font)This_obj;
			}
		}
		public Methods_C_Select_font(C_Select_font obj_this) {
			This_obj = obj_this;
		}
		public Methods_C_Select_font() {
		}
		public override void CONSTRUCT() {
			// Temporary arrays made during this call, such as the FixAStr view used for sorting,
			// are registered here and released in the finally block.
			List<ArrayAny> temps = ArrayAny.allocate_list_temps();
			base.CONSTRUCT();
			// Recursion guard used by every handler: check, increment, then decrement in finally,
			// so the counter is restored on every exit path.
			if ((AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			// Each reference local gets a value before the try, so the finally block can release
			// every one of them whichever step throws.
			Ref_obj sizes = C_Form.St_sizes_col.New();
			DynAStr font_names = new DynAStr();
			Ref_obj temp_bm = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Ref_obj temp_can = C_Canvas.NoneObj_C_Canvas.hard_link;
			string temp_font = "";
			Ref_obj size_chosen = C_Geometry.St_rect.New();
			Ref_obj size_not_chosen = C_Geometry.St_rect.New();
			int f_count2 = 0;
			// One extra reference (counts go in twos) keeps this dialog alive while it is built; the finally
			// block gives it back.
			THIS.hard_link.Count+=2;
			try {
				THIS.Do.M_Set_caption(AL4_system.Localize_str[0+C_Select_font.First_localize_item]);
				AL4_object.Object_assign_hard_noincref(ref ((C_Select_font)THIS.hard_link.Obj.write).F_List, C_Listbox.M_New_listbox(THIS.hard_link, "LIST", false).Obj);
				AL4_object.Object_assign_hard(ref sizes, C_Form.M_DEFAULT_SIZES().Obj);
				THIS.Do.M_new_column("COL_BUTTONS", 4, sizes);
				AL4_object.Object_assign_hard_noincref(ref ((C_Select_font)THIS.hard_link.Obj.write).F_OK_select, C_Button.M_New_button(THIS.hard_link, "SELECT_FONT", AL4_system.Localize_str[1+C_Select_font.First_localize_item]).Obj);
				AL4_object.Object_assign_hard_noincref(ref ((C_Select_font)THIS.hard_link.Obj.write).F_Cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[2+C_Select_font.First_localize_item]).Obj);
				((C_Listbox)((C_Select_font)THIS.hard_link.Obj).F_List.Obj).Do.M_Set_anchor_bottom(true);
				THIS.Do.M_Set_default(((C_Select_font)(THIS.hard_link.Obj)).F_OK_select);
				THIS.Do.M_Set_cancel(((C_Select_font)(THIS.hard_link.Obj)).F_Cancel);
				((C_Form)THIS.hard_link.Obj.write).F_grayable.Add(((C_Select_font)(THIS.hard_link.Obj)).F_OK_select);
				// The dialog's corner goes to the IDE's centre: for example, left 100 and width
				// 800 give x = 100 + 400 = 500.
				THIS.Do.M_Set_position(((C_Ide_al4)(((C_Select_font)(THIS.hard_link.Obj)).F_Ide_.Obj)).Do.M_Left()+AL4_system.Safe_div(((C_Ide_al4)(((C_Select_font)(THIS.hard_link.Obj)).F_Ide_.Obj)).Do.M_Width(), 2), ((C_Ide_al4)(((C_Select_font)(THIS.hard_link.Obj)).F_Ide_.Obj)).Do.M_Top()+AL4_system.Safe_div(((C_Ide_al4)(((C_Select_font)(THIS.hard_link.Obj)).F_Ide_.Obj)).Do.M_Height(), 2), 0);
				// Deleting from 0 up to int.MaxValue empties whatever the list held.
				font_names.Delete_range(0, 2147483647);
				C_Font.M_List_fonts(1, font_names);
				// The sort works through a view over indices 0 to Count-1; an empty list gives the
				// range 0 to -1.
				C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps, font_names, 0, font_names.Count-1));
				// The 1x1 bitmap exists only to obtain a canvas whose font can measure text.
				AL4_object.Object_assign_hard_noincref(ref temp_bm, C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
				AL4_object.Object_assign_hard(ref temp_can, ((C_Bitmap)(temp_bm.Obj)).Do.M_Canvas().Obj);
				int upper = font_names.Count;
				for (int i = 0; (i < upper); i++) {
					temp_font = font_names.get_str(i);
					// The shared activity counter is decremented on each pass, and
					// check_long_operation runs only once it drops below zero, which spaces out
					// those checks in long loops.
					if (--AL4_system.global_activity_counter < 0) {
						AL4_system.check_long_operation();
					}
					((C_Font)((C_Canvas)temp_can.Obj).F_Font.Obj.write).F_Face = temp_font;
					((C_Font)((C_Canvas)temp_can.Obj).F_Font.Obj).Do.M_Set_style(0, false);
					AL4_object.Object_assign_hard(ref size_chosen, ((C_Canvas)temp_can.Obj).Do.M_Measure(C_Select_font.M_repeat("a", 20)).Obj);
					((C_Font)((C_Canvas)temp_can.Obj).F_Font.Obj).Do.M_Set_style(0, true);
					AL4_object.Object_assign_hard(ref size_not_chosen, ((C_Canvas)temp_can.Obj).Do.M_Measure(C_Select_font.M_repeat("W", 20)).Obj);
					// A face is listed only if twenty "a" characters (style flag false) and twenty
					// "W" characters (style flag true) measure almost the same width. Widths 140
					// and 140 keep the face; 100 and 180 drop it.
					if (C_Mathematics.M_Almost_eq(((C_Geometry.St_rect)(size_chosen.Obj)).f_Width, ((C_Geometry.St_rect)(size_not_chosen.Obj)).f_Width)) {
						((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Add_item(temp_font);
					}
				}
				int f_count1H = 0;
				// Count-1 followed by ++ makes the loop cover indices 0 to Count-1. An empty list
				// gives -1 + 1 = 0, so the loop does not run.
				int f_count2H = ((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Count()-1;
				f_count2H++;
				for (f_count2 = f_count1H; (f_count2 < f_count2H); f_count2++) {
					if (--AL4_system.global_activity_counter < 0) {
						AL4_system.check_long_operation();
					}
					// Only the first item equal to the IDE's F_Font_name is selected. If none
					// matches, nothing is selected and OK stays disabled.
					if (((C_Ide_al4)(((C_Select_font)(THIS.hard_link.Obj)).F_Ide_.Obj)).F_Font_name.Equals(((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Get_item(f_count2, 0))) {
						((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Select_item(f_count2, true);
						break;
					}
				}
			} catch (System.OutOfMemoryException _ex) {
				// The error is reported; a nested call rethrows it, while the outermost call
				// returns and leaves the dialog as far as it got.
				AL4_system.Any_exception(_ex);
				if ((AL4_system.Recursion_counter > 1)) {
					throw;
				}
				return;
			} catch (TooDeepRecursionException _ex) {
				AL4_system.Any_exception(_ex);
				if ((AL4_system.Recursion_counter > 1)) {
					throw;
				}
				return;
			} finally {
				THIS.hard_link.Ref_dec_hard();
				AL4_system.Recursion_counter--;
				// Releases the locals acquired above and empties the name list.
				sizes.Ref_dec_hard();
				font_names.Clear();
				temp_bm.Ref_dec_hard();
				temp_can.Ref_dec_hard();
				size_chosen.Ref_dec_hard();
				size_not_chosen.Ref_dec_hard();
				ArrayAny.release_temp_lists(temps);
			}
		}
		public override bool M_disabled() {
			if ((AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			bool result = false;
			try {
				// Disabled only when the query concerns the OK button and the list selection is
				// negative, meaning nothing is chosen.
				if (THIS.Do.M_sender().Obj == ((C_Select_font)(THIS.hard_link.Obj)).F_OK_select.Obj && (((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Get_sel() < 0)) {
					result = true;
				}
				return result;
			} catch (TooDeepRecursionException _ex) {
				AL4_system.Any_exception(_ex);
				if ((AL4_system.Recursion_counter > 1)) {
					throw;
				}
				return false;
			} finally {
				AL4_system.Recursion_counter--;
			}
		}
		public override void M_click() {
			if ((AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try {
				if (THIS.Do.M_sender().Obj == ((C_Select_font)(THIS.hard_link.Obj)).F_OK_select.Obj || THIS.Do.M_sender().Obj == ((C_Select_font)(THIS.hard_link.Obj)).F_Cancel.Obj) {
					// The sender's alias, "SELECT_FONT" or "CANCEL" as given at construction,
					// tells M_ready which button closed the dialog.
					THIS.Do.M_ready(THIS.Do.M_sender_alias());
				}
			} catch (TooDeepRecursionException _ex) {
				AL4_system.Any_exception(_ex);
				if ((AL4_system.Recursion_counter > 1)) {
					throw;
				}
				return;
			} finally {
				AL4_system.Recursion_counter--;
			}
		}
		public override void M_selection_change() {
			if ((AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try {
				// A valid selection is written into the IDE and M_Font_selected is called at once,
				// before the dialog closes. Pressing Cancel afterwards does not restore the
				// earlier name.
				if (THIS.Do.M_sender().Obj == ((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj && (((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Get_sel() >= 0)) {
					((C_Ide_al4)(((C_Select_font)(THIS.hard_link.Obj)).F_Ide_.Obj.write)).F_Font_name = ((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Get_item(((C_Listbox)(((C_Select_font)(THIS.hard_link.Obj)).F_List.Obj)).Do.M_Get_sel(), 0);
					((C_Ide_al4)(((C_Select_font)(THIS.hard_link.Obj)).F_Ide_.Obj)).Do.M_Font_selected();
				}
			} catch (TooDeepRecursionException _ex) {
				AL4_system.Any_exception(_ex);
				if ((AL4_system.Recursion_counter > 1)) {
					throw;
				}
				return;
			} finally {
				AL4_system.Recursion_counter--;
			}
		}
		public override void DESTRUCT() {
			try {
			} finally {
				// F_Ide_ is cleared with a weak assignment and the controls with hard ones, all
				// before base.DESTRUCT runs.
				AL4_object.Object_assign_weak(ref THIS.F_Ide_, C_Ide_al4.NoneObj_C_Ide_al4);
				AL4_object.Object_assign_hard(ref THIS.F_List, C_Listbox.NoneObj_C_Listbox);
				AL4_object.Object_assign_hard(ref THIS.F_OK_select, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Cancel, C_Button.NoneObj_C_Button);
				base.DESTRUCT();
			}
		}
	}
}
