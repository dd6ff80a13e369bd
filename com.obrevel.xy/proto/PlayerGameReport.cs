/*
 * Protocol-buffer message of eight fields identified on the wire by ProtoMember tags 1 to 8, not
 * by name: one nested player message, three lists, three flags and an int.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.PlayerGameReport.
	/// </summary>
	[ProtoContract]
	public class PlayerGameReport
	{
		[ProtoMember(1)]
		public ShortXYPlayerDto playerDto;
		/// <summary>
		/// These lists start empty, so decoding appends into them and a report with no entries
		/// reads back as empty lists rather than null.
		/// </summary>
		[ProtoMember(2)]
		public List<ItemDto> items = new List<ItemDto>();
		[ProtoMember(3)]
		public List<int> petIds = new List<int>();
		[ProtoMember(4)]
		public bool backupFull;
		[ProtoMember(5)]
		public bool petcageFull;
		[ProtoMember(6)]
		public bool playerUpgrade;
		[ProtoMember(7)]
		public List<string> playerPetIds = new List<string>();
		[ProtoMember(8)]
		public int challengeRank;
	}
}
