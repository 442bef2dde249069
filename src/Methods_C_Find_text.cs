/*
 * Runs a find-and-replace dialog over the IDE's source editor. CONSTRUCT lays out search, replace,
 * button and option columns, and F_Mode picks what shows: mode 1 shows the replace columns and
 * mode 0 the search buttons. Keys and clicks lead to M_Do_search, which has M_Search_text scan
 * rows of the current source, or of neighbouring sources, through M_find_forward or
 * M_find_backwards, then select the hit and move the caret. M_Do_replace swaps the selection for
 * the memo text, and M_Do_replace_all repeats search and replace inside one undo group. The
 * matchers hand the matched span's length to M_Search_text through F_found_len.
 */
namespace AL4_project {
using System;
using System.Windows.Forms;
using AL4;

public class Methods_C_Find_text : Methods_C_Form
{
#region ACCESS
	
	/// <summary>
	/// Casts the shared This_obj to C_Find_text on every access, so each F_ field below is read
	/// through it; if This_obj holds another type, the cast throws InvalidCastException.
	/// </summary>
	public C_Find_text THIS
	{
		get { return (C_Find_text)This_obj; }
	}

/// <summary>
/// Binds this methods object to the dialog instance that THIS exposes; the parameterless
/// constructor below leaves This_obj unassigned here.
/// </summary>
public Methods_C_Find_text( C_Find_text obj_this )
{
	This_obj = obj_this;
}

public Methods_C_Find_text()
{
}

#endregion
#region LOGIC

/// <summary>
/// Decides column visibility from F_Mode. COL_REPLACE, COL_BUTTONS_REPLACE and COL_REPLACE_RESULTS
/// are hidden unless the mode is 1, and COL_BUTTONS_SEARCH is hidden unless the mode is 0. Any
/// other alias, including COL_SEARCH and COL_OPTIONS, gets false and stays visible.
/// </summary>
public override bool M_column_hidden( string X_Alias )
{
	int i1;
	string s1;
	bool r_Result;
	
	// The recursion guard throws before the increment and outside the try, so the finally below
	// only decrements a count that this call actually raised.
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	bool Result = false;
	try
	{
		i1 = -1;
		s1 = X_Alias;
		// Appending '\0' gives an empty alias a first character, so indexing cannot fail; an empty
		// alias then matches no case, keeps i1 at -1 and returns false.
		switch( (s1+'\0')[0] )
		{
			case 'C':
				if( s1 == "COL_REPLACE" ) i1 = 0;
				else if( s1 == "COL_BUTTONS_REPLACE" ) i1 = 0;
				else if( s1 == "COL_REPLACE_RESULTS" ) i1 = 0;
				else if( s1 == "COL_BUTTONS_SEARCH" ) i1 = 1;
				break;
		}
		// The first switch only maps an alias to a group number, and this one applies the mode
		// test for each group. A new replace-only column therefore needs just one more equality
		// test under case 'C'.
		switch( i1 )
		{
			case 0:
				if( THIS.F_Mode != 1 )
				{
					{Result = true;}
				}
				break;
			case 1:
				if( THIS.F_Mode != 0 )
				{
					{Result = true;}
				}
				break;
		}
		r_Result = Result;
		return r_Result;
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		// Each frame passes the exception to Any_exception. It is rethrown only when the counter,
		// still raised by this call, shows an enclosing guarded call; the outermost call returns
		// false instead.
		if( AL4_system.Recursion_counter > 1 ) throw;
		return false;
	}
	finally
	{
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// Empty hook that CONSTRUCT calls through THIS.Do before any column or control exists; an override
/// runs ahead of the whole layout.
/// </summary>
public virtual void M_before_CONSTRUCT()
{
}

/// <summary>
/// Builds the layout as a sequence of five M_new_column calls (COL_SEARCH, COL_REPLACE,
/// COL_BUTTONS_SEARCH, COL_BUTTONS_REPLACE, COL_OPTIONS), each followed by the controls created
/// before the next column call. Labels are built by hand: New, a weak F_Form_ link, alias,
/// CONSTRUCT and text. Edits, listboxes, memos, checkboxes and buttons come from factory methods
/// that take the form's hard_link and an alias, and the event handlers later match on that alias.
/// </summary>
public override void CONSTRUCT()
{
	
	// base.CONSTRUCT runs before this method's recursion guard, so the form's own setup is
	// finished before any column is added.
	base.CONSTRUCT();
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	Ref_obj t_St_sizes_col;
	Ref_obj t_St_sizes_col1;
	Ref_obj t_defers;
	Ref_obj t_St_sizes_col2;
	Ref_obj t_St_sizes_col3;
	
	// Each temporary is created before the try, so the finally can call Ref_dec_hard on all five
	// even when an exception stops construction partway.
	t_St_sizes_col = C_Form.St_sizes_col.New();
	t_St_sizes_col1 = C_Form.St_sizes_col.New();
	t_defers = C_Form.St_sizes_col.New();
	t_St_sizes_col2 = C_Form.St_sizes_col.New();
	t_St_sizes_col3 = C_Form.St_sizes_col.New();
	try
	{
		
		THIS.Do.M_before_CONSTRUCT();
		
		// Object_assign_hard swaps the temporary for a fresh size record; f_Label = 10 is the only
		// field set before the record goes to COL_SEARCH.
		AL4_object.Object_assign_hard( ref t_St_sizes_col, C_Form.St_sizes_col.New().Obj );
		((C_Form.St_sizes_col)t_St_sizes_col.Obj.write).f_Label = 10;
		THIS.Do.M_new_column( "COL_SEARCH", 0, t_St_sizes_col );
		
		// Controls from factory methods are stored with Object_assign_hard_noincref, while labels
		// made with C_Label.New use Object_assign_hard. DESTRUCT resets both kinds with
		// Object_assign_hard.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Search, C_Edit.M_New_edit( THIS.hard_link, "SEARCH" ).Obj );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Label_1, C_Label.New().Obj );
		// The form holds each label through a hard link, and the label points back to the form
		// only through its weak F_Form_ link.
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_Label_1.Obj.write).F_Alias = "LABEL_1";
		((C_Control)THIS.F_Label_1.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_Label_1.Obj).Do.M_Set_text( AL4_system.Localize_str[C_Find_text.First_localize_item] );
		
		// M_Search_text fills this history list with the most recent query first, and
		// M_selection_change copies a picked entry back into the search edit.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_History, C_Listbox.M_New_listbox( THIS.hard_link, "HISTORY", false ).Obj );
		((C_Listbox)THIS.F_History.Obj).Do.M_Set_anchor_bottom( true );
		
		AL4_object.Object_assign_hard( ref t_St_sizes_col1, C_Form.St_sizes_col.New().Obj );
		((C_Form.St_sizes_col)t_St_sizes_col1.Obj.write).f_Width = 300;
		((C_Form.St_sizes_col)t_St_sizes_col1.Obj.write).f_Label = 20;
		// COL_REPLACE gets f_Width 300. M_Show_in_mode reads this column's width back through
		// M_Column_width to widen the form in mode 1.
		THIS.Do.M_new_column( "COL_REPLACE", 2, t_St_sizes_col1 );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Replace_to_label, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_Replace_to_label.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_Replace_to_label.Obj.write).F_Alias = "REPLACE_TO_LABEL";
		((C_Control)THIS.F_Replace_to_label.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_Replace_to_label.Obj).Do.M_Set_text( AL4_system.Localize_str[1 + C_Find_text.First_localize_item] );
		
		// The memo holds the replacement text, and M_Do_replace reads it with M_Get_text each time
		// it replaces a selection.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Memo, C_Memo.M_New_memo( THIS.hard_link, "MEMO_REPACE_TO", 0 ).Obj );
		((C_Memo)THIS.F_Memo.Obj).Do.M_Set_anchor_bottom( true );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Label_2, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_Label_2.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_Label_2.Obj.write).F_Alias = "LABEL_2";
		((C_Control)THIS.F_Label_2.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_Label_2.Obj).Do.M_Set_text( "[7]" );
		
		// In_current_fun limits M_Search_text to the surrounding function, but only in mode 1;
		// M_Do_replace_all also reads it. Any_part_of_word feeds M_whole_words in mode 1.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_In_current_fun, C_Checkbox.M_New_checkbox( THIS.hard_link, "IN_CURRENT_FUN", AL4_system.Localize_str[2 + C_Find_text.First_localize_item] ).Obj );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Label_3, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_Label_3.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_Label_3.Obj.write).F_Alias = "LABEL_3";
		((C_Control)THIS.F_Label_3.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_Label_3.Obj).Do.M_Set_text( "[8]" );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Any_part_of_word, C_Checkbox.M_New_checkbox( THIS.hard_link, "ANY_PART_OF_WORD", AL4_system.Localize_str[3 + C_Find_text.First_localize_item] ).Obj );
		
