using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
	// The start of the IDE: the command line, the label tables and the classes,
	// then the screen and the IDE's main window, run until the window closes.
	public static class IDE_AL4_start
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Set_parameters(Application.ExecutablePath, args);
			AL4_system.Exception_report = e => MessageBox.Show(e.Message, "IDE_AL4", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Init_classes();
			Ref_obj screen = Start_screen();
			Ref_obj ide = Start_ide(screen);
			try {
				((C_Screen)screen.Obj).Do.M_Run(ide);
			} finally {
				ide.Ref_dec_hard();
				screen.Ref_dec_hard();
			}
		}

		// The command line: the program, then the arguments. A file named relative to the working
		// folder is given by its full path, as the shell hands it: the IDE saves in place only a
		// path with a folder, and a running instance handed the line has a working folder of its own.
		public static void Set_parameters(string program, string[] args)
		{
			System_functions.parameters = new List<string> { program };
			System_functions.parameters.AddRange(args.Select(a => File.Exists(a) ? Path.GetFullPath(a) : a));
		}

		// Fills the label tables and calls every init_class_*, base classes first.
		public static void Init_classes()
		{
			Localize_defaults.M_Fill_label_tables();
			var inits = typeof(IDE_AL4_start).Assembly.GetTypes()
				.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
				.Where(m => m.Name.StartsWith("init_class_") && m.GetParameters().Length == 0)
				.OrderBy(m => Depth(m.DeclaringType));
			foreach (MethodInfo m in inits) m.Invoke(null, null);
			// The NONE and dummy objects are made without fields; once every class has
			// its NONE object, their fields are set to the NONE objects of their classes.
			foreach (Type t in typeof(IDE_AL4_start).Assembly.GetTypes()) {
				MethodInfo init = t.GetMethod("Do_init_fields", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { t }, null);
				if (init == null) continue;
				foreach (string name in new[] { "NoneObj_", "DummyObj_" }) {
					FieldInfo f = t.GetField(name + t.Name, BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
					object o = f == null ? null : f.GetValue(null);
					if (o != null) init.Invoke(null, new[] { o });
				}
			}
		}
		static int Depth(Type t) { int d = 0; for (; t != null; t = t.BaseType) d++; return d; }

		// The screen: one instance takes every start, unless /open asks for a separate one.
		public static Ref_obj Start_screen()
		{
			Ref_obj screen = C_Screen.NoneObj_C_Screen.hard_link;
			AL4_object.Object_assign_hard(ref screen, C_Optional_single_instance.New().Obj);
			((C_Single_instance)screen.Obj.write).F_Unique = "IDE_AL4";
			((C_Screen)screen.Obj).Do.CONSTRUCT();
			return screen;
		}

		// The IDE's main window on the screen; its CONSTRUCT reads the command line.
		public static Ref_obj Start_ide(Ref_obj screen)
		{
			Ref_obj ide = C_Ide_al4.NoneObj_C_Ide_al4.hard_link;
			AL4_object.Object_assign_hard(ref ide, C_Ide_al4.New().Obj);
			AL4_object.Object_assign_weak(ref ((C_Form)ide.Obj.write).F_Screen_, screen.Obj);
			((C_Ide_al4)ide.Obj).Do.CONSTRUCT();
			return ide;
		}
	}
}
