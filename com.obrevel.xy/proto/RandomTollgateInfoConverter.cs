/*
 * Converts a random tollgate area between the scene model and protobuf. The area has a position,
 * radius, tollgate id, rate, added rate, distance and interval. Its list of mission infos holds
 * nested objects. Each element is converted one at a time through
 * RandomTollgateMissionInfoConverter into a new object of the other side's type, so neither side
 * shares element objects with the other.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class RandomTollgateInfoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.RandomTollgateInfo target, com.obrevel.xy.proto.RandomTollgateInfo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.radmonTollgateId = source.radmonTollgateId;
				target.rate = source.rate;
				target.addRate = source.addRate;
				target.distance = source.distance;
				target.interval = source.interval;
				// The model's list is replaced by new RandomTollgateMissionInfo objects, one per
				// message element and in the same order. For example, two message entries give a
				// list of two fresh model objects. A null message list yields an empty list, while
				// a null element reaches fillFrom as source and throws ArgumentNullException.
				if (source.randomTollgateMissionInfos != null)
				{
					List<com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo> item1 = new List<com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo>();
					target.randomTollgateMissionInfos = item1;
					foreach (com.obrevel.xy.proto.RandomTollgateMissionInfo iter in source.randomTollgateMissionInfos)
					{
						com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo item;
						item = new com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo();
						RandomTollgateMissionInfoConverter.fillFrom(item, iter);
						item1.Add(item);
					}
				}
				else
				{
					List<com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo> item1 = new List<com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo>();
					target.randomTollgateMissionInfos = item1;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.RandomTollgateInfo source, com.obrevel.xy.proto.RandomTollgateInfo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.x = source.x;
				target.y = source.y;
				target.radius = source.radius;
				target.radmonTollgateId = source.radmonTollgateId;
				target.rate = source.rate;
				target.addRate = source.addRate;
				target.distance = source.distance;
				target.interval = source.interval;
				// Each model entry becomes a new message object appended onto the target's list,
				// so entries already there stay in front. A null entry in the model list throws
				// ArgumentNullException from the nested fillInto, leaving the entries added before
				// it in place.
				if (source.randomTollgateMissionInfos != null)
				{
					foreach (com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo iter in source.randomTollgateMissionInfos)
					{
						com.obrevel.xy.proto.RandomTollgateMissionInfo item;
						item = new com.obrevel.xy.proto.RandomTollgateMissionInfo();
						RandomTollgateMissionInfoConverter.fillInto(iter, item);
						target.randomTollgateMissionInfos.Add(item);
					}
				}
			}
		}
	}
}
