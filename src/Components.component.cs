namespace AL4_project
{
    using System;

    using AL4;


    // Super-class represents a screen. It has fields containing forms and the shortcuts
    //  that lead to swapping between forms.
    public class C_Single_instance : C_Screen
    {

        
        // RTTI codes of this file: the type ids of the two classes, their field indexes (the ten
        // fields of C_Screen, its DATA, then the fields of each class) and the field counts; the What
        // codes and the type codes answered by RTTI_object_info_field, as C_Screen answers them.
        internal enum rtti { c_Single_instance = 108, c_Optional_single_instance = 109,
            /// <summary>
            /// Indexes 0 to 12 are contiguous, so a loop from 0 to RTTI_object_field_count() minus
            /// one reaches every case of every switch below. Both Attr_DATA and Shared_DATA are
            /// reported under the name DATA, so the name alone does not identify a slot.
            /// </summary>
            c_Single_instance_F_All_forms = 0, c_Single_instance_F_Main_form_ = 1, c_Single_instance_F_Default_font_size = 2, c_Single_instance_F_Default_font_face = 3, c_Single_instance_F_In_menu = 4, c_Single_instance_F_Form_operation_ = 5, c_Single_instance_F_long_operation_internal = 6, c_Single_instance_F_Fake_answer = 7, c_Single_instance_F_Answer_default = 8, c_Single_instance_F_Fake_menu = 9, c_Single_instance_Attr_DATA = 10, c_Single_instance_Unique = 11, c_Single_instance_Shared_DATA = 12,
            /// <summary>
            /// The subclass list reuses the values 0 to 12 with the same meaning and adds
            /// Static_DATA at 13. Values repeat across the two lists, which the enum allows because
            /// only the integer is ever compared.
            /// </summary>
            c_Optional_single_instance_F_All_forms = 0, c_Optional_single_instance_F_Main_form_ = 1, c_Optional_single_instance_F_Default_font_size = 2, c_Optional_single_instance_F_Default_font_face = 3, c_Optional_single_instance_F_In_menu = 4, c_Optional_single_instance_F_Form_operation_ = 5, c_Optional_single_instance_F_long_operation_internal = 6, c_Optional_single_instance_F_Fake_answer = 7, c_Optional_single_instance_F_Answer_default = 8, c_Optional_single_instance_F_Fake_menu = 9, c_Optional_single_instance_Attr_DATA = 10, c_Optional_single_instance_Unique = 11, c_Optional_single_instance_Shared_DATA = 12, c_Optional_single_instance_Static_DATA = 13 }
        /// <summary>
        /// Each max is one past the highest index of its list (12 + 1 = 13 and 13 + 1 = 14), and it
        /// is exactly what the field count overrides return.
        /// </summary>
        internal enum rtti_max { c_Single_instance_max = 13, c_Optional_single_instance_max = 14 }
        /// <summary>
        /// Selector passed as the What argument of RTTI_object_info_field; any value outside 0 to 4
        /// matches no inner case, breaks out, and yields 0.
        /// </summary>
        internal enum rtti_what { rtti_Info_kind = 0, rtti_Info_class = 1, rtti_Info_attr = 2, rtti_Info_dims = 3, rtti_Info_dim_len = 4 }
        /// <summary>
        /// Kind codes returned for the Info_kind selector. Where a field's kind is returned as a
        /// bare literal instead of one of these members, the number is passed through to the caller
        /// unchanged.
        /// </summary>
        internal enum rtti_innertype { rtti_BOOL = 1, rtti_REAL = 4, rtti_STRING = 5, rtti_OBJECT = 11 }

        // Code to support RTTI of class C_Single_instance
        public override int RTTI_object_type()
        {
            // The method is overridden, so each class reports its own id even through a base-typed
            // reference; the subclass answers 109 where this class answers 108.
            return (int) rtti.c_Single_instance;
        }
        public override int RTTI_object_field_count()
        {
            // Callers should treat valid indexes as 0 up to this value minus one, here 0 to 12;
            // higher indexes fall to the defaults of the switches below.
            return (int) rtti_max.c_Single_instance_max;
        }
        
        public override string RTTI_object_field_name(int index)
        {
            // Only the index matters for a name. An index outside the enum matches no case and
            // reaches the empty-string return after the switch.
            switch(index) 
            {
                case (int) rtti.c_Single_instance_F_All_forms: 
                    return "All_forms";
                case (int) rtti.c_Single_instance_F_Main_form_: 
                    return "Main_form_";
                case (int) rtti.c_Single_instance_F_Default_font_size: 
                    return "Default_font_size";
                case (int) rtti.c_Single_instance_F_Default_font_face: 
                    return "Default_font_face";
                case (int) rtti.c_Single_instance_F_In_menu: 
                    return "In_menu";
                case (int) rtti.c_Single_instance_F_Form_operation_: 
                    return "Form_operation_";
                case (int) rtti.c_Single_instance_F_long_operation_internal: 
                    return "long_operation_internal";
                case (int) rtti.c_Single_instance_F_Fake_answer: 
                    return "Fake_answer";
                case (int) rtti.c_Single_instance_F_Answer_default: 
                    return "Answer_default";
                case (int) rtti.c_Single_instance_F_Fake_menu: 
                    return "Fake_menu";
                // This slot and the Shared_DATA slot both return DATA, so a name-to-index search
                // stops at whichever of the two it reaches first.
                case (int) rtti.c_Single_instance_Attr_DATA: 
                    return "DATA";
                case (int) rtti.c_Single_instance_Unique: 
                    return "Unique";
                case (int) rtti.c_Single_instance_Shared_DATA: 
                    return "DATA";
            }
            // Reached for any index with no case, for example 13 or -1; the empty string is the
            // only sign that the index was not valid.
            return "";
        }
        /// <summary>
        /// Answers one attribute, chosen by What, of one field, chosen by index. Each field has its
        /// own inner switch. An unhandled What breaks out of it, and an unhandled index skips the
        /// outer switch; both end at the final return 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch(index) 
            {
                case (int) rtti.c_Single_instance_F_All_forms:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_OBJECT;
                        case rtti_what.rtti_Info_class: 
                            return 1; // Class should be C_Form
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            // The only per-instance length among the object fields: the current
                            // number of entries in the All_forms dynamic array. The scalar fields
                            // report 0 and the DATA slots report the static DATA count.
                            return F_All_forms.Count;
                    }
                    // Only an out-of-range What gets here; break leaves the outer switch, and the
                    // method returns 0.
                    break;
                case (int) rtti.c_Single_instance_F_Main_form_:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_OBJECT;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            // A single object reference reports one dimension but length 0, so a
                            // generic walker cannot use dim_len to find out whether the reference
                            // is set.
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_Default_font_size:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            // The font size is reported as REAL, which matches the double that
                            // RTTI_object_set_real stores for this index.
                            return (int) rtti_innertype.rtti_REAL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_Default_font_face:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            // Reported as STRING, which matches the string setter and getter cases
                            // for this index; no other setter type changes it.
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_In_menu:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            // Reported as BOOL, and only RTTI_object_set_bool accepts this index.
                            return (int) rtti_innertype.rtti_BOOL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_Form_operation_:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_OBJECT;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_long_operation_internal:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return 58; // Class should be C_Long_operation
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            // Unlike the other scalar fields, this one reports 0 dimensions along
                            // with 0 for class and attr.
                            return 0;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_Fake_answer:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_BOOL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_Answer_default:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_BOOL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_F_Fake_menu:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_Attr_DATA:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            // For the DATA slots both Info_class and Info_attr are 1, which sets
                            // them apart from every per-instance field, where both are 0. The
                            // length comes from the static DATA that the static constructor builds
                            // from a one-element array, so it is the same for every instance.
                            return 1;
                        case rtti_what.rtti_Info_attr: 
                            return 1;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return DATA.Count;
                    }
                    break;
                case (int) rtti.c_Single_instance_Unique:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Single_instance_Shared_DATA:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 1;
                        case rtti_what.rtti_Info_attr: 
                            return 1;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            // Gives the same five answers as the Attr_DATA slot and reads the same
                            // static DATA, so both report the same length.
                            return DATA.Count;
                    }
                    break;
            }
            // Default for an unknown index or selector. Callers cannot tell it from a real answer
            // of 0, such as a zero length or a class value of 0.
            return 0;
        }
        public override string RTTI_object_get_string(int index,
                                                      int Index_in_array)
        {
            // Only Default_font_face, Fake_menu and Unique return stored text. Every other index
            // returns the empty string, including the DATA slots and indexes out of range, and
            // Index_in_array is never read.
            switch(index) 
            {
                case (int) rtti.c_Single_instance_F_All_forms: 
                    return "";
                case (int) rtti.c_Single_instance_F_Main_form_: 
                    return "";
                case (int) rtti.c_Single_instance_F_Default_font_size: 
                    return "";
                case (int) rtti.c_Single_instance_F_Default_font_face: 
                    return F_Default_font_face;
                case (int) rtti.c_Single_instance_F_In_menu: 
                    return "";
                case (int) rtti.c_Single_instance_F_Form_operation_: 
                    return "";
                case (int) rtti.c_Single_instance_F_long_operation_internal: 
                    return "";
                case (int) rtti.c_Single_instance_F_Fake_answer: 
                    return "";
                case (int) rtti.c_Single_instance_F_Answer_default: 
                    return "";
                case (int) rtti.c_Single_instance_F_Fake_menu: 
                    return F_Fake_menu;
                case (int) rtti.c_Single_instance_Attr_DATA: 
                    return "";
                case (int) rtti.c_Single_instance_Unique: 
                    // Unique is the one field declared in this class; the other F_ fields come
                    // from the C_Screen base.
                    return F_Unique;
                case (int) rtti.c_Single_instance_Shared_DATA: 
                    return "";
            }
            return "";
        }
        
        public override bool RTTI_object_set_bool(int index,
                                                  bool Value,
                                                  int Index_in_array)
        {
            // A setter returns true only when the index names a field of the setter's type and the
            // value was stored. Here that means In_menu, Fake_answer and Answer_default. A false
            // result means the object was left unchanged, and Index_in_array is ignored because
            // none of these fields is an array.
            switch(index) 
            {
                case (int) rtti.c_Single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Single_instance_F_Default_font_size: 
                    return false;
                case (int) rtti.c_Single_instance_F_Default_font_face: 
                    return false;
                case (int) rtti.c_Single_instance_F_In_menu: 
                    F_In_menu = Value;
                    return true;
                case (int) rtti.c_Single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Single_instance_F_Fake_answer: 
                    F_Fake_answer = Value;
                    return true;
                case (int) rtti.c_Single_instance_F_Answer_default: 
                    F_Answer_default = Value;
                    return true;
                case (int) rtti.c_Single_instance_F_Fake_menu: 
                    return false;
                case (int) rtti.c_Single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Single_instance_Unique: 
                    return false;
                case (int) rtti.c_Single_instance_Shared_DATA: 
                    return false;
            }
            // An index with no case stores nothing and reports failure like the refused indexes
            // do.
            return false;
        }
        
        public override bool RTTI_object_set_int(int index,
                                                 int Value,
                                                 int Index_in_array)
        {
            // No field of this class is an int, so every index, valid or not, returns false and
            // nothing is changed; the cases only mirror the field list.
            switch(index) 
            {
                case (int) rtti.c_Single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Single_instance_F_Default_font_size: 
                    return false;
                case (int) rtti.c_Single_instance_F_Default_font_face: 
                    return false;
                case (int) rtti.c_Single_instance_F_In_menu: 
                    return false;
                case (int) rtti.c_Single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Single_instance_F_Fake_answer: 
                    return false;
                case (int) rtti.c_Single_instance_F_Answer_default: 
                    return false;
                case (int) rtti.c_Single_instance_F_Fake_menu: 
                    return false;
                case (int) rtti.c_Single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Single_instance_Unique: 
                    return false;
                case (int) rtti.c_Single_instance_Shared_DATA: 
                    return false;
            }
            return false;
        }
        
        public override bool RTTI_object_set_real(int index,
                                                  double Value,
                                                  int Index_in_array)
        {
            // Only Default_font_size accepts a real. The value is stored exactly as given, with no
            // range check, so a negative size or NaN is kept as is.
            switch(index) 
            {
                case (int) rtti.c_Single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Single_instance_F_Default_font_size: 
                    F_Default_font_size = Value;
                    return true;
                case (int) rtti.c_Single_instance_F_Default_font_face: 
                    return false;
                case (int) rtti.c_Single_instance_F_In_menu: 
                    return false;
                case (int) rtti.c_Single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Single_instance_F_Fake_answer: 
                    return false;
                case (int) rtti.c_Single_instance_F_Answer_default: 
                    return false;
                case (int) rtti.c_Single_instance_F_Fake_menu: 
                    return false;
                case (int) rtti.c_Single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Single_instance_Unique: 
                    return false;
                case (int) rtti.c_Single_instance_Shared_DATA: 
                    return false;
            }
            return false;
        }
        
        public override bool RTTI_object_set_string(int index,
                                                    string Value,
                                                    int Index_in_array)
        {
            // Default_font_face, Fake_menu and Unique accept a string. The value is assigned
            // without a null check, so a null Value is stored as null.
            switch(index) 
            {
                case (int) rtti.c_Single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Single_instance_F_Default_font_size: 
                    return false;
                case (int) rtti.c_Single_instance_F_Default_font_face: 
                    F_Default_font_face = Value;
                    return true;
                case (int) rtti.c_Single_instance_F_In_menu: 
                    return false;
                case (int) rtti.c_Single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Single_instance_F_Fake_answer: 
                    return false;
                case (int) rtti.c_Single_instance_F_Answer_default: 
                    return false;
                case (int) rtti.c_Single_instance_F_Fake_menu: 
                    F_Fake_menu = Value;
                    return true;
                case (int) rtti.c_Single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Single_instance_Unique: 
                    F_Unique = Value;
                    return true;
                case (int) rtti.c_Single_instance_Shared_DATA: 
                    return false;
            }
            return false;
        }

        // Local storage
        static public int First_localize_item;
        /// <summary>
        /// The initializer sets it to the empty string before any factory runs, so even instances
        /// from New_nofields start with an empty Unique; Do_init_fields sets it to empty again.
        /// </summary>
        public string F_Unique = "";

        /// <summary>
        /// Typed view of the inherited write reference. New points it at the instance itself, while
        /// the class initializer points the NONE object's write at the dummy, so code that writes
        /// through Write on NONE changes the dummy instead.
        /// </summary>
        public C_Single_instance Write
        {
            get { return (C_Single_instance) write; }
            set { write = value; }
        }


        // Initialization of new instances
        public static Ref_obj New()
        {
            // The steps run in a fixed order: construct, create the hard link and then the weak
            // link, point Write at the object itself, and only then fill the fields. The caller
            // receives the hard link and reaches the object through its Obj.
            C_Single_instance Result;
            Result = new C_Single_instance();
            // The second constructor argument is 0 for this hard link, 1 for every weak link and 2
            // for the hard link made by New_nofields; the factories rely on these exact values.
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // Do_init_fields reads C_Form.NoneObj_C_Form and
            // C_Long_operation.NoneObj_C_Long_operation. Those classes must have built their NONE
            // objects before New is first called, or these reads hit null.
            Do_init_fields(Result);
            return Result.hard_link;
        }
        
        // Initialization of fields
        public static void Do_init_fields(C_Single_instance Result)
        {
            // Every object-typed field starts at a NONE reference rather than null. All_forms is a
            // fresh dynamic array built around the C_Form NONE reference, and its Count is what
            // the RTTI dim_len reports.
            Result.F_All_forms = new DynAObjHard(C_Form.NoneObj_C_Form.hard_link);
            Result.F_Main_form_ = C_Form.NoneObj_C_Form.hard_link;
            // The scalars get zero, false or empty defaults, so a fresh instance has font size
            // 0.0, no font face, In_menu false, both answer flags false and an empty Fake_menu.
            Result.F_Default_font_size = 0.0;
            Result.F_Default_font_face = "";
            Result.F_In_menu = false;
            Result.F_Form_operation_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_long_operation_internal = C_Long_operation.NoneObj_C_Long_operation.hard_link;
            Result.F_Fake_answer = false;
            Result.F_Answer_default = false;
            Result.F_Fake_menu = "";
            Result.F_Unique = "";
        }
        
        // Initialize instance, not fields
        public static Ref_obj New_nofields()
        {
            // Same construction as New but without Do_init_fields. The inherited fields keep
            // whatever the constructors leave in them, and only F_Unique is known to be empty from
            // its initializer. The class initializer uses this for the NONE and dummy objects.
            C_Single_instance Result;
            Result = new C_Single_instance();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }

        // Let new object be owned by another object or function call
        // By doing so we get simillar behaviour as in C pointers where new same dies as the old one
        public static Ref_obj New_owned(Ref_obj owner)
        {
            // The instance is fully initialized before ownership is set, so Do_init_fields runs
            // while the object has no owner. The hard link from New is what gets returned.
            Ref_obj r;
            r = New();
            r.Obj.Owned_by(owner);
            return r;
        }


        // Initialization of class C_Single_instance
        public static void init_class_C_Single_instance()
        {
            // Must run before NoneObj_C_Single_instance is used; NONE_obj_instance reads that
            // static field and throws on null until this has run.
            NoneObj_C_Single_instance = (C_Single_instance) New_nofields().Obj;
            // The NONE object's hard link is given a count of -1 and flagged with Is_NONE_object,
            // which sets it apart from an ordinary instance.
            NoneObj_C_Single_instance.hard_link.Count = -1;
            NoneObj_C_Single_instance.Is_NONE_object = true;
            // A second bare instance becomes the dummy, and the next statement redirects NONE's
            // write to it, so Write-based assignments on NONE land on the dummy and NONE keeps its
            // unfilled state.
            DummyObj_C_Single_instance = (C_Single_instance) New_nofields().Obj;
            NoneObj_C_Single_instance.write = DummyObj_C_Single_instance;
            // Both objects swap the Methods_C_Single_instance set by the constructor for Noneclass
            // method objects, so calls through Do on NONE or the dummy reach the NONE variants.
            NoneObj_C_Single_instance.DO = new Noneclass_C_Single_instance(NoneObj_C_Single_instance);
            DummyObj_C_Single_instance.DO = new Noneclass_C_Single_instance(DummyObj_C_Single_instance);
        }

        // Base object returned by NONE() function used as initializator of self NoneObj variable
        public override AL4_object NONE_base_obj()
        {
            // Returns the NONE object of the direct base class, C_Screen, rather than this class's
            // own.
            return C_Screen.NoneObj_C_Screen;
        }
        
        // Instance returned by NONE() must be identical to self NoneObj variable
        public override Ref_obj NONE_obj_instance()
        {
            // Returns the hard link of this class's NONE object, which the class initializer must
            // have created first.
            return NoneObj_C_Single_instance.hard_link;
        }
        
        public static C_Single_instance NoneObj_C_Single_instance;
        public static C_Single_instance DummyObj_C_Single_instance;
        // Variable To have NONE object with possibility to return right object reference by NONE() function
        // Variant for subclasses
        public Methods_C_Single_instance Do
        {
            // Casts the inherited DO. For the NONE and dummy objects this works only because
            // Noneclass_C_Single_instance is used as a Methods_C_Single_instance; any other DO
            // type would throw InvalidCastException.
            get { return (Methods_C_Single_instance) DO; }
        }
        
        /// <summary>
        /// Every instance, including NONE and the dummy, starts with a regular method object bound
        /// to itself; the class initializer later replaces it on those two.
        /// </summary>
        public C_Single_instance() {DO = new Methods_C_Single_instance(this);}

        // Methods of instance
        // Replace invalid chars in path.
        public static string M_replace_bad(string X_S)
        {
            // Backslash, vertical bar and colon each become a hyphen, in three nested passes.
            // Example: C:\My Dir\a.txt becomes C:-My Dir-a.txt after the backslash pass and C--My
            // Dir-a.txt after the colon pass.
            string Result = "";
            Result = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(X_S,"\\","-"),"|","-"),":","-");
            // Spaces and periods then become underscores, so the example ends as C--My_Dir-a_txt.
            // A forward slash and every other character are left untouched.
            Result = C_String_functions.M_Replace_all(C_String_functions.M_Replace_all(Result," ","_"),".","_");
            return Result;
        }

        // Application-wise data
        public static FixAStr DATA;

        /// <summary>
        /// The runtime runs this before the class's statics are first used, so DATA is already set
        /// when an RTTI dim_len query reads DATA.Count.
        /// </summary>
        static C_Single_instance()
        {
            First_localize_item = 0;
            // DATA wraps a one-element array whose only entry is the empty string, and
            // First_localize_item starts at 0.
            string[] Data_init = new string[1];
            Data_init[0] = "";
            DATA = new FixAStr(Data_init);
        }
    }


    // Form that serves as placeholder - operations with non-existing form but still allow runtime switching 
    //  -> less crashes in IDE if there is no form defined.
    public class C_Optional_single_instance : C_Single_instance
    {

        
        // Code to support RTTI of class C_Optional_single_instance
        public override int RTTI_object_type()
        {
            // The subclass reports id 109. Every per-field switch below is declared again so that
            // the extra Static_DATA index 13 is covered, which the base switches would answer only
            // with defaults.
            return (int) rtti.c_Optional_single_instance;
        }
        public override int RTTI_object_field_count()
        {
            // 14 fields, indexes 0 to 13. For index 13 the base-class overrides would return an
            // empty name, 0 and false.
            return (int) rtti_max.c_Optional_single_instance_max;
        }
        
        public override string RTTI_object_field_name(int index)
        {
            switch(index) 
            {
                case (int) rtti.c_Optional_single_instance_F_All_forms: 
                    return "All_forms";
                case (int) rtti.c_Optional_single_instance_F_Main_form_: 
                    return "Main_form_";
                case (int) rtti.c_Optional_single_instance_F_Default_font_size: 
                    return "Default_font_size";
                case (int) rtti.c_Optional_single_instance_F_Default_font_face: 
                    return "Default_font_face";
                case (int) rtti.c_Optional_single_instance_F_In_menu: 
                    return "In_menu";
                case (int) rtti.c_Optional_single_instance_F_Form_operation_: 
                    return "Form_operation_";
                case (int) rtti.c_Optional_single_instance_F_long_operation_internal: 
                    return "long_operation_internal";
                case (int) rtti.c_Optional_single_instance_F_Fake_answer: 
                    return "Fake_answer";
                case (int) rtti.c_Optional_single_instance_F_Answer_default: 
                    return "Answer_default";
                case (int) rtti.c_Optional_single_instance_F_Fake_menu: 
                    return "Fake_menu";
                case (int) rtti.c_Optional_single_instance_Attr_DATA: 
                    return "DATA";
                case (int) rtti.c_Optional_single_instance_Unique: 
                    return "Unique";
                case (int) rtti.c_Optional_single_instance_Shared_DATA: 
                    return "DATA";
                // Index 13 is a third slot named DATA, and it exists only in this class.
                case (int) rtti.c_Optional_single_instance_Static_DATA: 
                    return "DATA";
            }
            return "";
        }
        public override int RTTI_object_info_field(int index, int What)
        {
            switch(index) 
            {
                case (int) rtti.c_Optional_single_instance_F_All_forms:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_OBJECT;
                        case rtti_what.rtti_Info_class: 
                            return 1; // Class should be C_Form
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            // The same per-instance All_forms length as in the base class, read
                            // from the inherited field.
                            return F_All_forms.Count;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_Main_form_:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_OBJECT;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_Default_font_size:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_REAL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_Default_font_face:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_In_menu:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_BOOL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_Form_operation_:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_OBJECT;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_long_operation_internal:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return 58; // Class should be C_Long_operation
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 0;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_Fake_answer:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_BOOL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_Answer_default:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_BOOL;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_F_Fake_menu:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_Attr_DATA:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 1;
                        case rtti_what.rtti_Info_attr: 
                            return 1;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            // DATA here resolves to the static field declared in
                            // C_Optional_single_instance, which hides the base class's DATA, so
                            // the count comes from the subclass's own array.
                            return DATA.Count;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_Unique:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 0;
                        case rtti_what.rtti_Info_attr: 
                            return 0;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return 0;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_Shared_DATA:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 1;
                        case rtti_what.rtti_Info_attr: 
                            return 1;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            return DATA.Count;
                    }
                    break;
                case (int) rtti.c_Optional_single_instance_Static_DATA:
                    switch((rtti_what) What) 
                    {
                        case rtti_what.rtti_Info_kind: 
                            return (int) rtti_innertype.rtti_STRING;
                        case rtti_what.rtti_Info_class: 
                            return 1;
                        case rtti_what.rtti_Info_attr: 
                            return 1;
                        case rtti_what.rtti_Info_dims: 
                            return 1;
                        case rtti_what.rtti_Info_dim_len: 
                            // Static_DATA gives exactly the same five answers as the other two
                            // DATA slots, and all three read the same subclass DATA.
                            return DATA.Count;
                    }
                    break;
            }
            return 0;
        }
        public override string RTTI_object_get_string(int index,
                                                      int Index_in_array)
        {
            switch(index) 
            {
                case (int) rtti.c_Optional_single_instance_F_All_forms: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_Main_form_: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_Default_font_size: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_Default_font_face: 
                    return F_Default_font_face;
                case (int) rtti.c_Optional_single_instance_F_In_menu: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_Form_operation_: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_long_operation_internal: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_Fake_answer: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_Answer_default: 
                    return "";
                case (int) rtti.c_Optional_single_instance_F_Fake_menu: 
                    return F_Fake_menu;
                case (int) rtti.c_Optional_single_instance_Attr_DATA: 
                    return "";
                case (int) rtti.c_Optional_single_instance_Unique: 
                    return F_Unique;
                case (int) rtti.c_Optional_single_instance_Shared_DATA: 
                    return "";
                // Static_DATA has no string value through this getter; like the other DATA slots
                // it returns the empty string.
                case (int) rtti.c_Optional_single_instance_Static_DATA: 
                    return "";
            }
            return "";
        }
        
        public override bool RTTI_object_set_bool(int index,
                                                  bool Value,
                                                  int Index_in_array)
        {
            // Accepts the same three boolean fields as the base class; Static_DATA and every other
            // index return false and change nothing.
            switch(index) 
            {
                case (int) rtti.c_Optional_single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Default_font_size: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Default_font_face: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_In_menu: 
                    F_In_menu = Value;
                    return true;
                case (int) rtti.c_Optional_single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Fake_answer: 
                    F_Fake_answer = Value;
                    return true;
                case (int) rtti.c_Optional_single_instance_F_Answer_default: 
                    F_Answer_default = Value;
                    return true;
                case (int) rtti.c_Optional_single_instance_F_Fake_menu: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Unique: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Shared_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Static_DATA: 
                    return false;
            }
            return false;
        }
        
        public override bool RTTI_object_set_int(int index,
                                                 int Value,
                                                 int Index_in_array)
        {
            // There are still no int fields, so all fourteen indexes and any out-of-range index
            // refuse the value.
            switch(index) 
            {
                case (int) rtti.c_Optional_single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Default_font_size: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Default_font_face: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_In_menu: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Fake_answer: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Answer_default: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Fake_menu: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Unique: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Shared_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Static_DATA: 
                    return false;
            }
            return false;
        }
        
        public override bool RTTI_object_set_real(int index,
                                                  double Value,
                                                  int Index_in_array)
        {
            // Only Default_font_size stores a real, unchecked, just as in the base class.
            switch(index) 
            {
                case (int) rtti.c_Optional_single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Default_font_size: 
                    F_Default_font_size = Value;
                    return true;
                case (int) rtti.c_Optional_single_instance_F_Default_font_face: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_In_menu: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Fake_answer: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Answer_default: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Fake_menu: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Unique: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Shared_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Static_DATA: 
                    return false;
            }
            return false;
        }
        
        public override bool RTTI_object_set_string(int index,
                                                    string Value,
                                                    int Index_in_array)
        {
            // The same three string fields accept a value; the Static_DATA slot cannot be written
            // through this setter.
            switch(index) 
            {
                case (int) rtti.c_Optional_single_instance_F_All_forms: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Main_form_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Default_font_size: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Default_font_face: 
                    F_Default_font_face = Value;
                    return true;
                case (int) rtti.c_Optional_single_instance_F_In_menu: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Form_operation_: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_long_operation_internal: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Fake_answer: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Answer_default: 
                    return false;
                case (int) rtti.c_Optional_single_instance_F_Fake_menu: 
                    F_Fake_menu = Value;
                    return true;
                case (int) rtti.c_Optional_single_instance_Attr_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Unique: 
                    F_Unique = Value;
                    return true;
                case (int) rtti.c_Optional_single_instance_Shared_DATA: 
                    return false;
                case (int) rtti.c_Optional_single_instance_Static_DATA: 
                    return false;
            }
            return false;
        }

        // Local storage
        static public int First_localize_item;

        /// <summary>
        /// Hides the base Write with the subclass type. Both properties read and write the same
        /// inherited write reference, so which one is used depends only on the static type of the
        /// variable.
        /// </summary>
        public C_Optional_single_instance Write
        {
            get { return (C_Optional_single_instance) write; }
            set { write = value; }
        }


        // Initialization of new instances
        public static Ref_obj New()
        {
            // Repeats the base factory's steps but constructs the subclass, so reflection and Do
            // calls reach the subclass overrides; the base New is not called.
            C_Optional_single_instance Result;
            Result = new C_Optional_single_instance();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // Overload resolution picks the subclass Do_init_fields because Result is typed as the
            // subclass. It sets the same eleven fields to the same defaults as the base version.
            Do_init_fields(Result);
            return Result.hard_link;
        }
        
        // Initialization of fields
        public static void Do_init_fields(C_Optional_single_instance Result)
        {
            Result.F_All_forms = new DynAObjHard(C_Form.NoneObj_C_Form.hard_link);
            Result.F_Main_form_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_Default_font_size = 0.0;
            Result.F_Default_font_face = "";
            Result.F_In_menu = false;
            Result.F_Form_operation_ = C_Form.NoneObj_C_Form.hard_link;
            Result.F_long_operation_internal = C_Long_operation.NoneObj_C_Long_operation.hard_link;
            Result.F_Fake_answer = false;
            Result.F_Answer_default = false;
            Result.F_Fake_menu = "";
            Result.F_Unique = "";
        }
        
        // Initialize instance, not fields
        public static Ref_obj New_nofields()
        {
            C_Optional_single_instance Result;
            Result = new C_Optional_single_instance();
            // As in the base class, the hard link of a bare instance gets the argument 2 and its
            // fields are not filled.
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }

        // Let new object be owned by another object or function call
        // By doing so we get simillar behaviour as in C pointers where new same dies as the old one
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj r;
            // Uses this class's New, so the owned object is a fully initialized
            // C_Optional_single_instance.
            r = New();
            r.Obj.Owned_by(owner);
            return r;
        }


        // Initialization of class C_Optional_single_instance
        public static void init_class_C_Optional_single_instance()
        {
            // Builds NONE and dummy objects for this class that are separate from the base class's
            // pair, in the same order: NONE first, its count and flag, then the dummy, the write
            // redirect, and finally the method objects.
            NoneObj_C_Optional_single_instance = (C_Optional_single_instance) New_nofields().Obj;
            NoneObj_C_Optional_single_instance.hard_link.Count = -1;
            NoneObj_C_Optional_single_instance.Is_NONE_object = true;
            DummyObj_C_Optional_single_instance = (C_Optional_single_instance) New_nofields().Obj;
            NoneObj_C_Optional_single_instance.write = DummyObj_C_Optional_single_instance;
            // The NONE method class makes M_single_instance return false and Erase do nothing on
            // these two objects.
            NoneObj_C_Optional_single_instance.DO = new Noneclass_C_Optional_single_instance(NoneObj_C_Optional_single_instance);
            DummyObj_C_Optional_single_instance.DO = new Noneclass_C_Optional_single_instance(DummyObj_C_Optional_single_instance);
        }

        // Base object returned by NONE() function used as initializator of self NoneObj variable
        public override AL4_object NONE_base_obj()
        {
            // Returns the base class's NONE object, so init_class_C_Single_instance must have run
            // before this value is relied on.
            return C_Single_instance.NoneObj_C_Single_instance;
        }
        
        // Instance returned by NONE() must be identical to self NoneObj variable
        public override Ref_obj NONE_obj_instance()
        {
            // Reads this class's own NONE object, which exists only after
            // init_class_C_Optional_single_instance has run.
            return NoneObj_C_Optional_single_instance.hard_link;
        }
        
        public static C_Optional_single_instance NoneObj_C_Optional_single_instance;
        public static C_Optional_single_instance DummyObj_C_Optional_single_instance;
        // Variable To have NONE object with possibility to return right object reference by NONE() function
        // Variant for subclasses
        public Methods_C_Optional_single_instance Do
        {
            // The cast succeeds for ordinary instances because the constructor installs
            // Methods_C_Optional_single_instance, and for NONE and the dummy because
            // Noneclass_C_Optional_single_instance derives from it.
            get { return (Methods_C_Optional_single_instance) DO; }
        }
        
        /// <summary>
        /// The base constructor runs first and assigns a Methods_C_Single_instance; this body then
        /// replaces it, so Do casts to the subclass method type succeed after construction.
        /// </summary>
        public C_Optional_single_instance() {DO = new Methods_C_Optional_single_instance(this);}

        // Application-wise data
        public static FixAStr DATA;

        static C_Optional_single_instance()
        {
            // Sets up the subclass's own First_localize_item and a one-element DATA, independent
            // of the base class's static values.
            First_localize_item = 0;
            string[] Data_init = new string[1];
            Data_init[0] = "";
            DATA = new FixAStr(Data_init);
        }
    }


    // Class used for 'NONE' object
    public class Noneclass_C_Optional_single_instance : Methods_C_Optional_single_instance
    {
        /// <summary>
        /// Hands the NONE or dummy object to the base method class so that THIS refers to it.
        /// </summary>
        public Noneclass_C_Optional_single_instance(C_Optional_single_instance obj_this) : base(obj_this) {}
        /// <summary>
        /// Erasing the NONE or dummy object does nothing, so neither can be torn down through Do.
        /// </summary>
        public override void Erase() {}
        /// <summary>
        /// The NONE variant answers false no matter what state the object is in.
        /// </summary>
        public override bool M_single_instance()
        {
            return false;
        }
    }

    // Methods of super-class whose fields are associated with extensions of files; they allow 
    //  determination of a type of a file.
    public class Methods_C_Other_languages : Methods_AL4_object
    {

        /// <summary>
        /// Casts This_obj to the language type. The parameterless constructor does not set
        /// This_obj, so THIS works only after This_obj has been assigned.
        /// </summary>
        public C_Other_languages THIS
        {
            get { return (C_Other_languages) This_obj; }
        }

        public Methods_C_Other_languages(C_Other_languages obj_this) {This_obj = obj_this;}
        public Methods_C_Other_languages() {}
        
        
        // Specific methods of class C_Other_languages
        public virtual Ref_obj M_Supported_lang(string X_Ext) // Determines extension type
        {
            // The guard throws before the counter goes up. Once the counter is incremented, the
            // finally block decrements it on every exit, including the early returns inside the
            // try.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException ();
            AL4_system.Recursion_counter ++;
            // t48 holds the language code being searched for. It stays 0 when the extension is not
            // recognized.
            byte t48 = (byte) 0;
            // The temporaries start as NONE references rather than null, so the finally block can
            // release all four without checks. t53 carries the result and is not released.
            Ref_obj t49 = C_Other_languages.NoneObj_C_Other_languages.hard_link;
            Ref_obj t50 = C_Syntax_python.NoneObj_C_Syntax_python.hard_link;
            Ref_obj t51 = C_Syntax_foxpro.NoneObj_C_Syntax_foxpro.hard_link;
            Ref_obj t52 = C_Syntax_pascal.NoneObj_C_Syntax_pascal.hard_link;
            Ref_obj t53 = C_Other_languages.NoneObj_C_Other_languages.hard_link;
			try {
            // An object whose own language is nonzero does not decide the answer itself; it
            // forwards the query to the first entry of its own registry. Objects created further
            // down have their creator added to their registry right after New, so when that
            // registry started empty, the call goes back to the creating object.
            if (THIS.F_Language != 0)
            {
				// The forwarded result is taken with the no-incref assign variant, unlike the
				// other assignments in this method, and is returned at once.
				AL4_object.Object_assign_hard_noincref (ref t53, ((C_Other_languages)(((C_Other_languages)THIS.F_Registered_syntaxes_.get_obj(0).Obj).Do.M_Supported_lang(X_Ext).Obj)));
				return t53;
            }
			int t54;
            t54 = -1;
            string t54_;
            // Lowercasing makes the match ignore case: PY, Py and py all end up at the same code.
            t54_ = C_String_functions.M_Lower(X_Ext);
           
            // Appending a NUL before indexing keeps an empty extension from throwing. For the
            // empty string the first character is NUL, no case matches, the code stays -1 and t48
            // stays 0.
            char t55 = (t54_+'\0')[0];
            // Dispatches on the first letter, then compares whole strings. The extension must come
            // without its dot, because .py starts with a period and matches nothing.
            switch(t55)
            {
                case 'd':
                    if (t54_ == "dpr") { t54 = 1; break; }
                    break;
                case 'c':
                    if (t54_ == "c") { t54 = 2; break; }
                    else
                    if (t54_ == "cpp") { t54 = 2; break; }
                    else
                    if (t54_ == "cs") { t54 = 3; break; }
                    break;
                case 'h':
                    if (t54_ == "h") { t54 = 2; break; }
                    else
                    if (t54_ == "hpp") { t54 = 2; break; }
                    break;
                case 'j':
                    if (t54_ == "java") { t54 = 4; break; }
                    break;
                case 'p':
                    if (t54_ == "py") { t54 = 0; break; }
                    else
                    if (t54_ == "pas") { t54 = 1; break; }
                    else
                    if (t54_ == "prg") { t54 = 5; break; }
                    break;
            }
            // Turns the intermediate code into the language code: py gives 1, pas and dpr give 2,
            // cs gives 3, c, cpp, h and hpp give 4, java gives 5 and prg gives 6. For example,
            // Main.CPP lowercased to cpp gets code 2 and then language 4.
            switch(t54)
            {
                case 0: t48 = (byte) 1; break;
                case 1: t48 = (byte) 2; break;
                case 2: t48 = (byte) 4; break;
                case 3: t48 = (byte) 3; break;
                case 4: t48 = (byte) 5; break;
                case 5: t48 = (byte) 6; break;
            }
            int t56;
            int t57;
            // Searches this object's registry in order for an entry with the same language code.
            // The first match wins, so the order of registration decides which of several entries
            // with that code is returned.
            t56 = THIS.F_Registered_syntaxes_.Count;
            t57=0;
            while(t57<t56)
            {
                AL4_object.Object_assign_hard (ref t49, THIS.F_Registered_syntaxes_.get_obj(t57).Obj);
                // Each iteration decrements the shared activity counter, and the long-operation
                // check runs whenever the counter drops below zero.
                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) AL4_system.check_long_operation ();
                // With an unrecognized extension t48 is 0, so any registered entry whose language
                // is 0 is returned here.
                if (((C_Other_languages)t49.Obj).F_Language == t48)
                {
					AL4_object.Object_assign_hard (ref t53, t49.Obj);
                    return t53;
                }
            t57=t57+1;
            }
            // No registered entry matched. Only codes 1, 6 and 2 get a new syntax object (Python,
            // FoxPro and Pascal); codes 0, 3, 4 and 5 end with the C_Other_languages NONE
            // reference.
            switch(t48)
            {
                case 1: 
                    // The new syntax is owned by this object, gets this object added to its own
                    // registry before CONSTRUCT runs, and is then appended to this object's
                    // registry. A later lookup with the same extension finds it in the loop once
                    // its language field equals the code. For example, the first call with py
                    // creates a C_Syntax_python, and a second call can return that same object.
                    AL4_object.Object_assign_hard (ref t50, C_Syntax_python.New ().Owned_by(THIS.hard_link).Obj);
                    ((C_Syntax_python)t50.Obj.write).F_Registered_syntaxes_.Add (THIS.hard_link);
                    ((C_Syntax_python)t50.Obj).Do.CONSTRUCT();
                    AL4_object.Object_assign_hard (ref t53, t50.Obj);
                    ((C_Other_languages)THIS.hard_link.Obj.write).F_Registered_syntaxes_.Add (t53);
                break;
                case 6: 
                    // FoxPro follows the same steps as Python: create and own, link back to this
                    // object, construct, then register so that later prg lookups can reuse it.
                    AL4_object.Object_assign_hard (ref t51, C_Syntax_foxpro.New ().Owned_by(THIS.hard_link).Obj);
                    ((C_Syntax_foxpro)t51.Obj.write).F_Registered_syntaxes_.Add (THIS.hard_link);
                    ((C_Syntax_foxpro)t51.Obj).Do.CONSTRUCT();
                    AL4_object.Object_assign_hard (ref t53, t51.Obj);
                    ((C_Other_languages)THIS.hard_link.Obj.write).F_Registered_syntaxes_.Add (t53);
                break;
                case 2: 
                    // Both pas and dpr reach this branch with code 2, so a single Pascal syntax
                    // object serves both extensions once it is registered.
                    AL4_object.Object_assign_hard (ref t52, C_Syntax_pascal.New ().Owned_by(THIS.hard_link).Obj);
                    ((C_Syntax_pascal)t52.Obj.write).F_Registered_syntaxes_.Add (THIS.hard_link);
                    ((C_Syntax_pascal)t52.Obj).Do.CONSTRUCT();
                    AL4_object.Object_assign_hard (ref t53, t52.Obj);
                    ((C_Other_languages)THIS.hard_link.Obj.write).F_Registered_syntaxes_.Add (t53);
                break;
                case 0:
                case 3:
                case 4:
                case 5:
                    // cs, c-family and java extensions, plus unknown ones, have a code but no
                    // syntax class here, so callers get the NONE reference rather than null.
                    AL4_object.Object_assign_hard (ref t53, C_Other_languages.NoneObj_C_Other_languages.hard_link.Obj);
                break;
            }
			return t53;
			} catch (OutOfMemoryException Ex) {
				// Out-of-memory and too-deep-recursion errors are reported first. Only at the
				// outermost call, where the counter is still 1 because finally has not run yet, do
				// they become a NONE result; nested calls rethrow so the outer levels unwind too.
				AL4_system.Any_exception (Ex);
				if (AL4_system.Recursion_counter > 1) throw;
				return C_Other_languages.NoneObj_C_Other_languages.hard_link;
				} catch (TooDeepRecursionException Ex) {
				AL4_system.Any_exception (Ex);
				if (AL4_system.Recursion_counter > 1) throw;
				return C_Other_languages.NoneObj_C_Other_languages.hard_link;
            } finally {
                AL4_system.Recursion_counter --;
                // Releases the hard references of the four temporaries, whether they still hold
                // NONE or picked up a registry entry or a new syntax; t53 is left alone because it
                // is the returned value.
                t49.Ref_dec_hard ();t50.Ref_dec_hard ();t51.Ref_dec_hard ();t52.Ref_dec_hard ();
            }
        }

        /// <summary>
        /// Like every query below, it returns a fixed default without looking at its argument: any
        /// identifier is reported as not a keyword.
        /// </summary>
        public virtual bool M_Is_keyword(string X_Ident) // If identifier is keyword
        {
            bool Result = false;
            return Result;
        }

        /// <summary>
        /// No identifier is marked for coloring by this method.
        /// </summary>
        public virtual bool M_Should_color(string X_Ident) // If identifier should be colored
        {
            bool Result = false;
            return Result;
        }

        /// <summary>
        /// Returns the empty string whatever X_Line and X_From hold, so no starting characters are
        /// reported.
        /// </summary>
        public virtual string M_Is_important(string X_Line,int X_From) // Returns start chars of identifier that should be colored
        {
            string Result = "";
            return Result;
        }

        /// <summary>
        /// Every line is reported as not starting a function.
        /// </summary>
        public virtual bool M_Is_function(string X_Line) // If identifier is function's start
        {
            bool Result = false;
            return Result;
        }

        /// <summary>
        /// No line of any source is treated as a block.
        /// </summary>
        public virtual bool M_Is_block(Ref_obj X_Source,int X_At_line)
        {
            bool Result = false;
            return Result;
        }

        /// <summary>
        /// Every line gets nesting level 0, so callers that indent by this value see flat text.
        /// </summary>
        public virtual int M_Nesting_level(Ref_obj X_Source,int X_At_line) // Returns nesting of lines
        {
            int Result = 0;
            return Result;
        }

        /// <summary>
        /// No line is reported as the end of a block.
        /// </summary>
        public virtual bool M_Is_end(Ref_obj X_Source,int X_At_line)
        {
            bool Result = false;
            return Result;
        }

        public virtual int M_Find_start_of_block(Ref_obj X_Source,int X_End_line) // Find function's start
        {
            int Result = 0;
            return Result;
        }

        /// <summary>
        /// Also returns 0 regardless of X_Start_line, even though 0 may come before the start line.
        /// </summary>
        public virtual int M_Find_end_of_block(Ref_obj X_Source,int X_Start_line) // Find function's end
        {
            int Result = 0;
            return Result;
        }

        public virtual int M_Find_loop_above(Ref_obj X_Source,int X_Line)
        {
            int Result = 0;
            return Result;
        }

        /// <summary>
        /// No keyword is recognized as continue or break.
        /// </summary>
        public virtual bool M_Is_continue_break(string X_Keyw)
        {
            bool Result = false;
            return Result;
        }

        /// <summary>
        /// No position is treated as the start of a string.
        /// </summary>
        public virtual bool M_Is_start_of_string(string X_Line,int X_From)
        {
            bool Result = false;
            return Result;
        }

        /// <summary>
        /// Reports length 0 for any position, so callers that skip strings by this length never
        /// move forward.
        /// </summary>
        public virtual int M_String_len(string X_Line,int X_From)
        {
            int Result = 0;
            return Result;
        }

        /// <summary>
        /// X_Splitted is not touched, and the false result tells the caller that no split was
        /// produced.
        /// </summary>
        public virtual bool M_Split_line(string X_Line,ArrayStr X_Splitted) // Split line to basic attribute 
        {
            bool Result = false;
            return Result;
        }


        // Noting to do here, but destructor must exists
        public override void DESTRUCT()
        {
			// With an empty try, the finally block runs unconditionally. It clears the registry
			// and the four comment lists, then calls the base destructor last, so base cleanup
			// sees the lists already empty.
			try {
            } finally {
                THIS.F_Registered_syntaxes_.Clear ();THIS.F_Long_comment_start.Clear ();THIS.F_Long_comment_end.Clear ();THIS.F_Comment_at_start.Clear ();THIS.F_Comment_to_end.Clear ();base.DESTRUCT();
            }
        }
    }
}
