using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcCollection.
	/// The base-class fields travel in parentNpcCollection, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcCollection
	{
		[ProtoMember(1)]
		public NpcVariable parentNpcCollection;
		[ProtoMember(2)]
		public int waitTime;
		[ProtoMember(3)]
		public int logicId;
		[ProtoMember(4)]
		public GameObjectTypedMessage logicParam;
		[ProtoMember(5)]
		public string collectContent;
		[ProtoMember(6)]
		public bool missionLimit;
	}
}
