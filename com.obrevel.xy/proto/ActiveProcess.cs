using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.active.data.ActiveProcess.
	/// </summary>
	[ProtoContract]
	public class ActiveProcess
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int needPoint;
		[ProtoMember(3)]
		public int itemConfigId;
	}
}
