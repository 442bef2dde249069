using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Methods of C_Memory_stream: the byte primitives work on F_Data from F_Pos; the text methods
    /// come from Methods_C_Stream.
    /// </summary>
    public class Methods_C_Memory_stream : Methods_C_Stream
    {
        public new C_Memory_stream THIS { get { return (C_Memory_stream)This_obj; } }
        public Methods_C_Memory_stream(C_Memory_stream obj_this) { This_obj = obj_this; }
        public Methods_C_Memory_stream() { }

        public override double M_Size()
        {
            double Result = 0;
            Result = ((C_Memory_stream)THIS.hard_link.Obj).F_Data.Count;
            return Result;
        }
        public override double M_Position()
        {
            double Result = 0;
            Result = ((C_Memory_stream)THIS.hard_link.Obj).F_Pos;
            return Result;
        }
        /// <summary>
        /// X_Disp 0 counts from the start, 1 from the current position, 2 from the end; the result
        /// is kept within 0 and the size.
        /// </summary>
        public override void M_Set_pos(double X_New, byte X_Disp)
        {
            int size = ((C_Memory_stream)THIS.hard_link.Obj).F_Data.Count;
            double p = X_New;
            if (X_Disp == 1)
            {
                p = p + ((C_Memory_stream)THIS.hard_link.Obj).F_Pos;
            }
            else if (X_Disp == 2)
            {
                p = p + size;
            }
            if (p < 0.0)
            {
                p = 0.0;
            }
            if (p > size)
            {
                p = size;
            }
            ((C_Memory_stream)THIS.hard_link.Obj.write).F_Pos = (int)p;
        }
        /// <summary>
        /// Copies the next bytes into X_Dest, as many as it holds or as remain, and returns their
        /// number.
        /// </summary>
        public override int M_Read_bytes(ArrayByte X_Dest)
        {
            int Result = 0;
            DynAByte data = ((C_Memory_stream)THIS.hard_link.Obj).F_Data;
            int pos = ((C_Memory_stream)THIS.hard_link.Obj).F_Pos;
            Result = AL4_system.imin(X_Dest.Count, data.Count - pos);
            if (Result < 0)
            {
                Result = 0;
            }
            for (int i = 0; i < Result; i++)
            {
                X_Dest[i] = data[pos + i];
            }
            ((C_Memory_stream)THIS.hard_link.Obj.write).F_Pos = pos + Result;
            return Result;
        }
    }
}
