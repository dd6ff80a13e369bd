/*
 * Pairs an ExtraPropertyDto with the ints position and gemId under protobuf tags 1 to 3;
 * renumbering a tag breaks existing payloads.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.EmbedGemProertyDto.
	/// </summary>
	[ProtoContract]
	public class EmbedGemProertyDto
	{
		[ProtoMember(1)]
		public ExtraPropertyDto extraProperty;
		[ProtoMember(2)]
		public int position;
		[ProtoMember(3)]
		public int gemId;
	}
}
