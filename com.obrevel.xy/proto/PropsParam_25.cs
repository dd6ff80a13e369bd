using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_25.
	/// The base-class fields travel in parentPropsParam_25, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_25
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_25;
		[ProtoMember(2)]
		public int exp;
	}
}
