using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_7.
	/// The base-class fields travel in parentPropsParam_7, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_7
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_7;
		[ProtoMember(2)]
		public int rate;
		[ProtoMember(3)]
		public int round;
		[ProtoMember(4)]
		public int buffId;
	}
}
