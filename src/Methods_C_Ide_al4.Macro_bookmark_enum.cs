/*
 * Editor commands for an IDE form: replaying a recorded keystroke macro, moving between bookmarks
 * of the current source, and jumping from an enum item to the line that declares it. The bookmark
 * and enum methods work on the source returned by M_Current_source and set its caret and selection
 * fields (F_X_pos, F_Y_pos, F_X/Y_start, F_X/Y_end) before the view is told to follow.
 * M_next_bookmark and M_prev_bookmark only pick an index and pass it to M_goto_bookmark, which
 * checks it and redraws. The enum lookup searches the current source first, then each imported
 * source, and records back and forward entries in F_navigation around F_n_pos. Each loop
 * decrements global_activity_counter and calls check_long_operation once it goes negative.
 */
namespace AL4_project{
using System;
using System.Windows.Forms;

public partial class Methods_C_Ide_al4: Methods_C_Form{
//M_execute_macro 
public virtual void M_execute_macro
(	int X_Index_macro
){
	int i=0;
	AL4.Ref_obj X_event=C_Ide_al4.St_key_event.New();
	// The raised Count is paired with Ref_dec_hard in the outer finally, and the early returns
	// below still pass through that finally.
	THIS .hard_link.Count=THIS.hard_link.Count+2;try{
	// Nothing is replayed while a recording is in progress; the call returns without a message.
	if (THIS .F_Recording_macro_command){
		return;
	} 
	
	((C_Ide_al4)THIS.hard_link.Obj.write).F_Recording_macro_command=false;
	// An empty recording shows localized message 156, offset by First_localize_item, and stops
	// before any playback flag is set.
	if (THIS .F_macro_rec.Count==0){
		THIS.Do.M_message(AL4.AL4_system.Localize_str[156+C_Ide_al4.First_localize_item]);
		return;
	} 
	
	((C_Ide_al4)THIS.hard_link.Obj.write).F_Playing_macro_command=true;
	((C_Ide_al4)THIS.hard_link.Obj.write).F_play_pos=0;
	// The previous F_executing_macro value is restored in the finally, so the flag returns to its
	// earlier state even if a replayed key throws.
	bool X_save3=THIS .F_executing_macro;
	try{
		((C_Ide_al4)THIS.hard_link.Obj.write).F_executing_macro=true;
		i=0;
		// i_to is computed once, so the loop covers the events present when playback starts.
		int i_to = THIS.F_macro_rec.Count-1;
		for (; i <= i_to; i++){
			AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
				AL4.AL4_system.check_long_operation();
			} 
			
			// The recorded event is cloned, and its key is cloned again into the form's F_Key, so
			// the key handlers work on copies rather than on the entries stored in F_macro_rec.
			AL4.AL4_object.Object_assign_hard(ref X_event,THIS.F_macro_rec.get_obj(i) .Obj.Clone().Obj);
			AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS .hard_link.Obj.write) .F_Key,((C_Ide_al4.St_key_event)X_event.Obj ) .f_Key.Obj .Clone().Obj);
			// f_Kind 0 replays a key-down and 1 a key-press; any other kind is skipped.
			switch(((C_Ide_al4.St_key_event)X_event.Obj ) .f_Kind){
			case 0:{
				THIS.Do.M_execute_key_down();
			}
			break;
			case 1:{
				THIS.Do.M_execute_key_press();
			}
			break;
			}
		} 
		
	}finally { ((C_Ide_al4)THIS.hard_link.Obj.write).F_executing_macro=X_save3;}
	
	}finally {THIS.hard_link.Ref_dec_hard();X_event.Ref_dec_hard();}
} 

//M_select_macro 
public virtual void M_select_macro
(
)
{
	THIS.Do.M_not_implemented();
} 

