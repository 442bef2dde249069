/*
 * Holds the settings of one form or control entry (kind, class and name, geometry, behavior flags,
 * text, dialog and font options) and exposes them by numeric index through the AL4_object RTTI
 * overrides. Indexes 0 to 55 follow the order of the instance fields, and 56 stands for the static
 * DATA array. Field names, type info, string reads and the four typed setters all share that
 * numbering. New links an object, points Write at itself and fills defaults, while New_nofields
 * skips the defaults. init_class_C_Info_control must run before New, because the defaults refer to
 * the shared NONE instance it creates.
 */
using AL4;

namespace AL4_project
{
public class C_Info_control: AL4_object
{
	public static int First_localize_item;
	/// <summary>
	/// Null until init_class_C_Info_control runs. After that, its hard link is the default
	/// reference that Do_init_fields uses, and it is what NONE_obj_instance returns.
	/// </summary>
	public static C_Info_control NoneObj_C_Info_control;
	/// <summary>
	/// Receives the writes made through the NONE instance's Write property, so those writes leave
	/// the NONE instance itself unchanged.
	/// </summary>
	public static C_Info_control DummyObj_C_Info_control;
	public static string[] Names_E_item_kind;
	/// <summary>
	/// Values of F_Kind (Names_E_item_kind), F_Layout (C_Form.Names_E_layout: TOP, BOTTOM),
	/// F_Controls_layout (C_Form.Names_E_controls_layout) and F_Form_positioning
	/// (C_Form.Names_E_positioning).
	/// </summary>
	public static class E_kind { public const byte E_Separator = 2; }
	public static class E_layout { public const byte E_Vert = 3, E_Horizo = 4; }
	public static class E_controls_layout { public const byte E_Normal = 0; }
	public static class E_positioning { public const byte E_Screen_center = 1; }
	public byte F_Kind;
	new public string F_Class = "";
	public string F_Name = "";
	public string F_Alias = "";
	public byte F_Layout;
	/// <summary>
	/// New gives each object its own St_rect here. Objects built by New_nofields leave this field
	/// null.
	/// </summary>
	public Ref_obj F_Bounds;
	public double F_Label_width;
	public byte F_Form_sizing;
	public byte F_Form_positioning;
	public bool F_Custom_size;
	public bool F_Is_splitter;
	public string F_Direction = "";
	public string F_Nested_in = "";
	/// <summary>
	/// Defaults to the NONE hard link rather than null. None of the typed RTTI setters in this
	/// class writes it.
	/// </summary>
	public Ref_obj F_Nesting_in_;
	public bool F_Generated_column;
	public double F_Add_w;
	public double F_Add_h;
	public bool F_Auto_arrange;
	public bool F_Can_hide;
	public bool F_Grayable;
	public byte F_Border_style;
	public bool F_Vertical_scroll;
	public bool F_Horizontal_scroll;
	public byte F_Controls_layout;
	public bool F_Default_button;
	public bool F_Cancel_button;
	public string F_Text = "";
	public bool F_Checked_checkbox;
	public int F_Interval;
	public bool F_Active;
	public int F_Max_length;
	public bool F_Read_only;
	public bool F_Focusable;
	public bool F_Anchor_bottom;
	public string F_Password_char = "";
	public bool F_Multiselect;
	public int F_Radio_group;
	public bool F_Like_button;
	public string F_Title = "";
	public bool F_Save_dialog;
	public string F_Default_ext = "";
	public string F_Filter = "";
	public string F_Foreground = "";
	public string F_Background = "";
	public string F_Font_face = "";
	public double F_Font_size;
	public string F_Font_styles = "";
	public bool F_Custom_font;
	public string F_Constructor = "";
	public Ref_obj F_Cell;
	/// <summary>
	/// Weak dynamic array created around the NONE link. RTTI reports its live Count for index 50
	/// with What 4.
	/// </summary>
	public DynAObjWeak F_Child_;
	public Ref_obj F_Draw_bounds;
	public double F_Total_width;
	public double F_Total_height;
	public string F_Options = "";
	public int F_Group_del;


	/// <summary>
	/// Class-wide constant that is the same for every instance, including the NONE and dummy ones.
	/// It reads no field.
	/// </summary>
	public override int RTTI_object_type()
	{
		return 87;
	}


