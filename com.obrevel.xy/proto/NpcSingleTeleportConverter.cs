/*
 * Converts a one-way teleport NPC between the scene model and protobuf. The base Npc fields go
 * through NpcConverter via parentNpcSingleTeleport. The destination data is held as six lists
 * (scene ids, X, Y, radius, mission ids and grades). Each list is copied independently, and
 * nothing checks that the lists have equal lengths or line up by index.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcSingleTeleportConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcSingleTeleport target, com.obrevel.xy.proto.NpcSingleTeleport source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null parent message skips the base fields and leaves them unchanged on target.
				if (source.parentNpcSingleTeleport != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcSingleTeleport);
				}
				// Every list field on target is replaced by a new list. It is copied element by
				// element when the message has one, and left empty when it is null. For example,
				// toSceneId [4, 9] and a null toX give target lists [4, 9] and [].
				if (source.toSceneId != null)
				{
					List < int > item1 = new List<int>();
					target.toSceneId = item1;
					foreach (int iter in source.toSceneId)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.toSceneId = item1;
				}
				// The three float lists follow the same replace-or-empty rule as the integer
				// lists.
				if (source.toX != null)
				{
					List < float > item1 = new List<float>();
					target.toX = item1;
					foreach (float iter in source.toX)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < float > item1 = new List<float>();
					target.toX = item1;
				}
				if (source.toY != null)
				{
					List < float > item1 = new List<float>();
					target.toY = item1;
					foreach (float iter in source.toY)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < float > item1 = new List<float>();
					target.toY = item1;
				}
				if (source.toRadius != null)
				{
					List < float > item1 = new List<float>();
					target.toRadius = item1;
					foreach (float iter in source.toRadius)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < float > item1 = new List<float>();
					target.toRadius = item1;
				}
				if (source.missionId != null)
				{
					List < int > item1 = new List<int>();
					target.missionId = item1;
					foreach (int iter in source.missionId)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.missionId = item1;
				}
				if (source.grade != null)
				{
					List < int > item1 = new List<int>();
					target.grade = item1;
					foreach (int iter in source.grade)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.grade = item1;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcSingleTeleport source, com.obrevel.xy.proto.NpcSingleTeleport target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created when missing, so the base fields are always
				// written before the lists.
				if (target.parentNpcSingleTeleport == null)
				{
					target.parentNpcSingleTeleport = new Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcSingleTeleport);
				// Each list is appended onto the message's existing list instead of replacing it.
				// Entries from an earlier fill stay in front of the new ones, and a null list on
				// the model contributes nothing.
				if (source.toSceneId != null)
				{
					foreach (int iter in source.toSceneId)
					{
						target.toSceneId.Add(iter);
					}
				}
				if (source.toX != null)
				{
					foreach (float iter in source.toX)
					{
						target.toX.Add(iter);
					}
				}
				if (source.toY != null)
				{
					foreach (float iter in source.toY)
					{
						target.toY.Add(iter);
					}
				}
				if (source.toRadius != null)
				{
					foreach (float iter in source.toRadius)
					{
						target.toRadius.Add(iter);
					}
				}
				if (source.missionId != null)
				{
					foreach (int iter in source.missionId)
					{
						target.missionId.Add(iter);
					}
				}
				if (source.grade != null)
				{
					foreach (int iter in source.grade)
					{
						target.grade.Add(iter);
					}
				}
			}
		}
	}
}
