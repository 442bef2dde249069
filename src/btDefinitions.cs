/*
 * Defines the same group of three classes for six native object kinds: Alien_windows, Clipboard,
 * Configuration, Console, Date_time and File_stream. Each group has an object class derived from
 * AL4.AL4_object, a Methods_ class holding its behaviour and reached through the DO field, and a
 * Noneclass_ subclass whose Erase does nothing. A separate Noneclass_C_Menu_edit answers every
 * menu-editor call with no action and a fixed result. Objects are made by New, New_nofields or
 * New_owned, which bind a hard and a weak Ref_obj to the instance and point Write back at it. Each
 * init_class_ method must run before the static NONE or Dummy fields, or NONE_obj_instance, are
 * used; it builds both sentinels, sends the NONE object's writes to the Dummy and gives both the
 * Noneclass behaviour.
 */
using System;

namespace AL4_project
{
/// <summary>
/// Behaviour object for a NONE menu editor: each override runs no code, and those with a result
/// return false, 0, an empty string or the NONE Info_menu link, so a call on a NONE editor returns
/// normally.
/// </summary>
public class Noneclass_C_Menu_edit : Methods_C_Menu_edit
{
    /// <summary>
    /// Passes the edited object straight to Methods_C_Menu_edit; there is no extra state of its
    /// own.
    /// </summary>
    public Noneclass_C_Menu_edit(C_Menu_edit obj_this) : base(obj_this)
    {
    }

    /// <summary>
    /// Empty, so erasing a NONE menu editor releases nothing.
    /// </summary>
    public override void Erase()
    {
        
    }

    /// <summary>
    /// The before/after CONSTRUCT hooks are both empty, so constructing through this behaviour adds
    /// no setup to the NONE editor.
    /// </summary>
    public override void M_before_CONSTRUCT()
    {
        
    }

    public override void M_after_CONSTRUCT()
    {
        
    }

    /// <summary>
    /// X_Line is ignored; nothing is loaded.
    /// </summary>
    public override void M_Load(int X_Line)
    {
        
    }

    /// <summary>
    /// X_Text is left exactly as the caller passed it; no text is appended.
    /// </summary>
    public override void M_get_text(int X_Line, AL4.ArrayStr X_Text)
    {
        
    }

    public override void M_skip_sp()
    {
        
    }

    /// <summary>
    /// Always false, whatever state the editor is in.
    /// </summary>
    public override bool M_ended()
    {
        return false;
    }

    /// <summary>
    /// X_Token is not checked; the answer is false for every token, including an empty one.
    /// </summary>
    public override bool M_next(string X_Token)
    {
        return false;
    }

    /// <summary>
    /// Returns an empty string rather than null, so callers can concatenate or compare it without a
    /// null check.
    /// </summary>
    public override string M_to_close_br()
    {
        return "";
    }

    /// <summary>
    /// Reports that no menu was recognized, and the level-recognition override below does the same
    /// for any X_Level and X_Wait_end.
    /// </summary>
    public override bool M_recognize_menu()
    {
        return false;
    }

    public override bool M_recognize_level(AL4.ArrayObjHard X_Level, bool X_Wait_end)
    {
        return false;
    }

    public override void M_paint()
    {
        
    }

    /// <summary>
    /// Neither painting override draws anything into X_Dest, whatever level or text it receives.
    /// </summary>
    public override void M_paint_level(AL4.Ref_obj X_Dest, AL4.ArrayObjHard X_Level)
    {
        
    }

    public override void M_draw_menu_text(AL4.Ref_obj X_Dest, string X_Text)
    {
        
    }

    /// <summary>
    /// False for every list, empty or not, because the current item is never looked up.
    /// </summary>
    public override bool M_current_in(AL4.ArrayObjHard X_List)
    {
        return false;
    }

    public override void M_mouse_down()
    {
        
    }

    /// <summary>
    /// Ignores both the level and the mouse reference; no item becomes current.
    /// </summary>
    public override void M_select_current_by_mouse(AL4.ArrayObjHard X_Level, AL4.Ref_obj X_Mice)
    {
        
    }

    /// <summary>
    /// Returns 0 as the closing code; M_key_down below also returns 0.
    /// </summary>
    public override byte M_closing()
    {
        return 0;
    }

    public override void M_mouse_double_click()
    {
        
    }

    public override void M_value_change()
    {
        
    }

    public override void M_show_options()
    {
        
    }

    /// <summary>
    /// The code-update and popup-generation hooks produce nothing for a NONE editor.
    /// </summary>
    public override void M_update_code()
    {
        
    }

    public override void M_generate_popup_menu(AL4.ArrayObjHard X_Level)
    {
        
    }

    public override void M_resize()
    {
        
    }

    public override void M_moved()
    {
        
    }

    public override void M_click()
    {
        
    }

    /// <summary>
    /// Returns the hard link of the shared NONE Info_menu object instead of null, so a caller
    /// always gets a usable reference; this needs C_Info_menu's NONE object to be built before the
    /// call.
    /// </summary>
    public override AL4.Ref_obj M_get_parent(AL4.ArrayObjHard X_Level)
    {
        return C_Info_menu.NoneObj_C_Info_menu.hard_link;
    }

    /// <summary>
    /// The insertion is refused with false, and X_New is not attached anywhere.
    /// </summary>
    public override bool M_insert_after_curr(AL4.Ref_obj X_New, AL4.ArrayObjHard X_Level)
    {
        return false;
    }

