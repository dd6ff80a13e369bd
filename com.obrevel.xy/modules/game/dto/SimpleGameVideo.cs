/*
 * A GeneralResponse carrying a battle video's ids, map id, auto flag, GameReport list and
 * DrawAction. The GameMap is resolved lazily from gameMapId through DataCache and kept in
 * _gameMap.
 */
using System.Collections.Generic;

using cn.gecko.broadcast;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.dto;



namespace com.obrevel.xy.modules.game.dto
{
	public class SimpleGameVideo : GeneralResponse
	{
		public string id;
		public string winId;
		public string createId;
		public int gameMapId;
		public bool auto;
		public List<GameReport> gameReport;
		public DrawAction drawAction;

		
		private GameMap _gameMap;
		public GameMap gameMap {
			set { this._gameMap = value;}
			// A cached map wins, so a later change to gameMapId is not picked up. A null lookup
			// result is not kept and is looked up again on the next read.
			get {
				if (_gameMap != null) {
					return _gameMap;
				}
				_gameMap = DataCache.getDtoByCls<GameMap>(gameMapId);
				return _gameMap;
			}
		}
		
	}
}
