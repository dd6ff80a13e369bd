using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetExpDto.
	/// </summary>
	[ProtoContract]
	public class PetExpDto
	{
		[ProtoMember(1)]
		public string name;
		[ProtoMember(2)]
		public int exp;
	}
}
