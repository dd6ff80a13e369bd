/*
 * Submit condition with a gem id and a gem count, both zero until set.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_10 : SubmitCondition
    {

        public int gemId = 0;

        public int gemCount = 0;

        public SubmitCondition_10()
        {
        }
    }
}
