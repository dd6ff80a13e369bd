/*
 * SystemNotify subclass with a shop id, an item id and player info.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_16 : SystemNotify
    {

        public int shopId;

        public int itemId;

        public PlayerInfoNotify playerInfo;

        public SystemNoticeNotify_16()
        {
        }
    }
}
