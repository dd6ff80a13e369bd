using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_22.
	/// The base-class fields travel in parentPropsParam_22, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_22
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_22;
		[ProtoMember(2)]
		public int rate;
		[ProtoMember(3)]
		public int buffTime;
		[ProtoMember(4)]
		public int buffId;
	}
}
