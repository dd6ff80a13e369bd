/*
 * Copies a player Suit between its domain object and its protobuf message, and both methods throw
 * ArgumentNullException on a null argument. fillFrom gives the domain object a fresh copy of every
 * list, so later edits to the message do not reach it. fillInto appends into the lists the message
 * already has.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Suit
		/// to and from its wire message, field by field.
		/// </summary>
		public static class SuitConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Suit target, Suit source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null list in the message becomes an empty list, so the domain object never
				// ends up holding a null list from this method.
				if (source.equipmentId != null)
				{
					target.equipmentId = new List<int>(source.equipmentId);
				}
				else
				{
					target.equipmentId = new List<int>();
				}
				target.id = source.id;
				target.name = source.name;
				if (source.needCount != null)
				{
					target.needCount = new List<int>(source.needCount);
				}
				else
				{
					target.needCount = new List<int>();
				}
				if (source.propertyId != null)
				{
					target.propertyId = new List<int>(source.propertyId);
				}
				else
				{
					target.propertyId = new List<int>();
				}
				if (source.propertyEffect != null)
				{
					target.propertyEffect = new List<int>(source.propertyEffect);
				}
				else
				{
					target.propertyEffect = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.Suit source, Suit target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// AddRange appends rather than replaces. For example, a message already holding
				// ids [1, 2] and a source with [3] ends up with [1, 2, 3], so pass a fresh message
				// to get exactly the source's contents.
				if (source.equipmentId != null)
				{
					target.equipmentId.AddRange(source.equipmentId);
				}
				target.id = source.id;
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.needCount != null)
				{
					target.needCount.AddRange(source.needCount);
				}
				if (source.propertyId != null)
				{
					target.propertyId.AddRange(source.propertyId);
				}
				if (source.propertyEffect != null)
				{
					target.propertyEffect.AddRange(source.propertyEffect);
				}
			}
		}
	}
}