//M_next_bookmark 
public virtual void M_next_bookmark
(
)
{
	// X_src starts as the none object and takes the current source; the finally releases it on
	// every exit.
	AL4.Ref_obj X_src=C_Ide_source.NoneObj_C_Ide_source.hard_link;
	int i=0;
	int j=0;
	AL4.Ref_obj X_coord=C_Ide_source.St_coord.New();
	THIS .hard_link.Count=THIS.hard_link.Count+2;try{
	AL4.AL4_object.Object_assign_hard(ref X_src,THIS.Do.M_Current_source().Obj);
	((C_Ide_source)X_src.Obj).Do.M_Sort_bookmarks();
	// F_Sorted_b and F_Bookmark_i are read as parallel lists: slot j gives a coordinate in one and
	// the bookmark index in the other. Slot 0 is the default, so when no bookmark lies below the
	// caret the jump wraps to the first sorted one.
	i=((C_Ide_source)X_src.Obj).F_Bookmark_i.get_int(0);
	int k_to = ((C_Ide_source)X_src.Obj).F_Sorted_b.Count-1;
	for (j = 0; j <= k_to; j++){
		AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
			AL4.AL4_system.check_long_operation();
		} 
		
		AL4.AL4_object.Object_assign_hard(ref X_coord,((C_Ide_source)X_src.Obj).F_Sorted_b.get_obj(j) .Obj.Clone().Obj);
		if (((C_Ide_source.St_coord)X_coord.Obj ) .f_Y_line>((C_Ide_source)X_src.Obj).F_Y_pos){
			i=((C_Ide_source)X_src.Obj).F_Bookmark_i.get_int(j);
			break;
		} 
		
	} 
	
	THIS.Do.M_goto_bookmark(i);
	}finally {THIS.hard_link.Ref_dec_hard();X_src.Ref_dec_hard();X_coord.Ref_dec_hard();}
} 

//M_prev_bookmark 
public virtual void M_prev_bookmark
(
)
{
	AL4.Ref_obj X_src=C_Ide_source.NoneObj_C_Ide_source.hard_link;
	int i=0;
	int j=0;
	AL4.Ref_obj X_coord=C_Ide_source.St_coord.New();
	THIS .hard_link.Count=THIS.hard_link.Count+2;try{
	AL4.AL4_object.Object_assign_hard(ref X_src,THIS.Do.M_Current_source().Obj);
	((C_Ide_source)X_src.Obj).Do.M_Sort_bookmarks();
	// The last slot is the default, so with nothing above the caret the jump wraps to the bottom
	// bookmark.
	i=((C_Ide_source)X_src.Obj).F_Bookmark_i.get_int(((C_Ide_source)X_src.Obj).F_Bookmark_i.Count-1);
	int k_downto = ((C_Ide_source)X_src.Obj).F_Sorted_b.Count-1;
	int k_to = 0;
	for (j = k_downto; j >= k_to; j--){
		AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
			AL4.AL4_system.check_long_operation();
		} 
		
		AL4.AL4_object.Object_assign_hard(ref X_coord,((C_Ide_source)X_src.Obj).F_Sorted_b.get_obj(j) .Obj.Clone().Obj);
		if (((C_Ide_source.St_coord)X_coord.Obj ) .f_Y_line<((C_Ide_source)X_src.Obj).F_Y_pos){
			i=((C_Ide_source)X_src.Obj).F_Bookmark_i.get_int(j);
			break;
		} 
		
	} 
	
	THIS.Do.M_goto_bookmark(i);
	}finally {THIS.hard_link.Ref_dec_hard();X_src.Ref_dec_hard();X_coord.Ref_dec_hard();}
} 

//M_goto_bookmark 
public virtual void M_goto_bookmark
(	int X_Index
){
	AL4.Ref_obj X_src=C_Ide_source.NoneObj_C_Ide_source.hard_link;
	int i=0;
	int j=0;
	try{
	AL4.AL4_object.Object_assign_hard(ref X_src,THIS.Do.M_Current_source().Obj);
	// The old caret is kept to detect a jump that lands where the caret already is.
	i=((C_Ide_source)X_src.Obj).F_Y_pos;
	j=((C_Ide_source)X_src.Obj).F_X_pos;
	// An index outside F_Bookmark, or a slot with a negative line, shows localized message 157 and
	// leaves the caret untouched.
	if (X_Index<0 || X_Index>=((C_Ide_source)X_src.Obj).F_Bookmark.Count || ((C_Ide_source.St_coord)((C_Ide_source)X_src.Obj).F_Bookmark.get_obj(X_Index) .Obj) .f_Y_line<0){
		THIS.Do.M_message(AL4.AL4_system.Localize_str[157+C_Ide_al4.First_localize_item]);
		return;
	} 
	
	((C_Ide_source)X_src.Obj.write).F_Y_pos=((C_Ide_source.St_coord)((C_Ide_source)X_src.Obj).F_Bookmark.get_obj(X_Index) .Obj) .f_Y_line;
	((C_Ide_source)X_src.Obj.write).F_X_pos=((C_Ide_source.St_coord)((C_Ide_source)X_src.Obj).F_Bookmark.get_obj(X_Index) .Obj) .f_X_char;
	// If the bookmark equals the old caret position, nothing is redrawn and the selection is kept.
	if (((C_Ide_source)X_src.Obj).F_X_pos==j && ((C_Ide_source)X_src.Obj).F_Y_pos==i){
		return;
	} 
	
	((C_Ide_source)X_src.Obj).Do.M_Reset_selection();
	((C_Paint_lines)THIS .F_Edit.Obj) .Do.M_Set_current_line(((C_Ide_source)X_src.Obj).F_Y_pos);
	THIS.Do.M_Move_caret_to_view();
	((C_Paint_lines)THIS .F_Edit.Obj) .Do.M_Invalidate_all();
	}finally {X_src.Ref_dec_hard();}
} 

