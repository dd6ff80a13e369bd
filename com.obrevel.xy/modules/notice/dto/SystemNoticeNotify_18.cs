/*
 * SystemNotify subclass that names a scene by both its name and its id.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
    public class SystemNoticeNotify_18 : SystemNotify
    {

        public string sceneName;

        public int sceneId;

        public SystemNoticeNotify_18()
        {
        }
    }
}
