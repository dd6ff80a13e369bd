using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeStreakNotify.
	/// </summary>
	[ProtoContract]
	public class ChallengeStreakNotify
	{
		[ProtoMember(1)]
		public bool onOff;
	}
}