//M_goto_enum_item_decl 
public virtual void M_goto_enum_item_decl
(	string X_Prefix,
	string X_Word
){
	string X_item="";
	AL4.Ref_obj X_src=C_Ide_source.NoneObj_C_Ide_source.hard_link;
	AL4.Ref_obj X_start_src=C_Ide_source.NoneObj_C_Ide_source.hard_link;
	string X_name="";
	string X_class="";
	int X_line=0;
	int X_found=0;
	string X_text="";
	string X_str="";
	string X_row="";
	int k=0;
	AL4.Ref_obj X_back_pos=C_Ide_al4.St_navigation_pos.New();
	AL4.Ref_obj X_new_pos=C_Ide_al4.St_navigation_pos.New();
	AL4.DynAStr X_imports=new AL4.DynAStr();
	string X_import="";
	AL4.Ref_obj X_back_pos2=C_Ide_al4.St_navigation_pos.New();
	AL4.Ref_obj X_new_pos2=C_Ide_al4.St_navigation_pos.New();
	THIS .hard_link.Count=THIS.hard_link.Count+2;try{
	try{
	// Substring takes an inclusive end index here, so X_item is X_Word without its last character;
	// for example "abcd" gives "abc".
	X_item=AL4.AL4_system.Substring(X_Word,0,X_Word.Length-1-1);
	AL4.AL4_object.Object_assign_hard(ref X_src,THIS.Do.M_Current_source().Obj);
	// X_start_src keeps the source the command started in, for the back entry in the history,
	// while X_src may switch to another source.
	AL4.AL4_object.Object_assign_hard(ref X_start_src,X_src.Obj);
	X_name=X_Prefix;
	if (!"".Equals(X_name)){
		X_class=X_name;
		// With a prefix such as "A.b", Find_str gives 1, so X_class becomes "A" (end index 0) and
		// X_name becomes "b".
		if (X_class.Contains(".")){
			X_class=AL4.AL4_system.Substring(X_class,0,AL4.AL4_system.Find_str(X_class,".") -1);
			X_name=AL4.AL4_system.Substring(X_name,X_class.Length+1,X_name.Length-1);
		} 
		
		// The class is looked up with M_find_source only when its character at index 1 differs
		// from its lowercase form; otherwise the current source is searched.
		if (!AL4.AL4_system.Single_symbol(X_class,1).Equals(C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(X_class,1)))){
			AL4.AL4_object.Object_assign_hard(ref X_src,THIS.Do.M_find_source(X_class,true).Obj);
		} 
		
		// A class that M_find_source does not resolve ends the command silently.
		if (AL4.AL4_system.Is_none(X_src)){
			return;
		} 
		
	} 
	
	X_line=-1;
	int scan_start = AL4.AL4_system.imax(X_line,0);
	int scan_to = ((C_Ide_source)X_src.Obj).F_Text.Count-1;
	for (int ln = scan_start; ln <= scan_to; ln++){
		X_str=((C_Ide_source)X_src.Obj).F_Text.get_str(ln);
		AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
			AL4.AL4_system.check_long_operation();
		} 
		
		X_str=C_String_functions.M_Trim(X_str);
		// A trimmed line starting with "ENUM" opens a declaration, which the inner loop joins with
		// its continuation lines.
		if (C_String_functions.M_Starting(X_str,"ENUM")){
			X_text="";
			int decl_start = AL4.AL4_system.imax(ln,0);
			int decl_to = ((C_Ide_source)X_src.Obj).F_Text.Count-1;
			for (int dl = decl_start; dl <= decl_to; dl++){
				X_row=((C_Ide_source)X_src.Obj).F_Text.get_str(dl);
				AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
					AL4.AL4_system.check_long_operation();
				} 
				
				// Text after "//" is dropped before joining, so comments neither match items nor
				// affect the continuation test.
				if (X_row.Contains("//")){
					X_row=C_String_functions.M_Trim(AL4.AL4_system.Substring(X_row,0,AL4.AL4_system.Find_str(X_row,"//") -1));
				} 
				
				X_text+=C_String_functions.M_Trim(X_row);
				// Following lines are absorbed only while the joined text ends in ':' or ','; any
				// other last character ends the declaration.
				if (!":,".Contains(AL4.AL4_system.Single_symbol(X_text,X_text.Length-1)) ){
					break;
				} 
				
			} 
			
			// Spaces are removed so items match regardless of spacing.
			X_text=C_String_functions.M_Replace_all(X_text," ","");
			X_found=AL4.AL4_system.Find_str(X_text,X_item);
			// A match counts only if the next character is '|', a backslash or a quote, so a name
			// that merely begins a longer item fails: "re" in "red|" is followed by 'd' and is
			// rejected.
			if (X_found>=0 && !"|\\'".Contains(AL4.AL4_system.Single_symbol(X_text,X_found+X_item.Length)) ){
				X_found=-1;
			} 
			
			if (X_found>=0){
				// X_item now includes its delimiter, e.g. "red|", and that longer string is what
				// the line search below looks for.
				X_item=AL4.AL4_system.Substring(X_text,X_found,X_found+X_item.Length);
				X_line=ln;
				break;
			} 
			
		} 
		
	} 
	
	if (X_line>=0){
		int find_to = ((C_Ide_source)X_src.Obj).F_Text.Count-1;
		for (k = X_line; k <= find_to; k++){
			AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
				AL4.AL4_system.check_long_operation();
			} 
			
			// At most 257 lines, from X_line through X_line+256, are searched for the raw line
			// containing the item with its delimiter; if none does, X_line stays on the "ENUM"
			// line.
			if (k>X_line+256){
				break;
			} 
			
			X_text=((C_Ide_source)X_src.Obj).F_Text.get_str(k);
			if (X_text.Contains(X_item)){
				X_line=k;
				break;
			} 
			
		} 
		
		X_text=((C_Ide_source)X_src.Obj).F_Text.get_str(X_line);
		((C_Ide_source)X_src.Obj.write).F_Y_start=X_line;
		X_str=X_Word;
		// An empty history restarts F_n_pos at -1, so the first insert below lands at index 0.
		if (THIS .F_navigation.Count==0){
			((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=-1;
		} 
		
		// A back entry for the starting class and caret line is inserted after F_n_pos only if the
		// entry at F_n_pos does not already record that class and line, so repeated jumps from one
		// spot do not stack duplicates.
		if ( !((C_Ide_source)X_start_src.Obj).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)THIS .F_navigation.get_obj(THIS .F_n_pos) .Obj) .f_Class) || ((C_Ide_al4.St_navigation_pos)THIS .F_navigation.get_obj(THIS .F_n_pos) .Obj) .f_Line!=((C_Ide_source)X_start_src.Obj).F_Y_pos){
			((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=THIS .F_n_pos+1;
			AL4.AL4_object.Object_assign_hard(ref X_back_pos,C_Ide_al4.St_navigation_pos.New().Obj);
			((C_Ide_al4.St_navigation_pos)X_back_pos.Obj.write).f_Class=((C_Ide_source)X_start_src.Obj).Do.M_Class_name();
			((C_Ide_al4.St_navigation_pos)X_back_pos.Obj.write).f_File_path=((C_Ide_source)X_start_src.Obj).Do.M_Path();
			((C_Ide_al4.St_navigation_pos)X_back_pos.Obj.write).f_Line=((C_Ide_source)X_start_src.Obj).F_Y_pos;
			((C_Ide_al4.St_navigation_pos)X_back_pos.Obj.write).f_Word=X_str;
			THIS .F_navigation.Insert(THIS .F_n_pos,X_back_pos);
		} 
		
		// The back entry above stored the untrimmed word; the forward entry below gets X_str after
		// the trim, and the finally restores X_str.
		string X_save36=X_str;try{
		// A word starting with '{' or a quote loses its last character, and the search text drops
		// one more: "{ab}" becomes "{ab" and the line is searched for "{a".
		if ("{'".Contains(AL4.AL4_system.Single_symbol(X_str,0)) ){
			X_str=AL4.AL4_system.Substring(X_str,0,X_str.Length-1-1);
		} 
		
		((C_Ide_source)X_src.Obj.write).F_X_start=AL4.AL4_system.Find_str(X_text,AL4.AL4_system.Substring(X_str,0,X_str.Length-1-1));
		((C_Ide_source)X_src.Obj.write).F_Y_end=((C_Ide_source)X_src.Obj).F_Y_start;
		((C_Ide_source)X_src.Obj.write).F_X_end=((C_Ide_source)X_src.Obj).F_X_start+X_str.Length-1;
		// For a '{' word, the selection ends at the first '}' in the line instead of at the word's
		// length.
		if ("{".Equals(AL4.AL4_system.Single_symbol(X_str,0)) ){
			((C_Ide_source)X_src.Obj.write).F_X_end=AL4.AL4_system.Find_str(X_text,"}");
		} 
		
		((C_Ide_source)X_src.Obj.write).F_Y_pos=((C_Ide_source)X_src.Obj).F_Y_end;
		((C_Ide_source)X_src.Obj.write).F_X_pos=((C_Ide_source)X_src.Obj).F_X_end+1;
		((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=THIS .F_n_pos+1;
		// The forward entry goes right after the back entry and names the target source and the
		// found line; M_navigate_selected then shows it.
		AL4.AL4_object.Object_assign_hard(ref X_new_pos,C_Ide_al4.St_navigation_pos.New().Obj);
		((C_Ide_al4.St_navigation_pos)X_new_pos.Obj.write).f_Class=((C_Ide_source)X_src.Obj).Do.M_Class_name();
		((C_Ide_al4.St_navigation_pos)X_new_pos.Obj.write).f_File_path=((C_Ide_source)X_src.Obj).Do.M_Path();
		((C_Ide_al4.St_navigation_pos)X_new_pos.Obj.write).f_Line=((C_Ide_source)X_src.Obj).F_Y_start;
		((C_Ide_al4.St_navigation_pos)X_new_pos.Obj.write).f_Word=X_str;
		THIS .F_navigation.Insert(THIS .F_n_pos,X_new_pos);
		THIS.Do.M_navigate_selected();
		// Except for quoted words, the caret moves one past the end and M_select_current_word
		// selects the word there; a quoted word instead gets a one-line selection from the caret
		// over X_str's length.
		if (!"'".Equals(AL4.AL4_system.Single_symbol(X_str,0)) ){
			((C_Ide_source)X_src.Obj.write).F_X_pos=((C_Ide_source)X_src.Obj).F_X_pos+1;
			THIS.Do.M_select_current_word(true);
		} 
		else {
			((C_Ide_source)X_src.Obj.write).F_Y_start=((C_Ide_source)X_src.Obj).F_Y_pos;
			((C_Ide_source)X_src.Obj.write).F_Y_end=((C_Ide_source)X_src.Obj).F_Y_pos;
			((C_Ide_source)X_src.Obj.write).F_X_start=((C_Ide_source)X_src.Obj).F_X_pos;
			((C_Ide_source)X_src.Obj.write).F_X_end=((C_Ide_source)X_src.Obj).F_X_pos+X_str.Length;
		} 
		
		}finally { X_str=X_save36;}
		
		return;
	} 
	
	// Not found in the first source: X_imports is emptied and refilled by M_List_import, and each
	// non-blank import is searched the same way.
	X_imports.Delete_range(0,int.MaxValue);
	((C_Ide_source)X_src.Obj).Do.M_List_import(X_imports);
	int  X_imports_count = X_imports.Count;
	for (int ii = 0; ii < X_imports_count; ii++){
		X_import=X_imports.get_str(ii);
		AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
			AL4.AL4_system.check_long_operation();
		} 
		
		if (!"".Equals(C_String_functions.M_Trim(X_import))){
			// Imports are resolved with false as the second argument, unlike the class lookup
			// above; an import that does not resolve is skipped.
			AL4.AL4_object.Object_assign_hard(ref X_src,THIS.Do.M_find_source(X_import,false).Obj);
			if (!AL4.AL4_system.Is_none(X_src)){
			int scan2_start = AL4.AL4_system.imax(X_line,0);
			int scan2_to = ((C_Ide_source)X_src.Obj).F_Text.Count-1;
			for (int ln2 = scan2_start; ln2 <= scan2_to; ln2++){
				X_str=((C_Ide_source)X_src.Obj).F_Text.get_str(ln2);
				AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
					AL4.AL4_system.check_long_operation();
				} 
				
				X_str=C_String_functions.M_Trim(X_str);
				if (C_String_functions.M_Starting(X_str,"ENUM")){
					X_text="";
					int decl2_start = AL4.AL4_system.imax(ln2,0);
					int decl2_to = ((C_Ide_source)X_src.Obj).F_Text.Count-1;
					for (int dl2 = decl2_start; dl2 <= decl2_to; dl2++){
						X_row=((C_Ide_source)X_src.Obj).F_Text.get_str(dl2);
						AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
							AL4.AL4_system.check_long_operation();
						} 
						
						if (X_row.Contains("//")){
							X_row=C_String_functions.M_Trim(AL4.AL4_system.Substring(X_row,0,AL4.AL4_system.Find_str(X_row,"//") -1));
						} 
						
						X_text+=C_String_functions.M_Trim(X_row);
						if (!":,".Contains(AL4.AL4_system.Single_symbol(X_text,X_text.Length-1)) ){
							break;
						} 
						
					} 
					
					X_text=C_String_functions.M_Replace_all(X_text," ","");
					X_found=AL4.AL4_system.Find_str(X_text,X_item);
					if (X_found>=0 && !"|\\'".Contains(AL4.AL4_system.Single_symbol(X_text,X_found+X_item.Length)) ){
						X_found=-1;
					} 
					
					if (X_found>=0){
						X_item=AL4.AL4_system.Substring(X_text,X_found,X_found+X_item.Length);
						X_line=ln2;
						break;
					} 
					
				} 
				
			} 
			
			// From here the handling matches the current-source case: the line search, both
			// history entries, the selection and the return.
			if (X_line>=0){
				int find2_to = ((C_Ide_source)X_src.Obj).F_Text.Count-1;
				for (k = X_line; k <= find2_to; k++){
					AL4.AL4_system.global_activity_counter-=1;if (AL4.AL4_system.global_activity_counter<0){
						AL4.AL4_system.check_long_operation();
					} 
					
					if (k>X_line+256){
						break;
					} 
					
					X_text=((C_Ide_source)X_src.Obj).F_Text.get_str(k);
					if (X_text.Contains(X_item)){
						X_line=k;
						break;
					} 
					
				} 
				
				X_text=((C_Ide_source)X_src.Obj).F_Text.get_str(X_line);
				((C_Ide_source)X_src.Obj.write).F_Y_start=X_line;
				X_str=X_Word;
				if (THIS .F_navigation.Count==0){
					((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=-1;
				} 
				
				if ( !((C_Ide_source)X_start_src.Obj).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)THIS .F_navigation.get_obj(THIS .F_n_pos) .Obj) .f_Class) || ((C_Ide_al4.St_navigation_pos)THIS .F_navigation.get_obj(THIS .F_n_pos) .Obj) .f_Line!=((C_Ide_source)X_start_src.Obj).F_Y_pos){
					((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=THIS .F_n_pos+1;
					AL4.AL4_object.Object_assign_hard(ref X_back_pos2,C_Ide_al4.St_navigation_pos.New().Obj);
					((C_Ide_al4.St_navigation_pos)X_back_pos2.Obj.write).f_Class=((C_Ide_source)X_start_src.Obj).Do.M_Class_name();
					((C_Ide_al4.St_navigation_pos)X_back_pos2.Obj.write).f_File_path=((C_Ide_source)X_start_src.Obj).Do.M_Path();
					((C_Ide_al4.St_navigation_pos)X_back_pos2.Obj.write).f_Line=((C_Ide_source)X_start_src.Obj).F_Y_pos;
					((C_Ide_al4.St_navigation_pos)X_back_pos2.Obj.write).f_Word=X_str;
					THIS .F_navigation.Insert(THIS .F_n_pos,X_back_pos2);
				} 
				
				string X_save38=X_str;try{
				if ("{'".Contains(AL4.AL4_system.Single_symbol(X_str,0)) ){
					X_str=AL4.AL4_system.Substring(X_str,0,X_str.Length-1-1);
				} 
				
				((C_Ide_source)X_src.Obj.write).F_X_start=AL4.AL4_system.Find_str(X_text,AL4.AL4_system.Substring(X_str,0,X_str.Length-1-1));
				((C_Ide_source)X_src.Obj.write).F_Y_end=((C_Ide_source)X_src.Obj).F_Y_start;
				((C_Ide_source)X_src.Obj.write).F_X_end=((C_Ide_source)X_src.Obj).F_X_start+X_str.Length-1;
				if ("{".Equals(AL4.AL4_system.Single_symbol(X_str,0)) ){
					((C_Ide_source)X_src.Obj.write).F_X_end=AL4.AL4_system.Find_str(X_text,"}");
				} 
				
				((C_Ide_source)X_src.Obj.write).F_Y_pos=((C_Ide_source)X_src.Obj).F_Y_end;
				((C_Ide_source)X_src.Obj.write).F_X_pos=((C_Ide_source)X_src.Obj).F_X_end+1;
				((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=THIS .F_n_pos+1;
				AL4.AL4_object.Object_assign_hard(ref X_new_pos2,C_Ide_al4.St_navigation_pos.New().Obj);
				((C_Ide_al4.St_navigation_pos)X_new_pos2.Obj.write).f_Class=((C_Ide_source)X_src.Obj).Do.M_Class_name();
				((C_Ide_al4.St_navigation_pos)X_new_pos2.Obj.write).f_File_path=((C_Ide_source)X_src.Obj).Do.M_Path();
				((C_Ide_al4.St_navigation_pos)X_new_pos2.Obj.write).f_Line=((C_Ide_source)X_src.Obj).F_Y_start;
				((C_Ide_al4.St_navigation_pos)X_new_pos2.Obj.write).f_Word=X_str;
				THIS .F_navigation.Insert(THIS .F_n_pos,X_new_pos2);
				THIS.Do.M_navigate_selected();
				if (!"'".Equals(AL4.AL4_system.Single_symbol(X_str,0)) ){
					((C_Ide_source)X_src.Obj.write).F_X_pos=((C_Ide_source)X_src.Obj).F_X_pos+1;
					THIS.Do.M_select_current_word(true);
				} 
				else {
					((C_Ide_source)X_src.Obj.write).F_Y_start=((C_Ide_source)X_src.Obj).F_Y_pos;
					((C_Ide_source)X_src.Obj.write).F_Y_end=((C_Ide_source)X_src.Obj).F_Y_pos;
					((C_Ide_source)X_src.Obj.write).F_X_start=((C_Ide_source)X_src.Obj).F_X_pos;
					((C_Ide_source)X_src.Obj.write).F_X_end=((C_Ide_source)X_src.Obj).F_X_pos+X_str.Length;
				} 
				
				}finally { X_str=X_save38;}
				
				return;
			} 
			
			} 
			
		} 
	} 
	
	}
	catch (System.OutOfMemoryException X_e){
		// An out-of-memory error is reported through Any_exception and rethrown only when
		// Recursion_counter is above 1; otherwise the command just ends.
		AL4.AL4_system.Any_exception(X_e);
		if (AL4.AL4_system.Recursion_counter>1){
			throw;
		} 
		
		return;
	} 
	
	
	}finally {THIS.hard_link.Ref_dec_hard();X_src.Ref_dec_hard();X_start_src.Ref_dec_hard();X_back_pos.Ref_dec_hard();X_new_pos.Ref_dec_hard();X_imports .Clear();X_back_pos2.Ref_dec_hard();X_new_pos2.Ref_dec_hard();}
} 

}//class Methods_C_Ide_al4
}//namespace AL4_project
