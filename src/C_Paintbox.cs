/*
 * Defines a paintbox control that extends C_Control with scroll, focus, canvas, buffer, cursor and
 * pan or mouse-tracking state. Its RTTI overrides expose that state and the inherited fields by
 * index (0 to 54), so generic code can list field names, ask for type information, and read or
 * write values without knowing the class. Instances come from New, which links the object and
 * fills every field through Do_init_fields; from New_nofields, which skips that fill; or from
 * New_owned. M_New_paintbox builds a ready control by parsing a scrollbar spec, running the
 * inherited CONSTRUCT and sizing the content to the visible area. init_class_C_Paintbox must run
 * first, because M_New_paintbox and NONE_obj_instance read the shared NONE object it creates. The
 * static helpers M_Is_dark, M_Lighten_color and M_Invert_back work on packed integer colours and
 * touch no instance state.
 */
namespace AL4_project
{
using System;


/// <summary>
/// Holds the paintbox state as public F_ fields next to the inherited control fields. The inherited
/// fields (F_Alias, F_Handle, the F_local_ set, F_Foreground and others) are also given starting
/// values in Do_init_fields. They are reached through the same index table as the fields declared
/// below, at indices 0 to 20.
/// </summary>
public class C_Paintbox : C_Control
{
   /// <summary>
   /// Set to 0 by the static constructor and not read by any code in this class.
   /// </summary>
   public static int First_localize_item;

   /// <summary>
   /// Shared placeholder built by init_class_C_Paintbox, with a hard_link Count of -1 and
   /// Is_NONE_object set. M_New_paintbox starts its Result from this object's hard link, and
   /// NONE_obj_instance returns it. It stays null until init_class_C_Paintbox has run.
   /// </summary>
   public static C_Paintbox NoneObj_C_Paintbox;

   /// <summary>
   /// Second placeholder, built by init_class_C_Paintbox. NoneObj_C_Paintbox.write points at it, so
   /// writes made through the NONE object's write reference land here and not on the NONE object
   /// itself.
   /// </summary>
   public static C_Paintbox DummyObj_C_Paintbox;

   /// <summary>
   /// Fourteen quoted cursor names, filled by the static constructor from 'ARROW' at index 0 to
   /// 'HELP' at index 13.
   /// </summary>
   public static string[] Names_E_cursor;

// Class field declarations
   public bool F_Has_vertical_scroll;

   /// <summary>
   /// Set the same way as F_Has_vertical_scroll above. M_New_paintbox makes it true when the
   /// lower-cased scrollbar spec contains "h", and writes it both before and after CONSTRUCT.
   /// RTTI_object_set_bool writes it at index 23.
   /// </summary>
   public bool F_Has_horizontal_scroll;

   /// <summary>
   /// False after Do_init_fields. RTTI_object_set_bool can change it at index 24, and the info
   /// table marks it as a field.
   /// </summary>
   public bool F_Can_focus;

   /// <summary>
   /// The initializer makes this "" even for objects from New_nofields, which skips Do_init_fields.
   /// It is the only field declared in this class that RTTI_object_get_string returns (index 25)
   /// and RTTI_object_set_string writes.
   /// </summary>
   public string F_options = "";

   /// <summary>
   /// Unlike the other booleans here, Do_init_fields starts this one at true. An object from
   /// New_nofields has no initializer for it, so it is false there. RTTI_object_set_bool writes it
   /// at index 26.
   /// </summary>
   public bool F_Handle_tab;

   /// <summary>
   /// False after Do_init_fields. RTTI_object_set_bool can change it at index 27.
   /// </summary>
   public bool F_Invalidated;

   /// <summary>
   /// Do_init_fields gives it a fresh St_rect. The info table reports type 134 without the field
   /// flag, and no RTTI setter accepts index 28, so only code that holds the object can change it.
   /// </summary>
   public AL4.Ref_obj F_invalid_rect;

   /// <summary>
   /// Real value, 0 after Do_init_fields. RTTI_object_set_real writes it at index 29.
   /// </summary>
   public double F_Content_width;

   /// <summary>
   /// Real value, 0 after Do_init_fields. RTTI_object_set_real writes it at index 30.
   /// </summary>
   public double F_Content_height;

   /// <summary>
   /// Do_init_fields starts it at 1, not 0, but an object from New_nofields has 0 here.
   /// RTTI_object_set_real writes it at index 31.
   /// </summary>
   public double F_Line_height;

   /// <summary>
   /// Real value written through RTTI_object_set_real at index 32. The info table does not flag it
   /// as a field (What 3 returns 0).
   /// </summary>
   public double F_h_scroll_set;

   /// <summary>
   /// Vertical counterpart of F_h_scroll_set. It is written at index 33 and is likewise not flagged
   /// as a field.
   /// </summary>
   public double F_v_scroll_set;

   /// <summary>
   /// Starts as the C_Bitmap NONE hard link, not null. The info table reports type 16, and no RTTI
   /// setter accepts it.
   /// </summary>
   public AL4.Ref_obj F_buffer;

   /// <summary>
   /// Starts as the C_Canvas NONE hard link. The info table reports type 14 with the field flag,
   /// but no RTTI setter accepts it.
   /// </summary>
   public AL4.Ref_obj F_Canvas;

   /// <summary>
   /// Fresh St_rect from Do_init_fields, with no RTTI setter.
   /// </summary>
   public AL4.Ref_obj F_clip_next;

   /// <summary>
   /// Stored as a byte, so RTTI_object_set_int narrows the int it receives at index 37 before
   /// storing it.
   /// </summary>
   public byte F_Cursor;

   /// <summary>
   /// False at start. RTTI_object_set_bool writes it at index 38, and the info table flags it as a
   /// field.
   /// </summary>
   public bool F_Pan_content;

   /// <summary>
   /// False at start. RTTI_object_set_bool writes it at index 39, and the info table flags it as a
   /// field.
   /// </summary>
   public bool F_Indicate_pan;

   /// <summary>
   /// Fresh St_point from Do_init_fields, reported as type 133 and not writable through RTTI.
   /// </summary>
   public AL4.Ref_obj F_pos_start;

