/*
 * Generates lines of script text that move one form control's value between the live form, a
 * RESULT record and a Config store, and adds two form event overrides. M_give_field, M_store_field
 * and M_load_field each append to X_Out a dashed header naming the control, then statements picked
 * by the control's F_Class, its F_Multiselect flag and whether its lowercased name contains
 * "as_str". Store and load use the same key layout, so a value written by one is read back by the
 * other. They share the designer's F_spl_declared and F_i_declared text, which is emitted once and
 * then reset, so the order in which controls are processed decides where that text lands.
 * M_find_parent_column looks one level down the form's children for a control's container, and
 * M_Any_change and M_shown wrap their base handlers in the shared recursion counter.
 */
using System;
using System.Windows.Forms;

namespace AL4_project
{
    public partial class Methods_C_Designer : Methods_C_Form
    {
        //----------------------- Methods
        public virtual void M_give_field(AL4.ArrayStr X_Out, AL4.Ref_obj X_C)
        {
            // Emits statements that copy the live value of form control F.<short name> into
            // RESULT.<short name>. X_C must hold a C_Info_control, and a class not listed in the
            // switch yields only the header line.
            try
            {
                // The header is added before the class is checked, so every control, including one
                // with an unhandled class, leaves a marker line in the output.
                X_Out.Add("-------------------------------------- '" + ((C_Info_control)X_C.Obj).F_Class + " " + ((C_Info_control)X_C.Obj).F_Name + "'");
                switch (((C_Info_control)X_C.Obj).F_Class)
                {
                    case "{Checkbox}":
                        {
                            X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Checked");
                            break;
                        }
                    case "{Edit}":
                        {
                            X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Text");
                            break;
                        }
                    case "{Memo}":
                        {
                            // The name is lowercased first, so "as_str" matches in any letter
                            // case. With it, the memo stays one text value. Without it, the text
                            // is split on #NL into the RESULT array, one element per line.
                            if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                            {
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Get_text");
                            }
                            else
                            {
                                X_Out.Add("    Split(RESULT." + C_Designer.M_short_name(X_C) + "[], F." + C_Designer.M_short_name(X_C) + ".Get_text, #NL)");
                            }
                            break;
                        }
                    case "{Combo}":
                        {
                            // With "as_str", the text of column 0 at the current index is taken.
                            // Otherwise the current index itself is the result.
                            if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                            {
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Get_item(F." + C_Designer.M_short_name(X_C) + ".Current, 0)");
                            }
                            else
                            {
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Current");
                            }
                            break;
                        }
                    case "{Listbox}":
                        {
                            // A single-select listbox yields one value from Get_sel, either as
                            // item text or as the index. A multiselect listbox builds an array in
                            // the else branch.
                            if (((C_Info_control)X_C.Obj).F_Multiselect == false)
                            {
                                if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                                {
                                    X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Get_item(F." + C_Designer.M_short_name(X_C) + ".Get_sel, 0)");
                                }
                                else
                                {
                                    X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Get_sel");
                                }
                            }
                            else
                            {
                                // The result array is cleared first so that items from an earlier
                                // fill are not kept. The index i starts at -1, and each
                                // Get_next_selected call is fed the previous index, so the chain
                                // begins before index 0.
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + "[].Clear");
                                // Whatever text F_i_declared holds is written in front of " = -1",
                                // and the field is then set to "i". Only the first multiselect
                                // listbox in a run gets that text, and later ones emit "i = -1"
                                // and reuse the same variable.
                                X_Out.Add("    " + ((C_Designer)THIS.hard_link.Obj).F_i_declared + " = -1");
                                ((C_Designer)THIS.hard_link.Obj.write).F_i_declared = "i";
                                // Loops once per selected item, Sel_count times, and asks for the
                                // next selected index each time. The j loop variable only counts
                                // passes.
                                X_Out.Add("\t" + "  FOR j|dummy IN [0 TO F." + C_Designer.M_short_name(X_C) + ".Sel_count-1] :");
                                X_Out.Add("        i = F." + C_Designer.M_short_name(X_C) + ".Get_next_selected(i)");
                                // With "as_str", the text of each selected item is pushed.
                                // Otherwise the selected index is pushed.
                                if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                                {
                                    X_Out.Add("        RESULT." + C_Designer.M_short_name(X_C) + "[] << F." + C_Designer.M_short_name(X_C) + ".Get_item(i, 0)");
                                }
                                else
                                {
                                    X_Out.Add("        RESULT." + C_Designer.M_short_name(X_C) + "[] << i");
                                }
                                // The lone ";" closes the FOR block opened above.
                                X_Out.Add("    ;");
                            }
                            break;
                        }
                    case "{Date_picker}":
                        {
                            // A date picker hands its Date value over unchanged. The string form
                            // is only produced at store time.
                            X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = F." + C_Designer.M_short_name(X_C) + ".Date");
                            break;
                        }
                }
            }
            catch (OutOfMemoryException EE)
            {
                // Out-of-memory is reported through Any_exception and rethrown only when
                // Recursion_counter is above 1. This method does not raise the counter itself, so
                // at top level the error is swallowed and X_Out keeps the lines added before the
                // failure.
                AL4.AL4_system.Any_exception(EE);
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Emits statements that save St.&lt;short name&gt; into Config, keyed by the short name.
        /// The setter matches the value type: Set_b for a checkbox, Set_s for text and dates, and
        /// Set_i for indexes and counts.
        /// </summary>
        public virtual void M_store_field(AL4.ArrayStr X_Out, AL4.Ref_obj X_C)
        {
            try
            {
                X_Out.Add("-------------------------------------- '" + ((C_Info_control)X_C.Obj).F_Class + " " + ((C_Info_control)X_C.Obj).F_Name + "'");
                switch (((C_Info_control)X_C.Obj).F_Class)
                {
                    case "{Checkbox}":
                        {
                            X_Out.Add("    Config.Set_b(" + '"' + C_Designer.M_short_name(X_C) + '"' + ", St." + C_Designer.M_short_name(X_C) + ")");
                            break;
                        }
                    case "{Edit}":
                        {
                            X_Out.Add("    Config.Set_s(" + '"' + C_Designer.M_short_name(X_C) + '"' + ", St." + C_Designer.M_short_name(X_C) + ")");
                            break;
                        }
                    case "{Memo}":
                        {
                            // A memo with "as_str" is split on #NL into spl. Each line is saved
                            // under a key built from the name and the line's index, and the line
                            // count goes under "<name>.Count". A three-line memo gives three
                            // indexed keys plus a Count of 3, which M_load_field reads back.
                            if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                            {
                                // When F_spl_declared is non-empty, its text is emitted once and
                                // then cleared. The spl text therefore comes before its first use
                                // and is not repeated for later memo or date controls.
                                if (!"".Equals(((C_Designer)THIS.hard_link.Obj).F_spl_declared))
                                {
                                    X_Out.Add("    " + ((C_Designer)THIS.hard_link.Obj).F_spl_declared);
                                    ((C_Designer)THIS.hard_link.Obj.write).F_spl_declared = "";
                                }
                                X_Out.Add("    Split(spl[], St." + C_Designer.M_short_name(X_C) + ", #NL)");
                                X_Out.Add("    FOR ss IN spl[] :");
                                X_Out.Add("        Config.Set_s(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + "ss.Index.S" + '"' + "]" + '"' + ", ss) ;");
                                X_Out.Add("    Config.Set_i(" + '"' + C_Designer.M_short_name(X_C) + ".Count" + '"' + ", spl[].Count)");
                            }
                            else
                            {
                                // An array memo already holds one element per line, so each
                                // element is saved directly and the count is taken from the array.
                                X_Out.Add("    FOR ss IN St." + C_Designer.M_short_name(X_C) + "[] :");
                                X_Out.Add("        Config.Set_s(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + "ss.Index.S" + '"' + "]" + '"' + ", ss) ;");
                                X_Out.Add("    Config.Set_i(" + '"' + C_Designer.M_short_name(X_C) + ".Count" + '"' + ", St." + C_Designer.M_short_name(X_C) + "[].Count)");
                            }
                            break;
                        }
                    case "{Combo}":
                        {
                            if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                            {
                                // With "as_str", the combo's text is stored as a string. Otherwise
                                // its index is stored as an integer, matching the choice made in
                                // M_give_field.
                                X_Out.Add("    Config.Set_s(" + '"' + C_Designer.M_short_name(X_C) + '"' + ", St." + C_Designer.M_short_name(X_C) + ")");
                            }
                            else
                            {
                                X_Out.Add("    Config.Set_i(" + '"' + C_Designer.M_short_name(X_C) + '"' + ", St." + C_Designer.M_short_name(X_C) + ")");
                            }
                            break;
                        }
                    case "{Listbox}":
                        {
                            if (((C_Info_control)X_C.Obj).F_Multiselect == false)
                            {
                                if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                                {
                                    X_Out.Add("    Config.Set_s(" + '"' + C_Designer.M_short_name(X_C) + '"' + ", St." + C_Designer.M_short_name(X_C) + ")");
                                }
                                else
                                {
                                    X_Out.Add("    Config.Set_i(" + '"' + C_Designer.M_short_name(X_C) + '"' + ", St." + C_Designer.M_short_name(X_C) + ")");
                                }
                            }
                            else
                            {
                                // For a multiselect listbox, the count is written first, then one
                                // key per element. M_load_field reads the count to know how many
                                // keys to fetch.
                                X_Out.Add("    Config.Set_i(" + '"' + C_Designer.M_short_name(X_C) + ".Count" + '"' + ", St." + C_Designer.M_short_name(X_C) + "[].Count)");
                                if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                                {
                                    X_Out.Add("    FOR ss IN St." + C_Designer.M_short_name(X_C) + "[] :");
                                    X_Out.Add("        Config.Set_s(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + "ss.Index" + '"' + "]" + '"' + ", ss) ;");
                                }
                                else
                                {
                                    X_Out.Add("    FOR ii IN St." + C_Designer.M_short_name(X_C) + "[] :");
                                    X_Out.Add("        Config.Set_i(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + "ii.Index" + '"' + "]" + '"' + ", ii) ;");
                                }
                            }
                            break;
                        }
                    case "{Date_picker}":
                        {
                            // Dates are saved as text in YYYY/MM/DD layout, which M_load_field
                            // splits on the slash.
                            X_Out.Add("    Config.Set_s(" + '"' + C_Designer.M_short_name(X_C) + '"' + ", St." + C_Designer.M_short_name(X_C) + ".Format([YYYY/MM/DD])) ;");
                            break;
                        }
                }
            }
            catch (OutOfMemoryException EE)
            {
                AL4.AL4_system.Any_exception(EE);
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Emits statements that read Config values back into RESULT.&lt;short name&gt;. It uses
        /// the keys M_store_field writes and the getter (Bool, Str or Int) that matches the setter
        /// used there.
        /// </summary>
        public virtual void M_load_field(AL4.ArrayStr X_Out, AL4.Ref_obj X_C)
        {
            try
            {
                X_Out.Add("-------------------------------------- '" + ((C_Info_control)X_C.Obj).F_Class + " " + ((C_Info_control)X_C.Obj).F_Name + "'");
                switch (((C_Info_control)X_C.Obj).F_Class)
                {
                    case "{Checkbox}":
                        {
                            X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = Config.Bool(" + '"' + C_Designer.M_short_name(X_C) + '"' + ")");
                            break;
                        }
                    case "{Edit}":
                        {
                            X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = Config.Str(" + '"' + C_Designer.M_short_name(X_C) + '"' + ")");
                            break;
                        }
                    case "{Memo}":
                        {
                            // An "as_str" memo is rebuilt by reading Count lines into spl and
                            // joining them with #NL. This reverses the split done at store time.
                            if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                            {
                                if (!"".Equals(((C_Designer)THIS.hard_link.Obj).F_spl_declared))
                                {
                                    X_Out.Add("    " + ((C_Designer)THIS.hard_link.Obj).F_spl_declared);
                                    ((C_Designer)THIS.hard_link.Obj.write).F_spl_declared = "";
                                }
                                // spl is cleared before the loop, so lines from an earlier control
                                // that shared spl are not merged into this one.
                                X_Out.Add("    spl[].Clear");
                                X_Out.Add("    FOR i IN [0 TO Config.Int(" + '"' + C_Designer.M_short_name(X_C) + ".Count" + '"' + ")-1] :");
                                X_Out.Add("        spl[] << Config.Str(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + " i.S " + '"' + "]" + '"' + ") ;");
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = spl[].Merge(#NL)");
                            }
                            else
                            {
                                // An array memo is cleared and then refilled with Count strings
                                // read from the indexed keys.
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + "[].Clear");
                                X_Out.Add("    FOR i IN [0 TO Config.Int(" + '"' + C_Designer.M_short_name(X_C) + ".Count" + '"' + ")-1] :");
                                X_Out.Add("        RESULT." + C_Designer.M_short_name(X_C) + "[] << Config.Str(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + " i.S " + '"' + "]" + '"' + ") ;");
                            }
                            break;
                        }
                    case "{Combo}":
                        {
                            if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                            {
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = Config.Str(" + '"' + C_Designer.M_short_name(X_C) + '"' + ")");
                            }
                            else
                            {
                                X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = Config.Int(" + '"' + C_Designer.M_short_name(X_C) + '"' + ")");
                            }
                            break;
                        }
                    case "{Listbox}":
                        {
                            if (((C_Info_control)X_C.Obj).F_Multiselect == false)
                            {
                                if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                                {
                                    X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = Config.Str(" + '"' + C_Designer.M_short_name(X_C) + '"' + ")");
                                }
                                else
                                {
                                    X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = Config.Int(" + '"' + C_Designer.M_short_name(X_C) + '"' + ")");
                                }
                            }
                            else
                            {
                                // A multiselect listbox is cleared and refilled from Count indexed
                                // keys. It reads strings when the name has "as_str" and integers
                                // otherwise, mirroring the store branch.
                                if (C_String_functions.M_Lower(((C_Info_control)X_C.Obj).F_Name).Contains("as_str"))
                                {
                                    X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + "[].Clear");
                                    X_Out.Add("    FOR i IN [0 TO Config.Int(" + '"' + C_Designer.M_short_name(X_C) + ".Count" + '"' + ")-1] :");
                                    X_Out.Add("        RESULT." + C_Designer.M_short_name(X_C) + "[] << Config.Str(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + "i.S" + '"' + "]" + '"' + ") ;");
                                }
                                else
                                {
                                    X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + "[].Clear");
                                    X_Out.Add("    FOR i IN [0 TO Config.Int(" + '"' + C_Designer.M_short_name(X_C) + ".Count" + '"' + ")-1] :");
                                    X_Out.Add("        RESULT." + C_Designer.M_short_name(X_C) + "[] << Config.Int(" + '"' + C_Designer.M_short_name(X_C) + "[" + '"' + "i.S" + '"' + "]" + '"' + ") ;");
                                }
                            }
                            break;
                        }
                    case "{Date_picker}":
                        {
                            // The pending spl text is emitted before the split that first needs
                            // spl, by the same one-shot rule as in the memo branch.
                            if (!"".Equals(((C_Designer)THIS.hard_link.Obj).F_spl_declared))
                            {
                                X_Out.Add("    " + ((C_Designer)THIS.hard_link.Obj).F_spl_declared);
                                ((C_Designer)THIS.hard_link.Obj.write).F_spl_declared = "";
                            }
                            // The stored YYYY/MM/DD text is split on "/". Its three parts are
                            // converted to integers and passed to Date in their stored order.
                            X_Out.Add("    Split(spl[], Config.Str(" + '"' + C_Designer.M_short_name(X_C) + '"' + "), " + '"' + "/" + '"' + ")");
                            X_Out.Add("    RESULT." + C_Designer.M_short_name(X_C) + " = Date(spl[0].Int, spl[1].Int, spl[2].Int)");
                            break;
                        }
                }
            }
            catch (OutOfMemoryException EE)
            {
                AL4.AL4_system.Any_exception(EE);
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Returns the direct child of the form whose own child list contains X_Contr, or X_Contr
        /// itself when no child does. Only one nesting level is searched, so a control nested
        /// deeper comes back unchanged.
        /// </summary>
        public virtual AL4.Ref_obj M_find_parent_column(AL4.Ref_obj X_Contr)
        {
            // Result starts as the NoneObj placeholder reference and is replaced by a hard
            // assignment before either return.
            AL4.Ref_obj Result = C_Info_control.NoneObj_C_Info_control.hard_link;
            // One holds a hard reference to the child under test. The finally block releases it on
            // every exit, while Result keeps its own reference for the caller.
            AL4.Ref_obj One = C_Info_control.NoneObj_C_Info_control.hard_link;
            try
            {
                // The child count is read once before the loop.
                int Max_ = ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
                for (int i = 0; i < Max_; i ++)
                {
                    AL4.AL4_object.Object_assign_hard(ref One, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(i).Obj);
                    // Each pass lowers the global activity counter and calls check_long_operation
                    // once it drops below zero. A long child list therefore still lets that
                    // periodic check run.
                    if ((AL4.AL4_system.global_activity_counter -= 1) < 0)
                    {
                        AL4.AL4_system.check_long_operation();
                    }
                    // The test uses Contains on the child list, so a match is found only when
                    // X_Contr is listed directly under that child.
                    if (((C_Info_control)One.Obj).F_Child_.Contains(X_Contr))
                    {
                        AL4.AL4_object.Object_assign_hard(ref Result, One.Obj);
                        return Result;
                    }
                }
                // When no child contains X_Contr, the control is treated as its own parent.
                AL4.AL4_object.Object_assign_hard(ref Result, X_Contr.Obj);
                return Result;
            }
            finally
            {
                // This releases the loop's reference on both return paths and on an exception.
                One.Ref_dec_hard();
            }
        }        
        //----------------------- Service
        public override void M_Any_change()
        {
            // The depth check throws before the counter is raised and outside the try. That throw
            // therefore reaches the caller rather than the catch below, and no decrement is owed
            // for it.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4.AL4_system.Recursion_counter++;
            try
            {
                // Layout is suspended around the base handler and resumed in a finally, so an
                // exception from base.M_Any_change does not leave layout suspended.
                THIS.Do.M_Suspend_layout();
                try
                {
                    base.M_Any_change();
                }
                finally
                {
                    THIS.Do.M_resume_layout();
                }
            }
            catch (AL4.TooDeepRecursionException EE)
            {
                // A too-deep recursion raised inside the base handler is reported. It is rethrown
                // only while nested: this call's own increment is still counted, so the outermost
                // call sees 1 and swallows it.
                AL4.AL4_system.Any_exception(EE);
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            finally
            {
                // The decrement runs on every path that passed the increment, keeping the shared
                // counter balanced for later calls.
                AL4.AL4_system.Recursion_counter--;
            }
        }
        public override void M_shown()
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4.AL4_system.Recursion_counter++;
            // F_yes_shown is set before base.M_shown runs, so code reached from the base handler
            // already sees it as true, even if that handler then fails.
            try
            {
                ((C_Designer)THIS.hard_link.Obj.write).F_yes_shown = true;
                base.M_shown();
            }
            catch (AL4.TooDeepRecursionException EE)
            {
                // The error is reported, then rethrown only when this call is nested inside
                // another counted call. The outermost call sees 1 and swallows it.
                AL4.AL4_system.Any_exception(EE);
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }
            }
            finally
            {
                AL4.AL4_system.Recursion_counter--;
            }
        }
    }
}
