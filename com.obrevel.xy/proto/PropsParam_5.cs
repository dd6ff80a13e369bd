using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_5.
	/// The base-class fields travel in parentPropsParam_5, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_5
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_5;
		[ProtoMember(2)]
		public int buffId;
		[ProtoMember(3)]
		public int rate;
		[ProtoMember(4)]
		public int round;
	}
}
