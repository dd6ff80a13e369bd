using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.TrickParam.
	/// The base-class fields travel in parentTrickParam, not in this message.
	/// </summary>
	[ProtoContract]
	public class TrickParam
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentTrickParam;
	}
}
