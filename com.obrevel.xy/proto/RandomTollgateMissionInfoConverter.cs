/*
 * Copies one mission entry of a random tollgate, a mission id and its monster id list, between the
 * scene model and protobuf. RandomTollgateInfoConverter calls it once per element of its mission
 * info list.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class RandomTollgateMissionInfoConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo target, com.obrevel.xy.proto.RandomTollgateMissionInfo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.missionID = source.missionID;
				// target gets a new list, so a null monster list on the message becomes an empty
				// one, never null.
				if (source.monsterIds != null)
				{
					List < int > item1 = new List<int>();
					target.monsterIds = item1;
					foreach (int iter in source.monsterIds)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.monsterIds = item1;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo source, com.obrevel.xy.proto.RandomTollgateMissionInfo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.missionID = source.missionID;
				// Monster ids are appended onto the message's list. A null list on the model adds
				// nothing, and a reused message keeps its previous ids.
				if (source.monsterIds != null)
				{
					foreach (int iter in source.monsterIds)
					{
						target.monsterIds.Add(iter);
					}
				}
			}
		}
	}
}