		// F_Results gets no text here; M_Do_replace and M_Do_replace_all write their status into
		// it.
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Results, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_Results.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_Results.Obj.write).F_Alias = "RESULTS";
		((C_Control)THIS.F_Results.Obj).Do.CONSTRUCT();
		
		// Both button columns take their record from C_Form.M_DEFAULT_SIZES instead of a
		// hand-filled one.
		AL4_object.Object_assign_hard( ref t_defers, C_Form.M_DEFAULT_SIZES().Obj );
		THIS.Do.M_new_column( "COL_BUTTONS_SEARCH", 4, t_defers );
		THIS.Do.M_Set_column_controls_layout( 4 );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Search_forward, C_Button.M_New_button( THIS.hard_link, "FORWARD", AL4_system.Localize_str[4 + C_Find_text.First_localize_item] ).Obj );
		// M_disabled answers for the buttons added to F_grayable: FORWARD and BACKWARDS stay
		// disabled while the search edit is empty.
		THIS.F_grayable.Add( THIS.F_Search_forward );
		((C_Button)THIS.F_Search_forward.Obj).Do.M_Make_default();
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Search_backwards, C_Button.M_New_button( THIS.hard_link, "BACKWARDS", AL4_system.Localize_str[5 + C_Find_text.First_localize_item] ).Obj );
		THIS.F_grayable.Add( THIS.F_Search_backwards );
		
		// F_Cancel and F_Close_replace are both marked with M_Make_cancel during construction;
		// M_shown re-marks whichever one belongs to the mode being shown.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Cancel, C_Button.M_New_button( THIS.hard_link, "CANCEL", AL4_system.Localize_str[6 + C_Find_text.First_localize_item] ).Obj );
		((C_Button)THIS.F_Cancel.Obj).Do.M_Make_cancel();
		
		AL4_object.Object_assign_hard( ref t_St_sizes_col2, C_Form.M_DEFAULT_SIZES().Obj );
		THIS.Do.M_new_column( "COL_BUTTONS_REPLACE", 4, t_St_sizes_col2 );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Replace_next, C_Button.M_New_button( THIS.hard_link, "REPLACE", AL4_system.Localize_str[7 + C_Find_text.First_localize_item] ).Obj );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Replace_all, C_Button.M_New_button( THIS.hard_link, "REPL_ALL", AL4_system.Localize_str[8 + C_Find_text.First_localize_item] ).Obj );
		
		// F_Close_replace reuses the alias CANCEL, so M_click hides the form for it through the
		// same case as F_Cancel.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Close_replace, C_Button.M_New_button( THIS.hard_link, "CANCEL", AL4_system.Localize_str[9 + C_Find_text.First_localize_item] ).Obj );
		((C_Button)THIS.F_Close_replace.Obj).Do.M_Make_cancel();
		
		AL4_object.Object_assign_hard( ref t_St_sizes_col3, C_Form.St_sizes_col.New().Obj );
		((C_Form.St_sizes_col)t_St_sizes_col3.Obj.write).f_Label = 20;
		((C_Form.St_sizes_col)t_St_sizes_col3.Obj.write).f_Nested_in = "COL_SEARCH";
		// COL_OPTIONS names COL_SEARCH in f_Nested_in, and the two calls that follow give it a
		// column height of 90 and controls layout 6.
		THIS.Do.M_new_column( "COL_OPTIONS", 4, t_St_sizes_col3 );
		THIS.Do.M_Set_column_height( 90 );
		THIS.Do.M_Set_column_controls_layout( 6 );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_case_sensitive1, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_case_sensitive1.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_case_sensitive1.Obj.write).F_Alias = "case_sensitive";
		((C_Control)THIS.F_case_sensitive1.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_case_sensitive1.Obj).Do.M_Set_text( "[1]" );
		
		// In M_key_down, Ctrl with a digit inverts an option checkbox: 1 case, 2 whole words, 3
		// ignore spaces, 4 loop, 5 skip comments, 6 search in all, 7 In_current_fun and 8
		// Any_part_of_word.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Case_sensitive, C_Checkbox.M_New_checkbox( THIS.hard_link, "CASE", AL4_system.Localize_str[10 + C_Find_text.First_localize_item] ).Obj );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_words, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_words.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_words.Obj.write).F_Alias = "WORDS";
		((C_Control)THIS.F_words.Obj).Do.CONSTRUCT();
		// The WORDS label and the WORDS checkbox share one alias and both go into F_can_hide.
		// M_hidden_control hides that alias in mode 1, where M_whole_words reads Any_part_of_word
		// instead.
		THIS.F_can_hide.Add( THIS.F_words );
		((C_Label)THIS.F_words.Obj).Do.M_Set_text( "[2]" );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Whole_words, C_Checkbox.M_New_checkbox( THIS.hard_link, "WORDS", AL4_system.Localize_str[11 + C_Find_text.First_localize_item] ).Obj );
		THIS.F_can_hide.Add( THIS.F_Whole_words );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_ignore_spaces1, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_ignore_spaces1.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_ignore_spaces1.Obj.write).F_Alias = "ignore_spaces";
		((C_Control)THIS.F_ignore_spaces1.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_ignore_spaces1.Obj).Do.M_Set_text( "[3]" );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Ignore_spaces, C_Checkbox.M_New_checkbox( THIS.hard_link, "IGNSPC", AL4_system.Localize_str[12 + C_Find_text.First_localize_item] ).Obj );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_loop_search1, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_loop_search1.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_loop_search1.Obj.write).F_Alias = "loop_search";
		((C_Control)THIS.F_loop_search1.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_loop_search1.Obj).Do.M_Set_text( "[4]" );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Loop_search, C_Checkbox.M_New_checkbox( THIS.hard_link, "LOOP", AL4_system.Localize_str[13 + C_Find_text.First_localize_item] ).Obj );
		((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Set_check( true );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_skip_comments1, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_skip_comments1.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_skip_comments1.Obj.write).F_Alias = "skip_comments";
		((C_Control)THIS.F_skip_comments1.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_skip_comments1.Obj).Do.M_Set_text( "[5]" );
		
		// Skip comments also starts checked. M_Search_text then skips rows inside long comments
		// and strips trailing comments from the other rows before matching.
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Skip_comments, C_Checkbox.M_New_checkbox( THIS.hard_link, "SKIP_COMMENTS", AL4_system.Localize_str[14 + C_Find_text.First_localize_item] ).Obj );
		((C_Checkbox)THIS.F_Skip_comments.Obj).Do.M_Set_check( true );
		
		AL4_object.Object_assign_hard( ref ((C_Find_text)THIS.hard_link.Obj.write).F_search_in_all1, C_Label.New().Obj );
		AL4_object.Object_assign_weak( ref ((C_Label)THIS.F_search_in_all1.Obj.write).F_Form_, THIS.hard_link.Obj );
		((C_Label)THIS.F_search_in_all1.Obj.write).F_Alias = "search_in_all";
		((C_Control)THIS.F_search_in_all1.Obj).Do.CONSTRUCT();
		((C_Label)THIS.F_search_in_all1.Obj).Do.M_Set_text( "[6]" );
		
		AL4_object.Object_assign_hard_noincref( ref ((C_Find_text)THIS.hard_link.Obj.write).F_Search_in_all, C_Checkbox.M_New_checkbox( THIS.hard_link, "SEARCH_IN_ALL", AL4_system.Localize_str[15 + C_Find_text.First_localize_item] ).Obj );
		
		// The after hook runs only when every control was built; an exception caught below skips
		// it.
		THIS.Do.M_after_CONSTRUCT();
	}
	catch( OutOfMemoryException ex ) 
	{
		// Out-of-memory and too-deep-recursion failures are passed to Any_exception. At the
		// outermost level they are swallowed and the dialog stays partly built; nested calls
		// rethrow.
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
	}
	finally
	{
		// Gives back the recursion slot and releases the five size temporaries, whatever happened
		// above.
		AL4_system.Recursion_counter--;
		t_St_sizes_col.Ref_dec_hard();
		t_St_sizes_col1.Ref_dec_hard();
		t_defers.Ref_dec_hard();
		t_St_sizes_col2.Ref_dec_hard();
		t_St_sizes_col3.Ref_dec_hard();
	}
	
}

public virtual void M_after_CONSTRUCT()
{
}

