/*
 * Carries a system notice payload naming a player, a boss grade, an NPC monster id and an item
 * with its count. It resolves the monster's configuration row lazily through DataCache and keeps
 * the first non-null match for later reads.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;


namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_20 : SystemNotify 
	{
        public PlayerInfoNotify playerInfo;// 玩家信息
        public int bossGrade;// 首领品阶
        public int npcMonsterId;// 怪物ID
        public int itemId;// 道具ID
        public int itemCount;// 道具数量

        private NpcMonster _npcMonster = null;

        /// <summary>
        /// 怪物npc
        /// </summary>
        public NpcMonster npcMonster
        {
            get
            {
                if (null != _npcMonster)
                {
                    return _npcMonster;
                }

                Npc dto = DataCache.getDtoByCls<Npc>(this.npcMonsterId);
                // A null lookup leaves the cache null, and so does an Npc that is not an
                // NpcMonster, so each later get repeats the lookup.
                if (null == dto)
				{
                    this._npcMonster = null;
				}
				else if (dto is NpcMonster)
				{
                    this._npcMonster = dto as NpcMonster;
                }

                return this._npcMonster;
            }
            set
            {
                this._npcMonster = value;
            }
        }

        public SystemNoticeNotify_20()
		{
		}
    }
}
