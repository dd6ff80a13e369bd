using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.DismissAllianceNotify.
	/// </summary>
	[ProtoContract]
	public class DismissAllianceNotify
	{
		[ProtoMember(1)]
		public string guildId;
	}
}
