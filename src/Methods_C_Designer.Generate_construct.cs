//'Do not change this line above: File created by AL4

namespace AL4_project

{
	public partial class Methods_C_Designer : Methods_C_Form
	{
		/// <summary>
		/// Emits AL4 source text into X_Out for the form's construct code. An empty X_name produces
		/// the CONSTRUCT: block, and a non-empty one produces a METHOD construct_&lt;X_name&gt;:
		/// block. The checksum step writes into index 1 of X_Out, so X_Out is expected to arrive
		/// empty; index 1 then holds the header line.
		/// </summary>
		public virtual void M_generate_construct(string X_name, AL4.ArrayStr X_Out)
		{
			string _0_as_string = "";
			// Holds the checksum range for the early CONSTRUCT exit. It is disposed and rebuilt
			// there, and cleared in finally.
			AL4.FixAStr _1_str_array = new AL4.FixAStr(0);
			// Set only in the METHOD branch. It later decides whether the body ends with
			// after_CONSTRUCT or with a " ." appended to the last line.
			var _2_is_method = false;
			//Object
			AL4.Ref_obj _3_child = C_Info_control.NoneObj_C_Info_control.hard_link;//current
			// Used only to record that the 'form size / position' header line was already written,
			// so that the size and the position output share one header.
			var _4_Exit_generation = false;
			AL4.FixAStr _5_str_array = new AL4.FixAStr(0);
			This_is_recursive_call:
			THIS.hard_link.Count += 2;
			// The finally block also runs after the early return in the configured CONSTRUCT case,
			// so both references and both arrays are released on every exit path.
			try
			{try
			{
				#region;//CONSTRUCT:
				if ("".Equals(X_name))
				{
					X_Out.Add("");
					X_Out.Add("CONSTRUCT:");
					X_Out.Add('\t'+"before_CONSTRUCT");
					// With configurations present, CONSTRUCT only dispatches to the
					// per-configuration construct_ methods and returns. With none, the column and
					// form code is written inline under CONSTRUCT.
					if (((C_Designer)THIS.hard_link.Obj).F_Construct_conf.Count>0)
					{
						X_Out.Add('\t'+"CASE version_layout ?");
						int _6_to=((C_Designer)THIS.hard_link.Obj).F_Construct_conf.Count;
						for(int _7_i=0;_7_i<_6_to;_7_i++)
						{
							_0_as_string=((C_Designer)THIS.hard_link.Obj).F_Construct_conf.get_str(_7_i);
							// Every loop step decrements the shared activity counter and calls
							// check_long_operation once the counter drops below zero.
							if((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0){AL4.AL4_system.check_long_operation();}
							X_Out.Add('\t'+"["+'\"'+_0_as_string+'\"'+"]: construct_"+_0_as_string);
						}
						// Any version_layout value not listed falls back to the first
						// configuration's method. With configurations "A" and "B", the output is
						// ["A"]: construct_A, ["B"]: construct_B, ELSE construct_A.
						X_Out.Add('\t'+"ELSE construct_"+((C_Designer)THIS.hard_link.Obj).F_Construct_conf.get_str(0)+
							" ;");
						X_Out.Add('\t'+"after_CONSTRUCT .");
						X_Out.Add("");
						_1_str_array.Dispose();
						// The range from index 2 to the last line covers everything after the
						// header. The checksum over it is then appended to the header at index 1.
						_1_str_array=new AL4.FixAStr(X_Out,2,X_Out.Count-1);
						X_Out.set_str(1,X_Out.get_str(1)+"//"+C_Designer.M_calculate_checksum(_1_str_array)+" Do not change manually (created by Form Designer)");
						return;
					}
				}
				else
				{
					X_Out.Add("");
					X_Out.Add("METHOD construct_"+X_name+":");
					_2_is_method=true;
				}
			#endregion
				#region;//construct in 1st pass
				{int _8_to=((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
				// First pass: clears F_Generated_column on every top-level child before the
				// generating pass sets it again.
				for(int _9_i=0;_9_i<_8_to;_9_i++)
				{
					AL4.AL4_object.Object_assign_hard(ref _3_child, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(_9_i).Obj);
					if((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0){AL4.AL4_system.check_long_operation();}
					{
						((C_Info_control)_3_child.Obj.write).F_Generated_column=false;
					}
				}}
			#endregion
				#region;//construct some columns first
				{int _10_to=((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.Count;
				// Second pass: writes one new_column block per top-level child of the form info,
				// in child order.
				for(int _11_i=0;_11_i<_10_to;_11_i++)
				{
					AL4.AL4_object.Object_assign_hard(ref _3_child, ((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Child_.get_obj(_11_i).Obj);
					if((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0){AL4.AL4_system.check_long_operation();}
					{
						((C_Info_control)_3_child.Obj.write).F_Generated_column=true;
						// Pads the column banner to a fixed width. For an alias "Main" (length 4),
						// this gives 62 dashes followed by 'column Main'.
						X_Out.Add('\t'+C_String_functions.M_Repeat("-",66-((C_Info_control)_3_child.Obj).F_Alias.Length)+" 'column "+((C_Info_control)_3_child.Obj).F_Alias+"'");
						X_Out.Add('\t'+"new_column("+'\"'+((C_Info_control)_3_child.Obj).F_Alias+'\"'+", "+C_Form.Names_E_layout[(int)((C_Info_control)_3_child.Obj).F_Layout]+", ");
						// DEFAULT_SIZES is used only when the label width lies in (-1, 0], the
						// bounds width is not positive and the column is not nested. Otherwise
						// explicit sizes are written.
						if (((C_Info_control)_3_child.Obj).F_Label_width>-1&&((C_Info_control)_3_child.Obj).F_Label_width<=0&&((C_Geometry.St_rect)((C_Info_control)_3_child.Obj).F_Bounds.Obj).f_Width<=0&&"".Equals(((C_Info_control)_3_child.Obj).F_Nested_in))
						{X_Out.set_str(X_Out.Count-1,X_Out.get_str(X_Out.Count-1)+"DEFAULT_SIZES)");}
						else
						{
							// Each optional Width=, Label= and Nested_in= part is added with a
							// trailing comma, which is passed through M_Remove_ending with ","
							// before closing.
							X_Out.set_str(X_Out.Count-1,X_Out.get_str(X_Out.Count-1)+"{Form}.{sizes_col}(");
							if (((C_Geometry.St_rect)((C_Info_control)_3_child.Obj).F_Bounds.Obj).f_Width>0)
							{X_Out.set_str(X_Out.Count-1,X_Out.get_str(X_Out.Count-1)+"Width="+AL4.AL4_system.Str(((C_Geometry.St_rect)((C_Info_control)_3_child.Obj).F_Bounds.Obj).f_Width)+",");}
							if (!C_Mathematics.M_Near(((C_Info_control)_3_child.Obj).F_Label_width, 0)) {X_Out.set_str(X_Out.Count-1,X_Out.get_str(X_Out.Count-1)+"Label="+AL4.AL4_system.Str(((C_Info_control)_3_child.Obj).F_Label_width)+",");}
							if (!"".Equals(((C_Info_control)_3_child.Obj).F_Nested_in))
							{X_Out.set_str(X_Out.Count-1,X_Out.get_str(X_Out.Count-1)+"Nested_in="+'\"'+((C_Info_control)_3_child.Obj).F_Nested_in+'\"'+",");}
							// The two closing parentheses end sizes_col( and new_column(
							// respectively. For example, width 200 and nothing else gives
							// "...{sizes_col}(Width=200))".
							X_Out.set_str(X_Out.Count-1,C_String_functions.M_Remove_ending(X_Out.get_str(X_Out.Count-1),",")+"))");
						}
						if (((C_Info_control)_3_child.Obj).F_Is_splitter&&!"".Equals(((C_Info_control)_3_child.Obj).F_Alias))
						{X_Out.Add('\t'+"Set_column_margins("+'\"'+((C_Info_control)_3_child.Obj).F_Alias+'\"'+", FALSE)");}
						if (!((C_Info_control)_3_child.Obj).F_Auto_arrange)
						{X_Out.Add('\t'+"Set_column_auto_arrange(FALSE)");}
						if (((C_Info_control)_3_child.Obj).F_Custom_font)
						{
							if (!"".Equals(((C_Info_control)_3_child.Obj).F_Font_face)||((C_Info_control)_3_child.Obj).F_Font_size>0||!"".Equals(((C_Info_control)_3_child.Obj).F_Font_styles))
							{X_Out.Add('\t'+"Set_column_font("+C_Designer.M_Quoted(((C_Info_control)_3_child.Obj).F_Font_face)+", "+AL4.AL4_system.Str(((C_Info_control)_3_child.Obj).F_Font_size)+", "+C_Designer.M_Quoted(((C_Info_control)_3_child.Obj).F_Font_styles)+")");}
						}
						// A blank line is added before the height call, and only when a custom
						// size is flagged and the height is positive.
						if (((C_Info_control)_3_child.Obj).F_Custom_size&&((C_Geometry.St_rect)((C_Info_control)_3_child.Obj).F_Bounds.Obj).f_Height>0)
						{
							X_Out.Add("");
							X_Out.Add('\t'+"Set_column_height("+AL4.AL4_system.Str(((C_Geometry.St_rect)((C_Info_control)_3_child.Obj).F_Bounds.Obj).f_Height)+")");
						}
						// A non-normal controls layout is written only for columns whose layout is
						// vertical or horizontal; other layouts skip it silently.
						if (((C_Info_control)_3_child.Obj).F_Controls_layout!=C_Info_control.E_controls_layout.E_Normal)
						{if(AL4.AL4_system.ArrayContains(new byte[]{(byte)(int)C_Info_control.E_layout.E_Vert, (byte)(int)C_Info_control.E_layout.E_Horizo}, ((C_Info_control)_3_child.Obj).F_Layout))
						{X_Out.Add('\t'+"Set_column_controls_layout("+C_Form.Names_E_controls_layout[(int)((C_Info_control)_3_child.Obj).F_Controls_layout]+")");}}
						// Controls are written after all column settings, so they follow the
						// new_column call and its options.
						THIS.Do.M_generate_column_controls(X_Out, _3_child);
						// Only splitter columns without children get an extra separator control.
						if (((C_Info_control)_3_child.Obj).F_Is_splitter&&((C_Info_control)_3_child.Obj).F_Child_.Count==0)
						{
							// separator after col###
							THIS.Do.M_generate_separator_control(X_Out, _3_child);
						}
					}
				}}
			#endregion
				#region;//form size
				// Size is written if either dimension is positive. Names_E_sizing is indexed by
				// the form's sizing enum value.
				if (((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Width>0||((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Height>0)
				{
					_4_Exit_generation=true;
					X_Out.Add('\t'+C_String_functions.M_Repeat("-",40)+"'form size / position'");
					X_Out.Add('\t'+"Set_size("+AL4.AL4_system.Str(((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Width)+", "+AL4.AL4_system.Str(((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Height)+", "+C_Form.Names_E_sizing[(int)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Form_sizing]+")");
				}
				// Position is written when either coordinate is positive or positioning is
				// anything other than screen center. The header is added here only if the size
				// branch did not already add it.
				if (((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Loc.Obj).f_X>0||((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Loc.Obj).f_Y>0||((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Form_positioning!=C_Info_control.E_positioning.E_Screen_center)
				{
					if(!_4_Exit_generation)
					{
						_4_Exit_generation=true;
						X_Out.Add('\t'+C_String_functions.M_Repeat("-",40)+"'form size / position'");
					}
					X_Out.Add('\t'+"Set_position("+AL4.AL4_system.Str(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Loc.Obj).f_X)+", "+AL4.AL4_system.Str(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Bounds.Obj).f_Loc.Obj).f_Y)+", "+C_Form.Names_E_positioning[(int)((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Form_positioning]+")");
				}
				if (!"".Equals(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Title))
				{
					X_Out.Add('\t'+"-------------------------- 'TITLE of Form'");
					X_Out.Add('\t'+"Set_caption("+C_Designer.M_Quoted(((C_Info_control)((C_Designer)THIS.hard_link.Obj).F_Form_info.Obj).F_Title)+")");
				}
				#endregion
				#region;//ending method's body
				// Long lines are split before the ending and checksum are added, so the checksum
				// covers the split text.
				C_Designer.M_Split_long_lines(X_Out);
				// In METHOD mode, the " ." terminator is glued onto whatever line is currently
				// last rather than added as a new line.
				if(!_2_is_method)
				{
					X_Out.Add("");
					X_Out.Add('\t'+"after_CONSTRUCT .");
					X_Out.Add("");
				}
				else
				{X_Out.set_str(X_Out.Count-1,X_Out.get_str(X_Out.Count-1)+" .");X_Out.Add("");}
				// Same checksum step as the early exit, now over the full generated body.
				_5_str_array.Dispose();
				_5_str_array=new AL4.FixAStr(X_Out,2,X_Out.Count-1);
				X_Out.set_str(1,X_Out.get_str(1)+"//"+C_Designer.M_calculate_checksum(_5_str_array)+" Do not change manually (created by Form Designer)");
				#endregion
			}
			catch(System.OutOfMemoryException _20_ex)
			{
				AL4.AL4_system.Any_exception(_20_ex);
			// The out-of-memory exception is reported, then rethrown only when Recursion_counter
			// exceeds 1; otherwise it is swallowed here.
			if(AL4.AL4_system.Recursion_counter>1){throw;}
			}}
			finally
			{
				// Paired with the increment of THIS.hard_link.Count made at entry.
				THIS.hard_link.Ref_dec_hard();
				_1_str_array.Clear();
				_3_child.Ref_dec_hard();
				_5_str_array.Clear();
			}
			This_is_exit:;
		}
		/// <summary>
		/// Writes each child of the column X_Col through M_generate_control, in child order,
		/// holding the current child in a hard reference.
		/// </summary>
		public virtual void M_generate_column_controls(AL4.ArrayStr X_Out, AL4.Ref_obj X_Col)
		{
			//Object
			AL4.Ref_obj _21_control = C_Info_control.NoneObj_C_Info_control.hard_link;//current
			This_is_recursive_call:
			THIS.hard_link.Count += 2;
			try
			{
			{int _22_to=((C_Info_control)X_Col.Obj).F_Child_.Count;
			for(int _23_i=0;_23_i<_22_to;_23_i++)
			{
				// Each child replaces the previous one in the same hard reference; only the last
				// one is released in finally.
				AL4.AL4_object.Object_assign_hard(ref _21_control, ((C_Info_control)X_Col.Obj).F_Child_.get_obj(_23_i).Obj);
				if((AL4.AL4_system.global_activity_counter=AL4.AL4_system.global_activity_counter-1)<0){AL4.AL4_system.check_long_operation();}
				{
					// elements
					THIS.Do.M_generate_control(X_Out, _21_control);
				}
			}}
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				_21_control.Ref_dec_hard();
			}
			This_is_exit:;
		}
		/// <summary>
		/// Builds a temporary separator C_Info_control for the column X_Col and writes it like any
		/// other control. It then anchors all children to the bottom.
		/// </summary>
		public virtual void M_generate_separator_control(AL4.ArrayStr X_Out, AL4.Ref_obj X_Col)
		{
			//Object
			AL4.Ref_obj _24_separator = C_Info_control.NoneObj_C_Info_control.hard_link;//current
			This_is_recursive_call:
			THIS.hard_link.Count += 2;
			try
			{try
			{
				// The separator's alias is "SEPARATOR_" plus the column alias with the ending "_"
				// passed to M_Remove_ending. A vertical or horizontal column gets a horizontal
				// line, and any other layout gets a vertical line.
				AL4.AL4_object.Object_assign_hard(ref _24_separator, C_Info_control.New().Obj);
				((C_Info_control)_24_separator.Obj.write).F_Kind=C_Info_control.E_kind.E_Separator;
				((C_Info_control)_24_separator.Obj.write).F_Class="{Separator}";
				((C_Info_control)_24_separator.Obj.write).F_Name="";
				((C_Info_control)_24_separator.Obj.write).F_Alias=C_String_functions.M_Remove_ending("SEPARATOR_"+((C_Info_control)X_Col.Obj).F_Alias,"_");
				((C_Info_control)_24_separator.Obj.write).F_Direction=C_String_functions.M_if_else(AL4.AL4_system.ArrayContains(new byte[]{(byte)(int)C_Info_control.E_layout.E_Vert, (byte)(int)C_Info_control.E_layout.E_Horizo}, ((C_Info_control)X_Col.Obj).F_Layout), "'HORIZONTAL_LINE'", "'VERTICAL_LINE'");
				// The separator exists only for this call; its hard reference is dropped in
				// finally after the control text is written.
				THIS.Do.M_generate_control(X_Out, _24_separator);
				X_Out.Add("");
				// Emitted after the separator, so the anchor call follows the separator's own
				// lines in X_Out.
				X_Out.Add('\t'+"Child[*].Set_anchor_bottom(TRUE)");
			}
			catch(System.OutOfMemoryException _25_ex)
			{
				AL4.AL4_system.Any_exception(_25_ex);
			// The same report-then-conditionally-rethrow rule for running out of memory as in
			// M_generate_construct.
			if(AL4.AL4_system.Recursion_counter>1){throw;}
			}}
			finally
			{
				// Releases the hold on THIS and the temporary separator whether generation
				// succeeded or threw.
				THIS.hard_link.Ref_dec_hard();
				_24_separator.Ref_dec_hard();
			}
			This_is_exit:;
		}
	}
}
