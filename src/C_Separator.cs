/*
 * A form separator: a paintbox whose only extra state is the direction byte. The class adds two
 * RTTI indexes after the paintbox's, so generic field access reaches Direction. It creates
 * instances with hard and weak links and sets up a NONE object and a dummy object. Painting runs
 * through Methods_C_Separator.M_before_paint, which lets the paintbox paint first, then clears the
 * canvas and draws the line.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// A separating line between controls or columns of a form: a paintbox that draws one line
    /// along its middle, vertical when F_Direction is VERTICAL_LINE (1), else horizontal.
    /// Made with New, then F_Form_, F_Alias and F_Direction are set and CONSTRUCT adds it to the
    /// form (as the designer writes it: {Separator}(Form_= THIS, Direction= ..., Alias= ...)).
    /// </summary>
    public class C_Separator : C_Paintbox
    {
        public static new int First_localize_item;
        public static C_Separator NoneObj_C_Separator;
        public static C_Separator DummyObj_C_Separator;
        /// <summary>
        /// Indexed by F_Direction: 0 gives the horizontal name and 1 the vertical name, each text
        /// kept in quotes.
        /// </summary>
        public static string[] Names_E_direction;

        /// <summary>
        /// Only the value 1 draws vertically; 0 and every other value draw a horizontal line.
        /// </summary>
        public byte F_Direction;
        public static new FixAStr DATA;

        public override int RTTI_object_type() { return 70; }
        public override int RTTI_object_field_count() { return 57; }
        /// <summary>
        /// Indexes 0 to 54 are those of C_Paintbox, 55 and 56 this class's own.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 55: return "Direction";
                case 56: return "DATA";
                default: return base.RTTI_object_field_name(index);
            }
        }
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // Direction answers only What 0 and 3. Any other What breaks out of the switch to
                // the final return 0.
                case 55: switch (What) { case 0: return 186; case 3: return 1; } break;
                case 56: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
                default: return base.RTTI_object_info_field(index, What);
            }
            return 0;
        }
        /// <summary>
        /// The own indexes 55 and 56 are not passed to the base, which knows only 0 to 54.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) { return index < 55 ? base.RTTI_object_get_string(index, Index_in_array) : ""; }
        /// <summary>
        /// Indexes from 55 up return false, because Direction is set only as an int and DATA is
        /// never set.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { return index < 55 && base.RTTI_object_set_bool(index, Value, Index_in_array); }
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            // The int is cut to its low byte when not compiled checked: 257 stores 1 and draws
            // vertically, 256 stores 0 and draws horizontally.
            if (index == 55) { F_Direction = (byte)Value; return true; }
            return index < 55 && base.RTTI_object_set_int(index, Value, Index_in_array);
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { return index < 55 && base.RTTI_object_set_real(index, Value, Index_in_array); }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { return index < 55 && base.RTTI_object_set_string(index, Value, Index_in_array); }

        /// <summary>
        /// For the NONE object, write is the dummy (see init_class), so assignments through Write
        /// never change the shared NONE object.
        /// </summary>
        public new C_Separator Write { get { return (C_Separator)write; } set { write = value; } }

        /// <summary>
        /// The object is its own write target. Fields are initialised only after the links and
        /// Write are in place, and the caller receives the hard link.
        /// </summary>
        public static new Ref_obj New()
        {
            C_Separator Result = new C_Separator();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
        public static void Do_init_fields(C_Separator Result)
        {
            // The paintbox defaults are set first, and then this class's own field.
            C_Paintbox.Do_init_fields(Result);
            Result.F_Direction = 0;
        }
        /// <summary>
        /// Skips Do_init_fields and builds the hard link with another second argument. It is used
        /// for the NONE and dummy objects below.
        /// </summary>
        public static new Ref_obj New_nofields()
        {
            C_Separator Result = new C_Separator();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        public static new Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        public static void init_class_C_Separator()
        {
            // Must run before NONE_obj_instance is called; until then NoneObj_C_Separator is null
            // and that call throws. The NONE object gets hard count -1 and is flagged as NONE.
            NoneObj_C_Separator = (C_Separator)New_nofields().Obj;
            NoneObj_C_Separator.hard_link.Count = -1;
            NoneObj_C_Separator.Is_NONE_object = true;
            DummyObj_C_Separator = (C_Separator)New_nofields().Obj;
            NoneObj_C_Separator.write = DummyObj_C_Separator;
            // Both special objects get the do-nothing method set, so erasing or painting them has
            // no effect.
            NoneObj_C_Separator.DO = new Noneclass_C_Separator(NoneObj_C_Separator);
            DummyObj_C_Separator.DO = new Noneclass_C_Separator(DummyObj_C_Separator);
        }
        /// <summary>
        /// The NONE object of the base class is the paintbox's own NONE object.
        /// </summary>
        public override AL4_object NONE_base_obj() { return C_Paintbox.NoneObj_C_Paintbox; }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Separator.hard_link; }
        public new Methods_C_Separator Do { get { return (Methods_C_Separator)DO; } }
        public C_Separator() { DO = new Methods_C_Separator(this); }

        static C_Separator()
        {
            First_localize_item = 0;
            // The order must match the F_Direction values 0 and 1.
            Names_E_direction = new string[] { "'HORIZONTAL_LINE'", "'VERTICAL_LINE'" };
            DATA = new FixAStr(new string[] { "" });
        }
    }

    public class Methods_C_Separator : Methods_C_Paintbox
    {
        public new C_Separator THIS { get { return (C_Separator)This_obj; } }
        public Methods_C_Separator(C_Separator obj_this) { This_obj = obj_this; }
        public Methods_C_Separator() { }

        /// <summary>
        /// Fills the box with the form's background and draws the line along its middle in the
        /// dark shadow colour of the system.
        /// </summary>
        public override void M_before_paint()
        {
            // The points are created before try, so the finally block can always release both.
            Ref_obj p1 = C_Geometry.St_point.New();
            Ref_obj p2 = C_Geometry.St_point.New();
            try
            {
                base.M_before_paint();
                C_Canvas canvas = (C_Canvas)((C_Separator)THIS.hard_link.Obj).F_Canvas.Obj;
                // The transform is reset so that the points computed from 0, width and height are
                // used as given.
                canvas.Do.M_Reset_transform();
                C_Form form = (C_Form)((C_Separator)THIS.hard_link.Obj).F_Form_.Obj;
                ((C_Canvas)canvas.write).F_Background = form.F_Custom_colors ? form.F_Custom_background : C_Canvas.M_System_color(4);
                // Must follow the background assignment just above, since erasing fills with that
                // background. The foreground is set afterwards for the line.
                canvas.Do.M_Erase();
                ((C_Canvas)canvas.write).F_Foreground = C_Canvas.M_System_color(7);
                // Example: a vertical separator 4 wide and 100 high runs from (2,0) to (2,100). A
                // horizontal one 200 wide and 6 high runs from (0,3) to (200,3).
                double w = THIS.Do.M_Width();
                double h = THIS.Do.M_Height();
                if (((C_Separator)THIS.hard_link.Obj).F_Direction == 1)
                {
                    AL4_object.Object_assign_hard(ref p1, C_Geometry.M_Pt(w / 2, 0).Obj);
                    AL4_object.Object_assign_hard(ref p2, C_Geometry.M_Pt(w / 2, h).Obj);
                }
                else
                {
                    AL4_object.Object_assign_hard(ref p1, C_Geometry.M_Pt(0, h / 2).Obj);
                    AL4_object.Object_assign_hard(ref p2, C_Geometry.M_Pt(w, h / 2).Obj);
                }
                canvas.Do.M_Line(p1, p2);
            }
            finally
            {
                // Runs even when painting throws, so the two point references are always dropped.
                p1.Ref_dec_hard();
                p2.Ref_dec_hard();
            }
        }
    }

    /// <summary>
    /// Used only for the NONE and dummy separators. Erase and painting do nothing.
    /// </summary>
    public class Noneclass_C_Separator : Methods_C_Separator
    {
        public Noneclass_C_Separator(C_Separator obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_before_paint() { }
    }
}
