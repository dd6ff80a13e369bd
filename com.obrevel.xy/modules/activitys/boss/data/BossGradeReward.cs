/*
 * Declares BossGradeReward with the same three fields as BossActivityRankBonus.
 */
using System;


namespace com.obrevel.xy.modules.activitys.boss.data
{
    public class BossGradeReward
    {
        public int id;
        public String memo;
        public int fallItemId;
    }
}
