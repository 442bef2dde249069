/*
 * Defines a form class (a C_Form subclass) whose instance fields hold references to button,
 * checkbox, label, listbox, edit, memo and main-window objects, plus a few byte, int, bool and
 * string values. A numbered field table from index 0 to 86 lets generic code list fields and read
 * or assign them by index instead of by name. Indices 0 to 46 cover fields inherited from the base
 * form, and 47 to 86 cover the ones declared here. The name, info, getter and setter methods all
 * switch on that same numbering, so they must change together. Instances come from New, which also
 * fills every field with NONE placeholder links, or from New_nofields, which does not.
 * init_class_C_Find_text builds the class's own NONE and dummy objects, and two static text
 * helpers cut a line at a // comment outside double quotes and return a line's leading blanks.
 */
using System;
using System.Windows.Forms;
using AL4;


namespace AL4_project
{
    /// <summary>
    /// The class itself carries only data, the by-index field table, the factories and the
    /// NONE-object plumbing. The per-instance behaviour object is made in the constructor and
    /// reached through Do. Every Ref_obj field declared here is given a class's NONE hard link by
    /// Do_init_fields, so after New none of them is null.
    /// </summary>
    public class C_Find_text : C_Form
    {
        /// <summary>
        /// Static, so one value is shared by every instance. It appears in none of the RTTI tables,
        /// so by-index access cannot see or change it.
        /// </summary>
        public static int First_localize_item = 164;
        /// <summary>
        /// Shared placeholder instance created by init_class_C_Find_text; it stays null until that
        /// method runs. Its hard link's Count is set to -1 and Is_NONE_object to true, and
        /// NONE_obj_instance hands out its hard link.
        /// </summary>
        public static C_Find_text NoneObj_C_Find_text;
        /// <summary>
        /// Second placeholder, built like the NONE object without field initialisation. The NONE
        /// object's write link points here, so anything written through NoneObj_C_Find_text.Write
        /// lands on this instance and leaves the NONE object unchanged.
        /// </summary>
        public static C_Find_text DummyObj_C_Find_text;
        /// <summary>
        /// Filled by the static constructor with two entries, each text wrapped in single quotes.
        /// Being static, it is not part of the RTTI field table.
        /// </summary>
        public static string[] Names_E_search_replace;
        /// <summary>
        /// Table index 48; Do_init_fields points it at the C_Ide_al4 NONE link. Its info code is 6,
        /// and no RTTI setter accepts index 48, so it can only be assigned directly.
        /// </summary>
        public Ref_obj F_Main_;
        /// <summary>
        /// Table index 49. It starts as the C_Label NONE link and reports the same info code, 23,
        /// as the label fields at 69 to 78.
        /// </summary>
        public Ref_obj F_Results;
        /// <summary>
        /// Search_forward through Close_replace take indices 50 to 55. All six start as the
        /// C_Button NONE link and report info code 21, the same code given to the inherited
        /// Default_button and Cancel_button, which Do_init_fields also points at the C_Button NONE
        /// link. No setter accepts any of them.
        /// </summary>
        public Ref_obj F_Search_forward;
        public Ref_obj F_Search_backwards;
        public Ref_obj F_Cancel;
        public Ref_obj F_Replace_next;
        public Ref_obj F_Replace_all;
        public Ref_obj F_Close_replace;
        /// <summary>
        /// Byte at index 56. The declared 0 is reapplied by Do_init_fields. The int setter stores
        /// it through a byte cast, so a value above 255 keeps only its low eight bits in an
        /// unchecked context (257 becomes 1).
        /// </summary>
        public Byte F_Mode = 0;
        /// <summary>
        /// The nine checkbox references from here to Search_in_all take indices 57 to 65. Each
        /// starts as the C_Checkbox NONE link, reports info code 24, and is rejected by every
        /// setter.
        /// </summary>
        public Ref_obj F_Any_part_of_word;
        public Ref_obj F_In_current_fun;
        public Ref_obj F_Skip_line_comments;
        public Ref_obj F_Case_sensitive;
        public Ref_obj F_Whole_words;
        public Ref_obj F_Ignore_spaces;
        public Ref_obj F_Loop_search;
        public Ref_obj F_Skip_comments;
        public Ref_obj F_Search_in_all;
        /// <summary>
        /// Index 66; starts as the C_Listbox NONE link and is the only field reporting info code
        /// 22.
        /// </summary>
        public Ref_obj F_History;
        /// <summary>
        /// Index 67; starts as the C_Edit NONE link and reports info code 59.
        /// </summary>
        public Ref_obj F_Search;
        /// <summary>
        /// Index 68; starts as the C_Memo NONE link and reports info code 76.
        /// </summary>
        public Ref_obj F_Memo;
        /// <summary>
        /// Label_1 through Label_3 take indices 69 to 78, and all of them start as the C_Label NONE
        /// link.
        /// </summary>
        public Ref_obj F_Label_1;
        public Ref_obj F_Replace_to_label;
        /// <summary>
        /// These six fields end in 1, but their table names at 71 to 76 drop the 1. As a result,
        /// "Case_sensitive" at 60 and "case_sensitive" at 71 differ only in letter case. These six
        /// are also the only labels whose What 3 info flag is 0; the other labels report 1.
        /// </summary>
        public Ref_obj F_case_sensitive1;
        public Ref_obj F_ignore_spaces1;
        public Ref_obj F_loop_search1;
        public Ref_obj F_skip_comments1;
        public Ref_obj F_search_in_all1;
        public Ref_obj F_words;
        public Ref_obj F_Label_2;
        public Ref_obj F_Label_3;
        /// <summary>
        /// Byte at index 79, with info code 150, the same as Mode. Like Mode, the int setter stores
        /// it through a byte cast. Unlike Mode, its What 3 flag is 0.
        /// </summary>
        public Byte F_previous = 0;
        /// <summary>
        /// Has no initialiser here, so the bare constructor and New_nofields leave it false. Only
        /// Do_init_fields, reached through New, sets it to true, which makes it the one field of
        /// this class that starts true. Index 80; the bool setter can overwrite it.
        /// </summary>
        public Boolean F_First_show;
        /// <summary>
        /// Bool at index 81. It is declared false and reset to false by Do_init_fields, and the
        /// bool setter accepts it.
        /// </summary>
        public Boolean F_flag_activated = false;
        /// <summary>
        /// Int at index 82; starts at 0 and is written by the int setter without any cast.
        /// </summary>
        public Int32 F_count_lines;
        /// <summary>
        /// Bool at index 83; starts false and is accepted by the bool setter.
        /// </summary>
        public Boolean F_Do_not_use_flags;
        /// <summary>
        /// Int at index 84; starts at 0 and is written by the int setter.
        /// </summary>
        public Int32 F_found_len;
        /// <summary>
        /// Static, so every instance, the NONE object and the dummy share the same array. The
        /// static constructor gives it one empty entry, so info entries 47 and 86 report a Count of
        /// 1 unless the array is replaced. No string getter or setter reads or writes its elements.
        /// </summary>
        public static FixAStr DATA;
        /// <summary>
        /// Index 85. It is the only field declared in this class that the string getter and setter
        /// both handle.
        /// </summary>
        public String F_orig = "";

