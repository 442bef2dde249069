/*
 * Saves and restores the IDE session in the config "IDE.AL4", in the section named "State" plus
 * F_state_suffix, and rebuilds the class indexes. save_state writes the open tabs (path, encoding,
 * position), the window bounds and every view flag; restore_state reads the flags and bounds back;
 * reopen_files reopens the listed tabs, using restore_pos to parse each stored position string.
 * The field F_restoring_state blocks save_state while restore_state or reopen_files is assigning
 * fields. F_restored, set only by a restore_state that reaches its end, lets M_moved save the
 * state after each move. index_classes runs a dialog and then has Provide_indexed_classes rebuild
 * F_Indexed_classes from an embedded index, an optional library index and one pass per open tab.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using AL4;


namespace AL4_project
{
  public partial class Methods_C_Ide_al4 : Methods_C_Form
  {
    #region A rule 31 method 7 'save_state' noparam
    /// <summary>
    /// Writes the whole session into the writable config section. It returns at once while
    /// F_restoring_state is true, so values that a restore is still assigning are never written
    /// back. Tabs are stored under the 1-based keys TabN, EncodingN and PosN. Each NOT_ key stores
    /// the inverse of its field, so that when the key is absent restore_state leaves the field
    /// unchanged. The font size is stored as ten times its value as an integer: 10.5 becomes 105,
    /// and restore_state divides by ten again.
    /// </summary>
    public virtual void M_save_state()
    {
      // Both references start as None objects and are released in the finally block on every exit
      // path. p_cfg is assigned with the noincref variant, so that single release balances the
      // reference returned by M_New_write_config.
      Ref_obj p_cfg = C_Config.NoneObj_C_Config.hard_link;
      Ref_obj p_ide = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      // p_i is the 1-based number used in the key names, kept apart from the 0-based tab index
      // p_h. After the loop it holds one more than the last number written.
      int p_i = 0;
      try
      {
        // if (This->F_restoring_state) return;
        if (((C_Ide_al4)THIS.hard_link.Obj).F_restoring_state) { return; }
        // p_cfg = newwrite_config('IDE.AL4', idc_current_and_all_parents, 'State' + This->F_state_suffix);
        AL4.AL4_object.Object_assign_hard_noincref(ref p_cfg, C_Config.M_New_write_config("IDE.AL4", AL4.AL4_constants.C_Config_el.idc_current_and_all_parents, "State" + ((C_Ide_al4)THIS.hard_link.Obj).F_state_suffix).Obj);
        // p_cfg->Do->Set_s('Path_exe', Str_functions::Trailing_slash(system_functions::start_dir()) + system_functions::application_name());
        ((C_Config)p_cfg.Obj).Do.M_Set_s("Path_exe", C_String_functions.M_Trailing_slash(C_System_functions.M_Start_dir()) + C_System_functions.M_Application_name());
        // p_ide = This->Do->Current_source();
        AL4.AL4_object.Object_assign_hard(ref p_ide, THIS.Do.M_Current_source().Obj);
        // p_ide->write->F_Top_line = This->F_Edit->Do->Top_line();
        ((C_Ide_source)p_ide.Obj.write).F_Top_line = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line();
        // For p_i = 1 To This->F_Header->F_Tabs->Length()
        p_i = 1;
        // Just before this loop, the current source's F_Top_line is refreshed from the editor, so
        // its Pos entry has the live scroll line; the other tabs keep the F_Top_line they last
        // stored. The tab count is read once, when the loop starts. Each PosN value has the form
        // "Top=12,Y=40,X=3", which restore_pos parses.
        for (int p_done = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count, p_h = 0;  p_h < p_done;  p_h++) {
          // global_activity_counter is decremented on every pass, and check_long_operation runs
          // once it drops below zero. Every loop in this file repeats this step.
          if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
          // p_ide = This->F_Header->F_Data[p_i];
          AL4.AL4_object.Object_assign_hard(ref p_ide, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(p_h), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
          // p_cfg->Do->Set_s('Tab' + Str(p_i), p_ide->Do->Path());
          ((C_Config)p_cfg.Obj).Do.M_Set_s("Tab" + AL4.AL4_system.Str(p_i), ((C_Ide_source)p_ide.Obj).Do.M_Path());
          // p_cfg->Do->Set_s('Encoding' + Str(p_i), string_functions::names_E_encoding[p_ide->F_Encoding_when_loaded]);
          ((C_Config)p_cfg.Obj).Do.M_Set_s("Encoding" + AL4.AL4_system.Str(p_i), C_String_functions.Names_E_encoding[(int)(((C_Ide_source)p_ide.Obj).F_Encoding_when_loaded)]);
          // p_cfg->Do->Set_s('Pos' + Str(p_i), 'Top=' + Str(p_ide->F_Top_line) + ',Y=' + Str(p_ide->F_Y_pos) + ',X=' + Str(p_ide->F_X_pos));
          ((C_Config)p_cfg.Obj).Do.M_Set_s("Pos" + AL4.AL4_system.Str(p_i), "Top=" + AL4.AL4_system.Str(((C_Ide_source)p_ide.Obj).F_Top_line) + ",Y=" + AL4.AL4_system.Str(((C_Ide_source)p_ide.Obj).F_Y_pos) + ",X=" + AL4.AL4_system.Str(((C_Ide_source)p_ide.Obj).F_X_pos));
          // After the 1000th tab, p_i becomes 1001 and the loop stops, matching the 1 to 1000
          // range that reopen_files reads.
          p_i++;
          // After the loop, the key one past the last written tab is deleted if present. For
          // example, with 3 tabs, a Tab4 left by an earlier session is removed. reopen_files stops
          // at the first missing TabN, so any older keys above that number are never read.
          if (p_i > 1000) { break; }
        }
        // If p_cfg->Do->Present('Tab' + Str(p_i)) p_cfg->Do->Delete_value('Tab' + Str(p_i));
        if (((C_Config)p_cfg.Obj).Do.M_Present("Tab" + AL4.AL4_system.Str(p_i))) { ((C_Config)p_cfg.Obj).Do.M_Delete_value("Tab" + AL4.AL4_system.Str(p_i)); }
        // p_cfg->Do->Set_s('Tab.Last', This->Do->Current_source()->Do->Path());
        ((C_Config)p_cfg.Obj).Do.M_Set_s("Tab.Last", ((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Path());
        // p_cfg->Do->Set_i('Bounds.Left', system_functions::RealAsInt(This->Do->Left()));
        ((C_Config)p_cfg.Obj).Do.M_Set_i("Bounds.Left", AL4.AL4_system.RealAsInt(THIS.Do.M_Left()));
        // p_cfg->Do->Set_i('Bounds.Top', system_functions::RealAsInt(This->Do->Top()));
        ((C_Config)p_cfg.Obj).Do.M_Set_i("Bounds.Top", AL4.AL4_system.RealAsInt(THIS.Do.M_Top()));
        // p_cfg->Do->Set_i('Bounds.Width', system_functions::RealAsInt(This->Do->Width()));
        ((C_Config)p_cfg.Obj).Do.M_Set_i("Bounds.Width", AL4.AL4_system.RealAsInt(THIS.Do.M_Width()));
        // p_cfg->Do->Set_i('Bounds.Height', system_functions::RealAsInt(This->Do->Height()));
        ((C_Config)p_cfg.Obj).Do.M_Set_i("Bounds.Height", AL4.AL4_system.RealAsInt(THIS.Do.M_Height()));
        // p_cfg->Do->Set_i('Function_param.Height', system_functions::RealAsInt(This->Do->Column_height('COL_BOTTOM')));
        ((C_Config)p_cfg.Obj).Do.M_Set_i("Function_param.Height", AL4.AL4_system.RealAsInt(THIS.Do.M_Column_height("COL_BOTTOM")));
        // p_cfg->Do->Set_b('View.Dark_theme', This->F_Dark_theme);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Dark_theme", ((C_Ide_al4)THIS.hard_link.Obj).F_Dark_theme);
        // p_cfg->Do->Set_b('View.Line_numbers', This->F_Line_numbers);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Line_numbers", ((C_Ide_al4)THIS.hard_link.Obj).F_Line_numbers);
        // p_cfg->Do->Set_b('View.Zebra_lines', This->F_Zebra_lines);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Zebra_lines", ((C_Ide_al4)THIS.hard_link.Obj).F_Zebra_lines);
        // p_cfg->Do->Set_b('View.Large_headers', This->F_Large_headers);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Large_headers", ((C_Ide_al4)THIS.hard_link.Obj).F_Large_headers);
        // p_cfg->Do->Set_b('View.Color_nesting', This->F_Color_nesting);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Color_nesting", ((C_Ide_al4)THIS.hard_link.Obj).F_Color_nesting);
        // p_cfg->Do->Set_b('Show_class', This->F_Show_class);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("Show_class", ((C_Ide_al4)THIS.hard_link.Obj).F_Show_class);
        // p_cfg->Do->Set_b('View.Show_lines', This->F_Show_lines);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Show_lines", ((C_Ide_al4)THIS.hard_link.Obj).F_Show_lines);
        // p_cfg->Do->Set_b('Smooth_font', This->F_Smooth_font);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("Smooth_font", ((C_Ide_al4)THIS.hard_link.Obj).F_Smooth_font);
        // p_cfg->Do->Set_b('Caret_mark', This->F_Show_caret_mark);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("Caret_mark", ((C_Ide_al4)THIS.hard_link.Obj).F_Show_caret_mark);
        // p_cfg->Do->Set_b('Treat_long_comments', This->F_Treat_long_comments);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("Treat_long_comments", ((C_Ide_al4)THIS.hard_link.Obj).F_Treat_long_comments);
        // p_cfg->Do->Set_b('Alter_colors', This->F_Alter_colors);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("Alter_colors", ((C_Ide_al4)THIS.hard_link.Obj).F_Alter_colors);
        // p_cfg->Do->Set_b('Alter_background', This->F_Alter_background);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("Alter_background", ((C_Ide_al4)THIS.hard_link.Obj).F_Alter_background);
        // p_cfg->Do->Set_i('View.Font_size', system_functions::RealAsInt(This->F_Font_size * 10.0));
        ((C_Config)p_cfg.Obj).Do.M_Set_i("View.Font_size", AL4.AL4_system.RealAsInt(((C_Ide_al4)THIS.hard_link.Obj).F_Font_size * 1.0e+1));
        // p_cfg->Do->Set_s('View.Font_name', This->F_Font_name);
        ((C_Config)p_cfg.Obj).Do.M_Set_s("View.Font_name", ((C_Ide_al4)THIS.hard_link.Obj).F_Font_name);
        // p_cfg->Do->Set_i('View.Wheel_speed', This->F_Wheel_speed);
        ((C_Config)p_cfg.Obj).Do.M_Set_i("View.Wheel_speed", ((C_Ide_al4)THIS.hard_link.Obj).F_Wheel_speed);
        // p_cfg->Do->Set_b('View.Shaped_special', This->F_Shaped_special);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Shaped_special", ((C_Ide_al4)THIS.hard_link.Obj).F_Shaped_special);
        // p_cfg->Do->Set_b('View.Super_bold', This->F_Super_bold);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Super_bold", ((C_Ide_al4)THIS.hard_link.Obj).F_Super_bold);
        // p_cfg->Do->Set_b('View.Bold_assign', This->F_Bold_assign);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Bold_assign", ((C_Ide_al4)THIS.hard_link.Obj).F_Bold_assign);
        // p_cfg->Do->Set_b('View.Highlight_nonlatin', This->F_Highlight_nonlatin);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Highlight_nonlatin", ((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_nonlatin);
        // p_cfg->Do->Set_b('View.Right_border_line', This->F_Right_border_line);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Right_border_line", ((C_Ide_al4)THIS.hard_link.Obj).F_Right_border_line);
        // p_cfg->Do->Set_b('View.Highlight_brackets', This->F_Highlight_brackets);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Highlight_brackets", ((C_Ide_al4)THIS.hard_link.Obj).F_Highlight_brackets);
        // p_cfg->Do->Set_b('Edit.Use_overwrite', This->F_Use_overwrite);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("Edit.Use_overwrite", ((C_Ide_al4)THIS.hard_link.Obj).F_Use_overwrite);
        // p_cfg->Do->Set_b('View.Hints_key', This->F_Hints_key);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Hints_key", ((C_Ide_al4)THIS.hard_link.Obj).F_Hints_key);
        // p_cfg->Do->Set_b('View.Hints_mouse', This->F_Hints_mouse);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("View.Hints_mouse", ((C_Ide_al4)THIS.hard_link.Obj).F_Hints_mouse);
        // p_cfg->Do->Set_b('NOT_Lines_branches', ! This->F_Lines_branches);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("NOT_Lines_branches", !((C_Ide_al4)THIS.hard_link.Obj).F_Lines_branches);
        // p_cfg->Do->Set_b('NOT_Instant_code', ! This->F_Instant_code);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("NOT_Instant_code", !((C_Ide_al4)THIS.hard_link.Obj).F_Instant_code);
        // p_cfg->Do->Set_b('NOT_Mark_highlighted_pos', ! This->F_Mark_highlighted_pos);
        ((C_Config)p_cfg.Obj).Do.M_Set_b("NOT_Mark_highlighted_pos", !((C_Ide_al4)THIS.hard_link.Obj).F_Mark_highlighted_pos);
      }
      finally
      {
        // Runs on the early return as well, where both references still hold their None objects.
        p_cfg.Ref_dec_hard();
        p_ide.Ref_dec_hard();
      }
    }
    #endregion M_save_state
    
    #region A rule 31 method 7 'restore_state' noparam
    /// <summary>
    /// Reads the session section back into the view fields and the form. If "View.Font_size" is
    /// absent, it treats the section as never saved and returns at once, leaving F_restored false.
    /// Keys checked with Present keep the field's current value when they are missing. Other keys
    /// are read without that check and overwrite the field with whatever Bool or Int returns for a
    /// missing key.
    /// </summary>
    public virtual void M_restore_state()
    {
      // l and t are kept in locals because the same position is applied twice, before and after
      // the size is set.
      Ref_obj cfg = C_Config.NoneObj_C_Config.hard_link;
      int l = 0;
      int t = 0;
      int w = 0;
      int h = 0;
      try
      {
        // cfg = newread_config('IDE.AL4', idc_current_and_all_parents, 'State' + This->F_state_suffix);
        AL4.AL4_object.Object_assign_hard_noincref(ref cfg, C_Config.M_New_read_config("IDE.AL4", AL4.AL4_constants.C_Config_el.idc_current_and_all_parents, "State" + ((C_Ide_al4)THIS.hard_link.Obj).F_state_suffix).Obj);
        // If ! cfg->Do->Present('View.Font_size') {&&
        if (!(((C_Config)cfg.Obj).Do.M_Present("View.Font_size")))
        {
        // Return FALSE;
        { return /*FALSE*/; } }
        // The previous flag value is saved and put back in the finally block, so a call nested
        // inside another restore does not clear the flag early. While the flag is true, any
        // save_state call, such as the one from M_moved, writes nothing.
        bool p_restoring_state = ((C_Ide_al4)THIS.hard_link.Obj).F_restoring_state;
        // In this block, the stored font size is divided by ten through Safe_div, so 105 gives
        // 10.5. apply_font_size runs before the flags are read. The pair of hint flags is read
        // only when "View.Hints_key" is present. A wheel speed below 1 becomes 3. The bottom
        // column height is at least 23, and the width and height are at least 100, so a stored
        // width of 40 gives 100. The position is set again after Set_size, so the stored left and
        // top are the last values applied. F_restored becomes true only after this block completes
        // without an exception.
        try
        {
          // This->F_restoring_state = TRUE;
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_restoring_state = true/*TRUE*/;
          // This->F_Font_size = (real) Safe_div(cfg->Do->Int('View.Font_size'), 10.0);
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_size = (AL4.AL4_system.Safe_div(((C_Config)cfg.Obj).Do.M_Int("View.Font_size"), 1.0e+1));
          // If cfg->Do->Present('View.Font_name') {&&
          if (((C_Config)cfg.Obj).Do.M_Present("View.Font_name"))
          {
          // This->F_Font_name = cfg->Do->Str('View.Font_name');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Font_name = ((C_Config)cfg.Obj).Do.M_Str("View.Font_name"); }
          // If cfg->Do->Present('View.Wheel_speed') {&&
          if (((C_Config)cfg.Obj).Do.M_Present("View.Wheel_speed"))
          {
          // This->F_Wheel_speed = cfg->Do->Int('View.Wheel_speed');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Wheel_speed = ((C_Config)cfg.Obj).Do.M_Int("View.Wheel_speed"); }
          // This->Do->apply_font_size(This->F_Font_size);
          THIS.Do.M_apply_font_size(((C_Ide_al4)THIS.hard_link.Obj).F_Font_size);
          // This->F_Dark_theme = cfg->Do->Bool('View.Dark_theme');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Dark_theme = ((C_Config)cfg.Obj).Do.M_Bool("View.Dark_theme");
          // This->F_Line_numbers = cfg->Do->Bool('View.Line_numbers');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Line_numbers = ((C_Config)cfg.Obj).Do.M_Bool("View.Line_numbers");
          // This->F_Zebra_lines = cfg->Do->Bool('View.Zebra_lines');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Zebra_lines = ((C_Config)cfg.Obj).Do.M_Bool("View.Zebra_lines");
          // This->F_Large_headers = cfg->Do->Bool('View.Large_headers');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Large_headers = ((C_Config)cfg.Obj).Do.M_Bool("View.Large_headers");
          // This->F_Color_nesting = cfg->Do->Bool('View.Color_nesting');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Color_nesting = ((C_Config)cfg.Obj).Do.M_Bool("View.Color_nesting");
          // This->F_Show_class = cfg->Do->Bool('Show_class');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Show_class = ((C_Config)cfg.Obj).Do.M_Bool("Show_class");
          // This->F_Show_lines = cfg->Do->Bool('View.Show_lines');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Show_lines = ((C_Config)cfg.Obj).Do.M_Bool("View.Show_lines");
          // This->F_Smooth_font = cfg->Do->Bool('Smooth_font');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Smooth_font = ((C_Config)cfg.Obj).Do.M_Bool("Smooth_font");
          // This->F_Show_caret_mark = cfg->Do->Bool('Caret_mark');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Show_caret_mark = ((C_Config)cfg.Obj).Do.M_Bool("Caret_mark");
          // This->F_Treat_long_comments = cfg->Do->Bool('Treat_long_comments');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Treat_long_comments = ((C_Config)cfg.Obj).Do.M_Bool("Treat_long_comments");
          // This->F_Alter_colors = cfg->Do->Bool('Alter_colors');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Alter_colors = ((C_Config)cfg.Obj).Do.M_Bool("Alter_colors");
          // This->F_Alter_background = cfg->Do->Bool('Alter_background');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Alter_background = ((C_Config)cfg.Obj).Do.M_Bool("Alter_background");
          // This->F_Shaped_special = cfg->Do->Bool('View.Shaped_special');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Shaped_special = ((C_Config)cfg.Obj).Do.M_Bool("View.Shaped_special");
          // This->F_Super_bold = cfg->Do->Bool('View.Super_bold');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Super_bold = ((C_Config)cfg.Obj).Do.M_Bool("View.Super_bold");
          // This->F_Bold_assign = cfg->Do->Bool('View.Bold_assign');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Bold_assign = ((C_Config)cfg.Obj).Do.M_Bool("View.Bold_assign");
          // This->F_Highlight_nonlatin = cfg->Do->Bool('View.Highlight_nonlatin');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Highlight_nonlatin = ((C_Config)cfg.Obj).Do.M_Bool("View.Highlight_nonlatin");
          // This->F_Right_border_line = cfg->Do->Bool('View.Right_border_line');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Right_border_line = ((C_Config)cfg.Obj).Do.M_Bool("View.Right_border_line");
          // This->F_Highlight_brackets = cfg->Do->Bool('View.Highlight_brackets');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Highlight_brackets = ((C_Config)cfg.Obj).Do.M_Bool("View.Highlight_brackets");
          // This->F_Use_overwrite = cfg->Do->Bool('Edit.Use_overwrite');
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_Use_overwrite = ((C_Config)cfg.Obj).Do.M_Bool("Edit.Use_overwrite");
          // If cfg->Do->Present('View.Hints_key') {
          if (((C_Config)cfg.Obj).Do.M_Present("View.Hints_key"))
          {
            // This->F_Hints_key = cfg->Do->Bool('View.Hints_key');
            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Hints_key = ((C_Config)cfg.Obj).Do.M_Bool("View.Hints_key");
            // This->F_Hints_mouse = cfg->Do->Bool('View.Hints_mouse');
            ((C_Ide_al4)THIS.hard_link.Obj.write).F_Hints_mouse = ((C_Config)cfg.Obj).Do.M_Bool("View.Hints_mouse"); }
          // If This->F_Wheel_speed < 1 This->F_Wheel_speed = 3;
          if (((C_Ide_al4)THIS.hard_link.Obj).F_Wheel_speed < 1) { ((C_Ide_al4)THIS.hard_link.Obj.write).F_Wheel_speed = 3; }
          // l = cfg->Do->Int('Bounds.Left');
          l = ((C_Config)cfg.Obj).Do.M_Int("Bounds.Left");
          // t = cfg->Do->Int('Bounds.Top');
          t = ((C_Config)cfg.Obj).Do.M_Int("Bounds.Top");
          // This->Do->Set_position(l, t);
          THIS.Do.M_Set_position(l, t, AL4.AL4_constants.C_Form_el.C_Form_easing_mode_el.idc_none);
          // If cfg->Do->Present('Function_param.Height') {
          if (((C_Config)cfg.Obj).Do.M_Present("Function_param.Height"))
          {
            // This->Do->Set_current_column('COL_BOTTOM');
            THIS.Do.M_Set_current_column("COL_BOTTOM");
            // This->Do->Set_column_height(Sorting::Max(cfg->Do->Int('Function_param.Height'), 23)); }
            THIS.Do.M_Set_column_height(C_Sorting.M_Max(((C_Config)cfg.Obj).Do.M_Int("Function_param.Height"), 23));
          }
          // w = cfg->Do->Int('Bounds.Width');
          w = ((C_Config)cfg.Obj).Do.M_Int("Bounds.Width");
          // If w < 100 w = 100;
          if (w < 100) { w = 100; }
          // h = cfg->Do->Int('Bounds.Height');
          h = ((C_Config)cfg.Obj).Do.M_Int("Bounds.Height");
          // If h < 100 h = 100;
          if (h < 100) { h = 100; }
          // This->Do->Set_size(w, h);
          THIS.Do.M_Set_size(w, h, AL4.AL4_constants.C_Form_el.C_Form_easing_mode_el.idc_none);
          // This->Do->Set_position(l, t);
          THIS.Do.M_Set_position(l, t, AL4.AL4_constants.C_Form_el.C_Form_easing_mode_el.idc_none);
          // If cfg->Do->Present('NOT_Instant_code') This->F_Instant_code = ! cfg->Do->Bool('NOT_Instant_code');
          if (((C_Config)cfg.Obj).Do.M_Present("NOT_Instant_code")) { ((C_Ide_al4)THIS.hard_link.Obj.write).F_Instant_code = !((C_Config)cfg.Obj).Do.M_Bool("NOT_Instant_code"); }
          // If cfg->Do->Present('NOT_Lines_branches') This->F_Lines_branches = ! cfg->Do->Bool('NOT_Lines_branches');
          if (((C_Config)cfg.Obj).Do.M_Present("NOT_Lines_branches")) { ((C_Ide_al4)THIS.hard_link.Obj.write).F_Lines_branches = !((C_Config)cfg.Obj).Do.M_Bool("NOT_Lines_branches"); }
          // If cfg->Do->Present('NOT_Mark_highlighted_pos') This->F_Mark_highlighted_pos = ! cfg->Do->Bool('NOT_Mark_highlighted_pos');
          if (((C_Config)cfg.Obj).Do.M_Present("NOT_Mark_highlighted_pos")) { ((C_Ide_al4)THIS.hard_link.Obj.write).F_Mark_highlighted_pos = !((C_Config)cfg.Obj).Do.M_Bool("NOT_Mark_highlighted_pos"); }
        }
        finally { ((C_Ide_al4)THIS.hard_link.Obj.write).F_restoring_state = p_restoring_state; }
        ((C_Ide_al4)THIS.hard_link.Obj.write).F_restored = true/*TRUE*/;
      }
      finally { cfg.Ref_dec_hard(); }
    }
    #endregion M_restore_state
    
    #region Rule 31 metod 58 'moved' noparams
    /// <summary>
    /// Runs when the form moves. Once a restore has completed (F_restored), it saves the whole
    /// session before the base handler runs. Before that point, a move during startup writes
    /// nothing.
    /// </summary>
    public override void M_moved()
    {
      // The shared recursion counter limits how deep overridden handlers can nest. It is raised
      // here and lowered in the outer finally block, on every exit path.
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4.AL4_system.Recursion_counter++; try {
        /* Try2[10+] */
        try {
          // If This->F_restored This->Do->save_state();
          if (((C_Ide_al4)THIS.hard_link.Obj).F_restored) { THIS.Do.M_save_state(); }
          // The base handler runs after save_state, so if save_state throws, the base M_moved is
          // skipped.
          base.M_moved();
        }
        catch (TooDeepRecursionException CX)
        {
          // A too-deep recursion is reported through Any_exception. It is rethrown while the
          // counter shows an enclosing handler, and is swallowed only at the outermost level,
          // where the counter is 1.
          AL4.AL4_system.Any_exception(CX);
          if (AL4.AL4_system.Recursion_counter > 1) { throw; }
        }
      /* Finally[10+] */
      } finally { AL4.AL4_system.Recursion_counter--; }
    }
    #endregion
    
    #region A rule 31 method 7 'reopen_files' noparam
    /// <summary>
    /// Reopens the tabs listed as Tab1, Tab2 and so on, stopping at the first missing number. Files
    /// that no longer exist are skipped, but reading continues past them. If exactly one tab was
    /// open before, that tab is closed afterwards when it has no file on disk and no changes, so
    /// the reopened files replace it. Finally it selects the tab whose path matches "Tab.Last",
    /// compared in lower case.
    /// </summary>
    public virtual void M_reopen_files()
    {
      Ref_obj cfg = C_Config.NoneObj_C_Config.hard_link;
      bool blank_overwrite = false;
      int i = 0;
      string path = "";
      string name = "";
      string encoding = "";
      Ref_obj ide = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      // Raises this object's hard link count while tabs are opened and closed. The finally block
      // calls Ref_dec_hard on this link alongside the other releases.
      THIS.hard_link.Count += 2;
      try
      {
        // cfg = newread_config('IDE.AL4', idc_current_and_all_parents, 'State' + This->F_state_suffix);
        AL4.AL4_object.Object_assign_hard_noincref(ref cfg, C_Config.M_New_read_config("IDE.AL4", AL4.AL4_constants.C_Config_el.idc_current_and_all_parents, "State" + ((C_Ide_al4)THIS.hard_link.Obj).F_state_suffix).Obj);
        // The flag is set while the files are reopened, so save_state does nothing and cannot
        // overwrite the stored tab list halfway through. The previous value is put back in the
        // finally block.
        bool p_restoring_state = ((C_Ide_al4)THIS.hard_link.Obj).F_restoring_state;
        try
        {
          // This->F_restoring_state = TRUE;
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_restoring_state = true/*TRUE*/;
          // If This->F_Header->F_Tabs.Length() == 1 blank_overwrite = TRUE;
          if (((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count == 1) { blank_overwrite = true/*TRUE*/; }
          // For i = 1 To 1000
          int p_done = 1000;
          // i keeps the current key number for the body. The range of 1 to 1000 matches the cap in
          // save_state.
          for (int p_i = 1;  p_i <= p_done;  p_i++) { i = p_i;
            // Inside this loop, EncodingN is passed to Open_by_path as stored. restore_pos is then
            // called right after the open, and it acts on whatever Current_source returns at that
            // moment.
            if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
            // If ! cfg->Do->Present('Tab' + Str(i)) Break;
            if (!(((C_Config)cfg.Obj).Do.M_Present("Tab" + AL4.AL4_system.Str(i)))) { break; }
            // path = cfg->Do->Str('Tab' + Str(i));
            path = ((C_Config)cfg.Obj).Do.M_Str("Tab" + AL4.AL4_system.Str(i));
            // If file_path::Exists(path) {
            if (C_File_path.M_Exists(path))
            {
              // encoding = cfg->Do->Str('Encoding' + Str(i));
              encoding = ((C_Config)cfg.Obj).Do.M_Str("Encoding" + AL4.AL4_system.Str(i));
              // This->Do->Open_by_path(path, encoding, TRUE);
              THIS.Do.M_Open_by_path(path, encoding, true/*TRUE*/);
              // If cfg->Do->Present('Pos' + Str(i))
              if (((C_Config)cfg.Obj).Do.M_Present("Pos" + AL4.AL4_system.Str(i)))
              {
              // This->Do->restore_pos(cfg->Do->Str('Pos' + Str(i))); }
              THIS.Do.M_restore_pos(((C_Config)cfg.Obj).Do.M_Str("Pos" + AL4.AL4_system.Str(i))); }
            }
          }
          // If blank_overwrite && ( This->F_Header->F_Tabs.Length() > 1 )
          if (blank_overwrite && (((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count > 1))
          {
            // This->Do->select_tab(0, FALSE);
            THIS.Do.M_select_tab(0, false/*FALSE*/);
            // If file_path::Exists(This->Do->Current_source()->Do->Path()) == FALSE
            // && ! This->Do->Current_source()->Do->Is_changed()
            if (C_File_path.M_Exists(((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Path()) == false/*FALSE*/ && !((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Is_changed())
            {
              // This->Do->close_tab();
              THIS.Do.M_close_tab();
            }
          }
          // name = cfg->Do->Str('Tab.Last');
          name = ((C_Config)cfg.Obj).Do.M_Str("Tab.Last");
          // For i = 0 To This->F_Header->F_Tabs.Length() - 1
          int p_done_ = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count;
          // Searches the open tabs for the path stored in "Tab.Last" and stops at the first match.
          // On a match, it selects the tab without the effect the second argument turns off, and
          // zeroes the source's X position, X start and X end. It sets the editor's top line to
          // its current value, then invalidates the editor so it repaints. If nothing matches, the
          // selection chosen earlier stays.
          for (int p_i_ = 0;  p_i_ < p_done_;  p_i_++) { i = p_i_;
            // The loop bound was read before the loop. Tabs closed above are already excluded from
            // it.
            if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
            // ide = This->F_Header->F_Data[i];
            AL4.AL4_object.Object_assign_hard(ref ide, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
            // If string_functions::Lower(name) == string_functions::Lower(ide->Do->Path())
            if (C_String_functions.M_Lower(name).Equals(C_String_functions.M_Lower(((C_Ide_source)ide.Obj).Do.M_Path())))
            {
              // This->Do->select_tab(i, FALSE);
              THIS.Do.M_select_tab(i, false/*FALSE*/);
              // ide = This->Do->Current_source();
              AL4.AL4_object.Object_assign_hard(ref ide, THIS.Do.M_Current_source().Obj);
              // ide->write->F_X_pos = 0;
              ((C_Ide_source)ide.Obj.write).F_X_pos = 0;
              // ide->write->F_X_start = 0;
              ((C_Ide_source)ide.Obj.write).F_X_start = 0;
              // ide->write->F_X_end = 0;
              ((C_Ide_source)ide.Obj.write).F_X_end = 0;
              // This->F_Edit->Do->Set_top_line(This->F_Edit->Do->Top_line());
              ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line());
              // This->F_Edit->Do->Invalidate_all();
              ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
              // Break;
              break;
            }
          }
        }
        finally { ((C_Ide_al4)THIS.hard_link.Obj.write).F_restoring_state = p_restoring_state; }
        // This->Do->apply_tabs_names();
        THIS.Do.M_apply_tabs_names();
      }
      finally { THIS.hard_link.Ref_dec_hard(); cfg.Ref_dec_hard(); ide.Ref_dec_hard(); }
    }
    #endregion M_reopen_files
    
    #region A rule 31 method 7 'restore_pos' paramX
    /// <summary>
    /// Parses a position string written by save_state. For example, "Top=12,Y=40,X=3" splits on
    /// commas into three parts, and each part splits on "=". "Top" sets the editor's top line and
    /// the current source's F_Top_pos_on_select to 12. "Y" and "X" set that source's F_Y_pos to 40
    /// and F_X_pos to 3. Any other name is ignored. All of it applies to whichever source
    /// Current_source returns.
    /// </summary>
    public virtual void M_restore_pos(string X_P)
    {
      // Both arrays are reused: a holds the comma-separated parts, and c is emptied and refilled
      // for each part. The finally block clears both.
      AL4.DynAStr a = new DynAStr();
      string s = "";
      AL4.DynAStr c = new DynAStr();
      try
      {
        // a = []; * Assosiations. Delete_range makes an analog of variable recreation. *
        a.Delete_range(0, int.MaxValue);
        // string_functions::Split(a, X_P, ',');
        C_String_functions.M_Split(a, X_P, ",");
        // For :i (a)
        int p_done = a.Count;
        // The part count is read once, after the split.
        for (int p_i = 0;  p_i < p_done;  p_i++) {
          // s = a[:i];
          s = a.get_str(p_i);
          if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
          // c = []; * Components. Delete_range makes an analog of variable recreation. *
          c.Delete_range(0, int.MaxValue);
          // string_functions::Split(c, s, '=');
          C_String_functions.M_Split(c, s, "=");
          /* Switch[24+] */
          switch (c.get_str(0))
          {
            // Case 'Top': This->F_Edit->Do->Set_top_line(system_functions::Int(c[1]));
            case "Top": ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(AL4.AL4_system.Int(c.get_str(1))); ((C_Ide_source)THIS.Do.M_Current_source().Obj.write).F_Top_pos_on_select = AL4.AL4_system.Int(c.get_str(1));
              // The same integer goes to both the editor and the source, so the top line is kept
              // even when the tab is selected again later.
              break;
            // Case 'Y': This->Do->Current_source()->write->F_Y_pos = system_functions::Int(c[1]);
            case "Y": ((C_Ide_source)THIS.Do.M_Current_source().Obj.write).F_Y_pos = AL4.AL4_system.Int(c.get_str(1));
              break;
            // Case 'X': This->Do->Current_source()->write->F_X_pos = system_functions::Int(c[1]);
            case "X": ((C_Ide_source)THIS.Do.M_Current_source().Obj.write).F_X_pos = AL4.AL4_system.Int(c.get_str(1));
              break;
          /* Switch[24-] */}
        }
      }
      finally { a.Clear(); c.Clear(); }
    }
    #endregion M_restore_pos
    
    #region Rule 31 metod 58 'Any_change' noparams
    /// <summary>
    /// Runs on any change. It invalidates the Save, Save all, Undo and Redo buttons so they repaint
    /// for the new state, then runs the base handler inside the same recursion guard as M_moved.
    /// </summary>
    public override void M_Any_change()
    {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4.AL4_system.Recursion_counter++; try {
        /* Try2[10+] */
        try {
          // This->F_T_Save->Do->Invalidate_all();
          ((C_Paint_turtle)((C_Ide_al4)THIS.hard_link.Obj).F_T_Save.Obj).Do.M_Invalidate_all();
          // This->F_T_Save_all->Do->Invalidate_all();
          ((C_Paint_turtle)((C_Ide_al4)THIS.hard_link.Obj).F_T_Save_all.Obj).Do.M_Invalidate_all();
          // This->F_T_Undo->Do->Invalidate_all();
          ((C_Paint_turtle)((C_Ide_al4)THIS.hard_link.Obj).F_T_Undo.Obj).Do.M_Invalidate_all();
          // This->F_T_Redo->Do->Invalidate_all();
          ((C_Paint_turtle)((C_Ide_al4)THIS.hard_link.Obj).F_T_Redo.Obj).Do.M_Invalidate_all();
          // The base handler runs only after all four buttons have been invalidated.
          base.M_Any_change();
        }
        catch (TooDeepRecursionException CX)
        {
          // As in M_moved, the recursion error is rethrown only while nested, where the counter is
          // above 1.
          AL4.AL4_system.Any_exception(CX);
          if (AL4.AL4_system.Recursion_counter > 1) { throw; }
        }
      /* Finally[10+] */
      } finally { AL4.AL4_system.Recursion_counter--; }
    }
    #endregion
    
    #region A rule 31 method 7 'index_classes' noparam
    /// <summary>
    /// Shows the class-index dialog, starting in the folder of the current source's path. Unless
    /// the dialog returns "OK", it leaves without touching the indexes. On "OK", it clears
    /// F_Indexed_classes and rebuilds everything by passing a None source to
    /// Provide_indexed_classes.
    /// </summary>
    public virtual void M_index_classes()
    {
      // The dialog reference starts as a None object and is released in the finally block,
      // including on the early return.
      Ref_obj p_Dialog_C_Index_classes = C_Index_classes.NoneObj_C_Index_classes.hard_link;
      try
      {
        // new{ p_Dialog_c_Index_classes->F_Screen_ = This->F_Screen_ }.CONSTRUCT();
        AL4.AL4_object.Object_assign_hard(ref p_Dialog_C_Index_classes, C_Index_classes.New().Obj);
        // The dialog gets a weak link to this form's screen before CONSTRUCT runs, so construction
        // already sees it.
        AL4.AL4_object.Object_assign_weak(ref ((C_Index_classes)p_Dialog_C_Index_classes.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
        ((C_Index_classes)p_Dialog_C_Index_classes.Obj).Do.CONSTRUCT();
        // p_Dialog_c_Index_classes->F_Use_initial_path = file_path::Extract_path(This->Do->Current_source()->Do->Path());
        ((C_Index_classes)p_Dialog_C_Index_classes.Obj.write).F_Use_initial_path = C_File_path.M_Extract_path(((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Path());
        // If 'OK' != p_Dialog_c_Index_classes->Do->Show_modal(This), {
        if (!"OK".Equals(((C_Index_classes)p_Dialog_C_Index_classes.Obj).Do.M_Show_modal(THIS.hard_link)))
        {
        // Leave; }
        { return; } }
        // This->Do->Provide_indexed_classes(nullptr);
        ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.Clear();
        // The list is cleared first because the None branch of Provide_indexed_classes only adds
        // entries.
        THIS.Do.M_Provide_indexed_classes(C_Ide_source.NoneObj_C_Ide_source.hard_link);
      }
      finally { p_Dialog_C_Index_classes.Ref_dec_hard(); }
    }
    #endregion M_index_classes
    
    #region A rule 31 method 7 'Provide_indexed_classes' paramRequest_source
    /// <summary>
    /// With a None X_Req, it builds the full set of indexes in this order. First, a new embedded
    /// index with an empty file path, stored in F_Embedded and filled by Embedded_functions.
    /// Second, a library index, added only when the AL4 environment variable is non-empty and the
    /// folder and its classes.index file exist. Third, one provide_certain_index_classes call per
    /// open tab. With a real source, only that source is processed.
    /// </summary>
    public virtual void M_Provide_indexed_classes(Ref_obj X_Req)
    {
      string env = "";
      string path = "";
      Ref_obj index = C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link;
      int i = 0;
      Ref_obj ide = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      // The path of the library index is the variable's value, then AL4, then Library, joined by
      // Trailing_slash. The index file classes.index in that folder is loaded as UTF-8.
      try
      {
        // Try {
        try
        {
          // If Is_none(Request_source) {
          if (AL4.AL4_system.Is_none(X_Req))
          {
            // This->F_Embedded = new{ c_Indexed_classes }; 
            AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Embedded, C_Indexed_classes.New().Obj);
            // This->F_Embedded->write->F_File_path = '';
            ((C_Indexed_classes)((C_Ide_al4)THIS.hard_link.Obj).F_Embedded.Obj.write).F_File_path = "";
            // This->F_Embedded.CONSTRUCT()
            ((C_Indexed_classes)((C_Ide_al4)THIS.hard_link.Obj).F_Embedded.Obj).Do.CONSTRUCT();
            // This->F_Indexed_classes->Add(This->F_Embedded);
            ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.Add(((C_Ide_al4)THIS.hard_link.Obj).F_Embedded);
            // indexed_classes::Embedded_functions(This->F_Embedded->F_Text);
            C_Indexed_classes.M_Embedded_functions(((C_Indexed_classes)((C_Ide_al4)THIS.hard_link.Obj).F_Embedded.Obj).F_Text);
            // env = system_functions::Get_environment_var('AL4');
            env = C_System_functions.M_Get_environment_var("AL4");
            // If ( env != '' ) {
            if (!"".Equals(env))
            {
              // path = string_functions::Trailing_slash(env) + string_functions::Trailing_slash('AL4') + 'Library';
              path = C_String_functions.M_Trailing_slash(env) + C_String_functions.M_Trailing_slash("AL4") + "Library";
              // If file_path::Directory_exists(path) != FALSE
              // && file_path::Exists(string_functions::Trailing_slash(path) + 'classes.index') != FALSE {
              if (C_File_path.M_Directory_exists(path) != false/*FALSE*/ && C_File_path.M_Exists(C_String_functions.M_Trailing_slash(path) + "classes.index") != false/*FALSE*/)
              {
                // index = new{ c_Indexed_classes{ F_File_path = string_functions::Trailing_slash(path) + 'classes.index'
                AL4.AL4_object.Object_assign_hard(ref index, C_Indexed_classes.New().Obj);
                ((C_Indexed_classes)index.Obj.write).F_File_path = C_String_functions.M_Trailing_slash(path) + "classes.index";
                // , F_Encoding_when_loaded = string_functions::E_Encoding::String_UTF_8}
                ((C_Indexed_classes)index.Obj.write).F_Encoding_when_loaded = AL4.AL4_constants.C_String_functions_el.idc_UTF_8;
                // .CONSTRUCT();
                ((C_Indexed_classes)index.Obj).Do.CONSTRUCT();
                // This->F_Indexed_classes->Add(index); } }
                ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.Add(index);
              }
            }
            // For i = 0 To This->F_Header->F_Tabs.Length() - 1
            int p_done = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1;
            // Adding one to Length minus one gives the tab count, so the loop covers tabs 0 to
            // Length minus one inclusive. With no tabs, the loop body never runs.
            p_done++;
            // ide holds a hard reference to each tab's source in turn. The finally block releases
            // the last one.
            for (int p_i = 0;  p_i < p_done;  p_i++) { i = p_i;
              if (--AL4.AL4_system.global_activity_counter < 0) { AL4.AL4_system.check_long_operation(); }
              // ide = This->F_Header->F_Data[i];
              AL4.AL4_object.Object_assign_hard(ref ide, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(i), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
              // This->Do->provide_certain_index_classes(ide);
              THIS.Do.M_provide_certain_index_classes(ide);
            }
          /* If[10-] */
          }/* else {[10+] */
          else
          {
            // This->Do->provide_certain_index_classes(Request_source);
            THIS.Do.M_provide_certain_index_classes(X_Req);
          }
        /* End[10-] */
        }
        catch (OutOfMemoryException CX)
        {
          // Only OutOfMemoryException is caught here. It is reported through Any_exception and
          // rethrown when the recursion counter shows an enclosing guarded handler. Entries added
          // before the failure stay in F_Indexed_classes.
          AL4.AL4_system.Any_exception(CX);
          if (AL4.AL4_system.Recursion_counter > 1) { throw; }
        }
      }
      finally { index.Ref_dec_hard(); ide.Ref_dec_hard(); }
    }
    #endregion M_Provide_indexed_classes
  }
}
