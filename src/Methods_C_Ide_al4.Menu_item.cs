/*
 * Handles a click on an IDE menu item, identified by the alias that M_sender_alias returns.
 * Aliases that start with LANG_, SECTION_, TAB_, FILE% or PROJ% carry a value after the prefix;
 * each of these branches acts on it and returns at once. Every other alias goes through one
 * switch. Most cases forward to a method of THIS.Do. The view cases flip a flag on the IDE object
 * through its write view, repaint what shows it and save the state. The about box and the errors
 * window are created on first use and reused afterwards. A recursion counter and hard references
 * are taken on entry and released in the finally block.
 */
using System;
using System.Windows.Forms;
using AL4;
using AL4_project;

namespace AL4_project
{
    public partial class Methods_C_Ide_al4 : Methods_C_Form
    {
        /// <summary>
        /// Reached with the current source and the sender alias set by the menu machinery. Returns
        /// nothing: every result is a change to the IDE object, the current source or one of its
        /// windows.
        /// </summary>
        public override void M_menu_item()
        {
            // The depth check comes before the increment and before the try. A call that throws
            // here leaves the counter as it was, so the finally block must not decrement it.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // r_source starts as the hard link of the none object of C_Ide_source. The first
            // statement in the try replaces it, and the finally block releases whatever it holds
            // then.
            Ref_obj r_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            // These locals are shared scratch values across cases. path stays "" unless P_COMPILE
            // or the FILE%/PROJ% branch sets it, and P_ERRORS relies on that.
            string item = "";
            int tm = 0;
            string path = "";
            string txt = "";
            int x = 0;
            string tx = "";
            string tstr = "";
            // Raises the hard count on THIS for the duration of the call. The finally block calls
            // Ref_dec_hard on the same link.
            THIS.hard_link.Count += 2;
            try
            {
                try
                {
                    // A hard reference to the current source keeps it alive while a case works on
                    // it, even if a called method changes which source is current.
                    AL4_object.Object_assign_hard(ref r_source, THIS.Do.M_Current_source().Obj);
                    // The alias alone chooses the action; no other sender data is read.
                    item = THIS.Do.M_sender_alias();
                    // Prefix checks run before the switch, so an alias such as "TAB_2" never
                    // reaches a case label. Substring takes a start index and the last index to
                    // include: for "LANG_EN" the text from index 5 through 6, "EN", is passed on.
                    if (C_String_functions.M_Starting(item, "LANG_"))
                    {
                        THIS.Do.M_switch_language(AL4_system.Substring(item, "LANG_".Length, item.Length - 1));
                        return;
                    }
                    // Jumps to a section row. For "SECTION_120", tm is 120. The source's row and
                    // the editor's current line are both set to 120 before the view is centred,
                    // the selection is reset and the editor is repainted.
                    if (C_String_functions.M_Starting(item, "SECTION_"))
                    {
                        tm = AL4_system.Int(AL4_system.Substring(item, "SECTION_".Length, item.Length - 1));
                        ((C_Ide_source)r_source.Obj.write).F_Y_pos = tm;
                        ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(tm);
                        THIS.Do.M_Center_current_line();
                        ((C_Ide_source)r_source.Obj).Do.M_Reset_selection();
                        ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                        return;
                    }
                    // Selects the tab whose number follows the prefix. For "TAB_3", tm is 3.
                    if (C_String_functions.M_Starting(item, "TAB_"))
                    {
                        tm = AL4_system.Int(AL4_system.Substring(item, "TAB_".Length, item.Length - 1));
                        THIS.Do.M_select_tab(tm, false);
                        return;
                    }
                    // Both prefixes are five characters long, so "FILE%".Length cuts either one
                    // off correctly.
                    if (C_String_functions.M_Starting(item, "FILE%") || C_String_functions.M_Starting(item, "PROJ%"))
                    {
                        // For "FILE%x", path becomes the text from index 5 to the end.
                        path = AL4_system.Substring(item, "FILE%".Length, item.Length - 1);
                        // When the path text starts with "&", the first two characters are dropped
                        // and the text from index 2 on is kept.
                        if ("&".Equals(AL4_system.Single_symbol(path, 0))) path = AL4_system.Substring(path, 2, path.Length - 1);
                        // The trimmed text goes through M_replace_semicolon with ":" before it is
                        // used to open the file.
                        path = C_Ide_al4.M_replace_semicolon(C_String_functions.M_Trim(path), ":");
                        THIS.Do.M_Open_by_path(path, "", false);
                        return;
                    }
                    // Each case ends with break, except P_COMPILE, which falls into P_ERRORS
                    // through goto.
                    switch (item)
                    {
                        case "F_NEW_EMPTY":
                            THIS.Do.M_new_file();
                            break;
                        case "F_NEW_CLASS":
                            THIS.Do.M_new_class();
                            break;
                        case "F_NEW_PROJECT":
                            THIS.Do.M_new_project();
                            break;
                        case "F_OPEN":
                            THIS.Do.M_open_file();
                            break;
                        // Flips the default encoding flag only. Files already open are not touched
                        // here.
                        case "F_DEFAULT_UTF8":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Default_encoding_UTF8 = !((C_Ide_al4)THIS.hard_link.Obj).F_Default_encoding_UTF8;
                            break;
                        case "F_SAVE_AS":
                            THIS.Do.M_save_file_as();
                            break;
                        case "F_SAVE":
                            // Saves the file of the tab that the header marks as current, with
                            // false as the second argument.
                            THIS.Do.M_save_file(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current, false);
                            break;
                        case "F_SAVE_ALL":
                            THIS.Do.M_save_all_files();
                            break;
                        case "F_CLOSE":
                            THIS.Do.M_close_tab();
                            break;
                        case "F_CLOSE_ALL":
                            THIS.Do.M_close_all_tabs();
                            break;
                        case "F_INDEX_CLASSES":
                            THIS.Do.M_index_classes();
                            break;
                        case "F_QUIT":
                            THIS.Do.M_quit_ide();
                            break;
                        case "E_SELALL":
                            THIS.Do.M_select_all();
                            break;
                        case "E_COPY":
                            THIS.Do.M_copy_text();
                            break;
                        case "E_CUT":
                            THIS.Do.M_cut_text();
                            break;
                        case "E_PASTE":
                            THIS.Do.M_paste_text();
                            break;
                        case "E_RECENT":
                            THIS.Do.M_paste_recent();
                            break;
                        case "E_DUP":
                            THIS.Do.M_duplicate_line();
                            break;
                        case "E_DELLINE":
                            THIS.Do.M_delete_line();
                            break;
                        // After undo or redo, M_Any_change is called so the rest of the IDE sees
                        // the changed text. The plain edit commands above leave that step to their
                        // own methods.
                        case "E_UNDO":
                            THIS.Do.M_undo_op();
                            THIS.Do.M_Any_change();
                            break;
                        case "E_REDO":
                            THIS.Do.M_redo_op();
                            THIS.Do.M_Any_change();
                            break;
                        // The sign picks the direction: -1 moves the lines up and 1 moves them
                        // down.
                        case "E_MOVEUP":
                            THIS.Do.M_move_lines(-1);
                            break;
                        case "E_MOVEDN":
                            THIS.Do.M_move_lines(1);
                            break;
                        case "TO_UPPER":
                            THIS.Do.M_to_upper();
                            break;
                        case "TO_LOWER":
                            THIS.Do.M_to_lower();
                            break;
                        case "SEL_HLIGHT":
                            THIS.Do.M_highlight_current_word();
                            break;
                        // The tab width is passed on: 4 or 8 columns.
                        case "TO_4_SPACES":
                            THIS.Do.M_tabulations_to_spaces(4);
                            break;
                        case "TO_8_SPACES":
                            THIS.Do.M_tabulations_to_spaces(8);
                            break;
                        case "SP4_TO_TABS":
                            THIS.Do.M_leading_spaces_to_tabulations(4);
                            break;
                        case "SP8_TO_TABS":
                            THIS.Do.M_leading_spaces_to_tabulations(8);
                            break;
                        // Convert.ToString('\t') gives a one-character tab string. The bool is
                        // true for the L variants and false for the R variants, for both tab and
                        // space indentation.
                        case "INDENT_RTAB":
                            THIS.Do.M_indentation(Convert.ToString('\t'), false);
                            break;
                        case "INDENT_LTAB":
                            THIS.Do.M_indentation(Convert.ToString('\t'), true);
                            break;
                        case "INDENT_RSPC":
                            THIS.Do.M_indentation(" ", false);
                            break;
                        case "INDENT_LSPC":
                            THIS.Do.M_indentation(" ", true);
                            break;
                        case "E_SPLIT":
                            THIS.Do.M_split_unsplit();
                            break;
                        // The whole current line is pushed onto the source's undo stack, with the
                        // caret row and column, before it is replaced. Without that, undo could
                        // not bring back the text the backspace removed. Only the current line is
                        // repainted afterwards.
                        case "SMART_BK":
                            tstr = ((C_Ide_source)r_source.Obj).F_Text.get_str(((C_Ide_source)r_source.Obj).F_Y_pos);
                            ((C_Undo_stack)((C_Ide_source)r_source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)r_source.Obj).F_Y_pos, ((C_Ide_source)r_source.Obj).F_X_pos, tstr);
                            txt = THIS.Do.M_smart_backspace(THIS.Do.M_Current_source());
                            ((C_Ide_source)r_source.Obj.write).F_Text.set_str(((C_Ide_source)r_source.Obj).F_Y_pos, txt);
                            THIS.Do.M_Invalidate_current_line();
                            break;
                        // x is the caret column. The line is split at it: the part before the
                        // caret goes through M_backspace_one_char, and the part from x on is
                        // appended unchanged. For "abcd" with x = 2, M_backspace_one_char gets
                        // "ab" and "cd" is appended to its result.
                        case "STRICT_BK":
                            x = ((C_Ide_source)r_source.Obj).F_X_pos;
                            tstr = ((C_Ide_source)r_source.Obj).F_Text.get_str(((C_Ide_source)r_source.Obj).F_Y_pos);
                            ((C_Undo_stack)((C_Ide_source)r_source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)r_source.Obj).F_Y_pos, ((C_Ide_source)r_source.Obj).F_X_pos, tstr);
                            txt = C_Ide_al4.M_backspace_one_char(r_source, AL4_system.Substring(tstr, 0, x - 1)) + AL4_system.Substring(tstr, x, tstr.Length - 1);
                            ((C_Ide_source)r_source.Obj.write).F_Text.set_str(((C_Ide_source)r_source.Obj).F_Y_pos, txt);
                            THIS.Do.M_Invalidate_current_line();
                            break;
                        // M_comment_block is given "/" as its comment character.
                        case "E_BLOCKCOMMENT":
                            THIS.Do.M_comment_block("/");
                            break;
                        case "E_BLOCKQUOTE":
                            THIS.Do.M_set_remove_quotations();
                            break;
                        // Flips whether overwrite may be used. If it is turned off while the
                        // editor is in overwrite mode, that mode is cleared as well and the editor
                        // is repainted. The flag pair then never shows overwrite mode with the
                        // option disabled.
                        case "E_OVER":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Use_overwrite = !((C_Ide_al4)THIS.hard_link.Obj).F_Use_overwrite;
                            if (!((C_Ide_al4)THIS.hard_link.Obj).F_Use_overwrite && ((C_Ide_al4)THIS.hard_link.Obj).F_Overwrite_mode)
                            {
                                ((C_Ide_al4)THIS.hard_link.Obj.write).F_Overwrite_mode = false;
                                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            }
                            break;
                        case "E_FIND":
                            THIS.Do.M_find_text();
                            break;
                        // With no find dialog yet there is nothing to repeat, so the find dialog
                        // is opened instead. Otherwise the search is repeated forward (1) or, for
                        // E_FINDBACKW, backward (-1).
                        case "E_FINDAGAIN":
                            if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog))
                                THIS.Do.M_find_text();
                            else
                                THIS.Do.M_find_again(1);
                            break;
                        case "E_FINDBACKW":
                            if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Find_dialog))
                                THIS.Do.M_find_text();
                            else
                                THIS.Do.M_find_again(-1);
                            break;
                        case "E_REPLACE":
                            THIS.Do.M_show_replace_dialog();
                            break;
                        case "E_GOTO":
                            THIS.Do.M_show_goto_dialog();
                            break;
                        case "E_CASE1FIND":
                            THIS.Do.M_change_case_find_forward();
                            break;
                        case "E_RECORD":
                            THIS.Do.M_record_macro();
                            break;
                        // -1 is passed as the macro to run for "execute last".
                        case "E_EXECLAST":
                            THIS.Do.M_execute_macro(-1);
                            break;
                        case "E_MACROJUMP":
                            THIS.Do.M_select_macro();
                            break;
                        // E_USUAL and E_INSTANT set the instant-code flag to a fixed value rather
                        // than toggling it.
                        case "E_USUAL":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Instant_code = false;
                            break;
                        case "E_INSTANT":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Instant_code = true;
                            break;
                        // Bookmarks the current source's line, with -1 as the argument, then
                        // repaints the marker strip so the mark appears at once. E_REMOVEBOOKM
                        // repaints the same strip after removing the bookmark.
                        case "E_BOOKMARK":
                            ((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Bookmark_line(-1);
                            ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
                            break;
                        case "E_REMOVEBOOKM":
                            ((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Remove_bookmark();
                            ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
                            break;
                        case "E_NEXTMARK":
                            THIS.Do.M_next_bookmark();
                            break;
                        case "E_PREVMARK":
                            THIS.Do.M_prev_bookmark();
                            break;
                        case "E_HISTORYCREATE":
                            THIS.Do.M_create_history();
                            break;
                        case "E_ADDUPDATED":
                            THIS.Do.M_add_updated_section();
                            break;
                        case "E_UNDER":
                            THIS.Do.M_goto_symbol_under_cursor();
                            break;
                        case "E_BACK":
                            THIS.Do.M_navigate_back();
                            break;
                        case "E_FORW":
                            THIS.Do.M_navigate_forward();
                            break;
                        // The theme touches more than the editor, so the editor, the tab header
                        // and the parameter box are all repainted. The turtle ink is adjusted
                        // before the state is saved.
                        case "V_COLORS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Dark_theme = !((C_Ide_al4)THIS.hard_link.Obj).F_Dark_theme;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Invalidate_all();
                            ((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_adjust_turtle_ink();
                            THIS.Do.M_save_state();
                            break;
                        // When zebra lines are turned on, the current source's zebra data is reset
                        // from row 0 before the repaint. Turning them off only repaints.
                        case "V_ZEBRA":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Zebra_lines = !((C_Ide_al4)THIS.hard_link.Obj).F_Zebra_lines;
                            if (((C_Ide_al4)THIS.hard_link.Obj).F_Zebra_lines) ((C_Ide_source)r_source.Obj).Do.M_Reset_zebra(0);
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_LARGE":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Large_headers = !((C_Ide_al4)THIS.hard_link.Obj).F_Large_headers;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_SYMBOLS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Shaped_special = !((C_Ide_al4)THIS.hard_link.Obj).F_Shaped_special;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_SUPERB":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Super_bold = !((C_Ide_al4)THIS.hard_link.Obj).F_Super_bold;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        // The current source's line marks are cleared so they are rebuilt with the
                        // new flag when the editor repaints. V_HLIGHTNONLATIN does the same and
                        // also clears the markups of every source.
                        case "V_BOLD_ASSIGN":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Bold_assign = !((C_Ide_al4)THIS.hard_link.Obj).F_Bold_assign;
                            ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Line_mark.Clear();
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_HLIGHTNONLATIN":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Highlight_nonlatin = !((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_nonlatin;
                            ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Line_mark.Clear();
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_clear_all_markups();
                            THIS.Do.M_save_state();
                            break;
                        case "V_LINES":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Show_lines = !((C_Ide_al4)THIS.hard_link.Obj).F_Show_lines;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_BRANCH":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Lines_branches = !((C_Ide_al4)THIS.hard_link.Obj).F_Lines_branches;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_COLOR_BLOCKS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Color_nesting = !((C_Ide_al4)THIS.hard_link.Obj).F_Color_nesting;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_BORDER":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Right_border_line = !((C_Ide_al4)THIS.hard_link.Obj).F_Right_border_line;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_WORDS_POS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Mark_highlighted_pos = !((C_Ide_al4)THIS.hard_link.Obj).F_Mark_highlighted_pos;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_BRACKETS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Highlight_brackets = !((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_brackets;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_CARETMARK":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Show_caret_mark = !((C_Ide_al4)THIS.hard_link.Obj).F_Show_caret_mark;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_IN_LONG_COMMENTS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Treat_long_comments = !((C_Ide_al4)THIS.hard_link.Obj).F_Treat_long_comments;
                            // The line markups depend on this flag: they are made again.
                            THIS.Do.M_clear_all_markups();
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_ALTER_COLORS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Alter_colors = !((C_Ide_al4)THIS.hard_link.Obj).F_Alter_colors;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        case "V_ALTER_BKGND":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Alter_background = !((C_Ide_al4)THIS.hard_link.Obj).F_Alter_background;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        // The class name shows in the tab titles, so the tab names are applied
                        // again instead of repainting the editor.
                        case "V_CLASSNAME":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Show_class = !((C_Ide_al4)THIS.hard_link.Obj).F_Show_class;
                            THIS.Do.M_apply_tabs_names();
                            THIS.Do.M_save_state();
                            break;
                        case "V_NUMBERS":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Line_numbers = !((C_Ide_al4)THIS.hard_link.Obj).F_Line_numbers;
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            THIS.Do.M_save_state();
                            break;
                        // M_font_size takes a step of +1 or -1. V_FONT_12 passes 0 instead of a
                        // step.
                        case "V_FONT_INC":
                            THIS.Do.M_font_size(1);
                            THIS.Do.M_save_state();
                            break;
                        case "V_FONT_DEC":
                            THIS.Do.M_font_size(-1);
                            THIS.Do.M_save_state();
                            break;
                        case "V_FONT_12":
                            THIS.Do.M_font_size(0);
                            THIS.Do.M_save_state();
                            break;
                        case "V_SELFONT":
                            THIS.Do.M_select_font();
                            THIS.Do.M_save_state();
                            break;
                        case "V_FONT_SMOOTH":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Smooth_font = !((C_Ide_al4)THIS.hard_link.Obj).F_Smooth_font;
                            THIS.Do.M_save_state();
                            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                            break;
                        // The five wheel items set a fixed speed from 1 to 5 and save it. Nothing
                        // needs repainting.
                        case "V_WHEEL1":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Wheel_speed = 1;
                            THIS.Do.M_save_state();
                            break;
                        case "V_WHEEL2":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Wheel_speed = 2;
                            THIS.Do.M_save_state();
                            break;
                        case "V_WHEEL3":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Wheel_speed = 3;
                            THIS.Do.M_save_state();
                            break;
                        case "V_WHEEL4":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Wheel_speed = 4;
                            THIS.Do.M_save_state();
                            break;
                        case "V_WHEEL5":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Wheel_speed = 5;
                            THIS.Do.M_save_state();
                            break;
                        // Text-only mode is also reported as a change through M_Any_change before
                        // the state is saved.
                        case "V_TEXTONLY":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Text_only = !((C_Ide_al4)THIS.hard_link.Obj).F_Text_only;
                            THIS.Do.M_Any_change();
                            THIS.Do.M_save_state();
                            break;
                        case "V_DESIGNER":
                            THIS.Do.M_show_form_designer(true);
                            break;
                        case "V_HINTS_KEY":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Hints_key = !((C_Ide_al4)THIS.hard_link.Obj).F_Hints_key;
                            THIS.Do.M_save_state();
                            break;
                        case "V_HINTS_MOUSE":
                            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Hints_mouse = !((C_Ide_al4)THIS.hard_link.Obj).F_Hints_mouse;
                            THIS.Do.M_save_state();
                            break;
                        case "T_CLOSE":
                            THIS.Do.M_close_tab();
                            break;
                        case "T_CLOSE_L":
                            THIS.Do.M_close_tabs_left();
                            break;
                        case "T_CLOSE_R":
                            THIS.Do.M_close_tabs_right();
                            break;
                        case "T_OPENNEWW":
                            THIS.Do.M_open_in_another_window();
                            break;
                        case "T_MOVELEFT":
                            THIS.Do.M_move_tab(-1);
                            break;
                        case "T_MOVERIGHT":
                            THIS.Do.M_move_tab(1);
                            break;
                        // The about box is built only on the first request. Its fields are set
                        // before CONSTRUCT, and the history lines are copied in at that point
                        // only. Later requests just show the same object again.
                        case "H_ABOUT":
                            if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_about))
                            {
                                // The version text is extracted before the box exists and is
                                // stored in F_Version once the box is created.
                                tx = THIS.Do.M_extract_version();
                                // The IDE holds the about box through a hard reference. The box
                                // refers back to the screen and the IDE only through weak
                                // references.
                                AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_about, C_About.New().Obj);
                                AL4_object.Object_assign_weak(ref ((C_About)((C_Ide_al4)THIS.hard_link.Obj).F_about.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
                                ((C_About)((C_Ide_al4)THIS.hard_link.Obj).F_about.Obj.write).F_Version = tx;
                                AL4_object.Object_assign_weak(ref ((C_About)((C_Ide_al4)THIS.hard_link.Obj).F_about.Obj.write).F_Ide_, THIS.hard_link.Obj);
                                ((C_About)((C_Ide_al4)THIS.hard_link.Obj).F_about.Obj).Do.CONSTRUCT();
                                int _loop1_to = C_Ide_al4.DATA.Count;
                                for (int _loop1 = 0; _loop1 < _loop1_to; _loop1++)
                                {
                                    txt = C_Ide_al4.DATA.get_str(_loop1);
                                    // The counter is decremented after the comparison, so
                                    // check_long_operation runs once its old value has dropped
                                    // below zero.
                                    if ((AL4_system.global_activity_counter--) < 0) AL4_system.check_long_operation();
                                    ((C_About)((C_Ide_al4)THIS.hard_link.Obj).F_about.Obj.write).F_History.Add(txt);
                                }
                            }
                            // Whatever M_Show_modal returns is passed to M_answer. This runs on
                            // every H_ABOUT, whether or not the box was just created.
                            THIS.Do.M_answer(((C_About)((C_Ide_al4)THIS.hard_link.Obj).F_about.Obj).Do.M_Show_modal(THIS.hard_link));
                            break;
                        case "P_COMPILE":
                            // The chosen compile command (Cancel does nothing) is started after the
                            // errors window, opened as for P_ERRORS, is told to search the
                            // command's folder for its "compiled" folders.
                            if (!((C_Dialog_file)((C_Ide_al4)THIS.hard_link.Obj).F_Open_proj.Obj).Do.M_Select_file()) break;
                            // path is the only value P_COMPILE hands over to the P_ERRORS code. It
                            // is read from the dialog after a successful selection.
                            path = ((C_Dialog_file)((C_Ide_al4)THIS.hard_link.Obj).F_Open_proj.Obj).F_Filename;
                            goto case "P_ERRORS";
                        case "P_ERRORS":
                            // The errors window is created only once and then reused, like the
                            // about box.
                            if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings))
                            {
                                // As with the about box, the IDE keeps a hard reference to the
                                // window and the window keeps weak references to the screen and
                                // the IDE.
                                AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Errors_warnings, C_Show_errors.New().Obj);
                                AL4_object.Object_assign_weak(ref ((C_Show_errors)((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
                                AL4_object.Object_assign_weak(ref ((C_Show_errors)((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings.Obj.write).F_Ide_, THIS.hard_link.Obj);
                                ((C_Show_errors)((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings.Obj).Do.CONSTRUCT();
                            }
                            ((C_Show_errors)((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings.Obj).Do.M_Show();
                            // From the P_ERRORS menu item, path is still "", so the window is only
                            // shown and no program starts.
                            if (!"".Equals(path))
                            {
                                ((C_Show_errors)((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings.Obj.write).F_Compiled_p = C_File_path.M_Extract_path(path) + "*";
                                // The start time is recorded before the program is launched, so it
                                // is never later than anything the program produces.
                                AL4_object.Object_assign_hard(ref ((C_Show_errors)((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings.Obj.write).F_Time_compile_start, C_Date_time.M_Now().Obj);
                                C_System_functions.M_Start_program(path, "");
                            }
                            break;
                        case "P_NEXTERR":
                        case "P_PREVERR":
                        case "P_NEXTERRONLY":
                        case "P_PREVERRONLY":
                            // The shown messages (f_Place >= 0) lie on the rows in their order, each
                            // after a blank row of its own, so the selected row belongs to the last
                            // one whose first row is at most one below it. The nearest error (or
                            // warning, but for the *ONLY items) after or before that message becomes
                            // the selected row, as a click makes it, and the selection change takes
                            // the editor there through M_jump_to_error_warn. Past either end x stays
                            // -1 and nothing moves.
                            if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings)) break;
                            // errors and messages are read views. The selection list is written
                            // through F_Messages.Obj.write further on.
                            C_Show_errors errors = (C_Show_errors)((C_Ide_al4)THIS.hard_link.Obj).F_Errors_warnings.Obj;
                            C_Paint_table messages = (C_Paint_table)errors.F_Messages.Obj;
                            x = -1;
                            tm = -1;
                            // Worked example with shown messages at rows 0 (error), 3 (warning)
                            // and 6 (error), and row 3 selected, so the limit is 4. P_NEXTERR:
                            // rows 0 and 3 are within 4, and row 6 is the first wanted row past
                            // it, so x = 6. P_PREVERR: x takes the previous wanted row at each row
                            // within the limit, ending at 0. P_PREVERRONLY skips the warning, so
                            // tm stays 0 and x is 0.
                            for (int i = 0; i < errors.F_All_messages.Count; i++)
                            {
                                C_Show_errors.St_message msg = (C_Show_errors.St_message)errors.F_All_messages.get_obj(i).Obj;
                                // Warnings count only for aliases not ending in "ONLY". This is
                                // worked out before the f_Place test, but it matters only for
                                // shown messages.
                                bool wanted = msg.f_Is_error || (msg.f_Is_warning && !C_String_functions.M_Ending(item, "ONLY"));
                                if (msg.f_Place < 0) continue;
                                // For P_PREV, x is overwritten at every message up to the limit.
                                // It ends as the last wanted row before the selected message, or
                                // -1 when there is none.
                                if (msg.f_Place <= messages.F_Selection.get_int(0) + 1) { if (C_String_functions.M_Starting(item, "P_PREV")) x = tm; }
                                else if (x < 0 && wanted && C_String_functions.M_Starting(item, "P_NEXT")) x = (int)msg.f_Place;
                                // tm tracks the last wanted row seen so far, so it is always the
                                // previous wanted row when the next message is checked.
                                if (wanted) tm = (int)msg.f_Place;
                            }
                            if (x < 0) break;
                            messages.F_Selection.Clear();
                            ((C_Paint_table)errors.F_Messages.Obj.write).F_Selection.Add(x);
                            // The table scrolls only when x lies outside the visible rows, from
                            // the top line up to but not including top plus the visible count.
                            // Scrolling puts x at the top.
                            if (x < messages.Do.M_Top_line() || x >= messages.Do.M_Top_line() + messages.Do.M_Lines_visible()) messages.Do.M_Set_top_line(x);
                            messages.Do.M_Invalidate_all();
                            // Setting the current line last acts like a click on the row. It is
                            // the step that moves the editor to the message.
                            messages.Do.M_Set_current_line(x);
                            break;
                        // An empty alias does nothing and is not reported as unknown.
                        case "":
                            break;
                        default:
                            // Unknown aliases are reported by their name instead of being silently
                            // ignored.
                            THIS.Do.M_message("Menu item [" + THIS.Do.M_sender_alias() + "] is not implemented");
                            break;
                    }
                }
                catch (OutOfMemoryException ex)
                {
                    AL4_system.Any_exception(ex);
                    if (AL4_system.Recursion_counter > 1) throw;
                }
                catch (TooDeepRecursionException ex)
                {
                    AL4_system.Any_exception(ex);
                    if (AL4_system.Recursion_counter > 1) throw;
                }
            }
            finally
            {
                // These steps run on every exit after the try starts, including the early returns
                // of the prefix branches and the rethrows above.
                THIS.hard_link.Ref_dec_hard();
                AL4_system.Recursion_counter--;
                // Releases the hard reference to the source taken at the start of the try.
                r_source.Ref_dec_hard();
            }
        }
    }
}
