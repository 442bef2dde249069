/*
 * Defines the diagram object type with its reflection tables, reference-linked construction and a
 * NONE placeholder, plus static helpers that draw dotted lines on a canvas and map small colour
 * indices to colour values. New creates an instance, points its hard link, weak link and Write at
 * itself, then runs Do_init_fields, which reads C_Draw_diagram.St_figure.NoneObj_St_figure and
 * C_Canvas.NoneObj_C_Canvas. Both of those must already be set when New runs. The RTTI_* methods
 * let generic code read field metadata and write selected fields by index 0 to 13.
 * Noneclass_C_Draw_diagram supplies the do-nothing behaviour that init_class_C_Draw_diagram
 * installs on the NONE and dummy instances.
 */
using System;
using AL4;

namespace AL4_project {
	#pragma warning disable 0219, 0162

	/// <summary>
	/// Instance fields hold the figure list, selection, colours, restriction rectangle, language
	/// and drawing state. Behaviour lives in the object assigned to DO and is reached through the
	/// Do property.
	/// </summary>
	public class C_Draw_diagram : AL4_object {
		public static FixAStr DATA = new FixAStr(new String [] {""});
		public static C_Draw_diagram NoneObj_C_Draw_diagram;
		public static C_Draw_diagram DummyObj_C_Draw_diagram;
		public override int RTTI_object_type() {
			return 96;
		}
		/// <summary>
		/// Must match the indices handled by RTTI_object_field_name and the other RTTI switches,
		/// which cover 0 to 13. Any other index falls to a default of an empty string, 0 or false.
		/// </summary>
		public override int RTTI_object_field_count() {
			return 14;
		}
		public override String RTTI_object_field_name(int index) {
			switch ( index) {
				case 0 : return "Figure";
				case 1 : return "Selected";
				case 2 : return "Foreground";
				case 3 : return "Background";
				case 4 : return "Restrict";
				case 5 : return "Use_restrict";
				case 6 : return "draw_corners";
				case 7 : return "Language";
				case 8 : return "In_operation";
				case 9 : return "Cell_size";
				case 10 : return "canv";
				case 11 : return "lines";
				case 12 : return "lcur";
				case 13 : return "DATA";
				default: return "";
			}
		}
		/// <summary>
		/// Returns the metadata item chosen by What for the given field index. Each field answers
		/// What 0 to 4. What 4 gives the live element count for the four array fields (Figure,
		/// Selected, lines, DATA) and 0 for the others. An unknown index or What ends at the final
		/// return 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What) {
			switch ( index) {
			case 0 :
				switch (What) {
					case 0 : {
						return 182;
					}
					case 1 : {
						return 1;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return F_Figure.Count;
					}
				}
				break;
			case 1 :
				switch (What) {
					case 0 : {
						return 3;
					}
					case 1 : {
						return 1;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return F_Selected.Count;
					}
				}
				break;
			case 2 :
				switch (What) {
					case 0 : {
						return 3;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 3 :
				switch (What) {
					case 0 : {
						return 3;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 4 :
				switch (What) {
					case 0 : {
						return 134;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 5 :
				switch (What) {
					case 0 : {
						return 1;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 6 :
				switch (What) {
					case 0 : {
						return 1;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 0;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 7 :
				switch (What) {
					case 0 : {
						return 5;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 8 :
				switch (What) {
					case 0 : {
						return 1;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 9 :
				switch (What) {
					case 0 : {
						return 3;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 10 :
				switch (What) {
					case 0 : {
						return 14;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 0;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 11 :
				switch (What) {
					case 0 : {
						return 5;
					}
					case 1 : {
						return 1;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 0;
					}
					case 4 : {
						return F_lines.Count;
					}
				}
				break;
			case 12 :
				switch (What) {
					case 0 : {
						return 3;
					}
					case 1 : {
						return 0;
					}
					case 2 : {
						return 0;
					}
					case 3 : {
						return 0;
					}
					case 4 : {
						return 0;
					}
				}
				break;
			case 13 :
				switch (What) {
					case 0 : {
						return 5;
					}
					case 1 : {
						return 1;
					}
					case 2 : {
						// DATA is the only field that answers 1 here, and it is also the only
						// static member among the fourteen.
						return 1;
					}
					case 3 : {
						return 1;
					}
					case 4 : {
						return DATA.Count;
					}
				}
				break;
			}
			return 0;
		}
		/// <summary>
		/// Only Language (index 7) is exposed as text. Every other index, including out-of-range
		/// ones, yields an empty string, and Index_in_array is not used.
		/// </summary>
		public override String RTTI_object_get_string(int index, int Index_in_array) {
			switch ( index) {
			case 0 : {
				return ""; 
			}
			case 1 : {
				return ""; 
			}
			case 2 : {
				return ""; 
			}
			case 3 : {
				return ""; 
			}
			case 4 : {
				return ""; 
			}
			case 5 : {
				return ""; 
			}
			case 6 : {
				return ""; 
			}
			case 7 : {
				return F_Language; 
			}
			case 8 : {
				return ""; 
			}
			case 9 : {
				return ""; 
			}
			case 10 : {
				return ""; 
			}
			case 11 : {
				return ""; 
			}
			case 12 : {
				return ""; 
			}
			case 13 : {
				return ""; 
			}
			default: {
				return "";
			}
			}
		}
		/// <summary>
		/// Returns true only when the write happened, which is for indices 5, 6 and 8. Any other
		/// index leaves the object unchanged and returns false. Writes go straight to the fields,
		/// not through Write.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
			switch ( index) {
			case 0 : {
				return false; 
			}
			case 1 : {
				return false; 
			}
			case 2 : {
				return false; 
			}
			case 3 : {
				return false; 
			}
			case 4 : {
				return false; 
			}
			case 5 : {
				F_Use_restrict = Value; 
				return true; 
			}
			case 6 : {
				F_draw_corners = Value; 
				return true; 
			}
			case 7 : {
				return false; 
			}
			case 8 : {
				F_In_operation = Value; 
				return true; 
			}
			case 9 : {
				return false; 
			}
			case 10 : {
				return false; 
			}
			case 11 : {
				return false; 
			}
			case 12 : {
				return false; 
			}
			case 13 : {
				return false; 
			}
			default: {
				return false;
			}
			}
		}
		/// <summary>
		/// The writable ints are Foreground (2), Background (3), Cell_size (9) and lcur (12). No
		/// range check is applied, so a Cell_size of 0 or a negative value is stored as given.
		/// </summary>
		public override bool RTTI_object_set_int(int index, int Value, int Index_in_array) {
			switch ( index) {
			case 0 : {
				return false; 
			}
			case 1 : {
				return false; 
			}
			case 2 : {
				F_Foreground = Value; 
				return true; 
			}
			case 3 : {
				F_Background = Value; 
				return true; 
			}
			case 4 : {
				return false; 
			}
			case 5 : {
				return false; 
			}
			case 6 : {
				return false; 
			}
			case 7 : {
				return false; 
			}
			case 8 : {
				return false; 
			}
			case 9 : {
				F_Cell_size = Value; 
				return true; 
			}
			case 10 : {
				return false; 
			}
			case 11 : {
				return false; 
			}
			case 12 : {
				F_lcur = Value; 
				return true; 
			}
			case 13 : {
				return false; 
			}
			default: {
				return false;
			}
			}
		}
		/// <summary>
		/// No field of this type accepts a real value, so every index returns false.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
			switch ( index) {
			case 0 : {
				return false; 
			}
			case 1 : {
				return false; 
			}
			case 2 : {
				return false; 
			}
			case 3 : {
				return false; 
			}
			case 4 : {
				return false; 
			}
			case 5 : {
				return false; 
			}
			case 6 : {
				return false; 
			}
			case 7 : {
				return false; 
			}
			case 8 : {
				return false; 
			}
			case 9 : {
				return false; 
			}
			case 10 : {
				return false; 
			}
			case 11 : {
				return false; 
			}
			case 12 : {
				return false; 
			}
			case 13 : {
				return false; 
			}
			default: {
				return false;
			}
			}
		}
		/// <summary>
		/// Only Language (7) accepts a string, and Value is stored as passed. Unlisted indices
		/// leave the switch and return false at the end.
		/// </summary>
		public override bool RTTI_object_set_string(int index, String Value, int Index_in_array) {
			switch ( index) {
			case 0 : {
				return false; 
			}
			case 1 : {
				return false; 
			}
			case 2 : {
				return false; 
			}
			case 3 : {
				return false; 
			}
			case 4 : {
				return false; 
			}
			case 5 : {
				return false; 
			}
			case 6 : {
				return false; 
			}
			case 7 : {
				F_Language = Value; 
				return true; 
			}
			case 8 : {
				return false; 
			}
			case 9 : {
				return false; 
			}
			case 10 : {
				return false; 
			}
			case 11 : {
				return false; 
			}
			case 12 : {
				return false; 
			}
			case 13 : {
				return false; 
			}
			}
			return false;
		}
		/// <summary>
		/// Returns the object held in write, cast to this type. For instances from New or
		/// New_nofields it is the object itself. The NONE instance is redirected to the dummy, so
		/// writes made through Write land on the dummy.
		/// </summary>
		public C_Draw_diagram Write {
			get {return (C_Draw_diagram) write;}
			set {write=value;}
		}
		// constructor
		public static Ref_obj New () {
			C_Draw_diagram Result;
			Result=new C_Draw_diagram ();
			// Both links wrap the same object and differ only in their second constructor
			// argument. The hard link is what the caller receives.
			Result.hard_link=new Ref_obj(Result,0);
			Result.weak_link=new Ref_obj(Result,1);
			Result.Write=Result;
			Do_init_fields(Result);
			return Result.hard_link;
		}
		/// <summary>
		/// Sets the defaults a fresh diagram starts from: empty figure, selection and line arrays,
		/// Language "EN", Cell_size 6, lcur 0, all flags false, and a new restriction rectangle. It
		/// reads NoneObj_St_figure and NoneObj_C_Canvas, which are null until their class init has
		/// run, so calling it earlier throws NullReferenceException.
		/// </summary>
		public static void Do_init_fields (C_Draw_diagram Result) {
			Result.F_Figure=new DynAObjHard(C_Draw_diagram.St_figure.NoneObj_St_figure.hard_link);
			Result.F_Selected=new DynAInt();
			Result.F_Foreground=-16777216;
			Result.F_Background=-1;
			Result.F_Restrict=C_Geometry.St_rect.New();
			Result.F_Use_restrict=false;
			Result.F_draw_corners=false;
			Result.F_Language="EN";
			Result.F_In_operation=false;
			Result.F_Cell_size=6;
			// canv starts as the NONE canvas link rather than null.
			Result.F_canv=C_Canvas.NoneObj_C_Canvas.hard_link;
			Result.F_lines=new DynAStr();
			Result.F_lcur=0;
		}
		// constructor
		public static Ref_obj New_nofields () {
			// Skips Do_init_fields, so reference fields other than F_Language stay null, and the
			// hard link gets second argument 2 instead of 0. init_class_C_Draw_diagram builds the
			// NONE and dummy instances this way.
			C_Draw_diagram Result;
			Result=new C_Draw_diagram ();
			Result.hard_link=new Ref_obj(Result,2);
			Result.weak_link=new Ref_obj(Result,1);
			Result.Write=Result;
			return Result.hard_link;
		}
		/// <summary>
		/// Creates a fully initialized diagram through New, then records owner through Owned_by
		/// before returning the hard link.
		/// </summary>
		public static Ref_obj New_owned (Ref_obj owner) {
			Ref_obj Result;
			Result=New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// Must run before any NONE lookup. It creates the NONE instance, sets its hard link count
		/// to -1, marks it Is_NONE_object, then creates a separate dummy and points NONE's write at
		/// it. Both get a Noneclass_C_Draw_diagram as DO, so calls through Do on them hit the
		/// do-nothing overrides.
		/// </summary>
		public static void init_class_C_Draw_diagram () { 
			NoneObj_C_Draw_diagram=(C_Draw_diagram) New_nofields().Obj;
			NoneObj_C_Draw_diagram.hard_link.Count=-1;
			NoneObj_C_Draw_diagram.Is_NONE_object=true;
			DummyObj_C_Draw_diagram=(C_Draw_diagram) New_nofields().Obj;
			NoneObj_C_Draw_diagram.write=DummyObj_C_Draw_diagram;
			NoneObj_C_Draw_diagram.DO=new Noneclass_C_Draw_diagram(NoneObj_C_Draw_diagram);
			DummyObj_C_Draw_diagram.DO=new Noneclass_C_Draw_diagram(DummyObj_C_Draw_diagram);
		}
		public override AL4_object NONE_base_obj () {
			return null;
		}
		/// <summary>
		/// Throws NullReferenceException if called before init_class_C_Draw_diagram has set
		/// NoneObj_C_Draw_diagram.
		/// </summary>
		public override Ref_obj NONE_obj_instance () {
			return NoneObj_C_Draw_diagram.hard_link;
		}
		/// <summary>
		/// Casts DO to the diagram method set. On the NONE and dummy instances this is the
		/// Noneclass subclass.
		/// </summary>
		public Methods_C_Draw_diagram Do {
			get {return (Methods_C_Draw_diagram) DO;}
		}

		/// <summary>
		/// Starts empty so that a New_nofields instance has a non-null Language. Do_init_fields
		/// then replaces it with "EN".
		/// </summary>
		public String F_Language="";
		/// <summary>
		/// Every instance starts with the regular method set. init_class_C_Draw_diagram replaces DO
		/// afterwards on its NONE and dummy instances.
		/// </summary>
		public C_Draw_diagram () {
			DO=new Methods_C_Draw_diagram(this);
		}
		/// <summary>
		/// Draws a dashed line on canvas X_C from X_P1 toward X_P2 in unit steps. Each step moves
		/// by Dx and Dy, the sign of each axis difference, and every fourth step draws a one-step
		/// dash. For X_P1=(0,0), X_P2=(10,0): Dx=1, Dy=0, the loop runs i=0..10 and draws
		/// (0,0)-(1,0), (4,0)-(5,0) and (8,0)-(9,0).
		/// </summary>
		public static void M_Draw_dotted (Ref_obj X_C, Ref_obj X_P1, Ref_obj X_P2) {
			double X_Dx=0;
			double X_Dy=0;
			int i__1=0;
			Ref_obj P1=null;
			Ref_obj P2=null;
			// The two scratch points are created before the try so the finally block can release
			// them. Object_assign_hard then swaps in each dash's endpoints.
			P1=C_Geometry.St_point.New();
			P2=C_Geometry.St_point.New();
			try {
				X_Dx=(((C_Geometry.St_point) X_P2.Obj).f_X)-(((C_Geometry.St_point) X_P1.Obj).f_X);
				// Reduces the difference to its sign, -1 or 1. A difference that M_Almost_eq
				// treats as zero is kept unchanged, so that axis stays still or barely moves.
				if (!C_Mathematics.M_Almost_eq(X_Dx,0)) {
					X_Dx=AL4_system.Safe_div(X_Dx,C_Mathematics.M_Absolute_number(X_Dx));
				}
				X_Dy=(((C_Geometry.St_point) X_P2.Obj).f_Y)-(((C_Geometry.St_point) X_P1.Obj).f_Y);
				if (!C_Mathematics.M_Almost_eq(X_Dy,0)) {
					X_Dy=AL4_system.Safe_div(X_Dy,C_Mathematics.M_Absolute_number(X_Dy));
				}
				{
					// The step count is the larger axis distance, converted to int by
					// AL4_system.RealAsInt. The loop bound is inclusive, so it visits FIN+1
					// positions.
					int i__FIN=AL4_system.RealAsInt(C_Sorting.M_Maximum_of_two_values(C_Mathematics.M_Absolute_number((((C_Geometry.St_point) X_P2.Obj).f_X)-(((C_Geometry.St_point) X_P1.Obj).f_X)),C_Mathematics.M_Absolute_number((((C_Geometry.St_point) X_P2.Obj).f_Y)-(((C_Geometry.St_point) X_P1.Obj).f_Y))));
					for (i__1=0; i__1<=i__FIN; i__1=i__1+1) {
						// Every iteration counts down the shared activity counter, and
						// AL4_system.check_long_operation is called once it goes negative.
						if (--AL4_system.global_activity_counter<0) AL4_system.check_long_operation();
						if (AL4_system.Safe_rest(i__1,4)==0) {
							AL4_object.Object_assign_hard(ref P1,C_Geometry.M_Pt((((C_Geometry.St_point) X_P1.Obj).f_X)+i__1*X_Dx,(((C_Geometry.St_point) X_P1.Obj).f_Y)+i__1*X_Dy).Obj);
							AL4_object.Object_assign_hard(ref P2,C_Geometry.M_Pt((((C_Geometry.St_point) X_P1.Obj).f_X)+(i__1+1)*X_Dx,(((C_Geometry.St_point) X_P1.Obj).f_Y)+(i__1+1)*X_Dy).Obj);
							((C_Canvas) X_C.Obj).Do.M_Line(P1,P2);
							// Stops once the dash start lies outside the box spanned by the two
							// endpoints on either axis. The test runs after M_Line, so it applies
							// to the dash just drawn.
							if (((((C_Geometry.St_point) X_P1.Obj).f_X)+i__1*X_Dx>C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_point) X_P2.Obj).f_X,((C_Geometry.St_point) X_P1.Obj).f_X))||((((C_Geometry.St_point) X_P1.Obj).f_X)+i__1*X_Dx<C_Sorting.M_Minimum_of_two_real_values(((C_Geometry.St_point) X_P1.Obj).f_X,((C_Geometry.St_point) X_P2.Obj).f_X))||((((C_Geometry.St_point) X_P1.Obj).f_Y)+i__1*X_Dy>C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_point) X_P2.Obj).f_Y,((C_Geometry.St_point) X_P1.Obj).f_Y))||((((C_Geometry.St_point) X_P1.Obj).f_Y)+i__1*X_Dy<C_Sorting.M_Minimum_of_two_real_values(((C_Geometry.St_point) X_P1.Obj).f_Y,((C_Geometry.St_point) X_P2.Obj).f_Y))) {
								break;
							}
						}
					}
				}
			} finally {
				// Releases the hard references held in P1 and P2 even when drawing throws.
				P1.Ref_dec_hard();
				P2.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Maps a palette index to a colour value. Index 1 is C_Canvas.M_Mix of two constants, 2 to
		/// 4 are fixed values, and any other index, including 0 and negatives, gives -1.
		/// </summary>
		public static int M_color_by_index (int X_index) {
			int Result=0;
			switch ( X_index) {
				case 1 : Result=C_Canvas.M_Mix(-16776961,-1);
				break;
				case 2 : Result=-16711936;
				break;
				case 3 : Result=-16711681;
				break;
				case 4 : Result=-256;
				break;
				default: Result=-1;
				break;
			}
			return Result;
		}
		/// <summary>
		/// Reverse of M_color_by_index: it tests the same values in the same order and returns 0
		/// for any colour not listed. For example, M_Index_of_color(M_color_by_index(3)) is 3.
		/// </summary>
		public static int M_Index_of_color (int X_Color) {
			int Result=0;
			// M_Mix is evaluated on each call, so a match for index 1 depends on it returning the
			// same value it gave M_color_by_index.
			if (X_Color==C_Canvas.M_Mix(-16776961,-1)) {
				Result=1;
			} else if (X_Color==-16711936) {
				Result=2;
			} else if (X_Color==-16711681) {
				Result=3;
			} else if (X_Color==-256) {
				Result=4;
			}
			return Result;
		}
		/// <summary>
		/// Value record for one figure: shape, bounds rectangle, direction, texts in two languages,
		/// frame flag, line width, arrow and background. Clone copies every field and gives the
		/// copy its own bounds.
		/// </summary>
		public class St_figure : Structure_any {
			public byte f_Shape;
			public Ref_obj f_Bounds;
			public byte f_Dir;
			public String f_Text_RU;
			public String f_Text_EN;
			public bool f_Frame_no;
			public double f_Line_width;
			public byte f_Arrow;
			public int f_Background;
			public static St_figure NoneObj_St_figure;
			public static St_figure DummyObj_St_figure;
			public override Ref_obj Clone () {
				St_figure Result;
				Result=new St_figure ();
				Result.hard_link=new Ref_obj(Result,0);
				Result.weak_link=new Ref_obj(Result,1);
				Result.Write=Result;
				Result.f_Shape=f_Shape;
				// Bounds is copied through Structure_any.Clone, so the clone gets a separate
				// rectangle, while the strings are shared references to immutable values. This
				// needs f_Bounds to be set, which New does and New_nofields does not.
				Result.f_Bounds=((Structure_any)f_Bounds.Obj).Clone();
				Result.f_Dir=f_Dir;
				Result.f_Text_RU=f_Text_RU;
				Result.f_Text_EN=f_Text_EN;
				Result.f_Frame_no=f_Frame_no;
				Result.f_Line_width=f_Line_width;
				Result.f_Arrow=f_Arrow;
				Result.f_Background=f_Background;
				return Result.hard_link;
			}
			public St_figure Write {
				get {return (St_figure) write;}
				set {write=value;}
			}
			// constructor
			public St_figure () {
				f_Text_RU="";
				f_Text_EN="";
			}
			/// <summary>
			/// Builds a figure with every scalar at zero or empty and a fresh bounds rectangle from
			/// C_Geometry.St_rect.New.
			/// </summary>
			public static Ref_obj New () {
				St_figure Result;
				Result=new St_figure ();
				Result.hard_link=new Ref_obj(Result,0);
				Result.weak_link=new Ref_obj(Result,1);
				Result.Write=Result;
				Do_init_fields(Result);
				return Result.hard_link;
			}
			public static void Do_init_fields (St_figure Result) {
				Result.f_Shape=0;
				Result.f_Bounds=C_Geometry.St_rect.New();
				Result.f_Dir=0;
				Result.f_Text_RU="";
				Result.f_Text_EN="";
				Result.f_Frame_no=false;
				Result.f_Line_width=0;
				Result.f_Arrow=0;
				Result.f_Background=0;
			}
			// constructor
			public static Ref_obj New_nofields () {
				// Leaves f_Bounds null; only the two texts are set, by the constructor.
				St_figure Result;
				Result=new St_figure ();
				Result.hard_link=new Ref_obj(Result,2);
				Result.weak_link=new Ref_obj(Result,1);
				Result.Write=Result;
				return Result.hard_link;
			}
			/// <summary>
			/// Same as New, followed by Owned_by(owner).
			/// </summary>
			public static Ref_obj New_owned (Ref_obj owner) {
				Ref_obj Result;
				Result=New();
				Result.Obj.Owned_by(owner);
				return Result;
			}
			/// <summary>
			/// Must run before C_Draw_diagram.New or Do_init_fields, which read NoneObj_St_figure.
			/// Unlike the diagram class, no separate method object is installed; only write is
			/// redirected to the dummy.
			/// </summary>
			public static void init_class_St_figure () { 
				NoneObj_St_figure=(St_figure) New_nofields().Obj;
				NoneObj_St_figure.hard_link.Count=-1;
				NoneObj_St_figure.Is_NONE_object=true;
				DummyObj_St_figure=(St_figure) New_nofields().Obj;
				NoneObj_St_figure.write=DummyObj_St_figure;
			}
			public override AL4_object NONE_base_obj () {
				return null;
			}
			public override Ref_obj NONE_obj_instance () {
				return NoneObj_St_figure.hard_link;
			}
		}
		public static int First_localize_item = 692;
		public DynAObjHard F_Figure;
		public DynAInt F_Selected;
		public int F_Foreground;
		public int F_Background;
		public Ref_obj F_Restrict;
		public bool F_Use_restrict;
		public bool F_draw_corners;
		public bool F_In_operation;
		public int F_Cell_size;
		/// <summary>
		/// Starts as the NONE canvas link, and the RTTI setters offer no way to change it.
		/// </summary>
		public Ref_obj F_canv;
		public DynAStr F_lines;
		public int F_lcur;
		/// <summary>
		/// Each name keeps its surrounding single quotes as part of the string. There are 14 shape
		/// names, 4 direction names and 3 arrow names.
		/// </summary>
		public static String[] Names_E_shape
			 = new String [] {"'START'","'RECT'","'ROUND'","'HORIZ'","'VERT'","'ARC'","'NEW_LINE'","'LINE'","'RHOMBUS'","'ANGLED_RECT'","'TRAPEZE_DOWN'","'TRAPEZE_UP'","'ELLIPSE'","'DL_RECT'"};
		public static String[] Names_E_dir
			 = new String [] {"'NW'","'NE'","'SE'","'SW'"};
		public static String[] Names_E_arrows
			 = new String [] {"'NO_ARROW'","'ARROW_F'","'ARROW_B'"};
	}

	/// <summary>
	/// Method set installed on the NONE and dummy diagrams. Each override here does nothing or
	/// returns an empty string, 0, false, or a NONE point or rectangle, so these calls on a NONE
	/// diagram do no work.
	/// </summary>
	public class Noneclass_C_Draw_diagram : Methods_C_Draw_diagram {
		public Noneclass_C_Draw_diagram (C_Draw_diagram obj_this) : base (obj_this) {
		}
		public override void Erase () {
			// Nothing
		}

		/// <summary>
		/// Returns the shared NONE point link instead of allocating one; the arguments are ignored.
		/// </summary>
		public override Ref_obj M_Sized_Pt (double X_X, double X_Y) {
			Ref_obj Result;
			Result=C_Geometry.St_point.NoneObj_St_point.hard_link;
			return Result;
		}
		public override Ref_obj M_Sized_r (Ref_obj X_Loc, double X_W, double X_H) {
			Ref_obj Result;
			Result=C_Geometry.St_rect.NoneObj_St_rect.hard_link;
			return Result;
		}
		public override void M_Paint_diagram (Ref_obj X_C) {
			// Nothing
		}

		public override void M_paint_figure (Ref_obj X_F) {
			// Nothing
		}

		public override void M_draw_text (String X_Text, Ref_obj X_Rect) {
			// Nothing
		}

		/// <summary>
		/// Returns an empty string without using X_Fname.
		/// </summary>
		public override String M_Load_diagram (String X_Fname) {
			String Result;
			Result="";
			return Result;
		}

		public override void M_add_arcs (Ref_obj X_F, int X_Start, int X_Finish) {
			// Nothing
		}

		public override String M_scan_letter () {
			String Result;
			Result="";
			return Result;
		}

		public override int M_scan_num () {
			int Result=0;
			return Result;
		}

		public override String M_scan_text () {
			String Result;
			Result="";
			return Result;
		}

		public override bool M_next_is_letter (String X_Letter) {
			bool Result=false;
			return Result;
		}

		public override bool M_next_is_word (String X_Word) {
			bool Result=false;
			return Result;
		}

		public override void M_Fix_board (Ref_obj X_PBox, Ref_obj X_F) {
			// Nothing
		}


	} // Noneclass_C_Draw_diagram
}
#pragma warning restore
