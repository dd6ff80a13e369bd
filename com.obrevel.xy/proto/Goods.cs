using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.goods.data.Goods.
	/// </summary>
	[ProtoContract]
	public class Goods
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
	}
}
