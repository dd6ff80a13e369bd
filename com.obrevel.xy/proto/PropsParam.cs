using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.PropsParam.
	/// The base-class fields travel in parentPropsParam, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentPropsParam;
		[ProtoMember(2)]
		public int probability;
	}
}
