using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetIntimateNotify.
	/// </summary>
	[ProtoContract]
	public class PetIntimateNotify
	{
		[ProtoMember(1)]
		public string playerPetId;
		[ProtoMember(2)]
		public int intimate;
	}
}
