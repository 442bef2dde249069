using AL4;

namespace AL4_project
{
    /// <summary>
    /// Method table of the NONE and dummy file-changed dialogs.
    /// </summary>
    public class Noneclass_C_File_changed_dialog : Methods_C_File_changed_dialog
    {
        public Noneclass_C_File_changed_dialog(C_File_changed_dialog obj_this) : base(obj_this) { }
        public override void Erase() { }
    }
}
