/*
 * Method set for NONE C_About objects: every override does nothing, M_closing returns 0, and
 * M_extract_topic returns an empty string whatever its arguments.
 */
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
    public class Noneclass_C_About : Methods_C_About
    {
        public Noneclass_C_About(C_About obj_this) : base(obj_this) { }
        public override void Erase()
        {
        }
        public override void M_before_CONSTRUCT()
        {
        }
        public override void M_after_CONSTRUCT()
        {
        }
        public override byte M_closing()
        {
            return 0;
        }
        public override void M_click()
        {
        }
        public override void M_shown()
        {
        }
        public override string M_extract_topic(string X_h, int X_i, ArrayStr X_hist)
        {
            return "";
        }
    }
}
