/*
 * Converts packed 24-bit colour integers to and from HSV and HSL records, and rewrites a 24 or 32
 * bpp bitmap's pixel bytes in place between those two encodings. The packed integer keeps its
 * first channel in bits 0..7, the second in bits 8..15 and the third in bits 16..23. The HSV and
 * HSL records are the nested structures St_hsv and St_hsl, reached through Ref_obj handles. Writes
 * go through .write and reads through .Obj. M_mod wraps hues into range, and both bitmap loops run
 * each pixel through M_RGB_to_HSV or M_HSV_to_RGB. Call init_class_C_HSV before NONE_obj_instance
 * is used, since the shared none and dummy instances stay null until then.
 */
using System;
using AL4;

namespace AL4_project {
public class C_HSV : AL4_object {
  /// <summary>
  /// Both stay null until init_class_C_HSV runs; NoneObj_C_HSV is what NONE_obj_instance hands out.
  /// </summary>
  public static C_HSV NoneObj_C_HSV = null;
  public static C_HSV DummyObj_C_HSV = null;
  public static FixAStr DATA;
  public override int RTTI_object_type() {
    return 67;
  }
  public override int RTTI_object_field_count() {
    return 1;
  }
  public override string RTTI_object_field_name( int index ) {
switch (index) {
 case 0: return "DATA";
 default: return "";
 
}
  }
  /// <summary>
  /// Only field 0 answers; What 4 reports DATA.Count, and every other field or What value falls
  /// through to 0.
  /// </summary>
  public override int RTTI_object_info_field( int index, int What ) {
switch (index) {
 case 0: switch (What) {
 case 0: return 5; 
 case 1: return 1; 
 case 2: return 1; 
 case 3: return 1; 
 case 4: return DATA.Count; 
 
} break;
 
}
    return 0;
  }
  public override string RTTI_object_get_string( int index, int Index_in_array ) {
switch (index) {
 case 0: {
      return "";
    } break;
 default: return "";
 
}
  }
  /// <summary>
  /// All four RTTI setters return false for every index, so DATA can't be changed through RTTI.
  /// </summary>
  public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array ) {
switch (index) {
 case 0: {
      return false;
    } break;
 default: return false; 
 
}
  }
  public override bool RTTI_object_set_int( int index, int Value, int Index_in_array ) {
switch (index) {
 case 0: {
      return false;
    } break;
 default: return false;
 
}
  }
  public override bool RTTI_object_set_real( int index, double Value, int Index_in_array ) {
switch (index) {
 case 0: {
      return false;
    } break;
 default: return false;
 
}
  }
  public override bool RTTI_object_set_string( int index, string Value, int Index_in_array ) {
switch (index) {
 case 0: {
      return false;
    } break;
 default: return false; 
 
}
  }
// Non-standard fields/methods ---:
public C_HSV Write { get { return (C_HSV) write; } set { write = value; } }
// ------------------------------+
public static Ref_obj New(  ) {
  // The new object's Write points back at itself, so writes made through .write land on this
  // instance until something redirects it.
  var Result = new C_HSV();
  Result.hard_link = new Ref_obj( Result, 0 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  Do_init_fields( Result );
  return Result.hard_link;
}
public static void Do_init_fields( C_HSV Result ) {
}

/// <summary>
/// Same as New, but Do_init_fields is skipped and the hard link gets a different second argument;
/// init_class_C_HSV builds its shared instances this way.
/// </summary>
public static Ref_obj New_nofields() {
  var Result = new C_HSV();
  Result.hard_link = new Ref_obj( Result, 2 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  return Result.hard_link;
}

/// <summary>
/// Builds a fully initialised instance through New, then hands it to owner through Owned_by before
/// returning the handle.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner)
{
  var Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}

/// <summary>
/// Sets the hard-link count of the none object to -1 and flags it as NONE. It then redirects its
/// write target to the dummy, so anything written through NoneObj_C_HSV.write lands on
/// DummyObj_C_HSV and the none object stays untouched.
/// </summary>
public static void init_class_C_HSV() {
  NoneObj_C_HSV = (C_HSV)New_nofields().Obj;
  NoneObj_C_HSV.hard_link.Count = -1;
  NoneObj_C_HSV.Is_NONE_object = true;
  DummyObj_C_HSV = (C_HSV)New_nofields().Obj;
  NoneObj_C_HSV.write = DummyObj_C_HSV;
  NoneObj_C_HSV.DO = new Noneclass_C_HSV( NoneObj_C_HSV);
  DummyObj_C_HSV.DO = new Noneclass_C_HSV( DummyObj_C_HSV);
}
public override AL4_object NONE_base_obj() {
  return null;
}
public override Ref_obj NONE_obj_instance() {
  return C_HSV.NoneObj_C_HSV.hard_link;
}
public Methods_C_HSV Do { get { return (Methods_C_HSV) DO; } }

public C_HSV() {
  DO = new Methods_C_HSV( this );
}

/// <summary>
/// Runs once, before the type is first used, so DATA is never null when RTTI_object_info_field
/// reads DATA.Count.
/// </summary>
static C_HSV() {
  First_localize_item = 0;
  DATA = new FixAStr( new string[] { "" } );
}

/// <summary>
/// HSV record as filled by M_RGB_to_HSV: f_H in degrees 0..360, f_S and f_V as percentages 0..100.
/// </summary>
public class St_hsv : Structure_any {

public double f_H = 0;

public double f_S = 0;

public double f_V = 0;

public static St_hsv NoneObj_St_hsv = null;

public static St_hsv DummyObj_St_hsv = null;

public St_hsv() {
}

/// <summary>
/// Returns a new record with its own links, so the copy's write target is itself and changing it
/// leaves this record alone.
/// </summary>
public override Ref_obj Clone() {
  var Result = new St_hsv();
  Result.hard_link = new Ref_obj( Result, 0 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  Result.f_H = this.f_H;
  Result.f_S = this.f_S;
  Result.f_V = this.f_V;
  return Result.hard_link;
}
// Non-standard fields/methods ---:
public St_hsv Write { get { return (St_hsv) write; } set { write = value; } }
// ------------------------------+
public static Ref_obj New(  ) {  
  var Result = new St_hsv();
  Result.hard_link = new Ref_obj( Result, 0 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  Do_init_fields( Result );
  return Result.hard_link;
}
/// <summary>
/// New calls this; New_nofields skips it and relies on the field initialisers for the same zeros.
/// </summary>
public static void Do_init_fields( St_hsv Result ) {
  Result.f_H = 0.0;
  Result.f_S = 0.0;
  Result.f_V = 0.0;
}

public static Ref_obj New_nofields() {
  var Result = new St_hsv();
  Result.hard_link = new Ref_obj( Result, 2 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  return Result.hard_link;
}

public static Ref_obj New_owned(Ref_obj owner)
{
  var Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}

/// <summary>
/// Same none/dummy setup as init_class_C_HSV, without the Noneclass method objects.
/// </summary>
public static void init_class_St_hsv() {
  St_hsv.NoneObj_St_hsv = (St_hsv)New_nofields().Obj;
  St_hsv.NoneObj_St_hsv.hard_link.Count = -1;
  St_hsv.NoneObj_St_hsv.Is_NONE_object = true;
  St_hsv.DummyObj_St_hsv = (St_hsv)New_nofields().Obj;
  St_hsv.NoneObj_St_hsv.write = St_hsv.DummyObj_St_hsv;
}
public override AL4_object NONE_base_obj() {
  return null;
}
public override Ref_obj NONE_obj_instance() {
  return C_HSV.St_hsv.NoneObj_St_hsv.hard_link;
}
}

/// <summary>
/// HSL record as filled by M_RGB_to_HSL: f_H in degrees, but f_S and f_L as fractions 0..1, not
/// percentages like St_hsv.
/// </summary>
public class St_hsl : Structure_any {

public double f_H = 0;

public double f_S = 0;

public double f_L = 0;

public static St_hsl NoneObj_St_hsl = null;

public static St_hsl DummyObj_St_hsl = null;

public St_hsl() {
}

public override Ref_obj Clone() {
  var Result = new St_hsl();
  Result.hard_link = new Ref_obj( Result, 0 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  Result.f_H = this.f_H;
  Result.f_S = this.f_S;
  Result.f_L = this.f_L;
  return Result.hard_link;
}
// Non-standard fields/methods ---:
public St_hsl Write { get { return (St_hsl) write; } set { write = value; } }
// ------------------------------+
public static Ref_obj New(  ) {  
  var Result = new St_hsl();
  Result.hard_link = new Ref_obj( Result, 0 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  Do_init_fields( Result );
  return Result.hard_link;
}
public static void Do_init_fields( St_hsl Result ) {
  Result.f_H = 0.0;
  Result.f_S = 0.0;
  Result.f_L = 0.0;
}

public static Ref_obj New_nofields() {
  var Result = new St_hsl();
  Result.hard_link = new Ref_obj( Result, 2 );
  Result.weak_link = new Ref_obj( Result, 1 );
  Result.Write = Result;
  return Result.hard_link;
}

public static Ref_obj New_owned(Ref_obj owner)
{
  var Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}

public static void init_class_St_hsl() {
  St_hsl.NoneObj_St_hsl = (St_hsl)New_nofields().Obj;
  St_hsl.NoneObj_St_hsl.hard_link.Count = -1;
  St_hsl.NoneObj_St_hsl.Is_NONE_object = true;
  St_hsl.DummyObj_St_hsl = (St_hsl)New_nofields().Obj;
  St_hsl.NoneObj_St_hsl.write = St_hsl.DummyObj_St_hsl;
}
public override AL4_object NONE_base_obj() {
  return null;
}
public override Ref_obj NONE_obj_instance() {
  return C_HSV.St_hsl.NoneObj_St_hsl.hard_link;
}
}
public static int First_localize_item = 0;

/// <summary>
/// Example: X_RGB = 0x00FF00 gives r=0, g=1, b=0, so max 1, min 0 and delta 1. The green branch
/// then gives H = 60*(0-0+2) = 120, S = 1/1*100 = 100 and V = 100.
/// </summary>
public static Ref_obj M_RGB_to_HSV(  int X_RGB ) {
  double V_r = 0;
  double V_g = 0;
  double V_b = 0;
  double V_max = 0;
  double V_min = 0;
  double V_deltaMax = 0;
  Ref_obj Result = C_HSV.St_hsv.New();
  // Each channel is masked out of its byte and scaled to 0..1 before the max/min search.
  V_r = AL4_system.Safe_div( X_RGB & 255, 255.0 );
  V_g = AL4_system.Safe_div( AL4_system.ShiftRight((X_RGB),8) & 255, 255.0 );
  V_b = AL4_system.Safe_div( AL4_system.ShiftRight((X_RGB),16) & 255, 255.0 );
  V_max = C_Sorting.M_Maximum_of_two_values( C_Sorting.M_Maximum_of_two_values( V_r, V_g ), V_b );
  V_min = C_Sorting.M_Minimum_of_two_real_values( C_Sorting.M_Minimum_of_two_real_values( V_r, V_g ), V_b );
  V_deltaMax = V_max - V_min;
  // Equal channels make delta zero, so hue is pinned to 0 rather than divided by zero.
  if ( C_Mathematics.M_Near( V_deltaMax, 0.0 ) ) {
    ((C_HSV.St_hsv) Result.Obj.write).f_H = 0.0;
  }
  else {
    // The hue sector comes from which channel is the maximum; only the first branch needs M_mod,
    // because (g-b)/delta can be negative there.
    if ( C_Mathematics.M_Near( V_max, V_r ) ) {
      ((C_HSV.St_hsv) Result.Obj.write).f_H = M_mod( (60.0 * AL4_system.Safe_div( (V_g - V_b), V_deltaMax )), 360 );
    }
    else {
      if ( C_Mathematics.M_Near( V_max, V_g ) ) {
        ((C_HSV.St_hsv) Result.Obj.write).f_H = 60.0 * (AL4_system.Safe_div( (V_b - V_r), V_deltaMax ) + 2.0);
      }
      else {
        ((C_HSV.St_hsv) Result.Obj.write).f_H = 60.0 * (AL4_system.Safe_div( (V_r - V_g), V_deltaMax ) + 4.0);
      }
    }
  }
  // A black input (max 0) gets saturation 0 so delta/max is never evaluated with a zero divisor.
  if ( C_Mathematics.M_Near( V_max, 0.0 ) ) {
    ((C_HSV.St_hsv) Result.Obj.write).f_S = 0.0;
  }
  else {
    ((C_HSV.St_hsv) Result.Obj.write).f_S = (AL4_system.Safe_div( V_deltaMax, V_max ) * 100.0);
  }
  ((C_HSV.St_hsv) Result.Obj.write).f_V = V_max * 100.0;
  return Result;
}

/// <summary>
/// Expects f_S and f_V as 0..100 percentages and f_H in degrees. Example: H=120, S=100, V=100 gives
/// V_f=1, V_ht=1*(1-|0-1|)=0 and V_m=0. The 120..180 branch sets g=1, so the result is 255&lt;&lt;8
/// = 0xFF00.
/// </summary>
public static int M_HSV_to_RGB(  Ref_obj X_HSV ) {
  double V_f = 0;
  double V_ht = 0;
  double V_m = 0;
  double V_r = 0;
  double V_g = 0;
  double V_b = 0;
  int Result = 0;
  // V_f is the largest channel minus the smallest, with the two percentages scaled back to 0..1 by
  // dividing by 10000.
  V_f = AL4_system.Safe_div( (((C_HSV.St_hsv) X_HSV.Obj).f_V * ((C_HSV.St_hsv) X_HSV.Obj).f_S), 10000.0 );
  V_ht = V_f * (1.0 - C_Mathematics.M_Absolute_number( M_mod( AL4_system.Safe_div( ((C_HSV.St_hsv) X_HSV.Obj).f_H, 60.0 ), 2 ) - 1.0 ));
  V_m = AL4_system.Safe_div( ((C_HSV.St_hsv) X_HSV.Obj).f_V, 100.0 ) - V_f;
  // A hue outside 0..360 matches no branch, so r, g and b stay 0 and every channel comes out as
  // V_m alone.
  if ( 0.0 <= ((C_HSV.St_hsv) X_HSV.Obj).f_H && ((C_HSV.St_hsv) X_HSV.Obj).f_H < 60.0 ) {
    V_r = V_f;
    V_g = V_ht;
    V_b = 0.0;
  }
  else {
    if ( 60.0 <= ((C_HSV.St_hsv) X_HSV.Obj).f_H && ((C_HSV.St_hsv) X_HSV.Obj).f_H < 120.0 ) {
      V_r = V_ht;
      V_g = V_f;
      V_b = 0.0;
    }
    else {
      if ( 120.0 <= ((C_HSV.St_hsv) X_HSV.Obj).f_H && ((C_HSV.St_hsv) X_HSV.Obj).f_H < 180.0 ) {
        V_r = 0.0;
        V_g = V_f;
        V_b = V_ht;
      }
      else {
        if ( 180.0 <= ((C_HSV.St_hsv) X_HSV.Obj).f_H && ((C_HSV.St_hsv) X_HSV.Obj).f_H < 240.0 ) {
          V_r = 0.0;
          V_g = V_ht;
          V_b = V_f;
        }
        else {
          if ( 240.0 <= ((C_HSV.St_hsv) X_HSV.Obj).f_H && ((C_HSV.St_hsv) X_HSV.Obj).f_H < 300.0 ) {
            V_r = V_ht;
            V_g = 0.0;
            V_b = V_f;
          }
          else {
            if ( 300.0 <= ((C_HSV.St_hsv) X_HSV.Obj).f_H && ((C_HSV.St_hsv) X_HSV.Obj).f_H < 360.0 ) {
              V_r = V_f;
              V_g = 0.0;
              V_b = V_ht;
            }
          }
        }
      }
    }
  }
  // Packs the channels back into the same byte order M_RGB_to_HSV reads from.
  Result = AL4_system.RealAsInt( (V_r + V_m) * 255.0 ) | AL4_system.ShiftLeft(AL4_system.RealAsInt( (V_g + V_m) * 255.0 ),8) | AL4_system.ShiftLeft(AL4_system.RealAsInt( (V_b + V_m) * 255.0 ),16);
  return Result;
}

/// <summary>
/// Same hue logic as M_RGB_to_HSV, but L=(max+min)/2 and S stay in 0..1. Example: X_RGB=255 gives
/// r=1, L=0.5 and S=1/(2*0.5)=1.
/// </summary>
public static Ref_obj M_RGB_to_HSL(  int X_RGB ) {
  double V_r = 0;
  double V_g = 0;
  double V_b = 0;
  double V_max = 0;
  double V_min = 0;
  double V_deltaMax = 0;
  Ref_obj Result = C_HSV.St_hsl.New();
  V_r = AL4_system.Safe_div( X_RGB & 255, 255.0 );
  V_g = AL4_system.Safe_div( AL4_system.ShiftRight((X_RGB),8) & 255, 255.0 );
  V_b = AL4_system.Safe_div( AL4_system.ShiftRight((X_RGB),16) & 255, 255.0 );
  V_max = C_Sorting.M_Maximum_of_two_values( C_Sorting.M_Maximum_of_two_values( V_r, V_g ), V_b );
  V_min = C_Sorting.M_Minimum_of_two_real_values( C_Sorting.M_Minimum_of_two_real_values( V_r, V_g ), V_b );
  V_deltaMax = V_max - V_min;
  if ( C_Mathematics.M_Near( V_deltaMax, 0.0 ) ) {
    ((C_HSV.St_hsl) Result.Obj.write).f_H = 0.0;
  }
  else {
    if ( C_Mathematics.M_Near( V_max, V_r ) ) {
      ((C_HSV.St_hsl) Result.Obj.write).f_H = M_mod( (60.0 * AL4_system.Safe_div( (V_g - V_b), V_deltaMax )), 360 );
    }
    else {
      if ( C_Mathematics.M_Near( V_max, V_g ) ) {
        ((C_HSV.St_hsl) Result.Obj.write).f_H = 60.0 * (AL4_system.Safe_div( (V_b - V_r), V_deltaMax ) + 2.0);
      }
      else {
        ((C_HSV.St_hsl) Result.Obj.write).f_H = 60.0 * (AL4_system.Safe_div( (V_r - V_g), V_deltaMax ) + 4.0);
      }
    }
  }
  ((C_HSV.St_hsl) Result.Obj.write).f_L = AL4_system.Safe_div( (V_max + V_min), 2.0 );
  // Grey (delta 0) or black (L 0) gives saturation 0, which also keeps the divisor 2*L away from
  // zero.
  if ( C_Mathematics.M_Near( ((C_HSV.St_hsl) Result.Obj).f_L, 0.0 ) || C_Mathematics.M_Near( V_deltaMax, 0.0 ) ) {
    ((C_HSV.St_hsl) Result.Obj.write).f_S = 0.0;
  }
  else {
    if ( ((C_HSV.St_hsl) Result.Obj).f_L <= 0.5 ) {
      ((C_HSV.St_hsl) Result.Obj.write).f_S = AL4_system.Safe_div( V_deltaMax, (2.0 * ((C_HSV.St_hsl) Result.Obj).f_L) );
    }
    else {
      ((C_HSV.St_hsl) Result.Obj.write).f_S = AL4_system.Safe_div( V_deltaMax, 2.0 - (V_max + V_min) );
    }
  }
  return Result;
}

/// <summary>
/// Expects f_S and f_L as 0..1 fractions. Example: H=0, S=1, L=0.5 gives V_r_1=1 and V_r_2=0. The
/// channel positions are r=1/3, g=0 and b=-1/3, which wraps to 2/3, so the channels come out 1, 0,
/// 0 and the result is 255.
/// </summary>
public static int M_HSL_to_RGB(  Ref_obj X_HSL ) {
  double V_r_1 = 0;
  double V_r_2 = 0;
  double V_h = 0;
  double V_r = 0;
  double V_g = 0;
  double V_b = 0;
  int Result = 0;
  // V_r_1 and V_r_2 are the upper and lower levels that the channel ramps below move between.
  if ( ((C_HSV.St_hsl) X_HSL.Obj).f_L < 0.5 ) {
    V_r_1 = ((C_HSV.St_hsl) X_HSL.Obj).f_L * (1.0 + ((C_HSV.St_hsl) X_HSL.Obj).f_S);
  }
  else {
    V_r_1 = (((C_HSV.St_hsl) X_HSL.Obj).f_L + ((C_HSV.St_hsl) X_HSL.Obj).f_S) - (((C_HSV.St_hsl) X_HSL.Obj).f_L * ((C_HSV.St_hsl) X_HSL.Obj).f_S);
  }
  V_r_2 = (2.0 * ((C_HSV.St_hsl) X_HSL.Obj).f_L) - V_r_1;
  // Each channel position is offset by one third of the hue circle, then wrapped once into 0..1 by
  // the six tests that follow.
  V_h = AL4_system.Safe_div( ((C_HSV.St_hsl) X_HSL.Obj).f_H, 360.0 );
  V_r = V_h + AL4_system.Safe_div( 1.0, 3.0 );
  V_g = V_h;
  V_b = V_h - AL4_system.Safe_div( 1.0, 3.0 );
  if ( V_r < 0.0 ) {
      V_r++;
  }
  if ( V_r > 1.0 ) {
      V_r--;
  }
  if ( V_g < 0.0 ) {
      V_g++;
  }
  if ( V_g > 1.0 ) {
      V_g--;
  }
  if ( V_b < 0.0 ) {
      V_b++;
  }
  if ( V_b > 1.0 ) {
      V_b--;
  }
  // Piecewise ramp: below 1/6 the value rises from V_r_2, up to 1/2 it holds at V_r_1, up to 2/3
  // it falls back, and beyond that it stays at V_r_2. The same ladder repeats for green and blue.
  if ( V_r < AL4_system.Safe_div( 1.0, 6.0 ) ) {
    V_r = V_r_2 + ((V_r_1 - V_r_2) * 6.0 * V_r);
  }
  else {
    if ( V_r < 0.5 ) {
      V_r = V_r_1;
    }
    else {
      if ( V_r < AL4_system.Safe_div( 2.0, 3.0 ) ) {
        V_r = V_r_2 + ((V_r_1 - V_r_2) * (AL4_system.Safe_div( 2.0, 3.0 ) - V_r) * 6.0);
      }
      else {
        V_r = V_r_2;
      }
    }
  }
  if ( V_g < AL4_system.Safe_div( 1.0, 6.0 ) ) {
    V_g = V_r_2 + ((V_r_1 - V_r_2) * 6.0 * V_g);
  }
  else {
    if ( V_g < 0.5 ) {
      V_g = V_r_1;
    }
    else {
      if ( V_g < AL4_system.Safe_div( 2.0, 3.0 ) ) {
        V_g = V_r_2 + ((V_r_1 - V_r_2) * (AL4_system.Safe_div( 2.0, 3.0 ) - V_g) * 6.0);
      }
      else {
        V_g = V_r_2;
      }
    }
  }
  if ( V_b < AL4_system.Safe_div( 1.0, 6.0 ) ) {
    V_b = V_r_2 + ((V_r_1 - V_r_2) * 6.0 * V_b);
  }
  else {
    if ( V_b < 0.5 ) {
      V_b = V_r_1;
    }
    else {
      if ( V_b < AL4_system.Safe_div( 2.0, 3.0 ) ) {
        V_b = V_r_2 + ((V_r_1 - V_r_2) * (AL4_system.Safe_div( 2.0, 3.0 ) - V_b) * 6.0);
      }
      else {
        V_b = V_r_2;
      }
    }
  }
  // No V_m term here, unlike M_HSV_to_RGB; the ramps already produce absolute 0..1 levels.
  Result = AL4_system.RealAsInt( (V_r) * 255.0 ) | AL4_system.ShiftLeft(AL4_system.RealAsInt( (V_g) * 255.0 ),8) | AL4_system.ShiftLeft(AL4_system.RealAsInt( (V_b) * 255.0 ),16);
  return Result;
}

/// <summary>
/// Wraps X_V into 0..X_Mod by removing whole multiples found with RealAsInt and integer division.
/// Example with X_Mod=360: -30 first has one multiple added, giving 330, which is already below 360
/// and is returned. 450 has one multiple removed, giving 90.
/// </summary>
public static double M_mod(  double X_V, int X_Mod ) {
  int I = 0;
  double V_vx = 0;
  double Result = 0;
  V_vx = X_V;
  // Negative inputs are lifted above zero first so the later subtraction only ever removes
  // multiples from a non-negative value.
  if ( X_V < 0.0 ) {
    I = AL4_system.Safe_div_int( AL4_system.RealAsInt( -X_V ), X_Mod ) + 1;
    V_vx = V_vx + (X_Mod * I);
  }
  I = AL4_system.Safe_div_int( AL4_system.RealAsInt( V_vx ), X_Mod );
  V_vx = V_vx - I * X_Mod;
  // The final test removes one more multiple if the value still reaches X_Mod after the integer
  // step.
  if ( V_vx < X_Mod ) {
    Result = V_vx;
    return Result;
  }
  V_vx = V_vx - X_Mod;
  Result = V_vx;
  return Result;
}

/// <summary>
/// Overwrites the first three bytes of each pixel with H, S and V scaled to 0..255; on 32 bpp the
/// fourth byte is stepped over unchanged. Example: H=120 is stored as 120/360*255 = 85.
/// </summary>
public static void M_Bitmap_to_HSV(  Ref_obj X_Bmp ) {
  int V_delta = 0;
  int V_p = 0;
  int V_l = 0;
  int V_c = 0;
  int V_RGB = 0;
  Ref_obj V_HSV = C_HSV.St_hsv.New();
  try {
    // Bitmaps under 24 bpp, or with no pixel bytes, are left untouched.
    if ( ((C_Bitmap_direct) X_Bmp.Obj).F_Bpp < 24 || ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.Count == 0 ) {
      return;
    }
    if ( ((C_Bitmap_direct) X_Bmp.Obj).F_Bpp == 24 ) {
      V_delta = 3;
    }
    else {
      V_delta = 4;
    }
    var StopHigh10 = ((C_Bitmap_direct) X_Bmp.Obj).F_Height;
    // Each row starts at row index times F_Row_width; the loop stops as soon as that offset
    // reaches the end of F_Pixels.
    for (V_l = 0;V_l<=StopHigh10;V_l++) {
      // Decrements the shared activity counter once per row and once per pixel, and calls
      // check_long_operation whenever it drops below zero.
      --AL4_system.global_activity_counter; if ( AL4_system.global_activity_counter < 0 ) { AL4_system.check_long_operation(); }
      if ( V_l * ((C_Bitmap_direct) X_Bmp.Obj).F_Row_width >= ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.Count ) {
        return;
      }
      V_p = V_l * ((C_Bitmap_direct) X_Bmp.Obj).F_Row_width;
      var StopHigh40 = ((C_Bitmap_direct) X_Bmp.Obj).F_Width - 1;
      for (V_c = 0;V_c<=StopHigh40;V_c++) {
        --AL4_system.global_activity_counter; if ( AL4_system.global_activity_counter < 0 ) { AL4_system.check_long_operation(); }
        // Assembles the pixel so byte p becomes the low byte, matching the layout M_RGB_to_HSV
        // expects.
        V_RGB = ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.get_byte( V_p ) | AL4_system.ShiftLeft(((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.get_byte( V_p + 1 ),8) | AL4_system.ShiftLeft(((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.get_byte( V_p + 2 ),16);
        Object_assign_hard( ref V_HSV,M_RGB_to_HSV( V_RGB ).Obj);
          ((C_Bitmap_direct) X_Bmp.Obj.write).F_Pixels.set_byte( V_p, (byte) AL4_system.RealAsInt( ((AL4_system.Safe_div( ((C_HSV.St_hsv) V_HSV.Obj).f_H, 360.0 )) * 255.0 ) ) );
        ((C_Bitmap_direct) X_Bmp.Obj.write).F_Pixels.set_byte( V_p + 1, (byte) AL4_system.RealAsInt( ((AL4_system.Safe_div( ((C_HSV.St_hsv) V_HSV.Obj).f_S, 100.0 )) * 255.0 ) ) );
        ((C_Bitmap_direct) X_Bmp.Obj.write).F_Pixels.set_byte( V_p + 2, (byte) AL4_system.RealAsInt( ((AL4_system.Safe_div( ((C_HSV.St_hsv) V_HSV.Obj).f_V, 100.0 )) * 255.0 ) ) );
        // Steps 3 bytes per pixel on 24 bpp and 4 on 32 bpp, as chosen above.
        V_p = V_p + V_delta;
      }
    }
  }
  finally {
    // Releases the hard reference to the last HSV record held in V_HSV, even after an early return
    // or exception.
    V_HSV.Ref_dec_hard();
  }
}

/// <summary>
/// Inverse of M_Bitmap_to_HSV: reads bytes p, p+1 and p+2 as scaled H, S and V and writes the
/// packed result back in place. Example: bytes 85, 255, 255 give H=120, S=100 and V=100, which come
/// back as 0, 255, 0.
/// </summary>
public static void M_Bitmap_from_HSV(  Ref_obj X_Bmp ) {
  int V_delta = 0;
  int V_p = 0;
  int V_l = 0;
  int V_c = 0;
  Ref_obj V_HSV = C_HSV.St_hsv.New();
  int V_RGB = 0;
  try {
    if ( ((C_Bitmap_direct) X_Bmp.Obj).F_Bpp < 24 || ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.Count == 0 ) {
      return;
    }
    if ( ((C_Bitmap_direct) X_Bmp.Obj).F_Bpp == 24 ) {
      V_delta = 3;
    }
    else {
      V_delta = 4;
    }
    var StopHigh10 = ((C_Bitmap_direct) X_Bmp.Obj).F_Height;
    for (V_l = 0;V_l<=StopHigh10;V_l++) {
      --AL4_system.global_activity_counter; if ( AL4_system.global_activity_counter < 0 ) { AL4_system.check_long_operation(); }
      if ( V_l * ((C_Bitmap_direct) X_Bmp.Obj).F_Row_width >= ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.Count ) {
        return;
      }
      V_p = V_l * ((C_Bitmap_direct) X_Bmp.Obj).F_Row_width;
      var StopHigh40 = ((C_Bitmap_direct) X_Bmp.Obj).F_Width - 1;
      for (V_c = 0;V_c<=StopHigh40;V_c++) {
        --AL4_system.global_activity_counter; if ( AL4_system.global_activity_counter < 0 ) { AL4_system.check_long_operation(); }
        // A fresh record is assigned for each pixel before its three fields are filled from the
        // bytes.
        Object_assign_hard( ref V_HSV,C_HSV.St_hsv.New().Obj);
          ((C_HSV.St_hsv) V_HSV.Obj.write).f_H = ((AL4_system.Safe_div( ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.get_byte( V_p ), 255.0 )) * 360.0);
        ((C_HSV.St_hsv) V_HSV.Obj.write).f_S = ((AL4_system.Safe_div( ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.get_byte( V_p + 1 ), 255.0 )) * 100.0);
        ((C_HSV.St_hsv) V_HSV.Obj.write).f_V = ((AL4_system.Safe_div( ((C_Bitmap_direct) X_Bmp.Obj).F_Pixels.get_byte( V_p + 2 ), 255.0 )) * 100.0);
        // M_HSV_to_RGB returns channels in bits 0, 8 and 16, which are written back to bytes p,
        // p+1 and p+2 in that order.
        V_RGB = M_HSV_to_RGB( V_HSV );
        ((C_Bitmap_direct) X_Bmp.Obj.write).F_Pixels.set_byte( V_p, (byte) V_RGB );
        ((C_Bitmap_direct) X_Bmp.Obj.write).F_Pixels.set_byte( V_p + 1, (byte) AL4_system.ShiftRight(V_RGB,8) );
        ((C_Bitmap_direct) X_Bmp.Obj.write).F_Pixels.set_byte( V_p + 2, (byte) AL4_system.ShiftRight(V_RGB,16) );
        V_p = V_p + V_delta;
      }
    }
  }
  finally {
    // Drops the hard reference to the HSV record still held in V_HSV, even after an early return
    // or exception.
    V_HSV.Ref_dec_hard();
  }
}
   } // end of class C_HSV
// ~~

  public class Noneclass_C_HSV : Methods_C_HSV {
    /// <summary>
    /// Method object for the shared none and dummy instances; Erase is overridden to do nothing.
    /// </summary>
    public Noneclass_C_HSV( C_HSV obj_this ) : base( obj_this ) {}
    public override void Erase() {}
  
  } // end of class Noneclass_C_HSV

} // end of namespace AL4_project
