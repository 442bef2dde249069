/*
 * Handles wheel scrolling and Ctrl-wheel font zoom in the editor, builds a text listing of the
 * open tabs grouped by words taken from their class names, draws a toolbar tooltip on the header
 * canvas, repaints bands of the edit area, and moves the caret by word or to lines containing the
 * last selected word. M_list_all_tabs drives M_tabs_as_tree, which recurses from level 1 to at
 * most level 3 and uses its X_Used list as a stack of the grouping words chosen so far; both emit
 * tab entries as TAB_<index>:<title>. The word moves read and write F_X_pos and F_Y_pos of the
 * source returned by M_Current_source, then call M_Invalidate_current_line or
 * M_invalidate_bottom_part so only the affected band is repainted. M_mouse_wheel and
 * M_tabs_as_tree bump AL4_system.Recursion_counter only after the depth check and drop it again in
 * finally, and every method holding a Ref_obj local releases it in finally.
 */
namespace AL4_project
{
using AL4;
using System;
using System.Runtime.CompilerServices;

public partial class Methods_C_Ide_al4:Methods_C_Form
{
/// <summary>
/// Returns false when the wheel changed the font size, true when it scrolled; the result comes from
/// the try body or, for a recursion overflow in the outermost frame, from the catch.
/// </summary>
public override bool M_mouse_wheel()
{
   // The depth check runs before the increment and outside the try, so a rejected call leaves the
   // counter unchanged and its exception is not seen by this method's own catch.
   if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
   {
      throw new TooDeepRecursionException();
   }
   AL4_system.Recursion_counter++;
   Ref_obj Loc_X1 = C_Geometry.St_point.New();
   Ref_obj Loc_X2 = C_Geometry.St_rect.New();
   double A1 = 0.0;
   int A2 = 0;
   bool Result;
   // F_Last_Y_pos_caret of the current source is reset to -1 first, so this also happens on the
   // Ctrl zoom path.
   try
   {
      ((C_Ide_source)THIS.Do.M_Current_source().Obj.write).F_Last_Y_pos_caret = -1;
      // The wheel value is negated, so with Ctrl held a negative A1 grows the font by one step and
      // any other value, zero included, shrinks it by one.
      A1 = -THIS.Do.M_vertical_wheel();
      // Returning from inside try still runs finally, so the counter and both Ref_obj locals are
      // released on the zoom path too.
      if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl)
      {
         if (A1<0.0)
         {
            THIS.Do.M_font_size(1);
         }
         else
         {
            THIS.Do.M_font_size(-1);
         }
         Result = false;
         return Result;
      }
      AL4_object.Object_assign_hard(ref Loc_X1, THIS.Do.M_mouse().Obj);
      AL4_object.Object_assign_hard(ref Loc_X2, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Bounds().Obj);
      // Shift, or a pointer left of the edit bounds' X plus the width in F_nsiz, selects page-like
      // scrolling; example: 40 visible lines and A1 = -1 give -1 * 20 = -20.
      if (((C_Form.St_key_info)((C_Ide_al4)THIS.hard_link.Obj).F_Key.Obj).f_Shift||((C_Geometry.St_point)Loc_X1.Obj).f_X<((C_Geometry.St_point)((C_Geometry.St_rect)Loc_X2.Obj).f_Loc.Obj).f_X+((C_Geometry.St_rect)((C_Ide_al4)THIS.hard_link.Obj).F_nsiz.Obj).f_Width)
      {
         A1 = A1*AL4_system.Safe_div(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Lines_visible(), 2.0);
      }
      else
      {
         // The ordinary case scrolls three lines per unit: A1 = -1 becomes -3.
         A1 = A1*2*1.5;
      }
      A2 = AL4_system.RealAsInt(A1);
      if (A2==0)
      {
         // When the conversion gives 0, the value from M_Sign_of_number(A1) is used instead, so a
         // nonzero fractional delta is not dropped entirely.
         A2 = C_Mathematics.M_Sign_of_number(A1);
      }
      // The line count is scaled by F_Wheel_speed: A2 = -3 with speed 2 scrolls -6 lines, after
      // which the whole edit area is invalidated.
      THIS.Do.M_scroll_lines(A2*((C_Ide_al4)THIS.hard_link.Obj).F_Wheel_speed);
      ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      Result = true;
   }
   catch (TooDeepRecursionException _e101)
   {
      // Only overflows raised by nested calls reach here; a frame with callers still on the
      // recursion count (counter above 1) rethrows, so only the outermost frame swallows it and
      // returns false.
      AL4_system.Any_exception(_e101);
      if (AL4_system.Recursion_counter>1)
      {
         throw;
      }
      Result = false;
   }
   finally
   {
      AL4_system.Recursion_counter--;
      Loc_X1.Ref_dec_hard();
      Loc_X2.Ref_dec_hard();
   }

