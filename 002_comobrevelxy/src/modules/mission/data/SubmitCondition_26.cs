namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Cyclic condition to talk to an NPC a given number of times.
    /// </summary>
    public class SubmitCondition_26 : CycleSubmitCondition
    {

        public int npcId = 0;

        public int talkCount = 0;

        public SubmitCondition_26()
        {
        }
    }
}
