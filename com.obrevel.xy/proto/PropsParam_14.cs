using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_14.
	/// The base-class fields travel in parentPropsParam_14, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_14
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_14;
		[ProtoMember(2)]
		public int hp;
	}
}
