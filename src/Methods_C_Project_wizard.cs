/*
 * Builds and runs a project-creation dialog. CONSTRUCT lays the controls out in six column groups.
 * M_disabled and M_Any_change keep the Create button state and the label highlighting in step with
 * the inputs, and M_click acts on the alias of the sender. For each checked target,
 * M_create_project writes a script that runs the matching compiler and an options file (or a
 * section appended to a shared one), plus an upload script for Android. Reads go through Wizard
 * and writes through Wizard_write, while F_count_targets and F_count_succ carry the per-target
 * outcome back to M_click.
 */
using AL4;
using System;
using System.Windows.Forms;

#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
namespace AL4_project {
/// <summary>
/// Method holder for a C_Project_wizard object, reached through This_obj, which the one-argument
/// constructor sets.
/// </summary>
public class Methods_C_Project_wizard : Methods_C_Dialog {
public C_Project_wizard THIS { get { return (C_Project_wizard)This_obj; }}
/// <summary>
/// Wizard reads fields through the hard link's object; Wizard_write below goes through its write
/// accessor, and the methods before DESTRUCT assign wizard fields only through it.
/// </summary>
private C_Project_wizard Wizard { get { return (C_Project_wizard)THIS.hard_link.Obj; }}
private C_Project_wizard Wizard_write { get { return (C_Project_wizard)THIS.hard_link.Obj.write; }}
public Methods_C_Project_wizard(C_Project_wizard obj_this) {This_obj=obj_this;}
public Methods_C_Project_wizard() { }
/// <summary>
/// Empty hook called first inside CONSTRUCT, before any control exists.
/// </summary>
public  virtual void M_before_CONSTRUCT(){}
public override void CONSTRUCT(){ base.CONSTRUCT();
// Guard used by the methods here: past Max_recursion_deep the call throws before the counter is
// raised, outside the try, so the finally below does not lower it.
if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){ throw new TooDeepRecursionException(); }
AL4_system.Recursion_counter++;
// One size collection per column group; each is released with Ref_dec_hard in the finally, whether
// construction succeeds or not.
Ref_obj SIZES=C_Form.St_sizes_col.New(),SIZES_BASE=C_Form.St_sizes_col.New(),SIZES_OPTIONS=C_Form.St_sizes_col.New(),SIZES_TARGET=C_Form.St_sizes_col.New(),SIZES_LANG=C_Form.St_sizes_col.New(),SIZES_BOTTOM=C_Form.St_sizes_col.New();
try{
THIS.Do.M_before_CONSTRUCT();
//! row 1
AL4_object.Object_assign_hard(ref SIZES,C_Form.M_DEFAULT_SIZES().Obj);
THIS.Do.M_new_column("COL_SEL_DIR",3,SIZES);
// Localized texts sit at consecutive offsets from First_localize_item: 0 here, 1 for Browse, up to
// 7 for the caption, and 8 to 13 for the messages in M_click.
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_L_main_class,C_Label.M_New_label(THIS.hard_link,AL4_system.Localize_str[C_Project_wizard.First_localize_item]).Obj);
// The main class path cannot be typed in; in this class it is filled from the Browse dialog in
// M_click.
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Main_class,C_Edit.M_New_read_only_edit(THIS.hard_link,"").Obj);
((C_Edit)Wizard.F_Main_class.Obj).Do.M_Set_width(350);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Select_class,C_Button.M_New_button(THIS.hard_link,"BROWSE",AL4_system.Localize_str[1+C_Project_wizard.First_localize_item]).Obj);
//! row 2
AL4_object.Object_assign_hard(ref SIZES_BASE,C_Form.M_DEFAULT_SIZES().Obj);
THIS.Do.M_new_column("COL_PROJECT",3,SIZES_BASE);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_L_project_name,C_Label.M_New_label(THIS.hard_link,AL4_system.Localize_str[2+C_Project_wizard.First_localize_item]).Obj);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Project_name,C_Edit.M_New_edit(THIS.hard_link,"PROJ_NAME").Obj);
// Unlike the other controls, this label is assembled by hand: created, weakly linked to the form
// and given its alias before its own CONSTRUCT runs, and its text is a fixed string rather than a
// localized one.
AL4_object.Object_assign_hard(ref Wizard_write.F_L_prefix_cmd,C_Label.New().Obj);
AL4_object.Object_assign_weak(ref ((C_Label)Wizard.F_L_prefix_cmd.Obj.write).F_Form_,THIS.hard_link.Obj);
((C_Label)Wizard.F_L_prefix_cmd.Obj.write).F_Alias="L_PREFIX_CMD";
((C_Control)Wizard.F_L_prefix_cmd.Obj).Do.CONSTRUCT();
((C_Label)Wizard.F_L_prefix_cmd.Obj).Do.M_Set_text("Prefix command files");
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Prefix_cmd,C_Edit.M_New_edit(THIS.hard_link,"PREFIX_CMD").Obj);
// Checked by default, so by default M_create_project writes into ProjectName.options under a
// [lang_framework] section instead of a separate .config file.
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Common_options,C_Checkbox.M_New_checkbox(THIS.hard_link,"COMMON_OPTIONS","Use common options file").Obj);
((C_Checkbox)Wizard.F_Common_options.Obj).Do.M_Set_check(true);
//! row 3
AL4_object.Object_assign_hard(ref SIZES_OPTIONS,C_Form.M_DEFAULT_SIZES().Obj);
THIS.Do.M_new_column("COL_OPTIONS",3,SIZES_OPTIONS);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Visual,C_Checkbox.M_New_checkbox(THIS.hard_link,"VISUAL",AL4_system.Localize_str[3+C_Project_wizard.First_localize_item]).Obj);
((C_Checkbox)Wizard.F_Visual.Obj).Do.M_Set_width(250);
//! row 4
AL4_object.Object_assign_hard(ref SIZES_TARGET,C_Form.M_DEFAULT_SIZES().Obj);
THIS.Do.M_new_column("COL_LABEL_TARGETS",3,SIZES_TARGET);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_L_target,C_Label.M_New_label(THIS.hard_link,AL4_system.Localize_str[4+C_Project_wizard.First_localize_item]).Obj);
// Prefix of the output folder name; with the default "_" the Delphi/VCL target gets /dst
// .\_Compiled_Delphi_vcl.
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Prefix_dest,C_Edit.M_New_edit(THIS.hard_link,"PREFIX").Obj);
((C_Edit)Wizard.F_Prefix_dest.Obj).Do.M_Set_text("_");
//! targets
AL4_object.Object_assign_hard(ref SIZES_LANG,C_Form.M_DEFAULT_SIZES().Obj);
// This group uses column number 0, unlike the 3 and 4 passed for the other groups; all nine target
// checkboxes below start checked.
THIS.Do.M_new_column("COL_LANG",0,SIZES_LANG);
// Checkbox aliases differ from the target strings passed to M_create_project; M_click maps each
// checkbox to its target explicitly.
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_C_Sharp,C_Checkbox.M_New_checkbox(THIS.hard_link,"C#","C#").Obj);
((C_Checkbox)Wizard.F_C_Sharp.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Cpp_GCC,C_Checkbox.M_New_checkbox(THIS.hard_link,"C++/GCC","C++ (GCC)").Obj);
((C_Checkbox)Wizard.F_Cpp_GCC.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Cpp_GCC_Linux,C_Checkbox.M_New_checkbox(THIS.hard_link,"C++/Linux","C++ (Linux/GCC)").Obj);
((C_Checkbox)Wizard.F_Cpp_GCC_Linux.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Delphi_KOL,C_Checkbox.M_New_checkbox(THIS.hard_link,"Delphi_KOL","Delphi (KOL)").Obj);
((C_Checkbox)Wizard.F_Delphi_KOL.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Delphi_VCL,C_Checkbox.M_New_checkbox(THIS.hard_link,"Delphi_VCL","Delphi (VCL)").Obj);
((C_Checkbox)Wizard.F_Delphi_VCL.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Free_pascal,C_Checkbox.M_New_checkbox(THIS.hard_link,"Free_pascal","Free pascal").Obj);
((C_Checkbox)Wizard.F_Free_pascal.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Free_Pascal_Linux,C_Checkbox.M_New_checkbox(THIS.hard_link,"FREE_PASCAL_LINUX","Free Pascal (Linux)").Obj);
((C_Checkbox)Wizard.F_Free_Pascal_Linux.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Android_Java,C_Checkbox.M_New_checkbox(THIS.hard_link,"ANDROID_JAVA","Android").Obj);
((C_Checkbox)Wizard.F_Android_Java.Obj).Do.M_Set_check(true);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Interpreter_Charp,C_Checkbox.M_New_checkbox(THIS.hard_link,"INTERPRETER_CHARP","Interpreter (C#)").Obj);
((C_Checkbox)Wizard.F_Interpreter_Charp.Obj).Do.M_Set_check(true);
//! bottom
AL4_object.Object_assign_hard(ref SIZES_BOTTOM,C_Form.M_DEFAULT_SIZES().Obj);
THIS.Do.M_new_column("COL_BOTTOM",4,SIZES_BOTTOM);
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Create,C_Button.M_New_button(THIS.hard_link,"CREATE_PROJECT",AL4_system.Localize_str[5+C_Project_wizard.First_localize_item]).Obj);
// Registered in F_grayable; M_disabled gives the answer for the alias CREATE_PROJECT.
Wizard.F_grayable.Add(Wizard.F_Create);
((C_Button)Wizard.F_Create.Obj).Do.M_Make_default();
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_Cancel,C_Button.M_New_button(THIS.hard_link,"CANCEL",AL4_system.Localize_str[6+C_Project_wizard.First_localize_item]).Obj);
((C_Button)Wizard.F_Cancel.Obj).Do.M_Make_cancel();
THIS.Do.M_Set_size(520,400,1);
THIS.Do.M_Set_caption(AL4_system.Localize_str[7+C_Project_wizard.First_localize_item]);
// Hook runs last, once every control exists.
THIS.Do.M_after_CONSTRUCT();
}
catch(System.OutOfMemoryException ex){
AL4_system.Any_exception(ex);
// A nested call rethrows so the failure unwinds to the outermost level; at the top level the
// exception is only reported through Any_exception and the method returns.
if(AL4_system.Recursion_counter > 1) throw;
return;
}
catch(TooDeepRecursionException ex){
AL4_system.Any_exception(ex);
if(AL4_system.Recursion_counter > 1) throw;
return;
}
finally{
AL4_system.Recursion_counter--;
// Releases the six size collections taken at entry, on every exit path.
SIZES.Ref_dec_hard();SIZES_BASE.Ref_dec_hard();SIZES_OPTIONS.Ref_dec_hard();SIZES_TARGET.Ref_dec_hard();SIZES_LANG.Ref_dec_hard();SIZES_BOTTOM.Ref_dec_hard();
}
} //FUNCTION
public  virtual void M_after_CONSTRUCT(){ } //FUNCTION
/// <summary>
/// Returns true to disable the control that M_sender_alias names; only CREATE_PROJECT can get true,
/// and every other sender gets false.
/// </summary>
public override bool M_disabled(){ bool ___ret_bool=false;
if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){ throw new TooDeepRecursionException(); }
AL4_system.Recursion_counter++;
try{
if("CREATE_PROJECT".Equals(THIS.Do.M_sender_alias())){
// Disabled when the main class path is empty or names no existing file, or when a non-empty
// project name fails M_is_ident. An empty name passes, because M_create_project then falls back to
// the main class file name.
___ret_bool=("".Equals(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text())||!(C_File_path.M_Exists(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text())))||(!("".Equals(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text()))&&!(C_Class_wizard.M_is_ident(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text(),false)));
}
return ___ret_bool; }
catch(TooDeepRecursionException ex){
AL4_system.Any_exception(ex);
if(AL4_system.Recursion_counter > 1) throw;
// On too deep recursion, the top-level call reports the error and leaves the control enabled.
return false;
}
finally{
AL4_system.Recursion_counter--;
}
} //FUNCTION
/// <summary>
/// Dispatches on the alias of the clicked button.
/// </summary>
public override void M_click(){ bool created=false; string msg="";
if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){ throw new TooDeepRecursionException(); }
AL4_system.Recursion_counter++;
try{
switch(THIS.Do.M_sender_alias())
{
case "CANCEL":
// Ends with an empty result, whereas Create ends with "CREATE_PROJECT".
THIS.Do.M_ready("");
break;
case "BROWSE":
// The file dialog is created on the first Browse and kept in F_fd, with its .al4 filter, for later
// clicks.
if(AL4_system.Is_none(Wizard.F_fd)){
AL4_object.Object_assign_hard_noincref(ref Wizard_write.F_fd,C_Dialog_file.M_New_dialog_open(THIS.hard_link,"OPEN_CLASS").Obj);
((C_Dialog_file)Wizard.F_fd.Obj.write).F_Filter="AL-IV classes (*.al4)|*.al4";
}
// The edit changes only when a file is actually selected.
if(((C_Dialog_file)Wizard.F_fd.Obj).Do.M_Select_file()){
((C_Edit)Wizard.F_Main_class.Obj).Do.M_Set_text(((C_Dialog_file)Wizard.F_fd.Obj).F_Filename);
}
break;
case "CREATE_PROJECT":
// Same nine-checkbox test as in M_Any_change; with none checked, message 8 is shown and nothing is
// written.
if(!((C_Checkbox)Wizard.F_C_Sharp.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Cpp_GCC.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Cpp_GCC_Linux.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Delphi_KOL.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Delphi_VCL.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Free_pascal.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Free_Pascal_Linux.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Android_Java.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Interpreter_Charp.Obj).Do.M_Checked()){
THIS.Do.M_message(AL4_system.Localize_str[8+C_Project_wizard.First_localize_item]);
return;
}
// Repeats the project name rule of M_disabled before any file is written.
if(!"".Equals(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text())&&!C_Class_wizard.M_is_ident(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text(),false)){
THIS.Do.M_message(AL4_system.Localize_str[9+C_Project_wizard.First_localize_item]);
return;
}
if(((C_Checkbox)Wizard.F_C_Sharp.Obj).Do.M_Checked()){
Wizard_write.F_count_targets=0;
created=THIS.Do.M_create_project("C#");
}
if(((C_Checkbox)Wizard.F_Delphi_VCL.Obj).Do.M_Checked()){
// The call is placed before || created so it runs for every checked box; written the other way
// round, the first success would short-circuit all later targets.
created=THIS.Do.M_create_project("Delphi/VCL")||created;
}
if(((C_Checkbox)Wizard.F_Delphi_KOL.Obj).Do.M_Checked()){
created=THIS.Do.M_create_project("Delphi/KOL")||created;
}
if(((C_Checkbox)Wizard.F_Free_pascal.Obj).Do.M_Checked()){
created=THIS.Do.M_create_project("FPC")||created;
}
if(((C_Checkbox)Wizard.F_Free_Pascal_Linux.Obj).Do.M_Checked()){
created=THIS.Do.M_create_project("FPC/Linux")||created;
}
if(((C_Checkbox)Wizard.F_Android_Java.Obj).Do.M_Checked()){
created=THIS.Do.M_create_project("Java/Android")||created;
}
if(((C_Checkbox)Wizard.F_Cpp_GCC.Obj).Do.M_Checked()){
created=THIS.Do.M_create_project("cpp/GCC")||created;
}
if(((C_Checkbox)Wizard.F_Cpp_GCC_Linux.Obj).Do.M_Checked()){
created=THIS.Do.M_create_project("cpp/Linux")||created;
}
if(((C_Checkbox)Wizard.F_Interpreter_Charp.Obj).Do.M_Checked()){
created=THIS.Do.M_create_project("C#/Int")||created;
}
// created stays false only when every call returned false, for example because each command file
// already existed.
if(!created){
THIS.Do.M_message(AL4_system.Localize_str[10+C_Project_wizard.First_localize_item]);
}
else if(Wizard.F_count_targets > Wizard.F_count_succ){
// Some targets were not written, and the message reports both counts. For example, 9 tried and 7
// written gives text 11, 9, text 12, 7, text 13 and a closing parenthesis.
msg=AL4_system.Localize_str[11+C_Project_wizard.First_localize_item]+" "+AL4_system.Str(Wizard.F_count_targets)+" ";
msg=msg+AL4_system.Localize_str[12+C_Project_wizard.First_localize_item]+", "+AL4_system.Str(Wizard.F_count_succ)+" ";
msg=msg+AL4_system.Localize_str[13+C_Project_wizard.First_localize_item]+")";
THIS.Do.M_message(msg);
}
// Reached whether or not anything was created, once the checks above have passed.
THIS.Do.M_ready("CREATE_PROJECT");
break;
}
}
catch(System.OutOfMemoryException ex){
AL4_system.Any_exception(ex);
if(AL4_system.Recursion_counter > 1) throw;
return;
}
catch(TooDeepRecursionException ex){
AL4_system.Any_exception(ex);
if(AL4_system.Recursion_counter > 1) throw;
return;
}
finally{
AL4_system.Recursion_counter--;
}
} //FUNCTION
/// <summary>
/// Writes the files for one target of the form lang or lang/framework and returns true only if they
/// were written. An existing command file, or an existing config file when no shared section is
/// used, makes it return false without writing.
/// </summary>
public virtual bool M_create_project(string X_Target){ DynAStr parts=new DynAStr(),texts=new DynAStr();string lang="",framework="",ProjectName="",Dir_configName="",Section="",Dir_config="",Al4_dir="",Section_param="",Prefix_cmd="",cmd="",cmd_local="",Dir_config_local="",str="",App_name="";bool result=false;
try{
// Counted before any check, so skipped targets still raise F_count_targets.
Wizard_write.F_count_targets=Wizard.F_count_targets+1;
parts.Delete_range(0,int.MaxValue);
// Example: "cpp/Linux" gives lang "cpp" and framework "_linux"; the lowercase framework with its
// leading underscore is what every later comparison uses.
C_String_functions.M_Split(parts,X_Target,"/");
lang=parts.get_str(0);
framework=C_String_functions.M_Lower(parts.get_str(1));
if(!"".Equals(framework)){
framework="_"+framework;
}
ProjectName=C_String_functions.M_Trim(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text());
if("".Equals(ProjectName)){
// With no project name, the main class file name without its extension is used, e.g. Hello for
// Hello.al4.
ProjectName=C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text()),"");
}
// Per-target file such as Delphi_vcl.config; with common options, all targets share
// ProjectName.options, each in its own section.
Dir_configName=lang+framework+".config";
if(((C_Checkbox)Wizard.F_Common_options.Obj).Do.M_Checked()){
Dir_configName=ProjectName+".options";
Section="["+lang+framework+"]";
}
Dir_config=C_File_path.M_Extract_path(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text())+Dir_configName;
if("_android".Equals(framework)){
// Android drops the Java_ part, so Java_android.config becomes android.config.
Dir_config=C_String_functions.M_Replace(Dir_config,"Java_","");
}
Al4_dir=C_String_functions.M_Trailing_slash(C_System_functions.M_Get_environment_var("AL4"));
// A path under the AL4 environment directory, compared case-insensitively, is rewritten to start
// with %AL4%\ so the written scripts refer to the variable instead of the absolute directory.
if(!"".Equals(Al4_dir)&&C_String_functions.M_Starting(C_String_functions.M_Upper(Dir_config),C_String_functions.M_Upper(Al4_dir))){
Dir_config="%AL4%\\"+AL4_system.Substring(Dir_config,Al4_dir.Length,Dir_config.Length-1);
}
if(!"".Equals(Section)){
// Passes the section to the compiler, e.g. " /[Delphi_kol]".
Section_param=" /"+Section;
}
//! command file
if(!"_linux".Equals(framework)){
// Windows scripts start with a REM line and a block that echoes a warning when AL4 is empty; Linux
// shell scripts get none of this.
texts.Add("REM lang=["+lang+"] framework=["+framework+"]");
texts.Add("@if %AL4% == \"\" (");
texts.Add("\techo SETUP ENVIRONMENT VARIABLE AL4 !!!!!!!!!!!!!!!!!");
texts.Add(")");
texts.Add("");
}
switch(lang)
{
case "C#":
if("_int".Equals(framework)){
texts.Add("%AL4%\\AL4\\Interpreter_cs\\AL4Int_cs.exe"+Section_param+" /@ "+Dir_config);
}
else{
texts.Add("%AL4%\\AL4\\CSharp_build\\AL4CSharpCompiler.exe"+Section_param+" /@ "+Dir_config);
}
break;
case "cpp":
if("_linux".Equals(framework)){
texts.Add("#!/bin/bash");
// Linux paths swap backslashes for slashes and %AL4% for $AL4.
texts.Add("$AL4/AL4/Gcc_build_linux/AL4GccCompiler"+Section_param+" /@ "+C_String_functions.M_Replace(C_String_functions.M_Replace_all(Dir_config,"\\","/"),"%AL4%","$AL4"));
}
else{
texts.Add("%AL4%\\AL4\\Gcc_build\\AL4GccCompiler.exe"+Section_param+" /@ "+Dir_config);
}
break;
case "Delphi":
case "FPC":
if(!"_linux".Equals(framework)){
texts.Add("%AL4%\\AL4\\Delphi_build\\AL4DelphiCompiler.exe"+Section_param+" /@ "+Dir_config);
}
else{
texts.Add("#!/bin/bash");
// Only the config file name is passed, with /run, so it resolves against the directory the script
// is started from.
texts.Add("$AL4/AL4/FPC_linux_build/AL4FPCCompiler"+Section_param+" /run /@ "+C_File_path.M_Extract_file_name(Dir_config));
texts.Add("#pause");
}
break;
case "Java":
if("_android".Equals(framework)){
texts.Add("%AL4%\\AL4\\Android_build\\AL4JavaCompiler.exe"+Section_param+" /@ "+Dir_config);
}
else{
texts.Add("%AL4%\\AL4\\Java_build\\AL4JavaCompiler.exe"+Section_param+" /@ "+Dir_config);
}
break;
case "Python":
texts.Add("%AL4%\\AL4\\Python_build\\AL4PyCompiler.exe"+Section_param+" /@ "+Dir_config);
break;
}
Prefix_cmd=C_String_functions.M_Trim(((C_Edit)Wizard.F_Prefix_cmd.Obj).Do.M_Text());
// Example: prefix "build" and target Delphi/VCL give build_Delphi_vcl.cmd beside the main class.
cmd=C_File_path.M_Extract_path(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text())+Prefix_cmd+"_"+lang+framework+".cmd";
if("_linux".Equals(framework)){
switch(lang)
{
case "cpp":
// Linux scripts get fixed names, _call_gcc.sh or _call_fpc.sh, after the prefix.
cmd=C_File_path.M_Extract_path(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text())+Prefix_cmd+"_call_gcc.sh";
break;
case "FPC":
cmd=C_File_path.M_Extract_path(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text())+Prefix_cmd+"_call_fpc.sh";
break;
}
}
if("_android".Equals(framework)){
cmd=C_String_functions.M_Replace(cmd,"Java_","");
}
cmd_local=cmd;
if(C_String_functions.M_Starting(cmd,"%AL4%\\")){
// Expands a leading %AL4%\ to the real directory so the file can be checked and saved on disk;
// Dir_config_local below does the same.
cmd_local=Al4_dir+AL4_system.Substring(cmd,"%AL4%\\".Length,cmd.Length-1);
}
Dir_config_local=Dir_config;
if("_android".Equals(framework)){
Dir_config=C_String_functions.M_Replace(Dir_config,"Java_","");
}
if(C_String_functions.M_Starting(Dir_config,"%AL4%\\")){
Dir_config_local=Al4_dir+AL4_system.Substring(Dir_config,"%AL4%\\".Length,Dir_config.Length-1);
}
// Nothing is overwritten here. A shared options file may already exist, since its section is
// appended to it.
if(C_File_path.M_Exists(cmd_local)||("".Equals(Section)&&C_File_path.M_Exists(Dir_config_local))){
return result;
}
if("".Equals(Wizard.F_Result_path)){
// Remembers the first command file written; later targets leave F_Result_path as it is.
Wizard_write.F_Result_path=cmd;
}
if("_linux".Equals(framework)){
// Linux files are saved with Unix line endings.
C_Text_file.M_Unix_text_save(cmd_local,texts);
}
else{
C_Text_file.M_Text_save(cmd_local,texts);
}
//! options file
texts.Clear();
if(!"".Equals(Section)){
// Shared options: the existing file is loaded, then a blank line, a separator of 64 # and the
// section header are appended, so each target adds its own block.
C_Text_file.M_Text_load(Dir_config_local,texts);
texts.Add("");
texts.Add(C_String_functions.M_Repeat("#",64));
texts.Add(Section);
}
// Each options block starts with the main class file name, followed by the /src search paths.
texts.Add(C_File_path.M_Extract_file_name(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text()));
texts.Add("");
texts.Add("/src .");
texts.Add("/src %AL4%\\AL4\\Library");
switch(lang)
{
case "C#":
texts.Add("/src %AL4%\\AL4\\Library\\_CSharp");
break;
case "cpp":
texts.Add("/src %AL4%\\AL4\\Library\\_Gcc");
break;
case "Delphi":
case "FPC":
texts.Add("/src %AL4%\\AL4\\Library\\_Delphi");
// A framework containing kol gets the KOL library folder; every other Delphi or FPC target gets
// VCL.
if(framework.Contains("kol")){
texts.Add("/src %AL4%\\AL4\\Library\\_Delphi\\KOL");
}
else{
texts.Add("/src %AL4%\\AL4\\Library\\_Delphi\\VCL");
}
break;
case "Java":
texts.Add("/src %AL4%\\AL4\\Library\\_Android");
break;
}
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\Long_operation");
texts.Add("");
// Android always gets the visual libraries, whether or not Visual is checked.
if(((C_Checkbox)Wizard.F_Visual.Obj).Do.M_Checked()||"Java_android".Equals(lang+framework)){
texts.Add("/src %AL4%\\AL4\\Library\\Visual");
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\Controls");
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\Drawing");
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\Print");
// Keyed on lang+framework: the target FPC has no framework and matches "FPC", while FPC/Linux
// matches "FPC_linux".
switch(lang+framework)
{
case "C#":
case "C#_int":
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_CSharp");
texts.Add("/$Visual");
break;
case "cpp_gcc":
case "cpp_linux":
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_Gcc");
break;
case "Delphi_vcl":
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_Delphi\\VCL");
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_Delphi\\VCL\\TrayIcon");
break;
case "FPC":
case "FPC_linux":
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_Delphi\\VCL");
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_Delphi\\FPC");
break;
case "Delphi_kol":
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_Delphi\\KOL");
break;
case "Java_android":
texts.Add("/src %AL4%\\AL4\\Library\\Visual\\_Android");
break;
}
texts.Add("#/noconsole");
texts.Add("");
}
switch(lang)
{
case "C#":
texts.Add("/ext cs");
break;
case "cpp":
texts.Add("/ext cpp");
texts.Add("/ext2 cs");
if("_linux".Equals(framework)){
texts.Add("/$LINUX");
}
break;
case "Delphi":
texts.Add("/ext pas");
texts.Add("/ext2 cs");
break;
case "FPC":
texts.Add("/ext pas");
texts.Add("/ext2 cs");
texts.Add("/$FPC");
// Without Visual, FPC also gets /$NOINTERFACES.
if(!((C_Checkbox)Wizard.F_Visual.Obj).Do.M_Checked()){
texts.Add("/$NOINTERFACES");
}
if("_linux".Equals(framework)){
texts.Add("/$TARGET=LINUX");
}
break;
case "Java":
texts.Add("/ext java");
texts.Add("/ext2 cs");
texts.Add("#/$PAUSE");
break;
}
texts.Add("#/v");
switch(framework)
{
case "_android":
texts.Add("/$ANDROID");
if(!((C_Checkbox)Wizard.F_Visual.Obj).Do.M_Checked()){
texts.Add("/$CONSOLE=%AL4%\\AL4\\Library\\Visual\\_Android\\Console_app");
}
break;
case "_kol":
texts.Add("/$KOL");
if(((C_Checkbox)Wizard.F_Visual.Obj).Do.M_Checked()){
texts.Add("/$VISUAL");
}
break;
case "_linux":
// Converts only this target's lines. Walking back from the end, it stops at the first line
// starting with "[", which is this section's header, so sections loaded from a shared file keep
// their Windows paths; without a section, every line is converted. Example: /src %AL4%\AL4\Library
// becomes /src $AL4/AL4/Library.
for(int idx=texts.Count-1;idx>=0;idx--){
str=texts.get_str(idx);
// Counts down a global counter and calls check_long_operation whenever it drops below zero.
if((AL4_system.global_activity_counter=AL4_system.global_activity_counter-1)<0){
AL4_system.check_long_operation();
}
if("[".Equals(AL4_system.Single_symbol(str,0))){
break;
}
texts.set_str(idx,C_String_functions.M_Replace_all(C_String_functions.M_Replace(str,"%AL4%\\","$AL4/"),"\\","/"));
}
break;
}
if("_android".Equals(framework)){
// The Android folder has no underscore before the framework: with prefix "_" it is
// .\_Compiled_android, the folder the upload script installs from.
texts.Add("/dst .\\"+C_String_functions.M_Trim(((C_Edit)Wizard.F_Prefix_dest.Obj).Do.M_Text())+"Compiled"+framework);
}
else{
// E.g. .\_Compiled_Delphi_vcl, or ./_Compiled_cpp_linux for a Linux target.
texts.Add("/dst ."+C_String_functions.M_if_else("_linux".Equals(framework),"/","\\")+C_String_functions.M_Trim(((C_Edit)Wizard.F_Prefix_dest.Obj).Do.M_Text())+"Compiled_"+lang+framework);
}
if(!"".Equals(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text())){
// Uses the raw edit text, untrimmed, unlike ProjectName above.
texts.Add("/prj "+((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text());
}
texts.Add("/op +");
texts.Add("/run");
texts.Add("#/$REPORT_LEAKS=");
texts.Add("#/$PAUSE");
if("_linux".Equals(framework)){
C_Text_file.M_Unix_text_save(Dir_config_local,texts);
}
else{
C_Text_file.M_Text_save(Dir_config_local,texts);
}
//! android upload script
if("_android".Equals(framework)){
texts.Clear();
App_name=((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text();
if("".Equals(App_name)){
App_name=C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text()),"");
}
// Batch loop that uninstalls and reinstalls the package com.al4.App_name with adb, starts its
// MainActivity, pauses, and repeats.
texts.Add(":start\r\n"+
"SET ADB=adb.exe\r\n"+
"REM ------------------- .al4. should be replaced to company name\r\n"+
"REM                           if you use /$COMPANY=nnn in options\r\n"+
"call %ADB% uninstall com.al4."+App_name+"\r\n"+
"call %ADB% install _Compiled_android\\"+App_name+".apk");
texts.Add("call %ADB% shell am start -n com.al4."+App_name+"/com.al4."+App_name+".MainActivity");
texts.Add("pause");
texts.Add("goto start");
// Saved next to the options file as upload_apk.cmd.
C_Text_file.M_Text_save(C_File_path.M_Extract_path(Dir_config_local)+"upload_apk.cmd",texts);
}
// Reached only after all of this target's files were saved; M_click compares this count with
// F_count_targets.
Wizard_write.F_count_succ=Wizard.F_count_succ+1;
result=true;
return result; }
catch(System.OutOfMemoryException ex){
// Only OutOfMemoryException is caught here; any other exception propagates to M_click.
AL4_system.Any_exception(ex);
if(AL4_system.Recursion_counter > 1) throw;
return false;
}
finally{
// Both string lists are emptied on every exit.
parts.Clear();
texts.Clear();
}
} //FUNCTION
/// <summary>
/// Recolors three labels after any input change, then passes the change to the base handler.
/// </summary>
public override void M_Any_change(){ int color=0;
if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){ throw new TooDeepRecursionException(); }
AL4_system.Recursion_counter++;
try{
// F_recoloring blocks re-entry while the labels change; a re-entrant call returns without calling
// base.M_Any_change.
if(Wizard.F_recoloring){
return;
}
bool recoloring_saved=Wizard.F_recoloring;
try{
Wizard_write.F_recoloring=true;
// Valid inputs get the color from M_System_color(5); failing ones get the fixed value -16776961.
color=C_Canvas.M_System_color(5);
if(C_File_path.M_Exists(((C_Edit)Wizard.F_Main_class.Obj).Do.M_Text())){
((C_Label)Wizard.F_L_main_class.Obj).Do.M_Set_foreground(color);
}
else{
((C_Label)Wizard.F_L_main_class.Obj).Do.M_Set_foreground(-16776961);
}
if("".Equals(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text())||C_Class_wizard.M_is_ident(((C_Edit)Wizard.F_Project_name.Obj).Do.M_Text(),false)){
((C_Label)Wizard.F_L_project_name.Obj).Do.M_Set_foreground(color);
}
else{
((C_Label)Wizard.F_L_project_name.Obj).Do.M_Set_foreground(-16776961);
}
if(!((C_Checkbox)Wizard.F_C_Sharp.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Cpp_GCC.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Cpp_GCC_Linux.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Delphi_KOL.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Delphi_VCL.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Free_pascal.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Free_Pascal_Linux.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Android_Java.Obj).Do.M_Checked()&&!((C_Checkbox)Wizard.F_Interpreter_Charp.Obj).Do.M_Checked()){
((C_Label)Wizard.F_L_target.Obj).Do.M_Set_foreground(-16776961);
}
else{
((C_Label)Wizard.F_L_target.Obj).Do.M_Set_foreground(color);
}
}
finally{
// Restores the saved flag even if a setter throws.
Wizard_write.F_recoloring=recoloring_saved;
}
base.M_Any_change();
}
catch(TooDeepRecursionException ex){
AL4_system.Any_exception(ex);
if(AL4_system.Recursion_counter > 1) throw;
return;
}
finally{
AL4_system.Recursion_counter--;
}
} //FUNCTION

