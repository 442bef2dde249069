/*
 * Supplies a do-nothing version of every Methods_C_Report override. Each command, print and page
 * method returns at once, and each query gives a neutral answer: 0, false, an empty string, or the
 * shared C_Geometry.St_rect.NoneObj_St_rect.hard_link reference. Code holding a Methods_C_Report
 * can call any member through this class without a null check. No report state is read or changed
 * here; only the constructor does anything, passing its argument to the base class.
 */
using AL4;
using System.Collections.Generic; // List

namespace AL4_project
{
    public class Noneclass_C_Report : Methods_C_Report
    {
        /// <summary>
        /// The report object goes only to the base constructor; this class keeps no fields of its
        /// own.
        /// </summary>
        public Noneclass_C_Report(C_Report obj_this) : base(obj_this)
        {
        }

        public override void Erase() { }

        /// <summary>
        /// Returns 0 for any face name, null included, and registers nothing.
        /// </summary>
        public override int M_use_font_face(string X_Font_face)
        {
            return 0;
        }

        //--- Методы для формирования команд -------------

        public override void M_Band(string X_Band_name) { }

        public override void M_Band_borders(
            double X_Value,
            double X_External_border) { }

        public override void M_Border_sides(string X_Sides) { }

        public override void M_Margins(Ref_obj X_M) { }

        public override void M_Wrapping(
            byte X_Wrap,
            bool X_Scale_down,
            bool X_Scale_up) { }

        public override void M_Align(byte X_Align, byte X_Vertical_align) { }

        public override void M_Font(
            string X_Font_face,
            double X_Font_size,
            string X_Font_style) { }

        public override void M_Colors(int X_Foreground,int X_Background) { }

        public override void M_Cell(
            string X_Name,
            Ref_obj X_Rect,
            string X_Value) { }

        public override void M_Show_pages_count() { }

        //--- Методы для печати --------------------------

        public override int M_Total_pages()
        {
            // Zero pages, matching M_Count and M_Page_number, so all three page queries agree.
            return 0;
        }

        /// <summary>
        /// Any index is accepted and ignored, including one that is negative or past the page
        /// count.
        /// </summary>
        public override void M_Set_current(int X_New_current) { }

        //--- Методы для формирования и печати -----------

        public override string M_Band_name()
        {
            // Gives an empty string rather than null, so callers may compare or concatenate it
            // directly.
            return "";
        }

        public override void M_Select(string X_Name_band) { }

        public override void M_Change(
            string X_Cell_name,
            string X_Value) { }

        public override bool M_Is_fit()
        {
            // Never reports that content fits, whatever has been selected or resized.
            return false;
        }

        public override void M_Resize(double X_Percents) { }

        /// <summary>
        /// The maximal size and step are ignored, so no resize happens and M_Is_fit still answers
        /// false afterwards.
        /// </summary>
        public override void M_Resize_to_fit(
            double X_Maximal,
            double X_Delta) { }

        public override void M_Destination(Ref_obj X_Value)
        {
        }

        public override void M_Print_down()
        {
        }

        public override void M_Print_right()
        {
        }

        public override bool M_Print_band(
            bool X_Wrap,
            bool X_Next_page,
            byte X_Move)
        {
            // Returns false for every combination of wrap, next-page and move arguments.
            return false;
        }

        public override void M_line_command(
            Ref_obj X_P1,
            Ref_obj X_P2,
            Ref_obj X_C) { }

        //--- Внутренние методы --------------------------

        public override Ref_obj M_calculate_out(
            Ref_obj X_Dest,
            bool X_Syllabels)
        {
            // Hands back the same shared none-rect reference as M_Desired_rect, M_rect_desired and
            // M_Band_rect rather than a new object; the destination and X_Syllabels are ignored.
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        public override string M_get_maximal_portion(
            ArrayStr X_Words,
            ArrayBool X_Word_br,
            double X_Width_max)
        {
            // Empty for any word list and any width, including zero or negative.
            return "";
        }

        public override bool M_adjust_output(Ref_obj X_Dest)
        {
            return false;
        }

        public override void M_print_text_commands(
            Ref_obj X_Dest,
            int X_Index) { }

        public override Ref_obj M_Desired_rect(string X_Name)
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        public override Ref_obj M_rect_desired()
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        /// <summary>
        /// Nothing is saved even when X_Store is true, so M_restore_band_height has nothing to
        /// bring back.
        /// </summary>
        public override void M_do_set_band_height(
            int X_B,
            double X_H,
            bool X_Store) { }

        public override void M_Set_band_height(double X_H) { }

        public override void M_restore_band_height() { }

        public override Ref_obj M_Band_rect()
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        public override void M_make_single_command(
            Ref_obj X_Dest,
            string X_Text) { }

        public override void M_make_single_command_1_word(
            Ref_obj X_Dest,
            string X_Text,
            bool X_Right) { }

        public override double M_Page_width()
        {
            // Page size and all four margins are 0, so a printable width worked out as width minus
            // left and right margins comes to 0 − 0 − 0 = 0.
            return 0;
        }

        public override double M_Page_height()
        {
            return 0;
        }

        public override double M_Page_margin_left()
        {
            return 0;
        }

        public override double M_Page_margin_right()
        {
            return 0;
        }

        public override double M_Page_margin_top()
        {
            return 0;
        }

        public override double M_Page_margin_bottom()
        {
            return 0;
        }

        //--- Работа с страницами ------------------------

        public override void M_Set_page(
            byte X_Page_format,
            Ref_obj X_Size,
            bool X_Is_landscape) { }

        public override void M_Set_margins(Ref_obj X_Value) { }

        public override int M_Count()
        {
            return 0;
        }

        public override int M_Page_number()
        {
            return 0;
        }

        public override void M_End_page() { }

        public override void M_Clear() { }

        public override void M_Draw_page(int X_Index) { }

        public override void M_generate_custom() { }

        public override bool M_Generated()
        {
            // Stays false even after M_generate_custom, because that method changes nothing.
            return false;
        }

        public override void M_page_started() { }

        /// <summary>
        /// The page start and end hooks are empty, so no per-page work is done.
        /// </summary>
        public override void M_page_ended() { }
    }
}
