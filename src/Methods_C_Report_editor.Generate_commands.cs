/*
 * Turns the report editor's cell list into a text listing of commands, held as lines in the
 * editor's F_o string list. M_generate_commands clears F_o, resets the running attribute record
 * F_attr to fixed defaults, and then walks F_All_cells in order, reading F_All_values and
 * F_All_fonts at matching indexes. When the band number changes, it writes a band header. Within a
 * band, each cell first writes commands only for the attribute groups that differ from F_attr,
 * copies those values into F_attr, and then writes its own Cell command. Because F_attr carries
 * over from cell to cell, a setting appears in the listing only where it changes, so the cell
 * order shapes the output.
 */
using System;
using AL4;
using static AL4.AL4_object;
using static AL4.AL4_system;

namespace AL4_project {
    public partial class Methods_C_Report_editor : Methods_C_Form {

       /// <summary>
       /// Rebuilds F_o from scratch on each call, so repeated calls replace the listing instead of
       /// appending to it; the result is left in F_o and nothing is returned.
       /// </summary>
       public virtual void M_generate_commands() {
            // Starts at -1 so the first cell always opens a band, provided no cell carries band
            // -1.
            int band_num;
            // True once a cell has been written in the current band; the next parameter change
            // then writes a single "CELL parameters" separator line and clears the flag.
            bool first;
            // Shared index into F_All_cells and F_All_values, and also the number printed in the
            // "CELL parameters" separator lines.
            int I;

            // Created before the try so the finally block always has a reference to release, even
            // if the loop never runs.
            var P_st_cell = C_Report.St_cell.New();
            // F_o is emptied and F_attr rebuilt with defaults (borders 1/1 on all four sides,
            // Arial 10, background -1, foreground -16777216) before any comparison, so every run
            // diffs against the same baseline.
            try{
                // reset
                ((C_Report_editor)THIS.hard_link.Obj).F_o.Clear();
                

                // init
                Object_assign_hard(ref ((C_Report_editor)THIS.hard_link.Obj.write).F_attr, C_Report.St_cell.New().Obj);
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Border = 1;
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Border_ex = 1;
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Borders = "LRTB";  
                // F_attr gets a fresh margins object with only Left and Right set to 4; Top and
                // Bottom keep whatever St_margins.New gives them.
                Object_assign_hard(ref ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Margins, C_Report.St_margins.New().Obj);
                ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Margins.Obj.write).f_Left = 4;
                ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Margins.Obj.write).f_Right = 4;
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Wrap = 0;
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Font_face_index = THIS.Do.M_use_font("Arial");
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Font_size = 10;
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Background = -1;
                ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Foreground = -16777216;

                // commands
                band_num = -1; first = false;
                // With an empty F_All_cells the loop body never runs and F_o stays empty.
                for(I=0; I<=((C_Report_editor)THIS.hard_link.Obj).F_All_cells.Count-1; ++I) {  
                    // Counts down a shared activity budget and calls check_long_operation when it
                    // runs out, so long cell lists still reach that check at intervals.
                    if(--global_activity_counter < 0) check_long_operation();            
                    // Works on a clone of the stored cell, so reading it here never touches the
                    // editor's own cell objects.
                    Object_assign_hard(ref P_st_cell, ((Structure_any)((C_Report_editor)THIS.hard_link.Obj).F_All_cells[I].Obj).Clone().Obj);
                    
                    // switch bands
                    if(((C_Report.St_cell)P_st_cell.Obj).f_Band != band_num) {        
                        // A new band clears first, so parameter changes before the band's first
                        // written cell get no separator line. Example: band 0 holds A, B, C. A
                        // writes "'BAND 0'" and Band("A"). B's changes follow with no separator,
                        // then Cell B sets first. C's changes are preceded by "'CELL parameters
                        // 2'".
                        first = false;
                        // The cell that switches the band supplies only the band number and the
                        // name used in Band(...); it writes no Cell command and leaves F_attr
                        // unchanged.
                        band_num = ((C_Report.St_cell)P_st_cell.Obj).f_Band;
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'BAND " + Str(band_num) + "'");
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + "Band" + "(" + "\"" + C_Report_editor.M_remove_double_quotes(
                          ((C_Report.St_cell)P_st_cell.Obj).f_Name) + "\"" + ")");
                    }

                    else {
                        // switch border
                        if(!C_Mathematics.M_Almost_eq(((C_Report.St_cell)P_st_cell.Obj).f_Border_ex, ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Border_ex) || !C_Mathematics.M_Almost_eq(((C_Report.St_cell)P_st_cell.Obj).f_Border, ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Border)) {
                            // Border and extended border are compared with M_Almost_eq and always
                            // written together, so a change in either one emits both values.
                            if(first) {
                                first = false;
                                ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL parameters " + Str(I) + "'");
                            } 
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "Band_borders(" + Str(((C_Report.St_cell)P_st_cell.Obj).f_Border) + ", " + Str(((C_Report.St_cell)P_st_cell.Obj).f_Border_ex) + ")");
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Border = ((C_Report.St_cell)P_st_cell.Obj).f_Border;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Border_ex = ((C_Report.St_cell)P_st_cell.Obj).f_Border_ex;
                        }

