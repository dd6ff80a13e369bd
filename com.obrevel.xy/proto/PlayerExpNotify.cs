/*
 * Flat notify with no nested base; exp is a 64-bit long, grade and oldGrade are 32-bit ints, and
 * playerId is a string.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerExpNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerExpNotify
	{
		[ProtoMember(1)]
		public long exp;
		[ProtoMember(2)]
		public int traceTypeId;
		[ProtoMember(3)]
		public int grade;
		[ProtoMember(4)]
		public int oldGrade;
		[ProtoMember(5)]
		public string playerId;
	}
}
