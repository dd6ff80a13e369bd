using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.dto.MountNotify.
	/// </summary>
	[ProtoContract]
	public class MountNotify
	{
		[ProtoMember(1)]
		public int opType;
		[ProtoMember(2)]
		public int ridingPetId;
		[ProtoMember(3)]
		public string playerId;
	}
}
