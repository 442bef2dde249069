/*
 * Binds a method object to a C_HSV instance. THIS casts This_obj back, and the parameterless
 * constructor leaves it unset.
 */
#pragma warning disable 109, 162, 219, 414
namespace AL4_project {
 //=== class C_HSV/Methods_C_HSV
 public class Methods_C_HSV : AL4.Methods_AL4_object
 {
  public C_HSV THIS { get { return (C_HSV)This_obj; } }
  
  public Methods_C_HSV(C_HSV obj_this)
  {
   This_obj = obj_this;
  }
  
  public Methods_C_HSV()
  {
  }
 } /*Methods_C_HSV*/

} /*namespace*/
#pragma warning restore 109, 162, 219, 414
