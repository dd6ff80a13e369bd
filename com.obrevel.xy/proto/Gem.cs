using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Gem.
	/// The base-class fields travel in parentGem, not in this message.
	/// </summary>
	[ProtoContract]
	public class Gem
	{
		[ProtoMember(1)]
		public XYItem parentGem;
		[ProtoMember(2)]
		public int nextId;
		[ProtoMember(3)]
		public int mainPropertyId;
		[ProtoMember(4)]
		public int mainPropertyEffect;
		[ProtoMember(5)]
		public int mixRate;
		[ProtoMember(6)]
		public int sliver;
		[ProtoMember(7)]
		public int grade;
		[ProtoMember(8)]
		public int flag;
	}
}
