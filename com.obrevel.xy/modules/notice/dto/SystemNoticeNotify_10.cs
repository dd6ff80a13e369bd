/*
 * SystemNotify subclass with a pet id, a pet draw id and player info.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_10 : SystemNotify
    {

        public int petId;

        public int petDrawId;

        public PlayerInfoNotify playerInfo;

        public SystemNoticeNotify_10()
        {
        }
    }
}
