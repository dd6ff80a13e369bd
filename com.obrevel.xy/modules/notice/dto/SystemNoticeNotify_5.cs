/*
 * Notice payload linking a player's info to an equipment id and a scene id; fields only.
 */
using com.obrevel.xy.modules.player.dto;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_5 : SystemNotify 
	{
        public int equipmentId; //装备类型
        public int sceneId;// 场景id
        public PlayerInfoNotify playerInfo; //玩家信息


        public SystemNoticeNotify_5 ()
		{
		}
    }

}
