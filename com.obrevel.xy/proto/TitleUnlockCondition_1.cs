using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition_1.
	/// The base-class fields travel in parentTitleUnlockCondition_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition_1
	{
		[ProtoMember(1)]
		public TitleUnlockCondition parentTitleUnlockCondition_1;
		[ProtoMember(2)]
		public int playerGrade;
	}
}
