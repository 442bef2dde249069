/*
 * Defines the data side of the screen object. Factory methods build an instance with a hard and a
 * weak link and default field values, and class setup creates the shared NONE and dummy instances.
 * The file also holds the screen's fields, static helpers that pass monitor, bounds and
 * activity-time queries to C_AL4_form, and a table-driven RTTI layer. The RTTI methods address the
 * ten fields plus DATA by index 0 to 10, so the name, info, get and set switches must keep the
 * same numbering. The NONE objects of C_Form and C_Long_operation must exist before New is called,
 * since Do_init_fields reads them, and NONE_obj_instance needs init_class_C_Screen to have run.
 */
using System;
using AL4;

namespace AL4_project
{
    public partial class C_Screen : AL4_object
    {
        public static int First_localize_item = 0;
        /// <summary>
        /// Writes made through Write go to the object stored in write. New points it back at the
        /// instance itself, while init_class_C_Screen points the NONE object's write at
        /// DummyObj_C_Screen, so writes aimed at NONE land on the dummy.
        /// </summary>
        public new C_Screen Write
        {
            get { return (C_Screen)write; }
            set { write = value; }
        }


        /// <summary>
        /// Builds a fully initialised screen. The instance gets a hard link and a weak link created
        /// with different second arguments, its write target is set to itself, and Do_init_fields
        /// fills the defaults. Only the hard link is returned; the instance is reached through its
        /// Obj.
        /// </summary>
        public static Ref_obj New()
        {
            C_Screen result = new C_Screen();
            result.hard_link = new Ref_obj(result, 0);
            result.weak_link = new Ref_obj(result, 1);
            result.Write = result;
            Do_init_fields( result );
            return result.hard_link;
        }
        /// <summary>
        /// Sets each value field to zero, false or an empty string. Reference fields start at the
        /// hard link of the matching NONE object instead of null, and All_forms is created with the
        /// NONE form as its argument.
        /// </summary>
        public static void Do_init_fields(C_Screen Result)
        {
            Result.F_All_forms = new DynAObjHard( (Ref_obj)C_Form.NoneObj_C_Form.hard_link  ) ;
            Result.F_Main_form_ = (Ref_obj)C_Form.NoneObj_C_Form.hard_link;
            Result.F_Default_font_size= ( (Int32) 0 );
            Result.F_Default_font_face= "";
            Result.F_In_menu= false;
            Result.F_Form_operation_ = (Ref_obj)C_Form.NoneObj_C_Form.hard_link;
            Result.F_long_operation_internal = (Ref_obj)C_Long_operation.NoneObj_C_Long_operation.hard_link;
            Result.F_Fake_answer= false;
            Result.F_Answer_default= false;
            Result.F_Fake_menu= "";

        }
        /// <summary>
        /// Same as New, but it skips Do_init_fields and gives the hard link a different second
        /// argument. init_class_C_Screen uses it for the NONE and dummy instances, whose fields
        /// keep their declared defaults.
        /// </summary>
        public static Ref_obj New_nofields() 
        {
            C_Screen result = new C_Screen();
            result.hard_link = new Ref_obj(result, 2);
            result.weak_link = new Ref_obj(result, 1);
            result.Write = result;
            return result.hard_link;
        }
        /// <summary>
        /// Creates a screen through New, hands it to owner through Owned_by, then returns the hard
        /// link.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj result = New();
            result.Obj.Owned_by(owner);
            return result;
        }

        
        /// <summary>
        /// Creates the shared NONE screen, sets its link count to -1, marks it with Is_NONE_object
        /// and redirects its writes to a separate dummy instance. Both objects get a
        /// Noneclass_C_Screen as DO, replacing the Methods_C_Screen set by the constructor, so
        /// method calls on them go to that class.
        /// </summary>
        public static void init_class_C_Screen()
        {
            NoneObj_C_Screen = (C_Screen)New_nofields().Obj;
            NoneObj_C_Screen.hard_link.Count = -1;
            NoneObj_C_Screen.Is_NONE_object = true;
            DummyObj_C_Screen = (C_Screen)New_nofields().Obj;
            NoneObj_C_Screen.write = DummyObj_C_Screen;
            NoneObj_C_Screen.DO = new Noneclass_C_Screen( NoneObj_C_Screen);
            DummyObj_C_Screen.DO = new Noneclass_C_Screen( DummyObj_C_Screen);
        }
        
