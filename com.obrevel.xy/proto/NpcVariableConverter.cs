/*
 * Converts a variable NPC between the scene model and protobuf. The inherited base Npc fields go
 * through NpcConverter via parentNpcVariable. Its own fields are a weather id list plus day/night,
 * refresh cycle, lifetime, type, broadcast and boss fields. NpcCollectionConverter and
 * NpcMonsterConverter call these methods for their own inherited part, so a change here also
 * reaches those messages.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcVariableConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcVariable target, com.obrevel.xy.proto.NpcVariable source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// With no parent message, the base Npc fields on target are left as they were.
				if (source.parentNpcVariable != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcVariable);
				}
				// The weather list is always replaced with a new list, which is empty when the
				// message has none. The model therefore never shares the message's list or holds
				// null.
				if (source.weatherId != null)
				{
					List < int > item1 = new List<int>();
					target.weatherId = item1;
					foreach (int iter in source.weatherId)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.weatherId = item1;
				}
				target.dayNightType = source.dayNightType;
				target.refreshCycle = source.refreshCycle;
				target.lifeTime = source.lifeTime;
				target.variableType = source.variableType;
				target.broadcast = source.broadcast;
				target.brushBossId = source.brushBossId;
				target.npcVariableType = source.npcVariableType;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcVariable source, com.obrevel.xy.proto.NpcVariable target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created first so that NpcConverter.fillInto has an object
				// to fill.
				if (target.parentNpcVariable == null)
				{
					target.parentNpcVariable = new Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcVariable);
				// Weather ids are appended rather than replaced. For example, ids [2] added to a
				// message already holding [7] give [7, 2].
				if (source.weatherId != null)
				{
					foreach (int iter in source.weatherId)
					{
						target.weatherId.Add(iter);
					}
				}
				target.dayNightType = source.dayNightType;
				target.refreshCycle = source.refreshCycle;
				target.lifeTime = source.lifeTime;
				target.variableType = source.variableType;
				target.broadcast = source.broadcast;
				target.brushBossId = source.brushBossId;
				target.npcVariableType = source.npcVariableType;
			}
		}
	}
}
