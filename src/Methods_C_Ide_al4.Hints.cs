/*
 * Paints two IDE panels: a strip of bookmark markers and a panel that shows a function declaration
 * hint. M_provide_function_parameters_hint splits the current source's function declaration into
 * the F_declaration_hint lines and invalidates the F_Function_param panel.
 * M_paint_declaration_hint keeps one markup object per line in F_declaration_mark, picks a font
 * size that fits, and draws each line in runs of equal markup through M_paint_hint_portion. The
 * drawing cursor F_x_hint and F_y_hint is shared state: the caller resets it and each portion
 * advances or wraps it. The bookmark painter stores the marker under the mouse in
 * F_mouse_in_bookmark and sizes the strip to fit its markers.
 */
using System;
using AL4;

namespace AL4_project {
public partial class Methods_C_Ide_al4 : Methods_C_Form {

/// <summary>
/// Draws one circle for each set bookmark of the current source, left to right, and labels
/// bookmarks 0 to 9 with their index. Unset bookmarks take no space, so the label is the bookmark's
/// index in F_Bookmark, not its position in the strip.
/// </summary>
public virtual void M_paint_markers_on_p_mark() {
	// Each Ref_obj local holds a hard reference, and the finally block releases all of them,
	// including on an early exit or an exception.
	Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
	Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
	double pos = 0;
	int bookmark_key = 0;
	Ref_obj marker = C_Geometry.St_rect.New();
	Ref_obj mouse = C_Geometry.St_point.New();
	Ref_obj p_markers_bounds = C_Geometry.St_rect.New();
	Ref_obj mouse_in_p_markers = C_Geometry.St_point.New();
	Ref_obj str_rect = C_Geometry.St_rect.New();
	try {
		// The first erase uses the panel's background colour, then the background is switched to
		// the fill colour for the ellipses drawn below.
		AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).F_Canvas.Obj);
		((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(C_Canvas.M_System_color(4));
		((C_Canvas)canvas.Obj).Do.M_Erase();
		((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(-8355840);
		AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);
		pos = 0;
		((C_Ide_al4)THIS.hard_link.Obj.write).F_mouse_in_bookmark = -1;
		for (bookmark_key = 0; bookmark_key <= ((C_Ide_source)source.Obj).F_Bookmark.Count - 1; bookmark_key++) {
			// The shared activity counter is decremented on every pass, and the long-operation
			// check runs each time it drops below zero.
			if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
			// A negative line means the bookmark is not set, so it is skipped and pos does not
			// advance.
			if (((C_Ide_source.St_coord)((C_Ide_source)source.Obj).F_Bookmark.get_obj(bookmark_key).Obj).f_Y_line >= 0) {
				AL4_object.Object_assign_hard(ref marker, C_Geometry.St_rect.New().Obj);
				// Each marker is a square whose side is the strip height minus 2, placed at pos
				// and one pixel down. For a strip 18 high, the markers are 16 by 16.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)marker.Obj.write).f_Loc, C_Geometry.M_Pt(pos, 1).Obj);
				((C_Geometry.St_rect)marker.Obj.write).f_Width = ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Height() - 2;
				((C_Geometry.St_rect)marker.Obj.write).f_Height = ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Height() - 2;
				((C_Canvas)canvas.Obj).Do.M_Ellipse(marker);
				AL4_object.Object_assign_hard(ref mouse, THIS.Do.M_mouse().Obj);
				AL4_object.Object_assign_hard(ref p_markers_bounds, ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Bounds().Obj);
				// The mouse position is shifted by the strip's own location so it can be compared
				// with marker rectangles, which are in strip coordinates.
				AL4_object.Object_assign_hard(ref mouse_in_p_markers, C_Geometry.M_Offset1(mouse, -((C_Geometry.St_point)((C_Geometry.St_rect)p_markers_bounds.Obj).f_Loc.Obj).f_X, -((C_Geometry.St_point)((C_Geometry.St_rect)p_markers_bounds.Obj).f_Loc.Obj).f_Y).Obj);
				if (C_Geometry.M_Contains(marker, mouse_in_p_markers)) ((C_Ide_al4)THIS.hard_link.Obj.write).F_mouse_in_bookmark = bookmark_key;
				// Only keys 0 to 9 get a label. The nested try/finally blocks restore the
				// foreground colour and each font property in reverse order, so the canvas is left
				// as it was even if drawing throws.
				if (bookmark_key <= 9) {
					int org_Foreground = ((C_Canvas)canvas.Obj).F_Foreground;
					try {
						((C_Canvas)canvas.Obj.write).F_Foreground = THIS.Do.M_Themed(-1);
						string org_F_Face = ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj).F_Face;
						try {
							((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Face = "Arial";
							bool org_F_Bold = ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj).F_Bold;
							try {
								((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Bold = true;
								bool org_F_Italic = ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj).F_Italic;
								try {
									((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Italic = true;
									AL4_object.Object_assign_hard(ref str_rect, ((C_Canvas)canvas.Obj).Do.M_Measure(AL4_system.Str(bookmark_key)).Obj);
									// Centres the measured label inside the marker by adding half
									// the size difference to the marker's left and top edges.
									AL4_object.Object_assign_hard(ref str_rect, C_Geometry.M_Offset_rectangle_or_point(str_rect, C_Geometry.M_Left(marker) + AL4_system.Safe_div(((C_Geometry.St_rect)marker.Obj).f_Width - ((C_Geometry.St_rect)str_rect.Obj).f_Width, 2), C_Geometry.M_Top(marker) + AL4_system.Safe_div(((C_Geometry.St_rect)marker.Obj).f_Height - ((C_Geometry.St_rect)str_rect.Obj).f_Height, 2)).Obj);
									((C_Canvas)canvas.Obj).Do.M_Text(((C_Geometry.St_rect)str_rect.Obj).f_Loc, AL4_system.Str(bookmark_key));
								} finally {
									((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Italic = org_F_Italic;
								}
							} finally {
								((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Bold = org_F_Bold;
							}
						} finally {
							((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Face = org_F_Face;
						}
					} finally {
						((C_Canvas)canvas.Obj.write).F_Foreground = org_Foreground;
					}
				}
				// The next marker starts one pixel to the right of this one's right edge.
				pos = C_Geometry.M_Right(marker) + 1;
			}
		}
		// Resizes the strip only when its width differs from the space used by more than one
		// pixel. With no set bookmarks pos stays 0, so the strip is shrunk toward zero width.
		if (C_Mathematics.M_Absolute_number(((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Width() - pos) > 1) ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Set_width(pos);
	} finally {
		canvas.Ref_dec_hard();
		source.Ref_dec_hard();
		marker.Ref_dec_hard();
		mouse.Ref_dec_hard();
		p_markers_bounds.Ref_dec_hard();
		mouse_in_p_markers.Ref_dec_hard();
		str_rect.Ref_dec_hard();
	}
}

/// <summary>
/// Repaints the declaration hint panel. If F_Y_under is not negative it shows only the word under
/// the cursor; otherwise it draws every hint line with its markup colours and a divider on the
/// right edge.
/// </summary>
public virtual void M_paint_declaration_hint() {
	Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
	Ref_obj pt = C_Geometry.St_point.New();
	int dc = 0;
	Ref_obj lm = C_Line_markup.NoneObj_C_Line_markup.hard_link;
	Ref_obj lm_new = C_Line_markup.NoneObj_C_Line_markup.hard_link;
	Ref_obj rect_hint = C_Geometry.St_rect.New();
	int optimal_size = 0;
	int font_size = 0;
	bool can_fit_in_height = false;
	string one_hint = "";
	int prev_beg = 0;
	Ref_obj p1 = C_Geometry.St_point.New();
	Ref_obj p2 = C_Geometry.St_point.New();
	try {
		AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).F_Canvas.Obj);
		((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(C_Canvas.M_System_color(4));
		((C_Canvas)canvas.Obj.write).F_Foreground = THIS.Do.M_Themed(-16777216);
		// A non-empty hint list gets a different background from an empty panel.
		if (((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count > 0) ((C_Canvas)canvas.Obj.write).F_Background = THIS.Do.M_Themed(C_Canvas.M_System_color(20));
		((C_Canvas)canvas.Obj).Do.M_Erase();
		// This branch returns after drawing, but the inner finally still restores the font size
		// and the outer finally still releases the references.
		if (((C_Ide_al4)THIS.hard_link.Obj).F_Y_under >= 0) {
			double org_F_Size = ((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj).F_Size;
			try {
				((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Size = 12;
				AL4_object.Object_assign_hard(ref pt, C_Geometry.M_Pt(0, 0).Obj);
				((C_Canvas)canvas.Obj).Do.M_Text(pt, ((C_Ide_al4)THIS.hard_link.Obj).F_word_under_cursor);
				return;
			} finally {
				((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Size = org_F_Size;
			}
		}
		// Grows the mark list until it has one entry more than the number of hint lines, filling
		// new entries with the none object. A list that is already longer is left as it is.
		for (dc = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_mark.Count; dc <= ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count; dc++) {
			if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
			((C_Ide_al4)THIS.hard_link.Obj.write).F_declaration_mark.Add(C_Line_markup.NoneObj_C_Line_markup.hard_link);
		}
		// Markup is cached per line: an entry is kept while its original text still equals the
		// hint line at the same index, and is otherwise replaced with newly built markup.
		for (dc = 0; dc < ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_mark.Count; dc++) {
			AL4_object.Object_assign_hard(ref lm, ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_mark.get_obj(dc).Obj);
			if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
			if (!((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.get_str(dc).Equals(((C_Line_markup)lm.Obj).F_Original_text)) ((C_Ide_al4)THIS.hard_link.Obj.write).F_declaration_mark.set_obj(dc, C_Line_markup.NoneObj_C_Line_markup.hard_link);
			if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_declaration_mark.get_obj(dc))) {
				AL4_object.Object_assign_hard(ref lm_new, C_Line_markup.New().Obj);
				((C_Line_markup)lm_new.Obj.write).F_Line = -1;
				((C_Line_markup)lm_new.Obj.write).F_Original_text = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.get_str(dc);
				((C_Line_markup)lm_new.Obj.write).F_Text = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.get_str(dc);
				((C_Line_markup)lm_new.Obj.write).F_Is_long_comment = false;
				// The markup links back to the IDE and the current source through weak references,
				// so the cache does not hold those objects alive.
				AL4_object.Object_assign_weak(ref ((C_Line_markup)lm_new.Obj.write).F_Ide_, THIS.hard_link.Obj);
				AL4_object.Object_assign_weak(ref ((C_Line_markup)lm_new.Obj.write).F_Source_, THIS.Do.M_Current_source().Obj);
				((C_Line_markup)lm_new.Obj.write).F_Is_hint = true;
				((C_Line_markup)lm_new.Obj).Do.CONSTRUCT();
				((C_Ide_al4)THIS.hard_link.Obj.write).F_declaration_mark.set_obj(dc, lm_new);
			}
		}
		((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Face = ((C_Ide_al4)THIS.hard_link.Obj).F_Font_name;
		// Measures the first line so rect_hint has a value; the font-size loop below measures
		// again and replaces it.
		AL4_object.Object_assign_hard(ref rect_hint, ((C_Canvas)canvas.Obj).Do.M_Measure(((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.get_str(0)).Obj);
		// Starting size is the panel height divided by the number of lines. For a height of 60 and
		// 3 lines it starts at 20.
		optimal_size = AL4_system.RealAsInt(AL4_system.Safe_div(((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Height(), ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count));
		// Tries sizes from the larger of that value and 10 down to 10, stopping at the first size
		// where every line fits. If none fits, the canvas is left at size 10 and can_fit_in_height
		// stays false.
		for (font_size = C_Sorting.M_Max(optimal_size, 10); font_size > 10 - 1; font_size--) {
			if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
			can_fit_in_height = true;
			((C_Font)((C_Canvas)canvas.Obj).F_Font.Obj.write).F_Size = font_size;
			for (int sure_rdi = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count, dih = 0; dih < sure_rdi; dih++) {
				one_hint = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.get_str(dih);
				if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
				AL4_object.Object_assign_hard(ref rect_hint, ((C_Canvas)canvas.Obj).Do.M_Measure(one_hint).Obj);
				// A size fails when line height times line count exceeds the panel height, or when
				// any single line is wider than the panel.
				if (((C_Geometry.St_rect)rect_hint.Obj).f_Height * ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count > ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Height() || ((C_Geometry.St_rect)rect_hint.Obj).f_Width > ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Width()) {
					can_fit_in_height = false;
					break;
				}
			}
			if (can_fit_in_height) break;
		}
		((C_Ide_al4)THIS.hard_link.Obj.write).F_y_hint = 0;
		// A single line that fits is centred vertically. For a panel 40 high and text 16 high,
		// F_y_hint becomes 12.
		if (((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count == 1) {
			if (can_fit_in_height) ((C_Ide_al4)THIS.hard_link.Obj.write).F_y_hint = AL4_system.RealAsInt(AL4_system.Safe_div(((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Height() - ((C_Geometry.St_rect)rect_hint.Obj).f_Height, 2));
		}
		// rect_hint is the last line measured, the one that failed or the last line. If it is too
		// wide, drawing starts at the top so it can wrap.
		if (((C_Geometry.St_rect)rect_hint.Obj).f_Width > ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Width()) ((C_Ide_al4)THIS.hard_link.Obj.write).F_y_hint = 0;
		for (int sure_rdi = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count, dih = 0; dih < sure_rdi; dih++) {
			one_hint = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.get_str(dih);
			if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
			((C_Ide_al4)THIS.hard_link.Obj.write).F_x_hint = 0;
			prev_beg = 0;
			// Scans for points where the markup value changes, then hands each run of equal
			// markup, starting at prev_beg, to M_paint_hint_portion. The end of the string also
			// closes the last run.
			for (dc = 1; dc <= one_hint.Length; dc++) {
				if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
				if (((C_Line_markup)((C_Ide_al4)THIS.hard_link.Obj).F_declaration_mark.get_obj(dih).Obj).F_Mark.get_int(dc) != ((C_Line_markup)((C_Ide_al4)THIS.hard_link.Obj).F_declaration_mark.get_obj(dih).Obj).F_Mark.get_int(dc - 1) || dc >= one_hint.Length) {
					// The portion painter sets the foreground colour and does not restore it, so
					// it is saved and restored here around each call.
					int org_Foreground = ((C_Canvas)canvas.Obj).F_Foreground;
					try {
						THIS.Do.M_paint_hint_portion(canvas, prev_beg, AL4_system.Substring(one_hint, prev_beg, dc - 1), ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_mark.get_obj(dih));
					} finally {
						((C_Canvas)canvas.Obj.write).F_Foreground = org_Foreground;
					}
					// The next run starts at the character where the markup changed.
					prev_beg = dc;
				}
			}
			((C_Ide_al4)THIS.hard_link.Obj.write).F_y_hint = ((C_Ide_al4)THIS.hard_link.Obj).F_y_hint + ((C_Geometry.St_rect)rect_hint.Obj).f_Height;
		}
		((C_Canvas)canvas.Obj.write).F_Foreground = THIS.Do.M_Themed(-16777216);
		// Draws a 2-pixel vertical line at the panel's right edge, then restores the pen width.
		double org_Pen_width = ((C_Canvas)canvas.Obj).F_Pen_width;
		try {
			((C_Canvas)canvas.Obj.write).F_Pen_width = 2;
			AL4_object.Object_assign_hard(ref p1, C_Geometry.M_Pt(((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Width() - 1, 0).Obj);
			AL4_object.Object_assign_hard(ref p2, C_Geometry.M_Pt(((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Width() - 1, ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Height()).Obj);
			((C_Canvas)canvas.Obj).Do.M_Line(p1, p2);
		} finally {
			((C_Canvas)canvas.Obj.write).F_Pen_width = org_Pen_width;
		}
	} catch (System.OutOfMemoryException t) {
		// Out of memory is reported. It is rethrown only when the recursion counter is above 1;
		// otherwise painting just stops.
		AL4_system.Any_exception(t);
		if (AL4_system.Recursion_counter > 1) throw;
		else return;
	} finally {
		canvas.Ref_dec_hard();
		pt.Ref_dec_hard();
		lm.Ref_dec_hard();
		lm_new.Ref_dec_hard();
		rect_hint.Ref_dec_hard();
		p1.Ref_dec_hard();
		p2.Ref_dec_hard();
	}
}

/// <summary>
/// Draws one run of a hint line at the shared cursor F_x_hint and F_y_hint and advances the cursor.
/// X_C is the canvas, X_F is the run's start index in the markup of X_lm, and X_Portion is the
/// text.
/// </summary>
public virtual void M_paint_hint_portion(Ref_obj X_C, int X_F, string X_Portion, Ref_obj X_lm) {
	bool is_bold = false;
	bool is_italic = false;
	Ref_obj org_font = C_Font.NoneObj_C_Font.hard_link;
	Ref_obj pt_size = C_Geometry.St_rect.New();
	int sym = 0;
	Ref_obj size_single_symbol = C_Geometry.St_rect.New();
	Ref_obj pt_single_symbol = C_Geometry.St_point.New();
	Ref_obj pt = C_Geometry.St_point.New();
	try {
		// Only the markup value at the run's first character is read. Flags are tested in a fixed
		// order and the first one set wins. For example, a value of 1025 takes the 1024 branch,
		// not the 1 branch.
		if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 4) != 0) {
			// Under flag 4, the text is bold only if flag 1 is also set, so 5 is bold and 4 is
			// not.
			is_bold = !((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 1) == 0);
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext), -16744448), -16744448));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 1024) != 0) {
			is_bold = true;
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(-16776961);
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 1) != 0) {
			is_bold = true;
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 4096) != 0) {
			is_italic = true;
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext), -16776961), -65536), -16776961));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 64) != 0) {
			is_bold = true;
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext), -11513696), -11513696));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 512) != 0) {
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext), -16777216));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 16) != 0) {
			is_italic = true;
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_System_color(5));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 8) != 0) {
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_System_color(5), -65536));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 128) != 0) {
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext), -65536), -65536));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 32) != 0) {
			is_italic = true;
			((C_Canvas)X_C.Obj.write).F_Foreground = THIS.Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext), -65536), -65536));
		} else if ((((C_Line_markup)X_lm.Obj).F_Mark.get_int(X_F) & 2048) != 0) is_bold = true;
		// org_font is the canvas's own font object. Bold and italic are set from the flags every
		// call, with both false by default, so a previous run's style does not carry over.
		AL4_object.Object_assign_hard(ref org_font, ((C_Canvas)X_C.Obj).F_Font.Obj);
		if (((C_Font)org_font.Obj).F_Bold != is_bold) ((C_Font)org_font.Obj).Do.M_Set_style(0, is_bold);
		if (((C_Font)org_font.Obj).F_Italic != is_italic) ((C_Font)org_font.Obj).Do.M_Set_style(1, is_italic);
		AL4_object.Object_assign_hard(ref pt_size, ((C_Canvas)X_C.Obj).Do.M_Measure(X_Portion).Obj);
		// On the top row, a run that would overflow the right edge moves to the next row and
		// starts from the left edge. This check is skipped once F_y_hint is no longer near zero,
		// for example when a single line was centred.
		if (C_Mathematics.M_Almost_eq(((C_Ide_al4)THIS.hard_link.Obj).F_y_hint, 0) && ((C_Ide_al4)THIS.hard_link.Obj).F_x_hint + ((C_Geometry.St_rect)pt_size.Obj).f_Width > ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Width()) {
			((C_Ide_al4)THIS.hard_link.Obj.write).F_y_hint = ((C_Ide_al4)THIS.hard_link.Obj).F_y_hint + AL4_system.RealAsInt(((C_Geometry.St_rect)pt_size.Obj).f_Height);
			((C_Ide_al4)THIS.hard_link.Obj.write).F_x_hint = 0;
		}
		// A run that starts away from the left edge and would overflow is drawn one character at a
		// time, wrapping before any character that does not fit. A run starting at x 0 is drawn
		// whole even if it is wider than the panel.
		if (((C_Ide_al4)THIS.hard_link.Obj).F_x_hint > 0 && ((C_Ide_al4)THIS.hard_link.Obj).F_x_hint + ((C_Geometry.St_rect)pt_size.Obj).f_Width > ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Width()) {
			for (sym = 0; sym <= X_Portion.Length - 1; sym++) {
				if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
				AL4_object.Object_assign_hard(ref size_single_symbol, ((C_Canvas)X_C.Obj).Do.M_Measure(AL4_system.Single_symbol(X_Portion, sym)).Obj);
				if (((C_Ide_al4)THIS.hard_link.Obj).F_x_hint > 0 && ((C_Ide_al4)THIS.hard_link.Obj).F_x_hint + ((C_Geometry.St_rect)size_single_symbol.Obj).f_Width > ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Width()) {
					((C_Ide_al4)THIS.hard_link.Obj.write).F_y_hint = ((C_Ide_al4)THIS.hard_link.Obj).F_y_hint + ((C_Geometry.St_rect)size_single_symbol.Obj).f_Height;
					((C_Ide_al4)THIS.hard_link.Obj.write).F_x_hint = 0;
				}
				AL4_object.Object_assign_hard(ref pt_single_symbol, C_Geometry.M_Pt(((C_Ide_al4)THIS.hard_link.Obj).F_x_hint, ((C_Ide_al4)THIS.hard_link.Obj).F_y_hint).Obj);
				((C_Canvas)X_C.Obj).Do.M_Text(pt_single_symbol, AL4_system.Single_symbol(X_Portion, sym));
				((C_Ide_al4)THIS.hard_link.Obj.write).F_x_hint = ((C_Ide_al4)THIS.hard_link.Obj).F_x_hint + ((C_Geometry.St_rect)size_single_symbol.Obj).f_Width;
			}
		} else {
			// A run that fits is drawn whole, and the cursor moves right by its measured width.
			AL4_object.Object_assign_hard(ref pt, C_Geometry.M_Pt(((C_Ide_al4)THIS.hard_link.Obj).F_x_hint, ((C_Ide_al4)THIS.hard_link.Obj).F_y_hint).Obj);
			((C_Canvas)X_C.Obj).Do.M_Text(pt, X_Portion);
			((C_Ide_al4)THIS.hard_link.Obj.write).F_x_hint = ((C_Ide_al4)THIS.hard_link.Obj).F_x_hint + ((C_Geometry.St_rect)pt_size.Obj).f_Width;
		}
	} finally {
		org_font.Ref_dec_hard();
		pt_size.Ref_dec_hard();
		size_single_symbol.Ref_dec_hard();
		pt_single_symbol.Ref_dec_hard();
		pt.Ref_dec_hard();
	}
}

/// <summary>
/// Rebuilds F_declaration_hint from the current source's function declaration and marks the hint
/// panel for repainting.
/// </summary>
public virtual void M_provide_function_parameters_hint() {
	string decl = "";
	string one = "";
	// Adds one hard reference (counts go in twos) so THIS stays alive during the call, released in the
	// finally block.
	THIS.hard_link.Count += 2;
	try {
		decl = ((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Get_function_declaration("");
		// The declaration is split on carriage return plus line feed, one list entry per line.
		C_String_functions.M_Split(((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint, decl, "" + (char)13 + (char)10);
		// Each line has every "?" replaced with ":" in place.
		for (int sure_rdi = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Count, i = 0; i < sure_rdi; i++) {
			one = ((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.get_str(i);
			if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
			((C_Ide_al4)THIS.hard_link.Obj.write).F_declaration_hint.set_str(i, C_String_functions.M_Replace_all(one, "?", ":"));
		}
		((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Invalidate_all();
	} finally {
		THIS.hard_link.Ref_dec_hard();
	}
}

}
}