        /// <summary>
        /// Returns null, so this class reports no NONE base object.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return null;
            
        }
        
        /// <summary>
        /// Returns the NONE screen's hard link; this is valid only after init_class_C_Screen has
        /// run.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return (Ref_obj)NoneObj_C_Screen.hard_link;
            
        }
        public static C_Screen NoneObj_C_Screen;
        public static C_Screen DummyObj_C_Screen;
    }

}

namespace AL4_project
{
    public partial class C_Screen : AL4_object
    {

        /// <summary>
        /// Forms held by this screen. DESTRUCT closes and removes all of them, M_Form_destroyed
        /// removes one, and M_Run falls back to entry 0 when no main form is set.
        /// </summary>
        public DynAObjHard F_All_forms; 
        /// <summary>
        /// Main form, stored by weak assignment in M_Set_main_form; it starts as the NONE form.
        /// </summary>
        public Ref_obj F_Main_form_; 
        public double  F_Default_font_size; 
        public string F_Default_font_face = ""; 
        public bool F_In_menu; 
        /// <summary>
        /// Form whose long operation receives the progress reports from M_In_progress.
        /// </summary>
        public Ref_obj F_Form_operation_; 
        public Ref_obj F_long_operation_internal; 
        /// <summary>
        /// When true, M_Message shows nothing and M_Ask returns F_Answer_default without a dialog.
        /// </summary>
        public bool F_Fake_answer; 
        public bool F_Answer_default; 
        /// <summary>
        /// A non-empty value makes M_Menu_popup run this menu alias on the parent form instead of
        /// showing a popup.
        /// </summary>
        public string F_Fake_menu = ""; 

        /// <summary>
        /// Each instance gets its own Methods_C_Screen as DO; init_class_C_Screen later replaces it
        /// on the NONE and dummy objects.
        /// </summary>
        public C_Screen() 
        {
             DO = new Methods_C_Screen(this);
        }

        public Methods_C_Screen Do { get { return (Methods_C_Screen)DO; } }
    
        /// <summary>
        /// Takes a temporary hard reference to the screen returned by C_AL4_form.M_Get_screen,
        /// reads its main form into form_main and returns that. Only the screen reference is
        /// released in the finally block, which runs after the return value is chosen; form_main is
        /// handed back as is.
        /// </summary>
        public static Ref_obj M_Get_main_form()
        {
            Ref_obj result = C_Screen.NoneObj_C_Screen.hard_link;
            Ref_obj form_main = C_Form.NoneObj_C_Form.hard_link;
            try
            {  
                Object_assign_hard(ref result, C_AL4_form.M_Get_screen().Obj);
                Object_assign_hard(ref form_main, ((C_Screen)result.Obj).F_Main_form_.Obj);
                return form_main;
            }
            finally
            {
                result.Ref_dec_hard();
            }
        }

        
        public static void M_Fake_monitors()
        {
            
        }

        
        /// <summary>
        /// Passes the bounds and clear flag to C_AL4_form with a fixed first argument of 0, as the
        /// other monitor helpers here do.
        /// </summary>
        public static void M_Fake_monitor(Ref_obj X_Bounds, bool X_Clear)
        {
            C_AL4_form.M_Fake_screen_monitor(0, X_Bounds, X_Clear);
        }

        
        public static void M_List_monitors()
        {
            C_AL4_form.M_List_screen_monitors(0);
        }

        
        public static int M_Count_monitors()
        {
            int result = 0;
            result = C_AL4_form.M_Count_screen_monitors(0);
            return result;
        }

        

        /// <summary>
        /// result starts as a new rectangle and is then replaced, by hard assignment, with the
        /// rectangle C_AL4_form returns for X_Index. M_Bounds follows the same pattern for the
        /// whole screen.
        /// </summary>
        public static Ref_obj M_Monitor(int X_Index)
        {
            Ref_obj result = C_Geometry.St_rect.New();
            Object_assign_hard(ref result, C_AL4_form.M_Get_screen_monitor(0, X_Index).Obj);
            return result;
        }

        
        public static Ref_obj M_Bounds()
        {
            Ref_obj result = C_Geometry.St_rect.New();
            Object_assign_hard(ref result, C_AL4_form.M_Screen_bounds(0).Obj);
            return result;
        }

        
        /// <summary>
        /// Creates a new date-time value and writes the last activity time from C_AL4_form into its
        /// f_DT through its write target.
        /// </summary>
        public static Ref_obj M_Last_time()
        {
            Ref_obj result = C_Date_time.St_date_time.New();
            ((C_Date_time.St_date_time)result.Obj.write).f_DT = C_AL4_form.M_get_Last_time_activity();
            return result;
        }

        
        public static void M_Last_time_set()
        {
            C_AL4_form.M_do_Last_time_set();
        }
    }
}

