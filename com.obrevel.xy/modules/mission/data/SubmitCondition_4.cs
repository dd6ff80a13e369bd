/*
 * Submit condition that declares no fields of its own.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_4 : SubmitCondition
    {

        public SubmitCondition_4()
        {
        }
    }
}
