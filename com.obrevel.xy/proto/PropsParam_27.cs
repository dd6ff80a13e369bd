using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_27.
	/// The base-class fields travel in parentPropsParam_27, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_27
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_27;
		[ProtoMember(2)]
		public int hp;
	}
}
