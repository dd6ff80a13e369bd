/*
 * Static copier of the seven PetGrowthTool fields between wire and domain objects, writing into a
 * target the caller supplies. Both methods reject a null source or target, checking the source
 * first. The only asymmetry is that fillInto skips a null desc.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.data.PetGrowthTool
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PetGrowthToolConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetGrowthTool target, PetGrowthTool source)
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
				// A null desc in the message is copied through, so the domain desc becomes null.
				target.desc = source.desc;
				target.consumeGold = source.consumeGold;
				target.rateMulit = source.rateMulit;
				target.vip = source.vip;
				target.intimateMulit = source.intimateMulit;
				target.consumeSilver = source.consumeSilver;
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetGrowthTool source, PetGrowthTool target)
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
				// A null domain desc leaves the message's existing desc in place. Every other
				// field is always overwritten.
				if (source.desc != null)
				{
					target.desc = source.desc;
				}
				target.consumeGold = source.consumeGold;
				target.rateMulit = source.rateMulit;
				target.vip = source.vip;
				target.intimateMulit = source.intimateMulit;
				target.consumeSilver = source.consumeSilver;
			}
		}
	}
}
