using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.TitleUnlockCondition.
	/// The base-class fields travel in parentTitleUnlockCondition, not in this message.
	/// </summary>
	[ProtoContract]
	public class TitleUnlockCondition
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentTitleUnlockCondition;
		[ProtoMember(2)]
		public int id;
	}
}
