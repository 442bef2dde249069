using AL4;

namespace AL4_project
{
    /// <summary>
    /// Method table of C_String_functions. All string functions are static members of the data
    /// class, so its objects need no methods of their own.
    /// </summary>
    public class Methods_C_String_functions : Methods_AL4_object
    {
        public new C_String_functions THIS { get { return (C_String_functions)This_obj; } }
        public Methods_C_String_functions(C_String_functions obj_this) { This_obj = obj_this; }
        public Methods_C_String_functions() { }
    }

    public class Noneclass_C_String_functions : Methods_C_String_functions
    {
        public Noneclass_C_String_functions(C_String_functions obj_this) : base(obj_this) { }
        public override void Erase() { }
    }
}
