using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.ActivityRewardReceiveNotify.
	/// </summary>
	[ProtoContract]
	public class ActivityRewardReceiveNotify
	{
		[ProtoMember(1)]
		public int activityId;
		[ProtoMember(2)]
		public int logicId;
	}
}
