/*
 * Holds a whole file's bytes in memory so they can be read without keeping the file open.
 * M_File_to_memory builds a stream with New, opens the file through C_File_stream, loads M_Size
 * bytes into F_Data, then closes the file, leaving F_Pos at 0. The RTTI overrides expose Data, Pos
 * and the static DATA as fields 6 to 8, after C_Stream's six; only Pos can be written through
 * them. init_class_C_Memory_stream must run first, because M_File_to_memory starts from the NONE
 * stream it creates. Noneclass_C_Memory_stream makes the NONE and dummy streams behave as empty
 * and already ended.
 */
using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// A stream over bytes held in memory (F_Data); F_Pos is the read position. M_File_to_memory
    /// loads a whole file, so a text can be scanned line by line without keeping the file open.
    /// </summary>
    public class C_Memory_stream : C_Stream
    {
        public static new int First_localize_item;
        public static C_Memory_stream NoneObj_C_Memory_stream;
        public static C_Memory_stream DummyObj_C_Memory_stream;

        /// <summary>
        /// The stream's contents. New and New_nofields both start it as an empty array, and
        /// M_File_to_memory fills it.
        /// </summary>
        public DynAByte F_Data;
        /// <summary>
        /// Read position; Do_init_fields sets it to 0, and RTTI index 7 can overwrite it.
        /// </summary>
        public int F_Pos;
        /// <summary>
        /// Static field shown as RTTI field 8; the static constructor sets it to a one-element
        /// array holding "".
        /// </summary>
        public static new FixAStr DATA;

        public override int RTTI_object_type() { return 66; }
        /// <summary>
        /// Nine fields in all: C_Stream's six plus Data, Pos and DATA.
        /// </summary>
        public override int RTTI_object_field_count() { return 9; }
        /// <summary>
        /// Indexes 0 to 5 are C_Stream's fields, 6 to 8 this class's own.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 6: return "Data";
                case 7: return "Pos";
                case 8: return "DATA";
                default: return base.RTTI_object_field_name(index);
            }
        }
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // For the two arrays, What 4 returns their current length (F_Data.Count,
                // DATA.Count); the other answers are fixed numbers.
                case 6: switch (What) { case 0: return 2; case 1: return 1; case 3: return 1; case 4: return F_Data.Count; } break;
                case 7: switch (What) { case 0: return 3; case 3: return 1; } break;
                case 8: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break;
                default: return base.RTTI_object_info_field(index, What);
            }
            // Any What not listed for fields 6 to 8 leaves its inner switch through break and
            // gives 0.
            return 0;
        }
        /// <summary>
        /// Own fields have no string form, so any index from 6 up reads as "".
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) { return index < 6 ? base.RTTI_object_get_string(index, Index_in_array) : ""; }
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { return index < 6 && base.RTTI_object_set_bool(index, Value, Index_in_array); }
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            // Pos is the only own field writable by index. Bool and string writes to indexes 6 to
            // 8 return false.
            if (index == 7) { F_Pos = Value; return true; }
            return index < 6 && base.RTTI_object_set_int(index, Value, Index_in_array);
        }
        /// <summary>
        /// Real writes fail for every index, inherited fields included, because the base method is
        /// never called.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { return false; }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { return index < 6 && base.RTTI_object_set_string(index, Value, Index_in_array); }

        public new C_Memory_stream Write { get { return (C_Memory_stream)write; } set { write = value; } }

        /// <summary>
        /// Full construction: links are made, write points back at the object, then Do_init_fields
        /// yields an empty stream at position 0.
        /// </summary>
        public static new Ref_obj New()
        {
            C_Memory_stream Result = new C_Memory_stream();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Do_init_fields(Result);
            return Result.hard_link;
        }
        public static void Do_init_fields(C_Memory_stream Result)
        {
            C_Stream.Do_init_fields(Result);
            Result.F_Data = new DynAByte();
            Result.F_Pos = 0;
        }
        /// <summary>
        /// Skips Do_init_fields but still creates F_Data, so the NONE and dummy streams have an
        /// array whose Count RTTI index 6 can read.
        /// </summary>
        public static new Ref_obj New_nofields()
        {
            C_Memory_stream Result = new C_Memory_stream();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.F_Data = new DynAByte();
            return Result.hard_link;
        }
        /// <summary>
        /// New first, then the owner is attached, so the owned stream is already fully initialised.
        /// </summary>
        public static new Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        public static void init_class_C_Memory_stream()
        {
            // Same NONE/dummy setup as the other classes, except that both objects get
            // Noneclass_C_Memory_stream methods.
            NoneObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj;
            NoneObj_C_Memory_stream.hard_link.Count = -1;
            NoneObj_C_Memory_stream.Is_NONE_object = true;
            DummyObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj;
            NoneObj_C_Memory_stream.write = DummyObj_C_Memory_stream;
            NoneObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(NoneObj_C_Memory_stream);
            DummyObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(DummyObj_C_Memory_stream);
        }
        public override AL4_object NONE_base_obj() { return NoneObj_C_Stream; }
        public override Ref_obj NONE_obj_instance() { return NoneObj_C_Memory_stream.hard_link; }
        public new Methods_C_Memory_stream Do { get { return (Methods_C_Memory_stream)DO; } }
        public C_Memory_stream() { DO = new Methods_C_Memory_stream(this); }

        /// <summary>
        /// A memory stream holding the whole file at X_Path, positioned at its start. A file that
        /// is missing or cannot be read gives an empty stream.
        /// </summary>
        public static Ref_obj M_File_to_memory(string X_Path)
        {
            // Both links start at NONE objects, so Result has a value before New runs and fs can
            // be released in finally even if an earlier step throws.
            Ref_obj Result = NoneObj_C_Memory_stream.hard_link;
            Ref_obj fs = C_File_stream.NoneObj_C_File_stream.hard_link;
            try
            {
                // Result now holds the new, empty stream in place of the NONE link.
                AL4_object.Object_assign_hard(ref Result, New().Obj);
                // The file stream's link is taken with Object_assign_hard_noincref; the finally
                // block drops it once with Ref_dec_hard, on return or on exception.
                AL4_object.Object_assign_hard_noincref(ref fs, C_File_stream.M_Read_file_stream(X_Path).Obj);
                // Asks for M_Size bytes, turned from real into int by RealAsInt; a 300-byte file
                // asks for 300. F_Data is reached through write, and if M_Load_bytes reports
                // failure it is cleared, leaving an empty stream.
                if (!((C_File_stream)fs.Obj).Do.M_Load_bytes(((C_Memory_stream)Result.Obj.write).F_Data, AL4_system.RealAsInt(((C_File_stream)fs.Obj).Do.M_Size())))
                {
                    ((C_Memory_stream)Result.Obj.write).F_Data.Clear();
                }
                ((C_File_stream)fs.Obj).Do.M_Close();
                // F_Pos is still 0 from Do_init_fields, so reading starts at the first loaded
                // byte.
                return Result;
            }
            finally
            {
                // Runs on both the normal return and an exception, so the file stream reference is
                // always dropped.
                fs.Ref_dec_hard();
            }
        }

        static C_Memory_stream()
        {
            First_localize_item = 0;
            // DATA holds a single empty string, which gives a DATA.Count of 1 for RTTI field 8.
            DATA = new FixAStr(new string[] { "" });
        }
    }

    /// <summary>
    /// Methods of the NONE and dummy memory streams: empty, nothing is read.
    /// </summary>
    public class Noneclass_C_Memory_stream : Methods_C_Memory_stream
    {
        public Noneclass_C_Memory_stream(C_Memory_stream obj_this) : base(obj_this) { }
        public override void Erase() { }
        /// <summary>
        /// Size and position are 0 and M_Ended is true, so a read loop over a NONE stream stops at
        /// once.
        /// </summary>
        public override double M_Size() { return 0; }
        public override double M_Position() { return 0; }
        /// <summary>
        /// Seeking is ignored; the position stays 0.
        /// </summary>
        public override void M_Set_pos(double X_New, byte X_Disp) { }
        public override bool M_Ended() { return true; }
        /// <summary>
        /// No bytes are copied into X_Dest, and the count returned is 0.
        /// </summary>
        public override int M_Read_bytes(ArrayByte X_Dest) { return 0; }
        public override void M_Set_encoding(byte X_E) { }
        public override void M_Detect_encoding() { }
        /// <summary>
        /// Each line read from a NONE stream is "".
        /// </summary>
        public override string M_Get_line() { return ""; }
    }
}
