using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.TextNotify.
	/// The base-class fields travel in parentTextNotify, not in this message.
	/// </summary>
	[ProtoContract]
	public class TextNotify
	{
		[ProtoMember(1)]
		public SystemNotify parentTextNotify;
		[ProtoMember(2)]
		public string content;
	}
}
