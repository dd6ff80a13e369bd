using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.dto.PlayerOnlineBonusDto.
	/// The base-class fields travel in parentPlayerOnlineBonusDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerOnlineBonusDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerOnlineBonusDto;
		[ProtoMember(2)]
		public int onlineBonusDataId;
		[ProtoMember(3)]
		public int remainTime;
	}
}
