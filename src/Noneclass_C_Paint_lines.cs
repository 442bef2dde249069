/*
 * Supplies a version of the Methods_C_Paint_lines operations that does nothing. Setters, erase,
 * scroll, caret and cursor calls ignore their arguments and change no state. Every query returns
 * 0, so callers see no lines, no top line, no visible lines and no current line.
 */
namespace AL4_project
{   public class Noneclass_C_Paint_lines: Methods_C_Paint_lines
    {
        /// <summary>
        /// Hands obj_this to the base constructor and adds no setup of its own.
        /// </summary>
        public Noneclass_C_Paint_lines(C_Paint_lines obj_this):base(obj_this)
        { ;
        }
        public override void Erase()
        { ;
        }
        public override void M_Set_line_height(double X_New_h)
        { ;
        }
        public override void M_Set_line_width(double X_New_w)
        { ;
        }
        /// <summary>
        /// Reports zero lines whatever count was set through M_Set_lines_count, since that call
        /// stores nothing.
        /// </summary>
        public override int M_Count()
        { return 0;
        }
        public override void M_Set_lines_count(int X_New_count)
        { ;
        }
        public override void M_adjust_content()
        { ;
        }
        public override void M_Set_content_size(double X_Area_w, double X_Area_h)
        { ;
        }
        /// <summary>
        /// Always 0, because M_Set_top_line keeps no value.
        /// </summary>
        public override int M_Top_line()
        { return 0;
        }
        public override void M_Set_top_line(int X_New_t)
        { ;
        }
        /// <summary>
        /// X_N is ignored, so nothing moves.
        /// </summary>
        public override void M_Move_top_left_to(AL4.Ref_obj X_N)
        { ;
        }
        public override int M_Lines_visible()
        { return 0;
        }
        /// <summary>
        /// Always 0, even after M_Set_current_line.
        /// </summary>
        public override int M_Current_line()
        { return 0;
        }
        public override void M_Set_current_line(int X_New_line)
        { ;
        }
        public override void M_Set_caret_offset(double X_New_offset)
        { ;
        }
        public override void M_Set_caret_width(double X_New_w)
        { ;
        }
        public override void M_Set_caret_height(double X_New_h)
        { ;
        }
        public override void M_provide_caret()
        { ;
        }
        public override void M_scrolled()
        { ;
        }
        /// <summary>
        /// The byte X_New_c is discarded.
        /// </summary>
        public override void M_Set_cursor(byte X_New_c)
        { ;
        }
    }
}
