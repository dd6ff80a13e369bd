using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_41.
	/// The base-class fields travel in parentPropsParam_41, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_41
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_41;
		[ProtoMember(2)]
		public int pact;
	}
}
