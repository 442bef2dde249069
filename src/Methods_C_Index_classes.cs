/*
 * Runs a dialog that picks a root directory and writes an outline of the class sources found under
 * it to a classes.index file in that directory. CONSTRUCT builds the controls, M_click routes the
 * browse, start and cancel buttons, and M_disabled grays the start button until the edit box names
 * an existing directory. Starting walks the tree through M_do_index_classes, which hands each
 * .al4, .cs, .pas or .java file to M_index_one_file. That method parses the file with the parser
 * held in F_parse and passes each member line to M_index_field, M_index_decl, M_index_fun or
 * M_skip_to_end_of_fun, which all read F_parse and append to the F_o output list. F_all_fun_names
 * and F_fun_found_1st remember function names already seen, so that repeated names get flagged
 * with " ::".
 */
using System;
using AL4;

namespace AL4_project {
    /// <summary>
    /// Members reach the dialog's state through THIS.hard_link.Obj cast to C_Index_classes, with
    /// writes going through the .write accessor and reads through the plain Obj.
    /// </summary>
    public class Methods_C_Index_classes : Methods_C_Dialog {
        /// <summary>
        /// Typed view of This_obj; the C# cast throws if This_obj holds an object of another type.
        /// </summary>
        public C_Index_classes THIS { get { return (C_Index_classes)This_obj; } }
        public Methods_C_Index_classes(C_Index_classes obj_this) : base() { This_obj = obj_this; }
        public Methods_C_Index_classes() : base() { }
        /// <summary>
        /// Hook called at the start of CONSTRUCT's guarded block, before any control exists.
        /// </summary>
        public virtual void M_before_CONSTRUCT() {}
        public override void  CONSTRUCT() {
            base.CONSTRUCT();
            // The depth check runs before the try, so a throw here skips the finally and leaves
            // Recursion_counter untouched; the finally decrement pairs only with the increment on
            // the next line.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
// Local size records, released in the finally by Ref_dec_hard whether construction succeeds or
// fails.
Ref_obj x_col_sizes = C_Form.St_sizes_col.New();
Ref_obj x_buttons_sizes = C_Form.St_sizes_col.New();
            // The catches below report out-of-memory and too-deep-recursion errors through
            // Any_exception. The counter is still raised inside a catch, so a value above 1 means
            // this call sits inside another guarded call and the error is rethrown to it, while
            // the outermost call swallows it and returns.
            try {
                THIS.Do.M_before_CONSTRUCT();
                // Label width 90 applies to the controls of the first column created next.
                AL4_object.Object_assign_hard(ref x_col_sizes, C_Form.St_sizes_col.New().Obj);
                       ((C_Form.St_sizes_col) x_col_sizes.Obj.write).f_Label = 90;
                THIS.Do.M_new_column("COL_WHERE", 0, x_col_sizes);
                 // Localized strings are taken at offsets from First_localize_item: 0 root-dir
                 // label, 1 browse, 2 subdirectories, 3 start, 4 cancel, 5 the nothing-found
                 // message shown by M_click.
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_root_dir, C_Label.M_New_label(THIS.hard_link, AL4_system.Localize_str[C_Index_classes.First_localize_item]).Obj);
                 // Read-only edit holding the chosen root; only BROWSE_DIR in M_click writes it,
                 // and M_disabled and START_INDEX read it.
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_Root_directory, C_Edit.M_New_read_only_edit(THIS.hard_link, "ROOT_DIR").Obj);
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_Label_1, C_Label.M_New_label(THIS.hard_link, " ").Obj);
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_Browse_dir, C_Button.M_New_button(THIS.hard_link, "BROWSE_DIR", AL4_system.Localize_str[1 + C_Index_classes.First_localize_item]).Obj);
                 // The subdirectory checkbox starts checked, so M_do_index_classes recurses unless
                 // the user clears it.
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_Subdir, C_Checkbox.M_New_checkbox(THIS.hard_link, "SUBDIR", AL4_system.Localize_str[2 + C_Index_classes.First_localize_item]).Obj);
                   ((C_Checkbox) ((C_Index_classes)THIS.hard_link.Obj).F_Subdir.Obj).Do.M_Set_check(true);
                AL4_object.Object_assign_hard(ref x_buttons_sizes, C_Form.M_DEFAULT_SIZES().Obj);
                THIS.Do.M_new_column("COL_BUTTONS", 4, x_buttons_sizes);
                THIS.Do.M_Set_column_controls_layout(2);
                 // The start button joins F_grayable and becomes the default button, and
                 // M_disabled decides when it is grayed.
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_Start_index, C_Button.M_New_button(THIS.hard_link, "START_INDEX", AL4_system.Localize_str[3 + C_Index_classes.First_localize_item]).Obj);
                 ((C_Index_classes)THIS.hard_link.Obj).F_grayable.Add(((C_Index_classes)THIS.hard_link.Obj).F_Start_index);
                   ((C_Button) ((C_Index_classes)THIS.hard_link.Obj).F_Start_index.Obj).Do.M_Make_default();
                 // Directory dialog opened by the BROWSE_DIR branch of M_click.
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_Dialog_dir, C_Dialog_dir.M_New_dialog_dir(THIS.hard_link, "DIALOG_DIR").Obj);
                 AL4_object.Object_assign_hard_noincref(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_Cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[4 + C_Index_classes.First_localize_item]).Obj);
                   ((C_Button) ((C_Index_classes)THIS.hard_link.Obj).F_Cancel.Obj).Do.M_Make_cancel();
                THIS.Do.M_Set_size(250, 200, 0);
                THIS.Do.M_Set_caption("Indexing classes");
                // Hook called after all controls, size and caption are set.
                THIS.Do.M_after_CONSTRUCT();
            }
            catch (OutOfMemoryException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
            catch (TooDeepRecursionException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
            finally {
                // Runs after success and also after a swallowed exception, so the counter and the
                // local size records are always released.
                AL4_system.Recursion_counter--;
                x_col_sizes.Ref_dec_hard(); x_buttons_sizes.Ref_dec_hard(); }
        }
        /// <summary>
        /// Hook at the end of CONSTRUCT, for code that needs the finished controls.
        /// </summary>
        public virtual void M_after_CONSTRUCT() {}
        public override void  M_click() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
// Starts as the shared None file link and is replaced only when the index is saved. The finally
// releases it on every path.
Ref_obj x_text = C_Text_file.NoneObj_C_Text_file.hard_link;
            THIS.hard_link.Count += 2;
            try {
                int x_case = -1;
String x_alias = THIS.Do.M_sender_alias();
// Appending "\0" gives a first character even when the alias is empty. '\0' matches no branch, so
// x_case stays -1 and the default case does nothing.
char x_first = string.Concat(x_alias, "\0")[0];
                // The first character narrows the choice before the exact string compare, and the
                // x_case < 0 test keeps the first match.
                if (x_first == 'B') {
if (x_alias == "BROWSE_DIR") {
if (x_case < 0) { x_case = 0; }}
}else if (x_first == 'S') {
if (x_alias == "START_INDEX") {
if (x_case < 0) { x_case = 1; }}
}else if (x_first == 'C') {
if (x_alias == "CANCEL") {
if (x_case < 0) { x_case = 2; }}
}

switch (x_case) {
                default:
                    break;
                case 0:
// The dialog's initial path is set only when F_Use_initial_path is non-empty and names an existing
// directory. Otherwise the dialog keeps whatever initial path it had.
if ((! "".Equals(((C_Index_classes)THIS.hard_link.Obj).F_Use_initial_path)) && C_File_path.M_Directory_exists(((C_Index_classes)THIS.hard_link.Obj).F_Use_initial_path)) {
                         ((C_Dialog_dir) ((C_Index_classes)THIS.hard_link.Obj).F_Dialog_dir.Obj.write).F_Initial_path = ((C_Index_classes)THIS.hard_link.Obj).F_Use_initial_path;}
// The edit changes only when M_Select_dir returns true. The trailing separator is stripped, so
// with "/" as separator "/src/app/" is shown as "/src/app".
if (((C_Dialog_dir) ((C_Index_classes)THIS.hard_link.Obj).F_Dialog_dir.Obj).Do.M_Select_dir()) {
                        ((C_Edit) ((C_Index_classes)THIS.hard_link.Obj).F_Root_directory.Obj).Do.M_Set_text(C_String_functions.M_Remove_ending(((C_Dialog_dir) ((C_Index_classes)THIS.hard_link.Obj).F_Dialog_dir.Obj).F_Path, C_String_functions.M_Path_sep()));}
                break;
                case 1:
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Clear();
                    // F_o is cleared before each run, so the saved file holds only this run's
                    // output. F_all_fun_names and F_fun_found_1st are not cleared here, so only
                    // DESTRUCT clears them.
                    THIS.Do.M_do_index_classes(((C_Edit) ((C_Index_classes)THIS.hard_link.Obj).F_Root_directory.Obj).Do.M_Text());
// An empty F_o after the walk means no file started with CLASS. The user gets the localized
// message, the dialog reports "NO", and no file is written.
if (((C_Index_classes)THIS.hard_link.Obj).F_o.Count == 0) {
                        THIS.Do.M_message(AL4_system.Localize_str[5 + C_Index_classes.First_localize_item]);
                        THIS.Do.M_ready("NO");}
else {
                        // The index goes to the root directory, joined through M_Trailing_slash
                        // with the fixed name classes.index. It is saved with the same encoding
                        // code the sources are loaded with in M_index_one_file.
                        AL4_object.Object_assign_hard(ref x_text, C_Text_file.New().Obj);
                          ((C_Text_file) x_text.Obj.write).F_Path = C_String_functions.M_Trailing_slash(((C_Edit) ((C_Index_classes)THIS.hard_link.Obj).F_Root_directory.Obj).Do.M_Text()) + "classes.index";
                       ((C_Text_file) x_text.Obj.write).F_Encoding = 2;
                        ((C_Text_file) x_text.Obj).Do.M_Save(((C_Index_classes)THIS.hard_link.Obj).F_o);
                        THIS.Do.M_ready("OK");}
                break;
                case 2:
                    // Cancel only reports "CANCEL" and writes nothing.
                    THIS.Do.M_ready("CANCEL");
                break;
}

            }
            catch (TooDeepRecursionException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
            finally {
                THIS.hard_link.Ref_dec_hard();
                   AL4_system.Recursion_counter--;
                   x_text.Ref_dec_hard(); }
        }
        /// <summary>
        /// Only the START_INDEX sender can be disabled. It is disabled while the edit text is not
        /// an existing directory, and every other sender gets false.
        /// </summary>
        public override bool M_disabled() {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
            bool result = false;
            try {
                int x_case = -1;
String x_alias = THIS.Do.M_sender_alias();
char x_first = string.Concat(x_alias, "\0")[0];
                if (x_first == 'S') {
if (x_alias == "START_INDEX") {
if (x_case < 0) { x_case = 0; }}
}

switch (x_case) {
                default:
                    break;
                case 0:
                result = (! C_File_path.M_Directory_exists(((C_Edit) ((C_Index_classes)THIS.hard_link.Obj).F_Root_directory.Obj).Do.M_Text()));
                break;
}

                // Returning from inside the try still runs the finally, so the counter is
                // decremented before the caller sees the result.
                return result;
            }
            catch (TooDeepRecursionException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return false;}
            finally {
                   AL4_system.Recursion_counter--;
                   }
        }
        /// <summary>
        /// Indexes one directory. Matching files go first, and then, when the checkbox is checked,
        /// each subdirectory is indexed by a recursive call. Recursion depth is bounded by
        /// Max_recursion_deep through Recursion_counter.
        /// </summary>
        public virtual void M_do_index_classes(String X_path) {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
            AL4_system.Recursion_counter++;
// Catalog of X_path, in which names ending with the path separator are subdirectories and all
// others are files.
DynAStr x_files = new DynAStr();
    int x_files_cnt = 0;
int x_fi = 0;
                String x_name = "";
String[] x_exts = new String[] { ".al4", ".cs", ".pas", ".java" };
            THIS.hard_link.Count += 2;
            try {
                // Empties the list before M_Get_cat fills it.
                x_files.Delete_range(0, int.MaxValue);
                C_File_path.M_Get_cat(x_files, X_path);
                x_files_cnt = x_files.Count;
                for (x_fi = 0; x_fi < x_files_cnt; x_fi++) {
                    x_name = x_files.get_str(x_fi);
                    // Counts down a global activity budget and calls check_long_operation each
                    // time it drops below zero. The same pattern recurs in every loop below.
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
                    // First pass, files only. The extension is lowercased before the lookup, so
                    // "Main.CS" matches ".cs", while a name with no listed extension is skipped.
                    if (! C_String_functions.M_Ending(x_name, C_String_functions.M_Path_sep())) {
if (AL4_system.ArrayContains(x_exts, C_String_functions.M_Lower(C_File_path.M_Ext(x_name)))) {
                        THIS.Do.M_index_one_file(C_String_functions.M_Trailing_slash(X_path) + x_name);}}
                }
                
// Second pass, run only when the checkbox is checked. All files of a directory are indexed before
// any of its subdirectories, so F_o follows that order.
if (((C_Checkbox) ((C_Index_classes)THIS.hard_link.Obj).F_Subdir.Obj).Do.M_Checked()) {
                x_files_cnt = x_files.Count;
                for (x_fi = 0; x_fi < x_files_cnt; x_fi++) {
                    x_name = x_files.get_str(x_fi);
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
                    if (C_String_functions.M_Ending(x_name, C_String_functions.M_Path_sep())) {
                        // Each level raises Recursion_counter. A tree deeper than
                        // Max_recursion_deep throws TooDeepRecursionException, which nested levels
                        // rethrow and the outermost level swallows.
                        THIS.Do.M_do_index_classes(C_String_functions.M_Trailing_slash(X_path) + x_name);}
                }}

            }
            catch (TooDeepRecursionException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
            finally {
                THIS.hard_link.Ref_dec_hard();
                   AL4_system.Recursion_counter--;
                   // Clears the catalog on every exit path.
                   x_files.Clear(); }
        }
        public virtual void M_index_one_file(String X_path) {
Ref_obj x_text = C_Text_file.NoneObj_C_Text_file.hard_link;
                int x_cnt = 0;
DynAStr c_names = new DynAStr();
                String x_nam = "";
int x_line = 0;
            THIS.hard_link.Count += 2;
            try {
                // A fresh parser per file is stored in F_parse rather than a local, because the
                // helper methods read and move the same parser.
                AL4_object.Object_assign_hard(ref ((C_Index_classes)THIS.hard_link.Obj.write).F_parse, C_Text_parser.New().Obj);
                AL4_object.Object_assign_hard(ref x_text, C_Text_file.New().Obj);
                ((C_Text_file) x_text.Obj.write).F_Path = X_path;
              ((C_Text_file) x_text.Obj.write).F_Encoding = 2;
                ((C_Text_file) x_text.Obj).Do.M_Load(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Source);
                // The count returned by M_Remove_comments is passed straight to M_Merge_continued,
                // so comments go before continued lines are merged.
                x_cnt = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Remove_comments();
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Merge_continued(x_cnt);
// If the parser sits at end of line, M_Fin is called before the first symbol test.
if (((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_End_of_line()) {
                    ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();}
// A file whose first symbol is "[" or is not CLASS adds nothing to F_o. Both returns still pass
// through the finally.
if (((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Symbol("[")) {
                    return;}
if (! ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Symbol("CLASS")) {
                    return;}
                ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add("/*");
                ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Source.get_str((((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Line)));
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Wait("{");
                // The names inside the class header's braces are scanned into c_names, between the
                // waits for "{" and "}".
                c_names.Delete_range(0, int.MaxValue);
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Scan_names(c_names, "");
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Wait("}");
                int x_names_cnt = c_names.Count;
                for (int x_fi = 0; x_fi < x_names_cnt; x_fi++) {
                    x_nam = c_names.get_str(x_fi);
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
                    c_names.set_str(x_fi, "{" + x_nam + "}");
                }
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Pos = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Last();
                 ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();
                x_line = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Line;
                int x_count = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Count();
                x_count = x_count + 1;
                for (; x_line < x_count; x_line++) {
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
if (((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Line >= ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Count()) {
                    return;}
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Skip_sp();
// A line starting with "{" is skipped past its closing brace and then recorded whole as a field.
if ("{".Equals(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Next_char())) {
                    ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Skip_to("}");
                    ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Wait("}");
                    THIS.Do.M_index_field();}
else if (! ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Is_letter_based_on_precalculated_table(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Next_char())) {
                    ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Pos = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Last();
((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();}
else {
                    // Keyword table: 0 skips the line, 1 to 3 are declarations, 4 skips a body up
                    // to its terminating line, 5 is a function, 6 a typed field, 7 closes the
                    // class. Unknown identifiers fall to the default, which skips the line like
                    // case 0.
                    int x_kind = -1;
String x_ident = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Ident();
char x_first = string.Concat(x_ident, "\0")[0];
                    if (x_first == 'I') {
if (x_ident == "IMPORT") {
if (x_kind < 0) { x_kind = 0; }}
else if (x_ident == "INT") {
if (x_kind < 0) { x_kind = 6; }}
else if (x_ident == "INTEGER") {
if (x_kind < 0) { x_kind = 6; }}
}else if (x_first == 'B') {
if (x_ident == "BASE") {
if (x_kind < 0) { x_kind = 0; }}
else if (x_ident == "BOOL") {
if (x_kind < 0) { x_kind = 6; }}
else if (x_ident == "BYTE") {
if (x_kind < 0) { x_kind = 6; }}
}else if (x_first == 'N') {
if (x_ident == "NATIVE") {
if (x_kind < 0) { x_kind = 0; }}
}else if (x_first == 'T') {
if (x_ident == "TODO") {
if (x_kind < 0) { x_kind = 0; }}
else if (x_ident == "TEST") {
if (x_kind < 0) { x_kind = 4; }}
else if (x_ident == "TABLE") {
if (x_kind < 0) { x_kind = 4; }}
}else if (x_first == 'E') {
if (x_ident == "ENUM") {
if (x_kind < 0) { x_kind = 1; }}
else if (x_ident == "ENUMERATION") {
if (x_kind < 0) { x_kind = 1; }}
else if (x_ident == "END") {
if (x_kind < 0) { x_kind = 7; }}
}else if (x_first == 'S') {
if (x_ident == "STRUCTURE") {
if (x_kind < 0) { x_kind = 2; }}
else if (x_ident == "STR") {
if (x_kind < 0) { x_kind = 6; }}
else if (x_ident == "STRING") {
if (x_kind < 0) { x_kind = 6; }}
}else if (x_first == 'C') {
if (x_ident == "CONST") {
if (x_kind < 0) { x_kind = 3; }}
else if (x_ident == "CONSTANT") {
if (x_kind < 0) { x_kind = 3; }}
else if (x_ident == "CONSTRUCT") {
if (x_kind < 0) { x_kind = 4; }}
}else if (x_first == 'D') {
if (x_ident == "DESTRUCT") {
if (x_kind < 0) { x_kind = 4; }}
}else if (x_first == 'O') {
if (x_ident == "OPERATOR") {
if (x_kind < 0) { x_kind = 4; }}
else if (x_ident == "OVERRIDE") {
if (x_kind < 0) { x_kind = 5; }}
}else if (x_first == 'R') {
if (x_ident == "RECORD") {
if (x_kind < 0) { x_kind = 4; }}
else if (x_ident == "REAL") {
if (x_kind < 0) { x_kind = 6; }}
}else if (x_first == 'F') {
if (x_ident == "FUN") {
if (x_kind < 0) { x_kind = 5; }}
else if (x_ident == "FUNCTION") {
if (x_kind < 0) { x_kind = 5; }}
}else if (x_first == 'M') {
if (x_ident == "METHOD") {
if (x_kind < 0) { x_kind = 5; }}
}

// Cases 1 to 3 share M_index_decl. The split kinds only record which keyword matched.
switch (x_kind) {
                    default:
((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();
                    break;
                    case 0:
((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();
                    break;
                    case 1:
                        THIS.Do.M_index_decl();
                    break;
                    case 2:
                        THIS.Do.M_index_decl();
                    break;
                    case 3:
                        THIS.Do.M_index_decl();
                    break;
                    case 4:
                        THIS.Do.M_skip_to_end_of_fun();
                    break;
                    case 5:
                        THIS.Do.M_index_fun();
                    break;
                    case 6:
                        THIS.Do.M_index_field();
                    break;
                    case 7:
if (C_String_functions.M_Starting(C_String_functions.M_Trim(((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1)), "CLASS")) {
                            ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Delete(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1);}
                        ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add("END");
                        ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add("*/");
                        // The first END ends the file; any lines after it are not read.
                        return;
}
}
                }
            }
            catch (OutOfMemoryException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
            finally {
                THIS.hard_link.Ref_dec_hard();
                   x_text.Ref_dec_hard();
                   c_names.Clear(); }
        }
        /// <summary>
        /// Records the current source line, trimmed, as one entry, then moves the parser to the
        /// line end and past it. Only that single line is kept.
        /// </summary>
        public virtual void M_index_field() {
            try {
                ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add(C_String_functions.M_Trim(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Source.get_str((((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Line))));
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Pos = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Last();
                 ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();
            }
            catch (OutOfMemoryException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
        }
        /// <summary>
        /// Copies a declaration line by line into F_o until a line ending with "." and then adds an
        /// empty separator entry. Quoted continuation parts inside merged lines are dropped along
        /// the way.
        /// </summary>
        public virtual void M_index_decl() {
            
int x_line = 0;
                String x_lin = "";
DynAStr x_a = new DynAStr();
    int x_i = 0;
                String x_s = "";
            // Raises the dialog's reference count, and the finally releases it.
            THIS.hard_link.Count += 2;
            try {
                x_line = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Line;
                int x_count = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Count();
                x_count = x_count + 1;
                for (; x_line < x_count; x_line++) {
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Line = x_line;
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Pos = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Last();
                // Right trim only, so the declaration keeps its indentation in the output.
                x_lin = C_String_functions.M_TrimR(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Source.get_str(x_line));
// Only a line ending with a quote that holds "\r\n" is filtered; all other lines are copied as
// they are.
if (("\"".Equals(AL4_system.Single_symbol(x_lin, x_lin.Length - 1))) || ("'".Equals(AL4_system.Single_symbol(x_lin, x_lin.Length - 1)))) {
if (x_lin.Contains("\r\n")) {
                         x_a.Delete_range(0, int.MaxValue);
                         C_String_functions.M_Split(x_a, x_lin, "\r\n");
                         // Walks backward so a deletion never shifts an unvisited index, and stops
                         // above index 0 so the first part is always kept. For example parts ["X =
                         // \"a\"", " \"b\"", " \"c\""] reduce to "X = \"a\"".
                         for (x_i = x_a.Count - 1; x_i > 0; x_i--) {
                        if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
                           x_s = C_String_functions.M_Trim(x_a.get_str(x_i));
// && binds tighter than ||, so a part is removed when it both starts and ends with double quotes,
// or both starts and ends with single quotes.
if (("\"".Equals(AL4_system.Single_symbol(x_s, 0))) && ("\"".Equals(AL4_system.Single_symbol(x_s, x_s.Length - 1))) || ("'".Equals(AL4_system.Single_symbol(x_s, 0))) && ("'".Equals(AL4_system.Single_symbol(x_s, x_s.Length - 1)))) {
                            x_a.Delete(x_i);}
                         }
                        x_lin = C_String_functions.M_Merge(x_a, "\r\n");}}
// Blank lines inside the declaration are not copied.
if ((! "".Equals(x_lin))) {
                        ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add(x_lin);}
// A line ending with "." closes the declaration, and the empty entry added after it separates it
// from the next member in the output.
if (C_String_functions.M_Ending(x_lin, ".")) {
                    ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add("");
                    return;}
                }
            }
            catch (OutOfMemoryException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
            finally {
                THIS.hard_link.Ref_dec_hard();
                   x_a.Clear(); }
        }
        /// <summary>
        /// Moves the parser from its current line to the first line ending with "." and past it,
        /// writing nothing. It has no depth guard or catch, so errors reach the caller.
        /// </summary>
        public virtual void M_skip_to_end_of_fun() {
            int x_line = 0;
                x_line = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Line;
                int x_count = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Count();
                x_count = x_count + 1;
                for (; x_line < x_count; x_line++) {
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Line = x_line;
                ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Pos = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Last();
if (C_String_functions.M_Ending(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Source.get_str(x_line), ".")) {
                    ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Fin();
                    return;}
                }
        }
        /// <summary>
        /// Writes a function's header into F_o: header lines are copied until one containing ":",
        /// which is cut before the colon and ended with " .". The body is then skipped, and a name
        /// seen before is flagged with " ::" on both its first and later headers.
        /// </summary>
        public virtual void M_index_fun() {
            String x_name = "";
                int x_pos = 0;
                bool x_up_decl = false;
                bool x_next_line = false;
                int x_line = 0;
            try {
                x_name = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Ident();
                // F_all_fun_names and F_fun_found_1st are parallel lists, so position x_pos in one
                // matches the other.
                x_pos = ((C_Index_classes)THIS.hard_link.Obj).F_all_fun_names.IndexOf(x_name);
if (x_pos < 0) {
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_all_fun_names.Add(x_name);
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_fun_found_1st.Add(((C_Index_classes)THIS.hard_link.Obj).F_o.Count);}
else {
                    x_up_decl = true;
if (((C_Index_classes)THIS.hard_link.Obj).F_fun_found_1st.get_int(x_pos) > 0) {
                        ((C_Index_classes)THIS.hard_link.Obj.write).F_o.set_str(((C_Index_classes)THIS.hard_link.Obj).F_fun_found_1st.get_int(x_pos), ((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_fun_found_1st.get_int(x_pos)) + " ::");
                        ((C_Index_classes)THIS.hard_link.Obj.write).F_fun_found_1st.set_int(x_pos, 0);}}
                // x_next_line is never set false, so every copied header line is trimmed on both
                // sides.
                x_next_line = true;
                x_line = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Line;
                int x_count = ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).Do.M_Count();
                x_count = x_count + 1;
                // Each pass copies one source line. The loop breaks at the first line holding ":",
                // so a header spread over several lines is copied in full.
                for (; x_line < x_count; x_line++) {
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) { AL4_system.check_long_operation();}
((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Line = x_line;
                ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add(C_String_functions.M_TrimR(((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj).F_Source.get_str(x_line)));
if (x_next_line) {
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_o.set_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1, C_String_functions.M_Trim(((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1)));}
                  ((C_Text_parser) ((C_Index_classes)THIS.hard_link.Obj).F_parse.Obj.write).F_Pos = 0;
// For example "FUN Add(A, B) : INT" keeps the text before the first colon and gets " .", plus "
// ::" when the name repeats.
if (((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1).Contains(":")) {
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_o.set_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1, AL4_system.Substring(((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1), 0, AL4_system.Find_str(((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1), ":")));
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_o.set_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1, ((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1) + " .");
if (x_up_decl) {
                        ((C_Index_classes)THIS.hard_link.Obj.write).F_o.set_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1, ((C_Index_classes)THIS.hard_link.Obj).F_o.get_str(((C_Index_classes)THIS.hard_link.Obj).F_o.Count - 1) + " ::");}
                    ((C_Index_classes)THIS.hard_link.Obj.write).F_o.Add("");
                    break;}
                }
                // Skips from the header line to the line ending with ".", so the function body
                // never reaches F_o.
                THIS.Do.M_skip_to_end_of_fun();
            }
            catch (OutOfMemoryException x) { AL4_system.Any_exception(x);        if (AL4_system.Recursion_counter > 1) {             throw;        }        return;}
        }
        /// <summary>
        /// Resets each child control link to its None object and clears the lists in a finally,
        /// then calls base.DESTRUCT last, after this dialog's own links are released.
        /// </summary>
        public override void  DESTRUCT() {
            try {
            }
            finally {
                AL4_object.Object_assign_hard(ref THIS.F_root_dir, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Root_directory, C_Edit.NoneObj_C_Edit);
                AL4_object.Object_assign_hard(ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
                AL4_object.Object_assign_hard(ref THIS.F_Browse_dir, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Start_index, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Cancel, C_Button.NoneObj_C_Button);
                AL4_object.Object_assign_hard(ref THIS.F_Subdir, C_Checkbox.NoneObj_C_Checkbox);
                AL4_object.Object_assign_hard(ref THIS.F_Dialog_dir, C_Dialog_dir.NoneObj_C_Dialog_dir);
                THIS.F_o.Clear();
                AL4_object.Object_assign_hard(ref THIS.F_parse, C_Text_parser.NoneObj_C_Text_parser);
                THIS.F_all_fun_names.Clear();
                THIS.F_fun_found_1st.Clear();
                base.DESTRUCT();
            }
        }
    }
}
