/*
 * C_Checkbox is a checkbox control record that adds a checked flag and a radio group number to the
 * fields it shares with other controls, and it exposes all 25 fields to index-based reflection.
 * Callers look up a field's name and type information by index, read the string fields back, and
 * write values through the setter that matches the field's kind; each setter returns false for any
 * index it does not handle. Objects are built by New, which attaches a hard and a weak Ref_obj
 * link, points write at the object itself and fills defaults, while M_New_checkbox adds the form,
 * alias, construction and caption on top. init_class_C_Checkbox must run before M_New_checkbox or
 * NONE_obj_instance, because both read NoneObj_C_Checkbox, which is null until then.
 */
using System;
using AL4;

namespace AL4_project
{
    public class C_Checkbox : C_Control
    {
        /// <summary>
        /// Set to zero at class load and not read anywhere in this class.
        /// </summary>
        public static int First_localize_item = 0;
        /// <summary>
        /// Placeholder checkbox built by init_class_C_Checkbox without field defaults; it is
        /// flagged with Is_NONE_object and is the starting value of the result link in
        /// M_New_checkbox and the link returned by NONE_obj_instance.
        /// </summary>
        public static C_Checkbox NoneObj_C_Checkbox;
        /// <summary>
        /// Second field-less instance that init_class_C_Checkbox installs as the placeholder's
        /// write target, so writes made through NoneObj_C_Checkbox.write change this object rather
        /// than the placeholder.
        /// </summary>
        public static C_Checkbox DummyObj_C_Checkbox;
        /// <summary>
        /// Stored check flag, reflection index 22, reset to false by Do_init_fields and writable
        /// only through RTTI_object_set_bool.
        /// </summary>
        public bool F_local_checked;
        /// <summary>
        /// Radio group number, reflection index 23, starting at 0; M_radio_select does nothing when
        /// the changed box has group 0, so 0 keeps a box out of every group.
        /// </summary>
        public int F_Radio_group;
        /// <summary>
        /// Static one-element string array shared by all instances; its Count is what
        /// RTTI_object_info_field reports as the length of both DATA entries, indexes 21 and 24.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new string[1]
        { ""});

#region RTTI methods for Object [Control_checkbox];

