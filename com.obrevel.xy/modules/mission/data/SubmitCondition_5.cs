/*
 * Submit condition that adds one contribution value, zero by default.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_5 : SubmitCondition
    {

        public int contribution = 0;

        public SubmitCondition_5()
        {
        }
    }
}
