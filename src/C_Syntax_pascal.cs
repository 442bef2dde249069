using System;
namespace AL4_project
{
using AL4;

// 
// Function syntax of pascal
// ------------------------------
// 
public class C_Syntax_pascal : C_Other_languages
{
	public static int First_localize_item;
	public static C_Syntax_pascal NoneObj_C_Syntax_pascal;
	public static C_Syntax_pascal DummyObj_C_Syntax_pascal;
	// 
	// Pascal keywords
	//   They can not be used as identifiers
	// 
	public static FixAStr DATA;
	public override int RTTI_object_type()
	{
		return 95;
	}
	public override int RTTI_object_field_count()
	{
		return 11;
	}
	public override string RTTI_object_field_name(int index)
	{
		switch (index)
		{
			case 0: //  58
				return "Registered_syntaxes_";
			//  (in C_Syntax)
			case 1: //  151
				return "Language";
			//  (in C_Syntax)
			case 2: //  "Long_comment_start"
				return "Long_comment_start";
			case 3: //  "Long_comment_end"
				return "Long_comment_end";
			case 4: //  "Comment_at_start"
				return "Comment_at_start";
			case 5: //  "Comment_to_end"
				return "Comment_to_end";
			case 6: //  "String_start"
				return "String_start";
			case 7: //  177
				return "Ending_statements";
			//  (in C_Text_parser)
			case 8: //  425
				return "DATA";
			//  (in C_Text_parser)
			case 9: //  "indent"
				return "indent";
			case 10: //  425
				return "DATA";
			//  (in C_Text_parser)
			//  (in C_Other_languages)
			//  (in C_Syntax)
		}
		return "";
	}
	public override int RTTI_object_info_field(int index, int What)
	{
		switch (index)
		{
			case 0: //  58
				switch (What)
				{
					case 0: //  55
						return 55;
					case 1: //  mtp_var
						return 1;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						// Array fields report their current element count here; scalar fields
						// report 0.
						return F_Registered_syntaxes_.Count;
				}
				break;
			case 1: //  151
				switch (What)
				{
					case 0: //  155
						return 155;
					case 1: //  mtp_var
						return 0;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return 0;
				}
				break;
			case 2: //  "Long_comment_start"
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 1;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return F_Long_comment_start.Count;
				}
				break;
			case 3: //  "Long_comment_end"
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 1;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return F_Long_comment_end.Count;
				}
				break;
			case 4: //  "Comment_at_start"
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 1;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return F_Comment_at_start.Count;
				}
				break;
			case 5: //  "Comment_to_end"
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 1;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return F_Comment_to_end.Count;
				}
				break;
			case 6: //  "String_start"
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 0;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return 0;
				}
				break;
			case 7: //  177
				switch (What)
				{
					case 0: //  1
						return 1;
					//  (in C_boolean)
					case 1: //  mtp_var
						return 0;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return 0;
				}
				break;
			case 8: //  425
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 1;
					case 2: //  mtp_is_obj
						return 1;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return DATA.Count;
				}
				break;
			case 9: //  "indent"
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 0;
					case 2: //  mtp_is_obj
						return 0;
					case 3: //  mtp_has_rw_props
						return 0;
					case 4: //  mtp_is_ref_obj_array
						return 0;
				}
				break;
			case 10: //  425
				switch (What)
				{
					case 0: //  5
						return 5;
					//  (in C_acc_type)
					case 1: //  mtp_var
						return 1;
					case 2: //  mtp_is_obj
						return 1;
					case 3: //  mtp_has_rw_props
						return 1;
					case 4: //  mtp_is_ref_obj_array
						return DATA.Count;
				}
				break;
		}
		return 0;
	}
	public override string RTTI_object_get_string(int index, int Index_in_array)
	{
		switch (index)
		{
			case 0: //  58
				return ""; //  (in C_Syntax)
			//  (in C_Syntax)
			case 1: //  151
				return ""; //  (in C_Syntax)
			//  (in C_Syntax)
			case 2: //  "Long_comment_start"
				return ""; //  (in C_Syntax)
			//  (in C_Syntax)
			case 3: //  "Long_comment_end"
				return ""; //  (in C_Syntax)
			//  (in C_Syntax)
			case 4: //  "Comment_at_start"
				return ""; //  (in C_Syntax)
			//  (in C_Syntax)
			case 5: //  "Comment_to_end"
				return ""; //  (in C_Syntax)
			//  (in C_Syntax)
			case 6: //  "String_start"
				return F_String_start;
			//  (file: C_Other_languages.al4, line: 534)
			case 7: //  177
				return ""; //  (in C_Syntax)
			//  (in C_Syntax)
			case 8: //  425
				return ""; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 9: //  "indent"
				return F_indent;
			//  (file: C_Other_languages.al4, line: 693)
			case 10: //  425
				return ""; //  (in C_Text_parser)
			//  (in C_Text_parser)
		}
		return "";
	}
	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
	{
		switch (index)
		{
			case 0: //  58
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 1: //  151
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 2: //  "Long_comment_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 3: //  "Long_comment_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 4: //  "Comment_at_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 5: //  "Comment_to_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 6: //  "String_start"
				return false;
			//  (in C_identifier)
			case 7: //  177
				F_Ending_statements = Value;
				return true;
			//  (file: C_Other_languages.al4, line: 525)
			case 8: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 9: //  "indent"
				return false;
			//  (in C_identifier)
			case 10: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
		}
		return false;
	}
	public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
	{
		switch (index)
		{
			case 0: //  58
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 1: //  151
				// Language is stored as a byte, so values outside 0 to 255 wrap silently.
				F_Language = (byte)Value;
				return true;
			//  (file: C_Other_languages.al4, line: 517)
			case 2: //  "Long_comment_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 3: //  "Long_comment_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 4: //  "Comment_at_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 5: //  "Comment_to_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 6: //  "String_start"
				return false;
			//  (in C_identifier)
			case 7: //  177
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 8: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 9: //  "indent"
				return false;
			//  (in C_identifier)
			case 10: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
		}
		return false;
	}
	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
	{
		switch (index)
		{
			case 0: //  58
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 1: //  151
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 2: //  "Long_comment_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 3: //  "Long_comment_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 4: //  "Comment_at_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 5: //  "Comment_to_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 6: //  "String_start"
				return false;
			//  (in C_identifier)
			case 7: //  177
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 8: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 9: //  "indent"
				return false;
			//  (in C_identifier)
			case 10: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
		}
		return false;
	}
	public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
	{
		switch (index)
		{
			case 0: //  58
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 1: //  151
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 2: //  "Long_comment_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 3: //  "Long_comment_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 4: //  "Comment_at_start"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 5: //  "Comment_to_end"
				return false; //  (in C_Syntax)
			//  (in C_Syntax)
			case 6: //  "String_start"
				F_String_start = Value;
				return true;
			//  (file: C_Other_languages.al4, line: 551)
			case 7: //  177
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 8: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
			case 9: //  "indent"
				F_indent = Value;
				return true;
			//  (file: C_Other_languages.al4, line: 711)
			case 10: //  425
				return false; //  (in C_Text_parser)
			//  (in C_Text_parser)
		}
		return false;
	}
	public C_Syntax_pascal Write
	{
		get
		{
			return (C_Syntax_pascal)write;
		}
		set
		{
			write = value;
		}
	}
	public static Ref_obj New()
	{
		C_Syntax_pascal result = new C_Syntax_pascal();
		// The hard link is what callers get back; the weak link is made at the same time so both
		// exist before fields are initialised.
		result.hard_link = new Ref_obj(result, 0);
		result.weak_link = new Ref_obj(result, 1);
		result.Write = result;
		Do_init_fields(result);
		return result.hard_link;
	}
	public static void Do_init_fields(C_Syntax_pascal Result)
	{
		Result.F_Registered_syntaxes_ = (new DynAObjWeak(C_Other_languages.NoneObj_C_Other_languages.hard_link));
		Result.F_Language = 0;
		Result.F_Long_comment_start = new DynAStr();
		Result.F_Long_comment_end = new DynAStr();
		Result.F_Comment_at_start = new DynAStr();
		Result.F_Comment_to_end = new DynAStr();
		Result.F_String_start = "";
		Result.F_Ending_statements = false;
		Result.F_indent = "";
	}
	public static Ref_obj New_nofields()
	{
		C_Syntax_pascal result = new C_Syntax_pascal();
		// Unlike New, fields are not initialised here, so members such as the comment arrays stay
		// at their constructor defaults.
		result.hard_link = new Ref_obj(result, 2);
		result.weak_link = new Ref_obj(result, 1);
		result.Write = result;
		return result.hard_link;
	}
	public static Ref_obj New_owned(Ref_obj owner)
	{
		Ref_obj result = New();
		// The object is fully initialised by New before ownership is attached.
		result.Obj.Owned_by(owner);
		return result;
	}
	// ===================
	// All pascal syntax
	// ===================
	public static void init_class_C_Syntax_pascal()
	{
		// The NONE object is built without fields, and a hard link count of -1 marks it apart from
		// live objects.
		NoneObj_C_Syntax_pascal = (C_Syntax_pascal)New_nofields().Obj;
		NoneObj_C_Syntax_pascal.hard_link.Count = -1;
		NoneObj_C_Syntax_pascal.Is_NONE_object = true;
		DummyObj_C_Syntax_pascal = (C_Syntax_pascal)New_nofields().Obj;
		// Writes aimed at the NONE object are sent to the dummy object, so the shared NONE
		// instance keeps its state.
		NoneObj_C_Syntax_pascal.write = DummyObj_C_Syntax_pascal;
		NoneObj_C_Syntax_pascal.DO = new Noneclass_C_Syntax_pascal(NoneObj_C_Syntax_pascal);
		DummyObj_C_Syntax_pascal.DO = new Noneclass_C_Syntax_pascal(DummyObj_C_Syntax_pascal);
	}
	public override AL4_object NONE_base_obj()
	{
		return C_Other_languages.NoneObj_C_Other_languages;
	}
	public override Ref_obj NONE_obj_instance()
	{
		return NoneObj_C_Syntax_pascal.hard_link;
	}
	public Methods_C_Syntax_pascal Do
	{
		get
		{
			return (Methods_C_Syntax_pascal)DO;
		}
	}
	public string F_indent = "";
	public C_Syntax_pascal(): base()
	{
		DO = new Methods_C_Syntax_pascal(this);
	}
	public static string M_remove_to_space(string X_S)
	{
		int P = 0;
		//  Find space
		int T = 0;
		//  Find tab
		int Pos = 0;
		string Result = "";
		//  Init
		//  Find space
		P = AL4_system.Find_str(X_S, " ");
		//  Find breaking char
		T = AL4_system.Find_str(X_S, ((char)9).ToString());
		// A tab wins only when it comes before the first space or no space exists, so P ends as
		// the earliest blank of either kind, or -1 when the line has none.
		if (T >= 0 && (P < 0 || T < P))
		{
			P = T;
		}
		//  Yes, find
		if (P < 0)
		{
			// With no blank the whole input comes back untrimmed; an empty input also lands here
			// and yields an empty string.
			Result = X_S;
		}
		else
		{
			//  Substring
			Result = C_String_functions.M_Trim(AL4_system.Substring(X_S, P + 1, X_S.Length - 1));
		}
		return Result;
	}
	public static string M_operation(Ref_obj X_P)
	{
		string Result = "", C = "";
		int OP = 0;
		try
		{
			//  Init by error
			((C_Text_parser)X_P.Obj).Do.M_Skip_sp();
			//  Op. serach
			OP = -1;
			//  Init
			C = ((C_Text_parser)X_P.Obj).Do.M_Next_char();
			// Appending a NUL lets an empty M_Next_char result be switched on safely; it matches
			// no case and leaves OP at -1.
			switch ((C + "\0")[0])
			{
				case '+': //  +=
					if (C == "+")
					{
						// Group 0 operators are always one character here: the same character is
						// read again and skipped once.
						OP = 0;
					}
					break;
				case '-': //  -=
					if (C == "-")
					{
						OP = 0;
					}
					break;
				case '/': //  /=
					if (C == "/")
					{
						OP = 0;
					}
					break;
				case '%': //  %=
					if (C == "%")
					{
						OP = 0;
					}
					break;
				case '^': //  ^=
					if (C == "^")
					{
						OP = 0;
					}
					break;
				case '$': //  $=
					if (C == "$")
					{
						OP = 0;
					}
					break;
				case '#': //  #=
					if (C == "#")
					{
						OP = 0;
					}
					break;
				case '*': //  **, *
					if (C == "*")
					{
						// Group 1 must look ahead, because "**" and "*" share their first
						// character.
						OP = 1;
					}
					break;
				case '.': //  .., .
					if (C == ".")
					{
						OP = 2;
					}
					break;
				case '<': //  <
					if (C == "<")
					{
						OP = 3;
					}
					break;
				case '>': //  >
					if (C == ">")
					{
						OP = 4;
					}
					break;
				case '=': //  = ==
					if (C == "=")
					{
						OP = 5;
					}
					break;
				// These characters are recognised but left at -1, so they come back as
				// "<notoperation>" and are not consumed.
				case '&': //  &&, &
					break;
				case '\'': //  '
					break;
				case '(': //  (
					break;
				case ')': //  )
					break;
				case ',': //  , (comma)
					break;
			}
			//  Take op. -1, standard op. 0, forked op. 1
			switch (OP)
			{
				case 0:
					Result = ((C_Text_parser)X_P.Obj).Do.M_Next_char();
					((C_Text_parser)X_P.Obj).Do.M_Skip_char();
					//  Take 2 or 1 and skip
					break;
				case 1: //  **, *
					if (((C_Text_parser)X_P.Obj).Do.M_Symbol("**"))
					{
						// When M_Symbol matches, it is relied on to have consumed the whole
						// symbol, since no skip follows on this branch, unlike the single
						// character branch.
						Result += "**";
					}
					else
					{
						Result = "*";
						((C_Text_parser)X_P.Obj).Do.M_Skip_char();
					}
					break;
				case 2: //  .., .
					((C_Text_parser)X_P.Obj).Do.M_Skip_char();
					//  Skip first
					Result = "." + ((C_Text_parser)X_P.Obj).Do.M_Skip_to(".") + ".";
					if (".".Equals(((C_Text_parser)X_P.Obj).Do.M_Next_char()))
					{
						((C_Text_parser)X_P.Obj).Do.M_Skip_char();
					}
					//  Skip second
					else
					{
						// A missing closing dot is reported inside the result text, so callers
						// receive a marker string instead of an exception.
						Result += "<waiting '.'>";
					}
					break;
				case 3: //  <
					if (((C_Text_parser)X_P.Obj).Do.M_Symbol("<="))
					{
						Result = "<=";
					}
					else
					{
						Result = "<";
						((C_Text_parser)X_P.Obj).Do.M_Skip_char();
					}
					break;
				case 4: //  >
					if (((C_Text_parser)X_P.Obj).Do.M_Symbol(">="))
					{
						Result = ">=";
					}
					else
					{
						Result = ">";
						((C_Text_parser)X_P.Obj).Do.M_Skip_char();
					}
					break;
				case 5: //  = ==
					if (((C_Text_parser)X_P.Obj).Do.M_Symbol("=="))
					{
						Result = "==";
					}
					else
					{
						Result = "=";
						((C_Text_parser)X_P.Obj).Do.M_Skip_char();
					}
					break;
				default: //  No operator
					// This marker is returned without moving the parser, so a caller must handle
					// it or it will read the same character again.
					Result = "<notoperation>";
					break;
			}
		}
		catch (OutOfMemoryException ex)
		{
			AL4_system.Any_exception(ex);
			// Out of memory is swallowed only at the outermost level; nested calls rethrow so the
			// outer handler sees it.
			if (AL4_system.Recursion_counter > 1)
			{
				throw;
			}
			Result = "";
		}
		return Result;
	}
	public static string M_number(Ref_obj X_P)
	{
		int P = 0;
		string Result = "";
		try
		{
			P = ((C_Text_parser)X_P.Obj).F_Pos;
			// TO is one past the last position, so the loop may read up to and including M_Last.
			int TO = ((C_Text_parser)X_P.Obj).Do.M_Last();
			TO++;
			// P only counts steps so the loop is bounded; the digit actually tested is always the
			// parser's current character, which M_Skip_char advances.
			while (P < TO)
			{
				// The shared counter is decremented each step and check_long_operation runs once
				// it drops below zero, so long scans stay interruptible.
				if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0)
				{
					AL4_system.check_long_operation();
				}
				if ("0123456789".Contains(((C_Text_parser)X_P.Obj).Do.M_Next_char()))
				{
					Result += ((C_Text_parser)X_P.Obj).Do.M_Next_char();
					((C_Text_parser)X_P.Obj).Do.M_Skip_char();
				}
				//  Process char
				else
				{
					// Reading stops at the first non-digit, which stays unconsumed; a position
					// with no digit yields an empty string. Signs, decimal points and exponents
					// are not taken.
					return Result;
				}
				//  Exit
				P++;
			}
		}
		catch (OutOfMemoryException ex)
		{
			AL4_system.Any_exception(ex);
			if (AL4_system.Recursion_counter > 1)
			{
				throw;
			}
			Result = "";
		}
		//  Loop
		return Result;
	}
	static C_Syntax_pascal()
	{
		First_localize_item = 0;
		// DATA starts with a single empty string, so its count is 1 rather than 0.
		DATA = new FixAStr(new string[]{""});
	}
}
}
