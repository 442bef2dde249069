/*
 * Implements class-declaration jumps, a back/forward navigation history, word selection and
 * highlighting, and insertion of history templates for the current source. M_goto_class_decl looks
 * for the class in the current source or its imports and inserts origin and destination
 * St_navigation_pos entries into F_navigation after F_n_pos. It then calls M_navigate_selected,
 * which M_navigate_back and M_navigate_forward also call after moving F_n_pos. The selection
 * helpers share the current source's caret and selection fields, then clear line marks and
 * invalidate F_Edit so the editor repaints. Most methods raise THIS.hard_link.Count on entry and
 * release their references in finally blocks.
 */
using AL4;
using static AL4.AL4_object;
using System;
using System.Windows.Forms;
namespace AL4_project{ 
  public partial class Methods_C_Ide_al4 : Methods_C_Form{
    public virtual void M_goto_class_decl(string X_Word){
      Ref_obj xasgsrce=C_Ide_source.NoneObj_C_Ide_source.hard_link;
      // xasgtrce keeps the source the user started from, so the origin entry can still be recorded
      // after xasgsrce has moved to the target.
      Ref_obj xasgtrce=C_Ide_source.NoneObj_C_Ide_source.hard_link;
      DynAStr xlist=new  DynAStr();
      string xpath="";
      bool xsuccess=false;
      bool xsame_class=false;
      string xline="";
      string xsource_line="";
      string xclass_name="";
      Ref_obj xtarget=C_Ide_al4.St_navigation_pos.New();
      Ref_obj xtarget_insert=C_Ide_al4.St_navigation_pos.New();
      // The count raised here is paired with Ref_dec_hard on THIS.hard_link in the finally block,
      // which runs on every exit path.
      try{ THIS.hard_link.Count+=2;
        Object_assign_hard(ref xasgsrce,THIS.Do.M_Current_source().Obj);
        Object_assign_hard(ref xasgtrce,xasgsrce.Obj);
        if(!X_Word.Equals(((C_Ide_source)xasgsrce.Obj).Do.M_Class_name())){  
          // Empties the reusable list before M_List_import fills it with the current source's
          // import paths.
          xlist.Delete_range(0,int.MaxValue);
          ((C_Ide_source)xasgsrce.Obj).Do.M_List_import(xlist);
          for(int bz_3=xlist.Count,bzz_3=0;bzz_3<bz_3;bzz_3++){ 
            xpath=xlist.get_str(bzz_3);
            // Each iteration decrements the shared activity counter and calls check_long_operation
            // once the counter goes below zero.
            if(--AL4_system.global_activity_counter<0){ AL4_system.check_long_operation();} ;
            // An import that M_find_source does not resolve yields the none object, which the
            // Is_none test skips, so the loop moves on to the next path.
            Object_assign_hard(ref xasgsrce,THIS.Do.M_find_source(xpath,false).Obj);
            if(!AL4_system.Is_none(xasgsrce)&&X_Word.Equals(((C_Ide_source)xasgsrce.Obj).Do.M_Class_name())){ 
              xsuccess=true;
              break;} 
            }
          ;}
        else{ 
          xsuccess=true;}
        ;
        if(!xsuccess){  
          return;}
        ;
        xsame_class=false;
        for(int bz_4=((C_Ide_source)xasgsrce.Obj).F_Text.Count,bzz_4=0;bzz_4<bz_4;bzz_4++){ 
          xline=((C_Ide_source)xasgsrce.Obj).F_Text.get_str(bzz_4);
          if( --AL4_system.global_activity_counter<0){ AL4_system.check_long_operation();} ;
          xline=C_String_functions.M_Trim(xline);
          if(!xsame_class&&C_String_functions.M_Starting(xline,"/*")){ 
            xline=AL4_system.Substring(xline,2,xline.Length-1);
            xsame_class=true;}
          else if(xsame_class&&C_String_functions.M_Ending(xline,"*/")){ 
            xsame_class=false;
            xline=C_String_functions.M_Trim(AL4_system.Substring(xline,0,xline.Length-1-2));}
          ;
          // A cheap test of the first character against "C" runs before M_Ident_starting extracts
          // the leading identifier and compares it with "CLASS".
          if(xsame_class&&"C".Equals(AL4_system.Single_symbol(xline,0))&&"CLASS".Equals(C_Ide_source.M_Ident_starting(xline))){ 
            xsource_line=((C_Ide_source)xasgsrce.Obj).F_Text.get_str(bzz_4);
            ((C_Ide_source)xasgsrce.Obj.write).F_Y_start=bzz_4;
            xclass_name=X_Word;
            // With an empty history, F_n_pos is set to -1 so that the +1 steps below insert at
            // index 0.
            if(((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Count==0){ 
              ((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=-1;}
            ;
            // The origin is pushed only when the entry at F_n_pos differs from it in class or
            // line, so repeated jumps from one spot do not stack duplicate entries. Each push
            // inserts at F_n_pos+1 and moves F_n_pos there.
            if(!((C_Ide_source)xasgtrce.Obj).Do.M_Class_name().Equals(((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Class)||((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Line!=((C_Ide_source)xasgtrce.Obj).F_Y_pos){ 
              ((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
              Object_assign_hard(ref xtarget,C_Ide_al4.St_navigation_pos.New().Obj);
              ((C_Ide_al4.St_navigation_pos)xtarget.Obj.write).f_Class=((C_Ide_source)xasgtrce.Obj).Do.M_Class_name();
              ((C_Ide_al4.St_navigation_pos)xtarget.Obj.write).f_File_path=((C_Ide_source)xasgtrce.Obj).Do.M_Path();
              ((C_Ide_al4.St_navigation_pos)xtarget.Obj.write).f_Line=((C_Ide_source)xasgtrce.Obj).F_Y_pos;
              ((C_Ide_al4.St_navigation_pos)xtarget.Obj.write).f_Word=xclass_name;
              ((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos,xtarget);}
            ;
            // xclass_name is saved here and restored in finally, so the trimming below does not
            // outlive this block.
            string oldg_1_1=xclass_name;
            // A name that starts with '{' or a single quote loses its final character here.
            try{ if("{'".Contains(AL4_system.Single_symbol(xclass_name,0))){ 
                xclass_name=AL4_system.Substring(xclass_name,0,xclass_name.Length-1-1);}
              ;
              ((C_Ide_source)xasgsrce.Obj.write).F_X_start=AL4_system.Find_str(xsource_line,AL4_system.Substring(xclass_name,0,xclass_name.Length-1-1));
              ((C_Ide_source)xasgsrce.Obj.write).F_Y_end=((C_Ide_source)xasgsrce.Obj).F_Y_start;
              ((C_Ide_source)xasgsrce.Obj.write).F_X_end=((C_Ide_source)xasgsrce.Obj).F_X_start+xclass_name.Length-1;
              // For a '{' name, the selection instead extends to the first '}' on the line.
              if("{".Equals(AL4_system.Single_symbol(xclass_name,0))){ 
                ((C_Ide_source)xasgsrce.Obj.write).F_X_end=AL4_system.Find_str(xsource_line,"}");}
              ;
              ((C_Ide_source)xasgsrce.Obj.write).F_Y_pos=((C_Ide_source)xasgsrce.Obj).F_Y_end;
              ((C_Ide_source)xasgsrce.Obj.write).F_X_pos=((C_Ide_source)xasgsrce.Obj).F_X_end+1;
              ((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;
              Object_assign_hard(ref xtarget_insert,C_Ide_al4.St_navigation_pos.New().Obj);
              ((C_Ide_al4.St_navigation_pos)xtarget_insert.Obj.write).f_Class=((C_Ide_source)xasgsrce.Obj).Do.M_Class_name();
              ((C_Ide_al4.St_navigation_pos)xtarget_insert.Obj.write).f_File_path=((C_Ide_source)xasgsrce.Obj).Do.M_Path();
              ((C_Ide_al4.St_navigation_pos)xtarget_insert.Obj.write).f_Line=((C_Ide_source)xasgsrce.Obj).F_Y_start;
              ((C_Ide_al4.St_navigation_pos)xtarget_insert.Obj.write).f_Word=xclass_name;
              ((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Insert(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos,xtarget_insert);
              // M_navigate_selected opens the entry at F_n_pos, which is now the destination.
              THIS.Do.M_navigate_selected();
              // For an unquoted name, the caret steps one more place right and
              // M_select_current_word(true) selects the identifier there. A quoted name instead
              // gets a one-line selection that starts at the caret and spans the name's length.
              if(!"'".Equals(AL4_system.Single_symbol(xclass_name,0))){  
                ((C_Ide_source)xasgsrce.Obj.write).F_X_pos=((C_Ide_source)xasgsrce.Obj).F_X_pos+1;
                THIS.Do.M_select_current_word(true);}
              else{ 
                ((C_Ide_source)xasgsrce.Obj.write).F_Y_start=((C_Ide_source)xasgsrce.Obj).F_Y_pos;
                ((C_Ide_source)xasgsrce.Obj.write).F_Y_end=((C_Ide_source)xasgsrce.Obj).F_Y_pos;
                ((C_Ide_source)xasgsrce.Obj.write).F_X_start=((C_Ide_source)xasgsrce.Obj).F_X_pos;
                ((C_Ide_source)xasgsrce.Obj.write).F_X_end=((C_Ide_source)xasgsrce.Obj).F_X_pos+xclass_name.Length;}}
            finally{xclass_name=oldg_1_1;}

            ;
            // Returns after the first matching declaration.
            return;} 
          }
        ;}
      catch(OutOfMemoryException bz_2)
      {AL4_system.Any_exception(bz_2);
        // An out-of-memory error is reported through Any_exception and rethrown only when
        // Recursion_counter is above 1; otherwise it is swallowed.
        if(AL4_system.Recursion_counter>1){
          throw;}
        return;}
      finally{THIS.hard_link.Ref_dec_hard();
        xasgsrce.Ref_dec_hard();
        xasgtrce.Ref_dec_hard();
        // Whichever exit was taken, every Ref_obj held here is released and the import list is
        // emptied.
        xlist.Clear();
        xtarget.Ref_dec_hard();
        xtarget_insert.Ref_dec_hard();}
    
    }
    /// <summary>
    /// Inserts a history template into the current source through M_Insert_lines. The template has
    /// a HISTORY: header, a CREATED line stamped with today's year, month and day, ADDED, CHANGED
    /// and FIXED lines with empty "" placeholders, and a closing HISTORY ENDED.
    /// </summary>
    public virtual void M_create_history(){
      Ref_obj xday=C_Date_time.St_date_time.New();
      DynAStr xlines=new  DynAStr();
      try{ THIS.hard_link.Count+=2;
        Object_assign_hard(ref xday,C_Date_time.M_Now().Obj);
        xlines.Add("HISTORY:");
        xlines.Add("");
        // The date parts come from C_Date_time.M_Now() and are joined with '-'; the version and
        // author are left as empty quoted strings.
        xlines.Add("CREATED ("+AL4_system.Str(C_Date_time.M_Year(xday))+"-"+AL4_system.Str(C_Date_time.M_Month(xday))+"-"+AL4_system.Str(C_Date_time.M_Day(xday))+") , VER "+'"'+'"'+" BY "+'"'+'"'+":");
        // Sub-items are indented with a tab; ADDED and FIXED carry two placeholders each, CHANGED
        // carries one.
        xlines.Add('\t'+"ADDED: "+'"'+'"'+", "+'"'+'"'+";");
        xlines.Add('\t'+"CHANGED: "+'"'+'"'+";");
        xlines.Add('\t'+"FIXED: "+'"'+'"'+", "+'"'+'"'+".");
        xlines.Add("");
        xlines.Add("HISTORY ENDED");
        THIS.Do.M_Insert_lines(THIS.Do.M_Current_source(),xlines);}
      catch(OutOfMemoryException bz_2)
      {AL4_system.Any_exception(bz_2);
        if(AL4_system.Recursion_counter>1){
          throw;}
        return;}
      finally{THIS.hard_link.Ref_dec_hard();
        xday.Ref_dec_hard();
        xlines.Clear();}
    
    }
    /// <summary>
    /// Inserts only an UPDATED block, framed by blank lines, into the current source. Unlike
    /// M_create_history, it adds no header, footer or author placeholder.
    /// </summary>
    public virtual void M_add_updated_section(){
      Ref_obj xday=C_Date_time.St_date_time.New();
      DynAStr xlines=new  DynAStr();
      try{ THIS.hard_link.Count+=2;
        Object_assign_hard(ref xday,C_Date_time.M_Now().Obj);
        xlines.Add("");
        xlines.Add("UPDATED ("+AL4_system.Str(C_Date_time.M_Year(xday))+"-"+AL4_system.Str(C_Date_time.M_Month(xday))+"-"+AL4_system.Str(C_Date_time.M_Day(xday))+"), VER "+'"'+'"'+":");
        xlines.Add('\t'+"ADDED: "+'"'+'"'+", "+'"'+'"'+";");
        xlines.Add('\t'+"CHANGED: "+'"'+'"'+";");
        xlines.Add('\t'+"FIXED: "+'"'+'"'+", "+'"'+'"'+".");
        xlines.Add("");
        THIS.Do.M_Insert_lines(THIS.Do.M_Current_source(),xlines);}
      catch(OutOfMemoryException bz_2)
      {AL4_system.Any_exception(bz_2);
        if(AL4_system.Recursion_counter>1){
          throw;}
        return;}
      finally{THIS.hard_link.Ref_dec_hard();
        xday.Ref_dec_hard();
        xlines.Clear();}
    
    }
    /// <summary>
    /// Steps back one entry and does nothing at index 0 or below, so the earliest entry stays in
    /// reach.
    /// </summary>
    public virtual void M_navigate_back(){
      try{ THIS.hard_link.Count+=2;
        if(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos<=0){  
          return;}
        ;
        ((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=((C_Ide_al4)THIS.hard_link.Obj).F_n_pos-1;
        THIS.Do.M_navigate_selected();}
      finally{THIS.hard_link.Ref_dec_hard();}
    
    }
    /// <summary>
    /// Steps forward unless F_n_pos is already at the last entry; M_navigate_selected runs either
    /// way, so at the end it re-applies the current entry.
    /// </summary>
    public virtual void M_navigate_forward(){
      try{ THIS.hard_link.Count+=2;
        if(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos<((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Count-1){ 
          ((C_Ide_al4)THIS.hard_link.Obj.write).F_n_pos=((C_Ide_al4)THIS.hard_link.Obj).F_n_pos+1;}
        ;
        THIS.Do.M_navigate_selected();}
      finally{THIS.hard_link.Ref_dec_hard();}
    
    }
    /// <summary>
    /// Opens the entry at F_n_pos: it finds the tab for the entry's class, places the caret on the
    /// stored line and then looks for the stored word to select.
    /// </summary>
    public virtual void M_navigate_selected(){
      string xclass="";
      int xsource_index=0;
      int xindex=0;
      Ref_obj xsource=C_Ide_source.NoneObj_C_Ide_source.hard_link;
      string xsource_class="";
      string xword="";
      int xx_pos=0;
      int xy_pos=0;
      string xline="";
      bool xif_selection=false;
      try{ THIS.hard_link.Count+=2;
        // An out-of-range F_n_pos, including -1 when the history is empty, exits with nothing
        // changed.
        if(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos<0||((C_Ide_al4)THIS.hard_link.Obj).F_n_pos>=((C_Ide_al4)THIS.hard_link.Obj).F_navigation.Count){ 
          return;}
        ;
        xclass=((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Class;
        // M_Find_or_open_class is tried first; a negative result falls back to a scan of the open
        // tabs.
        xsource_index=THIS.Do.M_Find_or_open_class(xclass);
        if(xsource_index<0){  
          int bz_10=0;
          int bz_11=((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count-1;
          while(bz_10<=bz_11){
            xindex=bz_10;
            if(--AL4_system.global_activity_counter<0){ AL4_system.check_long_operation();} 
            // Tab data that is not a C_Ide_source becomes the none object through As_obj.
            Object_assign_hard(ref xsource,AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(xindex),C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
            bz_10++;
            // An exact file-path match wins before any class-name test.
            if(((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_File_path.Equals(((C_Ide_source)xsource.Obj).Do.M_Path())){ 
              xsource_index=xindex;
              break;}
            ;
            xsource_class=((C_Ide_source)xsource.Obj).Do.M_Get_class_name();
            // Tabs with an empty class name are skipped. Otherwise a tab matches on an equal class
            // name, or on one that starts with the entry's class minus its last character followed
            // by '|' or '\'.
            if(!"".Equals(xsource_class)){  
              if(xclass.Equals(xsource_class)){ 
                xsource_index=xindex;
                break;}
              else if(C_String_functions.M_Starting(xsource_class,AL4_system.Substring(xclass,0,xclass.Length-1-1)+"|")||C_String_functions.M_Starting(xsource_class,AL4_system.Substring(xclass,0,xclass.Length-1-1)+"\\")){ 
                xsource_index=xindex;
                break;}
              ;}
            ;
          }
        }
        ;
        if(xsource_index<0){  
          return;}
        ;
        // Selecting the tab makes that source current, so M_Current_source below returns it.
        THIS.Do.M_select_tab(xsource_index,false);
        Object_assign_hard(ref xsource,THIS.Do.M_Current_source().Obj);
        ((C_Ide_source)xsource.Obj.write).F_Y_pos=((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Line;
        ((C_Ide_source)xsource.Obj).Do.M_Reset_selection();
        xword=((C_Ide_al4.St_navigation_pos)((C_Ide_al4)THIS.hard_link.Obj).F_navigation.get_obj(((C_Ide_al4)THIS.hard_link.Obj).F_n_pos).Obj).f_Word;
        // Strips surrounding single quotes so that a quoted name is searched by its text alone.
        if("'".Equals(AL4_system.Single_symbol(xword,0))&&"'".Equals(AL4_system.Single_symbol(xword,xword.Length-1))){ 
          xword=AL4_system.Substring(xword,1,xword.Length-1-1);}
        ;
        // Scans downward from the entry line with Find_str and stops at the first line containing
        // the word. The scan also ends after the first line containing '.', whether or not that
        // line matched.
        xx_pos=-1;
        int bz_12=((C_Ide_source)xsource.Obj).F_Y_pos;
        int bz_13=((C_Ide_source)xsource.Obj).F_Text.Count-1;
        while(bz_12<=bz_13){
          xy_pos=bz_12;
          if(--AL4_system.global_activity_counter<0){ AL4_system.check_long_operation();} 
          xline=((C_Ide_source)xsource.Obj).F_Text.get_str(xy_pos);
          bz_12++;
          xx_pos=AL4_system.Find_str(xline,xword);
          if(xx_pos>=0){ 
            ((C_Ide_source)xsource.Obj.write).F_Y_pos=xy_pos;
            break;}
          ;
          if(xline.Contains(".")){  
            break;}
          ;
        }
        // If the scan found nothing, this looks on the caret line for a whole-word match, with
        // non-identifier characters on both sides. For example, the word "abc" in "x abc;" is
        // tried at offsets 0 to 3 and matches at 2, where ' ' comes before it and ';' after.
        if(xx_pos<0){ 
          xline=((C_Ide_source)xsource.Obj).F_Text.get_str(((C_Ide_source)xsource.Obj).F_Y_pos);
          int bz_14=0;
          int bz_15=xline.Length-xword.Length;
          while(bz_14<=bz_15){
            xindex=bz_14;
            if(--AL4_system.global_activity_counter<0){ AL4_system.check_long_operation();} 
            if(!C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(xline,xindex-1))&&AL4_system.CompareSubstrWithStr(xline,xindex,xindex+xword.Length-1,xword)==0&&!C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(xline,xindex+xword.Length))){  
              xif_selection=true;
              xx_pos=xindex;
              break;}
            ;
            bz_14++;
          }
        }
        ;
        ((C_Ide_source)xsource.Obj.write).F_X_pos=xx_pos;
        if(xx_pos>=0){ 
          ((C_Ide_source)xsource.Obj.write).F_Y_end=((C_Ide_source)xsource.Obj).F_Y_start;
          ((C_Ide_source)xsource.Obj.write).F_Anchor_y=((C_Ide_source)xsource.Obj).F_Y_start;
          ((C_Ide_source)xsource.Obj.write).F_X_start=xx_pos;
          ((C_Ide_source)xsource.Obj.write).F_X_end=xx_pos+xword.Length-1;
          ((C_Ide_source)xsource.Obj).Do.M_Make_selection();
          ((C_Ide_source)xsource.Obj).F_Line_mark.Clear();
          ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();}
        ;
        // The caret is brought into view even when no word was found.
        THIS.Do.M_Move_caret_to_view();
        // Only a whole-word fallback match leads on to M_select_current_word; a Find_str hit keeps
        // the exact selection set above.
        if(!xif_selection){  
          return;}
        ;
        THIS.Do.M_select_current_word(true);}
      finally{THIS.hard_link.Ref_dec_hard();
        xsource.Ref_dec_hard();}
    
    }
    /// <summary>
    /// Toggles highlighting of the selected word. A one-line identifier selection becomes
    /// F_Highlighted_word; otherwise an existing highlight is cleared, or, if none exists, a
    /// localized message is shown.
    /// </summary>
    public virtual void M_highlight_current_word(){
      Ref_obj xsource=C_Ide_source.NoneObj_C_Ide_source.hard_link;
      try{ THIS.hard_link.Count+=2;
        Object_assign_hard(ref xsource,THIS.Do.M_Current_source().Obj);
        // Rejects the case with no selection, a selection spanning several lines, or text that
        // M_Is_ident does not accept.
        if(!((C_Ide_source)xsource.Obj).Do.M_Has_selection()||((C_Ide_source)xsource.Obj).F_Y_start!=((C_Ide_source)xsource.Obj).F_Y_end||!C_Ide_source.M_Is_ident(((C_Ide_source)xsource.Obj).Do.M_Selection())){  
          if(!"".Equals(((C_Ide_source)xsource.Obj).F_Highlighted_word)){  
            ((C_Ide_source)xsource.Obj).Do.M_Set_highlighted_word("");
            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();}
          else{ 
            // The message is taken at index 158 offset by First_localize_item.
            THIS.Do.M_message(AL4_system.Localize_str[158+C_Ide_al4.First_localize_item]);
            ((C_Ide_source)xsource.Obj).Do.M_Set_highlighted_word("");}
          ;
          return;}
        ;
        ((C_Ide_source)xsource.Obj).Do.M_Set_highlighted_word(((C_Ide_source)xsource.Obj).Do.M_Selection());
        ((C_Ide_source)xsource.Obj).F_Line_mark.Clear();
        ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();}
      finally{THIS.hard_link.Ref_dec_hard();
        xsource.Ref_dec_hard();}
    
    }
    /// <summary>
    /// Selects the identifier at the caret. With X_Allow true it acts even when the caret is not on
    /// a word character; with false it selects only when the caret sits on one. It does not raise
    /// THIS.hard_link.Count, unlike the navigation methods.
    /// </summary>
    public virtual void M_select_current_word(bool X_Allow){
      Ref_obj xsource=C_Ide_source.NoneObj_C_Ide_source.hard_link;
      string xline="";
      int xright_x=0;
      try{ Object_assign_hard(ref xsource,THIS.Do.M_Current_source().Obj);
        // xline is read once, before M_goto_previous_word may move the caret.
        xline=((C_Ide_source)xsource.Obj).F_Text.get_str(((C_Ide_source)xsource.Obj).F_Y_pos);
        ((C_Ide_source)xsource.Obj).Do.M_Reset_selection();
        if(X_Allow||C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(xline,((C_Ide_source)xsource.Obj).F_X_pos))){ 
          // If the caret is not on a word character, or the character before it is one,
          // M_goto_previous_word is called.
          if(!C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(xline,((C_Ide_source)xsource.Obj).F_X_pos))||C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(xline,((C_Ide_source)xsource.Obj).F_X_pos-1))){  
            THIS.Do.M_goto_previous_word();}
          ;}
        ;
        ((C_Ide_source)xsource.Obj).Do.M_Continue_or_start_selection();
        if(!X_Allow&&!C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(xline,((C_Ide_source)xsource.Obj).F_X_pos))){  
          return;}
        ;
        // Scans right for the first non-word character, up to xline.Length, which is one past the
        // last index. For example, with the caret on 'f' at 2 in "a foo_1(x)", the scan stops at
        // '(' at 7 and the caret moves to 7 before M_Make_selection.
        int bz_16=((C_Ide_source)xsource.Obj).F_X_pos+1;
        int bz_17=xline.Length;
        while(bz_16<=bz_17){
          xright_x=bz_16;
          if(--AL4_system.global_activity_counter<0){ AL4_system.check_long_operation();} 
          if(!C_Ide_source.M_Is_letter_digit_underline(AL4_system.Single_symbol(xline,xright_x))){  
            ((C_Ide_source)xsource.Obj.write).F_X_pos=xright_x;
            ((C_Ide_source)xsource.Obj).Do.M_Make_selection();
            ((C_Ide_source)xsource.Obj).F_Line_mark.Clear();
            ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
            return;}
          ;
          bz_16++;
        }
        ;}
      finally{xsource.Ref_dec_hard();}
    
    }
    /// <summary>
    /// Selects X_W at the caret only if the line text there matches it case-insensitively; with the
    /// caret at 4, "Class" is compared with characters 4 to 8. The selection fields are then set
    /// directly with an inclusive X_end of 8, without M_Make_selection. On a mismatch the selection
    /// is only reset.
    /// </summary>
    public virtual void M_select_word(string X_W){
      Ref_obj xsource=C_Ide_source.NoneObj_C_Ide_source.hard_link;
      string xline="";
      try{ Object_assign_hard(ref xsource,THIS.Do.M_Current_source().Obj);
        xline=((C_Ide_source)xsource.Obj).F_Text.get_str(((C_Ide_source)xsource.Obj).F_Y_pos);
        ((C_Ide_source)xsource.Obj).Do.M_Reset_selection();
        if(C_String_functions.M_Lower(X_W).Equals(C_String_functions.M_Lower(AL4_system.Substring(xline,((C_Ide_source)xsource.Obj).F_X_pos,((C_Ide_source)xsource.Obj).F_X_pos+X_W.Length-1)))){ 
          ((C_Ide_source)xsource.Obj.write).F_X_start=((C_Ide_source)xsource.Obj).F_X_pos;
          ((C_Ide_source)xsource.Obj.write).F_Y_start=((C_Ide_source)xsource.Obj).F_Y_pos;
          ((C_Ide_source)xsource.Obj.write).F_Y_end=((C_Ide_source)xsource.Obj).F_Y_pos;
          ((C_Ide_source)xsource.Obj.write).F_X_end=((C_Ide_source)xsource.Obj).F_X_pos+X_W.Length-1;
          ((C_Ide_source)xsource.Obj).F_Line_mark.Clear();
          ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();}
        ;}
      finally{xsource.Ref_dec_hard();}
    
    }
  }
}
