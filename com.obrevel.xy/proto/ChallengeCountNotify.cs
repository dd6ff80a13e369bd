using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeCountNotify.
	/// The base-class fields travel in parentChallengeCountNotify, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengeCountNotify
	{
		[ProtoMember(1)]
		public int remainCount;
		[ProtoMember(2)]
		public int maxCount;
		[ProtoMember(3)]
		public GeneralResponse parentChallengeCountNotify;
		[ProtoMember(4)]
		public int buyCount;
	}
}
