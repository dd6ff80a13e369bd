using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_6.
	/// The base-class fields travel in parentTitleUnlockCondition_6, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_6
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_6;
		[ProtoMember(2)]
		public int winTimes;
	}
}
