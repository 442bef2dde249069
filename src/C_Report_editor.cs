using System;

using AL4;

namespace AL4_project
{
    /// <summary>
    /// The report editor window: it shows the bands and cells of the CONSTRUCT of a {Report}
    /// class, lets them be selected, moved, resized and edited in a property panel, and writes
    /// them back into the source. The cells are kept in F_All_cells (C_Report.St_cell) with their
    /// values in F_All_values; F_info is the cell being edited, which the property controls are
    /// bound to through the "info." fields of the RTTI below.
    /// </summary>
    public class C_Report_editor : C_Form
    {
        public static int First_localize_item = 371;
        public static C_Report_editor NoneObj_C_Report_editor;
        public static C_Report_editor DummyObj_C_Report_editor;
        // C_Button
        public Ref_obj F_Menu_report;
        public Ref_obj F_Menu_view;
        public Ref_obj F_Menu_edit;
        public Ref_obj F_Button_1;
        // C_Paint_turtle
        public Ref_obj F_Select_area;
        public Ref_obj F_Add_to_select;
        public Ref_obj F_Up_move;
        public Ref_obj F_Down_move;
        public Ref_obj F_Duplicate;
        // C_Combo
        public Ref_obj F_Selector;
        public Ref_obj F_Wrapping_text;
        public Ref_obj F_Align_text;
        public Ref_obj F_Vertical_align;
        public Ref_obj F_Font_face;
        public Ref_obj F_Color_selected;
        public Ref_obj F_Background_selected1;
        // C_Label
        public Ref_obj F_name_band_cell_label;
        public Ref_obj F_borders_label;
        public Ref_obj F_ex_borders_label;
        public Ref_obj F_label_value_cell;
        public Ref_obj F_label_width_cell;
        public Ref_obj F_label_height_cell;
        public Ref_obj F_label_X_pos_cell;
        public Ref_obj F_label_Y_pos_cell;
        public Ref_obj F_label_margin_left;
        public Ref_obj F_label_margin_right;
        public Ref_obj F_label_margin_top;
        public Ref_obj F_label_margin_bottom;
        public Ref_obj F_label_wrap;
        public Ref_obj F_label_align_text;
        public Ref_obj F_label_vertical_align;
        public Ref_obj F_label_font_face;
        public Ref_obj F_label_font_size;
        public Ref_obj F_font_style1;
        public Ref_obj F_color_label;
        public Ref_obj F_hex_color;
        public Ref_obj F_background_label;
        public Ref_obj F_background_selected;
        public Ref_obj F_hex_back;
        // C_Edit
        public Ref_obj F_Edit_name;
        public Ref_obj F_Edit_borders;
        public Ref_obj F_Edit_external_borders;
        public Ref_obj F_Edit_value_cell;
        public Ref_obj F_Edit_width_cell;
        public Ref_obj F_Edit_height_cell;
        public Ref_obj F_Edit_X_pos_cell;
        public Ref_obj F_Edit_Y_pos_cell;
        public Ref_obj F_Margin_left;
        public Ref_obj F_Margin_right;
        public Ref_obj F_Margin_top;
        public Ref_obj F_Margin_bottom;
        public Ref_obj F_Font_size;
        public Ref_obj F_Color_manual;
        public Ref_obj F_Background_manual;
        // C_Checkbox
        public Ref_obj F_Left_border;
        public Ref_obj F_Right_border;
        public Ref_obj F_Top_border;
        public Ref_obj F_Bottom_border;
        public Ref_obj F_Diagonal_border;
        public Ref_obj F_ZDiagonal_border;
        public Ref_obj F_Show_pages_count;
        public Ref_obj F_Custom_margins;
        public Ref_obj F_Scale_down;
        public Ref_obj F_Scale_up;
        public Ref_obj F_Transparent;
        // C_Paintbox
        public Ref_obj F_Report_show;
        // C_Paint_font_styles
        public Ref_obj F_Font_style;
        // Links to the IDE and to the source being edited; both weak.
        public Ref_obj F_Ide_;
        public Ref_obj F_Ide_source_;
        // Cells and their values, index for index; the cell being edited and its formatting state.
        public DynAObjHard F_All_cells;
        public DynAStr F_All_values;
        public DynAStr F_All_fonts;
        public Ref_obj F_set;
        public Ref_obj F_info;
        public Ref_obj F_attr;
        public DynAStr F_o;
        public int F_current;
        // Selection, undo of deletion, and mouse state of the preview.
        public DynAInt F_selected;
        public DynAInt F_was_sel;
        public DynAObjHard F_bounds_sel;
        public DynAObjHard F_deleted_cells;
        public DynAStr F_deleted_val;
        public Ref_obj F_mdown;
        public Ref_obj F_rubber_start;
        public Ref_obj F_rubber_end;
        public int F_rubber_band;
        public int F_grid;
        public bool F_rubber_active;
        public bool F_mode_select;
        public bool F_select_add;
        public bool F_lmb_down;
        public bool F_rmb_down;
        public bool F_cells_moved;
        public bool F_schematic;
        public bool F_reading;
        public bool F_writing;

