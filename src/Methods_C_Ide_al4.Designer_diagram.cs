/*
 * Opens the IDE's helper editors on demand: a report editor or form designer for the current
 * source, and a diagram viewer for a file path. Each editor is created on first use, held by a
 * hard reference from the IDE, given weak links back to the screen and the IDE, and then
 * constructed. For sources whose base class is "{Report}", the designer call toggles the report
 * editor and ignores its flag. Other sources follow the flag. The diagram viewer skips reloading
 * when asked for the path it already shows visibly.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using AL4;
using System.Drawing.Text;

namespace AL4_project
{
    public partial class Methods_C_Ide_al4 : Methods_C_Form
    {
        
        
        public virtual void M_Message_show_from_another_class(String X_Text)
        {
            // Passes the text to the IDE's own message method, so other classes can show messages
            // through this object.
            THIS.Do.M_message(X_Text);
        }
        
        public virtual void M_show_form_designer(Boolean X_Show)
        {
            string WHAT_X = "";
            // Pins this object with an extra hard reference for the whole call; the finally block
            // gives it back on every exit path, including the early return taken for report
            // sources.
            THIS.hard_link.Count += 2;
            try
            {
                WHAT_X = ((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Base_class();
                // Report sources take a separate path that never reads X_Show: the report editor
                // is shown and loaded when hidden, and hidden when visible.
                if ("{Report}".Equals(WHAT_X))
                {
                    if (!((C_Report_editor)THIS.F_Report_editor.Obj).Do.M_Visible())
                    {
                        if (AL4_system.Is_none(THIS.F_Report_editor))
                        {
                            // The IDE owns the new editor through a hard reference, while the
                            // editor's screen and IDE links are weak. CONSTRUCT runs only after
                            // both links are set.
                            AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Report_editor, C_Report_editor.New().Obj);
                            AL4_object.Object_assign_weak(ref ((C_Report_editor)THIS.F_Report_editor.Obj.write).F_Screen_, THIS.F_Screen_.Obj);
                            AL4_object.Object_assign_weak(ref ((C_Report_editor)THIS.F_Report_editor.Obj.write).F_Ide_, THIS);
                            ((C_Report_editor)THIS.F_Report_editor.Obj).Do.CONSTRUCT();
                        }
                        ((C_Report_editor)THIS.F_Report_editor.Obj).Do.M_Show();
                        ((C_Report_editor)THIS.F_Report_editor.Obj).Do.M_Open_report(THIS.Do.M_Current_source());
                    }
                    else
                    {
                        ((C_Report_editor)THIS.F_Report_editor.Obj).Do.M_Hide();
                    }
                    return;
                }
                ((C_Ide_al4)THIS.hard_link.Obj.write).F_Show_designer = X_Show;
                if (THIS.F_Show_designer)
                {
                    if (AL4_system.Is_none(THIS.F_Designer))
                    {
                        AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Designer, C_Designer.New().Obj);
                        AL4_object.Object_assign_weak(ref ((C_Designer)THIS.F_Designer.Obj.write).F_Screen_, THIS.F_Screen_.Obj);
                        AL4_object.Object_assign_weak(ref ((C_Designer)THIS.F_Designer.Obj.write).F_Ide_, THIS);
                        ((C_Designer)THIS.F_Designer.Obj).Do.CONSTRUCT();
                    }
                    ((C_Designer)THIS.F_Designer.Obj).Do.M_Show();
                    ((C_Designer)THIS.F_Designer.Obj).Do.M_Open_form(THIS.Do.M_Current_source());
                }
                else
                {
                    ((C_Designer)THIS.F_Designer.Obj).Do.M_Hide();
                }
            }
            finally { THIS.hard_link.Ref_dec_hard(); }
        }
        
        public virtual void M_view_diagram(String X_Path)
        {
            if (AL4_system.Is_none(THIS.F_VDiag))
            {
                AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_VDiag, C_View_diagram.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_View_diagram)THIS.F_VDiag.Obj.write).F_Screen_, THIS.F_Screen_.Obj);
                AL4_object.Object_assign_weak(ref ((C_View_diagram)THIS.F_VDiag.Obj.write).F_Ide_, THIS);
                ((C_View_diagram)THIS.F_VDiag.Obj).Do.CONSTRUCT();
            }
            
            // The same path on a visible viewer returns without reloading and without showing the
            // IDE. A hidden viewer is reloaded even for the same path.
            if (X_Path.Equals(((C_View_diagram)THIS.F_VDiag.Obj).F_Path) && ((C_View_diagram)THIS.F_VDiag.Obj).Do.M_Visible())
            {
                return;
            }
            ((C_View_diagram)THIS.F_VDiag.Obj).Do.M_Load_file(X_Path);
            ((C_View_diagram)THIS.F_VDiag.Obj).Do.M_Show();
            // The IDE window is also shown, after the viewer.
            THIS.Do.M_Show();
        }
    }
}