    /// <summary>
    /// Nothing is removed from X_Level; the NONE Info_menu link is returned as the deleted item.
    /// </summary>
    public override AL4.Ref_obj M_delete_curr(AL4.ArrayObjHard X_Level)
    {
        return C_Info_menu.NoneObj_C_Info_menu.hard_link;
    }

    public override byte M_key_down()
    {
        return 0;
    }

    /// <summary>
    /// A NONE editor never reports itself disabled.
    /// </summary>
    public override bool M_disabled()
    {
        return false;
    }

    /// <summary>
    /// False for any X_Item, including the NONE one.
    /// </summary>
    public override bool M_is_the_last(AL4.Ref_obj X_Item)
    {
        return false;
    }

    public override void M_mouse_up()
    {
        
    }

    public override void M_menu_item()
    {
        
    }

    /// <summary>
    /// X_Zoom is ignored, so no scale factor is stored or applied.
    /// </summary>
    public override void M_Apply_zoom(double X_Zoom)
    {
        
    }

    public override void M_mouse_move()
    {
        
    }

}


/// <summary>
/// Behaviour holder for C_NATIVE_Alien_windows; a new object gets one of these in DO, and
/// init_class swaps it for Noneclass_C_NATIVE_Alien_windows on the NONE and Dummy objects.
/// </summary>
public class Methods_C_NATIVE_Alien_windows : AL4.Methods_AL4_object
{
    /// <summary>
    /// Typed view of This_obj. The cast succeeds for any instance built through the one-argument
    /// constructor, because that constructor stores the concrete type.
    /// </summary>
    public C_NATIVE_Alien_windows THIS
    {
        get
        {
            return (C_NATIVE_Alien_windows)(This_obj);
        }
    }

    public Methods_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows obj_this)
    {
        This_obj = obj_this;
    }

    /// <summary>
    /// Parameterless form sets no target, so THIS is only as valid as whatever This_obj the base
    /// class holds.
    /// </summary>
    public Methods_C_NATIVE_Alien_windows()
    {
    }

    /// <summary>
    /// Adds no construction of its own; the base CONSTRUCT is the whole work.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
    }

}

/// <summary>
/// Object class with no per-instance fields of its own; its only described field, DATA, is static
/// and so shared by every instance.
/// </summary>
public class C_NATIVE_Alien_windows : AL4.AL4_object
{
  //############################ Statics #####################
    public static int First_localize_item = 0;

    //none object
    public static C_NATIVE_Alien_windows NoneObj_C_NATIVE_Alien_windows;

    //global object
    public static C_NATIVE_Alien_windows DummyObj_C_NATIVE_Alien_windows;

    //
    // Fields
    //

    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

    //
    // RTTI
    //

    public override int RTTI_object_type()
    {
        // Type code for this class; the other five object classes here use 70, 72, 105, 71 and
        // 101, so all six codes are distinct.
        return 91; //Alien_windows
    }

    public override int RTTI_object_field_count()
    {
        // Matches the single DATA field that the name and info methods describe at index 0.
        return 1;
    }

    public override string RTTI_object_field_name(int index)
    {
        // Any index other than 0 gives an empty name rather than an exception, so callers must
        // treat "" as no such field.
        switch(index)
        {
            case 0: return "DATA";
            default: return "";
        }
    }

    public override int RTTI_object_info_field(int index, int What)
    {
        // Only index 0 is described, and What selects the part of the answer. What 0 gives the
        // field kind Fix_array, What 1 to 3 give Char, and What 4 gives DATA.Count. For example
        // (0,4) yields DATA.Count, while (0,5) or (1,0) fall through to 0.
        switch(index)
        {
            case 0: switch(What)
                    { 
                        case 0: return (int)AL4.TAL4_RTTI.Fix_array;
                        case 1: return (int)AL4.TAL4_RTTI.Char;
                        case 2: return (int)AL4.TAL4_RTTI.Char;
                        case 3: return (int)AL4.TAL4_RTTI.Char;
                        case 4: return DATA.Count;
                    }
                    return 0; //error
        }
        return 0; //error
    }

    public override string RTTI_object_get_string(int index,int Index_in_array)
    {
        // Both the real field and an unknown index give "", so a caller cannot tell an empty DATA
        // from an error by this result.
        switch(index)
        {
            case 0: return "";
            default: return ""; //error 
        }
    }

    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        // Every setter refuses with false for every index. Value and Index_in_array are never
        // read, so DATA cannot be written through RTTI.
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    /// <summary>
    /// Typed access to the base write field. New points it at the object itself, and init_class
    /// points the NONE object's write at the Dummy, so writes made through NONE land on the Dummy.
    /// </summary>
    public C_NATIVE_Alien_windows Write
    {
        get
        {
            return (C_NATIVE_Alien_windows)(write);
        }
        set
        {
            write = value;
        }

    }

    //
    // Constructors
    //

    //hard version
    public static AL4.Ref_obj New()
    {
       // The constructor runs first and puts a fresh Methods_ object in DO before any link exists.
       C_NATIVE_Alien_windows result = new C_NATIVE_Alien_windows();

       // Both links are created before Write and before Do_init_fields, so field initialization
       // can already rely on hard_link and weak_link.
       result.hard_link = new AL4.Ref_obj(result, 0);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       Do_init_fields(result);
       
       // The hard link is what callers hold; the object itself is reached through its Obj.
       return result.hard_link;
    }

