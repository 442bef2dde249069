/*
 * Sorts int, real and string arrays in place with an iterative quicksort that keeps pending ranges
 * as (start, count) pairs on an integer stack instead of recursing, and provides min, max, clamp
 * and index-of-min/max helpers. Each public sort pushes the whole array as one pair and calls a
 * helper until the stack is empty. Each helper call pops one pair and sorts ranges of up to three
 * elements directly. Larger ranges get a median-of-three pivot, a partition that moves the pivot
 * and its equal values between the two parts, and two new pairs pushed. One instance-based variant
 * does the same over F_levels_stack through the Do method object. The rest is runtime type info
 * and construction of regular, none and dummy instances, and init_class_C_Sorting must run before
 * the none instance is used.
 */
using AL4;

namespace AL4_project {
	public class C_Sorting: AL4_object {
			public static int First_localize_item = 0;
			/// <summary>
			/// Shared none instance built by init_class_C_Sorting. Its hard link count is set to
			/// -1, and its write reference points at DummyObj_C_Sorting.
			/// </summary>
			public static C_Sorting NoneObj_C_Sorting;
			/// <summary>
			/// Receives writes made through NoneObj_C_Sorting, because init_class_C_Sorting points
			/// the none object's write at it.
			/// </summary>
			public static C_Sorting DummyObj_C_Sorting;
			/// <summary>
			/// Pending (start, count) pairs for M_data_sort_helper, with the count on top.
			/// Do_init_fields creates it, so an object made by New_nofields leaves it null.
			/// </summary>
			public DynAInt F_levels_stack;
		/// <summary>
		/// Static array filled once by the static constructor with a single element. RTTI reports
		/// it as field index 1.
		/// </summary>
		public static FixAStr DATA;
public override int RTTI_object_type () {
	return 54;
}
/// <summary>
/// RTTI describes two fields: index 0 is F_levels_stack and index 1 is DATA. An unknown index gives
/// an empty name here and 0 from RTTI_object_info_field.
/// </summary>
public override int RTTI_object_field_count () {
	return 2;
}
public override string RTTI_object_field_name (int index) {
	switch (index) {
	case 0: return "levels_stack";
	case 1: return "DATA";
	}
	return "";
}
/// <summary>
/// For either field, What 4 returns the current element count of its array. The other What codes
/// return fixed values, and an unknown index or code falls through to 0.
/// </summary>
public override int RTTI_object_info_field (int index, int What) {
	switch (index) {
	case 0:
		switch (What) {
		case 0: return 3;
		case 1: return 1;
		case 2: return 0;
		case 3: return 0;
		case 4: return F_levels_stack.Count;
		}
		break;
	case 1:
		switch (What) {
		case 0: return 5;
		case 1: return 1;
		case 2: return 1;
		case 3: return 1;
		case 4: return DATA.Count;
		}
		break;
	}
	return 0;
}
/// <summary>
/// Both fields read back as an empty string here. Every setter below returns false for each index
/// without touching a field, so nothing can be changed through these calls.
/// </summary>
public override string RTTI_object_get_string (int index, int Index_in_array) {
	switch (index) {
	case 0:
		return "";
	case 1:
		return "";
	}
	return "";
}
public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array) {
	switch (index) {
	case 0:
		return false;
	case 1:
		return false;
	}
	return false;
}
public override bool RTTI_object_set_int (int index, int Value, int Index_in_array) {
	switch (index) {
	case 0:
		return false;
	case 1:
		return false;
	}
	return false;
}
public override bool RTTI_object_set_real (int index, double Value, int Index_in_array) {
	switch (index) {
	case 0:
		return false;
	case 1:
		return false;
	}
	return false;
}
public override bool RTTI_object_set_string (int index, string Value, int Index_in_array) {
	switch (index) {
	case 0:
		return false;
	case 1:
		return false;
	}
	return false;
}
				/// <summary>
				/// Typed view of the inherited write reference. New aims it at the object itself,
				/// while init_class_C_Sorting aims the none object's write at the dummy instance.
				/// </summary>
				public C_Sorting @Write
				{
					get { return (C_Sorting)(((AL4_object)this).write); }
					set { ((AL4_object)this).write = value; }
				}
			/// <summary>
			/// Builds a full instance: the hard link is made with 0 and the weak link with 1, write
			/// points at the object itself, and then the field array is created. The caller gets
			/// the hard link, not the object.
			/// </summary>
			public static Ref_obj New () {
				C_Sorting result_R = new C_Sorting();
				result_R.hard_link = new Ref_obj(result_R, 0);
				result_R.weak_link = new Ref_obj(result_R, 1);
				result_R.Write = result_R;
				Do_init_fields(result_R);
				return result_R.hard_link;
			}
			public static void Do_init_fields (C_Sorting Result) {
				Result.F_levels_stack = new DynAInt();
			}
			/// <summary>
			/// Like New, but the hard link is made with 2 and Do_init_fields is skipped, so
			/// F_levels_stack stays null. The none and dummy instances are built this way.
			/// </summary>
			public static Ref_obj New_nofields () {
				C_Sorting result_R = new C_Sorting();
				result_R.hard_link = new Ref_obj(result_R, 2);
				result_R.weak_link = new Ref_obj(result_R, 1);
				result_R.Write = result_R;
				return result_R.hard_link;
			}
			/// <summary>
			/// Creates a full instance through New and registers it as owned by owner before
			/// returning its hard link.
			/// </summary>
			public static Ref_obj New_owned (Ref_obj owner) {
				Ref_obj result_R = New();
				result_R.Obj.Owned_by(owner);
				return result_R;
			}
			/// <summary>
			/// Runs once before the class is first used and fills DATA.
			/// </summary>
			static C_Sorting() {
				string[] DATA_value = { "" };
				DATA = new FixAStr(DATA_value);
			}
			/// <summary>
			/// Must run before NONE_obj_instance or either static instance is used, because both
			/// are null until then. Both instances get a Noneclass_C_Sorting as DO, replacing the
			/// Methods_C_Sorting set by the constructor.
			/// </summary>
			public static void init_class_C_Sorting () {
				NoneObj_C_Sorting = (C_Sorting)New_nofields().Obj;
				NoneObj_C_Sorting.hard_link.Count = -1;
				NoneObj_C_Sorting.Is_NONE_object = true;
				DummyObj_C_Sorting = (C_Sorting)New_nofields().Obj;
				NoneObj_C_Sorting.write = DummyObj_C_Sorting;
				NoneObj_C_Sorting.DO = new Noneclass_C_Sorting(NoneObj_C_Sorting);
				DummyObj_C_Sorting.DO = new Noneclass_C_Sorting(DummyObj_C_Sorting);
			}
			public override AL4_object NONE_base_obj()
			{
				return null;
			}
			/// <summary>
			/// Returns the none instance's hard link. This throws a NullReferenceException if
			/// init_class_C_Sorting has not run yet.
			/// </summary>
			public override Ref_obj NONE_obj_instance()
			{
				return NoneObj_C_Sorting.hard_link;
			}
		/// <summary>
		/// Typed access to the method object that the constructor stores in DO. M_data_sort_helper
		/// reaches M_data_compare and M_data_swap through it.
		/// </summary>
		public Methods_C_Sorting Do
		{
			get { return (Methods_C_Sorting)DO; }
		}
/// <summary>
/// Every construction path attaches a fresh Methods_C_Sorting here.
/// </summary>
public C_Sorting ()
{
	this.DO = new Methods_C_Sorting(this);
}
				/// <summary>
				/// Handles one pending range of the object's own data. It pops the count from the
				/// top of F_levels_stack and the start from below it, so the stack must hold at
				/// least two values. A positive M_data_compare result is treated as "first index
				/// belongs after the second", and M_data_swap does the moves. Unlike the typed
				/// helpers, it always pushes the low part last, so the low part is taken next.
				/// </summary>
				public static void M_data_sort_helper(Ref_obj X_Obj)
				{
					int X_Count = 0;
					int X_Start = 0;
					int Hi = 0;
					int Lo = 0;
					int Temp = 0;
					int Save_left = 0;
					int K = 0;
					int Max_index = 0;
					int L = 0;
					int R = 0;
					int Save_R = 0;
					
					try {
					// The count is read first because it sits on top; both values are then
					// deleted, top first.
					X_Count = ((C_Sorting)X_Obj.Obj).F_levels_stack.get_int(((C_Sorting)X_Obj.Obj).F_levels_stack.Count - 1);
					X_Start = ((C_Sorting)X_Obj.Obj).F_levels_stack.get_int(((C_Sorting)X_Obj.Obj).F_levels_stack.Count - 1 - 1);
					((C_Sorting)X_Obj.Obj).F_levels_stack.Delete(((C_Sorting)X_Obj.Obj).F_levels_stack.Count - 1);
					((C_Sorting)X_Obj.Obj).F_levels_stack.Delete(((C_Sorting)X_Obj.Obj).F_levels_stack.Count - 1);
					// A two-element range needs one compare and at most one swap. Ranges of zero,
					// one or two elements finish here and push nothing.
					if (X_Count == 2 && ((C_Sorting)X_Obj.Obj).Do.M_data_compare(X_Start, X_Start + 1) > 0) { ((C_Sorting)X_Obj.Obj).Do.M_data_swap(X_Start, X_Start + 1); };
					if (X_Count <= 2) {
						{ return; }
					}
					// Hi is the last index and Lo the middle one. For start 10 and
					// count 7 they are 16 and 13.
					Hi = X_Count - 1 + X_Start;
					Lo = X_Start + AL4_system.Safe_div_int(X_Count,2);
					// Median-of-three: after these swaps the median of the first, middle and last
					// elements sits at X_Start as the pivot, the smallest at Lo and the largest at
					// Hi.
					if (((C_Sorting)X_Obj.Obj).Do.M_data_compare(Lo, Hi) > 0) { ((C_Sorting)X_Obj.Obj).Do.M_data_swap(Lo, Hi); };
					Temp = ((C_Sorting)X_Obj.Obj).Do.M_data_compare(Lo, X_Start);
					if (Temp > 0) {
						((C_Sorting)X_Obj.Obj).Do.M_data_swap(Lo, X_Start);
					}
					else {
						Temp = ((C_Sorting)X_Obj.Obj).Do.M_data_compare(X_Start, Hi);
						if (Temp > 0) { ((C_Sorting)X_Obj.Obj).Do.M_data_swap(X_Start, Hi); };
					}
					// With three elements, X_Start, Lo and Hi are adjacent and hold median,
					// smallest and largest, so swapping X_Start with Lo finishes the sort.
					if (X_Count == 3) {
						((C_Sorting)X_Obj.Obj).Do.M_data_swap(X_Start, Lo);
						{ return; }
					}
					// Elements equal to the pivot are gathered just after it, from X_Start + 1 up
					// to Save_left - 1. Lo scans upward and Hi scans downward.
					Save_left = X_Start + 1;
					Lo = Save_left;
					// The bound only caps the loop; it really ends once Lo meets Hi. Each pass
					// moves Lo past elements not after the pivot, moves Hi down past elements not
					// before it, and swaps one misplaced pair.
					for (K = 0; K < (2147483646 + 1); K = K + 1) {
					// Each iteration here and in the loops below spends one unit of the shared
					// activity counter and calls check_long_operation once it drops below zero.
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						Temp = ((C_Sorting)X_Obj.Obj).Do.M_data_compare(Lo, X_Start);
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							// The scan stops at the first element that sorts after the pivot. An
							// element equal to the pivot is swapped to Save_left, so the equal
							// block grows right behind the pivot.
							if (Temp > 0) { break; } if (Temp == 0) {
								((C_Sorting)X_Obj.Obj).Do.M_data_swap(Lo, Save_left);
								Save_left = Save_left + 1;
							}
							if (Lo >= Hi) { break; }
							Lo = Lo + 1;
							Temp = ((C_Sorting)X_Obj.Obj).Do.M_data_compare(Lo, X_Start);
						}
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Lo >= Hi) { break; }
							// A positive Temp means the element at Hi belongs before the pivot, so
							// it trades places with the one at Lo. Otherwise Hi just moves down,
							// which leaves elements equal to the pivot that are met from this side
							// in the high part.
							Temp = ((C_Sorting)X_Obj.Obj).Do.M_data_compare(X_Start, Hi);
							if (Temp < 0) {
								Hi = Hi - 1;
							}
							else {
								((C_Sorting)X_Obj.Obj).Do.M_data_swap(Lo, Hi);
								if (Temp == 0) { break; } Lo = Lo + 1;
								Hi = Hi - 1;
								break;
							}
						}
						if (Lo >= Hi) { break; }
					}
					// Moves Lo past the last element that belongs to the low side.
					if (((C_Sorting)X_Obj.Obj).Do.M_data_compare(Lo, X_Start) <= 0) { Lo = Lo + 1; };
					// Swaps from both ends of the low side, moving the pivot and its equal block
					// to just before Lo and the smaller elements to the front. The swapping stops
					// when R reaches Save_left or L drops below it.
					L = Lo - 1;
					R = X_Start;
					for (K = R; K < L + 1 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (R >= Save_left || Save_left > L) { break; }
						((C_Sorting)X_Obj.Obj).Do.M_data_swap(R, L);
						R = R + 1;
						L = L - 1;
					}
					// The low part starts at X_Start and holds Save_R elements. The high part
					// starts at Lo and runs to the old last index.
					Save_R = Lo - Save_left;
					// Count of the high part: the old end minus Lo.
					X_Count = X_Count + X_Start - Lo;
					((C_Sorting)X_Obj.Obj.write).F_levels_stack.Add(Lo);
					((C_Sorting)X_Obj.Obj.write).F_levels_stack.Add(X_Count);
					((C_Sorting)X_Obj.Obj.write).F_levels_stack.Add(X_Start);
					((C_Sorting)X_Obj.Obj.write).F_levels_stack.Add(Save_R);
					}
