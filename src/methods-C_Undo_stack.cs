/*
 * Keeps an undo history for an IDE source as a stack of St_change records and replays that history
 * backwards. M_Change, M_Insert and M_Delete each push a record with operation code 0, 1 or 2, the
 * line, the caret position and the source's current selection, then update bookmarks or per-line
 * state in the source. M_Group brackets a run of edits with code 3 (group start) and code 4 (group
 * end) markers. M_Undo pops the top record, applies its inverse to the source and pushes that
 * inverse onto the stack passed in as X_Alt. The stack and its source are reached through the
 * wrapped object's hard link, and the stack's F_group_started and F_level_undo fields carry
 * grouping state between calls.
 */
using System;

using AL4;

namespace AL4_project
{
public partial class
	Methods_C_Undo_stack : Methods_AL4_object
{ // C_Undo_stack
	// obj extract
	public new C_Undo_stack
	THIS { get { return (C_Undo_stack)This_obj; } }
	// undo stack behind the hard link
	C_Undo_stack
	STACK { get { return (C_Undo_stack)THIS.hard_link.Obj; } }
	/// <summary>
	/// Writable view of the same stack object, obtained through .write and used where stack fields
	/// are assigned or records added.
	/// </summary>
	C_Undo_stack
	STACK_write { get { return (C_Undo_stack)THIS.hard_link.Obj.write; } }
	// edited source
	C_Ide_source
	SOURCE { get { return (C_Ide_source)STACK.F_Source_.Obj; } }
	/// <summary>
	/// Writable view of the edited source, used when its text or caret fields are assigned.
	/// </summary>
	C_Ide_source
	SOURCE_write { get { return (C_Ide_source)STACK.F_Source_.Obj.write; } }
	// structure extract
	static C_Undo_stack.St_change
	Change(Ref_obj link) { return (C_Undo_stack.St_change)link.Obj; }
	/// <summary>
	/// Casts a record reference to St_change through its writable view, used for every field
	/// assignment on a record.
	/// </summary>
	static C_Undo_stack.St_change
	Change_write(Ref_obj link) { return (C_Undo_stack.St_change)link.Obj.write; }
	// constructor
	public
	Methods_C_Undo_stack
	(C_Undo_stack obj_this)
	{ // C_Undo_stack
		// Binds this method set to the undo stack object it operates on.
		This_obj = obj_this;
		return;
	} // C_Undo_stack
	// constructor
	public
	Methods_C_Undo_stack
	()
	{ // C_Undo_stack
		return;
	} // C_Undo_stack
// method
public virtual new int
M_Deep
()
{ // C_Undo_stack
	int
	RES__ = 0;
	// Depth counts every record, group markers included.
	RES__ = STACK.F_Command.Count;
	return RES__;
} // metod
// method
public virtual new void
M_Change
(int X_Line, // Input
 int X_Position, // Input
 String X_Prev) // Input
{ // C_Undo_stack
	Ref_obj
	RG_group_last_end = C_Undo_stack.St_change.New();
	// The hard link count is raised before any work, and the outer finally calls Ref_dec_hard on
	// it on every exit, including the early merge return.
	THIS.hard_link.Count += 2;
	try {
		try {
			if (STACK.F_Command.Count > 0
			&& Change(STACK.F_Command.get_obj(STACK.F_Command.Count - 1)).f_Operation == 0 // change
			&& Change(STACK.F_Command.get_obj(STACK.F_Command.Count - 1)).f_Line == X_Line
			&& C_Undo_stack.M_abs(Change(STACK.F_Command.get_obj(STACK.F_Command.Count - 1)).f_Position - X_Position) <= 1
			&& SOURCE.F_Undo_position != STACK.F_Command.Count)
			{ // then
				// Only the position moves, and f_Text_prev keeps the text from before the first
				// merged edit, so one undo reverts the whole run.
				Change_write(STACK.F_Command.get_obj(STACK.F_Command.Count - 1)).f_Position = X_Position;
				//{Длину не просто увеличить, так как могут быть ситуации с заменой}
				return;
			}
			// The placeholder created above is replaced by a fresh record before any field is
			// filled.
			AL4_object.Object_assign_hard(ref RG_group_last_end, C_Undo_stack.St_change.New().Obj);
			Change_write(RG_group_last_end).f_Line = X_Line;
			Change_write(RG_group_last_end).f_Position = X_Position;
			Change_write(RG_group_last_end).f_Operation = 0; // change
			// The selection snapshot is copied back into the source by M_Undo when this record is
			// undone.
			Change_write(RG_group_last_end).f_Y_start = SOURCE.F_Y_start;
			Change_write(RG_group_last_end).f_Y_end = SOURCE.F_Y_end;
			Change_write(RG_group_last_end).f_X_start = SOURCE.F_X_start;
			Change_write(RG_group_last_end).f_X_end = SOURCE.F_X_end;
			Change_write(RG_group_last_end).f_Text_prev = X_Prev;
			STACK_write.F_Command.Add(RG_group_last_end);
			// Per-line state for the edited line is reset, and markups on it are removed.
			SOURCE.Do.M_Reset_long_comments(X_Line);
			SOURCE.Do.M_Remove_markups(X_Line);
		} catch (OutOfMemoryException RG_exception) {
			// Out-of-memory is reported and swallowed at the outermost level, and rethrown when
			// Recursion_counter shows a nested call.
			AL4_system.Any_exception(RG_exception);
			if (AL4_system.Recursion_counter > 1) { throw; }
			return; // return
		}
	} finally {
		THIS.hard_link.Ref_dec_hard();
		RG_group_last_end.Ref_dec_hard();
	}
} // metod
// method
public virtual new void
M_Insert
(int X_Line, // Input
 int X_Position) // Input
{ // C_Undo_stack
	Ref_obj
	RG_group_last_end = C_Undo_stack.St_change.New();
	THIS.hard_link.Count += 2;
	try {
		try {
			AL4_object.Object_assign_hard(ref RG_group_last_end, C_Undo_stack.St_change.New().Obj);
			Change_write(RG_group_last_end).f_Line = X_Line;
			Change_write(RG_group_last_end).f_Position = X_Position;
			// No f_Text_prev is stored, because M_Undo reads the line's current text before
			// deleting it.
			Change_write(RG_group_last_end).f_Operation = 1; // insert
			Change_write(RG_group_last_end).f_Y_start = SOURCE.F_Y_start;
			Change_write(RG_group_last_end).f_Y_end = SOURCE.F_Y_end;
			Change_write(RG_group_last_end).f_X_start = SOURCE.F_X_start;
			Change_write(RG_group_last_end).f_X_end = SOURCE.F_X_end;
			STACK_write.F_Command.Add(RG_group_last_end);
			// Bookmarks from X_Line on shift by one line to follow the inserted line.
			SOURCE.Do.M_Fix_bookmark(X_Line, 1);
			SOURCE.Do.M_Reset_long_comments(X_Line);
		} catch (OutOfMemoryException RG_exception) {
			AL4_system.Any_exception(RG_exception);
			if (AL4_system.Recursion_counter > 1) { throw; }
			return; // return
		}
	} finally {
		THIS.hard_link.Ref_dec_hard();
		RG_group_last_end.Ref_dec_hard();
	}
} // metod
// method
public virtual new void
M_Delete
(int X_Line, // Input
 int X_Position, // Input
 String X_Prev) // Input
{ // C_Undo_stack
	Ref_obj
	RG_group_last_end = C_Undo_stack.St_change.New();
	THIS.hard_link.Count += 2;
	try {
		try {
			AL4_object.Object_assign_hard(ref RG_group_last_end, C_Undo_stack.St_change.New().Obj);
			Change_write(RG_group_last_end).f_Line = X_Line;
			Change_write(RG_group_last_end).f_Position = X_Position;
			Change_write(RG_group_last_end).f_Operation = 2; // delete
			Change_write(RG_group_last_end).f_Y_start = SOURCE.F_Y_start;
			Change_write(RG_group_last_end).f_Y_end = SOURCE.F_Y_end;
			Change_write(RG_group_last_end).f_X_start = SOURCE.F_X_start;
			Change_write(RG_group_last_end).f_X_end = SOURCE.F_X_end;
			// The deleted line's text is kept so that M_Undo can insert it again.
			Change_write(RG_group_last_end).f_Text_prev = X_Prev;
			STACK_write.F_Command.Add(RG_group_last_end);
			// Bookmarks shift back by one line because a line was removed.
			SOURCE.Do.M_Fix_bookmark(X_Line, -1);
			SOURCE.Do.M_Reset_long_comments(X_Line);
		} catch (OutOfMemoryException RG_exception) {
			AL4_system.Any_exception(RG_exception);
			if (AL4_system.Recursion_counter > 1) { throw; }
			return; // return
		}
	} finally {
		THIS.hard_link.Ref_dec_hard();
		RG_group_last_end.Ref_dec_hard();
	}
} // metod
// method
public virtual new void
M_Group
(bool X_Start) // Input
{ // C_Undo_stack
	byte
	RG_operation = 0;
	Ref_obj
	RG_group_op = C_Undo_stack.St_change.New();
	try {
		try {
			// A marker is not pushed when the top record is already the same kind of marker.
			if ((THIS.Do.M_last_group_operation_is_start() && X_Start) || (
			THIS.Do.M_last_group_operation_is_end() && (!X_Start)))
			{ // then
				return; // return
			}
			// The marker is also skipped when F_group_started already matches the request, so two
			// starts in a row push only one code 3 record.
			if ((X_Start && STACK.F_group_started) || (
			(!X_Start) && (!STACK.F_group_started)))
			{ // then
				return; // return
			}
			if (X_Start)
			{ // then
				RG_operation = 3; // group start
				STACK_write.F_group_started = true;
			} else { // else
				RG_operation = 4; // group end
				STACK_write.F_group_started = false;
			} // end if
			AL4_object.Object_assign_hard(ref RG_group_op, C_Undo_stack.St_change.New().Obj);
			Change_write(RG_group_op).f_Operation = RG_operation;
			// Markers store the source's caret rather than a line argument.
			Change_write(RG_group_op).f_Line = SOURCE.F_Y_pos;
			Change_write(RG_group_op).f_Position = SOURCE.F_X_pos;
			Change_write(RG_group_op).f_Y_start = SOURCE.F_Y_start;
			Change_write(RG_group_op).f_Y_end = SOURCE.F_Y_end;
			Change_write(RG_group_op).f_X_start = SOURCE.F_X_start;
			Change_write(RG_group_op).f_X_end = SOURCE.F_X_end;
			STACK_write.F_Command.Add(RG_group_op);
		} catch (OutOfMemoryException RG_exception) {
			AL4_system.Any_exception(RG_exception);
			if (AL4_system.Recursion_counter > 1) { throw; }
			return; // return
		}
	} finally {
		RG_group_op.Ref_dec_hard();
	}
} // metod
// method
public virtual new bool
M_last_group_operation_is_start
()
{ // C_Undo_stack
	int
	RG_i = 0;
	bool
	RES__ = false;
	int
	range_from = STACK.F_Command.Count - 1;
	int
	range__0 = STACK.F_Command.Count - 1;
	range__0--;
	for (RG_i = range_from; RG_i > range__0; RG_i--) {
		// опрос ресурса превышения времени или ручного останова программы
		if ((AL4_system.global_activity_counter -= 1) < 0) AL4_system.check_long_operation();
		if (Change(STACK.F_Command.get_obj(RG_i)).f_Operation == 3) // group start
		{ // then
			RES__ = true;
			return RES__; // return
		}
		if (Change(STACK.F_Command.get_obj(RG_i)).f_Operation == 4) // group end
		{ // then
			// A group end on top means the last marker is not a start.
			return RES__; // return
		} // end if
	}
	return RES__; // result
} // metod
// method
public virtual new bool
M_last_group_operation_is_end
()
{ // C_Undo_stack
	int
	RG_i = 0;
	bool
	RES__ = false;
	int
	range_from = STACK.F_Command.Count - 1;
	// Same single-iteration bound as M_last_group_operation_is_start: only the top record is
	// inspected.
	int
	range__0 = STACK.F_Command.Count - 1;
	range__0--;
	for (RG_i = range_from; RG_i > range__0; RG_i--) {
		// опрос ресурса превышения времени или ручного останова программы
		if ((AL4_system.global_activity_counter -= 1) < 0) AL4_system.check_long_operation();
		if (Change(STACK.F_Command.get_obj(RG_i)).f_Operation == 4) // group end
		{ // then
			RES__ = true;
			return RES__; // return
		}
		if (Change(STACK.F_Command.get_obj(RG_i)).f_Operation == 3) // group start
		{ // then
			// A group start on top means the last marker is not an end.
			return RES__; // return
		} // end if
	}
	return RES__; // result
} // metod
// method
public virtual new void
M_Remove
()
{ // C_Undo_stack
	int
	RG_i = 0;
	THIS.hard_link.Count += 2;
	try {
		RG_i = STACK.F_Command.Count;
		// An empty stack is left unchanged.
		if (RG_i == 0)
		{ // then
			return; // return
		}
		// Drops only the top record.
		STACK.F_Command.Delete(RG_i - 1);
	} finally {
		THIS.hard_link.Ref_dec_hard();
	}
} // metod
// method
public virtual new void
M_Clear
()
{ // C_Undo_stack
	// Removes all records, markers included, without touching the source.
	STACK.F_Command.Clear();
} // metod
// method
public virtual new void
M_Undo
(Ref_obj X_Alt) // Input&output
{ // C_Undo_stack
	// The depth check runs before the counter is raised, and the finally block lowers the counter
	// again once the try is entered.
	if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
		throw new TooDeepRecursionException(); }
	AL4_system.Recursion_counter++;
	Ref_obj
	RG_last_end = C_Undo_stack.St_change.New();
	Ref_obj
	RG_l_undo_change = C_Undo_stack.St_change.New();
	Ref_obj
	RG_l_undo_insert = C_Undo_stack.St_change.New();
	Ref_obj
	RG_l_undo_delete = C_Undo_stack.St_change.New();
	Ref_obj
	RG_l_undo_end = C_Undo_stack.St_change.New();
	int
	RG_i = 0;
	int
	RG_j = 0;
	byte
	RG_operation = 0;
	THIS.hard_link.Count += 2;
	try {
		try {
			if (STACK.F_Command.Count == 0)
			{ // then
				return; // return
			}
			// The top record is cloned so its fields stay readable after M_Remove drops it from
			// the stack.
			AL4_object.Object_assign_hard(ref RG_last_end, // undo_command.last
			((Structure_any)STACK.F_Command.get_obj(STACK.F_Command.Count - 1).Obj).Clone().Obj);
			switch (Change(RG_last_end).f_Operation) {
			case 0: // change
				// Операция для отмены изменения строки
				AL4_object.Object_assign_hard(ref RG_l_undo_change, C_Undo_stack.St_change.New().Obj);
				Change_write(RG_l_undo_change).f_Operation = 0;
				Change_write(RG_l_undo_change).f_Line = Change(RG_last_end).f_Line; // Номер отменяемой строки - такой же
				Change_write(RG_l_undo_change).f_Position = Change(RG_last_end).f_Position; // Позиция каретки при отмене - такая же
				Change_write(RG_l_undo_change).f_Y_start = SOURCE.F_Y_start;
				Change_write(RG_l_undo_change).f_Y_end = SOURCE.F_Y_end;
				Change_write(RG_l_undo_change).f_X_start = SOURCE.F_X_start;
				Change_write(RG_l_undo_change).f_X_end = SOURCE.F_X_end;
				// The inverse record captures the line's current text before it is overwritten
				// with the stored text.
				Change_write(RG_l_undo_change).f_Text_prev = SOURCE.F_Text.get_str(Change(RG_last_end).f_Line);
				((C_Undo_stack)X_Alt.Obj.write).F_Command.Add(RG_l_undo_change);
				SOURCE_write.F_Text.set_str(Change(RG_last_end).f_Line, Change(RG_last_end).f_Text_prev);
				break;
			case 1: // insert
				// Операция для отмены вставки строки
				AL4_object.Object_assign_hard(ref RG_l_undo_insert, C_Undo_stack.St_change.New().Obj);
				// An insert is undone by deleting the line, so the inverse recorded on X_Alt is a
				// delete carrying the line's text.
				Change_write(RG_l_undo_insert).f_Operation = 2; // delete
				Change_write(RG_l_undo_insert).f_Line = Change(RG_last_end).f_Line;
				Change_write(RG_l_undo_insert).f_Position = Change(RG_last_end).f_Position;
				Change_write(RG_l_undo_insert).f_Y_start = SOURCE.F_Y_start;
				Change_write(RG_l_undo_insert).f_Y_end = SOURCE.F_Y_end;
				Change_write(RG_l_undo_insert).f_X_start = SOURCE.F_X_start;
				Change_write(RG_l_undo_insert).f_X_end = SOURCE.F_X_end;
				Change_write(RG_l_undo_insert).f_Text_prev = SOURCE.F_Text.get_str(Change(RG_last_end).f_Line);
				((C_Undo_stack)X_Alt.Obj.write).F_Command.Add(RG_l_undo_insert);
				SOURCE.F_Text.Delete(Change(RG_last_end).f_Line);
				SOURCE.Do.M_Fix_bookmark(Change(RG_last_end).f_Line, -1);
				break;
			case 2: // delete
				// Операция для отмены удаления строки
				AL4_object.Object_assign_hard(ref RG_l_undo_delete, C_Undo_stack.St_change.New().Obj);
				// A delete is undone by reinserting the stored text, so the inverse recorded on
				// X_Alt is an insert.
				Change_write(RG_l_undo_delete).f_Operation = 1; // insert
				Change_write(RG_l_undo_delete).f_Line = Change(RG_last_end).f_Line; // Номер возвращаемой строки - такой же
				Change_write(RG_l_undo_delete).f_Position = Change(RG_last_end).f_Position; // Позиция каретки при отмене - такая же
				Change_write(RG_l_undo_delete).f_Y_start = SOURCE.F_Y_start;
				Change_write(RG_l_undo_delete).f_Y_end = SOURCE.F_Y_end;
				Change_write(RG_l_undo_delete).f_X_start = SOURCE.F_X_start;
				Change_write(RG_l_undo_delete).f_X_end = SOURCE.F_X_end;
				((C_Undo_stack)X_Alt.Obj.write).F_Command.Add(RG_l_undo_delete);
				SOURCE.F_Text.Insert(Change(RG_last_end).f_Line, Change(RG_last_end).f_Text_prev);
				SOURCE.Do.M_Fix_bookmark(Change(RG_last_end).f_Line, 1);
				break;
			case 3: // group start
			case 4: // group end
				// The marker is copied unchanged to X_Alt, so the group keeps its brackets there
				// in reverse order.
				AL4_object.Object_assign_hard(ref RG_l_undo_end, C_Undo_stack.St_change.New().Obj);
				Change_write(RG_l_undo_end).f_Operation = Change(RG_last_end).f_Operation;
				Change_write(RG_l_undo_end).f_Line = Change(RG_last_end).f_Line;
				Change_write(RG_l_undo_end).f_Position = Change(RG_last_end).f_Position;
				Change_write(RG_l_undo_end).f_Y_start = SOURCE.F_Y_start;
				Change_write(RG_l_undo_end).f_Y_end = SOURCE.F_Y_end;
				Change_write(RG_l_undo_end).f_X_start = SOURCE.F_X_start;
				Change_write(RG_l_undo_end).f_X_end = SOURCE.F_X_end;
				((C_Undo_stack)X_Alt.Obj.write).F_Command.Add(RG_l_undo_end);
				THIS.Do.M_Remove();
				// Inside a group unwind, a marker only moves to X_Alt and ends that nested call.
				if (STACK.F_level_undo > 0)
				{ // then
					return; // return
				}
				int
				RG_level_saved = STACK.F_level_undo;
				try {
					// At the outer level the whole group is unwound. For example, with the stack
					// [3, C1, C2, 4], the top marker 4 goes to X_Alt, then nested calls undo C2
					// and C1 and move marker 3 to X_Alt, leaving X_Alt as [4, C2', C1', 3].
					STACK_write.F_level_undo = STACK.F_level_undo + 1;
					RG_i = 0;
					int
					range_from = STACK.F_Command.Count - 1;
					int
					range__1 = RG_i;
					range__1--;
					for (RG_j = range_from; RG_j > range__1; RG_j--) {
						// опрос ресурса превышения времени или ручного останова программы
						if ((AL4_system.global_activity_counter -= 1) < 0) AL4_system.check_long_operation();
						// Each nested call removes the top record, so RG_j always indexes the
						// current top and its code is read before the call removes it.
						RG_operation = Change(STACK.F_Command.get_obj(RG_j)).f_Operation;
						THIS.Do.M_Undo(X_Alt);
						// Reaching the other group marker ends the unwind.
						if (AL4_system.ArrayContains(new byte[] { 4, 3 }, RG_operation))
						{ // then
							break; // break
						} // end if
					}
				} finally {
					// The saved level is restored even if a nested undo throws.
					STACK_write.F_level_undo = RG_level_saved;
				}
				return; // return
			} // endswitch
			// Only change, insert and delete records restore the caret and the selection stored
			// when they were recorded.
			SOURCE_write.F_Y_pos = Change(RG_last_end).f_Line;
			SOURCE_write.F_X_pos = Change(RG_last_end).f_Position;
			SOURCE_write.F_Y_start = Change(RG_last_end).f_Y_start;
			SOURCE_write.F_Y_end = Change(RG_last_end).f_Y_end;
			SOURCE_write.F_X_start = Change(RG_last_end).f_X_start;
			SOURCE_write.F_X_end = Change(RG_last_end).f_X_end;
			// The undone record is popped only after the source has been updated from its clone.
			THIS.Do.M_Remove();
			// Per-line state is reset for the line the caret returned to.
			SOURCE.Do.M_Reset_long_comments(SOURCE.F_Y_pos);
		} catch (OutOfMemoryException RG_exception) {
			AL4_system.Any_exception(RG_exception);
			if (AL4_system.Recursion_counter > 1) { throw; }
			return; // return
		} catch (TooDeepRecursionException RG_error) {
			// Too-deep recursion is reported and swallowed at the outer level, and rethrown to
			// unwind nested calls.
			AL4_system.Any_exception(RG_error);
			if (AL4_system.Recursion_counter > 1) { throw; }
			return; // return
		}
	} finally {
		THIS.hard_link.Ref_dec_hard();
		// Уменьшение счетчика рекурсии
		AL4_system.Recursion_counter--;
		RG_last_end.Ref_dec_hard();
		RG_l_undo_change.Ref_dec_hard();
		RG_l_undo_insert.Ref_dec_hard();
		RG_l_undo_delete.Ref_dec_hard();
		RG_l_undo_end.Ref_dec_hard();
	}
} // metod
/// <summary>
/// Clears the source link with a weak assignment to the none object and drops all records before
/// base teardown.
/// </summary>
public override void DESTRUCT() { try {
	} finally {
	// обнуление объектной ссылки
	AL4_object.Object_assign_weak(ref THIS.F_Source_, C_Ide_source.NoneObj_C_Ide_source); THIS.F_Command.Clear();
	base.DESTRUCT();
	} } // destructor
} // class
} // namespace
