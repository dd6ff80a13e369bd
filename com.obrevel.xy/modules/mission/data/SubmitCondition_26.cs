namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Cyclic condition to talk to an NPC a given number of times.
    /// </summary>
    public class SubmitCondition_26 : CycleSubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 26;

        public int npcId = 0;

        public int talkCount = 0;

        public SubmitCondition_26()
        {
        }
    }
}