catch (System.OutOfMemoryException E_20) {
	// Out-of-memory is reported through Any_exception and rethrown only when Recursion_counter is
	// above 1; otherwise it is swallowed and the method returns.
	AL4_system.Any_exception(E_20);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
}
				}
				/// <summary>
				/// Sorts X_A ascending in place. The whole array is pushed as (0, Count), and
				/// M_sort_helper_integer is called until the stack is empty, for at most Count + 1
				/// calls.
				/// </summary>
				public static void M_Sort_int(ArrayInt X_A)
				{
					DynAInt Stack = new DynAInt();
					int X_Depth = 0;
					
					try {
					// The start goes in before the count because every helper reads the count from
					// the top.
					Stack.Add(0);
					Stack.Add(X_A.Count);
					for (X_Depth = 0; X_Depth < X_A.Count + 1; X_Depth = X_Depth + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						// Each call pops one pair and pushes either two or none. The loop ends
						// early once nothing is pending.
						if (Stack.Count == 0) { break; } M_sort_helper_integer(X_A, Stack, 0);
					}
					}
catch (System.OutOfMemoryException E_21) {
	// On out-of-memory the error is reported and rethrown when Recursion_counter exceeds 1.
	// Otherwise the sort stops, leaving X_A in whatever order the finished calls reached.
	AL4_system.Any_exception(E_21);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
	return;
}
finally {
					// The local stack is cleared on every exit, including the return from the
					// catch block.
					Stack.Clear();
				}
				}
				/// <summary>
				/// Same driver as M_Sort_int, but it calls M_sort_helper_int, which compares with
				/// &lt; throughout and so leaves larger values first.
				/// </summary>
				public static void M_Sort_int_dec(ArrayInt X_A)
				{
					DynAInt Stack = new DynAInt();
					int X_Depth = 0;
					
					try {
					Stack.Add(0);
					Stack.Add(X_A.Count);
					for (X_Depth = 0; X_Depth < X_A.Count + 1; X_Depth = X_Depth + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Stack.Count == 0) { break; } M_sort_helper_int(X_A, Stack, true);
					}
					}
