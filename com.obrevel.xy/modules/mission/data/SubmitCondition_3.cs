/*
 * Submit condition that adds a single grade value, zero by default.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_3 : SubmitCondition
    {

        public int grade = 0;

        public SubmitCondition_3()
        {
        }
    }
}
