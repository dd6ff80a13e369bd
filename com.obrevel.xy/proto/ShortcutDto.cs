using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.ShortcutDto.
	/// The base-class fields travel in parentShortcutDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ShortcutDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentShortcutDto;
		[ProtoMember(2)]
		public int key;
		[ProtoMember(3)]
		public int type;
		[ProtoMember(4)]
		public string value;
	}
}