	/// <summary>
	/// Counts the 56 instance fields plus the static DATA entry at index 56, so valid indexes run
	/// from 0 to 56. Every switch below must keep this exact numbering, so a field added or
	/// reordered here has to be mirrored in all of them.
	/// </summary>
	public override int RTTI_object_field_count()
	{
		return 57;
	}


	/// <summary>
	/// Names are the field names without the F_ prefix, in declaration order, and DATA keeps its
	/// own name. Any index outside 0 to 56, including a negative one, yields an empty string rather
	/// than an exception.
	/// </summary>
	public override string RTTI_object_field_name(int index)
	{
		switch (index)
		{
		case 0:
			return "Kind";
		case 1:
			return "Class";
		case 2:
			return "Name";
		case 3:
			return "Alias";
		case 4:
			return "Layout";
		case 5:
			return "Bounds";
		case 6:
			return "Label_width";
		case 7:
			return "Form_sizing";
		case 8:
			return "Form_positioning";
		case 9:
			return "Custom_size";
		case 10:
			return "Is_splitter";
		case 11:
			return "Direction";
		case 12:
			return "Nested_in";
		case 13:
			return "Nesting_in_";
		case 14:
			return "Generated_column";
		case 15:
			return "Add_w";
		case 16:
			return "Add_h";
		case 17:
			return "Auto_arrange";
		case 18:
			return "Can_hide";
		case 19:
			return "Grayable";
		case 20:
			return "Border_style";
		case 21:
			return "Vertical_scroll";
		case 22:
			return "Horizontal_scroll";
		case 23:
			return "Controls_layout";
		case 24:
			return "Default_button";
		case 25:
			return "Cancel_button";
		case 26:
			return "Text";
		case 27:
			return "Checked_checkbox";
		case 28:
			return "Interval";
		case 29:
			return "Active";
		case 30:
			return "Max_length";
		case 31:
			return "Read_only";
		case 32:
			return "Focusable";
		case 33:
			return "Anchor_bottom";
		case 34:
			return "Password_char";
		case 35:
			return "Multiselect";
		case 36:
			return "Radio_group";
		case 37:
			return "Like_button";
		case 38:
			return "Title";
		case 39:
			return "Save_dialog";
		case 40:
			return "Default_ext";
		case 41:
			return "Filter";
		case 42:
			return "Foreground";
		case 43:
			return "Background";
		case 44:
			return "Font_face";
		case 45:
			return "Font_size";
		case 46:
			return "Font_styles";
		case 47:
			return "Custom_font";
		case 48:
			return "Constructor";
		case 49:
			return "Cell";
		case 50:
			return "Child_";
		case 51:
			return "Draw_bounds";
		case 52:
			return "Total_width";
		case 53:
			return "Total_height";
		case 54:
			return "Options";
		case 55:
			return "Group_del";
		case 56:
			return "DATA";
		}
		return "";
	}


