/*
 * A Mission subclass with a cycle type id, a random count range, a random target npc list, a
 * submit logic id and a refresh type. The CycleMissionType config is fetched lazily by
 * cycleMissionTypeId.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.player.data;


namespace com.obrevel.xy.modules.mission.data
{
	public class CycleMission:Mission
	{
		
		public int cycleMissionTypeId;
		
		public int randomMinCount;
		
		public int randomMaxCount;
		
		public List<int> randomTargetId;//随机提交NPC列表
		
		public int submitLogicId;
		
		public int refreshType;
		
		private CycleMissionType _cycleMissionType;
		public CycleMissionType cycleMissionType {
			set { this._cycleMissionType= value;}
			// A cached type wins; a null lookup result is not cached and is fetched again on the
			// next read.
			get {
				if (_cycleMissionType != null) {
					return _cycleMissionType;
				}
				_cycleMissionType = DataCache.getDtoByCls<CycleMissionType>(cycleMissionTypeId);
				return _cycleMissionType;
			} 
		}
		

	}
}
