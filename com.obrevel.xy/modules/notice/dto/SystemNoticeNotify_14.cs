/*
 * SystemNotify subclass with a pet id, a prop id and player info.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_14 : SystemNotify
    {

        public int petId;

        public int propId;

        public PlayerInfoNotify playerInfo;

        public SystemNoticeNotify_14()
        {
        }
    }
}
