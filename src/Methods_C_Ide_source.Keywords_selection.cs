/*
 * Answers two kinds of question for the IDE source object reached through THIS.hard_link.Obj:
 * whether a word is a given kind of keyword, and what text is currently selected. Each keyword
 * test checks a built-in word list when F_translator is none, and otherwise looks the word up in a
 * collection held on that object. The selection code keeps an anchor (F_Anchor_x/F_Anchor_y), the
 * caret (F_X_pos/F_Y_pos) and an ordered range (F_X_start..F_Y_end) in which -1 means no
 * selection. M_Continue_or_start_selection places the anchor, M_Make_selection turns anchor and
 * caret into the range through M_do_make_selection, and M_Selection reads the text back. The file
 * also keeps one long-comment flag per line in F_long_comment.
 */
using System;
using AL4;

namespace AL4_project {
	public partial class Methods_C_Ide_source:Methods_C_Sorting {
		#pragma warning disable 108
		#pragma warning restore 108
		/// <summary>
		/// With no translator only the words CONST and CONSTANT match; otherwise membership in
		/// F_const_keyw decides.
		/// </summary>
		public virtual bool M_is_const_keyw(string X_K) {
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				Result=AL4_system.ArrayContains(new string []{"CONST", "CONSTANT"}, X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_const_keyw.Contains(X_K);
			return Result;
		}
		public virtual bool M_is_class_keyword(string X_K) {
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				Result="CLASS".Equals(X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_class_keyw.Contains(X_K);
			return Result;
		}
		public virtual bool M_is_block_statement_keyw(string X_K) {
			bool Result=false;
			// The built-in list is used only when there is no translator and the first character
			// is one of C, F, P or D. Every other word, such as "WHILE", goes to the F_block_st
			// lookup. "DEBUG" starts with D and is checked against the list.
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)&&"CFPD".Contains(AL4_system.Single_symbol(X_K, 0))){
				Result=AL4_system.ArrayContains(new string []{"CASE", "FOR", "PUSH", "DEBUG"}, X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_block_st.Contains(X_K);
			return Result;
		}
		/// <summary>
		/// When X_Line &gt; 0, the text of that line decides first and X_K is used only as a
		/// fallback. With X_Line &lt;= 0 and an empty X_K the result is false.
		/// </summary>
		public virtual bool M_is_case_for(string X_K, int X_Line) {
			string v_theword="";
			string v_word="";
			bool Result=false;
			if (X_Line > 0){
				v_theword=C_String_functions.M_Trim(((C_Ide_source)(THIS.hard_link.Obj)).F_Text.get_str(X_Line));
				// For .pas files, a line wrapped in quotes is unwrapped first. One double quote is
				// removed from each end, or two single quotes from each end, so the word inside
				// can be tested.
				if (".pas".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(THIS.Do.M_Path())))){
					if (System.Convert.ToChar(34).ToString().Equals(AL4_system.Single_symbol(v_theword, 0))&&System.Convert.ToChar(34).ToString().Equals(AL4_system.Single_symbol(v_theword, v_theword.Length-1))){
						// Substring takes inclusive bounds, so indexes 1..Length-2 drop exactly
						// the first and last character. For example, "for" in double quotes (5
						// chars) becomes for.
						v_theword=C_String_functions.M_Trim(AL4_system.Substring(v_theword, 1, v_theword.Length-1-1));
					}
					else {
						// All four positions, the first two and the last two, must hold a single
						// quote. Indexes 2..Length-3 then remove two characters from each side.
						if ("'".Equals(AL4_system.Single_symbol(v_theword, 0))&&"'".Equals(AL4_system.Single_symbol(v_theword, 1))&&"'".Equals(AL4_system.Single_symbol(v_theword, v_theword.Length-1))&&"'".Equals(AL4_system.Single_symbol(v_theword, v_theword.Length-1-1))){
							v_theword=C_String_functions.M_Trim(AL4_system.Substring(v_theword, 2, v_theword.Length-1-2));
						}
					}
				}
				// A line whose first character is not a letter returns false at once, without
				// looking at X_K.
				Result=C_Ide_source.M_Is_letter(AL4_system.Single_symbol(v_theword, 0));
				if (!Result){
					return Result;
				}
				v_word=C_Ide_source.M_Starting_ident(v_theword);
				if (AL4_system.ArrayContains(new string []{"CASE", "FOR"}, v_word)){
					Result=true;
					return Result;
				}
				// For Pascal files, common control-flow words also count, compared in lower case.
				// So "While" and "WHILE" both match "while".
				if (".pas".Equals(C_String_functions.M_Lower(C_File_path.M_Ext(THIS.Do.M_Path())))){
					if (AL4_system.ArrayContains(new string []{"if", "while", "repeat", "do", "until", "try"}, C_String_functions.M_Lower(v_word))){
						Result=true;
						return Result;
					}
				}
			}
			if (!"".Equals(X_K)){
				if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
					Result=AL4_system.ArrayContains(new string []{"CASE", "FOR"}, X_K);
					return Result;
				}
				Result=((C_Ide_source)(THIS.hard_link.Obj)).F_case_for.Contains(X_K);
			}
			return Result;
		}
		public virtual bool M_is_for(string X_K) {
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				Result="FOR".Equals(X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_for.Contains(X_K);
			return Result;
		}
		public virtual bool M_is_else(string X_K) {
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				Result="ELSE".Equals(X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_else.Contains(X_K);
			return Result;
		}
		public virtual bool M_is_push(string X_K) {
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				Result="PUSH".Equals(X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_push_keyword.Contains(X_K);
			return Result;
		}
		public virtual bool M_is_end(string X_K) {
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				Result="END".Equals(X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_end_keyword.Contains(X_K);
			return Result;
		}
		public virtual bool M_is_continue_break(string X_K) {
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				Result=AL4_system.ArrayContains(new string []{"CONTINUE", "BREAK"}, X_K);
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_continue_break.Contains(X_K);
			return Result;
		}
		/// <summary>
		/// The built-in list is compared by exact string. The translated path uses F_keywords.
		/// </summary>
		public virtual bool M_is_keyword(string X_S) {
			string v_word="";
			bool Result_cond1=false;
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				v_word=X_S;
				Result_cond1=AL4_system.ArrayContains(new string []{"ASSERT", "BASE", "BREAK", "BUT", "BY", "CALL", "CASE", "CLASS", "CONST", "CONSTANT", "CONSTRUCT", "CONTINUE", "DATA", "DEBUG", "DELETE", "DESC", "DESCENDANT", "DESTRUCT", "DISTINCT", "DOWNTO", "ELSE", "END", "ENUM", "ENUMERATION", "EXCEPT", "FALSE", "FOR", "FRIENDS", "FROM", "FUN", "FUNCTION", "GO", "HISTORY", "GROUP", "IMPORT", "IN", "INF", " INFINITE", "JOIN", "LEFT", "LIKE", "METHOD", "NAN", "NONE", "OBJECT", "ON", "OPERATOR", "ORDER", "OVERRIDE", "OWNED", "PUSH", "RECORD", "RESULT", "REVERT", "SCENARIO", "SELECT", "SET", "STOP", "STRUCTURE", "TO", "TODO", "TABLE", "THIS", "TEST", "TOP", "TRUE", "UPDATE", "WAIT", "WHERE"}, v_word);
				Result=Result_cond1;
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_keywords.Contains(X_S);
			return Result;
		}
		public virtual bool M_is_function_method_keyw(string X_S) {
			string v_word="";
			bool Result_cond1=false;
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				v_word=X_S;
				Result_cond1=AL4_system.ArrayContains(new string []{"FUN", "FUNCTION", "METHOD", "OPERATOR", "OVERRIDE", "TEST", "SCENARIO"}, v_word);
				Result=Result_cond1;
				return Result;
			}
			// With a translator this checks the general F_keywords collection, the same one
			// M_is_keyword uses, not a narrower set.
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_keywords.Contains(X_S);
			return Result;
		}
		public virtual bool M_is_modifier(string X_S) {
			string v_word="";
			bool Result_cond1=false;
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				v_word=X_S;
				Result_cond1=AL4_system.ArrayContains(new string []{"ABANDONED", "ABSTRACT", "ANYWAY", "BAD", "BITWISE", "BYTES", "CALLBACK", "DEPRECATED", "DESTRUCTORS", "FLAGS", "FORGET", "GENERICS", "GETTER", "HANDLER", "IF", "INFINITE", "INIT", "INITIALIZE", "MAXLEN", "MAXLENGTH", "NATIVE", "NEW", "OPERATORS", "POP", "PUBLIC", "READ", "READONLY", "RECURSIVE", "REPLACE", "RESTRICT", "REUSED", "SAFE", "SETTER", "SHORT_STR", "STATIC", "STOPPING", "STORE", "THEN", "TESTED", "UNCOOKED", "UNTESTED", "WAIT", "CLAMP", "INLINE", "TRAP", "UNROLL"}, v_word);
				Result=Result_cond1;
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_modifiers.Contains(X_S);
			return Result;
		}
		public virtual bool M_is_important(string X_S) {
			string v_word="";
			bool Result_cond1=false;
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				v_word=X_S;
				// The list holds both "DEBUG" and "debug", so either spelling matches.
				Result_cond1=AL4_system.ArrayContains(new string []{"DEBUG", "debug", "END", "TODO"}, v_word);
				Result=Result_cond1;
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_important.Contains(X_S);
			return Result;
		}
		public virtual bool M_is_system_type(string X_S) {
			string v_word="";
			bool Result_cond1=false;
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				v_word=X_S;
				Result_cond1=AL4_system.ArrayContains(new string []{"BYTE", "BOOL", "BOOLEAN", "INT", "INTEGER", "REAL", "STR", "STRING"}, v_word);
				Result=Result_cond1;
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_system_types.Contains(X_S);
			return Result;
		}
		public virtual bool M_is_system_const(string X_S) {
			string v_word="";
			bool Result_cond1=false;
			bool Result=false;
			if (AL4_system.Is_none(((C_Ide_source)(THIS.hard_link.Obj)).F_translator)){
				v_word=X_S;
				Result_cond1=AL4_system.ArrayContains(new string []{"TRUE", "FALSE", "NONE"}, v_word);
				Result=Result_cond1;
				return Result;
			}
			Result=((C_Ide_source)(THIS.hard_link.Obj)).F_system_const.Contains(X_S);
			return Result;
		}
		/// <summary>
		/// A new anchor is dropped at the caret only when there is no anchor column or no current
		/// range. Otherwise the existing anchor is kept, so further caret moves extend the same
		/// selection.
		/// </summary>
		public virtual void M_Continue_or_start_selection() {
			if ((((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_x < 0) || (((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start < 0)){
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_Anchor_x=((C_Ide_source)(THIS.hard_link.Obj)).F_X_pos;
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_Anchor_y=((C_Ide_source)(THIS.hard_link.Obj)).F_Y_pos;
			}
		}
		/// <summary>
		/// Records whether the selection is a single-line identifier both before and after the
		/// range is recomputed. If either is true, F_Line_mark is cleared. The identifier, or an
		/// empty string, is then stored in F_Last_selected_word.
		/// </summary>
		public virtual void M_Make_selection() {
			bool v_repeated=false;
			bool v_newrepeat=false;
			if ((THIS.Do.M_Has_selection())&&(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start == ((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end)&&C_Ide_source.M_Is_ident(THIS.Do.M_Selection())){
				v_repeated=true;
			}
			THIS.Do.M_do_make_selection();
			if ((THIS.Do.M_Has_selection())&&(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start == ((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end)&&C_Ide_source.M_Is_ident(THIS.Do.M_Selection())){
				v_newrepeat=true;
			}
			if (v_repeated||v_newrepeat){
				((C_Ide_source)(THIS.hard_link.Obj)).F_Line_mark.Clear();
			}
			if (C_Ide_source.M_Is_ident(THIS.Do.M_Selection())){
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_Last_selected_word=THIS.Do.M_Selection();
			}
			else {
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_Last_selected_word="";
			}
		}
		/// <summary>
		/// Only the anchor is cleared. The range stays until the next M_do_make_selection, which
		/// sees the negative anchor and sets the range to -1.
		/// </summary>
		public virtual void M_Cancel_selection() {
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Anchor_x=-1;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Anchor_y=-1;
		}
		/// <summary>
		/// &amp;&amp; binds tighter than ||, so the range is emptied either when the caret sits
		/// exactly on the anchor or when no anchor is set.
		/// </summary>
		public virtual void M_do_make_selection() {
			if ((((C_Ide_source)(THIS.hard_link.Obj)).F_X_pos == ((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_x)&&(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_pos == ((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_y)||(((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_x < 0)){
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_start=-1;
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_start=-1;
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_end=-1;
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_end=-1;
				return ;
			}
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_start=((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_x;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_start=((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_y;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_end=((C_Ide_source)(THIS.hard_link.Obj)).F_X_pos-1;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_end=((C_Ide_source)(THIS.hard_link.Obj)).F_Y_pos;
			if (((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start < ((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end){
				return ;
			}
			if ((((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start == ((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end)&&(((C_Ide_source)(THIS.hard_link.Obj)).F_X_start <= ((C_Ide_source)(THIS.hard_link.Obj)).F_X_end)){
				return ;
			}
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_start=((C_Ide_source)(THIS.hard_link.Obj)).F_X_pos;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_start=((C_Ide_source)(THIS.hard_link.Obj)).F_Y_pos;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_end=((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_x-1;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_end=((C_Ide_source)(THIS.hard_link.Obj)).F_Anchor_y;
		}
		/// <summary>
		/// Markup is cleared only for a single-line identifier selection. The anchor is left as it
		/// is.
		/// </summary>
		public virtual void M_Reset_selection() {
			if ((THIS.Do.M_Has_selection())&&(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start == ((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end)&&C_Ide_source.M_Is_ident(THIS.Do.M_Selection())){
				((C_Ide_source)(THIS.hard_link.Obj)).F_Line_mark.Clear();
			}
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_start=-1;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_X_end=-1;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_start=-1;
			((C_Ide_source)(THIS.hard_link.Obj.write)).F_Y_end=-1;
		}
		public virtual string M_Selection() {
			int v_i=0;
			string Result="";
			try {
				if (((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start < 0){
					Result="";
					return Result;
				}
				if (((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start == ((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end){
					Result=AL4_system.Substring(((C_Ide_source)(THIS.hard_link.Obj)).F_Text.get_str(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start), ((C_Ide_source)(THIS.hard_link.Obj)).F_X_start, ((C_Ide_source)(THIS.hard_link.Obj)).F_X_end);
					return Result;
				}
				Result=AL4_system.Substring(((C_Ide_source)(THIS.hard_link.Obj)).F_Text.get_str(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start), ((C_Ide_source)(THIS.hard_link.Obj)).F_X_start, ((C_Ide_source)(THIS.hard_link.Obj)).F_Text.get_str(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start).Length-1);
				for (v_i=((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start+1;v_i<=((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end-1;v_i++){
					// Decrementing the shared activity counter makes long loops call
					// check_long_operation once it runs below zero.
					if (--AL4_system.global_activity_counter < 0){
						AL4_system.check_long_operation();
					}
					Result=Result+System.Convert.ToChar(13).ToString()+System.Convert.ToChar(10).ToString()+((C_Ide_source)(THIS.hard_link.Obj)).F_Text.get_str(v_i);
				}
				Result=Result+System.Convert.ToChar(13).ToString()+System.Convert.ToChar(10).ToString()+AL4_system.Substring(((C_Ide_source)(THIS.hard_link.Obj)).F_Text.get_str(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end), 0, ((C_Ide_source)(THIS.hard_link.Obj)).F_X_end);
			}
			catch(OutOfMemoryException ex) {
				// On out-of-memory the exception is reported. It is rethrown when
				// Recursion_counter is above 1; otherwise an empty string is returned.
				AL4_system.Any_exception(ex);
				if (AL4_system.Recursion_counter>1)
					throw;
				Result="";
			}
			return Result;
		}
		/// <summary>
		/// A selection exists only when both the start line and the end line are non-negative.
		/// </summary>
		public virtual bool M_Has_selection() {
			bool Result=false;
			Result=((((C_Ide_source)(THIS.hard_link.Obj)).F_Y_start >= 0)&&(((C_Ide_source)(THIS.hard_link.Obj)).F_Y_end >= 0));
			return Result;
		}
		/// <summary>
		/// Removes every line-markup entry flagged with a highlighted word, then stores the new
		/// word.
		/// </summary>
		public virtual void M_Set_highlighted_word(string X_Word) {
			Ref_obj v_other=C_Line_markup.NoneObj_C_Line_markup.hard_link;
			// The hard-link count is raised before the work and lowered in the finally block, so
			// it is lowered even if the loop throws. v_other's hard reference is released there
			// too.
			THIS.hard_link.Count+=2;
			try {
				// The loop walks backward so that Delete(v_i) shifts only entries that were
				// already visited.
				for (int v_i=AL4_system.imin(((C_Ide_source)(THIS.hard_link.Obj)).F_Line_mark.Count-1, ((C_Ide_source)(THIS.hard_link.Obj)).F_Line_mark.Count-1);v_i>=0;v_i--){
					AL4_object.Object_assign_hard(ref v_other, ((C_Ide_source)(THIS.hard_link.Obj)).F_Line_mark.get_obj(v_i).Obj);
					if (--AL4_system.global_activity_counter < 0){
						AL4_system.check_long_operation();
					}
					if (((C_Line_markup)(v_other.Obj)).F_Has_highlighted_word){
						((C_Ide_source)(THIS.hard_link.Obj)).F_Line_mark.Delete(v_i);
					}
				}
				((C_Ide_source)(THIS.hard_link.Obj.write)).F_Highlighted_word=X_Word;
			}
			finally {
				THIS.hard_link.Ref_dec_hard();
				v_other.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Stores the long-comment flag for line X_At, growing and trimming the per-line flag list
		/// as needed.
		/// </summary>
		public virtual void M_set_long_comment(int X_At, bool X_Is) {
			int v_i=0;
			int v_i2=0;
			THIS.hard_link.Count+=2;
			try {
				try {
					// Pads the list with false up to index X_At. Example: with Count 3 and X_At 5,
					// indexes 3, 4 and 5 are added.
					for (v_i=((C_Ide_source)(THIS.hard_link.Obj)).F_long_comment.Count;v_i<=X_At;v_i++){
						if (--AL4_system.global_activity_counter < 0){
							AL4_system.check_long_operation();
						}
						((C_Ide_source)(THIS.hard_link.Obj.write)).F_long_comment.Add(false);
					}
					// When the flag at X_At changes, every entry after it is removed. Example:
					// with Count 10 and X_At 4, entries 5..9 are deleted and Count becomes 5. An
					// unchanged flag leaves later entries alone.
					if (((C_Ide_source)(THIS.hard_link.Obj)).F_long_comment.get_bool(X_At) != X_Is){
						for (v_i2=((C_Ide_source)(THIS.hard_link.Obj)).F_long_comment.Count-1;v_i2>X_At;v_i2--){
							if (--AL4_system.global_activity_counter < 0){
								AL4_system.check_long_operation();
							}
							((C_Ide_source)(THIS.hard_link.Obj)).F_long_comment.Delete(v_i2);
						}
					}
					((C_Ide_source)(THIS.hard_link.Obj.write)).F_long_comment.set_bool(X_At, X_Is);
				}
				catch(OutOfMemoryException ex) {
					AL4_system.Any_exception(ex);
					if (AL4_system.Recursion_counter>1)
						throw;
					// On a handled out-of-memory error the flag is left unset, and the finally
					// block still releases the link.
					return ;
				}
			}
			finally {
				THIS.hard_link.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Delegates to M_do_provide_long_comments through THIS.Do, so an override is reached. The
		/// hard-link count is raised around the call and lowered in finally.
		/// </summary>
		public virtual void M_provide_long_comments(int X_To_line) {
			THIS.hard_link.Count+=2;
			try {
				THIS.Do.M_do_provide_long_comments(X_To_line);
			}
			finally {
				THIS.hard_link.Ref_dec_hard();
			}
		}
	}
}
