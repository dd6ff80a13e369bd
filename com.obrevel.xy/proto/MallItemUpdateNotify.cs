using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.MallItemUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class MallItemUpdateNotify
	{
		[ProtoMember(1)]
		public int mallItemId;
		[ProtoMember(2)]
		public int residueNum;
	}
}
