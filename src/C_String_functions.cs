/*
 * Static string helpers for an AL4 runtime: prefix and suffix tests and cutting, substring search,
 * wildcard matching with "%" and "?", replacement, joining arrays, hex and zero-padded numbers,
 * and conversion between strings and byte arrays in several encodings. Most helpers build on
 * AL4_system's Substring, Find_str and CompareSubstrWithStr, which are called here with an
 * inclusive last index, so Length-1 reaches the end of the string. The class also follows the
 * AL4_object RTTI and construction protocol. New and New_nofields create an instance linked to
 * itself. init_class_C_String_functions must run before NONE_obj_instance, because it creates the
 * shared NONE and dummy instances. Loops share global_activity_counter, and recursive helpers
 * share Recursion_counter to bound nesting depth.
 */
using System;
using System.Linq;
using System.Text;

namespace AL4_project {
/// <summary>
/// Instances hold only RTTI and link plumbing; all string work is in static M_ methods, so callers
/// need no instance.
/// </summary>
public class C_String_functions : AL4.AL4_object {

public static int First_localize_item;

/// <summary>
/// Type number 28 and a single field, DATA, are reported to the RTTI layer; index 0 is the only
/// case these switches handle, so any other index falls through to "", 0 or false.
/// </summary>
public override int RTTI_object_type() { return 28; }
public override int RTTI_object_field_count() { return 1; }
public override string RTTI_object_field_name(int index) {
  switch(index) {
    case 0: return "DATA";
    }
  return "";
}
/// <summary>
/// For DATA, What values 0 to 3 return fixed codes and What 4 returns the live element count of the
/// static DATA array; any other index or What yields 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What) {
  switch(index) {
    case 0: switch(What) {
      case 0: return 5; // "DATA"
      case 1: return 1; // "DATA"
      case 2: return 1; // "DATA"
      case 3: return 1; // "DATA"
      case 4: return DATA.Count; // "DATA"
      }
    break;
    }
  return 0;
}
/// <summary>
/// DATA cannot be read or written through RTTI: this getter returns "" and each setter below
/// returns false for every index.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array) {
  switch(index) {
    case 0: break; // DATA
    }
  return "";
}
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
  switch(index) {
    case 0: break; // DATA
    }
  return false;
}
public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
  switch(index) {
    case 0: break; // DATA
    }
  return false;
}
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
  switch(index) {
    case 0: break; // DATA
    }
  return false;
}
public override bool RTTI_object_set_string(int index, String Value, int Index_in_array) {
  switch(index) {
    case 0: break; // DATA
    }
  return false;
}


/// <summary>
/// Write narrows the base write link to this class; New points it at the instance itself, while
/// init_class points the NONE instance's write at the dummy instance.
/// </summary>
public new C_String_functions Write {
    get { return (C_String_functions)write; }
    set { write = value; }
}

// DATA: String not null array[=0..*] of Fixed
public static AL4.FixAStr DATA = new AL4.FixAStr( new String[]{""});

/// <summary>
/// Builds an instance, gives it a hard Ref_obj created with 0 and a weak one created with 1, both
/// referring back to it, and returns the hard link; callers reach the object through its Obj.
/// </summary>
public static AL4.Ref_obj New() {
  C_String_functions Result = new C_String_functions();
  Result.hard_link = new AL4.Ref_obj(Result,0);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  Do_init_fields(Result);
  return Result.hard_link;
  }
public static void Do_init_fields(C_String_functions Result) {
  }
/// <summary>
/// Same as New, except the hard link is created with 2 and Do_init_fields is skipped; init_class
/// uses this for the NONE and dummy instances.
/// </summary>
public static AL4.Ref_obj New_nofields() {
  C_String_functions Result = new C_String_functions();
  Result.hard_link = new AL4.Ref_obj(Result,2);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  return Result.hard_link;
  }
/// <summary>
/// Creates the object through New, then calls Owned_by with owner on it before returning its hard
/// link.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
  AL4.Ref_obj Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
  }

public static C_String_functions NoneObj_C_String_functions;
public static C_String_functions DummyObj_C_String_functions;
/// <summary>
/// Must run before NONE_obj_instance, since the static NONE field stays null until here. The NONE
/// instance gets hard_link.Count -1 and the NONE flag, and its write link points at a separate
/// dummy instance. Both instances get a Noneclass_C_String_functions in DO in place of the normal
/// method table.
/// </summary>
public static void init_class_C_String_functions() {
  NoneObj_C_String_functions = (C_String_functions)New_nofields().Obj;
  NoneObj_C_String_functions.hard_link.Count = -1;
  NoneObj_C_String_functions.Is_NONE_object = true;
  DummyObj_C_String_functions = (C_String_functions)New_nofields().Obj;
  NoneObj_C_String_functions.write = DummyObj_C_String_functions;
  NoneObj_C_String_functions.DO = new Noneclass_C_String_functions(NoneObj_C_String_functions);
  DummyObj_C_String_functions.DO = new Noneclass_C_String_functions(DummyObj_C_String_functions);
  }
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_String_functions.hard_link; }

public static String[] Names_E_encoding = new String[]{
      "'DEFAULT'",
      "'ASCII'",
      "'UTF8'",
      "'UTF16'",
      "'UTF16_BIG'",
      "'UTF7'",
      "'UTF32'",
      "'UTF32_BIG'"
      };

