using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.SystemNotify.
	/// </summary>
	[ProtoContract]
	public class SystemNotify
	{
		[ProtoMember(1)]
		public int type;
	}
}