catch (System.OutOfMemoryException E_22) {
	AL4_system.Any_exception(E_22);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
	return;
}
finally {
					Stack.Clear();
				}
				}
				/// <summary>
				/// One step of the descending int sort. Every comparison mirrors
				/// M_sort_helper_integer, so Sorts_after means the element is smaller than the one
				/// it is compared with.
				/// </summary>
				public static void M_sort_helper_int(ArrayInt X_A, ArrayInt X_Stack, bool X_Desc)
				{
					int X_Count = 0;
					int X_Start = 0;
					int Hi = 0;
					int Lo = 0;
					bool Sorts_after = false;
					int Save_left = 0;
					int K = 0;
					bool Equal = false;
					int Max_index = 0;
					int L = 0;
					int R = 0;
					int Save_R = 0;
					int W_3 = 0;
					
					try {
					X_Count = X_Stack.get_int(X_Stack.Count - 1);
					W_3 = X_Count;
					try {
					X_Start = X_Stack.get_int(X_Stack.Count - 1 - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					// A pair whose first value is smaller is out of descending order and gets
					// swapped.
					if (X_Count == 2 && X_A.get_int(X_Start) < X_A.get_int(X_Start + 1)) { X_A.Swap(X_Start, X_Start + 1); };
					if (X_Count <= 2) {
						 { return; }
					}
					// Hi is the last index of the range and Lo its middle. For
					// start 0 and count 5 they are 4 and 2.
					Hi = X_Count - 1 + X_Start;
					Lo = X_Start + AL4_system.Safe_div_int(X_Count,2);
					// Median-of-three by descending order. The chosen pivot ends up at X_Start.
					if (X_A.get_int(Lo) < X_A.get_int(Hi)) { X_A.Swap(Lo, Hi); };
					Sorts_after = X_A.get_int(Lo) < X_A.get_int(X_Start);
					if (Sorts_after) {
						X_A.Swap(Lo, X_Start);
					}
					else {
						Sorts_after = X_A.get_int(X_Start) < X_A.get_int(Hi);
						if (Sorts_after) {
							X_A.Swap(X_Start, Hi);
						}
					}
					// With three elements, the median is at X_Start, the largest at Lo and the
					// smallest at Hi. This swap leaves them largest, median, smallest.
					if (X_Count == 3) {
						X_A.Swap(X_Start, Lo);
						 { return; }
					}
					// Equal-to-pivot values collect from X_Start + 1 to Save_left - 1 while
					// Lo and Hi scan toward each other.
					Save_left = X_Start + 1;
					Lo = Save_left;
					// The scans mirror the ascending helper. Lo skips values not below the pivot,
					// Hi skips values not above it, and a small value at Lo is swapped with a
					// large one at Hi.
					for (K = 0; K < 2147483646 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						Sorts_after = X_A.get_int(Lo) < X_A.get_int(X_Start);
						// Equal is true only for an element equal to the pivot.
						Equal = !Sorts_after && X_A.get_int(Lo) <= X_A.get_int(X_Start);
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Sorts_after) { break; } if (Equal) {
								X_A.Swap(Lo, Save_left);
								Save_left = Save_left + 1;
							}
							if (Lo >= Hi) { break; }
							Lo = Lo + 1;
							Sorts_after = X_A.get_int(Lo) < X_A.get_int(X_Start);
							Equal = !Sorts_after && X_A.get_int(Lo) <= X_A.get_int(X_Start);
						}
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Lo >= Hi) { break; }
							Sorts_after = X_A.get_int(X_Start) < X_A.get_int(Hi);
							Equal = !Sorts_after && X_A.get_int(X_Start) <= X_A.get_int(Hi);
							if (!Sorts_after) {
								Hi = Hi - 1;
							}
							else {
								X_A.Swap(Lo, Hi);
								if (Equal) { break; } Lo = Lo + 1;
								Hi = Hi - 1;
								break;
							}
						}
						if (Lo >= Hi) { break; }
					}
					// A value at Lo that is not below the pivot still belongs to the front part,
					// so the back part starts one index later.
					if (X_A.get_int(Lo) >= X_A.get_int(X_Start)) { Lo = Lo + 1; };
					L = Lo - 1;
					R = X_Start;
					for (K = R; K < L + 1 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						// Moves the pivot and its equal block from the front to the end of the
						// front part, just as the ascending helper does.
						if (R >= Save_left || Save_left > L) { break; }
						X_A.Swap(R, L);
						R = R + 1;
						L = L - 1;
					}
					Save_R = Lo - Save_left;
					X_Count = X_Count + X_Start - Lo;
					// The smaller part is pushed last, so it is popped next. When the counts are
					// equal, the front part is taken next.
					if (X_Count < Save_R) {
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
					}
					else {
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
					}
					} finally { X_Count = W_3; };
					}
