using System;
using System.Diagnostics;

using AL4;
using m = AL4.AL4_system;

namespace AL4_project
{
    /**
    @class C_Show_errors.

    Descendant of C_Form_common.

    Translation of the AL4 class Show_errors
    **/
    public class C_Show_errors : C_Form_common
    {
        // ============================= C_Show_errors: static Rtti start
        public static int First_localize_item_C_Show_errors = 524;
        /**
        Single NONE object of the С_Show_errors class
        **/
        public static C_Show_errors NoneObj_C_Show_errors;
        /**
        Single dummy object of the С_Show_errors class
        **/
        public static C_Show_errors DummyObj_C_Show_errors;
        /**
        Element of data structure. It has the following tag: Errors_show.
        **/
        public Ref_obj F_Errors_show;
        /**
        Element of data structure. It has the following tag: Warnings_show.
        **/
        public Ref_obj F_Warnings_show;
        /**
        Element of data structure. It has the following tag: Button_close.
        **/
        public Ref_obj F_Button_close;
        /**
        Element of data structure. It has the following tag: Timer_check.
        **/
        public Ref_obj F_Timer_check;
        /**
        Element of data structure. It has the following tag: Messages.
        **/
        public Ref_obj F_Messages;
        /**
        Element of data structure. It has the following tag: Label_count.
        **/
        public Ref_obj F_Label_count;
        /**
        Element of data structure. It has the following tag: Ide_.
        **/
        public Ref_obj F_Ide_;
        /**
        Element of data structure. It has the following tag: Time_compile_start.
        **/
        public Ref_obj F_Time_compile_start;
        /**
        Element of data structure. It has the following tag: Sources.
        **/
        public DynAStr F_Sources;
        /**
        Element of data structure. It has the following tag: Debug_in_IDE.
        **/
        public bool F_Debug_in_IDE;
        /**
        Element of data structure. It has the following tag: Is_KOL_project.
        **/
        public bool F_Is_KOL_project;
        /**
        Element of data structure. It has the following tag: Is_Delphi.
        **/
        public bool F_Is_Delphi;
        /**
        Element of data structure. It has the following tag: Debugger.
        **/
        public Ref_obj F_Debugger;
        /**
        Element of data structure. It has the following tag: Time_messages_changed.
        **/
        public Ref_obj F_Time_messages_changed;
        /**
        Element of data structure. It has the following tag: Size_messages.
        **/
        public long F_Size_messages;
        /**
        Element of data structure. It has the following tag: All_messages.
        **/
        public DynAObjHard F_All_messages;
        /**
        Element of data structure. It has the following tag: ignore_sel.
        **/
        public bool F_ignore_sel;
        /**
        Element of data structure. It has the following tag: use_vertical_wheel.
        **/
        public double F_use_vertical_wheel;
        /**
        The source text of the AL4 class has the Tag = DATA.
        **/
        public static FixAStr DATA = new FixAStr(new string[] { "" });
        /**
        Write value. It is written into this.write.
        **/
        public C_Show_errors Write // 
        {
            get
            {
                return (C_Show_errors)write;
            }
            set
            {
                write = value;
            }
        }


	/**
	<pre>
        Static rule of the class.
        Simple components is assigned in order of the appearance.
	</pre>
	**/
        
        public static Ref_obj New()
        {
            // The hard link is created with mode 0 and the weak link with mode 1; New_nofields
            // uses mode 2 for the hard link, so the two constructors yield links of different
            // kinds.
            C_Show_errors Result = new C_Show_errors(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1);
            // Write starts as the object itself, so reads and writes go to one instance until the
            // write target is redirected.
            Result.Write = Result;
            // ----------------------------------------------- Simple
            Do_init_fields_simple(Result);
            // ------------------------------------------------ no Simple
            Do_init_fields_not_simple(Result);
            // Callers get the hard link, not the object, so the caller holds the reference that
            // keeps it alive.
            return Result.hard_link;
        }

