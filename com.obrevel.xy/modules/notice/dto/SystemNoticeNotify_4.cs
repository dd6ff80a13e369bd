/*
 * Notice payload linking a player's info to a pet id and a scene id; it holds data and performs no
 * lookups.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_4 : SystemNotify 
	{
        public int petId; // 宠物id
        public int sceneId; // 场景id
        public PlayerInfoNotify playerInfo; // 玩家信息

        public SystemNoticeNotify_4 ()
		{
		}
    }

}