/// <summary>
/// Shows the form in mode X_In_mode. Size and caption change only on the first show, or when the
/// mode differs from F_previous, so reopening in the same mode keeps the current size. Position,
/// M_Any_change and M_Show run on every call.
/// </summary>
public virtual void M_Show_in_mode( byte X_In_mode )
{
	
	((C_Find_text)THIS.hard_link.Obj.write).F_Mode = X_In_mode;
	if( THIS.F_Mode != THIS.F_previous||THIS.F_First_show ) {switch( THIS.F_Mode ) {
		case 0:
			THIS.Do.M_Set_size( 400, 300, 0 );
			THIS.Do.M_Set_caption( AL4_system.Localize_str[16 + C_Find_text.First_localize_item] );
			break;
		case 1:
			// In mode 1 the width grows by the COL_REPLACE width: 400 + 300 = 700 when
			// M_Column_width returns the 300 set in CONSTRUCT.
			THIS.Do.M_Set_size( 400+THIS.Do.M_Column_width( "COL_REPLACE" ), 300, 0 );
			THIS.Do.M_Set_caption( AL4_system.Localize_str[17 + C_Find_text.First_localize_item] );
			break;
		}
	};
	// Places the form at the centre point of the main IDE window. With Left 100 and Width 800 the
	// x is 100 + 800/2 = 500; y is worked out the same way from Top and Height.
	THIS.Do.M_Set_position( ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Left()+AL4_system.Safe_div( ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Width(), 2 ), ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Top()+AL4_system.Safe_div( ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Height(), 2 ), 0 );
	THIS.Do.M_Any_change();
	// F_First_show and F_previous are updated only after showing, so the test above compares the
	// new mode with the mode last shown.
	THIS.Do.M_Show();
	((C_Find_text)THIS.hard_link.Obj.write).F_First_show = false;
	((C_Find_text)THIS.hard_link.Obj.write).F_previous = THIS.F_Mode;
}

