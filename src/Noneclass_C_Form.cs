/*
 * Overrides Methods_C_Form so that each method is inert: actions, event handlers and setters have
 * empty bodies, and getters return 0, 0.0, false, an empty string or the hard link of a NONE
 * object. Reference results are never null. They point at the NONE instance of C_Geometry.St_rect,
 * C_Geometry.St_point, C_Control, C_Form or C_Long_operation, so those classes must already be
 * initialized or the hard_link access throws. It follows the pattern of Noneclass_C_Font, which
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
  
    public class Noneclass_C_Form : Methods_C_Form {
    
        /// <summary>
        /// Only hands the form to the base; no window or other resource is created here.
        /// </summary>
        public Noneclass_C_Form(C_Form obj_this) : base(obj_this) {
        }
        public override void Erase(){
        }
        
        /// <summary>
        /// Reports non-modal, and M_Show_modal below returns at once as well.
        /// </summary>
        public override bool M_modal(){
            return false;
        }
        
        public override void M_Close(){
        }
        
        /// <summary>
        /// Returns 0 as the window handle; nothing is created or looked up.
        /// </summary>
        public override int M_Window_handle(){
            return 0;
        }
        
        public override void M_Show_application_button(bool X_Value){
        }
        
        public override string M_Caption(){
            return "";
        }
        
        public override void M_Set_caption(string X_V){
        }
        
        public override void M_Set_no_frame(bool X_Value_no_frame){
        }
        
        public override void M_Set_no_borders(bool X_No_b){
        }
        
        public override void M_Start_move(){
        }
        
        public override void M_Set_alpha(double X_Tran){
        }
        
        public override void M_Set_colors(int X_Fore_color, int X_Back_color){
        }
        
        /// <summary>
        /// Bounds come back as the NONE rectangle's hard link, a single shared object, rather than
        /// a new rectangle.
        /// </summary>
        public override RO M_Bounds(){
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }
        
        public override void M_Set_bounds(RO X_V){
        }
        
        /// <summary>
        /// Position and size getters from M_Left to M_Height all return 0.0 and their setters
        /// ignore the value, so a call to M_Set_left(50.0) followed by M_Left still gives 0.0.
        /// </summary>
        public override double M_Left(){
            return 0.0;
        }
        
        public override void M_Set_left(double X_L){
        }
        
        public override double M_Top(){
            return 0.0;
        }
        
        public override void M_Set_top(double X_T){
        }
        
        public override void M_Set_position(double X_L, double X_T, byte X_Options){
        }
        
        public override double M_Width(){
            return 0.0;
        }
        
        public override void M_Set_width(double X_W){
        }
        
        public override double M_Height(){
            return 0.0;
        }
        
        public override void M_Set_height(double X_Height){
        }
        
        /// <summary>
        /// Ignores width, height and options alike; both dimensions keep reading 0.0.
        /// </summary>
        public override void M_Set_size(double X_Set_width, double X_Set_height, byte X_Options){
        }
        
        public override void M_Stay_on_top(bool X_Top){
        }
        
        public override void M_store_local_monitors(){
        }
        
        /// <summary>
        /// Client width and height read 0.0, and the client position is the NONE point.
        /// </summary>
        public override double M_Client_width(){
            return 0.0;
        }
        
        public override double M_Client_height(){
            return 0.0;
        }
        
        public override RO M_Client_pos(){
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
        
        public override void M_Set_client_size(double X_W, double X_H, byte X_Options){
        }
        
        public override void M_command(){
        }
        
        /// <summary>
        /// M_accept returns false, and M_ask below answers false to every prompt without showing
        /// anything.
        /// </summary>
        public override bool M_accept(){
            return false;
        }
        
        /// <summary>
        /// Sender and active control are both the NONE control, and the sender alias is empty.
        /// </summary>
        public override RO M_sender(){
            return C_Control.NoneObj_C_Control.hard_link;
        }
        
        public override string M_sender_alias(){
            return "";
        }
        
        public override void M_activated(){
        }
        
        public override void M_deactivated(){
        }
        
        /// <summary>
        /// M_Visible and M_Hidden both return false, so here one is not the negation of the other.
        /// </summary>
        public override bool M_Visible(){
            return false;
        }
        
        public override bool M_Hidden(){
            return false;
        }
        
        public override void M_Show(){
        }
        
        public override void M_Hide(){
        }
        
        public override void M_shown(){
        }
        
        /// <summary>
        /// Closing reports 0, and M_closed has an empty body.
        /// </summary>
        public override byte M_closing(){
            return 0;
        }
        
        public override void M_closed(){
        }
        
        public override void M_message(string X_Text){
        }
        
        public override bool M_ask(string X_A){
            return false;
        }
        
        /// <summary>
        /// Returns the NONE form rather than null when asked for the current modal dialog.
        /// </summary>
        public override RO M_Current_modal_dialog(){
            return C_Form.NoneObj_C_Form.hard_link;
        }
        
        public override void M_menu_item(){
        }
        
        public override void M_popup_menu(string X_Menu){
        }
        
        public override void M_Track_submenu_items_select(bool X_Track){
        }
        
        /// <summary>
        /// Column queries describe no columns: count 0, empty aliases, handle 0, layouts 0, widths
        /// and heights 0.0, and margin and hidden flags false. Every column setter from
        /// M_new_column to M_Set_column_font ignores its arguments.
        /// </summary>
        public override byte M_Column_layout(string X_Alias){
            return 0;
        }
        
        public override int M_Columns_count(){
            return 0;
        }
        
        public override string M_Column_alias(int X_Index){
            return "";
        }
        
        public override void M_new_column(string X_Alias, byte X_Layout, RO X_Sizes){
        }
        
        public override void M_initial_column(){
        }
        
        public override int M_Column_handle(string X_Alias){
            return 0;
        }
        
        public override void M_Set_current_column(string X_Alias){
        }
        
        public override byte M_Current_column_layout(){
            return 0;
        }
        
        public override byte M_Column_controls_layout(string X_Alias){
            return 0;
        }
        
        public override void M_Set_column_controls_layout(byte X_CL){
        }
        
        public override bool M_Column_uses_margins(string X_Alias){
            return false;
        }
        
        public override void M_Set_column_margins(string X_Alias, bool X_Use_margins){
        }
        
        public override bool M_column_hidden(string X_Alias){
            return false;
        }
        
        public override double M_Column_width(string X_Col){
            return 0.0;
        }
        
        public override void M_Set_column_width(double X_New_width){
        }
        
        public override void M_Set_column_width_by_alias(string X_Col, double X_New_width){
        }
        
        public override void M_Set_column_label_width(double X_L){
        }
        
        public override double M_Column_height(string X_Col){
            return 0.0;
        }
        
        public override void M_Set_column_height(double X_New_height){
        }
        
        public override void M_Set_column_height_by_alias(string X_Col, double X_New_height){
        }
        
        public override void M_Set_column_auto_arrange(bool X_Enable){
        }
        
        public override void M_Set_column_font(string X_Face, double X_Size, string X_Styles){
        }
        
        /// <summary>
        /// The mobile configuration reads 0, and M_Set_mobile_configuration discards its byte.
        /// </summary>
        public override byte M_Mobile_configuration(){
            return 0;
        }
        
        public override void M_Set_mobile_configuration(byte X_MC){
        }
        
        public override RO M_Get_active(){
            return C_Control.NoneObj_C_Control.hard_link;
        }
        
        public override void M_Set_active(RO X_C){
        }
        
        /// <summary>
        /// The mouse, keyboard, paint, timer and change handlers below have empty bodies;
        /// M_mouse_wheel returns false and the key handlers return 0.
        /// </summary>
        public override void M_click(){
        }
        
        public override void M_mouse_move(){
        }
        
        public override void M_mouse_down(){
        }
        
        public override void M_mouse_up(){
        }
        
        public override void M_mouse_double_click(){
        }
        
        public override bool M_mouse_wheel(){
            return false;
        }
        
        public override void M_enter(){
        }
        
        public override void M_leave(){
        }
        
        public override void M_paint(){
        }
        
        public override void M_paint_item(){
        }
        
        public override void M_Set_default(RO X_Def){
        }
        
        public override void M_Set_cancel(RO X_Canc){
        }
        
        /// <summary>
        /// The popup point and mouse position are the NONE point, and the mouse button and wheel
        /// amounts are 0.
        /// </summary>
        public override RO M_Get_popup_point(){
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
        
        public override byte M_mouse_button(){
            return 0;
        }
        
        public override RO M_mouse(){
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
        
        public override double M_vertical_wheel(){
            return 0.0;
        }
        
        public override double M_horizontal_wheel(){
            return 0.0;
        }
        
        public override byte M_key_down(){
            return 0;
        }
        
        public override byte M_key_up(){
            return 0;
        }
        
        public override byte M_key_press(){
            return 0;
        }
        
        public override void M_timer(){
        }
        
        public override void M_moved(){
        }
        
        public override void M_resize(){
        }
        
        public override void M_value_change(){
        }
        
        public override void M_Notify_value_change(RO X_C){
        }
        
        public override void M_selection_change(){
        }
        
        /// <summary>
        /// Reports no change in progress; M_Any_change notifies nothing.
        /// </summary>
        public override bool M_In_any_change(){
            return false;
        }
        
        public override void M_Any_change(){
        }
        
        public override void M_Suspend_layout(){
        }
        
        public override void M_resume_layout(){
        }
        
        public override bool M_disabled(){
            return false;
        }
        
        public override bool M_hidden_control(){
            return false;
        }
        
        public override void M_scrolled(){
        }
        
        /// <summary>
        /// Gives the NONE long-operation object, and the start and end notifications that follow
        /// are dropped.
        /// </summary>
        public override RO M_Long_operation(){
            return C_Long_operation.NoneObj_C_Long_operation.hard_link;
        }
        
        public override void M_operation_started(byte X_Kind, RO X_Sender){
        }
        
        public override void M_operation_ended(byte X_Kind){
        }
        
        public override void M_enable(bool X_E){
        }
        
        /// <summary>
        /// Bounds are neither saved nor restored, and the application, section and key names are
        /// not used.
        /// </summary>
        public override void M_Save_bounds(string X_App, string X_Section, string X_What){
        }
        
        public override void M_Restore_bounds(string X_App, string X_Section, string X_What){
        }
        
        /// <summary>
        /// State reads 0 whatever was passed to M_Set_state.
        /// </summary>
        public override byte M_State(){
            return 0;
        }
        
        public override void M_Set_state(byte X_Value){
        }
        
        public override void M_Process(){
        }
        
        public override void M_ready(string X_Result_to_set){
        }
        
        /// <summary>
        /// Returns an empty string at once without showing a form or waiting; X_Parent is not used.
        /// </summary>
        public override string M_Show_modal(RO X_Parent){
            return "";
        }
        
        public override void M_Get_info(){
        }
        
        /// <summary>
        /// The version layout text is empty.
        /// </summary>
        public override string M_version_layout(){
            return "";
        }
        
    }//cls
}//nam
