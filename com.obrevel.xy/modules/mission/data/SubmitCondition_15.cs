/*
 * Submit condition whose only extra field is a count, zero by default.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_15 : SubmitCondition
    {

        public int count = 0;

        public SubmitCondition_15()
        {
        }
    }
}
