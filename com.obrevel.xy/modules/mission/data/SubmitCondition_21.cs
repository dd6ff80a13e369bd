/*
 * Submit condition that adds no fields beyond those of SubmitCondition.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_21 : SubmitCondition
    {

        public SubmitCondition_21()
        {
        }
    }
}
