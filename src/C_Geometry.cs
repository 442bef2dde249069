/*
 * Provides 2-D point and rectangle records, plus static helpers that read, compare, move, grow and
 * format them. St_point holds X and Y. St_rect holds a Loc point plus Width and Height, so its
 * right and bottom edges are derived as Loc.X + Width and Loc.Y + Height. The helpers that return
 * shapes build a fresh record through New and fill it from a clone or a new point, reading their
 * inputs without writing them. The class and each record also carry AL4 runtime plumbing: hard and
 * weak links, a Write accessor over the write field, and a NONE instance built by the init_class
 * methods, which must run before NONE_obj_instance is called.
 */
using AL4;

namespace AL4_project {
  public class C_Geometry : AL4.AL4_object { // AL4 class Geometry
    public static int First_localize_item;
    public static C_Geometry NoneObj_C_Geometry;
    public static C_Geometry DummyObj_C_Geometry;
    public static AL4.FixAStr DATA;
    /// <summary>
    /// Reports type code 16 and a single reflected field, DATA, at index 0; the reflection methods
    /// below answer only for that index.
    /// </summary>
    public override int RTTI_object_type() {
      return 16;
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
    /// <summary>
    /// For field 0, What values 0 to 3 return fixed codes and What 4 returns the current
    /// DATA.Count; any other index or What falls through to 0.
    /// </summary>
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
    /// <summary>
    /// No field can be read as text or set by reflection: the getter returns an empty string and
    /// every setter returns false for any index, DATA included.
    /// </summary>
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
    public C_Geometry Write { 
      get { return (C_Geometry)write; }
      set { write = value; }
    }
    public static AL4.Ref_obj New() {
      // Both links are created before Write points the object at itself, then Do_init_fields runs;
      // callers receive the hard link, not the object.
      var OBJ = new C_Geometry(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 0); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ; 
      Do_init_fields(OBJ);
      return OBJ.hard_link;
    }
    public static void Do_init_fields(C_Geometry Result) {
      // Do_init_fields function not used for Geometry
    }
    public static AL4.Ref_obj New_nofields() { // called for variables of class C_Geometry an for writing copies
      // Same as New except that Do_init_fields is skipped and the hard link gets 2 rather than 0
      // as its second argument.
      var OBJ = new C_Geometry(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 2); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ; 
      return OBJ.hard_link;
    }
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
      // The object is fully built by New before Owned_by registers the owner on it.
      AL4.Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    public static void init_class_C_Geometry() {
      // Must run before NONE_obj_instance, which reads NoneObj_C_Geometry and finds null until
      // this has run. The NONE object gets hard_link.Count -1 and Is_NONE_object, and its write
      // field points at DummyObj, so writing through Write on the NONE object changes the dummy
      // instead.
      NoneObj_C_Geometry = (C_Geometry)New_nofields().Obj; NoneObj_C_Geometry.hard_link.Count = -1; NoneObj_C_Geometry.Is_NONE_object = true;
      DummyObj_C_Geometry = (C_Geometry)New_nofields().Obj;  NoneObj_C_Geometry.write = DummyObj_C_Geometry;
      // Both objects get a Noneclass_C_Geometry method table, whose Erase does nothing.
      NoneObj_C_Geometry.DO = new Noneclass_C_Geometry(NoneObj_C_Geometry); DummyObj_C_Geometry.DO = new Noneclass_C_Geometry(DummyObj_C_Geometry); 
    }
    public override AL4.AL4_object NONE_base_obj() {
      return null;
    }
    public override AL4.Ref_obj NONE_obj_instance() {
      return NoneObj_C_Geometry.hard_link;
    }
    /// <summary>
    /// Returns the table set by the constructor, or the Noneclass one for the NONE and dummy
    /// objects; the cast needs DO to hold a Methods_C_Geometry.
    /// </summary>
    public Methods_C_Geometry Do {
      get { return (Methods_C_Geometry)DO; }
    }
    public C_Geometry(){ DO = new Methods_C_Geometry(this); } 
    static C_Geometry() {
      First_localize_item = 0;
      DATA = new AL4.FixAStr(new string[] { "" });
    }

    /*---------- start raw code in class Geometry ------------*/
    public static double M_Left(Ref_obj X_R) { // :699 proc_num_off:-1
      double Result = 0.0;
      // Left is the stored Loc.X. With Loc (2,3), width 4 and height 5, Left is 2, Top 3, Right 6
      // and Bottom 8.
      Result = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X; return Result;
    }
    public static double M_Top(Ref_obj X_R) { // :703 proc_num_off:-1
      double Result = 0.0;
      Result = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y; return Result;
    }
    public static double M_Right(Ref_obj X_R) { // :707 proc_num_off:-1
      double Result = 0.0;
      // Right is derived, not stored: it is Loc.X + Width, so a negative Width puts Right to the
      // left of Left.
      Result = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X + ((St_rect)X_R.Obj).f_Width; return Result;
    }
    public static double M_Bottom(Ref_obj X_R) { // :711 proc_num_off:-1
      double Result = 0.0;
      Result = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y + ((St_rect)X_R.Obj).f_Height; return Result;
    }
    public static Ref_obj M_Pt(double X_X, double X_Y) { // Point constructor                :715 proc_num_off:0
      // Returns a new St_point whose coordinates are set through write on the result's object.
      Ref_obj Result = St_point.New();
      Object_assign_hard(ref Result, St_point.New().Obj); // copy with proper init
      ((St_point)Result.Obj.write).f_X = X_X;
      ((St_point)Result.Obj.write).f_Y = X_Y;
      return Result;
    }
    public static double M_Distance(Ref_obj X_P1, Ref_obj X_P2) { // :721 proc_num_off:-1
      double Result = 0.0;
      // Squares the x and y differences with C_Mathematics.M_Square, adds them and passes the sum
      // to C_Mathematics.M_Sqrt; swapping the points gives the same value.
      Result = C_Mathematics.M_Sqrt( C_Mathematics.M_Square(((St_point)X_P1.Obj).f_X - ((St_point)X_P2.Obj).f_X) + C_Mathematics.M_Square(((St_point)X_P1.Obj).f_Y - ((St_point)X_P2.Obj).f_Y));
      return Result;
    }
    public static bool M_Contains(Ref_obj X_R, Ref_obj X_P) { // :725 proc_num_off:-1
      bool Result = false;
      // All four comparisons are inclusive, so points on an edge or corner count as inside. With
      // Loc (2,3), width 4 and height 5, the point (6,8) is contained and (6.01,8) is not.
      Result = ((((St_point)X_P.Obj).f_X >= ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X)
              && (((St_point)X_P.Obj).f_Y >= ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y))
              && (((St_point)X_P.Obj).f_X <= (((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X + ((St_rect)X_R.Obj).f_Width))
              && (((St_point)X_P.Obj).f_Y <= (((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y + ((St_rect)X_R.Obj).f_Height));
      return Result;
    }
    public static bool M_In(Ref_obj X_P, Ref_obj X_R) { // Another name in other order for Contains :730 proc_num_off:-1
      bool Result = false;
      // Only swaps the argument order: In(p, r) equals Contains(r, p).
      Result = M_Contains(X_R, X_P);
      return Result;
    }
    public static bool M_Same_pt(Ref_obj X_P1, Ref_obj X_P2) { // :733 proc_num_off:-1
      bool Result = false;
      // Each coordinate goes through C_Mathematics.M_Almost_eq instead of ==, so matching depends
      // on that helper for both X and Y.
      Result = (C_Mathematics.M_Almost_eq(((St_point)X_P1.Obj).f_X, ((St_point)X_P2.Obj).f_X) && C_Mathematics.M_Almost_eq(((St_point)X_P1.Obj).f_Y, ((St_point)X_P2.Obj).f_Y));
      return Result;
    }
    public static bool M_Same_rect(Ref_obj X_R1, Ref_obj X_R2) { // :736 proc_num_off:-1
      bool Result = false;
      // Rectangles match when their Loc points pass M_Same_pt and both Width and Height pass
      // M_Almost_eq.
      Result = (M_Same_pt(((St_rect)X_R1.Obj).f_Loc, ((St_rect)X_R2.Obj).f_Loc) && C_Mathematics.M_Almost_eq(((St_rect)X_R1.Obj).f_Width, ((St_rect)X_R2.Obj).f_Width)
        && C_Mathematics.M_Almost_eq(((St_rect)X_R1.Obj).f_Height, ((St_rect)X_R2.Obj).f_Height));
      return Result;
    }
    public static bool M_Intersect(Ref_obj X_A, Ref_obj X_B) { // :740 proc_num_off:-1
      bool Result = false;
      // Overlap test on the derived edges, inclusive like Contains. A at (0,0) w2 h2 and B at
      // (2,1) w3 h3 share the line x=2, so they intersect; with B at (2.5,1), Right(A)=2 <
      // Left(B)=2.5 and they do not.
      Result = (M_Left(X_A) <= M_Right(X_B)) && (M_Right(X_A) >= M_Left(X_B)) && (M_Top(X_A) <= M_Bottom(X_B)) && (M_Bottom(X_A) >= M_Top(X_B));
      return Result;
    }
    public static bool M_Offset(bool X_A, double X_Dx, double X_Dy) { // This is obsolete since there is no var parameters :747 proc_num_off:0
      bool Result = false;
      return Result;
    }
    public static Ref_obj M_Offset_rectangle_or_point(Ref_obj X_A, double X_Dx, double X_Dy) { // St_rect equivalent to above proc. :752 proc_num_off:0
      Ref_obj Result = St_rect.New();
      // X_A must be an St_rect, since it is passed to M_Offset_rect; points go through M_Offset1
      // instead.
      Object_assign_hard(ref Result, M_Offset_rect(X_A, X_Dx, X_Dy).Obj); // copy with proper init
      return Result;
    }
    public static Ref_obj M_Offset1(Ref_obj X_A, double X_Dx, double X_Dy) { // :756 proc_num_off:0
      Ref_obj Result = St_point.New();
      // Point counterpart: X_A is offset through M_Offset_pt.
      Object_assign_hard(ref Result, M_Offset_pt(X_A, X_Dx, X_Dy).Obj); // copy with proper init
      return Result;
    }
    public static bool M_Offset_by(bool X_A, Ref_obj X_Off) { // This is obsolete since there is no var parameters :759 proc_num_off:0
      bool Result = false;
      return Result;
    }
    public static Ref_obj M_Offset_by_point(Ref_obj X_A, Ref_obj X_Off) { // St_rect equivalent to above proc. :764 proc_num_off:0
      Ref_obj Result = St_rect.New();
      // The X and Y of X_Off serve as the deltas, so offsetting by point (1,-1) moves a rectangle
      // at (2,3) to (3,2).
      Object_assign_hard(ref Result, M_Offset_rect(X_A, ((St_point)X_Off.Obj).f_X, ((St_point)X_Off.Obj).f_Y).Obj);
      return Result;
    }
    public static Ref_obj M_Offset_by1(Ref_obj X_A, Ref_obj X_Off) { // :768 proc_num_off:0
      Ref_obj Result = St_point.New();
      // Takes the same deltas from X_Off and applies them to a point through M_Offset_pt.
      Object_assign_hard(ref Result, M_Offset_pt(X_A, ((St_point)X_Off.Obj).f_X, ((St_point)X_Off.Obj).f_Y).Obj);
      return Result;
    }
    public static Ref_obj M_Offset_rect(Ref_obj X_R, double X_Dx, double X_Dy) { // :772 proc_num_off:0
      Ref_obj Result = St_rect.New();
      // Clone copies Width, Height and a clone of Loc, so the result shares no point with X_R.
      // Example: (2,3) w4 h5 moved by (1,-1) becomes (3,2) w4 h5.
      Object_assign_hard(ref Result, ((Structure_any)X_R.Obj).Clone().Obj);
      // Replaces the copy's corner through Result.Obj.write, the result's writable instance; X_R
      // is only read.
      Object_assign_hard(ref ((St_rect)Result.Obj.write).f_Loc, M_Offset_pt(((St_rect)X_R.Obj).f_Loc, X_Dx, X_Dy).Obj);
      return Result;
    }
    public static Ref_obj M_Offset_pt(Ref_obj X_P, double X_Dx, double X_Dy) { // :774 proc_num_off:0
      Ref_obj Result = St_point.New();
      // The new coordinates are X + Dx and Y + Dy taken from X_P, built by M_Pt; X_P itself is not
      // written.
      Object_assign_hard(ref Result, M_Pt(((St_point)X_P.Obj).f_X + X_Dx, ((St_point)X_P.Obj).f_Y + X_Dy).Obj);
      return Result;
    }
    public static Ref_obj M_Inflate(Ref_obj X_R, double X_Dx, double X_Dy) { // :755 proc_num_off:0
      Ref_obj Result = St_rect.New();
      Object_assign_hard(ref Result, St_rect.New().Obj);
      // Moves the corner back by Dx and Dy and grows each dimension by twice that, which keeps the
      // centre: (2,3) w4 h5 inflated by (1,2) gives (1,1) w6 h9. Negative deltas shrink it with no
      // lower bound, so Dx -3 on width 4 gives width -2.
      Object_assign_hard(ref ((St_rect)Result.Obj.write).f_Loc, M_Pt(((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X - X_Dx, ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y - X_Dy).Obj);
      ((St_rect)Result.Obj.write).f_Width = ((St_rect)X_R.Obj).f_Width + (X_Dx * 2);
      ((St_rect)Result.Obj.write).f_Height = ((St_rect)X_R.Obj).f_Height + (X_Dy * 2);
      return Result;
    }
    
    public static string M_S(string X_V) {
      string Result = "";
      // Returns its argument unchanged.
      Result = X_V;
      return Result;
    }
    public static string M_Str(Ref_obj X_V) { // St_rect [version A]
      string Result = "";
      // Rectangle text, produced by M_S_rect.
      Result = M_S_rect(X_V);
      return Result;
    }
    public static string M_String_from_rect_or_point(Ref_obj X_V) { // St_point [version B]
      string Result = "";
      // Point text, produced by M_Sp.
      Result = M_Sp(X_V);
      return Result;
    }
    
    public static string M_S_rect(Ref_obj X_R) { // :765 proc_num_off:0
      string Result = "";
      // Produces the form (x:X y:Y w:W h:H), with each number converted by AL4_system.Str.
      Result = "(x:" + AL4_system.Str(((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X)
        + " y:" + AL4_system.Str(((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y)
        + " w:" + AL4_system.Str(((St_rect)X_R.Obj).f_Width)
        + " h:" + AL4_system.Str(((St_rect)X_R.Obj).f_Height)
        + ")";
      return Result;
    }
    public static string M_Sp(Ref_obj X_P) { // :770 proc_num_off:0
      string Result = "";
      // Produces (X, Y), with a comma and a space between the converted coordinates.
      Result = "(" + AL4_system.Str(((St_point)X_P.Obj).f_X) + ", " + AL4_system.Str(((St_point)X_P.Obj).f_Y) + ")";
      return Result;
    }
    
    /// <summary>
    /// New zeroes both coordinates through Do_init_fields.
    /// </summary>
    public class St_point : AL4.Structure_any { // AL4 record Point
      public double f_X;
      public double f_Y;
      public static St_point NoneObj_St_point;
      public static St_point DummyObj_St_point;
      /// <summary>
      /// Copies both coordinates into a new St_point that gets its own hard and weak links and a
      /// write field pointing at itself.
      /// </summary>
      public override AL4.Ref_obj Clone() { var R = new St_point(); R.hard_link = new AL4.Ref_obj(R, 0); R.weak_link = new AL4.Ref_obj(R, 1); R.Write = R;
        R.f_X = f_X;
        R.f_Y = f_Y;
        return R.hard_link;
      }
      public St_point Write {
      	get { return (St_point)write; }
      	set { write = value; }
      }
      public static AL4.Ref_obj New() {
      	var OBJ = new St_point(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 0); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
        return OBJ.hard_link;
      }
      public static void Do_init_fields(St_point Result) {
        Result.f_X = 0.0;
        Result.f_Y = 0.0;
      }
      public static AL4.Ref_obj New_nofields() { // called for variables of record C_Geometry.St_point and for writing copies
        // Skips Do_init_fields, but X and Y still start at the C# default of 0.0.
        var OBJ = new St_point(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 2); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ;
        return OBJ.hard_link;
      }
      public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }
      public static void init_class_St_point() {
        // Same NONE and dummy setup as the outer class but with no method tables; it must run
        // before NONE_obj_instance, which reads NoneObj_St_point.
        NoneObj_St_point = (St_point)New_nofields().Obj; NoneObj_St_point.hard_link.Count = -1; NoneObj_St_point.Is_NONE_object = true;
        DummyObj_St_point = (St_point)New_nofields().Obj; NoneObj_St_point.write = DummyObj_St_point; // do not separate this line
      }
      public override AL4.AL4_object NONE_base_obj() {
        return null;
      }
      public override AL4.Ref_obj NONE_obj_instance() {
        return NoneObj_St_point.hard_link;
      }
    } // C_Geometry.St_point
    public class St_rect : AL4.Structure_any { // AL4 record Rectangle
      /// <summary>
      /// New gives each rectangle its own St_point here and Clone deep-copies it, so rectangles
      /// built through these paths do not share a corner.
      /// </summary>
      public AL4.Ref_obj f_Loc;
      public double f_Width;
      public double f_Height;
      public static St_rect NoneObj_St_rect;
      public static St_rect DummyObj_St_rect;
      public override AL4.Ref_obj Clone() { var R = new St_rect(); R.hard_link = new AL4.Ref_obj(R, 0); R.weak_link = new AL4.Ref_obj(R, 1); R.Write = R;
        // Cloning Loc instead of copying the reference keeps later writes to the copy's corner
        // away from the original.
        R.f_Loc = ((Structure_any)f_Loc.Obj).Clone();
        R.f_Width = f_Width;
        R.f_Height = f_Height;
        return R.hard_link;
      }
      public St_rect Write {
      	get { return (St_rect)write; }
      	set { write = value; }
      }
      public static AL4.Ref_obj New() {
      	var OBJ = new St_rect(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 0); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ; Do_init_fields(OBJ);
        return OBJ.hard_link;
      }
      public static void Do_init_fields(St_rect Result) {
        Result.f_Loc = C_Geometry.St_point.New();
        Result.f_Width = 0.0;
        Result.f_Height = 0.0;
      }
      public static AL4.Ref_obj New_nofields() { // called for variables of record C_Geometry.St_rect and for writing copies
        // Skips Do_init_fields, so f_Loc stays null until it is assigned, and the edge helpers
        // throw NullReferenceException on such a rectangle.
        var OBJ = new St_rect(); OBJ.hard_link = new AL4.Ref_obj(OBJ, 2); OBJ.weak_link = new AL4.Ref_obj(OBJ, 1); OBJ.Write = OBJ;
        return OBJ.hard_link;
      }
      public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
        AL4.Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
      }
      public static void init_class_St_rect() {
        NoneObj_St_rect = (St_rect)New_nofields().Obj; NoneObj_St_rect.hard_link.Count = -1; NoneObj_St_rect.Is_NONE_object = true;
        DummyObj_St_rect = (St_rect)New_nofields().Obj; NoneObj_St_rect.write = DummyObj_St_rect; // do not separate this line
      }
      public override AL4.AL4_object NONE_base_obj() {
        return null;
      }
      public override AL4.Ref_obj NONE_obj_instance() {
        return NoneObj_St_rect.hard_link;
      }
    } // C_Geometry.St_rect
    /*---------- end raw code in class Geometry ------------*/
  }
  public class Noneclass_C_Geometry : Methods_C_Geometry {
    public Noneclass_C_Geometry(C_Geometry obj_this) : base(obj_this) {}
    /// <summary>
    /// Erase is empty for the NONE and dummy objects.
    /// </summary>
    public override void Erase() {}
  }
}