	/**
	<pre>
        Static rule of the class.
        Simple components is assigned in order of the appearance.            
	</pre>
	**/
        public static void Do_init_fields_simple(C_Show_errors Result)
        {
            // Assign the simple components in order of the appearance
            // F_Alias : =""
            Result.F_Alias = "";
            // F_Handle : =0
            Result.F_Handle = 0;
            // F_in_construct : =false
            Result.F_in_construct = false;
            // F_local_window_handle : =0
            Result.F_local_window_handle = 0;
            // F_local_caption : =""
            Result.F_local_caption = "";
            // F_No_frame : =false
            Result.F_No_frame = false;
            // F_No_borders : =false
            Result.F_No_borders = false;
            // F_Custom_colors : =false
            Result.F_Custom_colors = false;
            // F_Custom_foreground : =0
            Result.F_Custom_foreground = 0;
            // F_Custom_background : =0
            Result.F_Custom_background = 0;
            // F_want_width : =0
            Result.F_want_width = 0;
            // F_want_height : =0
            Result.F_want_height = 0;
            // F_min_w : =0
            Result.F_min_w = 0;
            // F_min_h : =0
            Result.F_min_h = 0;
            // F_local_form_visible : =false
            Result.F_local_form_visible = false;
            // F_reason_closing : =0
            Result.F_reason_closing = 0;
            // F_Do_not_close : =false
            Result.F_Do_not_close = false;
            // F_is_closed : =false
            Result.F_is_closed = false;
            // F_Closed : =false
            Result.F_Closed = false;
            // F_menu_alias : =""
            Result.F_menu_alias = "";
            // F_tracking_menu_sel : =false
            Result.F_tracking_menu_sel = false;
            // F_Current_column : =""
            Result.F_Current_column = "";
            // F_r_vertical_wheel : =0
            Result.F_r_vertical_wheel = 0;
            // F_count_sel_change : =0
            Result.F_count_sel_change = 0;
            // F_any_change_handling : =false
            Result.F_any_change_handling = false;
            // F_level_event : =0
            Result.F_level_event = 0;
            // F_level_inc_on_event_kind : =0
            Result.F_level_inc_on_event_kind = 0;
            // F_need_any_change : =false
            Result.F_need_any_change = false;
            // F_suspended_count : =0
            Result.F_suspended_count = 0;
            // F_any_change_while_suspended : =false
            Result.F_any_change_while_suspended = false;
            // F_adjust_horizontal_controls : =false
            Result.F_adjust_horizontal_controls = false;
            // F_Can_stop_long_operation : =true
            Result.F_Can_stop_long_operation = true;
            // F_In_long_operation : =0
            Result.F_In_long_operation = 0;
            // F_how_to_handle : ="kiiqiqqqqqssssskkkqkkiiiqqk"
            Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
            // F_Current_event : =Event_none
            Result.F_Current_event = 0;
            // F_Alias_current_event : =""
            Result.F_Alias_current_event = "";
            // F_loaded_bounds : =false
            Result.F_loaded_bounds = false;
            // F_local_form_state : =0
            Result.F_local_form_state = 0;
            // F_in_process_count : =0
            Result.F_in_process_count = 0;
            // F_Ready : =false
            Result.F_Ready = false;
            // F_Answer : =""
            Result.F_Answer = "";
            // F_total_adj : =0
            Result.F_total_adj = 0;
            // F_anchoring : =0
            Result.F_anchoring = 0;
            // F_Ask_app_name : =true
            Result.F_Ask_app_name = true;
            // F_Ask_caption : =""
            Result.F_Ask_caption = "";
            // F_Hint : =""
            Result.F_Hint = "";
            // F_Compiled_p : =""
            Result.F_Compiled_p = "";
            // F_Debug_in_IDE : =false
            Result.F_Debug_in_IDE = false;
            // F_Is_KOL_project : =false
            Result.F_Is_KOL_project = false;
            // F_Is_Delphi : =false
            Result.F_Is_Delphi = false;
            // F_Path_compiler_messages : =""
            Result.F_Path_compiler_messages = "";
            // F_Size_messages : =0
            Result.F_Size_messages = 0;
            // F_ignore_sel : =false
            Result.F_ignore_sel = false;
            // F_use_vertical_wheel : =0
            Result.F_use_vertical_wheel = 0;
        }

