/*
 * Copies an NPC function entry (id, description, param, name and type) between the scene model and
 * protobuf. It has no parent message, so the copy is flat.
 */
using com.obrevel.xy.modules.scene.data;
using System;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcFunctionConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcFunction target, com.obrevel.xy.proto.NpcFunction source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// All five fields are assigned directly, including null strings.
				target.id = source.id;
				target.description = source.description;
				target.param = source.param;
				target.name = source.name;
				target.type = source.type;
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcFunction source, com.obrevel.xy.proto.NpcFunction target)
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
				// A null description or name keeps the target's earlier value. By contrast, param
				// and type are assigned unconditionally.
				if (source.description != null)
				{
					target.description = source.description;
				}
				target.param = source.param;
				if (source.name != null)
				{
					target.name = source.name;
				}
				target.type = source.type;
			}
		}
	}
}
