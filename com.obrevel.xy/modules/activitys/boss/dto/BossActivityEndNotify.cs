/*
 * Declares BossActivityEndNotify, which holds a killed flag, a long elapsedTime, a
 * PlayerBossActivityInfoDto list and remainTime.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.activitys.boss.dto
{
    public class BossActivityEndNotify
    {
        public bool killed;
        public long elapsedTime;
        public List<PlayerBossActivityInfoDto> heros;
        public int remainTime;
        
    }
}
