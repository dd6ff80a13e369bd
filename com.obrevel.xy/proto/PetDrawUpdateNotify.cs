using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class PetDrawUpdateNotify
	{
		[ProtoMember(1)]
		public PetDrawDto petDrawDto;
	}
}
