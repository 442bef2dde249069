/*
 * Stores one programming language's syntax settings (comment delimiters, a string-start marker, a
 * language code, a statement-ending flag and weakly linked registered syntaxes) and exposes them
 * through index-based RTTI accessors. Objects come from New or New_owned, which link each object
 * to itself and then fill its fields through Do_init_fields. init_class_C_Other_languages must run
 * first, because Do_init_fields reads the shared NONE object. Behaviour lives in the object held
 * in DO and reached through Do; the NONE and dummy objects replace it with
 * Noneclass_C_Other_languages, whose methods return empty, false or zero results.
 */
using System.Collections.Generic;
using AL4;

namespace AL4_project
{
  // Various programming languages - Syntax settings, List of keywords
  public class C_Other_languages : AL4_object
  {
    /// <summary>
    /// Static, so it is shared by every instance, yet the RTTI methods still report it as field 8.
    /// </summary>
    public static FixAStr DATA = new FixAStr(new string[] {""});
    
    /// <summary>
    /// Returns the write target cast to this class. New points it at the object itself, but the
    /// NONE object's target is the dummy, so writes made through NONE land on the dummy instead of
    /// the shared NONE instance.
    /// </summary>
    public new C_Other_languages Write
    {
      get {return (C_Other_languages)write;}
      set {        write = value;}
    }

    /// <summary>
    /// Created in Do_init_fields with the NONE object's hard link as its argument, so it stays null
    /// on objects made by New_nofields.
    /// </summary>
    public DynAObjWeak F_Registered_syntaxes_;
    public byte F_Language;
    public DynAStr F_Long_comment_start;
    public DynAStr F_Long_comment_end;
    public DynAStr F_Comment_at_start;
    public DynAStr F_Comment_to_end;
    public string F_String_start = "";
    public bool F_Ending_statements;

    public override int RTTI_object_type() {return 56;}
    /// <summary>
    /// The count of 9 includes the static DATA at index 8. The field order used here must match the
    /// order in every RTTI name, info, get and set method below.
    /// </summary>
    public override int RTTI_object_field_count() {return 9;}
    public override string RTTI_object_field_name(int index)
    {
      switch (index)
      {
        default: {return "";}
        case 0: {return "Registered_syntaxes_";}
        case 1: {return "Language";}
        case 2: {return "Long_comment_start";}
        case 3: {return "Long_comment_end";}
        case 4: {return "Comment_at_start";}
        case 5: {return "Comment_to_end";}
        case 6: {return "String_start";}
        case 7: {return "Ending_statements";}
        case 8: {return "DATA";}
      }
    }

