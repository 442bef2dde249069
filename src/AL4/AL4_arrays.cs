/*
 * Provides array types over a List<T>, with typed get/set accessors for strings, integers, reals,
 * booleans, bytes and object links. ArrayOf<T> keeps the list, a start offset and a length: a
 * length of -1 means the array owns the list and can grow, while any set length fixes the size. A
 * slice constructor shares the source's list, so writes through the slice land in the source.
 * Reads outside the range return a per-type default item, and the Took/Released hooks let object
 * arrays count a hard reference per stored link. Slices can be collected in a temp list and later
 * disposed together with release_temp_lists.
 */
using System;
using System.Collections.Generic;

namespace AL4
{
	// Base of all arrays. A fixed array made from a slice of another one is a view:
	// what is written through it lands in the source.
	public abstract class ArrayAny {
		public static List<ArrayAny> allocate_list_temps() { return new List<ArrayAny>(); }
		/// <summary>
		/// A null list is ignored. For a slice, Dispose runs Clear, which only detaches the slice
		/// and leaves the source's items in place.
		/// </summary>
		public static void release_temp_lists(List<ArrayAny> temps) {
			if (temps == null) return;
			foreach (ArrayAny a in temps) a.Dispose();
			temps.Clear();
		}
		public static void clear_list_temps(List<ArrayAny> temps) { release_temp_lists(temps); }

		public abstract int Count { get; }
		public abstract void Clear();
		public virtual void Dispose() { Clear(); }
		// Deletes the items from..to, both included; the range is clamped to the array.
		public abstract void Delete_range(int from, int to);
		/// <summary>
		/// A long end is capped at int.MaxValue, then clamped to Count-1 by the int overload, so a
		/// value such as 5000000000 deletes through the last item.
		/// </summary>
		public void Delete_range(int from, long to) { Delete_range(from, (int)Math.Min(to, int.MaxValue)); }
		internal abstract object Get_item(int i);
		internal abstract bool Set_item(int i, object v);
		internal abstract void Insert_default(int pos);
		internal abstract void Allocate(int count);
	}

	public abstract class ArrayOf<T> : ArrayAny {
		protected List<T> items;
		protected int start;
		protected int length = -1;        // -1: the array owns items and grows
		/// <summary>
		/// True for every fixed-size array, including one built with a count, not only for slices,
		/// so Add, Insert, Delete_range and Allocate do nothing on any of them.
		/// </summary>
		protected bool Is_view { get { return length >= 0; } }

		protected ArrayOf() { items = new List<T>(); }
		/// <summary>
		/// The values are copied into a new list, and fixed_size freezes its length at the number
		/// of values given.
		/// </summary>
		protected ArrayOf(IEnumerable<T> values, bool fixed_size) {
			items = new List<T>(values);
			if (fixed_size) length = items.Count;
		}
		protected ArrayOf(int n) {
			items = new List<T>(n);
			for (int i = 0; i < n; i++) items.Add(Default_item);
			length = n;
		}
		// A view onto src[from..to].
		protected ArrayOf(ArrayOf<T> src, int from, int to) {
			// Only the slice bounds are clamped. For a source of 5 items, (-2, 10) gives from 0,
			// to 4 and length 5, while (7, 4) gives length 0.
			from = Math.Max(from, 0);
			to = Math.Min(to, src.Count - 1);
			// Start and length are fixed when the slice is built, so later inserts or deletes in
			// the source change which items the slice sees.
			items = src.items;
			start = src.start + from;
			length = Math.Max(to - from + 1, 0);
		}

		protected virtual T Default_item { get { return default(T); } }
		/// <summary>
		/// Returns a copy of just the visible items, starting at start.
		/// </summary>
		internal List<T> Items() { return items.GetRange(start, Count); }
		/// <summary>
		/// Took runs before an item is stored and Released after one leaves the array. Here both do
		/// nothing; object arrays use them for reference counts.
		/// </summary>
		protected virtual void Took(T v) { }
		protected virtual void Released(T v) { }

