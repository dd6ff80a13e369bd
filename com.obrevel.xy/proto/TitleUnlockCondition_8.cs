using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_8.
	/// The base-class fields travel in parentTitleUnlockCondition_8, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_8
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_8;
		[ProtoMember(2)]
		public int continueCheckInTimes;
	}
}
