/*
 * Gives direct-pixel bitmaps a lock and unlock cycle. M_Lock or M_Lock_rows records the locked row
 * range and asks C_AL4_drawing to map those rows into F_Pixels, and M_Unlock hands them back,
 * optionally writing changes. The Locked flag decides whether each call acts, so a repeated lock
 * or unlock is a no-op. DESTRUCT unlocks a still-locked bitmap without writing back before the
 * base destructor runs.
 */
namespace AL4_project 
{
    //CLASS METHODS
    public class Methods_C_Bitmap_direct : Methods_C_Bitmap
    {
        public C_Bitmap_direct THIS { get { return (C_Bitmap_direct)This_obj; } }
        public Methods_C_Bitmap_direct(C_Bitmap_direct obj_this) { This_obj = obj_this; }
        public Methods_C_Bitmap_direct() {  }
        /// <summary>
        /// Shares the global recursion counter with M_Unlock: past Max_recursion_deep it throws. A
        /// TooDeepRecursionException caught here is reported and rethrown only when nested, meaning
        /// the counter is above 1. The finally block undoes the increment and always runs
        /// base.DESTRUCT, even on rethrow.
        /// </summary>
        public override void DESTRUCT()
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4.AL4_system.Recursion_counter++;
            try
            {
                try
                {
                    if (((C_Bitmap_direct)THIS.hard_link.Obj).F_Locked)
                    {
                        THIS.Do.M_Unlock(false);
                    }
                }
                catch (AL4.TooDeepRecursionException e)
                {
                    AL4.AL4_system.Any_exception(e);
                    if (AL4.AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                AL4.AL4_system.Recursion_counter--;
                base.DESTRUCT();
            }
        }
        /// <summary>
        /// Locks every row starting at row 0. Locked becomes true only if the drawing layer filled
        /// F_Pixels, so a failed lock leaves the bitmap unlocked with the range still recorded.
        /// </summary>
        public virtual void M_Lock(bool X_Read)
        {
            if (((C_Bitmap_direct)THIS.hard_link.Obj).F_Locked)
            {
                return;
            }
            ((C_Bitmap_direct)((C_Bitmap_direct)THIS.hard_link.Obj).write).F_Locked_Y = 0;
            ((C_Bitmap_direct)((C_Bitmap_direct)THIS.hard_link.Obj).write).F_Locked_h = ((C_Bitmap_direct)THIS.hard_link.Obj).F_Height;
            C_AL4_drawing.M_LockBitmapPixels(THIS.hard_link, 0, ((C_Bitmap_direct)THIS.hard_link.Obj).F_Height, X_Read);
            THIS.Do.M_set_locked((((C_Bitmap_direct)THIS.hard_link.Obj).F_Pixels.Count > 0));
        }
        public virtual void M_Lock_rows(int X_Y, int X_Height_rows, bool X_Read)
        {
            int L_Height;
            if (((C_Bitmap_direct)THIS.hard_link.Obj).F_Locked)
            {
                return;
            }
            // Rejects a range that starts before row 0 or runs past the last row. With Height 100,
            // Y 30 and 80 rows, 30+79 is 109, so nothing is locked. With 0 or fewer rows the range
            // runs to the bottom, so Y 30 gives 70 rows.
            if (X_Y < 0 || X_Y + X_Height_rows - 1 >= ((C_Bitmap_direct)THIS.hard_link.Obj).F_Height) { return; }
            if (X_Height_rows <= 0) { L_Height = ((C_Bitmap_direct)THIS.hard_link.Obj).F_Height - X_Y; } else { L_Height = X_Height_rows; }
            ((C_Bitmap_direct)((C_Bitmap_direct)THIS.hard_link.Obj).write).F_Locked_Y = X_Y;
            ((C_Bitmap_direct)((C_Bitmap_direct)THIS.hard_link.Obj).write).F_Locked_h = L_Height;
            C_AL4_drawing.M_LockBitmapPixels(THIS.hard_link, X_Y, L_Height, X_Read);
            THIS.Do.M_set_locked((((C_Bitmap_direct)THIS.hard_link.Obj).F_Pixels.Count > 0));
        }
        public override void M_Unlock(bool X_Write)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
            {
                throw new AL4.TooDeepRecursionException();
            }
            AL4.AL4_system.Recursion_counter++;
            try
            {
                try
                {
                    // The early return when the bitmap is not locked still passes through finally,
                    // so the counter stays balanced.
                    if (!((C_Bitmap_direct)THIS.hard_link.Obj).F_Locked)
                    {
                        return;
                    }
                    // X_Write is passed on to the drawing layer. Afterwards Locked_h is cleared,
                    // but Locked_Y keeps its last value.
                    C_AL4_drawing.M_UnlockBitmapPixels(THIS.hard_link, X_Write);
                    THIS.Do.M_set_locked(false);
                    ((C_Bitmap_direct)((C_Bitmap_direct)THIS.hard_link.Obj).write).F_Locked_h = 0;
                }
                catch (AL4.TooDeepRecursionException e)
                {
                    AL4.AL4_system.Any_exception(e);
                    if (AL4.AL4_system.Recursion_counter > 1)
                    {
                        throw;
                    }
                    return;
                }
            }
            finally
            {
                AL4.AL4_system.Recursion_counter--;
            }
        }
    }

}
