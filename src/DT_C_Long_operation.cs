/*
 * Defines a form type that holds progress-and-cancel state (finished, visible and cancelled flags,
 * a parent reference, a sender alias and a last-indication time) and exposes all 55 of its fields
 * through index-based reflection methods. Those methods return field names, per-field metadata and
 * typed getters and setters, covering the form's fields from Alias and Handle up to the members
 * declared here. Objects come from static factories that wrap each instance in hard and weak
 * Ref_obj links and point Write at the instance before Do_init_fields gives every field a starting
 * value. init_class_C_Long_operation builds a shared NONE instance and a dummy instance whose
 * method sets do nothing, and it must run before New, because field initialization reads
 * NoneObj_C_Long_operation.hard_link. A small method-holder class for C_Mathematics follows, which
 * only stores its target object and casts it back.
 */
namespace AL4_project
{
   using System;
   using System.Windows.Forms;
   using System.Runtime;
   using AL4;
   public partial class C_Long_operation : C_Form
   {
      /// <summary>
      /// Static, so one value serves the whole class; the static constructor sets it to 0 before
      /// any member of the class is first used.
      /// </summary>
      public static int First_localize_item;
      /// <summary>
      /// Shared NONE instance, assigned only by init_class_C_Long_operation: its hard link count is
      /// set to -1, Is_NONE_object is true and its method set ignores calls. Do_init_fields uses
      /// its hard_link as the empty value of F_long_operation_, so this field must be assigned
      /// before any New call.
      /// </summary>
      public static C_Long_operation NoneObj_C_Long_operation;
      /// <summary>
      /// Second instance built next to the NONE one. The NONE instance's Write points here, so
      /// anything written through NoneObj_C_Long_operation.Write lands on this object and not on
      /// the shared NONE. It also gets a do-nothing method set.
      /// </summary>
      public static C_Long_operation DummyObj_C_Long_operation;
      // Data members
      public bool F_Finished /* TYPE: Boolean */;
      /// <summary>
      /// Exposed at reflection index 49. Do_init_fields starts it at false, and
      /// RTTI_object_set_bool can change it.
      /// </summary>
      public bool F_Visible /* TYPE: Boolean */;
      /// <summary>
      /// Starts as the hard link of the AL4_object NONE instance rather than null. Reflection index
      /// 50 is the only field whose TYPE code is 0, and every typed setter in this class returns
      /// false for that index.
      /// </summary>
      public Ref_obj F_Parent_ /* TYPE: OBJECT_TYPE: AL4_object*/;
      /// <summary>
      /// Exposed at reflection index 52. It starts false and can be set through
      /// RTTI_object_set_bool, in the same way as F_Finished and F_Visible.
      /// </summary>
      public bool F_Cancelled /* TYPE: Boolean */;
      /// <summary>
      /// Do_init_fields fills it with the result of a separate C_Date_time.St_date_time.New call
      /// for each object. At reflection index 53 the string getter returns an empty string and
      /// every setter returns false.
      /// </summary>
      public Ref_obj F_last_indic /* TYPE: st_date_time*/;
      /// <summary>
      /// Static, so a single value serves every instance. Reflection describes it at both index 47
      /// and index 54, and these two are the only indices that report INDEX_ACCESS 1.
      /// </summary>
      public static FixAStr DATA /* TYPE: AStr */;
      /// <summary>
      /// Runs once, before the class is first used. It fills only the static fields; the NONE and
      /// dummy instances are created later by init_class_C_Long_operation.
      /// </summary>
      static C_Long_operation()
         {
         First_localize_item = 0;
         // DATA is backed by a one-element string array. Because DATA is static, the COUNT that
         // RTTI_object_info_field reports for indices 47 and 54 comes from this shared object and
         // not from any instance.
         DATA = new FixAStr(new string[] { "" });
         }
      /// <summary>
      /// Returns a fixed number that identifies this class to the reflection layer.
      /// </summary>
      public override int RTTI_object_type() { return 59; }
      /// <summary>
      /// The count of 55 matches indices 0 to 54, and every RTTI switch in this class handles
      /// exactly that range. Callers iterating fields should loop from 0 to this value minus one.
      /// </summary>
      public override int RTTI_object_field_count() { return 55; }
      /// <summary>
      /// Maps a field index to its name. The list runs from the form's own fields (Alias, Child,
      /// Handle and so on) to the members declared here, ending with Finished through DATA at 48 to
      /// 54. Any index outside 0 to 54 skips the switch and gets an empty string.
      /// </summary>
      public override String RTTI_object_field_name(int index)
         {
         switch (index)
            {
            case 0: return "Alias";
            case 1: return "Child";
            case 2: return "Handle";
            case 3: return "Screen_";
            case 4: return "in_construct";
            case 5: return "local_window_handle";
            case 6: return "local_caption";
            case 7: return "No_frame";
            case 8: return "No_borders";
            case 9: return "Custom_colors";
            case 10: return "Custom_foreground";
            case 11: return "Custom_background";
            case 12: return "local_form_bounds";
            case 13: return "local_monitors";
            case 14: return "local_screen_rectangle";
            case 15: return "sender_";
            case 16: return "local_form_visible";
            case 17: return "reason_closing";
            case 18: return "Closed";
            case 19: return "current_modal_dialog_";
            case 20: return "menu_alias";
            case 21: return "tracking_menu_sel";
            case 22: return "columns";
            case 23: return "aliases";
            case 24: return "Current_column";
            case 25: return "Default_button";
            case 26: return "Cancel_button";
            case 27: return "Key";
            case 28: return "count_sel_change";
            case 29: return "any_change_handling";
            case 30: return "level_event";
            case 31: return "level_inc_on_event_kind";
            case 32: return "need_any_change";
            case 33: return "suspended_count";
            case 34: return "any_change_while_suspended";
            case 35: return "grayable";
            case 36: return "can_hide";
            case 37: return "Can_stop_long_operation";
            case 38: return "In_long_operation";
            case 39: return "Current_event";
            case 40: return "Alias_current_event";
            case 41: return "long_operation_";
            case 42: return "loaded_bounds";
            case 43: return "local_form_state";
            case 44: return "parent_form_";
            case 45: return "Ready";
            case 46: return "Answer";
            // Index 47 and index 54 both return the name DATA. RTTI_object_info_field describes
            // the same static DATA for both.
            case 47: return "DATA";
            case 48: return "Finished";
            // Indices 48 to 54 name the members declared in this class, in the same order the
            // reflection getters and setters use.
            case 49: return "Visible";
            case 50: return "Parent_";
            case 51: return "Sender_alias";
            case 52: return "Cancelled";
            case 53: return "last_indic";
            case 54: return "DATA";
            } // end switch
         return "" ;
         }
      /// <summary>
      /// Returns one attribute of one field. What selects the attribute: 0 is the TYPE code, 1 is
      /// the DIM flag, 2 is INDEX_ACCESS, 3 is USE_GET_SET and 4 is COUNT, which is nonzero only
      /// for the DIM 1 fields. Each inner case returns directly, so an inner break is reached only
      /// when What is outside 0 to 4, and the method then returns 0. An index outside 0 to 54 also
      /// returns 0.
      /// </summary>
      public override int RTTI_object_info_field(int index, int What)
         {
         switch (index)
            {
            case 0:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // Child is a collection field: DIM is 1, and COUNT reads F_Child.Count when called.
            // For example, after three controls are added, What 4 returns 3 without any separate
            // counter being kept.
            case 1:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 12;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  // This dereferences F_Child, so the object needs the list that Do_init_fields
                  // creates before COUNT is asked for.
                  return F_Child.Count ;
            }
            break ;

            case 2:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 3:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 9;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // in_construct reports USE_GET_SET 0, while Alias, Child, Handle and Screen_ above
            // report 1. These flags are returned as data only and do not decide which setter cases
            // below accept a value.
            case 4:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 5:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 6:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 7:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 8:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 9:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 10:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 11:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // Indices 12, 13 and 14 all report TYPE 134. Only 13 (local_monitors) differs, with
            // DIM 1 and a COUNT taken from its list.
            case 12:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 134;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 13:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 134;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  // Reads F_local_monitors.Count when called. It depends on Do_init_fields having
                  // created the monitor list.
                  return F_local_monitors.Count ;
            }
            break ;