catch (System.OutOfMemoryException E_23) {
	AL4_system.Any_exception(E_23);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
}
				}
				/// <summary>
				/// One step of the ascending int sort. For X_A = [4, 4, 1, 9, 6] and the pair (0,
				/// 5), the pivot stays 4 and the Lo scan gathers the second 4 at index 1. The
				/// reorder loop gives [1, 4, 4, 9, 6], and the pairs (3, 2) and (0, 1) are pushed
				/// with (0, 1) on top. Later calls finish with [1, 4, 4, 6, 9].
				/// </summary>
				public static void M_sort_helper_integer(ArrayInt X_A, ArrayInt X_Stack, int X_Desc)
				{
					int X_Count = 0;
					int X_Start = 0;
					int Hi = 0;
					int Lo = 0;
					bool Sorts_after = false;
					int Save_left = 0;
					int K = 0;
					bool Equal = false;
					int Max_index = 0;
					int L = 0;
					int R = 0;
					int Save_R = 0;
					int W_4 = 0;
					
					try {
					X_Count = X_Stack.get_int(X_Stack.Count - 1);
					W_4 = X_Count;
					try {
					X_Start = X_Stack.get_int(X_Stack.Count - 1 - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					// Ranges of zero, one or two elements return without pushing anything. A pair
					// whose first value is larger is swapped first.
					if (X_Count == 2 && X_A.get_int(X_Start) > X_A.get_int(X_Start + 1)) { X_A.Swap(X_Start, X_Start + 1); };
					if (X_Count <= 2) {
						 { return; }
					}
					Hi = X_Count - 1 + X_Start;
					Lo = X_Start + AL4_system.Safe_div_int(X_Count,2);
					// Median-of-three: the median of the start, middle and last elements is left
					// at X_Start as the pivot.
					if (X_A.get_int(Lo) > X_A.get_int(Hi)) { X_A.Swap(Lo, Hi); };
					Sorts_after = X_A.get_int(Lo) > X_A.get_int(X_Start);
					if (Sorts_after) {
						X_A.Swap(Lo, X_Start);
					}
					else {
						Sorts_after = X_A.get_int(X_Start) > X_A.get_int(Hi);
						if (Sorts_after) {
							X_A.Swap(X_Start, Hi);
						}
					}
					// Lo is X_Start + 1 here, so median, smallest and largest sit side by side and
					// this swap sorts them. For [3, 1, 2] the median step gives [2, 1, 3] and this
					// swap gives [1, 2, 3].
					if (X_Count == 3) {
						X_A.Swap(X_Start, Lo);
						 { return; }
					}
					Save_left = X_Start + 1;
					Lo = Save_left;
					// The limit only caps the loop; it exits when Lo reaches Hi.
					for (K = 0; K < 2147483646 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						Sorts_after = X_A.get_int(Lo) > X_A.get_int(X_Start);
						// Equal marks an element equal to the pivot. Such elements are moved next
						// to the pivot so later passes skip them.
						Equal = !Sorts_after && X_A.get_int(Lo) >= X_A.get_int(X_Start);
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Sorts_after) { break; } if (Equal) {
								X_A.Swap(Lo, Save_left);
								Save_left = Save_left + 1;
							}
							if (Lo >= Hi) { break; }
							Lo = Lo + 1;
							Sorts_after = X_A.get_int(Lo) > X_A.get_int(X_Start);
							Equal = !Sorts_after && X_A.get_int(Lo) >= X_A.get_int(X_Start);
						}
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Lo >= Hi) { break; }
							// Sorts_after is true only when the pivot is larger than the value at
							// Hi, and only then is the pair swapped. Values at Hi equal to the
							// pivot stay on the high side.
							Sorts_after = X_A.get_int(X_Start) > X_A.get_int(Hi);
							Equal = !Sorts_after && X_A.get_int(X_Start) >= X_A.get_int(Hi);
							if (!Sorts_after) {
								Hi = Hi - 1;
							}
							else {
								X_A.Swap(Lo, Hi);
								if (Equal) { break; } Lo = Lo + 1;
								Hi = Hi - 1;
								break;
							}
						}
						if (Lo >= Hi) { break; }
					}
					// A value at Lo that is not above the pivot belongs to the low side, so Lo
					// moves on to the first index of the high part.
					if (X_A.get_int(Lo) <= X_A.get_int(X_Start)) { Lo = Lo + 1; };
					L = Lo - 1;
					R = X_Start;
					// Swapping from both ends of the low side moves the pivot block to just before
					// Lo. In the example, indexes 0 and 2 swap once, and then Save_left 2 exceeds
					// L 1.
					for (K = R; K < L + 1 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (R >= Save_left || Save_left > L) { break; }
						X_A.Swap(R, L);
						R = R + 1;
						L = L - 1;
					}
					// Save_R counts the low values without the pivot block, which is already in
					// its final place and is never pushed again. In the example, Lo 3 minus
					// Save_left 2 gives 1.
					Save_R = Lo - Save_left;
					X_Count = X_Count + X_Start - Lo;
					// The larger part is pushed first, so the smaller one lies on top and is
					// sorted next; this keeps the pending stack shallow.
					if (X_Count < Save_R) {
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
					}
					else {
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
					}
					} finally { X_Count = W_4; };
					}
