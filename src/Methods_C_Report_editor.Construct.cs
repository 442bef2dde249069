/*
 * Builds the report editor form by creating its controls in sequence, split by three M_new_column
 * calls named COL_MENU, COL_REPORT and COL_PREVIEW. The first group holds menu buttons, 18 by 18
 * paint-turtle tool buttons and a selector combo. The second holds labelled property fields: name,
 * borders, value, position and size, margins, wrapping, scaling, alignment, font and colours. The
 * third holds a single paintbox. CONSTRUCT runs the base construction, checks and counts nesting
 * through the shared AL4_system.Recursion_counter, and creates everything between
 * M_before_CONSTRUCT and M_after_CONSTRUCT; each control is stored in a field of the form reached
 * through THIS.hard_link, and many are also listed in F_grayable, with the margin fields also in
 * F_can_hide. Three column size holders live for the length of the call and are released in
 * finally, which also restores the counter.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Media;
using AL4;
using System.Drawing.Drawing2D;

namespace AL4_project
{
    public partial class Methods_C_Report_editor : Methods_C_Form
    {
        /// <summary>
        /// This method increments the shared AL4_system.Recursion_counter only after its depth
        /// check and undoes that increment in finally, so once the try is entered the counter
        /// leaves at the value it entered with. The catch blocks use that counter to decide whether
        /// a caught failure is passed on or ends construction quietly.
        /// </summary>
        public override void CONSTRUCT()
        { // #1281

            // The base construction runs before the depth check, so it has already happened even
            // when the check below throws.
            base.CONSTRUCT();

            // The check reads the counter before this call's increment. With Max_recursion_deep at
            // 5, a call entering at 5 passes and raises the counter to 6, and only a call entering
            // at 6 throws.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                // Thrown before the increment and outside the try, so neither the catch blocks nor
                // finally run for it; the counter is unchanged and no size holder exists yet, so
                // nothing needs releasing.
                throw new AL4.TooDeepRecursionException();
            }

            // The catch blocks read this raised value to tell a top-level call, where it is 1,
            // from a nested one.
            AL4.AL4_system.Recursion_counter++;
            
            // The three size holders are created before the try so that finally can call
            // Ref_dec_hard on all three from whatever point construction reaches. Inside the try,
            // sizes_col1 and sizes_col3 are reassigned to M_DEFAULT_SIZES results and sizes_col2
            // to a fresh St_sizes_col.
            AL4.Ref_obj sizes_col1 = C_Form.St_sizes_col.New();
            AL4.Ref_obj sizes_col2 = C_Form.St_sizes_col.New();
            AL4.Ref_obj sizes_col3 = C_Form.St_sizes_col.New();
            
            // Only OutOfMemoryException and TooDeepRecursionException are caught below; any other
            // exception leaves the method after finally has run.
            try
            { // #1281

            // Hook called before any control of this form is created; its partner
            // M_after_CONSTRUCT is reached only if every step below succeeds.
            THIS.Do.M_before_CONSTRUCT();

            // sizes_col1 is reassigned to the default sizes through Object_assign_hard, and
            // whatever this variable holds at the end is what finally releases.
            AL4.AL4_object.Object_assign_hard(ref sizes_col1, C_Form.M_DEFAULT_SIZES().Obj);
            // Opens the first column with the value 3 and the default sizes; in code order, the
            // controls created next, up to the following M_new_column call, come after it.
            THIS.Do.M_new_column("COL_MENU", 3, sizes_col1);
                
            // Captions are read from Localize_str at consecutive offsets from
            // C_Report_editor.First_localize_item: the menu buttons use 0, 1 and 2, and the report
            // column continues from 3 to 45, so inserting a localized string before the end shifts
            // every later caption. Factory results such as M_New_button, M_New_edit,
            // M_New_checkbox, M_New_combo and M_New_paint_turtle_button are stored with
            // Object_assign_hard_noincref, while the bare New() objects further down use
            // Object_assign_hard.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Menu_report          , C_Button.M_New_button(THIS.hard_link, "MENU_REPORT"               , AL4.AL4_system.Localize_str[C_Report_editor.First_localize_item]).Obj); 
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Menu_view            , C_Button.M_New_button(THIS.hard_link, "MENU_VIEW"                 , AL4.AL4_system.Localize_str[1   + C_Report_editor.First_localize_item]).Obj); 
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Menu_edit            , C_Button.M_New_button(THIS.hard_link, "MENU_EDIT"                 , AL4.AL4_system.Localize_str[2   + C_Report_editor.First_localize_item]).Obj); 
            // Tool buttons get a turtle command string from M_New_paint_turtle_button and are then
            // each set to 18 by 18. Select_area is not added to F_grayable, unlike the four tool
            // buttons after it.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Select_area          , C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "SELECT_AREA"       , "20L (D7U9)4 RR (D7U9)4 RR (D7U9)4 RR (D7U9)4").Obj);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Select_area.Obj).Do.M_Set_width(18);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Select_area.Obj).Do.M_Set_height(18);
            // Added to F_grayable right after creation, as are most property controls below. The
            // menu buttons, Select_area, Selector, the name and border fields and the preview
            // paintbox are left out of that list.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Add_to_select        , C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "ADD_TO_SELECT" , "20SL DF (45RR)4 UN G10L (D6U7)4 RR  (D6U7)4RR  (D6U7)4  RR  (D6U7)4").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Add_to_select);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Add_to_select.Obj).Do.M_Set_width(18);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Add_to_select.Obj).Do.M_Set_height(18);
            // Up and down moves are built the same way; the down command string is the up string
            // with "100B " in front of it.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Up_move               , C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "MOVE_UP"           , "20L30 DFR30 BL15 LL30 RR30 RR30 LL15 BL30").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Up_move);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Up_move.Obj).Do.M_Set_width(18);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Up_move.Obj).Do.M_Set_height(18);
            // Grayable and sized 18 by 18 like the up move; only the command string differs.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Down_move            , C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "MOVE_DOWN"         , "100B 20L30 DFR30 BL15 LL30 RR30 RR30 LL15 BL30").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Down_move);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Down_move.Obj).Do.M_Set_width(18);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Down_move.Obj).Do.M_Set_height(18);
            // The last tool button; like the other three after Select_area, it goes into
            // F_grayable before it is sized.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Duplicate            , C_Paint_turtle.M_New_paint_turtle_button(THIS.hard_link, "DUPLICATE"        , "20SLD(40RR)4 UG20LDF(40RR)4").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Duplicate);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Duplicate.Obj).Do.M_Set_width(18);
                ((C_Paint_turtle)((C_Report_editor)THIS.hard_link.Obj).F_Duplicate.Obj).Do.M_Set_height(18);
            // Created with an empty item string and kept out of F_grayable; it is the last control
            // before the report column opens.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Selector          , C_Combo.M_New_combo(THIS.hard_link, "SELECTOR", "").Obj);
            
            // Unlike the other two columns, this one gets a fresh St_sizes_col instead of the
            // defaults. f_Label is set to 90 before the column is created so the column is opened
            // with it; the other size fields keep whatever St_sizes_col.New gives them.
            AL4.AL4_object.Object_assign_hard(ref sizes_col2, C_Form.St_sizes_col.New().Obj);
            ((C_Form.St_sizes_col)sizes_col2.Obj.write).f_Label = 90;
            // Opens the report column with the value 1; the property controls from here up to
            // COL_PREVIEW come after it in code order.
            THIS.Do.M_new_column("COL_REPORT", 1, sizes_col2);
                // Called right after the column is opened, with 9 as the second argument and empty
                // strings for the first and third.
                THIS.Do.M_Set_column_font("", 9, "");
            // Every caption label follows the same sequence: create it with C_Label.New, store it
            // with Object_assign_hard, point its F_Form_ back at the form with Object_assign_weak,
            // set F_Alias, then call its CONSTRUCT, and set its text only after that. F_Form_ and
            // F_Alias are assigned before CONSTRUCT so both already hold their values while the
            // label constructs itself. The form holds each label by a hard reference, and the
            // label holds the form by a weak one.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_name_band_cell_label, C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_name_band_cell_label.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_name_band_cell_label.Obj.write).F_Alias = "name";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_name_band_cell_label.Obj).Do.CONSTRUCT();	
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_name_band_cell_label.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[3 + C_Report_editor.First_localize_item]);
                ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_name_band_cell_label.Obj).Do.M_Set_font_style("B");
            // Name edit, named "Name" and set to bold like its caption; neither this edit nor its
            // label is put in F_grayable.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_name            , C_Edit.M_New_edit(THIS.hard_link, "Name").Obj);     
                ((C_Edit)((C_Report_editor)THIS.hard_link.Obj).F_Edit_name.Obj).Do.M_Set_font_style("B");
            // Borders caption; like the name pair, this label, the ex_borders label and both
            // border edits stay out of F_grayable.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_borders_label        , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_borders_label.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_borders_label.Obj.write).F_Alias = "borders";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_borders_label.Obj).Do.CONSTRUCT();	
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_borders_label.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[4 + C_Report_editor.First_localize_item]);
            // Edit named "Border", created with no extra setup.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_borders         , C_Edit.M_New_edit(THIS.hard_link, "Border").Obj);
            // Caption for the external borders edit; its text uses offset 5.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_ex_borders_label     , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_ex_borders_label.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_ex_borders_label.Obj.write).F_Alias = "ex_borders";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_ex_borders_label.Obj).Do.CONSTRUCT();	
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_ex_borders_label.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[5 + C_Report_editor.First_localize_item]);
            // Edit named "Border_ex", also kept out of F_grayable.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_external_borders, C_Edit.M_New_edit(THIS.hard_link, "Border_ex").Obj);
            // Six checkboxes follow, for left, right, top, bottom, diagonal and ZDiagonal borders,
            // with captions at offsets 6 to 11; each is added to F_grayable right after it is
            // created.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Left_border          , C_Checkbox.M_New_checkbox(THIS.hard_link, "LEFT_BORDER"       , AL4.AL4_system.Localize_str[6  + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Left_border);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Right_border         , C_Checkbox.M_New_checkbox(THIS.hard_link, "RIGHT_BORDER"      , AL4.AL4_system.Localize_str[7  + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Right_border);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Top_border           , C_Checkbox.M_New_checkbox(THIS.hard_link, "TOP_BORDER"        , AL4.AL4_system.Localize_str[8 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Top_border);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Bottom_border        , C_Checkbox.M_New_checkbox(THIS.hard_link, "BOTTOM_BORDER"     , AL4.AL4_system.Localize_str[9 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Bottom_border);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Diagonal_border      , C_Checkbox.M_New_checkbox(THIS.hard_link, "DIAGONAL_BORDER"   , AL4.AL4_system.Localize_str[10 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Diagonal_border);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_ZDiagonal_border     , C_Checkbox.M_New_checkbox(THIS.hard_link, "ZDIAGONAL_BORDER"  , AL4.AL4_system.Localize_str[11 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_ZDiagonal_border);
            // From this label on, caption labels go into F_grayable after their CONSTRUCT and
            // before M_Set_text, unlike the name, borders and ex_borders labels above.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_value_cell     , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_value_cell.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_value_cell.Obj.write).F_Alias = "value_cell";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_value_cell.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_value_cell);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_value_cell.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[12 + C_Report_editor.First_localize_item]);
                ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_value_cell.Obj).Do.M_Set_font_style("B");
            // The value edit is bold, matching its bold caption label, and is grayable.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_value_cell, C_Edit.M_New_edit(THIS.hard_link, "VALUE_CELL").Obj);     
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Edit_value_cell);
                ((C_Edit)((C_Report_editor)THIS.hard_link.Obj).F_Edit_value_cell.Obj).Do.M_Set_font_style("B");
            // Caption at offset 13; this checkbox has no label of its own because the checkbox
            // carries its own text.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Show_pages_count, C_Checkbox.M_New_checkbox(THIS.hard_link, "Show_pages_count", AL4.AL4_system.Localize_str[13 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Show_pages_count);
            // Each position and size caption uses the same string as its alias that the matching
            // edit uses as its name: Bounds.Loc.X, Bounds.Loc.Y, Bounds.Width and Bounds.Height.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_X_pos_cell     , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_X_pos_cell.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_X_pos_cell.Obj.write).F_Alias = "Bounds.Loc.X";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_X_pos_cell.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_X_pos_cell);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_X_pos_cell.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[14 + C_Report_editor.First_localize_item]);
            // Edit for the X position, grayable, with its caption at offset 14.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_X_pos_cell      , C_Edit.M_New_edit(THIS.hard_link, "Bounds.Loc.X").Obj);    
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Edit_X_pos_cell);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_Y_pos_cell     , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_Y_pos_cell.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_Y_pos_cell.Obj.write).F_Alias = "Bounds.Loc.Y";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_Y_pos_cell.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_Y_pos_cell);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_Y_pos_cell.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[15 + C_Report_editor.First_localize_item]);
            // Edit for the Y position, grayable, with its caption at offset 15.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_Y_pos_cell      , C_Edit.M_New_edit(THIS.hard_link, "Bounds.Loc.Y").Obj);    
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Edit_Y_pos_cell);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_width_cell     , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_width_cell.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_width_cell.Obj.write).F_Alias = "Bounds.Width";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_width_cell.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_width_cell);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_width_cell.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[16 + C_Report_editor.First_localize_item]);
            // Width edit; its caption uses offset 16.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_width_cell      , C_Edit.M_New_edit(THIS.hard_link, "Bounds.Width").Obj);    
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Edit_width_cell);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_height_cell    , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_height_cell.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_height_cell.Obj.write).F_Alias = "Bounds.Height";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_height_cell.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_height_cell);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_height_cell.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[17 + C_Report_editor.First_localize_item]);
            // Height edit; its caption uses offset 17.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Edit_height_cell     , C_Edit.M_New_edit(THIS.hard_link, "Bounds.Height").Obj);   
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Edit_height_cell);
            // The custom margins checkbox is grayable but not in F_can_hide. The four margin
            // labels and four margin edits after it are added to both lists, which puts eight
            // entries in F_can_hide.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Custom_margins      , C_Checkbox.M_New_checkbox(THIS.hard_link, "CUSTOM_MARGINS", AL4.AL4_system.Localize_str[18 + C_Report_editor.First_localize_item]).Obj); 
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Custom_margins);
            // Margin labels go into F_grayable before their text is set and into F_can_hide after
            // it.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_margin_left    , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_left.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_left.Obj.write).F_Alias = "margins.Left";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_left.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_left);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_left.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[19 + C_Report_editor.First_localize_item]);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_left);
            // Each margin edit goes into F_grayable and then into F_can_hide right after it is
            // created.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Margin_left          , C_Edit.M_New_edit(THIS.hard_link, "Margins.Left").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_left);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_left);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_margin_right   , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_right.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_right.Obj.write).F_Alias = "margins.Right";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_right.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_right);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_right.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[20 + C_Report_editor.First_localize_item]);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_right);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Margin_right         , C_Edit.M_New_edit(THIS.hard_link, "Margins.Right").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_right);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_right);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_margin_top     , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_top.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_top.Obj.write).F_Alias = "margins.Top";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_top.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_top);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_top.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[21 + C_Report_editor.First_localize_item]);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_top);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Margin_top           , C_Edit.M_New_edit(THIS.hard_link, "Margins.Top").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_top);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_top);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_margin_bottom  , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_bottom.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_bottom.Obj.write).F_Alias = "margins.Bottom";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_bottom.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_bottom);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_margin_bottom.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[22 + C_Report_editor.First_localize_item]);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_margin_bottom);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Margin_bottom        , C_Edit.M_New_edit(THIS.hard_link, "Margins.Bottom").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_bottom);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_can_hide.Add(((C_Report_editor)THIS.hard_link.Obj).F_Margin_bottom);
            // Caption for the wrapping combo, at offset 23, registered as grayable.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_wrap           , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_wrap.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_wrap.Obj.write).F_Alias = "wrap";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_wrap.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_wrap);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_wrap.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[23 + C_Report_editor.First_localize_item]);
            // The item string joins three localized entries, at offsets 24, 25 and 26, with
            // "\r\n". A new wrapping option needs its own Localize_str entry and one more
            // separator, and it shifts the offsets of every caption after it.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Wrapping_text        , C_Combo.M_New_combo(THIS.hard_link, "Wrap", AL4.AL4_system.Localize_str[24 + C_Report_editor.First_localize_item] + "\r\n" + AL4.AL4_system.Localize_str[25 + C_Report_editor.First_localize_item] + "\r\n" + AL4.AL4_system.Localize_str[26 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Wrapping_text);
            // Scale_down and Scale_up checkboxes take their captions from offsets 27 and 28, and
            // both are grayable.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Scale_down        , C_Checkbox.M_New_checkbox(THIS.hard_link, "Scale_down"            , AL4.AL4_system.Localize_str[27 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Scale_down);
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Scale_up        , C_Checkbox.M_New_checkbox(THIS.hard_link, "Scale_up"              , AL4.AL4_system.Localize_str[28 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Scale_up);
            // Alignment caption at offset 29; as with the other captions, it goes into F_grayable
            // after CONSTRUCT.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_align_text     , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_align_text.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_align_text.Obj.write).F_Alias = "align_text";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_align_text.Obj).Do.CONSTRUCT();	
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_align_text);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_align_text.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[29 + C_Report_editor.First_localize_item]);
            // Four entries, at offsets 30 to 33, joined by "\r\n".
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Align_text        , C_Combo.M_New_combo(THIS.hard_link, "Align", AL4.AL4_system.Localize_str[30 + C_Report_editor.First_localize_item] + "\r\n" + AL4.AL4_system.Localize_str[31 + C_Report_editor.First_localize_item] + "\r\n" + AL4.AL4_system.Localize_str[32 + C_Report_editor.First_localize_item] + "\r\n" + AL4.AL4_system.Localize_str[33 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Align_text);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_vertical_align , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_vertical_align.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_vertical_align.Obj.write).F_Alias = "vertical_align";
                ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_vertical_align.Obj).Do.CONSTRUCT();	
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_vertical_align);
                ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_vertical_align.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[34 + C_Report_editor.First_localize_item]);
            // Three entries, at offsets 35 to 37, joined by "\r\n"; its caption above uses offset
            // 34.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Vertical_align        , C_Combo.M_New_combo(THIS.hard_link, "Vertical_align", AL4.AL4_system.Localize_str[35 + C_Report_editor.First_localize_item] + "\r\n" + AL4.AL4_system.Localize_str[36 + C_Report_editor.First_localize_item] + "\r\n" + AL4.AL4_system.Localize_str[37 + C_Report_editor.First_localize_item]).Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Vertical_align);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_font_face      , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_face.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_face.Obj.write).F_Alias = "font_face";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_face.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_font_face);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_face.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[38 + C_Report_editor.First_localize_item]);
            // Font face combo created with an empty item string, like the colour and background
            // combos further down; nothing in this method fills their items.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Font_face        , C_Combo.M_New_combo(THIS.hard_link, "FONT_FACE", "").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Font_face);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_label_font_size      , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_size.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_size.Obj.write).F_Alias = "font_size";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_size.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_label_font_size);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_label_font_size.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[39 + C_Report_editor.First_localize_item]);
            // Font size is a plain edit named "Font_size", grayable, with its caption at offset
            // 39.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Font_size        , C_Edit.M_New_edit(THIS.hard_link, "Font_size").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Font_size);
            // Style caption at offset 40, stored in F_font_style1.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_font_style1       , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_font_style1.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_font_style1.Obj.write).F_Alias = "font_styles";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_font_style1.Obj).Do.CONSTRUCT();	
            	((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_font_style1);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_font_style1.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[40 + C_Report_editor.First_localize_item]);
            // F_Font_style is a C_Paint_font_styles built with the label sequence instead of a
            // factory. F_Alias is assigned twice before CONSTRUCT, so it holds "Font_style" when
            // CONSTRUCT runs, and the control gets no M_Set_text call.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Font_style        , C_Paint_font_styles.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Paint_font_styles)((C_Report_editor)THIS.hard_link.Obj).F_Font_style.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Paint_font_styles)((C_Report_editor)THIS.hard_link.Obj).F_Font_style.Obj.write).F_Alias = "Font_styles";
            	((C_Paint_font_styles)((C_Report_editor)THIS.hard_link.Obj).F_Font_style.Obj.write).F_Alias = "Font_style";
            	((C_Paint_font_styles)((C_Report_editor)THIS.hard_link.Obj).F_Font_style.Obj).Do.CONSTRUCT();	
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Font_style);
            // Two colour groups follow, each made of a caption, a combo (COLOR_SELECT,
            // BACKGROUND_SELECT), another caption and a manual edit (COLOR_EDIT, BACKGROUND_EDIT),
            // with captions at offsets 41 to 44; all of them are grayable.
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_color_label      , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_color_label.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_color_label.Obj.write).F_Alias = "color_select";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_color_label.Obj).Do.CONSTRUCT();	
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_color_label);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_color_label.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[41 + C_Report_editor.First_localize_item]);
            // Combo named COLOR_SELECT, created with an empty item string.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Color_selected        , C_Combo.M_New_combo(THIS.hard_link, "COLOR_SELECT", "").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Color_selected);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_hex_color         , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_color.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_color.Obj.write).F_Alias = "color_edit";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_color.Obj).Do.CONSTRUCT();	
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_hex_color);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_color.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[42 + C_Report_editor.First_localize_item]);
            // Manual colour edit named COLOR_EDIT, next to the caption at offset 42.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Color_manual         , C_Edit.M_New_edit(THIS.hard_link, "COLOR_EDIT").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Color_manual);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_background_selected  , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_background_selected.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_background_selected.Obj.write).F_Alias = "background_select";
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_background_selected.Obj).Do.CONSTRUCT();	
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_background_selected);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_background_selected.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[43 + C_Report_editor.First_localize_item]);
            // Background combo, also created empty and put in F_grayable.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Background_selected1 , C_Combo.M_New_combo(THIS.hard_link, "BACKGROUND_SELECT", "").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Background_selected1);
            AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_hex_back             , C_Label.New().Obj);
            	AL4.AL4_object.Object_assign_weak(ref ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_back.Obj.write).F_Form_, THIS.hard_link.Obj);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_back.Obj.write).F_Alias = "background_edit";
                ((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_back.Obj).Do.CONSTRUCT();
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_hex_back);
            	((C_Label)((C_Report_editor)THIS.hard_link.Obj).F_hex_back.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[44 + C_Report_editor.First_localize_item]);
            // Manual background edit named BACKGROUND_EDIT, next to the caption at offset 44.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Background_manual   , C_Edit.M_New_edit(THIS.hard_link, "BACKGROUND_EDIT").Obj);
                ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Background_manual);
            // The last localized caption, at offset 45, so this form reads 46 consecutive
            // Localize_str entries starting at First_localize_item.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Transparent         , C_Checkbox.M_New_checkbox(THIS.hard_link, "Transparent", AL4.AL4_system.Localize_str[45 + C_Report_editor.First_localize_item]).Obj);
            ((C_Report_editor)THIS.hard_link.Obj).F_grayable.Add(((C_Report_editor)THIS.hard_link.Obj).F_Transparent);
            
            // sizes_col3 is reassigned to the default sizes, like sizes_col1, and is released in
            // finally.
            AL4.AL4_object.Object_assign_hard(ref sizes_col3, C_Form.M_DEFAULT_SIZES().Obj);
            // Opens the preview column with the value 0.
            THIS.Do.M_new_column("COL_PREVIEW", 0, sizes_col3);
            // The paintbox is the only control created after this column call and the only one
            // given M_Set_anchor_bottom(true); it is kept out of F_grayable.
            AL4.AL4_object.Object_assign_hard_noincref(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Report_show       , C_Paintbox.M_New_paintbox(THIS.hard_link, "REPORT_SHOW","").Obj);
                ((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Set_anchor_bottom(true);
            
            // Reached only when every step above succeeded; any exception skips this hook.
            THIS.Do.M_after_CONSTRUCT();

            } // #1281 try
            catch (OutOfMemoryException e)
            { // #1281
                // The exception is reported through Any_exception before the method decides
                // whether to pass it on.
                AL4.AL4_system.Any_exception(e);

                // finally has not run yet, so the counter still includes this call's increment. A
                // top-level call that entered at 0 sees 1 and returns quietly. A nested call that
                // entered at 1 sees 2 and rethrows; once its finally brings the counter back to 1,
                // the enclosing call's catch sees 1 and returns.
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    // The bare throw passes the same exception on to the enclosing construction.
                    throw;
                }

                // At top level construction stops where it failed: controls created so far stay in
                // their fields and M_after_CONSTRUCT is not called.
                return;
            } // #1281
            catch (TooDeepRecursionException e)
            { // #1281
                // This catch only sees a TooDeepRecursionException raised by a call made inside
                // the try, such as a nested CONSTRUCT, because this method's own depth check
                // throws before the try.
                AL4.AL4_system.Any_exception(e);

                // Same rule as the out-of-memory case: a nested call rethrows, and the top-level
                // call, at counter 1, swallows the failure.
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                // Returns with the form partly built, the same as the out-of-memory case.
                return;
            } // #1281
            finally
            { // #1281

                // Undoes this call's increment on every way out of the try, including returns from
                // the catch blocks and exceptions that are not caught.
                AL4.AL4_system.Recursion_counter--;

                // Releases whatever each variable holds at this point. That is the reassigned
                // holder if the try got that far, or the one created before the try if
                // construction failed earlier.
                sizes_col1.Ref_dec_hard();
                sizes_col2.Ref_dec_hard();
                sizes_col3.Ref_dec_hard();
            } // #1281 finally
        }
    }
}
