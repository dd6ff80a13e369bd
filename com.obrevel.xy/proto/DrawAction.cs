using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.DrawAction.
	/// The base-class fields travel in parentDrawAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class DrawAction
	{
		[ProtoMember(1)]
		public GameVideoAction parentDrawAction;
		[ProtoMember(2)]
		public int type;
		[ProtoMember(3)]
		public List<ItemDto> items = new List<ItemDto>();
		[ProtoMember(4)]
		public bool refreshable;
		[ProtoMember(5)]
		public int refreshFee;
		[ProtoMember(6)]
		public int fallGroupId;
	}
}
