/*
 * Implements a dialog that collects a target directory, a braced class name, an optional base
 * class and import choices, then writes a commented-out class skeleton to a new .al4 file.
 * CONSTRUCT builds the controls in three columns and ends by calling M_after_CONSTRUCT, which
 * fills the two combos and sets the default and cancel buttons. M_click dispatches on the sender
 * alias to cancel, browse for a directory, or validate and generate the file. M_disabled and
 * M_Any_change re-derive, on each query or change, which controls are grayed and which labels get
 * the warning color, and both rely on M_class_name_is_good. Every overridden entry point except
 * DESTRUCT shares the global Recursion_counter guard, which must be decremented on every exit
 * path.
 */
namespace AL4_project
{
  using System;
  using AL4;
  /// <summary>
  /// Behaviour class for C_Class_wizard; all state lives on the wrapped object reached through THIS
  /// and hard_link, so these methods keep nothing of their own.
  /// </summary>
  public class Methods_C_Class_wizard : Methods_C_Dialog
  { public C_Class_wizard THIS
      { get
        { return (C_Class_wizard)This_obj;
        } 
      } 
    /// <summary>
    /// Binds the behaviour to its dialog object; THIS casts This_obj, so the object passed here
    /// must be a C_Class_wizard.
    /// </summary>
    public Methods_C_Class_wizard(C_Class_wizard obj_this)
    { This_obj = obj_this;} 
    /// <summary>
    /// Leaves This_obj unset; THIS cannot be used until it is assigned elsewhere.
    /// </summary>
    public Methods_C_Class_wizard()
    {} 
    /// <summary>
    /// Empty hook that CONSTRUCT calls before any control is created; overrides can run setup here.
    /// </summary>
    public virtual void M_before_CONSTRUCT()
    {} 
    