public Methods_C_String_functions Do {
  get { return (Methods_C_String_functions) DO; }
  }
/// <summary>
/// Each instance's DO holds a Methods_C_String_functions bound to it, which the Do property casts
/// back; init_class replaces DO on the NONE and dummy instances.
/// </summary>
public C_String_functions() {
  DO = new Methods_C_String_functions(this);
  }

// Method add_trail
public static String M_Add_trail(String X_S, String X_Trail) {
  // Appends X_Trail only when X_S does not already end with it, so repeated calls add nothing:
  // ("dir/", "/") stays "dir/", while ("dir", "/") gives "dir/".
  String Result = "";
  if(M_Ending(X_S, X_Trail)) {
    Result = X_S;
    return Result;
    }
  Result = X_S + X_Trail;
  return Result;
  }

// Method trailing_slash
public static String M_Trailing_slash(String X_P) {
  String Result = "";
  // An empty path stays empty instead of becoming a bare separator; otherwise the platform's
  // DirectorySeparatorChar is appended unless already present.
  if("".Equals(X_P)) return Result;
  Result = M_Add_trail(X_P, M_Path_sep());
  return Result;
  }

// Method path_sep
public static String M_Path_sep() {
  String Result = "";
  Result = System.IO.Path.DirectorySeparatorChar.ToString();
  return Result;
  }

// Method remove_trailing
public static String M_Remove_trailing(String X_S, String X_T) {
  String Result = "";
  // When X_S ends with X_T, the last X_T.Length characters are cut: ("abc/", "/") keeps indices
  // 0..2 and gives "abc". M_Remove_ending below takes exactly the same steps.
  Result = X_S;
  if(M_Ending(X_S, X_T)) Result = AL4.AL4_system.Substring(X_S,
                     0,
                     X_S.Length-1-X_T.Length);
  return Result;
  }

// Method remove_ending
public static String M_Remove_ending(String X_S, String X_T) {
  String Result = "";
  Result = X_S;
  if(M_Ending(X_S, X_T)) Result = AL4.AL4_system.Substring(X_S,
                     0,
                     X_S.Length-1-X_T.Length);
  return Result;
  }

// Method remove_starting
public static String M_Remove_starting(String X_S, String X_T) {
  String Result = "";
  Result = X_S;
  if(M_Starting(X_S, X_T)) Result = AL4.AL4_system.Substring(X_S, X_T.Length, X_S.Length-1);
  return Result;
  }

// Method after
public static String M_After(String X_S, String X_What) {
  String Result = "";
  // The text after the first X_What; "" when X_What does not occur. Example: "a=b=c" with "="
  // gives "b=c".
  int k = AL4.AL4_system.Find_str(X_S, X_What);
  if(k >= 0) Result = AL4.AL4_system.Substring(X_S, k + X_What.Length, X_S.Length-1);
  return Result;
  }

// Method exclude
public static String M_Exclude(String X_S, String X_W) {
  // Removes one leftmost occurrence of X_W per pass, rescanning from the start each time so text
  // joined by a removal is caught too: ("aabb", "ab") becomes "ab", then "". Passes are capped at
  // the original length of X_S, and the method returns as soon as no occurrence remains.
  int i = 0;
  int k = 0;
  String Result = "";
  Result = X_S;
  {int _dst6 = Result.Length-1;int _src8 = 0;
  --_src8;
  for(i = _dst6; i > _src8; i--) {
    // Every loop in this file decrements the shared activity counter once per pass and calls
    // check_long_operation when the counter drops below zero.
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    k = AL4.AL4_system.Find_str(Result, X_W);
    if(k < 0) return Result;
    Result = AL4.AL4_system.Substring(Result, 0, k-1) + AL4.AL4_system.Substring(Result, k + X_W.Length, Result.Length-1);
    }
  }
  return Result;
  }

// Method remove_all
public static String M_Remove_all(String X_S, String X_W) {
  // Delegates to M_Exclude, so every occurrence is removed, not only the first.
  String Result = "";
  Result = M_Exclude(X_S, X_W);
  return Result;
  }

// Method starting
public static bool M_Starting(String X_S, String X_B) {
  bool Result = false;
  // Compares X_S indices 0..X_B.Length-1 with X_B; the result is true only when that comparison
  // returns 0.
  Result = AL4.AL4_system.CompareSubstrWithStr(X_S, 0, X_B.Length - 1, X_B) == 0;
  return Result;
  }

// Method ending
public static bool M_Ending(String X_S, String X_E) {
  bool Result = false;
  // Compares the last X_E.Length characters of X_S, from Length-X_E.Length to Length-1, with X_E.
  Result = AL4.AL4_system.CompareSubstrWithStr(X_S, X_S.Length - 1 - X_E.Length + 1, X_S.Length-1, X_E) == 0;
  return Result;
  }

// Method find_last
public static int M_Find_last(String X_S, String X_W) {
  // Scans start positions backward, from the last one where X_W fits (S.Length-W.Length) down to
  // 0, and returns the first hit, which is the rightmost occurrence: ("a.b.c", ".") tests 4, then
  // 3, and returns 3. When X_W is longer than X_S the loop has no start positions and the method
  // returns -1.
  int i = 0;
  int Result = 0;
  int wl = X_W.Length - 1;
  {int _dst2 = X_S.Length - X_W.Length;int _src4 = 0;
  --_src4;
  for(i = _dst2; i > _src4; i--) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    if(AL4.AL4_system.CompareSubstrWithStr(X_S, i, i + wl, X_W) == 0) {
      Result = i;
      return Result;
      }
    }
  }
  Result = -1;
  return Result;
  }

