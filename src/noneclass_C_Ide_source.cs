/*
 * Gives an IDE source variant in which every override does nothing and returns a neutral value: an
 * empty string, false, 0, or the shared none object of C_Undo_stack or C_Suggester. No member
 * reads or changes state, so any member can be called on it with no effect.
 */
namespace AL4_project
{
    public class Noneclass_C_Ide_source : Methods_C_Ide_source
    {
        /// <summary>
        /// Only forwards the object to the base constructor; this class adds no fields.
        /// </summary>
        public Noneclass_C_Ide_source(C_Ide_source obj_this) : base(obj_this)
        {
        }

        /// <summary>
        /// Leaves any state held by the base untouched.
        /// </summary>
        public override void Erase()
        {
        }

        /// <summary>
        /// The given path is ignored, so M_Path keeps returning an empty string.
        /// </summary>
        public override void M_Set_file_path(string X_N)
        {
        }

        public override string M_Path()
        {
            return "";
        }

        /// <summary>
        /// Neither saves nor reloads, whatever X_Save is.
        /// </summary>
        public override void M_Reload(bool X_Save)
        {
        }

        /// <summary>
        /// Always false, so this source never counts as edited; M_Is_changed agrees.
        /// </summary>
        public override bool M_Changed_actually()
        {
            return false;
        }

        /// <summary>
        /// Ignores X_Lang; no translation takes place.
        /// </summary>
        public override void M_translate_from_lang(string X_Lang)
        {
        }

        /// <summary>
        /// This and the keyword checks that follow answer false for every word, so no word is ever
        /// classed as a keyword, modifier, system type or constant.
        /// </summary>
        public override bool M_is_class_level_keyword(string X_K)
        {
            return false;
        }

        public override bool M_is_enum_keyw(string X_K)
        {
            return false;
        }

        public override bool M_is_record_keyw(string X_K)
        {
            return false;
        }

        public override bool M_is_object_keyw(string X_K)
        {
            return false;
        }

        public override bool M_is_structure_keyw(string X_K)
        {
            return false;
        }

        public override bool M_is_table_keyw(string X_K)
        {
            return false;
        }

        public override bool M_is_const_keyw(string X_K)
        {
            return false;
        }

        public override bool M_is_class_keyword(string X_K)
        {
            return false;
        }

        public override bool M_is_block_statement_keyw(string X_K)
        {
            return false;
        }

        /// <summary>
        /// X_Line is ignored as well; the answer never depends on position.
        /// </summary>
        public override bool M_is_case_for(string X_K, int X_Line)
        {
            return false;
        }

        public override bool M_is_for(string X_K)
        {
            return false;
        }

        public override bool M_is_else(string X_K)
        {
            return false;
        }

        public override bool M_is_push(string X_K)
        {
            return false;
        }

        public override bool M_is_end(string X_K)
        {
            return false;
        }

        public override bool M_is_continue_break(string X_K)
        {
            return false;
        }

        public override bool M_is_keyword(string X_S)
        {
            return false;
        }

        public override bool M_is_function_method_keyw(string X_S)
        {
            return false;
        }

        public override bool M_is_modifier(string X_S)
        {
            return false;
        }

        public override bool M_is_important(string X_S)
        {
            return false;
        }

        public override bool M_is_system_type(string X_S)
        {
            return false;
        }

        public override bool M_is_system_const(string X_S)
        {
            return false;
        }

        /// <summary>
        /// The selection members keep a consistent empty state: none of them change anything,
        /// M_Selection returns an empty string and M_Has_selection returns false.
        /// </summary>
        public override void M_Continue_or_start_selection()
        {
        }

        public override void M_Make_selection()
        {
        }

        public override void M_Cancel_selection()
        {
        }

        public override void M_do_make_selection()
        {
        }

        public override void M_Reset_selection()
        {
        }

        public override string M_Selection()
        {
            return "";
        }

        public override bool M_Has_selection()
        {
            return false;
        }

        public override void M_Set_highlighted_word(string X_Word)
        {
        }

        /// <summary>
        /// Long-comment tracking stores nothing; M_do_provide_long_comments reports 0 and no line
        /// counts as inside a long comment.
        /// </summary>
        public override void M_set_long_comment(int X_At, bool X_Is)
        {
        }

        public override void M_provide_long_comments(int X_To_line)
        {
        }

        public override int M_do_provide_long_comments(int X_To_line)
        {
            return 0;
        }

        public override bool M_Is_line_in_long_comments(int X_Line)
        {
            return false;
        }

        public override void M_Reset_long_comments(int X_Start)
        {
        }

        /// <summary>
        /// Returns false for every line, and M_Reset_zebra has nothing to reset.
        /// </summary>
        public override bool M_Provide_zebra(int X_Line)
        {
            return false;
        }

        public override void M_Reset_zebra(int X_Start)
        {
        }

        public override bool M_is_continue(int X_Line)
        {
            return false;
        }

        /// <summary>
        /// No markup is produced, so M_Remove_markups has nothing to remove.
        /// </summary>
        public override string M_provide_line_markup()
        {
            return "";
        }

        public override void M_Remove_markups(int X_Line)
        {
        }

        /// <summary>
        /// No condition on any line is reported as big.
        /// </summary>
        public override bool M_Condition_is_big(int X_L)
        {
            return false;
        }

        public override void M_Provide_open_close_brackets()
        {
        }

        /// <summary>
        /// Bracket matching does nothing, whether or not tabs would be replaced.
        /// </summary>
        public override void M_Find_close_bracket(string X_Open, bool X_Replace_tabs)
        {
        }

        public override void M_Find_open_bracket(string X_Close, bool X_Replace_tabs)
        {
        }

