using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetUpgradeNotify.
	/// </summary>
	[ProtoContract]
	public class PetUpgradeNotify
	{
		[ProtoMember(1)]
		public int oldGrade;
		[ProtoMember(2)]
		public SimplePetDto playerPet;
	}
}
