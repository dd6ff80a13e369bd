/*
 * Protobuf-net contract pairing a player's id, display fields and scores with one RoundSoldierDto
 * in first and further ones in benchs.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ContingentDto.
	/// </summary>
	[ProtoContract]
	public class ContingentDto
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public RoundSoldierDto first;
		/// <summary>
		/// Starts empty, so a message with no bench entries still yields a non-null list.
		/// </summary>
		[ProtoMember(3)]
		public List<RoundSoldierDto> benchs = new List<RoundSoldierDto>();
		[ProtoMember(4)]
		public string style;
		[ProtoMember(5)]
		public string nickname;
		[ProtoMember(6)]
		public int grade;
		[ProtoMember(7)]
		public int gender;
		[ProtoMember(8)]
		public int score;
		[ProtoMember(9)]
		public int stairId;
	}
}