// Method find_from
public static int M_Find_from(String X_S, int X_From, String X_W) {
  // Forward counterpart of M_Find_last, starting at X_From; the bound S.Length-W.Length keeps the
  // window i..i+wl inside X_S. Returns -1 when there is no match at or after X_From.
  int i = 0;
  int Result = 0;
  int wl = X_W.Length - 1;
  for(i = X_From; i <= X_S.Length - X_W.Length; i++) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    if(AL4.AL4_system.CompareSubstrWithStr(X_S, i, i + wl, X_W) == 0) {
      Result = i;
      return Result;
      }
    }
  Result = -1;
  return Result;
  }
// return position of 'patt'

// Method find_pos
public static int M_Find_pos(String X_S, String X_Patt) {
  // Unlike Find_str, a missing pattern yields X_S.Length rather than -1, so the result works
  // directly as an end position: ("key", "=") gives 3.
  int Result = 0;
  Result = AL4.AL4_system.Find_str(X_S, X_Patt);
  if(Result < 0) Result = X_S.Length;
  return Result;
  }

// Method if
public static String M_if(bool X_Cond, String X_S) {
  // Returns X_S when X_Cond is true and "" otherwise.
  String Result = "";
  if(X_Cond) Result = X_S;
  return Result;
  }

// Method if_else
public static String M_if_else(bool X_Cond, String X_S, String X_E) {
  String Result = "";
  if(X_Cond) Result = X_S;
  else Result = X_E;
  return Result;
  }

// Method like
public static bool M_Like(String X_S1, String X_S2) {
  // Matches all of X_S1 against pattern X_S2, where "?" matches any one character and "%" matches
  // any run, including an empty one; matching starts at position 0 of both strings.
  bool Result = false;
  Result = M_fast_like(X_S1, X_S2, 0, 0);
  return Result;
  }

// Method fast_like
public static bool M_fast_like(String X_S1, String X_S2, int X_Pos1, int X_Pos2) {
  // The shared Recursion_counter bounds nesting across the recursive helpers; going past
  // Max_recursion_deep throws before this frame counts itself. In the catch, a frame that sees the
  // counter at 1 reports the error and returns false, deeper frames rethrow, and finally undoes
  // the increment.
  if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
     throw new AL4.TooDeepRecursionException();
  AL4.AL4_system.Recursion_counter++;
  int j = 0;
  int st = 0;
  int s2st = 0;
  int i = 0;
  int Cycle_end_val_i = 0;
  bool Result = false;
  try {
  // j walks the pattern and i walks the text from X_Pos1; a matching character or a "?" advances
  // both. Text left over once the pattern is used up means no match.
  j = X_Pos2;
  {int _dst5 = X_S1.Length - 1;int _src7 = X_Pos1;
  for(i = _src7 ; i <= _dst5; i++) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    if(j >= X_S2.Length) return Result;
    if(AL4.AL4_system.Single_symbol(X_S2, j).Equals(AL4.AL4_system.Single_symbol(X_S1, i)) || ("?").Equals(AL4.AL4_system.Single_symbol(X_S2, j)))
      j++;
    else {
      // A mismatch at "%" starts a wildcard, and a "%" that ends the pattern matches the rest of
      // the text at once. Otherwise st and s2st mark where the text and the pattern tail after "%"
      // resume, and y and z record whether that tail still holds "%" or "?".
      if(("%").Equals(AL4.AL4_system.Single_symbol(X_S2, j))) {
        if(j >= X_S2.Length-1) {Result = true;return Result;}
        st = i;
        s2st = j+1;
        var y = M_Find_last(X_S2, "%") >= s2st;
        var z = M_Find_last(X_S2, "?") >= s2st;
        // A tail without wildcards must match the end of the text exactly, so st moves to leave as
        // many text characters as the tail has. For ("abc", "a%c"), "%" is reached at i 1, the
        // tail "c" has length 1, st moves to 2, and "c" equals "c", giving true.
        if(!y && !z) {
          if(X_S1.Length-st > X_S2.Length-s2st)
            st = X_S1.Length-(X_S2.Length-s2st);
          Result = AL4.AL4_system.CompareSubstrings(X_S1, X_S2, st, X_S1.Length-1, s2st, X_S2.Length-1) == 0;
          return Result;
          }
        // First tries "%" matching nothing, resuming the tail at st.
        Result = M_fast_like(X_S1, X_S2, st, s2st);
        if(Result) return Result;
        // Without a later '%', only the start that lines up the tail with the end of the text can
        // still match.
        if(!y) {
          if(X_S1.Length-st > X_S2.Length-s2st)
            Result = M_fast_like(X_S1, X_S2, X_S1.Length-(X_S2.Length-s2st), s2st);
          return Result;
          }
        {int _dst14 = X_S1.Length - 1;int _src16 = st + 1;
        // With another "%" in the tail, every later text start from st+1 to the end is tried by
        // recursion, and the first success returns true.
        for(Cycle_end_val_i = _dst14; _src16 <= Cycle_end_val_i; _src16 += 1) {
          i = _src16;
          if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
          Result = M_fast_like(X_S1, X_S2, i, s2st);
          if(Result) return Result;
          }
        }
        }
      // Reached on a mismatch against a literal character, so Result is still false.
      return Result;
      }
    }
  }
  // Once the text is used up, the match holds if the pattern is too. A leftover "%" is matched by
  // recursing with empty text from the next pattern position, so "ab" matches "ab%%".
  if(j==X_S2.Length) {Result = true;return Result; }
  if(("%").Equals(AL4.AL4_system.Single_symbol(X_S2, j)))
     Result = M_fast_like("", X_S2, 0, j+1);
  return Result;
  }
  catch(AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return false; }
  finally { AL4.AL4_system.Recursion_counter--; }
  }