catch (System.OutOfMemoryException E_24) {
	AL4_system.Any_exception(E_24);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
}
				}
				/// <summary>
				/// Ascending sort of a real array, using the same stack driver with
				/// M_sort_helper_real1.
				/// </summary>
				public static void M_Sort_real(ArrayReal X_A)
				{
					DynAInt Stack = new DynAInt();
					int X_Depth = 0;
					
					try {
					Stack.Add(0);
					Stack.Add(X_A.Count);
					for (X_Depth = 0; X_Depth < X_A.Count + 1; X_Depth = X_Depth + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Stack.Count == 0) { break; } M_sort_helper_real1(X_A, Stack, 2);
					}
					}
catch (System.OutOfMemoryException E_25) {
	AL4_system.Any_exception(E_25);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
	return;
}
finally {
					Stack.Clear();
				}
				}
				/// <summary>
				/// Descending sort of a real array, using the same driver with M_sort_helper_real.
				/// </summary>
				public static void M_Sort_real_desc(ArrayReal X_A)
				{
					DynAInt Stack = new DynAInt();
					int X_Depth = 0;
					
					try {
					Stack.Add(0);
					Stack.Add(X_A.Count);
					for (X_Depth = 0; X_Depth < X_A.Count + 1; X_Depth = X_Depth + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Stack.Count == 0) { break; } M_sort_helper_real(X_A, Stack, true);
					}
					}
catch (System.OutOfMemoryException E_26) {
	AL4_system.Any_exception(E_26);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
	return;
}
finally {
					Stack.Clear();
				}
				}
				/// <summary>
				/// Descending step for reals, following M_sort_helper_int line for line on get_real
				/// values. Any comparison with NaN is false, so a NaN met by the Lo scan is passed
				/// over as a front value and one at Hi is left in place.
				/// </summary>
				public static void M_sort_helper_real(ArrayReal X_A, ArrayInt X_Stack, bool X_Desc)
				{
					int X_Count = 0;
					int X_Start = 0;
					int Hi = 0;
					int Lo = 0;
					bool Sorts_after = false;
					int Save_left = 0;
					int K = 0;
					bool Equal = false;
					int Max_index = 0;
					int L = 0;
					int R = 0;
					int Save_R = 0;
					int W_7 = 0;
					
					try {
					X_Count = X_Stack.get_int(X_Stack.Count - 1);
					W_7 = X_Count;
					try {
					X_Start = X_Stack.get_int(X_Stack.Count - 1 - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					// Two reals are swapped when the first is smaller.
					if (X_Count == 2 && X_A.get_real(X_Start) < X_A.get_real(X_Start + 1)) { X_A.Swap(X_Start, X_Start + 1); };
					if (X_Count <= 2) {
						 { return; }
					}
					Hi = X_Count - 1 + X_Start;
					Lo = X_Start + AL4_system.Safe_div_int(X_Count,2);
					if (X_A.get_real(Lo) < X_A.get_real(Hi)) { X_A.Swap(Lo, Hi); };
					Sorts_after = X_A.get_real(Lo) < X_A.get_real(X_Start);
					if (Sorts_after) {
						X_A.Swap(Lo, X_Start);
					}
					else {
						Sorts_after = X_A.get_real(X_Start) < X_A.get_real(Hi);
						if (Sorts_after) {
							X_A.Swap(X_Start, Hi);
						}
					}
					// With three elements, the largest is at Lo and the median at X_Start, so this
					// swap leaves the range descending.
					if (X_Count == 3) {
						X_A.Swap(X_Start, Lo);
						 { return; }
					}
					Save_left = X_Start + 1;
					Lo = Save_left;
					for (K = 0; K < 2147483646 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						Sorts_after = X_A.get_real(Lo) < X_A.get_real(X_Start);
						Equal = !Sorts_after && X_A.get_real(Lo) <= X_A.get_real(X_Start);
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Sorts_after) { break; } if (Equal) {
								X_A.Swap(Lo, Save_left);
								Save_left = Save_left + 1;
							}
							if (Lo >= Hi) { break; }
							Lo = Lo + 1;
							Sorts_after = X_A.get_real(Lo) < X_A.get_real(X_Start);
							Equal = !Sorts_after && X_A.get_real(Lo) <= X_A.get_real(X_Start);
						}
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Lo >= Hi) { break; }
							Sorts_after = X_A.get_real(X_Start) < X_A.get_real(Hi);
							Equal = !Sorts_after && X_A.get_real(X_Start) <= X_A.get_real(Hi);
							if (!Sorts_after) {
								Hi = Hi - 1;
							}
							else {
								X_A.Swap(Lo, Hi);
								if (Equal) { break; } Lo = Lo + 1;
								Hi = Hi - 1;
								break;
							}
						}
						if (Lo >= Hi) { break; }
					}
					// When the value at Lo is not below the pivot, Lo moves on and becomes the
					// first index of the back part.
					if (X_A.get_real(Lo) >= X_A.get_real(X_Start)) { Lo = Lo + 1; };
					L = Lo - 1;
					R = X_Start;
					for (K = R; K < L + 1 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (R >= Save_left || Save_left > L) { break; }
						X_A.Swap(R, L);
						R = R + 1;
						L = L - 1;
					}
					Save_R = Lo - Save_left;
					X_Count = X_Count + X_Start - Lo;
					// The smaller part is pushed last so it is handled next.
					if (X_Count < Save_R) {
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
					}
					else {
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
					}
					} finally { X_Count = W_7; };
					}
