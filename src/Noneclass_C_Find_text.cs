/*
 * Overrides Methods_C_Find_text with bodies that do nothing, returning false, 0 or an empty string
 * wherever a value is needed. It follows the same pattern as Noneclass_C_Font, which
 * init_class_C_Font attaches to the NONE and dummy fonts.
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
  
    public class Noneclass_C_Find_text : Methods_C_Find_text {
    
        /// <summary>
        /// Only hands the object to the base so THIS resolves; nothing else is set up.
        /// </summary>
        public Noneclass_C_Find_text(C_Find_text obj_this) : base(obj_this) {
        }
        public override void Erase(){
        }
        
        
        public override bool M_column_hidden(string X_Alias){
            return false;
        }
        
        public override void M_before_CONSTRUCT(){
        }
        
        
        public override void M_after_CONSTRUCT(){
        }
        
        
        public override void M_Show_in_mode(byte X_In_mode){
        }
        
        public override byte M_key_down(){
            return 0;
        }
        
        public override void M_shown(){
        }
        
        
        public override void M_activated(){
        }
        
        /// <summary>
        /// Reports 0 for closing and leaves the object unchanged.
        /// </summary>
        public override byte M_closing(){
            return 0;
        }
        
        public override bool M_disabled(){
            return false;
        }
        
        public override string M_selected(){
            return "";
        }
        
        public override void M_click(){
        }
        
        /// <summary>
        /// Every search and replace entry point here reports false, and M_Do_replace_all does
        /// nothing.
        /// </summary>
        public override bool M_Do_search(int X_Dir){
            return false;
        }
        
        public override bool M_Search_text(int X_Dir, string X_What){
            return false;
        }
        
        public override bool M_whole_words(){
            return false;
        }
        
        /// <summary>
        /// Both find helpers return 0 whatever X_What, X_S and X_X hold.
        /// </summary>
        public override int M_find_backwards(string X_What, string X_S, int X_X){
            return 0;
        }
        
        public override int M_find_forward(string X_What, string X_S, int X_X){
            return 0;
        }
        
        public override bool M_is_same_ignoring_spaces(string X_S, int X_I, string X_What){
            return false;
        }
        
        public override bool M_Do_replace(bool X_Search_first, bool X_Groupping, int X_Dir){
            return false;
        }
        
        public override void M_Do_replace_all(){
        }
        
        
        public override void M_selection_change(){
        }
        
        public override bool M_hidden_control(){
            return false;
        }
        
    }//cls
}//nam