   return Result;
}

/// <summary>
/// Returns CRLF-prefixed lines: at X_Level 3 or more a flat list of tabs whose class-name words
/// include every word in X_Used, below that nested groups "word ..." followed by a parenthesised
/// sub-listing; on exit X_Used is left as it came in.
/// </summary>
public virtual System.String M_tabs_as_tree(ArrayStr X_Used, int X_Level)
{
   var temps_090 = ArrayAny.allocate_list_temps();
   if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
   {
      throw new TooDeepRecursionException();
   }
   AL4_system.Recursion_counter++;
   // X_cm starts as the None source link and is reassigned for each tab, then released once in
   // finally.
   Ref_obj X_cm = C_Ide_source.NoneObj_C_Ide_source.hard_link;
   string Section = "";
   string A1 = "";
   DynAStr A2 = new DynAStr();
   string A3 = "";
   bool A4 = false;
   string A5 = "";
   DynAStr A6 = new DynAStr();
   string A7 = "";
   string Result = "";
   string A8 = "";
   string Ls_tabs = "";
   int __foreach_Var_1;
   int Var_3;
   int Var_4;
   int Var_5;
   int Var_6;
   int Var_7;
   int Var_8;
   int Var_9;
   int Var_10;
   int Var_11;
   int Var_12;
   int Var_13;
   THIS.hard_link.Count += 2;
   try
   {
      // Leaf level: no further recursion happens here, which caps the depth at three levels.
      if (X_Level>=3)
      {
         for (Var_3 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count, Var_4 = 0; Var_4 < Var_3; Var_4++)
         {
            Section = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.get_str(Var_4);
            if (--AL4_system.global_activity_counter<0)
            {
               AL4_system.check_long_operation();
            }
            // The tab's data object is read through As_obj with the None source as its fallback
            // value.
            AL4_object.Object_assign_hard(ref X_cm, AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(Var_4), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
            A1 = ((C_Ide_source)X_cm.Obj).Do.M_Get_class_name();
            // Normalises the class name: a doubled backslash becomes "_", a single one is removed,
            // as are braces; for example Ide\\Form{x} turns into Ide_Formx and then the words Ide
            // and Formx.
            A1 = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(A1, "\\", "|"), "||", "_");
            A1 = C_String_functions.M_Replace_all(A1, "|", "");
            A1 = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(A1, "{", ""), "}", "");
            // A2 is emptied so it holds only this tab's words.
            A2.Delete_range(0, int.MaxValue);
            C_String_functions.M_Split_to(A1, A2, "_");
            for (Var_5 = A2.Count, Var_6 = 0; Var_6 < Var_5; Var_6++)
            {
               A3 = A2.get_str(Var_6);
               if (--AL4_system.global_activity_counter<0)
               {
                  AL4_system.check_long_operation();
               }
               A2.set_str(Var_6, C_String_functions.M_Trim(A3));
            }
            // A4 is the AND over all X_Used words, so an empty X_Used lets every tab through.
            A4 = true;
            for (Var_7 = X_Used.Count, Var_8 = 0; Var_8 < Var_7; Var_8++)
            {
               A5 = X_Used.get_str(Var_8);
               if (--AL4_system.global_activity_counter<0)
               {
                  AL4_system.check_long_operation();
               }
               A4 = A4&&A2.Contains(A5);
            }
            if (A4)
            {
               // Var_4 is the tab's position in F_Tabs, the same index M_list_all_tabs prints.
               A8 = A8+'\r'+'\n'+"TAB_"+AL4_system.Str(Var_4)+":"+Section;
            }
         }
         Result = A8;
      }
      else
      {
         // A6 gathers the candidate grouping words across all tabs.
         A6.Delete_range(0, int.MaxValue);
         for (Var_9 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count, Var_10 = 0; Var_10 < Var_9; Var_10++)
         {
            Section = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.get_str(Var_10);
            if (--AL4_system.global_activity_counter<0)
            {
               AL4_system.check_long_operation();
            }
            AL4_object.Object_assign_hard(ref X_cm, AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(Var_10), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
            A1 = ((C_Ide_source)X_cm.Obj).Do.M_Get_class_name();
            A1 = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(A1, "\\", "|"), "||", "_");
            A1 = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(A1, "|", ""), "{", ""), "}", "");
            // M_Split_to empties A2 before the split, so only this tab's words are counted.
            C_String_functions.M_Split_to(A1, A2, "_");
            for (Var_11 = A2.Count, Var_12 = 0; Var_12 < Var_11; Var_12++)
            {
               A7 = A2.get_str(Var_12);
               if (--AL4_system.global_activity_counter<0)
               {
                  AL4_system.check_long_operation();
               }
               // A word qualifies when it is not blank after trimming, its first character is
               // unchanged by M_Upper, and it is neither already collected nor already in X_Used;
               // the untrimmed word is what gets stored.
               if (""!=C_String_functions.M_Trim(A7)&&AL4_system.Single_symbol(A7, 0)==C_String_functions.M_Upper(AL4_system.Single_symbol(A7, 0))&&!A6.Contains(A7)&&!X_Used.Contains(A7))
               {
                  A6.Add(A7);
               }
            }
         }
         // Sorting A6 fixes the order in which groups appear in the output.
         C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps_090, A6, 0, A6.Count-1));
         for (Var_13 = A6.Count, __foreach_Var_1 = 0; __foreach_Var_1 < Var_13; __foreach_Var_1++)
         {
            A7 = A6.get_str(__foreach_Var_1);
            if (--AL4_system.global_activity_counter<0)
            {
               AL4_system.check_long_operation();
            }
            // X_Used works as a stack: the word is pushed, the next level is built with it, and it
            // is popped right after, so sibling words never see each other.
            Ls_tabs = "";
            X_Used.Add(A7);
            Ls_tabs = Ls_tabs+THIS.Do.M_tabs_as_tree(X_Used, X_Level+1);
            X_Used.Delete(X_Used.Count-1);
            if (""!=Ls_tabs)
            {
               C_String_functions.M_Split_to(Ls_tabs, A2, ""+'\r'+'\n');
               // A sub-listing is dropped when it splits into at most two lines with an empty
               // first line, a lone tab entry, or into at most four lines ending in ")"; anything
               // larger is kept.
               if (A2.Count>4||A2.get_str(A2.Count-1)!=")")
               {
                  if (A2.Count>2||""!=A2.get_str(0))
                  {
                     // Wraps the kept sub-listing, e.g. "\r\nForm ...\r\n(" + sub-listing +
                     // "\r\n)", so the "(" line stands alone when the sub-listing starts with
                     // CRLF.
                     A8 = A8+'\r'+'\n'+A7+" ..."+'\r'+'\n'+"("+Ls_tabs+'\r'+'\n'+")";
                  }
               }
            }
         }
         // At level 2 the flat list of tabs matching all words in X_Used is appended after the
         // groups; at any level below 3 with no groups, the next level is used instead, e.g. level
         // 1 falls back to level 2 with the same X_Used.
         if (X_Level==2||""==A8)
         {
            A8 = A8+THIS.Do.M_tabs_as_tree(X_Used, X_Level+1);
         }
         Result = A8;
      }
   }
   catch (System.OutOfMemoryException _e104)
   {
      // Same pattern as the recursion catch: inner frames rethrow, the outermost returns an empty
      // string.
      AL4_system.Any_exception(_e104);
      if (AL4_system.Recursion_counter>1)
      {
         throw;
      }
      Result = "";
   }
   catch (TooDeepRecursionException _e109)
   {
      AL4_system.Any_exception(_e109);
      if (AL4_system.Recursion_counter>1)
      {
         throw;
      }
      Result = "";
   }
   finally
   {
      THIS.hard_link.Ref_dec_hard();
      AL4_system.Recursion_counter--;
      X_cm.Ref_dec_hard();
      A2.Clear();
      A6.Clear();
      ArrayAny.release_temp_lists(temps_090);
   }

   return Result;
}

