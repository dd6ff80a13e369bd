using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_26.
	/// The base-class fields travel in parentPropsParam_26, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_26
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_26;
		[ProtoMember(2)]
		public int capability;
	}
}
