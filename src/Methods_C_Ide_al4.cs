/*
 * Provides word completion for the IDE form reached through THIS.hard_link. M_in_suggest says
 * whether the F_Words list box holds a selected word that can be accepted. M_accept_suggestion
 * writes that word into the current source line in place of the identifier before the cursor.
 * M_remove_suggestion deletes the current selection instead. M_List_system_fun supplies candidates
 * by matching a typed prefix against a list of built-in function names that is built on first use.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using co = AL4.AL4_object;
using global = AL4.AL4_system;
namespace AL4_project
{
    public partial class Methods_C_Ide_al4 : Methods_C_Form
    {
        /// <summary>
        /// Stores the form in This_obj; the THIS property casts it back, so the object passed here
        /// must be a C_Ide_al4.
        /// </summary>
        public Methods_C_Ide_al4(C_Ide_al4 obj_this) { This_obj = obj_this; }
        #nullable enable
        public Methods_C_Ide_al4() { }
        #nullable disable
        public C_Ide_al4 THIS { get { return (C_Ide_al4)This_obj; } }

        /// <summary>
        /// True only when paste-select mode is off, the word list is not empty and its selection
        /// index is zero or more.
        /// </summary>
        public virtual bool M_in_suggest()
        {
            bool _OPT_2022_08_23_V_return = false;
            _OPT_2022_08_23_V_return = ((!((C_Ide_al4)THIS.hard_link.Obj).F_In_paste_select) && ((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Count() > 0 && ((((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel()) >= 0));
            return _OPT_2022_08_23_V_return;
        }
        public virtual void M_accept_suggestion()
        {
            string accepted_word = "";

            // Starts on the none-object link and is replaced by a hard assignment from
            // M_Current_source; the finally block releases it either way.
            AL4.Ref_obj line_source = C_Ide_source.NoneObj_C_Ide_source.hard_link;
            string line = "";
            int pos = 0;
            int p_g = 0;
            string left = "";
            // Raises the form's hard-link count for the body; the finally block calls Ref_dec_hard
            // even when the body throws.
            THIS.hard_link.Count += 2;
            try
            {
                accepted_word = ((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_item(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel(), 0);
                co.Object_assign_hard(ref line_source, ((Methods_C_Ide_al4)THIS.Do).M_Current_source().Obj);
                line = ((C_Ide_source)line_source.Obj).F_Text.get_str(((C_Ide_source)line_source.Obj).F_Y_pos);
                pos = ((C_Ide_source)line_source.Obj).F_X_pos;
                // Walks left from the character before the cursor over letters, digits and
                // underscores, so pos ends at the first character of the identifier being typed.
                for (p_g = pos - 1; p_g > -1; p_g--)
                {
                    // Counts down a shared activity counter and calls check_long_operation each
                    // time it drops below zero, so long loops are checked regularly.
                    if ((global.global_activity_counter = global.global_activity_counter - 1) < 0) global.check_long_operation();
                    if (!C_Ide_source.M_Is_letter_digit_underline(global.Single_symbol(line, p_g)))
                    {
                        pos = p_g + 1;
                        break;
                    }
                }
                // A negative p_g means every character before the cursor belongs to the
                // identifier, so the word starts at column 0.
                if (p_g < 0) pos = 0;
                // Substring takes inclusive start and end indices. For the line "x = len + 1" with
                // the cursor at 6, pos becomes 4, the text "len" upper-cases to "LEN" and matches,
                // and left becomes "x = " + "LEN" + " + 1".
                if ((accepted_word).Equals((C_String_functions.M_Upper(global.Substring(line, pos, pos + accepted_word.Length - 1)))))
                {
                    left = global.Substring(line, 0, pos - 1) + accepted_word + global.Substring(line, pos + accepted_word.Length, line.Length - 1);
                    // The undo entry and the write happen only when the text really changes, so a
                    // word that was already typed in the same case leaves the line and the undo
                    // stack untouched.
                    if ((line).Equals(left) == false)
                    {
                        ((C_Undo_stack)((C_Ide_source)line_source.Obj).Do.M_Undo().Obj).Do.M_Change(((C_Ide_source)line_source.Obj).F_Y_pos, pos, line);
                        ((C_Ide_source)line_source.Obj.write).F_Text.set_str(((C_Ide_source)line_source.Obj).F_Y_pos, left);
                    }
                }
                ((C_Ide_source)line_source.Obj).Do.M_Accept_suggestion(accepted_word);
                ((C_Ide_source)line_source.Obj).Do.M_Reset_selection();
                ((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Clear();
                ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
                ((C_Ide_al4)THIS.hard_link.Obj.write).F_In_paste_select = false;
            }
            finally
            {
                THIS.hard_link.Ref_dec_hard();
                line_source.Ref_dec_hard();
            }
            return;
        }
        public virtual void M_remove_suggestion()
        {
            THIS.hard_link.Count += 2;
            try
            {
                // Deletes the selection in the current source, then clears the candidate list.
                THIS.Do.M_Delete_selection(((Methods_C_Ide_al4)THIS.Do).M_Current_source(), false);
                ((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Clear();
            }
            finally { THIS.hard_link.Ref_dec_hard(); }
            return;
        }
        public virtual void M_List_system_fun(string X_Start, AL4.ArrayStr X_List)
        {
            string X_start_U = "";
            string name = "";

            // An OutOfMemoryException is passed to global.Any_exception and is rethrown only when
            // Recursion_counter is above 1; otherwise the list is left as filled so far.
            try
            {
                // The name list is filled once, when it is empty, and is reused on later calls;
                // "FIND" is added twice, and the Contains check below keeps it from appearing
                // twice in X_List.
                if ((((C_Ide_al4)THIS.hard_link.Obj).F_System_functions_list.Count == 0))
                {
                    {
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("INDEX");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("LEN");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("COUNT");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("NAME");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("FIND");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("INSERT");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("DELETE");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("ALLOCATE");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("REMOVE");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("CLEAR");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("FIND");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("SWAP");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("STR");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("INT");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("HEX");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("FIRST");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("LAST");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("PREV");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("NEXT");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("SHIFTL");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("SHIFTR");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("ROTATEL");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("ROTATER");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("CLONE");
                        ((C_Ide_al4)THIS.hard_link.Obj.write).F_System_functions_list.Add("DISMISS");
                    }
                }
                // The prefix is upper-cased because the stored names are upper case, so "le"
                // matches "LEN".
                X_start_U = C_String_functions.M_Upper(X_Start);
                // The count is read once into i before the loop starts.
                for (int i = ((C_Ide_al4)THIS.hard_link.Obj).F_System_functions_list.Count, COUNTER = 0; COUNTER < i; COUNTER++)
                {
                    name = ((C_Ide_al4)THIS.hard_link.Obj).F_System_functions_list.get_str(COUNTER);
                    if ((global.global_activity_counter = global.global_activity_counter - 1) < 0) global.check_long_operation();
                    // A name equal to the whole prefix is skipped, so typing "len" does not offer
                    // "LEN" while typing "le" does.
                    if ((X_start_U).Equals(name) == false)
                    {
                        if (C_String_functions.M_Starting(name, X_start_U))
                        {
                            if (!(X_List.Contains(name))) X_List.Add(name);
                            // The scan goes on, so every matching name is added on each call.
                            continue;
                        }
                    }
                }
            }
            catch (OutOfMemoryException ex) { global.Any_exception(ex); if (global.Recursion_counter > 1) throw; }

            return;
        }
    }
}
