/*
 * Static copier of the id and quantity ints between the wire PetDrawQuantity and its domain class.
 * Each method works in place on a target the caller supplies.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.data.PetDrawQuantity
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PetDrawQuantityConverter
		{
			/// <summary>
			/// Wire to domain: overwrites both target fields. Throws ArgumentNullException for a
			/// null source or target, checking the source first.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetDrawQuantity target, PetDrawQuantity source)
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
				target.quantity = source.quantity;
			}

			/// <summary>
			/// Domain to wire: mirrors fillFrom, with the same null checks and no conversion of the
			/// ints.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetDrawQuantity source, PetDrawQuantity target)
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
				target.quantity = source.quantity;
			}
		}
	}
}
