using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_18.
	/// The base-class fields travel in parentPropsParam_18, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_18
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_18;
		[ProtoMember(2)]
		public int itemConfigId;
	}
}
