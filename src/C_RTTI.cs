/*
 * Exposes run-time type information to AL4 code. The static M_Info_* and M_Object_* methods wrap
 * C_NATIVE_RTTI calls and convert between its integer type and field indices and the St_type and
 * St_field_index structures that carry them. Typed setters look up a field's type index and wrap
 * it in a temporary St_type. They check its kind, name or ancestry, and only then call the native
 * setter; if a check fails they return false. M_Info_get_str renders any simple field as text,
 * temporary references are released in finally blocks, and init_class_C_RTTI must run before
 * NONE_obj_instance is used.
 */
using System;
using AL4;

namespace AL4_project
{
  #region Class C_RTTI   definition 
  /// <summary>
  /// Besides the static reflection helpers, each instance describes its own single field DATA
  /// through the virtual RTTI overrides below.
  /// </summary>
  public class C_RTTI : AL4_object
  {
        public static int First_localize_item = 0;
        public static C_RTTI NoneObj_C_RTTI,
                          DummyObj_C_RTTI;
        /// <summary>
        /// Quoted names listed in the same order as the values they label, so an enum value can
        /// index straight into its array.
        /// </summary>
        public static string[] Names_E_flags_name = { "'SHORT_NAME'" ,  "'LONG_NAME'" ,  "'BEAM_SEPARATED'"  };
        public static string[] Names_E_type_kind = { "'RTTI_BOOL'" ,  "'RTTI_BYTE'" ,  "'RTTI_INT'" ,  "'RTTI_REAL'" ,  "'RTTI_STR'" ,  "'RTTI_ENUM'" ,  "'RTTI_RECORD'" ,  "'RTTI_OBJECT'" ,  "'RTTI_STRUCTURE'"  };
        /// <summary>
        /// The order here matches TYPE_KIND_INFO, and the order in Names_E_type_kind matches
        /// TYPE_KIND_NAME, so the casts in the getters and setters line up with these positions.
        /// </summary>
        public static string[] Names_E_kind_info = { "'TYPE_INDEX'" ,  "'IS_ARRAY'" ,  "'IS_FIXED'" ,  "'IS_PUBLIC'" ,  "'SIZE_ARRAY'"  };
        // The positions in Names_E_type_kind and Names_E_kind_info.
        enum TYPE_KIND_NAME { RTTI_BOOL = 0, RTTI_BYTE = 1, RTTI_INT = 2, RTTI_REAL = 3, RTTI_STR = 4, RTTI_ENUM = 5, RTTI_RECORD = 6, RTTI_OBJECT = 7, RTTI_STRUCTURE = 8 }
        enum TYPE_KIND_INFO { TYPE_INDEX = 0, IS_ARRAY = 1, IS_FIXED = 2, IS_PUBLIC = 3, SIZE_ARRAY = 4 }
        /// <summary>
        /// The only field this class reports about itself; its Count is the array size returned by
        /// RTTI_object_info_field.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new string[]{""});

