/*
 * Wraps a handle to a random-number generator kept by AL4_random, so AL4 objects can seed it and
 * draw values from it. Each C_Random gets a Methods_C_Random as its DO. CONSTRUCT asks AL4_random
 * for a handle, DESTRUCT gives it back, and the seed, next and probable calls pass that handle to
 * static helpers. New builds an instance with its hard and weak links and a write pointer to
 * itself. init_class_C_Random creates shared NONE and dummy instances whose DO is
 * Noneclass_C_Random, so calls on them do nothing and return zero.
 */
using AL4;

namespace AL4_project
{
  public class Methods_C_Random:Methods_AL4_object
  {
    /// <summary>
    /// Casts the base This_obj, which only the one-argument constructor sets, so an instance built
    /// with the parameterless constructor has no target here.
    /// </summary>
    public C_Random THIS {
      get {
        return ((C_Random) (This_obj));
      }
    }
    public Methods_C_Random(C_Random obj_this)
    {
      This_obj = obj_this;
    }
    public Methods_C_Random()
    {
    }
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
      ((C_Random) (THIS.hard_link.Obj.write)).F_Handle = C_Random.M_new_random_object();
    }
    public override void DESTRUCT()
    {
      // The finally block makes base.DESTRUCT run even if releasing the handle throws.
      try {
        C_Random.M_release_random_object(((C_Random) (THIS.hard_link.Obj)).F_Handle);
      }
      finally {
        base.DESTRUCT();
      }
    }
    public virtual void M_Set_seed(int X_Seed)
    {
      C_Random.M_do_Set_seed(((C_Random) (THIS.hard_link.Obj)).F_Handle, X_Seed);
    }
    public virtual int M_Next(int X_Max)
    {
      int Result = 0;
      // X_Max is passed to AL4_random unchanged; the range of the result is set there, not here.
      Result = C_Random.M_get_Next(((C_Random) (THIS.hard_link.Obj)).F_Handle, X_Max);
      return Result;
    }
    public virtual double M_Probable()
    {
      double Result = 0d;
      Result = C_Random.M_get_Probable(((C_Random) (THIS.hard_link.Obj)).F_Handle);
      return Result;
    }
  }
  public class C_Random:AL4_object
  {
    public static int First_localize_item;
    public static C_Random NoneObj_C_Random;
    public static C_Random DummyObj_C_Random;
    public int F_Handle;
    public static FixAStr DATA;
    public override int RTTI_object_type()
    {
      // The type code and the info codes below are returned as fixed values and are not worked out
      // here.
      return 82;
    }
    public override int RTTI_object_field_count()
    {
      return 2;
    }
    public override string RTTI_object_field_name(int index)
    {
      // Index 0 is the instance handle and index 1 is the static DATA array; any other index gives
      // an empty name.
      switch (index) {
        case 0:
          return "Handle";
        case 1:
          return "DATA";
        default:
          return "";
      }
    }
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index) {
        case 0:
          switch (What) {
            case 0:
              return 3;
            case 1:
              return 0;
            case 2:
              return 0;
            case 3:
              return 1;
            case 4:
              return 0;
          }
          break;
        case 1:
          switch (What) {
            case 0:
              return 5;
            case 1:
              return 1;
            case 2:
              return 1;
            case 3:
              return 1;
            case 4:
              // DATA is built from a one-element array in the static constructor, so this returns
              // 1.
              return DATA.Count;
          }
          break;
      }
      // An unknown index, or an unknown What for a known index, falls through to 0.
      return 0;
    }
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index) {
        case 0:
          return "";
        case 1:
          return "";
        default:
          return "";
      }
    }
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index) {
        case 0:
          return false;
        case 1:
          return false;
        default:
          return false;
      }
    }
    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
      // Only Handle can be set this way; every other set_ method and index returns false, meaning
      // nothing was stored.
      switch (index) {
        case 0:
          F_Handle = Value;
          return true;
        case 1:
          return false;
        default:
          return false;
      }
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index) {
        case 0:
          return false;
        case 1:
          return false;
        default:
          return false;
      }
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch (index) {
        case 0:
          return false;
        case 1:
          return false;
        default:
          return false;
      }
    }
    public C_Random Write {
      get {
        return ((C_Random) (write));
      }
      set {
        write = value;
      }
    }
    public static Ref_obj New()
    {
      var X_Result = new C_Random();
      // The hard link is made with 0 here, while New_nofields uses 2 and skips Do_init_fields.
      X_Result.hard_link = new Ref_obj(X_Result, 0);
      X_Result.weak_link = new Ref_obj(X_Result, 1);
      X_Result.Write = X_Result;
      Do_init_fields(X_Result);
      return X_Result.hard_link;
    }
    public static void Do_init_fields(C_Random Result)
    {
      Result.F_Handle = 0;
    }
    public static Ref_obj New_nofields()
    {
      var X_Result = new C_Random();
      X_Result.hard_link = new Ref_obj(X_Result, 2);
      X_Result.weak_link = new Ref_obj(X_Result, 1);
      X_Result.Write = X_Result;
      return X_Result.hard_link;
    }
    public static Ref_obj New_owned(Ref_obj owner)
    {
      // Builds a normal instance first, then registers the owner on it.
      var X_Result = New();
      X_Result.Obj.Owned_by(owner);
      return X_Result;
    }
    public static void init_class_C_Random()
    {
      NoneObj_C_Random = ((C_Random) (New_nofields().Obj));
      // The NONE object gets a hard-link count of -1 and is flagged as NONE, and its write is sent
      // to the dummy so writes never change it. Both shared objects get a Noneclass_C_Random as
      // DO. This must run before NONE_obj_instance, which reads NoneObj_C_Random.
      NoneObj_C_Random.hard_link.Count = -1;
      NoneObj_C_Random.Is_NONE_object = true;
      DummyObj_C_Random = ((C_Random) (New_nofields().Obj));
      NoneObj_C_Random.write = DummyObj_C_Random;
      NoneObj_C_Random.DO = new Noneclass_C_Random(NoneObj_C_Random);
      DummyObj_C_Random.DO = new Noneclass_C_Random(DummyObj_C_Random);
    }
    public override AL4_object NONE_base_obj()
    {
      return null;
    }
    public override Ref_obj NONE_obj_instance()
    {
      return NoneObj_C_Random.hard_link;
    }
    public Methods_C_Random Do {
      get {
        return ((Methods_C_Random) (DO));
      }
    }
    public C_Random()
    {
      // Every new instance gets its own method object bound to itself; init_class_C_Random later
      // swaps this out for the two shared objects.
      DO = new Methods_C_Random(this);
    }
    public static int M_new_random_object()
    {
      int Result = 0;
      // The static M_ helpers only forward to AL4_random and add no checks on the handle.
      Result = AL4_random.New_random_object();
      return Result;
    }
    public static void M_release_random_object(int X_Handle)
    {
      AL4_random.Release_random_object(X_Handle);
    }
    public static void M_do_Set_seed(int X_Handle, int X_Seed)
    {
      AL4_random.Random_object_set_seed(X_Handle, X_Seed);
    }
    public static int M_get_Next(int X_Handle, int X_Max)
    {
      int Result = 0;
      Result = AL4_random.Random_object_next_in_range(X_Handle, X_Max);
      return Result;
    }
    public static double M_get_Probable(int X_Handle)
    {
      double Result = 0d;
      Result = AL4_random.Random_object_probable_value(X_Handle);
      return Result;
    }
    static C_Random()
    {
      First_localize_item = 0;
      var X_Temp_1 = new string[1];
      X_Temp_1[0] = "";
      DATA = new FixAStr(X_Temp_1);
    }
  }
  /// <summary>
  /// Seed does nothing and Next and Probable return 0; CONSTRUCT and DESTRUCT are not overridden,
  /// so the base versions still run.
  /// </summary>
  public class Noneclass_C_Random:Methods_C_Random
  {
    public Noneclass_C_Random(C_Random obj_this):base(obj_this)
    {
    }
    public override void Erase()
    {
    }
    public override void M_Set_seed(int X_Seed)
    {
    }
    public override int M_Next(int X_Max)
    {
      return 0;
    }
    public override double M_Probable()
    {
      return 0d;
    }
  }
}
