/*
 * Keeps a painted table's data on top of C_Paint_lines. F_Column holds St_column structures, each
 * with a title, width, hidden flag and its own array of cell strings; F_Selection holds selected
 * row indexes, and F_Show_header starts true. M_New_paint_table builds a table for a form: it
 * tests the option letters after lowering them, links the form weakly, and sets a line height of
 * 20 with no rows and a caret width of 0. It then runs CONSTRUCT and M_adjust_content, in that
 * order. The RTTI overrides place five own fields after the 64 of C_Paint_lines.
 * init_class_C_Paint_table and the two structures' init_class methods must run before NONE links
 * are used.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// A table painted on a C_Paint_lines control: rows of the line height, columns of their own
    /// widths (F_Column, of St_column, each keeping its cells), an optional header row, and the
    /// selected rows in F_Selection. While a cell is painted, F_Drawing tells which one (f_Item -1
    /// for the header and the background), so the form's M_paint_item can set the canvas colours.
    /// The row count is F_Lines_count of C_Paint_lines.
    /// </summary>
    public class C_Paint_table : C_Paint_lines
    {
        public static new int First_localize_item;
        public static C_Paint_table NoneObj_C_Paint_table;
        public static C_Paint_table DummyObj_C_Paint_table;

        /// <summary>
        /// One St_column per column. The array is built with the NONE column as the default value
        /// given to its constructor.
        /// </summary>
        public DynAObjHard F_Column;
        /// <summary>
        /// New gives a fresh item reading -1/-1, while the NONE and dummy tables both point at the
        /// NONE item.
        /// </summary>
        public Ref_obj F_Drawing;
        /// <summary>
        /// Selected row indexes; empty when the table is built.
        /// </summary>
        public DynAInt F_Selection;
        /// <summary>
        /// Set to true by Do_init_fields, so tables built with New or M_New_paint_table show a
        /// header. The NONE and dummy tables keep false, since neither New_nofields nor
        /// init_class_C_Paint_table sets it.
        /// </summary>
        public bool F_Show_header;
        public static new FixAStr DATA;

        public override int RTTI_object_type() { return 69; }
        /// <summary>
        /// 69 fields: the 64 of C_Paint_lines plus Column, Drawing, Selection, Show_header and
        /// DATA.
        /// </summary>
        public override int RTTI_object_field_count() { return 69; }
        /// <summary>
        /// Indexes 0 to 63 are those of C_Paint_lines, 64 to 68 this class's own.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 64: return "Column";
                case 65: return "Drawing";
                case 66: return "Selection";
                case 67: return "Show_header";
                case 68: return "DATA";
                default: return base.RTTI_object_field_name(index);
            }
        }
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // What 4 returns the live length of F_Column, F_Selection and DATA. The other
                // answers are fixed numbers, and any What not listed leaves through break and
                // gives 0.
                case 64: switch (What) { case 0: return 71; case 1: return 1; case 3: return 1; case 4: return F_Column.Count; } break;
                case 65: switch (What) { case 0: return 72; case 3: return 1; } break;
                case 66: switch (What) { case 0: return 3; case 1: return 1; case 3: return 1; case 4: return F_Selection.Count; } break;
                case 67: switch (What) { case 0: return 1; case 3: return 1; } break;
                case 68: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
                default: return base.RTTI_object_info_field(index, What);
            }
            return 0;
        }
        /// <summary>
        /// Own fields have no string form, so any index from 64 up reads as "".
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) { return index < 64 ? base.RTTI_object_get_string(index, Index_in_array) : ""; }
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            // Show_header is the only own field settable by index. Int, real and string writes at
            // 64 and above return false.
            if (index == 67) { F_Show_header = Value; return true; }
            return index < 64 && base.RTTI_object_set_bool(index, Value, Index_in_array);
        }
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) { return index < 64 && base.RTTI_object_set_int(index, Value, Index_in_array); }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { return index < 64 && base.RTTI_object_set_real(index, Value, Index_in_array); }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { return index < 64 && base.RTTI_object_set_string(index, Value, Index_in_array); }

        public new C_Paint_table Write { get { return (C_Paint_table)write; } set { write = value; } }

        public static new Ref_obj New()
        {
            C_Paint_table obj = new C_Paint_table();
            obj.hard_link = new Ref_obj(obj, 0);
            obj.weak_link = new Ref_obj(obj, 1);
            obj.Write = obj;
            Do_init_fields(obj);
            return obj.hard_link;
        }
        public static void Do_init_fields(C_Paint_table Result)
        {
            C_Paint_lines.Do_init_fields(Result);
            // Each table gets its own column array, starting empty.
            Result.F_Column = new DynAObjHard(St_column.NoneObj_St_column.hard_link);
            Result.F_Drawing = St_drawing_item.New();
            // Each table gets its own selection array, also empty at the start.
            Result.F_Selection = new DynAInt();
            Result.F_Show_header = true;
        }
        /// <summary>
        /// No field is set here. init_class_C_Paint_table fills the arrays and the drawing item for
        /// the NONE and dummy tables afterwards.
        /// </summary>
        public static new Ref_obj New_nofields()
        {
            C_Paint_table obj = new C_Paint_table();
            obj.hard_link = new Ref_obj(obj, 2);
            obj.weak_link = new Ref_obj(obj, 1);
            obj.Write = obj;
            return obj.hard_link;
        }
        public static new Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj result = C_Paint_table.New();
            result.Obj.Owned_by(owner);
            return result;
        }
        /// <summary>
        /// The NONE and dummy tables get empty arrays and a NONE drawing item, so reading them
        /// through the NONE link finds no rows and no selection.
        /// </summary>
        public static void init_class_C_Paint_table()
        {
            NoneObj_C_Paint_table = (C_Paint_table)New_nofields().Obj;
            NoneObj_C_Paint_table.hard_link.Count = -1;
            NoneObj_C_Paint_table.Is_NONE_object = true;
            DummyObj_C_Paint_table = (C_Paint_table)New_nofields().Obj;
            NoneObj_C_Paint_table.write = DummyObj_C_Paint_table;
            // The NONE and dummy tables each get their own empty arrays, but they share the NONE
            // drawing item, and both get Noneclass methods.
            foreach (C_Paint_table t in new C_Paint_table[] { NoneObj_C_Paint_table, DummyObj_C_Paint_table })
            {
                t.F_Column = new DynAObjHard(St_column.NoneObj_St_column.hard_link);
                t.F_Drawing = St_drawing_item.NoneObj_St_drawing_item.hard_link;
                t.F_Selection = new DynAInt();
                t.DO = new Noneclass_C_Paint_table(t);
            }
        }
        public override AL4_object NONE_base_obj() { return C_Paint_lines.NoneObj_C_Paint_lines; }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Paint_table.hard_link; }
        public new Methods_C_Paint_table Do { get { return (Methods_C_Paint_table)DO; } }
        public C_Paint_table() { DO = new Methods_C_Paint_table(this); }

        /// <summary>
        /// Builds a table on the form X_Parent under the alias X_Alias. X_Scrollbars as for
        /// M_New_paint_lines ("v" vertical bar, "h" horizontal bar, "f" can focus). The table starts
        /// without rows or columns (M_Set_columns_from_text adds them), with its header shown and
        /// no caret.
        /// </summary>
        public static Ref_obj M_New_paint_table(Ref_obj X_Parent, string X_Alias, string X_Scrollbars)
        {
            // The letter tests use the lowered text, while F_options keeps X_Scrollbars exactly as
            // given. Contains looks anywhere in the string, so "fv" and "vf" both turn on the
            // vertical bar and focus, and the horizontal bar stays off.
            string flags = C_String_functions.M_Lower(X_Scrollbars);
            // Result starts as the NONE link and is then replaced by the hard link of a new table.
            Ref_obj Result = C_Paint_table.NoneObj_C_Paint_table.hard_link;
            AL4_object.Object_assign_hard(ref Result, C_Paint_table.New().Obj);
            // The form is held through a weak link (Object_assign_weak), not a hard one. All
            // fields are written through write before CONSTRUCT runs, and M_adjust_content is
            // called only after CONSTRUCT.
            AL4_object.Object_assign_weak(ref ((C_Paint_table)Result.Obj.write).F_Form_, X_Parent.Obj);
            ((C_Paint_table)Result.Obj.write).F_Alias = X_Alias;
            ((C_Paint_table)Result.Obj.write).F_Has_vertical_scroll = flags.Contains("v");
            ((C_Paint_table)Result.Obj.write).F_Has_horizontal_scroll = flags.Contains("h");
            ((C_Paint_table)Result.Obj.write).F_Can_focus = flags.Contains("f");
            ((C_Paint_table)Result.Obj.write).F_options = X_Scrollbars;
            ((C_Paint_table)Result.Obj.write).F_Lines_count = 0;
            ((C_Paint_table)Result.Obj.write).F_Line_height = 20;
            ((C_Paint_table)Result.Obj.write).F_Caret_width = 0;
            ((C_Paint_table)Result.Obj).Do.CONSTRUCT();
            ((C_Paint_table)Result.Obj).Do.M_adjust_content();
            return Result;
        }

        /// <summary>
        /// One column: its title (shown in the header), width, whether it is hidden, and its cells
        /// by row.
        /// </summary>
        public class St_column : Structure_any
        {
            /// <summary>
            /// The header text; empty by default.
            /// </summary>
            public string f_Title = "";
            /// <summary>
            /// Column width, 0 after Do_init_fields.
            /// </summary>
            public double f_Width;
            public bool f_Hidden;
            /// <summary>
            /// Cell strings indexed by row. Each column has its own array, so one row is made of
            /// the cells at the same index across the columns.
            /// </summary>
            public DynAStr f_Cells;

            public St_column Write { get { return (St_column)write; } set { write = value; } }
            public override int RTTI_object_type() { return 72; }
            public static Ref_obj New()
            {
                St_column Result = new St_column();
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Do_init_fields(Result);
                return Result.hard_link;
            }
            public static void Do_init_fields(St_column Result)
            {
                Result.f_Title = "";
                Result.f_Width = 0;
                Result.f_Hidden = false;
                Result.f_Cells = new DynAStr();
            }
            /// <summary>
            /// Copies the plain fields and takes the cells through Clone_array, so the copy does
            /// not share the f_Cells object of its source.
            /// </summary>
            public override Ref_obj Clone()
            {
                St_column Result = new St_column();
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_Title = f_Title;
                Result.f_Width = f_Width;
                Result.f_Hidden = f_Hidden;
                Result.f_Cells = f_Cells.Clone_array();
                return Result.hard_link;
            }
            /// <summary>
            /// Creates f_Cells even without Do_init_fields, so the NONE column has an empty cell
            /// array, not a null one.
            /// </summary>
            public static Ref_obj New_nofields()
            {
                St_column Result = new St_column();
                Result.hard_link = new Ref_obj(Result, 2);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_Cells = new DynAStr();
                return Result.hard_link;
            }
            public static Ref_obj New_owned(Ref_obj owner)
            {
                Ref_obj result = New();
                result.Obj.Owned_by(owner);
                return result;
            }
            /// <summary>
            /// Unlike the classes, no method set is assigned here; only the NONE and dummy
            /// structures and the write link are prepared.
            /// </summary>
            public static void init_class_St_column()
            {
                NoneObj_St_column = (St_column)New_nofields().Obj;
                NoneObj_St_column.hard_link.Count = -1;
                NoneObj_St_column.Is_NONE_object = true;
                DummyObj_St_column = (St_column)New_nofields().Obj;
                NoneObj_St_column.write = DummyObj_St_column;
            }
            public static St_column NoneObj_St_column;
            public static St_column DummyObj_St_column;
            public override AL4_object NONE_base_obj() { return null; }
            public override Ref_obj NONE_obj_instance() { return NoneObj_St_column.hard_link; }
        }

        /// <summary>
        /// The cell being painted: row (f_Item, -1 for the header and background) and column.
        /// </summary>
        public class St_drawing_item : Structure_any
        {
            public int f_Item;
            public int f_Column;

            public St_drawing_item Write { get { return (St_drawing_item)write; } set { write = value; } }
            public override int RTTI_object_type() { return 73; }
            public static Ref_obj New()
            {
                St_drawing_item Result = new St_drawing_item();
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Do_init_fields(Result);
                return Result.hard_link;
            }
            public static void Do_init_fields(St_drawing_item Result)
            {
                // Both set to -1, so a fresh item names no row and no column.
                Result.f_Item = -1;
                Result.f_Column = -1;
            }
            /// <summary>
            /// Copies the row and column into a separate item with links of its own.
            /// </summary>
            public override Ref_obj Clone()
            {
                St_drawing_item Result = new St_drawing_item();
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_Item = f_Item;
                Result.f_Column = f_Column;
                return Result.hard_link;
            }
            /// <summary>
            /// Leaves f_Item and f_Column at C#'s default of 0.
            /// </summary>
            public static Ref_obj New_nofields()
            {
                St_drawing_item Result = new St_drawing_item();
                Result.hard_link = new Ref_obj(Result, 2);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                return Result.hard_link;
            }
            public static Ref_obj New_owned(Ref_obj owner)
            {
                Ref_obj result = New();
                result.Obj.Owned_by(owner);
                return result;
            }
            /// <summary>
            /// The NONE item reads as "no row" (-1), like a fresh one.
            /// </summary>
            public static void init_class_St_drawing_item()
            {
                NoneObj_St_drawing_item = (St_drawing_item)New_nofields().Obj;
                NoneObj_St_drawing_item.hard_link.Count = -1;
                NoneObj_St_drawing_item.Is_NONE_object = true;
                DummyObj_St_drawing_item = (St_drawing_item)New_nofields().Obj;
                NoneObj_St_drawing_item.write = DummyObj_St_drawing_item;
                // Without this, the NONE item would read 0/0, which names the first row and
                // column; after it, the NONE item reads -1/-1 like a fresh one.
                Do_init_fields(NoneObj_St_drawing_item);
            }
            public static St_drawing_item NoneObj_St_drawing_item;
            public static St_drawing_item DummyObj_St_drawing_item;
            public override AL4_object NONE_base_obj() { return null; }
            public override Ref_obj NONE_obj_instance() { return NoneObj_St_drawing_item.hard_link; }
        }

        static C_Paint_table()
        {
            First_localize_item = 0;
            // DATA holds a single empty string, so RTTI field 68 reports a count of 1.
            DATA = new FixAStr(new string[] { "" });
        }
    }
}