    /// <summary>
    /// Empty because this class has no instance fields to initialize.
    /// </summary>
    public static void Do_init_fields(C_NATIVE_Alien_windows Result)
    {
    }
    
    /// <summary>
    /// Same as New, except the hard link gets 2 instead of 0 and Do_init_fields is skipped;
    /// init_class uses it for the sentinel objects.
    /// </summary>
    public static AL4.Ref_obj New_nofields()
    {
       C_NATIVE_Alien_windows result = new C_NATIVE_Alien_windows();

       result.hard_link = new AL4.Ref_obj(result, 2);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       return result.hard_link;
    }

    /// <summary>
    /// Builds a complete object through New and only then passes it to Owned_by, so the owner
    /// receives an object whose links and fields are already set.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
       AL4.Ref_obj result = New();
       result.Obj.Owned_by(owner);

       return result;
    }

    //
    // Class constructor
    //

    public static void init_class_C_NATIVE_Alien_windows()
    {
        //NONE object
        NoneObj_C_NATIVE_Alien_windows = (C_NATIVE_Alien_windows)(New_nofields().Obj);
        // Runs right after New_nofields, so the NONE object is marked before anything else can
        // take a reference to it.
        NoneObj_C_NATIVE_Alien_windows.hard_link.Count = -1;
        NoneObj_C_NATIVE_Alien_windows.Is_NONE_object = true;

        //Dummy object
        DummyObj_C_NATIVE_Alien_windows = (C_NATIVE_Alien_windows)(New_nofields().Obj);
        // Writes go to the base field directly rather than through Write; the effect is the same
        // and routes NONE's writes to the Dummy.
        NoneObj_C_NATIVE_Alien_windows.write = DummyObj_C_NATIVE_Alien_windows;

        //There are no constants

        NoneObj_C_NATIVE_Alien_windows.DO = new Noneclass_C_NATIVE_Alien_windows(NoneObj_C_NATIVE_Alien_windows);
        // Replaces the Methods_ object that each constructor installed. Only Erase differs, so
        // CONSTRUCT on either sentinel still runs the base version. Calling init_class again
        // builds new sentinels, and references taken earlier keep the old ones.
        DummyObj_C_NATIVE_Alien_windows.DO = new Noneclass_C_NATIVE_Alien_windows(DummyObj_C_NATIVE_Alien_windows);
    }

    //
    // References
    //

    public override AL4.AL4_object NONE_base_obj()
    {
        // Null because this class has no base-class NONE object to fall back on.
        return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
        // Returns the shared NONE object's hard link; before init_class runs, the static is null
        // and this throws NullReferenceException.
        return NoneObj_C_NATIVE_Alien_windows.hard_link;
    }

    /// <summary>
    /// Typed view of DO. It still works on the sentinels, since their Noneclass derives from
    /// Methods_C_NATIVE_Alien_windows.
    /// </summary>
    public Methods_C_NATIVE_Alien_windows Do
    {
        get
        {
            return (Methods_C_NATIVE_Alien_windows)(DO);
        }
    }
    
    /// <summary>
    /// Binds a new behaviour object to this instance; the links are added afterwards by New or
    /// New_nofields.
    /// </summary>
    public C_NATIVE_Alien_windows()
     {
       DO = new Methods_C_NATIVE_Alien_windows(this);
     }
}

/// <summary>
/// Behaviour for the NONE and Dummy Alien_windows objects; it differs from its base only in Erase.
/// </summary>
public class Noneclass_C_NATIVE_Alien_windows : Methods_C_NATIVE_Alien_windows
{
    public Noneclass_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows obj_this) : base(obj_this)
    {
    }

    /// <summary>
    /// Empty, so erasing a sentinel object leaves it intact and still usable.
    /// </summary>
    public override void Erase()
    {
        
    }
}


/// <summary>
/// Behaviour holder for C_NATIVE_Clipboard, with the same THIS, constructor and CONSTRUCT pattern
/// as the Alien_windows holder.
/// </summary>
public class Methods_C_NATIVE_Clipboard : AL4.Methods_AL4_object
{
    public C_NATIVE_Clipboard THIS
    {
        get
        {
            return (C_NATIVE_Clipboard)(This_obj);
        }
    }

    public Methods_C_NATIVE_Clipboard(C_NATIVE_Clipboard obj_this)
    {
        This_obj = obj_this;
    }

    /// <summary>
    /// Leaves This_obj untouched, so THIS depends on the base class having a target.
    /// </summary>
    public Methods_C_NATIVE_Clipboard()
    {
    }

    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
    }

}

/// <summary>
/// Clipboard object class, built like C_NATIVE_Alien_windows; its static DATA is shared by all
/// instances.
/// </summary>
public class C_NATIVE_Clipboard : AL4.AL4_object
{
  //############################ Statics #####################
    public static int First_localize_item = 0;

    //none object
    public static C_NATIVE_Clipboard NoneObj_C_NATIVE_Clipboard;

    //global object
    public static C_NATIVE_Clipboard DummyObj_C_NATIVE_Clipboard;

    //
    // Fields
    //

    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

    //
    // RTTI
    //

    public override int RTTI_object_type()
    {
        // Distinct type code among the six native classes here.
        return 70; //Clipboard
    }

    public override int RTTI_object_field_count()
    {
        return 1;
    }

    public override string RTTI_object_field_name(int index)
    {
        switch(index)
        {
            case 0: return "DATA";
            default: return "";
        }
    }