            case 14:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 134;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 15:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 12;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 16:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // reason_closing has its own TYPE code, and RTTI_object_set_int stores into it through
            // a byte cast.
            case 17:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 113;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 18:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 19:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 11;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 20:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 21:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // columns is an integer collection created as a DynAInt. Its COUNT follows
            // F_columns.Count at call time.
            case 22:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return F_columns.Count ;
            }
            break ;

            // aliases is a string collection created as a DynAStr. Its COUNT follows
            // F_aliases.Count.
            case 23:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return F_aliases.Count ;
            }
            break ;

            case 24:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 25:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 21;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 26:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 21;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 27:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 122;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 28:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 29:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 30:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 31:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 119;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 32:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 33:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 34:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // grayable and can_hide, at index 36, are both control collections with DIM 1. Each
            // reports the current Count of its own list.
            case 35:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 12;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return F_grayable.Count ;
            }
            break ;

            case 36:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 12;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return F_can_hide.Count ;
            }
            break ;

            case 37:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 38:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 3;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 39:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 119;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 40:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // long_operation_ refers to another object of this class; Do_init_fields starts it at
            // this class's NONE instance.
            case 41:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 58;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 42:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 43:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 120;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 44:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 11;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 45:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 46:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // DATA reports DIM 1, INDEX_ACCESS 1 and a live DATA.Count. Index 54 repeats exactly
            // the same answers for the same static object.
            case 47:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 1;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return DATA.Count ;
            }
            break ;

            case 48:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 49:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // Parent_ reports TYPE 0, a code that no other index in this switch returns.
            case 50:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 0;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 51:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 52:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 1;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            // last_indic reports TYPE 145, which no other index shares. It has DIM 0 and
            // USE_GET_SET 0.
            case 53:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 145;
            
            
            case 1 :    // DIM
                  return 0;
            
            case 2 :    // INDEX_ACCESS
                  return 0;
            
            case 3 :    // USE_GET_SET
                  return 0;
            
            
            case 4 :    // COUNT
                  return 0 ;
            }
            break ;

            case 54:
            switch (What)
            {
            
            case 0 :    // TYPE
                  return 5;
            
            
            case 1 :    // DIM
                  return 1;
            
            case 2 :    // INDEX_ACCESS
                  return 1;
            
            case 3 :    // USE_GET_SET
                  return 1;
            
            
            case 4 :    // COUNT
                  return DATA.Count ;
            }
            break ;

            } // end switch
         // Reached for an index outside 0 to 54, or for a valid index with What outside 0 to 4.
         // Both cases give 0.
         return 0 ;
         }
      /// <summary>
      /// Returns the stored value only for the string fields: Alias, local_caption, menu_alias,
      /// Current_column, Alias_current_event, Answer and Sender_alias. Every other index, including
      /// DATA and out-of-range values, gives an empty string. Index_in_array is never read, so
      /// DATA's elements cannot be fetched through this method.
      /// </summary>
      public override String RTTI_object_get_string(int index, int Index_in_array)
         {
         switch (index)
            {
            case 0: return F_Alias;
            case 1: return "";
            case 2: return "";
            case 3: return "";
            case 4: return "";
            case 5: return "";
            case 6: return F_local_caption;
            case 7: return "";
            case 8: return "";
            case 9: return "";
            case 10: return "";
            case 11: return "";
            case 12: return "";
            case 13: return "";
            case 14: return "";
            case 15: return "";
            case 16: return "";
            case 17: return "";
            case 18: return "";
            case 19: return "";
            case 20: return F_menu_alias;
            case 21: return "";
            case 22: return "";
            case 23: return "";
            case 24: return F_Current_column;
            case 25: return "";
            case 26: return "";
            case 27: return "";
            case 28: return "";
            case 29: return "";
            case 30: return "";
            case 31: return "";
            case 32: return "";
            case 33: return "";
            case 34: return "";
            case 35: return "";
            case 36: return "";
            case 37: return "";
            case 38: return "";
            case 39: return "";
            case 40: return F_Alias_current_event;
            case 41: return "";
            case 42: return "";
            case 43: return "";
            case 44: return "";
            case 45: return "";
            case 46: return F_Answer;
            case 47: return "";
            case 48: return "";
            case 49: return "";
            case 50: return "";
            // Sender_alias is declared in this class with an empty-string initializer, so even an
            // object built by New_nofields returns a string here, not null.
            case 51: return F_Sender_alias;
            case 52: return "";
            case 53: return "";
            case 54: return "";
            } // end switch
         return "" ;
         }
      /// <summary>
      /// Stores Value in the boolean field at index and returns true. A false result means the
      /// index is not handled as a boolean field and nothing changed. For example, index 52 sets
      /// F_Cancelled and returns true, while index 51 returns false. Index_in_array is not read.
      /// </summary>
      public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
         {
         switch (index)
            {
            case 0: return false;
            case 1: return false;
            case 2: return false;
            case 3: return false;
            // in_construct accepts writes here even though RTTI_object_info_field reports
            // USE_GET_SET 0 for it. The setters and the metadata are separate tables.
            case 4: F_in_construct = Value; return true ;
            case 5: return false;
            case 6: return false;
            case 7: F_No_frame = Value; return true ;
            case 8: F_No_borders = Value; return true ;
            case 9: F_Custom_colors = Value; return true ;
            case 10: return false;
            case 11: return false;
            case 12: return false;
            case 13: return false;
            case 14: return false;
            case 15: return false;
            case 16: F_local_form_visible = Value; return true ;
            case 17: return false;
            case 18: F_Closed = Value; return true ;
            case 19: return false;
            case 20: return false;
            case 21: F_tracking_menu_sel = Value; return true ;
            case 22: return false;
            case 23: return false;
            case 24: return false;
            case 25: return false;
            case 26: return false;
            case 27: return false;
            case 28: return false;
            case 29: F_any_change_handling = Value; return true ;
            case 30: return false;
            case 31: return false;
            case 32: F_need_any_change = Value; return true ;
            case 33: return false;
            case 34: F_any_change_while_suspended = Value; return true ;
            case 35: return false;
            case 36: return false;
            case 37: F_Can_stop_long_operation = Value; return true ;
            case 38: return false;
            case 39: return false;
            case 40: return false;
            case 41: return false;
            case 42: F_loaded_bounds = Value; return true ;
            case 43: return false;
            case 44: return false;
            case 45: F_Ready = Value; return true ;
            case 46: return false;
            case 47: return false;
            // Writes to the three flags declared in this class: Finished (48), Visible (49) and
            // Cancelled (52).
            case 48: F_Finished = Value; return true ;
            case 49: F_Visible = Value; return true ;
            case 50: return false;
            case 51: return false;
            case 52: F_Cancelled = Value; return true ;
            case 53: return false;
            case 54: return false;
            } // end switch
         return false ;
         }
      /// <summary>
      /// Stores Value in the integer-like field at index and returns true; any other index returns
      /// false and leaves the object unchanged. Some targets are byte fields and go through a
      /// narrowing cast. Index_in_array is ignored.
      /// </summary>
      public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
         {
         switch (index)
            {
            case 0: return false;
            case 1: return false;
            case 2: F_Handle = Value; return true ;
            case 3: return false;
            case 4: return false;
            case 5: F_local_window_handle = Value; return true ;
            case 6: return false;
            case 7: return false;
            case 8: return false;
            case 9: return false;
            case 10: F_Custom_foreground = Value; return true ;
            case 11: F_Custom_background = Value; return true ;
            case 12: return false;
            case 13: return false;
            case 14: return false;
            case 15: return false;
            case 16: return false;
            // The byte cast narrows the int. In C#'s default unchecked context only the low eight
            // bits survive, so a Value of 300 would be stored as 44 (300 - 256).
            case 17: F_reason_closing = (byte)Value; return true ;
            case 18: return false;
            case 19: return false;
            case 20: return false;
            case 21: return false;
            case 22: return false;
            case 23: return false;
            case 24: return false;
            case 25: return false;
            case 26: return false;
            case 27: return false;
            case 28: F_count_sel_change = Value; return true ;
            case 29: return false;
            case 30: F_level_event = Value; return true ;
            case 31: F_level_inc_on_event_kind = (byte)Value; return true ;
            case 32: return false;
            case 33: F_suspended_count = Value; return true ;
            case 34: return false;
            case 35: return false;
            case 36: return false;
            case 37: return false;
            // In_long_operation is stored as a full int with no narrowing, unlike Current_event
            // just below.
            case 38: F_In_long_operation = Value; return true ;
            case 39: F_Current_event = (byte)Value; return true ;
            case 40: return false;
            case 41: return false;
            case 42: return false;
            case 43: F_local_form_state = (byte)Value; return true ;
            case 44: return false;
            case 45: return false;
            case 46: return false;
            case 47: return false;
            case 48: return false;
            case 49: return false;
            case 50: return false;
            case 51: return false;
            case 52: return false;
            case 53: return false;
            case 54: return false;
            } // end switch
         return false ;
         }
      /// <summary>
      /// No field in this class is written from a double: every index, valid or not, returns false
      /// and nothing is stored.
      /// </summary>
      public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
         {
         switch (index)
            {
            case 0: return false;
            case 1: return false;
            case 2: return false;
            case 3: return false;
            case 4: return false;
            case 5: return false;
            case 6: return false;
            case 7: return false;
            case 8: return false;
            case 9: return false;
            case 10: return false;
            case 11: return false;
            case 12: return false;
            case 13: return false;
            case 14: return false;
            case 15: return false;
            case 16: return false;
            case 17: return false;
            case 18: return false;
            case 19: return false;
            case 20: return false;
            case 21: return false;
            case 22: return false;
            case 23: return false;
            case 24: return false;
            case 25: return false;
            case 26: return false;
            case 27: return false;
            case 28: return false;
            case 29: return false;
            case 30: return false;
            case 31: return false;
            case 32: return false;
            case 33: return false;
            case 34: return false;
            case 35: return false;
            case 36: return false;
            case 37: return false;
            case 38: return false;
            case 39: return false;
            case 40: return false;
            case 41: return false;
            case 42: return false;
            case 43: return false;
            case 44: return false;
            case 45: return false;
            case 46: return false;
            case 47: return false;
            case 48: return false;
            case 49: return false;
            case 50: return false;
            case 51: return false;
            case 52: return false;
            case 53: return false;
            case 54: return false;
            } // end switch
         return false ;
         }
      /// <summary>
      /// Like the other setters, the assigning cases return true once they have stored the
      /// string, and every other case returns false.
      /// </summary>
      public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
         {
         switch (index)
            {
            // Each case stores Value exactly as passed. A null Value is kept as null, and
            // RTTI_object_get_string will then return null for that index.
            case 0: F_Alias = Value; return true ;
            case 1: return false;
            case 2: return false;
            case 3: return false;
            case 4: return false;
            case 5: return false;
            case 6: F_local_caption = Value; return true ;
            case 7: return false;
            case 8: return false;
            case 9: return false;
            case 10: return false;
            case 11: return false;
            case 12: return false;
            case 13: return false;
            case 14: return false;
            case 15: return false;
            case 16: return false;
            case 17: return false;
            case 18: return false;
            case 19: return false;
            case 20: F_menu_alias = Value; return true ;
            case 21: return false;
            case 22: return false;
            case 23: return false;
            case 24: F_Current_column = Value; return true ;
            case 25: return false;
            case 26: return false;
            case 27: return false;
            case 28: return false;
            case 29: return false;
            case 30: return false;
            case 31: return false;
            case 32: return false;
            case 33: return false;
            case 34: return false;
            case 35: return false;
            case 36: return false;
            case 37: return false;
            case 38: return false;
            case 39: return false;
            case 40: F_Alias_current_event = Value; return true ;
            case 41: return false;
            case 42: return false;
            case 43: return false;
            case 44: return false;
            case 45: return false;
            case 46: F_Answer = Value; return true ;
            case 47: return false;
            case 48: return false;
            case 49: return false;
            case 50: return false;
            case 51: F_Sender_alias = Value; return true ;
            case 52: return false;
            case 53: return false;
            case 54: return false;
            } // end switch
         return false ;
         }
      /// <summary>
      /// Hides the base Write with a typed version that casts the inherited write field to this
      /// class. The cast throws InvalidCastException if write holds an object of another type. A
      /// normal instance points Write at itself, while the NONE instance points it at the dummy.
      /// </summary>
      public new C_Long_operation Write
         {
         get { return (C_Long_operation)(write) ; }
         set { write = value ; }
         }

      /// <summary>
      /// Builds a fully initialized object. It creates the instance (whose constructor installs the
      /// method set), attaches hard and weak Ref_obj links, points Write at the object itself, and
      /// then fills every field. It returns the hard link, not the object, so callers reach the
      /// instance through .Obj.
      /// </summary>
      public static Ref_obj New()
      {
         C_Long_operation ret_val = new C_Long_operation();
         // The hard link is created with a second argument of 0 here but 2 in New_nofields, while
         // the weak link uses 1 in both factories.
         ret_val.hard_link = new Ref_obj(ret_val, 0);
         ret_val.weak_link = new Ref_obj(ret_val, 1);
         ret_val.Write    = ret_val;
         // Field filling comes last, after the links and Write are in place.
         Do_init_fields(ret_val);
         return ret_val.hard_link;
      }
      /// <summary>
      /// Gives every field a starting value: strings become empty, numbers 0, flags false, object
      /// references the hard link of the matching class's NONE instance, and lists and structures
      /// are freshly created. It dereferences the NONE instances of C_Control, C_Screen,
      /// C_Geometry.St_rect, C_Form, C_Button, C_Long_operation and AL4_object. Each of these must
      /// exist before this runs, or a NullReferenceException is thrown.
      /// </summary>
      public static void Do_init_fields(C_Long_operation Result)
      {
         Result.F_Alias = "";
         // Child and the other DynAObjHard lists are each given the hard link of their element
         // class's NONE instance when created.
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
         // Bounds and screen rectangle each get a separate St_rect.New result, while the monitor
         // list starts from the St_rect NONE link.
         Result.F_local_form_bounds = C_Geometry.St_rect.New();
         Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
         Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
         Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
         Result.F_local_form_visible = false;
         Result.F_reason_closing = 0;
         Result.F_Closed = false;
         Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
         Result.F_menu_alias = "";
         Result.F_tracking_menu_sel = false;
         Result.F_columns = new DynAInt();
         Result.F_aliases = new DynAStr();
         Result.F_Current_column = "";
         Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
         Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
         Result.F_Key = C_Form.St_key_info.New();
         Result.F_count_sel_change = 0;
         Result.F_any_change_handling = false;
         Result.F_level_event = 0;
         Result.F_level_inc_on_event_kind = 0;
         Result.F_need_any_change = false;
         Result.F_suspended_count = 0;
         Result.F_any_change_while_suspended = false;
         Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
         Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
         // The only flag this method starts at true; every other boolean field starts false.
         Result.F_Can_stop_long_operation = true;
         Result.F_In_long_operation = 0;
         Result.F_Current_event = 0;
         Result.F_Alias_current_event = "";
         // This line reads NoneObj_C_Long_operation.hard_link, so Do_init_fields fails with a
         // NullReferenceException until init_class_C_Long_operation has run. init_class avoids
         // calling itself in a loop by building its instances with New_nofields, which never
         // reaches this line.
         Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link;
         Result.F_loaded_bounds = false;
         Result.F_local_form_state = 0;
         Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
         Result.F_Ready = false;
         Result.F_Answer = "";
         Result.F_Finished = false;
         Result.F_Visible = false;
         Result.F_Parent_ = AL4_object.NoneObj_AL4_object.hard_link;
         Result.F_Sender_alias = "";
         Result.F_Cancelled = false;
         // Each object gets its own date-time structure from a separate St_date_time.New call.
         Result.F_last_indic = C_Date_time.St_date_time.New();
      }
      /// <summary>
      /// Builds an instance with its links and Write set but skips Do_init_fields. Fields therefore
      /// keep their declared initializers or language defaults: F_Sender_alias is an empty string,
      /// the bool fields declared here are false and the Ref_obj fields are null.
      /// init_class_C_Long_operation uses it for the NONE and dummy instances.
      /// </summary>
      public static Ref_obj New_nofields()
      {
         C_Long_operation ret_val = new C_Long_operation();
         ret_val.hard_link    = new Ref_obj(ret_val, 2);
         ret_val.weak_link    = new Ref_obj(ret_val, 1);
         ret_val.Write    = ret_val;
         return ret_val.hard_link;
      }

      /// <summary>
      /// Creates a fully initialized object through New, then registers it with owner through
      /// Owned_by. It returns the same hard link that New produced.
      /// </summary>
      public static Ref_obj New_owned(Ref_obj owner)
      {
         Ref_obj rslt_value = New();
         rslt_value.Obj.Owned_by(owner);
         return rslt_value;
      }

      /// <summary>
      /// Sets up the class-level NONE and dummy instances and must run before any call to New. It
      /// builds both with New_nofields, marks the NONE one with a -1 link count and Is_NONE_object,
      /// and redirects its Write to the dummy. Finally it replaces both method sets with the
      /// do-nothing Noneclass version.
      /// </summary>
      public static void init_class_C_Long_operation()
         {
         NoneObj_C_Long_operation = (C_Long_operation)(New_nofields().Obj);
         // A link count of -1 marks the NONE instance's hard link differently from the links that
         // New creates.
         NoneObj_C_Long_operation.hard_link.Count = -1;
         NoneObj_C_Long_operation.Is_NONE_object = true;
         DummyObj_C_Long_operation = (C_Long_operation)(New_nofields().Obj);
         // After this, writes made through the NONE instance's Write reach the dummy, so the
         // shared NONE object's own fields stay as New_nofields left them.
         NoneObj_C_Long_operation.Write = DummyObj_C_Long_operation ;
         // These replace the Methods_C_Long_operation sets installed by the constructor, so method
         // calls on either instance do nothing.
         NoneObj_C_Long_operation.DO = new Noneclass_C_Long_operation(NoneObj_C_Long_operation);
         DummyObj_C_Long_operation.DO = new Noneclass_C_Long_operation(DummyObj_C_Long_operation);
         }
      /// <summary>
      /// Gives the reflection layer the NONE instance of the C_Form base.
      /// </summary>
      public override AL4_object NONE_base_obj() { return C_Form.NoneObj_C_Form ; }
      /// <summary>
      /// Returns this class's own NONE hard link. It is null if called before
      /// init_class_C_Long_operation.
      /// </summary>
      public override Ref_obj NONE_obj_instance() { return NoneObj_C_Long_operation.hard_link ; }
      // ================================== Object referencing ==================================
      // Object referencing
      public Methods_C_Long_operation Do { get { return DO as Methods_C_Long_operation ; } }
      /// <summary>
      /// Declared with an initializer, so objects from New_nofields also start with an empty
      /// string; Do_init_fields sets it to empty again. Reflection uses index 51.
      /// </summary>
      public string F_Sender_alias = "" /* TYPE: String */;
      /// <summary>
      /// Each construction installs a fresh method set bound to this object.
      /// init_class_C_Long_operation overwrites it for the NONE and dummy instances.
      /// </summary>
      public C_Long_operation()
      {
         DO = new Methods_C_Long_operation(this);
      }
      }



   public partial class C_Long_operation
      {
      /// <summary>
      /// Reads neither argument and returns the NONE instance's hard link.
      /// </summary>
      public static Ref_obj M_do_long_operation_synchronously(Ref_obj X_Caller, Ref_obj X_Exist)
         {
         // Local Variable declarations
         Ref_obj V_Op = NoneObj_C_Long_operation.hard_link;
         return V_Op;
         } // END M_do_long_operation_synchronously
      /// <summary>
      /// Returns true on every call.
      /// </summary>
      public static bool M_Continue_now()
         {
         // Local Variable declarations
         bool Result = false ;
         Result = true;
         return Result;
         } // END M_Continue_now
      } // END C_Long_operation
      
   /// <summary>
   /// Method set used by the NONE and dummy instances. Every void override has an empty body, so
   /// calls through Do on those objects change nothing and raise nothing. Because it derives from
   /// Methods_C_Long_operation, the Do property's as-cast still succeeds for them.
   /// </summary>
   public class Noneclass_C_Long_operation : Methods_C_Long_operation
      {
      public Noneclass_C_Long_operation(C_Long_operation obj_this) : base(obj_this) {}
		public override void Erase()
			{
			}
		public override void M_Set_description(string X_D)
			{
			}
		public override void M_Set_stage(string X_D)
			{
			}
		public override void M_Set_progress(int X_P)
			{
			}
		public override void M_Show()
			{
			}
		public override void M_Indicate()
			{
			}
		public override void M_in_progress(string X_Stage, double X_Percent)
			{
			}
		public override bool M_can_show()
			{
         // The NONE and dummy instances report false here, so they never count as showable.
         return false ;
			}
		 }
   }

namespace AL4_project
{
   using AL4;
   /// <summary>
   /// Method holder for C_Mathematics objects. It keeps its target in This_obj, and THIS casts that
   /// target back to C_Mathematics.
   /// </summary>
   public class Methods_C_Mathematics : Methods_AL4_object
   {
      // Object referencing
      public C_Mathematics THIS { get { return (C_Mathematics)(This_obj) ; } }
      // Constructor
      public Methods_C_Mathematics(C_Mathematics obj_this) { This_obj = obj_this ; }
      /// <summary>
      /// Leaves This_obj unassigned, so the target has to be set elsewhere before THIS is used.
      /// </summary>
      public Methods_C_Mathematics() { }
   } // END Methods_C_Mathematics
}
