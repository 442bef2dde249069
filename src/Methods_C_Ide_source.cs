/*
 * Manages one editor source document: it works out the document's path, loads its text and file
 * details when constructed, reloads it from disk (optionally saving a numbered backup first), and
 * tells whether the lines in memory differ from the file on disk. Every method reads the
 * document's fields through THIS.hard_link.Obj and writes them through .write. M_Path supplies the
 * path that all the other methods use.
 */
#region using
using System;
using System.Linq;
using System.Windows.Forms;
#endregion
namespace AL4_project
{
public partial class Methods_C_Ide_source : Methods_C_Sorting
{
  public C_Ide_source THIS{get{return (C_Ide_source)(this.This_obj);}}
  public Methods_C_Ide_source(C_Ide_source  obj_this){this.This_obj=obj_this; }
  public Methods_C_Ide_source(){}
  
  
  
  
  
  
  
  public virtual void M_Set_file_path(string X_N)
  {
    ((C_Ide_source)THIS.hard_link.Obj.write).F_File_path = X_N;
  }
  
  
  
  public virtual string M_Path()
  {
      string R_R = "";
      // Falls back to F_Show_name when no file path is set, so a document without a path still
      // gets a name to load or save under.
      if(!"".Equals(((C_Ide_source)THIS.hard_link.Obj).F_File_path))
      {R_R =((C_Ide_source)THIS.hard_link.Obj).F_File_path;}
     else
      {R_R =((C_Ide_source)THIS.hard_link.Obj).F_Show_name;}
      return R_R;
  }
  
  
  
  public override void CONSTRUCT()
  {
    // The base construction runs first, before this document's own fields are filled.
    base.CONSTRUCT();
      AL4.Ref_obj __va_1 = C_File_path.St_file_detail.New();
    try
    {
      // Size, timestamp and text are loaded only when the path is non-empty and the file exists.
      // Otherwise the document starts empty, but it still gets its undo and redo stacks below.
      if(!"".Equals(THIS.Do.M_Path()) && C_File_path.M_Exists(THIS.Do.M_Path()))
      {
        // The detail record is held hard in the local only while its size and modified time are
        // copied. The finally block releases that hold on every exit, including exceptions.
        AL4.AL4_object.Object_assign_hard( ref __va_1 ,(  C_File_path.M_File_detail( THIS.Do.M_Path()  ).Obj) );
        ((C_Ide_source)THIS.hard_link.Obj.write).F_File_size = ((C_File_path.St_file_detail)__va_1.Obj).f_Size;
        AL4.AL4_object.Object_assign_hard( ref (((C_Ide_source)THIS.hard_link.Obj.write).F_Date_time) ,(  C_Date_time.St_date_time.New().Obj) );
        ((C_Date_time.St_date_time)((C_Ide_source)THIS.hard_link.Obj).F_Date_time.Obj.write).f_DT = ((C_File_path.St_file_detail)__va_1.Obj).f_Modified;
        C_Load_source.M_Fast_load_text( ((C_Ide_source)THIS.hard_link.Obj).F_Text ,  THIS.Do.M_Path() , ((C_Ide_source)THIS.hard_link.Obj).F_Encoding_when_loaded );
      }
      AL4.AL4_object.Object_assign_hard( ref (((C_Ide_source)THIS.hard_link.Obj.write).F_Undo_stack) ,(  C_Undo_stack.New().Obj) );
      // The stack's F_Source_ back-reference to this document is assigned weakly, unlike the hard
      // assignment of the stack itself. The same pattern is used for the redo stack.
      AL4.AL4_object.Object_assign_weak( ref ( ((C_Undo_stack)((C_Ide_source)THIS.hard_link.Obj).F_Undo_stack.Obj.write).F_Source_ ) , ( THIS.hard_link.Obj) );
      AL4.AL4_object.Object_assign_hard( ref (((C_Ide_source)THIS.hard_link.Obj.write).F_Redo_stack) ,(  C_Undo_stack.New().Obj) );
      AL4.AL4_object.Object_assign_weak( ref ( ((C_Undo_stack)((C_Ide_source)THIS.hard_link.Obj).F_Redo_stack.Obj.write).F_Source_ ) , ( THIS.hard_link.Obj) );
    }finally
   {__va_1.Ref_dec_hard();}
  }
  
