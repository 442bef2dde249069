/*
 * Finds and registers "classes.index" files for source files, then looks up which registered index
 * claims a class. The first method climbs from a source file's directory toward the root and
 * appends a new C_Indexed_classes entry to the shared F_Indexed_classes list for the first index
 * file it finds, unless an entry with that exact path already exists. The second method scans the
 * same list, so entries added by the first become candidates for it. Both count down the global
 * activity counter per step and call check_long_operation when it drops below zero.
 */
using System;
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
    public partial class Methods_C_Ide_al4 : Methods_C_Form
    {
        public virtual void M_provide_certain_index_classes(Ref_obj X_Req)
        {
            string V_Lookup_path = "";
            Int32 V_Counter = 0;
            Ref_obj V_Own = C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link;
            Ref_obj V_Obj = C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link;
            try {
                try {
                    V_Lookup_path = C_File_path.M_Extract_path(((C_Ide_source)X_Req.Obj).Do.M_Path());
                    Int32 AL4_Length_1 = V_Lookup_path.Length + 1;
                    // Each pass climbs one directory level, so the path length plus one caps how
                    // many passes can run.
                    for (V_Counter = 0; V_Counter < AL4_Length_1; V_Counter++) {
                        if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {
                            AL4_system.check_long_operation();
                        }
                        // The nearest directory holding the index file ends the search, whether or
                        // not a new entry is added.
                        if (C_File_path.M_Exists(V_Lookup_path + "classes.index")) {
                            for (Int32 AL4_Index_0 = 0, AL4_Length_0 = ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.Count; AL4_Index_0 < AL4_Length_0; AL4_Index_0++) {
                                AL4_object.Object_assign_hard(ref V_Own, ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.get_obj(AL4_Index_0).Obj);
                                if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {
                                    AL4_system.check_long_operation();
                                }
                                // The paths are compared as exact strings, so an already
                                // registered file ends the call without adding a duplicate.
                                if ((V_Lookup_path + "classes.index").Equals(((C_Indexed_classes)V_Own.Obj).F_File_path)) {
                                    return;
                                }
                            }
                            // The path and encoding fields are set before CONSTRUCT runs, and the
                            // entry joins the list only after construction.
                            AL4_object.Object_assign_hard(ref V_Obj, C_Indexed_classes.New().Obj);
                            ((C_Indexed_classes)V_Obj.Obj.write).F_File_path = V_Lookup_path + "classes.index";
                            ((C_Indexed_classes)V_Obj.Obj.write).F_Encoding_when_loaded = 2;
                            ((C_Indexed_classes)V_Obj.Obj).Do.CONSTRUCT();
                            ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.Add(V_Obj);
                            return;
                        }
                        // Removing the trailing separator before extracting the path moves the
                        // lookup to the parent directory.
                        V_Lookup_path = C_File_path.M_Extract_path(C_String_functions.M_Remove_ending(V_Lookup_path, C_String_functions.M_Path_sep()));
                        // Climbing stops at an empty path or at a drive root ending in a colon.
                        if (("").Equals(V_Lookup_path) || C_String_functions.M_Ending(V_Lookup_path, ":")) {
                            return;
                        }
                    }
                } catch (OutOfMemoryException AL4_Exception) {
                    AL4_system.Any_exception(AL4_Exception);
                    // Out-of-memory is rethrown only when Recursion_counter exceeds one; otherwise
                    // the method returns after reporting it.
                    if (AL4_system.Recursion_counter > 1) {
                        throw;
                    }
                    return;
                }
            } finally {
                // The hard references held by the loop variables are released on every exit path.
                V_Own.Ref_dec_hard();
                V_Obj.Ref_dec_hard();
            }
        }
        public virtual Ref_obj M_Want_mirror(string X_Class)
        {
            Ref_obj V_Own = C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link;
            Ref_obj R = C_Indexed_classes.NoneObj_C_Indexed_classes.hard_link;
            try {
                for (Int32 AL4_Index_0 = 0, AL4_Length_0 = ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.Count; AL4_Index_0 < AL4_Length_0; AL4_Index_0++) {
                    AL4_object.Object_assign_hard(ref V_Own, ((C_Ide_al4)THIS.hard_link.Obj).F_Indexed_classes.get_obj(AL4_Index_0).Obj);
                    if ((AL4_system.global_activity_counter = AL4_system.global_activity_counter - 1) < 0) {
                        AL4_system.check_long_operation();
                    }
                    // The entries are checked in list order, so the earliest registered index that
                    // accepts the class wins.
                    if (((C_Indexed_classes)V_Own.Obj).Do.M_Want_class(X_Class)) {
                        AL4_object.Object_assign_hard(ref R, V_Own.Obj);
                        return R;
                    }
                }
                // If no entry accepts the class, the None object is returned.
                return R;
            } finally { V_Own.Ref_dec_hard(); }
        }
    }
}
