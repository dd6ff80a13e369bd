/*
 * Copies the base NPC fields (identity, scene and position, radius, type, style, display flags and
 * rotation) between the scene data Npc and the protobuf Npc. The subtype converters in this
 * partial class call these methods for the inherited part of their messages, through each
 * subtype's parent message.
 */
using com.obrevel.xy.modules.scene.data;
using System;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.Npc target, com.obrevel.xy.proto.Npc source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Every field is assigned as it is, so null strings on the message become null on
				// the model.
				target.id = source.id;
				target.name = source.name;
				target.description = source.description;
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.z = source.z;
				target.radius = source.radius;
				target.type = source.type;
				target.style = source.style;
				target.miniable = source.miniable;
				target.icon = source.icon;
				target.rotateY = source.rotateY;
				target.hideable = source.hideable;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.Npc source, com.obrevel.xy.proto.Npc target)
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
				// Name, description, style and icon are written only when non-null. A null value
				// keeps whatever the target message already held, so a reused message can carry
				// over an earlier value.
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.description != null)
				{
					target.description = source.description;
				}
				target.sceneId = source.sceneId;
				target.x = source.x;
				target.y = source.y;
				target.z = source.z;
				target.radius = source.radius;
				target.type = source.type;
				if (source.style != null)
				{
					target.style = source.style;
				}
				target.miniable = source.miniable;
				if (source.icon != null)
				{
					target.icon = source.icon;
				}
				target.rotateY = source.rotateY;
				target.hideable = source.hideable;
			}
		}
	}
}
