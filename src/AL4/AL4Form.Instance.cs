using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AL4_project;

namespace AL4
{
	// Single-instance registration of AL4Form. A named Mutex does not reach other processes under
	// Mono, so the first instance holds a lock on a file named after the program's unique name and
	// listens on a loopback TCP port written in that file; a later instance sends its command line
	// to that port and ends. The running instance takes it as its parameters (System_functions,
	// which C_System_functions.M_Parameter reads) and runs the main form's M_command (event COMMAND).
	public partial class AL4Form
	{
		const long        lock_position = 1024;   // locked byte, apart from the port text (Windows locks are mandatory)
		static FileStream instance_lock;
		static TcpListener instance_listener;
		static Ref_obj    running_main_form;

		public static bool register_instance(string unique, string cmd_line) {
			string dir = Environment.GetEnvironmentVariable("XDG_RUNTIME_DIR");
			if(string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) dir = Path.GetTempPath();
			// One instance for each user and display (an X session, as Windows has one per session)
			string display = (Environment.GetEnvironmentVariable("DISPLAY") ?? "").Replace(':', '_').Replace('/', '_');
			string path = Path.Combine(dir, unique+"-"+Environment.UserName+display+".instance");
			FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			try {
				fs.Lock(lock_position, 1);
			} catch(IOException) {
				// Another instance runs: hand it the command line and end this one
				fs.Dispose();
				if(send_to_running_instance(path, cmd_line)) Environment.Exit(0);
				return false;
			}
			instance_lock = fs;
			instance_listener = new TcpListener(IPAddress.Loopback, 0);
			instance_listener.Start();
			byte[] port = Encoding.ASCII.GetBytes(((IPEndPoint)instance_listener.LocalEndpoint).Port.ToString());
			fs.SetLength(0);
			fs.Write(port, 0, port.Length);
			fs.Flush();
			Thread t = new Thread(listen_for_instances);
			t.IsBackground = true;
			t.Name = "Single instance";
			t.Start();
			return true;
		}

		// The running instance may be just starting and not yet have written its port.
		static bool send_to_running_instance(string path, string cmd_line) {
			for(int attempt = 0; attempt<20; attempt++) {
				try {
					string text;
					using(FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using(StreamReader r = new StreamReader(fs, Encoding.ASCII))
						text = r.ReadToEnd().Trim();
					int port;
					if(int.TryParse(text, out port) && port>0) {
						using(TcpClient c = new TcpClient()) {
							c.Connect(IPAddress.Loopback, port);
							// The command line C_Single_instance joins with spaces is this process's
							// parameter list: it goes as the list, so a path with spaces stays whole
							List<string> own = new List<string>();
							for(int i = 0; i<C_System_functions.M_Count_param(); i++) own.Add(C_System_functions.M_Parameter(i));
							string payload = (cmd_line==string.Join(" ", own)) ? "\0"+string.Join("\0", own) : cmd_line;
							byte[] data = Encoding.UTF8.GetBytes(payload);
							using(NetworkStream ns = c.GetStream()) ns.Write(data, 0, data.Length);
						}
						return true;
					}
				} catch(IOException) {
				} catch(SocketException) { }
				Thread.Sleep(100);
			}
			return false;
		}

		static void listen_for_instances() {
			TcpListener l = instance_listener;
			while(true) {
				string cmd_line;
				try {
					using(TcpClient c = l.AcceptTcpClient())
					using(StreamReader r = new StreamReader(c.GetStream(), Encoding.UTF8))
						cmd_line = r.ReadToEnd();
				} catch(SocketException) { return; }       // unregister_instance stopped the listener
				catch(ObjectDisposedException) { return; }
				catch(IOException) { continue; }
				AL4Form main = main_window();
				if(main==null || !main.IsHandleCreated) continue;
				main.BeginInvoke((Action)(() => command_received(cmd_line)));
			}
		}
		static AL4Form main_window() {
			if(running_main_form==null) return null;
			return descriptor(((C_Form)running_main_form.Obj).F_Handle) as AL4Form;
		}

		// Parameters are separated by spaces; double quotes keep a parameter with spaces together.
		static string[] split_command_line(string s) {
			List<string> r = new List<string>();
			StringBuilder cur = new StringBuilder();
			bool quoted = false, any = false;
			foreach(char ch in s) {
				if(ch=='"') { quoted = !quoted; any = true; continue; }
				if(ch==' ' && !quoted) {
					if(any) r.Add(cur.ToString());
					cur.Length = 0;
					any = false;
					continue;
				}
				cur.Append(ch);
				any = true;
			}
			if(any) r.Add(cur.ToString());
			return r.ToArray();
		}

		static void command_received(string cmd_line) {
			AL4Form main = main_window();
			if(main==null || main.destroyed) return;
			// The parameters C_System_functions.M_Parameter and M_Count_param read
			System_functions.parameters = new List<string>((cmd_line.Length>0 && cmd_line[0]=='\0') ? cmd_line.Substring(1).Split('\0') : split_command_line(cmd_line));
			if(main.WindowState==FormWindowState.Minimized) main.WindowState = FormWindowState.Normal;
			main.Activate();
			Run_event(main, 26, null, (Action<C_Form>)(f => f.Do.M_command()));
		}

		public static void unregister_instance() {
			if(instance_listener!=null) { instance_listener.Stop(); instance_listener = null; }
			if(instance_lock!=null) {
				try { instance_lock.Unlock(lock_position, 1); } catch(IOException) { }
				instance_lock.Dispose();
				instance_lock = null;
			}
		}
		public static void main_form_running(Ref_obj main_form) {
			running_main_form = main_form;
		}
	}
}
