using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// The methods of C_Ide_source that Noneclass_C_Ide_source overrides and the editor calls but
    /// no other piece declares: bracket matching, the page and portion painting steps, the block
    /// tests and the short class name.
    /// </summary>
    public partial class Methods_C_Ide_source : Methods_C_Sorting
    {
        /// <summary>
        /// Makes the page ready to be painted line by line: an end line that no longer holds END
        /// is forgotten, and the long-comment states are provided down to the last line the editor
        /// shows, so lines after END and inside comments are known before any is marked up.
        /// </summary>
        public virtual void M_Before_paint_page()
        {
            int last = 0;
            THIS.hard_link.Count += 2;
            try
            {
                if (THIS.F_line_END >= 0 && !THIS.Do.M_is_end(C_String_functions.M_Trim(THIS.F_Text.get_str(THIS.F_line_END))))
                {
                    ((C_Ide_source)THIS.hard_link.Obj.write).F_line_END = -1;
                }
                last = ((C_Paint_lines)((C_Ide_al4)THIS.F_Ide_.Obj).F_Edit.Obj).Do.M_Top_line() + ((C_Paint_lines)((C_Ide_al4)THIS.F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible();
                THIS.Do.M_provide_long_comments(AL4_system.imin(last, THIS.F_Text.Count - 1));
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
            }
        }

        /// <summary>
        /// From the open bracket X_Open at F_Line_open_br / F_Xpos_open_br, finds the bracket that
        /// closes it and stores it in F_Line_close_br / F_Xpos_close_br; F_Line_close_br is -1
        /// when there is none within 1000 lines. Brackets inside double-quoted strings and "//"
        /// comments do not count. With X_Replace_tabs the positions are columns of the text with
        /// tabs expanded (as the line markup holds it), otherwise indexes into the line.
        /// </summary>
        public virtual void M_Find_close_bracket(string X_Open, bool X_Replace_tabs)
        {
            string close = AL4_system.Single_symbol(")]}", AL4_system.Find_str("([{", X_Open));
            string s = "";
            int level = 0;
            int line = 0;
            int i = 0;
            ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_close_br = -1;
            if ("".Equals(X_Open) || "".Equals(close) || THIS.F_Line_open_br < 0) return;
            for (line = THIS.F_Line_open_br; line < THIS.F_Text.Count && line <= THIS.F_Line_open_br + 1000; line++)
            {
                s = Code_only(THIS.F_Text.get_str(line), X_Replace_tabs);
                for (i = (line == THIS.F_Line_open_br ? THIS.F_Xpos_open_br : 0); i < s.Length; i++)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    if (X_Open.Equals(AL4_system.Single_symbol(s, i))) level++;
                    else if (close.Equals(AL4_system.Single_symbol(s, i)))
                    {
                        level--;
                        if (level == 0)
                        {
                            ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_close_br = line;
                            ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_close_br = i;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The mirror of M_Find_close_bracket: from the close bracket X_Close at F_Line_close_br /
        /// F_Xpos_close_br back to the bracket that opens it, stored in F_Line_open_br /
        /// F_Xpos_open_br (-1 when there is none within 1000 lines).
        /// </summary>
        public virtual void M_Find_open_bracket(string X_Close, bool X_Replace_tabs)
        {
            string open = AL4_system.Single_symbol("([{", AL4_system.Find_str(")]}", X_Close));
            string s = "";
            int level = 0;
            int line = 0;
            int i = 0;
            ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_open_br = -1;
            if ("".Equals(X_Close) || "".Equals(open) || THIS.F_Line_close_br < 0) return;
            for (line = AL4_system.imin(THIS.F_Line_close_br, THIS.F_Text.Count - 1); line >= 0 && line >= THIS.F_Line_close_br - 1000; line--)
            {
                s = Code_only(THIS.F_Text.get_str(line), X_Replace_tabs);
                for (i = (line == THIS.F_Line_close_br ? AL4_system.imin(THIS.F_Xpos_close_br, s.Length - 1) : s.Length - 1); i >= 0; i--)
                {
                    if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                    if (X_Close.Equals(AL4_system.Single_symbol(s, i))) level++;
                    else if (open.Equals(AL4_system.Single_symbol(s, i)))
                    {
                        level--;
                        if (level == 0)
                        {
                            ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_open_br = line;
                            ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_open_br = i;
                            return;
                        }
                    }
                }
            }
        }

        // The line as the bracket search sees it: tabs expanded when asked, the symbols inside
        // double-quoted strings blanked and a "//" comment cut off, so positions are kept.
        static string Code_only(string X_S, bool X_Replace_tabs)
        {
            return C_Suggester.M_Remove_last_comment(C_Suggester.M_Empty_strings(X_Replace_tabs ? C_Ide_source.M_Replace_tabs_to_spaces(X_S) : X_S));
        }

        /// <summary>
        /// True when the declaration whose header is line X_Start is closed: a line ending in "."
        /// comes before the next class-level declaration or the end of the text.
        /// </summary>
        public virtual bool M_has_end_of_decl(int X_Start)
        {
            string s = "";
            for (int i = X_Start; i < THIS.F_Text.Count; i++)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                s = C_String_functions.M_Trim(C_Ide_source.M_Remove_ending_comment(THIS.F_Text.get_str(i)));
                if (i > X_Start && THIS.Do.M_is_class_level_keyword(C_Ide_source.M_Starting_ident(s))) return false;
                if (".".Equals(AL4_system.Single_symbol(s, s.Length - 1))) return true;
            }
            return false;
        }

        /// <summary>
        /// True when the block statement on line X_Start is closed: M_Block_end finds a later
        /// line, or the statement line itself ends in ";" or ".".
        /// </summary>
        public virtual bool M_block_has_end(int X_Start)
        {
            string s = C_String_functions.M_Trim(C_Ide_source.M_Remove_ending_comment(THIS.F_Text.get_str(X_Start)));
            if (THIS.Do.M_Block_end(X_Start) != X_Start) return true;
            return ";.".Contains(AL4_system.Single_symbol(s, s.Length - 1)) && !"".Equals(s);
        }

        /// <summary>
        /// Paints a reddish background of size X_Size (a rectangle; its width and height are used)
        /// at X_X, X_Y on the canvas being painted, behind text reported as wrong. Foreground and
        /// background of the canvas are kept.
        /// </summary>
        public virtual void M_draw_error_background(double X_Y, double X_X, Ref_obj X_Size)
        {
            Ref_obj rect = C_Geometry.St_rect.New();
            int old_back = ((C_Canvas)THIS.F_dest.Obj).F_Background;
            int old_fore = ((C_Canvas)THIS.F_dest.Obj).F_Foreground;
            try
            {
                ((C_Canvas)THIS.F_dest.Obj.write).F_Background = ((C_Ide_al4)THIS.F_Ide_.Obj).Do.M_Themed(C_Canvas.M_Mix(C_Canvas.M_System_color(20), -65536));
                ((C_Canvas)THIS.F_dest.Obj.write).F_Foreground = ((C_Canvas)THIS.F_dest.Obj).F_Background;
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)rect.Obj.write).f_Loc, C_Geometry.M_Pt(X_X, X_Y).Obj);
                ((C_Geometry.St_rect)rect.Obj.write).f_Width = ((C_Geometry.St_rect)X_Size.Obj).f_Width;
                ((C_Geometry.St_rect)rect.Obj.write).f_Height = ((C_Geometry.St_rect)X_Size.Obj).f_Height;
                ((C_Canvas)THIS.F_dest.Obj).Do.M_Rect(rect);
            }
            finally
            {
                ((C_Canvas)THIS.F_dest.Obj.write).F_Background = old_back;
                ((C_Canvas)THIS.F_dest.Obj.write).F_Foreground = old_fore;
                rect.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Paints one run of the line markup: the columns X_F.. of the current line (F_line), all
        /// with the same mark in F_Mark, at X_X on the row of F_target_loc, and returns the x after
        /// it (one character width per column, the grid the rest of the painter uses). Separators
        /// (bit 2048) go to M_draw_special when shapes are wanted and in the lines pass, where it
        /// also finds the statement the ";" closes. In the lines pass (F_Only_lines) nothing else
        /// is drawn. The mark picks colour and style: comments (16, 32, 8), strings and character
        /// constants (4, 128), "$" placeholders (131072), keywords (1, bold), modifiers (4096),
        /// types, constants and braces (64), non-latin letters (32768), important words (8192,
        /// bold), assigned names (65536, bold) and big headers (16384, bold and underlined).
        /// </summary>
        public virtual double M_paint_portion(string X_Portion, int X_F, double X_X)
        {
            int mark = ((C_Line_markup)THIS.F_Mark.Obj).F_Mark.get_int(X_F);
            double width = X_Portion.Length * ((C_Ide_al4)THIS.F_Ide_.Obj).F_Char_w;
            int color = 0;
            Ref_obj font = C_Font.NoneObj_C_Font.hard_link;
            Ref_obj pt = C_Geometry.St_point.New();
            THIS.hard_link.Count += 2;
            try
            {
                if ((mark & 2048) != 0 && (THIS.F_Only_lines || ((C_Ide_al4)THIS.F_Ide_.Obj).F_Shaped_special))
                {
                    return X_X + THIS.Do.M_draw_special(X_Portion, X_X);
                }
                if (THIS.F_Only_lines || "".Equals(C_String_functions.M_Trim(X_Portion)))
                {
                    return X_X + width;
                }
                color = C_Canvas.M_System_color(C_Canvas.E_System_color.SysColor_windowtext);
                if ((mark & (16 | 32 | 8)) != 0) color = -16744448;
                else if ((mark & 131072) != 0) color = -7829368;
                else if ((mark & (4 | 128)) != 0) color = -8388608;
                else if ((mark & 8192) != 0) color = -65536;
                else if ((mark & 1) != 0) color = -16776961;
                else if ((mark & 4096) != 0) color = -8388480;
                else if ((mark & 64) != 0) color = -16744320;
                else if ((mark & 32768) != 0) color = -65281;
                color = ((C_Ide_al4)THIS.F_Ide_.Obj).Do.M_Themed(color);
                AL4_object.Object_assign_hard(ref font, ((C_Canvas)THIS.F_dest.Obj).F_Font.Obj);
                ((C_Font)font.Obj).Do.M_Set_style(0, (mark & (1 | 8192 | 65536 | 16384)) != 0 && (mark & (16 | 32 | 8 | 4 | 128)) == 0);
                ((C_Font)font.Obj).Do.M_Set_style(1, false);
                ((C_Font)font.Obj).Do.M_Set_style(2, (mark & 16384) != 0);
                int old_fore = ((C_Canvas)THIS.F_dest.Obj).F_Foreground;
                try
                {
                    ((C_Canvas)THIS.F_dest.Obj.write).F_Foreground = color;
                    AL4_object.Object_assign_hard(ref pt, C_Geometry.M_Pt(X_X, ((C_Geometry.St_point)THIS.F_target_loc.Obj).f_Y).Obj);
                    ((C_Canvas)THIS.F_dest.Obj).Do.M_Text(pt, X_Portion);
                    // Super bold keywords are drawn a second time one pixel to the right.
                    if ((mark & 1) != 0 && (mark & (16 | 32 | 8 | 4 | 128)) == 0 && ((C_Ide_al4)THIS.F_Ide_.Obj).F_Super_bold)
                    {
                        AL4_object.Object_assign_hard(ref pt, C_Geometry.M_Pt(X_X + C_Canvas.M_Pixels_to_points(1), ((C_Geometry.St_point)THIS.F_target_loc.Obj).f_Y).Obj);
                        ((C_Canvas)THIS.F_dest.Obj).Do.M_Text(pt, X_Portion);
                    }
                }
                finally
                {
                    ((C_Canvas)THIS.F_dest.Obj.write).F_Foreground = old_fore;
                    ((C_Font)font.Obj).Do.M_Set_style(0, false);
                    ((C_Font)font.Obj).Do.M_Set_style(2, false);
                }
                return X_X + width;
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
                font.Ref_dec_hard();
                pt.Ref_dec_hard();
            }
        }

        /// <summary>
        /// The class name without braces and aliases: "{Foo|Bar}" gives "Foo" (the debugger
        /// compares it with the class it stopped in).
        /// </summary>
        public virtual string M_Class_name_short()
        {
            return C_Ide_source.M_main_class_name(THIS.Do.M_Class_name());
        }
    }
}
