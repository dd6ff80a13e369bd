using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.config.dto.DisableTalkNotify.
	/// </summary>
	[ProtoContract]
	public class DisableTalkNotify
	{
		[ProtoMember(1)]
		public int seconds;
	}
}
