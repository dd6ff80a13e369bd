/*
 * Converts a random NPC between the scene model and protobuf. A random NPC has only base Npc
 * fields, so each direction delegates to NpcConverter through parentNpcRandom.
 */
using com.obrevel.xy.modules.scene.data;
using System;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcRandomConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcRandom target, com.obrevel.xy.proto.NpcRandom source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a parent message, fillFrom leaves target unchanged.
				if (source.parentNpcRandom != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcRandom);
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcRandom source, com.obrevel.xy.proto.NpcRandom target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created on demand, so NpcConverter.fillInto always
				// receives a non-null target.
				if (target.parentNpcRandom == null)
				{
					target.parentNpcRandom = new Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcRandom);
			}
		}
	}
}
