using System;
using AL4;

namespace AL4_project {
public partial class Methods_C_Ide_source:Methods_C_Sorting {


// Method M_insert_as_selection
public virtual void M_insert_as_selection( // <1:@smaller>
string X_Ins) {
var THIS=this.THIS; // <1>
// Annotation: Inserts text as all selected
// Category: write
THIS.hard_link.Count+=2;
try {
/*L_l2:13 */ THIS.F_Y_start=THIS.F_Y_pos; // <1>
/*L_l3:14 */ THIS.F_X_start=THIS.F_X_pos; // <1>
/*L_l4:15 */ ((C_Ide_al4)THIS.F_Ide_.Obj).Do.M_Insert_text(X_Ins); // <1:@NullReferenceException/><2>
/*L_l5:16 */ THIS.F_Y_end=THIS.F_Y_pos; // <1>
/*L_l6:17 */ THIS.F_X_end=THIS.F_X_pos-1; // <1>
}
finally {
 THIS.hard_link.Ref_dec_hard();
}
}//M_insert_as_selection


// Method M_Accept_suggestion
public virtual void M_Accept_suggestion( // <4:@smaller>
string X_Word) {
// Hands the chosen word to the suggester that M_Suggesting returns, inside the same
// raise-and-Ref_dec_hard guard as the other methods.
var THIS=this.THIS; // <4>
// Annotation: Accepts the suggestion
// Category: io
THIS.hard_link.Count+=2;
try {
/*L_l3:30 */ ((C_Suggester)THIS.Do.M_Suggesting().Obj).Do.M_Selected(X_Word); // <1: AssertionFailedException|NullReferenceException/><2>
}
finally {
 THIS.hard_link.Ref_dec_hard();
}
}//M_Accept_suggestion


// Method M_Line_changed
public virtual void M_Line_changed( // <1:@smaller>
int X_Y) {
var THIS=this.THIS; // <1>
// Annotation: This routine is called when all coloring is outdated
// Category: compare, get
THIS.hard_link.Count+=2;
try {
/*L_l4:35 */ ((C_Suggester)THIS.Do.M_Suggesting().Obj).Do.M_Add_to_dic(THIS.F_Text.get_str(X_Y)); // <1:AssertionFailedException|NullReferenceException/><2>
/*L_l5:36 */ if (X_Y<=THIS.F_line_class_name) { // <1>
/*L_l6:37 */ THIS.F_line_class_name=-1; // <1>
}
/*L_l8:39 */ THIS.F_statements_last_calc.Clear(); // <1>
/*L_l9:40 */ THIS.F_levels_calculated.Clear(); // <1>
/*L_l10: 41 */ THIS.F_levels_coloring.Clear(); // <1>
}
finally {
 THIS.hard_link.Ref_dec_hard();
}
}//M_Line_changed


// Method M_Get_class_name
public virtual string M_Get_class_name( // <6:@smaller>
) {
// Returns the class name with its braces, taken from the first code line, or the cached name when
// F_line_class_name is 0 or more. Lines inside long comments, blank lines and "//" lines are
// passed over, and a leading "[...]" part is cut off. The first remaining line decides the result.
// If its first word is not a class keyword, or the rest does not start with "{", the result is ""
// and nothing is cached, so every such call scans again.
var THIS=this.THIS; // <6>
// Annotation: Returns the name
int v_line;

string v_s;

int v_i;

string v_ident;

// Category: get
string X_result;
int local1;
int local2;
X_result="";
THIS.hard_link.Count+=2;
try {
/*L_l8:45 */ if (THIS.F_line_class_name>=0) { // <1> <16>
/*L_l9:46 */ X_result=THIS.F_class_name; // <1> <17>
/*L_l10: 47 */ return X_result;
} // <18>
/*L_l12: 49 */ local1=0; // <1>
/*L_l13: 50 */ local2=THIS.F_Text.Count-1; // <1>
/*L_l13: 50 */ local2+=1; // <1>
// Example: "[ok] CLASS {Editor}, UNTESTED:" loses "[ok]"; if CLASS is a class keyword, "{Editor},
// UNTESTED:" remains. With "}" at index 7, Substring(0, 7) gives "{Editor}", which is cached
// together with its line.
for (v_line=local1;v_line<local2;v_line+=1) { // <19>
/*L_l14: 51 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l15: 52 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l17: 54 */ if (!(THIS.Do.M_Is_line_in_long_comments(v_line))) { // <1> <22>
/*L_l18: 55 */ v_s=C_String_functions.M_Trim(THIS.F_Text.get_str(v_line)); // <1> <23>
/*L_l19: 56 */ if (AL4.AL4_system.Single_symbol(v_s,0).Equals("[")) { // <1> <24>
/*L_l20: 57 */ v_i=AL4.AL4_system.Find_str(v_s,"]"); // <1> <25>
/*L_l21: 58 */ v_s=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_s,v_i+1,v_s.Length-1)); // <1> <26>
} // <27>
/*L_l24: 61 */ if (!(v_s=="") && !(C_String_functions.M_Starting(v_s,"//"))) { // <1> <28>
/*L_l25: 62 */ v_ident=C_Ide_source.M_Ident_starting(v_s); // <1> <29>
/*L_l26: 63 */ if (THIS.Do.M_is_class_keyword(v_ident)) { // <1> <30>
/*L_l27: 64 */ v_s=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_s,v_ident.Length,v_s.Length-1)); // <1> <31>
/*L_l28: 65 */ if (!(AL4.AL4_system.Single_symbol(v_s,0).Equals("{"))) { // <1> <32>
/*L_l29: 66 */ return X_result; // <18>
} // <33>
/*L_l31: 68 */ v_i=AL4.AL4_system.Find_str(v_s,"}"); // <1>
/*L_l32: 69 */ THIS.F_line_class_name=v_line; // <1>
/*L_l33: 70 */ THIS.F_class_name=AL4.AL4_system.Substring(v_s,0,v_i); // <1> <34>
/*L_l34: 71 */ X_result=THIS.F_class_name; // <1> <35>
/*L_l35: 72 */ return X_result;
} else { // <36>
/*L_l36: 74 */ return X_result; // <18>
} // <36>
} // <33>
} // <21>
} // <19>
/*L_l40: 79 */ return X_result;
} finally {
 THIS.hard_link.Ref_dec_hard();
}
}//M_Get_class_name


