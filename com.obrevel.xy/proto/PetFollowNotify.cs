using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetFollowNotify.
	/// </summary>
	[ProtoContract]
	public class PetFollowNotify
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public int petId;
	}
}
