using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_2.
	/// The base-class fields travel in parentTitleUnlockCondition_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_2
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_2;
		[ProtoMember(2)]
		public int deposit;
	}
}
