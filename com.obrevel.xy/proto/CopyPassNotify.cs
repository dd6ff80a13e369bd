using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.copy.dto.CopyPassNotify.
	/// </summary>
	[ProtoContract]
	public class CopyPassNotify
	{
		[ProtoMember(1)]
		public List<ItemDto> items = new List<ItemDto>();
	}
}
