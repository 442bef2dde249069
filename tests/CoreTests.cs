/*
 * Exercises the AL4 runtime through a small counted class. Counted.Make builds either a normal
 * object or a NONE object pinned at count -1, whose writes go to a spare object, and
 * Methods_counted counts each DESTRUCT. The tests move links with Object_assign_hard,
 * Object_assign_weak and Ref_dec_hard, then check destruction counts, NONE immutability, array
 * ownership, and the edges of the array and string helpers.
 */
using System.Collections.Generic;
using AL4;
using Xunit;

namespace IDE_AL4.Tests
{
	// The runtime core: reference counting, NONE objects, arrays and the string helpers.
	public class CoreTests
	{
		class Counted : AL4_object {
			public Ref_obj F_Held;
			public static Counted NoneObj = Make(true);
			public int Destructs;
			public static Counted Make(bool none = false) {
				Counted c = new Counted();
				c.hard_link = new Ref_obj(c, none ? Ref_kind.Hl_write : Ref_kind.Hl_normal);
				c.weak_link = new Ref_obj(c, Ref_kind.Hl_weak);
				c.DO = new Methods_counted(c);
				if (none) { c.hard_link.Count = -1; c.Is_NONE_object = true; c.write = Make(); }
				c.F_Held = AL4_object.NoneObj_AL4_object.hard_link;
				return c;
			}
			public override Ref_obj NONE_obj_instance() { return NoneObj.hard_link; }
		}
		class Methods_counted : Methods_AL4_object {
			public Methods_counted(Counted c) : base(c) { }
			public override void DESTRUCT() {
				((Counted)This_obj).Destructs++;
				// A method pins THIS and releases it, as the generated methods do.
				This_obj.hard_link.Count += 2;
				// After this release the count is one above its value on entry. The first test
				// expects Destructs to end at 1, so this pin must not start a second destruction.
				This_obj.hard_link.Ref_dec_hard();
			}
		}

		[Fact]
		public void Last_hard_link_destructs_once_and_releases_fields()
		{
			Counted inner = Counted.Make();
			Counted outer = Counted.Make();
			Ref_obj a = Counted.NoneObj.hard_link, b = Counted.NoneObj.hard_link;
			AL4_object.Object_assign_hard(ref a, outer);
			AL4_object.Object_assign_hard(ref b, outer);
			AL4_object.Object_assign_hard(ref ((Counted)a.Obj.write).F_Held, inner);
			Ref_obj weak = Counted.NoneObj.hard_link;
			AL4_object.Object_assign_weak(ref weak, outer);
			// Destructs stays 0 after the releases through weak and a; only the second release
			// through b destroys outer, and with it inner, held in F_Held.
			weak.Ref_dec_hard();
			a.Ref_dec_hard();
			Assert.Equal(0, outer.Destructs);
			b.Ref_dec_hard();
			b.Ref_dec_hard();
			Assert.Equal(1, outer.Destructs);
			Assert.Equal(1, inner.Destructs);
		}

		[Fact]
		public void None_object_is_never_counted_nor_changed()
		{
			Counted none = Counted.NoneObj;
			Ref_obj r = none.hard_link;
			AL4_object.Object_assign_hard(ref r, none);
			r.Ref_dec_hard(); r.Ref_dec_hard();
			((Counted)r.Obj.write).F_Held = Counted.Make().hard_link;
			Assert.Equal(-1, none.hard_link.Count);
			Assert.Equal(0, none.Destructs);
			Assert.Same(AL4_object.NoneObj_AL4_object, none.F_Held.Obj);
			Assert.True(AL4_system.Is_none(r));
		}

