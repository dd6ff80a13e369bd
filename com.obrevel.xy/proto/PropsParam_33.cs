using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_33.
	/// The base-class fields travel in parentPropsParam_33, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_33
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_33;
		[ProtoMember(2)]
		public int buffTime;
		[ProtoMember(3)]
		public int buffId;
		[ProtoMember(4)]
		public int grade;
	}
}