		public override int Count { get { return length >= 0 ? length : items.Count - start; } }
		/// <summary>
		/// Out of range yields the default item, so reading past the end of a string array gives
		/// "".
		/// </summary>
		protected T Get(int i) { return i >= 0 && i < Count ? items[start + i] : Default_item; }
		protected void Set(int i, T v) {
			if (i < 0) return;
			// An owning array pads itself up to i: with Count 2, Set(4, v) adds defaults at 2, 3
			// and 4 and then overwrites 4. Padding does not go through Took.
			if (i >= Count) {
				if (Is_view) return;
				while (items.Count <= i) items.Add(Default_item);
			}
			// Took runs before Released, so when the slot already holds the same link, its count
			// rises before it falls.
			Took(v);
			T old = items[start + i];
			items[start + i] = v;
			Released(old);
		}
		public T this[int i] { get { return Get(i); } set { Set(i, value); } }
		public void Add(T v) {
			if (Is_view) return;
			Took(v);
			items.Add(v);
		}
		public void Insert(int i, T v) {
			if (Is_view) return;
			// The position is clamped to 0..Count, so Insert(99, v) on 3 items appends at index 3.
			i = Math.Max(0, Math.Min(i, Count));
			Took(v);
			items.Insert(start + i, v);
		}
		public void Delete(int i) { Delete_range(i, i); }
		public override void Delete_range(int from, int to) {
			if (Is_view) return;
			from = Math.Max(from, 0);
			to = Math.Min(to, Count - 1);
			if (to < from) return;
			// The removed items are copied before RemoveRange so that each one can still be passed
			// to Released afterwards.
			List<T> gone = items.GetRange(start + from, to - from + 1);
			items.RemoveRange(start + from, to - from + 1);
			foreach (T v in gone) Released(v);
		}
		public override void Clear() {
			// A slice is emptied by giving it its own empty list, which detaches it without
			// touching the source.
			if (Is_view) { items = new List<T>(); start = 0; length = 0; return; }
			Delete_range(0, int.MaxValue);
		}
		public void Swap(int i, int j) {
			if (i < 0 || j < 0 || i >= Count || j >= Count) return;
			// The items only trade places, so Took and Released are not called.
			T t = items[start + i]; items[start + i] = items[start + j]; items[start + j] = t;
		}
		protected virtual bool Same(T a, T b) { return EqualityComparer<T>.Default.Equals(a, b); }
		public int IndexOf(T v) {
			for (int i = 0; i < Count; i++) if (Same(items[start + i], v)) return i;
			return -1;
		}
		public bool Contains(T v) { return IndexOf(v) >= 0; }
		public void Remove(T v) { int i = IndexOf(v); if (i >= 0) Delete(i); }

		internal override object Get_item(int i) { return Get(i); }
		/// <summary>
		/// A value of another type is converted with Convert.ChangeType; a failed conversion or an
		/// index outside 0..Count-1 returns false, and unlike Set this never grows the array.
		/// </summary>
		internal override bool Set_item(int i, object v) {
			if (!(v is T)) {
				try { v = Convert.ChangeType(v, typeof(T)); } catch (Exception) { return false; }
			}
			if (i < 0 || i >= Count) return false;
			Set(i, (T)v);
			return true;
		}
		internal override void Insert_default(int pos) { Insert(pos, Default_item); }
		/// <summary>
		/// Resizes an owning array to exactly count items, deleting from the end or adding defaults
		/// through Add, which calls Took.
		/// </summary>
		internal override void Allocate(int count) {
			if (Is_view) return;
			if (count < Count) Delete_range(count, int.MaxValue);
			while (Count < count) Add(Default_item);
		}
		/// <summary>
		/// Records the new array in temps when a list is given, so release_temp_lists can dispose
		/// it later.
		/// </summary>
		protected static TA Temp<TA>(List<ArrayAny> temps, TA a) where TA : ArrayAny { if (temps != null) temps.Add(a); return a; }
	}