    /// <summary>
    /// Runs as the last step of CONSTRUCT, so every control field read here is already assigned. It
    /// fills the base combo with two localized entries followed by {Form}, {Dialog}, {Sorting} and
    /// {Thread}, and the import combo with two localized entries followed by three brace lists.
    /// M_click and M_disabled read these choices by position through M_Current, so reordering these
    /// items changes what is generated and what is grayed.
    /// </summary>
    public virtual void M_after_CONSTRUCT()
    { THIS.Do.M_Set_default(((C_Class_wizard)THIS.hard_link.Obj).F_Create);
      // Cancel is bound to F_Cancel. The class-name edit then gets selection range (1, 0) on the
      // "{}" text set in CONSTRUCT, which appears to put the caret just after the opening brace.
      // Each combo's items are passed as a single string separated by CR LF.
      THIS.Do.M_Set_cancel(((C_Class_wizard)THIS.hard_link.Obj).F_Cancel);
      ((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Set_selection_range(1, 0);
      ((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Usual_base.Obj).Do.M_Set_items
      (
        AL4_system.Localize_str[C_Class_wizard.First_localize_item] + 
        "\r\n" + 
        AL4_system.Localize_str[1 + C_Class_wizard.First_localize_item] + 
        "\r\n" + 
        "{Form}" + 
        "\r\n" + 
        "{Dialog}" + 
        "\r\n" + 
        "{Sorting}" + 
        "\r\n" + 
        "{Thread}"
      );
      ((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Import.Obj).Do.M_Set_items
      (
        AL4_system.Localize_str[2 + C_Class_wizard.First_localize_item] + 
        "\r\n" + 
        AL4_system.Localize_str[3 + C_Class_wizard.First_localize_item] + 
        "\r\n" + 
        "{Form},{Control}" + 
        "\r\n" + 
        "{Dialog},{Form},{Control}" + 
        "\r\n" + 
        "{Form},{Control},{Button},{Label},{Checkbox},{Combo}"
      );
    } 
    
    /// <summary>
    /// Builds the dialog layout, after the base CONSTRUCT, in a fixed order: M_before_CONSTRUCT,
    /// then the directory column, the main column and the bottom button column, then size, caption
    /// and M_after_CONSTRUCT. Controls appear in the column most recently opened with M_new_column,
    /// so moving a creation call moves the control.
    /// </summary>
    public override void CONSTRUCT()
    { base.CONSTRUCT();
      // Recursion guard shared across the program: the check comes before the increment, so the
      // counter never grows past the limit by more than one. The finally block undoes the
      // increment.
      if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      { throw new TooDeepRecursionException();
      } 
      AL4_system.Recursion_counter += 1;
      
      // Three column-size holders are created up front so that the finally block can release all
      // three with Ref_dec_hard on every path, including an early exception.
      Ref_obj col_sel_dir_sizes = C_Form.St_sizes_col.New();
      Ref_obj col_main_sizes = C_Form.St_sizes_col.New();
      Ref_obj col_bottom_sizes = C_Form.St_sizes_col.New();
      try
      { THIS.Do.M_before_CONSTRUCT();
        // The holder is replaced with a copy of the default sizes before it is passed to the
        // column. The third argument to M_new_column (3, 0, 4) differs per column, and its meaning
        // is defined by the base dialog.
        AL4_object.Object_assign_hard(ref col_sel_dir_sizes, C_Form.M_DEFAULT_SIZES().Obj);
        // Directory column: a label, a read-only edit showing the chosen path, and the BROWSE
        // button. The edit is set only by M_click after a directory is picked, so it cannot be
        // typed into.
        THIS.Do.M_new_column("COL_SEL_DIR", 3, col_sel_dir_sizes);
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_L_target, 
          C_Label.M_New_label
          (
            THIS.hard_link, 
            /* Target directory._TargetDirectory */"Target directory._TargetDirectory " + 
            new string((char)/* \"*/34, 1) + 
            ":"
          ).Obj
        );
        // The _noincref assignment is used because the factory result is stored directly into the
        // field without a separate local reference. DESTRUCT later releases the field by assigning
        // the None object.
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Show_dir, 
          C_Edit.M_New_read_only_edit(THIS.hard_link, "").Obj
        );
        ((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Show_dir.Obj).Do.M_Set_width(/* 350 */350d);
        // The alias "BROWSE" is what M_click matches to open the directory picker.
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Select_dir, 
          C_Button.M_New_button
          (
            THIS.hard_link, 
            "BROWSE", 
            AL4_system.Localize_str[4 + C_Class_wizard.First_localize_item]
          ).Obj
        );
        // Main column uses fresh size settings with the label width set to 70, so labels and
        // fields line up across the rows below.
        AL4_object.Object_assign_hard(ref col_main_sizes, C_Form.St_sizes_col.New().Obj);
        ((C_Form.St_sizes_col)col_main_sizes.Obj.write).f_Label = /* 70 */70d;
        // Rows follow: class name, base class with its preset combo, the import combo, and four
        // checkboxes. Each alias given here (C_NAME, C_BASE, C_SEL_BASE, IMPORT, I_LOCALIZE_STR,
        // I_STRING_F, CONSTRUCT, MAIN) is what M_disabled and M_click compare against.
        THIS.Do.M_new_column("COL_MAIN", 0, col_main_sizes);
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_L_class, 
          C_Label.M_New_label
          (
            THIS.hard_link, 
            /* Class name._ClassName  */"Class name" + 
            new string((char)/* \"*/34, 1) + 
            "._ClassName " + 
            new string((char)34, 1) + 
            ":"
          ).Obj
        );
        // The class name starts as "{}" because M_class_name_is_good requires the text to begin
        // with "{" and end with "}".
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Class_name, 
          C_Edit.M_New_edit(THIS.hard_link, "C_NAME").Obj
        );
        ((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Set_text
        (
          /* {}*/"{}"
        );
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_L_base, 
          C_Label.M_New_label
          (
            THIS.hard_link, 
            /* Base class._BaseClass  */"Base class" + 
            new string((char)/* \"*/34, 1) + 
            "._BaseClass " + 
            new string((char)34, 1) + 
            ":"
          ).Obj
        );
        // Added to F_grayable because M_disabled enables the base-class edit only when the base
        // combo is at position 1.
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Base_class, 
          C_Edit.M_New_edit(THIS.hard_link, "C_BASE").Obj
        );
        ((C_Class_wizard)THIS.hard_link.Obj).F_grayable.Add(((C_Class_wizard)THIS.hard_link.Obj).F_Base_class);
        // Created with empty items; its items are filled in later by M_after_CONSTRUCT.
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Usual_base, 
          C_Combo.M_New_combo
          (
            THIS.hard_link, 
            "C_SEL_BASE", 
            /* */""
          ).Obj
        );
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_L_import, 
          C_Label.M_New_label
          (
            THIS.hard_link, 
            /* Import._Import */"Import" + 
            new string((char)/* \"*/34, 1) + 
            "._Import " + 
            new string((char)34, 1) + 
            ":"
          ).Obj
        );
        // Import combo; position 0 grays the two import checkboxes through M_disabled case 2.
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Import, 
          C_Combo.M_New_combo
          (
            THIS.hard_link, 
            "IMPORT", 
            /* */""
          ).Obj
        );
        // Both import checkboxes are added to F_grayable so that they follow the I_ aliases in
        // M_disabled.
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Localize_str, 
          C_Checkbox.M_New_checkbox
          (
            THIS.hard_link, 
            "I_LOCALIZE_STR", 
            /* IMPORT: {Localize_str} .*/"IMPORT: {Localize_str} ."
          ).Obj
        );
        ((C_Class_wizard)THIS.hard_link.Obj).F_grayable.Add(((C_Class_wizard)THIS.hard_link.Obj).F_Localize_str);
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_String_functions, 
          C_Checkbox.M_New_checkbox
          (
            THIS.hard_link, 
            "I_STRING_F", 
            /* IMPORT: {String_functions}, {File_path}, {Text_file}, {Sys*/"IMPORT: {String_functions}, {File_path}, {Text_file}, {System_f" + 
            "unctions} ."
          ).Obj
        );
        ((C_Class_wizard)THIS.hard_link.Obj).F_grayable.Add(((C_Class_wizard)THIS.hard_link.Obj).F_String_functions);
        // The CONSTRUCT and MAIN checkboxes are not grayable; M_click reads them to add a
        // CONSTRUCT stub and a Main function.
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Construct, 
          C_Checkbox.M_New_checkbox
          (
            THIS.hard_link, 
            "CONSTRUCT", 
            AL4_system.Localize_str[5 + C_Class_wizard.First_localize_item]
          ).Obj
        );
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Generate_Main, 
          C_Checkbox.M_New_checkbox
          (
            THIS.hard_link, 
            "MAIN", 
            AL4_system.Localize_str[6 + C_Class_wizard.First_localize_item]
          ).Obj
        );
        // Bottom column with Create and Cancel. Create is grayable: M_disabled keeps it disabled
        // until a class name is entered and the directory exists.
        AL4_object.Object_assign_hard(ref col_bottom_sizes, C_Form.M_DEFAULT_SIZES().Obj);
        THIS.Do.M_new_column("COL_BOTTOM", 4, col_bottom_sizes);
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Create, 
          C_Button.M_New_button
          (
            THIS.hard_link, 
            "CREATE_CLASS", 
            AL4_system.Localize_str[7 + C_Class_wizard.First_localize_item]
          ).Obj
        );
        ((C_Class_wizard)THIS.hard_link.Obj).F_grayable.Add(((C_Class_wizard)THIS.hard_link.Obj).F_Create);
        AL4_object.Object_assign_hard_noincref
        (
          ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_Cancel, 
          C_Button.M_New_button
          (
            THIS.hard_link, 
            "CANCEL", 
            AL4_system.Localize_str[8 + C_Class_wizard.First_localize_item]
          ).Obj
        );
        // Fixed dialog size of 760 by 260.
        THIS.Do.M_Set_size(/* 760 */760d, /* 260 */260d, /* 1 */1);
        THIS.Do.M_Set_caption(AL4_system.Localize_str[9 + C_Class_wizard.First_localize_item]);
        // Must stay after all control creation, because M_after_CONSTRUCT dereferences F_Create,
        // F_Cancel, F_Class_name, F_Usual_base and F_Import.
        THIS.Do.M_after_CONSTRUCT();
      }
      catch(System.OutOfMemoryException ex)
      { AL4_system.Any_exception(ex);
        // Out-of-memory and deep-recursion errors are reported through Any_exception. They are
        // rethrown only when this call is nested inside another guarded call, so only the
        // outermost guarded frame swallows them and returns.
        if(AL4_system.Recursion_counter > 1)
        { throw;
        } 
        return ;
      }
      catch(TooDeepRecursionException ex)
      { AL4_system.Any_exception(ex);
        if(AL4_system.Recursion_counter > 1)
        { throw;
        } 
        return ;
      }
      finally
      { AL4_system.Recursion_counter -= 1;
        
        // Releases the three size holders taken at the start; the columns keep whatever references
        // they took themselves.
        col_sel_dir_sizes.Ref_dec_hard();
        col_main_sizes.Ref_dec_hard();
        col_bottom_sizes.Ref_dec_hard();
      }
    } 
    /// <summary>
    /// Handles button clicks by the sender alias. CANCEL closes with an empty result, BROWSE picks
    /// a directory, and CREATE_CLASS validates the inputs, builds the skeleton text into str_lines
    /// and saves it. Any other alias leaves GEV_swth at -1 and does nothing.
    /// </summary>
    public override void M_click()
    { if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      { throw new TooDeepRecursionException();
      } 
      AL4_system.Recursion_counter += 1;
      
      // Locals are declared before the try so that the finally block can clear str_lines on every
      // exit, including the early validation returns.
      DynAStr str_lines = new DynAStr();
      string str_imports = "";
      bool was_class_feature = false;
      string str_base_class = "";
      string str_main_id = "";
      try
      { int GEV_swth = -1;
        string GEV_str_alias = THIS.Do.M_sender_alias();
        // Appending "\0" lets an empty alias be switched on without an index error; it then
        // matches no case. The first character only narrows the match, and the full string
        // comparison decides, e.g. "CANCEL" gives 0 and "CREATE_CLASS" gives 2.
        switch((GEV_str_alias + "\0")[0])
        { case 'C':
          { if(GEV_str_alias == /* CANCEL*/"CANCEL")
            { GEV_swth = 0;
            } 
            else if(GEV_str_alias == /* CREATE_CLASS*/"CREATE_CLASS")
            { GEV_swth = 2;
            } 
          }
          break;
          case 'B':
          { if(GEV_str_alias == /* BROWSE*/"BROWSE")
            { GEV_swth = 1;
            } 
          }
          break;
        } 
        switch(GEV_swth)
        {   case 0:
          { THIS.Do.M_ready(/* */"");
          }
          break;
          // The directory dialog is created once on first use and reused afterwards. Each time, it
          // starts at the directory of the IDE's current source file.
          case 1:
          { if(AL4_system.Is_none(((C_Class_wizard)THIS.hard_link.Obj).F_ddir))
            { AL4_object.Object_assign_hard_noincref
              (
                ref ((C_Class_wizard)THIS.hard_link.Obj.write).F_ddir, 
                C_Dialog_dir.M_New_dialog_dir(THIS.hard_link, "DDIR").Obj
              );
            } 
            ((C_Dialog_dir)((C_Class_wizard)THIS.hard_link.Obj).F_ddir.Obj.write).F_Initial_path = C_File_path.M_Extract_path(((C_Ide_source)((C_Ide_al4)((C_Class_wizard)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Current_source().Obj).Do.M_Path());
            // The edit is updated only when a directory was actually selected; if the user
            // cancels, the previous path stays.
            if(((C_Dialog_dir)((C_Class_wizard)THIS.hard_link.Obj).F_ddir.Obj).Do.M_Select_dir())
            { ((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Show_dir.Obj).Do.M_Set_text(((C_Dialog_dir)((C_Class_wizard)THIS.hard_link.Obj).F_ddir.Obj).F_Path);
            } 
          }
          break;
          // The class name is checked with X_Two true, so a two-part name split by "|" is allowed
          // here.
          case 2:
          { if(!THIS.Do.M_class_name_is_good(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Text(), true))
            { THIS.Do.M_message(AL4_system.Localize_str[10 + C_Class_wizard.First_localize_item]);
              return ;
            } 
            // F_allow_short_class_name is forced true only while the base class is checked, and
            // the finally block restores it even on the early return. This makes base names
            // shorter than 8 characters acceptable, while the class name itself was checked under
            // the normal setting.
            bool c_allow_short_class_name = ((C_Class_wizard)THIS.hard_link.Obj).F_allow_short_class_name;
            try
            { ((C_Class_wizard)THIS.hard_link.Obj.write).F_allow_short_class_name = true;
              // The base name is checked only when its edit is enabled and not blank, and with
              // X_Two false, so it must be a single part without "|".
              if(!((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Base_class.Obj).Do.M_Get_disabled() && !/* */"".Equals(C_String_functions.M_Trim(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Base_class.Obj).Do.M_Text())) && !THIS.Do.M_class_name_is_good(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Base_class.Obj).Do.M_Text(), false))
              { THIS.Do.M_message(AL4_system.Localize_str[11 + C_Class_wizard.First_localize_item]);
                return ;
              } 
            }
            finally
            { ((C_Class_wizard)THIS.hard_link.Obj.write).F_allow_short_class_name = c_allow_short_class_name;
            }
            ((C_Class_wizard)THIS.hard_link.Obj.write).F_Path = C_String_functions.M_Trailing_slash(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Show_dir.Obj).Do.M_Text()) + C_Class_wizard.M_extract_file_name(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Text()) + /* .al4*/".al4";
            // The output path is the directory with a trailing separator, the file name derived
            // from the class name, and ".al4". An existing file is never overwritten: the user
            // gets a message and nothing is written.
            if(C_File_path.M_Exists(((C_Class_wizard)THIS.hard_link.Obj).F_Path))
            { THIS.Do.M_message(AL4_system.Localize_str[12 + C_Class_wizard.First_localize_item] + ": " + ((C_Class_wizard)THIS.hard_link.Obj).F_Path);
              return ;
            } 
            str_lines.Add(/* /**/"/*");
            str_lines.Add(/* */"");
            str_lines.Add(/* CLASS X, UNTESTED: */"CLASS " + ((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Text() + ", UNTESTED:");
            str_lines.Add(/* */"");
            // Base combo position picks the import line. Position 1 imports the typed base class,
            // 2 and 3 import Screen and Form (plus Dialog for 3) and set was_class_feature, and 4
            // imports Sorting. Positions 0 and 5 add nothing here.
            int GEV_swth_nmr = ((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Usual_base.Obj).Do.M_Current();
            switch(GEV_swth_nmr)
            {   case 1:
              { str_imports += "IMPORT: " + ((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Base_class.Obj).Do.M_Text() + /* .
*/" .\r\n";
              }
              break;
              case 2:
              { str_imports += /* IMPORT: {Screen}, {Form} .
*/"IMPORT: {Screen}, {Form} .\r\n";
                was_class_feature = true;
              }
              break;
              case 3:
              { str_imports += /* IMPORT: {Screen}, {Form}, {Dialog} .
*/"IMPORT: {Screen}, {Form}, {Dialog} .\r\n";
                was_class_feature = true;
              }
              break;
              case 4:
              { str_imports += /* IMPORT: {Sorting} .
*/"IMPORT: {Sorting} .\r\n";
              }
              break;
            } 
            // Import combo position adds control imports. When was_class_feature is set, {Form} is
            // already imported, so only the remaining names are added; e.g. base {Form} with
            // import position 4 adds "IMPORT: {Control}, {Button}, {Label}, {Checkbox}, {Combo}
            // .".
            switch(((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Import.Obj).Do.M_Current())
            { case 1:
              { str_imports += /* IMPORT: {}*/"IMPORT: {}";
              }
              break;
              case 2:
              { if(!was_class_feature)
                { str_imports += /* IMPORT: {Form}, {Control} .
*/"IMPORT: {Form}, {Control} .\r\n";
                } 
                else
                { str_imports += /* IMPORT: {Control} .
*/"IMPORT: {Control} .\r\n";
                } 
              }
              break;
              case 3:
              { if(!was_class_feature)
                { str_imports += /* IMPORT: {Dialog}, {Form}, {Control} .*/"IMPORT: {Dialog}, {Form}, {Control} .";
                } 
                else
                { str_imports += /* IMPORT: {Control} .
*/"IMPORT: {Control} .\r\n";
                } 
              }
              break;
              case 4:
              { if(!was_class_feature)
                { str_imports += /* IMPORT: {Form}, {Control}, {Button}, {Label}, {Checkbox}, {Combo} .
*/"IMPORT: {Form}, {Control}, {Button}, {Label}, {Checkbox}, {Combo} .\r\n";
                } 
                else
                { str_imports += /* IMPORT: {Control}, {Button}, {Label}, {Checkbox}, {Combo} .
*/"IMPORT: {Control}, {Button}, {Label}, {Checkbox}, {Combo} .\r\n";
                } 
              }
              break;
            } 
            // The base class comes from the edit text, which is read even when the edit is
            // disabled. If that text is empty and the combo text starts with "{", the preset name
            // is used instead, e.g. "{Thread}".
            str_base_class = ((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Base_class.Obj).Do.M_Text();
            if(/* */"".Equals(str_base_class) && C_String_functions.M_Starting(((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Usual_base.Obj).Do.M_Text(), /* {*/"{"))
            { str_base_class = ((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Usual_base.Obj).Do.M_Text();
            } 
            // A plain "IMPORT <base> ." line is added only when the base name is not already
            // somewhere in the imports. With base {Form}, the "{Form}" from the position-2 import
            // is already present, so nothing is added.
            if(!/* */"".Equals(str_base_class) && !str_imports.Contains(str_base_class))
            { str_imports += /* IMPORT X .
*/"IMPORT " + str_base_class + " .\r\n";
            } 
            // Generating Main for an import choice of position 2 or higher needs {Screen}; it is
            // added unless the base choice already imported it.
            if(((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Import.Obj).Do.M_Current() >= 2 && ((C_Checkbox)((C_Class_wizard)THIS.hard_link.Obj).F_Generate_Main.Obj).Do.M_Checked() && !str_imports.Contains(/* {Screen}*/"{Screen}"))
            { str_imports += /* IMPORT: {Screen} .
*/"IMPORT: {Screen} .\r\n";
            } 
            if(((C_Checkbox)((C_Class_wizard)THIS.hard_link.Obj).F_Localize_str.Obj).Do.M_Checked() && !str_imports.Contains(/* {Localize_str}*/"{Localize_str}"))
            { str_imports += /* IMPORT: {Localize_str} .
*/"IMPORT: {Localize_str} .\r\n";
            } 
            // Unlike {Localize_str} above, this line has no duplicate check and is appended
            // whenever the box is checked.
            if(((C_Checkbox)((C_Class_wizard)THIS.hard_link.Obj).F_String_functions.Obj).Do.M_Checked())
            { str_imports += /* IMPORT: {String_functions}, {File_path}, {Text_file}, {System_functions} .
*/"IMPORT: {String_functions}, {File_path}, {Text_file}, {System_functions} .\r\n";
            } 
            // All imports go in as one str_lines element that may hold several CR LF separated
            // lines.
            if(!/* */"".Equals(str_imports))
            { str_lines.Add(str_imports);
            } 
            // Ensures a blank line separates the header or imports from the next section. When
            // imports were added, the last element is the import block and is never empty, so a
            // blank is appended.
            if(!"".Equals(str_lines.get_str(str_lines.Count - 1)))
            { str_lines.Add("");
            } 
            if(!/* */"".Equals(str_base_class))
            { str_lines.Add("BASE CLASS: " + str_base_class + " .");
              str_lines.Add("");
            } 
            // The CONSTRUCT stub is one tab-indented "." line.
            if(((C_Checkbox)((C_Class_wizard)THIS.hard_link.Obj).F_Construct.Obj).Do.M_Checked())
            { str_lines.Add(/* CONSTRUCT:*/"CONSTRUCT:");
              str_lines.Add(/* 	.*/new string((char)/* 9 */9, 1) + /* .*/".");
              str_lines.Add(/* */"");
            } 
            // Main is named from the first identifier of the class name. For base {Form} its body
            // creates a Screen, creates the class with Screen_ = screen, and runs it; any other
            // base gets a one-line "." body.
            if(((C_Checkbox)((C_Class_wizard)THIS.hard_link.Obj).F_Generate_Main.Obj).Do.M_Checked())
            { str_main_id = C_Class_wizard.M_extract_first_id(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Text());
              str_lines.Add(/* FUNCTION Main_XXX  :*/"FUNCTION Main|_" + str_main_id + " :");
              if(/* {Form}*/"{Form}".Equals(((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Usual_base.Obj).Do.M_Text()))
              { str_lines.Add(new string((char)/* 9 */9, 1) + /* screen|_temp = {Screen}*/"screen|_temp = {Screen}");
                str_lines.Add(new string((char)/* 9 */9, 1) + /* main_form|_temp = {XXX}(Screen_ = screen)*/"main_form|_temp = {" + str_main_id + "}(Screen_ = screen)");
                str_lines.Add(new string((char)/* 9 */9, 1) + /* screen.Run(main_form) .*/"screen.Run(main_form) .");
              } 
              else
              { str_lines.Add(new string((char)/* 9 */9, 1) + /* 	.*/".");
              } 
            } 
            str_lines.Add(/* END*/"END");
            str_lines.Add(/* */"");
            str_lines.Add(/* **/"*/");
            // The file is written only after every check has passed, then the dialog closes with
            // result "CREATE_CLASS" so the caller can tell creation from cancel.
            C_Text_file.M_Text_save(((C_Class_wizard)THIS.hard_link.Obj).F_Path, str_lines);
            THIS.Do.M_ready("CREATE_CLASS");
          }
          break;
        } 
      }
      catch(System.OutOfMemoryException ex)
      { AL4_system.Any_exception(ex);
        if(AL4_system.Recursion_counter > 1)
        { throw;
        } 
        return ;
      }
      catch(TooDeepRecursionException ex)
      { AL4_system.Any_exception(ex);
        if(AL4_system.Recursion_counter > 1)
        { throw;
        } 
        return ;
      }
      finally
      { AL4_system.Recursion_counter -= 1;
        
        // Clears the generated lines on every exit path, including the validation returns inside
        // case 2.
        str_lines.Clear();
      }
    } 
    
    /// <summary>
    /// Checks a braced class name, returning true only if every test passes. The text is trimmed,
    /// must start with "{" and end with "}", and the inner text is split on "|". X_Two permits a
    /// two-part name, and F_allow_short_class_name lifts the 8-character minimum. For example,
    /// "{My_list}" has 7 inner characters and fails unless short names are allowed.
    /// </summary>
    public virtual bool M_class_name_is_good(string X_N, bool X_Two)
    { string str = /* */"";
      DynAStr parts = new DynAStr();
      string part = /* */"";
      bool GEV_return_value = false;
      try
      { str = C_String_functions.M_Trim(X_N);
        // Both brace tests use the trimmed text, so spaces around the braces are accepted.
        if(!(/* { */"{".Equals(AL4_system.Single_symbol(str, 0)) && /* }*/"}".Equals(AL4_system.Single_symbol(str, str.Length - 1))))
        { return GEV_return_value;
        } 
        // Drops the first and last characters, e.g. "{My_class}" becomes "My_class".
        str = AL4_system.Substring(str, 1, str.Length - 1 - 1);
        parts.Delete_range(0, Int32.MaxValue);
        // parts was emptied just before, so it holds only the pieces of this name.
        C_String_functions.M_Split(parts, str, /* |*/"|");
        // For single-part checks, any "|" rejects the name, even one that produces no extra part.
        if(!X_Two)
        { if(parts.Count > 1 || str.Contains(/* |*/"|"))
          { return GEV_return_value;
          } 
        } 
        // A single part needs at least 8 characters unless short names are allowed.
        if(parts.Count == 1 && parts.get_str(0).Length < 8 && !((C_Class_wizard)THIS.hard_link.Obj).F_allow_short_class_name)
        { return GEV_return_value;
        } 
        // More than two parts is rejected whatever the flags. Otherwise the combined length of the
        // first two parts must reach 8 when X_Two is set and short names are not allowed.
        if(parts.Count > 2 || (parts.get_str(0) + parts.get_str(1)).Length < 8 && !((C_Class_wizard)THIS.hard_link.Obj).F_allow_short_class_name && X_Two != false)
        { return GEV_return_value;
        } 
        // The first character must equal its upper-case form, so "my_class" fails while "My_class"
        // passes.
        if(!AL4_system.Single_symbol(parts.get_str(0), 0).Equals(C_String_functions.M_Upper(AL4_system.Single_symbol(parts.get_str(0), 0))))
        { return GEV_return_value;
        } 
        for(int ci = 0, c_last = parts.Count; ci < c_last; ci++)
        { part = parts.get_str(ci);
          // Counts down the global activity budget once per part; when it goes negative,
          // check_long_operation runs.
          if((AL4_system.global_activity_counter -= 1) < 0)
          { AL4_system.check_long_operation();
          } 
          // Each part must be an identifier; the flag is true for every part after the first,
          // which M_is_ident may treat differently.
          if(!C_Class_wizard.M_is_ident(part, ci > 0))
          { return GEV_return_value;
          } 
        } 
        GEV_return_value = true;
        return GEV_return_value;
      }
      finally
      { parts.Clear();
      }
    } 
    
    /// <summary>
    /// Answers whether the sending control should be grayed, by alias. Aliases not listed leave
    /// GEV_swth at -1, so the result is false and the control stays enabled.
    /// </summary>
    public override bool M_disabled()
    { if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      { throw new TooDeepRecursionException();
      } 
      AL4_system.Recursion_counter += 1;
      bool GEV_return_value = false;try
      { int GEV_swth = -1;
        string GEV_str_alias = THIS.Do.M_sender_alias();
        // Both I_ aliases map to the same case, so the two import checkboxes are always grayed
        // together.
        switch((GEV_str_alias + "\0")[0])
        { case 'C':
          { if(GEV_str_alias == /* CREATE_CLASS*/"CREATE_CLASS")
            { GEV_swth = 0;
            } 
            else if(GEV_str_alias == /* C_BASE*/"C_BASE")
            { GEV_swth = 1;
            } 
          }
          break;
          case 'I':
          { if(GEV_str_alias == /* I_LOCALIZE_STR*/"I_LOCALIZE_STR")
            { GEV_swth = 2;
            } 
            if(GEV_str_alias == /* I_STRING_F*/"I_STRING_F")
            { GEV_swth = 2;
            } 
          }
          break;
        } 
        // Create is disabled while the class name or directory is empty or the directory does not
        // exist. It is not disabled for a badly formed name, which M_click reports instead.
        switch(GEV_swth)
        {   case 0:
          { GEV_return_value = /* */"".Equals(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Text()) || /* */"".Equals(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Show_dir.Obj).Do.M_Text()) || !C_File_path.M_Directory_exists(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Show_dir.Obj).Do.M_Text());
          }
          break;
          // The base-class edit is enabled only at base combo position 1, the one case where
          // M_click imports the typed base name.
          case 1:
          { GEV_return_value = !(((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Usual_base.Obj).Do.M_Current() == 1);
          }
          break;
          // Import checkboxes are grayed when the import combo is at position 0.
          case 2:
          { GEV_return_value = ((C_Combo)((C_Class_wizard)THIS.hard_link.Obj).F_Import.Obj).Do.M_Current() == 0;
          }
          break;
        } 
      }
      catch(TooDeepRecursionException ex)
      { AL4_system.Any_exception(ex);
        if(AL4_system.Recursion_counter > 1)
        { throw;
        } 
        return false;
      }
      finally
      { AL4_system.Recursion_counter -= 1;
      }
      return GEV_return_value;
    } 
    
    /// <summary>
    /// Recolors the three field labels after any change, then passes the change to the base dialog.
    /// F_recoloring blocks re-entry, so a change raised while recoloring returns at once instead of
    /// recursing.
    /// </summary>
    public override void M_Any_change()
    { if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      { throw new TooDeepRecursionException();
      } 
      AL4_system.Recursion_counter += 1;
      
      try
      { if(((C_Class_wizard)THIS.hard_link.Obj).F_recoloring)
        { return ;
        } 
        // The previous flag value is saved and restored in finally, so an exception during
        // recoloring cannot leave recoloring blocked.
        bool c_F_recoloring = ((C_Class_wizard)THIS.hard_link.Obj).F_recoloring;
        try
        { ((C_Class_wizard)THIS.hard_link.Obj.write).F_recoloring = true;
          // The target label uses the warning color -16776961 while the directory is empty or
          // missing; otherwise it uses system color 5.
          if(/* */"".Equals(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Show_dir.Obj).Do.M_Text()) || !C_File_path.M_Directory_exists(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Show_dir.Obj).Do.M_Text()))
          { ((C_Label)((C_Class_wizard)THIS.hard_link.Obj).F_L_target.Obj).Do.M_Set_foreground(-16776961);
          } 
          else
          { ((C_Label)((C_Class_wizard)THIS.hard_link.Obj).F_L_target.Obj).Do.M_Set_foreground(C_Canvas.M_System_color(5));
          } 
          // The class label uses the same validation as Create in M_click (X_Two true, current
          // short-name setting), so a name that would be rejected shows the warning color.
          if(THIS.Do.M_class_name_is_good(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Class_name.Obj).Do.M_Text(), true))
          { ((C_Label)((C_Class_wizard)THIS.hard_link.Obj).F_L_class.Obj).Do.M_Set_foreground(C_Canvas.M_System_color(5));
          } 
          else
          { ((C_Label)((C_Class_wizard)THIS.hard_link.Obj).F_L_class.Obj).Do.M_Set_foreground(-16776961);
          } 
          // Short names are allowed only for the base check and restored afterwards, matching
          // M_click. A disabled base edit always shows the normal color.
          bool c_F_allow_short_class_name = ((C_Class_wizard)THIS.hard_link.Obj).F_allow_short_class_name;
          try
          { ((C_Class_wizard)THIS.hard_link.Obj.write).F_allow_short_class_name = true;
            if(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Base_class.Obj).Do.M_Get_disabled() || THIS.Do.M_class_name_is_good(((C_Edit)((C_Class_wizard)THIS.hard_link.Obj).F_Base_class.Obj).Do.M_Text(), false))
            { ((C_Label)((C_Class_wizard)THIS.hard_link.Obj).F_L_base.Obj).Do.M_Set_foreground(C_Canvas.M_System_color(5));
            } 
            else
            { ((C_Label)((C_Class_wizard)THIS.hard_link.Obj).F_L_base.Obj).Do.M_Set_foreground(-16776961);
            } 
          }
          finally
          { ((C_Class_wizard)THIS.hard_link.Obj.write).F_allow_short_class_name = c_F_allow_short_class_name;
          }
        }
        finally
        { ((C_Class_wizard)THIS.hard_link.Obj.write).F_recoloring = c_F_recoloring;
        }
        // Runs only after F_recoloring has been restored, so the base handling is not suppressed
        // by this class's own guard.
        base.M_Any_change();
      }
      catch(TooDeepRecursionException ex)
      { AL4_system.Any_exception(ex);
        if(AL4_system.Recursion_counter > 1)
        { throw;
        } 
        return ;
      }
      finally
      { AL4_system.Recursion_counter -= 1;
      }
    } 
    
    /// <summary>
    /// Releases every control and the directory dialog by assigning the None objects, then runs the
    /// base DESTRUCT. F_Ide_ is released with a weak assignment, unlike the hard assignments used
    /// for the controls.
    /// </summary>
    public override void DESTRUCT()
    {
      try
      {}
      finally
      { AL4_object.Object_assign_weak(ref THIS.F_Ide_, C_Ide_al4.NoneObj_C_Ide_al4);
        AL4_object.Object_assign_hard(ref THIS.F_L_target, C_Label.NoneObj_C_Label);
        AL4_object.Object_assign_hard(ref THIS.F_Show_dir, C_Edit.NoneObj_C_Edit);
        AL4_object.Object_assign_hard(ref THIS.F_Select_dir, C_Button.NoneObj_C_Button);
        AL4_object.Object_assign_hard(ref THIS.F_L_class, C_Label.NoneObj_C_Label);
        AL4_object.Object_assign_hard(ref THIS.F_Class_name, C_Edit.NoneObj_C_Edit);
        AL4_object.Object_assign_hard(ref THIS.F_L_base, C_Label.NoneObj_C_Label);
        AL4_object.Object_assign_hard(ref THIS.F_Base_class, C_Edit.NoneObj_C_Edit);
        AL4_object.Object_assign_hard(ref THIS.F_Usual_base, C_Combo.NoneObj_C_Combo);
        AL4_object.Object_assign_hard(ref THIS.F_L_import, C_Label.NoneObj_C_Label);
        AL4_object.Object_assign_hard(ref THIS.F_Import, C_Combo.NoneObj_C_Combo);
        AL4_object.Object_assign_hard(ref THIS.F_Localize_str, C_Checkbox.NoneObj_C_Checkbox);
        AL4_object.Object_assign_hard(ref THIS.F_String_functions, C_Checkbox.NoneObj_C_Checkbox);
        AL4_object.Object_assign_hard(ref THIS.F_Construct, C_Checkbox.NoneObj_C_Checkbox);
        AL4_object.Object_assign_hard(ref THIS.F_Generate_Main, C_Checkbox.NoneObj_C_Checkbox);
        AL4_object.Object_assign_hard(ref THIS.F_Create, C_Button.NoneObj_C_Button);
        AL4_object.Object_assign_hard(ref THIS.F_Cancel, C_Button.NoneObj_C_Button);
        AL4_object.Object_assign_hard(ref THIS.F_ddir, C_Dialog_dir.NoneObj_C_Dialog_dir);
        // Called last, after this class has released its own fields.
        base.DESTRUCT();
      }
    } 
  } 
} 
