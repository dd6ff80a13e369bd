using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_35.
	/// The base-class fields travel in parentPropsParam_35, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_35
	{
		[ProtoMember(1)]
		public int plotId;
		[ProtoMember(2)]
		public PropsParam parentPropsParam_35;
		[ProtoMember(3)]
		public int sceneId;
		[ProtoMember(4)]
		public float x;
		[ProtoMember(5)]
		public float y;
		[ProtoMember(6)]
		public float radius;
	}
}
