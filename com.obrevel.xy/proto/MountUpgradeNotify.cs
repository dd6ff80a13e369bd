using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.dto.MountUpgradeNotify.
	/// </summary>
	[ProtoContract]
	public class MountUpgradeNotify
	{
		[ProtoMember(1)]
		public int grade;
		[ProtoMember(2)]
		public int oldGrade;
	}
}
