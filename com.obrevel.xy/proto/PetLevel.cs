using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetLevel.
	/// </summary>
	[ProtoContract]
	public class PetLevel
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int propsCount;
	}
}
