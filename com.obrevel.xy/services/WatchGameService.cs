/*
 * Builds two requests under "/watchGame/": one carrying a player id, one with no parameters.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services {
	public class WatchGameService {
		public WatchGameService() {
		}
		
		/// <summary>
		/// playerId goes unchanged into the list as its single entry; a null id gives [null].
		/// </summary>
		public static GeneralRequest watchGame(string playerId) {
			return new GeneralRequest{action = "/watchGame/watchGame", xparams = new List<object>{playerId}};
		}
		public static GeneralRequest leaveWatchGame() {
			return new GeneralRequest{action = "/watchGame/leaveWatchGame", xparams = new List<object>{}};
		}

	}
}