		[Fact]
		public void Object_array_counts_and_releases_its_items()
		{
			DynAObjHard arr = new DynAObjHard(Counted.NoneObj.hard_link);
			Counted x = Counted.Make(), y = Counted.Make();
			arr.Add(x.hard_link); arr.Add(y.hard_link);
			// An index past the end returns the NONE link given to the constructor.
			Assert.Same(Counted.NoneObj.hard_link, arr.get_obj(5));
			arr.Delete(0);
			Assert.Equal(1, x.Destructs);
			arr.Clear();
			Assert.Equal(1, y.Destructs);
			DynAObjWeak weak = new DynAObjWeak(Counted.NoneObj.hard_link);
			Counted z = Counted.Make();
			Ref_obj held = Counted.NoneObj.hard_link;
			AL4_object.Object_assign_hard(ref held, z);
			// Clearing the weak array does not destroy z, which held still keeps.
			weak.Add(held); weak.Clear();
			Assert.Equal(0, z.Destructs);
		}

		[Fact]
		public void Delete_range_end_is_inclusive_and_clamped()
		{
			DynAStr s = new DynAStr();
			foreach (string v in new[] { "a", "b", "c", "d", "e" }) s.Add(v);
			// The end index is inclusive: removing 1..2 drops "b" and "c". Next, int.MaxValue is
			// clamped to the last index, which leaves only "a", and reading index 3 gives "".
			s.Delete_range(1, 2);
			Assert.Equal(new[] { "a", "d", "e" }, new[] { s.get_str(0), s.get_str(1), s.get_str(2) });
			s.Delete_range(1, int.MaxValue);
			Assert.Equal(1, s.Count);
			Assert.Equal("", s.get_str(3));
		}

		[Fact]
		public void Fixed_slice_is_a_view_onto_its_source()
		{
			DynAInt a = new DynAInt();
			foreach (int v in new[] { 5, 4, 3, 2 }) a.Add(v);
			List<ArrayAny> temps = ArrayAny.allocate_list_temps();
			FixAInt view = FixAInt.new_FixAInt(temps, a, 1, 2);
			// The view covers a[1] and a[2], so swapping its items 0 and 1 turns 4,3 into 3,4
			// inside a itself.
			view.Swap(0, 1);
			ArrayAny.release_temp_lists(temps);
			Assert.Equal(new[] { 5, 3, 4, 2 }, new[] { a.get_int(0), a.get_int(1), a.get_int(2), a.get_int(3) });
		}

		[Fact]
		public void String_helpers_at_their_edges()
		{
			Assert.Equal("", AL4_system.Single_symbol("abc", -1));
			Assert.Equal("", AL4_system.Single_symbol("abc", 3));
			Assert.Equal("c", AL4_system.Single_symbol("abc", 2));
			// Substring takes a start and an inclusive end: 1..2 is "bc", a range past both ends
			// is clamped to the whole string, and an end before the start gives "".
			Assert.Equal("bc", AL4_system.Substring("abc", 1, 2));
			Assert.Equal("abc", AL4_system.Substring("abc", -4, 99));
			Assert.Equal("", AL4_system.Substring("abc", 2, 1));
			Assert.Equal(-1, AL4_system.Find_str("abc", "x"));
			// Indices 0..4 cover "[Sec]" exactly, so the compare returns 0.
			Assert.Equal(0, AL4_system.CompareSubstrWithStr("[Sec] x", 0, 4, "[Sec]"));
			Assert.NotEqual(0, AL4_system.CompareSubstrWithStr("ab", 1, 3, "b"));
			Assert.Equal(0, AL4_system.Safe_div(1, 0));
			Assert.Equal(0, AL4_system.Safe_div_int(7, 0));
			Assert.Equal(0, AL4_system.Safe_rest(7, 0));
			// Int skips the leading space and stops at the first non-digit.
			Assert.Equal(12, AL4_system.Int(" 12x"));
			Assert.Equal(0, AL4_system.Int("x"));
			// ShiftRight shifts in zeros, so 0xFF000000 shifted by 24 gives 255 rather than -1.
			Assert.Equal(255, AL4_system.ShiftRight(unchecked((int)0xFF000000), 24));
			Assert.True(AL4_system.like_str("WORDS", "WORDS"));
			Assert.True(AL4_system.like_str("WORDS_ALL", "WORDS*"));
			Assert.False(AL4_system.like_str("WORD", "WORDS"));
		}
	}
}
