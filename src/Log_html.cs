/*
 * Appends log entries to an HTML file and builds HTML-escaped lines for in-memory string arrays.
 * Each file log call gets the path from C_NATIVE_Log_html, falling back to Log.html in the working
 * directory. It opens the stream, writes a doctype/head preamble only when the file is empty, then
 * writes one formatted line and closes the stream, all between M_Before_log and M_After_log.
 * Formatting goes through M_format_line, which wraps M_Encode_html output in a font tag whose
 * colour comes from M_Encode_color. The class also carries the runtime's reflection hooks and the
 * NONE and dummy instances set up by init_class_C_Log_html.
 */
namespace AL4_project;

using System;
using System.Reflection.Emit;
using AL4;

using static AL4.AL4_system;

public class C_Log_html : AL4.AL4_object
{
  public static int First_localize_item = 0; // Index in database of NLS
  public static C_Log_html NoneObj_C_Log_html;
  public static C_Log_html DummyObj_C_Log_html;
  /// <summary>
  /// The only field exposed through reflection: a fixed string array holding one empty string,
  /// whose Count is reported as the element count by RTTI_object_info_field.
  /// </summary>
  public static AL4.FixAStr @DATA = new AL4.FixAStr(new String[] {""});
  public override int RTTI_object_type()
  {
    return 55;
  }
  public override int RTTI_object_field_count()
  {
    return 1;
  }
  public override String RTTI_object_field_name(int index)
  {
    if(index == 0){return "DATA";}
    return "";
  }
  /// <summary>
  /// Only field index 0 has info; any other index, or a What outside 0 to 4, falls through to 0.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What)
  {
    if(index == 0)
    switch (What)
    {
      case 0: return 0x5; // array
      case 1: return 1; //max_string_length
      case 2: return 1; // default_string_length
      case 3: return 1; // default_cash_string_length
      case 4: return @DATA.Count;  // cash_array_elements
    }
    return 0;
  }
  public override String RTTI_object_get_string(int index, int Index_in_array)
  {
    if(index == 0){return "";}
    return "";
  }
  /// <summary>
  /// The setters here return false for every index, so DATA cannot be changed through these hooks.
  /// </summary>
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
  {
    if(index == 0){return false;}
    return false;
  }
  public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
  {
    if(index == 0){return false;}
    return false;
  }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
  {
    if(index == 0){return false;}
    return false;
  }
  public override bool RTTI_object_set_string(int index, String Value, int Index_in_array)
  {
    if(index == 0){return false;}
    return false;
  }
  public C_Log_html Write { get { return (C_Log_html) write; } set { write = value; } }
  /// <summary>
  /// Returns the hard link rather than the object; Write points back at the object itself before
  /// the (empty) field initialisation runs.
  /// </summary>
  public static AL4.Ref_obj New()
  {
    C_Log_html result = new C_Log_html();
    result.hard_link = new AL4.Ref_obj(result, 0); // 0=counter_links_Hard
    result.weak_link = new AL4.Ref_obj(result, 1); // 1=counter_links_weak
    result.Write = result;
    Do_init_fields(result);
    return result.hard_link;
  }
  public static void Do_init_fields(C_Log_html Result)
  {
  }
  /// <summary>
  /// Like New but skips Do_init_fields and builds the hard link with 2 instead of 0;
  /// init_class_C_Log_html uses it for both sentinel objects.
  /// </summary>
  public static AL4.Ref_obj New_nofields()
  {
    C_Log_html result = new C_Log_html();
    result.hard_link = new AL4.Ref_obj(result, 2);
    result.weak_link = new AL4.Ref_obj(result, 1); // 1=counter_links_weak
    result.Write = result;
    return result.hard_link;
  }
  /// <summary>
  /// Builds a normal instance through New, then attaches it to owner before returning the hard
  /// link.
  /// </summary>
  public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
  {
    AL4.Ref_obj result = New();
    result.Obj.Owned_by( owner); return result;
  }
  /// <summary>
  /// Has to run before NONE_obj_instance is used, since that returns NoneObj_C_Log_html.hard_link.
  /// The NONE object gets hard count -1 and the Is_NONE_object flag; both sentinels get a Noneclass
  /// method table whose Erase does nothing.
  /// </summary>
  public static void init_class_C_Log_html()
  {
    NoneObj_C_Log_html = (C_Log_html) New_nofields().Obj;
    NoneObj_C_Log_html.hard_link.Count = -1;
    NoneObj_C_Log_html.Is_NONE_object = true;
    DummyObj_C_Log_html = (C_Log_html) New_nofields().Obj;
    NoneObj_C_Log_html.write = DummyObj_C_Log_html; // to prevent stack overflow
    NoneObj_C_Log_html.DO = new Noneclass_C_Log_html( NoneObj_C_Log_html);
    DummyObj_C_Log_html.DO = new Noneclass_C_Log_html( DummyObj_C_Log_html);
  }
  public override AL4.AL4_object NONE_base_obj()
  {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance()
  {
    return NoneObj_C_Log_html.hard_link;
  }
  public Methods_C_Log_html Do { get { return (Methods_C_Log_html) DO; } }
  public C_Log_html() // Nonmember
  {
    DO = new Methods_C_Log_html( this);
  }

  /// <summary>
  /// Only stores the path; no file is touched until the next log or clear call reads it back.
  /// </summary>
  public static /*Dynamic*/ void M_Log_path(String X_Path)
  {
    C_NATIVE_Log_html.M_Set_log_path(X_Path);
  }

  /// <summary>
  /// The background 0xffffff has all low 24 bits set, so M_Log_colored2 adds no background span.
  /// </summary>
  public static /*Dynamic*/ void M_Log_colored(int X_Color, String X_Text)
  {
    M_Log_colored2(X_Color, 0xffffff, X_Text);
  }

  /// <summary>
  /// X_F is the text colour and X_B the background; -1 for both writes X_Text verbatim, unencoded.
  /// </summary>
  public static /*Dynamic*/ void M_Log_colored2(int X_F, int X_B, String X_Text)
  {
    String File_path = "";
    // Starts at the NONE stream so the finally block can call Ref_dec_hard even when opening the
    // file throws.
    AL4.Ref_obj File_stream = C_File_stream.NoneObj_C_File_stream.hard_link;
    String text = "";
    try {
      C_NATIVE_Log_html.M_Before_log();
      File_path = C_NATIVE_Log_html.M_Get_log_path();
      if ("".Equals(File_path))
      {
        File_path = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_working_dir()) + "Log.html";
      }
      // The reference from M_Write_file_stream is stored without an extra count; the finally block
      // releases it.
      AL4.AL4_object.Object_assign_hard_noincref(ref File_stream, C_File_stream.M_Write_file_stream(File_path, true).Obj);
      ((C_File_stream) File_stream.Obj).Do.M_Set_pos(((double) 0.0), 2);
      ((C_File_stream) File_stream.Obj).Do.M_Set_encoding(2);
      // The preamble goes only into an empty file, and the body tag only when X_B is not -1, so a
      // file started by M_Log_tag gets no body tag.
      if (C_Mathematics.M_Almost_eq(((C_File_stream) File_stream.Obj).Do.M_Size(), ((double) 0.0))) {
        ((C_File_stream) File_stream.Obj).Do.M_Write_line("<!DOCTYPE html>");
        ((C_File_stream) File_stream.Obj).Do.M_Write_line("<html>");
        ((C_File_stream) File_stream.Obj).Do.M_Write_line("<head>");
        ((C_File_stream) File_stream.Obj).Do.M_Write_line("<meta charset=" + '\"' + "utf-8" + '\"' + ">");
        ((C_File_stream) File_stream.Obj).Do.M_Write_line("</head>");
        if (X_B != -((int)(1))) {
          ((C_File_stream) File_stream.Obj).Do.M_Write_line("<body bgcolor=" + M_Encode_color(X_B) + " style='font-family:courier new'>");
        }
      }
      // M_Log_tag passes -1 and -1, so its text goes into the file as raw markup.
      if (X_F == -((int)(1)) && X_B == -((int)(1))) {
        text = X_Text;
      }
      else {
        text = M_format_line(X_F, X_Text);
        // Example: X_B 0xffffff skips the span, while X_B 0 wraps the line in a span whose colour
        // is M_Encode_color(0).
        if ((X_B & 0xffffff) != 0xffffff) {
          text = "<span style='background-color:" + M_Encode_color(X_B) + "'>" + text + "</span>";
        }
      }
      ((C_File_stream) File_stream.Obj).Do.M_Write_line(text);
      ((C_File_stream) File_stream.Obj).Do.M_Close();
      // If any earlier step throws, M_Close and M_After_log are skipped; the finally block only
      // releases the stream reference.
      C_NATIVE_Log_html.M_After_log();
    }
    finally {
      File_stream.Ref_dec_hard();
    }
  }

