/*
 * Protobuf-net contract for one challenge record entry, with tags 1 to 6 fixing each field's
 * position on the wire.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto.
	/// </summary>
	[ProtoContract]
	public class ChallengeRecordDto
	{
		[ProtoMember(1)]
		public long time;
		[ProtoMember(2)]
		public int type;
		[ProtoMember(3)]
		public int result;
		[ProtoMember(4)]
		public string playerId;
		[ProtoMember(5)]
		public string nickname;
		/// <summary>
		/// Starts as an empty list on a new message.
		/// </summary>
		[ProtoMember(6)]
		public List<ItemDto> bonusList = new List<ItemDto>();
	}
}
