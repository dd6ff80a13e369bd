using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_23.
	/// The base-class fields travel in parentPropsParam_23, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_23
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_23;
		[ProtoMember(2)]
		public int skillSeriesId;
	}
}
