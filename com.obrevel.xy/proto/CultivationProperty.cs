using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.CultivationProperty.
	/// The base-class fields travel in parentCultivationProperty, not in this message.
	/// </summary>
	[ProtoContract]
	public class CultivationProperty
	{
		[ProtoMember(1)]
		public GeneralResponse parentCultivationProperty;
		[ProtoMember(2)]
		public int cultivationId;
		[ProtoMember(3)]
		public int spiritualPower;
		[ProtoMember(4)]
		public int maxSpiritualPower;
	}
}
