using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_37.
	/// The base-class fields travel in parentPropsParam_37, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_37
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_37;
		[ProtoMember(2)]
		public int point;
	}
}
