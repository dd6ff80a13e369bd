/*
 * CycleSubmitCondition subclass that holds a copy id and a pass count, both starting at zero.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_35 : CycleSubmitCondition
    {

        public int copyId = 0;

        public int passCount = 0;

        public SubmitCondition_35()
        {
        }
    }
}