// Method M_List_import
public virtual void M_List_import( // <1:@smaller>
AL4.ArrayStr X_List) {
var THIS=this.THIS; // <1>
// Annotation: Imports listed in source
// Category: get
bool v_long_comment;
string v_data;

string v_all_data;

string v_s;

string v_next;

int local1;

int local2;

int local3;

int local4;

int local5;

int local6;

int local7;

int local8;

THIS.hard_link.Count+=2;
try {
// An OutOfMemoryException goes to Any_exception and is rethrown only when Recursion_counter is
// above 1. Otherwise the method returns with X_List as far as it was filled.
try {
/*L_l10: 86 */ X_List.Clear(); // <1> <1>
/*L_l11: 87 */ v_long_comment=false; // <1>
/*L_l12: 88 */ v_all_data=""; // <1>
/*L_l13: 89 */ local1=THIS.F_Text.Count; // <1>
for (local2=0;local2<local1;local2+=1) { // <39>
/*L_l14: 90 */ v_data=THIS.F_Text.get_str(local2); // <1>
/*L_l15: 91 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l16: 92 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l18: 94 */ v_data=C_String_functions.M_Trim(v_data); // <1>
/*L_l19: 95 */ if (!(v_long_comment) && C_String_functions.M_Starting(v_data,"/*")) { // <1> <45>
/*L_l20: 96 */ v_data=AL4.AL4_system.Substring(v_data,2,v_data.Length-1); // <1> <46>
/*L_l21: 97 */ v_long_comment=true; // <1>
} else if (v_long_comment && C_String_functions.M_Ending(v_data,"*/")) { // <1> <45>
/*L_l23: 99 */ v_long_comment=false; // <1>
/*L_l24: 100 */ v_data=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_data,0,v_data.Length-1-2)); // <1> <48>
} // <49>
/*L_l27: 103 */ if (v_long_comment) { // <50>
/*L_l28: 104 */ if ("BIRSFMOCDTE".Contains(AL4.AL4_system.Single_symbol(v_data,0))) { // <1> <51>
/*L_l29: 105 */ if (AL4.AL4_system.ArrayContains(new string[]{"BOOL","BOOLEAN","BYTE","INT","INTEGER","REAL","STRING","CONST","CONSTANT","FUN","FUNCTION","METHOD","OVERRIDE","OPERATOR","CONSTRUCT","DESTRUCT","TEST","SCENARIO","TABLE","ENUM","ENUMERATION","RECORD","OBJECT","STRUCTURE"},C_Ide_source.M_Ident_starting(v_data))) { // <1> <53>
/*L_l30: 106 */ break;
} // <36>
} // <51>
/*L_l32: 108 */ if (AL4.AL4_system.Single_symbol(v_data,0).Equals("I") && C_Ide_source.M_Ident_starting(v_data).Equals("IMPORT")) { // <1> <57>
/*L_l33: 109 */ v_next=""; // <1>
/*L_l34: 110 */ local3=AL4.AL4_system.imax(local2,0); // <1>
/*L_l35: 111 */ local4=THIS.F_Text.Count-1; // <1>
/*L_l35: 111 */ local4+=1; // <1>
// Starts at the IMPORT line itself and joins trimmed lines, with "//" parts cut off, until the
// joined text ends in ";" or ".", which is then dropped. Example: "IMPORT: Lib_a, Lib_b." becomes
// ": Lib_a, Lib_b" once IMPORT is removed, then " Lib_a, Lib_b" once the ":" is removed. If no
// line ends that way, the rest of the text is joined.
for (local5=local3;local5<local4;local5+=1) { // <58>
/*L_l36: 112 */ v_s=THIS.F_Text.get_str(local5); // <1> <59>
/*L_l37: 113 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l38: 114 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l40: 116 */ if (v_s.Contains("//")) { // <1> <62>
/*L_l41: 117 */ v_s=AL4.AL4_system.Substring(v_s,0,AL4.AL4_system.Find_str(v_s,"//")-1); // <1> <5>
} // <12>
/*L_l43: 119 */ v_next=v_next+" "+C_String_functions.M_Trim(v_s); // <1>
/*L_l44: 120 */ if (";.".Contains(AL4.AL4_system.Single_symbol(v_next,v_next.Length-1))) { // <1> <64>
/*L_l45: 121 */ v_next=AL4.AL4_system.Substring(v_next,0,v_next.Length-1-1); // <1> <65>
/*L_l46: 122 */ break;
} // <36>
} // <58>
/*L_l48: 124 */ v_next=C_String_functions.M_Trim(C_String_functions.M_Remove_starting(C_String_functions.M_Trim(v_next),"IMPORT")); // <1> <10>
/*L_l49: 125 */ v_next=C_String_functions.M_Remove_ending(C_String_functions.M_Remove_ending(C_String_functions.M_Remove_starting(v_next,":"),";"),"."); // <1> <67>
/*L_l50: 126 */ v_all_data=v_all_data+" "+v_next; // <1>
} // <57>
} // <50>
} // <39>
/*L_l53: 129 */ v_next=C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(v_all_data,","," "),"  "," "); // <1> <68>
/*L_l54: 130 */ C_String_functions.M_Split(X_List,v_next," "); // <1>
/*L_l56: 132 */ local6=AL4.AL4_system.imin(X_List.Count-1,X_List.Count-1); // <1>
/*L_l57: 133 */ local7=0; // <1>
/*L_l57: 133 */ local7-=1; // <1>
// After commas become spaces and double spaces become single ones, the split can leave empty
// items, for example "" before "Lib_a". The loop runs from the last item down, so each Delete
// shifts only items already checked.
for (local8=local6;local8>local7;local8-=1) { // <69>
/*L_l58: 134 */ v_s=X_List.get_str(local8); // <1>
/*L_l59: 135 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l60: 136 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l62: 138 */ if (v_s=="") { // <1> <71>
/*L_l63: 139 */ X_List.Delete(local8); // <1>
} // <39>
} // <69>
} catch (System.OutOfMemoryException var_l61) { // <5>
/*L_l61: 137 */ AL4.AL4_system.Any_exception(var_l61); // <6> <1>
/*L_l62: 138 */ if (AL4.AL4_system.Recursion_counter>1) { // <8>
/*L_l62: 138 */ throw;
} // <9>
/*L_l63: 139 */ return;
}
} finally {
 THIS.hard_link.Ref_dec_hard();
}
}//M_List_import


