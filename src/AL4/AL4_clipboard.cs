using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AL4;

namespace AL4_project   // C_Clipboard reaches it without "using AL4"
{
	// Text and file lists on the system clipboard, for C_Clipboard.
	public static class AL4_clipboard
	{
		// Another program can hold the Windows clipboard for a moment; the call is tried again.
		static T retry<T>(Func<T> f, T failed) {
			for(int i = 0; ; i++) {
				try { return f(); }
				catch(ExternalException) { if(i>=4) return failed; Thread.Sleep(50); }
			}
		}
		public static string Get_text_from_clipboard() {
			return retry(() => Clipboard.ContainsText() ? Clipboard.GetText() : "", "");
		}
		public static void Set_text_to_clipboard(string t) {
			retry(() => { if(t=="") Clipboard.Clear(); else Clipboard.SetText(t); return true; }, false);
		}
		public static bool Is_text_in_clipboard() {
			return retry(() => Clipboard.ContainsText(), false);
		}

		// The operation byte is C_Clipboard.Names_E_file_drop_op: 0 COPY, 1 MOVE; on the clipboard
		// it is the "Preferred DropEffect" (DROPEFFECT_MOVE 2, copy otherwise).
		const string drop_effect = "Preferred DropEffect";
		public static byte Get_files_from_clipboard(ArrayStr paths) {
			paths.Clear();
			if(!Clipboard.ContainsFileDropList()) return 0;
			foreach(string p in Clipboard.GetFileDropList()) paths.Add(p);
			MemoryStream effect = Clipboard.GetData(drop_effect) as MemoryStream;
			if(effect!=null && effect.Length>=4) {
				byte[] b = new byte[4];
				effect.Position = 0;
				effect.Read(b, 0, 4);
				if((BitConverter.ToInt32(b, 0) & 2)!=0) return 1;
			}
			return 0;
		}
		public static void Files_to_clipboard(ArrayStr paths, byte op) {
			StringCollection files = new StringCollection();
			for(int i = 0; i<paths.Count; i++) files.Add(paths.get_str(i));
			DataObject d = new DataObject();
			d.SetFileDropList(files);
			d.SetData(drop_effect, new MemoryStream(BitConverter.GetBytes(op==1 ? 2 : 5)));   // move, or copy+link as Explorer writes a copy
			Clipboard.SetDataObject(d, true);
		}
		public static bool Clipboard_has_files() {
			return Clipboard.ContainsFileDropList();
		}
	}
}
