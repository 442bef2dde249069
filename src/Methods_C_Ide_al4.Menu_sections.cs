/*
 * Builds menu text for an IDE form: a list of section markers taken from the current source, and a
 * recent-files submenu read from the IDE.AL4 config that leaves out files already open in tabs,
 * which M_is_file_opened checks. The other methods report whether the selection spans lines,
 * switch the interface language with an optional restart, and scroll the editor so the caret line
 * sits mid-view. Source and config objects are held through hard references that the finally
 * blocks release. Every loop decrements the shared activity counter so that long operations get
 * checked.
 */
using System;

namespace AL4_project
{
  public partial class Methods_C_Ide_al4 : Methods_C_Form
  {
    /// <summary>
    /// Walks the trimmed source lines with a flag that is on inside a routine body, which runs from
    /// a FUNCTION, METHOD, OVERRIDE, CONSTRUCT or DESTRUCT line to a line ending with ".". Only
    /// "--" lines outside bodies become sections.
    /// </summary>
    public virtual string M_menu_sections()
    {
      AL4.Ref_obj tmp_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      bool functions_started = false;
      string source_text = "";
      string result = "";
      try
      {
        AL4.AL4_object.Object_assign_hard(ref tmp_source, THIS.Do.M_Current_source().Obj);
        functions_started = false;
        for (int H_source = ((C_Ide_source)tmp_source.Obj).F_Text.Count, I_source = 0; I_source < H_source; I_source++)
        {
          source_text = ((C_Ide_source)tmp_source.Obj).F_Text.get_str(I_source);
          if ( --AL4.AL4_system.global_activity_counter < 0 )
            AL4.AL4_system.check_long_operation();
          source_text = C_String_functions.M_Trim(source_text);
          if (false == functions_started)
          {
            // The opening line is skipped by continue, so it is never checked as a section.
            if (AL4.AL4_system.ArrayContains(new string[]{"FUNCTION", "METHOD", "OVERRIDE", "CONSTRUCT", "DESTRUCT"}, C_Ide_source.M_Ident_starting(source_text)))
            {
              functions_started = true;
              continue;
            }
          }
          // The line ending with "." closes the body and is skipped too.
          if (false != functions_started && ".".Equals(AL4.AL4_system.Single_symbol(source_text, source_text.Length - 1)))
          {
            functions_started = false;
            continue;
          }
          if (false != !functions_started && C_String_functions.M_Starting(source_text, "--"))
          {
            // The text after the first quote is kept, then cut before the next quote and trimmed,
            // so -- 'Parsing' gives Parsing.
            source_text = AL4.AL4_system.Substring(source_text, AL4.AL4_system.Find_str(source_text, "'") + 1 , source_text.Length - 1);
            source_text = C_String_functions.M_Trim(AL4.AL4_system.Substring(source_text, 0, AL4.AL4_system.Find_str(source_text, "'") - 1));
            // Quotes with nothing between them add no entry.
            if (false == "".Equals(source_text))
            {
              // The label carries the zero-based line index, e.g. SECTION_12 for the thirteenth
              // line.
              result = result + "SECTION_" + AL4.AL4_system.Str(I_source) + ":------ '" + source_text + "'" + "\r\n";
            }
          }
        }
        return result;
      }
      catch (OutOfMemoryException e)
      {
        AL4.AL4_system.Any_exception(e);
        // A nested call rethrows the out-of-memory error after reporting it, while a top-level
        // call returns an empty string.
        if ( AL4.AL4_system.Recursion_counter > 1 )
          throw;
        return "";
      }
      finally {
        tmp_source.Ref_dec_hard();
      }
    }
    /// <summary>
    /// Reads File1 to File24 from Recent_files and stops at the first missing key. The result is an
    /// F_RECENT header followed by FILE% lines wrapped in "(" and ")". It returns "" when no file
    /// qualifies.
    /// </summary>
    public virtual string M_open_recent_file_menu()
    {
      AL4.Ref_obj tmp_config = C_Config.NoneObj_C_Config.hard_link;
      int I_item = 0;
      string s_file = "";
      int Count = 0;
      string Result = "";
      try
      {
        AL4.AL4_object.Object_assign_hard_noincref(ref tmp_config, C_Config.M_New_read_config("IDE.AL4", 0, "Recent_files").Obj);
        Result = "F_RECENT:" + AL4.AL4_system.Localize_str[130 + C_Ide_al4.First_localize_item] + "\r\n" + "(" + "\r\n";
        for (I_item = 1; I_item <= 24; I_item ++)
        {
          if ( --AL4.AL4_system.global_activity_counter < 0 )
            AL4.AL4_system.check_long_operation();
          if (false == ((C_Config)tmp_config.Obj).Do.M_Present("File" + AL4.AL4_system.Str(I_item)))
          {
            break;
          }
          s_file = ((C_Config)tmp_config.Obj).Do.M_Str("File" + AL4.AL4_system.Str(I_item));
          // Open or missing files are skipped, but numbering follows the config slot, so if File2
          // is open the menu shows &1 and then &3.
          if (false == THIS.Do.M_is_file_opened(s_file) && C_File_path.M_Exists(s_file))
          {
            Result = Result + "FILE%" + C_Ide_al4.M_replace_colon(s_file, ";") + ":";
            // Only slots 1 to 9 get an "&n" accelerator, and later slots are padded with two
            // spaces.
            if ( I_item <= 9 )
            {
              Result = Result + "&" + AL4.AL4_system.Str(I_item) + " ";
            }
            else
            {
              Result = Result + "  ";
            }
            Result = Result + s_file + "\r\n";
            Count++;
          }
        }
        if ( 0 == Count )
        {
          Result = "";
          return Result;
        }
        Result = Result + ")" + "\r\n";
        return Result;
      }
      catch (OutOfMemoryException e)
      {
        AL4.AL4_system.Any_exception(e);
        if ( AL4.AL4_system.Recursion_counter > 1 )
          throw;
        return "";
      }
      finally {
        tmp_config.Ref_dec_hard();
      }
    }
    /// <summary>
    /// Compares lowercased paths against each tab's source and returns true on the first match, so
    /// case differences still count as the same file.
    /// </summary>
    public virtual bool M_is_file_opened(string X_F)
    {
      bool Result = false;
      for (int H_tab = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1, I_tab = 0 ; I_tab <= H_tab; I_tab++)
      {
        if ( --AL4.AL4_system.global_activity_counter < 0 )
          AL4.AL4_system.check_long_operation();
        if (C_String_functions.M_Lower(X_F).Equals(C_String_functions.M_Lower(((C_Ide_source)AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(I_tab), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj).Do.M_Path())))
        {
          Result = true;
          return Result;
        }
      }
      return Result;
    }
    public virtual bool M_can_indent_with_space()
    {
      bool Result = false;
      // True only when F_Y_start is below F_Y_end on the current source.
      Result = ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Y_start < ((C_Ide_source)THIS.Do.M_Current_source().Obj).F_Y_end;
      return Result;
    }
    public virtual void M_switch_language(string X_Lang)
    {
      AL4.Ref_obj tmp_state = C_Config.NoneObj_C_Config.hard_link;
      // Holds an extra reference on this form for the whole switch, since closing it below could
      // otherwise release it mid-call; the finally block gives it back.
      THIS.hard_link.Count = THIS.hard_link.Count + 2;
      try
      {
        // Loads the strings for X_Lang, stores the language in the State section, clears
        // F_FC_dialog, then asks whether to restart. On yes it starts the IDE_AL4 program, adding
        // ".exe" outside Linux, and closes this form.
        C_Localize_str.M_Localize(X_Lang, "", false);
        AL4.AL4_object.Object_assign_hard_noincref(ref tmp_state, C_Config.M_New_write_config("IDE.AL4", 0, "State").Obj);
        ((C_Config)tmp_state.Obj).Do.M_Set_s("Language", X_Lang);
        AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_FC_dialog, C_File_changed_dialog.NoneObj_C_File_changed_dialog.hard_link.Obj);
        if (THIS.Do.M_ask(AL4.AL4_system.Localize_str[131 + C_Ide_al4.First_localize_item]))
        {
          C_System_functions.M_Start_program(C_System_functions.M_Start_dir() + "IDE_AL4" + C_String_functions.M_if(false == C_Ide_al4.M_in_linux(),".exe"), "");
          THIS.Do.M_Close();
        }
      }
      finally {
        THIS.hard_link.Ref_dec_hard();
        tmp_state.Ref_dec_hard();
      }
    }
    public virtual bool M_Center_current_line()
    {
      int New_top_line = 0;
      bool Result = false;
      THIS.Do.M_Move_caret_to_view();
      New_top_line = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Current_line();
      New_top_line = New_top_line - AL4.AL4_system.Safe_div_int(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible(), 2);
      if ( New_top_line < 0 )
      {
        New_top_line = 0;
      }
      ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line(New_top_line);
      // Repaints everything after adjusting the caret offset, then always reports true.
      THIS.Do.M_Ensure_caret_offset(true);
      ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      Result = true;
      return Result;
    }
  }
}
