/*
 * A C_Paintbox subclass that keeps a string list, a bool array and a weak object array with one
 * slot per entry, plus per-entry x coordinates and widths, drag and offset state, and a highlight
 * colour. Its RTTI methods let outside code list, describe, read and set fields by numeric index;
 * the count, name, info and setter switches share one numbering, with indices 55 to 71 for the
 * members declared here. Objects come from New, which links the object to itself and fills every
 * field, or from M_New_paint_tabs, which also attaches a parent, runs CONSTRUCT and sizes the
 * control. init_class_C_Paint_tabs must run before either path is used through the NONE link.
 */
using System;
using AL4;
using System.Runtime.CompilerServices;
// Do not alter  the above lines.

namespace AL4_project
{
    /// <summary>
    /// Indices 0 to 53 in every RTTI switch name fields that this class does not declare. 54 is
    /// another DATA entry, 55 to 70 are the instance fields below in declaration order, and 71 is
    /// this class's static DATA. Adding, removing or reordering a field therefore means editing
    /// RTTI_object_field_count, RTTI_object_field_name, RTTI_object_info_field and the matching
    /// setter together, or indices will point at the wrong field.
    /// </summary>
    public class C_Paint_tabs : C_Paintbox
    {
        // Type codes answered by RTTI_object_info_field (What 0).
        enum FieldType { ft_boolean = 1, ft_int32 = 3, ft_real_64 = 4, ft_string = 5 }
        public static int First_localize_item;
        /// <summary>
        /// Shared placeholder built by init_class_C_Paint_tabs, with Is_NONE_object set and a
        /// hard-link Count of -1. M_New_paint_tabs uses its hard link as the starting result and
        /// NONE_obj_instance returns it, so both need init_class_C_Paint_tabs to have run first, or
        /// they dereference null.
        /// </summary>
        public static C_Paint_tabs NoneObj_C_Paint_tabs;
        /// <summary>
        /// Write target for the placeholder: init_class_C_Paint_tabs points
        /// NoneObj_C_Paint_tabs.write at this object, so assignments made through the placeholder's
        /// Write land here and not on the shared placeholder. It is made with New_nofields, so its
        /// fields keep C# defaults.
        /// </summary>
        public static C_Paint_tabs DummyObj_C_Paint_tabs;
        /// <summary>
        /// String list at RTTI index 55, reported as a one-dimensional string field whose save
        /// count is its current Count. Do_init_fields starts it empty. No RTTI setter reaches it,
        /// and RTTI_object_get_string returns an empty string for its index, so it can only be
        /// changed through direct code.
        /// </summary>
        public DynAStr F_Tabs;

        /// <summary>
        /// Weak object array at RTTI index 56, whose type code is 0 rather than a FieldType value.
        /// Do_init_fields builds it with the NONE AL4_object hard link as constructor argument. Its
        /// save count is its Count, and no RTTI setter writes it.
        /// </summary>
        public DynAObjWeak F_Data_;

        /// <summary>
        /// Bool array at RTTI index 57, starting empty. RTTI_object_set_bool does not handle index
        /// 57, so it returns false for this field and leaves the array unchanged.
        /// </summary>
        public DynABool F_Highlight;

        /// <summary>
        /// Integer colour value at RTTI index 58. It is set through RTTI_object_set_int and starts
        /// at -16776961 in Do_init_fields. It is reported as public.
        /// </summary>
        public int F_Color_highlight;

        /// <summary>
        /// Integer at RTTI index 59, starting at 0 and writable through RTTI_object_set_int.
        /// Nothing in this class bounds it against the length of F_Tabs, so any value the setter
        /// receives is stored as given.
        /// </summary>
        public int F_Current;

        /// <summary>
        /// Bool at RTTI index 60, starting false. It can be written through RTTI_object_set_bool,
        /// and RTTI reports it as not public even though the C# field is public.
        /// </summary>
        public bool F_need_move_to_view;

        /// <summary>
        /// Bool at RTTI index 61, starting false. It is writable through RTTI_object_set_bool and
        /// reported as not public.
        /// </summary>
        public bool F_lmb_down;

        /// <summary>
        /// Real at RTTI index 62, starting at 0.0. It is writable through RTTI_object_set_real and
        /// reported as not public.
        /// </summary>
        public double F_x_down;

        /// <summary>
        /// Real at RTTI index 63, starting at 0.0. It is writable through RTTI_object_set_real and
        /// reported as not public.
        /// </summary>
        public double F_offset_down;

        /// <summary>
        /// Bool at RTTI index 64, starting false. It is writable through RTTI_object_set_bool and
        /// reported as not public.
        /// </summary>
        public bool F_mouse_captured;

        /// <summary>
        /// Real at RTTI index 65, starting at 0.0. It is writable through RTTI_object_set_real and
        /// reported as not public.
        /// </summary>
        public double F_offset_x;

