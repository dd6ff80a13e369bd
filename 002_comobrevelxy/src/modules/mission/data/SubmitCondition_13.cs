namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Condition to talk to an NPC a given number of times.
    /// </summary>
    public class SubmitCondition_13 : SubmitCondition
    {

        public int npcId = 0;

        public int talkCount = 0;

        public bool autoGuide = false;

        public SubmitCondition_13()
        {
        }
    }
}