// Pascal string functions: Char

// Method char
public static String M_Char(int X_I) {
  String Result = "";
  // Casts the code straight to a char, giving a one-character string: 65 gives "A".
  Result = ""+(char)X_I;
  return Result;
  }

// Method ord
public static int M_Ord(String X_Ch) {
  int Result = 0;
  // Appending '\0' makes index 0 valid for an empty string, so M_Ord("") is 0; otherwise the
  // result is the code of the first character.
  Result = (X_Ch+'\0')[0];
  return Result;
  }

// Method upper
public static String M_Upper(String X_S) {
  String Result = "";
  Result = AL4.AL4_system.ToUpper1(X_S);
  return Result;
  }

// Method lower
public static String M_Lower(String X_S) {
  String Result = "";
  Result = AL4.AL4_system.ToLower1(X_S);
  return Result;
  }

// Method contains
public static bool M_Contains(AL4.ArrayStr X_A, String X_Value, bool X_Ignore_case) {
  bool Result = false;
  Result = M_Index_of(X_A, X_Value, X_Ignore_case) >= 0;
  return Result;
  }

// Method index_of
public static int M_Index_of(AL4.ArrayStr X_A, String X_Value, bool X_Ignore_case) {
  // With X_Ignore_case, the value and each item are lowercased through M_Lower and compared in
  // order, returning the first matching index or -1; otherwise ArrayStr.IndexOf does the lookup.
  // M_Contains is true exactly when this returns 0 or more.
  String tmp = "";
  String item = "";
  int Result = 0;
  if(X_Ignore_case) {
    tmp = M_Lower(X_Value);
    for(int Cycle_start_index_item = X_A.Count,_src16 = 0;_src16 < Cycle_start_index_item;_src16 += 1) {
      item = X_A.get_str( _src16);
      if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
      if(tmp.Equals(M_Lower(item))) {
        Result = _src16;
        return Result;
        }
      }
    Result = -1;
    }
  else Result = X_A.IndexOf(X_Value);
  return Result;
  }
// Pascal string functions:

// Method trim
public static String M_Trim(String X_S) {
  String Result = "";
  Result = C_NATIVE_String_functions.M_Trim_string(X_S);
  return Result;
  }

// Method trimR
public static String M_TrimR(String X_S) {
  String Result = "";
  // M_TrimR and M_RTrim call the same native right trim, and M_TrimL and M_LTrim the same left
  // trim.
  Result = C_NATIVE_String_functions.M_Trim_right_string(X_S);
  return Result;
  }

// Method trimL
public static String M_TrimL(String X_S) {
  String Result = "";
  Result = C_NATIVE_String_functions.M_Trim_left_string(X_S);
  return Result;
  }

// Method rtrim
public static String M_RTrim(String X_S) {
  String Result = "";
  Result = C_NATIVE_String_functions.M_Trim_right_string(X_S);
  return Result;
  }

// Method ltrim
public static String M_LTrim(String X_S) {
  String Result = "";
  Result = C_NATIVE_String_functions.M_Trim_left_string(X_S);
  return Result;
  }

// Method split
public static void M_Split(AL4.ArrayStr X_Dest, String X_S, String X_By) {
  // X_Dest is cleared first, so afterwards it holds only the pieces of X_S and nothing from
  // earlier calls; M_Split_to is this call with its arguments reordered.
  X_Dest.Clear();
  C_NATIVE_String_functions.M_Split_string_native(X_Dest, X_S, X_By);
  }

// Method split_to
public static void M_Split_to(String X_S, AL4.ArrayStr X_Dest, String X_By) {
  M_Split(X_Dest, X_S, X_By);
  }
// Merging

// Method merge
public static String M_Merge(AL4.ArrayStr X_S, String X_Sep) {
  String Result = "";
  // Starts the joining recursion at depth 0; M_Merge_strings and M_Merge1 do the same for int and
  // real arrays.
  Result = M_do_merge(X_S, X_Sep, 0);
  return Result;
  }
// Merge integer array to string

// Method merge_strings
public static String M_Merge_strings(AL4.ArrayInt X_S, String X_Sep) {
  String Result = "";
  Result = M_do_merge_strings(X_S, X_Sep, 0);
  return Result;
  }
// Merge real array to string

// Method merge1
public static String M_Merge1(AL4.ArrayReal X_S, String X_Sep) {
  String Result = "";
  Result = M_do_merge1(X_S, X_Sep, 0);
  return Result;
  }