/// <summary>
/// Draws F_tooltip_text in a filled rectangle at the top of the header canvas, starting near
/// F_tooltip_pos.
/// </summary>
public virtual void M_paint_toolbutton_tip()
{
   Ref_obj cv = C_Canvas.NoneObj_C_Canvas.hard_link;
   Ref_obj Size = C_Geometry.St_rect.New();
   Ref_obj Rec = C_Geometry.St_rect.New();
   Ref_obj Tip_point = C_Geometry.St_point.New();
   try
   {
      AL4_object.Object_assign_hard(ref cv, ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Canvas.Obj);
      ((C_Canvas)cv.Obj).Do.M_Reset_transform();
      // Foreground and background are saved, replaced by system colours 3 and 0, and restored by
      // the nested finally blocks in reverse order, even when drawing throws.
      var tmp_244 = ((C_Canvas)cv.Obj).F_Foreground;
      try
      {
         ((C_Canvas)cv.Obj.write).F_Foreground = C_Canvas.M_System_color(3);
         var tmp_246 = ((C_Canvas)cv.Obj).F_Background;
         try
         {
            ((C_Canvas)cv.Obj.write).F_Background = C_Canvas.M_System_color(0);
            AL4_object.Object_assign_hard(ref Size, ((C_Canvas)cv.Obj).Do.M_Measure(((C_Ide_al4)THIS.hard_link.Obj).F_tooltip_text).Obj);
            AL4_object.Object_assign_hard(ref Rec, C_Geometry.St_rect.New().Obj);
            // The box starts 10 units left of the text and is 20 wider than the measured text;
            // with pos 100 and width 60 it spans 90 to 170, leaving 10 on each side.
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Rec.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Ide_al4)THIS.hard_link.Obj).F_tooltip_pos-10, 0).Obj);
            ((C_Geometry.St_rect)Rec.Obj.write).f_Width = ((C_Geometry.St_rect)Size.Obj).f_Width+20;
            ((C_Geometry.St_rect)Rec.Obj.write).f_Height = ((C_Geometry.St_rect)Size.Obj).f_Height;
            ((C_Canvas)cv.Obj).Do.M_Rect(Rec);
            // The text is drawn at F_tooltip_pos itself, inside the padding.
            AL4_object.Object_assign_hard(ref Tip_point, C_Geometry.M_Pt(((C_Ide_al4)THIS.hard_link.Obj).F_tooltip_pos, 0).Obj);
            ((C_Canvas)cv.Obj).Do.M_Text(Tip_point, ((C_Ide_al4)THIS.hard_link.Obj).F_tooltip_text);
         }
         finally
         {
            ((C_Canvas)cv.Obj.write).F_Background = tmp_246;
         }
      }
      finally
      {
         ((C_Canvas)cv.Obj.write).F_Foreground = tmp_244;
      }
   }
   finally
   {
      cv.Ref_dec_hard();
      Size.Ref_dec_hard();
      Rec.Ref_dec_hard();
      Tip_point.Ref_dec_hard();
   }
}

