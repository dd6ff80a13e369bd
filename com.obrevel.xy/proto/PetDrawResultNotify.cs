using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawResultNotify.
	/// </summary>
	[ProtoContract]
	public class PetDrawResultNotify
	{
		[ProtoMember(1)]
		public PetPrizeDto prize;
		[ProtoMember(2)]
		public PetDrawRecordDto record;
	}
}
