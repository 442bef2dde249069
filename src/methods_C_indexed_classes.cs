/*
 * Indexes a text by the lines that begin with '/', each marking the start of a class section, then
 * finds one section by its name. CONSTRUCT scans F_Text and records the marker line numbers in
 * F_class_start. M_Want_class walks those markers and reads the brace-enclosed, '|'-separated name
 * list on the line after each. On a match it stores the section's name and line range, which
 * M_Class_name then reports. DESTRUCT empties the marker list.
 */
namespace AL4_project
{
    public class Methods_C_Indexed_classes : Methods_C_Ide_source
    {
        #region ABSTR_PROC

        public C_Indexed_classes THIS
        {
            get
            {
                return (C_Indexed_classes)This_obj;
            }
        }

        public Methods_C_Indexed_classes(C_Indexed_classes obj_this)
        {
            this.This_obj = obj_this;
        }

        public Methods_C_Indexed_classes() : base()
        {
        }

        #endregion

        #region CONSTELLATION

        public override void CONSTRUCT()
        {
            base.CONSTRUCT();

            // The depth check comes before the increment and outside the try, so throwing here
            // leaves Recursion_counter unchanged and skips the finally that decrements it.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }

            AL4.AL4_system.Recursion_counter++;

            string s = "";

            try
            {
                {
// ---- PU_INLINE_FOR_C: BEGIN
int PU_INLINE_FOR_0 = ((C_Indexed_classes)THIS.hard_link.Obj).F_Text.Count;
for (int I = 0; I < PU_INLINE_FOR_0; I = I + 1) {
 s = ((C_Indexed_classes)THIS.hard_link.Obj).F_Text.get_str(I);

 {
  // Each iteration spends one unit of the shared activity counter; once it drops below zero,
  // check_long_operation is called.
  if (--AL4.AL4_system.global_activity_counter < 0)
  {
   AL4.AL4_system.check_long_operation();
  }
  if ("/".Equals(AL4.AL4_system.Single_symbol(s, 0)))
  {
   ((C_Indexed_classes)THIS.hard_link.Obj.write).F_class_start.Add(I);
  }
 }
}
// ---- PU_INLINE_FOR_C: END
                }
            }
            catch (System.OutOfMemoryException e1)
            {
                AL4.AL4_system.Any_exception(e1);

                // Only the outermost call (counter still 1 before the finally runs) swallows the
                // reported error; nested calls rethrow so it unwinds upward.
                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return;
            }
            catch (AL4.TooDeepRecursionException e2)
            {
                AL4.AL4_system.Any_exception(e2);

                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return;
            }
            finally
            {
                AL4.AL4_system.Recursion_counter--;
            }
        }

        #endregion

        #region VIRTUAL_ALL

