/*
 * Wraps a C_RTTI object in the inherited This_obj and exposes it typed again through THIS.
 */
using AL4;

namespace AL4_project
{
    public class Methods_C_RTTI : Methods_AL4_object
    {
        public C_RTTI THIS { get { return (C_RTTI)This_obj; } }

        public Methods_C_RTTI(C_RTTI obj_this) { This_obj = obj_this; }
        public Methods_C_RTTI() { }
    }
}
