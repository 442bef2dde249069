/*
 * Edits a popup_menu(...) statement from the IDE source through a form. M_Load gathers the
 * statement's lines into F_source_text with M_get_text, and M_recognize_menu parses them into a
 * tree of C_Info_menu items (F_Top_level, each with F_Child_), using F_pos as a cursor moved by
 * M_skip_sp, M_next and M_to_close_br. M_paint and M_paint_level draw a preview of the tree and
 * store each item's rectangle in F_Draw_bounds, which mouse hit-testing reads later, so selection
 * depends on the last paint. Buttons and edit fields change F_curr, the selected item, and each
 * change ends in M_update_code, which regenerates the statement with M_generate_popup_menu and
 * replaces the old text inside one undo group. F_showing_options keeps M_value_change from writing
 * back while fields are being filled.
 */
namespace AL4_project{
using System;
using System.Collections.Generic;
using AL4;

/// <summary>
/// Method set for a C_Menu_edit form: all state lives on the object held in This_obj and is reached
/// through THIS.hard_link.Obj, and the methods call one another through THIS.Do rather than
/// directly.
/// </summary>
public class Methods_C_Menu_edit: Methods_C_Form {    
    /// <summary>
    /// Typed view of This_obj; every method below depends on it, so This_obj must hold a
    /// C_Menu_edit before any of them runs.
    /// </summary>
    public C_Menu_edit THIS { get { return (C_Menu_edit)This_obj; } }    
    public Methods_C_Menu_edit( C_Menu_edit obj_this ) {    this.This_obj = obj_this;    }
    
