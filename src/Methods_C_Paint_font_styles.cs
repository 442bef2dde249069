/*
 * Draws and edits a row of four style boxes for the letters B, I, U and S, kept as the string
 * F_Styles. M_before_paint clears the canvas and splits the width into quarters. Each quarter gets
 * a framed box, which is filled when its letter is in F_Styles, and a localized label drawn in
 * that style. M_mouse_down toggles the letter for the clicked quarter, strips other characters,
 * notifies the form and repaints. Most methods share AL4_system.Recursion_counter: they increment
 * it after the depth check and decrement it in a finally block.
 */
using System;
using AL4;

namespace AL4_project {
	public class Methods_C_Paint_font_styles: Methods_C_Paintbox {
		/// <summary>
		/// Casts the stored This_obj on each access, so an object of any other type throws
		/// InvalidCastException here.
		/// </summary>
		public C_Paint_font_styles THIS {
			get {
				return (C_Paint_font_styles)This_obj;
			}
		}
		public Methods_C_Paint_font_styles( C_Paint_font_styles obj_this ) {
			This_obj = obj_this;
		}
		public Methods_C_Paint_font_styles() {
		}
		/// <summary>
		/// Runs the base construction first, then sets the default height of 16.
		/// </summary>
		public override void CONSTRUCT () {
			base.CONSTRUCT();
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try {
				try {
					THIS.Do.M_Set_height(16);
				} catch ( TooDeepRecursionException exc ) {
					// A too-deep recursion is reported, then rethrown only when an outer guarded
					// call is still active; the outermost call swallows it.
					AL4_system.Any_exception(exc);
					if (AL4_system.Recursion_counter > 1) {
						throw;
					}
				}
			} finally {
				AL4_system.Recursion_counter--;
			}
		}
		/// <summary>
		/// Stores the string exactly as given and repaints; unlike a click, it drops no characters
		/// outside BIUS and takes no recursion guard.
		/// </summary>
		public virtual void M_Set_styles( string X_Value ) {
			((C_Paint_font_styles)THIS.hard_link.Obj.write).F_Styles = X_Value;
			THIS.Do.M_Invalidate_all();
		}
		public override void M_before_paint() {
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			// Every Ref_obj local holds a hard reference, and the outer finally releases each one
			// whatever path the method takes.
			Ref_obj var_Canvas = (Ref_obj)C_Canvas.NoneObj_C_Canvas.hard_link;
			string var_String = "";
			int var_Symbol_i = 0;
			double var_Delta_X = 0;
			double var_Style_x = 0;
			double var_Style_w = 0;
			double var_Style_h = 0;
			double var_Style_y = 0;
			Ref_obj var_Rect = (Ref_obj)C_Geometry.St_rect.New();
			Ref_obj var_Font = (Ref_obj)C_Font.NoneObj_C_Font.hard_link;
			string var_Str = "";
			Ref_obj var_Point = (Ref_obj)C_Geometry.St_point.New();
			try {
				try {
					base.M_before_paint();
					AL4_object.Object_assign_hard(ref var_Canvas, ((C_Paint_font_styles)THIS.hard_link.Obj).F_Canvas.Obj);
					((C_Canvas)var_Canvas.Obj.write).F_Background = C_Canvas.M_System_color(4);
					((C_Canvas)var_Canvas.Obj).Do.M_Erase();
					// The foreground is restored in the finally block, so the disabled colour set
					// below does not stay on the shared canvas.
					int var_Saved_foreground = ((C_Canvas)var_Canvas.Obj).F_Foreground;
					try {
						if (THIS.Do.M_Get_disabled()) {
							((C_Canvas)var_Canvas.Obj.write).F_Foreground = C_Canvas.M_System_color(7);
						}
						var_String = "BIUS";
						for (var_Symbol_i = 0; var_Symbol_i < var_String.Length - 1 + 1; var_Symbol_i++) {
							if (--AL4_system.global_activity_counter < 0) {
								AL4_system.check_long_operation();
							}
							// Worked example for width 200 and height 20: Delta_X is 50 and
							// Style_h is 16, since 32 is not more than 50. Style_y is 2, so box 1
							// sits at (52, 2) with size 16 by 16.
							var_Delta_X = AL4_system.Safe_div(THIS.Do.M_Width(), 4);
							var_Style_x = var_Delta_X * var_Symbol_i;
							var_Style_h = THIS.Do.M_Height() - 4;
							// Caps the box at half a quarter's width; at height 40, h would be 36,
							// but 72 exceeds 50, so h becomes 25.
							if (var_Style_h * 2 > var_Delta_X) {
								var_Style_h = AL4_system.Safe_div(var_Delta_X, 2);
							}
							var_Style_w = var_Style_h;
							var_Style_y = AL4_system.Safe_div(THIS.Do.M_Height() - var_Style_h, 2);
							AL4_object.Object_assign_hard(ref var_Rect, C_Geometry.St_rect.New().Obj);
							AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)var_Rect.Obj.write).f_Loc, (C_Geometry.M_Pt(var_Style_x + 2, var_Style_y)).Obj);
							((C_Geometry.St_rect)var_Rect.Obj.write).f_Width = var_Style_w;
							((C_Geometry.St_rect)var_Rect.Obj.write).f_Height = var_Style_h;
							// The fill colour is set only around the rectangle drawing and
							// restored in finally, so the label is not drawn with it.
							int var_Saved_background = ((C_Canvas)var_Canvas.Obj).F_Background;
							try {
								((C_Canvas)var_Canvas.Obj.write).F_Background = C_Canvas.M_System_color(20);
								((C_Canvas)var_Canvas.Obj).Do.M_Rect(var_Rect);
								if (((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles.Contains(AL4_system.Single_symbol(var_String, var_Symbol_i))) {
									// Negative amounts shrink the box by a quarter of its size for
									// the filled marker, which uses the foreground colour.
									AL4_object.Object_assign_hard(ref var_Rect, (C_Geometry.M_Inflate(var_Rect,  - var_Style_h * 0.25,  - var_Style_h * 0.25)).Obj);
									((C_Canvas)var_Canvas.Obj.write).F_Background = ((C_Canvas)var_Canvas.Obj).F_Foreground;
									((C_Canvas)var_Canvas.Obj).Do.M_Rect(var_Rect);
								}
							} finally {
								((C_Canvas)var_Canvas.Obj.write).F_Background = var_Saved_background;
							}
							// The label starts 4 units past the box's right edge, because Style_x
							// is 2 left of the box.
							var_Style_x += 6 + var_Style_h;
							// The canvas font gets just this letter as its style, so each label
							// shows the style it names.
							AL4_object.Object_assign_hard(ref var_Font, ((C_Canvas)var_Canvas.Obj).F_Font.Obj);
							((C_Font)var_Font.Obj).Do.M_Set_styles(AL4_system.Single_symbol(var_String, var_Symbol_i));
							// Labels come from four consecutive localized strings starting at
							// First_localize_item, in B, I, U, S order.
							switch (AL4_system.Single_symbol(var_String, var_Symbol_i)) {
							case "B":
								var_Str = AL4_system.Localize_str[C_Paint_font_styles.First_localize_item];
								break;
							case "I":
								var_Str = AL4_system.Localize_str[1 + C_Paint_font_styles.First_localize_item];
								break;
							case "U":
								var_Str = AL4_system.Localize_str[2 + C_Paint_font_styles.First_localize_item];
								break;
							case "S":
								var_Str = AL4_system.Localize_str[3 + C_Paint_font_styles.First_localize_item];
								break;
							}
							AL4_object.Object_assign_hard(ref var_Point, C_Geometry.M_Pt(var_Style_x, var_Style_y).Obj);
							((C_Canvas)var_Canvas.Obj).Do.M_Text(var_Point, var_Str);
						}
					} finally {
						((C_Canvas)var_Canvas.Obj.write).F_Foreground = var_Saved_foreground;
					}
				} catch ( TooDeepRecursionException exc ) {
					AL4_system.Any_exception(exc);
					if (AL4_system.Recursion_counter > 1) {
						throw;
					}
				}
			} finally {
				AL4_system.Recursion_counter--;
				var_Canvas.Ref_dec_hard();
				var_Rect.Ref_dec_hard();
				var_Font.Ref_dec_hard();
				var_Point.Ref_dec_hard();
			}
		} //end of method M_before_paint
		public override void M_mouse_down() {
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			string var_String = "";
			int var_Symbol_i = 0;
			Ref_obj var_Point = (Ref_obj)C_Geometry.St_point.New();
			int var_Symbol_i_up_do = 0;
			try {
				try {
					// Only mouse button 1 toggles a style.
					if (THIS.Do.M_mouse_button() != 1) {
						return;
					}
					var_String = "BIUS";
					AL4_object.Object_assign_hard(ref var_Point, THIS.Do.M_mouse().Obj);
					// The x position maps to one of four equal quarters of the width; for example
					// x=75 on a 200 wide control gives 75*4/200=1.5, which selects the box at
					// the index RealAsInt yields; a click at the right edge keeps to the last box.
					var_Symbol_i = AL4_system.RealAsInt(AL4_system.Safe_div(((C_Geometry.St_point)var_Point.Obj).f_X * 4, THIS.Do.M_Width()));
					// A click at or beyond the right edge yields 4, which is clamped to the last
					// box.
					if (var_Symbol_i > 3) {
						var_Symbol_i = 3;
					}
					// A present letter is removed through M_Replace; a missing one is appended, so
					// the order of letters follows the order of clicks.
					if (((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles.Contains(AL4_system.Single_symbol(var_String, var_Symbol_i))) {
						((C_Paint_font_styles)THIS.hard_link.Obj.write).F_Styles = C_String_functions.M_Replace(((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles, AL4_system.Single_symbol(var_String, var_Symbol_i), "");
					} else {
						((C_Paint_font_styles)THIS.hard_link.Obj.write).F_Styles += AL4_system.Single_symbol(var_String, var_Symbol_i);
					}
					// Walks from the last index down, so removing a character leaves the indexes
					// still to be visited unchanged.
					for (var_Symbol_i_up_do = ((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles.Length - 1; var_Symbol_i_up_do > -1; var_Symbol_i_up_do--) {
						if (--AL4_system.global_activity_counter < 0) {
							AL4_system.check_long_operation();
						}
						if (!"BIUS".Contains(AL4_system.Single_symbol(((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles, var_Symbol_i_up_do))) {
							((C_Paint_font_styles)THIS.hard_link.Obj.write).F_Styles = AL4_system.Substring(((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles, 0, var_Symbol_i_up_do - 1) + AL4_system.Substring(((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles, var_Symbol_i_up_do + 1, ((C_Paint_font_styles)THIS.hard_link.Obj).F_Styles.Length - 1);
						}
					}
					((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Notify_value_change(THIS.hard_link);
					// The form is told of the change before the repaint is requested.
					THIS.Do.M_Invalidate_all();
				} catch ( OutOfMemoryException exc ) {
					// Out-of-memory is handled like recursion depth: reported, then rethrown only
					// from a nested call.
					AL4_system.Any_exception(exc);
					if (AL4_system.Recursion_counter > 1) {
						throw;
					}
				} catch ( TooDeepRecursionException exc ) {
					AL4_system.Any_exception(exc);
					if (AL4_system.Recursion_counter > 1) {
						throw;
					}
				}
			} finally {
				AL4_system.Recursion_counter--;
				var_Point.Ref_dec_hard();
			}
		} //end of method M_mouse_down
		/// <summary>
		/// The text becomes the style string first; the base method then receives the same text.
		/// </summary>
		public override void M_Set_text( string X_Text ) {
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try {
				try {
					((C_Paint_font_styles)THIS.hard_link.Obj.write).F_Styles = X_Text;
					THIS.Do.M_Invalidate_all();
					base.M_Set_text(X_Text);
				} catch ( TooDeepRecursionException exc ) {
					AL4_system.Any_exception(exc);
					if (AL4_system.Recursion_counter > 1) {
						throw;
					}
				}
			} finally {
				AL4_system.Recursion_counter--;
			}
		} //end of method M_Set_text
	}//end of class Methods_C_Paint_font_styles
}//end of namespace AL4_project
