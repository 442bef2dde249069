/*
 * Implements the behavior of a scrollable, pannable paint box control. M_create_control builds the
 * native control, and the invalidation methods collect a dirty rectangle until a paint.
 * M_before_paint chooses a direct canvas or a back-buffer bitmap, and M_after_paint restores the
 * canvas and resets the dirty state. The mouse handlers and M_animation together turn drags into
 * changes of F_Pan_position, with an inertial glide after release. M_Scroll shifts the buffer
 * contents and clips the next paint to the exposed strip. All state lives in fields of the
 * C_Paintbox reached through THIS.hard_link.Obj; writes go through its .write accessor.
 */
using System;
using AL4;
using static AL4.AL4_object;
using static AL4.AL4_system;

namespace AL4_project
{
///methods for class <see cref="C_Paintbox"/>
public class Methods_C_Paintbox : Methods_C_Control
{
///specialization of THIS
public new C_Paintbox THIS
{
	// The cast throws InvalidCastException if This_obj holds anything other than a C_Paintbox, so
	// the first constructor must be given the paint box itself.
	get{return(C_Paintbox) This_obj;}
	}/// <summary>Constructor of methods object for class C_Paintbox</summary>
/// <param name="obj_this">reference of my object</param>
public Methods_C_Paintbox(C_Paintbox obj_this)
 :base()
{This_obj=obj_this;}/// <summary>Constructor of methods object for class C_Paintbox</summary>
/// <summary>
/// Leaves This_obj unset; THIS cannot be used until This_obj is assigned.
/// </summary>
public Methods_C_Paintbox()
 :base()
{}public override void M_create_control()
{
	// Recursion guard shared by the overrides here: the shared counter is checked before the try,
	// so a TooDeepRecursionException thrown on this line reaches the caller's catch, not this
	// method's own.
	if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
		throw new TooDeepRecursionException();
	// Every increment here is matched by the decrement in the finally block, including on the
	// early returns.
	AL4_system.Recursion_counter=AL4_system.Recursion_counter+1;
	// Collects one letter per enabled feature, always in the order V, H, F; for example, vertical
	// scroll plus focus gives "VF", and no features gives "".
	string flags ="";
	try
	{
	((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom=true;
	if (((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
	{
		flags="V";
		
	}
	if (((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
	{
		flags=flags+"H";
		
	}
	if (((C_Paintbox)THIS.hard_link.Obj).F_Can_focus)
	{
		flags=flags+"F";
		
	}
	((C_Control)THIS.hard_link.Obj.write).F_Handle=C_AL4_drawing.M_Create_paint_box(THIS.hard_link,flags);
	// When the platform string contains "Android", panning and its indicators are switched on;
	// this also calls M_Invalidate_all.
	if (C_System_functions.M_Platform_info().Contains("Android"))
	{
		THIS.Do.M_Set_pan_content(true,true);
		
	}
	}
	catch (OutOfMemoryException ex)
	{
		// Only the outermost guarded call swallows the exception after reporting it; nested calls
		// rethrow it so each level's finally block still decrements the counter.
		Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			throw;
		return;
		
	}
	catch (TooDeepRecursionException ex)
	{
		// Same policy as the memory handler: report the error, rethrow when nested, and end
		// quietly at the outermost level.
		Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			throw;
		return;
		
	}

	finally
	{
	// Runs on every exit path, so the shared counter returns to its value from before the call.
	AL4_system.Recursion_counter=AL4_system.Recursion_counter-1;}
		
}
/// <summary>
/// Returns a clone, so a caller that edits the result does not change F_invalid_rect.
/// </summary>
public virtual Ref_obj M_Invalid_rect()
{
	Ref_obj Result = C_Geometry.St_rect.New();
	Object_assign_hard(ref Result,((Structure_any)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).Clone().Obj);
	return Result;
}
/// <summary>
/// Grows F_invalid_rect to the bounding box of itself and X_Rect, then passes the union to the
/// drawing layer. The union is only ever enlarged here; M_after_paint and M_Invalidate_all replace
/// it.
/// </summary>
public virtual void M_Invalidate_rect(Ref_obj X_Rect)
{
	double old_edge =0.0;
	// After M_Invalidate_all the whole control is already pending, so partial invalidations are
	// ignored until M_after_paint clears the flag.
	if (((C_Paintbox)THIS.hard_link.Obj).F_Invalidated)
	{
		return;
		
	}
	// An empty rectangle (left not less than right) is replaced by a copy of X_Rect instead of
	// being unioned, so stale zero coordinates are not pulled into the box.
	if (C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect)>=C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
	{
		Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect,((Structure_any)X_Rect.Obj).Clone().Obj);
		
	}
	else
	{
		// Each edge widens separately, keeping the opposite edge fixed. Example: invalid x 10,
		// width 20 (right 30) and X_Rect x 5, width 40: left becomes 5 and width 25, then right 30
		// < 45 makes width 45 - 5 = 40.
		if (C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect)>C_Geometry.M_Left(X_Rect))
		{
			// The right edge is saved before the left moves, because moving f_X alone would shift
			// the right edge too.
			old_edge=C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
			((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj.write).f_X=C_Geometry.M_Left(X_Rect);
			((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width=old_edge-C_Geometry.M_Left(X_Rect);
		}
		// Tested after any left-edge change, so the width is measured from the new left.
		if (C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect)<C_Geometry.M_Right(X_Rect))
		{
			((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width=C_Geometry.M_Right(X_Rect)-C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
			
		}
		// Vertical counterpart of the left-edge step, keeping the bottom fixed while the top moves
		// up.
		if (C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect)>C_Geometry.M_Top(X_Rect))
		{
			old_edge=C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
			((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj.write).f_Y=C_Geometry.M_Top(X_Rect);
			((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height=old_edge-C_Geometry.M_Top(X_Rect);
		}
		// Vertical counterpart of the right-edge step.
		if (C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect)<C_Geometry.M_Bottom(X_Rect))
		{
			((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height=C_Geometry.M_Bottom(X_Rect)-C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
			
		}
		
	}
	// Called even when X_Rect lay fully inside the existing box, which repeats the same rectangle.
	C_AL4_drawing.M_Invalidate_paintbox(((C_Paintbox)THIS.hard_link.Obj).F_Handle,((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
}
/// <summary>
/// Marks the whole control area dirty once, and blocks later invalidation calls until the next
/// M_after_paint.
/// </summary>
public virtual void M_Invalidate_all()
{
	// Returns early if already pending, so repeated calls during a drag or animation cost nothing
	// until a paint happens.
	if (((C_Paintbox)THIS.hard_link.Obj).F_Invalidated)
	{
		return;
		
	}
	// A fresh rectangle replaces any partial union gathered by M_Invalidate_rect.
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect,C_Geometry.St_rect.New().Obj);
	// The full area starts at the control's origin, 0,0, and is sized by M_Width and M_Height.
	Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Loc,C_Geometry.M_Pt(0.0,0.0).Obj);
	((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width=THIS.Do.M_Width();
	((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height=THIS.Do.M_Height();
	// The flag is set only after the drawing call, so it stays false if that call throws.
	C_AL4_drawing.M_Invalidate_paintbox(((C_Paintbox)THIS.hard_link.Obj).F_Handle,((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
	((C_Paintbox)THIS.hard_link.Obj.write).F_Invalidated=true;
}
/// <summary>
/// Non-positive sizes keep the previously stored content dimension, so one axis can be updated by
/// passing 0 for the other.
/// </summary>
public virtual void M_Set_content_size(double X_Area_w,double X_Area_h)
{
	// A separate area width is sent to the drawing layer alongside the content sizes and the line
	// height.
	double area_w =0.0;
	if (X_Area_w>0.0)
	{
		((C_Paintbox)THIS.hard_link.Obj.write).F_Content_width=X_Area_w;
		
	}
	if (X_Area_h>0.0)
	{
		((C_Paintbox)THIS.hard_link.Obj.write).F_Content_height=X_Area_h;
		
	}
	// Example: the call (0, 500) keeps F_Content_width, sets F_Content_height to 500 and passes an
	// area width of 1.0.
	area_w=X_Area_w;
	if (area_w<=0.0)
	{
		area_w=1.0;
		
	}
	C_AL4_drawing.M_Set_paintbox_content_area(((C_Paintbox)THIS.hard_link.Obj).F_Handle,((C_Paintbox)THIS.hard_link.Obj).F_Content_width,((C_Paintbox)THIS.hard_link.Obj).F_Content_height,area_w,((C_Paintbox)THIS.hard_link.Obj).F_Line_height);
}
/// <summary>
/// Matching is case-insensitive, and "v" is tested first, so "VH" returns the height; a string with
/// neither letter returns 0.
/// </summary>
public virtual double M_Visible_size(string X_VH)
{
	double Result = 0.0;
	if (C_String_functions.M_Lower(X_VH).Contains("v"))
	{
		Result=C_AL4_drawing.M_Paintbox_client_height(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
		
	}
	else if (C_String_functions.M_Lower(X_VH).Contains("h"))
	{
		Result=C_AL4_drawing.M_Paintbox_client_width(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
		
	}
	return Result;
}
/// <summary>
/// Builds the visible window in content coordinates: the scroll offset plus F_Pan_position, sized
/// by the client width and height.
/// </summary>
public virtual Ref_obj M_Visible_area()
{
	double v_pos =0.0;
	double h_pos =0.0;
	Ref_obj Result = C_Geometry.St_rect.New();
	// Without a scrollbar, the position last set by M_Move_top_left_to is used as is.
	if (!((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
	{
		v_pos=((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set;
		
	}
	else
	{
		v_pos=C_AL4_drawing.M_Get_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle,"V");
		// A readback within 1.0 of the requested position is replaced by the request. Example: set
		// 100, read 99.6, used 100; this keeps the position from drifting by rounding.
		if (C_Mathematics.M_Absolute_number(v_pos-((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set)<=1.0)
		{
			v_pos=((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set;
			
		}
		
	}
	// Negative readings are clamped to 0 before the pan offset is added.
	if (v_pos<0.0)
	{
		v_pos=0.0;
		
	}
	if (!((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
	{
		h_pos=((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set;
		
	}
	else
	{
		h_pos=C_AL4_drawing.M_Get_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle,"H");
		if (C_Mathematics.M_Absolute_number(h_pos-((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set)<=1.0)
		{
			h_pos=((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set;
			
		}
		
	}
	// Horizontal counterpart of the vertical clamp.
	if (h_pos<0.0)
	{
		h_pos=0.0;
		
	}
	Object_assign_hard(ref Result,C_Geometry.St_rect.New().Obj);
	// Example: vertical scroll 100 and pan Y 20 give a top of 120; the same addition applies on
	// the horizontal axis.
	Object_assign_hard(ref ((C_Geometry.St_rect)Result.Obj.write).f_Loc,C_Geometry.M_Pt(h_pos+((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X,v_pos+((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y).Obj);
	((C_Geometry.St_rect)Result.Obj.write).f_Width=THIS.Do.M_Visible_size("H");
	((C_Geometry.St_rect)Result.Obj.write).f_Height=THIS.Do.M_Visible_size("V");
	return Result;
}
/// <summary>
/// Clamps each axis of X_N to the range 0 to content size minus visible size, stores it, and pushes
/// it to a scrollbar only where one exists.
/// </summary>
public virtual void M_Move_top_left_to(Ref_obj X_N)
{
	double top =0.0;
	double left =0.0;
	top=((C_Geometry.St_point)X_N.Obj).f_Y;
	// Example: content height 1000, visible 300 and request 900 clamp to 700.
	if (top>((C_Paintbox)THIS.hard_link.Obj).F_Content_height-THIS.Do.M_Visible_size("V"))
	{
		top=((C_Paintbox)THIS.hard_link.Obj).F_Content_height-THIS.Do.M_Visible_size("V");
		
	}
	// The lower clamp runs after the upper one. When the content is smaller than the view, the
	// upper limit is negative and the result becomes 0.
	if (top<0.0)
	{
		top=0.0;
		
	}
	left=((C_Geometry.St_point)X_N.Obj).f_X;
	if (left>((C_Paintbox)THIS.hard_link.Obj).F_Content_width-THIS.Do.M_Visible_size("H"))
	{
		left=((C_Paintbox)THIS.hard_link.Obj).F_Content_width-THIS.Do.M_Visible_size("H");
		
	}
	if (left<0.0)
	{
		left=0.0;
		
	}
	((C_Paintbox)THIS.hard_link.Obj.write).F_v_scroll_set=top;
	if (((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
	{
		C_AL4_drawing.M_Set_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle,"V",top);
		
	}
	((C_Paintbox)THIS.hard_link.Obj.write).F_h_scroll_set=left;
	if (((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
	{
		C_AL4_drawing.M_Set_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle,"H",left);
		
	}
}
/// <summary>
/// Prepares F_Canvas for painting. It uses a direct paint canvas when the drawing layer offers one;
/// otherwise it keeps or rebuilds an off-screen bitmap sized to the visible area.
/// </summary>
public virtual void M_before_paint()
{
	double visible_w =0.0;
	double visible_h =0.0;
	int bpp=0;
	// If the direct canvas call returns a none canvas, the code falls through to the bitmap path.
	if (C_AL4_drawing.M_Direct_draw_canvas(((C_Paintbox)THIS.hard_link.Obj).F_Handle))
	{
		Object_assign_hard_noincref(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas,C_Canvas.M_New_paint_canvas(THIS.hard_link).Obj);
		if (!Is_none(((C_Paintbox)THIS.hard_link.Obj).F_Canvas))
		{
			return;
			
		}
		
	}
	// The first check drops the buffer when its size differs from the control's own width and
	// height converted by M_Points.
	if (!Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
	{
		if ((((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width!=C_AL4_form.M_Points(THIS.Do.M_Width()))||(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height!=C_AL4_form.M_Points(THIS.Do.M_Height())))
		{
			Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer,C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
			
		}
		
	}
	// The visible size is read after any drop, because the later checks and the new bitmap are
	// sized from it.
	visible_w=THIS.Do.M_Visible_size("H");
	visible_h=THIS.Do.M_Visible_size("V");
	if (!Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
	{
		// A mismatch with the visible pixel size first asks the drawing layer to adjust the
		// components, then measures again.
		if ((((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width!=C_Canvas.M_Points_to_pixels(visible_w))||(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height!=C_Canvas.M_Points_to_pixels(visible_h)))
		{
			C_AL4_drawing.M_Adjust_paintbox_components(THIS.hard_link);
			visible_w=THIS.Do.M_Visible_size("H");
			visible_h=THIS.Do.M_Visible_size("V");
			
		}
		// If the sizes still differ after adjustment, the buffer is released so that a correctly
		// sized one is created below.
		if ((((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width!=C_Canvas.M_Points_to_pixels(visible_w))||(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height!=C_Canvas.M_Points_to_pixels(visible_h)))
		{
			Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer,C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
			
		}
		
	}
	// A new bitmap uses the bit depth the drawing layer reports for controls, at the visible size
	// converted to pixels.
	if (Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
	{
		bpp=C_AL4_drawing.M_Get_control_bitmap_bpp();
		Object_assign_hard_noincref(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer,C_Bitmap.M_New_bitmap(C_Canvas.M_Points_to_pixels(visible_w),C_Canvas.M_Points_to_pixels(visible_h),bpp).Obj);
		
	}
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas,((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).Do.M_Canvas().Obj);
	// F_clip_next is set by M_Scroll. A positive area limits this paint to the strip that
	// scrolling exposed; an empty area leaves the canvas unclipped.
	if ((((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Width>0.0)&&(((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Height>0.0))
	{
		Object_assign_hard(ref ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip,((Structure_any)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).Clone().Obj);
		
	}
}
/// <summary>
/// Finishes a paint. It draws the pan indicators when enabled, releases the canvas, and resets the
/// dirty state so that invalidation works again.
/// </summary>
public virtual void M_after_paint()
{
	// Two locals receive separate M_Visible_area results; both are released in the finally block.
	Ref_obj visible_for_width= C_Geometry.St_rect.New(),
	visible_for_height= C_Geometry.St_rect.New();
	try
	{
	((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Reset_transform();
	// Indicators are drawn only when both panning and its indication are enabled.
	if ((((C_Paintbox)THIS.hard_link.Obj).F_Pan_content)&&(((C_Paintbox)THIS.hard_link.Obj).F_Indicate_pan))
	{
		{
		// Each canvas setting is saved, overridden, and restored by its own nested finally in
		// reverse order, so the painter's settings survive even if M_draw_indicators throws.
		byte old_units=((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Units;
		try
		{
			((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Units=0;
			{
			byte old_brush=((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Brush;
			try
			{
				((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush=0;
				{
				double old_pen_width=((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_width;
				try
				{
					((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width=1.0;
					{
					int old_foreground=((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
					try
					{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=-16777216;
						{
						int old_background=((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
						try
						{
							((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=-1;
							// Draws with the overridden units, brush, pen width and colours set
							// just above.
							THIS.Do.M_draw_indicators();
							
						}
						finally
						{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=old_background;}
						
						}
						
					}
					finally
					{
					((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=old_foreground;}
					
					}
					
				}
				finally
				{
				((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width=old_pen_width;}
				
				}
				
			}
			finally
			{
			((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush=old_brush;}
			
			}
			
		}
		finally
		{
		((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Units=old_units;}
		
		}
		
	}
	// Clears any clip from M_Scroll before the canvas is released.
	Object_assign_hard(ref ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip,C_Geometry.St_rect.New().Obj);
	// Releases the canvas; M_before_paint must run again before the next drawing.
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas,C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
	((C_Paintbox)THIS.hard_link.Obj.write).F_Invalidated=false;
	// The reset rectangle gets the visible width and height. When those are positive, the next
	// M_Invalidate_rect takes the union branch rather than copying X_Rect.
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect,C_Geometry.St_rect.New().Obj);
	Object_assign_hard(ref visible_for_width,THIS.Do.M_Visible_area().Obj);
	((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width=((C_Geometry.St_rect)visible_for_width.Obj).f_Width;
	Object_assign_hard(ref visible_for_height,THIS.Do.M_Visible_area().Obj);
	((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height=((C_Geometry.St_rect)visible_for_height.Obj).f_Height;
	}
	finally
	{
	// Runs on every exit, so both locals are released even if the indicator drawing throws.
	visible_for_width.Ref_dec_hard();
	visible_for_height.Ref_dec_hard();
	}
		
}
/// <summary>
/// Draws thin bars at the edges where more content lies beyond the visible area. Each bar's length
/// tracks the scroll fraction, and each value is taken from a fresh M_Visible_area result.
/// </summary>
public virtual void M_draw_indicators()
{
	Ref_obj visible_check_v= C_Geometry.St_rect.New(),
	visible_top= C_Geometry.St_rect.New();
	double length =0.0;
	Ref_obj visible_top_w= C_Geometry.St_rect.New(),
	visible_top_y= C_Geometry.St_rect.New(),
	visible_top_h= C_Geometry.St_rect.New(),
	indicator= C_Geometry.St_rect.New(),
	visible_top_pos= C_Geometry.St_rect.New(),
	visible_bottom= C_Geometry.St_rect.New(),
	visible_bottom_w= C_Geometry.St_rect.New(),
	visible_bottom_y= C_Geometry.St_rect.New(),
	visible_bottom_h= C_Geometry.St_rect.New(),
	visible_bottom_pos_w= C_Geometry.St_rect.New(),
	visible_bottom_pos_h= C_Geometry.St_rect.New(),
	visible_check_h= C_Geometry.St_rect.New(),
	visible_left= C_Geometry.St_rect.New(),
	visible_left_h= C_Geometry.St_rect.New(),
	visible_left_x= C_Geometry.St_rect.New(),
	visible_left_w= C_Geometry.St_rect.New(),
	visible_left_pos= C_Geometry.St_rect.New(),
	visible_right= C_Geometry.St_rect.New(),
	visible_right_h= C_Geometry.St_rect.New(),
	visible_right_x= C_Geometry.St_rect.New(),
	visible_right_w= C_Geometry.St_rect.New(),
	visible_right_pos_w= C_Geometry.St_rect.New(),
	visible_right_pos_h= C_Geometry.St_rect.New();
	try
	{
	Object_assign_hard(ref visible_check_v,THIS.Do.M_Visible_area().Obj);
	// The vertical bars are drawn only when the content is taller than the visible area.
	if (((C_Geometry.St_rect)visible_check_v.Obj).f_Height<((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
	{
		Object_assign_hard(ref visible_top,THIS.Do.M_Visible_area().Obj);
		// The top bar appears only when the view is scrolled down from the top.
		if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_top.Obj).f_Loc.Obj).f_Y>0.0)
		{
			Object_assign_hard(ref visible_top_w,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_top_y,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_top_h,THIS.Do.M_Visible_area().Obj);
			// Length runs from 0.1 to 0.9 of the visible width as the top goes from 0 to its
			// maximum. Example: width 200, content 1000, view 400, top 300: 300 times 8 over 600
			// is 4, so the length is 200 times 0.1 times 5, which is 100.
			length=((C_Geometry.St_rect)visible_top_w.Obj).f_Width*0.1*(1.0+AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_top_y.Obj).f_Loc.Obj).f_Y*8,((C_Paintbox)THIS.hard_link.Obj).F_Content_height-((C_Geometry.St_rect)visible_top_h.Obj).f_Height));
			Object_assign_hard(ref indicator,C_Geometry.St_rect.New().Obj);
			Object_assign_hard(ref visible_top_pos,THIS.Do.M_Visible_area().Obj);
			// Centres the bar horizontally and places it at y -1 with height 3, so it straddles
			// the top edge.
			Object_assign_hard(ref ((C_Geometry.St_rect)indicator.Obj.write).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div(((C_Geometry.St_rect)visible_top_pos.Obj).f_Width-length,2.0),-1.0).Obj);
			((C_Geometry.St_rect)indicator.Obj.write).f_Width=length;
			((C_Geometry.St_rect)indicator.Obj.write).f_Height=3.0;
			((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(indicator);
			
		}
		Object_assign_hard(ref visible_bottom,THIS.Do.M_Visible_area().Obj);
		// The bottom bar appears only while content remains below the visible area.
		if (C_Geometry.M_Bottom(visible_bottom)<((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
		{
			Object_assign_hard(ref visible_bottom_w,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_bottom_y,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_bottom_h,THIS.Do.M_Visible_area().Obj);
			// Mirror of the top formula, from 0.9 down to 0.1. With the same numbers, 9 - 4 = 5
			// gives 100 again, so both bars match at mid-scroll.
			length=((C_Geometry.St_rect)visible_bottom_w.Obj).f_Width*0.1*(9.0-AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_bottom_y.Obj).f_Loc.Obj).f_Y*8,((C_Paintbox)THIS.hard_link.Obj).F_Content_height-((C_Geometry.St_rect)visible_bottom_h.Obj).f_Height));
			Object_assign_hard(ref indicator,C_Geometry.St_rect.New().Obj);
			Object_assign_hard(ref visible_bottom_pos_w,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_bottom_pos_h,THIS.Do.M_Visible_area().Obj);
			// The bottom bar is placed at the visible height minus 2, so its 3-unit height extends
			// one unit past the bottom edge.
			Object_assign_hard(ref ((C_Geometry.St_rect)indicator.Obj.write).f_Loc,C_Geometry.M_Pt(AL4_system.Safe_div(((C_Geometry.St_rect)visible_bottom_pos_w.Obj).f_Width-length,2.0),((C_Geometry.St_rect)visible_bottom_pos_h.Obj).f_Height-2.0).Obj);
			((C_Geometry.St_rect)indicator.Obj.write).f_Width=length;
			((C_Geometry.St_rect)indicator.Obj.write).f_Height=3.0;
			((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(indicator);
			
		}
		
	}
	Object_assign_hard(ref visible_check_h,THIS.Do.M_Visible_area().Obj);
	// Horizontal counterpart: the left and right bars are drawn only when the content is wider
	// than the view.
	if (((C_Geometry.St_rect)visible_check_h.Obj).f_Width<((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
	{
		Object_assign_hard(ref visible_left,THIS.Do.M_Visible_area().Obj);
		if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_left.Obj).f_Loc.Obj).f_X>0.0)
		{
			Object_assign_hard(ref visible_left_h,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_left_x,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_left_w,THIS.Do.M_Visible_area().Obj);
			// Same as the top-bar formula with the roles of X and width swapped.
			length=((C_Geometry.St_rect)visible_left_h.Obj).f_Height*0.1*(1.0+AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_left_x.Obj).f_Loc.Obj).f_X*8,((C_Paintbox)THIS.hard_link.Obj).F_Content_width-((C_Geometry.St_rect)visible_left_w.Obj).f_Width));
			Object_assign_hard(ref indicator,C_Geometry.St_rect.New().Obj);
			Object_assign_hard(ref visible_left_pos,THIS.Do.M_Visible_area().Obj);
			// The left bar sits at x -1, is 3 wide, and is centred vertically.
			Object_assign_hard(ref ((C_Geometry.St_rect)indicator.Obj.write).f_Loc,C_Geometry.M_Pt(-1.0,AL4_system.Safe_div(((C_Geometry.St_rect)visible_left_pos.Obj).f_Height-length,2.0)).Obj);
			((C_Geometry.St_rect)indicator.Obj.write).f_Width=3.0;
			((C_Geometry.St_rect)indicator.Obj.write).f_Height=length;
			((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(indicator);
			
		}
		Object_assign_hard(ref visible_right,THIS.Do.M_Visible_area().Obj);
		if (C_Geometry.M_Right(visible_right)<((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
		{
			Object_assign_hard(ref visible_right_h,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_right_x,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_right_w,THIS.Do.M_Visible_area().Obj);
			// Same as the bottom-bar formula with the roles of X and width swapped.
			length=((C_Geometry.St_rect)visible_right_h.Obj).f_Height*0.1*(9.0-AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_right_x.Obj).f_Loc.Obj).f_X*8,((C_Paintbox)THIS.hard_link.Obj).F_Content_width-((C_Geometry.St_rect)visible_right_w.Obj).f_Width));
			Object_assign_hard(ref indicator,C_Geometry.St_rect.New().Obj);
			Object_assign_hard(ref visible_right_pos_w,THIS.Do.M_Visible_area().Obj);
			Object_assign_hard(ref visible_right_pos_h,THIS.Do.M_Visible_area().Obj);
			// The right bar is placed at the visible width minus 2.
			Object_assign_hard(ref ((C_Geometry.St_rect)indicator.Obj.write).f_Loc,C_Geometry.M_Pt(((C_Geometry.St_rect)visible_right_pos_w.Obj).f_Width-2.0,AL4_system.Safe_div(((C_Geometry.St_rect)visible_right_pos_h.Obj).f_Height-length,2.0)).Obj);
			((C_Geometry.St_rect)indicator.Obj.write).f_Width=3.0;
			((C_Geometry.St_rect)indicator.Obj.write).f_Height=length;
			((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(indicator);
			
		}
		
	}
	}
	finally
	{
	// Every local allocated above is released here, whichever bars were drawn.
	visible_check_v.Ref_dec_hard();
	visible_top.Ref_dec_hard();
	visible_top_w.Ref_dec_hard();
	visible_top_y.Ref_dec_hard();
	visible_top_h.Ref_dec_hard();
	indicator.Ref_dec_hard();
	visible_top_pos.Ref_dec_hard();
	visible_bottom.Ref_dec_hard();
	visible_bottom_w.Ref_dec_hard();
	visible_bottom_y.Ref_dec_hard();
	visible_bottom_h.Ref_dec_hard();
	visible_bottom_pos_w.Ref_dec_hard();
	visible_bottom_pos_h.Ref_dec_hard();
	visible_check_h.Ref_dec_hard();
	visible_left.Ref_dec_hard();
	visible_left_h.Ref_dec_hard();
	visible_left_x.Ref_dec_hard();
	visible_left_w.Ref_dec_hard();
	visible_left_pos.Ref_dec_hard();
	visible_right.Ref_dec_hard();
	visible_right_h.Ref_dec_hard();
	visible_right_x.Ref_dec_hard();
	visible_right_w.Ref_dec_hard();
	visible_right_pos_w.Ref_dec_hard();
	visible_right_pos_h.Ref_dec_hard();
	}
		
}
/// <summary>
/// Stores the cursor code and applies it to the native handle in the same call.
/// </summary>
public virtual void M_Set_cursor(byte X_New_c)
{
	((C_Paintbox)THIS.hard_link.Obj.write).F_Cursor=X_New_c;
	C_AL4_drawing.M_Set_control_cursor_shape(((C_Paintbox)THIS.hard_link.Obj).F_Handle,X_New_c);
}
/// <summary>
/// Runs the base background change, then invalidates everything so the new colour is repainted.
/// </summary>
public override void M_Set_background(int X_C)
{
	if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
		throw new TooDeepRecursionException();
	AL4_system.Recursion_counter=AL4_system.Recursion_counter+1;
	try
	{
	base.M_Set_background(X_C);
	// Has no effect if a full invalidation is already pending.
	THIS.Do.M_Invalidate_all();
	}
	catch (TooDeepRecursionException ex)
	{
		Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			throw;
		return;
		
	}

	finally
	{
	AL4_system.Recursion_counter=AL4_system.Recursion_counter-1;}
		
}
/// <summary>
/// Stores both flags and forces a full repaint so the indicators appear or vanish at once.
/// </summary>
public virtual void M_Set_pan_content(bool X_P,bool X_Ind)
{
	((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_content=X_P;
	((C_Paintbox)THIS.hard_link.Obj.write).F_Indicate_pan=X_Ind;
	THIS.Do.M_Invalidate_all();
}
public virtual void M_Set_pan_pos(Ref_obj X_New)
{
	// Stores a copy, so later changes to X_New do not move the view.
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position,((Structure_any)X_New.Obj).Clone().Obj);
	THIS.Do.M_Invalidate_all();
}
/// <summary>
/// Starts a possible drag. It records the start time, the visible location, and the mouse position
/// that M_mouse_move measures from.
/// </summary>
public override void M_mouse_down()
{
	if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
		throw new TooDeepRecursionException();
	AL4_system.Recursion_counter=AL4_system.Recursion_counter+1;
	Ref_obj visible= C_Geometry.St_rect.New();
	try
	{
	// Without panning enabled, the press is ignored and F_is_mouse_down stays false, so later
	// moves return early.
	if (!((C_Paintbox)THIS.hard_link.Obj).F_Pan_content)
	{
		return;
		
	}
	// A press during an inertial glide stops it: zero remaining frames and zero speed.
	if (((C_Paintbox)THIS.hard_link.Obj).F_frames_rest>0)
	{
		((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest=0;
		Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_want_move,C_Geometry.M_Pt(0.0,0.0).Obj);
		
	}
	((C_Paintbox)THIS.hard_link.Obj.write).F_event_count=0;
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_start,C_Date_time.M_Now().Obj);
	Object_assign_hard(ref visible,THIS.Do.M_Visible_area().Obj);
	// The start location includes the scroll offset plus the current pan, and is copied so that
	// later pans do not change it.
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_start_loc,((Structure_any)((C_Geometry.St_rect)visible.Obj).f_Loc.Obj).Clone().Obj);
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_pos_start,THIS.Do.M_mouse().Obj);
	((C_Paintbox)THIS.hard_link.Obj.write).F_is_mouse_down=true;
	}
	catch (TooDeepRecursionException ex)
	{
		Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			throw;
		return;
		
	}

	finally
	{
	AL4_system.Recursion_counter=AL4_system.Recursion_counter-1;
	visible.Ref_dec_hard();
	}
		
}
/// <summary>
/// Handles a drag. Small moves are ignored until one direction can scroll and the mouse has
/// travelled more than 8 units. After that, F_Pan_position follows the mouse, and timed samples are
/// kept for the fling speed.
/// </summary>
public override void M_mouse_move()
{
	if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
		throw new TooDeepRecursionException();
	AL4_system.Recursion_counter=AL4_system.Recursion_counter+1;
	Ref_obj mouse_pos= C_Geometry.St_point.New(),
	visible_down= C_Geometry.St_rect.New(),
	visible_up= C_Geometry.St_rect.New(),
	visible_right= C_Geometry.St_rect.New(),
	visible_left= C_Geometry.St_rect.New(),
	visible_check_y= C_Geometry.St_rect.New(),
	visible_limit_y= C_Geometry.St_rect.New(),
	visible_check_x= C_Geometry.St_rect.New(),
	visible_limit_x= C_Geometry.St_rect.New(),
	now= C_Date_time.St_date_time.New();
	try
	{
	// While a full repaint is pending and a mouse button is down on the form, the event is
	// consumed without moving, so drags do not outrun painting.
	if ((((C_Paintbox)THIS.hard_link.Obj).F_Invalidated)&&(C_AL4_form.M_Form_mouse_button(((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Handle)!=0))
	{
		((C_Control)THIS.hard_link.Obj.write).F_stop_handling=true;
		return;
		
	}
	Object_assign_hard(ref mouse_pos,THIS.Do.M_mouse().Obj);
	if (!((C_Paintbox)THIS.hard_link.Obj).F_is_mouse_down)
	{
		return;
		
	}
	// Direction detection runs only until panning starts. Once F_is_panning is set, every move
	// goes straight to the pan update.
	if (!((C_Paintbox)THIS.hard_link.Obj).F_is_panning)
	{
		// Moving up can only pan when content lies below the view. If none does, the method
		// returns at once, skipping the horizontal test and leaving F_stop_handling unset.
		if (((C_Geometry.St_point)mouse_pos.Obj).f_Y<((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)
		{
			Object_assign_hard(ref visible_down,THIS.Do.M_Visible_area().Obj);
			if (C_Geometry.M_Bottom(visible_down)<((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
			{
				((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning=((C_Geometry.St_point)mouse_pos.Obj).f_Y<((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y-8.0;
				
			}
			else
			{
				return;
				
			}
			
		}
		else if (((C_Geometry.St_point)mouse_pos.Obj).f_Y>((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)
		{
			Object_assign_hard(ref visible_up,THIS.Do.M_Visible_area().Obj);
			// Moving down pans only when the view is scrolled below the top.
			if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_up.Obj).f_Loc.Obj).f_Y>0.0)
			{
				((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning=((C_Geometry.St_point)mouse_pos.Obj).f_Y>((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y+8.0;
				
			}
			else
			{
				return;
				
			}
			
		}
		// Horizontal detection runs only if the vertical test did not already start panning.
		if ((!((C_Paintbox)THIS.hard_link.Obj).F_is_panning)&&(((C_Geometry.St_point)mouse_pos.Obj).f_X<((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X))
		{
			Object_assign_hard(ref visible_right,THIS.Do.M_Visible_area().Obj);
			if (C_Geometry.M_Right(visible_right)<((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
			{
				((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning=((C_Geometry.St_point)mouse_pos.Obj).f_X<((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X-8.0;
				
			}
			else
			{
				return;
				
			}
			
		}
		else if ((!((C_Paintbox)THIS.hard_link.Obj).F_is_panning)&&(((C_Geometry.St_point)mouse_pos.Obj).f_X>((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X))
		{
			Object_assign_hard(ref visible_left,THIS.Do.M_Visible_area().Obj);
			if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_left.Obj).f_Loc.Obj).f_X>0.0)
			{
				((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning=((C_Geometry.St_point)mouse_pos.Obj).f_X>((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X+8.0;
				
			}
			else
			{
				return;
				
			}
			
		}
		// Small moves inside the 8-unit dead zone are consumed so other handlers do not act on
		// them.
		if (!((C_Paintbox)THIS.hard_link.Obj).F_is_panning)
		{
			((C_Control)THIS.hard_link.Obj.write).F_stop_handling=true;
			return;
			
		}
		
	}
	// The pan point moves against the mouse delta. Example: start location (0,100), press at
	// (50,200), mouse at (40,170) gives (10,130).
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position,C_Geometry.M_Offset_pt(((C_Paintbox)THIS.hard_link.Obj).F_start_loc,-(((C_Geometry.St_point)mouse_pos.Obj).f_X-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X),-(((C_Geometry.St_point)mouse_pos.Obj).f_Y-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)).Obj);
	Object_assign_hard(ref visible_check_y,THIS.Do.M_Visible_area().Obj);
	// Clamp to 0 through content minus visible size; the upper limit comes first, so content
	// smaller than the view ends at 0.
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y>((C_Paintbox)THIS.hard_link.Obj).F_Content_height-((C_Geometry.St_rect)visible_check_y.Obj).f_Height)
	{
		Object_assign_hard(ref visible_limit_y,THIS.Do.M_Visible_area().Obj);
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y=((C_Paintbox)THIS.hard_link.Obj).F_Content_height-((C_Geometry.St_rect)visible_limit_y.Obj).f_Height;
		
	}
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y<0.0)
	{
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y=0.0;
		
	}
	Object_assign_hard(ref visible_check_x,THIS.Do.M_Visible_area().Obj);
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X>((C_Paintbox)THIS.hard_link.Obj).F_Content_width-((C_Geometry.St_rect)visible_check_x.Obj).f_Width)
	{
		Object_assign_hard(ref visible_limit_x,THIS.Do.M_Visible_area().Obj);
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X=((C_Paintbox)THIS.hard_link.Obj).F_Content_width-((C_Geometry.St_rect)visible_limit_x.Obj).f_Width;
		
	}
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X<0.0)
	{
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X=0.0;
		
	}
	THIS.Do.M_Invalidate_all();
	((C_Control)THIS.hard_link.Obj.write).F_stop_handling=true;
	// From the second sample on, this keeps the interval between the last two samples; M_mouse_up
	// requires it to exceed 1 ms.
	if (((C_Paintbox)THIS.hard_link.Obj).F_event_count>=2)
	{
		((C_Paintbox)THIS.hard_link.Obj.write).F_prev_period=C_Date_time.M_Milliseconds_diff(((C_Paintbox)THIS.hard_link.Obj).F_last_time,((C_Paintbox)THIS.hard_link.Obj).F_prev_time);
		
	}
	if (((C_Paintbox)THIS.hard_link.Obj).F_event_count>=1)
	{
		Object_assign_hard(ref now,C_Date_time.M_Now().Obj);
		// Samples less than 100 ms apart are skipped; the count is not incremented and the form is
		// not notified for them.
		if (C_Date_time.M_Milliseconds_diff(now,((C_Paintbox)THIS.hard_link.Obj).F_last_time)<100.0)
		{
			return;
			
		}
		// Shifts the last sample into the previous one before recording a new last sample.
		Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_time,Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_last_time).Obj);
		Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_pos,Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_last_pos).Obj);
		
	}
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_pos,Structure_any.Dismiss_structure(ref mouse_pos).Obj);
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time,C_Date_time.M_Now().Obj);
	((C_Paintbox)THIS.hard_link.Obj.write).F_event_count=((C_Paintbox)THIS.hard_link.Obj).F_event_count+1;
	// Reports each recorded sample to the form through the native handle.
	C_AL4_drawing.M_Call_form_scrolled(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
	}
	catch (TooDeepRecursionException ex)
	{
		Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			throw;
		return;
		
	}

	finally
	{
	AL4_system.Recursion_counter=AL4_system.Recursion_counter-1;
	mouse_pos.Ref_dec_hard();
	visible_down.Ref_dec_hard();
	visible_up.Ref_dec_hard();
	visible_right.Ref_dec_hard();
	visible_left.Ref_dec_hard();
	visible_check_y.Ref_dec_hard();
	visible_limit_y.Ref_dec_hard();
	visible_check_x.Ref_dec_hard();
	visible_limit_x.Ref_dec_hard();
	now.Ref_dec_hard();
	}
		
}
/// <summary>
/// Ends a drag. A recent enough move starts a glide of up to 20 frames at the release speed; the
/// drag flags are always cleared.
/// </summary>
public override void M_mouse_up()
{
	if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
		throw new TooDeepRecursionException();
	AL4_system.Recursion_counter=AL4_system.Recursion_counter+1;
	bool has_speed =false;
	double period =0.0;
	try
	{
	if ((((C_Paintbox)THIS.hard_link.Obj).F_is_panning)&&(((C_Paintbox)THIS.hard_link.Obj).F_event_count>=2))
	{
		// The speed counts only if the last two samples differ by more than 1 unit on either axis.
		has_speed=(C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_X-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_X)>1.0)||(C_Mathematics.M_Absolute_number(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_Y-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_Y)>1.0);
		has_speed=has_speed&&(((C_Paintbox)THIS.hard_link.Obj).F_prev_period>1.0);
		if (has_speed)
		{
			period=C_Date_time.M_Milliseconds_diff(((C_Paintbox)THIS.hard_link.Obj).F_last_time,((C_Paintbox)THIS.hard_link.Obj).F_prev_time);
			// Speed in units per second. Example: last minus previous X of -30 over 150 ms gives
			// -200.
			Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_want_move,C_Geometry.M_Pt(AL4_system.Safe_div((((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_X-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_X)*1000,period),AL4_system.Safe_div((((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_Y-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_Y)*1000,period)).Obj);
			// The glide's time base starts now, so the first frame's elapsed time excludes the
			// drag.
			Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time,C_Date_time.M_Now().Obj);
			((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest=20;
			THIS.Do.M_animate(((C_Paintbox)THIS.hard_link.Obj).F_frames_rest,20);
			
		}
		
	}
	((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning=false;
	((C_Paintbox)THIS.hard_link.Obj.write).F_is_mouse_down=false;
	}
	catch (TooDeepRecursionException ex)
	{
		Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			throw;
		return;
		
	}

	finally
	{
	AL4_system.Recursion_counter=AL4_system.Recursion_counter-1;}
		
}
public override void M_animation()
{
	if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)
		throw new TooDeepRecursionException();
	AL4_system.Recursion_counter=AL4_system.Recursion_counter+1;
	double elapsed =0.0;
	Ref_obj now= C_Date_time.St_date_time.New(),
	old_pos= C_Geometry.St_point.New(),
	visible_check_y= C_Geometry.St_rect.New(),
	visible_limit_y= C_Geometry.St_rect.New(),
	visible_check_x= C_Geometry.St_rect.New(),
	visible_limit_x= C_Geometry.St_rect.New();
	try
	{
	// Does nothing unless M_mouse_up set remaining frames and no later press cleared them.
	if (((C_Paintbox)THIS.hard_link.Obj).F_frames_rest<=0)
	{
		return;
		
	}
	Object_assign_hard(ref now,C_Date_time.M_Now().Obj);
	// Elapsed milliseconds since the last frame; F_last_time is reset right away for the next
	// frame.
	elapsed=C_Date_time.M_Milliseconds_diff(now,((C_Paintbox)THIS.hard_link.Obj).F_last_time);
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time,C_Date_time.M_Now().Obj);
	Object_assign_hard(ref old_pos,Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position).Obj);
	// The offset is minus the speed times the elapsed seconds, rounded to whole units. Example:
	// speed X -200 and 50 ms give a move of +10, the same direction as the drag.
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position,C_Geometry.M_Offset_pt(old_pos,AL4_system.RealAsInt(AL4_system.Safe_div(-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj).f_X*elapsed,1000.0)),AL4_system.RealAsInt(AL4_system.Safe_div(-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj).f_Y*elapsed,1000.0))).Obj);
	Object_assign_hard(ref visible_check_y,THIS.Do.M_Visible_area().Obj);
	// Same clamping as in M_mouse_move, keeping the pan within the content.
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y>((C_Paintbox)THIS.hard_link.Obj).F_Content_height-((C_Geometry.St_rect)visible_check_y.Obj).f_Height)
	{
		Object_assign_hard(ref visible_limit_y,THIS.Do.M_Visible_area().Obj);
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y=((C_Paintbox)THIS.hard_link.Obj).F_Content_height-((C_Geometry.St_rect)visible_limit_y.Obj).f_Height;
		
	}
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y<0.0)
	{
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y=0.0;
		
	}
	Object_assign_hard(ref visible_check_x,THIS.Do.M_Visible_area().Obj);
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X>((C_Paintbox)THIS.hard_link.Obj).F_Content_width-((C_Geometry.St_rect)visible_check_x.Obj).f_Width)
	{
		Object_assign_hard(ref visible_limit_x,THIS.Do.M_Visible_area().Obj);
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X=((C_Paintbox)THIS.hard_link.Obj).F_Content_width-((C_Geometry.St_rect)visible_limit_x.Obj).f_Width;
		
	}
	if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X<0.0)
	{
		((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X=0.0;
		
	}
	((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest=((C_Paintbox)THIS.hard_link.Obj).F_frames_rest-1;
	// An unchanged position, for example one held at a clamped edge, skips the repaint but still
	// uses up a frame.
	if (C_Mathematics.M_Near(((C_Geometry.St_point)old_pos.Obj).f_X,((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X)&&C_Mathematics.M_Near(((C_Geometry.St_point)old_pos.Obj).f_Y,((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y))
	{
		return;
		
	}
	THIS.Do.M_Invalidate_all();
	}
	catch (TooDeepRecursionException ex)
	{
		Any_exception(ex);
		if(AL4_system.Recursion_counter>1)
			throw;
		return;
		
	}

	finally
	{
	AL4_system.Recursion_counter=AL4_system.Recursion_counter-1;
	now.Ref_dec_hard();
	old_pos.Ref_dec_hard();
	visible_check_y.Ref_dec_hard();
	visible_limit_y.Ref_dec_hard();
	visible_check_x.Ref_dec_hard();
	visible_limit_x.Ref_dec_hard();
	}
		
}
/// <summary>
/// Scrolls the buffer by a pure horizontal or pure vertical pixel delta, and sets F_clip_next so
/// the next paint redraws only the exposed strip plus X_Invalid_w or X_Invalid_h.
/// </summary>
public virtual void M_Scroll(int X_Delta_x,int X_Delta_y,int X_Invalid_w,int X_Invalid_h)
{
	// Starts as the none canvas, so the finally block can release it even when no buffer exists.
	Ref_obj canvas= C_Canvas.NoneObj_C_Canvas.hard_link;
	int delta_x=0;
	int delta_y=0;
	Ref_obj full_v= C_Geometry.St_rect.New(),
	source_v= C_Geometry.St_rect.New(),
	target_v= C_Geometry.St_rect.New(),
	full_h= C_Geometry.St_rect.New(),
	source_h= C_Geometry.St_rect.New(),
	target_h= C_Geometry.St_rect.New();
	try
	{
	// Without a back buffer there is nothing to shift, so everything is repainted.
	if (Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
	{
		THIS.Do.M_Invalidate_all();
		return;
		
	}
	Object_assign_hard(ref canvas,((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).Do.M_Canvas().Obj);
	{
	// Units are switched for the copies below and restored in the inner finally block, including
	// on the early return.
	byte old_units=((C_Canvas)canvas.Obj).F_Units;
	try
	{
		((C_Canvas)canvas.Obj.write).F_Units=1;
		delta_x=X_Delta_x;
		delta_y=X_Delta_y;
		// A zero horizontal delta takes this branch, including the case where both deltas are 0.
		if (delta_x==0)
		{
			Object_assign_hard(ref full_v,C_Geometry.St_rect.New().Obj);
			((C_Geometry.St_rect)full_v.Obj.write).f_Width=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
			((C_Geometry.St_rect)full_v.Obj.write).f_Height=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
			// Copies the buffer offset by the delta back onto its origin within the same canvas.
			Object_assign_hard(ref source_v,C_Geometry.M_Offset_rect(full_v,delta_x,delta_y).Obj);
			Object_assign_hard(ref target_v,C_Geometry.St_rect.New().Obj);
			((C_Geometry.St_rect)target_v.Obj.write).f_Width=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
			((C_Geometry.St_rect)target_v.Obj.write).f_Height=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
			((C_Canvas)canvas.Obj).Do.M_Copy_rect(source_v,canvas,target_v);
			// Example with a 400-high buffer: delta 30 and invalid height 2 clip y 0 to 32; delta
			// -30 clips y 368 to 400.
			if (delta_y>0)
			{
				Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next,C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height=delta_y+X_Invalid_h;
				
			}
			else
			{
				Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next,C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height=-delta_y+X_Invalid_h;
				Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Loc,C_Geometry.M_Pt(0.0,((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height+delta_y-X_Invalid_h).Obj);
				
			}
			
		}
		else if (delta_y==0)
		{
			Object_assign_hard(ref full_h,C_Geometry.St_rect.New().Obj);
			((C_Geometry.St_rect)full_h.Obj.write).f_Width=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
			((C_Geometry.St_rect)full_h.Obj.write).f_Height=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
			Object_assign_hard(ref source_h,C_Geometry.M_Offset_rect(full_h,delta_x,delta_y).Obj);
			Object_assign_hard(ref target_h,C_Geometry.St_rect.New().Obj);
			((C_Geometry.St_rect)target_h.Obj.write).f_Width=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
			((C_Geometry.St_rect)target_h.Obj.write).f_Height=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
			((C_Canvas)canvas.Obj).Do.M_Copy_rect(source_h,canvas,target_h);
			// Horizontal counterpart of the strip step, with the roles of width and height
			// swapped.
			if (delta_x<0)
			{
				Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next,C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width=delta_x+X_Invalid_w;
				
			}
			else
			{
				Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next,C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height=((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
				((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width=delta_x+X_Invalid_w;
				// The right-hand strip starts at the buffer width minus the delta and the invalid
				// width.
				Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Loc,C_Geometry.M_Pt(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width-delta_x-X_Invalid_w,0.0).Obj);
				
			}
			
		}
		else
		{
			// A diagonal delta cannot reuse the buffer, so the whole control is repainted instead.
			THIS.Do.M_Invalidate_all();
			return;
			
		}
		
	}
	finally
	{
	((C_Canvas)canvas.Obj.write).F_Units=old_units;}
	
	}
	// F_clip_next must be set before the form processes, so that a paint run inside M_Process
	// clips to it. It is cleared afterwards so later paints cover the full area.
	THIS.Do.M_Invalidate_all();
	((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Process();
	Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next,C_Geometry.St_rect.New().Obj);
	}
	finally
	{
	// Releases the buffer's canvas reference and every rectangle, on all exit paths.
	canvas.Ref_dec_hard();
	full_v.Ref_dec_hard();
	source_v.Ref_dec_hard();
	target_v.Ref_dec_hard();
	full_h.Ref_dec_hard();
	source_h.Ref_dec_hard();
	target_h.Ref_dec_hard();
	}
		
}
/// <summary>
/// Sets every reference-holding field to its type's none object in the finally block before the
/// base teardown runs.
/// </summary>
public override void DESTRUCT()
{
	try
	{
	}
	finally
	{
	Object_assign_hard(ref THIS.F_invalid_rect,C_Geometry.St_rect.NoneObj_St_rect);
	Object_assign_hard(ref THIS.F_buffer,C_Bitmap.NoneObj_C_Bitmap);
	Object_assign_hard(ref THIS.F_Canvas,C_Canvas.NoneObj_C_Canvas);
	Object_assign_hard(ref THIS.F_clip_next,C_Geometry.St_rect.NoneObj_St_rect);
	Object_assign_hard(ref THIS.F_pos_start,C_Geometry.St_point.NoneObj_St_point);
	Object_assign_hard(ref THIS.F_start_loc,C_Geometry.St_point.NoneObj_St_point);
	Object_assign_hard(ref THIS.F_start,C_Date_time.St_date_time.NoneObj_St_date_time);
	Object_assign_hard(ref THIS.F_Pan_position,C_Geometry.St_point.NoneObj_St_point);
	Object_assign_hard(ref THIS.F_prev_time,C_Date_time.St_date_time.NoneObj_St_date_time);
	Object_assign_hard(ref THIS.F_prev_pos,C_Geometry.St_point.NoneObj_St_point);
	Object_assign_hard(ref THIS.F_last_time,C_Date_time.St_date_time.NoneObj_St_date_time);
	Object_assign_hard(ref THIS.F_last_pos,C_Geometry.St_point.NoneObj_St_point);
	Object_assign_hard(ref THIS.F_want_move,C_Geometry.St_point.NoneObj_St_point);
	base.DESTRUCT();
	}
		
}
}// end of class Methods_C_Paintbox
}// end of namespace AL4_project
