/*
 * Drives a form that shows a diagram. Construction adds a paintbox and a C_Draw_diagram painter,
 * restores saved window bounds and a clamped cell size from the "Ide_AL4"/"View_diagram" config,
 * and M_Load_file loads a diagram file into the painter and fits each figure to the paintbox.
 * Painting, wheel scrolling and the +/- keys act on the paintbox's visible area and the painter's
 * F_Cell_size, while resize and move write bounds back under the same config keys. Most overrides
 * share a recursion guard, and DESTRUCT swaps the held objects for NONE placeholders before the
 * base teardown.
 */
using AL4;
using System;
using Object = AL4.Ref_obj;
using U8 = System.Char;
using C8 = System.Char;
using U16 = System.Char;
using C16 = System.Char;
using Typ_rsrc = System.IO.Stream;
using Typ_file = System.IO.Stream;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using C_Painter = System.Drawing.Graphics;
using AL4_Icon = System.Windows.Forms.NotifyIcon;
using VBtns = System.Windows.Forms.MessageBoxButtons;
using VBtn = System.Windows.Forms.DialogResult;
using VIcon = System.Windows.Forms.MessageBoxIcon;
#pragma warning disable
namespace AL4_project {
public class Methods_C_View_diagram:Methods_C_Form
{
public C_View_diagram THIS { get { return (C_View_diagram)This_obj; } }
/// <summary>
/// Binds this method table to its form; THIS casts This_obj back to C_View_diagram.
/// </summary>
public Methods_C_View_diagram (C_View_diagram obj_this)
  {This_obj=obj_this; }
public Methods_C_View_diagram() { }
/// <summary>
/// Empty hook that CONSTRUCT calls before the column and paintbox exist.
/// </summary>
public virtual void M_before_CONSTRUCT()
	    //    {114,13-114,38} 
	    {
    }
public override void CONSTRUCT() 
	   //    {88,11-88,26} 
	   { 
      base.CONSTRUCT();
// Recursion guard: refuse to enter when the global counter is already past the limit, otherwise
// count this call; the finally below always undoes the increment, even when an exception escapes.
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
      throw new AL4.TooDeepRecursionException();} 
AL4.AL4_system.Recursion_counter++;
      // Rnm_1 starts as a fresh size record, is replaced by the default sizes and passed to
      // M_new_column, and is released in the finally.
      Object Rnm_1=C_Form.St_sizes_col.New();
      try{try {
        THIS.Do.M_before_CONSTRUCT();
        AL4.AL4_object.Object_assign_hard(ref Rnm_1, C_Form.M_DEFAULT_SIZES().Obj);
        THIS.Do.M_new_column("", 0, Rnm_1);
        // The paintbox must exist before M_after_CONSTRUCT runs, because that method sets its
        // content size.
        AL4.AL4_object.Object_assign_hard_noincref(ref ((C_View_diagram)THIS.hard_link.Obj.write).F_Pbox , C_Paintbox.M_New_paintbox(THIS.hard_link, "PBOX", "VH").Obj);
        ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Set_anchor_bottom(true);
        THIS.Do.M_after_CONSTRUCT();
      } 
      catch (AL4.TooDeepRecursionException Exception) { AL4.AL4_system.Any_exception(Exception);
                                        // The counter still includes this call here: above 1 means
                                        // an outer guarded call is active, so the exception is
                                        // rethrown to unwind to it; at 1 this is the outermost
                                        // call, which swallows it and returns.
                                        if (AL4.AL4_system.Recursion_counter>1) throw;
                                        return;}
      }  finally{AL4.AL4_system.Recursion_counter--;
Rnm_1.Ref_dec_hard();}}
/// <summary>
/// Creates the painter, restores window bounds, and fixes the scrollable content at 1000 by 1000
/// before reading settings. Result starts as the NONE config so the finally can release it on any
/// path.
/// </summary>
public virtual void M_after_CONSTRUCT()
	    //    {120,13-120,37} 
	    {
      Object Result=C_Config.NoneObj_C_Config.hard_link;
      try{AL4.AL4_object.Object_assign_hard(ref ((C_View_diagram)THIS.hard_link.Obj.write).F_Painter , C_Draw_diagram.New().Obj);
      THIS.Do.M_Restore_bounds("Ide_AL4", "View_diagram", "*");
      ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Set_content_size(1000.0, 1000.0);
      // Cell_size, when present, is clamped to 2 through 10 by Max(Min(v,10),2): 15 gives 10, 0
      // gives 2, 7 stays 7. When the key is absent the painter keeps its own value.
      AL4.AL4_object.Object_assign_hard_noincref(ref Result, C_Config.M_New_read_config("Ide_AL4", 0, "View_diagram").Obj);
/*      {130,5-130,8} */ if (((C_Config)Result.Obj).Do.M_Present("Cell_size")) 
            /*      {131,7-131,107} */ { 
            ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj.write).F_Cell_size = C_Sorting.M_Max(C_Sorting.M_Min(((C_Config)Result.Obj).Do.M_Int("Cell_size"), 10), 2);
            } /*./{131,107}*/ 
            } finally{Result.Ref_dec_hard();}}
    /// <summary>
    /// Stores the path, resets the content size, and loads the diagram into the painter; then each
    /// loaded figure is fitted to the paintbox, the view is repainted and the caption is set from
    /// the file name.
    /// </summary>
    public virtual void M_Load_file(String X_Path_f)
	    //    {309,13-309,48} 
	    {
    // Item is a scratch figure reused across iterations and released in the finally.
    int I=0;
    Object Item=C_Draw_diagram.St_figure.New();
      try{((C_View_diagram)THIS.hard_link.Obj.write).F_Path = X_Path_f;
      ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Set_content_size(1000.0, 1000.0);
      ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).Do.M_Load_diagram(((C_View_diagram)THIS.hard_link.Obj).F_Path);
      {
      // The bound is taken once, so figures added to F_Figure during the loop are not visited.
      int Upper315= ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Figure.Count-1;
      for (I = 0 ; I<=Upper315; I++) {
      // Counts down a shared activity budget and lets check_long_operation run whenever it drops
      // below zero.
      if (--AL4.AL4_system.global_activity_counter < 0) AL4.AL4_system.check_long_operation();
      // M_Fix_board receives a clone, not the figure stored in the painter's list.
      AL4.AL4_object.Object_assign_hard(ref Item , ((Structure_any)((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Figure.get_obj(I).Obj).Clone().Obj);
      ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).Do.M_Fix_board(((C_View_diagram)THIS.hard_link.Obj).F_Pbox, Item);
      }}
      ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Invalidate_all();
      // The caption is "View diagram - " followed by the result of M_Change_ext applied with "" to
      // the extracted file name.
      THIS.Do.M_Set_caption("View diagram - " + C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(((C_View_diagram)THIS.hard_link.Obj).F_Path), ""));
      } finally{Item.Ref_dec_hard();}}
    /// <summary>
    /// Redraws the whole diagram for the current scroll position with themed colors and the IDE's
    /// current language.
    /// </summary>
    public override void M_paint()
	    //    {154,13-154,25} 
	    {
// Same recursion guard and rethrow rule as CONSTRUCT.
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
      throw new AL4.TooDeepRecursionException();} 
