/*
 * Holds per-instance state (several string lists, two flags, a counter, a last-added string and
 * links to other objects) and exposes those fields to the AL4 runtime by numeric index through the
 * RTTI_ overrides, which must all agree on one index order. Instances come from New, New_owned or
 * New_nofields. init_class_C_Suggester must run once first to build the NONE and dummy instances.
 * Those two instances route calls made through Do to Noneclass_C_Suggester, whose overrides do
 * nothing. The static helpers scan text one symbol at a time while ticking the shared global
 * activity counter, to detect whitespace, take a trailing identifier, blank quoted text and cut a
 * line comment. The nested St_position carries an X/Y pair and is built with the same link
 * pattern.
 */
using System;
#pragma warning disable 109 
namespace AL4_project {
	public class C_Suggester : AL4.AL4_object {
		public static int First_localize_item = 0;
		public static C_Suggester NoneObj_C_Suggester;
		public static C_Suggester DummyObj_C_Suggester;
		public AL4.Ref_obj F_Ide_;
		public AL4.Ref_obj F_Source_;
		/// <summary>
		/// Declared here but reported by the RTTI tables at index 11, after collected_all.
		/// </summary>
		public string F_last_added = "";
		public AL4.DynAStr F_All_id;
		public int F_last_checked_id = 0;
		public AL4.DynAStr F_history;
		public AL4.Ref_obj F_time_start;
		public AL4.DynAStr F_Var_mod;
		public AL4.DynAStr F_Fun_mod;
		public AL4.DynAStr F_For_mod;
		public AL4.DynAStr F_Import_mod;
		public bool F_collected_all = false;
		public bool F_dont_remove_last_added = false;
		/// <summary>
		/// The only field the RTTI tables flag as a fixed array; no setter accepts it, so it can
		/// only be read.
		/// </summary>
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

