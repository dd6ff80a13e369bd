using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_42.
	/// The base-class fields travel in parentPropsParam_42, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_42
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_42;
		[ProtoMember(2)]
		public int exp;
	}
}