// Method M_List_decl
public virtual void M_List_decl( // <1:@smaller>
string X_Start // <1:@NullPointerException/>
,AL4.ArrayStr X_List) {
var THIS=this.THIS; // <1>
// Annotation: Lists functions, proc, modifiers, global const and types starting with start
// Category: get
int v_separator;

string v_data;

string v_next;

// Reused for each CONST line: Delete_range empties it before each split and the finally clears it.
// Example: "CONST INT: MAX_LINES = 10" splits into "CONST", "INT:", "MAX_LINES", and so on, and
// item 2 is MAX_LINES. The " :" to ":" step keeps "INT :" from adding an extra item. With fewer
// than 2 items, the name is read from the start of the next line.
AL4.DynAStr v_split=new AL4.DynAStr();
int local1;

int local2;

int local3;

int local4;

int local5;

int local6;

try {
// Same OutOfMemoryException handling as M_List_import: rethrown when Recursion_counter is above 1,
// otherwise the method returns with the names gathered so far.
try {
/*L_l12: 140 */ v_separator=-1; // <1>
/*L_l14: 142 */ local1=AL4.AL4_system.imax(THIS.F_Source_start,0); // <1>
/*L_l15: 143 */ local2=THIS.Do.M_Source_end(); // <1>
/*L_l15: 143 */ local2+=1; // <1>
// v_separator is the last line of the latest matching function, and lines up to it are skipped so
// names inside the body are not listed. A function whose name does not start with X_Start leaves
// v_separator unchanged, and its body lines are then read like any others.
for (local3=local1;local3<local2;local3+=1) { // <76>
/*L_l16: 144 */ v_data=THIS.F_Text.get_str(local3); // <1>
/*L_l17: 145 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l18: 146 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l20: 148 */ if (v_separator<local3) { // <1> <77>
/*L_l21: 149 */ v_data=C_String_functions.M_TrimL(v_data); // <1> <78>
/*L_l22: 150 */ if (!(v_data=="")) { // <1> <79>
/*L_l23: 151 */ if (AL4.AL4_system.Single_symbol(v_data,0).Equals("{")) { // <1> <80>
/*L_l24: 152 */ v_data=C_Ide_source.M_Starting_ident(C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_data,AL4.AL4_system.Find_str(v_data,"}")+1,v_data.Length-1))); // <1> <81>
/*L_l25: 153 */ if (C_String_functions.M_Starting(v_data,X_Start) && !(v_data.Equals("")) && !(X_List.Contains(v_data))) { // <1> <84>
/*L_l26: 154 */ X_List.Add(v_data); // <1> <85>
} // <50>
} else { // <36>
/*L_l28: 156 */ if (AL4.AL4_system.ArrayContains(new string[]{"FUN","FUNCTION","METHOD","OVERRIDE"},C_Ide_source.M_Starting_ident(v_data))) { // <1> <87>
/*L_l29: 157 */ v_data=C_String_functions.M_Replace_all(v_data,"\t"," "); // <1> <88>
/*L_l30: 158 */ v_data=C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_data,AL4.AL4_system.Find_str(v_data," ")+1,v_data.Length-1)); // <1> <89>
/*L_l31: 159 */ v_data=C_Ide_source.M_Starting_ident(v_data); // <1> <90>
/*L_l32: 160 */ if (C_String_functions.M_Starting(v_data,X_Start)) { // <1> <91>
/*L_l33: 161 */ if (!(v_data.Equals("")) && !(X_List.Contains(v_data))) { // <1> <93>
/*L_l34: 162 */ X_List.Add(v_data); // <1> <94>
} // <50>
/*L_l36: 164 */ local4=AL4.AL4_system.imax(local3+1,0); // <1> <95>
/*L_l37: 165 */ local5=THIS.F_Text.Count-1; // <1>
/*L_l37: 165 */ local5+=1; // <1>
// Looks for the first later line that ends with "." once its trailing "//" comment and spaces are
// removed. Example: with X_Start "Get", "FUN Get_size" adds "Get_size", and the next line ending
// in "." becomes v_separator.
for (local6=local4;local6<local5;local6+=1) { // <95>
/*L_l38: 166 */ v_next=THIS.F_Text.get_str(local6); // <1> <96>
/*L_l39: 167 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l40: 168 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l42: 170 */ if (C_String_functions.M_Ending(C_String_functions.M_TrimR(C_Ide_source.M_Remove_ending_comment(v_next)),".")) { // <1> <99>
/*L_l43: 171 */ v_separator=local6; // <1>
/*L_l44: 172 */ break;
} // <36>
} // <95>
} // <32>
} else { // <36>
/*L_l46: 175 */ if (AL4.AL4_system.ArrayContains(new string[]{"BOOL","BYTE","INT","STR","REAL","INTEGER","STRING"},C_Ide_source.M_Starting_ident(v_data))) { // <1> <100>
/*L_l47: 176 */ v_data=C_String_functions.M_Replace_all(v_data,"\t"," "); // <1> <101>
/*L_l48: 177 */ v_data=C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_data,AL4.AL4_system.Find_str(v_data," ")+1,v_data.Length-1)); // <1> <102>
/*L_l49: 178 */ v_data=C_Ide_source.M_Starting_ident(v_data); // <1> <103>
/*L_l50: 179 */ if (C_String_functions.M_Starting(v_data,X_Start) && !(v_data.Equals("")) && !(X_List.Contains(v_data))) { // <1> <105>
/*L_l51: 180 */ X_List.Add(v_data); // <1> <106>
} // <50>
} else { // <36>
/*L_l53: 182 */ if (AL4.AL4_system.ArrayContains(new string[]{"CONST","CONSTANT"},C_Ide_source.M_Starting_ident(v_data))) { // <1> <108>
/*L_l54: 183 */ v_data=C_String_functions.M_Replace(C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(v_data,"\t"," "),"  "," ")," :",":"); // <1> <109>
/*L_l55: 184 */ v_split.Delete_range(0,2147483647); // <1> <110>
/*L_l56: 185 */ C_String_functions.M_Split(v_split,v_data," "); // <1> <111>
/*L_l57: 186 */ v_data=v_split.get_str(2); // <1> <112>
/*L_l58: 187 */ if (v_split.Count<2) { // <1> <113>
/*L_l59: 188 */ v_data=C_String_functions.M_TrimL(THIS.F_Text.get_str(local3+1)); // <1> <114>
} // <39>
/*L_l61: 190 */ v_data=C_Ide_source.M_Starting_ident(v_data); // <1> <115>
/*L_l62: 191 */ if (C_String_functions.M_Starting(v_data,X_Start) && !(v_data.Equals("")) && !(X_List.Contains(v_data))) { // <1> <118>
/*L_l63: 192 */ X_List.Add(v_data); // <1> <119>
} // <50>
} // <50>
} // <50>
} // <50>
} // <50>
} // <50>
}
} // <76>
} catch (System.OutOfMemoryException var_l67) { // <5>
/*L_l67: 194 */ AL4.AL4_system.Any_exception(var_l67); // <6> <1>
/*L_l68: 195 */ if (AL4.AL4_system.Recursion_counter>1) { // <8>
/*L_l68: 195 */ throw;
} // <9>
/*L_l69: 196 */ return;
}
} finally {
 v_split.Clear();
}
}//M_List_decl


