using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.data.TimingSystemNotice.
	/// </summary>
	[ProtoContract]
	public class TimingSystemNotice
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string desc;
	}
}
