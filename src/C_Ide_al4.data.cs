/*
 * Holds the state of the IDE's main editor form and builds its objects. New makes a form and runs
 * Do_init_fields, which first lets C_Form set the inherited fields and then gives every field of
 * this form its start value. init_class_C_Ide_al4 makes the NONE and dummy forms without field
 * values and sends writes through the NONE form to the dummy. The RTTI methods name the fields by
 * row number. The static helpers are plain string and flag functions that the Methods_C_Ide_al4
 * parts call for menus, tabs, names and line numbers. Three nested records hold navigation points,
 * hint positions and recorded keys.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Data half of the IDE's main form: the fields named by the RTTI switch in C_Ide_al4.cs (rows
    /// 48 to 170, in the same order), creation, the NONE object, the nested records and the static
    /// helpers the Methods_C_Ide_al4 pieces call as C_Ide_al4.M_...
    /// </summary>
    public partial class C_Ide_al4 : C_Form
    {
        /// <summary>
        /// Offset of this class's labels in the shared AL4_system.Localize_str table. Label k of
        /// this class sits at Localize_str[k + First_localize_item], so the caption is label 0 and
        /// the tooltips are labels 144 to 149, all from the same base.
        /// </summary>
        public static int First_localize_item;
        /// <summary>
        /// Stands for "no IDE form" in reference fields. init_class_C_Ide_al4 sets its hard link
        /// count to -1, flags it as the NONE object and redirects its writes to DummyObj_C_Ide_al4.
        /// </summary>
        public static C_Ide_al4 NoneObj_C_Ide_al4;
        /// <summary>
        /// Receives writes made through the NONE form, so the NONE object itself is not changed by
        /// them.
        /// </summary>
        public static C_Ide_al4 DummyObj_C_Ide_al4;
        public Ref_obj F_File_menu;
        public Ref_obj F_Edit_menu;
        public Ref_obj F_View_menu;
        public Ref_obj F_Project_menu;
        public Ref_obj F_Help_menu;
        public Ref_obj F_T_Save;
        public Ref_obj F_T_Save_all;
        public Ref_obj F_T_Find_back;
        public Ref_obj F_T_Find_forward;
        public Ref_obj F_T_Undo;
        public Ref_obj F_T_Redo;
        public Ref_obj F_P_Markers;
        public Ref_obj F_Header;
        public Ref_obj F_Edit;
        public Ref_obj F_Position_info;
        public Ref_obj F_Other_info;
        public Ref_obj F_Function_param;
        public Ref_obj F_b_back;
        public Ref_obj F_b_jump;
        public Ref_obj F_b_forw;
        public Ref_obj F_Words;
        public bool F_In_paste_select;
        public Ref_obj F_Timer_suggest;
        /// <summary>
        /// Each form starts with its own empty list (Do_init_fields), not a shared one.
        /// </summary>
        public DynAStr F_System_functions_list;
        public Ref_obj F_Open;
        public Ref_obj F_Open_proj;
        public Ref_obj F_Save;
        public bool F_Dark_theme;
        public bool F_Line_numbers;
        public bool F_Zebra_lines;
        public bool F_Large_headers;
        public bool F_Color_nesting;
        public bool F_Show_class;
        public bool F_Show_lines;
        public bool F_Smooth_font;
        public bool F_Show_caret_mark;
        public bool F_Treat_long_comments;
        public bool F_Alter_colors;
        public bool F_Alter_background;
        public bool F_Background_modified;
        public bool F_Shaped_special;
        public bool F_Super_bold;
        public bool F_Bold_assign;
        public Ref_obj F_Root_other_lang;
        public bool F_Highlight_nonlatin;
        public bool F_Right_border_line;
        public bool F_Highlight_brackets;
        public bool F_Use_overwrite;
        public bool F_Overwrite_mode;
        public double F_Font_size;
        public string F_Font_name;
        public bool F_Hints_key;
        public bool F_Hints_mouse;
        public bool F_Lines_branches;
        public bool F_Instant_code;
        public bool F_Mark_highlighted_pos;
        public bool F_Text_only;
        public int F_Wheel_speed;
        public bool F_Default_encoding_UTF8;
        public double F_Char_w;
        public double F_noff;
        /// <summary>
        /// A rectangle record of its own, made per form in Do_init_fields.
        /// </summary>
        public Ref_obj F_nsiz;
        public string F_Current_lang;
        public bool F_constructed;
        /// <summary>
        /// List of C_Ide_source objects. It is built with C_Ide_source's NONE link, which is also
        /// the start value of F_Previous_source.
        /// </summary>
        public DynAObjHard F_Sources;
        public Ref_obj F_Previous_source;
        public bool F_dont_show_already_opened;
        public bool F_do_not_save;
        public bool F_saved_after_undo;
        public Ref_obj F_class_w;
        public Ref_obj F_project_w;
        public Ref_obj F_about;
        public int F_mouse_in_bookmark;
        public Ref_obj F_numbers_font;
        public Ref_obj F_text_font;
        public int F_BACKGROUND_ALTER;
        public Ref_obj F_caret_pos;
        public Ref_obj F_FC_dialog;
        public Ref_obj F_Time_ignore_mouse;
        public bool F_extra_char;
        public bool F_keep_suggestion;
        public Ref_obj F_last_descr;
        public DynAStr F_special_baks_words;
        public bool F_ignore_word_sel;
        public Ref_obj F_time_LMB;
        public bool F_mouse_LMB;
        public bool F_dragging_in_fun_param;
        public Ref_obj F_prev_mouse_pos;
        public string F_word_under_cursor;
        public int F_Y_under;
        public int F_X1_under;
        public int F_X2_under;
        public string F_tooltip_text;
        public double F_tooltip_pos;
        public DynAStr F_history_paste;
        public bool F_resizing_fun_param;
        public Ref_obj F_Dialog_font;
        public Ref_obj F_Find_dialog;
        public Ref_obj F_Goto_dialog;
        /// <summary>
        /// Recorded St_key_event records, built with that record's NONE link. F_play_pos starts at
        /// 0 and the three macro flags below start false.
        /// </summary>
        public DynAObjHard F_macro_rec;
        public int F_play_pos;
        public bool F_Recording_macro_command;
        public bool F_Playing_macro_command;
        public bool F_executing_macro;
        /// <summary>
        /// List of St_navigation_pos records. F_n_pos starts at -1 while the list is still empty,
        /// so it points before its first entry.
        /// </summary>
        public DynAObjHard F_navigation;
        public int F_n_pos;
        public DynAStr F_declaration_hint;
        public DynAObjHard F_declaration_mark;
        public double F_x_hint;
        public double F_y_hint;
        public bool F_restoring_state;
        public string F_state_suffix;
        public bool F_restored;
        /// <summary>
        /// List of C_Indexed_classes objects. F_Embedded below starts as the NONE object of the
        /// same class.
        /// </summary>
        public DynAObjHard F_Indexed_classes;
        public Ref_obj F_Embedded;
        public bool F_Show_designer;
        public Ref_obj F_Designer;
        public Ref_obj F_Report_editor;
        public bool F_show_diagrams;
        public Ref_obj F_VDiag;
        public bool F_Ignore_cs;
        public Ref_obj F_Errors_warnings;
        /// <summary>
        /// Static text table shared by every IDE form. The RTTI methods report it as row 171.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new string[] { "" });

        public C_Ide_al4()
        {
            // Every form made by the constructor gets Methods_C_Ide_al4 as its methods object. For
            // the NONE and dummy forms, init_class_C_Ide_al4 replaces it afterwards with
            // Noneclass_C_Ide_al4.
            DO = new Methods_C_Ide_al4(this);
        }

        public override int RTTI_object_type()
        {
            return 7;
        }

        /// <summary>
        /// Rows 0 to 47 are the C_Form fields, 48 to 170 this form's own, 171 its DATA; the count
        /// matches the info switch in C_Ide_al4.cs. F_Ignore_cs, used only by the debugger, and
        /// F_Errors_warnings have no row there. Rows 108, 125 and 156 (a real, an int, an int) belong to
        /// no field the code reads, so no field is declared for them and their name is "".
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 172;
        }

        /// <summary>
        /// Rows 48 to 171 are answered here. Any other index, the C_Form rows 0 to 47 included,
        /// falls through to the base class.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 48: return "File_menu";
                case 49: return "Edit_menu";
                case 50: return "View_menu";
                case 51: return "Project_menu";
                case 52: return "Help_menu";
                case 53: return "T_Save";
                case 54: return "T_Save_all";
                case 55: return "T_Find_back";
                case 56: return "T_Find_forward";
                case 57: return "T_Undo";
                case 58: return "T_Redo";
                case 59: return "P_Markers";
                case 60: return "Header";
                case 61: return "Edit";
                case 62: return "Position_info";
                case 63: return "Other_info";
                case 64: return "Function_param";
                case 65: return "b_back";
                case 66: return "b_jump";
                case 67: return "b_forw";
                case 68: return "Words";
                case 69: return "In_paste_select";
                case 70: return "Timer_suggest";
                case 71: return "System_functions_list";
                case 72: return "Open";
                case 73: return "Open_proj";
                case 74: return "Save";
                case 75: return "Dark_theme";
                case 76: return "Line_numbers";
                case 77: return "Zebra_lines";
                case 78: return "Large_headers";
                case 79: return "Color_nesting";
                case 80: return "Show_class";
                case 81: return "Show_lines";
                case 82: return "Smooth_font";
                case 83: return "Show_caret_mark";
                case 84: return "Treat_long_comments";
                case 85: return "Alter_colors";
                case 86: return "Alter_background";
                case 87: return "Background_modified";
                case 88: return "Shaped_special";
                case 89: return "Super_bold";
                case 90: return "Bold_assign";
                case 91: return "Root_other_lang";
                case 92: return "Highlight_nonlatin";
                case 93: return "Right_border_line";
                case 94: return "Highlight_brackets";
                case 95: return "Use_overwrite";
                case 96: return "Overwrite_mode";
                case 97: return "Font_size";
                case 98: return "Font_name";
                case 99: return "Hints_key";
                case 100: return "Hints_mouse";
                case 101: return "Lines_branches";
                case 102: return "Instant_code";
                case 103: return "Mark_highlighted_pos";
                case 104: return "Text_only";
                case 105: return "Wheel_speed";
                case 106: return "Default_encoding_UTF8";
                case 107: return "Char_w";
                // The row keeps its slot with an empty name so that the rows after it keep their
                // numbers, which must match the info switch row for row.
                case 108: return "";
                case 109: return "noff";
                case 110: return "nsiz";
                case 111: return "Current_lang";
                case 112: return "constructed";
                case 113: return "Sources";
                case 114: return "Previous_source";
                case 115: return "dont_show_already_opened";
                case 116: return "do_not_save";
                case 117: return "saved_after_undo";
                case 118: return "class_w";
                case 119: return "project_w";
                case 120: return "about";
                case 121: return "mouse_in_bookmark";
                case 122: return "numbers_font";
                case 123: return "text_font";
                case 124: return "BACKGROUND_ALTER";
                case 125: return "";
                case 126: return "caret_pos";
                case 127: return "FC_dialog";
                case 128: return "Time_ignore_mouse";
                case 129: return "extra_char";
                case 130: return "keep_suggestion";
                case 131: return "last_descr";
                case 132: return "special_baks_words";
                case 133: return "ignore_word_sel";
                case 134: return "time_LMB";
                case 135: return "mouse_LMB";
                case 136: return "dragging_in_fun_param";
                case 137: return "prev_mouse_pos";
                case 138: return "word_under_cursor";
                case 139: return "Y_under";
                case 140: return "X1_under";
                case 141: return "X2_under";
                case 142: return "tooltip_text";
                case 143: return "tooltip_pos";
                case 144: return "history_paste";
                case 145: return "resizing_fun_param";
                case 146: return "Dialog_font";
                case 147: return "Find_dialog";
                case 148: return "Goto_dialog";
                case 149: return "macro_rec";
                case 150: return "play_pos";
                case 151: return "Recording_macro_command";
                case 152: return "Playing_macro_command";
                case 153: return "executing_macro";
                case 154: return "navigation";
                case 155: return "n_pos";
                case 156: return "";
                case 157: return "declaration_hint";
                case 158: return "declaration_mark";
                case 159: return "x_hint";
                case 160: return "y_hint";
                case 161: return "restoring_state";
                case 162: return "state_suffix";
                case 163: return "restored";
                case 164: return "Indexed_classes";
                case 165: return "Embedded";
                case 166: return "Show_designer";
                case 167: return "Designer";
                case 168: return "Report_editor";
                case 169: return "show_diagrams";
                case 170: return "VDiag";
                case 171: return "DATA";
            }
            // Indexes outside 48 to 171 reach this line, so C_Form names its own rows.
            return base.RTTI_object_field_name(index);
        }

        /// <summary>
        /// The object that writes go to. New sets it to the form itself, while the NONE form's
        /// write points at the dummy, so Write on the NONE form returns the dummy.
        /// </summary>
        public new C_Ide_al4 Write
        {
            get { return (C_Ide_al4)write; }
            set { write = value; }
        }

        /// <summary>
        /// Makes a working form. The hard link is created with 0 and the weak link with 1, and
        /// Write is set before Do_init_fields runs. The caller receives the hard link.
        /// </summary>
        public static Ref_obj New()
        {
            C_Ide_al4 Result = new C_Ide_al4();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }

        /// <summary>
        /// The form fields are set by C_Form's initialiser, then this form's own. Reference fields
        /// start at the NONE object of their class, records as fresh records, lists empty.
        /// </summary>
        public static void Do_init_fields(C_Ide_al4 Result)
        {
            // The base initialiser runs first, so C_Form's fields are set before this form's own.
            // Every class whose NONE object is read below must already have run its init_class;
            // otherwise NoneObj_... is still null and reading hard_link from it throws.
            C_Form.Do_init_fields(Result);
            Result.F_File_menu = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Edit_menu = C_Button.NoneObj_C_Button.hard_link;
            Result.F_View_menu = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Project_menu = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Help_menu = C_Button.NoneObj_C_Button.hard_link;
            Result.F_T_Save = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_T_Save_all = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_T_Find_back = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_T_Find_forward = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_T_Undo = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_T_Redo = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_P_Markers = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Header = C_Paint_tabs.NoneObj_C_Paint_tabs.hard_link;
            Result.F_Edit = C_Paint_lines.NoneObj_C_Paint_lines.hard_link;
            Result.F_Position_info = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Other_info = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Function_param = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_b_back = C_Button.NoneObj_C_Button.hard_link;
            Result.F_b_jump = C_Button.NoneObj_C_Button.hard_link;
            Result.F_b_forw = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Words = C_Listbox.NoneObj_C_Listbox.hard_link;
            Result.F_In_paste_select = false;
            Result.F_Timer_suggest = C_Timer.NoneObj_C_Timer.hard_link;
            Result.F_System_functions_list = new DynAStr();
            Result.F_Open = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
            Result.F_Open_proj = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
            Result.F_Save = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
            Result.F_Dark_theme = false;
            // Until M_restore_state reads a saved state these are the view settings of a first start;
            // 12 points is the size "V_FONT_12" resets to, 3 the wheel speed M_restore_state falls back to.
            Result.F_Line_numbers = true;
            Result.F_Zebra_lines = false;
            Result.F_Large_headers = false;
            Result.F_Color_nesting = false;
            Result.F_Show_class = false;
            Result.F_Show_lines = false;
            Result.F_Smooth_font = false;
            Result.F_Show_caret_mark = false;
            Result.F_Treat_long_comments = false;
            Result.F_Alter_colors = false;
            Result.F_Alter_background = false;
            Result.F_Background_modified = false;
            Result.F_Shaped_special = false;
            Result.F_Super_bold = false;
            Result.F_Bold_assign = false;
            Result.F_Root_other_lang = C_Other_languages.NoneObj_C_Other_languages.hard_link;
            Result.F_Highlight_nonlatin = false;
            Result.F_Right_border_line = false;
            Result.F_Highlight_brackets = true;
            Result.F_Use_overwrite = false;
            Result.F_Overwrite_mode = false;
            Result.F_Font_size = 12.0;
            Result.F_Font_name = "Courier New";
            Result.F_Hints_key = true;
            Result.F_Hints_mouse = true;
            Result.F_Lines_branches = true;
            Result.F_Instant_code = true;
            Result.F_Mark_highlighted_pos = true;
            Result.F_Text_only = false;
            Result.F_Wheel_speed = 3;
            Result.F_Default_encoding_UTF8 = false;
            Result.F_Char_w = 0.0;
            Result.F_noff = 0.0;
            // These records are made fresh for each form and not taken from a shared NONE record:
            // F_nsiz, F_caret_pos, F_Time_ignore_mouse, F_last_descr, F_time_LMB and
            // F_prev_mouse_pos. Writing into one form's record therefore does not reach another
            // form.
            Result.F_nsiz = C_Geometry.St_rect.New();
            Result.F_Current_lang = "";
            Result.F_constructed = false;
            Result.F_Sources = new DynAObjHard(C_Ide_source.NoneObj_C_Ide_source.hard_link);
            Result.F_Previous_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            Result.F_dont_show_already_opened = false;
            Result.F_do_not_save = false;
            Result.F_saved_after_undo = false;
            Result.F_class_w = C_Class_wizard.NoneObj_C_Class_wizard.hard_link;
            Result.F_project_w = C_Project_wizard.NoneObj_C_Project_wizard.hard_link;
            Result.F_about = C_About.NoneObj_C_About.hard_link;
            // Starts at -1, as do F_Y_under and F_n_pos, while the other ints start at 0.
            Result.F_mouse_in_bookmark = -1;
            Result.F_numbers_font = C_Font.NoneObj_C_Font.hard_link;
            Result.F_text_font = C_Font.NoneObj_C_Font.hard_link;
            // The tint (green) mixed into the background of long-comment lines with Alter_background.
            Result.F_BACKGROUND_ALTER = -16711936;
            Result.F_caret_pos = C_Geometry.St_point.New();
            Result.F_FC_dialog = C_File_changed_dialog.NoneObj_C_File_changed_dialog.hard_link;
            Result.F_Time_ignore_mouse = C_Date_time.St_date_time.New();
            Result.F_extra_char = false;
            Result.F_keep_suggestion = false;
            Result.F_last_descr = C_Ide_al4.St_description_pos.New();
            Result.F_special_baks_words = new DynAStr();
            Result.F_ignore_word_sel = false;
            Result.F_time_LMB = C_Date_time.St_date_time.New();
            Result.F_mouse_LMB = false;
            Result.F_dragging_in_fun_param = false;
            Result.F_prev_mouse_pos = C_Geometry.St_point.New();
            Result.F_word_under_cursor = "";
            Result.F_Y_under = -1;
            Result.F_X1_under = 0;
            Result.F_X2_under = 0;
            Result.F_tooltip_text = "";
            Result.F_tooltip_pos = 0.0;
            Result.F_history_paste = new DynAStr();
            Result.F_resizing_fun_param = false;
            Result.F_Dialog_font = C_Select_font.NoneObj_C_Select_font.hard_link;
            Result.F_Find_dialog = C_Find_text.NoneObj_C_Find_text.hard_link;
            Result.F_Goto_dialog = C_Goto_line.NoneObj_C_Goto_line.hard_link;
            Result.F_macro_rec = new DynAObjHard(C_Ide_al4.St_key_event.NoneObj_St_key_event.hard_link);
            Result.F_play_pos = 0;
            Result.F_Recording_macro_command = false;
            Result.F_Playing_macro_command = false;
            Result.F_executing_macro = false;
            Result.F_navigation = new DynAObjHard(C_Ide_al4.St_navigation_pos.NoneObj_St_navigation_pos.hard_link);
            // -1 together with the empty F_navigation list: there is no current navigation point
            // yet.
            Result.F_n_pos = -1;
            Result.F_declaration_hint = new DynAStr();
            Result.F_declaration_mark = new DynAObjHard(C_Line_markup.NoneObj_C_Line_markup.hard_link);
            Result.F_x_hint = 0.0;
            Result.F_y_hint = 0.0;
            Result.F_restoring_state = false;
            Result.F_state_suffix = "";
            Result.F_restored = false;
            Result.F_Indexed_classes = new DynAObjHard(C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link);
            Result.F_Embedded = C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link;
            Result.F_Show_designer = false;
            Result.F_Designer = C_Designer.NoneObj_C_Designer.hard_link;
            Result.F_Report_editor = C_Report_editor.NoneObj_C_Report_editor.hard_link;
            Result.F_show_diagrams = true;
            Result.F_VDiag = C_View_diagram.NoneObj_C_View_diagram.hard_link;
            Result.F_Ignore_cs = false;
            Result.F_Errors_warnings = C_Show_errors.NoneObj_C_Show_errors.hard_link;
        }

        /// <summary>
        /// Used for the NONE and dummy forms. Do_init_fields is not run, so their fields keep the
        /// C# defaults: null for references and strings, false and 0 for the rest. Their hard link
        /// is created with 2 where New uses 0.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Ide_al4 Result = new C_Ide_al4();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }

        /// <summary>
        /// The form is built by New and then handed to owner through Owned_by. The returned link is
        /// the one New made.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }

        /// <summary>
        /// Must run once before any code reads NoneObj_C_Ide_al4. The dummy is made before the NONE
        /// form's write is pointed at it, and both get their methods object only after that.
        /// </summary>
        public static void init_class_C_Ide_al4()
        {
            NoneObj_C_Ide_al4 = (C_Ide_al4)New_nofields().Obj;
            // A count of -1 is the value NONE objects carry here; the dummy's count is left as
            // New_nofields set it.
            NoneObj_C_Ide_al4.hard_link.Count = -1;
            // Only the NONE form is flagged. The dummy keeps Is_NONE_object false.
            NoneObj_C_Ide_al4.Is_NONE_object = true;
            DummyObj_C_Ide_al4 = (C_Ide_al4)New_nofields().Obj;
            // Writes through the NONE form land on the dummy.
            NoneObj_C_Ide_al4.write = DummyObj_C_Ide_al4;
            // Both objects use Noneclass_C_Ide_al4, so calling Erase on either does nothing, while
            // the other methods come from Methods_C_Ide_al4.
            NoneObj_C_Ide_al4.DO = new Noneclass_C_Ide_al4(NoneObj_C_Ide_al4);
            DummyObj_C_Ide_al4.DO = new Noneclass_C_Ide_al4(DummyObj_C_Ide_al4);
        }

        /// <summary>
        /// The NONE object of the base class C_Form, one level up from this class's own.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return C_Form.NoneObj_C_Form;
        }

        /// <summary>
        /// The hard link of this class's NONE form, used where an empty IDE-form reference is
        /// needed.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Ide_al4.hard_link;
        }

        /// <summary>
        /// The cast holds for every object of this class: the constructor sets a Methods_C_Ide_al4,
        /// and Noneclass_C_Ide_al4 derives from it.
        /// </summary>
        public new Methods_C_Ide_al4 Do
        {
            get { return (Methods_C_Ide_al4)DO; }
        }

        /// <summary>
        /// Typed view of an object known to be the IDE form (Methods_C_Ide_al4.Mouse.cs).
        /// </summary>
        public static C_Ide_al4 cast(AL4_object X_Obj)
        {
            // A plain C# cast. An object of another class throws InvalidCastException, and null
            // passes through as null.
            return (C_Ide_al4)X_Obj;
        }

        /// <summary>
        /// Caption of the main window: label 0 of this class.
        /// </summary>
        public static string M_text_Ide_al4()
        {
            return AL4_system.Localize_str[0 + First_localize_item];
        }

        /// <summary>
        /// Menu item flag for a toggle: ",checked" when X_B is on, so "V_NUMBERS" + M_if_ch(on) +
        /// ":..." shows a check mark.
        /// </summary>
        public static string M_if_ch(bool X_B)
        {
            // Gives ",checked" when X_B is true and otherwise whatever M_if returns for a false
            // flag.
            return C_String_functions.M_if(X_B, ",checked");
        }

        /// <summary>
        /// Items of the View / Language submenu, one "LANG_code:name" line per language file
        /// name_code.lng the localisation code finds (C_Localize_str.M_List_languages). The language
        /// saved in the IDE.AL4 "State" section is checked. M_menu_item passes the code after
        /// "LANG_" to M_switch_language.
        /// </summary>
        public static string M_list_languages()
        {
            // parts, cfg and the other locals are declared before try so that the finally block
            // can release cfg and clear parts however the method ends.
            DynAStr parts = new DynAStr();
            Ref_obj cfg = C_Config.NoneObj_C_Config.hard_link;
            string current = "";
            string result = "";
            int i = 0;
            try
            {
                // The config read from the "State" section of IDE.AL4 goes into cfg with
                // Object_assign_hard_noincref. It is released by cfg.Ref_dec_hard in the finally
                // block, also when reading or splitting throws.
                AL4_object.Object_assign_hard_noincref(ref cfg, C_Config.M_New_read_config("IDE.AL4", 0, "State").Obj);
                // The saved language code. It is compared without case, so "ru" and "RU" check the
                // same item.
                current = ((C_Config)cfg.Obj).Do.M_Str("Language");
                C_String_functions.M_Split(parts, C_Localize_str.M_List_languages(), ";");
                // The list alternates name and code: "English;EN;Russian;RU". A file without a
                // code (the defaults file) offers nothing to switch to.
                for (i = 0; i + 1 < parts.Count; i = i + 2)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    // An entry whose code is empty gives no menu line.
                    if ("".Equals(parts.get_str(i + 1))) continue;
                    // A line break goes only between items, never before the first one.
                    if (!"".Equals(result)) result = result + "\r\n";
                    // For "English;EN;Russian;RU" with "ru" saved this builds "LANG_EN:English", a
                    // line break and then "LANG_RU,checked:Russian". The EN item carries whatever
                    // M_if returns for a false flag.
                    result = result + "LANG_" + parts.get_str(i + 1)
                        + M_if_ch(C_String_functions.M_Upper(parts.get_str(i + 1)).Equals(C_String_functions.M_Upper(current)))
                        + ":" + parts.get_str(i);
                }
                return result;
            }
            finally
            {
                // The hard reference to the config is released here. If the config could not be
                // read, cfg still holds the NONE link it started with.
                cfg.Ref_dec_hard();
                parts.Clear();
            }
        }

        /// <summary>
        /// Ink of the toolbar turtles, chosen like M_adjust_turtle_ink: light on a dark face,
        /// blue otherwise.
        /// </summary>
        public static int M_normal_turtle()
        {
            // M_Is_dark tests system colour 4, the same colour C_Form_common gives table headers
            // and the P_HINTS box as their background.
            if (C_Paintbox.M_Is_dark(C_Canvas.M_System_color(4))) return -16711681;
            return -16776961;
        }

        /// <summary>
        /// True on macOS as well, since PlatformID.MacOSX is tested alongside Unix.
        /// </summary>
        public static bool M_in_linux()
        {
            return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
        }

        /// <summary>
        /// A path inside a menu alias cannot hold ":", which separates alias and label, so it is
        /// carried with X_By in its place (M_replace_semicolon turns it back).
        /// </summary>
        public static string M_replace_colon(string X_S, string X_By)
        {
            // Every ":" is replaced by X_By, through M_Replace_all.
            return C_String_functions.M_Replace_all(X_S, ":", X_By);
        }

        public static string M_replace_semicolon(string X_S, string X_By)
        {
            // Every ";" is replaced by X_By, through M_Replace_all.
            return C_String_functions.M_Replace_all(X_S, ";", X_By);
        }

        /// <summary>
        /// Removes one column before the caret from X_Left (the line up to the caret) and puts the
        /// caret of X_Source at its end. A tab counts as its width on screen: it is replaced by
        /// one space fewer than the columns it covered, so a tab of 4 columns leaves 3 spaces.
        /// </summary>
        public static string M_backspace_one_char(Ref_obj X_Source, string X_Left)
        {
            string result = "";
            int width = 0;
            // An empty left part is returned as it is, and the caret of X_Source is not moved.
            if ("".Equals(X_Left)) return X_Left;
            result = AL4_system.Substring(X_Left, 0, X_Left.Length - 2);
            // Tabs are expanded only when the symbol removed is a tab. Any other symbol goes
            // without spaces being added.
            if ("\t".Equals(AL4_system.Single_symbol(X_Left, X_Left.Length - 1)))
            {
                // width is the number of columns the removed tab took once tabs are expanded. For
                // example, if X_Left expands to 8 columns and result to 4, width is 4, so 3 spaces
                // are appended and the caret moves back by one column.
                width = C_Ide_source.M_Replace_tabs_to_spaces(X_Left).Length - C_Ide_source.M_Replace_tabs_to_spaces(result).Length;
                result = result + C_String_functions.M_Repeat(" ", width - 1);
            }
            ((C_Ide_source)X_Source.Obj.write).F_X_pos = result.Length;
            return result;
        }

        /// <summary>
        /// The indentation of a line: its leading spaces and tabs.
        /// </summary>
        public static string M_first_sp(string X_S)
        {
            // Delegates to C_Find_text, so the indentation is measured the same way as in the find
            // dialog.
            return C_Find_text.M_first_spaces_tabs(X_S);
        }

        /// <summary>
        /// True when the class the debugger stopped in (the part before "." of its function
        /// entry) is the source's short class name or its start, compared without case.
        /// </summary>
        public static bool M_Same_class_may_be_start_part(string X_Stopped, string X_Short)
        {
            // An empty function entry returns false at once, so it never counts as the start of a
            // class name.
            if ("".Equals(X_Stopped)) return false;
            // Both names are lowered before the test. For example, stopped "Ide" and short
            // "C_IDE_al4" do not match, while stopped "c_ide" does.
            return C_String_functions.M_Starting(C_String_functions.M_Lower(X_Short), C_String_functions.M_Lower(X_Stopped));
        }

        /// <summary>
        /// Tooltip of a toolbar turtle, by alias: labels 144 to 149 in the order the buttons are
        /// made; "" for any other control.
        /// </summary>
        public static string M_tooltip_for_tool_button(string X_Alias)
        {
            // Aliases are matched with exact case, upper case as the toolbar gives them.
            switch (X_Alias)
            {
                case "T_SAVE": return AL4_system.Localize_str[144 + First_localize_item];
                case "T_SAVE_ALL": return AL4_system.Localize_str[145 + First_localize_item];
                case "T_FIND_BK": return AL4_system.Localize_str[146 + First_localize_item];
                case "T_FIND_FW": return AL4_system.Localize_str[147 + First_localize_item];
                case "T_UNDO": return AL4_system.Localize_str[148 + First_localize_item];
                case "T_REDO": return AL4_system.Localize_str[149 + First_localize_item];
            }
            return "";
        }

        /// <summary>
        /// Paste is offered only when the clipboard holds text (same flag word as
        /// M_if_disabled_copy_cut).
        /// </summary>
        public static string M_if_disabeld_paste()
        {
            // ",disabled" when the clipboard has no text. Otherwise whatever M_if returns for a
            // false flag.
            return C_String_functions.M_if(!C_Clipboard.M_Clipboard_has_text(), ",disabled");
        }

        /// <summary>
        /// X_What "u" gives upper case, "l" lower case; other values leave the text as it is.
        /// </summary>
        public static string M_upper_lower(string X_S, string X_What)
        {
            // X_What is lowered before the test, so "U" and "L" work as well.
            if ("u".Equals(C_String_functions.M_Lower(X_What))) return C_String_functions.M_Upper(X_S);
            if ("l".Equals(C_String_functions.M_Lower(X_What))) return C_String_functions.M_Lower(X_S);
            return X_S;
        }

        public static int M_count_1st_tabs(string X_S)
        {
            int i = 0;
            while ("\t".Equals(AL4_system.Single_symbol(X_S, i))) i++;
            // The number of tabs that open the line. Counting stops at the first symbol that is
            // not a tab.
            return i;
        }

        public static int M_count_symbols(string X_S, string X_Symbol)
        {
            // Delegates to C_String_functions.M_Count_char with the same arguments.
            return C_String_functions.M_Count_char(X_S, X_Symbol);
        }

        public static string M_delete_1_space_at_end(string X_S)
        {
            // Delegates to M_Remove_ending with a single space as the ending.
            return C_String_functions.M_Remove_ending(X_S, " ");
        }

        /// <summary>
        /// End of the name that starts at X_From: the position just before the first symbol that
        /// is not a letter, digit or underline (the last position of the line when the name runs
        /// to its end). Callers cut "$name" out with Substring(.., result + 1, ..).
        /// </summary>
        public static int M_find_not_letter(string X_S, int X_From)
        {
            int i = X_From;
            // The bound is tested first, so the symbol test never looks past the end of X_S.
            while (i < X_S.Length && C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(X_S, i)))
            {
                // Each pass counts down the shared activity counter. When it drops below zero,
                // check_long_operation is called.
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                i++;
            }
            // For "a $ab+c" from 3 the loop stops at 5 ('+') and returns 4. When X_From is already
            // at a non-name symbol, the result is X_From - 1.
            return i - 1;
        }

        /// <summary>
        /// A letter or a digit (no underline): the word steps of Methods_C_Ide_al4.Wheel_tabs_words.cs.
        /// </summary>
        public static bool M_is_letter_digit(string X_S)
        {
            // An empty symbol is neither a letter nor a digit.
            if ("".Equals(X_S)) return false;
            // Digits are tested here and letters through C_Ide_source.M_Letter. The underline
            // passes neither test.
            return "0123456789".Contains(X_S) || C_Ide_source.M_Letter(X_S);
        }

        public static string M_Last_char(string X_S)
        {
            // The symbol at the last index of X_S, read with Single_symbol.
            return AL4_system.Single_symbol(X_S, X_S.Length - 1);
        }

        public static bool M_starts_from_char(string X_S, string X_Chars)
        {
            string first = AL4_system.Single_symbol(X_S, 0);
            // An empty X_S gives an empty first symbol and so returns false.
            return !"".Equals(first) && X_Chars.Contains(first);
        }

        /// <summary>
        /// X_N in decimal, right-aligned in X_Width columns with leading spaces in place of zeros
        /// (line numbers of the gutter).
        /// </summary>
        public static string M_zz_str(int X_N, int X_Width)
        {
            string s = AL4_system.Str(X_N);
            // M_zz_str(42, 5) gives "   42": three spaces before the two digits.
            return C_String_functions.M_Repeat(" ", X_Width - s.Length) + s;
        }

        /// <summary>
        /// One navigation point of the back/forward history: class, file, line and word.
        /// </summary>
        public class St_navigation_pos : Structure_any
        {
            /// <summary>
            /// f_Class, f_File_path and f_Word start as "", and f_Line starts at 0
            /// (Do_init_fields).
            /// </summary>
            public string f_Class;
            public string f_File_path;
            public int f_Line;
            public string f_Word;
            public static St_navigation_pos NoneObj_St_navigation_pos;
            public static St_navigation_pos DummyObj_St_navigation_pos;
            /// <summary>
            /// The copy gets its own hard and weak links and Write. All four fields are copied, and
            /// the strings can be shared because C# strings are immutable.
            /// </summary>
            public override Ref_obj Clone()
            {
                St_navigation_pos R = new St_navigation_pos(); R.hard_link = new Ref_obj(R, 0); R.weak_link = new Ref_obj(R, 1); R.Write = R;
                R.f_Class = f_Class;
                R.f_File_path = f_File_path;
                R.f_Line = f_Line;
                R.f_Word = f_Word;
                return R.hard_link;
            }
            public St_navigation_pos Write
            {
                get { return (St_navigation_pos)write; }
                set { write = value; }
            }
            public static Ref_obj New()
            {
                // Makes a record with all its field values set. Its hard link is created with 0,
                // as in C_Ide_al4.New.
                St_navigation_pos OBJ = new St_navigation_pos(); OBJ.hard_link = new Ref_obj(OBJ, 0); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
                return OBJ.hard_link;
            }
            public static void Do_init_fields(St_navigation_pos Result)
            {
                Result.f_Class = "";
                Result.f_File_path = "";
                Result.f_Line = 0;
                Result.f_Word = "";
            }
            public static Ref_obj New_nofields()
            {
                // Leaves the fields at C# defaults, so the strings are null. It is used only for
                // the NONE and dummy records.
                St_navigation_pos OBJ = new St_navigation_pos(); OBJ.hard_link = new Ref_obj(OBJ, 2); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ;
                return OBJ.hard_link;
            }
            public static void init_class_St_navigation_pos()
            {
                // The NONE record gets count -1 and the NONE flag, and its writes go to the dummy
                // record made next.
                NoneObj_St_navigation_pos = (St_navigation_pos)New_nofields().Obj; NoneObj_St_navigation_pos.hard_link.Count = -1; NoneObj_St_navigation_pos.Is_NONE_object = true;
                DummyObj_St_navigation_pos = (St_navigation_pos)New_nofields().Obj; NoneObj_St_navigation_pos.write = DummyObj_St_navigation_pos;
            }
            public override AL4_object NONE_base_obj()
            {
                // A record has no base-class NONE object, so null is returned.
                return null;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_navigation_pos.hard_link;
            }
        }

        /// <summary>
        /// Where the last declaration hint was taken: tab, line and position.
        /// </summary>
        public class St_description_pos : Structure_any
        {
            /// <summary>
            /// Line, position and tab all start at 0 (Do_init_fields).
            /// </summary>
            public int f_Line;
            public int f_Pos;
            public int f_Tab;
            public static St_description_pos NoneObj_St_description_pos;
            public static St_description_pos DummyObj_St_description_pos;
            public override Ref_obj Clone()
            {
                // A copy with its own links; the three ints are copied by value.
                St_description_pos R = new St_description_pos(); R.hard_link = new Ref_obj(R, 0); R.weak_link = new Ref_obj(R, 1); R.Write = R;
                R.f_Line = f_Line;
                R.f_Pos = f_Pos;
                R.f_Tab = f_Tab;
                return R.hard_link;
            }
            public St_description_pos Write
            {
                get { return (St_description_pos)write; }
                set { write = value; }
            }
            public static Ref_obj New()
            {
                // Makes a record with all three fields at 0. Its hard link is created with 0.
                St_description_pos OBJ = new St_description_pos(); OBJ.hard_link = new Ref_obj(OBJ, 0); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
                return OBJ.hard_link;
            }
            public static void Do_init_fields(St_description_pos Result)
            {
                Result.f_Line = 0;
                Result.f_Pos = 0;
                Result.f_Tab = 0;
            }
            public static Ref_obj New_nofields()
            {
                St_description_pos OBJ = new St_description_pos(); OBJ.hard_link = new Ref_obj(OBJ, 2); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ;
                return OBJ.hard_link;
            }
            public static void init_class_St_description_pos()
            {
                // Same NONE and dummy setup as the other records: count -1, the NONE flag, and
                // writes sent to the dummy.
                NoneObj_St_description_pos = (St_description_pos)New_nofields().Obj; NoneObj_St_description_pos.hard_link.Count = -1; NoneObj_St_description_pos.Is_NONE_object = true;
                DummyObj_St_description_pos = (St_description_pos)New_nofields().Obj; NoneObj_St_description_pos.write = DummyObj_St_description_pos;
            }
            public override AL4_object NONE_base_obj()
            {
                // No base-class NONE object exists for a record.
                return null;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_description_pos.hard_link;
            }
        }

        /// <summary>
        /// One recorded macro step: the key state and whether it came as key down (0) or key
        /// press (1).
        /// </summary>
        public class St_key_event : Structure_any
        {
            /// <summary>
            /// A C_Form.St_key_info record that holds the key state of this step.
            /// </summary>
            public Ref_obj f_Key;
            public byte f_Kind;
            public static St_key_event NoneObj_St_key_event;
            public static St_key_event DummyObj_St_key_event;
            public override Ref_obj Clone()
            {
                St_key_event R = new St_key_event(); R.hard_link = new Ref_obj(R, 0); R.weak_link = new Ref_obj(R, 1); R.Write = R;
                // The key record is cloned, not shared.
                R.f_Key = ((Structure_any)f_Key.Obj).Clone();
                R.f_Kind = f_Kind;
                return R.hard_link;
            }
            public St_key_event Write
            {
                get { return (St_key_event)write; }
                set { write = value; }
            }
            public static Ref_obj New()
            {
                St_key_event OBJ = new St_key_event(); OBJ.hard_link = new Ref_obj(OBJ, 0); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
                return OBJ.hard_link;
            }
            public static void Do_init_fields(St_key_event Result)
            {
                // Each event gets its own key record, so filling one event's key does not reach
                // another's.
                Result.f_Key = C_Form.St_key_info.New();
                Result.f_Kind = 0;
            }
            public static Ref_obj New_nofields()
            {
                // Without Do_init_fields f_Key stays null, so Clone on the NONE or dummy record
                // would fail when it reads f_Key.Obj.
                St_key_event OBJ = new St_key_event(); OBJ.hard_link = new Ref_obj(OBJ, 2); OBJ.weak_link = new Ref_obj(OBJ, 1); OBJ.Write = OBJ;
                return OBJ.hard_link;
            }
            public static void init_class_St_key_event()
            {
                // The NONE record gets count -1 and the NONE flag, and its writes go to the dummy
                // record.
                NoneObj_St_key_event = (St_key_event)New_nofields().Obj; NoneObj_St_key_event.hard_link.Count = -1; NoneObj_St_key_event.Is_NONE_object = true;
                DummyObj_St_key_event = (St_key_event)New_nofields().Obj; NoneObj_St_key_event.write = DummyObj_St_key_event;
            }
            public override AL4_object NONE_base_obj()
            {
                return null;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_key_event.hard_link;
            }
        }
    }

    /// <summary>
    /// Methods object of the NONE and dummy IDE forms: it inherits Methods_C_Ide_al4 and overrides
    /// only Erase.
    /// </summary>
    public class Noneclass_C_Ide_al4 : Methods_C_Ide_al4
    {
        public Noneclass_C_Ide_al4(C_Ide_al4 obj_this) : base(obj_this) { }
        /// <summary>
        /// Erasing the NONE or dummy form has no effect.
        /// </summary>
        public override void Erase() { }
    }
}
