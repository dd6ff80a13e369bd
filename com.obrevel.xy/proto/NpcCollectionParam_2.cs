using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcCollectionParam_2.
	/// The base-class fields travel in parentNpcCollectionParam_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcCollectionParam_2
	{
		[ProtoMember(1)]
		public NpcCollectionParam parentNpcCollectionParam_2;
	}
}
