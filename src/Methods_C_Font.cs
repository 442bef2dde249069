/*
 * Implements the behavior of a C_Font: it creates the platform font at CONSTRUCT, destroys it at
 * DESTRUCT, and rebuilds it when face, size or styles change. The setters only store new values
 * through write. M_Update_handle compares those values with the last_* copies and calls
 * M_recreate_handle only when something differs, so callers set values first and call
 * M_Update_handle afterwards.
 */
#pragma warning disable 109

namespace AL4_project {
    using System;
    using System.Linq;
    using AL4;
    using RO = AL4.Ref_obj;
    using BoolCl = AL4.Box<bool>;
    using CharCl = AL4.Box<char>;
    using ByteCl = AL4.Box<byte>;
    using Int32Cl = AL4.Box<int>;
    using DoubleCl = AL4.Box<double>;
  
    public class Methods_C_Font : AL4.Methods_AL4_object {
    
        
    /// <summary>
    /// Reads go through hard_link.Obj and writes through hard_link.Obj.write; the two differ for
    /// the NONE object, whose write is the dummy.
    /// </summary>
    public C_Font THIS { get { return (C_Font)This_obj; } }
    
    public Methods_C_Font(C_Font obj_this) { This_obj = obj_this; }
    public Methods_C_Font( ) {
    }//init
        
        /// <summary>
        /// base.CONSTRUCT runs first, then the handle is built from the Face and Size already
        /// stored.
        /// </summary>
        public override void CONSTRUCT(){
            base.CONSTRUCT();
            ((C_Font)THIS.hard_link.Obj.write).F_Handle = C_AL4_font.M_Create_font((RO)THIS.hard_link, ((C_Font)THIS.hard_link.Obj).F_Face, ((C_Font)THIS.hard_link.Obj).F_Size);
        }
        
        /// <summary>
        /// The try/finally resets Canvas_ to the NONE canvas and runs base.DESTRUCT even when
        /// M_Destroy_font throws.
        /// </summary>
        public override void DESTRUCT(){
            try {
                C_AL4_font.M_Destroy_font(((C_Font)THIS.hard_link.Obj).F_Handle);
            }
            finally {
                AL4_object.Object_assign_weak(ref THIS.F_Canvas_, C_Canvas.NoneObj_C_Canvas);
                base.DESTRUCT();
            }
        }
        
        /// <summary>
        /// Face is compared exactly with Equals, size with C_Mathematics.M_Near, and the four flags
        /// with ==; Charset is not compared. On any difference the current values are first copied
        /// into the last_* fields and then the handle is rebuilt, so a second call with nothing
        /// changed in between returns early.
        /// </summary>
        public virtual void M_Update_handle(){
            if ((((C_Font)THIS.hard_link.Obj).F_last_Face.Equals(((C_Font)THIS.hard_link.Obj).F_Face) && C_Mathematics.M_Near(((C_Font)THIS.hard_link.Obj).F_Size, ((C_Font)THIS.hard_link.Obj).F_last_Size) && ((C_Font)THIS.hard_link.Obj).F_Bold == ((C_Font)THIS.hard_link.Obj).F_last_Bold && ((C_Font)THIS.hard_link.Obj).F_Italic == ((C_Font)THIS.hard_link.Obj).F_last_Italic && ((C_Font)THIS.hard_link.Obj).F_Underline == ((C_Font)THIS.hard_link.Obj).F_last_Underline && ((C_Font)THIS.hard_link.Obj).F_Strikeout == ((C_Font)THIS.hard_link.Obj).F_last_Strikeout)) {
                return;
            }
            ((C_Font)THIS.hard_link.Obj.write).F_last_Bold = ((C_Font)THIS.hard_link.Obj).F_Bold;
            ((C_Font)THIS.hard_link.Obj.write).F_last_Italic = ((C_Font)THIS.hard_link.Obj).F_Italic;
            ((C_Font)THIS.hard_link.Obj.write).F_last_Underline = ((C_Font)THIS.hard_link.Obj).F_Underline;
            ((C_Font)THIS.hard_link.Obj.write).F_last_Strikeout = ((C_Font)THIS.hard_link.Obj).F_Strikeout;
            ((C_Font)THIS.hard_link.Obj.write).F_last_Face = ((C_Font)THIS.hard_link.Obj).F_Face;
            ((C_Font)THIS.hard_link.Obj.write).F_last_Size = ((C_Font)THIS.hard_link.Obj).F_Size;
            THIS.Do.M_recreate_handle();
        }
        
        
        
