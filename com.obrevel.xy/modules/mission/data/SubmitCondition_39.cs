/*
 * CycleSubmitCondition subclass with only an escort count, zero until set.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_39 : CycleSubmitCondition
    {

        public int escortCount;

        public SubmitCondition_39()
        {
        }
    }
}
