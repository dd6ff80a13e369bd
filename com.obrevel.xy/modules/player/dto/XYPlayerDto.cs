/*
 * Holds the local player's full profile as public fields and nested DTOs such as wealth, vip,
 * buffs, mount, dress and config, filled from a response. Four getters turn plain ids into config
 * entries through DataCache.getDtoByCls: expGrade from grade, hero from heroId, title from titleId
 * and stair from stairId. Each getter looks up on first read, keeps any non-null result and
 * returns it after that, so an id field must be set before its getter is first read.
 */
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;

using com.obrevel.xy.modules.config.dto;
using com.obrevel.xy.modules.cross.data;
using com.obrevel.xy.modules.gameonhook.dto;
using com.obrevel.xy.modules.mount.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.title;

namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// Full profile of the local player.
	/// </summary>
	public class XYPlayerDto : cn.gecko.broadcast.GeneralResponse
	{
		/// <summary>
		/// Gender values: 0 female, 1 male, 2 unknown.
		/// </summary>
		public const int Gender_Female = 0;

		public const int Gender_Male = 1;

		public const int Gender_Unknown = 2;

		/// <summary>
		/// Op values shared by notices that add, update or remove.
		/// </summary>
		public const int NotifyOpType_Unknown = 0;

		/// <summary>
		/// Same numbers as the op constants in PlayerBuffNotify, where 1 adds or updates and 2
		/// removes.
		/// </summary>
		public const int NotifyOpType_AddOrUpdate = 1;

		public const int NotifyOpType_Remove = 2;

		public const int XYPlayerType_Mysterious = 0;

		public const int XYPlayerType_Certified = 1;

		public string id;

		public string nickname;

		/// <summary>
		/// Also serves as the ExpGrade config id read by expGrade.
		/// </summary>
		public int grade;

		public int sceneId;

		public float x;

		public float y;

		public int moveSpeed;

		/// <summary>
		/// Resolved by title; titleIds lists the ids held, and nothing here ties titleId to that
		/// list.
		/// </summary>
		public int titleId;

		public System.Collections.Generic.List<int> titleIds;

		public int gender;

		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.EquipmentDto> equipmentDtos;

		public com.obrevel.xy.modules.player.dto.WealthNotify wealth;

		public com.obrevel.xy.modules.player.dto.VipDto vip;

		public com.obrevel.xy.modules.pet.dto.LineupDto lineupDto;

		public bool night;

		public string guildId;

		public string guildName;

		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerBuffNotify> buffs;

		public System.Collections.Generic.List<int> playerPlots;

		/// <summary>
		/// Experience held as a long, matching PlayerExpNotify.exp.
		/// </summary>
		public long exp;

		public com.obrevel.xy.modules.mount.dto.PlayerMountDto mountDto;

		public int type;

		public int heroId;

		public int shotId;

		public int plotId;

		public int boughtPointTime;

		public int deposit;

		public com.obrevel.xy.modules.config.dto.PlayerConfigDto configDto;

		public int serviceId;

		public int uid;

		public com.obrevel.xy.modules.player.dto.PlayerDressDto dress;

		public int charm;

		public int stairId;

		public com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto gameOnHookDto;

		public int gameOverTimes;

		public int newDepositTotal;

		public int offlineTime;

		private com.obrevel.xy.modules.player.data.ExpGrade _expGrade;

		private com.obrevel.xy.modules.player.data.Hero _hero;

		private com.obrevel.xy.modules.player.data.title.Title _title;

		private com.obrevel.xy.modules.cross.data.Stair _stair;

		/// <summary>
		/// ExpGrade is looked up by grade, so a later change to grade does not refresh a value that
		/// is already kept.
		/// </summary>
		public com.obrevel.xy.modules.player.data.ExpGrade expGrade
		{
			get
			{
				if (_expGrade != null)
				{
					return _expGrade;
				}
				// With grade 30, the first read looks up ExpGrade id 30; if no entry exists, null
				// comes back and is not kept, so every read retries.
				_expGrade = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.ExpGrade>(grade);
				return _expGrade;
			}
			set
			{
				// Assigning null drops the kept entry, so the next read looks up again with the
				// current grade; the other setters work the same way.
				_expGrade = value;
			}
		}

		public com.obrevel.xy.modules.player.data.Hero hero
		{
			get
			{
				if (_hero != null)
				{
					return _hero;
				}
				// A hero kept from an earlier heroId stays until the setter replaces it.
				_hero = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Hero>(heroId);
				return _hero;
			}
			set
			{
				_hero = value;
			}
		}

		public com.obrevel.xy.modules.player.data.title.Title title
		{
			get
			{
				if (_title != null)
				{
					return _title;
				}
				_title = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.title.Title>(titleId);
				return _title;
			}
			set
			{
				_title = value;
			}
		}

		/// <summary>
		/// Resolves stairId to a Stair config entry lazily.
		/// </summary>
		public com.obrevel.xy.modules.cross.data.Stair stair
		{
			get
			{
				if (_stair != null)
				{
					return _stair;
				}
				_stair = DataCache.getDtoByCls<com.obrevel.xy.modules.cross.data.Stair>(stairId);
				return _stair;
			}
			set
			{
				_stair = value;
			}
		}
	}
}
