using System;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Methods of C_Stream. The byte primitives (size, position, read, save) belong to the
    /// subclass; the text methods here are built on them: encodings, byte order marks, and lines
    /// ended by LF or CR LF.
    /// </summary>
    public class Methods_C_Stream : Methods_AL4_object
    {
        public new C_Stream THIS { get { return (C_Stream)This_obj; } }
        public Methods_C_Stream(C_Stream obj_this) { This_obj = obj_this; }
        public Methods_C_Stream() { }

        public virtual double M_Size() { return 0; }
        public virtual double M_Position() { return 0; }
        /// <summary>
        /// X_Disp 0 counts from the start, 1 from the current position, 2 from the end.
        /// </summary>
        public virtual void M_Set_pos(double X_New, byte X_Disp) { }
        public virtual int M_Read_bytes(ArrayByte X_Dest) { return 0; }
        public virtual int M_Save_bytes(ArrayByte X_Source) { return 0; }

        public virtual bool M_Ended()
        {
            bool Result = false;
            Result = THIS.Do.M_Position() >= THIS.Do.M_Size();
            return Result;
        }
        public virtual void M_Close()
        {
            ((C_Stream)THIS.hard_link.Obj.write).F_is_closed_stream = true;
        }
        public virtual bool M_Closed()
        {
            bool Result = false;
            Result = ((C_Stream)THIS.hard_link.Obj).F_is_closed_stream;
            return Result;
        }

        /// <summary>
        /// Replaces X_Dest with the next X_Count bytes of the stream. True only when all of them
        /// were read.
        /// </summary>
        public virtual bool M_Load_bytes(ArrayByte X_Dest, int X_Count)
        {
            bool Result = false;
            X_Dest.Clear();
            if (X_Dest is DynAByte)
            {
                ((DynAByte)X_Dest).Capacity = X_Count;
            }
            for (int i = 0; i < X_Count; i++)
            {
                X_Dest.Add(0);
            }
            Result = THIS.Do.M_Read_bytes(X_Dest) == X_Count && X_Dest.Count == X_Count;
            return Result;
        }

        public virtual void M_Set_encoding(byte X_E)
        {
            ((C_Stream)THIS.hard_link.Obj.write).F_Encoding = X_E;
        }

        /// <summary>
        /// Looks at the bytes from the current position. A byte order mark sets the encoding and is
        /// skipped. Without one, an encoding left at DEFAULT (0) is worked out from the content:
        /// UTF8 (2) when the bytes above 127 form valid UTF-8 sequences, ASCII (1) when there are
        /// none, and DEFAULT stays for any other 8-bit text. Nothing is done when
        /// F_Disable_auto_detect is set.
        /// </summary>
        public virtual void M_Detect_encoding()
        {
            if (((C_Stream)THIS.hard_link.Obj).F_Disable_auto_detect)
            {
                return;
            }
            double start = THIS.Do.M_Position();
            FixAByte head = new FixAByte(4);
            int got = THIS.Do.M_Read_bytes(head);
            byte enc = 255;
            int bom = 0;
            if (got >= 3 && head[0] == 0xEF && head[1] == 0xBB && head[2] == 0xBF) { enc = 2; bom = 3; }
            else if (got >= 4 && head[0] == 0xFF && head[1] == 0xFE && head[2] == 0 && head[3] == 0) { enc = 6; bom = 4; }
            else if (got >= 4 && head[0] == 0 && head[1] == 0 && head[2] == 0xFE && head[3] == 0xFF) { enc = 7; bom = 4; }
            else if (got >= 2 && head[0] == 0xFF && head[1] == 0xFE) { enc = 3; bom = 2; }
            else if (got >= 2 && head[0] == 0xFE && head[1] == 0xFF) { enc = 4; bom = 2; }
            THIS.Do.M_Set_pos(start + bom, 0);
            if (enc != 255)
            {
                THIS.Do.M_Set_encoding(enc);
                return;
            }
            if (((C_Stream)THIS.hard_link.Obj).F_Encoding != 0)
            {
                return;
            }
            // The content test reads the rest of the stream, then goes back: text found 7-bit is
            // read as ASCII, so 8-bit text after a shorter sample would be lost.
            int sample = AL4_system.imax(AL4_system.RealAsInt(THIS.Do.M_Size() - start), 0);
            FixAByte data = new FixAByte(sample);
            int n = THIS.Do.M_Read_bytes(data);
            THIS.Do.M_Set_pos(start, 0);
            bool high = false;
            bool valid = true;
            int i = 0;
            while (i < n)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                byte b = data[i];
                if (b < 0x80) { i++; continue; }
                high = true;
                int follow = b >= 0xF0 && b <= 0xF4 ? 3 : b >= 0xE0 ? 2 : b >= 0xC2 && b < 0xE0 ? 1 : -1;
                if (follow < 0 || b > 0xF4) { valid = false; break; }
                // A sequence cut by the end of the sample is not held against the text.
                for (int k = 1; k <= follow && i + k < n; k++)
                {
                    if ((data[i + k] & 0xC0) != 0x80) { valid = false; break; }
                }
                if (!valid) break;
                i += follow + 1;
            }
            if (!high)
            {
                THIS.Do.M_Set_encoding(1);
            }
            else if (valid)
            {
                THIS.Do.M_Set_encoding(2);
            }
        }

        /// <summary>
        /// Writes the byte order mark of the current encoding; DEFAULT, ASCII and UTF7 have none.
        /// </summary>
        public virtual void M_Write_bom()
        {
            byte[] bom;
            switch (((C_Stream)THIS.hard_link.Obj).F_Encoding)
            {
                case 2: bom = new byte[] { 0xEF, 0xBB, 0xBF }; break;
                case 3: bom = new byte[] { 0xFF, 0xFE }; break;
                case 4: bom = new byte[] { 0xFE, 0xFF }; break;
                case 6: bom = new byte[] { 0xFF, 0xFE, 0, 0 }; break;
                case 7: bom = new byte[] { 0, 0, 0xFE, 0xFF }; break;
                default: return;
            }
            DynAByte b = new DynAByte();
            foreach (byte x in bom) b.Add(x);
            THIS.Do.M_Save_bytes(b);
        }

        /// <summary>
        /// Writes X_S and CR LF in the current encoding.
        /// </summary>
        public virtual void M_Write_line(string X_S)
        {
            byte[] bytes = C_Stream.M_dotnet_encoding(((C_Stream)THIS.hard_link.Obj).F_Encoding).GetBytes(X_S + "\r\n");
            DynAByte b = new DynAByte();
            b.Capacity = bytes.Length;
            for (int i = 0; i < bytes.Length; i++) b.Add(bytes[i]);
            THIS.Do.M_Save_bytes(b);
        }

        /// <summary>
        /// Reads up to the next LF (in code units of the current encoding), decodes the line and
        /// leaves the position after the LF. A CR before the LF is dropped. At the end of the
        /// stream the rest is returned, and "" once nothing is left. DEFAULT is read in the ANSI
        /// code page (C_Text_file.Ansi), as 8-bit text that is not UTF-8 is.
        /// </summary>
        public virtual string M_Get_line()
        {
            string Result = "";
            byte enc = ((C_Stream)THIS.hard_link.Obj).F_Encoding;
            int unit = C_Stream.M_unit_size(enc);
            bool big = enc == 4 || enc == 7;
            double start = THIS.Do.M_Position();
            System.Collections.Generic.List<byte> line = new System.Collections.Generic.List<byte>();
            int chunk = 128;
            bool found = false;
            int used = 0;
            while (!found)
            {
                if (--AL4_system.global_activity_counter < 0) AL4_system.check_long_operation();
                FixAByte buf = new FixAByte(chunk);
                int n = THIS.Do.M_Read_bytes(buf);
                n -= n % unit;
                if (n <= 0) break;
                int i = 0;
                for (; i + unit <= n; i += unit)
                {
                    bool lf = true;
                    for (int k = 0; k < unit; k++)
                    {
                        byte want = (byte)((big ? k == unit - 1 : k == 0) ? 10 : 0);
                        if (buf[i + k] != want) { lf = false; break; }
                    }
                    if (lf) { found = true; break; }
                    for (int k = 0; k < unit; k++) line.Add(buf[i + k]);
                }
                used += found ? i + unit : n;
                if (chunk < ((C_Stream)THIS.hard_link.Obj).F_size_line_buf) chunk *= 2;
            }
            THIS.Do.M_Set_pos(start + used, 0);
            Result = (enc == 0 ? C_Text_file.Ansi() : C_Stream.M_dotnet_encoding(enc)).GetString(line.ToArray());
            if (Result.EndsWith("\r"))
            {
                Result = Result.Substring(0, Result.Length - 1);
            }
            return Result;
        }
    }
}