        /// <summary>
        /// Real array at RTTI index 66 with one slot per entry. Its save count is its Count, and it
        /// starts empty. RTTI reports it as not public, and RTTI_object_set_real returns false for
        /// index 66 because arrays are not handled there.
        /// </summary>
        public DynAReal F_tabs_coord_x;

        /// <summary>
        /// Real array at RTTI index 67, the width counterpart of F_tabs_coord_x. It starts empty
        /// and follows the same RTTI rules: not public, save count equal to Count, and not writable
        /// through the real setter.
        /// </summary>
        public DynAReal F_tabs_widths;

        /// <summary>
        /// Integer at RTTI index 68, starting at 0. It is writable through RTTI_object_set_int and
        /// reported as public.
        /// </summary>
        public int F_Drawing_tab;

        /// <summary>
        /// Real at RTTI index 69, starting at 0.0. It is writable through RTTI_object_set_real and
        /// reported as not public.
        /// </summary>
        public double F_start_offset;

        /// <summary>
        /// Real at RTTI index 70, starting at 0.0. It is writable through RTTI_object_set_real and
        /// reported as not public.
        /// </summary>
        public double F_end_offset;

        /// <summary>
        /// Static string array shared by all instances and described at RTTI index 71, and also
        /// read for indices 21 and 54. Declared here, it is the DATA that every reference inside
        /// this class resolves to.
        /// </summary>
        public static FixAStr DATA;

        /// <summary>
        /// Runs once before the class is first used. DATA gets exactly one empty string, so
        /// RTTI_object_info_field returns 1 as the save count for indices 21, 54 and 71.
        /// First_localize_item starts at 0.
        /// </summary>
        static C_Paint_tabs()
        {
            First_localize_item = 0;
            string[] items = new string[1];
            items[0] = "";
            DATA = new FixAStr(items);
        }

        // Do not alter next lines:
        public override int RTTI_object_type()
        {
            return 19;
        }
        /// <summary>
        /// Must equal the number of indices that RTTI_object_field_name and RTTI_object_info_field
        /// handle, which is 0 to 71, giving 72.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 72;
        } // End of "RTTI_object_field_count" method

