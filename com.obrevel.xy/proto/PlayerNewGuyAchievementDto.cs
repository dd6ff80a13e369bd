using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.dto.PlayerNewGuyAchievementDto.
	/// The base-class fields travel in parentPlayerNewGuyAchievementDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerNewGuyAchievementDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerNewGuyAchievementDto;
		[ProtoMember(2)]
		public List<NewGuyAchievementDto> achievements = new List<NewGuyAchievementDto>();
		[ProtoMember(3)]
		public long expireAt;
	}
}
