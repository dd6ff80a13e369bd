using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.AllyNotify.
	/// </summary>
	[ProtoContract]
	public class AllyNotify
	{
		[ProtoMember(1)]
		public SimpleGuildDto guild;
	}
}