namespace AL4_project
{
    public partial class C_Screen : AL4_object
    {

        /// <summary>
        /// Holds the single entry built in the static constructor; RTTI field 10 reports its Count.
        /// </summary>
        public static AL4.FixAStr DATA;
        
        static C_Screen()
        {
            string[] DATA0_ = new string[]
            { 
               "",
            };
            DATA = new FixAStr(DATA0_); 
        }

        /// <summary>
        /// Fixed type code for this class in the RTTI layer.
        /// </summary>
        public override int RTTI_object_type()
        {
             return 10;
        }
          
        /// <summary>
        /// Ten instance fields plus DATA, matching indices 0 to 10 in every RTTI switch below.
        /// </summary>
        public override int RTTI_object_field_count()
        {
             return 11;
        } 

          
        /// <summary>
        /// Names drop the F_ prefix of the fields; an index outside 0 to 10 gives an empty string.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "All_forms";
                case 1: return "Main_form_";
                case 2: return "Default_font_size";
                case 3: return "Default_font_face";
                case 4: return "In_menu";
                case 5: return "Form_operation_";
                case 6: return "long_operation_internal";
                case 7: return "Fake_answer";
                case 8: return "Answer_default";
                case 9: return "Fake_menu";
                case 10: return "DATA";
            }
            return "";
        }
          
        /// <summary>
        /// Returns one of five properties per field, chosen by What 0 to 4; any other What or index
        /// falls to the final return of 0. What 4 gives F_All_forms.Count for index 0 and
        /// DATA.Count for index 10, and 0 for every other field, so with three forms, index 0 with
        /// What 4 returns 3. What 3 is 1 for every field except index 6.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0 : switch(What)
                         {
                             case 0 : return 11;
                             case 1 : return 1; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return F_All_forms.Count; 
                         } 
                         break;
                case 1 : switch(What)
                         {
                             case 0 : return 11;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 2 : switch(What)
                         {
                             case 0 : return 4;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 3 : switch(What)
                         {
                             case 0 : return 5;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 4 : switch(What)
                         {
                             case 0 : return 1;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 5 : switch(What)
                         {
                             case 0 : return 11;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 6 : switch(What)
                         {
                             case 0 : return 58;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 0; 
                             case 4 : return 0; 
                         } 
                         break;
                case 7 : switch(What)
                         {
                             case 0 : return 1;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 8 : switch(What)
                         {
                             case 0 : return 1;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 9 : switch(What)
                         {
                             case 0 : return 5;
                             case 1 : return 0; 
                             case 2 : return 0; 
                             case 3 : return 1; 
                             case 4 : return 0; 
                         } 
                         break;
                case 10 : switch(What)
                         {
                             case 0 : return 5;
                             case 1 : return 1; 
                             case 2 : return 1; 
                             case 3 : return 1; 
                             case 4 : return DATA.Count; 
                         } 
                         break;
            }
            return 0;
        }
                 
        /// <summary>
        /// Only the two string fields, indices 3 and 9, return their values. Every other index,
        /// including the DATA array, gives an empty string, and Index_in_array is ignored.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return "";
                case 1: return "";
                case 2: return "";
                case 3: return F_Default_font_face;
                case 4: return "";
                case 5: return "";
                case 6: return "";
                case 7: return "";
                case 8: return "";
                case 9: return F_Fake_menu;
                case 10: return "";
                default : return "";
            }
        }
          
        /// <summary>
        /// Writes only the three bool fields, indices 4, 7 and 8, and returns true for them. Other
        /// indices leave the object unchanged and return false; Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: F_In_menu = Value; return true;
                case 5: return false;
                case 6: return false;
                case 7: F_Fake_answer = Value; return true;
                case 8: F_Answer_default = Value; return true;
                case 9: return false;
                case 10: return false;
                default : return false;
            }
        }
          
        /// <summary>
        /// No field accepts an int, so every index returns false and nothing changes.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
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
                default : return false;
            }
        }
          
        /// <summary>
        /// Only index 2, F_Default_font_size, takes a real value; all other indices return false.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                case 2: F_Default_font_size = Value; return true;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
                case 8: return false;
                case 9: return false;
                case 10: return false;
                default : return false;
            }
        }
          
        /// <summary>
        /// Fields 3 and 9 are assigned and return true; every other index returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: F_Default_font_face = Value; return true;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
                case 8: return false;
                case 9: F_Fake_menu = Value; return true;
                case 10: return false;
            }
            return false;
        }
    }
}
