/*
 * SystemNotify subclass that carries a pet id and the related player's info.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_11 : SystemNotify
    {

        public int petId;

        public PlayerInfoNotify playerInfo;

        public SystemNoticeNotify_11()
        {
        }
    }
}
