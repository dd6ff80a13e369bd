using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig.
	/// </summary>
	[ProtoContract]
	public class NewGuyBenefitGoldConfig
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int gold;
	}
}
