using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_9.
	/// The base-class fields travel in parentTitleUnlockCondition_9, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_9
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_9;
		[ProtoMember(2)]
		public int level;
	}
}
