using System;
using System.Windows.Forms;

using AL4;

namespace AL4_project
{
/// <summary>
/// Method set used by the NONE and dummy objects: every operation does nothing and returns false, 0
/// or an empty string, so calls on an unset translation have no effect.
/// </summary>
public class Noneclass_C_Translation: Methods_C_Translation
{
	public Noneclass_C_Translation( C_Translation obj_this): base(obj_this)
	{}
	public override void Erase() {}
	public override void M_execute() {}
	public override bool M_has_special_symbols( string X_S) { return false; }
	public override void M_Fill_dictionary_keywords() {}
	public override void M_Fill_dictionary_modifiers() {}
	public override void M_check_duplicated_keywords() {}
	public override void M_check_duplicated_1_keyword( string X_Keyw, int X_Index) {}
	public override void M_check_duplicated_2_keyword( string X_Keyw) {}
	public override void M_Expand_dictionary() {}
	public override string M_translate_line( string X_S) { return ""; }
	public override int M_find_letter_or_QU( string X_S, int X_Pos) { return 0; }
	public override int M_find_end_of_ident( string X_S, int X_Pos) { return 0; }
	public override int M_find_2_words_keyword( string X_Key1, string X_Key2) { return 0; }
	public override int M_find_special_symbol( string X_S, int X_Pos) { return 0; }
	public override int M_find_function_call( string X_Name) { return 0; }
}
public class C_Translation: AL4_object
{
	public Methods_C_Translation Do { get { return (Methods_C_Translation)DO; } }
	public static int First_localize_item = 436;
	public static C_Translation NoneObj_C_Translation;
	public static C_Translation DummyObj_C_Translation;
	
