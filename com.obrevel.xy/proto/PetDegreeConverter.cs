/*
 * Converts a pet degree record (an id plus three int lists named small, middle and big) between
 * its proto and module forms. fillFrom gives target three new lists, each one empty when its
 * source list is null. fillInto appends each source list to the message's matching list, so those
 * lists must already exist and they keep their earlier entries. The three lists are handled
 * independently, and nothing ties their lengths together.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetDegreeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetDegree target, PetDegree source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;

				// Each list is rebuilt from scratch: a source small of [10, 20] leaves
				// target.small as exactly [10, 20], whatever it held before.
				if (source.small != null) {
					List<int> aaaa = new List<int> ();
					target.small = aaaa;
					foreach (int smallIter in source.small) {
						aaaa.Add (smallIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.small = aaaa;
				}

				// middle and big below use the same rebuild rule, including an empty list when the
				// source list is null.
				if (source.middle != null) {
					List<int> aaaa = new List<int> ();
					target.middle = aaaa;
					foreach (int middleIter in source.middle) {
						aaaa.Add (middleIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.middle = aaaa;
				}

				if (source.big != null) {
					List<int> aaaa = new List<int> ();
					target.big = aaaa;
					foreach (int bigIter in source.big) {
						aaaa.Add (bigIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.big = aaaa;
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetDegree source, PetDegree target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;

				// A null source list adds nothing and leaves target.small unchanged; otherwise
				// values are added after any existing entries.
				if (source.small != null) {
					foreach (int smallIter in source.small) {
						target.small.Add (smallIter);
					}
				}

				// middle and big are appended the same way, so calling this twice doubles every
				// list.
				if (source.middle != null) {
					foreach (int middleIter in source.middle) {
						target.middle.Add (middleIter);
					}
				}

				if (source.big != null) {
					foreach (int bigIter in source.big) {
						target.big.Add (bigIter);
					}
				}
			}
		}
	}
}
