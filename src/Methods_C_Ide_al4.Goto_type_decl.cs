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
	/// Returns without moving when no matching comment line appears before the next class-level
	/// keyword (method mode) or before the end of the text.
	/// </summary>
	public virtual void M_goto_by_comment()
	{
		// a and b start as the none source reference and are given back in the finally block on
		// every exit path.
		Ref_obj a = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		Ref_obj b = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		string d = "";
		string e = "";
		string h = "";
		string i = "";
		int j = 0;
		int m = 0;
		string n = "";
		// p and r become the history entries for the start and the target of the jump.
		Ref_obj p = C_Ide_al4.St_navigation_pos.New();
		Ref_obj r = C_Ide_al4.St_navigation_pos.New();
		// Taken before the try, so the finally block has this reference to give back even after an
		// early return.
		THIS.hard_link.Count += 2;
		try
		{
			try
			{
			Object_assign_hard(ref a, THIS.Do.M_Current_source().Obj);
			// b keeps its own reference to the source the jump starts from, which is used for the
			// start entry.
			Object_assign_hard(ref b, a.Obj);
			// Takes the trimmed cursor line with tabs turned to spaces and drops its first word,
			// e.g. "ab Foo 'step 2'" gives "Foo 'step 2'".
			d = C_String_functions.M_Trim((((C_Ide_source)(a.Obj)).F_Text.get_str(((C_Ide_source)(a.Obj)).F_Y_pos)));
			d = C_String_functions.M_Replace_all(d, (new char[]{'\t'}[0]).ToString(), " ");
			d = C_String_functions.M_Trim(Substring(d, Find_str(d, " "), d.Length -1));
			// When the remainder does not start with a letter, e stays empty, which selects the
			// class-level search below.
			if (C_Ide_source.M_Is_letter(Single_symbol(d, 0)))
			{
				//It is SMETHOD, a method reference, this method reference, super method reference
				//Type of method is ignored, only method name is compared
				e = C_Ide_source.M_Starting_ident(d);
			}
			// h becomes the first quoted text with both quotes. For "Foo 'step 2' x", the text
			// after the first quote is "step 2' x", the inclusive cut up to the next quote gives
			// "step 2'", and h = "'step 2'".
			d = Substring(d, Find_str(d, "'") + 1, d.Length -1);
			h = "'" + Substring(d, 0, Find_str(d, "'"));
			if (!"".Equals(e))
			{
				// Searches upward from the line above the cursor, clamped to the last line, for
				// the declaration of method e. j becomes the line after it, or stays 0 when none
				// is found.
				for (int s = imin(((C_Ide_source)(a.Obj)).F_Y_pos - 1, ((C_Ide_source)(a.Obj)).F_Text.Count - 1), w = 0 - 1, x = s; x > w; x--)
				{
				i = ((C_Ide_source)(a.Obj)).F_Text.get_str(x);
				// Counts down a shared budget so check_long_operation runs now and then during
				// long scans. Every loop in this file uses the same guard.
				if ((--global_activity_counter) < 0)
				{
					check_long_operation();
				}
				i = C_String_functions.M_Replace_all(C_String_functions.M_TrimL(i), (new char[]{'\t'}[0]).ToString(), " ");
				if (C_Ide_source.M_Is_letter(Single_symbol(i, 0)))
				{
					// Only these six keywords start a declaration here, and only the identifier
					// after the keyword is compared with e.
					if (ArrayContains(new string[]{"METHOD", "FUNCTION", "OVERRIDE", "CONSTRUCT", "DESTRUCT", "TEST"}, C_Ide_source.M_Starting_ident(i)))
					{
						d = C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(Substring(i, Find_str(i, " "), i.Length -1)));
						if (e.Equals(d))
						{
							j = x + 1;
							break;
						}
					}
				}
				}
			}
			else
			{
				// Without a method name, searches upward from the cursor line itself for the
				// nearest class-level keyword. j again defaults to 0, the first line.
				for (int y = imin(((C_Ide_source)(a.Obj)).F_Y_pos, ((C_Ide_source)(a.Obj)).F_Text.Count - 1), ah = 0 - 1, ai = y; ai > ah; ai--)
				{
				i = ((C_Ide_source)(a.Obj)).F_Text.get_str(ai);
				if ((--global_activity_counter) < 0)
				{
					check_long_operation();
				}
				d = C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(i));
				if (((C_Ide_source)(a.Obj)).Do.M_is_class_level_keyword(d))
				{
					j = ai + 1;
					break;
				}
				}
			}
			// Forward scan from the start line through the last line. It stops at the first
			// comment line whose quoted text equals h.
			for (int aj = j, ak = ((C_Ide_source)(a.Obj)).F_Text.Count - 1 + 1; aj < ak; aj++)
			{
				m = aj;
				if ((--global_activity_counter) < 0)
				{
					check_long_operation();
				}
				d = C_String_functions.M_TrimL(((C_Ide_source)(a.Obj)).F_Text.get_str(m));
				// In method mode, the next class-level keyword ends the method's range, so the
				// search gives up without moving.
				if (!"".Equals(e) && ((C_Ide_source)(a.Obj)).Do.M_is_class_level_keyword(C_Ide_source.M_Starting_ident(d)))
				{
					//It is MethodRef
					return;
				}
				// Only lines starting with "--" are compared, and their first quoted text is cut
				// out the same way as h.
				if (C_String_functions.M_Starting(d, "--"))
				{
					//Is comment
					d = Substring(d, Find_str(d, "'") + 1, d.Length -1);
					d = "'" + Substring(d, 0, Find_str(d, "'"));
					if (h.Equals(d))
					{
						//Comment is searched partial
						((C_Ide_source)(a.Obj.write)).F_Y_start = m;
						// The matched line becomes the selection's start row, and n carries the
						// searched text into the jump code below.
						n = h;
						// With an empty history, F_n_pos is set to -1 so that the increment below
						// inserts at index 0.
						if (((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Count == 0)
						{
							((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = -1;
						}
						// The start position is pushed only when its class or line differs from
						// the current history entry, which avoids two equal entries in a row. b's
						// F_Y_pos is still the cursor line here, because F_Y_pos is overwritten
						// only further down.
						if (!((C_Ide_source)(b.Obj)).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)(((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.get_obj(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos).Obj)).f_Class) || ((C_Ide_al4.St_navigation_pos)(((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.get_obj(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos).Obj)).f_Line != ((C_Ide_source)(b.Obj)).F_Y_pos)
						{
							((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = ((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos + 1;
							// Builds the start entry from b and inserts it just after the current
							// history position.
							Object_assign_hard(ref p, C_Ide_al4.St_navigation_pos.New().Obj);
							((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_Class = ((C_Ide_source)(b.Obj)).Do.M_Class_name();
							((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_File_path = ((C_Ide_source)(b.Obj)).Do.M_Path();
							((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_Line = ((C_Ide_source)(b.Obj)).F_Y_pos;
							((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_Word = n;
							((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Insert(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos, p);
						}
						// al saves n so that the finally block restores it after the trimming
						// below.
						string al = n;
						try
						{
						// Text starting with "{" or a quote loses its last character, so "'step
						// 2'" becomes "'step 2".
						if ("{'".Contains(Single_symbol(n, 0)))
						{
							n = Substring(n, 0, n.Length -1 - 1);
						}
						((C_Ide_source)(a.Obj.write)).F_X_start = Find_str(d, Substring(n, 0, n.Length -1 - 1));
						((C_Ide_source)(a.Obj.write)).F_Y_end = ((C_Ide_source)(a.Obj)).F_Y_start;
						((C_Ide_source)(a.Obj.write)).F_X_end = ((C_Ide_source)(a.Obj)).F_X_start + n.Length -1;
						// Before this point, X_start is where n minus its last character ("'step
						// ") occurs in d, and X_end is X_start + 6 for the seven characters of
						// "'step 2". For a braced name, the end moves to the closing brace
						// instead.
						if ("{".Equals(Single_symbol(n, 0)))
						{
							((C_Ide_source)(a.Obj.write)).F_X_end = Find_str(d, "}");
						}
						((C_Ide_source)(a.Obj.write)).F_Y_pos = ((C_Ide_source)(a.Obj)).F_Y_end;
						((C_Ide_source)(a.Obj.write)).F_X_pos = ((C_Ide_source)(a.Obj)).F_X_end + 1;
						((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = ((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos + 1;
						// The target entry goes in at the advanced F_n_pos, which now points at
						// it.
						Object_assign_hard(ref r, C_Ide_al4.St_navigation_pos.New().Obj);
						((C_Ide_al4.St_navigation_pos)(r.Obj.write)).f_Class = ((C_Ide_source)(a.Obj)).Do.M_Class_name();
						((C_Ide_al4.St_navigation_pos)(r.Obj.write)).f_File_path = ((C_Ide_source)(a.Obj)).Do.M_Path();
						((C_Ide_al4.St_navigation_pos)(r.Obj.write)).f_Line = ((C_Ide_source)(a.Obj)).F_Y_start;
						((C_Ide_al4.St_navigation_pos)(r.Obj.write)).f_Word = n;
						((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Insert(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos, r);
						// Called only after the selection, the cursor and both history entries are
						// in place.
						THIS.Do.M_navigate_selected();
						// Here n comes from h and starts with a quote, so the else branch sets a
						// one-line selection from the cursor column spanning n's trimmed length.
						if (!"'".Equals(Single_symbol(n, 0)))
						{
							((C_Ide_source)(a.Obj.write)).F_X_pos = ((C_Ide_source)(a.Obj)).F_X_pos + 1;
							THIS.Do.M_select_current_word(true);
						}
						else
						{
							((C_Ide_source)(a.Obj.write)).F_Y_start = ((C_Ide_source)(a.Obj)).F_Y_pos;
							((C_Ide_source)(a.Obj.write)).F_Y_end = ((C_Ide_source)(a.Obj)).F_Y_pos;
							((C_Ide_source)(a.Obj.write)).F_X_start = ((C_Ide_source)(a.Obj)).F_X_pos;
							((C_Ide_source)(a.Obj.write)).F_X_end = ((C_Ide_source)(a.Obj)).F_X_pos + n.Length;
						}
						}
						finally
						{
							// Restores the full text even if the navigation throws.
							n = al;
						}
						// Only the first matching comment is used.
						return;
					}
				}
			}
		}
		catch (System.OutOfMemoryException am)
		{
			// Out-of-memory is reported through Any_exception. Nested calls (Recursion_counter
			// above 1) rethrow so outer levels see it, and the outermost level returns quietly.
			Any_exception(am);
			if (Recursion_counter > 1)
			{
				throw;
			}
			return;
		}
		}
		finally
		{
			// Gives back the one reference added to THIS at entry (the count went up by two, as counts go
			// in twos).
			THIS.hard_link.Ref_dec_hard();
			// Each local reference is released once here, including after the early returns.
			a.Ref_dec_hard();
			b.Ref_dec_hard();
			p.Ref_dec_hard();
			r.Ref_dec_hard();
		}
	}
	/// <summary>
	/// When X_Prefix is not empty, it names the only source searched. X_W is the braced name to
	/// find, e.g. "{Color}". With an empty prefix and no match, the imports of the searched source
	/// are tried in list order, and the first match wins.
	/// </summary>
	public virtual void M_goto_type_decl(string X_Prefix, string X_W)
	{
		Ref_obj a = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		Ref_obj b = C_Ide_source.NoneObj_C_Ide_source.hard_link;
		string d = "";
		bool e = false;
		int h = 0;
		string i = "";
		string j = "";
		string m = "";
		// n and p are the start and target entries for a match in the first source, and w and x
		// are those for a match in an import.
		Ref_obj n = C_Ide_al4.St_navigation_pos.New();
		Ref_obj p = C_Ide_al4.St_navigation_pos.New();
		// r receives the import names. It is emptied before it is filled and again in finally.
		DynAStr r = new DynAStr();
		string s = "";
		Ref_obj w = C_Ide_al4.St_navigation_pos.New();
		Ref_obj x = C_Ide_al4.St_navigation_pos.New();
		// Taken before the try, as in M_goto_by_comment, so the finally block can give it back on
		// every exit.
		THIS.hard_link.Count += 2;
		try
		{
			try
			{
			Object_assign_hard(ref a, THIS.Do.M_Current_source().Obj);
			// b pins the start source, because a may be replaced by the prefix, braced-name or
			// import lookups below.
			Object_assign_hard(ref b, a.Obj);
			if (!"".Equals(X_Prefix))
			{
				// A prefixed lookup that finds no source ends the command without moving.
				Object_assign_hard(ref a, THIS.Do.M_find_source(X_Prefix, true).Obj);
				if (Is_none(a))
				{
					return;
				}
			}
			// A name whose second character is unchanged by upper-casing is also looked up as a
			// source of its own. If none exists, the command ends.
			if ("{".Equals(Single_symbol(X_W, 0)) && Single_symbol(X_W, 1).Equals(C_String_functions.M_Upper(Single_symbol(X_W, 1))) && !C_String_functions.M_Lower(Single_symbol(X_W, 1)).Equals(X_W + C_String_functions.M_Upper(Single_symbol(X_W, 1))))
			{
				//{Enu1} enumeration
				Object_assign_hard(ref a, THIS.Do.M_find_source(X_W, true).Obj);
				if (Is_none(a))
				{
					return;
				}
			}
			e = false;
			h = -1;
			for (int y = ((C_Ide_source)(a.Obj)).F_Text.Count, ah = 0; ah < y; ah++)
			{
				j = ((C_Ide_source)(a.Obj)).F_Text.get_str(ah);
				if ((--global_activity_counter) < 0)
				{
					check_long_operation();
				}
				j = C_String_functions.M_Trim(j);
				if (!e && C_String_functions.M_Starting(j, "/*"))
				{
					j = Substring(j, 2, j.Length -1);
					e = true;
				}
				else if (e && C_String_functions.M_Ending(j, "*/"))
				{
					e = false;
					j = C_String_functions.M_Trim(Substring(j, 0, j.Length -1 - 2));
				}
				// Declarations count only inside a block and only on lines starting with E, S, T
				// or C. The switch then accepts ENUM, ENUMERATION, STRUCTURE and CLASS and leaves
				// ai at -1 for anything else.
				if (e && "ESTC".Contains(Single_symbol(j, 0)))
				{
					int ai = -1;
					string aj = C_Ide_source.M_Ident_starting(j);
					switch ((string)(aj + '\0'))
					{
					case "ENUM\0":
						ai = 0;
						break;
					case "ENUMERATION\0":
						ai = 0;
						break;
					case "STRUCTURE\0":
						ai = 0;
						break;
					case "CLASS\0":
						ai = 0;
						break;
					}
					if (ai == 0)
					{
						// i is the braced name with both braces. Anything after the first
						// backslash or bar is cut, so "{Color\Colors}" becomes "{Color|Colors}"
						// and then "{Color}".
						i = Substring(j, Find_str(j, "{"), Find_str(j, "}"));
						i = C_String_functions.M_Replace_all(i, "\\", "|");
						if (i.Contains("|"))
						{
							i = Substring(i, 0, Find_str(i, "|") -1) + "}";
						}
						// The first matching line wins, and the comparison is exact and
						// case-sensitive.
						if (i.Equals(X_W))
						{
							h = ah;
							break;
						}
					}
				}
			}
			// A match in the current or prefixed source is recorded and selected the same way as
			// in M_goto_by_comment, using n and p.
			if (h >= 0)
			{
				d = ((C_Ide_source)(a.Obj)).F_Text.get_str(h);
				m = X_W;
				((C_Ide_source)(a.Obj.write)).F_Y_start = h;
				((C_Ide_source)(a.Obj.write)).F_X_start = Find_str(d, Substring(i, 0, i.Length -1 - 1)) + 1;
				if (((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Count == 0)
				{
					((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = -1;
				}
				if (!((C_Ide_source)(b.Obj)).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)(((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.get_obj(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos).Obj)).f_Class) || ((C_Ide_al4.St_navigation_pos)(((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.get_obj(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos).Obj)).f_Line != ((C_Ide_source)(b.Obj)).F_Y_pos)
				{
					((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = ((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos + 1;
					Object_assign_hard(ref n, C_Ide_al4.St_navigation_pos.New().Obj);
					((C_Ide_al4.St_navigation_pos)(n.Obj.write)).f_Class = ((C_Ide_source)(b.Obj)).Do.M_Class_name();
					((C_Ide_al4.St_navigation_pos)(n.Obj.write)).f_File_path = ((C_Ide_source)(b.Obj)).Do.M_Path();
					((C_Ide_al4.St_navigation_pos)(n.Obj.write)).f_Line = ((C_Ide_source)(b.Obj)).F_Y_pos;
					((C_Ide_al4.St_navigation_pos)(n.Obj.write)).f_Word = m;
					((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Insert(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos, n);
				}
				string ak = m;
				try
				{
				// m equals the matched i here. For "{Color}" it becomes "{Color", and the end is
				// then moved to the closing brace, so the whole braced name is covered.
				if ("{'".Contains(Single_symbol(m, 0)))
				{
					m = Substring(m, 0, m.Length -1 - 1);
				}
				((C_Ide_source)(a.Obj.write)).F_X_start = Find_str(d, Substring(m, 0, m.Length -1 - 1));
				((C_Ide_source)(a.Obj.write)).F_Y_end = ((C_Ide_source)(a.Obj)).F_Y_start;
				((C_Ide_source)(a.Obj.write)).F_X_end = ((C_Ide_source)(a.Obj)).F_X_start + m.Length -1;
				if ("{".Equals(Single_symbol(m, 0)))
				{
					((C_Ide_source)(a.Obj.write)).F_X_end = Find_str(d, "}");
				}
				((C_Ide_source)(a.Obj.write)).F_Y_pos = ((C_Ide_source)(a.Obj)).F_Y_end;
				((C_Ide_source)(a.Obj.write)).F_X_pos = ((C_Ide_source)(a.Obj)).F_X_end + 1;
				((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = ((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos + 1;
				Object_assign_hard(ref p, C_Ide_al4.St_navigation_pos.New().Obj);
				((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_Class = ((C_Ide_source)(a.Obj)).Do.M_Class_name();
				((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_File_path = ((C_Ide_source)(a.Obj)).Do.M_Path();
				((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_Line = ((C_Ide_source)(a.Obj)).F_Y_start;
				((C_Ide_al4.St_navigation_pos)(p.Obj.write)).f_Word = m;
				((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Insert(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos, p);
				THIS.Do.M_navigate_selected();
				// For a braced name, the cursor moves one column further and
				// M_select_current_word(true) sets the final selection.
				if (!"'".Equals(Single_symbol(m, 0)))
				{
					((C_Ide_source)(a.Obj.write)).F_X_pos = ((C_Ide_source)(a.Obj)).F_X_pos + 1;
					THIS.Do.M_select_current_word(true);
				}
				else
				{
					((C_Ide_source)(a.Obj.write)).F_Y_start = ((C_Ide_source)(a.Obj)).F_Y_pos;
					((C_Ide_source)(a.Obj.write)).F_Y_end = ((C_Ide_source)(a.Obj)).F_Y_pos;
					((C_Ide_source)(a.Obj.write)).F_X_start = ((C_Ide_source)(a.Obj)).F_X_pos;
					((C_Ide_source)(a.Obj.write)).F_X_end = ((C_Ide_source)(a.Obj)).F_X_pos + m.Length;
				}
				}
				finally
				{
					m = ak;
				}
				return;
			}
			// A prefixed search stops at that one source. Only an unprefixed search goes on to the
			// imports.
			if (!"".Equals(X_Prefix))
			{
				return;
			}
			// M_List_import fills r from the source searched so far, which is the braced name's
			// own source if that lookup replaced a.
			r.Delete_range(0, int.MaxValue);
			((C_Ide_source)(a.Obj)).Do.M_List_import(r);
			for (int al = r.Count, am = 0; am < al; am++)
			{
				s = r.get_str(am);
				if ((--global_activity_counter) < 0)
				{
					check_long_operation();
				}
				// a is replaced for each import. A name with no source leaves a as none, and the
				// loop moves on.
				Object_assign_hard(ref a, THIS.Do.M_find_source(s, false).Obj);
				if (!Is_none(a))
				{
					e = false;
					h = -1;
					for (int an = ((C_Ide_source)(a.Obj)).F_Text.Count, ao = 0; ao < an; ao++)
					{
						j = ((C_Ide_source)(a.Obj)).F_Text.get_str(ao);
						if ((--global_activity_counter) < 0)
						{
							check_long_operation();
						}
						j = C_String_functions.M_Trim(j);
						if (!e && C_String_functions.M_Starting(j, "/*"))
						{
							j = Substring(j, 2, j.Length -1);
							e = true;
						}
						else if (e && C_String_functions.M_Ending(j, "*/"))
						{
							e = false;
							j = C_String_functions.M_Trim(Substring(j, 0, j.Length -1 - 2));
						}
						if (e && "ESTC".Contains(Single_symbol(j, 0)))
						{
							int ap = -1;
							string aq = C_Ide_source.M_Ident_starting(j);
							switch ((string)(aq + '\0'))
							{
							case "ENUM\0":
								ap = 0;
								break;
							case "ENUMERATION\0":
								ap = 0;
								break;
							case "STRUCTURE\0":
								ap = 0;
								break;
							case "CLASS\0":
								ap = 0;
								break;
							}
							if (ap == 0)
							{
								i = Substring(j, Find_str(j, "{"), Find_str(j, "}"));
								i = C_String_functions.M_Replace_all(i, "\\", "|");
								if (i.Contains("|"))
								{
									i = Substring(i, 0, Find_str(i, "|") -1) + "}";
								}
								if (i.Equals(X_W))
								{
									h = ao;
									break;
								}
							}
						}
					}
					// A match in an import is recorded and selected exactly as for the first
					// source, with w and x as the start and target entries.
					if (h >= 0)
					{
						d = ((C_Ide_source)(a.Obj)).F_Text.get_str(h);
						((C_Ide_source)(a.Obj.write)).F_Y_start = h;
						m = X_W;
						if (((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Count == 0)
						{
							((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = -1;
						}
						if (!((C_Ide_source)(b.Obj)).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)(((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.get_obj(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos).Obj)).f_Class) || ((C_Ide_al4.St_navigation_pos)(((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.get_obj(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos).Obj)).f_Line != ((C_Ide_source)(b.Obj)).F_Y_pos)
						{
							((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = ((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos + 1;
							Object_assign_hard(ref w, C_Ide_al4.St_navigation_pos.New().Obj);
							((C_Ide_al4.St_navigation_pos)(w.Obj.write)).f_Class = ((C_Ide_source)(b.Obj)).Do.M_Class_name();
							((C_Ide_al4.St_navigation_pos)(w.Obj.write)).f_File_path = ((C_Ide_source)(b.Obj)).Do.M_Path();
							((C_Ide_al4.St_navigation_pos)(w.Obj.write)).f_Line = ((C_Ide_source)(b.Obj)).F_Y_pos;
							((C_Ide_al4.St_navigation_pos)(w.Obj.write)).f_Word = m;
							((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Insert(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos, w);
						}
						string ar = m;
						try
						{
						if ("{'".Contains(Single_symbol(m, 0)))
						{
							m = Substring(m, 0, m.Length -1 - 1);
						}
						((C_Ide_source)(a.Obj.write)).F_X_start = Find_str(d, Substring(m, 0, m.Length -1 - 1));
						((C_Ide_source)(a.Obj.write)).F_Y_end = ((C_Ide_source)(a.Obj)).F_Y_start;
						((C_Ide_source)(a.Obj.write)).F_X_end = ((C_Ide_source)(a.Obj)).F_X_start + m.Length -1;
						if ("{".Equals(Single_symbol(m, 0)))
						{
							((C_Ide_source)(a.Obj.write)).F_X_end = Find_str(d, "}");
						}
						((C_Ide_source)(a.Obj.write)).F_Y_pos = ((C_Ide_source)(a.Obj)).F_Y_end;
						((C_Ide_source)(a.Obj.write)).F_X_pos = ((C_Ide_source)(a.Obj)).F_X_end + 1;
						((C_Ide_al4)(THIS.hard_link.Obj.write)).F_n_pos = ((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos + 1;
						Object_assign_hard(ref x, C_Ide_al4.St_navigation_pos.New().Obj);
						((C_Ide_al4.St_navigation_pos)(x.Obj.write)).f_Class = ((C_Ide_source)(a.Obj)).Do.M_Class_name();
						((C_Ide_al4.St_navigation_pos)(x.Obj.write)).f_File_path = ((C_Ide_source)(a.Obj)).Do.M_Path();
						((C_Ide_al4.St_navigation_pos)(x.Obj.write)).f_Line = ((C_Ide_source)(a.Obj)).F_Y_start;
						((C_Ide_al4.St_navigation_pos)(x.Obj.write)).f_Word = m;
						((C_Ide_al4)(THIS.hard_link.Obj)).F_navigation.Insert(((C_Ide_al4)(THIS.hard_link.Obj)).F_n_pos, x);
						THIS.Do.M_navigate_selected();
						if (!"'".Equals(Single_symbol(m, 0)))
						{
							((C_Ide_source)(a.Obj.write)).F_X_pos = ((C_Ide_source)(a.Obj)).F_X_pos + 1;
							THIS.Do.M_select_current_word(true);
						}
						else
						{
							((C_Ide_source)(a.Obj.write)).F_Y_start = ((C_Ide_source)(a.Obj)).F_Y_pos;
							((C_Ide_source)(a.Obj.write)).F_Y_end = ((C_Ide_source)(a.Obj)).F_Y_pos;
							((C_Ide_source)(a.Obj.write)).F_X_start = ((C_Ide_source)(a.Obj)).F_X_pos;
							((C_Ide_source)(a.Obj.write)).F_X_end = ((C_Ide_source)(a.Obj)).F_X_pos + m.Length;
						}
						}
						finally
						{
							m = ar;
						}
						// Returns after the first import that matches. If none matches, the method
						// ends without moving.
						return;
					}
				}
			}
		}
		catch (System.OutOfMemoryException @as)
		{
			// Out-of-memory handling is the same as in M_goto_by_comment.
			Any_exception(@as);
			if (Recursion_counter > 1)
			{
				throw;
			}
			return;
		}
		}
		finally
		{
			THIS.hard_link.Ref_dec_hard();
			a.Ref_dec_hard();
			b.Ref_dec_hard();
			n.Ref_dec_hard();
			p.Ref_dec_hard();
			// The import list is emptied rather than reference-released.
			r.Clear();
			w.Ref_dec_hard();
			x.Ref_dec_hard();
		}
	}
}
}
