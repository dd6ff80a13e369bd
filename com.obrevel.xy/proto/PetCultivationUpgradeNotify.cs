using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetCultivationUpgradeNotify.
	/// </summary>
	[ProtoContract]
	public class PetCultivationUpgradeNotify
	{
		[ProtoMember(1)]
		public SimplePetDto playerPet;
		[ProtoMember(2)]
		public int oldCultivationId;
	}
}
