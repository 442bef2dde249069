/*
 * Finds and jumps to the declaration of the word under the cursor in the current source. A line
 * starting with LIKE or REVERT goes to M_goto_by_comment, a quoted or braced word goes to the
 * enum-item or type lookup, and any other word is searched in four stages, each returning on its
 * first hit: the parameters of the enclosing routine header, the local declarations just below
 * that header, M_Find_declaration on the current source, and M_Find_declaration on each imported
 * source. On a hit, the code pushes an origin record and a destination record into F_navigation at
 * F_n_pos. It then moves the selection and cursor onto the declaration and calls
 * M_navigate_selected.
 */
namespace AL4_project
{
	using AL4;

	public partial class Methods_C_Ide_al4:Methods_C_Form
	{
		/// <summary>
		/// Reads and moves the cursor and selection (F_X_pos, F_Y_pos, F_X_start, F_X_end,
		/// F_Y_start, F_Y_end) of the current source, and changes F_navigation and F_n_pos on THIS.
		/// Throughout, AL4_system.Substring takes an inclusive end index. So Substring(s, 0,
		/// s.Length-1-1) drops the last character, and Substring(s, 0, Find_str(s, "//")-1) keeps
		/// only the text before "//".
		/// </summary>
		public virtual void M_goto_symbol_under_cursor()
		{
			// Each Ref_obj local holds a hard reference and is released in the finally block at
			// the end. Each hit branch has its own pair of St_navigation_pos objects
			// (lv_pos/lv_pos1, lv_pos3/lv_pos4, lv_pos6/lv_pos7, lv_pos9/lv_pos10).
			Ref_obj lv_this = C_Ide_source.NoneObj_C_Ide_source.hard_link; Ref_obj lv_prev_this = C_Ide_source.NoneObj_C_Ide_source.hard_link; string lv_line = ""; string lv_sel_text = ""; int lv_x = 0; int lv_x1 = 0; string lv_ident = ""; int lv_x2 = 0; int lv_y2 = 0; string lv_trimmed = ""; DynAStr lv_params = new DynAStr(); string lv_param = ""; string lv_ident1 = ""; Ref_obj lv_pos = C_Ide_al4.St_navigation_pos.New(); Ref_obj lv_pos1 = C_Ide_al4.St_navigation_pos.New(); bool lv_dot_found = false; string lv_item_class = ""; Ref_obj lv_pos3 = C_Ide_al4.St_navigation_pos.New(); Ref_obj lv_pos4 = C_Ide_al4.St_navigation_pos.New(); Ref_obj lv_pos6 = C_Ide_al4.St_navigation_pos.New(); Ref_obj lv_pos7 = C_Ide_al4.St_navigation_pos.New(); DynAStr lv_imports = new DynAStr(); string lv_path = ""; Ref_obj lv_pos9 = C_Ide_al4.St_navigation_pos.New(); Ref_obj lv_pos10 = C_Ide_al4.St_navigation_pos.New(); string lv_saved_text = "";
			// Raises the hard-reference count on THIS while the method runs; the finally block
			// calls Ref_dec_hard on it.
			THIS.hard_link.Count += 2;
			try
			{
				try
				{
					// lv_this starts as the current source but is reassigned to each imported
					// source during the last stage.
					AL4_object.Object_assign_hard(ref lv_this, THIS.Do.M_Current_source().Obj);
					// Keeps the source the jump starts from, so the origin navigation record still
					// names the right class, path and line after lv_this has moved to an imported
					// source.
					AL4_object.Object_assign_hard(ref lv_prev_this, lv_this.Obj);
					// The trimmed line is used only for the keyword test below; later column
					// arithmetic re-reads the untrimmed line.
					lv_line = C_String_functions.M_Trim(((C_Ide_source)lv_this.Obj).F_Text.get_str(((C_Ide_source)lv_this.Obj).F_Y_pos));
					// Lines starting with LIKE or REVERT are resolved by their comment, not by the
					// word under the cursor.
					if (AL4_system.ArrayContains(new string[]{"LIKE", "REVERT"}, C_Ide_source.M_Starting_ident(lv_line)))
					{
						THIS.Do.M_goto_by_comment();
						return;
					}
					// Selects the word at the cursor; the selection text read back is the name to
					// resolve.
					THIS.Do.M_select_current_word(true);
					lv_sel_text = ((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Selection();
					// With no word under the cursor there is nothing to look up, and neither the
					// navigation history nor the selection changes.
					if ("".Equals(lv_sel_text))
					{
						return;
					}
					((C_Ide_source)lv_this.Obj.write).F_Y_pos = ((C_Ide_source)lv_this.Obj).F_Y_end;
					((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_end+1;
					// Re-read without trimming, because F_X_start and F_X_end are columns in the
					// raw line.
					lv_line = ((C_Ide_source)lv_this.Obj).F_Text.get_str(((C_Ide_source)lv_this.Obj).F_Y_pos);
					// lv_x is the column just before the selected word. For "{Pal}.{Color}.'Red'"
					// with Red selected, it points at the opening quote.
					lv_x = ((C_Ide_source)lv_this.Obj).F_X_start-1;
					// A word enclosed by quotes on both sides is treated as an enum item. The
					// quotes are kept in lv_sel_text, and lv_x moves to the last non-blank
					// character before the opening quote (the '.' in the example).
					if ("'".Equals(AL4_system.Single_symbol(lv_line, lv_x)) && "'".Equals(AL4_system.Single_symbol(lv_line, ((C_Ide_source)lv_this.Obj).F_X_end+1)))
					{
						lv_sel_text = "'" + lv_sel_text + "'";
						// Substring up to lv_x-1 is the text before the bracket; TrimR and
						// Length-1 give the index of its last non-blank character.
						lv_x = C_String_functions.M_TrimR(AL4_system.Substring(lv_line, 0, lv_x-1)).Length-1;
					}
					else if ("{".Equals(AL4_system.Single_symbol(lv_line, lv_x)) && "}".Equals(AL4_system.Single_symbol(lv_line, ((C_Ide_source)lv_this.Obj).F_X_end+1)))
					{
						// Same as the quote case, but for a word inside braces, which is treated
						// as a type name.
						lv_sel_text = "{" + lv_sel_text + "}";
						lv_x = C_String_functions.M_TrimR(AL4_system.Substring(lv_line, 0, lv_x-1)).Length-1;
					}
					// A '.' before the word means it is qualified. lv_x steps back over the dot to
					// the last non-blank character before it.
					if (".".Equals(AL4_system.Single_symbol(lv_line, lv_x)))
					{
						lv_x = C_String_functions.M_TrimR(AL4_system.Substring(lv_line, 0, lv_x-1)).Length-1;
						// A qualifier ending in '}' is a braced type. The code takes it from the
						// last '{' before lv_x through the '}', e.g. lv_ident = "{Color}".
						if ("}".Equals(AL4_system.Single_symbol(lv_line, lv_x)))
						{
							lv_x1 = C_String_functions.M_Find_last(AL4_system.Substring(lv_line, 0, lv_x), "{");
							lv_ident = AL4_system.Substring(lv_line, lv_x1, lv_x);
							// lv_x now points just before that '{' (the '.' in "{Pal}.{Color}"),
							// and lv_x2 points at the character before that dot.
							lv_x = C_String_functions.M_TrimR(AL4_system.Substring(lv_line, 0, lv_x1-1)).Length-1;
							lv_x2 = C_String_functions.M_TrimR(AL4_system.Substring(lv_line, 0, lv_x-1)).Length-1;
							// Only for quoted words, a second braced qualifier before a dot is
							// prepended, turning "{Color}" into "{Pal}.{Color}". Without a
							// qualifier, lv_ident stays "".
							if ("'".Equals(AL4_system.Single_symbol(lv_sel_text, 0)) && ".".Equals(AL4_system.Single_symbol(lv_line, lv_x)) && "}".Equals(AL4_system.Single_symbol(lv_line, lv_x2)))
							{
								lv_x = lv_x2;
								lv_x1 = C_String_functions.M_Find_last(AL4_system.Substring(lv_line, 0, lv_x), "{");
								lv_ident = AL4_system.Substring(lv_line, lv_x1, lv_x) + "." + lv_ident;
							}
						}
					}
					// Quoted words go to the enum-item lookup, with the qualifier found above
					// (possibly empty).
					if ("'".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
					{
						lv_line = ((C_Ide_source)lv_this.Obj).F_Text.get_str(((C_Ide_source)lv_this.Obj).F_Y_pos);
						THIS.Do.M_goto_enum_item_decl(lv_ident, lv_sel_text);
						return;
					}
					// Braced words go to the type lookup with the same qualifier.
					if ("{".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
					{
						THIS.Do.M_goto_type_decl(lv_ident, lv_sel_text);
						return;
					}
					if ("{".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
					{
						THIS.Do.M_goto_class_decl(lv_sel_text);
						return;
					}
					// Scans upward from the cursor line to the nearest routine header. The
					// first-letter test against "FMOCDTS" is a cheap filter before the keyword
					// lookup. lv_x1 is reused here to hold the header line index.
					for (int lv_y = ((C_Ide_source)lv_this.Obj).F_Y_pos; lv_y > -1; --lv_y)
					{
						// Decrements the shared activity counter on each pass and calls
						// check_long_operation whenever it goes below zero; every loop in this
						// method does the same.
						if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
						{
							AL4_system.check_long_operation();
						}
						lv_line = C_String_functions.M_Trim(((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y));
						if ("FMOCDTS".Contains(AL4_system.Single_symbol(lv_line, 0)))
						{
							if (AL4_system.ArrayContains(new string[]{"FUN", "FUNCTION", "METHOD", "OVERRIDE", "CONSTRUCT", "DESTRUCT", "TEST", "SCENARIO", "OPERATOR"}, C_Ide_source.M_Ident_starting(lv_line)))
							{
								lv_x1 = lv_y;
								break;
							}
						}
					}
					// The header line is read untrimmed, and any trailing // comment is cut off
					// before the parameter list is parsed.
					lv_line = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_x1);
					if (lv_line.Contains("//"))
					{
						lv_line = AL4_system.Substring(lv_line, 0, AL4_system.Find_str(lv_line, "//")-1);
					}
					lv_y2 = -1;
					// A header whose '(' has no matching ')' on its own line continues on the
					// following lines. Those lines are appended, comment-stripped and joined with
					// spaces, until a ')' appears or the text ends.
					if (lv_line.Contains("(") && !lv_line.Contains(")"))
					{
						int lv_count = ((C_Ide_source)lv_this.Obj).F_Text.Count;
						for (int lv_y = AL4_system.imax(lv_x1+1, 0); lv_y < lv_count; ++lv_y)
						{
							lv_trimmed = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y);
							if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
							{
								AL4_system.check_long_operation();
							}
							if (lv_trimmed.Contains("//"))
							{
								lv_trimmed = AL4_system.Substring(lv_trimmed, 0, AL4_system.Find_str(lv_trimmed, "//")-1);
							}
							lv_line = lv_line + " " + lv_trimmed;
							if (lv_line.Contains(")"))
							{
								break;
							}
						}
					}
					// Only headers with a parameter list are searched for parameters. lv_y2 stays
					// -1 otherwise, so this stage is skipped.
					if (lv_line.Contains("("))
					{
						// Keeps the text strictly between the first '(' and the first ')', then
						// splits it on commas. The list is emptied before the split.
						lv_line = AL4_system.Substring(lv_line, AL4_system.Find_str(lv_line, "(")+1, AL4_system.Find_str(lv_line, ")")-1);
						lv_params.Delete_range(0, int.MaxValue);
						C_String_functions.M_Split(lv_params, lv_line, ",");
						int lv_count = lv_params.Count;
						for (int lv_i = 0; lv_i < lv_count; ++lv_i)
						{
							lv_param = lv_params.get_str(lv_i);
							if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
							{
								AL4_system.check_long_operation();
							}
							// Tabs become spaces so that the first space always separates the type
							// from the name. The text from that space onward, trimmed, is the name
							// part, e.g. "INT count" gives "count".
							lv_param = C_String_functions.M_Replace(C_String_functions.M_Trim(lv_param), "\t", " ");
							lv_param = C_String_functions.M_Trim(AL4_system.Substring(lv_param, AL4_system.Find_str(lv_param, " "), lv_param.Length-1));
							lv_ident1 = lv_param;
							// For "items|Item", lv_ident1 becomes "items" and lv_param becomes
							// "itemsItem". This concatenated form matches the item-class form
							// built in the local-declaration stage. Without '|', lv_param is "",
							// so only the plain name can match.
							if (lv_ident1.Contains("|"))
							{
								lv_ident1 = C_String_functions.M_Trim(AL4_system.Substring(lv_ident1, 0, AL4_system.Find_str(lv_ident1, "|")-1));
								lv_param = AL4_system.Substring(lv_param, 0, lv_ident1.Length-1) + C_String_functions.M_Trim(AL4_system.Substring(lv_param, lv_ident1.Length+1, lv_param.Length-1));
							}
							else
							{
								lv_param = "";
							}
							// On a match, lv_y2 is set to the header line, so the next search
							// starts from there.
							if (lv_sel_text.Equals(lv_ident1) || lv_sel_text.Equals(lv_param))
							{
								lv_y2 = lv_x1;
								break;
							}
						}
					}
					// Finds the first line from the header onward that contains the selected text;
					// that line becomes the target of the jump.
					if (lv_y2 >= 0)
					{
						int lv_count = ((C_Ide_source)lv_this.Obj).F_Text.Count;
						for (int lv_y = AL4_system.imax(lv_y2, 0); lv_y < lv_count; ++lv_y)
						{
							lv_trimmed = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y);
							if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
							{
								AL4_system.check_long_operation();
							}
							if (AL4_system.Find_str(lv_trimmed, lv_sel_text) >= 0)
							{
								((C_Ide_source)lv_this.Obj.write).F_Y_start = lv_y;
								lv_line = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y);
								((C_Ide_source)lv_this.Obj.write).F_X_start = AL4_system.Find_str(lv_line, AL4_system.Substring(lv_ident1, 0, lv_ident1.Length-1-1))+1;
								// An empty history sets F_n_pos to -1, so the increment below
								// inserts at index 0.
								if (((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Count == 0)
								{
									((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = -1;
								}
								// The origin (source class, path and cursor line) is pushed only
								// when it differs from the record at F_n_pos in class name or
								// line. Repeated jumps from the same spot therefore leave a single
								// origin entry.
								if (!((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Class) || ((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Line != ((C_Ide_source)lv_prev_this.Obj).F_Y_pos)
								{
									((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
									AL4_object.Object_assign_hard(ref lv_pos, C_Ide_al4.St_navigation_pos.New().Obj);
									((C_Ide_al4.St_navigation_pos)lv_pos.Obj.write).f_Class = ((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name();
									((C_Ide_al4.St_navigation_pos)lv_pos.Obj.write).f_File_path = ((C_Ide_source)lv_prev_this.Obj).Do.M_Path();
									((C_Ide_al4.St_navigation_pos)lv_pos.Obj.write).f_Line = ((C_Ide_source)lv_prev_this.Obj).F_Y_pos;
									((C_Ide_al4.St_navigation_pos)lv_pos.Obj.write).f_Word = lv_sel_text;
									((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos);
								}
								// lv_sel_text is changed below only to place the selection; the
								// finally block puts the original text back.
								lv_saved_text = lv_sel_text;
								try
								{
									// A word starting with '{' or a quote loses its last character
									// here, e.g. "'Red'" becomes "'Red". The next line searches
									// the declaration line for this text minus one more character.
									if ("{'".Contains(AL4_system.Single_symbol(lv_sel_text, 0)))
									{
										lv_sel_text = AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1);
									}
									((C_Ide_source)lv_this.Obj.write).F_X_start = AL4_system.Find_str(lv_line, AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1));
									((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_start;
									((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_start + lv_sel_text.Length-1;
									// For a braced word, the selection is extended to the first
									// '}' on the line, so it covers the whole type name.
									if ("{".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
									{
										((C_Ide_source)lv_this.Obj.write).F_X_end = AL4_system.Find_str(lv_line, "}");
									}
									((C_Ide_source)lv_this.Obj.write).F_Y_pos = ((C_Ide_source)lv_this.Obj).F_Y_end;
									((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_end+1;
									((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
									// The destination record goes right after the origin, and
									// F_n_pos ends on it. It uses lv_this, which during the import
									// stage is the imported source.
									AL4_object.Object_assign_hard(ref lv_pos1, C_Ide_al4.St_navigation_pos.New().Obj);
									((C_Ide_al4.St_navigation_pos)lv_pos1.Obj.write).f_Class = ((C_Ide_source)lv_this.Obj).Do.M_Class_name();
									((C_Ide_al4.St_navigation_pos)lv_pos1.Obj.write).f_File_path = ((C_Ide_source)lv_this.Obj).Do.M_Path();
									((C_Ide_al4.St_navigation_pos)lv_pos1.Obj.write).f_Line = ((C_Ide_source)lv_this.Obj).F_Y_start;
									((C_Ide_al4.St_navigation_pos)lv_pos1.Obj.write).f_Word = lv_sel_text;
									((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos1);
									// Called only after the selection and cursor of lv_this and
									// the new history entry are in place.
									THIS.Do.M_navigate_selected();
									// For an unquoted word, the cursor moves one column right and
									// the word is reselected. For a quoted one, a one-line
									// selection of lv_sel_text.Length characters is set from the
									// cursor.
									if (!"'".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
									{
										((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_pos+1;
										THIS.Do.M_select_current_word(true);
									}
									else
									{
										((C_Ide_source)lv_this.Obj.write).F_Y_start = ((C_Ide_source)lv_this.Obj).F_Y_pos;
										((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_pos;
										((C_Ide_source)lv_this.Obj.write).F_X_start = ((C_Ide_source)lv_this.Obj).F_X_pos;
										((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_pos + lv_sel_text.Length;
									}
								}
								finally
								{
									// Restored before the return so the saved text, not the
									// shortened one, is what the variable holds when the method
									// ends.
									lv_sel_text = lv_saved_text;
								}
								return;
							}
						}
					}
					// Second stage: the local declarations that follow the routine header,
					// starting on the line after it.
					int lv_text_count = ((C_Ide_source)lv_this.Obj).F_Text.Count;
					for (int lv_y = AL4_system.imax(lv_x1+1, 0); lv_y < lv_text_count; ++lv_y)
					{
						lv_trimmed = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y);
						if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
						{
							AL4_system.check_long_operation();
						}
						lv_trimmed = C_String_functions.M_Trim(lv_trimmed);
						if (lv_trimmed.Contains("//"))
						{
							lv_trimmed = AL4_system.Substring(lv_trimmed, 0, AL4_system.Find_str(lv_trimmed, "//")-1);
						}
						// A line ending in '.' ends the declaration block. The dot is removed and
						// lv_dot_found is set; the flag is never cleared, so the scan stops after
						// this line.
						if (".".Equals(AL4_system.Single_symbol(lv_trimmed, lv_trimmed.Length-1)))
						{
							lv_dot_found = true;
							lv_trimmed = C_String_functions.M_TrimR(AL4_system.Substring(lv_trimmed, 0, lv_trimmed.Length-1-1));
						}
						// Recognises "BOOL x", "INT x", "STR x" and similar lines. "BIRS" filters
						// on the first letter before the keyword lookup, and the type keyword is
						// dropped, leaving the names, e.g. "INT count, total" gives "count,
						// total".
						bool lv_simple_type = false;
						if ("BIRS".Contains(AL4_system.Single_symbol(lv_trimmed, 0)))
						{
							if (AL4_system.ArrayContains(new string[]{"BOOL", "BYTE", "INT", "INTEGER", "REAL", "STR", "STRING"}, C_Ide_source.M_Ident_starting(lv_trimmed)))
							{
								lv_trimmed = C_String_functions.M_Replace_all(lv_trimmed, "\t", " ");
								lv_trimmed = C_String_functions.M_TrimL(AL4_system.Substring(lv_trimmed, AL4_system.Find_str(lv_trimmed, " "), lv_trimmed.Length-1));
								lv_simple_type = true;
							}
						}
						// A line led by a braced type, such as "{Color} c", keeps the text after
						// the first '}'.
						if (!lv_simple_type)
						{
							if ("{".Equals(AL4_system.Single_symbol(lv_trimmed, 0)))
							{
								lv_trimmed = C_String_functions.M_TrimL(AL4_system.Substring(lv_trimmed, AL4_system.Find_str(lv_trimmed, "}")+1, lv_trimmed.Length-1));
							}
							else
							{
								// Any other line is skipped while no terminating dot has been
								// seen. A non-declaration line that itself ends in '.' ends the
								// scan.
								if (!lv_dot_found)
								{
									continue;
								}
								break;
							}
						}
						// Only the first name on a declaration line is compared.
						lv_ident1 = C_Ide_source.M_Ident_starting(lv_trimmed);
						lv_trimmed = C_String_functions.M_TrimL(AL4_system.Substring(lv_trimmed, lv_ident1.Length, lv_trimmed.Length-1));
						lv_item_class = "";
						// For "items|Item", lv_item_class is "itemsItem", the same form the
						// parameter stage builds.
						if ("|".Equals(AL4_system.Single_symbol(lv_trimmed, 0)))
						{
							lv_item_class = lv_ident1 + C_Ide_source.M_Ident_starting(C_String_functions.M_TrimL(AL4_system.Substring(lv_trimmed, 1, lv_trimmed.Length-1)));
						}
						// A match records the declaration line and ends the scan.
						if (lv_sel_text.Equals(lv_ident1) || lv_sel_text.Equals(lv_item_class))
						{
							lv_y2 = lv_y;
							break;
						}
						// The line that carried the terminating dot has now been checked, so no
						// line after it is examined.
						if (lv_dot_found)
						{
							break;
						}
					}
					// The loop runs once, for line lv_y2. The hit is handled as in the parameter
					// case, except that the declaration line itself is the target line.
					if (lv_y2 >= 0)
					{
						for (int lv_y = AL4_system.imax(lv_y2, 0); lv_y < lv_y2+1; ++lv_y)
						{
							lv_trimmed = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y);
							if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
							{
								AL4_system.check_long_operation();
							}
							((C_Ide_source)lv_this.Obj.write).F_Y_start = lv_y2;
							lv_line = lv_trimmed;
							if (((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Count == 0)
							{
								((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = -1;
							}
							if (!((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Class) || ((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Line != ((C_Ide_source)lv_prev_this.Obj).F_Y_pos)
							{
								((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
								AL4_object.Object_assign_hard(ref lv_pos3, C_Ide_al4.St_navigation_pos.New().Obj);
								((C_Ide_al4.St_navigation_pos)lv_pos3.Obj.write).f_Class = ((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name();
								((C_Ide_al4.St_navigation_pos)lv_pos3.Obj.write).f_File_path = ((C_Ide_source)lv_prev_this.Obj).Do.M_Path();
								((C_Ide_al4.St_navigation_pos)lv_pos3.Obj.write).f_Line = ((C_Ide_source)lv_prev_this.Obj).F_Y_pos;
								((C_Ide_al4.St_navigation_pos)lv_pos3.Obj.write).f_Word = lv_sel_text;
								((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos3);
							}
							lv_saved_text = lv_sel_text;
							try
							{
								if ("{'".Contains(AL4_system.Single_symbol(lv_sel_text, 0)))
								{
									lv_sel_text = AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1);
								}
								((C_Ide_source)lv_this.Obj.write).F_X_start = AL4_system.Find_str(lv_line, AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1));
								((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_start;
								((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_start + lv_sel_text.Length-1;
								if ("{".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
								{
									((C_Ide_source)lv_this.Obj.write).F_X_end = AL4_system.Find_str(lv_line, "}");
								}
								((C_Ide_source)lv_this.Obj.write).F_Y_pos = ((C_Ide_source)lv_this.Obj).F_Y_end;
								((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_end+1;
								((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
								AL4_object.Object_assign_hard(ref lv_pos4, C_Ide_al4.St_navigation_pos.New().Obj);
								((C_Ide_al4.St_navigation_pos)lv_pos4.Obj.write).f_Class = ((C_Ide_source)lv_this.Obj).Do.M_Class_name();
								((C_Ide_al4.St_navigation_pos)lv_pos4.Obj.write).f_File_path = ((C_Ide_source)lv_this.Obj).Do.M_Path();
								((C_Ide_al4.St_navigation_pos)lv_pos4.Obj.write).f_Line = ((C_Ide_source)lv_this.Obj).F_Y_start;
								((C_Ide_al4.St_navigation_pos)lv_pos4.Obj.write).f_Word = lv_sel_text;
								((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos4);
								THIS.Do.M_navigate_selected();
								if (!"'".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
								{
									((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_pos+1;
									THIS.Do.M_select_current_word(true);
								}
								else
								{
									((C_Ide_source)lv_this.Obj.write).F_Y_start = ((C_Ide_source)lv_this.Obj).F_Y_pos;
									((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_pos;
									((C_Ide_source)lv_this.Obj.write).F_X_start = ((C_Ide_source)lv_this.Obj).F_X_pos;
									((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_pos + lv_sel_text.Length;
								}
							}
							finally
							{
								lv_sel_text = lv_saved_text;
							}
							return;
						}
					}
					// Third stage: declaration search in the current source; a negative result
					// means not found and leads to the import stage.
					lv_y2 = ((C_Ide_source)lv_this.Obj).Do.M_Find_declaration(lv_sel_text, false, 0);
					if (lv_y2 >= 0)
					{
						for (int lv_y = AL4_system.imax(lv_y2, 0); lv_y < lv_y2+1; ++lv_y)
						{
							lv_trimmed = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y);
							if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
							{
								AL4_system.check_long_operation();
							}
							((C_Ide_source)lv_this.Obj.write).F_Y_start = lv_y2;
							lv_line = lv_trimmed;
							if (((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Count == 0)
							{
								((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = -1;
							}
							if (!((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Class) || ((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Line != ((C_Ide_source)lv_prev_this.Obj).F_Y_pos)
							{
								((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
								AL4_object.Object_assign_hard(ref lv_pos6, C_Ide_al4.St_navigation_pos.New().Obj);
								((C_Ide_al4.St_navigation_pos)lv_pos6.Obj.write).f_Class = ((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name();
								((C_Ide_al4.St_navigation_pos)lv_pos6.Obj.write).f_File_path = ((C_Ide_source)lv_prev_this.Obj).Do.M_Path();
								((C_Ide_al4.St_navigation_pos)lv_pos6.Obj.write).f_Line = ((C_Ide_source)lv_prev_this.Obj).F_Y_pos;
								((C_Ide_al4.St_navigation_pos)lv_pos6.Obj.write).f_Word = lv_sel_text;
								((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos6);
							}
							lv_saved_text = lv_sel_text;
							try
							{
								if ("{'".Contains(AL4_system.Single_symbol(lv_sel_text, 0)))
								{
									lv_sel_text = AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1);
								}
								((C_Ide_source)lv_this.Obj.write).F_X_start = AL4_system.Find_str(lv_line, AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1));
								((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_start;
								((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_start + lv_sel_text.Length-1;
								if ("{".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
								{
									((C_Ide_source)lv_this.Obj.write).F_X_end = AL4_system.Find_str(lv_line, "}");
								}
								((C_Ide_source)lv_this.Obj.write).F_Y_pos = ((C_Ide_source)lv_this.Obj).F_Y_end;
								((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_end+1;
								((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
								AL4_object.Object_assign_hard(ref lv_pos7, C_Ide_al4.St_navigation_pos.New().Obj);
								((C_Ide_al4.St_navigation_pos)lv_pos7.Obj.write).f_Class = ((C_Ide_source)lv_this.Obj).Do.M_Class_name();
								((C_Ide_al4.St_navigation_pos)lv_pos7.Obj.write).f_File_path = ((C_Ide_source)lv_this.Obj).Do.M_Path();
								((C_Ide_al4.St_navigation_pos)lv_pos7.Obj.write).f_Line = ((C_Ide_source)lv_this.Obj).F_Y_start;
								((C_Ide_al4.St_navigation_pos)lv_pos7.Obj.write).f_Word = lv_sel_text;
								((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos7);
								THIS.Do.M_navigate_selected();
								if (!"'".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
								{
									((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_pos+1;
									THIS.Do.M_select_current_word(true);
								}
								else
								{
									((C_Ide_source)lv_this.Obj.write).F_Y_start = ((C_Ide_source)lv_this.Obj).F_Y_pos;
									((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_pos;
									((C_Ide_source)lv_this.Obj.write).F_X_start = ((C_Ide_source)lv_this.Obj).F_X_pos;
									((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_pos + lv_sel_text.Length;
								}
							}
							finally
							{
								lv_sel_text = lv_saved_text;
							}
							return;
						}
					}
					// Fourth stage: the import paths of the current source are collected and tried
					// in order, and the first source with a declaration wins.
					lv_imports.Delete_range(0, int.MaxValue);
					((C_Ide_source)lv_this.Obj).Do.M_List_import(lv_imports);
					int lv_imports_count = lv_imports.Count;
					for (int lv_i = 0; lv_i < lv_imports_count; ++lv_i)
					{
						lv_path = lv_imports.get_str(lv_i);
						if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
						{
							AL4_system.check_long_operation();
						}
						// lv_this is replaced by the imported source, so the selection changes and
						// the destination record apply to it, while the origin record still comes
						// from lv_prev_this. Paths for which M_find_source gives a none object are
						// skipped.
						AL4_object.Object_assign_hard(ref lv_this, THIS.Do.M_find_source(lv_path, false).Obj);
						if (!AL4_system.Is_none(lv_this))
						{
							// Same search as the third stage, run in the imported source.
							lv_y2 = ((C_Ide_source)lv_this.Obj).Do.M_Find_declaration(lv_sel_text, false, 0);
							if (lv_y2 >= 0)
							{
								for (int lv_y = AL4_system.imax(lv_y2, 0); lv_y < lv_y2+1; ++lv_y)
								{
									lv_trimmed = ((C_Ide_source)lv_this.Obj).F_Text.get_str(lv_y);
									if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter-1) < 0)
									{
										AL4_system.check_long_operation();
									}
									((C_Ide_source)lv_this.Obj.write).F_Y_start = lv_y2;
									lv_line = lv_trimmed;
									if (((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Count == 0)
									{
										((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = -1;
									}
									if (!((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Class) || ((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Line != ((C_Ide_source)lv_prev_this.Obj).F_Y_pos)
									{
										((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
										AL4_object.Object_assign_hard(ref lv_pos9, C_Ide_al4.St_navigation_pos.New().Obj);
										((C_Ide_al4.St_navigation_pos)lv_pos9.Obj.write).f_Class = ((C_Ide_source)lv_prev_this.Obj).Do.M_Class_name();
										((C_Ide_al4.St_navigation_pos)lv_pos9.Obj.write).f_File_path = ((C_Ide_source)lv_prev_this.Obj).Do.M_Path();
										((C_Ide_al4.St_navigation_pos)lv_pos9.Obj.write).f_Line = ((C_Ide_source)lv_prev_this.Obj).F_Y_pos;
										((C_Ide_al4.St_navigation_pos)lv_pos9.Obj.write).f_Word = lv_sel_text;
										((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos9);
									}
									lv_saved_text = lv_sel_text;
									try
									{
										if ("{'".Contains(AL4_system.Single_symbol(lv_sel_text, 0)))
										{
											lv_sel_text = AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1);
										}
										((C_Ide_source)lv_this.Obj.write).F_X_start = AL4_system.Find_str(lv_line, AL4_system.Substring(lv_sel_text, 0, lv_sel_text.Length-1-1));
										((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_start;
										((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_start + lv_sel_text.Length-1;
										if ("{".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
										{
											((C_Ide_source)lv_this.Obj.write).F_X_end = AL4_system.Find_str(lv_line, "}");
										}
										((C_Ide_source)lv_this.Obj.write).F_Y_pos = ((C_Ide_source)lv_this.Obj).F_Y_end;
										((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_end+1;
										((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos = ((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
										AL4_object.Object_assign_hard(ref lv_pos10, C_Ide_al4.St_navigation_pos.New().Obj);
										((C_Ide_al4.St_navigation_pos)lv_pos10.Obj.write).f_Class = ((C_Ide_source)lv_this.Obj).Do.M_Class_name();
										((C_Ide_al4.St_navigation_pos)lv_pos10.Obj.write).f_File_path = ((C_Ide_source)lv_this.Obj).Do.M_Path();
										((C_Ide_al4.St_navigation_pos)lv_pos10.Obj.write).f_Line = ((C_Ide_source)lv_this.Obj).F_Y_start;
										((C_Ide_al4.St_navigation_pos)lv_pos10.Obj.write).f_Word = lv_sel_text;
										((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos, lv_pos10);
										THIS.Do.M_navigate_selected();
										if (!"'".Equals(AL4_system.Single_symbol(lv_sel_text, 0)))
										{
											((C_Ide_source)lv_this.Obj.write).F_X_pos = ((C_Ide_source)lv_this.Obj).F_X_pos+1;
											THIS.Do.M_select_current_word(true);
										}
										else
										{
											((C_Ide_source)lv_this.Obj.write).F_Y_start = ((C_Ide_source)lv_this.Obj).F_Y_pos;
											((C_Ide_source)lv_this.Obj.write).F_Y_end = ((C_Ide_source)lv_this.Obj).F_Y_pos;
											((C_Ide_source)lv_this.Obj.write).F_X_start = ((C_Ide_source)lv_this.Obj).F_X_pos;
											((C_Ide_source)lv_this.Obj.write).F_X_end = ((C_Ide_source)lv_this.Obj).F_X_pos + lv_sel_text.Length;
										}
									}
									finally
									{
										lv_sel_text = lv_saved_text;
									}
									return;
								}
							}
						}
					}
				}
				catch (System.OutOfMemoryException lv_exception)
				{
					// Out-of-memory errors are reported through Any_exception. They are re-thrown
					// only when Recursion_counter is above 1, otherwise the method just returns.
					AL4_system.Any_exception(lv_exception);
					if (AL4_system.Recursion_counter > 1)
					{
						throw;
					}
					return;
				}
			}
			finally
			{
				// Releases the hard references and clears the string lists on every exit path,
				// including the early returns.
				THIS.hard_link.Ref_dec_hard();
				lv_this.Ref_dec_hard();
				lv_prev_this.Ref_dec_hard();
				lv_params.Clear();
				lv_pos.Ref_dec_hard();
				lv_pos1.Ref_dec_hard();
				lv_pos3.Ref_dec_hard();
				lv_pos4.Ref_dec_hard();
				lv_pos6.Ref_dec_hard();
				lv_pos7.Ref_dec_hard();
				lv_imports.Clear();
				lv_pos9.Ref_dec_hard();
				lv_pos10.Ref_dec_hard();
			}
		}
	}
}
