/*
 * Carries a guild id, the tree grade and the current maturity as protobuf fields 1 to 3; the tag
 * numbers, not the field names, fix the wire layout.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildHolytreeNofity.
	/// </summary>
	[ProtoContract]
	public class GuildHolytreeNofity
	{
		[ProtoMember(1)]
		public string guildId;
		[ProtoMember(2)]
		public int treeGrade;
		[ProtoMember(3)]
		public int currMaturity;
	}
}
