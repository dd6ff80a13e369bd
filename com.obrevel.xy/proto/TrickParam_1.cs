using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.trick.TrickParam_1.
	/// The base-class fields travel in parentTrickParam_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class TrickParam_1
	{
		[ProtoMember(1)]
		public TrickParam parentTrickParam_1;
	}
}
