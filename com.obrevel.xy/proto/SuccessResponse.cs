using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.broadcast.SuccessResponse.
	/// The base-class fields travel in parentSuccessResponse, not in this message.
	/// </summary>
	[ProtoContract]
	public class SuccessResponse
	{
		[ProtoMember(1)]
		public GeneralResponse parentSuccessResponse;
	}
}
