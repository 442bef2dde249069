using System;

using AL4;

namespace AL4_project
{
   /// <summary>
   /// Method table of C_Form_common, the base of the debugger and the error list windows.
   /// </summary>
   public class Methods_C_Form_common:Methods_C_Form
    {
      public new C_Form_common THIS{get{return (C_Form_common)This_obj;}}
      public Methods_C_Form_common(C_Form_common obj_this)
        {
         This_obj=obj_this;
        }
      public Methods_C_Form_common()
        {
        }
    }
}
