using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_28.
	/// The base-class fields travel in parentPropsParam_28, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_28
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_28;
		[ProtoMember(2)]
		public int mp;
	}
}
