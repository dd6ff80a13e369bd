/*
 * Province map config row with an id, a name, an area map id, an entrance scene id and a byte
 * showable flag.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.scene.data
{
	public class ProvinceMap
	{
		public int id { get; set; }		public string name { get; set; }		public int areaMapId { get; set; }		public int entranceSceneId { get; set; }		public byte showable { get; set; }	}
}
