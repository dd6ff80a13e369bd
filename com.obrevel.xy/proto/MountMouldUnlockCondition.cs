using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition.
	/// The base-class fields travel in parentMountMouldUnlockCondition, not in this message.
	/// </summary>
	[ProtoContract]
	public class MountMouldUnlockCondition
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentMountMouldUnlockCondition;
		[ProtoMember(2)]
		public int id;
	}
}
