/*
 * Keeps four lazily built per-line caches for an editor's source text, all stored on the
 * C_Ide_source object reached through hard_link: long-comment flags, alternating "zebra" stripe
 * bytes, cached line markup objects and the positions of a matched bracket pair. The long-comment
 * flags are extended only as far as a requested line, and an end line recorded in F_line_END makes
 * every later line count as comment. The zebra pass reads those flags through M_is_continue, so it
 * calls M_provide_long_comments first. Markup building reads the line in F_line, which
 * M_Provide_zebra temporarily overrides, and keeps at most four times the visible line count of
 * markups in most-recently-used order. The bracket pass deletes cached markups of the previously
 * highlighted lines so they are rebuilt. Reads go through hard_link.Obj, writes through Obj.write,
 * and calls go through THIS.Do so overrides take part.
 */
namespace AL4_project
{
using System;
using System.Windows.Forms;

public partial class Methods_C_Ide_source : Methods_C_Sorting
{
  /// <summary>
  /// Brings F_long_comment up to date for X_To_line. It returns 0 for a negative line, 1 when the
  /// flags already reach past that line and only that line is re-evaluated, and otherwise 2 plus
  /// the number of lines walked.
  /// </summary>
  public virtual System.Int32 M_do_provide_long_comments (System.Int32 X_To_line)
  {
    System.Int32 start = 0;
    System.Int32 last = 0;
    System.String LC_start = "";
    System.String LC_end = "";
    System.Boolean Is_marked = false;
    System.String Str_2_check_start = "";
    System.String Str_2_check_end = "";
    System.Int32 Counter = 0;
    
    System.Int32 Deleted = 0;
    System.Int32 Line_start = 0;
    System.Int32 Line_end = 0;
    System.Int32 result = 0;
    // The count raised here is paired with Ref_dec_hard in the finally block, so every exit,
    // including the early returns, releases it.
    THIS.hard_link.Count += 2;
    try 
      {
      // How many line was checked
      result = 0;
      
      // A negative line returns 0 before either list is touched.
      if (X_To_line < 0){
      return result;} 
      
      // Clear "long comments" to avoid "bad" comments
      Line_start = ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Count - 1;
      Line_end = ((C_Ide_source)THIS.hard_link.Obj).F_Text.Count;
      Line_end--;
      start = Line_start;
      // This removes flags for lines that no longer exist. For example, with 10 flags and 7 text
      // lines, Line_end is 6, so indices 9, 8 and 7 are deleted. If there are no more flags than
      // lines, the loop does not run.
      for (Counter = start; Counter > Line_end; Counter--)
      {
        // Each loop step decrements the shared activity counter, and check_long_operation runs
        // only once the counter drops below zero.
        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
        ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Delete(Counter);
      }
      // Check the first line for a long comment style marker
      LC_start = "/*";
      LC_end = "*/";
      Is_marked = true;
      if (!C_String_functions.M_Starting(C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(0)), "(*/"))
      {
        if (C_String_functions.M_Starting(C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(0)), "/*)"))
        {
          LC_start = "(*";
          LC_end = "*)";
          }
        else  
        {
          Is_marked = false;
          LC_start = "*/";
          LC_end = "/*";
          THIS.Do.M_set_long_comment(0, true);
          }
        }
      
