/*
 * Defines a reference-counted bitmap object for the AL4 runtime. An eight-field reflection table
 * lets generic code name, inspect and set its fields by index. Factory methods build instances
 * through New, and the static loaders turn a file path or stream into a bitmap by creating a 1x1
 * placeholder and letting C_AL4_drawing fill its Handle. init_class_C_Bitmap must run before any
 * factory or loader, because each starts its result from NoneObj_C_Bitmap. Field writes go through
 * the write link, so writes aimed at the shared None object land on its Dummy, and failures return
 * the None bitmap.
 */
namespace AL4_project 
{
    public class C_Bitmap : AL4.AL4_object
    {
        public override int RTTI_object_type() { return 17; }
        /// <summary>
        /// Must equal the number of cases that the field methods below handle; indexes 0..7 are the
        /// only ones any of them recognise.
        /// </summary>
        public override int RTTI_object_field_count() { return 8; }
        /// <summary>
        /// Maps a field index to its name; RTTI_object_info_field and every setter below use the
        /// same index, and any other index gives an empty string.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "Handle";
                case 1: return "Width";
                case 2: return "Height";
                case 3: return "initial_bits_per_pixel";
                case 4: return "draw_canvas";
                case 5: return "saved_canvas";
                case 6: return "Locked";
                case 7: return "DATA";
            }
            return "";
        }
        /// <summary>
        /// Returns one attribute code per field, chosen by What 0..4. Fields 0 to 2 share identical
        /// codes, initial_bits_per_pixel differs from them only at What 3, and the two canvas
        /// fields share theirs. Unknown index or What values fall through to 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0: switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 1: switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 2: switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 3: switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 4: switch (What)
                    {
                        case 0: return 14;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 5: switch (What)
                    {
                        case 0: return 14;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 6: switch (What)
                    {
                        case 0: return 1;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 7: switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        // For DATA, What 4 reports DATA.Count, the length of the shared static
                        // array, instead of a constant.
                        case 4: return DATA.Count;
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// No field of this class is read as a string, so every index gives an empty string.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return "";
                case 1: return "";
                case 2: return "";
                case 3: return "";
                case 4: return "";
                case 5: return "";
                case 6: return "";
                case 7: return "";
            }
            return "";
        }
        /// <summary>
        /// Only field 6, Locked, accepts a bool. The return value tells the caller whether a write
        /// happened, and Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6:
                    F_Locked = Value;
                    return true;
                case 7: return false;
            }
            return false;
        }
        /// <summary>
        /// Only the four integer fields 0..3 are writable this way; the canvas references, Locked
        /// and DATA refuse with false. Values are stored as given, so a width of 0 or a negative
        /// height is accepted here.
        /// </summary>
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    F_Handle = Value;
                    return true;
                case 1:
                    F_Width = Value;
                    return true;
                case 2:
                    F_Height = Value;
                    return true;
                case 3:
                    F_initial_bits_per_pixel = Value;
                    return true;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
            }
            return false;
        }
        /// <summary>
        /// No field is a real, so this setter rejects every index, as the string setter below does.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
            }
            return false;
        }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
            }
            return false;
        }

        /// <summary>
        /// Typed view of the write link. New and New_nofields point it at the object itself, while
        /// init_class_C_Bitmap points the None object's link at the Dummy.
        /// </summary>
        public C_Bitmap Write { get { return (C_Bitmap)write; } set { write = value; } }

        /// <summary>
        /// Creates a fully initialised instance and returns its hard link; the weak link is built
        /// alongside it with a different second argument.
        /// </summary>
        public static AL4.Ref_obj New()
        {
            C_Bitmap Result = new C_Bitmap();
            Result.hard_link = new AL4.Ref_obj(Result, 0); ; Result.weak_link = new AL4.Ref_obj(Result, 1);
            Result.Write = Result; Do_init_fields(Result); return Result.hard_link;
        }
        /// <summary>
        /// Defaults give a 1x1 bitmap with Handle 0, bits per pixel 0 and both canvas slots on the
        /// None canvas, so C_Canvas must be initialised before this runs.
        /// </summary>
        public static void Do_init_fields(C_Bitmap Result)
        {
            Result.F_Handle = 0;
            Result.F_Width = 1;
            Result.F_Height = 1;
            Result.F_initial_bits_per_pixel = 0;
            Result.F_draw_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_saved_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_Locked = false;
        }
        /// <summary>
        /// Like New, but skips Do_init_fields, so the fields keep their C# defaults, and passes 2
        /// rather than 0 when building the hard link; init_class_C_Bitmap uses it for the None and
        /// Dummy objects.
        /// </summary>
        public static AL4.Ref_obj New_nofields() {
            C_Bitmap Result = new C_Bitmap();
            Result.hard_link = new AL4.Ref_obj(Result, 2); Result.weak_link = new AL4.Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        /// <summary>
        /// Builds through New, then calls Owned_by(owner) on the new object before returning the
        /// same link.
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {AL4.Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        //CLASS METHODS
        public static int First_localize_item = 0;
        public static C_Bitmap NoneObj_C_Bitmap;
        public static C_Bitmap DummyObj_C_Bitmap;
        /// <summary>
        /// Sets up two shared placeholders. NoneObj_C_Bitmap is flagged Is_NONE_object and has its
        /// hard link count set to -1, while DummyObj_C_Bitmap receives writes aimed at None. Both
        /// get Noneclass_C_Bitmap as their method table, replacing the one set by the constructor.
        /// </summary>
        public static void init_class_C_Bitmap()
        {
            NoneObj_C_Bitmap = (C_Bitmap)New_nofields().Obj; NoneObj_C_Bitmap.hard_link.Count = -1; NoneObj_C_Bitmap.Is_NONE_object = true;
            DummyObj_C_Bitmap = (C_Bitmap)New_nofields().Obj;
            NoneObj_C_Bitmap.write = DummyObj_C_Bitmap;
            NoneObj_C_Bitmap.DO = new Noneclass_C_Bitmap(NoneObj_C_Bitmap);DummyObj_C_Bitmap.DO = new Noneclass_C_Bitmap(DummyObj_C_Bitmap); }
        public override AL4.AL4_object NONE_base_obj() { return null; }
        public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Bitmap.hard_link; }
        public Methods_C_Bitmap Do { get { return (Methods_C_Bitmap)DO; } }
        /// <summary>
        /// Each instance gets its own Methods_C_Bitmap dispatcher, reached through Do;
        /// init_class_C_Bitmap replaces it on the placeholders.
        /// </summary>
        public C_Bitmap() { DO = new Methods_C_Bitmap(this); }
        //CLASS PROPERTIES
        public int F_Handle;
        public int F_Width;
        public int F_Height;
        public int F_initial_bits_per_pixel;
        public AL4.Ref_obj F_draw_canvas;
        public AL4.Ref_obj F_saved_canvas;
        /// <summary>
        /// Display names for four size-reduction choices; each entry carries its own quote
        /// characters.
        /// </summary>
        public static string[] Names_E_reduce_size = {"\'FULL\'", "\'HALF\'", "\'QUAR\'", "\'EIGH\'" };
        public bool F_Locked;
        /// <summary>
        /// Shared one-element string table, exposed to reflection as field 7 of every instance.
        /// </summary>
        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{ "" });
        /// <summary>
        /// Normalises the requested depth, creates the bitmap through New, stores depth and size
        /// through write, and calls CONSTRUCT only after those fields are set. Listed depths pass
        /// through unchanged. A depth of 0 stays 0 unless the lower-cased platform info contains
        /// linux, which gives 24. Any other value becomes 32, so a request for 12 gives 32.
        /// </summary>
        public static AL4.Ref_obj M_New_bitmap(int X_Pixels_w, int X_Pixels_h, int X_Bpp)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            int L_Bpp;
            L_Bpp = 0;
            {
                int SWITCH_1 = X_Bpp;
                if (SWITCH_1 == 1 || SWITCH_1 == 4 || SWITCH_1 == 8 || SWITCH_1 == 15 || SWITCH_1 == 16 || SWITCH_1 == 24 || SWITCH_1 == 32)
                {
                    L_Bpp = X_Bpp;
                }
                else if (SWITCH_1 == 0)
                {
                    if (C_String_functions.M_Lower(C_System_functions.M_Platform_info()).Contains("linux")) { L_Bpp = 24;}
                }
                else
                {
                    L_Bpp = 32;
                }
            }
            AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
            ((C_Bitmap)Result.Obj.write).F_initial_bits_per_pixel = L_Bpp;
            ((C_Bitmap)Result.Obj.write).F_Width = X_Pixels_w;
            ((C_Bitmap)Result.Obj.write).F_Height = X_Pixels_h;
            ((C_Bitmap)Result.Obj).Do.CONSTRUCT();
            return Result;
        }
        public static AL4.Ref_obj M_Load(string X_Path)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            return Result; }
        /// <summary>
        /// Returns the None bitmap if the path does not exist; otherwise it opens a file stream and
        /// decodes it with M_Bitmap_from_stream. The finally block calls Ref_dec_hard on the stream
        /// link on every exit, including the early return and any exception. The jpg, png and gif
        /// loaders below follow the same steps with their own decoder.
        /// </summary>
        public static AL4.Ref_obj M_Load_bitmap(string X_Path)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Fs = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                if (!C_File_path.M_Exists(X_Path))
                {
                    return Result;
                }
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Fs, C_File_stream.M_Read_file_stream(X_Path).Obj);
                AL4.AL4_object.Object_assign_hard_noincref(ref Result, M_Bitmap_from_stream(L_Fs).Obj);
            }
            finally
            {L_Fs.Ref_dec_hard(); }
            return Result;
        }
        public static AL4.Ref_obj M_Load_jpg(string X_Path)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Fs = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                if (!C_File_path.M_Exists(X_Path))
                {
                    return Result;
                }
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Fs, C_File_stream.M_Read_file_stream(X_Path).Obj);
                AL4.AL4_object.Object_assign_hard_noincref(ref Result, M_Jpeg_from_stream(L_Fs).Obj);
            }
            finally
            {L_Fs.Ref_dec_hard(); }
            return Result;
        }
        /// <summary>
        /// X_Div is passed unchanged to M_Jpeg_from_stream_ex, and a missing file still gives the
        /// None bitmap.
        /// </summary>
        public static AL4.Ref_obj M_Load_jpeg_thumb(string X_Path, int X_Div)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Fs = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                if (!C_File_path.M_Exists(X_Path))
                {
                    return Result;
                }
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Fs, C_File_stream.M_Read_file_stream(X_Path).Obj);
                AL4.AL4_object.Object_assign_hard_noincref(ref Result, M_Jpeg_from_stream_ex(L_Fs, X_Div).Obj);
            }
            finally
            {L_Fs.Ref_dec_hard(); }
            return Result;
        }
        public static AL4.Ref_obj M_Load_png(string X_Path)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Fs = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                if (!C_File_path.M_Exists(X_Path))
                {
                    return Result;
                }
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Fs, C_File_stream.M_Read_file_stream(X_Path).Obj);
                AL4.AL4_object.Object_assign_hard_noincref(ref Result, M_Png_from_stream(L_Fs).Obj);
            }
            finally
            {L_Fs.Ref_dec_hard(); }
            return Result;
        }
        /// <summary>
        /// Same steps as the JPEG thumbnail loader, but decodes with M_Png_from_stream_ex.
        /// </summary>
        public static AL4.Ref_obj M_Load_png_thumb(string X_Path, int X_Div)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Fs = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                if (!C_File_path.M_Exists(X_Path))
                {
                    return Result;
                }
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Fs, C_File_stream.M_Read_file_stream(X_Path).Obj);
                AL4.AL4_object.Object_assign_hard_noincref(ref Result, M_Png_from_stream_ex(L_Fs, X_Div).Obj);
            }
            finally
            {L_Fs.Ref_dec_hard(); }
            return Result;
        }
        public static AL4.Ref_obj M_Load_gif(string X_Path)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Fs = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                if (!C_File_path.M_Exists(X_Path))
                {
                    return Result;
                }
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Fs, C_File_stream.M_Read_file_stream(X_Path).Obj);
                AL4.AL4_object.Object_assign_hard_noincref(ref Result, M_Gif_from_stream(L_Fs).Obj);
            }
            finally
            {L_Fs.Ref_dec_hard(); }
            return Result;
        }
        /// <summary>
        /// Upper-cases the format name before asking the drawing layer, so png and PNG give the
        /// same answer.
        /// </summary>
        public static bool M_Can_load_format(string X_Format)
        {bool Result = false;
            Result = C_AL4_drawing.M_Can_load_bitmap_fmt(C_String_functions.M_Upper(X_Format));
            return Result; }
        /// <summary>
        /// Passes X_Format on as given, without the upper-casing that M_Can_load_format applies.
        /// </summary>
        public static bool M_Can_save_format(string X_Format)
        {bool Result = false;
            Result = C_AL4_drawing.M_Can_save_bitmap_fmt(X_Format);
            return Result; }
        /// <summary>
        /// Creates a 1x1 bitmap with depth 0 and asks the drawing layer to fill its Handle from the
        /// clipboard. Result stays the None bitmap unless that call returns true.
        /// </summary>
        public static AL4.Ref_obj M_Bitmap_from_clipboard()
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Bm = NoneObj_C_Bitmap.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Bm, M_New_bitmap(1, 1, 0).Obj);
                if (C_AL4_drawing.M_Get_bitmap_from_clipboard(((C_Bitmap)L_Bm.Obj).F_Handle))
                {
                    // Result is taken with Object_assign_hard rather than the noincref form used
                    // for L_Bm, because the finally block then calls Ref_dec_hard on L_Bm.
                    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)L_Bm.Obj));
                }
            }
            finally
            {L_Bm.Ref_dec_hard(); }
            return Result;
        }
        /// <summary>
        /// Decodes a stream into a fresh 1x1 placeholder. On failure Result is set explicitly to
        /// the None bitmap, the same value it started with. The JPEG, GIF and PNG variants below
        /// use the same placeholder pattern and simply leave Result at None when decoding fails.
        /// </summary>
        public static AL4.Ref_obj M_Bitmap_from_stream(AL4.Ref_obj X_Source)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Bm = NoneObj_C_Bitmap.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Bm, M_New_bitmap(1, 1, 0).Obj);
                if (C_AL4_drawing.M_Get_bitmap_from_stream(X_Source, ((C_Bitmap)L_Bm.Obj).F_Handle))
                {
                    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)L_Bm.Obj));
                }
                else
                {
                    AL4.AL4_object.Object_assign_hard(ref Result, NoneObj_C_Bitmap.hard_link.Obj);
                }
            }
            finally
            {L_Bm.Ref_dec_hard(); }
            return Result;
        }
        public static AL4.Ref_obj M_Jpeg_from_stream(AL4.Ref_obj X_Source)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Bm = NoneObj_C_Bitmap.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Bm, M_New_bitmap(1, 1, 0).Obj);
                if (C_AL4_drawing.M_Get_jpeg_from_stream(X_Source, ((C_Bitmap)L_Bm.Obj).F_Handle))
                {
                    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)L_Bm.Obj));
                }
            }
            finally
            {L_Bm.Ref_dec_hard(); }
            return Result;
        }
        /// <summary>
        /// X_Div goes straight to the drawing layer's extended JPEG reader; nothing here checks it,
        /// so 0 or negative values reach C_AL4_drawing as given.
        /// </summary>
        public static AL4.Ref_obj M_Jpeg_from_stream_ex(AL4.Ref_obj X_Source, int X_Div)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Bm = NoneObj_C_Bitmap.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Bm, M_New_bitmap(1, 1, 0).Obj);
                if (C_AL4_drawing.M_Get_jpeg_from_stream_ex(X_Source, ((C_Bitmap)L_Bm.Obj).F_Handle, X_Div))
                {
                    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)L_Bm.Obj));
                }
            }
            finally
            {L_Bm.Ref_dec_hard(); }
            return Result;
        }
        public static AL4.Ref_obj M_Gif_from_stream(AL4.Ref_obj X_Source)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Bm = NoneObj_C_Bitmap.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Bm, M_New_bitmap(1, 1, 0).Obj);
                if (C_AL4_drawing.M_Get_gif_from_stream(X_Source, ((C_Bitmap)L_Bm.Obj).F_Handle))
                {
                    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)L_Bm.Obj));
                }
            }
            finally
            {L_Bm.Ref_dec_hard(); }
            return Result;
        }
        public static AL4.Ref_obj M_Png_from_stream(AL4.Ref_obj X_Source)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Bm = NoneObj_C_Bitmap.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Bm, M_New_bitmap(1, 1, 0).Obj);
                if (C_AL4_drawing.M_Get_png_from_stream(X_Source, ((C_Bitmap)L_Bm.Obj).F_Handle))
                {
                    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)L_Bm.Obj));
                }
            }
            finally
            {L_Bm.Ref_dec_hard(); }
            return Result;
        }
        /// <summary>
        /// PNG counterpart of M_Jpeg_from_stream_ex, with X_Div passed through unchanged.
        /// </summary>
        public static AL4.Ref_obj M_Png_from_stream_ex(AL4.Ref_obj X_Source, int X_Div)
        {AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
            AL4.Ref_obj L_Bm = NoneObj_C_Bitmap.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard_noincref(ref L_Bm, M_New_bitmap(1, 1, 0).Obj);
                if (C_AL4_drawing.M_Get_png_from_stream_ex(X_Source, ((C_Bitmap)L_Bm.Obj).F_Handle, X_Div))
                {
                    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Bitmap)L_Bm.Obj));
                }
            }
            finally
            {L_Bm.Ref_dec_hard(); }
            return Result;
        }
    }
    /// <summary>
    /// Method table installed on the None and Dummy bitmaps. Each override here does nothing, or
    /// returns 0, false, the None canvas or the None bitmap, so calls made on a placeholder have no
    /// effect.
    /// </summary>
    public class Noneclass_C_Bitmap : Methods_C_Bitmap
    { public Noneclass_C_Bitmap(C_Bitmap obj_this) : base(obj_this) { } public override void Erase() { } public override int M_Bits_per_pixel() { return 0;} public override void M_Set_size(int X_New_w, int X_New_h) { } public override double M_PtWidth() { return 0;} public override double M_PtHeight() { return 0;} public override bool M_Save(string X_Path) { return false;} public override bool M_Save_bmp(string X_Path) { return false;} public override bool M_Save_jpg(string X_Path) { return false;} public override bool M_Save_jpg_q(string X_Path, double X_Quality) { return false;} public override bool M_Save_gif(string X_Path) { return false;} public override bool M_Save_png(string X_Path) { return false;} public override AL4.Ref_obj M_Canvas() { return C_Canvas.NoneObj_C_Canvas.hard_link;} public override void M_Draw(AL4.Ref_obj X_Dest, AL4.Ref_obj X_Point_dest) { } public override void M_Stretch_draw(AL4.Ref_obj X_Dest, AL4.Ref_obj X_Rect) { } public override void M_set_locked(bool X_Set) { } public override void M_Unlock(bool X_Write) { } public override void M_Capture_screen(AL4.Ref_obj X_P) { } public override bool M_To_clipboard() { return false;} public override AL4.Ref_obj M_Rotate(int X_Angle, bool X_Flip_w, bool X_Flip_h) { return C_Bitmap.NoneObj_C_Bitmap.hard_link;} public override AL4.Ref_obj M_Inverse_colors() { return C_Bitmap.NoneObj_C_Bitmap.hard_link;} }
}
