using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_19.
	/// The base-class fields travel in parentPropsParam_19, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_19
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_19;
		[ProtoMember(2)]
		public int fallItemId;
	}
}