    /// <summary>
    /// As with Alien_windows, What 0 to 4 describe DATA at index 0 and every other pair returns 0.
    /// For example (0,1) gives Char and (0,4) gives DATA.Count.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        switch(index)
        {
            case 0: switch(What)
                    { 
                        case 0: return (int)AL4.TAL4_RTTI.Fix_array;
                        case 1: return (int)AL4.TAL4_RTTI.Char;
                        case 2: return (int)AL4.TAL4_RTTI.Char;
                        case 3: return (int)AL4.TAL4_RTTI.Char;
                        case 4: return DATA.Count;
                    }
                    return 0; //error
        }
        return 0; //error
    }

    public override string RTTI_object_get_string(int index,int Index_in_array)
    {
        switch(index)
        {
            // Returns "" both for DATA and on error.
            case 0: return "";
            default: return ""; //error 
        }
    }

    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        // Refuses every write; the Value and index arguments are not used. The int, real and
        // string setters below do the same.
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    /// <summary>
    /// For a NONE clipboard this resolves to the Dummy clipboard after init_class.
    /// </summary>
    public C_NATIVE_Clipboard Write
    {
        get
        {
            return (C_NATIVE_Clipboard)(write);
        }
        set
        {
            write = value;
        }

    }

    //
    // Constructors
    //

    //hard version
    public static AL4.Ref_obj New()
    {
       // Hard link 0 plus field initialization; New_nofields uses 2 and no initialization.
       C_NATIVE_Clipboard result = new C_NATIVE_Clipboard();

       result.hard_link = new AL4.Ref_obj(result, 0);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       Do_init_fields(result);
       
       return result.hard_link;
    }

    /// <summary>
    /// Nothing to initialize for this class.
    /// </summary>
    public static void Do_init_fields(C_NATIVE_Clipboard Result)
    {
    }
    
    public static AL4.Ref_obj New_nofields()
    {
       C_NATIVE_Clipboard result = new C_NATIVE_Clipboard();

       result.hard_link = new AL4.Ref_obj(result, 2);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       return result.hard_link;
    }

    /// <summary>
    /// Ownership is set only after New has fully built the object.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
       AL4.Ref_obj result = New();
       result.Obj.Owned_by(owner);

       return result;
    }

    //
    // Class constructor
    //

    public static void init_class_C_NATIVE_Clipboard()
    {
        //NONE object
        NoneObj_C_NATIVE_Clipboard = (C_NATIVE_Clipboard)(New_nofields().Obj);
        // The NONE clipboard is flagged at once; the Dummy made next is not flagged.
        NoneObj_C_NATIVE_Clipboard.hard_link.Count = -1;
        NoneObj_C_NATIVE_Clipboard.Is_NONE_object = true;

        //Dummy object
        DummyObj_C_NATIVE_Clipboard = (C_NATIVE_Clipboard)(New_nofields().Obj);
        // Sends the NONE clipboard's writes to the Dummy clipboard.
        NoneObj_C_NATIVE_Clipboard.write = DummyObj_C_NATIVE_Clipboard;

        //There are no constants

        NoneObj_C_NATIVE_Clipboard.DO = new Noneclass_C_NATIVE_Clipboard(NoneObj_C_NATIVE_Clipboard);
        // Both sentinels share the do-nothing Erase through Noneclass_C_NATIVE_Clipboard.
        DummyObj_C_NATIVE_Clipboard.DO = new Noneclass_C_NATIVE_Clipboard(DummyObj_C_NATIVE_Clipboard);
    }

    //
    // References
    //

    public override AL4.AL4_object NONE_base_obj()
    {
        return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
        // Requires init_class_C_NATIVE_Clipboard to have run, or the static is null.
        return NoneObj_C_NATIVE_Clipboard.hard_link;
    }

    public Methods_C_NATIVE_Clipboard Do
    {
        get
        {
            return (Methods_C_NATIVE_Clipboard)(DO);
        }
    }
    
    /// <summary>
    /// DO is set here; links come later in the factory methods.
    /// </summary>
    public C_NATIVE_Clipboard()
     {
       DO = new Methods_C_NATIVE_Clipboard(this);
     }
}

/// <summary>
/// Sentinel behaviour for the clipboard; only Erase is overridden.
/// </summary>
public class Noneclass_C_NATIVE_Clipboard : Methods_C_NATIVE_Clipboard
{
    public Noneclass_C_NATIVE_Clipboard(C_NATIVE_Clipboard obj_this) : base(obj_this)
    {
    }

    public override void Erase()
    {
        
    }
}


/// <summary>
/// Behaviour holder for C_NATIVE_Configuration, following the shared pattern.
/// </summary>
public class Methods_C_NATIVE_Configuration : AL4.Methods_AL4_object
{
    public C_NATIVE_Configuration THIS
    {
        get
        {
            return (C_NATIVE_Configuration)(This_obj);
        }
    }

    public Methods_C_NATIVE_Configuration(C_NATIVE_Configuration obj_this)
    {
        This_obj = obj_this;
    }

    public Methods_C_NATIVE_Configuration()
    {
    }

    /// <summary>
    /// Only defers to the base CONSTRUCT.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
    }

}

/// <summary>
/// Configuration object class with the same single static DATA field and the same factory and
/// sentinel setup.
/// </summary>
public class C_NATIVE_Configuration : AL4.AL4_object
{
  //############################ Statics #####################
    public static int First_localize_item = 0;

