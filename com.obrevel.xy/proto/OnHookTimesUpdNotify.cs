using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.onhook.dto.OnHookTimesUpdNotify.
	/// </summary>
	[ProtoContract]
	public class OnHookTimesUpdNotify
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public int onHookLastTimes;
	}
}