catch (System.OutOfMemoryException E_27) {
	AL4_system.Any_exception(E_27);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
}
				}
				/// <summary>
				/// Ascending step for reals, mirroring M_sort_helper_integer with get_real values.
				/// </summary>
				public static void M_sort_helper_real1(ArrayReal X_A, ArrayInt X_Stack, int X_Desc)
				{
					int X_Count = 0;
					int X_Start = 0;
					int Hi = 0;
					int Lo = 0;
					bool Sorts_after = false;
					int Save_left = 0;
					int K = 0;
					bool Equal = false;
					int Max_index = 0;
					int L = 0;
					int R = 0;
					int Save_R = 0;
					int W_8 = 0;
					
					try {
					X_Count = X_Stack.get_int(X_Stack.Count - 1);
					W_8 = X_Count;
					try {
					X_Start = X_Stack.get_int(X_Stack.Count - 1 - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					// Two reals are swapped when the first is larger.
					if (X_Count == 2 && X_A.get_real(X_Start) > X_A.get_real(X_Start + 1)) { X_A.Swap(X_Start, X_Start + 1); };
					if (X_Count <= 2) {
						 { return; }
					}
					Hi = X_Count - 1 + X_Start;
					Lo = X_Start + AL4_system.Safe_div_int(X_Count,2);
					if (X_A.get_real(Lo) > X_A.get_real(Hi)) { X_A.Swap(Lo, Hi); };
					Sorts_after = X_A.get_real(Lo) > X_A.get_real(X_Start);
					if (Sorts_after) {
						X_A.Swap(Lo, X_Start);
					}
					else {
						Sorts_after = X_A.get_real(X_Start) > X_A.get_real(Hi);
						if (Sorts_after) {
							X_A.Swap(X_Start, Hi);
						}
					}
					// The smallest of the three sits at Lo, which is X_Start + 1 here, so this
					// swap sorts the range.
					if (X_Count == 3) {
						X_A.Swap(X_Start, Lo);
						 { return; }
					}
					Save_left = X_Start + 1;
					Lo = Save_left;
					for (K = 0; K < 2147483646 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						Sorts_after = X_A.get_real(Lo) > X_A.get_real(X_Start);
						Equal = !Sorts_after && X_A.get_real(Lo) >= X_A.get_real(X_Start);
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Sorts_after) { break; } if (Equal) {
								X_A.Swap(Lo, Save_left);
								Save_left = Save_left + 1;
							}
							if (Lo >= Hi) { break; }
							Lo = Lo + 1;
							Sorts_after = X_A.get_real(Lo) > X_A.get_real(X_Start);
							Equal = !Sorts_after && X_A.get_real(Lo) >= X_A.get_real(X_Start);
						}
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Lo >= Hi) { break; }
							Sorts_after = X_A.get_real(X_Start) > X_A.get_real(Hi);
							Equal = !Sorts_after && X_A.get_real(X_Start) >= X_A.get_real(Hi);
							if (!Sorts_after) {
								Hi = Hi - 1;
							}
							else {
								X_A.Swap(Lo, Hi);
								if (Equal) { break; } Lo = Lo + 1;
								Hi = Hi - 1;
								break;
							}
						}
						if (Lo >= Hi) { break; }
					}
					// A value at Lo that is not above the pivot stays in the low part, so the high
					// part starts after it.
					if (X_A.get_real(Lo) <= X_A.get_real(X_Start)) { Lo = Lo + 1; };
					L = Lo - 1;
					R = X_Start;
					for (K = R; K < L + 1 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (R >= Save_left || Save_left > L) { break; }
						X_A.Swap(R, L);
						R = R + 1;
						L = L - 1;
					}
					Save_R = Lo - Save_left;
					X_Count = X_Count + X_Start - Lo;
					// The smaller of the two parts goes on top and is taken next.
					if (X_Count < Save_R) {
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
					}
					else {
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
					}
					} finally { X_Count = W_8; };
					}
catch (System.OutOfMemoryException E_28) {
	AL4_system.Any_exception(E_28);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
}
				}
				/// <summary>
				/// Ascending string sort through M_sort_helper_str1. The order comes from
				/// string.CompareTo, which compares under the current culture rather than by
				/// character code.
				/// </summary>
				public static void M_Sort_str(ArrayStr X_A)
				{
					DynAInt Stack = new DynAInt();
					int X_Depth = 0;
					
					try {
					Stack.Add(0);
					Stack.Add(X_A.Count);
					for (X_Depth = 0; X_Depth < X_A.Count + 1; X_Depth = X_Depth + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Stack.Count == 0) { break; } M_sort_helper_str1(X_A, Stack, 2);
					}
					}
catch (System.OutOfMemoryException E_29) {
	AL4_system.Any_exception(E_29);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
	return;
}
finally {
					Stack.Clear();
				}
				}
				/// <summary>
				/// Descending string sort through M_sort_helper_str, using the same driver.
				/// </summary>
				public static void M_Sort_str_desc(ArrayStr X_A)
				{
					DynAInt Stack = new DynAInt();
					int X_Depth = 0;
					
					try {
					Stack.Add(0);
					Stack.Add(X_A.Count);
					for (X_Depth = 0; X_Depth < X_A.Count + 1; X_Depth = X_Depth + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Stack.Count == 0) { break; } M_sort_helper_str(X_A, Stack, true);
					}
					}
catch (System.OutOfMemoryException E_30) {
	AL4_system.Any_exception(E_30);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
	return;
}
finally {
					Stack.Clear();
				}
				}
				/// <summary>
				/// Descending step for strings. It follows M_sort_helper_int, with a negative
				/// CompareTo result standing for a smaller value.
				/// </summary>
				public static void M_sort_helper_str(ArrayStr X_A, ArrayInt X_Stack, bool X_Desc)
				{
					int X_Count = 0;
					int X_Start = 0;
					int Hi = 0;
					int Lo = 0;
					bool Sorts_after = false;
					int Save_left = 0;
					int K = 0;
					bool Equal = false;
					int Max_index = 0;
					int L = 0;
					int R = 0;
					int Save_R = 0;
					int W_11 = 0;
					
					try {
					X_Count = X_Stack.get_int(X_Stack.Count - 1);
					W_11 = X_Count;
					try {
					X_Start = X_Stack.get_int(X_Stack.Count - 1 - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					// Two strings are swapped when the first compares below the second.
					if (X_Count == 2 && X_A.get_str(X_Start).CompareTo(X_A.get_str(X_Start + 1)) < 0) { X_A.Swap(X_Start, X_Start + 1); };
					if (X_Count <= 2) {
						 { return; }
					}
					Hi = X_Count - 1 + X_Start;
					Lo = X_Start + AL4_system.Safe_div_int(X_Count,2);
					if (X_A.get_str(Lo).CompareTo(X_A.get_str(Hi)) < 0) { X_A.Swap(Lo, Hi); };
					Sorts_after = X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) < 0;
					if (Sorts_after) {
						X_A.Swap(Lo, X_Start);
					}
					else {
						Sorts_after = X_A.get_str(X_Start).CompareTo(X_A.get_str(Hi)) < 0;
						if (Sorts_after) {
							X_A.Swap(X_Start, Hi);
						}
					}
					if (X_Count == 3) {
						X_A.Swap(X_Start, Lo);
						 { return; }
					}
					Save_left = X_Start + 1;
					Lo = Save_left;
					for (K = 0; K < 2147483646 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						Sorts_after = X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) < 0;
						// Equal holds only when CompareTo returns 0 for the value and the pivot.
						Equal = !Sorts_after && X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) <= 0;
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Sorts_after) { break; } if (Equal) {
								X_A.Swap(Lo, Save_left);
								Save_left = Save_left + 1;
							}
							if (Lo >= Hi) { break; }
							Lo = Lo + 1;
							Sorts_after = X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) < 0;
							Equal = !Sorts_after && X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) <= 0;
						}
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Lo >= Hi) { break; }
							Sorts_after = X_A.get_str(X_Start).CompareTo(X_A.get_str(Hi)) < 0;
							Equal = !Sorts_after && X_A.get_str(X_Start).CompareTo(X_A.get_str(Hi)) <= 0;
							if (!Sorts_after) {
								Hi = Hi - 1;
							}
							else {
								X_A.Swap(Lo, Hi);
								if (Equal) { break; } Lo = Lo + 1;
								Hi = Hi - 1;
								break;
							}
						}
						if (Lo >= Hi) { break; }
					}
					// Lo moves past a value that does not compare below the pivot, so the back
					// part starts after it.
					if (X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) >= 0) { Lo = Lo + 1; };
					L = Lo - 1;
					R = X_Start;
					for (K = R; K < L + 1 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (R >= Save_left || Save_left > L) { break; }
						X_A.Swap(R, L);
						R = R + 1;
						L = L - 1;
					}
					Save_R = Lo - Save_left;
					X_Count = X_Count + X_Start - Lo;
					// The smaller part is pushed last and sorted next.
					if (X_Count < Save_R) {
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
					}
					else {
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
					}
					} finally { X_Count = W_11; };
					}
