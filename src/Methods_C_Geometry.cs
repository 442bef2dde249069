/*
 * Method holder for C_Geometry objects; it only links back to its object through THIS and adds no
 * methods of its own.
 */
#pragma warning disable 109

namespace AL4_project {
    using AL4;
    using RO = AL4.Ref_obj;
    using BoolCl = AL4.Box<bool>;
    using CharCl = AL4.Box<char>;
    using ByteCl = AL4.Box<byte>;
    using Int32Cl = AL4.Box<int>;
    using DoubleCl = AL4.Box<double>;
  
    public class Methods_C_Geometry : AL4.Methods_AL4_object {
    
        
    public C_Geometry THIS { get { return (C_Geometry)This_obj; } }
    
    public Methods_C_Geometry(C_Geometry obj_this) { This_obj = obj_this; }
    public Methods_C_Geometry( ) {
    }//init
        }//cls
}//nam
