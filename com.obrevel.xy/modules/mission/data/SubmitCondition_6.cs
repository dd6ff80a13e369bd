/*
 * Submit condition that holds a props id and an apply count, both zero initially.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_6 : SubmitCondition
    {

        public int propsId = 0;

        public int applyCount = 0;

        public SubmitCondition_6()
        {
        }
    }
}