/// <summary>
/// Repaints a three-line band: the line above the caret, the caret line and the one below, across
/// the full edit width.
/// </summary>
public virtual void M_Invalidate_current_line()
{
   Ref_obj cs = C_Ide_source.NoneObj_C_Ide_source.hard_link;
   Ref_obj R = C_Geometry.St_rect.New();
   try
   {
      AL4_object.Object_assign_hard(ref cs, THIS.Do.M_Current_source().Obj);
      AL4_object.Object_assign_hard(ref R, C_Geometry.St_rect.New().Obj);
      AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)R.Obj.write).f_Loc, C_Geometry.M_Pt(0, (((C_Ide_source)cs.Obj).F_Y_pos-((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line()-1)*((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height).Obj);
      ((C_Geometry.St_rect)R.Obj.write).f_Width = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Width();
      ((C_Geometry.St_rect)R.Obj.write).f_Height = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height*3;
      ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_rect(R);
   }
   finally
   {
      cs.Ref_dec_hard();
      R.Ref_dec_hard();
   }
}

/// <summary>
/// Repaints from the caret line's row downward; the height is the full edit height, so the
/// rectangle reaches at least the bottom edge.
/// </summary>
public virtual void M_invalidate_bottom_part()
{
   Ref_obj cs = C_Ide_source.NoneObj_C_Ide_source.hard_link;
   Ref_obj R = C_Geometry.St_rect.New();
   try
   {
      AL4_object.Object_assign_hard(ref cs, THIS.Do.M_Current_source().Obj);
      AL4_object.Object_assign_hard(ref R, C_Geometry.St_rect.New().Obj);
      AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)R.Obj.write).f_Loc, C_Geometry.M_Pt(0, (((C_Ide_source)cs.Obj).F_Y_pos-((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line())*((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Line_height).Obj);
      ((C_Geometry.St_rect)R.Obj.write).f_Width = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Width();
      ((C_Geometry.St_rect)R.Obj.write).f_Height = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Height();
      ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_rect(R);
   }
   finally
   {
      cs.Ref_dec_hard();
      R.Ref_dec_hard();
   }
}

/// <summary>
/// Moves the caret to the start of the previous word, on this line or an earlier one, leaving it
/// unchanged when none exists.
/// </summary>
public virtual void M_goto_previous_word()
{
   Ref_obj cs = C_Ide_source.NoneObj_C_Ide_source.hard_link;
   string Current_line = "";
   int X_pos_from = 0;
   int Pos_to = 0;
   int __foreach_Var_1;
   int __foreach_Var_2;
   int Var_3;
   int Var_4;
   try
   {
      AL4_object.Object_assign_hard(ref cs, THIS.Do.M_Current_source().Obj);
      Current_line = ((C_Ide_source)cs.Obj).F_Text.get_str(((C_Ide_source)cs.Obj).F_Y_pos);
      // X runs from F_X_pos-1 down to 1, so index X-1 is always valid; in "foo bar" with the caret
      // at 5 the first check finds the space before "bar" and stops at 4.
      for (Var_3 = ((C_Ide_source)cs.Obj).F_X_pos-1, __foreach_Var_1 = 0, X_pos_from = Var_3; X_pos_from>__foreach_Var_1; X_pos_from--)
      {
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         if (!C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(Current_line, X_pos_from)))
         {
            ((C_Ide_source)cs.Obj.write).F_X_pos = X_pos_from;
            THIS.Do.M_Invalidate_current_line();
            return;
         }
      }
      // The loop never tests column 0, so a word at the line start is handled here; with the caret
      // at 4 in "foo bar" no boundary is found and the caret goes to 0.
      if (0<((C_Ide_source)cs.Obj).F_X_pos&&C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, 0)))
      {
         ((C_Ide_source)cs.Obj.write).F_X_pos = 0;
         THIS.Do.M_Invalidate_current_line();
         return;
      }
      // On the first line there is nowhere else to look.
      if (((C_Ide_source)cs.Obj).F_Y_pos<=0)
      {
         return;
      }
      // Earlier lines are scanned upward, each from its end, so the last word start of the nearest
      // such line wins; this scan uses M_is_letter_digit rather than the underscore-aware check
      // used on the caret's own line.
      for (Var_4 = ((C_Ide_source)cs.Obj).F_Y_pos-1, __foreach_Var_2 = 0-1, Pos_to = Var_4; Pos_to>__foreach_Var_2; Pos_to--)
      {
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         Current_line = ((C_Ide_source)cs.Obj).F_Text.get_str(Pos_to);
         for (X_pos_from = Current_line.Length-1, __foreach_Var_1 = 0; X_pos_from>__foreach_Var_1; X_pos_from--)
         {
            if (--AL4_system.global_activity_counter<0)
            {
               AL4_system.check_long_operation();
            }
            if (!C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, X_pos_from)))
            {
               ((C_Ide_source)cs.Obj.write).F_Y_pos = Pos_to;
               ((C_Ide_source)cs.Obj.write).F_X_pos = X_pos_from;
               // The new line is above the old one, so repainting from the new line downward also
               // covers the old caret line.
               THIS.Do.M_Move_caret_to_view();
               THIS.Do.M_invalidate_bottom_part();
               return;
            }
         }
         if (C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, 0)))
         {
            ((C_Ide_source)cs.Obj.write).F_Y_pos = Pos_to;
            ((C_Ide_source)cs.Obj.write).F_X_pos = 0;
            THIS.Do.M_Move_caret_to_view();
            THIS.Do.M_invalidate_bottom_part();
            return;
         }
      }
   }
   finally
   {
      cs.Ref_dec_hard();
   }
}

