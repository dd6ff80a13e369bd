/*
 * Declares BossActivityBeginNotify, which holds a single remainTime integer.
 */
namespace com.obrevel.xy.modules.activitys.boss.dto
{
    public class BossActivityBeginNotify
    {
        public int remainTime;
    }
}