        /// <summary>
        /// Maps a field index to its name. Names are not unique: indices 21, 54 and 71 all return
        /// DATA, so code that needs one specific field should identify it by index, not by name.
        /// Any index below 0 or above 71 falls through to the empty string at the end.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        { switch (index)
          { case 0:
                return "Form_";
            case 1:
                return "Alias";
            case 2:
                return "Handle";
            case 3:
                return "Parent_column";
            case 4:
                return "local_caption";
            case 5:
                return "local_hidden";
            case 6:
                return "local_disabled";
            case 7:
                return "local_bounds";
            case 8:
                return "local_foreground";
            case 9:
                return "local_background";
            case 10:
                return "local_font_face";
            case 11:
                return "local_font_size";
            case 12:
                return "local_font_styles";
            case 13:
                return "last_set_w";
            case 14:
                return "last_set_h";
            case 15:
                return "Can_anchor_bottom";
            case 16:
                return "Anchor_bottom";
            case 17:
                return "Wrap";
            case 18:
                return "Foreground";
            case 19:
                return "Background";
            case 20:
                return "stop_handling";
            case 21:
                return "DATA";
            case 22:
                return "Has_vertical_scroll";
            case 23:
                return "Has_horizontal_scroll";
            case 24:
                return "Can_focus";
            case 25:
                return "options";
            case 26:
                return "Handle_tab";
            case 27:
                return "Invalidated";
            case 28:
                return "invalid_rect";
            case 29:
                return "Content_width";
            case 30:
                return "Content_height";
            case 31:
                return "Line_height";
            case 32:
                return "h_scroll_set";
            case 33:
                return "v_scroll_set";
            case 34:
                return "buffer";
            case 35:
                return "Canvas";
            case 36:
                return "clip_next";
            case 37:
                return "Cursor";
            case 38:
                return "Pan_content";
            case 39:
                return "Indicate_pan";
            case 40:
                return "pos_start";
            case 41:
                return "start_loc";
            case 42:
                return "start";
            case 43:
                return "is_mouse_down";
            case 44:
                return "is_panning";
            case 45:
                return "Pan_position";
            case 46:
                return "prev_period";
            case 47:
                return "prev_time";
            case 48:
                return "prev_pos";
            case 49:
                return "last_time";
            case 50:
                return "last_pos";
            case 51:
                return "event_count";
            case 52:
                return "want_move";
            case 53:
                return "frames_rest";
            case 54:
                return "DATA";
            case 55:
                // From index 55 onward the names are the instance fields this class declares, in
                // declaration order, followed by DATA at 71.
                return "Tabs";
            case 56:
                return "Data_";
            case 57:
                return "Highlight";
            case 58:
                return "Color_highlight";
            case 59:
                return "Current";
            case 60:
                return "need_move_to_view";
            case 61:
                return "lmb_down";
            case 62:
                return "x_down";
            case 63:
                return "offset_down";
            case 64:
                return "mouse_captured";
            case 65:
                return "offset_x";
            case 66:
                return "tabs_coord_x";
            case 67:
                return "tabs_widths";
            case 68:
                return "Drawing_tab";
            case 69:
                return "start_offset";
            case 70:
                return "end_offset";
            case 71:
                return "DATA";
            }
            // Returned for every index outside 0 to 71, including negative ones.
            return "";
        } // End of "RTTI_object_field_name" method

        /// <summary>
        /// Answers one question about one field. What 0 gives a type code, 1 the dimension, 2 the
        /// item-array flag, 3 the public flag and 4 the save count. Scalars report 0 for What 4,
        /// while arrays report their current element count read from the object, so with three
        /// strings in F_Tabs, index 55 and What 4 give 3. Either an unknown index or a What outside
        /// 0 to 4 ends at the final return 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        { switch (index)
          { case 0:
                switch (What)
                { case 0:
                      //Form_
                      return 11;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 1:
                switch (What)
                { case 0:
                      //Alias
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 2:
                switch (What)
                { case 0:
                      //Handle
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 3:
                switch (What)
                { case 0:
                      //Parent_column
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 4:
                switch (What)
                { case 0:
                      //local_caption
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 5:
                switch (What)
                { case 0:
                      //local_hidden
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 6:
                switch (What)
                { case 0:
                      //local_disabled
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 7:
                switch (What)
                { case 0:
                      //local_bounds
                      return 134;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 8:
                switch (What)
                { case 0:
                      //local_foreground
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 9:
                switch (What)
                { case 0:
                      //local_background
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 10:
                switch (What)
                { case 0:
                      //local_font_face
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 11:
                switch (What)
                { case 0:
                      //local_font_size
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 12:
                switch (What)
                { case 0:
                      //local_font_styles
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 13:
                switch (What)
                { case 0:
                      //last_set_w
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 14:
                switch (What)
                { case 0:
                      //last_set_h
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 15:
                switch (What)
                { case 0:
                      //Can_anchor_bottom
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 16:
                switch (What)
                { case 0:
                      //Anchor_bottom
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 17:
                switch (What)
                { case 0:
                      //Wrap
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 18:
                switch (What)
                { case 0:
                      //Foreground
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 19:
                switch (What)
                { case 0:
                      //Background
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 20:
                switch (What)
                { case 0:
                      //stop_handling
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 21:
                switch (What)
                { case 0:
                      //DATA
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 1;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return (int) (DATA.Count);
                } // endswitch
                break;
            case 22:
                switch (What)
                { case 0:
                      //Has_vertical_scroll
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 23:
                switch (What)
                { case 0:
                      //Has_horizontal_scroll
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 24:
                switch (What)
                { case 0:
                      //Can_focus
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 25:
                switch (What)
                { case 0:
                      //options
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 26:
                switch (What)
                { case 0:
                      //Handle_tab
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 27:
                switch (What)
                { case 0:
                      //Invalidated
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 28:
                switch (What)
                { case 0:
                      //invalid_rect
                      return 134;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 29:
                switch (What)
                { case 0:
                      //Content_width
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 30:
                switch (What)
                { case 0:
                      //Content_height
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 31:
                switch (What)
                { case 0:
                      //Line_height
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 32:
                switch (What)
                { case 0:
                      //h_scroll_set
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 33:
                switch (What)
                { case 0:
                      //v_scroll_set
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 34:
                switch (What)
                { case 0:
                      //buffer
                      return 16;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 35:
                switch (What)
                { case 0:
                      //Canvas
                      return 14;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 36:
                switch (What)
                { case 0:
                      //clip_next
                      return 134;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 37:
                switch (What)
                { case 0:
                      //Cursor
                      return 137;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 38:
                switch (What)
                { case 0:
                      //Pan_content
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 39:
                switch (What)
                { case 0:
                      //Indicate_pan
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 40:
                switch (What)
                { case 0:
                      //pos_start
                      return 133;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 41:
                switch (What)
                { case 0:
                      //start_loc
                      return 133;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 42:
                switch (What)
                { case 0:
                      //start
                      return 145;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 43:
                switch (What)
                { case 0:
                      //is_mouse_down
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 44:
                switch (What)
                { case 0:
                      //is_panning
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 45:
                switch (What)
                { case 0:
                      //Pan_position
                      return 133;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 46:
                switch (What)
                { case 0:
                      //prev_period
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 47:
                switch (What)
                { case 0:
                      //prev_time
                      return 145;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 48:
                switch (What)
                { case 0:
                      //prev_pos
                      return 133;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 49:
                switch (What)
                { case 0:
                      //last_time
                      return 145;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 50:
                switch (What)
                { case 0:
                      //last_pos
                      return 133;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 51:
                switch (What)
                { case 0:
                      //event_count
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 52:
                switch (What)
                { case 0:
                      //want_move
                      return 133;
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 53:
                switch (What)
                { case 0:
                      //frames_rest
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 54:
                switch (What)
                { case 0:
                      //DATA
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 1;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return (int) (DATA.Count);
                } // endswitch
                break;
            case 55:
                // The array fields of this class (55, 56, 57, 66 and 67) report dimension 1 and
                // item-array 0. What 4 reads their Count from the instance, so the answer changes
                // as entries are added or removed.
                switch (What)
                { case 0:
                      //Tabs
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return (int) (F_Tabs.Count);
                } // endswitch
                break;
            case 56:
                switch (What)
                { case 0:
                      //Data_
                      return 0;
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return (int) (F_Data_.Count);
                } // endswitch
                break;
            case 57:
                switch (What)
                { case 0:
                      //Highlight
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return (int) (F_Highlight.Count);
                } // endswitch
                break;
            case 58:
                switch (What)
                { case 0:
                      //Color_highlight
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 59:
                switch (What)
                { case 0:
                      //Current
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 60:
                switch (What)
                { case 0:
                      //need_move_to_view
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 61:
                switch (What)
                { case 0:
                      //lmb_down
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 62:
                switch (What)
                { case 0:
                      //x_down
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 63:
                switch (What)
                { case 0:
                      //offset_down
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 64:
                switch (What)
                { case 0:
                      //mouse_captured
                      return (int) (FieldType.ft_boolean);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 65:
                switch (What)
                { case 0:
                      //offset_x
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 66:
                switch (What)
                { case 0:
                      //tabs_coord_x
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return (int) (F_tabs_coord_x.Count);
                } // endswitch
                break;
            case 67:
                switch (What)
                { case 0:
                      //tabs_widths
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return (int) (F_tabs_widths.Count);
                } // endswitch
                break;
            case 68:
                switch (What)
                { case 0:
                      //Drawing_tab
                      return (int) (FieldType.ft_int32);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 69:
                switch (What)
                { case 0:
                      //start_offset
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 70:
                switch (What)
                { case 0:
                      //end_offset
                      return (int) (FieldType.ft_real_64);
                  case 1:
                      // Dimension
                      return 0;
                  case 2:
                      // item array
                      return 0;
                  case 3:
                      // is field public
                      return 0;
                  case 4:
                      // Must field be saved
                      return 0;
                } // endswitch
                break;
            case 71:
                switch (What)
                { case 0:
                      //DATA
                      return (int) (FieldType.ft_string);
                  case 1:
                      // Dimension
                      return 1;
                  case 2:
                      // item array
                      return 1;
                  case 3:
                      // is field public
                      return 1;
                  case 4:
                      // Must field be saved
                      return (int) (DATA.Count);
                } // endswitch
                break;
          } // endswitch
            // Reached when the index matches no case, or when What is outside 0 to 4, because each
            // inner switch only breaks in that case.
            return 0;
        } // End of "RTTI_object_info_field" method

        /// <summary>
        /// Only indices 1, 3, 4, 10, 12 and 25 return a stored string. Every other index returns an
        /// empty string, including the string arrays Tabs and DATA. Index_in_array is never read,
        /// so no array element can be fetched through this method.
        /// </summary>
        public override string RTTI_object_get_string(int index
                  , int Index_in_array)
        { switch (index)
          { case 0:
                return "";
            case 1:
                return F_Alias;
            case 2:
                return "";
            case 3:
                return F_Parent_column;
            case 4:
                return F_local_caption;
            case 5:
                return "";
            case 6:
                return "";
            case 7:
                return "";
            case 8:
                return "";
            case 9:
                return "";
            case 10:
                return F_local_font_face;
            case 11:
                return "";
            case 12:
                return F_local_font_styles;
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
                return "";
            case 21:
                return "";
            case 22:
                return "";
            case 23:
                return "";
            case 24:
                return "";
            case 25:
                return F_options;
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
                return "";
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
                return "";
            case 47:
                return "";
            case 48:
                return "";
            case 49:
                return "";
            case 50:
                return "";
            case 51:
                return "";
            case 52:
                return "";
            case 53:
                return "";
            case 54:
                return "";
            case 55:
                return "";
            case 56:
                return "";
            case 57:
                return "";
            case 58:
                return "";
            case 59:
                return "";
            case 60:
                return "";
            case 61:
                return "";
            case 62:
                return "";
            case 63:
                return "";
            case 64:
                return "";
            case 65:
                return "";
            case 66:
                return "";
            case 67:
                return "";
            case 68:
                return "";
            case 69:
                return "";
            case 70:
                return "";
            case 71:
                return "";
            } // endswitch
            return "";
        } // End of "RTTI_object_get_string" method

        public override bool RTTI_object_set_bool(int index
                   , bool Value
                   , int Index_in_array)
        { // Skip field 0 due to kind of date type
          // Handles only scalar bool fields. Index 57, the Highlight array, and any index of
          // another type return false without a change, and Index_in_array is never read.
          switch (index)
            {
              case 5:
                  F_local_hidden = Value;
                  return true;
              case 6:
                  F_local_disabled = Value;
                  return true;
              case 15:
                  F_Can_anchor_bottom = Value;
                  return true;
              case 16:
                  F_Anchor_bottom = Value;
                  return true;
              case 17:
                  F_Wrap = Value;
                  return true;
              case 20:
                  F_stop_handling = Value;
                  return true;
              case 22:
                  F_Has_vertical_scroll = Value;
                  return true;
              case 23:
                  F_Has_horizontal_scroll = Value;
                  return true;
              case 24:
                  F_Can_focus = Value;
                  return true;
              case 26:
                  F_Handle_tab = Value;
                  return true;
              case 27:
                  F_Invalidated = Value;
                  return true;
              case 38:
                  F_Pan_content = Value;
                  return true;
              case 39:
                  F_Indicate_pan = Value;
                  return true;
              case 43:
                  F_is_mouse_down = Value;
                  return true;
              case 44:
                  F_is_panning = Value;
                  return true;
              // Of the bools declared in this class, only need_move_to_view, lmb_down and
              // mouse_captured are reachable here.
              case 60:
                  F_need_move_to_view = Value;
                  return true;
              case 61:
                  F_lmb_down = Value;
                  return true;
              case 64:
                  F_mouse_captured = Value;
                  return true;
            } // endswitch
            return false;
        } // End of "RTTI_object_set_bool" method

        public override bool RTTI_object_set_int(int index
                   , int Value
                   , int Index_in_array)
        { // Skip field 0 due to kind of date type
          // Handles only scalar int fields, inherited and declared. Any other index returns false
          // and nothing is written. Index_in_array is never read.
          switch (index)
            {
              case 2:
                  F_Handle = Value;
                  return true;
              case 8:
                  F_local_foreground = Value;
                  return true;
              case 9:
                  F_local_background = Value;
                  return true;
              case 18:
                  F_Foreground = Value;
                  return true;
              case 19:
                  F_Background = Value;
                  return true;
              case 37:
                  // The int is narrowed to a byte. In C#'s default unchecked context, 300 becomes
                  // 44 and -1 becomes 255, and the method still returns true.
                  F_Cursor = (byte) Value;
                  return true;
              case 51:
                  F_event_count = Value;
                  return true;
              case 53:
                  F_frames_rest = Value;
                  return true;
              // The int fields declared in this class that are writable here are Color_highlight,
              // Current and Drawing_tab.
              case 58:
                  F_Color_highlight = Value;
                  return true;
              case 59:
                  F_Current = Value;
                  return true;
              case 68:
                  F_Drawing_tab = Value;
                  return true;
            } // endswitch
            return false;
        } // End of "RTTI_object_set_int" method

        public override bool RTTI_object_set_real(int index
                   , double Value
                   , int Index_in_array)
        { // Skip field 0 due to kind of date type
          // Handles fourteen scalar real fields. For example, index 65 with 12.5 stores 12.5 in
          // F_offset_x and returns true, while index 66 returns false because tabs_coord_x is an
          // array.
          switch (index)
            {
              case 11:
                  F_local_font_size = Value;
                  return true;
              case 13:
                  F_last_set_w = Value;
                  return true;
              case 14:
                  F_last_set_h = Value;
                  return true;
              case 29:
                  F_Content_width = Value;
                  return true;
              case 30:
                  F_Content_height = Value;
                  return true;
              case 31:
                  F_Line_height = Value;
                  return true;
              case 32:
                  F_h_scroll_set = Value;
                  return true;
              case 33:
                  F_v_scroll_set = Value;
                  return true;
              case 46:
                  F_prev_period = Value;
                  return true;
              case 62:
                  F_x_down = Value;
                  return true;
              case 63:
                  F_offset_down = Value;
                  return true;
              case 65:
                  F_offset_x = Value;
                  return true;
              case 69:
                  F_start_offset = Value;
                  return true;
              case 70:
                  F_end_offset = Value;
                  return true;
            } // endswitch
            return false;
        } // End of "RTTI_object_set_real" method

        /// <summary>
        /// Sets a string field by index. Only indices 1, 3, 4, 10, 12 and 25 are written.
        /// Index_in_array is ignored. The result is true for the indices that were written and
        /// false for every other index.
        /// </summary>
        public override bool RTTI_object_set_string(int index
                   , string Value
                   , int Index_in_array)
        { // Skip field 0 due to kind of date type
          // A null Value is stored as given, so string fields that Do_init_fields set to empty can
          // become null through this path.
          switch (index)
            {
              case 1:
                  F_Alias = Value;
                  return true;
              case 3:
                  F_Parent_column = Value;
                  return true;
              case 4:
                  F_local_caption = Value;
                  return true;
              case 10:
                  F_local_font_face = Value;
                  return true;
              case 12:
                  F_local_font_styles = Value;
                  return true;
              case 25:
                  F_options = Value;
                  return true;
            } // endswitch
            return false;
        } // End of "RTTI_object_set_string" method
        // End of do not alter
        public C_Paint_tabs Write
        {
            // For an object made by New, New_nofields or New_owned, write is the object itself.
            // For the NONE placeholder it is the dummy object, so reads through Write go to the
            // dummy. The cast throws if write ever holds an object of another type.
            get { return (C_Paint_tabs) write; }
            set { write = value; }
        }
        /// <summary>
        /// Creates an object and gives it a normal hard link and a weak link that both point back
        /// to it. It sets Write to the object before filling fields, and returns the hard link
        /// rather than the object. Callers reach the instance through .Obj.
        /// </summary>
        public static Ref_obj New()
        {
            C_Paint_tabs Result = new C_Paint_tabs();
            Result.hard_link = new Ref_obj(Result, Ref_kind.Hl_normal);
            Result.weak_link = new Ref_obj(Result, Ref_kind.Hl_weak);
            Result.Write = Result;
            // Runs after the links and Write exist. Every field then holds a defined value, and no
            // reference field is left null.
            Do_init_fields(Result);
            return Result.hard_link;
        }
        
        /// <summary>
        /// Gives every field a starting value, inherited ones included. Object references point at
        /// the matching NONE objects, strings are empty, structures and arrays are new, and numbers
        /// and flags are mostly zero or false. The exceptions are Foreground -1, Background -2,
        /// Handle_tab true, Line_height 1.0 and Color_highlight -16776961. The NONE objects of
        /// C_Form, C_Bitmap, C_Canvas and AL4_object must already exist, or these assignments read
        /// null.
        /// </summary>
        public static void Do_init_fields(C_Paint_tabs Result)
        { // skip field set due to allready filled Date type
          // Starts as a hard link to the NONE form. M_New_paint_tabs later replaces it with a weak
          // assignment to the real parent.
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
          Result.F_local_font_size = 0.0;
          Result.F_local_font_styles = "";
          Result.F_last_set_w = 0.0;
          Result.F_last_set_h = 0.0;
          Result.F_Can_anchor_bottom = false;
          Result.F_Anchor_bottom = false;
          Result.F_Wrap = false;
          Result.F_Foreground = -1;
          Result.F_Background = -2;
          Result.F_stop_handling = false;
          Result.F_Has_vertical_scroll = false;
          Result.F_Has_horizontal_scroll = false;
          Result.F_Can_focus = false;
          Result.F_options = "";
          Result.F_Handle_tab = true;
          Result.F_Invalidated = false;
          Result.F_invalid_rect = C_Geometry.St_rect.New();
          Result.F_Content_width = 0.0;
          Result.F_Content_height = 0.0;
          Result.F_Line_height = 1.0;
          Result.F_h_scroll_set = 0.0;
          Result.F_v_scroll_set = 0.0;
          Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
          Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
          Result.F_clip_next = C_Geometry.St_rect.New();
          Result.F_Cursor = 0;
          Result.F_Pan_content = false;
          Result.F_Indicate_pan = false;
          Result.F_pos_start = C_Geometry.St_point.New();
          Result.F_start_loc = C_Geometry.St_point.New();
          Result.F_start = C_Date_time.St_date_time.New();
          Result.F_is_mouse_down = false;
          Result.F_is_panning = false;
          Result.F_Pan_position = C_Geometry.St_point.New();
          Result.F_prev_period = 0.0;
          Result.F_prev_time = C_Date_time.St_date_time.New();
          Result.F_prev_pos = C_Geometry.St_point.New();
          Result.F_last_time = C_Date_time.St_date_time.New();
          Result.F_last_pos = C_Geometry.St_point.New();
          Result.F_event_count = 0;
          Result.F_want_move = C_Geometry.St_point.New();
          Result.F_frames_rest = 0;
          // The five arrays declared in this class all start empty. Their RTTI save counts are
          // therefore 0 until entries are added.
          Result.F_Tabs = (new DynAStr());
          Result.F_Data_
              = (new DynAObjWeak(AL4_object.NoneObj_AL4_object.hard_link));
          Result.F_Highlight = (new DynABool());
          Result.F_Color_highlight = -16776961;
          Result.F_Current = 0;
          Result.F_need_move_to_view = false;
          Result.F_lmb_down = false;
          Result.F_x_down = 0.0;
          Result.F_offset_down = 0.0;
          Result.F_mouse_captured = false;
          Result.F_offset_x = 0.0;
          Result.F_tabs_coord_x = (new DynAReal());
          Result.F_tabs_widths = (new DynAReal());
          Result.F_Drawing_tab = 0;
          Result.F_start_offset = 0.0;
          Result.F_end_offset = 0.0;
        }
        
        /// <summary>
        /// Unlike New, this skips Do_init_fields, so reference fields stay null and numbers zero.
        /// It also creates the hard link with Ref_kind.Hl_write instead of Hl_normal. In this class
        /// it is called only to build the NONE and dummy objects.
        /// </summary>
        public static Ref_obj New_nofields()
        { C_Paint_tabs Result = new C_Paint_tabs();
          Result.hard_link = new Ref_obj(Result, Ref_kind.Hl_write);
          Result.weak_link = new Ref_obj(Result, Ref_kind.Hl_weak);
          Result.Write = Result;
          return Result.hard_link;
        }
        
        /// <summary>
        /// Builds a fully initialised object through New and registers owner on it with Owned_by.
        /// It returns the same hard link that New produced.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        { Ref_obj result = New();
          result.Obj.Owned_by(owner);
          return result;
        }
        /// <summary>
        /// Must run once before anything reads NoneObj_C_Paint_tabs or DummyObj_C_Paint_tabs,
        /// because both stay null until then. It builds the placeholder, marks it as NONE, creates
        /// the dummy and redirects the placeholder's write to the dummy. Running it again would
        /// replace both objects while older links still point at the earlier ones.
        /// </summary>
        public static void init_class_C_Paint_tabs()
        {
            NoneObj_C_Paint_tabs
                = (C_Paint_tabs) New_nofields().Obj;
            NoneObj_C_Paint_tabs.hard_link.Count = -1;
            NoneObj_C_Paint_tabs.Is_NONE_object = true;
            DummyObj_C_Paint_tabs = (C_Paint_tabs) New_nofields().Obj;
            NoneObj_C_Paint_tabs.write = DummyObj_C_Paint_tabs;
            // Both objects swap the Methods_C_Paint_tabs instance set by the constructor for a
            // Noneclass_C_Paint_tabs bound to themselves, so calls through DO on them go to that
            // class instead.
            NoneObj_C_Paint_tabs.DO
                = new Noneclass_C_Paint_tabs(NoneObj_C_Paint_tabs);
            DummyObj_C_Paint_tabs.DO
                = new Noneclass_C_Paint_tabs(DummyObj_C_Paint_tabs);
        }
        // End of processing of do not alter 
        public override AL4_object NONE_base_obj()
        {
            // Points one level up the hierarchy, to the C_Paintbox placeholder, not to this
            // class's own.
            return C_Paintbox.NoneObj_C_Paintbox;
        }

        public override Ref_obj NONE_obj_instance()
        {
            // Returns the class placeholder's hard link. It is null if init_class_C_Paint_tabs has
            // not run.
            return NoneObj_C_Paint_tabs.hard_link;
        }
        public Methods_C_Paint_tabs Do
        {
            // For the NONE and dummy objects DO holds a Noneclass_C_Paint_tabs. For them this cast
            // succeeds only if that class is a Methods_C_Paint_tabs.
            get { return ((Methods_C_Paint_tabs) DO); }
        }
        public C_Paint_tabs()
        {
           // Every creation path, New_nofields included, runs this constructor. DO is therefore
           // set on every object before any field is filled.
           DO = new Methods_C_Paint_tabs(this);
        }

        /// <summary>
        /// Creates and attaches a control in a fixed order. Field writes go through Obj.write and
        /// method calls through Obj, which are the same object for a fresh instance. X_Parent must
        /// not be null, since its Obj is read directly.
        /// </summary>
        public static Ref_obj M_New_paint_tabs(
                                             Ref_obj X_Parent
                                           , string X_Alias)
        { Ref_obj Result = NoneObj_C_Paint_tabs.hard_link;
          // Result starts as the NONE link. The new object replaces it, so a failure inside New
          // leaves the NONE link rather than null.
          Object_assign_hard(ref Result, New().Obj);
          // The parent is stored weakly in F_Form_. Alias and both scroll flags are written before
          // CONSTRUCT, so CONSTRUCT sees them, and the content size of 1000 by 22 and the control
          // size of -2.0 by 24 are applied after it. Pan_content is set false last, so that value
          // stays even if CONSTRUCT or the size calls change it.
          Object_assign_weak(ref ((C_Paint_tabs) Result.Obj.write).F_Form_, X_Parent.Obj);
          ((C_Paint_tabs) Result.Obj.write).F_Alias = X_Alias;
          ((C_Paint_tabs) Result.Obj.write).F_Has_vertical_scroll = false;
          ((C_Paint_tabs) Result.Obj.write).F_Has_horizontal_scroll = false;
          ((C_Control) Result.Obj).Do.CONSTRUCT();
          ((C_Paint_tabs) Result.Obj).Do.M_Set_content_size(1000.0, 22.0);
          ((C_Paint_tabs) Result.Obj).Do.M_Set_size(-2.0, 24.0);
          ((C_Paint_tabs) Result.Obj.write).F_Pan_content = false;
          // Returns the hard link held in Result. After the Object_assign_hard above, this is the
          // new object's link, not the NONE link.
          return Result;
        } // End of function M_New_paint_tabs


        /// <summary>
        /// Returns the larger of two reals. The comparison is strict, so M_max(3, 5) is 5 and
        /// M_max(4, 4) returns X_A.
        /// </summary>
        public static double M_max(
                                              double X_A
                                    , double X_B)
        { double Result = 0.0;
          Result = X_A;
          // If either argument is NaN the comparison is false and X_A is returned. So M_max(NaN,
          // 1) is NaN, while M_max(1, NaN) is 1.
          if (X_A < X_B)
          { Result = X_B;
          } // endif
          return Result;
        } // End of function M_max

        /// <summary>
        /// Mirror of M_max, returning the smaller value. M_min(3, 5) is 3, ties return X_A, and a
        /// NaN argument behaves the same way, with X_A winning when the test is false.
        /// </summary>
        public static double M_min(
                                                  double X_A
                                        , double X_B)
        { double Result = 0;
          Result = X_A;
          if (X_A > X_B)
          { Result = X_B;
          } // endif
          return Result;
        } // End of function M_min


        /// <summary>
        /// Builds a rectangle from four points read at items 0 to 3 of X_v, so the caller must
        /// supply at least four. The first corner takes the max-helper X and the min-helper Y of
        /// points 0 and 1. The second corner takes the min-helper X and the max-helper Y of points
        /// 2 and 3. Width and height are the differences between the corners.
        /// </summary>
        public static Ref_obj M_clip_from_shape(
                              ArrayObjHard X_v)
        { Ref_obj x1y1 = C_Geometry.St_point.New();
          Ref_obj x2y2 = C_Geometry.St_point.New();
          Ref_obj Result = C_Geometry.St_rect.New();
          // With points (0,0), (2,1), (10,8) and (12,9), and the helpers choosing the larger and
          // smaller value, the corners are (2,0) and (10,9). The result is a rectangle at (2,0)
          // with width 8 and height 9. If points 2 and 3 lie left of or above points 0 and 1,
          // width or height comes out negative, and nothing here clamps it.
          try
          { Object_assign_hard(ref x1y1
              , C_Geometry.M_Pt(
                             C_Sorting.M_Maximum_of_two_values(
                                          ((C_Geometry.St_point) X_v.get_obj(0).Obj).f_X
                                        , ((C_Geometry.St_point) X_v.get_obj(1).Obj).f_X)
                           , C_Sorting.M_Minimum_of_two_real_values(
                                          ((C_Geometry.St_point) X_v.get_obj(0).Obj).f_Y
                                        , ((C_Geometry.St_point) X_v.get_obj(1).Obj).f_Y)).Obj);
            // The second corner is built the same way as the first but from items 2 and 3. Each
            // component is chosen separately, so the corner need not match any input point.
            Object_assign_hard(ref x2y2
              , C_Geometry.M_Pt(
                             C_Sorting.M_Minimum_of_two_real_values(
                                          ((C_Geometry.St_point) X_v.get_obj(2).Obj).f_X
                                        , ((C_Geometry.St_point) X_v.get_obj(3).Obj).f_X)
                           , C_Sorting.M_Maximum_of_two_values(
                                          ((C_Geometry.St_point) X_v.get_obj(2).Obj).f_Y
                                        , ((C_Geometry.St_point) X_v.get_obj(3).Obj).f_Y)).Obj);
            // Result is replaced with a fresh rectangle here. f_Loc then gets a clone of x1y1, so
            // the result does not share the temporary point that the finally block releases.
            Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
            Object_assign_hard(ref ((C_Geometry.St_rect) Result.Obj.write).f_Loc
              , ((Structure_any) x1y1.Obj).Clone().Obj);
            ((C_Geometry.St_rect) Result.Obj.write).f_Width
              = ((C_Geometry.St_point) x2y2.Obj).f_X - ((C_Geometry.St_point) x1y1.Obj).f_X;
            ((C_Geometry.St_rect) Result.Obj.write).f_Height
              = ((C_Geometry.St_point) x2y2.Obj).f_Y - ((C_Geometry.St_point) x1y1.Obj).f_Y;
            // The caller receives the hard reference held by Result. It is not decremented here,
            // unlike the two temporary points.
            return Result;
          }
          finally
          { x1y1.Ref_dec_hard();
            // Both temporary points are released here on the normal return and when an exception
            // leaves the try block. The rectangle returned in Result keeps only a clone of x1y1,
            // so releasing the temporaries does not affect it.
            x2y2.Ref_dec_hard();
          }
        } // End of function M_clip_from_shape
    } // End of C_Paint_tabs
} // EndNameSpace
