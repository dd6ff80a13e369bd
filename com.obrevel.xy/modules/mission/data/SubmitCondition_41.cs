/*
 * CycleSubmitCondition subclass with a single win count, starting at zero.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_41 : CycleSubmitCondition
    {

        public int winCount = 0;

        public SubmitCondition_41()
        {
        }
    }
}
