namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Condition to talk to an NPC a given number of times.
    /// </summary>
    public class SubmitCondition_13 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 13;

        public int npcId = 0;

        public int talkCount = 0;

        public bool autoGuide = false;

        public SubmitCondition_13()
        {
        }
    }
}
