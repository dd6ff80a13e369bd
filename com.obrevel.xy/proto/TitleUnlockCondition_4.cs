using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_4.
	/// The base-class fields travel in parentTitleUnlockCondition_4, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_4
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_4;
		[ProtoMember(2)]
		public int missionId;
	}
}
