using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Methods of C_Paint_table: rows and cells, columns, selection, and the painting of the
    /// table through the paintbox canvas. Rows and columns are numbered from 0.
    /// </summary>
    public class Methods_C_Paint_table : Methods_C_Paint_lines
    {
        public new C_Paint_table THIS { get { return (C_Paint_table)This_obj; } }
        public Methods_C_Paint_table(C_Paint_table obj_this) { This_obj = obj_this; }
        public Methods_C_Paint_table() { }

        C_Paint_table T { get { return (C_Paint_table)THIS.hard_link.Obj; } }
        C_Paint_table T_write { get { return (C_Paint_table)THIS.hard_link.Obj.write; } }
        static C_Paint_table.St_column Col(Ref_obj X_C) { return (C_Paint_table.St_column)X_C.Obj; }
        C_Paint_table.St_drawing_item Drawing_write { get { return (C_Paint_table.St_drawing_item)T.F_Drawing.Obj.write; } }

        // height of the header row, 0 when it is not shown
        double header_height()
        {
            return T.F_Show_header ? T.F_Line_height : 0.0;
        }

        /// <summary>
        /// The text of a cell, "" outside the table.
        /// </summary>
        public virtual string M_(long X_Row, long X_Col)
        {
            string Result = "";
            if (X_Row < 0 || X_Row >= THIS.Do.M_Count() || X_Col < 0 || X_Col >= T.F_Column.Count)
            {
                return Result;
            }
            Result = Col(T.F_Column.get_obj((int)X_Col)).f_Cells.get_str((int)X_Row);
            return Result;
        }
        /// <summary>
        /// Sets a cell; a row past the last one adds the missing rows first. A column that does
        /// not exist is ignored.
        /// </summary>
        public virtual void M_Set_subitem(long X_Row, long X_Col, string X_Text)
        {
            if (X_Row < 0 || X_Col < 0 || X_Col >= T.F_Column.Count)
            {
                return;
            }
            if (X_Row >= THIS.Do.M_Count())
            {
                THIS.Do.M_Set_lines_count((int)X_Row + 1);
            }
            ((C_Paint_table.St_column)T.F_Column.get_obj((int)X_Col).Obj.write).f_Cells.set_str((int)X_Row, X_Text);
            THIS.Do.M_Invalidate_all();
        }
        /// <summary>
        /// Inserts a row before X_At (at the end when X_At is past it). X_Text gives its cells,
        /// separated by tabs.
        /// </summary>
        public virtual void M_Insert_line(long X_At, string X_Text)
        {
            int at = (int)AL4_system.imax(0, AL4_system.imin(X_At, (long)THIS.Do.M_Count()));
            string[] cells = X_Text.Split('\t');
            for (int c = 0; c < T.F_Column.Count; c++)
            {
                DynAStr cells_c = ((C_Paint_table.St_column)T.F_Column.get_obj(c).Obj.write).f_Cells;
                while (cells_c.Count < at)
                {
                    cells_c.Add("");
                }
                cells_c.Insert(at, c < cells.Length ? cells[c] : "");
            }
            for (int i = 0; i < T.F_Selection.Count; i++)
            {
                if (T.F_Selection.get_int(i) >= at)
                {
                    T_write.F_Selection.set_int(i, T.F_Selection.get_int(i) + 1);
                }
            }
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Lines_count = THIS.Do.M_Count() + 1;
            THIS.Do.M_adjust_content();
        }
        public virtual void M_Insert(long X_At, string X_Text)
        {
            THIS.Do.M_Insert_line(X_At, X_Text);
        }
        /// <summary>
        /// Removes a row; the selection keeps pointing at the same rows.
        /// </summary>
        public virtual void M_Delete(long X_Row)
        {
            if (X_Row < 0 || X_Row >= THIS.Do.M_Count())
            {
                return;
            }
            for (int c = 0; c < T.F_Column.Count; c++)
            {
                ((C_Paint_table.St_column)T.F_Column.get_obj(c).Obj.write).f_Cells.Delete((int)X_Row);
            }
            for (int i = T.F_Selection.Count - 1; i >= 0; i--)
            {
                if (T.F_Selection.get_int(i) == X_Row)
                {
                    T_write.F_Selection.Delete(i);
                }
                else if (T.F_Selection.get_int(i) > X_Row)
                {
                    T_write.F_Selection.set_int(i, T.F_Selection.get_int(i) - 1);
                }
            }
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Lines_count = THIS.Do.M_Count() - 1;
            THIS.Do.M_adjust_content();
        }
        /// <summary>
        /// Removes all rows and the selection; the columns stay.
        /// </summary>
        public override void M_Clear()
        {
            for (int c = 0; c < T.F_Column.Count; c++)
            {
                ((C_Paint_table.St_column)T.F_Column.get_obj(c).Obj.write).f_Cells.Clear();
            }
            T_write.F_Selection.Clear();
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Lines_count = 0;
            THIS.Do.M_adjust_content();
            base.M_Clear();
        }
        /// <summary>
        /// Sets the number of rows; rows past the new count are dropped, new rows are empty.
        /// </summary>
        public override void M_Set_lines_count(int X_New_count)
        {
            for (int c = 0; c < T.F_Column.Count; c++)
            {
                ((C_Paint_table.St_column)T.F_Column.get_obj(c).Obj.write).f_Cells.Delete_range(AL4_system.imax(X_New_count, 0), int.MaxValue);
            }
            base.M_Set_lines_count(X_New_count);
        }

        /// <summary>
        /// Replaces the columns by those of X_Text, one per line ("Title:width", or only "Title"
        /// for a width of 100). The rows keep their count, with empty cells.
        /// </summary>
        public virtual void M_Set_columns_from_text(string X_Text)
        {
            DynAStr items = new DynAStr();
            Ref_obj col = C_Paint_table.St_column.NoneObj_St_column.hard_link;
            try
            {
                C_String_functions.M_Split(items, X_Text, "\r\n");
                T_write.F_Column.Clear();
                for (int i = 0; i < items.Count; i++)
                {
                    string item = items.get_str(i);
                    AL4_object.Object_assign_hard(ref col, C_Paint_table.St_column.New().Obj);
                    int colon = item.LastIndexOf(':');
                    double width = colon >= 0 ? AL4_system.Int(AL4_system.Substring(item, colon + 1, item.Length - 1)) : 0;
                    ((C_Paint_table.St_column)col.Obj.write).f_Title = colon >= 0 && width > 0 ? AL4_system.Substring(item, 0, colon - 1) : item;
                    ((C_Paint_table.St_column)col.Obj.write).f_Width = width > 0 ? width : 100;
                    for (int r = 0; r < THIS.Do.M_Count(); r++)
                    {
                        ((C_Paint_table.St_column)col.Obj.write).f_Cells.Add("");
                    }
                    T_write.F_Column.Add(col);
                }
                THIS.Do.M_adjust_content();
            }
            finally
            {
                col.Ref_dec_hard();
                items.Clear();
            }
        }
        public virtual void M_Set_column_width(long X_Col, double X_Width)
        {
            if (X_Col < 0 || X_Col >= T.F_Column.Count)
            {
                return;
            }
            ((C_Paint_table.St_column)T.F_Column.get_obj((int)X_Col).Obj.write).f_Width = X_Width < 0 ? 0 : X_Width;
            THIS.Do.M_adjust_content();
        }
        /// <summary>
        /// Hides a column: its cells keep their text but are not painted.
        /// </summary>
        public virtual void M_Set_hidden_col(long X_Col)
        {
            if (X_Col < 0 || X_Col >= T.F_Column.Count)
            {
                return;
            }
            ((C_Paint_table.St_column)T.F_Column.get_obj((int)X_Col).Obj.write).f_Hidden = true;
            THIS.Do.M_adjust_content();
        }
        public virtual void M_Set_show_header(bool X_Show)
        {
            T_write.F_Show_header = X_Show;
            THIS.Do.M_adjust_content();
        }

        /// <summary>
        /// Width of the visible area inside the scroll bars.
        /// </summary>
        public virtual double M_Client_width()
        {
            double Result = 0;
            Result = THIS.Do.M_Visible_size("H");
            return Result;
        }
        public virtual int M_Current()
        {
            int Result = 0;
            Result = THIS.Do.M_Current_line();
            return Result;
        }
        public virtual void M_Set_current_line(long X_Line)
        {
            base.M_Set_current_line((int)X_Line);
        }
        public virtual void M_Set_top_line(long X_Line)
        {
            base.M_Set_top_line((int)X_Line);
        }
        /// <summary>
        /// Rows that fit below the header.
        /// </summary>
        public override int M_Lines_visible()
        {
            int Result = 0;
            Result = base.M_Lines_visible();
            if (T.F_Show_header && Result > 0)
            {
                Result--;
            }
            return Result;
        }
        /// <summary>
        /// The row at X_Y (from the top of the control), -1 on the header or below the last row.
        /// </summary>
        public virtual int M_Line_at(double X_Y)
        {
            int Result = -1;
            if (X_Y < header_height() || T.F_Line_height <= 0.0)
            {
                return Result;
            }
            int row = THIS.Do.M_Top_line() + (int)Math.Floor((X_Y - header_height()) / T.F_Line_height);
            if (row < THIS.Do.M_Count())
            {
                Result = row;
            }
            return Result;
        }

        /// <summary>
        /// The content is as wide as the shown columns and as high as the rows plus the header.
        /// </summary>
        public override void M_adjust_content()
        {
            double width = 0;
            for (int c = 0; c < T.F_Column.Count; c++)
            {
                if (!Col(T.F_Column.get_obj(c)).f_Hidden)
                {
                    width += Col(T.F_Column.get_obj(c)).f_Width;
                }
            }
            ((C_Paint_lines)THIS.hard_link.Obj.write).F_Line_width = width > 1 ? width : 1;
            THIS.Do.M_Set_content_size(T.F_Line_width, header_height() + T.F_Line_height * T.F_Lines_count);
            THIS.Do.M_Invalidate_all();
        }

        /// <summary>
        /// A click on a row makes it the current and only selected row; the form hears of it as a
        /// selection change.
        /// </summary>
        public override void M_mouse_down()
        {
            Ref_obj pt = C_Geometry.St_point.New();
            try
            {
                base.M_mouse_down();
                AL4_object.Object_assign_hard(ref pt, THIS.Do.M_mouse().Obj);
                int row = THIS.Do.M_Line_at(((C_Geometry.St_point)pt.Obj).f_Y);
                if (row < 0)
                {
                    return;
                }
                T_write.F_Selection.Clear();
                T_write.F_Selection.Add(row);
                THIS.Do.M_Invalidate_all();
                THIS.Do.M_Set_current_line(row);
            }
            finally
            {
                pt.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Paints the background, the visible rows and the header on the paintbox canvas. Before
        /// each cell the canvas gets the default colours (selected rows highlighted), F_Drawing
        /// names the cell and the form's M_paint_item may change the colours; for the header the
        /// form's M_Get_info gives the header style.
        /// </summary>
        public override void M_before_paint()
        {
            Ref_obj visible = C_Geometry.St_rect.New();
            try
            {
                base.M_before_paint();
                C_Canvas canvas = (C_Canvas)T.F_Canvas.Obj;
                canvas.Do.M_Reset_transform();
                if (!"".Equals(THIS.Do.M_Get_font_face()))
                {
                    ((C_Font)canvas.F_Font.Obj).Do.M_Set_face(THIS.Do.M_Get_font_face());
                }
                if (THIS.Do.M_Get_font_size() > 0.0)
                {
                    ((C_Font)canvas.F_Font.Obj).Do.M_Set_size(THIS.Do.M_Get_font_size());
                }
                AL4_object.Object_assign_hard(ref visible, THIS.Do.M_Visible_area().Obj);
                double left = -((C_Geometry.St_point)((C_Geometry.St_rect)visible.Obj).f_Loc.Obj).f_X;
                double line_h = T.F_Line_height;
                double head_h = header_height();

                Drawing_write.f_Item = -1;
                Drawing_write.f_Column = -1;
                ((C_Canvas)canvas.write).F_Foreground = C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext);
                ((C_Canvas)canvas.write).F_Background = C_Canvas.M_System_color(20);
                THIS.Do.M_call_paint_item();
                canvas.Do.M_Erase();

                int top = THIS.Do.M_Top_line();
                int last = AL4_system.imin(THIS.Do.M_Count() - 1, top + (int)Math.Ceiling(AL4_system.Safe_div(THIS.Do.M_Height(), line_h)));
                for (int row = AL4_system.imax(top, 0); row <= last; row++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    double x = left;
                    double y = head_h + (row - top) * line_h;
                    bool selected = T.F_Selection.Contains(row);
                    for (int c = 0; c < T.F_Column.Count; c++)
                    {
                        if (Col(T.F_Column.get_obj(c)).f_Hidden)
                        {
                            continue;
                        }
                        ((C_Canvas)canvas.write).F_Foreground = C_Canvas.M_System_color((byte)(selected ? 24 : 21));
                        ((C_Canvas)canvas.write).F_Background = C_Canvas.M_System_color((byte)(selected ? 23 : 20));
                        Drawing_write.f_Item = row;
                        Drawing_write.f_Column = c;
                        THIS.Do.M_call_paint_item();
                        THIS.Do.M_draw_cell(x, y, Col(T.F_Column.get_obj(c)).f_Width, line_h, THIS.Do.M_(row, c), false);
                        x += Col(T.F_Column.get_obj(c)).f_Width;
                    }
                }

                if (T.F_Show_header)
                {
                    double x = left;
                    for (int c = 0; c < T.F_Column.Count; c++)
                    {
                        if (Col(T.F_Column.get_obj(c)).f_Hidden)
                        {
                            continue;
                        }
                        ((C_Canvas)canvas.write).F_Foreground = C_Canvas.M_System_color(5);
                        ((C_Canvas)canvas.write).F_Background = C_Canvas.M_System_color(4);
                        Drawing_write.f_Item = -1;
                        Drawing_write.f_Column = c;
                        THIS.Do.M_call_paint_item();
                        ((C_Form)T.F_Form_.Obj).Do.M_Get_info();
                        THIS.Do.M_draw_cell(x, 0, Col(T.F_Column.get_obj(c)).f_Width, head_h, Col(T.F_Column.get_obj(c)).f_Title, true);
                        x += Col(T.F_Column.get_obj(c)).f_Width;
                    }
                }
                Drawing_write.f_Item = -1;
                Drawing_write.f_Column = -1;
            }
            finally
            {
                visible.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Fills a cell with the canvas background and writes its text, cut at the cell, in the
        /// foreground colour. A framed cell (the header) gets an outline in the foreground.
        /// </summary>
        public virtual void M_draw_cell(double X_X, double X_Y, double X_W, double X_H, string X_Text, bool X_Framed)
        {
            C_Canvas canvas = (C_Canvas)T.F_Canvas.Obj;
            Ref_obj r = C_Geometry.St_rect.New();
            Ref_obj old_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
            int old_fg = canvas.F_Foreground;
            try
            {
                AL4_object.Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj);
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(X_X, X_Y).Obj);
                ((C_Geometry.St_rect)r.Obj.write).f_Width = X_W;
                ((C_Geometry.St_rect)r.Obj.write).f_Height = X_H;
                if (!X_Framed)
                {
                    ((C_Canvas)canvas.write).F_Foreground = canvas.F_Background;
                }
                canvas.Do.M_Rect(r);
                ((C_Canvas)canvas.write).F_Foreground = old_fg;
                AL4_object.Object_assign_hard(ref old_clip, canvas.F_Clip.Obj);
                try
                {
                    AL4_object.Object_assign_hard(ref ((C_Canvas)canvas.write).F_Clip, ((Structure_any)r.Obj).Clone().Obj);
                    canvas.Do.M_Text(C_Geometry.M_Pt(X_X + 2, X_Y), X_Text);
                }
                finally
                {
                    AL4_object.Object_assign_hard(ref ((C_Canvas)canvas.write).F_Clip, old_clip.Obj);
                }
            }
            finally
            {
                ((C_Canvas)canvas.write).F_Foreground = old_fg;
                r.Ref_dec_hard();
                old_clip.Ref_dec_hard();
            }
        }
    }

    /// <summary>
    /// Methods of the NONE and dummy tables: no rows, no columns, nothing painted.
    /// </summary>
    public class Noneclass_C_Paint_table : Methods_C_Paint_table
    {
        public Noneclass_C_Paint_table(C_Paint_table obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override string M_(long X_Row, long X_Col) { return ""; }
        public override void M_Set_subitem(long X_Row, long X_Col, string X_Text) { }
        public override void M_Insert_line(long X_At, string X_Text) { }
        public override void M_Insert(long X_At, string X_Text) { }
        public override void M_Delete(long X_Row) { }
        public override void M_Clear() { }
        public override void M_Set_lines_count(int X_New_count) { }
        public override void M_Set_columns_from_text(string X_Text) { }
        public override void M_Set_column_width(long X_Col, double X_Width) { }
        public override void M_Set_hidden_col(long X_Col) { }
        public override void M_Set_show_header(bool X_Show) { }
        public override double M_Client_width() { return 0; }
        public override int M_Current() { return -1; }
        public override void M_Set_current_line(long X_Line) { }
        public override void M_Set_top_line(long X_Line) { }
        public override int M_Lines_visible() { return 0; }
        public override int M_Line_at(double X_Y) { return -1; }
        public override void M_adjust_content() { }
        public override void M_mouse_down() { }
        public override void M_before_paint() { }
        public override void M_draw_cell(double X_X, double X_Y, double X_W, double X_H, string X_Text, bool X_Framed) { }
    }
}
