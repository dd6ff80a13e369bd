/*
 * GeneralResponse subclass that adds authcode type and channel ids, a serverFlag, a comeFrom
 * string, and three long time values.
 */
using cn.gecko.broadcast;
using ProtoBuf;
using ProtoBuf.Meta;


namespace com.obrevel.xy.modules.player.dto
{
	public class AuthcodeResponse : GeneralResponse
	{
		public int codeTypeId;
		public string serverFlag;
		public int channelId;
		public string comeFrom;
		public long createTime;
		public long authTime;
		public long validTime;
	}
}
