/*
 * Notification with an npc id, seat player info and a position, plus a lazy NpcVariable lookup.
 */
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.scene.data;


namespace com.obrevel.xy.modules.guild.dto
{
	public class QueueInNotify
	{
		public int npcId;
		public SeatPlayerInfoDto playerInfo;
		public int pos;
		
		private NpcVariable _npc;
		public NpcVariable npc {
			set { this._npc = value;}
			get {
				if (_npc != null) {
					return _npc;
				}
				// Only an Npc that is an NpcVariable is cached; a missing Npc or one of another
				// type yields null and is looked up again on the next read.
				Npc npcData = DataCache.getDtoByCls<Npc>(npcId);
				if (npcData == null) {
					_npc = null;
				}else if (npcData is NpcVariable) {
					_npc = npcData as NpcVariable;
				}
				return _npc;
			} 
		}
	}
}
