using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.gameonhook.dto.GameOnHookTimesUpdNotify.
	/// </summary>
	[ProtoContract]
	public class GameOnHookTimesUpdNotify
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public int onHookLastTimes;
	}
}
