using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.config.dto.PlayerConfigDto.
	/// The base-class fields travel in parentPlayerConfigDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerConfigDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerConfigDto;
		[ProtoMember(2)]
		public bool challengeInviteEnable;
		[ProtoMember(3)]
		public bool followPetVisible;
		[ProtoMember(4)]
		public bool pvpInviteEnable;
		[ProtoMember(5)]
		public bool surrenderMonster;
		[ProtoMember(6)]
		public int banAccountRemainSeconds;
		[ProtoMember(7)]
		public int disableTalkRemainSeconds;
	}
}
