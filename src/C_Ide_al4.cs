/*
 * Answers fixed per-field queries for the form class through one override, RTTI_object_info_field,
 * which maps a field number and an attribute selector to an integer. The outer switch on index
 * picks one of 172 rows, numbered 0 to 171, and the inner switch on What picks one of five
 * columns, 0 to 4, from that row. Every cell is a constant except column 4 on the rows whose
 * column 1 is 1, where it reads the Count of a member collection at call time. Any index or
 * selector outside the listed cases falls out of the switches and yields 0. Nothing is written, so
 * calls can come in any order.
 */
using System.Windows.Forms;

using AL_form=System.Windows.Forms.Form;



namespace AL4_project
{
	public partial class C_Ide_al4: C_Form
	{
		/// <summary>
		/// Overrides the C_Form member, so callers holding a C_Form reference get this class's
		/// table. The result is a pure lookup: index chooses the row, What chooses the column, and
		/// the method returns as soon as an inner case matches. For example, (0, 0) returns 5 and
		/// (0, 3) returns 1. Calls for What 4 on a collection row read live data, so those answers
		/// change as the collection grows or shrinks, while every other answer stays fixed.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What )
		{ 
			// Rows run from 0 to 171 without gaps, so a caller can walk the fields by counting
			// index up from 0. A negative index, or one of 172 or more, matches no case and
			// reaches the final return 0. Because 0 is also a real value in many cells, a 0 result
			// alone cannot tell an out-of-range index from a listed cell.
			switch(index)
			{
				// Row 0 holds only constants. Column 1 is 0 here and column 4 is 0, and this
				// pairing holds on every row: column 4 is a live count exactly where column 1 is
				// 1, and is 0 everywhere else.
				case 0: switch(What)
				{
				// Column 0 values across the table range from 1 up to 145 and are never 0. A 0
				// from What 0 therefore only comes from an index outside 0 to 171.
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				// Reached only when What matches none of 0 to 4 for this row, for example What 5
				// or -1. The break leaves the outer switch, and execution reaches the final return
				// 0. C# forbids falling from one case into the next, so every row ends with its
				// own break.
				break;
				// Row 1 is the first of the 17 rows whose column 1 is 1. On each of them, column 4
				// returns the Count of a collection member instead of a constant.
				case 1: switch(What)
				{
				case 0: return 12;
				case 1: return 1;
				case 2: return 0;
				case 3: return 1;
				// Evaluated on each call. With three entries in F_Child, (1, 4) returns 3, and
				// after one is removed it returns 2. F_Child must be non-null when column 4 is
				// asked for, because reading Count on null throws NullReferenceException. The
				// other columns of this row do not touch it.
				case 4: return F_Child.Count;
				}
				break;
				// Rows 2 and 3 differ from row 0 only in column 0 (3 and 9 against 5). Columns 1
				// to 4 read 0, 0, 1, 0 on all three rows.
				case 2: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 3: switch(What)
				{
				case 0: return 9;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Row 4 is the first row with column 3 at 0. From here on, the table mixes rows
				// with column 3 at 0 and at 1; column 3 holds no other value anywhere.
				case 4: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 5: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 6: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 7: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 8: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 9: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 10: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 11: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Rows 12, 13, 14 and 110 all carry 134 in column 0, yet only row 13 has a
				// collection count. A match in column 0 therefore says nothing about the other
				// columns.
				case 12: switch(What)
				{
				case 0: return 134;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 13: switch(What)
				{
				case 0: return 134;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Reads F_local_monitors.Count. With an empty collection, (13, 4) returns 0, the
				// same value an out-of-range call returns.
				case 4: return F_local_monitors.Count;
				}
				break;
				case 14: switch(What)
				{
				case 0: return 134;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 15: switch(What)
				{
				case 0: return 12;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 16: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 17: switch(What)
				{
				case 0: return 113;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 18: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 19: switch(What)
				{
				case 0: return 11;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 20: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 21: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				// Rows 22 and 23 are adjacent collection rows with different column 0 values, 3
				// and 5. Both have column 3 at 0.
				case 22: switch(What)
				{
				case 0: return 3;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Returns the live size of F_columns; with five entries, (22, 4) gives 5.
				case 4: return F_columns.Count;
				}
				break;
				case 23: switch(What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Returns the live size of F_aliases. Like every count cell, it needs the
				// collection to exist when What 4 is requested.
				case 4: return F_aliases.Count;
				}
				break;
				case 24: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 25: switch(What)
				{
				// Rows 25 and 26 read 21, 0, 0, 1, 0, and the same five values recur on rows 48 to
				// 52. Rows 65 to 67 keep 21 in column 0 but have 0 in column 3.
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 26: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 27: switch(What)
				{
				case 0: return 122;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 28: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 29: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 30: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 31: switch(What)
				{
				case 0: return 119;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 32: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 33: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 34: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				// Rows 35 and 36 both have 12 in column 0 and a count in column 4 (F_grayable and
				// F_can_hide), with column 3 at 0. Row 1 also has 12 and a count, but 1 in column
				// 3.
				case 35: switch(What)
				{
				case 0: return 12;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_grayable.Count;
				}
				break;
				case 36: switch(What)
				{
				case 0: return 12;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_can_hide.Count;
				}
				break;
				case 37: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 38: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 39: switch(What)
				{
				case 0: return 119;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 40: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 41: switch(What)
				{
				case 0: return 58;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 42: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 43: switch(What)
				{
				case 0: return 120;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 44: switch(What)
				{
				case 0: return 11;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 45: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 46: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Row 47 is one of only two rows, with row 171, where column 2 is 1. Every other
				// row returns 0 for What 2.
				case 47: switch(What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				// Returns DATA.Count. Row 171 returns the same count, so the two rows answer every
				// What alike: both give 5 for What 0 and the DATA size for What 4.
				case 4: return DATA.Count;
				}
				break;
				// Rows 48 to 52 repeat one row five times, and rows 53 to 58 repeat 25, 0, 0, 1, 0
				// six times. Each case holds its own literals, so editing one row leaves its
				// identical neighbours unchanged.
				case 48: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 49: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 50: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 51: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 52: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 53: switch(What)
				{
				case 0: return 25;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 54: switch(What)
				{
				case 0: return 25;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 55: switch(What)
				{
				case 0: return 25;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 56: switch(What)
				{
				case 0: return 25;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 57: switch(What)
				{
				case 0: return 25;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 58: switch(What)
				{
				case 0: return 25;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 59: switch(What)
				{
				// Rows 59 to 64 have column 0 values 20, 18, 19, 23, 23 and 20, all with column 3
				// at 1.
				case 0: return 20;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 60: switch(What)
				{
				case 0: return 18;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 61: switch(What)
				{
				case 0: return 19;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 62: switch(What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 63: switch(What)
				{
				case 0: return 23;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 64: switch(What)
				{
				case 0: return 20;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 65: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 66: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 67: switch(What)
				{
				case 0: return 21;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 68: switch(What)
				{
				case 0: return 22;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 69: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 70: switch(What)
				{
				case 0: return 26;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// F_System_functions_list is read only for What 4. Asking row 71 for What 0 gives
				// 5 whatever the list holds.
				case 71: switch(What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 0;
				case 3: return 1;
				case 4: return F_System_functions_list.Count;
				}
				break;
				// Rows 72 to 74 are identical: 13, 0, 0, 1, 0.
				case 72: switch(What)
				{
				case 0: return 13;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 73: switch(What)
				{
				case 0: return 13;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 74: switch(What)
				{
				case 0: return 13;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Rows 75 to 90 form the longest run of identical rows, each 1, 0, 0, 1, 0. The
				// same shape also appears on rows 7 to 9, 92 to 96 and 99 to 104.
				case 75: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 76: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 77: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 78: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 79: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 80: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 81: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 82: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 83: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 84: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 85: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 86: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 87: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 88: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 89: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 90: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Row 91 breaks that shape with 55 in column 0, and rows 92 to 96 return to 1, 0,
				// 0, 1, 0.
				case 91: switch(What)
				{
				case 0: return 55;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 92: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 93: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 94: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 95: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 96: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 97: switch(What)
				{
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 98: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 99: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 100: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 101: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 102: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 103: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 104: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 105: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 106: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Rows 107 to 109 share 4 in column 0. Row 109 has 0 in column 3, where rows 107
				// and 108 have 1.
				case 107: switch(What)
				{
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 108: switch(What)
				{
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 109: switch(What)
				{
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 110: switch(What)
				{
				case 0: return 134;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 111: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 112: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				// Rows 113 and 114 share 35 in column 0 and 1 in column 3, but only row 113
				// reports F_Sources.Count. A call of (114, 4) returns the constant 0 however many
				// sources exist.
				case 113: switch(What)
				{
				case 0: return 35;
				case 1: return 1;
				case 2: return 0;
				case 3: return 1;
				case 4: return F_Sources.Count;
				}
				break;
				case 114: switch(What)
				{
				case 0: return 35;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 115: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 116: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 117: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				// Rows 118 to 120 carry 48, 49 and 46 in column 0 and zeros in every other column.
				case 118: switch(What)
				{
				case 0: return 48;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 119: switch(What)
				{
				case 0: return 49;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 120: switch(What)
				{
				case 0: return 46;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 121: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 122: switch(What)
				{
				case 0: return 17;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 123: switch(What)
				{
				case 0: return 17;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 124: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 125: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 126: switch(What)
				{
				// Rows 126 and 137 are identical: 133 in column 0 and 0 elsewhere.
				case 0: return 133;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 127: switch(What)
				{
				case 0: return 47;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Rows 128 and 134 both carry 145, the largest column 0 value in the table. They
				// differ only in column 3: 1 on row 128, 0 on row 134.
				case 128: switch(What)
				{
				case 0: return 145;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 129: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 130: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 131: switch(What)
				{
				case 0: return 108;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 132: switch(What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Live size of F_special_baks_words, read only when What is 4.
				case 4: return F_special_baks_words.Count;
				}
				break;
				case 133: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 134: switch(What)
				{
				case 0: return 145;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 135: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 136: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 137: switch(What)
				{
				case 0: return 133;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 138: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 139: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 140: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 141: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 142: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 143: switch(What)
				{
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 144: switch(What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Live size of F_history_paste. Adding an entry raises (144, 4) by one on the next
				// call.
				case 4: return F_history_paste.Count;
				}
				break;
				case 145: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 146: switch(What)
				{
				case 0: return 44;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 147: switch(What)
				{
				case 0: return 37;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 148: switch(What)
				{
				case 0: return 38;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Row 149 pairs 109 in column 0 with the count of F_macro_rec. Column 3 is 0, as
				// on the other count rows from 132 onward except 164.
				case 149: switch(What)
				{
				case 0: return 109;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_macro_rec.Count;
				}
				break;
				case 150: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 151: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 152: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 153: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 154: switch(What)
				{
				case 0: return 110;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Live size of F_navigation; 0 when the collection is empty.
				case 4: return F_navigation.Count;
				}
				break;
				case 155: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 156: switch(What)
				{
				case 0: return 3;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 157: switch(What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				// Rows 157 and 158 are adjacent count rows over F_declaration_hint and
				// F_declaration_mark, with column 0 values 5 and 45.
				case 4: return F_declaration_hint.Count;
				}
				break;
				case 158: switch(What)
				{
				case 0: return 45;
				case 1: return 1;
				case 2: return 0;
				case 3: return 0;
				case 4: return F_declaration_mark.Count;
				}
				break;
				case 159: switch(What)
				{
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 160: switch(What)
				{
				case 0: return 4;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 161: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 162: switch(What)
				{
				case 0: return 5;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 163: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				// Rows 164 and 165 mirror rows 113 and 114. They share column 0 (here 42) and
				// column 3 at 1, and only the first reports a count, here F_Indexed_classes.Count.
				case 164: switch(What)
				{
				case 0: return 42;
				case 1: return 1;
				case 2: return 0;
				case 3: return 1;
				case 4: return F_Indexed_classes.Count;
				}
				break;
				case 165: switch(What)
				{
				case 0: return 42;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 166: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 167: switch(What)
				{
				case 0: return 50;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 168: switch(What)
				{
				case 0: return 51;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				case 169: switch(What)
				{
				case 0: return 1;
				case 1: return 0;
				case 2: return 0;
				case 3: return 0;
				case 4: return 0;
				}
				break;
				case 170: switch(What)
				{
				case 0: return 56;
				case 1: return 0;
				case 2: return 0;
				case 3: return 1;
				case 4: return 0;
				}
				break;
				// Row 171, the last listed row, repeats row 47 cell for cell, including DATA.Count
				// in column 4. An index of 172 already matches nothing.
				case 171: switch(What)
				{
				case 0: return 5;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return DATA.Count;
				}
				break;
			}
			// Shared exit for any index outside 0 to 171 and any What outside 0 to 4. This
			// fallback 0 coincides with real cells, so callers that must tell the two apart have
			// to keep their arguments within those ranges themselves.
			return 0;
		}
	}

}
