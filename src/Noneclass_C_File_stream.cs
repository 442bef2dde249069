/*
 * Gives the NONE and Dummy placeholders method overrides that do nothing and return 0 or false,
 * instead of running the behaviour inherited from Methods_C_File_stream.
 */
namespace AL4_project
{
    /// <summary>
    /// Installed by init_class_C_File_stream, which passes the placeholder itself to the base
    /// constructor.
    /// </summary>
    public class Noneclass_C_File_stream : Methods_C_File_stream
    {
        public Noneclass_C_File_stream(C_File_stream obj_this) : base(obj_this)
        {
        }


        public override void Erase()
        {
        }
        
        public override double M_Size()
        {
            return 0 ; 
        }
        
        public override double M_Position()
        {
            return 0 ; 
        }
        
        public override void M_Set_pos(double X_New, byte X_Disp)
        {
        }
        
        /// <summary>
        /// M_Ended and M_Closed both answer false, so a placeholder never reports itself as ended
        /// or closed.
        /// </summary>
        public override bool M_Ended()
        {
            return false ; 
        }
        
        public override void M_Close()
        {
        }
        
        public override bool M_Closed()
        {
            return false ; 
        }
        
        public override bool M_Load_bytes(AL4.ArrayByte X_Dest, int X_Count)
        {
            return false ; 
        }
        
        public override int M_Read_bytes(AL4.ArrayByte X_Dest)
        {
            return 0 ; 
        }
        
        public override int M_Save_bytes(AL4.ArrayByte X_Source)
        {
            return 0 ; 
        }
    }

}
