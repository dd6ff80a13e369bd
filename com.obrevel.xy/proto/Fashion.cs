/*
 * Holds one fashion entry: four strings for name, description, style and icon, plus two integers,
 * id and deadline.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Fashion.
	/// </summary>
	[ProtoContract]
	public class Fashion
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public string style;
		[ProtoMember(5)]
		public string icon;
		[ProtoMember(6)]
		public int deadline;
	}
}
