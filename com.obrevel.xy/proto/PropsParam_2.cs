using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_2.
	/// The base-class fields travel in parentPropsParam_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_2
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_2;
		[ProtoMember(2)]
		public int mp;
	}
}
