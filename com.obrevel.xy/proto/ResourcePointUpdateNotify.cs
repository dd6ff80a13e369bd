using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.ResourcePointUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class ResourcePointUpdateNotify
	{
		[ProtoMember(1)]
		public int npcId;
		[ProtoMember(2)]
		public int remainResource;
	}
}