        /// <summary>
        /// The old handle is destroyed before the new one is created. The object's own link is
        /// passed along with face and size.
        /// </summary>
        public virtual void M_recreate_handle(){
            C_AL4_font.M_Destroy_font(((C_Font)THIS.hard_link.Obj).F_Handle);
            ((C_Font)THIS.hard_link.Obj.write).F_Handle = C_AL4_font.M_Create_font((RO)THIS.hard_link, ((C_Font)THIS.hard_link.Obj).F_Face, ((C_Font)THIS.hard_link.Obj).F_Size);
        }
        
        
        
        /// <summary>
        /// Only stores the face; M_Update_handle applies it.
        /// </summary>
        public virtual void M_Set_face(string X_F){
            ((C_Font)THIS.hard_link.Obj.write).F_Face = X_F;
        }
        
        
        
        /// <summary>
        /// Only stores the size; M_Update_handle applies it.
        /// </summary>
        public virtual void M_Set_size(double X_S){
            ((C_Font)THIS.hard_link.Obj.write).F_Size = X_S;
        }
        
        
        
        /// <summary>
        /// Each flag becomes true when its capital letter appears anywhere in X_S, in any order and
        /// case-sensitive. For example, "UB" sets Bold and Underline and clears Italic and
        /// Strikeout, while "bu" clears all four.
        /// </summary>
        public virtual void M_Set_styles(string X_S){
            ((C_Font)THIS.hard_link.Obj.write).F_Bold = X_S.Contains("B");
            ((C_Font)THIS.hard_link.Obj.write).F_Italic = X_S.Contains("I");
            ((C_Font)THIS.hard_link.Obj.write).F_Underline = X_S.Contains("U");
            ((C_Font)THIS.hard_link.Obj.write).F_Strikeout = X_S.Contains("S");
        }
        
        
        
        /// <summary>
        /// Joins one M_if result per flag in the fixed order B, I, U, S, the same letters
        /// M_Set_styles looks for.
        /// </summary>
        public virtual string M_Get_styles(){
            string Result = "";
            Result = C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Bold, "B") + C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Italic, "I") + C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Underline, "U") + C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Strikeout, "S");
            return Result;
        }
        
        
        
        /// <summary>
        /// Values 0 to 3 follow Names_E_font_attr; any other X_A returns without changing a flag.
        /// </summary>
        public virtual void M_Set_style(byte X_A, bool X_Set){
            byte Attr = (byte)(X_A);
            
            if (Attr == 0) 
            {
                ((C_Font)THIS.hard_link.Obj.write).F_Bold = X_Set;
                return;
            }
            else if (Attr == 1) 
            {
                ((C_Font)THIS.hard_link.Obj.write).F_Italic = X_Set;
                return;
            }
            else if (Attr == 2) 
            {
                ((C_Font)THIS.hard_link.Obj.write).F_Underline = X_Set;
                return;
            }
            else if (Attr == 3) 
            {
                ((C_Font)THIS.hard_link.Obj.write).F_Strikeout = X_Set;
                return;
            }
            else 
            {
                return;
            }
        }
        
        
        /// <summary>
        /// X_C goes through AL4_system.Safe_rest with 256 before it is stored; the handle is not
        /// rebuilt.
        /// </summary>
        public virtual void M_Set_charset(int X_C){
            ((C_Font)THIS.hard_link.Obj.write).F_Charset = AL4_system.Safe_rest(X_C, 256);
        }
        
    }//cls
}//nam
