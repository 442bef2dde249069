namespace AL4_project
{
  /// <summary>
  /// Null-object behaviour for the project wizard: every hook does nothing and every query returns
  /// false, so callers need no null checks.
  /// </summary>
  public class Noneclass_C_Project_wizard:Methods_C_Project_wizard
  {
    public Noneclass_C_Project_wizard(C_Project_wizard obj_this):base(obj_this)
    {
    }
    public override void Erase()
    {
    }
    public override void M_before_CONSTRUCT()
    {
    }
    public override void M_after_CONSTRUCT()
    {
    }
    public override bool M_disabled()
    {
      return false;
    }
    public override void M_click()
    {
    }
    public override bool M_create_project(string X_Target)
    {
      return false;
    }
    public override void M_Any_change()
    {
    }
  }
}