// Method do_merge
public static String M_do_merge(AL4.ArrayStr X_S, String X_Sep, int X_L) {
  // The same recursion guard as M_fast_like; OutOfMemoryException is also caught, and the frame
  // that sees the counter at 1 returns "".
  if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
     throw new AL4.TooDeepRecursionException();
  AL4.AL4_system.Recursion_counter++;
  int n = 0;
  AL4.FixAStr q1 = new AL4.FixAStr(0);
  AL4.FixAStr q2 = new AL4.FixAStr(0);
  String k = "";
  String Result = "";
  try {
  // With more than four items and depth under 32, the halves 0..n-1 and n..Count-1 are copied into
  // q1 and q2, each is joined recursively, and one separator goes between them. With 10 items, n
  // of 5 splits them into 0..4 and 5..9, and each half of five splits again; at four or fewer
  // items, or at depth 32, the loop below joins directly.
  if(X_S.Count > 4 && X_L < 32) {
    n = AL4.AL4_system.Safe_div_int(X_S.Count, 2);
    // The empty placeholders are disposed before being replaced, and finally clears whatever q1
    // and q2 hold on every exit.
    q1.Dispose();
    q1 = new AL4.FixAStr(X_S, 0, n-1);
    Result = M_do_merge(q1, X_Sep, X_L + 1);
    Result += X_Sep;
    q2.Dispose();
    q2 = new AL4.FixAStr(X_S, n, X_S.Count-1);
    Result += M_do_merge(q2, X_Sep, X_L + 1);
    return Result;
    }
  // Base case: the first item, then the separator plus each following item, so ["a","b","c"] with
  // "," gives "a,b,c".
  Result = X_S.get_str(0);
  {int _dst8 = X_S.Count-1;int _src10 = AL4.AL4_system.imax(1, 0);
  for(int i = _src10; i <= _dst8; i++) {
    k = X_S.get_str(i);
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    Result += X_Sep + k;
    }
  }
  return Result;
  }
  catch(OutOfMemoryException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return ""; }
  catch(AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return ""; }
  finally { AL4.AL4_system.Recursion_counter--; q1.Clear(); q2.Clear(); }
  }

// Method do_merge_strings
public static String M_do_merge_strings(AL4.ArrayInt X_S, String X_Sep, int X_L) {
  // Same halving scheme as M_do_merge, over ints; each item is formatted with AL4_system.Str
  // before joining.
  if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
     throw new AL4.TooDeepRecursionException();
  AL4.AL4_system.Recursion_counter++;
  int n = 0;
  AL4.FixAInt q1 = new AL4.FixAInt(0);
  AL4.FixAInt q2 = new AL4.FixAInt(0);
  int k = 0;
  String Result = "";
  try {
  if(X_S.Count > 4 && X_L < 32) {
    n = AL4.AL4_system.Safe_div_int(X_S.Count, 2);
    q1.Dispose();
    q1 = new AL4.FixAInt(X_S, 0, n-1);
    Result = M_do_merge_strings(q1, X_Sep, X_L + 1);
    Result += X_Sep;
    q2.Dispose();
    q2 = new AL4.FixAInt(X_S, n, X_S.Count-1);
    Result += M_do_merge_strings(q2, X_Sep, X_L + 1);
    return Result;
    }
  Result = AL4.AL4_system.Str(X_S.get_int(0));
  {int _dst8 = X_S.Count-1;int _src10 = AL4.AL4_system.imax(1, 0);
  for(int i = _src10; i <= _dst8; i++) {
    k = X_S.get_int(i);
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    Result += X_Sep + AL4.AL4_system.Str(k);
    }
  }
  return Result;
  }
  catch(OutOfMemoryException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return ""; }
  catch(AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return ""; }
  finally { AL4.AL4_system.Recursion_counter--; q1.Clear(); q2.Clear(); }
  }

// Method do_merge1
public static String M_do_merge1(AL4.ArrayReal X_S, String X_Sep, int X_L) {
  // Same halving scheme as M_do_merge, over reals, formatting each value with AL4_system.Str.
  if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
     throw new AL4.TooDeepRecursionException();
  AL4.AL4_system.Recursion_counter++;
  int n = 0;
  AL4.FixAReal q1 = new AL4.FixAReal(0);
  AL4.FixAReal q2 = new AL4.FixAReal(0);
  double i = 0;
  String Result = "";
  try {
  if(X_S.Count > 4 && X_L < 32) {
    n = AL4.AL4_system.Safe_div_int(X_S.Count, 2);
    q1.Dispose();
    q1 = new AL4.FixAReal(X_S, 0, n-1);
    Result = M_do_merge1(q1, X_Sep, X_L + 1);
    Result += X_Sep;
    q2.Dispose();
    q2 = new AL4.FixAReal(X_S, n, X_S.Count-1);
    Result += M_do_merge1(q2, X_Sep, X_L + 1);
    return Result;
    }
  Result = AL4.AL4_system.Str(X_S.get_real(0));
  {int _dst8 = X_S.Count-1;int _src10 = AL4.AL4_system.imax(1, 0);
  for(int j = _src10; j <= _dst8; j++) {
    i = X_S.get_real(j);
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    Result += X_Sep + AL4.AL4_system.Str(i);
    }
  }
  return Result;
  }
  catch(OutOfMemoryException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return ""; }
  catch(AL4.TooDeepRecursionException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return ""; }
  finally { AL4.AL4_system.Recursion_counter--; q1.Clear(); q2.Clear(); }
  }
