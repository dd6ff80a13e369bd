using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_29.
	/// The base-class fields travel in parentPropsParam_29, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_29
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_29;
		[ProtoMember(2)]
		public int mountId;
	}
}
