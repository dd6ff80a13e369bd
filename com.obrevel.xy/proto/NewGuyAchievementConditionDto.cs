using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.dto.NewGuyAchievementConditionDto.
	/// The base-class fields travel in parentNewGuyAchievementConditionDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class NewGuyAchievementConditionDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentNewGuyAchievementConditionDto;
		[ProtoMember(2)]
		public int conditionId;
		[ProtoMember(3)]
		public int state;
	}
}
