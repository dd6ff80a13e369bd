using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_10.
	/// The base-class fields travel in parentTitleUnlockCondition_10, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_10
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_10;
		[ProtoMember(2)]
		public int propId;
	}
}
