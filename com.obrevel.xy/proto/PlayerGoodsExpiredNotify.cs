using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.goods.dto.PlayerGoodsExpiredNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerGoodsExpiredNotify
	{
		[ProtoMember(1)]
		public List<string> ids = new List<string>();
	}
}