        /// <summary>
        /// Returns the fixed object type number for this class; callers compare it rather than the
        /// .NET type.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 25;
        } // End RTTI_object_type

        /// <summary>
        /// Valid indexes are 0 to 24; indexes 0 to 21 name fields that this class uses but does not
        /// declare, and 22 to 24 name the two fields and the static array declared above. Every
        /// switch below keeps this same numbering, so adding a field means extending all of them
        /// and this count together.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 25;
        } // End RTTI_object_field_count

        /// <summary>
        /// Maps an index to its field name, which is the field identifier without the F_ prefix.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return "Form_"; /* Do not localize!!! */
                case 1: // F_Alias
                    return "Alias"; /* Do not localize!!! */
                case 2: // F_Handle
                    return "Handle"; /* Do not localize!!! */
                case 3: // F_Parent_column
                    return "Parent_column"; /* Do not localize!!! */
                case 4: // F_local_caption
                    return "local_caption"; /* Do not localize!!! */
                case 5: // F_local_hidden
                    return "local_hidden"; /* Do not localize!!! */
                case 6: // F_local_disabled
                    return "local_disabled"; /* Do not localize!!! */
                case 7: // F_local_bounds
                    return "local_bounds"; /* Do not localize!!! */
                case 8: // F_local_foreground
                    return "local_foreground"; /* Do not localize!!! */
                case 9: // F_local_background
                    return "local_background"; /* Do not localize!!! */
                case 10: // F_local_font_face
                    return "local_font_face"; /* Do not localize!!! */
                case 11: // F_local_font_size
                    return "local_font_size"; /* Do not localize!!! */
                case 12: // F_local_font_styles
                    return "local_font_styles"; /* Do not localize!!! */
                case 13: // F_last_set_w
                    return "last_set_w"; /* Do not localize!!! */
                case 14: // F_last_set_h
                    return "last_set_h"; /* Do not localize!!! */
                case 15: // F_Can_anchor_bottom
                    return "Can_anchor_bottom"; /* Do not localize!!! */
                case 16: // F_Anchor_bottom
                    return "Anchor_bottom"; /* Do not localize!!! */
                case 17: // F_Wrap
                    return "Wrap"; /* Do not localize!!! */
                case 18: // F_Foreground
                    return "Foreground"; /* Do not localize!!! */
                case 19: // F_Background
                    return "Background"; /* Do not localize!!! */
                case 20: // F_stop_handling
                    return "stop_handling"; /* Do not localize!!! */
                case 21: // F_DATA
                    return "DATA"; /* Do not localize!!! */
                case 22: // F_local_checked
                    return "local_checked"; /* Do not localize!!! */
                case 23: // F_Radio_group
                    return "Radio_group"; /* Do not localize!!! */
                // Index 24 repeats the name at index 21, so a search by name stops at whichever of
                // the two it meets first.
                case 24: // F_DATA
                    return "DATA"; /* Do not localize!!! */
                default:
                    // Any index outside 0 to 24, negative ones included, gives an empty name
                    // instead of throwing.
                    return "";
            } // End switch
        } // End RTTI_object_field_name

        /// <summary>
        /// Returns one number per field and query kind What, which runs from 0 to 4; any other
        /// What, or an unknown index, gives 0. For What 0 the code matches the setter each field
        /// uses: 1 for the bool fields, 3 for the int fields, 4 for the real fields and 5 for the
        /// string fields. What 1 and 2 are 1 only for the DATA entries, What 3 is 1 for a fixed
        /// subset of fields, and What 4 is non-zero only for DATA.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // F_Form_ alone gets code 11; it holds an object link, and every setter in this
                // class refuses its index.
                case 0: // F_Form_
                    switch (What)
                    {
                        case 0:
                            return 11;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                        default:
                            return 0;
                    } // End switch
                case 1: // F_Alias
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
                        default:
                            return 0;
                    } // End switch
                case 2: // F_Handle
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
                        default:
                            return 0;
                    } // End switch
                case 3: // F_Parent_column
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
                        default:
                            return 0;
                    } // End switch
                case 4: // F_local_caption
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
                        default:
                            return 0;
                    } // End switch
                case 5: // F_local_hidden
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
                        default:
                            return 0;
                    } // End switch
                case 6: // F_local_disabled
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
                        default:
                            return 0;
                    } // End switch
                // F_local_bounds holds a rect object created in Do_init_fields; its code stands
                // apart from the scalar codes, and no setter here accepts it.
                case 7: // F_local_bounds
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
                        default:
                            return 0;
                    } // End switch
                case 8: // F_local_foreground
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
                        default:
                            return 0;
                    } // End switch
                case 9: // F_local_background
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
                        default:
                            return 0;
                    } // End switch
                case 10: // F_local_font_face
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
                        default:
                            return 0;
                    } // End switch
                case 11: // F_local_font_size
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                        default:
                            return 0;
                    } // End switch
                case 12: // F_local_font_styles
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
                        default:
                            return 0;
                    } // End switch
                case 13: // F_last_set_w
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                        default:
                            return 0;
                    } // End switch
                case 14: // F_last_set_h
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                            return 0;
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                        default:
                            return 0;
                    } // End switch
                case 15: // F_Can_anchor_bottom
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
                        default:
                            return 0;
                    } // End switch
                case 16: // F_Anchor_bottom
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
                        default:
                            return 0;
                    } // End switch
                case 17: // F_Wrap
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
                        default:
                            return 0;
                    } // End switch
                case 18: // F_Foreground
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
                        default:
                            return 0;
                    } // End switch
                case 19: // F_Background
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
                        default:
                            return 0;
                    } // End switch
                case 20: // F_stop_handling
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
                        default:
                            return 0;
                    } // End switch
                // The DATA entries are the only ones with 1 for What 1 and 2, and the only ones
                // whose What 4 result is not a constant.
                case 21: // F_DATA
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
                            // DATA.Count is read at call time, so this reports the current length
                            // of the shared static array, 1 as built here.
                            return (DATA.Count);
                        default:
                            return 0;
                    } // End switch
                case 22: // F_local_checked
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
                        default:
                            return 0;
                    } // End switch
                case 23: // F_Radio_group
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
                        default:
                            return 0;
                    } // End switch
                // Same answers as index 21, because both entries describe the one static DATA
                // array.
                case 24: // F_DATA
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
                            return (DATA.Count);
                        default:
                            return 0;
                    } // End switch
                default:
                    return 0;
            } // End switch
        } // End RTTI_object_info_field

        /// <summary>
        /// Only the five string fields return their value (Alias, Parent_column, local_caption,
        /// local_font_face and local_font_styles); every other index, DATA included, returns an
        /// empty string because it is not converted to text. Index_in_array is not used.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                // Form_ and Handle are not strings, so they read back as empty rather than as a
                // link or a number.
                case 0: // F_Form_
                    return "";
                case 1: // F_Alias
                    return F_Alias;
                case 2: // F_Handle
                    return "";
                case 3: // F_Parent_column
                    return F_Parent_column;
                case 4: // F_local_caption
                    return F_local_caption;
                case 5: // F_local_hidden
                    return "";
                case 6: // F_local_disabled
                    return "";
                case 7: // F_local_bounds
                    return "";
                case 8: // F_local_foreground
                    return "";
                case 9: // F_local_background
                    return "";
                case 10: // F_local_font_face
                    return F_local_font_face;
                case 11: // F_local_font_size
                    return "";
                case 12: // F_local_font_styles
                    return F_local_font_styles;
                case 13: // F_last_set_w
                    return "";
                case 14: // F_last_set_h
                    return "";
                case 15: // F_Can_anchor_bottom
                    return "";
                case 16: // F_Anchor_bottom
                    return "";
                case 17: // F_Wrap
                    return "";
                case 18: // F_Foreground
                    return "";
                case 19: // F_Background
                    return "";
                case 20: // F_stop_handling
                    return "";
                case 21: // F_DATA
                    return "";
                case 22: // F_local_checked
                    return "";
                case 23: // F_Radio_group
                    return "";
                case 24: // F_DATA
                    return "";
                default:
                    return "";
            } // End switch
        } // End RTTI_object_get_string

        /// <summary>
        /// Stores Value and returns true for the seven bool fields (indexes 5, 6, 15, 16, 17, 20
        /// and 22); any other index returns false and changes nothing. Example:
        /// RTTI_object_set_bool(22, true, 0) sets F_local_checked and returns true, while
        /// RTTI_object_set_bool(23, true, 0) returns false because Radio_group takes an int.
        /// Index_in_array is not used.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return (false);
                case 1: // F_Alias
                    return (false);
                case 2: // F_Handle
                    return (false);
                case 3: // F_Parent_column
                    return (false);
                case 4: // F_local_caption
                    return (false);
                case 5: // F_local_hidden
                    F_local_hidden = Value;
                    return (true);
                case 6: // F_local_disabled
                    F_local_disabled = Value;
                    return (true);
                case 7: // F_local_bounds
                    return (false);
                case 8: // F_local_foreground
                    return (false);
                case 9: // F_local_background
                    return (false);
                case 10: // F_local_font_face
                    return (false);
                case 11: // F_local_font_size
                    return (false);
                case 12: // F_local_font_styles
                    return (false);
                case 13: // F_last_set_w
                    return (false);
                case 14: // F_last_set_h
                    return (false);
                case 15: // F_Can_anchor_bottom
                    F_Can_anchor_bottom = Value;
                    return (true);
                case 16: // F_Anchor_bottom
                    F_Anchor_bottom = Value;
                    return (true);
                case 17: // F_Wrap
                    F_Wrap = Value;
                    return (true);
                case 18: // F_Foreground
                    return (false);
                case 19: // F_Background
                    return (false);
                case 20: // F_stop_handling
                    F_stop_handling = Value;
                    return (true);
                case 21: // F_DATA
                    return (false);
                // The only bool field that this class declares itself.
                case 22: // F_local_checked
                    F_local_checked = Value;
                    return (true);
                case 23: // F_Radio_group
                    return (false);
                case 24: // F_DATA
                    return (false);
                default:
                    return false;
            } // End switch
        } // End RTTI_object_set_bool

        /// <summary>
        /// Accepts the six int fields (Handle, local_foreground, local_background, Foreground,
        /// Background and Radio_group) and returns false for all other indexes. Example:
        /// RTTI_object_set_int(23, 3, 0) sets F_Radio_group to 3, which puts the box into radio
        /// group 3 for M_radio_select. Index_in_array is not used.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return (false);
                case 1: // F_Alias
                    return (false);
                case 2: // F_Handle
                    // Overwrites the stored handle directly; M_create_control also writes this
                    // field with the value returned by C_AL4_form.M_Create_checkbox.
                    F_Handle = Value;
                    return (true);
                case 3: // F_Parent_column
                    return (false);
                case 4: // F_local_caption
                    return (false);
                case 5: // F_local_hidden
                    return (false);
                case 6: // F_local_disabled
                    return (false);
                case 7: // F_local_bounds
                    return (false);
                case 8: // F_local_foreground
                    F_local_foreground = Value;
                    return (true);
                case 9: // F_local_background
                    F_local_background = Value;
                    return (true);
                case 10: // F_local_font_face
                    return (false);
                case 11: // F_local_font_size
                    return (false);
                case 12: // F_local_font_styles
                    return (false);
                case 13: // F_last_set_w
                    return (false);
                case 14: // F_last_set_h
                    return (false);
                case 15: // F_Can_anchor_bottom
                    return (false);
                case 16: // F_Anchor_bottom
                    return (false);
                case 17: // F_Wrap
                    return (false);
                case 18: // F_Foreground
                    F_Foreground = Value;
                    return (true);
                case 19: // F_Background
                    F_Background = Value;
                    return (true);
                case 20: // F_stop_handling
                    return (false);
                case 21: // F_DATA
                    return (false);
                case 22: // F_local_checked
                    return (false);
                case 23: // F_Radio_group
                    F_Radio_group = Value;
                    return (true);
                case 24: // F_DATA
                    return (false);
                default:
                    return false;
            } // End switch
        } // End RTTI_object_set_int

        /// <summary>
        /// Accepts only the three real fields (local_font_size, last_set_w and last_set_h), storing
        /// the double as given; every other index returns false.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return (false);
                case 1: // F_Alias
                    return (false);
                case 2: // F_Handle
                    return (false);
                case 3: // F_Parent_column
                    return (false);
                case 4: // F_local_caption
                    return (false);
                case 5: // F_local_hidden
                    return (false);
                case 6: // F_local_disabled
                    return (false);
                case 7: // F_local_bounds
                    return (false);
                case 8: // F_local_foreground
                    return (false);
                case 9: // F_local_background
                    return (false);
                case 10: // F_local_font_face
                    return (false);
                case 11: // F_local_font_size
                    F_local_font_size = Value;
                    return (true);
                case 12: // F_local_font_styles
                    return (false);
                case 13: // F_last_set_w
                    F_last_set_w = Value;
                    return (true);
                case 14: // F_last_set_h
                    F_last_set_h = Value;
                    return (true);
                case 15: // F_Can_anchor_bottom
                    return (false);
                case 16: // F_Anchor_bottom
                    return (false);
                case 17: // F_Wrap
                    return (false);
                case 18: // F_Foreground
                    return (false);
                case 19: // F_Background
                    return (false);
                case 20: // F_stop_handling
                    return (false);
                case 21: // F_DATA
                    return (false);
                case 22: // F_local_checked
                    return (false);
                case 23: // F_Radio_group
                    return (false);
                case 24: // F_DATA
                    return (false);
                default:
                    return false;
            } // End switch
        } // End RTTI_object_set_real

        /// <summary>
        /// The fields that accept a string break out of the switch instead of returning, and the
        /// method then reports true at the final return.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                // Form_ is refused here and by every other setter; in this class it is assigned
                // only in Do_init_fields and M_New_checkbox.
                case 0: // F_Form_
                    return (false);
                case 1: // F_Alias
                    // Null is stored as given, because no setter here checks Value.
                    F_Alias = Value;
                    break;
                case 2: // F_Handle
                    return (false);
                case 3: // F_Parent_column
                    F_Parent_column = Value;
                    break;
                case 4: // F_local_caption
                    F_local_caption = Value;
                    break;
                case 5: // F_local_hidden
                    return (false);
                case 6: // F_local_disabled
                    return (false);
                case 7: // F_local_bounds
                    return (false);
                case 8: // F_local_foreground
                    return (false);
                case 9: // F_local_background
                    return (false);
                case 10: // F_local_font_face
                    F_local_font_face = Value;
                    break;
                case 11: // F_local_font_size
                    return (false);
                case 12: // F_local_font_styles
                    F_local_font_styles = Value;
                    break;
                case 13: // F_last_set_w
                    return (false);
                case 14: // F_last_set_h
                    return (false);
                case 15: // F_Can_anchor_bottom
                    return (false);
                case 16: // F_Anchor_bottom
                    return (false);
                case 17: // F_Wrap
                    return (false);
                case 18: // F_Foreground
                    return (false);
                case 19: // F_Background
                    return (false);
                case 20: // F_stop_handling
                    return (false);
                case 21: // F_DATA
                    return (false);
                case 22: // F_local_checked
                    return (false);
                case 23: // F_Radio_group
                    return (false);
                case 24: // F_DATA
                    return (false);
                default:
                    return (false);
            } // End switch
            // Reached only after a successful store.
            return (true);
        } // End RTTI_object_set_string

