/*
 * Converts a plot NPC between the scene model and protobuf. A plot NPC carries only base Npc
 * fields, which NpcConverter copies through parentNpcPlot in either direction.
 */
using com.obrevel.xy.modules.scene.data;
using System;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcPlotConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcPlot target, com.obrevel.xy.proto.NpcPlot source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null parent message leaves target exactly as it was.
				if (source.parentNpcPlot != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcPlot);
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcPlot source, com.obrevel.xy.proto.NpcPlot target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A missing parent message is created before delegating, so fillInto always writes
				// the base fields.
				if (target.parentNpcPlot == null)
				{
					target.parentNpcPlot = new Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcPlot);
			}
		}
	}
}
