using System;

using AL4;

namespace AL4_project
{
    /// <summary>
    /// Base form of the debugger and the error list windows, with the fields their initialisation
    /// sets. The static functions hold the common behaviour Methods_C_Form_common and
    /// Methods_C_Dialog_common call: custom colours, table styling, hints in a P_HINTS paintbox,
    /// focus frames around paint-lines controls, wheel scrolling, a table's Up and Down keys and
    /// the default and cancel keys; they take the form or control as a parameter.
    /// </summary>
    public class C_Form_common : C_Form
    {
        public static C_Form_common NoneObj_C_Form_common;
        public static C_Form_common DummyObj_C_Form_common;
        public int F_want_width;
        public int F_want_height;
        public int F_min_w;
        public int F_min_h;
        public bool F_Do_not_close;
        public bool F_is_closed;
        public int F_r_vertical_wheel;
        public bool F_adjust_horizontal_controls;
        public string F_how_to_handle = "";
        public int F_in_process_count;
        public int F_total_adj;
        public int F_anchoring;
        public bool F_Ask_app_name;
        public string F_Ask_caption = "";
        public Ref_obj F_Ask_size;
        public string F_Hint = "";
        public DynABool F_aligns;
        public DynAObjHard F_stack_senders;
        public DynAByte F_stack_kinds;
        public DynAObjHard F_queue_events;
        public DynAObjHard F_handling_events;
        public Ref_obj F_last_c;
        public Ref_obj F_on_wh;
        public Ref_obj F_reactivate;
        public Ref_obj F_timer_reactivate;

