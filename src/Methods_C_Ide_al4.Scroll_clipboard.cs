/*
 * Implements the IDE form's page and line scrolling, keeps the caret in view, and handles
 * select-all, copy, cut, paste, paste history and line duplication. Most methods fetch the current
 * source with M_Current_source and hold a hard reference to it in a local Ref_obj, which a finally
 * block releases. They change the source's caret (F_Y_pos, F_X_pos), selection bounds and F_Text,
 * then tell the line painter F_Edit to move its origin or repaint. Paste runs from clipboard text
 * through M_Insert_text, which splits it into lines, to M_Insert_lines, which writes them with
 * undo records; M_highlight_changed then marks the matching tab. Copy and paste record their text
 * with M_Add_to_paste_history, and M_paste_recent lists that history in the F_Words listbox.
 */
using System;
using System.Windows.Forms;
using AL4;

using static AL4.AL4_system;
using static AL4.AL4_object;

namespace AL4_project
{
public partial class Methods_C_Ide_al4 : Methods_C_Form
{
	/// <summary>
	/// Scrolls one page. X_Dir's sign picks the direction, and its value also scales how far the
	/// caret moves. The top line moves only if the new top stays inside the text; otherwise it
	/// stays where it is, but the caret still moves.
	/// </summary>
	public virtual void M_page(int X_Dir)
		{
		// Starts at the none-object's hard link so the finally block has something to release even
		// if fetching the current source throws.
		Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		int c_lines = 0;
		try
		{
		AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);

		// The page is the visible line count minus one, so the last visible line becomes the
		// first. Example: 30 visible lines gives c_lines 29, and forward paging from top 0 moves
		// the top to 29 only if the text has more than 29 lines.
		c_lines = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() - 1;
		if (c_lines <= 0)
		{
			c_lines = 1;
		}
		if (X_Dir > 0)
		{
			if (((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + c_lines < ((C_Ide_source)source.Obj).F_Text.Count)
			{
				((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + c_lines);
			}
		}
		else
		{
			if (((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() - c_lines >= 0)
			{
				((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() - c_lines);
			}
		}
		((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_pos + (X_Dir * c_lines);
		// The caret row is clamped to [0, F_Text.Count]. The upper bound is Count, one past the
		// last line index.
		if (((C_Ide_source)source.Obj).F_Y_pos < 0)
		{
			((C_Ide_source)source.Obj.write).F_Y_pos = 0;
		}
		if (((C_Ide_source)source.Obj).F_Y_pos > ((C_Ide_source)source.Obj).F_Text.Count)
		{
			((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Text.Count;
		}
		// May shift the top line again so the moved caret row is on screen.
		THIS.Do.M_Move_caret_to_view();

		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

		} finally {
			source.Ref_dec_hard();
		}
}

	/// <summary>
	/// Moves the top line by X_Count (negative scrolls up) without moving the caret. The top is
	/// clamped to at most F_Lines_count minus visible plus 1, then to at least 0. Example: 100
	/// lines, 30 visible, top 65, X_Count 10 gives 75, which is clamped to 71. The lower clamp runs
	/// last, so a text shorter than the view ends at 0.
	/// </summary>
	public virtual void M_scroll_lines(int X_Count)
		{
		int save_position = 0;
		save_position = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + X_Count;

		if (save_position > ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Lines_count - ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() + 1)
		{
			save_position = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Lines_count - ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() + 1;
		}
		if (save_position < 0)
		{
			save_position = 0;
		}
		// Skips the repaint when clamping leaves the top unchanged.
		if (save_position == ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line())
		{
			return;
		}
		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(save_position);

		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Y_pos);

		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

}

	/// <summary>
	/// Keeps the caret in view after a scroll, guarded by the global recursion depth. A
	/// TooDeepRecursionException is reported through Any_exception and rethrown only when this call
	/// is nested (counter above 1); at top level it is swallowed. The counter is decremented in
	/// finally on every path.
	/// </summary>
	public override void M_scrolled()
		{
		if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
		{
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter++;
		try
		{
		try
		{
		THIS.Do.M_Move_caret_to_view();

		} catch (AL4.TooDeepRecursionException X_Exception) {
			AL4.AL4_system.Any_exception(X_Exception);
			if (AL4.AL4_system.Recursion_counter > 1)
			{
				throw;
			}
			return;
		}
		} finally {
			AL4.AL4_system.Recursion_counter--;
		}
		}

	/// <summary>
	/// Adjusts the view so the caret is visible, first vertically and then horizontally. Repaints
	/// only if the top line or the horizontal origin changed.
	/// </summary>
	public virtual void M_Move_caret_to_view()
		{
		Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		bool chg = false;
		double cur_x = 0;
		double wid = 0;
		Ref_obj va = C_Geometry.St_rect.New();
		Ref_obj va_ = C_Geometry.St_rect.New();
		int i4_ = 0;
		Ref_obj va__ = C_Geometry.St_rect.New();
		double new_x = 0;
		Ref_obj va___ = C_Geometry.St_rect.New();
		Ref_obj va____ = C_Geometry.St_rect.New();
		Ref_obj pt = C_Geometry.St_point.New();
		Ref_obj va1 = C_Geometry.St_rect.New();
		Ref_obj va1_ = C_Geometry.St_rect.New();
		Ref_obj va1__ = C_Geometry.St_rect.New();
		Ref_obj va1___ = C_Geometry.St_rect.New();
		Ref_obj pt1 = C_Geometry.St_point.New();
		try
		{
		AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);

		// Caret above the top makes it the new top line. Caret at or past top plus visible minus 1
		// sets the top to caret minus visible plus 2, which leaves the caret on the second-to-last
		// visible row. Example: 30 visible lines, top 0, caret 29 gives top 1. Otherwise only the
		// current-line marker is set.
		if (((C_Ide_source)source.Obj).F_Y_pos < ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line())
		{
			((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(((C_Ide_source)source.Obj).F_Y_pos);
			chg = true;
		}
		else if (((C_Ide_source)source.Obj).F_Y_pos >= ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() - 1)
		{
			((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(((C_Ide_source)source.Obj).F_Y_pos - ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible() + 2);
			chg = true;
		}
		else
		{
			((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source)source.Obj).F_Y_pos);
		}
		// Caret pixel x is the column times the fixed character width.
		cur_x = ((C_Ide_source)source.Obj).F_X_pos * ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w;

		// The usable width is the form width minus a 120-pixel margin, used only for the
		// right-edge test.
		wid = THIS.Do.M_Width() - 120;

		AL4.AL4_object.Object_assign_hard(ref va, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
		AL4.AL4_object.Object_assign_hard(ref va_, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

		AL4.AL4_object.Object_assign_hard(ref va1, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

		// Left-edge case: the caret is within 4 characters of the view's left edge, and the view
		// is already scrolled right (origin x > 0).
		if (cur_x < ((C_Geometry.St_point)((C_Geometry.St_rect)va.Obj).f_Loc.Obj).f_X + ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w * 4 && ((C_Geometry.St_point)((C_Geometry.St_rect)va_.Obj).f_Loc.Obj).f_X > 0)
		{
			AL4.AL4_object.Object_assign_hard(ref va__, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

			i4_ = 0;
			// Tries origins stepping left by 4 character widths, at most the view width plus 1
			// times, and stops at the first where the caret is more than 4 characters right of it.
			int ta = RealAsInt(((C_Geometry.St_rect)va__.Obj).f_Width) + 1;
			for (; i4_ < ta; i4_++) 
			{
				if (--AL4.AL4_system.global_activity_counter < 0)
				{
					AL4.AL4_system.check_long_operation();
				}
				AL4.AL4_object.Object_assign_hard(ref va___, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

				new_x = ((C_Geometry.St_point)((C_Geometry.St_rect)va___.Obj).f_Loc.Obj).f_X - i4_ * ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w * 4;

				// Snaps the candidate to the character grid plus half a character, then clamps it
				// at 0. Example: char width 8, view x 400, caret column 48 (x 384): i=0 gives 404,
				// i=1 gives 372, i=2 gives 340, and 384 > 340+32 stops the loop at 340.
				new_x = RealAsInt(Safe_div(new_x, ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w)) * ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w + Safe_div(((C_Ide_al4)THIS.hard_link.Obj).F_Char_w, 2);

				if (new_x < 0)
				{
					new_x = 0;
				}
				if (cur_x > new_x + ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w * 4)
				{
					break;
				}
			}
			AL4.AL4_object.Object_assign_hard(ref va____, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

			AL4.AL4_object.Object_assign_hard(ref pt, C_Geometry.M_Pt(new_x, ((C_Geometry.St_point)((C_Geometry.St_rect)va____.Obj).f_Loc.Obj).f_Y).Obj);

			((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Move_top_left_to(pt);

			chg = true;
		}
		else if (cur_x > ((C_Geometry.St_point)((C_Geometry.St_rect)va1.Obj).f_Loc.Obj).f_X + wid - ((C_Ide_al4)THIS.hard_link.Obj).F_noff - ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w)
		{
			// Right-edge case: the caret lies past the view x plus usable width minus F_noff minus
			// one character. Here the origin steps right by 4 characters, snapping to the grid
			// minus half a character, until the caret fits. The origin has no upper clamp.
			AL4.AL4_object.Object_assign_hard(ref va1_, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

			i4_ = 0;
			int v9 = RealAsInt(((C_Geometry.St_rect)va1_.Obj).f_Width) + 1;
			for (; i4_ < v9; i4_++) 
			{
				if (--AL4.AL4_system.global_activity_counter < 0)
				{
					AL4.AL4_system.check_long_operation();
				}
				AL4.AL4_object.Object_assign_hard(ref va1__, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

				new_x = ((C_Geometry.St_point)((C_Geometry.St_rect)va1__.Obj).f_Loc.Obj).f_X + i4_ * ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w * 4;

				new_x = RealAsInt(Safe_div(new_x, ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w)) * ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w - Safe_div(((C_Ide_al4)THIS.hard_link.Obj).F_Char_w, 2);

				if (cur_x < new_x + wid - ((C_Ide_al4)THIS.hard_link.Obj).F_noff - ((C_Ide_al4)THIS.hard_link.Obj).F_Char_w)
				{
					break;
				}
			}
			AL4.AL4_object.Object_assign_hard(ref va1___, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);

			AL4.AL4_object.Object_assign_hard(ref pt1, C_Geometry.M_Pt(new_x, ((C_Geometry.St_point)((C_Geometry.St_rect)va1___.Obj).f_Loc.Obj).f_Y).Obj);

			((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Move_top_left_to(pt1);

			chg = true;
		}
		if (chg)
		{
			((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

		}
		} finally {
			source.Ref_dec_hard();
			va.Ref_dec_hard();
			va_.Ref_dec_hard();
			va__.Ref_dec_hard();
			va___.Ref_dec_hard();
			va____.Ref_dec_hard();
			pt.Ref_dec_hard();
			va1.Ref_dec_hard();
			va1_.Ref_dec_hard();
			va1__.Ref_dec_hard();
			va1___.Ref_dec_hard();
			pt1.Ref_dec_hard();
		}
}

	public virtual void M_select_all()
		{
		Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		try
		{
		AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);

		((C_Ide_source)source.Obj.write).F_Y_start = 0;

		((C_Ide_source)source.Obj.write).F_Y_end = ((C_Ide_source)source.Obj).F_Text.Count - 1;

		((C_Ide_source)source.Obj.write).F_X_start = 0;

		((C_Ide_source)source.Obj.write).F_X_end = ((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Text.Count - 1).Length;

		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

		} finally {
			source.Ref_dec_hard();
		}
}

	public virtual void M_copy_text()
		{
		Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		string v = "";
		// Holds one extra reference (counts go in twos) on this form; the finally block releases it.
		THIS.hard_link.Count += 2;
		try
		{
		AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);

		// Without a selection, nothing reaches the clipboard or the history.
		if (!((C_Ide_source)source.Obj).Do.M_Has_selection())
		{
			return;
		}
		v = ((C_Ide_source)source.Obj).Do.M_Selection();

		C_Clipboard.M_Text_to_clipboard(v);

		THIS.Do.M_Add_to_paste_history(v);

		} finally {
			THIS.hard_link.Ref_dec_hard();
			source.Ref_dec_hard();
		}
}

	public virtual void M_cut_text()
		{
		Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		THIS.hard_link.Count += 2;
		try
		{
		AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);

		// Checked here so neither the copy nor the deletion runs without a selection.
		if (!((C_Ide_source)source.Obj).Do.M_Has_selection())
		{
			return;
		}
		// Copy runs before deletion, while the selection still holds the text.
		THIS.Do.M_copy_text();

		THIS.Do.M_Delete_selection(THIS.Do.M_Current_source(), true);

		} finally {
			THIS.hard_link.Ref_dec_hard();
			source.Ref_dec_hard();
		}
}

	/// <summary>
	/// Replaces the selection with clipboard text and records it in the paste history.
	/// </summary>
	public virtual void M_paste_text()
		{
		Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		string s = "";
		int i1_ = 0;
		THIS.hard_link.Count += 2;
		try
		{
		AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);

		s = C_Clipboard.M_Text_from_clipboard();

		// An empty clipboard shows a localized message and leaves the text unchanged.
		if ("".Equals(s))
		{
			THIS.Do.M_message(Localize_str[150 + C_Ide_al4.First_localize_item]);

			return;
		}
		// The selection is deleted before the undo group opens, so only the insertion falls inside
		// the bracketed group.
		THIS.Do.M_Delete_selection(THIS.Do.M_Current_source(), true);

		((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Group(true);

		THIS.Do.M_Insert_text(s);

		((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Group(false);

		THIS.Do.M_highlight_changed(source);

		// M_Insert_lines left F_Y_start..F_Y_end spanning the inserted rows, so each of those rows
		// is reported changed before the selection is reset.
		i1_ = ((C_Ide_source)source.Obj).F_Y_start;
		int v = ((C_Ide_source)source.Obj).F_Y_end + 1;
		for (; i1_ < v; i1_++) 
		{
			if (--AL4.AL4_system.global_activity_counter < 0)
			{
				AL4.AL4_system.check_long_operation();
			}
			((C_Ide_source)source.Obj).Do.M_Line_changed(i1_);
		}
		((C_Ide_source)source.Obj).Do.M_Reset_selection();

		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

		THIS.Do.M_Add_to_paste_history(s);

		} finally {
			THIS.hard_link.Ref_dec_hard();
			source.Ref_dec_hard();
		}
}

	public virtual void M_not_implemented()
		{
		THIS.Do.M_message(Localize_str[151 + C_Ide_al4.First_localize_item]);

}

	/// <summary>
	/// Keeps the history most-recent-first without duplicates. Example: ["b","a"] plus "a" becomes
	/// ["a","b"]. This method sets no size limit.
	/// </summary>
	public virtual void M_Add_to_paste_history(string X_Add)
		{
		int existent_index = 0;
		THIS.hard_link.Count += 2;
		try
		{
		try
		{
		// An existing equal entry is removed before the insert, so the text ends up only at index
		// 0.
		existent_index = ((C_Ide_al4)THIS.hard_link.Obj).F_history_paste.IndexOf(X_Add);

		if (existent_index >= 0)
		{
			((C_Ide_al4)THIS.hard_link.Obj).F_history_paste.Delete(existent_index);
		}
		((C_Ide_al4)THIS.hard_link.Obj).F_history_paste.Insert(0, X_Add);

		} catch (System.OutOfMemoryException X_Exception) {
			AL4.AL4_system.Any_exception(X_Exception);
			if (AL4.AL4_system.Recursion_counter > 1)
			{
				throw;
			}
			return;
		}
		} finally {
			THIS.hard_link.Ref_dec_hard();
		}
}

	/// <summary>
	/// Refills the F_Words listbox with the paste history, newest first. It sets F_In_paste_select
	/// before selecting item 0 and sets F_keep_suggestion afterwards.
	/// </summary>
	public virtual void M_paste_recent()
		{
		string s = "";
		int i1_ = 0;
		((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Clear();
		int v = ((C_Ide_al4)THIS.hard_link.Obj).F_history_paste.Count;
		for (; i1_ < v; i1_++) 
		{
			s = ((C_Ide_al4)THIS.hard_link.Obj).F_history_paste.get_str(i1_);

			if (--AL4.AL4_system.global_activity_counter < 0)
			{
				AL4.AL4_system.check_long_operation();
			}
			((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Add_item(s);

		}
		((C_Ide_al4)THIS.hard_link.Obj.write).F_In_paste_select = true;

		((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Select_item(0, true);

		((C_Ide_al4)THIS.hard_link.Obj.write).F_keep_suggestion = true;

}

	/// <summary>Puts text from X_Ins into the current position</summary>
	public virtual void M_Insert_text(string X_Ins)
		{ 
		// Splits X_Ins on CR, LF, CRLF or NUL into lines. The scan runs one past the end, where
		// Single_symbol gives "", so the final piece is also emitted. Example: "a\r\nb" gives "a" and "b".
		DynAStr lines = new DynAStr();
		int i1 = 0;
		int i2_ = 0;
		string str = "";
		THIS.hard_link.Count += 2;
		try
		{
		try
		{
		// Empties the list so only pieces from this call are inserted.
		lines.Delete_range(0, int.MaxValue);

		i1 = -1;

		int v1 = X_Ins.Length + 1;
		for (i2_ = 0; i2_ < v1; i2_++) 
		{
			if (--AL4.AL4_system.global_activity_counter < 0)
			{
				AL4.AL4_system.check_long_operation();
			}
			// The i2_ > i1 test skips the LF of a CRLF, because i1 was advanced onto it. Example
			// "a\r\nb": at index 1, "a" is emitted and i1 becomes 2; index 2 is skipped; at index
			// 4 (past the end), "b" is emitted. An empty X_Ins still yields one piece.
			if (ArrayContains(new [] { "\r", "\n", "\0", "" }, Single_symbol(X_Ins, i2_)) && i2_ > i1)
			{
				str = Substring(X_Ins, i1 + 1, i2_ - 1);

				i1 = i2_;

				if ("\r".Equals(Single_symbol(X_Ins, i2_)) && "\n".Equals(Single_symbol(X_Ins, i2_ + 1)))
				{
					i1++;

				}
				lines.Add(str);

			}
		}
		// The pieces go into the current source at its caret.
		THIS.Do.M_Insert_lines(THIS.Do.M_Current_source(), lines);

		} catch (System.OutOfMemoryException X_Exception) {
			AL4.AL4_system.Any_exception(X_Exception);
			if (AL4.AL4_system.Recursion_counter > 1)
			{
				throw;
			}
			return;
		}
		} finally {
			THIS.hard_link.Ref_dec_hard();
			// The temporary line list is cleared on every exit path.
			lines.Clear();
		}
}

	/// <summary>
	/// Writes X_Ins into X_Dest at its caret. The first piece joins the text before the caret, and
	/// the text after the caret ends up behind the last piece. Afterwards the selection spans the
	/// inserted text and the caret is at its end.
	/// </summary>
	public virtual void M_Insert_lines(Ref_obj X_Dest, ArrayStr X_Ins)
		{
		Ref_obj dest = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		int i1_ = 0;
		string str = "";
		string src_str = "";
		string last_str = "";
		string new_str = "";
		int i_ = 0;
		THIS.hard_link.Count += 2;
		try
		{
		try
		{
		AL4.AL4_object.Object_assign_hard(ref dest, X_Dest.Obj);

		// Pads F_Text with empty lines, each recorded as an undo insert, until the caret row
		// exists.
		i1_ = ((C_Ide_source)dest.Obj).F_Text.Count;
		int v = ((C_Ide_source)dest.Obj).F_Y_pos + 1;
		for (; i1_ < v; i1_++) 
		{
			if (--AL4.AL4_system.global_activity_counter < 0)
			{
				AL4.AL4_system.check_long_operation();
			}
			((C_Undo_stack)((C_Ide_source)dest.Obj).Do.M_Undo().Obj).Do.M_Insert(i1_, ((C_Ide_source)dest.Obj).F_X_pos);


			((C_Ide_source)dest.Obj.write).F_Text.Add("");

		}
		((C_Ide_source)dest.Obj.write).F_Y_start = ((C_Ide_source)dest.Obj).F_Y_pos;
		((C_Ide_source)dest.Obj.write).F_X_start = ((C_Ide_source)dest.Obj).F_X_pos;


		int i2_ = 0;
		int v1 = X_Ins.Count;
		for (; i2_ < v1; i2_++) 
		{
			str = X_Ins.get_str(i2_);

			if (--AL4.AL4_system.global_activity_counter < 0)
			{
				AL4.AL4_system.check_long_operation();
			}
			// The undo change records the row's old content before the row is rewritten.
			src_str = ((C_Ide_source)dest.Obj).F_Text.get_str(((C_Ide_source)dest.Obj).F_Y_pos);

			((C_Undo_stack)((C_Ide_source)dest.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)dest.Obj).F_Y_pos, ((C_Ide_source)dest.Obj).F_X_pos, src_str);


			// Substring is called here with an inclusive end index. Example: row "abcd", caret
			// column 2 gives tail "cd" and head "ab".
			last_str = Substring(src_str, ((C_Ide_source)dest.Obj).F_X_pos, src_str.Length - 1);

			new_str = Substring(src_str, 0, ((C_Ide_source)dest.Obj).F_X_pos - 1);


			int v2 = new_str.Length;
			// Pads the head with spaces up to the caret column when the caret is past the end of
			// the row. Example: "ab" at column 5 becomes "ab   ".
			int v3 = ((C_Ide_source)dest.Obj).F_X_pos - 1 + 1;
			for (i_ = v2; i_ < v3; i_++) 
			{
				if (--AL4.AL4_system.global_activity_counter < 0)
				{
					AL4.AL4_system.check_long_operation();
				}
				new_str += " ";

			}
			// Example: "abcd" at column 2 with pieces ["X","Y"] becomes "abX" and "Ycd", and the
			// caret ends on the second row at column 1.
			new_str += str;

			((C_Ide_source)dest.Obj.write).F_Text.set_str(((C_Ide_source)dest.Obj).F_Y_pos, new_str);


			((C_Ide_source)dest.Obj.write).F_X_pos = ((C_Ide_source)dest.Obj).F_X_pos + str.Length;

			// For the last piece, the caret goes to the end of the rewritten row and the saved
			// tail is appended. Earlier pieces instead move the caret to the next row, column 0,
			// and insert the tail there as a new row.
			if (i2_ >= X_Ins.Count - 1)
			{
				((C_Ide_source)dest.Obj.write).F_X_pos = ((C_Ide_source)dest.Obj).F_Text.get_str(((C_Ide_source)dest.Obj).F_Y_pos).Length;

				((C_Ide_source)dest.Obj.write).F_Text.set_str(((C_Ide_source)dest.Obj).F_Y_pos, ((C_Ide_source)dest.Obj).F_Text.get_str(((C_Ide_source)dest.Obj).F_Y_pos) + last_str);


				break;
			}
			((C_Ide_source)dest.Obj.write).F_Y_pos = ((C_Ide_source)dest.Obj).F_Y_pos + 1;

			((C_Ide_source)dest.Obj.write).F_X_pos = 0;

			((C_Ide_source)dest.Obj).F_Text.Insert(((C_Ide_source)dest.Obj).F_Y_pos, last_str);

			((C_Undo_stack)((C_Ide_source)dest.Obj).Do.M_Undo().Obj).Do.M_Insert(((C_Ide_source)dest.Obj).F_Y_pos, 0);

		}
		((C_Ide_source)dest.Obj.write).F_Y_end = ((C_Ide_source)dest.Obj).F_Y_pos;

		((C_Ide_source)dest.Obj.write).F_X_end = ((C_Ide_source)dest.Obj).F_X_pos - 1;


		THIS.Do.M_highlight_changed(X_Dest);

		// The painter's line count is updated only when X_Dest is the source being shown.
		if (X_Dest.Obj == THIS.Do.M_Current_source().Obj)
		{
			((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(((C_Ide_source)dest.Obj).F_Text.Count);

		}
		} catch (System.OutOfMemoryException X_Exception) {
			AL4.AL4_system.Any_exception(X_Exception);
			if (AL4.AL4_system.Recursion_counter > 1)
			{
				throw;
			}
			return;
		}
		} finally {
			THIS.hard_link.Ref_dec_hard();
			dest.Ref_dec_hard();
		}
}

	/// <summary>
	/// Highlights the header tab whose data object is X_Dest, stopping at the first match. Nothing
	/// happens when its undo stack depth is 0.
	/// </summary>
	public virtual void M_highlight_changed(Ref_obj X_Dest)
		{ 
		int i1_ = 0;
		if (((C_Undo_stack)((C_Ide_source)X_Dest.Obj).Do.M_Undo().Obj).Do.M_Deep() == 0)
		{
			return;
		}

		int v1 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1 + 1;
		for (; i1_ < v1; i1_++) 
		{
			if (--AL4.AL4_system.global_activity_counter < 0)
			{
				AL4.AL4_system.check_long_operation();
			}
			if (As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i1_), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj == X_Dest.Obj)
			{
				((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Set_highlight(i1_, true);

				return;
			}
		}
}

	/// <summary>
	/// Inserts a copy of the caret row below it and moves the caret onto the copy, keeping its
	/// column.
	/// </summary>
	public virtual void M_duplicate_line()
		{
		Ref_obj source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		string t_str = "";
		THIS.hard_link.Count += 2;
		try
		{
		try
		{
		AL4.AL4_object.Object_assign_hard(ref source, THIS.Do.M_Current_source().Obj);

		t_str = ((C_Ide_source)source.Obj).F_Text.get_str(((C_Ide_source)source.Obj).F_Y_pos);

		((C_Undo_stack)((C_Ide_source)source.Obj).Do.M_Undo().Obj).Do.M_Insert(((C_Ide_source)source.Obj).F_Y_pos + 1, ((C_Ide_source)source.Obj).F_X_pos);

		((C_Ide_source)source.Obj).F_Text.Insert(((C_Ide_source)source.Obj).F_Y_pos + 1, t_str);

		// Selection rows at or below the caret row shift down by one. A bound on the caret row
		// itself also shifts.
		if (((C_Ide_source)source.Obj).F_Y_start >= ((C_Ide_source)source.Obj).F_Y_pos)
		{
			((C_Ide_source)source.Obj.write).F_Y_start = ((C_Ide_source)source.Obj).F_Y_start + 1;

		}
		if (((C_Ide_source)source.Obj).F_Y_end >= ((C_Ide_source)source.Obj).F_Y_pos)
		{
			((C_Ide_source)source.Obj.write).F_Y_end = ((C_Ide_source)source.Obj).F_Y_end + 1;

		}
		((C_Ide_source)source.Obj.write).F_Y_pos = ((C_Ide_source)source.Obj).F_Y_pos + 1;


		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source)source.Obj).F_Y_pos);

		// Called after the caret moves down, so the new row may scroll the view.
		THIS.Do.M_Move_caret_to_view();

		((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();

		} catch (System.OutOfMemoryException X_Exception) {
			AL4.AL4_system.Any_exception(X_Exception);
			if (AL4.AL4_system.Recursion_counter > 1)
			{
				throw;
			}
			return;
		}
		} finally {
			THIS.hard_link.Ref_dec_hard();
			source.Ref_dec_hard();
		}
}

}
}
