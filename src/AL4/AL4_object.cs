using System;
using System.Collections.Generic;
using System.Reflection;

namespace AL4
{
	// Kinds of link, as the second argument of new Ref_obj(obj, kind).
	public static class Ref_kind {
		public const int Hl_normal = 0;   // hard link of New(): no reference counted yet
		public const int Hl_weak   = 1;   // weak link: never counted
		public const int Hl_write  = 2;   // hard link of New_nofields(): one reference counted
	}

	// The handle kept in every object-typed field or variable. A hard link counts
	// references in units of two; NONE objects carry -1 and are never counted.
	public class Ref_obj {
		public AL4_object Obj;
		public int Count;
		public Ref_obj(AL4_object obj, int kind) {
			Obj = obj;
			Count = kind == Ref_kind.Hl_write ? 2 : 0;
		}
		bool Counted { get { return Count != -1 && Obj != null && !Obj.Is_NONE_object && Obj.hard_link == this; } }
		internal void Inc_hard() { if (Counted) Count += 2; }
		// Gives up one hard reference; the last one destroys the object.
		public void Ref_dec_hard() {
			if (!Counted) return;
			Count -= 2;
			if (Count <= 0) { Count = 0; Obj.Destroy(); }
		}
		// Releases a structure held by a local: the same as Ref_dec_hard.
		public void Discard_struct() { Ref_dec_hard(); }
		// Hands the object to its owner and gives back the same link.
		public Ref_obj Owned_by(Ref_obj owner) { Obj.Owned_by(owner); return this; }
	}

	public class AL4_object {
		public Ref_obj hard_link;
		public Ref_obj weak_link;
		public AL4_object write;
		public Methods_AL4_object DO;
		public bool Is_NONE_object;
		bool destroyed;
		List<Ref_obj> owned;

		public static AL4_object NoneObj_AL4_object = Make_none();
		static AL4_object Make_none() {
			AL4_object n = new AL4_object();
			n.hard_link = new Ref_obj(n, Ref_kind.Hl_write);
			n.weak_link = new Ref_obj(n, Ref_kind.Hl_weak);
			n.hard_link.Count = -1;
			n.Is_NONE_object = true;
			AL4_object dummy = new AL4_object();
			dummy.hard_link = new Ref_obj(dummy, Ref_kind.Hl_write);
			dummy.weak_link = new Ref_obj(dummy, Ref_kind.Hl_weak);
			dummy.write = dummy;
			n.write = dummy;
			n.DO = new Methods_AL4_object(n);
			dummy.DO = new Methods_AL4_object(dummy);
			return n;
		}

		public AL4_object() { write = this; }

		// dst := src, counting the new reference and releasing the old one.
		public static void Object_assign_hard(ref Ref_obj dst, AL4_object src) {
			Ref_obj old = dst;
			dst = src.hard_link;
			dst.Inc_hard();
			if (old != null) old.Ref_dec_hard();
		}
		// dst := src, taking over the reference that src was created with.
		public static void Object_assign_hard_noincref(ref Ref_obj dst, AL4_object src) {
			Ref_obj old = dst;
			dst = src.hard_link;
			if (old != null && old != dst) old.Ref_dec_hard();
		}
		public static void Object_assign_weak(ref Ref_obj dst, AL4_object src) {
			dst = src.weak_link;
		}

		// The owner keeps one hard reference and gives it up when it is destroyed.
		public void Owned_by(Ref_obj owner) {
			AL4_object o = owner.Obj;
			if (o == null || o.Is_NONE_object || Is_NONE_object || o == this) return;
			if (o.owned == null) o.owned = new List<Ref_obj>();
			o.owned.Add(hard_link);
			hard_link.Inc_hard();
		}

		// Runs once, when the last hard reference goes: DESTRUCT, then Erase
		// releases what the object holds.
		internal void Destroy() {
			if (destroyed || Is_NONE_object) return;
			destroyed = true;
			hard_link.Count = 2;                      // keeps it alive while it is taken down
			try {
				if (DO != null) DO.DESTRUCT();
			} finally {
				try {
					if (DO != null) DO.Erase();
				} finally {
					if (owned != null) { List<Ref_obj> l = owned; owned = null; foreach (Ref_obj r in l) r.Ref_dec_hard(); }
					hard_link.Count = 0;
				}
			}
		}