AL4.AL4_system.Recursion_counter++;
      Object R=C_Geometry.St_rect.New();
      try{try {
        ((C_Canvas)((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).F_Canvas.Obj).Do.M_Reset_transform();
        ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj.write).F_Background = ((C_Ide_al4)((C_View_diagram)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(-1) ;
        ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj.write).F_Foreground = ((C_Ide_al4)((C_View_diagram)THIS.hard_link.Obj).F_Ide_.Obj).Do.M_Themed(-16777216) ;
        ((C_Canvas)((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).F_Canvas.Obj.write).F_Background = ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Background;
        ((C_Canvas)((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).F_Canvas.Obj).Do.M_Erase();
        // The canvas is shifted by minus the visible area's top-left, so content coordinates land
        // in view: with the area at (0,300), a point at content y 350 draws at y 50. The transform
        // is reset first so this offset starts from a fresh transform.
        AL4.AL4_object.Object_assign_hard(ref R, ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Visible_area().Obj);
        ((C_Canvas)((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).F_Canvas.Obj).Do.M_Offset(-((C_Geometry.St_point)((C_Geometry.St_rect)R.Obj).f_Loc.Obj).f_X, -((C_Geometry.St_point)((C_Geometry.St_rect)R.Obj).f_Loc.Obj).f_Y);

/*        {159,9-159,44} */ ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj.write).F_Language = ((C_Ide_al4)((C_View_diagram)THIS.hard_link.Obj).F_Ide_.Obj).F_Current_lang;
        ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).Do.M_Paint_diagram(((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).F_Canvas);
      } 
      catch (AL4.TooDeepRecursionException Exception) { AL4.AL4_system.Any_exception(Exception);
                                        if (AL4.AL4_system.Recursion_counter>1) throw;
                                        return;}
      }  finally{AL4.AL4_system.Recursion_counter--;
R.Ref_dec_hard();}}
    /// <summary>
    /// Saves bounds under the same keys that M_after_CONSTRUCT restores, then lets the base form
    /// handle the resize.
    /// </summary>
    public override void M_resize()
	    //    {322,13-322,26} 
	    {
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
      throw new AL4.TooDeepRecursionException();} 
AL4.AL4_system.Recursion_counter++;
      try{try {
        THIS.Do.M_Save_bounds("Ide_AL4", "View_diagram", "*");
        base.M_resize();
      } 
      catch (AL4.TooDeepRecursionException Exception) { AL4.AL4_system.Any_exception(Exception);
                                        if (AL4.AL4_system.Recursion_counter>1) throw;
                                        return;}
      }  finally{AL4.AL4_system.Recursion_counter--;
}}
    /// <summary>
    /// Same as M_resize: saves bounds under the shared keys, then defers to the base.
    /// </summary>
    public override void M_moved()
	    //    {326,13-326,21} 
	    {
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
      throw new AL4.TooDeepRecursionException();} 
AL4.AL4_system.Recursion_counter++;
      try{try {
        THIS.Do.M_Save_bounds("Ide_AL4", "View_diagram", "*");
        base.M_moved();
      } 
      catch (AL4.TooDeepRecursionException Exception) { AL4.AL4_system.Any_exception(Exception);
                                        if (AL4.AL4_system.Recursion_counter>1) throw;
                                        return;}
      }  finally{AL4.AL4_system.Recursion_counter--;
}}
    /// <summary>
    /// Hides the form and returns 1; on a swallowed recursion error at the outermost level it
    /// returns 0.
    /// </summary>
    public override byte M_closing()
	    //    {331,13-331,25} 
	    {
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
      throw new AL4.TooDeepRecursionException();} 
