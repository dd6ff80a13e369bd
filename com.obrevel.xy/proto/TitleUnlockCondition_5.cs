using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_5.
	/// The base-class fields travel in parentTitleUnlockCondition_5, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_5
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_5;
		[ProtoMember(2)]
		public int winStreak;
	}
}
