/*
 * SystemNotify subclass that adds no fields to its base.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_15 : SystemNotify
    {

        public SystemNoticeNotify_15()
        {
        }
    }
}