// Replace

// Method count_char
public static int M_Count_char(String X_S, String X_C) {
  // Counts positions whose single symbol equals X_C: ("a,b,,c", ",") gives 3.
  int i = 0;
  int Result = 0;
  Result = 0;
  {int _dst3 = X_S.Length;int _src5 = 0;
  for(i = _src5; i < _dst3; i++) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    if(X_C.Equals(AL4.AL4_system.Single_symbol(X_S, i)))
      Result++;
    }
  }
  return Result;
  }

// Method replace
public static String M_Replace(String X_S, String X_F, String X_T) {
  int i = 0;
  String Result = "";
  Result = X_S;
  // Replaces only the first occurrence: ("a-b-c", "-", "+") gives "a+b-c"; with no occurrence, X_S
  // comes back unchanged.
  i = AL4.AL4_system.Find_str(Result, X_F);
  if(i < 0) return Result;
  Result = AL4.AL4_system.Substring(Result, 0, i-1) + X_T + AL4.AL4_system.Substring(Result, i + X_F.Length, Result.Length-1);
  return Result;
  }

// Method replace_no_case
public static String M_Replace_no_case(String X_S, String X_F, String X_T) {
  int i = 0;
  String Result = "";
  Result = X_S;
  // The position is found on lowercased copies, but the text around the match is taken from the
  // original string, so it keeps its case.
  i = AL4.AL4_system.Find_str(M_Lower(Result), M_Lower(X_F));
  if(i < 0) return Result;
  Result = AL4.AL4_system.Substring(Result, 0, i-1) + X_T + AL4.AL4_system.Substring(Result, i + X_F.Length, Result.Length-1);
  return Result;
  }

// Method replace_all
public static String M_Replace_all(String X_S, String X_F, String X_T) {
  // Each pass replaces the first occurrence found from p. Passes are capped at the original length
  // of X_S, and the method returns once nothing is found. For ("a.b.c", ".", "/"), the first pass
  // gives "a/b.c" and resets p to 0, the second gives "a/b/c", and the third finds nothing.
  int i = 0;
  String tmp = "";
  String Result = "";
  Result = X_S;
  {int _dst7 = X_S.Length;int _src9 = 0;int p = 0;
  for(i = _src9; i < _dst7; i++) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    tmp = Result;
    p = M_Find_from(Result, p, X_F);
    if(p < 0) return Result;
    Result = AL4.AL4_system.Substring(Result, 0, p-1) + X_T + AL4.AL4_system.Substring(Result, p + X_F.Length, Result.Length-1);
    // A replacement that holds the search text is stepped over; otherwise the search starts again
    // from the front, so "   " with "  " -> " " still ends as " ".
    if(X_T.Contains(X_F)) p += X_T.Length; else p = 0;
    }
  }
  return Result;
  }

// Method replace_all_no_case
public static String M_Replace_all_no_case(String X_S, String X_F, String X_T) {
  int i = 0;
  String tmp = "";
  String Result = "";
  Result = X_S;
  {int _dst7 = X_S.Length;int _src9 = 0;int p = 0;
  for(i = _src9; i < _dst7; i++) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    tmp = Result;
    // Matching runs on lowercased copies of Result and X_F, while the text kept around each match
    // is taken from Result unchanged.
    p = M_Find_from(M_Lower(Result), p, M_Lower(X_F));
    if(p < 0) return Result;
    Result = AL4.AL4_system.Substring(Result, 0, p-1) + X_T + AL4.AL4_system.Substring(Result, p + X_F.Length, Result.Length-1);
    // As in M_Replace_all, a replacement that holds the search text is stepped over.
    if(M_Lower(X_T).Contains(M_Lower(X_F))) p += X_T.Length; else p = 0;
    }
  }
  return Result;
  }
// repeate string 'what' count times

// Method repeat
public static String M_Repeat(String X_What, int X_Count) {
  String Result = "";
  // A count of zero or less, or an empty X_What, gives ""; this is why negative padding widths in
  // M_Hex and M_S0 add nothing.
  if(X_Count * X_What.Length <= 0) return Result;
  Result =  M_do_repeat_string(X_What, X_Count);
  return Result;
  }

// Method do_repeat_string
public static String M_do_repeat_string(String X_What, int X_Count) {
  String Result = "";
  // Capacity is set to the final length up front, so the appends fill a single buffer.
  StringBuilder sb = new StringBuilder(X_What.Length * X_Count);
  for(int i = 0; i < X_Count; ++i)
    sb.Append(X_What);
  Result = sb.ToString();
  return Result;
  }
// convert integer to n(min) width hexadecimal number

// Method hex
public static String M_Hex(int X_N, int X_Min) {
  // Builds the digits from the lowest nibble up, prepending each one. For 255, 15 gives "F"; after
  // a shift by 4 it is 15 again, giving "FF"; 0 then stops the loop, and X_Min 4 pads the result
  // to "00FF". Zero yields "" before padding, so M_Hex(0, 0) is "". At most 20 nibbles are taken.
  int x = 0;
  int i = 0;
  int r = 0;
  int m = 0;
  String Result = "";
  x = X_N;
  for(i = 1; i <= 20; i++) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    if(x == 0) break;
    r = x & 15;
    // Remainders below 10 are offset from code 48, which is '0'; larger ones are reduced by 10 and
    // offset from 65, which is 'A', so the letters come out uppercase.
    if(r < 10) {
      m = 48;
      }
    else {
      r -= 10;
      m = 65;
      }
    Result = M_Char(m + r) + Result;
    x = AL4.AL4_system.ShiftRight(x, 4);
    }
  Result = M_Repeat("0", X_Min - Result.Length) + Result;
  return Result;
  }

