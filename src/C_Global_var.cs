/*
 * Keeps a process-wide table of named integers in two parallel static lists, where the name at
 * index i owns the value at index i. M_Set updates an existing name in place, or appends the name
 * and the value together, which keeps both lists the same length. M_Get looks a name up and
 * returns 0 when the name is absent. The rest is the same AL4 runtime plumbing as other classes:
 * links, a Write accessor, reflection of the single DATA field, and NONE and dummy objects built
 * by init_class_C_Global_var.
 */
using System;
using AL4;

namespace AL4_project {
  public class Methods_C_Global_var : Methods_AL4_object { // AL4 class Global_var
    /// <summary>
    /// Casts the bound object back to C_Global_var.
    /// </summary>
    public C_Global_var THIS {
      get { return (C_Global_var)This_obj; }
    }
    public Methods_C_Global_var(C_Global_var obj_this) {
      This_obj = obj_this;
    }
    /// <summary>
    /// Binds no object; THIS is meaningful only after This_obj is assigned.
    /// </summary>
    public Methods_C_Global_var() {}
  }
  public class C_Global_var : AL4.AL4_object { // AL4 class Global_var
    public static int First_localize_item;
    /// <summary>
    /// Parallel to All_global_var_values: this class only appends to both together and never
    /// removes, so the indices stay aligned.
    /// </summary>
    public static System.Collections.Generic.List<string> All_global_var_names;
    public static System.Collections.Generic.List<int> All_global_var_values;
    public static C_Global_var NoneObj_C_Global_var;
    public static C_Global_var DummyObj_C_Global_var;
    public static AL4.FixAStr DATA;
    public override int RTTI_object_type() {
      return 65;
    }
    public override int RTTI_object_field_count() {
      return 1;
    }
    public override string RTTI_object_field_name(int index) {
      switch (index) {
        case 0: return "DATA";
      }
      return "";
    }
    public override int RTTI_object_info_field(int index, int What) {
      switch (index) {
        case 0:
          switch (What) {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
          }
          break;
      }
      return 0;
    }
    public override string RTTI_object_get_string(int index, int Index_in_array) {
      switch (index) {
        case 0: return ""; 
      }
      return "";
    }
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
      switch (index) {
        case 0: return false; 
      }
      return false;
    }
    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
      switch (index) {
        case 0: return false; 
      }
      return false;
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
      switch (index) {
        case 0: return false; 
      }
      return false;
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
      switch (index) {
        case 0: return false; 
      }
      return false;
    }
    public C_Global_var Write { 
      get { return (C_Global_var)write; }
      set { write = value; }
    }
    public static AL4.Ref_obj New() {
      var OBJ = new C_Global_var(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 0); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ; 
      Do_init_fields(OBJ);
      return OBJ.hard_link;
    }
    public static void Do_init_fields(C_Global_var Result) {
      // Do_init_fields function not used for Global_var
    }
    public static AL4.Ref_obj New_nofields() { // called for variables of class C_Global_var an for writing copies
      var OBJ = new C_Global_var(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 2); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ; 
      return OBJ.hard_link;
    }
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
      AL4.Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    public static void init_class_C_Global_var() {
      // As in the other AL4 classes, this must run before NONE_obj_instance; it marks the NONE
      // object and sends its writes to the dummy.
      NoneObj_C_Global_var = (C_Global_var)New_nofields().Obj; NoneObj_C_Global_var.hard_link.Count = -1; NoneObj_C_Global_var.Is_NONE_object = true;
      DummyObj_C_Global_var = (C_Global_var)New_nofields().Obj;  NoneObj_C_Global_var.write = DummyObj_C_Global_var;
      NoneObj_C_Global_var.DO = new Noneclass_C_Global_var(NoneObj_C_Global_var); DummyObj_C_Global_var.DO = new Noneclass_C_Global_var(DummyObj_C_Global_var); 
    }
    public override AL4.AL4_object NONE_base_obj() {
      return null;
    }
    public override AL4.Ref_obj NONE_obj_instance() {
      return NoneObj_C_Global_var.hard_link;
    }
    public Methods_C_Global_var Do {
      get { return (Methods_C_Global_var)DO; }
    }
    public C_Global_var(){ DO = new Methods_C_Global_var(this); } 
    static C_Global_var() {
      First_localize_item = 0;
      // The lists are created in the static constructor, so M_Get and M_Set work without any
      // init_class call.
      All_global_var_names = new System.Collections.Generic.List<string>();
      All_global_var_values = new System.Collections.Generic.List<int>();
      DATA = new AL4.FixAStr(new string[] { "" });
    }

    /*---------- start raw code in class Global_var ------------*/
    public static int M_Get(string X_Name) {
      int Result = 0;
      // The empty check lets a lookup on an empty table skip IndexOf. An unknown name also yields
      // 0, so a stored 0 and a missing name look alike.
      if (All_global_var_names.Count > 0)
      {
        // List IndexOf uses the default string equality, which is ordinal and case-sensitive, so
        // "A" and "a" are separate variables.
        int I = All_global_var_names.IndexOf(X_Name);
        if (I >= 0)
        {
          Result = All_global_var_values[I];
        }
      }
      return Result;
    }
    public static void M_Set(string X_Name, int X_Value) {
      // Example: Set("a",5), Set("b",7), Set("a",9) leaves names [a, b] and values [9, 7]. Names
      // stay unique because an existing one is overwritten rather than appended.
      int I = All_global_var_names.IndexOf(X_Name);
      if (I >= 0)
      {
        All_global_var_values[I] = X_Value;
      }
      else
      {
        All_global_var_names.Add(X_Name);
        All_global_var_values.Add(X_Value);
      }
    }
    /*---------- stop raw code in class Global_var ------------*/
  }
  public class Noneclass_C_Global_var : Methods_C_Global_var {
    public Noneclass_C_Global_var(C_Global_var obj_this) : base(obj_this) {}
    /// <summary>
    /// Erase is empty for the NONE and dummy objects.
    /// </summary>
    public override void Erase() {}
  }
}
