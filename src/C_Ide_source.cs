/*
 * Holds the state of one source text open in the IDE, together with static string helpers the
 * editor applies to single lines. New builds an instance: it sets the hard and weak links and
 * fills every field through Do_init_fields. M_New_ide_source also ties the instance to its IDE,
 * picks the load encoding and runs CONSTRUCT. The behaviour lives in a Methods_C_Ide_source object
 * that the constructor stores in DO and that Do returns. The RTTI methods describe each field by
 * row number, and St_coord is the line-and-character pair that the bookmark lists are built
 * around.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Data half of one source opened in the IDE (a tab): its text, caret and selection, the
    /// caches the painter and the block colouring keep, bookmarks, undo and redo, and the static
    /// text helpers the editor calls as C_Ide_source.M_... Its methods are the Methods_C_Ide_source
    /// pieces.
    /// </summary>
    public class C_Ide_source : C_Sorting
    {
        public static int First_localize_item;
        /// <summary>
        /// The shared NONE source is what reference fields hold when there is no source. Its fields
        /// stay as New_nofields left them, and init_class_C_Ide_source points its write link at
        /// DummyObj_C_Ide_source.
        /// </summary>
        public static C_Ide_source NoneObj_C_Ide_source;
        public static C_Ide_source DummyObj_C_Ide_source;
        /// <summary>
        /// Link back to the owning IDE. M_New_ide_source sets it with a weak assignment and
        /// DESTRUCT resets it with another weak assignment, and M_insert_as_selection inserts text
        /// through it.
        /// </summary>
        public Ref_obj F_Ide_;
        /// <summary>
        /// Path of the file on disk; it is "" for a text that has never been saved.
        /// </summary>
        public string F_File_path;
        public string F_Show_name;
        /// <summary>
        /// The text, one string per line. Every line index in Methods_C_Ide_source is an index into
        /// this list, and RTTI row 5 reports its Count as the list length.
        /// </summary>
        public DynAStr F_Text;
        /// <summary>
        /// Index into C_String_functions.Names_E_encoding, chosen by M_New_ide_source. The 0 from
        /// Do_init_fields stays when the name passed in is empty or unknown.
        /// </summary>
        public byte F_Encoding_when_loaded;
        public double F_File_size;
        public Ref_obj F_Language_in_comments;
        public bool F_Not_supported_other_lang;
        public Ref_obj F_Date_time;
        public bool F_Saving_now;
        public Ref_obj F_translator;
        /// <summary>
        /// These twenty-one word lists, through F_system_const, start empty in Do_init_fields and
        /// are emptied again in DESTRUCT. Each one is reported as a list row with its current Count
        /// in RTTI_object_info_field.
        /// </summary>
        public DynAStr F_class_lev;
        public DynAStr F_enum_keyw;
        public DynAStr F_record_keyw;
        public DynAStr F_object_keyw;
        public DynAStr F_structure_keyw;
        public DynAStr F_table_keyw;
        public DynAStr F_const_keyw;
        public DynAStr F_class_keyw;
        public DynAStr F_block_st;
        public DynAStr F_case_for;
        public DynAStr F_for;
        public DynAStr F_else;
        public DynAStr F_push_keyword;
        public DynAStr F_end_keyword;
        public DynAStr F_continue_break;
        public DynAStr F_keywords;
        public DynAStr F_function_method_keyw;
        public DynAStr F_modifiers;
        public DynAStr F_important;
        public DynAStr F_system_types;
        public DynAStr F_system_const;
        /// <summary>
        /// Caret line and column. M_insert_as_selection reads them before and after an insert to
        /// mark the inserted text as the selection.
        /// </summary>
        public int F_Y_pos;
        public int F_X_pos;
        /// <summary>
        /// Selection bounds. Do_init_fields sets all four to -1, which means no selection.
        /// M_insert_as_selection sets them so that X_end is the last selected character, not the
        /// one after it.
        /// </summary>
        public int F_Y_start;
        public int F_X_start;
        public int F_Y_end;
        public int F_X_end;
        public int F_Anchor_x;
        public int F_Anchor_y;
        public int F_Top_line;
        public Ref_obj F_Top_left;
        public int F_Top_pos_on_select;
        public int F_Caret_offset;
        public double F_Last_x_caret;
        public int F_Last_X_pos_caret;
        public int F_Last_Y_pos_caret;
        public bool F_Only_lines;
        public bool F_Only_text;
        public DynABool F_long_comment;
        public int F_line_END;
        public DynAByte F_zebra;
        public int F_last_zebra;
        public DynAObjHard F_Line_mark;
        public Ref_obj F_Mark;
        public string F_string_cur;
        public int F_DEBUG_count_new;
        public int F_DEBUG_count_found;
        /// <summary>
        /// The bracket line fields start at -1 and the column fields at 0, so only the line value
        /// tells an unset position apart from column 0.
        /// </summary>
        public int F_Line_open_br;
        public int F_Xpos_open_br;
        public int F_Line_close_br;
        public int F_Xpos_close_br;
        public int F_line;
        public Ref_obj F_dest;
        public Ref_obj F_target_loc;
        public bool F_is_first_portion;
        public int F_inflate_top;
        public int F_inflate_bottom;
        public int F_connecting_line;
        public string F_connected_statement;
        public int F_starting_statement_line;
        public int F_level_block_statement;
        public int F_color_block_statement;
        public int F_statement_line_color;
        /// <summary>
        /// Block-colouring caches. M_Line_changed empties all three whenever any line changes,
        /// whatever its line number.
        /// </summary>
        public DynAInt F_statements_last_calc;
        public DynABool F_levels_coloring;
        public DynAInt F_levels_calculated;
        /// <summary>
        /// Both start as the shared NONE undo stack; Do_init_fields makes no new stack here, unlike
        /// the date-time and point fields. DESTRUCT puts the NONE stack back.
        /// </summary>
        public Ref_obj F_Undo_stack;
        public Ref_obj F_Redo_stack;
        public int F_Undo_position;
        /// <summary>
        /// Inputs of M_Find_possible_ctrl_r_param: the index of the edited line (-1 at start) and
        /// that line's text before the edit.
        /// </summary>
        public int F_E_line;
        public string F_Was_line;
        /// <summary>
        /// Outputs of M_Find_possible_ctrl_r_param: the identifier as it was and as it is now. Both
        /// are "" when no replacement can be derived.
        /// </summary>
        public string F_Auto_replace_from;
        public string F_Auto_replace_to;
        /// <summary>
        /// Both lists are built with the NONE St_coord and hold St_coord objects. F_Bookmark_i is a
        /// plain int list alongside them.
        /// </summary>
        public DynAObjHard F_Bookmark;
        public DynAObjHard F_Sorted_b;
        public DynAInt F_Bookmark_i;
        /// <summary>
        /// Starts as the NONE suggester. The methods in Methods_C_Ide_source reach the suggester
        /// through M_Suggesting.
        /// </summary>
        public Ref_obj F_suggesting;
        public bool F_Setting_suggest;
        public string F_Highlighted_word;
        public string F_Last_selected_word;
        /// <summary>
        /// Cache of M_Get_class_name. F_line_class_name is the line the name came from, or -1 when
        /// nothing is cached. M_Line_changed resets it to -1 when a line at or above it changes.
        /// </summary>
        public string F_class_name;
        public int F_line_class_name;
        /// <summary>
        /// Range scanned by M_List_decl and M_Find_declaration. The start is clamped to 0, and
        /// M_Source_end uses the last line whenever F_source_end is 0 or less, which is how
        /// Do_init_fields leaves it.
        /// </summary>
        public int F_Source_start;
        public int F_source_end;
        public long F_Line_in_class;
        public long F_Line_secondary;
        public long F_Pos_in_line;
        /// <summary>
        /// Static one-item list that RTTI row 99 describes. It is the only row with What 2 set.
        /// </summary>
        public static new FixAStr DATA = new FixAStr(new string[] { "" });

        /// <summary>
        /// Each instance gets its own method object, wired back to it. The Do property casts DO
        /// back to Methods_C_Ide_source.
        /// </summary>
        public C_Ide_source()
        {
            DO = new Methods_C_Ide_source(this);
        }

        public override int RTTI_object_type()
        {
            return 36;
        }

        /// <summary>
        /// Rows 0 and 1 are C_Sorting's, 2 to 98 this class's fields in declaration order (all but
        /// F_Not_supported_other_lang, which has no row), 99 its DATA.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 100;
        }

        public override string RTTI_object_field_name(int index)
        {
            // Rows follow the order of the field declarations. Adding a field means inserting a
            // row here and in RTTI_object_info_field, and raising RTTI_object_field_count by one.
            switch (index)
            {
                case 2: return "Ide_";
                case 3: return "File_path";
                case 4: return "Show_name";
                case 5: return "Text";
                case 6: return "Encoding_when_loaded";
                case 7: return "File_size";
                case 8: return "Language_in_comments";
                case 9: return "Date_time";
                case 10: return "Saving_now";
                case 11: return "translator";
                case 12: return "class_lev";
                case 13: return "enum_keyw";
                case 14: return "record_keyw";
                case 15: return "object_keyw";
                case 16: return "structure_keyw";
                case 17: return "table_keyw";
                case 18: return "const_keyw";
                case 19: return "class_keyw";
                case 20: return "block_st";
                case 21: return "case_for";
                case 22: return "for";
                case 23: return "else";
                case 24: return "push_keyword";
                case 25: return "end_keyword";
                case 26: return "continue_break";
                case 27: return "keywords";
                case 28: return "function_method_keyw";
                case 29: return "modifiers";
                case 30: return "important";
                case 31: return "system_types";
                case 32: return "system_const";
                case 33: return "Y_pos";
                case 34: return "X_pos";
                case 35: return "Y_start";
                case 36: return "X_start";
                case 37: return "Y_end";
                case 38: return "X_end";
                case 39: return "Anchor_x";
                case 40: return "Anchor_y";
                case 41: return "Top_line";
                case 42: return "Top_left";
                case 43: return "Top_pos_on_select";
                case 44: return "Caret_offset";
                case 45: return "Last_x_caret";
                case 46: return "Last_X_pos_caret";
                case 47: return "Last_Y_pos_caret";
                case 48: return "Only_lines";
                case 49: return "Only_text";
                case 50: return "long_comment";
                case 51: return "line_END";
                case 52: return "zebra";
                case 53: return "last_zebra";
                case 54: return "Line_mark";
                case 55: return "Mark";
                case 56: return "string_cur";
                case 57: return "DEBUG_count_new";
                case 58: return "DEBUG_count_found";
                case 59: return "Line_open_br";
                case 60: return "Xpos_open_br";
                case 61: return "Line_close_br";
                case 62: return "Xpos_close_br";
                case 63: return "line";
                case 64: return "dest";
                case 65: return "target_loc";
                case 66: return "is_first_portion";
                case 67: return "inflate_top";
                case 68: return "inflate_bottom";
                case 69: return "connecting_line";
                case 70: return "connected_statement";
                case 71: return "starting_statement_line";
                case 72: return "level_block_statement";
                case 73: return "color_block_statement";
                case 74: return "statement_line_color";
                case 75: return "statements_last_calc";
                case 76: return "levels_coloring";
                case 77: return "levels_calculated";
                case 78: return "Undo_stack";
                case 79: return "Redo_stack";
                case 80: return "Undo_position";
                case 81: return "E_line";
                case 82: return "Was_line";
                case 83: return "Auto_replace_from";
                case 84: return "Auto_replace_to";
                case 85: return "Bookmark";
                case 86: return "Sorted_b";
                case 87: return "Bookmark_i";
                case 88: return "suggesting";
                case 89: return "Setting_suggest";
                case 90: return "Highlighted_word";
                case 91: return "Last_selected_word";
                case 92: return "class_name";
                case 93: return "line_class_name";
                case 94: return "Source_start";
                case 95: return "source_end";
                case 96: return "Line_in_class";
                case 97: return "Line_secondary";
                case 98: return "Pos_in_line";
                case 99: return "DATA";
            }
            // Rows 0 and 1, and any row outside the table, come from C_Sorting.
            return base.RTTI_object_field_name(index);
        }

        /// <summary>
        /// Same columns as in C_Ide_al4.cs: What 0 the type code, 1 set on lists, 2 only on DATA,
        /// 3 set on names that start upper case, 4 the current length of a list.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            // Each row answers the five What columns. For list rows, What 4 reads the list's Count
            // at the time of the call, so the answer changes as the text is edited.
            switch (index)
            {
                // Example: row 2 (F_Ide_) answers 6, 0, 0, 1, 0 for What 0 to 4. Row 5 (F_Text)
                // answers 1 for What 1 because it is a list, and for What 4 it answers its line
                // count, such as 120 for a 120-line text.
                case 2: switch (What) { case 0: return 6; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 3: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 4: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 5: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Text.Count; } break;
                case 6: switch (What) { case 0: return 140; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 7: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 8: switch (What) { case 0: return 55; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 9: switch (What) { case 0: return 145; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 10: switch (What) { case 0: return 1; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 11: switch (What) { case 0: return 74; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 12: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_class_lev.Count; } break;
                case 13: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_enum_keyw.Count; } break;
                case 14: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_record_keyw.Count; } break;
                case 15: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_object_keyw.Count; } break;
                case 16: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_structure_keyw.Count; } break;
                case 17: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_table_keyw.Count; } break;
                case 18: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_const_keyw.Count; } break;
                case 19: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_class_keyw.Count; } break;
                case 20: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_block_st.Count; } break;
                case 21: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_case_for.Count; } break;
                case 22: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_for.Count; } break;
                case 23: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_else.Count; } break;
                case 24: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_push_keyword.Count; } break;
                case 25: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_end_keyword.Count; } break;
                case 26: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_continue_break.Count; } break;
                case 27: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_keywords.Count; } break;
                case 28: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_function_method_keyw.Count; } break;
                case 29: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_modifiers.Count; } break;
                case 30: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_important.Count; } break;
                case 31: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_system_types.Count; } break;
                case 32: switch (What) { case 0: return 5; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_system_const.Count; } break;
                case 33: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 34: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 35: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 36: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 37: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 38: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 39: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 40: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 41: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 42: switch (What) { case 0: return 133; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 43: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 44: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 45: switch (What) { case 0: return 4; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 46: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 47: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 48: switch (What) { case 0: return 1; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 49: switch (What) { case 0: return 1; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 50: switch (What) { case 0: return 1; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_long_comment.Count; } break;
                case 51: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 52: switch (What) { case 0: return 2; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_zebra.Count; } break;
                case 53: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 54: switch (What) { case 0: return 45; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Line_mark.Count; } break;
                case 55: switch (What) { case 0: return 45; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 56: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 57: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 58: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 59: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 60: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 61: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 62: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 63: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 64: switch (What) { case 0: return 14; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 65: switch (What) { case 0: return 133; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 66: switch (What) { case 0: return 1; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 67: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 68: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 69: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 70: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 71: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 72: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 73: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 74: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 75: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_statements_last_calc.Count; } break;
                case 76: switch (What) { case 0: return 1; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_levels_coloring.Count; } break;
                case 77: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 0; case 4: return F_levels_calculated.Count; } break;
                case 78: switch (What) { case 0: return 36; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 79: switch (What) { case 0: return 36; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 80: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 81: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 82: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 83: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 84: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 85: switch (What) { case 0: return 104; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Bookmark.Count; } break;
                case 86: switch (What) { case 0: return 104; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Sorted_b.Count; } break;
                case 87: switch (What) { case 0: return 3; case 1: return 1; case 2: return 0; case 3: return 1; case 4: return F_Bookmark_i.Count; } break;
                case 88: switch (What) { case 0: return 43; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 89: switch (What) { case 0: return 1; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 90: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 91: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 92: switch (What) { case 0: return 5; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 93: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 94: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 95: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 0; case 4: return 0; } break;
                case 96: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 97: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                case 98: switch (What) { case 0: return 3; case 1: return 0; case 2: return 0; case 3: return 1; case 4: return 0; } break;
                // DATA is the only row with What 2 set, and its length comes from the static list
                // rather than from an instance field.
                case 99: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
                default: return base.RTTI_object_info_field(index, What);
            }
            // Reached when the row matched but What is outside 0 to 4, because the inner switch
            // falls through to break.
            return 0;
        }

        /// <summary>
        /// Typed view of write. New sets write to the object itself, while init_class_C_Ide_source
        /// points the NONE source's write at the dummy.
        /// </summary>
        public new C_Ide_source Write
        {
            get { return (C_Ide_source)write; }
            set { write = value; }
        }

        public static new Ref_obj New()
        {
            C_Ide_source Result = new C_Ide_source();
            // New uses link kind 0 for the hard link and 1 for the weak link; New_nofields uses 2
            // for the hard link instead.
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            // Write is set to the object itself, so writes through write change this same object.
            // Only the NONE objects redirect it.
            Result.Write = Result;
            Do_init_fields(Result);
            // Returns the hard link, so the caller holds the new source through it.
            return Result.hard_link;
        }

        /// <summary>
        /// Reference fields get their class's NONE object instead of null, and lists get new empty
        /// containers. Code reading a fresh source can therefore follow any field without a null
        /// test. Those NONE objects must already exist, because their hard_link is read here.
        /// </summary>
        public static void Do_init_fields(C_Ide_source Result)
        {
            C_Sorting.Do_init_fields(Result);
            Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
            Result.F_File_path = "";
            Result.F_Show_name = "";
            Result.F_Text = new DynAStr();
            Result.F_Encoding_when_loaded = 0;
            Result.F_File_size = 0.0;
            Result.F_Language_in_comments = C_Other_languages.NoneObj_C_Other_languages.hard_link;
            Result.F_Not_supported_other_lang = false;
            // Each source owns its own date-time structure, made fresh here rather than shared;
            // F_Top_left and F_target_loc below get fresh points the same way.
            Result.F_Date_time = C_Date_time.St_date_time.New();
            Result.F_Saving_now = false;
            Result.F_translator = C_Translation.NoneObj_C_Translation.hard_link;
            Result.F_class_lev = new DynAStr();
            Result.F_enum_keyw = new DynAStr();
            Result.F_record_keyw = new DynAStr();
            Result.F_object_keyw = new DynAStr();
            Result.F_structure_keyw = new DynAStr();
            Result.F_table_keyw = new DynAStr();
            Result.F_const_keyw = new DynAStr();
            Result.F_class_keyw = new DynAStr();
            Result.F_block_st = new DynAStr();
            Result.F_case_for = new DynAStr();
            Result.F_for = new DynAStr();
            Result.F_else = new DynAStr();
            Result.F_push_keyword = new DynAStr();
            Result.F_end_keyword = new DynAStr();
            Result.F_continue_break = new DynAStr();
            Result.F_keywords = new DynAStr();
            Result.F_function_method_keyw = new DynAStr();
            Result.F_modifiers = new DynAStr();
            Result.F_important = new DynAStr();
            Result.F_system_types = new DynAStr();
            Result.F_system_const = new DynAStr();
            Result.F_Y_pos = 0;
            Result.F_X_pos = 0;
            // -1 marks a position that is not set. For example, F_Y_start = -1 means no selection,
            // and F_line_class_name = -1 below means M_Get_class_name has nothing cached.
            Result.F_Y_start = -1;
            Result.F_X_start = -1;
            Result.F_Y_end = -1;
            Result.F_X_end = -1;
            Result.F_Anchor_x = -1;
            Result.F_Anchor_y = -1;
            Result.F_Top_line = 0;
            Result.F_Top_left = C_Geometry.St_point.New();
            Result.F_Top_pos_on_select = 0;
            Result.F_Caret_offset = 0;
            Result.F_Last_x_caret = 0.0;
            Result.F_Last_X_pos_caret = 0;
            Result.F_Last_Y_pos_caret = -1;
            Result.F_Only_lines = false;
            Result.F_Only_text = false;
            Result.F_long_comment = new DynABool();
            Result.F_line_END = -1;
            Result.F_zebra = new DynAByte();
            Result.F_last_zebra = -1;
            Result.F_Line_mark = new DynAObjHard(C_Line_markup.NoneObj_C_Line_markup.hard_link);
            Result.F_Mark = C_Line_markup.NoneObj_C_Line_markup.hard_link;
            Result.F_string_cur = "";
            Result.F_DEBUG_count_new = 0;
            Result.F_DEBUG_count_found = 0;
            Result.F_Line_open_br = -1;
            Result.F_Xpos_open_br = 0;
            Result.F_Line_close_br = -1;
            Result.F_Xpos_close_br = 0;
            Result.F_line = 0;
            Result.F_dest = C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_target_loc = C_Geometry.St_point.New();
            Result.F_is_first_portion = false;
            Result.F_inflate_top = 0;
            Result.F_inflate_bottom = 0;
            Result.F_connecting_line = -1;
            Result.F_connected_statement = "";
            Result.F_starting_statement_line = 0;
            Result.F_level_block_statement = 0;
            Result.F_color_block_statement = 0;
            Result.F_statement_line_color = 0;
            Result.F_statements_last_calc = new DynAInt();
            Result.F_levels_coloring = new DynABool();
            Result.F_levels_calculated = new DynAInt();
            Result.F_Undo_stack = C_Undo_stack.NoneObj_C_Undo_stack.hard_link;
            Result.F_Redo_stack = C_Undo_stack.NoneObj_C_Undo_stack.hard_link;
            Result.F_Undo_position = 0;
            Result.F_E_line = -1;
            Result.F_Was_line = "";
            Result.F_Auto_replace_from = "";
            Result.F_Auto_replace_to = "";
            Result.F_Bookmark = new DynAObjHard(C_Ide_source.St_coord.NoneObj_St_coord.hard_link);
            Result.F_Sorted_b = new DynAObjHard(C_Ide_source.St_coord.NoneObj_St_coord.hard_link);
            Result.F_Bookmark_i = new DynAInt();
            Result.F_suggesting = C_Suggester.NoneObj_C_Suggester.hard_link;
            Result.F_Setting_suggest = false;
            Result.F_Highlighted_word = "";
            Result.F_Last_selected_word = "";
            Result.F_class_name = "";
            // M_Get_class_name tests this value with >= 0 to decide whether F_class_name can be
            // returned as it is.
            Result.F_line_class_name = -1;
            Result.F_Source_start = 0;
            Result.F_source_end = 0;
            Result.F_Line_in_class = -1;
            Result.F_Line_secondary = -1;
            Result.F_Pos_in_line = 0;
        }

        /// <summary>
        /// Skips Do_init_fields, so every field keeps its C# default (null references and strings,
        /// 0, false). init_class_C_Ide_source uses this for the NONE and dummy sources.
        /// </summary>
        public static new Ref_obj New_nofields()
        {
            C_Ide_source Result = new C_Ide_source();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }

        public static void init_class_C_Ide_source()
        {
            // The NONE source gets a hard count of -1 and Is_NONE_object; the dummy gets neither.
            NoneObj_C_Ide_source = (C_Ide_source)New_nofields().Obj;
            NoneObj_C_Ide_source.hard_link.Count = -1;
            NoneObj_C_Ide_source.Is_NONE_object = true;
            DummyObj_C_Ide_source = (C_Ide_source)New_nofields().Obj;
            // Writes through the NONE source land on the dummy.
            NoneObj_C_Ide_source.write = DummyObj_C_Ide_source;
            // Both get Noneclass_C_Ide_source as their method object instead of the
            // Methods_C_Ide_source the constructor gave them, so Do on them casts that object.
            NoneObj_C_Ide_source.DO = new Noneclass_C_Ide_source(NoneObj_C_Ide_source);
            DummyObj_C_Ide_source.DO = new Noneclass_C_Ide_source(DummyObj_C_Ide_source);
        }

        /// <summary>
        /// C_Sorting's NONE object is this class's base NONE. St_coord, which has no such base,
        /// returns null instead.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return C_Sorting.NoneObj_C_Sorting;
        }

        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Ide_source.hard_link;
        }

        public new Methods_C_Ide_source Do
        {
            get { return (Methods_C_Ide_source)DO; }
        }

        /// <summary>
        /// A source for the IDE X_Ide: the file X_Path ("" for a new, unsaved text) read in the
        /// encoding named X_Enc, as C_String_functions.Names_E_encoding names it, with or without
        /// the quotes ("UTF8" or "'UTF8'"); "" or an unknown name leaves DEFAULT, which lets the
        /// loader detect it. CONSTRUCT loads the text. The caller takes over the returned reference.
        /// </summary>
        public static Ref_obj M_New_ide_source(Ref_obj X_Ide, string X_Path, string X_Enc)
        {
            // Result starts as the NONE source's link, so init_class_C_Ide_source must have run.
            // Object_assign_hard then replaces that link with the new source.
            Ref_obj Result = NoneObj_C_Ide_source.hard_link;
            // Example: X_Enc " utf8 " becomes "UTF8". If the table holds the name only as
            // "'UTF8'", the second lookup finds that form.
            string enc = C_String_functions.M_Upper(C_String_functions.M_Trim(X_Enc));
            int i = Array.IndexOf(C_String_functions.Names_E_encoding, enc);
            if (i < 0) i = Array.IndexOf(C_String_functions.Names_E_encoding, "'" + enc + "'");
            AL4_object.Object_assign_hard(ref Result, New().Obj);
            // A weak assignment, matched by the weak reset in DESTRUCT.
            AL4_object.Object_assign_weak(ref ((C_Ide_source)Result.Obj.write).F_Ide_, X_Ide.Obj);
            ((C_Ide_source)Result.Obj.write).F_File_path = X_Path;
            // Only a positive index is written. A miss (-1) or index 0 keeps the 0 that
            // Do_init_fields set.
            if (i > 0) ((C_Ide_source)Result.Obj.write).F_Encoding_when_loaded = (byte)i;
            ((C_Ide_source)Result.Obj).Do.CONSTRUCT();
            return Result;
        }

        /// <summary>
        /// A bookmark position: line X_Y, character X_X.
        /// </summary>
        public static Ref_obj M_coord(int X_Y, int X_X)
        {
            Ref_obj Result = St_coord.New();
            AL4_object.Object_assign_hard(ref Result, St_coord.New().Obj);
            ((St_coord)Result.Obj.write).f_Y_line = X_Y;
            ((St_coord)Result.Obj.write).f_X_char = X_X;
            return Result;
        }

        /// <summary>
        /// The extension of the file named by X_Path, with its dot (".al4"), as C_File_path gives
        /// it.
        /// </summary>
        public static string M_ext(string X_Path)
        {
            return C_File_path.M_Ext(X_Path);
        }

        /// <summary>
        /// The indentation of a line: its leading spaces and tabs.
        /// </summary>
        public static string M_First_spaces(string X_S)
        {
            return C_Find_text.M_first_spaces_tabs(X_S);
        }

        /// <summary>
        /// The line without its trailing "//" comment (a "//" inside double quotes does not
        /// count).
        /// </summary>
        public static string M_Remove_ending_comment(string X_S)
        {
            return C_Find_text.M_Remove_ending_comments(X_S);
        }

        /// <summary>
        /// The identifier that starts X_S (a letter, then letters, digits and underlines), case
        /// kept; "" when X_S does not start with a letter.
        /// </summary>
        public static string M_Starting_ident(string X_S)
        {
            int i = 0;
            // A first symbol that is not a letter ends the search with "", and that includes
            // digits and "_".
            if (!M_Is_letter(AL4_system.Single_symbol(X_S, 0))) return "";
            i = 1;
            while (i < X_S.Length && M_Is_letter_digit_underline(AL4_system.Single_symbol(X_S, i)))
            {
                // Each pass lowers the shared activity counter and calls check_long_operation when
                // it drops below zero. The loops in Methods_C_Ide_source follow the same pattern.
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                i++;
            }
            // The end index passed to Substring is the last symbol kept. Example: "Line_2 := 5"
            // stops at the space at index 6, and Substring(0, 5) returns "Line_2".
            return AL4_system.Substring(X_S, 0, i - 1);
        }

        /// <summary>
        /// Gives the same result as M_Starting_ident under a second name. The scans in
        /// Methods_C_Ide_source call both names.
        /// </summary>
        public static string M_Ident_starting(string X_S)
        {
            return M_Starting_ident(X_S);
        }

        /// <summary>
        /// True when the whole of X_S is one identifier.
        /// </summary>
        public static bool M_Is_ident(string X_S)
        {
            return C_Class_wizard.M_is_ident(X_S, false);
        }

        /// <summary>
        /// True when X_S starts with a letter (C_Class_wizard.M_is_letter of its first symbol).
        /// Digits, "_" and "" are not.
        /// </summary>
        public static bool M_Is_letter(string X_S)
        {
            return C_Class_wizard.M_is_letter(AL4_system.Single_symbol(X_S, 0));
        }

        /// <summary>
        /// Alias of M_Is_letter.
        /// </summary>
        public static bool M_Letter(string X_S)
        {
            return M_Is_letter(X_S);
        }

        /// <summary>
        /// True when X_S starts with a symbol that can be part of an identifier. "" (outside the
        /// line) is not, so word edges at the line ends are found.
        /// </summary>
        public static bool M_Is_letter_digit_underline(string X_S)
        {
            string c = AL4_system.Single_symbol(X_S, 0);
            // M_Find_possible_ctrl_r_param uses this test to grow a changed fragment into a whole
            // identifier, stopping at the first symbol that fails it.
            return !"".Equals(c) && C_Class_wizard.M_is_letter_digit_underline(c);
        }

        /// <summary>
        /// The first name of a class name in braces: "{Foo|Bar}" gives "Foo"; a name without braces
        /// is returned trimmed.
        /// </summary>
        public static string M_main_class_name(string X_Name)
        {
            return C_String_functions.M_Trim(C_Class_wizard.M_extract_first_id(X_Name));
        }

        /// <summary>
        /// Tabs expanded to spaces with a tab stop every 4 columns, so the length of the result is
        /// the screen column reached.
        /// </summary>
        public static string M_Replace_tabs_to_spaces(string X_S)
        {
            return Expand_tabs(X_S, 4);
        }

        /// <summary>
        /// As M_Replace_tabs_to_spaces, with a tab stop every 8 columns.
        /// </summary>
        public static string M_Replace_tabs_to_8spaces(string X_S)
        {
            return Expand_tabs(X_S, 8);
        }

        /// <summary>
        /// Pads each tab to the next multiple of X_Stop. Example with a stop of 4: "ab\tc" appends
        /// 4 - 2 % 4 = 2 spaces and gives "ab  c", while a tab at column 4 appends a full 4.
        /// </summary>
        static string Expand_tabs(string X_S, int X_Stop)
        {
            System.Text.StringBuilder r = new System.Text.StringBuilder();
            for (int i = 0; i < X_S.Length; i++)
            {
                // The pad is counted from r.Length, the output so far, not from i. Text before the
                // tab is therefore measured after its own tabs were expanded.
                if (X_S[i] == '\t') r.Append(' ', X_Stop - r.Length % X_Stop);
                else r.Append(X_S[i]);
            }
            return r.ToString();
        }

        /// <summary>
        /// A position in the text: line and character (bookmarks).
        /// </summary>
        public class St_coord : Structure_any
        {
            public int f_Y_line;
            public int f_X_char;
            public static St_coord NoneObj_St_coord;
            public static St_coord DummyObj_St_coord;
            /// <summary>
            /// Copies both fields into a new St_coord with its own hard and weak links.
            /// </summary>
            public override Ref_obj Clone()
            {
                St_coord R = new St_coord(); R.hard_link = new Ref_obj(R, 0); R.weak_link = new Ref_obj(R, 1); R.Write = R;
                R.f_Y_line = f_Y_line;
                R.f_X_char = f_X_char;
                return R.hard_link;
            }
            public St_coord Write
            {
                get { return (St_coord)write; }
                set { write = value; }
            }
            public static Ref_obj New()
            {
                // Same link pattern as C_Ide_source.New: hard kind 0, weak kind 1, then both
                // fields set to 0.
                St_coord OBJ = new St_coord(); OBJ.hard_link = new Ref_obj(OBJ, 0); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
                return OBJ.hard_link;
            }
            public static void Do_init_fields(St_coord Result)
            {
                Result.f_Y_line = 0;
                Result.f_X_char = 0;
            }
            /// <summary>
            /// Uses a kind 2 hard link and leaves the fields unset; init_class_St_coord uses it for
            /// the NONE and dummy objects.
            /// </summary>
            public static Ref_obj New_nofields()
            {
                St_coord OBJ = new St_coord(); OBJ.hard_link = new Ref_obj(OBJ, 2); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ;
                return OBJ.hard_link;
            }
            /// <summary>
            /// Must run before any source is made, because Do_init_fields builds F_Bookmark and
            /// F_Sorted_b from NoneObj_St_coord. Unlike the source class, no method object is set
            /// on either object.
            /// </summary>
            public static void init_class_St_coord()
            {
                NoneObj_St_coord = (St_coord)New_nofields().Obj; NoneObj_St_coord.hard_link.Count = -1; NoneObj_St_coord.Is_NONE_object = true;
                // Writes through the NONE St_coord land on the dummy, as they do for the NONE
                // source.
                DummyObj_St_coord = (St_coord)New_nofields().Obj; NoneObj_St_coord.write = DummyObj_St_coord;
            }
            /// <summary>
            /// Returns null rather than a base NONE object.
            /// </summary>
            public override AL4_object NONE_base_obj()
            {
                return null;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_coord.hard_link;
            }
        }
    }
}
