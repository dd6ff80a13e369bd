/*
 * Wire form of one guild upgrade row: id, capacity, an attached-effect string, the guild assets it
 * consumes and a channel message.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.data.GuildUpGrade.
	/// </summary>
	[ProtoContract]
	public class GuildUpGrade
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int capacity;
		[ProtoMember(3)]
		public string attachEffect;
		[ProtoMember(4)]
		public int consumeGuildAssets;
		[ProtoMember(5)]
		public string channelMsg;
	}
}
