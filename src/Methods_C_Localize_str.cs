/*
 * Binds a method object to its C_Localize_str instance through THIS; CONSTRUCT only runs the base
 * construction.
 */
using AL4;

namespace AL4_project
{
public partial class Methods_C_Localize_str : Methods_AL4_object {
public new C_Localize_str THIS { get {return (C_Localize_str)This_obj;} }
public Methods_C_Localize_str(C_Localize_str obj_this)
{this.This_obj = obj_this;}
public Methods_C_Localize_str() : base() {}
public override void CONSTRUCT() { base.CONSTRUCT();}
}
}
