/*
 * Submit condition that adds one gold amount, zero by default.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_22 : SubmitCondition
    {

        public int gold = 0;

        public SubmitCondition_22()
        {
        }
    }
}
