/*
 * A GeneralResponse pairing a playerId with a position number. It resolves the GuildPosition
 * config lazily and caches it the same way GuildPlayerDto does.
 */
using System;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.guild.data;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildPlayerPositionDto:GeneralResponse
	{
		public String playerId;
		
		public int position;

		private GuildPosition _playerPosition;
		
		public GuildPosition playerPosition {
			set { this._playerPosition= value;}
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
