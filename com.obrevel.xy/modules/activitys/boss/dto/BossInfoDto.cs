/*
 * Carries boss HP, grade, name and an NPC id, and lazily resolves the matching NpcMonster from
 * DataCache.
 */
using System;
using com.obrevel.xy.modules.scene.data;

using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.activitys.boss.dto
{
    public class BossInfoDto : GeneralResponse
    {
        public int bossHp;
        public int bossMaxHp;
        public int bossGrade;
        public String bossName;
        public int npcMonsterId;

        private NpcMonster _npcMonster;
        public NpcMonster npcMonster
        {
            get
            {
                // If the lookup by npcMonsterId gives null or an Npc that is not an NpcMonster,
                // the field stays null and every later read repeats the lookup.
                if (_npcMonster == null)
                {
                    var npc = DataCache.getDtoByCls<Npc>(npcMonsterId);
                    if (npc == null)
                    {
                        _npcMonster = null;
                    }
                    else if(npc is NpcMonster)
                    {
                        _npcMonster = npc as NpcMonster;
                    }
                }
                return _npcMonster;
            }
            set
            {
                _npcMonster = value;
            }
        }
    }
}