     #region Virtual RTTI methods
    public override    int RTTI_object_type() { return 90; }
    /// <summary>
    /// Matches the single case in RTTI_object_field_name, where index 0 is DATA and any other index
    /// yields an empty string.
    /// </summary>
    public override    int RTTI_object_field_count() { return 1; }
    public override    string RTTI_object_field_name(int index)
    {
      switch (index)
      {
        case 0 : return "DATA";
        default : return "";
      }
    }
    /// <summary>
    /// For field 0, What picks an attribute in the order of TYPE_KIND_INFO. Cases 1 to 3 return 1,
    /// and case 4 (SIZE_ARRAY) returns DATA.Count. Any other index or What falls through to 0.
    /// </summary>
    public override    int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
        case 0 : 
          switch (What)
          {
            case 0 : return 5;
            case 1 : return 1;
            case 2 : return 1;
            case 3 : return 1;
            // The size is read live, so it follows any change in DATA's length.
            case 4 : return DATA.Count;
          }
          break;
      }
      return 0;
    }
    /// <summary>
    /// Every index, including DATA's 0, gives an empty string, so DATA is not exposed through
    /// string access.
    /// </summary>
    public override    string RTTI_object_get_string(int index, int Index_in_array )
    {
      switch (index)
      {
        case 0 : return "";
      }
      return "";
    }
    /// <summary>
    /// The setters here all refuse every index by returning false, so no field of this class can be
    /// written through the RTTI interface.
    /// </summary>
    public override    bool RTTI_object_set_bool(int index, bool Value, int Index_in_array )
    {
      switch (index)
      {
        case 0 : return false;
      }
      return false;
    }
    public override    bool RTTI_object_set_int(int index, int Value, int Index_in_array )
    {
      switch (index)
      {
        case 0 : return false;
      }
      return false;
    }
    public override    bool RTTI_object_set_real(int index, double Value, int Index_in_array )
    {
      switch (index)
      {
        case 0 : return false;
      }
      return false;
    }
    public override    bool RTTI_object_set_string(int index, string Value, int Index_in_array )
    {
      switch (index)
      {
        case 0 : return false;
      }
      return false;
    }

    #endregion

     #region Object management
    /// <summary>
    /// Typed view of the inherited write target. For the NONE instance, write points at the dummy
    /// object, so writes through this property land there.
    /// </summary>
    public C_RTTI Write { get { return (C_RTTI)write; } 
      set { write = value; }
    }

    #region  Create Object  - one object (New)
    /// <summary>
    /// Builds a fully initialised instance and returns its hard link. It differs from New_nofields
    /// in the hard link's second constructor argument and in calling Do_init_fields.
    /// </summary>
    public static Ref_obj New()
    {
      C_RTTI Result = new C_RTTI() ;

      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);

      // An ordinary object writes to itself; only the NONE instance redirects write elsewhere.
      Result.Write = Result;
      Do_init_fields(Result);


      return Result.hard_link;
    }
    #endregion

    #region  Object initialize
    public static void Do_init_fields(C_RTTI Result)
    {
      return ;
    }
    #endregion

    #region  Create Object    - without fields (New_nofields)
    /// <summary>
    /// Skips Do_init_fields; used by init_class_C_RTTI to build the NONE and dummy instances.
    /// </summary>
    public static Ref_obj New_nofields()
    {
      C_RTTI Result = new C_RTTI();

      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);

      Result.Write = Result;

      return Result.hard_link;
    }
    #endregion

    #region  Create Owned Object
    /// <summary>
    /// Same as New, then the new object is attached to owner through Owned_by.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result;

      Result = New();
      Result.Obj.Owned_by(owner);

      return Result;
    }
    #endregion

    #region  Create NoneObject for class
    /// <summary>
    /// Must run before NONE_obj_instance, because NoneObj_C_RTTI stays null until this sets it.
    /// </summary>
    public static void init_class_C_RTTI()
    {
      C_RTTI.NoneObj_C_RTTI = (C_RTTI)New_nofields().Obj;
      // The NONE instance gets a hard-link count of -1 and the Is_NONE_object flag, which sets it
      // apart from objects made by New.
      C_RTTI.NoneObj_C_RTTI.hard_link.Count = -1;
      C_RTTI.NoneObj_C_RTTI.Is_NONE_object = true;

      C_RTTI.DummyObj_C_RTTI = (C_RTTI)New_nofields().Obj;

      // Redirects the NONE instance's writes to the dummy, so assigning through the NONE object
      // leaves the NONE object itself unchanged.
      C_RTTI.NoneObj_C_RTTI.write = C_RTTI.DummyObj_C_RTTI;

      // Both special instances get a Noneclass_C_RTTI method object in place of the Methods_C_RTTI
      // set by the constructor.
      C_RTTI.NoneObj_C_RTTI.DO = new Noneclass_C_RTTI(NoneObj_C_RTTI);
      C_RTTI.DummyObj_C_RTTI.DO = new Noneclass_C_RTTI(DummyObj_C_RTTI);

      return;
    }
    #endregion

    public override AL4_object NONE_base_obj()
    {
      return null;
    }

    public override Ref_obj NONE_obj_instance()
    {
      return (Ref_obj)NoneObj_C_RTTI.hard_link;
    }

  // Instance methods
    public Methods_C_RTTI Do { get { return (Methods_C_RTTI)DO; } }
    /// <summary>
    /// Every instance starts with a Methods_C_RTTI bound to itself, and the Do property reads it
    /// back with a cast.
    /// </summary>
    public C_RTTI()
    {
      this.DO = new Methods_C_RTTI(this);
    }
    #endregion

    #region Class property accessors
     #endregion

     #region TSF methods

    /// <summary>
    /// Returns a new St_type whose f_Index is the native type index of X_Obj's object.
    /// </summary>
    public static Ref_obj M_Info_object_type(Ref_obj X_Obj)
    {
      Ref_obj Result = St_type.New();

      // The first St_type is replaced here by a second fresh one, and the native type index is
      // then written through its write target.
      Object_assign_hard(ref Result, St_type.New().Obj);
      ((St_type)Result.Obj.write).f_Index=C_NATIVE_RTTI.M_RTTI_object_type((Ref_obj)X_Obj);

      return Result;
    } 

    /// <summary>
    /// Tells whether X_Desc's type equals X_B's type or has it somewhere up its base-class chain.
    /// It clones X_Desc into temp and repeatedly replaces temp with its base class, comparing
    /// f_Index on each step.
    /// </summary>
    public static bool M_Info_type_is_descandant(Ref_obj X_Desc, Ref_obj X_B)
    {
      int local_activity_counter_ = 0;

      Ref_obj temp = St_type.New();

      bool Result = false;

      try
      {
      do
      {
        // Working on a clone keeps the caller's X_Desc unchanged while temp walks up the chain.
        Object_assign_hard(ref temp, ((St_type)X_Desc.Obj).Clone().Obj);

        {
          // The walk is capped at one more step than the number of classes, so even a chain that
          // never turns negative ends.
          int step110_end = (int)(M_Info_count_classes() + 1);
          for (local_activity_counter_ = 0; local_activity_counter_ < step110_end; local_activity_counter_++)
          {
          // Each step draws on the shared activity budget; once it drops below zero,
          // check_long_operation is called.
          AL4_system.global_activity_counter -= 1; if (AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
            // A negative index means there is no further base, so the loop stops with Result still
            // false.
            if (((St_type)temp.Obj).f_Index < 0)
            {
              break;
            }

            // Example: if X_Desc has index 5, its base is 3 and X_B has index 3, the first pass
            // moves temp to 3 and the second pass returns true.
            if (((St_type)temp.Obj).f_Index == ((St_type)X_B.Obj).f_Index)
            {
              Result = true;
              break;
            }

            Object_assign_hard(ref temp, M_Info_base_class((Ref_obj)temp) .Obj);
        }
        }
      } while (false);
      }
      finally
      {
        // Runs even if a native call throws, so the working reference held in temp is always
        // released.
        temp.Ref_dec_hard();
      }

      return Result;
    } 

    /// <summary>
    /// Gives the number of classes known to the native layer, which bounds the ancestry walk above.
    /// </summary>
    public static int M_Info_count_classes()
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_count_classes();

      return Result;
    } 

    /// <summary>
    /// Returns a fresh St_type holding the base-class index. If X_Class has a negative index or is
    /// not an object type, the fresh St_type keeps its initial index 0 from Do_init_fields.
    /// </summary>
    public static Ref_obj M_Info_base_class(Ref_obj X_Class)
    {
      Ref_obj Result = St_type.New();

      if (((St_type)X_Class.Obj).f_Index < 0)
      {
        return Result;
      } 

      // Kind 7 is RTTI_OBJECT in TYPE_KIND_NAME; only object types are asked for a base class.
      if (M_Info_type_kind((Ref_obj)X_Class) != 7)
      {
        return Result;
      } 
      Object_assign_hard(ref Result, St_type.New().Obj);
      ((St_type)Result.Obj.write).f_Index=C_NATIVE_RTTI.M_RTTI_base_class(((St_type)X_Class.Obj).f_Index);

      return Result;
    } 

    /// <summary>
    /// X_Flags goes straight to the native call; the typed setters call this with 0 and compare the
    /// result with plain type names.
    /// </summary>
    public static string M_Info_type_name(Ref_obj X_Type, byte X_Flags)
    {
      string Result = "";

      Result=C_NATIVE_RTTI.M_RTTI_type_name(((St_type)X_Type.Obj).f_Index, X_Flags);

      return Result;
    } 

    public static byte M_Info_type_kind(Ref_obj X_Type)
    {
      byte Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_type_kind(((St_type)X_Type.Obj).f_Index);

      return Result;
    } 

    /// <summary>
    /// Fills X_Record with one St_type per index returned for X_Class. The list is cleared first,
    /// so on return it holds only this call's results.
    /// </summary>
    public static void M_Info_class_records(Ref_obj X_Class, ArrayObjHard X_Record)
    {
      DynAInt counter_ = new DynAInt() ;
      int ev_ = 0  ;
      int i_ = 0 ;

      Ref_obj temp = St_type.New();

      try
      {
        X_Record.Clear();
        // Empties the scratch index list before the native call appends to it.
        counter_.Delete_range(0, Int32.MaxValue);
        C_NATIVE_RTTI.M_RTTI_class_records(((St_type)X_Class.Obj).f_Index, counter_);

        {
          int step110_end = (int)(counter_.Count);
          for (i_ = 0; i_ < step110_end; i_++)
          {
          AL4_system.global_activity_counter -= 1; if (AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
            ev_ = counter_.get_int(i_);

            // Each index gets its own new St_type before it is added, so every entry has its own
            // f_Index.
            Object_assign_hard(ref temp, St_type.New().Obj);
            ((St_type)temp.Obj.write).f_Index=ev_;
            X_Record.Add(((Ref_obj) (temp)));
        }
        }
      }
      catch (OutOfMemoryException RT_generated_exception)
      {
        // An out-of-memory failure is reported to Any_exception. It is rethrown only when
        // Recursion_counter is above 1; otherwise the method returns with whatever entries were
        // added.
        AL4_system.Any_exception(RT_generated_exception);
        if (AL4_system.Recursion_counter > 1)
        {
          throw ;
        }
      }
      finally
      {
        // Clears the scratch list and releases temp whether the loop finished, was swallowed or
        // rethrew.
        counter_.Clear();
        temp.Ref_dec_hard();
      }
      return;
    } 

    /// <summary>
    /// Same flow as M_Info_class_records, but it asks for the enum indices of X_Class and fills
    /// X_Enum.
    /// </summary>
    public static void M_Info_class_enums(Ref_obj X_Class, ArrayObjHard X_Enum)
    {
      DynAInt counter_ = new DynAInt() ;
      int ev_ = 0 ;
      int i_ = 0 ;

      Ref_obj temp = St_type.New();

      try
      {
        X_Enum.Clear();
        counter_.Delete_range(0, Int32.MaxValue);
        C_NATIVE_RTTI.M_RTTI_class_enums(((St_type)X_Class.Obj).f_Index, counter_);

        {
          int step110_end = (int)(counter_.Count);
          for (i_ = 0; i_ < step110_end; i_++)
          {
            AL4_system.global_activity_counter -= 1; if (AL4_system.global_activity_counter < 0) { AL4_system.check_long_operation(); }
            ev_ = counter_.get_int(i_);

            Object_assign_hard(ref temp, St_type.New().Obj);
            ((St_type)temp.Obj.write).f_Index=ev_;
            X_Enum.Add(((Ref_obj) (temp)));
        }
        }
      }
      catch (OutOfMemoryException RT_generated_exception)
      {
        AL4_system.Any_exception(RT_generated_exception);
        if (AL4_system.Recursion_counter > 1)
        {
          throw ;
        }
      }
      finally
      {
        counter_.Clear();
        temp.Ref_dec_hard();
      }
      return;
    } 

    /// <summary>
    /// X_Index is the position of the item within the enum type whose index X_Enum holds; the value
    /// passes to the native call unchanged.
    /// </summary>
    public static string M_Info_enum_item(Ref_obj X_Enum, int X_Index)
    {
      string Result = "";

      Result=C_NATIVE_RTTI.M_RTTI_enum_item(((St_type)X_Enum.Obj).f_Index, X_Index);

      return Result;
    } 

    public static int M_Info_enum_count(Ref_obj X_Enum)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_enum_count(((St_type)X_Enum.Obj).f_Index);

      return Result;
    } 

    public static int M_Info_object_field_count(Ref_obj X_Obj)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_object_field_count(X_Obj);

      return Result;
    } 

    public static string M_Info_object_field_name(Ref_obj X_Obj, int X_Index)
    {
      string Result = "";

      Result=C_NATIVE_RTTI.M_RTTI_object_field_name(X_Obj, X_Index);

      return Result;
    } 

    /// <summary>
    /// Takes a field descriptor but does nothing and returns nothing.
    /// </summary>
    public static void M_Info_object_field_info(Ref_obj X_Obj, Ref_obj X_F)
    {

      return;
    } 

    /// <summary>
    /// X_What picks the attribute in TYPE_KIND_INFO order; the getters and setters pass TYPE_INDEX
    /// to learn the field's declared type.
    /// </summary>
    public static int M_Info_object_field(Ref_obj X_Obj, int X_F, byte X_What)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_info_field(X_Obj, X_F, X_What);

      return Result;
    } 

    /// <summary>
    /// Insert and delete act at f_Item_index of the array field f_Index, while allocate below uses
    /// only f_Index.
    /// </summary>
    public static void M_Object_field_array_insert(Ref_obj X_Obj, Ref_obj X_F)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_array_insert(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index);

      return;
    } 

    public static void M_Object_field_array_delete(Ref_obj X_Obj, Ref_obj X_F, int X_Count)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_array_delete(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index, X_Count);

      return;
    } 

    public static void M_Object_field_array_allocate(Ref_obj X_Obj, Ref_obj X_F, int X_Count)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_array_allocate(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Count);

      return;
    } 

    /// <summary>
    /// The remove and find helpers take the field position as a plain int, not as an
    /// St_field_index, and pass the value straight to the native call.
    /// </summary>
    public static void M_Object_field_bool_array_remove(Ref_obj X_Obj, int X_F, bool X_Value)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_bool_array_remove(X_Obj, X_F, X_Value);

      return;
    } 

    public static void M_Object_field_byte_array_remove(Ref_obj X_Obj, int X_F, byte X_Value)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_byte_array_remove(X_Obj, X_F, X_Value);

      return;
    } 

    public static void M_Object_field_int_array_remove(Ref_obj X_Obj, int X_F, int X_Value)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_int_array_remove(X_Obj, X_F, X_Value);

      return;
    } 

    public static void M_Object_field_str_array_remove(Ref_obj X_Obj, int X_F, string X_Value)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_str_array_remove(X_Obj, X_F, X_Value);

      return;
    } 

    public static void M_Object_field_obj_array_remove(Ref_obj X_Obj, int X_F, Ref_obj X_Value)
    {
      C_NATIVE_RTTI.M_RTTI_object_field_obj_array_remove(X_Obj, X_F, X_Value);

      return;
    } 

    public static bool M_Info_get_bool(Ref_obj X_Obj, Ref_obj X_F)
    {
      bool Result = false;

      Result=C_NATIVE_RTTI.M_RTTI_get_bool(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index);

      return Result;
    } 

    public static byte M_Info_get_byte(Ref_obj X_Obj, Ref_obj X_F)
    {
      byte Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_get_byte(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index);

      return Result;
    } 

    public static int M_Info_get_int(Ref_obj X_Obj, Ref_obj X_F)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_get_int(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index);

      return Result;
    } 

    public static double M_Info_get_real(Ref_obj X_Obj, Ref_obj X_F)
    {
      double Result = 0.0;

      Result=C_NATIVE_RTTI.M_RTTI_get_real(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index);

      return Result;
    } 

    /// <summary>
    /// Renders a field as text by its declared kind. Strings come back as they are, booleans as
    /// "TRUE" or "FALSE", bytes and ints through Str, reals through Str, and enums as the item name
    /// for the stored number.
    /// </summary>
    public static string M_Info_get_str(Ref_obj X_Obj, Ref_obj X_F)
    {
        int Type_ev = 0 ;

        string Result = "";

      // The field's declared type index is needed for the kind switch and, for enums, to look up
      // the item name.
      Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
      switch (((TYPE_KIND_NAME)C_NATIVE_RTTI.M_RTTI_type_kind(Type_ev)))
      {
        case TYPE_KIND_NAME.RTTI_STR:
          Result=C_NATIVE_RTTI.M_RTTI_get_str(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index);
          break;
        case TYPE_KIND_NAME.RTTI_BOOL:
          if (C_NATIVE_RTTI.M_RTTI_get_bool(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index))
          {
            Result="TRUE";
          }
          else
          {
            Result="FALSE";
          }
          break;
        case TYPE_KIND_NAME.RTTI_BYTE:
        // Bytes are read through the int getter, so both kinds share one conversion.
        case TYPE_KIND_NAME.RTTI_INT:
          Result=AL4_system.Str(C_NATIVE_RTTI.M_RTTI_get_int(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index));
          break;
        case TYPE_KIND_NAME.RTTI_REAL:
          Result=AL4_system.Str(C_NATIVE_RTTI.M_RTTI_get_real(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index));
          break;
        case TYPE_KIND_NAME.RTTI_ENUM:
          // Example: an enum field storing 2 gives M_RTTI_enum_item(Type_ev, 2), the name of that
          // enum's item at position 2.
          Result=C_NATIVE_RTTI.M_RTTI_enum_item(Type_ev, C_NATIVE_RTTI.M_RTTI_get_int(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index));
          break;
        // Record, object and structure fields have no text form here, so Result stays the empty
        // string.
        case TYPE_KIND_NAME.RTTI_RECORD:
          break;
        case TYPE_KIND_NAME.RTTI_OBJECT:
          break;
        case TYPE_KIND_NAME.RTTI_STRUCTURE:
          break;
      }

      return Result;
    } 

    public static void M_Info_set_simple()
    {
      return;
    } 

    /// <summary>
    /// Writes only when the field has a name and its declared type is named "BOOL" by
    /// M_Info_type_name with flags 0; otherwise it returns false.
    /// </summary>
    public static bool M_Info_set_bool(Ref_obj X_Obj, Ref_obj X_F, bool X_Value)
    {
        int Type_ev = 0  ;

      Ref_obj Type_obj = St_type.New();

      bool Result = false;

      try
      {
      do
      {
        // An empty name marks a field position the object does not have; break leaves the
        // do-while(false) block with Result false.
        if ((M_Info_object_field_name(X_Obj, ((St_field_index)X_F.Obj).f_Index)).Equals(""))
        {
          break;
        }

        Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
        // The type index is wrapped in a St_type because the name and kind helpers take one;
        // finally releases it.
        Object_assign_hard(ref Type_obj, St_type.New().Obj);
        ((St_type)Type_obj.Obj.write).f_Index=Type_ev;
        if (!(M_Info_type_name((Ref_obj)Type_obj, 0)).Equals("BOOL"))
        {
          break;
        }
        Result=C_NATIVE_RTTI.M_RTTI_set_bool(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);
      } while (false);
      }
      finally
      {
        Type_obj.Ref_dec_hard();
      }

      return Result;
    } 

    /// <summary>
    /// A byte value is accepted by byte and enum fields, and by int fields through the int setter;
    /// every other kind leaves Result false.
    /// </summary>
    public static bool M_Info_set_byte(Ref_obj X_Obj, Ref_obj X_F, byte X_Value)
    {
        int Type_ev = 0  ;

      Ref_obj Type_obj = St_type.New();

      bool Result = false;

      try
      {
      do
      {
        if ((M_Info_object_field_name(X_Obj, ((St_field_index)X_F.Obj).f_Index)).Equals(""))
        {
          break;
        }

        Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
        Object_assign_hard(ref Type_obj, St_type.New().Obj);
        ((St_type)Type_obj.Obj.write).f_Index=Type_ev;

        switch (((TYPE_KIND_NAME)M_Info_type_kind((Ref_obj)Type_obj)))
        {
          case TYPE_KIND_NAME.RTTI_BYTE:
          case TYPE_KIND_NAME.RTTI_ENUM:
            Result=C_NATIVE_RTTI.M_RTTI_set_byte(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);
            break;
          case TYPE_KIND_NAME.RTTI_INT:
            Result=C_NATIVE_RTTI.M_RTTI_set_int(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);
            break;
          case TYPE_KIND_NAME.RTTI_BOOL:
            break;
          case TYPE_KIND_NAME.RTTI_REAL:
            break;
          case TYPE_KIND_NAME.RTTI_STR:
            break;
          case TYPE_KIND_NAME.RTTI_RECORD:
            break;
          case TYPE_KIND_NAME.RTTI_OBJECT:
            break;
          case TYPE_KIND_NAME.RTTI_STRUCTURE:
            break;
        }
      } while (false);
      }
      finally
      {
        Type_obj.Ref_dec_hard();
      }

      return Result;
    } 

    /// <summary>
    /// The int value goes unchanged to int fields, and through C_System_functions.M_Byte to byte
    /// and enum fields; other kinds return false.
    /// </summary>
    public static bool M_Info_set_int(Ref_obj X_Obj, Ref_obj X_F, int X_Value)
    {
        int Type_ev = 0  ;

      Ref_obj Type_obj = St_type.New();

      bool Result = false;

      try
      {
      do
      {
        if ((M_Info_object_field_name(X_Obj, ((St_field_index)X_F.Obj).f_Index)).Equals(""))
        {
          break;
        }

        Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
        Object_assign_hard(ref Type_obj, St_type.New().Obj);
        ((St_type)Type_obj.Obj.write).f_Index=Type_ev;

        switch (((TYPE_KIND_NAME)M_Info_type_kind((Ref_obj)Type_obj)))
        {
          case TYPE_KIND_NAME.RTTI_BYTE:
          case TYPE_KIND_NAME.RTTI_ENUM:
            Result=C_NATIVE_RTTI.M_RTTI_set_byte(X_Obj, ((St_field_index)X_F.Obj).f_Index, C_System_functions.M_Byte(X_Value), ((St_field_index)X_F.Obj).f_Item_index);
            break;
          case TYPE_KIND_NAME.RTTI_INT:
            Result=C_NATIVE_RTTI.M_RTTI_set_int(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);
            break;
          case TYPE_KIND_NAME.RTTI_BOOL:
            break;
          case TYPE_KIND_NAME.RTTI_REAL:
            break;
          case TYPE_KIND_NAME.RTTI_STR:
            break;
          case TYPE_KIND_NAME.RTTI_RECORD:
            break;
          case TYPE_KIND_NAME.RTTI_OBJECT:
            break;
          case TYPE_KIND_NAME.RTTI_STRUCTURE:
            break;
        }
      } while (false);
      }
      finally
      {
        Type_obj.Ref_dec_hard();
      }

      return Result;
    } 

    /// <summary>
    /// Kind 3 is RTTI_REAL in TYPE_KIND_NAME; only real fields accept the value.
    /// </summary>
    public static bool M_Info_set_real(Ref_obj X_Obj, Ref_obj X_F, double X_Value)
    {
        int Type_ev = 0  ;

      Ref_obj Type_obj = St_type.New();

      bool Result = false;

      try
      {
      do
      {
        if ((M_Info_object_field_name(X_Obj, ((St_field_index)X_F.Obj).f_Index)).Equals(""))
        {
          break;
        }

        Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
        Object_assign_hard(ref Type_obj, St_type.New().Obj);
        ((St_type)Type_obj.Obj.write).f_Index=Type_ev;
        if (M_Info_type_kind((Ref_obj)Type_obj) != 3)
        {
          break;
        }
        Result=C_NATIVE_RTTI.M_RTTI_set_real(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);

      } while (false);
      }
      finally
      {
        Type_obj.Ref_dec_hard();
      }

      return Result;
    } 

    /// <summary>
    /// Stores the string only when the field's declared kind is RTTI_STR; bool, number and enum
    /// fields are not converted from text.
    /// </summary>
    public static bool M_Info_set_str(Ref_obj X_Obj, Ref_obj X_F, string X_Value)
    {
        int Type_ev = 0  ;

      Ref_obj Type_obj = St_type.New();

      bool Result = false;

      try
      {
      do
      {
        if ((M_Info_object_field_name(X_Obj, ((St_field_index)X_F.Obj).f_Index)).Equals(""))
        {
          break;
        }

        Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
        Object_assign_hard(ref Type_obj, St_type.New().Obj);
        ((St_type)Type_obj.Obj.write).f_Index=Type_ev;
        if (((TYPE_KIND_NAME)M_Info_type_kind((Ref_obj)Type_obj)) != TYPE_KIND_NAME.RTTI_STR)
        {
          break;
        }

        Result=C_NATIVE_RTTI.M_RTTI_set_str(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);
      } while (false);
      }
      finally
      {
        Type_obj.Ref_dec_hard();
      }

      return Result;
    } 

    /// <summary>
    /// Starts from the shared NONE object link, which is returned when the field's kind is not 7
    /// (RTTI_OBJECT).
    /// </summary>
    public static Ref_obj M_Info_get_object(Ref_obj X_Obj, Ref_obj X_F)
    {
        int Type_ev = 0 ;

      Ref_obj Result = AL4_object.NoneObj_AL4_object.hard_link;

      Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
      if (C_NATIVE_RTTI.M_RTTI_type_kind(Type_ev) == 7)
      {
        Object_assign_hard(ref Result, C_NATIVE_RTTI.M_RTTI_get_object(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index).Obj);
      }

      return Result;
    } 

    /// <summary>
    /// Accepts X_Value only if its runtime type is the field's declared type or descends from it,
    /// checked through M_Info_type_is_descandant.
    /// </summary>
    public static bool M_Info_set_object(Ref_obj X_Obj, Ref_obj X_F, Ref_obj X_Value)
    {
        int Type_ev = 0  ;

      Ref_obj Value_obj = St_type.New();

      Ref_obj Type_obj = St_type.New();

      bool Result = false;

      try
      {
      do
      {
        if ((M_Info_object_field_name(X_Obj, ((St_field_index)X_F.Obj).f_Index)).Equals(""))
        {
          break;
        }

        Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
        // Value_obj holds the value's runtime type, and Type_obj holds the field's declared type
        // for the ancestry check.
        Object_assign_hard(ref Value_obj, M_Info_object_type((Ref_obj)X_Value) .Obj);
        Object_assign_hard(ref Type_obj, St_type.New().Obj);
        ((St_type)Type_obj.Obj.write).f_Index=Type_ev;
        if (!M_Info_type_is_descandant((Ref_obj)Value_obj, (Ref_obj)Type_obj))
        {
          break;
        }

        Result=C_NATIVE_RTTI.M_RTTI_set_object(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);

      } while (false);
      }
      finally
      {
        // Both temporary type references are released, even when a check fails early or a call
        // throws.
        Value_obj.Ref_dec_hard();
        Type_obj.Ref_dec_hard();
      }

      return Result;
    } 

    /// <summary>
    /// Kind 6 is RTTI_RECORD; any other kind returns the NONE object link. Records are read through
    /// the same native object getter as objects.
    /// </summary>
    public static Ref_obj M_Info_get_record(Ref_obj X_Obj, Ref_obj X_F)
    {
        int Type_ev = 0 ;

      Ref_obj Result = AL4_object.NoneObj_AL4_object.hard_link;

      Type_ev=M_Info_object_field(X_Obj, ((St_field_index)X_F.Obj).f_Index, (byte)TYPE_KIND_INFO.TYPE_INDEX);
      if (C_NATIVE_RTTI.M_RTTI_type_kind(Type_ev) != 6)
      {
        return Result;
      }

      Object_assign_hard(ref Result, C_NATIVE_RTTI.M_RTTI_get_object(X_Obj, ((St_field_index)X_F.Obj).f_Index, ((St_field_index)X_F.Obj).f_Item_index).Obj);

      return Result;
    } 

    /// <summary>
    /// Unlike M_Info_set_object, the only check is a non-empty field name; the field's kind and the
    /// value's type are not compared.
    /// </summary>
    public static bool M_Info_set_record(Ref_obj X_Obj, Ref_obj X_F, Ref_obj X_Value)
    {
      bool Result = false;

      do
      {
        if ((M_Info_object_field_name(X_Obj, ((St_field_index)X_F.Obj).f_Index)).Equals(""))
        {
          break;
        }

        Result=C_NATIVE_RTTI.M_RTTI_set_object(X_Obj, ((St_field_index)X_F.Obj).f_Index, X_Value, ((St_field_index)X_F.Obj).f_Item_index);

      } while (false);

      return Result;
    } 

    /// <summary>
    /// Each find helper returns whatever int the matching native array search returns, without
    /// changing it.
    /// </summary>
    public static int M_Info_find_item_bool(Ref_obj X_Obj, int X_F, bool X_Value)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_object_field_bool_array_find(X_Obj, X_F, X_Value);

      return Result;
    } 

    public static int M_Info_find_item_byte(Ref_obj X_Obj, int X_F, byte X_Value)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_object_field_byte_array_find(X_Obj, X_F, X_Value);

      return Result;
    } 

    public static int M_Info_find_item_int(Ref_obj X_Obj, int X_F, int X_Value)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_object_field_int_array_find(X_Obj, X_F, X_Value);

      return Result;
    } 

    public static int M_Info_find_item_str(Ref_obj X_Obj, int X_F, string X_Value)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_object_field_str_array_find(X_Obj, X_F, X_Value);

      return Result;
    } 

    public static int M_Info_find_item_obj(Ref_obj X_Obj, int X_F, Ref_obj X_Value)
    {
      int Result = 0;

      Result=C_NATIVE_RTTI.M_RTTI_object_field_obj_array_find(X_Obj, X_F, X_Value);

      return Result;
    } 


    #endregion

  #region Structure St_type   Support notation 
    /// <summary>
    /// Carries one native type index in f_Index. The reflection methods above read it, and some
    /// treat a negative value as no type.
    /// </summary>
    public class St_type : AL4.Structure_any
    {
       #region Structure fields definition 
        public int f_Index; 
       #endregion
       #region Object management
      #region  Object initialize values
      public static St_type NoneObj_St_type,
                        DummyObj_St_type;
      #endregion

      #region  Class constructor
      public St_type()
      {
        return;
      }
      #endregion



      #region  Clone object
      /// <summary>
      /// Makes an independent St_type with the same f_Index, so changing the copy leaves the source
      /// as it was.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_type Result;

        Result=new St_type() ;
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);

        Result.Write = Result;

        ((St_type)Result.write).f_Index = this.f_Index;
        return Result.hard_link;
      }
      #endregion

      public St_type Write { get { return (St_type)write; } 
      set { write = value; }
      }

      #region  Create Object  - one object (New)
      /// <summary>
      /// Builds a fully initialised St_type whose f_Index starts at 0 through Do_init_fields.
      /// </summary>
      public static Ref_obj New()
      {
        St_type Result = new St_type() ;

        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);

        Result.Write = Result;
        Do_init_fields(Result);


        return Result.hard_link;
      }
      #endregion

      #region  Object initialize
      public static void Do_init_fields(St_type Result)
      {
        Result.f_Index = 0;
        return ;
      }
      #endregion

      #region  Create Object    - without fields (New_nofields)
      /// <summary>
      /// Leaves f_Index at its default and is used for the NONE and dummy instances.
      /// </summary>
      public static Ref_obj New_nofields()
      {
        St_type Result = new St_type();

        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);

        Result.Write = Result;

        return Result.hard_link;
      }
      #endregion

      #region  Create Owned Object
      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result;

        Result = New();
        Result.Obj.Owned_by(owner);

        return Result;
      }
      #endregion

      #region  Create NoneObject for class
      /// <summary>
      /// Must run before NONE_obj_instance is used, because NoneObj_St_type is null until then. As
      /// in C_RTTI, writes to the NONE instance are redirected to the dummy.
      /// </summary>
      public static void init_class_St_type()
      {
        St_type.NoneObj_St_type = (St_type)New_nofields().Obj;
        St_type.NoneObj_St_type.hard_link.Count = -1;
        St_type.NoneObj_St_type.Is_NONE_object = true;

        St_type.DummyObj_St_type = (St_type)New_nofields().Obj;

        St_type.NoneObj_St_type.write = St_type.DummyObj_St_type;

        return;
      }
      #endregion

      public override AL4_object NONE_base_obj()
      {
        return null;
      }

      public override Ref_obj NONE_obj_instance()
      {
        return (Ref_obj)NoneObj_St_type.hard_link;
      }

      #endregion
    }
  #endregion

  #region Structure St_field_index   Support notation 
    /// <summary>
    /// Locates one value inside an object: f_Index is the field position and f_Item_index is the
    /// element within that field when it is an array.
    /// </summary>
    public class St_field_index : AL4.Structure_any
    {
       #region Structure fields definition 
        public int f_Index,
             f_Item_index; 
       #endregion
       #region Object management
      #region  Object initialize values
      public static St_field_index NoneObj_St_field_index,
                        DummyObj_St_field_index;
      #endregion

      #region  Class constructor
      public St_field_index()
      {
        return;
      }
      #endregion



      #region  Clone object
      /// <summary>
      /// Copies both indices into a new, separate descriptor.
      /// </summary>
      public override Ref_obj Clone()
      {
        St_field_index Result;

        Result=new St_field_index() ;
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);

        Result.Write = Result;

        ((St_field_index)Result.write).f_Index = this.f_Index;
        ((St_field_index)Result.write).f_Item_index = this.f_Item_index;
        return Result.hard_link;
      }
      #endregion

      public St_field_index Write { get { return (St_field_index)write; } 
      set { write = value; }
      }

      #region  Create Object  - one object (New)
      public static Ref_obj New()
      {
        St_field_index Result = new St_field_index() ;

        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);

        Result.Write = Result;
        Do_init_fields(Result);


        return Result.hard_link;
      }
      #endregion

      #region  Object initialize
      /// <summary>
      /// A new descriptor points at field 0, item 0 until the caller sets it.
      /// </summary>
      public static void Do_init_fields(St_field_index Result)
      {
        Result.f_Index = 0;
        Result.f_Item_index = 0;
        return ;
      }
      #endregion

      #region  Create Object    - without fields (New_nofields)
      public static Ref_obj New_nofields()
      {
        St_field_index Result = new St_field_index();

        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);

        Result.Write = Result;

        return Result.hard_link;
      }
      #endregion

      #region  Create Owned Object
      public static Ref_obj New_owned(Ref_obj owner)
      {
        Ref_obj Result;

        Result = New();
        Result.Obj.Owned_by(owner);

        return Result;
      }
      #endregion

      #region  Create NoneObject for class
      /// <summary>
      /// Sets up the NONE and dummy descriptors in the same pattern as init_class_St_type.
      /// </summary>
      public static void init_class_St_field_index()
      {
        St_field_index.NoneObj_St_field_index = (St_field_index)New_nofields().Obj;
        St_field_index.NoneObj_St_field_index.hard_link.Count = -1;
        St_field_index.NoneObj_St_field_index.Is_NONE_object = true;

        St_field_index.DummyObj_St_field_index = (St_field_index)New_nofields().Obj;

        St_field_index.NoneObj_St_field_index.write = St_field_index.DummyObj_St_field_index;

        return;
      }
      #endregion

      public override AL4_object NONE_base_obj()
      {
        return null;
      }

      public override Ref_obj NONE_obj_instance()
      {
        return (Ref_obj)NoneObj_St_field_index.hard_link;
      }

      #endregion
    }
  #endregion

  }
  #endregion

}
