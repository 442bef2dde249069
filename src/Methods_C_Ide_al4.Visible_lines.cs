/*
 * Redraws the visible lines of the current source onto the editor canvas, positions the toolbar
 * and status controls when the form is resized, and on activation checks the open tabs against the
 * files on disk. Every method reaches the IDE's state through THIS.hard_link: the editor (F_Edit),
 * its canvas, the number-gutter size (F_nsiz), character width (F_Char_w), and the caret fields
 * F_caret_pos and F_noff. M_draw_visible_lines saves and restores the theme, background and canvas
 * colours around each temporary change. M_activated builds a CRLF-delimited list of missing paths,
 * and M_remove_tabs_of_paths uses that list to drop the matching tabs and sources.
 */
using System;
using System.Collections.Generic;
using AL4_project;

namespace AL4_project {
	public partial class Methods_C_Ide_al4 : Methods_C_Form {
		/// <summary>
		/// Walks the lines from the editor's top line and paints each one. Per line it may draw a
		/// long-comment background, an underline on line F_Y_under, the caret point, and a gutter
		/// with the line number and any bookmark marker. When F_Only_text is not set, it may also
		/// paint further lines below the visible range.
		/// </summary>
		public virtual void M_draw_visible_lines() {
			// sc and ca start as the None objects so that the finally block can release them even
			// if an assignment below fails.
			AL4.Ref_obj sc = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			AL4.Ref_obj ca = C_Canvas.NoneObj_C_Canvas.hard_link;
			double li = 0;
			int i = 0;
			string tx = "";
			bool alter = false;
			double y = 0;
			double x = 0;
			double x1 = 0;
			double x2 = 0;
			AL4.Ref_obj q1 = C_Geometry.St_rect.New();
			AL4.Ref_obj q2 = C_Geometry.St_rect.New();
			AL4.Ref_obj q3 = C_Geometry.St_rect.New();
			double xe = 0;
			AL4.Ref_obj p1 = C_Geometry.St_point.New();
			double yb = 0;
			AL4.Ref_obj pb1 = C_Geometry.St_point.New();
			AL4.Ref_obj pb2 = C_Geometry.St_point.New();
			bool bold = false;
			double xn = 0;
			AL4.Ref_obj c1 = C_Geometry.St_rect.New();
			AL4.Ref_obj c2 = C_Geometry.St_rect.New();
			AL4.Ref_obj c3 = C_Geometry.St_point.New();
			double yn = 0;
			AL4.Ref_obj ce1 = C_Geometry.St_point.New();
			AL4.Ref_obj ce2 = C_Geometry.St_point.New();
			AL4.Ref_obj ce3 = C_Geometry.St_point.New();
			AL4.Ref_obj ce4 = C_Geometry.St_point.New();
			AL4.Ref_obj ce5 = C_Geometry.St_point.New();
			AL4.Ref_obj ce6 = C_Geometry.St_point.New();
			int b = 0;
			AL4.Ref_obj t1 = C_Geometry.St_rect.New();
			AL4.Ref_obj cc = C_Geometry.St_point.New();
			int i2 = 0;
			AL4.Ref_obj cc2 = C_Geometry.St_point.New();
			// The link count raised here is released by the Ref_dec_hard call on THIS in the
			// finally block.
			THIS.hard_link.Count += 2;
			try {
			try {
			AL4.AL4_object.Object_assign_hard(ref sc, THIS.Do.M_Current_source().Obj);
			AL4.AL4_object.Object_assign_hard(ref ca, ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).F_Canvas.Obj);
			li = ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).F_Line_height;
			i = ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Top_line();
			int __ForEachEnd3 = ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible();
			__ForEachEnd3++;
			while (i < __ForEachEnd3) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				tx = ((C_Ide_source)sc.Obj).F_Text.get_str(i);
				((C_Canvas)ca.Obj).Do.M_Set_font(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_text_font);
				// The theme is saved here and restored in the finally block after each line, so a
				// per-line toggle never outlasts that line.
				bool tmp_d = false;
				tmp_d = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Dark_theme;
				try {
					bool tmp_bedited = false;
					tmp_bedited = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Background_modified;
					try {
					if (((C_Ide_source)sc.Obj).Do.M_Is_line_in_long_comments(i) && ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Treat_long_comments) {
						if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Alter_colors || ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Alter_background) {
							if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Alter_colors) {
								((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_Dark_theme = (!((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Dark_theme);
							}
							// Nothing in the loop sets alter back to false, so once a long-comment
							// line sets it, it stays set for the rest of this call.
							alter = true;
						}
					}
					// The else branch restores the plain themed background, so a tinted background
					// does not carry over to the next line.
					if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Alter_background && ((C_Ide_source)sc.Obj).Do.M_Is_line_in_long_comments(i)) {
						((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_Background_modified = true;
						((C_Canvas)ca.Obj.write).F_Background = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_Mix(C_Canvas.M_System_color((int) 20), ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_BACKGROUND_ALTER), -1));
					}
					else {
						((C_Canvas)ca.Obj.write).F_Background = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(C_Canvas.M_System_color((int) 20));
					}
					y = (i * li);
					if (alter && ((C_Ide_source)sc.Obj).F_Only_lines) {
						// x is a vertical coordinate. li was read from this same F_Line_height, so
						// x equals y.
						x = (i * ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).F_Line_height);
						// Example: M_x_point(0)=40 and F_Char_w=8 give x1=36. A visible area at
						// X=30 with width 500 gives x2=530.
						x1 = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_x_point(0) - AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w, 2.0);
						AL4.AL4_object.Object_assign_hard(ref q1, ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
						AL4.AL4_object.Object_assign_hard(ref q2, ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
						x2 = ((C_Geometry.St_point)((C_Geometry.St_rect)q1.Obj).f_Loc.Obj).f_X + ((C_Geometry.St_rect)q2.Obj).f_Width;
						// With line numbers shown, both edges move left by the gutter width plus
						// half a character. With an F_nsiz width of 32, x1 becomes 0, x2 becomes
						// 494, and the strip is 494 wide.
						if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Line_numbers) {
							x1 -= ((C_Geometry.St_rect)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_nsiz.Obj).f_Width + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w, 2.0);
							x2 -= ((C_Geometry.St_rect)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_nsiz.Obj).f_Width + AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w, 2.0);
						}
						// The rectangle is drawn with the foreground set to the background colour,
						// and the finally block puts the old foreground back.
						int tmp_c = 0;
						tmp_c = ((C_Canvas)ca.Obj).F_Foreground;
						try {
							((C_Canvas)ca.Obj.write).F_Foreground = ((C_Canvas)ca.Obj).F_Background;
							AL4.AL4_object.Object_assign_hard(ref q3, C_Geometry.St_rect.New().Obj);
							AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)q3.Obj.write).f_Loc, C_Geometry.M_Pt(x1, x).Obj);
							((C_Geometry.St_rect)q3.Obj.write).f_Width = (x2 - x1);
							((C_Geometry.St_rect)q3.Obj.write).f_Height = ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).F_Line_height;
							((C_Canvas)ca.Obj).Do.M_Rect(q3);
						}
						finally { ((C_Canvas)ca.Obj.write).F_Foreground = tmp_c; }
					}
					AL4.AL4_object.Object_assign_hard(ref p1, C_Geometry.M_Pt((double) 0, y).Obj);
					// M_Paint_line returns the caret x into xe. A negative value means no caret
					// point is recorded below.
					xe = ((C_Ide_source)sc.Obj).Do.M_Paint_line(ca, i, p1);
					// The underline sits one pixel, converted to points, above the bottom of the
					// line.
					if (i == ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Y_under) {
						int tmp_c_2 = 0;
						tmp_c_2 = ((C_Canvas)ca.Obj).F_Foreground;
						try {
							((C_Canvas)ca.Obj.write).F_Foreground = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(-16776961);
							yb = y + ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).F_Line_height - C_Canvas.M_Pixels_to_points((double) 1);
							// The underline spans columns F_X1_under through F_X2_under inclusive.
							// With F_Char_w=8, X1=3 and X2=5, it runs from 24 to 48, covering
							// three characters.
							AL4.AL4_object.Object_assign_hard(ref pb1, C_Geometry.M_Pt(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w * ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_X1_under, yb).Obj);
							AL4.AL4_object.Object_assign_hard(ref pb2, C_Geometry.M_Pt(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w * (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_X2_under + 1), yb).Obj);
							((C_Canvas)ca.Obj).Do.M_Line(pb1, pb2);
						}
						finally { ((C_Canvas)ca.Obj.write).F_Foreground = tmp_c_2; }
					}
					// F_caret_pos is set only when the painted line is the source's cursor line
					// and M_Paint_line reported a caret x.
					if (xe >= 0 && i == ((C_Ide_source)sc.Obj).F_Y_pos) {
						AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_caret_pos, C_Geometry.M_Pt(xe, y).Obj);
					}
				}
				finally { ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_Background_modified = tmp_bedited; }
				}
				finally { ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_Dark_theme = tmp_d; }
				// The gutter is drawn only for lines that exist in the text, so visible rows past
				// the end of the file get no number.
				if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Line_numbers && i < ((C_Ide_source)sc.Obj).F_Text.Count && ((C_Ide_source)sc.Obj).F_Only_text) {
					((C_Canvas)ca.Obj).Do.M_Set_font(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_numbers_font);
					bold = false;
					// The cursor line gets its own colours and keeps them for the number text.
					// Other lines set foreground and background to the same themed colour and
					// switch the foreground after the rectangle is drawn.
					if (i == ((C_Ide_source)sc.Obj).F_Y_pos) {
						((C_Canvas)ca.Obj.write).F_Foreground = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(C_Canvas.M_System_color((int) 3));
						((C_Canvas)ca.Obj.write).F_Background = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(C_Canvas.M_System_color((int) 0));
						bold = true;
					}
					else
					{
						((C_Canvas)ca.Obj.write).F_Foreground = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(C_Canvas.M_System_color((int) 4));
						((C_Canvas)ca.Obj.write).F_Background = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(C_Canvas.M_System_color((int) 4));
					}
					AL4.AL4_object.Object_assign_hard(ref c1, ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
					// xn is the left edge of the number column: the visible area's left edge minus
					// the gutter width minus half a character.
					xn = ((C_Geometry.St_point)((C_Geometry.St_rect)c1.Obj).f_Loc.Obj).f_X - ((C_Geometry.St_rect)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_nsiz.Obj).f_Width - AL4.AL4_system.Safe_div(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w, 2.0);
					AL4.AL4_object.Object_assign_hard(ref c2, C_Geometry.St_rect.New().Obj);
					// The filled rectangle starts 10 further left and is 10 wider, so it reaches
					// the same right edge as the number column.
					AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)c2.Obj.write).f_Loc, C_Geometry.M_Pt(xn - 10, y).Obj);
					((C_Geometry.St_rect)c2.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_nsiz.Obj).f_Width + 10;
					((C_Geometry.St_rect)c2.Obj.write).f_Height = li;
					((C_Canvas)ca.Obj).Do.M_Rect(c2);
					if (!bold) {
						((C_Canvas)ca.Obj.write).F_Foreground = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).Do.M_Themed(C_Canvas.M_System_color((int) 5));
					}
					AL4.AL4_object.Object_assign_hard(ref c3, C_Geometry.M_Pt(xn, y).Obj);
					((C_Canvas)ca.Obj).Do.M_Text(c3, C_Ide_al4.M_zz_str(i + 1, 4));
					// yn is an x coordinate: the right edge of the number column. The three lines
					// drawn next sit just left of it, at yn-3, yn-2 and yn-1.
					yn = xn + ((C_Geometry.St_rect)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_nsiz.Obj).f_Width;
					((C_Canvas)ca.Obj.write).F_Foreground = C_Canvas.M_System_color((int) 6);
					AL4.AL4_object.Object_assign_hard(ref ce1, C_Geometry.M_Pt(yn - 3, y).Obj);
					AL4.AL4_object.Object_assign_hard(ref ce2, C_Geometry.M_Pt(yn - 3, (y + li)).Obj);
					((C_Canvas)ca.Obj).Do.M_Line(ce1, ce2);
					((C_Canvas)ca.Obj.write).F_Foreground = C_Canvas.M_System_color((int) 4);
					AL4.AL4_object.Object_assign_hard(ref ce3, C_Geometry.M_Pt(yn - 2, y).Obj);
					AL4.AL4_object.Object_assign_hard(ref ce4, C_Geometry.M_Pt(yn - 2, (y + li)).Obj);
					((C_Canvas)ca.Obj).Do.M_Line(ce3, ce4);
					((C_Canvas)ca.Obj.write).F_Foreground = C_Canvas.M_System_color((int) 7);
					AL4.AL4_object.Object_assign_hard(ref ce5, C_Geometry.M_Pt(yn - 1, y).Obj);
					AL4.AL4_object.Object_assign_hard(ref ce6, C_Geometry.M_Pt(yn - 1, (y + li)).Obj);
					((C_Canvas)ca.Obj).Do.M_Line(ce5, ce6);
					b = ((C_Ide_source)sc.Obj).Do.M_Index_of_bookmark(i);
					// Background and foreground are saved in nested blocks and restored in reverse
					// order, even if drawing throws.
					int tmp_c_3 = 0;
					tmp_c_3 = ((C_Canvas)ca.Obj).F_Background;
					try {
						((C_Canvas)ca.Obj.write).F_Background = -8355840;
						int tmp_c_4 = 0;
						tmp_c_4 = ((C_Canvas)ca.Obj).F_Foreground;
						try {
							((C_Canvas)ca.Obj.write).F_Foreground = -1;
							// The circle is li wide and offset by half of (li minus F_Char_w).
							// With li=16 and F_Char_w=8, it spans xn-4 to xn+12, centred on the
							// first character cell.
							if (b >= 0) {
								AL4.AL4_object.Object_assign_hard(ref t1, C_Geometry.St_rect.New().Obj);
								AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)t1.Obj.write).f_Loc, C_Geometry.M_Pt(xn - AL4.AL4_system.Safe_div((li - ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w), 2.0), y).Obj);
								((C_Geometry.St_rect)t1.Obj.write).f_Width = li;
								((C_Geometry.St_rect)t1.Obj.write).f_Height = li;
								((C_Canvas)ca.Obj).Do.M_Ellipse(t1);
							}
							// Only bookmark indexes 0 to 9 get a digit drawn in the circle. The
							// canvas font is switched to the text font with styles 0 and 1 set.
							if (b >= 0 && b <= 9) {
								((C_Canvas)ca.Obj).Do.M_Set_font(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_text_font);
								((C_Font)((C_Canvas)ca.Obj).F_Font.Obj).Do.M_Set_style((int) 0, true);
								((C_Font)((C_Canvas)ca.Obj).F_Font.Obj).Do.M_Set_style((int) 1, true);
								AL4.AL4_object.Object_assign_hard(ref cc2, C_Geometry.M_Pt(xn, y).Obj);
								((C_Canvas)ca.Obj).Do.M_Text(cc2, AL4.AL4_system.Str(b));
							}
						}
						finally { ((C_Canvas)ca.Obj.write).F_Foreground = tmp_c_4; }
					}
					finally { ((C_Canvas)ca.Obj.write).F_Background = tmp_c_3; }
				}
				if (((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Current_line() == i && ((C_Ide_source)sc.Obj).F_Only_lines == false) {
					((C_Canvas)ca.Obj).Do.M_Set_font(((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_text_font);
					// The text before the cursor column is taken, and the loop below pads it with
					// spaces up to F_X_pos characters. For example, F_X_pos=10 on the line "abc"
					// adds 7 spaces, making the length 10.
					tx = AL4.AL4_system.Substring(((C_Ide_source)sc.Obj).F_Text.get_str(i), 0, ((C_Ide_source)sc.Obj).F_X_pos - 1);
					int __ForEachEnd34 = tx.Length;
					int __ForEachEnd35 = ((C_Ide_source)sc.Obj).F_X_pos - 1;
					__ForEachEnd35++;
					i2 = __ForEachEnd34;
					while (i2 < __ForEachEnd35) {
						if (--AL4.AL4_system.global_activity_counter < 0) {
							AL4.AL4_system.check_long_operation();
						}
						tx += " ";
						i2++;
					}
					// Tabs are expanded after padding, so the result reflects the on-screen width
					// up to the caret column.
					tx = C_Ide_source.M_Replace_tabs_to_spaces(tx);
					// F_noff is the horizontal offset of the text: the gutter width plus one
					// character with line numbers, otherwise one character.
					if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Line_numbers) {
						((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_noff = (((C_Geometry.St_rect)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_nsiz.Obj).f_Width + ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w);
					}
					else
					{
						((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_noff = ((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Char_w;
					}
					if (((C_Ide_source)sc.Obj).F_Only_text) {
						THIS.Do.M_Ensure_caret_offset(false);
					}
				}
				i++;
			}
			// In text-only mode the method stops here, so the continuation pass below never runs.
			if (((C_Ide_source)sc.Obj).F_Only_text) {
				return;
			}
			// tx holds the value from the last loop iteration, normally the trimmed last line
			// painted. A line ending in a period prevents the continuation.
			if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Show_lines && C_String_functions.M_Ending(C_String_functions.M_Trim(tx), ".") == false) {
				// Painting resumes at the first line after the last one the main loop painted.
				i = ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() + 1;
				int __ForEachEnd27 = ((C_Ide_source)sc.Obj).F_Text.Count - 1;
				__ForEachEnd27++;
				while (i < __ForEachEnd27) {
					if (--AL4.AL4_system.global_activity_counter < 0) {
						AL4.AL4_system.check_long_operation();
					}
					// Lines inside long comments are neither painted nor allowed to stop the scan.
					if (((C_Ide_source)sc.Obj).Do.M_Is_line_in_long_comments(i) == false) {
						tx = C_String_functions.M_Trim(((C_Ide_source)sc.Obj).F_Text.get_str(i));
						// Only lines whose trimmed text ends in a semicolon or period are painted,
						// each at its own line offset.
						if ((";.").Contains(AL4.AL4_system.Single_symbol(tx, tx.Length - 1))) {
							AL4.AL4_object.Object_assign_hard(ref cc, C_Geometry.M_Pt((double) 0, i * li).Obj);
							((C_Ide_source)sc.Obj).Do.M_Paint_line(ca, i, cc);
						}
						// A line ending in a period ends the scan after it has been painted.
						if (".".Equals(AL4.AL4_system.Single_symbol(tx, tx.Length - 1))) {
							break;
						}
						// A line starting with one of these keywords also ends the scan.
						if (C_Ide_source.M_Letter(AL4.AL4_system.Single_symbol(tx, 0))) {
							if (AL4.AL4_system.ArrayContains((new string[]{"FUNCTION","METHOD","OVERRIDE","TEST","END","CONST","CONSTANT","ENUM","ENUMERATON","STRUCTURE","TABLE"}), C_Ide_source.M_Ident_starting(tx))) {
								break;
							}
						}
					}
					i++;
				}
			}
			}
			catch (OutOfMemoryException ex) {
				// The error is reported, and it is rethrown only inside a nested call where
				// Recursion_counter exceeds 1. At the outer level the method simply returns.
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return; 
			}
			}
			finally { THIS.hard_link.Ref_dec_hard();
			sc.Ref_dec_hard();
			ca.Ref_dec_hard();
			q1.Ref_dec_hard();
			q2.Ref_dec_hard();
			q3.Ref_dec_hard();
			p1.Ref_dec_hard();
			pb1.Ref_dec_hard();
			pb2.Ref_dec_hard();
			c1.Ref_dec_hard();
			c2.Ref_dec_hard();
			c3.Ref_dec_hard();
			ce1.Ref_dec_hard();
			ce2.Ref_dec_hard();
			ce3.Ref_dec_hard();
			ce4.Ref_dec_hard();
			ce5.Ref_dec_hard();
			ce6.Ref_dec_hard();
			t1.Ref_dec_hard();
			cc.Ref_dec_hard();
			cc2.Ref_dec_hard(); }
		}
		/// <summary>
		/// Once the form is constructed, it refreshes the editor and lays out the toolbar buttons
		/// in pairs. It also places two 118-wide info labels at the right of the bottom column, the
		/// second 12 below the first. The parameter paintbox fills the space to their left, less 8.
		/// </summary>
		public override void M_resize() {
			// The check comes before the increment and outside the try, so a rejected call leaves
			// Recursion_counter unchanged.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			double x = 0;
			double y = 0;
			try {
			// Setting the current line to its own value and invalidating everything makes the
			// editor recompute and repaint for the new size.
			if (((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_constructed) {
				((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Current_line());
				((C_Paint_lines)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
				x = ((C_Paint_turtle)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_T_Save.Obj).Do.M_Width();
				// Example: menu left 10, menu width 60 and button width x=24 give y=76, so Save is
				// at 76 and Save all at 100.
				y = ((C_Button)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Project_menu.Obj).Do.M_Left() + ((C_Button)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Project_menu.Obj).Do.M_Width() + AL4.AL4_system.Safe_div(x, 4.0);
				((C_Paint_turtle)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_T_Save.Obj).Do.M_Set_left(y);
				((C_Paint_turtle)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_T_Save_all.Obj).Do.M_Set_left(y + x);
				// Each pair advances by two button widths plus 5. In the example, Undo lands at
				// 129, Redo at 153, and the find buttons at 182 and 206.
				y += 5 + x * 2;
				((C_Paint_turtle)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_T_Undo.Obj).Do.M_Set_left(y);
				((C_Paint_turtle)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_T_Redo.Obj).Do.M_Set_left(y + x);
				y += 5 + x * 2;
				((C_Paint_turtle)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_T_Find_back.Obj).Do.M_Set_left(y);
				((C_Paint_turtle)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_T_Find_forward.Obj).Do.M_Set_left(y + x);
				y += 5 + x * 2;
				((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Position_info.Obj).Do.M_Set_width((double) 118);
				((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Position_info.Obj).Do.M_Set_left(THIS.Do.M_Column_width("COL_BOTTOM") - (double) 118);
				((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Other_info.Obj).Do.M_Set_width((double) 118);
				((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Other_info.Obj).Do.M_Set_left(((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Position_info.Obj).Do.M_Left());
				((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Other_info.Obj).Do.M_Set_top(((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Position_info.Obj).Do.M_Top() + (double) 12);
				((C_Paintbox)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Function_param.Obj).Do.M_Set_width(((C_Label)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Position_info.Obj).Do.M_Left() - (double) 8);
				((C_Paintbox)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Function_param.Obj).Do.M_Set_height(THIS.Do.M_Column_height("COL_BOTTOM"));
			}
			// The base resize runs whether or not the form is constructed.
			base.M_resize();
			}
			catch (AL4.TooDeepRecursionException ex) {
				// A recursion error from nested calls is reported. It is rethrown only while an
				// outer call is still on the stack.
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return; 
			}
			finally { AL4.AL4_system.Recursion_counter--; }
		}
		/// <summary>
		/// On activation it clears the left-button flag and collects the paths of tabs whose files
		/// no longer exist. If the user declines the prompt, those tabs are closed. It then selects
		/// a tab, checks each remaining source for outside changes, and updates the caret offset.
		/// </summary>
		public override void M_activated() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			string ch = "";
			int i = 0;
			AL4.Ref_obj s = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			THIS.hard_link.Count += 2;
			try {
			((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_mouse_LMB = false;
			// File deletion test
			int __ForEachEnd49 = ((C_Paint_tabs)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1;
			// The upper bound is read once, before the loop. M_remove_tabs_of_paths is not called
			// until this loop has finished.
			__ForEachEnd49++;
			i = 0;
			while (i < __ForEachEnd49) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				// As_obj falls back to the None source when the tab data is not a C_Ide_source.
				AL4.AL4_object.Object_assign_hard(ref s, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
				// Unsaved sources with an empty F_File_path are skipped, so only files that once
				// had a path can be reported as missing.
				if ("".Equals(((C_Ide_source)s.Obj).F_File_path) == false && C_File_path.M_Exists(((C_Ide_source)s.Obj).Do.M_Path()) == false) {
					// Each missing path is followed by CRLF, producing a list such as
					// "a.x\r\nb.x\r\n".
					ch += ((C_Ide_source)s.Obj).Do.M_Path() + (char) 0x0D + (char) 0x0A;
				}
				i++;
			}
			if (ch.Equals( "") == false) {
				((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj.write).F_mouse_LMB = false;
				// A false answer removes the tabs. The list gets a leading CRLF, so every path is
				// enclosed by CRLF on both sides.
				if (THIS.Do.M_ask("Following files were removed on disk:" + (char) 0x0D + (char) 0x0A + ch + " -- " + AL4.AL4_system.Localize_str[132 + C_Ide_al4.First_localize_item] ) == false) {
					THIS.Do.M_remove_tabs_of_paths("\r\n" + ch);
				}
			}
			// Ensure proper caption
			THIS.Do.M_ensure_tab_selected();
			// Test all sources if they have changed on HDD
			int __ForEachEnd51 = ((C_Paint_tabs)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1;
			// The tab count is read again here, so tabs removed above are not visited.
			__ForEachEnd51++;
			i = 0;
			while (i < __ForEachEnd51) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				THIS.Do.M_check_changed_by_another_app(i, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link));
				i++;
			}
			THIS.Do.M_Ensure_caret_offset(true);
			}
			catch (OutOfMemoryException ex) {
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return; 
			}
			catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return; 
			}
			finally { THIS.hard_link.Ref_dec_hard();
			// Recursion_counter is decremented only for calls that passed the depth check and
			// incremented it.
			AL4.AL4_system.Recursion_counter--;
			s.Ref_dec_hard(); }
		}
		/// <summary>
		/// Closes every tab whose source path appears in X_removed enclosed by CRLF on both sides,
		/// and drops that source from F_Sources.
		/// </summary>
		public virtual void M_remove_tabs_of_paths(string X_removed) {
			int i = 0;
			AL4.Ref_obj s = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			THIS.hard_link.Count += 2;
			try {
			int __ForEachEnd53 = ((C_Paint_tabs)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1;
			int i__ForBegin53 = 0;
			i__ForBegin53--;
			// The tabs are walked from last to first, so deleting tab i does not shift the indexes
			// still to be visited. With zero tabs, i starts at -1 and the loop does not run.
			i = __ForEachEnd53;
			while (i > i__ForBegin53) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				AL4.AL4_object.Object_assign_hard(ref s, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
				// Matching the whole CRLF-enclosed entry keeps a path from matching when it is
				// only the tail of a longer listed path.
				if (X_removed.Contains( ("\r\n" + ((C_Ide_source)s.Obj).Do.M_Path() + (char) (0x0D) + (char) (0x0A)) )) {
					((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Sources.Remove(s );
					((C_Paint_tabs)((C_Ide_al4)((C_Ide_al4)THIS).hard_link.Obj).F_Header.Obj).Do.M_Delete_tab(i);
				}
				i--;
			}
			}
			finally { THIS.hard_link.Ref_dec_hard();
			s.Ref_dec_hard(); }
		}
	}
}