AL4.AL4_system.Recursion_counter++;
byte Result=0;
      try{Result = 1 ;
      THIS.Do.M_Hide();
      return Result;
      } 
      catch (AL4.TooDeepRecursionException Exception) { AL4.AL4_system.Any_exception(Exception);
                                        if (AL4.AL4_system.Recursion_counter>1) throw;
                                        return 0;}
       finally{AL4.AL4_system.Recursion_counter--;
}}
    /// <summary>
    /// Scrolls vertically by 100 units per wheel step and repaints. Result is never set, so it
    /// returns false on every path.
    /// </summary>
    public override bool M_mouse_wheel()
	    //    {232,13-232,30} 
	    {
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
      throw new AL4.TooDeepRecursionException();} 
AL4.AL4_system.Recursion_counter++;
      Object D=C_Geometry.St_point.New();
      Object Result_area=C_Geometry.St_rect.New();
      Object End_area=C_Geometry.St_rect.New();
      Object End_content=C_Geometry.St_rect.New();
bool Result=false;
      try{AL4.AL4_object.Object_assign_hard(ref Result_area, ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Visible_area().Obj);
      // D starts at the visible area's top-left; a positive wheel value moves it up.
      AL4.AL4_object.Object_assign_hard(ref D, ((Structure_any)((C_Geometry.St_rect)Result_area.Obj).f_Loc.Obj).Clone().Obj);
      ((C_Geometry.St_point)D.Obj.write).f_Y = ((C_Geometry.St_point)D.Obj).f_Y-100.0 * THIS.Do.M_vertical_wheel();
      AL4.AL4_object.Object_assign_hard(ref End_area, ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Visible_area().Obj);
/*      {260,5-260,69} */ if (((C_Geometry.St_point)D.Obj).f_Y+((C_Geometry.St_rect)End_area.Obj).f_Height  > ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).F_Content_height) 
            /*      {261,7-261,18} */ { //BEGIN 
            // Clamp to the bottom first, then to the top: with content 1000 and view height 400, y
            // 650 becomes 600, and y -50 becomes 0. If the view is taller than the content, the
            // bottom clamp goes negative and the top clamp then pins it at 0.
            AL4.AL4_object.Object_assign_hard(ref End_content, ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Visible_area().Obj);
            ((C_Geometry.St_point)D.Obj.write).f_Y = ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).F_Content_height-((C_Geometry.St_rect)End_content.Obj).f_Height;
            //END 
            } /*./{261,18}*/
