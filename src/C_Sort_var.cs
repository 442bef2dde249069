using System;
using AL4;
using m = AL4.AL4_system;

namespace AL4_project
{
    /**
    Partner class of C_Sort_var. It contains the methods of the class.
    **/
    public class Methods_C_Sort_var : Methods_C_Sorting
    {
        public C_Sort_var THIS
        {
            get
            {
                if (This_obj == null)
                {
                    return C_Sort_var.NoneObj_C_Sort_var;
                }
                return (C_Sort_var)This_obj;
            }
        }

        public Methods_C_Sort_var(C_Sort_var obj_this)
        {
            This_obj = obj_this;
        }

        public Methods_C_Sort_var()
        {
        }

        /**
        Compares two elements by the current sorting variant.
        **/
        public override int M_data_compare(int X_E1, int X_E2)
        {
            // Recursion depth is checked before the counter is incremented, so the finally block
            // only decrements after a matching increment.
            if (m.Recursion_counter > m.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            m.Recursion_counter++;
            long Result = 0;
            try
            {
                C_Sort_var obj = (C_Sort_var)THIS.hard_link.Obj;
                switch (obj.F_Sorting_var)
                {
                // Variant 0 means no sorting: every pair compares equal, and the Descending flag
                // is skipped because the method returns at once.
                case 0:
                    return (int)Result;
                case 1:
                    // Variant 1 orders by type, then by name within the same type.
                    Result = C_Sort_var.M_compare(obj.F_Types.get_str((int)X_E1), obj.F_Types.get_str((int)X_E2));
                    if (Result == 0)
                    {
                        Result = C_Sort_var.M_compare(obj.F_Names.get_str((int)X_E1), obj.F_Names.get_str((int)X_E2));
                    }
                    break;
                case 2:
                    Result = C_Sort_var.M_compare(obj.F_Names.get_str((int)X_E1), obj.F_Names.get_str((int)X_E2));
                    break;
                }
                // Descending order is obtained by negating the result, and M_compare only ever
                // returns -1, 0 or 1.
                if (obj.F_Descending)
                {
                    Result = -Result;
                }
                return (int)Result;
            }
            catch (TooDeepRecursionException e)
            {
                m.Any_exception(e);
                // Only the outermost call absorbs the exception and treats the pair as equal;
                // nested calls rethrow it so the whole chain unwinds.
                if (m.Recursion_counter > 1)
                {
                    throw;
                }
                return 0;
            }
            finally
            {
                m.Recursion_counter--;
            }
        }

        /**
        Swaps two elements in all the lists.
        **/
        public override void M_data_swap(int X_E1, int X_E2)
        {
            if (m.Recursion_counter > m.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            m.Recursion_counter++;
            string first = "";
            string second = "";
            try
            {
                C_Sort_var obj = (C_Sort_var)THIS.hard_link.Obj;
                // Values are read from the object and written through its write target, so the
                // swap respects a redirected write.
                C_Sort_var wr = (C_Sort_var)THIS.hard_link.Obj.write;
                // All three parallel lists are swapped at the same index, so each row keeps its
                // type, name and value together.
                first = obj.F_Types.get_str((int)X_E1);
                second = obj.F_Types.get_str((int)X_E2);
                wr.F_Types.set_str((int)X_E1, second);
                wr.F_Types.set_str((int)X_E2, first);
                first = obj.F_Names.get_str((int)X_E1);
                second = obj.F_Names.get_str((int)X_E2);
                wr.F_Names.set_str((int)X_E1, second);
                wr.F_Names.set_str((int)X_E2, first);
                first = obj.F_Value.get_str((int)X_E1);
                second = obj.F_Value.get_str((int)X_E2);
                wr.F_Value.set_str((int)X_E1, second);
                wr.F_Value.set_str((int)X_E2, first);
            }
            catch (TooDeepRecursionException e)
            {
                m.Any_exception(e);
                if (m.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                m.Recursion_counter--;
            }
        }

        /// <summary>
        /// The lists are emptied before the base destructor runs.
        /// </summary>
        public override void DESTRUCT()
        {
            THIS.F_Types.Clear();
            THIS.F_Names.Clear();
            THIS.F_Value.Clear();
            base.DESTRUCT();
        }
    }

    /**
    @class C_Sort_var.

    Partner class - Methods_C_Sort_var.

    Descendant of C_Sorting.

    Translation of the AL4 class Sort_var
    **/
    public class C_Sort_var: C_Sorting
    {

        // ============================= C_Sort_var: static Rtti start
        public static int First_localize_item_C_Sort_var = 0;
        /**
        Single NONE object of the С_Sort_var class
        **/
        public static C_Sort_var NoneObj_C_Sort_var;
        /**
        Single dummy object of the С_Sort_var class
        **/
        public static C_Sort_var DummyObj_C_Sort_var;
        /**
        Element of data structure. It has the following tag: Sorting_var.
        **/
        public byte F_Sorting_var;
        /**
        Element of data structure. It has the following tag: Descending.
        **/
        public bool F_Descending;
        /**
        Element of data structure. It has the following tag: Types.
        **/
        public DynAStr F_Types;
        /**
        Element of data structure. It has the following tag: Names.
        **/
        public DynAStr F_Names;
        /**
        Element of data structure. It has the following tag: Value.
        **/
        public DynAStr F_Value;
        /**
        The source text of the AL4 class has the Tag = DATA.
        **/
        public static FixAStr DATA = new FixAStr(new string[] { "" });
        /**
        Write value. It is written into this.write.
        **/
        public C_Sort_var Write // 
        {
            get
            {
                return (C_Sort_var)write;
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
            C_Sort_var Result = new C_Sort_var(); Result.hard_link = new Ref_obj(Result, 0); Result.weak_link = new Ref_obj(Result, 1);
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
        public static void Do_init_fields_simple(C_Sort_var Result)
        {
            // Assign the simple components in order of the appearance
            // F_Sorting_var : =0
            Result.F_Sorting_var = 0;
            // F_Descending : =false
            Result.F_Descending = false;
        }

	/**
	<pre>
        Static rule of the class.
        Complex components in order of the appearance.            
	</pre>
	**/

        public static void Do_init_fields_not_simple(C_Sort_var Result)
        {
            // Assign the complex components in order of the appearance
            // levels_stack : New
            Result.F_levels_stack = new DynAInt();
            // F_Types : New
            Result.F_Types = new DynAStr();
            // F_Names : New
            Result.F_Names = new DynAStr();
            // F_Value : New
            Result.F_Value = new DynAStr();
        }



        public static Ref_obj New_nofields()
        {
            C_Sort_var Result = new C_Sort_var(); Result.hard_link = new Ref_obj(Result, 2); Result.weak_link = new Ref_obj(Result, 1);  
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// Create new empty object of C_Sort_var
        /// </summary>
        /// <param name="owner">Owner of created object</param>
        /// <returns>Reference to created object</returns>
        
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = C_Sort_var.New();
            Result.Obj.Owned_by(owner);
            return Result; 
        }
	/**
	<pre>
        Initialize the Rtti of the class.
        It is called from the func  init_rtti
	</pre>
	**/ 

        public static void init_class_C_Sort_var()
        {
            NoneObj_C_Sort_var = (C_Sort_var)New_nofields().Obj;
            NoneObj_C_Sort_var.hard_link.Count = -1;
            NoneObj_C_Sort_var.Is_NONE_object = true;
            DummyObj_C_Sort_var = (C_Sort_var)New_nofields().Obj;
            NoneObj_C_Sort_var.write = DummyObj_C_Sort_var;
            NoneObj_C_Sort_var.DO = new Noneclass_C_Sort_var(NoneObj_C_Sort_var);
            DummyObj_C_Sort_var.DO = new Noneclass_C_Sort_var(C_Sort_var.DummyObj_C_Sort_var);
        }

        public override AL4_object NONE_base_obj()
        {
            return C_Sorting.NoneObj_C_Sorting;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Sort_var.hard_link;
        }

	/**
	<pre>
        Type cast the internal Methods_AL4_object DO to C_Sort_var.
        Type cast  works acceptably on all objects including NONE and Dummy
	</pre>
	**/
        public Methods_C_Sort_var Do
        {
            get { return (Methods_C_Sort_var)DO; }
        }

	public C_Sort_var(): base()
	{
		DO = new Methods_C_Sort_var(this);
	}

	/**
	<pre>
	C_Sort_var.M_compare
	This is static function. It returns -1, 0 or 1.
	</pre>
	**/
	public static long M_compare(string X_A, string X_B)
	{
		long Result = 0;
		// An ordinal comparison is not used here; CompareTo compares by the current culture.
		if (X_A.CompareTo(X_B) < 0)
		{
		Result = (-1);
		}
		else
		{
		if (X_A.CompareTo(X_B) > 0)
		{
		Result = 1;
		}
		else
		{
			Result = 0;
		}
		}
		return Result;
	}

	// ============================= C_Sort_var: static Rtti finish
    }

    public class Noneclass_C_Sort_var :Methods_C_Sort_var
    {
        public Noneclass_C_Sort_var(C_Sort_var obj_this): base(obj_this) {}

        public override void Erase()
        {
        }

        public override int M_data_compare(int X_E1 ,int X_E2)
        {
            return 0;
        }
        public override void M_data_swap(int X_E1 ,int X_E2)
        {
        }
    }
}
