/*
 * Builds a menu description as lines of text, one piece per static helper: M_Item makes an
 * "alias:text" line, and M_Hotkey, M_Disabled, M_Checked and M_Hidden each take such a line and
 * return an altered copy, so they are meant to be chained on the result of M_Item. M_Separator,
 * M_Begin and M_End give the "-", "(" and ")" lines, and M_Custom passes text through unchanged.
 * The rest is object plumbing: factory methods that wire links, plus a shared NONE object and a
 * shared dummy object that init_class_C_Menu sets up.
 */
using AL4;
using System;
using AL4_project;
#pragma warning disable 109
namespace AL4_project  {
  public class C_Menu : AL4_object
  {
    public static int First_localize_item;
    public static C_Menu NoneObj_C_Menu;
    public static C_Menu DummyObj_C_Menu;
    public static FixAStr DATA;
    /// <summary>
    /// Reflection-style description: type id 85 and one field, DATA, at index 0.
    /// </summary>
    public override int RTTI_object_type() {
      return(85);
    }
    public override int RTTI_object_field_count() {
      return(1);
    }
    public override string RTTI_object_field_name(int index) {
      switch (index){
        case(0): {
          return("DATA");
        }
      }
      return("");
    }
    /// <summary>
    /// For DATA, What 0 gives 5, What 1 to 3 give 1, and What 4 gives the current element count of
    /// DATA; any other index or What gives 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What) {
      switch (index){
        case(0): switch (What){
          case(0): {
            return(5);
          }
          case(1): case(2): case(3): {
            return(1);
          }
          case(4): {
            return(DATA.Count);
          }
        }
        return(0);
      }
      return(0);
    }
    public override string RTTI_object_get_string(int index, int Index_in_array) {
      switch (index){
        case(0): {
          return("");
        }
      }
      return("");
    }
    /// <summary>
    /// All RTTI setters return false for every index, so no field can be written this way.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
      switch (index){
        case(0): return(false);
      }
      return(false);
    }
    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
      switch (index){
        case(0): return(false);
      }
      return(false);
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
      switch (index){
        case(0): return(false);
      }
      return(false);
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
      switch (index){
        case(0): return(false);
      }
      return(false);
    }
    public C_Menu Write
    {
      get
      {
        return((C_Menu)this.write);
      }
      set
      {
        this.write = value;
      }
    }
    /// <summary>
    /// The hard link is made with 0 and the weak link with 1, and Write points back at the object
    /// itself; the caller gets the hard link, not the object.
    /// </summary>
    public new static Ref_obj New() {
      C_Menu Result = new C_Menu();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Do_init_fields(Result);
      return(Result.hard_link);
    }
    public static void Do_init_fields(C_Menu Result) {
    }
    /// <summary>
    /// Same wiring as New, but the hard link is made with 2 and Do_init_fields is skipped;
    /// init_class_C_Menu uses this for its shared objects.
    /// </summary>
    public static Ref_obj New_nofields() {
      C_Menu Result = new C_Menu();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      return(Result.hard_link);
    }
    public static Ref_obj New_owned(Ref_obj owner) {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return(Result);
    }
    /// <summary>
    /// Must run before NONE_obj_instance is used, or NoneObj_C_Menu is still null. The NONE object
    /// gets a hard-link count of -1, its write target becomes the dummy, and both objects get a
    /// Noneclass_C_Menu whose Erase does nothing.
    /// </summary>
    public static void init_class_C_Menu() {
      NoneObj_C_Menu = (C_Menu)(New_nofields().Obj);
      NoneObj_C_Menu.hard_link.Count = -1;
      NoneObj_C_Menu.Is_NONE_object = true;
      DummyObj_C_Menu = (C_Menu)(New_nofields().Obj);
      NoneObj_C_Menu.write = DummyObj_C_Menu;
      NoneObj_C_Menu.DO = new Noneclass_C_Menu(NoneObj_C_Menu);
      DummyObj_C_Menu.DO = new Noneclass_C_Menu(DummyObj_C_Menu);
    }
    public override AL4_object NONE_base_obj() {
      return(null);
    }
    public override Ref_obj NONE_obj_instance() {
      return(NoneObj_C_Menu.hard_link);
    }
    public Methods_C_Menu Do
    {
      get
      {
        return((Methods_C_Menu)this.DO);
      }
    }
    public C_Menu() {
      DO = new Methods_C_Menu(this);
    }
    /// <summary>
    /// Example: alias "open" and text "Open" give "open:Open\r\n". If the alias already has a
    /// colon, only the part AL4_system.Substring cuts before the colon that Find_str locates is
    /// kept.
    /// </summary>
    public static string M_Item(string X_Alias, string X_Text) {
      string Result = "";
      string result__;
      try {
        if (X_Alias.Contains(":")) {
          Result = AL4_system.Substring(X_Alias, 0, AL4_system.Find_str(X_Alias, ":") - 1);
        }
        else {
          Result = X_Alias;
        }
        Result += ":" + X_Text + '\r' + '\n';
        result__ = Result;
      }
      catch (System.OutOfMemoryException x) {
        AL4_system.Any_exception(x);
        // An out-of-memory error is reported, rethrown when Recursion_counter is above 1, and
        // otherwise turned into an empty result.
        if (AL4_system.Recursion_counter > 1)
        {
          throw;
        }
        result__ = "";
      }
      return result__;
    }
    /// <summary>
    /// The line is right-trimmed, and a tab plus the hotkey is added unless the hotkey is empty or
    /// the platform info contains "Android". A line break is then always appended.
    /// </summary>
    public static string M_Hotkey(string X_Item_created, string X_H) {
      string Result = "";
      try {
        Result = C_String_functions.M_TrimR(X_Item_created);
        if (!(((String.Equals(X_H, "")))||((C_System_functions.M_Platform_info().Contains("Android") || false))))
        {
          Result += '\t' + X_H;
        }
        Result += "\r\n";
        return Result;
      }
      catch (System.OutOfMemoryException x) {
        AL4_system.Any_exception(x);
        if (AL4_system.Recursion_counter > 1)
        {
          throw;
        }
        return "";
      }
    }
    /// <summary>
    /// Empty input stays empty, so a line already removed by M_Hidden stays removed when more
    /// modifiers are chained after it.
    /// </summary>
    public static string M_Disabled(string X_Item_created, bool X_Cond) {
      int dd__ = 0;
      string Result = "";
      Result = X_Item_created;
      if (String.Equals(Result, ""))
      {
        return Result;
      }
      if (!(X_Cond))
      {
        return Result;
      }
      dd__ = AL4_system.Find_str(Result, ":");
      // ",disabled" is inserted between the text cut off before the first colon and the rest of
      // the line, so the flag lands beside the alias.
      Result = AL4_system.Substring(Result, 0, (dd__ - 1)) + ",disabled" + AL4_system.Substring(Result, dd__, Result.Length - 1);
      return Result;
    }
    public static string M_Checked(string X_Item_created, bool X_Cond) {
      int dd__ = 0;
      string Result = "";
      Result = X_Item_created;
      if (String.Equals(Result, ""))
      {
        return Result;
      }
      if (!(X_Cond))
      {
        return Result;
      }
      dd__ = AL4_system.Find_str(Result, ":");
      // Same splice as M_Disabled, but with ",checked".
      Result = AL4_system.Substring(Result, 0, (dd__ - 1)) + ",checked" + AL4_system.Substring(Result, dd__, Result.Length - 1);
      return Result;
    }
    /// <summary>
    /// When the condition holds, the whole line is replaced by an empty string, which leaves the
    /// item out of the joined menu text.
    /// </summary>
    public static string M_Hidden(string X_Item_created, bool X_Cond) {
      string Result = "";
      Result = X_Item_created;
      if (String.Equals(Result, ""))
      {
        return Result;
      }
      if (!(X_Cond))
      {
        return Result;
      }
      AL4_system.Find_str(Result, ":");
      Result = "";
      return Result;
    }
    public static string M_Separator() {
      string Result = "";
      Result = "-" + '\r' + '\n';
      return Result;
    }
    public static string M_Begin() {
      string Result = "";
      Result = "(" + '\r' + '\n';
      return Result;
    }
    public static string M_End() {
      string Result = "";
      Result = ")" + '\r' + '\n';
      return Result;
    }
    public static string M_Custom(string X_Value) {
      string Result = "";
      Result = X_Value;
      return Result;
    }
    /// <summary>
    /// DATA starts as a one-element FixAStr holding an empty string.
    /// </summary>
    static C_Menu() {
      First_localize_item = 0;
      DATA = new FixAStr(new string[]{""});
    }
  }
  /// <summary>
  /// Behavior object for the NONE and dummy menu objects; its Erase override does nothing.
  /// </summary>
  public class Noneclass_C_Menu : Methods_C_Menu
  {
    public Noneclass_C_Menu(C_Menu obj_this) : base(obj_this) {
    }
    public override void Erase() {
    }
  }
}
#pragma warning restore 109
