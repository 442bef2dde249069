/*
 * Keeps the whole state of a report generator as an AL4 runtime object: layout cells and band
 * names, the current cell style, page geometry and margins, and the list of drawing commands and
 * texts it produces. The RTTI_ overrides let the runtime walk the 43 fields by index, ask their
 * type codes and array lengths, and read or write the scalar ones, so the indices in the name
 * switch, the info switch and the setters must stay in step. Objects come from New, New_nofields
 * or New_owned, and the nested structures' init_class methods have to run before New, because
 * Do_init_fields reads their NONE instances. A group of static helpers cuts words into syllables
 * for wrapped text. M_Generate runs one generation pass through the instance's Methods_C_Report in
 * a fixed order.
 */
using AL4;
using System;
using System.Linq;

namespace AL4_project
{
	/// <summary>
	/// Класс для генерации отчетов
	/// </summary>
	public class C_Report : AL4_object
	{
		public static int First_localize_item = 0;
		/// <summary>
		/// Shared NONE and dummy reports, created by init_class_C_Report; both stay null until that
		/// method runs.
		/// </summary>
		public static C_Report NoneObj_C_Report, DummyObj_C_Report;
		/// <summary>
		/// Display names for the byte values of the wrap, text-align, vertical-align, move,
		/// page-size and command-kind settings, indexed by the byte value itself; each name is
		/// stored with its single quotes.
		/// </summary>
		public static string[] Names_E_wrap = new string[]{"'NO_WRAP'","'WRAP_WORDS'","'WRAP_SYLLABELS'"};
		public static string[] Names_E_align_text = new string[]{"'LEFT'","'RIGHT'","'CENTER'","'JUSTIFY'"};
		public static string[] Names_E_vertical_align = new string[]{"'TOP'","'BOTTOM'","'CENTER_VERTICAL'"};
		public static string[] Names_E_move_pos = new string[]{"'NOT_MOVE'","'MOVE_DOWN'","'MOVE_RIGHT'"};
		public static string[] Names_E_page_size = new string[]{"'A4'","'A3'","'A5'","'CUSTOM_SIZE'"};
		public static string[] Names_E_kind_command = new string[]{"'RECT'","'LINE'","'TEXT'","'COUNT'"};
		/// <summary>
		/// Values of the byte fields above, by their position in the Names_E_ arrays: command kinds
		/// (Names_E_kind_command), relative moves (Names_E_move_pos), wrapping (Names_E_wrap) and page
		/// formats (Names_E_page_size).
		/// </summary>
		public static class C_Report_commands { public const byte Fill = 0, Stroke = 1, Text = 2, Pager = 3; }
		public static class C_Relative_move { public const byte Down = 1, Right = 2; }
		public static class C_Wrapping { public const byte Syllabels = 2; }
		public static class C_Page_format { public const byte Ax_P = 0; }
		public AL4.DynAStr F_all_font_faces;
		public AL4.DynAStr F_Band_names;
		public AL4.DynAObjHard F_Cells;
		public AL4.DynAStr F_Values;
		public double F_cell_border;
		public double F_external_border;
		public byte F_wrapping;
		public bool F_scale_down;
		public bool F_scale_up;
		public byte F_aligning;
		public byte F_vertical_align;
		public double F_font_size;
		public int F_font_style;
		public int F_foreground;
		public int F_background;
		public AL4.Ref_obj F_margins;
		public int F_Current;
		/// <summary>
		/// Exposed to RTTI under the short name OK (index 20), while the other F_ fields appear
		/// under their own name without the F_ prefix.
		/// </summary>
		public bool F_OK_if_last_change_was_successful;
		public AL4.Ref_obj F_Canvas;
		public bool F_line_ex;
		public bool F_make_commands;
		public int F_index_cell;
		public bool F_Syllabels_second;
		public AL4.Ref_obj F_out_r;
		public AL4.DynAReal F_height_to_restore_band;
		public AL4.DynAInt F_band_to_restore_height;
		public double F_page_width;
		public double F_page_height;
		public bool F_Landscape;
		public double F_page_margin_left;
		public double F_page_margin_right;
		public double F_page_margin_top;
		public double F_page_margin_bottom;
		public AL4.DynAObjHard F_page_attr;
		public int F_page;
		public int F_last_page;
		public AL4.Ref_obj F_Position;
		public AL4.DynAObjHard F_all_commands;
		public AL4.DynAStr F_all_text;
		/// <summary>
		/// These initializers run even for objects made by New_nofields, which skips
		/// Do_init_fields, so the three string fields are never left null at creation.
		/// </summary>
		public string F_Title="";
		public string F_sides="";
		public string F_font_face="";
		/// <summary>
		/// Static, so one array is shared by every report; it is RTTI field 42 and the only field
		/// for which RTTI_object_info_field answers 1 to What 2.
		/// </summary>
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});

		public override int RTTI_object_type () {return 89;}

		/// <summary>
		/// Must equal the number of names in RTTI_object_field_name (indices 0 to 42); a new field
		/// needs this count, the name switch, the info switch and the matching getter or setter
		/// updated together.
		/// </summary>
		public override int RTTI_object_field_count ()
		{
			return 43;
		}

		/// <summary>
		/// Maps a field index to its RTTI name; any index outside 0 to 42 gives an empty string.
		/// </summary>
		public override string RTTI_object_field_name (int index)
		{
			switch(index)
			{
				case 0: return "Title";
				case 1: return "all_font_faces";
				case 2: return "Band_names";
				case 3: return "Cells";
				case 4: return "Values";
				case 5: return "cell_border";
				case 6: return "external_border";
				case 7: return "sides";
				case 8: return "wrapping";
				case 9: return "scale_down";
				case 10: return "scale_up";
				case 11: return "aligning";
				case 12: return "vertical_align";
				case 13: return "font_face";
				case 14: return "font_size";
				case 15: return "font_style";
				case 16: return "foreground";
				case 17: return "background";
				case 18: return "margins";
				case 19: return "Current";
				case 20: return "OK";
				case 21: return "Canvas";
				case 22: return "line_ex";
				case 23: return "make_commands";
				case 24: return "index_cell";
				case 25: return "Syllabels_second";
				case 26: return "out_r";
				case 27: return "height_to_restore_band";
				case 28: return "band_to_restore_height";
				case 29: return "page_width";
				case 30: return "page_height";
				case 31: return "Landscape";
				case 32: return "page_margin_left";
				case 33: return "page_margin_right";
				case 34: return "page_margin_top";
				case 35: return "page_margin_bottom";
				case 36: return "page_attr";
				case 37: return "page";
				case 38: return "last_page";
				case 39: return "Position";
				case 40: return "all_commands";
				case 41: return "all_text";
				case 42: return "DATA";
			}
			return "";
		}

		/// <summary>
		/// Answers five questions per field, chosen by What 0 to 4; any other index or What falls
		/// through to 0. In the shown cases What 0 gives a type code (5 for strings and string
		/// arrays, 4 for double, 3 for int, 1 for bool, other codes for the byte settings and
		/// structure fields), What 1 is 1 exactly for the array fields, and What 4 returns those
		/// arrays' current Count.
		/// </summary>
		public override int RTTI_object_info_field (int index, int What)
		{
			
			
			if(index==0)
			{
				{int __SelectTemp31=What;
				
				
				if(__SelectTemp31==0) {return 5;}
				
				
				else if(__SelectTemp31==1) {return 0;}
				
				
				else if(__SelectTemp31==2) {return 0;}
				
				
				else if(__SelectTemp31==3) {return 1;}
				
				
				else if(__SelectTemp31==4) {return 0;}}
				
			}
			
			
			else if(index==1)
			{
				{int __SelectTemp32=What;
				
				
				if(__SelectTemp32==0) {return 5;}
				
				
				else if(__SelectTemp32==1) {return 1;}
				
				
				else if(__SelectTemp32==2) {return 0;}
				
				
				else if(__SelectTemp32==3) {return 0;}
				
				
				else if(__SelectTemp32==4) {return F_all_font_faces.Count;}}
				
			}
			
			
			else if(index==2)
			{
				{int __SelectTemp33=What;
				
				
				if(__SelectTemp33==0) {return 5;}
				
				
				else if(__SelectTemp33==1) {return 1;}
				
				
				else if(__SelectTemp33==2) {return 0;}
				
				
				else if(__SelectTemp33==3) {return 1;}
				
				
				else if(__SelectTemp33==4) {return F_Band_names.Count;}}
				
			}
			
			
			else if(index==3)
			{
				{int __SelectTemp34=What;
				
				
				// Cells, page_attr (index 36) and all_commands (index 40) each report their own
				// element code, 171, 172 and 173, and their live element count under What 4.
				if(__SelectTemp34==0) {return 171;}
				
				
				else if(__SelectTemp34==1) {return 1;}
				
				
				else if(__SelectTemp34==2) {return 0;}
				
				
				else if(__SelectTemp34==3) {return 1;}
				
				
				else if(__SelectTemp34==4) {return F_Cells.Count;}}
				
			}
			
			
			else if(index==4)
			{
				{int __SelectTemp35=What;
				
				
				if(__SelectTemp35==0) {return 5;}
				
				
				else if(__SelectTemp35==1) {return 1;}
				
				
				else if(__SelectTemp35==2) {return 0;}
				
				
				else if(__SelectTemp35==3) {return 1;}
				
				
				else if(__SelectTemp35==4) {return F_Values.Count;}}
				
			}
			
			
			else if(index==5)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==6)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==7)
			{
				{int __SelectTemp38=What;
				
				
				if(__SelectTemp38==0) {return 5;}
				
				
				else if(__SelectTemp38==1) {return 0;}
				
				
				else if(__SelectTemp38==2) {return 0;}
				
				
				else if(__SelectTemp38==3) {return 0;}
				
				
				else if(__SelectTemp38==4) {return 0;}}
				
			}
			
			
			else if(index==8)
			{
				{int __SelectTemp39=What;
				
				
				// wrapping, aligning and vertical_align are bytes that report their own codes 164,
				// 165 and 166 instead of the int code 3, yet RTTI_object_set_int is the setter
				// that stores them.
				if(__SelectTemp39==0) {return 164;}
				
				
				else if(__SelectTemp39==1) {return 0;}
				
				
				else if(__SelectTemp39==2) {return 0;}
				
				
				else if(__SelectTemp39==3) {return 0;}
				
				
				else if(__SelectTemp39==4) {return 0;}}
				
			}
			
			
			else if(index==9)
			{
				{int __SelectTemp40=What;
				
				
				if(__SelectTemp40==0) {return 1;}
				
				
				else if(__SelectTemp40==1) {return 0;}
				
				
				else if(__SelectTemp40==2) {return 0;}
				
				
				else if(__SelectTemp40==3) {return 0;}
				
				
				else if(__SelectTemp40==4) {return 0;}}
				
			}
			
			
			else if(index==10)
			{
				{int __SelectTemp41=What;
				
				
				if(__SelectTemp41==0) {return 1;}
				
				
				else if(__SelectTemp41==1) {return 0;}
				
				
				else if(__SelectTemp41==2) {return 0;}
				
				
				else if(__SelectTemp41==3) {return 0;}
				
				
				else if(__SelectTemp41==4) {return 0;}}
				
			}
			
			
			else if(index==11)
			{
				{int __SelectTemp42=What;
				
				
				if(__SelectTemp42==0) {return 165;}
				
				
				else if(__SelectTemp42==1) {return 0;}
				
				
				else if(__SelectTemp42==2) {return 0;}
				
				
				else if(__SelectTemp42==3) {return 0;}
				
				
				else if(__SelectTemp42==4) {return 0;}}
				
			}
			
			
			else if(index==12)
			{
				{int __SelectTemp43=What;
				
				
				if(__SelectTemp43==0) {return 166;}
				
				
				else if(__SelectTemp43==1) {return 0;}
				
				
				else if(__SelectTemp43==2) {return 0;}
				
				
				else if(__SelectTemp43==3) {return 0;}
				
				
				else if(__SelectTemp43==4) {return 0;}}
				
			}
			
			
			else if(index==13)
			{
				{int __SelectTemp44=What;
				
				
				if(__SelectTemp44==0) {return 5;}
				
				
				else if(__SelectTemp44==1) {return 0;}
				
				
				else if(__SelectTemp44==2) {return 0;}
				
				
				else if(__SelectTemp44==3) {return 0;}
				
				
				else if(__SelectTemp44==4) {return 0;}}
				
			}
			
			
			else if(index==14)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==15)
			{
				switch(What)
				{
					case 0: return 3;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==16)
			{
				switch(What)
				{
					case 0: return 3;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==17)
			{
				switch(What)
				{
					case 0: return 3;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==18)
			{
				switch(What)
				{
					case 0: return 170;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==19)
			{
				{int __SelectTemp54=What;
				
				
				// What 3 answers 1 for Title, Band_names, Cells, Values, Current, OK, Canvas,
				// Syllabels_second, Landscape, Position and DATA, and 0 for every other field.
				if(__SelectTemp54==0) {return 3;}
				
				
				else if(__SelectTemp54==1) {return 0;}
				
				
				else if(__SelectTemp54==2) {return 0;}
				
				
				else if(__SelectTemp54==3) {return 1;}
				
				
				else if(__SelectTemp54==4) {return 0;}}
				
			}
			
			
			else if(index==20)
			{
				{int __SelectTemp55=What;
				
				
				if(__SelectTemp55==0) {return 1;}
				
				
				else if(__SelectTemp55==1) {return 0;}
				
				
				else if(__SelectTemp55==2) {return 0;}
				
				
				else if(__SelectTemp55==3) {return 1;}
				
				
				else if(__SelectTemp55==4) {return 0;}}
				
			}
			
			
			else if(index==21)
			{
				{int __SelectTemp56=What;
				
				
				if(__SelectTemp56==0) {return 14;}
				
				
				else if(__SelectTemp56==1) {return 0;}
				
				
				else if(__SelectTemp56==2) {return 0;}
				
				
				else if(__SelectTemp56==3) {return 1;}
				
				
				else if(__SelectTemp56==4) {return 0;}}
				
			}
			
			
			else if(index==22)
			{
				{int __SelectTemp57=What;
				
				
				if(__SelectTemp57==0) {return 1;}
				
				
				else if(__SelectTemp57==1) {return 0;}
				
				
				else if(__SelectTemp57==2) {return 0;}
				
				
				else if(__SelectTemp57==3) {return 0;}
				
				
				else if(__SelectTemp57==4) {return 0;}}
				
			}
			
			
			else if(index==23)
			{
				{int __SelectTemp58=What;
				
				
				if(__SelectTemp58==0) {return 1;}
				
				
				else if(__SelectTemp58==1) {return 0;}
				
				
				else if(__SelectTemp58==2) {return 0;}
				
				
				else if(__SelectTemp58==3) {return 0;}
				
				
				else if(__SelectTemp58==4) {return 0;}}
				
			}
			
			
			else if(index==24)
			{
				{int __SelectTemp59=What;
				
				
				if(__SelectTemp59==0) {return 3;}
				
				
				else if(__SelectTemp59==1) {return 0;}
				
				
				else if(__SelectTemp59==2) {return 0;}
				
				
				else if(__SelectTemp59==3) {return 0;}
				
				
				else if(__SelectTemp59==4) {return 0;}}
				
			}
			
			
			else if(index==25)
			{
				{int __SelectTemp60=What;
				
				
				if(__SelectTemp60==0) {return 1;}
				
				
				else if(__SelectTemp60==1) {return 0;}
				
				
				else if(__SelectTemp60==2) {return 0;}
				
				
				else if(__SelectTemp60==3) {return 1;}
				
				
				else if(__SelectTemp60==4) {return 0;}}
				
			}
			
			
			else if(index==26)
			{
				switch(What)
				{
					case 0: return 134;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==27)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 1;
					case 2: return 0;
					case 3: return 0;
					// Count is read at call time, so the answer grows as the report fills these
					// lists.
					case 4: return F_height_to_restore_band.Count;}
 			}
			
			
			else if(index==28)
			{
				switch(What)
				{
					case 0: return 3;
					case 1: return 1;
					case 2: return 0;
					case 3: return 0;
					case 4: return F_band_to_restore_height.Count;}
 			}
			
			
			else if(index==29)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==30)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==31)
			{
				{int __SelectTemp76=What;
				
				
				if(__SelectTemp76==0) {return 1;}
				
				
				else if(__SelectTemp76==1) {return 0;}
				
				
				else if(__SelectTemp76==2) {return 0;}
				
				
				else if(__SelectTemp76==3) {return 1;}
				
				
				else if(__SelectTemp76==4) {return 0;}}
				
			}
			
			
			else if(index==32)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==33)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==34)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==35)
			{
				switch(What)
				{
					case 0: return 4;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==36)
			{
				{int __SelectTemp82=What;
				
				
				if(__SelectTemp82==0) {return 172;}
				
				
				else if(__SelectTemp82==1) {return 1;}
				
				
				else if(__SelectTemp82==2) {return 0;}
				
				
				else if(__SelectTemp82==3) {return 0;}
				
				
				else if(__SelectTemp82==4) {return F_page_attr.Count;}}
				
			}
			
			
			else if(index==37)
			{
				switch(What)
				{
					case 0: return 3;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==38)
			{
				switch(What)
				{
					case 0: return 3;
					case 1: return 0;
					case 2: return 0;
					case 3: return 0;
					case 4: return 0;}
 			}
			
			
			else if(index==39)
			{
				switch(What)
				{
					case 0: return 133;
					case 1: return 0;
					case 2: return 0;
					case 3: return 1;
					case 4: return 0;}
 			}
			
			
			else if(index==40)
			{
				{int __SelectTemp88=What;
				
				
				if(__SelectTemp88==0) {return 173;}
				
				
				else if(__SelectTemp88==1) {return 1;}
				
				
				else if(__SelectTemp88==2) {return 0;}
				
				
				else if(__SelectTemp88==3) {return 0;}
				
				
				else if(__SelectTemp88==4) {return F_all_commands.Count;}}
				
			}
			
			
			else if(index==41)
			{
				{int __SelectTemp89=What;
				
				
				if(__SelectTemp89==0) {return 5;}
				
				
				else if(__SelectTemp89==1) {return 1;}
				
				
				else if(__SelectTemp89==2) {return 0;}
				
				
				else if(__SelectTemp89==3) {return 0;}
				
				
				else if(__SelectTemp89==4) {return F_all_text.Count;}}
				
			}
			
			
			else if(index==42)
			{
				{int __SelectTemp90=What;
				
				
				if(__SelectTemp90==0) {return 5;}
				
				
				else if(__SelectTemp90==1) {return 1;}
				
				
				else if(__SelectTemp90==2) {return 1;}
				
				
				else if(__SelectTemp90==3) {return 1;}
				
				
				else if(__SelectTemp90==4) {return DATA.Count;}}
				
			}
			
			
			return 0;
		}

		/// <summary>
		/// Only the three string fields are readable here, Title (0), sides (7) and font_face (13);
		/// Index_in_array is ignored and any other index gives an empty string.
		/// </summary>
		public override string RTTI_object_get_string (int index, int Index_in_array) {{int __SelectTemp91=index;
		
		
		if(__SelectTemp91==0) {return F_Title;}
			
		
		else if(__SelectTemp91==7) {return F_sides;}
			
		
		else if(__SelectTemp91==13) {return F_font_face;}
		}
			return "";}

		/// <summary>
		/// Each setter returns true only when the index names a field of its value type; false
		/// tells the caller nothing was stored. All four ignore Index_in_array and handle no array
		/// field, so arrays cannot be written through them.
		/// </summary>
		public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array) {{int __SelectTemp92=index;
		
		
		if(__SelectTemp92==9) {F_scale_down=Value;
			return true;}
			
		
		else if(__SelectTemp92==10) {F_scale_up=Value;
			return true;}
			
		
		else if(__SelectTemp92==20) {F_OK_if_last_change_was_successful=Value;
			return true;}
			
		
		else if(__SelectTemp92==22) {F_line_ex=Value;
			return true;}
			
		
		else if(__SelectTemp92==23) {F_make_commands=Value;
			return true;}
			
		
		else if(__SelectTemp92==25) {F_Syllabels_second=Value;
			return true;}
			
		
		else if(__SelectTemp92==31) {F_Landscape=Value;
						return true;}
		}
			return false;}

		/// <summary>
		/// For wrapping, aligning and vertical_align the byte cast keeps only the low 8 bits: in
		/// C#'s default unchecked context 300 is stored as 44 and -1 as 255.
		/// </summary>
		public override bool RTTI_object_set_int (int index, int Value, int Index_in_array) {{int __SelectTemp93=index;
		
		
		if(__SelectTemp93==8) {F_wrapping=(byte)Value;
			return true;}
			
		
		else if(__SelectTemp93==11) {F_aligning=(byte)Value;
			return true;}
			
		
		else if(__SelectTemp93==12) {F_vertical_align=(byte)Value;
			return true;}
			
		
		else if(__SelectTemp93==15) {F_font_style=Value;
			return true;}
			
		
		else if(__SelectTemp93==16) {F_foreground=Value;
			return true;}
			
		
		else if(__SelectTemp93==17) {F_background=Value;
			return true;}
			
		
		else if(__SelectTemp93==19) {F_Current=Value;
			return true;}
			
		
		else if(__SelectTemp93==24) {F_index_cell=Value;
			return true;}
			
		
		else if(__SelectTemp93==37) {F_page=Value;
			return true;}
			
		
		else if(__SelectTemp93==38) {F_last_page=Value;
						return true;}
		}
			return false;}

		/// <summary>
		/// Handles the nine double fields: both border widths, font size, page width and height,
		/// and the four page margins.
		/// </summary>
		public override bool RTTI_object_set_real (int index, double Value, int Index_in_array) {{int __SelectTemp94=index;
		
		
		if(__SelectTemp94==5) {F_cell_border=Value;
			return true;}
			
		
		else if(__SelectTemp94==6) {F_external_border=Value;
			return true;}
			
		
		else if(__SelectTemp94==14) {F_font_size=Value;
			return true;}
			
		
		else if(__SelectTemp94==29) {F_page_width=Value;
			return true;}
			
		
		else if(__SelectTemp94==30) {F_page_height=Value;
			return true;}
			
		
		else if(__SelectTemp94==32) {F_page_margin_left=Value;
			return true;}
			
		
		else if(__SelectTemp94==33) {F_page_margin_right=Value;
			return true;}
			
		
		else if(__SelectTemp94==34) {F_page_margin_top=Value;
			return true;}
			
		
		else if(__SelectTemp94==35) {F_page_margin_bottom=Value;
						return true;}
		}
			return false;}

		/// <summary>
		/// Values are stored as given, so a null argument leaves the field null.
		/// </summary>
		public override bool RTTI_object_set_string (int index, string Value, int Index_in_array) {{int __SelectTemp95=index;
		
		
		if(__SelectTemp95==0) {F_Title=Value;
			return true;}
			
		
		else if(__SelectTemp95==7) {F_sides=Value;
			return true;}
			
		
		else if(__SelectTemp95==13) {F_font_face=Value;
						return true;}
		}
			return false;}

		/// <summary>
		/// Typed view of the base write reference. New points it at the object itself, while
		/// init_class_C_Report points the NONE report's write at the dummy report, so anything
		/// written through Write on NONE lands in the dummy.
		/// </summary>
		public C_Report Write
		{
			get {return (C_Report)write;}
			set {write=value;}
		}

		/// <summary>
		/// Normal construction path: hard and weak links are made with flag values 0 and 1, Write
		/// points back to the object and Do_init_fields fills every field; callers keep the
		/// returned hard link, not the object.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_Report New_object;New_object= new C_Report();
			New_object.hard_link=new AL4.Ref_obj(New_object,0);
			New_object.weak_link=new AL4.Ref_obj(New_object,1);
			New_object.Write=New_object;
			Do_init_fields(New_object);
			return New_object.hard_link;
		}
		/// <summary>
		/// Report defaults: cell and external border 1, sides "LRTB", font Arial size 10,
		/// foreground -16777216 (0xFF000000) and background -1 (0xFFFFFFFF), left page margin 56.6
		/// and 28.34 on the other three sides, page size 0 by 0. It reads the NONE links of
		/// St_cell, St_page_attr, St_command and C_Canvas, so their init_class methods must run
		/// first or null links are passed in.
		/// </summary>
		public static void Do_init_fields
					(C_Report Result)
		{
			Result.F_Title="";
			Result.F_all_font_faces=new AL4.DynAStr();
			Result.F_Band_names=new AL4.DynAStr();
			Result.F_Cells=new AL4.DynAObjHard(C_Report.St_cell.NoneObj_St_cell.hard_link);
			Result.F_Values=new AL4.DynAStr();
			Result.F_cell_border=0+1;
			Result.F_external_border=0+1;
			Result.F_sides="LRTB";
			Result.F_wrapping=0;
			Result.F_scale_down=false;
			Result.F_scale_up=false;
			Result.F_aligning=0;
			Result.F_vertical_align=0;
			Result.F_font_face="Arial";
			Result.F_font_size=0+10;
			Result.F_font_style=0;
			Result.F_foreground=-16777216;
			Result.F_background=-1;
			// margins, out_r and Position each get a freshly created structure, so every new
			// report starts with its own instead of sharing one.
			Result.F_margins=C_Report.St_margins.New();
			Result.F_Current=0;
			Result.F_OK_if_last_change_was_successful=false;
			Result.F_Canvas=C_Canvas.NoneObj_C_Canvas.hard_link;
			Result.F_line_ex=false;
			Result.F_make_commands=false;
			Result.F_index_cell=0;
			Result.F_Syllabels_second=false;
			Result.F_out_r=C_Geometry.St_rect.New();
			Result.F_height_to_restore_band=new AL4.DynAReal();
			Result.F_band_to_restore_height=new AL4.DynAInt();
			Result.F_page_width=0;
			Result.F_page_height=0;
			Result.F_Landscape=false;
			Result.F_page_margin_left=0+56.6;
			Result.F_page_margin_right=0+28.34;
			Result.F_page_margin_top=0+28.34;
			Result.F_page_margin_bottom=0+28.34;
			Result.F_page_attr=new AL4.DynAObjHard(C_Report.St_page_attr.NoneObj_St_page_attr.hard_link);
			Result.F_page=0;
			Result.F_last_page=0;
			Result.F_Position=C_Geometry.St_point.New();
			Result.F_all_commands=new AL4.DynAObjHard(C_Report.St_command.NoneObj_St_command.hard_link);
			Result.F_all_text=new AL4.DynAStr();
		}
		/// <summary>
		/// Used for the NONE and dummy objects: the hard link gets flag 2 and Do_init_fields is
		/// skipped, so array and structure fields stay null and numbers zero; apart from links,
		/// Write and DO, only the declaration-initialized strings are set.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_Report New_object;New_object= new C_Report();
			New_object.hard_link=new AL4.Ref_obj(New_object,2);
			New_object.weak_link=new AL4.Ref_obj(New_object,1);
			New_object.Write=New_object;
			return New_object.hard_link;
		}

		/// <summary>
		/// Builds a fully initialized report exactly as New does, then registers it with owner
		/// through Owned_by before handing back the same link.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj New_object=New();
			New_object.Obj.Owned_by(owner);
			return New_object;
		}

		/// <summary>
		/// Four margin values; New starts them all at 0 and Clone copies them by value.
		/// </summary>
		public class St_margins:Structure_any
		{
			/// <summary>
			/// Set by init_class_St_margins and null until it runs.
			/// </summary>
			public static C_Report.St_margins NoneObj_St_margins, DummyObj_St_margins;
			public double f_Left;
			public double f_Right;
			public double f_Top;
			public double f_Bottom;
			public St_margins()
			{
			}

			/// <summary>
			/// Clone builds the copy directly rather than through New, so Do_init_fields does not
			/// run; the copy gets its own links and its Write points to itself.
			/// </summary>
			public override AL4.Ref_obj Clone()
			{
				C_Report.St_margins New_object;New_object= new C_Report.St_margins();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				New_object.f_Left=f_Left;
				New_object.f_Right=f_Right;
				New_object.f_Top=f_Top;
				New_object.f_Bottom=f_Bottom;
				return New_object.hard_link;
			}
			public C_Report.St_margins Write
			{
				get {return (C_Report.St_margins)write;}
				set {write=value;}
			}

			public static AL4.Ref_obj New()
			{
				C_Report.St_margins New_object;New_object= new C_Report.St_margins();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				Do_init_fields(New_object);
				return New_object.hard_link;
			}
			public static void Do_init_fields
					(C_Report.St_margins Result)
			{
				Result.f_Left=0;
				Result.f_Right=0;
				Result.f_Top=0;
				Result.f_Bottom=0;
			}
			/// <summary>
			/// Same as C_Report.New_nofields: flag 2 on the hard link and no field setup; in the
			/// shown code only init_class_St_margins calls it.
			/// </summary>
			public static AL4.Ref_obj New_nofields()
			{
				C_Report.St_margins New_object;New_object= new C_Report.St_margins();
				New_object.hard_link=new AL4.Ref_obj(New_object,2);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				return New_object.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj New_object=New();
				New_object.Obj.Owned_by(owner);
				return New_object;
			}

			/// <summary>
			/// The NONE instance gets hard_link.Count -1 and Is_NONE_object, and its write is sent
			/// to a separate dummy instance; St_cell, St_page_attr, St_command and C_Report repeat
			/// this pattern.
			/// </summary>
			public static void init_class_St_margins()
			{
				NoneObj_St_margins=(C_Report.St_margins)New_nofields().Obj;
				NoneObj_St_margins.hard_link.Count=-1;
				NoneObj_St_margins.Is_NONE_object=true;
				DummyObj_St_margins=(C_Report.St_margins)New_nofields().Obj;
				NoneObj_St_margins.write=DummyObj_St_margins;
			}

			/// <summary>
			/// No base-class NONE object exists for this structure; NONE_obj_instance returns the
			/// link made by init_class_St_margins, which is null before that runs.
			/// </summary>
			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}
			public override AL4.Ref_obj NONE_obj_instance()
			{
				return NoneObj_St_margins.hard_link;
			}
		}
		/// <summary>
		/// Settings of one report cell: band number, two rectangles, border widths and the borders
		/// string, margins, wrap mode, scaling flags, colors, alignment and font, with the face
		/// held as an index instead of a name.
		/// </summary>
		public class St_cell:Structure_any
		{
			public static C_Report.St_cell NoneObj_St_cell, DummyObj_St_cell;
			public string f_Name;
			public int f_Band;
			public AL4.Ref_obj f_Bounds;
			public AL4.Ref_obj f_Bounds0;
			public double f_Border;
			public double f_Border_ex;
			public string f_Borders;
			public AL4.Ref_obj f_Margins;
			public byte f_Wrap;
			public bool f_Scale_down;
			public bool f_Scale_up;
			public bool f_Transparent;
			public int f_Background;
			public int f_Foreground;
			public byte f_Align;
			public byte f_Vertical_align;
			public bool f_Show_pages_count;
			public int f_Font_face_index;
			public int f_Font_style;
			public double f_Font_size;
			/// <summary>
			/// The constructor fills both strings, so cells made by New_nofields also start with
			/// non-null name and borders.
			/// </summary>
			public St_cell()
			{
			f_Name="";
			f_Borders="";
			}

			/// <summary>
			/// Bounds, Bounds0 and Margins are copied through their own Clone calls instead of
			/// sharing the links; scalars and strings are copied directly. The casts expect all
			/// three links to be set, as New sets them.
			/// </summary>
			public override AL4.Ref_obj Clone()
			{
				C_Report.St_cell New_object;New_object= new C_Report.St_cell();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				New_object.f_Name=f_Name;
				New_object.f_Band=f_Band;
				New_object.f_Bounds=((C_Geometry.St_rect)f_Bounds.Obj).Clone();
				New_object.f_Bounds0=((C_Geometry.St_rect)f_Bounds0.Obj).Clone();
				New_object.f_Border=f_Border;
				New_object.f_Border_ex=f_Border_ex;
				New_object.f_Borders=f_Borders;
				New_object.f_Margins=((C_Report.St_margins)f_Margins.Obj).Clone();
				New_object.f_Wrap=f_Wrap;
				New_object.f_Scale_down=f_Scale_down;
				New_object.f_Scale_up=f_Scale_up;
				New_object.f_Transparent=f_Transparent;
				New_object.f_Background=f_Background;
				New_object.f_Foreground=f_Foreground;
				New_object.f_Align=f_Align;
				New_object.f_Vertical_align=f_Vertical_align;
				New_object.f_Show_pages_count=f_Show_pages_count;
				New_object.f_Font_face_index=f_Font_face_index;
				New_object.f_Font_style=f_Font_style;
				New_object.f_Font_size=f_Font_size;
				return New_object.hard_link;
			}
			public C_Report.St_cell Write
			{
				get {return (C_Report.St_cell)write;}
				set {write=value;}
			}

			public static AL4.Ref_obj New()
			{
				C_Report.St_cell New_object;New_object= new C_Report.St_cell();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				Do_init_fields(New_object);
				return New_object.hard_link;
			}
			/// <summary>
			/// Every cell field starts at zero, false or empty, including colors and font size;
			/// unlike C_Report.Do_init_fields, no font or border is preset.
			/// </summary>
			public static void Do_init_fields
					(C_Report.St_cell Result)
			{
				Result.f_Name="";
				Result.f_Band=0;
				Result.f_Bounds=C_Geometry.St_rect.New();
				Result.f_Bounds0=C_Geometry.St_rect.New();
				Result.f_Border=0;
				Result.f_Border_ex=0;
				Result.f_Borders="";
				Result.f_Margins=C_Report.St_margins.New();
				Result.f_Wrap=0;
				Result.f_Scale_down=false;
				Result.f_Scale_up=false;
				Result.f_Transparent=false;
				Result.f_Background=0;
				Result.f_Foreground=0;
				Result.f_Align=0;
				Result.f_Vertical_align=0;
				Result.f_Show_pages_count=false;
				Result.f_Font_face_index=0;
				Result.f_Font_style=0;
				Result.f_Font_size=0;
			}
			public static AL4.Ref_obj New_nofields()
			{
				C_Report.St_cell New_object;New_object= new C_Report.St_cell();
				New_object.hard_link=new AL4.Ref_obj(New_object,2);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				return New_object.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj New_object=New();
				New_object.Obj.Owned_by(owner);
				return New_object;
			}

			/// <summary>
			/// Must run before C_Report.New, whose Do_init_fields passes NoneObj_St_cell.hard_link
			/// to the Cells array.
			/// </summary>
			public static void init_class_St_cell()
			{
				NoneObj_St_cell=(C_Report.St_cell)New_nofields().Obj;
				NoneObj_St_cell.hard_link.Count=-1;
				NoneObj_St_cell.Is_NONE_object=true;
				DummyObj_St_cell=(C_Report.St_cell)New_nofields().Obj;
				NoneObj_St_cell.write=DummyObj_St_cell;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}
			public override AL4.Ref_obj NONE_obj_instance()
			{
				return NoneObj_St_cell.hard_link;
			}
		}
		/// <summary>
		/// Page width, height, Landscape flag and margins for one entry of the report's page_attr
		/// list.
		/// </summary>
		public class St_page_attr:Structure_any
		{
			public static C_Report.St_page_attr NoneObj_St_page_attr, DummyObj_St_page_attr;
			public double f_Page_width;
			public double f_Page_height;
			public bool f_Landscape;
			public AL4.Ref_obj f_Margins;
			public St_page_attr()
			{
			}

			/// <summary>
			/// Margins are cloned; width, height and Landscape are copied by value.
			/// </summary>
			public override AL4.Ref_obj Clone()
			{
				C_Report.St_page_attr New_object;New_object= new C_Report.St_page_attr();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				New_object.f_Page_width=f_Page_width;
				New_object.f_Page_height=f_Page_height;
				New_object.f_Landscape=f_Landscape;
				New_object.f_Margins=((C_Report.St_margins)f_Margins.Obj).Clone();
				return New_object.hard_link;
			}
			public C_Report.St_page_attr Write
			{
				get {return (C_Report.St_page_attr)write;}
				set {write=value;}
			}

			public static AL4.Ref_obj New()
			{
				C_Report.St_page_attr New_object;New_object= new C_Report.St_page_attr();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				Do_init_fields(New_object);
				return New_object.hard_link;
			}
			/// <summary>
			/// Width and height start at 0, Landscape false, with a fresh zero St_margins.
			/// </summary>
			public static void Do_init_fields
					(C_Report.St_page_attr Result)
			{
				Result.f_Page_width=0;
				Result.f_Page_height=0;
				Result.f_Landscape=false;
				Result.f_Margins=C_Report.St_margins.New();
			}
			public static AL4.Ref_obj New_nofields()
			{
				C_Report.St_page_attr New_object;New_object= new C_Report.St_page_attr();
				New_object.hard_link=new AL4.Ref_obj(New_object,2);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				return New_object.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj New_object=New();
				New_object.Obj.Owned_by(owner);
				return New_object;
			}

			/// <summary>
			/// Must run before C_Report.New, which reads NoneObj_St_page_attr.hard_link for the
			/// page_attr list.
			/// </summary>
			public static void init_class_St_page_attr()
			{
				NoneObj_St_page_attr=(C_Report.St_page_attr)New_nofields().Obj;
				NoneObj_St_page_attr.hard_link.Count=-1;
				NoneObj_St_page_attr.Is_NONE_object=true;
				DummyObj_St_page_attr=(C_Report.St_page_attr)New_nofields().Obj;
				NoneObj_St_page_attr.write=DummyObj_St_page_attr;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}
			public override AL4.Ref_obj NONE_obj_instance()
			{
				return NoneObj_St_page_attr.hard_link;
			}
		}
		/// <summary>
		/// One output command: its page number, a kind byte, two points, line width, color,
		/// transparency, a page-count flag and font data.
		/// </summary>
		public class St_command:Structure_any
		{
			public static C_Report.St_command NoneObj_St_command, DummyObj_St_command;
			public int f_Page;
			public byte f_Kind;
			public AL4.Ref_obj f_Point1;
			public AL4.Ref_obj f_Point2;
			public double f_Line_width;
			public int f_Color;
			public bool f_Transparent;
			public bool f_Show_pages_count;
			public int f_Font_face_index;
			public double f_Font_size;
			public int f_Font_style;
			public St_command()
			{
			}

			/// <summary>
			/// Both points are cloned; every other field is copied by value.
			/// </summary>
			public override AL4.Ref_obj Clone()
			{
				C_Report.St_command New_object;New_object= new C_Report.St_command();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				New_object.f_Page=f_Page;
				New_object.f_Kind=f_Kind;
				New_object.f_Point1=((C_Geometry.St_point)f_Point1.Obj).Clone();
				New_object.f_Point2=((C_Geometry.St_point)f_Point2.Obj).Clone();
				New_object.f_Line_width=f_Line_width;
				New_object.f_Color=f_Color;
				New_object.f_Transparent=f_Transparent;
				New_object.f_Show_pages_count=f_Show_pages_count;
				New_object.f_Font_face_index=f_Font_face_index;
				New_object.f_Font_size=f_Font_size;
				New_object.f_Font_style=f_Font_style;
				return New_object.hard_link;
			}
			public C_Report.St_command Write
			{
				get {return (C_Report.St_command)write;}
				set {write=value;}
			}

			public static AL4.Ref_obj New()
			{
				C_Report.St_command New_object;New_object= new C_Report.St_command();
				New_object.hard_link=new AL4.Ref_obj(New_object,0);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				Do_init_fields(New_object);
				return New_object.hard_link;
			}
			/// <summary>
			/// A new command starts on page 0 with kind 0, two new points and zero width, color and
			/// font values.
			/// </summary>
			public static void Do_init_fields
					(C_Report.St_command Result)
			{
				Result.f_Page=0;
				Result.f_Kind=0;
				Result.f_Point1=C_Geometry.St_point.New();
				Result.f_Point2=C_Geometry.St_point.New();
				Result.f_Line_width=0;
				Result.f_Color=0;
				Result.f_Transparent=false;
				Result.f_Show_pages_count=false;
				Result.f_Font_face_index=0;
				Result.f_Font_size=0;
				Result.f_Font_style=0;
			}
			public static AL4.Ref_obj New_nofields()
			{
				C_Report.St_command New_object;New_object= new C_Report.St_command();
				New_object.hard_link=new AL4.Ref_obj(New_object,2);
				New_object.weak_link=new AL4.Ref_obj(New_object,1);
				New_object.Write=New_object;
				return New_object.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj New_object=New();
				New_object.Obj.Owned_by(owner);
				return New_object;
			}

			/// <summary>
			/// Must run before C_Report.New, which reads NoneObj_St_command.hard_link for the
			/// all_commands list.
			/// </summary>
			public static void init_class_St_command()
			{
				NoneObj_St_command=(C_Report.St_command)New_nofields().Obj;
				NoneObj_St_command.hard_link.Count=-1;
				NoneObj_St_command.Is_NONE_object=true;
				DummyObj_St_command=(C_Report.St_command)New_nofields().Obj;
				NoneObj_St_command.write=DummyObj_St_command;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}
			public override AL4.Ref_obj NONE_obj_instance()
			{
				return NoneObj_St_command.hard_link;
			}
		}

		/// <summary>
		/// Beyond the NONE and dummy setup shared with the structures, both objects get a
		/// Noneclass_C_Report in DO in place of the Methods_C_Report the constructor put there.
		/// New_nofields skips Do_init_fields, so this method does not need the nested structures'
		/// NONE objects.
		/// </summary>
		public static void init_class_C_Report()
		{
			NoneObj_C_Report=(C_Report)New_nofields().Obj;
			NoneObj_C_Report.hard_link.Count=-1;
			NoneObj_C_Report.Is_NONE_object=true;
			DummyObj_C_Report=(C_Report)New_nofields().Obj;
			NoneObj_C_Report.write=DummyObj_C_Report;
			NoneObj_C_Report.DO=new Noneclass_C_Report
										(NoneObj_C_Report);
			DummyObj_C_Report.DO=new Noneclass_C_Report
										(DummyObj_C_Report);
		}

		/// <summary>
		/// The report has no base-class NONE object either; NONE_obj_instance returns the link made
		/// by init_class_C_Report.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj()
		{
			return null;
		}
		public override AL4.Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Report.hard_link;
		}

		/// <summary>
		/// Typed view of DO; the constructor stores a Methods_C_Report there for every instance.
		/// </summary>
		public Methods_C_Report Do {get{return 
									(Methods_C_Report)DO;}}
		public C_Report()
		{
			DO=new Methods_C_Report(this);
		}

		/// <summary>
		/// Отделить в массиве слов слоги. Добавит новые слова, если необходимо
		/// </summary>
		public static void M_separate_by_syllabels
					(AL4.ArrayStr X_Words,
					 AL4.ArrayBool X_Word_br,
					 int X_Index_w)
		{
			string s="";
			bool first=false;
			int i=0;
			int j=0;
			int v=0;
			
			// Peels syllables off the end of the word at X_Index_w one at a time. Each cut tail
			// goes in as the next word, the head stays at X_Index_w with its X_Word_br flag set to
			// true, and the loop carries on with the shorter head. Because every tail is inserted
			// straight after the head, the tails end up in reading order. Example: "mama" at index
			// 2 gives v = 2, so "ma" is inserted at 3, flag 2 becomes true and word 2 becomes
			// "ma", whose length 2 stops the loop.
			try {
			s=X_Words.get_str(X_Index_w);
			first=true;
			{int __for_limit33=+s.Length;
			
			// Each loop in these helpers decrements the shared AL4_system.global_activity_counter
			// and calls check_long_operation once it drops below zero.
			for(i=+0;i<=__for_limit33;i++)
			{if((--AL4.AL4_system.global_activity_counter)   < 0)
			{AL4.AL4_system.check_long_operation();}
			
			
			// A digit at position i of the current word ends the method at once, keeping any
			// pieces already cut.
			if("0123456789".Contains(
					AL4.AL4_system.
						Single_symbol(s,i)))
			{return;}
			// Words of three characters or fewer are not split further.
			if(+s.Length <= +3) {break;}
			// first is true only for the word's original end, so the first cut is measured with
			// X_End true and every later cut with false.
			v=M_cut_single_syllabel(s,first);
			// No cut is made when no syllable was found or when the head would keep one character
			// or less; for example, length 5 with v = 4 stops here.
			if(v == 0 || +s.Length - v <= +1)
			{break;}
			// The new word is the tail of v characters, taken with the bounds Length-v and
			// Length-1.
			X_Words.Insert(+X_Index_w+1,
						AL4.AL4_system.Substring
					(X_Words.get_str(X_Index_w),
					  +X_Words.get_str(X_Index_w).
							Length - 1 - v+1,
					  +X_Words.get_str(X_Index_w).
							Length - 1)
								);
			{int __for_limit34=+X_Index_w-1;
			
			// Pads X_Word_br with false up to X_Index_w entries when it is shorter, so the Insert
			// below lands at index X_Index_w.
			for(j=+X_Word_br.Count;j<=__for_limit34;j++)
			{if((--AL4.AL4_system.global_activity_counter) < 0)
			{AL4.AL4_system.check_long_operation();}
			
			
			X_Word_br.Add(false);
			}
			}
			
			// Inserting rather than overwriting moves the later flags down by one, which keeps
			// them lined up with the words that X_Words.Insert moved.
			X_Word_br.Insert(X_Index_w,true);
			// The head keeps the first Length-v characters, with bounds 0 and Length-1-v.
			X_Words.set_str
					(X_Index_w,
					AL4.AL4_system.Substring
					(X_Words.get_str(X_Index_w),0,
					+X_Words.get_str(X_Index_w).
							Length - 1 - v));
			s=X_Words.get_str(X_Index_w);
			first=false;
			}
			}
			}
			catch(OutOfMemoryException err)
			{AL4.AL4_system.Any_exception(err);
			// Out-of-memory errors go to AL4_system.Any_exception; they are swallowed at the outer
			// level and rethrown only while Recursion_counter is above 1.
			if(AL4.AL4_system.Recursion_counter > 1) {throw;}}
		}

		/// <summary>
		/// Returns the length of the last syllable of X_S, to be cut from its end, or 0 for no cut.
		/// It scans cut points from right to left and stops at the first whose tail holds a vowel.
		/// If the head before it also holds one, the tail length is moved by one according to the
		/// pattern of vowels and consonants around the cut.
		/// </summary>
		public static int M_cut_single_syllabel
					(string X_S,
					 bool X_End)
		{
			int Result=0;
			int i=0;
			int j=0;
			
			if(X_End) {
			Result=1;
			} else {
			Result=1;
			}
			{int __for_limit35=-1;
			
			// The scan starts at index Length-2, so the shortest tail tried has two characters.
			for(i=+X_S.Length-1-Result;i>__for_limit35;i--)
			{if((--AL4.AL4_system.global_activity_counter)   < 0)
			{AL4.AL4_system.check_long_operation();}
			
			
			if(M_count_vowels(
					AL4.AL4_system.Substring
						(X_S,i,+X_S.Length-1)) != 0)
			{
				// A cut also needs a vowel before it; the first position whose tail has a vowel
				// but whose head has none ends the scan with no cut point.
				if(M_count_vowels(
					AL4.AL4_system.Substring
						(X_S,0,i-1)) == 0)
				{break;}
				// j is the tail length; the rules below move the cut one character left (j+1) or
				// right (j-1).
				j=+X_S.Length-i;
				
				if(+j != 1)
				{
					// A soft or hard sign at the cut position lengthens the tail by one.
					if("ьЬъЪ".Contains(
					AL4.AL4_system.Single_symbol(X_S,i)))
					{j=j+1;}
					
					// Only the first matching rule in this chain applies. A two-character tail
					// after a consonant-vowel-consonant ending grows to three: for "robot" the
					// scan stops at i = 3 with tail "ot", the pattern b-o-t matches, and j = 3
					// gives "ro" and "bot". A tail of three or more starting with two consonants
					// gives one consonant back to the head.
					if(j == 2 &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1)) &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - 1)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - 2)))
					{j = j + 1;}
					else if(j >= 3 &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,i)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,i+1)))
					{j = j - 1;}
					else if(M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j + 1)) &&
						i > 1 &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j - 1)))
					{j = j + 1;}
					else if(X_S.Length - j > 2 &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j + 1)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j + 2)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j)) &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j - 1)))
					{j = j + 1;}
					else if(X_S.Length - j > 2 &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j + 1)) &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j + 2)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j)) &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j - 1)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j - 2)))
					{j = j + 1;}
					
					// When the head would keep two characters or fewer and this vowel pattern
					// matches, the method returns 0 with no cut.
					if(X_S.Length - j <= 2 &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j + 1)) &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j + 2)) &&
						!M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j)) &&
						M_is_vowel(AL4.AL4_system.Single_symbol(X_S,X_S.Length - 1 - j - 1)))
					{j = 0;return j;}
					
					// With X_End true the tail must hold at least two characters before the scan
					// stops; otherwise one is enough.
					if((j >= 1 && X_End == false) || 
						(j >= 2 && X_End != false)) {break;}
				}
			}
			}
			}
			
			// A tail without any vowel is rejected.
			if(M_count_vowels(
					AL4.AL4_system.Substring
						(X_S,X_S.Length - 1 - j + 1,
						+X_S.Length-1)) == 0)
			{j = 0;}
			
			return j;
		}

		/// <summary>
		/// Counts the characters of X_S that M_is_vowel accepts, one Single_symbol at a time.
		/// </summary>
		public static int M_count_vowels
					(string X_S)
		{
			int Result=0;
			int i=0;
			Result=0;
			
			{int __for_limit36=+X_S.Length-1;
			
			for(i=+0;i<=__for_limit36;i++)
			{if((--AL4.AL4_system.global_activity_counter)   < 0)
			{AL4.AL4_system.check_long_operation();}
			
			
			if(M_is_vowel(AL4.AL4_system.Single_symbol(X_S,i)))
				{Result = Result + 1;}
			}
			}
			return Result;
		}

		/// <summary>
		/// True when X_L occurs in a string of Latin vowels, with y counted, and Cyrillic vowels in
		/// both cases. Contains is a substring test, and the callers here pass one symbol taken by
		/// Single_symbol.
		/// </summary>
		public static bool M_is_vowel
					(string X_L)
		{
			bool Result=false;
			// The leading string literal makes each + a string concatenation, so the char literals
			// are appended as text instead of being added as numbers.
			Result= ("aeiouyAEIOUY"+
					'а'+'е'+'ё'+'и'+'о'+'у'+
					'ы'+'э'+'ю'+'я'+'А'+'Е'+
					'Ё'+'И'+'О'+'У'+'Ы'+'Э'+
					'Ю'+'Я').Contains(X_L);
			return Result;
		}

		/// <summary>
		/// Runs one generation pass on the report behind X_R: M_Clear, M_page_started,
		/// M_generate_custom, then M_page_ended, all on the same Methods_C_Report. X_R must hold a
		/// C_Report, or each cast throws InvalidCastException.
		/// </summary>
		public static void M_Generate
					(AL4.Ref_obj X_R)
		{
			((C_Report)X_R.Obj).Do.M_Clear();
			((C_Report)X_R.Obj).Do.M_page_started();
			((C_Report)X_R.Obj).Do.M_generate_custom();
			((C_Report)X_R.Obj).Do.M_page_ended();
		}
	}
}
