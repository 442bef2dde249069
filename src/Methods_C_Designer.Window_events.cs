/*
 * Sets up the form designer window after it is built and keeps its saved position current as it
 * moves or resizes. M_after_CONSTRUCT runs once in order: it shows the application button, fills
 * the two move turtles with a system color and selects COL_PALETTE. It then creates one 20 by 20
 * paintbox per insertable kind through M_paintbox_button and stores each in a C_Designer field. It
 * adds an empty hint label, fills three combos and restores saved bounds. M_resize and M_moved
 * save the bounds under the same keys, guarded by the shared AL4_system recursion counter.
 */
#pragma warning disable 108

using AL4;

namespace AL4_project
{
    public partial class Methods_C_Designer : Methods_C_Form
    {


        public virtual void M_after_CONSTRUCT()
        {

            THIS.Do.M_Show_application_button(true);

            ((C_Paint_turtle)((C_Designer)THIS.hard_link.Obj).F_Up_move.Obj.write).F_Fill = C_Canvas.M_System_color(7);
            ((C_Paint_turtle)((C_Designer)THIS.hard_link.Obj).F_Down_move.Obj.write).F_Fill = C_Canvas.M_System_color(7);

            // COL_PALETTE is made current before any of the M_paintbox_button calls below run.
            THIS.Do.M_Set_current_column("COL_PALETTE");


            // Each alias string gets its own new paintbox, and the result is stored in the
            // matching C_Designer field with Object_assign_hard_noincref.
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_column, THIS.Do.M_paintbox_button("INS_COLUMN").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_button, THIS.Do.M_paintbox_button("INS_BUTTON").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_checkbox, THIS.Do.M_paintbox_button("INS_CHECKBOX").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_combobox, THIS.Do.M_paintbox_button("INS_COMBO").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_date_picker, THIS.Do.M_paintbox_button("INS_DATEPICKER").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_edit, THIS.Do.M_paintbox_button("INS_EDIT").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_label, THIS.Do.M_paintbox_button("INS_LABEL").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_progress, THIS.Do.M_paintbox_button("INS_PROGRESS").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_listbox, THIS.Do.M_paintbox_button("INS_LISTBOX").Obj);

            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_memo, THIS.Do.M_paintbox_button("INS_MEMO").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_opengl, THIS.Do.M_paintbox_button("INS_OPENGL").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_paint_lines, THIS.Do.M_paintbox_button("INS_PAINT_LINES").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_paint_table, THIS.Do.M_paintbox_button("INS_PAINT_TABLE").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_paint_tree, THIS.Do.M_paintbox_button("INS_PAINT_TREE").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_paint_tabs, THIS.Do.M_paintbox_button("INS_PAINT_TABS").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_paint_turtle, THIS.Do.M_paintbox_button("INS_PAINT_TURTLE").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_paintbox, THIS.Do.M_paintbox_button("INS_PAINTBOX").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_timer, THIS.Do.M_paintbox_button("INS_TIMER").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_tray, THIS.Do.M_paintbox_button("INS_TRAY").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_dialog_dir, THIS.Do.M_paintbox_button("INS_DIALOG_DIR").Obj);
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Insert_dialog_file, THIS.Do.M_paintbox_button("INS_DIALOG_FILE").Obj);

            // The hint label is owned by this form's hard_link and starts with empty text.
            AL4_object.Object_assign_hard_noincref(ref ((C_Designer)THIS.hard_link.Obj.write).F_Hint, C_Label.M_New_label(THIS.hard_link, "").Obj);


            ((C_Combo)THIS.F_Font_face1.Obj).Do.M_Set_items(C_Designer.M_List_installed_fonts());
            ((C_Combo)THIS.F_Color_selected.Obj).Do.M_Set_items(THIS.F_colors);
            ((C_Combo)THIS.F_Background_selected1.Obj).Do.M_Set_items(THIS.F_colors);



            // These three keys match the ones M_resize and M_moved pass to M_Save_bounds, so
            // bounds saved there are what gets read back here.
            THIS.Do.M_Restore_bounds("IDE.AL4", "FormDesigner", "*");
        }


        public override void M_resize()
        {
            // The depth check runs before the increment. With a limit of 100, a call arriving at
            // counter 101 throws at once without touching the counter.
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();

            AL4_system.Recursion_counter++;
            try
            {

                // Bounds are saved before the base handler runs, on every resize.
                THIS.Do.M_Save_bounds("IDE.AL4", "FormDesigner", "*");

                base.M_resize();

            }
            catch (TooDeepRecursionException q1)
            {
                AL4_system.Any_exception(q1);

                // The exception is always reported. It is rethrown only inside a nested call
                // (counter above 1), so the outermost handler swallows it and resizing continues.
                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                // The decrement sits in finally so the counter goes back to its entry value on
                // normal exit and on rethrow alike.
                AL4_system.Recursion_counter--;
            }

        }


        /// <summary>
        /// This uses the same guard, counter and bounds keys as M_resize, but passes on to
        /// base.M_moved.
        /// </summary>
        public override void M_moved()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();

            AL4_system.Recursion_counter++;
            try
            {

                THIS.Do.M_Save_bounds("IDE.AL4", "FormDesigner", "*");

                base.M_moved();

            }
            catch (TooDeepRecursionException q1)
            {
                AL4_system.Any_exception(q1);

                if (AL4_system.Recursion_counter > 1) throw;
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }

        }


        /// <summary>
        /// Builds one palette button. ret starts as the NoneObj placeholder link and is replaced by
        /// a new paintbox owned by this form, named X_Alias, with an empty second argument.
        /// </summary>
        public virtual Ref_obj M_paintbox_button(string X_Alias)
        {
            Ref_obj ret = C_Paintbox.NoneObj_C_Paintbox.hard_link;
            AL4_object.Object_assign_hard_noincref(ref ret, C_Paintbox.M_New_paintbox(THIS.hard_link, X_Alias, "").Obj);


            ((C_Paintbox)ret.Obj).Do.M_Set_width(20);
            ((C_Paintbox)ret.Obj).Do.M_Set_height(20);


            // The caller receives the sized paintbox and keeps it by assigning it to a field.
            return ret;
        }

    }
}
