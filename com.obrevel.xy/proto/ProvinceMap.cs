/*
 * Wire message for a province map, carrying its id, name, area map id, entrance scene id and
 * showable flag.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.ProvinceMap.
	/// </summary>
	[ProtoContract]
	public class ProvinceMap
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int areaMapId;
		[ProtoMember(4)]
		public int entranceSceneId;
		[ProtoMember(5)]
		public bool showable;
	}
}
