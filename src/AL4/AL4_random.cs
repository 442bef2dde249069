/*
 * Keeps System.Random generators in a list indexed by int handle, with slot 0 held null so handle
 * 0 names nothing. Creating a generator appends it and returns its index; releasing one nulls its
 * slot without shrinking the list, so every other handle keeps its meaning.
 */
using System;
using System.Collections.Generic;

namespace AL4
{
	// Random generators of C_Random, kept by int handle (0 is none).
	public static class AL4_random
	{
		static List<Random> generators = new List<Random>{ null };

		public static int New_random_object() {
			lock(generators) {
				generators.Add(new Random());
				return generators.Count-1;
			}
		}
		public static void Release_random_object(int h) {
			lock(generators) if(h>0 && h<generators.Count) generators[h] = null;
		}
		public static void Random_object_set_seed(int h, int seed) {
			lock(generators) if(h>0 && h<generators.Count) generators[h] = new Random(seed);
		}
		// 0 .. max-1; 0 when max is not above 0.
		public static int Random_object_next_in_range(int h, int max) {
			// A released slot, an out-of-range handle or a max of zero or less all give 0; a max
			// of 1 always gives 0 too.
			if(h<=0 || h>=generators.Count || generators[h]==null || max<=0) return 0;
			return generators[h].Next(max);
		}
		// 0 <= value < 1.
		public static double Random_object_probable_value(int h) {
			if(h<=0 || h>=generators.Count || generators[h]==null) return 0;
			return generators[h].NextDouble();
		}
	}
}