// Method from_hex
public static int M_From_hex(String X_S) {
  int i = 0;
  int Result = 0;
  // Reads digits and the letters A to F in either case, most significant first, and stops at the
  // first other character, returning the value so far: "1aZ" gives 26, and "" gives 0.
  Result = 0;
  {int _dst3 = X_S.Length;int _src5 = 0;
  for(i = _src5; i < _dst3; i++) {
    if(((AL4.AL4_system.global_activity_counter-=1) < 0)) AL4.AL4_system.check_long_operation();
    if("0123456789".Contains(AL4.AL4_system.Single_symbol(X_S, i)))
      Result = Result * 16 + M_Ord(AL4.AL4_system.Single_symbol(X_S, i)) - M_Ord("0");
    else if("ABCDEF".Contains(M_Upper(AL4.AL4_system.Single_symbol(X_S, i))))
      Result = Result * 16 + M_Ord(M_Upper(AL4.AL4_system.Single_symbol(X_S, i))) - M_Ord("A") + 10;
    else return Result;
    }
  }
  return Result;
  }
// n(min) width number conversion

// Method S0
public static String M_S0(int X_N, int X_Min) {
  String Result = "";
  // Left-pads the decimal text with zeros to X_Min: (7, 3) gives "007", and longer numbers are
  // kept whole.
  Result = AL4.AL4_system.Str(X_N);
  Result = M_Repeat("0", X_Min - Result.Length) + Result;
  return Result;
  }

// Method inner_encoding
public static byte M_Inner_encoding() {
  byte Result = 0;
  Result = C_NATIVE_String_functions.M_Get_inner_encoding();
  return Result;
  }

// Method encoding_supported
public static bool M_Encoding_supported(byte X_E) {
  bool Result = false;
  Result = C_NATIVE_String_functions.M_Is_encoding_supported(X_E);
  return Result;
  }

// Method bytes_to_ascii
public static String M_Bytes_to_ascii(AL4.ArrayByte X_B) {
  String Result = "";
  // Each bytes_to_* helper copies the Count bytes of X_B into a plain array and decodes it with
  // one System.Text encoding; this one uses Encoding.Default.
  byte[] arr = new byte[X_B.Count];
  X_B.ToBytes(arr, 0, X_B.Count);
  Result = System.Text.Encoding.Default.GetString(arr);
  return Result;
  }

// Method bytes_to_utf8
public static String M_Bytes_to_utf8(AL4.ArrayByte X_B) {
  String Result = "";
  byte[] arr = new byte[X_B.Count];
  X_B.ToBytes(arr, 0, X_B.Count);
  Result = System.Text.Encoding.UTF8.GetString(arr);
  return Result;
  }

// Method bytes_to_utf7
public static String M_Bytes_to_utf7(AL4.ArrayByte X_B) {
  String Result = "";
  byte[] arr = new byte[X_B.Count];
  X_B.ToBytes(arr, 0, X_B.Count);
  Result = System.Text.Encoding.UTF7.GetString(arr);
  return Result;
  }

// Method bytes_to_utf16
public static String M_Bytes_to_utf16(AL4.ArrayByte X_B) {
  String Result = "";
  byte[] arr = new byte[X_B.Count];
  X_B.ToBytes(arr, 0, X_B.Count);
  Result = System.Text.Encoding.Unicode.GetString(arr);
  return Result;
  }

// Method bytes_to_utf16_big
public static String M_Bytes_to_utf16_big(AL4.ArrayByte X_B) {
  String Result = "";
  byte[] arr = new byte[X_B.Count];
  X_B.ToBytes(arr, 0, X_B.Count);
  Result = System.Text.Encoding.BigEndianUnicode.GetString(arr);
  return Result;
  }

// Method bytes_to_utf32
public static String M_Bytes_to_utf32(AL4.ArrayByte X_B) {
  String Result = "";
  byte[] arr = new byte[X_B.Count];
  X_B.ToBytes(arr, 0, X_B.Count);
  // ASCIIEncoding.UTF32 is the inherited static Encoding.UTF32, so this decodes little-endian
  // UTF-32.
  Result = System.Text.ASCIIEncoding.UTF32.GetString(arr);
  return Result;
  }

// Method bytes_to_utf32_big
public static String M_Bytes_to_utf32_big(AL4.ArrayByte X_B) {
  String Result = "";
  byte[] arr = new byte[X_B.Count];
  X_B.ToBytes(arr, 0, X_B.Count);
  // Reverses each full 4-byte group so big-endian input turns into the little-endian order
  // Encoding.UTF32 reads; a trailing group of fewer than four bytes stays as it is.
  for(int i = 0; i <= arr.Length-4; i += 4) {
    byte q1 = arr[i];
    byte q2 = arr[i+1];
    byte q3 = arr[i+2];
    byte q4 = arr[i+3];
    arr[i] = q4;
    arr[i+1] = q3;
    arr[i+2] = q2;
    arr[i+3] = q1;
    }
  Result = System.Text.Encoding.UTF32.GetString(arr);
  return Result;
  }

