/*
 * Builds and fills a dialog that compares a source file as the IDE holds it in memory with the
 * same file as it now is on disk. CONSTRUCT lays out five columns (loaded info, an arrow paintbox
 * with a reload button, on-disk info, the file name, and YES/NO buttons) and keeps every control
 * in a hard link of the dialog. M_Prepare then reads the weakly linked F_Source_, fetches the
 * file's details and text from disk, fills the date, size and name fields, and lists both texts
 * side by side from the first differing line on. M_click passes YES or NO to M_ready, M_resize
 * splits the width between the two info columns, and DESTRUCT drops every link before the base
 * class runs. F_Source_ must point at a source before M_Prepare is called, because every step of
 * M_Prepare reads it.
 */
using AL4;

namespace AL4_project {
    //
    // class C_File_changed_dialog:
    //
    //    Inherited from
    //       class C_Dialog
    //    Aggregination for hard links
    //       class C_Button F_Yes
    //          = M_New_button(THIS.hard_link, "YES", Localize_str[8 + First_localize_item])
    //       class C_Button F_No
    //          = M_New_button(THIS.hard_link, "NO", Localize_str[9 + First_localize_item])
    //       class C_Edit F_Modified1
    //                                = M_New_read_only_edit(THIS.hard_link, "MODIFIED1")
    //       class C_Edit F_Modified2
    //                                = M_New_read_only_edit(THIS.hard_link, "MODIFIED2")
    //       class C_Edit F_File_name
    //                                = M_New_read_only_edit(THIS.hard_link, "FILE_NAME")
    //       class C_Edit F_File_size1
    //                                = M_New_read_only_edit(THIS.hard_link, "FILE_SIZE1")
    //       class C_Edit F_File_size2
    //                                = M_New_read_only_edit(THIS.hard_link, "FILE_SIZE2")
    //       class C_Paintbox F_Paintbox_1
    //          = M_New_paintbox(THIS.hard_link, "PAINTBOX_1", "")
    //       class C_Paint_turtle F_Reload
    //          = M_New_paint_turtle_button(THIS.hard_link, "YES", "20R30DL30BR10RR30LL40LL30RR10BR30")
    //       class C_Label F_Line1 = New()
    //       class C_Label F_Line2 = New()
    //       class C_Memo F_Memo_1 = M_New_memo(THIS.hard_link, "MEMO_1", 3)
    //       class C_Memo F_Memo_2 = M_New_memo(THIS.hard_link, "MEMO_2", 3)
    //       class C_Label F_Label_01 = New()
    //       class C_Label F_Label_02 = New()
    //       class C_Label F_Label_03 = New()
    //       class C_Label F_Label_04 = New()
    //       class C_Label F_Label_05 = New()
    //       class C_Label F_Label_06 = New()
    //       St_file_detail F_Fd = New()
    //    Weak links
    //       class C_Ide_source F_Source_
    //

    //
    // Methods of class C_File_changed_dialog:
    //
    public class Methods_C_File_changed_dialog : Methods_C_Dialog {

        //
        // Internal method for accessing internal object.
        //
        new public C_File_changed_dialog THIS {   // Internal method for accessing THIS from base alien methods.
            // Casts the untyped This_obj held by the base methods class to this dialog type; the
            // cast fails if the methods object was bound to some other kind of object.
            get { return (C_File_changed_dialog)This_obj; }
        }

        //
        // Constructors:
        //
        public Methods_C_File_changed_dialog(C_File_changed_dialog obj_this)
        {
            // Binds these methods to the given dialog object, so THIS and every THIS.hard_link
            // access below refer to it.
            This_obj = obj_this;
        }
        /// <summary>
        /// Leaves This_obj unset; THIS cannot be used until This_obj is assigned by other means.
        /// </summary>
        public Methods_C_File_changed_dialog()
        {
        }

