/*
 * Describes a directory dialog class to a reflection layer and forwards dialog calls to AL4Form.
 * Through the RTTI overrides it exposes one field, DATA; every setter refuses writes and the
 * getter returns an empty string. New builds an instance with hard and weak links and a write
 * target that is the instance itself, and New_owned then assigns an owner.
 * init_class_C_AL4_dir_dialog creates the NONE object and a dummy object. M_Execute goes through
 * M_Show_dir_dialog, which reads two handles and passes them to AL4Form.
 */
using AL4;

namespace AL4_project
{
	public class C_AL4_dir_dialog : AL4_object
	{
		public static int First_localize_item = 0;
		public static C_AL4_dir_dialog NoneObj_C_AL4_dir_dialog;
		public static C_AL4_dir_dialog DummyObj_C_AL4_dir_dialog;
		public static FixAStr DATA = new FixAStr(new string[] { "" });
		//----------------------------------------------------------
		public override int RTTI_object_type() { return 102; }
		public override int RTTI_object_field_count() { return 1; }
		/// <summary>
		/// Index 0 is the only field; any other index yields an empty name.
		/// </summary>
		public override string RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0: return "DATA";
			}
			return "";
		}
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index)
			{
				case 0: switch (What)
					{ case 0 : return 5; case 1 : return 1; case 2 : return 1; case 3 : return 1; case 4 : return DATA.Count; }
					break;
			}
			return 0;
		}
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{

				case 0: return "";
			}
			return "";
		}
		/// <summary>
		/// Each setter returns false for every index, so no field can be written through RTTI.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch (index)
			{


				case 0: return false;
			}
			return false;
		}
		public override bool RTTI_object_set_int(int index, int Value, int Index_in_array)
		{
			switch (index)
			{

				case 0: return false;
			}
			return false;
		}
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index)
			{

				case 0: return false;
			}
			return false;
		}
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index)
			{

				case 0: return false;
			}
			return false;
		}
		/// <summary>
		/// The cast throws if base.write holds an object of another type.
		/// </summary>
		public new C_AL4_dir_dialog Write { get { return (C_AL4_dir_dialog)base.write; } set { base.write = value; } }
		public static Ref_obj New()
		{
			C_AL4_dir_dialog Result = new C_AL4_dir_dialog();
			// Only the hard link is returned; the weak link stays on the object.
			Result.hard_link = new Ref_obj(Result, 2 - 2);
			Result.weak_link = new Ref_obj(Result, 3 - 2);
			Result.Write = Result;
			Do_init_fields(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields(C_AL4_dir_dialog Result)
		{
		}
		/// <summary>
		/// Like New, but skips Do_init_fields and passes a different second argument to the hard
		/// link.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_AL4_dir_dialog Result = new C_AL4_dir_dialog();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 3 - 2);
			Result.Write = Result;
			return Result.hard_link;
		}
		public static Ref_obj New_owned(Ref_obj owner)
		{
			// The object is fully built by New before the owner is assigned.
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		//----------------------------------------------------------
		public static void init_class_C_AL4_dir_dialog()
		{
			// Must run before NONE_obj_instance is called, because that reads this field, which is
			// null until then.
			NoneObj_C_AL4_dir_dialog = (C_AL4_dir_dialog)New_nofields().Obj;

			NoneObj_C_AL4_dir_dialog.hard_link.Count = -1;
			NoneObj_C_AL4_dir_dialog.Is_NONE_object = true;
			DummyObj_C_AL4_dir_dialog = (C_AL4_dir_dialog)New_nofields().Obj;
			// The NONE object's write target is the dummy rather than itself.
			NoneObj_C_AL4_dir_dialog.write = DummyObj_C_AL4_dir_dialog;
			// Both objects get Noneclass method objects, whose Erase does nothing.
			NoneObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(NoneObj_C_AL4_dir_dialog);
			DummyObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(DummyObj_C_AL4_dir_dialog);

		}
		public override AL4_object NONE_base_obj()
		{
			return null;
		}
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_AL4_dir_dialog.hard_link;
		}
		public new Methods_C_AL4_dir_dialog Do { get { return (Methods_C_AL4_dir_dialog)DO; } }
		public C_AL4_dir_dialog()
		{
			// Each instance gets its own method object; Do casts DO back to this type.
			DO = new Methods_C_AL4_dir_dialog(this);
		}
public static int M_Create_dir_dialog(int X_F, Ref_obj X_D)
	{
		var R = 0;
		R = AL4Form.Do_Create_dir_dialog(X_F, X_D);
		return (R);
	}
public static bool M_Execute(Ref_obj X_D)
	{
		var R = false;
		// Execute does nothing beyond showing the dialog.
		R = M_Show_dir_dialog(X_D);
		return (R);
	}
public static bool M_Show_dir_dialog(Ref_obj X_C)
	{
		int X_F = 0;
		int X_E = 0;
		// X_C must hold a C_Control whose F_Form_ holds a C_Form, or a cast throws; the control
		// handle goes first, then the form handle.
		X_F = ((C_Control)X_C.Obj).F_Handle;
		X_E = ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle;
		return AL4Form.Do_Show_dir_dialog(X_F,X_E);
	}
	}
	//======================================================
	public class Noneclass_C_AL4_dir_dialog : Methods_C_AL4_dir_dialog
	{
		public Noneclass_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) : base(obj_this) { }
		public override void Erase()
		{
		}
	}

}