   /// <summary>
   /// Fresh St_point from Do_init_fields, reported as type 133 and not writable through RTTI.
   /// </summary>
   public AL4.Ref_obj F_start_loc;

   /// <summary>
   /// Fresh St_date_time from Do_init_fields, reported as type 145.
   /// </summary>
   public AL4.Ref_obj F_start;

   /// <summary>
   /// False at start. RTTI_object_set_bool writes it at index 43, without the field flag.
   /// </summary>
   public bool F_is_mouse_down;

   /// <summary>
   /// False at start. RTTI_object_set_bool writes it at index 44, without the field flag.
   /// </summary>
   public bool F_is_panning;

   /// <summary>
   /// St_point that the info table, unlike the other points here, flags as a field (What 3 returns
   /// 1). No RTTI setter accepts it.
   /// </summary>
   public AL4.Ref_obj F_Pan_position;

   /// <summary>
   /// Real value, 0 at start. RTTI_object_set_real writes it at index 46.
   /// </summary>
   public double F_prev_period;

   /// <summary>
   /// Fresh St_date_time from Do_init_fields, with no RTTI setter.
   /// </summary>
   public AL4.Ref_obj F_prev_time;

   /// <summary>
   /// Fresh St_point from Do_init_fields, with no RTTI setter.
   /// </summary>
   public AL4.Ref_obj F_prev_pos;

   /// <summary>
   /// Fresh St_date_time from Do_init_fields, with no RTTI setter.
   /// </summary>
   public AL4.Ref_obj F_last_time;

   /// <summary>
   /// Fresh St_point from Do_init_fields, with no RTTI setter.
   /// </summary>
   public AL4.Ref_obj F_last_pos;

   /// <summary>
   /// Integer, 0 at start. RTTI_object_set_int writes it at index 51.
   /// </summary>
   public int F_event_count;

   /// <summary>
   /// Fresh St_point from Do_init_fields, with no RTTI setter.
   /// </summary>
   public AL4.Ref_obj F_want_move;

   /// <summary>
   /// Integer, 0 at start. RTTI_object_set_int writes it at index 53.
   /// </summary>
   public int F_frames_rest;

   /// <summary>
   /// Static and shared by all instances. The static constructor builds it from a one-element
   /// array. For indices 21 and 54, RTTI_object_info_field with What 4 returns its Count. The
   /// runtime runs the static constructor before any static member is used, so DATA is set before
   /// that read.
   /// </summary>
   public static AL4.FixAStr DATA;

   // Start of class C_Paintbox virtual implementations
   public override int RTTI_object_type() {
      // Fixed code returned for every C_Paintbox instance, the NONE and dummy placeholders
      // included.
      return 21; // CONST_C_PAINTBOX
   }

   public override int RTTI_object_field_count() {
      // Matches the 55 names at indices 0 to 54 in RTTI_object_field_name. Any other index gets ""
      // from the name and get_string methods, 0 from RTTI_object_info_field and false from every
      // setter.
      return 55; // CONST_SIZE_C_PAINTBOX
   }

   /// <summary>
   /// Returns the field name without its F_ prefix, so index 25 gives "options" for F_options.
   /// Indices 21 and 54 both give "DATA", so a name lookup that stops at the first match finds 21.
   /// </summary>
   public override string RTTI_object_field_name(int index) {
      switch (index)
      {
         case 0: {return "Form_";}
         case 1: {return "Alias";}
         case 2: {return "Handle";}
         case 3: {return "Parent_column";}
         case 4: {return "local_caption";}
         case 5: {return "local_hidden";}
         case 6: {return "local_disabled";}
         case 7: {return "local_bounds";}
         case 8: {return "local_foreground";}
         case 9: {return "local_background";}
         case 10: {return "local_font_face";}
         case 11: {return "local_font_size";}
         case 12: {return "local_font_styles";}
         case 13: {return "last_set_w";}
         case 14: {return "last_set_h";}
         case 15: {return "Can_anchor_bottom";}
         case 16: {return "Anchor_bottom";}
         case 17: {return "Wrap";}
         case 18: {return "Foreground";}
         case 19: {return "Background";}
         case 20: {return "stop_handling";}
         case 21: {return "DATA";}
         case 22: {return "Has_vertical_scroll";}
         case 23: {return "Has_horizontal_scroll";}
         case 24: {return "Can_focus";}
         case 25: {return "options";}
         case 26: {return "Handle_tab";}
         case 27: {return "Invalidated";}
         case 28: {return "invalid_rect";}
         case 29: {return "Content_width";}
         case 30: {return "Content_height";}
         case 31: {return "Line_height";}
         case 32: {return "h_scroll_set";}
         case 33: {return "v_scroll_set";}
         case 34: {return "buffer";}
         case 35: {return "Canvas";}
         case 36: {return "clip_next";}
         case 37: {return "Cursor";}
         case 38: {return "Pan_content";}
         case 39: {return "Indicate_pan";}
         case 40: {return "pos_start";}
         case 41: {return "start_loc";}
         case 42: {return "start";}
         case 43: {return "is_mouse_down";}
         case 44: {return "is_panning";}
         case 45: {return "Pan_position";}
         case 46: {return "prev_period";}
         case 47: {return "prev_time";}
         case 48: {return "prev_pos";}
         case 49: {return "last_time";}
         case 50: {return "last_pos";}
         case 51: {return "event_count";}
         case 52: {return "want_move";}
         case 53: {return "frames_rest";}
         case 54: {return "DATA";}
         default: {return "";}
      }
   }