	/// <summary>
	/// Looks up a small table per field, where What selects one of five facts from 0 to 4. What 3
	/// gives 1 for every field. What 1 gives 1 only for Child_ and DATA, What 2 only for DATA, and
	/// What 4 returns a live element count for those two and 0 for all others. The What 0 value is
	/// shared by fields of one C# type, for instance 5 on every string field and DATA and 1 on
	/// every bool field, while each byte field carries its own value. An unknown index or What
	/// falls through to the final 0.
	/// </summary>
	public override int RTTI_object_info_field(int index, int What)
	{
		switch (index)
		{
		case 0:
			switch (What)
			{
			case 0:
				return 163;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 1:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 2:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 3:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 4:
			switch (What)
			{
			case 0:
				return 114;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 5:
			switch (What)
			{
			case 0:
				return 134;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 6:
			switch (What)
			{
			case 0:
				return 4;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 7:
			switch (What)
			{
			case 0:
				return 112;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 8:
			switch (What)
			{
			case 0:
				return 111;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 9:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 10:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 11:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 12:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 13:
			switch (What)
			{
			case 0:
				return 86;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 14:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 15:
			switch (What)
			{
			case 0:
				return 4;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 16:
			switch (What)
			{
			case 0:
				return 4;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 17:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 18:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 19:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 20:
			switch (What)
			{
			case 0:
				return 138;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 21:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 22:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 23:
			switch (What)
			{
			case 0:
				return 115;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 24:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 25:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 26:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 27:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 28:
			switch (What)
			{
			case 0:
				return 3;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 29:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 30:
			switch (What)
			{
			case 0:
				return 3;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 31:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 32:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 33:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 34:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 35:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 36:
			switch (What)
			{
			case 0:
				return 3;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 37:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 38:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 39:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 40:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 41:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 42:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 43:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 44:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 45:
			switch (What)
			{
			case 0:
				return 4;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 46:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 47:
			switch (What)
			{
			case 0:
				return 1;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 48:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 49:
			switch (What)
			{
			case 0:
				return 171;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 50:
			switch (What)
			{
			case 0:
				return 86;
			case 1:
				return 1;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				// Read live, so the result follows items added to or removed from F_Child_.
				// F_Child_ must be non-null at this point.
				return F_Child_.Count;
			}
			break;
		case 51:
			switch (What)
			{
			case 0:
				return 134;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 52:
			switch (What)
			{
			case 0:
				return 4;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 53:
			switch (What)
			{
			case 0:
				return 4;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 54:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 55:
			switch (What)
			{
			case 0:
				return 3;
			case 1:
				return 0;
			case 2:
				return 0;
			case 3:
				return 1;
			case 4:
				return 0;
			}
			break;
		case 56:
			switch (What)
			{
			case 0:
				return 5;
			case 1:
				return 1;
			case 2:
				return 1;
			case 3:
				return 1;
			case 4:
				// Reads the static DATA, so every instance reports the same count.
				return DATA.Count;
			}
			break;
		}
		return 0;
	}


	/// <summary>
	/// Returns the value only for string fields. Every other index, including DATA at 56 and
	/// unknown indexes, gives an empty string, so an empty result cannot tell a blank string field
	/// from a non-string one. Index_in_array is not used.
	/// </summary>
	public override string RTTI_object_get_string(int index, int Index_in_array)
	{
		switch (index)
		{
		case 0:
			return "";
		case 1:
			return F_Class;
		case 2:
			return F_Name;
		case 3:
			return F_Alias;
		case 4:
			return "";
		case 5:
			return "";
		case 6:
			return "";
		case 7:
			return "";
		case 8:
			return "";
		case 9:
			return "";
		case 10:
			return "";
		case 11:
			return F_Direction;
		case 12:
			return F_Nested_in;
		case 13:
			return "";
		case 14:
			return "";
		case 15:
			return "";
		case 16:
			return "";
		case 17:
			return "";
		case 18:
			return "";
		case 19:
			return "";
		case 20:
			return "";
		case 21:
			return "";
		case 22:
			return "";
		case 23:
			return "";
		case 24:
			return "";
		case 25:
			return "";
		case 26:
			return F_Text;
		case 27:
			return "";
		case 28:
			return "";
		case 29:
			return "";
		case 30:
			return "";
		case 31:
			return "";
		case 32:
			return "";
		case 33:
			return "";
		case 34:
			return F_Password_char;
		case 35:
			return "";
		case 36:
			return "";
		case 37:
			return "";
		case 38:
			return F_Title;
		case 39:
			return "";
		case 40:
			return F_Default_ext;
		case 41:
			return F_Filter;
		case 42:
			return F_Foreground;
		case 43:
			return F_Background;
		case 44:
			return F_Font_face;
		case 45:
			return "";
		case 46:
			return F_Font_styles;
		case 47:
			return "";
		case 48:
			return F_Constructor;
		case 49:
			return "";
		case 50:
			return "";
		case 51:
			return "";
		case 52:
			return "";
		case 53:
			return "";
		case 54:
			return F_Options;
		case 55:
			return "";
		case 56:
			return "";
		}
		return "";
	}


	/// <summary>
	/// Writes only the bool fields and then reports true. For any other index it returns false and
	/// leaves the object unchanged. Index_in_array is ignored, so the result alone shows whether an
	/// index holds a bool.
	/// </summary>
	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
	{
		switch (index)
		{
		case 0:
			return false;
		case 1:
			return false;
		case 2:
			return false;
		case 3:
			return false;
		case 4:
			return false;
		case 5:
			return false;
		case 6:
			return false;
		case 7:
			return false;
		case 8:
			return false;
		case 9:
			F_Custom_size = Value;
			return true;
		case 10:
			F_Is_splitter = Value;
			return true;
		case 11:
			return false;
		case 12:
			return false;
		case 13:
			return false;
		case 14:
			F_Generated_column = Value;
			return true;
		case 15:
			return false;
		case 16:
			return false;
		case 17:
			F_Auto_arrange = Value;
			return true;
		case 18:
			F_Can_hide = Value;
			return true;
		case 19:
			F_Grayable = Value;
			return true;
		case 20:
			return false;
		case 21:
			F_Vertical_scroll = Value;
			return true;
		case 22:
			F_Horizontal_scroll = Value;
			return true;
		case 23:
			return false;
		case 24:
			F_Default_button = Value;
			return true;
		case 25:
			F_Cancel_button = Value;
			return true;
		case 26:
			return false;
		case 27:
			F_Checked_checkbox = Value;
			return true;
		case 28:
			return false;
		case 29:
			F_Active = Value;
			return true;
		case 30:
			return false;
		case 31:
			F_Read_only = Value;
			return true;
		case 32:
			F_Focusable = Value;
			return true;
		case 33:
			F_Anchor_bottom = Value;
			return true;
		case 34:
			return false;
		case 35:
			F_Multiselect = Value;
			return true;
		case 36:
			return false;
		case 37:
			F_Like_button = Value;
			return true;
		case 38:
			return false;
		case 39:
			F_Save_dialog = Value;
			return true;
		case 40:
			return false;
		case 41:
			return false;
		case 42:
			return false;
		case 43:
			return false;
		case 44:
			return false;
		case 45:
			return false;
		case 46:
			return false;
		case 47:
			F_Custom_font = Value;
			return true;
		case 48:
			return false;
		case 49:
			return false;
		case 50:
			return false;
		case 51:
			return false;
		case 52:
			return false;
		case 53:
			return false;
		case 54:
			return false;
		case 55:
			return false;
		case 56:
			return false;
		}
		return false;
	}


	/// <summary>
	/// Handles both the int fields and the byte fields (Kind, Layout, Form_sizing,
	/// Form_positioning, Border_style, Controls_layout). The byte fields are narrowed by a cast.
	/// </summary>
	public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
	{
		switch (index)
		{
		case 0:
			// In the default unchecked context the cast keeps only the low 8 bits, so 259 is
			// stored as 3 and -1 as 255. No range check is made against the E_ constants.
			F_Kind = (byte)Value;
			return true;
		case 1:
			return false;
		case 2:
			return false;
		case 3:
			return false;
		case 4:
			F_Layout = (byte)Value;
			return true;
		case 5:
			return false;
		case 6:
			return false;
		case 7:
			F_Form_sizing = (byte)Value;
			return true;
		case 8:
			F_Form_positioning = (byte)Value;
			return true;
		case 9:
			return false;
		case 10:
			return false;
		case 11:
			return false;
		case 12:
			return false;
		case 13:
			return false;
		case 14:
			return false;
		case 15:
			return false;
		case 16:
			return false;
		case 17:
			return false;
		case 18:
			return false;
		case 19:
			return false;
		case 20:
			F_Border_style = (byte)Value;
			return true;
		case 21:
			return false;
		case 22:
			return false;
		case 23:
			F_Controls_layout = (byte)Value;
			return true;
		case 24:
			return false;
		case 25:
			return false;
		case 26:
			return false;
		case 27:
			return false;
		case 28:
			// Interval, Max_length, Radio_group and Group_del take Value unchanged, negative
			// numbers included.
			F_Interval = Value;
			return true;
		case 29:
			return false;
		case 30:
			F_Max_length = Value;
			return true;
		case 31:
			return false;
		case 32:
			return false;
		case 33:
			return false;
		case 34:
			return false;
		case 35:
			return false;
		case 36:
			F_Radio_group = Value;
			return true;
		case 37:
			return false;
		case 38:
			return false;
		case 39:
			return false;
		case 40:
			return false;
		case 41:
			return false;
		case 42:
			return false;
		case 43:
			return false;
		case 44:
			return false;
		case 45:
			return false;
		case 46:
			return false;
		case 47:
			return false;
		case 48:
			return false;
		case 49:
			return false;
		case 50:
			return false;
		case 51:
			return false;
		case 52:
			return false;
		case 53:
			return false;
		case 54:
			return false;
		case 55:
			F_Group_del = Value;
			return true;
		case 56:
			return false;
		}
		return false;
	}


	/// <summary>
	/// Writes the six double fields: Label_width, Add_w, Add_h, Font_size, Total_width and
	/// Total_height. Other indexes return false. The reference fields Bounds, Nesting_in_, Cell,
	/// Child_ and Draw_bounds have no setter in any of the four typed setters.
	/// </summary>
	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
	{
		switch (index)
		{
		case 0:
			return false;
		case 1:
			return false;
		case 2:
			return false;
		case 3:
			return false;
		case 4:
			return false;
		case 5:
			return false;
		case 6:
			F_Label_width = Value;
			return true;
		case 7:
			return false;
		case 8:
			return false;
		case 9:
			return false;
		case 10:
			return false;
		case 11:
			return false;
		case 12:
			return false;
		case 13:
			return false;
		case 14:
			return false;
		case 15:
			F_Add_w = Value;
			return true;
		case 16:
			F_Add_h = Value;
			return true;
		case 17:
			return false;
		case 18:
			return false;
		case 19:
			return false;
		case 20:
			return false;
		case 21:
			return false;
		case 22:
			return false;
		case 23:
			return false;
		case 24:
			return false;
		case 25:
			return false;
		case 26:
			return false;
		case 27:
			return false;
		case 28:
			return false;
		case 29:
			return false;
		case 30:
			return false;
		case 31:
			return false;
		case 32:
			return false;
		case 33:
			return false;
		case 34:
			return false;
		case 35:
			return false;
		case 36:
			return false;
		case 37:
			return false;
		case 38:
			return false;
		case 39:
			return false;
		case 40:
			return false;
		case 41:
			return false;
		case 42:
			return false;
		case 43:
			return false;
		case 44:
			return false;
		case 45:
			F_Font_size = Value;
			return true;
		case 46:
			return false;
		case 47:
			return false;
		case 48:
			return false;
		case 49:
			return false;
		case 50:
			return false;
		case 51:
			return false;
		case 52:
			F_Total_width = Value;
			return true;
		case 53:
			F_Total_height = Value;
			return true;
		case 54:
			return false;
		case 55:
			return false;
		case 56:
			return false;
		}
		return false;
	}


	/// <summary>
	/// String fields are stored through break, which ends on the final return true; index 0 and
	/// other non-string indexes exit earlier with false, without writing.
	/// </summary>
	public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
	{
		switch (index)
		{
		case 0:
			return false;
		case 1:
			F_Class = Value;
			break;
		case 2:
			F_Name = Value;
			break;
		case 3:
			F_Alias = Value;
			break;
		case 4:
			return false;
		case 5:
			return false;
		case 6:
			return false;
		case 7:
			return false;
		case 8:
			return false;
		case 9:
			return false;
		case 10:
			return false;
		case 11:
			F_Direction = Value;
			break;
		case 12:
			F_Nested_in = Value;
			break;
		case 13:
			return false;
		case 14:
			return false;
		case 15:
			return false;
		case 16:
			return false;
		case 17:
			return false;
		case 18:
			return false;
		case 19:
			return false;
		case 20:
			return false;
		case 21:
			return false;
		case 22:
			return false;
		case 23:
			return false;
		case 24:
			return false;
		case 25:
			return false;
		case 26:
			F_Text = Value;
			break;
		case 27:
			return false;
		case 28:
			return false;
		case 29:
			return false;
		case 30:
			return false;
		case 31:
			return false;
		case 32:
			return false;
		case 33:
			return false;
		case 34:
			F_Password_char = Value;
			break;
		case 35:
			return false;
		case 36:
			return false;
		case 37:
			return false;
		case 38:
			F_Title = Value;
			break;
		case 39:
			return false;
		case 40:
			F_Default_ext = Value;
			break;
		case 41:
			F_Filter = Value;
			break;
		case 42:
			F_Foreground = Value;
			break;
		case 43:
			F_Background = Value;
			break;
		case 44:
			F_Font_face = Value;
			break;
		case 45:
			return false;
		case 46:
			F_Font_styles = Value;
			break;
		case 47:
			return false;
		case 48:
			F_Constructor = Value;
			break;
		case 49:
			return false;
		case 50:
			return false;
		case 51:
			return false;
		case 52:
			return false;
		case 53:
			return false;
		case 54:
			F_Options = Value;
			break;
		case 55:
			return false;
		case 56:
			return false;
		// Catches negative and out-of-range indexes, which would otherwise reach the return true
		// below without having written anything.
		default:
			return false;
		}
		// Reached only through a break case, each of which has already written its field. An empty
		// or null Value is stored as given.
		return true;
	}


	/// <summary>
	/// Typed view of the inherited write target. New and New_nofields point it at the object
	/// itself, and init_class_C_Info_control points the NONE instance's target at the dummy. The
	/// getter throws InvalidCastException if write holds a non-null object of another type.
	/// </summary>
	public C_Info_control Write
	{
		get
		{
			return (C_Info_control)write;
		}
		set
		{
			write = value;
		}
	}


	/// <summary>
	/// The order of steps matters: both links exist before Write is set, and Write is set before
	/// Do_init_fields runs. It returns the hard link, not the object, and callers reach the
	/// instance through its Obj member, as New_owned does.
	/// </summary>
	new public static Ref_obj New()
	{
		C_Info_control Result;
		Result = new C_Info_control();
		Result.hard_link = new Ref_obj(Result, 0);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		// Reads NoneObj_C_Info_control.hard_link, so calling New before init_class_C_Info_control
		// throws a NullReferenceException.
		Do_init_fields(Result);
		return Result.hard_link;
	}


	/// <summary>
	/// Resets every instance field, including those that already have initializers at their
	/// declaration. It allocates three fresh objects, two St_rect for Bounds and Draw_bounds and
	/// one St_cell for Cell, so no two instances share them. Nesting_in_ and the Child_ array start
	/// from the NONE link instead of null.
	/// </summary>
	public static void Do_init_fields(C_Info_control Result)
	{
		Result.F_Kind = 0;
		Result.F_Class = "";
		Result.F_Name = "";
		Result.F_Alias = "";
		Result.F_Layout = 0;
		Result.F_Bounds = (Ref_obj)C_Geometry.St_rect.New();
		Result.F_Label_width = 0;
		Result.F_Form_sizing = 0;
		Result.F_Form_positioning = 0;
		Result.F_Custom_size = false;
		Result.F_Is_splitter = false;
		Result.F_Direction = "";
		Result.F_Nested_in = "";
		Result.F_Nesting_in_ = NoneObj_C_Info_control.hard_link;
		Result.F_Generated_column = false;
		Result.F_Add_w = 0;
		Result.F_Add_h = 0;
		Result.F_Auto_arrange = false;
		Result.F_Can_hide = false;
		Result.F_Grayable = false;
		Result.F_Border_style = 0;
		Result.F_Vertical_scroll = false;
		Result.F_Horizontal_scroll = false;
		Result.F_Controls_layout = 0;
		Result.F_Default_button = false;
		Result.F_Cancel_button = false;
		Result.F_Text = "";
		Result.F_Checked_checkbox = false;
		Result.F_Interval = 0;
		Result.F_Active = false;
		Result.F_Max_length = 0;
		Result.F_Read_only = false;
		Result.F_Focusable = false;
		Result.F_Anchor_bottom = false;
		Result.F_Password_char = "";
		Result.F_Multiselect = false;
		Result.F_Radio_group = 0;
		Result.F_Like_button = false;
		Result.F_Title = "";
		Result.F_Save_dialog = false;
		Result.F_Default_ext = "";
		Result.F_Filter = "";
		Result.F_Foreground = "";
		Result.F_Background = "";
		Result.F_Font_face = "";
		Result.F_Font_size = 0;
		Result.F_Font_styles = "";
		Result.F_Custom_font = false;
		Result.F_Constructor = "";
		Result.F_Cell = (Ref_obj)C_Report.St_cell.New();
		Result.F_Child_ = new DynAObjWeak(NoneObj_C_Info_control.hard_link);
		Result.F_Draw_bounds = (Ref_obj)C_Geometry.St_rect.New();
		Result.F_Total_width = 0;
		Result.F_Total_height = 0;
		Result.F_Options = "";
		Result.F_Group_del = 0;
	}


	/// <summary>
	/// Links the object like New, except that the hard link is built with 2 instead of 0 and
	/// Do_init_fields is skipped. Strings keep their empty initializers, numbers and bools keep
	/// their defaults, and Bounds, Cell, Draw_bounds, Nesting_in_ and Child_ stay null.
	/// init_class_C_Info_control builds both special instances with it, because New would fail
	/// there while NoneObj_C_Info_control is still null.
	/// </summary>
	public static Ref_obj New_nofields()
	{
		C_Info_control Result;
		Result = new C_Info_control();
		Result.hard_link = new Ref_obj(Result, 2);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		return Result.hard_link;
	}


	/// <summary>
	/// Builds a fully initialized object through New and then calls Owned_by on it with owner, so
	/// New's precondition on init_class_C_Info_control applies here too. It returns the same hard
	/// link that New produced.
	/// </summary>
	public new static Ref_obj New_owned(Ref_obj owner)
	{
		Ref_obj result;
		result = New();
		result.Obj.Owned_by(owner);
		return result;
	}


	/// <summary>
	/// Static, so a single array is shared by all instances. The static constructor sets it, and
	/// RTTI exposes it as index 56.
	/// </summary>
	public static FixAStr DATA;
	/// <summary>
	/// Must run once before any call to New. It creates the NONE instance and its dummy, marks the
	/// NONE one, sets its hard link Count to -1 and redirects its write target to the dummy. Both
	/// instances then get a Noneclass_C_Info_control in DO, replacing the Methods_C_Info_control
	/// that the constructor set.
	/// </summary>
	public static void init_class_C_Info_control()
	{
		NoneObj_C_Info_control = (C_Info_control)(New_nofields().Obj);
		NoneObj_C_Info_control.hard_link.Count = (-(1));
		NoneObj_C_Info_control.Is_NONE_object = true;
		DummyObj_C_Info_control = (C_Info_control)(New_nofields().Obj);
		NoneObj_C_Info_control.write = DummyObj_C_Info_control;
		NoneObj_C_Info_control.DO = (Methods_C_Info_control)new Noneclass_C_Info_control(NoneObj_C_Info_control);
		DummyObj_C_Info_control.DO = (Methods_C_Info_control)new Noneclass_C_Info_control(DummyObj_C_Info_control);
	}


	public override AL4_object NONE_base_obj()
	{
		return null;
	}


	/// <summary>
	/// Every instance, including the NONE one, returns this same shared link, which is also the
	/// default that Do_init_fields uses for Nesting_in_ and Child_.
	/// </summary>
	public override Ref_obj NONE_obj_instance()
	{
		return NoneObj_C_Info_control.hard_link;
	}


	/// <summary>
	/// Casts DO on each read. On the NONE and dummy instances it yields the
	/// Noneclass_C_Info_control set by init_class_C_Info_control.
	/// </summary>
	public Methods_C_Info_control Do
	{
		get
		{
			return (Methods_C_Info_control)DO;
		}
	}

	/// <summary>
	/// Sets only DO. Links, Write and field defaults are left to New or New_nofields, so this
	/// constructor alone does not set hard_link.
	/// </summary>
	public C_Info_control()
	{
		DO = (Methods_C_Info_control)(new Methods_C_Info_control(this));
	}

	/// <summary>
	/// Runs before the class is first used, so DATA and Names_E_item_kind are ready before
	/// init_class_C_Info_control or New runs.
	/// </summary>
	static C_Info_control()
	{
		string[] a = new string[]{""};
		DATA = new FixAStr(a);
		First_localize_item = 0;
		// Each entry is wrapped in single quotes inside the string, and with three entries the
		// valid indexes run from 0 to 2.
		Names_E_item_kind = new string [] {"'FORM'", "'COLUMN'", "'CONTROL'"};
	}

}

}
