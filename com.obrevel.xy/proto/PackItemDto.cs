using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.PackItemDto.
	/// The base-class fields travel in parentPackItemDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PackItemDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPackItemDto;
		[ProtoMember(2)]
		public int index;
		[ProtoMember(3)]
		public int count;
		[ProtoMember(4)]
		public int itemId;
		[ProtoMember(5)]
		public int bindType;
		[ProtoMember(6)]
		public string uniqueId;
		[ProtoMember(7)]
		public GameObjectTypedMessage extra;
		[ProtoMember(8)]
		public long expireAt;
	}
}
