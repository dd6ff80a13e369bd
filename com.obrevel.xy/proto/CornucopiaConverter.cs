/*
 * Moves Cornucopia between its data object and wire message. fillFrom replaces each list on the
 * data object with a new copy, while fillInto appends to the lists already on the message, so the
 * two directions treat earlier list contents differently.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.cornucopia.data.Cornucopia
		/// to and from its wire message, field by field.
		/// </summary>
		public static class CornucopiaConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.cornucopia.data.Cornucopia target, Cornucopia source)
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
				target.putGold = source.putGold;
				target.rate = source.rate;
				target.extraGold = source.extraGold;
				if (source.daysID != null)
				{
					// Copying into a new list keeps the data object from sharing the message's
					// list; a null source list becomes an empty one.
					target.daysID = new List<int>(source.daysID);
				}
				else
				{
					target.daysID = new List<int>();
				}
				if (source.days != null)
				{
					target.days = new List<int>(source.days);
				}
				else
				{
					target.days = new List<int>();
				}
				if (source.takeGold != null)
				{
					target.takeGold = new List<int>(source.takeGold);
				}
				else
				{
					target.takeGold = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.cornucopia.data.Cornucopia source, Cornucopia target)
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
				target.putGold = source.putGold;
				target.rate = source.rate;
				target.extraGold = source.extraGold;
				// AddRange appends: a target whose daysID already holds [1] and a source with [2,
				// 3] ends with [1, 2, 3], so a reused message must be empty beforehand.
				if (source.daysID != null)
				{
					target.daysID.AddRange(source.daysID);
				}
				if (source.days != null)
				{
					target.days.AddRange(source.days);
				}
				if (source.takeGold != null)
				{
					target.takeGold.AddRange(source.takeGold);
				}
			}
		}
	}
}
