using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.DressProp.
	/// The base-class fields travel in parentDressProp, not in this message.
	/// </summary>
	[ProtoContract]
	public class DressProp
	{
		[ProtoMember(1)]
		public Props parentDressProp;
		[ProtoMember(2)]
		public int dressId;
	}
}
