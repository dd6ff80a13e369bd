/*
 * A guild member record: id, nickname, grade, position, contributions, last login time, online
 * flag and gender. The GuildPosition config is fetched lazily by the position number.
 */
using System;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.guild.data;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildPlayerDto:GeneralResponse
	{
		public String playerId;
		
		public int grade;
		
		public int position;
		
		public int dayContribution;
		
		public int weekContribution;
		
		public long lastLoginTime;
		
		public String nickName;
		
		public long contributionTotal;
		
		public bool hasOnline;
		
		public int gender;
		
		private GuildPosition _playerPosition;
		public GuildPosition playerPosition {
			set { this._playerPosition= value;}
			// A cached position wins, so changing position later keeps the old config until the
			// setter is used; a null result is fetched again.
			get {
				if (_playerPosition != null) {
					return _playerPosition;
				}
				_playerPosition = DataCache.getDtoByCls<GuildPosition>(position);
				return _playerPosition;
			} 
		}
	}
}
