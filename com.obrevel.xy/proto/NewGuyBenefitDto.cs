using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.NewGuyBenefitDto.
	/// The base-class fields travel in parentNewGuyBenefitDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class NewGuyBenefitDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentNewGuyBenefitDto;
		[ProtoMember(2)]
		public int remainTime;
		[ProtoMember(3)]
		public int remainPointTimes;
		[ProtoMember(4)]
		public int pointCd;
		[ProtoMember(5)]
		public int goldTimes;
		[ProtoMember(6)]
		public int goldCd;
		[ProtoMember(7)]
		public int maxGoldTimes;
	}
}