    //none object
    public static C_NATIVE_Configuration NoneObj_C_NATIVE_Configuration;

    //global object
    public static C_NATIVE_Configuration DummyObj_C_NATIVE_Configuration;

    //
    // Fields
    //

    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

    //
    // RTTI
    //

    public override int RTTI_object_type()
    {
        // Type code 72; 71 belongs to Date_time, so neighbouring codes must not be swapped.
        return 72; //Configuration
    }

    public override int RTTI_object_field_count()
    {
        return 1;
    }

    public override string RTTI_object_field_name(int index)
    {
        switch(index)
        {
            case 0: return "DATA";
            default: return "";
        }
    }

    /// <summary>
    /// Index 0 with What 0 to 4 is the only described combination; every other pair returns 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        switch(index)
        {
            case 0: switch(What)
                    { 
                        case 0: return (int)AL4.TAL4_RTTI.Fix_array;
                        case 1: return (int)AL4.TAL4_RTTI.Char;
                        case 2: return (int)AL4.TAL4_RTTI.Char;
                        case 3: return (int)AL4.TAL4_RTTI.Char;
                        case 4: return DATA.Count;
                    }
                    return 0; //error
        }
        return 0; //error
    }

    public override string RTTI_object_get_string(int index,int Index_in_array)
    {
        switch(index)
        {
            // An unknown index gives the same "" as the real field.
            case 0: return "";
            default: return ""; //error 
        }
    }

    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        // No field of this class can be set through RTTI; every setter returns false.
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    /// <summary>
    /// Through NONE, this yields the Dummy configuration once init_class has run.
    /// </summary>
    public C_NATIVE_Configuration Write
    {
        get
        {
            return (C_NATIVE_Configuration)(write);
        }
        set
        {
            write = value;
        }

    }

    //
    // Constructors
    //

    //hard version
    public static AL4.Ref_obj New()
    {
       // Build order: constructor, both links, Write pointing at itself, then fields.
       C_NATIVE_Configuration result = new C_NATIVE_Configuration();

       result.hard_link = new AL4.Ref_obj(result, 0);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       Do_init_fields(result);
       
       return result.hard_link;
    }

    public static void Do_init_fields(C_NATIVE_Configuration Result)
    {
    }
    
    /// <summary>
    /// Used only for the sentinels in the code here; fields are left uninitialized.
    /// </summary>
    public static AL4.Ref_obj New_nofields()
    {
       C_NATIVE_Configuration result = new C_NATIVE_Configuration();

       result.hard_link = new AL4.Ref_obj(result, 2);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       return result.hard_link;
    }

    /// <summary>
    /// The owner gets the fully initialized object that New returns.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
       AL4.Ref_obj result = New();
       result.Obj.Owned_by(owner);

       return result;
    }

    //
    // Class constructor
    //

    public static void init_class_C_NATIVE_Configuration()
    {
        //NONE object
        NoneObj_C_NATIVE_Configuration = (C_NATIVE_Configuration)(New_nofields().Obj);
        // Marks the NONE configuration before the Dummy is created.
        NoneObj_C_NATIVE_Configuration.hard_link.Count = -1;
        NoneObj_C_NATIVE_Configuration.Is_NONE_object = true;

        //Dummy object
        DummyObj_C_NATIVE_Configuration = (C_NATIVE_Configuration)(New_nofields().Obj);
        // Redirects the NONE configuration's writes to the Dummy.
        NoneObj_C_NATIVE_Configuration.write = DummyObj_C_NATIVE_Configuration;

        //There are no constants

        NoneObj_C_NATIVE_Configuration.DO = new Noneclass_C_NATIVE_Configuration(NoneObj_C_NATIVE_Configuration);
        // The Dummy also gets the do-nothing behaviour, so erasing it has no effect.
        DummyObj_C_NATIVE_Configuration.DO = new Noneclass_C_NATIVE_Configuration(DummyObj_C_NATIVE_Configuration);
    }

    //
    // References
    //

    public override AL4.AL4_object NONE_base_obj()
    {
        return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
        // Throws NullReferenceException if init_class_C_NATIVE_Configuration has not run.
        return NoneObj_C_NATIVE_Configuration.hard_link;
    }

    public Methods_C_NATIVE_Configuration Do
    {
        get
        {
            return (Methods_C_NATIVE_Configuration)(DO);
        }
    }
    
    /// <summary>
    /// Each instance gets its own behaviour object, and init_class replaces it only on the two
    /// sentinels.
    /// </summary>
    public C_NATIVE_Configuration()
     {
       DO = new Methods_C_NATIVE_Configuration(this);
     }
}

public class Noneclass_C_NATIVE_Configuration : Methods_C_NATIVE_Configuration
{
    public Noneclass_C_NATIVE_Configuration(C_NATIVE_Configuration obj_this) : base(obj_this)
    {
    }

    /// <summary>
    /// No cleanup happens for sentinel configuration objects.
    /// </summary>
    public override void Erase()
    {
        
    }
}


/// <summary>
/// Behaviour holder for C_NATIVE_Console.
/// </summary>
public class Methods_C_NATIVE_Console : AL4.Methods_AL4_object
{
    public C_NATIVE_Console THIS
    {
        get
        {
            return (C_NATIVE_Console)(This_obj);
        }
    }

    public Methods_C_NATIVE_Console(C_NATIVE_Console obj_this)
    {
        This_obj = obj_this;
    }

    public Methods_C_NATIVE_Console()
    {
    }

