using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.PropertyRarity.
	/// </summary>
	[ProtoContract]
	public class PropertyRarity
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public float min;
		[ProtoMember(3)]
		public float max;
	}
}
