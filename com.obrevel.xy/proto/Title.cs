/*
 * Holds one title as a protobuf-net message with tags 1 to 7, including a typed unlock-condition
 * sub-message.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.title.Title.
	/// </summary>
	[ProtoContract]
	public class Title
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int orderNo;
		[ProtoMember(5)]
		public int logicId;
		/// <summary>
		/// Stays null when tag 6 is absent from the input.
		/// </summary>
		[ProtoMember(6)]
		public GameObjectTypedMessage titleUnlockCondition;
		[ProtoMember(7)]
		public int titleType;
	}
}
