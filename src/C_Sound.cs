using System;
using AL4;
using m = AL4.AL4_system;

namespace AL4_project
{
    /**
    Partner class of C_Sound. It contains the methods of the class.
    **/
    public class Methods_C_Sound : Methods_AL4_object
    {
        public C_Sound THIS
        {
            get
            {
                if (This_obj == null)
                {
                    return C_Sound.NoneObj_C_Sound;
                }
                return (C_Sound)This_obj;
            }
        }

        public Methods_C_Sound(C_Sound obj_this)
        {
            This_obj = obj_this;
        }

        public Methods_C_Sound()
        {
        }
    }

    /**
    @class C_Sound.

    Partner class - Methods_C_Sound.

    Translation of the AL4 class Sound
    **/
    public class C_Sound : AL4_object
    {

        // ============================= C_Sound: static Rtti start
        public static int First_localize_item_C_Sound = 0;
        /**
        Single NONE object of the С_Sound class
        **/
        public static C_Sound NoneObj_C_Sound;
        /**
        Single dummy object of the С_Sound class
        **/
        public static C_Sound DummyObj_C_Sound;
        /**
        The source text of the AL4 class has the Tag = DATA.
        **/
        public static FixAStr DATA = new FixAStr(new string[] { "" });
        /**
        Write value. It is written into this.write.
        **/
        public C_Sound Write // 
        {
            get
            {
                return (C_Sound)write;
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
            C_Sound Result = new C_Sound(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            // ----------------------------------------------- Simple
            Do_init_fields_simple(Result);
            // ------------------------------------------------ no Simple
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

	/**
	<pre>
        Static rule of the class.
        Simple components is assigned in order of the appearance.            
	</pre>
	**/
        public static void Do_init_fields_simple(C_Sound Result)
        {
        }

	/**
	<pre>
        Static rule of the class.
        Complex components in order of the appearance.            
	</pre>
	**/

        public static void Do_init_fields_not_simple(C_Sound Result)
        {
        }



        public static Ref_obj New_nofields()
        {
            C_Sound Result = new C_Sound(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1);  
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// Create new empty object of C_Sound
        /// </summary>
        /// <param name="owner">Owner of created object</param>
        /// <returns>Reference to created object</returns>
        
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = C_Sound.New();
            Result.Obj.Owned_by(owner);
            return Result; 
        }
	/**
	<pre>
        Initialize the Rtti of the class.
        It is called from the func  init_rtti
	</pre>
	**/ 

        public static void init_class_C_Sound()
        {
            NoneObj_C_Sound = (C_Sound)New_nofields().Obj;
            NoneObj_C_Sound.hard_link.Count = -1;
            NoneObj_C_Sound.Is_NONE_object = true;
            DummyObj_C_Sound = (C_Sound)New_nofields().Obj;
            NoneObj_C_Sound.write = DummyObj_C_Sound;
            NoneObj_C_Sound.DO = new Noneclass_C_Sound(NoneObj_C_Sound);
            DummyObj_C_Sound.DO = new Noneclass_C_Sound(C_Sound.DummyObj_C_Sound);
        }

        public override AL4_object NONE_base_obj()
        {
            return null;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Sound.hard_link;
        }

	/**
	<pre>
        Type cast the internal Methods_AL4_object DO to C_Sound.
        Type cast  works acceptably on all objects including NONE and Dummy
	</pre>
	**/
        public Methods_C_Sound Do
        {
            get { return (Methods_C_Sound)DO; }
        }

	public C_Sound(): base()
	{
		DO = new Methods_C_Sound(this);
	}

	/**
	<pre>
	C_Sound.M_Beep
	This is static function.
	</pre>
	**/
	public static void M_Beep()
	{
		C_System_functions.M_System_beep();
	}
	/**
	<pre>
	C_Sound.M_Tone
	This is static function.
	</pre>
	**/
	public static void M_Tone(long X_Freq, long X_Dur)
	{
		C_System_functions.M_System_tone_beep(X_Freq, X_Dur);
	}
	/**
	<pre>
	C_Sound.M_Play_sound
	This is static function.
	</pre>
	**/
	public static void M_Play_sound(string X_File)
	{
		// Mode 0 plays the file, and the same call with mode 3 stops it.
		C_System_functions.M_Play_audiofile(X_File, 0, -1);
	}
	/**
	<pre>
	C_Sound.M_Stop_sound
	This is static function.
	</pre>
	**/
	public static void M_Stop_sound(string X_File)
	{
		// The file name has to match the one that was played.
		C_System_functions.M_Play_audiofile(X_File, 3, -1);
	}

	// ============================= C_Sound: static Rtti finish
    }

    public class Noneclass_C_Sound :Methods_C_Sound
    {
        public Noneclass_C_Sound(C_Sound obj_this): base(obj_this) {}

        public override void Erase()
        {
        }
    }
}
