/*
 * Wire form of guild position changes: a guild id plus a list of member position entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildPlayerPositionUpNotify.
	/// </summary>
	[ProtoContract]
	public class GuildPlayerPositionUpNotify
	{
		[ProtoMember(1)]
		public string guildId;
		/// <summary>
		/// Starts as an empty list, so a new instance never holds null here.
		/// </summary>
		[ProtoMember(2)]
		public List<GuildPlayerPositionDto> list = new List<GuildPlayerPositionDto>();
	}
}
