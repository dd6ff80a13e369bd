/*
 * SystemNotify subclass that carries an EquipmentDto and the PlayerInfoNotify of the player
 * involved.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_1 : SystemNotify
    {

        public EquipmentDto equipmentDto;

        public PlayerInfoNotify playerInfo;

        public SystemNoticeNotify_1()
        {
        }
    }
}
