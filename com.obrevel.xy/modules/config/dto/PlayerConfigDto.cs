/*
 * Per-player settings sent to the client: the challenge and PvP invite toggles, follow-pet
 * visibility and monster surrender. It also carries the remaining seconds of an account ban and of
 * a talk ban.
 */
using cn.gecko.broadcast;
using System;

namespace com.obrevel.xy.modules.config.dto
{

    public class PlayerConfigDto : GeneralResponse
    {

	    /**
	     * challenge 邀请开关
	     */
	    public Boolean challengeInviteEnable;

	    public Boolean followPetVisible;

        public Boolean pvpInviteEnable;

        public Boolean surrenderMonster;

        /**
	     * 账号剩余封停时间
	     */
        public int banAccountRemainSeconds;

	    public int disableTalkRemainSeconds;

	    public PlayerConfigDto()
	    {
	    }
	}
}
