using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace AL4
{
	// Globals and helpers of the AL4 runtime.
	public static class AL4_system
	{
		// Depth of AL4 calls; every method checks it against Max_recursion_deep.
		public static long Recursion_counter;
		public static long Max_recursion_deep = 3000;

		// Loops spend this budget; when it runs out they call check_long_operation.
		public const int Activity_budget = 1000;
		public static int global_activity_counter = Activity_budget;
		public static AL4_handler Long_operation_handler;
		public static void check_long_operation() {
			global_activity_counter = Activity_budget;
			if (Long_operation_handler != null) Long_operation_handler.Handler();
		}

		// Where Any_exception reports; the start points it at a message box.
		public static Action<Exception> Exception_report = e => Console.Error.WriteLine(e);
		public static void Any_exception(Exception e) {
			if (Exception_report != null) Exception_report(e);
		}

		// Label tables: Localize_str[k + C_X.First_localize_item]; the start fills them.
		public static string[] Localize_str = new string[0];
		public static string[] Localize_name = new string[0];
		public static byte[] App_icon = new byte[0];

		public static void Write(string s) { Console.Write(s); }

		//---------------------------------------------------------------- strings
		// One character at i, or "" outside the string.
		public static string Single_symbol(string s, int i) {
			return s != null && i >= 0 && i < s.Length ? s[i].ToString() : "";
		}
		public static string Change_single_symbol(string s, int i, string c) {
			if (i < 0 || i >= s.Length) return s;
			return s.Substring(0, i) + c + s.Substring(i + 1);
		}
		// Characters from..to, both included, clamped to the string.
		public static string Substring(string s, int from, int to) {
			if (s == null) return "";
			if (from < 0) from = 0;
			if (to > s.Length - 1) to = s.Length - 1;
			return to < from ? "" : s.Substring(from, to - from + 1);
		}
		public static int Find_str(string s, string sub) { return s.IndexOf(sub, StringComparison.Ordinal); }
		public static int Length(string s) { return s.Length; }
		public static bool Contains(string s, string sub) { return s.IndexOf(sub, StringComparison.Ordinal) >= 0; }
		// 0 when s[from..to] equals t.
		public static int CompareSubstrWithStr(string s, int from, int to, string t) {
			if (from < 0 || to >= s.Length || to - from + 1 != t.Length) return 1;
			return string.CompareOrdinal(s, from, t, 0, t.Length);
		}
		public static int CompareSubstrings(string s1, string s2, int from1, int to1, int from2, int to2) {
			if (from1 < 0 || from2 < 0 || to1 >= s1.Length || to2 >= s2.Length || to1 - from1 != to2 - from2) return 1;
			return string.CompareOrdinal(s1, from1, s2, from2, to1 - from1 + 1);
		}
		public static string ToUpper1(string s) { return s.ToUpperInvariant(); }
		public static string ToLower1(string s) { return s.ToLowerInvariant(); }
		// Wildcards: * or % any run of characters, ? or _ one character.
		public static bool like_str(string s, string pattern) { return Like(s, 0, pattern, 0); }
		static bool Like(string s, int i, string p, int j) {
			for (; j < p.Length; j++, i++) {
				char c = p[j];
				if (c == '*' || c == '%') {
					for (int k = i; k <= s.Length; k++) if (Like(s, k, p, j + 1)) return true;
					return false;
				}
				if (i >= s.Length || (c != '?' && c != '_' && c != s[i])) return false;
			}
			return i == s.Length;
		}
		public static char Character_8(int code) { return (char)(code & 0xFF); }

		public static string Str(int v) { return v.ToString(CultureInfo.InvariantCulture); }
		public static string Str(long v) { return v.ToString(CultureInfo.InvariantCulture); }
		public static string Str(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }
		public static string Str(bool v) { return v ? "TRUE" : "FALSE"; }
		// The integer at the start of s; 0 when there is none.
		public static int Int(string s) {
			int i = 0, r = 0;
			s = s.Trim();
			bool neg = s.StartsWith("-");
			if (neg || s.StartsWith("+")) i = 1;
			for (; i < s.Length && s[i] >= '0' && s[i] <= '9'; i++) r = unchecked(r * 10 + (s[i] - '0'));
			return neg ? -r : r;
		}

		//---------------------------------------------------------------- numbers
		public static double Safe_div(double a, double b) { return b == 0 ? 0 : a / b; }
		public static int Safe_div_int(int a, int b) { return b == 0 ? 0 : a / b; }
		public static int Safe_rest(int a, int b) { return b == 0 ? 0 : a % b; }
		// A real taken as an integer drops its fraction (M_mod and the editor's mouse rows count on it)
		public static int RealAsInt(double d) { return (int)d; }
		public static int imax(int a, int b) { return a > b ? a : b; }
		public static long imax(long a, long b) { return a > b ? a : b; }
		public static int imin(int a, int b) { return a < b ? a : b; }
		public static long imin(long a, long b) { return a < b ? a : b; }
		public static int ShiftLeft(int v, int n) { return (int)((uint)v << n); }
		public static int ShiftRight(int v, int n) { return (int)((uint)v >> n); }
		public static int EnumAsInt(byte e) { return e; }
		public static bool ArrayContains<T>(T[] a, T v) { return Array.IndexOf(a, v) >= 0; }

		//---------------------------------------------------------------- objects
		public static bool Is_none(Ref_obj r) { return r.Obj.Is_NONE_object; }
		// r when it holds an object of the class of none_of_class, else none_of_class.
		public static Ref_obj As_obj(Ref_obj r, Ref_obj none_of_class) {
			return none_of_class.Obj.GetType().IsInstanceOfType(r.Obj) && !r.Obj.Is_NONE_object ? r : none_of_class;
		}
	}

	// Open streams of C_File_stream, by handle; slot 0 stays unused.
	public static class NATIVE_File_stream {
		public static List<Stream> All_streams = new List<Stream> { null };
	}

	public static class NATIVE_String_functions {
		public static void Do_unicode16_to_ansi(string src, ArrayByte dst) {
			dst.Clear();
			foreach (byte b in Encoding.Default.GetBytes(src)) dst.Add(b);
		}
		public static string Do_oem_to_string(string src) {
			Encoding oem;
			try { oem = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage); } catch (Exception) { return src; }
			byte[] b = new byte[src.Length];
			for (int i = 0; i < src.Length; i++) b[i] = (byte)src[i];
			return oem.GetString(b);
		}
	}
}
