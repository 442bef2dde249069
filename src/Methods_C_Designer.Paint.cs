/*
 * Paints the face of the control that raised the paint event in the form designer. The sender's
 * alias picks the drawing. Four navigation aliases return at once. Any other sender has its
 * Paintbox canvas erased and its font reset, and its size is taken in pixels. Every sender except
 * FORM then gets a three-rectangle frame, whose colors depend on whether it is the designer's
 * pressed button. A switch on the alias then draws a small icon for each insertable control kind,
 * and FORM shows a message or hands off to M_draw_form. All geometry objects are created up front,
 * and the outer finally releases them along with the recursion counter and the temporary list
 * pool.
 */
using AL4;
using System;
using System.Collections.Generic;
namespace AL4_project {
	public partial class Methods_C_Designer : Methods_C_Form {
		/* args cnt: 0 */
		public override void M_paint() {
			// Temporary list pool for this call. It is passed to FixAObj.new_FixAObj whenever a
			// polygon is drawn, and is handed back by ArrayAny.release_temp_lists as the very last
			// step of the finally block.
			List <ArrayAny> call_trace=ArrayAny.allocate_list_temps();
			// The depth check runs before the counter is raised and before the try block opens. A
			// call rejected here never reaches the finally that lowers the counter, so the counter
			// stays balanced.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
			AL4_system.Recursion_counter++;
			// Starts as the shared "none" canvas link rather than a real canvas. This way the
			// unconditional Ref_dec_hard in the finally still has something to release when the
			// method returns before a canvas is assigned.
			Ref_obj var_c=C_Canvas.NoneObj_C_Canvas.hard_link;
			int var_w=(int)(0);
			int var_h=(int)(0);
			// Every rectangle and point any case might need gets its own variable, created here
			// whatever the alias. Each case writes only to its own variables, and the finally
			// releases the full set, so no case ever reads a value left by another.
			Ref_obj var_r=C_Geometry.St_rect.New();
			Ref_obj var_r2=C_Geometry.St_rect.New();
			Ref_obj var_r3=C_Geometry.St_rect.New();
			Ref_obj var_p1=C_Geometry.St_point.New();
			Ref_obj var_p2=C_Geometry.St_point.New();
			Ref_obj var_p3=C_Geometry.St_point.New();
			Ref_obj var_p4=C_Geometry.St_point.New();
			Ref_obj var_p5=C_Geometry.St_point.New();
			Ref_obj var_p6=C_Geometry.St_point.New();
			Ref_obj var_p7=C_Geometry.St_point.New();
			Ref_obj var_p8=C_Geometry.St_point.New();
			Ref_obj var_r5=C_Geometry.St_rect.New();
			Ref_obj var_r6=C_Geometry.St_rect.New();
			Ref_obj var_p9=C_Geometry.St_point.New();
			Ref_obj var_r7=C_Geometry.St_rect.New();
			Ref_obj var_r8=C_Geometry.St_rect.New();
			Ref_obj var_p10=C_Geometry.St_point.New();
			Ref_obj var_p11=C_Geometry.St_point.New();
			Ref_obj var_p12=C_Geometry.St_point.New();
			Ref_obj var_p13=C_Geometry.St_point.New();
			Ref_obj var_r9=C_Geometry.St_rect.New();
			Ref_obj var_r10=C_Geometry.St_rect.New();
			Ref_obj var_r11=C_Geometry.St_rect.New();
			Ref_obj var_r12=C_Geometry.St_rect.New();
			int var_x=0;
			int var_x2=0;
			int var_y=0;
			int var_y2=0;
			Ref_obj var_r13=C_Geometry.St_rect.New();
			Ref_obj var_r14=C_Geometry.St_rect.New();
			Ref_obj var_r15=C_Geometry.St_rect.New();
			Ref_obj var_p14=C_Geometry.St_point.New();
			Ref_obj var_p15=C_Geometry.St_point.New();
			int var_o=(int)(0);
			Ref_obj var_r4=C_Geometry.St_rect.New();
			int var_i=(int)(0);
			Ref_obj var_r16=C_Geometry.St_rect.New();
			Ref_obj var_r17=C_Geometry.St_rect.New();
			int var_j=(int)(0);
			Ref_obj var_p16=C_Geometry.St_point.New();
			Ref_obj var_p17=C_Geometry.St_point.New();
			Ref_obj var_r18=C_Geometry.St_rect.New();
			// Starts as the "none" random link. Only INS_MEMO replaces it with a real generator,
			// but the finally releases it on every path.
			Ref_obj var_rnd=C_Random.NoneObj_C_Random.hard_link;
			Ref_obj var_p18=C_Geometry.St_point.New();
			Ref_obj var_p19=C_Geometry.St_point.New();
			Ref_obj var_r19=C_Geometry.St_rect.New();
			int var_o2=0;
			// Growable point list shared by the polygon cases: OPENGL, PAINT_TABS, PAINTBOX,
			// DIALOG_DIR and DIALOG_FILE. It is created empty on each call and emptied in the
			// finally. Only one switch case runs per call, so a case starts with an empty list
			// unless it fills the list twice itself.
			DynAObjHard var_br_poly=new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
			Ref_obj var_p20=C_Geometry.St_point.New();
			Ref_obj var_p21=C_Geometry.St_point.New();
			Ref_obj var_p22=C_Geometry.St_point.New();
			Ref_obj var_p23=C_Geometry.St_point.New();
			Ref_obj var_p24=C_Geometry.St_point.New();
			Ref_obj var_p25=C_Geometry.St_point.New();
			Ref_obj var_p26=C_Geometry.St_point.New();
			Ref_obj var_p27=C_Geometry.St_point.New();
			Ref_obj var_p28=C_Geometry.St_point.New();
			Ref_obj var_p29=C_Geometry.St_point.New();
			Ref_obj var_p30=C_Geometry.St_point.New();
			Ref_obj var_r20=C_Geometry.St_rect.New();
			Ref_obj var_r21=C_Geometry.St_rect.New();
			Ref_obj var_r22=C_Geometry.St_rect.New();
			Ref_obj var_r23=C_Geometry.St_rect.New();
			Ref_obj var_r24=C_Geometry.St_rect.New();
			Ref_obj var_r25=C_Geometry.St_rect.New();
			Ref_obj var_r26=C_Geometry.St_rect.New();
			Ref_obj var_r27=C_Geometry.St_rect.New();
			Ref_obj var_r28=C_Geometry.St_rect.New();
			Ref_obj var_r29=C_Geometry.St_rect.New();
			Ref_obj var_r30=C_Geometry.St_rect.New();
			Ref_obj var_p31=C_Geometry.St_point.New();
			Ref_obj var_p32=C_Geometry.St_point.New();
			Ref_obj var_p33=C_Geometry.St_point.New();
			Ref_obj var_p34=C_Geometry.St_point.New();
			Ref_obj var_p35=C_Geometry.St_point.New();
			Ref_obj var_p36=C_Geometry.St_point.New();
			Ref_obj var_p37=C_Geometry.St_point.New();
			Ref_obj var_p38=C_Geometry.St_point.New();
			Ref_obj var_p39=C_Geometry.St_point.New();
			Ref_obj var_p40=C_Geometry.St_point.New();
			Ref_obj var_p41=C_Geometry.St_point.New();
			Ref_obj var_p42=C_Geometry.St_point.New();
			Ref_obj var_r31=C_Geometry.St_rect.New();
			Ref_obj var_r32=C_Geometry.St_rect.New();
			Ref_obj var_r33=C_Geometry.St_rect.New();
			Ref_obj var_p43=C_Geometry.St_point.New();
			Ref_obj var_p44=C_Geometry.St_point.New();
			Ref_obj var_p45=C_Geometry.St_point.New();
			Ref_obj var_p46=C_Geometry.St_point.New();
			Ref_obj var_p47=C_Geometry.St_point.New();
			Ref_obj var_p48=C_Geometry.St_point.New();
			Ref_obj var_r34=C_Geometry.St_rect.New();
			int var_dim=0;
			Ref_obj var_r35=C_Geometry.St_rect.New();
			Ref_obj var_r36=C_Geometry.St_rect.New();
			Ref_obj var_r37=C_Geometry.St_rect.New();
			Ref_obj var_r38=C_Geometry.St_rect.New();
			Ref_obj var_r39=C_Geometry.St_rect.New();
			Ref_obj var_r40=C_Geometry.St_rect.New();
			Ref_obj var_p49=C_Geometry.St_point.New();
			Ref_obj var_p50=C_Geometry.St_point.New();
			Ref_obj var_p51=C_Geometry.St_point.New();
			Ref_obj var_p52=C_Geometry.St_point.New();
			Ref_obj var_p53=C_Geometry.St_point.New();
			Ref_obj var_p54=C_Geometry.St_point.New();
			Ref_obj var_p55=C_Geometry.St_point.New();
			Ref_obj var_p56=C_Geometry.St_point.New();
			Ref_obj var_r41=C_Geometry.St_rect.New();
			Ref_obj var_p57=C_Geometry.St_point.New();
			Ref_obj var_p58=C_Geometry.St_point.New();
			Ref_obj var_p59=C_Geometry.St_point.New();
			Ref_obj var_p60=C_Geometry.St_point.New();
			Ref_obj var_p61=C_Geometry.St_point.New();
			Ref_obj var_r42=C_Geometry.St_rect.New();
			Ref_obj var_r43=C_Geometry.St_rect.New();
			Ref_obj var_p62=C_Geometry.St_point.New();
			Ref_obj var_p63=C_Geometry.St_point.New();
			Ref_obj var_p64=C_Geometry.St_point.New();
			Ref_obj var_p65=C_Geometry.St_point.New();
			Ref_obj var_p66=C_Geometry.St_point.New();
			Ref_obj var_p67=C_Geometry.St_point.New();
			Ref_obj var_r44=C_Geometry.St_rect.New();
			Ref_obj var_r45=C_Geometry.St_rect.New();
			Ref_obj var_p68=C_Geometry.St_point.New();
			Ref_obj var_p69=C_Geometry.St_point.New();
			Ref_obj var_p70=C_Geometry.St_point.New();
			Ref_obj var_p71=C_Geometry.St_point.New();
			Ref_obj var_p72=C_Geometry.St_point.New();
			// Message lines for the FORM case. var_s3 stays empty unless the designer's
			// F_need_convert flag is set, and an empty var_s3 also keeps the text block at two
			// lines high.
			string var_s1="";
			string var_s2="";
			string var_s3="";
			int var_h2=(int)(0);
			Ref_obj var_p73=C_Geometry.St_point.New();
			Ref_obj var_p74=C_Geometry.St_point.New();
			Ref_obj var_p75=C_Geometry.St_point.New();
			// The outer try exists for its finally, which does the cleanup. The inner try turns
			// out-of-memory and too-deep-recursion failures into an early return, except when this
			// call is nested.
			try {
			try {
			// These slots hold canvas state that a case changes for a moment. Each one is put back
			// in a finally, so a failing draw call cannot leave the canvas with a clear brush, a
			// thick pen or a borrowed color.
			byte old_brush;
			double old_pen_width;
			int old_foreground, old_background;
			// PREV, NEXT, UP and DOWN senders get no painting at all, not even the frame. The
			// return sits inside the try, so the counter and the references are still released.
			if (AL4_system.ArrayContains(new string[] {"PREV","NEXT","UP","DOWN"},THIS.Do.M_sender_alias())) return;
			// The sender is cast to C_Paintbox through As_obj, and var_c takes a hard reference to
			// that paintbox's canvas. All drawing below goes through var_c. The next lines fill
			// the background with system color 4 and erase the canvas. They then reset the font to
			// Arial, plain, 8 points on each call that gets this far, so size and face changes
			// made by LABEL, TRAY or FORM do not carry into the next paint.
			AL4_object.Object_assign_hard(ref var_c,((C_Paintbox)(AL4_system.As_obj(THIS.Do.M_sender(),C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj)).F_Canvas.Obj);
			((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(4);
			((C_Canvas)(var_c.Obj)).Do.M_Erase();
			((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Face = "Arial";
			((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Bold = false;
			((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Italic = false;
			((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Size = 8d;
			// The sender's width and height come in points and are turned into whole pixels here.
			// Every case lays out its icon from var_w and var_h, mostly as insets of 4, 9 or 14
			// pixels from these edges.
			var_w = C_Canvas.M_Points_to_pixels(((C_Control)(THIS.Do.M_sender().Obj)).Do.M_Width());
			var_h = C_Canvas.M_Points_to_pixels(((C_Control)(THIS.Do.M_sender().Obj)).Do.M_Height());
			// The FORM sender skips the frame and the switch to pixel units. Every other sender
			// gets a frame built from three overlapping rectangles.
			if (!"FORM".Equals(THIS.Do.M_sender_alias())) {
				((C_Canvas)(var_c.Obj.write)).F_Units = C_Canvas.enum_CanvUnit.Pixels;
				// The frame must be drawn with a clear brush so that only outlines appear over the
				// erased background. The old brush is put back in the finally.
				old_brush = ((C_Canvas)(var_c.Obj)).F_Brush;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Brush = C_Canvas.enum_CanvBrush.Clear;
					// The pressed test compares object identity with the designer's
					// F_pressed_button. For an unpressed sender the three rectangles use system
					// colors 5, 7 and 6 in drawing order. For the pressed sender they use 4, 6 and
					// 5, so the frame's edges change color when the button is held down.
					if (((C_Designer)(THIS.hard_link.Obj)).F_pressed_button.Obj == THIS.Do.M_sender().Obj) ((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(4);
					else ((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
					AL4_object.Object_assign_hard(ref var_r,C_Geometry.St_rect.New().Obj);
					// The first rectangle starts at (-1,-1) and is var_w by var_h. For a 24 by 24
					// sender it reaches about x = 23, so its top and left edges fall just off the
					// canvas while its right and bottom edges show.
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r.Obj.write)).f_Loc,C_Geometry.M_Pt(-1d, -1d).Obj);
					((C_Geometry.St_rect)(var_r.Obj.write)).f_Width = var_w;
					((C_Geometry.St_rect)(var_r.Obj.write)).f_Height = var_h;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r);
					if (((C_Designer)(THIS.hard_link.Obj)).F_pressed_button.Obj == THIS.Do.M_sender().Obj) ((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(6);
					else ((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
					// The second rectangle also starts at (-1,-1) but is one pixel smaller each
					// way. Drawn after the first, it sets the color one pixel in from the right
					// and bottom.
					AL4_object.Object_assign_hard(ref var_r2,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r2.Obj.write)).f_Loc,C_Geometry.M_Pt(-1d, -1d).Obj);
					((C_Geometry.St_rect)(var_r2.Obj.write)).f_Width = var_w - 1;
					((C_Geometry.St_rect)(var_r2.Obj.write)).f_Height = var_h - 1;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r2);
					if (((C_Designer)(THIS.hard_link.Obj)).F_pressed_button.Obj == THIS.Do.M_sender().Obj) ((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
					else ((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(6);
					// The third rectangle starts at (0,0) and is one pixel larger each way. It
					// sets the top and left edges, and its right and bottom edges land beyond the
					// canvas. Swapping the order of these three calls changes which color wins on
					// each edge.
					AL4_object.Object_assign_hard(ref var_r3,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r3.Obj.write)).f_Loc,C_Geometry.M_Pt(0d, 0d).Obj);
					((C_Geometry.St_rect)(var_r3.Obj.write)).f_Width = var_w + 1;
					((C_Geometry.St_rect)(var_r3.Obj.write)).f_Height = var_h + 1;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r3);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Brush = old_brush;}
			}
			((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
			// The default foreground has just been set to system color 5 for whatever the case
			// draws. An alias with no matching case ends up with only the erase and the frame.
			switch (THIS.Do.M_sender_alias()) {
			// Column icon: a right and a bottom line in color 5, a top and a left line in color 6,
			// then an inner outline in color 7, all drawn with a clear brush. Right and bottom sit
			// at var_w-4 and var_h-4. Top and left run at 3 and stop one pixel short, at var_w-5
			// and var_h-5.
			case "INS_COLUMN":
				old_brush = ((C_Canvas)(var_c.Obj)).F_Brush;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Brush = C_Canvas.enum_CanvBrush.Clear;
					((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
					// For a 24 by 24 sender this draws the right edge at x = 20, from y = 3 down
					// to y = 20.
					AL4_object.Object_assign_hard(ref var_p1,C_Geometry.M_Pt(var_w - 4, 3d).Obj);
					AL4_object.Object_assign_hard(ref var_p2,C_Geometry.M_Pt(var_w - 4, var_h - 4).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Line(var_p1,var_p2);
					AL4_object.Object_assign_hard(ref var_p3,C_Geometry.M_Pt(3d, var_h - 4).Obj);
					AL4_object.Object_assign_hard(ref var_p4,C_Geometry.M_Pt(var_w - 4, var_h - 4).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Line(var_p3,var_p4);
					((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(6);
					AL4_object.Object_assign_hard(ref var_p5,C_Geometry.M_Pt(3d, 3d).Obj);
					AL4_object.Object_assign_hard(ref var_p6,C_Geometry.M_Pt(var_w - 5, 3d).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Line(var_p5,var_p6);
					AL4_object.Object_assign_hard(ref var_p7,C_Geometry.M_Pt(3d, 3d).Obj);
					AL4_object.Object_assign_hard(ref var_p8,C_Geometry.M_Pt(3d, var_h - 5).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Line(var_p7,var_p8);
					((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
					// The inner rectangle starts at (4,4) and is var_w-9 by var_h-9, for example
					// 15 by 15 on a 24 pixel sender. Several other cases reuse this same inset as
					// their outer frame.
					AL4_object.Object_assign_hard(ref var_r5,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r5.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
					((C_Geometry.St_rect)(var_r5.Obj.write)).f_Width = var_w - 9;
					((C_Geometry.St_rect)(var_r5.Obj.write)).f_Height = var_h - 9;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r5);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Brush = old_brush;}
				// The clear brush is undone in the finally above before this break, so later cases
				// start from the brush the canvas had before.
				break;
			// Button icon: the text "Ok" centered in the sender, with an outline 12 points tall
			// centered on the same middle line around it.
			case "INS_BUTTON":
				old_brush = ((C_Canvas)(var_c.Obj)).F_Brush;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Brush = C_Canvas.enum_CanvBrush.Clear;
					((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
					// M_Measure returns the size of the string in the current font, here 8 point
					// Arial, and the result is kept in var_r6. EDIT, LABEL, TRAY and FORM reuse
					// var_r6 for their own measurements.
					AL4_object.Object_assign_hard(ref var_r6,((C_Canvas)(var_c.Obj)).Do.M_Measure("Ok").Obj);
					// Integer half of the sender minus real half of the text. For example, var_w =
					// 24 and a text width of 12 give x = 12 - 6 = 6. The y position is worked out
					// the same way from the heights.
					AL4_object.Object_assign_hard(ref var_p9,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - AL4_system.Safe_div(((C_Geometry.St_rect)(var_r6.Obj)).f_Width, 2d), AL4_system.Safe_div_int(var_h, 2) - AL4_system.Safe_div(((C_Geometry.St_rect)(var_r6.Obj)).f_Height, 2d)).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Text(var_p9,"Ok");
					((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
					AL4_object.Object_assign_hard(ref var_r7,C_Geometry.St_rect.New().Obj);
					// The top edge is half the height less 6 points in pixels, and the height is
					// 12 points. This puts the outline's middle on var_h/2, matching the text.
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r7.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, AL4_system.Safe_div_int(var_h, 2) - C_Canvas.M_Points_to_pixels(6d)).Obj);
					((C_Geometry.St_rect)(var_r7.Obj.write)).f_Width = var_w - 9;
					((C_Geometry.St_rect)(var_r7.Obj.write)).f_Height = C_Canvas.M_Points_to_pixels(12d);
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r7);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Brush = old_brush;}
				break;
			// Checkbox icon: a filled square 10 points on a side, centered, with background color
			// 20 and outline color 5, then a two-line check mark drawn with a 2 pixel pen.
			case "INS_CHECKBOX":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				// The square's corner is the center minus 5 points on each axis, so its 10 point
				// sides are centered in the sender.
				AL4_object.Object_assign_hard(ref var_r8,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r8.Obj.write)).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - C_Canvas.M_Points_to_pixels(5d), AL4_system.Safe_div_int(var_h, 2) - C_Canvas.M_Points_to_pixels(5d)).Obj);
				((C_Geometry.St_rect)(var_r8.Obj.write)).f_Width = C_Canvas.M_Points_to_pixels(10d);
				((C_Geometry.St_rect)(var_r8.Obj.write)).f_Height = C_Canvas.M_Points_to_pixels(10d);
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r8);
				// The pen width is saved and put back in the finally, so the thick pen is used
				// only for the check mark.
				old_pen_width = ((C_Canvas)(var_c.Obj)).F_Pen_width;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Pen_width = 2d;
					// First stroke of the check mark. Taking P as M_Points_to_pixels(3d), it runs
					// from (w/2-P, h/2) down to (w/2, h/2+P).
					AL4_object.Object_assign_hard(ref var_p10,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - C_Canvas.M_Points_to_pixels(3d), AL4_system.Safe_div_int(var_h, 2)).Obj);
					AL4_object.Object_assign_hard(ref var_p11,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2), AL4_system.Safe_div_int(var_h, 2) + C_Canvas.M_Points_to_pixels(3d)).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Line(var_p10,var_p11);
					// Second stroke, from (w/2+P, h/2-P) down to the same bottom point (w/2,
					// h/2+P). The two strokes meet there.
					AL4_object.Object_assign_hard(ref var_p12,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) + C_Canvas.M_Points_to_pixels(3d), AL4_system.Safe_div_int(var_h, 2) - C_Canvas.M_Points_to_pixels(3d)).Obj);
					AL4_object.Object_assign_hard(ref var_p13,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2), AL4_system.Safe_div_int(var_h, 2) + C_Canvas.M_Points_to_pixels(3d)).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Line(var_p12,var_p13);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Pen_width = old_pen_width;}
				break;
			// Combo icon: a thin strip for the edit part, then a larger box under it, indented 5
			// pixels further on the left, for the drop-down list. Both are filled with color 20
			// and outlined with color 7.
			case "INS_COMBO":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				// The edit strip starts at (4,6), is var_w-9 wide and 4 points tall.
				AL4_object.Object_assign_hard(ref var_r9,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r9.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 6d).Obj);
				((C_Geometry.St_rect)(var_r9.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r9.Obj.write)).f_Height = C_Canvas.M_Points_to_pixels(4d);
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r9);
				// Taking P as the pixel value of 4 points, the list box starts at y = 7+P, one
				// pixel below the strip. Its height is var_h-11-P, so its bottom edge lands at
				// var_h-4 whatever P is.
				AL4_object.Object_assign_hard(ref var_r10,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r10.Obj.write)).f_Loc,C_Geometry.M_Pt(9d, 7 + C_Canvas.M_Points_to_pixels(4d)).Obj);
				((C_Geometry.St_rect)(var_r10.Obj.write)).f_Width = var_w - 14;
				((C_Geometry.St_rect)(var_r10.Obj.write)).f_Height = var_h - 4 - 7 - C_Canvas.M_Points_to_pixels(4d);
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r10);
				break;
			// Date picker icon: the same strip and lower box as the combo, plus a grid over the
			// lower box and one small square marking a day.
			case "INS_DATEPICKER":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r11,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r11.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 6d).Obj);
				((C_Geometry.St_rect)(var_r11.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r11.Obj.write)).f_Height = C_Canvas.M_Points_to_pixels(4d);
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r11);
				AL4_object.Object_assign_hard(ref var_r12,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r12.Obj.write)).f_Loc,C_Geometry.M_Pt(9d, 7 + C_Canvas.M_Points_to_pixels(4d)).Obj);
				((C_Geometry.St_rect)(var_r12.Obj.write)).f_Width = var_w - 14;
				((C_Geometry.St_rect)(var_r12.Obj.write)).f_Height = var_h - 4 - 7 - C_Canvas.M_Points_to_pixels(4d);
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r12);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				// var_x, var_x2, var_y and var_y2 rebuild the lower box's corners. var_x2-var_x is
				// var_w-14 and var_y2-var_y is var_h-11-P, the same width and height as var_r12.
				var_x = 9;
				var_x2 = var_x + var_w - 14;
				var_y = 7 + C_Canvas.M_Points_to_pixels(4d);
				var_y2 = var_y + var_h - 4 - 7 - C_Canvas.M_Points_to_pixels(4d);
				AL4_object.Object_assign_hard(ref var_r13,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r13.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x, var_y).Obj);
				((C_Geometry.St_rect)(var_r13.Obj.write)).f_Width = var_x2 - var_x;
				((C_Geometry.St_rect)(var_r13.Obj.write)).f_Height = var_y2 - var_y;
				// The grid drawing is handed to the static C_Designer.M_draw_grid, together with
				// the canvas and the lower box's bounds.
				C_Designer.M_draw_grid(var_c,var_r13);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = unchecked((int)0xFF0000FF);
				old_background = ((C_Canvas)(var_c.Obj)).F_Background;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Background = unchecked((int)0xFF0000FF);
					// The day marker is a 3 by 3 square placed 6 pixels right of and 3 pixels
					// below the lower box's top-left corner.
					AL4_object.Object_assign_hard(ref var_r14,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r14.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x + 6, var_y + 3).Obj);
					((C_Geometry.St_rect)(var_r14.Obj.write)).f_Width = 3d;
					((C_Geometry.St_rect)(var_r14.Obj.write)).f_Height = 3d;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r14);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Background = old_background;}
				break;
			// Edit icon: a filled field 8 points plus one pixel tall, centered on var_h/2, with
			// the text "ab" drawn inside it near the left.
			case "INS_EDIT":
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				AL4_object.Object_assign_hard(ref var_r15,C_Geometry.St_rect.New().Obj);
				// The top edge is half the height less 4 points in pixels, so half of the 8 point
				// field lies above the middle and half below.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r15.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, AL4_system.Safe_div_int(var_h, 2) - C_Canvas.M_Points_to_pixels(4d)).Obj);
				((C_Geometry.St_rect)(var_r15.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r15.Obj.write)).f_Height = C_Canvas.M_Points_to_pixels(8d) + 1;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r15);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				// The measured size of "ab" goes into var_r6. Only its height is used, to center
				// the text vertically, while its x position is fixed at 5.
				AL4_object.Object_assign_hard(ref var_r6,((C_Canvas)(var_c.Obj)).Do.M_Measure("ab").Obj);
				AL4_object.Object_assign_hard(ref var_p14,C_Geometry.M_Pt(5d, AL4_system.Safe_div_int(var_h, 2) - AL4_system.Safe_div(((C_Geometry.St_rect)(var_r6.Obj)).f_Height, 2d)).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Text(var_p14,"ab");
				break;
			// Label icon: a 14 point "A" centered in the sender. The larger font size is left in
			// place afterwards because the next call resets it at the top.
			case "INS_LABEL":
				((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Size = 14d;
				// The "A" is measured in the 14 point font so that the centering below uses the
				// size it will actually be drawn at.
				AL4_object.Object_assign_hard(ref var_r6,((C_Canvas)(var_c.Obj)).Do.M_Measure("A").Obj);
				AL4_object.Object_assign_hard(ref var_p15,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - AL4_system.Safe_div(((C_Geometry.St_rect)(var_r6.Obj)).f_Width, 2d), AL4_system.Safe_div_int(var_h, 2) - AL4_system.Safe_div(((C_Geometry.St_rect)(var_r6.Obj)).f_Height, 2d)).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Text(var_p15,"A");
				break;
			// Progress icon: a frame outline with two filled squares inside, standing for
			// completed steps.
			case "INS_PROGRESS":
				// var_o is the side of each square: 4 points in pixels, less 2. The frame is
				// var_o+4 tall, which leaves a 2 pixel margin above and below the squares.
				var_o = C_Canvas.M_Points_to_pixels(4d) - 2;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				AL4_object.Object_assign_hard(ref var_r4,C_Geometry.St_rect.New().Obj);
				// The frame's top is var_h/2 - var_o/2 - 2, so both the frame and the squares are
				// centered on the same middle line.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r4.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, AL4_system.Safe_div_int(var_h, 2) - AL4_system.Safe_div_int(var_o, 2) - 2).Obj);
				((C_Geometry.St_rect)(var_r4.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r4.Obj.write)).f_Height = var_o + 4;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r4);
				var_x = 6;
				// Top of the squares. Both the halvings are integer divisions, which can put the
				// block one pixel above exact center.
				var_y = AL4_system.Safe_div_int(var_h, 2) - AL4_system.Safe_div_int(var_o, 2);
				// The loop runs for var_i = 1 and 2, drawing exactly two squares.
				for (var_i = 1; var_i < 2 + 1; var_i++) {
					// Decrements the shared activity counter and calls check_long_operation once
					// it drops below zero. The same pair of lines appears in every loop of this
					// method.
					if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
					// The fixed fill and outline color is set inside two nested try blocks, so
					// foreground and background are both put back after each square.
					old_foreground = ((C_Canvas)(var_c.Obj)).F_Foreground;
					try {
						((C_Canvas)(var_c.Obj.write)).F_Foreground = unchecked((int)0xFF008000);
						old_background = ((C_Canvas)(var_c.Obj)).F_Background;
						try {
							((C_Canvas)(var_c.Obj.write)).F_Background = unchecked((int)0xFF008000);
							AL4_object.Object_assign_hard(ref var_r16,C_Geometry.St_rect.New().Obj);
							AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r16.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x, var_y).Obj);
							((C_Geometry.St_rect)(var_r16.Obj.write)).f_Width = var_o;
							((C_Geometry.St_rect)(var_r16.Obj.write)).f_Height = var_o;
							((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r16);
						} finally {((C_Canvas)(var_c.Obj.write)).F_Background = old_background;}
					} finally {((C_Canvas)(var_c.Obj.write)).F_Foreground = old_foreground;}
					// Each square moves right by its own width plus a 2 pixel gap. For var_o = 3
					// the squares start at x = 6 and x = 11.
					var_x += var_o + 2;
				}
				break;
			// Listbox icon: a framed box filled with color 20, with a horizontal line every 2
			// pixels. The third line is drawn in system color 0 to stand out as a selected row.
			case "INS_LISTBOX":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r17,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r17.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
				((C_Geometry.St_rect)(var_r17.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r17.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r17);
				var_y = 4;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				// The loop limit of var_h+1 only caps the loop. The break on var_y is what ends
				// it. For var_h = 24 the lines fall at y = 6, 8, 10, 12, 14, 16 and 18, and the
				// loop stops when var_y reaches 20, because 20 is at least 4+24-9 = 19.
				for (var_j = 0; var_j < var_h + 1; var_j++) {
					if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
					// var_y moves before the test, so the first line is drawn at 6, not at the
					// frame's top edge of 4.
					var_y += 2;
					if (var_y >= 4 + var_h - 9) break;
					old_foreground = ((C_Canvas)(var_c.Obj)).F_Foreground;
					try {
						// The line for var_j == 2 (y = 10 in the example above) is drawn in system
						// color 0. Every other line uses the color 5 set above. The saved
						// foreground is restored after each line either way.
						if (var_j == 2) ((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(0);
						AL4_object.Object_assign_hard(ref var_p16,C_Geometry.M_Pt(6d, var_y).Obj);
						// Each line runs from x = 6 to x = var_w-5, one pixel inside the right
						// edge of the frame.
						AL4_object.Object_assign_hard(ref var_p17,C_Geometry.M_Pt(6 + var_w - 11, var_y).Obj);
						((C_Canvas)(var_c.Obj)).Do.M_Line(var_p16,var_p17);
					} finally {((C_Canvas)(var_c.Obj.write)).F_Foreground = old_foreground;}
				}
				break;
			// Memo icon: a framed box with lines like the listbox, but each line has a different
			// length so it looks like text.
			case "INS_MEMO":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r18,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r18.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
				((C_Geometry.St_rect)(var_r18.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r18.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r18);
				var_y = 4;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				// A fresh generator is made, constructed and given the fixed seed 99 on each
				// paint. The line lengths therefore come out the same every time the icon is
				// repainted.
				AL4_object.Object_assign_hard(ref var_rnd,C_Random.New().Obj);
				((C_Random)(var_rnd.Obj)).Do.CONSTRUCT();
				((C_Random)(var_rnd.Obj)).Do.M_Set_seed(99);
				for (var_j = 0; var_j < var_h + 1; var_j++) {
					if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
					var_y += 2;
					if (var_y >= 4 + var_h - 9) break;
					AL4_object.Object_assign_hard(ref var_p18,C_Geometry.M_Pt(6d, var_y).Obj);
					// The line ends at 6 + (var_w/2 - 6) + M_Next(var_w/2 - 6). For var_w = 24
					// that is 12 plus whatever M_Next returns for 6, so every line reaches at
					// least the middle of the sender.
					AL4_object.Object_assign_hard(ref var_p19,C_Geometry.M_Pt(6 + AL4_system.Safe_div_int(var_w, 2) - 6 + ((C_Random)(var_rnd.Obj)).Do.M_Next(AL4_system.Safe_div_int(var_w, 2) - 6), var_y).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Line(var_p18,var_p19);
				}
				break;
			// OpenGL icon: a framed box with an outline of a box drawn in perspective, made from
			// eleven points joined into one unfilled path.
			case "INS_OPENGL":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r19,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r19.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
				((C_Geometry.St_rect)(var_r19.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r19.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r19);
				var_y = 4;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(0);
				// var_w and var_h are shrunk by 13 for this case alone, so the shape fits inside a
				// 6 pixel margin. Nothing after this case reads them.
				var_w -= 13;
				var_h -= 13;
				// var_o2 is the depth offset, one third of the reduced width. For a 24 by 24
				// sender, var_w = var_h = 11 and var_o2 = 3. The points then run (6,6), (13,6),
				// (17,9), (9,9), (6,6), (6,13), (9,17), (9,9), (9,17), (17,17), (17,9).
				var_o2 = AL4_system.Safe_div_int(var_w, 3);
				AL4_object.Object_assign_hard(ref var_p20,C_Geometry.M_Pt(6d, 6d).Obj);
				var_br_poly.Add(var_p20);
				AL4_object.Object_assign_hard(ref var_p21,C_Geometry.M_Pt(6 + AL4_system.Safe_div_int(var_w * 2, 3), 6d).Obj);
				var_br_poly.Add(var_p21);
				AL4_object.Object_assign_hard(ref var_p22,C_Geometry.M_Pt(6 + var_w, 6 + var_o2).Obj);
				var_br_poly.Add(var_p22);
				AL4_object.Object_assign_hard(ref var_p23,C_Geometry.M_Pt(6 + var_o2, 6 + var_o2).Obj);
				var_br_poly.Add(var_p23);
				AL4_object.Object_assign_hard(ref var_p24,C_Geometry.M_Pt(6d, 6d).Obj);
				var_br_poly.Add(var_p24);
				AL4_object.Object_assign_hard(ref var_p25,C_Geometry.M_Pt(6d, 6 + AL4_system.Safe_div_int(var_h * 2, 3)).Obj);
				var_br_poly.Add(var_p25);
				AL4_object.Object_assign_hard(ref var_p26,C_Geometry.M_Pt(6 + var_o2, 6 + var_h).Obj);
				var_br_poly.Add(var_p26);
				AL4_object.Object_assign_hard(ref var_p27,C_Geometry.M_Pt(6 + var_o2, 6 + var_o2).Obj);
				var_br_poly.Add(var_p27);
				AL4_object.Object_assign_hard(ref var_p28,C_Geometry.M_Pt(6 + var_o2, 6 + var_h).Obj);
				var_br_poly.Add(var_p28);
				AL4_object.Object_assign_hard(ref var_p29,C_Geometry.M_Pt(6 + var_w, 6 + var_h).Obj);
				var_br_poly.Add(var_p29);
				AL4_object.Object_assign_hard(ref var_p30,C_Geometry.M_Pt(6 + var_w, 6 + var_o2).Obj);
				var_br_poly.Add(var_p30);
				((C_Canvas)(var_c.Obj)).Do.M_Poly(FixAObj.new_FixAObj(call_trace, var_br_poly, 0, var_br_poly.Count - 1), false);
				break;
			// Paint-lines icon: a framed box with a bar 3 pixels thick along its inner right edge
			// and another along its bottom. The right bar is then outlined once more with a clear
			// brush.
			case "INS_PAINT_LINES":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r20,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r20.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
				((C_Geometry.St_rect)(var_r20.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r20.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r20);
				var_y = 4;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(4);
				// var_o2 here is the bar thickness in pixels. It reuses the same variable the
				// OPENGL and PAINTBOX cases use for other sizes.
				var_o2 = 3;
				AL4_object.Object_assign_hard(ref var_r21,C_Geometry.St_rect.New().Obj);
				// The right bar's x is 4+var_w-9-3, so its right side lines up with the frame's
				// right edge at 4+var_w-9.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r21.Obj.write)).f_Loc,C_Geometry.M_Pt(4 + var_w - 9 - var_o2, 4d).Obj);
				((C_Geometry.St_rect)(var_r21.Obj.write)).f_Width = var_o2;
				((C_Geometry.St_rect)(var_r21.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r21);
				AL4_object.Object_assign_hard(ref var_r22,C_Geometry.St_rect.New().Obj);
				// The bottom bar lines up with the frame's bottom edge in the same way and runs
				// the full inner width. It overlaps the right bar in the corner.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r22.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4 + var_h - 9 - var_o2).Obj);
				((C_Geometry.St_rect)(var_r22.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r22.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r22);
				// The right bar is redrawn with a clear brush so its outline sits above the bottom
				// bar where the two overlap.
				old_brush = ((C_Canvas)(var_c.Obj)).F_Brush;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Brush = C_Canvas.enum_CanvBrush.Clear;
					AL4_object.Object_assign_hard(ref var_r23,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r23.Obj.write)).f_Loc,C_Geometry.M_Pt(4 + var_w - 9 - var_o2, 4d).Obj);
					((C_Geometry.St_rect)(var_r23.Obj.write)).f_Width = var_o2;
					((C_Geometry.St_rect)(var_r23.Obj.write)).f_Height = var_h - 9;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r23);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Brush = old_brush;}
				break;
			// Table icon: the same frame and edge bars as the paint-lines icon, plus, under a
			// clear brush, a 4 pixel header strip, the right bar's outline again and one column
			// outline.
			case "INS_PAINT_TABLE":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r24,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r24.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
				((C_Geometry.St_rect)(var_r24.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r24.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r24);
				var_y = 4;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(4);
				var_o2 = 3;
				AL4_object.Object_assign_hard(ref var_r25,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r25.Obj.write)).f_Loc,C_Geometry.M_Pt(4 + var_w - 9 - var_o2, 4d).Obj);
				((C_Geometry.St_rect)(var_r25.Obj.write)).f_Width = var_o2;
				((C_Geometry.St_rect)(var_r25.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r25);
				AL4_object.Object_assign_hard(ref var_r26,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r26.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4 + var_h - 9 - var_o2).Obj);
				((C_Geometry.St_rect)(var_r26.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r26.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r26);
				old_brush = ((C_Canvas)(var_c.Obj)).F_Brush;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Brush = C_Canvas.enum_CanvBrush.Clear;
					// The header strip spans the inner width less the bar thickness, so it stops
					// where the right bar begins.
					AL4_object.Object_assign_hard(ref var_r27,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r27.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
					((C_Geometry.St_rect)(var_r27.Obj.write)).f_Width = var_w - 9 - var_o2;
					((C_Geometry.St_rect)(var_r27.Obj.write)).f_Height = 4d;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r27);
					AL4_object.Object_assign_hard(ref var_r28,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r28.Obj.write)).f_Loc,C_Geometry.M_Pt(4 + var_w - 9 - var_o2, 4d).Obj);
					((C_Geometry.St_rect)(var_r28.Obj.write)).f_Width = var_o2;
					((C_Geometry.St_rect)(var_r28.Obj.write)).f_Height = var_h - 9;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r28);
					AL4_object.Object_assign_hard(ref var_r29,C_Geometry.St_rect.New().Obj);
					// The column starts one third of the way across the inner width and is one
					// third wide. For var_w = 24, (24-9)/3 = 5, so it starts at x = 9 and is 5
					// wide. Its height stops 3 pixels short of the frame bottom, above the bottom
					// bar.
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r29.Obj.write)).f_Loc,C_Geometry.M_Pt(4 + AL4_system.Safe_div_int(var_w - 9, 3), 4d).Obj);
					((C_Geometry.St_rect)(var_r29.Obj.write)).f_Width = AL4_system.Safe_div_int(var_w - 9, 3);
					((C_Geometry.St_rect)(var_r29.Obj.write)).f_Height = var_h - 9 - var_o2;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r29);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Brush = old_brush;}
				break;
			// Tree icon: a framed box with branch lines at fixed pixel positions, whatever the
			// sender's size, and a small filled square at the end of each branch.
			case "INS_PAINT_TREE":
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r30,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r30.Obj.write)).f_Loc,C_Geometry.M_Pt(4d, 4d).Obj);
				((C_Geometry.St_rect)(var_r30.Obj.write)).f_Width = var_w - 9;
				((C_Geometry.St_rect)(var_r30.Obj.write)).f_Height = var_h - 9;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r30);
				var_y = 4;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(5);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(4);
				// The branches are a stem from (8,4) down to (8,8), a branch right to (16,8), a
				// trunk at x = 12 from y = 8 down to 20, and twigs right to x = 20 at y = 14 and y
				// = 20.
				AL4_object.Object_assign_hard(ref var_p31,C_Geometry.M_Pt(8d, 4d).Obj);
				AL4_object.Object_assign_hard(ref var_p32,C_Geometry.M_Pt(8d, 8d).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p31,var_p32);
				AL4_object.Object_assign_hard(ref var_p33,C_Geometry.M_Pt(8d, 8d).Obj);
				AL4_object.Object_assign_hard(ref var_p34,C_Geometry.M_Pt(16d, 8d).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p33,var_p34);
				AL4_object.Object_assign_hard(ref var_p35,C_Geometry.M_Pt(12d, 8d).Obj);
				AL4_object.Object_assign_hard(ref var_p36,C_Geometry.M_Pt(12d, 14d).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p35,var_p36);
				AL4_object.Object_assign_hard(ref var_p37,C_Geometry.M_Pt(12d, 14d).Obj);
				AL4_object.Object_assign_hard(ref var_p38,C_Geometry.M_Pt(20d, 14d).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p37,var_p38);
				AL4_object.Object_assign_hard(ref var_p39,C_Geometry.M_Pt(12d, 14d).Obj);
				AL4_object.Object_assign_hard(ref var_p40,C_Geometry.M_Pt(12d, 20d).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p39,var_p40);
				AL4_object.Object_assign_hard(ref var_p41,C_Geometry.M_Pt(12d, 20d).Obj);
				AL4_object.Object_assign_hard(ref var_p42,C_Geometry.M_Pt(20d, 20d).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p41,var_p42);
				// The end squares share one fixed fill color, and the background is put back once
				// all three are drawn.
				old_background = ((C_Canvas)(var_c.Obj)).F_Background;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Background = unchecked((int)0xFF00FFFF);
					// Each 4 by 4 square starts 2 pixels above the branch line it marks, at
					// (16,6), (20,12) and (20,18), so the lines at y = 8, 14 and 20 run through
					// their middles.
					AL4_object.Object_assign_hard(ref var_r31,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r31.Obj.write)).f_Loc,C_Geometry.M_Pt(16d, 6d).Obj);
					((C_Geometry.St_rect)(var_r31.Obj.write)).f_Width = 4d;
					((C_Geometry.St_rect)(var_r31.Obj.write)).f_Height = 4d;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r31);
					AL4_object.Object_assign_hard(ref var_r32,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r32.Obj.write)).f_Loc,C_Geometry.M_Pt(20d, 12d).Obj);
					((C_Geometry.St_rect)(var_r32.Obj.write)).f_Width = 4d;
					((C_Geometry.St_rect)(var_r32.Obj.write)).f_Height = 4d;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r32);
					AL4_object.Object_assign_hard(ref var_r33,C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r33.Obj.write)).f_Loc,C_Geometry.M_Pt(20d, 18d).Obj);
					((C_Geometry.St_rect)(var_r33.Obj.write)).f_Width = 4d;
					((C_Geometry.St_rect)(var_r33.Obj.write)).f_Height = 4d;
					((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r33);
				} finally {((C_Canvas)(var_c.Obj.write)).F_Background = old_background;}
				break;
			// Tabs icon: a trapezoid standing for a tab, then a small filled rectangle in front of
			// it.
			case "INS_PAINT_TABS":
				// The trapezoid's base is 6 pixels tall, running from var_h/2-3 to var_h/2+3. Its
				// top runs from x = 5 to x = 20 and its bottom from x = 2 to x = 23. The last
				// point repeats the first so the outline closes.
				var_x = 2;
				AL4_object.Object_assign_hard(ref var_p43,C_Geometry.M_Pt(var_x, AL4_system.Safe_div_int(var_h, 2) + 3).Obj);
				var_br_poly.Add(var_p43);
				AL4_object.Object_assign_hard(ref var_p44,C_Geometry.M_Pt(var_x + 3, AL4_system.Safe_div_int(var_h, 2) - 3).Obj);
				var_br_poly.Add(var_p44);
				AL4_object.Object_assign_hard(ref var_p45,C_Geometry.M_Pt(var_x + 3 + 5, AL4_system.Safe_div_int(var_h, 2) - 3).Obj);
				var_br_poly.Add(var_p45);
				AL4_object.Object_assign_hard(ref var_p46,C_Geometry.M_Pt(var_x + 3 + 5 + 5 + 5, AL4_system.Safe_div_int(var_h, 2) - 3).Obj);
				var_br_poly.Add(var_p46);
				AL4_object.Object_assign_hard(ref var_p47,C_Geometry.M_Pt(var_x + 3 + 5 + 5 + 5 + 3, AL4_system.Safe_div_int(var_h, 2) + 3).Obj);
				var_br_poly.Add(var_p47);
				AL4_object.Object_assign_hard(ref var_p48,C_Geometry.M_Pt(var_x, AL4_system.Safe_div_int(var_h, 2) + 3).Obj);
				var_br_poly.Add(var_p48);
				((C_Canvas)(var_c.Obj)).Do.M_Poly(FixAObj.new_FixAObj(call_trace, var_br_poly, 0, var_br_poly.Count - 1), false);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				AL4_object.Object_assign_hard(ref var_r34,C_Geometry.St_rect.New().Obj);
				// The filled 7 by 8 rectangle starts at x = 9, y = var_h/2-5, so it rises 2 pixels
				// above the trapezoid's top edge.
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r34.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x + 3 + 4, AL4_system.Safe_div_int(var_h, 2) - 5).Obj);
				((C_Geometry.St_rect)(var_r34.Obj.write)).f_Width = 7d;
				((C_Geometry.St_rect)(var_r34.Obj.write)).f_Height = 8d;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r34);
				break;
			// Turtle icon made from six ellipses: four legs, a body drawn over them, and a head on
			// top.
			case "INS_PAINT_TURTLE":
				// var_o is three quarters of the shorter side less 8. For a 24 by 24 sender, var_o
				// = (16*3)/4 = 12. Then var_o2 = 2, var_x = 6, var_y = (12/2)+2 = 8 and var_dim =
				// 9.
				if (var_w < var_h) var_o = AL4_system.Safe_div_int((var_w - 8) * 3, 4);
				else var_o = AL4_system.Safe_div_int((var_h - 8) * 3, 4);
				var_o2 = AL4_system.Safe_div_int(var_o, 5);
				var_x = AL4_system.Safe_div_int(var_w - var_o, 2);
				var_y = AL4_system.Safe_div_int(var_h - var_o, 2) + var_o2;
				var_dim = AL4_system.Safe_div_int(var_o * 3, 4);
				// With those numbers the upper legs are 9 by 2 ellipses at (3,10) and (12,10), one
				// on each side of the center line x = 12.
				AL4_object.Object_assign_hard(ref var_r35,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r35.Obj.write)).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_dim, var_y + var_o2).Obj);
				((C_Geometry.St_rect)(var_r35.Obj.write)).f_Width = var_dim;
				((C_Geometry.St_rect)(var_r35.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Ellipse(var_r35);
				AL4_object.Object_assign_hard(ref var_r36,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r36.Obj.write)).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2), var_y + var_o2).Obj);
				((C_Geometry.St_rect)(var_r36.Obj.write)).f_Width = var_dim;
				((C_Geometry.St_rect)(var_r36.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Ellipse(var_r36);
				// The lower legs start at y = var_h-var_o+2*var_o2, which is 24-12+4 = 16 in the
				// example.
				AL4_object.Object_assign_hard(ref var_r37,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r37.Obj.write)).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_dim, var_h - var_o + var_o2 * 2).Obj);
				((C_Geometry.St_rect)(var_r37.Obj.write)).f_Width = var_dim;
				((C_Geometry.St_rect)(var_r37.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Ellipse(var_r37);
				AL4_object.Object_assign_hard(ref var_r38,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r38.Obj.write)).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2), var_h - var_o + var_o2 * 2).Obj);
				((C_Geometry.St_rect)(var_r38.Obj.write)).f_Width = var_dim;
				((C_Geometry.St_rect)(var_r38.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Ellipse(var_r38);
				// The body is drawn after the legs so it covers their inner ends. It is 9 wide, 12
				// tall and starts at ((24-9)/2, 8) = (7,8).
				AL4_object.Object_assign_hard(ref var_r39,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r39.Obj.write)).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w - AL4_system.Safe_div_int(var_o * 3, 4), 2), var_y).Obj);
				((C_Geometry.St_rect)(var_r39.Obj.write)).f_Width = AL4_system.Safe_div_int(var_o * 3, 4);
				((C_Geometry.St_rect)(var_r39.Obj.write)).f_Height = var_o;
				((C_Canvas)(var_c.Obj)).Do.M_Ellipse(var_r39);
				// The head is drawn last: var_o2+2 wide and var_o/2 tall, at (12-2-1, 2) = (9,2),
				// so it sits above the body and overlaps its top.
				AL4_object.Object_assign_hard(ref var_r40,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r40.Obj.write)).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_o2 - 1, var_o2).Obj);
				((C_Geometry.St_rect)(var_r40.Obj.write)).f_Width = var_o2 + 2;
				((C_Geometry.St_rect)(var_r40.Obj.write)).f_Height = AL4_system.Safe_div_int(var_o, 2);
				((C_Canvas)(var_c.Obj)).Do.M_Ellipse(var_r40);
				break;
			// Paintbox icon: a filled, slanted brush shape across the sender, then a small filled
			// triangle at its top-left tip.
			case "INS_PAINTBOX":
				// var_o2 is about an eighth of the width. For var_w = var_h = 24 it is 4, and the
				// brush points are (4,4), (12,8), (20,16), (16,20) and (8,12).
				var_o2 = AL4_system.Safe_div_int(var_w, 8) + 1;
				AL4_object.Object_assign_hard(ref var_p49,C_Geometry.M_Pt(4d, 4d).Obj);
				var_br_poly.Add(var_p49);
				AL4_object.Object_assign_hard(ref var_p50,C_Geometry.M_Pt(4 + 2 * var_o2, 4 + var_o2).Obj);
				var_br_poly.Add(var_p50);
				AL4_object.Object_assign_hard(ref var_p51,C_Geometry.M_Pt(var_w - 4, var_h - 4 - var_o2).Obj);
				var_br_poly.Add(var_p51);
				AL4_object.Object_assign_hard(ref var_p52,C_Geometry.M_Pt(var_w - 4 - var_o2, var_h - 4).Obj);
				var_br_poly.Add(var_p52);
				AL4_object.Object_assign_hard(ref var_p53,C_Geometry.M_Pt(4 + var_o2, 4 + 2 * var_o2).Obj);
				var_br_poly.Add(var_p53);
				((C_Canvas)(var_c.Obj)).Do.M_Poly(FixAObj.new_FixAObj(call_trace, var_br_poly, 0, var_br_poly.Count - 1), true);
				// The shared list must be emptied before the tip is built, or the triangle would
				// be drawn together with the brush's five points.
				var_br_poly.Clear();
				AL4_object.Object_assign_hard(ref var_p54,C_Geometry.M_Pt(4d, 4d).Obj);
				var_br_poly.Add(var_p54);
				AL4_object.Object_assign_hard(ref var_p55,C_Geometry.M_Pt(4 + var_o2, 4 + AL4_system.Safe_div_int(var_o2, 2)).Obj);
				var_br_poly.Add(var_p55);
				AL4_object.Object_assign_hard(ref var_p56,C_Geometry.M_Pt(4 + AL4_system.Safe_div_int(var_o2, 2), 4 + var_o2).Obj);
				var_br_poly.Add(var_p56);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(0);
				((C_Canvas)(var_c.Obj.write)).F_Foreground = ((C_Canvas)(var_c.Obj)).F_Background;
				((C_Canvas)(var_c.Obj)).Do.M_Poly(FixAObj.new_FixAObj(call_trace, var_br_poly, 0, var_br_poly.Count - 1), true);
				break;
			// Timer icon: a clock face centered in the sender, with one hand pointing up and one
			// pointing right.
			case "INS_TIMER":
				// The face's diameter is the shorter side less 8. For 24 by 24 that gives a 16
				// pixel circle at (4,4).
				if (var_w < var_h) var_o = var_w - 8;
				else var_o = var_h - 8;
				var_x = AL4_system.Safe_div_int(var_w - var_o, 2);
				var_y = AL4_system.Safe_div_int(var_h - var_o, 2);
				AL4_object.Object_assign_hard(ref var_r41,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r41.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x, var_y).Obj);
				((C_Geometry.St_rect)(var_r41.Obj.write)).f_Width = var_o;
				((C_Geometry.St_rect)(var_r41.Obj.write)).f_Height = var_o;
				((C_Canvas)(var_c.Obj)).Do.M_Ellipse(var_r41);
				AL4_object.Object_assign_hard(ref var_p57,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2), AL4_system.Safe_div_int(var_h, 2)).Obj);
				// The upward hand stops one pixel below the top of the face, at (12,5) in the
				// example.
				AL4_object.Object_assign_hard(ref var_p58,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2), var_y + 1).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p57,var_p58);
				AL4_object.Object_assign_hard(ref var_p59,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2), AL4_system.Safe_div_int(var_h, 2)).Obj);
				// The right-pointing hand ends at var_w - var_w/4, which is (18,12) for var_w =
				// 24, short of the face's right edge at 20.
				AL4_object.Object_assign_hard(ref var_p60,C_Geometry.M_Pt(var_w - AL4_system.Safe_div_int(var_w, 4), AL4_system.Safe_div_int(var_h, 2)).Obj);
				((C_Canvas)(var_c.Obj)).Do.M_Line(var_p59,var_p60);
				break;
			// Tray icon: one large "i" in Times New Roman at 20 points, centered in a fixed color.
			// The face, size and style changes stay on the font until the next call resets them.
			case "INS_TRAY":
				((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Face = "Times New Roman";
				((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj).Do.M_Set_style(0,true);
				((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Size = 20d;
				AL4_object.Object_assign_hard(ref var_r6,((C_Canvas)(var_c.Obj)).Do.M_Measure("i").Obj);
				// The center is worked out in real numbers from the measured glyph size and turned
				// into whole pixels by RealAsInt before the point is built.
				var_x = AL4_system.RealAsInt(AL4_system.Safe_div(var_w - ((C_Geometry.St_rect)(var_r6.Obj)).f_Width, 2d));
				var_y = AL4_system.RealAsInt(AL4_system.Safe_div(var_h - ((C_Geometry.St_rect)(var_r6.Obj)).f_Height, 2d));
				old_foreground = ((C_Canvas)(var_c.Obj)).F_Foreground;
				try {
					((C_Canvas)(var_c.Obj.write)).F_Foreground = unchecked((int)0xFFFF0000);
					AL4_object.Object_assign_hard(ref var_p61,C_Geometry.M_Pt(var_x, var_y).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Text(var_p61,"i");
				} finally {((C_Canvas)(var_c.Obj.write)).F_Foreground = old_foreground;}
				break;
			// Folder dialog icon: a square window with a title bar filled in system color 1, then
			// a folder shape filled with a fixed color.
			case "INS_DIALOG_DIR":
				// For a 24 by 24 sender: var_o = 16, var_x = var_y = 4, var_dim = 8 and var_o2 =
				// 16/6+2 = 4, which is the title bar height.
				if (var_w < var_h) var_o = var_w - 8;
				else var_o = var_h - 8;
				var_x = AL4_system.Safe_div_int(var_w - var_o, 2);
				var_y = AL4_system.Safe_div_int(var_h - var_o, 2);
				var_dim = AL4_system.Safe_div_int(var_o, 2);
				var_o2 = AL4_system.Safe_div_int(var_o, 6) + 2;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				AL4_object.Object_assign_hard(ref var_r42,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r42.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x, var_y).Obj);
				((C_Geometry.St_rect)(var_r42.Obj.write)).f_Width = var_o;
				((C_Geometry.St_rect)(var_r42.Obj.write)).f_Height = var_o;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r42);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(1);
				// The title bar is drawn after the window outline and over its top edge, using the
				// same left corner and width.
				AL4_object.Object_assign_hard(ref var_r43,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r43.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x, var_y).Obj);
				((C_Geometry.St_rect)(var_r43.Obj.write)).f_Width = var_o;
				((C_Geometry.St_rect)(var_r43.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r43);
				((C_Canvas)(var_c.Obj.write)).F_Background = unchecked((int)0xFF00FFFF);
				// The six folder points form a tab on the left of the top edge, followed by the
				// body. In the example they are (7,10), (15,10), (15,11), (18,11), (18,18) and
				// (7,18). The one-pixel step at x = 15 makes the tab.
				AL4_object.Object_assign_hard(ref var_p62,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_dim + 3, AL4_system.Safe_div_int(var_h, 2) - var_dim + var_o2 + 2).Obj);
				var_br_poly.Add(var_p62);
				AL4_object.Object_assign_hard(ref var_p63,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) + AL4_system.Safe_div_int(var_dim, 2) - 1, AL4_system.Safe_div_int(var_h, 2) - var_dim + var_o2 + 2).Obj);
				var_br_poly.Add(var_p63);
				AL4_object.Object_assign_hard(ref var_p64,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) + AL4_system.Safe_div_int(var_dim, 2) - 1, AL4_system.Safe_div_int(var_h, 2) - var_dim + var_o2 + 3).Obj);
				var_br_poly.Add(var_p64);
				AL4_object.Object_assign_hard(ref var_p65,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) + var_dim - 2, AL4_system.Safe_div_int(var_h, 2) - var_dim + var_o2 + 3).Obj);
				var_br_poly.Add(var_p65);
				AL4_object.Object_assign_hard(ref var_p66,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) + var_dim - 2, AL4_system.Safe_div_int(var_h, 2) + var_dim - 2).Obj);
				var_br_poly.Add(var_p66);
				AL4_object.Object_assign_hard(ref var_p67,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_dim + 3, AL4_system.Safe_div_int(var_h, 2) + var_dim - 2).Obj);
				var_br_poly.Add(var_p67);
				((C_Canvas)(var_c.Obj)).Do.M_Poly(FixAObj.new_FixAObj(call_trace, var_br_poly, 0, var_br_poly.Count - 1), true);
				break;
			// File dialog icon: the same window and title bar as the folder icon, then a page
			// shape with one corner cut off, filled in system color 20.
			case "INS_DIALOG_FILE":
				if (var_w < var_h) var_o = var_w - 8;
				else var_o = var_h - 8;
				var_x = AL4_system.Safe_div_int(var_w - var_o, 2);
				var_y = AL4_system.Safe_div_int(var_h - var_o, 2);
				var_dim = AL4_system.Safe_div_int(var_o, 2);
				var_o2 = AL4_system.Safe_div_int(var_o, 6) + 2;
				((C_Canvas)(var_c.Obj.write)).F_Foreground = C_Canvas.M_System_color(7);
				AL4_object.Object_assign_hard(ref var_r44,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r44.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x, var_y).Obj);
				((C_Geometry.St_rect)(var_r44.Obj.write)).f_Width = var_o;
				((C_Geometry.St_rect)(var_r44.Obj.write)).f_Height = var_o;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r44);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(1);
				AL4_object.Object_assign_hard(ref var_r45,C_Geometry.St_rect.New().Obj);
				AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(var_r45.Obj.write)).f_Loc,C_Geometry.M_Pt(var_x, var_y).Obj);
				((C_Geometry.St_rect)(var_r45.Obj.write)).f_Width = var_o;
				((C_Geometry.St_rect)(var_r45.Obj.write)).f_Height = var_o2;
				((C_Canvas)(var_c.Obj)).Do.M_Rect(var_r45);
				// The page is centered slightly below the middle to leave room for the title bar.
				// var_dim shrinks by 3 plus half the bar. In the example, var_y = 12+2 = 14 and
				// var_dim = 8-(3+2) = 3.
				var_y = AL4_system.Safe_div_int(var_h, 2) + AL4_system.Safe_div_int(var_o2, 2);
				var_dim -= 3 + AL4_system.Safe_div_int(var_o2, 2);
				var_br_poly.Clear();
				// The first two points cut the top-left corner by 2 pixels, giving (9,13),
				// (11,11), (15,11), (15,17) and (9,17) for a 24 by 24 sender.
				AL4_object.Object_assign_hard(ref var_p68,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_dim, var_y - var_dim + 2).Obj);
				var_br_poly.Add(var_p68);
				AL4_object.Object_assign_hard(ref var_p69,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_dim + 2, var_y - var_dim).Obj);
				var_br_poly.Add(var_p69);
				AL4_object.Object_assign_hard(ref var_p70,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) + var_dim, var_y - var_dim).Obj);
				var_br_poly.Add(var_p70);
				AL4_object.Object_assign_hard(ref var_p71,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) + var_dim, var_y + var_dim).Obj);
				var_br_poly.Add(var_p71);
				AL4_object.Object_assign_hard(ref var_p72,C_Geometry.M_Pt(AL4_system.Safe_div_int(var_w, 2) - var_dim, var_y + var_dim).Obj);
				var_br_poly.Add(var_p72);
				((C_Canvas)(var_c.Obj.write)).F_Background = C_Canvas.M_System_color(20);
				((C_Canvas)(var_c.Obj)).Do.M_Poly(FixAObj.new_FixAObj(call_trace, var_br_poly, 0, var_br_poly.Count - 1), true);
				break;
			// The FORM sender shows a centered notice when the designer cannot show the form
			// directly. Otherwise it hands painting to M_draw_form.
			case "FORM":
				// The notice appears when F_base_class is neither "{Form}" nor "{Dialog}", or when
				// F_need_convert is set. The need-convert texts replace the base-class texts.
				if (!AL4_system.ArrayContains(new string[] {"{Form}","{Dialog}"},((C_Designer)(THIS.hard_link.Obj)).F_base_class) || ((C_Designer)(THIS.hard_link.Obj)).F_need_convert) {
					// Texts come from AL4_system.Localize_str at fixed offsets from
					// C_Designer.First_localize_item. The second line shows the base class after a
					// colon, or a separate string when the base class is empty.
					var_s1 = AL4_system.Localize_str[65 + C_Designer.First_localize_item];
					var_s2 = AL4_system.Localize_str[66 + C_Designer.First_localize_item] + ": " + ((C_Designer)(THIS.hard_link.Obj)).F_base_class;
					if ("".Equals(((C_Designer)(THIS.hard_link.Obj)).F_base_class)) var_s2 = AL4_system.Localize_str[67 + C_Designer.First_localize_item];
					if (((C_Designer)(THIS.hard_link.Obj)).F_need_convert) {
						var_s1 = AL4_system.Localize_str[68 + C_Designer.First_localize_item];
						var_s2 = AL4_system.Localize_str[69 + C_Designer.First_localize_item];
						var_s3 = AL4_system.Localize_str[70 + C_Designer.First_localize_item];
					}
					((C_Font)((C_Canvas)(var_c.Obj)).F_Font.Obj.write).F_Size = 10d;
					// Only the first line is measured, at 10 points. Its width centers all lines
					// at one shared x, and its height sets the spacing between lines.
					AL4_object.Object_assign_hard(ref var_r6,((C_Canvas)(var_c.Obj)).Do.M_Measure(var_s1).Obj);
					// Centering uses the size of the designer's F_Form_show paintbox, not var_w
					// and var_h. A negative result, from text wider than the paintbox, is clamped
					// to 0 so the text starts at the left edge.
					var_x = AL4_system.RealAsInt(AL4_system.Safe_div(((C_Paintbox)(((C_Designer)(THIS.hard_link.Obj)).F_Form_show.Obj)).Do.M_Width() - ((C_Geometry.St_rect)(var_r6.Obj)).f_Width, 2d));
					if (var_x < 0) var_x = 0;
					// var_h2 counts the lines: 2, or 3 when var_s3 is set. For a paintbox 200 tall
					// with 14 pixel lines and two lines, y = (200-28)/2 = 86, and clamping keeps y
					// from going above 0.
					var_h2 = 2;
					if (!"".Equals(var_s3)) var_h2++;
					var_y = AL4_system.RealAsInt(AL4_system.Safe_div(((C_Paintbox)(((C_Designer)(THIS.hard_link.Obj)).F_Form_show.Obj)).Do.M_Height() - var_h2 * ((C_Geometry.St_rect)(var_r6.Obj)).f_Height, 2d));
					if (var_y < 0) var_y = 0;
					AL4_object.Object_assign_hard(ref var_p73,C_Geometry.M_Pt(var_x, var_y).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Text(var_p73,var_s1);
					AL4_object.Object_assign_hard(ref var_p74,C_Geometry.M_Pt(var_x, var_y + ((C_Geometry.St_rect)(var_r6.Obj)).f_Height).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Text(var_p74,var_s2);
					// The third line is placed and drawn in both branches. When var_s3 is empty it
					// only takes up a line's worth of space below the second.
					AL4_object.Object_assign_hard(ref var_p75,C_Geometry.M_Pt(var_x, var_y + 2d * ((C_Geometry.St_rect)(var_r6.Obj)).f_Height).Obj);
					((C_Canvas)(var_c.Obj)).Do.M_Text(var_p75,var_s3);
				}
				else THIS.Do.M_draw_form();
				break;
			}
			}catch (System.OutOfMemoryException ex_tmp) {
				// Out-of-memory is reported through Any_exception. It is thrown again only when
				// Recursion_counter is above 1, meaning another call that raised the counter is
				// still running. The outermost call handles it and returns, and the finally still
				// cleans up.
				AL4_system.Any_exception(ex_tmp);
				if (AL4_system.Recursion_counter > 1) throw;
				return;
			}
			catch (TooDeepRecursionException ex_tmp) {
				// A too-deep-recursion error, from this method's own guard or from a nested call's
				// guard, follows the same rule: it is reported, passed up while nested, and ended
				// at the outermost call.
				AL4_system.Any_exception(ex_tmp);
				if (AL4_system.Recursion_counter > 1) throw;
				return;
			}
			}
			finally { AL4_system.Recursion_counter--;
// Releases the hard reference var_c took on the sender's canvas. When the method returns before
// the canvas is assigned, it releases the "none" placeholder instead.
var_c.Ref_dec_hard();
var_r.Ref_dec_hard();
var_r2.Ref_dec_hard();
var_r3.Ref_dec_hard();
var_p1.Ref_dec_hard();
var_p2.Ref_dec_hard();
var_p3.Ref_dec_hard();
var_p4.Ref_dec_hard();
var_p5.Ref_dec_hard();
var_p6.Ref_dec_hard();
var_p7.Ref_dec_hard();
var_p8.Ref_dec_hard();
var_r5.Ref_dec_hard();
var_r6.Ref_dec_hard();
var_p9.Ref_dec_hard();
var_r7.Ref_dec_hard();
var_r8.Ref_dec_hard();
var_p10.Ref_dec_hard();
var_p11.Ref_dec_hard();
var_p12.Ref_dec_hard();
var_p13.Ref_dec_hard();
var_r9.Ref_dec_hard();
var_r10.Ref_dec_hard();
var_r11.Ref_dec_hard();
var_r12.Ref_dec_hard();
var_r13.Ref_dec_hard();
var_r14.Ref_dec_hard();
var_r15.Ref_dec_hard();
var_p14.Ref_dec_hard();
var_p15.Ref_dec_hard();
var_r4.Ref_dec_hard();
var_r16.Ref_dec_hard();
var_r17.Ref_dec_hard();
var_p16.Ref_dec_hard();
var_p17.Ref_dec_hard();
var_r18.Ref_dec_hard();
// Releases the generator. That is the real one when the MEMO case ran, or the "none" link it
// started as otherwise.
var_rnd.Ref_dec_hard();
var_p18.Ref_dec_hard();
var_p19.Ref_dec_hard();
var_r19.Ref_dec_hard();
// The point list is emptied, not released, because it is a DynAObjHard and not a Ref_obj. The
// point variables added to it are released one by one below.
var_br_poly.Clear();
var_p20.Ref_dec_hard();
var_p21.Ref_dec_hard();
var_p22.Ref_dec_hard();
var_p23.Ref_dec_hard();
var_p24.Ref_dec_hard();
var_p25.Ref_dec_hard();
var_p26.Ref_dec_hard();
var_p27.Ref_dec_hard();
var_p28.Ref_dec_hard();
var_p29.Ref_dec_hard();
var_p30.Ref_dec_hard();
var_r20.Ref_dec_hard();
var_r21.Ref_dec_hard();
var_r22.Ref_dec_hard();
var_r23.Ref_dec_hard();
var_r24.Ref_dec_hard();
var_r25.Ref_dec_hard();
var_r26.Ref_dec_hard();
var_r27.Ref_dec_hard();
var_r28.Ref_dec_hard();
var_r29.Ref_dec_hard();
var_r30.Ref_dec_hard();
var_p31.Ref_dec_hard();
var_p32.Ref_dec_hard();
var_p33.Ref_dec_hard();
var_p34.Ref_dec_hard();
var_p35.Ref_dec_hard();
var_p36.Ref_dec_hard();
var_p37.Ref_dec_hard();
var_p38.Ref_dec_hard();
var_p39.Ref_dec_hard();
var_p40.Ref_dec_hard();
var_p41.Ref_dec_hard();
var_p42.Ref_dec_hard();
var_r31.Ref_dec_hard();
var_r32.Ref_dec_hard();
var_r33.Ref_dec_hard();
var_p43.Ref_dec_hard();
var_p44.Ref_dec_hard();
var_p45.Ref_dec_hard();
var_p46.Ref_dec_hard();
var_p47.Ref_dec_hard();
var_p48.Ref_dec_hard();
var_r34.Ref_dec_hard();
var_r35.Ref_dec_hard();
var_r36.Ref_dec_hard();
var_r37.Ref_dec_hard();
var_r38.Ref_dec_hard();
var_r39.Ref_dec_hard();
var_r40.Ref_dec_hard();
var_p49.Ref_dec_hard();
var_p50.Ref_dec_hard();
var_p51.Ref_dec_hard();
var_p52.Ref_dec_hard();
var_p53.Ref_dec_hard();
var_p54.Ref_dec_hard();
var_p55.Ref_dec_hard();
var_p56.Ref_dec_hard();
var_r41.Ref_dec_hard();
var_p57.Ref_dec_hard();
var_p58.Ref_dec_hard();
var_p59.Ref_dec_hard();
var_p60.Ref_dec_hard();
var_p61.Ref_dec_hard();
var_r42.Ref_dec_hard();
var_r43.Ref_dec_hard();
var_p62.Ref_dec_hard();
var_p63.Ref_dec_hard();
var_p64.Ref_dec_hard();
var_p65.Ref_dec_hard();
var_p66.Ref_dec_hard();
var_p67.Ref_dec_hard();
var_r44.Ref_dec_hard();
var_r45.Ref_dec_hard();
var_p68.Ref_dec_hard();
var_p69.Ref_dec_hard();
var_p70.Ref_dec_hard();
var_p71.Ref_dec_hard();
var_p72.Ref_dec_hard();
var_p73.Ref_dec_hard();
var_p74.Ref_dec_hard();
var_p75.Ref_dec_hard();
// Hands this call's temporary list pool back as the last cleanup step, after every reference and
// the point list have been released.
ArrayAny.release_temp_lists(call_trace);}
		}
	}
}
