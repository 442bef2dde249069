/*
 * Turns designer source lines into C_Info_control settings for the form designer.
 * M_recognize_new_column parses a new_column(...) line into a new column control of kind 1 and
 * registers it with the designer's item list and, on success, with the form's children.
 * M_change_control_option applies one option line, either an instruction call such as
 * Set_width(120) or a key = value pair, to the last child of F_parent_col, so it depends on that
 * child having been added first. M_exact_control_name scans earlier lines of the IDE source text
 * for a prefix followed by a '|' suffix. The two parsing methods hold hard references to controls
 * and rectangles and release them in finally blocks.
 */
using AL4;

namespace AL4_project
{
   public partial class Methods_C_Designer : Methods_C_Form
   {
        /// <summary>
        /// Returns X_S plus the first '|' suffix found on a '{...}' line that starts with X_S,
        /// looking only above line X_Line; with no match it returns X_S unchanged.
        /// </summary>
        public virtual string M_exact_control_name(string X_S, int X_Line)
        {
           int Lineloop = 0;
           string L = "";
           string Ans = "";
           int I7 = 1;
           int I = X_Line-1;
           I++;
            Lineloop=I7;
            for ( ;Lineloop< I; Lineloop++) 
            {
               // Each iteration decrements the shared activity counter; once it goes below zero,
               // check_long_operation is called.
               if( --AL4.AL4_system.global_activity_counter < 0)  AL4.AL4_system.check_long_operation();
               L=C_String_functions.M_Trim  (((C_Ide_source)((C_Designer)THIS.hard_link.Obj).F_Ide_source_.Obj).F_Text.get_str(Lineloop) ) ;
               // Only lines whose first non-blank character is '{' are considered; all others are
               // skipped.
               if("{".Equals(AL4.AL4_system.Single_symbol ( L, 0)))
               {
                  // Keeps the trimmed text after the first '}'; Substring is used here with an
                  // inclusive end index, so L.Length-1 takes the rest of the line.
                  L=C_String_functions.M_Trim  (AL4.AL4_system.Substring ( L, AL4.AL4_system.Find_str (L, "}" )+1, L.Length-1)) ;
                  if(C_String_functions.M_Starting (L, X_S))
                  {
                     // Drops the matched prefix, so the remainder must begin with '|' for the line
                     // to count.
                     L=C_String_functions.M_Trim  (AL4.AL4_system.Substring ( L, X_S.Length, L.Length-1)) ;
                     if("|".Equals(AL4.AL4_system.Single_symbol ( L, 0)))
                     {
                        // Anything from the first comma on is cut off; for "{..} Button|OK, more"
                        // with X_S "Button" the remainder "|OK, more" becomes "|OK" and the result
                        // is "Button|OK".
                        if(L.Contains (","))
                        {
                           L=AL4.AL4_system.Substring ( L, 0, AL4.AL4_system.Find_str (L, ",")-1) ;
                        }
                        // The scan returns on the first matching line, so lines nearer the top of
                        // the text take precedence over later ones.
                        Ans =X_S+L ;
                        return Ans;
                     }
                  }
               }
            }
            // Fallback when no earlier line carries a '|' suffix for this prefix.
            Ans =X_S ;
            return Ans;
         }
        /// <summary>
        /// Applies one option line to the most recently added child of F_parent_col and returns
        /// true only when the line was recognised and applied; unknown instructions, non-TRUE/FALSE
        /// booleans and unknown keys give false.
        /// </summary>
        public virtual bool M_change_control_option(string X_Line)
        {
         // Pointer semantics of local variable.
         AL4.Ref_obj XI = C_Info_control.NoneObj_C_Info_control.hard_link;
         int XLen = 0;
         string XHParamS = "";
         string Xinstruct = "";
         // Pointer semantics of local variable.
         AL4.Ref_obj RecWidHei = C_Geometry.St_rect.New ();
         // Pointer semantics of local variable.
         AL4.Ref_obj RecHeiHei = C_Geometry.St_rect.New ();
         bool Do_not_have_case_instruction = false;
         string Param_name = "";
         bool Ans = false;
         try{
          // XI is the last entry of F_Child_ (index Count-1), so the option always targets the
          // control added most recently to the current parent column.
          AL4.AL4_object.Object_assign_hard(ref XI, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj). F_Child_.get_obj(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_parent_col.Obj). F_Child_.Count-1).Obj);
          XLen = AL4.AL4_system.Find_str (X_Line, "(");
          // A line with no '(' that still ends in ')' is rejected here, before the key = value
          // branch is tried.
          if(XLen<0)
          {
             if(")".Equals(AL4.AL4_system.Single_symbol ( X_Line, X_Line.Length-1)))
             {
                return Ans;
             }
          }
          if(XLen >=0)
          {
             // Parameters are taken between the '(' and the last character, which is dropped; for
             // "Set_width(120)" the '(' is at 9, XHParamS becomes "120" and Xinstruct becomes
             // "Set_width".
             XHParamS =AL4.AL4_system.Substring ( X_Line, XLen+1, X_Line.Length-1-1);
             Xinstruct =AL4.AL4_system.Substring ( X_Line, 0, XLen-1);
          }
          else
          {
             XHParamS ="";
             Xinstruct =X_Line;
          }
          //#v+1
          int SWITCH_1 = -1;
          string SWITCH_2 = Xinstruct;
          // Appending '\0' before taking the first character lets an empty instruction reach the
          // switch without an index error; it then matches no case and SWITCH_1 stays -1.
          switch(string.Concat(SWITCH_2, '\0')[0])
          {
             case 'M':  
                if(SWITCH_2 == "Make_default")
                {
                   SWITCH_1 = 1; 
                }
                else if(SWITCH_2 == "Make_cancel")
                {
                   SWITCH_1 = 2; 
                }
                break;
             case 'S':  
                if(SWITCH_2 == "Set_text")
                {
                   SWITCH_1 = 0; 
                }
                else if(SWITCH_2 == "Set_command")
                {
                   SWITCH_1 = 0; 
                }
                else if(SWITCH_2 == "Set_check")
                {
                   SWITCH_1 = 3; 
                }
                else if(SWITCH_2 == "Set_checked")
                {
                   SWITCH_1 = 3; 
                }
                else if(SWITCH_2 == "Set_radio_group")
                {
                   SWITCH_1 = 4; 
                }
                else if(SWITCH_2 == "Set_items")
                {
                   SWITCH_1 = 5; 
                }
                else if(SWITCH_2 == "Set_max_len")
                {
                   SWITCH_1 = 6; 
                }
                else if(SWITCH_2 == "Set_max_length")
                {
                   SWITCH_1 = 6; 
                }
                else if(SWITCH_2 == "Set_active")
                {
                   SWITCH_1 = 7; 
                }
                else if(SWITCH_2 == "Set_interval")
                {
                   SWITCH_1 = 8; 
                }
                else if(SWITCH_2 == "Set_anchor_bottom")
                {
                   SWITCH_1 = 9; 
                }
                else if(SWITCH_2 == "Set_foreground")
                {
                   SWITCH_1 = 10; 
                }
                else if(SWITCH_2 == "Set_background")
                {
                   SWITCH_1 = 11; 
                }
                else if(SWITCH_2 == "Set_font_face")
                {
                   SWITCH_1 = 12; 
                }
                else if(SWITCH_2 == "Set_font_size")
                {
                   SWITCH_1 = 13; 
                }
                else if(SWITCH_2 == "Set_font_style")
                {
                   SWITCH_1 = 14; 
                }
                else if(SWITCH_2 == "Set_width")
                {
                   SWITCH_1 = 15; 
                }
                else if(SWITCH_2 == "Set_height")
                {
                   SWITCH_1 = 16; 
                }
                break;
          }
          // Cases 10 to 16 never set the flag, but it is still false from its initial value, so
          // reaching the check after this switch with a matched case yields true.
          switch(SWITCH_1)
          {
             case 0:  
                  
                ((C_Info_control)XI.Obj.write).F_Text =XHParamS ;
                Do_not_have_case_instruction =false;
                
                break;
             case 1:  
                  
               ((C_Info_control)XI.Obj.write).F_Default_button =true ;
               Do_not_have_case_instruction =false;
                
                break;
             case 2:  
                  
               ((C_Info_control)XI.Obj.write).F_Cancel_button =true ;
               Do_not_have_case_instruction =false;
                
                break;
             // The parameter must be exactly "TRUE" or "FALSE" in upper case; any other text
             // leaves F_Checked_checkbox untouched and returns false.
             case 3:  
                  
               int SWITCH_3 = -1;
               string SWITCH_4 = XHParamS;
               switch(string.Concat(SWITCH_4, '\0')[0])
               {
                  case 'F':  
                     if(SWITCH_4 == "FALSE")
                     {
                        SWITCH_3 = 1; 
                     }
                     break;
                  case 'T':  
                     if(SWITCH_4 == "TRUE")
                     {
                        SWITCH_3 = 0; 
                     }
                     break;
               }
               switch(SWITCH_3)
               {
                  case 0:  
                        
                     ((C_Info_control)XI.Obj.write).F_Checked_checkbox =true ;
                     Do_not_have_case_instruction =false;
                     
                     break;
                  case 1:  
                        
                     ((C_Info_control)XI.Obj.write).F_Checked_checkbox =false ;
                     Do_not_have_case_instruction =false;
                     
                     break;
                  default: 
                     Do_not_have_case_instruction =true;
                     break;
               }
               // Returning here stops the key = value fallback from being tried for a recognised
               // instruction with a bad argument.
               if(Do_not_have_case_instruction)
               {
                         return Ans;
                }
                 
                break;
             // Set_radio_group, Set_max_len/Set_max_length and Set_interval convert the parameter
             // with AL4_system.Int.
             case 4:  
                  
               ((C_Info_control)XI.Obj.write).F_Radio_group =AL4.AL4_system.Int ( XHParamS);
               Do_not_have_case_instruction =false;
                
                break;
             // Set_items stores its parameter in F_Text, the same field used by Set_text.
             case 5:  
                  
               ((C_Info_control)XI.Obj.write).F_Text =XHParamS ;
               Do_not_have_case_instruction =false;
                
                break;
             case 6:  
                  
               ((C_Info_control)XI.Obj.write).F_Max_length =AL4.AL4_system.Int ( XHParamS);
               Do_not_have_case_instruction =false;
                
                break;
             // Set_active follows the same exact TRUE/FALSE rule as Set_check, writing F_Active
             // instead.
             case 7:  
                  
               int SWITCH_5 = -1;
               string SWITCH_6 = XHParamS;
               switch(string.Concat(SWITCH_6, '\0')[0])
               {
                  case 'F':  
                     if(SWITCH_6 == "FALSE")
                     {
                        SWITCH_5 = 1; 
                     }
                     break;
                  case 'T':  
                     if(SWITCH_6 == "TRUE")
                     {
                        SWITCH_5 = 0; 
                     }
                     break;
               }
               switch(SWITCH_5)
               {
                  case 0:  
                        
                     ((C_Info_control)XI.Obj.write).F_Active =true ;
                     Do_not_have_case_instruction =false;
                     
                     break;
                  case 1:  
                        
                     ((C_Info_control)XI.Obj.write).F_Active =false ;
                     Do_not_have_case_instruction =false;
                     
                     break;
                  default: 
                     Do_not_have_case_instruction =true;
                     break;
               }
               if(Do_not_have_case_instruction)
               {
                         return Ans;
                }
                 
                break;
             case 8:  
                  
               ((C_Info_control)XI.Obj.write).F_Interval =AL4.AL4_system.Int ( XHParamS);
               Do_not_have_case_instruction =false;
                
                break;
             // Set_anchor_bottom likewise accepts only TRUE or FALSE and otherwise returns false.
             case 9:  
                  
               int SWITCH_7 = -1;
               string SWITCH_8 = XHParamS;
               switch(string.Concat(SWITCH_8, '\0')[0])
               {
                  case 'F':  
                     if(SWITCH_8 == "FALSE")
                     {
                        SWITCH_7 = 1; 
                     }
                     break;
                  case 'T':  
                     if(SWITCH_8 == "TRUE")
                     {
                        SWITCH_7 = 0; 
                     }
                     break;
               }
               switch(SWITCH_7)
               {
                  case 0:  
                        
                     ((C_Info_control)XI.Obj.write).F_Anchor_bottom =true ;
                     Do_not_have_case_instruction =false;
                     
                     break;
                  case 1:  
                        
                     ((C_Info_control)XI.Obj.write).F_Anchor_bottom =false ;
                     Do_not_have_case_instruction =false;
                     
                     break;
                  default: 
                     Do_not_have_case_instruction =true;
                     break;
               }
               if(Do_not_have_case_instruction)
               {
                         return Ans;
                }
                 
                break;
             case 10:  
                  
            // A "System_color(...)" wrapper is stripped by dropping the prefix and the final
            // character, so "System_color(Window)" is stored as "Window"; other values are stored
            // as given.
            if(C_String_functions.M_Starting  ( XHParamS, "System_color("))
            {
               XHParamS = AL4.AL4_system.Substring ( XHParamS, "System_color(".Length, XHParamS.Length-1-1);
            }
               ((C_Info_control)XI.Obj.write).F_Foreground =XHParamS ;
                
                break;
             case 11:  
                  
            if(C_String_functions.M_Starting  ( XHParamS, "System_color("))
            {
               XHParamS = AL4.AL4_system.Substring ( XHParamS, "System_color(".Length, XHParamS.Length-1-1);
            }
               ((C_Info_control)XI.Obj.write).F_Background =XHParamS ;
                
                break;
             // Each of the three font instructions also sets F_Custom_font, so any one of them
             // marks the font as customised.
             case 12:  
                  
            ((C_Info_control)XI.Obj.write).F_Font_face =XHParamS ;
               ((C_Info_control)XI.Obj.write).F_Custom_font =true ;
                
                break;
             // The font size goes through C_Mathematics.M_Real rather than Int, so it is converted
             // as a real number.
             case 13:  
                  
               ((C_Info_control)XI.Obj.write).F_Font_size =C_Mathematics.M_Real(  XHParamS);
               ((C_Info_control)XI.Obj.write).F_Custom_font =true ;
                
                break;
             case 14:  
                  
               ((C_Info_control)XI.Obj.write).F_Font_styles =XHParamS ;
               ((C_Info_control)XI.Obj.write).F_Custom_font =true ;
                
                break;
             case 15:  
                  
               // A fresh rectangle is built instead of editing F_Bounds directly, and the result
               // is handed to M_Set_bounds.
               AL4.AL4_object.Object_assign_hard(ref RecWidHei, C_Geometry.St_rect.New ().Obj);
               // The location is a clone of the current one, so the new rectangle does not share
               // its location object with the existing bounds.
               AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)RecWidHei.Obj.write).f_Loc, ((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Loc.Obj.Clone().Obj);
               ((C_Geometry.St_rect)RecWidHei.Obj.write).f_Width =C_Mathematics.M_Real(  XHParamS) ;
               ((C_Geometry.St_rect)RecWidHei.Obj.write).f_Height =((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Height;
               ((C_Info_control)XI.Obj).Do.M_Set_bounds(RecWidHei);
               ((C_Info_control)XI.Obj.write).F_Custom_size =((C_Info_control)XI.Obj). F_Custom_size||((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Width>0 ;
                
                break;
             case 16:  
                  
               // Set_height mirrors Set_width: it keeps the cloned location and current width and
               // replaces only the height.
               AL4.AL4_object.Object_assign_hard(ref RecHeiHei, C_Geometry.St_rect.New ().Obj);
               AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)RecHeiHei.Obj.write).f_Loc, ((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Loc.Obj.Clone().Obj);
               ((C_Geometry.St_rect)RecHeiHei.Obj.write).f_Width =((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Width;
               ((C_Geometry.St_rect)RecHeiHei.Obj.write).f_Height =C_Mathematics.M_Real(  XHParamS) ;
               ((C_Info_control)XI.Obj).Do.M_Set_bounds(RecHeiHei);
               ((C_Info_control)XI.Obj.write).F_Custom_size =((C_Info_control)XI.Obj). F_Custom_size||((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Height>0 ;
                
                break;
             default: 
               Do_not_have_case_instruction =true;
               break;
          }
          // Reached with the flag false only when the first switch matched an instruction and
          // applied it.
          if(!Do_not_have_case_instruction)
          {
             Ans =true;
             return Ans;
          }
          // Unrecognised instructions fall through to a key = value form, for example Title =
          // "Open file".
          XLen = AL4.AL4_system.Find_str (X_Line, "=");
          if(XLen<0)
          {
             return Ans;
          }
          // Both the key and the value are trimmed, so spaces around '=' are allowed.
          Param_name =C_String_functions.M_Trim  (AL4.AL4_system.Substring ( X_Line, 0, XLen-1)) ;
          XHParamS =C_String_functions.M_Trim  (AL4.AL4_system.Substring ( X_Line, XLen+1, X_Line.Length-1)) ;
          //#v+1
          int SWITCH_9 = -1;
          string SWITCH_10 = Param_name;
          // Only Filter, Title and Default_ext are accepted here; any other key leaves SWITCH_9 at
          // -1 and the method returns false.
          switch(string.Concat(SWITCH_10, '\0')[0])
          {
             case 'D':  
                if(SWITCH_10 == "Default_ext")
                {
                   SWITCH_9 = 2; 
                }
                break;
             case 'F':  
                if(SWITCH_10 == "Filter")
                {
                   SWITCH_9 = 0; 
                }
                break;
             case 'T':  
                if(SWITCH_10 == "Title")
                {
                   SWITCH_9 = 1; 
                }
                break;
          }
          switch(SWITCH_9)
          {
             // Values pass through C_Designer.M_Unquoted before being stored.
             case 0:  
                  
               ((C_Info_control)XI.Obj.write).F_Filter =C_Designer.M_Unquoted (XHParamS) ;
               Do_not_have_case_instruction =false;
                
                break;
             case 1:  
                  
               ((C_Info_control)XI.Obj.write).F_Title =C_Designer.M_Unquoted (XHParamS) ;
               Do_not_have_case_instruction =false;
                
                break;
             case 2:  
                  
               ((C_Info_control)XI.Obj.write).F_Default_ext =C_Designer.M_Unquoted (XHParamS) ;
               Do_not_have_case_instruction =false;
                
                break;
             default: 
               Do_not_have_case_instruction =true;
               break;
          }
          if(!Do_not_have_case_instruction)
          {
             Ans =true;
             return Ans;
          }
          // Reached only when neither an instruction nor a known key matched.
          return Ans;
         }
         finally{
          // Releases the hard references taken on the target control and on both rectangles,
          // whichever return path was taken.
          XI.Ref_dec_hard();
          RecWidHei.Ref_dec_hard();
          RecHeiHei.Ref_dec_hard();
         }
        }
        /// <summary>
        /// Builds a column control (kind 1, auto-arranged) from a new_column line and adds it to
        /// the form's children only when the whole line parses; it returns false on the first
        /// malformed part.
        /// </summary>
        public virtual bool M_recognize_new_column(string X_Line_spl)
        {
         // Pointer semantics of local variable.
         AL4.Ref_obj XI = C_Info_control.NoneObj_C_Info_control.hard_link;
         AL4.DynAStr La = new AL4.DynAStr();
         // Pointer semantics of local variable.
         AL4.Ref_obj RecWid = C_Geometry.St_rect.New ();
         try{
	      // CR and LF characters are removed anywhere in the line, not only at its end.
	      string S = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all  ( X_Line_spl, ""+'\r', ""), ""+'\n', "") ;
         // An empty line yields a default column with no alias and no explicit layout, registered
         // in both lists.
         if("".Equals(S))
         {
            AL4.AL4_object.Object_assign_hard(ref XI, C_Info_control.New().Obj);
            ((C_Info_control)XI.Obj.write).F_Kind =1;
            ((C_Info_control)XI.Obj.write).F_Auto_arrange =true ;
            ((C_Designer)THIS.hard_link.Obj).F_All_items.Add ( XI);
            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Child_.Add ( XI);
            return true;
         }
         // The first "new_column".Length characters are skipped without being checked, so the
         // parse below only works if the line begins with that word.
         string Za = AL4.AL4_system.Substring ( S, "new_column".Length, S.Length-1);
            // The control is added to F_All_items before any syntax check, so a false return
            // leaves it there but not among the form's children.
            AL4.AL4_object.Object_assign_hard(ref XI, C_Info_control.New().Obj);
            ((C_Info_control)XI.Obj.write).F_Kind =1;
            ((C_Info_control)XI.Obj.write).F_Auto_arrange =true ;
            ((C_Designer)THIS.hard_link.Obj).F_All_items.Add ( XI);
            // The text after the word must open with ( followed by a double quote, which starts
            // the alias.
            if(!"(".Equals(AL4.AL4_system.Single_symbol ( Za, 0)))
            {
               return false;
            }
            if(!(""+'"').Equals(AL4.AL4_system.Single_symbol ( Za, 1)))
            {
               return false;
            }
            // The alias runs up to the next double quote; without one the line is rejected.
            Za=AL4.AL4_system.Substring ( Za, 2, Za.Length-1) ;
            int I_ = AL4.AL4_system.Find_str (Za, ""+'"');
            if(I_<0)
            {
               return false;
            }
            ((C_Info_control)XI.Obj.write).F_Alias =AL4.AL4_system.Substring ( Za, 0, I_-1) ;
            Za=AL4.AL4_system.Substring ( Za, I_+1, Za.Length-1) ;
            // After the alias a comma and a single quote must follow; the layout word runs up to
            // the next single quote.
            if(!",".Equals(AL4.AL4_system.Single_symbol ( Za, 0)))
            {
               return false;
            }
            if(!"'".Equals(AL4.AL4_system.Single_symbol ( Za, 1)))
            {
               return false;
            }
            Za=AL4.AL4_system.Substring ( Za, 2, Za.Length-1) ;
            I_ = AL4.AL4_system.Find_str (Za, "'");
            if(I_<0)
            {
               return false;
            }
            //#v+
            int SWITCH_11 = -1;
            // The layout word is compared in upper case only; CLIENT and CENTER both map to layout
            // 0, and LEFT, RIGHT, TOP and BOTTOM map to 1 to 4.
            string SWITCH_12 = AL4.AL4_system.Substring ( Za, 0, I_-1);
            switch(string.Concat(SWITCH_12, '\0')[0])
            {
               case 'B':  
                  if(SWITCH_12 == "BOTTOM")
                  {
                     SWITCH_11 = 4; 
                  }
                  break;
               case 'C':  
                  if(SWITCH_12 == "CLIENT")
                  {
                     SWITCH_11 = 0; 
                  }
                  else if(SWITCH_12 == "CENTER")
                  {
                     SWITCH_11 = 0; 
                  }
                  break;
               case 'L':  
                  if(SWITCH_12 == "LEFT")
                  {
                     SWITCH_11 = 1; 
                  }
                  break;
               case 'R':  
                  if(SWITCH_12 == "RIGHT")
                  {
                     SWITCH_11 = 2; 
                  }
                  break;
               case 'T':  
                  if(SWITCH_12 == "TOP")
                  {
                     SWITCH_11 = 3; 
                  }
                  break;
            }
            switch(SWITCH_11)
            {
               case 0:  
                  ((C_Info_control)XI.Obj.write).F_Layout =0;
                  break;
               case 1:  
                  ((C_Info_control)XI.Obj.write).F_Layout =1;
                  break;
               case 2:  
                  ((C_Info_control)XI.Obj.write).F_Layout =2;
                  break;
               case 3:  
                  ((C_Info_control)XI.Obj.write).F_Layout =3;
                  break;
               case 4:  
                  ((C_Info_control)XI.Obj.write).F_Layout =4;
                  break;
               default: 
                  // Any other layout word rejects the line, leaving the control out of the form's
                  // children.
                  return false;
            }
            Za=AL4.AL4_system.Substring ( Za, I_+1, Za.Length-1) ;
            // ",DEFAULT_SIZES)" has to be the entire remainder; anything after it sends the line
            // down the sizes branch below.
            if(",DEFAULT_SIZES)".Equals(Za))
            {
               ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Child_.Add ( XI);
               return true;
            }
            if(!",".Equals(AL4.AL4_system.Single_symbol ( Za, 0)))
            {
               return false;
            }
            // Sizes must come as ,{Form}.{sizes_col}(...) or ,{sizes_col}(...); text after the
            // first '(' is kept.
            if(C_String_functions.M_Starting  ( Za, ",{Form}.{sizes_col}") || C_String_functions.M_Starting  ( Za, ",{sizes_col}"))
            {
               I_ = AL4.AL4_system.Find_str (Za, "(");
               if(I_<0)
               {
                  return false;
               }
               Za=AL4.AL4_system.Substring ( Za, I_+1, Za.Length-1) ;
            }
            else
            {
               return false;
            }
            // The size list is cut at the first ')'; for
            // new_column("Main",'LEFT',{sizes_col}(Width=200,Label=80)) this leaves
            // "Width=200,Label=80".
            Za=AL4.AL4_system.Substring ( Za, 0, AL4.AL4_system.Find_str (Za, ")")-1) ;
            if(!"".Equals(C_String_functions.M_Trim(  Za)))
            {
               // La is emptied before the split so entries from an earlier call cannot mix into
               // this list.
               La.Delete_range (0, 
(2147483647));
               C_String_functions.M_Split(La, Za, ",");
               for (int Jj_ = 0;
Jj_ < La.Count; Jj_++) 
               {
                  if( --AL4.AL4_system.global_activity_counter < 0)  AL4.AL4_system.check_long_operation();
                  Za =La.get_str(Jj_);
                  // A Width entry rebuilds the bounds with a cloned location and the current
                  // height, and always marks the size as custom; in the example, width becomes
                  // 200.
                  if(C_String_functions.M_Starting  ( Za, "Width="))
                  {
                     AL4.AL4_object.Object_assign_hard(ref RecWid, C_Geometry.St_rect.New ().Obj);
                     AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)RecWid.Obj.write).f_Loc, ((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Loc.Obj.Clone().Obj);
                     ((C_Geometry.St_rect)RecWid.Obj.write).f_Width =AL4.AL4_system.Int ( AL4.AL4_system.Substring ( Za, "Width=".Length, Za.Length-1));
                     ((C_Geometry.St_rect)RecWid.Obj.write).f_Height =((C_Geometry.St_rect)((C_Info_control)XI.Obj). F_Bounds.Obj). f_Height;
                     ((C_Info_control)XI.Obj).Do.M_Set_bounds(RecWid);
                     ((C_Info_control)XI.Obj.write).F_Custom_size =true ;
                     continue;
                  }
                  //#v+1
                  int SWITCH_13 = -1;
                  string SWITCH_14 = Za;
                  // Label, Nested_in and Nested are the only other accepted entries; any other
                  // entry makes the whole line fail.
                  if(C_String_functions.M_Starting  ( SWITCH_14, "Label="))
                  {
                     SWITCH_13 = 0; 
                  }
                  else if(C_String_functions.M_Starting  ( SWITCH_14, "Nested_in="))
                  {
                     SWITCH_13 = 1; 
                  }
                  else if(C_String_functions.M_Starting  ( SWITCH_14, "Nested="))
                  {
                     SWITCH_13 = 2; 
                  }
                  switch(SWITCH_13)
                  {
                     case 0:  
                        ((C_Info_control)XI.Obj.write).F_Label_width =AL4.AL4_system.Int ( AL4.AL4_system.Substring ( Za, "Label=".Length, Za.Length-1));
                        break;
                     case 1:  
                        // For Nested_in="Outer" the prefix and the leading quote are removed, and
                        // the name is cut at the next double quote, giving Outer.
                        Za=AL4.AL4_system.Substring ( Za, "Nested_in=".Length, Za.Length-1) ;
                        Za=C_String_functions.M_Remove_starting  ( Za, ""+'"');
                        Za=AL4.AL4_system.Substring ( Za, 0, AL4.AL4_system.Find_str (Za, ""+'"')-1) ;
                        ((C_Info_control)XI.Obj.write).F_Nested_in =Za ;
                        break;
                     case 2:  
                        // Nothing
                        break;
                     default: 
                        return false;
                  }
                  // Only Label lets the loop go on, so entries after a Nested_in or Nested entry
                  // are not read; Width entries continue through the earlier continue.
                  if(SWITCH_13 != 0)
                  {
                     break;
                  }
               }
            }
            ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj.write).F_Child_.Add ( XI);
            // The control joins the form's children only on this path or the DEFAULT_SIZES path.
            return true;
         }
         catch(System.OutOfMemoryException Ex)
         {
            // On an out-of-memory error the exception is reported through Any_exception; it is
            // rethrown while Recursion_counter is above 1, otherwise false is returned.
            AL4.AL4_system.Any_exception(Ex);
            if(AL4.AL4_system.Recursion_counter > 1)
            {
               throw;
            }
            return false;
         }
         finally{
          // Releases the control and rectangle references and clears the split list on every exit,
          // including the early false returns.
          XI.Ref_dec_hard();
          La.Clear();
          RecWid.Ref_dec_hard();
         }
        }
   }
}