catch (System.OutOfMemoryException E_31) {
	AL4_system.Any_exception(E_31);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
}
				}
				/// <summary>
				/// Ascending step for strings, the CompareTo form of M_sort_helper_integer.
				/// </summary>
				public static void M_sort_helper_str1(ArrayStr X_A, ArrayInt X_Stack, int X_Desc)
				{
					int X_Count = 0;
					int X_Start = 0;
					int Hi = 0;
					int Lo = 0;
					bool Sorts_after = false;
					int Save_left = 0;
					int K = 0;
					bool Equal = false;
					int Max_index = 0;
					int L = 0;
					int R = 0;
					int Save_R = 0;
					int W_12 = 0;
					
					try {
					X_Count = X_Stack.get_int(X_Stack.Count - 1);
					W_12 = X_Count;
					try {
					X_Start = X_Stack.get_int(X_Stack.Count - 1 - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					X_Stack.Delete(X_Stack.Count - 1);
					// Two strings are swapped when the first compares above the second.
					if (X_Count == 2 && X_A.get_str(X_Start).CompareTo(X_A.get_str(X_Start + 1)) > 0) { X_A.Swap(X_Start, X_Start + 1); };
					if (X_Count <= 2) {
						 { return; }
					}
					Hi = X_Count - 1 + X_Start;
					Lo = X_Start + AL4_system.Safe_div_int(X_Count,2);
					if (X_A.get_str(Lo).CompareTo(X_A.get_str(Hi)) > 0) { X_A.Swap(Lo, Hi); };
					Sorts_after = X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) > 0;
					if (Sorts_after) {
						X_A.Swap(Lo, X_Start);
					}
					else {
						Sorts_after = X_A.get_str(X_Start).CompareTo(X_A.get_str(Hi)) > 0;
						if (Sorts_after) {
							X_A.Swap(X_Start, Hi);
						}
					}
					if (X_Count == 3) {
						X_A.Swap(X_Start, Lo);
						 { return; }
					}
					Save_left = X_Start + 1;
					Lo = Save_left;
					for (K = 0; K < 2147483646 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						Sorts_after = X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) > 0;
						// Equal holds only when CompareTo returns 0, so only exact matches under
						// the comparison join the pivot block.
						Equal = !Sorts_after && X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) >= 0;
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Sorts_after) { break; } if (Equal) {
								X_A.Swap(Lo, Save_left);
								Save_left = Save_left + 1;
							}
							if (Lo >= Hi) { break; }
							Lo = Lo + 1;
							Sorts_after = X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) > 0;
							Equal = !Sorts_after && X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) >= 0;
						}
						for (Max_index = Lo; Max_index < Hi + 1 + 1; Max_index = Max_index + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
							if (Lo >= Hi) { break; }
							Sorts_after = X_A.get_str(X_Start).CompareTo(X_A.get_str(Hi)) > 0;
							Equal = !Sorts_after && X_A.get_str(X_Start).CompareTo(X_A.get_str(Hi)) >= 0;
							if (!Sorts_after) {
								Hi = Hi - 1;
							}
							else {
								X_A.Swap(Lo, Hi);
								if (Equal) { break; } Lo = Lo + 1;
								Hi = Hi - 1;
								break;
							}
						}
						if (Lo >= Hi) { break; }
					}
					// A value that does not compare above the pivot stays in the low part, so the
					// high part starts after it.
					if (X_A.get_str(Lo).CompareTo(X_A.get_str(X_Start)) <= 0) { Lo = Lo + 1; };
					L = Lo - 1;
					R = X_Start;
					for (K = R; K < L + 1 + 1; K = K + 1) {
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (R >= Save_left || Save_left > L) { break; }
						X_A.Swap(R, L);
						R = R + 1;
						L = L - 1;
					}
					Save_R = Lo - Save_left;
					X_Count = X_Count + X_Start - Lo;
					// The smaller part is pushed last and sorted next.
					if (X_Count < Save_R) {
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
					}
					else {
						X_Stack.Add(Lo);
						X_Stack.Add(X_Count);
						X_Stack.Add(X_Start);
						X_Stack.Add(Save_R);
					}
					} finally { X_Count = W_12; };
					}