                        // switch border_sides
                        if(!((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Borders.Equals(((C_Report.St_cell)P_st_cell.Obj).f_Borders)) {
                            // The side string is compared as an exact string, and F_attr takes the
                            // cell's value before the command is written.
                            if(first) {
                                first = false;
                                ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL parameters " + Str(I) + "'");
                            }
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Borders = ((C_Report.St_cell)P_st_cell.Obj).f_Borders;
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "Border_sides(" + "\"" + C_Report_editor.M_remove_double_quotes(((C_Report.St_cell)P_st_cell.Obj).f_Borders) + "\"" + ")");
                        }

                        // switch margins
                        if(!C_Mathematics.M_Almost_eq(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Left, ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Margins.Obj).f_Left) 
                        || !C_Mathematics.M_Almost_eq(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Right, ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Margins.Obj).f_Right) 
                        || !C_Mathematics.M_Almost_eq(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Top, ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Margins.Obj).f_Top) 
                        || !C_Mathematics.M_Almost_eq(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Bottom, ((C_Report.St_margins)((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Margins.Obj).f_Bottom)) {
                            // A change on any of the four sides rewrites all four, spread over
                            // four output lines that together form one Margins command.
                            if(first) {
                                first = false;
                                ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL parameters " + Str(I) + "'");
                            }
                            // F_attr takes a clone of the cell's margins, so it keeps its own
                            // margins object and does not share P_st_cell's, which is replaced on
                            // the next pass.
                            Object_assign_hard(ref ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Margins, ((Structure_any)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).Clone().Obj);
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "Margins(" + "{margins}" + "(Left = " + Str(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Left) + ",");
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "\t"+ "\t"+ " Right = " + Str(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Right) + ",");
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ " "+ "\t"+ "\t"+ " Top = " + Str(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Top) + ",");
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "\t"+ "\t"+ " Bottom = " + Str(((C_Report.St_margins)((C_Report.St_cell)P_st_cell.Obj).f_Margins.Obj).f_Bottom) + "))");
                        }

                        // switch Wrap
                        if(((C_Report.St_cell)P_st_cell.Obj).f_Wrap != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Wrap 
                        || ((C_Report.St_cell)P_st_cell.Obj).f_Scale_down != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Scale_down 
                        || ((C_Report.St_cell)P_st_cell.Obj).f_Scale_up != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Scale_up) {
                            // Wrap mode and both scale flags travel as one group; f_Wrap is turned
                            // into text by indexing Names_E_wrap with its integer value, so that
                            // value must fall inside the array.
                            if(first) {
                                first = false;
                                ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL parameters " + Str(I) + "'");
                            }
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Wrap = ((C_Report.St_cell)P_st_cell.Obj).f_Wrap;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Scale_down = ((C_Report.St_cell)P_st_cell.Obj).f_Scale_down;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Scale_up = ((C_Report.St_cell)P_st_cell.Obj).f_Scale_up;
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "Wrapping(" + C_Report.Names_E_wrap[(int)((C_Report.St_cell)P_st_cell.Obj).f_Wrap] + ", " + Str(((C_Report.St_cell)P_st_cell.Obj).f_Scale_down) + ", " + Str(((C_Report.St_cell)P_st_cell.Obj).f_Scale_up) + ")");
                        }

                        // switch align
                        if(((C_Report.St_cell)P_st_cell.Obj).f_Align != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Align 
                        || ((C_Report.St_cell)P_st_cell.Obj).f_Vertical_align != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Vertical_align) {
                            // Horizontal and vertical alignment are written together by name, by
                            // indexing Names_E_align_text and Names_E_vertical_align with the enum
                            // values.
                            if(first) {
                                first = false;
                                ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL parameters " + Str(I) + "'");
                            }
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Align=((C_Report.St_cell)P_st_cell.Obj).f_Align;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Vertical_align=((C_Report.St_cell)P_st_cell.Obj).f_Vertical_align;
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "Align(" + C_Report.Names_E_align_text[(int)((C_Report.St_cell)P_st_cell.Obj).f_Align] + ", " + C_Report.Names_E_vertical_align[(int)((C_Report.St_cell)P_st_cell.Obj).f_Vertical_align] + ")");
                        }

                        // switch Font
                        if(((C_Report.St_cell)P_st_cell.Obj).f_Font_face_index != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Font_face_index 
                        || !C_Mathematics.M_Almost_eq(((C_Report.St_cell)P_st_cell.Obj).f_Font_size, ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Font_size) 
                        || ((C_Report.St_cell)P_st_cell.Obj).f_Font_style != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Font_style) {
                            // Face index, size (compared with M_Almost_eq) and style form one
                            // group. The face index selects the font name from F_All_fonts, so it
                            // must be a valid index there. The initial index comes from
                            // M_use_font("Arial"), so an Arial cell at size 10 writes no Font
                            // command unless its style also differs.
                            if(first) {
                                first = false;
                                ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL parameters " + Str(I) + "'");
                            }
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Font_face_index=((C_Report.St_cell)P_st_cell.Obj).f_Font_face_index;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Font_size=((C_Report.St_cell)P_st_cell.Obj).f_Font_size;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Font_style=((C_Report.St_cell)P_st_cell.Obj).f_Font_style;
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "Font(" + C_Designer.M_Quoted(((C_Report_editor)THIS.hard_link.Obj).F_All_fonts[((C_Report.St_cell)P_st_cell.Obj).f_Font_face_index]) + ", " + Str(((C_Report.St_cell)P_st_cell.Obj).f_Font_size) + ", " + C_Designer.M_Quoted(C_Report_editor.M_font_styles_to_BIUS(((C_Report.St_cell)P_st_cell.Obj).f_Font_style)) + ")");
                        }

                        //switch Colors
                        if(((C_Report.St_cell)P_st_cell.Obj).f_Foreground != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Foreground 
                        || ((C_Report.St_cell)P_st_cell.Obj).f_Background != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Background 
                        || ((C_Report.St_cell)P_st_cell.Obj).f_Transparent != ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj).f_Transparent) {
                            // Foreground, background and the transparency flag form one group; a
                            // change in any of them rewrites the whole Colors command.
                            if(first) {
                                first = false;
                                ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL parameters " + Str(I) + "'");
                            }
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Foreground = ((C_Report.St_cell)P_st_cell.Obj).f_Foreground;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Background = ((C_Report.St_cell)P_st_cell.Obj).f_Background;
                            ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Transparent = ((C_Report.St_cell)P_st_cell.Obj).f_Transparent;
                            // For a transparent cell, F_attr records background 0, which matches
                            // the value written below, so the next cell's background is compared
                            // with 0 and not with this cell's stored background.
                            if(((C_Report.St_cell)P_st_cell.Obj).f_Transparent) ((C_Report.St_cell)((C_Report_editor)THIS.hard_link.Obj).F_attr.Obj.write).f_Background = 0;
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "Colors(" + C_Report_editor.M_value_color(((C_Report.St_cell)P_st_cell.Obj).f_Foreground) + ", ");
                            // The Colors line is written in two parts: the foreground and a
                            // trailing ", " are added first, then the last F_o entry is extended.
                            // A transparent cell with foreground F ends up as "Colors(F, 0)";
                            // otherwise the background colour closes the line.
                            if(((C_Report.St_cell)P_st_cell.Obj).f_Transparent) ((C_Report_editor)THIS.hard_link.Obj.write).F_o[((C_Report_editor)THIS.hard_link.Obj).F_o.Count-1] += "0)";
                            else  ((C_Report_editor)THIS.hard_link.Obj.write).F_o[((C_Report_editor)THIS.hard_link.Obj).F_o.Count-1] += (C_Report_editor.M_value_color(((C_Report.St_cell)P_st_cell.Obj).f_Background) + ")");
                        }

                        // write a cell
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + C_String_functions.M_Repeat("-", 40) + "'CELL " + C_Report_editor.M_remove_double_quotes(((C_Report.St_cell)P_st_cell.Obj).f_Name) + "'");
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + "Cell" + "(" + "\""+ C_Report_editor.M_remove_double_quotes(((C_Report.St_cell)P_st_cell.Obj).f_Name) + "\"" + ", " );
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "     " + "{rect}" + "(Loc=Pt(" + Str(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)P_st_cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X) + ", " + Str(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)P_st_cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y) + ")," );
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "            " + "Width=" + Str(((C_Geometry.St_rect)((C_Report.St_cell)P_st_cell.Obj).f_Bounds.Obj).f_Width) + ",");
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "            " + "Height=" + Str(((C_Geometry.St_rect)((C_Report.St_cell)P_st_cell.Obj).f_Bounds.Obj).f_Height) + ")," );
                        ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t"+ "     " + C_Designer.M_Quoted(((C_Report_editor)THIS.hard_link.Obj).F_All_values[I]) + ")");
                        // Written only for cells with the flag set, on its own line after that
                        // cell's Cell command.
                        if(((C_Report.St_cell)P_st_cell.Obj).f_Show_pages_count) {
                            ((C_Report_editor)THIS.hard_link.Obj.write).F_o.Add("\t" + "Show_pages_count");
                        }
                        // Set only after a full Cell command, so parameter changes that follow a
                        // written cell in the same band start with a separator.
                        first = true;
                    }
                }
            } catch(System.OutOfMemoryException E) {
                // Only OutOfMemoryException is caught here; any other exception leaves the method
                // after the finally block has run.
                Any_exception(E);
                // When Recursion_counter is above 1, the same exception is rethrown to the caller
                // after being reported; otherwise the method returns with F_o holding the lines
                // written so far.
                if(Recursion_counter>1) throw;
                return; 

            } finally {
                // Releases the hard reference held in P_st_cell on every exit path, including a
                // rethrow and any uncaught exception.
                P_st_cell.Ref_dec_hard();
            }
        }
    }
}
