using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.data.MountMouldUnlockCondition_1.
	/// The base-class fields travel in parentMountMouldUnlockCondition_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class MountMouldUnlockCondition_1
	{
		[ProtoMember(1)]
		public MountMouldUnlockCondition parentMountMouldUnlockCondition_1;
		[ProtoMember(2)]
		public int minGrade;
	}
}
