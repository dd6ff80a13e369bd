using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_24.
	/// The base-class fields travel in parentPropsParam_24, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_24
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_24;
		[ProtoMember(2)]
		public int exp;
	}
}
