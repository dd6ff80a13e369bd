/*
 * Extends TitleNotify with the player's guild id, guild name and position. The position is
 * resolved to a GuildPosition record from DataCache on first read.
 */
using com.obrevel.xy.modules.guild.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class GuildTitleNofity : com.obrevel.xy.modules.player.dto.TitleNotify
	{
		public string guildId;

		public string guildName;

		public int position;

		private com.obrevel.xy.modules.guild.data.GuildPosition _playerPosition;

		public com.obrevel.xy.modules.guild.data.GuildPosition playerPosition
		{
			get
			{
				if (_playerPosition != null)
				{
					return _playerPosition;
				}
				// position is the lookup key here; the cached record is not refreshed if position
				// changes later.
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