/*      {263,5-263,16} */ if (((C_Geometry.St_point)D.Obj).f_Y < 0.0) 
            /*      {264,7-264,22} */ ((C_Geometry.St_point)D.Obj.write).f_Y = 0.0;
      ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Move_top_left_to(D);
      ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Invalidate_all();
      return Result;
      } 
      catch (AL4.TooDeepRecursionException Exception) { AL4.AL4_system.Any_exception(Exception);
                                        if (AL4.AL4_system.Recursion_counter>1) throw;
                                        return false;}
       finally{AL4.AL4_system.Recursion_counter--;
D.Ref_dec_hard();Result_area.Ref_dec_hard();End_area.Ref_dec_hard();End_content.Ref_dec_hard();}}
    /// <summary>
    /// Zooms with the keys: "+" or "=" grows the cell size and "-" or "_" shrinks it, then saves
    /// the value and repaints. Result stays 0 on every path.
    /// </summary>
    public override byte M_key_press()
	    //    {212,13-212,27} 
	    {
if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
      throw new AL4.TooDeepRecursionException();} 
AL4.AL4_system.Recursion_counter++;
      Object CFG=C_Config.NoneObj_C_Config.hard_link;
byte Result=0;
      try{int N_left_right=0;
      String Value_chars="";
      N_left_right = -1;
      Value_chars = ((C_Form.St_key_info)((C_View_diagram)THIS.hard_link.Obj).F_Key.Obj).f_Char ;
      // Appending "\0" makes an empty string switch on '\0' and match no case; each case also
      // compares the whole string, so a multi-character value such as "++" is ignored.
      switch ((int)(Value_chars + "\0")[0]) {
            /*      {221,11-221,13} */ case (int)'+':
          if (Value_chars=="+") 
            N_left_right = 0 ;
            break; 
            /*      {222,11-222,13} */ case (int)'=':
          if (Value_chars=="=") 
            N_left_right = 0 ;
            break; 
            /*      {223,11-223,13} */ case (int)'-':
          if (Value_chars=="-") 
            N_left_right = 1 ;
            break; 
            /*      {224,11-224,13} */ case (int)'_':
          if (Value_chars=="_") 
            N_left_right = 1 ;
            break;
			default: break; 
      }
      // N_left_right stays -1 for any other key, and the default branch does nothing.
      switch (N_left_right) {
            /*      {216,11-216,14} */ //BEGIN 
            case 0:
          // Grows by one up to 10. The write config is opened and Cell_size saved even when the
          // value was already at the limit.
          if (((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Cell_size<10) 
            ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj.write).F_Cell_size = ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Cell_size+1;
          AL4.AL4_object.Object_assign_hard(ref CFG, C_Config.NoneObj_C_Config.hard_link.Obj);
          AL4.AL4_object.Object_assign_hard_noincref(ref CFG, C_Config.M_New_write_config("Ide_AL4", 0, "View_diagram").Obj);
          ((C_Config)CFG.Obj).Do.M_Set_i("Cell_size" , ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Cell_size);
          ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Invalidate_all();
            //END 
          break; 
            /*      {217,11-217,13} */ //BEGIN 
            case 1:
          // Shrinks by one down to 1, below the 2 that M_after_CONSTRUCT allows, so a saved 1 is
          // read back as 2 on the next start.
          if (((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Cell_size>1) 
            ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj.write).F_Cell_size = ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Cell_size-1;
          AL4.AL4_object.Object_assign_hard_noincref(ref CFG, C_Config.M_New_write_config("Ide_AL4", 0, "View_diagram").Obj);
          ((C_Config)CFG.Obj).Do.M_Set_i("Cell_size" , ((C_Draw_diagram)((C_View_diagram)THIS.hard_link.Obj).F_Painter.Obj).F_Cell_size);
          ((C_Paintbox)((C_View_diagram)THIS.hard_link.Obj).F_Pbox.Obj).Do.M_Invalidate_all();
            //END 
          break;
			default: break; 
      }
      return Result;
      } 
      catch (AL4.TooDeepRecursionException Exception) { AL4.AL4_system.Any_exception(Exception);
                                        if (AL4.AL4_system.Recursion_counter>1) throw;
                                        return 0;}
       finally{AL4.AL4_system.Recursion_counter--;
CFG.Ref_dec_hard();}}
    /// <summary>
    /// Replaces the hard references to the paintbox and painter and the weak reference to the IDE
    /// with NONE objects before the base teardown, so later calls through these fields reach NONE
    /// objects.
    /// </summary>
    public override void DESTRUCT()
	   //    {93,11-93,20} 
	   { 
      try {

      } finally{AL4.AL4_object.Object_assign_hard(ref THIS.F_Pbox , C_Paintbox.NoneObj_C_Paintbox);
      AL4.AL4_object.Object_assign_hard(ref THIS.F_Painter , C_Draw_diagram.NoneObj_C_Draw_diagram);
      AL4.AL4_object.Object_assign_weak(ref THIS.F_Ide_ , C_Ide_al4.NoneObj_C_Ide_al4);
      base.DESTRUCT();
      }}

} // class Methods_C_View_diagram
} // package body AL4_project
