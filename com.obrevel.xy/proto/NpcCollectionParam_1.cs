using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcCollectionParam_1.
	/// The base-class fields travel in parentNpcCollectionParam_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcCollectionParam_1
	{
		[ProtoMember(1)]
		public NpcCollectionParam parentNpcCollectionParam_1;
		[ProtoMember(2)]
		public int itemId;
		[ProtoMember(3)]
		public int fallItemId;
	}
}
