/*
 * Copies an NPC collection record between the scene data model and its protobuf message, in both
 * directions. The inherited NPC-variable and base NPC fields travel in the nested parent message
 * and go through NpcVariableConverter. The collection's own fields are then copied one by one. The
 * logic parameter travels as a typed message holding a type id and data, which ProtobufUtilsNet
 * parses into an object on the way in and packs from one on the way out.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.IO;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcCollectionConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcCollection target, com.obrevel.xy.proto.NpcCollection source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A missing parent message skips the inherited fields and leaves those already on
				// target unchanged.
				if (source.parentNpcCollection != null)
				{
					NpcVariableConverter.fillFrom(target, source.parentNpcCollection);
				}
				target.waitTime = source.waitTime;
				target.logicId = source.logicId;
				// Only a typed message is unpacked; otherwise target.logicParam keeps its previous
				// value. The parsed object must be an NpcCollectionParam, or the cast below throws
				// InvalidCastException.
				if (source.logicParam != null && source.logicParam is com.obrevel.xy.proto.GameObjectTypedMessage)
				{
				com.obrevel.xy.proto.GameObjectTypedMessage tempValue = (com.obrevel.xy.proto.GameObjectTypedMessage)source.logicParam;
					object tValue = ProtobufUtilsNet.parseFrom(tempValue.message_type_id, tempValue.message_data);
					if (tValue == null)
					{
						throw new IOException("parse data error");
					}
					target.logicParam = (modules.scene.data.NpcCollectionParam)tValue;
				}
				target.collectContent = source.collectContent;
				target.missionLimit = source.missionLimit;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcCollection source, com.obrevel.xy.proto.NpcCollection target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created on demand, so the inherited fields are always
				// written.
				if (target.parentNpcCollection == null)
				{
					target.parentNpcCollection = new NpcVariable();
				}
				NpcVariableConverter.fillInto(source, target.parentNpcCollection);
				target.waitTime = source.waitTime;
				target.logicId = source.logicId;
				if (source.logicParam != null)
				{
					com.obrevel.xy.proto.GameObjectTypedMessage tempValue = ProtobufUtilsNet.packInto(source.logicParam);
					if (tempValue == null)
					{
						throw new IOException("pack data error");
					}
					target.logicParam = tempValue;
				}
				// A null string keeps whatever the message already held, whereas fillFrom copies
				// null across.
				if (source.collectContent != null)
				{
					target.collectContent = source.collectContent;
				}
				target.missionLimit = source.missionLimit;
			}
		}
	}
}
