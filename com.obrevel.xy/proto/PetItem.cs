using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetItem.
	/// The base-class fields travel in parentPetItem, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetItem
	{
		[ProtoMember(1)]
		public int petId;
		[ProtoMember(2)]
		public int petCount;
		[ProtoMember(3)]
		public GeneralResponse parentPetItem;
	}
}