        public C_Form_common()
        {
            DO = new Methods_C_Form_common(this);
        }
        public new C_Form_common Write
        {
            get { return (C_Form_common)write; }
            set { write = value; }
        }
        /// <summary>
        /// Used only for the NONE and dummy objects; the subclasses initialise these fields in
        /// their own New.
        /// </summary>
        public static new Ref_obj New_nofields()
        {
            C_Form_common Result = new C_Form_common();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        public static void init_class_C_Form_common()
        {
            NoneObj_C_Form_common = (C_Form_common)New_nofields().Obj;
            NoneObj_C_Form_common.hard_link.Count = -1;
            NoneObj_C_Form_common.Is_NONE_object = true;
            DummyObj_C_Form_common = (C_Form_common)New_nofields().Obj;
            NoneObj_C_Form_common.write = DummyObj_C_Form_common;
            NoneObj_C_Form_common.DO = new Noneclass_C_Form_common(NoneObj_C_Form_common);
            DummyObj_C_Form_common.DO = new Noneclass_C_Form_common(DummyObj_C_Form_common);
        }
        public override AL4_object NONE_base_obj()
        {
            return C_Form.NoneObj_C_Form;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Form_common.hard_link;
        }
        public new Methods_C_Form_common Do
        {
            get { return (Methods_C_Form_common)DO; }
        }

        /// <summary>
        /// Passes the custom colours the form was given in F_Custom_colors, F_Custom_foreground and
        /// F_Custom_background to the window. A form without custom colours keeps the system ones.
        /// </summary>
        public static void M_Specify_custom_colors(Ref_obj X_Form)
        {
            C_Form form = (C_Form)X_Form.Obj;
            if (form.F_Custom_colors)
                form.Do.M_Set_colors(form.F_Custom_foreground, form.F_Custom_background);
        }

        /// <summary>
        /// Header cells of a table are drawn in the button colours.
        /// </summary>
        public static void M_Table_header_style(Ref_obj X_Table)
        {
            C_Canvas canvas = (C_Canvas)((C_Paint_table)X_Table.Obj).F_Canvas.Obj.write;
            canvas.F_Background = C_Canvas.M_System_color(4);
            canvas.F_Foreground = C_Canvas.M_System_color(5);
        }

        /// <summary>
        /// Sets the colours of the table row about to be drawn: selected rows in the highlight
        /// colours, other rows in the window colours. The background and the header (item -1) keep
        /// theirs; the header style comes from M_Get_info. Senders other than tables are left alone.
        /// </summary>
        public static void M_Common_paint_item(Ref_obj X_Sender)
        {
            Ref_obj table = AL4_system.As_obj(X_Sender, C_Paint_table.NoneObj_C_Paint_table.hard_link);
            if (AL4_system.Is_none(table))
                return;
            int item = ((C_Paint_table.St_drawing_item)((C_Paint_table)table.Obj).F_Drawing.Obj).f_Item;
            if (item < 0)
                return;
            bool selected = ((C_Paint_table)table.Obj).F_Selection.Contains(item);
            C_Canvas canvas = (C_Canvas)((C_Paint_table)table.Obj).F_Canvas.Obj.write;
            canvas.F_Background = C_Canvas.M_System_color((byte)(selected ? 23 : 20));
            canvas.F_Foreground = C_Canvas.M_System_color((byte)(selected ? 24 : 21));
        }

        /// <summary>
        /// When the reactivation timer ticks, it stops and the control waiting for the focus gets
        /// it. Other timers are left to the form.
        /// </summary>
        public static void M_Common_timer(Ref_obj X_Reactivate, Ref_obj X_Timer_reactivate, Ref_obj X_Sender)
        {
            if (AL4_system.Is_none(X_Timer_reactivate) || X_Sender.Obj != X_Timer_reactivate.Obj)
                return;
            ((C_Timer)X_Timer_reactivate.Obj).Do.M_Set_active(false);
            if (!AL4_system.Is_none(X_Reactivate))
                ((C_Form)((C_Control)X_Reactivate.Obj).F_Form_.Obj).Do.M_Set_active(X_Reactivate);
        }

        /// <summary>
        /// The wheel scrolls the paint-lines control (a list or table) it turns over: three lines
        /// per wheel unit, at least one line per event. Returns true when it scrolled.
        /// </summary>
        public static bool M_Do_mouse_wheel(Ref_obj X_Form)
        {
            bool Result = false;
            Ref_obj lines = AL4_system.As_obj(((C_Form)X_Form.Obj).Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link);
            if (AL4_system.Is_none(lines))
                return Result;
            double delta = -((C_Form)X_Form.Obj).Do.M_vertical_wheel() * 3;
            int step = AL4_system.RealAsInt(delta);
            if (step == 0)
                step = C_Mathematics.M_Sign_of_number(delta);
            if (step == 0)
                return Result;
            ((C_Paint_lines)lines.Obj).Do.M_Set_top_line(((C_Paint_lines)lines.Obj).Do.M_Top_line() + step);
            ((C_Paint_lines)lines.Obj).Do.M_Invalidate_all();
            Result = true;
            return Result;
        }

        /// <summary>
        /// Draws a frame in the highlight colour just inside the edges of the focused paint-lines
        /// control.
        /// </summary>
        public static void M_Draw_focus_frame(Ref_obj X_Lines)
        {
            Ref_obj r = C_Geometry.St_rect.New();
            C_Canvas canvas = (C_Canvas)((C_Paint_lines)X_Lines.Obj).F_Canvas.Obj;
            byte brush = canvas.F_Brush;
            int fore = canvas.F_Foreground;
            try
            {
                ((C_Canvas)canvas.write).F_Brush = C_Canvas.enum_CanvBrush.Clear;
                ((C_Canvas)canvas.write).F_Foreground = C_Canvas.M_System_color(23);
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(0, 0).Obj);
                ((C_Geometry.St_rect)r.Obj.write).f_Width = ((C_Paint_lines)X_Lines.Obj).Do.M_Width() - 1;
                ((C_Geometry.St_rect)r.Obj.write).f_Height = ((C_Paint_lines)X_Lines.Obj).Do.M_Height() - 1;
                canvas.Do.M_Rect(r);
            }
            finally
            {
                ((C_Canvas)canvas.write).F_Brush = brush;
                ((C_Canvas)canvas.write).F_Foreground = fore;
                r.Ref_dec_hard();
            }
        }

        /// <summary>
        /// A paint-lines control that gets or loses the focus is repainted, so its focus frame
        /// appears or goes.
        /// </summary>
        public static void M_enter_focus(Ref_obj X_Sender)
        {
            Ref_obj lines = AL4_system.As_obj(X_Sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link);
            if (!AL4_system.Is_none(lines))
                ((C_Paint_lines)lines.Obj).Do.M_Invalidate_all();
        }
        public static void M_leave_focus(Ref_obj X_Sender)
        {
            M_enter_focus(X_Sender);
        }

        /// <summary>
        /// Enter with a default button and Escape with a cancel button are taken on key down and
        /// acted on at key up (M_Handle_after_key). Returns true when the key is taken.
        /// </summary>
        public static bool M_Handle_key(Ref_obj X_Form)
        {
            C_Form form = (C_Form)X_Form.Obj;
            int key = ((C_Form.St_key_info)form.F_Key.Obj).f_Special;
            return (key == 13 && !AL4_system.Is_none(form.F_Default_button)) || (key == 27 && !AL4_system.Is_none(form.F_Cancel_button));
        }