  public virtual void M_Reload(bool X_Save)
  {
    bool __va_1 = false;
    int __va_2 = 0;
    string __va_3 = "";
      AL4.Ref_obj __va_4 = C_File_path.St_file_detail.New();
    try
    {
      __va_1=  false;
      // Before saving, the target directory is created if missing. If it still does not exist
      // afterwards, a localized message is shown and __va_1 makes the save step skip.
      if(X_Save  && (! C_File_path.M_Directory_exists( C_File_path.M_Extract_path( THIS.Do.M_Path() ) ))  ){
      C_File_path.M_Create_dir( C_File_path.M_Extract_path( THIS.Do.M_Path() ) );
      if(! C_File_path.M_Directory_exists( C_File_path.M_Extract_path( THIS.Do.M_Path() ) )){
      ((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Message_show_from_another_class( AL4.AL4_system.Localize_str[ C_Ide_source.First_localize_item   ] + " " + C_File_path.M_Extract_path( THIS.Do.M_Path() ) + " - " + AL4.AL4_system.Localize_str[ 1 + C_Ide_source.First_localize_item   ] );
      __va_1=  true;
      }}
      if(X_Save   && ! __va_1){
      int __for_to_1 = 1000000;
      
      // The bound is incremented so the loop runs from 1 to 1000000 inclusive.
      __for_to_1++;
      for(__va_2=  1; __va_2<__for_to_1; __va_2++){
      {if((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0){AL4.AL4_system.check_long_operation();}}
      // The backup name combines the path with the current counter in parentheses, the M_ext
      // extension and ".bak". The first counter whose file does not exist yet is saved from the
      // current tab, and then the loop stops.
      __va_3=  C_File_path.M_Change_ext(THIS.Do.M_Path() , "(" + AL4.AL4_system.Str( __va_2 ) + ")" ) + C_Ide_source.M_ext( THIS.Do.M_Path() ) + ".bak";
      if(! C_File_path.M_Exists( __va_3 )){
      THIS.Do.M_Save_file( __va_3 ,( ((C_Paint_tabs)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current ) );
      break;}
      }}
      
      ((C_Ide_source)THIS.hard_link.Obj).F_Text.Clear();
      // The reload happens whether or not a save was requested. It replaces the cleared text and
      // then refreshes the size and timestamp from the file.
      C_Load_source.M_Fast_load_text( ((C_Ide_source)THIS.hard_link.Obj).F_Text ,  THIS.Do.M_Path() , ((C_Ide_source)THIS.hard_link.Obj).F_Encoding_when_loaded );
      AL4.AL4_object.Object_assign_hard( ref __va_4 ,(  C_File_path.M_File_detail( THIS.Do.M_Path()  ).Obj) );
      ((C_Ide_source)THIS.hard_link.Obj.write).F_File_size = ((C_File_path.St_file_detail)__va_4.Obj).f_Size;
      AL4.AL4_object.Object_assign_hard( ref (((C_Ide_source)THIS.hard_link.Obj.write).F_Date_time) ,(  C_Date_time.St_date_time.New().Obj) );
      ((C_Date_time.St_date_time)((C_Ide_source)THIS.hard_link.Obj).F_Date_time.Obj.write).f_DT = ((C_File_path.St_file_detail)__va_4.Obj).f_Modified;
      ((C_Paint_lines)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Edit.Obj).Do.M_Invalidate_all();
      ((C_Paint_tabs)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).Do.M_Select( (((C_Paint_tabs)((C_Ide_al4)((C_Ide_source)THIS.hard_link.Obj).F_Ide_.Obj).F_Header.Obj).F_Current) );
    }finally
     {__va_4.Ref_dec_hard();}
  }
  
  public virtual bool M_Changed_actually()
  {
      AL4.DynAStr __va_1 = new AL4.DynAStr();
    int __va_2 = 0;
    try
    {
      bool R_R = false;
      __va_1.Delete_range( 0 , int.MaxValue );
      {
      // The file is read into a temporary list, using the encoding the document was first loaded
      // with, so the comparison matches the original decoding.
      C_Load_source.M_Fast_load_text( __va_1 ,  THIS.Do.M_Path() , ((C_Ide_source)THIS.hard_link.Obj).F_Encoding_when_loaded );}
      // A different line count alone decides the result, which also keeps the indexed loop below
      // within both lists.
      if(! ( __va_1.Count == ((C_Ide_source)THIS.hard_link.Obj).F_Text.Count))
      {
      R_R = true;
      return R_R;}
      
      
      // With the increment, the loop runs over indexes 0 to Count-1. If both lists are empty there
      // is no pass, and the result is false.
      int __for_to_1 = ((C_Ide_source)THIS.hard_link.Obj).F_Text.Count -  1;
      
      __for_to_1++;
      for(__va_2=  0; __va_2<__for_to_1; __va_2++){
      {if((AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1) < 0){AL4.AL4_system.check_long_operation();}}
      if(!(((C_Ide_source)THIS.hard_link.Obj).F_Text.get_str( __va_2 ).Equals( __va_1.get_str( __va_2 ) )    ))
      {
      R_R = true;
      break;}
      }
      
      return R_R;
    }finally
   {__va_1.Clear();}
  }
}//class Methods_C_Ide_source
}