        /// <summary>
        /// Both end checks report false for any start line.
        /// </summary>
        public override bool M_has_end_of_decl(int X_Start)
        {
            return false;
        }

        public override bool M_block_has_end(int X_Start)
        {
            return false;
        }

        /// <summary>
        /// The painting members draw nothing, and those that return a double report 0.
        /// </summary>
        public override void M_Before_paint_page()
        {
        }

        /// <summary>
        /// Returns 0 for any line and ignores both reference objects.
        /// </summary>
        public override double M_Paint_line(AL4.Ref_obj X_C, int X_Line, AL4.Ref_obj X_Location)
        {
            return 0;
        }

        public override void M_do_poly_line(AL4.ArrayObjHard X_P)
        {
        }

        public override double M_paint_portion(string X_Portion, int X_F, double X_X)
        {
            return 0;
        }

        public override void M_draw_error_background(double X_Y, double X_X, AL4.Ref_obj X_Size)
        {
        }

        public override double M_draw_special(string X_Portion, double X_X)
        {
            return 0;
        }

        /// <summary>
        /// Ignores both the mask and the light value.
        /// </summary>
        public override void M_fill_background(int X_Mask, int X_Light)
        {
        }

        /// <summary>
        /// The line searches and level calculations from here down return 0 whatever their
        /// arguments.
        /// </summary>
        public override int M_find_connecting_line(int X_E)
        {
            return 0;
        }

        public override int M_find_FOR_above(string X_Id)
        {
            return 0;
        }

        public override int M_lang_Nesting_level(AL4.Ref_obj X_Lang, int X_St)
        {
            return 0;
        }

        public override int M_calculate_block_level(int X_St, bool X_Coloring)
        {
            return 0;
        }

        public override int M_fresh_calculate_block_level(int X_St, bool X_Coloring)
        {
            return 0;
        }

        public override int M_Block_end(int X_St)
        {
            return 0;
        }

        public override int M_Declaration_end(int X_Decl)
        {
            return 0;
        }

        public override int M_color_by_level(int X_Level)
        {
            return 0;
        }

        /// <summary>
        /// Returns the hard link of the shared none undo stack rather than creating a stack for
        /// this source.
        /// </summary>
        public override AL4.Ref_obj M_Undo()
        {
            return C_Undo_stack.NoneObj_C_Undo_stack.hard_link;
        }

        /// <summary>
        /// Always false, matching M_Changed_actually.
        /// </summary>
        public override bool M_Is_changed()
        {
            return false;
        }

        /// <summary>
        /// Reports failure for any path and tab width; no file is written.
        /// </summary>
        public override bool M_Save_file(string X_Save_path, int X_Tab)
        {
            return false;
        }

        /// <summary>
        /// The bookmark members keep nothing: indexes come back as 0 and no line is bookmarked.
        /// </summary>
        public override void M_Bookmark_line(int X_Index)
        {
        }

        public override void M_Remove_bookmark()
        {
        }

        public override void M_Fix_bookmark(int X_At, int X_How_many)
        {
        }

        public override int M_Index_of_bookmark(int X_Line)
        {
            return 0;
        }

        public override bool M_Is_line_bookmarked(int X_Line)
        {
            return false;
        }

        public override void M_Sort_bookmarks()
        {
        }

        /// <summary>
        /// Treats every pair as equal, and M_data_swap moves nothing, so a sort leaves the order as
        /// it is.
        /// </summary>
        public override int M_data_compare(int X_E1, int X_E2)
        {
            return 0;
        }

        public override void M_data_swap(int X_E1, int X_E2)
        {
        }

        /// <summary>
        /// Like M_Undo, hands out the shared none suggester's link.
        /// </summary>
        public override AL4.Ref_obj M_Suggesting()
        {
            return C_Suggester.NoneObj_C_Suggester.hard_link;
        }

        public override void M_Suggest()
        {
        }

        /// <summary>
        /// Declaration and header lookups give an empty string for any name or line.
        /// </summary>
        public override string M_Get_function_declaration(string X_Name)
        {
            return "";
        }

        public override string M_Get_function_header(int X_Line)
        {
            return "";
        }

        /// <summary>
        /// The suggestion actions accept and insert nothing.
        /// </summary>
        public override void M_Another_word()
        {
        }

        public override void M_insert_as_selection(string X_Ins)
        {
        }

        public override void M_Accept_suggestion(string X_Word)
        {
        }

        public override void M_Line_changed(int X_Y)
        {
        }

        /// <summary>
        /// M_Get_class_name, M_Base_class and M_Class_name all return an empty string.
        /// </summary>
        public override string M_Get_class_name()
        {
            return "";
        }

        /// <summary>
        /// Adds nothing to the given list, and M_List_decl does the same.
        /// </summary>
        public override void M_List_import(AL4.ArrayStr X_List)
        {
        }

        public override void M_List_decl(string X_Start, AL4.ArrayStr X_List)
        {
        }

        public override int M_Source_end()
        {
            return 0;
        }

        /// <summary>
        /// Returns 0 regardless of the name, the function flag and the time limit.
        /// </summary>
        public override int M_Find_declaration(string X_Name, bool X_Fun, int X_Max_time)
        {
            return 0;
        }

        public override int M_Find_enumeration(string X_Name)
        {
            return 0;
        }

        public override void M_Find_possible_ctrl_r_param()
        {
        }

        public override string M_Base_class()
        {
            return "";
        }

        /// <summary>
        /// Unlike Methods_C_Indexed_classes, which reports its stored current class, this returns
        /// an empty string.
        /// </summary>
        public override string M_Class_name()
        {
            return "";
        }
    }
}
