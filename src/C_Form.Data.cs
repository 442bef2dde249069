/*
 * Holds the data side of the form class: its instance fields, the reflection methods that read and
 * write those fields by index, the factories that build instances, and the nested record types
 * used by the layout code. Every RTTI method that takes an index uses the same numbering from 0 to
 * 47, as given by RTTI_object_field_name. New creates a form, sets up its hard and weak links and
 * its write target, then resets every field with Do_init_fields. init_class_C_Form must run before
 * New, because Do_init_fields points fields at NoneObj_C_Form. It also needs the NONE objects of
 * C_Control, C_Screen, C_Button, C_Long_operation and C_Geometry.St_rect to exist already.
 */
using System;

using AL4;

namespace AL4_project
  {
  public partial class C_Form : AL4_object
    {
    /// <summary>
    /// String fields start as empty strings here and again in Do_init_fields. The other instance
    /// fields keep their default values (null, 0, false) until Do_init_fields runs, and
    /// New_nofields never calls it.
    /// </summary>
    public String F_Alias = "";// P_I=Alias
    /// <summary>
    /// Collection of child controls. Do_init_fields creates it with C_Control's NONE hard link as
    /// its default item, and RTTI_object_info_field(1, 4) reports its Count.
    /// </summary>
    public DynAObjHard F_Child;// P_I=Child
    /// <summary>
    /// Written only through RTTI_object_set_int index 2 among the shown setters; Do_init_fields
    /// resets it to 0.
    /// </summary>
    public Int32 F_Handle;// P_I=Handle
    /// <summary>
    /// Do_init_fields points this at C_Screen's NONE hard link instead of leaving it null. No RTTI
    /// setter accepts index 3, so it cannot be written by index.
    /// </summary>
    public Ref_obj F_Screen_;// P_I=Screen_
    /// <summary>
    /// The first Boolean reachable through RTTI_object_set_bool, at index 4.
    /// </summary>
    public Boolean F_in_construct;// P_I=in_construct
    public Int32 F_local_window_handle;// P_I=local_window_handle
    public String F_local_caption = "";// P_I=local_caption
    public Boolean F_No_frame;// P_I=No_frame
    public Boolean F_No_borders;// P_I=No_borders
    public Boolean F_Custom_colors;// P_I=Custom_colors
    public Int32 F_Custom_foreground;// P_I=Custom_foreground
    public Int32 F_Custom_background;// P_I=Custom_background
    /// <summary>
    /// Each form gets its own C_Geometry.St_rect from Do_init_fields, as it does for
    /// F_local_screen_rectangle, so forms never share these records.
    /// </summary>
    public Ref_obj F_local_form_bounds;// P_I=local_form_bounds
    /// <summary>
    /// Collection whose default item is the NONE St_rect. RTTI_object_info_field(13, 4) reports its
    /// Count.
    /// </summary>
    public DynAObjHard F_local_monitors;// P_I=local_monitors
    public Ref_obj F_local_screen_rectangle;// P_I=local_screen_rectangle
    /// <summary>
    /// Reset to C_Control's NONE hard link, not null, by Do_init_fields. No setter accepts its
    /// index 15.
    /// </summary>
    public Ref_obj F_sender_;// P_V=sender_:C
    public Boolean F_local_form_visible;// P_I=local_form_visible
    /// <summary>
    /// Stored as a Byte. RTTI_object_set_int casts the Int32 it is given, and in an unchecked
    /// context that keeps only the low 8 bits, so 256 is stored as 0 and 300 as 44.
    /// F_level_inc_on_event_kind, F_Current_event and F_local_form_state are stored the same way.
    /// </summary>
    public Byte F_reason_closing;// P_V=reason_closing:capt_reasons
    public Boolean F_Closed;// P_I=Closed
    /// <summary>
    /// M_notify_sel_change increments this before it calls the selection and any-change handlers.
    /// Do_init_fields resets it to 0.
    /// </summary>
    public Int32 F_count_sel_change;// P_V=count_sel_change:I
    public Boolean F_any_change_handling;// P_V=any_change_handling:B
    public Boolean F_need_any_change;// P_V=need_any_change:B
    public Int32 F_level_event;// P_V=level_event:I
    public Byte F_level_inc_on_event_kind;// P_V=level_inc_on_event_kind:I
    public Int32 F_suspended_count;// P_V=suspended_count:I
    public Boolean F_any_change_while_suspended;// P_V=any_change_while_suspended:B
    /// <summary>
    /// F_grayable and F_can_hide are both collections whose default item is C_Control's NONE hard
    /// link. Their Counts come from RTTI_object_info_field at indexes 35 and 36.
    /// </summary>
    public DynAObjHard F_grayable;// P_V=grayable:Seq_of_controls
    public DynAObjHard F_can_hide;// P_V=can_hide:Seq_of_controls
    public Boolean F_tracking_menu_sel;// P_V=tracking_menu_sel:B
    /// <summary>
    /// Each form gets its own St_key_info record from Do_init_fields. Index 27 is refused by every
    /// RTTI setter, and the getter returns "" for it.
    /// </summary>
    public Ref_obj F_Key;// P_V=Key:Key_info
    public String F_menu_alias = "";// P_V=menu_alias:alias
    /// <summary>
    /// The only Boolean field that Do_init_fields sets to true; every other Boolean starts false.
    /// </summary>
    public Boolean F_Can_stop_long_operation;// P_V=Can_stop_long_operation:B
    public Int32 F_In_long_operation;// P_V=In_long_operation:I
    public Byte F_Current_event;// P_V=Current_event:event_kinds
    public String F_Alias_current_event = "";// P_V=Alias_current_event:alias
    /// <summary>
    /// Reset to C_Long_operation's NONE hard link by Do_init_fields.
    /// </summary>
    public Ref_obj F_long_operation_;// P_V=long_operation_:long_operation
    public Boolean F_loaded_bounds;// P_V=loaded_bounds:B
    public Byte F_local_form_state;// P_V=local_form_state:states
    /// <summary>
    /// After Do_init_fields this holds NoneObj_C_Form.hard_link, as F_current_modal_dialog_ does. A
    /// form with no parent or dialog therefore refers to the NONE form rather than to null.
    /// </summary>
    public Ref_obj F_parent_form_;// P_V=parent_form_:form
    public Boolean F_Ready;// P_V=Ready:B
    /// <summary>
    /// Integer column handles. M_Do_adjust_columns and M_Do_adjust_controls walk this collection by
    /// index and read F_aliases at the same indexes, so F_aliases must have an item at each index
    /// of F_columns.
    /// </summary>
    public DynAInt F_columns;// P_V=columns:Seq_of_positions
    public DynAStr F_aliases;// P_V=aliases:Seq_of_aliases
    public String F_Current_column = "";// P_V=Current_column:A
    public Ref_obj F_current_modal_dialog_;// P_V=current_modal_dialog_:form
    public Ref_obj F_Default_button;// P_V=Default_button:button
    public Ref_obj F_Cancel_button;// P_V=Cancel_button:button
    public String F_Answer = "";// P_V=Answer:A
    /// <summary>
    /// Set to 0 by the static constructor.
    /// </summary>
    public static Int32 First_localize_item;
    
    /// <summary>
    /// Shared NONE form built by init_class_C_Form. Its hard link count is -1, Is_NONE_object is
    /// true, and its write target is DummyObj_C_Form. Stores made through .write on the NONE form
    /// therefore land on the dummy and leave the NONE form unchanged.
    /// </summary>
    public static C_Form NoneObj_C_Form;
    /// <summary>
    /// Receives the writes redirected from NoneObj_C_Form. Like the NONE form it is built by
    /// New_nofields, so Do_init_fields never resets its fields.
    /// </summary>
    public static C_Form DummyObj_C_Form;
    
    /// <summary>
    /// Name tables, all ten filled by the static constructor. Every entry is wrapped in single
    /// quotes.
    /// </summary>
    public static String[] Names_E_positioning;
    public static String[] Names_E_sizing;
    public static String[] Names_E_reason_closing;
    public static String[] Names_E_layout;
    public static String[] Names_E_controls_layout;
    public static String[] Names_E_mobile_config;
    public static String[] Names_E_button;
    public static String[] Names_E_action;
    public static String[] Names_E_event;
    public static String[] Names_E_state;
    /// <summary>
    /// Returns a fixed value that does not depend on any field of the instance.
    /// </summary>
    public override int RTTI_object_type()
      {
      return 12;
      }
    /// <summary>
    /// Returns 48, which matches the indexes 0 to 47 handled by the switches below. Index 47 is the
    /// static DATA array, so the count includes one entry shared by all forms.
    /// </summary>
    public override int RTTI_object_field_count()
      {
      return 48;
      }
    /// <summary>
    /// Maps an index to a field name without the F_ prefix. The order differs from the declaration
    /// order: index 19 is current_modal_dialog_, which is declared near the end, and indexes 27 to
    /// 36 follow their own sequence. Any index outside 0 to 47 gives the empty string.
    /// </summary>
    public override String RTTI_object_field_name(Int32 index)
      {
      switch (index)
        {
        case 0 :
          return "Alias";
        case 1 :
          return "Child";
        case 2 :
          return "Handle";
        case 3 :
          return "Screen_";
        case 4 :
          return "in_construct";
        case 5 :
          return "local_window_handle";
        case 6:
          return "local_caption";
        case 7 :
          return "No_frame";
        case 8 :
          return "No_borders";
        case 9 :
          return "Custom_colors";
        case 10 :
          return "Custom_foreground";
        case 11 :
          return "Custom_background";
        case 12 :
          return "local_form_bounds";
        case 13 :
          return "local_monitors";
        case 14 :
          return "local_screen_rectangle";
        case 15 :
          return "sender_";
        case 16 :
          return "local_form_visible";
        case 17 :
          return "reason_closing";
        case 18 :
          return "Closed";
        case 19 :
          return "current_modal_dialog_";
        case 20 :
          return "menu_alias";
        case 21 :
          return "tracking_menu_sel";
        case 22 :
          return "columns";
        case 23 :
          return "aliases";
        case 24 :
          return "Current_column";
        case 25 :
          return "Default_button";
        case 26 :
          return "Cancel_button";
        case 27 :
          return "Key";
        case 28 :
          return "count_sel_change";
        case 29 :
          return "any_change_handling";
        case 30 :
          return "level_event";
        case 31 :
          return "level_inc_on_event_kind";
        case 32 :
          return "need_any_change";
        case 33 :
          return "suspended_count";
        case 34 :
          return "any_change_while_suspended";
        case 35 :
          return "grayable";
        case 36 :
          return "can_hide";
        case 37 :
          return "Can_stop_long_operation";
        case 38 :
          return "In_long_operation";
        case 39 :
          return "Current_event";
        case 40 :
          return "Alias_current_event";
        case 41 :
          return "long_operation_";
        case 42 :
          return "loaded_bounds";
        case 43 :
          return "local_form_state";
        case 44 :
          return "parent_form_";
        case 45 :
          return "Ready";
        case 46 :
          return "Answer";
        // Index 47 names the static DATA array rather than an instance field.
        case 47 :
          return "DATA";
        default:
          return "";
        }
      }
    /// <summary>
    /// Returns an integer for the field at index under selector What, from 0 to 4. An index without
    /// a case, or a What without a case, leaves the switch and gives 0. What 1 is 1 exactly for the
    /// fields that have a Count: indexes 1, 13, 22, 23, 35, 36 and 47. For those fields What 4
    /// returns the current Count; for all others What 4 gives 0. What 2 is 1 only at index 47.
    /// </summary>
    public override Int32 RTTI_object_info_field(Int32 index, Int32 What)
      {
      switch (index)
        {
        case 0 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 1 :
          switch(What)
            {
            case 0 :
              return 12;
            case 1 :
              return 1;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              // Reads F_Child.Count, so it needs the collection that Do_init_fields creates. On an
              // object made by New_nofields the field is still null.
              return F_Child.Count;
            }
          break;
        case 2 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 3 :
          switch(What)
            {
            case 0 :
              return 9;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 4 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 5 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 6 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 7 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 8 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 9 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 10 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 11 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 12 :
          switch(What)
            {
            case 0 :
              return 134;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 13 :
          switch(What)
            {
            case 0 :
              return 134;
            case 1 :
              return 1;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              // Same requirement as index 1: F_local_monitors exists only after Do_init_fields.
              return F_local_monitors.Count;
            }
          break;
        case 14 :
          switch(What)
            {
            case 0 :
              return 134;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 15 :
          switch(What)
            {
            case 0 :
              return 12;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 16 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 17 :
          switch(What)
            {
            case 0 :
              return 113;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 18 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 19 :
          switch(What)
            {
            case 0 :
              return 11;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 20 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 21 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 22 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 1;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              // M_Do_adjust_controls calls RTTI_object_info_field(22, 4) and uses this value as
              // the loop bound over the form's columns.
              return F_columns.Count;
            }
          break;
        case 23 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 1;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return F_aliases.Count;
            }
          break;
        case 24 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 25 :
          switch(What)
            {
            case 0 :
              return 21;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 26 :
          switch(What)
            {
            case 0 :
              return 21;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 27 :
          switch(What)
            {
            case 0 :
              return 122;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 28 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 29 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 30 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 31 :
          switch(What)
            {
            case 0 :
              return 119;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 32 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 33 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 34 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 35 :
          switch(What)
            {
            case 0 :
              return 12;
            case 1 :
              return 1;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return F_grayable.Count;
            }
          break;
        case 36 :
          switch(What)
            {
            case 0 :
              return 12;
            case 1 :
              return 1;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return F_can_hide.Count;
            }
          break;
        case 37 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 38 :
          switch(What)
            {
            case 0 :
              return 3;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 39 :
          switch(What)
            {
            case 0 :
              return 119;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 40 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 41 :
          switch(What)
            {
            case 0 :
              return 58;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 42 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 43 :
          switch(What)
            {
            case 0 :
              return 120;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 44 :
          switch(What)
            {
            case 0 :
              return 11;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 0;
            case 4 :
              return 0;
            }
          break;
        case 45 :
          switch(What)
            {
            case 0 :
              return 1;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 46 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 0;
            case 2 :
              return 0;
            case 3 :
              return 1;
            case 4 :
              return 0;
            }
          break;
        case 47 :
          switch(What)
            {
            case 0 :
              return 5;
            case 1 :
              return 1;
            case 2 :
              return 1;
            case 3 :
              return 1;
            case 4 :
              // DATA is static and the static constructor gives it one item. This therefore
              // returns 1 until DATA is replaced, and the same value for every form.
              return DATA.Count;
            }
          break;
        }
      // Reached when index has no case, or when What has no case inside the matched index.
      return 0;
      }
    /// <summary>
    /// Only the six String fields, at indexes 0, 6, 20, 24, 40 and 46, return their value. Every
    /// other index, including DATA at 47, returns "", and Index_in_array is never read.
    /// </summary>
    public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array)
      {
      switch (index)
        {
        case 0 :
          return F_Alias;
        case 1 :
          return "";
        case 2 :
          return "";
        case 3 :
          return "";
        case 4 :
          return "";
        case 5 :
          return "";
        case 6 :
          return F_local_caption;
        case 7 :
          return "";
        case 8 :
          return "";
        case 9 :
          return "";
        case 10 :
          return "";
        case 11 :
          return "";
        case 12 :
          return "";
        case 13 :
          return "";
        case 14 :
          return "";
        case 15 :
          return "";
        case 16 :
          return "";
        case 17 :
          return "";
        case 18 :
          return "";
        case 19 :
          return "";
        case 20 :
          return F_menu_alias;
        case 21 :
          return "";
        case 22 :
          return "";
        case 23 :
          return "";
        case 24 :
          return F_Current_column;
        case 25 :
          return "";
        case 26 :
          return "";
        case 27 :
          return "";
        case 28 :
          return "";
        case 29 :
          return "";
        case 30 :
          return "";
        case 31 :
          return "";
        case 32 :
          return "";
        case 33 :
          return "";
        case 34 :
          return "";
        case 35 :
          return "";
        case 36 :
          return "";
        case 37 :
          return "";
        case 38 :
          return "";
        case 39 :
          return "";
        case 40 :
          return F_Alias_current_event;
        case 41 :
          return "";
        case 42 :
          return "";
        case 43 :
          return "";
        case 44 :
          return "";
        case 45 :
          return "";
        case 46 :
          return F_Answer;
        case 47 :
          return "";
        default:
          return "";
        }
      }
    /// <summary>
    /// Stores Value and returns true for each of the thirteen Boolean fields. For any other index
    /// nothing changes and the result is false, which lets a caller tell whether the index accepts
    /// a Boolean. Index_in_array is not used here or in the other setters.
    /// </summary>
    public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array)
      {
      switch (index)
        {
        case 0 :
          return false;
        case 1 :
          return false;
        case 2 :
          return false;
        case 3 :
          return false;
        case 4 :
          F_in_construct = Value;
          return true;
        case 5 :
          return false;
        case 6 :
          return false;
        case 7 :
          F_No_frame = Value;
          return true;
        case 8 :
          F_No_borders = Value;
          return true;
        case 9 :
          F_Custom_colors = Value;
          return true;
        case 10 :
          return false;
        case 11 :
          return false;
        case 12 :
          return false;
        case 13 :
          return false;
        case 14 :
          return false;
        case 15 :
          return false;
        case 16 :
          F_local_form_visible = Value;
          return true;
        case 17 :
          return false;
        case 18 :
          F_Closed = Value;
          return true;
        case 19 :
          return false;
        case 20 :
          return false;
        case 21 :
          F_tracking_menu_sel = Value;
          return true;
        case 22 :
          return false;
        case 23 :
          return false;
        case 24 :
          return false;
        case 25 :
          return false;
        case 26 :
          return false;
        case 27 :
          return false;
        case 28 :
          return false;
        case 29 :
          F_any_change_handling = Value;
          return true;
        case 30 :
          return false;
        case 31 :
          return false;
        case 32 :
          F_need_any_change = Value;
          return true;
        case 33 :
          return false;
        case 34 :
          F_any_change_while_suspended = Value;
          return true;
        case 35 :
          return false;
        case 36 :
          return false;
        case 37 :
          F_Can_stop_long_operation = Value;
          return true;
        case 38 :
          return false;
        case 39 :
          return false;
        case 40 :
          return false;
        case 41 :
          return false;
        case 42 :
          F_loaded_bounds = Value;
          return true;
        case 43 :
          return false;
        case 44 :
          return false;
        case 45 :
          F_Ready = Value;
          return true;
        case 46 :
          return false;
        case 47 :
          return false;
        default:
          return false;
        }
      }
    /// <summary>
    /// Accepts the eight Int32 fields and the four Byte fields. The Byte fields, at indexes 17, 31,
    /// 39 and 43, narrow Value with a cast. Any other index returns false and changes nothing.
    /// </summary>
    public override Boolean RTTI_object_set_int(Int32 index, Int32 Value, Int32 Index_in_array)
      {
      switch (index)
        {
        case 0 :
          return false;
        case 1 :
          return false;
        case 2 :
          F_Handle = Value;
          return true;
        case 3 :
          return false;
        case 4 :
          return false;
        case 5 :
          F_local_window_handle = Value;
          return true;
        case 6 :
          return false;
        case 7 :
          return false;
        case 8 :
          return false;
        case 9 :
          return false;
        case 10 :
          F_Custom_foreground = Value;
          return true;
        case 11 :
          F_Custom_background = Value;
          return true;
        case 12 :
          return false;
        case 13 :
          return false;
        case 14 :
          return false;
        case 15 :
          return false;
        case 16 :
          return false;
        case 17 :
          // The cast keeps only the low byte in an unchecked context. For example, 258 is stored
          // as 2.
          F_reason_closing = (Byte)Value;
          return true;
        case 18 :
          return false;
        case 19 :
          return false;
        case 20 :
          return false;
        case 21 :
          return false;
        case 22 :
          return false;
        case 23 :
          return false;
        case 24 :
          return false;
        case 25 :
          return false;
        case 26 :
          return false;
        case 27 :
          return false;
        case 28 :
          F_count_sel_change = Value;
          return true;
        case 29 :
          return false;
        case 30 :
          F_level_event = Value;
          return true;
        case 31 :
          F_level_inc_on_event_kind = (Byte)Value;
          return true;
        case 32 :
          return false;
        case 33 :
          F_suspended_count = Value;
          return true;
        case 34 :
          return false;
        case 35 :
          return false;
        case 36 :
          return false;
        case 37 :
          return false;
        case 38 :
          F_In_long_operation = Value;
          return true;
        case 39 :
          F_Current_event = (Byte)Value;
          return true;
        case 40 :
          return false;
        case 41 :
          return false;
        case 42 :
          return false;
        case 43 :
          F_local_form_state = (Byte)Value;
          return true;
        case 44 :
          return false;
        case 45 :
          return false;
        case 46 :
          return false;
        case 47 :
          return false;
        default:
          return false;
        }
      }
    /// <summary>
    /// No field of C_Form is a Double, so every index returns false and nothing is stored.
    /// </summary>
    public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array)
      {
      switch (index)
        {
        case 0 :
          return false;
        case 1 :
          return false;
        case 2 :
          return false;
        case 3 :
          return false;
        case 4 :
          return false;
        case 5 :
          return false;
        case 6 :
          return false;
        case 7 :
          return false;
        case 8 :
          return false;
        case 9 :
          return false;
        case 10 :
          return false;
        case 11 :
          return false;
        case 12 :
          return false;
        case 13 :
          return false;
        case 14 :
          return false;
        case 15 :
          return false;
        case 16 :
          return false;
        case 17 :
          return false;
        case 18 :
          return false;
        case 19 :
          return false;
        case 20 :
          return false;
        case 21 :
          return false;
        case 22 :
          return false;
        case 23 :
          return false;
        case 24 :
          return false;
        case 25 :
          return false;
        case 26 :
          return false;
        case 27 :
          return false;
        case 28 :
          return false;
        case 29 :
          return false;
        case 30 :
          return false;
        case 31 :
          return false;
        case 32 :
          return false;
        case 33 :
          return false;
        case 34 :
          return false;
        case 35 :
          return false;
        case 36 :
          return false;
        case 37 :
          return false;
        case 38 :
          return false;
        case 39 :
          return false;
        case 40 :
          return false;
        case 41 :
          return false;
        case 42 :
          return false;
        case 43 :
          return false;
        case 44 :
          return false;
        case 45 :
          return false;
        case 46 :
          return false;
        case 47 :
          return false;
        default:
          return false;
        }
      }
    /// <summary>
    /// Returns true once a string field is set, like the bool and int setters.
    /// </summary>
    public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array)
      {
      // A null Value is stored as null and replaces the empty-string default. Index 47 returns
      // false, so DATA items cannot be written through this method.
      switch (index)
        {
        case 0 :
          F_Alias = Value;
          return true;
        case 1 :
          return false;
        case 2 :
          return false;
        case 3 :
          return false;
        case 4 :
          return false;
        case 5 :
          return false;
        case 6 :
          F_local_caption = Value;
          return true;
        case 7 :
          return false;
        case 8 :
          return false;
        case 9 :
          return false;
        case 10 :
          return false;
        case 11 :
          return false;
        case 12 :
          return false;
        case 13 :
          return false;
        case 14 :
          return false;
        case 15 :
          return false;
        case 16 :
          return false;
        case 17 :
          return false;
        case 18 :
          return false;
        case 19 :
          return false;
        case 20 :
          F_menu_alias = Value;
          return true;
        case 21 :
          return false;
        case 22 :
          return false;
        case 23 :
          return false;
        case 24 :
          F_Current_column = Value;
          return true;
        case 25 :
          return false;
        case 26 :
          return false;
        case 27 :
          return false;
        case 28 :
          return false;
        case 29 :
          return false;
        case 30 :
          return false;
        case 31 :
          return false;
        case 32 :
          return false;
        case 33 :
          return false;
        case 34 :
          return false;
        case 35 :
          return false;
        case 36 :
          return false;
        case 37 :
          return false;
        case 38 :
          return false;
        case 39 :
          return false;
        case 40 :
          F_Alias_current_event = Value;
          return true;
        case 41 :
          return false;
        case 42 :
          return false;
        case 43 :
          return false;
        case 44 :
          return false;
        case 45 :
          return false;
        case 46 :
          F_Answer = Value;
          return true;
        case 47 :
          return false;
        }
      // Reached for indexes outside 0 to 47, because the switch has no default branch.
      return false;
      }
    /// <summary>
    /// Typed view of the inherited write target. New and New_nofields set it to the object itself,
    /// while init_class_C_Form sets the NONE form's target to DummyObj_C_Form. Code that changes a
    /// form through write therefore changes the dummy when it is handed the NONE form.
    /// </summary>
    public C_Form Write
      {
      get 
        {
        return (C_Form) write;
        }
      set {write = value;}
      }
    /// <summary>
    /// Builds a form ready for use. The hard link is created with 0 as its second argument and the
    /// weak link with 1. write is pointed at the form itself before Do_init_fields runs, and the
    /// caller receives the hard link rather than the object.
    /// </summary>
    public static Ref_obj New()
      {
      C_Form Result = new C_Form();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Do_init_fields(Result);
      return Result.hard_link;
      }
    /// <summary>
    /// Resets every instance field and replaces any collection or record the form already held with
    /// a new one. Reference fields get the hard links of other classes' NONE objects, and of
    /// NoneObj_C_Form for the modal dialog and the parent. Those NONE objects must already exist,
    /// because reading hard_link from a null one throws.
    /// </summary>
    public static void Do_init_fields(C_Form Result)// NL=1
      {
      Result.F_Alias = "";
      Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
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
      Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_local_form_visible = false;
      Result.F_reason_closing = 0;
      Result.F_Closed = false;
      // Reads NoneObj_C_Form, which is null until init_class_C_Form has run.
      Result.F_current_modal_dialog_ = NoneObj_C_Form.hard_link;
      Result.F_menu_alias = "";
      Result.F_tracking_menu_sel = false;
      Result.F_columns = new DynAInt();
      Result.F_aliases = new DynAStr();
      Result.F_Current_column = "";
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Key = St_key_info.New();
      Result.F_count_sel_change = 0;
      Result.F_any_change_handling = false;
      Result.F_level_event = 0;
      Result.F_level_inc_on_event_kind = 0;
      Result.F_need_any_change = false;
      Result.F_suspended_count = 0;
      Result.F_any_change_while_suspended = false;
      Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      // The single Boolean that starts true.
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0;
      Result.F_Current_event = 0;
      Result.F_Alias_current_event = "";
      Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link;
      Result.F_loaded_bounds = false;
      Result.F_local_form_state = 0;
      Result.F_parent_form_ = NoneObj_C_Form.hard_link;
      Result.F_Ready = false;
      Result.F_Answer = "";
      }
    
    /// <summary>
    /// Sets up the links as New does, except that the hard link gets 2 as its second argument.
    /// Do_init_fields is skipped, so collection and reference fields stay null while strings keep
    /// their "" initializers. init_class_C_Form uses this factory for the NONE and dummy forms.
    /// </summary>
    public static Ref_obj New_nofields()
      {
      C_Form Result = new C_Form();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      return Result.hard_link;
      }
    /// <summary>
    /// Creates the form with New and then passes ownership to owner through Owned_by. It returns
    /// the same hard link that New produced.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
      {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
      }
    /// <summary>
    /// Must run before any form is created with New. The NONE form is made permanent and flagged
    /// first, then the dummy is created, and only then is the NONE form's write target pointed at
    /// the dummy. Both objects finally receive a Noneclass_C_Form as DO.
    /// </summary>
    public static void init_class_C_Form()
      {
      NoneObj_C_Form = (C_Form)New_nofields().Obj;
      NoneObj_C_Form.hard_link.Count = -1; // It no longer gets deleted
      NoneObj_C_Form.Is_NONE_object = true;
      DummyObj_C_Form = (C_Form)New_nofields().Obj;
      NoneObj_C_Form.write = DummyObj_C_Form;
      // Replaces, for both objects, the Methods_C_Form that the constructor installed.
      NoneObj_C_Form.DO = new Noneclass_C_Form(NoneObj_C_Form);
      DummyObj_C_Form.DO = new Noneclass_C_Form(DummyObj_C_Form);
      }
    /// <summary>
    /// C_Form reports no base NONE object, so this returns null.
    /// </summary>
    public override AL4_object NONE_base_obj()
      {
      return null;
      }
    /// <summary>
    /// Returns the shared NONE form's hard link. St_c_rep.Clone calls the same method on a control
    /// to seed a reference before it reassigns it.
    /// </summary>
    public override Ref_obj NONE_obj_instance()
      {
      return NoneObj_C_Form.hard_link;
      }
    /// <summary>
    /// Casts DO to Methods_C_Form on every read. The constructor sets DO to a Methods_C_Form, and
    /// init_class_C_Form replaces it on the NONE and dummy forms.
    /// </summary>
    public Methods_C_Form Do
      {
      get
        {
        return(Methods_C_Form) DO;
        }
      }
    /// <summary>
    /// Only creates the method object. The hard link, weak link and write target are set by New or
    /// New_nofields, not here.
    /// </summary>
    public C_Form()
      {
      DO = new Methods_C_Form(this);
      }
    /// <summary>
    /// Size record holding two Doubles and a Nested_in string. M_DEFAULT_SIZES returns a new one
    /// with zeros and an empty Nested_in.
    /// </summary>
    public class St_sizes_col: Structure_any// D=[5,3(12288)],CU=33,V_I=[1,0]
      {
      public static St_sizes_col NoneObj_St_sizes_col;
      public static St_sizes_col DummyObj_St_sizes_col;
      public Double f_Width;// V_I=[1,5]
      public Double f_Label;// V_I=[1,5]
      public String f_Nested_in;// V_I=[1,5]
      /// <summary>
      /// Nested_in starts as "" rather than null, even for a record made by New_nofields.
      /// </summary>
      public St_sizes_col()
        {
        f_Nested_in = "";
        }
      /// <summary>
      /// Returns the hard link of a new record with its own links and the same three values.
      /// Strings are immutable, so sharing the Nested_in reference has the same effect as copying
      /// it.
      /// </summary>
      public override Ref_obj Clone()
        {
        St_sizes_col New_instance = new St_sizes_col();
        New_instance.hard_link = new Ref_obj(New_instance, 0);
        New_instance.weak_link = new Ref_obj(New_instance, 1);
        New_instance.Write = New_instance;
        New_instance.f_Width = this.f_Width;
        New_instance.f_Label = this.f_Label;
        New_instance.f_Nested_in = this.f_Nested_in;
        return New_instance.hard_link;
        }
      public St_sizes_col Write
        {
        get 
          {
          return (St_sizes_col) write;
          }
        set {write = value;}
        }
      /// <summary>
      /// Same steps as C_Form.New: links, then write set to itself, then field reset.
      /// </summary>
      public static Ref_obj New()
        {
        St_sizes_col Result = new St_sizes_col();
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields(Result);
        return Result.hard_link;
        }
      public static void Do_init_fields(St_sizes_col Result)// NL=1
        {
        Result.f_Width = 0;
        Result.f_Label = 0;
        Result.f_Nested_in = "";
        }
      
      public static Ref_obj New_nofields()
        {
        St_sizes_col Result = new St_sizes_col();
        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
        }
      public static Ref_obj New_owned(Ref_obj owner)
        {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
        }
      /// <summary>
      /// Follows the pattern of init_class_C_Form without replacing DO: a permanent NONE record
      /// whose writes are redirected to a dummy record.
      /// </summary>
      public static void init_class_St_sizes_col()
        {
        NoneObj_St_sizes_col = (St_sizes_col)New_nofields().Obj;
        NoneObj_St_sizes_col.hard_link.Count = -1; // It no longer gets deleted
        NoneObj_St_sizes_col.Is_NONE_object = true;
        DummyObj_St_sizes_col = (St_sizes_col)New_nofields().Obj;
        NoneObj_St_sizes_col.write = DummyObj_St_sizes_col;
        }
      public override AL4_object NONE_base_obj()
        {
        return null;
        }
      public override Ref_obj NONE_obj_instance()
        {
        return NoneObj_St_sizes_col.hard_link;
        }
      }
    /// <summary>
    /// Key-state record with one Int32, one String and six Booleans. New leaves them at 0, "" and
    /// false.
    /// </summary>
    public class St_key_info: Structure_any// D=[5,3(12288)],CU=33,V_I=[0]
      {
      public static St_key_info NoneObj_St_key_info;
      public static St_key_info DummyObj_St_key_info;
      public Int32 f_Special;// V_I=[0,5]
      public String f_Char;// V_I=[0,5]
      public Boolean f_Right;// V_I=[0,9]
      public Boolean f_Caps;// V_I=[0,9]
      public Boolean f_Shift;// V_I=[0,9]
      public Boolean f_Ctrl;// V_I=[0,9]
      public Boolean f_Alt;// V_I=[0,9]
      public Boolean f_Win;// V_I=[0,9]
      public St_key_info()
        {
        f_Char = "";
        }
      /// <summary>
      /// Copies all eight fields into a new record with its own hard and weak links.
      /// </summary>
      public override Ref_obj Clone()
        {
        St_key_info New_instance = new St_key_info();
        New_instance.hard_link = new Ref_obj(New_instance, 0);
        New_instance.weak_link = new Ref_obj(New_instance, 1);
        New_instance.Write = New_instance;
        New_instance.f_Special = this.f_Special;
        New_instance.f_Char = this.f_Char;
        New_instance.f_Right = this.f_Right;
        New_instance.f_Caps = this.f_Caps;
        New_instance.f_Shift = this.f_Shift;
        New_instance.f_Ctrl = this.f_Ctrl;
        New_instance.f_Alt = this.f_Alt;
        New_instance.f_Win = this.f_Win;
        return New_instance.hard_link;
        }
      public St_key_info Write
        {
        get 
          {
          return (St_key_info) write;
          }
        set {write = value;}
        }
      public static Ref_obj New()
        {
        St_key_info Result = new St_key_info();
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields(Result);
        return Result.hard_link;
        }
      public static void Do_init_fields(St_key_info Result)// NL=1
        {
        Result.f_Special = 0;
        Result.f_Char = "";
        Result.f_Right = false;
        Result.f_Caps = false;
        Result.f_Shift = false;
        Result.f_Ctrl = false;
        Result.f_Alt = false;
        Result.f_Win = false;
        }
      
      public static Ref_obj New_nofields()
        {
        St_key_info Result = new St_key_info();
        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
        }
      public static Ref_obj New_owned(Ref_obj owner)
        {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
        }
      /// <summary>
      /// Builds the permanent NONE record and points its write target at the dummy, in the same
      /// order as init_class_C_Form.
      /// </summary>
      public static void init_class_St_key_info()
        {
        NoneObj_St_key_info = (St_key_info)New_nofields().Obj;
        NoneObj_St_key_info.hard_link.Count = -1; // It no longer gets deleted
        NoneObj_St_key_info.Is_NONE_object = true;
        DummyObj_St_key_info = (St_key_info)New_nofields().Obj;
        NoneObj_St_key_info.write = DummyObj_St_key_info;
        }
      public override AL4_object NONE_base_obj()
        {
        return null;
        }
      public override Ref_obj NONE_obj_instance()
        {
        return NoneObj_St_key_info.hard_link;
        }
      }
    /// <summary>
    /// Integer rectangle used by M_Do_adjust_columns. f_Left and f_Top are passed on as the
    /// position, and f_W and f_H as the width and height.
    /// </summary>
    public class St_i_rect: Structure_any// D=[5,3(12288)],CU=33
      {
      public static St_i_rect NoneObj_St_i_rect;
      public static St_i_rect DummyObj_St_i_rect;
      public Int32 f_Left;// V_I=[1,5]
      public Int32 f_Top;// V_I=[1,5]
      public Int32 f_W;// V_I=[1,5]
      public Int32 f_H;// V_I=[1,5]
      /// <summary>
      /// No field needs a starting value here, because all four are Int32 and start at 0.
      /// </summary>
      public St_i_rect()
        {
        }
      /// <summary>
      /// Copies the four integers into a new record with its own links.
      /// </summary>
      public override Ref_obj Clone()
        {
        St_i_rect New_instance = new St_i_rect();
        New_instance.hard_link = new Ref_obj(New_instance, 0);
        New_instance.weak_link = new Ref_obj(New_instance, 1);
        New_instance.Write = New_instance;
        New_instance.f_Left = this.f_Left;
        New_instance.f_Top = this.f_Top;
        New_instance.f_W = this.f_W;
        New_instance.f_H = this.f_H;
        return New_instance.hard_link;
        }
      public St_i_rect Write
        {
        get 
          {
          return (St_i_rect) write;
          }
        set {write = value;}
        }
      public static Ref_obj New()
        {
        St_i_rect Result = new St_i_rect();
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields(Result);
        return Result.hard_link;
        }
      public static void Do_init_fields(St_i_rect Result)// NL=1
        {
        Result.f_Left = 0;
        Result.f_Top = 0;
        Result.f_W = 0;
        Result.f_H = 0;
        }
      
      public static Ref_obj New_nofields()
        {
        St_i_rect Result = new St_i_rect();
        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
        }
      public static Ref_obj New_owned(Ref_obj owner)
        {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
        }
      public static void init_class_St_i_rect()
        {
        NoneObj_St_i_rect = (St_i_rect)New_nofields().Obj;
        NoneObj_St_i_rect.hard_link.Count = -1; // It no longer gets deleted
        NoneObj_St_i_rect.Is_NONE_object = true;
        DummyObj_St_i_rect = (St_i_rect)New_nofields().Obj;
        NoneObj_St_i_rect.write = DummyObj_St_i_rect;
        }
      public override AL4_object NONE_base_obj()
        {
        return null;
        }
      public override Ref_obj NONE_obj_instance()
        {
        return NoneObj_St_i_rect.hard_link;
        }
      }
    /// <summary>
    /// Planned placement of one control, built by M_Do_adjust_controls. It holds a weak reference
    /// to the control, the target point as a C_Geometry.St_point, and the target width and height.
    /// </summary>
    public class St_c_rep: Structure_any// D=[5,3(12288)],CU=33,V_I=[1,0]
      {
      public static St_c_rep NoneObj_St_c_rep;
      public static St_c_rep DummyObj_St_c_rep;
      public Ref_obj f_Control_;// V_I=[1,4]
      public Ref_obj f_Loc;// V_I=[1,4]
      public Double f_W;// V_I=[1,5]
      public Double f_H;// V_I=[1,5]
      public St_c_rep()
        {
        }
      /// <summary>
      /// The control is shared, not copied: f_Control_ is first set to the control class's NONE
      /// hard link and then weakly assigned to the same control. The point is cloned, so changing
      /// the copy's point leaves the original unchanged. The casts require f_Control_ to hold a
      /// C_Control and f_Loc a Structure_any.
      /// </summary>
      public override Ref_obj Clone()
        {
        St_c_rep New_instance = new St_c_rep();
        New_instance.hard_link = new Ref_obj(New_instance, 0);
        New_instance.weak_link = new Ref_obj(New_instance, 1);
        New_instance.Write = New_instance;
        New_instance.f_Control_ = ((C_Control)this.f_Control_.Obj).NONE_obj_instance();
        Object_assign_weak(ref New_instance.f_Control_, this.f_Control_.Obj);
        New_instance.f_Loc = ((Structure_any) this.f_Loc.Obj).Clone();
        New_instance.f_W = this.f_W;
        New_instance.f_H = this.f_H;
        return New_instance.hard_link;
        }
      public St_c_rep Write
        {
        get 
          {
          return (St_c_rep) write;
          }
        set {write = value;}
        }
      public static Ref_obj New()
        {
        St_c_rep Result = new St_c_rep();
        Result.hard_link = new Ref_obj(Result, 0);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields(Result);
        return Result.hard_link;
        }
      /// <summary>
      /// f_Control_ starts as C_Control's NONE hard link and f_Loc as a new St_point, so every
      /// record from New owns its own point.
      /// </summary>
      public static void Do_init_fields(St_c_rep Result)// NL=1
        {
        Result.f_Control_ = C_Control.NoneObj_C_Control.hard_link;
        Result.f_Loc = C_Geometry.St_point.New();
        Result.f_W = 0;
        Result.f_H = 0;
        }
      
      public static Ref_obj New_nofields()
        {
        St_c_rep Result = new St_c_rep();
        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
        }
      public static Ref_obj New_owned(Ref_obj owner)
        {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
        }
      public static void init_class_St_c_rep()
        {
        NoneObj_St_c_rep = (St_c_rep)New_nofields().Obj;
        NoneObj_St_c_rep.hard_link.Count = -1; // It no longer gets deleted
        NoneObj_St_c_rep.Is_NONE_object = true;
        DummyObj_St_c_rep = (St_c_rep)New_nofields().Obj;
        NoneObj_St_c_rep.write = DummyObj_St_c_rep;
        }
      public override AL4_object NONE_base_obj()
        {
        return null;
        }
      public override Ref_obj NONE_obj_instance()
        {
        return NoneObj_St_c_rep.hard_link;
        }
      }
    /// <summary>
    /// One queued form event. The common forms keep their queued and in-progress events in arrays
    /// of these; only the NONE record, the arrays' default item, is used.
    /// </summary>
    public class St_event_q: Structure_any
      {
      /// <summary>
      /// The record has no data fields. The class only carries the NONE and dummy pattern.
      /// </summary>
      public static St_event_q NoneObj_St_event_q;
      public static St_event_q DummyObj_St_event_q;
      public St_event_q Write
        {
        get {return (St_event_q) write;}
        set {write = value;}
        }
      public static Ref_obj New_nofields()
        {
        St_event_q Result = new St_event_q();
        Result.hard_link = new Ref_obj(Result, 2);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
        }
      /// <summary>
      /// This class has no New, so New_nofields is its only factory. The NONE record and its dummy
      /// are built in the same order as in the other init_class methods.
      /// </summary>
      public static void init_class_St_event_q()
        {
        NoneObj_St_event_q = (St_event_q)New_nofields().Obj;
        NoneObj_St_event_q.hard_link.Count = -1;
        NoneObj_St_event_q.Is_NONE_object = true;
        DummyObj_St_event_q = (St_event_q)New_nofields().Obj;
        NoneObj_St_event_q.write = DummyObj_St_event_q;
        }
      public override AL4_object NONE_base_obj()
        {
        return null;
        }
      public override Ref_obj NONE_obj_instance()
        {
        return NoneObj_St_event_q.hard_link;
        }
      }
    /// <summary>
    /// Sizing options of M_Set_size, by the order of Names_E_sizing: the size is kept within the
    /// monitor (screen) that holds the form.
    /// </summary>
    public static class En_size_by
      {
      /// <summary>
      /// The only constant in this class.
      /// </summary>
      public const Byte screen = 0;
      }
    // SECTION POS_CONST_FIX
    public static FixAStr DATA;// V_I=[1,0]
    /// <summary>
    /// Runs once before the class is first used and fills the static tables: First_localize_item,
    /// the ten name arrays, and DATA. It does not create NoneObj_C_Form; init_class_C_Form does
    /// that.
    /// </summary>
    static C_Form()// CONSTRUCTOR_STATIC:CL=37
      {
      First_localize_item = 0;
      Names_E_positioning = new String[]{"'KEEP_ON_SCREEN'", "'CENTER_ON_SCREEN'", "'POSITION_AS_IS'"};
      Names_E_sizing = new String[]{"'FIT_TO_DISPLAY'", "'FIT_TO_DESKTOP'", "'SIZE_AS_IS'"};
      Names_E_reason_closing = new String[]{"'USER'", "'PROGRAM'", "'SHUTDOWN'"};
      Names_E_layout = new String[]{"'CENTER'", "'LEFT'", "'RIGHT'", "'TOP'", "'BOTTOM'"};
      Names_E_controls_layout = new String[]{"'CONTROLS_LEFT'", "'CONTROLS_RIGHT'", "'CONTROLS_CENTER'", "'CONTROLS_JUSTIFY'", "'CONTROLS_LEFT_LAST_RIGHT'", "'CONTROLS_TOP_TO_BOTTOM'", "'CONTROLS_VERTICAL_2'"};
      Names_E_mobile_config = new String[]{"'SINGLE_TOP_BOTTOM'", "'ALL_TOP_BOTTOM'"};
      Names_E_button = new String[]{"'NO_B'", "'LMB'", "'RMB'", "'MMB'", "'XB1'", "'XB2'"};
      Names_E_action = new String[]{"'ACCEPT'", "'DECLINE'"};
      Names_E_event = new String[]{"'CLICK'", "'CLOSING'", "'CLOSED'", "'ACTIVATED'", "'GET_INFO'", "'VALUE_CHANGE'", "'SELECTION_CHANGE'", "'RESIZE'", "'MOVED'", "'SHOWN'", "'MOUSE_MOVE'", "'MOUSE_DOWN'", "'MOUSE_UP'", "'MOUSE_DOUBLE_CLICK'", "'MOUSE_WHEEL'", "'KEY_DOWN'", "'KEY_UP'", "'KEY_PRESS'", "'TIMER'", "'ANIMATION'", "'MENU'", "'BEFORE_PAINT'", "'PAINT'", "'AFTER_PAINT'", "'KEYBOARD_FOCUS'", "'SCROLLED'", "'COMMAND'"};
      Names_E_state = new String[]{"'NORMAL'", "'MINIMIZED'", "'MAXIMIZED'"};
      // DATA holds one item, so RTTI_object_info_field(47, 4) reports 1.
      DATA = new FixAStr(new String[]{""});
      } // MPCO1 CONSTRUCTOR_STATIC:CL=37
    }
  }