// Method M_Source_end
public virtual int M_Source_end( // <1:@smaller>
) {
// The last line to scan: F_source_end when it is positive, otherwise the last line index. Example:
// F_source_end 0 on a 50-line text gives 49, and an empty text gives -1, so loops bounded by this
// value plus 1 do not run.
var THIS=this.THIS; // <1>
// Annotation: Returns source_end
int X_result;
// Category: get
X_result=(THIS.F_source_end<=0)?THIS.F_Text.Count-1:THIS.F_source_end; // <1>
return X_result;
}//M_Source_end


// Method M_Find_declaration
public virtual int M_Find_declaration( // <2:@smaller>
string X_Name // <1:@NullPointerException/>
,bool X_Fun
,int X_Max_time) {
// Returns the line that declares X_Name, or -1. Only lines inside long comments are examined. With
// X_Fun true, only lines led by FUN, FUNCTION, METHOD, OVERRIDE, CONSTRUCT, DESTRUCT or TEST
// count. With X_Fun false, lines led by a simple type word or a braced type count as well. The
// first identifier after the keyword or "}" is compared, both alone and joined with the identifier
// after a following "|" or "\".
var THIS=this.THIS; // <2>
// Annotation: Finds declaration
AL4.Ref_obj v_begin=C_Date_time.St_date_time.New();

bool v_long_comment;

string v_s;

double v_diffms;

AL4.Ref_obj v_now=C_Date_time.St_date_time.New();

string v_ident;

string v_const_name;

bool v_matched;

int X_result;
int local1;

int local2;

int local3;

try {
/*L_l12: 197 */ if (X_Max_time>0) { // <1>
/*L_l12: 197 */ AL4.AL4_object.Object_assign_hard(ref v_begin,C_Date_time.M_Now().Obj); // <2>
} // <1>
/*L_l13: 198 */ X_result=-1; // <1>
/*L_l14: 199 */ v_long_comment=false; // <1>
/*L_l16: 201 */ local1=AL4.AL4_system.imax(THIS.F_Source_start,0); // <1>
/*L_l17: 202 */ local2=THIS.Do.M_Source_end(); // <1>
/*L_l17: 202 */ local2+=1; // <1>
// When X_Max_time is above 0, the clock is read on every 20th line (Safe_rest of the index by 20
// is 0). Once more than X_Max_time milliseconds have passed, the search returns -1, even if a
// later line would match.
for (local3=local1;local3<local2;local3+=1) { // <95>
/*L_l18: 203 */ v_s=THIS.F_Text.get_str(local3); // <1>
/*L_l19: 205 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l20: 206 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l22: 208 */ if (X_Max_time>0 && AL4.AL4_system.Safe_rest(local3,20)==0) { // <1> <130>
/*L_l23: 209 */ AL4.AL4_object.Object_assign_hard(ref v_now,C_Date_time.M_Now().Obj); // <2>
/*L_l24: 210 */ v_diffms=C_Date_time.M_Milliseconds_diff(v_now,v_begin); // <1>
/*L_l25: 211 */ if (v_diffms>X_Max_time) { // <1> <134>
/*L_l26: 212 */ return X_result;
} // <139>
} // <140>
/*L_l28: 214 */ v_s=C_String_functions.M_Trim(v_s); // <1>
/*L_l29: 215 */ if (!(v_s=="")) { // <1> <141>
/*L_l30: 216 */ if (!(v_long_comment) && C_String_functions.M_Starting(v_s,"/*")) { // <1> <143>
/*L_l31: 217 */ v_s=AL4.AL4_system.Substring(v_s,2,v_s.Length-1); // <1>
/*L_l32: 218 */ v_long_comment=true; // <1>
} else if (v_long_comment && C_String_functions.M_Ending(v_s,"*/")) { // <1> <143>
/*L_l34: 220 */ v_long_comment=false; // <1>
/*L_l35: 221 */ v_s=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_s,0,v_s.Length-1-2)); // <1>
} // <51>
/*L_l37: 223 */ if (v_long_comment) { // <151>
// The simple-type test is skipped under X_Fun. The "BIRS" and "FMOCDTS" first-letter tests only
// avoid list lookups, since each listed word starts with one of those letters.
v_matched=false;
/*L_l38: 224 */ if (!(X_Fun) && "BIRS".Contains(AL4.AL4_system.Single_symbol(v_s,0))) { // <1> <152>
/*L_l39: 225 */ if (AL4.AL4_system.ArrayContains(new string[]{"BOOL","BYTE","INT","INTEGER","REAL","STR","STRING"},C_Ide_source.M_Ident_starting(v_s))) { // <1> <154>
/*L_l40: 227 */ v_s=C_String_functions.M_Replace_all(v_s,"\t"," "); // <1> <155>
/*L_l41: 228 */ v_s=C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_s,AL4.AL4_system.Find_str(v_s," "),v_s.Length-1)); // <1> <156>
v_matched=true;
} // <36>
} // <152>
/*L_l50: 237 */ if (!(v_matched) && "FMOCDTS".Contains(AL4.AL4_system.Single_symbol(v_s,0))) { // <1> <158>
/*L_l51: 238 */ if (AL4.AL4_system.ArrayContains(new string[]{"FUN","FUNCTION","METHOD","OVERRIDE","CONSTRUCT","DESTRUCT","TEST"},C_Ide_source.M_Ident_starting(v_s))) { // <1> <160>
/*L_l52: 240 */ v_s=C_String_functions.M_Replace_all(v_s,"\t"," "); // <1> <161>
/*L_l53: 241 */ v_s=C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_s,AL4.AL4_system.Find_str(v_s," "),v_s.Length-1)); // <1> <162>
// Example: with X_Fun false, "INT Line_count := 0" matches INT and becomes "Line_count := 0", so
// X_Name "Line_count" returns this line. "METHOD Set|Size" gives "Set" and also "SetSize".
v_matched=true;
} // <36>
} // <158>
// A line with neither kind of keyword is skipped under X_Fun; otherwise it goes on only if it
// starts with "{", and the text after "}" is used.
if (!(v_matched)) {
/*L_l63: 258 */ if (X_Fun || !(AL4.AL4_system.Single_symbol(v_s,0).Equals("{"))) { // <1> <164>
continue;
}
/*L_l64: 259 */ v_s=C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_s,AL4.AL4_system.Find_str(v_s,"}")+1,v_s.Length-1)); // <1> <165>
}
/*L_l66: 262 */ v_ident=C_Ide_source.M_Ident_starting(v_s); // <1> <168>
/*L_l67: 263 */ v_s=C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_s,v_ident.Length,v_s.Length-1)); // <1> <169>
/*L_l68: 264 */ v_const_name=""; // <1>
/*L_l69: 265 */ if ("|\\".Contains(AL4.AL4_system.Single_symbol(v_s,0))) { // <1> <173>
/*L_l70: 266 */ v_const_name=v_ident+C_Ide_source.M_Ident_starting(C_String_functions.M_TrimL(AL4.AL4_system.Substring(v_s,1,v_s.Length-1))); // <1> <16>
} // <177>
/*L_l72: 268 */ if (X_Name.Equals(v_ident) || X_Name.Equals(v_const_name)) { // <1> <178>
/*L_l73: 269 */ X_result=local3; // <1> <179>
/*L_l74: 270 */ return X_result;
} // <39>
} // <140>
} // <139>
} // <95>
} finally {
 // Releases both date-time structures on every exit, including the timed-out and found returns.
 v_begin.Ref_dec_hard();
v_now.Ref_dec_hard();
}
return X_result;
}//M_Find_declaration


