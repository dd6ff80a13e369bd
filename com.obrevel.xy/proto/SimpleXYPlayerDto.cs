/*
 * Describes one player as others see them in a scene: identity, position, looks, titles and guild.
 * Base response fields nest under tag 1, and the nested vip, mount and dress messages stay null
 * when omitted.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.SimpleXYPlayerDto.
	/// The base-class fields travel in parentSimpleXYPlayerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class SimpleXYPlayerDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentSimpleXYPlayerDto;
		[ProtoMember(2)]
		public string id;
		[ProtoMember(3)]
		public string nickname;
		[ProtoMember(4)]
		public int grade;
		/// <summary>
		/// Float fields go on the wire as fixed 32-bit values, so x and y keep the sender's exact
		/// float.
		/// </summary>
		[ProtoMember(5)]
		public float x;
		[ProtoMember(6)]
		public float y;
		[ProtoMember(7)]
		public int sceneId;
		[ProtoMember(8)]
		public int moveSpeed;
		[ProtoMember(9)]
		public int gender;
		[ProtoMember(10)]
		public int heroId;
		[ProtoMember(11)]
		public VipDto vip;
		[ProtoMember(12)]
		public int escortId;
		[ProtoMember(13)]
		public bool gm;
		[ProtoMember(14)]
		public bool game;
		[ProtoMember(15)]
		public int shotId;
		[ProtoMember(16)]
		public int followPetId;
		/// <summary>
		/// titleId holds a single title, while titleIds below holds a list; the two are sent as
		/// independent fields.
		/// </summary>
		[ProtoMember(17)]
		public int titleId;
		/// <summary>
		/// Starts empty, so a player with no titles decodes to an empty list, not null.
		/// </summary>
		[ProtoMember(18)]
		public List<int> titleIds = new List<int>();
		[ProtoMember(19)]
		public bool instructor;
		[ProtoMember(20)]
		public PlayerMountDto mountDto;
		[ProtoMember(21)]
		public PlayerDressDto dress;
		[ProtoMember(22)]
		public int charm;
		/// <summary>
		/// guildId and guildName decode as null when the player's message omits them.
		/// </summary>
		[ProtoMember(23)]
		public string guildId;
		[ProtoMember(24)]
		public string guildName;
		[ProtoMember(25)]
		public int position;
	}
}
