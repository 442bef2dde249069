using AL4;

namespace AL4_project
{
    /// <summary>
    /// Method table of the NONE and dummy controls: nothing is created, erased or clicked.
    /// </summary>
    public class Noneclass_C_Control : Methods_C_Control
    {
        public Noneclass_C_Control(C_Control obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_create_control() { }
        public override void M_Click() { }
    }
}
