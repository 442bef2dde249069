/*
 * Builds the main IDE window and then acts on the command line it was started with. CONSTRUCT
 * reads the language from the IDE.AL4 config and lays out the controls in columns: a menu and
 * toolbar row, the tab header and editor, a word list with navigation buttons nested in it, and a
 * bottom status row. It then restores saved state and reads its own parameters, where /line, /x
 * and /top give a position, /open opens one file in secondary-window mode, and other arguments are
 * queued as files. M_adjust_turtle_ink recolours the turtle-drawn children and runs once they
 * exist. M_command opens each non-directory path in a parameter list, with an optional /line:
 * jump, and both public methods balance the recursion counter and hard references in finally
 * blocks.
 */
namespace AL4_project
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using System.Windows.Forms;

    using AL4;




    public partial class Methods_C_Ide_al4 : Methods_C_Form
    {
        /// <summary>
        /// Creates and arranges every control of the main window, then applies the command-line
        /// parameters. The recursion check runs before the counter is increased and before the try,
        /// so when it throws nothing is decremented. THIS gets two extra hard references, and every
        /// local Ref_obj is released in the finally, whether the method finishes, returns early or
        /// throws.
        /// </summary>
        public override void  CONSTRUCT()
        {
            // The base form is constructed first, so the column and control calls below act on an
            // initialised form.
            base.CONSTRUCT();
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
            AL4_system.Recursion_counter++;
            // Each local reference starts as a none object or a fresh size record, so the finally
            // can call Ref_dec_hard on all of them even if an early step throws.
            Ref_obj noneobj_C_Config = C_Config.NoneObj_C_Config.hard_link;
            Ref_obj obj_1_size = C_Form.St_sizes_col.New();
            Ref_obj obj_2_size = C_Form.St_sizes_col.New();
            Ref_obj noneobj_C_Ide_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            Ref_obj bold_1_size = C_Form.St_sizes_col.New();
            Ref_obj nav_size = C_Form.St_sizes_col.New();
            Ref_obj bold_3_size = C_Form.St_sizes_col.New();

            Int32 a = 0;
            DynAStr files = new DynAStr();
            Int32 i = 0;
            String par = "";
            Int32 line = 0;
            Int32 x_pos = 0;
            Int32 top = 0;
            Int32 open_index = 0;
            Ref_obj cur_src = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            String open_file = "";
            THIS.hard_link.Count += 2;
            try
            {
                try{

                // Localised strings are looked up in the parent of the start directory: the start
                // directory with a trailing slash, followed by ".." with a trailing slash.
                C_Localize_str.M_Set_directory_lang(C_String_functions.M_Trailing_slash(C_System_functions.M_Start_dir()) + C_String_functions.M_Trailing_slash(".."));
                // Registers the built-in strings as the "EN"/"English" set before any translation
                // is applied.
                C_Localize_str.M_Save_untranslated("EN", "English");
                // The config object returned by M_New_read_config is stored without an added
                // reference; it is only needed to read the language.
                AL4_object.Object_assign_hard_noincref(ref noneobj_C_Config, C_Config.M_New_read_config("IDE.AL4", 0, "State").Obj);
                //  localize
                ((C_Ide_al4)hard_link.Obj.write).F_Current_lang = ((C_Config)noneobj_C_Config.Obj).Do.M_Str("Language");
                if( ! "".Equals(((C_Ide_al4)hard_link.Obj).F_Current_lang)) C_Localize_str.M_Localize(((C_Ide_al4)hard_link.Obj).F_Current_lang,"",true);
                // Sets the config reference back to the none object here, because the language has
                // been read and nothing later uses the config.
                AL4_object.Object_assign_hard(ref noneobj_C_Config,C_Config.NoneObj_C_Config.hard_link.Obj);
                THIS.Do.M_Set_caption(C_Ide_al4.M_text_Ide_al4());
                ((C_Form)hard_link.Obj.write).F_Alias = "MAIN";
                ((C_Form)hard_link.Obj.write).F_Can_stop_long_operation = false;
                AL4_object.Object_assign_hard(ref obj_1_size,C_Form.M_DEFAULT_SIZES().Obj);
                // First column, built from default sizes; the two calls after it set its controls
                // layout and a row height of 23.
                THIS.Do.M_new_column("COL_MENU",3, obj_1_size);
                THIS.Do.M_Set_column_controls_layout(4);
                THIS.Do.M_Set_column_height(23);
                //  ---- menu   #####
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_File_menu, C_Button.M_New_button(THIS.hard_link,"FILE",AL4_system.Localize_str[1 + C_Ide_al4.First_localize_item]).Obj);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Edit_menu, C_Button.M_New_button(THIS.hard_link,"EDIT",AL4_system.Localize_str[2 + C_Ide_al4.First_localize_item]).Obj);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_View_menu, C_Button.M_New_button(THIS.hard_link,"VIEW",AL4_system.Localize_str[3 + C_Ide_al4.First_localize_item]).Obj);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Project_menu, C_Button.M_New_button(THIS.hard_link,"PROJ",AL4_system.Localize_str[4 + C_Ide_al4.First_localize_item]).Obj);
                ((C_Ide_al4)hard_link.Obj).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_Project_menu);
                // Each toolbar button is drawn from a turtle command string. It then gets the
                // normal colour, a disabled ink from system colour 7 and a fill, and is added to
                // F_grayable like the other listed controls.
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_T_Save, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"T_SAVE", "25 DF L50 RR50 RR50 RR50 RR10 RR20 LL30 LL20").Obj);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Save.Obj).Do.M_Set_normal_color(C_Ide_al4.M_normal_turtle());
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Save.Obj.write).F_Ink_disabled = C_Canvas.M_System_color(7);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Save.Obj.write).F_Fill = -16744448;
                ((C_Form)hard_link.Obj.write).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_T_Save);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_T_Save_all, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"T_SAVE_ALL","15 R20 LDF L10 S  40 RR50 RR50 RR50    RR6 RR20 LL37 LL20N(GF LL10 RR10 S 40 RR50 RR10    G B3 LL10 B10 RR37 RR20 RR5)2").Obj);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Save_all.Obj).Do.M_Set_normal_color(C_Ide_al4.M_normal_turtle());
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Save_all.Obj.write).F_Ink_disabled = C_Canvas.M_System_color(7);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Save_all.Obj.write).F_Fill = -16744448;
                ((C_Form)hard_link.Obj.write).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_T_Save_all);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_T_Find_back, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"T_FIND_BK","20 R15L DF LL10 R20 R10 R20 R7 S 3   R20 R10 R20 GLL10 FR3 L10 L3 L5 L3 L10 L3 R10 LL5").Obj);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Find_back.Obj).Do.M_Set_normal_color(C_Ide_al4.M_normal_turtle());
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Find_back.Obj.write).F_Ink_disabled = C_Canvas.M_System_color(7);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Find_back.Obj.write).F_Fill = -16744448;
                ((C_Form)hard_link.Obj.write).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_T_Find_back);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_T_Find_forward, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"T_FIND_FW","35 DF LL10 R20 R10 R20 R10  R20 R8 S2N R20GLL10 FR3 L10 L3 L5 L3 L10 L3 R10 LL5").Obj);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Find_forward.Obj).Do.M_Set_normal_color(C_Ide_al4.M_normal_turtle());
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Find_forward.Obj.write).F_Ink_disabled = C_Canvas.M_System_color(7);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Find_forward.Obj.write).F_Fill = -16744448;
                ((C_Form)hard_link.Obj.write).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_T_Find_forward);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_T_Undo, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"T_UNDO","R15L 50D SL20 L10 L15 L10 L20 L10 F RR12 BR21 LL21 BR10GFR5 LL20 SULL5F GDL15S UBR5 FGDL15 SULL5F GDL15S UBR5 FGDL20S ULL5F GDL13 ULL3").Obj);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Undo.Obj).Do.M_Set_normal_color(C_Ide_al4.M_normal_turtle());
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Undo.Obj.write).F_Ink_disabled = C_Canvas.M_System_color(7);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Undo.Obj.write).F_Fill = -16744448;
                ((C_Form)hard_link.Obj.write).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_T_Undo);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_T_Redo, C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link,"T_REDO","R15L 50BD LS20 R10 R15 R10 R20 R10 F LL12 BL21 RR21 BL10GFLL5 RR20 SURR5 F GRD15 SUBL5 FGDR15 SURR5 FGDR15 SUBL6 FGDR20 SURR5 FGDR13 URR3").Obj);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Redo.Obj).Do.M_Set_normal_color(C_Ide_al4.M_normal_turtle());
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Redo.Obj.write).F_Ink_disabled = C_Canvas.M_System_color(7);
                ((C_Paint_turtle)((C_Ide_al4)hard_link.Obj).F_T_Redo.Obj.write).F_Fill = -16744448;
                ((C_Form)hard_link.Obj.write).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_T_Redo);
                // Paintbox created with an empty option string, between the turtle buttons and the
                // Help menu button.
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_P_Markers, C_Paintbox.M_New_paintbox(THIS.hard_link,"P_MARK","").Obj);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Help_menu, C_Button.M_New_button(THIS.hard_link,"HELP",AL4_system.Localize_str[5 + C_Ide_al4.First_localize_item]).Obj);

                // File dialogs are created once here and kept in fields for later reuse.
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Open, C_Dialog_file.M_New_dialog_open(THIS.hard_link,"OPEN_DLG").Obj);
                ((C_Dialog_file)((C_Ide_al4)hard_link.Obj).F_Open.Obj.write).F_Filter = "Source files|*.al4;*.cs;*.cpp;*.h;*.java;*.pas;*.dpr;*.py|Any files|*.*";
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Open_proj, C_Dialog_file.M_New_dialog_open(THIS.hard_link,"OPEN_PROJ").Obj);
                ((C_Dialog_file)((C_Ide_al4)hard_link.Obj).F_Open_proj.Obj.write).F_Filter = "Project compile commands|*.cmd;*.bat";
                ((C_Dialog_file)((C_Ide_al4)hard_link.Obj).F_Open_proj.Obj.write).F_Title = AL4_system.Localize_str[6 + C_Ide_al4.First_localize_item];
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Save, C_Dialog_file.M_New_dialog_save(THIS.hard_link,"SAVE_DLG").Obj);
                ((C_Dialog_file)((C_Ide_al4)hard_link.Obj).F_Save.Obj.write).F_Filter = ((C_Dialog_file)((C_Ide_al4)hard_link.Obj).F_Open.Obj).F_Filter;
                // ---- /menu
                 
                AL4_object.Object_assign_hard(ref obj_2_size,C_Form.M_DEFAULT_SIZES().Obj);
                // Main column with the first source tab and the editor.
                THIS.Do.M_new_column("COL_MAIN",0, obj_2_size);
                // An empty source, with no path and no name, fills the first tab so the editor has
                // a document from the start. The /open branch below removes it once a real file
                // takes tab 1.
                AL4_object.Object_assign_hard_noincref(ref noneobj_C_Ide_source,C_Ide_source.M_New_ide_source(THIS.hard_link,"","").Obj);
                ((C_Ide_al4)hard_link.Obj).F_Sources.Add(noneobj_C_Ide_source);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Header, C_Paint_tabs.M_New_paint_tabs(THIS.hard_link,"TABS").Obj);
                ((C_Paint_tabs)((C_Ide_al4)hard_link.Obj).F_Header.Obj).Do.M_Insert_tab(0, AL4_system.Localize_str[7 + C_Ide_al4.First_localize_item],noneobj_C_Ide_source);
                // The editor's line height is derived from the form's font size, and its line
                // width is set to 10000. The current line and the cursor are set explicitly before
                // any file is loaded.
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Edit, C_Paint_lines.M_New_paint_lines(THIS.hard_link,"EDITOR","V_F").Obj);
                ((C_Paint_lines)((C_Ide_al4)hard_link.Obj).F_Edit.Obj).Do.M_Set_anchor_bottom(true);
                ((C_Paint_lines)((C_Ide_al4)hard_link.Obj).F_Edit.Obj).Do.M_Set_line_height(THIS.Do.M_size_by_font(((C_Ide_al4)hard_link.Obj).F_Font_size));
                ((C_Paint_lines)((C_Ide_al4)hard_link.Obj).F_Edit.Obj).Do.M_Set_line_width(10000);
                ((C_Paint_lines)((C_Ide_al4)hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line(0);
                ((C_Paint_lines)((C_Ide_al4)hard_link.Obj).F_Edit.Obj).Do.M_Set_cursor(1);

                // This column starts from a fresh size record, not from the defaults, and then
                // gets a width of 120.
                AL4_object.Object_assign_hard(ref bold_1_size,C_Form.St_sizes_col.New().Obj);
                ((C_Form.St_sizes_col)bold_1_size.Obj.write).f_Width = 120;
                THIS.Do.M_new_column("COL_WORDS",2, bold_1_size);
                // Makes COL_WORDS the current column before the listbox is created in it.
                THIS.Do.M_Set_current_column("COL_WORDS");
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Words, C_Listbox.M_New_listbox(THIS.hard_link,"WORDS",false).Obj);
                ((C_Listbox)((C_Ide_al4)hard_link.Obj).F_Words.Obj).Do.M_Set_anchor_bottom(true);
                ((C_Listbox)((C_Ide_al4)hard_link.Obj).F_Words.Obj).Do.M_Set_font_face("Times New Roman");
                ((C_Listbox)((C_Ide_al4)hard_link.Obj).F_Words.Obj).Do.M_Set_font_size(((C_Ide_al4)hard_link.Obj).F_Font_size);
                ((C_Form)hard_link.Obj.write).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_Words);

                AL4_object.Object_assign_hard(ref bold_3_size,C_Form.M_DEFAULT_SIZES().Obj);
                // Bottom row: auto-arrange is switched off, the height is 23, and the column font
                // is Arial 8.
                THIS.Do.M_new_column("COL_BOTTOM",4, bold_3_size);
                THIS.Do.M_Set_column_auto_arrange(false);
                THIS.Do.M_Set_column_height(23);
                THIS.Do.M_Set_column_font("Arial",8,"");
                THIS.Do.M_Set_column_auto_arrange(false);
                // Parameter area without scrollbars, anchored to the bottom.
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Function_param, C_Paintbox.M_New_paintbox(THIS.hard_link,"FUN_PARAM","no_scrollbars").Obj);
                ((C_Paintbox)((C_Ide_al4)hard_link.Obj).F_Function_param.Obj).Do.M_Set_anchor_bottom(true);
                // The "?" label and the empty position label both use font size 8.
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Other_info, C_Label.M_New_label(THIS.hard_link,"?").Obj);
                ((C_Label)((C_Ide_al4)hard_link.Obj).F_Other_info.Obj).Do.M_Set_font_size(8);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Position_info, C_Label.M_New_label(THIS.hard_link,"").Obj);
                ((C_Label)((C_Ide_al4)hard_link.Obj).F_Position_info.Obj).Do.M_Set_font_size(8);

                // COL_NAV is nested inside COL_WORDS through f_Nested_in, so the back, jump and
                // forward buttons are placed within the word-list column.
                AL4_object.Object_assign_hard(ref nav_size, C_Form.St_sizes_col.New().Obj);
                ((C_Form.St_sizes_col)nav_size.Obj.write).f_Nested_in = "COL_WORDS";
                THIS.Do.M_new_column("COL_NAV", 3, nav_size);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_b_back, C_Button.M_New_button(THIS.hard_link,"B_NAV_BACK","<").Obj);
                ((C_Ide_al4)hard_link.Obj).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_b_back);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_b_jump, C_Button.M_New_button(THIS.hard_link,"B_NAV_JUMP","^").Obj);
                ((C_Ide_al4)hard_link.Obj).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_b_jump);
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_b_forw, C_Button.M_New_button(THIS.hard_link,"B_NAV_FORW",">").Obj);
                ((C_Ide_al4)hard_link.Obj).F_grayable.Add(((C_Ide_al4)hard_link.Obj).F_b_forw);

                // Timer with interval 100, created inactive.
                AL4_object.Object_assign_hard_noincref(ref ((C_Ide_al4)hard_link.Obj.write).F_Timer_suggest, C_Timer.M_New_timer(THIS.hard_link,"TIMER_S",100).Obj);
                ((C_Timer)((C_Ide_al4)hard_link.Obj).F_Timer_suggest.Obj).Do.M_Set_active(false);

                // Sets a default window size before restore_state, after all controls exist.
                THIS.Do.M_Set_size(670,600,C_Form.En_size_by.screen);
                AL4_object.Object_assign_hard(ref ((C_Ide_al4)hard_link.Obj.write).F_Root_other_lang, C_Other_languages.New().Obj);
                THIS.Do.M_restore_state();
                // i holds the index of a parameter already used as a switch value, so the loop
                // skips it. -1 matches no index.
                i = -1;
                files.Delete_range(0,int.MaxValue);
                { Int32 _lim = C_System_functions.M_Count_param(); for( a = 1 ; a < _lim ; a = a + 1) {
                    // Counts down the shared activity counter, and when it drops below zero
                    // check_long_operation is called. The same pattern appears in every loop here.
                    if( --AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    if( a == i ) continue;
                    par = C_System_functions.M_Parameter(a);
                    switch(C_String_functions.M_Lower(par))
                    {case "/line":  
                        line = AL4_system.Int(C_System_functions.M_Parameter(a + 1)); 
                        i = a + 1; 
                        break; case "/x":  
                        x_pos = AL4_system.Int(C_System_functions.M_Parameter(a + 1)); 
                        i = a + 1; 
                        break; case "/top":  
                        top = AL4_system.Int(C_System_functions.M_Parameter(a + 1)); 
                        i = a + 1; 
                        break; case "/open":  
                        {bool _save_01 = ((C_Ide_al4)hard_link.Obj).F_dont_show_already_opened;
try{ ((C_Ide_al4)hard_link.Obj.write).F_dont_show_already_opened = true;
                        // M_Open_by_path returns the tab index. That tab's data becomes cur_src,
                        // or the none source if the data is not an C_Ide_source.
                        open_index = THIS.Do.M_Open_by_path(C_System_functions.M_Parameter(a + 1),"",true); 
                        i = a + 1; 
                        AL4_object.Object_assign_hard(ref cur_src, AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)hard_link.Obj).F_Header.Obj).F_Data_.get_obj(open_index),C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
                        ((C_Ide_al4)hard_link.Obj.write).F_state_suffix = "\\Secondary.Window";
                        // Current tab 1 means the file opened next to the empty start tab. Tab 0
                        // is selected and its source is removed from F_Sources before the tab is
                        // deleted. M_ensure_tab_selected then settles the selection on the
                        // remaining tabs.
                        if(((C_Paint_tabs)((C_Ide_al4)hard_link.Obj).F_Header.Obj).F_Current == 1) {
                            THIS.Do.M_select_tab(0,false);
                            ((C_Ide_al4)hard_link.Obj).F_Sources.Remove(AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)hard_link.Obj).F_Header.Obj).F_Data_.get_obj(0),C_Ide_source.NoneObj_C_Ide_source.hard_link));
                            ((C_Paint_tabs)((C_Ide_al4)hard_link.Obj).F_Header.Obj).Do.M_Delete_tab(0);
                            THIS.Do.M_ensure_tab_selected();
                        };
                        }finally{((C_Ide_al4)hard_link.Obj.write).F_dont_show_already_opened= _save_01;}} break; default:  
                          files.Add(C_System_functions.M_Parameter(a));
                          break;
                    }}}

                // After /open, state is restored again with the suffix set. Then the /line, /x and
                // /top values, each 0 if not given, are applied to the opened source and to the
                // editor's top line.
                if( ! "".Equals(((C_Ide_al4)hard_link.Obj).F_state_suffix) ) {
                    THIS.Do.M_restore_state();
                    ((C_Ide_source)cur_src.Obj.write).F_Y_pos = line;
                    ((C_Ide_source)cur_src.Obj.write).F_X_pos = x_pos;
                    ((C_Paint_lines)((C_Ide_al4)hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(top);
                }
                else {
                  // Without /open, the files kept by the saved state are reopened first, and then
                  // each file named on the command line is opened with F_dont_show_already_opened
                  // held true.
                  THIS.Do.M_reopen_files();
                  {bool _save_02 = ((C_Ide_al4)hard_link.Obj).F_dont_show_already_opened;
try{ ((C_Ide_al4)hard_link.Obj.write).F_dont_show_already_opened = true;
                  { Int32 _lim = files.Count; for( Int32 _a = 0 ; _a < _lim ; _a = _a + 1) {
                    open_file = files.get_str(_a);
                    if( --AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    THIS.Do.M_Open_by_path(open_file,"",true);
                  }}
                  }finally{((C_Ide_al4)hard_link.Obj.write).F_dont_show_already_opened= _save_02;}}}

                // Turtle ink is adjusted only after every turtle button exists.
                THIS.Do.M_adjust_turtle_ink();
                ((C_Ide_al4)hard_link.Obj.write).F_constructed = true;
                // The indexed-class count is checked right after M_Provide_indexed_classes; with
                // one entry or none, the localised message is shown.
                THIS.Do.M_Provide_indexed_classes(C_Ide_source.NoneObj_C_Ide_source.hard_link);
                if( ((C_Ide_al4)hard_link.Obj).F_Indexed_classes.Count <= 1 ) THIS.Do.M_message(AL4_system.Localize_str[8 + C_Ide_al4.First_localize_item]);
                }catch(System.OutOfMemoryException _e)
                {    
                    // Out of memory and too-deep recursion are both reported. They are rethrown
                    // only when another counted call is still on the stack; at top level the
                    // counter is 1, so CONSTRUCT just returns and the finally still runs.
                    AL4_system.Any_exception(_e);
                    if( AL4_system.Recursion_counter > 1) throw;
                    return;}
                catch(AL4.TooDeepRecursionException _e)
                {    
                    AL4_system.Any_exception(_e);
                    if( AL4_system.Recursion_counter > 1) throw;
                    return;}

            } finally {
            THIS.hard_link.Ref_dec_hard(); AL4_system.Recursion_counter--;
            noneobj_C_Config.Ref_dec_hard(); obj_1_size.Ref_dec_hard(); obj_2_size.Ref_dec_hard(); noneobj_C_Ide_source.Ref_dec_hard(); bold_1_size.Ref_dec_hard(); nav_size.Ref_dec_hard(); bold_3_size.Ref_dec_hard();
                files.Clear(); cur_src.Ref_dec_hard();}
        }

        /// <summary>
        /// Sets the ink of each child that is a C_Paint_turtle, based on whether system colour 4 is
        /// dark, and repaints it. Children of other types give the none object from As_obj and are
        /// skipped.
        /// </summary>
        public virtual  void  M_adjust_turtle_ink()
        {
            Ref_obj child = C_Control.NoneObj_C_Control.hard_link;

            try {
            { Int32 _lim=((C_Ide_al4)hard_link.Obj).F_Child.Count; for( Int32 _a = 0 ; _a < _lim ; _a = _a + 1) {
                // child holds a hard reference to each control in turn, and the finally releases
                // the last one.
                AL4_object.Object_assign_hard(ref child, ((C_Ide_al4)hard_link.Obj).F_Child.get_obj(_a).Obj);
                if( --AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                if( ! AL4_system.Is_none(AL4_system.As_obj(child,C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)) ) {
                    // The dark check is made again for each turtle child. A dark system colour 4
                    // selects the first ink value and a light one selects the second.
                    if( C_Paintbox.M_Is_dark(C_Canvas.M_System_color(4)) ) { 
                        ((C_Paint_turtle)AL4_system.As_obj(child,C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj.write).F_Ink = -16711681;
                    }
                    else { 
                        ((C_Paint_turtle)AL4_system.As_obj(child,C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj.write).F_Ink = -16776961;
                    }
                    ((C_Paint_turtle)AL4_system.As_obj(child,C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj).Do.M_Invalidate_all();
                }
            }}

            } finally {
            child.Ref_dec_hard();}
        }

        /// <summary>
        /// Handles a list of parameters with /s or /silent, /line:N and paths. The options are read
        /// from left to right: /silent only affects paths after it, and a /line: value is used by
        /// the next path opened.
        /// </summary>
        public override  void  M_command()
        {   
if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException(); AL4_system.Recursion_counter++;
            Int32 i = 0;
            String par = "";
            Boolean silent = false;
            String line_char = "";
            String path = "";
            Int32 tab_id = 0;
            Ref_obj cur_src = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            // Same reference and recursion bookkeeping as CONSTRUCT. Only the recursion exception
            // is caught here.
            THIS.hard_link.Count += 2; try {
            { Int32 _lim=C_System_functions.M_Count_param(); for( i = 1 ; i < _lim ; i = i + 1) {
                if( --AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                par = C_System_functions.M_Parameter(i);
                // The silent switch is compared in lower case, so "/S" and "/Silent" are accepted.
                if(AL4_system.ArrayContains(new String[2]{"/s","/silent"},C_String_functions.M_Lower(par))) {
                    silent = true;
                }
                else if(C_String_functions.M_Starting(par, "/line:")) {
                    // Keeps the text after "/line:" as a string, so that it can be converted when
                    // a file is opened.
                    line_char = AL4_system.Substring(par,"/line:".Length,par.Length - 1);
                }
                else {
                    path = par;
                    // Paths that are existing directories are skipped and leave any pending /line:
                    // value in place.
                    if( ! C_File_path.M_Directory_exists(path) ) { 
                        tab_id = THIS.Do.M_Open_by_path(path,"",silent);
                        if( ! "".Equals(line_char) ) {
                          // The opened tab's source gets Y_pos, Y_start and Y_end set to the line,
                          // X_pos and X_start set to 0 and X_end set to -1. The caret is then
                          // moved into view and the editor is repainted.
                          AL4_object.Object_assign_hard(ref cur_src, AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)hard_link.Obj).F_Header.Obj).F_Data_.get_obj(tab_id),C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
                          ((C_Ide_source)cur_src.Obj.write).F_Y_pos = AL4_system.Int(line_char);
                          ((C_Ide_source)cur_src.Obj.write).F_Y_start = ((C_Ide_source)cur_src.Obj).F_Y_pos;
                          ((C_Ide_source)cur_src.Obj.write).F_Y_end = ((C_Ide_source)cur_src.Obj).F_Y_pos;
                          ((C_Ide_source)cur_src.Obj.write).F_X_pos = 0;
                          ((C_Ide_source)cur_src.Obj.write).F_X_start = 0;
                          ((C_Ide_source)cur_src.Obj.write).F_X_end = -1;
                          THIS.Do.M_Move_caret_to_view();
                          ((C_Paint_lines)((C_Ide_al4)hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                          // Clearing the value confines the line jump to this one file, so a later
                          // path opens at its default position.
                          line_char = "";
                        }
                    }
                }
            }}

            } catch(AL4.TooDeepRecursionException _e)
                {    
                    // The error is reported. It is rethrown only when the call is nested;
                    // otherwise the method returns, with the finally releasing cur_src and the
                    // counters.
                    AL4_system.Any_exception(_e);
                    if( AL4_system.Recursion_counter > 1) throw;
                    return;} finally {THIS.hard_link.Ref_dec_hard(); AL4_system.Recursion_counter--;
              cur_src.Ref_dec_hard();}
        }

    }
}