    /// <summary>
    /// For each field index, What selects one property of that field. What 4 gives the current
    /// element count for array fields (0, 2 to 5 and 8) and 0 for scalars. An unknown index or What
    /// value falls through to 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
        default: {break;}
        case 0:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 55;}
            case 1: {return 1;}
            case 2: {return 0;}
            case 3: {return 1;}
            // Reads the array's Count, so the field must already be filled in by Do_init_fields.
            case 4: {return F_Registered_syntaxes_.Count;}
          }
          break;
        }
        case 1:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 155;}
            case 1: {return 0;}
            case 2: {return 0;}
            case 3: {return 1;}
            case 4: {return 0;}
          }
          break;
        }
        case 2:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 5;}
            case 1: {return 1;}
            case 2: {return 0;}
            case 3: {return 1;}
            case 4: {return F_Long_comment_start.Count;}
          }
          break;
        }
        case 3:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 5;}
            case 1: {return 1;}
            case 2: {return 0;}
            case 3: {return 1;}
            case 4: {return F_Long_comment_end.Count;}
          }
          break;
        }
        case 4:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 5;}
            case 1: {return 1;}
            case 2: {return 0;}
            case 3: {return 1;}
            case 4: {return F_Comment_at_start.Count;}
          }
          break;
        }
        case 5:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 5;}
            case 1: {return 1;}
            case 2: {return 0;}
            case 3: {return 1;}
            case 4: {return F_Comment_to_end.Count;}
          }
          break;
        }
        case 6:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 5;}
            case 1: {return 0;}
            case 2: {return 0;}
            case 3: {return 1;}
            case 4: {return 0;}
          }
          break;
        }
        case 7:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 1;}
            case 1: {return 0;}
            case 2: {return 0;}
            case 3: {return 1;}
            case 4: {return 0;}
          }
          break;
        }
        case 8:
        {
          switch (What)
          {
            default: {break;}
            case 0: {return 5;}
            case 1: {return 1;}
            case 2: {return 1;}
            case 3: {return 1;}
            case 4: {return DATA.Count;}
          }
          break;
        }
      }
      return 0;
    }

    /// <summary>
    /// Only index 6 is a plain string field. Array fields and all other indexes return "", and
    /// Index_in_array is ignored.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index)
      {
        default: {break;}
        case 0: {break;}
        case 1: {break;}
        case 2: {break;}
        case 3: {break;}
        case 4: {break;}
        case 5: {break;}
        case 6: {return F_String_start;}
        case 7: {break;}
        case 8: {break;}
      }
      return "";
    }

    /// <summary>
    /// Returns true only when the value was stored, which happens only for index 7; every other
    /// index reports false.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index)
      {
        default: {break;}
        case 0: {return false;}
        case 1: {return false;}
        case 2: {return false;}
        case 3: {return false;}
        case 4: {return false;}
        case 5: {return false;}
        case 6: {return false;}
        case 7: {F_Ending_statements = Value; return true;}
        case 8: {return false;}
      }
      return false;
    }

    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
      switch (index)
      {
        default: {break;}
        case 0: {return false;}
        // The cast keeps only the low 8 bits, so 300 is stored as 44 and -1 as 255.
        case 1: {F_Language = (byte)Value; return true;}
        case 2: {return false;}
        case 3: {return false;}
        case 4: {return false;}
        case 5: {return false;}
        case 6: {return false;}
        case 7: {return false;}
        case 8: {return false;}
      }
      return false;
    }

    /// <summary>
    /// No field holds a real number, so every index returns false.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index)
      {
        default: {break;}
        case 0: {return false;}
        case 1: {return false;}
        case 2: {return false;}
        case 3: {return false;}
        case 4: {return false;}
        case 5: {return false;}
        case 6: {return false;}
        case 7: {return false;}
        case 8: {return false;}
      }
      return false;
    }

    /// <summary>
    /// Only F_String_start accepts a string. The string arrays at indexes 2 to 5 cannot be set
    /// through this method.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch (index)
      {
        default: {break;}
        case 0: {return false;}
        case 1: {return false;}
        case 2: {return false;}
        case 3: {return false;}
        case 4: {return false;}
        case 5: {return false;}
        case 6: {F_String_start = Value; return true;}
        case 7: {return false;}
        case 8: {return false;}
      }
      return false;
    }

    //segment 'static_methods'
    public static Ref_obj New()
    {
      // The hard link is created with 0 and the weak link with 1; New_nofields uses 2 for the hard
      // link instead.
      C_Other_languages Result = new C_Other_languages();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      // Setting Write to the object itself sends writes to this instance; only the NONE object is
      // redirected elsewhere.
      Result.Write = Result;
      
      Do_init_fields(Result);
      return Result.hard_link;
    }

    public static void Do_init_fields(C_Other_languages Result)
    {
      // Reads NoneObj_C_Other_languages.hard_link, so calling this before
      // init_class_C_Other_languages throws a NullReferenceException.
      Result.F_Registered_syntaxes_ = new DynAObjWeak(NoneObj_C_Other_languages.hard_link);
      Result.F_Language = 0;
      Result.F_Long_comment_start = new DynAStr();
      Result.F_Long_comment_end = new DynAStr();
      Result.F_Comment_at_start = new DynAStr();
      Result.F_Comment_to_end = new DynAStr();
      Result.F_String_start = "";
      Result.F_Ending_statements = false;
     }

    public static Ref_obj New_nofields()
    {
      C_Other_languages Result = new C_Other_languages();
      // Skips Do_init_fields, so the array fields stay null and F_String_start keeps only its ""
      // initializer.
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      return Result.hard_link;
    }

    public static Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result = New();
      // The object is created and fully initialised first, and only then handed to the owner.
      Result.Obj.Owned_by(owner);
      return Result;
    }

    public static void init_class_C_Other_languages()
    {
      NoneObj_C_Other_languages = (C_Other_languages)New_nofields().Obj;
      // A count of -1 marks this hard link as belonging to the NONE object.
      NoneObj_C_Other_languages.hard_link.Count = -1;
      NoneObj_C_Other_languages.Is_NONE_object = true;
      DummyObj_C_Other_languages = (C_Other_languages)New_nofields().Obj;
      // Redirects the NONE object's write target to the dummy, so Write on NONE yields the dummy
      // object.
      NoneObj_C_Other_languages.write = DummyObj_C_Other_languages;
      
      // Both objects swap the DO set by the constructor for the no-op method set, so calls on them
      // return neutral values.
      NoneObj_C_Other_languages.DO = new Noneclass_C_Other_languages(NoneObj_C_Other_languages);
      DummyObj_C_Other_languages.DO = new Noneclass_C_Other_languages(DummyObj_C_Other_languages);
    }

    public override AL4_object NONE_base_obj() {return null;}
    /// <summary>
    /// Every instance reports the same shared NONE object, whose value is only valid after
    /// init_class_C_Other_languages has run.
    /// </summary>
    public override Ref_obj NONE_obj_instance() {return NoneObj_C_Other_languages.hard_link;}

    //segment 'variables_noalias'
    public static C_Other_languages NoneObj_C_Other_languages; //type: C_Other_languages
    public static C_Other_languages DummyObj_C_Other_languages; //type: C_Other_languages

    public Methods_C_Other_languages Do
    {
      get {return (Methods_C_Other_languages)DO;}
    }

    //segment 'methods'
    public C_Other_languages()
    {
      // Every object starts with the normal method set; init_class_C_Other_languages later
      // replaces it on the NONE and dummy objects.
      DO = new Methods_C_Other_languages(this);
    }

    //segment 'localize'
    public static int First_localize_item = 0;
    /// <summary>
    /// Holds seven quoted names starting at index 0.
    /// </summary>
    public static string[] Names_E_programming_language = {"'UNSUPPORTED'","'PYTHON'","'PASCAL'","'C_SHARP'","'C_PLUS_PLUS'","'JAVA'","'PRG_FOX_PRO'"};
  }

  public class Noneclass_C_Other_languages : Methods_C_Other_languages
  {
    public Noneclass_C_Other_languages(C_Other_languages obj_this)
      : base(obj_this)
    {
    }

    public override void Erase() { }
    /// <summary>
    /// Returns the NONE object's hard link rather than null, so callers always get a usable
    /// reference.
    /// </summary>
    public override Ref_obj M_Supported_lang(string X_Ext) { return C_Other_languages.NoneObj_C_Other_languages.hard_link; }
    public override bool M_Is_keyword(string X_Ident) { return false; }
    public override bool M_Should_color(string X_Ident) { return false; }
    public override string M_Is_important(string X_Line, int X_From) { return ""; }
    public override bool M_Is_function(string X_Line) { return false; }
    public override bool M_Is_block(Ref_obj X_Source, int X_At_line) { return false; }
    public override int M_Nesting_level(Ref_obj X_Source, int X_At_line) { return 0; }
    public override bool M_Is_end(Ref_obj X_Source, int X_At_line) { return false; }
    public override int M_Find_start_of_block(Ref_obj X_Source, int X_End_line) { return 0; }
    public override int M_Find_end_of_block(Ref_obj X_Source, int X_Start_line) { return 0; }
    public override int M_Find_loop_above(Ref_obj X_Source, int X_Line) { return 0; }
    public override bool M_Is_continue_break(string X_Keyw) { return false; }
    public override bool M_Is_start_of_string(string X_Line, int X_From) { return false; }
    public override int M_String_len(string X_Line, int X_From) { return 0; }
    /// <summary>
    /// Leaves X_Splitted untouched and reports false.
    /// </summary>
    public override bool M_Split_line(string X_Line, ArrayStr X_Splitted) { return false; }
  }
}
