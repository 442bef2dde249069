namespace AL4_project {
using System;
using System.Runtime.CompilerServices;
/// <summary>
/// Per-line display data for the editor. Fields are read and written by index through the RTTI
/// methods below, so indices 0 to 16 must match across every one of them.
/// </summary>
public class C_Line_markup : AL4.AL4_object {
public static int First_localize_item;
public static C_Line_markup   NoneObj_C_Line_markup;
public static C_Line_markup   DummyObj_C_Line_markup;
public int                   F_Line;
public bool                  F_Is_long_comment;
public AL4.Ref_obj           F_Ide_;
public AL4.Ref_obj           F_Source_;
public bool                  F_Is_hint;
public bool                  F_Is_big_header;
public bool                  F_Can_be_big;
public bool                  F_Has_highlighted_word;
public AL4.DynAInt             F_Mark;
public AL4.DynAStr             F_encode_char;
public bool                  F_Is_function_start;
public bool                  F_Is_block_start;
public int                   F_Block_level;
public bool                  F_Is_end_of_block;
public static AL4.FixAStr             DATA;

/// <summary>
/// Type code for this class; the RTTI layer identifies the class by this number.
/// </summary>
public override int RTTI_object_type() {
  return 46; //C_Line_markup
}

/// <summary>
/// Must equal the number of cases in each RTTI switch below. Adding a field means raising this
/// count and adding a case to every method.
/// </summary>
public override int RTTI_object_field_count() { return 17;} //total fields
/// <summary>
/// Order sets the field indices. Original_text and Text are declared further down but still take
/// indices 1 and 2.
/// </summary>
public override String RTTI_object_field_name(int index) {
	switch (index) {
	   case 0 : return "Line";
	   case 1 : return "Original_text";
	   case 2 : return "Text";
	   case 3 : return "Is_long_comment";
	   case 4 : return "Ide_";
	   case 5 : return "Source_";
	   case 6 : return "Is_hint";
	   case 7 : return "Is_big_header";
	   case 8 : return "Can_be_big";
	   case 9 : return "Has_highlighted_word";
	   case 10 : return "Mark";
	   case 11 : return "encode_char";
	   case 12 : return "Is_function_start";
	   case 13 : return "Is_block_start";
	   case 14 : return "Block_level";
	   case 15 : return "Is_end_of_block";
	   case 16 : return "DATA";
	}
	return "";
}
/// <summary>
/// What selects the attribute: 0 type code, 1 array dimension, 2 array serial, 3 flag, 4 current
/// length of a dynamic array. Any unknown index or What gives 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What) {
	switch (index) {
	   case 0 : {switch (What) {
	      // Type codes as used in this class: 1 for bool, 3 for int, 5 for string. Ide_ and
	      // Source_ have their own codes, 6 and 35.
	      case 0 : return 3; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 1 : {switch (What) {
	      case 0 : return 5; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 2 : {switch (What) {
	      case 0 : return 5; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 3 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 4 : {switch (What) {
	      case 0 : return 6; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 5 : {switch (What) {
	      case 0 : return 35; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 6 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 7 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 8 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 9 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 10 : {switch (What) {
	      case 0 : return 3; //type
	      case 1 : return 1; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      // Read at call time, so it returns the current element count of Mark.
	      case 4 : return F_Mark.Count; //dynamic dimension
	   }} break;
	   case 11 : {switch (What) {
	      case 0 : return 5; //type
	      case 1 : return 1; // array dimension
	      case 2 : return 0; // array serial
	      // encode_char is the only field whose flag is 0.
	      case 3 : return 0; // flag
	      case 4 : return F_encode_char.Count; //dynamic dimension
	   }} break;
	   case 12 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 13 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 14 : {switch (What) {
	      case 0 : return 3; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 15 : {switch (What) {
	      case 0 : return 1; //type
	      case 1 : return 0; // array dimension
	      case 2 : return 0; // array serial
	      case 3 : return 1; // flag
	      case 4 : return 0; //dynamic dimension
	   }} break;
	   case 16 : {switch (What) {
	      case 0 : return 5; //type
	      case 1 : return 1; // array dimension
	      // DATA is the only field marked with array serial 1. It is a fixed static table.
	      case 2 : return 1; // array serial
	      case 3 : return 1; // flag
	      case 4 : return DATA.Count; //dynamic dimension
	   }} break;
	}
	return 0;
}
/// <summary>
/// Only Original_text and Text hold strings here. Every other index, including an unknown one,
/// gives an empty string.
/// </summary>
public override String RTTI_object_get_string(int index, int Index_in_array) {
	switch (index) {
	   case 0 : return "";
	   case 1 : return F_Original_text;
	   case 2 : return F_Text;
	   case 3 : return "";
	   case 4 : return "";
	   case 5 : return "";
	   case 6 : return "";
	   case 7 : return "";
	   case 8 : return "";
	   case 9 : return "";
	   case 10 : return "";
	   case 11 : return "";
	   case 12 : return "";
	   case 13 : return "";
	   case 14 : return "";
	   case 15 : return "";
	}
	//0 without field
	return "";
}

/// <summary>
/// Returns true only when the index names a bool field and the value was stored. The caller uses
/// false to mean the field does not take a bool.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
	switch (index) {
	   case 0: return false;
	   case 1: return false;
	   case 2: return false;
	   case 3: F_Is_long_comment =  Value;
	       return true;
	   case 4: return false;
	   case 5: return false;
	   case 6: F_Is_hint =  Value;
	       return true;
	   case 7: F_Is_big_header =  Value;
	       return true;
	   case 8: F_Can_be_big =  Value;
	       return true;
	   case 9: F_Has_highlighted_word =  Value;
	       return true;
	   case 10: return false;
	   case 11: return false;
	   case 12: F_Is_function_start =  Value;
	       return true;
	   case 13: F_Is_block_start =  Value;
	       return true;
	   case 14: return false;
	   case 15: F_Is_end_of_block =  Value;
	       return true;
	   case 16: return false;
	}
	return false;
}

/// <summary>
/// Only Line (0) and Block_level (14) accept an int.
/// </summary>
public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
	switch (index) {
	   case 0: F_Line =  Value;
	       return true;
	   case 1: return false;
	   case 2: return false;
	   case 3: return false;
	   case 4: return false;
	   case 5: return false;
	   case 6: return false;
	   case 7: return false;
	   case 8: return false;
	   case 9: return false;
	   case 10: return false;
	   case 11: return false;
	   case 12: return false;
	   case 13: return false;
	   case 14: F_Block_level =  Value;
	       return true;
	   case 15: return false;
	   case 16: return false;
	}
	return false;
}

/// <summary>
/// This class has no real fields, so every index is refused.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
	switch (index) {
	   case 0: return false;
	   case 1: return false;
	   case 2: return false;
	   case 3: return false;
	   case 4: return false;
	   case 5: return false;
	   case 6: return false;
	   case 7: return false;
	   case 8: return false;
	   case 9: return false;
	   case 10: return false;
	   case 11: return false;
	   case 12: return false;
	   case 13: return false;
	   case 14: return false;
	   case 15: return false;
	   case 16: return false;
	}
	return false;
}

public override bool RTTI_object_set_string(int index, String Value, int Index_in_array) {
	switch (index) {
	   case 0: return false;
	   case 1: F_Original_text =  Value;
	       return true;
	   case 2: F_Text =  Value;
	       return true;
	   case 3: return false;
	   case 4: return false;
	   case 5: return false;
	   case 6: return false;
	   case 7: return false;
	   case 8: return false;
	   case 9: return false;
	   case 10: return false;
	   case 11: return false;
	   case 12: return false;
	   case 13: return false;
	   case 14: return false;
	   case 15: return false;
	   case 16: return false;
	}
	return false;
}


// constructor in dynamic space
public C_Line_markup   Write {//write access to object
 get { return (C_Line_markup)write;}
 set { write = value;}
}
public String F_Original_text = "";
public String F_Text = "";
public C_Line_markup() {//constructor
DO = new Methods_C_Line_markup(this);
}

public Methods_C_Line_markup Do {
	  get { return (Methods_C_Line_markup) DO;}
}

/// <summary>
/// The hard link uses mode 0 and the weak link mode 1. The caller receives the hard link.
/// </summary>
public static AL4.Ref_obj New() {//constructor
	C_Line_markup Result = new C_Line_markup();
	Result.hard_link = new AL4.Ref_obj(Result, 0);
	Result.weak_link = new AL4.Ref_obj(Result, 1);
	Result.Write = Result;
  // Every reference field starts at its class's NONE object rather than null, and the arrays start
  // empty.
  Do_init_fields(Result);
  return Result.hard_link;
}

public static void Do_init_fields(C_Line_markup Result) {
  Result.F_Line = 0;
  Result.F_Original_text = "";
  Result.F_Text = "";
  Result.F_Is_long_comment = false;
  Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
  Result.F_Source_ = C_Ide_source.NoneObj_C_Ide_source.hard_link;
  Result.F_Is_hint = false;
  Result.F_Is_big_header = false;
  Result.F_Can_be_big = false;
  Result.F_Has_highlighted_word = false;
  Result.F_Mark = new AL4.DynAInt();

  Result.F_encode_char = new AL4.DynAStr();

  Result.F_Is_function_start = false;
  Result.F_Is_block_start = false;
  Result.F_Block_level = 0;
  Result.F_Is_end_of_block = false;
}


/// <summary>
/// Unlike New, this skips Do_init_fields. Mark, encode_char, Ide_ and Source_ are left null, and
/// the hard link uses mode 2.
/// </summary>
public static AL4.Ref_obj New_nofields() {//constructor
	C_Line_markup Result = new C_Line_markup();
	Result.hard_link = new AL4.Ref_obj(Result, 2);
	Result.weak_link = new AL4.Ref_obj(Result, 1);
	Result.Write = Result;
  return Result.hard_link;
}

/// <summary>
/// Same as New, then the new object is attached to owner.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {//constructor
	AL4.Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Must run before any C_Line_markup reference field is read, because Do_init_fields and
/// NONE_obj_instance depend on these objects.
/// </summary>
public static void init_class_C_Line_markup() {
	NoneObj_C_Line_markup = (C_Line_markup)(New_nofields().Obj);
	// A count of -1 marks the NONE object as read-only.
	NoneObj_C_Line_markup.hard_link.Count = -1; // readonly
	NoneObj_C_Line_markup.Is_NONE_object = true; // readonly
	DummyObj_C_Line_markup = (C_Line_markup)(New_nofields().Obj);
	// Writes aimed at NONE go to Dummy, which absorbs them.
	NoneObj_C_Line_markup.write = DummyObj_C_Line_markup;
	// Both special objects get the no-op method set, so any method call on them does nothing and
	// returns a default value.
	NoneObj_C_Line_markup.DO = new Noneclass_C_Line_markup(NoneObj_C_Line_markup);
	DummyObj_C_Line_markup.DO = new Noneclass_C_Line_markup(DummyObj_C_Line_markup);
}

public override AL4.AL4_object NONE_base_obj() {
	return null;
}

public override AL4.Ref_obj NONE_obj_instance() {
	return NoneObj_C_Line_markup.hard_link;
}

// global subroutines and functions
///<param name="X_S">String</param>
///<param name="X_Pos">Int</param>
public static String M_get_ident(String X_S, int X_Pos)
{
	int V_Hi = 0;
	String V_Tx = "";
	int loop_limit1005 = (X_S.Length)+1;
	V_Hi = (X_Pos+1);
	// The last pass has V_Hi = length, where Single_symbol gives "" (no identifier character), so
	// an identifier that runs to the end of the line is returned there too. The loop only finishes
	// without assigning when X_Pos is at or past the length, and then the empty string is right.
	while (V_Hi < loop_limit1005) {
		// Every pass counts down the shared activity counter. When it goes below zero, the
		// long-operation check runs, so long scans stay interruptible.
		if((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter -1 ) < 0) AL4.AL4_system.check_long_operation();
		if (!(C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(X_S, V_Hi)) ))
		{
			// The substring ends one position before the first non-identifier character.
			V_Tx = AL4.AL4_system.Substring(X_S, X_Pos, V_Hi-1);
			return V_Tx;
		}
		V_Hi = V_Hi + 1; // for optimization
	}
	//
	return V_Tx; //154: return
}

static C_Line_markup() {
	First_localize_item = 0;
	// DATA holds a single empty entry.
	DATA = new AL4.FixAStr(new String[]{/* 17: */""});
}

} // end of class C_Line_markup
/// <summary>
/// Method set for the NONE and dummy objects. Every override is a no-op or returns false, 0 or an
/// empty string, so calls through NONE have no effect.
/// </summary>
public class Noneclass_C_Line_markup:Methods_C_Line_markup { 

public Noneclass_C_Line_markup(C_Line_markup obj_this): base(obj_this) {}

// overridden methods
public override void Erase() {//dynamic space clear
}

///<param name="X_Pa">String</param>
///<param name="X_Ne">String</param>
public override String M_provide_line_markups(String X_Pa, String X_Ne)
{
	return ""; //163: return
}

///<param name="X_P">Int</param>
///<param name="X_S">String</param>
public override void M_make_previous_ident_bold(int X_P, String X_S)
{
}

///<param name="X_P">Int</param>
///<param name="X_S">String</param>
public override bool M_before_ident_assignment_already(int X_P, String X_S)
{
	return false; //166: return
}

///<param name="X_P">Int</param>
///<param name="X_S">String</param>
public override int M_find_vertical_line_before(int X_P, String X_S)
{
	return 0; //170: return
}

///<param name="X_S">String</param>
///<param name="X_Index_char">Int</param>
public override void M_markup_bracket_pairs(String X_S, int X_Index_char)
{
}

///<param name="X_S">String</param>
public override bool M_is_comment_to_end(String X_S)
{
	return false; //173: return
}

///<param name="X_S">String</param>
///<param name="X_Index">Int</param>
public override void M_markup_encoded_char(String X_S, int X_Index)
{
}

///<param name="X_S">String</param>
///<param name="X_Index">Int</param>
public override void M_markup_ghost_chars(String X_S, int X_Index)
{
}

///<param name="X_S">String</param>
public override bool M_is_big_header(String X_S)
{
	return false; //178: return
}

///<param name="X_Code">String</param>
public override bool M_is_encoded_char(String X_Code)
{
	return false; //183: return
}

///<param name="X_S">String</param>
///<param name="X_Selected_id">String</param>
public override bool M_provide_markups_other_lang(String X_S, String X_Selected_id)
{
	return false; //184: return
}

///<param name="X_S">String</param>
///<param name="X_Index_char">Int</param>
///<param name="X_Selected_id">String</param>
public override void M_highlight_selected_id(String X_S, int X_Index_char, String X_Selected_id)
{
}

///<param name="X_S">String</param>
///<param name="X_From">Int</param>
public override int M_find_end_of_long_comment(String X_S, int X_From)
{
	return 0; //187: return
}
} // end of class Noneclass_C_Line_markup
} // file namespace
