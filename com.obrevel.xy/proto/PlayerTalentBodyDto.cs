using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto.
	/// The base-class fields travel in parentPlayerTalentBodyDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerTalentBodyDto
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int gradeId;
		[ProtoMember(3)]
		public GeneralResponse parentPlayerTalentBodyDto;
	}
}
