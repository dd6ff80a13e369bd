/*
 * Carries an item's id, name, icon, description and ignoreCapacity flag as protobuf members one to
 * five.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.data.GeneralItem.
	/// </summary>
	[ProtoContract]
	public class GeneralItem
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string icon;
		[ProtoMember(4)]
		public string description;
		[ProtoMember(5)]
		public bool ignoreCapacity;
	}
}
