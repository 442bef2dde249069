/*
 * Gives placeholder dialog objects inert behavior: each override is empty or returns false or an
 * empty string.
 */
using AL4;

namespace AL4_project {

// NONE-object
public class Noneclass_C_Dialog : Methods_C_Dialog {
  public Noneclass_C_Dialog(C_Dialog obj_this) : base(obj_this) { }

  public override void Erase() { }
  public override bool M_modal() { return false; }
  public override void M_Show() { }
  public override string M_Show_modal(Ref_obj X_Parent) { return ""; }
  public override void M_ready(string X_Result_to_set) { }
  public override void M_closed() { }
  public override void M_Hide() { }
  public override void M_Close() { }
}
// End of NONE-object
}
