/*
 * Wraps the native desktop-window calls of AL4_windows as static methods keyed by integer window
 * handles, along with the runtime plumbing every object of this kind carries. Callers get a handle
 * from M_Window_foreground, M_Find_window, M_List_windows or M_List_child and pass it to the query
 * and action methods, which forward it to AL4_windows. M_Window_rect instead turns the four
 * location integers into an St_rect. Instances come from New, New_nofields or New_owned, and
 * init_class_C_Alien_windows must run before NONE_obj_instance is used because it fills the shared
 * NONE and dummy objects.
 */
using System;
using AL4;

namespace AL4_project
{
    // -------- the C_ class
    public class C_Alien_windows : AL4_object 
    {
        public static int First_localize_item = 0;

        #region AUTO-GENERATED RTTI
        public override int RTTI_object_type() {return 53;}
        public override int RTTI_object_field_count() {return 1;}
        public override string RTTI_object_field_name(int index) {
            switch(index) {
            case 0: {return "DATA";}
            default: {return "";}
            }
        }
        /// <summary>
        /// For field 0 (DATA), selector 4 reports the current element count of the static DATA
        /// array, for example 1 for the array built below. Selectors 0 to 3 return fixed codes, and
        /// unknown indexes or selectors return 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What) {
            switch(index) {
            case 0: {
                switch(What) {
                case 0: {return 5;}
                case 1: {return 1;}
                case 2: {return 1;}
                case 3: {return 1;}
                case 4: {return (DATA).Count;}
                default: {return 0;}
                    }
                }
            default: {return 0;}
            }
        }
        /// <summary>
        /// DATA has no string getter or setters here: every index falls to the default, so reads
        /// give an empty string and every set call reports false.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) {
            switch(index) {
            default: {return "";}
            }
        }
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
            switch(index) {
            default: {return false;}
            }
        }
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
            switch(index) {
            default: {return false;}
            }
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
            switch(index) {
            default: {return false;}
            }
        }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
            switch(index) {
            default: {return false;}
            }
        }
        #endregion // RTTI


        /// <summary>
        /// Typed view of the write target. It is normally the object itself, but
        /// init_class_C_Alien_windows points the NONE object's target at the dummy, so writes
        /// through it never reach the shared NONE instance.
        /// </summary>
        public C_Alien_windows Write {get {return (C_Alien_windows)write;} set {write = value;}}

        /// <summary>
        /// Makes the new instance its own write target and gives it hard and weak links that both
        /// refer to it. It then runs field initialization and hands back the hard link as the
        /// caller's reference.
        /// </summary>
        public static Ref_obj New() {
            C_Alien_windows Result = new C_Alien_windows();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Empty because the class has no instance fields to set up.
        /// </summary>
        public static void Do_init_fields(C_Alien_windows Result) {
        }
        
        /// <summary>
        /// Same as New but with a different hard-link code and without Do_init_fields;
        /// init_class_C_Alien_windows uses it for the NONE and dummy objects.
        /// </summary>
        public static Ref_obj New_nofields() {
            C_Alien_windows Result = new C_Alien_windows();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// Builds through New, so fields are initialized before Owned_by ties the new object to
        /// owner.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner) {
            Ref_obj R = New();
            R.Obj.Owned_by(owner);
            return R;
        }
        /// <summary>
        /// The NONE object gets a hard-link count of -1 and the NONE flag, and its write target
        /// becomes a separate dummy. Both objects then replace the method set made by the
        /// constructor with a Noneclass one whose Erase does nothing. Until this runs,
        /// NoneObj_C_Alien_windows is null and NONE_obj_instance throws.
        /// </summary>
        public static void init_class_C_Alien_windows() {
            NoneObj_C_Alien_windows = (C_Alien_windows)New_nofields().Obj;
            NoneObj_C_Alien_windows.hard_link.Count = -1;
            NoneObj_C_Alien_windows.Is_NONE_object=true;
            DummyObj_C_Alien_windows = (C_Alien_windows)New_nofields().Obj;
            NoneObj_C_Alien_windows.write = DummyObj_C_Alien_windows;
            NoneObj_C_Alien_windows.DO = new Noneclass_C_Alien_windows(NoneObj_C_Alien_windows);
            DummyObj_C_Alien_windows.DO = new Noneclass_C_Alien_windows(DummyObj_C_Alien_windows);
        }
        public static C_Alien_windows NoneObj_C_Alien_windows;
        public static C_Alien_windows DummyObj_C_Alien_windows;
        
        /// <summary>
        /// There is no base NONE object; NONE_obj_instance returns this class's shared instance
        /// instead.
        /// </summary>
        public override AL4_object NONE_base_obj() {return (AL4_object)null;}
        public override Ref_obj NONE_obj_instance() {return NoneObj_C_Alien_windows.hard_link;}
        public Methods_C_Alien_windows Do {get {return (Methods_C_Alien_windows)DO;}}
        
        /// <summary>
        /// Every instance gets its own method set, which init_class_C_Alien_windows replaces for
        /// the NONE and dummy objects.
        /// </summary>
        public C_Alien_windows() : base() {
            DO = new Methods_C_Alien_windows(this);
        }

        // class member variables
        public static FixAStr DATA = new FixAStr(new string[] {""
        });

        /// <summary>
        /// Chains the two native calls: the caption text of whatever window is in the foreground at
        /// the moment of the call.
        /// </summary>
        public static string M_Caption_foreground() {
            string Result = "";
            int V_wins= AL4_windows.Get_foreground();
            Result = AL4_windows.Get_text(V_wins);
            return Result;
        }
        public static int M_Window_foreground() {
            int Result = 0;
            int V_handle= AL4_windows.Get_foreground();
            Result = V_handle;
            return Result;
        }
        /// <summary>
        /// The native Find takes the class name first and the caption second, the reverse of this
        /// method's parameter order.
        /// </summary>
        public static int M_Find_window(string X_Caption, string X_Class) {
            int Result = 0;
            Result = AL4_windows.Find(X_Class, X_Caption);return Result;
        }
        /// <summary>
        /// Fills X_Array with desktop window handles; X_Visible is passed through unchanged.
        /// </summary>
        public static void M_List_windows(ArrayInt X_Array, bool X_Visible) {
            AL4_windows.List_desktop(X_Array, X_Visible);
        }
        public static bool M_Is_window(int X_Handle) {
            bool Result = false;
            Result = AL4_windows.Is_window(X_Handle);return Result;
        }
        public static bool M_Is_visible(int X_Handle) {
            bool Result = false;
            Result = AL4_windows.Is_visible(X_Handle);return Result;
        }
        public static bool M_Is_maximized(int X_Handle) {
            bool Result = false;
            Result = AL4_windows.Is_zoomed(X_Handle);return Result;
        }
        public static bool M_Is_minimized(int X_Handle) {
            bool Result = false;
            Result = AL4_windows.Is_iconic(X_Handle);return Result;
        }
        public static string M_Window_caption(int X_Handle) {
            string Result = "";
            Result = AL4_windows.Get_text(X_Handle);return Result;
        }
        public static string M_Window_class(int X_Handle) {
            string Result = "";
            Result = AL4_windows.Get_class(X_Handle);return Result;
        }
        /// <summary>
        /// Fills X_Coord with the window's location integers, which M_Window_rect reads as x, y,
        /// width and height at indexes 0 to 3.
        /// </summary>
        public static void M_Window_loc(int X_Handle, ArrayInt X_Coord) {
            AL4_windows.Get_loc(X_Handle, X_Coord);
        }
        /// <summary>
        /// The scratch array is emptied, filled by M_Window_loc, and each of its four integers is
        /// passed through C_AL4_form.M_Pixels. For example, [10, 20, 300, 200] gives Loc
        /// (M_Pixels(10), M_Pixels(20)), width M_Pixels(300) and height M_Pixels(200). The finally
        /// block clears the scratch array whether or not building the rectangle throws.
        /// </summary>
        public static Ref_obj M_Window_rect(int X_Handle) {
            DynAInt V_dyn= new DynAInt();
            Ref_obj Result = C_Geometry.St_rect.New();
            try {
                V_dyn.Delete_range(0, System.Int32.MaxValue);
                M_Window_loc(X_Handle, V_dyn);
                // Replaces the rectangle created at declaration with a fresh one before its fields
                // are set.
                Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
                Object_assign_hard(ref ((C_Geometry.St_rect)Result.Obj.write).f_Loc, (C_Geometry.M_Pt(C_AL4_form.M_Pixels(V_dyn.get_int(0)), C_AL4_form.M_Pixels(V_dyn.get_int(1)))).Obj) ;
                ((C_Geometry.St_rect)Result.Obj.write).f_Width = C_AL4_form.M_Pixels(V_dyn.get_int(2));
                ((C_Geometry.St_rect)Result.Obj.write).f_Height = C_AL4_form.M_Pixels(V_dyn.get_int(3));
                return Result;} finally {V_dyn.Clear();}
        }
        /// <summary>
        /// X_Show selects between two native show modes, and X_Activate is forwarded as is.
        /// </summary>
        public static void M_Show_window(int X_Handle, bool X_Show, bool X_Activate) {
            AL4_windows.Show(X_Handle, ((X_Show ? (5) : (0))), X_Activate);
        }
        public static void M_Bring_to_front(int X_Handle) {
            AL4_windows.Bring_to_front(X_Handle);
        }
        public static void M_Set_window_loc(int X_Handle, int X_X, int X_Y, bool X_XY, int X_W, int X_H) {
            AL4_windows.Set_loc(X_Handle, X_X, X_Y, X_XY, X_W, X_H);
        }
        public static void M_Minimize_window(int X_Handle) {
            AL4_windows.Show(X_Handle, 6, false);
        }
        public static void M_Restore_window(int X_Handle) {
            AL4_windows.Show(X_Handle, 9, false);
        }
        public static void M_Close_window(int X_Handle) {
            AL4_windows.Close_window(X_Handle);
        }
        public static void M_Close_application(int X_Handle, bool X_Wait) {
            AL4_windows.Close_app(X_Handle, X_Wait);
        }
        public static void M_Set_foreground(int X_Handle) {
            AL4_windows.Set_foreground(X_Handle);
        }
        public static void M_List_child(int X_Handle, ArrayInt X_Child) {
            AL4_windows.List_child_windows(X_Handle, X_Child);
        }
    }
    /// <summary>
    /// init_class_C_Alien_windows installs this method set on the NONE and dummy objects, and its
    /// empty Erase makes erasing either of them do nothing.
    /// </summary>
    public class Noneclass_C_Alien_windows : Methods_C_Alien_windows
    {
        public Noneclass_C_Alien_windows(C_Alien_windows obj_this) : base(obj_this)
        {
        }
        
        public override void Erase()
        {
        }
    }
}