	/**
	<pre>
        Static rule of the class.
        Complex components in order of the appearance.            
	</pre>
	**/

        public static void Do_init_fields_not_simple(C_Show_errors Result)
        {
            // Assign the complex components in order of the appearance
            // F_Child : New
            Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            // F_Screen_ : NONE_obj.hard_link
            Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
            // F_local_form_bounds : New
            Result.F_local_form_bounds = C_Geometry.St_rect.New();
            // F_local_monitors : New
            Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
            // F_sender_ : NONE_obj.hard_link
            Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
            // F_current_modal_dialog_ : NONE_obj.hard_link
            Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
            // F_columns : New
            Result.F_columns = new DynAInt();
            // F_aliases : New
            Result.F_aliases = new DynAStr();
            // F_aligns : New
            Result.F_aligns = new DynABool();
            // F_Default_button : NONE_obj.hard_link
            Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
            // F_Cancel_button : NONE_obj.hard_link
            Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
            // F_Key : New
            Result.F_Key = C_Form.St_key_info.New();
            // F_grayable : New
            Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            // F_can_hide : New
            Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            // F_stack_senders : New
            Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
            // F_stack_kinds : New
            Result.F_stack_kinds = new DynAByte();
            // F_queue_events : New
            Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
            // F_handling_events : New
            Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
            // F_parent_form_ : NONE_obj.hard_link
            Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
            // F_last_c : NONE_obj.hard_link
            Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
            // F_Ask_size : New
            Result.F_Ask_size = C_Geometry.St_point.New();
            // F_on_wh : NONE_obj.hard_link
            Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
            // F_reactivate : NONE_obj.hard_link
            Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
            // F_timer_reactivate : NONE_obj.hard_link
            Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
            // F_Errors_show : NONE_obj.hard_link
            Result.F_Errors_show = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            // F_Warnings_show : NONE_obj.hard_link
            Result.F_Warnings_show = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            // F_Button_close : NONE_obj.hard_link
            Result.F_Button_close = C_Button.NoneObj_C_Button.hard_link;
            // F_Timer_check : NONE_obj.hard_link
            Result.F_Timer_check = C_Timer.NoneObj_C_Timer.hard_link;
            // F_Messages : NONE_obj.hard_link
            Result.F_Messages = C_Paint_table.NoneObj_C_Paint_table.hard_link;
            // F_Label_count : NONE_obj.hard_link
            Result.F_Label_count = C_Label.NoneObj_C_Label.hard_link;
            // F_Ide_ : NONE_obj.hard_link
            Result.F_Ide_ = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
            // F_Time_compile_start : New
            Result.F_Time_compile_start = C_Date_time.St_date_time.New();
            // F_Sources : New
            Result.F_Sources = new DynAStr();
            // F_Debugger : NONE_obj.hard_link
            Result.F_Debugger = C_Debugger.NoneObj_C_Debugger.hard_link;
            // F_Time_messages_changed : New
            Result.F_Time_messages_changed = C_Date_time.St_date_time.New();
            // F_All_messages : New
            Result.F_All_messages = new DynAObjHard(C_Show_errors.St_message.NoneObj_St_message.hard_link);
        }



