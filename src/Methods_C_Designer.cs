/*
 * Supplies the C_Designer-specific behaviour for a form wrapper. The wrapper stores its designer
 * in This_obj and exposes it typed through THIS. Before construction, it fills the F_colors field
 * with a line-separated list of colour choices framed by two localized strings.
 */
namespace AL4_project {
public partial class Methods_C_Designer : Methods_C_Form {
   /// <summary>
   /// Casts on every access, so This_obj must hold a C_Designer or the cast throws
   /// InvalidCastException.
   /// </summary>
   public C_Designer         THIS {
      get {  return ((C_Designer)(This_obj)); }
   }
   public Methods_C_Designer(C_Designer obj_this) {
      This_obj = obj_this;
   }
   /// <summary>
   /// Leaves This_obj unset; THIS then yields null, so THIS.hard_link throws until This_obj is
   /// assigned.
   /// </summary>
   public Methods_C_Designer() {}
   public virtual void M_before_CONSTRUCT() {
      // Writes to the object reached through hard_link.Obj.write rather than to THIS itself; that
      // object must also be a C_Designer.
      C_Designer         object_C_Designer = (C_Designer)THIS.hard_link.Obj.write;
      // Joins entries with CR-LF, with none after the last, giving 47 lines. The first line is the
      // localized string at First_localize_item. Next come 23 {system_color} entries and 22 plain
      // colour names. The last line is the localized string at the following index.
      object_C_Designer.F_colors =
      AL4.AL4_system.Localize_str[C_Designer.First_localize_item] + "\r\n" +
      "{system_color}.'ACTIVE_CAPTION'\r\n" +
      "{system_color}.'ACTIVE_GRADIENT'\r\n" +
      "{system_color}.'ACTIVE_BORDER'\r\n" +
      "{system_color}.'ACTIVE_TEXT'\r\n" +
      "{system_color}.'BUTTON'\r\n" +
      "{system_color}.'BUTTON_TEXT'\r\n" +
      "{system_color}.'BUTTON_HIGHLIGHT'\r\n" +
      "{system_color}.'BUTTON_SHADOW'\r\n" +
      "{system_color}.'DESKTOP'\r\n" +
      "{system_color}.'GRAY_TEXT'\r\n" +
      "{system_color}.'HELP'\r\n" +
      "{system_color}.'HELP_TEXT'\r\n" +
      "{system_color}.'INACTIVE_CAPTION'\r\n" +
      "{system_color}.'INACTIVE_GRADIENT'\r\n" +
      "{system_color}.'INACTIVE_BORDER'\r\n" +
      "{system_color}.'INACTIVE_TEXT'\r\n" +
      "{system_color}.'MENU'\r\n" +
      "{system_color}.'MENU_TEXT'\r\n" +
      "{system_color}.'MENU_HIGHLIGHT'\r\n" +
      "{system_color}.'SCROLLBAR'\r\n" +
      "{system_color}.'WINDOW'\r\n" +
      "{system_color}.'WINDOW_TEXT'\r\n" +
      "{system_color}.'WINDOW_FRAME'\r\n" +
      "BLACK\r\n" +
      "WHITE\r\n" +
      "MAROON\r\n" +
      "GREEN\r\n" +
      "OLIVE\r\n" +
      "NAVY\r\n" +
      "PURPLE\r\n" +
      "TEAL\r\n" +
      "GRAY\r\n" +
      "DK_GRAY\r\n" +
      "SILVER\r\n" +
      "RED\r\n" +
      "LIME\r\n" +
      "YELLOW\r\n" +
      "BLUE\r\n" +
      "FUCHSIA\r\n" +
      "AQUA\r\n" +
      "CYAN\r\n" +
      "BROWN\r\n" +
      "DK_BROWN\r\n" +
      "ORANGE\r\n" +
      "SKY_BLUE\r\n" +
      AL4.AL4_system.Localize_str[1 + C_Designer.First_localize_item];
   }
}
} //end of namespace AL4_project
