/*
 * Protobuf message for a mount mould: id, mould string, type, name, valid time, logic id and an
 * unlock condition.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.data.MountMould.
	/// </summary>
	[ProtoContract]
	public class MountMould
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string mould;
		[ProtoMember(3)]
		public int type;
		[ProtoMember(4)]
		public string name;
		[ProtoMember(5)]
		public int validTime;
		[ProtoMember(6)]
		public int logicId;
		/// <summary>
		/// Declared as GameObjectTypedMessage rather than as a MountMouldUnlockCondition message,
		/// and null when unset.
		/// </summary>
		[ProtoMember(7)]
		public GameObjectTypedMessage mountMouldUnlockCondition;
	}
}
