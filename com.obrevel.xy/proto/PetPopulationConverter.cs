/*
 * Converts a pet population record between its proto and module forms: an id, a skill limit, three
 * compose ratios and a list of part ids. Scalars are assigned directly in both directions. The
 * parts list is rebuilt by fillFrom and appended to by fillInto.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetPopulationConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetPopulation target, PetPopulation source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;
				target.skillLimit = source.skillLimit;
				// The three ratios are copied as plain values, with no check on their range or
				// their sum.
				target.cmpBigRatio = source.cmpBigRatio;
				target.cmpMiddleRatio = source.cmpMiddleRatio;
				target.cmpSmallRatio = source.cmpSmallRatio;

				// A null source parts list leaves target with an empty list, not null.
				if (source.parts != null) {
					List<int> aaaa = new List<int> ();
					target.parts = aaaa;
					foreach (int partsIter in source.parts) {
						aaaa.Add (partsIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.parts = aaaa;
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetPopulation source, PetPopulation target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;
				target.skillLimit = source.skillLimit;
				target.cmpBigRatio = source.cmpBigRatio;
				target.cmpMiddleRatio = source.cmpMiddleRatio;
				target.cmpSmallRatio = source.cmpSmallRatio;

				// Parts are added to the message's existing list, which must not be null, and
				// entries already there are kept.
				if (source.parts != null) {
					foreach (int partsIter in source.parts) {
						target.parts.Add (partsIter);
					}
				}
			}
		}
	}
}