// Method bytes_from_default
public static void M_Bytes_from_default(AL4.ArrayByte X_D, String X_S) {
  C_NATIVE_String_functions.M_Get_bytes_from_default(X_D, X_S);
  }

// Method bytes_from_ascii
public static void M_Bytes_from_ascii(AL4.ArrayByte X_D, String X_S) {
  // Each bytes_from_* helper replaces the contents of X_D: it clears X_D, encodes X_S, sets the
  // capacity, and appends the bytes one by one. The cast requires X_D to be a DynAByte, or an
  // InvalidCastException is thrown.
  X_D.Clear();
  byte[] arr = System.Text.Encoding.ASCII.GetBytes(X_S);
  ((AL4.DynAByte)X_D).Capacity = arr.Length;
  for(int i = 0; i < arr.Length; i++) X_D.Add(arr[i]);
  }

// Method bytes_from_utf8
public static void M_Bytes_from_utf8(AL4.ArrayByte X_D, String X_S) {
  X_D.Clear();
  byte[] arr = System.Text.Encoding.UTF8.GetBytes(X_S);
  ((AL4.DynAByte)X_D).Capacity = arr.Length;
  for(int i = 0; i < arr.Length; i++) X_D.Add(arr[i]);
  }

// Method bytes_from_utf7
public static void M_Bytes_from_utf7(AL4.ArrayByte X_D, String X_S) {
  X_D.Clear();
  byte[] arr = System.Text.Encoding.UTF7.GetBytes(X_S);
  ((AL4.DynAByte)X_D).Capacity = arr.Length;
  for(int i = 0; i < arr.Length; i++) X_D.Add(arr[i]);
  }

// Method bytes_from_utf16
public static void M_Bytes_from_utf16(AL4.ArrayByte X_D, String X_S) {
  X_D.Clear();
  byte[] arr = System.Text.Encoding.Unicode.GetBytes(X_S);
  ((AL4.DynAByte)X_D).Capacity = arr.Length;
  for(int i = 0; i < arr.Length; i++) X_D.Add(arr[i]);
  }

// Method bytes_from_utf16_big_endian
public static void M_Bytes_from_utf16_big_endian(AL4.ArrayByte X_D, String X_S) {
  X_D.Clear();
  byte[] arr = System.Text.Encoding.BigEndianUnicode.GetBytes(X_S);
  ((AL4.DynAByte)X_D).Capacity = arr.Length;
  for(int i = 0; i < arr.Length; i++) X_D.Add(arr[i]);
  }

// Method bytes_from_utf32
public static void M_Bytes_from_utf32(AL4.ArrayByte X_D, String X_S) {
  X_D.Clear();
  byte[] arr = System.Text.Encoding.UTF32.GetBytes(X_S);
  ((AL4.DynAByte)X_D).Capacity = arr.Length;
  for(int i = 0; i < arr.Length; i++) X_D.Add(arr[i]);
  }

// Method bytes_from_utf32_big_endian
public static void M_Bytes_from_utf32_big_endian(AL4.ArrayByte X_D, String X_S) {
  X_D.Clear();
  byte[] arr = System.Text.Encoding.UTF32.GetBytes(X_S);
  // UTF32.GetBytes yields little-endian groups of four bytes, whose length is always a multiple of
  // four, so i+3 stays in range; reversing each group gives big-endian order.
  for(int i = 0; i < arr.Length; i += 4) {
    byte q1 = arr[i]; byte q2 = arr[i+1];
    byte q3 = arr[i+2]; byte q4 = arr[i+3];
    arr[i] = q4; arr[i+1] = q3; arr[i+2] = q2; arr[i+3] = q1;
    }
  ((AL4.DynAByte)X_D).Capacity = arr.Length;
  for(int i = 0; i < arr.Length; i++) X_D.Add(arr[i]);
  }

// Method unicode_16_to_ansi
public static void M_Unicode16_to_Ansi(String X_U, AL4.ArrayByte X_A) {
  AL4.NATIVE_String_functions.Do_unicode16_to_ansi(X_U, X_A);
  }

// Method oem_to_string
public static String M_Oem_to_string(String X_Oem) {
  AL4.DynAStr args = new AL4.DynAStr();
  String Result = "";
  try {
  // Empty input returns "" without calling the native converter.
  if("".Equals(X_Oem)) return Result;
  // The list carries the input at index 0 and a slot at index 1, which M_do_Oem_to_string
  // overwrites with the converted text; finally clears the list.
  args.Add(X_Oem);
  args.Add(X_Oem);
  M_do_Oem_to_string(args);
  Result = args[1];
  return Result;
  }
  catch(OutOfMemoryException ex) { AL4.AL4_system.Any_exception(ex); if(AL4.AL4_system.Recursion_counter > 1) throw; return ""; }
  finally { args.Clear(); }
  }

// Method do_Oem_to_string
public static void M_do_Oem_to_string(AL4.ArrayStr X_S) {
  // Reads X_S[0] and writes the native conversion into X_S[1], so X_S needs at least two items.
  X_S[1] = AL4.NATIVE_String_functions.Do_oem_to_string(X_S[0]);
  }

}}
