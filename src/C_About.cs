/*
 * Builds About-dialog objects and gives index-based access to their fields. New creates an
 * instance, gives it hard and weak Ref_obj links, points Write at itself and fills every field
 * through Do_init_fields. New_nofields skips that filling and serves init_class_C_About, which
 * makes the shared NONE and dummy objects. The RTTI_ overrides expose 57 numbered slots: one
 * switch maps a slot to a name, another to type and array information, and the get and set methods
 * touch a slot only when its C# type matches the method. A static constructor sets the
 * localization offset and the DATA array.
 */
#pragma warning disable 109
// IDE_AL4    2022-12-13T13:09:09.6876127+01:00   C_About
using System;
namespace AL4_project // order: CA3 #36
{ public partial class C_About : C_Dialog
 {
   /// <summary>
   /// Hides the base Write with a typed view of the shared write field. New and New_nofields point
   /// it at the object itself. init_class_C_About points the NONE object's write at
   /// DummyObj_C_About, so anything written through NoneObj_C_About.Write lands on the dummy rather
   /// than on the NONE object.
   /// </summary>
   public new C_About Write { get { return (C_About)write; } set { write = value; } }
   /// <summary>
   /// Returns the hard link, not the object, so callers reach the instance through .Obj, as
   /// New_owned does. The result has every field filled, unlike an object from New_nofields.
   /// </summary>
   public new static AL4.Ref_obj New()
    {
     C_About Result = new  C_About();
     // Tag 0 here and tag 2 in New_nofields separate the two ways a hard link is made; every weak
     // link in this class uses tag 1.
     Result.hard_link = new AL4.Ref_obj(Result,0 /*hard_link*/ );
     Result.weak_link = new AL4.Ref_obj(Result,1 /*weak_link*/ );
     Result.Write = Result /* PW#1.1 */;
     C_About.Do_init_fields( Result );
     return Result.hard_link; }
   /// <summary>
   /// Gives object-reference fields the hard_link of their class's NONE object and gives array
   /// fields fresh empty dynamic arrays. The NONE objects of C_Control, C_Screen, C_Form, C_Button,
   /// C_Long_operation, C_Label, C_Memo, C_Ide_al4 and C_Geometry.St_rect must therefore already
   /// exist: reading hard_link on a NoneObj field that is still null throws NullReferenceException.
   /// </summary>
   public new static void Do_init_fields( C_About Result)
    {/*INITS*/
     // Assignments follow the RTTI slot order, 0 to 46 and then 49 to 55. The DATA slots need no
     // assignment because DATA is static. A field added here also needs a case in every RTTI
     // switch and a higher RTTI_object_field_count.
     Result.F_Alias = "";
     // DynAObjHard is built with a NONE hard link as its constructor argument. F_local_monitors,
     // F_grayable and F_can_hide are built the same way.
     Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
     Result.F_Handle = 0;
     Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
     Result.F_in_construct = false;
     Result.F_local_window_handle = 0;
     Result.F_local_caption = "";
     Result.F_No_frame = false;
     Result.F_No_borders = false;
     Result.F_Custom_colors = false;
     Result.F_Custom_foreground = 0;
     Result.F_Custom_background = 0;
     Result.F_local_form_bounds = C_Geometry.St_rect.New();
     Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
     Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
     Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
     Result.F_local_form_visible = false;
     Result.F_reason_closing = 0;
     Result.F_Closed = false;
     // F_current_modal_dialog_ and F_parent_form_ both start at C_Form's NONE link.
     // RTTI_object_info_field reports both with code 11, while most other object links report 9,
     // 12 or 21.
     Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
     Result.F_menu_alias = "";
     Result.F_tracking_menu_sel = false;
     Result.F_columns = new AL4.DynAInt();
     Result.F_aliases = new AL4.DynAStr();
     Result.F_Current_column = "";
     Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
     Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
     // F_Key gets a newly created St_key_info structure instead of a NONE link, like the two
     // St_rect fields above.
     Result.F_Key = C_Form.St_key_info.New();
     Result.F_count_sel_change = 0;
     Result.F_any_change_handling = false;
     Result.F_level_event = 0;
     Result.F_level_inc_on_event_kind = 0;
     Result.F_need_any_change = false;
     Result.F_suspended_count = 0;
     Result.F_any_change_while_suspended = false;
     Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
     Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
     // F_Can_stop_long_operation is the only field set to true here; all twelve other bool fields
     // start false.
     Result.F_Can_stop_long_operation = true;
     Result.F_In_long_operation = 0;
     Result.F_Current_event = 0;
     Result.F_Alias_current_event = "";
     Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link;
     Result.F_loaded_bounds = false;
     Result.F_local_form_state = 0;
     Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
     Result.F_Ready = false;
     Result.F_Answer = "";
     Result.F_View_version = C_Label.NoneObj_C_Label.hard_link;
     Result.F_Environment = C_Label.NoneObj_C_Label.hard_link;
     Result.F_View_history = C_Memo.NoneObj_C_Memo.hard_link;
     Result.F_Close_button = C_Button.NoneObj_C_Button.hard_link;
     Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
     // The declaration already gives F_Version this value, so New_nofields objects have it too.
     // F_History and the five Ref_obj fields declared beside it stay null on such objects.
     Result.F_Version = "";
     Result.F_History = new AL4.DynAStr();
    }
   /// <summary>
   /// Builds an instance without calling Do_init_fields. The constructor still installs a
   /// Methods_C_About as DO, but F_View_version, F_Environment, F_View_history, F_Close_button,
   /// F_Ide_ and F_History stay null. Its hard link carries tag 2 instead of 0. init_class_C_About
   /// uses it for both the NONE object and the dummy object.
   /// </summary>
   public new static AL4.Ref_obj New_nofields()
    {
     C_About Result = new C_About();
     Result.hard_link = new AL4.Ref_obj(Result,2 /*nofields*/ );
     Result.weak_link = new AL4.Ref_obj(Result,1 /*weak_link*/ );
     Result.Write = Result /* PW#1.1 */;
     return Result.hard_link;}
   /// <summary>
   /// Builds a fully initialized instance through New, registers it with owner through Owned_by and
   /// returns its hard link.
   /// </summary>
   public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    { C_About tmp = (C_About)(New().Obj);//*C1313
           tmp.Owned_by(owner);return tmp.hard_link; }
   /// <summary>
   /// Must run before NoneObj_C_About or DummyObj_C_About is read, including through
   /// NONE_obj_instance. The NONE object is created first, has its hard link count pinned and gets
   /// its Is_NONE_object flag. The dummy is created next so that NONE's write can point at it. Both
   /// objects then replace the constructor's Methods_C_About with a Noneclass_C_About bound to
   /// themselves. The dummy's write still points at itself.
   /// </summary>
   public new static void init_class_C_About()
    {// Initialize class variables
      // New_nofields skips Do_init_fields, so this step does not depend on other classes' NONE
      // objects being ready.
      NoneObj_C_About = (C_About)New_nofields().Obj ;
      NoneObj_C_About.hard_link.Count = -1 /* protected*/;
      NoneObj_C_About.Is_NONE_object = true ;
      // Running the method again replaces both shared objects with new ones.
      DummyObj_C_About = (C_About)New_nofields().Obj ;
      NoneObj_C_About.write = DummyObj_C_About /* WEAK */;
      NoneObj_C_About.DO = (Noneclass_C_About)new Noneclass_C_About(NoneObj_C_About);
     DummyObj_C_About.DO = (Noneclass_C_About)new Noneclass_C_About(DummyObj_C_About);
    }
    #pragma warning disable 1591
    /// <summary>
    /// Shared NONE instance of this class. It is null until init_class_C_About runs, and
    /// NONE_obj_instance hands out its hard link.
    /// </summary>
    public static C_About NoneObj_C_About
    #pragma warning restore 1591
     ;public static C_About DummyObj_C_About
     ;
   /// <summary>
   /// Slots 49 to 55 of the RTTI index are the seven fields declared here, in declaration order.
   /// </summary>
   public  AL4.Ref_obj F_View_version;
   public  AL4.Ref_obj F_Environment;
   public  AL4.Ref_obj F_View_history;
   public  AL4.Ref_obj F_Close_button;
   public  AL4.Ref_obj F_Ide_;
   public  string F_Version = "";
   /// <summary>
   /// Dynamic string array. Slot 55 reports it as an array (What 1) and gives its live Count (What
   /// 4), but RTTI_object_get_string and RTTI_object_set_string never reach its elements.
   /// </summary>
   public  AL4.DynAStr F_History;
   /// <summary>
   /// Every construction path passes through here and installs a Methods_C_About as DO; only
   /// init_class_C_About later swaps that out, for the NONE and dummy objects.
   /// </summary>
   public C_About()
   { DO = new Methods_C_About(this); }
   /// <summary>
   /// Reports the NONE object of the declared base class C_Dialog as an object. NONE_obj_instance
   /// reports this class's own NONE object as a hard link.
   /// </summary>
   public override AL4.AL4_object NONE_base_obj() {return C_Dialog.NoneObj_C_Dialog ;}//RTTI_NONE_BO
   /// <summary>
   /// Throws NullReferenceException if called before init_class_C_About has set NoneObj_C_About.
   /// </summary>
   public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_About.hard_link ;}//RTTI_NONE_OI
   public override int RTTI_object_type()
    {//*OIUNIT
      return 47 ; }// RTTI object type
   /// <summary>
   /// Must match the slot switches below, which cover indices 0 to 56.
   /// </summary>
   public override int RTTI_object_field_count()
    {//*OIFIEA
      return 57; }
   /// <summary>
   /// Maps a slot index to the field's name without the F_ prefix. Indices 47, 48 and 56 all report
   /// DATA, and all three refer to the same static DATA array in the other RTTI methods. Any index
   /// outside 0 to 56 yields an empty string.
   /// </summary>
   public override string RTTI_object_field_name(int index)
    {//*OIFINA
      switch( index)
     {/*FN_CASE0*/
       case 0 /* F_Alias*/ :return "Alias";
       case 1 /* F_Child*/ :return "Child";
       case 2 /* F_Handle*/ :return "Handle";
       case 3 /* F_Screen_*/ :return "Screen_";
       case 4 /* F_in_construct*/ :return "in_construct";
       case 5 /* F_local_window_handle*/ :return "local_window_handle";
       case 6 /* F_local_caption*/ :return "local_caption";
       case 7 /* F_No_frame*/ :return "No_frame";
       case 8 /* F_No_borders*/ :return "No_borders";
       case 9 /* F_Custom_colors*/ :return "Custom_colors";
       case 10 /* F_Custom_foreground*/ :return "Custom_foreground";
       case 11 /* F_Custom_background*/ :return "Custom_background";
       case 12 /* F_local_form_bounds*/ :return "local_form_bounds";
       case 13 /* F_local_monitors*/ :return "local_monitors";
       case 14 /* F_local_screen_rectangle*/ :return "local_screen_rectangle";
       case 15 /* F_sender_*/ :return "sender_";
       case 16 /* F_local_form_visible*/ :return "local_form_visible";
       case 17 /* F_reason_closing*/ :return "reason_closing";
       case 18 /* F_Closed*/ :return "Closed";
       case 19 /* F_current_modal_dialog_*/ :return "current_modal_dialog_";
       case 20 /* F_menu_alias*/ :return "menu_alias";
       case 21 /* F_tracking_menu_sel*/ :return "tracking_menu_sel";
       case 22 /* F_columns*/ :return "columns";
       case 23 /* F_aliases*/ :return "aliases";
       case 24 /* F_Current_column*/ :return "Current_column";
       case 25 /* F_Default_button*/ :return "Default_button";
       case 26 /* F_Cancel_button*/ :return "Cancel_button";
       case 27 /* F_Key*/ :return "Key";
       case 28 /* F_count_sel_change*/ :return "count_sel_change";
       case 29 /* F_any_change_handling*/ :return "any_change_handling";
       case 30 /* F_level_event*/ :return "level_event";
       case 31 /* F_level_inc_on_event_kind*/ :return "level_inc_on_event_kind";
       case 32 /* F_need_any_change*/ :return "need_any_change";
       case 33 /* F_suspended_count*/ :return "suspended_count";
       case 34 /* F_any_change_while_suspended*/ :return "any_change_while_suspended";
       case 35 /* F_grayable*/ :return "grayable";
       case 36 /* F_can_hide*/ :return "can_hide";
       case 37 /* F_Can_stop_long_operation*/ :return "Can_stop_long_operation";
       case 38 /* F_In_long_operation*/ :return "In_long_operation";
       case 39 /* F_Current_event*/ :return "Current_event";
       case 40 /* F_Alias_current_event*/ :return "Alias_current_event";
       case 41 /* F_long_operation_*/ :return "long_operation_";
       case 42 /* F_loaded_bounds*/ :return "loaded_bounds";
       case 43 /* F_local_form_state*/ :return "local_form_state";
       case 44 /* F_parent_form_*/ :return "parent_form_";
       case 45 /* F_Ready*/ :return "Ready";
       case 46 /* F_Answer*/ :return "Answer";
       case 47 /* DATA*/ :return "DATA";
       case 48 /* DATA*/ :return "DATA";
       case 49 /* F_View_version*/ :return "View_version";
       case 50 /* F_Environment*/ :return "Environment";
       case 51 /* F_View_history*/ :return "View_history";
       case 52 /* F_Close_button*/ :return "Close_button";
       case 53 /* F_Ide_*/ :return "Ide_";
       case 54 /* F_Version*/ :return "Version";
       case 55 /* F_History*/ :return "History";
       case 56 /* DATA*/ :return "DATA";
    }
      return "" ;}
   /// <summary>
   /// What selects the property. 0 gives a type code, which the inline names identify. 1 gives 1
   /// for array slots. 4 gives the array's current Count. 2 and 3 give 1 only where a case lists
   /// them. Any unlisted What or index breaks out to the final 0. Example: (22, 4) returns
   /// F_columns.Count, while (22, 3) has no case and returns 0.
   /// </summary>
   public override int RTTI_object_info_field(int index, int What)
    {//*OIFIINFO
      switch( index)
     {/*FN_CASE1*/
       case 0 /* F_Alias*/:
       switch(What)
      {
        // Some single-valued slots list What 3 and others do not. F_in_construct at slot 4 has no
        // such case, so the query (4, 3) falls through to 0.
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 1 /* F_Child*/:
       switch(What)
      {
        case 0: return  12 /*aic_object*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 3: return  1 /* ain_single*/;
        // Count is read when the query is made, so the answer follows the array as it grows or
        // shrinks. It requires the array field to be non-null.
        case 4: return  F_Child.Count;
       }
       break;
       case 2 /* F_Handle*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 3 /* F_Screen_*/:
       switch(What)
      {
        case 0: return  9 /*aic_hard*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 4 /* F_in_construct*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
       }
       break;
       case 5 /* F_local_window_handle*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
       }
       break;
       case 6 /* F_local_caption*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
       }
       break;
       case 7 /* F_No_frame*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 8 /* F_No_borders*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 9 /* F_Custom_colors*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 10 /* F_Custom_foreground*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 11 /* F_Custom_background*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 12 /* F_local_form_bounds*/:
       switch(What)
      {
        case 0: return  134 /*aic_structure*/;//PWNEW_CALL38
       }
       break;
       case 13 /* F_local_monitors*/:
       switch(What)
      {
        // F_local_monitors holds structures, so it answers What 0 with the structure code and
        // answers What 1 and What 4 like the other arrays.
        case 0: return  134 /*aic_structure*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 4: return  F_local_monitors.Count;
       }
       break;
       case 14 /* F_local_screen_rectangle*/:
       switch(What)
      {
        case 0: return  134 /*aic_structure*/;//PWNEW_CALL38
       }
       break;
       case 15 /* F_sender_*/:
       switch(What)
      {
        case 0: return  12 /*aic_object*/;//PWNEW_CALL38
       }
       break;
       case 16 /* F_local_form_visible*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
       }
       break;
       case 17 /* F_reason_closing*/:
       switch(What)
      {
        // The byte-typed slots 17, 31, 39 and 43 report codes 113, 119 and 120 rather than 3, and
        // RTTI_object_set_int narrows values for them.
        case 0: return  113 /*aic_byte*/;//PWNEW_CALL38
       }
       break;
       case 18 /* F_Closed*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 19 /* F_current_modal_dialog_*/:
       switch(What)
      {
        case 0: return  11 /*aic_weak*/;//PWNEW_CALL38
       }
       break;
       case 20 /* F_menu_alias*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
       }
       break;
       case 21 /* F_tracking_menu_sel*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
       }
       break;
       case 22 /* F_columns*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 4: return  F_columns.Count;
       }
       break;
       case 23 /* F_aliases*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 4: return  F_aliases.Count;
       }
       break;
       case 24 /* F_Current_column*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 25 /* F_Default_button*/:
       switch(What)
      {
        case 0: return  21 /* aic_ref_object*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 26 /* F_Cancel_button*/:
       switch(What)
      {
        case 0: return  21 /* aic_ref_object*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 27 /* F_Key*/:
       switch(What)
      {
        case 0: return  122 /*aic_str_key_info*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 28 /* F_count_sel_change*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
       }
       break;
       case 29 /* F_any_change_handling*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
       }
       break;
       case 30 /* F_level_event*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
       }
       break;
       case 31 /* F_level_inc_on_event_kind*/:
       switch(What)
      {
        case 0: return  119 /*aic_pack_event_kind*/;//PWNEW_CALL38
       }
       break;
       case 32 /* F_need_any_change*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
       }
       break;
       case 33 /* F_suspended_count*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
       }
       break;
       case 34 /* F_any_change_while_suspended*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
       }
       break;
       case 35 /* F_grayable*/:
       switch(What)
      {
        case 0: return  12 /*aic_object*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 4: return  F_grayable.Count;
       }
       break;
       case 36 /* F_can_hide*/:
       switch(What)
      {
        case 0: return  12 /*aic_object*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 4: return  F_can_hide.Count;
       }
       break;
       case 37 /* F_Can_stop_long_operation*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 38 /* F_In_long_operation*/:
       switch(What)
      {
        case 0: return  3 /*aic_int*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 39 /* F_Current_event*/:
       switch(What)
      {
        case 0: return  119 /*aic_pack_event_kind*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 40 /* F_Alias_current_event*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 41 /* F_long_operation_*/:
       switch(What)
      {
        case 0: return  58 /* aic_wk_object*/;//PWNEW_CALL38
       }
       break;
       case 42 /* F_loaded_bounds*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
       }
       break;
       case 43 /* F_local_form_state*/:
       switch(What)
      {
        case 0: return  120 /*aic_pack_form_state*/;//PWNEW_CALL38
       }
       break;
       case 44 /* F_parent_form_*/:
       switch(What)
      {
        case 0: return  11 /*aic_weak*/;//PWNEW_CALL38
       }
       break;
       case 45 /* F_Ready*/:
       switch(What)
      {
        case 0: return  1 /*aic_bool*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 46 /* F_Answer*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       // The three DATA slots give identical answers, and these slots are the only ones that list
       // What 2.
       case 47 /* DATA*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 2: return  1 /* ain_single*/;
        case 3: return  1 /* ain_single*/;//PWNEW_CALL350
        // DATA is static, so this Count is the same for every C_About instance, and it is ready
        // once the static constructor has run.
        case 4: return  DATA.Count;
       }
       break;
       case 48 /* DATA*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 2: return  1 /* ain_single*/;
        case 3: return  1 /* ain_single*/;//PWNEW_CALL350
        case 4: return  DATA.Count;
       }
       break;
       case 49 /* F_View_version*/:
       switch(What)
      {
        // View_version and Environment report code 23, View_history reports 76 and Close_button
        // reports 21, so slots holding different control classes report different codes.
        case 0: return  23 /* aic_ref_object2*/;//SCH2LAT
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 50 /* F_Environment*/:
       switch(What)
      {
        case 0: return  23 /* aic_ref_object2*/;//SCH2LAT
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 51 /* F_View_history*/:
       switch(What)
      {
        case 0: return  76 /*aic_ref_object3*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 52 /* F_Close_button*/:
       switch(What)
      {
        case 0: return  21 /* aic_ref_object*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 53 /* F_Ide_*/:
       switch(What)
      {
        // F_Ide_ is the only slot that answers What 0 with code 6.
        case 0: return  6 /*   ain_obj*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 54 /* F_Version*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 3: return  1 /* ain_single*/;
       }
       break;
       case 55 /* F_History*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 3: return  1 /* ain_single*/;
        // On an object from New_nofields, F_History is null, so What 4 on slot 55 throws
        // NullReferenceException there.
        case 4: return  F_History.Count;
       }
       break;
       case 56 /* DATA*/:
       switch(What)
      {
        case 0: return  5 /* ain_string*/;//PWNEW_CALL38
        case 1: return  1 /* ain_single*/;
        case 2: return  1 /* ain_single*/;
        case 3: return  1 /* ain_single*/;//PWNEW_CALL350
        case 4: return  DATA.Count;
       }
       break;
      }
      return  0 ;}
   /// <summary>
   /// Returns a value only for the seven string slots 0, 6, 20, 24, 40, 46 and 54. Every other
   /// slot, including the string arrays 23, 55 and DATA, yields an empty string, so an empty result
   /// does not tell a blank field from a slot that can't be read. Index_in_array is ignored.
   /// </summary>
   public override string RTTI_object_get_string(int index, int Index_in_array)
    {//*OIFIG
      switch( index)
      {/*FN_CASE4*/
       case 0 /* F_Alias*/: return  F_Alias;/*SGA*/
       case 1 /* F_Child*/: return  "";//eposl
       case 2 /* F_Handle*/: return  "";
       case 3 /* F_Screen_*/: return  "";
       case 4 /* F_in_construct*/: return  "";
       case 5 /* F_local_window_handle*/: return  "";
       case 6 /* F_local_caption*/: return  F_local_caption;/*SGA*/
       case 7 /* F_No_frame*/: return  "";//eposl
       case 8 /* F_No_borders*/: return  "";
       case 9 /* F_Custom_colors*/: return  "";
       case 10 /* F_Custom_foreground*/: return  "";
       case 11 /* F_Custom_background*/: return  "";
       case 12 /* F_local_form_bounds*/: return  "";
       case 13 /* F_local_monitors*/: return  "";
       case 14 /* F_local_screen_rectangle*/: return  "";
       case 15 /* F_sender_*/: return  "";
       case 16 /* F_local_form_visible*/: return  "";
       case 17 /* F_reason_closing*/: return  "";
       case 18 /* F_Closed*/: return  "";
       case 19 /* F_current_modal_dialog_*/: return  "";
       case 20 /* F_menu_alias*/: return  F_menu_alias;/*SGA*/
       case 21 /* F_tracking_menu_sel*/: return  "";
       case 22 /* F_columns*/: return  "";
       case 23 /* F_aliases*/: return  "";
       case 24 /* F_Current_column*/: return  F_Current_column;/*SGA*/
       case 25 /* F_Default_button*/: return  "";
       case 26 /* F_Cancel_button*/: return  "";
       case 27 /* F_Key*/: return  "";
       case 28 /* F_count_sel_change*/: return  "";
       case 29 /* F_any_change_handling*/: return  "";
       case 30 /* F_level_event*/: return  "";
       case 31 /* F_level_inc_on_event_kind*/: return  "";
       case 32 /* F_need_any_change*/: return  "";
       case 33 /* F_suspended_count*/: return  "";
       case 34 /* F_any_change_while_suspended*/: return  "";
       case 35 /* F_grayable*/: return  "";
       case 36 /* F_can_hide*/: return  "";
       case 37 /* F_Can_stop_long_operation*/: return  "";
       case 38 /* F_In_long_operation*/: return  "";
       case 39 /* F_Current_event*/: return  "";
       case 40 /* F_Alias_current_event*/: return  F_Alias_current_event;/*SGA*/
       case 41 /* F_long_operation_*/: return  "";
       case 42 /* F_loaded_bounds*/: return  "";
       case 43 /* F_local_form_state*/: return  "";
       case 44 /* F_parent_form_*/: return  "";
       case 45 /* F_Ready*/: return  "";
       case 46 /* F_Answer*/: return  F_Answer;/*SGA*/
       case 47 /* DATA*/: return  "";
       case 48 /* DATA*/: return  "";
       case 49 /* F_View_version*/: return  "";
       case 50 /* F_Environment*/: return  "";
       case 51 /* F_View_history*/: return  "";
       case 52 /* F_Close_button*/: return  "";
       case 53 /* F_Ide_*/: return  "";
       case 54 /* F_Version*/: return  F_Version;/*SGA*/
       case 55 /* F_History*/: return  "";
       case 56 /* DATA*/: return  "";
      }
      return "";}
   /// <summary>
   /// Stores Value and returns true only for the thirteen bool slots. Every other slot, and any
   /// index out of range, leaves the object unchanged and returns false. Index_in_array is not
   /// used.
   /// </summary>
   public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {//*OIFIS
      switch( index)
      {/*FN_CASE6*/
       case 0 /* F_Alias*/: return false ;
       case 1 /* F_Child*/: return false ;
       case 2 /* F_Handle*/: return false ;
       case 3 /* F_Screen_*/: return false ;
       case 4 /* F_in_construct*/: F_in_construct = Value ; return true ;
       case 5 /* F_local_window_handle*/: return false ;
       case 6 /* F_local_caption*/: return false ;
       case 7 /* F_No_frame*/: F_No_frame = Value ; return true ;
       case 8 /* F_No_borders*/: F_No_borders = Value ; return true ;
       case 9 /* F_Custom_colors*/: F_Custom_colors = Value ; return true ;
       case 10 /* F_Custom_foreground*/: return false ;
       case 11 /* F_Custom_background*/: return false ;
       case 12 /* F_local_form_bounds*/: return false ;
       case 13 /* F_local_monitors*/: return false ;
       case 14 /* F_local_screen_rectangle*/: return false ;
       case 15 /* F_sender_*/: return false ;
       case 16 /* F_local_form_visible*/: F_local_form_visible = Value ; return true ;
       case 17 /* F_reason_closing*/: return false ;
       case 18 /* F_Closed*/: F_Closed = Value ; return true ;
       case 19 /* F_current_modal_dialog_*/: return false ;
       case 20 /* F_menu_alias*/: return false ;
       case 21 /* F_tracking_menu_sel*/: F_tracking_menu_sel = Value ; return true ;
       case 22 /* F_columns*/: return false ;
       case 23 /* F_aliases*/: return false ;
       case 24 /* F_Current_column*/: return false ;
       case 25 /* F_Default_button*/: return false ;
       case 26 /* F_Cancel_button*/: return false ;
       case 27 /* F_Key*/: return false ;
       case 28 /* F_count_sel_change*/: return false ;
       case 29 /* F_any_change_handling*/: F_any_change_handling = Value ; return true ;
       case 30 /* F_level_event*/: return false ;
       case 31 /* F_level_inc_on_event_kind*/: return false ;
       case 32 /* F_need_any_change*/: F_need_any_change = Value ; return true ;
       case 33 /* F_suspended_count*/: return false ;
       case 34 /* F_any_change_while_suspended*/: F_any_change_while_suspended = Value ; return true ;
       case 35 /* F_grayable*/: return false ;
       case 36 /* F_can_hide*/: return false ;
       case 37 /* F_Can_stop_long_operation*/: F_Can_stop_long_operation = Value ; return true ;
       case 38 /* F_In_long_operation*/: return false ;
       case 39 /* F_Current_event*/: return false ;
       case 40 /* F_Alias_current_event*/: return false ;
       case 41 /* F_long_operation_*/: return false ;
       case 42 /* F_loaded_bounds*/: F_loaded_bounds = Value ; return true ;
       case 43 /* F_local_form_state*/: return false ;
       case 44 /* F_parent_form_*/: return false ;
       case 45 /* F_Ready*/: F_Ready = Value ; return true ;
       case 46 /* F_Answer*/: return false ;
       case 47 /* DATA*/: return false ;
       case 48 /* DATA*/: return false ;
       case 49 /* F_View_version*/: return false ;
       case 50 /* F_Environment*/: return false ;
       case 51 /* F_View_history*/: return false ;
       case 52 /* F_Close_button*/: return false ;
       case 53 /* F_Ide_*/: return false ;
       case 54 /* F_Version*/: return false ;
       case 55 /* F_History*/: return false ;
       case 56 /* DATA*/: return false ;
      }
      return false ;}
   /// <summary>
   /// Accepts the int slots 2, 5, 10, 11, 28, 30, 33 and 38 and the byte slots 17, 31, 39 and 43.
   /// The byte slots narrow Value with a cast, so in the default unchecked context 300 is stored as
   /// 44 and -1 as 255.
   /// </summary>
   public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {//*OIFIS
      switch( index)
      {/*FN_CASE7*/
       case 0 /* F_Alias*/: return false ;
       case 1 /* F_Child*/: return false ;
       case 2 /* F_Handle*/: F_Handle = Value ; return true ;
       case 3 /* F_Screen_*/: return false ;
       case 4 /* F_in_construct*/: return false ;
       case 5 /* F_local_window_handle*/: F_local_window_handle = Value ; return true ;
       case 6 /* F_local_caption*/: return false ;
       case 7 /* F_No_frame*/: return false ;
       case 8 /* F_No_borders*/: return false ;
       case 9 /* F_Custom_colors*/: return false ;
       case 10 /* F_Custom_foreground*/: F_Custom_foreground = Value ; return true ;
       case 11 /* F_Custom_background*/: F_Custom_background = Value ; return true ;
       case 12 /* F_local_form_bounds*/: return false ;
       case 13 /* F_local_monitors*/: return false ;
       case 14 /* F_local_screen_rectangle*/: return false ;
       case 15 /* F_sender_*/: return false ;
       case 16 /* F_local_form_visible*/: return false ;
       // The cast happens before the store, so a Value outside the byte range still returns true.
       case 17 /* F_reason_closing*/: F_reason_closing = (byte)Value; return true ;
       case 18 /* F_Closed*/: return false ;
       case 19 /* F_current_modal_dialog_*/: return false ;
       case 20 /* F_menu_alias*/: return false ;
       case 21 /* F_tracking_menu_sel*/: return false ;
       case 22 /* F_columns*/: return false ;
       case 23 /* F_aliases*/: return false ;
       case 24 /* F_Current_column*/: return false ;
       case 25 /* F_Default_button*/: return false ;
       case 26 /* F_Cancel_button*/: return false ;
       case 27 /* F_Key*/: return false ;
       case 28 /* F_count_sel_change*/: F_count_sel_change = Value ; return true ;
       case 29 /* F_any_change_handling*/: return false ;
       case 30 /* F_level_event*/: F_level_event = Value ; return true ;
       case 31 /* F_level_inc_on_event_kind*/: F_level_inc_on_event_kind = (byte)Value; return true ;
       case 32 /* F_need_any_change*/: return false ;
       case 33 /* F_suspended_count*/: F_suspended_count = Value ; return true ;
       case 34 /* F_any_change_while_suspended*/: return false ;
       case 35 /* F_grayable*/: return false ;
       case 36 /* F_can_hide*/: return false ;
       case 37 /* F_Can_stop_long_operation*/: return false ;
       case 38 /* F_In_long_operation*/: F_In_long_operation = Value ; return true ;
       case 39 /* F_Current_event*/: F_Current_event = (byte)Value; return true ;
       case 40 /* F_Alias_current_event*/: return false ;
       case 41 /* F_long_operation_*/: return false ;
       case 42 /* F_loaded_bounds*/: return false ;
       case 43 /* F_local_form_state*/: F_local_form_state = (byte)Value; return true ;
       case 44 /* F_parent_form_*/: return false ;
       case 45 /* F_Ready*/: return false ;
       case 46 /* F_Answer*/: return false ;
       case 47 /* DATA*/: return false ;
       case 48 /* DATA*/: return false ;
       case 49 /* F_View_version*/: return false ;
       case 50 /* F_Environment*/: return false ;
       case 51 /* F_View_history*/: return false ;
       case 52 /* F_Close_button*/: return false ;
       case 53 /* F_Ide_*/: return false ;
       case 54 /* F_Version*/: return false ;
       case 55 /* F_History*/: return false ;
       case 56 /* DATA*/: return false ;
      }
      return false ;}
   /// <summary>
   /// No slot takes a double, so every case returns false and the object is never changed. The
   /// explicit cases give the same result as the final return.
   /// </summary>
   public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {//*OIFIS
      switch( index)
      {/*FN_CASE8*/
       case 0 /* F_Alias*/: return false ;
       case 1 /* F_Child*/: return false ;
       case 2 /* F_Handle*/: return false ;
       case 3 /* F_Screen_*/: return false ;
       case 4 /* F_in_construct*/: return false ;
       case 5 /* F_local_window_handle*/: return false ;
       case 6 /* F_local_caption*/: return false ;
       case 7 /* F_No_frame*/: return false ;
       case 8 /* F_No_borders*/: return false ;
       case 9 /* F_Custom_colors*/: return false ;
       case 10 /* F_Custom_foreground*/: return false ;
       case 11 /* F_Custom_background*/: return false ;
       case 12 /* F_local_form_bounds*/: return false ;
       case 13 /* F_local_monitors*/: return false ;
       case 14 /* F_local_screen_rectangle*/: return false ;
       case 15 /* F_sender_*/: return false ;
       case 16 /* F_local_form_visible*/: return false ;
       case 17 /* F_reason_closing*/: return false ;
       case 18 /* F_Closed*/: return false ;
       case 19 /* F_current_modal_dialog_*/: return false ;
       case 20 /* F_menu_alias*/: return false ;
       case 21 /* F_tracking_menu_sel*/: return false ;
       case 22 /* F_columns*/: return false ;
       case 23 /* F_aliases*/: return false ;
       case 24 /* F_Current_column*/: return false ;
       case 25 /* F_Default_button*/: return false ;
       case 26 /* F_Cancel_button*/: return false ;
       case 27 /* F_Key*/: return false ;
       case 28 /* F_count_sel_change*/: return false ;
       case 29 /* F_any_change_handling*/: return false ;
       case 30 /* F_level_event*/: return false ;
       case 31 /* F_level_inc_on_event_kind*/: return false ;
       case 32 /* F_need_any_change*/: return false ;
       case 33 /* F_suspended_count*/: return false ;
       case 34 /* F_any_change_while_suspended*/: return false ;
       case 35 /* F_grayable*/: return false ;
       case 36 /* F_can_hide*/: return false ;
       case 37 /* F_Can_stop_long_operation*/: return false ;
       case 38 /* F_In_long_operation*/: return false ;
       case 39 /* F_Current_event*/: return false ;
       case 40 /* F_Alias_current_event*/: return false ;
       case 41 /* F_long_operation_*/: return false ;
       case 42 /* F_loaded_bounds*/: return false ;
       case 43 /* F_local_form_state*/: return false ;
       case 44 /* F_parent_form_*/: return false ;
       case 45 /* F_Ready*/: return false ;
       case 46 /* F_Answer*/: return false ;
       case 47 /* DATA*/: return false ;
       case 48 /* DATA*/: return false ;
       case 49 /* F_View_version*/: return false ;
       case 50 /* F_Environment*/: return false ;
       case 51 /* F_View_history*/: return false ;
       case 52 /* F_Close_button*/: return false ;
       case 53 /* F_Ide_*/: return false ;
       case 54 /* F_Version*/: return false ;
       case 55 /* F_History*/: return false ;
       case 56 /* DATA*/: return false ;
      }
      return false ;}
   /// <summary>
   /// String fields break out of the switch to the final return true once stored; every other
   /// index returns false.
   /// </summary>
   public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {//*OIFIS
      // Accepts exactly the slots that RTTI_object_get_string reads, so a value set here reads
      // back unchanged. A null Value is stored as given.
      switch( index)
      {/*FN_CASE9*/
       case 0 /* F_Alias*/: F_Alias = Value ; break;/*SGA*/
       case 1 /* F_Child*/: return false ;
       case 2 /* F_Handle*/: return false ;
       case 3 /* F_Screen_*/: return false ;
       case 4 /* F_in_construct*/: return false ;
       case 5 /* F_local_window_handle*/: return false ;
       case 6 /* F_local_caption*/: F_local_caption = Value ; break;/*SGA*/
       case 7 /* F_No_frame*/: return false ;
       case 8 /* F_No_borders*/: return false ;
       case 9 /* F_Custom_colors*/: return false ;
       case 10 /* F_Custom_foreground*/: return false ;
       case 11 /* F_Custom_background*/: return false ;
       case 12 /* F_local_form_bounds*/: return false ;
       case 13 /* F_local_monitors*/: return false ;
       case 14 /* F_local_screen_rectangle*/: return false ;
       case 15 /* F_sender_*/: return false ;
       case 16 /* F_local_form_visible*/: return false ;
       case 17 /* F_reason_closing*/: return false ;
       case 18 /* F_Closed*/: return false ;
       case 19 /* F_current_modal_dialog_*/: return false ;
       case 20 /* F_menu_alias*/: F_menu_alias = Value ; break;/*SGA*/
       case 21 /* F_tracking_menu_sel*/: return false ;
       case 22 /* F_columns*/: return false ;
       case 23 /* F_aliases*/: return false ;
       case 24 /* F_Current_column*/: F_Current_column = Value ; break;/*SGA*/
       case 25 /* F_Default_button*/: return false ;
       case 26 /* F_Cancel_button*/: return false ;
       case 27 /* F_Key*/: return false ;
       case 28 /* F_count_sel_change*/: return false ;
       case 29 /* F_any_change_handling*/: return false ;
       case 30 /* F_level_event*/: return false ;
       case 31 /* F_level_inc_on_event_kind*/: return false ;
       case 32 /* F_need_any_change*/: return false ;
       case 33 /* F_suspended_count*/: return false ;
       case 34 /* F_any_change_while_suspended*/: return false ;
       case 35 /* F_grayable*/: return false ;
       case 36 /* F_can_hide*/: return false ;
       case 37 /* F_Can_stop_long_operation*/: return false ;
       case 38 /* F_In_long_operation*/: return false ;
       case 39 /* F_Current_event*/: return false ;
       case 40 /* F_Alias_current_event*/: F_Alias_current_event = Value ; break;/*SGA*/
       case 41 /* F_long_operation_*/: return false ;
       case 42 /* F_loaded_bounds*/: return false ;
       case 43 /* F_local_form_state*/: return false ;
       case 44 /* F_parent_form_*/: return false ;
       case 45 /* F_Ready*/: return false ;
       case 46 /* F_Answer*/: F_Answer = Value ; break;/*SGA*/
       case 47 /* DATA*/: return false ;
       case 48 /* DATA*/: return false ;
       case 49 /* F_View_version*/: return false ;
       case 50 /* F_Environment*/: return false ;
       case 51 /* F_View_history*/: return false ;
       case 52 /* F_Close_button*/: return false ;
       case 53 /* F_Ide_*/: return false ;
       case 54 /* F_Version*/: F_Version = Value ; break;/*SGA*/
       case 55 /* F_History*/: return false ;
       case 56 /* DATA*/: return false ;
       default: return false ;
      }
      return true ;}
   /// <summary>
   /// Casts DO, so on the NONE and dummy objects, whose DO is a Noneclass_C_About, the cast
   /// succeeds only if that class derives from Methods_C_About.
   /// </summary>
   new public Methods_C_About Do { get { return (Methods_C_About)DO; } }
   /// <summary>
   /// Looks up the entry 7 places past First_localize_item in the shared localized-string table.
   /// With the static constructor's 211 that is index 218, which Localize_str must contain. The
   /// initial empty Result is always overwritten.
   /// </summary>
   public static string M_word_version()
    {//*MIV2
      string Result = "";
      Result = AL4.AL4_system.Localize_str[7+First_localize_item];
      return Result; }// word version
   /// <summary>
   /// Base index of this class's entries in AL4.AL4_system.Localize_str. Changing it shifts every
   /// lookup made through it, including the one in M_word_version.
   /// </summary>
   public static int First_localize_item;
   /// <summary>
   /// Static string array behind slots 47, 48 and 56. Because it is static, all instances share it.
   /// </summary>
   public static AL4.FixAStr DATA;
   /// <summary>
   /// Runs before the first use of any static member and before the first instance is created, so
   /// First_localize_item and DATA are set before M_word_version or the RTTI methods read them.
   /// DATA wraps a one-element array holding an empty string.
   /// </summary>
   static C_About()
    {
     First_localize_item = 211;
     string[] tmp1 = new String[] {""};tmp1[0] = "";
     DATA = new AL4.FixAStr(tmp1);
    }
 }}// end of namespace AL4_project
