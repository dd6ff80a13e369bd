/*
 * Protobuf-net wire shape of a random NPC's state: its id, three flags and an integer x, y
 * position, each under a fixed tag.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.RandomNpcStateDto.
	/// </summary>
	[ProtoContract]
	public class RandomNpcStateDto
	{
		[ProtoMember(1)]
		public int npcId;
		[ProtoMember(2)]
		public bool acceptable;
		[ProtoMember(3)]
		public bool progress;
		[ProtoMember(4)]
		public bool submitable;
		[ProtoMember(5)]
		public int x;
		[ProtoMember(6)]
		public int y;
	}
}
