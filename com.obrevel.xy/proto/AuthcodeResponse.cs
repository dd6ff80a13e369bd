using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.AuthcodeResponse.
	/// The base-class fields travel in parentAuthcodeResponse, not in this message.
	/// </summary>
	[ProtoContract]
	public class AuthcodeResponse
	{
		[ProtoMember(1)]
		public GeneralResponse parentAuthcodeResponse;
		[ProtoMember(2)]
		public int codeTypeId;
		[ProtoMember(3)]
		public string serverFlag;
		[ProtoMember(4)]
		public int channelId;
		[ProtoMember(5)]
		public string comeFrom;
		[ProtoMember(6)]
		public long createTime;
		[ProtoMember(7)]
		public long authTime;
		[ProtoMember(8)]
		public long validTime;
	}
}
