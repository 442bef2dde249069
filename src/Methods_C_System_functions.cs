namespace AL4_project
{

    /// <summary>
    /// Method holder for C_System_functions. Its construction only delegates to the base
    /// constructor, so the base class sets up all shared state.
    /// </summary>
    public class Methods_C_System_functions : AL4.Methods_AL4_object
    {
        new public C_System_functions THIS
        {
            get
            {
                return (C_System_functions)(object)This_obj;
            }//end get

        }//THIS
        public Methods_C_System_functions(/*P*/C_System_functions obj_this)
        {
            This_obj = obj_this;
        }
        public Methods_C_System_functions()
        {
        }


        /// <summary>
        /// No global construction steps of its own; base.CONSTRUCT performs all setup.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT()/*manual 3*/;
            //global constructor
            //end global constructor
        }//end Constructor


    }//end Methods_C_System_functions

}//end namespace AL4_project
