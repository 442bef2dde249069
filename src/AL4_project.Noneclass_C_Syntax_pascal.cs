/*
 * Null-object method set for the Pascal syntax class, installed as the method table of its NONE
 * and dummy objects. Every query answers false, zero or nothing and every procedure does nothing,
 * so calls through those objects leave state and output untouched.
 */
namespace AL4_project
{
using AL4;

public class Noneclass_C_Syntax_pascal : Methods_C_Syntax_pascal
{
	/// <summary>
	/// Hands the owning syntax object to the base method table.
	/// </summary>
	public Noneclass_C_Syntax_pascal(C_Syntax_pascal obj_this): base(obj_this)
	{
	}
	public override void Erase()
	{
	}
	//  public func ...
	public override bool M_Is_keyword(string X_Ident)
	{
		return false;
	}
	public override bool M_Should_color(string X_Ident)
	{
		return false;
	}
	public override bool M_Is_block(Ref_obj X_Source, int X_At_line)
	{
		return false;
	}
	public override bool M_Is_function(string X_Line)
	{
		return false;
	}
	public override int M_Nesting_level(Ref_obj X_Source, int X_At_line)
	{
		// Any line reports nesting depth zero.
		return 0;
	}
	public override bool M_Is_end(Ref_obj X_Source, int X_At_line)
	{
		return false;
	}
	public override int M_Find_start_of_block(Ref_obj X_Source, int X_End_line)
	{
		return 0;
	}
	public override int M_Find_end_of_block(Ref_obj X_Source, int X_Start_line)
	{
		return 0;
	}
	public override int M_Find_loop_above(Ref_obj X_Source, int X_Line)
	{
		return 0;
	}
	public override bool M_Is_continue_break(string X_Keyw)
	{
		return false;
	}
	public override bool M_Is_start_of_string(string X_Line, int X_From)
	{
		return false;
	}
	public override int M_String_len(string X_Line, int X_From)
	{
		return 0;
	}
	/// <summary>
	/// Returns false and leaves X_Splitted as given.
	/// </summary>
	public override bool M_Split_line(string X_Line, ArrayStr X_Splitted)
	{
		return false;
	}
	public override bool M_split_expr(Ref_obj X_P, ArrayStr X_O)
	{
		return false;
	}
	/// <summary>
	/// Consumes nothing from X_P and adds nothing to X_O.
	/// </summary>
	public override void M_expr(Ref_obj X_P, ArrayStr X_O)
	{
	}
	public override void M_operand(Ref_obj X_P, ArrayStr X_O)
	{
	}
	public override void M_parameters(Ref_obj X_P, ArrayStr X_O)
	{
	}
}
}