   /// <summary>
   /// Answers one question (What) about one field (index). What 0 gives the type code, and What 3
   /// gives 1 for fields flagged CONST_FIELD. What 1, 2 and 4 are nonzero only for the DATA slots:
   /// 1, 1 and DATA.Count. For example, (28, 3) gives 0 because invalid_rect is not flagged, and
   /// (35, 0) gives 14 for Canvas.
   /// </summary>
   public override int RTTI_object_info_field(int index, int What) {
      switch (index)
      {
         case 0: {// Form_
            switch (What)
            {
               case 0: {return 11;}
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            // Reached when What is outside 0 to 4. Control leaves the outer switch and returns 0.
            // Every case below ends the same way.
            break;
         }
         case 1: {// Alias
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 2: {// Handle
            switch (What)
            {
               case 0: {return 3;} // CONST_INT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 3: {// Parent_column
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 4: {// local_caption
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 5: {// local_hidden
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 6: {// local_disabled
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 7: {// local_bounds
            switch (What)
            {
               case 0: {return 134;} // CONST_OBJECT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 8: {// local_foreground
            switch (What)
            {
               case 0: {return 3;} // CONST_INT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 9: {// local_background
            switch (What)
            {
               case 0: {return 3;} // CONST_INT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 10: {// local_font_face
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 11: {// local_font_size
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 12: {// local_font_styles
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 13: {// last_set_w
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 14: {// last_set_h
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 15: {// Can_anchor_bottom
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 16: {// Anchor_bottom
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 17: {// Wrap
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 18: {// Foreground
            switch (What)
            {
               case 0: {return 3;} // CONST_INT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 19: {// Background
            switch (What)
            {
               case 0: {return 3;} // CONST_INT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 20: {// stop_handling
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 21: {// DATA
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               // What 1 and 2 return 1 only for the two DATA slots. Every other field returns 0
               // for them.
               case 1: {return 1;} // CONST_FIELD_VIRTUAL;
               case 2: {return 1;} // CONST_FIELD_VIRTUAL;
               case 3: {return 1;} // CONST_FIELD;
               // DATA is static, so this count is the same for every instance and for both index
               // 21 and index 54.
               case 4: {return DATA.Count;}
            }
            break;
         }
         case 22: {// Has_vertical_scroll
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 23: {// Has_horizontal_scroll
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 24: {// Can_focus
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 25: {// options
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 26: {// Handle_tab
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 27: {// Invalidated
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 28: {// invalid_rect
            switch (What)
            {
               case 0: {return 134;} // CONST_OBJECT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 29: {// Content_width
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 30: {// Content_height
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 31: {// Line_height
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 32: {// h_scroll_set
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 33: {// v_scroll_set
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 34: {// buffer
            switch (What)
            {
               case 0: {return 16;}
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 35: {// Canvas
            switch (What)
            {
               case 0: {return 14;} // CONST_OBJECT_AV;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 36: {// clip_next
            switch (What)
            {
               case 0: {return 134;} // CONST_OBJECT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 37: {// Cursor
            switch (What)
            {
               case 0: {return 137;} // CONST_ENUM;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 38: {// Pan_content
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 39: {// Indicate_pan
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 40: {// pos_start
            switch (What)
            {
               case 0: {return 133;} // CONST_STRUCTI4;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 41: {// start_loc
            switch (What)
            {
               case 0: {return 133;} // CONST_STRUCTI4;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 42: {// start
            switch (What)
            {
               case 0: {return 145;} // CONST_STRUCT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 43: {// is_mouse_down
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 44: {// is_panning
            switch (What)
            {
               case 0: {return 1;} // CONST_BOOL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 45: {// Pan_position
            switch (What)
            {
               case 0: {return 133;} // CONST_STRUCTI4;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 46: {// prev_period
            switch (What)
            {
               case 0: {return 4;} // CONST_REAL;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 47: {// prev_time
            switch (What)
            {
               case 0: {return 145;} // CONST_STRUCT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 48: {// prev_pos
            switch (What)
            {
               case 0: {return 133;} // CONST_STRUCTI4;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 49: {// last_time
            switch (What)
            {
               case 0: {return 145;} // CONST_STRUCT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 50: {// last_pos
            switch (What)
            {
               case 0: {return 133;} // CONST_STRUCTI4;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 51: {// event_count
            switch (What)
            {
               case 0: {return 3;} // CONST_INT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 52: {// want_move
            switch (What)
            {
               case 0: {return 133;} // CONST_STRUCTI4;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 53: {// frames_rest
            switch (What)
            {
               case 0: {return 3;} // CONST_INT;
               case 1: {return 0;} // CONST_NONE;
               case 2: {return 0;} // CONST_NONE;
               case 3: {return 0;} // CONST_NONE;
               case 4: {return 0;} // CONST_NONE;
            }
            break;
         }
         case 54: {// DATA
            switch (What)
            {
               case 0: {return 5;} // CONST_STRING;
               case 1: {return 1;} // CONST_FIELD_VIRTUAL;
               case 2: {return 1;} // CONST_FIELD_VIRTUAL;
               case 3: {return 1;} // CONST_FIELD;
               case 4: {return DATA.Count;}
            }
            break;
         }
      }
      // An unknown index or an unknown What ends here. A 0 result therefore cannot tell "no such
      // field" from a real CONST_NONE answer.
      return 0; // CONST_NONE
   }

   /// <summary>
   /// Returns live values only for the string fields: indices 1, 3, 4, 10 and 12 from the base and
   /// 25 for options. Every other index, including both DATA slots and the default, returns "". An
   /// empty string therefore cannot tell an empty string field from a non-string one.
   /// Index_in_array is ignored by every case.
   /// </summary>
   public override string RTTI_object_get_string(int index, int Index_in_array) {
      switch (index)
      {
         case 0: {// Form_
            return "";
         }
         case 1: {// Alias
            return F_Alias;
         }
         case 2: {// Handle
            return "";
         }
         case 3: {// Parent_column
            return F_Parent_column;
         }
         case 4: {// local_caption
            return F_local_caption;
         }
         case 5: {// local_hidden
            return "";
         }
         case 6: {// local_disabled
            return "";
         }
         case 7: {// local_bounds
            return "";
         }
         case 8: {// local_foreground
            return "";
         }
         case 9: {// local_background
            return "";
         }
         case 10: {// local_font_face
            return F_local_font_face;
         }
         case 11: {// local_font_size
            return "";
         }
         case 12: {// local_font_styles
            return F_local_font_styles;
         }
         case 13: {// last_set_w
            return "";
         }
         case 14: {// last_set_h
            return "";
         }
         case 15: {// Can_anchor_bottom
            return "";
         }
         case 16: {// Anchor_bottom
            return "";
         }
         case 17: {// Wrap
            return "";
         }
         case 18: {// Foreground
            return "";
         }
         case 19: {// Background
            return "";
         }
         case 20: {// stop_handling
            return "";
         }
         case 21: {// DATA
            return "";
         }
         case 22: {// Has_vertical_scroll
            return "";
         }
         case 23: {// Has_horizontal_scroll
            return "";
         }
         case 24: {// Can_focus
            return "";
         }
         case 25: {// options
            return F_options;
         }
         case 26: {// Handle_tab
            return "";
         }
         case 27: {// Invalidated
            return "";
         }
         case 28: {// invalid_rect
            return "";
         }
         case 29: {// Content_width
            return "";
         }
         case 30: {// Content_height
            return "";
         }
         case 31: {// Line_height
            return "";
         }
         case 32: {// h_scroll_set
            return "";
         }
         case 33: {// v_scroll_set
            return "";
         }
         case 34: {// buffer
            return "";
         }
         case 35: {// Canvas
            return "";
         }
         case 36: {// clip_next
            return "";
         }
         case 37: {// Cursor
            return "";
         }
         case 38: {// Pan_content
            return "";
         }
         case 39: {// Indicate_pan
            return "";
         }
         case 40: {// pos_start
            return "";
         }
         case 41: {// start_loc
            return "";
         }
         case 42: {// start
            return "";
         }
         case 43: {// is_mouse_down
            return "";
         }
         case 44: {// is_panning
            return "";
         }
         case 45: {// Pan_position
            return "";
         }
         case 46: {// prev_period
            return "";
         }
         case 47: {// prev_time
            return "";
         }
         case 48: {// prev_pos
            return "";
         }
         case 49: {// last_time
            return "";
         }
         case 50: {// last_pos
            return "";
         }
         case 51: {// event_count
            return "";
         }
         case 52: {// want_move
            return "";
         }
         case 53: {// frames_rest
            return "";
         }
         case 54: {// DATA
            return "";
         }
         default: {return "";}
      }
   }

   /// <summary>
   /// Assigns Value and returns true only for the boolean slots 5, 6, 15, 16, 17, 20, 22, 23, 24,
   /// 26, 27, 38, 39, 43 and 44. Every other index returns false and changes nothing, which lets a
   /// caller detect a type mismatch. Index_in_array is ignored.
   /// </summary>
   public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
      switch (index)
      {
         case 0: {// Form_
            return false;
         }
         case 1: {// Alias
            return false;
         }
         case 2: {// Handle
            return false;
         }
         case 3: {// Parent_column
            return false;
         }
         case 4: {// local_caption
            return false;
         }
         case 5: {// local_hidden
            F_local_hidden = Value;
            return true;
         }
         case 6: {// local_disabled
            F_local_disabled = Value;
            return true;
         }
         case 7: {// local_bounds
            return false;
         }
         case 8: {// local_foreground
            return false;
         }
         case 9: {// local_background
            return false;
         }
         case 10: {// local_font_face
            return false;
         }
         case 11: {// local_font_size
            return false;
         }
         case 12: {// local_font_styles
            return false;
         }
         case 13: {// last_set_w
            return false;
         }
         case 14: {// last_set_h
            return false;
         }
         case 15: {// Can_anchor_bottom
            F_Can_anchor_bottom = Value;
            return true;
         }
         case 16: {// Anchor_bottom
            F_Anchor_bottom = Value;
            return true;
         }
         case 17: {// Wrap
            F_Wrap = Value;
            return true;
         }
         case 18: {// Foreground
            return false;
         }
         case 19: {// Background
            return false;
         }
         case 20: {// stop_handling
            F_stop_handling = Value;
            return true;
         }
         case 21: {// DATA
            return false;
         }
         case 22: {// Has_vertical_scroll
            F_Has_vertical_scroll = Value;
            return true;
         }
         case 23: {// Has_horizontal_scroll
            F_Has_horizontal_scroll = Value;
            return true;
         }
         case 24: {// Can_focus
            F_Can_focus = Value;
            return true;
         }
         case 25: {// options
            return false;
         }
         case 26: {// Handle_tab
            F_Handle_tab = Value;
            return true;
         }
         case 27: {// Invalidated
            F_Invalidated = Value;
            return true;
         }
         case 28: {// invalid_rect
            return false;
         }
         case 29: {// Content_width
            return false;
         }
         case 30: {// Content_height
            return false;
         }
         case 31: {// Line_height
            return false;
         }
         case 32: {// h_scroll_set
            return false;
         }
         case 33: {// v_scroll_set
            return false;
         }
         case 34: {// buffer
            return false;
         }
         case 35: {// Canvas
            return false;
         }
         case 36: {// clip_next
            return false;
         }
         case 37: {// Cursor
            return false;
         }
         case 38: {// Pan_content
            F_Pan_content = Value;
            return true;
         }
         case 39: {// Indicate_pan
            F_Indicate_pan = Value;
            return true;
         }
         case 40: {// pos_start
            return false;
         }
         case 41: {// start_loc
            return false;
         }
         case 42: {// start
            return false;
         }
         case 43: {// is_mouse_down
            F_is_mouse_down = Value;
            return true;
         }
         case 44: {// is_panning
            F_is_panning = Value;
            return true;
         }
         case 45: {// Pan_position
            return false;
         }
         case 46: {// prev_period
            return false;
         }
         case 47: {// prev_time
            return false;
         }
         case 48: {// prev_pos
            return false;
         }
         case 49: {// last_time
            return false;
         }
         case 50: {// last_pos
            return false;
         }
         case 51: {// event_count
            return false;
         }
         case 52: {// want_move
            return false;
         }
         case 53: {// frames_rest
            return false;
         }
         case 54: {// DATA
            return false;
         }
         default: {return false;}
      }
   }

   /// <summary>
   /// Accepts ints only at indices 2 (Handle), 8 and 9 (local colours), 18 and 19 (Foreground and
   /// Background), 37 (Cursor), 51 and 53. All other indices return false with no change.
   /// </summary>
   public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
      switch (index)
      {
         case 0: {// Form_
            return false;
         }
         case 1: {// Alias
            return false;
         }
         case 2: {// Handle
            F_Handle = Value;
            return true;
         }
         case 3: {// Parent_column
            return false;
         }
         case 4: {// local_caption
            return false;
         }
         case 5: {// local_hidden
            return false;
         }
         case 6: {// local_disabled
            return false;
         }
         case 7: {// local_bounds
            return false;
         }
         case 8: {// local_foreground
            F_local_foreground = Value;
            return true;
         }
         case 9: {// local_background
            F_local_background = Value;
            return true;
         }
         case 10: {// local_font_face
            return false;
         }
         case 11: {// local_font_size
            return false;
         }
         case 12: {// local_font_styles
            return false;
         }
         case 13: {// last_set_w
            return false;
         }
         case 14: {// last_set_h
            return false;
         }
         case 15: {// Can_anchor_bottom
            return false;
         }
         case 16: {// Anchor_bottom
            return false;
         }
         case 17: {// Wrap
            return false;
         }
         case 18: {// Foreground
            F_Foreground = Value;
            return true;
         }
         case 19: {// Background
            F_Background = Value;
            return true;
         }
         case 20: {// stop_handling
            return false;
         }
         case 21: {// DATA
            return false;
         }
         case 22: {// Has_vertical_scroll
            return false;
         }
         case 23: {// Has_horizontal_scroll
            return false;
         }
         case 24: {// Can_focus
            return false;
         }
         case 25: {// options
            return false;
         }
         case 26: {// Handle_tab
            return false;
         }
         case 27: {// Invalidated
            return false;
         }
         case 28: {// invalid_rect
            return false;
         }
         case 29: {// Content_width
            return false;
         }
         case 30: {// Content_height
            return false;
         }
         case 31: {// Line_height
            return false;
         }
         case 32: {// h_scroll_set
            return false;
         }
         case 33: {// v_scroll_set
            return false;
         }
         case 34: {// buffer
            return false;
         }
         case 35: {// Canvas
            return false;
         }
         case 36: {// clip_next
            return false;
         }
         case 37: {// Cursor
            // In the default unchecked context the cast keeps the low 8 bits, so 300 becomes 44
            // and -1 becomes 255. No range check is made before storing.
            F_Cursor = (byte)Value;
            return true;
         }
         case 38: {// Pan_content
            return false;
         }
         case 39: {// Indicate_pan
            return false;
         }
         case 40: {// pos_start
            return false;
         }
         case 41: {// start_loc
            return false;
         }
         case 42: {// start
            return false;
         }
         case 43: {// is_mouse_down
            return false;
         }
         case 44: {// is_panning
            return false;
         }
         case 45: {// Pan_position
            return false;
         }
         case 46: {// prev_period
            return false;
         }
         case 47: {// prev_time
            return false;
         }
         case 48: {// prev_pos
            return false;
         }
         case 49: {// last_time
            return false;
         }
         case 50: {// last_pos
            return false;
         }
         case 51: {// event_count
            F_event_count = Value;
            return true;
         }
         case 52: {// want_move
            return false;
         }
         case 53: {// frames_rest
            F_frames_rest = Value;
            return true;
         }
         case 54: {// DATA
            return false;
         }
         default: {return false;}
      }
   }

   /// <summary>
   /// Accepts doubles only at indices 11, 13, 14, 29, 30, 31, 32, 33 and 46, each stored unchanged.
   /// NaN or infinity is not filtered out.
   /// </summary>
   public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
      switch (index)
      {
         case 0: {// Form_
            return false;
         }
         case 1: {// Alias
            return false;
         }
         case 2: {// Handle
            return false;
         }
         case 3: {// Parent_column
            return false;
         }
         case 4: {// local_caption
            return false;
         }
         case 5: {// local_hidden
            return false;
         }
         case 6: {// local_disabled
            return false;
         }
         case 7: {// local_bounds
            return false;
         }
         case 8: {// local_foreground
            return false;
         }
         case 9: {// local_background
            return false;
         }
         case 10: {// local_font_face
            return false;
         }
         case 11: {// local_font_size
            F_local_font_size = Value;
            return true;
         }
         case 12: {// local_font_styles
            return false;
         }
         case 13: {// last_set_w
            F_last_set_w = Value;
            return true;
         }
         case 14: {// last_set_h
            F_last_set_h = Value;
            return true;
         }
         case 15: {// Can_anchor_bottom
            return false;
         }
         case 16: {// Anchor_bottom
            return false;
         }
         case 17: {// Wrap
            return false;
         }
         case 18: {// Foreground
            return false;
         }
         case 19: {// Background
            return false;
         }
         case 20: {// stop_handling
            return false;
         }
         case 21: {// DATA
            return false;
         }
         case 22: {// Has_vertical_scroll
            return false;
         }
         case 23: {// Has_horizontal_scroll
            return false;
         }
         case 24: {// Can_focus
            return false;
         }
         case 25: {// options
            return false;
         }
         case 26: {// Handle_tab
            return false;
         }
         case 27: {// Invalidated
            return false;
         }
         case 28: {// invalid_rect
            return false;
         }
         case 29: {// Content_width
            F_Content_width = Value;
            return true;
         }
         case 30: {// Content_height
            F_Content_height = Value;
            return true;
         }
         case 31: {// Line_height
            F_Line_height = Value;
            return true;
         }
         case 32: {// h_scroll_set
            F_h_scroll_set = Value;
            return true;
         }
         case 33: {// v_scroll_set
            F_v_scroll_set = Value;
            return true;
         }
         case 34: {// buffer
            return false;
         }
         case 35: {// Canvas
            return false;
         }
         case 36: {// clip_next
            return false;
         }
         case 37: {// Cursor
            return false;
         }
         case 38: {// Pan_content
            return false;
         }
         case 39: {// Indicate_pan
            return false;
         }
         case 40: {// pos_start
            return false;
         }
         case 41: {// start_loc
            return false;
         }
         case 42: {// start
            return false;
         }
         case 43: {// is_mouse_down
            return false;
         }
         case 44: {// is_panning
            return false;
         }
         case 45: {// Pan_position
            return false;
         }
         case 46: {// prev_period
            F_prev_period = Value;
            return true;
         }
         case 47: {// prev_time
            return false;
         }
         case 48: {// prev_pos
            return false;
         }
         case 49: {// last_time
            return false;
         }
         case 50: {// last_pos
            return false;
         }
         case 51: {// event_count
            return false;
         }
         case 52: {// want_move
            return false;
         }
         case 53: {// frames_rest
            return false;
         }
         case 54: {// DATA
            return false;
         }
         default: {return false;}
      }
   }

   /// <summary>
   /// The string slots 1, 3, 4, 10, 12 and 25 store Value and break to the final return true. Every
   /// other index returns false at once. A null Value is stored as given.
   /// </summary>
   public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
      switch (index)
      {
         case 0: {// Form_
            return false;
         }
         case 1: {// Alias
            F_Alias = Value;
            break;
         }
         case 2: {// Handle
            return false;
         }
         case 3: {// Parent_column
            F_Parent_column = Value;
            break;
         }
         case 4: {// local_caption
            F_local_caption = Value;
            break;
         }
         case 5: {// local_hidden
            return false;
         }
         case 6: {// local_disabled
            return false;
         }
         case 7: {// local_bounds
            return false;
         }
         case 8: {// local_foreground
            return false;
         }
         case 9: {// local_background
            return false;
         }
         case 10: {// local_font_face
            F_local_font_face = Value;
            break;
         }
         case 11: {// local_font_size
            return false;
         }
         case 12: {// local_font_styles
            F_local_font_styles = Value;
            break;
         }
         case 13: {// last_set_w
            return false;
         }
         case 14: {// last_set_h
            return false;
         }
         case 15: {// Can_anchor_bottom
            return false;
         }
         case 16: {// Anchor_bottom
            return false;
         }
         case 17: {// Wrap
            return false;
         }
         case 18: {// Foreground
            return false;
         }
         case 19: {// Background
            return false;
         }
         case 20: {// stop_handling
            return false;
         }
         case 21: {// DATA
            return false;
         }
         case 22: {// Has_vertical_scroll
            return false;
         }
         case 23: {// Has_horizontal_scroll
            return false;
         }
         case 24: {// Can_focus
            return false;
         }
         case 25: {// options
            F_options = Value;
            break;
         }
         case 26: {// Handle_tab
            return false;
         }
         case 27: {// Invalidated
            return false;
         }
         case 28: {// invalid_rect
            return false;
         }
         case 29: {// Content_width
            return false;
         }
         case 30: {// Content_height
            return false;
         }
         case 31: {// Line_height
            return false;
         }
         case 32: {// h_scroll_set
            return false;
         }
         case 33: {// v_scroll_set
            return false;
         }
         case 34: {// buffer
            return false;
         }
         case 35: {// Canvas
            return false;
         }
         case 36: {// clip_next
            return false;
         }
         case 37: {// Cursor
            return false;
         }
         case 38: {// Pan_content
            return false;
         }
         case 39: {// Indicate_pan
            return false;
         }
         case 40: {// pos_start
            return false;
         }
         case 41: {// start_loc
            return false;
         }
         case 42: {// start
            return false;
         }
         case 43: {// is_mouse_down
            return false;
         }
         case 44: {// is_panning
            return false;
         }
         case 45: {// Pan_position
            return false;
         }
         case 46: {// prev_period
            return false;
         }
         case 47: {// prev_time
            return false;
         }
         case 48: {// prev_pos
            return false;
         }
         case 49: {// last_time
            return false;
         }
         case 50: {// last_pos
            return false;
         }
         case 51: {// event_count
            return false;
         }
         case 52: {// want_move
            return false;
         }
         case 53: {// frames_rest
            return false;
         }
         case 54: {// DATA
            return false;
         }
         default: {return false;}
      }
      // Reached only by the cases that assign and break.
      return true;
   }
   // End of class C_Paintbox virtual implementations

   public new C_Paintbox Write {
      // Casts the inherited write reference to C_Paintbox. On the NONE object write is
      // DummyObj_C_Paintbox, so the cast still succeeds. If write ever held a non-paintbox object,
      // this getter would throw InvalidCastException.
      get {
         return (C_Paintbox)write;
      }
      set {
         // The setter stores any object without a type check. A wrong type shows up only on the
         // next get.
         write = value;
      }
   }

   /// <summary>
   /// Creates the instance and gives it a hard link (second argument 0) and a weak link (1). It
   /// points write at the instance itself, so reads and writes hit the same object. It fills every
   /// field and returns the hard link, not the object. The new modifier hides the base New for
   /// calls made through this class name.
   /// </summary>
   public new static AL4.Ref_obj New() {
      C_Paintbox Result = new C_Paintbox();
      Result.hard_link = new AL4.Ref_obj(Result, 0);
      Result.weak_link = new AL4.Ref_obj(Result, 1);
      // For an ordinary instance write is the object itself. Only init_class_C_Paintbox redirects
      // it, and only for NoneObj_C_Paintbox.
      Result.Write = Result;
      Do_init_fields(Result);
      return Result.hard_link;
   }

   /// <summary>
   /// Gives every field, inherited ones included, its starting value. Each object-valued field
   /// receives a fresh struct object or a NONE hard link, so none of them is null once New returns.
   /// Strings start as "" and numbers mostly as 0.
   /// </summary>
   public static void Do_init_fields(C_Paintbox Result) {
      // Form_ starts as the C_Form NONE link. M_New_paintbox replaces it with a weak link to the
      // parent.
      Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_Alias = "";
      Result.F_Handle = 0;
      Result.F_Parent_column = "";
      Result.F_local_caption = "";
      Result.F_local_hidden = false;
      Result.F_local_disabled = false;
      Result.F_local_bounds = C_Geometry.St_rect.New();
      Result.F_local_foreground = 0;
      Result.F_local_background = 0;
      Result.F_local_font_face = "";
      Result.F_local_font_size = 0;
      Result.F_local_font_styles = "";
      Result.F_last_set_w = 0;
      Result.F_last_set_h = 0;
      Result.F_Can_anchor_bottom = false;
      Result.F_Anchor_bottom = false;
      Result.F_Wrap = false;
      // Foreground and Background start at -1 and -2, while the local_ colour fields above start
      // at 0.
      Result.F_Foreground = (int)-1;
      Result.F_Background = (int)-2;
      Result.F_stop_handling = false;
      Result.F_Has_vertical_scroll = false;
      Result.F_Has_horizontal_scroll = false;
      Result.F_Can_focus = false;
      Result.F_options = "";
      // The only boolean in this method that starts at true.
      Result.F_Handle_tab = true;
      Result.F_Invalidated = false;
      Result.F_invalid_rect = C_Geometry.St_rect.New();
      Result.F_Content_width = 0;
      Result.F_Content_height = 0;
      // Starts at 1, while the other sizes start at 0.
      Result.F_Line_height = 1;
      Result.F_h_scroll_set = 0;
      Result.F_v_scroll_set = 0;
      Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      Result.F_clip_next = C_Geometry.St_rect.New();
      Result.F_Cursor = (byte)0;
      Result.F_Pan_content = false;
      Result.F_Indicate_pan = false;
      Result.F_pos_start = C_Geometry.St_point.New();
      Result.F_start_loc = C_Geometry.St_point.New();
      Result.F_start = C_Date_time.St_date_time.New();
      Result.F_is_mouse_down = false;
      Result.F_is_panning = false;
      Result.F_Pan_position = C_Geometry.St_point.New();
      Result.F_prev_period = 0;
      Result.F_prev_time = C_Date_time.St_date_time.New();
      Result.F_prev_pos = C_Geometry.St_point.New();
      Result.F_last_time = C_Date_time.St_date_time.New();
      Result.F_last_pos = C_Geometry.St_point.New();
      Result.F_event_count = (int)0;
      Result.F_want_move = C_Geometry.St_point.New();
      Result.F_frames_rest = (int)0;
   }

   /// <summary>
   /// Links the object like New, but the hard link gets second argument 2 and Do_init_fields is
   /// skipped. Reference fields stay null, numbers 0 and booleans false, apart from F_options,
   /// which is "" from its initializer. init_class_C_Paintbox uses this method for both
   /// placeholders.
   /// </summary>
   public static AL4.Ref_obj New_nofields() {
      C_Paintbox Result = new C_Paintbox();
      Result.hard_link = new AL4.Ref_obj(Result, 2);
      Result.weak_link = new AL4.Ref_obj(Result, 1);
      Result.Write = Result;
      return Result.hard_link;
   }

   /// <summary>
   /// Builds a fully initialised paintbox through New, hands it to owner through Owned_by, and
   /// returns the same hard link that New produced.
   /// </summary>
   public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
      AL4.Ref_obj X = C_Paintbox.New();
      X.Obj.Owned_by(owner);
      return X;
   }

   /// <summary>
   /// Order matters. The NONE object is created and marked first, then the dummy. The NONE object's
   /// write is then pointed at the dummy, and both get a Noneclass_C_Paintbox in DO in place of the
   /// Methods_C_Paintbox set by the constructor. It must run before M_New_paintbox, which reads
   /// NoneObj_C_Paintbox.hard_link and would hit a null reference otherwise.
   /// </summary>
   public static void init_class_C_Paintbox() {
      NoneObj_C_Paintbox = (C_Paintbox)New_nofields().Obj;
      // A Count of -1 marks this hard link apart from ordinary links, which are made with their
      // own counts by the Ref_obj constructor.
      NoneObj_C_Paintbox.hard_link.Count = (int)-1;
      NoneObj_C_Paintbox.Is_NONE_object = true;
      DummyObj_C_Paintbox = (C_Paintbox)New_nofields().Obj;
      NoneObj_C_Paintbox.write = DummyObj_C_Paintbox;
      // Replaces the DO set by the constructor, so method calls made on the NONE object go to
      // Noneclass_C_Paintbox.
      NoneObj_C_Paintbox.DO = new Noneclass_C_Paintbox(NoneObj_C_Paintbox);
      // The dummy gets its own Noneclass_C_Paintbox, bound to the dummy, not to the NONE object.
      DummyObj_C_Paintbox.DO = new Noneclass_C_Paintbox(DummyObj_C_Paintbox);
   }

   /// <summary>
   /// Returns the base class's NONE object (C_Control), not this class's. NONE_obj_instance below
   /// returns the C_Paintbox NONE object's hard link instead.
   /// </summary>
   public override AL4.AL4_object NONE_base_obj() {
      return C_Control.NoneObj_C_Control;
   }

   /// <summary>
   /// Reads NoneObj_C_Paintbox, so it is null-safe only after init_class_C_Paintbox has run.
   /// </summary>
   public override AL4.Ref_obj NONE_obj_instance() {
      return NoneObj_C_Paintbox.hard_link;
   }

   /// <summary>
   /// Casts DO to Methods_C_Paintbox. If DO holds an object of another type, the cast throws
   /// InvalidCastException.
   /// </summary>
   public Methods_C_Paintbox Do {
      get {
         return (Methods_C_Paintbox)DO;
      }
   }

   /// <summary>
   /// Every instance, the placeholders included, starts with its own Methods_C_Paintbox bound to
   /// it. init_class_C_Paintbox later swaps this for the two placeholders.
   /// </summary>
   public C_Paintbox() {
      DO = new Methods_C_Paintbox(this);
   }

   /// <summary>
   /// Lower-cases X_Scrollbars and sets each scroll flag if the spec contains "v" or "h" (ordinal
   /// Contains). So "VH" gives both, "h" gives horizontal only, and "" gives neither. The flags are
   /// written before CONSTRUCT and again after it, so they match the spec whatever CONSTRUCT left
   /// in them. The content size is then set to the visible size in both directions. Writes go
   /// through write and method calls through Obj.
   /// </summary>
   public static new AL4.Ref_obj M_New_paintbox(AL4.Ref_obj X_Parent, string X_Alias, string X_Scrollbars) {
      string H_scroll = "";
      // Result starts as the NONE hard link and is replaced by the new object through hard
      // assignment on the next lines. It is never null, provided init_class_C_Paintbox has run.
      AL4.Ref_obj Result = NoneObj_C_Paintbox.hard_link;
      H_scroll = C_String_functions.M_Lower(X_Scrollbars);
      AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
      // Form_ gets a weak assignment to the parent's object, unlike the hard assignment used for
      // Result. The parent reference must be a live Ref_obj, because X_Parent.Obj is read
      // directly.
      AL4.AL4_object.Object_assign_weak(ref ((C_Paintbox)Result.Obj.write).F_Form_, X_Parent.Obj);
      ((C_Paintbox)Result.Obj.write).F_Alias = X_Alias;
      ((C_Paintbox)Result.Obj.write).F_Has_vertical_scroll = H_scroll.Contains("v");
      ((C_Paintbox)Result.Obj.write).F_Has_horizontal_scroll = H_scroll.Contains("h");
      ((C_Control)Result.Obj).Do.CONSTRUCT();
      ((C_Paintbox)Result.Obj.write).F_Has_vertical_scroll = H_scroll.Contains("v");
      ((C_Paintbox)Result.Obj.write).F_Has_horizontal_scroll = H_scroll.Contains("h");
      ((C_Paintbox)Result.Obj).Do.M_Set_content_size(((C_Paintbox)Result.Obj).Do.M_Visible_size("H"), ((C_Paintbox)Result.Obj).Do.M_Visible_size("V"));
      return Result;
   }

   /// <summary>
   /// Adds the low three bytes of X_C and calls the colour dark when the sum is below 384. The
   /// largest possible sum is 765. For 0x00808080 the sum is 128 + 128 + 128 = 384, so it is not
   /// dark. For 0x007F7F7F the sum is 381, so it is dark. Bits 24 to 31 play no part.
   /// </summary>
   public static bool M_Is_dark(int X_C) {
      int Sum = 0;
      bool Result = false;
      // Masking with 255 after each shift keeps exactly one byte per term, whatever the shift does
      // with the sign bit.
      Sum = (X_C & 255) + (AL4.AL4_system.ShiftRight(X_C, 8) & 255);
      Sum += AL4.AL4_system.ShiftRight(X_C, 16) & 255;
      Result = Sum < 384;
      return Result;
   }

   /// <summary>
   /// Keeps hue and saturation and replaces lightness L with 1 - L. A colour at L = 0.2 comes back
   /// at 0.8, and one at 0.9 comes back at 0.1, so light input is darkened rather than lightened.
   /// Bits 24 to 31 of X_C are carried over unchanged.
   /// </summary>
   public static int M_Lighten_color(int X_C) {
      AL4.Ref_obj HSL = C_HSV.St_hsl.New();
      AL4.Ref_obj Light = C_HSV.St_hsl.New();
      int Result = 0;
      try
      {
         // 4278190080 is 0xFF000000, so this keeps bits 24 to 31 of X_C and clears the low three
         // bytes before the converted colour is ORed in.
         Result = unchecked((int)4278190080u) & X_C;
         // Hard assignment replaces the St_hsl created at declaration with the conversion result,
         // and Light is then given a fresh St_hsl before its components are filled.
         AL4.AL4_object.Object_assign_hard(ref HSL, C_HSV.M_RGB_to_HSL(X_C).Obj);
         AL4.AL4_object.Object_assign_hard(ref Light, C_HSV.St_hsl.New().Obj);
         ((C_HSV.St_hsl)Light.Obj.write).f_H = ((C_HSV.St_hsl)HSL.Obj).f_H;
         ((C_HSV.St_hsl)Light.Obj.write).f_S = ((C_HSV.St_hsl)HSL.Obj).f_S;
         ((C_HSV.St_hsl)Light.Obj.write).f_L = 1 - ((C_HSV.St_hsl)HSL.Obj).f_L;
         // ORs the converted colour into the kept top byte. Any bits it sets above bit 23 would
         // merge with the kept ones.
         Result |= C_HSV.M_HSL_to_RGB(Light);
         // Returning inside try still runs the finally block before the value leaves the method.
         return Result;
      } finally {
         // Releases both hard references on every exit path, whether by return or by exception.
         HSL.Ref_dec_hard();
         Light.Ref_dec_hard();
      }
   }

   /// <summary>
   /// Delegates directly, so it gives the same result as M_Lighten_color for every input, top byte
   /// included.
   /// </summary>
   public static int M_Invert_back(int X_C) {
      int Result = 0;
      Result = M_Lighten_color(X_C);
      return Result;
   }

   /// <summary>
   /// The runtime runs this once, before the first static member access or the first instance. DATA
   /// and Names_E_cursor are therefore set before any RTTI call or M_ helper runs.
   /// </summary>
   static C_Paintbox() {
      First_localize_item = 0;
      // Each name is stored with its surrounding single quotes.
      Names_E_cursor = new string[]{"'ARROW'", "'IBEAM'", "'NO'", "'CROSS'", "'HAND'", "'WAIT'", "'APP_START'", "'UP_ARROW'", "'SIZE_ALL'", "'SIZE_WE'", "'SIZE_NS'", "'SIZE_NESW'", "'SIZE_NWSE'", "'HELP'"};
      // DATA is built from this one-element array, so it exists before RTTI_object_info_field
      // reads its Count.
      string[] StringArray1 = new string[1];
      StringArray1[0] = "\u0000";
      DATA = new AL4.FixAStr(StringArray1);
   }

}
}
