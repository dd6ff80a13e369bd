using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.broadcast.ErrorResponse.
	/// The base-class fields travel in parentErrorResponse, not in this message.
	/// </summary>
	[ProtoContract]
	public class ErrorResponse
	{
		[ProtoMember(1)]
		public GeneralResponse parentErrorResponse;
		[ProtoMember(2)]
		public int errorCode;
		[ProtoMember(3)]
		public int serialCode;
		[ProtoMember(4)]
		public string message;
	}
}
