/*
 * Static copier of the eight PetGrowthHole fields between wire and domain objects, overwriting an
 * existing target. Both methods throw ArgumentNullException for a null source or target, checking
 * the source first. They differ only in how they handle desc.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.data.PetGrowthHole
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PetGrowthHoleConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetGrowthHole target, PetGrowthHole source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				// desc is copied even when it is null, so a message decoded without tag 2 sets the
				// domain desc to null.
				target.desc = source.desc;
				target.openConsumeGold = source.openConsumeGold;
				target.preHoleId = source.preHoleId;
				target.cdTime = source.cdTime;
				target.addRateMulit = source.addRateMulit;
				target.resetGold = source.resetGold;
				target.intimate = source.intimate;
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetGrowthHole source, PetGrowthHole target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				// A null desc is skipped, so the target message keeps its previous desc. On a
				// newly created message that value is null anyway.
				if (source.desc != null)
				{
					target.desc = source.desc;
				}
				target.openConsumeGold = source.openConsumeGold;
				target.preHoleId = source.preHoleId;
				target.cdTime = source.cdTime;
				target.addRateMulit = source.addRateMulit;
				target.resetGold = source.resetGold;
				target.intimate = source.intimate;
			}
		}
	}
}
