using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Methods of C_File_stream: the byte primitives go to the native stream whose slot is
    /// F_Handle (the static M_do_* functions of C_File_stream); the text methods come from
    /// Methods_C_Stream.
    /// </summary>
    public class Methods_C_File_stream : Methods_C_Stream
    {
        public new C_File_stream THIS { get { return (C_File_stream)This_obj; } }
        public Methods_C_File_stream(C_File_stream obj_this) { This_obj = obj_this; }
        public Methods_C_File_stream() { }

        public override double M_Size()
        {
            double Result = 0;
            Result = C_File_stream.M_get_Size(((C_File_stream)THIS.hard_link.Obj).F_Handle, ((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream);
            return Result;
        }
        public override double M_Position()
        {
            double Result = 0;
            Result = C_File_stream.M_get_Position(((C_File_stream)THIS.hard_link.Obj).F_Handle, ((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream);
            return Result;
        }
        public override void M_Set_pos(double X_New, byte X_Disp)
        {
            if (((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
            {
                return;
            }
            C_File_stream.M_do_Set_pos(((C_File_stream)THIS.hard_link.Obj).F_Handle, X_New, X_Disp);
        }
        /// <summary>
        /// Closes the native stream and frees its slot; a second call does nothing.
        /// </summary>
        public override void M_Close()
        {
            if (((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
            {
                return;
            }
            C_File_stream.M_do_Close(((C_File_stream)THIS.hard_link.Obj).F_Handle);
            C_File_stream.M_destroy_file_stream(((C_File_stream)THIS.hard_link.Obj).F_Handle);
            ((C_File_stream)THIS.hard_link.Obj.write).F_is_closed_stream = true;
        }
        public override int M_Read_bytes(ArrayByte X_Dest)
        {
            int Result = 0;
            if (((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
            {
                return Result;
            }
            Result = C_File_stream.M_do_Read_bytes(((C_File_stream)THIS.hard_link.Obj).F_Handle, X_Dest);
            return Result;
        }
        public override int M_Save_bytes(ArrayByte X_Source)
        {
            int Result = 0;
            if (((C_File_stream)THIS.hard_link.Obj).F_is_closed_stream)
            {
                return Result;
            }
            Result = C_File_stream.M_do_Write_bytes(((C_File_stream)THIS.hard_link.Obj).F_Handle, X_Source);
            return Result;
        }
        /// <summary>
        /// A stream that is dropped without M_Close is closed here, so its file is released.
        /// </summary>
        public override void DESTRUCT()
        {
            try
            {
                THIS.Do.M_Close();
            }
            finally
            {
                base.DESTRUCT();
            }
        }
    }
}