#endregion RTTI methods for Object  [Control_checkbox];
#region RTTI methods for Object [GUI_object];
        /// <summary>
        /// Casts write back to a checkbox. For objects made by New or New_nofields, write is the
        /// object itself, but for NoneObj_C_Checkbox it is DummyObj_C_Checkbox, so writes through
        /// this property never reach the placeholder.
        /// </summary>
        public C_Checkbox Write
        {
            get { return (C_Checkbox)write; }
            set { write = value; }
        } // End Get Write

        /// <summary>
        /// Returns the new object's hard link, not the object. The constructor has already
        /// installed DO; the hard and weak links are then attached, write is pointed at the object
        /// itself, and Do_init_fields fills every field last.
        /// </summary>
        public static Ref_obj New()
        {
            var v_Result = new C_Checkbox();
            v_Result.hard_link = new Ref_obj(v_Result, 0);
            v_Result.weak_link = new Ref_obj(v_Result, 1);
            v_Result.Write = v_Result;
            Do_init_fields(v_Result);
            return v_Result.hard_link;
        } // End M_New

        /// <summary>
        /// Gives each of the 23 instance fields listed by the reflection methods (all but the two
        /// DATA entries) a starting value. F_Form_ starts at the NONE form's hard link rather than
        /// null, F_local_bounds gets its own new rect, and Foreground and Background start at -1
        /// and -2 while the local colours start at 0.
        /// </summary>
        public static void Do_init_fields(C_Checkbox Result)
        {
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_Alias = "";
            Result.F_Handle = 0;
            Result.F_Parent_column = "";
            Result.F_local_caption = "";
            Result.F_local_hidden = false;
            Result.F_local_disabled = false;
            Result.F_local_bounds = C_Geometry.St_rect.New();
            Result.F_local_foreground = 0;
            Result.F_local_background = 0;
            Result.F_local_font_face = "";
            Result.F_local_font_size = 0;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = 0;
            Result.F_last_set_h = 0;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            Result.F_Foreground = -1;
            Result.F_Background = -2;
            Result.F_stop_handling = false;
            Result.F_local_checked = false;
            Result.F_Radio_group = 0;
        } // End Do_init_fields

        /// <summary>
        /// Builds the object and its two links like New, with a different second argument on the
        /// hard link, and it skips Do_init_fields, so fields keep whatever the constructors left.
        /// </summary>
        public static Ref_obj New_nofields() // does create hard_link!
        {
            var v_Result = new C_Checkbox();
            v_Result.hard_link = new Ref_obj(v_Result, 2);
            v_Result.weak_link = new Ref_obj(v_Result, 1);
            v_Result.Write = v_Result;
            return v_Result.hard_link;
        } // End New_nofields

        /// <summary>
        /// Creates a checkbox through New, registers owner through Owned_by on the new object, and
        /// returns the same hard link that New produced.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            var v_New_link = New();
            v_New_link.Obj.Owned_by(owner);
            return v_New_link;
        } // End New_owned

        /// <summary>
        /// Sets up the two placeholders in a fixed order: the NONE object is created, its hard link
        /// count is set to -1 and it is flagged, then the dummy is created and becomes the NONE
        /// object's write target. Finally, both get a Noneclass_C_Checkbox in place of the
        /// Methods_C_Checkbox from the constructor, so method calls on them through Do do nothing.
        /// </summary>
        public static void init_class_C_Checkbox()
        {
            NoneObj_C_Checkbox = (C_Checkbox)New_nofields().Obj;
            NoneObj_C_Checkbox.hard_link.Count = -1;
            NoneObj_C_Checkbox.Is_NONE_object = true;
            DummyObj_C_Checkbox = (C_Checkbox)New_nofields().Obj;
            NoneObj_C_Checkbox.write = DummyObj_C_Checkbox;
            NoneObj_C_Checkbox.DO = new Noneclass_C_Checkbox(NoneObj_C_Checkbox);
            (DummyObj_C_Checkbox).DO = new Noneclass_C_Checkbox(DummyObj_C_Checkbox);
        } // End init_class_C_Checkbox
