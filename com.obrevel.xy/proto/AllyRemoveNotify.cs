using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.AllyRemoveNotify.
	/// </summary>
	[ProtoContract]
	public class AllyRemoveNotify
	{
		[ProtoMember(1)]
		public string guildId;
	}
}
