/*
 * Static copier between the wire PetDrawPrize and the domain PetDrawPrize, which share six int
 * fields. fillFrom reads a message into a domain object, and fillInto writes a domain object into
 * a message. Neither creates an object: each overwrites a target the caller supplies.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.data.PetDrawPrize
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PetDrawPrizeConverter
		{
			/// <summary>
			/// The source is checked before the target, so when both are null the exception reports
			/// the source.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetDrawPrize target, PetDrawPrize source)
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
				target.petId = source.petId;
				target.countLimit = source.countLimit;
				target.rate = source.rate;
				target.type = source.type;
				target.enable = source.enable;
			}

			/// <summary>
			/// These are the same six assignments as fillFrom in the other direction. Every field
			/// is a value type, so nothing needs null handling beyond the two argument checks.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetDrawPrize source, PetDrawPrize target)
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
				target.petId = source.petId;
				target.countLimit = source.countLimit;
				target.rate = source.rate;
				target.type = source.type;
				target.enable = source.enable;
			}
		}
	}
}
