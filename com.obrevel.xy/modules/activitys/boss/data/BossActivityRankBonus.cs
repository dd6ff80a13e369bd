/*
 * Declares BossActivityRankBonus, which holds an id, a memo string and a fallItemId.
 */
using System;


namespace com.obrevel.xy.modules.activitys.boss.data
{
    public class BossActivityRankBonus
    {
        public int id;
        public String memo;
        public int fallItemId;
    }
}
