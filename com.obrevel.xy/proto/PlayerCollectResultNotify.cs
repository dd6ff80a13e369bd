using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.PlayerCollectResultNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerCollectResultNotify
	{
		[ProtoMember(1)]
		public int resource;
		[ProtoMember(2)]
		public int contribution;
	}
}