	//------------------------------------------------------------------ strings
	public class ArrayStr : ArrayOf<string> {
		protected ArrayStr() { }
		protected ArrayStr(IEnumerable<string> v, bool fixed_size) : base(v, fixed_size) { }
		protected ArrayStr(int n) : base(n) { }
		protected ArrayStr(ArrayStr src, int from, int to) : base(src, from, to) { }
		/// <summary>
		/// Fixed arrays built with a count start filled with "", and out-of-range reads also return
		/// "".
		/// </summary>
		protected override string Default_item { get { return ""; } }
		public string get_str(int i) { return Get(i); }
		public void set_str(int i, string v) { Set(i, v); }
	}
	public class FixAStr : ArrayStr {
		public FixAStr(params string[] v) : base(v, true) { }
		public FixAStr(int n) : base(n) { }
		public FixAStr(ArrayStr src, int from, int to) : base(src, from, to) { }
		public static FixAStr new_FixAStr(List<ArrayAny> temps, ArrayStr src, int from, int to) { return Temp(temps, new FixAStr(src, from, to)); }
	}
	public class DynAStr : ArrayStr {
		public DynAStr() { }
		/// <summary>
		/// Builds a new growable array from a copy of the visible items.
		/// </summary>
		public DynAStr Clone_array() { return new DynAStr(this); }
		DynAStr(ArrayStr src) : base(src.Items(), false) { }
	}

	//----------------------------------------------------------------- integers
	public class ArrayInt : ArrayOf<int> {
		protected ArrayInt() { }
		protected ArrayInt(int n) : base(n) { }
		protected ArrayInt(ArrayInt src, int from, int to) : base(src, from, to) { }
		public int get_int(int i) { return Get(i); }
		public void set_int(int i, int v) { Set(i, v); }
	}
	public class FixAInt : ArrayInt {
		public FixAInt(int n) : base(n) { }
		public FixAInt(ArrayInt src, int from, int to) : base(src, from, to) { }
		public static FixAInt new_FixAInt(List<ArrayAny> temps, ArrayInt src, int from, int to) { return Temp(temps, new FixAInt(src, from, to)); }
	}
	public class DynAInt : ArrayInt { public DynAInt() { } }

	//-------------------------------------------------------------------- reals
	public class ArrayReal : ArrayOf<double> {
		protected ArrayReal() { }
		protected ArrayReal(int n) : base(n) { }
		protected ArrayReal(ArrayReal src, int from, int to) : base(src, from, to) { }
		public double get_real(int i) { return Get(i); }
		public void set_real(int i, double v) { Set(i, v); }
	}
	public class FixAReal : ArrayReal {
		public FixAReal(int n) : base(n) { }
		public FixAReal(ArrayReal src, int from, int to) : base(src, from, to) { }
		public static FixAReal new_FixAReal(List<ArrayAny> temps, ArrayReal src, int from, int to) { return Temp(temps, new FixAReal(src, from, to)); }
	}
	public class DynAReal : ArrayReal { public DynAReal() { } }

	//----------------------------------------------------------------- booleans
	public class ArrayBool : ArrayOf<bool> {
		public bool get_bool(int i) { return Get(i); }
		public void set_bool(int i, bool v) { Set(i, v); }
	}
	public class DynABool : ArrayBool { public DynABool() { } }

