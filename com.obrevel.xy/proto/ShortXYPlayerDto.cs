using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ShortXYPlayerDto.
	/// The base-class fields travel in parentShortXYPlayerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ShortXYPlayerDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentShortXYPlayerDto;
		[ProtoMember(2)]
		public string id;
		[ProtoMember(3)]
		public string nickname;
		[ProtoMember(4)]
		public int grade;
		[ProtoMember(5)]
		public int gender;
		[ProtoMember(6)]
		public int charm;
	}
}
