using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.PointReset.
	/// </summary>
	[ProtoContract]
	public class PointReset
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int point;
	}
}
