/*
 * Holds one talent as a protobuf-net message; each field keeps a fixed tag from 1 to 8, and the
 * encoded data identifies fields by tag, not by name.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Talent.
	/// </summary>
	[ProtoContract]
	public class Talent
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public string icon;
		[ProtoMember(5)]
		public int type;
		[ProtoMember(6)]
		public int playerGarde;
		[ProtoMember(7)]
		public int gradeId;
		[ProtoMember(8)]
		public int raceId;
	}
}
