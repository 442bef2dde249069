using System;
using System.Linq;
using AL4;

namespace AL4_project
{
  public class C_Icon : C_Bitmap
  {
    // GENERATED file BEGIN
    //
    // * * * Usable variables and methods: * * *
    //
    //   (declarations with class C_Icon)
    //
    // public static C_Icon NoneObj_C_Icon;
    // public static C_Icon DummyObj_C_Icon;
    //
    //   (declarations with base class C_Bitmap)
    //
    // public static C_Bitmap NoneObj_C_Bitmap;
    //
    //   Selected constructors, destructors, copy constructors:
    //
    // public static Ref_obj New()
    // public static void Do_init_fields(C_Icon Result)
    // public static Ref_obj New_nofields()
    // public static Ref_obj New_owned(Ref_obj owner)
    // public C_Icon Write { get; set; }
    //
    //   Conversion functions:
    //
    // public override int RTTI_object_type()
    // public override int RTTI_object_field_count()
    // public override string RTTI_object_field_name(int index)
    // public override int RTTI_object_info_field(int index, int What)
    // public override string RTTI_object_get_string(int index, int Index_in_array)
    // public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    // public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    // public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    // public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    //
    //   Closing static constructor and initializer:
    //
    // public static void init_class_C_Icon()
    //
    //   Overriden methods:
    //
    // public override AL4_object NONE_base_obj()
    // public override Ref_obj NONE_obj_instance()
    //
    // GENERATED file END

    #region metody-pomocne trida C_Icon

