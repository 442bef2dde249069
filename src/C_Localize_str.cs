/*
 * Loads translations from .lng language files into C_NATIVE_Localize_str and keeps those files in
 * step with the strings the native side reports as untranslated. M_Localize finds a file for a
 * language code and matches its "key=value" lines, section by section, against the untranslated
 * list. It then passes parallel key and value lists back to the native side. M_Save_untranslated
 * writes the untranslated list to a file and, when the list changed since the previous file,
 * merges additions and removals into the .lng files of that folder. A line starting with "[" is a
 * section header; M_load and M_save read and write these files, and the rest of the class is AL4
 * object plumbing set up by init_class_C_Localize_str.
 */
using System;
namespace AL4_project {
	public class C_Localize_str : AL4.AL4_object {
		public static int First_localize_item;
		/// <summary>
		/// Placeholder instance built by init_class_C_Localize_str; it stays null until that runs,
		/// so NONE_obj_instance needs the class initialised first.
		/// </summary>
		public static C_Localize_str NoneObj_C_Localize_str;
		/// <summary>
		/// Receives the writes made through the NONE object's Write property, so the NONE object
		/// itself is not modified that way.
		/// </summary>
		public static C_Localize_str DummyObj_C_Localize_str;
		/// <summary>
		/// Single-element string table; its length is what RTTI_object_info_field reports for What
		/// 4.
		/// </summary>
		public static AL4.FixAStr DATA;

