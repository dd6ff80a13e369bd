/*
 * Holds one player's boss-activity figures: attack count, total damage, rank and relive cooldown.
 * It also holds a list of BuffDto entries, each of which looks up its own Buffer when read.
 */
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.activitys.boss.dto
{

    public class PlayerBossActivityInfoDto : GeneralResponse
    {
	    public long playerId;
	    public String nickname;
	    public int attackTimes;
	    public int totalDamage;
	    public int rank;
	    public int reliveCd;
        public List<BuffDto> buffs;
        public PlayerBossActivityInfoDto()
	    {
    }
    }
}
