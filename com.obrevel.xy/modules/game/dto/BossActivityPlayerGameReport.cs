/*
 * Player game report for the boss activity, adding a damage amount and a list of BuffDto.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.activitys.boss.dto;

namespace com.obrevel.xy.modules.game.dto
{

    public class BossActivityPlayerGameReport : PlayerGameReport
    {
        public int damage;
        public List<BuffDto> buffs;
        public BossActivityPlayerGameReport()
	    {
    }
    }
}
