/*
 * A player's full state in one message: scalar fields for identity, position and counters, nested
 * messages for wealth, vip, lineup, mount, config, dress and hook settings, and repeated fields
 * for titles, equipment, buffs and plots.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.XYPlayerDto.
	/// The base-class fields travel in parentXYPlayerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class XYPlayerDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentXYPlayerDto;
		[ProtoMember(2)]
		public string id;
		[ProtoMember(3)]
		public string nickname;
		[ProtoMember(4)]
		public int grade;
		[ProtoMember(5)]
		public int sceneId;
		/// <summary>
		/// The position is two floats, x and y, and protobuf-net writes each as a fixed 32-bit
		/// value.
		/// </summary>
		[ProtoMember(6)]
		public float x;
		[ProtoMember(7)]
		public float y;
		[ProtoMember(8)]
		public int moveSpeed;
		[ProtoMember(9)]
		public int titleId;
		[ProtoMember(10)]
		public List<int> titleIds = new List<int>();
		[ProtoMember(11)]
		public int gender;
		[ProtoMember(12)]
		public List<EquipmentDto> equipmentDtos = new List<EquipmentDto>();
		/// <summary>
		/// This and every other nested message field reads as null when the sender omits it, so
		/// code that uses one cannot count on it being set.
		/// </summary>
		[ProtoMember(13)]
		public WealthNotify wealth;
		[ProtoMember(14)]
		public VipDto vip;
		[ProtoMember(15)]
		public LineupDto lineupDto;
		[ProtoMember(16)]
		public bool night;
		[ProtoMember(17)]
		public string guildId;
		[ProtoMember(18)]
		public string guildName;
		[ProtoMember(19)]
		public List<PlayerBuffNotify> buffs = new List<PlayerBuffNotify>();
		[ProtoMember(20)]
		public List<int> playerPlots = new List<int>();
		/// <summary>
		/// The only 64-bit field of the message, so it holds values past the int range of the other
		/// counters.
		/// </summary>
		[ProtoMember(21)]
		public long exp;
		[ProtoMember(22)]
		public PlayerMountDto mountDto;
		[ProtoMember(23)]
		public int type;
		[ProtoMember(24)]
		public int heroId;
		[ProtoMember(25)]
		public int shotId;
		[ProtoMember(26)]
		public int plotId;
		[ProtoMember(27)]
		public int boughtPointTime;
		[ProtoMember(28)]
		public int deposit;
		[ProtoMember(29)]
		public PlayerConfigDto configDto;
		[ProtoMember(30)]
		public int serviceId;
		[ProtoMember(31)]
		public int uid;
		[ProtoMember(32)]
		public PlayerDressDto dress;
		[ProtoMember(33)]
		public int charm;
		[ProtoMember(34)]
		public int stairId;
		[ProtoMember(35)]
		public PlayerGameOnHookDto gameOnHookDto;
		[ProtoMember(36)]
		public int gameOverTimes;
		[ProtoMember(37)]
		public int newDepositTotal;
		[ProtoMember(38)]
		public int offlineTime;
	}
}
