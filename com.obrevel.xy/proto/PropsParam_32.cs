using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_32.
	/// The base-class fields travel in parentPropsParam_32, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_32
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_32;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public int grade;
		[ProtoMember(4)]
		public int mix;
		[ProtoMember(5)]
		public int positive;
		[ProtoMember(6)]
		public int negative;
	}
}
