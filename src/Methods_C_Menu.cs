using AL4;

namespace AL4_project
{
    /// <summary>
    /// Method table of C_Menu. C_Menu itself only holds static helpers that build menu text, so
    /// its objects need no methods of their own.
    /// </summary>
    public class Methods_C_Menu : Methods_AL4_object
    {
        public new C_Menu THIS { get { return (C_Menu)This_obj; } }
        public Methods_C_Menu(C_Menu obj_this) { This_obj = obj_this; }
        public Methods_C_Menu() { }
    }
}