		// Releases the hard links and object arrays held in the fields.
		internal void Release_fields() {
			for (Type t = GetType(); t != null && t != typeof(AL4_object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.FieldType == typeof(Ref_obj)) {
						Ref_obj r = (Ref_obj)f.GetValue(this);
						if (r == null || r.Obj == null || r.Obj == this || r.Obj.hard_link != r || r.Count == -1) continue;
						f.SetValue(this, r.Obj.NONE_obj_instance() ?? NoneObj_AL4_object.hard_link);
						r.Ref_dec_hard();
					} else if (typeof(ArrayAny).IsAssignableFrom(f.FieldType)) {
						ArrayAny a = (ArrayAny)f.GetValue(this);
						if (a is ArrayObjHard) a.Dispose();
					}
				}
			}
		}

		public virtual AL4_object NONE_base_obj() { return null; }
		public virtual Ref_obj NONE_obj_instance() { return NoneObj_AL4_object.hard_link; }
		public virtual Ref_obj Clone() { return hard_link; }

		//----------------------------------------------------------------- RTTI
		public virtual int RTTI_object_type() { return 0; }
		public virtual int RTTI_object_field_count() { return 0; }
		public virtual string RTTI_object_field_name(int index) { return ""; }
		public virtual int RTTI_object_info_field(int index, int what) { return 0; }
		public virtual string RTTI_object_get_string(int index, int index_in_array) { object v = Field_value(index, index_in_array); return v is string ? (string)v : ""; }
		public virtual bool RTTI_object_get_bool(int index, int index_in_array) { object v = Field_value(index, index_in_array); return v is bool && (bool)v; }
		public virtual byte RTTI_object_get_byte(int index, int index_in_array) { object v = Field_value(index, index_in_array); return v is byte ? (byte)v : (byte)0; }
		public virtual int RTTI_object_get_int(int index, int index_in_array) {
			object v = Field_value(index, index_in_array);
			if (v is int) return (int)v;
			if (v is byte) return (byte)v;
			if (v is long) return (int)(long)v;
			return 0;
		}
		public virtual double RTTI_object_get_real(int index, int index_in_array) {
			object v = Field_value(index, index_in_array);
			if (v is double) return (double)v;
			if (v is float) return (float)v;
			return 0;
		}
		public virtual Ref_obj RTTI_object_get_object(int index, int index_in_array) { return Field_value(index, index_in_array) as Ref_obj; }
		public virtual bool RTTI_object_set_bool(int index, bool v, int index_in_array) { return Set_field_value(index, v, index_in_array); }
		public virtual bool RTTI_object_set_byte(int index, byte v, int index_in_array) { return Set_field_value(index, v, index_in_array); }
		public virtual bool RTTI_object_set_int(int index, int v, int index_in_array) { return Set_field_value(index, v, index_in_array); }
		public virtual bool RTTI_object_set_real(int index, double v, int index_in_array) { return Set_field_value(index, v, index_in_array); }
		public virtual bool RTTI_object_set_string(int index, string v, int index_in_array) { return Set_field_value(index, v, index_in_array); }
		public virtual bool RTTI_object_set_object(int index, Ref_obj v, int index_in_array) { return Set_field_value(index, v, index_in_array); }
		public virtual void RTTI_object_field_array_insert(int index, int pos) {
			ArrayAny a = Field(index, out _) as ArrayAny;
			if (a != null) a.Insert_default(pos);
		}
		public virtual void RTTI_object_field_array_delete(int index, int pos, int count) {
			ArrayAny a = Field(index, out _) as ArrayAny;
			if (a != null && count > 0) a.Delete_range(pos, pos + count - 1);
		}
		public virtual void RTTI_object_field_array_allocate(int index, int count) {
			ArrayAny a = Field(index, out _) as ArrayAny;
			if (a != null) a.Allocate(count);
		}

