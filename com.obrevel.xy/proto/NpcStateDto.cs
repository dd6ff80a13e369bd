/*
 * Protobuf-net contract holding one NPC's state: its npcId, a float x and y position, and a busy
 * flag.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.NpcStateDto.
	/// </summary>
	[ProtoContract]
	public class NpcStateDto
	{
		[ProtoMember(1)]
		public int npcId;
		[ProtoMember(2)]
		public float x;
		[ProtoMember(3)]
		public float y;
		[ProtoMember(4)]
		public bool busy;
	}
}
