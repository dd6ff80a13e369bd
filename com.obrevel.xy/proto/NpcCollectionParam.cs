using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcCollectionParam.
	/// The base-class fields travel in parentNpcCollectionParam, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcCollectionParam
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentNpcCollectionParam;
	}
}
