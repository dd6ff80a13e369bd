namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Condition on a tollgate by id, with a required number of wins.
    /// </summary>
    public class SubmitCondition_12 : SubmitCondition
    {

        public int tollgateId = 0;

        public int tollgateWinCount = 0;

        public string tollgateName = null;

        public bool autoGuide = false;

        public SubmitCondition_12()
        {
        }
    }
}
