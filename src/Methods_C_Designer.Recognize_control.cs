namespace AL4_project
{
// _section 0. Description, variables. {
public partial class Methods_C_Designer: Methods_C_Form
{
   // }
   public virtual bool M_recognize_new_control(string X_Name_c, string X_Line)
   {
      // _section 0. Description, variables. {
      int v_a = 0;
      string v_o1 = ""; //New_button
      string v_o2 = ""; //({
      // Starts as the shared "none" object, so the finally block can always release this
      // reference, even on an early return.
      AL4.Ref_obj v_info_control = C_Info_control.NoneObj_C_Info_control.hard_link; //stelene at64_cinfo_control
      string v_s = "";
      int v_items = 0;
      // Holds its own reference, which the finally block releases. Only the turtle button case
      // fills it.
      AL4.Ref_obj v_rect = C_Geometry.St_rect.New(); //stelene at64_cgeometry__st_rect
      string v_p1 = "";
      AL4.DynAStr v_svect = new AL4.DynAStr(); //stelene at64_dynastr
      int v_cc = 0;
      string v_ali = "";
      int v_len_svect = 0;
      string v_unq = "";
      bool v__ = false;
      try { // section/checkpoints: 32

      v__ = false;
      // If THIS.All_controls.Count = 0 Then //nl
      if (((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count == 0) { //del nl
         THIS.Do.M_recognize_new_column("");
         AL4.AL4_object.Object_assign_hard(ref ((C_Designer)THIS.hard_link.Obj.write).F_parent_col, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj( ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count - 1 ).Obj);
      }
      // If Word_starting( X_Line, "New_" ) 
      if (C_String_functions.M_Starting(X_Line, "New_")) { //mhca_word_starting
         // If 0 > Find_str( X_Line, "(" ) Then Return false //del nl
         v_a = AL4.AL4_system.Find_str(X_Line, "("); //at64_unmapped_assignment
         if (0 > v_a) {
            return v__;
         } 
         
         // left_side = Substring( X_Line, 0, a - 1 ) //del nl
         v_o1 = AL4.AL4_system.Substring(X_Line, 0, v_a - 1); //at64_unmapped_assignment
         // right_side = Substring( X_Line, a + 1, X_Line.length() - 1 ) //nl
         v_o2 = AL4.AL4_system.Substring(X_Line, v_a + 1, X_Line.Length - 1); //at64_unmapped_assignment
         
         // Info_control = new_info_control( n_kind=KIND_CONTROL, X_Name_c )
         AL4.AL4_object.Object_assign_hard(ref v_info_control, C_Info_control.NoneObj_C_Info_control.hard_link.Obj);
         // Replaces the "none" object with a fresh record. The record goes into F_All_items before
         // the kind switch runs, so a later return false does not remove it from that list.
         AL4.AL4_object.Object_assign_hard(ref v_info_control, C_Info_control.New().Obj);
         ((C_Info_control)v_info_control.Obj.write).F_Kind = 2; //stelene at64_cinfo_control__kind_control
         ((C_Info_control)v_info_control.Obj.write).F_Name = X_Name_c;
         ((C_Designer)THIS.hard_link.Obj).F_All_items.Add(v_info_control);

         // Trailing markers are removed from the end one at a time. Grayable is tested first and
         // can_hide second, so when both are present they are only both recognised if
         // ">>can_hide[]" comes before ">>grayable[]" in the line. Each removal also trims
         // trailing spaces and one separating comma.
         v_s = ">>grayable[]";
         // If Ending( right_side, s ) //nl
         if (C_String_functions.M_Ending(v_o2, v_s)) { //mhca_ending
            ((C_Info_control)v_info_control.Obj.write).F_Grayable = true;
            // right_side = Remove_ending( TrimR( Remove_ending( right_side, s ) ), "," ) //nl
            v_o2 = C_String_functions.M_Remove_ending(C_String_functions.M_TrimR(C_String_functions.M_Remove_ending(v_o2, v_s)), ","); //mhca_remove_ending

         } //nl
         // Tested after grayable has been removed, so a can_hide marker that sat just before it is
         // now at the end.
         v_s = ">>can_hide[]";
         // If Ending( right_side, s ) //nl
         if (C_String_functions.M_Ending(v_o2, v_s)) { //mhca_ending
            ((C_Info_control)v_info_control.Obj.write).F_Can_hide = true;
            // right_side = Remove_ending( TrimR( Remove_ending( right_side, s ) ), "," ) //nl
            v_o2 = C_String_functions.M_Remove_ending(C_String_functions.M_TrimR(C_String_functions.M_Remove_ending(v_o2, v_s)), ","); //mhca_remove_ending

         } //nl
         // If Starting = false //nl
         if (!(C_String_functions.M_Starting(v_o2, "THIS,"))) { //mhca_starting
            // Every "New_" form must pass THIS as its first argument. Without it the line is
            // rejected.
            return v__;
         } 
         
         // right_side = Substring/skip/( right_side, "THIS,".size(), right_side.length() - 1 ) //nl
         v_o2 = AL4.AL4_system.Substring(v_o2, "THIS,".Length, v_o2.Length - 1); //at64_unmapped_assignment

         // a = Find_str( right_side, "," ) //nl
         v_a = AL4.AL4_system.Find_str(v_o2, ","); //at64_unmapped_assignment

         // If ")" <> Single_symbol( right_side, right_side.length() - 1 ) Then Return false //nl
         if (!(")".Equals(AL4.AL4_system.Single_symbol(v_o2, v_o2.Length - 1)))) { //at64_unmapped_assignment
            // Tested after the markers are removed, so the argument list must still close with ")"
            // once they are gone.
            return v__;
         } 
         // At this point v_o2 is "args)", for example "b,OK)". v_a is the first comma, which
         // separates the alias argument from the rest. Cases that take a single argument use
         // Length - 1 - 1 as the end index so the closing ")" is dropped.
         switch (v_o1) {
            // Two-argument form. For "b,OK)", v_a = 1, so the alias is taken from "b" and the text
            // from indexes 2..3, giving "OK".
            case "New_button": 
               // If left_side = "New_button" Then //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Button}";
               // If 0 > a Then Return false //nl
               if (0 > v_a) {
                  return v__;
               } 
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Text = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Text = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1);
               break;

            case "New_checkbox": 
               // ElseIf left_side = "New_checkbox" Then //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Checkbox}";
               // If 0 > a Then Return false //nl
               if (0 > v_a) {
                  return v__;
               } 
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Text = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Text = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1);
               break;

            case "New_combo": 
               // ElseIf left_side = "New_combo" Then //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Combo}";
               // If 0 > a Then Return false //nl
               if (0 > v_a) {
                  return v__;
               } 
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Text = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Text = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1);
               break;

            // Takes a single argument. The whole argument list, minus ")", is passed to
            // M_get_alias, and v_a is not used.
            case "New_dialog_dir": 
               // ElseIf left_side = "New_dialog_dir" Then //nl

               // Info_control.Class = "{Dialog_dir}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Dialog_dir}";

               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1));
               break;

            case "New_dialog_open": 
               // ElseIf left_side = "New_dialog_open" Then //nl

               // Info_control.Class = "{Dialog_file}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Dialog_file}";

               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1));
               break;

            // Uses the same file dialog class as New_dialog_open. F_Save_dialog is the only thing
            // that tells them apart.
            case "New_dialog_save": 
               // ElseIf left_side = "New_dialog_save" Then //nl
               ((C_Info_control)v_info_control.Obj.write).F_Save_dialog = true;

               // Info_control.Class = "{Dialog_file}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Dialog_file}";

               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1));
               break;

            case "New_edit": 
               // ElseIf left_side = "New_edit" Then //nl

               // Info_control.Class = "{Edit}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Edit}";

               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1));
               break;

            // This case and the other two-part cases below do not test v_a. A line with no comma
            // therefore reaches Substring with an end index of -1 and a start index of 0.
            case "New_text_edit": 
               // ElseIf left_side = "New_text_edit" Then //nl

               // Info_control.Class = "{Edit}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Edit}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Options = Replace_all( Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ), ",", "" ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Options = C_String_functions.M_Replace_all(AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1), ",", "");
               break;

            case "New_read_only_edit": 
               // ElseIf left_side = "New_read_only_edit" Then //nl

               // Info_control.Class = "{Edit}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Edit}";

               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1));

               // Info_control.Read_only = true //nl
               ((C_Info_control)v_info_control.Obj.write).F_Read_only = true;
               break;

            case "New_password_edit": 
               // ElseIf left_side = "New_password_edit" Then //nl

               // Info_control.Class = "{Edit}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Edit}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Password_char = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Password_char = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1);
               break;

            // A label takes text only. No alias is read.
            case "New_label": 
               // ElseIf left_side = "New_label" Then //nl

               // Info_control.Class = "{Label}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Label}";

               // Info_control.Text = Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Text = AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1);
               break;

            // The second argument must be exactly "TRUE" or "FALSE" (case-sensitive). TRUE sets
            // multiselect, FALSE leaves it off, and anything else rejects the line. v_items is
            // used only as a three-state marker here: -1 means unknown.
            case "New_listbox": 
               // ElseIf left_side = "New_listbox" Then //nl

               // Info_control.Class = "{Listbox}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Listbox}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));
               // z = -1 //nl
               v_items = -1;
               // s = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) //nl
               
               v_s = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1);
               // If s = "FALSE" Then z = 1
               if ((v_s).Equals("FALSE")) { //mhlc_filter_user_code_sel_string
                  v_items = 1;
                  // ElseIf s = "TRUE" Then z = 0 //nl
               } else if ((v_s).Equals("TRUE")) { //mhlc_filter_user_code_sel_string
                  v_items = 0;
               }

               // If z = 0 Then //nl
               if (v_items == 0) {
                  
                  // Info_control.Multiselect = true //nl
                  ((C_Info_control)v_info_control.Obj.write).F_Multiselect = true;

                  // ElseIf z <> 1 Then //nl
               } else if (v_items != 1) {
                  // Return false //nl
                  return v__;

               }
               break;

            // M_get_memo_options returns a bit set. Bit 1 sets read-only. Bits 4 and 2 turn
            // vertical and horizontal scrolling off, so scrolling is on when the bit is clear.
            // Bits 8 and 16 append "s" and "c" to the options. For example, 5 gives read-only, no
            // vertical scroll and horizontal scroll on.
            case "New_memo": 
               // ElseIf left_side = "New_memo" Then //nl

               // Info_control.Class = "{Memo}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Memo}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // items = M_get_memo_options( Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) ) //nl
               v_items = C_Designer.M_get_memo_options(AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1));

               // Info_control.Read_only = (items and 1) <> 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Read_only = ((v_items & 1) != 0);

               // Info_control.Vertical_scroll = (items and 4) = 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Vertical_scroll = ((v_items & 4) == 0);

               // Info_control.Horizontal_scroll = (items and 2) = 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Horizontal_scroll = ((v_items & 2) == 0);

               // Info_control.Options = "" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Options = "";
               // If (items and 8) <> 0 Then Info_control.Options add "s" //nl
               if (((v_items & 8) != 0)) {
                  ((C_Info_control)v_info_control.Obj.write).F_Options = ((C_Info_control)v_info_control.Obj.write).F_Options + "s";
               }
               // If (items and 16) <> 0 Then Info_control.Options add "c" //nl
               if (((v_items & 16) != 0)) {
                  ((C_Info_control)v_info_control.Obj.write).F_Options = ((C_Info_control)v_info_control.Obj.write).F_Options + "c";
               }
               break;

            // Option letters are matched case-sensitively anywhere in the second argument. "VF"
            // gives vertical scroll and focus. S, N and P append their words in that fixed order
            // with no separator, so "PS" gives "SuggestionsPhones".
            case "New_paint_lines": 
               // ElseIf left_side = "New_paint_lines" Then //nl

               // Info_control.Class = "{Paint_lines}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Paint_lines}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Vertical_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "V" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Vertical_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("V");

               // Info_control.Horizontal_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "H" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Horizontal_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("H");

               // Info_control.Focusable = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "F" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Focusable = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("F");

               // Info_control.Options = "" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Options = "";
               // If Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "S" ) >= 0 Then Info_control.Options add "Suggestions" //nl
               if ((AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("S"))) {
                  ((C_Info_control)v_info_control.Obj.write).F_Options = ((C_Info_control)v_info_control.Obj.write).F_Options + "Suggestions";
               }
               // If Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "N" ) >= 0 Then Info_control.Options add "Numbers" //nl
               if ((AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("N"))) {
                  ((C_Info_control)v_info_control.Obj.write).F_Options = ((C_Info_control)v_info_control.Obj.write).F_Options + "Numbers";
               }
               // If Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "P" ) >= 0 Then Info_control.Options add "Phones" //nl
               if ((AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("P"))) {
                  ((C_Info_control)v_info_control.Obj.write).F_Options = ((C_Info_control)v_info_control.Obj.write).F_Options + "Phones";
               }
               break;

            case "New_paint_table": 
               // ElseIf left_side = "New_paint_table" Then //nl

               // Info_control.Class = "{Paint_table}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Paint_table}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Vertical_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "V" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Vertical_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("V");

               // Info_control.Horizontal_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "H" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Horizontal_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("H");

               // Info_control.Focusable = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "F" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Focusable = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("F");

               // Info_control.Options = "" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Options = "";
               break;

            case "New_paint_tree": 
               // ElseIf left_side = "New_paint_tree" Then //nl

               // Info_control.Class = "{Paint_tree}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Paint_tree}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Vertical_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "V" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Vertical_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("V");

               // Info_control.Horizontal_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "H" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Horizontal_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("H");

               // Info_control.Focusable = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "F" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Focusable = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("F");

               // Info_control.Options = "" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Options = "";
               break;

            case "New_paint_tabs": 
               // ElseIf left_side = "New_paint_tabs" Then //nl

               // Info_control.Class = "{Paint_tabs}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Paint_tabs}";

               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1));
               break;

            // Border style 2 is written as a raw number. The bounds are fixed at 18 by 18 whatever
            // the line contains.
            case "New_paint_turtle_button": 
               // ElseIf left_side = "New_paint_turtle_button" Then //nl

               // Info_control.Class = "{Paint_turtle}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Paint_turtle}";
               // Info_control.Border = PAINT_2D_WINDOW.Child_window.PRESSABLE_BUTTON //nl
               ((C_Info_control)v_info_control.Obj.write).F_Border_style = 2; //stelene at64_cinfo_control__pressable_button
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Text = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Text = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1);

               // rect = new_rect( 18, 18 ) //nl
               AL4.AL4_object.Object_assign_hard(ref v_rect, C_Geometry.St_rect.New().Obj);
               ((C_Geometry.St_rect)v_rect.Obj.write).f_Width = 18d;
               ((C_Geometry.St_rect)v_rect.Obj.write).f_Height = 18d;
               ((C_Info_control)v_info_control.Obj).Do.M_Set_bounds(v_rect);

               // Info_control.Like_button = true //nl
               ((C_Info_control)v_info_control.Obj.write).F_Like_button = true;
               break;

            case "New_paintbox": 
               // ElseIf left_side = "New_paintbox" Then //nl

               // Info_control.Class = "{Paintbox}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Paintbox}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Vertical_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "V" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Vertical_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("V");

               // Info_control.Horizontal_scroll = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).index_of( "H" ) >= 0 //nl
               ((C_Info_control)v_info_control.Obj.write).F_Horizontal_scroll = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1).Contains("H");
               break;

            case "New_progress": 
               // ElseIf left_side = "New_progress" Then //nl

               // Info_control.Class = "{Progress}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Progress}";

               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, right_side.length() - 1 - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_o2.Length - 1 - 1));
               break;

            // The interval text is converted with AL4_system.Int. Any behaviour for non-numeric
            // text comes from that function. A timer always starts active.
            case "New_timer": 
               // ElseIf left_side = "New_timer" Then //nl

               // Info_control.Class = "{Timer}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Timer}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Interval = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ).to_int() //nl
               ((C_Info_control)v_info_control.Obj.write).F_Interval = AL4.AL4_system.Int(AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1));

               // Info_control.Active = true //nl
               ((C_Info_control)v_info_control.Obj.write).F_Active = true;
               break;

            case "New_tray": 
               // ElseIf left_side = "New_tray" Then //nl

               // Info_control.Class = "{Tray}" //nl
               ((C_Info_control)v_info_control.Obj.write).F_Class = "{Tray}";
               
               // Info_control.Alias = M_get_alias( Substring/skip/( right_side, 0, a - 1 ) ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(AL4.AL4_system.Substring(v_o2, 0, v_a - 1));

               // Info_control.Text = Substring/skip/( right_side, a + 1, right_side.length() - 1 - 1 ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Text = AL4.AL4_system.Substring(v_o2, v_a + 1, v_o2.Length - 1 - 1);

               // Info_control.Active = true //nl
               ((C_Info_control)v_info_control.Obj.write).F_Active = true;
               break;

            // Unknown "New_" kinds are rejected after the record is already in F_All_items.
            default: 
               // Else //nl
               // Return false //nl
               return v__;

         }
         // THIS.All_controls.Last().get_window().Child_.add( Info_control ) //del nl
         ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Child_.Add(v_info_control);
         // THIS.last_control_recognized = Info_control.Alias //nl
         ((C_Designer)THIS.hard_link.Obj.write).F_last_control_recognized = ((C_Info_control)v_info_control.Obj).F_Alias;
         // Return true //nl
         v__ = true;
         return v__;
      } 
      
      // If "{" <> Single_symbol( X_Line, 0 ) Then return false //del nl
      if (!("{".Equals(AL4.AL4_system.Single_symbol(X_Line, 0)))) { //at64_unmapped_assignment
         // Second shape: the line must begin with "{".
         return v__;
      } 
      // a = Find_str( X_Line, "}" ) //nl
      v_a = AL4.AL4_system.Find_str(X_Line, "}"); //at64_unmapped_assignment

      // If 0 > a Or Single_symbol( X_Line, a + 1 ) <> "(" Then Return false //nl
      if (!(0 <= v_a) || !("(".Equals(AL4.AL4_system.Single_symbol(X_Line, v_a + 1)))) {
         // The class name must be followed at once by "(". "{Edit} (" is rejected.
         return v__;
      } 
      // left_side = Substring/skip/( X_Line, 0, a ) //nl
      v_o1 = AL4.AL4_system.Substring(X_Line, 0, v_a); //at64_unmapped_assignment

      // right_side = Substring/skip/( X_Line, a + 2, X_Line.length() - 1 ) //nl
      v_o2 = AL4.AL4_system.Substring(X_Line, v_a + 2, X_Line.Length - 1); //at64_unmapped_assignment

      // If "{Splitter}" = left_side Then //nl
      if (("{Splitter}").Equals(v_o1)) { //mhlc_filter_user_code_sel_string

         // Info_control = new_info_control( n_kind=KIND_CONTROL, X_Name_c ) //del nl
         AL4.AL4_object.Object_assign_hard(ref v_info_control, C_Info_control.New().Obj);
         ((C_Info_control)v_info_control.Obj.write).F_Kind = 2; //stelene at64_cinfo_control__kind_control
         ((C_Info_control)v_info_control.Obj.write).F_Name = X_Name_c; //nl
         // Info_control.Class = left_side //nl
         ((C_Info_control)v_info_control.Obj.write).F_Class = v_o1;

         // Else //nl
      } else {
         // Here the none object is not assigned first. Object_assign_hard replaces the existing
         // reference directly.
         AL4.AL4_object.Object_assign_hard(ref v_info_control, C_Info_control.New().Obj);
         ((C_Info_control)v_info_control.Obj.write).F_Kind = 2; //stelene at64_cinfo_control__kind_control
         ((C_Info_control)v_info_control.Obj.write).F_Name = X_Name_c; //nl
         // Info_control.Class = left_side //nl
         ((C_Info_control)v_info_control.Obj.write).F_Class = v_o1; //nl
         ((C_Designer)THIS.hard_link.Obj).F_All_items.Add(v_info_control);

      }
      
      // Same suffix stripping, in the same order, as in the "New_" shape.
      v_s = ">>grayable[]";
      // If Ending( right_side, s ) //nl
      if (C_String_functions.M_Ending(v_o2, v_s)) { //mhca_ending
         ((C_Info_control)v_info_control.Obj.write).F_Grayable = true;
         // right_side = Remove_ending( TrimR( Remove_ending( right_side, s ) ), "," ) //nl
         v_o2 = C_String_functions.M_Remove_ending(C_String_functions.M_TrimR(C_String_functions.M_Remove_ending(v_o2, v_s)), ","); //mhca_remove_ending

      } //nl
      v_s = ">>can_hide[]";
      // If Ending( right_side, s ) //nl
      if (C_String_functions.M_Ending(v_o2, v_s)) { //mhca_ending
         ((C_Info_control)v_info_control.Obj.write).F_Can_hide = true;
         // right_side = Remove_ending( TrimR( Remove_ending( right_side, s ) ), "," ) //nl
         v_o2 = C_String_functions.M_Remove_ending(C_String_functions.M_TrimR(C_String_functions.M_Remove_ending(v_o2, v_s)), ","); //mhca_remove_ending

      } //nl
      // right_side = Remove_ending( right_side, ")" ) //nl
      v_o2 = C_String_functions.M_Remove_ending(v_o2, ")"); //at64_unmapped_assignment

      // svect.Clear() //nl
      v_svect.Delete_range(0, int.MaxValue); //at64_unmapped_assignment

      // M_Split( svect, right_side, "," ) //nl
      C_String_functions.M_Split(v_svect, v_o2, ","); //at64_unmapped_assignment
      // If M_is_known_class( left_side ) = false Then //nl
      if (!(C_Designer.M_is_known_class(v_o1))) { //at64_unmapped_assignment
         // cc = Find_str( right_side, ",Alias=" ) //nl
         v_cc = AL4.AL4_system.Find_str(v_o2, ",Alias="); //at64_unmapped_assignment

         // if cc > 0 //nl
         if (v_cc > 0) {
            // ali = M_Unquoted( Substring/skip/( right_side, cc + ",Alias=".length(), right_side.length() - 1 ) ) //nl
            v_ali = C_Designer.M_Unquoted(AL4.AL4_system.Substring(v_o2, v_cc + ",Alias=".Length, v_o2.Length - 1));

            // Info_control.Alias = ali //nl
            ((C_Info_control)v_info_control.Obj.write).F_Alias = v_ali;

            // right_side = Substring/skip/( right_side, 0, cc - 1 )
            v_o2 = AL4.AL4_system.Substring(v_o2, 0, v_cc - 1);
         } 
         // Info_control.Constructor = right_side //nl
         ((C_Info_control)v_info_control.Obj.write).F_Constructor = v_o2;
         // If "{Separator}" <> left_side Then //nl
         if (!(("{Separator}").Equals(v_o1))) { //mhlc_filter_user_code_sel_string
            // THIS.All_controls.Last().get_window().Child_.add( Info_control ) //nl
            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Child_.Add(v_info_control);
            // Else //nl
         } else {
            // THIS.All_controls.Last().get_window().is_splitter = true //nl
            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Is_splitter = true;
         }
         // Return true //nl
         v__ = true;
         return v__;
      } 
      // len_svect = svect.Count - 1 //nl
      v_len_svect = v_svect.Count - 1; //at64_unmapped_assignment

      for (int i = 0; i <= v_len_svect; ++i) {
         // The shared counter runs down on every pass. Once it drops below zero,
         // check_long_operation is called so that long parses are watched.
         if ((--AL4.AL4_system.global_activity_counter) < 0) {AL4.AL4_system.check_long_operation();}
         // s = Trim( svect[i] ) //nl
         v_p1 = (v_svect.get_str(i)); //at64_unmapped_assignment

         // Only the whole item is trimmed. The value keeps any inner spaces and quotes exactly as
         // written.
         v_o1 = C_String_functions.M_Trim(v_p1);
         // a = Find_str( s, "=" ) //nl
         v_a = AL4.AL4_system.Find_str(v_o1, "="); //at64_unmapped_assignment

         // right_side = Substring/skip/( s, a + 1, s.length() - 1 ) //nl
         v_o2 = AL4.AL4_system.Substring(v_o1, v_a + 1, v_o1.Length - 1); //at64_unmapped_assignment
         // unq = Substring/skip/( s, 0, a - 1 ) //nl
         
         v_unq = AL4.AL4_system.Substring(v_o1, 0, v_a - 1);
         // Keys are case-sensitive. Any key not listed here rejects the whole line.
         switch (v_unq) {
            case "Form_": 
               // If "Form_" = unq Then //nl
               // If "THIS" <> right_side Then Return false //nl
               if (!(("THIS").Equals(v_o2))) { //mhlc_filter_user_code_sel_string
                  return v__;
               } 
               break;

            case "Alias": 
               // ElseIf "Alias" = unq Then Info_control.Alias = M_get_alias( right_side ) //nl
               ((C_Info_control)v_info_control.Obj.write).F_Alias = C_Designer.M_get_alias(v_o2);
               break;

            // The title is stored before the class check. On a non-dialog class the field is set
            // and the line is still rejected.
            case "Title": 
               // ElseIf "Title" = unq Then //nl
               // Info_control.Title = right_side //nl
               ((C_Info_control)v_info_control.Obj.write).F_Title = v_o2;
               // If "{Dialog_dir}" <> Info_control.Class And "{Dialog_file}" <> Info_control.Class Then Return false //nl
               string[] v_dialog_classes = new string[2];
               v_dialog_classes[0] = "{Dialog_dir}"; //stelene  string 
               v_dialog_classes[1] = "{Dialog_file}"; //stelene  string 
               // Title is allowed only on the two dialog classes.
               if (!AL4.AL4_system.ArrayContains(v_dialog_classes , ((C_Info_control)v_info_control.Obj).F_Class)) {
                  return v__;
               } 
               break;

            // Allowed only on file dialogs, and the value must be exactly TRUE or FALSE. FALSE
            // leaves the flag at its current value rather than clearing it.
            case "Save_dialog": 
               // ElseIf "Save_dialog" = unq Then //nl
               // If "{Dialog_file}" <> Info_control.Class Then Return false //nl
               if (!(("{Dialog_file}").Equals(((C_Info_control)v_info_control.Obj).F_Class))) { //mhlc_filter_user_code_sel_string
                  return v__;
               } 
               
               // If "TRUE" <> right_side And "FALSE" <> right_side Then Return false //nl
               string[] v_bool_words = new string[2];
               v_bool_words[0] = "TRUE"; //stelene  string 
               v_bool_words[1] = "FALSE"; //stelene  string 
               if (!AL4.AL4_system.ArrayContains(v_bool_words , v_o2)) {
                  return v__;
               } 
                
               // If "TRUE" = right_side Then Info_control.Save_dialog = true //nl
               if (("TRUE").Equals(v_o2)) { //mhlc_filter_user_code_sel_string
                  ((C_Info_control)v_info_control.Obj.write).F_Save_dialog = true;
               }
               break;

            case "Default_ext": 
               // ElseIf "Default_ext" = unq Then //nl
               // Info_control.Default_ext = right_side //nl
               ((C_Info_control)v_info_control.Obj.write).F_Default_ext = v_o2;
               // If "{Dialog_file}" <> Info_control.Class Then Return false //nl
               if (!(("{Dialog_file}").Equals(((C_Info_control)v_info_control.Obj).F_Class))) { //mhlc_filter_user_code_sel_string
                  return v__;
               } 
               break;

            // Filter text is stored unchanged. Its format is not checked here.
            case "Filter": 
               // ElseIf "Filter" = unq Then //nl
               // Info_control.Filter = right_side //nl
               ((C_Info_control)v_info_control.Obj.write).F_Filter = v_o2;
               // If "{Dialog_file}" <> Info_control.Class Then Return false //nl
               if (!(("{Dialog_file}").Equals(((C_Info_control)v_info_control.Obj).F_Class))) { //mhlc_filter_user_code_sel_string
                  return v__;
               } 
               break;

            default: 
               // Return false //nl
               return v__;

         }
      }
      // THIS.All_controls.Last().get_window().Child_.add( Info_control ) //nl
      ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj.write).F_Child_.Add(v_info_control);
      // Return true //nl
      v__ = true;
      return v__;

      } catch (System.OutOfMemoryException ex) {
         // Only out-of-memory errors are caught. Other exceptions pass through after finally runs.
         AL4.AL4_system.Any_exception(ex);
         // When the call is nested, the error is thrown on so that the outer level sees it. At the
         // top level the line is reported as not recognised.
         if (AL4.AL4_system.Recursion_counter > 1) { throw; }
         return false;
      } finally {v_info_control.Ref_dec_hard();v_rect.Ref_dec_hard();v_svect.Clear(); //stelene at64_dynastr
      }
   }

}
}
