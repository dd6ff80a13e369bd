using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeNotify.
	/// </summary>
	[ProtoContract]
	public class ChallengeNotify
	{
		[ProtoMember(1)]
		public int rank;
	}
}
