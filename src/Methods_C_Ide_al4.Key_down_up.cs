/*
 * Handles key presses for the IDE editor form. M_run_key_down filters and prepares each key-down:
 * it moves focus to the editor, records macro keys, and may remap arrow keys. It then calls
 * M_execute_key_down, which snapshots the current line, handles the key, records undo and clears
 * suggestions. M_execute_key_down calls M_check_lines_count_changed to bring the line painter and
 * tab header into line with the source. M_key_up asks for a function-parameter hint only when the
 * caret position has changed. Every method reads the shared F_Key record. Each method takes its
 * references up front and releases every one of them in its finally block.
 */
namespace AL4_project
{
	using System;
	using AL4;
	
	public partial class Methods_C_Ide_al4 : Methods_C_Form
	{
		/// <summary>
		/// Returns the result of M_execute_key_down when the key reaches it. The result is 0 when
		/// the key stops early or an out-of-memory error is caught at the outermost level.
		/// </summary>
		public virtual byte M_run_key_down()
		{
			// Begins as a new empty event and is replaced when a macro key is recorded. The
			// finally block releases whichever object it holds at that point.
			AL4.Ref_obj LV_key = (C_Ide_al4.St_key_event.New());
			int LV_extra = (int)((byte)0);
			byte Result = (byte)(0);
			// One reference is taken (counts go in twos), and finally releases it with Ref_dec_hard.
			THIS.hard_link.Count += 2;
			
			try
			{
				// Handles a key that came from a control other than F_Edit.
				if ((THIS.Do.M_sender().Obj != ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj))
				{
					// Any character other than carriage return or space moves focus to the editor
					// if it is not already active.
					if ((new string(new char[] {(char)'\r', ((char)32)})).Contains(((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Char)) == false)
					{
						if ((THIS.Do.M_Get_active().Obj != ((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj))
						{
							THIS.Do.M_Set_active(((C_Ide_al4)THIS.hard_link.Obj).F_Edit);
						}
						
					}
					
					// A key from another control stops here with Result 0 unless its special code
					// is 123 or Ctrl is held.
					if (((((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special) != 123) && (((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Ctrl) == false)))
					{
						return Result;
					}
					
				}
				
				if (((C_Ide_al4)THIS.hard_link.Obj).F_Recording_macro_command)
				{
					// Keys with special code 17, 18, 16, 91 or 92 and no character are not
					// recorded. Any other key is appended to F_macro_rec while recording.
					if ((((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special != 17) && ((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special != 18) && ((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special != 16) && ((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special != 91) && ((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special != 92)) || (!("".Equals(((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Char)))))
					{
						// Each recorded key gets its own new St_key_event of kind 0. That event
						// holds a Clone of F_Key rather than F_Key itself.
						AL4.AL4_object.Object_assign_hard(ref LV_key, (C_Ide_al4.St_key_event.New()).Obj);
						((C_Ide_al4.St_key_event)(LV_key.Obj.write)).f_Kind = ((byte)0);
						AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4.St_key_event)(LV_key.Obj.write)).f_Key, (((AL4.Structure_any)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).Clone().Obj));
						((C_Ide_al4)THIS.hard_link.Obj.write).F_macro_rec.Add(LV_key);
					}
					
				}
				
				//preped on keydown
				if (((((C_Ide_al4)THIS.hard_link.Obj).F_extra_char) && (AL4.AL4_system.ArrayContains(new int[] {(int)(37),(int)(39),(int)(38),(int)(40)},((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special)))))
				{
					((C_Ide_al4)THIS.hard_link.Obj.write).F_extra_char = false;
					// Maps an arrow code to a replacement code: 37 becomes 36, 39 becomes 35, 38
					// becomes 33 and 40 becomes 34.
					switch (((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special))
					{
						case 37:
						{
							LV_extra = (int)((int)(36));
							break;
						}
						case 39:
						{
							LV_extra = (int)((int)(35));
							break;
						}
						case 38:
						{
							LV_extra = (int)((int)(33));
							break;
						}
						case 40:
						{
							LV_extra = (int)((int)(34));
							break;
						}
					}
					// This is always true here, because the guard above only lets the four mapped
					// codes through.
					if (LV_extra != 0)
					{
						((C_Form.St_key_info)(((C_Form)THIS.hard_link.Obj).F_Key.Obj.write)).f_Win = false;
						((C_Form.St_key_info)(((C_Form)THIS.hard_link.Obj).F_Key.Obj.write)).f_Ctrl = false;
						((C_Form.St_key_info)(((C_Form)THIS.hard_link.Obj).F_Key.Obj.write)).f_Alt = false;
						((C_Form.St_key_info)(((C_Form)THIS.hard_link.Obj).F_Key.Obj.write)).f_Special = ((int)(LV_extra));
						// Win, Ctrl and Alt are cleared but Shift is kept. The rewritten key goes
						// straight to M_execute_key_down, skipping this method's Linux repaint and
						// its final M_Move_caret_to_view.
						Result = (byte)(THIS.Do.M_execute_key_down());
						return Result;
					}
					
				}
				
				//paint
				if ((C_Ide_al4.M_in_linux()))
				{
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
				}
				
				Result = (byte)(THIS.Do.M_execute_key_down());
				// Keys with codes 17, 16, 18, 91 and 92 return without scrolling the caret into
				// view.
				if ((AL4.AL4_system.ArrayContains(new int[] {(int)(17),(int)(16),(int)(18),(int)(91),(int)(92)},((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Special))))
				{
					return Result;
				}
				
				THIS.Do.M_Move_caret_to_view();
				return Result;
			}
			catch (System.OutOfMemoryException LV_ex)
			{
				// The error is reported first. It is rethrown when Recursion_counter shows an
				// enclosing counted call; otherwise the outermost level returns 0.
				AL4.AL4_system.Any_exception(LV_ex);
				if (AL4.AL4_system.Recursion_counter > ((int)(1)))
				{
					throw;
				}
				
				return (byte)(0);
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				LV_key.Ref_dec_hard();
			}
		}
		
		/// <summary>
		/// Requests a function-parameter hint after a key is released, at most once per tab, line
		/// and column position.
		/// </summary>
		public override byte M_key_up()
		{
			// This check runs before the try block. If it throws, the counter is not incremented
			// and the finally block does not decrement it.
			if (((int)(AL4.AL4_system.Recursion_counter)) > ((int)(AL4.AL4_system.Max_recursion_deep)))
			{
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			
			AL4.Ref_obj LV_tmp_Source = (C_Ide_source.NoneObj_C_Ide_source.hard_link);
			string LV_row_text = "";
			AL4.Ref_obj LV_new_descr = (C_Ide_al4.St_description_pos.New());
			byte Result = (byte)(0);
			THIS.hard_link.Count += 2;
			
			try
			{
				AL4.AL4_object.Object_assign_hard(ref LV_tmp_Source, (THIS.Do.M_Current_source().Obj));
				// When F_Hints_key is off, nothing is done and the method returns 0.
				if ((((C_Ide_al4)THIS.hard_link.Obj).F_Hints_key == false))
				{
					return Result;
				}
				
				if ((!("".Equals(((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Char)))))
				{
					// After a typed character, the text from the caret column onward is trimmed.
					// Any non-blank text left means the caret is not at the end of the code, and
					// no hint is requested.
					LV_row_text = C_String_functions.M_Trim((AL4.AL4_system.Substring((((C_Ide_source)LV_tmp_Source.Obj).F_Text.get_str(((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos)),((C_Ide_source)LV_tmp_Source.Obj).F_X_pos,(((((C_Ide_source)LV_tmp_Source.Obj).F_Text.get_str(((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos)).Length - 1)))));
					if ((!("".Equals(LV_row_text))))
					{
						return Result;
					}
					
				}
				
				AL4.AL4_object.Object_assign_hard(ref LV_new_descr, (C_Ide_al4.St_description_pos.New()).Obj);
				((C_Ide_al4.St_description_pos)(LV_new_descr.Obj.write)).f_Tab = ((( C_Paint_tabs)(((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj)).F_Current);
				((C_Ide_al4.St_description_pos)(LV_new_descr.Obj.write)).f_Line = ((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos;
				((C_Ide_al4.St_description_pos)(LV_new_descr.Obj.write)).f_Pos = ((C_Ide_source)LV_tmp_Source.Obj).F_X_pos;
				// A hint is requested only if tab, line or column differs from F_last_descr.
				// Repeated key-ups at the same spot therefore call
				// M_provide_function_parameters_hint once.
				if ((((C_Ide_al4.St_description_pos)(((C_Ide_al4)THIS.hard_link.Obj).F_last_descr.Obj)).f_Tab != ((C_Ide_al4.St_description_pos)(LV_new_descr.Obj)).f_Tab) || (((C_Ide_al4.St_description_pos)(((C_Ide_al4)THIS.hard_link.Obj).F_last_descr.Obj)).f_Line != ((C_Ide_al4.St_description_pos)(LV_new_descr.Obj)).f_Line) || (((C_Ide_al4.St_description_pos)(((C_Ide_al4)THIS.hard_link.Obj).F_last_descr.Obj)).f_Pos != ((C_Ide_al4.St_description_pos)(LV_new_descr.Obj)).f_Pos))
				{
					THIS.Do.M_provide_function_parameters_hint();
					// Stores a Clone of the new position, not the local that the finally block
					// releases.
					AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_last_descr, (((AL4.Structure_any)((C_Ide_al4.St_description_pos)LV_new_descr.Obj)).Clone()).Obj);
				}
				
				return Result;
			}
			catch (AL4.TooDeepRecursionException LV_ex)
			{
				AL4.AL4_system.Any_exception(LV_ex);
				// The decrement in finally has not run yet at this point. A counter above 1
				// therefore means an outer counted call exists and should receive the exception.
				if (AL4.AL4_system.Recursion_counter > ((int)(1)))
				{
					throw;
				}
				return (byte)(0);
				
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				AL4.AL4_system.Recursion_counter--;
				LV_tmp_Source.Ref_dec_hard();
				LV_new_descr.Ref_dec_hard();
			}
		}
		
		/// <summary>
		/// Returns 1 when M_do_key_down reports the key as unhandled, otherwise 0. Ctrl+F and
		/// Ctrl+R return early and skip the undo, line-count and position updates at the end.
		/// </summary>
		public virtual byte M_execute_key_down()
		{
			AL4.Ref_obj LV_tmp_Source = (C_Ide_source.NoneObj_C_Ide_source.hard_link);
			int LV_was_cnt = (int)(0);
			int LV_was_y_pos = (int)(0);
			string LV_was_str = "";
			bool LV_was_copybr = (bool)(false);
			int LV_was_undo_deep = (int)(0);
			byte Result = (byte)(0);
			THIS.hard_link.Count += 2;
			
			try
			{
				Result = (byte)(0);
				((C_Ide_al4)THIS.hard_link.Obj.write).F_keep_suggestion = false;
				AL4.AL4_object.Object_assign_hard(ref LV_tmp_Source, (THIS.Do.M_Current_source().Obj));
				// When the caret enters a different line, that line's text is saved once in
				// F_Was_line and F_E_line marks which line it belongs to.
				if (((((C_Ide_source)LV_tmp_Source.Obj).F_E_line != ((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos)))
				{
					((C_Ide_source)LV_tmp_Source.Obj.write).F_E_line = ((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos;
					((C_Ide_source)LV_tmp_Source.Obj.write).F_Was_line = ((((C_Ide_source)LV_tmp_Source.Obj).F_Text.get_str(((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos)));
				}
				
				((C_Ide_source)LV_tmp_Source.Obj.write).F_Last_Y_pos_caret = -1;
				LV_was_cnt = (int)((((C_Ide_source)LV_tmp_Source.Obj).F_Text.Count));
				LV_was_y_pos = (int)((((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos));
				// The line count, caret line and line text are captured before the key runs.
				// Markups are then removed from the caret line and the lines directly above and
				// below it.
				LV_was_str = ((((C_Ide_source)LV_tmp_Source.Obj).F_Text.get_str(LV_was_y_pos)));
				((C_Ide_source)LV_tmp_Source.Obj).Do.M_Remove_markups(LV_was_y_pos);
				((C_Ide_source)LV_tmp_Source.Obj).Do.M_Remove_markups(((int)(LV_was_y_pos - 1)));
				((C_Ide_source)LV_tmp_Source.Obj).Do.M_Remove_markups(((int)(LV_was_y_pos + 1)));
				// This is true only when bracket highlighting is on and one of "([{}])" sits at
				// the caret column or beside it, checked before the key changes the text.
				LV_was_copybr = (bool)((((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_brackets) && ((("([{}])").Contains(AL4.AL4_system.Single_symbol(LV_was_str,((C_Ide_source)LV_tmp_Source.Obj).F_X_pos))) || (("([{}])").Contains(AL4.AL4_system.Single_symbol(LV_was_str,((int)(((C_Ide_source)LV_tmp_Source.Obj).F_X_pos + 1))))) || (("([{}])").Contains(AL4.AL4_system.Single_symbol(LV_was_str,((int)(((C_Ide_source)LV_tmp_Source.Obj).F_X_pos - 1)))))));
				// The find and replace shortcuts apply only with Ctrl alone, without Alt or Shift.
				if (((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Ctrl) && !((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Alt) && !((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Shift))
				{
					switch (((( C_Form.St_key_info)(((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj)).f_Char))
					{
						case "F":
						{
							THIS.Do.M_find_text();
							return Result;
						}
						case "R":
						{
							THIS.Do.M_show_replace_dialog();
							return Result;
						}
					}
				}
				
				// The undo depth is kept so the code can later tell whether the key handler pushed
				// its own undo entry.
				LV_was_undo_deep = (int)((((C_Undo_stack)((C_Ide_source)LV_tmp_Source.Obj).F_Undo_stack.Obj).Do.M_Deep()));
				if ((THIS.Do.M_do_key_down()))
				{
					if ((((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_brackets) && (((C_Screen)((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Active_form().Obj == THIS.hard_link.Obj))
					{
						LV_was_str = ((((C_Ide_source)LV_tmp_Source.Obj).F_Text.get_str(((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos)));
						// The editor is fully repainted if a bracket was near the caret before the
						// key or is at the caret, or just left of it, afterwards. This is done
						// only while this form is the screen's active form.
						if ((LV_was_copybr) || (("([{}])").Contains(AL4.AL4_system.Single_symbol(LV_was_str,((C_Ide_source)LV_tmp_Source.Obj).F_X_pos))) || (("([{}])").Contains(AL4.AL4_system.Single_symbol(LV_was_str,((int)(((C_Ide_source)LV_tmp_Source.Obj).F_X_pos - 1))))))
						{
							((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
						}
						
					}
					
					THIS.Do.M_Move_caret_to_view();
				}
				else
				{
					Result = (byte)(1);
				}
				
				// Handlers can set F_keep_suggestion to keep the word list. Otherwise the list is
				// cleared and paste-select mode ends.
				if ((((C_Ide_al4)THIS.hard_link.Obj).F_keep_suggestion == false))
				{
					((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Clear();
					((C_Ide_al4)THIS.hard_link.Obj.write).F_In_paste_select = false;
				}
				
				// An undo entry is added only for an in-place edit on the same source and line,
				// with unchanged undo depth. For example, typing x into the line "ab" to make
				// "axb" records M_Change with that line, the new column and "ab".
				if ((LV_tmp_Source.Obj == THIS.Do.M_Current_source().Obj) && (LV_was_y_pos == ((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos) && (!(((C_Ide_source)LV_tmp_Source.Obj).F_Text.get_str(LV_was_y_pos).Equals(LV_was_str))) && (LV_was_undo_deep == ((C_Undo_stack)((C_Ide_source)LV_tmp_Source.Obj).F_Undo_stack.Obj).Do.M_Deep()))
				{
					((C_Undo_stack)((C_Ide_source)LV_tmp_Source.Obj).Do.M_Undo().Obj).Do.M_Change(LV_was_y_pos, ((C_Ide_source)LV_tmp_Source.Obj).F_X_pos, LV_was_str);
				}
				
				THIS.Do.M_check_lines_count_changed(LV_tmp_Source, LV_was_cnt);
				THIS.Do.M_Update_position_info();
				THIS.Do.M_Any_change();
				return Result;
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				LV_tmp_Source.Ref_dec_hard();
			}
		}
		
		/// <summary>
		/// X_Was is the line count read before the key was handled.
		/// </summary>
		public virtual void M_check_lines_count_changed(AL4.Ref_obj X_Source, int X_Was)
		{
			AL4.Ref_obj LV_tmp_Source = (C_Ide_source.NoneObj_C_Ide_source.hard_link);
			
			try
			{
				// The line count is updated only when X_Source is still the current source. The
				// painter is given the new count plus one.
				if (((X_Source.Obj == THIS.Do.M_Current_source().Obj) && ((((C_Ide_source)X_Source.Obj).F_Text.Count != X_Was))))
				{
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count((((C_Ide_source)X_Source.Obj).F_Text.Count + 1));
				}
				
				// The current source is read again here and may differ from X_Source. The rest of
				// the method works on this fresh source.
				AL4.AL4_object.Object_assign_hard(ref LV_tmp_Source, (THIS.Do.M_Current_source().Obj));
				// Both before and after the caret is scrolled into view, the painter's current
				// line is set to Y_pos, so it ends on the source line whatever the scrolling does.
				if (((((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Current_line() != ((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos)))
				{
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos);
					THIS.Do.M_Move_caret_to_view();
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(((C_Ide_source)LV_tmp_Source.Obj).F_Y_pos);
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
				}
				
				((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Set_highlight(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current,((C_Ide_source)LV_tmp_Source.Obj).Do.M_Is_changed());
			}
			finally
			{
				LV_tmp_Source.Ref_dec_hard();
			}
		}
	}
}
