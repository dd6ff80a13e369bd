using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_1.
	/// The base-class fields travel in parentPropsParam_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_1
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_1;
		[ProtoMember(2)]
		public int hp;
	}
}