catch (System.OutOfMemoryException E_32) {
	AL4_system.Any_exception(E_32);
	if (AL4_system.Recursion_counter > 1) {
		throw; }
}
				}
				/// <summary>
				/// Larger of two ints; on a tie X_A is returned. M_Max below does the same.
				/// </summary>
				public static int M_IMax(int X_A, int X_B)
				{
					if (X_A < X_B) { return X_B; };
					return X_A;
				}
				/// <summary>
				/// Smaller of two ints; on a tie X_B is returned, as in M_Min.
				/// </summary>
				public static int M_IMin(int X_A, int X_B)
				{
					if (X_A < X_B) { return X_A; };
					return X_B;
				}
				public static int M_Max(int X_A, int X_B)
				{
					if (X_A < X_B) { return X_B; };
					return X_A;
				}
				/// <summary>
				/// Larger of two reals. Because every comparison with NaN is false, a NaN in either
				/// argument makes this return X_A.
				/// </summary>
				public static double M_Maximum_of_two_values(double X_A, double X_B)
				{
					if (X_A < X_B) { return X_B; };
					return X_A;
				}
				/// <summary>
				/// Later of two strings by CompareTo; when they compare equal, X_A is returned.
				/// </summary>
				public static string M_Max1(string X_A, string X_B)
				{
					if (X_A.CompareTo(X_B) < 0) {
						return X_B;
					};
					return X_A;
				}
				public static int M_Min(int X_A, int X_B)
				{
					if (X_A < X_B) { return X_A; };
					return X_B;
				}
				/// <summary>
				/// Smaller of two reals. A NaN in either argument makes the comparison false, so
				/// X_B is returned.
				/// </summary>
				public static double M_Minimum_of_two_real_values(double X_A, double X_B)
				{
					if (X_A < X_B) { return X_A; };
					return X_B;
				}
				/// <summary>
				/// When X_Min is above X_Max the result is X_Max: (2, 5, 3) first gives 5, then 3.
				/// </summary>
				public static double M_Restrict(double X_V, double X_Min, double X_Max)
				{
					// X_V kept within X_Min..X_Max: (5, 0, 3) gives 3, (-1, 0, 3) gives 0.
					return M_Minimum_of_two_real_values(M_Maximum_of_two_values(X_V, X_Min), X_Max);
				}
				/// <summary>
				/// Earlier of two strings by CompareTo; when they compare equal, X_B is returned.
				/// </summary>
				public static string M_Min1(string X_A, string X_B)
				{
					if (X_A.CompareTo(X_B) < 0) {
						return X_A;
					};
					return X_B;
				}
				/// <summary>
				/// Linear scan that keeps the position of the smallest value seen. The strict &lt;
				/// keeps the first position of a repeated minimum, so [5, 2, 7, 2] gives 1. A
				/// one-element array returns 0 without running the loop.
				/// </summary>
				public static int M_Index_of_min(ArrayInt X_A)
				{
					int Result_Temp = 0;
					int Min = 0;
					int K = 0;
					int Result = 0;
					
					// Index 0 is held in Min before the loop, so the loop only covers the
					// remaining elements.
					Min = X_A.get_int(0);
					for (K = AL4_system.imax(1, 0); K < X_A.Count - 1 + 1; K = K + 1) {
						Result = X_A.get_int(K);
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Result < Min) {
							Min = Result;
							Result_Temp = K;
						}
					}
					return Result_Temp;
				}
				/// <summary>
				/// Same scan over reals. A NaN never replaces Min, and a NaN at index 0 is never
				/// replaced, so the result is 0 in that case.
				/// </summary>
				public static int M_Index_of_minimal_in_array(ArrayReal X_A)
				{
					int Result_Temp = 0;
					double Min = 0;
					int K = 0;
					double Result = 0;
					
					Min = X_A.get_real(0);
					for (K = AL4_system.imax(1, 0); K < X_A.Count - 1 + 1; K = K + 1) {
						Result = X_A.get_real(K);
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Result < Min) {
							Min = Result;
							Result_Temp = K;
						}
					}
					return Result_Temp;
				}
				/// <summary>
				/// Same scan over strings by CompareTo; among strings that compare equal, the first
				/// one found wins.
				/// </summary>
				public static int M_Index_of_min1(ArrayStr X_A)
				{
					int Result_Temp = 0;
					string Min = "";
					int K = 0;
					string Result = "";
					
					Min = X_A.get_str(0);
					for (K = AL4_system.imax(1, 0); K < X_A.Count - 1 + 1; K = K + 1) {
						Result = X_A.get_str(K);
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Result.CompareTo(Min) < 0) {
							Min = Result;
							Result_Temp = K;
						}
					}
					return Result_Temp;
				}
				/// <summary>
				/// Mirror of M_Index_of_min with a strict &gt;, so the first position of the
				/// maximum wins: [3, 9, 9] gives 1.
				/// </summary>
				public static int M_Index_of_max(ArrayInt X_A)
				{
					int Result_Temp = 0;
					int Max = 0;
					int K = 0;
					int Result = 0;
					
					Max = X_A.get_int(0);
					for (K = AL4_system.imax(1, 0); K < X_A.Count - 1 + 1; K = K + 1) {
						Result = X_A.get_int(K);
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Result > Max) {
							Max = Result;
							Result_Temp = K;
						}
					}
					return Result_Temp;
				}
				/// <summary>
				/// Maximum scan over reals. As with the minimum, a NaN at index 0 is never
				/// replaced.
				/// </summary>
				public static int M_Index_of_maximal_in_array(ArrayReal X_A)
				{
					int Result_Temp = 0;
					double Max = 0;
					int K = 0;
					double Result = 0;
					
					Max = X_A.get_real(0);
					for (K = AL4_system.imax(1, 0); K < X_A.Count - 1 + 1; K = K + 1) {
						Result = X_A.get_real(K);
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Result > Max) {
							Max = Result;
							Result_Temp = K;
						}
					}
					return Result_Temp;
				}
				/// <summary>
				/// Maximum scan over strings by CompareTo, keeping the first of equal largest
				/// values.
				/// </summary>
				public static int M_Index_of_max1(ArrayStr X_A)
				{
					int Result_Temp = 0;
					string Max = "";
					int K = 0;
					string Result = "";
					
					Max = X_A.get_str(0);
					for (K = AL4_system.imax(1, 0); K < X_A.Count - 1 + 1; K = K + 1) {
						Result = X_A.get_str(K);
					if (--AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
						if (Result.CompareTo(Max) > 0) {
							Max = Result;
							Result_Temp = K;
						}
					}
					return Result_Temp;
				}
				/// <summary>
				/// Returns the minimum value by reading X_A back at the index M_Index_of_min
				/// returns. The real and string versions below work the same way.
				/// </summary>
				public static int M_Find_min(ArrayInt X_A)
				{
					return X_A.get_int(M_Index_of_min(X_A));
				}
				public static double M_Find_minimal_value_in_array(ArrayReal X_A)
				{
					return X_A.get_real(M_Index_of_minimal_in_array(X_A));
				}
				public static string M_Find_min1(ArrayStr X_A)
				{
					return X_A.get_str(M_Index_of_min1(X_A));
				}
				/// <summary>
				/// Returns the maximum value by reading X_A back at the index M_Index_of_max
				/// returns. The real and string versions below work the same way.
				/// </summary>
				public static int M_Find_max(ArrayInt X_A)
				{
					return X_A.get_int(M_Index_of_max(X_A));
				}
				public static double M_Find_maximal_value_in_array(ArrayReal X_A)
				{
					return X_A.get_real(M_Index_of_maximal_in_array(X_A));
				}
				public static string M_Find_max1(ArrayStr X_A)
				{
					return X_A.get_str(M_Index_of_max1(X_A));
				}
	}
}