        public C_Report_editor()
        {
            DO = new Methods_C_Report_editor(this);
        }
        public new C_Report_editor Write
        {
            get { return (C_Report_editor)write; }
            set { write = value; }
        }
        public static new Ref_obj New()
        {
            C_Report_editor Result = new C_Report_editor();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// The form fields first; every control starts at its class's NONE object until CONSTRUCT
        /// creates it, records start empty, and no cell is current.
        /// </summary>
        public static void Do_init_fields(C_Report_editor Result)
        {
            C_Form.Do_init_fields(Result);
            Result.F_Menu_report = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Menu_view = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Menu_edit = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_1 = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Select_area = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Add_to_select = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Up_move = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Down_move = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Duplicate = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link;
            Result.F_Selector = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_Wrapping_text = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_Align_text = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_Vertical_align = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_Font_face = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_Color_selected = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_Background_selected1 = C_Combo.NoneObj_C_Combo.hard_link;
            Result.F_name_band_cell_label = C_Label.NoneObj_C_Label.hard_link;
            Result.F_borders_label = C_Label.NoneObj_C_Label.hard_link;
            Result.F_ex_borders_label = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_value_cell = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_width_cell = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_height_cell = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_X_pos_cell = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_Y_pos_cell = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_margin_left = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_margin_right = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_margin_top = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_margin_bottom = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_wrap = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_align_text = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_vertical_align = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_font_face = C_Label.NoneObj_C_Label.hard_link;
            Result.F_label_font_size = C_Label.NoneObj_C_Label.hard_link;
            Result.F_font_style1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_color_label = C_Label.NoneObj_C_Label.hard_link;
            Result.F_hex_color = C_Label.NoneObj_C_Label.hard_link;
            Result.F_background_label = C_Label.NoneObj_C_Label.hard_link;
            Result.F_background_selected = C_Label.NoneObj_C_Label.hard_link;
            Result.F_hex_back = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Edit_name = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Edit_borders = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Edit_external_borders = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Edit_value_cell = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Edit_width_cell = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Edit_height_cell = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Edit_X_pos_cell = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Edit_Y_pos_cell = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Margin_left = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Margin_right = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Margin_top = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Margin_bottom = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Font_size = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Color_manual = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Background_manual = C_Edit.NoneObj_C_Edit.hard_link;
            Result.F_Left_border = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Right_border = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Top_border = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Bottom_border = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Diagonal_border = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_ZDiagonal_border = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Show_pages_count = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Custom_margins = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Scale_down = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Scale_up = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Transparent = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Report_show = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Font_style = C_Paint_font_styles.NoneObj_C_Paint_font_styles.hard_link;
            Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
            Result.F_Ide_source_ = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            Result.F_All_cells = new DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
            Result.F_All_values = new DynAStr();
            Result.F_All_fonts = new DynAStr();
            Result.F_set = C_Report.St_cell.New();
            Result.F_info = C_Report.St_cell.New();
            Result.F_attr = C_Report.St_cell.New();
            Result.F_o = new DynAStr();
            Result.F_current = -1;
            Result.F_selected = new DynAInt();
            Result.F_was_sel = new DynAInt();
            Result.F_bounds_sel = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
            Result.F_deleted_cells = new DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
            Result.F_deleted_val = new DynAStr();
            Result.F_mdown = C_Geometry.St_point.New();
            Result.F_rubber_start = C_Geometry.St_point.New();
            Result.F_rubber_end = C_Geometry.St_point.New();
            Result.F_rubber_band = 0;
            // Cells snap to 8 points until a GRID_ menu item picks another step.
            Result.F_grid = 8;
            Result.F_rubber_active = false;
            Result.F_mode_select = false;
            Result.F_select_add = false;
            Result.F_lmb_down = false;
            Result.F_rmb_down = false;
            Result.F_cells_moved = false;
            Result.F_schematic = false;
            Result.F_reading = false;
            Result.F_writing = false;
        }
        public static new Ref_obj New_nofields()
        {
            C_Report_editor Result = new C_Report_editor();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        public static void init_class_C_Report_editor()
        {
            NoneObj_C_Report_editor = (C_Report_editor)New_nofields().Obj;
            NoneObj_C_Report_editor.hard_link.Count = -1;
            NoneObj_C_Report_editor.Is_NONE_object = true;
            DummyObj_C_Report_editor = (C_Report_editor)New_nofields().Obj;
            NoneObj_C_Report_editor.write = DummyObj_C_Report_editor;
            NoneObj_C_Report_editor.DO = new Noneclass_C_Report_editor(NoneObj_C_Report_editor);
            DummyObj_C_Report_editor.DO = new Noneclass_C_Report_editor(DummyObj_C_Report_editor);
        }
        public override AL4_object NONE_base_obj()
        {
            return C_Form.NoneObj_C_Form;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Report_editor.hard_link;
        }
        public new Methods_C_Report_editor Do
        {
            get { return (Methods_C_Report_editor)DO; }
        }

        // ------------------------------------------------------------------ RTTI of the cell
        // The property controls are bound by alias to the fields "info.<alias>" (see
        // Methods_C_Report_editor.M_read_values and M_write_value). They follow the form's own
        // fields and read and write the cell in F_info. Type codes: 1 BOOL, 3 INT, 4 REAL, 5 STR,
        // and the enumeration codes of C_Report (164 wrap, 165 align, 166 vertical align).
        static readonly string[] Info_fields = { "Name", "Border", "Border_ex", "Show_pages_count",
            "Bounds.Loc.X", "Bounds.Loc.Y", "Bounds.Width", "Bounds.Height",
            "Margins.Left", "Margins.Right", "Margins.Top", "Margins.Bottom",
            "Wrap", "Scale_down", "Scale_up", "Align", "Vertical_align", "Font_size", "Font_style", "Transparent" };
        static readonly int[] Info_types = { 5, 4, 4, 1, 4, 4, 4, 4, 4, 4, 4, 4, 164, 1, 1, 165, 166, 4, 3, 1 };

        // Position of an info field, or -1 for the form's own fields and for indexes past the end.
        int Info_index(int index)
        {
            int k = index - base.RTTI_object_field_count();
            return k >= 0 && k < Info_fields.Length ? k : -1;
        }
        object Info_get(int k)
        {
            C_Report.St_cell c = (C_Report.St_cell)F_info.Obj;
            C_Geometry.St_rect b = (C_Geometry.St_rect)c.f_Bounds.Obj;
            C_Report.St_margins m = (C_Report.St_margins)c.f_Margins.Obj;
            switch (k)
            {
                case 0: return c.f_Name;
                case 1: return c.f_Border;
                case 2: return c.f_Border_ex;
                case 3: return c.f_Show_pages_count;
                case 4: return ((C_Geometry.St_point)b.f_Loc.Obj).f_X;
                case 5: return ((C_Geometry.St_point)b.f_Loc.Obj).f_Y;
                case 6: return b.f_Width;
                case 7: return b.f_Height;
                case 8: return m.f_Left;
                case 9: return m.f_Right;
                case 10: return m.f_Top;
                case 11: return m.f_Bottom;
                case 12: return (int)c.f_Wrap;
                case 13: return c.f_Scale_down;
                case 14: return c.f_Scale_up;
                case 15: return (int)c.f_Align;
                case 16: return (int)c.f_Vertical_align;
                case 17: return c.f_Font_size;
                case 18: return c.f_Font_style;
                default: return c.f_Transparent;
            }
        }
        // Stores a value of the field's own type (string, double, bool, or int for INT and the
        // enumerations); a value of another type is refused.
        bool Info_set(int k, object v)
        {
            int t = Info_types[k];
            if (!(t == 5 ? v is string : t == 4 ? v is double : t == 1 ? v is bool : v is int))
                return false;
            C_Report.St_cell c = (C_Report.St_cell)F_info.Obj.write;
            C_Geometry.St_rect b = (C_Geometry.St_rect)((C_Report.St_cell)F_info.Obj).f_Bounds.Obj.write;
            C_Report.St_margins m = (C_Report.St_margins)((C_Report.St_cell)F_info.Obj).f_Margins.Obj.write;
            switch (k)
            {
                case 0: c.f_Name = (string)v; break;
                case 1: c.f_Border = (double)v; break;
                case 2: c.f_Border_ex = (double)v; break;
                case 3: c.f_Show_pages_count = (bool)v; break;
                case 4: ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)F_info.Obj).f_Bounds.Obj).f_Loc.Obj.write).f_X = (double)v; break;
                case 5: ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)F_info.Obj).f_Bounds.Obj).f_Loc.Obj.write).f_Y = (double)v; break;
                case 6: b.f_Width = (double)v; break;
                case 7: b.f_Height = (double)v; break;
                case 8: m.f_Left = (double)v; break;
                case 9: m.f_Right = (double)v; break;
                case 10: m.f_Top = (double)v; break;
                case 11: m.f_Bottom = (double)v; break;
                case 12: c.f_Wrap = (byte)(int)v; break;
                case 13: c.f_Scale_down = (bool)v; break;
                case 14: c.f_Scale_up = (bool)v; break;
                case 15: c.f_Align = (byte)(int)v; break;
                case 16: c.f_Vertical_align = (byte)(int)v; break;
                case 17: c.f_Font_size = (double)v; break;
                case 18: c.f_Font_style = (int)v; break;
                default: c.f_Transparent = (bool)v; break;
            }
            return true;
        }
        // Fields of this class are typed 51 in the IDE's RTTI (C_Ide_al4.F_Report_editor).
        public override int RTTI_object_type()
        {
            return 52;
        }
        public override int RTTI_object_field_count()
        {
            return base.RTTI_object_field_count() + Info_fields.Length;
        }
        public override string RTTI_object_field_name(int index)
        {
            int k = Info_index(index);
            return k < 0 ? base.RTTI_object_field_name(index) : "info." + Info_fields[k];
        }
        public override int RTTI_object_info_field(int index, int What)
        {
            int k = Info_index(index);
            if (k < 0) return base.RTTI_object_info_field(index, What);
            return What == 0 ? Info_types[k] : 0;
        }
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            int k = Info_index(index);
            if (k < 0) return base.RTTI_object_get_string(index, Index_in_array);
            object v = Info_get(k);
            return v is string ? (string)v : "";
        }
        public override bool RTTI_object_get_bool(int index, int Index_in_array)
        {
            int k = Info_index(index);
            if (k < 0) return base.RTTI_object_get_bool(index, Index_in_array);
            object v = Info_get(k);
            return v is bool && (bool)v;
        }
        public override int RTTI_object_get_int(int index, int Index_in_array)
        {
            int k = Info_index(index);
            if (k < 0) return base.RTTI_object_get_int(index, Index_in_array);
            object v = Info_get(k);
            return v is int ? (int)v : 0;
        }
        public override double RTTI_object_get_real(int index, int Index_in_array)
        {
            int k = Info_index(index);
            if (k < 0) return base.RTTI_object_get_real(index, Index_in_array);
            object v = Info_get(k);
            return v is double ? (double)v : 0;
        }
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            int k = Info_index(index);
            return k < 0 ? base.RTTI_object_set_bool(index, Value, Index_in_array) : Info_set(k, Value);
        }
        public override bool RTTI_object_set_byte(int index, byte Value, int Index_in_array)
        {
            int k = Info_index(index);
            return k < 0 ? base.RTTI_object_set_byte(index, Value, Index_in_array) : Info_set(k, (int)Value);
        }
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            int k = Info_index(index);
            return k < 0 ? base.RTTI_object_set_int(index, Value, Index_in_array) : Info_set(k, Value);
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            int k = Info_index(index);
            return k < 0 ? base.RTTI_object_set_real(index, Value, Index_in_array) : Info_set(k, Value);
        }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            int k = Info_index(index);
            return k < 0 ? base.RTTI_object_set_string(index, Value, Index_in_array) : Info_set(k, Value);
        }

        // ------------------------------------------------------------------ static functions
        // The named colours of the colour combos (Methods_C_Report_editor.M_after_CONSTRUCT).
        // Their values are the ones the form designer gives them (C_Designer.M_get_color).
        static readonly string[] Color_names = { "BLACK", "WHITE", "MAROON", "GREEN", "OLIVE", "NAVY",
            "PURPLE", "TEAL", "GRAY", "DK_GRAY", "SILVER", "RED", "LIME", "YELLOW", "BLUE", "FUCHSIA",
            "AQUA", "CYAN", "BROWN", "DK_BROWN", "ORANGE", "SKY_BLUE" };

        /// <summary>
        /// The window caption, before the class name.
        /// </summary>
        public static string M_report_editor()
        {
            string Result = "";
            Result = AL4_system.Localize_str[50 + First_localize_item];
            return Result;
        }

        /// <summary>
        /// The text without any double quote: "\"Total\"" gives "Total".
        /// </summary>
        public static string M_remove_double_quotes(string X_S)
        {
            string Result = "";
            Result = C_String_functions.M_Replace_all(X_S, "\"", "");
            return Result;
        }

        /// <summary>
        /// The border sides of a Border_sides(...) argument: the letters L, R, T, B, D and Z, each
        /// once, in the order of first appearance, as C_Report.M_Border_sides keeps them.
        /// "\"LLxT\"" gives "LT".
        /// </summary>
        public static string M_filter_borders(string X_S)
        {
            string Result = "";
            for (int i = 0; i < X_S.Length; i++)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                string c = AL4_system.Single_symbol(X_S, i);
                if ("LRTBDZ".Contains(c) && !Result.Contains(c))
                    Result += c;
            }
            return Result;
        }

        /// <summary>
        /// The style set of letters B, I, U, S (bold, italic, underline, strikeout) as C_Report
        /// stores it (C_Report.M_Font): one C_Font.C_Font_style bit per capital letter. "BI" gives 3.
        /// </summary>
        public static int M_font_styles_from_BIUS(string X_S)
        {
            int Result = 0;
            if (X_S.Contains("B")) Result |= C_Font.C_Font_style.Bold;
            if (X_S.Contains("I")) Result |= C_Font.C_Font_style.Italic;
            if (X_S.Contains("U")) Result |= C_Font.C_Font_style.Underline;
            if (X_S.Contains("S")) Result |= C_Font.C_Font_style.Strikeout;
            return Result;
        }

        /// <summary>
        /// The letters B, I, U, S of a style set, in that order: 5 gives "BU".
        /// </summary>
        public static string M_font_styles_to_BIUS(int X_Styles)
        {
            string Result = "";
            Result = C_String_functions.M_if((X_Styles & C_Font.C_Font_style.Bold) != 0, "B")
                + C_String_functions.M_if((X_Styles & C_Font.C_Font_style.Italic) != 0, "I")
                + C_String_functions.M_if((X_Styles & C_Font.C_Font_style.Underline) != 0, "U")
                + C_String_functions.M_if((X_Styles & C_Font.C_Font_style.Strikeout) != 0, "S");
            return Result;
        }

        /// <summary>
        /// The style set of the third Font(...) argument, a quoted "BIUS" text.
        /// </summary>
        public static int M_filter_font_style(string X_S)
        {
            int Result = 0;
            Result = M_font_styles_from_BIUS(M_remove_double_quotes(X_S));
            return Result;
        }

        /// <summary>
        /// The value of a named colour of the colour combos; black for any other text.
        /// </summary>
        public static int M_color_from_name(string X_Name)
        {
            int Result = -16777216;
            if (AL4_system.ArrayContains(Color_names, X_Name))
                Result = C_Designer.M_get_color(X_Name);
            return Result;
        }

        /// <summary>
        /// The colour typed as hex digits ("#" and other characters are skipped, as the designer
        /// reads colours). Six digits or fewer give an opaque colour.
        /// </summary>
        public static int M_color_from_hex(string X_S)
        {
            int Result = 0;
            Result = C_Designer.M_get_color(X_S);
            if ((Result & unchecked((int)0xFF000000)) == 0)
                Result |= unchecked((int)0xFF000000);
            return Result;
        }

        /// <summary>
        /// The colour as written into the report's CONSTRUCT by M_generate_commands: the name of a
        /// named colour, else the number.
        /// </summary>
        public static string M_value_color(int X_Color)
        {
            string Result = "";
            for (int i = 0; i < Color_names.Length; i++)
                if (C_Designer.M_get_color(Color_names[i]) == X_Color)
                {
                    Result = Color_names[i];
                    return Result;
                }
            Result = AL4_system.Str(X_Color);
            return Result;
        }

        /// <summary>
        /// The colour of a Colors(...) argument: a number (as M_value_color writes it), or a
        /// colour name or hex text as the designer reads it.
        /// </summary>
        public static int M_get_color(string X_S)
        {
            int Result = 0;
            string s = C_String_functions.M_Trim(X_S);
            if (C_Debugger.M_only_digits(s) && !"".Equals(s) && !"-".Equals(s))
                Result = AL4_system.Int(s);
            else
                Result = C_Designer.M_get_color(s);
            return Result;
        }

        /// <summary>
        /// Shows a colour in its combo and hex edit: a named colour is selected in the combo with
        /// the edit emptied; any other colour is put in the edit as eight hex digits with nothing
        /// selected.
        /// </summary>
        public static void M_show_colors(int X_Color, Ref_obj X_Combo, Ref_obj X_Edit)
        {
            string name = M_value_color(X_Color);
            bool named = AL4_system.ArrayContains(Color_names, name);
            ((C_Combo)X_Combo.Obj).Do.M_Select(named ? ((C_Combo)X_Combo.Obj).Do.M_Find(name) : -1);
            ((C_Edit)X_Edit.Obj).Do.M_Set_text(named ? "" : C_String_functions.M_Hex(X_Color, 8));
        }

        /// <summary>
        /// The margins of a Margins({margins}(...)) argument list, named ("Left=4") or in the order
        /// Left, Right, Top, Bottom; a closing parenthesis left on a value is ignored.
        /// </summary>
        public static Ref_obj M_load_margins(DynAStr X_Params)
        {
            Ref_obj Result = C_Report.St_margins.New();
            string[] names = { "LEFT", "RIGHT", "TOP", "BOTTOM" };
            for (int i = 0; i < X_Params.Count; i++)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                string p = C_String_functions.M_Replace_all(C_String_functions.M_Trim(X_Params.get_str(i)), ")", "");
                int which = i;
                int eq = AL4_system.Find_str(p, "=");
                if (eq >= 0)
                {
                    which = Array.IndexOf(names, C_String_functions.M_Upper(C_String_functions.M_Trim(AL4_system.Substring(p, 0, eq - 1))));
                    p = AL4_system.Substring(p, eq + 1, p.Length - 1);
                }
                double v = C_Mathematics.M_Real(C_String_functions.M_Trim(p));
                C_Report.St_margins m = (C_Report.St_margins)Result.Obj.write;
                switch (which)
                {
                    case 0: m.f_Left = v; break;
                    case 1: m.f_Right = v; break;
                    case 2: m.f_Top = v; break;
                    case 3: m.f_Bottom = v; break;
                }
            }
            return Result;
        }

        /// <summary>
        /// The point of a "Loc=" argument: its first two parts, such as "Pt(10" and "20)" or
        /// "X=10" and "Y=20", give X and Y.
        /// </summary>
        public static Ref_obj M_recognize_point(FixAStr X_Parts)
        {
            Ref_obj Result = C_Geometry.St_point.New();
            double[] xy = new double[2];
            for (int i = 0; i < 2 && i < X_Parts.Count; i++)
            {
                string p = X_Parts.get_str(i);
                p = AL4_system.Substring(p, C_String_functions.M_Find_last(p, "(") + 1, p.Length - 1);
                p = AL4_system.Substring(p, AL4_system.Find_str(p, "=") + 1, p.Length - 1);
                xy[i] = C_Mathematics.M_Real(C_String_functions.M_Trim(C_String_functions.M_Replace_all(p, ")", "")));
            }
            ((C_Geometry.St_point)Result.Obj.write).f_X = xy[0];
            ((C_Geometry.St_point)Result.Obj.write).f_Y = xy[1];
            return Result;
        }

        /// <summary>
        /// Whether two rectangles overlap or touch (C_Geometry.M_Intersect).
        /// </summary>
        public static bool M_intersected(Ref_obj X_R1, Ref_obj X_R2)
        {
            bool Result = false;
            Result = C_Geometry.M_Intersect(X_R1, X_R2);
            return Result;
        }

        /// <summary>
        /// A cell name not in X_Used: the name without quotes and trailing digits, followed by the
        /// first number from 1 up that is free. "A" gives "A1", or "A2" when "A1" is used.
        /// </summary>
        public static string M_unique_name(string X_Name, DynAStr X_Used)
        {
            string Result = "";
            string stem = M_remove_double_quotes(X_Name);
            while (stem.Length > 0 && "0123456789".Contains(AL4_system.Single_symbol(stem, stem.Length - 1)))
                stem = AL4_system.Substring(stem, 0, stem.Length - 2);
            for (int n = 1; ; n++)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                Result = stem + AL4_system.Str(n);
                bool used = false;
                for (int i = 0; i < X_Used.Count && !used; i++)
                    used = Result.Equals(M_remove_double_quotes(X_Used.get_str(i)));
                if (!used)
                    return Result;
            }
        }
    }
}