		// The field an RTTI index names: F_<name> on classes, f_<name> on records.
		internal object Field(int index, out FieldInfo fi) {
			string name = RTTI_object_field_name(index);
			fi = null;
			if (name == "") return null;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
			fi = GetType().GetField("F_" + name, all) ?? GetType().GetField("f_" + name, all) ?? GetType().GetField(name, all);
			return fi == null ? null : fi.GetValue(fi.IsStatic ? null : this);
		}
		object Field_value(int index, int index_in_array) {
			object v = Field(index, out _);
			ArrayAny a = v as ArrayAny;
			return a != null ? a.Get_item(index_in_array) : v;
		}
		bool Set_field_value(int index, object value, int index_in_array) {
			FieldInfo fi;
			object v = Field(index, out fi);
			if (fi == null) return false;
			AL4_object target = fi.IsStatic ? null : write;
			ArrayAny a = v as ArrayAny;
			if (a != null) return a.Set_item(index_in_array, value);
			try {
				if (value is Ref_obj) {
					if (fi.FieldType != typeof(Ref_obj)) return false;
					Ref_obj r = (Ref_obj)fi.GetValue(target);
					Ref_obj n = (Ref_obj)value;
					if (r != null && r.Obj != null && r.Obj.weak_link == r) Object_assign_weak(ref r, n.Obj); else Object_assign_hard(ref r, n.Obj);
					fi.SetValue(target, r);
				} else fi.SetValue(target, Convert.ChangeType(value, fi.FieldType));
				return true;
			} catch (InvalidCastException) { return false; } catch (FormatException) { return false; } catch (OverflowException) { return false; }
		}