    public Methods_C_Menu_edit() { }
    /// <summary>
    /// Raises F_showing_options before the controls are created, so M_value_change ignores every
    /// change event fired while the edits are built and filled; M_after_CONSTRUCT clears the flag
    /// at the end of CONSTRUCT.
    /// </summary>
    public virtual  void M_before_CONSTRUCT(){
        ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_showing_options=true;
    }
    /// <summary>
    /// Builds the editor's controls in three columns: tool buttons, item properties (label plus
    /// edit per property) and the menu preview paintbox. It then sets the caption and restores the
    /// saved window bounds through M_after_CONSTRUCT.
    /// </summary>
    public override void CONSTRUCT(){base.CONSTRUCT();
        // Recursion guard used by most methods here: the shared counter is checked and raised on
        // entry and lowered in finally, so an exception cannot leave it raised.
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        // Three size records for the column layouts; each is released in finally whether or not
        // construction completes.
        Ref_obj L_cols_from = C_Form.St_sizes_col.New(); Ref_obj L_cols_to = C_Form.St_sizes_col.New(); Ref_obj L_menu_size_col = C_Form.St_sizes_col.New();
        try {
           THIS.Do.M_before_CONSTRUCT();
           // The buttons column starts from the form's default sizes, copied into L_cols_from
           // before it is passed to M_new_column.
           AL4_object.Object_assign_hard( ref  L_cols_from, C_Form.M_DEFAULT_SIZES().Obj );
           THIS.Do.M_new_column( "COL_BUTTONS", 3, L_cols_from );
           // Move-up button drawn by a turtle command string that is passed through unchanged;
           // like move-down it is 18 by 18 and is put in F_grayable with the other buttons, all of
           // whose aliases M_disabled handles.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Move_up, C_Paint_turtle.M_New_paint_turtle_button( THIS.hard_link, "MOVE_UP", "20L30 DFR30 BL15 LL30 RR30 RR30 LL15 BL30" ).Obj );
           ((C_Menu_edit)THIS.hard_link.Obj).F_grayable.Add( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Move_up );
           ((C_Paint_turtle)((C_Menu_edit)this.THIS.hard_link.Obj).F_Move_up.Obj).Do.M_Set_width( 18 );
           ((C_Paint_turtle)((C_Menu_edit)this.THIS.hard_link.Obj).F_Move_up.Obj).Do.M_Set_height( 18 );
           // Move-down button, built the same way as move-up with its own command string.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Move_down, C_Paint_turtle.M_New_paint_turtle_button( THIS.hard_link, "MOVE_DOWN", "100B 20L30 DFR30 BL15 LL30 RR30 RR30 LL15 BL30" ).Obj );
           ((C_Menu_edit)THIS.hard_link.Obj).F_grayable.Add( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Move_down );
           ((C_Paint_turtle)((C_Menu_edit)this.THIS.hard_link.Obj).F_Move_down.Obj).Do.M_Set_width( 18 );
           ((C_Paint_turtle)((C_Menu_edit)this.THIS.hard_link.Obj).F_Move_down.Obj).Do.M_Set_height( 18 );
           // Localized strings are read at First_localize_item plus an offset: 0 to 3 for the four
           // text buttons, 4 to 10 for the property labels, 11 for the caption, 12 and 13 for the
           // unparsed message, 14 for the relocation message, 15 to 17 for the popup items and 18
           // to 30 for the hints.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Add_item, C_Button.M_New_button( THIS.hard_link, "ADD_ITEM", AL4_system.Localize_str[C_Menu_edit.First_localize_item] ).Obj );
           ((C_Menu_edit)THIS.hard_link.Obj).F_grayable.Add( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Add_item );
           // Delete button, text taken from the next localized offset; its alias DELETE_ITEM is
           // the one M_click and M_disabled switch on.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Delete_item, C_Button.M_New_button( THIS.hard_link, "DELETE_ITEM", AL4_system.Localize_str[1 + C_Menu_edit.First_localize_item] ).Obj );
           ((C_Menu_edit)THIS.hard_link.Obj).F_grayable.Add( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Delete_item );
           // Restore button; width 120, set just after, is the same as the create-submenu
           // button's.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Restore_deleted, C_Button.M_New_button( THIS.hard_link, "RESTORE_DELETED", AL4_system.Localize_str[2 + C_Menu_edit.First_localize_item] ).Obj );
           ((C_Menu_edit)THIS.hard_link.Obj).F_grayable.Add( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Restore_deleted );
           ((C_Button)((C_Menu_edit)this.THIS.hard_link.Obj).F_Restore_deleted.Obj).Do.M_Set_width( 120 );
           // Create-submenu button, also 120 wide.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Create_submenu, C_Button.M_New_button( THIS.hard_link, "CREATE_SUBMENU", AL4_system.Localize_str[3 + C_Menu_edit.First_localize_item] ).Obj );
           ((C_Menu_edit)THIS.hard_link.Obj).F_grayable.Add( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Create_submenu );
           ((C_Button)((C_Menu_edit)this.THIS.hard_link.Obj).F_Create_submenu.Obj).Do.M_Set_width( 120 );
           // The properties column gets a fresh record with width 200 and label width 50;
           // M_Apply_zoom later multiplies these same base values by the zoom factor.
           AL4_object.Object_assign_hard( ref  L_cols_to, C_Form.St_sizes_col.New().Obj );
           ((C_Form.St_sizes_col)L_cols_to.Obj.write).f_Width=200;
           ((C_Form.St_sizes_col)L_cols_to.Obj.write).f_Label=50;
           // Opens the properties column; the labels and edits created after this call are the
           // per-item property fields.
           THIS.Do.M_new_column( "COL_PROP", 1, L_cols_to );
           // Arial 9 is the base font size that M_Apply_zoom scales for this column and for the
           // menu column.
           THIS.Do.M_Set_column_font( "Arial", 9, "" );
           // Each property label is built by hand: new object, weak link back to the form,
           // lower-case alias, CONSTRUCT, then its localized text. The lower-case aliases matter,
           // because M_mouse_up pairs a label with the edit whose alias equals the label's alias
           // in upper case, such as "alias_item" with "ALIAS_ITEM".
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_alias_item, C_Label.New().Obj );
           AL4_object.Object_assign_weak( ref ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_alias_item.Obj.write).F_Form_, THIS.hard_link.Obj );
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_alias_item.Obj.write).F_Alias="alias_item";
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_alias_item.Obj).Do.CONSTRUCT();
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_alias_item.Obj).Do.M_Set_text( AL4_system.Localize_str[4 + C_Menu_edit.First_localize_item] );
           // Edit for the item alias; its alias ALIAS_ITEM is the sender name that M_value_change,
           // M_disabled and M_mouse_move switch on.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Alias_item1, C_Edit.M_New_edit( THIS.hard_link, "ALIAS_ITEM" ).Obj );
           // Label and edit for the item text, paired by the aliases "text" and "TEXT".
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_text_item, C_Label.New().Obj );
           AL4_object.Object_assign_weak( ref ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_text_item.Obj.write).F_Form_, THIS.hard_link.Obj );
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_text_item.Obj.write).F_Alias="text";
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_text_item.Obj).Do.CONSTRUCT();
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_text_item.Obj).Do.M_Set_text( AL4_system.Localize_str[5 + C_Menu_edit.First_localize_item] );
           // Edit for the item text; its contents are quoted by M_value_change before they reach
           // the item.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Edit_text, C_Edit.M_New_edit( THIS.hard_link, "TEXT" ).Obj );
           // Label for the hotkey field, paired with HOTKEYS_ITEM.
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_hotkeys_item, C_Label.New().Obj );
           AL4_object.Object_assign_weak( ref ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_hotkeys_item.Obj.write).F_Form_, THIS.hard_link.Obj );
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_hotkeys_item.Obj.write).F_Alias="hotkeys_item";
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_hotkeys_item.Obj).Do.CONSTRUCT();
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_hotkeys_item.Obj).Do.M_Set_text( AL4_system.Localize_str[6 + C_Menu_edit.First_localize_item] );
           // Edit for the hotkey; like alias and text, its value is stored quoted.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Hotkeys_item1, C_Edit.M_New_edit( THIS.hard_link, "HOTKEYS_ITEM" ).Obj );
           // Label for the Checked condition, paired with CONDITION_CHECKED.
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_condition_checked, C_Label.New().Obj );
           AL4_object.Object_assign_weak( ref ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_checked.Obj.write).F_Form_, THIS.hard_link.Obj );
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_checked.Obj.write).F_Alias="condition_checked";
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_checked.Obj).Do.CONSTRUCT();
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_checked.Obj).Do.M_Set_text( AL4_system.Localize_str[7 + C_Menu_edit.First_localize_item] );
           // Edit for the Checked condition; condition values are stored as typed, without
           // quoting.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Condition_checked1, C_Edit.M_New_edit( THIS.hard_link, "CONDITION_CHECKED" ).Obj );
           // Label for the Disabled condition.
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_condition_disabled, C_Label.New().Obj );
           AL4_object.Object_assign_weak( ref ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_disabled.Obj.write).F_Form_, THIS.hard_link.Obj );
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_disabled.Obj.write).F_Alias="condition_disabled";
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_disabled.Obj).Do.CONSTRUCT();
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_disabled.Obj).Do.M_Set_text( AL4_system.Localize_str[8 + C_Menu_edit.First_localize_item] );
           // Edit for the Disabled condition.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Condition_disabled1, C_Edit.M_New_edit( THIS.hard_link, "CONDITION_DISABLED" ).Obj );
           // Label for the Hidden condition.
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_condition_hidden, C_Label.New().Obj );
           AL4_object.Object_assign_weak( ref ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_hidden.Obj.write).F_Form_, THIS.hard_link.Obj );
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_hidden.Obj.write).F_Alias="condition_hidden";
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_hidden.Obj).Do.CONSTRUCT();
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_condition_hidden.Obj).Do.M_Set_text( AL4_system.Localize_str[9 + C_Menu_edit.First_localize_item] );
           // Edit for the Hidden condition.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Condition_hidden1, C_Edit.M_New_edit( THIS.hard_link, "CONDITION_HIDDEN" ).Obj );
           // Label for the custom sequence, paired with CUSTOM.
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_custom, C_Label.New().Obj );
           AL4_object.Object_assign_weak( ref ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_custom.Obj.write).F_Form_, THIS.hard_link.Obj );
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_custom.Obj.write).F_Alias="custom";
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_custom.Obj).Do.CONSTRUCT();
           ((C_Label)((C_Menu_edit)this.THIS.hard_link.Obj).F_custom.Obj).Do.M_Set_text( AL4_system.Localize_str[10 + C_Menu_edit.First_localize_item] );
           // Edit for the custom sequence; a non-empty value makes M_generate_popup_menu write the
           // item as Custom(...) instead of Item(...).
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Custom_seq, C_Edit.M_New_edit( THIS.hard_link, "CUSTOM" ).Obj );
           // Hint memo anchored to the bottom of the column; M_mouse_move writes the hint for the
           // control under the mouse into it.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Hint, C_Memo.M_New_memo( THIS.hard_link, "MEMO_HINT", 5 ).Obj );
           ((C_Memo)((C_Menu_edit)this.THIS.hard_link.Obj).F_Hint.Obj).Do.M_Set_anchor_bottom( true );
           ((C_Memo)((C_Menu_edit)this.THIS.hard_link.Obj).F_Hint.Obj).Do.M_Set_background( C_Canvas.M_System_color( 4 ) );
           // The menu preview column also starts from the default sizes.
           AL4_object.Object_assign_hard( ref  L_menu_size_col, C_Form.M_DEFAULT_SIZES().Obj );
           // Opens the menu preview column, which M_Apply_zoom later selects by the name COL_MENU.
           THIS.Do.M_new_column( "COL_MENU", 0, L_menu_size_col );
           // Preview paintbox; M_paint draws only when the sender alias is MENU_SHOW, and
           // M_mouse_down hit-tests within this control's bounds.
           AL4_object.Object_assign_hard_noincref( ref ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Menu_show, C_Paintbox.M_New_paintbox( THIS.hard_link, "MENU_SHOW", "VH" ).Obj );
           ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Set_anchor_bottom( true );
           // Caption is localized offset 11.
           this.THIS.Do.M_Set_caption( AL4_system.Localize_str[11 + C_Menu_edit.First_localize_item] );
           // Must run last: it restores the window bounds and clears F_showing_options, which
           // makes field edits take effect from here on.
           this.THIS.Do.M_after_CONSTRUCT();
        }
        catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
            // The counter still holds this call's increment here, so a value of 1 means this is
            // the outermost guarded call: the error is reported and swallowed. Any deeper call
            // rethrows to its caller.
            if( AL4_system.Recursion_counter > 1 ) {    throw;    }
            return;
         }
         catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
            if( AL4_system.Recursion_counter > 1 ) {    throw;    }
            return;
         }
        finally {
            // The counter is lowered and the size records released on every exit path, including a
            // rethrown exception.
            AL4_system.Recursion_counter--;
            L_cols_from.Ref_dec_hard();
            L_cols_to.Ref_dec_hard();
            L_menu_size_col.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Restores the window bounds under the same keys that M_resize and M_moved save them with,
    /// then lets field changes reach the items.
    /// </summary>
    public virtual  void M_after_CONSTRUCT(){
        THIS.Do.M_Restore_bounds( "IDE.AL4", "MenuEdit", "*" );
        ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_showing_options=false;
    }
    /// <summary>
    /// Loads and parses the popup_menu statement that starts at X_Line of the IDE source, then
    /// selects the first top-level item and shows its properties. When parsing fails, it moves the
    /// IDE caret to that line and leaves the item tree empty or partial.
    /// </summary>
    public virtual  void M_Load( int X_Line ){
        // The count raised here is matched by the Ref_dec_hard in finally, on every exit path.
        THIS.hard_link.Count += 2;
       try {
           // F_curr is cleared first because M_recognize_menu empties the lists the previous
           // current item belonged to.
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, C_Info_menu.NoneObj_C_Info_menu.hard_link.Obj );
           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_line=X_Line;
           // Remembers X_Line in F_source_line so M_update_code can find the statement again
           // later.
           THIS.Do.M_get_text( X_Line, ((C_Menu_edit)this.THIS.hard_link.Obj).F_source_text );
           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Ok_recognized=THIS.Do.M_recognize_menu();
           // On failure the IDE shows the statement's line, so the user sees the text that could
           // not be read; the preview then shows the unparsed message from M_paint.
           if( !( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Ok_recognized ) )
           {
               ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos=X_Line;
               ((C_Paint_lines)((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line( X_Line );
             ((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
                 ((C_Paint_lines)((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
           }
           ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
           // The first top-level item becomes current; with an empty menu F_curr stays none, and
           // the edits are disabled through M_disabled.
           if( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Count > 0 )
           {
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.get_obj(0).Obj );
           }
           // Fills the edit fields from F_curr; with none current they show the none object's
           // values.
           THIS.Do.M_show_options();
       }
    finally {
           THIS.hard_link.Ref_dec_hard();
    }
    }
    /// <summary>
    /// Collects into X_Text the lines of one statement starting at X_Line. It cuts off comments,
    /// trims trailing blanks, drops blank lines at the end, and removes one trailing "." and then
    /// one trailing ";" from the last line. Each kept line is a prefix of its source line, so
    /// column positions still match the source, and M_update_code relies on that.
    /// </summary>
    public virtual  void M_get_text( int X_Line, ArrayStr X_Text ){
        int  L_Y=0; string  L_s=""; string  L_masked=""; int  L_pos=0; string  L_next_str="";
        THIS.hard_link.Count += 2;
       try {
           // X_Text is cleared first, so the same array can be reused to compare texts.
           X_Text.Clear();
          int i=X_Line;
          // Lines run from X_Line to the last line of the IDE source unless the continuation test
          // below stops earlier.
          int i_max = ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count-1;i_max++;
      for(L_Y = i;L_Y<i_max;L_Y++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               L_s=((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(L_Y);
               // Comment detection uses the masked copy, so "//" inside a string literal does not
               // cut the line, while the cut itself is applied to the real line at the same index.
               L_masked=C_Designer.M_Mask_strings( L_s );
               if( L_masked.Contains( "//" ) )
               {
                   // AL4_system.Substring takes an inclusive end index: for "x = 1 // c" the "//"
                   // is at 6, Substring(0, 5) gives "x = 1 ", and M_TrimR then leaves "x = 1".
                   L_pos=AL4_system.Find_str( L_masked, "//" );
                   L_s=AL4_system.Substring( L_s, 0, L_pos-1 );
               }
               L_s=C_String_functions.M_TrimR( L_s );
               X_Text.Add( L_s );
               // The next line is read left-trimmed so that its first character decides
               // continuation regardless of indentation.
               L_next_str=C_String_functions.M_TrimL( ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(L_Y + 1) );
               // The statement continues while the line ends with "(", "[" or ",". Otherwise it
               // also continues unless the next line begins with "[", "<", ";" or "." or a letter
               // (a character whose lower and upper case differ), or with "--". An empty next
               // line does not end it, and an empty line does not hold it open.
               if( !( "" != L_s && "([,".Contains( AL4_system.Single_symbol( L_s, L_s.Length - 1 ) ) ) && 
                 ( "" != L_next_str && "[<;.".Contains( AL4_system.Single_symbol( L_next_str, 0 ) ) || 
                   !( C_String_functions.M_Lower( AL4_system.Single_symbol( L_next_str, 0 ) ).Equals( C_String_functions.M_Upper( AL4_system.Single_symbol( L_next_str, 0 ) ) ) ) || 
                   AL4_system.CompareSubstrWithStr( L_next_str, 0, 1, "--" ) == 0 ) )
               {
                   // The current line has already been added, so breaking here makes it the
                   // statement's last line.
                   break;
               }
           }
           // Blank last lines are dropped so that the checks below see the real last line of the
           // statement.
           while( "".Equals( C_String_functions.M_Trim( X_Text.get_str(X_Text.Count - 1) ) ) )
           {
               X_Text.Delete( X_Text.Count - 1 );
           }
           // The last kept line is the one whose terminator gets removed.
           L_s=C_String_functions.M_TrimR( X_Text.get_str(X_Text.Count - 1) );
           // The end index Length - 2 drops exactly one character: "...)." becomes "...)" and
           // "...);" becomes "...)". Since "." is tested first, a line ending ";." loses both.
           if( ".".Equals( AL4_system.Single_symbol( L_s, L_s.Length - 1 ) ) )
           {
               L_s=C_String_functions.M_TrimR( AL4_system.Substring( L_s, 0, L_s.Length - 1 - 1 ) );
           }
           if( ";".Equals( AL4_system.Single_symbol( L_s, L_s.Length - 1 ) ) )
           {
               L_s=C_String_functions.M_TrimR( AL4_system.Substring( L_s, 0, L_s.Length - 1 - 1 ) );
           }
           // Writes the stripped last line back; the parser then sees the statement ending at its
           // closing bracket.
           X_Text.set_str( X_Text.Count - 1, L_s );
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
       finally {
           THIS.hard_link.Ref_dec_hard();
       }
    }
    /// <summary>
    /// Moves F_pos forward over spaces and tabs, across line ends, and stops on the first other
    /// character. If only blanks remain, f_Y ends at F_source_text.Count, which is what M_ended
    /// tests.
    /// </summary>
    public virtual  void M_skip_sp(){
        int  L_Y=0; string  L_s=""; int  L_x=0;
        // The scan starts at the current cursor; for every later line f_X was reset to 0 at the
        // end of the previous line.
        int i=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_Y;
          int i_max = ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count-1;i_max++;
      for(L_Y = i;L_Y<i_max;L_Y++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               L_s=((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(L_Y);
             int j=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_X;
          int j_max = L_s.Length-1;j_max++;
      for(L_x = j;L_x<j_max;L_x++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
                   // Only space and tab count as blanks; each one passed moves f_X one column to
                   // the right.
                   if( (" " + '\t').Contains( AL4_system.Single_symbol( L_s, L_x ) ) )
                   {
                       ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj.write).f_X=L_x + 1;
                   }
                   else
                   {
                       // Stops with F_pos on the non-blank character.
                       return;
                   }
               }
               ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj.write).f_Y=L_Y + 1;
               ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj.write).f_X=0;
           }
    }
    /// <summary>
    /// True once the cursor row has moved past the last line of F_source_text, as M_skip_sp leaves
    /// it when only blanks remain.
    /// </summary>
    public virtual  bool M_ended(){
        bool  L_ended=false;
        L_ended=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_Y >= ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count;
        return L_ended;
    }
    /// <summary>
    /// Skips blanks, then checks whether X_Token starts at the cursor. On a match it moves past the
    /// token and any blanks after it and returns true; otherwise F_pos keeps the skipped position
    /// and the result is false. The match is a plain prefix match: no check is made on the
    /// character after the token.
    /// </summary>
    public virtual  bool M_next( string X_Token ){
        string  L_s=""; bool  L_next=false;
        THIS.Do.M_skip_sp();
        L_s=((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_Y);
        // The compared range is f_X to f_X + length - 1 inclusive: with the cursor at 4 on "
        // Item(", M_next("Item") compares columns 4 to 7 and moves the cursor to 8, on the "(".
        if( AL4_system.CompareSubstrWithStr( L_s, ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_X, ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_X + X_Token.Length - 1, X_Token ) ==
           0 )
        {
            ((C_Menu_edit.St_position)((C_Menu_edit)this.THIS.hard_link.Obj).F_pos.Obj.write).f_X=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_X + X_Token.Length;
            // Blanks after the token are skipped too, so the next M_next or M_to_close_br starts
            // on real text.
            THIS.Do.M_skip_sp();
            L_next=true;
        }
        return L_next;
    }
    /// <summary>
    /// Reads a bracketed argument: it requires "(", then scans, possibly over several lines, to the
    /// matching ")" and returns the text between them trimmed, with lines joined by single spaces.
    /// The cursor ends after the ")" and any blanks. Brackets inside string literals are not
    /// counted because the scan reads the masked line.
    /// </summary>
    public virtual  string M_to_close_br(){
        int  L_br=0; int  L_Y=0; string  L_s=""; string  L_masked=""; int  L_x=0; string  L_symb=""; string  L_read=""; 
       try {
           if( !( THIS.Do.M_next( "(" ) ) )
           {
               // Without an opening bracket the result is "" and no argument is consumed; callers
               // treat "" as failure.
               return L_read;
           }
           THIS.Do.M_skip_sp();
           // Depth 1 stands for the bracket just consumed; reaching 0 means its partner was found.
           L_br=1;
          int i=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_Y;
          int i_max = ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count-1;i_max++;
      for(L_Y = i;L_Y<i_max;L_Y++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               L_s=((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(L_Y);
               // The depth is counted on the masked copy, while the returned text is cut from the
               // real line at the same positions.
               L_masked=C_Designer.M_Mask_strings( L_s );
             int j=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_X;
          int j_max = L_s.Length-1;j_max++;
      for(L_x = j;L_x<j_max;L_x++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
                   L_symb=AL4_system.Single_symbol( L_masked, L_x );
                   // Only "(" and ")" change the depth; every other character is simply passed
                   // over.
                   switch( L_symb )
                   {
                   case "(":
                       L_br=L_br + 1;
                       break;
                   case ")":
                       L_br=L_br - 1;
                       break;
                   }
                   if( L_br == 0 )
                   {
                       // For "Checked( f(x) )" the cursor starts on "f", the depth goes 1, 2, 1,
                       // 0, and the ")" at index 14 gives Substring(9, 13) = "f(x) ", which is
                       // trimmed to "f(x)".
                       L_read=L_read + " " + AL4_system.Substring( L_s, ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_X, L_x - 1 );
                       ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj.write).f_X=L_x + 1;
                       THIS.Do.M_skip_sp();
                       L_read=C_String_functions.M_Trim( L_read );
                       return L_read;
                   }
               }
               // Without a match on this line, the rest of the line is added to the result and the
               // cursor moves to column 0 of the next line.
               L_read=L_read + " " + AL4_system.Substring( L_s, ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_X, L_s.Length - 1 );
               ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj.write).f_Y=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_Y + 1;
               ((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj.write).f_X=0;
           }
           // Reached only when no closing bracket exists; everything up to the end is returned and
           // the cursor is left at the end of the text.
           return L_read;
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           // Gives "" on out-of-memory in the outermost call.
           return "";
       }
    }
    /// <summary>
    /// Parses F_source_text into F_Top_level and F_All_menu_items, which it clears first, with a
    /// new cursor. The text must begin with popup_menu( on its first line; the level parser then
    /// reads the entries up to the closing bracket.
    /// </summary>
    public virtual  bool M_recognize_menu(){
        bool  L_ok=false;
        ((C_Menu_edit)THIS.hard_link.Obj).F_All_menu_items.Clear();
        ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level.Clear();
        AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_pos, C_Menu_edit.St_position.New().Obj );
        ((C_Menu_edit.St_position)((C_Menu_edit)this.THIS.hard_link.Obj).F_pos.Obj.write).f_X=AL4_system.Find_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(0),"popup_menu");
        // Both tokens are required; if either is missing, the result is false and the tree stays
        // empty.
        if( !( THIS.Do.M_next( "popup_menu" ) ) || !( THIS.Do.M_next( "(" ) ) )
        {
            return L_ok;
        }
        // The top level does not wait for End; it succeeds only when its closing bracket is the
        // last thing in the text.
        L_ok=THIS.Do.M_recognize_level( ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level, false );
        return L_ok;
    }
    /// <summary>
    /// Parses the entries of one menu level into X_Level and recurses for each Begin block. With
    /// X_Wait_end false it stops on the statement's closing bracket; with true it stops on End. It
    /// returns true only on that proper end; any token it does not expect stops parsing with false,
    /// keeping the items read so far.
    /// </summary>
    public virtual  bool M_recognize_level( ArrayObjHard X_Level, bool X_Wait_end ){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        // L_recursed is the result and becomes true only at a proper end; every other exit returns
        // it still false.
        int  L_text_size=0; int  L_Y=0; int  L_x=0; Ref_obj L_m_it = C_Info_menu.NoneObj_C_Info_menu.hard_link; string  L_enter_text=""; DynAStr L_quoted = new DynAStr(); int  L_count=0; bool  L_ready=false; bool  L_recursed=false; 
       try {
           // The total character count of the remaining lines caps the loop below, since each
           // iteration consumes at least one token; this bounds the parse even on unexpected
           // input.
           int i=((C_Menu_edit.St_position)((C_Menu_edit)THIS.hard_link.Obj).F_pos.Obj).f_Y;
          int i_max = ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count-1;i_max++;
      for(L_Y = i;L_Y<i_max;L_Y++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               L_text_size=L_text_size + ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(L_Y).Length;
           }
          int j=0;
          int j_max = L_text_size;j_max++;
      // Each iteration reads one entry: a "" marker, Separator, Custom(...), End or Item(...) with
      // its modifiers and optional Begin block.
      for(L_x = j;L_x<j_max;L_x++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               THIS.Do.M_skip_sp();
               // Running out of text at the top level ends parsing with false.
               if( THIS.Do.M_ended() && !( X_Wait_end ) )
               {
                   return L_recursed;
               }
               // At the top level a ")" closes popup_menu(; parsing succeeds only when nothing but
               // blanks follows it.
               if( THIS.Do.M_next( ")" ) && !( X_Wait_end ) )
               {
                   L_recursed=THIS.Do.M_ended();
                   return L_recursed;
               }
               // The "" markers that M_generate_popup_menu writes in front of each entry are read
               // and skipped.
               if( THIS.Do.M_next( "\"\"" ) )
               {
               }
               else if( THIS.Do.M_next( "Separator" ) )
               {
                   // A separator is stored with "-" as both alias and text; M_paint_level and
                   // M_generate_popup_menu both recognise it by that text.
                   AL4_object.Object_assign_hard( ref  L_m_it, C_Info_menu.New().Obj );
                   ((C_Info_menu)L_m_it.Obj.write).F_Alias="-";
                   ((C_Info_menu)L_m_it.Obj.write).F_Text="-";
                   ((C_Menu_edit)THIS.hard_link.Obj).F_All_menu_items.Add( L_m_it );
                   X_Level.Add( L_m_it );
               }
               else if( THIS.Do.M_next( "Custom" ) )
               {
                   // A Custom entry keeps its bracket contents verbatim in F_Custom, with empty
                   // alias and text.
                   AL4_object.Object_assign_hard( ref  L_m_it, C_Info_menu.New().Obj );
                   ((C_Info_menu)L_m_it.Obj.write).F_Alias="";
                   ((C_Info_menu)L_m_it.Obj.write).F_Text="";
                   ((C_Info_menu)L_m_it.Obj.write).F_Custom=THIS.Do.M_to_close_br();
                   ((C_Menu_edit)THIS.hard_link.Obj).F_All_menu_items.Add( L_m_it );
                   X_Level.Add( L_m_it );
               }
               else
               {
                   // End finishes a nested level successfully. At the top level the End is
                   // consumed and then Item is still required, so a stray End there stops parsing.
                   if( THIS.Do.M_next( "End" ) )
                   {
                       if( X_Wait_end )
                       {
                           L_recursed=true;
                           return L_recursed;
                       }
                   }
                   // Anything other than Item here stops parsing with false.
                   if( !( THIS.Do.M_next( "Item" ) ) )
                   {
                       return L_recursed;
                   }
                   // An Item with empty or missing brackets stops parsing.
                   L_enter_text=THIS.Do.M_to_close_br();
                   if( "".Equals( L_enter_text ) )
                   {
                       return L_recursed;
                   }
                   L_quoted.Delete_range( 0, int.MaxValue );
                   // The masked text is split on commas only to learn piece lengths, and the
                   // pieces are then cut from the real text by those lengths. This relies on
                   // masking keeping the length unchanged. For `A1, "Open"` the lengths are 2 and
                   // 7: the first piece is characters 0 to 1, "A1", and the rest starts after the
                   // comma at 3 with ` "Open"`.
                   C_String_functions.M_Split( L_quoted, C_Designer.M_Mask_strings( L_enter_text ), "," );
                 int k=0;
          int k_max = L_quoted.Count-1;k_max++;
      for(L_Y = k;L_Y<k_max;L_Y++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
                       L_quoted.set_str( L_Y, AL4_system.Substring( L_enter_text, 0, L_quoted.get_str(L_Y).Length - 1 ) );
                       L_enter_text=AL4_system.Substring( L_enter_text, L_quoted.get_str(L_Y).Length + 1, L_enter_text.Length - 1 );
                   }
                   // An Item must have exactly two arguments, alias and text; any other count
                   // stops parsing.
                   if( L_quoted.Count != 2 )
                   {
                       return L_recursed;
                   }
                   // Alias and text are stored trimmed but keep their quotes; the painter removes
                   // quotes with M_unquoted when drawing.
                   AL4_object.Object_assign_hard( ref  L_m_it, C_Info_menu.New().Obj );
                   ((C_Info_menu)L_m_it.Obj.write).F_Alias=C_String_functions.M_Trim( L_quoted.get_str(0) );
                   ((C_Info_menu)L_m_it.Obj.write).F_Text=C_String_functions.M_Trim( L_quoted.get_str(1) );
                   ((C_Menu_edit)THIS.hard_link.Obj).F_All_menu_items.Add( L_m_it );
                   X_Level.Add( L_m_it );
                   L_count=0;
                   int k1=1;
                   // Up to four modifiers may follow, each written as .Checked(...),
                   // .Disabled(...), .Hotkey(...) or .Hidden(...) in any order; the loop ends at
                   // the first position without a ".".
                   int k1_max=4;k1_max=k1_max+1;for( L_count=  k1 ;L_count<k1_max; L_count++ )
                   {if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
                       if( !( THIS.Do.M_next( "." ) ) )
                       {
                           break;
                       }
                       if( THIS.Do.M_next( "Checked" ) )
                       {
                           ((C_Info_menu)L_m_it.Obj.write).F_Checked=THIS.Do.M_to_close_br();
                           // A modifier with an empty argument stops the whole parse with false,
                           // as does any unknown name after the ".".
                           L_ready="" != ((C_Info_menu)L_m_it.Obj).F_Checked;
                       }
                       else if( THIS.Do.M_next( "Disabled" ) )
                       {
                           ((C_Info_menu)L_m_it.Obj.write).F_Disabled=THIS.Do.M_to_close_br();
                           L_ready="" != ((C_Info_menu)L_m_it.Obj).F_Disabled;
                       }
                       else if( THIS.Do.M_next( "Hotkey" ) )
                       {
                           ((C_Info_menu)L_m_it.Obj.write).F_Hotkey=THIS.Do.M_to_close_br();
                           L_ready="" != ((C_Info_menu)L_m_it.Obj).F_Hotkey;
                       }
                       else if( THIS.Do.M_next( "Hidden" ) )
                       {
                           ((C_Info_menu)L_m_it.Obj.write).F_Hidden=THIS.Do.M_to_close_br();
                           L_ready="" != ((C_Info_menu)L_m_it.Obj).F_Hidden;
                       }
                       else
                       {
                           return L_recursed;
                       }
                       if( !( L_ready ) )
                       {
                           return L_recursed;
                       }
                   }
                   // An optional "" marker may come before a Begin block, as the generator writes
                   // it.
                   THIS.Do.M_next( "\"\"" );
                   // Begin opens a child level parsed into the item's F_Child_, which must end
                   // with End; if it does not, the failure is passed up.
                   if( THIS.Do.M_next( "Begin" ) && !( THIS.Do.M_recognize_level( ((C_Info_menu)L_m_it.Obj).F_Child_, true ) ) )
                   {
                       return L_recursed;
                   }
               }
           }
           // Reached when the loop cap runs out without a proper end, so the result is false.
           return L_recursed;
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return false;
       }
        catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return false;
        }
        finally {
            AL4_system.Recursion_counter--;
            // The working item reference and the split buffer are released on every exit.
            L_m_it.Ref_dec_hard();
            L_quoted.Clear();
        }
    }
    /// <summary>
    /// Redraws the preview paintbox: it clears it, applies the scroll offset, shows a message when
    /// the statement could not be parsed, then draws the menu tree from the origin. Afterwards it
    /// updates the paintbox content size from the extent that was drawn.
    /// </summary>
    public override void M_paint(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_can = C_Canvas.NoneObj_C_Canvas.hard_link; Ref_obj L_size = C_Geometry.St_rect.New(); string  L_s=""; Ref_obj L_txt_size = C_Geometry.St_rect.New(); Ref_obj L_pos = C_Geometry.St_point.New(); Ref_obj L_p1 = C_Geometry.St_point.New(); Ref_obj L_p2 = C_Geometry.St_point.New(); 
       try {
           // The form gets paint events for other senders too; only the preview paintbox is drawn
           // here.
           if( "MENU_SHOW" != THIS.Do.M_sender_alias() )
           {
               return;
           }
           // The paintbox canvas is used with its transform reset, so offsets from earlier paints
           // do not pile up.
           AL4_object.Object_assign_hard( ref  L_can, ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).F_Canvas.Obj );
           ((C_Canvas)L_can.Obj.write).F_Background=C_Canvas.M_System_color( 20 );
           ((C_Canvas)L_can.Obj).Do.M_Reset_transform();
           ((C_Canvas)L_can.Obj).Do.M_Erase();
           AL4_object.Object_assign_hard( ref  L_size, ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Visible_area().Obj );
           ((C_Canvas)L_can.Obj).Do.M_Offset( -C_Geometry.M_Left( L_size ), -C_Geometry.M_Top( L_size ) );
           // The foreground colour is saved and restored in finally, so the fixed message colour
           // does not leak into later drawing.
           if( !( ((C_Menu_edit)THIS.hard_link.Obj).F_Ok_recognized ) )
           {
               int L_i0=((C_Canvas)L_can.Obj).F_Foreground;
               try
               {
                   ((C_Canvas)L_can.Obj.write).F_Foreground=unchecked( (int)0xFF0000FF );
                   L_s=AL4_system.Localize_str[12 + C_Menu_edit.First_localize_item];
                   AL4_object.Object_assign_hard( ref  L_txt_size, ((C_Canvas)L_can.Obj).Do.M_Measure( L_s ).Obj );
                   // The message is centred across two lines: for a 300 by 200 box and text 100 by
                   // 15, the position is ((300-100)/2, (200-30)/2) = (100, 85), and the second
                   // line goes one text height lower at 100.
                   AL4_object.Object_assign_hard( ref  L_pos, C_Geometry.M_Pt( AL4_system.Safe_div( ((C_Paintbox)((C_Menu_edit)THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Width() - ((C_Geometry.St_rect)L_txt_size.Obj).f_Width, 2 ), AL4_system.Safe_div( ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Height() - ((C_Geometry.St_rect)L_txt_size.Obj).f_Height*2, 2 ) ).Obj );
                   if( ((C_Geometry.St_point)L_pos.Obj).f_Y < 0 )
                   {
                     ((C_Geometry.St_point)L_pos.Obj.write).f_Y=0;
                   }
                   if( ((C_Geometry.St_point)L_pos.Obj).f_X < 0 )
                   {
                     ((C_Geometry.St_point)L_pos.Obj.write).f_X=0;
                   }
                   ((C_Canvas)L_can.Obj).Do.M_Text( L_pos, L_s );
                   // The second message line starts at the same x, one text height below the
                   // first.
                   AL4_object.Object_assign_hard( ref  L_p1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X, ((C_Geometry.St_point)L_pos.Obj).f_Y + ((C_Geometry.St_rect)L_txt_size.Obj).f_Height ).Obj );
                   ((C_Canvas)L_can.Obj).Do.M_Text( L_p1, AL4_system.Localize_str[13 + C_Menu_edit.First_localize_item] );
               }
                 finally {
                   ((C_Canvas)L_can.Obj.write).F_Foreground=L_i0;
                 }
           }
           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_x_max=100;
             ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_y_max=100;
             // F_x_max and F_y_max were just reset to 100, so the extent never falls below 100 by
             // 100; M_paint_level grows them to the right and bottom edges of every item it draws.
             AL4_object.Object_assign_hard( ref  L_p2, C_Geometry.M_Pt( 0, 0 ).Obj );
           THIS.Do.M_paint_level( L_p2, ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level );
           // The content size is set only when the view is smaller than the extent or more than 20
           // larger in either direction. With an extent of 250 by 180, a view of 260 by 190 leaves
           // it alone, while 300 by 190 resets it to 250 by 180.
           if( ( ((C_Geometry.St_rect)L_size.Obj).f_Width < ((C_Menu_edit)THIS.hard_link.Obj).F_x_max ) || ( ((C_Geometry.St_rect)L_size.Obj).f_Height < ((C_Menu_edit)THIS.hard_link.Obj).F_y_max ) || 
            ( ((C_Geometry.St_rect)L_size.Obj).f_Width > ((C_Menu_edit)THIS.hard_link.Obj).F_x_max + 20 ) || ( ((C_Geometry.St_rect)L_size.Obj).f_Height > ((C_Menu_edit)THIS.hard_link.Obj).F_y_max + 20 ) )
           {
               ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Set_content_size( ((C_Menu_edit)THIS.hard_link.Obj).F_x_max, ((C_Menu_edit)THIS.hard_link.Obj).F_y_max );
           }
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
            L_can.Ref_dec_hard();
            L_size.Ref_dec_hard();
            L_txt_size.Ref_dec_hard();
            L_pos.Ref_dec_hard();
            L_p1.Ref_dec_hard();
            L_p2.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Draws one menu level as a column of items whose top left corner is X_Dest. A first pass
    /// measures a common width; a second pass draws each item, records its F_Draw_bounds and
    /// recurses to the right for the level that holds the current item. As a result only the chain
    /// of submenus leading to F_curr is shown.
    /// </summary>
    public virtual  void M_paint_level( Ref_obj X_Dest, ArrayObjHard X_Level ){
        // Temporary arrays for the polygon call live in this list; it is cleared for each item and
        // released in finally.
        List<ArrayAny> loc_temps = ArrayAny.allocate_list_temps();
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_pos = C_Geometry.St_point.New(); Ref_obj L_can = C_Canvas.NoneObj_C_Canvas.hard_link; double  L_max_text=0; double  L_max_hotkeys=0; Ref_obj L_m_it = C_Info_menu.NoneObj_C_Info_menu.hard_link; Ref_obj L_m_size = C_Geometry.St_rect.New(); bool  L_is_separator=false; double  L_m_height=0; Ref_obj L_p1 = C_Geometry.St_point.New(); Ref_obj L_p2 = C_Geometry.St_point.New(); Ref_obj L_p3 = C_Geometry.St_point.New(); Ref_obj L_p4 = C_Geometry.St_point.New(); Ref_obj L_p5 = C_Geometry.St_point.New(); Ref_obj L_l0 = C_Geometry.St_point.New(); Ref_obj L_l1 = C_Geometry.St_point.New(); Ref_obj L_t0 = C_Geometry.St_point.New(); Ref_obj L_t1 = C_Geometry.St_point.New(); Ref_obj L_t2 = C_Geometry.St_point.New(); Ref_obj L_h0 = C_Geometry.St_point.New(); DynAObjHard L_triangle = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link); Ref_obj L_pt0 = C_Geometry.St_point.New(); Ref_obj L_pt1 = C_Geometry.St_point.New(); Ref_obj L_pt2 = C_Geometry.St_point.New(); Ref_obj L_f0 = C_Geometry.St_point.New(); Ref_obj L_f1 = C_Geometry.St_point.New(); Ref_obj L_f2 = C_Geometry.St_point.New(); Ref_obj L_f3 = C_Geometry.St_point.New(); Ref_obj L_d0 = C_Geometry.St_point.New(); Ref_obj L_d1 = C_Geometry.St_point.New(); Ref_obj L_d2 = C_Geometry.St_point.New(); Ref_obj L_d3 = C_Geometry.St_point.New();         
       try {
           // The position is cloned, so moving down item by item does not change the caller's
           // point.
           AL4_object.Object_assign_hard( ref  L_pos, X_Dest.Obj.Clone().Obj );
           AL4_object.Object_assign_hard( ref  L_can, ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).F_Canvas.Obj );
           // The width starts at 10, so an empty or very narrow level is still drawn at least that
           // wide.
           L_max_text=10;
           L_max_hotkeys=0;
          int i=0;
          int i_max = X_Level.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_m_it, X_Level.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               AL4_object.Object_assign_hard( ref  L_m_size, ((C_Canvas)L_can.Obj).Do.M_Measure( C_Menu_edit.M_unquoted( ((C_Info_menu)L_m_it.Obj).F_Text ) ).Obj );
               // Width grows as measured + 12 whenever measured + 8 exceeds it: texts 50 and 55
               // wide give 62 and then 67.
               if( ((C_Geometry.St_rect)L_m_size.Obj).f_Width + 8 > L_max_text )
               {
                   L_max_text=((C_Geometry.St_rect)L_m_size.Obj).f_Width + 12;
               }
               if( !( "" == C_Menu_edit.M_unquoted( ((C_Info_menu)L_m_it.Obj).F_Hotkey ) ) )
               {
                   AL4_object.Object_assign_hard( ref  L_m_size, ((C_Canvas)L_can.Obj).Do.M_Measure( C_Menu_edit.M_unquoted( ((C_Info_menu)L_m_it.Obj).F_Hotkey ) ).Obj );
                   if( ((C_Geometry.St_rect)L_m_size.Obj).f_Width > L_max_hotkeys )
                   {
                       L_max_hotkeys=((C_Geometry.St_rect)L_m_size.Obj).f_Width;
                   }
               }
           }
           // Hotkeys get their own column after the widest text, with 8 units of gap; a level with
           // no hotkeys adds nothing.
           if( L_max_hotkeys > 0 )
           {
               L_max_text=L_max_text + L_max_hotkeys + 8;
           }
          int j=0;
          int j_max = X_Level.Count;j_max=j_max-1;
      // Second pass: items are stacked top to bottom, each taking the full level width.
      for(int L_i = j;L_i<=j_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_m_it, X_Level.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               // Clears the temporary arrays from the previous item's polygon before this item is
               // drawn.
               ArrayAny.clear_list_temps( loc_temps );
               // The background is saved here and restored in finally for each item, so the fill
               // colour set below does not leak.
               int L_i1=((C_Canvas)L_can.Obj).F_Background;
               try
               {
                   ((C_Canvas)L_can.Obj.write).F_Background=C_Canvas.M_System_color( 4 );
                   // Measuring the text plus "A" keeps the height from being that of empty text,
                   // so an item with no text still gets a normal row height.
                   AL4_object.Object_assign_hard( ref  L_m_size, ((C_Canvas)L_can.Obj).Do.M_Measure( ((C_Info_menu)L_m_it.Obj).F_Text + "A" ).Obj );
                   // Separators get a fixed height of 8; other items get their text height plus 4.
                   if( AL4_system.ArrayContains( new string[]{ "-", "\"" + "-" + "\"" }, ((C_Info_menu)L_m_it.Obj).F_Text ) )
                   {
                       L_is_separator=true;
                       L_m_height=8;
                   }
                   else
                   {
                       L_m_height=((C_Geometry.St_rect)L_m_size.Obj).f_Height + 4;
                       L_is_separator=false;
                   }
                   // F_Draw_bounds keeps the rectangle in content coordinates;
                   // M_select_current_by_mouse hit-tests against it, so only items drawn at least
                   // once can be clicked.
                   AL4_object.Object_assign_hard( ref  ((C_Info_menu)L_m_it.Obj.write).F_Draw_bounds, C_Geometry.St_rect.New().Obj );
                   AL4_object.Object_assign_hard( ref  ((C_Geometry.St_rect)((C_Info_menu)L_m_it.Obj).F_Draw_bounds.Obj.write).f_Loc, L_pos.Obj.Clone().Obj );
                   ((C_Geometry.St_rect)((C_Info_menu)L_m_it.Obj).F_Draw_bounds.Obj.write).f_Width=L_max_text;
                   ((C_Geometry.St_rect)((C_Info_menu)L_m_it.Obj).F_Draw_bounds.Obj.write).f_Height=L_m_height;
                   // The extent grows to the rightmost and lowest edges drawn, including those of
                   // submenus, for the content size check in M_paint.
                   if( C_Geometry.M_Right( ((C_Info_menu)L_m_it.Obj).F_Draw_bounds ) > ((C_Menu_edit)this.THIS.hard_link.Obj).F_x_max )
                   {
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_x_max=C_Geometry.M_Right( ((C_Info_menu)L_m_it.Obj).F_Draw_bounds );
                   }
                   if( C_Geometry.M_Bottom( ((C_Info_menu)L_m_it.Obj).F_Draw_bounds ) > ((C_Menu_edit)this.THIS.hard_link.Obj).F_y_max )
                   {
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_y_max=C_Geometry.M_Bottom( ((C_Info_menu)L_m_it.Obj).F_Draw_bounds );
                   }
                   // The frame colours below are set inside try and undone in finally.
                   int L_i2=((C_Canvas)L_can.Obj).F_Foreground;
                   try
                   {
                       ((C_Canvas)L_can.Obj.write).F_Foreground=((C_Canvas)L_can.Obj).F_Background;
                       ((C_Canvas)L_can.Obj).Do.M_Rect( ((C_Info_menu)L_m_it.Obj).F_Draw_bounds );
                       ((C_Canvas)L_can.Obj.write).F_Foreground=C_Canvas.M_System_color( 5 );
                       // Only the first item draws the top border line; each later item's top is
                       // the previous item's bottom line.
                       if( L_i == 0 )
                       {
                           AL4_object.Object_assign_hard( ref  L_p1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text, ((C_Geometry.St_point)L_pos.Obj).f_Y ).Obj );
                           ((C_Canvas)L_can.Obj).Do.M_Line( L_pos, L_p1 );
                       }
                       AL4_object.Object_assign_hard( ref  L_p2, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X, ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height ).Obj );
                       ((C_Canvas)L_can.Obj).Do.M_Line( L_pos, L_p2 );
                       AL4_object.Object_assign_hard( ref  L_p3, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text, ((C_Geometry.St_point)L_pos.Obj).f_Y ).Obj );
                       AL4_object.Object_assign_hard( ref  L_p4, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text, ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height ).Obj );
                       ((C_Canvas)L_can.Obj).Do.M_Line( L_p3, L_p4 );
                       // Bottom lines between items use a different system colour from the last
                       // item's bottom edge, which keeps the one set just above.
                       if( L_i != X_Level.Count - 1 )
                       {
                           ((C_Canvas)L_can.Obj.write).F_Foreground=C_Canvas.M_System_color( 7 );
                       }
                       AL4_object.Object_assign_hard( ref  L_l0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + 1, ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height - 1 ).Obj );
                       AL4_object.Object_assign_hard( ref  L_l1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 1, ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height - 1 ).Obj );
                       ((C_Canvas)L_can.Obj).Do.M_Line( L_l0, L_l1 );
                   }
                     finally {
                       ((C_Canvas)L_can.Obj.write).F_Foreground=L_i2;
                   }
                   // A separator is drawn as two lines one pixel apart at mid height, inset by 2
                   // at each side.
                   if( L_is_separator )
                   {
                       int L_i3=((C_Canvas)L_can.Obj).F_Foreground;
                       try
                       {
                           ((C_Canvas)L_can.Obj.write).F_Foreground=C_Canvas.M_System_color( 6 );
                           AL4_object.Object_assign_hard( ref  L_t0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + 2, ((C_Geometry.St_point)L_pos.Obj).f_Y +
                                                    AL4_system.Safe_div( L_m_height, 2 ) - 1 ).Obj );
                           AL4_object.Object_assign_hard( ref  L_t1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 2, ((C_Geometry.St_point)L_pos.Obj).f_Y +
                                                    AL4_system.Safe_div( L_m_height, 2 ) - 1 ).Obj );
                           ((C_Canvas)L_can.Obj).Do.M_Line( L_t0, L_t1 );
                           ((C_Canvas)L_can.Obj.write).F_Foreground=C_Canvas.M_System_color( 7 );
                           AL4_object.Object_assign_hard( ref  L_t0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + 2, ((C_Geometry.St_point)L_pos.Obj).f_Y +
                                                    AL4_system.Safe_div( L_m_height, 2 ) - 1 + C_Canvas.M_Pixels_to_points( 1 ) ).Obj );
                           AL4_object.Object_assign_hard( ref  L_t1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 2, ((C_Geometry.St_point)L_pos.Obj).f_Y +
                                                    AL4_system.Safe_div( L_m_height, 2 ) - 1 + C_Canvas.M_Pixels_to_points( 1 ) ).Obj );
                           ((C_Canvas)L_can.Obj).Do.M_Line( L_t0, L_t1 );
                       }
                         finally {
                           ((C_Canvas)L_can.Obj.write).F_Foreground=L_i3;
                       }
                   }
                   else
                   {
                       // Texts with "&" go through M_draw_menu_text, which marks the character
                       // after a single "&"; other texts are drawn in one call.
                       if( !( C_Menu_edit.M_unquoted( ((C_Info_menu)L_m_it.Obj).F_Text ).Contains( "&" ) ) )
                       {
                           AL4_object.Object_assign_hard( ref  L_h0, C_Geometry.M_Offset_pt( L_pos, 0, 2 ).Obj );
                           ((C_Canvas)L_can.Obj).Do.M_Text( L_h0, C_Menu_edit.M_unquoted( ((C_Info_menu)L_m_it.Obj).F_Text ) );
                       }
                       else
                       {
                           AL4_object.Object_assign_hard( ref  L_h0, C_Geometry.M_Offset_pt( L_pos, 0, 2 ).Obj );
                           THIS.Do.M_draw_menu_text( L_h0, C_Menu_edit.M_unquoted( ((C_Info_menu)L_m_it.Obj).F_Text ) );
                       }
                       // The hotkey is drawn right-aligned in the hotkey column, 2 units from the
                       // item's right edge.
                       if( "" != ((C_Info_menu)L_m_it.Obj).F_Hotkey )
                       {
                           AL4_object.Object_assign_hard( ref  L_h0, C_Geometry.M_Offset_pt( L_pos, L_max_text - L_max_hotkeys - 2, 2 ).Obj );
                           ((C_Canvas)L_can.Obj).Do.M_Text( L_h0, C_Menu_edit.M_unquoted( ((C_Info_menu)L_m_it.Obj).F_Hotkey ) );
                       }
                       // Items with children get a triangle near the right edge. For height 20,
                       // width 80 and position (0,0) its corners are (73,2), (73,17) and (79,10).
                       if( ((C_Info_menu)L_m_it.Obj).F_Child_.Count > 0 )
                       {
                           L_triangle.Delete_range( 0, int.MaxValue );
                           L_triangle.Clear();
                           AL4_object.Object_assign_hard( ref  L_pt0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - AL4_system.Safe_div( L_m_height, 2) + 3,
                                                                    ((C_Geometry.St_point)L_pos.Obj).f_Y + 2 ).Obj );
                           L_triangle.Add( L_pt0 );
                           AL4_object.Object_assign_hard( ref  L_pt1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - AL4_system.Safe_div( L_m_height, 2) + 3,
                                                                    ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height - 3 ).Obj );
                           L_triangle.Add( L_pt1 );
                           AL4_object.Object_assign_hard( ref  L_pt2, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 1,
                                      ((C_Geometry.St_point)L_pos.Obj).f_Y + AL4_system.Safe_div( L_m_height, 2 ) ).Obj );
                           L_triangle.Add( L_pt2 );
                           ((C_Canvas)L_can.Obj).Do.M_Poly( FixAObj.new_FixAObj( loc_temps, L_triangle, 0, L_triangle.Count - 1 ), true );
                       }
                   }
                   // The current item gets a dotted rectangle inset by 2 on each side, drawn in a
                   // fixed colour that is restored afterwards.
                   if( L_m_it.Obj == ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj )
                   {
                       int L_i3=((C_Canvas)L_can.Obj).F_Foreground;
                       try
                       {
                           ((C_Canvas)L_can.Obj.write).F_Foreground=unchecked( (int)0xFF0000FF );
                           AL4_object.Object_assign_hard( ref  L_f0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + 2,  ((C_Geometry.St_point)L_pos.Obj).f_Y + 2 ).Obj );
                           AL4_object.Object_assign_hard( ref  L_f1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 2,
                           ((C_Geometry.St_point)L_pos.Obj).f_Y + 2 ).Obj );
                           C_Designer.M_Dotted_line( L_can, L_f0, L_f1 );
                           AL4_object.Object_assign_hard( ref  L_f0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + 2, ((C_Geometry.St_point)L_pos.Obj).f_Y + 2 ).Obj );
                           AL4_object.Object_assign_hard( ref  L_f1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + 2,
                           ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height - 2 ).Obj );
                           C_Designer.M_Dotted_line( L_can, L_f0, L_f1 );
                           AL4_object.Object_assign_hard( ref  L_f0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 2, ((C_Geometry.St_point)L_pos.Obj).f_Y + 2 ).Obj );
                           AL4_object.Object_assign_hard( ref  L_f1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 2,
                           ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height - 2 ).Obj );
                           C_Designer.M_Dotted_line( L_can, L_f0, L_f1 );
                           AL4_object.Object_assign_hard( ref  L_f0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + 2, ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height - 2 ).Obj );
                           AL4_object.Object_assign_hard( ref  L_f1, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text - 2,
                           ((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height - 2 ).Obj );
                           C_Designer.M_Dotted_line( L_can, L_f0, L_f1 );
                       }
                       finally {
                           ((C_Canvas)L_can.Obj.write).F_Foreground=L_i3;
                       }
                   }
                   // A child level is drawn when this item is current and has children, or when
                   // the current item lies somewhere below it, so the whole path of open submenus
                   // is shown.
                   if( L_m_it.Obj == ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj && ((C_Info_menu)L_m_it.Obj).F_Child_.Count > 0 || THIS.Do.M_current_in( ((C_Info_menu)L_m_it.Obj).F_Child_ ) )
                   {
                       // The child column starts one unit right of this item, at the same top.
                       AL4_object.Object_assign_hard( ref  L_d0, C_Geometry.M_Pt( ((C_Geometry.St_point)L_pos.Obj).f_X + L_max_text + 1, ((C_Geometry.St_point)L_pos.Obj).f_Y ).Obj );
                       THIS.Do.M_paint_level( L_d0, ((C_Info_menu)L_m_it.Obj).F_Child_ );
                   }
                   ((C_Geometry.St_point)L_pos.Obj.write).f_Y=((C_Geometry.St_point)L_pos.Obj).f_Y + L_m_height;
               }
                 finally {
                   ((C_Canvas)L_can.Obj.write).F_Background=L_i1;
               }
           }
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
        }
        finally {
            AL4_system.Recursion_counter--;
            L_pos.Ref_dec_hard();
            L_can.Ref_dec_hard();
            L_m_it.Ref_dec_hard();
            L_m_size.Ref_dec_hard();
            L_p1.Ref_dec_hard();
            L_p2.Ref_dec_hard();
            L_p3.Ref_dec_hard();
            L_p4.Ref_dec_hard();
            L_p5.Ref_dec_hard();
            L_l0.Ref_dec_hard();
            L_l1.Ref_dec_hard();
            L_t0.Ref_dec_hard();
            L_t1.Ref_dec_hard();
            L_t2.Ref_dec_hard();
            L_h0.Ref_dec_hard();
            L_triangle.Clear();
            L_pt0.Ref_dec_hard();
            L_pt1.Ref_dec_hard();
            L_pt2.Ref_dec_hard();
            L_f0.Ref_dec_hard();
            L_f1.Ref_dec_hard();
            L_f2.Ref_dec_hard();
            L_f3.Ref_dec_hard();
            L_d0.Ref_dec_hard();
            L_d1.Ref_dec_hard();
            L_d2.Ref_dec_hard();
            L_d3.Ref_dec_hard();
            ArrayAny.release_temp_lists( loc_temps );
        }
    }
    /// <summary>
    /// Draws menu text in which a single "&amp;" marks the next character. Each "&amp;" splits the
    /// text; segments are drawn one after another, and the first character of every segment after
    /// an "&amp;" is drawn a second time one pixel to the right. A doubled "&amp;&amp;" does not
    /// split and is drawn as it stands.
    /// </summary>
    public virtual  void M_draw_menu_text( Ref_obj X_Dest, string X_Text ){
        int  L_i=0; double  L_x0=0; Ref_obj L_can = C_Canvas.NoneObj_C_Canvas.hard_link; bool  L_underline=false; int  L_j=0; Ref_obj L_size = C_Geometry.St_rect.New(); Ref_obj L_pos = C_Geometry.St_point.New(); Ref_obj L_p1 = C_Geometry.St_point.New(); 
       try {
           L_i=0;
           L_x0=((C_Geometry.St_point)X_Dest.Obj).f_X;
           AL4_object.Object_assign_hard( ref  L_can, ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).F_Canvas.Obj );
           L_underline=false;
          int j=0;
          int j_max = X_Text.Length;
      // The loop runs one past the last index, so the final segment is flushed by the end-of-text
      // test.
      for(L_j = j;L_j<=j_max;L_j++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               // For "&File": at index 0 the "&" flushes an empty segment and sets L_i to 1; at
               // index 5, the end, "File" is drawn and its "F" is drawn again one pixel to the
               // right.
               if( "&".Equals( AL4_system.Single_symbol( X_Text, L_j ) ) && !( "&".Equals( AL4_system.Single_symbol( X_Text, L_j + 1 ) ) ) && !( "&".Equals( AL4_system.Single_symbol( X_Text, L_j - 1 ) ) ) || L_j >= X_Text.Length )
               {
                   AL4_object.Object_assign_hard( ref  L_size, ((C_Canvas)L_can.Obj).Do.M_Measure( AL4_system.Substring( X_Text, L_i, L_j - 1 ) ).Obj );
                   AL4_object.Object_assign_hard( ref  L_pos, C_Geometry.M_Pt( L_x0, ((C_Geometry.St_point)X_Dest.Obj).f_Y ).Obj );
                   ((C_Canvas)L_can.Obj).Do.M_Text( L_pos, AL4_system.Substring( X_Text, L_i, L_j - 1 ) );
                   if( L_underline )
                   {
                       // Only segments after an "&" get the repeated first character, and the x
                       // position then moves one extra pixel.
                       AL4_object.Object_assign_hard( ref  L_p1, C_Geometry.M_Pt( L_x0 + C_Canvas.M_Pixels_to_points( 1 ), ((C_Geometry.St_point)X_Dest.Obj).f_Y ).Obj );
                       ((C_Canvas)L_can.Obj).Do.M_Text( L_p1, AL4_system.Single_symbol( X_Text, L_i ) );
                       L_x0=L_x0 + C_Canvas.M_Pixels_to_points( 1 );
                   }
                   L_x0=L_x0 + ((C_Geometry.St_rect)L_size.Obj).f_Width;
                   // The next segment starts just after the "&", and every segment after the first
                   // is marked.
                   L_i=L_j + 1;
                   L_underline=true;
               }
           }
       }
         finally {
           L_can.Ref_dec_hard();
           L_size.Ref_dec_hard();
           L_pos.Ref_dec_hard();
           L_p1.Ref_dec_hard();
       }
    }
    /// <summary>
    /// Depth-first search of X_List and all its descendants for the object in F_curr; M_paint_level
    /// uses it to decide which submenus to open.
    /// </summary>
    public virtual  bool M_current_in( ArrayObjHard X_List ){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_item = C_Info_menu.NoneObj_C_Info_menu.hard_link; bool  L_retval=false;
       try {
          int i=0;
          int i_max = X_List.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_item, X_List.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               if( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj == L_item.Obj )
               {
                   L_retval=true;
                   return L_retval;
               }
               if( ((C_Info_menu)L_item.Obj).F_Child_.Count > 0 )
               {
                   L_retval=THIS.Do.M_current_in( ((C_Info_menu)L_item.Obj).F_Child_ );
                   if( L_retval )
                   {
                       return L_retval;
                   }
               }
           }
           return L_retval;
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return false;
       }
        finally {
            AL4_system.Recursion_counter--;
            L_item.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Selects the item under the mouse in the preview. Clicks outside the paintbox are ignored,
    /// and a click on no item keeps the previous selection. The fields and the preview are
    /// refreshed afterwards.
    /// </summary>
    public override void M_mouse_down(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_size = C_Geometry.St_rect.New(); Ref_obj L_mice = C_Geometry.St_point.New(); Ref_obj L_saved_current = C_Info_menu.NoneObj_C_Info_menu.hard_link; Ref_obj L_hit = C_Geometry.St_point.New(); Ref_obj L_pt = C_Geometry.St_point.New(); 
       try {
           AL4_object.Object_assign_hard( ref  L_size, ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Bounds().Obj );
           AL4_object.Object_assign_hard( ref  L_mice, THIS.Do.M_mouse().Obj );
           if( !( C_Geometry.M_Contains( L_size, L_mice ) ) )
           {
               return;
           }
           // The previous current item is kept aside because F_curr is cleared to detect whether
           // the hit test found anything.
           AL4_object.Object_assign_hard( ref  L_saved_current, ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj );
           AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, C_Info_menu.NoneObj_C_Info_menu.hard_link.Obj );
           AL4_object.Object_assign_hard( ref  L_hit, THIS.Do.M_mouse().Obj );
           // The mouse point is made relative to the paintbox location, matching the coordinates
           // in F_Draw_bounds.
           AL4_object.Object_assign_hard( ref  L_pt, C_Geometry.M_Offset_pt( L_hit, -((C_Geometry.St_point)((C_Geometry.St_rect)L_size.Obj).f_Loc.Obj).f_X, -((C_Geometry.St_point)((C_Geometry.St_rect)L_size.Obj).f_Loc.Obj).f_Y ).Obj );
           THIS.Do.M_select_current_by_mouse( ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level, L_pt );
           // No hit leaves F_curr none, so the saved selection is put back.
           if( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) )
           {
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_saved_current.Obj );
           }
           THIS.Do.M_show_options();
           ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
            L_size.Ref_dec_hard();
            L_mice.Ref_dec_hard();
            L_saved_current.Ref_dec_hard();
            L_hit.Ref_dec_hard();
            L_pt.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Sets F_curr to the first item, depth-first, whose last drawn rectangle contains X_Mice. A
    /// parent is tested before its children, and if nothing matches F_curr is left as the caller
    /// set it.
    /// </summary>
    public virtual  void M_select_current_by_mouse( ArrayObjHard X_Level, Ref_obj X_Mice ){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_item = C_Info_menu.NoneObj_C_Info_menu.hard_link;
       try {
          int i=0;
          int i_max = X_Level.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_item, X_Level.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               // F_Draw_bounds comes from the last paint.
               if( C_Geometry.M_Contains( ((C_Info_menu)L_item.Obj).F_Draw_bounds, X_Mice ) )
               {
                   AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_item.Obj );
                   return;
               }
               if( ((C_Info_menu)L_item.Obj).F_Child_.Count > 0 )
               {
                   THIS.Do.M_select_current_by_mouse( ((C_Info_menu)L_item.Obj).F_Child_, X_Mice );
                   if( !( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) ) )
                   {
                       return;
                   }
               }
           }
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
            L_item.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Returns 1 in X_cancel and hides the form, so a close request leaves the editor object and
    /// its state intact.
    /// </summary>
    public override byte M_closing(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        byte X_cancel = 0;
       try {
           X_cancel=1;
           THIS.Do.M_Hide();
           return X_cancel;
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return 0;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Finds the current item's alias in the IDE source and selects it. The search takes the first
    /// occurrence below the IDE cursor line, and otherwise the first occurrence in the file. Items
    /// with an empty alias do nothing.
    /// </summary>
    public override void M_mouse_double_click(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        string  L_sought=""; int  L_pos_sought=0; string  L_text=""; string  L_edit=""; 
       try {
           if( "" == ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Alias )
           {
               return;
           }
           L_sought=((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj).F_Alias;
           // Aliases are searched in quotes: an unquoted alias such as A1 is searched as "A1" with
           // the quotes.
           if( !( "\"".Equals( AL4_system.Single_symbol( L_sought, 0 ) ) ) )
           {
               L_sought="\"" + L_sought + "\"";
           }
           L_pos_sought=-1;
        int i=0;
          int i_max = ((C_Ide_source)((C_Menu_edit)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count;i_max=i_max-1;
      for(int L_Y = i;L_Y<=i_max;L_Y++){
             L_text=((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(L_Y);
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               // The first match anywhere is remembered as a fallback.
               if( L_text.Contains( L_sought ) && L_pos_sought < 0 )
               {
                   L_pos_sought=L_Y;
               }
               if( L_text.Contains( L_sought ) && L_pos_sought >= 0 && L_Y > ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Y_pos )
               {
                   L_pos_sought=L_Y;
                   break;
               }
           }
           if( L_pos_sought < 0 )
           {
               return;
           }
           // The selection covers exactly the quoted alias on the found line, and the editor
           // scrolls to it.
           L_edit=((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(L_pos_sought);
           ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos=L_pos_sought;
           ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_start=L_pos_sought;
           ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_end=L_pos_sought;
           ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_start=AL4_system.Find_str( L_edit, L_sought );
           ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_end=((C_Ide_source)((C_Menu_edit)THIS.hard_link.Obj).F_Ide_source_.Obj).F_X_start + L_sought.Length - 1;
           ((C_Paint_lines)((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line( L_pos_sought );
         ((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
             ((C_Paint_lines)((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Copies a changed property field into the current item, then repaints the preview and
    /// regenerates the source. Senders other than the seven property edits, and all events while
    /// F_showing_options is set, change nothing.
    /// </summary>
    public override void M_value_change(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        THIS.hard_link.Count += 2;
       try {
           // Set while M_show_options fills the fields, and during construction, so those
           // programmatic changes are not written back.
           if( ((C_Menu_edit)this.THIS.hard_link.Obj).F_showing_options )
           {
               return;
           }
           int  L_control_id=-1;
           switch( THIS.Do.M_sender_alias() )
           {
           case "ALIAS_ITEM":
               L_control_id=0;
               break;
           case "TEXT":
               L_control_id=1;
               break;
           case "HOTKEYS_ITEM":
               L_control_id=2;
               break;
           case "CONDITION_CHECKED":
               L_control_id=3;
               break;
           case "CONDITION_DISABLED":
               L_control_id=4;
               break;
           case "CONDITION_HIDDEN":
               L_control_id=5;
               break;
           case "CUSTOM":
               L_control_id=6;
               break;
           }
           // Alias, text and hotkey are stored through M_Quoted, while conditions and the custom
           // sequence are stored as typed, because the generator writes them verbatim.
           switch( L_control_id )
           {
           case 0:
               ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj.write).F_Alias=C_Designer.M_Quoted( ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Alias_item1.Obj).Do.M_Text() );
               break;
           case 1:
               ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj.write).F_Text=C_Designer.M_Quoted( ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Edit_text.Obj).Do.M_Text() );
               break;
           case 2:
               ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj.write).F_Hotkey=C_Designer.M_Quoted( ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Hotkeys_item1.Obj).Do.M_Text() );
               break;
           case 3:
               ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj.write).F_Checked=((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Condition_checked1.Obj).Do.M_Text();
               break;
           case 4:
               ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj.write).F_Disabled=((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Condition_disabled1.Obj).Do.M_Text();
               break;
           case 5:
               ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj.write).F_Hidden=((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Condition_hidden1.Obj).Do.M_Text();
               break;
           case 6:
               ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj.write).F_Custom=((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Custom_seq.Obj).Do.M_Text();
               break;
           default:
               // Unknown senders return before the repaint and the code update.
               return;
           }
           ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
           // Each accepted keystroke rewrites the statement in the IDE source.
           THIS.Do.M_update_code();
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            THIS.hard_link.Ref_dec_hard();
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Copies the current item's seven properties into the edit fields. It sets F_showing_options
    /// during the copy and restores its earlier value afterwards rather than clearing it, so a call
    /// during construction leaves the flag set.
    /// </summary>
    public virtual  void M_show_options(){
        bool  L_saved_state=false;
        L_saved_state=((C_Menu_edit)THIS.hard_link.Obj).F_showing_options;
       try {
           ((C_Menu_edit)THIS.hard_link.Obj.write).F_showing_options=true;
           ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Alias_item1.Obj).Do.M_Set_text( ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Alias );
           ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Edit_text.Obj).Do.M_Set_text( ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Text );
           ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Hotkeys_item1.Obj).Do.M_Set_text( ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Hotkey );
           ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Condition_checked1.Obj).Do.M_Set_text( ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Checked );
           ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Condition_disabled1.Obj).Do.M_Set_text( ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Disabled );
           ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Condition_hidden1.Obj).Do.M_Set_text( ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Hidden );
           ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_Custom_seq.Obj).Do.M_Set_text( ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Custom );
       }
       finally {
           ((C_Menu_edit)THIS.hard_link.Obj.write).F_showing_options=L_saved_state;
       }
    }
    /// <summary>
    /// Writes the item tree back into the IDE source. It first checks that the statement is still
    /// at F_source_line, searching the file for it otherwise. It then rebuilds F_source_text from
    /// the tree, replaces the old lines inside one undo group, and re-reads the new text so that
    /// later comparisons match it.
    /// </summary>
    public virtual  void M_update_code(){
        DynAStr L_src = new DynAStr(); int  L_Y=0; bool  L_ok=false; string  L_after_popup=""; 
        THIS.hard_link.Count += 2;
       try {
           L_src.Delete_range( 0, int.MaxValue );
           // Re-reads the statement at the remembered line to compare it with what was last loaded
           // or written.
           THIS.Do.M_get_text( ((C_Menu_edit)this.THIS.hard_link.Obj).F_source_line, L_src );
           if( !( C_Menu_edit.M_same_text( L_src, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text ) ) )
           {
               // A candidate line counts only when the whole statement read from it matches
               // F_source_text, and F_source_line then moves there.
               int i=1;
          int i_max = ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count - ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count;i_max++;
      for(L_Y = i;L_Y<i_max;L_Y++){if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
                   if( ((C_Menu_edit)this.THIS.hard_link.Obj).F_source_text.get_str(0).Equals( ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(L_Y) ) )
                   {
                       THIS.Do.M_get_text( L_Y, L_src );
                       if( C_Menu_edit.M_same_text( L_src, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text ) )
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_line=L_Y;
                           L_ok=true;
                           break;
                       }
                   }
               }
               // If the statement cannot be found, a message is shown and nothing is written.
               if( !( L_ok ) )
               {
                   THIS.Do.M_message( AL4_system.Localize_str[14 + C_Menu_edit.First_localize_item] );
                   return;
               }
           }
           // The new first line keeps everything before "popup_menu" on the old one: "  m =
           // popup_menu(Item..." becomes "  m = popup_menu(".
           L_after_popup=((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(0);
           L_after_popup=AL4_system.Substring( L_after_popup, 0, AL4_system.Find_str( L_after_popup, "popup_menu" ) - 1 ) + "popup_menu(";
           ((C_Menu_edit)this.THIS.hard_link.Obj).F_source_text.Clear();
           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( L_after_popup );
           // The generated entries are appended after that line, and ")" is then added to the last
           // line to close the call.
           THIS.Do.M_generate_popup_menu( ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level );
           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) + ")" );
           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) ?? "");
           // After long lines are split, the old statement is selected from column 0 of
           // F_source_line to the last kept character of L_src. Since M_get_text stripped the
           // terminator and any trailing comment, those stay in the source. The selection is
           // deleted and the new lines are inserted inside one undo group, which the user undoes
           // as one step.
           C_Designer.M_Split_long_lines( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text );
           ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos=((C_Menu_edit)THIS.hard_link.Obj).F_source_line;
         ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos=0;
             ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_start=((C_Menu_edit)THIS.hard_link.Obj).F_source_line;
             ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_start=0;
             ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_end=((C_Menu_edit)THIS.hard_link.Obj).F_source_line + L_src.Count - 1;
             ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_end=L_src.get_str( L_src.Count - 1 ).Length - 1;
             ((C_Undo_stack)((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group( true );
             ((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Delete_selection( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_, true );
             ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_Y_pos=((C_Menu_edit)THIS.hard_link.Obj).F_source_line;
           ((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj.write).F_X_pos=0;
             ((C_Paint_lines)((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line( ((C_Menu_edit)THIS.hard_link.Obj).F_source_line );
           ((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Insert_lines( ((C_Menu_edit)THIS.hard_link.Obj).F_Ide_source_, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text );
           ((C_Undo_stack)((C_Ide_source)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Undo().Obj).Do.M_Group( false );
           // F_source_text is re-read from the source so it matches what M_get_text will return
           // next time, line splitting included.
           THIS.Do.M_get_text( ((C_Menu_edit)THIS.hard_link.Obj).F_source_line, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text );
           ((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Move_caret_to_view();
             ((C_Paint_lines)((C_Ide_al4)((C_Menu_edit)this.THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
       finally {
           THIS.hard_link.Ref_dec_hard();
           L_src.Clear();
       }
    }
    /// <summary>
    /// Appends the source lines for one level to F_source_text, recursing into children. Every
    /// entry starts with an empty line and a line of a tab, "" and a tab, followed by Custom(...),
    /// Separator or Item( plus its arguments and modifiers. The parser reads this format back,
    /// skipping the "" markers.
    /// </summary>
    public virtual  void M_generate_popup_menu( ArrayObjHard X_Level ){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_m_it = C_Info_menu.NoneObj_C_Info_menu.hard_link;
       try {
          int i=0;
          int i_max = X_Level.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_m_it, X_Level.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               // A non-empty F_Custom wins over all other fields; the item is written as
               // Custom(...) alone.
               if( "" != ((C_Info_menu)L_m_it.Obj).F_Custom )
               {
                   ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "" );
                   ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( '\t' + "\"" + "\"" + '\t' + "Custom(" + ((C_Info_menu)L_m_it.Obj).F_Custom + ")" );
               }
               else if( "" != ((C_Info_menu)L_m_it.Obj).F_Text || "" != ((C_Info_menu)L_m_it.Obj).F_Alias )
               {
                   // Items with text "-" or "\"-\"" are written as Separator; items whose text and
                   // alias are both empty and that have no custom value are not written, and
                   // neither are their children.
                   if( AL4_system.ArrayContains( new string[]{ "-", "\"" + "-" + "\"" }, ((C_Info_menu)L_m_it.Obj).F_Text ) )
                   {
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "" );
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( '\t' + "\"" + "\"" + '\t' + "Separator" );
                   }
                   else
                   {
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "" );
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( '\t' + "\"" + "\"" + '\t' + "Item(" );
                       // An empty alias is written as "" so the Item always has the two arguments
                       // the parser requires.
                       if( "" != ((C_Info_menu)L_m_it.Obj).F_Alias )
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) + '\t' 
                            + ((C_Info_menu)L_m_it.Obj).F_Alias + "," );
                       }
                       else
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) + "\"" 
                            + "\"" + ",");
                       }
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t\t\t" + ((C_Info_menu)L_m_it.Obj).F_Text );
                       ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ")" );
                       // Each modifier appends .Name( to the previous closing line and adds the
                       // value and a new ")" line, in the fixed order Disabled, Checked, Hidden,
                       // Hotkey; empty values are left out.
                       if( "" != ((C_Info_menu)L_m_it.Obj).F_Disabled )
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) + ".Disabled(" );
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ((C_Info_menu)L_m_it.Obj).F_Disabled );
                         ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ")" );
                       }
                       if( "" != ((C_Info_menu)L_m_it.Obj).F_Checked )
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) + ".Checked(" );
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ((C_Info_menu)L_m_it.Obj).F_Checked );
                         ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ")" );
                       }
                       if( "" != ((C_Info_menu)L_m_it.Obj).F_Hidden )
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) + ".Hidden(" );
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ((C_Info_menu)L_m_it.Obj).F_Hidden );
                         ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ")" );
                       }
                       if( "" != ((C_Info_menu)L_m_it.Obj).F_Hotkey )
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.set_str( ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1, ((C_Menu_edit)THIS.hard_link.Obj).F_source_text.get_str(((C_Menu_edit)THIS.hard_link.Obj).F_source_text.Count - 1) + ".Hotkey(" );
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ((C_Info_menu)L_m_it.Obj).F_Hotkey );
                         ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "\t\t" + ")" );
                       }
                       // Children go in a Begin ... End block after the item's modifiers, each
                       // keyword on its own "" marker line.
                       if( ((C_Info_menu)L_m_it.Obj).F_Child_.Count > 0 )
                       {
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "" );
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( '\t' + "\"" + "\"" + '\t' + "Begin" );
                           THIS.Do.M_generate_popup_menu( ((C_Info_menu)L_m_it.Obj).F_Child_ );
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( "" );
                           ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_source_text.Add( '\t' + "\"" + "\"" + '\t' + "End" );
                       }
                   }
               }
           }
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
        }
        finally {
            AL4_system.Recursion_counter--;
            L_m_it.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Saves the window bounds under the keys M_after_CONSTRUCT restores from, then runs the base
    /// handler.
    /// </summary>
    public override void M_resize(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
       try {
           THIS.Do.M_Save_bounds( "IDE.AL4", "MenuEdit", "*" );
           base.M_resize();
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Moving the window saves the bounds the same way as resizing.
    /// </summary>
    public override void M_moved(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
       try {
           THIS.Do.M_Save_bounds( "IDE.AL4", "MenuEdit", "*" );
           base.M_moved();
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Handles the six tool buttons: add, delete, restore, create submenu, move down and move up.
    /// Each changes the tree and F_curr, refreshes the fields and the preview, and then rewrites
    /// the source through M_update_code. Early returns on disabled cases skip the rewrite.
    /// </summary>
    public override void M_click(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_new_item = C_Info_menu.NoneObj_C_Info_menu.hard_link; int  L_pos=0; Ref_obj L_parent = C_Info_menu.NoneObj_C_Info_menu.hard_link;
        THIS.hard_link.Count += 2;
       try {
           int  L_control_id=-1;
           // The sender alias picks the button; other senders reach default and change nothing.
           switch( THIS.Do.M_sender_alias() )
           {
           case "ADD_ITEM":
               L_control_id=0;
               break;
           case "DELETE_ITEM":
               L_control_id=1;
               break;
           case "RESTORE_DELETED":
               L_control_id=2;
               break;
           case "CREATE_SUBMENU":
               L_control_id=3;
               break;
           case "MOVE_DOWN":
               L_control_id=4;
               break;
           case "MOVE_UP":
               L_control_id=5;
               break;
           }
           switch( L_control_id )
           {
           // A new empty item goes after the current one in whatever level holds it, or at the end
           // of the top level when nothing is selected, and becomes current. If the current item
           // is not found in the tree, the new item joins no level.
           case 0:
               AL4_object.Object_assign_hard( ref  L_new_item, C_Info_menu.New().Obj );
               ((C_Menu_edit)this.THIS.hard_link.Obj).F_All_menu_items.Add( L_new_item );
               if( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) )
               {
                   ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Top_level.Add( L_new_item );
               }
               else
               {
                   THIS.Do.M_insert_after_curr( L_new_item, ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level );
               }
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_new_item.Obj );
               THIS.Do.M_show_options();
               ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
               break;
           // Deletes the current item together with its children, remembering it for restore; a
           // neighbour from the same level becomes current.
           case 1:
               if( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) )
               {
                   return;
               }
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, THIS.Do.M_delete_curr( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level ).Obj );
               THIS.Do.M_show_options();
               ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
               break;
           // Restore takes the most recently deleted item, last in first out, and puts it back
           // after the current item, or at the end of the top level when nothing is selected.
           case 2:
               if( ((C_Menu_edit)this.THIS.hard_link.Obj).F_deleted.Count == 0 )
               {
                   return;
               }
               AL4_object.Object_assign_hard( ref  L_new_item, ((C_Menu_edit)THIS.hard_link.Obj).F_deleted.get_obj(((C_Menu_edit)this.THIS.hard_link.Obj).F_deleted.Count - 1).Obj );
               ((C_Menu_edit)this.THIS.hard_link.Obj).F_deleted.Delete( ((C_Menu_edit)this.THIS.hard_link.Obj).F_deleted.Count - 1 );
               if( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) )
               {
                   ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_Top_level.Add( L_new_item );
               }
               else
               {
                   THIS.Do.M_insert_after_curr( L_new_item, ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level );
               }
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_new_item.Obj );
               THIS.Do.M_show_options();
               ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
               break;
           // A submenu can only be started on a current item that has no children yet; the new
           // empty child becomes current.
           case 3:
               if( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) || ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj).F_Child_.Count > 0 )
               {
                   return;
               }
               AL4_object.Object_assign_hard( ref  L_new_item, C_Info_menu.New().Obj );
               ((C_Menu_edit)this.THIS.hard_link.Obj).F_All_menu_items.Add( L_new_item );
               ((C_Info_menu)((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj.write).F_Child_.Add( L_new_item );
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_new_item.Obj );
               THIS.Do.M_show_options();
               ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
               break;
           // Move down swaps the current item with the next one in its level. On [A,B,C] with A
           // current, Delete(0) leaves [B,C] and Insert(1, A) gives [B,A,C].
           case 4:
               if( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) || THIS.Do.M_is_the_last( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) )
               {
                   return;
               }
               if( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Contains( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) )
               {
                   L_pos=((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.IndexOf( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr );
                   // The item is already last in the top level, so nothing moves.
                   if( L_pos >= ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Count - 1 )
                   {
                       return;
                   }
                   ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Delete( L_pos );
                   ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Insert( L_pos + 1, ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr );
                   AL4_object.Object_assign_hard( ref  L_new_item, ((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj );
                   AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_new_item.Obj );
                   THIS.Do.M_show_options();
                   ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
                   // The top-level branch rewrites the source and returns here, so M_update_code
                   // runs once in both branches.
                   THIS.Do.M_update_code();
                   return;
               }
               // For a nested item the level is the child list of its parent, found by searching
               // from the top level.
               AL4_object.Object_assign_hard( ref  L_parent, THIS.Do.M_get_parent( ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level ).Obj );
               if( AL4_system.Is_none( L_parent ) )
               {
                   return;
               }
               L_pos=((C_Info_menu)L_parent.Obj).F_Child_.IndexOf( ((C_Menu_edit)THIS.hard_link.Obj).F_curr );
               if( L_pos >= ((C_Info_menu)L_parent.Obj).F_Child_.Count - 1 )
               {
                   return;
               }
               ((C_Info_menu)L_parent.Obj).F_Child_.Delete( L_pos );
               ((C_Info_menu)L_parent.Obj).F_Child_.Insert( L_pos + 1, ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr );
               AL4_object.Object_assign_hard( ref  L_new_item, ((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj );
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_new_item.Obj );
               THIS.Do.M_show_options();
               ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
               break;
           // Move up swaps with the previous item: on [A,B,C] with C current, Delete(2) leaves
           // [A,B] and Insert(1, C) gives [A,C,B].
           case 5:
               if( AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) || ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj ==
                  ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.get_obj(0).Obj  )
               {
                   return;
               }
               if( ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Contains( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) )
               {
                   L_pos=((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.IndexOf( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr );
                   if( L_pos == 0 )
                   {
                       return;
                   }
                   ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Delete( L_pos );
                   ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.Insert( L_pos - 1, ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr );
                   AL4_object.Object_assign_hard( ref  L_new_item, ((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj );
                   AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_new_item.Obj );
                   THIS.Do.M_show_options();
                   ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
                   THIS.Do.M_update_code();
                   return;
               }
               AL4_object.Object_assign_hard( ref  L_parent, THIS.Do.M_get_parent( ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level ).Obj );
               L_pos=((C_Info_menu)L_parent.Obj).F_Child_.IndexOf( ((C_Menu_edit)THIS.hard_link.Obj).F_curr );
               if( L_pos == 0 )
               {
                   return;
               }
               ((C_Info_menu)L_parent.Obj).F_Child_.Delete( L_pos );
               ((C_Info_menu)L_parent.Obj).F_Child_.Insert( L_pos - 1, ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr );
               AL4_object.Object_assign_hard( ref  L_new_item, ((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj );
               AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_curr, L_new_item.Obj );
               THIS.Do.M_show_options();
               ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
               break;
           default:
               return;
           }
           // Reached after add, delete, restore, submenu and the nested moves; top-level moves
           // return earlier after their own update.
           THIS.Do.M_update_code();
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
        }
        finally {
            THIS.hard_link.Ref_dec_hard();
            AL4_system.Recursion_counter--;
            L_new_item.Ref_dec_hard();
            L_parent.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Depth-first search for the item whose F_Child_ directly contains F_curr. The result is none
    /// when F_curr is at the top level or in no level.
    /// </summary>
    public virtual  Ref_obj M_get_parent( ArrayObjHard X_Level ){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_item = C_Info_menu.NoneObj_C_Info_menu.hard_link; Ref_obj L_parent = C_Info_menu.NoneObj_C_Info_menu.hard_link;
       try {
          int i=0;
          int i_max = X_Level.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_item, X_Level.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               if( ((C_Info_menu)L_item.Obj).F_Child_.Count == 0 )
               {
                   continue;
               }
               // The direct child list is tested before searching deeper, so the nearest parent is
               // returned.
               if( ((C_Info_menu)L_item.Obj).F_Child_.Contains( ((C_Menu_edit)THIS.hard_link.Obj).F_curr ) )
               {
                   AL4_object.Object_assign_hard( ref  L_parent, L_item.Obj );
                   return L_parent;
               }
               AL4_object.Object_assign_hard( ref  L_parent, THIS.Do.M_get_parent( ((C_Info_menu)L_item.Obj).F_Child_ ).Obj );
               if( !( AL4_system.Is_none( L_parent ) ) )
               {
                   return L_parent;
               }
           }
           return L_parent;
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return C_Info_menu.NoneObj_C_Info_menu.hard_link;
       }
        finally {
            AL4_system.Recursion_counter--;
            L_item.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Inserts X_New right after F_curr in whichever list, top level or child list, contains it,
    /// searching depth-first. It returns false, inserting nothing, when F_curr is not found.
    /// </summary>
    public virtual  bool M_insert_after_curr( Ref_obj X_New, ArrayObjHard X_Level ){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_item = C_Info_menu.NoneObj_C_Info_menu.hard_link; bool  L_inserted=false;
       try {
          int i=0;
          int i_max = X_Level.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_item, X_Level.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               if( L_item.Obj == ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj )
               {
                   // Insert at L_i + 1 places the new item right behind the current one, before
                   // its former next sibling.
                   X_Level.Insert( L_i + 1, X_New );
                   L_inserted=true;
                   return L_inserted;
               }
               if( ((C_Info_menu)L_item.Obj).F_Child_.Count > 0 )
               {
                   L_inserted=THIS.Do.M_insert_after_curr( X_New, ((C_Info_menu)L_item.Obj).F_Child_ );
                   if( L_inserted )
                   {
                       return L_inserted;
                   }
               }
           }
           return L_inserted;
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return false;
       }
        catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return false;
        }
        finally {
            AL4_system.Recursion_counter--;
            L_item.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Removes F_curr from the list that holds it, searching depth-first, and appends it to
    /// F_deleted. It returns the item that should become current: the next sibling, else the
    /// previous one, else none when the list is left empty.
    /// </summary>
    public virtual  Ref_obj M_delete_curr( ArrayObjHard X_Level ){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_item = C_Info_menu.NoneObj_C_Info_menu.hard_link; Ref_obj L_deleted = C_Info_menu.NoneObj_C_Info_menu.hard_link;
       THIS.hard_link.Count += 2;
       try {
          int i=0;
          int i_max = X_Level.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_item, X_Level.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               // The item is recorded in F_deleted before it is removed from its list.
               if( L_item.Obj == ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr.Obj )
               {
                   ((C_Menu_edit)THIS.hard_link.Obj.write).F_deleted.Add( ((C_Menu_edit)THIS.hard_link.Obj).F_curr );
                   X_Level.Delete( L_i );
                   // On [A,B,C], deleting B returns C and deleting C returns B; deleting the only
                   // item returns none.
                   if( L_i < X_Level.Count )
                   {
                       AL4_object.Object_assign_hard( ref  L_deleted, X_Level.get_obj(L_i).Obj );
                       return L_deleted;
                   }
                   else if( L_i > 0 )
                   {
                       AL4_object.Object_assign_hard( ref  L_deleted, X_Level.get_obj(L_i - 1).Obj );
                       return L_deleted;
                   }
                   else
                   {
                       return L_deleted;
                   }
               }
               if( ((C_Info_menu)L_item.Obj).F_Child_.Count > 0 )
               {
                   AL4_object.Object_assign_hard( ref  L_deleted, THIS.Do.M_delete_curr( ((C_Info_menu)L_item.Obj).F_Child_ ).Obj );
                   if( !( AL4_system.Is_none( L_deleted ) ) )
                   {
                       return L_deleted;
                   }
               }
           }
           return L_deleted;
       }
       catch(System.OutOfMemoryException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return C_Info_menu.NoneObj_C_Info_menu.hard_link;
       }
        catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return C_Info_menu.NoneObj_C_Info_menu.hard_link;
        }
        finally {
            THIS.hard_link.Ref_dec_hard();
            AL4_system.Recursion_counter--;
            L_item.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Edit fields get one keyboard shortcut: with no Ctrl or Alt held and special key code 115,
    /// the sending edit's text is replaced by the clipboard text, unless the clipboard text is
    /// empty. The returned cancel flag stays 0 in every case.
    /// </summary>
    public override byte M_key_down(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        string  L_text=""; byte X_cancel = 0;
       try {
           if( ((C_Form.St_key_info)((C_Menu_edit)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl || ((C_Form.St_key_info)((C_Menu_edit)THIS.hard_link.Obj).F_Key.Obj).f_Alt )
           {
               return X_cancel;
           }
           // As_obj gives the none object when the sender is not an edit, so the shortcut applies
           // to edit fields only.
           if( !( AL4_system.Is_none( AL4_system.As_obj(  THIS.Do.M_sender(), C_Edit.NoneObj_C_Edit.hard_link ) ) ) && ((C_Form.St_key_info)((C_Menu_edit)THIS.hard_link.Obj).F_Key.Obj).f_Special == 115 )
           {
               L_text=C_Clipboard.M_Text_from_clipboard();
               if( "".Equals( L_text ) )
               {
                   return X_cancel;
               }
               ((C_Edit)AL4_system.As_obj( THIS.Do.M_sender(), C_Edit.NoneObj_C_Edit.hard_link ).Obj).Do.M_Set_text( L_text );
           }
           return X_cancel;
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return 0;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Tells the form whether the sending control is disabled. Every control is disabled while the
    /// statement is unparsed; property edits and delete also need a current item, restore needs
    /// deleted items, create-submenu needs a current item without children, and the move buttons
    /// need an item that can move that way. Unlisted senders, CUSTOM among them, are enabled.
    /// </summary>
    public override bool M_disabled(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        bool  L_result=false; int  L_control_id=0; string  L_sender=""; 
       try {
           L_control_id=-1;
           L_sender=C_String_functions.M_Upper( THIS.Do.M_sender_alias() );
           // The alias is upper-cased first, so lower-case aliases map the same way.
           switch( L_sender )
           {
           case "ALIAS_ITEM":
               L_control_id=0;
               break;
           case "ADD_ITEM":
               L_control_id=1;
               break;
           case "TEXT":
               L_control_id=0;
               break;
           case "HOTKEYS_ITEM":
               L_control_id=0;
               break;
           case "CONDITION_CHECKED":
           case "CONDITION_DISABLED":
           case "CONDITION_HIDDEN":
               L_control_id=0;
               break;
           case "CREATE_SUBMENU":
               L_control_id=3;
               break;
           case "DELETE_ITEM":
               L_control_id=0;
               break;
           case "RESTORE_DELETED":
               L_control_id=2;
               break;
           case "MOVE_DOWN":
           case "MOVE_UP":
               switch( L_sender )
               {
               case "MOVE_UP":
                   L_control_id=4;
                   break;
               case "MOVE_DOWN":
                   L_control_id=5;
                   break;
               }
               break;
           }
           switch( L_control_id )
           {
           case 0:
               // Group 0 covers the property edits except CUSTOM, and the delete button.
               L_result=AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) || !( ((C_Menu_edit)THIS.hard_link.Obj).F_Ok_recognized );
               break;
           case 1:
               L_result=!( ((C_Menu_edit)THIS.hard_link.Obj).F_Ok_recognized );
               break;
           case 2:
               L_result=((C_Menu_edit)this.THIS.hard_link.Obj).F_deleted.Count == 0 || !( ((C_Menu_edit)THIS.hard_link.Obj).F_Ok_recognized );
               break;
           case 3:
               L_result=AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) || ((C_Info_menu)((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj).F_Child_.Count > 0 || !( ((C_Menu_edit)THIS.hard_link.Obj).F_Ok_recognized );
               break;
           case 4:
               // Move up is disabled for the first top-level item, matching the early return in
               // M_click.
               L_result=AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) || ((C_Menu_edit)THIS.hard_link.Obj).F_curr.Obj == ((C_Menu_edit)this.THIS.hard_link.Obj).F_Top_level.get_obj(0).Obj || !( ((C_Menu_edit)THIS.hard_link.Obj).F_Ok_recognized );
               break;
           case 5:
               // Move down is disabled when M_is_the_last reports the current item, the same test
               // M_click uses.
               L_result=AL4_system.Is_none( ((C_Menu_edit)this.THIS.hard_link.Obj).F_curr ) || THIS.Do.M_is_the_last( ((C_Menu_edit)THIS.hard_link.Obj).F_curr ) || !( ((C_Menu_edit)THIS.hard_link.Obj).F_Ok_recognized );
               break;
           }
           return L_result;
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return false;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Passes the item and the top level to C_Menu_edit.M_last_in_levels.
    /// </summary>
    public virtual  bool M_is_the_last( Ref_obj X_Item ){
        bool  L_result=false;
        L_result=C_Menu_edit.M_last_in_levels( X_Item, ((C_Menu_edit)THIS.hard_link.Obj).F_Top_level );
        return L_result;
    }
    /// <summary>
    /// A right-button release on a property label opens a small menu for the edit paired with that
    /// label, the child edit whose alias is the label's alias in upper case. The chosen edit is
    /// kept in F_context for M_menu_item.
    /// </summary>
    public override void M_mouse_up(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        Ref_obj L_item = C_Control.NoneObj_C_Control.hard_link;
       try {
           // Only mouse button 2 is handled; any other button returns at once.
           if( THIS.Do.M_mouse_button() != 2 )
           {
               return;
           }
           if( AL4_system.Is_none( AL4_system.As_obj( THIS.Do.M_sender(), C_Label.NoneObj_C_Label.hard_link ) ) )
           {
               return;
           }
          int i=0;
          int i_max = ((C_Menu_edit)this.THIS.hard_link.Obj).F_Child.Count;i_max=i_max-1;
      for(int L_i = i;L_i<=i_max;L_i++){
             AL4_object.Object_assign_hard( ref  L_item, ((C_Menu_edit)this.THIS.hard_link.Obj).F_Child.get_obj(L_i).Obj );
             if( (--AL4_system.global_activity_counter) < 0 ){AL4_system.check_long_operation();
};
               // The pairing relies on CONSTRUCT giving each label a lower-case alias and its edit
               // the same alias in upper case.
               if( L_item.Obj != THIS.Do.M_sender().Obj && !( AL4_system.Is_none( AL4_system.As_obj( L_item, C_Edit.NoneObj_C_Edit.hard_link ) ) ) && 
                 C_String_functions.M_Upper( ((C_Control)THIS.Do.M_sender().Obj).F_Alias ).Equals( ((C_Control)L_item.Obj).F_Alias ))
               {
                   AL4_object.Object_assign_hard( ref  ((C_Menu_edit)this.THIS.hard_link.Obj.write).F_context, AL4_system.As_obj( L_item, C_Edit.NoneObj_C_Edit.hard_link ).Obj );
                   // The menu items PASTE, UPPER and LOWER are the aliases M_menu_item switches
                   // on.
                   THIS.Do.M_popup_menu( C_Menu.M_Hotkey( C_Menu.M_Item( "PASTE", AL4_system.Localize_str[15 + C_Menu_edit.First_localize_item] ), "F4" ) + (
                                  C_Menu.M_Hotkey( C_Menu.M_Item( "UPPER", AL4_system.Localize_str[16 + C_Menu_edit.First_localize_item] ), "Ctrl-U" ) + (
                                  C_Menu.M_Hotkey( C_Menu.M_Item( "LOWER", AL4_system.Localize_str[17 + C_Menu_edit.First_localize_item] ), "Ctrl-L" ) ) ) );
               }
           }
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
            L_item.Ref_dec_hard();
        }
    }
    /// <summary>
    /// Applies the popup menu choice to the edit remembered in F_context: paste the clipboard text,
    /// or change the edit's text to upper or lower case. Setting the text in turn raises the edit's
    /// own change handling.
    /// </summary>
    public override void M_menu_item(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
       try {
           int  L_control_id=-1;
           switch( THIS.Do.M_sender_alias() )
           {
           case "PASTE":
               L_control_id=0;
               break;
           case "UPPER":
               L_control_id=1;
               break;
           case "LOWER":
               L_control_id=2;
               break;
           }
           switch( L_control_id )
           {
           case 0:
               ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_context.Obj).Do.M_Set_text( C_Clipboard.M_Text_from_clipboard() );
               break;
           case 1:
               ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_context.Obj).Do.M_Set_text( C_String_functions.M_Upper( ((C_Edit)((C_Menu_edit)THIS.hard_link.Obj).F_context.Obj).Do.M_Text() ) );
               break;
           case 2:
               ((C_Edit)((C_Menu_edit)this.THIS.hard_link.Obj).F_context.Obj).Do.M_Set_text( C_String_functions.M_Lower( ((C_Edit)((C_Menu_edit)THIS.hard_link.Obj).F_context.Obj).Do.M_Text() ) );
               break;
           }
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Rescales from the base values set in CONSTRUCT: with zoom 1.5 the property column gets font
    /// 13.5, width 300 and label width 75, and the menu column font 13.5. It selects each column by
    /// name before setting it.
    /// </summary>
    public virtual  void M_Apply_zoom( double X_Zoom ){
        ((C_Paintbox)((C_Menu_edit)this.THIS.hard_link.Obj).F_Menu_show.Obj).Do.M_Invalidate_all();
        THIS.Do.M_Set_current_column( "COL_PROP" );
        THIS.Do.M_Set_column_font( "Arial", 9*X_Zoom, "" );
        THIS.Do.M_Set_column_width( AL4_system.RealAsInt(200*X_Zoom) );
        THIS.Do.M_Set_column_label_width( 50*X_Zoom );
        THIS.Do.M_Set_current_column( "COL_MENU" );
        THIS.Do.M_Set_column_font( "Arial", 9*X_Zoom, "" );
    }
    /// <summary>
    /// Shows a hint for the control under the mouse in the hint memo, using localized offsets 18 to
    /// 30. Any other sender clears the memo with an empty text.
    /// </summary>
    public override void M_mouse_move(){
        if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) {    
            throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        string  L_text=""; 
       try {
           int  L_control_id=-1;
           switch( C_String_functions.M_Upper( THIS.Do.M_sender_alias() ) )
           {
           case "ALIAS_ITEM":
               L_control_id=0;
               break;
           case "TEXT":
               L_control_id=1;
               break;
           case "HOTKEYS_ITEM":
               L_control_id=2;
               break;
           case "CONDITION_CHECKED":
               L_control_id=3;
               break;
           case "CONDITION_DISABLED":
               L_control_id=4;
               break;
           case "CONDITION_HIDDEN":
               L_control_id=5;
               break;
           case "CUSTOM":
               L_control_id=6;
               break;
           case "ADD_ITEM":
               L_control_id=7;
               break;
           case "DELETE_ITEM":
               L_control_id=8;
               break;
           case "RESTORE_DELETED":
               L_control_id=9;
               break;
           case "CREATE_SUBMENU":
               L_control_id=10;
               break;
           case "MOVE_UP":
           case "MOVE_DOWN":
               switch( C_String_functions.M_Upper( THIS.Do.M_sender_alias() ) )
               {
               case "MOVE_UP":
                   L_control_id=11;
                   break;
               case "MOVE_DOWN":
                   L_control_id=12;
                   break;
               }
               break;
           }
           switch( L_control_id )
           {
           case 0:
               L_text=AL4_system.Localize_str[18 + C_Menu_edit.First_localize_item];
               break;
           case 1:
               L_text=AL4_system.Localize_str[19 + C_Menu_edit.First_localize_item];
               break;
           case 2:
               L_text=AL4_system.Localize_str[20 + C_Menu_edit.First_localize_item];
               break;
           case 3:
               L_text=AL4_system.Localize_str[21 + C_Menu_edit.First_localize_item];
               break;
           case 4:
               L_text=AL4_system.Localize_str[22 + C_Menu_edit.First_localize_item];
               break;
           case 5:
               L_text=AL4_system.Localize_str[23 + C_Menu_edit.First_localize_item];
               break;
           case 6:
               L_text=AL4_system.Localize_str[24 + C_Menu_edit.First_localize_item];
               break;
           case 7:
               L_text=AL4_system.Localize_str[25 + C_Menu_edit.First_localize_item];
               break;
           case 8:
               L_text=AL4_system.Localize_str[26 + C_Menu_edit.First_localize_item];
               break;
           case 9:
               L_text=AL4_system.Localize_str[27 + C_Menu_edit.First_localize_item];
               break;
           case 10:
               L_text=AL4_system.Localize_str[28 + C_Menu_edit.First_localize_item];
               break;
           case 11:
               L_text=AL4_system.Localize_str[29 + C_Menu_edit.First_localize_item];
               break;
           case 12:
               L_text=AL4_system.Localize_str[30 + C_Menu_edit.First_localize_item];
               break;
           default:
               L_text="";
               break;
           }
           ((C_Memo)((C_Menu_edit)this.THIS.hard_link.Obj).F_Hint.Obj).Do.M_Set_text( L_text );
       }
       catch(TooDeepRecursionException loc_exc) {    AL4_system.Any_exception( loc_exc );
           if( AL4_system.Recursion_counter > 1 ) {    throw;    }
           return;
       }
        finally {
            AL4_system.Recursion_counter--;
        }
    }
    /// <summary>
    /// Releases the form's references: weak links to the IDE and its source, hard links to every
    /// control, the item lists, the cursor, the current item, the deleted stack and the context
    /// edit. Only then does it run the base teardown.
    /// </summary>
    public override void DESTRUCT(){
      try {
      }
      finally {
        AL4_object.Object_assign_weak( ref THIS.F_Ide_, C_Ide_al4.NoneObj_C_Ide_al4 );
        AL4_object.Object_assign_weak( ref THIS.F_Ide_source_, C_Ide_source.NoneObj_C_Ide_source );
        AL4_object.Object_assign_hard( ref THIS.F_Move_down, C_Paint_turtle.NoneObj_C_Paint_turtle );
        AL4_object.Object_assign_hard( ref THIS.F_Move_up, C_Paint_turtle.NoneObj_C_Paint_turtle );
        AL4_object.Object_assign_hard( ref THIS.F_alias_item, C_Label.NoneObj_C_Label );
        AL4_object.Object_assign_hard( ref THIS.F_Alias_item1, C_Edit.NoneObj_C_Edit );
        AL4_object.Object_assign_hard( ref THIS.F_text_item, C_Label.NoneObj_C_Label );
        AL4_object.Object_assign_hard( ref THIS.F_Edit_text, C_Edit.NoneObj_C_Edit );
        AL4_object.Object_assign_hard( ref THIS.F_condition_checked, C_Label.NoneObj_C_Label );
        AL4_object.Object_assign_hard( ref THIS.F_Condition_checked1, C_Edit.NoneObj_C_Edit );
        AL4_object.Object_assign_hard( ref THIS.F_condition_disabled, C_Label.NoneObj_C_Label );
        AL4_object.Object_assign_hard( ref THIS.F_Condition_disabled1, C_Edit.NoneObj_C_Edit );
        AL4_object.Object_assign_hard( ref THIS.F_Menu_show, C_Paintbox.NoneObj_C_Paintbox );
        AL4_object.Object_assign_hard( ref THIS.F_Add_item, C_Button.NoneObj_C_Button );
        AL4_object.Object_assign_hard( ref THIS.F_Delete_item, C_Button.NoneObj_C_Button );
        AL4_object.Object_assign_hard( ref THIS.F_Restore_deleted, C_Button.NoneObj_C_Button );
        AL4_object.Object_assign_hard( ref THIS.F_Create_submenu, C_Button.NoneObj_C_Button );
        AL4_object.Object_assign_hard( ref THIS.F_hotkeys_item, C_Label.NoneObj_C_Label );
        AL4_object.Object_assign_hard( ref THIS.F_Hotkeys_item1, C_Edit.NoneObj_C_Edit );
        AL4_object.Object_assign_hard( ref THIS.F_condition_hidden, C_Label.NoneObj_C_Label );
        AL4_object.Object_assign_hard( ref THIS.F_Condition_hidden1, C_Edit.NoneObj_C_Edit );
        AL4_object.Object_assign_hard( ref THIS.F_custom, C_Label.NoneObj_C_Label );
        AL4_object.Object_assign_hard( ref THIS.F_Custom_seq, C_Edit.NoneObj_C_Edit );
        AL4_object.Object_assign_hard( ref THIS.F_Hint, C_Memo.NoneObj_C_Memo );
        THIS.F_source_text.Clear();
        THIS.F_All_menu_items.Clear();
        THIS.F_Top_level.Clear();
        AL4_object.Object_assign_hard( ref THIS.F_pos, C_Menu_edit.St_position.NoneObj_St_position );
        AL4_object.Object_assign_hard( ref THIS.F_curr, C_Info_menu.NoneObj_C_Info_menu );
        THIS.F_deleted.Clear();
        AL4_object.Object_assign_hard( ref THIS.F_context, C_Edit.NoneObj_C_Edit );
        
          // The base teardown comes last, after this form's own references have been released.
          base.DESTRUCT();
      }
    }
}


}