    /// <summary>
    /// No console-specific construction; base CONSTRUCT only.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
    }

}

/// <summary>
/// Console object class using the shared static DATA layout and the NONE and Dummy sentinels.
/// </summary>
public class C_NATIVE_Console : AL4.AL4_object
{
  //############################ Statics #####################
    public static int First_localize_item = 0;

    //none object
    public static C_NATIVE_Console NoneObj_C_NATIVE_Console;

    //global object
    public static C_NATIVE_Console DummyObj_C_NATIVE_Console;

    //
    // Fields
    //

    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

    //
    // RTTI
    //

    public override int RTTI_object_type()
    {
        // Highest type code among the six native classes here.
        return 105; //Console
    }

    public override int RTTI_object_field_count()
    {
        return 1;
    }

    public override string RTTI_object_field_name(int index)
    {
        switch(index)
        {
            case 0: return "DATA";
            default: return "";
        }
    }

    /// <summary>
    /// What 4 reports DATA.Count, which comes from the static array and so is the same for every
    /// console.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        switch(index)
        {
            case 0: switch(What)
                    { 
                        case 0: return (int)AL4.TAL4_RTTI.Fix_array;
                        case 1: return (int)AL4.TAL4_RTTI.Char;
                        case 2: return (int)AL4.TAL4_RTTI.Char;
                        case 3: return (int)AL4.TAL4_RTTI.Char;
                        case 4: return DATA.Count;
                    }
                    return 0; //error
        }
        return 0; //error
    }

    /// <summary>
    /// No string is read from DATA; the result is "" for any index.
    /// </summary>
    public override string RTTI_object_get_string(int index,int Index_in_array)
    {
        switch(index)
        {
            case 0: return "";
            default: return ""; //error 
        }
    }

    /// <summary>
    /// Writes are always refused with false, for any value or array position.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    /// <summary>
    /// The NONE console's writes go to the Dummy console after init_class.
    /// </summary>
    public C_NATIVE_Console Write
    {
        get
        {
            return (C_NATIVE_Console)(write);
        }
        set
        {
            write = value;
        }

    }

    //
    // Constructors
    //

    //hard version
    public static AL4.Ref_obj New()
    {
       // A real console: hard link flag 0 and Do_init_fields is called.
       C_NATIVE_Console result = new C_NATIVE_Console();

       result.hard_link = new AL4.Ref_obj(result, 0);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       Do_init_fields(result);
       
       return result.hard_link;
    }

    public static void Do_init_fields(C_NATIVE_Console Result)
    {
    }
    
    /// <summary>
    /// Sentinel construction without field initialization.
    /// </summary>
    public static AL4.Ref_obj New_nofields()
    {
       C_NATIVE_Console result = new C_NATIVE_Console();

       result.hard_link = new AL4.Ref_obj(result, 2);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       return result.hard_link;
    }

    /// <summary>
    /// The owner gets the hard link of a fully built console.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
       AL4.Ref_obj result = New();
       result.Obj.Owned_by(owner);

       return result;
    }

    //
    // Class constructor
    //

    public static void init_class_C_NATIVE_Console()
    {
        //NONE object
        NoneObj_C_NATIVE_Console = (C_NATIVE_Console)(New_nofields().Obj);
        // Flags the NONE console immediately after creation.
        NoneObj_C_NATIVE_Console.hard_link.Count = -1;
        NoneObj_C_NATIVE_Console.Is_NONE_object = true;

        //Dummy object
        DummyObj_C_NATIVE_Console = (C_NATIVE_Console)(New_nofields().Obj);
        // The Dummy console becomes the write target of the NONE console.
        NoneObj_C_NATIVE_Console.write = DummyObj_C_NATIVE_Console;

        //There are no constants

        NoneObj_C_NATIVE_Console.DO = new Noneclass_C_NATIVE_Console(NoneObj_C_NATIVE_Console);
        // Gives both console sentinels the Noneclass behaviour.
        DummyObj_C_NATIVE_Console.DO = new Noneclass_C_NATIVE_Console(DummyObj_C_NATIVE_Console);
    }

    //
    // References
    //

    public override AL4.AL4_object NONE_base_obj()
    {
        return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
        // Valid only after init_class_C_NATIVE_Console.
        return NoneObj_C_NATIVE_Console.hard_link;
    }

    public Methods_C_NATIVE_Console Do
    {
        get
        {
            return (Methods_C_NATIVE_Console)(DO);
        }
    }
    
    /// <summary>
    /// Installs the default behaviour, which init_class later replaces only on the sentinels.
    /// </summary>
    public C_NATIVE_Console()
     {
       DO = new Methods_C_NATIVE_Console(this);
     }
}

public class Noneclass_C_NATIVE_Console : Methods_C_NATIVE_Console
{
    public Noneclass_C_NATIVE_Console(C_NATIVE_Console obj_this) : base(obj_this)
    {
    }

    /// <summary>
    /// Erase on a console sentinel does nothing.
    /// </summary>
    public override void Erase()
    {
        
    }
}


/// <summary>
/// Behaviour holder for C_NATIVE_Date_time.
/// </summary>
public class Methods_C_NATIVE_Date_time : AL4.Methods_AL4_object
{
    public C_NATIVE_Date_time THIS
    {
        get
        {
            return (C_NATIVE_Date_time)(This_obj);
        }
    }

    public Methods_C_NATIVE_Date_time(C_NATIVE_Date_time obj_this)
    {
        This_obj = obj_this;
    }

