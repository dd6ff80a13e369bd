using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_30.
	/// The base-class fields travel in parentPropsParam_30, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_30
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_30;
		[ProtoMember(2)]
		public int fashionId;
	}
}