// Method M_Find_enumeration
public virtual int M_Find_enumeration( // <1:@smaller>
string X_Name) {
// Returns the line of the ENUM or ENUMERATION declaration whose braced name, braces included,
// equals X_Name. X_result starts at 0, so 0 is also returned when no line matches. It reads only
// lines inside long comments and scans the whole text rather than the source range.
var THIS=this.THIS; // <1>
// Annotation: Finds an enum declaration
bool v_long_comment;
string v_s;

string v_name;

int v_vert_bar;

string v_opt_name;

int local1;

int local2;

// Category: get
int X_result;
X_result=0;
v_long_comment=false; // <1>
/*L_l14: 277 */ local1=THIS.F_Text.Count; // <1>
for (local2=0;local2<local1;local2+=1) { // <186>
/*L_l15: 278 */ v_s=THIS.F_Text.get_str(local2); // <1>
/*L_l16: 279 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l17: 280 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l19: 282 */ v_s=C_String_functions.M_Trim(v_s); // <1>
/*L_l20: 283 */ if (!(v_long_comment) && C_String_functions.M_Starting(v_s,"/*")) { // <1> <188>
/*L_l21: 284 */ v_s=AL4.AL4_system.Substring(v_s,2,v_s.Length-1); // <1> <189>
/*L_l22: 285 */ v_long_comment=true; // <1>
} else if (v_long_comment && C_String_functions.M_Ending(v_s,"*/")) { // <1> <188>
/*L_l24: 287 */ v_long_comment=false; // <1>
/*L_l25: 288 */ v_s=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_s,0,v_s.Length-1-2)); // <1> <191>
} // <192>
if (v_long_comment) {
/*L_l29: 292 */ v_s=C_String_functions.M_Trim(v_s); // <1>
/*L_l30: 293 */ if (!(v_long_comment) && C_String_functions.M_Starting(v_s,"/*")) { // <1> <195>
/*L_l31: 294 */ v_s=AL4.AL4_system.Substring(v_s,2,v_s.Length-1); // <1> <196>
/*L_l32: 295 */ v_long_comment=true; // <1>
} else if (v_long_comment && C_String_functions.M_Ending(v_s,"*/")) { // <1> <195>
/*L_l34: 297 */ v_long_comment=false; // <1>
/*L_l35: 298 */ v_s=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_s,0,v_s.Length-1-2)); // <1> <198>
} // <199>
/*L_l37: 300 */ if (v_long_comment && "E".Equals(AL4.AL4_system.Single_symbol(v_s,0))) { // <1> <200>
/*L_l38: 301 */ if (AL4.AL4_system.ArrayContains(new string[]{"ENUM","ENUMERATION"},C_Ide_source.M_Ident_starting(v_s))) { // <1> <202>
// Cuts the text from "{" through "}". A "|" gives two accepted spellings. Example: in "{Color|s}"
// the bar is at 6, so v_opt_name is "{Color" + "s}" = "{Colors}" and v_name becomes "{Color}".
v_name=AL4.AL4_system.Substring(v_s,AL4.AL4_system.Find_str(v_s,"{"),AL4.AL4_system.Find_str(v_s,"}"));
/*L_l40: 303 */ if (v_name.Contains("|")) { // <1> <205>
/*L_l39: 302 */ v_vert_bar=AL4.AL4_system.Find_str(v_name,"|"); // <1>
/*L_l41: 304 */ v_opt_name=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_name,0,v_vert_bar-1))+C_String_functions.M_Trim(AL4.AL4_system.Substring(v_name,v_vert_bar+1,v_name.Length-1)); // <1> <206>
/*L_l42: 305 */ v_name=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_name,0,v_vert_bar-1))+"}"; // <1> <208>
} else { // <211>
/*L_l43: 306 */ v_opt_name=""; // <1>
} // <211>
/*L_l45: 308 */ if (X_Name.Equals(v_name) || X_Name.Equals(v_opt_name)) { // <1> <213>
/*L_l46: 309 */ X_result=local2; // <1> <214>
/*L_l47: 310 */ return X_result;
} // <192>
} // <192>
} // <192>
}
} // <186>
/*L_l51: 314 */ return X_result;
}//M_Find_enumeration