    public Methods_C_NATIVE_Date_time()
    {
    }

    /// <summary>
    /// Defers entirely to the base CONSTRUCT.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
    }

}

/// <summary>
/// Date_time object class with no instance fields; DATA is static.
/// </summary>
public class C_NATIVE_Date_time : AL4.AL4_object
{
  //############################ Statics #####################
    public static int First_localize_item = 0;

    //none object
    public static C_NATIVE_Date_time NoneObj_C_NATIVE_Date_time;

    //global object
    public static C_NATIVE_Date_time DummyObj_C_NATIVE_Date_time;

    //
    // Fields
    //

    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

    //
    // RTTI
    //

    public override int RTTI_object_type()
    {
        // Type code 71, adjacent to Configuration's 72.
        return 71; //Date_time
    }

    public override int RTTI_object_field_count()
    {
        return 1;
    }

    public override string RTTI_object_field_name(int index)
    {
        switch(index)
        {
            case 0: return "DATA";
            default: return "";
        }
    }

    /// <summary>
    /// Same layout as the other classes: Fix_array of Char at index 0, with its size from
    /// DATA.Count.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        switch(index)
        {
            case 0: switch(What)
                    { 
                        case 0: return (int)AL4.TAL4_RTTI.Fix_array;
                        case 1: return (int)AL4.TAL4_RTTI.Char;
                        case 2: return (int)AL4.TAL4_RTTI.Char;
                        case 3: return (int)AL4.TAL4_RTTI.Char;
                        case 4: return DATA.Count;
                    }
                    return 0; //error
        }
        return 0; //error
    }

    /// <summary>
    /// Gives "" for the field and for an error alike.
    /// </summary>
    public override string RTTI_object_get_string(int index,int Index_in_array)
    {
        switch(index)
        {
            case 0: return "";
            default: return ""; //error 
        }
    }

    /// <summary>
    /// All four setters return false for every index.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    /// <summary>
    /// The getter casts write, which New sets to the object itself.
    /// </summary>
    public C_NATIVE_Date_time Write
    {
        get
        {
            return (C_NATIVE_Date_time)(write);
        }
        set
        {
            write = value;
        }

    }

    //
    // Constructors
    //

    //hard version
    public static AL4.Ref_obj New()
    {
       // The links are made before Do_init_fields, so initialization could already use them.
       C_NATIVE_Date_time result = new C_NATIVE_Date_time();

       result.hard_link = new AL4.Ref_obj(result, 0);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       Do_init_fields(result);
       
       return result.hard_link;
    }

    public static void Do_init_fields(C_NATIVE_Date_time Result)
    {
    }
    
    /// <summary>
    /// Skips Do_init_fields; used here only for the sentinels.
    /// </summary>
    public static AL4.Ref_obj New_nofields()
    {
       C_NATIVE_Date_time result = new C_NATIVE_Date_time();

       result.hard_link = new AL4.Ref_obj(result, 2);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       return result.hard_link;
    }

    /// <summary>
    /// Builds the object first and assigns ownership second.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
       AL4.Ref_obj result = New();
       result.Obj.Owned_by(owner);

       return result;
    }

    //
    // Class constructor
    //

    public static void init_class_C_NATIVE_Date_time()
    {
        //NONE object
        NoneObj_C_NATIVE_Date_time = (C_NATIVE_Date_time)(New_nofields().Obj);
        // Marks the sentinel that NONE_obj_instance will return.
        NoneObj_C_NATIVE_Date_time.hard_link.Count = -1;
        NoneObj_C_NATIVE_Date_time.Is_NONE_object = true;

        //Dummy object
        DummyObj_C_NATIVE_Date_time = (C_NATIVE_Date_time)(New_nofields().Obj);
        // Sends the NONE date-time object's writes to the Dummy.
        NoneObj_C_NATIVE_Date_time.write = DummyObj_C_NATIVE_Date_time;

        //There are no constants

        NoneObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(NoneObj_C_NATIVE_Date_time);
        // Both date-time sentinels get the do-nothing Erase.
        DummyObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(DummyObj_C_NATIVE_Date_time);
    }

    //
    // References
    //

    public override AL4.AL4_object NONE_base_obj()
    {
        return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
        // Null dereference before init_class_C_NATIVE_Date_time has run.
        return NoneObj_C_NATIVE_Date_time.hard_link;
    }

    public Methods_C_NATIVE_Date_time Do
    {
        get
        {
            return (Methods_C_NATIVE_Date_time)(DO);
        }
    }
    
    /// <summary>
    /// Runs before any link exists on the new object.
    /// </summary>
    public C_NATIVE_Date_time()
     {
       DO = new Methods_C_NATIVE_Date_time(this);
     }
}

public class Noneclass_C_NATIVE_Date_time : Methods_C_NATIVE_Date_time
{
    public Noneclass_C_NATIVE_Date_time(C_NATIVE_Date_time obj_this) : base(obj_this)
    {
    }

    /// <summary>
    /// Sentinel date-time objects are never cleaned up by Erase.
    /// </summary>
    public override void Erase()
    {
        
    }
}


/// <summary>
/// Behaviour holder for C_NATIVE_File_stream.
/// </summary>
public class Methods_C_NATIVE_File_stream : AL4.Methods_AL4_object
{
    public C_NATIVE_File_stream THIS
    {
        get
        {
            return (C_NATIVE_File_stream)(This_obj);
        }
    }

