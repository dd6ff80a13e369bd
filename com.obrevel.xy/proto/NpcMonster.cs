/*
 * Protobuf-net contract for a monster NPC. The shared NPC fields are nested in an NpcVariable
 * message under tag 1, and the monster's own settings follow under tags 2 to 14.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcMonster.
	/// The base-class fields travel in parentNpcMonster, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcMonster
	{
		/// <summary>
		/// This is an embedded message, so after decoding it stays null when tag 1 is absent.
		/// </summary>
		[ProtoMember(1)]
		public NpcVariable parentNpcMonster;
		[ProtoMember(2)]
		public int grade;
		[ProtoMember(3)]
		public int tollgateId;
		[ProtoMember(4)]
		public int aiId;
		[ProtoMember(5)]
		public int visualRadius;
		[ProtoMember(6)]
		public int followRadius;
		[ProtoMember(7)]
		public int followSpeed;
		[ProtoMember(8)]
		public bool collideable;
		[ProtoMember(9)]
		public int displayType;
		[ProtoMember(10)]
		public int firstKillItemConfigId;
		[ProtoMember(11)]
		public int fallGroupId;
		/// <summary>
		/// Both int lists start empty rather than null. Decoding appends to them, and code can
		/// enumerate them even when no entries arrived.
		/// </summary>
		[ProtoMember(12)]
		public List<int> buffId = new List<int>();
		[ProtoMember(13)]
		public List<int> buffValue = new List<int>();
		[ProtoMember(14)]
		public int scale;
	}
}
