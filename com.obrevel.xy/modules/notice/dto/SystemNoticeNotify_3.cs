/*
 * Notice payload with the same fields as SystemNoticeNotify_28: an equipment record and the player
 * info it belongs to.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	/// <summary>
	/// 系统公告(90)
	/// </summary>
	public class SystemNoticeNotify_3 : SystemNotify 
	{
        public EquipmentDto equipmentDto; // 装备信息
        public PlayerInfoNotify playerInfo; // 玩家信息

        public SystemNoticeNotify_3 ()
		{
		}
    }
}
