/*
 * Keeps each open file as a BufferedStream over a .NET FileStream in the shared list
 * AL4.NATIVE_File_stream.All_streams, and refers to it only by its list index, which is stored in
 * F_Handle. M_Read_file_stream and M_Write_file_stream build an object with New, store the path
 * and mode, then call M_file_stream_open to get the index. The static size, position, seek, close,
 * read and write helpers take that index and check it against the list before using the stream.
 * The RTTI_ overrides give index-based access to ten fields. init_class_C_File_stream must run
 * before the factory methods, because they read the NONE instance it creates.
 */
using System;

namespace AL4_project
{
    public class C_File_stream : C_Stream
    {
        public static int First_localize_item;
        /// <summary>
        /// Shared NONE placeholder. It stays null until init_class_C_File_stream runs; its
        /// hard_link is what M_Read_file_stream returns for a missing path and what
        /// NONE_obj_instance returns.
        /// </summary>
        public static C_File_stream NoneObj_C_File_stream;

        /// <summary>
        /// Second placeholder built in init_class_C_File_stream. The NONE object's write field
        /// points at it, and both placeholders get Noneclass_C_File_stream as their method object.
        /// </summary>
        public static C_File_stream DummyObj_C_File_stream;
        /// <summary>
        /// Mode names in F_Mode order: index 0 is read, 1 is write and 2 is read-write, matching
        /// the cases that M_file_stream_open maps to FileAccess and FileMode.
        /// </summary>
        public static string[] Names_E_mode_file;

        /// <summary>
        /// Index of this object's stream in All_streams. 0 means no stream, because index 0 of that
        /// list is kept as a null placeholder and real handles start at 1.
        /// </summary>
        public int F_Handle;
        public string F_Path = "";
        /// <summary>
        /// The factory methods here set only 0 (read), 1 (write) or 2 (read-write);
        /// M_file_stream_open treats any other value like 0.
        /// </summary>
        public byte F_Mode;

        /// <summary>
        /// Single-element table built in the static constructor. Its Count is what
        /// RTTI_object_info_field returns for What 4 on fields 5 and 9.
        /// </summary>
        public static AL4.FixAStr DATA;

        public override int RTTI_object_type()
        {
            return 64 ;
        }

        /// <summary>
        /// Ten fields, indices 0 to 9, with the same numbering in every RTTI_ switch below. Indices
        /// 0 to 4 map to F_ members this class inherits from C_Stream, and 6 to 8 map to its own
        /// fields.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return (int)(10 );
        }