      // A recorded end line is dropped when its text no longer passes M_is_end, for example after
      // that line was edited.
      if (((C_Ide_source)THIS.hard_link.Obj).F_line_END >= 0 && !THIS.Do.M_is_end(C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_line_END)))){
      ((C_Ide_source)THIS.hard_link.Obj.write).F_line_END = -1;}
      result = 1;
      // When the flags already extend beyond X_To_line, only that single line is corrected against
      // its neighbours and nothing after it is recomputed.
      if (((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Count - 1 > X_To_line)
      {
        if (Is_marked && X_To_line == 0){
        return result;} 
        
        Str_2_check_start = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(X_To_line));
        // An unflagged line that starts with the opening marker becomes flagged.
        if (!((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_To_line) && C_String_functions.M_Starting(Str_2_check_start, LC_start))
        {
          THIS.Do.M_set_long_comment(X_To_line, true);}
        // A flagged line is cleared when the line above is unflagged and this line does not open a
        // block itself.
        if (X_To_line > 0 && ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_To_line) && !((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_To_line - 1) && !C_String_functions.M_Starting(Str_2_check_start, LC_start))
        {
          THIS.Do.M_set_long_comment(X_To_line, false);}
        if (X_To_line > 0)
        {
          Str_2_check_end = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(X_To_line - 1));
          // A line follows a flagged predecessor that did not end with the closing marker, so the
          // block is still open and this line is flagged too.
          if (((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_To_line - 1) && !((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_To_line) && !C_String_functions.M_Ending(Str_2_check_end, LC_end) && !C_String_functions.M_Starting(Str_2_check_start, LC_start))
          {
            THIS.Do.M_set_long_comment(X_To_line, true);}
        
         }
        // The first end line is recorded only when none is known and the line is outside a
        // comment.
        if (((C_Ide_source)THIS.hard_link.Obj).F_line_END < 0 && !((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_To_line) && THIS.Do.M_is_end(Str_2_check_start))
        {
          ((C_Ide_source)THIS.hard_link.Obj.write).F_line_END = X_To_line;}
      
        return result;}
      
      
      result = 2;
      Line_start = ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Count - 1;
      // Walking restarts at the last stored index, so that flag is recomputed along with the new
      // ones; an empty list starts at 0.
      if (Line_start < 0)
      {
        Line_start = 0;}
      start = Line_start;
      Line_end = X_To_line;
      Line_end++;
      Counter = start;
      for (; Counter < Line_end; Counter++)
      {
        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
        result++;
        if (!Is_marked || Counter != 0)
        {
          // Once a valid end line lies above Counter, the walk stops, because later lines are
          // covered by F_line_END rather than by flags.
          if (Counter > ((C_Ide_source)THIS.hard_link.Obj).F_line_END && ((C_Ide_source)THIS.hard_link.Obj).F_line_END >= 0)
          {
            if (THIS.Do.M_is_end(C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_line_END))))
            {
              break;
              }
            
            if (((C_Ide_source)THIS.hard_link.Obj).F_line_END >= 0 && !THIS.Do.M_is_end(C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_line_END)))){
            ((C_Ide_source)THIS.hard_link.Obj.write).F_line_END = -1;}
            }
        
         
          
          // Counter starts at Count-1, so each step needs at most one appended entry to make index
          // Counter exist.
          if (((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Count <= Counter)
          {
            ((C_Ide_source)THIS.hard_link.Obj.write).F_long_comment.Add(false);
            }
          
          // By default a line inherits its predecessor's state.
          if (Counter > 0)
          {
            ((C_Ide_source)THIS.hard_link.Obj.write).F_long_comment.set_bool(Counter, ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(Counter - 1));
            }
          
          Str_2_check_end = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(Counter - 1));
          Str_2_check_start = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(Counter));
          // The close check runs before the open check. A flagged predecessor ending with the
          // closing marker clears this line, but if this line starts with the opening marker, the
          // next test sets it again.
          if (Counter > 0 && ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(Counter - 1 )&& C_String_functions.M_Ending(Str_2_check_end, LC_end))
          {
            THIS.Do.M_set_long_comment(Counter, false);}
          if (!((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(Counter) && C_String_functions.M_Starting(Str_2_check_start, LC_start))
          {
            THIS.Do.M_set_long_comment(Counter, true);}
          
          
          
          // At the first end line outside a comment, its index is recorded, every flag after it is
          // deleted and the walk stops.
          if (!((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(Counter) && ((C_Ide_source)THIS.hard_link.Obj).F_line_END <= 0 && THIS.Do.M_is_end(Str_2_check_start))
          {
            ((C_Ide_source)THIS.hard_link.Obj.write).F_line_END = Counter;
            last = ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Count - 1;
            // Deleted ends up equal to F_line_END. For example, with F_line_END 50 and 61 flags,
            // indices 60 down to 51 are removed.
            Deleted = ((C_Ide_source)THIS.hard_link.Obj).F_line_END + 1;
            Deleted--;
            Line_end = last;
            for (Counter = Line_end; Counter > Deleted; Counter--)
            {
              if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
              ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Delete(Counter);
            }
            break;
            }
        
        
        }
      }/*for*/
      
      
      return result;
      } // try
       
      catch (System.OutOfMemoryException THE_exception) 
      {
      // Out-of-memory is reported first. It is rethrown when Recursion_counter is above 1;
      // otherwise the method returns 0.
      AL4.AL4_system.Any_exception(THE_exception);
      
      if (AL4.AL4_system.Recursion_counter > 1)
      {
        // Break recursion chain
        throw;
        }
      
      
      
      // Return
      return 0;
      } // try
       
      finally 
      {
      THIS.hard_link.Ref_dec_hard();
      }
    } // M_do_provide_long_comments()

  /// <summary>
  /// Answers whether a line is inside a long comment, computing the flags on demand when the line
  /// lies past the stored ones.
  /// </summary>
  public virtual System.Boolean M_Is_line_in_long_comments (System.Int32 X_Line)
  {
    System.Boolean result = false;
    THIS.hard_link.Count += 2;
    try 
      {
      
      // Stored flags are read directly. For a line beyond the list, M_provide_long_comments is
      // called first so that the flag at X_Line exists.
      if (X_Line < ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Count){
      result = ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_Line);} else
      {
        THIS.Do.M_provide_long_comments(X_Line);
        result = ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.get_bool(X_Line);
        }
      
      // Lines after the end line count as long comment
      result = result || ((C_Ide_source)THIS.hard_link.Obj).F_line_END > 0 && X_Line > ((C_Ide_source)THIS.hard_link.Obj).F_line_END;
      
      return result;
      } // try 
       
      finally 
      {
      THIS.hard_link.Ref_dec_hard();
      }
    } // M_Is_line_in_long_comments()

  /// <summary>
  /// Drops the long-comment flags from X_Start onward so that the next request rebuilds them.
  /// </summary>
  public virtual void M_Reset_long_comments (System.Int32 X_Start)
  {
    System.Int32 stop = 0;
    System.Int32 last = 0;
    System.Int32 Counter = 0;
    THIS.hard_link.Count += 2;
    try 
      {
      
      last = ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Count - 1;
      stop = X_Start;
      stop--;
      // For example, with 10 flags and X_Start 4, indices 9 down to 4 are deleted and 0 to 3
      // remain. The next extension restarts from index 3.
      for (Counter = last; Counter > stop; Counter--)
      {
        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
        ((C_Ide_source)THIS.hard_link.Obj).F_long_comment.Delete(Counter);
      }
      } // try 
       
      finally 
      {
      THIS.hard_link.Ref_dec_hard();
      }
    } // M_Reset_long_comments()

  /// <summary>
  /// Returns true when X_Line falls on the stripe stored as byte 1. The stripe flips at each line
  /// that does not continue the previous one, and lines inside long comments always return false.
  /// </summary>
  public virtual System.Boolean M_Provide_zebra (System.Int32 X_Line)
  {
    System.Int32 start = 0;
    System.Int32 first = 0;
    System.Int32 stop = 0;
    System.Int32 Counter = 0;
    System.Int32 Last_zebra = 0;
    System.Boolean result = false;
    System.Int32 Old_line = 0;
    
    THIS.hard_link.Count += 2;
    try 
      {
      
      // F_line is pointed at X_Line for the nested calls and restored in the inner finally, so the
      // caller's current line survives any exit.
      Old_line = ((C_Ide_source)THIS.hard_link.Obj).F_line;
      try 
        {
        
        ((C_Ide_source)THIS.hard_link.Obj.write).F_line = X_Line;
        
        
        // Check line in long comment
        THIS.Do.M_provide_long_comments(X_Line);
        // A line in a long comment returns false here, before F_last_zebra is updated.
        if (THIS.Do.M_Is_line_in_long_comments(X_Line))
        {
          return result;}
        
        // Add new lines in zebra
        first = ((C_Ide_source)THIS.hard_link.Obj).F_zebra.Count;
        stop = X_Line;
        stop++;
        start = first;
        // New entries start at 0 so that index X_Line can be read and written.
        for (Counter = start; Counter < stop; Counter++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
          ((C_Ide_source)THIS.hard_link.Obj.write).F_zebra.Add(0);
          }
        
        
        // The previous anchor is swapped for X_Line. Later walks start from this line, and each
        // walk covers only the lines between the two.
        Last_zebra = ((C_Ide_source)THIS.hard_link.Obj).F_last_zebra;
        ((C_Ide_source)THIS.hard_link.Obj.write).F_last_zebra = X_Line;
        // After a reset the anchor is -1, so the stored byte is returned without any walk.
        if (Last_zebra < 0)
        {
          result = ((C_Ide_source)THIS.hard_link.Obj).F_zebra.get_byte(X_Line) == 1;
          return result;}
        
        
        // Use ready part of zebra
        if (X_Line > Last_zebra)
        {
          first = Last_zebra + 1;
          stop = X_Line;
          stop++;
          Counter = first;
          for (; Counter < stop; Counter++)
          {
            if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
            if (THIS.Do.M_is_continue(Counter))
            {
              ((C_Ide_source)THIS.hard_link.Obj.write).F_zebra.set_byte(Counter, ((C_Ide_source)THIS.hard_link.Obj).F_zebra.get_byte((Counter - 1)));} else
            {
              ((C_Ide_source)THIS.hard_link.Obj.write).F_zebra.set_byte(Counter, (System.Byte)(1 - ((C_Ide_source)THIS.hard_link.Obj).F_zebra.get_byte((Counter - 1))));
              }
            }
          }/*for*/
        
        if (X_Line < Last_zebra)
        {
          // Backward walk from anchor-1 down to X_Line. Each line copies or flips the byte below
          // it, depending on whether that lower line continues this one.
          first = Last_zebra - 1;
          stop = X_Line;
          stop--;
          Counter = first;
          for (; Counter > stop; Counter--)
          {
            if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
            if (THIS.Do.M_is_continue((Counter + 1)))
            {
              ((C_Ide_source)THIS.hard_link.Obj.write).F_zebra.set_byte(Counter, ((C_Ide_source)THIS.hard_link.Obj).F_zebra.get_byte((Counter + 1)));} else
            {
              ((C_Ide_source)THIS.hard_link.Obj.write).F_zebra.set_byte(Counter, (System.Byte)(1 - ((C_Ide_source)THIS.hard_link.Obj).F_zebra.get_byte((Counter + 1))));
              }
            }
          }/*for*/
        
        // Only a byte value of 1 yields true.
        result = ((C_Ide_source)THIS.hard_link.Obj).F_zebra.get_byte(X_Line) == 1;
        } // try 
         
        finally 
        {
        ((C_Ide_source)THIS.hard_link.Obj.write).F_line = Old_line;
        }
      
      return result;
      } // try
       
      catch (System.OutOfMemoryException THE_exception) 
      {
      // The out-of-memory handling matches M_do_provide_long_comments, returning false when not
      // rethrown.
      AL4.AL4_system.Any_exception(THE_exception);
      
      if (AL4.AL4_system.Recursion_counter > 1)
      {
        // Break recursion chain
        throw;
        }
      
      
      
      // Return
      return false;
      } // try
       
      finally 
      {
      THIS.hard_link.Ref_dec_hard();
      }
    } // M_Provide_zebra()

  /// <summary>
  /// Clearing the anchor makes the next M_Provide_zebra return the stored byte instead of walking
  /// from an old line.
  /// </summary>
  public virtual void M_Reset_zebra (System.Int32 X_Start)
  {
    ((C_Ide_source)THIS.hard_link.Obj.write).F_last_zebra = -1;
    } // M_Reset_zebra()

  /// <summary>
  /// Decides whether X_Line continues the statement of the line above it. The tests are checked in
  /// order, and the first one that matches decides.
  /// </summary>
  public virtual System.Boolean M_is_continue (System.Int32 X_Line)
  {
    System.Boolean Long_comment_prev = false;
    System.Boolean Long_comment_cur = false;
    System.String Str_cur = "";
    System.String Str_prev = "";
    System.Boolean result = false;
    THIS.hard_link.Count += 2;
    try 
      {
      
      // Check line is in long comments
      Long_comment_prev = THIS.Do.M_Is_line_in_long_comments((X_Line - 1));
      Long_comment_cur = THIS.Do.M_Is_line_in_long_comments(X_Line);
      // Two consecutive long-comment lines always continue.
      if (Long_comment_prev)
      {
        if (Long_comment_cur)
        {
          result = true;
          return result;}
        }
      
       
      
      // Check strings
      Str_prev = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str((X_Line - 1)));
      Str_cur = C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(X_Line));
      // Two consecutive blank lines also continue each other.
      if ("".Equals(Str_prev) && "".Equals(Str_cur))
      {
        result = true;
        return result;}
      
      
      
      // Possible continue
      
      if ("([," .Contains (AL4.AL4_system.Single_symbol(Str_prev, Str_prev.Length - 1)))
      {
        // For example, a previous line "f(a," ends in ',' so the next line continues.
        result = true;
        return result;}
      
      // A previous line ending in ';' or '.' closes its statement, so the result stays false.
      if (";." .Contains (AL4.AL4_system.Single_symbol(Str_prev, Str_prev.Length - 1)))
      {
        return result;}
      
      
      
      // Impossible continue
      if (C_Ide_source.M_Letter(AL4.AL4_system.Single_symbol(Str_cur, 0)) || "{<([;." .Contains (AL4.AL4_system.Single_symbol(Str_cur, 0)) || C_String_functions.M_Starting(Str_cur, "--") || C_String_functions.M_Starting(Str_cur, "==>"))
      {
        // A current line starting with a letter, one of "{<([;.", "--" or "==>" begins a new
        // statement.
        return result;}
      
      
      
      // Other lines is a continue
      if (!C_Ide_source.M_Letter(AL4.AL4_system.Single_symbol(Str_cur, 0)))
      {
        // Any remaining line starts with a non-letter, such as "+ c" after "a := b", and counts as
        // a continuation.
        result = true;}
       
      
      return result;
      } // try 
       
      finally 
      {
      THIS.hard_link.Ref_dec_hard();
      }
    } // M_is_continue()

  /// <summary>
  /// Returns display text for line F_line from a cached C_Line_markup, building a new one when the
  /// cache has none for that line or the cached one is out of date.
  /// </summary>
  public virtual System.String M_provide_line_markup ()
  {
    System.String Str_line = "";
    
    AL4.Ref_obj Obj_line_mark = C_Line_markup.NoneObj_C_Line_markup.hard_link;
    
    System.Boolean Markup_text_is_changed = false;
    System.Boolean Markup_is_big_header = false;
    AL4.Ref_obj Obj_markup = C_Line_markup.NoneObj_C_Line_markup.hard_link;
    System.String Str_replace_tabs = "";
    System.Int32 Abc_n = 0;
    System.Int32 Abc_i = 0;
    System.Int32 Abc_j = 0;
    System.Int32 Counter = 0;
    System.String result = "";
    THIS.hard_link.Count += 2;
    try 
      {
      
      // Read line of text
      Str_line = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_line);
      
      
      // Provide line mark
      Abc_n = ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Count;
      Abc_i = 0;
      // Only the first markup found for the line is considered, because the loop breaks after it.
      for (Counter = Abc_i; Counter < Abc_n; Counter++)
      {
        AL4.AL4_object.Object_assign_hard(ref Obj_line_mark, ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.get_obj(Counter).Obj);
        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
        if (((C_Ide_source)THIS.hard_link.Obj).F_line == ((C_Line_markup)Obj_line_mark.Obj).F_Line)
        {
          // A cached markup is stale when the line text differs from the text it was built from.
          Markup_text_is_changed = !Str_line.Equals(((C_Line_markup)Obj_line_mark.Obj).F_Original_text);
          // For a markup that can be a big header, it is also stale when M_Condition_is_big now
          // disagrees with its stored F_Is_big_header, for example after the cursor moves onto
          // that line.
          Markup_is_big_header = ((C_Line_markup)Obj_line_mark.Obj).F_Can_be_big && !(THIS.Do.M_Condition_is_big(((C_Line_markup)Obj_line_mark.Obj).F_Line) == ((C_Line_markup)Obj_line_mark.Obj).F_Is_big_header);
          
          // Reset mark or use mark
          if (Markup_text_is_changed || Markup_is_big_header){
          ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Delete(Counter);}
          else  
          {
            // A still-valid markup is taken over as the result.
            AL4.AL4_object.Object_assign_hard(ref Obj_markup, Obj_line_mark.Obj);}
          break;
          }
        }/*for*/
      
      
      // Create mark
      if (AL4.AL4_system.Is_none(Obj_markup))
      {
        // Tabs are expanded before building. The raw line is kept as F_Original_text for the
        // staleness test above.
        Str_replace_tabs = Str_line;
        if (Str_replace_tabs.Contains(string.Format("{0}",'\t')))
        {
          Str_replace_tabs = C_Ide_source.M_Replace_tabs_to_spaces(Str_replace_tabs);}
        ((C_Ide_source)THIS.hard_link.Obj.write).F_string_cur = Str_replace_tabs;
        THIS.Do.M_provide_long_comments(((C_Ide_source)THIS.hard_link.Obj).F_line);
        // Every field, including the long-comment flag, is assigned before CONSTRUCT is called on
        // the new markup.
        AL4.AL4_object.Object_assign_hard(ref Obj_markup, C_Line_markup.New().Obj);
        ((C_Line_markup)Obj_markup.Obj.write).F_Line = ((C_Ide_source)THIS.hard_link.Obj).F_line;
        ((C_Line_markup)Obj_markup.Obj.write).F_Text = Str_replace_tabs;
        ((C_Line_markup)Obj_markup.Obj.write).F_Original_text = Str_line;
        // The links back to the IDE and to this source are weak assignments, while the list holds
        // the markup itself.
        AL4.AL4_object.Object_assign_weak(ref ((C_Line_markup)Obj_markup.Obj.write).F_Ide_, ((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj);
        AL4.AL4_object.Object_assign_weak(ref ((C_Line_markup)Obj_markup.Obj.write).F_Source_, THIS.hard_link.Obj);
        ((C_Line_markup)Obj_markup.Obj.write).F_Is_long_comment = THIS.Do.M_Is_line_in_long_comments(((C_Ide_source)THIS.hard_link.Obj).F_line);
        ((C_Line_markup)Obj_markup.Obj).Do.CONSTRUCT();
        ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Add(Obj_markup);
        ((C_Ide_source)THIS.hard_link.Obj.write).F_DEBUG_count_new = ((C_Ide_source)THIS.hard_link.Obj).F_DEBUG_count_new + 1;
        }
      else 
      {
        
        // Move mark in end of list
        ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Remove(Obj_markup);
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_mark.Add(Obj_markup);
        ((C_Ide_source)THIS.hard_link.Obj.write).F_DEBUG_count_found = ((C_Ide_source)THIS.hard_link.Obj).F_DEBUG_count_found + 1;
        }
      
      
      // Clear old marks
      if (((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Count > ((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible() * 4)
      {
        // Oldest entries at the front are trimmed to the limit. For example, with 30 visible lines
        // the limit is 120; with 125 entries the loop runs from 1 to 5 and deletes five.
        Counter = ((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Lines_visible() * 4;
        Abc_i = ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Count - Counter;
        Abc_j = 1;
        Abc_i++;
        Abc_n = Abc_j;
        for (Counter = Abc_n; Counter < Abc_i; Counter++)
        {
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
          ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Delete(0);
          }
        }
      
      // Return result is markup replace colours
      result = ((C_Line_markup)Obj_markup.Obj).F_Text;
      
      // Mark last markup
      AL4.AL4_object.Object_assign_hard(ref ((C_Ide_source)THIS.hard_link.Obj.write).F_Mark, Obj_markup.Obj);
      // F_Mark now holds a hard reference to the markup just returned.
      return result;
      } // try
       
      catch (System.OutOfMemoryException THE_exception) 
      {
      // The out-of-memory handling is the same as above, returning an empty string when not
      // rethrown.
      AL4.AL4_system.Any_exception(THE_exception);
      
      if (AL4.AL4_system.Recursion_counter > 1)
      {
        // Break recursion chain
        throw;
        }
      
      
      
      // Return
      return "";
      } // try
       
      finally 
      {
      // Both local references taken with Object_assign_hard are released here along with the self
      // reference.
      THIS.hard_link.Ref_dec_hard();
      Obj_line_mark.Ref_dec_hard();
      Obj_markup.Ref_dec_hard();
      }
    } // M_provide_line_markup()

  /// <summary>
  /// Deletes the cached markup of one line; setting Counter to count stops the loop after the first
  /// match, so at most one is removed.
  /// </summary>
  public virtual void M_Remove_markups (System.Int32 X_Line)
  {
    AL4.Ref_obj Obj_line_mark = C_Line_markup.NoneObj_C_Line_markup.hard_link;
    
    
    System.Int32 count = 0;
    System.Int32 Counter = 0;
    THIS.hard_link.Count += 2;
    try 
      {
      
      count = ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Count;
      for (Counter = 0; Counter < count; Counter++)
      {
        AL4.AL4_object.Object_assign_hard(ref Obj_line_mark, ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.get_obj(Counter).Obj);
        if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
        if (((C_Line_markup)Obj_line_mark.Obj).F_Line == X_Line)
        {
          ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Delete(Counter);
          
          Counter = count;}
        }/*for*/
      
      } // try 
       
      finally 
      {
      THIS.hard_link.Ref_dec_hard();
      Obj_line_mark.Ref_dec_hard();
      }
    } // M_Remove_markups()

  /// <summary>
  /// True when line X_L may be drawn as a large header: the option is on, the line is not 0 and
  /// follows a blank line, and it is neither the cursor, a selection bound nor a highlighted
  /// bracket line.
  /// </summary>
  public virtual System.Boolean M_Condition_is_big (System.Int32 X_L)
  {
    System.Boolean result = false;
    if (!((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Large_headers){
    return result;}
    // The cursor line and the selection start and end lines are never enlarged.
    if (X_L == ((C_Ide_source)THIS.hard_link.Obj).F_Y_pos || X_L == ((C_Ide_source)THIS.hard_link.Obj).F_Y_start || X_L == ((C_Ide_source)THIS.hard_link.Obj).F_Y_end){
    return result;}
    if (X_L == 0 || !"".Equals(C_String_functions.M_Trim(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(X_L - 1)))){
    return result;}
    if (X_L == ((C_Ide_source)THIS.hard_link.Obj).F_Line_open_br || X_L == ((C_Ide_source)THIS.hard_link.Obj).F_Line_close_br){
    return result;}
    
    result = true;
    return result;
    } // M_Condition_is_big()

  /// <summary>
  /// Finds the bracket under or just before the cursor and its match, storing both lines and their
  /// tab-expanded columns.
  /// </summary>
  public virtual void M_Provide_open_close_brackets ()
  {
    AL4.Ref_obj Obj_line_mark = C_Line_markup.NoneObj_C_Line_markup.hard_link;
    
    System.String Str_line = "";
    System.Int32 start = 0;
    System.Int32 last = 0;
    System.Int32 stop = 0;
    System.Int32 Counter = 0;
    THIS.hard_link.Count += 2;
    try 
      {
      
      // Reset old mark of open/close bracket
      if (((C_Ide_source)THIS.hard_link.Obj).F_Line_open_br >= 0 || ((C_Ide_source)THIS.hard_link.Obj).F_Line_close_br >= 0)
      {
        // Both arguments are the same, so the loop walks the whole markup list from its end.
        last = AL4.AL4_system.imin(((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Count - 1, ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Count - 1);
        stop = 0;
        stop--;
        start = last;
        for (Counter = start; Counter > stop; Counter--)
        {
          AL4.AL4_object.Object_assign_hard(ref Obj_line_mark, ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.get_obj(Counter).Obj);
          if ((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0) AL4.AL4_system.check_long_operation();
          // Markups of the previously highlighted bracket lines are deleted so that they are
          // rebuilt without the old highlight.
          if (((C_Line_markup)Obj_line_mark.Obj).F_Line == ((C_Ide_source)THIS.hard_link.Obj).F_Line_open_br || ((C_Line_markup)Obj_line_mark.Obj).F_Line == ((C_Ide_source)THIS.hard_link.Obj).F_Line_close_br)
          {
            ((C_Ide_source)THIS.hard_link.Obj).F_Line_mark.Delete(Counter);
            }
          }/*for*/
        }
      
      
      ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_open_br = -1;
      ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_close_br = -1;
      // Brackets are looked for in the cursor line only.
      Str_line = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_Y_pos);
      // The character under the cursor takes priority over the one before it.
      if ("([{" .Contains (AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos)))
      {
        // Open bracket
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_open_br = ((C_Ide_source)THIS.hard_link.Obj).F_Y_pos;
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_open_br = ((C_Ide_source)THIS.hard_link.Obj).F_X_pos;
        // Until the next line runs, F_Xpos_open_br holds a character index. The next line replaces
        // it with the width of the tab-expanded text before it.
        THIS.Do.M_Find_close_bracket(AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos), false);
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_open_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_open_br - 1)).Length;
        
        // The matching close bracket's column is converted only when a match line was found, using
        // that line's own text.
        if (((C_Ide_source)THIS.hard_link.Obj).F_Line_close_br >= 0)
        {
          Str_line = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_Line_close_br);
          ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_close_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_close_br - 1)).Length;
          }
        
        return;}
      
      // The close-bracket case mirrors the open case. Its column is converted while Str_line still
      // holds the cursor line, before Str_line is switched to the open bracket's line.
      if (")]}" .Contains (AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos)))
      {
        // Close bracket
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_close_br = ((C_Ide_source)THIS.hard_link.Obj).F_Y_pos;
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_close_br = ((C_Ide_source)THIS.hard_link.Obj).F_X_pos;
        THIS.Do.M_Find_open_bracket(AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos), false);
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_close_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_close_br - 1)).Length;
        
        if (((C_Ide_source)THIS.hard_link.Obj).F_Line_open_br >= 0)
        {
          Str_line = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_Line_open_br);
          ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_open_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_open_br - 1)).Length;
          }
        
        return;}
      
      // At column 0 there is no character before the cursor to check.
      if (((C_Ide_source)THIS.hard_link.Obj).F_X_pos == 0)
      {
        return;}
      
      // Check the symbol before the cursor
      if (")]}" .Contains (AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos - 1)))
      {
        // Close bracket before
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_close_br = ((C_Ide_source)THIS.hard_link.Obj).F_Y_pos;
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_close_br = ((C_Ide_source)THIS.hard_link.Obj).F_X_pos - 1;
        // A close bracket just before the cursor is checked ahead of an open bracket in the same
        // position.
        THIS.Do.M_Find_open_bracket(AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos - 1), false);
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_close_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_close_br - 1)).Length;
        
        if (((C_Ide_source)THIS.hard_link.Obj).F_Line_open_br >= 0)
        {
          Str_line = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_Line_open_br);
          ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_open_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_open_br - 1)).Length;
          }
        
        return;}
      
      // The open bracket before the cursor is handled last. If none of the four cases match, both
      // bracket lines remain -1.
      if ("([{" .Contains (AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos - 1)))
      {
        // Open bracket  before
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Line_open_br = ((C_Ide_source)THIS.hard_link.Obj).F_Y_pos;
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_open_br = ((C_Ide_source)THIS.hard_link.Obj).F_X_pos - 1;
        THIS.Do.M_Find_close_bracket(AL4.AL4_system.Single_symbol(Str_line, ((C_Ide_source)THIS.hard_link.Obj).F_X_pos - 1), false);
        ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_open_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_open_br - 1)).Length;
        
        if (((C_Ide_source)THIS.hard_link.Obj).F_Line_close_br >= 0)
        {
          Str_line = ((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str(((C_Ide_source)THIS.hard_link.Obj).F_Line_close_br);
          ((C_Ide_source)THIS.hard_link.Obj.write).F_Xpos_close_br = C_Ide_source.M_Replace_tabs_to_spaces(AL4.AL4_system.Substring(Str_line, 0, ((C_Ide_source)THIS.hard_link.Obj).F_Xpos_close_br - 1)).Length;
          }
        }
      } // try 
       
      finally 
      {
      THIS.hard_link.Ref_dec_hard();
      Obj_line_mark.Ref_dec_hard();
      }
    } // M_Provide_open_close_brackets()
}
}
