/*
 * Manages the editor's source tabs. It saves one or all changed sources, making numbered .bak
 * copies of the disk file when needed, and opens files from a dialog or a path while keeping a
 * recent-files list in config. It also names tabs by class or file name, creates untitled files
 * and wizard-made classes, and saves changed sources when the window closes. The tab header
 * F_Header keeps F_Tabs (titles) and F_Data_ (the source object) at the same index, and every loop
 * here walks that index. Most methods raise THIS.hard_link.Count before work and call Ref_dec_hard
 * on THIS and on every Ref_obj local in finally. Each loop step decrements global_activity_counter
 * and calls check_long_operation once it drops below zero.
 */
using AL4;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace AL4_project
{
  public partial class Methods_C_Ide_al4 : Methods_C_Form
  {
    public virtual
    bool M_save_file(int X_Index, bool X_Preserve)
    {
      // Reference locals start as the none source or new empty structures, so the finally block
      // can release them on every exit path.
      Ref_obj LV_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      Ref_obj LV_File_detail = C_File_path.St_file_detail.New();
      Ref_obj LV_Before = C_Date_time.St_date_time.New();
      Int32 LV_Point = 0;
      String LS_Ext = "";
      Int32 LV_J = 0;
      String LS_B_name = "";
      bool LV_Result = false;
      THIS.hard_link.Count += 2;
      try
      {
        // As_obj yields the none source when the tab data at X_Index is not a C_Ide_source.
        AL4.AL4_object.Object_assign_hard(ref LV_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(X_Index), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
        // A path with neither '\' nor '/' (such as the empty path of a file made by M_new_file) or
        // a file that is missing on disk is treated as never saved, so the tab is selected and
        // save-as decides the result.
        if ((!((C_Ide_source)LV_Source.Obj).Do.M_Path().Contains(@"\")
        && !((C_Ide_source)LV_Source.Obj).Do.M_Path().Contains("/"))
        || !C_File_path.M_Exists(((C_Ide_source)LV_Source.Obj).Do.M_Path())) {
          THIS.Do.M_select_tab(X_Index, false);
          LV_Result = THIS.Do.M_save_file_as();
          return LV_Result;
        }
        // Reads the disk file's details so its modification time can be checked against the time
        // held in F_Date_time.
        AL4.AL4_object.Object_assign_hard(ref LV_File_detail, C_File_path.M_File_detail(((C_Ide_source)LV_Source.Obj).Do.M_Path()).Obj);
        AL4.AL4_object.Object_assign_hard(ref LV_Before, C_Date_time.St_date_time.New().Obj);
        ((C_Date_time.St_date_time)LV_Before.Obj.write).f_DT = ((C_File_path.St_file_detail)LV_File_detail.Obj).f_Modified;
        // Only runs when X_Preserve is false and M_Seconds_diff of the disk time against
        // F_Date_time is above 2.0. The user is told, and the disk copy is renamed to a backup
        // before the editor text is written.
        if (!X_Preserve
        && C_Date_time.M_Seconds_diff(LV_Before, ((C_Ide_source)LV_Source.Obj).F_Date_time) > 2.0) {
          THIS.Do.M_message(AL4.AL4_system.Localize_str[13 + C_Ide_al4.First_localize_item] + " (" + ((C_Ide_source)LV_Source.Obj).Do.M_Path() + AL4.AL4_system.Localize_str[14 + C_Ide_al4.First_localize_item]);
          // LS_Ext is cut from F_File_path starting at the last dot found in M_Path, so it keeps
          // the original extension inside the backup name.
          LV_Point = C_String_functions.M_Find_last(((C_Ide_source)LV_Source.Obj).Do.M_Path(), ".");
          LS_Ext = AL4.AL4_system.Substring(((C_Ide_source)LV_Source.Obj).F_File_path, LV_Point, ((C_Ide_source)LV_Source.Obj).F_File_path.Length - 1);
          int LV_Start = 1, LV_Stop = int.MaxValue;
          LV_J = LV_Start;
          // Finds the lowest J from 1 whose backup name is free. For example, if the stripped path
          // is C:\p\a and LS_Ext is .al4, then a_1.al4.bak is tried first, then a_2.al4.bak, and
          // so on.
          while (LV_J < LV_Stop) {
            if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
            LS_B_name = C_File_path.M_Change_ext(((C_Ide_source)LV_Source.Obj).Do.M_Path(), "") + "_" + AL4.AL4_system.Str(LV_J) + LS_Ext + ".bak";
            if (!C_File_path.M_Exists(LS_B_name)) {
              break;
            }
            LV_J++;
          }
          // Renaming moves the disk copy aside, so the write below creates the file again instead
          // of overwriting the other version.
          C_File_path.M_Rename(((C_Ide_source)LV_Source.Obj).Do.M_Path(), LS_B_name);
          // If the backup is still absent, the rename did not take effect. Declining the question
          // returns false without writing anything.
          if (!C_File_path.M_Exists(LS_B_name)) {
            if (!THIS.Do.M_ask(AL4.AL4_system.Localize_str[15 + C_Ide_al4.First_localize_item] + '\r' + '\n' + ((C_Ide_source)LV_Source.Obj).Do.M_Path())) {
              return LV_Result;
            }
          }
        }
        // With X_Preserve the existing file is always moved to a backup before the write. LS_Ext
        // is still empty here because only the skipped branch above sets it, so names take the
        // form C:\p\a_1.bak.
        if (X_Preserve) {
          int LV_Start = 1, LV_Stop = int.MaxValue;
          LV_J = LV_Start;
          while (LV_J < LV_Stop) {
            if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
            LS_B_name = C_File_path.M_Change_ext(((C_Ide_source)LV_Source.Obj).Do.M_Path(), "") + "_" + AL4.AL4_system.Str(LV_J) + LS_Ext + ".bak";
            if (!C_File_path.M_Exists(LS_B_name)) {
              break;
            }
            LV_J++;
          }
          C_File_path.M_Rename(((C_Ide_source)LV_Source.Obj).Do.M_Path(), LS_B_name);
        }
        // The previous F_Saving_now value is kept and restored in finally. The flag is therefore
        // true only during this write, even if M_Save_file throws.
        bool LV_Saving_now = ((C_Ide_source)LV_Source.Obj).F_Saving_now;
        try {
          ((C_Ide_source)LV_Source.Obj.write).F_Saving_now = true;
          // F_Current, the index of the selected tab, is passed along with the path.
          LV_Result = ((C_Ide_source)LV_Source.Obj).Do.M_Save_file(((C_Ide_source)LV_Source.Obj).Do.M_Path(), ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current);
          // On success the tab highlight is cleared. A pending F_Auto_replace_from is emptied and
          // the editor is repainted so its marks go away.
          if (LV_Result) {
            ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Set_highlight(X_Index, false);
            if (!"".Equals(((C_Ide_source)LV_Source.Obj).F_Auto_replace_from)) {
              ((C_Ide_source)LV_Source.Obj.write).F_Auto_replace_from = "";
              ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
            }
          }
          // Tab titles and the change state are refreshed whether the save succeeded or not.
          THIS.Do.M_apply_tabs_names();
          THIS.Do.M_Any_change();
        } finally {
          ((C_Ide_source)LV_Source.Obj.write).F_Saving_now = LV_Saving_now;
        }
        return LV_Result;
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Source.Ref_dec_hard();
        LV_File_detail.Ref_dec_hard();
        LV_Before.Ref_dec_hard();
      }
    }//M_save_file
    //
    public virtual
    bool M_save_all_files()
    {
      // Saves every changed source in tab order and returns true only if each of those saves
      // succeeded.
      Int32 LV_I = 0;
      Ref_obj LV_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      bool LV_Result = false;
      THIS.hard_link.Count += 2;
      try
      {
        // Count - 1 + 1 equals the tab count, so indexes 0 to Count-1 are visited. With zero tabs
        // the loop is skipped and the result is true.
        int LV_Start = 0, LV_Stop = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1 + 1;
        LV_I = LV_Start;
        while (LV_I < LV_Stop) {
          if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
          AL4.AL4_object.Object_assign_hard(ref LV_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(LV_I), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
          if (((C_Ide_source)LV_Source.Obj).Do.M_Is_changed()) {
            // Uses M_save_file without X_Preserve. The first failed save returns false at once, so
            // changed tabs after it stay unsaved.
            if (!THIS.Do.M_save_file(LV_I, false)) {
              return LV_Result;
            }
          }
          LV_I++;
        }
        LV_Result = true;
        return LV_Result;
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Source.Ref_dec_hard();
      }
    }//M_save_all_files
    //
    public virtual
    void M_open_file()
    {
      Ref_obj LV_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      Ref_obj LV_Top_left = C_Geometry.St_rect.New();
      THIS.hard_link.Count += 2;
      try
      {
        // Before the dialog, the current source records the editor's top line and a clone of the
        // visible area's location, so later changes to the rectangle do not reach F_Top_left.
        AL4.AL4_object.Object_assign_hard(ref LV_Source, THIS.Do.M_Current_source().Obj);
        ((C_Ide_source)LV_Source.Obj.write).F_Top_line = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line();
        AL4.AL4_object.Object_assign_hard(ref LV_Top_left, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
        AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)LV_Source.Obj.write).F_Top_left, ((AL4.Structure_any)((C_Geometry.St_rect)LV_Top_left.Obj).f_Loc.Obj).Clone().Obj);
        // Only a confirmed dialog opens a file, with empty encoding and not silent. Tab names are
        // refreshed and state is saved either way.
        if (((C_Dialog_file)((C_Ide_al4)THIS.hard_link.Obj).F_Open.Obj).Do.M_Select_file()) {
          THIS.Do.M_Open_by_path(((C_Dialog_file)((C_Ide_al4)THIS.hard_link.Obj).F_Open.Obj).F_Filename, "", false);
        }
        THIS.Do.M_apply_tabs_names();
        THIS.Do.M_save_state();
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Source.Ref_dec_hard();
        LV_Top_left.Ref_dec_hard();
      }
    }//M_open_file
    //
    public virtual
    Int32 M_Open_by_path(String X_Path, String X_Enc, bool X_Silent)
    {
      Ref_obj LV_Ide_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      Ref_obj LV_New_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      Int32 LV_Wanted = 0;
      Ref_obj LV_C_config = C_Config.NoneObj_C_Config.hard_link;
      DynAStr LT_Items_ = new DynAStr();
      Int32 LV_I = 0;
      Int32 LV_Result = 0;
      THIS.hard_link.Count += 2;
      try
      {
        // Paths are compared in lower case, so a file already open under different letter case is
        // found and its tab is selected instead of a second tab being added.
        Int32 LV_Tabs_count = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count;
        Int32 LV_J = 0;
        while (LV_J < LV_Tabs_count) {
          ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.get_str(LV_J);
          if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
          AL4.AL4_object.Object_assign_hard(ref LV_Ide_source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(LV_J), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
          if (C_String_functions.M_Lower(X_Path).Equals(C_String_functions.M_Lower(((C_Ide_source)LV_Ide_source.Obj).Do.M_Path()))) {
            THIS.Do.M_select_tab(LV_J, false);
            // The "already opened" message is suppressed by either F_dont_show_already_opened or
            // X_Silent. The existing tab index is returned.
            if (!((C_Ide_al4)THIS.hard_link.Obj).F_dont_show_already_opened && !X_Silent) {
              THIS.Do.M_message(AL4.AL4_system.Localize_str[16 + C_Ide_al4.First_localize_item]);
            }
            LV_Result = LV_J;
            return LV_Result;
          }
          LV_J++;
        }
        // A new source is built for the path and encoding and added to F_Sources, so the IDE keeps
        // its own reference besides the tab's.
        AL4.AL4_object.Object_assign_hard_noincref(ref LV_New_source, C_Ide_source.M_New_ide_source(THIS.hard_link, X_Path, X_Enc).Obj);
        ((C_Ide_al4)THIS.hard_link.Obj).F_Sources.Add(LV_New_source);
        // The new tab goes right after the selected one. With F_Current 2, the tab is inserted at
        // 3, selected, and 3 is returned.
        LV_Wanted = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current + 1;
        ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Insert_tab(LV_Wanted, C_File_path.M_Extract_file_name(X_Path), LV_New_source);
        THIS.Do.M_select_tab(LV_Wanted, false);
        LV_Result = LV_Wanted;
        // Opens the Recent_files section of the IDE.AL4 config for writing. Keys File1, File2, ...
        // are read until the first missing one, and at most 1000 are read.
        AL4.AL4_object.Object_assign_hard_noincref(ref LV_C_config, C_Config.M_New_write_config("IDE.AL4", 0, "Recent_files").Obj);
        LT_Items_.Delete_range(0, int.MaxValue);
        {
          int LV_Start = 1, LV_Stop = 1000 + 1;
          LV_I = LV_Start;
          while (LV_I < LV_Stop) {
            if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
            if (!((C_Config)LV_C_config.Obj).Do.M_Present("File" + AL4.AL4_system.Str(LV_I))) {
              break;
            }
            LT_Items_.Add(((C_Config)LV_C_config.Obj).Do.M_Str("File" + AL4.AL4_system.Str(LV_I)));
            LV_I++;
          }
        }
        // Removing X_Path and inserting it at index 0 puts the most recent file first.
        LT_Items_.Remove(X_Path);
        LT_Items_.Insert(0, X_Path);
        // Writes back at most 24 entries as File1 to File24. With 30 stored paths only the first
        // 24 of the new list are written, and with 5 the loop stops after File5.
        int LV_From = 0, LV_Until = 24;
        LV_I = LV_From;
        while (LV_I < LV_Until) {
          if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
          if (LV_I >= LT_Items_.Count) {
            break;
          }
          ((C_Config)LV_C_config.Obj).Do.M_Set_s("File" + AL4.AL4_system.Str(LV_I + 1), LT_Items_.get_str(LV_I));
          LV_I++;
        }
        THIS.Do.M_apply_tabs_names();
        return LV_Result;
      }
      catch (System.OutOfMemoryException ex)
      {
        // Out of memory is reported. It is rethrown when this call is nested (Recursion_counter
        // above 1); otherwise 0 is returned.
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1) {
          throw;
        }
        return 0;
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Ide_source.Ref_dec_hard();
        LV_New_source.Ref_dec_hard();
        LV_C_config.Ref_dec_hard();
        LT_Items_.Clear();
      }
    }//M_Open_by_path
    //
    public virtual
    Int32 M_Find_or_open_class(String X_Name)
    {
      Int32 LV_I = 0;
      Ref_obj LV_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      Int32 LV_Result = 0;
      THIS.hard_link.Count += 2;
      try
      {
        // Compares each tab's class name with X_Name exactly, letter case included, and returns
        // the first matching index.
        int LV_Start = 0, LV_Stop = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1 + 1;
        LV_I = LV_Start;
        while (LV_I < LV_Stop) {
          if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
          AL4.AL4_object.Object_assign_hard(ref LV_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(LV_I), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
          if (((C_Ide_source)LV_Source.Obj).Do.M_Get_class_name().Equals(X_Name)) {
            LV_Result = LV_I;
            return LV_Result;
          }
          LV_I++;
        }
        // When no tab matches, tab names are refreshed and -1 is returned.
        LV_Result = -1;
        THIS.Do.M_apply_tabs_names();
        return LV_Result;
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Source.Ref_dec_hard();
      }
    }//M_Find_or_open_class
    //
    public virtual
    void M_apply_tabs_names()
    {
      Int32 LV_I = 0;
      Ref_obj LV_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      String LS_Class = "";
      String LS_Name = "";
      bool LV_Any_change = false;
      THIS.hard_link.Count += 2;
      try
      {
        int LV_Start = 0, LV_Stop = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1 + 1;
        LV_I = LV_Start;
        while (LV_I < LV_Stop) {
          if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
          AL4.AL4_object.Object_assign_hard(ref LV_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(LV_I), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
          // With F_Show_class set, a class name holding '|' is shortened to the trimmed text
          // before the '|' that Find_str finds, with '}' appended.
          if (((C_Ide_al4)THIS.hard_link.Obj).F_Show_class) {
            LS_Class = ((C_Ide_source)LV_Source.Obj).Do.M_Get_class_name();
            if (LS_Class.Contains("|")) {
              LS_Name = C_String_functions.M_Trim(AL4.AL4_system.Substring(LS_Class, 0, AL4.AL4_system.Find_str(LS_Class, "|") - 1)) + "}";
            }
            else {
              LS_Name = LS_Class;
            }
            // The short name is used only if exactly one open tab produces it. Otherwise the full
            // class name stays, so the titles of two variants of one class remain distinct.
            if (THIS.Do.M_count_such_class_short_name(LS_Name) == 1) {
              LS_Class = LS_Name;
            }
          }
          else {
            LS_Class = "";
          }
          // When the class name is empty or class display is off, the file name of the source path
          // becomes the title.
          if ("".Equals(LS_Class)) {
            LS_Class = C_File_path.M_Extract_file_name(((C_Ide_source)LV_Source.Obj).Do.M_Path());
          }
          // Only titles that differ are written, and the header is repainted once at the end if
          // any changed.
          if (!"".Equals(LS_Class) && !LS_Class.Equals(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.get_str(LV_I))) {
            ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj.write).F_Tabs.set_str(LV_I, LS_Class);
            LV_Any_change = true;
          }
          LV_I++;
        }
        if (LV_Any_change) {
          ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Invalidate_all();
        }
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Source.Ref_dec_hard();
      }
    }//M_apply_tabs_names
    //
    public virtual
    Int32 M_count_such_class_short_name(String X_S)
    {
      Int32 LV_I = 0;
      Ref_obj LV_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      String LS_Class = "";
      String LS_Name = "";
      Int32 LV_Result = 0;
      THIS.hard_link.Count += 2;
      try
      {
        // Counts the tabs whose class name holds '|' and whose shortened form equals X_S. Names
        // without '|' are never counted, so a plain class name always yields 0.
        int LV_Start = 0, LV_Stop = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1 + 1;
        LV_I = LV_Start;
        while (LV_I < LV_Stop) {
          if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
          AL4.AL4_object.Object_assign_hard(ref LV_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(LV_I), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
          LS_Class = ((C_Ide_source)LV_Source.Obj).Do.M_Get_class_name();
          if (LS_Class.Contains("|")) {
            LS_Name = C_String_functions.M_Trim(AL4.AL4_system.Substring(LS_Class, 0, AL4.AL4_system.Find_str(LS_Class, "|") - 1)) + "}";
            if (X_S.Equals(LS_Name)) {
              LV_Result++;
            }
          }
          LV_I++;
        }
        return LV_Result;
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Source.Ref_dec_hard();
      }
    }//M_count_such_class_short_name
    //
    public virtual
    void M_new_file()
    {
      Int32 LV_Tab_where = 0;
      Int32 LV_I = 0;
      String LS_Name = "";
      Int32 LV_J = 0;
      Ref_obj LV_Ide_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      THIS.hard_link.Count += 2;
      try
      {
        try
        {
          LV_Tab_where = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current + 1;
          {
            // Tries the localized base name with .al4, then base1.al4, base2.al4 and so on, until
            // M_find_tab finds no tab whose file name matches, comparing case-insensitively.
            int LV_Start = 0, LV_Stop = int.MaxValue;
            LV_I = LV_Start;
            while (LV_I < LV_Stop) {
              if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
              LS_Name = AL4.AL4_system.Localize_str[17 + C_Ide_al4.First_localize_item];
              if (LV_I > 0) {
                LS_Name += AL4.AL4_system.Str(LV_I);
              }
              LS_Name += ".al4";
              LV_J = THIS.Do.M_find_tab(LS_Name);
              if (LV_J < 0) {
                break;
              }
              LV_I++;
            }
          }
          // The source gets an empty path and encoding, so saving it later goes to save-as.
          // F_Show_name carries the chosen name and F_Date_time is set to now.
          AL4.AL4_object.Object_assign_hard_noincref(ref LV_Ide_source, C_Ide_source.M_New_ide_source(THIS.hard_link, "", "").Obj);
          ((C_Ide_al4)THIS.hard_link.Obj).F_Sources.Add(LV_Ide_source);
          ((C_Ide_source)LV_Ide_source.Obj.write).F_Show_name = LS_Name;
          AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)LV_Ide_source.Obj.write).F_Date_time, C_Date_time.M_Now().Obj);
          ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Insert_tab(LV_Tab_where, LS_Name, LV_Ide_source);
          THIS.Do.M_select_tab(LV_Tab_where, false);
        }
        catch (System.OutOfMemoryException ex)
        {
          // Out of memory is reported and rethrown only when nested; otherwise the method returns
          // without adding a tab.
          AL4.AL4_system.Any_exception(ex);
          if (AL4.AL4_system.Recursion_counter > 1) {
            throw;
          }
          return;
        }
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Ide_source.Ref_dec_hard();
      }
    }//M_new_file
    //
    public virtual
    void M_new_class()
    {
      THIS.hard_link.Count += 2;
      try
      {
        // The class wizard is created once and reused. Its screen and IDE links are weak and are
        // set before CONSTRUCT runs.
        if (AL4.AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_class_w)) {
          AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_class_w, C_Class_wizard.New().Obj);
          AL4.AL4_object.Object_assign_weak(ref ((C_Class_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_class_w.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
          AL4.AL4_object.Object_assign_weak(ref ((C_Class_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_class_w.Obj.write).F_Ide_, THIS.hard_link.Obj);
          ((C_Class_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_class_w.Obj).Do.CONSTRUCT();
        }
        // The wizard's modal result is passed to M_answer.
        THIS.Do.M_answer(((C_Class_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_class_w.Obj).Do.M_Show_modal(THIS.hard_link));
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
      }
    }//M_new_class
    //
    public virtual
    void M_do_create_class()
    {
      Int32 LV_Tab_where = 0;
      Ref_obj LV_Ide_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      THIS.hard_link.Count += 2;
      try
      {
        try
        {
          // Expects F_class_w to exist already (M_new_class creates it). The wizard's F_Path is
          // both the source path and the tab title, so the title shows the full path and not just
          // the file name.
          LV_Tab_where = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current + 1;
          AL4.AL4_object.Object_assign_hard_noincref(ref LV_Ide_source, C_Ide_source.M_New_ide_source(THIS.hard_link, ((C_Class_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_class_w.Obj).F_Path, "").Obj);
          ((C_Ide_al4)THIS.hard_link.Obj).F_Sources.Add(LV_Ide_source);
          AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)LV_Ide_source.Obj.write).F_Date_time, C_Date_time.M_Now().Obj);
          ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Insert_tab(LV_Tab_where, ((C_Class_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_class_w.Obj).F_Path, LV_Ide_source);
          THIS.Do.M_select_tab(LV_Tab_where, false);
        }
        catch (System.OutOfMemoryException ex)
        {
          // Out of memory is reported and rethrown only when nested; otherwise no tab is added.
          AL4.AL4_system.Any_exception(ex);
          if (AL4.AL4_system.Recursion_counter > 1) {
            throw;
          }
          return;
        }
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        LV_Ide_source.Ref_dec_hard();
      }
    }//M_do_create_class
    //
    public virtual
    void M_new_project()
    {
      THIS.hard_link.Count += 2;
      try
      {
        // The project wizard is created lazily in the same way as the class wizard, and its modal
        // result goes to M_answer.
        if (AL4.AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_project_w)) {
          AL4.AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_project_w, C_Project_wizard.New().Obj);
          AL4.AL4_object.Object_assign_weak(ref ((C_Project_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_project_w.Obj.write).F_Screen_, ((C_Ide_al4)THIS.hard_link.Obj).F_Screen_.Obj);
          AL4.AL4_object.Object_assign_weak(ref ((C_Project_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_project_w.Obj.write).F_Ide_, THIS.hard_link.Obj);
          ((C_Project_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_project_w.Obj).Do.CONSTRUCT();
        }
        THIS.Do.M_answer(((C_Project_wizard)((C_Ide_al4)THIS.hard_link.Obj).F_project_w.Obj).Do.M_Show_modal(THIS.hard_link));
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
      }
    }//M_new_project
    //
    public virtual
    void M_quit_ide()
    {
      // State is saved and F_restoring_state is set before M_Close starts the closing sequence.
      THIS.Do.M_save_state();
      ((C_Ide_al4)THIS.hard_link.Obj.write).F_restoring_state = true;
      THIS.Do.M_Close();
    }//M_quit_ide
    //
    public override
    byte M_closing()
    {
      // The depth guard throws before Recursion_counter is raised, so that exception leaves this
      // frame. Inside the try, the counter is raised once and lowered once in finally.
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4.AL4_system.Recursion_counter++;
      bool LV_By_user = false;
      Int32 LV_I = 0;
      Ref_obj LV_Source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
      bool LV_Result_b = false;
      byte LV_Result = 0;
      THIS.hard_link.Count += 2;
      try
      {
        // State is saved before any source is written.
        THIS.Do.M_save_state();
        int LV_Start = 0, LV_Stop = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count - 1 + 1;
        LV_I = LV_Start;
        while (LV_I < LV_Stop) {
          if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
          AL4.AL4_object.Object_assign_hard(ref LV_Source, AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(LV_I), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
          // Each changed source is selected and saved with X_Preserve, so its disk file is always
          // moved to a backup first.
          if (((C_Ide_source)LV_Source.Obj).Do.M_Is_changed()) {
            THIS.Do.M_select_tab(LV_I, false);
            LV_Result_b = THIS.Do.M_save_file(LV_I, true);
            // A failed save is counted only when F_reason_closing is 2. Any such failure makes the
            // method return 1.
            if (((C_Ide_al4)THIS.hard_link.Obj).F_reason_closing == 2) {
              LV_By_user = LV_By_user || !LV_Result_b;
            }
          }
          LV_I++;
        }
        // When no counted save failed, F_restoring_state is set and 0 is returned.
        if (LV_By_user) {
          LV_Result = 1;
        }
        else {
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_restoring_state = true;
        }
        if (((C_Ide_al4)THIS.hard_link.Obj).F_reason_closing == 2 && LV_Result != 1) {
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_restoring_state = true;
        }
        return LV_Result;
      }
      catch (TooDeepRecursionException ex)
      {
        // A too-deep recursion raised inside the body is reported and rethrown when nested;
        // otherwise 0 is returned.
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1) {
          throw;
        }
        return 0;
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        AL4.AL4_system.Recursion_counter--;
        LV_Source.Ref_dec_hard();
      }
    }//M_closing
    //
    public override
    void M_closed()
    {
      // Uses the same depth guard and counter as M_closing, around the base class M_closed.
      if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4.AL4_system.Recursion_counter++;
      THIS.hard_link.Count += 2;
      try
      {
        try
        {
          base.M_closed();
        }
        catch (TooDeepRecursionException ex)
        {
          AL4.AL4_system.Any_exception(ex);
          if (AL4.AL4_system.Recursion_counter > 1) {
            throw;
          }
          return;
        }
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
        AL4.AL4_system.Recursion_counter--;
      }
    }//M_closed
    //
    public virtual
    Int32 M_find_tab(String X_Filename)
    {
      Int32 LV_I = 0;
      Int32 LV_Result = 0;
      // Compares X_Filename in lower case with the file name part of each tab's source path,
      // returning the first matching index or -1. No reference counts are taken here.
      Int32 LV_Tabs_count = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count;
      LV_I = 0;
      while (LV_I < LV_Tabs_count) {
        ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.get_str(LV_I);
        if (((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0)) {AL4.AL4_system.check_long_operation();};
        if (C_String_functions.M_Lower(X_Filename).Equals(C_String_functions.M_Lower(C_File_path.M_Extract_file_name(((C_Ide_source)AL4.AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(LV_I), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj).Do.M_Path())))) {
          LV_Result = LV_I;
          return LV_Result;
        }
        LV_I++;
      }
      LV_Result = -1;
      return LV_Result;
    }//M_find_tab
  }//methods
}//namespace
