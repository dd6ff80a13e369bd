using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_17.
	/// The base-class fields travel in parentPropsParam_17, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_17
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_17;
	}
}