/// <summary>
/// Moves the caret to the next word boundary on this line, or to the first boundary on a following
/// line.
/// </summary>
public virtual void M_goto_next_word()
{
   Ref_obj cs = C_Ide_source.NoneObj_C_Ide_source.hard_link;
   string Current_line = "";
   int X_pos_from = 0;
   int Pos_to = 0;
   int __foreach_Var_1;
   int __foreach_Var_2;
   int Var_3;
   int Var_4;
   try
   {
      AL4_object.Object_assign_hard(ref cs, THIS.Do.M_Current_source().Obj);
      Current_line = ((C_Ide_source)cs.Obj).F_Text.get_str(((C_Ide_source)cs.Obj).F_Y_pos);
      // Columns after the caret up to the last character are tested; the caret column itself is
      // never a target.
      for (Var_3 = ((C_Ide_source)cs.Obj).F_X_pos+1, __foreach_Var_1 = Current_line.Length, X_pos_from = Var_3; X_pos_from<__foreach_Var_1; X_pos_from++)
      {
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         // Stops at a column where a word starts after a non-word, text starts after a space or
         // tab, a space, tab or NUL follows text, or a lowercase letter is followed by an
         // uppercase one; in getValue from column 0 the stop is 3, at V.
         if (!C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, X_pos_from))||(" "+'\t').Contains(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&!(" "+'\t').Contains(AL4_system.Single_symbol(Current_line, X_pos_from))||!(" "+'\t').Contains(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&(" "+'\t'+'\0').Contains(AL4_system.Single_symbol(Current_line, X_pos_from))||C_Ide_source.M_Letter(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&AL4_system.Single_symbol(Current_line, X_pos_from-1)==C_String_functions.M_Lower(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&C_Ide_source.M_Letter(AL4_system.Single_symbol(Current_line, X_pos_from))&&AL4_system.Single_symbol(Current_line, X_pos_from)==C_String_functions.M_Upper(AL4_system.Single_symbol(Current_line, X_pos_from)))
         {
            ((C_Ide_source)cs.Obj.write).F_X_pos = X_pos_from;
            THIS.Do.M_Invalidate_current_line();
            return;
         }
      }
      // On the last line there is no next line to move to.
      if (((C_Ide_source)cs.Obj).F_Y_pos>=((C_Ide_source)cs.Obj).F_Text.Count-1)
      {
         return;
      }
      for (Var_4 = ((C_Ide_source)cs.Obj).F_Y_pos+1, __foreach_Var_2 = ((C_Ide_source)cs.Obj).F_Text.Count, Pos_to = Var_4; Pos_to<__foreach_Var_2; Pos_to++)
      {
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         Current_line = ((C_Ide_source)cs.Obj).F_Text.get_str(Pos_to);
         // A line starting with a letter or digit puts the caret at column 0 without scanning.
         if (C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, 0)))
         {
            // The repaint before the move covers the old caret line and everything below; the one
            // after covers the new line onward.
            THIS.Do.M_invalidate_bottom_part();
            ((C_Ide_source)cs.Obj.write).F_Y_pos = Pos_to;
            ((C_Ide_source)cs.Obj.write).F_X_pos = 0;
            THIS.Do.M_invalidate_bottom_part();
            THIS.Do.M_Move_caret_to_view();
            return;
         }
         // Here X runs up to Line.Length, one past the last character, and the
         // lowercase-to-uppercase rule is not applied; in "    x = 1" the stop is column 4.
         for (X_pos_from = 1, __foreach_Var_1 = Current_line.Length+1, X_pos_from = 1; X_pos_from<__foreach_Var_1; X_pos_from++)
         {
            if (--AL4_system.global_activity_counter<0)
            {
               AL4_system.check_long_operation();
            }
            if (!C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&C_Ide_al4.M_is_letter_digit(AL4_system.Single_symbol(Current_line, X_pos_from))||(" "+'\t').Contains(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&!(" "+'\t').Contains(AL4_system.Single_symbol(Current_line, X_pos_from))||!(" "+'\t').Contains(AL4_system.Single_symbol(Current_line, X_pos_from-1))&&(" "+'\t'+'\0').Contains(AL4_system.Single_symbol(Current_line, X_pos_from)))
            {
               THIS.Do.M_invalidate_bottom_part();
               ((C_Ide_source)cs.Obj.write).F_Y_pos = Pos_to;
               ((C_Ide_source)cs.Obj.write).F_X_pos = X_pos_from;
               THIS.Do.M_invalidate_bottom_part();
               THIS.Do.M_Move_caret_to_view();
               return;
            }
         }
      }
   }
   finally
   {
      cs.Ref_dec_hard();
   }
}

/// <summary>
/// Searches backward, case-insensitively, for F_Last_selected_word and selects the nearest
/// occurrence before the caret; does nothing when that word is empty.
/// </summary>
public virtual void M_goto_previous_highlighted()
{
   Ref_obj cs = C_Ide_source.NoneObj_C_Ide_source.hard_link;
   string Sl_word = "";
   int Y_pos_from = 0;
   string S = "";
   int Pos = 0;
   try
   {
      AL4_object.Object_assign_hard(ref cs, THIS.Do.M_Current_source().Obj);
      Sl_word = ((C_Ide_source)cs.Obj).F_Last_selected_word;
      if (""==Sl_word)
      {
         return;
      }
      for (Y_pos_from = ((C_Ide_source)cs.Obj).F_Y_pos, Y_pos_from = ((C_Ide_source)cs.Obj).F_Y_pos; Y_pos_from>0-1; Y_pos_from--)
      {
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         if (C_String_functions.M_Lower(((C_Ide_source)cs.Obj).F_Text.get_str(Y_pos_from)).Contains(C_String_functions.M_Lower(Sl_word)))
         {
            S = C_String_functions.M_Lower(((C_Ide_source)cs.Obj).F_Text.get_str(Y_pos_from));
            if (Y_pos_from==((C_Ide_source)cs.Obj).F_Y_pos)
            {
               // On the caret's line only the text ahead of the caret is kept, so the occurrence
               // under the caret is not found again; if none remains the search continues upward.
               S = AL4_system.Substring(S, 0, ((C_Ide_source)cs.Obj).F_X_pos-2);
            }
            // M_Find_last picks the occurrence closest to the caret within the line.
            Pos = C_String_functions.M_Find_last(S, C_String_functions.M_Lower(Sl_word));
            if (Pos>=0)
            {
               ((C_Ide_source)cs.Obj.write).F_X_pos = Pos;
               ((C_Ide_source)cs.Obj.write).F_Y_pos = Y_pos_from;
               THIS.Do.M_select_word(Sl_word);
               return;
            }
         }
      }
   }
   finally
   {
      cs.Ref_dec_hard();
   }
}

/// <summary>
/// Finds the next line, case-insensitively, containing F_Last_selected_word and selects its first
/// occurrence there.
/// </summary>
public virtual void M_goto_next_highlighted()
{
   Ref_obj cs = C_Ide_source.NoneObj_C_Ide_source.hard_link;
   string Sl_word = "";
   int Y_pos_from = 0;
   try
   {
      AL4_object.Object_assign_hard(ref cs, THIS.Do.M_Current_source().Obj);
      Sl_word = ((C_Ide_source)cs.Obj).F_Last_selected_word;
      if (""==Sl_word)
      {
         return;
      }
      // The search starts on the line after the caret, so later occurrences on the caret's own
      // line are not visited, and it stops at the last line without wrapping.
      for (Y_pos_from = ((C_Ide_source)cs.Obj).F_Y_pos+1; Y_pos_from<((C_Ide_source)cs.Obj).F_Text.Count; Y_pos_from++)
      {
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         if (C_String_functions.M_Lower(((C_Ide_source)cs.Obj).F_Text.get_str(Y_pos_from)).Contains(C_String_functions.M_Lower(Sl_word)))
         {
            ((C_Ide_source)cs.Obj.write).F_Y_pos = Y_pos_from;
            ((C_Ide_source)cs.Obj.write).F_X_pos = AL4_system.Find_str(C_String_functions.M_Lower(((C_Ide_source)cs.Obj).F_Text.get_str(Y_pos_from)), C_String_functions.M_Lower(Sl_word));
            THIS.Do.M_select_word(Sl_word);
            return;
         }
      }
   }
   finally
   {
      cs.Ref_dec_hard();
   }
}

/// <summary>
/// Returns the grouped tree from M_tabs_as_tree, when it holds at least one group, then a "-" line,
/// then every tab as TAB_&lt;index&gt;:&lt;title&gt; ordered by title.
/// </summary>
public virtual string M_list_all_tabs()
{
   var temps_091 = ArrayAny.allocate_list_temps();
   DynAStr Tree = new DynAStr();
   DynAStr L = new DynAStr();
   DynAStr Lt = new DynAStr();
   string A1 = "";
   int A2 = 0;
   string A3 = "";
   string Res = "";
   string Result = "";
   int __foreach_Var_1;
   int Var_3;
   int Var_4;
   int Var_5;
   THIS.hard_link.Count += 2;
   try
   {
      Tree.Delete_range(0, int.MaxValue);
      // Tree is passed empty as X_Used, so the tree starts with no chosen words.
      Res = THIS.Do.M_tabs_as_tree(Tree, 1);
      if (""!=Res)
      {
         L.Delete_range(0, int.MaxValue);
         C_String_functions.M_Split(L, Res, ""+'\r'+'\n');
         // A tree with no line that is exactly "(" has no groups, only a flat list that would
         // repeat the list below, so it is dropped.
         if (!L.Contains("("))
         {
            Res = "";
         }
         else
         {
            Res = Res+'\r'+'\n'+"-";
         }
      }
      Lt.Delete_range(0, int.MaxValue);
      for (Var_3 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count, __foreach_Var_1 = 0; __foreach_Var_1 < Var_3; __foreach_Var_1++)
      {
         A1 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.get_str(__foreach_Var_1);
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         // The title goes first so that sorting Lt orders the entries by title.
         Lt.Add(A1+":TAB_"+AL4_system.Str(__foreach_Var_1));
      }
      C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps_091, Lt, 0, Lt.Count-1));
      for (Var_4 = Lt.Count, Var_5 = 0; Var_5 < Var_4; Var_5++)
      {
         A1 = Lt.get_str(Var_5);
         if (--AL4_system.global_activity_counter<0)
         {
            AL4_system.check_long_operation();
         }
         A2 = AL4_system.Find_str(A1, ":");
         // Swaps the two parts around the first colon using end-inclusive Substring bounds:
         // "Main:TAB_2" gives A2 = 4, then "TAB_2" + ":" + "Main", matching the tree's
         // TAB_<index>:<title> lines.
         A3 = AL4_system.Substring(A1, A2+1, A1.Length-1)+":"+AL4_system.Substring(A1, 0, A2-1);
         Res = Res+'\r'+'\n'+A3;
      }
      Result = Res;
   }
   catch (System.OutOfMemoryException _e105)
   {
      AL4_system.Any_exception(_e105);
      if (AL4_system.Recursion_counter>1)
      {
         throw;
      }
      Result = "";
   }
   finally
   {
      THIS.hard_link.Ref_dec_hard();
      Tree.Clear();
      L.Clear();
      Lt.Clear();
      ArrayAny.release_temp_lists(temps_091);
   }

   return Result;
}
}
}
