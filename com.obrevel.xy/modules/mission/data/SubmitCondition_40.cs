/*
 * CycleSubmitCondition subclass with a single count field, zero by default.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_40 : CycleSubmitCondition
    {

        public int count = 0;

        public SubmitCondition_40()
        {
        }
    }
}