        //
        // Methods:
        //
        public virtual void M_Prepare()
        {
            // Holds a date-time record built from the on-disk modification time; it is released in
            // the finally block whichever way the method exits.
            Ref_obj a1_datetime15 = C_Date_time.St_date_time.New();
            // Receives the file's current lines from disk; it is cleared in the finally block.
            DynAStr a2_list16 = new DynAStr();
            // Becomes true at the first line index where the disk text and the in-memory text
            // differ, and stays true for the rest of the loop.
            bool a3_found17 = false;
            string a4_item18 = "";
            string a5_buff19 = "";
            try {
                // Replaces F_Fd with fresh details of the file at the source's path, taken from
                // disk now; the size and modification time shown for the disk side all come from
                // this record.
                AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Fd, (C_File_path.M_File_detail((((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).Do.M_Path())).Obj));
                ((C_Edit)(((C_File_changed_dialog)THIS.hard_link.Obj).F_File_name.Obj)).Do.M_Set_text((((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).Do.M_Path()));
                ((C_Edit)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Modified1.Obj)).Do.M_Set_text(C_Date_time.M_S((((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).F_Date_time)));
                // Stores a new date-time record in the local and then copies the on-disk
                // modification time into it, so that C_Date_time.M_S can format it the same way as
                // the in-memory date shown in MODIFIED1.
                AL4_object.Object_assign_hard(ref a1_datetime15, (C_Date_time.St_date_time.New().Obj));
                ((C_Date_time.St_date_time)(a1_datetime15.Obj.write)).f_DT = ((C_File_path.St_file_detail)((C_File_changed_dialog)THIS.hard_link.Obj).F_Fd.Obj).f_Modified;
                ((C_Edit)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Modified2.Obj)).Do.M_Set_text(C_Date_time.M_S(a1_datetime15));
                ((C_Edit)(((C_File_changed_dialog)THIS.hard_link.Obj).F_File_size1.Obj)).Do.M_Set_text(C_File_changed_dialog.M_space_by_3_digits(AL4_system.RealAsInt(((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).F_File_size)));
                ((C_Edit)(((C_File_changed_dialog)THIS.hard_link.Obj).F_File_size2.Obj)).Do.M_Set_text(C_File_changed_dialog.M_space_by_3_digits(AL4_system.RealAsInt(((C_File_path.St_file_detail)((C_File_changed_dialog)THIS.hard_link.Obj).F_Fd.Obj).f_Size)));
                // The caption carries only the file-name part of the path, while the FILE_NAME
                // edit above shows the full path.
                THIS.Do.M_Set_caption(("IDE AL4 - file changed on disk: " + C_File_path.M_Extract_file_name(((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).Do.M_Path())));
                // Empties the list so that it holds only the lines loaded on the next line.
                a2_list16.Delete_range(0, int.MaxValue);
                // Reloads the file using the encoding recorded when the source was first loaded,
                // so both texts are decoded the same way and can be compared line by line.
                C_Load_source.M_Fast_load_text(a2_list16, (((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).Do.M_Path()), (((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).F_Encoding_when_loaded));
                // Resets the flag so that only differences found in this pass decide what goes
                // into the memos.
                a3_found17 = false;
                // The loop runs over the number of lines read from disk, and each index is also
                // used to read the in-memory F_Text.
                int it2 = a2_list16.Count;
                for (int i2 = 0; i2 < it2; ++i2) {
                    // Disk line for this index, compared below with the in-memory line at the same
                    // index.
                    a4_item18 = a2_list16.get_str(i2);
                    // Counts down a shared activity counter once per line; when it goes below
                    // zero, check_long_operation is called, so a long file is checked regularly
                    // during the loop.
                    if ((--AL4_system.global_activity_counter) < 0) {
                        AL4_system.check_long_operation();
                    }
                    if ((a3_found17 || !((string)((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).F_Text.get_str(i2)).Equals ((a4_item18)))) {
                        // The label texts are rewritten only once, at the first differing line.
                        if (!a3_found17) {
                            // Keeps the current text of LINE1 up to the position Find_str returns
                            // for "..." plus 2, then adds a space, the zero-based index and a
                            // colon. A first difference at index 5 therefore ends the text with "
                            // 5:".
                            a5_buff19 = ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line1.Obj)).Do.M_Text();
                            ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line1.Obj)).Do.M_Set_text(((string)(AL4_system.Substring(a5_buff19, 0, ((int)(AL4_system.Find_str(a5_buff19, "...")) + 2)))) + " " + AL4_system.Str(i2) + ":");
                            // The same change is made to LINE2 so that both columns name the same
                            // line index.
                            a5_buff19 = ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line2.Obj)).Do.M_Text();
                            ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line2.Obj)).Do.M_Set_text(((string)(AL4_system.Substring(a5_buff19, 0, ((int)(AL4_system.Find_str(a5_buff19, "...")) + 2)))) + " " + AL4_system.Str(i2) + ":");
                        }
                        // Set after the labels are updated, so the block above runs only for the
                        // first difference.
                        a3_found17 = true;
                        ((C_Memo)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Memo_1.Obj)).Do.M_Add_line(((C_Ide_source)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Source_.Obj)).F_Text.get_str(i2));
                        ((C_Memo)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Memo_2.Obj)).Do.M_Add_line(a4_item18);
                        // Once MEMO_1 holds more than 100 lines, both memos get a "..." marker and
                        // the method returns. The return still runs the finally block, so the
                        // date-time record and the list are released.
                        if (((int)(((C_Memo)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Memo_1.Obj)).Do.M_Count())) > 100) {
                            ((C_Memo)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Memo_1.Obj)).Do.M_Add_line("...");
                            ((C_Memo)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Memo_2.Obj)).Do.M_Add_line("...");
                            return;
                        }
                    }
                }
            }
            finally {
                // Releases the hard reference held by the local date-time record on every exit,
                // including the early return and any exception.
                a1_datetime15.Ref_dec_hard();
                // Empties the local line list on every exit path.
                a2_list16.Clear();
            }
        }
        /// <summary>
        /// Empty hook that CONSTRUCT calls before any column is built; an override can prepare
        /// state there.
        /// </summary>
        public virtual void M_before_CONSTRUCT()
        {
        }

        /// <summary>
        /// Builds the whole layout. Each M_new_column call is followed by the controls created for
        /// that column, up to the next M_new_column call, so the order of the steps below decides
        /// what ends up in which column.
        /// </summary>
        public override void CONSTRUCT()
        {
            // The base dialog is constructed first, before the recursion guard and before any
            // column of this dialog is added.
            base.CONSTRUCT();
            // Throws before the counter is incremented and outside the try, so the finally block
            // does not decrement a counter this call never raised.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            // Shared nesting depth for CONSTRUCT, M_click and M_resize; the finally block always
            // undoes this increment.
            ++AL4_system.Recursion_counter;
            // All five size records exist from the start, so the finally block can release each of
            // them even if an exception is thrown before they are reassigned.
            Ref_obj thisColSizes = C_Form.St_sizes_col.New()
              , label_sizes22 = C_Form.St_sizes_col.New()
              , arrow_sizes27 = C_Form.St_sizes_col.New()
              , right_sizes30 = C_Form.St_sizes_col.New()
              , left_sizes31 = C_Form.St_sizes_col.New();
            // The outer try only provides the finally block that undoes the counter and the size
            // records; the inner try handles the recursion exception.
            try {
                // Catches only TooDeepRecursionException; any other exception goes through the
                // finally block and on to the caller.
                try {
                    // Calls the hook through THIS.Do, so an override of M_before_CONSTRUCT runs
                    // here.
                    THIS.Do.M_before_CONSTRUCT();
                    // Layout for the in-memory column, column 1: width 240 and f_Label 1.0.
                    // M_resize later sets its width from the client width.
                    AL4_object.Object_assign_hard(ref label_sizes22, (C_Form.St_sizes_col.New().Obj));
                    ((C_Form.St_sizes_col)(label_sizes22.Obj.write)).f_Width = 240.0;
                    ((C_Form.St_sizes_col)(label_sizes22.Obj.write)).f_Label = 1.0;
                    // The next controls, down to MEMO_1, are created after this call and before
                    // the next column: the in-memory date, size, line label and memo.
                    THIS.Do.M_new_column("INFO_LOADED", 1, label_sizes22);
                    // Each label is created with New(), linked weakly back to this form, given an
                    // alias and only then constructed, so its own CONSTRUCT runs with the form and
                    // alias already set. The dialog holds the only hard link to it.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Label_02, (C_Label.New().Obj));
                    // The back link is weak, so the label does not keep the dialog alive.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_02.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_02.Obj.write).F_Alias = "LABEL_02";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_02.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_02.Obj)).Do.M_Set_text(AL4_system.Localize_str[C_File_changed_dialog.First_localize_item]);
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_02.Obj)).Do.M_Set_font_style("B");
                    // Same pattern with localized item 1; unlike LABEL_02 it keeps the default
                    // font style.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Label_01, (C_Label.New().Obj));
                    // Weak back link to the dialog, as for every label built here.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_01.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_01.Obj.write).F_Alias = "LABEL_01";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_01.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_01.Obj)).Do.M_Set_text(AL4_system.Localize_str[1 + C_File_changed_dialog.First_localize_item]);
                    // Controls made by the M_New_* factories receive the dialog's hard link and
                    // are stored with Object_assign_hard_noincref, while labels made with New()
                    // use Object_assign_hard.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Modified1, (C_Edit.M_New_read_only_edit((THIS.hard_link),"MODIFIED1").Obj));
                    // Labels 03 to 06 and LINE1/LINE2 follow the same four steps as LABEL_02:
                    // create, weak form link, alias, CONSTRUCT, then localized text.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Label_03, (C_Label.New().Obj));
                    // Weak back link for LABEL_03.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_03.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_03.Obj.write).F_Alias = "LABEL_03";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_03.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_03.Obj)).Do.M_Set_text(AL4_system.Localize_str[2 + C_File_changed_dialog.First_localize_item]);
                    // Read-only edit that M_Prepare fills with the size recorded for the loaded
                    // source.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_File_size1, (C_Edit.M_New_read_only_edit((THIS.hard_link),"FILE_SIZE1").Obj));
                    // LINE1 starts with localized item 3; M_Prepare later cuts this text at the
                    // "..." it contains and adds the first differing line number.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Line1, (C_Label.New().Obj));
                    // Weak back link for LINE1.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Line1.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Line1.Obj.write).F_Alias = "LINE1";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line1.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line1.Obj)).Do.M_Set_text(AL4_system.Localize_str[3 + C_File_changed_dialog.First_localize_item]);
                    // Memo for the in-memory lines, created with 3 as its last argument and
                    // anchored to the bottom edge.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Memo_1, (C_Memo.M_New_memo((THIS.hard_link),"MEMO_1",3).Obj));
                    ((C_Memo)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Memo_1.Obj)).Do.M_Set_anchor_bottom(true);
                    // The arrow column, column 0, uses the default sizes instead of a fixed width.
                    AL4_object.Object_assign_hard(ref thisColSizes, (C_Form.M_DEFAULT_SIZES().Obj));
                    // Column index 0 is created after column 1 in code; the index passed here, not
                    // the call order, is its number.
                    THIS.Do.M_new_column("COL_ARROW", 0, thisColSizes);
                    // Paintbox 100 high created after COL_ARROW, before the reload button.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Paintbox_1, (C_Paintbox.M_New_paintbox((THIS.hard_link),"PAINTBOX_1","").Obj));
                    ((C_Paintbox)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Paintbox_1.Obj)).Do.M_Set_height(100.0);
                    // The reload button is given the alias "YES", the same as the YES button, so
                    // in M_click a click on it goes to M_ready("YES"). The string is passed as is
                    // to M_New_paint_turtle_button.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Reload, (C_Paint_turtle.M_New_paint_turtle_button((THIS.hard_link),"YES","20R30DL30BR10RR30LL40LL30RR10BR30").Obj));
                    ((C_Paint_turtle)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Reload.Obj)).Do.M_Set_width(18.0);
                    ((C_Paint_turtle)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Reload.Obj)).Do.M_Set_height(18.0);
                    // The on-disk column, column 2, gets the same 240 width and label setting as
                    // the in-memory column, so the two sides line up.
                    AL4_object.Object_assign_hard(ref arrow_sizes27, (C_Form.St_sizes_col.New().Obj));
                    ((C_Form.St_sizes_col)(arrow_sizes27.Obj.write)).f_Width = 240.0;
                    ((C_Form.St_sizes_col)(arrow_sizes27.Obj.write)).f_Label = 1.0;
                    // Controls for the disk side follow in the same order as for the in-memory
                    // side: bold heading, date label, MODIFIED2, size label, FILE_SIZE2, LINE2,
                    // MEMO_2.
                    THIS.Do.M_new_column("INFO_ON_DISK", 2, arrow_sizes27);
                    // Heading of the disk column, localized item 4, set bold like LABEL_02.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Label_04, (C_Label.New().Obj));
                    // Weak back link for LABEL_04.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_04.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_04.Obj.write).F_Alias = "LABEL_04";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_04.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_04.Obj)).Do.M_Set_text(AL4_system.Localize_str[4 + C_File_changed_dialog.First_localize_item]);
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_04.Obj)).Do.M_Set_font_style("B");
                    // Date caption of the disk side, localized item 5.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Label_05, (C_Label.New().Obj));
                    // Weak back link for LABEL_05.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_05.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_05.Obj.write).F_Alias = "LABEL_05";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_05.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_05.Obj)).Do.M_Set_text(AL4_system.Localize_str[5 + C_File_changed_dialog.First_localize_item]);
                    // Shows the on-disk modification time that M_Prepare takes from F_Fd.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Modified2, (C_Edit.M_New_read_only_edit((THIS.hard_link),"MODIFIED2").Obj));
                    // Size caption of the disk side, localized item 6.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Label_06, (C_Label.New().Obj));
                    // Weak back link for LABEL_06.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_06.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_06.Obj.write).F_Alias = "LABEL_06";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_06.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Label_06.Obj)).Do.M_Set_text(AL4_system.Localize_str[6 + C_File_changed_dialog.First_localize_item]);
                    // Shows the on-disk size that M_Prepare takes from F_Fd.f_Size.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_File_size2, (C_Edit.M_New_read_only_edit((THIS.hard_link),"FILE_SIZE2").Obj));
                    // LINE2 starts with localized item 7 and, like LINE1, gets the first differing
                    // line number added by M_Prepare.
                    AL4_object.Object_assign_hard(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Line2, (C_Label.New().Obj));
                    // Weak back link for LINE2.
                    AL4_object.Object_assign_weak(ref ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Line2.Obj.write).F_Form_, THIS.hard_link.Obj);
                    ((C_Label)((C_File_changed_dialog)THIS.hard_link.Obj).F_Line2.Obj.write).F_Alias = "LINE2";
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line2.Obj)).Do.CONSTRUCT();
                    ((C_Label)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Line2.Obj)).Do.M_Set_text(AL4_system.Localize_str[7 + C_File_changed_dialog.First_localize_item]);
                    // Memo for the disk lines, built like MEMO_1, so the two memos get lines added
                    // in pairs.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Memo_2, (C_Memo.M_New_memo((THIS.hard_link),"MEMO_2",3).Obj));
                    ((C_Memo)(((C_File_changed_dialog)THIS.hard_link.Obj).F_Memo_2.Obj)).Do.M_Set_anchor_bottom(true);
                    // Column 3 with default sizes holds only the full-path edit.
                    AL4_object.Object_assign_hard(ref right_sizes30, (C_Form.M_DEFAULT_SIZES().Obj));
                    // The FILE_NAME edit created next follows this column in order.
                    THIS.Do.M_new_column("COL_UP", 3, right_sizes30);
                    // Read-only edit 500 wide that M_Prepare fills with the full source path.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_File_name, (C_Edit.M_New_read_only_edit((THIS.hard_link),"FILE_NAME").Obj));
                    ((C_Edit)(((C_File_changed_dialog)THIS.hard_link.Obj).F_File_name.Obj)).Do.M_Set_width(500.0);
                    // Column 4 with default sizes holds the two answer buttons.
                    AL4_object.Object_assign_hard(ref left_sizes31, (C_Form.M_DEFAULT_SIZES().Obj));
                    // YES and NO are created right after this column.
                    THIS.Do.M_new_column("COL_1", 4, left_sizes31);
                    // Button texts come from localized items 8 and 9. Together with items 0 to 7
                    // above, the dialog uses ten entries starting at First_localize_item.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_Yes, (C_Button.M_New_button((THIS.hard_link),"YES",AL4_system.Localize_str[8 + C_File_changed_dialog.First_localize_item]).Obj));
                    // The alias "NO" is one of the two aliases M_click passes to M_ready.
                    AL4_object.Object_assign_hard_noincref(ref ((C_File_changed_dialog)THIS.hard_link.Obj.write).F_No, (C_Button.M_New_button((THIS.hard_link),"NO",AL4_system.Localize_str[9 + C_File_changed_dialog.First_localize_item]).Obj));
                    // Sets the initial size to 540 by 400; M_after_CONSTRUCT sets the same size
                    // again, so an override of that hook that does not call it still gets this
                    // size.
                    THIS.Do.M_Set_size(540.0, 400.0, 0);
                    // Called last, after all columns and controls exist, so an override can adjust
                    // the finished layout.
                    THIS.Do.M_after_CONSTRUCT();
                }
                catch (TooDeepRecursionException ex) {
                    // The exception is reported here; it is passed on only while an outer guarded
                    // call is still on the stack, so the outermost call does not throw it.
                    AL4_system.Any_exception(ex);
                    // With a counter of 1 this is the outermost guarded call, and the exception
                    // stops here after being reported.
                    if (AL4_system.Recursion_counter > 1) throw;
                }
            }
            finally {
                // Undoes the increment above on every exit, so the shared depth stays balanced.
                --AL4_system.Recursion_counter;
                // Releases the local references to each size record; the layout settings have
                // already been passed to M_new_column.
                thisColSizes.Ref_dec_hard();
                label_sizes22.Ref_dec_hard();
                arrow_sizes27.Ref_dec_hard();
                right_sizes30.Ref_dec_hard();
                left_sizes31.Ref_dec_hard();
            }
        }
        /// <summary>
        /// Default hook sets the 540 by 400 size; an override replaces this call.
        /// </summary>
        public virtual void M_after_CONSTRUCT()
        {
            // Same size as in CONSTRUCT, with 0 as the third argument.
            THIS.Do.M_Set_size(540.0, 400.0, 0);
        }

        //
        //                          CLICK
        //
        public override void M_click()
        {
            // Same recursion guard as in CONSTRUCT: the check comes before the increment so that a
            // throw here does not unbalance the counter.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            // Raised for the duration of the click handling and lowered in the finally block.
            ++AL4_system.Recursion_counter;
            // Only TooDeepRecursionException is caught inside; other exceptions still pass through
            // the finally block.
            try {
                try {
                    // Clicks from any other control are ignored. Both the YES button and the
                    // reload button carry the alias "YES".
                    if (AL4_system.ArrayContains(new string[2] {"YES","NO"}, THIS.Do.M_sender_alias())) {
                        // Passes the alias itself, "YES" or "NO", to M_ready as the dialog's
                        // result.
                        THIS.Do.M_ready((THIS.Do.M_sender_alias()));
                    }
                }
                catch (TooDeepRecursionException ex) {
                    // Reported, and passed on only when an outer guarded call is still running.
                    AL4_system.Any_exception(ex);
                    if (AL4_system.Recursion_counter > 1) throw;
                }
            }
            finally {
                // Balances the increment made before the try.
                --AL4_system.Recursion_counter;
            }
        }

        /// <summary>
        /// Splits the client width evenly between the two info columns; the arrow, path and button
        /// columns are left as they are.
        /// </summary>
        public override void M_resize()
        {
            // Same guard pattern as in CONSTRUCT and M_click.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
                throw new TooDeepRecursionException();
            }
            // Raised for the duration of the resize and lowered in the finally block.
            ++AL4_system.Recursion_counter;
            // Client width read once and used for both columns.
            double buff24 = 0;
            try {
                try {
                    // The width is read on each resize, so the columns follow the current window
                    // size.
                    buff24 = THIS.Do.M_Client_width();
                    // Subtracts 40 and halves the rest: a client width of 540 gives (540 - 40) / 2
                    // = 250 for each column. Nothing here clamps the result, so a client width
                    // below 40 produces a negative width.
                    THIS.Do.M_Set_column_width_by_alias("INFO_LOADED", AL4_system.Safe_div((buff24 - (20.0 + 20.0)), 2.0));
                    // The disk column gets the same width, so the two sides stay the same size.
                    THIS.Do.M_Set_column_width_by_alias("INFO_ON_DISK", AL4_system.Safe_div((buff24 - (20.0 + 20.0)), 2.0));
                }
                catch (TooDeepRecursionException ex) {
                    // Reported, and passed on only when nested inside another guarded call.
                    AL4_system.Any_exception(ex);
                    if (AL4_system.Recursion_counter > 1) throw;
                }
            }
            finally {
                // Balances the increment made before the try.
                --AL4_system.Recursion_counter;
            }
        }

        /// <summary>
        /// Releases every link the dialog holds, then runs the base destructor.
        /// </summary>
        public override void DESTRUCT()
        {
            // The empty finally adds no behaviour; any exception from the steps below still
            // propagates.
            try {
                // Drops the weak link to the source first, so no later step can reach it through
                // this dialog.
                AL4_object.Object_assign_weak(ref THIS.F_Source_, C_Ide_source.NoneObj_C_Ide_source);
                // Releases the file-detail record that M_Prepare filled; it is replaced by the
                // None object, not by null.
                AL4_object.Object_assign_hard(ref THIS.F_Fd, C_File_path.St_file_detail.NoneObj_St_file_detail);
                // From here on, every hard link listed in the class header is swapped for its
                // type's None object, which releases the dialog's hold on each control.
                AL4_object.Object_assign_hard(ref THIS.F_Yes, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_No, C_Button.NoneObj_C_Button);
                // Releases the full-path edit of column 3.
                AL4_object.Object_assign_hard(ref THIS.F_File_name, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_File_size1, C_Edit.NoneObj_C_Edit);
                // Paintbox of the arrow column.
                AL4_object.Object_assign_hard(ref THIS.F_Paintbox_1, C_Paintbox.NoneObj_C_Paintbox);
                AL4_object.Object_assign_hard(ref THIS.F_File_size2, C_Edit.NoneObj_C_Edit);
                // Labels that M_Prepare rewrites with the first differing line number.
                AL4_object.Object_assign_hard(ref THIS.F_Line1, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Line2, C_Label.NoneObj_C_Label);
                // Reload button, which shares the alias "YES" with F_Yes.
                AL4_object.Object_assign_hard(ref THIS.F_Reload, C_Paint_turtle.NoneObj_C_Paint_turtle);
                // Memos that M_Prepare fills line by line.
                AL4_object.Object_assign_hard(ref THIS.F_Memo_1, C_Memo.NoneObj_C_Memo);
                AL4_object.Object_assign_hard(ref THIS.F_Memo_2, C_Memo.NoneObj_C_Memo);
                // Static caption labels created in CONSTRUCT.
                AL4_object.Object_assign_hard(ref THIS.F_Label_01, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Label_02, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Label_03, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Label_04, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Label_05, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Label_06, C_Label.NoneObj_C_Label);
                // Date edits of both sides, released last among the controls.
                AL4_object.Object_assign_hard(ref THIS.F_Modified1, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Modified2, C_Edit.NoneObj_C_Edit);
                // Runs after all of this dialog's links are released, so the base class tears down
                // with no child still held here.
                base.DESTRUCT();
            }
            finally {
            }
        }
    }
}