	public C_Translation Write
	{
		get { return (C_Translation)write; }
		set { write = value; }
		}
	public Ref_obj F_Parse = null;
	public DynAStr F_National_keyw = null;
	public DynAStr F_Canonical_keyw = null;
	public DynABool F_Having_spaces = null;
	public DynABool F_Having_special_symbols = null;
	public string F_Special_symbols = "";
	public int F_Start_check = 0;
	public string F_Source_k = "";
	public int F_Source_i = 0;
	public int F_national_keyw_index = 0;
	public string F_variant_looking = "";
	public int F_variant_index = 0;
	public static FixAStr DATA = new FixAStr(new string[]{""});
	public C_Translation()
	{
		DO = new Methods_C_Translation(this);
	}
	public override int RTTI_object_type()
	{
		return 75; //type number of C_Translation RTTI type
	}
	public override int RTTI_object_field_count()
	{
		return 13;
	}
	/// <summary>
	/// Field indexes 0 to 12 here must match RTTI_object_field_count and the cases in the other
	/// RTTI methods.
	/// </summary>
	public override string RTTI_object_field_name( int index)
	{ switch (index)
	  { case 0 : return "Parse";
		case 1 : return "National_keyw";
		case 2 : return "Canonical_keyw";
		case 3 : return "Having_spaces";
		case 4 : return "Having_special_symbols";
		case 5 : return "Special_symbols";
		case 6 : return "Start_check";
		case 7 : return "Source_k";
		case 8 : return "Source_i";
		case 9 : return "national_keyw_index";
		case 10 : return "variant_looking";
		case 11 : return "variant_index";
		case 12 : return "DATA";
		}
		return "";
	}
	public override int RTTI_object_info_field( int index, int What)
	{ switch (index)
	  { case 0: //Parse "Parse"
		switch (What)
		 {case 0 : //kind of field
			return 79; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return 0;
		 }
		 break;
		case 1: //National_keyw "National_keyw"
		switch (What)
		 {case 0 : //kind of field
			return 5; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 1; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return F_National_keyw.Count;
		 }
		 break;
		case 2: //Canonical_keyw "Canonical_keyw"
		switch (What)
		 {case 0 : //kind of field
			return 5; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 1; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return F_Canonical_keyw.Count;
		 }
		 break;
		case 3: //Having_spaces "Having_spaces"
		switch (What)
		 {case 0 : //kind of field
			return 1; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 1; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return F_Having_spaces.Count;
		 }
		 break;
		case 4: //Having_special_symbols "Having_special_symbols"
		switch (What)
		 {case 0 : //kind of field
			return 1; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 1; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return F_Having_special_symbols.Count;
		 }
		 break;
		case 5: //Special_symbols "Special_symbols"
		switch (What)
		 {case 0 : //kind of field
			return 5; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return 0;
		 }
		 break;
		case 6: //Start_check "Start_check"
		switch (What)
		 {case 0 : //kind of field
			return 3; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return 0;
		 }
		 break;
		case 7: //Source_k "Source_k"
		switch (What)
		 {case 0 : //kind of field
			return 5; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return 0;
		 }
		 break;
		case 8: //Source_i "Source_i"
		switch (What)
		 {case 0 : //kind of field
			return 3; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return 0;
		 }
		 break;
		case 9: //national_keyw_index "national_keyw_index"
		switch (What)
		 {case 0 : //kind of field
			return 3; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 0; case 4 :
			return 0;
		 }
		 break;
		case 10: //variant_looking "variant_looking"
		switch (What)
		 {case 0 : //kind of field
			return 5; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 0; case 4 :
			return 0;
		 }
		 break;
		case 11: //variant_index "variant_index"
		switch (What)
		 {case 0 : //kind of field
			return 3; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 0; case 2 : //AST parameter
			return 0; case 3 : //length for Dyn arrays
			return 0; case 4 :
			return 0;
		 }
		 break;
		case 12: //DATA "DATA"
		switch (What)
		 {case 0 : //kind of field
			return 5; case 1 : // Arrayes count - always 0 for not array objects. For dynamic array - always 1;
			return 1; case 2 : //AST parameter
			return 1; case 3 : //length for Dyn arrays
			return 1; case 4 :
			return DATA.Count;
		 }
		 break;
};	return 0;
}
public override string RTTI_object_get_string( int index, int  Index_in_array)
{
  switch (index)
	  { case 0 : //Parse
		return "";
		case 1 : //National_keyw
		return "";
		case 2 : //Canonical_keyw
		return "";
		case 3 : //Having_spaces
		return "";
		case 4 : //Having_special_symbols
		return "";
		case 5 : //Special_symbols
		return F_Special_symbols;
		case 6 : //Start_check
		return "";
		case 7 : //Source_k
		return F_Source_k;
		case 8 : //Source_i
		return "";
		case 9 : //national_keyw_index
		return "";
		case 10 : //variant_looking
		return F_variant_looking;
		case 11 : //variant_index
		return "";
		case 12 : //DATA
		return "";
		}
		return "";
}
public override bool RTTI_object_set_bool( int index, bool Value, int  Index_in_array)
{ 	switch (index)
	{ case 0 :
	   { //Parse
		return false;
	   }
	   case 1 :
	   { //National_keyw
		return false;
	   }
	   case 2 :
	   { //Canonical_keyw
		return false;
	   }
	   case 3 :
	   { //Having_spaces
		return false;
	   }
	   case 4 :
	   { //Having_special_symbols
		return false;
	   }
	   case 5 :
	   { //Special_symbols
		return false;
	   }
	   case 6 :
	   { //Start_check
		return false;
	   }
	   case 7 :
	   { //Source_k
		return false;
	   }
	   case 8 :
	   { //Source_i
		return false;
	   }
	   case 9 :
	   { //national_keyw_index
		return false;
	   }
	   case 10 :
	   { //variant_looking
		return false;
	   }
	   case 11 :
	   { //variant_index
		return false;
	   }
	   case 12 :
	   { //DATA
		return false;
	   }

};
	return false;
}
/// <summary>
/// Only the integer fields Start_check, Source_i, national_keyw_index and variant_index can be set;
/// all other indexes return false.
/// </summary>
public override bool RTTI_object_set_int( int index, int Value, int  Index_in_array)
{ 	switch (index)
	{ case 0 :
	   { //Parse
		return false;
	   }
	   case 1 :
	   { //National_keyw
		return false;
	   }
	   case 2 :
	   { //Canonical_keyw
		return false;
	   }
	   case 3 :
	   { //Having_spaces
		return false;
	   }
	   case 4 :
	   { //Having_special_symbols
		return false;
	   }
	   case 5 :
	   { //Special_symbols
		return false;
	   }
	   case 6 :
	   { //Start_check
		F_Start_check = Value;
		return true;
	   }
	   case 7 :
	   { //Source_k
		return false;
	   }
	   case 8 :
	   { //Source_i
		F_Source_i = Value;
		return true;
	   }
	   case 9 :
	   { //national_keyw_index
		F_national_keyw_index = Value;
		return true;
	   }
	   case 10 :
	   { //variant_looking
		return false;
	   }
	   case 11 :
	   { //variant_index
		F_variant_index = Value;
		return true;
	   }
	   case 12 :
	   { //DATA
		return false;
	   }

};
	return false;
}
public override bool RTTI_object_set_real( int index, double Value, int  Index_in_array)
{ 	switch (index)
	{ case 0 :
	   { //Parse
		return false;
	   }
	   case 1 :
	   { //National_keyw
		return false;
	   }
	   case 2 :
	   { //Canonical_keyw
		return false;
	   }
	   case 3 :
	   { //Having_spaces
		return false;
	   }
	   case 4 :
	   { //Having_special_symbols
		return false;
	   }
	   case 5 :
	   { //Special_symbols
		return false;
	   }
	   case 6 :
	   { //Start_check
		return false;
	   }
	   case 7 :
	   { //Source_k
		return false;
	   }
	   case 8 :
	   { //Source_i
		return false;
	   }
	   case 9 :
	   { //national_keyw_index
		return false;
	   }
	   case 10 :
	   { //variant_looking
		return false;
	   }
	   case 11 :
	   { //variant_index
		return false;
	   }
	   case 12 :
	   { //DATA
		return false;
	   }

};
	return false;
}
public override bool RTTI_object_set_string( int index, string Value, int  Index_in_array)
{ 	switch (index)
	{ case 0 :
	   { //Parse
		return false;
	   }
	   case 1 :
	   { //National_keyw
		return false;
	   }
	   case 2 :
	   { //Canonical_keyw
		return false;
	   }
	   case 3 :
	   { //Having_spaces
		return false;
	   }
	   case 4 :
	   { //Having_special_symbols
		return false;
	   }
	   case 5 :
	   { //Special_symbols
		F_Special_symbols = Value; {  return true; }
	   }
	   case 6 :
	   { //Start_check
		return false;
	   }
	   case 7 :
	   { //Source_k
		F_Source_k = Value; {  return true; }
	   }
	   case 8 :
	   { //Source_i
		return false;
	   }
	   case 9 :
	   { //national_keyw_index
		return false;
	   }
	   case 10 :
	   { //variant_looking
		F_variant_looking = Value; {  return true; }
	   }
	   case 11 :
	   { //variant_index
		return false;
	   }
	   case 12 :
	   { //DATA
		return false;
	   }

};
	return false;
}
public static Ref_obj New()
{
	C_Translation New_obj = new C_Translation();
	// The hard link is the reference handed to callers; the weak link is made with kind 1 and the
	// hard link with kind 0, unlike New_nofields which uses kind 2.
	New_obj.hard_link = new Ref_obj(New_obj, 0);
	New_obj.weak_link = new Ref_obj(New_obj, 1);
	New_obj.Write = New_obj;
	Do_init_fields(New_obj);
	return New_obj.hard_link;
}
public static void Do_init_fields(C_Translation Result)
{	Result.F_Parse = C_Text_parser.NoneObj_C_Text_parser.hard_link;
	Result.F_National_keyw = new DynAStr();
	Result.F_Canonical_keyw = new DynAStr();
	Result.F_Having_spaces = new DynABool();
	Result.F_Having_special_symbols = new DynABool();
	Result.F_Special_symbols = "";
	Result.F_Start_check = 0;
	Result.F_Source_k = "";
	Result.F_Source_i = 0;
	Result.F_national_keyw_index = 0;
	Result.F_variant_looking = "";
	Result.F_variant_index = 0;
	}
/// <summary>
/// Creates the object without initialising fields; used for the NONE and dummy objects, whose
/// arrays stay null.
/// </summary>
public static Ref_obj New_nofields()
{
	C_Translation New_obj = new C_Translation();
	New_obj.hard_link = new Ref_obj(New_obj, 2);
	New_obj.weak_link = new Ref_obj(New_obj, 1);
	New_obj.Write = New_obj;
	return New_obj.hard_link;
}
public static Ref_obj New_owned( Ref_obj owner)
{
	Ref_obj new_Item = New();
	// The object is created first and only then given an owner, so New's field setup is complete
	// before ownership is recorded.
	new_Item.Obj.Owned_by(owner);
	return new_Item;
}
public static void M_Translate_class_from( string X_Lang, Ref_obj X_P, bool X_Write)
{
	// Result and Save_file start as the NONE objects' hard links so the finally block can always
	// release them, even when the method returns early or throws before real objects are assigned.
	Ref_obj Result = NoneObj_C_Translation.hard_link;
	Ref_obj Save_file = C_Text_file.NoneObj_C_Text_file.hard_link;
	string S = "";
	try{
	// The translated flag is checked and set before any work, so a second call on the same parser
	// returns at once and a failure later in this method still leaves it marked as translated.
	if (((C_Text_parser)X_P.Obj).F_Translated) return;
	((C_Text_parser)(X_P.Obj.write)).F_Translated = true;
	C_Localize_str.M_Localize( X_Lang, "K", X_Write);
	((C_Text_parser)(X_P.Obj.write)).F_Language_keyw = X_Lang;
	Object_assign_hard( ref Result, C_Translation.New().Obj);
	Object_assign_hard( ref ((C_Translation)Result.Obj.write).F_Parse, X_P.Obj);
	((C_Translation)Result.Obj).Do.CONSTRUCT();
	((C_Translation)Result.Obj).Do.M_execute();
	((C_Text_parser)X_P.Obj).Do.M_Remove_comments();
	// The canonical text is written next to the source as its full path plus ".canonical", e.g.
	// "a.txt" becomes "a.txt.canonical"; an existing file of that name is the one targeted.
	AL4_system.Write( "saving canonical to: "+((C_Text_parser)X_P.Obj).F_Full_path+".canonical\r\n");
	Object_assign_hard( ref Save_file, C_Text_file.New().Obj);
	((C_Text_file)(Save_file.Obj.write)).F_Path = ((C_Text_parser)X_P.Obj).F_Full_path+".canonical";
	((C_Text_file)Save_file.Obj).Do.M_Save( ((C_Text_parser)X_P.Obj).F_Source);
	int C=((C_Translation)Result.Obj).F_Canonical_keyw.Count;
	for( int I=0; I < C; I++)
	{	S = ((C_Translation)Result.Obj).F_Canonical_keyw.get_str(I);
		// Each step decrements the shared activity counter; once it goes below zero
		// check_long_operation is called, which keeps long loops under the system's long-operation
		// check.
		AL4_system.global_activity_counter -= 1; if (AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();};
      	int I_SWITCH1=-1;
      	string I_SWITCH2 = S;
      	// The first character picks the case cheaply and the full string is compared only inside
      	// it; an empty keyword switches on 0 and leaves I_SWITCH1 at -1, so nothing is recorded.
      	switch (I_SWITCH2.Length>0 ? I_SWITCH2[0] : 0)
      	{case 'D': if (I_SWITCH2 == @"DUMMY")  I_SWITCH1 =0; break;
      	case 'T': if (I_SWITCH2 == @"TEMP")  I_SWITCH1 =1; break;
      	}
      	switch (I_SWITCH1)
		{
		case 0:
		((C_Text_parser)(X_P.Obj.write)).F_Dummy_word = ((C_Translation)Result.Obj).F_National_keyw.get_str(I);
		break;
		case 1:
		((C_Text_parser)(X_P.Obj.write)).F_Temp_word = ((C_Translation)Result.Obj).F_National_keyw.get_str(I);
		break;
		}
	}
	}
	finally{
	Result.Ref_dec_hard();
	Save_file.Ref_dec_hard();
	}
}
public static bool M_Is_uppercase( string X_Letter)
{
	bool Result = false;
	// A letter counts as uppercase when its code is 1280 or higher, or when it equals its own
	// uppercase form; characters with no case, such as digits, therefore also count as uppercase.
	Result = C_String_functions.M_Ord( AL4_system.Single_symbol( X_Letter,0)) >= 1280
	    || AL4_system.Single_symbol( X_Letter,0).Equals( C_String_functions.M_Upper( AL4_system.Single_symbol( X_Letter,0)));
	return Result;
}
public static int M_skip_spaces( string X_S, int X_Pos)
{
	int Result = 0;
	int I = 0;
	int FOR_LIMIT1 = X_S.Length - 1;
	FOR_LIMIT1++;
	// Scanning starts at X_Pos; when X_Pos is at or past the end the loop does not run and the
	// string length is returned.
	for( I = X_Pos; I < FOR_LIMIT1; I++)
	{ AL4_system.global_activity_counter -= 1; if (AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();};
   	 // Only space and tab are skipped; other whitespace such as line breaks stops the scan.
   	 if (!(" \t").Contains( AL4_system.Single_symbol( X_S,I)))
   	 {
   	 	Result = I;
		return Result;
	 }
	}
	// Reaching the end without a non-blank character yields X_S.Length, so callers must treat the
	// length as "not found" rather than as an index.
	Result = X_S.Length;
	return Result;
}
public static int M_find_symbol( string X_S, int X_Pos, string X_Sym)
{
	int Result = 0;
	int I = 0;
	int FOR_LIMIT2 = X_S.Length - 1;
	FOR_LIMIT2++;
	for( I = X_Pos; I < FOR_LIMIT2; I++)
	{ AL4_system.global_activity_counter -= 1; if (AL4_system.global_activity_counter < 0) {AL4_system.check_long_operation();};
   	 if (X_Sym.Equals( AL4_system.Single_symbol( X_S,I)))
   	 {
   	 	Result = I;
		return Result;
	 }
	}
	// As with M_skip_spaces, X_S.Length means the symbol was not found from X_Pos onward; for
	// "a=b" from 0 looking for "=", the result is 1.
	Result = X_S.Length;
	return Result;
}
/// <summary>
/// The NONE object gets hard_link.Count -1 and writes go to a separate dummy, so stores through the
/// NONE object never change it; both use Noneclass_C_Translation, whose methods do nothing.
/// </summary>
public static void init_class_C_Translation()
{	//Creating NONE object
	NoneObj_C_Translation = (C_Translation)New_nofields().Obj ;
	NoneObj_C_Translation.hard_link.Count = -1;
	NoneObj_C_Translation.Is_NONE_object = true;
	DummyObj_C_Translation = (C_Translation)New_nofields().Obj ;
	NoneObj_C_Translation.write = DummyObj_C_Translation;
	NoneObj_C_Translation.DO = new Noneclass_C_Translation( NoneObj_C_Translation);
	DummyObj_C_Translation.DO = new Noneclass_C_Translation( DummyObj_C_Translation);
}
public override AL4_object NONE_base_obj()
{
	return null;
}
public override Ref_obj NONE_obj_instance()
{
	return NoneObj_C_Translation.hard_link;
}
}
}
