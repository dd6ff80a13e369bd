using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.ShortcutList.
	/// The base-class fields travel in parentShortcutList, not in this message.
	/// </summary>
	[ProtoContract]
	public class ShortcutList
	{
		[ProtoMember(1)]
		public GeneralResponse parentShortcutList;
		[ProtoMember(2)]
		public List<ShortcutDto> shortcuts = new List<ShortcutDto>();
	}
}
