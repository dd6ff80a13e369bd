/*
 * Describes a player's position and scene, appearance, VIP, mount, dress, titles and guild data.
 * Four related config records (hero, follow pet, title and guild position) are each resolved
 * lazily from DataCache by their id field. Each is cached in a private field once the lookup
 * returns non-null. The setters let a caller supply or clear a record; setting null makes the next
 * read look it up again.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.guild.data;
using com.obrevel.xy.modules.mount.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.title;

namespace com.obrevel.xy.modules.player.dto
{
	public class SimpleXYPlayerDto : cn.gecko.broadcast.GeneralResponse
	{
		public string id;

		public string nickname;

		public int grade;

		public float x;

		public float y;

		public int sceneId;

		public int moveSpeed;

		public int gender;

		public int heroId;

		public com.obrevel.xy.modules.player.dto.VipDto vip;

		public int escortId;

		public bool gm;

		public bool game;

		public int shotId;

		public int followPetId;

		/// <summary>
		/// titleId is the single title resolved by the title property. titleIds is a separate list
		/// and no lookup here uses it.
		/// </summary>
		public int titleId;

		public System.Collections.Generic.List<int> titleIds;

		public bool instructor;

		public com.obrevel.xy.modules.mount.dto.PlayerMountDto mountDto;

		public com.obrevel.xy.modules.player.dto.PlayerDressDto dress;

		public int charm;

		public string guildId;

		public string guildName;

		public int position;

		private com.obrevel.xy.modules.player.data.Hero _hero;

		private com.obrevel.xy.modules.pet.data.Pet _followPet;

		private com.obrevel.xy.modules.player.data.title.Title _title;

		private com.obrevel.xy.modules.guild.data.GuildPosition _playerPosition;

		public com.obrevel.xy.modules.player.data.Hero hero
		{
			get
			{
				if (_hero != null)
				{
					return _hero;
				}
				// Changing heroId after a successful read leaves the old Hero cached; assign null
				// through the setter to force a fresh lookup.
				_hero = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.Hero>(heroId);
				return _hero;
			}
			set
			{
				_hero = value;
			}
		}

		public com.obrevel.xy.modules.pet.data.Pet followPet
		{
			get
			{
				if (_followPet != null)
				{
					return _followPet;
				}
				_followPet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(followPetId);
				return _followPet;
			}
			set
			{
				_followPet = value;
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

		public com.obrevel.xy.modules.guild.data.GuildPosition playerPosition
		{
			get
			{
				if (_playerPosition != null)
				{
					return _playerPosition;
				}
				// position is used as the GuildPosition id, the same as in GuildTitleNofity.
				_playerPosition = DataCache.getDtoByCls<com.obrevel.xy.modules.guild.data.GuildPosition>(position);
				return _playerPosition;
			}
			set
			{
				_playerPosition = value;
			}
		}
	}
}
