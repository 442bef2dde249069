/*
 * Expands a keyword typed on the current editor line into a code template with $ placeholders, and
 * records each edit on the source's undo stack. M_do_instant_code reads the line under the cursor
 * of the current source and takes one of two paths. In the first, it collapses a doubled IN when
 * the cursor sits between a typed IN and a template's " IN $where". In the second, where only
 * spaces and terminators follow the cursor, it expands the keyword. For block keywords followed by
 * a terminator, the terminator is first moved to a new line indented to match the enclosing block,
 * and only then is the keyword expanded.
 */
using System;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Object_C_String = AL4_project.C_String_functions;
using Object_C_String_functions = AL4_project.C_String_functions;
using Object_C_Form = AL4_project.C_Form;
namespace AL4_project {
	public partial class Methods_C_Ide_al4: Methods_C_Form {
		/// <summary>
		/// Works on the line at F_Y_pos of the current source, using F_X_pos as the column that
		/// splits it into text before and after the cursor. When neither the IN check nor the
		/// terminator check matches, the text is not touched. A keyword is expanded only when the
		/// trimmed line matches a switch label exactly.
		/// </summary>
		public virtual void M_do_instant_code() {
			// ra starts on the shared empty object's link, is pointed at the current source below,
			// and is released in the finally block whatever the outcome.
			Ref_obj ra=C_Ide_source.NoneObj_C_Ide_source.hard_link;
			String line="";
			String new_text="";
			String first_spaces="";
			int y=0;
			// grouped is set only on the terminator path, which opens an undo group outside the
			// switch and must close it after the switch.
			bool grouped=false;
			// Takes one reference to this command's link (counts go in twos), released by Ref_dec_hard in the
			// finally block.
			THIS.hard_link.Count+=2;
			try {
				// Takes a hard reference to the current source, so ra.Obj stays valid for every
				// read and write below until the finally block releases it.
				AL4_object.Object_assign_hard(ref ra,THIS.Do.M_Current_source().Obj);
				// line holds the cursor line's text; on the keyword path it is later stripped of
				// terminators and becomes the basis of the template.
				line=((C_Ide_source)ra.Obj).F_Text.get_str(((C_Ide_source)ra.Obj).F_Y_pos);
				// Matches when the text before the cursor ends in "IN " and the text from the
				// cursor on starts with " IN $where", as when IN is typed just before the " IN
				// $where" the FOR template emits. The old line goes onto the undo stack before it
				// is rewritten.
				if(Object_C_String_functions.M_Ending(AL4_system.Substring(line,0,(((C_Ide_source)ra.Obj).F_X_pos-1)),"IN ")&&Object_C_String_functions.M_Starting(AL4_system.Substring(line,((C_Ide_source)ra.Obj).F_X_pos,(line.Length-1))," IN $where")) {
					((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
					// The rewritten line keeps the text before the cursor exactly as it was, and
					// only the rest is edited.
					new_text=AL4_system.Substring(line,0,(((C_Ide_source)ra.Obj).F_X_pos-1));
					// The rest is left-trimmed, loses its leading "IN" and is left-trimmed again.
					// Example: before the cursor "FOR x IN ", after it " IN $where :"; the rest
					// becomes "IN $where :", then " $where :", then "$where :", giving "FOR x IN
					// $where :".
					line=Object_C_String_functions.M_TrimL(Object_C_String_functions.M_Remove_starting(Object_C_String_functions.M_TrimL(AL4_system.Substring(line,new_text.Length,(line.Length-1))),"IN"));
					new_text+=line;
					((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
				} else if(AL4_system.ArrayContains(new String[] {""
						,"."
						,";"
						,";."
						},Object_C_String_functions.M_Replace_all(Object_C_String_functions.M_Trim(AL4_system.Substring(line,((C_Ide_source)ra.Obj).F_X_pos,(line.Length-1))),
						" ",""))) {
					// Reached only when the text after the cursor, with spaces removed, is empty,
					// ".", ";" or ";.". A non-empty tail means a terminator follows the keyword,
					// and for block keywords that terminator is moved to a line of its own before
					// expansion.
					if(!("".Equals(Object_C_String_functions.M_Trim(AL4_system.Substring(line,((C_Ide_source)ra.Obj).F_X_pos,(line.Length-1)))))) {
						// The keyword is compared after trimming, removing a trailing "." and then
						// a trailing ";", trimming again and upper-casing. So "for;." and "FOR ."
						// both count as FOR. FOREVER is in this list but has no case in the switch
						// below, so for it only the terminator is moved.
						if(AL4_system.ArrayContains(new String[] {"CASE"
								,"FOR"
								,"FOREVER"
								,"PUSH"
								,"DEBUG"
								},Object_C_String_functions.M_Upper(Object_C_String_functions.M_Trim(Object_C_String_functions.M_Remove_ending(Object_C_String_functions.M_Remove_ending(Object_C_String_functions.M_Trim(line),
								"."),";"))))) {
							// Default text for the new line: the cursor line's indentation
							// followed by the left-trimmed terminator that stood after the cursor.
							// It is used unchanged when the scan finds no enclosing block.
							first_spaces=
									C_Ide_source.M_First_spaces(line)+Object_C_String_functions.M_TrimL(AL4_system.Substring(line,((C_Ide_source)ra.Obj).F_X_pos,(line.Length-1)));
							bool found=false;
							// Walks upward from the line above the cursor toward the first line.
							// It stops at the first line that starts with a block keyword or a
							// definition keyword, or runs to the top when neither occurs.
							for(y=(((C_Ide_source)ra.Obj).F_Y_pos-1); y>(-1)&&!found; y--) {
								// The shared activity counter drops once per scanned line, and a
								// negative value triggers the long-operation check, so a scan
								// through a large source still reaches that check.
								if((--AL4_system.global_activity_counter)<0) {AL4_system.check_long_operation();}
								// Each line is classified by its leading identifier after
								// left-trimming, so indentation does not hide the keyword.
								switch (C_Ide_source.M_Starting_ident(Object_C_String_functions.M_TrimL(((C_Ide_source)ra.Obj).F_Text.get_str(y)))) {
								case "CASE":
								case "FOR":
								case "FOREVER":
								case "PUSH":
								case "DEBUG":
									// An enclosing block line supplies the indentation: its
									// leading spaces replace the cursor line's in front of the
									// terminator. Example: for "    FOR." under a CASE line at
									// column zero, first_spaces goes from "    ." to just ".".
									first_spaces=
											C_Ide_source.M_First_spaces(((C_Ide_source)ra.Obj).F_Text.get_str(y))+Object_C_String_functions.M_TrimL(first_spaces);
									found=true;
									break;
								// A definition keyword ends the scan without changing
								// first_spaces. Block lines above the current definition therefore
								// never set the terminator's indentation.
								case "CONSTRUCT":
								case "FUN":
								case "FUNCTION":
								case "METHOD":
								case "OVERRIDE":
								case "OPERATOR":
								case "TEST":
								case "DESTRUCT":
									found=true;
									break;
								default:
									break;
								}
							}
							((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
							// grouped records that this group was opened here, so the check after
							// the switch closes it with M_Group(false), also when no switch case
							// matches.
							grouped=true;
							((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
							// The old line was recorded on the undo stack just above. Now "."
							// comes off the end before ";", so a ";." ending is removed in full.
							// The bare keyword, with its indentation, is left for the switch, and
							// the terminator goes onto the inserted line below it.
							line=Object_C_String_functions.M_Remove_ending(Object_C_String_functions.M_Remove_ending(line,"."),";");
							((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,line);
							((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),((C_Ide_source)ra.Obj).F_X_pos);
							((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),first_spaces);
						}
					}
					// Labels match the trimmed line exactly, in all upper or all lower case, so
					// mixed case such as "For" falls through. Each case records the current line
					// on the undo stack and rewrites it as the right-trimmed, upper-cased keyword
					// plus placeholders. It then inserts any follow-on lines with a matching undo
					// insert, reports the changed lines, sets the painter's line count to the text
					// count plus one, and closes its own undo group.
					switch (Object_C_String_functions.M_Trim(line)) {
					case "CASE":
					case "case":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						// Only the right side is trimmed, so the keyword keeps its indentation.
						// Example: "  case" becomes "  CASE $condition ? $statement".
						new_text=Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line))+" $condition ? $statement";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						// The ELSE line is built from the same indented keyword with CASE
						// replaced, so "  case" yields "  ELSE $statement ;" directly below the
						// header.
						new_text=
								Object_C_String_functions.M_Replace(Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line)),
								"CASE","ELSE"
								)+" $statement ;";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "FOR":
					case "for":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						// FOR gets a header with variable and range placeholders. The IN check at
						// the top of this method looks for the " IN $where" part of this header.
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line))+" $variable IN $where :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						// Replacing the keyword itself with four spaces and the placeholder
						// indents the body four columns past the FOR. Example: "  FOR" gives "
						// $statement ;".
						new_text=
								Object_C_String_functions.M_Replace(Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line)),
								"FOR","    $statement ;"
								);
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "PUSH":
					case "push":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line))+" $destination = $temp :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						// PUSH is replaced by five spaces before the placeholder, so the body
						// starts five columns past the keyword line's indentation.
						new_text=
								Object_C_String_functions.M_Replace(Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line)),
								"PUSH","     "
								)+"$statement ;";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "DEBUG":
					case "DEBUG:":
					case "debug":
					case "debug:":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						// DEBUG, with or without a colon, stays a single line. Colons are removed
						// before ": $statement ;" is added, so "debug:" becomes "DEBUG: $statement
						// ;", and no line is inserted.
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")))+": $statement ;";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "METHOD":
					case "method":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")));
						// METHOD, FUN, FUNCTION and OVERRIDE all build this header with name,
						// parameter and return-type placeholders, ending in ":".
						new_text+=" $name($parameter) ==> $type :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						// The body's indentation comes from the original line, not from the
						// upper-cased header, plus four spaces. The body ends with "." rather than
						// ";".
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $statement .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "FUN":
					case "FUNCTION":
					case "fun":
					case "function":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")));
						new_text+=" $name($parameter) ==> $type :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $statement .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "OVERRIDE":
					case "override":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")));
						new_text+=" $name($parameter) ==> $type :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $statement .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "OPERATOR":
					case "operator":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")));
						// OPERATOR's header has a name and a result type but no parameter list;
						// its body line matches the one METHOD gets.
						new_text+=" $name ==> $type :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $statement .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "TEST":
					case "test":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")));
						// TEST, CONSTRUCT and DESTRUCT take only a name placeholder, written with
						// two spaces before the closing colon.
						new_text+=" $name  :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $statement .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "CONSTRUCT":
					case "CONSTRUCT:":
					case "construct":
					case "construct:":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						// Colons are removed first, so "construct:" yields "CONSTRUCT $name  :"
						// rather than a header with two colons. DESTRUCT below works the same way.
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")));
						new_text+=" $name  :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $statement .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "DESTRUCT":
					case "DESTRUCT:":
					case "destruct":
					case "destruct:":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(Object_C_String_functions.M_Replace(line,":","")));
						new_text+=" $name  :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $statement .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "ENUMERATION":
					case "ENUM":
					case "enumeration":
					case "enum":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						// Example: "  enum" becomes "  ENUM {$name} :", followed by "      '$item'
						// ." indented four spaces past the keyword.
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line))+" {$name} :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    '$item' .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "STRUCTURE":
					case "structure":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line))+" {$name} :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						// STRUCTURE uses the same header as ENUM, but its item line carries a type
						// placeholder before the item name.
						new_text=
								C_Ide_source.M_First_spaces(line)+
								"    $type $item .";
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "TABLE":
					case "table":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						// TABLE inserts six lines below the header: a type line, NAME, COUNTER,
						// NOTNULL and NAMES lines, and a closing ".". Each is indented by one tab
						// regardless of the keyword's own indentation. Each undo insert is
						// recorded at its own row, Y+1 through Y+6. Only the header and the first
						// inserted line are reported through M_Line_changed.
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line))+" $name :";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),
								0);
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+1),'\t'+"{$type}");
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+2),
								0);
						((C_Ide_source)ra.Obj).F_Text.Insert((
								((C_Ide_source)ra.Obj).F_Y_pos+2),'\t'+"NAME "+'"'+"$name"+'"'
								);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+3),
								0);
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+3),'\t'+"COUNTER ($name)");
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+4),
								0);
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+4),'\t'+"NOTNULL ($name)");
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+5),
								0);
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+5),'\t'+"NAMES ($name = "+
								'"'+"$name"+'"'+")");
						((C_Ide_source)ra.Obj).F_Text.Insert((((C_Ide_source)ra.Obj).F_Y_pos+6),'\t'+".");
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Insert((((C_Ide_source)ra.Obj).F_Y_pos+6),
								0);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos+1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					case "CONST":
					case "CONSTANT":
					case "const":
					case "constant":
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(true);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)ra.Obj).F_Y_pos,((C_Ide_source)ra.Obj).F_X_pos,line);
						// CONST and CONSTANT expand in place to a one-line declaration with type,
						// name and value placeholders. Nothing is inserted, so only the cursor
						// line is reported as changed.
						new_text=
								Object_C_String_functions.M_TrimR(Object_C_String_functions.M_Upper(line))+" $type : $name = $value .";
						((C_Ide_source)ra.Obj.write).F_Text.set_str(((C_Ide_source)ra.Obj).F_Y_pos,new_text);
						((C_Ide_source)ra.Obj).Do.M_Line_changed((((C_Ide_source)ra.Obj).F_Y_pos));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count(
								((C_Ide_source)ra.Obj).F_Text.Count+1);
						((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);
						break;
					}
					// Closes the group opened before the terminator move. When grouped is false,
					// no group was opened outside the switch, and none is closed here.
					if(grouped) {((C_Undo_stack)((C_Ide_source)ra.Obj).Do.M_Undo().Obj).Do.M_Group(false);}
				}
			} catch(OutOfMemoryException e) { AL4_system.Any_exception(e);
				// Out-of-memory errors are reported through Any_exception and swallowed when
				// Recursion_counter is at most one; deeper, they are rethrown to the caller.
				// Either way the finally block releases both hard references taken above.
				if(AL4_system.Recursion_counter>1) {throw;}
			} finally {THIS.hard_link.Ref_dec_hard();ra.Ref_dec_hard();}
		}
	}
}
