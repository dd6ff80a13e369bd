/*
 * Converts a two-way teleport NPC between the scene model and protobuf. The base Npc fields go
 * through NpcConverter via parentNpcDoubleTeleport. The destination scene, coordinates, radius,
 * mission id and grade are then copied field by field, identically in both directions.
 */
using com.obrevel.xy.modules.scene.data;
using System;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcDoubleTeleportConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcDoubleTeleport target, com.obrevel.xy.proto.NpcDoubleTeleport source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a parent message, the base fields on target are left untouched.
				if (source.parentNpcDoubleTeleport != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcDoubleTeleport);
				}
				target.toSceneId = source.toSceneId;
				target.toX = source.toX;
				target.toY = source.toY;
				target.toRadius = source.toRadius;
				target.missionId = source.missionId;
				target.grade = source.grade;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcDoubleTeleport source, com.obrevel.xy.proto.NpcDoubleTeleport target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The base message is created when absent, so NpcConverter.fillInto always has an
				// object to write into.
				if (target.parentNpcDoubleTeleport == null)
				{
					target.parentNpcDoubleTeleport = new Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcDoubleTeleport);
				target.toSceneId = source.toSceneId;
				target.toX = source.toX;
				target.toY = source.toY;
				target.toRadius = source.toRadius;
				target.missionId = source.missionId;
				target.grade = source.grade;
			}
		}
	}
}
