/// This file contains C# class Methods_C_Ide_al4 
using System;
using System.IO;
using AL4;

namespace AL4_project
{
	/// <summary>
	/// <para>IDE for AL4</para>
	/// <para>IDE_AL4</para>
	/// <para>Purpose: Application File</para>
	/// <para>Basis class: Form</para>
	/// <para>Fields:</para>
	/// <para>file_menu - Menu button on top of IDE for file commands</para>
	/// <para>edit_menu - Menu button on top of IDE for edit commands</para>
	/// <para>view_menu - Menu button on top of IDE for view commands</para>
	/// <para>project_menu - Menu button on top of IDE for project commands</para>
	/// <para>help_menu - Menu button on top of IDE for other commands</para>
	/// <para>Status: use</para>
	/// </summary>
	public partial class Methods_C_Ide_al4 : Methods_C_Form
	{

		/// <summary>
		/// <para>Let a window interact to user</para>
		/// <para>Is executed after instance creation.</para>
		/// </summary>
		public override bool M_accept()
		{
	// The depth check comes before the increment, so a throw here leaves Recursion_counter
	// untouched and the finally block only undoes increments that really happened.
	if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
			AL4_system.Recursion_counter++;
			bool Result = false;
			try
			{
				// Brings this form's native window to the foreground using the handle it reports
				// for itself; the method returns true once that call comes back without throwing.
				C_Alien_windows.M_Set_foreground(THIS.Do.M_Window_handle());
				Result = true;
				return Result;
			}
			catch (TooDeepRecursionException ZEx)
			{
				AL4_system.Any_exception(ZEx);
				// The counter still includes this call's own increment, so a value above 1 means
				// another guarded call is active further down the stack. The exception is
				// re-thrown so that outer call can unwind, and only the outermost call returns
				// false.
				if (AL4_system.Recursion_counter > 1) { throw; }
				return false;
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}

		/// <summary>
		/// <para>Destructor for objects, containing references</para>
		/// <para>To be executed automatically, when structure no more in work.</para>
		/// </summary>
		public override void DESTRUCT()
		{
	// Uses the same recursion guard as the other overrides, although the guarded body here is
	// empty.
	if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
			AL4_system.Recursion_counter++;
			try
			{
				{ }
			}
			finally
			{
				// The counter is decremented before the release sequence, so the base DESTRUCT
				// below starts from the depth this call entered with.
				AL4_system.Recursion_counter--;
				// Each owned reference is swapped for its type's None sentinel instead of null, so
				// code that still reads these fields after destruction finds a none object of the
				// expected class.
				AL4_object.Object_assign_hard(ref THIS.F_File_menu, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Edit_menu, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_View_menu, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Project_menu, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Help_menu, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_T_Save, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4_object.Object_assign_hard(ref THIS.F_T_Save_all, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4_object.Object_assign_hard(ref THIS.F_T_Find_back, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4_object.Object_assign_hard(ref THIS.F_T_Find_forward, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4_object.Object_assign_hard(ref THIS.F_T_Undo, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4_object.Object_assign_hard(ref THIS.F_T_Redo, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4_object.Object_assign_hard(ref THIS.F_P_Markers, C_Paintbox.NoneObj_C_Paintbox);
				AL4_object.Object_assign_hard(ref THIS.F_Header, C_Paint_tabs.NoneObj_C_Paint_tabs);
				AL4_object.Object_assign_hard(ref THIS.F_Edit, C_Paint_lines.NoneObj_C_Paint_lines);
				AL4_object.Object_assign_hard(ref THIS.F_Position_info, C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Other_info, C_Label.NoneObj_C_Label);
				AL4_object.Object_assign_hard(ref THIS.F_Function_param, C_Paintbox.NoneObj_C_Paintbox);
				AL4_object.Object_assign_hard(ref THIS.F_b_back, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_b_jump, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_b_forw, C_Button.NoneObj_C_Button);
				AL4_object.Object_assign_hard(ref THIS.F_Words, C_Listbox.NoneObj_C_Listbox);
				AL4_object.Object_assign_hard(ref THIS.F_Timer_suggest, C_Timer.NoneObj_C_Timer);
				// Collections are emptied with Clear instead of being reassigned, because they are
				// held by value and not through a reference link.
				THIS.F_System_functions_list.Clear();
				AL4_object.Object_assign_hard(ref THIS.F_Open, C_Dialog_file.NoneObj_C_Dialog_file);
				AL4_object.Object_assign_hard(ref THIS.F_Open_proj, C_Dialog_file.NoneObj_C_Dialog_file);
				AL4_object.Object_assign_hard(ref THIS.F_Save, C_Dialog_file.NoneObj_C_Dialog_file);
				AL4_object.Object_assign_hard(ref THIS.F_Root_other_lang, C_Other_languages.NoneObj_C_Other_languages);
				AL4_object.Object_assign_hard(ref THIS.F_nsiz, C_Geometry.St_rect.NoneObj_St_rect);
				THIS.F_Sources.Clear();
				AL4_object.Object_assign_hard(ref THIS.F_Previous_source, C_Ide_source.NoneObj_C_Ide_source);
				AL4_object.Object_assign_hard(ref THIS.F_class_w, C_Class_wizard.NoneObj_C_Class_wizard);
				AL4_object.Object_assign_hard(ref THIS.F_project_w, C_Project_wizard.NoneObj_C_Project_wizard);
				AL4_object.Object_assign_hard(ref THIS.F_about, C_About.NoneObj_C_About);
				AL4_object.Object_assign_hard(ref THIS.F_Errors_warnings, C_Show_errors.NoneObj_C_Show_errors);
				AL4_object.Object_assign_hard(ref THIS.F_numbers_font, C_Font.NoneObj_C_Font);
				AL4_object.Object_assign_hard(ref THIS.F_text_font, C_Font.NoneObj_C_Font);
				AL4_object.Object_assign_hard(ref THIS.F_caret_pos, C_Geometry.St_point.NoneObj_St_point);
				AL4_object.Object_assign_hard(ref THIS.F_FC_dialog, C_File_changed_dialog.NoneObj_C_File_changed_dialog);
				AL4_object.Object_assign_hard(ref THIS.F_Time_ignore_mouse, C_Date_time.St_date_time.NoneObj_St_date_time);
				AL4_object.Object_assign_hard(ref THIS.F_last_descr, C_Ide_al4.St_description_pos.NoneObj_St_description_pos);
				THIS.F_special_baks_words.Clear();
				AL4_object.Object_assign_hard(ref THIS.F_time_LMB, C_Date_time.St_date_time.NoneObj_St_date_time);
				AL4_object.Object_assign_hard(ref THIS.F_prev_mouse_pos, C_Geometry.St_point.NoneObj_St_point);
				THIS.F_history_paste.Clear();
				AL4_object.Object_assign_hard(ref THIS.F_Dialog_font, C_Select_font.NoneObj_C_Select_font);
				AL4_object.Object_assign_hard(ref THIS.F_Find_dialog, C_Find_text.NoneObj_C_Find_text);
				AL4_object.Object_assign_hard(ref THIS.F_Goto_dialog, C_Goto_line.NoneObj_C_Goto_line);
				THIS.F_macro_rec.Clear();
				THIS.F_navigation.Clear();
				THIS.F_declaration_hint.Clear();
				THIS.F_declaration_mark.Clear();
				THIS.F_Indexed_classes.Clear();
				AL4_object.Object_assign_hard(ref THIS.F_Embedded, C_Indexed_classes.NoneObj_C_Indexed_classes);
				AL4_object.Object_assign_hard(ref THIS.F_Designer, C_Designer.NoneObj_C_Designer);
				AL4_object.Object_assign_hard(ref THIS.F_Report_editor, C_Report_editor.NoneObj_C_Report_editor);
				AL4_object.Object_assign_hard(ref THIS.F_VDiag, C_View_diagram.NoneObj_C_View_diagram);
				// Base destruction runs last, after every field of this form has been released.
				base.DESTRUCT();
			}
		}

		/// <summary>
		/// <para>Size of text in pixel</para>
		/// <para>Returns (X_SzFont: Size of font in points)</para>
		/// </summary>
		public virtual double M_size_by_font(double X_SzFont)
		{
			// The locals start as None sentinels or a fresh rect, so the Ref_dec_hard calls in
			// finally are valid even if creation fails partway.
			Ref_obj Vpb = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Ref_obj Vfnt = C_Font.NoneObj_C_Font.hard_link;
			string Vteststr = "";
			Ref_obj Vsiz = C_Geometry.St_rect.New();
			double Result = 0;
			try
			{
				// A 1x1, 32-bit bitmap exists only to supply a canvas that text can be measured
				// on; nothing is drawn to it. The noincref assignment takes over the newly created
				// object, and the finally block releases it.
				AL4_object.Object_assign_hard_noincref(ref Vpb, C_Bitmap.M_New_bitmap((int)1, (int)1, (int)32).Obj);
				AL4_object.Object_assign_hard_noincref(ref Vfnt, C_Font.M_New_font(((C_Ide_al4)THIS.hard_link.Obj).F_Font_name, X_SzFont).Obj);
				((C_Canvas)((C_Bitmap)Vpb.Obj).Do.M_Canvas().Obj).Do.M_Set_font(Vfnt);
				// The sample mixes tall, descending and thin glyphs, so the measured height covers
				// the font's full vertical extent. The string has 12 characters, and the average
				// glyph width is its measured width divided by 12.
				Vteststr = "|Apy_!^\\/$@&";
				AL4_object.Object_assign_hard(ref Vsiz, ((C_Canvas)((C_Bitmap)Vpb.Obj).Do.M_Canvas().Obj).Do.M_Measure(Vteststr).Obj);
				((C_Ide_al4)THIS.hard_link.Obj.write).F_Char_w = AL4_system.Safe_div(((C_Geometry.St_rect)Vsiz.Obj).f_Width, Vteststr.Length);
				// Besides returning the pixel height, the method stores the average character
				// width in F_Char_w as a side effect. For example, a measured rect of 96x15 sets
				// F_Char_w to 8 and returns 15.
				Result = ((C_Geometry.St_rect)Vsiz.Obj).f_Height;
				return Result;
			}
			finally
			{
				// Releases the bitmap, the font and the measured rect on every exit path,
				// including an exception from measuring.
				Vpb.Ref_dec_hard();
				Vfnt.Ref_dec_hard();
				Vsiz.Ref_dec_hard();
			}
		}

		/// <summary>
		/// <para>The source, being worked with in current tab</para>
		/// <para>Returns</para>
		/// </summary>
		public virtual Ref_obj M_Current_source()
		{
			Ref_obj Result = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			// The tab header's F_Data_ holds one object per tab. The entry at F_Current is cast to
			// C_Ide_source, and if it is not one the None sentinel is returned instead. The caller
			// receives a held reference.
			AL4_object.Object_assign_hard(ref Result, AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
			return Result;
		}

		/// <summary>
		/// <para>Returns (X_From: Next source after X_From)</para>
		/// </summary>
		public virtual Ref_obj M_Next_source(Ref_obj X_From)
		{
			int Vnx = 0;
			Ref_obj Vtm = AL4_object.NoneObj_AL4_object.hard_link;
			Ref_obj Result = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			try
			{
				// -1 marks "not found". The +1 below turns it into 0, so an X_From that is not in
				// any tab yields the first tab.
				Vnx = (int)(-1);
				int SaveTrack3 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.Count;
				for (int AuxFor1 = 0; AuxFor1 < SaveTrack3; AuxFor1++)
				{
					AL4_object.Object_assign_hard(ref Vtm, ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(AuxFor1).Obj);
					// Each loop step counts down the global activity budget, and
					// check_long_operation runs once it drops below zero. Every scanning loop in
					// this class repeats this.
					if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
					// Tabs are matched by object identity, not by name or path, so only the very
					// same source object counts as a hit.
					if (object.ReferenceEquals(Vtm.Obj, X_From.Obj))
					{
						Vnx = (int)(AuxFor1);
						break;
					}
				}
				// This step gives cyclic order. With 3 tabs and X_From at index 2, Vnx becomes 3,
				// which is not below Count, so it wraps to 0.
				Vnx = (int)(Vnx + ((int)1));
				if (Vnx >= ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.Count)
				{
					Vnx = (int)(0);
				}
				AL4_object.Object_assign_hard(ref Result, AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(Vnx), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
				return Result;
			}
			finally
			{
				Vtm.Ref_dec_hard();
			}
		}

		/// <summary>
		/// <para>Returns (X_From: Previous source before X_From)</para>
		/// </summary>
		public virtual Ref_obj M_Prev_source(Ref_obj X_From)
		{
			int Vnx = 0;
			Ref_obj Vtm = AL4_object.NoneObj_AL4_object.hard_link;
			Ref_obj Result = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			try
			{
				// -1 marks "not found". After the -1 below it becomes -2, which wraps to the last
				// tab.
				Vnx = (int)(-1);
				int SaveTrack4 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.Count;
				for (int AuxFor2 = 0; AuxFor2 < SaveTrack4; AuxFor2++)
				{
					AL4_object.Object_assign_hard(ref Vtm, ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(AuxFor2).Obj);
					if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
					if (object.ReferenceEquals(Vtm.Obj, X_From.Obj))
					{
						Vnx = (int)(AuxFor2);
						break;
					}
				}
				// This mirrors M_Next_source. With X_From at index 0, Vnx becomes -1 and is
				// replaced by Count-1, so the previous of the first tab is the last one.
				Vnx = (int)(Vnx - ((int)1));
				if (Vnx < (int)(0))
				{
					Vnx = (int)(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.Count - ((int)1));
				}
				AL4_object.Object_assign_hard(ref Result, AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(Vnx), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj);
				return Result;
			}
			finally
			{
				Vtm.Ref_dec_hard();
			}
		}

		/// <summary>
		/// <para>Select tab by index X_Index</para>
		/// </summary>
		public virtual void M_select_tab(int X_Index, bool X_anyway)
		{
			Ref_obj Vcs = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			Ref_obj Vlv = C_Geometry.St_rect.New();
			// Raises the form's reference count for the duration of the call, and the finally
			// block releases it. Several methods below use the same pattern.
			THIS.hard_link.Count += 2;
			try
			{
				((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
				// The marker strip is repainted even when this early return skips the switch.
				// X_anyway forces a full reload of the tab that is already current.
				if (!X_anyway && ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Current == X_Index)
				{
					return;
				}
				// The outgoing source's top line and visible top-left corner must be captured
				// before M_Select changes F_Current. After that call, M_Current_source returns the
				// new tab.
				AL4_object.Object_assign_hard(ref Vcs, THIS.Do.M_Current_source().Obj);
				((C_Ide_source)Vcs.Obj.write).F_Top_line = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line();
				AL4_object.Object_assign_hard(ref Vlv, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
				// The location is cloned, so the saved top-left does not change when the editor
				// later scrolls its visible area.
				AL4_object.Object_assign_hard(ref ((C_Ide_source)Vcs.Obj.write).F_Top_left, ((Structure_any)((C_Geometry.St_rect)Vlv.Obj).f_Loc.Obj).Clone().Obj);
				((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).Do.M_Select(X_Index);
				// Fetched again because the header now points at the newly selected tab.
				AL4_object.Object_assign_hard(ref Vcs, THIS.Do.M_Current_source().Obj);
				((C_Ide_source)Vcs.Obj).Do.M_Cancel_selection();
				((C_Ide_al4)THIS.hard_link.Obj.write).F_mouse_LMB = false;
				// The designer follows the tab only while it is shown and not fixed to one form.
				if (((C_Ide_al4)THIS.hard_link.Obj).F_Show_designer && !((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).F_Fixed_form)
				{
					((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).Do.M_Open_form(Vcs);
				}
				// The report editor opens only sources whose base class is exactly "{Report}", and
				// only if a report editor exists.
				if (!AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Report_editor) && "{Report}".Equals(((C_Ide_source)Vcs.Obj).Do.M_Base_class()))
				{
					((C_Report_editor)((C_Ide_al4)THIS.hard_link.Obj).F_Report_editor.Obj).Do.M_Open_report(Vcs);
				}
				// F_Top_pos_on_select is a one-shot request: it is applied once and then reset to
				// 0. A value of 0 or below leaves the top line unchanged.
				if (((C_Ide_source)Vcs.Obj).F_Top_pos_on_select > (int)(0))
				{
					((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line((int)(((C_Ide_source)Vcs.Obj).F_Top_pos_on_select));
					((C_Ide_source)Vcs.Obj.write).F_Top_pos_on_select = (int)(0);
				}
				// The line count is set to the text's line count plus one, and the editor then
				// scrolls to the saved top-left before the caret is brought into view.
				THIS.Do.M_selection_change();
				((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count((int)(((C_Ide_source)Vcs.Obj).F_Text.Count + 1));
				((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Move_top_left_to(((C_Ide_source)Vcs.Obj).F_Top_left);
				THIS.Do.M_Move_caret_to_view();
				((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				Vcs.Ref_dec_hard();
				Vlv.Ref_dec_hard();
			}
		}

		/// <summary>
		/// <para>Select tab by source X_Source</para>
		/// </summary>
		public virtual void M_Select_by_source(Ref_obj X_Source)
		{
			THIS.hard_link.Count += 2;
			try
			{
				// The loop is bounded by F_Tabs but reads F_Data_ at the same index, so the two
				// header lists must stay parallel.
				int SaveTrack5 = ((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.Count;
				for (int AuxFor3 = 0; AuxFor3 < SaveTrack5; AuxFor3++)
				{
					((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Tabs.get_str(AuxFor3);
					if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
					// Tabs are matched by object identity. If no tab holds X_Source, the method
					// does nothing.
					if (object.ReferenceEquals(AL4_system.As_obj(((C_Paint_tabs)((C_Ide_al4)THIS.hard_link.Obj).F_Header.Obj).F_Data_.get_obj(AuxFor3), C_Ide_source.NoneObj_C_Ide_source.hard_link).Obj, X_Source.Obj))
					{
						// Passing false makes this a no-op when the matching tab is already
						// current.
						THIS.Do.M_select_tab((int)(AuxFor3), false);
						return;
					}
				}
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
			}
		}

		/// <summary>
		/// <para>Find source X_Class, may open it</para>
		/// <para>Returns</para>
		/// </summary>
		public virtual Ref_obj M_find_source(string X_Class, bool X_Allow_open)
		{
			DynAStr Vrts = new DynAStr();
			Ref_obj Vsurc = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			string Vsurc_nm = "";
			string Vsurc_nm2 = "";
			string Vsurc_nm3 = "";
			int Vp = 0;
			int Vi = 0;
			int Vsz_old = 0;
			string Vs = "";
			DynAStr Vdr_l = new DynAStr();
			string Vl = "";
			string Vxs = "";
			int Vnx = 0;
			Ref_obj Result = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			THIS.hard_link.Count += 2;
			try
			{
				// Vrts collects the distinct directories of the open sources, and later their
				// subdirectories, as search roots. Deleting the whole range starts it empty.
				Vrts.Delete_range((int)0, (int)(0x7FFFFFFF));
				int SaveTrack6 = ((C_Ide_al4)THIS.hard_link.Obj).F_Sources.Count;
				for (int AuxFor4 = 0; AuxFor4 < SaveTrack6; AuxFor4++)
				{
					AL4_object.Object_assign_hard(ref Vsurc, ((C_Ide_al4)THIS.hard_link.Obj).F_Sources.get_obj(AuxFor4).Obj);
					if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
					Vsurc_nm = ((C_Ide_source)Vsurc.Obj).Do.M_Class_name();
					// Two names are compared against X_Class. Vsurc_nm2 is the class name with
					// every '|' and '\' removed. Vsurc_nm3 is the part before the first '|' (or
					// '\' if there is no '|') closed with "}". For example, "{Foo|Bar}" gives
					// "{FooBar}" and "{Foo}".
					Vsurc_nm2 = C_String_functions.M_Replace(C_String_functions.M_Replace(Vsurc_nm, "|", ""), "\\", "");
					Vsurc_nm3 = "";
					if (!Vsurc_nm.Equals(Vsurc_nm2))
					{
						Vp = (int)(AL4_system.Find_str(Vsurc_nm, "|"));
						if (Vp < (int)(0))
						{
							Vp = (int)(AL4_system.Find_str(Vsurc_nm, "\\"));
						}
						// Vsurc_nm3 is only built when a separator was removed. Otherwise it stays
						// empty.
						Vsurc_nm3 = AL4_system.Substring(Vsurc_nm, (int)0, (int)(Vp - ((int)1))) + "}";
					}
					// An already open source wins immediately, and no disk search is done.
					if (X_Class.Equals(Vsurc_nm2) || X_Class.Equals(Vsurc_nm3))
					{
						AL4_object.Object_assign_hard(ref Result, Vsurc.Obj);
						return Result;
					}
					// Each open source's directory is added once, in the order the sources appear.
					if (!Vrts.Contains(C_File_path.M_Extract_path((string)(((C_Ide_source)Vsurc.Obj).Do.M_Path()))))
					{
						Vrts.Add((string)(C_File_path.M_Extract_path((string)(((C_Ide_source)Vsurc.Obj).Do.M_Path()))));
					}
				}
				// If opening is not allowed and no open source matched, the None sentinel is
				// returned.
				if (!X_Allow_open)
				{
					return Result;
				}
				Vi = (int)(0);
				// Caps the number of expansion passes at 1000 per starting directory plus one. The
				// cap is computed once from the starting count.
				int SaveTrack7 = (int)(Vrts.Count * ((int)1000));
				SaveTrack7 = (int)(SaveTrack7 + ((int)1));
				for (; Vi < SaveTrack7; Vi++)
				{
					if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
					Vsz_old = (int)(Vrts.Count);
					// Only directories known at the start of the pass are listed. Directories
					// added during the pass are scanned in the next one, so each pass goes one
					// level deeper.
					int SaveTrack8 = Vrts.Count;
					for (int AuxFor7 = 0; AuxFor7 < SaveTrack8; AuxFor7++)
					{
						Vs = Vrts.get_str(AuxFor7);
						if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
						Vdr_l.Delete_range((int)0, (int)(0x7FFFFFFF));
						C_File_path.M_Get_cat(Vdr_l, (string)(Vs));
						int SaveTrack9 = Vdr_l.Count;
						for (int AuxFor8 = 0; AuxFor8 < SaveTrack9; AuxFor8++)
						{
							Vl = Vdr_l.get_str(AuxFor8);
							if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
							// Entries that end with the path separator are taken as subdirectories
							// and stored as full paths, with duplicates skipped.
							if (C_String_functions.M_Ending(Vl, (string)(C_String_functions.M_Path_sep())) && !Vrts.Contains(C_String_functions.M_Trailing_slash(Vs) + Vl))
							{
								Vrts.Add((string)(C_String_functions.M_Trailing_slash(Vs) + Vl));
							}
						}
					}
					// A pass that adds no directory means the whole tree has been collected, so
					// expansion stops early.
					if (Vsz_old == Vrts.Count)
					{
						break;
					}
				}
				// Strips the first and last characters, then trims and lowercases. For example, "{
				// Foo }" becomes "foo".
				Vxs = C_String_functions.M_Lower(C_String_functions.M_Trim(AL4_system.Substring(X_Class, (int)1, (int)(X_Class.Length - ((int)1) - ((int)1)))));
				if (Vxs.Contains("|"))
				{
					// Keeps only the part before '|', so "{Foo|Bar}" searches for files beginning
					// with "foo".
					Vxs = C_String_functions.M_Trim(AL4_system.Substring(Vxs, (int)0, (int)(AL4_system.Find_str(Vxs, "|") - ((int)1))));
				}
				int SaveTrack10 = Vrts.Count;
				for (int AuxFor10 = 0; AuxFor10 < SaveTrack10; AuxFor10++)
				{
					Vs = Vrts.get_str(AuxFor10);
					if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
					C_File_path.M_Catalog((string)(Vs), Vdr_l);
					int SaveTrack11 = Vdr_l.Count;
					for (int AuxFor11 = 0; AuxFor11 < SaveTrack11; AuxFor11++)
					{
						Vl = Vdr_l.get_str(AuxFor11);
						if ((--AL4_system.global_activity_counter) < (int)(0)) { AL4_system.check_long_operation(); }
						// Only these source extensions are candidates. The comparison is
						// case-insensitive because the extension is lowercased.
						string[] SaveTrack12 = new string[4];
						SaveTrack12[0] = (string)(".al4");
						SaveTrack12[1] = (string)(".cs");
						SaveTrack12[2] = (string)(".pas");
						SaveTrack12[3] = (string)(".java");
						// This is a prefix test on the lowercased file name, so "FooBar.cs" is
						// also a candidate when the search is for "foo".
						if (AL4_system.ArrayContains(SaveTrack12, (string)(C_String_functions.M_Lower(C_File_path.M_Ext((string)(Vl))))) && C_String_functions.M_Starting(C_String_functions.M_Lower(Vl), (string)(Vxs)))
						{
							// Each candidate is opened through M_Open_by_path, and its F_Sources
							// index is used to fetch the source object.
							Vnx = (int)(THIS.Do.M_Open_by_path((string)(C_String_functions.M_Trailing_slash(Vs) + Vl), "", (bool)(true)));
							AL4_object.Object_assign_hard(ref Result, ((C_Ide_al4)THIS.hard_link.Obj).F_Sources.get_obj(Vnx).Obj);
							// The search ends only on an exact class-name match. Otherwise it
							// continues, and Result keeps the last file opened.
							if (X_Class.Equals(((C_Ide_source)Result.Obj).Do.M_Class_name()))
							{
								return Result;
							}
						}
					}
				}
				// If nothing matched exactly, the last opened candidate is returned, or the None
				// sentinel if none was opened.
				return Result;
			}
			catch (OutOfMemoryException ZEx)
			{
				AL4_system.Any_exception(ZEx);
				// Only OutOfMemoryException is handled here. The outermost call returns the None
				// sentinel, and nested calls re-throw.
				if (AL4_system.Recursion_counter > 1) { throw; }
				return C_Ide_source.NoneObj_C_Ide_source.hard_link;
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				Vrts.Clear();
				Vsurc.Ref_dec_hard();
				Vdr_l.Clear();
			}
		}

		/// <summary>
		/// <para>Selection changed from code in this window</para>
		/// </summary>
		public override void M_selection_change()
		{
	if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) { throw new TooDeepRecursionException(); }
			AL4_system.Recursion_counter++;
			Ref_obj Vsrc = C_Ide_source.NoneObj_C_Ide_source.hard_link;
			Ref_obj Vmv = C_Geometry.St_rect.New();
			int Vtop = 0;
			THIS.hard_link.Count += 2;
			try
			{
				AL4_object.Object_assign_hard(ref Vsrc, THIS.Do.M_Current_source().Obj);
				int Sel49;
				// The sender alias selects the branch. "TABS" means a tab switch, "WORDS" means a
				// choice in the word list, and any other sender only reaches the base handler.
				switch (THIS.Do.M_sender_alias())
				{
					case "TABS":
						Sel49 = (int)(0); break;
					case "WORDS":
						Sel49 = (int)(1); break;
					default: Sel49 = -1; break;
				}
				switch (Sel49)
				{
					case 0:
						((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_P_Markers.Obj).Do.M_Invalidate_all();
						// Before switching, the editor's caret offset minus the width of F_nsiz,
						// the top line and the visible top-left are written back into the
						// previously shown source. This step is skipped when there was none.
						if (!AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Previous_source))
						{
							((C_Ide_source)((C_Ide_al4)THIS.hard_link.Obj).F_Previous_source.Obj.write).F_Caret_offset = (int)(((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).F_Caret_offset - ((C_Geometry.St_rect)((C_Ide_al4)THIS.hard_link.Obj).F_nsiz.Obj).f_Width);
							((C_Ide_source)((C_Ide_al4)THIS.hard_link.Obj).F_Previous_source.Obj.write).F_Top_line = ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Top_line();
							AL4_object.Object_assign_hard(ref Vmv, ((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Visible_area().Obj);
							AL4_object.Object_assign_hard(ref ((C_Ide_source)((C_Ide_al4)THIS.hard_link.Obj).F_Previous_source.Obj.write).F_Top_left, ((Structure_any)((C_Geometry.St_rect)Vmv.Obj).f_Loc.Obj).Clone().Obj);
						}
						// The new source's saved top line and its current line F_Y_pos are
						// restored. The line count is set to its text line count plus one.
						Vtop = (int)(((C_Ide_source)Vsrc.Obj).F_Top_line);
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_lines_count((int)(((C_Ide_source)Vsrc.Obj).F_Text.Count + 1));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_top_line((int)(Vtop));
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Set_current_line((int)(((C_Ide_source)Vsrc.Obj).F_Y_pos));
						THIS.Do.M_Ensure_caret_offset((bool)(false));
						THIS.Do.M_Update_position_info();
						// F_Previous_source is updated only after the old source's state has been
						// saved, so the next tab switch writes back into the right source.
						AL4_object.Object_assign_hard(ref ((C_Ide_al4)THIS.hard_link.Obj.write).F_Previous_source, Vsrc.Obj);
						// Designer layout is suspended around opening the form, and the finally
						// block resumes it even if opening throws.
						if (((C_Ide_al4)THIS.hard_link.Obj).F_Show_designer && !((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).F_Fixed_form)
						{
							((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).Do.M_Suspend_layout();
							try
							{
								((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).Do.M_Open_form(Vsrc);
							}
							finally
							{
								((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).Do.M_resume_layout();
							}
						}
						THIS.Do.M_save_state();
						((C_Paint_lines)((C_Ide_al4)THIS.hard_link.Obj).F_Edit.Obj).Do.M_Invalidate_all();
						THIS.Do.M_update_caption();
						break;
					case 1:
						// When F_ignore_word_sel is set, the method returns early, so the base
						// M_selection_change is not called either.
						if (((C_Ide_al4)THIS.hard_link.Obj).F_ignore_word_sel)
						{
							return;
						}
						((C_Ide_source)Vsrc.Obj).Do.M_Another_word();
						// The parameter hint is shown only when the selection starts and ends on
						// the same line.
						if (((C_Ide_source)Vsrc.Obj).F_Y_start == ((C_Ide_source)Vsrc.Obj).F_Y_end)
						{
							THIS.Do.M_provide_hint_on_suggested_word();
						}
						break;
				}
				// Without a designer the base handler runs directly. Otherwise it runs inside a
				// suspend/resume layout pair.
				if (AL4_system.Is_none(((C_Ide_al4)THIS.hard_link.Obj).F_Designer))
				{
					base.M_selection_change();
					return;
				}
				((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).Do.M_Suspend_layout();
				try
				{
					base.M_selection_change();
				}
				finally
				{
					((C_Designer)((C_Ide_al4)THIS.hard_link.Obj).F_Designer.Obj).Do.M_resume_layout();
				}
			}
			catch (TooDeepRecursionException ZEx)
			{
				AL4_system.Any_exception(ZEx);
				if (AL4_system.Recursion_counter > 1) { throw; }
				return;
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
				AL4_system.Recursion_counter--;
				Vsrc.Ref_dec_hard();
				Vmv.Ref_dec_hard();
			}
		}

		/// <summary>
		/// <para>Caption with project name</para>
		/// </summary>
		public virtual void M_update_caption()
		{
			// With a current source, the caption reads "<IDE title> - <source path>". Otherwise it
			// shows only the title.
			if (!AL4_system.Is_none(THIS.Do.M_Current_source()))
			{
				THIS.Do.M_Set_caption(C_Ide_al4.M_text_Ide_al4() + " - " + ((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Path());
				return;
			}
			THIS.Do.M_Set_caption((string)(C_Ide_al4.M_text_Ide_al4()));
		}

		/// <summary>
		/// <para>Realize indicating of parameter for selected word</para>
		/// </summary>
		public virtual void M_provide_hint_on_suggested_word()
		{
			string Vnm = "";
			THIS.hard_link.Count += 2;
			try
			{
				((C_Ide_al4)THIS.hard_link.Obj).F_declaration_hint.Clear();
				((C_Paintbox)((C_Ide_al4)THIS.hard_link.Obj).F_Function_param.Obj).Do.M_Invalidate_all();
				// Column 0 of the selected item in the word list gives the name whose declaration
				// the current source is asked to provide. The hint list is cleared and the
				// parameter box repainted first, so no stale hint stays visible.
				Vnm = ((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_item(((C_Listbox)((C_Ide_al4)THIS.hard_link.Obj).F_Words.Obj).Do.M_Get_sel(), (int)0);
				((C_Ide_source)THIS.Do.M_Current_source().Obj).Do.M_Get_function_declaration((string)(Vnm));
			}
			finally
			{
				THIS.hard_link.Ref_dec_hard();
			}
		}

		/// <summary>
		/// <para>Did changes, that need to be saved</para>
		/// <para>Returns</para>
		/// </summary>
		public virtual bool M_want_save(Ref_obj X_S)
		{
			bool Result = false;
			// An unsaved edit always means the source needs saving.
			Result = (bool)(((C_Ide_source)X_S.Obj).Do.M_Is_changed());
			// A clean source with redo steps pending has been undone. It counts as needing a save
			// unless it was saved after that undo. For example, with M_Is_changed false, a redo
			// depth of 2 and F_saved_after_undo false, the result is true.
			if (!Result && ((C_Undo_stack)((C_Ide_source)X_S.Obj).F_Redo_stack.Obj).Do.M_Deep() > (int)(0))
			{
				Result = Result || !((C_Ide_al4)THIS.hard_link.Obj).F_saved_after_undo;
			}
			return Result;
		}
	}
}