/// <summary>
/// Handles a key press on the form. The if/else chain reacts to at most one navigation or search
/// key, and the Ctrl+digit switch below runs separately afterwards. The result is 0 on every path.
/// </summary>
public override byte M_key_down()
{
	int i1;
	string s1;
	byte r_Result;
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	byte Result = 0;
	// The form's hard_link count is raised before the handlers run, and the finally calls
	// Ref_dec_hard on it.
	THIS.hard_link.Count+=2;
	try
	{
		
		// The escape character (U+001B) in f_Char hides the form. Ctrl with special code 39
		// focuses the memo, with 40 the history list, and with 38 or 37 the search edit. Special
		// 113 searches backwards and 114 searches forward.
		if( "\u001B".Equals( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Char ) ) {THIS.Do.M_Hide();
		} else if( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 39 && ((C_Form.St_key_info)THIS.F_Key.Obj).f_Ctrl ) {THIS.Do.M_Set_active( THIS.F_Memo );
		} else if( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 40 && ((C_Form.St_key_info)THIS.F_Key.Obj).f_Ctrl ) {THIS.Do.M_Set_active( THIS.F_History );
		} else if( ( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 38||((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 37 ) && ((C_Form.St_key_info)THIS.F_Key.Obj).f_Ctrl ) {
			THIS.Do.M_Set_active( THIS.F_Search );
		} else if( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 13 ) {
			// Special code 13 searches forward in mode 0. In mode 1 it replaces when the selection
			// already equals the search text, and otherwise searches for the next match first.
			switch( THIS.F_Mode ) {
			case 0:
				THIS.Do.M_Do_search( 1 );
				break;
			case 1:
				// Both sides are trimmed and lowercased, so this test ignores case even when Case
				// sensitive is checked; a search text of ' Foo' matches a selection of 'foo'.
				if( C_String_functions.M_Lower( C_String_functions.M_Trim( ((C_Edit)THIS.F_Search.Obj).Do.M_Text() ) ) .Equals( C_String_functions.M_Lower( C_String_functions.M_Trim( THIS.Do.M_selected() ) ) ) ) {
					THIS.Do.M_Do_replace( false, true, 0 );
				} else {
					THIS.Do.M_Do_search( 1 );
				}
				break;
			}
		} else if( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 113 ) {THIS.Do.M_Do_search( 0-1 );
		} else if( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Special == 114 ) {THIS.Do.M_Do_search( 1 );
		};
		// With Ctrl held, an f_Char of exactly one digit from 1 to 8 inverts one option checkbox.
		// A string such as '12' passes the first-character case but fails the equality test, so i1
		// stays -1.
		if( ((C_Form.St_key_info)THIS.F_Key.Obj).f_Ctrl ) {
			i1 = -1;
			s1 = ((C_Form.St_key_info)THIS.F_Key.Obj).f_Char;
			switch( (s1+'\0')[0] )
			{
				case '1':
					if( s1 == "1" ) i1 = 0;
					break;
				case '2':
					if( s1 == "2" ) i1 = 1;
					break;
				case '3':
					if( s1 == "3" ) i1 = 2;
					break;
				case '4':
					if( s1 == "4" ) i1 = 3;
					break;
				case '5':
					if( s1 == "5" ) i1 = 4;
					break;
				case '6':
					if( s1 == "6" ) i1 = 5;
					break;
				case '7':
					if( s1 == "7" ) i1 = 6;
					break;
				case '8':
					if( s1 == "8" ) i1 = 7;
					break;
			}
			switch( i1 )
			{
				case 0:
					((C_Checkbox)THIS.F_Case_sensitive.Obj).Do.M_Invert();
					break;
				case 1:
					((C_Checkbox)THIS.F_Whole_words.Obj).Do.M_Invert();
					break;
				case 2:
					((C_Checkbox)THIS.F_Ignore_spaces.Obj).Do.M_Invert();
					break;
				case 3:
					((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Invert();
					break;
				case 4:
					((C_Checkbox)THIS.F_Skip_comments.Obj).Do.M_Invert();
					break;
				case 5:
					((C_Checkbox)THIS.F_Search_in_all.Obj).Do.M_Invert();
					break;
				case 6:
					((C_Checkbox)THIS.F_In_current_fun.Obj).Do.M_Invert();
					break;
				case 7:
					((C_Checkbox)THIS.F_Any_part_of_word.Obj).Do.M_Invert();
					break;
			}
		};
		r_Result = Result;
		return r_Result;
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
		return 0;
	}
	finally
	{
		THIS.hard_link.Ref_dec_hard();
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// After the base handler runs, selects all text in the search edit and focuses it. The cancel role
/// then goes to F_Cancel in mode 0 and to F_Close_replace in any other mode.
/// </summary>
public override void M_shown()
{
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	try
	{
		
		base.M_shown();
		((C_Edit)THIS.F_Search.Obj).Do.M_Select_all();
		THIS.Do.M_Set_active( THIS.F_Search );
		if( THIS.F_Mode == 0 ) {
			((C_Button)THIS.F_Cancel.Obj).Do.M_Make_cancel();
		} else {
			((C_Button)THIS.F_Close_replace.Obj).Do.M_Make_cancel();
		}
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
	}
	finally
	{
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// When the form is activated while the search edit is the active control, focus is set on it again
/// and F_flag_activated is raised; M_closing clears that flag.
/// </summary>
public override void M_activated()
{
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	try
	{
		if( THIS.Do.M_Get_active().Obj == THIS.F_Search.Obj ) {
			THIS.Do.M_Set_active( THIS.F_Search );
			((C_Find_text)THIS.hard_link.Obj.write).F_flag_activated = true;
		}
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
	}
	finally
	{
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// Closing hides the form and returns 1 instead of 0, and clears F_flag_activated.
/// </summary>
public override byte M_closing()
{
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	byte Result = 0;
	try
	{
		Result = 1;
		THIS.Do.M_Hide();
		((C_Find_text)THIS.hard_link.Obj.write).F_flag_activated = false;
		return Result;
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
		return 0;
	}
	finally
	{
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// Answers for the buttons in F_grayable. FORWARD and BACKWARDS are disabled exactly when the
/// search edit's text is empty, and every other sender alias gets false.
/// </summary>
public override bool M_disabled()
{
	int i1;
	string s1;
	bool r_Result;
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	bool Result = false;
	try
	{
		i1 = -1;
		s1 = THIS.Do.M_sender_alias();
		switch( (s1+'\0')[0] )
		{
			case 'B':
				if( s1 == "BACKWARDS" ) i1 = 0;
				break;
			case 'F':
				if( s1 == "FORWARD" ) i1 = 0;
				break;
		}
		switch( i1 )
		{
			case 0:
				Result = "".Equals( ((C_Edit)THIS.F_Search.Obj).Do.M_Text() );
				break;
		}
		r_Result = Result;
		return r_Result;
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
		return false;
	}
	finally
	{
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// Returns the current source's selected text. On one row it is columns X_start..X_end, both
/// inclusive. Across rows it joins the tail of row Y_start, each whole middle row and the head of
/// row Y_end with CR LF: Y_start 2 and Y_end 4 give the tail of row 2, all of row 3, then row 4 up
/// to X_end.
/// </summary>
public virtual string M_selected()
{
	
	Ref_obj t_source;
	string t_s;
	int t_t;
	string t__result;
	
	// t_source starts as NoneObj_C_Ide_source.hard_link, so the finally can call Ref_dec_hard
	// whether or not the assignment below ran.
	t_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
	t_t = 0;
	t_s = "";
	try
	{
		AL4_object.Object_assign_hard( ref t_source, ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Current_source().Obj );
		if( ((C_Ide_source)t_source.Obj).F_Y_start == ((C_Ide_source)t_source.Obj).F_Y_end ) {
			t_s = AL4_system.Substring( ((C_Ide_source)t_source.Obj).F_Text.get_str( ((C_Ide_source)t_source.Obj).F_Y_start ), ((C_Ide_source)t_source.Obj).F_X_start, ((C_Ide_source)t_source.Obj).F_X_end );
		} else {
			// AL4_system.Substring takes an inclusive end index here, hence Length-1 to take the
			// rest of the first row.
			t_s = AL4_system.Substring( ((C_Ide_source)t_source.Obj).F_Text.get_str( ((C_Ide_source)t_source.Obj).F_Y_start ), ((C_Ide_source)t_source.Obj).F_X_start, ((C_Ide_source)t_source.Obj).F_Text.get_str( ((C_Ide_source)t_source.Obj).F_Y_start ).Length-1 );
			// The bound Y_end-1+1 covers rows Y_start+1 through Y_end-1; when Y_end is Y_start+1
			// the body never runs.
			for( t_t = ((C_Ide_source)t_source.Obj).F_Y_start+1; t_t<((C_Ide_source)t_source.Obj).F_Y_end-1+1; t_t++ )
			{
				// The activity counter is decremented for each row, and check_long_operation runs
				// when the counter drops below zero; the loops below repeat the same step.
				if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
				t_s = t_s + "\r\n" + ((C_Ide_source)t_source.Obj).F_Text.get_str( t_t );
			};
			t_s = t_s + "\r\n" + AL4_system.Substring( ((C_Ide_source)t_source.Obj).F_Text.get_str( ((C_Ide_source)t_source.Obj).F_Y_end ), 0, ((C_Ide_source)t_source.Obj).F_X_end );
		};
		t__result = t_s;
		return t__result;
	}
	catch( OutOfMemoryException ex ) 
	{
		// On out-of-memory the error is reported and an empty string is returned, unless
		// Recursion_counter shows a guarded caller, in which case the exception is rethrown.
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
		return "";
	}
	finally
	{
		t_source.Ref_dec_hard();
	}
	
}

/// <summary>
/// Routes button clicks by sender alias. CANCEL, used by both cancel buttons, hides the form;
/// FORWARD and BACKWARDS search with direction 1 and -1; REPLACE replaces or searches; REPL_ALL
/// runs M_Do_replace_all. Any other alias leaves i1 at -1 and does nothing.
/// </summary>
public override void M_click()
{
	int i1;
	string s1;
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	THIS.hard_link.Count+=2;
	try
	{
		
		i1 = -1;
		s1 = THIS.Do.M_sender_alias();
		switch( (s1+'\0')[0] )
		{
			case 'B':
				if( s1 == "BACKWARDS" ) i1 = 2;
				break;
			case 'C':
				if( s1 == "CANCEL" ) i1 = 0;
				break;
			case 'D':
				break;
			case 'E':
				break;
			case 'F':
				if( s1 == "FORWARD" ) i1 = 1;
				break;
			case 'R':
				if( s1 == "REPLACE" ) i1 = 3;
				else if( s1 == "REPL_ALL" ) i1 = 4;
				break;
		}
		switch( i1 )
		{
			case 0:
				THIS.Do.M_Hide();
				break;
			case 1:
				THIS.Do.M_Do_search( 1 );
				break;
			case 2:
				THIS.Do.M_Do_search( 0-1 );
				break;
			case 3:
				// If the trimmed, lowercased selection differs from the search text, REPLACE only
				// searches forward. A click while a match is selected then replaces it through
				// M_Do_replace without searching again.
				if( !C_String_functions.M_Lower( C_String_functions.M_Trim( ((C_Edit)THIS.F_Search.Obj).Do.M_Text() ) ) .Equals( C_String_functions.M_Lower( C_String_functions.M_Trim( THIS.Do.M_selected() ) ) ) ) {
					THIS.Do.M_Do_search( 1 );
				} else {
					THIS.Do.M_Do_replace( false, true, 0 );
				}
				break;
			case 4:
				THIS.Do.M_Do_replace_all();
				break;
		}
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
	}
	finally
	{
		THIS.hard_link.Ref_dec_hard();
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// Runs M_Search_text with the edit's text and, after a hit, records the matched word for the
/// editor. X_Dir 1 searches forward, -1 backwards, and 0 from the caret column inclusive without a
/// not-found message. No catch: failures reach the caller after the finally releases both links.
/// </summary>
public virtual bool M_Do_search( int X_Dir )
{
	
	Ref_obj t_source;
	string t_str;
	bool t_found;
	bool t__result;
	
	t_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
	t_str = "";
	t_found = false;
	THIS.hard_link.Count+=2;
	try
	{
		
		t_found = THIS.Do.M_Search_text( X_Dir, ((C_Edit)THIS.F_Search.Obj).Do.M_Text() );
		// The recording step runs only for a hit whose search text is unchanged by
		// C_Ide_source.M_Starting_ident.
		if( t_found && ((C_Edit)THIS.F_Search.Obj).Do.M_Text() .Equals( C_Ide_source.M_Starting_ident( ((C_Edit)THIS.F_Search.Obj).Do.M_Text() ) ) ) {
			// The current source is fetched after the search, because a search over all sources
			// may have switched the editor to another source.
			AL4_object.Object_assign_hard( ref t_source, ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Current_source().Obj );
			t_str = ((C_Ide_source)t_source.Obj).F_Text.get_str( ((C_Ide_source)t_source.Obj).F_Y_pos );
			// The word is copied from the source row rather than from the edit, so
			// F_Last_selected_word keeps the source's own letter case; X_start 4 with a
			// 3-character query takes columns 4 to 6.
			t_str = AL4_system.Substring( t_str, ((C_Ide_source)t_source.Obj).F_X_start, ((C_Ide_source)t_source.Obj).F_X_start+((C_Edit)THIS.F_Search.Obj).Do.M_Text().Length-1 );
			((C_Ide_source)t_source.Obj.write).F_Last_selected_word = t_str;
			((C_Paint_lines)((C_Ide_al4)THIS.F_Main_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
		};
		t__result = t_found;
		return t__result;
	}
	finally
	{
		THIS.hard_link.Ref_dec_hard();
		t_source.Ref_dec_hard();
	}
	
}

/// <summary>
/// Searches for X_What row by row in direction X_Dir, starting from the caret or selection of the
/// current source, and on a hit selects the match, moves the caret and scrolls to it. Rows are
/// limited to t_t..t_k. Loop search wraps inside the file, and in mode 0 Search in all moves on to
/// neighbouring sources. Returns false for an empty query, for no match, or when an all-sources
/// pass returns to the starting source.
/// </summary>
public virtual bool M_Search_text( int X_Dir, string X_What )
{
	
	Ref_obj t_source;
	Ref_obj t_starting;
	string t_init_what;
	int t_st;
	int t_t;
	int t_j;
	string t_S;
	int t_k;
	int t_en;
	int t_m;
	string t_What;
	int t_r;
	int t_en1;
	bool t_stop_comment;
	int t_found;
	int t_ns;
	bool t__skip;
	string t_s;
	bool t_result;
	bool t__result;
	
	// t_starting keeps the source the search began in, so that a full cycle over all sources can
	// be detected; both links are released in the finally, even after an early return.
	t_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
	t_starting = C_Ide_source.NoneObj_C_Ide_source.hard_link;
	t_init_what = "";
	t_st = 0;
	t_t = 0;
	t_j = 0;
	t_S = "";
	t_k = 0;
	t_en = 0;
	t_m = 0;
	t_What = "";
	t_r = 0;
	t_en1 = 0;
	t_stop_comment = false;
	t_found = 0;
	t_ns = 0;
	t__skip = false;
	t_s = "";
	t_result = false;
	THIS.hard_link.Count+=2;
	try
	{
		
		AL4_object.Object_assign_hard( ref t_source, ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Current_source().Obj );
		AL4_object.Object_assign_hard( ref t_starting, t_source.Obj );
		t_init_what = X_What;
		// An empty query returns false before the history or the selection is touched, and shows
		// no message.
		if( "".Equals( X_What ) ) {return t_result;};
		// Moves the query to the top of the history: the scan from the end removes the last equal
		// entry, then the query is inserted at 0. With [a, b, c] and query b, the list becomes [b,
		// a, c].
		for( t_st = ((C_Listbox)THIS.F_History.Obj).Do.M_Count()-1; t_st>0-1; t_st-- )
		{
			if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
			if( X_What.Equals( ((C_Listbox)THIS.F_History.Obj).Do.M_Get_item( t_st, 0 ) ) ) {
				((C_Listbox)THIS.F_History.Obj).Do.M_Delete_item( t_st );
				break;
			}
		};
		((C_Listbox)THIS.F_History.Obj).Do.M_Insert_item( 0, X_What );
		// t_t and t_k are the first and last searchable rows. They default to the whole file and
		// are narrowed only in mode 1 with In_current_fun checked.
		t_t = 0;
		if( THIS.F_Mode == 1 && ((C_Checkbox)THIS.F_In_current_fun.Obj).Do.M_Checked() ) {
			// Walks up from Y_start to the nearest row whose leading identifier is one of the
			// listed keywords and takes that row as t_t; if no such row is found, t_t stays 0.
			for( t_j = ((C_Ide_source)t_source.Obj).F_Y_start; t_j>0-1; t_j-- )
			{
				if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
				t_S = C_String_functions.M_Trim( ((C_Ide_source)t_source.Obj).F_Text.get_str( t_j ) );
				t_S = C_Ide_source.M_Ident_starting( t_S );
				if( AL4_system.ArrayContains( ("FUN~FUNCTION~METHOD~OVERRIDE~SCENARIO~TEST~CONSTRUCT~DESTRUCT" ).Split( '~' ), t_S ) ) {
					t_t = t_j;
					break;
				}
			}
		};
		t_k = ((C_Ide_source)t_source.Obj).F_Text.Count-1;
		if( THIS.F_Mode == 1 && ((C_Checkbox)THIS.F_In_current_fun.Obj).Do.M_Checked() ) {
			// Walks down from the row after the caret, and the row before the next keyword row
			// becomes t_k: a keyword on row 40 sets t_k to 39. If none is found, t_k stays the
			// last row.
			for( t_j = ((C_Ide_source)t_source.Obj).F_Y_pos+1; t_j<((C_Ide_source)t_source.Obj).F_Text.Count-1+1; t_j++ )
			{
				if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
				t_S = C_String_functions.M_Trim( ((C_Ide_source)t_source.Obj).F_Text.get_str( t_j ) );
				t_S = C_Ide_source.M_Ident_starting( t_S );
				if( AL4_system.ArrayContains( ("FUN~FUNCTION~METHOD~OVERRIDE~SCENARIO~TEST~CONSTRUCT~DESTRUCT" ).Split( '~' ), t_S ) ) {
					t_k = t_j-1;
					break;
				}
			}
		};
		// Start position: forward begins one column past the selection end, direction 0 at the
		// caret column itself, and backwards one column before the caret.
		t_en = ((C_Ide_source)t_source.Obj).F_Y_end;
		t_m = ((C_Ide_source)t_source.Obj).F_X_end+1;
		if( X_Dir == 0 ) {
			t_en = ((C_Ide_source)t_source.Obj).F_Y_pos;
			t_m = ((C_Ide_source)t_source.Obj).F_X_pos;
		};
		if( X_Dir<0 ) {
			t_en = ((C_Ide_source)t_source.Obj).F_Y_pos;
			t_m = ((C_Ide_source)t_source.Obj).F_X_pos-1;
		};
		// A negative F_Y_end is treated as no selection. The caret row is used instead, with the
		// column chosen by direction: forward starts at X_pos + 1.
		if( t_en<0 ) {
			t_en = ((C_Ide_source)t_source.Obj).F_Y_pos;
			t_m = ((C_Ide_source)t_source.Obj).F_X_pos+1;
			if( X_Dir == 0 ) {
				t_m = ((C_Ide_source)t_source.Obj).F_X_pos;
			};
			if( X_Dir<0 ) {
				t_m = ((C_Ide_source)t_source.Obj).F_X_pos-1;
			}
		};
		// A column below zero moves the start to the end of the previous row. Past row 0 it wraps
		// to the file's last row when Loop search or F_Do_not_use_flags allows.
		if( t_m<0 ) {
			t_en--;
			if( t_en<0 ) {
				if( THIS.F_Do_not_use_flags||((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Checked() ) {
					t_en = ((C_Ide_source)t_source.Obj).F_Text.Count-1;
				}
			};
			t_m = ((C_Ide_source)t_source.Obj).F_Text.get_str( t_en ).Length-1;
		};
		// A start past t_k is pulled back to column 0 of row t_k.
		if( t_en>t_k ) {
			t_en = t_k;
			t_m = 0;
		};
		((C_Ide_source)t_source.Obj).Do.M_Reset_selection();
		((C_Paint_lines)((C_Ide_al4)THIS.F_Main_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
		t_What = X_What;
		// With Ignore spaces checked, each character at or below space is removed from the query,
		// walking from the end so earlier indexes stay valid: 'a b\t' becomes 'ab'.
		// M_is_same_ignoring_spaces then skips such characters in each row.
		if( !THIS.F_Do_not_use_flags&&((C_Checkbox)THIS.F_Ignore_spaces.Obj).Do.M_Checked() ) {
			for( t_r = t_What.Length-1; t_r>0-1; t_r-- )
			{
				if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
				if( C_String_functions.M_Ord( AL4_system.Single_symbol( t_What, t_r ) ) <= C_String_functions.M_Ord( " " ) ) {
					t_What = AL4_system.Substring( t_What, 0, t_r-1 ) + AL4_system.Substring( t_What, t_r+1, t_What.Length-1 );
				}
			}
		};
		// The query is lowered here, and the matchers lower each row themselves. Direct callers of
		// M_find_forward or M_find_backwards must therefore pass an already lowered query when
		// Case sensitive is unchecked.
		if( !((C_Checkbox)THIS.F_Case_sensitive.Obj).Do.M_Checked() ) {
			t_What = C_String_functions.M_Lower( t_What );
		};
		// t_en1 normally allows every row plus a wrap back to the start. With Search in all in
		// mode 0 it becomes 2147483646, so the bound t_en1 + 1 still fits in an int; the pass then
		// ends when it returns to t_starting or fails the bounds check.
		t_en1 = ((C_Ide_source)t_source.Obj).F_Text.Count+1;
		if( THIS.F_Mode == 0 && ((C_Checkbox)THIS.F_Search_in_all.Obj).Do.M_Checked() ) {
			t_en1 = 2147483646;
		};
		for( t_st = 0; t_st<t_en1+1; t_st++ )
		{
			if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
			((C_Find_text)THIS.hard_link.Obj.write).F_count_lines++;
			// t_en is the row being examined, in whichever source t_source holds at this point.
			t_s = ((C_Ide_source)t_source.Obj).F_Text.get_str( t_en );
			t_stop_comment = false;
			// With Skip comments checked, a row inside a long comment is skipped entirely (t_found
			// becomes -1), and any other row loses its trailing comment before matching.
			// Otherwise, F_Skip_line_comments alone decides whether trailing comments are
			// stripped.
			if( !THIS.F_Do_not_use_flags&&((C_Checkbox)THIS.F_Skip_comments.Obj).Do.M_Checked() ) {
				if( ((C_Ide_source)t_source.Obj).Do.M_Is_line_in_long_comments( t_en ) ) {
					t_stop_comment = true;
				} else {
					t_s = C_Find_text.M_Remove_ending_comments( t_s );
				}
			} else if( !THIS.F_Do_not_use_flags&&((C_Checkbox)THIS.F_Skip_line_comments.Obj).Do.M_Checked() ) {
				t_s = C_Find_text.M_Remove_ending_comments( t_s );
			};
			if( !t_stop_comment ) {
				if( X_Dir<0 ) {
					// t_m is the start column. The matchers treat -1 as the row's far end when
					// searching backwards and as 0 when searching forward, so rows after the first
					// are scanned whole.
					t_found = THIS.Do.M_find_backwards( t_What, t_s, t_m );
				} else {
					t_found = THIS.Do.M_find_forward( t_What, t_s, t_m );
				}
			} else {
				t_found = 0-1;
			};
			if( t_found >= 0 ) {
				// A hit in another source, which can happen only with Search in all, switches the
				// IDE to that source first.
				if( t_source.Obj != ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Current_source().Obj ) {
					((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Select_by_source( t_source );
				};
				// An ignore-spaces match at column 0 counts the row's leading blanks in
				// F_found_len, and they are trimmed off here. For '   foo' and query foo the
				// matcher reports column 0 with length 6, which becomes column 3 with length 3.
				if( !THIS.F_Do_not_use_flags&&t_found == 0&&" \t".Contains( AL4_system.Single_symbol( t_s, 0 ) )&&((C_Checkbox)THIS.F_Ignore_spaces.Obj).Do.M_Checked() ) {
					t_ns = C_Find_text.M_first_spaces_tabs( t_s ).Length;
					((C_Find_text)THIS.hard_link.Obj.write).F_found_len-=t_ns;
					t_found = t_ns;
				};
				((C_Ide_source)t_source.Obj.write).F_Y_start = t_en;
				((C_Ide_source)t_source.Obj.write).F_Y_end = t_en;
				((C_Ide_source)t_source.Obj.write).F_X_start = t_found;
				((C_Ide_source)t_source.Obj.write).F_X_end = t_found+THIS.F_found_len-1;
				((C_Ide_source)t_source.Obj.write).F_Y_pos = t_en;
				((C_Ide_source)t_source.Obj.write).F_X_pos = ((C_Ide_source)t_source.Obj).F_X_end+1;
				// The selection covers X_start..X_start+F_found_len-1, and the caret goes after
				// it, or onto X_start when searching backwards. The next forward search then
				// starts at X_end+1 and the next backward one at X_start-1; a hit at 4 with length
				// 3 selects 4..6 and puts the caret at 7.
				if( X_Dir<0 ) {
					((C_Ide_source)t_source.Obj.write).F_X_pos = ((C_Ide_source)t_source.Obj).F_X_start;
				};
				((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Move_caret_to_view();
				((C_Paint_lines)((C_Ide_al4)THIS.F_Main_.Obj).F_Edit.Obj).Do.M_Set_current_line( ((C_Ide_source)t_source.Obj).F_Y_start );
				((C_Paint_lines)((C_Ide_al4)THIS.F_Main_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
				// A directed hit in mode 0 hides the form. Direction 0, which M_Do_replace_all
				// uses, and mode 1 keep the form open.
				if( X_Dir != 0 && THIS.F_Mode == 0 ) {THIS.Do.M_Hide();};
				// The edit gets back t_init_what, the query as passed in, rather than the stripped
				// or lowered t_What.
				if( !THIS.F_Do_not_use_flags ) {
					((C_Edit)THIS.F_Search.Obj).Do.M_Set_text( t_init_what );
				}
				t_result = true;
				return t_result;
			};
			// After a miss, later rows are scanned whole, because t_m = -1 tells the matchers to
			// start at the row's far end.
			t_m = 0-1;
			t__skip = false;
			// Moving to the next line. All-files takes priority over wrap-around. Crossing a file
			// edge picks the neighbouring source, and returning to the starting source ends the
			// search unfound.
			if( X_Dir<0 ) {
				// Backwards: leaving row 0 moves to the last row of the previous source when
				// Search in all is checked in mode 0; otherwise it wraps to this file's last row
				// when looping is allowed. With neither, t_en stays -1 and the bounds check ends
				// the loop.
				t_en--;
				if( t_en<0 && THIS.F_Mode == 0 && ((C_Checkbox)THIS.F_Search_in_all.Obj).Do.M_Checked() ) {
					AL4_object.Object_assign_hard( ref t_source, ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Prev_source( t_source ).Obj );
					t_en = ((C_Ide_source)t_source.Obj).F_Text.Count-1;
					t__skip = true;
					if( t_source.Obj == t_starting.Obj ) {
						return t_result;
					}
				} else if( t_en<0 && ( THIS.F_Do_not_use_flags||((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Checked() ) ) {
					t_en = ((C_Ide_source)t_source.Obj).F_Text.Count-1;
				}
			} else {
				// Forward mirrors this: past the last row, either the next source is entered at
				// row 0, or looping restarts at t_t. With neither, t_en equals Count, which lies
				// past t_k, so the loop ends.
				t_en++;
				if( t_en >= ((C_Ide_source)t_source.Obj).F_Text.Count && THIS.F_Mode == 0 && ((C_Checkbox)THIS.F_Search_in_all.Obj).Do.M_Checked() ) {
					AL4_object.Object_assign_hard( ref t_source, ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Next_source( t_source ).Obj );
					t_en = 0;
					t__skip = true;
				} else if( t_en >= ((C_Ide_source)t_source.Obj).F_Text.Count ) 
				{
					if( THIS.F_Do_not_use_flags||((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Checked() ) {
						t_en = t_t;
					}
				};
				if( t__skip && t_source.Obj == t_starting.Obj ) {
					return t_result;
				}
			};
			// Rows outside t_t..t_k end the search, so a search kept to the current function stops
			// at its edges; a wrap continues only if it lands back inside t_t..t_k.
			if( t_en<t_t||t_en>t_k ) {
				break;
			}
		};
		// The not-found message appears only for directed searches; replace-all and
		// F_Do_not_use_flags stay quiet.
		if( X_Dir != 0 && !THIS.F_Do_not_use_flags ) {
			// The message shows t_What, which is the query after space stripping and lowering, not
			// the text as typed.
			t_s = AL4_system.Localize_str[18 + C_Find_text.First_localize_item];
			t_s = t_s + ": " + t_What;
			// A replace-mode search kept to the current function says so.
			if( THIS.F_Mode == 1 ) {
				// The range was narrowed when t_t is above 0 or t_k is below the last row.
				if( t_t>0||t_k<((C_Ide_source)t_source.Obj).F_Text.Count-1 ) {
					t_s = t_s + " " + AL4_system.Localize_str[19 + C_Find_text.First_localize_item];
				}
			};
			THIS.Do.M_message( t_s );
		};
		t__result = t_result;
		return t__result;
	}
	catch( OutOfMemoryException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
		return false;
	}
	finally
	{
		THIS.hard_link.Ref_dec_hard();
		t_source.Ref_dec_hard();
		t_starting.Ref_dec_hard();
	}
	
}

/// <summary>
/// Picks the whole-word rule by mode. Mode 0 uses the Whole words checkbox and mode 1 the negation
/// of Any part of word, so in mode 1 whole words apply while that box is unchecked; any other mode
/// gets false.
/// </summary>
public virtual bool M_whole_words()
{
	
	bool r_Result;
	
	bool Result = false;
	switch( THIS.F_Mode ) {
	case 0:
		Result = ((C_Checkbox)THIS.F_Whole_words.Obj).Do.M_Checked();
		break;
	case 1:
		Result = !((C_Checkbox)THIS.F_Any_part_of_word.Obj).Do.M_Checked();
		break;
	}
	r_Result = Result;
	return r_Result;
}

/// <summary>
/// Returns the rightmost match start at or before column X_X in X_S, or -1 if there is none. X_What
/// must already be lowered when Case sensitive is unchecked, and free of blanks when Ignore spaces
/// is checked, as M_Search_text prepares it. Positions are match starts, so a match that begins at
/// X_X may run past it. Sets F_found_len as a side effect.
/// </summary>
public virtual int M_find_backwards( string X_What, string X_S, int X_X )
{
	
	string t_S;
	int t_i;
	bool t_2;
	int t_n;
	bool t_found;
	bool t_skip_spaces;
	int t_j;
	int t__result;
	
	t_S = "";
	t_i = 0;
	t_2 = false;
	t_n = 0;
	t_found = false;
	t_skip_spaces = false;
	t_j = 0;
	t_S = X_S;
	if( !((C_Checkbox)THIS.F_Case_sensitive.Obj).Do.M_Checked() ) {
		t_S = C_String_functions.M_Lower( t_S );
	};
	t_i = X_X;
	// A negative X_X makes the scan cover the whole row, starting from index Length: for 'abc' the
	// loop starts at 3.
	if( t_i<0 ) {
		t_i = t_S.Length;
	};
	t_skip_spaces = ((C_Checkbox)THIS.F_Ignore_spaces.Obj).Do.M_Checked();
	t_j = 0 - 1;
	((C_Find_text)THIS.hard_link.Obj.write).F_found_len = X_What.Length;
	for( t_n = t_i; t_n>0-1; t_n-- )
	{
		if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
		if( !t_skip_spaces ) {
			// CompareSubstrWithStr compares the row's span n..n+len-1 with the query; a result of
			// 0 is a match.
			t_found = AL4_system.CompareSubstrWithStr( t_S, t_n, t_n+X_What.Length-1, X_What ) == 0;
		} else {
			t_found = THIS.Do.M_is_same_ignoring_spaces( t_S, t_n, X_What );
		};
		// Whole-word filtering is skipped under F_Do_not_use_flags. For an identifier query, the
		// characters just before the match and just after F_found_len must not be letters, digits
		// or underscores; for any other query they must be at or below space. So 'id' in 'my_id'
		// fails on '_', while '+=' in 'a += b' passes.
		if( t_found && !THIS.F_Do_not_use_flags && THIS.Do.M_whole_words() ) {
			t_2 = C_Ide_source.M_Is_ident( X_What );
			if( t_2 ) {
				if( C_Ide_source.M_Is_letter_digit_underline( AL4_system.Single_symbol( t_S, t_n-1 ) ) ||
						 C_Ide_source.M_Is_letter_digit_underline( AL4_system.Single_symbol( t_S, t_n+THIS.F_found_len ) ) ) {
					t_found = false;
				}
			};
			if( !t_2 ) {
				if( C_String_functions.M_Ord( AL4_system.Single_symbol( t_S, t_n-1 ) ) > C_String_functions.M_Ord( " " ) ||
						 C_String_functions.M_Ord( AL4_system.Single_symbol( t_S, t_n+THIS.F_found_len ) ) > C_String_functions.M_Ord( " " ) ) {
					t_found = false;
				}
			}
		};
		if( t_found ) {
			t_j = t_n;
			t__result = t_j;
			return t__result;
		}
	};
	t_j = 0 - 1;
	t__result = t_j;
	return t__result;
}

/// <summary>
/// Forward twin of M_find_backwards. Returns the leftmost match start at or after X_X (a negative
/// X_X counts as 0), or -1, with the same preconditions, whole-word rules and F_found_len side
/// effect.
/// </summary>
public virtual int M_find_forward( string X_What, string X_S, int X_X )
{
	
	string t_S;
	int t_i;
	bool t_2;
	int t_n;
	bool t_found;
	bool t_skip_spaces;
	int t_j;
	int t__result;
	
	t_S = "";
	t_i = 0;
	t_2 = false;
	t_n = 0;
	t_found = false;
	t_skip_spaces = false;
	t_j = 0;
	t_S = X_S;
	if( !((C_Checkbox)THIS.F_Case_sensitive.Obj).Do.M_Checked() ) {
		t_S = C_String_functions.M_Lower( t_S );
	};
	t_i = X_X;
	if( t_i<0 ) {
		t_i = 0;
	};
	t_skip_spaces = ((C_Checkbox)THIS.F_Ignore_spaces.Obj).Do.M_Checked();
	t_j = 0 - 1;
	((C_Find_text)THIS.hard_link.Obj.write).F_found_len = X_What.Length;
	// The bound t_S.Length-1+1 is simply Length, so every start column up to the last character is
	// tried.
	for( t_n = t_i; t_n<t_S.Length-1+1; t_n++ )
	{
		if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
		if( !t_skip_spaces ) {
			t_found = AL4_system.CompareSubstrWithStr( t_S, t_n, t_n+X_What.Length-1, X_What ) == 0;
		} else {
			t_found = THIS.Do.M_is_same_ignoring_spaces( t_S, t_n, X_What );
		};
		if( t_found && !THIS.F_Do_not_use_flags && THIS.Do.M_whole_words() ) {
			t_2 = C_Ide_source.M_Is_ident( X_What );
			if( t_2 ) {
				if( C_Ide_source.M_Is_letter_digit_underline( AL4_system.Single_symbol( t_S, t_n-1 ) ) ||
						 C_Ide_source.M_Is_letter_digit_underline( AL4_system.Single_symbol( t_S, t_n+THIS.F_found_len ) ) ) {
					t_found = false;
				}
			};
			if( !t_2 ) {
				if( C_String_functions.M_Ord( AL4_system.Single_symbol( t_S, t_n-1 ) ) > C_String_functions.M_Ord( " " ) ||
						 C_String_functions.M_Ord( AL4_system.Single_symbol( t_S, t_n+THIS.F_found_len ) ) > C_String_functions.M_Ord( " " ) ) {
					t_found = false;
				}
			}
		};
		if( t_found ) {
			t_j = t_n;
			t__result = t_j;
			return t__result;
		}
	};
	t_j = 0 - 1;
	t__result = t_j;
	return t__result;
}

/// <summary>
/// Tests whether the blank-free query X_What appears at X_I in X_S when characters at or below
/// space are skipped. F_found_len is updated on each step, so on success it spans from X_I to the
/// last matched character, blanks included: 'f o o' with query 'foo' at 0 gives true and length 5.
/// </summary>
public virtual bool M_is_same_ignoring_spaces( string X_S, int X_I, string X_What )
{
	
	int t_j;
	int t_n;
	bool t_result;
	
	t_j = 0;
	t_result = false;
	t_j = 0;
	for( t_n = X_I; t_n<X_S.Length-1+1; t_n++ )
	{
		if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
		((C_Find_text)THIS.hard_link.Obj.write).F_found_len = t_n-X_I+1;
		// Blanks are stepped over, including one at X_I itself, so a matched span may begin with
		// whitespace. A non-blank character that differs from the next query character fails the
		// test at once.
		if( C_String_functions.M_Ord( AL4_system.Single_symbol( X_S, t_n ) ) > C_String_functions.M_Ord( " " ) ) {
			if( !AL4_system.Single_symbol( X_What, t_j ) .Equals( AL4_system.Single_symbol( X_S, t_n ) ) ) {
				return t_result;
			};
			t_j++;
			if( t_j >= X_What.Length ) {
				t_result = true;
				return t_result;
			}
		}
	};
	// Reaching the end of the row before every query character has matched returns false.
	return t_result;
}

/// <summary>
/// Replaces the current selection with the memo text. With X_Search_first, it first searches in
/// direction X_Dir and does nothing unless that search finds a match; otherwise X_Dir is unused.
/// X_Groupping wraps the delete and insert in one undo group and writes a status to F_Results.
/// </summary>
public virtual bool M_Do_replace( bool X_Search_first, bool X_Groupping, int X_Dir )
{
	
	Ref_obj t_source;
	string t_s;
	bool t_result;
	bool t__result;
	
	t_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
	t_s = "";
	t_result = false;
	THIS.hard_link.Count+=2;
	try
	{
		
		if( !X_Search_first || THIS.Do.M_Do_search( X_Dir ) ) {
			// The source is fetched after the optional search, since that search may have switched
			// sources. The selection text is saved in F_orig, the selection is deleted, and the
			// memo text is inserted through the IDE.
			AL4_object.Object_assign_hard( ref t_source, ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Current_source().Obj );
			if( X_Groupping ) {
				((C_Undo_stack)((C_Ide_source)t_source.Obj).Do.M_Undo().Obj).Do.M_Group( true );
			};
			((C_Find_text)THIS.hard_link.Obj.write).F_orig = ((C_Ide_source)t_source.Obj).Do.M_Selection();
			((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Delete_selection( ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Current_source(), false );
			t_s = ((C_Memo)THIS.F_Memo.Obj).Do.M_Get_text();
			((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Insert_text( t_s );
			if( X_Groupping ) {
				((C_Undo_stack)((C_Ide_source)t_source.Obj).Do.M_Undo().Obj).Do.M_Group( false );
				((C_Label)THIS.F_Results.Obj).Do.M_Set_text( AL4_system.Localize_str[20 + C_Find_text.First_localize_item] );
			};
			t_result = true;
		} else if( X_Groupping ) 
		{
			// This message is reached only when X_Search_first and X_Groupping are both set and
			// the search fails.
			THIS.Do.M_message( AL4_system.Localize_str[21 + C_Find_text.First_localize_item] );
		};
		t__result = t_result;
		return t__result;
	}
	finally
	{
		THIS.hard_link.Ref_dec_hard();
		t_source.Ref_dec_hard();
	}
	
}

/// <summary>
/// Replaces every match in the current source as one undo group and reports the count in F_Results.
/// A probe search from the top, or from the caret when In_current_fun is checked, first decides
/// whether there is anything to replace. Direction-0 searches and replacements then alternate until
/// a search fails or the pass reaches the first replacement again.
/// </summary>
public virtual void M_Do_replace_all()
{
	
	Ref_obj t_source;
	int t_replaced_count;
	int t_y;
	int t_x;
	bool t_loop_search;
	string t_sel;
	bool t_first;
	int t_r;
	int t_n;
	int t_k;
	bool t_stop;
	
	t_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
	t_replaced_count = 0;
	t_y = 0;
	t_x = 0;
	t_loop_search = false;
	t_sel = "";
	t_first = false;
	t_r = 0;
	t_n = 0;
	t_k = 0;
	t_stop = false;
	THIS.hard_link.Count+=2;
	try
	{
		AL4_object.Object_assign_hard( ref t_source, ((C_Ide_al4)THIS.F_Main_.Obj).Do.M_Current_source().Obj );
		((C_Ide_source)t_source.Obj).Do.M_Reset_selection();
		// The caret is saved before the probe and restored by the nested finally blocks whatever
		// the probe does, while the selection the probe made stays in place.
		t_y = ((C_Ide_source)t_source.Obj).F_Y_pos;
		try
		{
			t_x = ((C_Ide_source)t_source.Obj).F_X_pos;
			try
			{
				if( !((C_Checkbox)THIS.F_In_current_fun.Obj).Do.M_Checked() ) {
					((C_Ide_source)t_source.Obj.write).F_Y_pos = 0;
					((C_Ide_source)t_source.Obj.write).F_X_pos = 0;
				};
				// Direction 0 starts at the caret column inclusive and suppresses both
				// M_Search_text's not-found message and the mode-0 hide, so this method shows its
				// own message instead.
				if( !THIS.Do.M_Do_search( 0 ) ) {
					((C_Label)THIS.F_Results.Obj).Do.M_Set_text( AL4_system.Localize_str[22 + C_Find_text.First_localize_item] );
					THIS.Do.M_message( AL4_system.Localize_str[23 + C_Find_text.First_localize_item] );
					return;
				}
			}
			finally
			{
				((C_Ide_source)t_source.Obj.write).F_X_pos = t_x;
			}
		}
		finally
		{
			((C_Ide_source)t_source.Obj.write).F_Y_pos = t_y;
		}
		// t_y and t_x at -1 mean no replacement has been made yet. t_k is the direction passed to
		// every search and replacement, and it stays 0.
		t_replaced_count = 0;
		t_y = 0-1;
		t_x = 0-1;
		t_k = 0;
		((C_Undo_stack)((C_Ide_source)t_source.Obj).Do.M_Undo().Obj).Do.M_Group( true );
		// Loop search is forced on so that searches wrap back to the top of the searched range;
		// the user's setting is saved here and put back after the loop.
		t_loop_search = ((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Checked();
		((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Set_check( true );
		t_sel = ((C_Ide_source)t_source.Obj).Do.M_Selection();
		// t_first is false when the probe's selection already equals the query, compared
		// case-insensitively unless Case sensitive is checked. In that case the first pass
		// replaces that selection without searching again.
		t_first = !((C_Edit)THIS.F_Search.Obj).Do.M_Text() .Equals( t_sel );
		if( !t_first && !((C_Checkbox)THIS.F_Case_sensitive.Obj).Do.M_Checked() ) {
			t_first = !C_String_functions.M_Lower( ((C_Edit)THIS.F_Search.Obj).Do.M_Text() ) .Equals( C_String_functions.M_Lower( t_sel ) );
		};
		// Bounds are guards only; replacements move through the search. The loop stops when a
		// search fails, or a wrap comes back to the first replacement.
		for( t_r = 0; t_r<((C_Ide_source)t_source.Obj).F_Text.Count+1; t_r++ )
		{
			if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
			// The row count and the row length are read again on every pass, so they follow the
			// text as replacements change it.
			for( t_n = 0; t_n<((C_Ide_source)t_source.Obj).F_Text.get_str( t_r ).Length+1; t_n++ )
			{
				if( --AL4_system.global_activity_counter < 0 ) AL4_system.check_long_operation();
				if( t_first && !THIS.Do.M_Do_search( t_k ) ) {t_stop = true; break;}
				// t_y/t_x keep the caret after the first replacement. A match found on that row
				// ending at or before that column lies in it: the pass has wrapped all the way round.
				if( t_y >= 0 && ((C_Ide_source)t_source.Obj).F_Y_pos == t_y && ((C_Ide_source)t_source.Obj).F_X_pos <= t_x ) {t_stop = true; break;}
				// Replaces the selection left by the last search without its own undo group,
				// because the outer group already spans the whole run.
				THIS.Do.M_Do_replace( false, false, t_k );
				t_first = true;
				t_replaced_count++;
				// Only the first replacement records its caret. If that caret is at row 3, column
				// 8, a later match on row 3 whose caret column is at most 8 ends the run.
				if( t_y<0 ) {
					t_y = ((C_Ide_source)t_source.Obj).F_Y_pos;
					t_x = ((C_Ide_source)t_source.Obj).F_X_pos;
				}
			};
			if( t_stop ) {break;};
		};
		((C_Checkbox)THIS.F_Loop_search.Obj).Do.M_Set_check( t_loop_search );
		((C_Undo_stack)((C_Ide_source)t_source.Obj).Do.M_Undo().Obj).Do.M_Group( false );
		((C_Label)THIS.F_Results.Obj).Do.M_Set_text( AL4_system.Localize_str[24 + C_Find_text.First_localize_item] + ": " + AL4_system.Str( t_replaced_count ) );
	}
	finally
	{
		THIS.hard_link.Ref_dec_hard();
		t_source.Ref_dec_hard();
	}
	
}

public override void M_selection_change()
{
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	try
	{
		
		// Only a selection change in the history list is handled: the chosen entry replaces the
		// search text, and only then does the base handler run.
		if( THIS.Do.M_sender().Obj != THIS.F_History.Obj ) {return;};
		((C_Edit)THIS.F_Search.Obj).Do.M_Set_text( ((C_Listbox)THIS.F_History.Obj).Do.M_Get_item( ((C_Listbox)THIS.F_History.Obj).Do.M_Get_sel(), 0 ) );
		base.M_selection_change();
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
	}
	finally
	{
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// Hides any control whose sender alias matches WORDS by like_str while in mode 1; every other
/// control, and any mode other than 1, gets false.
/// </summary>
public override bool M_hidden_control()
{
	
	if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
	{
		throw new TooDeepRecursionException();
	}
	AL4_system.Recursion_counter++;
	
	bool Result = false;
	try
	{
		if( AL4_system.like_str( THIS.Do.M_sender_alias(), "WORDS" ) ) {
			Result = THIS.F_Mode == 1;
		};
		return Result;
	}
	catch( TooDeepRecursionException ex ) 
	{
		AL4_system.Any_exception( ex );
		if( AL4_system.Recursion_counter > 1 ) throw;
		return false;
	}
	finally
	{
		AL4_system.Recursion_counter--;
	}
	
}

/// <summary>
/// Releases the dialog's links: the main IDE window by weak assignment of NoneObj_C_Ide_al4, and
/// each control, including F_Skip_line_comments, by hard assignment of its type's NoneObj.
/// base.DESTRUCT runs last.
/// </summary>
public override void DESTRUCT()
{
	
	try
	{
	}
	finally
	{
		AL4_object.Object_assign_weak( ref THIS.F_Main_, C_Ide_al4.NoneObj_C_Ide_al4 );
		AL4_object.Object_assign_hard( ref THIS.F_Results, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_Search_forward, C_Button.NoneObj_C_Button );
		AL4_object.Object_assign_hard( ref THIS.F_Search_backwards, C_Button.NoneObj_C_Button );
		AL4_object.Object_assign_hard( ref THIS.F_Cancel, C_Button.NoneObj_C_Button );
		AL4_object.Object_assign_hard( ref THIS.F_Replace_next, C_Button.NoneObj_C_Button );
		AL4_object.Object_assign_hard( ref THIS.F_Replace_all, C_Button.NoneObj_C_Button );
		AL4_object.Object_assign_hard( ref THIS.F_Close_replace, C_Button.NoneObj_C_Button );
		AL4_object.Object_assign_hard( ref THIS.F_Any_part_of_word, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_In_current_fun, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_Skip_line_comments, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_Case_sensitive, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_Whole_words, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_Ignore_spaces, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_Loop_search, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_Skip_comments, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_Search_in_all, C_Checkbox.NoneObj_C_Checkbox );
		AL4_object.Object_assign_hard( ref THIS.F_History, C_Listbox.NoneObj_C_Listbox );
		AL4_object.Object_assign_hard( ref THIS.F_Search, C_Edit.NoneObj_C_Edit );
		AL4_object.Object_assign_hard( ref THIS.F_Memo, C_Memo.NoneObj_C_Memo );
		AL4_object.Object_assign_hard( ref THIS.F_Label_1, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_Replace_to_label, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_case_sensitive1, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_ignore_spaces1, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_loop_search1, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_skip_comments1, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_search_in_all1, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_words, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_Label_2, C_Label.NoneObj_C_Label );
		AL4_object.Object_assign_hard( ref THIS.F_Label_3, C_Label.NoneObj_C_Label );
		base.DESTRUCT();
	}
}

#endregion
}}
