using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_3.
	/// The base-class fields travel in parentTitleUnlockCondition_3, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_3
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_3;
		[ProtoMember(2)]
		public int petsTotal;
	}
}
