/*
 * Builds the report editor's model from a class's source text and fills the editor's controls from
 * it. M_Open_report binds the editor to a source object and finds its CONSTRUCT block, inserting
 * an empty one when there is none. It then calls M_load_construct, which parses the block's
 * statements into F_All_cells, with a parallel F_All_values list. It carries the current style in
 * F_set from one statement to the next, so each Cell copies whatever style was set before it.
 * M_fill_selector then lists bands and cells in the selector combo, and M_count_bands derives band
 * numbers from the last stored cell, so cells must be appended in band order.
 */
namespace AL4_project {
  using System;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.Windows.Forms;
  using AL4;

  public partial class Methods_C_Report_editor : Methods_C_Form {

    /// <summary>
    /// Runs once the form exists: it loads the installed fonts and a colour list into the combos,
    /// then restores the saved window bounds.
    /// </summary>
    public virtual void M_after_CONSTRUCT() {
      // Becomes one CR LF separated list. A localized entry comes first, then the named colours,
      // then a second localized entry. The same list feeds both the foreground and the background
      // combos.
      string L_s = "";
      ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Font_face.Obj).Do.M_Set_items(C_Designer.M_List_installed_fonts());
      L_s =
          AL4.AL4_system.Localize_str[46 + C_Report_editor.First_localize_item] +
          '\r'+
          '\n'+
          "BLACK" +
          '\r' +
          '\n' +
          "WHITE" +
          '\r' +
          '\n' +
          "MAROON" +
          '\r' +
          '\n' +
          "GREEN" +
          '\r' +
          '\n' +
          "OLIVE" +
          '\r' +
          '\n' +
          "NAVY" +
          '\r' +
          '\n' +
          "PURPLE" +
          '\r' +
          '\n' +
          "TEAL" +
          '\r' +
          '\n' +
          "GRAY" +
          '\r' +
          '\n' +
          "DK_GRAY" +
          '\r' +
          '\n' +
          "SILVER" +
          '\r' +
          '\n' +
          "RED" +
          '\r' +
          '\n' +
          "LIME" +
          '\r' +
          '\n' +
          "YELLOW" +
          '\r' +
          '\n' +
          "BLUE" +
          '\r' +
          '\n' +
          "FUCHSIA" +
          '\r' +
          '\n' +
          "AQUA" +
          '\r' +
          '\n' +
          "CYAN" +
          '\r' +
          '\n' +
          "BROWN" +
          '\r' +
          '\n' +
          "DK_BROWN" +
          '\r' +
          '\n' +
          "ORANGE" +
          '\r' +
          '\n' +
          "SKY_BLUE" +
          '\r' +
          '\n' +
          AL4.AL4_system.Localize_str[47 + C_Report_editor.First_localize_item]
          ;
      ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Color_selected.Obj).Do.M_Set_items(L_s);
      ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Background_selected1.Obj).Do.M_Set_items(L_s);
      // F_reading is cleared only after the combos are filled and the bounds restored.
      THIS.Do.M_Restore_bounds("Ide.AL4", "Report_editor", "*");
      ((C_Report_editor)THIS.hard_link.Obj.write).F_reading = false;
    }

    /// <summary>
    /// Counts bands by reading the last cell's band index rather than scanning the list. This
    /// relies on cells being appended in band order. Example: if the last cell has f_Band 2, the
    /// result is 3.
    /// </summary>
    public virtual int M_count_bands() {
      int Result = 0;
      // An empty list means no bands, and also makes the next Band statement get index 0.
      if (((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count == 0) { return Result; }
      Result = ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count - 1).Obj).f_Band + 1;
      return Result;
    }

    /// <summary>
    /// Empties the cell list and repaints the preview box so no stale cells stay on screen.
    /// </summary>
    public virtual void M_Clear() {
      ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Clear();
      ((C_Paintbox)((C_Report_editor)THIS.hard_link.Obj).F_Report_show.Obj).Do.M_Invalidate_all();
    }

    /// <summary>
    /// Binds the editor to X_Source and rebuilds its cells from that source's CONSTRUCT block, or
    /// inserts an empty block when none exists.
    /// </summary>
    public virtual void M_Open_report(AL4.Ref_obj X_Source) {
      int line = 0;
      DynAStr source = new DynAStr();
      string s = "";
      int i = 0;
      // Raises the hard link count on entry. The finally block calls Ref_dec_hard on it, whether
      // the method returns early, finishes or throws.
      THIS.hard_link.Count += 2;
      try {
        // Clearing first means every early return below leaves an empty editor rather than the
        // previous report.
        THIS.Do.M_Clear();
        // The link to the source is weak, so the editor does not hold the source alive.
        AL4_object.Object_assign_weak(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_Ide_source_, X_Source.Obj);
        THIS.Do.M_Set_caption(C_Report_editor.M_report_editor() + " - " + ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Class_name());
        ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Selector.Obj).Do.M_Clear();
        // Only classes whose base class is exactly "{Report}" are edited. For any other class the
        // editor stays empty, with the caption already set.
        if ("{Report}".Equals(((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).Do.M_Base_class()) == false) { return; }
        line = THIS.Do.M_find_construct();
        if (line < 0) {
          line = THIS.Do.M_find_any_method();
          source.Add("CONSTRUCT:");
          source.Add('\t' + "before_CONSTRUCT");
          source.Add('\t' + "after_CONSTRUCT .");
          source.Add("");
          THIS.Do.M_insert_lines(line, source);
        }
        else {
          // M_find_construct matches the trimmed text, but loading here also needs the untrimmed
          // line to start with "CONSTRUCT:". An indented or colon-less line falls through to
          // M_Any_change without loading.
          s = ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(line);
          if (C_String_functions.M_Starting(s, "CONSTRUCT:")) {
            s = AL4.AL4_system.Substring(s, AL4.AL4_system.Find_str(s, ":") + 1, s.Length - 1);
            // The block ends at the first line whose last character is a period.
            for (i = line + 1; i < ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count + 1; i++) {
              // The shared activity counter counts down once per step, and check_long_operation is
              // called each time it goes below zero. The same pattern appears in every loop below.
              if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
              source.Add(((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(i));
              if (".".Equals(AL4.AL4_system.Single_symbol(source.get_str(source.Count - 1), source.get_str(source.Count - 1).Length - 1))) { break; }
            }
            // M_load_construct reads the block from the source again on its own; this method only
            // decides whether to call it.
            THIS.Do.M_load_construct();
            // When cells were found, the first one becomes current before the selector is filled,
            // so M_select_by_current has a valid index.
            if (((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count > 0) {
              ((C_Report_editor)THIS.hard_link.Obj.write).F_current = 0;
              THIS.Do.M_fill_selector();
              THIS.Do.M_Any_change();
              return;
            }
          }
          // Reached when the block is not a "CONSTRUCT:" line or yields no cells.
          THIS.Do.M_Any_change();
        }
      } catch(OutOfMemoryException E) {
        // Only OutOfMemoryException is caught. It is reported, and rethrown only when
        // Recursion_counter is above 1.
        AL4_system.Any_exception(E);
        if (AL4.AL4_system.Recursion_counter > 1) { throw; }
      }
      finally {
        THIS.hard_link.Ref_dec_hard();
        source.Clear();
      }
    }

    /// <summary>
    /// Keeps F_All_fonts as a list of unique names and returns the position of X_Font_name in it,
    /// adding the name if it is absent. Example: with [Arial], "Courier" is appended and 1 is
    /// returned; a later "Arial" returns 0. Cells store this index instead of the name.
    /// </summary>
    public virtual int M_use_font(string X_Font_name) {
      int Result = 0;
      try {
        if (((C_Report_editor)THIS.hard_link.Obj).F_All_fonts.Contains(X_Font_name) == false) { ((C_Report_editor)THIS.hard_link.Obj.write).F_All_fonts.Add(X_Font_name); }
        Result = ((C_Report_editor)THIS.hard_link.Obj).F_All_fonts.IndexOf(X_Font_name);
        return Result;
      } catch(OutOfMemoryException E) {
        AL4.AL4_system.Any_exception(E);
        if (AL4_system.Recursion_counter > 1) { throw; }
        // After a handled OutOfMemoryException the caller gets 0, the first font's index.
        return 0;
      }
    }

    /// <summary>
    /// Parses the CONSTRUCT block into cells. Style statements update F_set, Band adds a band row,
    /// and Cell stores a copy of F_set with its own name, geometry and value.
    /// </summary>
    public virtual void M_load_construct() {
      int line = 0;
      string s = "";
      DynAStr source = new DynAStr();
      int i = 0;
      Ref_obj cell = C_Report.St_cell.New();
      string obj_n = "";
      DynAStr parameters = new DynAStr();
      string pars = "";
      int n = 0;
      int j = 0;
      Ref_obj temp_cell = C_Report.St_cell.New();
      Ref_obj last_cell = C_Report.St_cell.New();
      int k = 0;
      string name = "";
      AL4.FixAStr line_bounds = new AL4.FixAStr(0);
      THIS.hard_link.Count += 2;
      try {
        line = THIS.Do.M_find_construct();
        // Without a CONSTRUCT line the method returns before clearing anything, so the current
        // cells stay.
        if (line < 0) { return; }
        ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Clear();
        ((C_Report_editor)THIS.hard_link.Obj).F_All_values.Clear();
        // The first statement is whatever follows the first colon on the CONSTRUCT line itself.
        s = ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(line);
        source.Add(AL4.AL4_system.Substring(s, AL4.AL4_system.Find_str(s, ":") + 1, s.Length - 1));
        // Each following line is trimmed and collected until one ends with a period. The period is
        // then dropped, since this Substring's end index is inclusive. Example: "Cell(x)." becomes
        // "Cell(x)".
        for (i = line + 1; i < ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count - 1 + 1; i++) {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
          s = C_String_functions.M_Trim(((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(i));
          if (".".Equals(AL4.AL4_system.Single_symbol(s, s.Length - 1))) {
            source.Add(AL4.AL4_system.Substring(s, 0, s.Length - 1 - 1));
            break;
          }
          else {
            source.Add(s);
          }
        }
        // The collected lines are normalized by these two helpers before any statement is matched.
        C_Designer.M_Merge_continued_lines(source);
        C_Designer.M_Remove_spaces(source);
        // Defaults applied before parsing: all four borders, 4-unit side margins, no wrap, Arial
        // 10, black foreground. Construction lines override them in source order.
        AL4.AL4_object.Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_set, C_Report.St_cell.New().Obj);
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Border = 1;
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Border_ex = 1;
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Borders = "LRTB";
        // F_set gets a fresh margins object, so margins set by an earlier load do not carry over.
        AL4.AL4_object.Object_assign_hard(ref ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Margins, C_Report.St_margins.New().Obj);
        ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj).f_Margins.Obj.write).f_Left = 4;
        ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj).f_Margins.Obj.write).f_Right = 4;
        ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj).f_Margins.Obj.write).f_Top = 0;
        ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj).f_Margins.Obj.write).f_Bottom = 0;
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Wrap = 0;
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Font_face_index = THIS.Do.M_use_font("Arial");
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Font_size = 10;
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Background = -1;
        ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Foreground = -16777216;
        // Statements are applied in source order, so each Cell sees only the style statements
        // above it.
        for (i = 0; i < source.Count - 1 + 1; i++) {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
          s = source.get_str(i);
          // Show_pages_count changes the most recently added entry, band or cell, by replacing it
          // with a flagged copy. It needs at least one entry before it.
          if ("Show_pages_count".Equals(s)) {
            AL4.AL4_object.Object_assign_hard(ref cell, ((Structure_any)((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count - 1).Obj).Clone().Obj);
            ((C_Report.St_cell)cell.Obj.write).f_Show_pages_count = true;
            ((C_Report_editor)THIS.hard_link.Obj.write).F_All_cells.set_obj(((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count - 1, ((AL4.Structure_any)cell.Obj).Clone());
          }
          else if (s.Contains("(")
              && C_String_functions.M_Starting(s, "--") == false
              && ")".Equals(AL4.AL4_system.Single_symbol(s, s.Length - 1))) {
            // obj_n is the name before the first "(", and s becomes the text between that "(" and
            // the final ")".
            obj_n = AL4.AL4_system.Substring(s, 0, AL4.AL4_system.Find_str(s, "(") - 1);
            s = AL4.AL4_system.Substring(s, AL4.AL4_system.Find_str(s, "(") + 1, s.Length - 1 - 1);
            // The same list is reused for each statement, so it is emptied first.
            parameters.Delete_range(0, int.MaxValue);
            // The split is done on the masked copy of the arguments. The piece lengths are then
            // used to cut the same spans out of the unmasked s.
            pars = C_Designer.M_Mask_strings(s);
            C_String_functions.M_Split(parameters, pars, ",");
            n = 0;
            // n walks through s and skips one character per comma. This only lines up if masking
            // keeps the text's length. Example: pieces of lengths 5 and 2 give s[0..4] and
            // s[6..7].
            for (j = 0; j < parameters.Count - 1 + 1; j++) {
              if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
              parameters.set_str(j, AL4.AL4_system.Substring(s, n, n + parameters.get_str(j).Length - 1));
              n = n + parameters.get_str(j).Length + 1;
              parameters.set_str(j, C_String_functions.M_Trim(parameters.get_str(j)));
            }
            switch(obj_n)
            {
              // A band row starts from a fresh cell, not from F_set, so style statements do not
              // apply to it. It takes the next band index, and its value is empty to keep
              // F_All_values aligned with F_All_cells.
              case "Band":
                AL4.AL4_object.Object_assign_hard(ref temp_cell, C_Report.St_cell.New().Obj);
                ((C_Report.St_cell)temp_cell.Obj.write).f_Band = THIS.Do.M_count_bands();
                ((C_Report.St_cell)temp_cell.Obj.write).f_Name = parameters.get_str(0);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_All_cells.Add(temp_cell);
                ((C_Report_editor)THIS.hard_link.Obj.write).F_All_values.Add("");
                break;
              // Both border values are read from the first two arguments as numbers.
              case "Band_borders":
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Border = C_Mathematics.M_Real(parameters.get_str(0));
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Border_ex = C_Mathematics.M_Real(parameters.get_str(1));
                break;
              case "Border_sides":
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Borders = C_Report_editor.M_filter_borders(parameters.get_str(0));
                break;
              // An unknown wrapping name leaves f_Wrap as it was. Both scale flags are true only
              // for the exact text TRUE.
              case "Wrapping":
                switch(parameters.get_str(0))
                {
                  case "'NO_WRAP'":
                  case "'NO_WRAP_CUT_TEXT'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Wrap = 0;
                    break;
                  case "'WRAP_WORDS'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Wrap = 1;
                    break;
                  case "'WRAP_SYLLABELS'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Wrap = 2;
                    break;
                }
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Scale_down = "TRUE".Equals(parameters.get_str(1));
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Scale_up = "TRUE".Equals(parameters.get_str(2));
                break;
              case "Margins":
                // The margins argument arrives wrapped as {margins}(...); the wrapper is stripped
                // from the first and last parameters before the numbers are read.
                parameters.set_str(0, C_String_functions.M_Remove_starting(parameters.get_str(0), "{margins}("));
                parameters.set_str(parameters.Count - 1, C_String_functions.M_Remove_ending(parameters.get_str(parameters.Count - 1), ")"));
                AL4.AL4_object.Object_assign_hard(ref ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Margins, C_Report_editor.M_load_margins(parameters).Obj);
                break;
              // Both spellings of each alignment map to the same code. A name that does not match
              // leaves that alignment as it was.
              case "Align":
              case "Align_text":
                switch(parameters.get_str(0))
                {
                  case "'LEFT'":
                  case "'LEFT_ALIGN'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Align = 0;
                    break;
                  case "'RIGHT'":
                  case "'RIGHT_ALIGN'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Align = 1;
                    break;
                  case "'CENTER'":
                  case "'CENTER_ALIGN'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Align = 2;
                    break;
                  case "'JUSTIFY'":
                  case "'JUSTIFY_SIDES'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Align = 3;
                    break;
                }
                switch(parameters.get_str(1))
                {
                  case "'TOP'":
                  case "'TOP_ALIGN'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Vertical_align = 0;
                    break;
                  case "'BOTTOM'":
                  case "'BOTTOM_ALIGN'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Vertical_align = 1;
                    break;
                  case "'CENTER_VERTICAL'":
                    ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Vertical_align = 2;
                    break;
                }
                break;
              // A font argument of two double quotes keeps the current face. The size changes only
              // when it is above zero, while the style argument always replaces the style.
              case "Font":
                if (String.Concat('"', '"').Equals(parameters.get_str(0)) == false) { ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Font_face_index = THIS.Do.M_use_font(C_Report_editor.M_remove_double_quotes(parameters.get_str(0))); }
                if (C_Mathematics.M_Real(parameters.get_str(1)) > 0) { ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Font_size = C_Mathematics.M_Real(parameters.get_str(1)); }
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Font_style = C_Report_editor.M_filter_font_style(parameters.get_str(2));
                break;
              // The cell is marked transparent only when the background colour reads as 0; the
              // default of -1 does not count.
              case "Colors":
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Foreground = C_Report_editor.M_get_color(parameters.get_str(0));
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Background = C_Report_editor.M_get_color(parameters.get_str(1));
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj.write).f_Transparent = ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj).f_Background == 0;
                break;
              // The cell copies F_set at this point, so later style statements do not change it.
              // It joins the last band; before any Band, M_count_bands returns 0 and the cell gets
              // band -1.
              case "Cell":
                AL4.AL4_object.Object_assign_hard(ref last_cell, ((Structure_any)((C_Report_editor)THIS.hard_link.Obj).F_set.Obj).Clone().Obj);
                ((C_Report.St_cell)last_cell.Obj.write).f_Band = THIS.Do.M_count_bands() - 1;
                ((C_Report.St_cell)last_cell.Obj.write).f_Name = parameters.get_str(0);
                // The second argument may carry a "{Geometry}." prefix and then "{rect}(". Both
                // are stripped so the first geometry piece reads as name=value.
                if (C_String_functions.M_Starting(parameters.get_str(1), "{Geometry}.")) { parameters.set_str(1, AL4.AL4_system.Substring(parameters.get_str(1), "{Geometry}.".Length, parameters.get_str(1).Length - 1)); }
                if (C_String_functions.M_Starting(parameters.get_str(1), "{rect}(")) {
                  name = AL4.AL4_system.Substring(parameters.get_str(1), "{rect}(".Length, parameters.get_str(1).Length - 1);
                  parameters.set_str(1, name);
                }
                // The rect's closing ")" sits on the next-to-last argument and is removed there.
                // Arguments 1 through Count-2 are geometry, and the last one is the cell's value.
                if (")".Equals(AL4.AL4_system.Single_symbol(parameters.get_str(parameters.Count - 1 - 1), parameters.get_str(parameters.Count - 1 - 1).Length - 1))) { parameters.set_str(parameters.Count - 1 - 1, AL4.AL4_system.Substring(parameters.get_str(parameters.Count - 1 - 1), 0, parameters.get_str(parameters.Count - 1 - 1).Length - 1 - 1)); }
                // Example: Cell(Title, {rect}(Width=100, Height=15), 'Hello') gives Width 100,
                // Height 15 and the value 'Hello'. Pieces without "=" or with other names are
                // ignored.
                for (k = 1; k < parameters.Count - 2 + 1; k++) {
                  if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
                  s = parameters.get_str(k);
                  if (s.Contains("=")) {
                    name = AL4.AL4_system.Substring(s, 0, AL4.AL4_system.Find_str(s, "=") - 1);
                    s = AL4.AL4_system.Substring(s, AL4.AL4_system.Find_str(s, "=") + 1, s.Length - 1);
                    parameters.set_str(k, s);
                    switch(name)
                    {
                      case "Loc":
                      case "Location":
                        // A location point can span several arguments, so every argument from k to
                        // the end is handed to M_recognize_point.
                        line_bounds.Dispose();
                        line_bounds = new AL4.FixAStr(parameters, k, parameters.Count - 1);
                        AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Report.St_cell)last_cell.Obj).f_Bounds.Obj.write).f_Loc, C_Report_editor.M_recognize_point(line_bounds).Obj);
                        break;
                      case "Width":
                        ((C_Geometry.St_rect)((C_Report.St_cell)last_cell.Obj).f_Bounds.Obj.write).f_Width = C_Mathematics.M_Real(parameters.get_str(k));
                        break;
                      case "Height":
                        ((C_Geometry.St_rect)((C_Report.St_cell)last_cell.Obj).f_Bounds.Obj.write).f_Height = C_Mathematics.M_Real(parameters.get_str(k));
                        break;
                    }
                  }
                }
                ((C_Report_editor)THIS.hard_link.Obj.write).F_All_cells.Add(((AL4.Structure_any)last_cell.Obj).Clone());
                ((C_Report_editor)THIS.hard_link.Obj.write).F_All_values.Add(parameters.get_str(parameters.Count - 1));
                break;
            }
          }
        }
      } catch(OutOfMemoryException E) {
        AL4.AL4_system.Any_exception(E);
        if (AL4.AL4_system.Recursion_counter > 1) { throw; }
      }
      finally {
        // The finally block releases the editor link and the working cells and lists on every
        // path, including the early return.
        THIS.hard_link.Ref_dec_hard();
        source.Clear();
        cell.Ref_dec_hard();
        parameters.Clear();
        temp_cell.Ref_dec_hard();
        last_cell.Ref_dec_hard();
        line_bounds.Clear();
      }
    }

    /// <summary>
    /// Fills the selector with one line per cell. A new band starts an unindented header line, and
    /// the cells after it are indented four spaces under it.
    /// </summary>
    public virtual void M_fill_selector() {
      DynAStr list = new DynAStr();
      int n = 0;
      int i = 0;
      Ref_obj cell = C_Report.St_cell.New();
      try {
        ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Selector.Obj).Do.M_Clear();
        list.Delete_range(0, int.MaxValue);
        // n starts at -1, so the first band gets a header. A cell with band -1, added before any
        // Band, matches it and is listed indented with no header.
        n = -1;
        for (i = 0; i < ((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count - 1 + 1; i++) {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
          AL4.AL4_object.Object_assign_hard(ref cell, ((Structure_any)((C_Report_editor)THIS.hard_link.Obj).F_All_cells.get_obj(i).Obj).Clone().Obj);
          // Example: cells with bands 0, 0, 0, 1 give a header, two indented lines and a second
          // header.
          if (n != ((C_Report.St_cell)cell.Obj).f_Band) {
            n = ((C_Report.St_cell)cell.Obj).f_Band;
            list.Add(AL4.AL4_system.Localize_str[48 + C_Report_editor.First_localize_item] + ": " + ((C_Report.St_cell)cell.Obj).f_Name);
          }
          else {
            list.Add("    " + AL4.AL4_system.Localize_str[49 + C_Report_editor.First_localize_item] + ": " + ((C_Report.St_cell)cell.Obj).f_Name);
          }
        }
        ((C_Combo)((C_Report_editor)THIS.hard_link.Obj).F_Selector.Obj).Do.M_Set_array(list);
        // The combo is reloaded before the selection is restored from F_current.
        THIS.Do.M_select_by_current();
      } catch(OutOfMemoryException E) {
        AL4.AL4_system.Any_exception(E);
        if (AL4.AL4_system.Recursion_counter > 1) { throw; }
      }
      finally {
        list.Clear();
        cell.Ref_dec_hard();
      }
    }

    /// <summary>
    /// Returns the first line whose trimmed text starts with CONSTRUCT, or -1 when there is none.
    /// </summary>
    public virtual int M_find_construct() {
      string s = "";
      int Result = -1;
      for (int s_ = ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count, i = 0; i < s_; i++) {
        s = ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(i);
        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
        if (C_String_functions.M_Starting(C_String_functions.M_Trim(s), "CONSTRUCT")) {
          Result = i;
          return Result;
        }
      }
      return Result;
    }

    /// <summary>
    /// Returns the first line that starts with FUN or OVERRIDE, or whose trimmed text is END.
    /// Indented FUN lines do not match.
    /// </summary>
    public virtual int M_find_any_method() {
      string s = "";
      int Result = 0;
      for (int s_ = ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.Count, i = 0; i < s_; i++) {
        s = ((C_Ide_source)((C_Report_editor)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(i);
        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) { AL4.AL4_system.check_long_operation(); }
        if ((C_String_functions.M_Starting(s, "FUN") || C_String_functions.M_Starting(s, "OVERRIDE")) || "END".Equals(C_String_functions.M_Trim(s))) {
          Result = i;
          return Result;
        }
      }
      // With no such line the result is 0, so a new CONSTRUCT skeleton goes at the top of the
      // source.
      return Result;
    }
  }
}