/// <summary>
/// Releases every control reference by pointing its field at the matching None object, with the Ide
/// link assigned weakly, before base.DESTRUCT runs.
/// </summary>
public override void DESTRUCT(){
AL4_object.Object_assign_weak(ref THIS.F_Ide_,C_Ide_al4.NoneObj_C_Ide_al4);
AL4_object.Object_assign_hard(ref THIS.F_L_main_class,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Main_class,C_Edit.NoneObj_C_Edit);
AL4_object.Object_assign_hard(ref THIS.F_Select_class,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_L_project_name,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Project_name,C_Edit.NoneObj_C_Edit);
AL4_object.Object_assign_hard(ref THIS.F_L_target,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Prefix_dest,C_Edit.NoneObj_C_Edit);
AL4_object.Object_assign_hard(ref THIS.F_Visual,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_C_Sharp,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Cpp_GCC,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Cpp_GCC_Linux,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Delphi_KOL,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Delphi_VCL,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Free_pascal,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Free_Pascal_Linux,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Android_Java,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Interpreter_Charp,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_Create,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_Cancel,C_Button.NoneObj_C_Button);
AL4_object.Object_assign_hard(ref THIS.F_L_prefix_cmd,C_Label.NoneObj_C_Label);
AL4_object.Object_assign_hard(ref THIS.F_Prefix_cmd,C_Edit.NoneObj_C_Edit);
AL4_object.Object_assign_hard(ref THIS.F_Common_options,C_Checkbox.NoneObj_C_Checkbox);
AL4_object.Object_assign_hard(ref THIS.F_fd,C_Dialog_file.NoneObj_C_Dialog_file);
base.DESTRUCT();
} //FUNCTION
} //CLASS
} //NAMESPACE