    public static int First_localize_item;
    public static C_Icon NoneObj_C_Icon;
    public static C_Icon DummyObj_C_Icon;

    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override int RTTI_object_type() // RTTI
    {
      return 98;
    }

    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override int RTTI_object_field_count() // RTTI
    {
      return 9;
    }
    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override string RTTI_object_field_name(int index) // RTTI
    {
      // Field names must stay in step with the index order used by the info, get and set methods
      // below. An index outside 0-8 yields an empty string.
      switch (index)
      {
        case 0: return "Handle";
        case 1: return "Width";
        case 2: return "Height";
        case 3: return "initial_bits_per_pixel";
        case 4: return "draw_canvas";
        case 5: return "saved_canvas";
        case 6: return "Locked";
        case 7: return "DATA";
        case 8: return "DATA";
      }
      return "";
    }
    ///<summary>Runtime type information, auto generated in C_Icon</summary>
    public override int RTTI_object_info_field(int index, int What) // RTTI
    {
      // Returns a code per field index and selector What in the range 0-4. An unknown index or
      // selector returns 0.
      switch (index)
      {
        case 0:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 1:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 2:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 3:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 4:
          switch (What)
          {
            case 0: return 14;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 5:
          switch (What)
          {
            case 0: return 14;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
        case 6:
          switch (What)
          {
            case 0: return 1;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
        case 7:
          switch (What)
          {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            // For fields 7 and 8, selector 4 reports the number of entries in the static DATA
            // table.
            case 4: return DATA.Count;
          }
          break;
        case 8:
          switch (What)
          {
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
    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override string RTTI_object_get_string(int index, int Index_in_array) // RTTI
    {
      // Every field reads as an empty string here, whatever index and array position are given.
      switch (index)
      {
        case 0: return "";
        case 1: return "";
        case 2: return "";
        case 3: return "";
        case 4: return "";
        case 5: return "";
        case 6: return "";
        case 7: return "";
        case 8: return "";
      }
      return "";
    }
    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) // RTTI
    {
      switch (index)
      {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        // Index 6 is the only field that accepts a boolean.
        case 6: F_Locked = Value;   return true;
        case 7: return false;
        case 8: return false;
      }
      return false;
    }
    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) // RTTI
    {
      switch (index)
      {
        // Only indices 0-3 accept integers. Other indices, and indices out of range, return false
        // and leave the object unchanged.
        case 0: F_Handle = Value;   return true;
        case 1: F_Width = Value;   return true;
        case 2: F_Height = Value;   return true;
        case 3: F_initial_bits_per_pixel = Value;   return true;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        case 8: return false;
      }
      return false;
    }
    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override bool RTTI_object_set_real(int index, Double Value, int Index_in_array) // RTTI
    {
      // No field of this class accepts a real value, so every call returns false.
      switch (index)
      {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        case 8: return false;
      }
      return false;
    }
    /// <summary>Runtime type information, auto generated in C_Icon</summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) // RTTI
    {
      // No field of this class accepts a string value, so every call returns false.
      switch (index)
      {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        case 8: return false;
      }
      return false;
    }

    /// <summary>(Internal usage, pointer variable)</summary>
    public C_Icon Write
    {
      get
      {
        return (C_Icon)write;
      }
      set
      {
        write = value;
      }
    }
    /// <summary>Constructor, with init fields method</summary>
    public static Ref_obj New()
    {
      C_Icon rslt = new C_Icon();
      // A hard link and a weak link are both made. Write points the object at itself, so its
      // writes go to its own fields.
      rslt.hard_link = new Ref_obj(rslt, 0);
      rslt.weak_link = new Ref_obj(rslt, 1);
      rslt.Write = rslt;
      Do_init_fields(rslt);
      return rslt.hard_link;
    }
    /// <summary>Init fields (only this method should be called when initializing fields of allocated object)</summary>
    public static void Do_init_fields(C_Icon Result)
    {
      Result.F_Handle = 0;
      // A new icon starts at 1 x 1 with depth 0. Both canvas fields share the NONE canvas link
      // rather than owning a canvas.
      Result.F_Width = 1;
      Result.F_Height = 1;
      Result.F_initial_bits_per_pixel = 0;
      Result.F_draw_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      Result.F_saved_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      Result.F_Locked = false;
    }
    /// <summary>Constructor without fields initialization</summary>
    public static Ref_obj New_nofields()
    {
      C_Icon rslt = new C_Icon();
      // Unlike New, the hard link is created with kind 2 rather than 0, and no field is
      // initialised.
      rslt.hard_link = new Ref_obj(rslt, 2);
      rslt.weak_link = new Ref_obj(rslt, 1);
      rslt.Write = rslt;
      return rslt.hard_link;
    }
    /// <summary>Constructor with owner assignment</summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
      // The object is fully initialised by New before ownership is assigned.
      Ref_obj rslt = New();
      rslt.Obj.Owned_by(owner);
      return rslt;
    }
    public static void init_class_C_Icon()
    {
      // Both instances are built with New_nofields, so none of the values from Do_init_fields are
      // set on them. Their DO is then replaced by Noneclass_C_Icon, whose Erase and load methods
      // do nothing.
      NoneObj_C_Icon = (C_Icon)New_nofields().Obj;
      // The NONE instance gets a count of -1 instead of the starting count that New_nofields gives
      // it.
      NoneObj_C_Icon.hard_link.Count = -1;
      NoneObj_C_Icon.Is_NONE_object = true;

      DummyObj_C_Icon = (C_Icon)New_nofields().Obj;
      // Writes made through the NONE object's Write property land on the dummy object, so the
      // shared NONE instance itself is not changed by them.
      NoneObj_C_Icon.write = DummyObj_C_Icon;

      NoneObj_C_Icon.DO = new Noneclass_C_Icon(NoneObj_C_Icon);
      DummyObj_C_Icon.DO = new Noneclass_C_Icon(DummyObj_C_Icon);
    }
    public override AL4_object NONE_base_obj ()
    {
      // The NONE object of the base class stands in for it in base-level lookups.
      return C_Bitmap.NoneObj_C_Bitmap;
    }
    public override Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Icon.hard_link;
    }
    public Methods_C_Icon Do
    {
      get
      {
        // The cast assumes DO holds a Methods_C_Icon. Both the constructor and init_class_C_Icon
        // set it to that type or a subclass of it.
        return (Methods_C_Icon)DO;
      }
    }

    /// <summary>Constructor, should be called from New with correct fields init</summary>
    public C_Icon()
    {
      DO = new Methods_C_Icon(this);
    }
    /// <summary>Static function (!!!)
    /// Create icon with no data</summary>
    public static Ref_obj M_New_icon(int X_Pixels_w, int X_Pixels_h, int X_Bpp)
    {
      int initial_bits_per_pixel = 0;
      Ref_obj result = NoneObj_C_Icon.hard_link;
      switch (X_Bpp)
      {
        case 1: case 4: case 8: case 15: case 16: case 24: case 32:
          initial_bits_per_pixel = X_Bpp;
          break;
        default:
          initial_bits_per_pixel = 32;
          break;
      }
      // The bits-per-pixel value is written through the write target before CONSTRUCT and
      // M_Set_size run, so both run with the chosen depth already in place. Input depths 1, 4, 8,
      // 15, 16, 24 and 32 are kept as given; anything else becomes 32. For example, X_Bpp 24 stays
      // 24, while X_Bpp 0 or 2 becomes 32.
      Object_assign_hard(ref result, New().Obj);
      ((C_Icon)result.Obj.write).F_initial_bits_per_pixel = initial_bits_per_pixel;
      ((C_Icon)result.Obj).Do.CONSTRUCT();
      ((C_Icon)result.Obj).Do.M_Set_size(X_Pixels_w, X_Pixels_h);
      return result;
    }

    /// <summary>Static function (!!!)
    /// Load Windows icon from file</summary>
    public static Ref_obj M_Icon_from_file(string X_Path)
    {
      Ref_obj result = NoneObj_C_Icon.hard_link;
      // Uses the noincref form on the reference returned by M_New_icon, unlike M_New_icon itself,
      // which uses the counting form on New(). The icon is first created with 0 x 0 size and 32
      // bits per pixel, and its contents come from the file load that follows.
      Object_assign_hard_noincref(ref result, M_New_icon(0, 0, 32).Obj);
      ((C_Icon)result.Obj).Do.M_Load_from_file(X_Path);
      return result;
    }
    /// <summary>Static function (!!!)
    /// [OBSOLETE]
    /// Load Windows icon from file</summary>
    public static Ref_obj M_From_file(string X_Path)
    {
      Ref_obj result = NoneObj_C_Icon.hard_link;
      // Passes straight through to M_Icon_from_file, and its result is taken over without another
      // count increment.
      Object_assign_hard_noincref(ref result, M_Icon_from_file(X_Path).Obj);
      return result;
    }
    /// <summary>Static function (!!!)
    /// Load Windows icon from bitmap data on input</summary>
    public static Ref_obj M_Icon_from_stream(Ref_obj X_In)
    {
      Ref_obj result = NoneObj_C_Icon.hard_link;
      // Same pattern as M_Icon_from_file. It creates a 0 x 0, 32 bits-per-pixel icon, then fills
      // it from the stream.
      Object_assign_hard_noincref(ref result, M_New_icon(0, 0, 32).Obj);
      ((C_Icon)result.Obj).Do.M_Load_from_stream(X_In);
      return result;
    }
    /// <summary>Static function (!!!)
    /// [OBSOLETE]
    /// Load Windows icon from bitmap data on input</summary>
    public static Ref_obj M_From_stream(Ref_obj X_In)
    {
      Ref_obj result = NoneObj_C_Icon.hard_link;
      // Passes straight through to M_Icon_from_stream, taking over its result without another
      // count increment.
      Object_assign_hard_noincref(ref result, M_Icon_from_stream(X_In).Obj);
      return result;
    }

    #endregion // metody-pomocne trida C_Icon

    #region metody tridy C_Icon

    public static FixAStr DATA;

    static C_Icon()
    {
      First_localize_item = 0;
      // DATA holds a single empty entry, so DATA.Count is 1 unless it is replaced elsewhere.
      string[] items = new string[1];
      items[0] = "";
      DATA = new FixAStr(items);
    }
    #endregion
  }
  #region trida Noneclass_C_Icon

  public class Noneclass_C_Icon : Methods_C_Icon
  {

    public Noneclass_C_Icon(C_Icon obj_this) : base(obj_this)
    { }
    ///<summary>Method 'After last reference was removed' (!!!)
    ///</summary>
    public override void Erase()
    {
    }
    ///<summary>Method 'Load' (!!!)
    ///Load Windows icon from file</summary>
    public override void M_Load_from_file(string X_Path)
    {
    }
    ///<summary>Method 'Load' (!!!)
    ///Load Windows icon from bitmap data on input</summary>
    public override void M_Load_from_stream(Ref_obj X_In)
    {
    }

  }
  #endregion
}