		//--------------------------------------------------------- class registry
		// Type codes: 1 BOOL, 2 BYTE, 3 INT, 4 REAL, 5 STR; a class answers with its
		// RTTI_object_type less one; an enumeration with the code its fields carry.
		static readonly string[] Simple_types = { "", "BOOL", "BYTE", "INT", "REAL", "STR" };
		static Dictionary<int, Type> classes;
		static Dictionary<int, string[]> enums;
		static Dictionary<int, List<int>> class_enums;
		static Dictionary<int, Type> Classes { get { if (classes == null) Build_registry(); return classes; } }
		static void Build_registry() {
			classes = new Dictionary<int, Type>();
			enums = new Dictionary<int, string[]>();
			class_enums = new Dictionary<int, List<int>>();
			List<AL4_object> nones = new List<AL4_object>();
			foreach (Type t in typeof(AL4_object).Assembly.GetTypes()) {
				if (!typeof(AL4_object).IsAssignableFrom(t) || t.IsAbstract || t == typeof(AL4_object)) continue;
				FieldInfo none = t.GetField("NoneObj_" + t.Name, BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
				AL4_object n = none == null ? null : none.GetValue(null) as AL4_object;
				if (n == null || n.GetType() != t) continue;
				nones.Add(n);
				int code = n.RTTI_object_type() - 1;
				bool own = t.GetMethod("RTTI_object_type", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null;
				if (own && code >= Simple_types.Length && !classes.ContainsKey(code)) classes[code] = t;
			}
			// Enumerations: the byte fields whose code is no type, named by the
			// Names_E_<name> table of the class that best fits the field's name.
			foreach (AL4_object n in nones) {
				int cls = n.RTTI_object_type() - 1;
				for (int i = 0; i < n.RTTI_object_field_count(); i++) {
					int code = n.RTTI_object_info_field(i, 0);
					if (code < Simple_types.Length || classes.ContainsKey(code)) continue;
					FieldInfo fi;
					n.Field(i, out fi);
					if (fi == null || fi.FieldType != typeof(byte)) continue;
					if (!enums.ContainsKey(code)) enums[code] = Names_table(fi.DeclaringType, RTTI_name_of(fi));
					List<int> l;
					if (!class_enums.TryGetValue(cls, out l)) class_enums[cls] = l = new List<int>();
					if (!l.Contains(code)) l.Add(code);
				}
			}
		}
		static string RTTI_name_of(FieldInfo fi) { return fi.Name.Length > 2 && fi.Name[1] == '_' ? fi.Name.Substring(2) : fi.Name; }
		static string[] Names_table(Type t, string field) {
			string[] best = new string[0];
			int best_len = 0;
			for (; t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
					if (!f.Name.StartsWith("Names_E_") || f.FieldType != typeof(string[])) continue;
					string e = f.Name.Substring(8);
					bool fits = field.EndsWith(e, StringComparison.OrdinalIgnoreCase) || e.EndsWith(field, StringComparison.OrdinalIgnoreCase);
					if (fits && e.Length > best_len && f.GetValue(null) != null) { best = (string[])f.GetValue(null); best_len = e.Length; }
				}
			return best;
		}
		static Type Class_of(int type) { Type t; return Classes.TryGetValue(type, out t) ? t : null; }
		static int Code_of(Type t) { foreach (KeyValuePair<int, Type> kv in Classes) if (kv.Value == t) return kv.Key; return 0; }

		public static string RTTI_type_name(int type, byte flags) {
			if (type >= 0 && type < Simple_types.Length) return Simple_types[type];
			Type t = Class_of(type);
			if (t == null) return "";
			return t.Name.StartsWith("C_") ? t.Name.Substring(2) : t.Name;
		}
		// The kinds of C_RTTI: 0 BOOL, 1 BYTE, 2 INT, 3 REAL, 4 STR, 5 ENUM, 6 RECORD, 7 OBJECT.
		public static int RTTI_type_kind(int type) {
			if (type > 0 && type < Simple_types.Length) return type - 1;
			Type t = Class_of(type);
			if (t != null) return typeof(Structure_any).IsAssignableFrom(t) ? 6 : 7;
			return enums.ContainsKey(type) ? 5 : 0;
		}
		public static int RTTI_count_classes() { return Classes.Count; }
		public static int RTTI_base_class(int type) {
			Type t = Class_of(type);
			return t == null ? 0 : Code_of(t.BaseType);
		}
		public static void RTTI_class_records(int cls, ArrayInt result) {
			Type t = Class_of(cls);
			if (t == null) return;
			foreach (KeyValuePair<int, Type> kv in Classes)
				if (kv.Value.DeclaringType == t && typeof(Structure_any).IsAssignableFrom(kv.Value)) result.Add(kv.Key);
		}
		public static void RTTI_class_enums(int cls, ArrayInt result) {
			List<int> l;
			if (Classes != null && class_enums.TryGetValue(cls, out l)) foreach (int e in l) result.Add(e);
		}
		static string[] Enum_of(int en) { string[] e; return Classes != null && enums.TryGetValue(en, out e) ? e : new string[0]; }
		public static string RTTI_enum_item(int en, int i) { string[] e = Enum_of(en); return i >= 0 && i < e.Length ? e[i].Trim('\'') : ""; }
		public static int RTTI_enum_count(int en) { return Enum_of(en).Length; }
	}

	// The method table of an object.
	public class Methods_AL4_object {
		public AL4_object This_obj;
		// Each method table hides it with its own typed THIS (public new C_X THIS).
		public AL4_object THIS { get { return This_obj; } }
		public Ref_obj hard_link { get { return This_obj.hard_link; } }
		public Methods_AL4_object() { }
		public Methods_AL4_object(AL4_object obj_this) { This_obj = obj_this; }
		public virtual void CONSTRUCT() { }
		public virtual void DESTRUCT() { }
		// Releases what the object holds when it dies.
		public virtual void Erase() { This_obj.Release_fields(); }
	}

	// Base of the records (St_*): values copied with Clone.
	public class Structure_any : AL4_object {
		// Moves the record out of r: its reference goes with the result, r is left NONE.
		public static Ref_obj Dismiss_structure(ref Ref_obj r) {
			Ref_obj result = r;
			if (result.Count > 0) result.Count -= 2;
			r = result.Obj.NONE_obj_instance();
			return result;
		}
		// Moves item i out of the array; the slot keeps the array's NONE item.
		public static Ref_obj Dismiss_array_item(ArrayObjHard a, int i) {
			return a.Take(i);
		}
	}

	public class Box<T> { public T Value; }

	public class TooDeepRecursionException : Exception {
		public TooDeepRecursionException() : base("Too deep recursion") { }
	}

	// Thrown to unwind an operation the user cancelled.
	public class Stop : Exception {
		public Stop(string message) : base(message) { }
	}

	// The callback that check_long_operation hands on to.
	public abstract class AL4_handler {
		public abstract void Handler();
	}

	// Type codes of the RTTI (RTTI_object_info_field(i, 0)).
	// A fixed array of characters (DATA) answers as a string (5), array 1, fixed 1, public 1.
	public enum TAL4_RTTI { Char = 1, Fix_array = 5 }

	public static class AL4_constants {
		public static class C_Form_el {
			public static class C_Form_easing_mode_el { public const byte idc_none = 0; }
		}
		public static class C_Config_el { public const byte idc_current_and_all_parents = 2; }
		public static class C_String_functions_el { public const byte idc_UTF_8 = 2; }
	}
}
