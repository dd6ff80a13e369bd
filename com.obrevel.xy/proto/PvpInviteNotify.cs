using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.PvpInviteNotify.
	/// </summary>
	[ProtoContract]
	public class PvpInviteNotify
	{
		[ProtoMember(1)]
		public ShortXYPlayerDto inviter;
		[ProtoMember(2)]
		public int remainTime;
	}
}