    public Methods_C_NATIVE_File_stream(C_NATIVE_File_stream obj_this)
    {
        This_obj = obj_this;
    }

    public Methods_C_NATIVE_File_stream()
    {
    }

    /// <summary>
    /// Base construction only.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
    }

}

/// <summary>
/// File_stream object class, last of the six built on the same template.
/// </summary>
public class C_NATIVE_File_stream : AL4.AL4_object
{
  //############################ Statics #####################
    public static int First_localize_item = 0;

    //none object
    public static C_NATIVE_File_stream NoneObj_C_NATIVE_File_stream;

    //global object
    public static C_NATIVE_File_stream DummyObj_C_NATIVE_File_stream;

    //
    // Fields
    //

    public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

    //
    // RTTI
    //

    public override int RTTI_object_type()
    {
        // Type code 101, distinct from the other five native classes here.
        return 101; //File_stream
    }

    public override int RTTI_object_field_count()
    {
        return 1;
    }

    public override string RTTI_object_field_name(int index)
    {
        switch(index)
        {
            case 0: return "DATA";
            default: return "";
        }
    }

    /// <summary>
    /// Returns 0 for every index other than 0 and for any What outside 0 to 4.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        switch(index)
        {
            case 0: switch(What)
                    { 
                        case 0: return (int)AL4.TAL4_RTTI.Fix_array;
                        case 1: return (int)AL4.TAL4_RTTI.Char;
                        case 2: return (int)AL4.TAL4_RTTI.Char;
                        case 3: return (int)AL4.TAL4_RTTI.Char;
                        case 4: return DATA.Count;
                    }
                    return 0; //error
        }
        return 0; //error
    }

    /// <summary>
    /// Returns "" whether or not the index names DATA.
    /// </summary>
    public override string RTTI_object_get_string(int index,int Index_in_array)
    {
        switch(index)
        {
            case 0: return "";
            default: return ""; //error 
        }
    }

    /// <summary>
    /// Every setter refuses the write and leaves DATA unchanged.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        switch(index)
        {
            case 0: return false;
            default: return false; //error 
        }
    }

    /// <summary>
    /// Write on the NONE file stream reaches the Dummy after init_class.
    /// </summary>
    public C_NATIVE_File_stream Write
    {
        get
        {
            return (C_NATIVE_File_stream)(write);
        }
        set
        {
            write = value;
        }

    }

    //
    // Constructors
    //

    //hard version
    public static AL4.Ref_obj New()
    {
       // Normal construction path, with field initialization.
       C_NATIVE_File_stream result = new C_NATIVE_File_stream();

       result.hard_link = new AL4.Ref_obj(result, 0);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       Do_init_fields(result);
       
       return result.hard_link;
    }

    public static void Do_init_fields(C_NATIVE_File_stream Result)
    {
    }
    
    /// <summary>
    /// Same steps as New, but with hard-link flag 2 and no Do_init_fields.
    /// </summary>
    public static AL4.Ref_obj New_nofields()
    {
       C_NATIVE_File_stream result = new C_NATIVE_File_stream();

       result.hard_link = new AL4.Ref_obj(result, 2);
       result.weak_link = new AL4.Ref_obj(result, 1);
       result.Write = result;

       return result.hard_link;
    }

    /// <summary>
    /// The owner is set only after New has returned.
    /// </summary>
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    {
       AL4.Ref_obj result = New();
       result.Obj.Owned_by(owner);

       return result;
    }

    //
    // Class constructor
    //

    public static void init_class_C_NATIVE_File_stream()
    {
        //NONE object
        NoneObj_C_NATIVE_File_stream = (C_NATIVE_File_stream)(New_nofields().Obj);
        // Sets the NONE file stream's hard-link count and flag before the Dummy exists.
        NoneObj_C_NATIVE_File_stream.hard_link.Count = -1;
        NoneObj_C_NATIVE_File_stream.Is_NONE_object = true;

        //Dummy object
        DummyObj_C_NATIVE_File_stream = (C_NATIVE_File_stream)(New_nofields().Obj);
        // Makes the Dummy file stream the NONE one's write target.
        NoneObj_C_NATIVE_File_stream.write = DummyObj_C_NATIVE_File_stream;

        //There are no constants

        NoneObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream(NoneObj_C_NATIVE_File_stream);
        // Both file-stream sentinels switch to the Noneclass behaviour.
        DummyObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream(DummyObj_C_NATIVE_File_stream);
    }

    //
    // References
    //

    public override AL4.AL4_object NONE_base_obj()
    {
        return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
        // Requires init_class_C_NATIVE_File_stream to have run first.
        return NoneObj_C_NATIVE_File_stream.hard_link;
    }

    public Methods_C_NATIVE_File_stream Do
    {
        get
        {
            return (Methods_C_NATIVE_File_stream)(DO);
        }
    }
    
    /// <summary>
    /// The default behaviour object is bound here and replaced only on the sentinels.
    /// </summary>
    public C_NATIVE_File_stream()
     {
       DO = new Methods_C_NATIVE_File_stream(this);
     }
}

public class Noneclass_C_NATIVE_File_stream : Methods_C_NATIVE_File_stream
{
    public Noneclass_C_NATIVE_File_stream(C_NATIVE_File_stream obj_this) : base(obj_this)
    {
    }

    /// <summary>
    /// Erase on a file-stream sentinel is a no-op.
    /// </summary>
    public override void Erase()
    {
        
    }
}

}
