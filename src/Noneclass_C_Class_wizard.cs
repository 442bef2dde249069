/*
 * Noneclass methods object for C_Class_wizard: each override does nothing, and both boolean checks
 * return false.
 */
namespace AL4_project {
public class Noneclass_C_Class_wizard : Methods_C_Class_wizard {
public Noneclass_C_Class_wizard(C_Class_wizard obj_this)
: base(obj_this)
{}
public override void Erase() {
}
public override void M_before_CONSTRUCT() {
}
public override void M_after_CONSTRUCT() {
}
public override void M_click() {
}
public override bool M_class_name_is_good(string X_N,bool X_Two) {
return false;
}
public override bool M_disabled() {
return false;
}
public override void M_Any_change() {
}}}