  public static /*Dynamic*/ void M_Log_tag(String X_Text)
  {
    M_Log_colored2(-((int)(1)), -((int)(1)), X_Text);
  }

  /// <summary>
  /// Does nothing when M_TEST reports true; otherwise resolves the path the same way M_Log_colored2
  /// does and deletes the file if it exists.
  /// </summary>
  public static /*Dynamic*/ void M_Clear_log()
  {
    String File_path = "";
    if (C_System_functions.M_TEST())
    {
      return;
    }
    File_path = C_NATIVE_Log_html.M_Get_log_path();
    if ("".Equals(File_path))
    {
      File_path = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_working_dir()) + "Log.html";
    }
    if (!C_File_path.M_Exists(File_path))
    {
      return;
    }
    C_File_path.M_Delete_file(File_path);
  }

  public static /*Dynamic*/ void M_Redirect_console_to_log(bool X_Dup)
  {
    // The first argument is always true here; only the duplication flag comes from the caller.
    C_NATIVE_Log_html.M_Do_redirect_console_to_log(true, X_Dup);
  }

  /// <summary>
  /// A colour whose low 24 bits are zero gives no font tag, just encoded text. On
  /// OutOfMemoryException it reports through Any_exception and returns an empty string, rethrowing
  /// only when Recursion_counter is above 1.
  /// </summary>
  public static /*Dynamic*/ String M_format_line(int X_Color, String X_Text)
  {
    bool size = false;
    String result = "";
    try {
      if ((X_Color & 0xffffff) != 0) {
        size = true;
        result += "<font color=" + M_Encode_color(X_Color) + ">";
      }
      result = result + M_Encode_html(X_Text);
      if (size) {
        result += "</font>";
      }
      return result;
    }
    catch (System.OutOfMemoryException _An_System_OutOfMemoryException)
    {
      AL4.AL4_system.Any_exception( _An_System_OutOfMemoryException);
      if (AL4.AL4_system.Recursion_counter > 1) {throw;}
    }
    return "";
  }

  /// <summary>
  /// -0x1000000 is 0xFF000000 as a 32-bit value; its low 24 bits are zero, so M_format_line adds no
  /// font tag and the line is plain encoded text.
  /// </summary>
  public static /*Dynamic*/ void M_Log(String X_Text)
  {
    M_Log_colored(-((int)(0x1000000)), X_Text);
  }

  /// <summary>
  /// Appends one formatted line to X_Dest with the same out-of-memory handling as M_format_line.
  /// </summary>
  public static /*Dynamic*/ void M_Html_colored(AL4.ArrayStr X_Dest, int X_Color, String X_Text)
  {
    try {
      X_Dest.Add(M_format_line(X_Color, X_Text));
    }
    catch (System.OutOfMemoryException _An_System_OutOfMemoryException)
    {
      AL4.AL4_system.Any_exception( _An_System_OutOfMemoryException);
      if (AL4.AL4_system.Recursion_counter > 1) {throw;}
    }
  }

  public static /*Dynamic*/ void M_Html_line(AL4.ArrayStr X_Dest, String X_Text)
  {
    M_Html_colored(X_Dest, -((int)(0x1000000)), X_Text);
  }

  /// <summary>
  /// Swaps the lowest and third bytes and drops anything above 24 bits: 0x123456 gives 0x563412,
  /// written as "#" plus six hex digits of that value.
  /// </summary>
  public static /*Dynamic*/ String M_Encode_color(int X_Color)
  {
    int rgb = 0;
    String result = "";
    rgb = AL4.AL4_system.ShiftLeft( X_Color & 0xff, 16) | X_Color & 0xff00 | AL4.AL4_system.ShiftRight( X_Color & 0xff0000, 16);
    result = "#" + C_String_functions.M_Hex(rgb & 0xffffff, 6);
    return result;
  }

  public static /*Dynamic*/ String M_Encode_html(String X_Text)
  {
    int i = 0;
    String result = "";
    int index, element_count, value, part__0x23__0x25__0x3Bmycode;
    String symbol;
    try {
      result = "";
      index = 0;
      element_count = (X_Text.Length - 1) + 1;
      for( i = index; i < element_count; i++) { 
      // Decrements the shared activity counter and calls check_long_operation once it goes below
      // zero, so long inputs are checked during the loop.
      if ((AL4.AL4_system.global_activity_counter--) < 0) {AL4.AL4_system.check_long_operation();};
       
        value = -1;
        symbol = AL4.AL4_system.Single_symbol( X_Text, i);
        // The first switch picks a code from the symbol's first character and the string test
        // confirms the symbol is exactly that character; anything else keeps -1 and falls to the
        // default branch.
        switch( symbol.Length > 0 ? (char)symbol[0] : '\0') {
          case '\t':
          if("" + ((char) 9) == symbol) {
            value = 0;
          }
          break;

          case '\r':
          if("" + ((char) 13) == symbol) {
            value = 1;
          }
          break;

          case '\n':
          if("" + ((char) 10) == symbol) {
            value = 2;
          }
          break;

          case '\'':
          if("'" == symbol) {
            value = 3;
          }
          break;

          case '\"':
          if("\"" == symbol) {
            value = 4;
          }
          break;

          case '&':
          if("&" == symbol) {
            value = 5;
          }
          break;

          case '<':
          if("<" == symbol) {
            value = 6;
          }
          break;

          case '>':
          if(">" == symbol) {
            value = 7;
          }
          break;
        }
        part__0x23__0x25__0x3Bmycode = value;
        switch( part__0x23__0x25__0x3Bmycode) {
          case 0:
          result += "&#09;";
          break;

          case 1:
          // A CR followed by LF emits nothing and the LF emits the break, so "a\r\nb" gives
          // "a<br>b" while a lone CR still gives one break.
          if(!("" + ((char) 10)).Equals( AL4.AL4_system.Single_symbol( X_Text, i + 1))) {
            result += "<br>";
          }
          break;

          case 2:
          result += "<br>";
          break;

          case 3:
          result += "&apos;";
          break;

          case 4:
          result += "&quot;";
          break;

          case 5:
          result += "&amp;";
          break;

          case 6:
          result += "&lt;";
          break;

          case 7:
          result += "&gt;";
          break;

          default:
          // Characters with ordinal above 0x7f are written as "&#", Str of the ordinal and ";"
          // instead of the character itself.
          if(C_String_functions.M_Ord( AL4.AL4_system.Single_symbol( X_Text, i)) > 0x7f) {
            result = result + "&#" + AL4.AL4_system.Str(C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(X_Text, i))) + ";";
          }
          else {
            result += AL4.AL4_system.Single_symbol( X_Text, i);
          }
          break;
        }
      }
      return result;
    }
    catch (System.OutOfMemoryException _An_System_OutOfMemoryException)
    {
      AL4.AL4_system.Any_exception( _An_System_OutOfMemoryException);
      if (AL4.AL4_system.Recursion_counter > 1) {throw;}
    }
    return "";
  }

}

/// <summary>
/// Method table for the NONE and dummy objects, whose Erase does nothing.
/// </summary>
public class Noneclass_C_Log_html : Methods_C_Log_html
{
  public Noneclass_C_Log_html(C_Log_html obj_this) : base(obj_this)
  {
  }

  public override void Erase()
  {
  }

}
