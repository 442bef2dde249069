/*
 * Defines a form subclass whose instances expose 53 indexed fields to a generic reflection layer,
 * plus the placeholder objects that the class and its siblings use in place of null references.
 * Ordinary instances come from New, which builds the hard and weak Ref_obj links, points Write at
 * the object itself and fills every field through Do_init_fields; New_owned adds an owner on top.
 * NoneObj_C_View_diagram and DummyObj_C_View_diagram stay null until init_class_C_View_diagram
 * runs. That method builds both objects and swaps their method tables for the inert
 * Noneclass_C_View_diagram. The RTTI_ overrides form one table spread over several switches: name,
 * info, getter and setters all key on the same index, so a field must keep its position in every
 * one of them.
 */
using System;
using AL4_project;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// None of the F_ fields behind indices 0 to 46 is declared in this non-partial class, so they
    /// come from an ancestor. Indices 48 to 51 cover the members this class adds. Index 47 and
    /// index 52 are both named DATA and both read this class's static DATA.
    /// </summary>
    public class C_View_diagram : C_Form
    {
        static public int First_localize_item = 0;
        /// <summary>
        /// Shared placeholder of this class, null until init_class_C_View_diagram runs. After that,
        /// its hard link's Count is -1, Is_NONE_object is true, its write target is the dummy and
        /// its methods are the empty ones from Noneclass_C_View_diagram.
        /// </summary>
        static public C_View_diagram NoneObj_C_View_diagram;
        /// <summary>
        /// Companion of the none object. init_class_C_View_diagram makes it the none object's write
        /// target, so anything assigned through NoneObj_C_View_diagram.Write lands on this object
        /// and leaves the none object unchanged.
        /// </summary>
        static public C_View_diagram DummyObj_C_View_diagram;
        /// <summary>
        /// Reference to a C_Paintbox. Do_init_fields starts it at C_Paintbox's none object, never
        /// null. It is reported at reflection index 48, which every setter refuses and
        /// RTTI_object_get_string returns as empty.
        /// </summary>
        public AL4.Ref_obj F_Pbox;
        /// <summary>
        /// Reference to a C_Draw_diagram, started at that class's none object by Do_init_fields. It
        /// is reported at reflection index 49 but cannot be read or written through the string,
        /// bool, int or real accessors.
        /// </summary>
        public AL4.Ref_obj F_Painter;
        /// <summary>
        /// Reference to a C_Ide_al4, started at that class's none object by Do_init_fields. It is
        /// reported at reflection index 50, and like 48 and 49 it is visible only through
        /// RTTI_object_info_field and the name lookup.
        /// </summary>
        public AL4.Ref_obj F_Ide_;
        /// <summary>
        /// Static table reported at both index 47 and index 52. For What 4, both indices return its
        /// Count, and they are the only indices whose What 2 answer is 1. Being static, it is
        /// shared by every instance, including the none and dummy objects.
        /// </summary>
        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] { "" });
        /// <summary>
        /// Fixed per-class code: every instance, placeholders included, reports the same value,
        /// whatever state its fields are in.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 57;
        }

        /// <summary>
        /// Must match the switches below, which cover indices 0 through 52. A caller looping from 0
        /// to count minus 1 reaches every entry, and any index past 52 falls through to the empty
        /// defaults of each method.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 53;
        }

        /// <summary>
        /// Maps an index to the field name without the F_ prefix of the backing member; for
        /// example, index 51 gives Path, which is stored in F_Path. A negative or too-large index
        /// returns an empty string instead of throwing.
        /// </summary>
        public override String RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0:
                    return "Alias";
                case 1:
                    return "Child";
                case 2:
                    return "Handle";
                case 3:
                    return "Screen_";
                case 4:
                    return "in_construct";
                case 5:
                    return "local_window_handle";
                case 6:
                    return "local_caption";
                case 7:
                    return "No_frame";
                case 8:
                    return "No_borders";
                case 9:
                    return "Custom_colors";
                case 10:
                    return "Custom_foreground";
                case 11:
                    return "Custom_background";
                case 12:
                    return "local_form_bounds";
                case 13:
                    return "local_monitors";
                case 14:
                    return "local_screen_rectangle";
                case 15:
                    return "sender_";
                case 16:
                    return "local_form_visible";
                case 17:
                    return "reason_closing";
                case 18:
                    return "Closed";
                case 19:
                    return "current_modal_dialog_";
                case 20:
                    return "menu_alias";
                case 21:
                    return "tracking_menu_sel";
                case 22:
                    return "columns";
                case 23:
                    return "aliases";
                case 24:
                    return "Current_column";
                case 25:
                    return "Default_button";
                case 26:
                    return "Cancel_button";
                case 27:
                    return "Key";
                case 28:
                    return "count_sel_change";
                case 29:
                    return "any_change_handling";
                case 30:
                    return "level_event";
                case 31:
                    return "level_inc_on_event_kind";
                case 32:
                    return "need_any_change";
                case 33:
                    return "suspended_count";
                case 34:
                    return "any_change_while_suspended";
                case 35:
                    return "grayable";
                case 36:
                    return "can_hide";
                case 37:
                    return "Can_stop_long_operation";
                case 38:
                    return "In_long_operation";
                case 39:
                    return "Current_event";
                case 40:
                    return "Alias_current_event";
                case 41:
                    return "long_operation_";
                case 42:
                    return "loaded_bounds";
                case 43:
                    return "local_form_state";
                case 44:
                    return "parent_form_";
                case 45:
                    return "Ready";
                case 46:
                    return "Answer";
                // Indices 47 and 52 share this name, so a search by name that stops at the first
                // match finds 47. Both entries report the same information, because both read the
                // one static DATA.
                case 47:
                    return "DATA";
                // First of the entries for members added by this class. Indices 48 to 50 hold
                // object references and appear only in the name and info lookups, never in the
                // value accessors.
                case 48:
                    return "Pbox";
                case 49:
                    return "Painter";
                case 50:
                    return "Ide_";
                case 51:
                    // Path is the only member added by this class that RTTI_object_get_string and
                    // RTTI_object_set_string handle.
                    return "Path";
                case 52:
                    return "DATA";
            }
            // Reached for any index outside 0 to 52, so an unknown index reads as a nameless field
            // rather than an error.
            return "";
        }

        /// <summary>
        /// Answers one of five questions about the field at index, chosen by What from 0 to 4. Any
        /// other What, or an index outside 0 to 52, yields 0. What 1 is 1 exactly for the
        /// collection fields (1, 13, 22, 23, 35, 36, 47, 52), and for those What 4 returns the
        /// collection's live Count; scalar fields answer 0 to What 4.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // What 3 is 1 for every field whose name starts with a capital letter, such as
                // Alias, Closed or Path. It is 0 for every lower-case one, such as in_construct or
                // local_caption, and the table keeps this pattern across all 53 entries.
                case 0:
                    switch (What)
                    {
                        case 0:
                            // What 0 answers 5 here, as it does for each of the seven indices that
                            // the string getter and string setter handle (0, 6, 20, 24, 40, 46,
                            // 51).
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    // A What outside 0 to 4 breaks out of the inner switch to the final return 0,
                    // the same answer an unknown index gets.
                    break;
                case 1:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            // Counted at call time, so the answer follows controls added to or
                            // removed from F_Child. Objects made by New_nofields never pass
                            // through Do_init_fields, so on them this depends on whatever F_Child
                            // holds.
                            return F_Child.Count;
                    }
                    break;
                case 2:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 3:
                    switch (What)
                    {
                        case 0:
                            return 9;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 4:
                    switch (What)
                    {
                        case 0:
                            // What 0 is 1 for exactly the thirteen indices that
                            // RTTI_object_set_bool writes, and for no other index.
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 5:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 6:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 7:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 8:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 9:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 10:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 11:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 12:
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 13:
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            // Live count of the monitor rectangles held in F_local_monitors; the
                            // array is created empty-handed by Do_init_fields with the none
                            // St_rect.
                            return F_local_monitors.Count;
                    }
                    break;
                case 14:
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 15:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 16:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 17:
                    switch (What)
                    {
                        case 0:
                            // reason_closing is one of the four fields that RTTI_object_set_int
                            // narrows with a byte cast. These four report 113, 119 or 120 as their
                            // What 0 code, where the other integer fields report 3.
                            return 113;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 18:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 19:
                    switch (What)
                    {
                        case 0:
                            return 11;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 20:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 21:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 22:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            // columns and aliases are collections that no setter writes; their
                            // sizes are visible only through this What 4 answer.
                            return F_columns.Count;
                    }
                    break;
                case 23:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return F_aliases.Count;
                    }
                    break;
                case 24:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 25:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 26:
                    switch (What)
                    {
                        case 0:
                            return 21;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 27:
                    switch (What)
                    {
                        case 0:
                            return 122;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 28:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 29:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 30:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 31:
                    switch (What)
                    {
                        case 0:
                            return 119;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 32:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 33:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 34:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 35:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            // grayable and can_hide report their counts here. Do_init_fields gives
                            // each its own DynAObjHard, so the two lists are independent.
                            return F_grayable.Count;
                    }
                    break;
                case 36:
                    switch (What)
                    {
                        case 0:
                            return 12;
                        case 1:
                            return 1;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return F_can_hide.Count;
                    }
                    break;
                case 37:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 38:
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 39:
                    switch (What)
                    {
                        case 0:
                            return 119;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 40:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 41:
                    switch (What)
                    {
                        case 0:
                            return 58;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 42:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 43:
                    switch (What)
                    {
                        case 0:
                            return 120;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 44:
                    switch (What)
                    {
                        case 0:
                            return 11;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 45:
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 46:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 47:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 1;
                        case 2:
                            // What 2 is 1 only at the two DATA indices, 47 and 52; every other
                            // field answers 0.
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            // Counts this class's static DATA table, not a per-instance list, so
                            // every C_View_diagram gives the same answer for index 47 and for
                            // index 52.
                            return DATA.Count;
                    }
                    break;
                case 48:
                    switch (What)
                    {
                        case 0:
                            return 20;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 49:
                    switch (What)
                    {
                        case 0:
                            return 95;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 50:
                    switch (What)
                    {
                        case 0:
                            return 6;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 51:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 52:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 1;
                        case 2:
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            return DATA.Count;
                    }
                    break;
            }
            // Default for an unknown index and for any What outside 0 to 4.
            return 0;
        }

        /// <summary>
        /// Returns the string value for the seven string fields it knows: Alias, local_caption,
        /// menu_alias, Current_column, Alias_current_event, Answer and Path. Every other index,
        /// including string collections and out-of-range values, returns an empty string. An empty
        /// result therefore cannot, on its own, tell an empty field from a field this method does
        /// not handle.
        /// </summary>
        public override String RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    // Returned as stored; if F_Alias was set to null through
                    // RTTI_object_set_string, the caller receives null rather than an empty
                    // string.
                    return F_Alias;
                case 1:
                    return "";
                case 2:
                    return "";
                case 3:
                    return "";
                case 4:
                    return "";
                case 5:
                    return "";
                case 6:
                    return F_local_caption;
                case 7:
                    return "";
                case 8:
                    return "";
                case 9:
                    return "";
                case 10:
                    return "";
                case 11:
                    return "";
                case 12:
                    return "";
                case 13:
                    return "";
                case 14:
                    return "";
                case 15:
                    return "";
                case 16:
                    return "";
                case 17:
                    return "";
                case 18:
                    return "";
                case 19:
                    return "";
                case 20:
                    return F_menu_alias;
                case 21:
                    return "";
                case 22:
                    return "";
                case 23:
                    return "";
                case 24:
                    return F_Current_column;
                case 25:
                    return "";
                case 26:
                    return "";
                case 27:
                    return "";
                case 28:
                    return "";
                case 29:
                    return "";
                case 30:
                    return "";
                case 31:
                    return "";
                case 32:
                    return "";
                case 33:
                    return "";
                case 34:
                    return "";
                case 35:
                    return "";
                case 36:
                    return "";
                case 37:
                    return "";
                case 38:
                    return "";
                case 39:
                    return "";
                case 40:
                    return F_Alias_current_event;
                case 41:
                    return "";
                case 42:
                    return "";
                case 43:
                    return "";
                case 44:
                    return "";
                case 45:
                    return "";
                case 46:
                    // Answer is the last inherited field readable as a string; indices 47 to 50
                    // all fall into the empty-string branch.
                    return F_Answer;
                case 47:
                    return "";
                case 48:
                    return "";
                case 49:
                    return "";
                case 50:
                    return "";
                case 51:
                    // F_Path starts empty through both its declaration and Do_init_fields, so this
                    // is empty until something assigns it.
                    return F_Path;
                case 52:
                    return "";
            }
            // Out-of-range indices end here with an empty string, the same result as the
            // non-string fields above.
            return "";
        }

        /// <summary>
        /// Writes Value into the bool field at index and returns true. For any index that is not
        /// one of the thirteen writable flags (4, 7, 8, 9, 16, 18, 21, 29, 32, 34, 37, 42, 45), it
        /// returns false and changes nothing.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    return false;
                case 3:
                    return false;
                case 4:
                    // The value is stored directly with no further action. Nothing else on the
                    // form reacts when this flag changes through the reflection path.
                    F_in_construct = Value;
                    return true;
                case 5:
                    return false;
                case 6:
                    return false;
                case 7:
                    F_No_frame = Value;
                    return true;
                case 8:
                    F_No_borders = Value;
                    return true;
                case 9:
                    F_Custom_colors = Value;
                    return true;
                case 10:
                    return false;
                case 11:
                    return false;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                case 16:
                    F_local_form_visible = Value;
                    return true;
                case 17:
                    return false;
                case 18:
                    // Closed can be set or cleared freely here; the setter does not compare the
                    // new value with the old one.
                    F_Closed = Value;
                    return true;
                case 19:
                    return false;
                case 20:
                    return false;
                case 21:
                    F_tracking_menu_sel = Value;
                    return true;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    return false;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    return false;
                case 29:
                    F_any_change_handling = Value;
                    return true;
                case 30:
                    return false;
                case 31:
                    return false;
                case 32:
                    F_need_any_change = Value;
                    return true;
                case 33:
                    return false;
                case 34:
                    F_any_change_while_suspended = Value;
                    return true;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    F_Can_stop_long_operation = Value;
                    return true;
                case 38:
                    return false;
                case 39:
                    return false;
                case 40:
                    return false;
                case 41:
                    return false;
                case 42:
                    F_loaded_bounds = Value;
                    return true;
                case 43:
                    return false;
                case 44:
                    return false;
                case 45:
                    // Ready is the last writable flag. Indices 46 to 52 hold no bool fields, so
                    // they return false like an unknown index.
                    F_Ready = Value;
                    return true;
                case 46:
                    return false;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    return false;
                case 52:
                    return false;
            }
            // An index outside 0 to 52 leaves the object untouched and reports false.
            return false;
        }

        /// <summary>
        /// Writes the integer fields at indices 2, 5, 10, 11, 17, 28, 30, 31, 33, 38, 39 and 43,
        /// returning true. Any other index returns false without touching the object. Four of these
        /// fields (17, 31, 39, 43) are stored as bytes.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    // Handle is written as a plain int with no check against the window system, so
                    // a reflected value replaces whatever handle the form held.
                    F_Handle = Value;
                    return true;
                case 3:
                    return false;
                case 4:
                    return false;
                case 5:
                    F_local_window_handle = Value;
                    return true;
                case 6:
                    return false;
                case 7:
                    return false;
                case 8:
                    return false;
                case 9:
                    return false;
                case 10:
                    F_Custom_foreground = Value;
                    return true;
                case 11:
                    F_Custom_background = Value;
                    return true;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                case 16:
                    return false;
                case 17:
                    // The cast keeps only the low 8 bits. In the default unchecked context, a
                    // Value of 300 is stored as 44 and -1 as 255, and the method still returns
                    // true.
                    F_reason_closing = (byte)Value;
                    return true;
                case 18:
                    return false;
                case 19:
                    return false;
                case 20:
                    return false;
                case 21:
                    return false;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    return false;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    F_count_sel_change = Value;
                    return true;
                case 29:
                    return false;
                case 30:
                    F_level_event = Value;
                    return true;
                case 31:
                    // Narrowed to a byte like reason_closing, so the true result does not mean
                    // Value fit into 0 to 255.
                    F_level_inc_on_event_kind = (byte)Value;
                    return true;
                case 32:
                    return false;
                case 33:
                    F_suspended_count = Value;
                    return true;
                case 34:
                    return false;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    return false;
                case 38:
                    F_In_long_operation = Value;
                    return true;
                case 39:
                    // Same byte narrowing: Current_event keeps Value modulo 256, for example 257
                    // becomes 1.
                    F_Current_event = (byte)Value;
                    return true;
                case 40:
                    return false;
                case 41:
                    return false;
                case 42:
                    return false;
                case 43:
                    // local_form_state is the last byte-sized field; its What 0 code is 120,
                    // unlike the 119 of indices 31 and 39.
                    F_local_form_state = (byte)Value;
                    return true;
                case 44:
                    return false;
                case 45:
                    return false;
                case 46:
                    return false;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    return false;
                case 52:
                    return false;
            }
            // Reached only for an index outside 0 to 52; it returns false and leaves the object
            // unchanged.
            return false;
        }

        /// <summary>
        /// No field of this class accepts a real value. All 53 indices, and any index outside that
        /// range, return false and leave the object unchanged.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    return false;
                case 3:
                    return false;
                case 4:
                    return false;
                case 5:
                    return false;
                case 6:
                    return false;
                case 7:
                    return false;
                case 8:
                    return false;
                case 9:
                    return false;
                case 10:
                    return false;
                case 11:
                    return false;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                case 16:
                    return false;
                case 17:
                    return false;
                case 18:
                    return false;
                case 19:
                    return false;
                case 20:
                    return false;
                case 21:
                    return false;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    return false;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    return false;
                case 29:
                    return false;
                case 30:
                    return false;
                case 31:
                    return false;
                case 32:
                    return false;
                case 33:
                    return false;
                case 34:
                    return false;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    return false;
                case 38:
                    return false;
                case 39:
                    return false;
                case 40:
                    return false;
                case 41:
                    return false;
                case 42:
                    return false;
                case 43:
                    return false;
                case 44:
                    return false;
                case 45:
                    return false;
                case 46:
                    return false;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    return false;
                case 52:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Mirror of RTTI_object_get_string. The same seven indices are writable, and each
        /// assignment returns true. All other indices return false, including the string collection
        /// aliases at 23 and DATA at 47 and 52. A null Value is stored as given, after which the
        /// getter returns null for that index.
        /// </summary>
        public override bool RTTI_object_set_string(int index, String Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    // Alias is replaced outright; nothing in this class reacts to the change or
                    // checks the new name against other forms.
                    F_Alias = Value;
                    return true;
                case 1:
                    return false;
                case 2:
                    return false;
                case 3:
                    return false;
                case 4:
                    return false;
                case 5:
                    return false;
                case 6:
                    F_local_caption = Value;
                    return true;
                case 7:
                    return false;
                case 8:
                    return false;
                case 9:
                    return false;
                case 10:
                    return false;
                case 11:
                    return false;
                case 12:
                    return false;
                case 13:
                    return false;
                case 14:
                    return false;
                case 15:
                    return false;
                case 16:
                    return false;
                case 17:
                    return false;
                case 18:
                    return false;
                case 19:
                    return false;
                case 20:
                    F_menu_alias = Value;
                    return true;
                case 21:
                    return false;
                case 22:
                    return false;
                case 23:
                    return false;
                case 24:
                    F_Current_column = Value;
                    return true;
                case 25:
                    return false;
                case 26:
                    return false;
                case 27:
                    return false;
                case 28:
                    return false;
                case 29:
                    return false;
                case 30:
                    return false;
                case 31:
                    return false;
                case 32:
                    return false;
                case 33:
                    return false;
                case 34:
                    return false;
                case 35:
                    return false;
                case 36:
                    return false;
                case 37:
                    return false;
                case 38:
                    return false;
                case 39:
                    return false;
                case 40:
                    F_Alias_current_event = Value;
                    return true;
                case 41:
                    return false;
                case 42:
                    return false;
                case 43:
                    return false;
                case 44:
                    return false;
                case 45:
                    return false;
                case 46:
                    F_Answer = Value;
                    return true;
                case 47:
                    return false;
                case 48:
                    return false;
                case 49:
                    return false;
                case 50:
                    return false;
                case 51:
                    // Path can be set here without going through M_Load_file, so setting it does
                    // not load anything by itself.
                    F_Path = Value;
                    return true;
                case 52:
                    return false;
            }
            // Out-of-range indices end here, returning false with no change.
            return false;
        }

        /// <summary>
        /// Typed view of the inherited write reference, hiding the base Write with this derived
        /// type. New and New_nofields point it at the object itself, while
        /// init_class_C_View_diagram points the none object's at the dummy. The getter's cast
        /// throws InvalidCastException if write holds an object of another class.
        /// </summary>
        new public C_View_diagram Write
        {
            get { return (C_View_diagram)write; }
            set { write = value; }
        }
        /// <summary>
        /// Creates a fully initialised instance and returns its hard link. The steps run in order:
        /// links first, then Write, then fields. Do_init_fields only assigns F_ members and reads
        /// other classes' none objects, so it does not depend on Write having been set first.
        /// </summary>
        public static AL4.Ref_obj New()
        {
            C_View_diagram tmp = new C_View_diagram();
            // The hard link and the weak link wrap the same object but are built with different
            // second arguments: 0 for the hard link and 1 for the weak one.
            tmp.hard_link = new AL4.Ref_obj(tmp, 0);
            tmp.weak_link = new AL4.Ref_obj(tmp, 1);
            // Points the object's write target at itself; only the none object is later redirected
            // elsewhere.
            tmp.Write = tmp;

            // Without this call the object would keep only its declared initial values, which is
            // what New_nofields produces.
            Do_init_fields(tmp);

            // Callers receive the link, not the object; New_owned and init_class_C_View_diagram
            // reach the object itself through Obj.
            return tmp.hard_link;
        }
        /// <summary>
        /// Sets the 51 instance fields in the order of the reflection table, 0 to 46 and then 48 to
        /// 51, leaving out only the static DATA. Object references get their class's none object
        /// rather than null, and each object array is built with the none object of its element
        /// class. Every NoneObj_ read here must already exist: if one is still null, reading its
        /// hard_link throws NullReferenceException.
        /// </summary>
        static public void Do_init_fields(C_View_diagram Result)
        {
            Result.F_Alias = "";
            // Child, grayable and can_hide each get their own DynAObjHard, all three built with
            // the none control's hard link.
            Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            Result.F_Handle = 0;
            // The screen reference starts at C_Screen's none object, so code reading F_Screen_
            // right after New sees a placeholder, not null.
            Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
            Result.F_in_construct = false;
            Result.F_local_window_handle = 0;
            Result.F_local_caption = "";
            Result.F_No_frame = false;
            Result.F_No_borders = false;
            Result.F_Custom_colors = false;
            Result.F_Custom_foreground = 0;
            Result.F_Custom_background = 0;
            // local_form_bounds and local_screen_rectangle each take the result of their own
            // St_rect.New() call. local_monitors is instead an array built with the none St_rect.
            Result.F_local_form_bounds = C_Geometry.St_rect.New();
            Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
            Result.F_local_screen_rectangle = C_Geometry.St_rect.New();
            Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
            Result.F_local_form_visible = false;
            Result.F_reason_closing = 0;
            Result.F_Closed = false;
            // current_modal_dialog_ and parent_form_ both start at C_Form's none object, the same
            // value NONE_base_obj returns.
            Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_menu_alias = "";
            Result.F_tracking_menu_sel = false;
            // columns holds integers and aliases holds strings. Unlike the object arrays, both are
            // built without a none object.
            Result.F_columns = new AL4.DynAInt();
            Result.F_aliases = new AL4.DynAStr();
            Result.F_Current_column = "";
            Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
            // Key takes the result of St_key_info.New(), like the rectangles above, instead of a
            // none object.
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
            // The only flag that starts true; every other bool set here starts false.
            Result.F_Can_stop_long_operation = true;
            Result.F_In_long_operation = 0;
            Result.F_Current_event = 0;
            Result.F_Alias_current_event = "";
            // long_operation_ starts at C_Long_operation's none object, while In_long_operation
            // starts at 0.
            Result.F_long_operation_ = C_Long_operation.NoneObj_C_Long_operation.hard_link;
            Result.F_loaded_bounds = false;
            Result.F_local_form_state = 0;
            Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_Ready = false;
            Result.F_Answer = "";
            // The three reference fields this class adds start at the none objects of C_Paintbox,
            // C_Draw_diagram and C_Ide_al4, so those none objects must exist before New is called.
            Result.F_Pbox = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            Result.F_Painter = C_Draw_diagram.NoneObj_C_Draw_diagram.hard_link;
            Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
            // Repeats the empty value F_Path already gets from its declaration, so both
            // construction paths agree on it.
            Result.F_Path = "";
        }

        /// <summary>
        /// Builds an instance with links and Write set but skips Do_init_fields, leaving every
        /// field at its declared initial value. init_class_C_View_diagram uses it for both
        /// placeholders. The hard link gets 2 as its second Ref_obj argument, where New uses 0.
        /// </summary>
        public static AL4.Ref_obj New_nofields()
        {
            C_View_diagram tmp = new C_View_diagram();
            tmp.hard_link = new AL4.Ref_obj(tmp, 2);
            tmp.weak_link = new AL4.Ref_obj(tmp, 1);
            tmp.Write = tmp;

            return tmp.hard_link;
        }

        /// <summary>
        /// Same as New, followed by a call to Owned_by with owner on the new object. The object is
        /// reached through result.Obj and cast to AL4_object.
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            AL4.Ref_obj result = New();
            ((AL4.AL4_object)result.Obj).Owned_by(owner);
            // Returns the same hard link New produced, now with its owner recorded.
            return result;
        }

        /// <summary>
        /// Builds this class's two placeholders; NoneObj_C_View_diagram and DummyObj_C_View_diagram
        /// stay null until it runs. The steps run in a fixed order: create and mark the none
        /// object, create the dummy, redirect the none object's write to the dummy, then give both
        /// a Noneclass_C_View_diagram as DO. Calling it again replaces both objects with new ones.
        /// </summary>
        public static void init_class_C_View_diagram()
        {
            NoneObj_C_View_diagram = (C_View_diagram)New_nofields().Obj;
            // The -1 is set only on the none object's hard link; the dummy's Count is left as
            // New_nofields set it.
            NoneObj_C_View_diagram.hard_link.Count = -1;
            NoneObj_C_View_diagram.Is_NONE_object = true;
            // The dummy must exist before the next line, which stores it as the none object's
            // write target.
            DummyObj_C_View_diagram = (C_View_diagram)New_nofields().Obj;
            // After this, writes through NoneObj_C_View_diagram.Write change the dummy. The
            // dummy's own write still points at itself from New_nofields.
            NoneObj_C_View_diagram.write = DummyObj_C_View_diagram;
            // The constructor already gave each object a Methods_C_View_diagram; this replaces it
            // with the inert subclass. The cast in the Do property still succeeds, because
            // Noneclass_C_View_diagram derives from Methods_C_View_diagram.
            NoneObj_C_View_diagram.DO = new Noneclass_C_View_diagram(NoneObj_C_View_diagram);
            DummyObj_C_View_diagram.DO = new Noneclass_C_View_diagram(DummyObj_C_View_diagram);
        }
        /// <summary>
        /// Returns C_Form's none object whichever instance is asked, so placeholder lookups at the
        /// base-class level get C_Form's placeholder rather than this class's.
        /// </summary>
        override public AL4.AL4_object NONE_base_obj()
        {
            return C_Form.NoneObj_C_Form;
        }
        /// <summary>
        /// Gives this class's none object's hard link regardless of which instance is asked. Before
        /// init_class_C_View_diagram runs, NoneObj_C_View_diagram is null and this throws
        /// NullReferenceException.
        /// </summary>
        override public AL4.Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_View_diagram.hard_link;
        }

        /// <summary>
        /// Typed access to the method object in DO, hiding the base Do. For objects from New it is
        /// the Methods_C_View_diagram made by the constructor; for the none and dummy objects,
        /// after init_class_C_View_diagram, it is a Noneclass_C_View_diagram.
        /// </summary>
        new public Methods_C_View_diagram Do
        {
            get { return (Methods_C_View_diagram)DO; }
        }

