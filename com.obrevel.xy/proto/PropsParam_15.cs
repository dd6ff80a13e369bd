using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_15.
	/// The base-class fields travel in parentPropsParam_15, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_15
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_15;
		[ProtoMember(2)]
		public int mp;
	}
}
