/*
 * Converts a general NPC between the scene model and protobuf. Its only data of its own is a list
 * of NPC function ids. The base Npc fields are delegated to NpcConverter through parentNpcGeneral.
 */
using com.obrevel.xy.modules.scene.data;
using System;
using System.Collections.Generic;
namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class NpcGeneralConverter
		{
			public static void fillFrom(com.obrevel.xy.modules.scene.data.NpcGeneral target, com.obrevel.xy.proto.NpcGeneral source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentNpcGeneral != null)
				{
					NpcConverter.fillFrom(target, source.parentNpcGeneral);
				}
				// fillFrom always gives target a freshly built list, which is empty when the
				// message has none. The model therefore never holds null or the message's own list
				// object.
				if (source.npcFunctionId != null)
				{
					List < int > item1 = new List<int>();
					target.npcFunctionId = item1;
					foreach (int iter in source.npcFunctionId)
					{
						item1.Add(iter);
					}
				}
				else
				{
					List < int > item1 = new List<int>();
					target.npcFunctionId = item1;
				}
			}
			public static void fillInto(com.obrevel.xy.modules.scene.data.NpcGeneral source, com.obrevel.xy.proto.NpcGeneral target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentNpcGeneral == null)
				{
					target.parentNpcGeneral = new Npc();
				}
				NpcConverter.fillInto(source, target.parentNpcGeneral);
				// The ids are appended onto the message's existing list rather than replacing it.
				// Filling the same message twice with ids [3, 5] therefore leaves [3, 5, 3, 5].
				if (source.npcFunctionId != null)
				{
					foreach (int iter in source.npcFunctionId)
					{
						target.npcFunctionId.Add(iter);
					}
				}
			}
		}
	}
}