        /// <summary>
        /// Indices 5 and 9 both report DATA; any index outside 0 to 9 gives an empty string.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            int a = index;
            switch (a)
            {
                case 0: return "is_closed_stream";  
                case 1: return "Encoding";  
                case 2: return "Disable_auto_detect";  
                case 3: return "line_buf";  
                case 4: return "size_line_buf";  
                case 5: return "DATA";  
                case 6: return "Handle";  
                case 7: return "Path";  
                case 8: return "Mode";  
                case 9: return "DATA";  
                default: return ""; 
            }
        }

        /// <summary>
        /// Returns one numeric attribute of a field, picked by What from 0 to 4. When What is out
        /// of range, each inner switch leaves its case with break, so an unknown index or What ends
        /// at the final return of 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            int a = index; 

			switch (a)
			{
				case 0:
					int _b = What;
					switch (_b)
					{
						case 0: return   1;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   0;  
						case 4: return   0;  
					}
					break; 

				case 1:
					int _d = What;
					switch (_d)
					{
						case 0: return   140;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   1;  
						case 4: return   0;  
					}
					break; 

				case 2:
					int _e = What;
					switch (_e)
					{
						case 0: return   1;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   1;  
						case 4: return   0;  
					}
					break; 

				case 3:
					int _h = What;
					switch (_h)
					{
						case 0: return   5;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   0;  
						case 4: return   0;  
					}
					break; 

				case 4:
					int _i = What;
					switch (_i)
					{
						case 0: return   3;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   0;  
						case 4: return   0;  
					}
					break; 

				case 5:
					int _j = What;
					switch (_j)
					{
						case 0: return   5;  
						case 1: return   1;  
						case 2: return   1;  
						case 3: return   1;  
						// Only the DATA entries read live state here; with the one-item table from
						// the static constructor this yields 1.
						case 4: return   DATA.Count;  
					}
					break; 

				case 6:
					int _m = What;
					switch (_m)
					{
						case 0: return   3;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   1;  
						case 4: return   0;  
					}
					break; 

				case 7:
					int _n = What;
					switch (_n)
					{
						case 0: return   5;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   1;  
						case 4: return   0;  
					}
					break; 

				case 8:
					int _p = What;
					switch (_p)
					{
						case 0: return   157;  
						case 1: return   0;  
						case 2: return   0;  
						case 3: return   1;  
						case 4: return   0;  
					}
					break; 

				case 9:
					int _r = What;
					switch (_r)
					{
						case 0: return   5;  
						case 1: return   1;  
						case 2: return   1;  
						case 3: return   1;  
						case 4: return   DATA.Count;  
					}
					break; 

			}

			// Reached for an index outside 0 to 9 or a What outside 0 to 4.
			return          0 ;  
        }

        /// <summary>
        /// Only line_buf (3) and Path (7) hold strings; every other index, valid or not, yields an
        /// empty string.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            int a = index;
            switch (a)
            {
                case 0: return "";
                case 1: return "";
                case 2: return "";
                case 3: return F_line_buf;
                case 4: return "";
                case 5: return "";
                case 6: return "";
                case 7: return F_Path;
                case 8: return "";
                case 9: return "";
                default: return ""; 
            }
        }
        
        /// <summary>
        /// Only is_closed_stream (0) and Disable_auto_detect (2) can be written as bool; the return
        /// value tells the caller whether the assignment happened.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            int a = index;
            switch (a)
            {
                case 0: { F_is_closed_stream = Value; return true; } 
                case 1: return false;
                case 2: { F_Disable_auto_detect = Value; return true; } 
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
                case 8: return false;
                case 9: return false;
                default: return false; 
            }
        }
        
        public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
        {
            int a = index;
            switch (a)
            {
                case 0: return false;
                // Encoding and Mode are bytes, so the int is cut to its low 8 bits; for example,
                // 300 stores 44.
                case 1: { F_Encoding = (byte)(Value); return true; }
                case 2: return false;
                case 3: return false;
                case 4: { F_size_line_buf = Value; return true; } 
                case 5: return false;
                case 6: { F_Handle = Value; return true; }
                case 7: return false;
                case 8: { F_Mode = (byte)(Value); return true; }
                case 9: return false;
                default: return false; 
            }
        }
        
        /// <summary>
        /// No field here holds a real number, so every index is rejected with false.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            int a = index;
            switch (a)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return false;
                case 8: return false;
                case 9: return false;
                default: return false; 
            }
        }
        
        /// <summary>
        /// Cases 3 and 7 assign and return true; every other index returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            int a = index;
            switch (a)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: { F_line_buf  = Value; return true; } 
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: { F_Path  = Value; return true; } 
                case 8: return false;
                case 9: return false;
            }

            return false; 
        }
        
		/// <summary>
		/// Typed view of the inherited write field. New and New_nofields point it at the object
		/// itself, so for ordinary objects Write returns this.
		/// </summary>
		public C_File_stream Write
		{
			get { return  (C_File_stream)(write)  ; }
			set { write = value; }
		}

        /// <summary>
        /// Creates the object and its hard and weak Ref_obj links, makes write refer to the object
        /// itself, and resets the fields. It returns the hard link, which is what callers hold.
        /// </summary>
        public static AL4.Ref_obj  New()  
        {
            C_File_stream  Result          = new C_File_stream()                          ; 
            Result.hard_link               = new AL4.Ref_obj(Result,0)                     ; 
            Result.weak_link               = new AL4.Ref_obj(Result,1)                     ; 

            // The factory methods assign path, mode and handle through Result.Obj.write but open
            // the file through Result.Obj; these name the same object only because of this line.
            Result.Write                   = Result                                                       ; 

            Do_init_fields(Result)                                                                        ; 

            return Result.hard_link ; 
        }

        /// <summary>
        /// Resets inherited and own fields to their starting values. The line buffer size starts at
        /// 4096 and the handle at 0, which means no stream yet.
        /// </summary>
        public static void  Do_init_fields(C_File_stream  Result)  
        {
                        Result.F_is_closed_stream                                                    = false           ; 
            Result.F_Encoding                                                            = 0               ; 
            Result.F_Disable_auto_detect                                                 = false           ; 
            Result.F_line_buf                                                            = ""              ; 
            Result.F_size_line_buf                                                       = 4096            ; 
            Result.F_Handle                                                              = 0               ; 
            Result.F_Path                                                                = ""              ; 
            Result.F_Mode                                                                = 0               ; 

        }

        /// <summary>
        /// Like New, but it passes 2 as the hard-link argument and skips Do_init_fields, so fields
        /// keep their declaration and base-class values. It is used for the NONE and Dummy objects.
        /// </summary>
        public static AL4.Ref_obj  New_nofields()  
        {
            C_File_stream  Result          = new C_File_stream()                          ; 
            Result.hard_link               = new AL4.Ref_obj(Result,2)                     ; 
            Result.weak_link               = new AL4.Ref_obj(Result,1)                     ; 

            Result.Write                   = Result                                                       ; 


            return Result.hard_link ; 
        }

        /// <summary>
        /// Same as New, then hands the object to owner through Owned_by before returning its hard
        /// link.
        /// </summary>
        public static AL4.Ref_obj  New_owned(AL4.Ref_obj  owner)  
        {
            AL4.Ref_obj Result = New() ; 
            Result.Obj.Owned_by(owner)  ; 
            return Result  ; 
        }

        /// <summary>
        /// Must run before M_Read_file_stream or M_Write_file_stream; both read
        /// NoneObj_C_File_stream.hard_link and would throw on the null field otherwise.
        /// </summary>
        public static void  init_class_C_File_stream()  
        {
            NoneObj_C_File_stream         = (C_File_stream )(New_nofields().Obj) ; 
            // The NONE object gets link count -1 and Is_NONE_object; the Dummy object gets
            // neither.
            NoneObj_C_File_stream.hard_link.Count  = -1 ; 

            NoneObj_C_File_stream.Is_NONE_object = true  ; 

            DummyObj_C_File_stream         = (C_File_stream )(New_nofields().Obj) ; 

            // The NONE object's write points at Dummy rather than at itself, so Write on the NONE
            // object returns the Dummy object.
            NoneObj_C_File_stream.write    = DummyObj_C_File_stream ; 

            // Replaces the method object set by the constructor, so Do on either placeholder
            // reaches the stub overrides in Noneclass_C_File_stream.
            NoneObj_C_File_stream.DO       = new Noneclass_C_File_stream(NoneObj_C_File_stream) ;
            DummyObj_C_File_stream.DO      = new Noneclass_C_File_stream(DummyObj_C_File_stream) ;
        }

        /// <summary>
        /// Returns the base class's NONE object, while NONE_obj_instance below returns this class's
        /// own.
        /// </summary>
        public override AL4.AL4_object  NONE_base_obj()  
        {
            return NoneObj_C_Stream ; 
        }

        public override AL4.Ref_obj  NONE_obj_instance()  
        {
            return NoneObj_C_File_stream.hard_link         ; 
        }

        public Methods_C_File_stream  Do  
        {
           get { return (Methods_C_File_stream)(DO) ; }
        }


        /// <summary>
        /// Every instance, placeholders included, starts with a Methods_C_File_stream. The Do cast
        /// holds for the placeholders too, because Noneclass_C_File_stream derives from that type.
        /// </summary>
        public C_File_stream()
        {
            DO                          = new Methods_C_File_stream(this) ; 
        }

        /// <summary>
        /// Opens an existing file for reading. If C_File_path.M_Exists reports the path missing, it
        /// returns the NONE hard link without touching All_streams; otherwise it creates an object,
        /// sets mode 0 and stores the slot from M_file_stream_open in F_Handle.
        /// </summary>
        public static AL4.Ref_obj  M_Read_file_stream(string  X_Path)  
        {
            AL4.Ref_obj  Result = NoneObj_C_File_stream.hard_link ; 

            if (  0 == 0 && C_File_path.M_Exists((X_Path)) == false )  
            {
                return Result ; 
            }

            AL4.AL4_object.Object_assign_hard(ref Result , New().Obj)  ; 

            ((C_File_stream)(Result.Obj.write)).F_Path   = (X_Path)  ; 
            ((C_File_stream)(Result.Obj.write)).F_Mode   = (byte)(0)  ; 
            ((C_File_stream)(Result.Obj.write)).F_Handle = (int)(M_file_stream_open(((C_File_stream)(Result.Obj)).F_Path , ((C_File_stream)(Result.Obj)).F_Mode ))  ; 

            return Result ; 
        }

        /// <summary>
        /// Opens for writing with mode 1 (FileMode.Create, which empties an existing file). When
        /// X_Can_read is true it uses mode 2 instead (OpenOrCreate with read-write access), which
        /// keeps existing content.
        /// </summary>
        public static AL4.Ref_obj  M_Write_file_stream(string  X_Path, bool  X_Can_read)  
        {
            byte  mode   = (byte)(  0 )   ; 
            
            AL4.Ref_obj  Result = NoneObj_C_File_stream.hard_link ; 

            C_System_functions.M_Stop_if_test((X_Path))  ; 

            mode   = (byte)(  1 )  ; 
            if ( X_Can_read == true )  
            {
                mode   = (byte)(  2 )   ; 
            }

            AL4.AL4_object.Object_assign_hard(ref Result , New().Obj)  ; 

            ((C_File_stream)(Result.Obj.write)).F_Path   = (X_Path)  ; 
            ((C_File_stream)(Result.Obj.write)).F_Mode   = (byte)(mode)  ; 
            ((C_File_stream)(Result.Obj.write)).F_Handle = (int)(M_file_stream_open(((C_File_stream)(Result.Obj)).F_Path , ((C_File_stream)(Result.Obj)).F_Mode ))  ; 

            return Result ; 
        }

        /// <summary>
        /// Finds a free slot in All_streams, opens the file into it and returns the slot index.
        /// Mode 0, and any value other than 1 or 2, opens an existing file read-only.
        /// </summary>
        public static int  M_file_stream_open(string  X_Path, byte  X_Mode)  
        {
                  int  Result = (int)(0)                   ; 
            int  slot = (int)(  0 )   ; 

            System.IO.FileStream  file    ; 

            System.IO.FileAccess  access    ; 
            System.IO.FileMode   file_mode    ; 

            // Index 0 is filled once with null and never handed out, so handle 0 can mean no
            // stream and every validity check below rejects handles below 1.
            if (System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) == 0)             // native code 
            {                                                  // native code 
                AL4.NATIVE_File_stream.All_streams.Add(null)  ;                              // native code 
            }                                                  // native code 

            // Reuses the highest null slot above 0, or else appends one. On the first call the
            // list is [null], LastIndexOf gives 0, so slot becomes Count 1 and a null is appended.
            // For the list [null, s1, null, s3], LastIndexOf gives 2 and that slot is reused.
            slot = (int)(  AL4.NATIVE_File_stream.All_streams.LastIndexOf(null)  ) ; 
            if ( slot <= 0 )             // native code 
            {                                                  // native code 
                slot = (int)(  (int)System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams)  )  ; 
            
                AL4.NATIVE_File_stream.All_streams.Add(null)  ;                              // native code 
            }                                                  // native code 

            access = (System.IO.FileAccess )(System.IO.FileAccess.Read)  ;        // native code 
            file_mode = (System.IO.FileMode )(System.IO.FileMode.Open)  ;        // native code 

            switch ( X_Mode )   
            {                   
                case 1:                
                    access = (System.IO.FileAccess )(System.IO.FileAccess.Write)  ;        // native code 
                    file_mode = (System.IO.FileMode )(System.IO.FileMode.Create)  ;        // native code 
                break ;         
                case 2:                 
                    access = (System.IO.FileAccess )(System.IO.FileAccess.ReadWrite)  ;        // native code 
                    file_mode = (System.IO.FileMode )(System.IO.FileMode.OpenOrCreate)  ;        // native code 
                break ;         
            }                   

            try                                                
            {                                                  // native code 
                
                // The FileStream is wrapped in a 16384-byte BufferedStream and only the wrapper is
                // kept; Flush in M_do_Set_pos and Close in M_do_Close act on that wrapper.
                file = (System.IO.FileStream )(new System.IO.FileStream (X_Path, (System.IO.FileMode)file_mode, (System.IO.FileAccess)access))  ;  // native code 
            
                AL4.NATIVE_File_stream.All_streams[slot] = (System.IO.BufferedStream )(new System.IO.BufferedStream ((System.IO.Stream)file, 16384))  ;  // native code 
            }                                                  // native code 
            catch (System.Exception  exc)                      // native code 
            {                                                  // native code 
                // On failure the exception goes to AL4_system.Any_exception and the slot stays
                // null. The index below is returned either way, and the handle-based helpers treat
                // a null slot as an invalid handle.
                AL4.AL4_system.Any_exception(exc)              ;                          // native code 
            }                                                  // native code 

            Result = (int)(  slot   ) ; 
            return Result ; 
        }


        /// <summary>
        /// Clears the slot so a later M_file_stream_open can reuse it through LastIndexOf(null).
        /// Handles that are out of range or already empty are ignored.
        /// </summary>
        public static void  M_destroy_file_stream(int  X_Handle)  
        {
            if ( X_Handle < 1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[X_Handle] == null) { return  ; }                      // native code 
            AL4.NATIVE_File_stream.All_streams[X_Handle] = (System.IO.BufferedStream )(null)  ;                        // native code 
        }

        /// <summary>
        /// Returns the file length as a double. It returns 0 when the handle is invalid,
        /// X_Is_closed is true, the stream cannot read (so a write-only mode-1 stream reports 0),
        /// or any exception is thrown.
        /// </summary>
        public static double  M_get_Size(int  X_Handle, bool  X_Is_closed)  
        {
                  double  Result                   =  0d                      ; 
            System.IO.BufferedStream  stream = null                   ; 

            try                                                
            {                                                 
                
                if (X_Handle < 1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[X_Handle] == null || X_Is_closed != false) { Result = (double)(  0.0  ) ; return Result ; }                         // native code 
                stream = (System.IO.BufferedStream )(AL4.NATIVE_File_stream.All_streams[X_Handle])  ;                       // native code 
                    if ( stream.CanRead == false ) {return   Result ;}                // native code 
                    Result = (double)(  (double)stream.Length  ) ; 
            }                                                 
            catch (System.Exception)                     
            {                                                 
                
            }                                                  // native code 

            return Result ; 
        }

        /// <summary>
        /// Unlike M_get_Size, this has no try block and no CanRead check. It reports the position
        /// of write-only streams too, and an exception from Position reaches the caller.
        /// </summary>
        public static double  M_get_Position(int  X_Handle, bool  X_Is_closed)  
        {
                  double  Result                         = (double)(0)             ; 

            if ( X_Handle < 1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[X_Handle] == null || X_Is_closed != false) { Result = (double)(  0.0  ) ; return Result ; }                      // native code 
            Result = (double)(  (double)AL4.NATIVE_File_stream.All_streams[X_Handle].Position  ) ; 

            return Result ; 
        }

        /// <summary>
        /// Moves the position to X_New, measured according to X_Disp (0 from the start, 1 from the
        /// current position, 2 from the end), and clamps it to 0..Length. Invalid handles and
        /// unseekable streams return at once, and exceptions are swallowed.
        /// </summary>
        public static void  M_do_Set_pos(int  X_Handle, double  X_New, byte  X_Disp)  
        {
            System.IO.BufferedStream  stream  = null                   ; 

            long    pos = (long)(  0 )  ; 

            try                                                
            {                                                 
                
                if (X_Handle < 1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[X_Handle] == null) { return   ; }                   // native code 
                stream = (System.IO.BufferedStream )(AL4.NATIVE_File_stream.All_streams[X_Handle])  ;                       // native code 
                    if ( stream.CanSeek == false ) {return   ;}                  // native code 
                    // When the position is past the current length, the length is first raised to
                    // match it, and the stream is flushed, before the new offset is computed from
                    // Position and Length.
                    if ( stream.Position > stream.Length)            // native code 
                    {                                              // native code 
                        stream.SetLength( (long)(stream.Position) ) ;           // native code 
                    }                                              // native code 
                    stream.Flush()  ;                                 // native code 
                    // The double is cast to long, which drops the fraction toward zero: 3.9
                    // becomes 3 and -2.5 becomes -2.
                    pos = (long)(  (long)X_New  ) ; 

                    switch ( X_Disp )   
                    {                   
                        case 1:                
                            pos = (long)(  pos + (long)stream.Position  )  ; 

                            break ;         
                        case 2:                 
                            pos = (long)(  (long)stream.Length + pos  )  ; 

                            break ;         
                    }                   

                    // Clamp examples with Length 100 and Position 40: X_New -50 with X_Disp 1
                    // gives -10, stored as 0; X_New 5 with X_Disp 2 gives 105, stored as 100;
                    // X_New 30 with X_Disp 0 stays 30.
                    if ( pos < 0L )                                        // native code 
                    {                                              // native code 
                        pos = (long)(  0  )            ; 
                    }                                              // native code 
                    if ( pos >= (long)stream.Length )          // native code 
                    {                                              // native code 
                        pos = (long)(stream.Length)  ;         
                    }                                              // native code 
                    stream.Seek( (long)pos , System.IO.SeekOrigin.Begin ) ;           // native code 
            }                                                 
            catch (System.Exception)                     
            {                                                 
                
            }                                                  // native code 

        }

        /// <summary>
        /// Closes the buffered stream but leaves it in its slot, so the handle still passes the
        /// range and null checks here; M_destroy_file_stream is what frees the slot.
        /// </summary>
        public static void  M_do_Close(int  X_Handle)  
        {

            System.IO.BufferedStream  stream    = null                ; 

            try                                                
            {                                                 
                
                if (X_Handle < 1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[X_Handle] == null) { return   ; }                  // native code 
                stream = (System.IO.BufferedStream )(AL4.NATIVE_File_stream.All_streams[X_Handle])  ;                      // native code 
                if (  0 == 0 && stream != null )  
                {
                    stream.Close()  ;                              // native code 
                }
            }                                                 
            catch (System.Exception)                     
            {                                                 
                
            }                                                  // native code 

        }

        /// <summary>
        /// Clamps a negative index to 0 and passes other values through: -3 gives 0 and 7 gives 7.
        /// </summary>
        public static int  M_minimum_index(int  X_I)  
        {
                  int  Result                  = (int)(0)                ; 
            Result = (int)(  X_I )   ; 
            if (  0 == 0 && X_I < 0 )  
            {
                Result = (int)(  0  )  ; 
            }

            return Result ; 
        }

        /// <summary>
        /// Reads up to X_Dest.Count bytes from the current position into X_Dest and returns how
        /// many were read. Invalid handles and unreadable streams give 0; on an exception the error
        /// goes to Any_exception and the Result reached so far is returned.
        /// </summary>
        public static int  M_do_Read_bytes(int  X_Handle, AL4.ArrayByte  X_Dest)  
        {
                  int  Result                                                       = (int)(0)                              ; 
            System.IO.BufferedStream  stream                       = null                                  ; 
            byte[]  buffer                                  = null                                  ; 

            int  count                                     = (int)(0)                              ; 
            int  i                                     = (int)(0)                              ; 

            if ( X_Handle < 1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[X_Handle] == null) { Result = (int)(  0.0  ) ; return Result ; }              // native code 
            stream = (System.IO.BufferedStream )(AL4.NATIVE_File_stream.All_streams[X_Handle])  ;              // native code 
            if ( stream.CanRead == false ) { Result = (int)(  0  ) ; return Result ; }                      // native code 

            try                                                   
            {                                                    // native code 
                
                buffer = (byte[] )(new byte [  X_Dest.Count]) ;                             // native code 

                count = (int)(  (int)X_Dest.Count  )  ; 
                // The request is cut to the bytes left in the file. With Length 100, Position 95
                // and a 10-byte X_Dest, count becomes 5, so only X_Dest[0..4] change and the rest
                // keep their old values.
                if ( (long)count > (long)stream.Length - (long)stream.Position )                      // native code 
                {                                                 // native code 
                    count = (int)(  (int)((long)stream.Length-(long)stream.Position)  ) ; 
                }                                                 // native code 
                // Read may return fewer bytes than count, so only the returned number of bytes is
                // copied across.
                Result = (int)(  (int)stream.Read( buffer , 0 , (int)count )  ) ; 
                    for ( i = (int)(  0  )  ;              // native code 
                        (long)i < (long)Result ;     // native code 
                        ++ i                                 // native code 
                    )                                                  
                    {                                              // native code 
                        X_Dest[(int)i] = (byte)buffer[(int)i]  ;                 // native code 
                    }                                              // native code 
            }                                                    
            catch (System.Exception  exc)                        // native code 
            {                                                    // native code 
                AL4.AL4_system.Any_exception(exc)                 ;                          // native code 
            }                                                    // native code 

            return Result ; 
        }

        /// <summary>
        /// Writes all of X_Source at the current position, filled into a byte array through
        /// ToBytes, and returns how far the position moved. Invalid handles give 0 with no write.
        /// On a read-only stream, Write throws, the error goes to Any_exception, and 0 is returned.
        /// </summary>
        public static int  M_do_Write_bytes(int  X_Handle, AL4.ArrayByte  X_Source)  
        {
                  int  Result                                                       = (int)(0)                              ; 

            System.IO.BufferedStream  stream                      = null                                  ; 
            long    start_pos                                    = 0L                                    ; 
            byte[]  buffer                                 = null                                  ; 

            if ( X_Handle < 1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[X_Handle] == null) { Result = (int)(  0.0  ) ; return Result ; }              // native code 
            stream = (System.IO.BufferedStream )(AL4.NATIVE_File_stream.All_streams[X_Handle])  ;              // native code 

            try                                                   
            {                                                    // native code 
                
                start_pos = (long)(  (long)stream.Position  ) ; 
                buffer = (byte[] )(new byte [  X_Source.Count]) ;                         // native code 
                X_Source.ToBytes(buffer, 0, (int)X_Source.Count ) ; 

                stream.Write( buffer , 0 , (int)X_Source.Count )  ;                              // native code 
                // Result comes from the change in position, not from the array size: Position 10
                // before and 4 bytes written gives 14 - 10 = 4.
                Result = (int)(  (int)((long)stream.Position - (long)start_pos)  ) ; 

            }                                                    
            catch (System.Exception  exc)                        // native code 
            {                                                    // native code 
                AL4.AL4_system.Any_exception(exc)                 ;                          // native code 
            }                                                    // native code 

            return Result ; 
        }

        /// <summary>
        /// Sets the mode-name table and builds DATA from a single string, giving DATA.Count 1 for
        /// the RTTI queries.
        /// </summary>
        static C_File_stream()
        {
            First_localize_item = 0 ; 
            Names_E_mode_file = new string[] { "'READ'", "'WRITE'", "'READ_WRITE'" } ; 

            string[] data_items = new string[1] ; 
            data_items[0] = "" ; 
            DATA = new AL4.FixAStr(data_items) ; 
        }

    }
}