        /// <summary>
        /// At key up, Up and Down move the current row of a table, shown as its selected row (the
        /// form hears of the selection when Enter makes it), Enter clicks the default button and
        /// Escape the cancel button. Returns true when a row moved or a button was clicked.
        /// </summary>
        public static bool M_Handle_after_key(Ref_obj X_Form)
        {
            C_Form form = (C_Form)X_Form.Obj;
            int key = ((C_Form.St_key_info)form.F_Key.Obj).f_Special;
            C_Paint_table table = (C_Paint_table)AL4_system.As_obj(form.Do.M_sender(), C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj;
            if ((key == 38 || key == 40) && !table.Is_NONE_object)
            {
                int row = Math.Max(0, Math.Min(table.Do.M_Count() - 1, table.Do.M_Current() + key - 39));
                ((C_Paint_table)table.write).F_current_line = row;
                table.F_Selection.Clear();
                table.F_Selection.Add(row);
                if (row < table.Do.M_Top_line())
                    table.Do.M_Set_top_line(row);
                else if (row >= table.Do.M_Top_line() + table.Do.M_Lines_visible())
                    table.Do.M_Set_top_line(row - table.Do.M_Lines_visible() + 1);
                table.Do.M_Invalidate_all();
                return true;
            }
            Ref_obj button = C_Button.NoneObj_C_Button.hard_link;
            if (key == 13)
                button = form.F_Default_button;
            else if (key == 27)
                button = form.F_Cancel_button;
            if (AL4_system.Is_none(button))
                return false;
            ((C_Button)button.Obj).Do.M_Click();
            return true;
        }

        /// <summary>
        /// Returns the hint for the control under the mouse: the text of an icon button (a paint
        /// turtle), after the form's hint prefix for it; "" elsewhere. When it differs from X_Hint
        /// the P_HINTS paintbox is repainted.
        /// </summary>
        public static string M_Hint_on_control_under_mouse(Ref_obj X_Form, string X_Hint)
        {
            string Result = "";
            C_Form form = (C_Form)X_Form.Obj;
            Ref_obj mouse = C_Geometry.St_point.New();
            Ref_obj bounds = C_Geometry.St_rect.New();
            try
            {
                AL4_object.Object_assign_hard(ref mouse, form.Do.M_mouse().Obj);
                for (int i = 0; i < form.F_Child.Count; i++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    C_Control c = (C_Control)form.F_Child.get_obj(i).Obj;
                    if (AL4_system.Is_none(AL4_system.As_obj(c.hard_link, C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)) || !c.Do.M_Visible())
                        continue;
                    AL4_object.Object_assign_hard(ref bounds, c.Do.M_Bounds().Obj);
                    if (!C_Geometry.M_Contains(bounds, mouse))
                        continue;
                    Result = c.Do.M_Text();
                    Ref_obj dialog = AL4_system.As_obj(X_Form, C_Dialog_common.NoneObj_C_Dialog_common.hard_link);
                    if (!AL4_system.Is_none(dialog))
                        Result = ((C_Dialog_common)dialog.Obj).Do.M_prefix_text_hint(c.hard_link) + Result;
                    break;
                }
                if (!Result.Equals(X_Hint))
                {
                    for (int i = 0; i < form.F_Child.Count; i++)
                        if ("P_HINTS".Equals(((C_Control)form.F_Child.get_obj(i).Obj).F_Alias))
                            ((C_Paintbox)form.F_Child.get_obj(i).Obj).Do.M_Invalidate_all();
                }
                return Result;
            }
            finally
            {
                mouse.Ref_dec_hard();
                bounds.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Paints the hint into the P_HINTS paintbox that is being painted (the form's sender):
        /// the button face background with the hint text at its left.
        /// </summary>
        public static void M_Paint_hints(Ref_obj X_Form, string X_Hint)
        {
            Ref_obj box = AL4_system.As_obj(((C_Form)X_Form.Obj).Do.M_sender(), C_Paintbox.NoneObj_C_Paintbox.hard_link);
            if (AL4_system.Is_none(box))
                return;
            Ref_obj at = C_Geometry.St_point.New();
            try
            {
                C_Canvas canvas = (C_Canvas)((C_Paintbox)box.Obj).F_Canvas.Obj;
                ((C_Canvas)canvas.write).F_Background = C_Canvas.M_System_color(4);
                ((C_Canvas)canvas.write).F_Foreground = C_Canvas.M_System_color(5);
                canvas.Do.M_Erase();
                AL4_object.Object_assign_hard(ref at, C_Geometry.M_Pt(2, 2).Obj);
                canvas.Do.M_Text(at, X_Hint);
            }
            finally
            {
                at.Ref_dec_hard();
            }
        }
    }

    public class Noneclass_C_Form_common : Methods_C_Form_common
    {
        public Noneclass_C_Form_common(C_Form_common obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_Set_size_min(int X_W, int X_H) { }
    }
}
