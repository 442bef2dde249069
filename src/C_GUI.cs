/*
 * Defines the reflective data record for a GUI control and for a button subtype, both built on the
 * AL4 object runtime. Each class answers RTTI queries by field index: a class type code, a field
 * count, a field name, per-field info codes, and typed setters and a string getter that reject
 * indexes of another type. New objects come from static factories. These point hard_link,
 * weak_link and write at the new instance, then fill in the starting values. Each class also keeps
 * one shared NONE object whose writes are routed to a separate dummy object. The init_class
 * methods must run before the NONE objects are used, and C_Form's NONE object must exist before
 * C_Control.New is called.
 */
using AL4;
using System.Windows.Forms;
namespace AL4_project
{
    /// <summary>
    /// Holds per-control state in F_ fields, numbered 0 to 20 by the RTTI methods, with the static
    /// DATA array as index 21. Behaviour lives in the methods object stored in DO and reached
    /// through the Do property.
    /// </summary>
    public class C_Control : AL4_object
    {
        // options
        public static int First_localize_item = 0; // first index of item, that needs to be localized first (to which not depend on others)
        /// <summary>
        /// Shared placeholder created by init_class_C_Control and null until that runs.
        /// NONE_obj_instance hands out its hard_link, and writes made through its Write property
        /// land on DummyObj_C_Control instead of on it.
        /// </summary>
        public static C_Control NoneObj_C_Control;
        /// <summary>
        /// Target of writes aimed at the NONE object through Write or write, so those writes never
        /// change the NONE object's own fields.
        /// </summary>
        public static C_Control DummyObj_C_Control;
        // object reference
        public Ref_obj F_Form_;
        // general data
        public string F_Alias = "";
        /// <summary>
        /// Starts at 0 and is read and written by the RTTI layer as an int at index 2.
        /// </summary>
        public int F_Handle;
        public string F_Parent_column = ""; // column in GRID, into which is planced this control
        /// <summary>
        /// Indexes 4 to 14 and index 20 are the fields whose RTTI What 3 code is 0. Form_, Alias,
        /// Handle, Parent_column and indexes 15 to 19 report 1.
        /// </summary>
        public string F_local_caption = "";
        public bool F_local_hidden;
        public bool F_local_disabled;
        /// <summary>
        /// Each object gets its own rectangle from C_Geometry.St_rect.New in Do_init_fields. The
        /// RTTI getters and setters refuse index 7, so this link is not read or written through
        /// them.
        /// </summary>
        public Ref_obj F_local_bounds; // relative to parent panel or maybe form, if it is not at panel
        /// <summary>
        /// Both start at 0 in Do_init_fields, unlike F_Foreground and F_Background. They are ints
        /// at indexes 8 and 9, written through RTTI_object_set_int.
        /// </summary>
        public int F_local_foreground;
        public int F_local_background;
        public string F_local_font_face = "";
        /// <summary>
        /// Real-valued, starts at 0, and is written through RTTI_object_set_real at index 11.
        /// </summary>
        public double F_local_font_size;
        public string F_local_font_styles = "";
        /// <summary>
        /// Real-valued pair at indexes 13 and 14, written through RTTI_object_set_real; both start
        /// at 0.
        /// </summary>
        public double F_last_set_w;
        public double F_last_set_h;
        /// <summary>
        /// Boolean flags at indexes 15 to 17, written through RTTI_object_set_bool; all three start
        /// false in Do_init_fields.
        /// </summary>
        public bool F_Can_anchor_bottom;
        public bool F_Anchor_bottom;
        public bool F_Wrap;
        /// <summary>
        /// Do_init_fields starts these at -1 and -2, not 0. They are ints at indexes 18 and 19
        /// whose What 3 code is 1, unlike the local_ colour pair.
        /// </summary>
        public int F_Foreground;
        public int F_Background;
        /// <summary>
        /// Index 20; a bool written through RTTI_object_set_bool that starts false.
        /// </summary>
        public bool F_stop_handling;
        /// <summary>
        /// One-element static string array shared by every C_Control, reported as RTTI index 21. It
        /// is the only C_Control field for which What 1 and What 2 return 1, and What 4 reports
        /// DATA.Count, which is 1 for this initializer.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new string[] { "" });
        /// <summary>
        /// Type code for the class; C_Button overrides it with its own value.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 13;
        }
        /// <summary>
        /// Number of indexes, 0 through 21, that the switch-based RTTI methods handle. It must stay
        /// equal to their highest case plus one, or callers that loop over fields will miss or
        /// overrun entries.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 22;
        }
        /// <summary>
        /// Maps an index to the field name without its F_ prefix; DATA keeps its plain name. Any
        /// index outside 0 to 21, negative ones included, yields an empty string. The number after
        /// &lt; in each case comment is the code RTTI_object_info_field returns for What 0.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: // <11 obj C_Form F_Form_
                    return "Form_";
                case 1: // <5 astr F_Alias
                    return "Alias";
                case 2: // <3 int F_Handle
                    return "Handle";
                case 3: // <5 astr F_Parent_column
                    return "Parent_column";
                case 4: // <5 astr F_local_caption
                    return "local_caption";
                case 5: // <1 bool F_local_hidden
                    return "local_hidden";
                case 6: // <1 bool F_local_disabled
                    return "local_disabled";
                case 7: // <134 obj C_Geometry/St_rect F_local_bounds
                    return "local_bounds";
                case 8: // <3 int F_local_foreground
                    return "local_foreground";
                case 9: // <3 int F_local_background
                    return "local_background";
                case 10: // <5 astr F_local_font_face
                    return "local_font_face";
                case 11: // <4 real F_local_font_size
                    return "local_font_size";
                case 12: // <5 astr F_local_font_styles
                    return "local_font_styles";
                case 13: // <4 real F_last_set_w
                    return "last_set_w";
                case 14: // <4 real F_last_set_h
                    return "last_set_h";
                case 15: // <1 bool F_Can_anchor_bottom
                    return "Can_anchor_bottom";
                case 16: // <1 bool F_Anchor_bottom
                    return "Anchor_bottom";
                case 17: // <1 bool F_Wrap
                    return "Wrap";
                case 18: // <3 int F_Foreground
                    return "Foreground";
                case 19: // <3 int F_Background
                    return "Background";
                case 20: // <1 bool F_stop_handling
                    return "stop_handling";
                case 21: // <5 astr DATA
                    return "DATA";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns one code per field, picked by What. What 0 gives the type code, matching the
        /// &lt; numbers in the name comments: 1 bool, 3 int, 4 real, 5 string, and 11 and 134 for
        /// the object fields. What 1 and 2 are 1 only for DATA, What 3 is a per-field flag, and
        /// What 4 is an array length. An unknown What in a known field breaks to the final return
        /// 0, as does an unknown index.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0: // F_Form_
                    switch (What)
                    {
                        case 0:
                            return 11;
                        case 1:
                            return 0; // just first for objects
                        case 2:
                            return 0; // just first for objects
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    // Breaking here reaches the shared return 0 at the end for any What outside 0
                    // to 4.
                    break;
                case 1: // F_Alias
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 2: // F_Handle
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 3: // F_Parent_column
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                // From this field to index 14, What 3 returns 0, unlike the four fields above it.
                case 4: // F_local_caption
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 5: // F_local_hidden
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 6: // F_local_disabled
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // Code 134 is the one the field-name comment pairs with C_Geometry/St_rect; What 1
                // to 4 are all 0 here.
                case 7: // F_local_bounds
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 8: // F_local_foreground
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 9: // F_local_background
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 10: // F_local_font_face
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 11: // F_local_font_size
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 12: // F_local_font_styles
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 13: // F_last_set_w
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 14: // F_last_set_h
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // Indexes 15 to 19 return 1 for What 3 again, like the first four fields.
                case 15: // F_Can_anchor_bottom
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 16: // F_Anchor_bottom
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 17: // F_Wrap
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 18: // F_Foreground
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 19: // F_Background
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 20: // F_stop_handling
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                // Because What 4 reads DATA.Count at call time, the length reported follows the
                // static array without any edit to this table.
                case 21: // DATA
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
            // Reached for an index outside 0 to 21 and for a known index asked with a What outside
            // 0 to 4.
            return 0;
        }
        /// <summary>
        /// Returns the stored value for the five string fields: Alias, Parent_column,
        /// local_caption, local_font_face and local_font_styles. Every other index yields an empty
        /// string, DATA included, and Index_in_array is never read, so no DATA element comes back.
        /// An empty string field and a non-string index therefore look the same to a caller.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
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
                case 21: // DATA
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Stores Value and returns true when the index is one of the bool fields 5, 6, 15, 16, 17
        /// or 20. Any other index leaves the object unchanged and returns false, so a caller can
        /// detect a type mismatch. Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    return false;
                case 2: // F_Handle
                    return false;
                case 3: // F_Parent_column
                    return false;
                case 4: // F_local_caption
                    return false;
                case 5: // F_local_hidden
                    F_local_hidden = Value;
                    return true;
                case 6: // F_local_disabled
                    F_local_disabled = Value;
                    return true;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    return false;
                case 9: // F_local_background
                    return false;
                case 10: // F_local_font_face
                    return false;
                case 11: // F_local_font_size
                    return false;
                case 12: // F_local_font_styles
                    return false;
                case 13: // F_last_set_w
                    return false;
                case 14: // F_last_set_h
                    return false;
                case 15: // F_Can_anchor_bottom
                    F_Can_anchor_bottom = Value;
                    return true;
                case 16: // F_Anchor_bottom
                    F_Anchor_bottom = Value;
                    return true;
                case 17: // F_Wrap
                    F_Wrap = Value;
                    return true;
                case 18: // F_Foreground
                    return false;
                case 19: // F_Background
                    return false;
                case 20: // F_stop_handling
                    F_stop_handling = Value;
                    return true;
                case 21: // DATA
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Same pattern for the int fields 2, 8, 9, 18 and 19. The object links at indexes 0 and 7
        /// are refused, so the form and bounds links are changed outside this method, as
        /// M_New_button does with Object_assign_weak.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    return false;
                case 2: // F_Handle
                    F_Handle = Value;
                    return true;
                case 3: // F_Parent_column
                    return false;
                case 4: // F_local_caption
                    return false;
                case 5: // F_local_hidden
                    return false;
                case 6: // F_local_disabled
                    return false;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    F_local_foreground = Value;
                    return true;
                case 9: // F_local_background
                    F_local_background = Value;
                    return true;
                case 10: // F_local_font_face
                    return false;
                case 11: // F_local_font_size
                    return false;
                case 12: // F_local_font_styles
                    return false;
                case 13: // F_last_set_w
                    return false;
                case 14: // F_last_set_h
                    return false;
                case 15: // F_Can_anchor_bottom
                    return false;
                case 16: // F_Anchor_bottom
                    return false;
                case 17: // F_Wrap
                    return false;
                case 18: // F_Foreground
                    F_Foreground = Value;
                    return true;
                case 19: // F_Background
                    F_Background = Value;
                    return true;
                case 20: // F_stop_handling
                    return false;
                case 21: // DATA
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Accepts only the real fields 11, 13 and 14. The int and bool fields refuse a double here
        /// even where a conversion would fit, so callers must pick the setter that matches the What
        /// 0 code.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    return false;
                case 2: // F_Handle
                    return false;
                case 3: // F_Parent_column
                    return false;
                case 4: // F_local_caption
                    return false;
                case 5: // F_local_hidden
                    return false;
                case 6: // F_local_disabled
                    return false;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    return false;
                case 9: // F_local_background
                    return false;
                case 10: // F_local_font_face
                    return false;
                case 11: // F_local_font_size
                    F_local_font_size = Value;
                    return true;
                case 12: // F_local_font_styles
                    return false;
                case 13: // F_last_set_w
                    F_last_set_w = Value;
                    return true;
                case 14: // F_last_set_h
                    F_last_set_h = Value;
                    return true;
                case 15: // F_Can_anchor_bottom
                    return false;
                case 16: // F_Anchor_bottom
                    return false;
                case 17: // F_Wrap
                    return false;
                case 18: // F_Foreground
                    return false;
                case 19: // F_Background
                    return false;
                case 20: // F_stop_handling
                    return false;
                case 21: // DATA
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Cases that assign a value break to the final return true; every other index returns
        /// false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            // Writes the five string fields 1, 3, 4, 10 and 12. DATA at index 21 is refused even
            // though its type code is 5, so the static array is not changed here. A null Value is
            // stored as given.
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    F_Alias = Value;
                    break;
                case 2: // F_Handle
                    return false;
                case 3: // F_Parent_column
                    F_Parent_column = Value;
                    break;
                case 4: // F_local_caption
                    F_local_caption = Value;
                    break;
                case 5: // F_local_hidden
                    return false;
                case 6: // F_local_disabled
                    return false;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    return false;
                case 9: // F_local_background
                    return false;
                case 10: // F_local_font_face
                    F_local_font_face = Value;
                    break;
                case 11: // F_local_font_size
                    return false;
                case 12: // F_local_font_styles
                    F_local_font_styles = Value;
                    break;
                case 13: // F_last_set_w
                    return false;
                case 14: // F_last_set_h
                    return false;
                case 15: // F_Can_anchor_bottom
                    return false;
                case 16: // F_Anchor_bottom
                    return false;
                case 17: // F_Wrap
                    return false;
                case 18: // F_Foreground
                    return false;
                case 19: // F_Background
                    return false;
                case 20: // F_stop_handling
                    return false;
                case 21: // DATA
                    return false;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns write cast to C_Control. New points write at the object itself. For the NONE
        /// object, init_class_C_Control points it at the dummy, so code that changes fields through
        /// Write never touches the NONE instance.
        /// </summary>
        public C_Control Write { get { return (C_Control)write; } set { write = value; } }
        /// <summary>
        /// Builds a fully initialised object and returns its hard_link. The two links are created
        /// with second arguments 0 and 1, and Write is set before Do_init_fields fills the fields.
        /// Do_init_fields reads C_Form.NoneObj_C_Form.hard_link, so C_Form's class init must
        /// already have run, or a NullReferenceException is thrown.
        /// </summary>
        public static Ref_obj New()
        {
            C_Control Result = new C_Control();
            // RefCount is zero (number of hard links), but it links to itself, so object exists
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Sets every instance field to its starting value; static DATA is left alone. It is public
        /// and static so subclass versions, such as C_Button.Do_init_fields, can run it on their
        /// own instances. A new St_rect is made on each call, so no two controls share a bounds
        /// object.
        /// </summary>
        public static void Do_init_fields(C_Control Result)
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
        }
        /// <summary>
        /// Makes an object without calling Do_init_fields. F_Form_ and F_local_bounds stay null,
        /// and the other fields keep their declaration values. The hard_link gets 2 where New
        /// passes 0. init_class_C_Control uses it for the NONE and dummy objects, which therefore
        /// need neither C_Form nor St_rect to be ready.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Control Result = new C_Control();
            // RefCount is zero (must be zero for no fields object), but it links to itself, so object exists
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// Creates a full object through New, then passes owner to Owned_by on it. The Ref_obj
        /// returned by New is the one given back to the caller.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = C_Control.New();
            Result.Obj.Owned_by(owner);
            return Result; // prebyva stale
        }
        /// <summary>
        /// Small structure of four int fields, named for a start line and position and an end line
        /// and position. It uses the same factory and NONE pattern as the controls but has no RTTI
        /// tables and no methods object.
        /// </summary>
        public class St_from_to : AL4.Structure_any
        {
            // general data
            public int f_Line_from;
            public int f_From;
            public int f_Line_to;
            public int f_To;
            /// <summary>
            /// Set by init_class_St_from_to and null until that runs; NONE_obj_instance reads it.
            /// </summary>
            public static C_Control.St_from_to NoneObj_St_from_to;
            public static C_Control.St_from_to DummyObj_St_from_to;
            public St_from_to()
            {
            }
            /// <summary>
            /// Makes a new instance wired like New and copies the four ints. Do_init_fields is
            /// skipped because every field is overwritten right after. Example: a source holding
            /// Line_from 2, From 5, Line_to 3, To 0 yields a separate object with those same four
            /// values, and later changes to either do not reach the other.
            /// </summary>
            public override Ref_obj Clone()
            {
                C_Control.St_from_to Result = new C_Control.St_from_to();
                // RefCount is zero (number of hard links), but it links to itself, so object exists
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_Line_from = f_Line_from;
                Result.f_From = f_From;
                Result.f_Line_to = f_Line_to;
                Result.f_To = f_To;
                return Result.hard_link;
            }
            /// <summary>
            /// Typed view of write. It throws InvalidCastException if write is ever set to an
            /// object that is not a St_from_to.
            /// </summary>
            public C_Control.St_from_to Write { get { return (C_Control.St_from_to)write; } set { write = value; } }
            /// <summary>
            /// Same steps as C_Control.New: links are built, write points at the object, and then
            /// the four ints are zeroed.
            /// </summary>
            public static Ref_obj New()
            {
                C_Control.St_from_to Result = new C_Control.St_from_to();
                // RefCount is zero (number of hard links), but it links to itself, so object exists
                Result.hard_link = new Ref_obj(Result, 0);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Do_init_fields(Result);
                return Result.hard_link;
            }
            /// <summary>
            /// Resets all four ints to 0; nothing here depends on other classes being initialised.
            /// </summary>
            public static void Do_init_fields(C_Control.St_from_to Result)
            {
                Result.f_Line_from = 0;
                Result.f_From = 0;
                Result.f_Line_to = 0;
                Result.f_To = 0;
            }
            /// <summary>
            /// Skips Do_init_fields and passes 2 for the hard_link. Only init_class_St_from_to uses
            /// it among the methods here.
            /// </summary>
            public static Ref_obj New_nofields()
            {
                C_Control.St_from_to Result = new C_Control.St_from_to();
                // RefCount is zero (must be zero for no fields object), but it links to itself, so object exists
                Result.hard_link = new Ref_obj(Result, 2);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                return Result.hard_link;
            }
            /// <summary>
            /// New followed by Owned_by(owner); the returned link is the one New produced.
            /// </summary>
            public static Ref_obj New_owned(Ref_obj owner)
            {
                Ref_obj Result = C_Control.St_from_to.New();
                Result.Obj.Owned_by(owner);
                return Result; // prebyva stale
            }
            /// <summary>
            /// Creates the NONE object, overwrites its hard_link Count with -1, flags it, then
            /// creates a dummy and routes the NONE object's write to it. Unlike
            /// init_class_C_Control, it assigns no DO.
            /// </summary>
            public static void init_class_St_from_to()
            {
                NoneObj_St_from_to = (C_Control.St_from_to)C_Control.St_from_to.New_nofields().Obj;
                // The Count is overwritten right after creation and before Is_NONE_object is set,
                // so the object is never flagged while still holding its starting count.
                NoneObj_St_from_to.hard_link.Count = -1;
                NoneObj_St_from_to.Is_NONE_object = true; // now initiated
                DummyObj_St_from_to = (C_Control.St_from_to)C_Control.St_from_to.New_nofields().Obj;
                // Assigned only after the dummy exists; doing it earlier would store null as the
                // write target.
                NoneObj_St_from_to.write = DummyObj_St_from_to;
            }
            /// <summary>
            /// Returns null, whereas C_Button returns its base class's NONE object; callers walking
            /// this chain must stop on null.
            /// </summary>
            public override AL4.AL4_object NONE_base_obj()
            {
                return null;
            }
            /// <summary>
            /// Every St_from_to shares this one link. It throws a NullReferenceException if
            /// init_class_St_from_to has not run.
            /// </summary>
            public override AL4.Ref_obj NONE_obj_instance()
            {
                return C_Control.St_from_to.NoneObj_St_from_to.hard_link;
            }
        }

        /// <summary>
        /// Must run before NONE_obj_instance or C_Button.NONE_base_obj is used, since both read the
        /// statics set here. It builds the NONE and dummy objects with New_nofields, marks the NONE
        /// one, and routes its writes to the dummy. It then replaces both objects' DO, which the
        /// constructor set to a Methods_C_Control, with Noneclass_C_Control.
        /// </summary>
        public static void init_class_C_Control()
        {
            NoneObj_C_Control = (C_Control)C_Control.New_nofields().Obj;
            // The count is forced to -1 before Is_NONE_object is set.
            NoneObj_C_Control.hard_link.Count = -1;
            NoneObj_C_Control.Is_NONE_object = true; // now initiated
            DummyObj_C_Control = (C_Control)C_Control.New_nofields().Obj;
            // The dummy must exist before this assignment, which is why it is created on the line
            // above.
            NoneObj_C_Control.write = DummyObj_C_Control;
            // Both placeholder objects get the NONE methods class, so calls through Do on either
            // one reach Noneclass_C_Control rather than the constructor's Methods_C_Control.
            NoneObj_C_Control.DO = new Noneclass_C_Control(NoneObj_C_Control);
            DummyObj_C_Control.DO = new Noneclass_C_Control(DummyObj_C_Control);
        }

        /// <summary>
        /// Returns null, ending the chain of base NONE objects; C_Button's override returns this
        /// class's NONE object.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return null;
        }
        /// <summary>
        /// Every C_Control shares this one link. It is null-dereferenced if init_class_C_Control
        /// has not run.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return C_Control.NoneObj_C_Control.hard_link;
        }
        /// <summary>
        /// Typed view of DO. The cast throws if DO has been replaced by an object that is not a
        /// Methods_C_Control.
        /// </summary>
        public Methods_C_Control Do { get { return (Methods_C_Control)DO; } }
        /// <summary>
        /// Every instance gets its methods object here, including those made by New_nofields.
        /// Subclass constructors run after this body and may replace it, as C_Button's does.
        /// </summary>
        public C_Control()
        {
            DO = new Methods_C_Control(this);
        }
    }

    /// <summary>
    /// Button control that adds no instance fields of its own. Its RTTI tables repeat the C_Control
    /// entries 0 to 20, then list C_Control's DATA at 21 and its own DATA at 22.
    /// </summary>
    public class C_Button : C_Control
    {
        // options
        public static int First_localize_item = 0; // first index of item, that needs to be localized first (to which not depend on others)
        /// <summary>
        /// Set by init_class_C_Button. M_New_button starts from its hard_link, so that init must
        /// run before any button is made through M_New_button.
        /// </summary>
        public static C_Button NoneObj_C_Button;
        public static C_Button DummyObj_C_Button;
        /// <summary>
        /// Hides C_Control.DATA, so a bare DATA inside C_Button code refers to this array.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new string[] { "" });
        /// <summary>
        /// Type code for buttons, distinct from C_Control's, so RTTI callers can tell the two
        /// classes apart.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 22;
        }
        /// <summary>
        /// Indexes 0 through 22: the 22 C_Control entries plus C_Button's own DATA.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 23;
        }
        /// <summary>
        /// Gives the same names as C_Control for 0 to 21, and index 22 also returns "DATA", so two
        /// indexes share a name and only the index tells them apart. Anything outside 0 to 22
        /// returns an empty string.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: // <11 obj C_Form F_Form_
                    return "Form_";
                case 1: // <5 astr F_Alias
                    return "Alias";
                case 2: // <3 int F_Handle
                    return "Handle";
                case 3: // <5 astr F_Parent_column
                    return "Parent_column";
                case 4: // <5 astr F_local_caption
                    return "local_caption";
                case 5: // <1 bool F_local_hidden
                    return "local_hidden";
                case 6: // <1 bool F_local_disabled
                    return "local_disabled";
                case 7: // <134 obj C_Geometry/St_rect F_local_bounds
                    return "local_bounds";
                case 8: // <3 int F_local_foreground
                    return "local_foreground";
                case 9: // <3 int F_local_background
                    return "local_background";
                case 10: // <5 astr F_local_font_face
                    return "local_font_face";
                case 11: // <4 real F_local_font_size
                    return "local_font_size";
                case 12: // <5 astr F_local_font_styles
                    return "local_font_styles";
                case 13: // <4 real F_last_set_w
                    return "last_set_w";
                case 14: // <4 real F_last_set_h
                    return "last_set_h";
                case 15: // <1 bool F_Can_anchor_bottom
                    return "Can_anchor_bottom";
                case 16: // <1 bool F_Anchor_bottom
                    return "Anchor_bottom";
                case 17: // <1 bool F_Wrap
                    return "Wrap";
                case 18: // <3 int F_Foreground
                    return "Foreground";
                case 19: // <3 int F_Background
                    return "Background";
                case 20: // <1 bool F_stop_handling
                    return "stop_handling";
                case 21: // <5 astr C_Control/DATA
                    return "DATA";
                case 22: // <5 astr DATA
                    return "DATA";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Gives the same codes as C_Control for indexes 0 to 20; indexes 21 and 22 each report a
        /// string array. An unknown index, or a What outside 0 to 4, returns 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0: // F_Form_
                    switch (What)
                    {
                        case 0:
                            return 11;
                        case 1:
                            return 0; // just first for objects
                        case 2:
                            return 0; // just first for objects
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 1: // F_Alias
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 2: // F_Handle
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 3: // F_Parent_column
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 4: // F_local_caption
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 5: // F_local_hidden
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 6: // F_local_disabled
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 7: // F_local_bounds
                    switch (What)
                    {
                        case 0:
                            return 134;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 8: // F_local_foreground
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 9: // F_local_background
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 10: // F_local_font_face
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 11: // F_local_font_size
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 12: // F_local_font_styles
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 13: // F_last_set_w
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 14: // F_last_set_h
                    switch (What)
                    {
                        case 0:
                            return 4;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 15: // F_Can_anchor_bottom
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 16: // F_Anchor_bottom
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 17: // F_Wrap
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 18: // F_Foreground
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 19: // F_Background
                    switch (What)
                    {
                        case 0:
                            return 3;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 1;
                        case 4:
                            return 0;
                    }
                    break;
                case 20: // F_stop_handling
                    switch (What)
                    {
                        case 0:
                            return 1;
                        case 1:
                        case 2:
                            return 0;
                        case 3:
                            return 0;
                        case 4:
                            return 0;
                    }
                    break;
                case 21: // C_Control/DATA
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
                // C_Button's own DATA entry: type 5, 1 for What 1 to 3, and its element count for
                // What 4.
                case 22: // DATA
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
            // Shared fall-through for every unmatched index or What value.
            return 0;
        }
        /// <summary>
        /// Same results as C_Control for 0 to 20. Both DATA indexes return an empty string whatever
        /// Index_in_array holds.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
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
                case 21: // C_Control/DATA
                    return "";
                case 22: // DATA
                    return "";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Accepts the same bool indexes as C_Control: 5, 6, 15, 16, 17 and 20. Indexes 21 and 22
        /// return false like every non-bool field.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    return false;
                case 2: // F_Handle
                    return false;
                case 3: // F_Parent_column
                    return false;
                case 4: // F_local_caption
                    return false;
                case 5: // F_local_hidden
                    F_local_hidden = Value;
                    return true;
                case 6: // F_local_disabled
                    F_local_disabled = Value;
                    return true;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    return false;
                case 9: // F_local_background
                    return false;
                case 10: // F_local_font_face
                    return false;
                case 11: // F_local_font_size
                    return false;
                case 12: // F_local_font_styles
                    return false;
                case 13: // F_last_set_w
                    return false;
                case 14: // F_last_set_h
                    return false;
                case 15: // F_Can_anchor_bottom
                    F_Can_anchor_bottom = Value;
                    return true;
                case 16: // F_Anchor_bottom
                    F_Anchor_bottom = Value;
                    return true;
                case 17: // F_Wrap
                    F_Wrap = Value;
                    return true;
                case 18: // F_Foreground
                    return false;
                case 19: // F_Background
                    return false;
                case 20: // F_stop_handling
                    F_stop_handling = Value;
                    return true;
                case 21: // C_Control/DATA
                    return false;
                case 22: // DATA
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Accepts int indexes 2, 8, 9, 18 and 19 and refuses both DATA indexes.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    return false;
                case 2: // F_Handle
                    F_Handle = Value;
                    return true;
                case 3: // F_Parent_column
                    return false;
                case 4: // F_local_caption
                    return false;
                case 5: // F_local_hidden
                    return false;
                case 6: // F_local_disabled
                    return false;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    F_local_foreground = Value;
                    return true;
                case 9: // F_local_background
                    F_local_background = Value;
                    return true;
                case 10: // F_local_font_face
                    return false;
                case 11: // F_local_font_size
                    return false;
                case 12: // F_local_font_styles
                    return false;
                case 13: // F_last_set_w
                    return false;
                case 14: // F_last_set_h
                    return false;
                case 15: // F_Can_anchor_bottom
                    return false;
                case 16: // F_Anchor_bottom
                    return false;
                case 17: // F_Wrap
                    return false;
                case 18: // F_Foreground
                    F_Foreground = Value;
                    return true;
                case 19: // F_Background
                    F_Background = Value;
                    return true;
                case 20: // F_stop_handling
                    return false;
                case 21: // C_Control/DATA
                    return false;
                case 22: // DATA
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Accepts real indexes 11, 13 and 14; all other indexes leave the object unchanged and
        /// return false.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    return false;
                case 2: // F_Handle
                    return false;
                case 3: // F_Parent_column
                    return false;
                case 4: // F_local_caption
                    return false;
                case 5: // F_local_hidden
                    return false;
                case 6: // F_local_disabled
                    return false;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    return false;
                case 9: // F_local_background
                    return false;
                case 10: // F_local_font_face
                    return false;
                case 11: // F_local_font_size
                    F_local_font_size = Value;
                    return true;
                case 12: // F_local_font_styles
                    return false;
                case 13: // F_last_set_w
                    F_last_set_w = Value;
                    return true;
                case 14: // F_last_set_h
                    F_last_set_h = Value;
                    return true;
                case 15: // F_Can_anchor_bottom
                    return false;
                case 16: // F_Anchor_bottom
                    return false;
                case 17: // F_Wrap
                    return false;
                case 18: // F_Foreground
                    return false;
                case 19: // F_Background
                    return false;
                case 20: // F_stop_handling
                    return false;
                case 21: // C_Control/DATA
                    return false;
                case 22: // DATA
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Writes the same five string fields as C_Control's version and refuses both DATA indexes.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: // F_Form_
                    return false;
                case 1: // F_Alias
                    F_Alias = Value;
                    break;
                case 2: // F_Handle
                    return false;
                case 3: // F_Parent_column
                    F_Parent_column = Value;
                    break;
                case 4: // F_local_caption
                    F_local_caption = Value;
                    break;
                case 5: // F_local_hidden
                    return false;
                case 6: // F_local_disabled
                    return false;
                case 7: // F_local_bounds
                    return false;
                case 8: // F_local_foreground
                    return false;
                case 9: // F_local_background
                    return false;
                case 10: // F_local_font_face
                    F_local_font_face = Value;
                    break;
                case 11: // F_local_font_size
                    return false;
                case 12: // F_local_font_styles
                    F_local_font_styles = Value;
                    break;
                case 13: // F_last_set_w
                    return false;
                case 14: // F_last_set_h
                    return false;
                case 15: // F_Can_anchor_bottom
                    return false;
                case 16: // F_Anchor_bottom
                    return false;
                case 17: // F_Wrap
                    return false;
                case 18: // F_Foreground
                    return false;
                case 19: // F_Background
                    return false;
                case 20: // F_stop_handling
                    return false;
                case 21: // C_Control/DATA
                    return false;
                case 22: // DATA
                    return false;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Hides C_Control.Write with a C_Button cast; code holding the object as a C_Control still
        /// gets the base property. The cast throws if write points at a non-button, which
        /// init_class_C_Button avoids by using a C_Button dummy.
        /// </summary>
        public new C_Button Write { get { return (C_Button)write; } set { write = value; } }
        /// <summary>
        /// Mirrors C_Control.New but constructs a C_Button, so the C_Button constructor installs
        /// Methods_C_Button. The C_Form init order still applies, because Do_init_fields ends in
        /// C_Control.Do_init_fields.
        /// </summary>
        public static Ref_obj New()
        {
            C_Button Result = new C_Button();
            // RefCount is zero (number of hard links), but it links to itself, so object exists
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Buttons add no fields, so starting values come entirely from the base routine.
        /// </summary>
        public static void Do_init_fields(C_Button Result)
        {
            C_Control.Do_init_fields(Result);
        }
        /// <summary>
        /// Same as C_Control.New_nofields: no field init, and 2 is passed for the hard_link.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Button Result = new C_Button();
            // RefCount is zero (must be zero for no fields object), but it links to itself, so object exists
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// C_Button.New followed by Owned_by(owner).
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = C_Button.New();
            Result.Obj.Owned_by(owner);
            return Result; // prebyva stale
        }

        /// <summary>
        /// Follows the same steps as init_class_C_Control but installs Noneclass_C_Button on both
        /// placeholders. Calls such as M_Click on the NONE button therefore do nothing.
        /// </summary>
        public static void init_class_C_Button()
        {
            NoneObj_C_Button = (C_Button)C_Button.New_nofields().Obj;
            NoneObj_C_Button.hard_link.Count = -1;
            NoneObj_C_Button.Is_NONE_object = true; // now initiated
            DummyObj_C_Button = (C_Button)C_Button.New_nofields().Obj;
            NoneObj_C_Button.write = DummyObj_C_Button;
            NoneObj_C_Button.DO = new Noneclass_C_Button(NoneObj_C_Button);
            DummyObj_C_Button.DO = new Noneclass_C_Button(DummyObj_C_Button);
        }

        /// <summary>
        /// Links the button's NONE object to C_Control's, forming a chain from subclass to base. It
        /// returns null if init_class_C_Control has not run yet.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return C_Control.NoneObj_C_Control;
        }
        /// <summary>
        /// Returns the shared NONE link for buttons, separate from C_Control's.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return C_Button.NoneObj_C_Button.hard_link;
        }
        /// <summary>
        /// Hides C_Control.Do with a Methods_C_Button cast on the same DO field.
        /// </summary>
        public new Methods_C_Button Do { get { return (Methods_C_Button)DO; } }
        /// <summary>
        /// The base constructor first stores a Methods_C_Control in DO; this body then replaces it,
        /// so a finished button always holds a Methods_C_Button.
        /// </summary>
        public C_Button()
        {
            DO = new Methods_C_Button(this);
        }
        /// <summary>
        /// Creates a button on X_Form with alias X_Alias and caption X_Cap and returns its hard
        /// link. The form link and alias are stored before CONSTRUCT runs, and the caption is set
        /// before the autosize check. X_Form must not be null, because its Obj is read.
        /// </summary>
        public static Ref_obj M_New_button(Ref_obj X_Form, string X_Alias, string X_Cap)
        {
            // Starting from the NONE button's link gives Object_assign_hard a defined previous
            // value to replace. This reads a static that is null until init_class_C_Button has
            // run.
            Ref_obj Result = C_Button.NoneObj_C_Button.hard_link;
            Object_assign_hard(ref Result, C_Button.New().Obj);
            // Both the form link and the alias are written through write, which for a fresh object
            // from New is the object itself.
            Object_assign_weak(ref ((C_Button)Result.Obj.write).F_Form_, X_Form.Obj);
            ((C_Button)Result.Obj.write).F_Alias = X_Alias;
            ((C_Control)Result.Obj).Do.CONSTRUCT();
            ((C_Button)Result.Obj).Do.M_Set_text(X_Cap);
            // When autosize is off, the width becomes six units per caption character and the
            // height is kept from M_Height. Example: "Cancel" has 6 characters, giving a width of
            // 36; an empty caption gives a width of 0. A null X_Cap throws at Length.
            if (((C_Button)Result.Obj).Do.M_Is_autosize() == false) ((C_Button)Result.Obj).Do.M_Set_size(X_Cap.Length * 6, ((C_Button)Result.Obj).Do.M_Height());
            // The link returned is the one Object_assign_hard placed in Result, not the NONE link
            // it started from.
            return Result;
        }
    }

    /// <summary>
    /// Methods object installed on the NONE and dummy buttons. Erase, M_create_control,
    /// M_Make_default, M_Make_cancel and M_Click have empty bodies here; methods not overridden
    /// keep their Methods_C_Button behaviour.
    /// </summary>
    public class Noneclass_C_Button : Methods_C_Button
    {
        /// <summary>
        /// Passes the placeholder button to the Methods_C_Button constructor unchanged.
        /// </summary>
        public Noneclass_C_Button(C_Button obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_create_control() { }
        public override void M_Make_default() { }
        public override void M_Make_cancel() { }
        public override void M_Click() { }
    }
}
