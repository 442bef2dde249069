namespace AL4_project {
  public class Methods_C_About : Methods_C_Dialog {
    /* Typed property: */  public C_About THIS {get {return (C_About)This_obj;}}
    public Methods_C_About(C_About obj_this) {This_obj = obj_this;}
    public Methods_C_About(){}
 //**! <f_constructor> create align_size See DESTRUCT See create-method. (DO NOT edit this description!)
    public virtual   void   M_before_CONSTRUCT () {}
    public override   void   CONSTRUCT () { base.CONSTRUCT(); if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; AL4.Ref_obj TMP_COL_CLIENT_1 = C_Form.St_sizes_col.New(); AL4.Ref_obj TMP_COL_BOTTOM_4 = C_Form.St_sizes_col.New(); try {


      THIS.Do.M_before_CONSTRUCT();
      AL4.AL4_object.Object_assign_hard( ref TMP_COL_CLIENT_1,C_Form.St_sizes_col.New().Obj);
      ((C_Form.St_sizes_col)TMP_COL_CLIENT_1.Obj.write).f_Label =  1;
      THIS.Do.M_new_column ("COL_CLIENT",0,TMP_COL_CLIENT_1);
      THIS.Do.M_Set_column_font ("Arial",12,"Bold");
      AL4.AL4_object.Object_assign_hard_noincref( 
         ref ((C_About)THIS.hard_link.Obj.write).F_View_version,C_Label.M_New_label(THIS.hard_link,"Version").Obj);
      AL4.AL4_object.Object_assign_hard_noincref( 
         ref ((C_About)THIS.hard_link.Obj.write).F_Environment,C_Label.M_New_label(THIS.hard_link,"Environment").Obj);
      AL4.AL4_object.Object_assign_hard_noincref( 
         ref ((C_About)THIS.hard_link.Obj.write).F_View_history,C_Memo.M_New_memo(THIS.hard_link,"HISTORY", 3).Obj);
      ((C_Memo)((C_About)THIS.hard_link.Obj).F_View_history.Obj).Do.M_Set_anchor_bottom( true);


      AL4.AL4_object.Object_assign_hard(ref TMP_COL_BOTTOM_4, C_Form.M_DEFAULT_SIZES().Obj);
      THIS.Do.M_new_column ("COL_BOTTOM",4,TMP_COL_BOTTOM_4);
      THIS.Do.M_Set_column_controls_layout (2);
      AL4.AL4_object.Object_assign_hard_noincref( 
         ref ((C_About)THIS.hard_link.Obj.write).F_Close_button,C_Button.M_New_button(THIS.hard_link,"CLOSE",AL4.AL4_system.Localize_str[C_About.First_localize_item]).Obj);

      THIS.Do.M_Set_size (500.0,300.0,0);
      THIS.Do.M_Set_position (0.0,0.0,1);


      THIS.Do.M_after_CONSTRUCT();

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} finally {AL4.AL4_system.Recursion_counter -=  1; TMP_COL_CLIENT_1.Ref_dec_hard(); TMP_COL_BOTTOM_4.Ref_dec_hard();}}
 //**! <f_constructor> re-align {MANUAL editable: DO NOT edit the following lines }
    public virtual   void   M_after_CONSTRUCT () {
      THIS.Do.M_Set_caption( AL4.AL4_system.Localize_str[1 +C_About.First_localize_item]);
      ((C_Label)((C_About)THIS.hard_link.Obj).F_View_version.Obj).Do.M_Set_text(C_About.M_word_version() + ": " + ((C_About)THIS.hard_link.Obj).F_Version);


      ((C_Label)((C_About)THIS.hard_link.Obj).F_Environment.Obj).Do.M_Set_text(AL4.AL4_system.Localize_str[2 +C_About.First_localize_item] + ": " + C_System_functions.M_Platform_info());
    }
      //<< f_constructor_end
    public override   byte   M_closing () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; byte Result = 0; try {
 


      Result = 1;
      THIS.Do.M_Hide();
      return Result;

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return default(byte);} finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! <f_constructor> end *
 //**! //<f_primary_method_Simple>
    public override   void   M_click () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; try {
 
      if( THIS.Do.M_sender().Obj != ((C_About)THIS.hard_link.Obj).F_Close_button.Obj) { return ;}

      THIS.Do.M_Hide();

  } catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! //<f_primary_method_Simple> OnFormShown
    public override   void   M_shown () { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; AL4.DynAObjHard X_updates = new AL4.DynAObjHard(C_About.St_update.NoneObj_St_update.hard_link); string X_au = ""; AL4.Ref_obj X_u = C_About.St_update.New(); int X_i = 0; string X_h = ""; AL4.DynAStr X_lines = new AL4.DynAStr(); string X_tline = ""; try {
      



      ((C_Memo)((C_About)THIS.hard_link.Obj).F_View_history.Obj).Do.M_Clear();
      X_updates.Delete_range (0, int.MaxValue);
      {
         int I_less_22 = ((C_About)THIS.hard_link.Obj).F_History.Count;

         for ( int X_n = 0; X_n < I_less_22; X_n++) {
            X_au = ((C_About)THIS.hard_link.Obj).F_History.get_str(X_n);  if ( (AL4.AL4_system.global_activity_counter -=  1) < 0 ) {AL4.AL4_system.check_long_operation();}


            if( C_String_functions.M_Starting(X_au, "CREATED") || C_String_functions.M_Starting(X_au, "UPDATED")) {
               X_au = C_String_functions.M_Trim(AL4.AL4_system.Substring(X_au, AL4.AL4_system.Find_str(X_au, "ATED") + 4, X_au.Length - 1));
               X_au = C_String_functions.M_Replace(X_au, " VER ", " " + C_About.M_word_version() + " ");
               X_au = C_String_functions.M_Replace(X_au, " BY ", " " + AL4.AL4_system.Localize_str[3 +C_About.First_localize_item] + " ");
               AL4.AL4_object.Object_assign_hard(ref X_u, C_About.St_update.New().Obj);
               ((C_About.St_update)X_u.Obj.write).f_Header =  X_au;
               {
                  int I_less_23 = ((C_About)THIS.hard_link.Obj).F_History.Count;

                  for ( X_i = X_n + 1; X_i < I_less_23; X_i++) {
                     if ( (AL4.AL4_system.global_activity_counter -=  1) < 0 ) {AL4.AL4_system.check_long_operation();}
                     X_au = C_String_functions.M_Trim(((C_About)THIS.hard_link.Obj).F_History.get_str(X_i));


                     if( C_String_functions.M_Starting(X_au, "UPDATED")) { break;}
                     if( C_String_functions.M_Starting(X_au, "ADDED") || C_String_functions.M_Starting(X_au, "CHANGED") ||  C_String_functions.M_Starting(X_au, "FIXED")) {
                        X_h = AL4.AL4_system.Single_symbol(X_au,0);
                        X_au = C_String_functions.M_Trim(AL4.AL4_system.Substring(X_au, AL4.AL4_system.Find_str(X_au, ":") + 1, X_au.Length - 1));
                        X_h += THIS.Do.M_extract_topic(X_au,X_i + 1,((C_About)THIS.hard_link.Obj).F_History);
                        ((C_About.St_update)X_u.Obj.write).f_Topic.Add(X_h);
                     }
                  }
               }
               X_updates.Add(((AL4.Structure_any)X_u.Obj).Clone());
            }
         }
      }
      X_lines.Delete_range (0, int.MaxValue);
      {
         for ( X_i = X_updates.Count - 1; X_i >=  0; X_i--) {  if ( (AL4.AL4_system.global_activity_counter -=  1) < 0 ) {AL4.AL4_system.check_long_operation();} X_lines.Add(((C_About.St_update)X_updates.get_obj(X_i).Obj).f_Header);
            {
               int I_less_25 = ((C_About.St_update)X_updates.get_obj(X_i).Obj).f_Topic.Count;

               for ( int X_j = 0; X_j < I_less_25; X_j++) {
                  X_tline = ((C_About.St_update)X_updates.get_obj(X_i).Obj).f_Topic.get_str(X_j);  if ( (AL4.AL4_system.global_activity_counter -=  1) < 0 ) {AL4.AL4_system.check_long_operation();}


                  switch( AL4.AL4_system.Single_symbol(X_tline,0)) { case "A":
                     X_h = "    " + AL4.AL4_system.Localize_str[4 +C_About.First_localize_item] + " " + AL4.AL4_system.Substring(X_tline,1,X_tline.Length - 1); break; case "C":
                     X_h = "    " + AL4.AL4_system.Localize_str[5 +C_About.First_localize_item] + " " + AL4.AL4_system.Substring(X_tline,1,X_tline.Length - 1); break; case "F":
                     X_h = "    " + AL4.AL4_system.Localize_str[6 +C_About.First_localize_item] + " " + AL4.AL4_system.Substring(X_tline,1,X_tline.Length - 1); break;
                  }
                  if( !".,;!?".Contains(AL4.AL4_system.Single_symbol(X_h,X_h.Length - 1))) { X_h += ";";}
                  X_lines.Add(X_h);
               }
            }
            X_lines.Add( "");
         }
      }
      ((C_Memo)((C_About)THIS.hard_link.Obj).F_View_history.Obj).Do.M_Set_text(C_String_functions.M_Merge(X_lines,"\r\n"));
      base.M_shown();
      return ;

  } catch(System.OutOfMemoryException oe) { AL4.AL4_system.Any_exception(oe); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return ;} finally {AL4.AL4_system.Recursion_counter -=  1; X_updates.Clear(); X_u.Ref_dec_hard(); X_lines.Clear();}}
 //**! <f_primary_method_Simple> {MANUAL editable: DO NOT edit the following lines }
    public virtual   string   M_extract_topic ( string X_h ,int X_i ,AL4.ArrayStr X_hist ) { if ( AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) { throw new AL4.TooDeepRecursionException();} AL4.AL4_system.Recursion_counter +=  1; string X_au = ""; string X_line = ""; string Result = ""; try {
      
      if( AL4.AL4_system.Single_symbol(X_h,0) != "\"") { return Result;}
      Result = C_String_functions.M_Remove_starting(C_String_functions.M_Trim(X_h), "\"");
      if( C_String_functions.M_Count_char(Result, "\"") > 1) {
         X_au = C_String_functions.M_Trim(AL4.AL4_system.Substring(Result, AL4.AL4_system.Find_str(Result, "\"") + 1, Result.Length - 1));
         X_au = C_String_functions.M_Trim(C_String_functions.M_Remove_starting(X_au, ","));
         Result = AL4.AL4_system.Substring(Result, 0, AL4.AL4_system.Find_str(Result, "\"") - 1);
         if( "RU".Equals(((C_Ide_al4)((C_About)THIS.hard_link.Obj).F_Ide_.Obj).F_Current_lang)) { Result = THIS.Do.M_extract_topic(AL4.AL4_system.Single_symbol(X_h,0) + X_au,X_i,X_hist);}
         return Result;
      }
      if( AL4.AL4_system.Single_symbol(Result,Result.Length - 1) == ";") {  {Result = C_String_functions.M_Remove_ending(AL4.AL4_system.Substring(Result, 0, Result.Length - 1 - 1), "\""); return Result;}}else {  Result = AL4.AL4_system.Substring(Result, 0, Result.Length - 1 - 1);}
      {
         int I_less_20 = AL4.AL4_system.imax(X_i,0);
         int I_less_21 = X_hist.Count;
         
         for ( int X_j = I_less_20; X_j < I_less_21; X_j++) {
            X_line = X_hist.get_str(X_j);  if ( (AL4.AL4_system.global_activity_counter -=  1) < 0 ) {AL4.AL4_system.check_long_operation();}


            X_line = C_String_functions.M_Trim(X_line);

            if( AL4.AL4_system.Single_symbol(X_line,0) != "\"") { return Result;} X_line = AL4.AL4_system.Substring(X_line, 1, X_line.Length - 1);

            if( C_String_functions.M_Count_char(X_line, "\"") == 1 && AL4.AL4_system.Single_symbol(X_line,X_line.Length - 1) == "\"") {
               X_line = AL4.AL4_system.Substring(X_line, 0, X_line.Length - 1 - 1);
               if( AL4.AL4_system.Single_symbol(Result,Result.Length - 1) == "-" && AL4.AL4_system.Single_symbol(X_line,0) != " ") {  Result = AL4.AL4_system.Substring(Result, 0, Result.Length - 1 - 1);}
               Result += X_line;
            }else { Result += AL4.AL4_system.Substring(X_line, 0, AL4.AL4_system.Find_str(X_line, "\"") - 1);
               if( !"RU".Equals(((C_Ide_al4)((C_About)THIS.hard_link.Obj).F_Ide_.Obj).F_Current_lang)) { return Result;} X_line = C_String_functions.M_Trim(AL4.AL4_system.Substring(X_line, AL4.AL4_system.Find_str(X_line, "\"") + 1, X_line.Length - 1));
               

               if( AL4.AL4_system.Single_symbol(X_line,X_line.Length - 1) == ";") { X_line = AL4.AL4_system.Substring(X_line, 0, X_line.Length - 1 - 1);}
               if( AL4.AL4_system.Single_symbol(X_line,0) != ",") { X_line = C_String_functions.M_Remove_ending(X_line, "\""); return Result;} 
               X_line = THIS.Do.M_extract_topic(C_String_functions.M_Trim(C_String_functions.M_Remove_starting(X_line, ",")),X_j + 1,X_hist);
               

               if( C_String_functions.M_Trim(X_line) != "") { Result = X_line;}
               return Result;
            }
         }
      }
      return Result;

  } catch(System.OutOfMemoryException oe) { AL4.AL4_system.Any_exception(oe); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return "";} catch(AL4.TooDeepRecursionException re) { AL4.AL4_system.Any_exception(re); if( AL4.AL4_system.Recursion_counter > 1) {throw;} return "";} finally {AL4.AL4_system.Recursion_counter -=  1;}}
 //**! <f_primary_method_Simple>
    public override   void   DESTRUCT () {

      try {
      } finally {AL4.AL4_object.Object_assign_hard( ref THIS.F_View_version,C_Label.NoneObj_C_Label); AL4.AL4_object.Object_assign_hard( ref THIS.F_Environment,C_Label.NoneObj_C_Label); AL4.AL4_object.Object_assign_hard( ref THIS.F_View_history,C_Memo.NoneObj_C_Memo); AL4.AL4_object.Object_assign_hard( ref THIS.F_Close_button,C_Button.NoneObj_C_Button); AL4.AL4_object.Object_assign_weak( ref THIS.F_Ide_,C_Ide_al4.NoneObj_C_Ide_al4); THIS.F_History.Clear(); base.DESTRUCT();}

  }
  }
}
