/*
 * Converts an ornament NPC between the scene model and protobuf. An ornament has no fields beyond
 * the base Npc, so both directions only pass parentNpcOrnament to NpcConverter.
 */
using com.obrevel.xy.modules.scene.data;
using System;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcOrnamentConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcOrnament target, com.obrevel.xy.proto.NpcOrnament source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// With no parent message, fillFrom changes nothing on target.
				if (source.parentNpcOrnament != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcOrnament);
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcOrnament source, com.obrevel.xy.proto.NpcOrnament target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent is created when missing, so the base fields are always written.
				if (target.parentNpcOrnament == null)
				{
					target.parentNpcOrnament = new Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcOrnament);
			}
		}
	}
}
