/*
 * One property: its id, name, description, a type number and a percent flag, under tags 1 to 5.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.XYProperty.
	/// </summary>
	[ProtoContract]
	public class XYProperty
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public bool percent;
	}
}
