/*
 * Describes one lineup pet by position, a first flag, pet id and aiId. The ai property resolves
 * aiId to a GameAi record from DataCache on first read.
 */
using System;

namespace com.obrevel.xy.modules.pet.dto
{
	public class SimpleLineupPetDto
	{
		public int position;
		public bool first;
		public String id;
		public int aiId;
		
		private com.obrevel.xy.modules.game.data.GameAi _ai;
		
		public com.obrevel.xy.modules.game.data.GameAi ai {
			get {
				if (_ai != null)
				{
					return _ai;
				}
				_ai = DataCache.getDtoByCls<com.obrevel.xy.modules.game.data.GameAi>(aiId);
				return _ai;
			}

			set {
				_ai = value;
			}
		}
	}
}
