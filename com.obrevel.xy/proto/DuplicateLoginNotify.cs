using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.DuplicateLoginNotify.
	/// </summary>
	[ProtoContract]
	public class DuplicateLoginNotify
	{
	}
}