// Method M_Find_possible_ctrl_r_param
public virtual void M_Find_possible_ctrl_r_param() {
// Works out a rename from the edit of line F_E_line, whose old text is F_Was_line, and stores it
// in F_Auto_replace_from and F_Auto_replace_to. The first loop finds the first column that
// differs. The second walks both lines back from their ends while they agree, and the trimmed
// parts in between are the old and new text. If the old part is empty, as after a pure insert,
// both results are "". Otherwise both are widened over the identifier symbols around them.
var THIS=this.THIS; // <1>
// Annotation: Finds what has been changed
string v_line;

int v_x;

// Stays 0 when no column differs. Identical lines then give an earlier end of -1, so both results
// come back "".
int v_first_change=0;

// End indexes of the changed part in the old line and in the new line. Each starts at its line's
// last index.
int v_end_of_earlier_line;

int v_end_of_later_line;

int local1;

int local2;

int local4;

int local5;

try {
/*L_l10: 318 */ v_line=THIS.F_Text.get_str(THIS.F_E_line); // <1> <1>
/*L_l12: 320 */ local1=0; // <1>
/*L_l13: 321 */ local2=C_Sorting.M_Max(v_line.Length-1,THIS.F_Was_line.Length-1); // <1>
/*L_l13: 321 */ local2+=1; // <1>
// Example: old "x = old_name + 1" and new "x = new_name + 1" first differ at 4. The back walk
// matches "_name + 1" and stops at 6, so the parts are "old" and "new"; widening then gives
// "old_name" and "new_name".
for (v_x=local1;v_x<local2;v_x+=1) { // <222>
/*L_l14: 322 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l15: 323 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l17: 325 */ if (!(AL4.AL4_system.Single_symbol(THIS.F_Was_line,v_x).Equals(AL4.AL4_system.Single_symbol(v_line,v_x)))) { // <1> <223>
/*L_l18: 326 */ v_first_change=v_x; // <1>
break;
} // <224>
} // <222>
/*L_l22: 330 */ v_end_of_earlier_line=THIS.F_Was_line.Length-1; // <1>
/*L_l23: 331 */ v_end_of_later_line=v_line.Length-1; // <1>
/*L_l24: 332 */ local4=v_line.Length-1; // <1>
/*L_l25: 333 */ local5=0; // <1>
/*L_l25: 333 */ local5-=1; // <1>
// v_end_of_earlier_line moves back on each match, and the first mismatch fixes
// v_end_of_later_line. Example: old "ab" and new "axb" give a first change at 1 and an earlier end
// of 0, so the old part is empty.
for (v_x=local4;v_x>local5;v_x-=1) { // <228>
/*L_l26: 334 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l27: 335 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l29: 337 */ if (AL4.AL4_system.Single_symbol(THIS.F_Was_line,v_end_of_earlier_line).Equals(AL4.AL4_system.Single_symbol(v_line,v_x))) { // <1> <229>
/*L_l30: 338 */ v_end_of_earlier_line-=1; // <1> <231>
} else { // <33>
/*L_l32: 340 */ v_end_of_later_line=v_x; // <1> <232>
break;
} // <42>
} // <228>
/*L_l34: 342 */ if (v_first_change>v_end_of_earlier_line) { // <1> <234>
/*L_l35: 343 */ THIS.F_Auto_replace_from=""; // <1>
/*L_l36: 344 */ THIS.F_Auto_replace_to=""; // <1>
} else { // <25>
/*L_l38: 346 */ THIS.F_Auto_replace_from=C_String_functions.M_Trim(AL4.AL4_system.Substring(THIS.F_Was_line,v_first_change,v_end_of_earlier_line)); // <1> <235>
/*L_l39: 347 */ THIS.F_Auto_replace_to=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_line,v_first_change,v_end_of_later_line)); // <1> <236>
} // <25>
/*L_l42: 350 */ if ("".Equals(THIS.F_Auto_replace_from)) { // <1> <237>
/*L_l43: 351 */ THIS.F_Auto_replace_to=""; // <1>
/*L_l44: 352 */ return;
} // <25>
/*L_l47: 355 */ local1=v_first_change-1; // <1>
/*L_l48: 356 */ local4=0; // <1>
/*L_l48: 356 */ local4-=1; // <1>
// Widens to the left with the new line's symbols. The two lines agree before v_first_change, so
// the same prefix goes on both results, stopping at the first non-identifier symbol.
for (v_x=local1;v_x>local4;v_x-=1) { // <239>
/*L_l49: 357 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l50: 358 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l52: 360 */ if (!(C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(v_line,v_x)))) { // <1> <241>
/*L_l53: 361 */ break;
} // <242>
/*L_l55: 363 */ THIS.F_Auto_replace_from=AL4.AL4_system.Single_symbol(v_line,v_x)+THIS.F_Auto_replace_from; // <1> <16>
/*L_l56: 364 */ THIS.F_Auto_replace_to=AL4.AL4_system.Single_symbol(v_line,v_x)+THIS.F_Auto_replace_to; // <1> <16>
} // <239>
/*L_l59: 367 */ local1=v_end_of_earlier_line+1; // <1>
/*L_l60: 368 */ local2=THIS.F_Was_line.Length-1; // <1>
/*L_l60: 368 */ local2+=1; // <1>
// Widens to the right with the old line's symbols after the changed part. The back walk showed
// these symbols also end the new line, so both results get them.
for (v_x=local1;v_x<local2;v_x+=1) { // <248>
/*L_l61: 369 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l62: 370 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l64: 372 */ if (!(C_Ide_source.M_Is_letter_digit_underline(AL4.AL4_system.Single_symbol(THIS.F_Was_line,v_x)))) { // <1> <250>
/*L_l65: 373 */ break;
} // <242>
/*L_l67: 375 */ THIS.F_Auto_replace_from=THIS.F_Auto_replace_from+AL4.AL4_system.Single_symbol(THIS.F_Was_line,v_x); // <1>
/*L_l68: 376 */ THIS.F_Auto_replace_to=THIS.F_Auto_replace_to+AL4.AL4_system.Single_symbol(THIS.F_Was_line,v_x); // <1>
} // <248>
} catch (System.OutOfMemoryException var_l72) { // <5>
/*L_l72: 379 */ AL4.AL4_system.Any_exception(var_l72); // <6> <1>
/*L_l73: 380 */ if (AL4.AL4_system.Recursion_counter>1) { // <8>
/*L_l73: 380 */ throw;
} // <9>
}
}//M_Find_possible_ctrl_r_param


