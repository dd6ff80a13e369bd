using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_16.
	/// The base-class fields travel in parentPropsParam_16, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_16
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_16;
		[ProtoMember(2)]
		public int buffId;
	}
}
