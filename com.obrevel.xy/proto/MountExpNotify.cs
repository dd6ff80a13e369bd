using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.dto.MountExpNotify.
	/// </summary>
	[ProtoContract]
	public class MountExpNotify
	{
		[ProtoMember(1)]
		public int exp;
	}
}
