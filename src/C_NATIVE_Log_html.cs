using System;
using System.IO;
using System.Text;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Native side of C_Log_html: the log file path and the console redirection into the log.
    /// </summary>
    public static class C_NATIVE_Log_html
    {
        static string Log_path = "";
        [ThreadStatic] static int Logging;
        static TextWriter Console_out;

        /// <summary>
        /// The log file set by M_Set_log_path; "" means Log.html in the working folder.
        /// </summary>
        public static string M_Get_log_path()
        {
            return Log_path;
        }

        public static void M_Set_log_path(string X_Path)
        {
            Log_path = X_Path;
        }

        /// <summary>
        /// Marks the start of writing a log line on this thread; console output made until
        /// M_After_log goes to the console only, so the log does not feed itself.
        /// </summary>
        public static void M_Before_log()
        {
            Logging++;
        }

        public static void M_After_log()
        {
            if (Logging > 0) Logging--;
        }

        /// <summary>
        /// X_Redirect true: each line then written to the console is logged (C_Log_html.M_Log);
        /// with X_Dup it also still goes to the console. X_Redirect false: the console is given
        /// back.
        /// </summary>
        public static void M_Do_redirect_console_to_log(bool X_Redirect, bool X_Dup)
        {
            if (Console_out == null) Console_out = Console.Out;
            if (X_Redirect) Console.SetOut(new Log_writer(X_Dup));
            else Console.SetOut(Console_out);
        }

        class Log_writer : TextWriter
        {
            readonly bool Dup;
            readonly StringBuilder Line = new StringBuilder();

            public Log_writer(bool X_Dup) { Dup = X_Dup; }

            public override Encoding Encoding { get { return Encoding.UTF8; } }

            public override void Write(char X_C)
            {
                lock (Line)
                {
                    if (Dup || Logging > 0) Console_out.Write(X_C);
                    if (Logging > 0) return;
                    if (X_C == '\n')
                    {
                        string text = Line.ToString().TrimEnd('\r');
                        Line.Length = 0;
                        C_Log_html.M_Log(text + "\r\n");
                    }
                    else
                    {
                        Line.Append(X_C);
                    }
                }
            }
        }
    }
}
