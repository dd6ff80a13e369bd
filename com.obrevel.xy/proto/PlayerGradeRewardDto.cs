using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerGradeRewardDto.
	/// The base-class fields travel in parentPlayerGradeRewardDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerGradeRewardDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerGradeRewardDto;
		[ProtoMember(2)]
		public int grade;
	}
}
