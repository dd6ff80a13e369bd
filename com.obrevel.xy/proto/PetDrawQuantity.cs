using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetDrawQuantity.
	/// </summary>
	[ProtoContract]
	public class PetDrawQuantity
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int quantity;
	}
}
