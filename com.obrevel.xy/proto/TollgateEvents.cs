using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.TollgateEvents.
	/// </summary>
	[ProtoContract]
	public class TollgateEvents
	{
		[ProtoMember(1)]
		public List<TollgateEvent> pveEvents = new List<TollgateEvent>();
	}
}