#pragma warning disable 0414
        /// <summary>
        /// The one instance field this class declares, exposed under the name Path at reflection
        /// index 51. Its initializer keeps it empty even on objects from New_nofields, which skip
        /// Do_init_fields.
        /// </summary>
        public string F_Path = "";
#pragma warning restore 0414 

        /// <summary>
        /// Every construction path, New and New_nofields included, runs this constructor, so each
        /// object starts with a Methods_C_View_diagram built on itself. Links and Write are set
        /// afterwards by the factory methods, not here.
        /// </summary>
        public C_View_diagram()
        {
            DO = new Methods_C_View_diagram(this);
        }
    }

    /// <summary>
    /// Method table for the none and dummy objects. Each method overridden here does nothing or
    /// returns a constant, so calls made through Do on a placeholder have no effect and return 0 or
    /// false.
    /// </summary>
    public class Noneclass_C_View_diagram : Methods_C_View_diagram
    {
        /// <summary>
        /// Passes obj_this on to the Methods_C_View_diagram constructor, the same kind of argument
        /// an ordinary instance supplies from its own constructor.
        /// </summary>
        public Noneclass_C_View_diagram(C_View_diagram obj_this)
            : base(obj_this)
        {
        }

        /// <summary>
        /// Empty, so erasing a placeholder leaves the shared none or dummy object in place.
        /// </summary>
        override public void Erase()
        {
        }
        /// <summary>
        /// Whatever Methods_C_View_diagram does before construction is skipped for placeholders.
        /// </summary>
        override public void M_before_CONSTRUCT()
        {
        }
        /// <summary>
        /// Likewise skips the after-construction step, so a placeholder stays as New_nofields left
        /// it.
        /// </summary>
        override public void M_after_CONSTRUCT()
        {
        }
        /// <summary>
        /// Ignores X_Path_f: no file is read and F_Path is not changed.
        /// </summary>
        override public void M_Load_file(string X_Path_f)
        {
        }
        /// <summary>
        /// Painting a placeholder draws nothing.
        /// </summary>
        override public void M_paint()
        {
        }
        /// <summary>
        /// Resize notifications are ignored for placeholders.
        /// </summary>
        override public void M_resize()
        {
        }
        /// <summary>
        /// Move notifications are ignored for placeholders.
        /// </summary>
        override public void M_moved()
        {
        }
        /// <summary>
        /// Returns 0 with no other action, so any caller deciding on closing from this byte gets 0
        /// for a placeholder.
        /// </summary>
        override public byte M_closing()
        {
            return 0;
        }
        /// <summary>
        /// Returns false and does nothing else for a placeholder.
        /// </summary>
        override public bool M_mouse_wheel()
        {
            return false;
        }
        /// <summary>
        /// Returns 0 and does nothing else, like M_closing.
        /// </summary>
        override public byte M_key_press()
        {
            return 0;
        }
    }
}
