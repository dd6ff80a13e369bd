/*
 * SystemNotify subclass with an item id, a prop id and player info.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_17 : SystemNotify
    {

        public int itemId;

        public int propId;

        public PlayerInfoNotify playerInfo;

        public SystemNoticeNotify_17()
        {
        }
    }
}
