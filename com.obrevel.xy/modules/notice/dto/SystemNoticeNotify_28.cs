/*
 * Notice payload that bundles an equipment record with the player info it refers to; no logic.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_28 : SystemNotify 
	{
        public EquipmentDto equipmentDto; // 装备信息
        public PlayerInfoNotify playerInfo; // 玩家信息
        public SystemNoticeNotify_28 ()
		{
		}
    }
}
