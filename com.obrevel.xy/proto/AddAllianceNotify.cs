using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.AddAllianceNotify.
	/// </summary>
	[ProtoContract]
	public class AddAllianceNotify
	{
		[ProtoMember(1)]
		public SimpleGuildDto guild;
	}
}
