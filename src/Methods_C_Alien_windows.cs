/*
 * Method set bound to one C_Alien_windows object, reached through THIS; it adds nothing beyond its
 * base.
 */
using AL4;

namespace AL4_project
{
    // -------- the Methods class
    public class Methods_C_Alien_windows : Methods_AL4_object
    {
        // symbol suggestion: "THIS."
        public C_Alien_windows THIS {get {return (C_Alien_windows)This_obj;}}

        public Methods_C_Alien_windows(C_Alien_windows obj_this) 
          : base() {
            This_obj = obj_this;}
        public Methods_C_Alien_windows() : base() {}
    }
}
