using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.dto.PlayerMissionDto.
	/// The base-class fields travel in parentPlayerMissionDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerMissionDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerMissionDto;
		[ProtoMember(2)]
		public int missionId;
		[ProtoMember(3)]
		public int status;
		[ProtoMember(4)]
		public SubmitConditions completions;
	}
}
