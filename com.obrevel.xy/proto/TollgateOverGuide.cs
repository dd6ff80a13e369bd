using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.TollgateOverGuide.
	/// </summary>
	[ProtoContract]
	public class TollgateOverGuide
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string failTip;
	}
}
