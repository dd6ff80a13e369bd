using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcCollectionParam_3.
	/// The base-class fields travel in parentNpcCollectionParam_3, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcCollectionParam_3
	{
		[ProtoMember(1)]
		public NpcCollectionParam parentNpcCollectionParam_3;
	}
}
