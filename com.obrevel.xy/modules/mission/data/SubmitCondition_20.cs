/*
 * Submit condition that holds only an escort count; it starts at zero.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_20 : SubmitCondition
    {

        public int escortCount;

        public SubmitCondition_20()
        {
        }
    }
}
