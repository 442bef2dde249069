/*
 * Builds the editor's keyword lookup lists for one source language and answers whether a word is a
 * keyword of a given kind. M_translate_from_lang creates a C_Translation in THIS.F_translator and
 * has it fill two index-aligned lists, F_Canonical_keyw and F_National_keyw. It then scans the
 * canonical list once per category and copies the national word at each matching index into that
 * category's list on THIS. The M_is_*_keyw predicates read these lists once a translator exists.
 * Before that, they compare the word against fixed canonical spellings.
 */
using System;
using System.Windows.Forms;
using WForms = System.Windows.Forms;
using System.Drawing.Printing;
using AL4;
using static AL4.AL4_object;
using static AL4.AL4_system;

namespace AL4_project
{
public partial class Methods_C_Ide_source:Methods_C_Sorting
{
/// <summary>
/// Rebuilds every category list from scratch for language X_Lang. It runs about twenty scans in a
/// row, one per category. Each scan walks the canonical keyword list by index and, when the
/// canonical word is in the category's set, adds the national word at the same index. A word can
/// fall into several categories: canonical "FOR" lands in F_block_st, F_case_for, F_for and
/// F_keywords.
/// </summary>
public virtual void M_translate_from_lang( string X_Lang) {
// X_K holds the canonical word at the current index and is reused by every scan below.
string X_K = "";
// X_keywd1 to X_keywd6 each hold one membership test result, and each is used only inside its own
// scan.
bool X_keywd1 = false;
bool X_keywd2 = false;
bool X_keywd3 = false;
bool X_keywd4 = false;
bool X_keywd5 = false;
bool X_keywd6 = false;
// hard_link.Count is raised by 2 before the try, and the finally block calls Ref_dec_hard once on
// the way out.
this.THIS.hard_link.Count+=2;
try {
{
// Assigning a fresh translator replaces any earlier one. From here on the predicate methods stop
// using their fixed canonical fallbacks and read the lists built below.
Object_assign_hard(ref THIS.F_translator,C_Translation.New().Obj);
((C_Translation)THIS.F_translator.Obj).Do.CONSTRUCT();
// Localization, keyword fill, expand, modifier fill and expand run in this order. The scans below
// read F_Canonical_keyw only after both fill-and-expand passes have finished.
C_Localize_str.M_Localize(X_Lang,"K",false);
((C_Translation)THIS.F_translator.Obj).Do.M_Fill_dictionary_keywords();
((C_Translation)THIS.F_translator.Obj).Do.M_Expand_dictionary();
((C_Translation)THIS.F_translator.Obj).Do.M_Fill_dictionary_modifiers();
((C_Translation)THIS.F_translator.Obj).Do.M_Expand_dictionary();
// Clearing first means a second call with another language leaves no words from the previous
// language behind.
this.THIS.F_class_lev.Clear();
// The scan covers indices 0 to Count-1 of the canonical list; the step is fixed at 1.
int int_start = 0, int_stop =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step =1;
// With step 1 the test reduces to int_index < max(Count, 0). For Count 3 the loop visits 0, 1 and
// 2, and for Count 0 it never runs.
for (int int_index=int_start, int_last=int_stop-1, int_finish=(int_stop<0? 0 : int_stop), int_var= 0; (int_step>0? (int_index<int_finish) : int_index>int_finish); int_index+= int_step, ++int_var) {
// This relies on F_National_keyw having an entry at every index of F_Canonical_keyw, holding that
// word's national form.
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index);
// Every iteration counts down the shared global activity counter, and check_long_operation is
// called once it drops below zero.
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// These canonical class-level words include HISTORY, which the fixed fallback list in
// M_is_class_level_keyword does not contain.
if (ArrayContains(new string[]{
"FUNCTION","FUN","METHOD","OPERATOR","OVERRIDE","SCENARIO","TEST","CONSTRUCT","DESTRUCT","RECORD","ENUMERATION","ENUM","TABLE","CONSTANT","CONST","CLASS","OBJECT","STRUCTURE","HISTORY"
}
,X_K)) {
// Nothing checks for duplicates here; only membership matters to the Contains lookups below.
this.THIS.F_class_lev.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index)));

} /* end of if() */
} // End of foreach
// Each block from here on repeats the clear-then-scan pattern with its own canonical set and
// target list.
this.THIS.F_enum_keyw.Clear();
int int_start2 = 0, int_stop2 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step2 =1;
for (int int_index2=int_start2, int_last2=int_stop2-1, int_finish2=(int_stop2<0? 0 : int_stop2), int_var2= 0; (int_step2>0? (int_index2<int_finish2) : int_index2>int_finish2); int_index2+= int_step2, ++int_var2) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index2);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if (ArrayContains(new string[]{
"ENUMERATION","ENUM"
}
,X_K)) {
// Both canonical spellings ENUM and ENUMERATION map into the one list, so either national form is
// recognised.
this.THIS.F_enum_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index2)));

} /* end of if() */
} // End of foreach
this.THIS.F_record_keyw.Clear();
int int_start3 = 0, int_stop3 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step3 =1;
for (int int_index3=int_start3, int_last3=int_stop3-1, int_finish3=(int_stop3<0? 0 : int_stop3), int_var3= 0; (int_step3>0? (int_index3<int_finish3) : int_index3>int_finish3); int_index3+= int_step3, ++int_var3) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index3);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// String.Equals is exact and case-sensitive, so only the uppercase canonical entry matches.
if ("RECORD".Equals(X_K))
{
this.THIS.F_record_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index3)));

} /* end of if() */
} // End of foreach
this.THIS.F_object_keyw.Clear();
int int_start4 = 0, int_stop4 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step4 =1;
for (int int_index4=int_start4, int_last4=int_stop4-1, int_finish4=(int_stop4<0? 0 : int_stop4), int_var4= 0; (int_step4>0? (int_index4<int_finish4) : int_index4>int_finish4); int_index4+= int_step4, ++int_var4) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index4);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// The canonical word OBJECT is also in the class-level set, so its national form goes into
// F_class_lev as well.
if ("OBJECT".Equals(X_K))
{
this.THIS.F_object_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index4)));

} /* end of if() */
} // End of foreach
this.THIS.F_structure_keyw.Clear();
int int_start5 = 0, int_stop5 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step5 =1;
for (int int_index5=int_start5, int_last5=int_stop5-1, int_finish5=(int_stop5<0? 0 : int_stop5), int_var5= 0; (int_step5>0? (int_index5<int_finish5) : int_index5>int_finish5); int_index5+= int_step5, ++int_var5) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index5);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if ("STRUCTURE".Equals(X_K))
{
this.THIS.F_structure_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index5)));

} /* end of if() */
} // End of foreach
this.THIS.F_table_keyw.Clear();
int int_start6 = 0, int_stop6 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step6 =1;
for (int int_index6=int_start6, int_last6=int_stop6-1, int_finish6=(int_stop6<0? 0 : int_stop6), int_var6= 0; (int_step6>0? (int_index6<int_finish6) : int_index6>int_finish6); int_index6+= int_step6, ++int_var6) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index6);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// TABLE matches here and also in the class-level and general keyword scans.
if ("TABLE".Equals(X_K))
{
this.THIS.F_table_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index6)));

} /* end of if() */
} // End of foreach
this.THIS.F_const_keyw.Clear();
int int_start7 = 0, int_stop7 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step7 =1;
for (int int_index7=int_start7, int_last7=int_stop7-1, int_finish7=(int_stop7<0? 0 : int_stop7), int_var7= 0; (int_step7>0? (int_index7<int_finish7) : int_index7>int_finish7); int_index7+= int_step7, ++int_var7) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index7);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// Both CONST and CONSTANT feed F_const_keyw.
if (ArrayContains(new string[]{
"CONST","CONSTANT"
}
,X_K)) {
this.THIS.F_const_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index7)));

} /* end of if() */
} // End of foreach
this.THIS.F_class_keyw.Clear();
int int_start8 = 0, int_stop8 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step8 =1;
for (int int_index8=int_start8, int_last8=int_stop8-1, int_finish8=(int_stop8<0? 0 : int_stop8), int_var8= 0; (int_step8>0? (int_index8<int_finish8) : int_index8>int_finish8); int_index8+= int_step8, ++int_var8) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index8);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if ("CLASS".Equals(X_K))
{
this.THIS.F_class_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index8)));

} /* end of if() */
} // End of foreach
// F_block_st gets the national forms of CASE, FOR, PUSH and DEBUG, a superset of F_case_for and
// F_for.
this.THIS.F_block_st.Clear();
int int_start9 = 0, int_stop9 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step9 =1;
for (int int_index9=int_start9, int_last9=int_stop9-1, int_finish9=(int_stop9<0? 0 : int_stop9), int_var9= 0; (int_step9>0? (int_index9<int_finish9) : int_index9>int_finish9); int_index9+= int_step9, ++int_var9) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index9);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if (ArrayContains(new string[]{
"CASE","FOR","PUSH","DEBUG"
}
,X_K)) {
this.THIS.F_block_st.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index9)));

} /* end of if() */
} // End of foreach
// F_case_for holds the national forms of CASE and FOR only.
this.THIS.F_case_for.Clear();
int int_start10 = 0, int_stop10 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step10 =1;
for (int int_index10=int_start10, int_last10=int_stop10-1, int_finish10=(int_stop10<0? 0 : int_stop10), int_var10= 0; (int_step10>0? (int_index10<int_finish10) : int_index10>int_finish10); int_index10+= int_step10, ++int_var10) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index10);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if (ArrayContains(new string[]{
"CASE","FOR"
}
,X_K)) {
this.THIS.F_case_for.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index10)));

} /* end of if() */
} // End of foreach
this.THIS.F_for.Clear();
int int_start11 = 0, int_stop11 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step11 =1;
for (int int_index11=int_start11, int_last11=int_stop11-1, int_finish11=(int_stop11<0? 0 : int_stop11), int_var11= 0; (int_step11>0? (int_index11<int_finish11) : int_index11>int_finish11); int_index11+= int_step11, ++int_var11) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index11);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if ("FOR".Equals(X_K))
{
this.THIS.F_for.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index11)));

} /* end of if() */
} // End of foreach
// F_else holds only the national form(s) of canonical ELSE.
this.THIS.F_else.Clear();
int int_start12 = 0, int_stop12 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step12 =1;
for (int int_index12=int_start12, int_last12=int_stop12-1, int_finish12=(int_stop12<0? 0 : int_stop12), int_var12= 0; (int_step12>0? (int_index12<int_finish12) : int_index12>int_finish12); int_index12+= int_step12, ++int_var12) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index12);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if ("ELSE".Equals(X_K))
{
this.THIS.F_else.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index12)));

} /* end of if() */
} // End of foreach
this.THIS.F_push_keyword.Clear();
int int_start13 = 0, int_stop13 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step13 =1;
for (int int_index13=int_start13, int_last13=int_stop13-1, int_finish13=(int_stop13<0? 0 : int_stop13), int_var13= 0; (int_step13>0? (int_index13<int_finish13) : int_index13>int_finish13); int_index13+= int_step13, ++int_var13) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index13);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if ("PUSH".Equals(X_K))
{
this.THIS.F_push_keyword.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index13)));

} /* end of if() */
} // End of foreach
// END goes both here and into F_important.
this.THIS.F_end_keyword.Clear();
int int_start14 = 0, int_stop14 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step14 =1;
for (int int_index14=int_start14, int_last14=int_stop14-1, int_finish14=(int_stop14<0? 0 : int_stop14), int_var14= 0; (int_step14>0? (int_index14<int_finish14) : int_index14>int_finish14); int_index14+= int_step14, ++int_var14) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index14);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if ("END".Equals(X_K))
{
this.THIS.F_end_keyword.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index14)));

} /* end of if() */
} // End of foreach
// CONTINUE and BREAK share one list.
this.THIS.F_continue_break.Clear();
int int_start15 = 0, int_stop15 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step15 =1;
for (int int_index15=int_start15, int_last15=int_stop15-1, int_finish15=(int_stop15<0? 0 : int_stop15), int_var15= 0; (int_step15>0? (int_index15<int_finish15) : int_index15>int_finish15); int_index15+= int_step15, ++int_var15) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index15);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
if (ArrayContains(new string[]{
"CONTINUE","BREAK"
}
,X_K)) {
this.THIS.F_continue_break.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index15)));

} /* end of if() */
} // End of foreach
// F_keywords gets the widest set. Most of its words also land in a narrower list above, so a
// caller can test this list alone for any keyword.
this.THIS.F_keywords.Clear();
int int_start16 = 0, int_stop16 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step16 =1;
for (int int_index16=int_start16, int_last16=int_stop16-1, int_finish16=(int_stop16<0? 0 : int_stop16), int_var16= 0; (int_step16>0? (int_index16<int_finish16) : int_index16>int_finish16); int_index16+= int_step16, ++int_var16) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index16);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// The set is matched by exact string, so an entry is found only if F_Canonical_keyw holds the
// identical spelling.
X_keywd1 = ((bool)(ArrayContains(new string[]{
"ASSERT","BASE","BREAK","BUT","BY","CALL","CASE","CLASS","CONST","CONSTANT","CONSTRUCT","CONTINUE","DATA","DEBUG","DELETE","DESC","DESCENDANT","DESTRUCT","DISTINCT","DOWNTO","ELSE","END","ENUM","ENUMERATION","EXCEPT","FALSE","FOR","FRIENDS","FROM","FUN","FUNCTION","GO","HISTORY","GROUP","IMPORT","IN","INF"," INFINITE","JOIN","LEFT","LIKE","METHOD","NAN","NONE","OBJECT","ON","OPERATOR","ORDER","OVERRIDE","OWNED","PUSH","RECORD","RESULT","REVERT","SCENARIO","SELECT","SET","STOP","STRUCTURE","TO","TODO","TABLE","THIS","TEST","TOP","TRUE","UPDATE","WAIT","WHERE"
}
,X_K)));
if (X_keywd1) {
this.THIS.F_keywords.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index16)));

} /* end of if() */
} // End of foreach
this.THIS.F_function_method_keyw.Clear();
int int_start17 = 0, int_stop17 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step17 =1;
for (int int_index17=int_start17, int_last17=int_stop17-1, int_finish17=(int_stop17<0? 0 : int_stop17), int_var17= 0; (int_step17>0? (int_index17<int_finish17) : int_index17>int_finish17); int_index17+= int_step17, ++int_var17) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index17);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// FUN, FUNCTION, METHOD, OPERATOR, OVERRIDE, TEST and SCENARIO make up F_function_method_keyw,
// leaving out CONSTRUCT and DESTRUCT.
X_keywd2 = ((bool)(ArrayContains(new string[]{
"FUN","FUNCTION","METHOD","OPERATOR","OVERRIDE","TEST","SCENARIO"
}
,X_K)));
if (X_keywd2) {
this.THIS.F_function_method_keyw.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index17)));

} /* end of if() */
} // End of foreach
this.THIS.F_modifiers.Clear();
int int_start18 = 0, int_stop18 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step18 =1;
for (int int_index18=int_start18, int_last18=int_stop18-1, int_finish18=(int_stop18<0? 0 : int_stop18), int_var18= 0; (int_step18>0? (int_index18<int_finish18) : int_index18>int_finish18); int_index18+= int_step18, ++int_var18) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index18);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// The modifier set includes words such as IF, THEN, NEW and WAIT. WAIT is also in the F_keywords
// set, so its national form is in both lists.
X_keywd3 = ((bool)(ArrayContains(new string[]{
"ABANDONED","ABSTRACT","ANYWAY","BAD","BITWISE","BYTES","CALLBACK","DEPRECATED","DESTRUCTORS","FLAGS","FORGET","GENERICS","GETTER","HANDLER","IF","INFINITE","INIT","INITIALIZE","MAXLEN","MAXLENGTH","NATIVE","NEW","OPERATORS","POP","PUBLIC","READ","READONLY","RECURSIVE","REPLACE","RESTRICT","REUSED","SAFE","SETTER","SHORT_STR","STATIC","STOPPING","STORE","THEN","TESTED","UNCOOKED","UNTESTED","WAIT","CLAMP","INLINE","TRAP","UNROLL"
}
,X_K)));
if (X_keywd3) {
this.THIS.F_modifiers.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index18)));

} /* end of if() */
} // End of foreach
this.THIS.F_important.Clear();
int int_start19 = 0, int_stop19 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step19 =1;
for (int int_index19=int_start19, int_last19=int_stop19-1, int_finish19=(int_stop19<0? 0 : int_stop19), int_var19= 0; (int_step19>0? (int_index19<int_finish19) : int_index19>int_finish19); int_index19+= int_step19, ++int_var19) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index19);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// Matching is case-sensitive, so the set lists both "DEBUG" and "debug" and a canonical entry in
// either case is picked up.
X_keywd4 = ((bool)(ArrayContains(new string[]{
"DEBUG","debug","END","TODO"
}
,X_K)));
if (X_keywd4) {
this.THIS.F_important.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index19)));

} /* end of if() */
} // End of foreach
this.THIS.F_system_types.Clear();
int int_start20 = 0, int_stop20 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step20 =1;
for (int int_index20=int_start20, int_last20=int_stop20-1, int_finish20=(int_stop20<0? 0 : int_stop20), int_var20= 0; (int_step20>0? (int_index20<int_finish20) : int_index20>int_finish20); int_index20+= int_step20, ++int_var20) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index20);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// Canonical type names, including both short and long spellings such as INT and INTEGER, go into
// F_system_types.
X_keywd5 = ((bool)(ArrayContains(new string[]{
"BYTE","BOOL","BOOLEAN","INT","INTEGER","REAL","STR","STRING"
}
,X_K)));
if (X_keywd5) {
this.THIS.F_system_types.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index20)));

} /* end of if() */
} // End of foreach
this.THIS.F_system_const.Clear();
int int_start21 = 0, int_stop21 =((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.Count, int_step21 =1;
for (int int_index21=int_start21, int_last21=int_stop21-1, int_finish21=(int_stop21<0? 0 : int_stop21), int_var21= 0; (int_step21>0? (int_index21<int_finish21) : int_index21>int_finish21); int_index21+= int_step21, ++int_var21) {
X_K =  ((C_Translation)THIS.F_translator.Obj).F_Canonical_keyw.get_str(int_index21);
if ((AL4_system.global_activity_counter-=1)<0) { AL4_system.check_long_operation(); }
// TRUE, FALSE and NONE make up F_system_const.
X_keywd6 = ((bool)(ArrayContains(new string[]{
"TRUE","FALSE","NONE"
}
,X_K)));
if (X_keywd6) {
this.THIS.F_system_const.Add((((C_Translation)this.THIS.F_translator.Obj).F_National_keyw.get_str(int_index21)));

} /* end of if() */
} // End of foreach


}
}
catch( System.OutOfMemoryException E_cept) { Any_exception(E_cept);  if( Recursion_counter>1) {throw;} else return; }
finally {
// This runs on normal exit, on the early return after an OutOfMemoryException, and when that
// exception is rethrown.
this.THIS.hard_link.Ref_dec_hard();
}
} // End of method M_translate_from_lang
/// <summary>
/// Tells whether X_K opens a class-level declaration. Without a translator it uses a fixed
/// canonical list, but only for words whose first symbol passes a prefix filter. In every other
/// case it uses F_class_lev.
/// </summary>
public virtual bool M_is_class_level_keyword( string X_K) {
bool Result = false;
// Both conditions must hold. With no translator, "ENUM" starts with E, which is in "FMOTSCDRET",
// so the fixed list is consulted. A word starting with H falls through to F_class_lev instead.
if( Is_none(this.THIS.F_translator) && "FMOTSCDRET".Contains(Single_symbol(X_K, 0)))
{
// This fixed list has no HISTORY entry, unlike the set used to fill F_class_lev.
Result = ArrayContains(new string[]{
"FUNCTION","FUN","METHOD","OPERATOR","OVERRIDE","TEST","SCENARIO","CONSTRUCT","DESTRUCT","RECORD","OBJECT","ENUMERATION","ENUM","TABLE","CONSTANT","CONST","CLASS","STRUCTURE"
}
,X_K);
return Result;

} /* end of if() */
// This takes national spellings as filled by M_translate_from_lang. If that method has not run,
// the list holds whatever it held before.
Result =  this.THIS.F_class_lev.Contains(X_K);
return Result;
} // End of method M_is_class_level_keyword
/// <summary>
/// Tells whether X_K is an enumeration keyword, in canonical spelling while no translator exists
/// and in national spelling afterwards.
/// </summary>
public virtual bool M_is_enum_keyw( string X_K) {
bool Result = false;
// when translator object is not created?
if( Is_none(this.THIS.F_translator))
{
// The fallback accepts only the exact uppercase spellings ENUM and ENUMERATION.
Result = ArrayContains(new string[]{
"ENUM","ENUMERATION"
}
,X_K);
return Result;

} /* end of if() */
// F_enum_keyw holds the national forms gathered from canonical ENUM and ENUMERATION.
Result =  this.THIS.F_enum_keyw.Contains(X_K);
return Result;
} // End of method M_is_enum_keyw
/// <summary>
/// Tells whether X_K is the record keyword, using the same two-branch rule as M_is_enum_keyw.
/// </summary>
public virtual bool M_is_record_keyw( string X_K) {
bool Result = false;
// when translator object is not created?
if( Is_none(this.THIS.F_translator))
{
// The match is exact and case-sensitive, so "record" returns false here.
Result = "RECORD".Equals(X_K);
return Result;

} /* end of if() */
Result =  this.THIS.F_record_keyw.Contains(X_K);
return Result;
} // End of method M_is_record_keyw
/// <summary>
/// Tells whether X_K is the object keyword: canonical "OBJECT" before a translator exists,
/// otherwise any entry of F_object_keyw.
/// </summary>
public virtual bool M_is_object_keyw( string X_K) {
bool Result = false;
// when translator object is not created?
if( Is_none(this.THIS.F_translator))
{
Result = "OBJECT".Equals(X_K);
return Result;

} /* end of if() */
Result =  this.THIS.F_object_keyw.Contains(X_K);
return Result;
} // End of method M_is_object_keyw
/// <summary>
/// Tells whether X_K is the structure keyword: canonical "STRUCTURE" before a translator exists,
/// otherwise any entry of F_structure_keyw.
/// </summary>
public virtual bool M_is_structure_keyw( string X_K) {
bool Result = false;
// when translator object is not created?
if( Is_none(this.THIS.F_translator))
{
Result = "STRUCTURE".Equals(X_K);
return Result;

} /* end of if() */
Result =  this.THIS.F_structure_keyw.Contains(X_K);
return Result;
} // End of method M_is_structure_keyw
/// <summary>
/// Tells whether X_K is the table keyword: canonical "TABLE" before a translator exists, otherwise
/// any entry of F_table_keyw.
/// </summary>
public virtual bool M_is_table_keyw( string X_K) {
bool Result = false;
// when translator object is not created?
if( Is_none(this.THIS.F_translator))
{
Result = "TABLE".Equals(X_K);
return Result;

} /* end of if() */
// Once a translator is set, the canonical spelling is accepted only if it also appears among the
// national forms.
Result =  this.THIS.F_table_keyw.Contains(X_K);
return Result;
} // End of method M_is_table_keyw

} // End of partial class Methods_C_Ide_source
} // End of namespace AL4_project
