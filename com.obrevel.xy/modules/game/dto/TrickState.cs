/*
 * A GameVideoTargetState that nests further GameVideoTargetState objects in allTargetState, so one
 * trick entry can hold other target states. Its Trick config is resolved lazily from trickId.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.dto;




namespace com.obrevel.xy.modules.game.dto
{
	public class TrickState : GameVideoTargetState
	{
		public List<GameVideoTargetState> allTargetState;
		public int trickId;
		
		

				
		private Trick _trick;
		public Trick trick {
		set { this._trick = value; }
		// Returns the cached Trick or fetches it by trickId; a null lookup result is not cached
		// and is fetched again next time.
		get {
			if (_trick != null) {
				return _trick;
			}
				
			_trick = DataCache.getDtoByCls<Trick>(trickId);
				
			return _trick;
		}
		}
	
	}
}
