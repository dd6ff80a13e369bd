using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.NpcBusyNotify.
	/// </summary>
	[ProtoContract]
	public class NpcBusyNotify
	{
		[ProtoMember(1)]
		public int npcMonsterId;
		[ProtoMember(2)]
		public bool busy;
	}
}