		public override int RTTI_object_type() {
			return 44;
		}
		/// <summary>
		/// Must equal the number of cases handled in every RTTI_object_ switch below, indices 0 to
		/// 13.
		/// </summary>
		public override int RTTI_object_field_count() {
			return 14;
		}
		/// <summary>
		/// The index order here differs from the declaration order. Every RTTI_ method uses this
		/// same mapping, so a new field has to be added to all of them together. An index outside 0
		/// to 13 yields an empty name.
		/// </summary>
		public override string RTTI_object_field_name(int index) {
			switch (index) {
				case 0: //Ide_
					return "Ide_";
				case 1: //Source_
					return "Source_";
				case 2: //All_id
					return "All_id";
				case 3: //last_checked_id
					return "last_checked_id";
				case 4: //history
					return "history";
				case 5: //time_start
					return "time_start";
				case 6: //Var_mod
					return "Var_mod";
				case 7: //Fun_mod
					return "Fun_mod";
				case 8: //For_mod
					return "For_mod";
				case 9: //Import_mod
					return "Import_mod";
				case 10: //collected_all
					return "collected_all";
				case 11: //last_added
					return "last_added";
				case 12: //dont_remove_last_added
					return "dont_remove_last_added";
				case 13: //DATA
					return "DATA";
				default:
					return "";
			}
		}
		/// <summary>
		/// Answers one property per call, chosen by What. A What outside 0 to 4 breaks out of the
		/// inner switch and falls through to the final return 0, the same answer an unknown index
		/// gets.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			/*What:
				0:type
				1:dim
				2:is_fixed_array
				3:allows_values
				4:size_of_array
			*/
			switch (index) {
				case 0: //Ide_
					switch (What) {
						case 0:
							return 6;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1; //value is allowed
						case 4:
							return 0;
					}
					break;
				case 1: //Source_
					switch (What) {
						case 0:
							return 35;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1; //value is allowed
						case 4:
							return 0;
					}
					break;
				case 2: //All_id
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 1; //dim
						case 2:
							return 0;
						case 3:
							return 1; //value is allowed
						case 4:
							// The size is read live from the list, so it grows as entries are
							// added. It throws when F_All_id is still null, as it is on an
							// instance made by New_nofields.
							return F_All_id.Count;
					}
					break;
				case 3: //last_checked_id
					switch (What) {
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}
					break;
				case 4: //history
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 1; //dim
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return F_history.Count;
					}
					break;
				case 5: //time_start
					switch (What) {
						case 0:
							return 145;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}
					break;
				case 6: //Var_mod
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 1; //dim
						case 2:
							return 0;
						case 3:
							return 1; //value is allowed
						case 4:
							return F_Var_mod.Count;
					}
					break;
				case 7: //Fun_mod
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 1; //dim
						case 2:
							return 0;
						case 3:
							return 1; //value is allowed
						case 4:
							return F_Fun_mod.Count;
					}
					break;
				case 8: //For_mod
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 1; //dim
						case 2:
							return 0;
						case 3:
							return 1; //value is allowed
						case 4:
							return F_For_mod.Count;
					}
					break;
				case 9: //Import_mod
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 1; //dim
						case 2:
							return 0;
						case 3:
							return 1; //value is allowed
						case 4:
							return F_Import_mod.Count;
					}
					break;
				case 10: //collected_all
					switch (What) {
						case 0:
							return 1;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}
					break;
				case 11: //last_added
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}
					break;
				case 12: //dont_remove_last_added
					switch (What) {
						case 0:
							return 1;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}
					break;
				case 13: //DATA
					switch (What) {
						case 0:
							return 5;
						case 1:
							return 1; //dim
						case 2:
							return 1;
						case 3:
							return 1; //value is allowed
						case 4:
							return DATA.Count;
					}
					break;
				default:
					return 0;
			}
			return 0;
		}
		/// <summary>
		/// Only last_added yields its value. Every other index, array fields included, answers an
		/// empty string, which a caller cannot tell apart from an empty last_added. Index_in_array
		/// is ignored.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index) {
				case 0: //Ide_
					return ""; //not string
				case 1: //Source_
					return ""; //not string
				case 2: //All_id
					return ""; //not string
				case 3: //last_checked_id
					return ""; //not string
				case 4: //history
					return ""; //not string
				case 5: //time_start
					return ""; //not string
				case 6: //Var_mod
					return ""; //not string
				case 7: //Fun_mod
					return ""; //not string
				case 8: //For_mod
					return ""; //not string
				case 9: //Import_mod
					return ""; //not string
				case 10: //collected_all
					return ""; //not string
				case 11: //last_added
					return F_last_added;
				case 12: //dont_remove_last_added
					return ""; //not string
				case 13: //DATA
					return ""; //not string
				default:
					return "";
			}
		}
		/// <summary>
		/// Setters return true only when they store the value. Here just the two flags are
		/// writable, and Index_in_array is ignored.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch (index) {
				case 0: //Ide_
					return false;
				case 1: //Source_
					return false;
				case 2: //All_id
					return false;
				case 3: //last_checked_id
					return false;
				case 4: //history
					return false;
				case 5: //time_start
					return false;
				case 6: //Var_mod
					return false;
				case 7: //Fun_mod
					return false;
				case 8: //For_mod
					return false;
				case 9: //Import_mod
					return false;
				case 10: //collected_all
					F_collected_all = Value;
					return true;
				case 11: //last_added
					return false;
				case 12: //dont_remove_last_added
					F_dont_remove_last_added = Value;
					return true;
				case 13: //DATA
					return false;
				default:
					return false;
			}
		}
		/// <summary>
		/// last_checked_id is the only field that accepts an integer.
		/// </summary>
		public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
		{
			switch (index) {
				case 0: //Ide_
					return false;
				case 1: //Source_
					return false;
				case 2: //All_id
					return false;
				case 3: //last_checked_id
					F_last_checked_id = Value;
					return true;
				case 4: //history
					return false;
				case 5: //time_start
					return false;
				case 6: //Var_mod
					return false;
				case 7: //Fun_mod
					return false;
				case 8: //For_mod
					return false;
				case 9: //Import_mod
					return false;
				case 10: //collected_all
					return false;
				case 11: //last_added
					return false;
				case 12: //dont_remove_last_added
					return false;
				case 13: //DATA
					return false;
				default:
					return false;
			}
		}
		/// <summary>
		/// No field takes a real, so every index reports false.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index) {
				case 0: //Ide_
					return false;
				case 1: //Source_
					return false;
				case 2: //All_id
					return false;
				case 3: //last_checked_id
					return false;
				case 4: //history
					return false;
				case 5: //time_start
					return false;
				case 6: //Var_mod
					return false;
				case 7: //Fun_mod
					return false;
				case 8: //For_mod
					return false;
				case 9: //Import_mod
					return false;
				case 10: //collected_all
					return false;
				case 11: //last_added
					return false;
				case 12: //dont_remove_last_added
					return false;
				case 13: //DATA
					return false;
				default:
					return false;
			}
		}
		/// <summary>
		/// last_added is the only string field that can be written.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index) {
				case 0: //Ide_
					return false;
				case 1: //Source_
					return false;
				case 2: //All_id
					return false;
				case 3: //last_checked_id
					return false;
				case 4: //history
					return false;
				case 5: //time_start
					return false;
				case 6: //Var_mod
					return false;
				case 7: //Fun_mod
					return false;
				case 8: //For_mod
					return false;
				case 9: //Import_mod
					return false;
				case 10: //collected_all
					return false;
				case 11: //last_added
					F_last_added = Value;
					return true;
				case 12: //dont_remove_last_added
					return false;
				case 13: //DATA
					return false;
				default:
					return false;
			}
		}
		/// <summary>
		/// Typed view of the base write reference. New points it at the instance itself, while
		/// init_class_C_Suggester redirects the NONE instance's write to the dummy.
		/// </summary>
		public new C_Suggester Write {
			get {
				return (C_Suggester)write;
			}
			set {
				write = value;
			}
		}
		/// <summary>
		/// Returns the hard link rather than the object. Both links exist before Do_init_fields
		/// runs.
		/// </summary>
		public static AL4.Ref_obj New() {
			C_Suggester result;
			//Ref C_Suggester
			result = new C_Suggester();
			// The hard link gets 0 here but 2 in New_nofields; the weak link gets 1 in both.
			result.hard_link = new AL4.Ref_obj(result, 0);
			result.weak_link = new AL4.Ref_obj(result, 1);
			result.Write = result;
			Do_init_fields(result);
			return result.hard_link;
		}
		/// <summary>
		/// Gives every reference field a non-null start. Ide_ and Source_ point at the NONE objects
		/// of their classes, the lists start empty, and time_start gets a new date-time. Those NONE
		/// objects must already exist, or reading their hard_link throws.
		/// </summary>
		public static void Do_init_fields(C_Suggester Result) {
			Result.F_Ide_ = (C_Ide_al4.NoneObj_C_Ide_al4).hard_link;
			Result.F_Source_ = (C_Ide_source.NoneObj_C_Ide_source).hard_link;
			Result.F_All_id = new AL4.DynAStr();
			Result.F_last_checked_id = 0;
			Result.F_history = new AL4.DynAStr();
			Result.F_time_start = (C_Date_time.St_date_time.New());
			Result.F_Var_mod = new AL4.DynAStr();
			Result.F_Fun_mod = new AL4.DynAStr();
			Result.F_For_mod = new AL4.DynAStr();
			Result.F_Import_mod = new AL4.DynAStr();
			Result.F_collected_all = false;
			Result.F_last_added = "";
			Result.F_dont_remove_last_added = false;
		}
		/// <summary>
		/// Skips Do_init_fields, so every reference field stays null. In this file it builds only
		/// the NONE and dummy instances.
		/// </summary>
		public static AL4.Ref_obj New_nofields() {
			C_Suggester result;
			//Ref C_Suggester
			result = new C_Suggester();
			result.hard_link = new AL4.Ref_obj(result, 2);
			result.weak_link = new AL4.Ref_obj(result, 1);
			result.Write = result;
			return result.hard_link;
		}
		/// <summary>
		/// Works like New, then attaches the new object to owner through Owned_by before returning
		/// its link.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
			AL4.Ref_obj result = New();
			result.Obj.Owned_by(owner);
			return result;
		}
		/// <summary>
		/// Must run before NONE_obj_instance is used, because NoneObj_C_Suggester is null until
		/// this point. The NONE instance gets a hard-link count of -1 and the NONE flag, and its
		/// writes go to the dummy. Both instances then take Noneclass_C_Suggester as DO, so calls
		/// through Do on them do nothing or return empty or false.
		/// </summary>
		public static void init_class_C_Suggester() {
			NoneObj_C_Suggester = (C_Suggester)New_nofields().Obj;
			NoneObj_C_Suggester.hard_link.Count = -1;
			NoneObj_C_Suggester.Is_NONE_object = true;
			DummyObj_C_Suggester = (C_Suggester)New_nofields().Obj;
			NoneObj_C_Suggester.write = DummyObj_C_Suggester;
			NoneObj_C_Suggester.DO = new AL4_project.Noneclass_C_Suggester(NoneObj_C_Suggester);
			DummyObj_C_Suggester.DO = new AL4_project.Noneclass_C_Suggester(DummyObj_C_Suggester);
		}
		public override AL4.AL4_object NONE_base_obj() {
			return null;
		}
		public override AL4.Ref_obj NONE_obj_instance() {
			return NoneObj_C_Suggester.hard_link;
		}
		public new Methods_C_Suggester Do {
			get {
				return (Methods_C_Suggester)DO;
			}
		}
		/// <summary>
		/// Every construction path installs the working method table here; init_class_C_Suggester
		/// later replaces it only on the NONE and dummy instances.
		/// </summary>
		public C_Suggester() {
			DO = new AL4_project.Methods_C_Suggester(this);
		}
		/// <summary>
		/// Returns true at the first carriage return, newline, tab or space; an empty string gives
		/// false. Each step decrements the shared activity counter and calls check_long_operation
		/// once the counter goes negative, the same pattern used by the other scanners.
		/// </summary>
		public static bool M_has_spaces_tabs_newlines(string X_S) {
			for (int i = 0; i < X_S.Length; i++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if ("\r\n\t ".Contains(AL4.AL4_system.Single_symbol(X_S, i))) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Walks backwards, collecting letters, digits and underscores until the first other
		/// symbol, then keeps the run only if it starts with a letter. For "x = foo_1" it returns
		/// "foo_1". For "a.2b" the run is "2b", which starts with a digit, so the result is empty.
		/// </summary>
		public static string M_last_id(string X_S) {
			string result = "";
			for (int i = X_S.Length - 1; i >= 0; i--) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				string symbol = AL4.AL4_system.Single_symbol(X_S, i);
				if (!C_Ide_source.M_Is_letter_digit_underline(symbol)) {
					break;
				}
				result = symbol + result;
			}
			if (C_Ide_source.M_Is_letter(AL4.AL4_system.Single_symbol(result, 0))) {
				return result;
			}
			return "";
		}
		/// <summary>
		/// Replaces each character between a pair of double quotes with a space and leaves the
		/// quotes themselves. The length never changes, so positions in X_S and result stay
		/// aligned. For a "bc" d the result is a "  " d, and an unclosed quote blanks everything
		/// after it.
		/// </summary>
		public static string M_Empty_strings(string X_S) {
			string result = X_S;
			bool in_string = false;
			for (int i = 0; i < X_S.Length; i++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if ("\"".Equals(AL4.AL4_system.Single_symbol(X_S, i))) {
					in_string = !in_string;
				} else if (in_string) {
					// Rebuilds result from the span before position i, one space, and the span
					// after i.
					result = AL4.AL4_system.Substring(result, 0, i - 1) + " " + AL4.AL4_system.Substring(result, i + 1, result.Length - 1);
				}
			}
			return result;
		}
		/// <summary>
		/// Cuts the text at the first // that lies outside double quotes and returns what comes
		/// before it; with no such pair, X_S comes back unchanged. For x = 1 // note it returns "x
		/// = 1 ", while a // inside "a//b" is left alone.
		/// </summary>
		public static string M_Remove_last_comment(string X_S) {
			bool in_string = false;
			for (int i = 0; i < X_S.Length; i++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				string symbol = AL4.AL4_system.Single_symbol(X_S, i);
				if (symbol == "\"") {
					in_string = !in_string;
				} else if (symbol == "/") {
					// A lone / outside a string, such as a division sign, does not cut the line,
					// because the next symbol must also be /.
					if (!in_string && "/".Equals(AL4.AL4_system.Single_symbol(X_S, i + 1))) {
						return AL4.AL4_system.Substring(X_S, 0, i - 1);
					}
				}
			}
			return X_S;
		}
		/// <summary>
		/// An X/Y integer pair built with the same hard-link, weak-link and NONE pattern as the
		/// outer class.
		/// </summary>
		public class St_position : AL4.Structure_any {
			public int f_X = 0;
			public int f_Y = 0;
			public static C_Suggester.St_position NoneObj_St_position;
			public static C_Suggester.St_position DummyObj_St_position;

			public St_position() {
			}
			/// <summary>
			/// Copies both coordinates into a fresh instance with its own links, so later changes
			/// to the copy do not reach this one.
			/// </summary>
			public override AL4.Ref_obj Clone() {
				C_Suggester.St_position result;
				//Ref St_position
				result = new C_Suggester.St_position();
				result.hard_link = new AL4.Ref_obj(result, 0);
				result.weak_link = new AL4.Ref_obj(result, 1);
				result.Write = result;
				result.f_X = f_X;
				result.f_Y = f_Y;
				return result.hard_link;
			}
			public new St_position Write {
				get {
					return (St_position)write;
				}
				set {
					write = value;
				}
			}
			public static AL4.Ref_obj New() {
				C_Suggester.St_position result;
				//Ref St_position
				result = new C_Suggester.St_position();
				result.hard_link = new AL4.Ref_obj(result, 0);
				result.weak_link = new AL4.Ref_obj(result, 1);
				result.Write = result;
				Do_init_fields(result);
				return result.hard_link;
			}
			public static void Do_init_fields(C_Suggester.St_position Result) {
				Result.f_X = 0;
				Result.f_Y = 0;
			}
			public static AL4.Ref_obj New_nofields() {
				C_Suggester.St_position result;
				//Ref St_position
				result = new C_Suggester.St_position();
				result.hard_link = new AL4.Ref_obj(result, 2);
				result.weak_link = new AL4.Ref_obj(result, 1);
				result.Write = result;
				return result.hard_link;
			}
			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
				AL4.Ref_obj result = New();
				result.Obj.Owned_by(owner);
				return result;
			}
			/// <summary>
			/// Like the outer init, but no method table is swapped in. It must run before
			/// NONE_obj_instance is called, since NoneObj_St_position is null until then.
			/// </summary>
			public static void init_class_St_position() {
				NoneObj_St_position = (St_position)New_nofields().Obj;
				NoneObj_St_position.hard_link.Count = -1;
				NoneObj_St_position.Is_NONE_object = true;
				DummyObj_St_position = (St_position)New_nofields().Obj;
				NoneObj_St_position.write = DummyObj_St_position;
			}
			public override AL4.AL4_object NONE_base_obj() {
				return null;
			}
			public override AL4.Ref_obj NONE_obj_instance() {
				return NoneObj_St_position.hard_link;
			}
		}
	}
	/// <summary>
	/// Method table for the NONE and dummy suggesters. Every override ignores its arguments and
	/// either does nothing or returns an empty string or false, so calls that reach a placeholder
	/// instance have no effect.
	/// </summary>
	public class Noneclass_C_Suggester : Methods_C_Suggester {
		public Noneclass_C_Suggester(C_Suggester obj_this) : base(obj_this) {
		}
		public override void Erase() {
		}
		public override void M_Selected(string X_Id) {
		}
		public override string M_Suggest(AL4.ArrayStr X_Possible) {
			return "";
		}
		public override bool M_possible_var_modifier(string X_Start, AL4.ArrayStr X_Possible) {
			return false;
		}
		public override bool M_possible_fun_modifier(string X_Start, AL4.ArrayStr X_Possible) {
			return false;
		}
		public override bool M_possible_for_modifier(string X_Start, AL4.ArrayStr X_Possible) {
			return false;
		}
		public override bool M_possible_import_modifier(string X_Start, AL4.ArrayStr X_Possible) {
			return false;
		}
		public override string M_Get_function_declaration(string X_Name, bool X_Fun) {
			return "";
		}
		public override string M_get_certain_function_decl(string X_Name, bool X_Fun) {
			return "";
		}
		public override string M_alt_get_fun_decl(bool X_Fun, string X_Name) {
			return "";
		}
		public override string M_find_fun_in_imported(AL4.Ref_obj X_From_class, string X_Id, bool X_Fun, bool X_Only_1st) {
			return "";
		}
		public override void M_collect_all_identifiers() {
		}
		public override void M_Add_to_dic(string X_S) {
		}
		public override void M_check_still_present_id() {
		}
	}
}