#endregion RTTI methods for Object [GUI_object];

#region RTTI methods for Object [AL4_object];
        /// <summary>
        /// Returns the base class's placeholder object itself, whereas NONE_obj_instance returns
        /// this class's placeholder as a hard link.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return (C_Control.NoneObj_C_Control);
        } // End NONE_base_obj

        /// <summary>
        /// Throws NullReferenceException if init_class_C_Checkbox has not run yet.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return (NoneObj_C_Checkbox.hard_link);
        } // End NONE_obj_instance
#endregion RTTI methods for Object [AL4_object];

        /// <summary>
        /// The cast works for placeholders too, because Noneclass_C_Checkbox derives from
        /// Methods_C_Checkbox.
        /// </summary>
        public Methods_C_Checkbox Do
        {
            get { return (Methods_C_Checkbox)DO; }
        } // End Get Do

        /// <summary>
        /// Every instance starts with a working method object bound to itself;
        /// init_class_C_Checkbox replaces it only on the two placeholders.
        /// </summary>
        public C_Checkbox() : base()
        {
            DO = new Methods_C_Checkbox(this);
        } // End M_New

#region Methods of Object [Control_checkbox];

        /// <summary>
        /// Builds a ready checkbox on X_Form and returns its hard link. R_Result starts at the
        /// placeholder link so that Object_assign_hard has a valid link to replace with the new
        /// object. The form is stored as a weak reference and the alias is set through write before
        /// CONSTRUCT runs, and the caption text is applied through C_AL4_form only after CONSTRUCT.
        /// </summary>
        public static Ref_obj M_New_checkbox(Ref_obj X_Form, string X_Alias, string X_Text)
        {
            Ref_obj R_Result = NoneObj_C_Checkbox.hard_link;
            AL4_object.Object_assign_hard(ref R_Result, New().Obj);
            // The form link goes into F_Form_ through Object_assign_weak, so it replaces the NONE
            // form link that Do_init_fields put there.
            AL4_object.Object_assign_weak(ref ((C_Checkbox)R_Result.Obj.write).F_Form_, X_Form.Obj);
            ((C_Checkbox)R_Result.Obj.write).F_Alias = X_Alias;
            ((C_Control)R_Result.Obj).Do.CONSTRUCT();
            // The caption passes through C_AL4_form rather than being written into F_local_caption
            // here.
            C_AL4_form.M_Set_control_caption(R_Result, X_Text);
            return R_Result;
        } // End M_New_checkbox

#endregion Methods of Object [Control_checkbox];

        /// <summary>
        /// Empty; the static fields get their values from their declarations, and the placeholders
        /// only from init_class_C_Checkbox.
        /// </summary>
        static C_Checkbox()
        {
        }
    }
}
