/*
 * Keeps a form designer's source text and its control tree in step, and maps keys to designer
 * actions. M_append_events reads event names from bracket groups in the IDE source, then writes a
 * handler header line for each control that fits the event. M_key_down turns key combinations into
 * zoom, navigation, reordering, text case and paste actions. The navigation and move methods work
 * on the two-level tree under F_Form_info: its children and their children. They change F_current
 * or the child order, then call M_fill_selector, M_select_by_current and M_update_construct before
 * repainting F_Form_show. Each Ref_obj local is set through Object_assign_hard and released with
 * Ref_dec_hard in a finally block.
 */
using AL4;
namespace AL4_project {
public partial class Methods_C_Designer : Methods_C_Form
{
#pragma warning disable 109
/// <summary>
/// Works in two phases. The first scans the source from line X_at and adds the quoted names of
/// bracket groups to F_all_ev. The second writes one header line for each control in X_all_c that
/// fits X_ev. Those lines are inserted at the start of line X_at as a single undo group.
/// </summary>
public new virtual void M_append_events( int X_at, string X_ev, ArrayObjHard X_all_c )
{
	// Holds the aliases already visited in the second phase, so the walk over X_all_c runs only
	// once.
	DynAStr xs_processed_controls = new DynAStr();
	int i = 0;
	string s1 = "";
	string s2 = "";
	DynAStr xt_current_control_names = new DynAStr();
	string x_current_name = "";
	DynAStr xt_new_lines = new DynAStr();
	Ref_obj xi_form_control = C_Info_control.NoneObj_C_Info_control.hard_link;
	Ref_obj xi_current = C_Info_control.NoneObj_C_Info_control.hard_link;
	// The extra count on THIS is paired with the Ref_dec_hard call in finally, so it is released
	// on every exit path.
	THIS.hard_link.Count += 2;
	try {
		xs_processed_controls.Delete_range(0,int.MaxValue); // set empty
		// Phase one ends at the end of the text, or after a bracket group whose joined text ends
		// in ';' or '.'.
		for (i = X_at; i < ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Count; i++) // LOOP
		{
			// The shared activity counter is decremented on every pass, and check_long_operation
			// runs once it drops below zero. The same line recurs in every loop below.
			if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
			s1 = C_String_functions.M_Trim(((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(i));
			// Only lines whose trimmed text starts with '[' begin a group of names.
			if ("[".Equals(AL4_system.Single_symbol(s1,0))) // IF
			{
				// get all names, which can be splitted by ','
				for (int x_ind = AL4_system.imax(i + 1,0); x_ind < ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.Count; x_ind++) // LOOP
				{
					s2 = ((C_Ide_source)THIS.F_Ide_source_.Obj).F_Text.get_str(x_ind);
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
					s2 = C_String_functions.M_Trim(s2);
					// The test looks at the joined s1, not at s2. Lines are appended only while s1
					// ends in ',' and has no ':'. Example: '["A",' followed by '"B"]:' joins to
					// '["A","B"]:', and the next line is not appended.
					if (!(",".Equals(AL4_system.Single_symbol(s1,s1.Length - 1))) || s1.Contains(":")) // IF
					{
						break;
					} //endif
					// i is not advanced past the lines joined here, so the outer loop visits them
					// again. They only matter if they also start with '['.
					s1 = s1 + s2;
				} //endloop
				xt_current_control_names.Delete_range(0,int.MaxValue); // set empty
				// Drops the leading '[' and splits the rest by commas. In the example this gives
				// '"A"' and '"B"]:'.
				C_String_functions.M_Split( xt_current_control_names, AL4_system.Substring(s1, 1, s1.Length - 1), "," );
				for (int x_ind = xt_current_control_names.Count, scan_4 = 0; scan_4 < x_ind; scan_4++) // LOOP
				{
					x_current_name = xt_current_control_names.get_str(scan_4);
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
					x_current_name = C_String_functions.M_Trim(x_current_name);
					if (x_current_name.Contains("]")) // IF
					{
						// Keeps only the text before ']', so '"B"]:' becomes '"B"'.
						x_current_name = C_String_functions.M_Trim(AL4_system.Substring(x_current_name, 0, AL4_system.Find_str(x_current_name, "]") - 1));
					} //endif
					// Character 34 is the double quote. Only names that both start and end with a
					// quote are added to F_all_ev.
					if (string.Concat(((char)(34))).Equals(AL4_system.Single_symbol(x_current_name,0)) && string.Concat(((char)(34))).Equals(AL4_system.Single_symbol(x_current_name,x_current_name.Length - 1))) // IF
					{
						((C_Designer)THIS.hard_link.Obj.write).F_all_ev.Add(x_current_name);
					} //endif
				} //endloop
				// A group ending in ';' or '.' stops the scan. A group ending in ':' lets the scan
				// go on to later lines.
				if (";.".Contains(AL4_system.Single_symbol(s1,s1.Length - 1))) // IF
				{
					break;
				} //endif
			} //endif
		} //endloop
		// create new lines
		xt_new_lines.Delete_range(0,int.MaxValue); // set empty
		// Phase two builds the header lines. An empty X_all_c gives no lines, and the method
		// returns at the count check below.
		for (int scan_6 = X_all_c.Count, scan_5 = 0; scan_5 < scan_6; scan_5++) // LOOP
		{
			AL4_object.Object_assign_hard( ref xi_form_control, X_all_c.get_obj(scan_5).Obj );
			if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
			// After the first pass, every alias has been recorded, so later outer passes skip the
			// inner walk.
			if (!(xs_processed_controls.Contains(((C_Info_control)xi_form_control.Obj).F_Alias))) // IF
			{
				// The inner loop walks the whole X_all_c and records each alias it visits, so later
				// outer passes are skipped.
				for (int scan_8 = X_all_c.Count, scan_7 = 0; scan_7 < scan_8; scan_7++) // LOOP
				{
					AL4_object.Object_assign_hard( ref xi_current, X_all_c.get_obj(scan_7).Obj );
					// The alias is recorded before any filter, so a control that the filters
					// reject still counts as processed.
					xs_processed_controls.Add(((C_Info_control)xi_current.Obj).F_Alias);
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
					// The filters are chained. "disabled" needs F_Grayable and "hidden" needs
					// F_Can_hide, and each of the other named events allows only the listed
					// classes. An event not named in any filter lets every control through.
					if (!("disabled".Equals(X_ev)) || ((C_Info_control)xi_current.Obj).F_Grayable) // IF
					{
						if (!("hidden".Equals(X_ev)) || ((C_Info_control)xi_current.Obj).F_Can_hide) // IF
						{
							if ("click".Equals(X_ev)) // IF
							{
								if (!(AL4_system.ArrayContains(new[] { "{Button}", "{Paint_turtle}" }, ((C_Info_control)xi_current.Obj).F_Class))) // IF
								{
									// continue skips only this control. Its alias was already
									// recorded.
									continue;
								} //endif
							} //endif
							if (!("timer".Equals(X_ev)) || "{Timer}".Equals(((C_Info_control)xi_current.Obj).F_Class)) // IF
							{
								if ("selection_change".Equals(X_ev)) // IF
								{
									if (!(AL4_system.ArrayContains(new[] { "{Listbox}", "{Paint_tabs}", "{Paint_tree}" }, ((C_Info_control)xi_current.Obj).F_Class))) // IF
									{
										continue;
									} //endif
								} //endif
								if ("value_change".Equals(X_ev)) // IF
								{
									if (!(AL4_system.ArrayContains(new[] { "{Checkbox}", "{Combo}", "{Date_picker}", "{Edit}", "{Memo}" }, ((C_Info_control)xi_current.Obj).F_Class))) // IF
									{
										continue;
									} //endif
								} //endif
								if ("paint".Equals(X_ev)) // IF
								{
									if (!(AL4_system.ArrayContains(new[] { "{Paintbox}", "{Paint_lines}" }, ((C_Info_control)xi_current.Obj).F_Class))) // IF
									{
										continue;
									} //endif
								} //endif
								if (!("paint_item".Equals(X_ev)) || "{Paint_table}".Equals(((C_Info_control)xi_current.Obj).F_Class)) // IF
								{
									if ("enter".Equals(X_ev)) // IF
									{
										if (!(AL4_system.ArrayContains(new[] { "{Edit}", "{Memo}", "{Paint_lines}", "{Paint_table}", "{Paint_tree}", "{Listbox}", "{Combo}", "{Button}" }, ((C_Info_control)xi_current.Obj).F_Class))) // IF
										{
											continue;
										} //endif
									} //endif
									// For alias OK this writes four spaces followed by ["OK"]:.
									// Example: with X_ev "click" and controls {Button} OK and
									// {Edit} Name, only that one line is written.
									xt_new_lines.Add("    [" + ('"') + ((C_Info_control)xi_current.Obj).F_Alias + ('"') + "]:");
								} //endif
							} //endif
						} //endif
					} //endif
				} //endloop
			} //endif
		} //endloop
		// If no control fits, the source text is left unchanged.
		if (xt_new_lines.Count == 0) // IF
		{
			return ;
		} //endif
		// M_Insert_lines joins the last piece with the old text of line X_at, so an empty last
		// piece keeps that line on its own.
		xt_new_lines.Add("");
		((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Reset_selection();
		((C_Ide_source)THIS.F_Ide_source_.Obj.write).F_Y_pos = X_at;
		((C_Ide_source)THIS.F_Ide_source_.Obj.write).F_X_pos = 0;
		// insert new lines
		((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group( true );
		((C_Ide_al4)THIS.F_Ide_.Obj).Do.M_Insert_lines( THIS.F_Ide_source_, xt_new_lines );
		((C_Undo_stack)((C_Ide_source)THIS.F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group( false );
	} catch (System.OutOfMemoryException scan_9) {
		// Out of memory is reported through Any_exception. It is rethrown when the recursion
		// counter is above one; otherwise the method just returns.
		AL4_system.Any_exception(scan_9);
		if (AL4_system.Recursion_counter > 1) throw ;
		return ;
	} finally {
		THIS.hard_link.Ref_dec_hard();
		xs_processed_controls.Clear();
		xt_current_control_names.Clear();
		xt_new_lines.Clear();
		xi_form_control.Ref_dec_hard();
		xi_current.Ref_dec_hard();
	} //endtry
}
/// <summary>
/// Turns the key state in F_Key into designer actions. It checks Alt, then Ctrl, then Shift, then
/// plain codes. The returned byte is 0 on every path shown.
/// </summary>
public override byte M_key_down()
{
	// This runs before the try, so an overflow thrown here skips the handler and the finally. The
	// counter is not raised either, so it stays balanced.
	if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
	AL4_system.Recursion_counter++;
	string s = "";
	byte result = 0;
	THIS.hard_link.Count += 2;
	try {
		if (((C_Form.St_key_info)THIS.F_Key.Obj).f_Alt) // IF
		{
			if (((C_Form.St_key_info)THIS.F_Key.Obj).f_Ctrl) // IF
			{
				// Alt+Ctrl with code 187 raises F_Zoom by 0.05. Code 189 lowers it by 0.05, but
				// only while F_Zoom is above 0.2. For example, 0.25 becomes 0.20, and after that
				// further presses do nothing.
				if (((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 187) // IF
				{
					((C_Designer)THIS.hard_link.Obj.write).F_Zoom = THIS.F_Zoom + 0.05;
					THIS.Do.M_apply_zoom(  );
				}
				else if (((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 189 && THIS.F_Zoom > 0.2) // IF
				{
					((C_Designer)THIS.hard_link.Obj.write).F_Zoom = THIS.F_Zoom - 0.05;
					THIS.Do.M_apply_zoom(  );
				} //endif
				// Alt+Ctrl always returns here, whether or not the code matched.
				return result;
			} //endif
			// An Alt code that matches falls through to the checks below, which do nothing further
			// for codes 37, 39 and 46. Any other code returns at once.
			switch (((C_Form.St_key_info)THIS.F_Key.Obj).f_Special) {
				case 37:
					THIS.Do.M_goto_previous(  );
				break;
				case 39:
					THIS.Do.M_goto_next(  );
				break;
				case 46:
					THIS.Do.M_delete_control_column(  );
				break;
				default:
					return result;
			}; // endswitch
		} //endif
		if (((C_Form.St_key_info)THIS.F_Key.Obj).f_Ctrl) // IF
		{
			int scan_1 = -1;
			// Appending '\0' makes index 0 valid even when f_Char is empty. The equality checks
			// below then require f_Char to be exactly that single letter.
			char scan_10 = string.Concat(((C_Form.St_key_info)THIS.F_Key.Obj).f_Char, '\0')[0];
			switch (scan_10) {
				case 'L':
					if ("L".Equals(((C_Form.St_key_info)THIS.F_Key.Obj).f_Char)) {
						scan_1 = 1;
					}
				break;
				case 'U':
					if ("U".Equals(((C_Form.St_key_info)THIS.F_Key.Obj).f_Char)) {
						scan_1 = 0;
					}
				break;
			}; // endswitch
			// scan_1 is 0 for "U", which upper-cases the text, and 1 for "L", which lower-cases
			// it. It stays -1 for any other character, and nothing happens.
			switch (scan_1) {
				case 0:
					// Acts only when the sender is a C_Edit. Otherwise Ctrl+U or Ctrl+L does
					// nothing.
					if (!(AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link)))) // IF
					{
						s = C_String_functions.M_Upper(((C_Edit)AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Text(  ));
						((C_Edit)AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text( s );
					} //endif
				break;
				case 1:
					if (!(AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link)))) // IF
					{
						s = C_String_functions.M_Lower(((C_Edit)AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Text(  ));
						((C_Edit)AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text( s );
					} //endif
				break;
			} //endswitch
			// Any Ctrl combination stops here.
			return result;
		} //endif
		// Shift with code 38 or 40 moves the current control up or down. Any other code returns at
		// once.
		if (((C_Form.St_key_info)THIS.F_Key.Obj).f_Shift) // IF
		{
			switch (((C_Form.St_key_info)THIS.F_Key.Obj).f_Special) {
				case 38:
					THIS.Do.M_move_up(  );
				break;
				case 40:
					THIS.Do.M_move_down(  );
				break;
				default:
					return result;
			}; // endswitch
		} //endif
		switch (((C_Form.St_key_info)THIS.F_Key.Obj).f_Special) {
			// Code 27 ends any drag or rectangle selection before moving the selection to the
			// parent of the current control.
			case 27:
				((C_Designer)THIS.hard_link.Obj.write).F_dragging = false;
				((C_Designer)THIS.hard_link.Obj.write).F_selecting = false;
				THIS.Do.M_select_parent_of_current(  );
			break;
			// Code 115 replaces the text of the sender C_Edit with the clipboard text.
			case 115:
				if (!(AL4_system.Is_none(AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link)))) // IF
				{
					s = C_Clipboard.M_Text_from_clipboard(  );
					// An empty clipboard leaves the edit untouched.
					if ("".Equals(s)) // IF
					{
						return result;
					} //endif
					((C_Edit)AL4_system.As_obj(THIS.Do.M_sender(),C_Edit.NoneObj_C_Edit.hard_link).Obj).Do.M_Set_text( s );
				} //endif
			break;
		}; // endswitch
		return result;
	} catch (AL4.TooDeepRecursionException scan_11) {
		// This handles overflows raised by nested calls. It rethrows unless this is the outermost
		// level.
		AL4_system.Any_exception(scan_11);
		if (AL4_system.Recursion_counter > 1) throw ;
		return 0;
	} finally {
		THIS.hard_link.Ref_dec_hard();
		// Balances the increment made before the try.
		AL4_system.Recursion_counter--;
	} //endtry
}
public virtual void M_set_current( Ref_obj X_Value )
{
}
/// <summary>
/// Walks the tree in pre-order, each top-level child followed by its own children, and remembers
/// the last node visited before F_current. Example with A(a1,a2),B: B gives a2, a1 gives A, and A
/// gives the form. If F_current is the form itself, or is not found, the walk ends on the last
/// node, here B.
/// </summary>
public new virtual void M_goto_previous()
{
	Ref_obj xi_scan = C_Info_control.NoneObj_C_Info_control.hard_link;
	Ref_obj xi_t = C_Info_control.NoneObj_C_Info_control.hard_link;
	Ref_obj xi_u = C_Info_control.NoneObj_C_Info_control.hard_link;
	bool x_found = false;
	try {
		// Starts as none, so that a current node at the very front of the order leads back to the
		// form.
		AL4_object.Object_assign_hard( ref xi_scan, C_Info_control.NoneObj_C_Info_control.hard_link.Obj );
		for (int scan_1 = ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count, scan_0 = 0; scan_0 < scan_1; scan_0++) // LOOP
		{
			AL4_object.Object_assign_hard( ref xi_t, ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(scan_0).Obj );
			if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
			if (xi_t.Obj == THIS.F_current.Obj) // IF
			{
				break;
			} //endif
			AL4_object.Object_assign_hard( ref xi_scan, xi_t.Obj );
			for (int scan_3 = ((C_Info_control)xi_t.Obj).F_Child_.Count, scan_2 = 0; scan_2 < scan_3; scan_2++) // LOOP
			{
				AL4_object.Object_assign_hard( ref xi_u, ((C_Info_control)xi_t.Obj).F_Child_.get_obj(scan_2).Obj );
				if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
				if (xi_u.Obj == THIS.F_current.Obj) // IF
				{
					x_found = true;
					break;
				} //endif
				AL4_object.Object_assign_hard( ref xi_scan, xi_u.Obj );
			} //endloop
			if (x_found) // IF
			{
				break;
			} //endif
		} //endloop
		// Nothing precedes the current node, so the selection moves to the form itself.
		if (AL4_system.Is_none(xi_scan)) // IF
		{
			AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, THIS.F_Form_info.Obj );
		}
		else { // ELSE
			AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, xi_scan.Obj );
		} //endif
		THIS.Do.M_select_by_current(  );
		((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all(  );
	} finally {
		xi_scan.Ref_dec_hard();
		xi_t.Ref_dec_hard();
		xi_u.Ref_dec_hard();
	} //endtry
}
/// <summary>
/// s means the node just visited was F_current, so the next node visited becomes current. Example
/// with A(a1,a2),B: a2 gives B, and A with no children gives B. If current is the last node, or is
/// not found, F_current is left as it is.
/// </summary>
public new virtual void M_goto_next()
{
	bool s = false;
	Ref_obj xi_t = C_Info_control.NoneObj_C_Info_control.hard_link;
	Ref_obj xi_u = C_Info_control.NoneObj_C_Info_control.hard_link;
	bool x_found = false;
	try {
		// When the form itself is current, the first top-level child is chosen.
		s = THIS.F_Form_info.Obj == THIS.F_current.Obj;
		for (int scan_1 = ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count, scan_0 = 0; scan_0 < scan_1; scan_0++) // LOOP
		{
			AL4_object.Object_assign_hard( ref xi_t, ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(scan_0).Obj );
			if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
			if (s) // IF
			{
				AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, xi_t.Obj );
				break;
			} //endif
			// This is set before the node's children are walked, so a current top-level node
			// passes the selection to its first child.
			s = xi_t.Obj == THIS.F_current.Obj;
			for (int scan_3 = ((C_Info_control)xi_t.Obj).F_Child_.Count, scan_2 = 0; scan_2 < scan_3; scan_2++) // LOOP
			{
				AL4_object.Object_assign_hard( ref xi_u, ((C_Info_control)xi_t.Obj).F_Child_.get_obj(scan_2).Obj );
				if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
				if (s) // IF
				{
					AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, xi_u.Obj );
					x_found = true;
					break;
				} //endif
				s = xi_u.Obj == THIS.F_current.Obj;
			} //endloop
			if (x_found) // IF
			{
				break;
			} //endif
		} //endloop
		// The selection is refreshed and the view repainted even when F_current did not change.
		THIS.Do.M_select_by_current(  );
		((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all(  );
	} finally {
		xi_t.Ref_dec_hard();
		xi_u.Ref_dec_hard();
	} //endtry
}
/// <summary>
/// A none current becomes the form. A top-level child becomes the form, and a second-level child
/// becomes its top-level parent. A node that is not found in either level leaves the selection
/// untouched.
/// </summary>
public new virtual void M_select_parent_of_current()
{
	Ref_obj xi_t = C_Info_control.NoneObj_C_Info_control.hard_link;
	Ref_obj xi_u = C_Info_control.NoneObj_C_Info_control.hard_link;
	try {
		// After this, the equality test below selects the form.
		if (AL4_system.Is_none(THIS.F_current)) // IF
		{
			AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, THIS.F_Form_info.Obj );
		} //endif
		if (THIS.F_current.Obj == THIS.F_Form_info.Obj) // IF
		{
			THIS.Do.M_select_by_current(  );
		}
		else { // ELSE
			for (int scan_1 = ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count, scan_0 = 0; scan_0 < scan_1; scan_0++) // LOOP
			{
				AL4_object.Object_assign_hard( ref xi_t, ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(scan_0).Obj );
				if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
				if (xi_t.Obj == THIS.F_current.Obj) // IF
				{
					AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, THIS.F_Form_info.Obj );
					THIS.Do.M_select_by_current(  );
					break;
				} //endif
				for (int scan_3 = ((C_Info_control)xi_t.Obj).F_Child_.Count, scan_2 = 0; scan_2 < scan_3; scan_2++) // LOOP
				{
					AL4_object.Object_assign_hard( ref xi_u, ((C_Info_control)xi_t.Obj).F_Child_.get_obj(scan_2).Obj );
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
					if (xi_u.Obj == THIS.F_current.Obj) // IF
					{
						AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, xi_t.Obj );
						THIS.Do.M_select_by_current(  );
						return ;
					} //endif
				} //endloop
			} //endloop
		} //endif
	} finally {
		xi_t.Ref_dec_hard();
		xi_u.Ref_dec_hard();
	} //endtry
}
/// <summary>
/// A top-level current node swaps places with its previous sibling. A second-level node is handed
/// to M_move_control_up. Deeper nodes, or a node that is not found, cause no change.
/// </summary>
public new virtual void M_move_up()
{
	Ref_obj xi_X = C_Info_control.NoneObj_C_Info_control.hard_link;
	Ref_obj xi_u = C_Info_control.NoneObj_C_Info_control.hard_link;
	THIS.hard_link.Count += 2;
	try {
		if (AL4_system.Is_none(THIS.F_current)) // IF
		{
			return ;
		} //endif
		for (int scan_1 = ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count, scan_0 = 0; scan_0 < scan_1; scan_0++) // LOOP
		{
			AL4_object.Object_assign_hard( ref xi_X, ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(scan_0).Obj );
			if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
			if (xi_X.Obj == THIS.F_current.Obj) // IF
			{
				// The first top-level child cannot move up, so nothing happens.
				if (scan_0 == 0) // IF
				{
					return ;
				} //endif
				// Layout is suspended around the reorder and the refresh calls, and resumed in
				// finally even if one of them throws. Removing the node and reinserting it at the
				// index one lower turns [A,B,C] with C current into [A,C,B].
				THIS.Do.M_Suspend_layout(  );
				try {
					((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Remove(xi_X);
					((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Insert(scan_0 - 1, xi_X);
					THIS.Do.M_fill_selector(  );
					THIS.Do.M_select_by_current(  );
					THIS.Do.M_update_construct(  );
					((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all(  );
				} finally {
					THIS.Do.M_resume_layout(  );
				} //endtry
				return ;
			} //endif
			for (int scan_3 = ((C_Info_control)xi_X.Obj).F_Child_.Count, scan_2 = 0; scan_2 < scan_3; scan_2++) // LOOP
			{
				AL4_object.Object_assign_hard( ref xi_u, ((C_Info_control)xi_X.Obj).F_Child_.get_obj(scan_2).Obj );
				if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
				if (xi_u.Obj == THIS.F_current.Obj) // IF
				{
					THIS.Do.M_Suspend_layout(  );
					try {
						// M_move_control_up does not suspend layout itself, so it is wrapped here.
						THIS.Do.M_move_control_up(xi_X, scan_2);
					} finally {
						THIS.Do.M_resume_layout(  );
					} //endtry
					return ;
				} //endif
			} //endloop
		} //endloop
	} catch (System.OutOfMemoryException scan_4) {
		AL4_system.Any_exception(scan_4);
		if (AL4_system.Recursion_counter > 1) throw ;
		return ;
	} finally {
		THIS.hard_link.Ref_dec_hard();
		xi_X.Ref_dec_hard();
		xi_u.Ref_dec_hard();
	} //endtry
}
/// <summary>
/// Moves child X_Index of top-level node X_Col one place up. A first child moves instead to the end
/// of the previous top-level node and becomes current. Example: A(a1),B(b1,b2), moving b1 gives
/// A(a1,b1),B(b2). X_Index must be a valid index into X_Col's children.
/// </summary>
public new virtual void M_move_control_up( Ref_obj X_Col, int X_Index )
{
	Ref_obj xi_X = C_Info_control.NoneObj_C_Info_control.hard_link;
	int i = 0;
	THIS.hard_link.Count += 2;
	try {
		AL4_object.Object_assign_hard( ref xi_X, ((C_Info_control)X_Col.Obj).F_Child_.get_obj(X_Index).Obj );
		if (X_Index == 0) // IF
		{
			// IndexOf gives X_Col's position among the top-level nodes. If X_Col is first (0), or
			// is not found (-1), nothing moves.
			i = ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.IndexOf(X_Col);
			if (i <= 0) // IF
			{
				return ;
			} //endif
			((C_Info_control)X_Col.Obj).F_Child_.Delete(X_Index);
			((C_Info_control)((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(i - 1).Obj.write).F_Child_.Add(xi_X);
			// The moved control is made current, because M_select_by_current selects by F_current.
			AL4_object.Object_assign_hard( ref ((C_Designer)THIS.hard_link.Obj.write).F_current, xi_X.Obj );
			THIS.Do.M_fill_selector(  );
			THIS.Do.M_select_by_current(  );
			THIS.Do.M_update_construct(  );
			((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all(  );
			return ;
		} //endif
		((C_Info_control)X_Col.Obj).F_Child_.Delete(X_Index);
		((C_Info_control)X_Col.Obj).F_Child_.Insert(X_Index - 1, xi_X);
		THIS.Do.M_fill_selector(  );
		THIS.Do.M_select_by_current(  );
		THIS.Do.M_update_construct(  );
		((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all(  );
	} catch (System.OutOfMemoryException scan_0) {
		AL4_system.Any_exception(scan_0);
		if (AL4_system.Recursion_counter > 1) throw ;
		return ;
	} finally {
		THIS.hard_link.Ref_dec_hard();
		xi_X.Ref_dec_hard();
	} //endtry
}
/// <summary>
/// A top-level current node moves one place down unless it is already last. A second-level node is
/// handed to M_move_control_down. Unlike M_move_up, layout stays suspended for the whole search.
/// </summary>
public new virtual void M_move_down()
{
	Ref_obj xi_X = C_Info_control.NoneObj_C_Info_control.hard_link;
	Ref_obj xi_u = C_Info_control.NoneObj_C_Info_control.hard_link;
	bool x_found = false;
	THIS.hard_link.Count += 2;
	try {
		if (AL4_system.Is_none(THIS.F_current)) // IF
		{
			return ;
		} //endif
		THIS.Do.M_Suspend_layout(  );
		try {
			for (int scan_1 = ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count, scan_0 = 0; scan_0 < scan_1; scan_0++) // LOOP
			{
				AL4_object.Object_assign_hard( ref xi_X, ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(scan_0).Obj );
				if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
				if (xi_X.Obj == THIS.F_current.Obj) // IF
				{
					// The last top-level node is left in place. Otherwise, removing it and
					// reinserting it one index higher in the shortened list turns [A,B,C] with A
					// current into [B,A,C].
					if (xi_X.Obj == ((C_Info_control)THIS.F_Form_info.Obj).F_Child_.get_obj(((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Count - 1).Obj) // IF
					{
						break;
					} //endif
					((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Remove(xi_X);
					((C_Info_control)THIS.F_Form_info.Obj).F_Child_.Insert(scan_0 + 1, xi_X);
					THIS.Do.M_fill_selector(  );
					THIS.Do.M_select_by_current(  );
					THIS.Do.M_update_construct(  );
					((C_Paintbox)THIS.F_Form_show.Obj).Do.M_Invalidate_all(  );
					break;
				} //endif
				for (int scan_3 = ((C_Info_control)xi_X.Obj).F_Child_.Count, scan_2 = 0; scan_2 < scan_3; scan_2++) // LOOP
				{
					AL4_object.Object_assign_hard( ref xi_u, ((C_Info_control)xi_X.Obj).F_Child_.get_obj(scan_2).Obj );
					if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)  AL4_system.check_long_operation();
					if (xi_u.Obj == THIS.F_current.Obj) // IF
					{
						// x_found ends the outer loop once the child has been handled.
						THIS.Do.M_move_control_down(xi_X, scan_2);
						x_found = true;
						break;
					} //endif
				} //endloop
				if (x_found) // IF
				{
					break;
				} //endif
			} //endloop
		} finally {
			THIS.Do.M_resume_layout(  );
		} //endtry
	} catch (System.OutOfMemoryException scan_4) {
		AL4_system.Any_exception(scan_4);
		if (AL4_system.Recursion_counter > 1) throw ;
		return ;
	} finally {
		THIS.hard_link.Ref_dec_hard();
		xi_X.Ref_dec_hard();
		xi_u.Ref_dec_hard();
	} //endtry
}
}
}
