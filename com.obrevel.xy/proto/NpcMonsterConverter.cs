/*
 * Converts a monster NPC between the scene model and protobuf. A monster is layered on
 * NpcVariable, so its inherited variable and base Npc fields go through NpcVariableConverter via
 * parentNpcMonster. The grade, tollgate, AI, follow, collision, display, drop and scale fields are
 * then copied directly. The buff id and buff value lists are copied element by element as two
 * independent lists, and their lengths are never compared.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcMonsterConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcMonster target, com.obrevel.xy.proto.NpcMonster source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// An absent parent message leaves target's variable and base fields as they were.
				if (source.parentNpcMonster != null)
				{
					NpcVariableConverter.fillFrom(target, source.parentNpcMonster);
				}
				target.grade = source.grade;
				target.tollgateId = source.tollgateId;
				target.aiId = source.aiId;
				target.visualRadius = source.visualRadius;
				target.followRadius = source.followRadius;
				target.followSpeed = source.followSpeed;
				target.collideable = source.collideable;
				target.displayType = source.displayType;
				target.firstKillItemConfigId = source.firstKillItemConfigId;
				target.fallGroupId = source.fallGroupId;
				// Each buff list on target is replaced with a new copy, so a null list on the
				// message becomes an empty list, never null. For example, buffId [10, 11] with a
				// null buffValue gives [10, 11] and [].
				if (source.buffId != null)
				{
					List < int > item1 = new List<int>();
					target.buffId = item1;
					foreach (int iter in source.buffId)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.buffId = item1;
				}
				if (source.buffValue != null)
				{
					List < int > item1 = new List<int>();
					target.buffValue = item1;
					foreach (int iter in source.buffValue)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.buffValue = item1;
				}
				target.scale = source.scale;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcMonster source, com.obrevel.xy.proto.NpcMonster target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent is created first so that NpcVariableConverter, and through it
				// NpcConverter, have an object to fill.
				if (target.parentNpcMonster == null)
				{
					target.parentNpcMonster = new NpcVariable();
				}
				NpcVariableConverter.fillInto(source, target.parentNpcMonster);
				target.grade = source.grade;
				target.tollgateId = source.tollgateId;
				target.aiId = source.aiId;
				target.visualRadius = source.visualRadius;
				target.followRadius = source.followRadius;
				target.followSpeed = source.followSpeed;
				target.collideable = source.collideable;
				target.displayType = source.displayType;
				target.firstKillItemConfigId = source.firstKillItemConfigId;
				target.fallGroupId = source.fallGroupId;
				// Buff ids and values are appended onto the message's lists. A pre-filled message
				// keeps its old entries ahead of the new ones, and a null list on the model adds
				// nothing.
				if (source.buffId != null)
				{
					foreach (int iter in source.buffId)
					{
						target.buffId.Add(iter);
					}
				}
				if (source.buffValue != null)
				{
					foreach (int iter in source.buffValue)
					{
						target.buffValue.Add(iter);
					}
				}
				target.scale = source.scale;
			}
		}
	}
}
