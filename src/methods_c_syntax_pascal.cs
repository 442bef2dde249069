/*
 * Provides Pascal syntax support for source text held in C_Ide_source lines. CONSTRUCT registers
 * Pascal comment and string markers on the shared language object, and keyword predicates classify
 * identifiers. A group of line scanners walks lines up and down to decide where begin/end-style
 * blocks open and close; M_Is_block is the core test that M_Nesting_level, M_Find_start_of_block
 * and M_Find_loop_above call back through THIS.Do, so changing its rules shifts all of them
 * together. M_Split_line drives a small recursive-descent reformatter (M_split_expr, M_expr,
 * M_operand, M_parameters) that reads one line through a C_Text_parser and writes pieces into an
 * ArrayStr, sharing indentation state through the F_indent field.
 */
using System;
using System.Linq;
using AL4;

namespace AL4_project
{
public class Methods_C_Syntax_pascal: Methods_C_Other_languages
{
/// <summary>
/// Hides the base THIS with a typed view, so code here can reach C_Syntax_pascal fields such as
/// F_indent without casting at each use.
/// </summary>
public new C_Syntax_pascal THIS
{
get
{
return ((C_Syntax_pascal)(This_obj));
}
}
/// <summary>
/// Binds this method set to its object; the parameterless constructor leaves This_obj unset, so
/// THIS is only usable after it is assigned.
/// </summary>
public Methods_C_Syntax_pascal (C_Syntax_pascal obj_this)
{
This_obj = obj_this;
}
public Methods_C_Syntax_pascal ()
{
}
public override void CONSTRUCT()
{
// The base setup runs first so the Pascal markers below are added on top of whatever the base
// registers.
base.CONSTRUCT();
// Start and end markers are added in matching order, "(*" with "*)" and "{" with "}", so their
// list positions pair up; the value 2 written to F_Language is kept as given.
try
{
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Language = 2;
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Comment_to_end.Add("//");
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Comment_at_start.Add("//");
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Long_comment_start.Add("(*");
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Long_comment_start.Add("{");
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Long_comment_end.Add("*)");
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Long_comment_end.Add("}");
((C_Other_languages)(THIS.hard_link.Obj.write)).F_String_start = "'";
((C_Other_languages)(THIS.hard_link.Obj.write)).F_Ending_statements = true;
}
catch (OutOfMemoryException Exc0_)
{
AL4_system.Any_exception(Exc0_);
// An out-of-memory failure is reported once; it is rethrown only when this call is nested inside
// another guarded call.
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
}
}
public override bool M_Is_keyword(String X_Ident)
{
bool Result = false;
// Guard shared by most methods here: the global depth counter is checked before it is raised, and
// the finally block lowers it on every exit, including the early returns.
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
try
{
// The identifier is compared after M_Lower against a fixed list of reserved and directive words,
// so the check does not depend on the case the user typed.
Result = AL4_system.ArrayContains((String[])(new String[105]{"and","array","asm","begin","break","case","const","constructor","continue","destructor","div","do","downto","else","end","false","file","for","function","goto","if","implementation","in","inline","interface","label","mod","nil","not","object","of","on","operator","or","packed","procedure","program","record","repeat","set","shl","shr","string","then","to","true","type","unit","until","uses","var","while","with","xor","as","class","dispose","except","exit","exports","finalization","finally","inherited","initialization","is","library","new","on","out","property","raise","self","threadvar","try","absolute","abstract","alias","assembler","cdecl","cppdecl","default","export","external","forward","generic","index","local","name","nostackframe","oldfpccall","override","pascal","private","protected","public","published","read","register","reintroduce","safecall","softfloat","specialize","stdcall","virtual","write"}), C_String_functions.M_Lower(X_Ident));
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
// When the depth error reaches the outermost guarded call (counter at 1), it is reported and
// swallowed, and false is returned instead of propagating.
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
}
}
public override bool M_Should_color(String X_Ident)
{
bool Result = false;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
try
{
// Only a 16-word subset of control-flow words is chosen for colouring, unlike the full keyword
// list in M_Is_keyword.
Result = AL4_system.ArrayContains((String[])(new String[16]{"else","except","finally","case","do","begin","if","end","for","while","break","continue","try","with","then","of"}), C_String_functions.M_Lower(X_Ident));
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Decides whether a line opens a block. Directly opening forms are "{$if..." directives, lines
/// ending in " begin", and lines starting with repeat, try, case, asm or begin. if, for, while and
/// with open a block only when their then/do word is followed by begin, possibly up to ten lines
/// further down.
/// </summary>
public override bool M_Is_block(Ref_obj X_Source, int X_At_line)
{
bool Result = false;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
String myStr = "";
String myIdent = "";
String myEnd_word = "";
int myI = 0;
int myJ = 0;
int myK = 0;
int myL = 0;
bool myFound = false;
try
{
// Works on a trimmed, lower-cased copy of the line, so later comparisons use lower-case words
// only.
myStr = C_String_functions.M_Lower(C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(X_At_line))));
// A line wrapped in double quotes, or in doubled single quotes at both ends, is unwrapped before
// it is tested; the other scanners below apply the same unwrapping.
if ( ("\"").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("\"").Equals(AL4_system.Single_symbol(myStr, ((myStr).Length - 1))) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 1, ((myStr).Length - 1) - 1)));
}
else {
if ( ("'").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, ((myStr).Length - 1))) &&  ("'").Equals(AL4_system.Single_symbol(myStr, ((myStr).Length - 1) - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 2, ((myStr).Length - 1) - 2)));
}
}
if ( ("{").Equals(AL4_system.Single_symbol(myStr, 0)) )
{
// Index 4 is the character after "{$if", so "{$ifdef x}" gives 'd' and counts as an opener, while
// "{$ifend}" gives 'e' and does not.
Result = C_String_functions.M_Starting(myStr, "{$if") &&  !("e").Equals(AL4_system.Single_symbol(myStr, 4));
return Result;
}
if ( ! (C_Ide_source.M_Is_letter(AL4_system.Single_symbol(myStr, 0))) )
{
return Result;
}
// Catches trailing-begin lines such as "else begin" or "do<TAB>begin": the last character must be
// 'n', the line must contain a space, and after tabs become spaces it must end with "begin". A
// bare "begin" has no space and is handled by the switch below.
if ( ("nN").Contains(AL4_system.Single_symbol(myStr, ((myStr).Length - 1))) && (myStr).Contains(" ") && C_String_functions.M_Ending((C_String_functions.M_Replace_all(myStr, (string.Concat(Convert.ToChar(9))), " ")), "begin") )
{
Result = true;
return Result;
}
myIdent = C_Ide_source.M_Starting_ident(myStr);
// These four words open a block regardless of what follows on the line.
if ( AL4_system.ArrayContains((String[])(new String[4]{"repeat","try","case","asm"}), myIdent) )
{
Result = true;
return Result;
}
// Appending '\0' lets an empty identifier take the default path instead of failing on index 0; the
// first letter only narrows which full-word comparison is made.
switch ((myIdent + '\0')[0])
{
  case 'i':
    if ( myIdent.Equals("if") )
    {
myEnd_word = "then";
}
break;
  case 'f':
    if ( myIdent.Equals("for") )
    {
myEnd_word = "do";
}
break;
  case 'w':
    if ( myIdent.Equals("while") )
    {
myEnd_word = "do";
}
else {
          if ( myIdent.Equals("with") )
    {
myEnd_word = "do";
}
}
break;
  case 'b':
    if ( myIdent.Equals("begin") )
    {
Result = true;
return Result;
}
break;
}
// Any other leading word (for example "x := 1") sets no end word and the line is not a block.
if ( ("").Equals(myEnd_word) )
{
return Result;
}
// Drops the leading keyword so the scan starts just after it, e.g. "while a < b do" continues with
// "a < b do".
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, (myIdent).Length, (myStr).Length - 1)));
myIdent = "";
// Scans the start line plus up to ten following lines, eleven in all, looking for the then/do
// word.
int FORLIMIT2 = X_At_line + 10;
for(myI = X_At_line ; myI <= FORLIMIT2 ; myI++)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
// myL keeps the line where the end word is found, so the second scan below continues from that
// same line.
myL = myI;
// The token loop is capped at the starting length plus one; each pass strips at least one token or
// leaves the inner loop.
int FORLIMIT3 = (myStr).Length + 1;
for(myJ = 0 ; myJ < FORLIMIT3 ; myJ++)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
// An exhausted line moves on to the next line.
if ( ("").Equals(myStr) )
{
break;
}
switch ((AL4_system.Single_symbol(myStr, 0) + '\0')[0])
{
  // A double-quoted literal is skipped up to its closing quote so words inside it are not mistaken
  // for then/do.
  case '\"':
    if ( AL4_system.Single_symbol(myStr, 0).Equals(string.Concat(Convert.ToChar(34))) )
    {
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 1, (myStr).Length - 1)));
myK = AL4_system.Find_str(myStr, string.Concat(Convert.ToChar(34)));
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, myK + 1, (myStr).Length - 1)));
continue;
}
break;
  // A brace comment is skipped up to its "}" on the same line.
  case '{':
    if ( AL4_system.Single_symbol(myStr, 0).Equals("{") )
    {
myK = AL4_system.Find_str(myStr, "}");
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, myK + 1, (myStr).Length - 1)));
continue;
}
break;
  // A semicolon ends the statement before then/do was seen, so the header is a single statement
  // and the line is not a block.
  case ';':
    if ( AL4_system.Single_symbol(myStr, 0).Equals(";") )
    {
return Result;
}
break;
}
// A line comment hides the rest of the line, so scanning resumes on the next line.
if ( C_String_functions.M_Starting(myStr, "//") )
{
break;
}
if ( C_String_functions.M_Starting(myStr, "(*") )
{
myStr = AL4_system.Substring(myStr, 2, (myStr).Length - 1);
myK = AL4_system.Find_str(myStr, "*)");
myStr = AL4_system.Substring(myStr, myK + 1, (myStr).Length - 1);
}
else {
// Non-letter characters such as operators are removed with M_remove_to_space.
if ( ! (C_Ide_source.M_Is_letter(AL4_system.Single_symbol(myStr, 0))) )
{
myStr = C_Syntax_pascal.M_remove_to_space(myStr);
}
else {
myIdent = C_Ide_source.M_Starting_ident(myStr);
// The loop stops while myStr still starts with the end word, so the trim after the loop removes
// it.
if ( myEnd_word.Equals(myIdent) )
{
myFound = true;
break;
}
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, (myIdent).Length, (myStr).Length - 1)));
myIdent = "";
}
}
}
if ( myFound )
{
break;
}
// Loads the next line, lower-cased and trimmed, for the following pass.
myStr = C_String_functions.M_Lower(C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(myI + 1))));
}
if ( ! (myFound) )
{
return Result;
}
// Text after then/do is checked next; if that remainder is empty, the second loop moves on to
// following lines.
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, (myIdent).Length, (myStr).Length - 1)));
int FORLIMIT4 = myL + 10;
for(myI = myL ; myI <= FORLIMIT4 ; myI++)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
// Only the first non-empty text after then/do decides: either its first identifier is begin, or it
// ends in " begin" once tabs are spaces; anything else means a single-statement body.
if ( ! ("").Equals(myStr) )
{
myIdent = C_Ide_source.M_Starting_ident(myStr);
Result = ("begin").Equals(myIdent);
if ( ! (Result) &&  C_String_functions.M_Ending(C_String_functions.M_Lower(myStr), "begin") &&  C_String_functions.M_Ending(C_String_functions.M_Lower(C_String_functions.M_Replace_all(myStr, (string.Concat(Convert.ToChar(9))), " ")), " begin") )
{
Result = true;
}
return Result;
}
myStr = C_String_functions.M_Lower(C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(myI + 1))));
}
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
}
}
public override bool M_Is_function(String X_Line)
{
bool Result = false;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
String myIdent = "";
try
{
myIdent = C_Ide_source.M_Starting_ident(C_String_functions.M_Trim(X_Line));
Result = AL4_system.ArrayContains((String[])(new String[4]{"function","procedure","constructor","destructor"}), C_String_functions.M_Lower(myIdent));
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Counts open blocks from a line upward until a declaration or section keyword is reached, and
/// returns the count at that point. A line that is not itself a block start begins at -1, so its
/// own block is not counted.
/// </summary>
public override int M_Nesting_level(Ref_obj X_Source, int X_At_line)
{
int Result = 0;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
int myI = 0;
String myIdent = "";
int myNest = 0;
// Raises this object's hard reference count while the scan runs; it is paired with Ref_dec_hard in
// the finally block.
THIS.hard_link.Count += 2;
try
{
myNest = 0;
if ( ! (THIS.Do.M_Is_block(X_Source, X_At_line)) )
{
myNest --;
}
int FORLIMIT0 = 0 - 1;
int FORLIMIT1 = X_At_line - 1;
int FORLIMIT2 = FORLIMIT0 - 1;
for(myI = FORLIMIT1 ; myI > FORLIMIT0 ; myI--)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
myIdent = C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(myI)));
if ( ("\"").Equals(AL4_system.Single_symbol(myIdent, 0)) &&  ("\"").Equals(AL4_system.Single_symbol(myIdent, (myIdent).Length - 1)) )
{
myIdent = C_String_functions.M_Trim((AL4_system.Substring(myIdent, 1, (myIdent).Length - 1 - 1)));
}
else if ( ("'").Equals(AL4_system.Single_symbol(myIdent, 0)) &&  ("'").Equals(AL4_system.Single_symbol(myIdent, 1)) &&  ("'").Equals(AL4_system.Single_symbol(myIdent, (myIdent).Length - 1)) &&  ("'").Equals(AL4_system.Single_symbol(myIdent, (myIdent).Length - 1 - 1)) )
{
myIdent = C_String_functions.M_Trim((AL4_system.Substring(myIdent, 2, (myIdent).Length - 1 - 2)));
}
else if ( ! (((C_Ide_source)(X_Source.Obj)).Do.M_Is_line_in_long_comments(myI)) )
{
continue;
}
myIdent = C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myIdent));
// Reaching a routine header, a visibility section, threadvar, type or implementation ends the
// walk, with the count gathered so far as the result.
if ( AL4_system.ArrayContains((String[])(new String[11]{"function","procedure","constructor","destructor","public","protected","private","published","threadvar","type","implementation"}), myIdent) )
{
Result = myNest;
return Result;
}
// A line can both open and close, as in "end else begin", where the increment and the decrement
// cancel.
if ( THIS.Do.M_Is_block(X_Source, myI) )
{
myNest ++;
}
if ( ("end").Equals(myIdent) )
{
myNest --;
}
}
Result = myNest;
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return 0;
}
finally
{
THIS.hard_link.Ref_dec_hard();
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Reports whether a line closes a block: a "{$end..." or "{$ifend" directive, or a line whose
/// first word is end or until.
/// </summary>
public override bool M_Is_end(Ref_obj X_Source, int X_At_line)
{
bool Result = false;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
String myStr = "";
try
{
myStr = C_String_functions.M_Lower(C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(X_At_line))));
if ( ("\"").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("\"").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 1, (myStr).Length - 1 - 1)));
}
else if ( ("'").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1 - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 2, (myStr).Length - 1 - 2)));
}
// "{$endif" also starts with "{$end", so both conditional-directive closers are covered here.
if ( C_String_functions.M_Starting(myStr, "{$end") ||  C_String_functions.M_Starting(myStr, "{$ifend") )
{
Result = true;
return Result;
}
myStr = C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myStr));
Result = AL4_system.ArrayContains((String[])(new String[2]{"end","until"}), myStr);
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Walks upward from X_End_line to find the line that opens the block it closes, balancing closers
/// and openers with myCnt, which starts at 1 for the closer itself. It returns -1 if a routine
/// header is met first, and 0 if nothing matches or a quoting mismatch stops the scan.
/// </summary>
public override int M_Find_start_of_block(Ref_obj X_Source, int X_End_line)
{
int Result = 0;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
int myCnt = 0;
String myStr = "";
bool myQuit = false;
int myI = 0;
THIS.hard_link.Count += 2;
try
{
// A line that itself opens a block, such as "end else begin", is its own start.
if ( THIS.Do.M_Is_block(X_Source, X_End_line) )
{
Result = X_End_line;
return Result;
}
myCnt = 1;
myStr = C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(X_End_line)));
if ( ("\"").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("\"").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 1, (myStr).Length - 1 - 1)));
// myQuit records that the closing line was quote-wrapped; every line above must then be
// quote-wrapped too, or the scan stops and returns 0.
myQuit = true;
}
else if ( ("'").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1 - 1)) )
{
myQuit = true;
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 2, (myStr).Length - 1 - 2)));
}
// Conditional directives are matched only against other directives and not against begin/end, in a
// separate upward scan.
if ( C_String_functions.M_Starting(myStr, "{$") )
{
int FORLIMIT0 = 0 - 1;
int FORLIMIT1 = X_End_line - 1;
for(myI = FORLIMIT1 ; myI > FORLIMIT0 ; myI--)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
myStr = C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(myI)));
if ( myQuit )
{
if ( ("\"").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("\"").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 1, (myStr).Length - 1 - 1)));
}
else if ( ("'").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1 - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 2, (myStr).Length - 1 - 2)));
}
else
{
return Result;
}
}
else if ( ! (((C_Ide_source)(X_Source.Obj)).Do.M_Is_line_in_long_comments(myI)) )
{
continue;
}
if ( ! ("").Equals(myStr) )
{
if ( THIS.Do.M_Is_function(myStr) )
{
Result = - 1;
return Result;
}
// Each opener lowers the count and each closer raises it. "{$ifend" also starts with "{$if", so
// the 'e' check at index 4 keeps it out of the opener branch; for example "{$ifdef A}" above a
// "{$endif}" brings 1 down to 0.
if ( ("{").Equals(AL4_system.Single_symbol(myStr, 0)) &&  C_String_functions.M_Starting(C_String_functions.M_Lower(myStr), "{$if") &&  !(("eE").Contains(AL4_system.Single_symbol(myStr, 4))) )
{
myCnt --;
}
else if ( ("{").Equals(AL4_system.Single_symbol(myStr, 0)) &&  C_String_functions.M_Starting(C_String_functions.M_Lower(myStr), "{$endif") )
{
myCnt ++;
}
else if ( ("{").Equals(AL4_system.Single_symbol(myStr, 0)) &&  C_String_functions.M_Starting(C_String_functions.M_Lower(myStr), "{$ifend") )
{
myCnt ++;
}
// The first line where the count returns to zero is the matching opener.
if ( myCnt == 0 )
{
Result = myI;
return Result;
}
}
}
return Result;
}
int FORLIMIT3 = 0 - 1;
int FORLIMIT4 =  X_End_line - 1;
for(myI = FORLIMIT4 ; myI > FORLIMIT3 ; myI--)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
myStr = C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(myI)));
if ( myQuit )
{
if ( ("\"").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("\"").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 1, (myStr).Length - 1 - 1)));
}
else if ( ("'").Equals(AL4_system.Single_symbol(myStr, 0)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1)) &&  ("'").Equals(AL4_system.Single_symbol(myStr, (myStr).Length - 1 - 1)) )
{
myStr = C_String_functions.M_Trim((AL4_system.Substring(myStr, 2, (myStr).Length - 1 - 2)));
}
else
{
return Result;
}
}
else if ( ! (((C_Ide_source)(X_Source.Obj)).Do.M_Is_line_in_long_comments(myI)) )
{
continue;
}
if ( ! ("").Equals(myStr) )
{
if ( THIS.Do.M_Is_function(myStr) )
{
Result = - 1;
return Result;
}
// The first character is tested before extracting the identifier, so most lines skip the word
// comparison.
if ( ("eE").Contains(AL4_system.Single_symbol(myStr, 0)) &&  ("end").Equals(C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myStr))) )
{
myCnt ++;
}
else if ( ("bB").Contains(AL4_system.Single_symbol(myStr, 0)) &&  ("begin").Equals(C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myStr))) )
{
myCnt --;
}
else if ( ("tT").Contains(AL4_system.Single_symbol(myStr, 0)) &&  ("try").Equals(C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myStr))) )
{
myCnt --;
}
else if ( ("rR").Contains(AL4_system.Single_symbol(myStr, 0)) &&  ("repeat").Equals(C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myStr))) )
{
myCnt --;
}
else if ( ("cC").Contains(AL4_system.Single_symbol(myStr, 0)) &&  ("case").Equals(C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myStr))) )
{
myCnt --;
}
else if ( ("aA").Contains(AL4_system.Single_symbol(myStr, 0)) &&  ("asm").Equals(C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myStr))) )
{
myCnt --;
}
else {
// Trailing-begin lines such as "if a then begin" count as openers even though their first word is
// not in the list.
if ( C_String_functions.M_Ending(C_String_functions.M_Lower(C_String_functions.M_Replace_all(myStr, (string.Concat(Convert.ToChar(9))), " ")), "begin") )
{
myCnt --;
}
}
// The count must reach zero on a line M_Is_block accepts; a zero on another line is passed over
// and the count carries on.
if ( myCnt == 0 && THIS.Do.M_Is_block(X_Source, myI) )
{
Result = myI;
return Result;
}
}
}
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return 0;
}
finally
{
THIS.hard_link.Ref_dec_hard();
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Returns X_Start_line unchanged, after the same depth guard as the other methods.
/// </summary>
public override int M_Find_end_of_block(Ref_obj X_Source, int X_Start_line)
{
int Result = 0;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
try
{
Result = X_Start_line;
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return 0;
}
finally
{
AL4_system.Recursion_counter --;
}
}
public override int M_Find_loop_above(Ref_obj X_Source, int X_Line)
{
int Result = 0;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
int myI = 0;
String myIdent = "";
int myResult = 0;
THIS.hard_link.Count += 2;
try
{
myI = X_Line;
int FORLIMIT1 = 0 - 1;
for(myI = X_Line ; myI > FORLIMIT1 ; myI--)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
myIdent = C_String_functions.M_Trim((((C_Ide_source)(X_Source.Obj)).F_Text.get_str(myI)));
if ( ("\"").Equals(AL4_system.Single_symbol(myIdent, 0)) &&  ("\"").Equals(AL4_system.Single_symbol(myIdent, (myIdent).Length - 1)) )
{
myIdent = C_String_functions.M_Trim((AL4_system.Substring(myIdent, 1, (myIdent).Length - 1 - 1)));
}
else if ( ("'").Equals(AL4_system.Single_symbol(myIdent, 0)) &&  ("'").Equals(AL4_system.Single_symbol(myIdent, 1)) &&  ("'").Equals(AL4_system.Single_symbol(myIdent, (myIdent).Length - 1)) &&  ("'").Equals(AL4_system.Single_symbol(myIdent, (myIdent).Length - 1 - 1)) )
{
myIdent = C_String_functions.M_Trim((AL4_system.Substring(myIdent, 2, (myIdent).Length - 1 - 2)));
}
else if ( ! (((C_Ide_source)(X_Source.Obj)).Do.M_Is_line_in_long_comments(myI)) )
{
continue;
}
myIdent = C_String_functions.M_Lower(C_Ide_source.M_Starting_ident(myIdent));
if ( ! ("").Equals(myIdent) )
{
if ( AL4_system.ArrayContains((String[])(new String[12]{"function","procedure","constructor","destructor","threadvar","implementation","type","interface","public","protected","private","published"}), myIdent) )
{
myResult = - 1;
Result = myResult;
return Result;
}
// repeat is always a block start in M_Is_block, while for and while count only when followed by a
// begin block.
if ( AL4_system.ArrayContains((String[])(new String[3]{"for","while","repeat"}), myIdent) && THIS.Do.M_Is_block(X_Source, myI) )
{
myResult = myI;
Result = myResult;
return Result;
}
}
}
Result = myResult;
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return 0;
}
finally
{
THIS.hard_link.Ref_dec_hard();
AL4_system.Recursion_counter --;
}
}
public override bool M_Is_continue_break(String X_Keyw)
{
bool Result = false;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
try
{
// Case-insensitive after M_Lower: "Break" and "CONTINUE" both match.
Result = AL4_system.ArrayContains((String[])(new String[2]{"continue","break"}), C_String_functions.M_Lower(X_Keyw));
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
}
}
public override bool M_Is_start_of_string(String X_Line, int X_From)
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
bool Result = false;
try
{
// Both the double quote and the single quote count as string openers at X_From.
Result = (string.Concat(Convert.ToChar(34), "'")).Contains(AL4_system.Single_symbol(X_Line, X_From));
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Returns the length of a quoted literal that starts at X_From, counting both quotes. For "a 'xy'
/// b" with X_From 2, the closing quote is at 5, so the result is 5 + 1 - 2 = 4. With no closing
/// quote, the rest of the line from X_From is returned.
/// </summary>
public override int M_String_len(String X_Line, int X_From)
{
int Result = 0;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
String myQuot = "";
int myI = 0;
try
{
myQuot = AL4_system.Single_symbol(X_Line, X_From);
int FORLIMIT1 = X_Line.Length - 1;
int FORLIMIT2 = FORLIMIT1 + 1;
// The search starts one past the opening quote and looks only for the same quote character that
// opened the literal.
for(myI = X_From + 1 ; myI < FORLIMIT2 ; myI++)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
if ( (myQuot).Equals(AL4_system.Single_symbol(X_Line, myI)) )
{
Result = myI + 1 - X_From;
return Result;
}
}
Result = (X_Line).Length - X_From;
return Result;
}
catch (TooDeepRecursionException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return 0;
}
finally
{
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Reformats one line into X_Splitted, which is cleared and seeded with a single empty string so
/// the parser always has a last entry to append to. It returns the result of M_split_expr, which is
/// true whenever no exception is swallowed.
/// </summary>
public override bool M_Split_line(String X_Line, ArrayStr X_Splitted)
{
bool Result = false;
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
// myP starts as the shared "none" link, so the finally block can call Ref_dec_hard even if
// creating the parser fails.
Ref_obj myP = C_Text_parser.NoneObj_C_Text_parser.hard_link;
try
{
X_Splitted.Clear();
X_Splitted.Add("");
AL4_object.Object_assign_hard(ref myP, C_Text_parser.New().Obj);
((C_Text_parser)(myP.Obj.write)).F_Source.Add(X_Line);
((C_Syntax_pascal)(THIS.hard_link.Obj.write)).F_indent = "";
Result = THIS.Do.M_split_expr(myP, X_Splitted);
return Result;
}
catch (OutOfMemoryException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
catch (TooDeepRecursionException Exc2_)
{
AL4_system.Any_exception(Exc2_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return false;
}
finally
{
AL4_system.Recursion_counter --;
myP.Ref_dec_hard();
}
}
/// <summary>
/// A line with nothing to parse is accepted as is; otherwise one expression is parsed. The result
/// is true on both paths, and this method has no depth guard of its own.
/// </summary>
public virtual bool M_split_expr(Ref_obj X_P, ArrayStr X_O)
{
bool Result = false;
if ( ((C_Text_parser)(X_P.Obj)).Do.M_End_of_line() )
{
Result = true;
return Result;
}
THIS.Do.M_expr(X_P, X_O);
Result = true;
return Result;
}
/// <summary>
/// Parses operand (operator operand)* and appends it to the last entry of X_O, with each operator
/// from M_operation padded by single spaces. It stops before a ',' or ')' so that M_parameters or
/// M_operand, the callers, can handle it.
/// </summary>
public virtual void M_expr(Ref_obj X_P, ArrayStr X_O)
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
int myI = 0;
bool myBrk = false;
try
{
THIS.Do.M_operand(X_P, X_O);
((C_Text_parser)(X_P.Obj)).Do.M_Skip_sp();
if ( (",)").Contains(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
return;
}
// The loop count is capped at the number of characters left on the line; each pass reads one
// operator and one operand.
int FORLIMIT1 = ((C_Text_parser)(X_P.Obj)).F_Pos;
int FORLIMIT2 = ((C_Text_parser)(X_P.Obj)).Do.M_Last();
int FORLIMIT3 = FORLIMIT2 + 1;
for(myI = FORLIMIT1 ; myI < FORLIMIT3 ; myI++)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + " " + C_Syntax_pascal.M_operation(X_P) + " " );
THIS.Do.M_operand(X_P, X_O);
// End of line, a following ',' or a following ')' each end the expression.
myBrk = ((C_Text_parser)(X_P.Obj)).Do.M_End_of_line();
myBrk = myBrk ||  ((C_Text_parser)(X_P.Obj)).Do.M_Next_symbol(",");
myBrk = myBrk ||  ((C_Text_parser)(X_P.Obj)).Do.M_Next_symbol(")");
if ( myBrk )
{
return;
}
}
}
catch (OutOfMemoryException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return;
}
catch (TooDeepRecursionException Exc2_)
{
AL4_system.Any_exception(Exc2_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return;
}
finally
{
AL4_system.Recursion_counter --;
}
}
/// <summary>
/// Parses one operand onto the last X_O entry: at most one prefix '!', '-' or '+', then a
/// parenthesised expression, a quoted literal, a dot-delimited word, a bracketed text, a number or
/// an identifier chain. Text the parser cannot use produces "&lt;waiting operand&gt;" instead.
/// </summary>
public virtual void M_operand(Ref_obj X_P, ArrayStr X_O)
{
String myQuot = "";
int myI = 0;
bool myBool = false;
String myIdent = "";
int myJ = 0;
try
{
((C_Text_parser)(X_P.Obj)).Do.M_Skip_sp();
// switchCase0 stays -1 for ',' and for any other character, so no prefix is consumed.
int switchCase0 = - 1;
String tmpSwitchVar0 = ((C_Text_parser)(X_P.Obj)).Do.M_Next_char();
switch ((tmpSwitchVar0 + '\0')[0])
{
  case '!':
    if ( tmpSwitchVar0.Equals("!") )
    {
switchCase0 = 0;
}
break;
  case '-':
    if ( tmpSwitchVar0.Equals("-") )
    {
switchCase0 = 1;
}
break;
  case '+':
    if ( tmpSwitchVar0.Equals("+") )
    {
switchCase0 = 2;
}
break;
case ',':
break;
}
switch (switchCase0)
{
  case 0:
    X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "!");
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
break;
  case 1:
    X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "-");
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
break;
  case 2:
    X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "+");
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
break;
}
((C_Text_parser)(X_P.Obj)).Do.M_Skip_sp();
// A parenthesised group goes on its own output lines. For "(b)", X_O goes from [""] to ["(", "
// b", ")"] when M_Symbol(")") matches; otherwise "<wait ')'>" is appended to the inner line.
if ( ("(").Equals(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "(");
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
String myTmp = ((C_Syntax_pascal)(THIS.hard_link.Obj)).F_indent;
// The try/finally restores F_indent even if the nested parse throws, so the indentation depth
// always matches the nesting of parentheses.
try
{
((C_Syntax_pascal)(THIS.hard_link.Obj.write)).F_indent = ((C_Syntax_pascal)(THIS.hard_link.Obj)).F_indent + "    ";
X_O.Add(((C_Syntax_pascal)(THIS.hard_link.Obj)).F_indent);
THIS.Do.M_expr(X_P, X_O);
}
finally
{
((C_Syntax_pascal)(THIS.hard_link.Obj.write)).F_indent = myTmp;
}
if ( ! (((C_Text_parser)(X_P.Obj)).Do.M_Symbol(")")) )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "<wait ')'>");
}
X_O.Add(((C_Syntax_pascal)(THIS.hard_link.Obj)).F_indent + ")");
return;
}
// The literal is copied with its opening and closing quote characters around the text returned by
// M_Skip_to.
if ( (string.Concat(Convert.ToChar(34), "'")).Contains(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
myQuot = ((C_Text_parser)(X_P.Obj)).Do.M_Next_char();
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + myQuot +  ((C_Text_parser)(X_P.Obj)).Do.M_Skip_to(myQuot) + myQuot);
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
return;
}
// A leading '.' copies the text up to the next '.' as one token, wrapped in dots.
if ( ("."). Equals(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "." + ((C_Text_parser)(X_P.Obj)).Do.M_Skip_to(".") + ".");
return;
}
if ( ("[").Equals(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "[" + ((C_Text_parser)(X_P.Obj)).Do.M_Skip_to("]") + "]");
if ( ! (((C_Text_parser)(X_P.Obj)).Do.M_Symbol("]")) )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "<waiting ']'>");
}
return;
}
// For numbers, a fraction is taken only when a digit follows the '.'. In "1..5" the next character
// after the first dot is '.', so F_Pos goes back to that dot and the number ends as "1", returning
// before the exponent check.
if ( ("0123456789").Contains(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + C_Syntax_pascal.M_number(X_P));
if ( ("."). Equals(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
myI = ((C_Text_parser)(X_P.Obj)).F_Pos;
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
if ( ! (("0123456789").Contains(((C_Text_parser)(X_P.Obj)).Do.M_Next_char())) )
{
((C_Text_parser)(X_P.Obj.write)).F_Pos = myI;
return;
}
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "." + C_Syntax_pascal.M_number(X_P));
}
myBool = ((C_Text_parser)(X_P.Obj)).Do.M_Symbol("e");
myBool = myBool ||  ((C_Text_parser)(X_P.Obj)).Do.M_Symbol("E");
// After e or E, an optional sign and digits are added; M_Skip_sp allows spaces between the sign
// and the digits.
if ( myBool )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "e");
if ( ((C_Text_parser)(X_P.Obj)).Do.M_Symbol("+") )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "+");
}
else if ( ((C_Text_parser)(X_P.Obj)).Do.M_Symbol("-") )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "-");
}
((C_Text_parser)(X_P.Obj)).Do.M_Skip_sp();
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + C_Syntax_pascal.M_number(X_P));
}
return;
}
if ( C_Ide_source.M_Is_letter(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
myI = ((C_Text_parser)(X_P.Obj)).F_Pos;
myIdent = ((C_Text_parser)(X_P.Obj)).Do.M_Ident();
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + myIdent);
// An identifier directly followed by "(" is a call, and its arguments go through M_parameters on
// the same output line.
if ( ((C_Text_parser)(X_P.Obj)).Do.M_Symbol("(") )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "(");
THIS.Do.M_parameters(X_P, X_O);
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + ")");
return;
}
((C_Text_parser)(X_P.Obj)).Do.M_Skip_sp();
if ( ! (("."). Equals(((C_Text_parser)(X_P.Obj)).Do.M_Next_char())) )
{
return;
}
((C_Text_parser)(X_P.Obj)).Do.M_Skip_char();
int FORLIMIT2 = ((C_Text_parser)(X_P.Obj)).F_Pos;
int FORLIMIT3 = ((C_Text_parser)(X_P.Obj)).Do.M_Last();
int FORLIMIT4 = FORLIMIT3 + 1;
// A member chain such as "a.b.c" is copied one ".ident" at a time, capped at the characters left,
// and stops when no further '.' matches; a dot without an identifier after it is marked "<waiting
// identifier>".
for(myJ = FORLIMIT2 ; myJ < FORLIMIT4 ; myJ++)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + ".");
((C_Text_parser)(X_P.Obj)).Do.M_Skip_sp();
if ( C_Ide_source.M_Is_letter(((C_Text_parser)(X_P.Obj)).Do.M_Next_char()) )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + ((C_Text_parser)(X_P.Obj)).Do.M_Ident());
}
else
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "<waiting identifier>");
return;
}
if ( ! (((C_Text_parser)(X_P.Obj)).Do.M_Symbol(".")) )
{
return;
}
}
}
else {
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "<waiting operand>");
}
}
catch (OutOfMemoryException Exc3_)
{
AL4_system.Any_exception(Exc3_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
}
}
/// <summary>
/// Parses a comma-separated argument list after "(" has been consumed, appending each expression
/// and comma to the current X_O entry. An immediate ")" means an empty list; a missing ")" at the
/// end is marked "&lt;waiting ')'&gt;".
/// </summary>
public virtual void M_parameters(Ref_obj X_P, ArrayStr X_O)
{
if ( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep )
{
throw new TooDeepRecursionException();
}
AL4_system.Recursion_counter ++;
int myI = 0;
try
{
if ( ((C_Text_parser)(X_P.Obj)).Do.M_Symbol(")") )
{
return;
}
int FORLIMIT1 = ((C_Text_parser)(X_P.Obj)).F_Pos;
int FORLIMIT2 = ((C_Text_parser)(X_P.Obj)).Do.M_Last();
int FORLIMIT3 = FORLIMIT2 + 1;
for(myI = FORLIMIT1 ; myI < FORLIMIT3 ; myI++)
{
if ( --AL4_system.global_activity_counter < 0 )
{
AL4_system.check_long_operation();
}
THIS.Do.M_expr(X_P, X_O);
// A separator is needed to continue; the first expression not followed by ',' ends the list.
if ( ! (((C_Text_parser)(X_P.Obj)).Do.M_Symbol(",")) )
{
break;
}
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + ",");
}
if ( ! (((C_Text_parser)(X_P.Obj)).Do.M_Symbol(")")) )
{
X_O.set_str(((X_O).Count - 1),  X_O.get_str(((X_O).Count - 1)) + "<waiting ')'>");
}
}
catch (OutOfMemoryException Exc1_)
{
AL4_system.Any_exception(Exc1_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return;
}
catch (TooDeepRecursionException Exc2_)
{
AL4_system.Any_exception(Exc2_);
if ( AL4_system.Recursion_counter > 1 )
{
throw;
}
return;
}
finally
{
AL4_system.Recursion_counter --;
}
}
}
}