		public override int RTTI_object_type() {
			return 35;
		}
		public override int RTTI_object_field_count() {
			return 1;
		}
		public override string RTTI_object_field_name(int index) {
			if (index == 0) {
				return "DATA";
			}
			return "";
		}
		/// <summary>
		/// Only field 0 is described: What 0 to 3 give fixed codes, What 4 gives DATA's element
		/// count, and any other field or query gives 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			if (index == 0) {
				switch (What) {
				case 0:
					return 5;
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return DATA.Count;
				}
			}
			return 0;
		}
		/// <summary>
		/// DATA is not reachable through the string getter or any setter: every call returns "" or
		/// false.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array) {
			return "";
		}
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
			return false;
		}
		public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
			return false;
		}
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
			return false;
		}
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
			return false;
		}
		/// <summary>
		/// Target for modifications; it is the object itself except on the NONE instance, whose
		/// write points at the dummy.
		/// </summary>
		public C_Localize_str Write {
			get { return (C_Localize_str)write; }
			set { write = value; }
		}
		/// <summary>
		/// Creates the object with a hard and a weak Ref_obj, points Write at itself, runs
		/// Do_init_fields and returns the hard link for the caller to hold.
		/// </summary>
		public static AL4.Ref_obj New() {
			C_Localize_str obj = new C_Localize_str();
			obj.hard_link = new AL4.Ref_obj(obj, 0);
			obj.weak_link = new AL4.Ref_obj(obj, 1);
			obj.Write = obj;
			Do_init_fields(obj);
			return obj.hard_link;
		}
		public static void Do_init_fields(C_Localize_str Result) {
		}
		/// <summary>
		/// Same as New but without Do_init_fields and with the hard link built with kind 2; used
		/// for the NONE and dummy instances.
		/// </summary>
		public static AL4.Ref_obj New_nofields() {
			C_Localize_str obj = new C_Localize_str();
			obj.hard_link = new AL4.Ref_obj(obj, 2);
			obj.weak_link = new AL4.Ref_obj(obj, 1);
			obj.Write = obj;
			return obj.hard_link;
		}
		/// <summary>
		/// Creates a normal instance and registers owner as its owner before returning the hard
		/// link.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
			AL4.Ref_obj link = New();
			link.Obj.Owned_by(owner);
			return link;
		}
		/// <summary>
		/// The NONE object gets a link count of -1 and the NONE flag, and its write redirects to a
		/// second, dummy instance; both get a Noneclass holder whose Erase does nothing.
		/// </summary>
		public static void init_class_C_Localize_str() {
			NoneObj_C_Localize_str = (C_Localize_str)New_nofields().Obj;
			NoneObj_C_Localize_str.hard_link.Count = -1;
			NoneObj_C_Localize_str.Is_NONE_object = true;
			DummyObj_C_Localize_str = (C_Localize_str)New_nofields().Obj;
			NoneObj_C_Localize_str.write = DummyObj_C_Localize_str;
			NoneObj_C_Localize_str.DO = new Noneclass_C_Localize_str(NoneObj_C_Localize_str);
			DummyObj_C_Localize_str.DO = new Noneclass_C_Localize_str(DummyObj_C_Localize_str);
		}
		public override AL4.AL4_object NONE_base_obj() {
			return null;
		}
		public override AL4.Ref_obj NONE_obj_instance() {
			return NoneObj_C_Localize_str.hard_link;
		}
		public Methods_C_Localize_str Do {
			get { return (Methods_C_Localize_str)DO; }
		}
		/// <summary>
		/// Every instance starts with a Methods_C_Localize_str holder; init_class_C_Localize_str
		/// replaces it on the NONE and dummy instances.
		/// </summary>
		public C_Localize_str() {
			DO = new Methods_C_Localize_str(this);
		}

		/// <summary>
		/// X_Lang selects the language file, X_Prefix limits which file lines are applied, and
		/// X_Write first writes the untranslated strings to "Default_.lng" through
		/// M_Save_untranslated.
		/// </summary>
		public static void M_Localize(string X_Lang, string X_Prefix, bool X_Write) {
			string path = "";
			AL4.DynAStr lines = new AL4.DynAStr();
			AL4.DynAStr untranslated = new AL4.DynAStr();
			AL4.DynAStr keys = new AL4.DynAStr();
			int section = 0;
			int eq = 0;
			bool changed = false;
			try {
				try {
					if (X_Write) {
						M_Save_untranslated("", "Default");
					}
					// Search order: the configured language directory, or the start directory when
					// none is set, then the translated-strings path that M_find_language_file uses
					// for an empty source; if no file is found, nothing is applied.
					path = C_NATIVE_Localize_str.M_Get_path_directory_lang();
					if ("".Equals(path)) {
						path = C_System_functions.M_Start_dir();
					}
					path = M_find_language_file(X_Lang, path);
					if (!C_File_path.M_Exists(path)) {
						path = M_find_language_file(X_Lang, "");
					}
					if (!C_File_path.M_Exists(path)) {
						return;
					}
					lines.Delete_range(0, int.MaxValue);
					M_load(path, lines);
					untranslated.Delete_range(0, int.MaxValue);
					C_NATIVE_Localize_str.M_Get_untranslated_strings(untranslated);
					// A header line selects the same section in the untranslated list, or -1 when
					// that list lacks it, so the lines that follow are ignored until the next
					// header.
					for (int count = lines.Count, k = 0; k < count; k++) {
						string line = lines.get_str(k);
						// Every loop in this class counts down the shared activity counter and
						// calls check_long_operation once it goes negative.
						if (--AL4.AL4_system.global_activity_counter < 0) {
							AL4.AL4_system.check_long_operation();
						}
						if ("[".Equals(AL4.AL4_system.Single_symbol(line, 0))) {
							section = M_find_section(untranslated, line);
						} else if (section >= 0 && C_String_functions.M_Starting(line, X_Prefix)) {
							// The key is the text before the first '='; for "Open=Ouvrir" eq is 4
							// and the key is "Open".
							eq = AL4.AL4_system.Find_str(line, "=");
							string key = AL4.AL4_system.Substring(line, 0, eq - 1);
							// Scans the section's untranslated lines up to the next header or a
							// line identical to the file line. Each line with '=' at the same
							// position and the same key is replaced by the whole translated line,
							// so duplicates in the section all change.
							for (int m = section + 1, last = untranslated.Count; m < last; m++) {
								if (--AL4.AL4_system.global_activity_counter < 0) {
									AL4.AL4_system.check_long_operation();
								}
								string current = untranslated.get_str(m);
								if ("[".Equals(AL4.AL4_system.Single_symbol(current, 0)) || current.Equals(line)) {
									break;
								}
								int eq2 = AL4.AL4_system.Find_str(current, "=");
								if (eq == eq2 && AL4.AL4_system.CompareSubstrWithStr(current, 0, eq2 - 1, key) == 0) {
									untranslated.set_str(m, line);
									changed = true;
								}
							}
						}
					}
					// Splits the merged list into parallel lists, writing the values back into
					// untranslated: a header goes to keys with an empty value, and "Open=Ouvrir"
					// gives key "Open" and value "Ouvrir" at the same index.
					if (changed) {
						keys.Delete_range(0, int.MaxValue);
						for (int count = untranslated.Count, k = 0; k < count; k++) {
							string line = untranslated.get_str(k);
							if (--AL4.AL4_system.global_activity_counter < 0) {
								AL4.AL4_system.check_long_operation();
							}
							if ("[".Equals(AL4.AL4_system.Single_symbol(line, 0))) {
								keys.Add(line);
								untranslated.set_str(k, "");
							} else {
								eq = AL4.AL4_system.Find_str(line, "=");
								keys.Add(AL4.AL4_system.Substring(line, 0, eq - 1));
								untranslated.set_str(k, AL4.AL4_system.Substring(line, eq + 1, line.Length - 1));
							}
						}
						C_NATIVE_Localize_str.M_Set_translated_strings(keys, untranslated);
					}
				} catch (OutOfMemoryException ex) {
					// Out of memory is reported through Any_exception and rethrown only when
					// Recursion_counter is above 1; otherwise the method just returns.
					AL4.AL4_system.Any_exception(ex);
					if (AL4.AL4_system.Recursion_counter > 1) {
						throw;
					}
					return;
				}
			} finally {
				lines.Clear();
				untranslated.Clear();
				keys.Clear();
			}
		}

		/// <summary>
		/// Returns the path of the first .lng file in catalog order whose lower-cased base name
		/// ends with "_" plus X_Lang, or "" when the directory is missing or nothing matches.
		/// Example: X_Lang "DE" matches "German_de.lng"; an empty X_Lang matches "Default_.lng".
		/// </summary>
		public static string M_find_language_file(string X_Lang, string X_Source) {
			string dir = "";
			AL4.DynAStr files = new AL4.DynAStr();
			string result = "";
			try {
				dir = C_String_functions.M_Trailing_slash(X_Source);
				// An empty source means the translated-strings path reported by
				// C_NATIVE_Localize_str.
				if ("".Equals(dir)) {
					dir = C_NATIVE_Localize_str.M_Path_translated_strings();
				}
				if (!C_File_path.M_Directory_exists(dir)) {
					return result;
				}
				files.Delete_range(0, int.MaxValue);
				C_File_path.M_Catalog(dir, files);
				for (int count = files.Count, k = 0; k < count; k++) {
					string name = files.get_str(k);
					if (--AL4.AL4_system.global_activity_counter < 0) {
						AL4.AL4_system.check_long_operation();
					}
					// A name counts when setting its lower-cased extension to .lng leaves it
					// unchanged, so the .lng extension may be in any case.
					if (C_String_functions.M_Lower(name).Equals(C_File_path.M_Change_ext(C_String_functions.M_Lower(name), ".lng"))) {
						string baseName = C_File_path.M_Change_ext(C_String_functions.M_Lower(name), "");
						if (C_String_functions.M_Ending(baseName, "_" + C_String_functions.M_Lower(X_Lang))) {
							result = dir + name;
							return result;
						}
					}
				}
				return result;
			} finally {
				files.Clear();
			}
		}

		/// <summary>
		/// Stored with a trailing slash because callers append file names to it directly.
		/// </summary>
		public static void M_Set_directory_lang(string X_Dir) {
			C_NATIVE_Localize_str.M_Set_path_directory_lang(C_String_functions.M_Trailing_slash(X_Dir));
		}

		public static string M_Get_directory_lang() {
			return C_NATIVE_Localize_str.M_Get_path_directory_lang();
		}

		/// <summary>
		/// Runs at most once while the native saved flag is set; the flag is raised before any file
		/// work, so a failed save is not retried by later calls.
		/// </summary>
		public static void M_Save_untranslated(string X_Lang, string X_Language_name) {
			AL4.DynAStr untranslated = new AL4.DynAStr();
			AL4.DynAStr existing = new AL4.DynAStr();
			AL4.DynAStr files = new AL4.DynAStr();
			string dir = "";
			string fileName = "";
			bool differs = false;
			try {
				if (C_NATIVE_Localize_str.M_Are_untranslated_saved()) {
					return;
				}
				C_NATIVE_Localize_str.M_Set_untranslated_saved(true);
				untranslated.Delete_range(0, int.MaxValue);
				C_NATIVE_Localize_str.M_Get_untranslated_strings(untranslated);
				existing.Delete_range(0, int.MaxValue);
				dir = C_NATIVE_Localize_str.M_Get_path_directory_lang();
				if ("".Equals(dir)) {
					dir = C_System_functions.M_Start_dir();
				}
				// Example: X_Language_name "Default" and X_Lang "" give "Default_.lng" in the
				// language directory.
				fileName = dir + X_Language_name + "_" + X_Lang + ".lng";
				// The previous contents are read before the file is overwritten, so they can be
				// compared with the new list afterwards; a missing file leaves the list empty.
				M_load(fileName, existing);
				// When writing fails outside the start directory, the same name is tried under the
				// translated-strings path with its previous contents reloaded; a second failure
				// ends the method.
				if (!M_save(fileName, untranslated) && !C_System_functions.M_Start_dir().Equals(dir)) {
					fileName = C_String_functions.M_Trailing_slash(C_NATIVE_Localize_str.M_Path_translated_strings()) + X_Language_name + "_" + X_Lang + ".lng";
					M_load(fileName, existing);
					if (!M_save(fileName, untranslated)) {
						return;
					}
				}
				// The lists differ when their line counts differ or any section of the old file
				// lacks the same set of non-empty lines in the new list; with no difference, other
				// files are left alone.
				differs = existing.Count != untranslated.Count;
				if (!differs) {
					for (int count = existing.Count, k = 0; k < count; k++) {
						string line = existing.get_str(k);
						if (--AL4.AL4_system.global_activity_counter < 0) {
							AL4.AL4_system.check_long_operation();
						}
						if ("[".Equals(AL4.AL4_system.Single_symbol(line, 0))) {
							differs = !M_equal_sections(line, existing, untranslated);
							if (differs) {
								break;
							}
						}
					}
				}
				if (!differs) {
					return;
				}
				// Each .lng file in the written file's folder, that file included, gets removals
				// and then additions merged in, and is rewritten only when either changed
				// something.
				string folder = C_File_path.M_Extract_path(fileName);
				files.Delete_range(0, int.MaxValue);
				C_File_path.M_Catalog(folder, files);
				for (int count = files.Count, k = 0; k < count; k++) {
					string name = files.get_str(k);
					if (--AL4.AL4_system.global_activity_counter < 0) {
						AL4.AL4_system.check_long_operation();
					}
					if (C_String_functions.M_Lower(name).Equals(C_File_path.M_Change_ext(C_String_functions.M_Lower(name), ".lng"))) {
						dir = folder + name;
						if (!C_String_functions.M_Lower(dir).Equals(C_String_functions.M_Lower(name))) {
							existing.Clear();
							M_load(dir, existing);
							bool removed = M_delete_not_present(existing, untranslated);
							bool added = M_add_new(existing, untranslated);
							if (removed || added) {
								M_save(dir, existing);
							}
						}
					}
				}
			} finally {
				untranslated.Clear();
				existing.Clear();
				files.Clear();
			}
		}

		/// <summary>
		/// True when the section headed X_Sec holds the same non-empty lines in both lists,
		/// ignoring order and trailing whitespace; duplicates are not counted, so "a=1" twice in
		/// one and once in the other still compares equal.
		/// </summary>
		public static bool M_equal_sections(string X_Sec, AL4.ArrayStr X_A, AL4.ArrayStr X_B) {
			int startA = M_find_str(X_A, X_Sec, 0);
			int endA = M_end_of_sec(X_A, startA);
			int startB = M_find_str(X_B, X_Sec, 0);
			int endB = M_end_of_sec(X_B, startB);
			for (int k = startA + 1; k <= endA; k++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if (!"".Equals(X_A.get_str(k))) {
					int found = M_find_str(X_B, X_A.get_str(k), startB);
					// A result of startB would be the header itself and -1 means absent; both
					// count as missing.
					if (found <= startB || found > endB) {
						return false;
					}
				}
			}
			for (int k = startB + 1; k <= endB; k++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if (!"".Equals(X_B.get_str(k))) {
					int found = M_find_str(X_A, X_B.get_str(k), startA);
					if (found <= startA || found > endA) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Linear search from X_Start for the first line equal to X_What after M_RTrim on both; -1
		/// when none.
		/// </summary>
		public static int M_find_str(AL4.ArrayStr X_List, string X_What, int X_Start) {
			string what = C_String_functions.M_RTrim(X_What);
			for (int k = X_Start, count = X_List.Count; k < count; k++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if (what.Equals(C_String_functions.M_RTrim(X_List.get_str(k)))) {
					return k;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the index of the section's last line, the one before the next header. Example:
		/// for "[A]", "x=1", "y=2", "[B]" and X_Line 0, k reaches 3 at "[B]" and the result is 2.
		/// </summary>
		public static int M_end_of_sec(AL4.ArrayStr X_List, int X_Line) {
			int result = 0;
			for (int k = X_Line + 1, last = X_List.Count; k <= last; k++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				result = k - 1;
				if ("[".Equals(AL4.AL4_system.Single_symbol(X_List.get_str(k), 0))) {
					return result;
				}
			}
			return result;
		}

		/// <summary>
		/// A section missing from X_Old is appended line by line, header included; a key missing
		/// from an existing section is inserted right after its header, so several new keys end up
		/// in reverse order. Returns whether anything was added.
		/// </summary>
		public static bool M_add_new(AL4.ArrayStr X_Old, AL4.ArrayStr X_New) {
			int section = 0;
			bool changed = false;
			try {
				for (int count = X_New.Count, k = 0; k < count; k++) {
					string line = X_New.get_str(k);
					if (--AL4.AL4_system.global_activity_counter < 0) {
						AL4.AL4_system.check_long_operation();
					}
					if ("[".Equals(AL4.AL4_system.Single_symbol(line, 0))) {
						section = M_find_section(X_Old, line);
					}
					// Lines before the first header use section 0, so they are checked against
					// X_Old from index 1.
					if (section < 0) {
						changed = true;
						X_Old.Add(line);
					} else if (!"[".Equals(AL4.AL4_system.Single_symbol(line, 0))) {
						int eq = AL4.AL4_system.Find_str(line, "=");
						string key = AL4.AL4_system.Substring(line, 0, eq - 1);
						bool found = false;
						for (int m = section + 1, last = X_Old.Count; m < last; m++) {
							if (--AL4.AL4_system.global_activity_counter < 0) {
								AL4.AL4_system.check_long_operation();
							}
							string old = X_Old.get_str(m);
							if ("[".Equals(AL4.AL4_system.Single_symbol(old, 0))) {
								break;
							}
							eq = AL4.AL4_system.Find_str(old, "=");
							if (AL4.AL4_system.CompareSubstrWithStr(old, 0, eq - 1, key) == 0) {
								found = true;
								break;
							}
						}
						if (!found) {
							changed = true;
							// Inserting shifts later indices, which does no harm because each
							// following header is looked up again by M_find_section.
							X_Old.Insert(section + 1, line);
						}
					}
				}
				return changed;
			} catch (OutOfMemoryException ex) {
				// Same out-of-memory handling as M_Localize, returning false.
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return false;
			}
		}

		/// <summary>
		/// Removes key lines that X_New no longer has in the same section and returns whether any
		/// line was deleted. The first pass prefixes doomed lines with " - ", the second deletes
		/// every line starting with that marker.
		/// </summary>
		public static bool M_delete_not_present(AL4.ArrayStr X_Old, AL4.ArrayStr X_New) {
			bool skipSection = false;
			int section = 0;
			bool deleted = false;
			for (int count = X_Old.Count, k = 0; k < count; k++) {
				string line = X_Old.get_str(k);
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if ("[".Equals(AL4.AL4_system.Single_symbol(line, 0))) {
					skipSection = false;
					section = M_find_section(X_New, line);
					// A section that X_New lacks is kept: its header gets a dated note and its
					// lines are skipped.
					if (section < 0) {
						M_mark_section_remove(X_Old, k);
						skipSection = true;
					}
					// section now points at the line after the header in X_New, or at 0 when the
					// section was not found.
					section++;
				} else if (!skipSection) {
					// The key keeps its '=', so "Open=" does not match "OpenAll=x" in X_New; lines
					// whose key is empty are left alone.
					string key = AL4.AL4_system.Substring(line, 0, AL4.AL4_system.Find_str(line, "="));
					if (!"".Equals(key)) {
						for (int m = AL4.AL4_system.imax(section, 0), last = X_New.Count; m < last; m++) {
							string newLine = X_New.get_str(m);
							if (--AL4.AL4_system.global_activity_counter < 0) {
								AL4.AL4_system.check_long_operation();
							}
							// Reaching the next header of X_New before a line that starts with the
							// key marks the old line.
							if ("[".Equals(AL4.AL4_system.Single_symbol(newLine, 0))) {
								X_Old.set_str(k, " - " + line);
								break;
							}
							if (C_String_functions.M_Starting(newLine, key)) {
								break;
							}
						}
					}
				}
			}
			// Deleting from the end keeps the indices of lines not yet visited valid.
			for (int k = X_Old.Count - 1; k >= 0; k--) {
				string line = X_Old.get_str(k);
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if (C_String_functions.M_Starting(line, " - ")) {
					deleted = true;
					X_Old.Delete(k);
				}
			}
			return deleted;
		}

		/// <summary>
		/// Rewrites the header to its text through ']' plus a note and the current time, dropping
		/// anything after the ']'; the date-time reference made here is released in finally.
		/// </summary>
		public static void M_mark_section_remove(AL4.ArrayStr X_Old, int X_Start) {
			AL4.Ref_obj now = C_Date_time.St_date_time.New();
			try {
				string line = X_Old.get_str(X_Start);
				AL4.AL4_object.Object_assign_hard(ref now, C_Date_time.M_Now().Obj);
				X_Old.set_str(X_Start, AL4.AL4_system.Substring(line, 0, AL4.AL4_system.Find_str(line, "]")) + " // did not used ? " + C_Date_time.M_S(now));
			} finally {
				now.Ref_dec_hard();
			}
		}

		/// <summary>
		/// Compares headers only through their first ']', so "[Main] // did not used ? ..." from
		/// M_mark_section_remove still matches "[Main]"; -1 when absent.
		/// </summary>
		public static int M_find_section(AL4.ArrayStr X_L, string X_Section) {
			string name = AL4.AL4_system.Substring(X_Section, 0, AL4.AL4_system.Find_str(X_Section, "]"));
			for (int count = X_L.Count, k = 0; k < count; k++) {
				string line = X_L.get_str(k);
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				if ("[".Equals(AL4.AL4_system.Single_symbol(line, 0)) && AL4.AL4_system.CompareSubstrWithStr(line, 0, AL4.AL4_system.Find_str(line, "]"), name) == 0) {
					return k;
				}
			}
			return -1;
		}

		public static bool M_save(string X_Path, AL4.ArrayStr X_Lines) {
			// Starts as the NONE stream's link so the finally block always has a reference to
			// release.
			AL4.Ref_obj stream = C_File_stream.NoneObj_C_File_stream.hard_link;
			try {
				// Writes with encoding 2 and a byte order mark; success is judged only by the file
				// existing after M_Close.
				AL4.AL4_object.Object_assign_hard_noincref(ref stream, C_File_stream.M_Write_file_stream(X_Path, false).Obj);
				((C_File_stream)stream.Obj).Do.M_Set_encoding(2);
				((C_File_stream)stream.Obj).Do.M_Write_bom();
				for (int count = X_Lines.Count, k = 0; k < count; k++) {
					string line = X_Lines.get_str(k);
					if (--AL4.AL4_system.global_activity_counter < 0) {
						AL4.AL4_system.check_long_operation();
					}
					((C_File_stream)stream.Obj).Do.M_Write_line(line);
				}
				((C_File_stream)stream.Obj).Do.M_Close();
				return C_File_path.M_Exists(X_Path);
			} finally {
				stream.Ref_dec_hard();
			}
		}

		public static bool M_load(string X_Path, AL4.ArrayStr X_Lines) {
			AL4.Ref_obj stream = C_Memory_stream.NoneObj_C_Memory_stream.hard_link;
			try {
				// Cleared first, so a missing file leaves the list empty and returns false.
				X_Lines.Clear();
				if (!C_File_path.M_Exists(X_Path)) {
					return false;
				}
				AL4.AL4_object.Object_assign_hard_noincref(ref stream, C_Memory_stream.M_File_to_memory(X_Path).Obj);
				((C_Memory_stream)stream.Obj).Do.M_Set_encoding(0);
				((C_Memory_stream)stream.Obj).Do.M_Detect_encoding();
				// A detected encoding 1 is switched to 2 before reading.
				if (((C_Memory_stream)stream.Obj).F_Encoding == 1) {
					((C_Memory_stream)stream.Obj).Do.M_Set_encoding(2);
				}
				// Reads until the stream reports its end; int.MaxValue only bounds the loop.
				for (int k = 0; k < int.MaxValue; k++) {
					if (--AL4.AL4_system.global_activity_counter < 0) {
						AL4.AL4_system.check_long_operation();
					}
					if (((C_Memory_stream)stream.Obj).Do.M_Ended()) {
						break;
					}
					string line = ((C_Memory_stream)stream.Obj).Do.M_Get_line();
					X_Lines.Add(M_trim_CR_LF(line));
				}
				return true;
			} catch (OutOfMemoryException ex) {
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return false;
			} finally {
				stream.Ref_dec_hard();
			}
		}

		/// <summary>
		/// Strips CR and LF from both ends, one character per pass, leading ones first, stopping
		/// when neither end has one. Example: CR, LF, "abc", CR, LF loses its two leading
		/// characters, then the trailing LF and CR, leaving "abc".
		/// </summary>
		public static string M_trim_CR_LF(string X_S) {
			string result = X_S;
			for (int k = 0, count = result.Length; k < count; k++) {
				if (--AL4.AL4_system.global_activity_counter < 0) {
					AL4.AL4_system.check_long_operation();
				}
				string first = AL4.AL4_system.Single_symbol(result, 0);
				if ("\r".Equals(first) || "\n".Equals(first)) {
					result = AL4.AL4_system.Substring(result, 1, result.Length - 1);
				} else {
					string last = AL4.AL4_system.Single_symbol(result, result.Length - 1);
					if (!"\r".Equals(last) && !"\n".Equals(last)) {
						break;
					}
					result = AL4.AL4_system.Substring(result, 0, result.Length - 2);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns name and code pairs separated by ';', split at the base name's last '_';
		/// "German_de.lng" gives "German;de". The translated-strings path is read only when the
		/// first directory yields nothing.
		/// </summary>
		public static string M_List_languages() {
			string dir = "";
			AL4.DynAStr files = new AL4.DynAStr();
			string result = "";
			try {
				dir = C_NATIVE_Localize_str.M_Get_path_directory_lang();
				if ("".Equals(dir)) {
					dir = C_System_functions.M_Start_dir();
				}
				for (int pass = 0; pass < 2; pass++) {
					if (--AL4.AL4_system.global_activity_counter < 0) {
						AL4.AL4_system.check_long_operation();
					}
					files.Delete_range(0, int.MaxValue);
					C_File_path.M_Catalog(dir, files);
					for (int count = files.Count, k = 0; k < count; k++) {
						string name = files.get_str(k);
						if (--AL4.AL4_system.global_activity_counter < 0) {
							AL4.AL4_system.check_long_operation();
						}
						if (C_String_functions.M_Lower(name).Equals(C_File_path.M_Change_ext(C_String_functions.M_Lower(name), ".lng"))) {
							string baseName = C_File_path.M_Change_ext(name, "");
							int underscore = C_String_functions.M_Find_last(baseName, "_");
							result = result + ";" + AL4.AL4_system.Substring(baseName, 0, underscore - 1) + ";" + AL4.AL4_system.Substring(baseName, underscore + 1, baseName.Length - 1);
						}
					}
					if (!"".Equals(result)) {
						break;
					}
					dir = C_NATIVE_Localize_str.M_Path_translated_strings();
				}
				// Drops the ';' placed before the first entry.
				result = AL4.AL4_system.Substring(result, 1, result.Length - 1);
				return result;
			} catch (OutOfMemoryException ex) {
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return "";
			} finally {
				files.Clear();
			}
		}

		/// <summary>
		/// DATA gets one element, the count RTTI_object_info_field reports.
		/// </summary>
		static C_Localize_str() {
			First_localize_item = 0;
			DATA = new AL4.FixAStr(new string[] { "" });
		}
	};

}
