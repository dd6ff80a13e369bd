using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.broadcast.GeneralResponse.
	/// </summary>
	[ProtoContract]
	public class GeneralResponse
	{
		[ProtoMember(1)]
		public int serial;
	}
}