// Method M_Base_class
public virtual string M_Base_class() {
// Returns the braced base class name from the first line starting with BASE, after "BASE", an
// optional "CLASS" and an optional ":" are cut off. It returns "" if a line starting with FUN
// (FUNCTION included) or OVERRIDE comes first. Example: "BASE CLASS: {Sorting}" gives "{Sorting}".
// A BASE line whose rest does not start with "{" is passed over and the scan goes on.
var THIS=this.THIS; // <1>
// Annotation: Returns source base_class (must exist in all sources)
string v_line;

string v_s;

int v_line_nr;

string X_result;
int local1;

int local2;

X_result="";
/*L_l11: 383 */ local1=THIS.F_Text.Count; // <1>
for (local2=0;local2<local1;local2+=1) { // <253>
/*L_l12: 384 */ v_line=THIS.F_Text.get_str(local2); // <1>
/*L_l13: 385 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l14: 386 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l16: 388 */ v_line=C_String_functions.M_Trim(v_line); // <1>
/*L_l17: 389 */ if (C_String_functions.M_Starting(v_line,"FUN") || C_String_functions.M_Starting(v_line,"OVERRIDE")) { // <1> <255>
/*L_l18: 390 */ return X_result;
} // <256>
/*L_l20: 392 */ if (C_String_functions.M_Starting(v_line,"BASE")) { // <1> <258>
/*L_l21: 393 */ v_s=C_String_functions.M_Trim(AL4.AL4_system.Substring(v_line,"BASE".Length,v_line.Length-1)); // <1>
/*L_l22: 394 */ v_s=C_String_functions.M_Trim(C_String_functions.M_Remove_starting(v_s,"CLASS")); // <1>
/*L_l24: 396 */ v_s=C_String_functions.M_Trim(C_String_functions.M_Remove_starting(v_s,":")); // <1>
/*L_l26: 398 */ if (AL4.AL4_system.Single_symbol(v_s,0).Equals("{")) { // <1> <261>
/*L_l27: 399 */ v_line_nr=AL4.AL4_system.Find_str(v_s,"}"); // <1>
/*L_l28: 400 */ X_result=AL4.AL4_system.Substring(v_s,0,v_line_nr); // <1>
/*L_l29: 401 */ return X_result;
} // <262>
} // <258>
} // <253>
/*L_l33: 404 */ return X_result;
}//M_Base_class