	//-------------------------------------------------------------------- bytes
	public class ArrayByte : ArrayOf<byte> {
		protected ArrayByte() { }
		protected ArrayByte(int n) : base(n) { }
		public byte get_byte(int i) { return Get(i); }
		public void set_byte(int i, byte v) { Set(i, v); }
		// Copies count items, starting at item from, into dst.
		public void ToBytes(byte[] dst, int from, int count) {
			// At most min(count, dst.Length) bytes are written, and items past the end read as 0.
			// For example, with 5 items, from 3 and count 4, dst receives items 3 and 4, then 0
			// and 0.
			for (int i = 0; i < count && i < dst.Length; i++) dst[i] = Get(from + i);
		}
	}
	public class FixAByte : ArrayByte { public FixAByte(int n) : base(n) { } }
	public class DynAByte : ArrayByte {
		public DynAByte() { }
		/// <summary>
		/// The setter only raises the capacity; smaller values are ignored.
		/// </summary>
		public int Capacity { get { return items.Capacity; } set { if (value > items.Capacity) items.Capacity = value; } }
	}

	//------------------------------------------------------------------ objects
	// Object arrays keep links; a hard array counts a reference for each item,
	// a weak one and a view count none. An empty slot holds the NONE link given.
	public class ArrayObjHard : ArrayOf<Ref_obj> {
		protected readonly Ref_obj none;
		/// <summary>
		/// False for slices and weak arrays, so Took and Released leave reference counts unchanged.
		/// </summary>
		protected bool counting = true;
		protected ArrayObjHard(Ref_obj none) { this.none = none; }
		protected ArrayObjHard(ArrayObjHard src, int from, int to) : base(src, from, to) { none = src.none; counting = false; }
		protected override Ref_obj Default_item { get { return none; } }
		/// <summary>
		/// Links are compared by the object they point to, so a hard and a weak link to one object
		/// match; null never matches anything.
		/// </summary>
		protected override bool Same(Ref_obj a, Ref_obj b) { return a != null && b != null && a.Obj == b.Obj; }
		protected override void Took(Ref_obj v) { if (counting && v != null) v.Inc_hard(); }
		protected override void Released(Ref_obj v) { if (counting && v != null) v.Ref_dec_hard(); }
		public Ref_obj get_obj(int i) { return Get(i); }
		/// <summary>
		/// Link turns null into the NONE link and any other value into the object's hard link. Add
		/// and Insert hide the base methods, so they apply Link only when called through this type.
		/// </summary>
		public void set_obj(int i, Ref_obj v) { Set(i, Link(v)); }
		public new void Add(Ref_obj v) { base.Add(Link(v)); }
		public new void Insert(int i, Ref_obj v) { base.Insert(i, Link(v)); }
		protected virtual Ref_obj Link(Ref_obj v) { return v == null ? none : v.Obj.hard_link; }
		// Takes item i out with its reference; the slot gets the NONE link.
		internal Ref_obj Take(int i) {
			if (i < 0 || i >= Count) return none;
			Ref_obj r = items[start + i];
			// The slot is overwritten without Released, so the array's counted reference passes to
			// the caller. A non-counting array adds one first, so the caller receives a counted
			// reference in either case.
			items[start + i] = none;
			if (!counting) r.Inc_hard();
			return Structure_any.Dismiss_structure(ref r);
		}
	}
	public class DynAObjHard : ArrayObjHard {
		public DynAObjHard(Ref_obj none) : base(none) { }
	}
	public class DynAObjWeak : ArrayObjHard {
		/// <summary>
		/// A weak array stores weak links and never counts them.
		/// </summary>
		public DynAObjWeak(Ref_obj none) : base(none) { counting = false; }
		protected override Ref_obj Link(Ref_obj v) { return v == null ? none : v.Obj.weak_link; }
	}
	public class FixAObj : ArrayObjHard {
		public FixAObj(Ref_obj none) : base(none) { }
		/// <summary>
		/// A slice shares the source's items and its NONE link but counts no references.
		/// </summary>
		public FixAObj(ArrayObjHard src, int from, int to) : base(src, from, to) { }
		public static FixAObj new_FixAObj(List<ArrayAny> temps, ArrayObjHard src, int from, int to) { return Temp(temps, new FixAObj(src, from, to)); }
	}
}
