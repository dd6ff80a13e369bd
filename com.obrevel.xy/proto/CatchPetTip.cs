using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.CatchPetTip.
	/// </summary>
	[ProtoContract]
	public class CatchPetTip
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int minSuccessRate;
		[ProtoMember(3)]
		public string description;
	}
}