// Method M_Class_name
public virtual string M_Class_name() {
// Returns the text from "{" through the first "}" on the first trimmed line that starts with CLASS
// and contains "{". Example: "CLASS {Ide_source}, UNTESTED:" gives "{Ide_source}". Unlike
// M_Get_class_name, it keeps no cache and does not require CLASS to be on the first code line.
var THIS=this.THIS; // <1>
// Annotation: Returns source class name (must exist in all sources)
// Category: get
string v_line;

int v_p;

string v_catch_all;

string X_result;
int local1;

int local2;

X_result="";
/*L_l12: 409 */ local1=THIS.F_Text.Count; // <1>
for (local2=0;local2<local1;local2+=1) { // <271>
/*L_l13: 410 */ v_line=THIS.F_Text.get_str(local2); // <1>
/*L_l14: 411 */ if (--AL4.AL4_system.global_activity_counter<0) { // <1>
/*L_l15: 412 */ AL4.AL4_system.check_long_operation(); // <20> <1>
} // <21>
/*L_l17: 414 */ v_line=C_String_functions.M_Trim(v_line); // <1>
/*L_l18: 415 */ if (C_String_functions.M_Starting(v_line,"CLASS") && v_line.Contains("{")) { // <1> <274>
/*L_l19: 416 */ v_p=AL4.AL4_system.Find_str(v_line,"{"); // <1>
/*L_l20: 417 */ v_line=AL4.AL4_system.Substring(v_line,v_p,v_line.Length-1); // <1>
/*L_l21: 418 */ v_p=AL4.AL4_system.Find_str(v_line,"}"); // <1>
/*L_l22: 419 */ v_catch_all=AL4.AL4_system.Substring(v_line,0,v_p); // <1>
/*L_l23: 420 */ if (!(v_catch_all.Equals(""))) { // <1> <281>
/*L_l24: 421 */ X_result=v_catch_all; // <1>
/*L_l25: 422 */ return X_result;
} // <282>
/*L_l24: 421 */ X_result=v_catch_all; // <1>
} // <274>
} // <271>
/*L_l28: 425 */ return X_result;
}//M_Class_name


/// <summary>
/// Sets every reference field back to its class's NONE object and empties every list, then calls
/// base.DESTRUCT last. F_Ide_ is reset with a weak assignment, matching the weak one made in
/// M_New_ide_source.
/// </summary>
public override void DESTRUCT() {
try { /* <283> */
} finally {
 AL4.AL4_object.Object_assign_weak(ref THIS.F_Ide_,C_Ide_al4.NoneObj_C_Ide_al4);
THIS.F_Text.Clear();
AL4.AL4_object.Object_assign_hard(ref THIS.F_Language_in_comments,C_Other_languages.NoneObj_C_Other_languages);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Date_time,C_Date_time.St_date_time.NoneObj_St_date_time);
AL4.AL4_object.Object_assign_hard(ref THIS.F_translator,C_Translation.NoneObj_C_Translation);
THIS.F_class_lev.Clear();
THIS.F_enum_keyw.Clear();
THIS.F_record_keyw.Clear();
THIS.F_object_keyw.Clear();
THIS.F_structure_keyw.Clear();
THIS.F_table_keyw.Clear();
THIS.F_const_keyw.Clear();
THIS.F_class_keyw.Clear();
THIS.F_block_st.Clear();
THIS.F_case_for.Clear();
THIS.F_for.Clear();
THIS.F_else.Clear();
THIS.F_push_keyword.Clear();
THIS.F_end_keyword.Clear();
THIS.F_continue_break.Clear();
THIS.F_keywords.Clear();
THIS.F_function_method_keyw.Clear();
THIS.F_modifiers.Clear();
THIS.F_important.Clear();
THIS.F_system_types.Clear();
THIS.F_system_const.Clear();
AL4.AL4_object.Object_assign_hard(ref THIS.F_Top_left,C_Geometry.St_point.NoneObj_St_point);
THIS.F_long_comment.Clear();
THIS.F_zebra.Clear();
THIS.F_Line_mark.Clear();
AL4.AL4_object.Object_assign_hard(ref THIS.F_Mark,C_Line_markup.NoneObj_C_Line_markup);
AL4.AL4_object.Object_assign_hard(ref THIS.F_dest,C_Canvas.NoneObj_C_Canvas);
AL4.AL4_object.Object_assign_hard(ref THIS.F_target_loc,C_Geometry.St_point.NoneObj_St_point);
THIS.F_statements_last_calc.Clear();
THIS.F_levels_coloring.Clear();
THIS.F_levels_calculated.Clear();
AL4.AL4_object.Object_assign_hard(ref THIS.F_Undo_stack,C_Undo_stack.NoneObj_C_Undo_stack);
AL4.AL4_object.Object_assign_hard(ref THIS.F_Redo_stack,C_Undo_stack.NoneObj_C_Undo_stack);
THIS.F_Bookmark.Clear();
THIS.F_Sorted_b.Clear();
THIS.F_Bookmark_i.Clear();
AL4.AL4_object.Object_assign_hard(ref THIS.F_suggesting,C_Suggester.NoneObj_C_Suggester);
base.DESTRUCT(); // <284+285:@replace:/>
}
}//_DESTRUCT
}//class Methods_C_Ide_source
}//package AL4_project
