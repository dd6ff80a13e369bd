/*
 * Holds one section record as five protobuf-net fields; all decodes as false and name as null when
 * absent.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Section.
	/// </summary>
	[ProtoContract]
	public class Section
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int itemConfigId;
		[ProtoMember(4)]
		public int grade;
		[ProtoMember(5)]
		public bool all;
	}
}
