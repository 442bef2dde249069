using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Reflection;
using System.Threading;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// The native store behind C_System_functions. The start (Main) may set parameters to the
    /// program path followed by the arguments; while it is null the command line of the process
    /// is used. C_Fake_parameters replaces both for tests: a test_command_line other than null
    /// puts the program in test mode (C_System_functions.M_TEST).
    /// </summary>
    public static class System_functions
    {
        public static List<string> parameters;
        public static string test_command_line;
    }

    /// <summary>
    /// The program's surroundings: command line, folders, environment, platform, starting
    /// programs and sound. Methods_C_System_functions (Methods_C_System_functions.cs) is its
    /// method set.
    /// </summary>
    public class C_System_functions : AL4_object
    {
        static List<string> Parameters()
        {
            if (System_functions.parameters == null)
            {
                System_functions.parameters = new List<string>(Environment.GetCommandLineArgs());
            }
            return System_functions.parameters;
        }

        /// <summary>
        /// The number of command-line items including item 0, the program itself.
        /// </summary>
        public static int M_Count_param()
        {
            return Parameters().Count;
        }

        /// <summary>
        /// Command-line item X_I: 0 is the program, 1 the first argument; "" past the end.
        /// </summary>
        public static string M_Parameter(int X_I)
        {
            List<string> p = Parameters();
            if (X_I < 0 || X_I >= p.Count) return "";
            return p[X_I];
        }

        static string Program_path()
        {
            return typeof(C_System_functions).Assembly.Location;
        }

        /// <summary>
        /// The folder of the program file, ending with its separator.
        /// </summary>
        public static string M_Start_dir()
        {
            string dir = Path.GetDirectoryName(Program_path());
            if (dir == null || "".Equals(dir)) dir = AppDomain.CurrentDomain.BaseDirectory;
            if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString())) dir += Path.DirectorySeparatorChar;
            return dir;
        }

        /// <summary>
        /// The program file name with its extension, e.g. "IDE_AL4.exe".
        /// </summary>
        public static string M_Application_name()
        {
            return Path.GetFileName(Program_path());
        }

        /// <summary>
        /// The current working folder (without a final separator).
        /// </summary>
        public static string M_Get_working_dir()
        {
            return Environment.CurrentDirectory;
        }

        /// <summary>
        /// The value of the environment variable; "" when it is not set.
        /// </summary>
        public static string M_Get_environment_var(string X_Name)
        {
            return Environment.GetEnvironmentVariable(X_Name) ?? "";
        }

        /// <summary>
        /// The operating system and the runtime, e.g. "Linux 6.1.0-18-amd64 x64; Mono 6.12.0" or
        /// "Windows 10.0.19045 x64; .NET Framework 4.8.9181.0". Callers look in it for "windows",
        /// "linux" and "Android".
        /// </summary>
        public static string M_Platform_info()
        {
            string os = Environment.OSVersion.Platform == PlatformID.Win32NT ? "Windows" : Uname();
            os += " " + Environment.OSVersion.Version + (Environment.Is64BitProcess ? " x64" : " x86");
            if (!Under_mono()) return os + "; .NET Framework " + Environment.Version;
            MethodInfo name = Type.GetType("Mono.Runtime").GetMethod("GetDisplayName", BindingFlags.NonPublic | BindingFlags.Static);
            return os + "; Mono " + (name != null ? (string)name.Invoke(null, null) : Environment.Version.ToString());
        }

        /// <summary>
        /// The kernel name of a Unix system ("Linux" from /proc), else "Unix".
        /// </summary>
        static string Uname()
        {
            try
            {
                if (File.Exists("/proc/sys/kernel/ostype")) return File.ReadAllText("/proc/sys/kernel/ostype").Trim();
            }
            catch (Exception) { }
            return "Unix";
        }

        static bool Under_mono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>
        /// Starts X_Program with the command-line text X_Args and does not wait for it. When the
        /// file X_Program does not exist, X_Program + ".exe" is tried, then a file in the same
        /// folder whose name differs only in letter case. Under Mono a .exe file is started
        /// through the mono that runs this program. It runs in its own folder, where the project
        /// wizard's commands find the files they name. A failure is reported through
        /// AL4_system.Any_exception.
        /// </summary>
        public static void M_Start_program(string X_Program, string X_Args)
        {
            string path = C_File_path.Native(X_Program);
            if (!File.Exists(path)) path = Find_program(path);
            ProcessStartInfo si;
            if (Under_mono() && path.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                string mono = "mono";
                try
                {
                    string self = Process.GetCurrentProcess().MainModule.FileName;
                    if (Path.GetFileName(self).StartsWith("mono", StringComparison.OrdinalIgnoreCase)) mono = self;
                }
                catch (Exception) { }
                si = new ProcessStartInfo(mono, "\"" + path + "\"" + ("".Equals(X_Args) ? "" : " " + X_Args));
            }
            else
            {
                si = new ProcessStartInfo(path, X_Args);
            }
            si.UseShellExecute = false;
            si.WorkingDirectory = Path.GetDirectoryName(path);
            try { Process.Start(si); }
            catch (Exception exc) { AL4_system.Any_exception(exc); }
        }

        static string Find_program(string X_Path)
        {
            if (File.Exists(X_Path + ".exe")) return X_Path + ".exe";
            string dir = Path.GetDirectoryName(X_Path);
            string name = Path.GetFileName(X_Path);
            if (dir != null && Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    string n = Path.GetFileName(f);
                    if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(n, name + ".exe", StringComparison.OrdinalIgnoreCase))
                    {
                        return f;
                    }
                }
            }
            return X_Path;
        }

        /// <summary>
        /// True in test mode: while C_Fake_parameters has set a test command line.
        /// </summary>
        public static bool M_TEST()
        {
            return System_functions.test_command_line != null;
        }

        /// <summary>
        /// In test mode a file may be written only inside the temporary folder; writing X_Path
        /// elsewhere stops the running operation (AL4 Stop). Outside test mode nothing happens.
        /// </summary>
        public static void M_Stop_if_test(string X_Path)
        {
            if (!M_TEST()) return;
            string full = Path.GetFullPath(C_File_path.Native(X_Path));
            string temp = Path.GetFullPath(Path.GetTempPath());
            if (!full.StartsWith(temp, StringComparison.OrdinalIgnoreCase))
            {
                throw new Stop("Test run may not write " + full);
            }
        }

        /// <summary>
        /// The low 8 bits of X_V (258 gives 2, -1 gives 255).
        /// </summary>
        public static byte M_Byte(int X_V)
        {
            return unchecked((byte)X_V);
        }

        /// <summary>
        /// The system's alert sound; where the system has none, the console bell.
        /// </summary>
        public static void M_System_beep()
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) SystemSounds.Beep.Play();
                else Console.Beep();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A tone of X_Freq Hz for X_Dur milliseconds where the system can play one; elsewhere
        /// the alert sound.
        /// </summary>
        public static void M_System_tone_beep(long X_Freq, long X_Dur)
        {
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) { Console.Beep((int)X_Freq, (int)X_Dur); return; }
            }
            catch (Exception) { }
            M_System_beep();
        }

        static readonly Dictionary<string, SoundPlayer> Players = new Dictionary<string, SoundPlayer>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Plays a sound file (.wav) once without waiting: X_Mode 0 starts it, X_Mode 3 stops the
        /// sound started from the same file. A missing file or a system without sound plays
        /// nothing.
        /// </summary>
        public static void M_Play_audiofile(string X_File, int X_Mode, int X_Loops)
        {
            string path = C_File_path.Native(X_File);
            SoundPlayer old;
            lock (Players) { if (Players.TryGetValue(path, out old)) Players.Remove(path); }
            if (old != null) { try { old.Stop(); } catch (Exception) { } }
            if (X_Mode != 0 || !File.Exists(path)) return;
            SoundPlayer player = new SoundPlayer(path);
            lock (Players) Players[path] = player;
            Thread t = new Thread(() =>
            {
                try { player.PlaySync(); }
                catch (Exception) { }
            });
            t.IsBackground = true;
            t.Start();
        }
    }
}
