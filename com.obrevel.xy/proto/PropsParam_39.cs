using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_39.
	/// The base-class fields travel in parentPropsParam_39, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_39
	{
		[ProtoMember(1)]
		public PropsParam parentPropsParam_39;
		[ProtoMember(2)]
		public int fallPetId;
	}
}
