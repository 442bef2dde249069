/*
 * Wraps a C_Report_editor and, before construction, sets F_reading on the editor reached through
 * hard_link.Obj.write.
 */
namespace AL4_project
{
	public partial class Methods_C_Report_editor : Methods_C_Form
	{
		/// <summary>
		/// The cast throws if This_obj holds another type.
		/// </summary>
		public C_Report_editor THIS { get {return (C_Report_editor) This_obj;} }
		public Methods_C_Report_editor(C_Report_editor obj_this) { This_obj = obj_this; }
		public Methods_C_Report_editor() {}

		virtual public void M_before_CONSTRUCT()
		{
            ((C_Report_editor) THIS.hard_link.Obj.write).F_reading = true;
		}
	}
}
