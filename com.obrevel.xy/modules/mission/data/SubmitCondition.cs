/*
 * Shared fields for the numbered SubmitCondition_N classes: a kind id, an index and a current
 * count.
 */
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition : LogicParamAdapter
    {

        public int id;

        public int index;

        public int currentCount;

        public SubmitCondition()
        {
        }
    }
}
