/*
 * Methods_C_Checkbox holds the checkbox behaviour reached through C_Checkbox.Do: it creates the
 * native control, reads and sets the check state through C_AL4_form, and clears the other checked
 * boxes of the same radio group on the form. Noneclass_C_Checkbox overrides each of these with an
 * empty body, or false for M_Checked, and is installed on the placeholder objects so calls on them
 * have no effect.
 */
using System;
using AL4;

namespace AL4_project
{
    public class Methods_C_Checkbox : Methods_C_Control
    {
        public C_Checkbox THIS
        {
            get { return (C_Checkbox)This_obj; }
        } // End Get

        public Methods_C_Checkbox(C_Checkbox obj_this)
        {
            This_obj = obj_this;
        }
        public Methods_C_Checkbox()
        {
        } // End M_New;

#region Methods of Object [Control_checkbox];

        /// <summary>
        /// Throws before counting when the recursion depth is already past its limit. A
        /// TooDeepRecursionException raised while creating the control is reported through
        /// Any_exception and thrown again only when the call is nested (counter above 1), so the
        /// outermost call absorbs it. The finally block undoes the increment on every path.
        /// </summary>
        public override void M_create_control()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw (new TooDeepRecursionException());
            }
            AL4_system.Recursion_counter++;
            try
            {
                ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_checkbox(THIS.hard_link);
            }
            catch (TooDeepRecursionException v_Exception)
            {
                AL4_system.Any_exception(v_Exception);
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            finally
            {
                AL4_system.Recursion_counter--;
            }
        } // End M_create_control

        /// <summary>
        /// Reads the live state through C_AL4_form rather than F_local_checked.
        /// </summary>
        public virtual bool M_Checked()
        {
            bool R_Result = new bool();
            R_Result = C_AL4_form.M_Get_checkbox_checked(THIS.hard_link);
            return R_Result;
        } // End M_Checked

        public virtual void M_Set_check(bool X_Checked)
        {
            C_AL4_form.M_Set_checkbox_checked(THIS.hard_link, X_Checked);
        } // End M_Set_check

        /// <summary>
        /// Goes through THIS.Do for both the read and the write, so any override of M_Checked or
        /// M_Set_check takes part.
        /// </summary>
        public virtual void M_Invert()
        {
            THIS.Do.M_Set_check(!THIS.Do.M_Checked());
        } // End M_Invert

        /// <summary>
        /// Group 0 keeps the box out of M_radio_select; the value is stored through write.
        /// </summary>
        public virtual void M_Set_radio_group(int X_Value)
        {
            ((C_Checkbox)THIS.hard_link.Obj.write).F_Radio_group = X_Value;
        } // End M_Set_radio_group

        /// <summary>
        /// After X_Ch has become checked, this unchecks every other checked child of this box's
        /// form that shares X_Ch's non-zero radio group. Example: A, B and C are in group 2, B is
        /// checked and A becomes checked; M_radio_select(A) unchecks B and leaves C unchanged. X_Ch
        /// is cast directly to C_Checkbox.
        /// </summary>
        public virtual void M_radio_select(Ref_obj X_Ch)
        {
            Ref_obj v_Child = C_Control.NoneObj_C_Control.hard_link;
            try
            {
                if ((!(((C_Checkbox)X_Ch.Obj).Do.M_Checked()) || (((C_Checkbox)X_Ch.Obj).F_Radio_group == 0)))
                {
                    return;
                }
                int v_Max1 = ((C_Form)THIS.F_Form_.Obj).F_Child.Count;
                for (int v_C = 0; v_C < v_Max1; v_C++)
                {
                    AL4_object.Object_assign_hard(ref v_Child,
                    ((C_Form)THIS.F_Form_.Obj).F_Child.get_obj(v_C).Obj);
                    // Each child visited counts down the shared activity counter, and
                    // check_long_operation runs once it reaches zero or below.
                    if ((AL4_system.global_activity_counter--) <= 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    if (((((C_Checkbox)AL4_system.As_obj(v_Child, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).F_Radio_group ==
                    ((C_Checkbox)X_Ch.Obj).F_Radio_group) && (v_Child.Obj != X_Ch.Obj)) &&
                    ((C_Checkbox)AL4_system.As_obj(v_Child, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Checked())
                    {
                        ((C_Checkbox)AL4_system.As_obj(v_Child, C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Set_check(false);
                    }
                }
            }
            finally
            {
                // Releases the hard reference held on the last child, even when the loop exits
                // through an exception.
                v_Child.Ref_dec_hard();
            }
        } // End M_radio_select

#endregion Methods of Object [Control_checkbox];
    }

    public class Noneclass_C_Checkbox : Methods_C_Checkbox
    {
        public Noneclass_C_Checkbox(C_Checkbox obj_this)
            : base(obj_this)
        {
        } // End M_New

#region Methods of Object [Control_checkbox];

        public override void Erase()
        {
        } // End Erase

        public override void M_create_control()
        {
        } // End M_create_control

        /// <summary>
        /// Placeholders always report unchecked, and the other overrides here ignore their
        /// arguments.
        /// </summary>
        public override bool M_Checked()
        {
            return false;
        } // End M_Checked

        public override void M_Set_check(bool X_Checked)
        {
        } // End M_Set_check

        public override void M_Invert()
        {
        } // End M_Invert

        public override void M_Set_radio_group(int X_Value)
        {
        } // End M_Set_radio_group

        public override void M_radio_select(Ref_obj X_Ch)
        {
        } // End M_radio_select

#endregion Methods of Object [Control_checkbox];
    }
}
