using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.DressDto.
	/// The base-class fields travel in parentDressDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class DressDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentDressDto;
		[ProtoMember(2)]
		public string uniqueId;
		[ProtoMember(3)]
		public int dressPropId;
		[ProtoMember(4)]
		public int part;
		[ProtoMember(5)]
		public long expireAt;
	}
}
