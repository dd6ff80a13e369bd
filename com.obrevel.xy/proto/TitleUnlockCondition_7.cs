using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_7.
	/// The base-class fields travel in parentTitleUnlockCondition_7, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_7
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_7;
		[ProtoMember(2)]
		public int times;
	}
}
