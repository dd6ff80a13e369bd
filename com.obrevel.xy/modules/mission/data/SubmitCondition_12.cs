namespace com.obrevel.xy.modules.mission.data
{
    /// <summary>
    /// Condition on a tollgate by id, with a required number of wins.
    /// </summary>
    public class SubmitCondition_12 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 12;

        public int tollgateId = 0;

        public int tollgateWinCount = 0;

        public string tollgateName = null;

        public bool autoGuide = false;

        public SubmitCondition_12()
        {
        }
    }
}
