/*
 * Gives the NONE and dummy fonts built in init_class_C_Font a method set in which M_Update_handle,
 * M_recreate_handle and every setter do nothing and M_Get_styles returns an empty string, so these
 * calls change no field and build no handle.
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
  
    public class Noneclass_C_Font : Methods_C_Font {
    
        public Noneclass_C_Font(C_Font obj_this) : base(obj_this) {
        }
        public override void Erase(){
        }
        
        
        /// <summary>
        /// No comparison and no rebuild, so the last_* fields stay untouched.
        /// </summary>
        public override void M_Update_handle(){
        }
        
        
        public override void M_recreate_handle(){
        }
        
        
        public override void M_Set_face(string X_F){
        }
        
        
        public override void M_Set_size(double X_S){
        }
        
        
        public override void M_Set_styles(string X_S){
        }
        
        public override string M_Get_styles(){
            return "";
        }
        
        
        public override void M_Set_style(byte X_A, bool X_Set){
        }
        
        
        public override void M_Set_charset(int X_C){
        }
        
    }//cls
}//nam
