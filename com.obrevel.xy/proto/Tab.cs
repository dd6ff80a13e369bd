/*
 * Declares the protobuf-net wire form of a tab record with six tagged fields.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Tab.
	/// </summary>
	[ProtoContract]
	public class Tab
	{
		/// <summary>
		/// Tags, not names, identify fields when encoded.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int tagId;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public int order;
		[ProtoMember(6)]
		public string key;
	}
}
