/*
 * Gives the screen its behaviour through Methods_C_Screen, reached through a screen's Do. It
 * registers the screen with C_AL4_form on construction, closes and releases every form on
 * destruction, finds forms by alias or by activity, and runs the main form loop. It also routes
 * messages, yes/no questions and popup menus, which the fake fields on C_Screen can bypass.
 * Methods_C_Single_instance registers a single running instance with the joined command line, and
 * Methods_C_Optional_single_instance lets an /open argument turn that off. These subclass
 * overrides wrap their work in the shared AL4_system.Recursion_counter guard, raising it on entry
 * and lowering it in finally.
 */
using AL4;

namespace AL4_project
{
    public class Methods_C_Screen : AL4.Methods_AL4_object
    {

        public C_Screen THIS { get { return (C_Screen)This_obj; } }

        public Methods_C_Screen(C_Screen obj_this) 
        {
            This_obj = obj_this;
        }

        public Methods_C_Screen() 
        {
        }

        /// <summary>
        /// Base construction runs first, then the screen's hard link is passed to
        /// C_AL4_form.M_Screen_created.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT(); 
            C_AL4_form.M_Screen_created(THIS.hard_link);
        }
        
        /// <summary>
        /// Takes each form out of All_forms and closes it before telling C_AL4_form the screen is
        /// gone. The finally block then drops the last form reference, empties the list and resets
        /// the reference fields to NONE objects before base destruction, even if closing a form
        /// throws.
        /// </summary>
        public override void DESTRUCT()
        {
            Ref_obj f = C_Form.NoneObj_C_Form.hard_link;
            try
            {  
                // Walks from the last index down to 0, so Delete(i) never shifts an entry still to
                // be visited; with three forms, i takes 2, 1 and 0. The count is read once, before
                // the loop starts.
                for (int f2 = ((C_Screen)THIS.hard_link.Obj).F_All_forms.Count, f1 = 0 - 1, i = f2 - 1; i > f1; i--)
                {  
                    // Each iteration lowers the shared activity counter and calls
                    // check_long_operation once it drops below zero; the same step appears in each
                    // loop over forms here.
                    if ((AL4_system.global_activity_counter -= 1) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    // f takes a hard reference to the form before it is deleted from the list, and
                    // that form is then closed through f.
                    AL4_object.Object_assign_hard(ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj(i).Obj);
                    ((C_Screen)THIS.hard_link.Obj).F_All_forms.Delete(i);
                    ((C_Form)f.Obj).Do.M_Close();
                }
                
                C_AL4_form.M_Screen_destroyed(THIS.hard_link);
            }
            finally
            {
                f.Ref_dec_hard();
                THIS.F_All_forms.Clear();
                // Main_form_ and Form_operation_ are reset with weak assignment, matching how
                // M_Set_main_form stores the main form, while the long operation is reset with
                // hard assignment.
                AL4_object.Object_assign_weak(ref THIS.F_Main_form_, C_Form.NoneObj_C_Form);
                AL4_object.Object_assign_weak(ref THIS.F_Form_operation_, C_Form.NoneObj_C_Form);
                AL4_object.Object_assign_hard(ref THIS.F_long_operation_internal, C_Long_operation.NoneObj_C_Long_operation);
                base.DESTRUCT();
            }
        }

        
        /// <summary>
        /// Stores the form weakly through the write target, then reads Main_form_ back and passes
        /// that form's F_Handle to C_AL4_form.
        /// </summary>
        public virtual void M_Set_main_form(Ref_obj X_Value)
        {
            AL4_object.Object_assign_weak(ref ((C_Screen)THIS.hard_link.Obj.write).F_Main_form_, X_Value.Obj);
            C_AL4_form.M_Set_main_form_handle(((C_Form)((C_Screen)THIS.hard_link.Obj).F_Main_form_.Obj).F_Handle);
        }

        
        /// <summary>
        /// Returns the first form in All_forms whose F_Alias equals X_Alias by case-sensitive
        /// ordinal comparison, or the NONE form when none matches. f is released in finally whether
        /// or not a match returned early.
        /// </summary>
        public virtual Ref_obj M_Form(string X_Alias)
        {
            Ref_obj result = C_Form.NoneObj_C_Form.hard_link;
            Ref_obj f = C_Form.NoneObj_C_Form.hard_link;
            try
            {  
                int g_count = ((C_Screen)THIS.hard_link.Obj).F_All_forms.Count;
                    
                for (int g = 0; g < g_count; g++)
                { 
                    AL4_object.Object_assign_hard(ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj(g).Obj);
                    if ((AL4_system.global_activity_counter -= 1) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    if (X_Alias.Equals(((C_Form)f.Obj).F_Alias))
                    {
                        AL4_object.Object_assign_hard(ref result, f.Obj);
                        return result;
                    }
                }
                return result;
            }
            finally
            {
                f.Ref_dec_hard();
            }
        }

        
        /// <summary>
        /// Chooses the main form, shows the forms, then hands control to
        /// C_AL4_form.M_Run_screen_forms. A non-NONE argument becomes the main form; otherwise an
        /// existing main form is kept, and if there is none, the first form in All_forms is used.
        /// </summary>
        public virtual void M_Run(Ref_obj X_Form_main)
        {
            Ref_obj f = C_Form.NoneObj_C_Form.hard_link;
            try
            {  
                if (!AL4_system.Is_none(X_Form_main))
                {
                    THIS.Do.M_Set_main_form(X_Form_main);
                }
                if (AL4_system.Is_none(((C_Screen)THIS.hard_link.Obj).F_Main_form_))
                {
                    THIS.Do.M_Set_main_form(((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj(0));
                }
                // On non-mobile screens, each form whose M_Hidden is false is shown, in list
                // order; on mobile screens this step is skipped.
                if (!C_AL4_form.M_Is_mobile_screen())
                {
                    int f_count = ((C_Screen)THIS.hard_link.Obj).F_All_forms.Count;
                        
                    for (int g = 0; g < f_count; g++)
                    { 
                        AL4_object.Object_assign_hard(ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj(g).Obj);
                        if ((AL4_system.global_activity_counter -= 1) < 0)
                        {
                            AL4_system.check_long_operation();
                        }
                        if (!((C_Form)f.Obj).Do.M_Hidden())
                        {
                            ((C_Form)f.Obj).Do.M_Show();
                        }
                    }
                }
                
                // A main form already marked closed ends the method without entering the run loop;
                // f is still released in finally.
                if (((C_Form)((C_Screen)THIS.hard_link.Obj).F_Main_form_.Obj).F_Closed)
                {
                    return;
                }
                
                C_AL4_form.M_Run_screen_forms(THIS.hard_link);
            }
            finally
            { 
                f.Ref_dec_hard();
            }
        }

        
        /// <summary>
        /// Asks C_AL4_form about each form's handle in list order and returns the first form it
        /// reports active, or the NONE form if none is.
        /// </summary>
        public virtual Ref_obj M_Active_form()
        {
            Ref_obj result = C_Form.NoneObj_C_Form.hard_link;
            Ref_obj f = C_Form.NoneObj_C_Form.hard_link;
            try
            {  
                int f_count = ((C_Screen)THIS.hard_link.Obj).F_All_forms.Count;
                    
                for (int g = 0; g < f_count; g++)
                { 
                    AL4_object.Object_assign_hard(ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj(g).Obj);
                    if ((AL4_system.global_activity_counter -= 1) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    if (C_AL4_form.M_Is_form_active(((C_Form)f.Obj).F_Handle))
                    {
                        AL4_object.Object_assign_hard(ref result, f.Obj);
                        return result;
                    }
                }
                return result;
            }
            finally
            {
                f.Ref_dec_hard();
            }
        }

        
        /// <summary>
        /// Does nothing for a NONE argument, or when X_F is the same object M_Active_form returns;
        /// otherwise it asks C_AL4_form to activate X_F's handle.
        /// </summary>
        public virtual void M_Activate_form(Ref_obj X_F)
        {
            if (AL4_system.Is_none(X_F))
            {
                return;
            }
            if ((object)THIS.Do.M_Active_form().Obj == (object)X_F.Obj)
            {
                return;
            }
            C_AL4_form.M_Make_form_active(((C_Form)X_F.Obj).F_Handle);
        }

        

        public virtual void M_Form_destroyed(Ref_obj X_F)
        {
            // One extra reference (counts go in twos) keeps the screen alive while its list changes;
            // Ref_dec_hard in the finally block gives it back.
            THIS.hard_link.Count += 2;
            try
            { 
                // A form not in All_forms leaves the list unchanged, and the early return still
                // passes through finally, so the extra count is given back.
                if (!((C_Screen)THIS.hard_link.Obj).F_All_forms.Contains(X_F))
                {
                    return;
                }
                ((C_Screen)THIS.hard_link.Obj).F_All_forms.Remove(X_F);
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
            }
        }

        
        /// <summary>
        /// Follows Form_operation_ to that form's long operation and forwards the stage text and
        /// percentage to it.
        /// </summary>
        public virtual void M_In_progress(string X_Stage, double X_Percent)
        {
            ((C_Long_operation)((C_Form)((C_Screen)THIS.hard_link.Obj).F_Form_operation_.Obj).Do.M_Long_operation().Obj).Do.M_in_progress(X_Stage, X_Percent);
        }

        
        /// <summary>
        /// With F_Fake_answer set, the message is dropped; otherwise it is shown over the parent
        /// form's handle.
        /// </summary>
        public virtual void M_Message(Ref_obj X_Form_parent, string X_Text)
        {
            if (((C_Screen)THIS.hard_link.Obj).F_Fake_answer)
            {
                return;
            }
            C_AL4_form.M_Show_message(((C_Form)X_Form_parent.Obj).F_Handle, X_Text);
        }

        
        /// <summary>
        /// With F_Fake_answer set, returns F_Answer_default without a dialog; otherwise returns the
        /// yes/no answer from C_AL4_form.
        /// </summary>
        public virtual bool M_Ask(Ref_obj X_Form_parent, string X_A)
        {
            bool result = false;
            if (((C_Screen)THIS.hard_link.Obj).F_Fake_answer)
            {
                result = ((C_Screen)THIS.hard_link.Obj).F_Answer_default;
                return result;
            }
            result = C_AL4_form.M_Message_box_yes_no(((C_Form)X_Form_parent.Obj).F_Handle, X_A);
            return result;
        }

        
        /// <summary>
        /// When F_Fake_menu is non-empty, no popup appears: the parent form's menu alias is swapped
        /// for F_Fake_menu and M_menu_item runs on that form. The old alias is restored in finally,
        /// even if M_menu_item throws. An empty F_Fake_menu passes the form and menu definition to
        /// C_AL4_form.M_Popup_menu.
        /// </summary>
        public virtual void M_Menu_popup(Ref_obj X_Form_parent, string X_Menu_def)
        {
            if (!"".Equals(((C_Screen)THIS.hard_link.Obj).F_Fake_menu))
            {
                string dummy_alias = ((C_Form)X_Form_parent.Obj).F_menu_alias;
                    
                try
                {
                    ((C_Form)X_Form_parent.Obj.write).F_menu_alias = ((C_Screen)THIS.hard_link.Obj).F_Fake_menu;
                    ((C_Form)X_Form_parent.Obj).Do.M_menu_item();
                }
                finally
                {
                    ((C_Form)X_Form_parent.Obj.write).F_menu_alias = dummy_alias;
                }
            }
            else
            { 
                C_AL4_form.M_Popup_menu(X_Form_parent, X_Menu_def);
            }
        }
    }

    public class Methods_C_Single_instance : Methods_C_Screen
    {

        public C_Single_instance THIS { get { return (C_Single_instance)This_obj; } }

        public Methods_C_Single_instance(C_Single_instance obj_this) 
        {
            This_obj = obj_this;
        }

        public Methods_C_Single_instance() 
        {
        }

        
        
        /// <summary>
        /// Runs base construction, then joins all command-line parameters into one string and
        /// registers it under the F_Unique value after M_replace_bad. M_Screen_created is called
        /// here only when M_single_instance returns true and registration succeeds; registration is
        /// skipped when M_single_instance returns false. The depth check sits before the try, so
        /// its exception goes straight to the caller, while out-of-memory and too-deep errors
        /// raised inside are reported and rethrown only when nested in another guarded call.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter += 1;
            
            try
            { 
                // Parameter 0 starts the string, and parameters 1 to count-1 follow, each after
                // one space, so parameters a, b and c give "a b c".
                string par_lin = C_System_functions.M_Parameter(0);
                
                for (int i2 = 1, f1 = C_System_functions.M_Count_param() - 1, i = i2; i <= f1; i++)
                {  
                    if ((AL4_system.global_activity_counter -= 1) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    par_lin += " " + C_System_functions.M_Parameter(i);
                }
                
                bool x = THIS.Do.M_single_instance();
                if (x && C_AL4_form.M_Register_instance(C_Single_instance.M_replace_bad(((C_Single_instance)THIS.hard_link.Obj).F_Unique), par_lin))
                {
                    C_AL4_form.M_Screen_created(THIS.hard_link);
                }
            }
            catch (System.OutOfMemoryException e)
            {
                AL4_system.Any_exception(e); // %% Any_exception(e)
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e); // %% Any_exception(e)
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                AL4_system.Recursion_counter -= 1;
            }
        }
        
        /// <summary>
        /// Unregisters the instance, then base destruction runs from finally, also when a too-deep
        /// error is caught and the method returns. If the depth check before the try throws,
        /// neither step runs.
        /// </summary>
        public override void DESTRUCT()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter += 1;
            
            try
            { 
                C_AL4_form.M_Unregister_instance();
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e); // %% Any_exception(e)
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                AL4_system.Recursion_counter -= 1;
                base.DESTRUCT();
            }
        }

        
        /// <summary>
        /// Tells C_AL4_form which main form is starting before the base run chooses the main form
        /// and enters the run loop.
        /// </summary>
        public override void M_Run(Ref_obj X_Form_main)
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter += 1;
            
            try
            { 
                C_AL4_form.M_Main_form_running(X_Form_main);
                base.M_Run(X_Form_main);
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e); // %% Any_exception(e)
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return;
            }
            finally
            {
                AL4_system.Recursion_counter -= 1;
            }
        }

        
        /// <summary>
        /// True while this object's hard link is not NONE; subclasses override it to decide whether
        /// construction registers a single instance.
        /// </summary>
        public virtual bool M_single_instance()
        {
            bool result = false;
            result = (!AL4_system.Is_none(THIS.hard_link));
            return result;
        }
    }

    public class Methods_C_Optional_single_instance : Methods_C_Single_instance
    {

        public C_Optional_single_instance THIS { get { return (C_Optional_single_instance)This_obj; } }

        public Methods_C_Optional_single_instance(C_Optional_single_instance obj_this) 
        {
            This_obj = obj_this;
        }

        public Methods_C_Optional_single_instance() 
        {
        }

        
        /// <summary>
        /// Scans parameters 1 to count-1, skipping parameter 0, and returns false as soon as one
        /// equals /open after lowercasing, so /OPEN also matches. Otherwise it defers to the base
        /// check. With parameters app, x and /Open, the loop checks x, then /Open, and returns
        /// false.
        /// </summary>
        public override bool M_single_instance()
        {
            if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
            {
                throw new TooDeepRecursionException();
            }
            AL4_system.Recursion_counter += 1;
            
            try
            { 
                int i2 = 1;
                int f1 = C_System_functions.M_Count_param() - 1;
                // f1 becomes the parameter count, so the i < f1 bound visits indices up to
                // count-1.
                f1++;
                int i = i2;
                for (; i < f1; i++) 
                {
                    if ((AL4_system.global_activity_counter -= 1) < 0)
                    {
                        AL4_system.check_long_operation();
                    }
                    if ("/open".Equals(C_String_functions.M_Lower(C_System_functions.M_Parameter(i))))
                    {
                        return false;
                    }
                }
                
                return base.M_single_instance();
            }
            catch (TooDeepRecursionException e)
            {
                AL4_system.Any_exception(e); // %% Any_exception(e)
                if (AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
                return false;
            }
            finally
            {
                AL4_system.Recursion_counter -= 1;
            }
        }
    }
}
