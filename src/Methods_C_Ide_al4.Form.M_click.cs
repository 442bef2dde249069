/*
 * Builds and shows the popup menus, or runs the toolbar action, for whichever control raised the
 * click, chosen by the alias that THIS.Do.M_sender_alias returns. Each menu is one string of
 * "ID:caption" entries separated by C_Chars.Z13 and C_Chars.Z10, with captions from
 * AL4_system.Localize_str and option state taken from the C_Ide_al4 object in THIS.hard_link.Obj.
 * The string goes to THIS.Do.M_popup_menu. The method also keeps the shared
 * AL4_system.Recursion_counter and a hard-link count on THIS, both undone in the finally block.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using AL4;
namespace AL4_project { 
public partial class Methods_C_Ide_al4 : Methods_C_Form { 
public override void M_click() {
// The depth check runs before the counter is raised and outside the try, so a throw here leaves
// both Recursion_counter and hard_link.Count untouched and the finally block does not run.
if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) { throw(new TooDeepRecursionException()); }
// From here on, every exit path passes through the finally block, which lowers the counter again.
AL4_system.Recursion_counter++;
// Only the case that matches fills these pieces; the rest stay empty, so concatenating all of them
// in one popup adds nothing for the unfilled ones.
String menu_files= "";
String menu_edit= "";
String menu_text= "";
String menu_search= "";
String menu_navigation= "";
String menu_macro= "";
String menu_history= "";
String menu_view= "";
String menu_proj= "";
String menu_bookmark= "";
// Raised before the try, so the finally block's Ref_dec_hard always runs after this increment has
// happened.
THIS.hard_link.Count+=2;
try{
// An alias with no matching case falls through the switch with no action; cleanup still runs in
// finally.
switch (THIS.Do.M_sender_alias()) {
case ("FILE") : {
// The recent-file entries go in right after F_OPEN, because menu_files is spliced into the string
// below at that point.
menu_files=THIS.Do.M_open_recent_file_menu();
// Each caption index is an offset from C_Ide_al4.First_localize_item; if that were 100, F_NEW's
// caption would be Localize_str[118]. A header line followed by "(" … ")" lines encloses nested
// entries, "-" lines stand alone, and text after the tab is a shortcut hint. For F_DEFAULT_UTF8,
// M_if_ch's result for F_Default_encoding_UTF8 goes between the ID and the colon.
THIS.Do.M_popup_menu("F_NEW:"+AL4_system.Localize_str[18+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+"("+C_Chars.Z13+C_Chars.Z10+
"F_NEW_EMPTY:"+AL4_system.Localize_str[19+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"F_NEW_CLASS:"+AL4_system.Localize_str[20+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"F_NEW_PROJECT:"+AL4_system.Localize_str[21+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10+
"F_OPEN:"+AL4_system.Localize_str[22+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-O"+C_Chars.Z13+C_Chars.Z10+
menu_files+
"F_SAVE_AS:"+AL4_system.Localize_str[23+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"F_SAVE:"+AL4_system.Localize_str[24+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-S"+C_Chars.Z13+C_Chars.Z10+
"F_SAVE_ALL:"+AL4_system.Localize_str[25+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-Ctrl-S"+C_Chars.Z13+C_Chars.Z10+
"F_CLOSE:"+AL4_system.Localize_str[26+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-F4"+C_Chars.Z13+C_Chars.Z10+
"F_CLOSE_ALL:"+AL4_system.Localize_str[27+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"F_INDEX_CLASSES:"+AL4_system.Localize_str[28+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"F_DEFAULT_UTF8"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Default_encoding_UTF8)+":"+AL4_system.Localize_str[29+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"F_QUIT:"+AL4_system.Localize_str[30+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-Q");
break;}
// Saves the tab that the C_Paint_tabs in F_Header holds as F_Current, passing false, then calls
// M_Any_change as the undo and redo cases also do.
case ("T_SAVE") : {THIS.Do.M_save_file(((C_Paint_tabs)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Header.Obj)).F_Current, false);THIS.Do.M_Any_change();break;}
case ("T_SAVE_ALL") : {THIS.Do.M_save_all_files();THIS.Do.M_Any_change();break;}
case ("T_UNDO") : {THIS.Do.M_undo_op();THIS.Do.M_Any_change();break;}
case ("T_REDO") : {THIS.Do.M_redo_op();THIS.Do.M_Any_change();break;}
case ("T_FIND_BK") : {
// With no find dialog yet, the first click opens one through M_find_text; later clicks repeat the
// search with direction -1, backward.
if (AL4_system.Is_none(((C_Ide_al4)(THIS.hard_link.Obj)).F_Find_dialog)) THIS.Do.M_find_text(); else THIS.Do.M_find_again(-1);
break;
}
case ("T_FIND_FW") : {
// Same as the backward case but searches again with direction 1.
if (AL4_system.Is_none(((C_Ide_al4)(THIS.hard_link.Obj)).F_Find_dialog)) THIS.Do.M_find_text(); else THIS.Do.M_find_again(1);
break;
}
// The navigation buttons do not call M_Any_change, unlike the save, undo and redo cases above.
case ("B_NAV_BACK") : {THIS.Do.M_navigate_back();break;}
case ("B_NAV_FORW") : {THIS.Do.M_navigate_forward();break;}
case ("B_NAV_JUMP") : {THIS.Do.M_goto_symbol_under_cursor();break;}
case ("EDIT") : {
// The EDIT popup is the concatenation at the end of this case, so the order of the pieces there
// sets the order of the sections on screen.
menu_edit=
"E_COPY:"+AL4_system.Localize_str[31+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-C, F5"+C_Chars.Z13+C_Chars.Z10+
"E_CUT:"+AL4_system.Localize_str[32+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-X"+C_Chars.Z13+C_Chars.Z10+
"E_PASTE:"+AL4_system.Localize_str[33+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-V, F4"+C_Chars.Z13+C_Chars.Z10+
"E_RECENT:"+AL4_system.Localize_str[34+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-Ctrl-V, Shift-F4"+C_Chars.Z13+C_Chars.Z10+
"E_DUP:"+AL4_system.Localize_str[35+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-D"+C_Chars.Z13+C_Chars.Z10+
"E_DELLINE:"+AL4_system.Localize_str[36+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-Y"+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"E_UNDO:"+AL4_system.Localize_str[37+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-Z"+C_Chars.Z13+C_Chars.Z10+
"E_REDO:"+AL4_system.Localize_str[38+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-Ctrl-Z"+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"E_MOVEUP:"+AL4_system.Localize_str[39+(C_Ide_al4.First_localize_item)]+'\t'+AL4_system.Localize_str[40+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"E_MOVEDN:"+AL4_system.Localize_str[41+(C_Ide_al4.First_localize_item)]+'\t'+AL4_system.Localize_str[42+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"E_SELALL:"+AL4_system.Localize_str[43+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-A"+C_Chars.Z13+C_Chars.Z10
;
// This section starts with a caption-only header line with no ID, so the header opens the nested
// group rather than acting as a command.
menu_text=AL4_system.Localize_str[44+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"TO_UPPER:"+AL4_system.Localize_str[45+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-U"+C_Chars.Z13+C_Chars.Z10+
"TO_LOWER:"+AL4_system.Localize_str[46+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-L,.Shift-Ctrl-U"+C_Chars.Z13+C_Chars.Z10+
"SEL_HLIGHT:"+AL4_system.Localize_str[47+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-Ctrl-L"+C_Chars.Z13+C_Chars.Z10+
"INDENT_RTAB:"+AL4_system.Localize_str[48+(C_Ide_al4.First_localize_item)]+'\t'+"TAB"+C_Chars.Z13+C_Chars.Z10+
"INDENT_LTAB:"+AL4_system.Localize_str[49+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-TAB"+C_Chars.Z13+C_Chars.Z10+
"INDENT_RSPC"+(C_String_functions.M_if(!THIS.Do.M_can_indent_with_space(),",disable"))+":"+AL4_system.Localize_str[50+(C_Ide_al4.First_localize_item)]+'\t'+AL4_system.Localize_str[51+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"INDENT_LSPC"+(C_String_functions.M_if(!THIS.Do.M_can_indent_with_space(),",disable"))+":"+AL4_system.Localize_str[52+(C_Ide_al4.First_localize_item)]+'\t'+AL4_system.Localize_str[53+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"E_SPLIT:"+AL4_system.Localize_str[54+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-:"+C_Chars.Z13+C_Chars.Z10+
"E_BLOCKCOMMENT:"+AL4_system.Localize_str[55+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-/"+C_Chars.Z13+C_Chars.Z10+
"E_BLOCKQUOTE:"+AL4_system.Localize_str[56+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-'"+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10
;
// This piece holds the tab/space conversion group, the bracket group and E_OVER. E_OVER's state is
// the negation of F_Use_overwrite, so it is marked when overwrite is off.
menu_search=AL4_system.Localize_str[57+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"TO_4_SPACES:"+AL4_system.Localize_str[58+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"TO_8_SPACES:"+AL4_system.Localize_str[59+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"SP4_TO_TABS:"+AL4_system.Localize_str[60+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"SP8_TO_TABS:"+AL4_system.Localize_str[61+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10+
AL4_system.Localize_str[62+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"SMART_BK:"+AL4_system.Localize_str[63+(C_Ide_al4.First_localize_item)]+'\t'+AL4_system.Localize_str[64+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"STRICT_BK:"+AL4_system.Localize_str[65+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-"+AL4_system.Localize_str[66+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10+
"E_OVER"+C_Ide_al4.M_if_ch(!((C_Ide_al4)(THIS.hard_link.Obj)).F_Use_overwrite)+":"+AL4_system.Localize_str[67+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10
;
// Find, replace and goto entries; it ends with a "-" so a separator precedes the macro group that
// follows.
menu_navigation=
"E_FIND:"+AL4_system.Localize_str[68+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-F"+C_Chars.Z13+C_Chars.Z10+
"E_FINDAGAIN:"+AL4_system.Localize_str[69+(C_Ide_al4.First_localize_item)]+'\t'+"F3"+C_Chars.Z13+C_Chars.Z10+
"E_FINDBACKW:"+AL4_system.Localize_str[70+(C_Ide_al4.First_localize_item)]+'\t'+"F2"+C_Chars.Z13+C_Chars.Z10+
"E_REPLACE:"+AL4_system.Localize_str[71+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-R"+C_Chars.Z13+C_Chars.Z10+
"E_GOTO:"+AL4_system.Localize_str[72+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-G"+C_Chars.Z13+C_Chars.Z10+
"E_CASE1FIND:"+AL4_system.Localize_str[73+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-F3"+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10
;
menu_macro=
AL4_system.Localize_str[74+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"E_RECORD:"+AL4_system.Localize_str[75+(C_Ide_al4.First_localize_item)]+'\t'+"CTRL-K"+C_Chars.Z13+C_Chars.Z10+
"E_EXECLAST:"+AL4_system.Localize_str[76+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-J"+C_Chars.Z13+C_Chars.Z10+
"E_MACROJUMP:"+AL4_system.Localize_str[77+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-Shift-J"+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10
;
// E_USUAL and E_INSTANT pass opposite conditions to M_if, so for any F_Instant_code value exactly
// one of them gets the ",checked" argument with true.
menu_history=
AL4_system.Localize_str[78+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"E_USUAL"+(C_String_functions.M_if(!((C_Ide_al4)(THIS.hard_link.Obj)).F_Instant_code,",checked"))+":"+AL4_system.Localize_str[79+(C_Ide_al4.First_localize_item)]+'\t'+"CTRL-T"+C_Chars.Z13+C_Chars.Z10+
"E_INSTANT"+(C_String_functions.M_if(((C_Ide_al4)(THIS.hard_link.Obj)).F_Instant_code,",checked"))+":"+AL4_system.Localize_str[80+(C_Ide_al4.First_localize_item)]+'\t'+"CTRL-I"+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10
;
// In the EDIT case menu_view holds the two history-related entries; the VIEW case rebuilds the
// variable with its own content.
menu_view=
AL4_system.Localize_str[81+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"E_HISTORYCREATE:"+AL4_system.Localize_str[82+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"E_ADDUPDATED:"+AL4_system.Localize_str[83+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10
;
// In the EDIT case menu_proj carries bookmark and symbol-navigation entries. E_REMOVEBOOKM's
// caption is a fixed literal, not a Localize_str entry.
menu_proj=
"E_BOOKMARK:"+AL4_system.Localize_str[84+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-Ctrl-B, Shift-Ctrl-0...Shift-Ctrl-9"+C_Chars.Z13+C_Chars.Z10+
"E_REMOVEBOOKM:Remove bookmark"+'\t'+"Shift-Ctrl-N"+C_Chars.Z13+C_Chars.Z10+
"E_NEXTMARK:"+AL4_system.Localize_str[85+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-N"+C_Chars.Z13+C_Chars.Z10+
"E_PREVMARK:"+AL4_system.Localize_str[86+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-B"+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"E_UNDER:"+AL4_system.Localize_str[87+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-Enter"+C_Chars.Z13+C_Chars.Z10+
"E_BACK:"+AL4_system.Localize_str[88+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-'<''"+C_Chars.Z13+C_Chars.Z10+
"E_FORW:"+AL4_system.Localize_str[89+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-'>''"
;
// menu_files and menu_bookmark are left out here; menu_files is empty in this case anyway.
THIS.Do.M_popup_menu(menu_edit+menu_text+menu_search+menu_navigation+menu_macro+menu_history+menu_view+menu_proj);
break;}
case ("VIEW") : {
// The language submenu body comes whole from C_Ide_al4.M_list_languages, enclosed in its own "("
// and ")" lines.
menu_view=
"V_LANGUAGE:"+AL4_system.Localize_str[90+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
C_Ide_al4.M_list_languages()+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10+
"V_SHOW:"+AL4_system.Localize_str[91+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"V_COLORS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Dark_theme)+":"+AL4_system.Localize_str[92+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_NUMBERS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Line_numbers)+":"+AL4_system.Localize_str[93+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_ZEBRA"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Zebra_lines)+":"+AL4_system.Localize_str[94+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_LARGE"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Large_headers)+":"+AL4_system.Localize_str[95+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_SYMBOLS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Shaped_special)+":"+AL4_system.Localize_str[96+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_SUPERB"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Super_bold)+":"+AL4_system.Localize_str[97+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_BOLD_ASSIGN"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Bold_assign)+":"+AL4_system.Localize_str[98+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_HLIGHTNONLATIN"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Highlight_nonlatin)+":"+AL4_system.Localize_str[99+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_LINES"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Show_lines)+":"+AL4_system.Localize_str[100+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_BRANCH"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Lines_branches)+":"+AL4_system.Localize_str[101+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_COLOR_BLOCKS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Color_nesting)+":"+AL4_system.Localize_str[102+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_BORDER"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Right_border_line)+":"+AL4_system.Localize_str[103+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_WORDS_POS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Mark_highlighted_pos)+":"+AL4_system.Localize_str[104+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_BRACKETS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Highlight_brackets)+":"+AL4_system.Localize_str[105+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_CARETMARK"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Show_caret_mark)+":"+AL4_system.Localize_str[106+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10+
"V_ALIEN_SYNTAX:"+AL4_system.Localize_str[107+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"V_IN_LONG_COMMENTS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Treat_long_comments)+":"+AL4_system.Localize_str[108+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_ALTER_COLORS"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Alter_colors)+":"+AL4_system.Localize_str[109+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_ALTER_BKGND"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Alter_background)+":"+AL4_system.Localize_str[110+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10
;
// Appended rather than assigned, so these entries follow the V_ALIEN_SYNTAX group in the same
// string.
menu_view+=
"-"+C_Chars.Z13+C_Chars.Z10+
"V_CLASSNAME"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Show_class)+":"+AL4_system.Localize_str[111+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
AL4_system.Localize_str[112+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"V_FONT_INC:"+AL4_system.Localize_str[113+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-WHEEL-^"+C_Chars.Z13+C_Chars.Z10+
"V_FONT_DEC:"+AL4_system.Localize_str[114+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-Wheel-v"+C_Chars.Z13+C_Chars.Z10+
"V_FONT_12:"+AL4_system.Localize_str[115+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"V_SELFONT:"+AL4_system.Localize_str[116+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_FONT_SMOOTH"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Smooth_font)+":"+AL4_system.Localize_str[117+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10+
AL4_system.Localize_str[118+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"("+C_Chars.Z13+C_Chars.Z10+
"V_WHEEL1"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Wheel_speed==1)+":1x"+C_Chars.Z13+C_Chars.Z10+
"V_WHEEL2"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Wheel_speed==2)+":2x"+C_Chars.Z13+C_Chars.Z10+
"V_WHEEL3"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Wheel_speed==3)+":3x"+C_Chars.Z13+C_Chars.Z10+
"V_WHEEL4"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Wheel_speed==4)+":4x"+C_Chars.Z13+C_Chars.Z10+
"V_WHEEL5"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Wheel_speed==5)+":5x"+C_Chars.Z13+C_Chars.Z10+
")"+C_Chars.Z13+C_Chars.Z10+
"V_TEXTONLY"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Text_only)+":"+AL4_system.Localize_str[119+(C_Ide_al4.First_localize_item)]+'\t'+"F11"+C_Chars.Z13+C_Chars.Z10+
"V_DESIGNER"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Show_designer&&((C_Designer)(((C_Ide_al4)(THIS.hard_link.Obj)).F_Designer.Obj)).Do.M_Visible())+":"+AL4_system.Localize_str[120+(C_Ide_al4.First_localize_item)]+'\t'+"F12"+C_Chars.Z13+C_Chars.Z10+
"V_HINTS_KEY"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Hints_key)+":"+AL4_system.Localize_str[121+(C_Ide_al4.First_localize_item)]+C_Chars.Z13+C_Chars.Z10+
"V_HINTS_MOUSE"+C_Ide_al4.M_if_ch(((C_Ide_al4)(THIS.hard_link.Obj)).F_Hints_mouse)+":"+AL4_system.Localize_str[122+(C_Ide_al4.First_localize_item)]
;
// Only menu_view has been filled in this case, so the popup lists just the view entries.
THIS.Do.M_popup_menu(menu_files+menu_edit+menu_text+menu_search+menu_macro+menu_history+menu_view+menu_proj+menu_bookmark);
break;}
case ("PROJ") : {
// P_COMPILE comes first, followed by the error-list and error-stepping groups split by "-" lines.
menu_proj=
"P_COMPILE:"+AL4_system.Localize_str[123+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-F5"+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"P_ERRORS:"+AL4_system.Localize_str[124+(C_Ide_al4.First_localize_item)]+'\t'+"Ctrl-F6"+C_Chars.Z13+C_Chars.Z10+
"P_NEXTERR:"+AL4_system.Localize_str[125+(C_Ide_al4.First_localize_item)]+'\t'+"F7"+C_Chars.Z13+C_Chars.Z10+
"P_PREVERR:"+AL4_system.Localize_str[126+(C_Ide_al4.First_localize_item)]+'\t'+"F6"+C_Chars.Z13+C_Chars.Z10+
"-"+C_Chars.Z13+C_Chars.Z10+
"P_NEXTERRONLY:"+AL4_system.Localize_str[127+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-F7"+C_Chars.Z13+C_Chars.Z10+
"P_PREVERRONLY:"+AL4_system.Localize_str[128+(C_Ide_al4.First_localize_item)]+'\t'+"Shift-F6"
;
// As in VIEW, every piece except menu_proj is empty here, so the popup shows only the project
// entries.
THIS.Do.M_popup_menu(menu_files+menu_edit+menu_text+menu_search+menu_macro+menu_history+menu_view+menu_proj+menu_bookmark);
break;}
// The HELP popup has a single entry.
case ("HELP") : {THIS.Do.M_popup_menu("H_ABOUT:"+AL4_system.Localize_str[129+(C_Ide_al4.First_localize_item)]);break;}
// The FUN_PARAM popup text comes entirely from M_menu_sections.
case ("FUN_PARAM") : {THIS.Do.M_popup_menu(THIS.Do.M_menu_sections());break;}
}
}
catch (System.OutOfMemoryException ex_memory) {
// Both handled exception types are passed to AL4_system.Any_exception first; any other exception
// type skips both handlers, though the finally block still runs.
AL4_system.Any_exception(((System.Exception)(ex_memory)));
// The counter was already raised by this call, so a value of 1 means no other counted frame is
// active and the error stops here. A higher value rethrows it to the caller's frame.
if (AL4_system.Recursion_counter>1) { throw; }
}
catch (TooDeepRecursionException ex_recursion) {
AL4_system.Any_exception(((System.Exception)(ex_recursion)));
// Same rule as for memory errors: report, then rethrow only when nested inside another counted
// call.
if (AL4_system.Recursion_counter>1) { throw; }
}
finally {
// Runs on every path after the try was entered, pairing with the increments made just before it.
THIS.hard_link.Ref_dec_hard();
// Lowered last, after the handlers have read the counter to choose whether to rethrow.
AL4_system.Recursion_counter--;}
}  } 
}
