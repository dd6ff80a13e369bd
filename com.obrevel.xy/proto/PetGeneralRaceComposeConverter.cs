/*
 * Converts a general race compose record, made of an id and a list of race ids, between its proto
 * and module forms, copying the ids one by one.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetGeneralRaceComposeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetGeneralRaceCompose target, PetGeneralRaceCompose source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;

				// target.raceId is always replaced by a new list, empty when the source has none,
				// so it is never null afterwards.
				if (source.raceId != null) {
					List<int> aaaa = new List<int> ();
					target.raceId = aaaa;
					foreach (int raceIdIter in source.raceId) {
						aaaa.Add (raceIdIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.raceId = aaaa;
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetGeneralRaceCompose source, PetGeneralRaceCompose target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;

				// Ids are appended to the message's existing raceId list, so calling this twice
				// with [2, 5] leaves [2, 5, 2, 5].
				if (source.raceId != null) {
					foreach (int raceIdIter in source.raceId) {
						target.raceId.Add (raceIdIter);
					}
				}
			}
		}
	}
}
