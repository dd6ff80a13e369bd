using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_38.
	/// The base-class fields travel in parentPropsParam_38, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_38
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_38;
		[ProtoMember(2)]
		public int fallItemId;
	}
}