        public static Ref_obj New_nofields()
        {
            // Unlike New, no fields are initialized here, so every Ref_obj and array field stays
            // null; only the NONE and Dummy objects are built this way.
            C_Show_errors Result = new C_Show_errors(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1);  
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// Create new empty object of C_Show_errors
        /// </summary>
        /// <param name="owner">Owner of created object</param>
        /// <returns>Reference to created object</returns>
        
        public static Ref_obj New_owned(Ref_obj owner)
        {
            // The object is fully initialized by New before ownership is passed, so the owner
            // never sees a half-built object.
            Ref_obj Result = C_Show_errors.New();
            Result.Obj.Owned_by(owner);
            return Result; 
        }
	/**
	<pre>
        Initialize the Rtti of the class.
        It is called from the func  init_rtti
	</pre>
	**/ 

        public static void init_class_C_Show_errors()
        {
            // The NONE object must exist before any instance refers to
            // NoneObj_C_Show_errors.hard_link, so this has to run during Rtti initialization
            // before New is called.
            NoneObj_C_Show_errors = (C_Show_errors)New_nofields().Obj;
            // A count of -1 marks the NONE object's hard link as distinct from links made by New.
            NoneObj_C_Show_errors.hard_link.Count = -1;
            NoneObj_C_Show_errors.Is_NONE_object = true;
            DummyObj_C_Show_errors = (C_Show_errors)New_nofields().Obj;
            // Writes aimed at the NONE object are redirected to the Dummy object, so the shared
            // NONE instance is not altered by them.
            NoneObj_C_Show_errors.write = DummyObj_C_Show_errors;
            // The NONE and Dummy objects get a method table whose overrides do nothing, so calls
            // on them have no effect.
            NoneObj_C_Show_errors.DO = new Noneclass_C_Show_errors(NoneObj_C_Show_errors);
            DummyObj_C_Show_errors.DO = new Noneclass_C_Show_errors(C_Show_errors.DummyObj_C_Show_errors);
        }

        public override AL4_object NONE_base_obj()
        {
            return C_Form_common.NoneObj_C_Form_common;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Show_errors.hard_link;
        }

	/**
	<pre>
        Type cast the internal Methods_AL4_object DO to C_Show_errors.
        Type cast  works acceptably on all objects including NONE and Dummy
	</pre>
	**/
        public Methods_C_Show_errors Do
        {
            get { return (Methods_C_Show_errors)DO; }
        }
	/// <summary>
	/// These two fields are declared outside the generated block but are still reset in
	/// Do_init_fields_simple, so New sets both to an empty string.
	/// </summary>
	public string F_Compiled_p = "";
	public string F_Path_compiler_messages = "";

	public C_Show_errors(): base()
	{
		DO = new Methods_C_Show_errors(this);
	}

	/**
	<pre>
	C_Show_errors.M_Fix_env
	Replaces a leading environment variable of the path (%NAME%) by its value.
	It is not virtual.
	</pre>
	**/
	public static string M_Fix_env(string X_Path)
	{
		// A path without a leading percent sign is returned unchanged.
		string Result = "";
		Result = X_Path;
		// Only a variable at index 0 is expanded; a percent sign later in the path is left alone.
		if ("%".Equals(m.Single_symbol(X_Path, 0)))
		{
			// The leading percent sign is dropped, so the next IndexOf finds the closing one; for
			// "%TEMP%\\x" this gives "TEMP%\\x".
			Result = m.Substring(X_Path, 1, X_Path.Length-1);
			// The variable name runs up to, but not including, the closing percent sign, and the
			// text after the first percent sign after it is appended; "%TEMP%\\x" becomes the
			// value of TEMP followed by "\\x".
			Result = C_System_functions.M_Get_environment_var(m.Substring(Result, 0, Result.IndexOf("%")-1)) + C_String_functions.M_After(Result, "%");
		}
		return Result;

	}
	/**
	<pre>
	C_Show_errors.M_remove_tags
	Removes the tags <...> from the text.
	It is not virtual.
	</pre>
	**/
	public static string M_remove_tags(string X_S)
	{
		// The result is built up from the text that lies outside the tags.
		string Result = "";
		long i;
		string z = "";
		z = X_S;
		{long last = z.Length - 1; for(i = 0; i <= last; i++) {if (--m.global_activity_counter < 0) { m.check_long_operation();}
		// The loop stops once the remaining text has been used up.
		if ("" == z)
		{
		break;
		}
		// Once no opening bracket remains, the rest of the text is plain and is appended in a
		// single step.
		if (z.IndexOf("<") < 0)
		{
		Result += z;
		z = "";
		continue;
		}
			// The text before the bracket is kept and everything up to the next closing bracket is
			// dropped; "a<b>c" gives "a" and leaves "c".
			Result += m.Substring(z, 0, z.IndexOf("<") - 1);
			z = C_String_functions.M_After(z, ">");

		} }
		return Result;
	}
	/**
	<pre>
	C_Show_errors.M_deamp
	Replaces the entities (&amp; &quot; &apos; &lt; &gt; &#N;) of the text by their characters.
	It is not virtual.
	</pre>
	**/
	public static string M_deamp(string X_S)
	{
		// Each entity is replaced by its character; an entity that is not recognised becomes a
		// question mark.
		string Result = "";
		long i;
		long n = 0;
		string tag = "";
		Result = X_S;
		// Text without an ampersand is returned as it is, with no rebuilding.
		if (Result.IndexOf("&") < 0)
		{
		return Result;
		}
		Result = "";
		string z = X_S;
		{long last = z.Length - 1; for(i = 0; i <= last; i++) {if (--m.global_activity_counter < 0) { m.check_long_operation();}
		n = z.IndexOf("&");
		if (n < 0)
		{
		break;
		}
			// The text before the ampersand is copied, and the remainder then starts at the
			// ampersand.
			Result = Result + m.Substring(z, 0, (int)(n - 1));
			z = m.Substring(z, (int)(n), z.Length-1);
			// A doubled "&&" yields one literal ampersand, and both characters are consumed.
			if ("&".Equals(m.Single_symbol(z, 1)))
			{
			Result = Result + "&";
			z = m.Substring(z, 2, z.Length-1);
			continue;
			}
			// The tag includes the ampersand and the semicolon, which is why the cases are written
			// in full, such as "&amp;".
			tag = m.Substring(z, 0, z.IndexOf(";"));
			z = C_String_functions.M_After(z, ";");
		switch(tag)
		{
		case "&amp;": 
			Result = Result + "&";
		break;
		case "&quot;": 
				Result = Result + '"'.ToString();
		break;
		case "&apos;": 
			Result = Result + "'";
		break;
		case "&lt;": 
			Result = Result + "<";
		break;
		case "&gt;": 
			Result = Result + ">";
		break;
		default: 
		// A numeric entity such as "&#65;" has its digits between the '#' and the ';' converted to
		// a character code.
		if ("#".Equals(m.Single_symbol(tag, 1)))
		{
				Result = Result + C_String_functions.M_Char(m.Int(m.Substring(tag, 2, tag.Length-1-1)));
		}
		else
		{
			Result = Result + "?";
		}
		break;
		}
		} }
		// Whatever follows the last entity is appended unchanged.
		Result = Result + z;
		return Result;
	}
	/**
	<pre>
	C_Show_errors.M_Same_class
	It is not virtual.
	</pre>
	**/
	public static bool M_Same_class(string X_C1, string X_C2)
	{
		bool Result = false;
		Result = X_C2 == X_C1;
		return Result;
	}

	// ============================= C_Show_errors: static Rtti finish

        /**
        One message of the compiler.
        **/
        public class St_message : Structure_any
        {
            /// <summary>
            /// One compiler message: the kind flags, the class and source it refers to, its line
            /// and position, and the text.
            /// </summary>
            public bool f_Is_warning;
            public bool f_Is_error;
            public string f_Class = "";
            public string f_Source = "";
            public long f_Line;
            public long f_Pos;
            public string f_Text = "";
            public long f_Place;
            /**
            Single NONE object of the St_message structure
            **/
            public static St_message NoneObj_St_message;
            /**
            Single dummy object of the St_message structure
            **/
            public static St_message DummyObj_St_message;

            public override Ref_obj Clone()
            {
                // Clone copies every field into a new record; the string fields share their
                // values, which is harmless because strings are immutable.
                St_message Result = new St_message(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_Is_warning = f_Is_warning;
                Result.f_Is_error = f_Is_error;
                Result.f_Class = f_Class;
                Result.f_Source = f_Source;
                Result.f_Line = f_Line;
                Result.f_Pos = f_Pos;
                Result.f_Text = f_Text;
                Result.f_Place = f_Place;
                return Result.hard_link;
            }

            /**
            Write value. It is written into this.write.
            **/
            public St_message Write
            {
                get
                {
                    return (St_message)write;
                }
                set
                {
                    write = value;
                }
            }

            public static Ref_obj New()
            {
                St_message Result = new St_message(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Do_init_fields_simple(Result);
                Do_init_fields_not_simple(Result);
                return Result.hard_link;
            }

            public static void Do_init_fields_simple(St_message Result)
            {
                Result.f_Is_warning = false;
                Result.f_Is_error = false;
                Result.f_Class = "";
                Result.f_Source = "";
                Result.f_Line = 0;
                Result.f_Pos = 0;
                Result.f_Text = "";
                Result.f_Place = 0;
            }

            public static void Do_init_fields_not_simple(St_message Result)
            {
            }

            public static Ref_obj New_nofields()
            {
                St_message Result = new St_message(); Result.hard_link = new Ref_obj(Result, 1); Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                return Result.hard_link;
            }

            public static Ref_obj New_owned(Ref_obj owner)
            {
                Ref_obj Result = St_message.New();
                Result.Obj.Owned_by(owner);
                return Result;
            }

            public static void init_class_St_message()
            {
                NoneObj_St_message = (St_message)New_nofields().Obj;
                // The NONE message record is marked in the same way as the form's NONE object, and
                // writes to it go to the Dummy record.
                NoneObj_St_message.hard_link.Count = -1;
                NoneObj_St_message.Is_NONE_object = true;
                DummyObj_St_message = (St_message)New_nofields().Obj;
                NoneObj_St_message.write = DummyObj_St_message;
            }

            public override AL4_object NONE_base_obj()
            {
                return null;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_message.hard_link;
            }
        }
    }

    /// <summary>
    /// Method table for the NONE and Dummy forms; every event and action does nothing, and handlers
    /// that return a value return zero.
    /// </summary>
    public class Noneclass_C_Show_errors : Methods_C_Show_errors
    {
        public Noneclass_C_Show_errors(C_Show_errors obj_this): base(obj_this) {}

        public override void Erase()
        {
        }
        public override void M_before_CONSTRUCT()
        {
        }
        public override void M_after_CONSTRUCT()
        {
        }
        public override void M_moved()
        {
        }
        public override void M_resize()
        {
        }
        public override void M_shown()
        {
        }
        public override void M_timer()
        {
        }
        public override void M_search_in_dir(string X_Path_dir)
        {
        }
        public override void M_rescan_errors()
        {
        }
        public override void M_format_errors()
        {
        }
        public override void M_click()
        {
        }
        public override byte M_closing()
        {
            return 0;
        }
        public override void M_Clear()
        {
        }
        public override void M_value_change()
        {
        }
        public override void M_selection_change()
        {
        }
        public override void M_jump_to_error_warn()
        {
        }
        public override void M_Fix_errors(Ref_obj X_Ide_source, long X_At, long X_How_many)
        {
        }
        public override void M_paint_item()
        {
        }
        public override byte M_key_down()
        {
            return 0;
        }
        public override void M_Mouse_wheel1(double X_Delta)
        {
        }
        public override double M_vertical_wheel()
        {
            return 0;
        }
        public override void M_Select_error(string X_Class, long X_Line)
        {
        }
    }
}