        /// <summary>
        /// Returns true and records the section when X_Name, a braced list such as '{ A | B }',
        /// names the same class as some marker's following line; otherwise returns false and leaves
        /// the fields unchanged.
        /// </summary>
        public virtual bool M_Want_class(string X_Name)
        {
            AL4.DynAStr lv_Strs = new AL4.DynAStr();
            string lv_S = "";
            int lv_I_src = 0;
            string lv_S_src = "";
            AL4.DynAStr lv_Strs_src = new AL4.DynAStr();
            string lv_S_src_2 = "";
            bool M_Want_class = false;

            try
            {
                lv_Strs.Delete_range(0, int.MaxValue);
                // Drops the first and last characters of X_Name, then splits on '|'; '{ A | B }'
                // gives ' A ' and ' B ', trimmed to 'A' and 'B' below.
                C_String_functions.M_Split(lv_Strs, AL4.AL4_system.Substring(X_Name, 1, X_Name.Length - 1 - 1), "|");
                {
// ---- PU_INLINE_FOR_C: BEGIN
int PU_INLINE_FOR_3 = lv_Strs.Count;
for (int J = 0; J < PU_INLINE_FOR_3; J = J + 1) {
 lv_S = lv_Strs.get_str(J);

 {
  if (--AL4.AL4_system.global_activity_counter < 0)
  {
   AL4.AL4_system.check_long_operation();
  }
  lv_Strs.set_str(J, C_String_functions.M_Trim(lv_S));
 }
}
// ---- PU_INLINE_FOR_C: END
                }
                {
// ---- PU_INLINE_FOR_C: BEGIN
int PU_INLINE_FOR_4 = ((C_Indexed_classes)THIS.hard_link.Obj).F_class_start.Count;
for (int K = 0; K < PU_INLINE_FOR_4; K = K + 1) {
 lv_I_src = ((C_Indexed_classes)THIS.hard_link.Obj).F_class_start.get_int(K);

 {
  if (--AL4.AL4_system.global_activity_counter < 0)
  {
   AL4.AL4_system.check_long_operation();
  }
  // The name list sits one line below the '/' marker; lv_I_src - 1 later recovers the marker line
  // itself.
  lv_I_src = lv_I_src + 1;
  lv_S_src = ((C_Indexed_classes)THIS.hard_link.Obj).F_Text.get_str(lv_I_src);
  // Narrows the line to the text bounded by its first '{' and first '}'.
  lv_S_src = AL4.AL4_system.Substring(lv_S_src, AL4.AL4_system.Find_str(lv_S_src, "{") + 1, AL4.AL4_system.Find_str(lv_S_src, "}") - 1);
  // The list is reused for every marker, so it is emptied before each split.
  lv_Strs_src.Delete_range(0, int.MaxValue);
  C_String_functions.M_Split(lv_Strs_src, lv_S_src, "|");
  {
// ---- PU_INLINE_FOR_C: BEGIN
int PU_INLINE_FOR_5 = lv_Strs_src.Count;
for (int L = 0; L < PU_INLINE_FOR_5; L = L + 1) {
 lv_S_src_2 = lv_Strs_src.get_str(L);

 {
  if (--AL4.AL4_system.global_activity_counter < 0)
  {
   AL4.AL4_system.check_long_operation();
  }
  lv_Strs_src.set_str(L, C_String_functions.M_Trim(lv_S_src_2));
 }
}
// ---- PU_INLINE_FOR_C: END
  }
  // The first marker whose list M_same_name accepts wins, and the search stops there.
  if (C_Indexed_classes.M_same_name(lv_Strs_src, lv_Strs))
  {
   ((C_Indexed_classes)THIS.hard_link.Obj.write).F_Current_class = "{" + C_String_functions.M_Merge(lv_Strs_src, "|") + "}";
   ((C_Indexed_classes)THIS.hard_link.Obj.write).F_Source_start = lv_I_src - 1;
   ((C_Indexed_classes)THIS.hard_link.Obj.write).F_source_end = ((C_Indexed_classes)THIS.hard_link.Obj).F_class_start.get_int(K + 1);
   M_Want_class = true;
   return M_Want_class;
  }
 }
}
// ---- PU_INLINE_FOR_C: END
                }

                return M_Want_class;
            }
            finally
            {
                // Runs on every exit, including the early return on a match.
                lv_Strs.Clear();
                lv_Strs_src.Clear();
            }
        }

        #endregion

        public override string M_Class_name()
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }

            AL4.AL4_system.Recursion_counter++;

            string M_Class_name = "";

            try
            {
                // Reports the name stored by the last successful M_Want_class; without one, the
                // field keeps its earlier value.
                M_Class_name = ((C_Indexed_classes)THIS.hard_link.Obj).F_Current_class;

                return M_Class_name;
            }
            catch (AL4.TooDeepRecursionException e1)
            {
                AL4.AL4_system.Any_exception(e1);

                if (AL4.AL4_system.Recursion_counter > 1)
                {
                    throw;
                }

                return "";
            }
            finally
            {
                AL4.AL4_system.Recursion_counter--;
            }
        }

        #region DESTRUCTOR

        public override void DESTRUCT()
        {
            try
            {
            }
            finally
            {
                THIS.F_class_start.Clear();

                base.DESTRUCT();
            }
        }

        #endregion

    }

}