        /// <summary>
        /// Runs once before the type is first used, so DATA already exists when any info query
        /// reads DATA.Count or when the class is initialised.
        /// </summary>
        static C_Find_text()
        {
            Names_E_search_replace = new string[] { "'SEARCH_TEXT'", "'REPLACE_TEXT'" };
            DATA = new FixAStr(new string[] { "" });
        }

        /// <summary>
        /// Only creates the behaviour object that Do returns. Fields declared here without
        /// initialisers stay at their defaults: null for every Ref_obj, false for First_show, 0 for
        /// the ints. They stay that way until Do_init_fields runs, which is why New calls it.
        /// </summary>
        public C_Find_text()
        {
            DO = new Methods_C_Find_text(this);
        }
        /// <summary>
        /// Returns a fixed class code. Every instance returns the same code, including the NONE and
        /// dummy objects.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 38;
        }
        /// <summary>
        /// Must match the indices every RTTI switch handles, 0 through 86. The name, info, getter
        /// and setter tables all stop at 86 and answer "", 0 or false for any index beyond it.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 87;
        }
        /// <summary>
        /// Maps a field index to its reported name. Indices 0 to 46 name inherited fields in the
        /// same order Do_init_fields assigns them. Indices 48 to 85 follow this class's declaration
        /// order, and DATA appears twice, at 47 and at 86. Any other index, negative ones included,
        /// yields an empty string.
        /// </summary>
        public override String RTTI_object_field_name(int index)
        {
            switch (index)
            {
                // The names from 0 to 46 belong to fields declared in a base class, and this class
                // only forwards them into its own table.
                case 0:
                    return "Alias";
                case 1:
                    return "Child";
                case 2:
                    return "Handle";
                case 3:
                    return "Screen_";
                case 4:
                    return "in_construct";
                case 5:
                    return "local_window_handle";
                case 6:
                    return "local_caption";
                case 7:
                    return "No_frame";
                case 8:
                    return "No_borders";
                case 9:
                    return "Custom_colors";
                case 10:
                    return "Custom_foreground";
                case 11:
                    return "Custom_background";
                case 12:
                    return "local_form_bounds";
                case 13:
                    return "local_monitors";
                case 14:
                    return "local_screen_rectangle";
                case 15:
                    return "sender_";
                case 16:
                    return "local_form_visible";
                case 17:
                    return "reason_closing";
                case 18:
                    return "Closed";
                case 19:
                    return "current_modal_dialog_";
                case 20:
                    return "menu_alias";
                case 21:
                    return "tracking_menu_sel";
                case 22:
                    return "columns";
                case 23:
                    return "aliases";
                case 24:
                    return "Current_column";
                case 25:
                    return "Default_button";
                case 26:
                    return "Cancel_button";
                case 27:
                    return "Key";
                case 28:
                    return "count_sel_change";
                case 29:
                    return "any_change_handling";
                case 30:
                    return "level_event";
                case 31:
                    return "level_inc_on_event_kind";
                case 32:
                    return "need_any_change";
                case 33:
                    return "suspended_count";
                case 34:
                    return "any_change_while_suspended";
                case 35:
                    return "grayable";
                case 36:
                    return "can_hide";
                case 37:
                    return "Can_stop_long_operation";
                case 38:
                    return "In_long_operation";
                case 39:
                    return "Current_event";
                case 40:
                    return "Alias_current_event";
                case 41:
                    return "long_operation_";
                case 42:
                    return "loaded_bounds";
                case 43:
                    return "local_form_state";
                case 44:
                    return "parent_form_";
                case 45:
                    return "Ready";
                case 46:
                    return "Answer";
                // First of the two slots named DATA; the other is 86. In the info table, both read
                // the Count of the same static array.
                case 47:
                    return "DATA";
                // This class's own instance fields start here and run to 85 in declaration order.
                // The static DATA, declared between found_len and orig, is listed at 86 instead.
                case 48:
                    return "Main_";
                case 49:
                    return "Results";
                case 50:
                    return "Search_forward";
                case 51:
                    return "Search_backwards";
                case 52:
                    return "Cancel";
                case 53:
                    return "Replace_next";
                case 54:
                    return "Replace_all";
                case 55:
                    return "Close_replace";
                case 56:
                    return "Mode";
                case 57:
                    return "Any_part_of_word";
                case 58:
                    return "In_current_fun";
                case 59:
                    return "Skip_line_comments";
                case 60:
                    return "Case_sensitive";
                case 61:
                    return "Whole_words";
                case 62:
                    return "Ignore_spaces";
                case 63:
                    return "Loop_search";
                case 64:
                    return "Skip_comments";
                case 65:
                    return "Search_in_all";
                case 66:
                    return "History";
                case 67:
                    return "Search";
                case 68:
                    return "Memo";
                case 69:
                    return "Label_1";
                case 70:
                    return "Replace_to_label";
                // The reported name drops the trailing 1 of F_case_sensitive1; indices 72 to 76 do
                // the same for their fields.
                case 71:
                    return "case_sensitive";
                case 72:
                    return "ignore_spaces";
                case 73:
                    return "loop_search";
                case 74:
                    return "skip_comments";
                case 75:
                    return "search_in_all";
                case 76:
                    return "words";
                case 77:
                    return "Label_2";
                case 78:
                    return "Label_3";
                case 79:
                    return "previous";
                case 80:
                    return "First_show";
                case 81:
                    return "flag_activated";
                case 82:
                    return "count_lines";
                case 83:
                    return "Do_not_use_flags";
                case 84:
                    return "found_len";
                // orig is declared after DATA but is listed before it, so a name lookup cannot
                // rely on declaration order at the end of the table.
                case 85:
                    return "orig";
                // Second DATA slot. Its name and info entries repeat index 47 exactly, so a caller
                // that walks every index sees DATA twice.
                case 86:
                    return "DATA";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns one integer about a field, chosen by What: 0 gives a type code, 1 a flag that is
        /// 1 only for collection fields (1, 13, 22, 23, 35, 36, 47, 86), and 2 a flag that is 1
        /// only for the two DATA slots. What 3 gives another per-field 0/1 flag, and What 4 gives a
        /// collection's live element count or 0 for every other field. A What outside 0 to 4 breaks
        /// out of the inner switch and, like an unknown index, ends at the final return 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // Code 5 is the one reported for every string field and string collection in this
                // table: Alias, local_caption, menu_alias, aliases, Current_column,
                // Alias_current_event, Answer, orig and DATA.
                case 0:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Child is a collection, so What 1 is 1 and What 4 returns F_Child.Count at call
                // time. The answer therefore changes as entries are added or removed.
                case 1:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return F_Child.Count;
                    }
                    break;
                // Code 3 is shared by the int-valued fields such as Handle, local_window_handle,
                // the custom colours, count_lines and found_len, and also by the DynAInt columns.
                case 2:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 3:
                    switch (What)
                    {
                        case 0:
                            return 9;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Code 1 is returned for every boolean field accepted by the bool setter, and for
                // the other booleans listed here such as local_form_visible and Ready.
                case 4:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 5:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 6:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 7:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 8:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 9:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 10:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 11:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // The two St_rect values from Do_init_fields (12 and 14) and the St_rect
                // collection at 13 share code 134. Only 13 reports itself as a collection.
                case 12:
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // local_monitors is a DynAObjHard of rectangles, so What 4 returns its current
                // Count rather than 0.
                case 13:
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return F_local_monitors.Count;
                    }
                    break;
                case 14:
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 15:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 16:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // Inherited byte fields are stored through a byte cast in the int setter. Their
                // info codes still differ from one another (113, 119, 120) and from the 150 used
                // by Mode and previous.
                case 17:
                    switch (What)
                    {
                        case 0:
                            return 113;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 18:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 19:
                    switch (What)
                    {
                        case 0:
                            return 11;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 20:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 21:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // columns is a DynAInt and reports code 3, the same as scalar int fields. Only
                // What 1 and What 4 mark it as a collection.
                case 22:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return F_columns.Count;
                    }
                    break;
                // aliases is a DynAStr and reports code 5 like scalar strings, with a live Count
                // through What 4.
                case 23:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return F_aliases.Count;
                    }
                    break;
                case 24:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 25:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 26:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 27:
                    switch (What)
                    {
                        case 0:
                            return 122;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 28:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 29:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 30:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 31:
                    switch (What)
                    {
                        case 0:
                            return 119;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 32:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 33:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 34:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // grayable and can_hide (35, 36) are both control collections with code 12, the
                // same as Child. Each reports its own live Count.
                case 35:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return F_grayable.Count;
                    }
                    break;
                case 36:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return F_can_hide.Count;
                    }
                    break;
                case 37:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 38:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 39:
                    switch (What)
                    {
                        case 0:
                            return 119;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 40:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 41:
                    switch (What)
                    {
                        case 0:
                            return 58;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 42:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 43:
                    switch (What)
                    {
                        case 0:
                            return 120;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 44:
                    switch (What)
                    {
                        case 0:
                            return 11;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 45:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 46:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Reads the static DATA, so every instance answers the same. Its Count is 1 after
                // the static constructor. What 2 is 1 only here and at 86.
                case 47:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 1;
                        case 2:
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            return DATA.Count;
                    }
                    break;
                // Main_ is the only field with code 6.
                case 48:
                    switch (What)
                    {
                        case 0:
                            return 6;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Results shares code 23 with the ten labels at 69 to 78; all of them start as the
                // C_Label NONE link.
                case 49:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Indices 50 to 55 all return code 21 with What 3 equal to 1, matching
                // Default_button and Cancel_button at 25 and 26.
                case 50:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 51:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 52:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 53:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 54:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 55:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Mode reports code 150, the same as previous at 79. These are the two byte fields
                // declared in this class.
                case 56:
                    switch (What)
                    {
                        case 0:
                            return 150;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // The nine checkbox fields at 57 to 65 return identical entries: code 24, What 3
                // equal to 1, no collection flags.
                case 57:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 58:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 59:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 60:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 61:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 62:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 63:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 64:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 65:
                    switch (What)
                    {
                        case 0:
                            return 24;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // History is the only field with code 22.
                case 66:
                    switch (What)
                    {
                        case 0:
                            return 22;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Search is the only field with code 59.
                case 67:
                    switch (What)
                    {
                        case 0:
                            return 59;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Memo is the only field with code 76.
                case 68:
                    switch (What)
                    {
                        case 0:
                            return 76;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 69:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 70:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // From 71 to 76 the entries match the other labels except that What 3 returns 0.
                case 71:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 72:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 73:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 74:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 75:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 76:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 77:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 78:
                    switch (What)
                    {
                        case 0:
                            return 23;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // Same code as Mode, but with What 3 equal to 0.
                case 79:
                    switch (What)
                    {
                        case 0:
                            return 150;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // First_show, flag_activated (81) and Do_not_use_flags (83) all report code 1.
                // Only 80 and 83 have What 3 equal to 1.
                case 80:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 81:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 82:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 83:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 84:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 85:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // Identical to index 47, including the live DATA.Count.
                case 86:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 1;
                        case 2:
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            return DATA.Count;
                    }
                    break;
            }
            // Reached when the index is outside 0 to 86 or the What value is outside 0 to 4.
            return 0;
        }
        /// <summary>
        /// Returns the live value of a string field for indices 0, 6, 20, 24, 40, 46 and 85, and ""
        /// for every other index. An empty result therefore cannot tell an empty string from a
        /// non-string or out-of-range field. Index_in_array is never read, so the DATA slots return
        /// "" rather than any element.
        /// </summary>
        public override String RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                // Alias returns the field's current value as it is, so the result is null if the
                // field has been set to null through the string setter.
                case 0:
                    return F_Alias;
                case 1:
                    return "";
                case 2:
                    return "";
                case 3:
                    return "";
                case 4:
                    return "";
                case 5:
                    return "";
                // local_caption is the inherited caption text; it is read here exactly as stored.
                case 6:
                    return F_local_caption;
                case 7:
                    return "";
                case 8:
                    return "";
                case 9:
                    return "";
                case 10:
                    return "";
                case 11:
                    return "";
                case 12:
                    return "";
                case 13:
                    return "";
                case 14:
                    return "";
                case 15:
                    return "";
                case 16:
                    return "";
                case 17:
                    return "";
                case 18:
                    return "";
                case 19:
                    return "";
                case 20:
                    return F_menu_alias;
                case 21:
                    return "";
                case 22:
                    return "";
                case 23:
                    return "";
                case 24:
                    return F_Current_column;
                case 25:
                    return "";
                case 26:
                    return "";
                case 27:
                    return "";
                case 28:
                    return "";
                case 29:
                    return "";
                case 30:
                    return "";
                case 31:
                    return "";
                case 32:
                    return "";
                case 33:
                    return "";
                case 34:
                    return "";
                case 35:
                    return "";
                case 36:
                    return "";
                case 37:
                    return "";
                case 38:
                    return "";
                case 39:
                    return "";
                // Alias_current_event is one of the seven readable string fields. The setter
                // accepts the same index, so values written there can be read back.
                case 40:
                    return F_Alias_current_event;
                case 41:
                    return "";
                case 42:
                    return "";
                case 43:
                    return "";
                case 44:
                    return "";
                case 45:
                    return "";
                case 46:
                    return F_Answer;
                // The collection slot 47 is read as "", even though DATA holds strings.
                case 47:
                    return "";
                case 48:
                    return "";
                case 49:
                    return "";
                case 50:
                    return "";
                case 51:
                    return "";
                case 52:
                    return "";
                case 53:
                    return "";
                case 54:
                    return "";
                case 55:
                    return "";
                case 56:
                    return "";
                case 57:
                    return "";
                case 58:
                    return "";
                case 59:
                    return "";
                case 60:
                    return "";
                case 61:
                    return "";
                case 62:
                    return "";
                case 63:
                    return "";
                case 64:
                    return "";
                case 65:
                    return "";
                case 66:
                    return "";
                case 67:
                    return "";
                case 68:
                    return "";
                case 69:
                    return "";
                case 70:
                    return "";
                case 71:
                    return "";
                case 72:
                    return "";
                case 73:
                    return "";
                case 74:
                    return "";
                case 75:
                    return "";
                case 76:
                    return "";
                case 77:
                    return "";
                case 78:
                    return "";
                case 79:
                    return "";
                case 80:
                    return "";
                case 81:
                    return "";
                case 82:
                    return "";
                case 83:
                    return "";
                case 84:
                    return "";
                // The only index from 47 to 86 that returns a stored value.
                case 85:
                    return F_orig;
                // DATA's second slot also answers "" regardless of Index_in_array.
                case 86:
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Stores Value into the boolean field at index and returns true only for 4, 7, 8, 9, 16,
        /// 18, 21, 29, 32, 34, 37, 42, 45, 80, 81 and 83. Every other index returns false and
        /// changes nothing, so a caller can use the result to learn whether the assignment
        /// happened. Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, Boolean Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    return false;
                case 3:
                    return false;
                // in_construct is stored directly, with no check that the object is still being
                // built.
                case 4:
                    F_in_construct = Value;
                    return true;
                case 5:
                    return false;
                case 6:
                    return false;
                case 7:
                    F_No_frame = Value;
                    return true;
                case 8:
                    F_No_borders = Value;
                    return true;
                case 9:
                    F_Custom_colors = Value;
                    return true;
                case 10:
                    return false;
                case 11:
                    return false;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                // local_form_visible only changes the stored flag here; nothing in this method
                // acts on the form itself.
                case 16:
                    F_local_form_visible = Value;
                    return true;
                case 17:
                    return false;
                case 18:
                    F_Closed = Value;
                    return true;
                case 19:
                    return false;
                case 20:
                    return false;
                case 21:
                    F_tracking_menu_sel = Value;
                    return true;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    return false;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    return false;
                case 29:
                    F_any_change_handling = Value;
                    return true;
                case 30:
                    return false;
                case 31:
                    return false;
                case 32:
                    F_need_any_change = Value;
                    return true;
                case 33:
                    return false;
                case 34:
                    F_any_change_while_suspended = Value;
                    return true;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    F_Can_stop_long_operation = Value;
                    return true;
                case 38:
                    return false;
                case 39:
                    return false;
                case 40:
                    return false;
                case 41:
                    return false;
                case 42:
                    F_loaded_bounds = Value;
                    return true;
                case 43:
                    return false;
                case 44:
                    return false;
                // Ready at 45 is the last inherited field this setter accepts.
                case 45:
                    F_Ready = Value;
                    return true;
                case 46:
                    return false;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    return false;
                case 52:
                    return false;
                case 53:
                    return false;
                case 54:
                    return false;
                case 55:
                    return false;
                case 56:
                    return false;
                case 57:
                    return false;
                case 58:
                    return false;
                case 59:
                    return false;
                case 60:
                    return false;
                case 61:
                    return false;
                case 62:
                    return false;
                case 63:
                    return false;
                case 64:
                    return false;
                case 65:
                    return false;
                case 66:
                    return false;
                case 67:
                    return false;
                case 68:
                    return false;
                case 69:
                    return false;
                case 70:
                    return false;
                case 71:
                    return false;
                case 72:
                    return false;
                case 73:
                    return false;
                case 74:
                    return false;
                case 75:
                    return false;
                case 76:
                    return false;
                case 77:
                    return false;
                case 78:
                    return false;
                case 79:
                    return false;
                // Overwrites the true that Do_init_fields set, so a value loaded through this
                // table replaces the New default.
                case 80:
                    F_First_show = Value;
                    return true;
                case 81:
                    F_flag_activated = Value;
                    return true;
                case 82:
                    return false;
                // Do_not_use_flags is the last field this setter accepts; 84 to 86 all return
                // false.
                case 83:
                    F_Do_not_use_flags = Value;
                    return true;
                case 84:
                    return false;
                case 85:
                    return false;
                case 86:
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Stores Value into an int or byte field for indices 2, 5, 10, 11, 17, 28, 30, 31, 33, 38,
        /// 39, 43, 56, 79, 82 and 84, returning true. Every other index returns false without a
        /// write. Indices 17, 31, 39, 43, 56 and 79 go through a byte cast, so only values 0 to 255
        /// come back unchanged.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    F_Handle = Value;
                    return true;
                case 3:
                    return false;
                case 4:
                    return false;
                case 5:
                    F_local_window_handle = Value;
                    return true;
                case 6:
                    return false;
                case 7:
                    return false;
                case 8:
                    return false;
                case 9:
                    return false;
                case 10:
                    F_Custom_foreground = Value;
                    return true;
                case 11:
                    F_Custom_background = Value;
                    return true;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                case 16:
                    return false;
                // (byte)Value keeps the low eight bits in an unchecked context. For example, 256
                // stores 0 and -1 stores 255, and the method still returns true.
                case 17:
                    F_reason_closing = (byte)Value;
                    return true;
                case 18:
                    return false;
                case 19:
                    return false;
                case 20:
                    return false;
                case 21:
                    return false;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    return false;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    F_count_sel_change = Value;
                    return true;
                case 29:
                    return false;
                case 30:
                    F_level_event = Value;
                    return true;
                case 31:
                    F_level_inc_on_event_kind = (byte)Value;
                    return true;
                case 32:
                    return false;
                case 33:
                    F_suspended_count = Value;
                    return true;
                case 34:
                    return false;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    return false;
                // In_long_operation is stored as a full int, unlike Current_event just below,
                // which is narrowed to a byte.
                case 38:
                    F_In_long_operation = Value;
                    return true;
                case 39:
                    F_Current_event = (byte)Value;
                    return true;
                case 40:
                    return false;
                case 41:
                    return false;
                case 42:
                    return false;
                case 43:
                    F_local_form_state = (byte)Value;
                    return true;
                case 44:
                    return false;
                case 45:
                    return false;
                case 46:
                    return false;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    return false;
                case 52:
                    return false;
                case 53:
                    return false;
                case 54:
                    return false;
                case 55:
                    return false;
                // Mode is narrowed the same way as the inherited byte fields, so 300 is stored as
                // 44.
                case 56:
                    F_Mode = (byte)Value;
                    return true;
                case 57:
                    return false;
                case 58:
                    return false;
                case 59:
                    return false;
                case 60:
                    return false;
                case 61:
                    return false;
                case 62:
                    return false;
                case 63:
                    return false;
                case 64:
                    return false;
                case 65:
                    return false;
                case 66:
                    return false;
                case 67:
                    return false;
                case 68:
                    return false;
                case 69:
                    return false;
                case 70:
                    return false;
                case 71:
                    return false;
                case 72:
                    return false;
                case 73:
                    return false;
                case 74:
                    return false;
                case 75:
                    return false;
                case 76:
                    return false;
                case 77:
                    return false;
                case 78:
                    return false;
                // previous is narrowed like Mode.
                case 79:
                    F_previous = (byte)Value;
                    return true;
                case 80:
                    return false;
                case 81:
                    return false;
                // count_lines and found_len (84) take Value unchanged; negative numbers are stored
                // as given.
                case 82:
                    F_count_lines = Value;
                    return true;
                case 83:
                    return false;
                case 84:
                    F_found_len = Value;
                    return true;
                case 85:
                    return false;
                case 86:
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// No field in the table is accepted as a double, so every index, in range or not, returns
        /// false and Value is never stored.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    return false;
                case 3:
                    return false;
                case 4:
                    return false;
                case 5:
                    return false;
                case 6:
                    return false;
                case 7:
                    return false;
                case 8:
                    return false;
                case 9:
                    return false;
                case 10:
                    return false;
                case 11:
                    return false;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                case 16:
                    return false;
                case 17:
                    return false;
                case 18:
                    return false;
                case 19:
                    return false;
                case 20:
                    return false;
                case 21:
                    return false;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    return false;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    return false;
                case 29:
                    return false;
                case 30:
                    return false;
                case 31:
                    return false;
                case 32:
                    return false;
                case 33:
                    return false;
                case 34:
                    return false;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    return false;
                case 38:
                    return false;
                case 39:
                    return false;
                case 40:
                    return false;
                case 41:
                    return false;
                case 42:
                    return false;
                case 43:
                    return false;
                case 44:
                    return false;
                case 45:
                    return false;
                case 46:
                    return false;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    return false;
                case 52:
                    return false;
                case 53:
                    return false;
                case 54:
                    return false;
                case 55:
                    return false;
                case 56:
                    return false;
                case 57:
                    return false;
                case 58:
                    return false;
                case 59:
                    return false;
                case 60:
                    return false;
                case 61:
                    return false;
                case 62:
                    return false;
                case 63:
                    return false;
                case 64:
                    return false;
                case 65:
                    return false;
                case 66:
                    return false;
                case 67:
                    return false;
                case 68:
                    return false;
                case 69:
                    return false;
                case 70:
                    return false;
                case 71:
                    return false;
                case 72:
                    return false;
                case 73:
                    return false;
                case 74:
                    return false;
                case 75:
                    return false;
                case 76:
                    return false;
                case 77:
                    return false;
                case 78:
                    return false;
                case 79:
                    return false;
                case 80:
                    return false;
                case 81:
                    return false;
                case 82:
                    return false;
                case 83:
                    return false;
                case 84:
                    return false;
                case 85:
                    return false;
                case 86:
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Stores Value for indices 0, 6, 20, 24, 40, 46 and 85, the same set the string getter
        /// reads, so only these round-trip. Any other index returns false. An index above 86 has no
        /// case and drops to the return after the switch.
        /// </summary>
        public override bool RTTI_object_set_string(int index, String Value, int Index_in_array)
        {
            switch (index)
            {
                // Value is stored as given, so a null string is kept rather than converted to "".
                case 0:
                    F_Alias = Value;
                    return true;
                case 1:
                    return false;
                case 2:
                    return false;
                case 3:
                    return false;
                case 4:
                    return false;
                case 5:
                    return false;
                case 6:
                    F_local_caption = Value;
                    return true;
                case 7:
                    return false;
                case 8:
                    return false;
                case 9:
                    return false;
                case 10:
                    return false;
                case 11:
                    return false;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                case 16:
                    return false;
                case 17:
                    return false;
                case 18:
                    return false;
                case 19:
                    return false;
                case 20:
                    F_menu_alias = Value;
                    return true;
                case 21:
                    return false;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    F_Current_column = Value;
                    return true;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    return false;
                case 29:
                    return false;
                case 30:
                    return false;
                case 31:
                    return false;
                case 32:
                    return false;
                case 33:
                    return false;
                case 34:
                    return false;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    return false;
                case 38:
                    return false;
                case 39:
                    return false;
                case 40:
                    F_Alias_current_event = Value;
                    return true;
                case 41:
                    return false;
                case 42:
                    return false;
                case 43:
                    return false;
                case 44:
                    return false;
                case 45:
                    return false;
                case 46:
                    F_Answer = Value;
                    return true;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    return false;
                case 52:
                    return false;
                case 53:
                    return false;
                case 54:
                    return false;
                case 55:
                    return false;
                case 56:
                    return false;
                case 57:
                    return false;
                case 58:
                    return false;
                case 59:
                    return false;
                case 60:
                    return false;
                case 61:
                    return false;
                case 62:
                    return false;
                case 63:
                    return false;
                case 64:
                    return false;
                case 65:
                    return false;
                case 66:
                    return false;
                case 67:
                    return false;
                case 68:
                    return false;
                case 69:
                    return false;
                case 70:
                    return false;
                case 71:
                    return false;
                case 72:
                    return false;
                case 73:
                    return false;
                case 74:
                    return false;
                case 75:
                    return false;
                case 76:
                    return false;
                case 77:
                    return false;
                case 78:
                    return false;
                case 79:
                    return false;
                case 80:
                    return false;
                case 81:
                    return false;
                case 82:
                    return false;
                case 83:
                    return false;
                case 84:
                    return false;
                // F_orig is the only field of this class writable as a string.
                case 85:
                    F_orig = Value;
                    return true;
                case 86:
                    return false;
            }
            // Reached for any index with no case in the switch.
            return false;
        }
        /// <summary>
        /// Typed view of the base write link. New points it at the object itself, while
        /// init_class_C_Find_text points the NONE object's link at the dummy. The getter's cast
        /// returns null for a null link and throws InvalidCastException if the link holds an object
        /// of another type.
        /// </summary>
        public new C_Find_text Write
        {
            get
            {
                return (C_Find_text)write;
            }
            set
            {
                write = value;
            }
        }
        /// <summary>
        /// Builds a fully initialised instance. It creates the object and attaches a hard and a
        /// weak Ref_obj (second arguments 0 and 1). It then points Write at the object itself,
        /// fills every table field through Do_init_fields, and returns the hard link rather than
        /// the object.
        /// </summary>
        public static Ref_obj New()
        {
            C_Find_text result;
            result = new C_Find_text();
            result.hard_link = new Ref_obj(result, 0);
            result.weak_link = new Ref_obj(result, 1);
            result.Write = result;

            // Do_init_fields reads other classes' NONE objects (C_Control, C_Screen, C_Form,
            // C_Button, C_Checkbox and others). Their class initialisation must already have run:
            // a null NoneObj there throws NullReferenceException when its hard_link is read.
            Do_init_fields(result);
            return result.hard_link;
        }
        /// <summary>
        /// Assigns every field the RTTI table knows, the inherited ones first in index order and
        /// then this class's. Object references get a class's NONE hard link rather than null.
        /// Collections are new DynAObjHard, DynAInt or DynAStr objects, each DynAObjHard given the
        /// matching NONE link. The rectangle and key-info values get fresh New instances.
        /// </summary>
        public static void Do_init_fields(C_Find_text Result)
        {
            Result.F_Alias = "";
            // Each instance gets its own collection objects. Only the NONE link passed to each
            // DynAObjHard constructor is shared.
            Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_Handle = 0;
            Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
            Result.F_in_construct = false;
            Result.F_local_window_handle = 0;
            Result.F_local_caption = "";
            Result.F_No_frame = false;
            Result.F_No_borders = false;
            Result.F_Custom_colors = false;
            Result.F_Custom_foreground = 0;
            Result.F_Custom_background = 0;
            // St_rect.New gives this instance its own rectangle, unlike the NONE links, which
            // every instance shares.
            Result.F_local_form_bounds = C_Geometry.St_rect.New();
            Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
            Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
            Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
            Result.F_local_form_visible = false;
            Result.F_reason_closing = 0;
            Result.F_Closed = false;
            Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_menu_alias = "";
            Result.F_tracking_menu_sel = false;
            Result.F_columns = new DynAInt();
            Result.F_aliases = new DynAStr();
            Result.F_Current_column = "";
            Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
            // Key gets its own St_key_info through New, so no two forms share key state.
            Result.F_Key = C_Form.St_key_info.New();
            Result.F_count_sel_change = 0;
            Result.F_any_change_handling = false;
            Result.F_level_event = 0;
            Result.F_level_inc_on_event_kind = 0;
            Result.F_need_any_change = false;
            Result.F_suspended_count = 0;
            Result.F_any_change_while_suspended = false;
            Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            // The only inherited boolean set to true here; every other inherited flag starts
            // false.
            Result.F_Can_stop_long_operation = true;
            Result.F_In_long_operation = 0;
            Result.F_Current_event = 0;
            Result.F_Alias_current_event = "";
            Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link;
            Result.F_loaded_bounds = false;
            Result.F_local_form_state = 0;
            Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_Ready = false;
            Result.F_Answer = "";
            // From here on the fields are this class's own, assigned in declaration order with
            // static DATA skipped.
            Result.F_Main_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
            Result.F_Results = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Search_forward = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Search_backwards = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Cancel = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Replace_next = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Replace_all = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Close_replace = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Mode = 0;
            Result.F_Any_part_of_word = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_In_current_fun = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Skip_line_comments = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Case_sensitive = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Whole_words = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Ignore_spaces = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Loop_search = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Skip_comments = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Search_in_all = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_History = C_Listbox.NoneObj_C_Listbox.hard_link;
            Result.F_Search = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Memo = C_Memo.NoneObj_C_Memo.hard_link;
            Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Replace_to_label = C_Label.NoneObj_C_Label.hard_link;
            Result.F_case_sensitive1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_ignore_spaces1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_loop_search1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_skip_comments1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_search_in_all1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_words = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_previous = 0;
            // First_show is the only field of this class that starts true; a caller can clear it
            // through the bool setter at index 80.
            Result.F_First_show = true;
            Result.F_flag_activated = false;
            Result.F_count_lines = 0;
            Result.F_Do_not_use_flags = false;
            Result.F_found_len = 0;
            Result.F_orig = "";
        }
        /// <summary>
        /// Same construction and linking as New, but the hard link's second argument is 2 and
        /// Do_init_fields is not called. This class's Ref_obj fields therefore stay null and
        /// First_show stays false. init_class_C_Find_text uses it for both placeholders.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Find_text result;
            result = new C_Find_text();
            result.hard_link = new Ref_obj(result, 2);
            result.weak_link = new Ref_obj(result, 1);
            result.Write = result;
            return result.hard_link;
        }
        /// <summary>
        /// New followed by Owned_by(owner) on the created object. The return value is the new
        /// object's hard link, not owner.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj result = C_Find_text.New();
            result.Obj.Owned_by(owner);
            return result;
        }
        /// <summary>
        /// Must run before anything reads NoneObj_C_Find_text or calls NONE_obj_instance, which
        /// would otherwise hit a null reference. Running it again replaces both placeholders with
        /// new objects, and links already handed out keep pointing at the old ones.
        /// </summary>
        public static void init_class_C_Find_text()
        {
            NoneObj_C_Find_text = (C_Find_text)New_nofields().Obj;
            // The NONE object's hard link gets Count -1, a value New never assigns, and
            // Is_NONE_object marks the instance as the placeholder.
            NoneObj_C_Find_text.hard_link.Count = -1;
            NoneObj_C_Find_text.Is_NONE_object = true;
            DummyObj_C_Find_text = (C_Find_text)New_nofields().Obj;
            // Redirects the NONE object's Write to the dummy, so writes through it do not alter
            // the shared placeholder.
            NoneObj_C_Find_text.write = DummyObj_C_Find_text;
            // Both placeholders replace the Methods_C_Find_text made by the constructor with a
            // Noneclass_C_Find_text. Calls through their DO therefore go to that class.
            NoneObj_C_Find_text.DO = new Noneclass_C_Find_text(NoneObj_C_Find_text);
            DummyObj_C_Find_text.DO = new Noneclass_C_Find_text(DummyObj_C_Find_text);
        }
        /// <summary>
        /// Points to the base form's placeholder rather than this class's own.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return C_Form.NoneObj_C_Form;
        }
        /// <summary>
        /// Returns this class's placeholder link, which is null until init_class_C_Find_text has
        /// run.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Find_text.hard_link;
        }
        /// <summary>
        /// Typed view of DO. On the placeholders DO holds a Noneclass_C_Find_text, so the cast
        /// succeeds there only if that class derives from Methods_C_Find_text; otherwise it throws
        /// InvalidCastException.
        /// </summary>
        public new Methods_C_Find_text Do
        {
            get
            {
                return (Methods_C_Find_text)DO;
            }
        }
        /// <summary>
        /// Scans X_S left to right, toggling In_string at each double quote. At the first '/'
        /// outside quotes that is followed by another '/', it returns AL4_system.Substring(X_S, 0,
        /// i - 1); if no such pair exists, X_S comes back unchanged. Example: in a"//"b//c the
        /// slashes at 2 and 3 lie inside quotes and are skipped. The pair at 6 and 7 triggers the
        /// cut with bounds 0 and 5.
        /// </summary>
        public static String M_Remove_ending_comments(String X_S)
        {
            Boolean In_string = false;
            Int32 i = 0;
            String s = "";
            In_string = false;
            // (X_S.Length - 2) + 1 is Length - 1, so i stops one short of the last character and i
            // + 1 is always a valid position. Strings of length 0 or 1 skip the loop and are
            // returned whole.
            for (i = 0; i < (X_S.Length - 2) + 1; i++ )
            {
                // Each pass decrements the shared static counter. It is not reset here, so once it
                // is negative, check_long_operation runs on every further pass unless that call
                // raises it again.
                if (--AL4_system.global_activity_counter < 0)
                {
                    AL4_system.check_long_operation();
                }
                // -1 means the symbol is neither a quote nor a slash. The first switch maps '"' to
                // 0 and '/' to 1, and any other symbol leaves -1, which the second switch ignores.
                int when_0 = -1;
                String which_0 = AL4_system.Single_symbol(X_S, i);
                switch (which_0)
                {
                    case "\"":
                        if (which_0 == "\"") when_0 = 0;
                        break;
                    case "/":
                        if (which_0 == "/") when_0 = 1;
                        break;
                }
                switch (when_0)
                {
                    case 0:
                        // Quotes are paired only by count, so the second quote closes the string.
                        // In "a" // b the slashes after the closing quote are treated as a
                        // comment.
                        In_string = !In_string;
                        break;
                    case 1:
                        // A lone slash, as in a / b, does not cut the line because the next symbol
                        // must also be '/'. A pair inside quotes is skipped because In_string is
                        // true.
                        if (!In_string && "/".Equals(AL4.AL4_system.Single_symbol(X_S, (i + 1))))
                        {
                            s = AL4.AL4_system.Substring(X_S, 0, (i - 1));
                            return s;
                        }
                        break;
                }
                
            }
            // Reached when the scan finds no comment pair outside quotes, including every string
            // shorter than two characters.
            s = X_S;
            return s;
        }
        /// <summary>
        /// Returns the run of spaces and tabs at the start of X_S. At the first symbol that is
        /// neither, it returns AL4_system.Substring(X_S, 0, i - 1), and if X_S is empty or entirely
        /// blank, X_S comes back whole. Example: for two tabs followed by x = 1, i stops at 2 and
        /// the call passes bounds 0 and 1.
        /// </summary>
        public static String M_first_spaces_tabs(String X_S)
        {
            Int32 i = 0;
            String s = "";
            // (X_S.Length - 1) + 1 is Length, so every character is examined. An empty string
            // skips the loop and is returned as is.
            for (i = 0; i < (X_S.Length - 1) + 1; i++)
            {
                // Same shared activity counter as in M_Remove_ending_comments, decremented once
                // per character examined.
                if (--AL4_system.global_activity_counter < 0)
                {
                    AL4_system.check_long_operation();
                }
                // " " + '\t' builds a two-character string of a space and a tab. Contains then
                // tells whether the current symbol is one of them, and the first symbol that is
                // not ends the scan.
                if (!(" " + '\t').Contains(AL4_system.Single_symbol(X_S, i)))
                {
                    s = AL4_system.Substring(X_S, 0, (i - 1));
                    return s;
                }
            }
            // Reached only when no non-blank symbol was found, so the whole string is leading
            // blank space.
            s = X_S;
            return s;
        }
    }
}
