/*
 * Copies a random tollgate record, an id plus a list of tollgate random monster ids, between the
 * scene model and protobuf, element by element.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class RandomTollgateConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.RandomTollgate target, com.obrevel.xy.proto.RandomTollgate source)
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
				// A fresh list is always assigned to target, which is empty when the message has
				// no list. The model never ends up with null or the message's own list.
				if (source.tollgateRandomMonsterId != null)
				{
					List < int > item1 = new List<int>();
					target.tollgateRandomMonsterId = item1;
					foreach (int iter in source.tollgateRandomMonsterId)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.tollgateRandomMonsterId = item1;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.RandomTollgate source, com.obrevel.xy.proto.RandomTollgate target)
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
				// The ids are appended onto the message's list. A null list on the model adds
				// nothing, and a reused message keeps its earlier ids.
				if (source.tollgateRandomMonsterId != null)
				{
					foreach (int iter in source.tollgateRandomMonsterId)
					{
						target.tollgateRandomMonsterId.Add(iter);
					}
				}
			}
		}
	}
}
