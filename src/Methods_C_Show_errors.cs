namespace AL4_project {
  /// <summary>
  /// Event handlers and helpers for a C_Show_errors form. Fields are read through
  /// THIS.hard_link.Obj and written through THIS.hard_link.Obj.write.
  /// </summary>
  public class Methods_C_Show_errors: Methods_C_Form_common {
    /// <summary>
    /// Never yields null: with no bound object it returns the shared NoneObj_C_Show_errors, so
    /// member calls made before binding reach that placeholder rather than failing.
    /// </summary>
    public C_Show_errors THIS {
      get {
        if (This_obj == null) return C_Show_errors.NoneObj_C_Show_errors;
        return (C_Show_errors)This_obj;
      }
    }
    /// <summary>
    /// Binds these methods to one C_Show_errors instance, which THIS then returns.
    /// </summary>
    public Methods_C_Show_errors( C_Show_errors obj_this ) {
      This_obj = obj_this;
    }
    /// <summary>
    /// Leaves This_obj null, so THIS gives the placeholder object until something assigns This_obj.
    /// </summary>
    public Methods_C_Show_errors() {
    }
    /// <summary>
    /// Empty hook that CONSTRUCT calls before any child control exists. An override must not touch
    /// F_Messages, the checkboxes or the timer, because they are still unset at that point.
    /// </summary>
    public virtual void M_before_CONSTRUCT() {
      }
    /// <summary>
    /// Builds the form's controls in a fixed order. The MESSAGES table is created after the first
    /// M_new_column call. The checkboxes, label and button are created after the second call, which
    /// uses column layout 4. Size and caption are set last, and only then does M_after_CONSTRUCT
    /// run.
    /// </summary>
    public override void CONSTRUCT() {
      base.CONSTRUCT();
      // Recursion guard used by most handlers here: it throws before incrementing when the global
      // depth is already past Max_recursion_deep, and the outer finally always undoes the
      // increment.
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      // Both size structures are created before the try blocks so the outer finally can discard
      // them on every exit path, including an exception thrown partway through construction.
      AL4.Ref_obj size = C_Form.St_sizes_col.New();
      AL4.Ref_obj size2 = C_Form.St_sizes_col.New();
      try {
        try {
          THIS.Do.M_before_CONSTRUCT();
          // Keeps the previous F_in_construct value so the inner finally can restore it. A
          // construction nested inside another one therefore gets the outer flag back instead of a
          // plain false.
          bool in_construct = ((C_Show_errors)THIS.hard_link.Obj).F_in_construct;
          try {
            ((C_Show_errors)THIS.hard_link.Obj.write).F_in_construct = true;
            // Pattern repeated throughout: Object_assign_hard stores a freshly made object, then
            // Ref_dec_hard drops one hard reference so the variable or field is left holding it.
            AL4.AL4_object.Object_assign_hard( ref size, C_Form.M_DEFAULT_SIZES().Obj );
            size.Ref_dec_hard();
            THIS.Do.M_new_column( "", 0, size );
            // The alias "MESSAGES" is what M_selection_change and M_paint_item compare against
            // M_sender_alias() to recognise events from this table.
            AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Messages, C_Paint_table.M_New_paint_table( THIS.hard_link, "MESSAGES", "VF" ).Obj );
            ((C_Show_errors)THIS.hard_link.Obj).F_Messages.Ref_dec_hard();
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_anchor_bottom( true );
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_columns_from_text( "errors/warnings" + '\r' + '\n' + "index_in_all_messages" );
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_font_face( "Arial" );
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_font_size( 11.00 );
            // The alias "TIMER_CHECK" is the only timer sender that M_timer handles itself; every
            // other sender falls through to base.M_timer.
            AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Timer_check, C_Timer.M_New_timer( THIS.hard_link, "TIMER_CHECK", 1000 ).Obj );
            ((C_Show_errors)THIS.hard_link.Obj).F_Timer_check.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard( ref size2, C_Form.M_DEFAULT_SIZES().Obj );
            size2.Ref_dec_hard();
            THIS.Do.M_new_column( "COL_1", 4, size2 );
            THIS.Do.M_Set_column_controls_layout( 4 );
            // Both filter checkboxes start checked, so M_format_errors shows errors and warnings
            // until the user unticks one. M_value_change matches their aliases to reformat the
            // list.
            AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Errors_show, C_Checkbox.M_New_checkbox( THIS.hard_link, "ERRORS_SHOW", AL4.AL4_system.Localize_str[( C_Show_errors.First_localize_item_C_Show_errors ) + 0] ).Obj );
            ((C_Show_errors)THIS.hard_link.Obj).F_Errors_show.Ref_dec_hard();
            ((C_Checkbox)((C_Show_errors)THIS.hard_link.Obj).F_Errors_show.Obj).Do.M_Set_check( true );
            AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Warnings_show, C_Checkbox.M_New_checkbox( THIS.hard_link, "WARNINGS_SHOW", AL4.AL4_system.Localize_str[( C_Show_errors.First_localize_item_C_Show_errors ) + 1] ).Obj );
            ((C_Show_errors)THIS.hard_link.Obj).F_Warnings_show.Ref_dec_hard();
            ((C_Checkbox)((C_Show_errors)THIS.hard_link.Obj).F_Warnings_show.Obj).Do.M_Set_check( true );
            // The label is made with New instead of a factory helper, so its weak form link and
            // alias must be set by hand before its own CONSTRUCT runs.
            AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Label_count, C_Label.New().Obj );
            AL4.AL4_object.Object_assign_weak( ref ((C_Label)((C_Show_errors)THIS.hard_link.Obj).F_Label_count.Obj.write).F_Form_, THIS.hard_link.Obj );
            ((C_Label)((C_Show_errors)THIS.hard_link.Obj).F_Label_count.Obj.write).F_Alias = "LABEL_1";
            ((C_Control)((C_Show_errors)THIS.hard_link.Obj).F_Label_count.Obj).Do.CONSTRUCT(  );
            // M_click matches the alias "BUTTON_CLOSE" to clear and hide the form.
            AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Button_close, C_Button.M_New_button( THIS.hard_link, "BUTTON_CLOSE", AL4.AL4_system.Localize_str[( C_Show_errors.First_localize_item_C_Show_errors ) + 2] ).Obj );
            ((C_Show_errors)THIS.hard_link.Obj).F_Button_close.Ref_dec_hard();
            THIS.Do.M_Set_size( 600.00, 300.00, 0 );
            // Caption comes from this class's localized strings at offset 3. Offsets 0 to 2 are
            // used for the two checkboxes and the button, and 4 to 6 are used in M_rescan_errors
            // and M_format_errors.
            THIS.Do.M_Set_caption( AL4.AL4_system.Localize_str[( C_Show_errors.First_localize_item_C_Show_errors ) + 3] );
            // Runs while F_in_construct is still true, because the restoring finally has not
            // executed yet.
            THIS.Do.M_after_CONSTRUCT(  );
          } finally { ((C_Show_errors)THIS.hard_link.Obj.write).F_in_construct = in_construct; };
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          // Rethrown only when an outer guarded call is still on the stack, so the outermost
          // handler absorbs it and the form stays partly built instead of the exception reaching
          // the caller.
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally {
        // Undoes the guard increment and releases both size structures, whether construction
        // finished or failed.
        --AL4.AL4_system.Recursion_counter;
        size.Discard_struct();
        size2.Discard_struct();
      }
    }
    /// <summary>
    /// Sets the table's starting look: header hidden, line height 13, font size 11, column 1
    /// hidden, application button shown. M_format_errors later replaces the font size and line
    /// height with values derived from the IDE font size.
    /// </summary>
    public virtual void M_after_CONSTRUCT() {
      ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_show_header( false );
      ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_line_height( 13.00 );
      ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_font_size( 11.00 );
      ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_hidden_col( (long)1 );
      THIS.Do.M_Show_application_button( true );
    }
    /// <summary>
    /// Saves the window bounds under the same three keys that M_resize saves and M_shown restores,
    /// so position and size persist between showings.
    /// </summary>
    public override void M_moved() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      try {
        try {
          THIS.Do.M_Save_bounds( "IDE_AL4", "Show_errors", "*" );
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally { --AL4.AL4_system.Recursion_counter; }
    }
    /// <summary>
    /// Stretches column 0 to the table's client width minus 4 and reformats only when the width
    /// actually changed, since row wrapping depends on that width.
    /// </summary>
    public override void M_resize() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      double old_width = (double)0;
      // Holds one extra reference (counts go in twos) to this form during the handler, released in
      // finally.
      THIS.hard_link.Count += 2;
      try {
        try {
          // Width is read before it is changed so the two values can be compared. Example: old
          // width 500, client width 596, new width 592; M_Near reports a difference, so
          // M_format_errors runs.
          old_width = (double)((C_Paint_table.St_column)((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Column.get_obj( (int)0 ).Obj).f_Width;
          ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_column_width( (long)0, ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Client_width()-4.00 );
          if (!C_Mathematics.M_Near( old_width, (double)((C_Paint_table.St_column)((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Column.get_obj( (int)0 ).Obj).f_Width )) {
            THIS.Do.M_format_errors(  );
          }
          // Bounds are saved on every resize, whether or not the rows were reformatted.
          THIS.Do.M_Save_bounds( "IDE_AL4", "Show_errors", "*" );
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally {
        THIS.hard_link.Ref_dec_hard();
        --AL4.AL4_system.Recursion_counter;
      }
    }
    /// <summary>
    /// Restores saved bounds before the base class's shown handling runs.
    /// </summary>
    public override void M_shown() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      try {
        try {
          THIS.Do.M_Restore_bounds( "IDE_AL4", "Show_errors", "*" );
          base.M_shown();
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally { --AL4.AL4_system.Recursion_counter; }
    }
    /// <summary>
    /// Each TIMER_CHECK tick finds the newest messages file, reparses and reformats it when
    /// anything relevant changed, and in debug mode may pop up the debugger.
    /// </summary>
    public override void M_timer() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      string path = "";
      AL4.Ref_obj time = C_Date_time.St_date_time.New();
      long size2 = (long)0;
      AL4.DynAStr parts = new AL4.DynAStr();
      string part = "";
      THIS.hard_link.Count += 2;
      try {
        try {
          { int case_3 = -1;
            string sender_alias = THIS.Do.M_sender_alias();
            // Appending '\0' makes the first-character switch work for an empty alias: it reads
            // '\0' and matches no case. The exact string compare then confirms the alias. The same
            // pattern is used in every handler below.
            switch( string.Concat(sender_alias, '\0')[0] ) {
              case 'T':
              if (sender_alias == "TIMER_CHECK") { case_3 = 0; }
              break;
            }
            switch (case_3) {
              case 0:
              // Snapshot of path, time and size taken before searching. M_search_in_dir may
              // replace all three, and the comparison after the search decides whether to reparse.
              // The time is cloned because the field is reassigned to a new object.
              path = ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages;
              AL4.AL4_object.Object_assign_hard( ref time, ((AL4.Structure_any)((C_Show_errors)THIS.hard_link.Obj).F_Time_messages_changed.Obj).Clone().Obj );
              time.Ref_dec_hard();
              size2 = ((C_Show_errors)THIS.hard_link.Obj).F_Size_messages;
              ((C_Show_errors)THIS.hard_link.Obj.write).F_Compiled_p = C_Show_errors.M_Fix_env( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p );
              if ("*".Equals( AL4.AL4_system.Single_symbol( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p, ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p.Length-1 ) )) {
                // Empties parts first so entries from an earlier tick are not searched again.
                parts.Delete_range( 0, (long)2147483647 );
                C_File_path.M_Get_cat( parts, AL4.AL4_system.Substring( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p, 0, ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p.Length-1-1 ) );
                int imax = parts.Count, i = 0;
                while(i < imax) {
                  part = parts.get_str( i );
                  // Cooperative long-operation check used in every loop here: once the global
                  // activity counter drops below zero, check_long_operation is called.
                  if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
                  // Only entries that end with the path separator and contain "compiled" in any
                  // letter case qualify. Example: "Compiled_win/" is searched, but "src/" and
                  // "compiled.txt" are not.
                  if (C_String_functions.M_Path_sep().Equals( AL4.AL4_system.Single_symbol( part, part.Length-1 ) ) && ("compiled").Length > 0 && C_String_functions.M_Lower(part).IndexOf( "compiled" ) >= 0) {
                    THIS.Do.M_search_in_dir( C_String_functions.M_Trailing_slash( AL4.AL4_system.Substring( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p, 0, ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p.Length-1-1 ) ) + part );
                    // Each qualifying directory is searched along with its "TEST$" subdirectory. A
                    // later search adopts its file when it is newer than the one already held or
                    // differs in size.
                    THIS.Do.M_search_in_dir( C_String_functions.M_Trailing_slash( AL4.AL4_system.Substring( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p, 0, ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p.Length-1-1 ) ) + C_String_functions.M_Trailing_slash( part ) + "TEST$" );
                  }
                  ++i;
                }
              } else {
                // Without the "*" pattern, only the configured directory and its "TEST$"
                // subdirectory are searched.
                THIS.Do.M_search_in_dir( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p );
                THIS.Do.M_search_in_dir( C_String_functions.M_Trailing_slash( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p ) + "TEST$" );
              }
              // Reparses when a known, existing messages directory differs from the snapshot in
              // path, in whole milliseconds of modified time, or in size. It also reparses when
              // the table's font size no longer matches the IDE font size, so a font change
              // re-wraps the text even if the file is unchanged.
              if ((( !"".Equals( ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages ) && C_File_path.M_Directory_exists( ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages ) && ( ( ( (!((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages.Equals( path ) ) || ( (long)System.Math.Truncate(C_Date_time.M_Milliseconds_diff( time, ((C_Show_errors)THIS.hard_link.Obj).F_Time_messages_changed )) != 0 ) ) || ( size2 != ((C_Show_errors)THIS.hard_link.Obj).F_Size_messages ) ) ) ) || !C_Mathematics.M_Near( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Get_font_size(), ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Font_size ) )) {
                // The rescan has to come first, because M_format_errors only lays out what is
                // already in F_All_messages.
                THIS.Do.M_rescan_errors(  );
                THIS.Do.M_format_errors(  );
              }
              // Everything below runs only when F_Debug_in_IDE is set.
              if (!((C_Show_errors)THIS.hard_link.Obj).F_Debug_in_IDE) return;
              // The debugger form is created once, on first need. Its weak screen and IDE links
              // are set before its CONSTRUCT so construction can use them.
              if (AL4.AL4_system.Is_none( ((C_Show_errors)THIS.hard_link.Obj).F_Debugger )) {
                AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Debugger, C_Debugger.New().Obj );
                AL4.AL4_object.Object_assign_weak( ref ((C_Debugger)((C_Show_errors)THIS.hard_link.Obj).F_Debugger.Obj.write).F_Screen_, ((C_Show_errors)THIS.hard_link.Obj).F_Screen_.Obj );
                AL4.AL4_object.Object_assign_weak( ref ((C_Debugger)((C_Show_errors)THIS.hard_link.Obj).F_Debugger.Obj.write).F_Ide_, ((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj );
                ((C_Debugger)((C_Show_errors)THIS.hard_link.Obj).F_Debugger.Obj).Do.CONSTRUCT(  );
              }
              // The debugger is shown when "stopped.txt" exists in the compiled directory, it
              // wants to be shown, and it is not already visible. F_Want_show is cleared first, so
              // later ticks skip it while the flag stays false.
              if ((C_File_path.M_Exists( C_String_functions.M_Trailing_slash( ((C_Show_errors)THIS.hard_link.Obj).F_Compiled_p ) + "stopped.txt" ) && ((C_Debugger)((C_Show_errors)THIS.hard_link.Obj).F_Debugger.Obj).F_Want_show) && !((C_Debugger)((C_Show_errors)THIS.hard_link.Obj).F_Debugger.Obj).Do.M_Visible()) {
                ((C_Debugger)((C_Show_errors)THIS.hard_link.Obj).F_Debugger.Obj.write).F_Want_show = false;
                ((C_Debugger)((C_Show_errors)THIS.hard_link.Obj).F_Debugger.Obj).Do.M_Show(  );
              }
              break;
              default:
              base.M_timer();
              break;
            }
          }
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally {
        THIS.hard_link.Ref_dec_hard();
        --AL4.AL4_system.Recursion_counter;
        time.Discard_struct();
        parts.Clear();
      }
    }
    /// <summary>
    /// Looks for "Compiler_messages.html" in X_Path_dir and adopts it only when it differs from the
    /// file already held.
    /// </summary>
    public virtual void M_search_in_dir( string X_Path_dir ) {
      string path_dir = "";
      AL4.Ref_obj det = C_File_path.St_file_detail.New();
      AL4.Ref_obj time = C_Date_time.St_date_time.New();
      try {
        path_dir = C_String_functions.M_Trailing_slash( X_Path_dir );
        // Checked after the trailing slash is added, so only a result that is still empty stops
        // the search.
        if ("".Equals( path_dir )) return;
        // Only a path that begins with "%" goes through M_Fix_env.
        if ("%".Equals( AL4.AL4_system.Single_symbol( path_dir, 0 ) )) {
          path_dir = C_Show_errors.M_Fix_env( path_dir );
        }
        // From here on path_dir holds the full file name, not the directory.
        path_dir = path_dir + "Compiler_messages.html";
        if (!C_File_path.M_Exists( path_dir )) return;
        AL4.AL4_object.Object_assign_hard( ref det, C_File_path.M_File_detail( path_dir ).Obj );
        det.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard( ref time, C_Date_time.M_Date_time( ((C_File_path.St_file_detail)det.Obj).f_Modified ).Obj );
        time.Ref_dec_hard();
        // Skips the file when the current messages directory is set and exists, the stored time is
        // not older than this file's, and the sizes match. Example: stored 10:00 and 2048 bytes
        // with file 10:00 and 2048 bytes is skipped, while file 10:05 or 3000 bytes is adopted. An
        // empty or vanished current directory adopts any file found.
        if (( ( ( (!"".Equals( ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages ) && C_File_path.M_Directory_exists( ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages ) ) && (C_Date_time.M_Compare( ((C_Show_errors)THIS.hard_link.Obj).F_Time_messages_changed, time ) >= (double)0) ) && ( ((C_Show_errors)THIS.hard_link.Obj).F_Size_messages == (long)System.Math.Truncate(((C_File_path.St_file_detail)det.Obj).f_Size) ) ))) return;
        ((C_Show_errors)THIS.hard_link.Obj.write).F_Path_compiler_messages = C_File_path.M_Extract_path( path_dir );
        ((C_Show_errors)THIS.hard_link.Obj.write).F_Compiled_p = ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages;
        // The modified time and the truncated size are stored so the next tick's comparison in
        // M_timer, and the next call here, can detect a change.
        AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Time_messages_changed, C_Date_time.M_Date_time( ((C_File_path.St_file_detail)det.Obj).f_Modified ).Obj );
        ((C_Show_errors)THIS.hard_link.Obj).F_Time_messages_changed.Ref_dec_hard();
        ((C_Show_errors)THIS.hard_link.Obj.write).F_Size_messages = (long)System.Math.Truncate(((C_File_path.St_file_detail)det.Obj).f_Size);
      } finally {
        // Releases the temporary detail and time structures on every exit, including both early
        // returns.
        det.Discard_struct();
        time.Discard_struct();
      }
    }
    /// <summary>
    /// Parses the HTML messages file into F_All_messages, one St_message per
    /// "&lt;br&gt;&lt;br&gt;"-separated chunk that is not empty, after a header entry.
    /// </summary>
    public virtual void M_rescan_errors() {
      string s = "";
      AL4.DynAStr ss = new AL4.DynAStr();
      AL4.Ref_obj msg = C_Show_errors.St_message.New();
      string line = "";
      long p = (long)0;
      string line2 = "";
      string s2 = "";
      string class_s = "";
      string source = "";
      string quote = "";
      AL4.Ref_obj msg2 = C_Show_errors.St_message.New();
      try {try {
        ((C_Show_errors)THIS.hard_link.Obj).F_All_messages.Clear();
        s = C_File_path.M_File_to_string( ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages + "Compiler_messages.html" );
        // CR LF pairs are removed before splitting, so a message broken across source lines
        // becomes one string.
        s = C_String_functions.M_Replace_all( s, "" + '\r' + '\n' , "" );
        ss.Delete_range( 0, (long)2147483647 );
        C_String_functions.M_Split( ss, s, "<br><br>" );
        // The first chunk still holds the document head. Cutting after "<body" and then after the
        // next ">" leaves only the body text.
        ss.set_str( 0, C_String_functions.M_After( ss.get_str( 0 ), "<body" ) );
        ss.set_str( 0, C_String_functions.M_After( ss.get_str( 0 ), ">" ) );
        // Index 0 is always this header entry, naming the file it came from. Real messages start
        // at index 1, which matches the indices that M_format_errors writes into column 1.
        AL4.AL4_object.Object_assign_hard( ref msg, C_Show_errors.St_message.New().Obj );
        ((C_Show_errors.St_message)msg.Obj.write).f_Text = AL4.AL4_system.Localize_str[( C_Show_errors.First_localize_item_C_Show_errors ) + 4] + ": " + ((C_Show_errors)THIS.hard_link.Obj).F_Path_compiler_messages + "Compiler_messages.html";
        ((C_Show_errors)THIS.hard_link.Obj.write).F_All_messages.Add(((AL4.Structure_any)msg.Obj).Clone());
        int imax = ss.Count, i = 0;
        while(i < imax) {
          line = ss.get_str( i );
          if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
          // Tags are removed before trimming, and M_deamp runs last on the plain text. A chunk
          // that ends up empty adds no message.
          line = C_Show_errors.M_deamp( C_String_functions.M_Trim( C_Show_errors.M_remove_tags( line ) ) );
          if (!"".Equals( line )) {
            // Finds the colon that ends the position field. When the character before the first
            // colon is not a digit, as in a drive letter "C:", that colon is changed to "-" and
            // the next colon is used.
            p = line.IndexOf( ":" );
            line2 = line;
            if (!(AL4.AL4_system.Single_symbol( line, (int)(p-1) ).Length > 0 && ("0123456789").IndexOf( AL4.AL4_system.Single_symbol( line, (int)(p-1) ) ) >= (long)0)) {
              line = AL4.AL4_system.Change_single_symbol( line, (int)p, "-" );
              p = line.IndexOf( ":" );
            }
            // Takes the text before that colon and keeps its last space-separated word. Example:
            // "[E] C-/p/x.al4 12/5: bad" gives s2 "12/5" and class_s "5".
            s2 = AL4.AL4_system.Substring( line, 0, (int)(p-1) );
            s2 = AL4.AL4_system.Substring( s2, (int)(C_String_functions.M_Find_last( s2, " " ) + 1), s2.Length-1 );
            class_s = C_String_functions.M_After( s2, "/" );
            // Restores the unmodified line, so the "-" substitution only affects the parsing above
            // and never the stored text.
            line = line2;
            // Substring ends are inclusive, so source keeps both braces. When the line has no "{",
            // source is cleared and the text inside the first parentheses is kept instead, but
            // only if a file exists at that path.
            source = AL4.AL4_system.Substring( line, line.IndexOf( "{" ), line.IndexOf( "}" ) );
            quote = "";
            if (!("{".Length > 0 && line.IndexOf( "{" ) >= (long)0)) {
              source = "";
              quote = AL4.AL4_system.Substring( line, line.IndexOf( "(" ) + 1, line.IndexOf( ")" )-1 );
              if (!C_File_path.M_Exists( quote )) {
                quote = "";
              }
            }
            AL4.AL4_object.Object_assign_hard( ref msg2, C_Show_errors.St_message.New().Obj );
            ((C_Show_errors.St_message)msg2.Obj.write).f_Is_warning = C_String_functions.M_Starting( line, "[W]" );
            ((C_Show_errors.St_message)msg2.Obj.write).f_Is_error = C_String_functions.M_Starting( line, "[E]" );
            ((C_Show_errors.St_message)msg2.Obj.write).f_Class = source;
            ((C_Show_errors.St_message)msg2.Obj.write).f_Source = quote;
            ((C_Show_errors.St_message)msg2.Obj.write).f_Line = AL4.AL4_system.Int( s2 );
            ((C_Show_errors.St_message)msg2.Obj.write).f_Pos = AL4.AL4_system.Int( class_s );
            ((C_Show_errors.St_message)msg2.Obj.write).f_Text = line;
            ((C_Show_errors)THIS.hard_link.Obj.write).F_All_messages.Add(((AL4.Structure_any)msg2.Obj).Clone());
          }
          ++i;
        }
      } catch(System.OutOfMemoryException Memory_error) { AL4.AL4_system.Any_exception( Memory_error );
        if (AL4.AL4_system.Recursion_counter > 1) throw;
      } } finally {
        // The chunk list and both message structures are released on every exit.
        ss.Clear();
        msg.Discard_struct();
        msg2.Discard_struct();
      }
    }
    /// <summary>
    /// Word-wraps every shown message into rows of the MESSAGES table, reusing existing rows and
    /// deleting any left over. It also counts errors and warnings for the label.
    /// </summary>
    public virtual void M_format_errors() {
      AL4.Ref_obj bm = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      long j = (long)0;
      long i2 = (long)0;
      long errors_count = (long)0;
      long warnings_count = (long)0;
      string s = "";
      long i_1 = (long)0;
      AL4.Ref_obj rect = C_Geometry.St_rect.New();
      string part = "";
      bool first_iter = false;
      long i_2 = (long)0;
      long i_l = (long)0;
      bool yes_take_it = false;
      long i_3 = (long)0;
      string s_1 = "";
      bool line_done = false;
      THIS.hard_link.Count += 2;
      try {
        // A 1x1 bitmap is used only for its canvas, with the table's face and size set so that
        // M_Measure returns widths matching what the table draws.
        AL4.AL4_object.Object_assign_hard( ref bm, C_Bitmap.M_New_bitmap( 1, 1, 32 ).Obj );
        bm.Ref_dec_hard();
        ((C_Font)((C_Canvas)((C_Bitmap)bm.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Face = "Arial";
        ((C_Font)((C_Canvas)((C_Bitmap)bm.Obj).Do.M_Canvas().Obj).F_Font.Obj.write).F_Size = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Font_size;
        ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_font_size( ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Font_size );
        ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_line_height( ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Font_size*(double)1.10 );
        // j is the next table row to fill. Every message first uses one blank separator row and
        // then its text rows.
        j = (long)0;
        long imax2 = ((C_Show_errors)THIS.hard_link.Obj).F_All_messages.Count-1+1;
        for (i2 = (long)0; i2 < imax2; ++i2) {
          if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
          ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i2 ).Obj.write).f_Place = (long)-1;
          if (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i2 ).Obj).f_Is_warning) {
            // Counts include hidden messages, so the label always reports totals regardless of the
            // checkboxes.
            ++warnings_count;
            if (!((C_Checkbox)((C_Show_errors)THIS.hard_link.Obj).F_Warnings_show.Obj).Do.M_Checked()) continue;
          } else if (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i2 ).Obj).f_Is_error) {
            ++errors_count;
            if (!((C_Checkbox)((C_Show_errors)THIS.hard_link.Obj).F_Errors_show.Obj).Do.M_Checked()) continue;
          }
          // The appended space guarantees a space after the last word, which the word-splitting
          // below depends on.
          s = ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i2 ).Obj).f_Text + " ";
          // Writes a blank separator row at j, inserting it when the table is too short or
          // clearing column 0 of an existing row.
          if (((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Count() <= j) {
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Insert( j, "" );
          } else {
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_subitem( j, (long)0, "" );
          }
          ++j;
          if (((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Count() <= j) {
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Insert( j, "" );
          }
          ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i2 ).Obj.write).f_Place = j;
          line_done = false;
          long imax_1 = s.Length-1+1;
          // Each outer pass first measures the remaining text whole. If it fits the column it goes
          // to the final write below; otherwise the inner loop splits it into rows.
          for (i_1 = (long)0; i_1 < imax_1; ++i_1) {
            if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
            AL4.AL4_object.Object_assign_hard( ref rect, ((C_Canvas)((C_Bitmap)bm.Obj).Do.M_Canvas().Obj).Do.M_Measure( s ).Obj );
            rect.Ref_dec_hard();
            if (((C_Geometry.St_rect)rect.Obj).f_Width <= ((C_Paint_table.St_column)((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Column.get_obj( (int)0 ).Obj).f_Width) break;
            part = C_String_functions.M_if( ((bool)(i_1 > (long)0)), " " );
            first_iter = true;
            long imax_l = s.Length-1+1;
            for (i_l = (long)0; i_l < imax_l; ++i_l) {
              if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
              // i_2 is part's length before the next word is added, so a word that does not fit
              // can be cut off again.
              i_2 = part.Length;
              part = part + AL4.AL4_system.Substring( s, 0, s.IndexOf( " " ) );
              AL4.AL4_object.Object_assign_hard( ref rect, ((C_Canvas)((C_Bitmap)bm.Obj).Do.M_Canvas().Obj).Do.M_Measure( part ).Obj );
              rect.Ref_dec_hard();
              // A word is taken if the row still fits, or if it is the first word of a row. This
              // places an overlong word alone on its own row instead of retrying it forever.
              yes_take_it = ((double)((C_Geometry.St_rect)rect.Obj).f_Width <= (double)((C_Paint_table.St_column)((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Column.get_obj( (int)0 ).Obj).f_Width);
              yes_take_it = yes_take_it || first_iter;
              first_iter = false;
              if (yes_take_it) {
                // Only a taken word is removed from s. A rejected word stays and begins the next
                // row.
                s = AL4.AL4_system.Substring( s, s.IndexOf( " " ) + 1, s.Length-1 );
              }
              // Once both the remaining text and the pending row are blank, the message is
              // complete.
              if ("".Equals( s ) && "".Equals( C_String_functions.M_Trim( part ) )) { line_done = true; break; }
              // A row is flushed when a word was rejected or the text ran out. Column 1 gets the
              // message index, and the next row starts with a single space as an indent. Example:
              // at width 100 with "aaa " and "bbb " at 40 each, "aaa bbb" fills one row and " ccc"
              // the next.
              if (!yes_take_it || "".Equals( s )) {
                if (((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Count() <= j) {
                  ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Insert( j, "" );
                }
                if (!yes_take_it) {
                  part = AL4.AL4_system.Substring( part, 0, (int)(i_2-1) );
                }
                ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_subitem( j, (long)0, C_String_functions.M_TrimR( part ) );
                ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_subitem( j, (long)1, AL4.AL4_system.Str( i2 ) );
                ++j;
                part = " ";
                first_iter = true;
              }
            }
            if (line_done) break;
          }
          // Writes the remainder that fitted whole when the outer loop stopped without finishing
          // through the inner loop.
          if (!line_done && !"".Equals( C_String_functions.M_Trim( s ) )) {
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_subitem( j, (long)0, C_String_functions.M_TrimR( s ) );
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_subitem( j, (long)1, AL4.AL4_system.Str( i2 ) );
            ++j;
          }
        }
        // Deletes rows left from a longer earlier layout, working from the last row down to j so
        // the indices still to be deleted stay valid.
        for (i_3 = ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Count()-1; i_3 > j-1; --i_3) {
          if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
          ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Delete( i_3 );
        }
        // The label text joins localized words at offsets 5 and 6 with the error and warning
        // counts.
        s_1 = AL4.AL4_system.Localize_str[( C_Show_errors.First_localize_item_C_Show_errors ) + 5] + " " + AL4.AL4_system.Str( errors_count ) + " ";
        s_1 = s_1 + AL4.AL4_system.Localize_str[( C_Show_errors.First_localize_item_C_Show_errors ) + 6] + " " + AL4.AL4_system.Str( warnings_count );
        // The label is updated only when its text actually changes.
        if (!((C_Label)((C_Show_errors)THIS.hard_link.Obj).F_Label_count.Obj).Do.M_Text().Equals( s_1 )) {
          ((C_Label)((C_Show_errors)THIS.hard_link.Obj).F_Label_count.Obj).Do.M_Set_text( s_1 );
          ((C_Label)((C_Show_errors)THIS.hard_link.Obj).F_Label_count.Obj).Do.M_Set_width( -1.00 );
        }
      } finally {
        // Releases the extra hold on this form and the measuring bitmap, and discards the
        // rectangle, whether formatting ended normally or not.
        THIS.hard_link.Ref_dec_hard();
        bm.Ref_dec_hard();
        rect.Discard_struct();
      }
    }
    /// <summary>
    /// The close button clears the compile state and hides the form; the form stays alive and can
    /// be shown again.
    /// </summary>
    public override void M_click() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      try {
        try {
          { int case_2 = -1;
            string sender_alias = THIS.Do.M_sender_alias();
            switch( string.Concat(sender_alias, '\0')[0] ) {
              case 'B':
              if (sender_alias == "BUTTON_CLOSE") { case_2 = 0; }
              break;
            }
            switch (case_2) {
              case 0:
              THIS.Do.M_Clear(  );
              THIS.Do.M_Hide(  );
              break;
            }
          }
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally {
        --AL4.AL4_system.Recursion_counter;
      }
    }
    /// <summary>
    /// Closing is turned into a clear and hide, returning 1. The final return of 0 is reached only
    /// when a recursion exception was absorbed.
    /// </summary>
    public override byte M_closing() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      byte result = (byte)0;
      try {
        result = 1;
        THIS.Do.M_Clear(  );
        THIS.Do.M_Hide(  );
        return result;
      } catch(AL4.TooDeepRecursionException Recursion_exception) {
        AL4.AL4_system.Any_exception( Recursion_exception );
        if (AL4.AL4_system.Recursion_counter > 1) throw;
      } finally { --AL4.AL4_system.Recursion_counter; }
      return (byte)0;
    }
    /// <summary>
    /// Empties F_Compiled_p, gives F_Time_compile_start a new date-time and clears F_Sources.
    /// F_All_messages and the table rows are left as they are.
    /// </summary>
    public virtual void M_Clear() {
      ((C_Show_errors)THIS.hard_link.Obj.write).F_Compiled_p = "";
      AL4.AL4_object.Object_assign_hard( ref ((C_Show_errors)THIS.hard_link.Obj.write).F_Time_compile_start, C_Date_time.St_date_time.New().Obj );
      ((C_Show_errors)THIS.hard_link.Obj).F_Sources.Clear();
    }
    /// <summary>
    /// Toggling either filter checkbox reformats the list and scrolls back to the first row,
    /// because the rows under the old top position may have changed.
    /// </summary>
    public override void M_value_change() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      THIS.hard_link.Count += 2;
      try {
        try {
          { int case_4 = -1;
            string sender_alias = THIS.Do.M_sender_alias();
            switch( string.Concat(sender_alias, '\0')[0] ) {
              case 'E':
              if (sender_alias == "ERRORS_SHOW") { case_4 = 0; }
              break;
              case 'W':
              if (sender_alias == "WARNINGS_SHOW") { case_4 = 0; }
              break;
            }
            switch (case_4) {
              case 0:
              THIS.Do.M_format_errors(  );
              ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_top_line( (long)0 );
              break;
            }
          }
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally {
        THIS.hard_link.Ref_dec_hard();
        --AL4.AL4_system.Recursion_counter;
      }
    }
    /// <summary>
    /// A selection change in the table jumps to the source, except while M_Select_error is setting
    /// the selection itself with F_ignore_sel on. That prevents the editor and the list from
    /// driving each other.
    /// </summary>
    public override void M_selection_change() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      THIS.hard_link.Count += 2;
      try {
        try {
          { int case_5 = -1;
            string sender_alias = THIS.Do.M_sender_alias();
            switch( string.Concat(sender_alias, '\0')[0] ) {
              case 'M':
              if (sender_alias == "MESSAGES") { case_5 = 0; }
              break;
            }
            switch (case_5) {
              case 0:
              if (!((C_Show_errors)THIS.hard_link.Obj).F_ignore_sel) {
                THIS.Do.M_jump_to_error_warn(  );
              }
              break;
            }
          }
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally {
        THIS.hard_link.Ref_dec_hard();
        --AL4.AL4_system.Recursion_counter;
      }
    }
    /// <summary>
    /// Opens the source of the first selected row's message in the IDE and places the caret there.
    /// </summary>
    public virtual void M_jump_to_error_warn() {
      long i = (long)0;
      string cls = "";
      string query = "";
      long window = (long)0;
      THIS.hard_link.Count += 2;
      try {
        // Returns at once when column 0 of the first selected row is empty, as on the blank
        // separator row before each message.
        if ("".Equals( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Selection.get_int( (int)0 ), (long)0 ) )) {
          return ;
        }
        // Column 1 holds the message index written by M_format_errors. An index beyond the current
        // list, which can happen after a rescan without a reformat, is ignored.
        i = AL4.AL4_system.Int( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Selection.get_int( (int)0 ), (long)1 ) );
        if (i >= ((C_Show_errors)THIS.hard_link.Obj).F_All_messages.Count) {
          return ;
        }
        // Spaces are removed from f_Class before the class is looked up. A class is preferred over
        // a file path, and a message with neither gives window -1 and nothing is opened.
        cls = C_String_functions.M_Replace_all( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Class, " ", "" );
        query = ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Source;
        if (!"".Equals( cls )) {
          window = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Find_or_open_class( cls );
        } else if (!"".Equals( query )) {
          window = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Open_by_path( query, "UTF8", true );
        } else {
          window = (long)-1;
        }
        if (window < (long)0) {
          return ;
        }
        ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_select_tab( (int)window, false );
        // Only a positive line number moves the caret, converting the 1-based f_Line and f_Pos to
        // 0-based positions. X_end is X_pos minus 1, which sets the selection end one before its
        // start on the same line.
        if (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Line > (long)0) {
          ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Y_pos = (int)(((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Line - 1);
          ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_X_pos = (int)(((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Pos - 1);
          ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Y_start = ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Y_pos;
          ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_Y_end = ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Y_pos;
          ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_X_start = ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_X_pos;
          ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj.write).F_X_end = ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_X_pos - 1;
          ((C_Paint_lines)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all(  );
        }
        ((C_Paint_lines)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Set_current_line( ((C_Ide_source)((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).F_Y_pos );
        ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Center_current_line(  );
        ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Show(  );
        ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Set_active( ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit );
      } finally {
        THIS.hard_link.Ref_dec_hard();
      }
    }
    /// <summary>
    /// Keeps stored line numbers in step after the editor inserts or removes lines in a source.
    /// Only messages whose f_Class exactly equals the source's class name are shifted.
    /// </summary>
    public virtual void M_Fix_errors( AL4.Ref_obj X_Ide_source, long X_At, long X_How_many ) {
      string class_s = "";
      long i = (long)0;
      class_s = ((C_Ide_source)X_Ide_source.Obj).Do.M_Class_name();
      long imax = ((C_Show_errors)THIS.hard_link.Obj).F_All_messages.Count-1+1;
      i = (long)0;
      while(i < imax) {
        if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
        // Shifts messages whose 0-based line is at or after X_At. Example: X_At 10 with X_How_many
        // 3 moves f_Line 11 to 14 and leaves f_Line 10 alone.
        if (class_s.Equals( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Class ) && (X_At <= (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Line - 1))) {
          ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj.write).f_Line = ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Line + X_How_many;
        }
        ++i;
      }
    }
    /// <summary>
    /// Recolours each MESSAGES row after the base drawing: errors, then keyword messages, then
    /// "DEBUG CODE" messages get their own foreground colours, and the selected row gets its own
    /// background colour.
    /// </summary>
    public override void M_paint_item() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      AL4.Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      long item = (long)0;
      string s = "";
      try {
        try {
          { int case_6 = -1;
            string sender_alias = THIS.Do.M_sender_alias();
            switch( string.Concat(sender_alias, '\0')[0] ) {
              case 'M':
              if (sender_alias == "MESSAGES") { case_6 = 0; }
              break;
            }
            switch (case_6) {
              case 0:
              base.M_paint_item();
              // The hard reference taken here is released in the finally, on every exit path,
              // including the early returns below.
              AL4.AL4_object.Object_assign_hard( ref canvas, ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Canvas.Obj );
              ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed( C_Canvas.M_System_color( 5 ) );
              ((C_Canvas)canvas.Obj.write).F_Background = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed( C_Canvas.M_System_color( 20 ) );
              if (((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Drawing.Obj).f_Item < (long)0) {
                return ;
              }
              // The row's column 1 gives the message index. Rows whose index falls outside
              // F_All_messages keep the default colours.
              item = AL4.AL4_system.Int( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_( ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Drawing.Obj).f_Item, (long)1 ) );
              if (item < (long)0 || item >= ((C_Show_errors)THIS.hard_link.Obj).F_All_messages.Count) {
                return ;
              }
              s = C_String_functions.M_Upper( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)item ).Obj).f_Text );
              if (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)item ).Obj).f_Is_error) {
                ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed( unchecked((int)4278190335) );
              } else if ((("UNTESTED").Length > 0 && s.IndexOf("UNTESTED") >= (long)0) || (("TODO").Length > 0 && s.IndexOf("TODO") >= (long)0) || (("DEPRECATED").Length > 0 && s.IndexOf("DEPRECATED") >= (long)0) || (("PLATFORM").Length > 0 && s.IndexOf("PLATFORM") >= (long)0)) {
                ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed( unchecked((int)4286611456) );
              } else if ((("DEBUG CODE").Length > 0 && s.IndexOf("DEBUG CODE") >= (long)0)) {
                ((C_Canvas)canvas.Obj.write).F_Foreground = ((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed( unchecked((int)4278222848) );
              }
              // Only the first selected row gets the highlight background, with a different value
              // when the IDE uses its dark theme.
              if (((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Selection.get_int( (int)0 ) == ((C_Paint_table.St_drawing_item)((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Drawing.Obj).f_Item) {
                ((C_Canvas)canvas.Obj.write).F_Background = unchecked((int)4278255615L);
                if (((C_Ide_al4)((C_Show_errors)THIS.hard_link.Obj).F_Ide_.Obj).F_Dark_theme) {
                  ((C_Canvas)canvas.Obj.write).F_Background = unchecked((int)4278222976L);
                }
              }
              break;
            }
          }
        } catch(AL4.TooDeepRecursionException Recursion_exception) {
          AL4.AL4_system.Any_exception( Recursion_exception );
          if (AL4.AL4_system.Recursion_counter > 1) throw;
        }
      } finally {
        --AL4.AL4_system.Recursion_counter;
        canvas.Ref_dec_hard();
      }
    }
    /// <summary>
    /// Handles keys pressed on the MESSAGES table and always returns 0.
    /// </summary>
    public override byte M_key_down() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      byte result = (byte)0;
      try {
        // The sender is compared by object reference, not by alias, so only the table held in
        // F_Messages qualifies.
        if ((object)THIS.Do.M_sender().Obj == (object)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj) {
          // Special key 13 (Enter) makes the current row the only selected row, and the form hears
          // of it as after a click.
          if (((C_Form.St_key_info)((C_Show_errors)THIS.hard_link.Obj).F_Key.Obj).f_Special == (long)13) {
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Selection.Clear();
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj.write).F_Selection.Add(((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Current());
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Invalidate_all(  );
            ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_current_line( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Current() );
          }
        }
        return result;
      } catch(System.OutOfMemoryException Memory_error) { AL4.AL4_system.Any_exception( Memory_error );
        if (AL4.AL4_system.Recursion_counter > 1) throw;
      } catch(AL4.TooDeepRecursionException Recursion_exception) { AL4.AL4_system.Any_exception( Recursion_exception );
        if (AL4.AL4_system.Recursion_counter > 1) throw;
      } finally { --AL4.AL4_system.Recursion_counter; }
      return (byte)0;
    }
    /// <summary>
    /// Scrolls by an explicit delta: F_use_vertical_wheel holds it while M_mouse_wheel runs and
    /// M_vertical_wheel reads it, and the previous value is restored afterwards even if scrolling
    /// throws.
    /// </summary>
    public virtual void M_Mouse_wheel1( double X_Delta ) {
      double old_delta = ((C_Show_errors)THIS.hard_link.Obj).F_use_vertical_wheel;
      try {
        ((C_Show_errors)THIS.hard_link.Obj.write).F_use_vertical_wheel = X_Delta;
        THIS.Do.M_mouse_wheel();
      } finally { ((C_Show_errors)THIS.hard_link.Obj.write).F_use_vertical_wheel = old_delta; };
    }
    /// <summary>
    /// Returns the wheel step clamped to the range -0.5/3 to 0.5/3, about ±0.167. A nonzero
    /// F_use_vertical_wheel replaces the base value; for example, 1.0 gives 0.167 and 0.05 stays
    /// 0.05.
    /// </summary>
    public override double M_vertical_wheel() {
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      ++AL4.AL4_system.Recursion_counter;
      double result = (double)0;
      try {
        if (C_Mathematics.M_Near( ((C_Show_errors)THIS.hard_link.Obj).F_use_vertical_wheel, (double)0 )) {
          result = C_Sorting.M_Restrict( base.M_vertical_wheel(), AL4.AL4_system.Safe_div( -0.5, (double)3 ), AL4.AL4_system.Safe_div( 0.5, (double)3 ) );
        } else {
          result = C_Sorting.M_Restrict( ((C_Show_errors)THIS.hard_link.Obj).F_use_vertical_wheel, AL4.AL4_system.Safe_div( -0.5, (double)3 ), AL4.AL4_system.Safe_div( 0.5, (double)3 ) );
        }
        return result;
      } catch(AL4.TooDeepRecursionException Recursion_exception) {
        AL4.AL4_system.Any_exception( Recursion_exception );
        if (AL4.AL4_system.Recursion_counter > 1) throw;
      } finally { --AL4.AL4_system.Recursion_counter; }
      return (double)0;
    }
    /// <summary>
    /// Selects and scrolls to the table row for the first shown message that matches X_Class (by
    /// M_Same_class) and X_Line. It does nothing when no message matches.
    /// </summary>
    public virtual void M_Select_error( string X_Class, long X_Line ) {
      long i = (long)0;
      try {
        // Logs the request, and later the chosen row, through C_Log_html.
        C_Log_html.M_Log( ( ( "selecting " + X_Class + " " ) + AL4.AL4_system.Str( X_Line ) ) + '\r' + '\n' );
        long imax = ((C_Show_errors)THIS.hard_link.Obj).F_All_messages.Count-1+1;
        i = (long)0;
        while(i < imax) {
          if (--AL4.AL4_system.global_activity_counter < (long)0) AL4.AL4_system.check_long_operation();
          // Messages with f_Place below 0 are hidden by a checkbox or not yet formatted and cannot
          // be selected.
          if (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place >= (long)0) {
            if (C_Show_errors.M_Same_class( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Class, X_Class ) && (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Line == X_Line)) {
              // F_ignore_sel is on while the selection changes, so M_selection_change does not
              // jump back into the editor. The previous value is restored afterwards.
              bool ignore_sel = ((C_Show_errors)THIS.hard_link.Obj).F_ignore_sel;
              try {
                ((C_Show_errors)THIS.hard_link.Obj.write).F_ignore_sel = true;
                ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Invalidate_all(  );
                ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_current_line( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place );
                ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).F_Selection.Clear();
                ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj.write).F_Selection.Add((int)((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place);
                C_Log_html.M_Log( "selected line " + AL4.AL4_system.Str( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place ) + '\r' + '\n' );
                // A row above the visible area becomes the top line.
                if (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place < ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Top_line()) {
                  ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_top_line( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place );
                }
                // When the row is below the visible area, it is scrolled up so that five rows stay
                // below it for the rest of the message; a list of six rows or fewer shows it on top.
                if (((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place >= (((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Top_line()+((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Lines_visible())) {
                  ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Set_top_line( ((C_Show_errors.St_message)((C_Show_errors)THIS.hard_link.Obj).F_All_messages.get_obj( (int)i ).Obj).f_Place-C_Sorting.M_Max( ((C_Paint_table)((C_Show_errors)THIS.hard_link.Obj).F_Messages.Obj).Do.M_Lines_visible()-6, 0 ) );
                }
              } finally { ((C_Show_errors)THIS.hard_link.Obj.write).F_ignore_sel = ignore_sel; };
              // Stops after the first match, so duplicate messages for the same class and line
              // select only the earliest one.
              return;
            }
          }
          ++i;
        }
      } catch(System.OutOfMemoryException Memory_error) { AL4.AL4_system.Any_exception( Memory_error );
        if (AL4.AL4_system.Recursion_counter > 1) throw;
      }
    }
    /// <summary>
    /// Releases everything the form holds before the base class tears down the rest. Owned controls
    /// and the debugger are set to their none objects, the IDE link is dropped as a weak link,
    /// structures are discarded and lists cleared.
    /// </summary>
    public override void DESTRUCT() {
      try {
      } finally {
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Errors_show, C_Checkbox.NoneObj_C_Checkbox );
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Warnings_show, C_Checkbox.NoneObj_C_Checkbox );
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Button_close, C_Button.NoneObj_C_Button );
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Timer_check, C_Timer.NoneObj_C_Timer );
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Messages, C_Paint_table.NoneObj_C_Paint_table );
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Label_count, C_Label.NoneObj_C_Label );
        AL4.AL4_object.Object_assign_weak( ref THIS.F_Ide_, C_Ide_al4.NoneObj_C_Ide_al4 );
        THIS.F_Time_compile_start.Discard_struct();
        THIS.F_Sources.Clear();
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Debugger, C_Debugger.NoneObj_C_Debugger );
        THIS.F_Time_messages_changed.Discard_struct();
        THIS.F_All_messages.Clear();
        // Runs last, after this class has released its own references.
        base.DESTRUCT();
      }
    }
  }
}
