/*
 * Declares BossActivityEnterNotify, a GeneralResponse that adds sceneId and remainTime.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.activitys.boss.dto
{
    public class BossActivityEnterNotify : GeneralResponse
    {
        public int sceneId;
        public int remainTime;
    }
}
