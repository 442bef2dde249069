/*
 * Turns one designer control description, the C_Info_control held by X_C, into lines of AL4 source
 * appended to X_D. The control's data flows in three stages. First come a dashed header line and
 * an assignment line of the form "name = ". Then a constructor expression picked from the
 * control's class is appended to that assignment line. Last come optional setter lines such as
 * size, state, text, colours and font. Nearly every step edits the last element of X_D, so the
 * assignment line must be added before the constructor switch runs. Label controls share the
 * designer flag F_text_set between the constructor choice and the later text output, and may be
 * renamed with random suffixes.
 */
namespace AL4_project {
    using System;
    
    /// <summary>A separate partial part of a certain sections of class Methods_C_Designer, so that it has a manageable size.</summary>
    public partial class Methods_C_Designer : Methods_C_Form {
        
        /// <summary>Generate AL4 code for FNC_CONSTRUCTOR: for ctrl_X.</summary>
        /// <param name="X_D">ArrayStr.</param>
        /// <param name="X_C">Ref_obj.</param>
        public virtual void M_generate_control(AL4.ArrayStr X_D, AL4.Ref_obj X_C) {
            // Later holds the control's alias with all double quotes and commas removed, trimmed
            // and then re-quoted; most constructor forms below pass it as the alias argument.
            string f_S = "";
            // Starts as the shared none object so the release in the finally block always has an
            // object to act on; a real random generator is assigned only on the short-label rename
            // path.
            AL4.Ref_obj f_Rnd = C_Random.NoneObj_C_Random.hard_link;
            double f_Sec = 0.0;
            // Created up front for the same reason as f_Rnd; it is replaced by the current
            // date-time only when a label is renamed.
            AL4.Ref_obj f_Dt = C_Date_time.St_date_time.New();
            // One reference to THIS (counts go in twos) is taken at entry. The finally block releases
            // on every exit path.
            THIS.hard_link.Count+=2;
            // The only exception caught here is OutOfMemoryException; any other exception passes
            // through after the finally block has released the references.
            try {
                // Header line: a tab, then a run of dashes sized to pad the alias to 33
                // characters, then the unquoted alias in single quotes. For an alias of "Save" (4
                // characters) this gives 29 dashes before " 'Save'".
                X_D.Add(((('\t' + C_String_functions.M_Repeat("-", (33 - ((C_Info_control)(X_C.Obj)).F_Alias.Length))) + " \'") + C_Designer.M_Unquoted(((C_Info_control)(X_C.Obj)).F_Alias)) + "\'");
                // An empty name, or one whose trimmed form starts with "|", has no usable variable
                // part and falls to the NONE target. Only the start check uses the trimmed name;
                // the lines below use the name untrimmed.
                if (!("".Equals(((C_Info_control)(X_C.Obj)).F_Name) || C_String_functions.M_Starting(C_String_functions.M_Trim(((C_Info_control)(X_C.Obj)).F_Name), "|"))) {
                    if (((C_Info_control)(X_C.Obj)).F_Name.Contains("|")) {
                        // When the name carries a "|" part, only the slice before the first "|"
                        // found by Find_str is written as the assignment target.
                        X_D.Add((('\t' + AL4.AL4_system.Substring(((C_Info_control)(X_C.Obj)).F_Name, 0, (AL4.AL4_system.Find_str(((C_Info_control)(X_C.Obj)).F_Name, "|") - 1))) + " = "));
                    }
                    else {
                        X_D.Add((('\t' + ((C_Info_control)(X_C.Obj)).F_Name) + " = "));
                    }
                }
                else {
                    // With no usable name the constructor result is still assigned, to NONE, so
                    // that the single-line edits below always have a "... = " line to extend.
                    X_D.Add((('\t' + "NONE") + " = "));
                }
                // Character 34 is the double quote. For an alias of "Ok, go" in quotes, both
                // quotes and the comma are removed, which leaves Ok go. That text is then trimmed
                // and passed to M_Quoted.
                f_S = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(((C_Info_control)(X_C.Obj)).F_Alias, ((char)(34)).ToString(), ""), ",", "");
                f_S = C_Designer.M_Quoted(C_String_functions.M_Trim(f_S));
                int l7 = -1;
                string cls = ((C_Info_control)(X_C.Obj)).F_Class;
                // Appending '\0' makes index 0 valid even for an empty class string. An empty
                // class yields '\0', fails the '{' test and leaves l7 at -1.
                char cls_ch = (cls + '\0')[0];
                // Only class names in braces are matched against the built-in kinds. Any other
                // class, or a braced name not listed, keeps l7 = -1 and uses the generic default
                // form.
                if ((cls_ch == '{')) {
                    if ((cls == "{Separator}")) {
                        l7 = 0;
                    }
                    else if ((cls == "{Button}")) {
                        l7 = 1;
                    }
                    else if ((cls == "{Checkbox}")) {
                        l7 = 2;
                    }
                    else if ((cls == "{Combo}")) {
                        l7 = 3;
                    }
                    else if ((cls == "{Date_picker}")) {
                        l7 = 4;
                    }
                    else if ((cls == "{Dialog_dir}")) {
                        l7 = 5;
                    }
                    else if ((cls == "{Dialog_file}")) {
                        l7 = 6;
                    }
                    else if ((cls == "{Edit}")) {
                        l7 = 7;
                    }
                    else if ((cls == "{Label}")) {
                        l7 = 8;
                    }
                    else if ((cls == "{Listbox}")) {
                        l7 = 9;
                    }
                    else if ((cls == "{Memo}")) {
                        l7 = 10;
                    }
                    else if ((cls == "{OpenGL}")) {
                        l7 = 11;
                    }
                    else if ((cls == "{Paint_lines}")) {
                        l7 = 12;
                    }
                    else if ((cls == "{Paint_table}")) {
                        l7 = 13;
                    }
                    else if ((cls == "{Paint_tree}")) {
                        l7 = 14;
                    }
                    else if ((cls == "{Paint_tabs}")) {
                        l7 = 15;
                    }
                    else if ((cls == "{Paint_turtle}")) {
                        l7 = 16;
                    }
                    else if ((cls == "{Paintbox}")) {
                        l7 = 17;
                    }
                    else if ((cls == "{Progress}")) {
                        l7 = 18;
                    }
                    else if ((cls == "{Timer}")) {
                        l7 = 19;
                    }
                    else if ((cls == "{Tray}")) {
                        l7 = 20;
                    }
                }
                // Each case extends the last line of X_D, which at this point is the "\tname = "
                // line. For example, a {Button} named btn_ok with alias OK and text Go becomes
                // "\tbtn_ok = New_button(THIS, " + M_Quoted("OK") + ", " + M_Quoted("Go") + ")".
                switch (l7) {
                    case 0:
                        // The separator uses the named-argument form, and its F_Direction value is
                        // inserted as it stands, without quoting.
                        X_D.set_str((X_D.Count - 1), (((((X_D.get_str((X_D.Count - 1)) + "{Separator}(Form_= THIS, Direction= ") 
                                        + ((C_Info_control)(X_C.Obj)).F_Direction) + ", Alias= ") 
                                        + f_S) + ")"));
                        break;
                    case 1:
                        {
                            // The string array is joined with string.Concat, giving the same
                            // result as the chained + used in other cases; the button text goes
                            // through M_Quoted.
                            AL4.ArrayStr l2029 = X_D;
                            int l2031 = (X_D.Count - 1);
                            string[] l2034 = new string[6];
                            l2034[0] = X_D.get_str((X_D.Count - 1));
                            l2034[1] = "New_button(THIS, ";
                            l2034[2] = f_S;
                            l2034[3] = ", ";
                            l2034[4] = C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Text);
                            l2034[5] = ")";
                            l2029.set_str(l2031, string.Concat(l2034));
                        }
                        break;
                    case 2:
                        {
                            AL4.ArrayStr l2036 = X_D;
                            int l2038 = (X_D.Count - 1);
                            string[] l2041 = new string[6];
                            l2041[0] = X_D.get_str((X_D.Count - 1));
                            l2041[1] = "New_checkbox(THIS, ";
                            l2041[2] = f_S;
                            l2041[3] = ", ";
                            l2041[4] = C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Text);
                            l2041[5] = ")";
                            l2036.set_str(l2038, string.Concat(l2041));
                        }
                        break;
                    case 3:
                        {
                            AL4.ArrayStr l2043 = X_D;
                            int l2045 = (X_D.Count - 1);
                            string[] l2048 = new string[6];
                            l2048[0] = X_D.get_str((X_D.Count - 1));
                            l2048[1] = "New_combo(THIS, ";
                            l2048[2] = f_S;
                            l2048[3] = ", ";
                            // Unlike the button and checkbox, the combo's text goes through
                            // M_dog_prefix_quoted rather than M_Quoted.
                            l2048[4] = C_Designer.M_dog_prefix_quoted(((C_Info_control)(X_C.Obj)).F_Text);
                            l2048[5] = ")";
                            l2043.set_str(l2045, string.Concat(l2048));
                        }
                        break;
                    case 4:
                        // Date picker, directory dialog, OpenGL, tabs and progress take only the
                        // cleaned alias, in either the braced named-argument form or a New_ call.
                        X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "{Date_picker}(Form_=THIS, Alias=") 
                                        + f_S) + ")")));
                        break;
                    case 5:
                        X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_dialog_dir(THIS, ") 
                                        + f_S) + ")")));
                        break;
                    case 6:
                        // A {Dialog_file} control becomes a save or an open dialog depending only
                        // on F_Save_dialog.
                        if (((C_Info_control)(X_C.Obj)).F_Save_dialog) {
                            X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_dialog_save(THIS, ") 
                                            + f_S) + ")")));
                        }
                        else {
                            X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_dialog_open(THIS, ") 
                                            + f_S) + ")")));
                        }
                        break;
                    case 7:
                        // Edit variants are checked in a fixed order: read-only, then password
                        // character, then options, then plain. A read-only edit with a password
                        // character still produces New_read_only_edit.
                        if (((C_Info_control)(X_C.Obj)).F_Read_only) {
                            X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_read_only_edit(THIS, ") 
                                            + f_S) + ")")));
                        }
                        else if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Password_char)) {
                            AL4.ArrayStr l2131 = X_D;
                            int l2133 = (X_D.Count - 1);
                            string[] l2136 = new string[6];
                            l2136[0] = X_D.get_str((X_D.Count - 1));
                            l2136[1] = "New_password_edit(THIS, ";
                            l2136[2] = f_S;
                            l2136[3] = ", ";
                            l2136[4] = C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Password_char);
                            l2136[5] = ")";
                            l2131.set_str(l2133, string.Concat(l2136));
                        }
                        else if (!"".Equals(C_String_functions.M_Trim(((C_Info_control)(X_C.Obj)).F_Options))) {
                            AL4.ArrayStr l2138 = X_D;
                            int l2140 = (X_D.Count - 1);
                            string[] l2143 = new string[6];
                            l2143[0] = X_D.get_str((X_D.Count - 1));
                            l2143[1] = "New_text_edit(THIS, ";
                            l2143[2] = f_S;
                            l2143[3] = ", ";
                            l2143[4] = C_Designer.M_Quoted(C_String_functions.M_Replace_all(((C_Info_control)(X_C.Obj)).F_Options, ((char)(34)).ToString(), ""));
                            l2143[5] = ")";
                            l2138.set_str(l2140, string.Concat(l2143));
                        }
                        else {
                            X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_edit(THIS, ") 
                                            + f_S) + ")")));
                        }
                        break;
                    case 8:
                        // The || test stops at an empty alias, so the last-character lookup at
                        // Length - 1 is never done with an index of -1. The braced {Label} form is
                        // chosen only for a non-empty alias that does not end in "|" or "\".
                        if (!("".Equals(((C_Info_control)(X_C.Obj)).F_Alias) || "|\\".Contains(AL4.AL4_system.Single_symbol(((C_Info_control)(X_C.Obj)).F_Alias, (((C_Info_control)(X_C.Obj)).F_Alias.Length - 1))))) {
                            X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "{Label}(Form_=THIS, Alias=") 
                                            + f_S) + ")")));
                            ((C_Designer)(THIS.hard_link.Obj.write)).F_text_set = false;
                        }
                        else {
                            // Here the label text is passed straight to New_label, and F_text_set
                            // is set to true so the text section does not emit it a second time.
                            X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_label(THIS, ") 
                                            + C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Text)) + ")")));
                            ((C_Designer)(THIS.hard_link.Obj.write)).F_text_set = true;
                        }
                        // The length check ignores "|" characters, so an empty name also
                        // qualifies. Any label whose name has fewer than 8 such characters gets a
                        // generated unique-looking name.
                        if ((C_String_functions.M_Replace_all(((C_Info_control)(X_C.Obj)).F_Name, "|", "").Length < 8)) {
                            THIS.Do.M_delete_control_decl(X_C);
                            AL4.AL4_object.Object_assign_hard(ref f_Rnd, C_Random.New().Obj);
                            ((C_Random)(f_Rnd.Obj)).Do.CONSTRUCT();
                            ((C_Info_control)(X_C.Obj.write)).F_Name = C_String_functions.M_Replace_all(((C_Info_control)(X_C.Obj)).F_Name, "|", "");
                            C_Info_control l2554 = ((C_Info_control)(X_C.Obj.write));
                            // The first suffix, " | _" plus a number from M_Next(1000000), is
                            // drawn from the generator right after CONSTRUCT, before any
                            // reseeding.
                            l2554.F_Name = (l2554.F_Name + (" | _" + AL4.AL4_system.Str(((C_Random)(f_Rnd.Obj)).Do.M_Next(1000000))));
                            AL4.AL4_object.Object_assign_hard(ref f_Dt, C_Date_time.M_Now().Obj);
                            // f_Sec takes the current date-time value; the expression on the next
                            // line turns it into an integer seed, so the second number is drawn
                            // from a time-derived sequence.
                            f_Sec = ((C_Date_time.St_date_time)(f_Dt.Obj)).f_DT;
                            ((C_Random)(f_Rnd.Obj)).Do.M_Set_seed(AL4.AL4_system.RealAsInt((f_Sec - (AL4.AL4_system.Safe_div(f_Sec, 1000000000.0) * 1000000000.0))));
                            C_Info_control l2647 = ((C_Info_control)(X_C.Obj.write));
                            // Result example: a name "lbl|" becomes "lbl", then "lbl | _<n1>",
                            // then "lbl | _<n1>_<n2>", with both numbers coming from
                            // M_Next(1000000).
                            l2647.F_Name = (l2647.F_Name + ("_" + AL4.AL4_system.Str(((C_Random)(f_Rnd.Obj)).Do.M_Next(1000000))));
                            THIS.Do.M_insert_control_decl(X_C);
                        }
                        break;
                    case 9:
                        {
                            AL4.ArrayStr l2649 = X_D;
                            int l2651 = (X_D.Count - 1);
                            string[] l2654 = new string[6];
                            l2654[0] = X_D.get_str((X_D.Count - 1));
                            l2654[1] = "New_listbox(THIS, ";
                            l2654[2] = f_S;
                            l2654[3] = ", ";
                            // The multiselect setting is written through AL4_system.Str, not
                            // quoted.
                            l2654[4] = AL4.AL4_system.Str(((C_Info_control)(X_C.Obj)).F_Multiselect);
                            l2654[5] = ")";
                            l2649.set_str(l2651, string.Concat(l2654));
                        }
                        break;
                    case 10:
                        // The memo's flag argument is built up after ", ". Each enabled flag adds
                        // its constant followed by a "|" separator.
                        X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_memo(THIS, ") 
                                        + f_S) + ", ")));
                        if (!(((C_Info_control)(X_C.Obj)).F_Horizontal_scroll)) {
                            X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "MEMO_NO_HSCROLL|"));
                        }
                        if (!(((C_Info_control)(X_C.Obj)).F_Vertical_scroll)) {
                            X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "MEMO_NO_VSCROLL|"));
                        }
                        if (((C_Info_control)(X_C.Obj)).F_Read_only) {
                            X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "MEMO_READ_ONLY|"));
                        }
                        if (((C_Info_control)(X_C.Obj)).F_Options.Contains("s")) {
                            X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "MEMO_NO_SUGGESTIONS|"));
                        }
                        if (((C_Info_control)(X_C.Obj)).F_Options.Contains("c")) {
                            X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "MEMO_NO_CARET_ENTER|"));
                        }
                        // With no flags the line still ends in ", ", so "0)" is appended, giving
                        // New_memo(THIS, <alias>, 0).
                        if (!"|".Equals(AL4.AL4_system.Single_symbol(X_D.get_str((X_D.Count - 1)), (X_D.get_str((X_D.Count - 1)).Length - 1)))) {
                            X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "0)"));
                        }
                        else {
                            // When flags were added, the line ends in "|". It is shortened with
                            // Substring to a count of Length - 2, and then ")" closes the call.
                            X_D.set_str((X_D.Count - 1), (AL4.AL4_system.Substring(X_D.get_str((X_D.Count - 1)), 0, (X_D.get_str((X_D.Count - 1)).Length - 2)) + ")"));
                        }
                        break;
                    case 11:
                        X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "{OpenGL}(Form_=THIS, Alias=") 
                                        + f_S) + ")")));
                        break;
                    case 12:
                        {
                            AL4.ArrayStr l2738 = X_D;
                            int l2740 = (X_D.Count - 1);
                            string[] l2743 = new string[5];
                            l2743[0] = X_D.get_str((X_D.Count - 1));
                            l2743[1] = "New_paint_lines(THIS, ";
                            l2743[2] = f_S;
                            l2743[3] = ", ";
                            l2743[4] = ((char)(34)).ToString();
                            l2738.set_str(l2740, string.Concat(l2743));
                            if (((C_Info_control)(X_C.Obj)).F_Vertical_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "V"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Horizontal_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "H"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Focusable) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "F"));
                            }
                            // Letters are appended in the fixed order V, H, F, S, N, P, whatever
                            // their order in F_Options. For example, vertical scroll plus
                            // focusable plus option "N" yields "VFN", and no flags yield an empty
                            // quoted string.
                            if (((C_Info_control)(X_C.Obj)).F_Options.Contains("S")) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "S"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Options.Contains("N")) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "N"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Options.Contains("P")) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "P"));
                            }
                            X_D.set_str((X_D.Count - 1), string.Concat(X_D.get_str((X_D.Count - 1)), ((char)(34)).ToString(), ")") );
                        }
                        break;
                    case 13:
                        {
                            // The table takes only V, H and F; option letters are not checked for
                            // it.
                            AL4.ArrayStr l2762 = X_D;
                            int l2764 = (X_D.Count - 1);
                            string[] l2767 = new string[5];
                            l2767[0] = X_D.get_str((X_D.Count - 1));
                            l2767[1] = "New_paint_table(THIS, ";
                            l2767[2] = f_S;
                            l2767[3] = ", ";
                            l2767[4] = ((char)(34)).ToString();
                            l2762.set_str(l2764, string.Concat(l2767));
                            if (((C_Info_control)(X_C.Obj)).F_Vertical_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "V"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Horizontal_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "H"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Focusable) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "F"));
                            }
                            X_D.set_str((X_D.Count - 1), string.Concat(X_D.get_str((X_D.Count - 1)), ((char)(34)).ToString(), ")") );
                        }
                        break;
                    case 14:
                        {
                            // The tree uses the same V, H, F flag string as the table.
                            AL4.ArrayStr l2786 = X_D;
                            int l2788 = (X_D.Count - 1);
                            string[] l2791 = new string[5];
                            l2791[0] = X_D.get_str((X_D.Count - 1));
                            l2791[1] = "New_paint_tree(THIS, ";
                            l2791[2] = f_S;
                            l2791[3] = ", ";
                            l2791[4] = ((char)(34)).ToString();
                            l2786.set_str(l2788, string.Concat(l2791));
                            if (((C_Info_control)(X_C.Obj)).F_Vertical_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "V"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Horizontal_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "H"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Focusable) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "F"));
                            }
                            X_D.set_str((X_D.Count - 1), string.Concat(X_D.get_str((X_D.Count - 1)), ((char)(34)).ToString(), ")") );
                        }
                        break;
                    case 15:
                        // Tabs take only the cleaned alias; their scroll and focus fields are not
                        // read here.
                        X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_paint_tabs(THIS, ") 
                                        + f_S) + ")")));
                        break;
                    case 16:
                        // A turtle drawn like a button passes its trimmed text positionally.
                        // Otherwise the braced form passes the same trimmed text as Command.
                        if (((C_Info_control)(X_C.Obj)).F_Like_button) {
                            {
                                AL4.ArrayStr l2825 = X_D;
                                int l2827 = (X_D.Count - 1);
                                string[] l2830 = new string[6];
                                l2830[0] = X_D.get_str((X_D.Count - 1));
                                l2830[1] = "New_paint_turtle_button(THIS, ";
                                l2830[2] = f_S;
                                l2830[3] = ", ";
                                l2830[4] = C_Designer.M_Quoted(C_String_functions.M_Trim(((C_Info_control)(X_C.Obj)).F_Text));
                                l2830[5] = ")";
                                l2825.set_str(l2827, string.Concat(l2830));
                            }
                        }
                        else {
                            {
                                AL4.ArrayStr l2832 = X_D;
                                int l2834 = (X_D.Count - 1);
                                string[] l2837 = new string[6];
                                l2837[0] = X_D.get_str((X_D.Count - 1));
                                l2837[1] = "{Paint_turtle}(Form_=THIS, Alias=";
                                l2837[2] = f_S;
                                l2837[3] = ", Command=";
                                l2837[4] = C_Designer.M_Quoted(C_String_functions.M_Trim(((C_Info_control)(X_C.Obj)).F_Text));
                                l2837[5] = ")";
                                l2832.set_str(l2834, string.Concat(l2837));
                            }
                        }
                        break;
                    case 17:
                        {
                            // The paintbox flag string can contain only V and H.
                            AL4.ArrayStr l2839 = X_D;
                            int l2841 = (X_D.Count - 1);
                            string[] l2844 = new string[5];
                            l2844[0] = X_D.get_str((X_D.Count - 1));
                            l2844[1] = "New_paintbox(THIS, ";
                            l2844[2] = f_S;
                            l2844[3] = ", ";
                            l2844[4] = ((char)(34)).ToString();
                            l2839.set_str(l2841, string.Concat(l2844));
                            if (((C_Info_control)(X_C.Obj)).F_Vertical_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "V"));
                            }
                            if (((C_Info_control)(X_C.Obj)).F_Horizontal_scroll) {
                                X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + "H"));
                            }
                            X_D.set_str((X_D.Count - 1), string.Concat(X_D.get_str((X_D.Count - 1)), ((char)(34)).ToString(), ")") );
                        }
                        break;
                    case 18:
                        X_D.set_str((X_D.Count - 1), ((((X_D.get_str((X_D.Count - 1)) + "New_progress(THIS, ") 
                                        + f_S) + ")")));
                        break;
                    case 19:
                        {
                            AL4.ArrayStr l2867 = X_D;
                            int l2869 = (X_D.Count - 1);
                            string[] l2872 = new string[6];
                            l2872[0] = X_D.get_str((X_D.Count - 1));
                            l2872[1] = "New_timer(THIS, ";
                            l2872[2] = f_S;
                            l2872[3] = ", ";
                            // The timer interval is written through AL4_system.Str as an unquoted
                            // value.
                            l2872[4] = AL4.AL4_system.Str(((C_Info_control)(X_C.Obj)).F_Interval);
                            l2872[5] = ")";
                            l2867.set_str(l2869, string.Concat(l2872));
                        }
                        break;
                    case 20:
                        {
                            AL4.ArrayStr l2874 = X_D;
                            int l2876 = (X_D.Count - 1);
                            string[] l2879 = new string[6];
                            l2879[0] = X_D.get_str((X_D.Count - 1));
                            l2879[1] = "New_tray(THIS, ";
                            l2879[2] = f_S;
                            l2879[3] = ", ";
                            // The tray text is inserted as it stands, without passing through
                            // M_Quoted.
                            l2879[4] = ((C_Info_control)(X_C.Obj)).F_Text;
                            l2879[5] = ")";
                            l2874.set_str(l2876, string.Concat(l2879));
                        }
                        break;
                    default:
                        // Unknown classes are written as Class(Constructor...), using the stored
                        // F_Constructor text as the argument list.
                        X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + ((C_Info_control)(X_C.Obj)).F_Class 
                                                + "(" 
                                                + ((C_Info_control)(X_C.Obj)).F_Constructor));
                        if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Alias)) {
                            // This form uses the original F_Alias through M_Quoted, not the
                            // cleaned f_S, so any quotes and commas in it are kept.
                            X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + ", Alias=" 
                                            + C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Alias)));
                        }
                        X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + ")"));
                        break;
                }
                if (((C_Info_control)(X_C.Obj)).F_Grayable) {
                    X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + ", >> grayable[]"));
                }
                else if (((C_Info_control)(X_C.Obj)).F_Can_hide) {
                    X_D.set_str((X_D.Count - 1), (X_D.get_str((X_D.Count - 1)) + ", >> can_hide[]"));
                }
                // From here on, each setting adds new lines. Make_default, Make_cancel,
                // Set_anchor_bottom and Set_checked are added with no blank line before them; most
                // other setters get one.
                if (((C_Info_control)(X_C.Obj)).F_Default_button) {
                    X_D.Add((('\t' + "...Make_default")));
                }
                if (((C_Info_control)(X_C.Obj)).F_Cancel_button) {
                    X_D.Add((('\t' + "...Make_cancel")));
                }
                if (((C_Info_control)(X_C.Obj)).F_Anchor_bottom) {
                    X_D.Add((('\t' + "...Set_anchor_bottom(TRUE)")));
                }
                // Each bound is written only when greater than zero, so a width, height, left or
                // top of 0 produces no setter.
                if (((C_Info_control)(X_C.Obj)).F_Custom_size) {
                    if ((((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Width > 0)) {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_width(" + AL4.AL4_system.Str(((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Width))) + ")"));
                    }
                    if ((((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Height > 0)) {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_height(" + AL4.AL4_system.Str(((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Height))) + ")"));
                    }
                    if ((((C_Geometry.St_point)(((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Loc.Obj)).f_X > 0)) {
                        X_D.Add("");
                        X_D.Add(((('\t' + "...Set_left(") + AL4.AL4_system.Str(((C_Geometry.St_point)(((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Loc.Obj)).f_X)) + ")"));
                    }
                    if ((((C_Geometry.St_point)(((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Loc.Obj)).f_Y > 0)) {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_top(" + AL4.AL4_system.Str(((C_Geometry.St_point)(((C_Geometry.St_rect)(((C_Info_control)(X_C.Obj)).F_Bounds.Obj)).f_Loc.Obj)).f_Y))) + ")"));
                    }
                }
                if (((C_Info_control)(X_C.Obj)).F_Checked_checkbox) {
                    X_D.Add((('\t' + "...Set_checked(TRUE)")));
                }
                // A radio group of 0 means no group, and no line is written.
                if ((((C_Info_control)(X_C.Obj)).F_Radio_group != 0)) {
                    X_D.Add("");
                    X_D.Add((('\t' + ("...Set_radio_group(" + AL4.AL4_system.Str(((C_Info_control)(X_C.Obj)).F_Radio_group))) + ")"));
                }
                // Set_active is written for a {Timer} only when it is inactive, and for a {Tray}
                // only when it is active. No other class gets an active line.
                if (!((C_Info_control)(X_C.Obj)).F_Active
                            && "{Timer}".Equals(((C_Info_control)(X_C.Obj)).F_Class)) {
                    X_D.Add("");
                    X_D.Add((('\t' + "...Set_active(FALSE)")));
                }
                else if (((C_Info_control)(X_C.Obj)).F_Active
                            && "{Tray}".Equals(((C_Info_control)(X_C.Obj)).F_Class)) {
                    X_D.Add("");
                    X_D.Add((('\t' + "...Set_active(TRUE)")));
                }
                // A maximum length of 0 or less writes nothing.
                if ((((C_Info_control)(X_C.Obj)).F_Max_length > 0)) {
                    X_D.Add("");
                    X_D.Add((('\t' + ("...Set_max_len(" + AL4.AL4_system.Str(((C_Info_control)(X_C.Obj)).F_Max_length))) + ")"));
                }
                // Non-empty text is turned into a setter only for turtles (l55 = 0); memo, edit
                // and listbox (l55 = 1); and labels (l55 = 2). For every other class, l55 stays -1
                // and no case matches.
                if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Text)) {
                    int l55 = -1;
                    string l86_str = ((C_Info_control)(X_C.Obj)).F_Class;
                    char l90 = (l86_str + '\0')[0];
                    if ((l90 == '{')) {
                        if ((l86_str == "{Paint_turtle}")) {
                            l55 = 0;
                        }
                        else if ((l86_str == "{Memo}")) {
                            l55 = 1;
                        }
                        else if ((l86_str == "{Edit}")) {
                            l55 = 1;
                        }
                        else if ((l86_str == "{Listbox}")) {
                            l55 = 1;
                        }
                        else if ((l86_str == "{Label}")) {
                            l55 = 2;
                        }
                    }
                    switch (l55) {
                        case 0:
                            // For a turtle with border style 2, this break leaves the switch and
                            // no Set_command is written. Note that case 16 has already passed the
                            // trimmed text to the constructor.
                            if ((((C_Info_control)(X_C.Obj)).F_Border_style == 2)) {
                                break;
                            }
                            X_D.Add("");
                            X_D.Add((((((('\t' + "...Set_command(") 
                                            + C_Designer.M_dog_prefix_quoted(((C_Info_control)(X_C.Obj)).F_Text)) 
                                            + ")") 
                                            + ""))));
                            break;
                        case 1:
                            X_D.Add("");
                            // Memo, edit and listbox text is trimmed before M_dog_prefix_quoted.
                            X_D.Add((((((('\t' + "...Set_text(") 
                                            + C_Designer.M_dog_prefix_quoted(C_String_functions.M_Trim(((C_Info_control)(X_C.Obj)).F_Text))) 
                                            + ")") 
                                            + ""))));
                            break;
                        case 2:
                            // Set_text follows a label only when the braced {Label} form was used,
                            // since that is the only branch where F_text_set stays false with a
                            // non-empty alias. After New_label the text is already in the
                            // constructor.
                            if ((!"".Equals(((C_Info_control)(X_C.Obj)).F_Alias) && !((C_Designer)(THIS.hard_link.Obj)).F_text_set)) {
                                X_D.Add("");
                                X_D.Add((((((('\t' + "...Set_text(") 
                                                + C_Designer.M_dog_prefix_quoted(C_String_functions.M_Trim(((C_Info_control)(X_C.Obj)).F_Text))) 
                                                + ")") 
                                                + ""))));
                            }
                            break;
                    }
                }
                // Title, Filter and Default_ext lines are added without the leading tab that the
                // other setters carry, and only Filter gets a blank line before it.
                if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Title)) {
                    X_D.Add((("...Title = " + C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Title)) + ""));
                }
                if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Filter)) {
                    X_D.Add("");
                    X_D.Add((("...Filter = " + C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Filter)) + ""));
                }
                if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Default_ext)) {
                    X_D.Add((("...Default_ext = " + C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Default_ext)) + ""));
                }
                if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Foreground)) {
                    // A colour beginning with "{" is wrapped in System_color(...). Any other value
                    // is written unchanged as the setter argument.
                    if ("{".Equals(AL4.AL4_system.Single_symbol(((C_Info_control)(X_C.Obj)).F_Foreground, 0))) {
                        X_D.Add("");
                        X_D.Add((('\t' + "...Set_foreground(System_color(") 
                                        + (((C_Info_control)(X_C.Obj)).F_Foreground + "))")));
                    }
                    else {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_foreground(" + ((C_Info_control)(X_C.Obj)).F_Foreground)) + ")"));
                    }
                }
                if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Background)) {
                    if ("{".Equals(AL4.AL4_system.Single_symbol(((C_Info_control)(X_C.Obj)).F_Background, 0))) {
                        X_D.Add("");
                        X_D.Add((('\t' + "...Set_background(System_color(") 
                                        + (((C_Info_control)(X_C.Obj)).F_Background + "))")));
                    }
                    else {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_background(" + ((C_Info_control)(X_C.Obj)).F_Background)) + ")"));
                    }
                }
                // Font settings are emitted only when F_Custom_font is set. Inside that, each of
                // face, size and styles is written only when non-empty or positive.
                if (((C_Info_control)(X_C.Obj)).F_Custom_font) {
                    if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Font_face)) {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_font_face(" + C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Font_face)) + ")")));
                    }
                    if ((((C_Info_control)(X_C.Obj)).F_Font_size > 0)) {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_font_size(" + AL4.AL4_system.Str(((C_Info_control)(X_C.Obj)).F_Font_size))) + ")"));
                    }
                    if (!"".Equals(((C_Info_control)(X_C.Obj)).F_Font_styles)) {
                        X_D.Add("");
                        X_D.Add((('\t' + ("...Set_font_style(" + C_Designer.M_Quoted(((C_Info_control)(X_C.Obj)).F_Font_styles))) + ")"));
                    }
                }
                if (((C_Info_control)(X_C.Obj)).F_Can_hide
                            && ((C_Info_control)(X_C.Obj)).F_Grayable) {
                    X_D.Add("");
                    X_D.Add((('\t' + ("can_hide[] << " + C_Designer.M_main_part(((C_Info_control)(X_C.Obj)).F_Name)))));
                }
    }
    catch (System.OutOfMemoryException f_Error) {
    // On an out-of-memory error the exception is passed to Any_exception. Lines already added to
    // X_D stay in place.
    AL4.AL4_system.Any_exception(f_Error);
    // Inside a nested call the exception is rethrown to the outer level; at the outermost level
    // the method returns quietly.
    if (AL4.AL4_system.Recursion_counter > 1) {
        throw;
    }
    // The return still runs the finally block, so the references are released on this path too.
    return;
    }
    finally {
    // Each reference held by this method is released here: the one on THIS taken at entry, and
    // those on f_Rnd and f_Dt, which both always hold an object from their initial assignments.
    THIS.hard_link.Ref_dec_hard();
    f_Rnd.Ref_dec_hard();
    f_Dt.Ref_dec_hard();
    }
}
}
}
