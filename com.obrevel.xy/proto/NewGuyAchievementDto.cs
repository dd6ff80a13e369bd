using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.dto.NewGuyAchievementDto.
	/// The base-class fields travel in parentNewGuyAchievementDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class NewGuyAchievementDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentNewGuyAchievementDto;
		[ProtoMember(2)]
		public int achievementId;
		[ProtoMember(3)]
		public int state;
		[ProtoMember(4)]
		public List<NewGuyAchievementConditionDto> conditions = new List<NewGuyAchievementConditionDto>();
	}
}
